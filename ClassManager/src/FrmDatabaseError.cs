/*
 * Shows a database failure in a dialog: a label carries the place and text of the error, and a
 * list holds the internal details. The checkbox switches the window between a short height that
 * stops below the checkbox and a doubled height that reveals the list. The OleDbException overload
 * of DoInit also writes every detail to the shared DebugToTile instance and ends with a marker
 * line. The string overload only shows the one internal message it is given.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

namespace ClassManager
{
	/// <summary>
	/// This class can receive errors form any database access
	/// and diplay the error infromation. The error info can be marked as
	/// private to this exception but still useful for debugging and
	/// for conveying how the error occured to the developer.
	/// </summary>
	public class FrmDatabaseError : ClassManager.FrmBaseMain
	{
		/// <summary>
		/// Holds the shared debug sink from GetInstance, which DoInit writes error details to.
		/// </summary>
		private DebugToTile MyDebug = DebugToTile.GetInstance();
		private System.Windows.Forms.ListBox listBoxInternal;
		private System.Windows.Forms.Label labelError;
		private System.Windows.Forms.CheckBox checkBoxInternal;
		private System.Windows.Forms.Button buttonOK;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmDatabaseError()
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDatabaseError));
			this.listBoxInternal = new System.Windows.Forms.ListBox();
			this.labelError = new System.Windows.Forms.Label();
			this.checkBoxInternal = new System.Windows.Forms.CheckBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listBoxInternal
			// 
			this.listBoxInternal.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.listBoxInternal.HorizontalScrollbar = true;
			this.listBoxInternal.IntegralHeight = false;
			this.listBoxInternal.Location = new System.Drawing.Point(6, 137);
			this.listBoxInternal.Name = "listBoxInternal";
			this.listBoxInternal.Size = new System.Drawing.Size(280, 120);
			this.listBoxInternal.TabIndex = 7;
			// 
			// labelError
			// 
			this.labelError.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.labelError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelError.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelError.Location = new System.Drawing.Point(6, 9);
			this.labelError.Name = "labelError";
			this.labelError.Size = new System.Drawing.Size(280, 56);
			this.labelError.TabIndex = 6;
			// 
			// checkBoxInternal
			// 
			this.checkBoxInternal.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxInternal.Location = new System.Drawing.Point(6, 105);
			this.checkBoxInternal.Name = "checkBoxInternal";
			this.checkBoxInternal.Size = new System.Drawing.Size(272, 24);
			this.checkBoxInternal.TabIndex = 5;
			this.checkBoxInternal.Text = "View Internal Error";
			this.checkBoxInternal.CheckedChanged += new System.EventHandler(this.checkBoxInternal_CheckedChanged);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.Location = new System.Drawing.Point(86, 73);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 24);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// FrmDatabaseError
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.listBoxInternal,
																		  this.labelError,
																		  this.checkBoxInternal,
																		  this.buttonOK});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmDatabaseError";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "FrmDatabaseError";
			this.ResumeLayout(false);

		}
		#endregion

		#region Controls
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Toggling the checkbox resizes the form right away, so the list shows or hides without
		/// reopening the dialog.
		/// </summary>
		private void checkBoxInternal_CheckedChanged(object sender, System.EventArgs e)
		{
			SetFormSize();
		}
		#endregion

		#region Form set up

		/// <summary>
		/// The small height is the checkbox's bottom edge plus two border widths, the caption bar
		/// and a 10-pixel margin, and the full height doubles it. For example, Top 105, Height 24,
		/// border 1 and caption 18 give 105+24+2+18+10=159 small and 318 full. The list starts at
		/// 137, so its rows show only at full height.
		/// </summary>
		void SetFormSize()
		{
			if (checkBoxInternal.Checked)
			{
				Height = (checkBoxInternal.Top +
					checkBoxInternal.Height +
					SystemInformation.BorderSize.Height * 2 +
					SystemInformation.CaptionHeight + 10) * 2; // Full height
			}
			else
			{
				Height = checkBoxInternal.Top +
					checkBoxInternal.Height +
					SystemInformation.BorderSize.Height * 2 +
					SystemInformation.CaptionHeight + 10; // Small Height
			}
		}

		public override void UpdateLocalizedText()
		{
			Text = GetLocText("FrmDBError_Caption");
			buttonOK.Text = GetLocText("FrmDBError_buttonOK");
			checkBoxInternal.Text = GetLocText("FrmDBError_CheckBoxInternal");
		}
		#endregion

		#region Exuction Errors

		public void DoInit(string ErrorPlace, string ErrorText, string SQL, OleDbException pe)
		{
			// Applies the collapsed size first, because the checkbox starts unchecked. Only this
			// overload does this.
			SetFormSize();
			
			MyDebug.DoError(string.Format("Database Error Message - {0}\n{1}", ErrorPlace, ErrorText));

			labelError.Text = ErrorPlace + "\n" + ErrorText;

			listBoxInternal.Items.Clear();
			listBoxInternal.Items.Add(GetLocText("FrmDBError_List_SQLStatement")+SQL );
			// Each OleDbError adds three rows: message, native error and SQL state. The same
			// values are also sent to the debug log.
			for (int nInd=0;nInd<pe.Errors.Count;nInd++)
			{
				listBoxInternal.Items.Add(GetLocText("FrmDBError_List_Error")+pe.Errors[nInd].Message );
				listBoxInternal.Items.Add(GetLocText("FrmDBError_List_NativeError")+
					pe.Errors[nInd].NativeError.ToString() );
				listBoxInternal.Items.Add(GetLocText("FrmDBError_List_SQLState")+
					pe.Errors[nInd].SQLState.ToString() );

				MyDebug.DoError(string.Format("Error:{0}", pe.Errors[nInd].Message));
				MyDebug.DoError(string.Format("Native error:{0}", pe.Errors[nInd].NativeError.ToString()));
				MyDebug.DoError(string.Format("SQL State:{0}", pe.Errors[nInd].SQLState.ToString()));
				// Note the error related data in a list
			}
			listBoxInternal.Items.Add(GetLocText("FrmDBError_List_ErrorCode")+pe.ErrorCode.ToString() );
			listBoxInternal.Items.Add(GetLocText("FrmDBError_List_Source")+pe.Source );
			MyDebug.DoError(string.Format("SQL:{0}", SQL));
			MyDebug.DoError(string.Format("ErrorCode:{0}", pe.ErrorCode.ToString()));
			MyDebug.DoError(string.Format("Source:{0}", pe.Source));
			MyDebug.DoError("<<<<<<<<<<<<<<<<<<<<");
		}

		public void DoInit(string ErrorPlace, string ErrorText, string InternalError)
		{
			labelError.Text = ErrorPlace + "\n" + ErrorText;

			listBoxInternal.Items.Clear();
			listBoxInternal.Items.Add( InternalError );
		}
		#endregion

	}
}
