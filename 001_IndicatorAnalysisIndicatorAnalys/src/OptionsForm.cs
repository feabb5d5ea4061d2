/*
 * Runs an options dialog whose settings move in two directions through a set of private fields. On
 * construction it finds data downloader types in DLLs inside a configured directory and creates an
 * instance of the first one as the default. It then reads the settings XML into a two-table
 * DataSet, copies the values into the fields and from there into the controls and the chosen
 * downloader. On Apply or Ok the path runs back: controls to fields, fields to a new downloader
 * instance, fields to a rebuilt DataSet, and the DataSet to the XML file. Reading the settings
 * also opens or closes the shared Logger, and callers read the results through read-only
 * properties.
 */
using System;
using System.Data;
using System.Windows.Forms;

using IndicatorAnalysis.DataDownloader;
using IndicatorAnalysis.IndicatorAnalysisHelper;

namespace IndicatorAnalysis.IndicatorAnalysisApp
{
	/// <summary>
	/// Ok and Cancel hide the dialog instead of closing it, so the same instance can be shown again
	/// and its properties read after it is dismissed.
	/// </summary>
	public class OptionsForm : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.ComboBox comboBoxDataDownloaders;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonBrowseXML;
		private System.Windows.Forms.Button buttonBrowseTemp;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBoxXMLFiles;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxTempFiles;
		private System.Windows.Forms.CheckBox checkBoxDelTemp;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.DateTimePicker dateTimePickerTo;
		private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
		private System.Windows.Forms.CheckBox checkBoxUpdateToDate;
		private System.Windows.Forms.CheckBox checkBoxKeepLog;
		private System.Windows.Forms.GroupBox groupBoxLogOptions;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button buttonBrowseLogFile;
		private System.Windows.Forms.TextBox textBoxLogFileName;
		private System.Windows.Forms.RadioButton radioButtonNewFile;
		private System.Windows.Forms.RadioButton radioButtonAppend;

