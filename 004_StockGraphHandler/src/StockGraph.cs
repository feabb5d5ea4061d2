using System;
using System.Drawing.Text;
using ZedGraph;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;


using IndicatorAnalysis;

namespace StockGraphHandler
{
    using IndicatorAnalysisHelper = IndicatorAnalysis.IndicatorAnalysisHelper;
    /// <summary>
    /// Draws price history into the ZedGraphControl in GraphObj. Every price table is read by
    /// position: column 0 date, 1 open, 2 high, 3 low, 4 close, 5 volume.
    /// </summary>
    public class StockGraph
    {


        public bool UseDateLimits
        {
            get { return this.mUseDateLimits; }
            set { this.mUseDateLimits = value; }
        }
        public DateTime EarliestDate
        {
            get { return this.mEarliestDate; }
        }

        public string StockName
        {
            get { return this.mStockName; }
            set { this.mStockName = value; }
        }

        public DateTime FromDate
        {
            get { return this.mFromDate; }
            set { this.mFromDate = value; }
        }

        public DateTime ToDate
        {
            get { return this.mToDate; }
            set { this.mToDate = value; }
        }

        public ZedGraph.ZedGraphControl GraphObj
        {
            get { return this.mStockGraph; }
            set { this.mStockGraph = value; }
        }

        public bool ShouldShowVolume
        {
            get { return this.mShowVolume; }
            set { this.mShowVolume = value; }
        }

        // render the stock (based on the GraphType chosen) and chosen volume graph do we also need to show volume? 
        public void RenderStock(DataTable stockTable, IndicatorAnalysisHelper.GraphType graphType, bool useTradeVolume)
        {
            // Curves are added to the control's existing first pane and never cleared, so calling
            // this again stacks new curves on the old ones. A graph type outside these three draws
            // no price curve but still gets volume and a refresh.
            switch (graphType)
            {
                case IndicatorAnalysisHelper.GraphType.HighLow:
                    this.CreateHiLowCloseChart(stockTable);
                    break;

                case IndicatorAnalysisHelper.GraphType.Candles:
                    this.createCandleStockGraph(stockTable);
                    break;

                case IndicatorAnalysisHelper.GraphType.Line:
                    this.CreateSmoothChart(stockTable);
                    break;
            }

            // now we show the trade volume
            if (useTradeVolume)
            {
                // Each call with volume on appends another pane to the MasterPane, so repeated
                // renders add repeated volume panes.
                GraphPane tempPane = new GraphPane();
                this.mStockGraph.MasterPane.Add(tempPane);

                this.CreateTradeVolumeChart(stockTable, tempPane);

                // Create new Graphics object for the ZedGraphControl 
                using (Graphics graph = this.mStockGraph.CreateGraphics())
                {
                    // Keeps the price and volume panes scrolling and zooming over the same dates.
                    this.mStockGraph.IsSynchronizeXAxes = true;
                    this.mStockGraph.IsShowContextMenu = true;
                }
            }

            // Tell ZedGraph to refigure the
            // axes since the data have changed
            mStockGraph.AxisChange();
            mStockGraph.Refresh();
        }

