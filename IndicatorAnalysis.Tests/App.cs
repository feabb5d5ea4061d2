using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IndicatorAnalysis.IndicatorAnalysisApp;
using IndicatorAnalysis.IndicatorAnalysisHelper;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IndicatorAnalysis.Tests
{
	/// <summary>
	/// The one main window of the test run, built as Program builds it. The program keeps its files
	/// beside its executable; the tests point those folders at the build folder (plug-ins) and a
	/// fresh folder of their own (settings, log, data), since the test host runs from elsewhere.
	/// </summary>
	static class App
	{
		public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
		public static readonly string Dir = Path.Combine(Path.GetTempPath(), "IndicatorAnalysisTests" + Guid.NewGuid().ToString("N"));
		static formMainForm mMain;

		static App()
		{
			Directory.CreateDirectory(Dir);
			AppConsts.IndicatorsDLLsDirectory = Path.Combine(Bin, "Indicators");
			AppConsts.DataDownloaderDLLsDirectory = Path.Combine(Bin, "DataDownloaders");
			AppConsts.SettingsFileName = Path.Combine(Dir, "settings.xml");
			AppConsts.DefaultLogFileName = Path.Combine(Dir, "IndicatorAnalysis.log");
			ConstsDataDownloader.DefaultXMLDataFilesPath = Path.Combine(Dir, "HistoricalData");
			ConstsDataDownloader.DefaultTempFilesPath = Path.Combine(Dir, "TempData");
			ConstsDataDownloader.DefaultSymbolListXMLFileName = Path.Combine(Dir, "Symbols.xml");
		}

		/// <summary>
		/// Starts the stand-in price server of stubs/ once and points the program's HTTP proxy at it.
		/// </summary>
		public static void StartPriceServer()
		{
			if (mServer != null)
				return;
			System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			probe.Start();
			int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			mServer = System.Diagnostics.Process.Start("python3", string.Format("\"{0}\" {1}", Path.Combine(Bin, "..", "stubs", "price_server.py"), port));
			AppDomain.CurrentDomain.DomainUnload += delegate { mServer.Kill(); };
			Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
			System.Threading.Thread.Sleep(1000);
		}
		static System.Diagnostics.Process mServer;

		public static formMainForm Main
		{
			get
			{
				if (mMain == null)
				{
					mMain = new formMainForm();
					mMain.Show();
				}
				return mMain;
			}
		}

		public static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		public static object Call(object owner, string method, params object[] args)
		{
			try
			{
				return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Answers the next modal window whose type name is typeName, once it is shown.
		/// </summary>
		public static void Answer(string typeName, Action<Form> answer)
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
				if (form == null)
					return;
				timer.Stop();
				answer(form);
			};
			timer.Start();
		}
	}
}
