/*
 * Splash dialog centred on screen with no control box, a fixed border and no taskbar entry; one
 * label fills the client area and shows its text centred.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClassManager
{
	/// <summary>
	/// Shown while the main window builds; the main window closes it when it has loaded.
	/// </summary>
	public class FrmStartUpScreen : FrmBaseMain
	{
		private System.Windows.Forms.Label labelMessage;

		public FrmStartUpScreen()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelMessage = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelMessage
			// 
			this.labelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.TabIndex = 0;
			this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FrmStartUpScreen
			// 
			this.ClientSize = new System.Drawing.Size(360, 120);
			this.ControlBox = false;
			this.Controls.Add(this.labelMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FrmStartUpScreen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Fills both strings from GetLocText, with keys built from the form name and the form name
		/// plus control name.
		/// </summary>
		public override void UpdateLocalizedText()
		{
			Text = GetLocText("FrmStartUpScreen_Caption");
			labelMessage.Text = GetLocText("FrmStartUpScreen_labelMessage");
		}
	}
}