        // create high, low, close chart
        private void CreateHiLowCloseChart(DataTable stockTable)
        {
            //Get a reference to the GraphPane instance in the ZedGraphControl
            GraphPane myPane = this.mStockGraph.GraphPane;

            PointPairList list = new PointPairList();
            PointPairList list2 = new PointPairList();

            foreach (DataRow row in stockTable.Rows)
            {
                DateTime date = Convert.ToDateTime(row[0]);
                // Overwritten on every row, so EarliestDate ends up as the date of the last row
                // visited, not the smallest date. It is set even for rows outside the range.
                this.mEarliestDate = date;

                // FromDate is cut to midnight but ToDate keeps its time of day. A ToDate of 10 Mar
                // 00:00 includes 10 Mar rows stamped at midnight; rows later that day are
                // excluded.
                if ((date.CompareTo(this.mFromDate.Date) >= 0) && (date.CompareTo(this.mToDate) <= 0))
                {
                    double x = new XDate(date);
                    double y = Convert.ToDouble(row[4]);
                    // Closing prices are drawn as unconnected diamonds (line hidden below).
                    list2.Add(x, y);

                    double v3 = Convert.ToDouble(row[2]);
                    double v4 = Convert.ToDouble(row[3]);
                    // The error bar for this date spans from high (column 2) to low (column 3).
                    list.Add(x, v3, v4);
                }
            }

            // Set the titles and axis labels
            myPane.YAxis.Title.Text = "Stock value";

            // display the y1 axis
            myPane.YAxis.IsVisible = true;
            // Setting Max fixes the top of the price axis at 450, so higher prices fall outside
            // the view. The auto-scale reset below only recomputes auto settings.
            myPane.YAxis.Scale.Max = 450;

            myPane.XAxis.Title.Text = "";
            myPane.XAxis.Type = AxisType.Date;

            LineItem item = myPane.AddCurve("Closing Price", list2, Color.Black, SymbolType.Diamond);
            item.Line.IsVisible = false;
            item.Symbol.Fill = new Fill(Color.White);
            item.Symbol.Size = 7.0f;

            ErrorBarItem item2 = myPane.AddErrorBar("Price Range", list, Color.Black);
            item2.Bar.PenWidth = 3f;
            item2.Bar.Symbol.IsVisible = false;

            // One major tick per calendar day, which crowds labels over long ranges.
            myPane.XAxis.Scale.MajorStep = 1;
            myPane.XAxis.Scale.MajorUnit = DateUnit.Day;

            myPane.XAxis.Scale.FontSpec.IsBold = true;
            myPane.XAxis.Scale.FontSpec.Size = 12f;

            // add some gridlines to enhance readability
            myPane.XAxis.MajorGrid.IsVisible = true;
            myPane.XAxis.MinorGrid.IsVisible = true;
            myPane.YAxis.MajorGrid.IsVisible = true;

            myPane.YAxis.Scale.MinorStep = 0.5;

            // set background for the graph
            myPane.Chart.Fill = new ZedGraph.Fill(Color.White, Color.LightSkyBlue, 0f);                        
            
            // Create new Graphics object for the ZedGraphControl 
            using (Graphics graph = this.mStockGraph.CreateGraphics())
            {
                // force axis change, this calculates parameters
                // the Zed Library needs to get the default values
                myPane.XAxis.ResetAutoScale(myPane, graph);

                // The Y and Y2 axes are reset too, so each axis takes its defaults from the data
                // just added before AxisChange runs.
                foreach (YAxis yAxis in myPane.YAxisList)
                {
                    yAxis.ResetAutoScale(myPane, graph);
                }

                foreach (Y2Axis y2Axis in myPane.Y2AxisList)
                {
                    y2Axis.ResetAutoScale(myPane, graph);
                }

                // adjust min space to fit number width
                myPane.YAxis.MinSpace = 60;
                myPane.Y2Axis.MinSpace = 20;

                // saves about 100px for the graph in exchange for a title
                myPane.Title.IsVisible = false;

                // Tell ZedGraph to refigure the axes since the data have changed
                mStockGraph.AxisChange();
            }
        }


        // create volume bars
        public void CreateTradeVolumeChart(DataTable stockTable, GraphPane myPane)
        {
            // Builds the volume bars in the pane the caller supplies. That pane must already be in
            // the MasterPane for AxisChange to lay it out.
            PointPairList list = new PointPairList();

            foreach (DataRow row in stockTable.Rows)
            {
                DateTime date = Convert.ToDateTime(row[0]);

                // Same rule as the price charts: this ends as the last row's date, whatever the
                // order.
                mEarliestDate = date;

                if ((date.CompareTo(this.mFromDate.Date) >= 0) &&
                    (date.CompareTo(this.mToDate) <= 0))
                {
                    double x = new XDate(date);
                    // Volume is shown in millions, e.g. 2,500,000 shares plots as 2.5.
                    double y = Convert.ToDouble(row[5]) / 1000000;
                    list.Add(x, y);
                }
            }

            // set time axis
            myPane.XAxis.Type = AxisType.Date;

            // Set the titles and axis labels
            myPane.YAxis.Title.Text = "Trade volume";

            // display the y1 axis
            myPane.YAxis.IsVisible = true;

            // orient axis labels in display
            myPane.YAxis.MinorTic.IsOpposite = false;
            myPane.YAxis.MajorTic.IsOpposite = false;

            myPane.YAxis.Scale.FontSpec.FontColor = Color.Red;

            // The later assignment wins, so both ends of this axis are scaled to the data; the
            // headroom added at the end then fixes the maximum.
            myPane.YAxis.Scale.MaxAuto = false;
            myPane.YAxis.Scale.MinAuto = true;
            myPane.YAxis.Scale.MaxAuto = true;

            BarItem bar = myPane.AddBar("Stock volume", list, Color.RosyBrown);
            myPane.BarSettings.ClusterScaleWidth = 0.5;

            // The bars scale against the visible red Y axis set up above.
            bar.IsY2Axis = false;

            // adjust min space to fit number width
            myPane.YAxis.MinSpace = 60;
            myPane.Y2Axis.MinSpace = 20;

            // set base dimension for title size
            myPane.BaseDimension = 4f;
            myPane.Title.Text = "Volume";

            // Tell ZedGraph to refigure the axes since the data have changed
            mStockGraph.AxisChange();

            // Adds one major step of headroom above the data's maximum, e.g. max 40 with step 10
            // becomes 50.
            myPane.YAxis.Scale.Max += myPane.YAxis.Scale.MajorStep;
        }


