/*
 * Dialog that runs one of three downloader calls on the downloader held by Options: load the
 * symbols typed in the box, load every symbol of the symbol file, or fetch a new symbol file. Each
 * button passes RunDownloader a delegate. RunDownloader attaches the event handler, shows the wait
 * cursor, runs the call on this thread, then detaches the handler and restores the cursor. Each
 * StockDownloadDone event adds one line to the list. Options must be set before any button is
 * pressed, because RunDownloader reads its DataDownloader.
 */
using System;
using System.Windows.Forms;
using IndicatorAnalysis.DataDownloader;

namespace IndicatorAnalysis.IndicatorAnalysisApp
{
	/// <summary>
	/// Modal dialog that loads stock data through the data downloader of the options and lists
	/// every event the downloader reports.
	/// </summary>
	public class DownloaderForm : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		private System.Windows.Forms.Label labelSymbols;
		private System.Windows.Forms.TextBox textBoxSymbols;
		private System.Windows.Forms.Button buttonDownload;
		private System.Windows.Forms.Button buttonDownloadSymbolFile;
		private System.Windows.Forms.Button buttonNewSymbolFile;
		private System.Windows.Forms.ListBox listBoxEvents;
		private System.Windows.Forms.Button buttonClose;

		private void InitializeComponent()
		{
			this.labelSymbols = new System.Windows.Forms.Label();
			this.textBoxSymbols = new System.Windows.Forms.TextBox();
			this.buttonDownload = new System.Windows.Forms.Button();
			this.buttonDownloadSymbolFile = new System.Windows.Forms.Button();
			this.buttonNewSymbolFile = new System.Windows.Forms.Button();
			this.listBoxEvents = new System.Windows.Forms.ListBox();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelSymbols
			// 
			this.labelSymbols.Location = new System.Drawing.Point(12, 12);
			this.labelSymbols.Name = "labelSymbols";
			this.labelSymbols.Size = new System.Drawing.Size(360, 17);
			this.labelSymbols.TabIndex = 0;
			this.labelSymbols.Text = "Stock symbols (separated by spaces or commas):";
			// 
			// textBoxSymbols
			// 
			this.textBoxSymbols.Location = new System.Drawing.Point(12, 32);
			this.textBoxSymbols.Name = "textBoxSymbols";
			this.textBoxSymbols.Size = new System.Drawing.Size(279, 20);
			this.textBoxSymbols.TabIndex = 1;
			// 
			// buttonDownload
			// 
			this.buttonDownload.Location = new System.Drawing.Point(297, 30);
			this.buttonDownload.Name = "buttonDownload";
			this.buttonDownload.Size = new System.Drawing.Size(75, 23);
			this.buttonDownload.TabIndex = 2;
			this.buttonDownload.Text = "&Download";
			this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
			// 
			// buttonDownloadSymbolFile
			// 
			this.buttonDownloadSymbolFile.Location = new System.Drawing.Point(12, 62);
			this.buttonDownloadSymbolFile.Name = "buttonDownloadSymbolFile";
			this.buttonDownloadSymbolFile.Size = new System.Drawing.Size(177, 23);
			this.buttonDownloadSymbolFile.TabIndex = 3;
			this.buttonDownloadSymbolFile.Text = "Download all &symbols";
			this.buttonDownloadSymbolFile.Click += new System.EventHandler(this.buttonDownloadSymbolFile_Click);
			// 
			// buttonNewSymbolFile
			// 
			this.buttonNewSymbolFile.Location = new System.Drawing.Point(195, 62);
			this.buttonNewSymbolFile.Name = "buttonNewSymbolFile";
			this.buttonNewSymbolFile.Size = new System.Drawing.Size(177, 23);
			this.buttonNewSymbolFile.TabIndex = 4;
			this.buttonNewSymbolFile.Text = "Get a &new symbol file";
			this.buttonNewSymbolFile.Click += new System.EventHandler(this.buttonNewSymbolFile_Click);
			// 
			// listBoxEvents
			// 
			this.listBoxEvents.Location = new System.Drawing.Point(12, 95);
			this.listBoxEvents.Name = "listBoxEvents";
			this.listBoxEvents.Size = new System.Drawing.Size(360, 160);
			this.listBoxEvents.TabIndex = 5;
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Location = new System.Drawing.Point(297, 265);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 6;
			this.buttonClose.Text = "&Close";
			// 
			// DownloaderForm
			// 
			this.AcceptButton = this.buttonDownload;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(384, 300);
			this.Controls.Add(this.labelSymbols);
			this.Controls.Add(this.textBoxSymbols);
			this.Controls.Add(this.buttonDownload);
			this.Controls.Add(this.buttonDownloadSymbolFile);
			this.Controls.Add(this.buttonNewSymbolFile);
			this.Controls.Add(this.listBoxEvents);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DownloaderForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Load stock data";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private OptionsForm mOptions;

		public DownloaderForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The options whose DataDownloader does the work
		/// </summary>
		public OptionsForm Options
		{
			get { return mOptions; }
			set { mOptions = value; }
		}

		private void buttonDownload_Click(object sender, EventArgs e)
		{
			// Spaces and commas both split the text and empty pieces are dropped, so "ACME, GLBX"
			// gives two symbols and an empty box gives an empty array that still goes to
			// AddStocksData.
			string[] symbols = textBoxSymbols.Text.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
			RunDownloader(delegate(IDataDownloader downloader) { downloader.AddStocksData(symbols); });
		}

		private void buttonDownloadSymbolFile_Click(object sender, EventArgs e)
		{
			RunDownloader(delegate(IDataDownloader downloader) { downloader.AddStocksDataFromSymbolFile(); });
		}

		private void buttonNewSymbolFile_Click(object sender, EventArgs e)
		{
			RunDownloader(delegate(IDataDownloader downloader) { downloader.DownloadNewSymbolFile(); });
		}

		/// <summary>
		/// Runs one downloader call while its events are listed in this form
		/// </summary>
		private void RunDownloader(Action<IDataDownloader> job)
		{
			IDataDownloader downloader = mOptions.DataDownloader;
			// The handler is attached for this call only and removed in finally, even when the job
			// throws, so repeated presses do not stack handlers on the shared downloader.
			downloader.StockDownloadDone += new DataEventHandler(downloader_StockDownloadDone);
			Cursor = Cursors.WaitCursor;
			try
			{
				job(downloader);
			}
			finally
			{
				downloader.StockDownloadDone -= new DataEventHandler(downloader_StockDownloadDone);
				Cursor = Cursors.Default;
			}
		}

		private void downloader_StockDownloadDone(object sender, EventArgsDataDownloader e)
		{
			// A space joins the symbol and the event type, and Trim removes the leading space when
			// there is no symbol, so the batch-end event is listed as "DoneDownloadAllStocks".
			listBoxEvents.Items.Add(string.Format("{0} {1}", e.StockSymbol, e.EventType).Trim());
			// The job runs on the UI thread and blocks painting until it returns, so each new line
			// is repainted at once.
			listBoxEvents.Refresh();
		}
	}
}
