/*
 * A dialog that either creates a new database on the current connection under a typed name or lets
 * the user choose Update instead, reporting the choice through ReturnValue and ReturnValueOK. The
 * caller reads these after the dialog closes. Typing a name enables CREATE and disables Update; an
 * empty box does the reverse. CREATE builds a CREATE DATABASE statement, quoting the name when
 * needed, and runs it through the shared NCS_DataBase instance. The dialog closes only when that
 * statement succeeds.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace ClassManager
{
	/// <summary>
	/// Summary description for FrmNewDatabase.
	/// </summary>
	public class FrmNewDatabase : FrmBaseMain
	{
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonExit;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.GroupBox groupBoxDatabase;
		private System.Windows.Forms.Label labelCreate;
		private System.Windows.Forms.Button buttonUpdate;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private ClassManagerTool Cst = new ClassManagerTool();
		private NCS_DataBase LessonDb = NCS_DataBase.GetInstance();

		/// <summary>
		/// NewDB follows a successful create, Update follows the Update button, and Cancel follows
		/// the Cancel button.
		/// </summary>
		public enum ReturnValues : int  	// Enum for retur values
		{
			NewDB,
			Cancel,
			Update
		};

		public FrmNewDatabase()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		/// <summary>
		/// Reset to false on load and set true only by a successful create or by Update, so callers
		/// should check it before trusting ReturnValue.
		/// </summary>
		public bool ReturnValueOK;
		public ReturnValues ReturnValue;

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewDatabase));
			this.labelCreate = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonExit = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.groupBoxDatabase = new System.Windows.Forms.GroupBox();
			this.buttonUpdate = new System.Windows.Forms.Button();
			this.groupBoxDatabase.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelCreate
			// 
			this.labelCreate.FlatStyle = FlatStyle.System;
			this.labelCreate.Location = new System.Drawing.Point(8, 24);
			this.labelCreate.Name = "labelCreate";
			this.labelCreate.Size = new System.Drawing.Size(472, 64);
			this.labelCreate.TabIndex = 0;
			this.labelCreate.Text = "Create database on current database connection";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(8, 96);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(472, 20);
			this.textBoxName.TabIndex = 1;
			this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
			this.textBoxName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxName_KeyPress);
			this.textBoxName.Enter += new System.EventHandler(this.textBoxName_Enter);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.buttonHelp.FlatStyle = FlatStyle.System;
			this.buttonHelp.Location = new System.Drawing.Point(408, 144);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(88, 24);
			this.buttonHelp.TabIndex = 20;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// buttonExit
			// 
			this.buttonExit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.buttonExit.DialogResult = DialogResult.Cancel;
			this.buttonExit.FlatStyle = FlatStyle.System;
			this.buttonExit.Location = new System.Drawing.Point(312, 144);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(88, 24);
			this.buttonExit.TabIndex = 19;
			this.buttonExit.Text = "Cancel";
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.FlatStyle = FlatStyle.System;
			this.buttonOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.buttonOK.Location = new System.Drawing.Point(120, 144);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 24);
			this.buttonOK.TabIndex = 18;
			this.buttonOK.Text = "CREATE";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// groupBoxDatabase
			// 
			this.groupBoxDatabase.Controls.Add(this.textBoxName);
			this.groupBoxDatabase.Controls.Add(this.labelCreate);
			this.groupBoxDatabase.FlatStyle = FlatStyle.System;
			this.groupBoxDatabase.Location = new System.Drawing.Point(8, 8);
			this.groupBoxDatabase.Name = "groupBoxDatabase";
			this.groupBoxDatabase.Size = new System.Drawing.Size(488, 128);
			this.groupBoxDatabase.TabIndex = 21;
			this.groupBoxDatabase.TabStop = false;
			this.groupBoxDatabase.Text = "New Database";
			// 
			// buttonUpdate
			// 
			this.buttonUpdate.FlatStyle = FlatStyle.System;
			this.buttonUpdate.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.buttonUpdate.Location = new System.Drawing.Point(216, 144);
			this.buttonUpdate.Name = "buttonUpdate";
			this.buttonUpdate.Size = new System.Drawing.Size(88, 24);
			this.buttonUpdate.TabIndex = 2;
			this.buttonUpdate.Text = "Update";
			this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
			// 
			// FrmNewDatabase
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonExit;
			this.ClientSize = new System.Drawing.Size(502, 176);
			this.Controls.Add(this.groupBoxDatabase);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonUpdate);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmNewDatabase";
			this.Text = "FrmNewDatabase";
			this.Load += new System.EventHandler(this.FrmNewDatabase_Load);
			this.Activated += new System.EventHandler(this.FrmNewDatabase_Activated);
			this.groupBoxDatabase.ResumeLayout(false);
			this.groupBoxDatabase.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{

			if (textBoxName.Text.Length == 0)
			{
				MessageBox.Show(GetLocText("FrmNewDatabase_Mesg_TypeaName"), GetLocText("FrmNewDatabase_Mesg_Error"));
				return;
			}
			if( LessonDb.CanCreateDatabase() == false )
			{
				MessageBox.Show(GetLocText("FrmNewDatabase_Mesg_PosibleCreateDB")) ;
			}
			string strSQL;
			// Removing spaces and comparing lengths detects any space, for example "my db" becomes
			// "mydb", length 4 against 5.
			string strDBName = textBoxName.Text.Replace(" ", "");

			//Check space
			if( strDBName.Length != textBoxName.Text.Length || !IsPlainIdentifier(textBoxName.Text))
			{
				// Names with spaces or other characters are wrapped in double quotes, with
				// embedded quotes doubled. For example, my"db becomes CREATE DATABASE "my""db",
				// which keeps the whole name inside one delimited identifier.
				strSQL = "CREATE DATABASE \"" + textBoxName.Text.Replace("\"", "\"\"") + "\"";
			}
			else
			{
				strSQL = "CREATE DATABASE " + textBoxName.Text;
			}
			
			// On failure the dialog stays open with the name still typed.
			if ( LessonDb.ExecuteSQLStatement(strSQL, true) == true)
			{
				ReturnValue = ReturnValues.NewDB; 
				ReturnValueOK = true;
				Close();
			}
			
		}

		/// <summary>
		/// Returns true only when every character is a letter, digit or underscore. Because
		/// char.IsLetterOrDigit accepts Unicode letters, "café" counts as plain. An empty string
		/// returns true, but the OK handler rejects an empty name before this is reached.
		/// </summary>
		private static bool IsPlainIdentifier(string pName)
		{
			foreach (char c in pName)
			{
				if (!char.IsLetterOrDigit(c) && c != '_')
				{
					return false;
				}
			}
			return true;
		}

		private void buttonUpdate_Click(object sender, System.EventArgs e)
		{
			ReturnValue = ReturnValues.Update; 
			ReturnValueOK = true;
			Close();
		}

		private void buttonExit_Click(object sender, System.EventArgs e)
		{
			ReturnValue = ReturnValues.Cancel; 
			ReturnValueOK = false;
			Close();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, this.helpProviderMain.HelpNamespace, HelpNavigator.Topic, this.helpProviderMain.GetHelpKeyword(this));
		}

		private void textBoxName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = Cst.CheckValidTextKey(e.KeyChar);
		}


		private void textBoxName_Enter(object sender, System.EventArgs e)
		{
			textBoxName.SelectAll();

		}

		#region "Set Localized Text"
		private void textBoxName_TextChanged(object sender, System.EventArgs e)
		{
			SetEnabledButton();
		}

		/// <summary>
		/// Runs on load and on every text change, so exactly one of CREATE and Update is enabled at
		/// any time.
		/// </summary>
		private void SetEnabledButton()
		{
			if (textBoxName.Text.Length > 0)
			{
				buttonUpdate.Enabled = false;
				buttonOK.Enabled = true;
			}
			else
			{
				buttonUpdate.Enabled = true;
				buttonOK.Enabled = false;
			}
		}
	
		public override void UpdateLocalizedText()
		{
			this.Text = GetLocText("FrmNewDatabase_Caption");
			this.groupBoxDatabase.Text = GetLocText("FrmNewDatabase_groupBoxDatabase");
			this.labelCreate.Text = GetLocText("FrmNewDatabase_labelCreate");
			this.buttonOK.Text = GetLocText("FrmNewDatabase_buttonOK");
			this.buttonExit.Text= GetLocText("FrmNewDatabase_buttonExit");
			this.buttonHelp.Text = GetLocText("FrmNewDatabase_buttonHelp");
			this.buttonUpdate.Text = GetLocText("FrmNewDatabase_buttonUpdate");
		}

		private void FrmNewDatabase_Load(object sender, System.EventArgs e)
		{
			ReturnValueOK = false;
			SetEnabledButton();
		}

		#endregion

		private void FrmNewDatabase_Activated(object sender, System.EventArgs e)
		{
			this.textBoxName.Focus();
			this.textBoxName.SelectAll();
		}

	}
}
