/*
 * A modal dialog collects a password after a connection failure. DoInit stores the failed
 * connection's error and enables View only when there is one. OK sets HasPassword and ThePassword
 * and closes. Cancel closes through its DialogResult without touching either field, so the caller
 * tells a typed password from a cancel by reading HasPassword after the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace ClassManager
{
	/// <summary>
	/// Asks for the database password when the connection names a user and could not be opened.
	/// </summary>
	public class FrmPassword : FrmBaseMain
	{
		private System.Windows.Forms.Label labelPromptPassword;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonView;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// The error from DoInit, kept so View can show it later.
		/// </summary>
		private OleDbException gOleError;

		/// <summary>
		/// Set only by OK; on a new form it stays false after Cancel, so even an empty password
		/// counts as an answer.
		/// </summary>
		public bool HasPassword;
		public string ThePassword;

		public FrmPassword()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelPromptPassword = new System.Windows.Forms.Label();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonView = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelPromptPassword
			// 
			this.labelPromptPassword.Location = new System.Drawing.Point(8, 8);
			this.labelPromptPassword.Name = "labelPromptPassword";
			this.labelPromptPassword.Size = new System.Drawing.Size(276, 32);
			this.labelPromptPassword.TabIndex = 0;
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(8, 48);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(80, 20);
			this.labelPassword.TabIndex = 1;
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(92, 46);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(192, 20);
			this.textBoxPassword.TabIndex = 2;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(8, 80);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(88, 24);
			this.buttonOk.TabIndex = 3;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonView
			// 
			this.buttonView.Location = new System.Drawing.Point(102, 80);
			this.buttonView.Name = "buttonView";
			this.buttonView.Size = new System.Drawing.Size(88, 24);
			this.buttonView.TabIndex = 4;
			this.buttonView.Click += new System.EventHandler(this.buttonView_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(196, 80);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 24);
			this.buttonCancel.TabIndex = 5;
			// 
			// FrmPassword
			// 
			this.AcceptButton = this.buttonOk;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(292, 112);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelPromptPassword,
																		  this.labelPassword,
																		  this.textBoxPassword,
																		  this.buttonOk,
																		  this.buttonView,
																		  this.buttonCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmPassword";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Takes the error of the failed connection, which View shows.
		/// </summary>
		public void DoInit(OleDbException pOleError)
		{
			gOleError = pOleError;
			// When the error is null View is disabled, because there would be nothing to show.
			buttonView.Enabled = pOleError != null;
		}

		public override void UpdateLocalizedText()
		{
			Text = GetLocText("FrmPassword_Caption");
			labelPromptPassword.Text = GetLocText("FrmPassword_labelPromptPassword");
			labelPassword.Text = GetLocText("FrmPassword_labelPassword");
			buttonOk.Text = GetLocText("FrmPassword_buttonOk");
			buttonView.Text = GetLocText("FrmPassword_buttonView");
			buttonCancel.Text = GetLocText("FrmPassword_buttonCancel");
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			HasPassword = true;
			ThePassword = textBoxPassword.Text;
			Close();
		}

		private void buttonView_Click(object sender, System.EventArgs e)
		{
			FrmDatabaseError pFrmDatabaseError = new FrmDatabaseError();
			// The stored error goes to the separate error dialog together with two localized
			// messages.
			pFrmDatabaseError.DoInit(GetLocText("FrmPassword_Mesg_ErrorInConnect"), GetLocText("FrmPassword_Mesg_ErrorMesg"), "", gOleError);
			pFrmDatabaseError.ShowDialog(this);
		}
	}
}
