namespace IndicatorAnalysis.IndicatorAnalysisApp.Properties
{
	/// <summary>
	/// Strongly typed access to Resources.resx, written in the form the resource generator gives.
	/// </summary>
	internal class Resources
	{
		private static System.Resources.ResourceManager resourceMan;

		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new System.Resources.ResourceManager("IndicatorAnalysis.IndicatorAnalysisApp.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static System.Drawing.Bitmap logo
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("logo"); }
		}
	}
}
