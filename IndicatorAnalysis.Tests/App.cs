using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IndicatorAnalysis.DataDownloader;
using IndicatorAnalysis.IndicatorAnalysisApp;
using IndicatorAnalysis.IndicatorAnalysisApp.IndicatorInput;
using IndicatorAnalysis.Indicators;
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
			for (int wait = 0; wait < 100; wait++)
			{
				try
				{
					new System.Net.Sockets.TcpClient("127.0.0.1", port).Close();
					return;
				}
				catch (System.Net.Sockets.SocketException)
				{
					System.Threading.Thread.Sleep(100);
				}
			}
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

		public static IDataDownloader Downloader
		{
			get { return Get<OptionsForm>(Main, "mOptions").DataDownloader; }
		}

		/// <summary>
		/// Gives the main window a new downloader, as after a restart, with its data in the folder.
		/// </summary>
		public static void RestartDownloader(string folder)
		{
			IDataDownloader restarted = new YahooDataDownloader();
			restarted.XMLDataFilesPath = folder;
			typeof(OptionsForm).GetField("mDataDownloader", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Get<OptionsForm>(Main, "mOptions"), restarted);
		}

		/// <summary>
		/// Loads the symbols, selects them in the Stocks tab and presses Render; returns the new
		/// chart windows.
		/// </summary>
		public static StockDisplayForm[] Render(params string[] symbols)
		{
			StartPriceServer();
			Downloader.AddStocksData(symbols);
			Call(Main, "LoadStocksToMenu");
			ListBox stocks = Get<ListBox>(Main, "listBoxStocks");
			for (int i = 0; i < stocks.Items.Count; i++)
				stocks.SetSelected(i, symbols.Contains(stocks.Items[i].ToString()));
			Main.FromDate = new DateTime(2026, 6, 1);
			Main.ToDate = new DateTime(2026, 12, 11);
			Form[] before = Main.MdiChildren;
			Call(Main, "buttonRenderStocks_Click", null, EventArgs.Empty);
			return Main.MdiChildren.Except(before).Cast<StockDisplayForm>().ToArray();
		}

		public static void CloseCharts()
		{
			foreach (Form chart in Main.MdiChildren)
			{
				chart.Close();
				chart.Dispose();
			}
		}

		/// <summary>
		/// Double-clicks the indicator in the Indicators tab and answers its dialog with OK after
		/// setting its number of days, or with Cancel when days is 0.
		/// </summary>
		public static void AddIndicator(string name, int days)
		{
			ListBox indicators = Get<ListBox>(Main, "listBoxIndicators");
			indicators.SelectedItem = name;
			Answering("IndicatorInputForm", form =>
			{
				if (days == 0)
				{
					Get<Button>(form, "buttonCancel").PerformClick();
					return;
				}
				IIndicator indicator = ((IndicatorInputForm)form).Indicator;
				System.ComponentModel.TypeDescriptor.GetProperties(indicator)["NumOfDays"].SetValue(indicator, days);
				Get<Button>(form, "buttonOk").PerformClick();
			}, () => Call(Main, "listBoxIndicators_DoubleClick", null, EventArgs.Empty));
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
		/// Runs the action; the modal window whose type name is typeName that it opens is answered
		/// by answer.
		/// </summary>
		public static void Answering(string typeName, Action<Form> answer, Action action)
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
			try
			{
				action();
			}
			finally
			{
				timer.Stop();
			}
		}

		/// <summary>
		/// Runs the action, answers the message box it shows with result and returns its text.
		/// </summary>
		public static string Message(DialogResult result, Action action)
		{
			string text = null;
			Answering("MessageBoxForm", form =>
			{
				text = Get<string>(form, "msgbox_text");
				form.DialogResult = result;
			}, action);
			return text;
		}
	}
}