		/// <summary>
		/// Disposes the designer components container only when called with disposing true, then
		/// lets the base Form release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.checkBoxWarnMultipleRender = new System.Windows.Forms.CheckBox();
			this.groupBoxLogOptions = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.buttonBrowseLogFile = new System.Windows.Forms.Button();
			this.textBoxLogFileName = new System.Windows.Forms.TextBox();
			this.radioButtonNewFile = new System.Windows.Forms.RadioButton();
			this.radioButtonAppend = new System.Windows.Forms.RadioButton();
			this.checkBoxKeepLog = new System.Windows.Forms.CheckBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.checkBoxUpdateToDate = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
			this.comboBoxDataDownloaders = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonBrowseXML = new System.Windows.Forms.Button();
			this.buttonBrowseTemp = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxXMLFiles = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxTempFiles = new System.Windows.Forms.TextBox();
			this.checkBoxDelTemp = new System.Windows.Forms.CheckBox();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBoxLogOptions.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(124, 258);
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "&Ok";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(217, 258);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(75, 23);
			this.buttonApply.TabIndex = 2;
			this.buttonApply.Text = "&Apply";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(309, 258);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(12, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(484, 240);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.checkBoxWarnMultipleRender);
			this.tabPage1.Controls.Add(this.groupBoxLogOptions);
			this.tabPage1.Controls.Add(this.checkBoxKeepLog);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(476, 214);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "General";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// checkBoxWarnMultipleRender
			// 
			this.checkBoxWarnMultipleRender.AutoSize = true;
			this.checkBoxWarnMultipleRender.Location = new System.Drawing.Point(22, 140);
			this.checkBoxWarnMultipleRender.Name = "checkBoxWarnMultipleRender";
			this.checkBoxWarnMultipleRender.Size = new System.Drawing.Size(237, 17);
			this.checkBoxWarnMultipleRender.TabIndex = 1;
			this.checkBoxWarnMultipleRender.Text = "Should warn before rendering multiple stocks";
			this.checkBoxWarnMultipleRender.UseVisualStyleBackColor = true;
			// 
			// groupBoxLogOptions
			// 
			this.groupBoxLogOptions.Controls.Add(this.label6);
			this.groupBoxLogOptions.Controls.Add(this.buttonBrowseLogFile);
			this.groupBoxLogOptions.Controls.Add(this.textBoxLogFileName);
			this.groupBoxLogOptions.Controls.Add(this.radioButtonNewFile);
			this.groupBoxLogOptions.Controls.Add(this.radioButtonAppend);
			this.groupBoxLogOptions.Location = new System.Drawing.Point(22, 29);
			this.groupBoxLogOptions.Name = "groupBoxLogOptions";
			this.groupBoxLogOptions.Size = new System.Drawing.Size(434, 96);
			this.groupBoxLogOptions.TabIndex = 0;
			this.groupBoxLogOptions.TabStop = false;
			this.groupBoxLogOptions.Text = "Log file options";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(3, 69);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(73, 13);
			this.label6.TabIndex = 23;
			this.label6.Text = "Log file name:";
			// 
			// buttonBrowseLogFile
			// 
			this.buttonBrowseLogFile.Location = new System.Drawing.Point(400, 66);
			this.buttonBrowseLogFile.Name = "buttonBrowseLogFile";
			this.buttonBrowseLogFile.Size = new System.Drawing.Size(28, 20);
			this.buttonBrowseLogFile.TabIndex = 22;
			this.buttonBrowseLogFile.Text = "...";
			this.buttonBrowseLogFile.UseVisualStyleBackColor = true;
			this.buttonBrowseLogFile.Click += new System.EventHandler(this.buttonBrowseLogFile_Click);
			// 
			// textBoxLogFileName
			// 
			this.textBoxLogFileName.Location = new System.Drawing.Point(82, 66);
			this.textBoxLogFileName.Name = "textBoxLogFileName";
			this.textBoxLogFileName.Size = new System.Drawing.Size(312, 20);
			this.textBoxLogFileName.TabIndex = 21;
			// 
			// radioButtonNewFile
			// 
			this.radioButtonNewFile.AutoSize = true;
			this.radioButtonNewFile.Location = new System.Drawing.Point(6, 43);
			this.radioButtonNewFile.Name = "radioButtonNewFile";
			this.radioButtonNewFile.Size = new System.Drawing.Size(167, 17);
			this.radioButtonNewFile.TabIndex = 20;
			this.radioButtonNewFile.TabStop = true;
			this.radioButtonNewFile.Text = "Create a new logfile each time";
			this.radioButtonNewFile.UseVisualStyleBackColor = true;
			// 
			// radioButtonAppend
			// 
			this.radioButtonAppend.AutoSize = true;
			this.radioButtonAppend.Location = new System.Drawing.Point(6, 19);
			this.radioButtonAppend.Name = "radioButtonAppend";
			this.radioButtonAppend.Size = new System.Drawing.Size(91, 17);
			this.radioButtonAppend.TabIndex = 19;
			this.radioButtonAppend.TabStop = true;
			this.radioButtonAppend.Text = "Append to log";
			this.radioButtonAppend.UseVisualStyleBackColor = true;
			// 
			// checkBoxKeepLog
			// 
			this.checkBoxKeepLog.AutoSize = true;
			this.checkBoxKeepLog.Location = new System.Drawing.Point(22, 6);
			this.checkBoxKeepLog.Name = "checkBoxKeepLog";
			this.checkBoxKeepLog.Size = new System.Drawing.Size(108, 17);
			this.checkBoxKeepLog.TabIndex = 0;
			this.checkBoxKeepLog.Text = "Maintain a log file";
			this.checkBoxKeepLog.UseVisualStyleBackColor = true;
			this.checkBoxKeepLog.CheckedChanged += new System.EventHandler(this.checkBoxKeepLog_CheckedChanged);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.checkBoxUpdateToDate);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Controls.Add(this.label5);
			this.tabPage2.Controls.Add(this.dateTimePickerTo);
			this.tabPage2.Controls.Add(this.dateTimePickerFrom);
			this.tabPage2.Controls.Add(this.comboBoxDataDownloaders);
			this.tabPage2.Controls.Add(this.label1);
			this.tabPage2.Controls.Add(this.buttonBrowseXML);
			this.tabPage2.Controls.Add(this.buttonBrowseTemp);
			this.tabPage2.Controls.Add(this.label4);
			this.tabPage2.Controls.Add(this.textBoxXMLFiles);
			this.tabPage2.Controls.Add(this.label3);
			this.tabPage2.Controls.Add(this.textBoxTempFiles);
			this.tabPage2.Controls.Add(this.checkBoxDelTemp);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(476, 214);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "DataDownloader";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// checkBoxUpdateToDate
			// 
			this.checkBoxUpdateToDate.AutoSize = true;
			this.checkBoxUpdateToDate.Location = new System.Drawing.Point(242, 177);
			this.checkBoxUpdateToDate.Name = "checkBoxUpdateToDate";
			this.checkBoxUpdateToDate.Size = new System.Drawing.Size(196, 17);
			this.checkBoxUpdateToDate.TabIndex = 26;
			this.checkBoxUpdateToDate.Text = "Automatically update to today\'s date";
			this.checkBoxUpdateToDate.UseVisualStyleBackColor = true;
			this.checkBoxUpdateToDate.CheckedChanged += new System.EventHandler(this.checkBoxUpdateToDate_CheckedChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(239, 155);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 13);
			this.label2.TabIndex = 25;
			this.label2.Text = "Default to date:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 154);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(91, 13);
			this.label5.TabIndex = 24;
			this.label5.Text = "Default from date:";
			// 
			// dateTimePickerTo
			// 
			this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerTo.Location = new System.Drawing.Point(325, 151);
			this.dateTimePickerTo.Name = "dateTimePickerTo";
			this.dateTimePickerTo.Size = new System.Drawing.Size(101, 20);
			this.dateTimePickerTo.TabIndex = 23;
			// 
			// dateTimePickerFrom
			// 
			this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerFrom.Location = new System.Drawing.Point(109, 151);
			this.dateTimePickerFrom.Name = "dateTimePickerFrom";
			this.dateTimePickerFrom.Size = new System.Drawing.Size(107, 20);
			this.dateTimePickerFrom.TabIndex = 22;
			// 
			// comboBoxDataDownloaders
			// 
			this.comboBoxDataDownloaders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDataDownloaders.FormattingEnabled = true;
			this.comboBoxDataDownloaders.Location = new System.Drawing.Point(157, 20);
			this.comboBoxDataDownloaders.Name = "comboBoxDataDownloaders";
			this.comboBoxDataDownloaders.Size = new System.Drawing.Size(269, 21);
			this.comboBoxDataDownloaders.TabIndex = 21;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(138, 13);
			this.label1.TabIndex = 20;
			this.label1.Text = "Selected Data Downloader:";
			// 
			// buttonBrowseXML
			// 
			this.buttonBrowseXML.Location = new System.Drawing.Point(432, 81);
			this.buttonBrowseXML.Name = "buttonBrowseXML";
			this.buttonBrowseXML.Size = new System.Drawing.Size(28, 20);
			this.buttonBrowseXML.TabIndex = 17;
			this.buttonBrowseXML.Text = "...";
			this.buttonBrowseXML.UseVisualStyleBackColor = true;
			this.buttonBrowseXML.Click += new System.EventHandler(this.buttonBrowseXML_Click);
			// 
			// buttonBrowseTemp
			// 
			this.buttonBrowseTemp.Location = new System.Drawing.Point(432, 56);
			this.buttonBrowseTemp.Name = "buttonBrowseTemp";
			this.buttonBrowseTemp.Size = new System.Drawing.Size(28, 20);
			this.buttonBrowseTemp.TabIndex = 15;
			this.buttonBrowseTemp.Text = "...";
			this.buttonBrowseTemp.UseVisualStyleBackColor = true;
			this.buttonBrowseTemp.Click += new System.EventHandler(this.buttonBrowseTemp_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(13, 85);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(105, 13);
			this.label4.TabIndex = 19;
			this.label4.Text = "Final XMLs directory:";
			// 
			// textBoxXMLFiles
			// 
			this.textBoxXMLFiles.Location = new System.Drawing.Point(120, 82);
			this.textBoxXMLFiles.Name = "textBoxXMLFiles";
			this.textBoxXMLFiles.Size = new System.Drawing.Size(306, 20);
			this.textBoxXMLFiles.TabIndex = 16;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(13, 59);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(101, 13);
			this.label3.TabIndex = 18;
			this.label3.Text = "Temp files directory:";
			// 
			// textBoxTempFiles
			// 
			this.textBoxTempFiles.Location = new System.Drawing.Point(120, 56);
			this.textBoxTempFiles.Name = "textBoxTempFiles";
			this.textBoxTempFiles.Size = new System.Drawing.Size(306, 20);
			this.textBoxTempFiles.TabIndex = 14;
			// 
			// checkBoxDelTemp
			// 
			this.checkBoxDelTemp.AutoSize = true;
			this.checkBoxDelTemp.Location = new System.Drawing.Point(15, 119);
			this.checkBoxDelTemp.Name = "checkBoxDelTemp";
			this.checkBoxDelTemp.Size = new System.Drawing.Size(151, 17);
			this.checkBoxDelTemp.TabIndex = 13;
			this.checkBoxDelTemp.Text = "Delete temporary CSV files";
			this.checkBoxDelTemp.UseVisualStyleBackColor = true;
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "txt";
			this.saveFileDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
			this.saveFileDialog.RestoreDirectory = true;
			this.saveFileDialog.Title = "Log file name";
			// 
			// OptionsForm
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(508, 290);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.TopMost = true;
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.groupBoxLogOptions.ResumeLayout(false);
			this.groupBoxLogOptions.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Public properties

		public string DataDownloaderXMLDataFilesPath
		{
			get { return mDataDownloaderXMLDataFilesPath; }
		}

		/// <summary>
		/// Comes only from the settings file or its defaults; no control edits it, so Apply writes
		/// back the value that was loaded.
		/// </summary>
		public string DataDownloaderSymbolListXMLFileName
		{
			get { return mDataDownloaderSymbolListXMLFileName; }
		}

		public bool DataDownloaderDeleteTempFiles
		{
			get { return mDataDownloaderDeleteTempFiles; }
		}

		public DateTime DataDownloaderFromDate
		{
			get { return mDataDownloaderFromDate; }
		}

		/// <summary>
		/// When automatic adjustment is enabled, this holds today's date at midnight, replacing the
		/// stored value at load and whenever that checkbox is ticked.
		/// </summary>
		public DateTime DataDownloaderToDate
		{
			get { return mDataDownloaderToDate; }
		}

		public string DataDownloaderTempFilesPath
		{
			get { return mDataDownloaderTempFilesPath; }
		}

		/// <summary>
		/// Set at load by looking up the stored type name, and replaced with a new instance from
		/// the combo box selection on every Apply or Ok.
		/// </summary>
		public IDataDownloader DataDownloader
		{
			get { return mDataDownloader; }
		}

		public string GeneralLogFileName
		{
			get { return mGeneralLogFileName; }
		}

		/// <summary>
		/// Reflects the last loaded or applied value; the Logger itself is only opened or closed
		/// while settings are read at construction.
		/// </summary>
		public bool GeneralUseLogFile
		{
			get { return mGeneralUseLogFile; }
		}

		public bool GeneralAppendToLogFile
		{
			get { return mGeneralAppendToLogFile; }
		}

		public bool ShouldWarnMultipleRender
		{
			get { return mShouldWarnMultipleRender; }
		}

		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public OptionsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Discovery must come first, because both the default settings row and the lookup of
			// the stored downloader name depend on the discovered types and the default instance.
			if(!GetAvailableDataDownloader())
			{
				MessageBox.Show("No available data downloaders found", "Warning", MessageBoxButtons.OK, 
					MessageBoxIcon.Warning);
				// On this early return the settings are never read, so the fields keep their type
				// defaults and the controls stay empty.
				return;
			}

			if(!InitializeLocals())
				return;

			// The controls are filled before the downloader is configured; both steps read only
			// the fields set by InitializeLocals.
			LoadDataFromVarsToForm();
			LoadDataFromVarsToDataDownloader();
		}

		#region Helper functions
		/// <summary>
		/// Initialize local vars
		/// Load from settings xml into local vars
		/// </summary>
		/// <returns>true or false</returns>
		private bool InitializeLocals()
		{
			// Create settings tables with empty values
			CreateEmptySettingsDS();

			// Any failure while reading, such as a missing or malformed file, falls back to the
			// default row for each table instead of being passed on.
			try
			{
				mSettingsDS.ReadXml(AppConsts.SettingsFileName, XmlReadMode.IgnoreSchema);
			}
			catch(Exception)
			{
				// If failed fill settings with default values
				if(!InitDataSetDefaults())
					return false;
			}

			// Write values from settings to local variables
			return ReadLocalVarsFromSettingsDS();
		}

		/// <summary>
		/// Create two tables in DataSet with empty data in it
		/// </summary>
		private void CreateEmptySettingsDS()
		{
			// Create DataSet
			mSettingsDS = new DataSet("Settings");

			// Create data downloader settings data table
			DataTable dataDownloaderDT = new DataTable("DataDownloaderSettings");
			// Column order is a contract: ReadLocalVarsFromSettingsDS reads by index 0 to 7, and
			// Rows.Add in the writer and default methods supplies values by position.
			dataDownloaderDT.Columns.Add("XMLDataFilesPath", typeof(string));
			dataDownloaderDT.Columns.Add("SymbolListXMLFileName", typeof(string));
			dataDownloaderDT.Columns.Add("DeleteTempFiles", typeof(bool));
			dataDownloaderDT.Columns.Add("TempFilesPath", typeof(string));
			dataDownloaderDT.Columns.Add("FromDate", typeof(DateTime));
			dataDownloaderDT.Columns.Add("ToDate", typeof(DateTime));
			dataDownloaderDT.Columns.Add("DataDownloader", typeof(string));
			dataDownloaderDT.Columns.Add("AutoAdjustToDate", typeof(bool));

			// Add to data set
			mSettingsDS.Tables.Add(dataDownloaderDT);

			// Create general settings data table
			DataTable generalDT = new DataTable("GeneralSettings");
			// Read back by index 0 to 3, so the order must match the positional Rows.Add calls and
			// ReadLocalVarsFromSettingsDS.
			generalDT.Columns.Add("LogFileName", typeof(string));
			generalDT.Columns.Add("UseLogFile", typeof(bool));
			generalDT.Columns.Add("AppendToLogFile", typeof(bool));
			generalDT.Columns.Add("ShouldWarnMultipleRender", typeof(bool));

			// Add to data set
			mSettingsDS.Tables.Add(generalDT);
		}

		/// <summary>
		/// Save local variables values to settings DS
		/// </summary>
		private void WriteLocalVarsToSettingsDS()
		{
			// Rebuilding the DataSet discards the rows loaded from the file, so the file is
			// written with exactly one row per table instead of appending a second row.
			CreateEmptySettingsDS();

			// Data downloader settings
			DataTable dataDownloaderDT = mSettingsDS.Tables["DataDownloaderSettings"];
			DataRowCollection dataDownloaderRows = dataDownloaderDT.Rows;
			// Values are passed in the same order as the columns created in CreateEmptySettingsDS.
			dataDownloaderRows.Add(
				mDataDownloaderXMLDataFilesPath, 
				mDataDownloaderSymbolListXMLFileName,
				mDataDownloaderDeleteTempFiles,
				mDataDownloaderTempFilesPath,
				mDataDownloaderFromDate, 
				mDataDownloaderToDate,
				mDataDownloader,
				mDataDownloaderAutoAdjustToDate);

			// General settings
			DataTable generalDT = mSettingsDS.Tables["GeneralSettings"];
			DataRowCollection generalRows = generalDT.Rows;
			generalRows.Add(
				mGeneralLogFileName,
				mGeneralUseLogFile,
				mGeneralAppendToLogFile,
				mShouldWarnMultipleRender);
		}

		/// <summary>
		/// Read values from settings DS into local vars
		/// </summary>
		/// <returns>true or false</returns>
		private bool ReadLocalVarsFromSettingsDS()
		{
			// Read data downloader values
			DataRow dataDownloaderRow = mSettingsDS.Tables["DataDownloaderSettings"].Rows[0];
			// Only the first row of each table is used; any further rows in the file are ignored.
			mDataDownloaderXMLDataFilesPath = Convert.ToString(dataDownloaderRow[0]);
			mDataDownloaderSymbolListXMLFileName = Convert.ToString(dataDownloaderRow[1]);
			mDataDownloaderDeleteTempFiles = Convert.ToBoolean(dataDownloaderRow[2]);
			mDataDownloaderTempFilesPath = Convert.ToString(dataDownloaderRow[3]);
			mDataDownloaderFromDate = Convert.ToDateTime(dataDownloaderRow[4]);
			mDataDownloaderToDate = Convert.ToDateTime(dataDownloaderRow[5]);
			// The stored name is matched case-insensitively against the short type names of the
			// discovered downloaders; if it is empty or unmatched, the lookup returns null.
			mDataDownloader = GetDataDownloaderByName(Convert.ToString(dataDownloaderRow[6]));
			mDataDownloaderAutoAdjustToDate = Convert.ToBoolean(dataDownloaderRow[7]);

			// The auto-adjust flag overrides whatever to-date was stored, setting it to today at
			// midnight and locking the picker so the user cannot change it.
			if(mDataDownloaderAutoAdjustToDate)
			{
				mDataDownloaderToDate = DateTime.Now.Date;
				dateTimePickerTo.Enabled = false;
			}

			// Read general values
			DataRow generalRow = mSettingsDS.Tables["GeneralSettings"].Rows[0];
			mGeneralLogFileName = Convert.ToString(generalRow[0]);
			mGeneralUseLogFile = Convert.ToBoolean(generalRow[1]);
			mGeneralAppendToLogFile = Convert.ToBoolean(generalRow[2]);
			// Reading settings has a side effect: it either starts the Logger with the stored file
			// name and append mode, or closes it and greys out the log options.
			if(mGeneralUseLogFile)
				Logger.InitLogger(mGeneralLogFileName, mGeneralAppendToLogFile);
			else
			{
				Logger.Close();
				groupBoxLogOptions.Enabled = false;
			}

			// Read after the Logger call, so the warn flag comes from column 3 of the same general
			// row.
			mShouldWarnMultipleRender = Convert.ToBoolean(generalRow[3]);

			return true;
		}

		/// <summary>
		/// Initialize settings DataSet with default values
		/// </summary>
		/// <returns>true or false</returns>
		private bool InitDataSetDefaults()
		{
			// Starts from empty tables so the defaults become the single row in each table.
			CreateEmptySettingsDS();

			// Data Downloader default values
			DataTable dataDownloaderDT = mSettingsDS.Tables["DataDownloaderSettings"];
			DataRowCollection dataDownloaderRows = dataDownloaderDT.Rows;
			// Defaults delete temporary files, cover the range from the earliest supported date to
			// today, auto-adjust the to-date, and store the downloader created during discovery.
			dataDownloaderRows.Add(
				ConstsDataDownloader.DefaultXMLDataFilesPath,
				ConstsDataDownloader.DefaultSymbolListXMLFileName,
				true,
				ConstsDataDownloader.DefaultTempFilesPath,
				ConstsDataDownloader.EarliestStockDataDate, 
				DateTime.Now.Date,
				mDataDownloader,
				true);

			// General settings default values
			DataTable generalDT = mSettingsDS.Tables["GeneralSettings"];
			DataRowCollection generalRows = generalDT.Rows;
			// General defaults turn on the log file in append mode and enable the multiple-render
			// warning.
			generalRows.Add(
				AppConsts.DefaultLogFileName,
				true,
				true,
				true);

			return true;
		}

		/// <summary>
		/// Get all available data downloaders
		/// </summary>
		/// <returns>true/false</returns>
		private bool GetAvailableDataDownloader()
		{
			// First look if directory exists
			if(!System.IO.Directory.Exists(AppConsts.DataDownloaderDLLsDirectory))
				return false;

			// Then get all files inside the directory
			string[] files = System.IO.Directory.GetFiles(
				AppConsts.DataDownloaderDLLsDirectory,"*DataDownloader*.dll");
			// Keeps only the types in the matching files that implement IDataDownloader; a null
			// result means none were usable.
			mAvailableDataDownloaders = AppHelper.GetAvailableDLLs(files, typeof(IndicatorAnalysis.DataDownloader.IDataDownloader));

			if (mAvailableDataDownloaders == null)
			{
				// Reports the problem, closes the form and returns false, so the constructor
				// returns before reading any settings.
				MessageBox.Show("No Data Downloaders found in " + AppConsts.DataDownloaderDLLsDirectory,
					"Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
				Close();
				return false;
			}

			// Create an instance of the first item
			mDataDownloader = (IDataDownloader)AppHelper.CreateInstance(mAvailableDataDownloaders[0]);

			return true;
		}

		/// <summary>
		/// Get desired data downloader by name
		/// </summary>
		/// <param name="name">name of data downloader</param>
		/// <returns>instance data of downloader</returns>
		private IDataDownloader GetDataDownloaderByName(string name)
		{
			// A null type list or an empty name returns null at once, without searching.
			if(mAvailableDataDownloaders == null || name == string.Empty)
				return null;

			string inName;
			foreach( Type type in mAvailableDataDownloaders)
			{
				// Compares Type.Name, which has no namespace, in lower case, so a stored
				// "mydatadownloader" matches a type named MyDataDownloader; the first match wins
				// and a new instance is created.
				inName = type.Name.ToLower();
				if(inName == name.ToLower())
					return (IDataDownloader)AppHelper.CreateInstance(type);
			}
			return null;
		}

		/// <summary>
		/// Load values from local variables (settings) to form elements
		/// </summary>
		private void LoadDataFromVarsToForm()
		{
			// Combo items are the Type objects themselves; the item whose full name matches the
			// current instance's type becomes the selection, and if none match, no item is
			// selected.
			foreach( Type type in mAvailableDataDownloaders)
			{
				comboBoxDataDownloaders.Items.Add(type);
				if(type.FullName == mDataDownloader.GetType().FullName)
				{
					comboBoxDataDownloaders.SelectedItem = type;
				}
			}
			textBoxTempFiles.Text = mDataDownloaderTempFilesPath;
			textBoxXMLFiles.Text = mDataDownloaderXMLDataFilesPath;
			dateTimePickerFrom.Value = mDataDownloaderFromDate;
			dateTimePickerTo.Value = mDataDownloaderToDate;
			checkBoxDelTemp.Checked = mDataDownloaderDeleteTempFiles; 
			// Setting this to true raises its CheckedChanged handler, which locks the to-date
			// picker and sets it to today.
			checkBoxUpdateToDate.Checked = mDataDownloaderAutoAdjustToDate; 

			// General settings
			radioButtonAppend.Checked = mGeneralAppendToLogFile;
			// The two radio buttons are set to opposite values so exactly one log mode shows as
			// chosen.
			radioButtonNewFile.Checked = !mGeneralAppendToLogFile;
			textBoxLogFileName.Text = mGeneralLogFileName;
			// This is set last among the log controls because checking it raises
			// checkBoxKeepLog_CheckedChanged, which copies the radio and text box values just
			// loaded back into the fields.
			checkBoxKeepLog.Checked = mGeneralUseLogFile;

			checkBoxWarnMultipleRender.Checked = mShouldWarnMultipleRender;
		}

		/// <summary>
		/// Load values from local variables (settings) to data downloader
		/// </summary>
		private void LoadDataFromVarsToDataDownloader()
		{
			// Pushes the paths, date range and delete flag onto the downloader; the symbol list
			// name and auto-adjust flag are not passed to it.
			mDataDownloader.TempFilesPath = mDataDownloaderTempFilesPath;
			mDataDownloader.XMLDataFilesPath = mDataDownloaderXMLDataFilesPath;
			mDataDownloader.FromDate = mDataDownloaderFromDate; 
			mDataDownloader.ToDate = mDataDownloaderToDate; 
			mDataDownloader.DeleteTempFiles = mDataDownloaderDeleteTempFiles; 
		}


		/// <summary>
		/// Load local variables with values retrieved from form
		/// </summary>
		private void LoadDataFromFormToVars()
		{
			// Data downloader settings
			mDataDownloader = (IDataDownloader) AppHelper.CreateInstance((Type) comboBoxDataDownloaders.SelectedItem);
			// Text boxes and pickers are copied as they are, with no validation of paths or of the
			// order of the dates.
			mDataDownloaderTempFilesPath = textBoxTempFiles.Text;
			mDataDownloaderXMLDataFilesPath = textBoxXMLFiles.Text;
			mDataDownloaderFromDate = dateTimePickerFrom.Value;
			mDataDownloaderToDate = dateTimePickerTo.Value;
			mDataDownloaderDeleteTempFiles = checkBoxDelTemp.Checked;
			mDataDownloaderAutoAdjustToDate = checkBoxUpdateToDate.Checked;

			// General settings
			mGeneralAppendToLogFile = radioButtonAppend.Checked;
			mGeneralUseLogFile = checkBoxKeepLog.Checked;
			mGeneralLogFileName = textBoxLogFileName.Text;
			mShouldWarnMultipleRender = checkBoxWarnMultipleRender.Checked;
		}

		/// <summary>
		/// Apply settings to settings xml file
		/// </summary>
		private void ApplySettings()
		{
			// The order is: controls to fields, fields to the new downloader, fields to a rebuilt
			// DataSet, and the DataSet to the XML file.
			LoadDataFromFormToVars();
			LoadDataFromVarsToDataDownloader();

			// Write data to data set
			WriteLocalVarsToSettingsDS(); 

			// Write data to xml
			mSettingsDS.WriteXml(AppConsts.SettingsFileName, XmlWriteMode.IgnoreSchema);
		}

		/// <summary>
		/// Logs the message under "Options", shows it in an error box, then closes the form.
		/// </summary>
		private void ShowErrorAndClose(string errorMessage)
		{
			Logger.AddToLog("Options", errorMessage);
			MessageBox.Show(errorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			Close();
		}
		#endregion

		#region UI Handlers

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Hides without reading the controls, so the fields and properties keep their last
			// loaded or applied values.
			Hide();
		}

		private void buttonApply_Click(object sender, System.EventArgs e)
		{
			ApplySettings();
		}

		/// <summary>
		/// The button's DialogResult is OK, so a modal caller sees OK after the settings are saved.
		/// </summary>
		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			ApplySettings();
			Hide();
		}

		/// <summary>
		/// Ticking the box locks the to-date to today in both the field and the picker; unticking
		/// only unlocks the picker and leaves its date unchanged.
		/// </summary>
		private void checkBoxUpdateToDate_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBoxUpdateToDate.Checked)
			{
				dateTimePickerTo.Enabled = false;
				mDataDownloaderToDate = DateTime.Now.Date;
				dateTimePickerTo.Value = DateTime.Now.Date;
			}
			else
				dateTimePickerTo.Enabled = true;
		}

		/// <summary>
		/// When ticked, the three log fields are copied from the controls at once; when unticked,
		/// only the group is disabled and the fields stay as they were until Apply.
		/// </summary>
		private void checkBoxKeepLog_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBoxKeepLog.Checked)
			{
				groupBoxLogOptions.Enabled = true;
				mGeneralAppendToLogFile = radioButtonAppend.Checked;
				mGeneralUseLogFile = checkBoxKeepLog.Checked;
				mGeneralLogFileName = textBoxLogFileName.Text;
			}
			else
				groupBoxLogOptions.Enabled = false;
		}

		/// <summary>
		/// The temp and XML buttons share one folder dialog; a chosen folder updates the field
		/// right away, before Apply.
		/// </summary>
		private void buttonBrowseTemp_Click(object sender, System.EventArgs e)
		{
			folderBrowserDialog.ShowNewFolderButton = true;
			DialogResult result = folderBrowserDialog.ShowDialog();

			if(result == DialogResult.OK)
			{
				textBoxTempFiles.Text = folderBrowserDialog.SelectedPath;
				mDataDownloaderTempFilesPath = textBoxTempFiles.Text;
			}
		}

		private void buttonBrowseXML_Click(object sender, System.EventArgs e)
		{
			folderBrowserDialog.ShowNewFolderButton = true;
			DialogResult result = folderBrowserDialog.ShowDialog();

			if(result == DialogResult.OK)
			{
				textBoxXMLFiles.Text = folderBrowserDialog.SelectedPath;
				mDataDownloaderXMLDataFilesPath = textBoxXMLFiles.Text;
			}
		}

		private void buttonBrowseLogFile_Click(object sender, System.EventArgs e)
		{
			// The save dialog opens with the current log name already filled in; cancelling it
			// leaves the text box and field unchanged.
			saveFileDialog.FileName = textBoxLogFileName.Text;
			DialogResult result = saveFileDialog.ShowDialog();

			if(result == DialogResult.OK)
			{
				textBoxLogFileName.Text = saveFileDialog.FileName;
				mGeneralLogFileName = textBoxLogFileName.Text;
			}
		}

		#endregion


		#region Local vars
		/// <summary>
		/// Replaced with a new instance each time CreateEmptySettingsDS runs, so it is rebuilt on
		/// every Apply.
		/// </summary>
		private DataSet mSettingsDS;
		/// <summary>
		/// Types found during discovery, in the order returned by the DLL scan; index 0 is the
		/// default downloader.
		/// </summary>
		private Type[] mAvailableDataDownloaders;
		private string mDataDownloaderXMLDataFilesPath;
		private string mDataDownloaderSymbolListXMLFileName;
		private bool mDataDownloaderDeleteTempFiles;
		private DateTime mDataDownloaderFromDate;
		private DateTime mDataDownloaderToDate;
		private string mDataDownloaderTempFilesPath;

		/// <summary>
		/// The live downloader that callers configure through the DataDownloader property; it is
		/// recreated from the combo selection on each Apply.
		/// </summary>
		private IDataDownloader mDataDownloader;
		/// <summary>
		/// Stored in the settings file but only used by this form; it is never passed to the
		/// downloader.
		/// </summary>
		private bool mDataDownloaderAutoAdjustToDate;

		private string mGeneralLogFileName;
		private bool mGeneralUseLogFile;
		private bool mGeneralAppendToLogFile;
		private bool mShouldWarnMultipleRender;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.CheckBox checkBoxWarnMultipleRender;

		#endregion
	}
}
