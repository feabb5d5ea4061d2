/*
 * Checks that the main window starts with its three tabs, the indicators found as plugins and the
 * downloader in its options. It also checks that GetAvailableDLLs returns null when the only type
 * matching the requested interface is the interface itself.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IndicatorAnalysis.IndicatorAnalysisApp;
using Xunit;

namespace IndicatorAnalysis.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainWindowListsThePluginsIndicatorsAndDownloader()
		{
			formMainForm main = App.Main;
			Assert.Equal(new[] { "Stocks", "Indicators", "Options" }, App.Get<TabControl>(main, "tabMain").TabPages.Cast<TabPage>().Select(p => p.Text));
			Assert.Equal(new[] { "Calculated Moving Average", "Exponential moving average", "Mumentum", "R.O.C", "Regular moving average" },
				App.Get<ListBox>(main, "listBoxIndicators").Items.Cast<string>());
			Assert.Equal("YahooDataDownloader", App.Get<OptionsForm>(main, "mOptions").DataDownloader.Name);
		}

		[Fact]
		public void AnInterfaceIsNoPlugin()
		{
			// Searches the assembly that defines IIndicator for IIndicator implementations;
			// finding only the interface must give null.
			Assert.Null(AppHelper.GetAvailableDLLs(new[] { typeof(IndicatorAnalysis.Indicators.IIndicator).Assembly.Location }, typeof(IndicatorAnalysis.Indicators.IIndicator)));
		}
	}
}