        public void AddIndicator(DataTable indicatorTable, string indicatorID)
        {
            throw new Exception();
        }
        // add indicator (non-overlay mode)
        public void AddIndicator(DataTable indicatorTable, string indicatorID, GraphPane myPane)
        {
            Color color;

            // create new pane for indicator {show only 'value' y axis, legend, no title}
            if (myPane != null)
            {
                // adjust min space to fit number width
                myPane.YAxis.MinSpace = 60;
                myPane.Y2Axis.MinSpace = 20;

                myPane.BaseDimension = 4f;
                myPane.Title.Text = indicatorID;
                myPane.Legend.IsVisible = false;

                // Set the titles and axis labels
                myPane.YAxis.Title.Text = "Value";

                // display the y1 axis
                myPane.YAxis.IsVisible = true;

                myPane.XAxis.Title.Text = "";

                // add some gridlines to enhance readability
                myPane.XAxis.MajorGrid.IsVisible = true;
                myPane.XAxis.MinorGrid.IsVisible = true;
                myPane.XAxis.Type = AxisType.Date;

                // set basic color
                color = Color.Black;
            }
            // use current(first) pane {show titles(indicator&date) and legend}
            else
            {
                myPane = this.mStockGraph.GraphPane;
                // Each overlay takes the next colour from the shared cycle.
                color = GetColor();
            }

            PointPairList list = new PointPairList();

            foreach (DataRow row in indicatorTable.Rows)
            {
                DateTime date = Convert.ToDateTime(row[0]);

                // only create date ranged graph
                if ((date.CompareTo(this.mFromDate.Date) >= 0) &&
                    (date.CompareTo(this.mToDate) <= 0))
                {
                    double x = new XDate(date);
                    double y = Convert.ToDouble(row[1]);
                    list.Add(x, y);
                }
            }

            LineItem aux1 = myPane.AddCurve(indicatorID,
                list, color, SymbolType.Default);

            // store line for later manipulation
            indicators[indicatorID] = aux1;

            aux1.Line.IsSmooth = true;
            aux1.Line.Width = 3.0f;

            using (Graphics graph = this.mStockGraph.CreateGraphics())
                myPane.AxisChange(graph);
        }

        // remove indicator
        public void RemoveIndicator(string indicatorID)
        {
            // Looks only in the main pane, so indicators drawn in their own pane stay visible. The
            // hashtable entry is never removed.
            GraphPane myPane = this.mStockGraph.GraphPane;
            myPane.CurveList.Remove((CurveItem)indicators[indicatorID]);
            mStockGraph.AxisChange();
        }

        /// <summary>
        /// Draws closing prices (column 4) as a smoothed blue line.
        /// </summary>
        public void CreateSmoothChart(DataTable stockTable)
        {
            GraphPane myPane = this.mStockGraph.GraphPane;
            myPane.Title.IsVisible = false;

            // Set the titles and axis labels
            myPane.YAxis.Title.Text = "Stock value";

            // display the y1 axis
            myPane.YAxis.IsVisible = true;
            myPane.XAxis.Title.Text = "";

            // set up a custom date scale
            myPane.XAxis.Type = AxisType.Date;

            // fill list for graph
            PointPairList list = new PointPairList();
            foreach (DataRow row in stockTable.Rows)
            {
                DateTime date = Convert.ToDateTime(row[0]);
                this.mEarliestDate = date;

                if ((date.CompareTo(this.mFromDate.Date) >= 0) && (date.CompareTo(this.mToDate) <= 0))
                {
                    double x = new XDate(date);
                    double y = Convert.ToDouble(row[4]);
                    list.Add(x, y);
                }
            }

            // Add a blue curve with
            // "Stock close price" in the legend
            LineItem myCurve = myPane.AddCurve("Stock close price",
               list, Color.Blue, SymbolType.Default);

            // A tension of 0.5 rounds the line between points. Smoothing can overshoot the real
            // highs and lows.
            myCurve.Symbol.Fill = new Fill(Color.White);
            myCurve.Symbol.Size = 5f;
            myCurve.Line.IsSmooth = true;
            myCurve.Line.Width = 4.0f;
            myCurve.Line.SmoothTension = 0.5f;

            // Fill the axis background with a gradient
            myPane.Chart.Fill = new Fill(Color.White, Color.LightGray, 45.0F);

            // add some gridlines to enhance readability
            myPane.XAxis.MajorGrid.IsVisible = true;
            myPane.XAxis.MinorGrid.IsVisible = true;

            // adjust min space to fit number width
            myPane.YAxis.MinSpace = 60;
            myPane.Y2Axis.MinSpace = 20;

            // Tell ZedGraph to refigure the axes since the data have changed
            mStockGraph.AxisChange();
        }

