using System;
using System.Windows.Forms;

namespace IndicatorAnalysis.IndicatorAnalysisApp
{
	/// <summary>
	/// The program's start: runs the main MDI window.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new formMainForm());
		}
	}
}
