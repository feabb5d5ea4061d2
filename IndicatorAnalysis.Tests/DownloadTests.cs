/*
 * xUnit tests of data downloading, run both through the Load stock data dialog and main window and
 * through new YahooDataDownloader objects. The price server started in the constructor is reached
 * through the HTTP proxy setting. The tests check the events listed per symbol, downloading from a
 * new symbol file, reloading saved XML files after the downloader is swapped, and CSV export. They
 * also check decimal points under a comma culture, weekend date snapping, split adjustment,
 * fetching a wider range again, and answering a symbol from its local file alone. Tests that build
 * their own downloader give it a separate folder under App.Dir, so their files never mix with the
 * shared downloader's.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IndicatorAnalysis.DataDownloader;
using IndicatorAnalysis.IndicatorAnalysisApp;
using IndicatorAnalysisHelper;
using Xunit;

namespace IndicatorAnalysis.Tests
{
	public class DownloadTests
	{
		public DownloadTests()
		{
			// StartPriceServer returns at once after its first call, so every test instance can
			// call it.
			App.StartPriceServer();
		}

		/// <summary>
		/// Opens DataDownloader > Load stock data, presses the button on the dialog and returns
		/// the events it listed.
		/// </summary>
		static string[] LoadStockData(string symbols, string button)
		{
			string[] events = null;
			App.Answering("DownloaderForm", form =>
			{
				ListBox list = App.Get<ListBox>(form, "listBoxEvents");
				// Counts the lines already present so that only the lines added by this press are
				// returned.
				int shown = list.Items.Count;
				App.Get<TextBox>(form, "textBoxSymbols").Text = symbols;
				// The button's handler returns only after the downloader call returns, so the list
				// is complete when it is read next.
				App.Get<Button>(form, button).PerformClick();
				events = list.Items.Cast<string>().Skip(shown).ToArray();
				App.Get<Button>(form, "buttonClose").PerformClick();
			}, () => App.Call(App.Main, "getStocksDataToolStripMenuItem_Click", null, EventArgs.Empty));
			return events;
		}

		static string[] StocksTab()
		{
			return App.Get<ListBox>(App.Main, "listBoxStocks").Items.Cast<object>().Select(o => o.ToString()).ToArray();
		}

		[Fact]
		public void LoadStockDataListsTheHeldSymbolsAndReportsTheMissingOne()
		{
			string[] events = LoadStockData("ACME GLBX NOPE", "buttonDownload");

			// One line per symbol in input order, NOPE marked as failed, then a closing line with
			// no symbol. Only the symbols the server holds reach the Stocks tab and get an XML
			// file.
			Assert.Equal(new[] { "ACME DoneDownloadSingleStock", "GLBX DoneDownloadSingleStock", "NOPE DownloadFailed", "DoneDownloadAllStocks" }, events);
			Assert.Contains("ACME", StocksTab());
			Assert.Contains("GLBX", StocksTab());
			Assert.DoesNotContain("NOPE", StocksTab());
			Assert.True(File.Exists(Path.Combine(App.Downloader.XMLDataFilesPath, "ACME.xml")));
			Assert.True(File.Exists(Path.Combine(App.Downloader.XMLDataFilesPath, "GLBX.xml")));
		}

		[Fact]
		public void NewSymbolFileThenDownloadAllOfItsSymbols()
		{
			// The symbol text is left empty because these two buttons do not read it.
			string[] events = LoadStockData("", "buttonNewSymbolFile");
			Assert.Equal(new[] { "DoneNewSymbolFile" }, events);
			Assert.True(File.Exists(App.Downloader.SymbolListXMLFileName));

			events = LoadStockData("", "buttonDownloadSymbolFile");
			// Downloading from the new file loads each of its symbols, here the three the server
			// holds.
			Assert.Equal(new[] { "ACME DoneDownloadSingleStock", "GLBX DoneDownloadSingleStock", "INIT DoneDownloadSingleStock", "DoneDownloadAllStocks" }, events);
			Assert.Equal(new[] { "ACME", "GLBX", "INIT" }, StocksTab().OrderBy(s => s));
		}

		[Fact]
		public void LoadAllLocalDataAfterARestartListsTheSavedStocks()
		{
			App.Downloader.AddStocksData(new[] { "ACME", "INIT" });
			// The new downloader starts with nothing in memory but the same folder, so the menu
			// command can find the two stocks only in their XML files.
			App.RestartDownloader(App.Downloader.XMLDataFilesPath);

			App.Call(App.Main, "loadallLocalDataToolStripMenuItem_Click", null, EventArgs.Empty);

			Assert.Contains("ACME", StocksTab());
			Assert.Contains("INIT", StocksTab());
		}

		[Fact]
		public void ExportWritesOneCsvPerStockNamedAfterItsSymbol()
		{
			App.Downloader.AddStocksData(new[] { "ACME", "GLBX" });
			string fromMemory = Path.Combine(App.Dir, "ExportMemory");
			string fromFiles = Path.Combine(App.Dir, "ExportFiles");

			App.Downloader.ExportAllStocksFromMemory(fromMemory);
			App.Downloader.ExportAllStocksFromLocalFiles(fromFiles);

			foreach (string dir in new[] { fromMemory, fromFiles })
			{
				string[] lines = File.ReadAllLines(Path.Combine(dir, "ACME.csv"));
				// Both export paths write this header and seven columns, and one line for each
				// line of the server's CSV for that symbol, header included.
				Assert.Equal("Date,Open,High,Low,Close,Volume,Adj. Close*", lines[0]);
				Assert.Equal(7, lines[1].Split(',').Length);
				Assert.Equal(File.ReadAllLines(Path.Combine(App.Bin, "..", "stubs", "prices", "ACME.csv")).Length, lines.Length);
				Assert.True(File.Exists(Path.Combine(dir, "GLBX.csv")));
			}
		}

		[Fact]
		public void PricesKeepTheirDecimalPointInACommaLocale()
		{
			System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			// Under de-DE the comma is the decimal separator, yet both the parsed prices and the
			// exported CSV must keep the point.
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			try
			{
				YahooDataDownloader downloader = new YahooDataDownloader();
				downloader.XMLDataFilesPath = Path.Combine(App.Dir, "Comma");
				downloader.ToDate = new DateTime(2026, 12, 11);
				// Column 4 is the close, matching the position of Close in the export header.
				Assert.Equal(39.16, (double)downloader.AddStockData("ACME").StockDataRegular.Rows[0][4]);
				string export = Path.Combine(App.Dir, "CommaExport");
				downloader.ExportAllStocksFromMemory(export);
				Assert.EndsWith(",39.6,39.84,38.93,39.16,1222870,39.16", File.ReadAllLines(Path.Combine(export, "ACME.csv"))[1]);
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void WeekendDatesMoveToTheNearestWeekday()
		{
			YahooDataDownloader downloader = new YahooDataDownloader();
			// A Saturday FromDate moves forward to Monday and ToDate back to Friday. A Sunday with
			// a time of day gives the same days at midnight.
			downloader.FromDate = new DateTime(2026, 12, 12);
			downloader.ToDate = new DateTime(2026, 12, 12);
			Assert.Equal(new DateTime(2026, 12, 14), downloader.FromDate);
			Assert.Equal(new DateTime(2026, 12, 11), downloader.ToDate);
			downloader.FromDate = new DateTime(2026, 12, 13, 15, 0, 0);
			downloader.ToDate = new DateTime(2026, 12, 13);
			Assert.Equal(new DateTime(2026, 12, 14), downloader.FromDate);
			Assert.Equal(new DateTime(2026, 12, 11), downloader.ToDate);
		}

		[Fact]
		public void ASplitIsFoundAndTheEarlierPricesAreAdjusted()
		{
			StockData glbx = App.Downloader.AddStockData("GLBX");

			// GLBX holds one split. On the split date's row, close divided by adjusted close
			// rounds to 2, and the adjusted open equals the open divided by that ratio, rounded to
			// two places. On later rows both tables agree.
			Assert.Equal(new[] { new DateTime(2026, 6, 12) }, glbx.SplitDates);
			DataRowPair before = new DataRowPair(glbx, new DateTime(2026, 6, 12));
			double ratio = (double)before.Regular[4] / (double)before.Regular[6];
			Assert.Equal(2, Math.Round(ratio));
			Assert.Equal(Math.Round((double)before.Regular[1] / ratio, 2), (double)before.Adjusted[1]);
			DataRowPair after = new DataRowPair(glbx, new DateTime(2026, 6, 15));
			Assert.Equal((double)after.Regular[4], (double)after.Adjusted[4]);
		}

		class DataRowPair
		{
			public System.Data.DataRow Regular, Adjusted;
			public DataRowPair(StockData stock, DateTime date)
			{
				// Single requires exactly one row with this date in each table, so a missing or
				// duplicated day fails the test here.
				Regular = stock.StockDataRegular.Rows.Cast<System.Data.DataRow>().Single(r => (DateTime)r[0] == date);
				Adjusted = stock.StockDataAdjusted.Rows.Cast<System.Data.DataRow>().Single(r => (DateTime)r[0] == date);
			}
		}

		[Fact]
		public void TheDateRangeIsAskedForAndAWiderOneIsDownloadedAgain()
		{
			YahooDataDownloader downloader = new YahooDataDownloader();
			downloader.XMLDataFilesPath = Path.Combine(App.Dir, "Range");
			downloader.FromDate = new DateTime(2026, 11, 2);
			downloader.ToDate = new DateTime(2026, 11, 30);
			StockData november = downloader.AddStockData("INIT");
			Assert.Equal(new DateTime(2026, 11, 2), november.FirstDate);
			Assert.Equal(new DateTime(2026, 11, 30), november.LastDate);
			// 21 rows: one for each weekday from the first to the last date of the range.
			Assert.Equal(21, november.StockDataRegular.Rows.Count);

			// Moving FromDate earlier makes AddStockData fetch again and rewrite the XML file, so
			// a StockData read back from that file starts at the new date.
			downloader.FromDate = new DateTime(2026, 10, 1);
			StockData wider = downloader.AddStockData("INIT");
			Assert.Equal(new DateTime(2026, 10, 1), wider.FirstDate);
			Assert.Equal(new DateTime(2026, 10, 1), new StockData(Path.Combine(downloader.XMLDataFilesPath, "INIT.xml")).FirstDate);
		}

		[Fact]
		public void AHeldSymbolIsReadFromItsLocalFile()
		{
			YahooDataDownloader downloader = new YahooDataDownloader();
			downloader.XMLDataFilesPath = Path.Combine(App.Dir, "LocalOnly");
			downloader.AddStockData("ACME");
			// The stand-in holds no ZZZ: only the local file can answer.
			File.Copy(Path.Combine(downloader.XMLDataFilesPath, "ACME.xml"), Path.Combine(downloader.XMLDataFilesPath, "ZZZ.xml"));
			downloader.ToDate = new DateTime(2026, 12, 11);

			StockData local = downloader.AddStockData("ZZZ");

			Assert.NotNull(local);
			Assert.Equal(new DateTime(2026, 12, 11), local.LastDate);
			// The dates come from the copied file: its first date, and a last date equal to
			// ToDate.
			Assert.Equal(new DateTime(2025, 12, 15), local.FirstDate);
		}
	}
}