        private void createCandleStockGraph(DataTable stockTable)
        {

            //Get a reference to the GraphPane instance in the ZedGraphControl
            GraphPane myPane = this.mStockGraph.GraphPane;

            myPane.XAxis.Title.Text = "";


            // Set the titles and axis labels
            myPane.YAxis.Title.Text = "Stock value";

            // display the y axis title
            myPane.YAxis.Title.IsVisible = true;


            StockPointList spl = new StockPointList();

            // Rows are walked from last to first, so points are added in reverse table order.
            // EarliestDate is the date of the last row, as in the other charts.
            for (int i = stockTable.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = stockTable.Rows[i];
                DateTime date = Convert.ToDateTime(row[0]);
                if (i == stockTable.Rows.Count - 1)
                    this.mEarliestDate = date;

                if ((date.CompareTo(this.mFromDate.Date) >= 0) && (date.CompareTo(this.mToDate) <= 0))
                {
                    double x = new XDate(date);

                    double open = Convert.ToDouble(row[1]);
                    double close = Convert.ToDouble(row[4]);
                    double high = Convert.ToDouble(row[2]);
                    double low = Convert.ToDouble(row[3]);
                    double volume = Convert.ToDouble(row[5]);

                    // StockPt takes the arguments in the order x, high, low, open, close, volume,
                    // which differs from the column order read above.
                    StockPt pt = new StockPt(x, high, low, open, close, volume);
                    spl.Add(pt);
                }
            }

            JapaneseCandleStickItem myCurve2 = myPane.AddJapaneseCandleStick("trades", spl);
            // Stick width follows the spacing between dates.
            myCurve2.Stick.IsAutoSize = true;
            myCurve2.Stick.Color = Color.Blue;

            // iSet up a custom date scale
            myPane.XAxis.Type = AxisType.Date;

            // Fill the axis background with a gradient
            myPane.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow, 45.0f);

            // Fill the pane background with a gradient
            myPane.Fill = new Fill(Color.White, Color.FromArgb(220, 220, 255), 45.0f);

            // Don't show a title
            myPane.Title.IsVisible = false;

            // adjust min space to fit number width
            myPane.YAxis.MinSpace = 60;
            myPane.Y2Axis.MinSpace = 20;

            // add some gridlines to enhance readability
            myPane.XAxis.MajorGrid.IsVisible = true;
            myPane.XAxis.MinorGrid.IsVisible = true;
        }

        /// <summary>
        /// The counter is static, so all StockGraph instances share one colour cycle. It starts at
        /// -1, so the first call yields enum value 0, then 1 to 7, then wraps back to 0.
        /// </summary>
        public static Color GetColor()
        {
            colorNum++;
            colorNum %= 8;
            IndicatorAnalysisHelper.indicatorColor color = (IndicatorAnalysisHelper.indicatorColor)colorNum;
            // The enum member's name is looked up as a named system colour, so each member name
            // must match a known colour name.
            return Color.FromName(color.ToString());
        }

        // keep a collection of the indicators
        private Hashtable indicators = new Hashtable();

        /// <summary>
        /// Shared across instances and never reset, so the colour sequence continues across charts
        /// for the process lifetime.
        /// </summary>
        private static int colorNum = -1;
        
        private ZedGraph.ZedGraphControl mStockGraph;
        private string mStockName;
        private DateTime mFromDate;
        private DateTime mToDate;

        private bool mShowVolume;
        private bool mUseDateLimits;

        /// <summary>
        /// Holds the date of the last table row from the last chart built, not a
        /// computed minimum.
        /// </summary>
        private DateTime mEarliestDate;

    }
}
