/*
 * Builds a fixed-size help window with a topic list on the left and, on the right, many labels and
 * links that each belong to one topic and often sit at the same screen position as those of other
 * topics. Each topic handler first calls HideAll to clear the content area and then turns on only
 * its own controls, so one region is reused for every topic. Some links inside the text just
 * forward to another topic's handler. A few links start an external process to open a web page or
 * an e-mail message. The constructor opens the window on the General text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using StockGraphHandler;

namespace IndicatorAnalysis.IndicatorAnalysisApp
{
	/// <summary>
	/// Help window that displays information about the application by topic.
	/// </summary>
	public class HelpScreen : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// These controls are created and placed in InitializeComponent. Many content labels
        /// overlap labels of other topics, so the Visible flags, not the positions, decide which
        /// topic is shown.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkGeneral;
        private System.Windows.Forms.GroupBox groupTopics;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblGeneral;
        private System.Windows.Forms.LinkLabel linkMain;
        private System.Windows.Forms.Label lblMainScreen;
        private System.Windows.Forms.Label lblMainContinue;
        private System.Windows.Forms.LinkLabel linkTabs;
        private System.Windows.Forms.LinkLabel linkIndicator;
        private System.Windows.Forms.Label lblMainContinue2;
        private System.Windows.Forms.Label lbMainlContinue7;
        private System.Windows.Forms.Label lblMainContinue6;
        private System.Windows.Forms.Label lblMainContinue8;
        private System.Windows.Forms.Label lblMainContinue5;
        private System.Windows.Forms.LinkLabel linkDataDownloader;
        private System.Windows.Forms.LinkLabel linkFile;
        private System.Windows.Forms.Label lblMainContinue3;
        private System.Windows.Forms.LinkLabel linkTabsArea;
        private System.Windows.Forms.Label labelTabsArea;
        private System.Windows.Forms.Label labelTabsArea2;
        private System.Windows.Forms.Label labelTabsArea3;
        private System.Windows.Forms.Label labelIndicators;
        private System.Windows.Forms.LinkLabel linkROC;
        private System.Windows.Forms.LinkLabel linkMovingAverages;
        private System.Windows.Forms.LinkLabel linkMomentum;
        private System.Windows.Forms.LinkLabel linkIndicators;
        private System.Windows.Forms.Label labelTabsArea4;
        private System.Windows.Forms.Label labelTabsArea5;
        private System.Windows.Forms.Label labelTabsArea6;
        private System.Windows.Forms.Label labelTabsArea7;
        private System.Windows.Forms.Label labelTabsArea8;
        private System.Windows.Forms.Label labelTabsArea9;
        private System.Windows.Forms.Label labelIndicators2;
        private System.Windows.Forms.Label labelOptions;
        private System.Windows.Forms.Label labelGeneral;
        private System.Windows.Forms.Label labelGeneralDisplay;
        private System.Windows.Forms.Label labelDataDownloader;
        private System.Windows.Forms.Label labelDataDownLoaderDisplay;
        private System.Windows.Forms.Label labelDataDown;
        private System.Windows.Forms.Label labelDataDown2;
        private System.Windows.Forms.Label labelDataDown3;
        private System.Windows.Forms.Label labelDataDown4;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.LinkLabel linkContact;
        private System.Windows.Forms.LinkLabel linkEmail;
        private System.Windows.Forms.LinkLabel linkEmail2;

		/// <summary>
		/// When disposing explicitly, this releases the designer container's components, then lets
		/// the base form free the window and its child controls.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Creates every control, sets its font, position and text, and wires each link's
		/// LinkClicked event to a handler. Longer texts are read from the form's resources under
		/// the control name plus ".Text". Layout is suspended on the group, the panel and the form
		/// while children are added, and resumed at the end so layout runs once all of them are in
		/// place. panel2 is docked left and holds the topic group and the Close button; all other
		/// controls are added directly to the form.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpScreen));
            this.linkGeneral = new System.Windows.Forms.LinkLabel();
            this.groupTopics = new System.Windows.Forms.GroupBox();
            this.linkIndicators = new System.Windows.Forms.LinkLabel();
            this.linkTabsArea = new System.Windows.Forms.LinkLabel();
            this.linkMain = new System.Windows.Forms.LinkLabel();
            this.lblGeneral = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblMainScreen = new System.Windows.Forms.Label();
            this.linkTabs = new System.Windows.Forms.LinkLabel();
            this.lblMainContinue = new System.Windows.Forms.Label();
            this.linkIndicator = new System.Windows.Forms.LinkLabel();
            this.lblMainContinue2 = new System.Windows.Forms.Label();
            this.lblMainContinue6 = new System.Windows.Forms.Label();
            this.lbMainlContinue7 = new System.Windows.Forms.Label();
            this.lblMainContinue8 = new System.Windows.Forms.Label();
            this.lblMainContinue5 = new System.Windows.Forms.Label();
            this.linkFile = new System.Windows.Forms.LinkLabel();
            this.linkDataDownloader = new System.Windows.Forms.LinkLabel();
            this.lblMainContinue3 = new System.Windows.Forms.Label();
            this.labelTabsArea = new System.Windows.Forms.Label();
            this.labelTabsArea2 = new System.Windows.Forms.Label();
            this.labelTabsArea3 = new System.Windows.Forms.Label();
            this.labelIndicators = new System.Windows.Forms.Label();
            this.linkROC = new System.Windows.Forms.LinkLabel();
            this.linkMovingAverages = new System.Windows.Forms.LinkLabel();
            this.linkMomentum = new System.Windows.Forms.LinkLabel();
            this.labelTabsArea4 = new System.Windows.Forms.Label();
            this.labelTabsArea5 = new System.Windows.Forms.Label();
            this.labelTabsArea6 = new System.Windows.Forms.Label();
            this.labelTabsArea7 = new System.Windows.Forms.Label();
            this.labelTabsArea8 = new System.Windows.Forms.Label();
            this.labelTabsArea9 = new System.Windows.Forms.Label();
            this.labelIndicators2 = new System.Windows.Forms.Label();
            this.labelOptions = new System.Windows.Forms.Label();
            this.labelGeneral = new System.Windows.Forms.Label();
            this.labelGeneralDisplay = new System.Windows.Forms.Label();
            this.labelDataDownloader = new System.Windows.Forms.Label();
            this.labelDataDownLoaderDisplay = new System.Windows.Forms.Label();
            this.labelDataDown = new System.Windows.Forms.Label();
            this.labelDataDown2 = new System.Windows.Forms.Label();
            this.labelDataDown3 = new System.Windows.Forms.Label();
            this.labelDataDown4 = new System.Windows.Forms.Label();
            this.linkContact = new System.Windows.Forms.LinkLabel();
            this.linkEmail = new System.Windows.Forms.LinkLabel();
            this.linkEmail2 = new System.Windows.Forms.LinkLabel();
            this.groupTopics.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkGeneral
            // 
            this.linkGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.linkGeneral.Location = new System.Drawing.Point(43, 43);
            this.linkGeneral.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkGeneral.Name = "linkGeneral";
            this.linkGeneral.Size = new System.Drawing.Size(88, 18);
            this.linkGeneral.TabIndex = 0;
            this.linkGeneral.TabStop = true;
            this.linkGeneral.Text = "General";
            this.linkGeneral.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkGeneral.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGeneral_LinkClicked);
            // 
            // groupTopics
            // 
            this.groupTopics.Controls.Add(this.linkContact);
            this.groupTopics.Controls.Add(this.linkIndicators);
            this.groupTopics.Controls.Add(this.linkTabsArea);
            this.groupTopics.Controls.Add(this.linkMain);
            this.groupTopics.Controls.Add(this.linkGeneral);
            this.groupTopics.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.groupTopics.Location = new System.Drawing.Point(4, 4);
            this.groupTopics.Margin = new System.Windows.Forms.Padding(4);
            this.groupTopics.Name = "groupTopics";
            this.groupTopics.Padding = new System.Windows.Forms.Padding(4);
            this.groupTopics.Size = new System.Drawing.Size(177, 384);
            this.groupTopics.TabIndex = 1;
            this.groupTopics.TabStop = false;
            this.groupTopics.Text = "Topics";
            // 
            // linkIndicators
            // 
            this.linkIndicators.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.linkIndicators.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.linkIndicators.Location = new System.Drawing.Point(43, 211);
            this.linkIndicators.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkIndicators.Name = "linkIndicators";
            this.linkIndicators.Size = new System.Drawing.Size(88, 18);
            this.linkIndicators.TabIndex = 4;
            this.linkIndicators.TabStop = true;
            this.linkIndicators.Text = "Indicators";
            this.linkIndicators.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkIndicators.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkIndicators_LinkClicked);
            // 
            // linkTabsArea
            // 
            this.linkTabsArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.linkTabsArea.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.linkTabsArea.Location = new System.Drawing.Point(43, 155);
            this.linkTabsArea.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkTabsArea.Name = "linkTabsArea";
            this.linkTabsArea.Size = new System.Drawing.Size(88, 18);
            this.linkTabsArea.TabIndex = 3;
            this.linkTabsArea.TabStop = true;
            this.linkTabsArea.Text = "Tabs area";
            this.linkTabsArea.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkTabsArea.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTabsArea_LinkClicked);
            // 
            // linkMain
            // 
            this.linkMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.linkMain.Location = new System.Drawing.Point(43, 99);
            this.linkMain.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkMain.Name = "linkMain";
            this.linkMain.Size = new System.Drawing.Size(88, 18);
            this.linkMain.TabIndex = 1;
            this.linkMain.TabStop = true;
            this.linkMain.Text = "MainScreen";
            this.linkMain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkMain.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMain_LinkClicked);
            // 
            // lblGeneral
            // 
            this.lblGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.lblGeneral.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblGeneral.Location = new System.Drawing.Point(262, 118);
            this.lblGeneral.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGeneral.Name = "lblGeneral";
            this.lblGeneral.Size = new System.Drawing.Size(539, 282);
            this.lblGeneral.TabIndex = 0;
            this.lblGeneral.Text = resources.GetString("lblGeneral.Text");
            this.lblGeneral.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.groupTopics);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(190, 605);
            this.panel2.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(50, 426);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 43;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblMainScreen
            // 
            this.lblMainScreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.lblMainScreen.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblMainScreen.Location = new System.Drawing.Point(253, 142);
            this.lblMainScreen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMainScreen.Name = "lblMainScreen";
            this.lblMainScreen.Size = new System.Drawing.Size(478, 18);
            this.lblMainScreen.TabIndex = 1;
            this.lblMainScreen.Text = "The main screen is divided for 2 main regions: the graphs area,and the";
            this.lblMainScreen.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // linkTabs
            // 
            this.linkTabs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.linkTabs.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.linkTabs.LinkColor = System.Drawing.Color.Green;
            this.linkTabs.Location = new System.Drawing.Point(720, 142);
            this.linkTabs.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkTabs.Name = "linkTabs";
            this.linkTabs.Size = new System.Drawing.Size(78, 18);
            this.linkTabs.TabIndex = 2;
            this.linkTabs.TabStop = true;
            this.linkTabs.Text = "Tabs area.";
            this.linkTabs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkTabs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTabs_LinkClicked);
            // 
            // lblMainContinue
            // 
            this.lblMainContinue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.lblMainContinue.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblMainContinue.Location = new System.Drawing.Point(262, 160);
            this.lblMainContinue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMainContinue.Name = "lblMainContinue";
            this.lblMainContinue.Size = new System.Drawing.Size(587, 19);
            this.lblMainContinue.TabIndex = 3;
            this.lblMainContinue.Text = "Each stock chart that will be chosen to be drawn,will be displayed on the graphs" +
                " area.Any ";
            this.lblMainContinue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkIndicator
            // 
            this.linkIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.linkIndicator.LinkColor = System.Drawing.Color.Green;
            this.linkIndicator.Location = new System.Drawing.Point(262, 175);
            this.linkIndicator.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkIndicator.Name = "linkIndicator";
            this.linkIndicator.Size = new System.Drawing.Size(132, 29);
            this.linkIndicator.TabIndex = 4;
            this.linkIndicator.TabStop = true;
            this.linkIndicator.Text = "Technical Indicator";
            this.linkIndicator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkIndicator.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkIndicator_LinkClicked);
            // 
            // lblMainContinue2
            // 
            this.lblMainContinue2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.lblMainContinue2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblMainContinue2.Location = new System.Drawing.Point(392, 181);
            this.lblMainContinue2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMainContinue2.Name = "lblMainContinue2";
            this.lblMainContinue2.Size = new System.Drawing.Size(457, 23);
            this.lblMainContinue2.TabIndex = 6;
            this.lblMainContinue2.Text = "will be displayed on the stock chart itself,or behind it,depends on the ";
            // 
            // lblMainContinue6
            // 
            this.lblMainContinue6.AutoSize = true;
            this.lblMainContinue6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.lblMainContinue6.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblMainContinue6.Location = new System.Drawing.Point(253, 429);
            this.lblMainContinue6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMainContinue6.Name = "lblMainContinue6";
            this.lblMainContinue6.Size = new System.Drawing.Size(311, 17);
            this.lblMainContinue6.TabIndex = 10;
            this.lblMainContinue6.Text = "Save - save the current stock charts workspace.";
            // 
            // lbMainlContinue7
            // 
            this.lbMainlContinue7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.lbMainlContinue7.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbMainlContinue7.Location = new System.Drawing.Point(253, 460);
            this.lbMainlContinue7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMainlContinue7.Name = "lbMainlContinue7";
            this.lbMainlContinue7.Size = new System.Drawing.Size(447, 54);
            this.lbMainlContinue7.TabIndex = 11;
            this.lbMainlContinue7.Text = "Save As - save the current stock charts workspace as a different file name.";
            // 
            // lblMainContinue8
            // 
            this.lblMainContinue8.AutoSize = true;
            this.lblMainContinue8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.lblMainContinue8.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblMainContinue8.Location = new System.Drawing.Point(253, 559);
            this.lblMainContinue8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMainContinue8.Name = "lblMainContinue8";
            this.lblMainContinue8.Size = new System.Drawing.Size(237, 17);
            this.lblMainContinue8.TabIndex = 12;
            this.lblMainContinue8.Text = "Exit (alt + F4) - close the application.";
            // 
            // lblMainContinue5
            // 
            this.lblMainContinue5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.lblMainContinue5.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblMainContinue5.Location = new System.Drawing.Point(253, 514);
            this.lblMainContinue5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMainContinue5.Name = "lblMainContinue5";
            this.lblMainContinue5.Size = new System.Drawing.Size(443, 30);
            this.lblMainContinue5.TabIndex = 16;
            this.lblMainContinue5.Text = "Open (ctrl + O) - open an existing stock charts workspace.";
            // 
            // linkFile
            // 
            this.linkFile.AutoSize = true;
            this.linkFile.LinkColor = System.Drawing.Color.Green;
            this.linkFile.Location = new System.Drawing.Point(460, 255);
            this.linkFile.Name = "linkFile";
            this.linkFile.Size = new System.Drawing.Size(30, 17);
            this.linkFile.TabIndex = 17;
            this.linkFile.TabStop = true;
            this.linkFile.Text = "File";
            this.linkFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkFile_LinkClicked);
            // 
            // linkDataDownloader
            // 
            this.linkDataDownloader.AutoSize = true;
            this.linkDataDownloader.LinkColor = System.Drawing.Color.Green;
            this.linkDataDownloader.Location = new System.Drawing.Point(460, 297);
            this.linkDataDownloader.Name = "linkDataDownloader";
            this.linkDataDownloader.Size = new System.Drawing.Size(113, 17);
            this.linkDataDownloader.TabIndex = 18;
            this.linkDataDownloader.TabStop = true;
            this.linkDataDownloader.Text = "DataDownloader";
            this.linkDataDownloader.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDataDownloader_LinkClicked);
            // 
            // lblMainContinue3
            // 
            this.lblMainContinue3.AutoSize = true;
            this.lblMainContinue3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblMainContinue3.Location = new System.Drawing.Point(262, 204);
            this.lblMainContinue3.Name = "lblMainContinue3";
            this.lblMainContinue3.Size = new System.Drawing.Size(386, 17);
            this.lblMainContinue3.TabIndex = 19;
            this.lblMainContinue3.Text = "specific indicator. The toolbar includes the following options ";
            // 
            // labelTabsArea
            // 
            this.labelTabsArea.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelTabsArea.Location = new System.Drawing.Point(253, 47);
            this.labelTabsArea.Name = "labelTabsArea";
            this.labelTabsArea.Size = new System.Drawing.Size(587, 18);
            this.labelTabsArea.TabIndex = 20;
            this.labelTabsArea.Text = "The tabs area is made up of 3 parts: ";
            // 
            // labelTabsArea2
            // 
            this.labelTabsArea2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelTabsArea2.Location = new System.Drawing.Point(253, 88);
            this.labelTabsArea2.Name = "labelTabsArea2";
            this.labelTabsArea2.Size = new System.Drawing.Size(568, 44);
            this.labelTabsArea2.TabIndex = 21;
            this.labelTabsArea2.Text = "Stocks:  this tab displays all the currently available stocks in the database.cli" +
                "ck one or more stock and press the \"Render\" button to display their prices.";
            // 
            // labelTabsArea3
            // 
            this.labelTabsArea3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelTabsArea3.Location = new System.Drawing.Point(253, 142);
            this.labelTabsArea3.Name = "labelTabsArea3";
            this.labelTabsArea3.Size = new System.Drawing.Size(568, 76);
            this.labelTabsArea3.TabIndex = 22;
            this.labelTabsArea3.Text = resources.GetString("labelTabsArea3.Text");
            // 
            // labelIndicators
            // 
            this.labelIndicators.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelIndicators.Location = new System.Drawing.Point(253, 132);
            this.labelIndicators.Name = "labelIndicators";
            this.labelIndicators.Size = new System.Drawing.Size(608, 80);
            this.labelIndicators.TabIndex = 23;
            this.labelIndicators.Text = resources.GetString("labelIndicators.Text");
            // 
            // linkROC
            // 
            this.linkROC.AutoSize = true;
            this.linkROC.Location = new System.Drawing.Point(452, 272);
            this.linkROC.Name = "linkROC";
            this.linkROC.Size = new System.Drawing.Size(149, 17);
            this.linkROC.TabIndex = 24;
            this.linkROC.TabStop = true;
            this.linkROC.Text = "ROC (Rate of change)";
            this.linkROC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // linkMovingAverages
            // 
            this.linkMovingAverages.AutoSize = true;
            this.linkMovingAverages.Location = new System.Drawing.Point(456, 323);
            this.linkMovingAverages.Name = "linkMovingAverages";
            this.linkMovingAverages.Size = new System.Drawing.Size(117, 17);
            this.linkMovingAverages.TabIndex = 25;
            this.linkMovingAverages.TabStop = true;
            this.linkMovingAverages.Text = "Moving Averages";
            this.linkMovingAverages.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMovingAverages_LinkClicked);
            // 
            // linkMomentum
            // 
            this.linkMomentum.AutoSize = true;
            this.linkMomentum.Location = new System.Drawing.Point(476, 371);
            this.linkMomentum.Name = "linkMomentum";
            this.linkMomentum.Size = new System.Drawing.Size(77, 17);
            this.linkMomentum.TabIndex = 26;
            this.linkMomentum.TabStop = true;
            this.linkMomentum.Text = "Momentum";
            this.linkMomentum.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMomentum_LinkClicked);
            // 
            // labelTabsArea4
            // 
            this.labelTabsArea4.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelTabsArea4.Location = new System.Drawing.Point(253, 228);
            this.labelTabsArea4.Name = "labelTabsArea4";
            this.labelTabsArea4.Size = new System.Drawing.Size(549, 143);
            this.labelTabsArea4.TabIndex = 27;
            this.labelTabsArea4.Text = resources.GetString("labelTabsArea4.Text");
            // 
            // labelTabsArea5
            // 
            this.labelTabsArea5.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelTabsArea5.Location = new System.Drawing.Point(253, 377);
            this.labelTabsArea5.Name = "labelTabsArea5";
            this.labelTabsArea5.Size = new System.Drawing.Size(545, 52);
            this.labelTabsArea5.TabIndex = 28;
            this.labelTabsArea5.Text = resources.GetString("labelTabsArea5.Text");
            // 
            // labelTabsArea6
            // 
            this.labelTabsArea6.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelTabsArea6.Location = new System.Drawing.Point(253, 443);
            this.labelTabsArea6.Name = "labelTabsArea6";
            this.labelTabsArea6.Size = new System.Drawing.Size(524, 17);
            this.labelTabsArea6.TabIndex = 29;
            this.labelTabsArea6.Text = "Dates range - choose the range of dates,which the stock data will be displayed";
            // 
            // labelTabsArea7
            // 
            this.labelTabsArea7.AutoSize = true;
            this.labelTabsArea7.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelTabsArea7.Location = new System.Drawing.Point(253, 469);
            this.labelTabsArea7.Name = "labelTabsArea7";
            this.labelTabsArea7.Size = new System.Drawing.Size(671, 17);
            this.labelTabsArea7.TabIndex = 30;
            this.labelTabsArea7.Text = "Period Of time - you can choose to display in each frame - one month,3 months or" +
                " 6 months of stock data";
            // 
            // labelTabsArea8
            // 
            this.labelTabsArea8.AutoSize = true;
            this.labelTabsArea8.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelTabsArea8.Location = new System.Drawing.Point(253, 497);
            this.labelTabsArea8.Name = "labelTabsArea8";
            this.labelTabsArea8.Size = new System.Drawing.Size(601, 17);
            this.labelTabsArea8.TabIndex = 31;
            this.labelTabsArea8.Text = "Show trade volume chart - indicated whether to display the volume chart behind t" +
                "he stock data";
            // 
            // labelTabsArea9
            // 
            this.labelTabsArea9.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelTabsArea9.Location = new System.Drawing.Point(253, 520);
            this.labelTabsArea9.Name = "labelTabsArea9";
            this.labelTabsArea9.Size = new System.Drawing.Size(601, 39);
            this.labelTabsArea9.TabIndex = 32;
            this.labelTabsArea9.Text = "color of manual line and color of edited line will determine which color the manu" +
                "al line will have when drawn,and which color it has while editing";
            // 
            // labelIndicators2
            // 
            this.labelIndicators2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelIndicators2.Location = new System.Drawing.Point(340, 212);
            this.labelIndicators2.Name = "labelIndicators2";
            this.labelIndicators2.Size = new System.Drawing.Size(401, 23);
            this.labelIndicators2.TabIndex = 33;
            this.labelIndicators2.Text = "Click the following links to get more info from the internet:";
            // 
            // labelOptions
            // 
            this.labelOptions.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelOptions.Location = new System.Drawing.Point(253, 88);
            this.labelOptions.Name = "labelOptions";
            this.labelOptions.Size = new System.Drawing.Size(601, 18);
            this.labelOptions.TabIndex = 34;
            this.labelOptions.Text = "Options:  ";
            // 
            // labelGeneral
            // 
            this.labelGeneral.AutoSize = true;
            this.labelGeneral.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelGeneral.Location = new System.Drawing.Point(287, 118);
            this.labelGeneral.Name = "labelGeneral";
            this.labelGeneral.Size = new System.Drawing.Size(67, 17);
            this.labelGeneral.TabIndex = 35;
            this.labelGeneral.Text = "General: ";
            // 
            // labelGeneralDisplay
            // 
            this.labelGeneralDisplay.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelGeneralDisplay.Location = new System.Drawing.Point(287, 139);
            this.labelGeneralDisplay.Name = "labelGeneralDisplay";
            this.labelGeneralDisplay.Size = new System.Drawing.Size(587, 116);
            this.labelGeneralDisplay.TabIndex = 36;
            this.labelGeneralDisplay.Text = resources.GetString("labelGeneralDisplay.Text");
            // 
            // labelDataDownloader
            // 
            this.labelDataDownloader.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelDataDownloader.Location = new System.Drawing.Point(287, 255);
            this.labelDataDownloader.Name = "labelDataDownloader";
            this.labelDataDownloader.Size = new System.Drawing.Size(131, 20);
            this.labelDataDownloader.TabIndex = 37;
            this.labelDataDownloader.Text = "Data DownLoader: ";
            // 
            // labelDataDownLoaderDisplay
            // 
            this.labelDataDownLoaderDisplay.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelDataDownLoaderDisplay.Location = new System.Drawing.Point(287, 275);
            this.labelDataDownLoaderDisplay.Name = "labelDataDownLoaderDisplay";
            this.labelDataDownLoaderDisplay.Size = new System.Drawing.Size(545, 125);
            this.labelDataDownLoaderDisplay.TabIndex = 38;
            this.labelDataDownLoaderDisplay.Text = resources.GetString("labelDataDownLoaderDisplay.Text");
            // 
            // labelDataDown
            // 
            this.labelDataDown.Location = new System.Drawing.Point(253, 175);
            this.labelDataDown.Name = "labelDataDown";
            this.labelDataDown.Size = new System.Drawing.Size(608, 55);
            this.labelDataDown.TabIndex = 39;
            this.labelDataDown.Text = "Load All local data - loads all the existing stocks in the database to the Stock" +
                "s tab on the right side of the screen ";
            // 
            // labelDataDown2
            // 
            this.labelDataDown2.Location = new System.Drawing.Point(253, 88);
            this.labelDataDown2.Name = "labelDataDown2";
            this.labelDataDown2.Size = new System.Drawing.Size(608, 72);
            this.labelDataDown2.TabIndex = 40;
            this.labelDataDown2.Text = resources.GetString("labelDataDown2.Text");
            // 
            // labelDataDown3
            // 
            this.labelDataDown3.Location = new System.Drawing.Point(253, 245);
            this.labelDataDown3.Name = "labelDataDown3";
            this.labelDataDown3.Size = new System.Drawing.Size(608, 55);
            this.labelDataDown3.TabIndex = 41;
            this.labelDataDown3.Text = "Exportl loaded data to original format -  create a CSV file per loaded stock,to " +
                "the directory that was chosen.these files can be viewed by Microsft Excel.";
            // 
            // labelDataDown4
            // 
            this.labelDataDown4.Location = new System.Drawing.Point(253, 315);
            this.labelDataDown4.Name = "labelDataDown4";
            this.labelDataDown4.Size = new System.Drawing.Size(608, 55);
            this.labelDataDown4.TabIndex = 42;
            this.labelDataDown4.Text = "Exportl all local data to original format -  create a CSV file per existing stoc" +
                "k,to the directory that was chosen.these files can be viewed by Microsft Excel.";
            // 
            // linkContact
            // 
            this.linkContact.AutoSize = true;
            this.linkContact.Location = new System.Drawing.Point(48, 268);
            this.linkContact.Name = "linkContact";
            this.linkContact.Size = new System.Drawing.Size(73, 16);
            this.linkContact.TabIndex = 43;
            this.linkContact.TabStop = true;
            this.linkContact.Text = "Contact Us";
            this.linkContact.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContact_LinkClicked);
            // 
            // linkEmail
            // 
            this.linkEmail.AutoSize = true;
            this.linkEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.linkEmail.Location = new System.Drawing.Point(437, 221);
            this.linkEmail.Name = "linkEmail";
            this.linkEmail.Size = new System.Drawing.Size(127, 16);
            this.linkEmail.TabIndex = 43;
            this.linkEmail.TabStop = true;
            this.linkEmail.Text = "contact.one@mail.example";
            this.linkEmail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEmail_LinkClicked);
            // 
            // linkEmail2
            // 
            this.linkEmail2.AutoSize = true;
            this.linkEmail2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.linkEmail2.Location = new System.Drawing.Point(437, 259);
            this.linkEmail2.Name = "linkEmail2";
            this.linkEmail2.Size = new System.Drawing.Size(127, 16);
            this.linkEmail2.TabIndex = 44;
            this.linkEmail2.TabStop = true;
            this.linkEmail2.Text = "contact.two@mail.example";
            this.linkEmail2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkEmail2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEmail2_LinkClicked);
            // 
            // HelpScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Snow;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(979, 605);
            this.Controls.Add(this.linkEmail2);
            this.Controls.Add(this.linkEmail);
            this.Controls.Add(this.labelDataDown4);
            this.Controls.Add(this.labelDataDown3);
            this.Controls.Add(this.labelDataDown2);
            this.Controls.Add(this.labelDataDown);
            this.Controls.Add(this.labelDataDownLoaderDisplay);
            this.Controls.Add(this.labelDataDownloader);
            this.Controls.Add(this.labelGeneralDisplay);
            this.Controls.Add(this.labelGeneral);
            this.Controls.Add(this.labelOptions);
            this.Controls.Add(this.labelIndicators2);
            this.Controls.Add(this.labelTabsArea9);
            this.Controls.Add(this.labelTabsArea8);
            this.Controls.Add(this.labelTabsArea7);
            this.Controls.Add(this.labelTabsArea6);
            this.Controls.Add(this.labelTabsArea5);
            this.Controls.Add(this.labelTabsArea4);
            this.Controls.Add(this.linkMomentum);
            this.Controls.Add(this.linkMovingAverages);
            this.Controls.Add(this.linkROC);
            this.Controls.Add(this.labelIndicators);
            this.Controls.Add(this.labelTabsArea3);
            this.Controls.Add(this.labelTabsArea2);
            this.Controls.Add(this.labelTabsArea);
            this.Controls.Add(this.lblMainContinue3);
            this.Controls.Add(this.lblMainContinue6);
            this.Controls.Add(this.linkTabs);
            this.Controls.Add(this.linkFile);
            this.Controls.Add(this.linkDataDownloader);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblMainContinue8);
            this.Controls.Add(this.lblMainContinue5);
            this.Controls.Add(this.lbMainlContinue7);
            this.Controls.Add(this.lblGeneral);
            this.Controls.Add(this.lblMainScreen);
            this.Controls.Add(this.lblMainContinue);
            this.Controls.Add(this.linkIndicator);
            this.Controls.Add(this.lblMainContinue2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "HelpScreen";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "HelpScreen";
            this.TopMost = true;
            this.groupTopics.ResumeLayout(false);
            this.groupTopics.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        #region Constructors
        /// <summary>
        /// Constructor - Creates a new instance of a HelpScreen
        /// </summary>
        public HelpScreen()
        {
            // HideAll reads the control fields that InitializeComponent assigns, so it must run
            // afterwards. Called earlier, those fields would still be null.
            InitializeComponent();
            HideAll();
            // The Close button starts hidden. No method in this form shows it again, because
            // HideAll and the topic handlers never touch it.
            btnClose.Visible = false;
            // This gives the same view as clicking the General topic link.
            lblGeneral.Visible = true;
        }
        #endregion

        #region Events
        /// <summary>
        /// Displays the relevant information on the current screen
        /// </summary>
        /// <param name="sender">A link label on the form has been clicked on</param>
        /// <param name="e">Contains information about the LinkLabel that has been clicked on</param>
        private void linkGeneral_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The same two steps as at startup: clear every topic, then show the single General
            // text label.
            HideAll();
            lblGeneral.Visible = true;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Hides all the labels
        /// </summary>
        private void HideAll()
        {
            // Hides every topic-content control, including the e-mail links and the indicator web
            // links. The topic links Tabs area, Indicators and Contact Us are not touched here and
            // keep their current visibility. A new content control must be added to this list. If
            // it is not, it stays on screen over the topics that share its position, for example
            // labelTabsArea2, labelOptions and labelDataDown2, which all sit at (253, 88).
            lblMainScreen.Visible = false;
            lblMainContinue2.Visible = false;
            lblMainContinue3.Visible = false;
            linkEmail.Visible = false;
            linkEmail2.Visible = false;
            lblMainContinue5.Visible = false;
            lblMainContinue6.Visible = false;
            lbMainlContinue7.Visible = false;
            labelIndicators.Visible = false;
            labelTabsArea.Visible = false;
            labelTabsArea2.Visible = false;
            labelTabsArea3.Visible = false;
            labelTabsArea4.Visible = false;
            labelTabsArea5.Visible = false;
            labelTabsArea6.Visible = false;
            labelTabsArea7.Visible = false;
            labelTabsArea8.Visible = false;
            labelTabsArea9.Visible = false;
            labelDataDown.Visible = false;
            labelDataDown2.Visible = false;
            labelDataDown3.Visible = false;
            labelDataDown4.Visible = false;
            linkROC.Visible = false;
            labelGeneral.Visible = false;
            labelGeneralDisplay.Visible = false;
            labelOptions.Visible = false;
            labelDataDownloader.Visible = false;
            labelDataDownLoaderDisplay.Visible = false;
            labelIndicators2.Visible = false;
            linkMovingAverages.Visible = false;
            linkMomentum.Visible = false;
            lblMainContinue8.Visible = false;
            lblMainContinue.Visible = false;
            lblGeneral.Visible = false;
            linkFile.Visible = false;
            linkDataDownloader.Visible = false;
            linkIndicator.Visible = false;
            linkTabs.Visible = false;
            // General and MainScreen are forced visible on every topic switch rather than left as
            // they were.
            linkGeneral.Visible = true;
            linkMain.Visible = true;
        }
        #endregion

        /// <summary>
        /// Calls the HideAll method and then displays the labels that are relevant to the current screen
        /// </summary>
        /// <param name="sender">A link label on the form has been clicked on</param>
        /// <param name="e">Contains information about the LinkLabel that has been clicked on</param>
        private void linkMain_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // MainScreen shows its text plus four green in-text links: Tabs area., Technical
            // Indicator, File and DataDownloader. Each of these jumps to another topic.
            HideAll();
            lblMainScreen.Visible = true;
            lblMainContinue.Visible = true;
            lblMainContinue2.Visible = true;
            lblMainContinue3.Visible = true;
            linkDataDownloader.Visible = true;
            linkFile.Visible = true;
            linkIndicator.Visible = true;
            linkTabs.Visible = true;

        }

        /// <summary>
        /// Opens the web site related to the current category in a browser
        /// </summary>
        /// <param name="sender">A link label on the form has been clicked on</param>
        /// <param name="e">Contains information about the LinkLabel that has been clicked on</param>
        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Starts the browser executable named in the call and passes the page address as its
            // command-line argument. The page describes the ROC indicator.
            string path = "http://stockcharts.com/education/IndicatorAnalysis/indic_ROC.htm";
            System.Diagnostics.Process.Start("IExplore.exe", path);
        }

        /// <summary>
        /// Opens the web site related to the current category in a browser
        /// </summary>
        /// <param name="sender">A link label on the form has been clicked on</param>
        /// <param name="e">Contains information about the LinkLabel that has been clicked on</param>
		private void linkMovingAverages_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
            // Same launch pattern as the ROC link, with the moving-averages page as the argument.
            string path = "http://stockcharts.com/education/IndicatorAnalysis/indic_movingAvg.html";
			System.Diagnostics.Process.Start("IExplore.exe", path);
		}

        /// <summary>
        /// Opens the web site related to the current category in a browser
        /// </summary>
        /// <param name="sender">A link label on the form has been clicked on</param>
        /// <param name="e">Contains information about the LinkLabel that has been clicked on</param>
		private void linkMomentum_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Same launch pattern again, with the momentum page as the argument.
			string path = "http://www.metaquotes.net/techanalysis/indicators/momentum";
			System.Diagnostics.Process.Start("IExplore.exe", path); 
		}

        /// <summary>
        /// Calls the HideAll method and then displays the labels that are relevant to the current screen
        /// </summary>
        /// <param name="sender">A link label on the form has been clicked on</param>
        /// <param name="e">Contains information about the LinkLabel that has been clicked on</param>
        private void linkIndicators_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Shows the Indicators text, the prompt line and three web links. Each web link opens
            // its page through its own handler.
            HideAll();
            labelIndicators.Visible = true;
            labelIndicators2.Visible = true;
            linkROC.Visible = true;
            linkMomentum.Visible = true;
            linkMovingAverages.Visible = true;
        }

        /// <summary>
        /// Shows the indicators topic
        /// </summary>
        /// <param name="sender">A link label on the form has been clicked on</param>
        /// <param name="e">Contains information about the LinkLabel that has been clicked on</param>
		private void linkIndicator_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
            // Passes the same sender and event args on. The target handler ignores both, so this
            // behaves exactly like clicking the Indicators topic link.
            linkIndicators_LinkClicked(sender, e);
		}

        /// <summary>
        /// Calls the HideAll method and then displays the labels that are relevant to the current screen
        /// </summary>
        /// <param name="sender">A link label on the form has been clicked on</param>
        /// <param name="e">Contains information about the LinkLabel that has been clicked on</param>
        private void linkTabsArea_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Shows all nine tab-area labels, labelTabsArea through labelTabsArea9. For example,
            // clicking "Tabs area." inside the MainScreen text goes linkTabs_LinkClicked, then
            // this method, then HideAll, and finally these nine labels become visible.
            HideAll();
            labelTabsArea.Visible = true;
            labelTabsArea2.Visible = true;
            labelTabsArea3.Visible = true;
            labelTabsArea4.Visible = true;
            labelTabsArea5.Visible = true;
            labelTabsArea6.Visible = true;
            labelTabsArea7.Visible = true;
            labelTabsArea8.Visible = true;
            labelTabsArea9.Visible = true;
        }

        /// <summary>
        /// Shows the tabs area topic
        /// </summary>
        /// <param name="sender">A link label on the form has been clicked on</param>
        /// <param name="e">Contains information about the LinkLabel that has been clicked on</param>
		private void linkTabs_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Forwards to the Tabs area topic. This link appears only on the MainScreen topic.
			linkTabsArea_LinkClicked(sender, e);		
		}

        /// <summary>
        /// Calls the HideAll method and then displays the labels that are relevant to the current screen
        /// </summary>
        /// <param name="sender">A link label on the form has been clicked on</param>
        /// <param name="e">Contains information about the LinkLabel that has been clicked on</param>
        private void linkFile_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The File topic lists the menu items Open, Save, Save As and Exit, together with the
            // General and Data DownLoader descriptions. labelOptions here uses the same spot as
            // labelTabsArea2 and labelDataDown2, so the HideAll call above is what keeps them from
            // overlapping.
            HideAll();
            labelOptions.Visible = true;
            labelDataDownloader.Visible = true;
            labelDataDownLoaderDisplay.Visible = true;
            labelGeneral.Visible = true;
            labelGeneralDisplay.Visible = true;
            lblMainContinue5.Visible = true;
            lbMainlContinue7.Visible = true;
            lblMainContinue6.Visible = true;
            lblMainContinue8.Visible = true;
        }

        /// <summary>
        /// Calls the HideAll method and then displays the labels that are relevant to the current screen
        /// </summary>
        /// <param name="sender">A link label on the form has been clicked on</param>
        /// <param name="e">Contains information about the LinkLabel that has been clicked on</param>
        private void linkDataDownloader_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The data-downloader topic shows its four description labels: loading all local data,
            // labelDataDown2's resource text, and the two CSV export options.
            HideAll();
            labelDataDown.Visible = true;
            labelDataDown2.Visible = true;
            labelDataDown3.Visible = true;
            labelDataDown4.Visible = true;
        }

        /// <summary>
        /// Closes the help screen
        /// </summary>
        /// <param name="sender">The close button on the form has been clicked on</param>
        /// <param name="e">Contains information about the button that has been clicked on</param>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Close() ends the window. The button is also the form's CancelButton and carries
            // DialogResult.Cancel.
            Close();
        }

        /// <summary>
        /// Opens an e-mail addressed to the first contact
        /// </summary>
        /// <param name="sender">A link label on the form has been clicked on</param>
        /// <param name="e">Contains information about the LinkLabel that has been clicked on</param>
        private void linkEmail_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Starts the shell handler for a mailto URI, which opens a new message to the first
            // address. This is the same address that linkEmail displays.
            System.Diagnostics.Process.Start("mailto:contact.one@mail.example");
        }

        /// <summary>
        /// Calls the HideAll method and then displays the labels that are relevant to the current screen
        /// </summary>
        /// <param name="sender">A link label on the form has been clicked on</param>
        /// <param name="e">Contains information about the LinkLabel that has been clicked on</param>
        private void linkContact_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The contact topic shows only the two e-mail links, both placed to the right of the
            // topic list.
            HideAll();
            linkEmail.Visible = true;
            linkEmail2.Visible = true;
        }

        /// <summary>
        /// Opens an e-mail addressed to the second contact
        /// </summary>
        /// <param name="sender">A link label on the form has been clicked on</param>
        /// <param name="e">Contains information about the LinkLabel that has been clicked on</param>
        private void linkEmail2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Same mailto launch as the first contact link, using the address shown on linkEmail2.
            System.Diagnostics.Process.Start("mailto:contact.two@mail.example");
        }
    }
}
