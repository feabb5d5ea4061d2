/*
 * Dialog that puts an indicator into a property grid and titles the window with its DisplayName.
 * Ok and Cancel only set DialogResult. The grid writes each edit straight into the indicator
 * object, so edits made before Cancel stay on it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IndicatorAnalysis.Indicators;

namespace IndicatorAnalysis.IndicatorAnalysisApp.IndicatorInput
{
	/// <summary>
	/// Modal dialog that shows an indicator's parameters in a property grid; the caller adds the
	/// indicator when the dialog ends with OK.
	/// </summary>
	public class IndicatorInputForm : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		private System.Windows.Forms.PropertyGrid propertyGridIndicator;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		private void InitializeComponent()
		{
			this.propertyGridIndicator = new System.Windows.Forms.PropertyGrid();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// propertyGridIndicator
			// 
			this.propertyGridIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.propertyGridIndicator.Location = new System.Drawing.Point(8, 8);
			this.propertyGridIndicator.Name = "propertyGridIndicator";
			this.propertyGridIndicator.Size = new System.Drawing.Size(320, 220);
			this.propertyGridIndicator.TabIndex = 0;
			this.propertyGridIndicator.ToolbarVisible = false;
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(172, 236);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "&Ok";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(253, 236);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "&Cancel";
			// 
			// IndicatorInputForm
			// 
			this.AcceptButton = this.buttonOk;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(336, 267);
			this.Controls.Add(this.propertyGridIndicator);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IndicatorInputForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Indicator parameters";
			this.ResumeLayout(false);
		}
		#endregion

		private IIndicator mIndicator;

		public IndicatorInputForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The indicator whose parameters are edited; the grid changes it in place.
		/// </summary>
		public IIndicator Indicator
		{
			get { return mIndicator; }
			set
			{
				mIndicator = value;
				propertyGridIndicator.SelectedObject = value;
				// Only a non-null indicator may be assigned, because the title is read from it.
				Text = value.DisplayName;
			}
		}
	}
}
