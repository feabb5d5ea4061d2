namespace IndicatorAnalysis.IndicatorAnalysisApp
{
    partial class formMainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formMainForm));
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataDownloaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getStocksDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadallLocalDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.exportLoadedDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportAllLocalDataToOriginalFormatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel = new System.Windows.Forms.Panel();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.listBoxStocks = new System.Windows.Forms.ListBox();
            this.panelLabel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonRenderStocks = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.listBoxIndicators = new System.Windows.Forms.ListBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblAvbleIndicators = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.mGraphrefresh = new System.Windows.Forms.Button();
            this.mZoomPanel = new System.Windows.Forms.Panel();
            this.mRadioButton6Month = new System.Windows.Forms.RadioButton();
            this.mRadioButtonMonth = new System.Windows.Forms.RadioButton();
            this.mRadioButton3Month = new System.Windows.Forms.RadioButton();
            this.mButtonNext = new System.Windows.Forms.Button();
            this.mButtonPrev = new System.Windows.Forms.Button();
            this.btnOptionsCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnLineColor = new System.Windows.Forms.Button();
            this.checkBoxTradeVolume = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.labelChooseDate = new System.Windows.Forms.Label();
            this.labelDateTo = new System.Windows.Forms.Label();
            this.labelDateFrom = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButtonDrawingMode = new System.Windows.Forms.RadioButton();
            this.radioButtonEditMode = new System.Windows.Forms.RadioButton();
            this.radioButtonZoomMode = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButtonLine = new System.Windows.Forms.RadioButton();
            this.radioButtonHiLow = new System.Windows.Forms.RadioButton();
            this.radioButtonCandleChart = new System.Windows.Forms.RadioButton();
            this.btnEditedColor = new System.Windows.Forms.Button();
            this.lblEditedLineColor = new System.Windows.Forms.Label();
            this.lblDrawingColor = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.menuStripMain.SuspendLayout();
            this.panel.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panelLabel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.mZoomPanel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.dataDownloaderToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(960, 24);
            this.menuStripMain.TabIndex = 0;
            this.menuStripMain.Text = "menuStripMain";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.optionsToolStripMenuItem.Text = "&Preferences";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(178, 6);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.openToolStripMenuItem.Text = "&Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click_1);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.saveAsToolStripMenuItem.Text = "Save &As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click_1);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // dataDownloaderToolStripMenuItem
            // 
            this.dataDownloaderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.getStocksDataToolStripMenuItem,
            this.loadallLocalDataToolStripMenuItem,
            this.toolStripMenuItem2,
            this.exportLoadedDataToolStripMenuItem,
            this.exportAllLocalDataToOriginalFormatToolStripMenuItem});
            this.dataDownloaderToolStripMenuItem.Name = "dataDownloaderToolStripMenuItem";
            this.dataDownloaderToolStripMenuItem.Size = new System.Drawing.Size(99, 20);
            this.dataDownloaderToolStripMenuItem.Text = "&DataDownloader";
            // 
            // getStocksDataToolStripMenuItem
            // 
            this.getStocksDataToolStripMenuItem.Name = "getStocksDataToolStripMenuItem";
            this.getStocksDataToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.getStocksDataToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.getStocksDataToolStripMenuItem.Text = "&Load stock data";
            this.getStocksDataToolStripMenuItem.Click += new System.EventHandler(this.getStocksDataToolStripMenuItem_Click);
            // 
            // loadallLocalDataToolStripMenuItem
            // 
            this.loadallLocalDataToolStripMenuItem.Name = "loadallLocalDataToolStripMenuItem";
            this.loadallLocalDataToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.L)));
            this.loadallLocalDataToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.loadallLocalDataToolStripMenuItem.Text = "Load &all local data";
            this.loadallLocalDataToolStripMenuItem.Click += new System.EventHandler(this.loadallLocalDataToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(250, 6);
            // 
            // exportLoadedDataToolStripMenuItem
            // 
            this.exportLoadedDataToolStripMenuItem.Name = "exportLoadedDataToolStripMenuItem";
            this.exportLoadedDataToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.exportLoadedDataToolStripMenuItem.Text = "E&xport loaded data to original format";
            this.exportLoadedDataToolStripMenuItem.Click += new System.EventHandler(this.exportLoadedDataToolStripMenuItem_Click);
            // 
            // exportAllLocalDataToOriginalFormatToolStripMenuItem
            // 
            this.exportAllLocalDataToOriginalFormatToolStripMenuItem.Name = "exportAllLocalDataToOriginalFormatToolStripMenuItem";
            this.exportAllLocalDataToOriginalFormatToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.exportAllLocalDataToOriginalFormatToolStripMenuItem.Text = "&Export all local data to original format";
            this.exportAllLocalDataToOriginalFormatToolStripMenuItem.Click += new System.EventHandler(this.exportAllLocalDataToOriginalFormatToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.toolStripMenuItem3,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.contentsToolStripMenuItem.Text = "&Contents...";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(127, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.SystemColors.MenuBar;
            this.panel.Controls.Add(this.tabMain);
            this.panel.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel.Location = new System.Drawing.Point(760, 24);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(200, 648);
            this.panel.TabIndex = 5;
            // 
            // tabMain
            // 
            this.tabMain.AccessibleName = "";
            this.tabMain.Controls.Add(this.tabPage1);
            this.tabMain.Controls.Add(this.tabPage2);
            this.tabMain.Controls.Add(this.tabPage3);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(200, 648);
            this.tabMain.TabIndex = 14;
            this.tabMain.Tag = "";
            this.tabMain.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabMain_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.listBoxStocks);
            this.tabPage1.Controls.Add(this.panelLabel);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(192, 622);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Stocks";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // listBoxStocks
            // 
            this.listBoxStocks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxStocks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxStocks.FormattingEnabled = true;
            this.listBoxStocks.Location = new System.Drawing.Point(3, 45);
            this.listBoxStocks.Name = "listBoxStocks";
            this.listBoxStocks.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxStocks.Size = new System.Drawing.Size(186, 494);
            this.listBoxStocks.TabIndex = 0;
            this.listBoxStocks.DoubleClick += new System.EventHandler(this.listBoxStocks_DoubleClick);
            // 
            // panelLabel
            // 
            this.panelLabel.Controls.Add(this.label2);
            this.panelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLabel.Location = new System.Drawing.Point(3, 3);
            this.panelLabel.Name = "panelLabel";
            this.panelLabel.Size = new System.Drawing.Size(186, 42);
            this.panelLabel.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.Location = new System.Drawing.Point(3, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 17);
            this.label2.TabIndex = 4;
            this.label2.Text = "Loaded stocks:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonRenderStocks);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 551);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(186, 68);
            this.panel1.TabIndex = 8;
            // 
            // buttonRenderStocks
            // 
            this.buttonRenderStocks.Location = new System.Drawing.Point(57, 5);
            this.buttonRenderStocks.Name = "buttonRenderStocks";
            this.buttonRenderStocks.Size = new System.Drawing.Size(75, 26);
            this.buttonRenderStocks.TabIndex = 5;
            this.buttonRenderStocks.Text = "Render";
            this.buttonRenderStocks.UseVisualStyleBackColor = true;
            this.buttonRenderStocks.Click += new System.EventHandler(this.buttonRenderStocks_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.MenuBar;
            this.tabPage2.Controls.Add(this.listBoxIndicators);
            this.tabPage2.Controls.Add(this.panel5);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(192, 622);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Indicators";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // listBoxIndicators
            // 
            this.listBoxIndicators.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxIndicators.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxIndicators.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.listBoxIndicators.FormattingEnabled = true;
            this.listBoxIndicators.ItemHeight = 16;
            this.listBoxIndicators.Location = new System.Drawing.Point(3, 48);
            this.listBoxIndicators.Name = "listBoxIndicators";
            this.listBoxIndicators.Size = new System.Drawing.Size(186, 560);
            this.listBoxIndicators.Sorted = true;
            this.listBoxIndicators.TabIndex = 13;
            this.listBoxIndicators.DoubleClick += new System.EventHandler(this.listBoxIndicators_DoubleClick);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.lblAvbleIndicators);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(186, 45);
            this.panel5.TabIndex = 15;
            // 
            // lblAvbleIndicators
            // 
            this.lblAvbleIndicators.AutoSize = true;
            this.lblAvbleIndicators.BackColor = System.Drawing.Color.White;
            this.lblAvbleIndicators.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblAvbleIndicators.Location = new System.Drawing.Point(3, 14);
            this.lblAvbleIndicators.Name = "lblAvbleIndicators";
            this.lblAvbleIndicators.Size = new System.Drawing.Size(155, 17);
            this.lblAvbleIndicators.TabIndex = 14;
            this.lblAvbleIndicators.Text = "Available Indicators:";
            // 
            // tabPage3
            // 
            this.tabPage3.AccessibleName = "options";
            this.tabPage3.Controls.Add(this.mGraphrefresh);
            this.tabPage3.Controls.Add(this.mZoomPanel);
            this.tabPage3.Controls.Add(this.btnOptionsCancel);
            this.tabPage3.Controls.Add(this.btnApply);
            this.tabPage3.Controls.Add(this.btnLineColor);
            this.tabPage3.Controls.Add(this.checkBoxTradeVolume);
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Controls.Add(this.panel2);
            this.tabPage3.Controls.Add(this.btnEditedColor);
            this.tabPage3.Controls.Add(this.lblEditedLineColor);
            this.tabPage3.Controls.Add(this.lblDrawingColor);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(192, 622);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Options";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // mGraphrefresh
            // 
            this.mGraphrefresh.Location = new System.Drawing.Point(9, 389);
            this.mGraphrefresh.Name = "mGraphrefresh";
            this.mGraphrefresh.Size = new System.Drawing.Size(177, 25);
            this.mGraphrefresh.TabIndex = 21;
            this.mGraphrefresh.Text = "Graph refresh";
            this.mGraphrefresh.UseVisualStyleBackColor = true;
            this.mGraphrefresh.Click += new System.EventHandler(this.mGraphrefresh_Click);
            // 
            // mZoomPanel
            // 
            this.mZoomPanel.Controls.Add(this.mRadioButton6Month);
            this.mZoomPanel.Controls.Add(this.mRadioButtonMonth);
            this.mZoomPanel.Controls.Add(this.mRadioButton3Month);
            this.mZoomPanel.Controls.Add(this.mButtonNext);
            this.mZoomPanel.Controls.Add(this.mButtonPrev);
            this.mZoomPanel.Location = new System.Drawing.Point(9, 313);
            this.mZoomPanel.Name = "mZoomPanel";
            this.mZoomPanel.Size = new System.Drawing.Size(175, 70);
            this.mZoomPanel.TabIndex = 20;
            // 
            // mRadioButton6Month
            // 
            this.mRadioButton6Month.AutoSize = true;
            this.mRadioButton6Month.Location = new System.Drawing.Point(10, 46);
            this.mRadioButton6Month.Name = "mRadioButton6Month";
            this.mRadioButton6Month.Size = new System.Drawing.Size(64, 17);
            this.mRadioButton6Month.TabIndex = 5;
            this.mRadioButton6Month.TabStop = true;
            this.mRadioButton6Month.Text = "6 Month";
            this.mRadioButton6Month.UseVisualStyleBackColor = true;
            // 
            // mRadioButtonMonth
            // 
            this.mRadioButtonMonth.AutoSize = true;
            this.mRadioButtonMonth.Location = new System.Drawing.Point(10, 8);
            this.mRadioButtonMonth.Name = "mRadioButtonMonth";
            this.mRadioButtonMonth.Size = new System.Drawing.Size(55, 17);
            this.mRadioButtonMonth.TabIndex = 4;
            this.mRadioButtonMonth.TabStop = true;
            this.mRadioButtonMonth.Text = "Month";
            this.mRadioButtonMonth.UseVisualStyleBackColor = true;
            // 
            // mRadioButton3Month
            // 
            this.mRadioButton3Month.AutoSize = true;
            this.mRadioButton3Month.Checked = true;
            this.mRadioButton3Month.Location = new System.Drawing.Point(10, 27);
            this.mRadioButton3Month.Name = "mRadioButton3Month";
            this.mRadioButton3Month.Size = new System.Drawing.Size(64, 17);
            this.mRadioButton3Month.TabIndex = 3;
            this.mRadioButton3Month.TabStop = true;
            this.mRadioButton3Month.Text = "3 Month";
            this.mRadioButton3Month.UseVisualStyleBackColor = true;
            // 
            // mButtonNext
            // 
            this.mButtonNext.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.mButtonNext.Location = new System.Drawing.Point(127, 24);
            this.mButtonNext.Name = "mButtonNext";
            this.mButtonNext.Size = new System.Drawing.Size(39, 23);
            this.mButtonNext.TabIndex = 2;
            this.mButtonNext.Text = "Next";
            this.mButtonNext.UseVisualStyleBackColor = true;
            this.mButtonNext.Click += new System.EventHandler(this.mButtonNext_Click);
            // 
            // mButtonPrev
            // 
            this.mButtonPrev.Location = new System.Drawing.Point(82, 25);
            this.mButtonPrev.Name = "mButtonPrev";
            this.mButtonPrev.Size = new System.Drawing.Size(39, 23);
            this.mButtonPrev.TabIndex = 0;
            this.mButtonPrev.Text = "Prev";
            this.mButtonPrev.UseVisualStyleBackColor = true;
            this.mButtonPrev.Click += new System.EventHandler(this.mButtonPrev_Click);
            // 
            // btnOptionsCancel
            // 
            this.btnOptionsCancel.Location = new System.Drawing.Point(96, 582);
            this.btnOptionsCancel.Name = "btnOptionsCancel";
            this.btnOptionsCancel.Size = new System.Drawing.Size(75, 35);
            this.btnOptionsCancel.TabIndex = 19;
            this.btnOptionsCancel.Text = "Reset to default";
            this.btnOptionsCancel.UseVisualStyleBackColor = true;
            this.btnOptionsCancel.Click += new System.EventHandler(this.btnOptionsCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(11, 582);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 35);
            this.btnApply.TabIndex = 18;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnLineColor
            // 
            this.btnLineColor.Location = new System.Drawing.Point(37, 486);
            this.btnLineColor.Name = "btnLineColor";
            this.btnLineColor.Size = new System.Drawing.Size(102, 23);
            this.btnLineColor.TabIndex = 17;
            this.btnLineColor.UseVisualStyleBackColor = true;
            this.btnLineColor.Click += new System.EventHandler(this.btnLineColor_Click_1);
            // 
            // checkBoxTradeVolume
            // 
            this.checkBoxTradeVolume.AutoSize = true;
            this.checkBoxTradeVolume.Location = new System.Drawing.Point(9, 428);
            this.checkBoxTradeVolume.Name = "checkBoxTradeVolume";
            this.checkBoxTradeVolume.Size = new System.Drawing.Size(144, 17);
            this.checkBoxTradeVolume.TabIndex = 16;
            this.checkBoxTradeVolume.Text = "Show trade volume chart";
            this.checkBoxTradeVolume.UseVisualStyleBackColor = true;
            this.checkBoxTradeVolume.CheckedChanged += new System.EventHandler(this.checkBoxTradeVolume_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.dateTimePickerTo);
            this.panel4.Controls.Add(this.labelChooseDate);
            this.panel4.Controls.Add(this.labelDateTo);
            this.panel4.Controls.Add(this.labelDateFrom);
            this.panel4.Controls.Add(this.dateTimePickerFrom);
            this.panel4.Location = new System.Drawing.Point(9, 188);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(175, 119);
            this.panel4.TabIndex = 15;
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerTo.Location = new System.Drawing.Point(54, 87);
            this.dateTimePickerTo.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dateTimePickerTo.MinDate = new System.DateTime(1950, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(106, 20);
            this.dateTimePickerTo.TabIndex = 6;
            // 
            // labelChooseDate
            // 
            this.labelChooseDate.AutoSize = true;
            this.labelChooseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.labelChooseDate.Location = new System.Drawing.Point(25, 10);
            this.labelChooseDate.Name = "labelChooseDate";
            this.labelChooseDate.Size = new System.Drawing.Size(126, 13);
            this.labelChooseDate.TabIndex = 9;
            this.labelChooseDate.Text = "date range to display";
            this.labelChooseDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDateTo
            // 
            this.labelDateTo.AutoSize = true;
            this.labelDateTo.Location = new System.Drawing.Point(14, 92);
            this.labelDateTo.Name = "labelDateTo";
            this.labelDateTo.Size = new System.Drawing.Size(23, 13);
            this.labelDateTo.TabIndex = 8;
            this.labelDateTo.Text = "To:";
            // 
            // labelDateFrom
            // 
            this.labelDateFrom.AutoSize = true;
            this.labelDateFrom.Location = new System.Drawing.Point(14, 46);
            this.labelDateFrom.Name = "labelDateFrom";
            this.labelDateFrom.Size = new System.Drawing.Size(33, 13);
            this.labelDateFrom.TabIndex = 7;
            this.labelDateFrom.Text = "From:";
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(52, 42);
            this.dateTimePickerFrom.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dateTimePickerFrom.MinDate = new System.DateTime(1940, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(108, 20);
            this.dateTimePickerFrom.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioButtonDrawingMode);
            this.panel3.Controls.Add(this.radioButtonEditMode);
            this.panel3.Controls.Add(this.radioButtonZoomMode);
            this.panel3.Location = new System.Drawing.Point(9, 98);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(175, 84);
            this.panel3.TabIndex = 9;
            // 
            // radioButtonDrawingMode
            // 
            this.radioButtonDrawingMode.AutoSize = true;
            this.radioButtonDrawingMode.Location = new System.Drawing.Point(17, 11);
            this.radioButtonDrawingMode.Name = "radioButtonDrawingMode";
            this.radioButtonDrawingMode.Size = new System.Drawing.Size(94, 17);
            this.radioButtonDrawingMode.TabIndex = 1;
            this.radioButtonDrawingMode.TabStop = true;
            this.radioButtonDrawingMode.Text = "Drawing Mode";
            this.radioButtonDrawingMode.UseVisualStyleBackColor = true;
            this.radioButtonDrawingMode.CheckedChanged += new System.EventHandler(this.radioButtonDrawingMode_CheckedChanged);
            // 
            // radioButtonEditMode
            // 
            this.radioButtonEditMode.AutoSize = true;
            this.radioButtonEditMode.Location = new System.Drawing.Point(17, 57);
            this.radioButtonEditMode.Name = "radioButtonEditMode";
            this.radioButtonEditMode.Size = new System.Drawing.Size(73, 17);
            this.radioButtonEditMode.TabIndex = 0;
            this.radioButtonEditMode.TabStop = true;
            this.radioButtonEditMode.Text = "Edit Mode";
            this.radioButtonEditMode.UseVisualStyleBackColor = true;
            this.radioButtonEditMode.CheckedChanged += new System.EventHandler(this.radioButtonEditMode_CheckedChanged);
            // 
            // radioButtonZoomMode
            // 
            this.radioButtonZoomMode.AutoSize = true;
            this.radioButtonZoomMode.Location = new System.Drawing.Point(17, 34);
            this.radioButtonZoomMode.Name = "radioButtonZoomMode";
            this.radioButtonZoomMode.Size = new System.Drawing.Size(82, 17);
            this.radioButtonZoomMode.TabIndex = 0;
            this.radioButtonZoomMode.TabStop = true;
            this.radioButtonZoomMode.Text = "Zoom Mode";
            this.radioButtonZoomMode.UseVisualStyleBackColor = true;
            this.radioButtonZoomMode.CheckedChanged += new System.EventHandler(this.radioButtonZoomMode_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButtonLine);
            this.panel2.Controls.Add(this.radioButtonHiLow);
            this.panel2.Controls.Add(this.radioButtonCandleChart);
            this.panel2.Location = new System.Drawing.Point(9, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(175, 75);
            this.panel2.TabIndex = 8;
            // 
            // radioButtonLine
            // 
            this.radioButtonLine.AutoSize = true;
            this.radioButtonLine.Location = new System.Drawing.Point(14, 48);
            this.radioButtonLine.Name = "radioButtonLine";
            this.radioButtonLine.Size = new System.Drawing.Size(73, 17);
            this.radioButtonLine.TabIndex = 2;
            this.radioButtonLine.TabStop = true;
            this.radioButtonLine.Text = "Line Chart";
            this.radioButtonLine.UseVisualStyleBackColor = true;
            this.radioButtonLine.CheckedChanged += new System.EventHandler(this.radioButtonLine_CheckedChanged);
            // 
            // radioButtonHiLow
            // 
            this.radioButtonHiLow.AutoSize = true;
            this.radioButtonHiLow.Location = new System.Drawing.Point(13, 7);
            this.radioButtonHiLow.Name = "radioButtonHiLow";
            this.radioButtonHiLow.Size = new System.Drawing.Size(86, 17);
            this.radioButtonHiLow.TabIndex = 0;
            this.radioButtonHiLow.TabStop = true;
            this.radioButtonHiLow.Text = "Hi-Low Chart";
            this.radioButtonHiLow.UseVisualStyleBackColor = true;
            this.radioButtonHiLow.CheckedChanged += new System.EventHandler(this.radioButtonHiLow_CheckedChanged);
            // 
            // radioButtonCandleChart
            // 
            this.radioButtonCandleChart.AutoSize = true;
            this.radioButtonCandleChart.Location = new System.Drawing.Point(14, 28);
            this.radioButtonCandleChart.Name = "radioButtonCandleChart";
            this.radioButtonCandleChart.Size = new System.Drawing.Size(86, 17);
            this.radioButtonCandleChart.TabIndex = 1;
            this.radioButtonCandleChart.Text = "Candle Chart";
            this.radioButtonCandleChart.UseVisualStyleBackColor = true;
            this.radioButtonCandleChart.CheckedChanged += new System.EventHandler(this.radioButtonCandleChart_CheckedChanged);
            // 
            // btnEditedColor
            // 
            this.btnEditedColor.Location = new System.Drawing.Point(37, 547);
            this.btnEditedColor.Name = "btnEditedColor";
            this.btnEditedColor.Size = new System.Drawing.Size(102, 23);
            this.btnEditedColor.TabIndex = 7;
            this.btnEditedColor.UseVisualStyleBackColor = true;
            this.btnEditedColor.Click += new System.EventHandler(this.btnEditedColor_Click);
            // 
            // lblEditedLineColor
            // 
            this.lblEditedLineColor.Location = new System.Drawing.Point(6, 518);
            this.lblEditedLineColor.Name = "lblEditedLineColor";
            this.lblEditedLineColor.Size = new System.Drawing.Size(180, 29);
            this.lblEditedLineColor.TabIndex = 6;
            this.lblEditedLineColor.Text = "Choose the color of edited line on the graph:";
            // 
            // lblDrawingColor
            // 
            this.lblDrawingColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblDrawingColor.Location = new System.Drawing.Point(6, 456);
            this.lblDrawingColor.Name = "lblDrawingColor";
            this.lblDrawingColor.Size = new System.Drawing.Size(180, 29);
            this.lblDrawingColor.TabIndex = 1;
            this.lblDrawingColor.Text = "Choose the color of manual line on the graph:";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xml";
            this.saveFileDialog.Filter = "Project files (*.xml)|*.xml";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "xml";
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Project files (*.xml)|*.xml";
            // 
            // colorDialog1
            // 
            this.colorDialog1.FullOpen = true;
            // 
            // formMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::IndicatorAnalysis.IndicatorAnalysisApp.Properties.Resources.logo;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(960, 672);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.menuStripMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "formMainForm";
            this.Text = "Indicator Analysis";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.MdiChildActivate += new System.EventHandler(this.IndicatorAnalysisMainForm_MdiChildActivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IndicatorAnalysisMainForm_FormClosing);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.panel.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panelLabel.ResumeLayout(false);
            this.panelLabel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.mZoomPanel.ResumeLayout(false);
            this.mZoomPanel.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem dataDownloaderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getStocksDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadallLocalDataToolStripMenuItem;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.ListBox listBoxStocks;
        private System.Windows.Forms.Button buttonRenderStocks;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem exportLoadedDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportAllLocalDataToOriginalFormatToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ListBox listBoxIndicators;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label lblAvbleIndicators;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panelLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDrawingColor;
        private System.Windows.Forms.Label lblEditedLineColor;
        private System.Windows.Forms.Button btnEditedColor;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioButtonLine;
        private System.Windows.Forms.RadioButton radioButtonHiLow;
        private System.Windows.Forms.RadioButton radioButtonCandleChart;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton radioButtonDrawingMode;
        private System.Windows.Forms.RadioButton radioButtonZoomMode;
        private System.Windows.Forms.Label labelChooseDate;
        private System.Windows.Forms.Label labelDateTo;
        private System.Windows.Forms.Label labelDateFrom;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox checkBoxTradeVolume;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Button btnLineColor;
        private System.Windows.Forms.Button btnOptionsCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton radioButtonEditMode;
        private System.Windows.Forms.Panel mZoomPanel;
        private System.Windows.Forms.RadioButton mRadioButton6Month;
        private System.Windows.Forms.RadioButton mRadioButtonMonth;
        private System.Windows.Forms.RadioButton mRadioButton3Month;
        private System.Windows.Forms.Button mButtonNext;
        private System.Windows.Forms.Button mButtonPrev;
        private System.Windows.Forms.Button mGraphrefresh;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    }
}
