/*
 * xUnit tests that drive the shared main window from App to render charts and then inspect the
 * ZedGraph panes, curves, axes and objects each chart builds. They cover chart type and volume
 * choices, the prompt before rendering several stocks, and the Options tab loading from, applying
 * to and resetting the active chart. They also cover stepping the date window by month or
 * half-year, and drawing, editing and zoom modes driven by simulated mouse and key events. The
 * main window lives for the whole run, so each test first closes the charts left open by earlier
 * ones.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IndicatorAnalysis.IndicatorAnalysisApp;
using IndicatorAnalysis.IndicatorAnalysisHelper;
using Xunit;
using ZedGraph;

namespace IndicatorAnalysis.Tests
{
	public class ChartTests
	{
		/// <summary>
		/// Selects a mouse mode or zoom step by checking the main window's private radio button,
		/// reached through reflection.
		/// </summary>
		static void Choose(string radioButton)
		{
			App.Get<RadioButton>(App.Main, radioButton).Checked = true;
		}

		[Fact]
		public void RenderOpensAChartPerStockInTheChosenTypeAndDates()
		{
			App.CloseCharts();
			App.Main.HiLowChart = true;
			App.Main.UseTradeVolume = false;
			// Each Render uses the chart type and volume flag set at that moment, so these three
			// renders build three differently shaped charts.
			StockDisplayForm hiLow = App.Render("ACME")[0];
			App.Main.CandlesChart = true;
			App.Main.UseTradeVolume = true;
			StockDisplayForm candles = App.Render("GLBX")[0];
			App.Main.LineChart = true;
			StockDisplayForm line = App.Render("INIT")[0];

			Assert.Equal(new[] { "ACME", "GLBX", "INIT" }, new[] { hiLow.Text, candles.Text, line.Text });
			// Each chart type is recognised by the curve it adds: an error-bar item for high/low,
			// a candlestick item for candles, and a line item for close prices.
			Assert.IsType<ErrorBarItem>(hiLow.StockZedGraphControl.GraphPane.CurveList["Price Range"]);
			Assert.IsType<JapaneseCandleStickItem>(candles.StockZedGraphControl.GraphPane.CurveList["trades"]);
			Assert.IsType<LineItem>(line.StockZedGraphControl.GraphPane.CurveList["Stock close price"]);
			// Without trade volume the master pane holds the price pane alone; the candle chart
			// rendered with volume gets a second pane named Volume.
			Assert.Single(hiLow.StockZedGraphControl.MasterPane.PaneList);
			GraphPane volume = candles.StockZedGraphControl.MasterPane.PaneList["Volume"];
			// The visible Trade volume axis holds the bars, in millions.
			Assert.InRange(((PointPairList)volume.CurveList["Stock volume"].Points).Max(p => p.Y), volume.YAxis.Scale.Min, volume.YAxis.Scale.Max);
			IPointList points = hiLow.StockZedGraphControl.GraphPane.CurveList["Price Range"].Points;
			// Price points run newest first: the first sits on the ToDate that Render sets and the
			// last on its FromDate.
			Assert.Equal((double)new XDate(2026, 12, 11), points[0].X);
			Assert.Equal((double)new XDate(2026, 6, 1), points[points.Count - 1].X);
		}

		[Fact]
		public void SeveralStocksAskFirstAndCancelRendersNothing()
		{
			App.CloseCharts();
			// Two selected stocks raise a question before anything renders. Cancel leaves no chart
			// windows, and OK renders both.
			string question = App.Message(DialogResult.Cancel, () => App.Render("ACME", "GLBX"));
			Assert.StartsWith("Multiple stocks might render slowly", question);
			Assert.Empty(App.Main.MdiChildren);
			App.Message(DialogResult.OK, () => App.Render("ACME", "GLBX"));
			// Sorted because the order of the MDI children is not what is tested.
			Assert.Equal(new[] { "ACME", "GLBX" }, App.Main.MdiChildren.Select(c => c.Text).OrderBy(t => t));
		}

		[Fact]
		public void OptionsTabShowsAppliesAndResetsTheActiveChartsSettings()
		{
			App.CloseCharts();
			App.Main.CandlesChart = true;
			App.Main.UseTradeVolume = false;
			StockDisplayForm chart = App.Render("ACME")[0];
			App.Main.HiLowChart = true;
			// Activating a chart loads its settings back into the Options tab, which replaces the
			// high/low choice made after rendering with the chart's candle type.
			App.Call(App.Main, "IndicatorAnalysisMainForm_MdiChildActivate", null, EventArgs.Empty);
			Assert.True(App.Main.CandlesChart);

			App.Main.LineChart = true;
			App.Main.UseTradeVolume = true;
			App.Main.FromDate = new DateTime(2026, 9, 1);
			App.Get<Button>(App.Main, "btnLineColor").BackColor = Color.Green;
			// Apply copies type, volume, FromDate and line colour from the tab into the active
			// chart and rebuilds it, as the new close-price curve and Volume pane show.
			App.Call(App.Main, "btnApply_Click", null, EventArgs.Empty);
			Assert.Equal(GraphType.Line, chart.StockGraphType);
			Assert.NotNull(chart.StockZedGraphControl.GraphPane.CurveList["Stock close price"]);
			Assert.NotNull(chart.StockZedGraphControl.MasterPane.PaneList["Volume"]);
			Assert.Equal(new DateTime(2026, 9, 1), chart.FromDate);
			Assert.Equal(Color.Green, chart.LineDrawColor);

			// Cancel sets the tab to high/low, no volume and a FromDate six months before today,
			// whatever the chart showed.
			App.Call(App.Main, "btnOptionsCancel_Click", null, EventArgs.Empty);
			Assert.True(App.Main.HiLowChart);
			Assert.False(App.Main.UseTradeVolume);
			Assert.Equal(DateTime.Today.AddMonths(-6), App.Main.FromDate);

			App.CloseCharts();
			// With no chart open, Apply keeps the colour for later renders, which is where the
			// next chart's red line comes from.
			App.Get<Button>(App.Main, "btnLineColor").BackColor = Color.Red;
			App.Call(App.Main, "btnApply_Click", null, EventArgs.Empty);
			Assert.Equal(Color.Red, App.Render("GLBX")[0].LineDrawColor);
		}

		[Fact]
		public void ZoomMovesTheWindowOfDatesAndPrevStopsAtTheFirstData()
		{
			App.CloseCharts();
			App.Main.CandlesChart = true;
			App.Main.UseTradeVolume = true;
			StockDisplayForm chart = App.Render("ACME")[0];
			// With a one-month step, Next moves CurrDate to the old UpToDate and UpToDate one
			// month further, and the redrawn trades span exactly that window.
			chart.UpToDate = new DateTime(2026, 9, 1);

			Choose("mRadioButtonMonth");
			App.Call(App.Main, "mButtonNext_Click", null, EventArgs.Empty);
			Assert.Equal(new DateTime(2026, 9, 1), chart.CurrDate);
			Assert.Equal(new DateTime(2026, 10, 1), chart.UpToDate);
			IPointList points = chart.StockZedGraphControl.GraphPane.CurveList["trades"].Points;
			Assert.Equal((double)new XDate(2026, 9, 1), points[0].X);
			Assert.Equal((double)new XDate(2026, 10, 1), points[points.Count - 1].X);
			// Volume points run newest first while trade points run oldest first, hence the
			// swapped ends.
			IPointList volume = chart.StockZedGraphControl.MasterPane.PaneList["Volume"].CurveList["Stock volume"].Points;
			Assert.Equal((double)new XDate(2026, 10, 1), volume[0].X);
			Assert.Equal((double)new XDate(2026, 9, 1), volume[volume.Count - 1].X);

			Choose("mRadioButton6Month");
			// A six-month Prev moves the window back six months. A second one leaves CurrDate
			// where it was, while a one-month step from there still moves back a month.
			App.Call(App.Main, "mButtonPrev_Click", null, EventArgs.Empty);
			Assert.Equal(new DateTime(2026, 3, 1), chart.CurrDate);
			Assert.Equal(new DateTime(2026, 9, 1), chart.UpToDate);
			App.Call(App.Main, "mButtonPrev_Click", null, EventArgs.Empty);
			Assert.Equal(new DateTime(2026, 3, 1), chart.CurrDate);
			Choose("mRadioButtonMonth");
			App.Call(App.Main, "mButtonPrev_Click", null, EventArgs.Empty);
			Assert.Equal(new DateTime(2026, 2, 1), chart.CurrDate);

			// Next stops once the window reaches today.
			chart.UpToDate = DateTime.Today;
			// With UpToDate at today, Next leaves both dates as they are.
			App.Call(App.Main, "mButtonNext_Click", null, EventArgs.Empty);
			Assert.Equal(new DateTime(2026, 2, 1), chart.CurrDate);
			Assert.Equal(DateTime.Today, chart.UpToDate);
		}

		/// <summary>
		/// Invokes the control's protected OnMouseDown, OnMouseMove or OnMouseUp by reflection with
		/// a left-button event at the given pixel, so ZedGraph's handlers run without a real mouse.
		/// </summary>
		static void Mouse(StockDisplayForm chart, string what, PointF at)
		{
			ZedGraphControl control = chart.StockZedGraphControl;
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, (int)at.X, (int)at.Y, 0);
			typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}

		static void Drag(StockDisplayForm chart, PointF from, PointF to)
		{
			Mouse(chart, "Down", from);
			Mouse(chart, "Move", to);
			Mouse(chart, "Up", to);
		}

		[Fact]
		public void LinesAreDrawnSelectedMovedAndDeleted()
		{
			App.CloseCharts();
			App.Main.HiLowChart = true;
			App.Main.UseTradeVolume = false;
			App.Main.ZoomMode = true;
			StockDisplayForm chart = App.Render("ACME")[0];
			GraphPane pane = chart.StockZedGraphControl.GraphPane;
			RectangleF rect = pane.Chart.Rect;
			// Both points are offset from the chart rectangle's lower-left corner, so the drags
			// stay inside the plot area.
			PointF start = new PointF(rect.Left + 40, rect.Bottom - 80), end = new PointF(rect.Left + 140, rect.Bottom - 20);

			Choose("radioButtonDrawingMode");
			Drag(chart, start, end);
			LineObj line = pane.GraphObjList.OfType<LineObj>().Single();
			Assert.Equal(chart.LineDrawColor, line.Line.Color);

			Choose("radioButtonEditMode");
			// A click on the line's midpoint in edit mode turns the drawn LineObj into a selected
			// LineItem with an empty label and diamond end symbols.
			Mouse(chart, "Down", new PointF((start.X + end.X) / 2, (start.Y + end.Y) / 2));
			Mouse(chart, "Up", new PointF((start.X + end.X) / 2, (start.Y + end.Y) / 2));
			LineItem selected = (LineItem)pane.CurveList[""];
			Assert.Equal(SymbolType.Diamond, selected.Symbol.Type);
			Assert.Empty(pane.GraphObjList.OfType<LineObj>());
			double endX = selected.Points[1].X;
			// The end point is converted from axis values to pixels so the drag starts exactly on
			// it; dragging 50 pixels right moves that end to a larger X.
			PointF endPixel = pane.GeneralTransform(selected.Points[1].X, selected.Points[1].Y, CoordType.AxisXYScale);
			Drag(chart, endPixel, new PointF(endPixel.X + 50, endPixel.Y));
			Assert.True(selected.Points[1].X > endX);

			// Delete removes the selected line, leaving neither a curve nor a drawn object.
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chart.StockZedGraphControl, new object[] { new KeyEventArgs(Keys.Delete) });
			Assert.Null(pane.CurveList[""]);
			Assert.Empty(pane.GraphObjList.OfType<LineObj>());

			Choose("radioButtonZoomMode");
			// In zoom mode the same drag narrows the X range and draws nothing.
			double width = pane.XAxis.Scale.Max - pane.XAxis.Scale.Min;
			Drag(chart, start, end);
			Assert.Empty(pane.GraphObjList.OfType<LineObj>());
			Assert.True(pane.XAxis.Scale.Max - pane.XAxis.Scale.Min < width);
		}
	}
}
