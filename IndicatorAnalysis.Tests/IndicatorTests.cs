/*
 * Renders stock charts in the main window and adds indicators through its list box. It then
 * inspects the resulting ZedGraph panes: moving averages are drawn as curves on the price pane,
 * and the other indicators get panes of their own. It saves a workspace through the private
 * SaveSettings and reopens it with openSavedProject, checking each chart's graph type, volume,
 * dates, indicators and drawn lines. It also checks the error question for a stock whose data is
 * missing. The last tests run each IIndicator directly on a ten-day price table and check its
 * known first and last values and its rejection of bad parameters.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BasicIndicators;
using IndicatorAnalysis.IndicatorAnalysisApp;
using IndicatorAnalysis.IndicatorDataCalculation;
using IndicatorAnalysis.Indicators;
using Xunit;
using ZedGraph;

namespace IndicatorAnalysis.Tests
{
	public class IndicatorTests
	{
		[Fact]
		public void EachIndicatorIsDrawnWithItsParameterOverThePriceOrInAPaneOfItsOwn()
		{
			App.CloseCharts();
			StockDisplayForm chart = App.Render("ACME")[0];
			// Adds every listed indicator with the parameter 5.
			foreach (string name in App.Get<ListBox>(App.Main, "listBoxIndicators").Items.Cast<string>().ToArray())
				App.AddIndicator(name, 5);

			MasterPane panes = chart.StockZedGraphControl.MasterPane;
			// Only curves whose labels end in "days back" are kept, which leaves out the price
			// curve and keeps the averages drawn over the price.
			Assert.Equal(new[] { "exponential moving average 5 days back", "Regular moving average 5 days back", "Weighted moving average 5 days back" },
				panes[0].CurveList.Select(c => c.Label.Text).Where(t => t.EndsWith("days back")).OrderBy(t => t));
			// The Volume pane is filtered out so that only the indicator panes are compared.
			Assert.Equal(new[] { "Mumentum indicator 5 days back", "Rate Of Change (ROC) 5 days back" },
				panes.PaneList.Skip(1).Select(p => p.Title.Text).Where(t => t != "Volume").OrderBy(t => t));
			// Each result stands on a day of its own rows: the newest average is the newest day's.
			Assert.Equal((double)new XDate(2026, 12, 11), panes[0].CurveList["Regular moving average 5 days back"].Points[panes[0].CurveList["Regular moving average 5 days back"].Points.Count - 1].X);
			Assert.All(panes.PaneList.Skip(1).Where(p => p.Title.Text != "Volume"), p => Assert.NotEqual(0, p.CurveList[0].Points.Count));
		}

		[Fact]
		public void CancelOrNoSelectionAddsNothing()
		{
			App.CloseCharts();
			StockDisplayForm chart = App.Render("ACME")[0];
			int curves = chart.StockZedGraphControl.GraphPane.CurveList.Count;
			// The two calls with 0 are the cancel cases; clearing the selection and then
			// double-clicking is the no-selection case.
			App.AddIndicator("R.O.C", 0);
			App.AddIndicator("Regular moving average", 0);
			App.Get<ListBox>(App.Main, "listBoxIndicators").ClearSelected();
			App.Call(App.Main, "listBoxIndicators_DoubleClick", null, EventArgs.Empty);
			Assert.Equal(curves, chart.StockZedGraphControl.GraphPane.CurveList.Count);
			Assert.Empty(chart.AllParams.Indicators);
		}

		[Fact]
		public void AnAverageOfMoreDaysThanTheStockHasDrawsNoPoints()
		{
			App.CloseCharts();
			StockDisplayForm chart = App.Render("ACME")[0];
			// 300 days is more than ACME's data holds, so the curve is still added under its label
			// but has no points.
			App.AddIndicator("Exponential moving average", 300);
			Assert.Equal(0, chart.StockZedGraphControl.GraphPane.CurveList["exponential moving average 300 days back"].Points.Count);
		}

		[Fact]
		public void NoChartOpenAsksForAStockFirst()
		{
			App.CloseCharts();
			// Message answers the message box with OK and returns its text.
			Assert.Equal("You must display a stock data first", App.Message(DialogResult.OK, () => App.AddIndicator("Mumentum", 4)));
		}

		[Fact]
		public void ASavedWorkspaceOpensWithItsChartsIndicatorsAndLines()
		{
			App.CloseCharts();
			// The main form's graph type and volume settings are taken up by each chart as it is
			// rendered: ACME gets candles with volume, and GLBX gets a line without volume.
			App.Main.CandlesChart = true;
			App.Main.UseTradeVolume = true;
			StockDisplayForm acme = App.Render("ACME")[0];
			App.AddIndicator("Regular moving average", 7);
			App.AddIndicator("Mumentum", 4);
			acme.FromDate = new DateTime(2026, 8, 3);
			acme.ToDate = new DateTime(2026, 11, 2);
			App.Main.LineChart = true;
			App.Main.UseTradeVolume = false;
			StockDisplayForm glbx = App.Render("GLBX")[0];
			System.Drawing.RectangleF[] lines = { new System.Drawing.RectangleF((float)new XDate(2026, 10, 1), 80, 20, -5) };
			glbx.UserDrawnLines = lines;
			string file = Path.Combine(App.Dir, "workspace.xml");
			App.Call(App.Main, "SaveSettings", file);
			App.CloseCharts();

			// Sets the private mFullPath so that openSavedProject reads the file just saved.
			typeof(formMainForm).GetField("mFullPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(App.Main, file);
			App.Call(App.Main, "openSavedProject");

			StockDisplayForm[] charts = App.Main.MdiChildren.Cast<StockDisplayForm>().ToArray();
			StockRenderParams acmeParams = charts.Single(c => c.Text == "ACME").AllParams;
			Assert.Equal(IndicatorAnalysisHelper.GraphType.Candles, acmeParams.StockGraphType);
			Assert.True(acmeParams.UseTradeVolume);
			Assert.Equal(new DateTime(2026, 8, 3), acmeParams.FromDate.Date);
			Assert.Equal(new DateTime(2026, 11, 2), acmeParams.ToDate.Date);
			Assert.Equal(new[] { "Regular moving average 7 days back", "Mumentum indicator 4 days back" }, acmeParams.Indicators.Select(i => i.ToString()));
			// ACME's pane order is Volume and then Momentum; its regular average does not appear
			// here because it is drawn on the price pane.
			Assert.Equal(new[] { "Volume", "Mumentum indicator 4 days back" },
				charts.Single(c => c.Text == "ACME").StockZedGraphControl.MasterPane.PaneList.Skip(1).Select(p => p.Title.Text));
			StockDisplayForm glbxAgain = charts.Single(c => c.Text == "GLBX");
			Assert.Equal(IndicatorAnalysisHelper.GraphType.Line, glbxAgain.StockGraphType);
			Assert.False(glbxAgain.UseTradeVolume);
			Assert.Equal(lines, glbxAgain.UserDrawnLines);
		}

		[Fact]
		public void AStockWhoseDataIsGoneGivesTheErrorQuestion()
		{
			App.CloseCharts();
			// Renders and saves INIT, then rewrites the saved symbol to GONE. The restarted
			// downloader then has no data for GONE when the workspace is reopened.
			App.RestartDownloader(Path.Combine(App.Dir, "Gone"));
			App.Render("INIT");
			string file = Path.Combine(App.Dir, "gone.xml");
			App.Call(App.Main, "SaveSettings", file);
			App.CloseCharts();
			File.WriteAllText(file, File.ReadAllText(file).Replace(">INIT<", ">GONE<"));
			App.RestartDownloader(Path.Combine(App.Dir, "Gone"));
			typeof(formMainForm).GetField("mFullPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(App.Main, file);

			// The error question is answered with Ignore.
			Assert.Equal("Error recreating stock GONE", App.Message(DialogResult.Ignore, () => App.Call(App.Main, "openSavedProject")));
			Assert.DoesNotContain(App.Main.MdiChildren, c => c.Visible);
		}

		/// <summary>
		/// Ten daily rows from Jan 1 to Jan 10 with closes 1 to 10 and all other prices 0. This
		/// makes each expected value a small sum over the closes.
		/// </summary>
		static DataTable Prices()
		{
			DataTable table = new DataTable();
			table.Columns.Add("Date", typeof(DateTime));
			foreach (string column in new[] { "Open", "High", "Low", "Close" })
				table.Columns.Add(column, typeof(double));
			for (int day = 0; day < 10; day++)
				table.Rows.Add(new DateTime(2026, 1, 1).AddDays(day), 0.0, 0.0, 0.0, day + 1.0);
			return table;
		}

		[Theory]
		[InlineData(typeof(RegMovingAvg), 3, 2.0, 8.0)]
		[InlineData(typeof(ExpMovingAvg), 3, 3.0, 9.0)]
		[InlineData(typeof(CalcMovingAvg), 9, 9.0 + 1 / 3.0, 2.0 + 1 / 3.0)]
		[InlineData(typeof(Mumentum), 3, 3.0, 3.0)]
		[InlineData(typeof(R_O_C), 3, 400.0, 10.0 / 7 * 100)]
		public void IndicatorsGiveTheirKnownResults(Type type, int firstDay, double first, double last)
		{
			DataTable result = ((IIndicator)Activator.CreateInstance(type)).ExecuteIndicator(Prices());
			Assert.Equal(new DateTime(2026, 1, 1).AddDays(firstDay), result.Rows[0][0]);
			// The values are compared to 9 decimal places, which allows for the rounding in
			// fractions such as 1/3.
			Assert.Equal(first, (double)result.Rows[0][1], 9);
			Assert.Equal(last, (double)result.Rows[result.Rows.Count - 1][1], 9);
		}

		[Theory]
		[InlineData(typeof(RegMovingAvg), new[] { "5", "Volume" })]
		[InlineData(typeof(ExpMovingAvg), new[] { "x", "Close" })]
		[InlineData(typeof(CalcMovingAvg), new[] { "5" })]
		[InlineData(typeof(Mumentum), new string[0])]
		[InlineData(typeof(R_O_C), new[] { "" })]
		public void AllParametersRejectsBadInput(Type type, string[] parameters)
		{
			IIndicator indicator = (IIndicator)Activator.CreateInstance(type);
			Assert.Throws<ArgumentException>(() => indicator.AllParameters = parameters);
		}
	}
}
