/*
 * About box whose two labels are filled in the constructor from Application.ProductName and
 * ProductVersion. The one OK button is both the accept and the cancel button, so Enter and Esc
 * both close it with OK.
 */
using System;
using System.Windows.Forms;

namespace IndicatorAnalysis.IndicatorAnalysisApp
{
	/// <summary>
	/// About box: the program's name and version, taken from the assembly.
	/// </summary>
	public class HelpAbout : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Button buttonOk;

		private void InitializeComponent()
		{
			this.labelName = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.labelName.Location = new System.Drawing.Point(12, 15);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(260, 25);
			this.labelName.TabIndex = 0;
			// 
			// labelVersion
			// 
			this.labelVersion.Location = new System.Drawing.Point(12, 48);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(260, 20);
			this.labelVersion.TabIndex = 1;
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(105, 80);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "&Ok";
			// 
			// HelpAbout
			// 
			this.AcceptButton = this.buttonOk;
			this.CancelButton = this.buttonOk;
			this.ClientSize = new System.Drawing.Size(284, 115);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HelpAbout";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}
		#endregion

		public HelpAbout()
		{
			InitializeComponent();
			labelName.Text = Application.ProductName;
			labelVersion.Text = "Version " + Application.ProductVersion;
		}
	}
}
