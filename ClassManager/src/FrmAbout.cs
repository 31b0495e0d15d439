/*
 * A fixed dialog with one label and one button. OK, Enter and Escape all close it, because the
 * button is both the accept and the cancel button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClassManager
{
	/// <summary>
	/// The program's name and its text.
	/// </summary>
	public class FrmAbout : FrmBaseMain
	{
		private System.Windows.Forms.Label labelTekst;
		private System.Windows.Forms.Button buttonOK;

		public FrmAbout()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelTekst = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelTekst
			// 
			this.labelTekst.Location = new System.Drawing.Point(8, 8);
			this.labelTekst.Name = "labelTekst";
			this.labelTekst.Size = new System.Drawing.Size(300, 48);
			this.labelTekst.TabIndex = 0;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(220, 88);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 24);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// FrmAbout
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(316, 120);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelTekst,
																		  this.buttonOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The base calls this on every load, so the label stays empty until the window is first
		/// shown.
		/// </summary>
		public override void UpdateLocalizedText()
		{
			Text = GetLocText("FrmAbout_Caption");
			labelTekst.Text = GetLocText("FrmAbout_labelTekst");
			buttonOK.Text = GetLocText("FrmAbout_buttonOK");
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
