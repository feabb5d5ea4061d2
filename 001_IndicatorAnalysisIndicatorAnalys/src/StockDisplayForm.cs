/*
 * Shows one stock's price chart in a ZedGraph control, with an optional volume pane, indicator
 * panes and lines the user draws by hand. Settings live in fields set one by one through
 * properties, or all at once through AllParams, whose setter ends with RenderStock. RenderStock
 * hands the regular or adjusted table to a StockGraph, then redraws every indicator through
 * ZoomIndicator and sizes the panes in UpdateLayout. InteractionMode decides mouse handling: in
 * Zoom mode the form's mouse handlers are detached so ZedGraph's own zoom and pan act; in the
 * other modes they draw new LineObj lines or turn a clicked line into a two-point curve whose
 * endpoints can be dragged. zoomNext and zoomPrev slide a date window held in currDate and
 * upToDate, and IsSystemZoomControled makes rendering use that window instead of FromDate and
 * ToDate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using StockGraphHandler;
using IndicatorAnalysisHelper;
using IndicatorAnalysis.Indicators;
using IndicatorAnalysis.IndicatorAnalysisHelper;
using IndicatorAnalysis.IndicatorAnalysisApp.IndicatorInput;



namespace IndicatorAnalysis.IndicatorAnalysisApp
{
	public class StockDisplayForm : System.Windows.Forms.Form
	{
        #region Members
		/// <summary>
		/// Designer container; Dispose releases it along with the components it holds.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ZedGraphControl zedGraphControl;
        /// <summary>
        /// Color of the preview line shown on press and of a selected line's editable curve;
        /// mLineDrawColor is used for finished lines.
        /// </summary>
        private Color mLineEditColor = Color.Red;
        private Color mLineDrawColor = Color.Black;
        // Keep track of a line (which is a "curve" with two points)
        LineObj mTempLine = null;
        /// <summary>
        /// Two-point curve that stands in for a selected LineObj while it is edited; it is only
        /// meaningful while mIsLineSelected is true.
        /// </summary>
        LineItem mEditedLineCurve = null;
        /// <summary>
        /// Start and end of the line being drawn, in graph (axis) units rather than pixels; they
        /// stay equal until the mouse moves, which MouseUp takes as a plain click.
        /// </summary>
        PointF mStartPoint = PointF.Empty;
        PointF mEndPoint = PointF.Empty;
        /// <summary>
        /// Value of the endpoint being dragged when the press happened; a move adds the mouse's
        /// shift since the press to it.
        /// </summary>
        PointPair mStartDragPair;
        PointF mStartPt;
        /// <summary>
        /// Press location in axis units; with mStartDragPair it turns mouse movement into a shift
        /// of the endpoint.
        /// </summary>
        double mStartX;
        double mStartY;
        // The index of the dragged point (there is only one)
        int mDragIndex;
        /// <summary>
        /// True while mEditedLineCurve sits in the first pane's CurveList in place of the LineObj
        /// it was made from.
        /// </summary>
        bool mIsLineSelected = false;
        /// <summary>
        /// True from a press inside the chart until release, both while drawing a new line and
        /// while dragging an endpoint; it makes MouseMove act and makes KeyDown ignore keys.
        /// </summary>
        bool mIsDrawing = false;
        StockData mStockData;
        List<IIndicator> mIndicators;
        /// <summary>
        /// Date range used by rendering unless mIsSystemZoomControled is set; the constructor
        /// starts it at DateTime.MinValue up to now.
        /// </summary>
        DateTime mFromDate;
        DateTime mToDate;
        GraphType mGraphType;
        bool mUseDateLimits;
        bool mUseTradeVolume;
        bool mIsAdjusted;
        GraphInteractionMode mInteractionMode;
        StockGraph mMainGraph; // The main graph
        /// <summary>
        /// When true, RenderStock and RenderIndicator take their dates from currDate and upToDate
        /// instead of mFromDate and mToDate.
        /// </summary>
        bool mIsSystemZoomControled=false;
        #endregion // Members
        #region Designer Included code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a call from Dispose() passes true; managed components are released only then.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.zedGraphControl = new ZedGraph.ZedGraphControl();
            this.SuspendLayout();
            // 
            // zedGraphControl
            // 
            this.zedGraphControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphControl.EditButtons = System.Windows.Forms.MouseButtons.Left;
            this.zedGraphControl.EditModifierKeys = System.Windows.Forms.Keys.Alt;
            this.zedGraphControl.IsAutoScrollRange = false;
            this.zedGraphControl.IsEnableHEdit = false;
            this.zedGraphControl.IsEnableHPan = true;
            this.zedGraphControl.IsEnableHZoom = true;
            this.zedGraphControl.IsEnableVEdit = false;
            this.zedGraphControl.IsEnableVPan = true;
            this.zedGraphControl.IsEnableVZoom = true;
            this.zedGraphControl.IsPrintFillPage = true;
            this.zedGraphControl.IsPrintKeepAspectRatio = true;
            this.zedGraphControl.IsScrollY2 = false;
            this.zedGraphControl.IsShowContextMenu = true;
            this.zedGraphControl.IsShowCopyMessage = true;
            this.zedGraphControl.IsShowCursorValues = false;
            this.zedGraphControl.IsShowHScrollBar = false;
            this.zedGraphControl.IsShowPointValues = false;
            this.zedGraphControl.IsShowVScrollBar = false;
            this.zedGraphControl.IsSynchronizeXAxes = false;
            this.zedGraphControl.IsSynchronizeYAxes = false;
            this.zedGraphControl.IsZoomOnMouseCenter = false;
            this.zedGraphControl.LinkButtons = System.Windows.Forms.MouseButtons.Left;
            this.zedGraphControl.LinkModifierKeys = System.Windows.Forms.Keys.Alt;
            this.zedGraphControl.Location = new System.Drawing.Point(0, 0);
            this.zedGraphControl.Name = "zedGraphControl";
            this.zedGraphControl.PanButtons = System.Windows.Forms.MouseButtons.Left;
            this.zedGraphControl.PanButtons2 = System.Windows.Forms.MouseButtons.Middle;
            this.zedGraphControl.PanModifierKeys = System.Windows.Forms.Keys.Shift;
            this.zedGraphControl.PanModifierKeys2 = System.Windows.Forms.Keys.None;
            this.zedGraphControl.PointDateFormat = "g";
            this.zedGraphControl.PointValueFormat = "G";
            this.zedGraphControl.ScrollMaxX = 0;
            this.zedGraphControl.ScrollMaxY = 0;
            this.zedGraphControl.ScrollMaxY2 = 0;
            this.zedGraphControl.ScrollMinX = 0;
            this.zedGraphControl.ScrollMinY = 0;
            this.zedGraphControl.ScrollMinY2 = 0;
            this.zedGraphControl.Size = new System.Drawing.Size(582, 317);
            this.zedGraphControl.TabIndex = 0;
            this.zedGraphControl.ZoomButtons = System.Windows.Forms.MouseButtons.Left;
            this.zedGraphControl.ZoomButtons2 = System.Windows.Forms.MouseButtons.None;
            this.zedGraphControl.ZoomModifierKeys = System.Windows.Forms.Keys.None;
            this.zedGraphControl.ZoomModifierKeys2 = System.Windows.Forms.Keys.None;
            this.zedGraphControl.ZoomStepFraction = 0.1;
            this.zedGraphControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.zedGraphControl_KeyDown);
            // 
            // StockDisplayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 317);
            this.Controls.Add(this.zedGraphControl);
            this.Name = "StockDisplayForm";
            this.Text = "StockDisplayForm";
            this.ResumeLayout(false);

		}
		#endregion

        #endregion
        #region Properties
        /// <summary>
        /// Expose drawing surface
        /// </summary>
        public ZedGraphControl StockZedGraphControl
        {
            get { return zedGraphControl; }
        }
        /// <summary>
        /// The stock data to be displayed
        /// </summary>
        public StockData StockData
        {
            get { return mStockData; }
            // Setting a stock also puts its symbol in the window caption; setting null leaves the
            // caption as it was.
            set { 
                mStockData = value;                
                if (mStockData != null)
                    this.Text = mStockData.Symbol;
            }
        }

        public DataTable ActiveStockDT
        {
            // Throws if StockData has not been set. The rows come oldest first, the order in which
            // the indicators count days back; the downloaded tables hold them newest first.
            get {
                DataTable table;
                if (mIsAdjusted)
                {
                    table = mStockData.StockDataAdjusted;
                }
                else
                {
                    table = mStockData.StockDataRegular;
                }
                // The empty filter keeps every current row and "Date" sorts ascending; ToTable
                // builds a new table on each call, so each read sorts the whole table again.
                return new DataView(table, "", "Date", DataViewRowState.CurrentRows).ToTable();
            }
        }
        /// <summary>
        /// From date of the stock graph
        /// </summary>
        public DateTime FromDate
        {
            get { return mFromDate; }
            set { mFromDate = value; }
        }
        /// <summary>
        /// To date of the stock graph
        /// </summary>
        public DateTime ToDate 
        {
            get { return mToDate; }
            set { mToDate = value; }
        }
        /// <summary>
        /// Should use date limit or all data when rendering the stock
        /// </summary>
        public bool UseDateLimits
        { 
            get { return mUseDateLimits; }
            set { mUseDateLimits = value; }
        }
        /// <summary>
        /// Start and end of the window stepped through by zoomNext and zoomPrev; both are
        /// DateTime.MinValue until the caller sets them.
        /// </summary>
        private DateTime currDate;
        public DateTime CurrDate
        {
            get { return currDate; }
            set { currDate = value; }
        }
        private DateTime upToDate;
        public DateTime UpToDate
        {
            get { return upToDate; }
            set { upToDate = value; }
        }
        /// <summary>
        /// Graph type
        /// </summary>
        public GraphType StockGraphType 
        {
            get { return mGraphType; }
            set { mGraphType = value; }
        }
        /// <summary>
        /// Show trade volume or not
        /// </summary>
        public bool UseTradeVolume 
        {
            get { return mUseTradeVolume; }
            set { mUseTradeVolume = value; }
        }
        /// <summary>
        /// Stock data shown are adjusted or not
        /// </summary>
        public bool IsAdjusted 
        {
            get { return mIsAdjusted; }
            set { mIsAdjusted = value; }
        }
        /// <summary>
        /// Control current mode, i.e. zoom or draw lines
        /// </summary>
        public GraphInteractionMode InteractionMode
        {
            get { return mInteractionMode; }
            set 
            {
                // Leaving Edit mode with a line selected first turns the editable curve back into
                // a plain LineObj.
                if (mInteractionMode == GraphInteractionMode.Edit && mIsLineSelected)
                {
                    DeselectLine();
                }
                // Handlers are attached only when leaving Zoom mode, so moving between Draw and
                // Edit keeps one set attached rather than two; removing them in SwitchToZoomMode
                // does nothing if none are attached.
                if (value == GraphInteractionMode.Zoom)
                {
                    this.SwitchToZoomMode();
                }
                else if (mInteractionMode == GraphInteractionMode.Zoom)
                {
                    this.SwitchToDrawingMode();
                }
                mInteractionMode = value;
            }
        }
        /// <summary>
        /// Line color used in editing
        /// </summary>
        public Color LineEditColor
        {
            get { return mLineEditColor; }
            set { mLineEditColor = value; }
        }
        /// <summary>
        /// Line color used in drawing
        /// </summary>
        public Color LineDrawColor
        {
            get { return mLineDrawColor; }
            set { mLineDrawColor = value; }
        }
        /// <summary>
        /// Lines drawn on the graphs
        /// </summary>
        public RectangleF[] UserDrawnLines 
        { 
            // Each LineObj is returned as its location rectangle, read elsewhere as Left/Top for
            // one endpoint and Right/Bottom for the other; a selected line is a curve at that time
            // and is not included.
            get {
                System.Collections.ArrayList rectangles = new System.Collections.ArrayList();
                foreach (GraphObj obj in this.Graph.GraphObjList)
                {
                    if (obj is LineObj)
                    {
                        LineObj line = (LineObj)obj;
                        rectangles.Add(line.Location.Rect);
                    }
                }
                return (RectangleF[])rectangles.ToArray(typeof(RectangleF));
            }
            set {
                    // Clearing removes every graph object, not only lines; lines made here get
                    // LineObj's default look rather than the draw color, 2-pixel width and chart
                    // clipping given to lines drawn with the mouse.
                    this.Graph.GraphObjList.Clear();
                    foreach (RectangleF rect in value)
                    {
                        LineObj line = new LineObj(rect.Left, rect.Top, rect.Right, rect.Bottom);
                        this.Graph.GraphObjList.Add(line);
                    }
            }
        }
        /// <summary>
        /// All variable paramters used to render the stock graph
        /// </summary>
        public StockRenderParams AllParams
        {
            get
            {
                // The last argument records whether the form is in Zoom mode; the indicator list
                // is copied into a new array.
                return new StockRenderParams(mStockData, 
                                             mIndicators.ToArray(), 
                                             mGraphType, 
                                             mFromDate, 
                                             mToDate, 
                                             mUseDateLimits, 
                                             mUseTradeVolume, 
                                             mIsAdjusted,
                                             mInteractionMode == GraphInteractionMode.Zoom);
            }
            set
            {
                // Both branches go through the StockData property, so the caption follows the new
                // symbol when there is one.
                if (value.StockData == null)
                {
                    StockData = null;
                }
                else
                {
                    StockData = value.StockData;
                }
                // The indicators are copied into a new list, so later AddIndicator calls don't
                // touch the caller's array.
                mIndicators = new List<IIndicator>(value.Indicators);
                mGraphType = value.StockGraphType;
                mFromDate = value.FromDate;
                mToDate = value.ToDate;
                mUseDateLimits = value.UseDateLimits;                
                mUseTradeVolume = value.UseTradeVolume;
                mIsAdjusted = value.IsAdjusted;
                // The setter ends with a full render, so assigning AllParams applies every setting
                // in one step.
                this.RenderStock();
            }
        }
        #endregion // End of Properties

        #region Events Processors

		/// <summary>
		/// Constructor
		/// </summary>
		public StockDisplayForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Defaults are a candle chart covering all data up to the moment the form is built.
            mGraphType = GraphType.Candles;
            mFromDate = DateTime.MinValue;
            mToDate = DateTime.Now;
            mMainGraph = new StockGraph();
            mIndicators = new List<IIndicator>();
            // Goes through the property so the mouse handlers are wired as for any change to Zoom
            // mode.
            this.InteractionMode = GraphInteractionMode.Zoom;
       }
        /// <summary>
        /// Handy method to get GraphPane for simplified understanding
        /// </summary>
        GraphPane Graph
        { get { return this.zedGraphControl.MasterPane[0]; } }
        /// <summary>
        /// Deal with MouseUp events on graph pane - stop drawing
        /// </summary>
        private bool zedGraphControl_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // In ZedGraph a true return marks the event as handled, so the control does no further
            // processing of its own.
            this.mIsDrawing = false;
            if (this.mInteractionMode == GraphInteractionMode.Draw)
            {
                // The preview line is dropped on every release in Draw mode; a click without
                // movement then adds nothing.
                this.Graph.GraphObjList.Remove(this.mTempLine);
                if (this.mStartPoint == this.mEndPoint)
                    return true;
                // Endpoints are in axis units, so the line keeps its place on the data when the
                // view is zoomed or panned.
                LineObj line = new LineObj(this.mLineDrawColor, this.mStartPoint.X, mStartPoint.Y, this.mEndPoint.X, this.mEndPoint.Y);
                // Clipping hides any part of the line that falls outside the chart area.
                line.IsClippedToChartRect = true;
                line.Line.Width = 2.0F;
                this.Graph.GraphObjList.Add(line);
                // Reset, so a release whose press fell outside the chart adds no copy of this line.
                this.mEndPoint = this.mStartPoint;

            }
            this.zedGraphControl.Refresh();
            return true;
        }
        /// <summary>
        /// Deal with MouseDown events of graph pane - start drawing
        /// </summary>
        private bool zedGraphControl_MouseDownEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // Presses outside the chart area return false, so ZedGraph's own handling of them goes
            // on.
            RectangleF rect = this.Graph.Chart.Rect;
            if (e.X < rect.Left || e.X > rect.Right || e.Y < rect.Top || e.Y > rect.Bottom)
                return false;

            if (this.mInteractionMode == GraphInteractionMode.Draw)
            {
                this.mIsDrawing = true;
                // Start and end begin at the same point, so a press without movement ends as a
                // zero-length line that MouseUp discards.
                this.mEndPoint = this.mStartPoint = this.TransformLocationToZedGraphCoordinates(e.Location);
                this.mTempLine = new LineObj(this.mLineEditColor, this.mStartPoint.X, mStartPoint.Y, this.mEndPoint.X, this.mEndPoint.Y);
                this.Graph.GraphObjList.Add(this.mTempLine);
                return true;
            }

            PointF mousePoint = new PointF((float)e.X, (float)e.Y);
            CurveItem curve;
            object nearestObject;
            int index;
            double y;
            // With a line selected, a press nearest one of its endpoints starts a drag of that
            // endpoint; FindNearestPoint searches every curve, so a press nearer a price curve, or
            // near nothing, deselects instead.
            if (this.mIsLineSelected)
            {
                if (this.Graph.FindNearestPoint(mousePoint, out curve, out this.mDragIndex) && curve == this.mEditedLineCurve)
                {
                    this.mStartPt = mousePoint;
                    // Save the information of the closest existing point
                    this.mStartDragPair = curve.Points[this.mDragIndex];
					
                    // Save the initial location for the drag operation
                    this.Graph.ReverseTransform(mousePoint, out this.mStartX, out this.mStartY);

                    // mIsDrawing doubles as the drag flag so MouseMove takes its editing branch.
                    this.mIsDrawing = true;
                }
                else
                {
                    this.DeselectLine();
                }
            }
            else if (this.Graph.FindNearestObject(mousePoint, this.zedGraphControl.CreateGraphics(),
                out nearestObject, out index))
            {
                if (nearestObject is LineObj)
                {
                    LineObj lineObj = (LineObj)nearestObject;
                    // The LineObj is taken out and replaced by a curve with the same endpoints, so
                    // the line is shown once, as the editable curve.
                    this.Graph.GraphObjList.Remove(lineObj);
                    // Create a 2 point curve with the same coordinate range as the LineObj
                    PointPairList pts = new PointPairList();
                    pts.Add(lineObj.Location.Rect.Left, lineObj.Location.Rect.Top);
                    pts.Add(lineObj.Location.Rect.Right, lineObj.Location.Rect.Bottom);

                    // Add it to the graph with a symbol at each endpoint
                    this.mEditedLineCurve = this.Graph.AddCurve("", pts, this.LineEditColor, 
                        SymbolType.Diamond);
                    this.mEditedLineCurve.Line.Color = this.LineEditColor;
                    mIsLineSelected = true;                    
                }
            }
            // Every press inside the chart returns true in these modes, so ZedGraph's own
            // left-button zoom does not start while drawing or editing.
            return true;
        }
        /// <summary>
        /// Turns the editable curve back into a LineObj styled like a newly drawn line and removes
        /// the curve; it needs mEditedLineCurve to be set, and does not refresh the control itself.
        /// </summary>
        private void DeselectLine()
        {
            this.mIsLineSelected = false;
            LineObj lineObj = new LineObj(this.mLineDrawColor,
                (float)this.mEditedLineCurve.Points[0].X, (float)this.mEditedLineCurve.Points[0].Y,
                (float)this.mEditedLineCurve.Points[1].X, (float)this.mEditedLineCurve.Points[1].Y);
            lineObj.IsClippedToChartRect = true;
            lineObj.Line.Width = 2.0F;
            this.Graph.GraphObjList.Add(lineObj);
            this.Graph.CurveList.Remove(this.mEditedLineCurve);
        }
        /// <summary>
        /// A utility fucntion to transform Locaton of screen coordinates into zed graph coordinates
        /// </summary>
        /// <param name="point">A point in screen coordinates (in pixels)</param>
        /// <returns>Transofrmed point in ZedGraph coordinates</returns>
        PointF TransformLocationToZedGraphCoordinates(Point point)
        {
            // ReverseTransform maps a pixel to the first pane's primary X and Y axis values; the
            // result is cut down to float precision.
            PointF p0 = new PointF((float)point.X, (float)point.Y);
            double x, y, y2;
            this.Graph.ReverseTransform(p0, out x, out y);
            return new PointF((float)x, (float)y);            
        }
        /// <summary>
        /// Deal with KeyDown event - delete a curent editable line
        /// </summary>
        private void zedGraphControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are ignored during a drag or draw and when no line is selected.
            if (this.mIsDrawing || !this.mIsLineSelected)
                return;
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                // The LineObj was already removed when the line was selected, so dropping the
                // curve deletes the line entirely.
                this.mIsLineSelected = false;
                this.Graph.CurveList.Remove(this.mEditedLineCurve);
                this.zedGraphControl.Refresh();
            }
        }
        /// <summary>
        /// Deal with mouse move on GraphPane - for drawing purpose
        /// </summary>
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // Mouse coordinates transfromed to Zed coordinate system
            PointF transfromedPoint = this.TransformLocationToZedGraphCoordinates(e.Location);
            string tmp = "{0}:{1}, {2}:{3}";
            string.Format(tmp, e.X, e.Y, transfromedPoint.X, transfromedPoint.Y);
            // Moves matter only while a press is active; hovering does nothing.
            if (this.mIsDrawing)
            {
                // The pixel point is clamped to the chart area, so endpoints can't leave it; with
                // the chart's left edge at 50 and the mouse at X = 30, X becomes 50.
                PointF tmpTransformedPoint = (PointF)e.Location;
                RectangleF rect = this.Graph.Chart.Rect;
                // transformedPoint should be inside of the area of the chart
                if (e.X < rect.Left)
                    tmpTransformedPoint.X = rect.Left;
                else if (e.X > rect.Right)
                    tmpTransformedPoint.X = rect.Right;
                if (e.Y < rect.Top)
                    tmpTransformedPoint.Y = rect.Top;
                else if (e.Y > rect.Bottom)
                    tmpTransformedPoint.Y = rect.Bottom;
                if (this.mInteractionMode == GraphInteractionMode.Draw)
                {
                    // The clamped point is cast to whole pixels before conversion to axis units.
                    tmpTransformedPoint = this.TransformLocationToZedGraphCoordinates(new
                        Point((int)tmpTransformedPoint.X, (int)tmpTransformedPoint.Y));
                    this.mEndPoint = tmpTransformedPoint;
                    // The preview is replaced on each move; replacements use LineObj's default
                    // color, unlike the first preview made on press.
                    this.Graph.GraphObjList.Remove(this.mTempLine);
                    this.mTempLine = new LineObj(this.mStartPoint.X, mStartPoint.Y, this.mEndPoint.X, this.mEndPoint.Y);
                    this.Graph.GraphObjList.Add(this.mTempLine);
                }
                else
                {
					// Get the difference between the original screen point, 
					// and the current screen point
                    double newX;
                    // Endpoint = its value at press + (current mouse − press location), in axis
                    // units: an endpoint at (10, 20) pressed at (10.5, 20.2) with the mouse now at
                    // (12.5, 19.2) moves to (12, 19).
                    double newY;
                    double y2;

					// Convert the current screen point to actual user scale units
                    this.Graph.ReverseTransform( tmpTransformedPoint, out newX, out newY );
					
					// Get the new X and Y values for the point
					PointPair dragPair = new PointPair( mStartDragPair.X + newX - mStartX, 
						mStartDragPair.Y + newY - mStartY );
					
					// Update the actual points in the curve
					( this.mEditedLineCurve.Points as PointPairList )[ this.mDragIndex ] = dragPair;
                }
                sender.Refresh();
            }

            return true;
        }
        /// <summary>
        /// Switch to zoom mode
        /// </summary>
        private void SwitchToZoomMode()
        {
            // Without these handlers the built-in zoom (left button) and pan (Shift + left, or
            // middle button) set in InitializeComponent take over.
            this.zedGraphControl.MouseDownEvent -= this.zedGraphControl_MouseDownEvent;
            this.zedGraphControl.MouseUpEvent -= this.zedGraphControl_MouseUpEvent;
            this.zedGraphControl.MouseMoveEvent -= this.zedGraphControl_MouseMoveEvent;
        }
        /// <summary>
        /// Switch to draw mode
        /// </summary>
        private void SwitchToDrawingMode()
        {
            // Each call adds another subscription, so this is called only when leaving Zoom mode;
            // otherwise every event would run twice.
            this.zedGraphControl.MouseDownEvent += this.zedGraphControl_MouseDownEvent;
            this.zedGraphControl.MouseUpEvent += this.zedGraphControl_MouseUpEvent;
            this.zedGraphControl.MouseMoveEvent += this.zedGraphControl_MouseMoveEvent;
            this.mIsDrawing = false;
        }

        #endregion // End Events Processors
        #region Main functions
        /// <summary>
        /// Render the current stock data
        /// </summary>
        public void RenderStock()
        {
            // Without stock data nothing is drawn, including indicators.
            if (mStockData == null)
                return;
            // The zoom window replaces the user's dates only while the flag is set.
            if (this.mIsSystemZoomControled == true)
            {
                this.mMainGraph.FromDate = this.currDate;
                this.mMainGraph.ToDate = this.upToDate;
            }
            else
            {
                this.mMainGraph.FromDate = this.mFromDate;
                this.mMainGraph.ToDate = this.mToDate;
            }
          
            // Clears the curves of the first pane only; other panes keep theirs until
            // ZoomIndicator or the volume branch below clears them.
            this.zedGraphControl.GraphPane.CurveList.Clear();
            this.mMainGraph.UseDateLimits = this.mUseDateLimits;
            this.mMainGraph.GraphObj = this.zedGraphControl;
            this.mMainGraph.ShouldShowVolume = this.mUseTradeVolume;
            this.mMainGraph.UseDateLimits = this.mUseDateLimits;
            DataTable corrDataTable;
            if (this.mIsAdjusted)
            {
                corrDataTable = mStockData.StockDataAdjusted;
            }
            else
            {
                corrDataTable = this.mStockData.StockDataRegular;
            }

            // Looks up the pane whose title is "Volume"; null when no such pane exists yet.
            GraphPane volumeGraph = this.zedGraphControl.MasterPane.PaneList["Volume"]; 
            // StockGraph is asked to build the volume pane only when volume is on and no Volume
            // pane exists; with a pane already there, it is redrawn in place or removed, and the
            // flag is turned off.
            bool shouldShowVolume = mUseTradeVolume;
            // An existing Volume pane is removed when volume is off; when it is on, its bars are
            // drawn again in place for the current stock and dates.
            if (volumeGraph != null && !mUseTradeVolume)
            {                
                this.zedGraphControl.MasterPane.PaneList.Remove(volumeGraph);
                shouldShowVolume = false;
            }
            if(volumeGraph != null && mUseTradeVolume)
            {
                shouldShowVolume = false;
                volumeGraph.CurveList.Clear();
                this.mMainGraph.CreateTradeVolumeChart(corrDataTable, volumeGraph);
            }
            // Price data goes first; indicators are then redrawn for the same window and the
            // layout is sized to the resulting panes.
            this.mMainGraph.RenderStock(corrDataTable, mGraphType, shouldShowVolume);
            ZoomIndicator();
            UpdateLayout();
        }
        /// <summary>
        /// Update layout of graphs
        /// </summary>
        private void UpdateLayout()
        {
            using (Graphics g = this.zedGraphControl.CreateGraphics())
            {
                // Rows = 2 + 1 if volume + 1 per indicator not drawn on the price pane, less 1;
                // with volume on and two separate indicators that gives 4 rows.
                int subGraphNum = 2;
                int indicatorNum=0;
                if (this.mUseTradeVolume)
                {
                    subGraphNum++;
                }
                foreach (IIndicator cur in mIndicators)
                {
                    if (!cur.IsDrawnOnGraph)
                    {
                        indicatorNum++;
                    }
                }
                // One pane per row; the first row, the price pane, gets twice the height of each
                // other row.
                int[] rows = new int[subGraphNum + indicatorNum - 1];
                rows[0] = 1;
                float[] ratios = new float[subGraphNum + indicatorNum - 1];
                ratios[0] = 2.0f;
                for (int i = 1; i < rows.Length; i++)
                {
                    rows[i] = 1;
                    ratios[i] = 1.0f;
                }
                this.zedGraphControl.MasterPane.SetLayout(g, true, rows, ratios);
                // Recomputes the axis ranges of all panes for the new sizes before the repaint.
                this.zedGraphControl.MasterPane.AxisChange(g);
                this.zedGraphControl.Refresh();
            }
        }
        /// <summary>
        /// Render the current stock data
        /// </summary>
        public void RenderStock(StockData stockData)
        { 
            // Sets the field directly, so unlike the StockData property this leaves the caption
            // unchanged.
            this.mStockData = stockData;
            this.RenderStock();
        }
        /// <summary>
        /// Add an indicator of the given type once its parameters are confirmed
        /// </summary>
        /// <param name="indicatorType"></param>
        public void AddIndicator(Type indicatorType)
        {
            // The flag is set here and never cleared by this method, so later renders use the
            // currDate and upToDate window.
            this.mIsSystemZoomControled = true;
            IIndicator ind = (IIndicator)AppHelper.CreateInstance(indicatorType);
            // The dialog edits the new indicator's settings; on any result other than OK the
            // instance is dropped and nothing is drawn.
            IndicatorInputForm indicatorInputForm = new IndicatorInputForm();
            indicatorInputForm.Indicator = ind;
            if (indicatorInputForm.ShowDialog() == DialogResult.OK)
            {
                mIndicators.Add(ind);
                // indNum 0 gives a separate indicator a new pane of its own.
                this.RenderIndicator(ind,0);
                this.UpdateLayout();
            }
        }
        private void RenderIndicator(IIndicator ind,int indNum)
        {
            GraphPane crrGraph;
            // Every axis of every pane is reset to auto scale before drawing, so ranges refit to
            // the new data; each pane gets its own Graphics, disposed after use.
            for (int i = 0; i < this.zedGraphControl.MasterPane.PaneList.Count; i++)
            {
                Graphics g = this.zedGraphControl.CreateGraphics();
                this.zedGraphControl.MasterPane[i].XAxis.ResetAutoScale(this.zedGraphControl.MasterPane[i], g);
                foreach (YAxis yAxis in this.zedGraphControl.MasterPane[i].YAxisList)
                {
                    yAxis.ResetAutoScale(this.zedGraphControl.MasterPane[i], g);
                }
                foreach (Y2Axis y2Axis in this.zedGraphControl.MasterPane[i].Y2AxisList)
                {
                    y2Axis.ResetAutoScale(this.zedGraphControl.MasterPane[i], g);
                }
                g.Dispose();
            }
            if (ind.IsDrawnOnGraph)
            {
                // Indicators drawn on the price chart are computed from the date-sorted table and
                // passed with no pane.
                DataTable resultDataTable = ind.ExecuteIndicator(this.ActiveStockDT);
                this.mMainGraph.AddIndicator(resultDataTable, ind.ToString(), null);
            }
            else
            {
                bool shouldSetUpNewGraph = false;
                // indNum 0 appends a new pane; any other value reuses the pane at that index in
                // the MasterPane.
                if(indNum == 0){
                    crrGraph = new ZedGraph.GraphPane();
                    this.zedGraphControl.MasterPane.Add(crrGraph);
                    this.mMainGraph.GraphObj = this.zedGraphControl;
                    shouldSetUpNewGraph = true;
                }else{
                    crrGraph = this.zedGraphControl.MasterPane[indNum];
                }
                
                DataTable res = ind.ExecuteIndicator(this.ActiveStockDT);
                // sGraph is the same object as mMainGraph, so these dates also become the main
                // graph's dates.
                StockGraph sGraph = this.mMainGraph;
                if (this.mIsSystemZoomControled == true)
                {
                    sGraph.FromDate = this.currDate;
                    sGraph.ToDate = this.upToDate;
                }
                else
                {
                    sGraph.FromDate = this.mFromDate;
                    sGraph.ToDate = this.mToDate;
                }
                sGraph.AddIndicator(res, ind.ToString(), crrGraph);
                // Master pane styling is applied again on each separate indicator; synchronized X
                // axes make zoom or pan on one pane move all of them.
                this.zedGraphControl.MasterPane.Legend.IsVisible = false;
                this.zedGraphControl.MasterPane.Fill = new Fill(Color.White, Color.RoyalBlue, 90F);
                this.zedGraphControl.MasterPane.Margin.All = 10;
                this.zedGraphControl.MasterPane.InnerPaneGap = 0;
                this.zedGraphControl.IsSynchronizeXAxes = true;
            }
            this.zedGraphControl.Refresh();
        }
        #endregion // End of Main functions

        public bool IsSystemZoomControled {
            get { return this.mIsSystemZoomControled; }
            set { this.mIsSystemZoomControled = value; }
        }

        public void zoomNext(ZoomProportion zoomType)
        {
            // Steps no further once the window's end has reached today.
            if (this.upToDate.Date >= DateTime.Today)
            {
                return;
            }
            IsSystemZoomControled = true;
            // The new window starts at the old end and its end moves forward by the chosen period;
            // a zoomType not in the switch leaves both equal, an empty window.
            this.currDate = this.upToDate;
            switch (zoomType)
            {
                case ZoomProportion.ThreeMonth:
                    this.upToDate = this.upToDate.Date.AddMonths(3);
                    break;
                case ZoomProportion.Month:
                    this.upToDate = this.upToDate.Date.AddMonths(1);
                    break;
                case ZoomProportion.SixMonth:
                    this.upToDate = this.upToDate.Date.AddMonths(6);
                    break;
                case ZoomProportion.Year:
                    this.upToDate = this.upToDate.Date.AddYears(1);
                    break;
            }
            this.RenderStock();
            // The flag is cleared after rendering, so renders that follow use FromDate and ToDate
            // again.
            IsSystemZoomControled = false;
        }

        public void zoomPrev(ZoomProportion zoomType)
        {
            // The old window is kept to be restored if stepping back would pass the earliest data.
            DateTime prevCurrDate = this.currDate;
            DateTime prevUpToDate = this.upToDate;
            // The new window ends at the old start and its start moves back by the chosen period.
            this.upToDate = this.currDate;
            IsSystemZoomControled = true;
            DateTime earliestDate = this.mMainGraph.EarliestDate; 
            switch (zoomType)
            {
                case ZoomProportion.ThreeMonth:
                    this.currDate = this.currDate.Date.AddMonths(-3);
                    break;
                case ZoomProportion.Month:
                    this.currDate = this.currDate.Date.AddMonths(-1);
                    break;
                case ZoomProportion.SixMonth:
                    this.currDate = this.currDate.Date.AddMonths(-6);
                    break;
                case ZoomProportion.Year:
                    this.currDate = this.currDate.Date.AddYears(-1);
                    break;
            }
            // A start on or before the earliest date of the last rendered data restores the old
            // window; the chart is still redrawn.
            if (this.currDate.Date <= earliestDate.Date)
            {
                this.currDate = prevCurrDate;
                this.upToDate = prevUpToDate;
            }
            this.RenderStock();
            IsSystemZoomControled = false;
        }
        /// <summary>
        /// RenderStock has just cleared the price pane's curves, so on-graph indicators are added
        /// again rather than twice.
        /// </summary>
        private void ZoomIndicator()
        {
            foreach (IIndicator ind in mIndicators)
            {
                if (ind.IsDrawnOnGraph)
                {
                    this.RenderIndicator(ind,0);
                }
                else
                { 
                    // Pane 0 is the main price pane and is skipped. An indicator with no pane yet,
                    // as after opening a saved workspace, gets a new one.
                    bool hasPane = false;
                    // A pane belongs to an indicator when its title equals the indicator's
                    // ToString(); every pane that matches is cleared and redrawn.
                    for (int i=1;i<this.zedGraphControl.MasterPane.PaneList.Count;i++)
                    {
                        if (this.zedGraphControl.MasterPane.PaneList[i].Title.Text == ind.ToString())
                        {
                            this.zedGraphControl.MasterPane[i].CurveList.Clear();
                            this.RenderIndicator(ind, i);
                            hasPane = true;
                        }
                    }
                    if (!hasPane)
                        this.RenderIndicator(ind, 0);
                }
 
            }
        }
    }
}
