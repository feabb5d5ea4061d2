/*
 * Acts as the main MDI window. At startup it loads indicator types from DLLs and lists them, then
 * shows the stocks held by the options' data downloader. It opens one StockDisplayForm child per
 * selected stock and keeps the options tab in step with whichever child is active. Saving a
 * project writes the stock list and each child's settings into two DataTables and then to XML with
 * schema. Opening does the reverse: it asks the downloader to load the stocks by name and rebuilds
 * each child by matching its saved title against StockData.Symbol. InitDataSet must run before a
 * save or read, because both fill the tables it creates.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IndicatorAnalysisHelper;
using ZedGraph;
using IndicatorAnalysis.Indicators;
using IndicatorAnalysis.IndicatorAnalysisHelper;
using IndicatorAnalysis.IndicatorDataCalculation;
using System.IO;

namespace IndicatorAnalysis.IndicatorAnalysisApp
{
    public partial class formMainForm : Form
    {
        /// <summary>
        /// Owns the downloader that backs the Stocks property. It is also passed to the downloader
        /// dialog and consulted for the multiple-render warning.
        /// </summary>
        OptionsForm mOptions;
		DownloaderForm mDownloader;

        /// <summary>
        /// Rebuilt by every InitDataSet call. It holds the stock-list table and the per-graph table
        /// that are written to and read from the project XML.
        /// </summary>
        DataSet mStocksSettingDataSet;
        DataTable stockSettingDt, MdiOpenedGraphDt;
		/// <summary>
		/// Path of the current project file. It stays null until Open or Save As succeeds, which is
		/// what makes Save fall back to Save As.
		/// </summary>
		string mFullPath;
        /// <summary>
        /// Mirrors of the options-tab radio buttons and checkbox. The CheckedChanged handlers and
        /// ApplySettings update them, and ApplySettings reads them back to choose the graph type.
        /// </summary>
        bool mLineChart, mHiLowChart, mCandlesChart, mUseTradeVol;
        /// <summary>
        /// These two colours are only updated by GetDefaultOptions and ApplySettings. A colour
        /// picked on a button is therefore not used for new renders until Apply or Graph refresh is
        /// pressed.
        /// </summary>
        Color mEditedLineColor;
        Color mDrawLineColor;

		/// <summary>
		/// Live view of the downloader's loaded stocks. The list box, GetStock and project loading
		/// all read stocks through it.
		/// </summary>
		StockData[] Stocks
		{
			get { return ( mOptions.DataDownloader.AllStockData );  }
		} 

		public formMainForm()
        {		
            InitializeComponent();

			// load the stocks indicators from the dlls located in the indicators directory(automatic loading)
			string[] indicatorDLLs = System.IO.Directory.GetFiles( AppConsts.IndicatorsDLLsDirectory, "*indicators*.dll");
			// The indicators list is filled from this collection. Each type is turned into a
			// display name through AppHelper.Type2IndicatorName; the list box is sorted, so its
			// order can differ from this collection.
			IndicatorCollection.AvailableIndicators = AppHelper.GetAvailableDLLs(indicatorDLLs, typeof(IIndicator));

			mOptions = new OptionsForm();
			// Without a downloader no stock data can be loaded or exported, so the whole
			// DataDownloader menu is disabled.
			if (mOptions.DataDownloader == null) {
				dataDownloaderToolStripMenuItem.Enabled = false;
			}
			mDownloader = new DownloaderForm();

			colorDialog1.ShowHelp = true;
            colorDialog1.AnyColor = true;

			// GetDefaultOptions sets radio buttons, which fires their CheckedChanged handlers. No
			// MDI child exists yet, so the mode handlers return early and only the chart-type
			// fields are updated.
			GetDefaultOptions();
            
			foreach(Type t in IndicatorCollection.AvailableIndicators)
			{
				listBoxIndicators.Items.Add( AppHelper.Type2IndicatorName[t]);
			}

			// The MDI client area covers the form's own background. Copying the background image
			// onto it keeps the image visible behind the child windows.
			foreach (Control c in Controls)
			{
				if (c is MdiClient)
				{
					c.BackColor = Color.White;
					c.BackgroundImage=this.BackgroundImage;
				}
			}
		}

	    // graph option properties

		public bool ZoomMode
	    {
			get { return radioButtonZoomMode.Checked; }
			// Turning zoom off does not leave the interaction mode empty: it falls back to drawing
			// mode.
			set
			{
			    radioButtonZoomMode.Checked = value;
				if (!radioButtonZoomMode.Checked) 
					radioButtonDrawingMode.Checked = true;
			}
		}

		public Color EditedLineColor
		{
			get{ return mEditedLineColor; }
			set{ mEditedLineColor = value; }
		}

		public Color LineColor
		{
			get{ return mDrawLineColor; }
			set{ mDrawLineColor = value; }
		}

		/// <summary>
		/// Unlike the colour properties, these chart, volume and date properties read the controls
		/// directly. New renders therefore pick up options-tab edits even before Apply is pressed.
		/// </summary>
		public bool HiLowChart
		{
			get{ return radioButtonHiLow.Checked; }
			set{ radioButtonHiLow.Checked = value; }
		}

		public bool CandlesChart
		{
			get{ return radioButtonCandleChart.Checked; }
			set{ radioButtonCandleChart.Checked = value; }
		}

		public bool LineChart
		{
			get { return radioButtonLine.Checked; }
			set { radioButtonLine.Checked = value; }
		}

		public bool UseTradeVolume
		{
			get{ return checkBoxTradeVolume.Checked; }
			set{ checkBoxTradeVolume.Checked = value; }
		}

		public DateTime FromDate
		{
			get{ return dateTimePickerFrom.Value; }
			set{ dateTimePickerFrom.Value = value; }
		}

		public DateTime ToDate
		{
			get{ return dateTimePickerTo.Value; }
			set{ dateTimePickerTo.Value = value; }
		}
		// Menu toolbar events. 

        #region MenuToolBarEvents

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mOptions.ShowDialog();
        }

		private void IndicatorAnalysisMainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// close all log streams.
			Logger.Close();
		}

        private void getStocksDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
			// A disposed form cannot be shown again, so a fresh downloader replaces it. The
			// current options are handed over on every open.
			if (mDownloader.IsDisposed) {
				mDownloader = new DownloaderForm();
			}
			mDownloader.Options = this.mOptions;
			mDownloader.ShowDialog();
            // The downloader dialog is modal, so the list is refreshed only after it closes,
            // reflecting whatever it loaded.
            LoadStocksToMenu();
        }

        private void loadallLocalDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Loading every local file can take a while, so the wait cursor stays up until the
            // list has been rebuilt.
            mOptions.DataDownloader.AddAllLocalData();
            LoadStocksToMenu();
            this.Cursor = Cursors.Default;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// fills the stocks list with the currently loaded stocks data
        /// </summary>
        private void LoadStocksToMenu()
        {
			// The list is cleared first so that repeated refreshes do not duplicate entries. When
			// Stocks is null the list is left empty.
			listBoxStocks.Items.Clear();

			if (Stocks == null)
            {
                return;
            }
			
            foreach (StockData s in Stocks)
            {
				listBoxStocks.Items.Add(s);
            }
        }

        #endregion

		#region StocksMenuToolBar

		/// <summary>
		/// Turns the first "Adjusted" suffix into a readable form; for example, "MSFTAdjusted"
		/// becomes "MSFT (adjusted)". Any text after "Adjusted" is dropped, and names without it
		/// are returned unchanged.
		/// </summary>
		private string tableNameToDisplayName(string tableName)
		{
			int pos = tableName.IndexOf("Adjusted");
			if (pos < 0)
				return tableName;
			return tableName.Substring(0, pos) + " (adjusted)";
	    }

		/// <summary>
		/// Inverse of tableNameToDisplayName: "MSFT (adjusted)" becomes "MSFTAdjusted", and names
		/// without " (adjusted)" are returned unchanged.
		/// </summary>
		private string displayNameToTableName(string displayName)
		{
			int pos = displayName.IndexOf(" (adjusted)");
			if (pos < 0)
				return displayName;
			return displayName.Substring(0, pos) + "Adjusted";
	    }

		private void buttonRenderStocks_Click(object sender, EventArgs e)
		{
			RenderSelectedStocks();
		}

		private void listBoxStocks_DoubleClick(object sender, EventArgs e)
		{
			RenderSelectedStocks();
		}

		private void RenderSelectedStocks()
		{
			// Candles is the fallback when no chart radio is checked. Later checks win, so Line
			// takes precedence over Candles, and Candles over HiLow.
			GraphType gType = GraphType.Candles;
			if (HiLowChart)
				gType = GraphType.HighLow;
			if (CandlesChart)
				gType = GraphType.Candles;
			if (LineChart)
				gType = GraphType.Line;

			// Only multi-selection triggers the prompt, and only while the option is enabled.
			// Cancel opens no windows at all.
			if (listBoxStocks.SelectedItems.Count > 1 && mOptions.ShouldWarnMultipleRender)
			{
				DialogResult res = MessageBox.Show("Multiple stocks might render slowly. Continue?\n(This warning can be disabled from the options)", "Warning", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				if (res == DialogResult.Cancel)
					return;
			}

			foreach (object obj in listBoxStocks.SelectedItems)
			{
				StockData selectedStock = (StockData)obj;
				// Each selected stock gets its own child window, configured from the current
				// options before RenderStock. StockData and the dates must be assigned before that
				// render call.
				StockDisplayForm displayForm = new StockDisplayForm();
				displayForm.MdiParent = this;

				displayForm.LineDrawColor = this.LineColor;
				displayForm.LineEditColor = this.EditedLineColor;
				displayForm.StockGraphType = gType;

				// clear previous data
				displayForm.StockZedGraphControl.GraphPane.CurveList.Clear();

				displayForm.FromDate = this.FromDate;
				displayForm.ToDate = this.ToDate;

				displayForm.StockData = selectedStock;

				displayForm.CurrDate = this.FromDate;
				displayForm.UpToDate = this.ToDate;

				// Zoom is the fallback when neither edit nor drawing mode is checked.
				GraphInteractionMode gphMode = GraphInteractionMode.Zoom;
				if (radioButtonEditMode.Checked)
					gphMode = GraphInteractionMode.Edit;
				else if (radioButtonDrawingMode.Checked)
					gphMode = GraphInteractionMode.Draw;
				displayForm.InteractionMode = gphMode;
				displayForm.UseTradeVolume = this.UseTradeVolume;

				displayForm.RenderStock();
				displayForm.Show();
			}
			// tabMain is the graph options of the child's forms. 
			tabMain.SelectedIndex = 2;
		}

		/// <summary>
		/// Updates the options tab to match the newly activated child graph.
    	/// </summary>
		private void IndicatorAnalysisMainForm_MdiChildActivate(object sender, EventArgs e)
		{
			// The event also fires when the last child closes and no child is active, so the
			// options tab is left as it is in that case.
			if (this.ActiveMdiChild == null)
				return;

		    UpdateToolsBasedOnChild();
		    GetCurrentGraphOptions();
		}

		private void UpdateToolsBasedOnChild()
		{
			StockDisplayForm activeChild = (StockDisplayForm)this.ActiveMdiChild;
			if (activeChild == null)
				return;
		}

		#endregion

		#region Export & Save & Open

		// these two methods are for exporting the files from memory or from all local files
		
		private void exportLoadedDataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			folderBrowserDialog.Description = "Choose a directory to export the data to";
			folderBrowserDialog.ShowNewFolderButton = true;
			DialogResult folderResult = folderBrowserDialog.ShowDialog(); //enable directory chooser 

			if (folderResult == DialogResult.OK)
			{
				mOptions.DataDownloader.ExportAllStocksFromMemory(folderBrowserDialog.SelectedPath);
			}
		}

		private void exportAllLocalDataToOriginalFormatToolStripMenuItem_Click(object sender, EventArgs e)
		{
			folderBrowserDialog.Description = "Choose a directory to export the data to";
			folderBrowserDialog.ShowNewFolderButton = true;
			DialogResult folderResult = folderBrowserDialog.ShowDialog(); //enable directory chooser 

			if (folderResult == DialogResult.OK)
			{
				mOptions.DataDownloader.ExportAllStocksFromLocalFiles(folderBrowserDialog.SelectedPath);
			}
		}


		/// <summary>
		/// Replaces all three table fields with new instances. The columns' types and defaults
		/// define the project file's schema, which ReadSchema restores on load.
		/// </summary>
		private void InitDataSet()
		{
			mStocksSettingDataSet = new DataSet();
			stockSettingDt = new DataTable("listStocksSettings");
			MdiOpenedGraphDt = new DataTable("graphsSettings");

			// declare the fields here
			DataColumn col;
			col = new DataColumn("StockName", typeof(string));
			col.AllowDBNull = false;
			stockSettingDt.Columns.Add(col);

			col = new DataColumn("StockGraphName", typeof(string));
			col.AllowDBNull = false;
			MdiOpenedGraphDt.Columns.Add(col);

			col = new DataColumn("FromDate", typeof(DateTime));
			// Defaults give unset rows an unbounded date range: MinValue for FromDate and MaxValue
			// for ToDate.
			col.DefaultValue = DateTime.MinValue;
			col.AllowDBNull = false;
			MdiOpenedGraphDt.Columns.Add(col);

			col = new DataColumn("ToDate", typeof(DateTime));
			col.DefaultValue = DateTime.MaxValue;
			col.AllowDBNull = false;
			MdiOpenedGraphDt.Columns.Add(col);

			col = new DataColumn("MdiWidth", typeof(int));
			col.DefaultValue = 700;
			col.AllowDBNull = false;
			MdiOpenedGraphDt.Columns.Add(col);

			col = new DataColumn("MdiLocationX", typeof(int));
			col.DefaultValue = 0;
			col.AllowDBNull = false;
			MdiOpenedGraphDt.Columns.Add(col);

			col = new DataColumn("MdiLocationY", typeof(int));
			col.DefaultValue = 0;
			col.AllowDBNull = false;
			MdiOpenedGraphDt.Columns.Add(col);

			col = new DataColumn("GraphType", typeof(GraphType));
			col.DefaultValue = GraphType.HighLow;
			col.AllowDBNull = false;
			MdiOpenedGraphDt.Columns.Add(col);

			col = new DataColumn("IsDrawing", typeof(bool));
			col.AllowDBNull = false;
			MdiOpenedGraphDt.Columns.Add(col);

			col = new DataColumn("IndicatorsList", typeof(IndicatorCollection));
			col.DefaultValue = null;
			MdiOpenedGraphDt.Columns.Add(col);

			col = new DataColumn("IsDateLimitsUsed", typeof(bool));
			col.DefaultValue = false;
			col.AllowDBNull = false;
			MdiOpenedGraphDt.Columns.Add(col);

			col = new DataColumn("IsVolumeTradeOn", typeof(bool));
			col.DefaultValue = false;
			col.AllowDBNull = false;
			MdiOpenedGraphDt.Columns.Add(col);

			col = new DataColumn("IsAdjusted", typeof(bool));
			col.DefaultValue = false;
			col.AllowDBNull = false;
			MdiOpenedGraphDt.Columns.Add(col);


			col = new DataColumn("IsZoomModeOn", typeof(bool));
			col.DefaultValue = false;
			col.AllowDBNull = false;
			MdiOpenedGraphDt.Columns.Add(col);

			// UserLines allows no nulls and has no default. Every graph row must therefore be
			// given its drawn lines before it is added.
			col = new DataColumn("UserLines", typeof(RectangleF[]));
			col.AllowDBNull = false;
			MdiOpenedGraphDt.Columns.Add(col);


			mStocksSettingDataSet.Tables.Add(stockSettingDt);
			mStocksSettingDataSet.Tables.Add(MdiOpenedGraphDt);
		}

		/// <summary>
		/// Starts from empty tables on every save, so the file reflects only the current list and
		/// the windows open right now.
		/// </summary>
		private void SaveSettings(string targetFile)
		{
			InitDataSet();

			// add the fields here

			foreach (object obj in listBoxStocks.Items)
			{
				// The stock list is saved as each item's ToString text. On open, these names are
				// passed to the downloader's AddStocksData.
				DataRow rw = stockSettingDt.NewRow();
				rw["StockName"] = obj.ToString();

				mStocksSettingDataSet.Tables[stockSettingDt.TableName].Rows.Add(rw);
			}

			// Every MDI child is cast to StockDisplayForm. Window placement comes from the form
			// itself, while graph settings come from its AllParams snapshot.
			foreach (StockDisplayForm c in MdiChildren)
			{
				DataRow rw = MdiOpenedGraphDt.NewRow();

				//add the settings here
				StockRenderParams gp = c.AllParams;

				// The window title is stored as the graph's name. On open, it is looked up against
				// StockData.Symbol to find the stock again.
				rw["StockGraphName"] = c.Text;

				rw["MdiLocationX"] = c.Location.X;
				rw["MdiLocationY"] = c.Location.Y;

				rw["MdiWidth"] = c.Width;
				rw["GraphType"] = gp.StockGraphType;
				rw["IsVolumeTradeOn"] = gp.UseTradeVolume;
				rw["FromDate"] = gp.FromDate;
				rw["ToDate"] = gp.ToDate;
				rw["IsDrawing"] = false;
				rw["IsDateLimitsUsed"] = gp.UseDateLimits;
				rw["IsVolumeTradeOn"] = gp.UseTradeVolume;
				rw["IsAdjusted"] = gp.IsAdjusted;
				rw["IsZoomModeOn"] = gp.IsZoomMode;

				// The indicators are wrapped in a new IndicatorCollection so that the column's
				// declared type is stored.
				rw["IndicatorsList"] = new IndicatorCollection(gp.Indicators);

				rw["UserLines"] = c.UserDrawnLines;

				// add the settings here
				mStocksSettingDataSet.Tables[MdiOpenedGraphDt.TableName].Rows.Add(rw);
			}

			// WriteSchema embeds the column types, including the enum, IndicatorCollection and
			// RectangleF[] columns, so ReadSchema can rebuild typed values.
			mStocksSettingDataSet.WriteXml(targetFile, XmlWriteMode.WriteSchema);
        }

		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// With no file chosen yet, Save behaves like Save As.
			if (mFullPath == null)
			{
				SaveDocumentAs();
				return;
			}
			SaveSettings(mFullPath);
			
		}

        private void ReadXmlData()
        {
            InitDataSet();

            try
            {
                // Any read failure is caught and ignored. The tables are then left empty or partly
                // filled, and openSavedProject proceeds with whatever rows they hold.
                mStocksSettingDataSet.ReadXml(mFullPath, XmlReadMode.ReadSchema);
            }
            catch
            {
            }
        }

        private void openSavedProject()
        {
            // The stock list must be restored and loaded first, because each graph row below finds
            // its stock among the loaded data by symbol.
            ReadXmlData();

            // reset the displayed stocks list to none
            listBoxStocks.Items.Clear();

            string stockName;
            int width, LocationX, LocationY;
            GraphType gType;
            DateTime frmTmstmp, toTmstmp;
            bool useVolume, useDateLimits, isAdjusted, isZoomed;

            IndicatorCollection col;
            ArrayList displayStocks = new ArrayList();

            foreach (DataRow rw in stockSettingDt.Rows)
            {
                stockName = Convert.ToString(rw["StockName"]);
                displayStocks.Add(stockName);
            }
            
            // ToArray(typeof(string)) produces a typed string[], which AddStocksData takes.
            string[] stockArray = (string[])displayStocks.ToArray(typeof(string));

			mOptions.DataDownloader.AddStocksData(stockArray);

            LoadStocksToMenu(); 

            foreach (DataRow rw in MdiOpenedGraphDt.Rows)
            {
                stockName = Convert.ToString(rw["StockGraphName"]);
                width = Convert.ToInt32(rw["MdiWidth"]);
                LocationX = Convert.ToInt32(rw["MdiLocationX"]);
                LocationY = Convert.ToInt32(rw["MdiLocationY"]);

                gType = (GraphType)rw["GraphType"];

                frmTmstmp = Convert.ToDateTime(rw["FromDate"]);
                toTmstmp = Convert.ToDateTime(rw["ToDate"]);

                //read the indicators list
                col = (IndicatorCollection)rw["IndicatorsList"];

                // These casts unbox the typed values that ReadSchema restored.
                useDateLimits = (bool)rw["IsDateLimitsUsed"];
                isAdjusted = (bool)rw["IsAdjusted"];
				isZoomed = (bool)rw["IsZoomModeOn"];

                useVolume = (bool)rw["IsVolumeTradeOn"];

                // create the object and give it settings
                StockDisplayForm displayForm = new StockDisplayForm();
                // The child is attached to this window before its stock is resolved.
                displayForm.MdiParent = this;

				// clear previous data
				displayForm.StockZedGraphControl.GraphPane.CurveList.Clear();

				StockData st1 = GetStock(stockName);
				// If a stock cannot be found, Ignore skips only that graph. Abort or Retry stop
				// the load, and windows already rebuilt stay open.
				if (st1 == null)
				{
					DialogResult res = MessageBox.Show("Error recreating stock " + stockName, "Error", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
					if (res == DialogResult.Ignore)
						continue;
					return;
				}

                //retreive the user lines
                displayForm.UserDrawnLines = (RectangleF[])rw["UserLines"];

                // create the parameters object
                displayForm.AllParams = new StockRenderParams(st1,col.Indicators, gType, frmTmstmp, toTmstmp, useDateLimits, useVolume, isAdjusted, isZoomed);

                // render the stock
                displayForm.RenderStock();

                // Restoring the title keeps the stock name available for the next save. Location
                // is applied after Show so that the saved position replaces where the parent
                // places a newly shown child.
                displayForm.Text = stockName;
                displayForm.Width = width;
                displayForm.Show();
                displayForm.Location = new Point(LocationX, LocationY);
            }
        }

        /// <summary>
        /// Linear scan returning the first stock whose Symbol equals the name exactly. It returns
        /// null when nothing is loaded or nothing matches.
        /// </summary>
        private StockData GetStock(string stockName)
        {
            if (Stocks == null)
                return null;
            foreach (StockData st in Stocks)
            {
                if (st.Symbol == stockName)
                    return st;
            }
            return null;
        }

        private void openToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Preselects the current project path so the dialog opens on it.
            openFileDialog1.FileName = mFullPath;
            DialogResult res = openFileDialog1.ShowDialog();

            if (res == DialogResult.OK)
            {
                mFullPath = openFileDialog1.FileName;
                openSavedProject();
            }
        }

        #endregion
		
		#region Save methods

		private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveDocumentAs();
        }

        /// <summary>
        /// Asks the user for file and directory
        /// </summary>
        private void SaveDocumentAs()
        {
            saveFileDialog.FileName = mFullPath;

            // Cancelling leaves mFullPath and the file untouched.
            DialogResult res = saveFileDialog.ShowDialog();
            if (res == DialogResult.OK)
            {
                mFullPath = saveFileDialog.FileName;

                SaveSettings(mFullPath);
            }
        }
		#endregion

		#region RadioButtons events

		/// <summary>
		/// The choice is only shown as the button's colour. ApplySettings copies it into
		/// mEditedLineColor. colorDialog1 is shared, so it opens on the last colour picked by
		/// either button.
		/// </summary>
		private void btnEditedColor_Click(object sender, EventArgs e)
		{
			DialogResult color = colorDialog1.ShowDialog();
			if (color == DialogResult.OK)
			{
				btnEditedColor.BackColor = colorDialog1.Color;
			}
		}

		private void btnLineColor_Click(object sender, EventArgs e)
		{
			DialogResult color = colorDialog1.ShowDialog();
			if (color == DialogResult.OK)
			{
				btnLineColor.BackColor = colorDialog1.Color;
			}
		}


		private void checkBoxTradeVolume_CheckedChanged(object sender, EventArgs e)
		{
			
		}

		private void radioButtonCandleChart_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			mCandlesChart = rd.Checked;
		}

		private void radioButtonHiLow_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			mHiLowChart = rd.Checked;
		}

		private void radioButtonDrawingMode_CheckedChanged(object sender, EventArgs e)
		{

			// CheckedChanged fires both when a button gains and when it loses the check. Only the
			// newly checked button pushes its mode onto the active child.
			if (radioButtonDrawingMode.Checked)
			{
				if (this.ActiveMdiChild == null)
					return;

				((StockDisplayForm)this.ActiveMdiChild).InteractionMode = GraphInteractionMode.Draw;
			}
		}

		private void radioButtonEditMode_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonEditMode.Checked)
			{
				if (this.ActiveMdiChild == null)
					return;
				((StockDisplayForm)this.ActiveMdiChild).InteractionMode = GraphInteractionMode.Edit;
			}
		}

		private void radioButtonZoomMode_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonZoomMode.Checked)
			{
				if (this.ActiveMdiChild == null)
					return;

				((StockDisplayForm)this.ActiveMdiChild).InteractionMode = GraphInteractionMode.Zoom;
			}
		}

		/// <summary>
		/// Tabs were changed, if the options tab was chosen, show the options of the active graph
		/// </summary>
		private void tabMain_Selected(object sender, TabControlEventArgs e)
		{
			// The options page is recognised by its AccessibleName. It shows the active child's
			// settings, or the defaults when no child is open.
			if (e.TabPage.AccessibleName == "options")
			{
				// to extract stock options
				if (ActiveMdiChild != null)
				{
					GetCurrentGraphOptions();
				}
				else
				{
					GetDefaultOptions();
				}
			}
		}

		/// <summary>
		/// Resets the options tab to HiLow, Zoom, the last six months, no volume, black drawing
		/// lines and red edited lines. The two colour fields are reset at once, but the other
		/// settings are not pushed to any open graph.
		/// </summary>
		private void GetDefaultOptions()
		{
			radioButtonHiLow.Checked = true;
			radioButtonZoomMode.Checked = true;

			// For example, if today is 15 March the range becomes 15 September of the previous
			// year to 15 March.
			dateTimePickerFrom.Value = DateTime.Today.AddMonths(-6);
			dateTimePickerTo.Value = DateTime.Today;

			checkBoxTradeVolume.Checked = false;

			mDrawLineColor = btnLineColor.BackColor = Color.Black;
			mEditedLineColor = btnEditedColor.BackColor = Color.Red;
		}

		/// <summary>
		/// Gets the currently active graph parameters
		/// </summary>
		private void GetCurrentGraphOptions()
		{
			// Assumes an active child. Every caller shown here checks ActiveMdiChild before
			// calling.
			StockDisplayForm activeStockChild = (StockDisplayForm)this.ActiveMdiChild;

			// check graph type
			switch (activeStockChild.StockGraphType)
			{
				case GraphType.Candles:
					radioButtonCandleChart.Checked = true;
					break;

				case GraphType.HighLow:
					radioButtonHiLow.Checked = true;
					break;

				case GraphType.Line:
					radioButtonLine.Checked = true;
					break;
			}

			// uncheck all
			radioButtonZoomMode.Checked = false;
			// All modes are cleared first, so the radio matching the child is always checked anew.
			// Its CheckedChanged handler then sets the same mode back on the child.
			radioButtonEditMode.Checked = false;
			radioButtonDrawingMode.Checked = false;

			// check the right mode
			switch (activeStockChild.InteractionMode)
			{
				case GraphInteractionMode.Zoom:
					radioButtonZoomMode.Checked = true;
					break;

				case GraphInteractionMode.Draw:
					radioButtonDrawingMode.Checked = true;
					break;

				case GraphInteractionMode.Edit:
					radioButtonEditMode.Checked = true;
					break;
			}

			// set dates
			dateTimePickerFrom.Value = activeStockChild.FromDate;
			dateTimePickerTo.Value = activeStockChild.ToDate;

			checkBoxTradeVolume.Checked = activeStockChild.UseTradeVolume;

			// Only the button colours change here. The colour fields keep their last applied
			// values until Apply is pressed.
			btnLineColor.BackColor = activeStockChild.LineDrawColor;
			btnEditedColor.BackColor = activeStockChild.LineEditColor;
		}

		private void radioButtonLine_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rd = (RadioButton)sender;
			mLineChart = rd.Checked;
			
		}
		#endregion

		#region Options Methods

		private void btnLineColor_Click_1(object sender, EventArgs e)
		{
			DialogResult color = colorDialog1.ShowDialog();
			if (color == DialogResult.OK)
			{
				btnLineColor.BackColor = colorDialog1.Color;
			}
		}
		#endregion

		#region IndicatorsEvents

		/// <summary>
		/// Indicators are added only to the active graph. The list's display name is mapped back to
		/// its type through AppHelper.IndicatorName2Type.
		/// </summary>
		private void listBoxIndicators_DoubleClick(object sender, EventArgs e)
		{
			if (ActiveMdiChild == null)
			{
				MessageBox.Show("You must display a stock data first", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			
			string selectedIndicator = (string)listBoxIndicators.SelectedItem;
			// A double-click on an empty area leaves nothing selected, so nothing is added.
			if (selectedIndicator == null)
				return;
			((StockDisplayForm)this.ActiveMdiChild).AddIndicator((Type)AppHelper.IndicatorName2Type[selectedIndicator]);
		}

		#endregion


		#region OptionsEvents

		private void btnOptionsCancel_Click(object sender, EventArgs e)
		{
			GetDefaultOptions();
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			ApplySettings((StockDisplayForm)ActiveMdiChild);
		}

		/// <summary>
		/// Stores the settings of the options and applies them to the given graph
		/// </summary>
		private void ApplySettings(StockDisplayForm child)
		{
			// The options are always stored into the fields, even with no active child. The stored
			// colours are then used by later renders of new stocks.
			mUseTradeVol = checkBoxTradeVolume.Checked;
			mHiLowChart = radioButtonHiLow.Checked;
			mCandlesChart = radioButtonCandleChart.Checked;
			mLineChart = radioButtonLine.Checked;

			this.FromDate = dateTimePickerFrom.Value;
			this.ToDate = dateTimePickerTo.Value;

			mDrawLineColor = btnLineColor.BackColor;
			mEditedLineColor = btnEditedColor.BackColor;

			if (child == null)
				return;
			
			// HighLow is the fallback, and Candles wins over Line if both fields were somehow set.
			GraphType gType = GraphType.HighLow;
			if (mCandlesChart)
				gType = GraphType.Candles;
			else if (mLineChart)
				gType = GraphType.Line;

			child.StockGraphType = gType;
			child.FromDate = FromDate;
			child.ToDate = ToDate;
			child.LineDrawColor = mDrawLineColor;
			child.LineEditColor = mEditedLineColor;
			child.UseTradeVolume = mUseTradeVol;
			// The flag is cleared before re-rendering the child with the new settings.
			child.IsSystemZoomControled = false;
			child.RenderStock();
		}

		#endregion

		#region ZOOM EVENTS

		private void mButtonNext_Click(object sender, EventArgs e)
		{
			if (ActiveMdiChild == null)
				return;

			// The three period radios share mZoomPanel, so normally exactly one is checked and one
			// call is made.
			if (mRadioButtonMonth.Checked)
			{
				((StockDisplayForm)ActiveMdiChild).zoomNext(ZoomProportion.Month);
			}
			if (mRadioButton3Month.Checked)
			{
				((StockDisplayForm)ActiveMdiChild).zoomNext(ZoomProportion.ThreeMonth);
			}
			if (mRadioButton6Month.Checked)
			{
				((StockDisplayForm)ActiveMdiChild).zoomNext(ZoomProportion.SixMonth);
			}
		}

		private void mButtonPrev_Click(object sender, EventArgs e)
		{
			if (ActiveMdiChild == null)
				return;

			// Mirrors mButtonNext_Click but steps back by the chosen period.
			if (mRadioButtonMonth.Checked)
			{
			   ((StockDisplayForm)ActiveMdiChild).zoomPrev(ZoomProportion.Month);
			}
			if (mRadioButton3Month.Checked)
			{
				((StockDisplayForm)ActiveMdiChild).zoomPrev(ZoomProportion.ThreeMonth);
			}
			if (mRadioButton6Month.Checked)
			{
				((StockDisplayForm)ActiveMdiChild).zoomPrev(ZoomProportion.SixMonth);
			}
		}

		

		#endregion

		private void saveAsToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			SaveDocumentAs();
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The About box is modal, while the Help screen below opens a new non-modal window on
			// each click.
			HelpAbout frm = new HelpAbout();
			frm.ShowDialog();

		}

		private void mGraphrefresh_Click(object sender, EventArgs e)
		{
			// Graph refresh re-applies the options tab to the active graph, exactly as Apply does.
			ApplySettings((StockDisplayForm)ActiveMdiChild);
			
		}

		private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			HelpScreen frm = new HelpScreen();
			frm.Show();
		}

    }
}
