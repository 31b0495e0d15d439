/*
 * Loads a text file of student or teacher records, shows them in a list, matches each one to an
 * existing record by AltKey, and writes them to the database, either all at once or for the
 * selected rows only. DoInit must run first: it sets the screen type, takes the caller's list of
 * existing records and creates the pending list. It also sets the per-field width limits from the
 * database column sizes. ReadImportFile parses the file into ImpStuTea records, and UpdateListView
 * flags errors, attaches matches and rebuilds the rows. DoImportAll inserts records in
 * transactions of 50, while DoImport raises Event_ImportStuTea for one record. Both shrink the
 * pending list ArImportStuTea as records succeed, and the flags gDoTerminate, gDoImport and
 * gProtectExistingData steer the form between manual and automatic use.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace ClassManager
{
	
	/// <summary>
	/// FrmStuTeaImportFile handles data passed to the system from files.
	/// </summary>
	public class FrmStuTeaImportFile : ClassManager.FrmBaseMain
	{
		private System.Windows.Forms.GroupBox groupBoxImport;
		private System.Windows.Forms.Label labelWinLogin;
		private System.Windows.Forms.Label labelComLogin;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelAltKey;
		private System.Windows.Forms.Label labelAltInfo;
		private System.Windows.Forms.Button buttonOpenFileDialog;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ContextMenu contextMenuGrid;
		private System.Windows.Forms.MenuItem menuItemValidate;
		private System.Windows.Forms.MenuItem menuItemExclude;
		private System.Windows.Forms.Button buttonImportAll;
		private System.Windows.Forms.StatusBar statusBarImport;
		/// <summary>
		/// Each row's Tag holds the ImpStuTea it shows; the context menu handlers read records back
		/// through it.
		/// </summary>
		private DWListViewSort.ListViewSort listViewImport;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Label labelTeacherProfile;

		/// <summary>
		/// The NetClassShop user configuration - see class ConfigUser for more information.
		/// </summary>
		private UserConfig NCS_UserConfig = UserConfig.GetInstance();

		#region enum ImpError
		/// <summary>
		/// ImportError defines available ImportErrors.
		/// </summary>
		private enum ImpError
		{
			/// <summary>
			/// Pending record with no problem found yet.
			/// </summary>
			NoError,
			/// <summary>
			/// Set by UpdateListView when the parsed name is empty.
			/// </summary>
			MissingName,
			/// <summary>
			/// Set by DoImportAll when the user chose to protect existing data and the row matches
			/// an existing record; the next DoImportAll resets it to NoError.
			/// </summary>
			ReplacePostponed,
			/// <summary>
			/// InsertStuTea returned false for this row.
			/// </summary>
			DatabaseError,
			/// <summary>
			/// ValidateInsert rejected the row; its message is kept in ErrorText.
			/// </summary>
			ErrorText,
			/// <summary>
			/// Inserted during DoImportAll; pass 3 removes such rows from the pending list.
			/// </summary>
			OK_InDatabase
		}
		#endregion enum ImpError
		
		#region class ImpStu
		/// <summary>
		/// class ImpStuTea defines the StuTea information handled by File Import.
		/// </summary>
		private class ImpStuTea
		{
			public String Name;
			public String AltKey;
			public String Comments;
			public String WinLogin;
			public String ComLogin;
			/// <summary>
			/// Only one of TeacherProf and StuLoginName is filled, depending on the screen type;
			/// both come from the sixth field of a line.
			/// </summary>
			public String TeacherProf;
			public String StuLoginName;
			public String ErrorText;
			/// <summary>
			/// -1 while no existing record with the same AltKey has been found; otherwise the ID of
			/// the matched record.
			/// </summary>
			public Int64 ID;
			public ImpError ErrorNo;
			/// <summary>
			/// The matched StuTea from ArStuTea, set together with ID by UpdateListView.
			/// </summary>
			public Object Data;
			
			/// <summary>
			/// Starts with empty strings and ID -1, which means "not matched"; UpdateListView
			/// relies on Name and AltKey having a Length and ToUpper.
			/// </summary>
			public ImpStuTea()
			{
				Name = "";
				AltKey = "";
				Comments = "";
				WinLogin = "";
				ComLogin = "";
				TeacherProf = "";
				StuLoginName = "";
				ErrorText = "";
				ID = -1;
				ErrorNo = ImpError.NoError;
				Data = null;
			}
		}
		#endregion class ImpStu

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set to true when an import started by DoImport has imported all records.
		/// </summary>
		public bool gImportSuccess;
		/// <summary>
		/// Maximum widths passed to ImportUtil.GetField for each field; DoInit sets 10 by default
		/// and then the database column lengths where known.
		/// </summary>
		private int LenName;
		private int LenAltKey;
		private int LenAltInfo;
		private int LenComLogin;
		private int LenWinLogin;
		private int LenTeacherProfile;
		/// <summary>
		/// Chooses student or teacher captions, columns, the sixth field, the help topic and the
		/// saved window location key.
		/// </summary>
		private StuTeaRecordType gScreenType;
		/// <summary>
		/// Pending parsed records; created by DoInit, cleared on every file read, and shrunk by
		/// exclusion and successful imports.
		/// </summary>
		private ArrayList ArImportStuTea;
		/// <summary>
		/// The caller's list object itself, not a copy: rows are matched against it, and newly
		/// imported records are appended to it.
		/// </summary>
		private ArrayList ArStuTea;
		/// <summary>
		/// Checked before each record in pass 2 of DoImportAll to stop the import; once set, the
		/// Close button closes the form instead of asking.
		/// </summary>
		private bool gDoTerminate;
		/// <summary>
		/// True after DoImport(string) read its file: the Load handler then imports at once, and
		/// DoImportAll skips the replace question.
		/// </summary>
		private bool gDoImport;
		/// <summary>
		/// Set when the user answers No to the replace question; matched rows are then postponed
		/// instead of overwritten.
		/// </summary>
		private bool gProtectExistingData;
		private ImportUtil ImpUtil = new ImportUtil();

		#region Initialization
		/// <summary>
		/// Class constructor - creates a new instance of FrmStuTeaImportFile.
		/// </summary>
		public FrmStuTeaImportFile()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used - see Windows Form Designer generated code.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion Initialization


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStuTeaImportFile));
			this.labelTeacherProfile = new System.Windows.Forms.Label();
			this.labelWinLogin = new System.Windows.Forms.Label();
			this.labelComLogin = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.labelAltKey = new System.Windows.Forms.Label();
			this.labelAltInfo = new System.Windows.Forms.Label();
			this.buttonImportAll = new System.Windows.Forms.Button();
			this.buttonOpenFileDialog = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.contextMenuGrid = new System.Windows.Forms.ContextMenu();
			this.menuItemValidate = new System.Windows.Forms.MenuItem();
			this.menuItemExclude = new System.Windows.Forms.MenuItem();
			this.statusBarImport = new System.Windows.Forms.StatusBar();
			this.listViewImport = new DWListViewSort.ListViewSort();
			this.groupBoxImport = new System.Windows.Forms.GroupBox();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.groupBoxImport.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelTeacherProfile
			// 
			this.labelTeacherProfile.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.labelTeacherProfile.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTeacherProfile.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelTeacherProfile.Location = new System.Drawing.Point(16, 144);
			this.labelTeacherProfile.Name = "labelTeacherProfile";
			this.labelTeacherProfile.Size = new System.Drawing.Size(352, 16);
			this.labelTeacherProfile.TabIndex = 22;
			this.labelTeacherProfile.Text = "label4";
			// 
			// labelWinLogin
			// 
			this.labelWinLogin.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.labelWinLogin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelWinLogin.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelWinLogin.Location = new System.Drawing.Point(16, 96);
			this.labelWinLogin.Name = "labelWinLogin";
			this.labelWinLogin.Size = new System.Drawing.Size(352, 16);
			this.labelWinLogin.TabIndex = 21;
			this.labelWinLogin.Text = "label5";
			// 
			// labelComLogin
			// 
			this.labelComLogin.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.labelComLogin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelComLogin.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelComLogin.Location = new System.Drawing.Point(16, 120);
			this.labelComLogin.Name = "labelComLogin";
			this.labelComLogin.Size = new System.Drawing.Size(352, 16);
			this.labelComLogin.TabIndex = 20;
			this.labelComLogin.Text = "label4";
			// 
			// labelName
			// 
			this.labelName.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.labelName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelName.Location = new System.Drawing.Point(16, 24);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(352, 16);
			this.labelName.TabIndex = 17;
			this.labelName.Text = "label1";
			// 
			// labelAltKey
			// 
			this.labelAltKey.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.labelAltKey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAltKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelAltKey.Location = new System.Drawing.Point(16, 48);
			this.labelAltKey.Name = "labelAltKey";
			this.labelAltKey.Size = new System.Drawing.Size(352, 16);
			this.labelAltKey.TabIndex = 18;
			this.labelAltKey.Text = "label2";
			// 
			// labelAltInfo
			// 
			this.labelAltInfo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.labelAltInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAltInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelAltInfo.Location = new System.Drawing.Point(16, 72);
			this.labelAltInfo.Name = "labelAltInfo";
			this.labelAltInfo.Size = new System.Drawing.Size(352, 16);
			this.labelAltInfo.TabIndex = 19;
			this.labelAltInfo.Text = "label3";
			// 
			// buttonImportAll
			// 
			this.buttonImportAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonImportAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonImportAll.Location = new System.Drawing.Point(200, 392);
			this.buttonImportAll.Name = "buttonImportAll";
			this.buttonImportAll.Size = new System.Drawing.Size(88, 24);
			this.buttonImportAll.TabIndex = 42;
			this.buttonImportAll.Text = "Import All";
			this.buttonImportAll.Click += new System.EventHandler(this.buttonImportAll_Click);
			// 
			// buttonOpenFileDialog
			// 
			this.buttonOpenFileDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOpenFileDialog.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOpenFileDialog.Location = new System.Drawing.Point(104, 392);
			this.buttonOpenFileDialog.Name = "buttonOpenFileDialog";
			this.buttonOpenFileDialog.Size = new System.Drawing.Size(88, 24);
			this.buttonOpenFileDialog.TabIndex = 41;
			this.buttonOpenFileDialog.Text = "Browse ...";
			this.buttonOpenFileDialog.Click += new System.EventHandler(this.buttonOpenFileDialog_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(8, 392);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 24);
			this.buttonCancel.TabIndex = 40;
			this.buttonCancel.Text = "Close";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// contextMenuGrid
			// 
			this.contextMenuGrid.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.menuItemValidate,
																							 this.menuItemExclude});
			// 
			// menuItemValidate
			// 
			this.menuItemValidate.Index = 0;
			this.menuItemValidate.Text = "Edit ???";
			this.menuItemValidate.Click += new System.EventHandler(this.menuItemValidate_Click);
			// 
			// menuItemExclude
			// 
			this.menuItemExclude.Index = 1;
			this.menuItemExclude.Text = "Exclude";
			this.menuItemExclude.Click += new System.EventHandler(this.menuItemExclude_Click);
			// 
			// statusBarImport
			// 
			this.statusBarImport.Location = new System.Drawing.Point(0, 422);
			this.statusBarImport.Name = "statusBarImport";
			this.statusBarImport.Size = new System.Drawing.Size(392, 16);
			this.statusBarImport.TabIndex = 28;
			this.statusBarImport.Text = "statusBar1";
			// 
			// listViewImport
			// 
			this.listViewImport.AllowColumnReorder = true;
			this.listViewImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.listViewImport.Location = new System.Drawing.Point(8, 184);
			this.listViewImport.Name = "listViewImport";
			this.listViewImport.Size = new System.Drawing.Size(376, 200);
			this.listViewImport.TabIndex = 29;
			this.listViewImport.UseCompatibleStateImageBehavior = false;
			this.listViewImport.View = System.Windows.Forms.View.Details;
			this.listViewImport.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewImport_MouseUp);
			// 
			// groupBoxImport
			// 
			this.groupBoxImport.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBoxImport.Controls.Add(this.labelTeacherProfile);
			this.groupBoxImport.Controls.Add(this.labelWinLogin);
			this.groupBoxImport.Controls.Add(this.labelComLogin);
			this.groupBoxImport.Controls.Add(this.labelName);
			this.groupBoxImport.Controls.Add(this.labelAltKey);
			this.groupBoxImport.Controls.Add(this.labelAltInfo);
			this.groupBoxImport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxImport.Location = new System.Drawing.Point(8, 8);
			this.groupBoxImport.Name = "groupBoxImport";
			this.groupBoxImport.Size = new System.Drawing.Size(376, 168);
			this.groupBoxImport.TabIndex = 24;
			this.groupBoxImport.TabStop = false;
			this.groupBoxImport.Text = "Import format:";
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonHelp.Location = new System.Drawing.Point(296, 392);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(88, 24);
			this.buttonHelp.TabIndex = 43;
			this.buttonHelp.Text = "&Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// FrmStuTeaImportFile
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(392, 438);
			this.Controls.Add(this.statusBarImport);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.groupBoxImport);
			this.Controls.Add(this.listViewImport);
			this.Controls.Add(this.buttonImportAll);
			this.Controls.Add(this.buttonOpenFileDialog);
			this.Controls.Add(this.buttonHelp);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(400, 472);
			this.Name = "FrmStuTeaImportFile";
			this.Text = "FrmStuTeaImportFile";
			this.Load += new System.EventHandler(this.FrmStuTeaImportFile_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmStuTeaImportFile_Closing);
			this.groupBoxImport.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code
		

		#region Event Handling
		/// <summary>
		/// Event_ImportStuTea will be called when the event ImportStuTea is raised - ie when the
		/// system wants to send new or changed student or teacher information to the server from File Import.
		/// </summary>
		public event ImportStuTeaHandler Event_ImportStuTea;

		/// <summary>
		/// Event_DoEvent will be called when the event DoEvent is raised - ie when actions
		/// external to the FrmStuTeaStart window takes place, requiring an update of this window.
		/// </summary>
		public event ImportStuTea_DoEvent Event_DoEvent;
		#endregion Event Handling

		#region Button event handling

		/// <summary>
		/// Cancel import operation, or terminates if import alle records have been processed.
		/// Window is closed.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Import All is disabled either while DoImportAll runs or for the whole life of an
			// automatic import. In a running import, this click is only handled during the
			// Application.DoEvents call made at each 50-record commit.
			if(!buttonImportAll.Enabled && !gDoTerminate)
			{
				DialogResult MessageResponse = MessageBox.Show(GetLocText("Global_TerminteImport"),GetLocText("Global_TerminteCaption"),MessageBoxButtons.OKCancel);
				if (MessageResponse == DialogResult.OK)
				{
					gDoTerminate = true;	// Set flag to prevent system from finalizing the Import.
				}
				// Cancel leaves the import running and the form open.
				if (MessageResponse == DialogResult.Cancel)
				{
					return;
				}
			}
			else
			{
				// Close screen
				this.Close();
			}
		}
		
		/// <summary>
		/// Browse for specifying new import file.
		/// </summary>
		private void buttonOpenFileDialog_Click(object sender, System.EventArgs e)
		{
			DialogResult MessageResponse;
			// Look for file containing import data
			MessageResponse = openFileDialog.ShowDialog();
			// If file open...
			if (MessageResponse == DialogResult.OK)
			{
				// Replaces the whole pending list with the contents of the chosen file.
				ReadImportFile(openFileDialog.FileName);
			}
		}
	
		/// <summary>
		/// Import all possible records from file. 
		/// </summary>
		private void buttonImportAll_Click(object sender, System.EventArgs e)
		{
			// Disable Screen functions for the time being.
			buttonOpenFileDialog.Enabled = false;
			// With Import All disabled, Close asks before stopping instead of closing (see
			// buttonCancel_Click).
			buttonImportAll.Enabled = false;
			menuItemValidate.Enabled = false;
			menuItemExclude.Enabled = false;

			// Cleared so that a stop from an earlier run does not end this one at its first
			// record.
			gDoTerminate = false;
			DoImportAll();

			// Enable Screen functions again
			buttonOpenFileDialog.Enabled = true;
			// Re-enabled after DoImportAll returns, also when it stopped early or the replace
			// question was cancelled.
			buttonImportAll.Enabled = true;
			menuItemValidate.Enabled = true;
			menuItemExclude.Enabled = true;
		}

		/// <summary>
		/// Help Button click : Open the Help Manual in a HTML Help Viewer
		/// </summary>
		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			// Uses the namespace and topic keyword set in UpdateLocalizedText.
			Help.ShowHelp(this, helpProviderMain.HelpNamespace, HelpNavigator.Topic, helpProviderMain.GetHelpKeyword(this));			
		}

		#endregion

		#region menu event handling
		/// <summary>
		/// Validate the selected records, allow editing, and import these.
		/// </summary>
		private void menuItemValidate_Click(object sender, System.EventArgs e)
		{
			// Walks the rows from last to first and imports each selected one through DoImport. A
			// matched row passes on the existing StuTea held in Data, not one built from the file
			// fields. An unmatched row gets a new StuTea built from the parsed fields.
			StuTea TmpStuTea;
			ImpStuTea TmpListRef = null;
			bool FoundIT = false;

			// Look for selected records

			for (int i = listViewImport.Items.Count - 1; i >= 0; i--)
			{
				if (listViewImport.Items[i].Selected)
				{
					FoundIT = true;
					TmpStuTea = new StuTea();
					if (listViewImport.Items[i].Tag != null && listViewImport.Items[i].Tag.GetType() == typeof(ImpStuTea))
					{
						TmpListRef = (ImpStuTea)listViewImport.Items[i].Tag;
						bool StuTeaIsAvailable = false;
						// ID -1 means UpdateListView found no record with this AltKey.
						if (TmpListRef.ID != -1)
						{
							if (TmpListRef.Data != null && TmpListRef.Data.GetType() == typeof(StuTea))
							{
								TmpStuTea = (StuTea)TmpListRef.Data;
								StuTeaIsAvailable = true;
							}
						}
						if (!StuTeaIsAvailable)
						{
							TmpStuTea = new StuTea();
							TmpStuTea.Name = TmpListRef.Name;
							TmpStuTea.AltInfo = TmpListRef.Comments;
							TmpStuTea.AltKey = TmpListRef.AltKey;
							TmpStuTea.ID = TmpListRef.ID;
							TmpStuTea.WinLoginName = TmpListRef.WinLogin;
							TmpStuTea.ComLoginName = TmpListRef.ComLogin;
							TmpStuTea.TeacherProfile = TmpListRef.TeacherProf;
							TmpStuTea.StudentLoginName = TmpListRef.StuLoginName;
							TmpStuTea.RecordType = gScreenType;
							TmpStuTea.BaseStatus = BaseStatus.New;
						}
					}
					// Do the import functions
					DoImport(TmpStuTea,TmpListRef);
					// Deselect it 
					listViewImport.Items[i].Selected = false;
				}
			}
			// With nothing selected the list is not rebuilt.
			if (!FoundIT)
			{
				MessageBox.Show(GetLocText("FrmStuTeaImportFile_Mesg_NoneSelected"),GetLocText("FrmStuTeaImportFile_Mesg_Error"));
				return;
			}
			// Rows that DoImport removed from ArImportStuTea disappear here, and the rest are
			// matched again.
			UpdateListView();
		}
		
		/// <summary>
		/// Exlude the selected records from importing.
		/// </summary>
		private void menuItemExclude_Click(object sender, System.EventArgs e)
		{
			// Removes each selected row from both the view and ArImportStuTea. The loop runs
			// backwards so that removing an item does not shift rows not yet visited. Excluded
			// records come back only if the file is read again.
			bool FoundIT = false;
			// Lets see if we find any records selected
			for (int i = listViewImport.Items.Count - 1; i >= 0; i--)
			{
				if (listViewImport.Items[i].Selected)
				{
					FoundIT = true;
					ImpStuTea TmpListRef = (ImpStuTea)listViewImport.Items[i].Tag;
					listViewImport.Items[i].Remove();
					ArImportStuTea.Remove(TmpListRef);
				}
			}
			// remove any multiline selection
			for (int i = listViewImport.Items.Count - 1; i >= 0; i--)
			{
				// Clears the focus left on the remaining rows after the removals.
				listViewImport.Items[i].Focused = false;
			}
			
			if (!FoundIT)
			{
				MessageBox.Show(GetLocText("FrmStuTeaImportFile_Mesg_NoneSelected"),GetLocText("Global_Error"));
			}
			statusBarImport.Text = GetLocText("CommonImport_NoOfRecord") + ArImportStuTea.Count.ToString();
			}
		#endregion menu event handling

		#region Specific Student and Teacher Methods

		/// <summary>
		/// Import all possible pending records
		/// </summary>
		private void DoImportAll()
		{
			// Pass 1 resets postponed rows and decides whether to ask about replacing matched
			// records. Cancel at that question returns before any transaction starts. Pass 2 does
			// not look at earlier error states: every row is rebuilt, validated and inserted again
			// unless stopped or protected.
			StuTea TmpStuTea;
			ImpStuTea TmpListRef;
			int i;
			int CurDBOpCount;
			int CurrRecord;
			string ErrorText;
			BaseStatus Action;
			NCS_DataBase NCSDataBase = NCS_DataBase.GetInstance();
			DataCache      ClassManagerData = DataCache.GetInstance();

			CurDBOpCount = 0;
			CurrRecord = 0;
			int TotalRecords = ArImportStuTea.Count;
			statusBarImport.Text = GetLocText("CommonImport_Importing") + " (" + CurrRecord.ToString() + " / " + ArImportStuTea.Count.ToString() + ")";
			bool UpdatePossible = false;
			bool IdentifyPossible = false;
			gProtectExistingData = false;
			// Pass 1
			//   Find some details, and determine if screen should protect existing values
			for (i = 0; i < ArImportStuTea.Count; i++)
			{
				TmpListRef = (ImpStuTea)ArImportStuTea[i];
				if (TmpListRef.ErrorNo == ImpError.ReplacePostponed)
					TmpListRef.ErrorNo = ImpError.NoError;
				// The question is only asked when the rows still without error contain both new
				// (ID -1) and matched records, and never in automatic mode.
				if (TmpListRef.ErrorNo == ImpError.NoError)
				{
					if (TmpListRef.ID == -1)
						IdentifyPossible = true;
					else
						UpdatePossible = true;
				}
			}
			if (UpdatePossible)
			{
				if (IdentifyPossible && !gDoImport)
				{
					DialogResult ReplaceAnswer;
					ReplaceAnswer = MessageBox.Show(GetLocText("CommonImport_Mesg_ReplaceWarning"),GetLocText("Global_Warning"),MessageBoxButtons.YesNoCancel);
					if (ReplaceAnswer == DialogResult.Cancel)
						// exit
						return;
					// Yes leaves gProtectExistingData false, so matched records are replaced.
					if (ReplaceAnswer == DialogResult.No)
						// proceed
						gProtectExistingData = true;
				}
			}
			// End Pass 1
			NCSDataBase.BeginTransAction();
			// Pass 2 - do import
			for (i = ArImportStuTea.Count - 1; i >= 0; i--)
			{
				// Breaking out still reaches the final commit, so rows inserted before the stop
				// remain in the database.
				if (gDoTerminate)
					break;
				// CurDBOpCount counts only successful inserts, and the check runs before each
				// record. For example, 120 successes commit at 50 and 100 and then at the end with
				// 20, with the status showing 50, then 100, then 120. DoEvents keeps the form
				// responsive and lets a Close click set gDoTerminate.
				if (CurDBOpCount >= 50)
				{
					int CommitCode;
					CurrRecord = CurrRecord + CurDBOpCount;
					CurDBOpCount = 0;
					// Commit all updates
					NCSDataBase.CommitTransAction(out CommitCode);
					// start new transaction
					NCSDataBase.BeginTransAction();
					statusBarImport.Text = GetLocText("CommonImport_Importing") + " (" + CurrRecord.ToString() + " / " + ArImportStuTea.Count.ToString() + ")";
					Application.DoEvents();
				}
				TmpListRef = (ImpStuTea)ArImportStuTea[i];
				// Protected matched rows are not touched; they show as yellow warnings until the
				// next run resets them.
				if (TmpListRef.ID != -1 && gProtectExistingData)
				{
					TmpListRef.ErrorNo = ImpError.ReplacePostponed;
				}
				else
				{
					TmpStuTea = new StuTea();
					TmpStuTea.Name = TmpListRef.Name;
					TmpStuTea.AltInfo = TmpListRef.Comments;
					TmpStuTea.AltKey = TmpListRef.AltKey;
					TmpStuTea.ID = TmpListRef.ID;
					TmpStuTea.WinLoginName = TmpListRef.WinLogin;
					TmpStuTea.ComLoginName = TmpListRef.ComLogin;
					TmpStuTea.TeacherProfile = TmpListRef.TeacherProf;
					TmpStuTea.StudentLoginName = TmpListRef.StuLoginName;
					TmpStuTea.RecordType = gScreenType;
					if (TmpStuTea.ID != -1)
					{
						TmpStuTea.BaseStatus  = BaseStatus.Changed;
					}
					else
					{
						TmpStuTea.BaseStatus  = BaseStatus.New;
					}
					// Keeps the status from before InsertStuTea, because the code below compares
					// it with the status the insert leaves behind.
					Action = TmpStuTea.BaseStatus;
					// test for conditions
					if (TmpStuTea.ValidateInsert(out ErrorText))
					{
						if (ClassManagerData.InsertStuTea(TmpStuTea,TmpStuTea.RecordType))
						{
							TmpListRef.ErrorNo = ImpError.OK_InDatabase;
							CurDBOpCount++;
							if (Action == BaseStatus.New)
							{
								// Appending new records lets later AltKey matching in
								// UpdateListView find them.
								ArStuTea.Add(TmpStuTea);
							}
							else
							{
								if (Action == BaseStatus.Changed)
								{
									// When an update leaves the record NotChanged, the existing
									// StuTea held in Data takes over the new content through
									// ReplaceContent.
									if (TmpStuTea.BaseStatus == BaseStatus.NotChanged)
									{
										for (int j = 0; j < ArStuTea.Count; j++)
										{
											if (TmpListRef.Data != null && TmpListRef.Data.GetType() == typeof(StuTea))
											{
												StuTea Ref = (StuTea)TmpListRef.Data;
												Ref.ReplaceContent(TmpStuTea);
											}
										}
									}
								}
							}
						}
						else
						{
							TmpListRef.ErrorNo = ImpError.DatabaseError;
						}
					}
					else
					{
						TmpListRef.ErrorNo = ImpError.ErrorText;
						TmpListRef.ErrorText = ErrorText;
					}
				}
			}
			// end Pass 2
			// Commit updates
			int DBCommitCode;
			NCSDataBase.CommitTransAction(out DBCommitCode);
			// Adds the last partial batch, so CurrRecord is the number of successful inserts.
			CurrRecord = CurrRecord + CurDBOpCount;
			// Pass 3 - update view, remove added records
			for (i = ArImportStuTea.Count - 1; i >= 0; i--)
			{
				// Runs backwards so RemoveAt does not skip rows.
				TmpListRef = (ImpStuTea)ArImportStuTea[i];
				if (TmpListRef.ErrorNo == ImpError.OK_InDatabase)
				{
					ArImportStuTea.RemoveAt(i);
				}
			}
			// end Pass 3
			UpdateListView();
			statusBarImport.Text = GetLocText("CommonImport_ImportComplete") + " " + CurrRecord.ToString();
			// Inform main control about the changes
			if (Event_DoEvent != null)
				Event_DoEvent(gScreenType,1);
		}
		
		/// <summary>
		/// Import on selected record
		/// </summary>
		private void DoImport(StuTea pStuTea, ImpStuTea pItem)
		{
			// The Event_ImportStuTea handler may change pStuTea's ID and BaseStatus. BaseStatus
			// NotChanged afterwards counts as success: the row leaves the pending list and
			// Event_DoEvent is raised. Any other status is reset to NotChanged and the row stays.
			// With no subscriber the status stays New or Changed, so the row always stays.
			BaseStatus Action;
			int i;
			Int64 ID = pStuTea.ID;
			// pre-conditions
			if (pStuTea.ID != -1)
			{
				Action = BaseStatus.Changed;
			}
			else
			{
				pStuTea.ID = -1;
				Action = BaseStatus.New;
			}
			pStuTea.BaseStatus = Action;
			// Call data layer eventhandler
			if (Event_ImportStuTea != null)
				Event_ImportStuTea(gScreenType,pStuTea,Action);
			// Restablish copy of previous stu/tea record for identification
			if (ID != -1)
			{
				// Puts back the original ID if the handler cleared it, so the lookup below can
				// find the local copy.
				if (pStuTea.ID == -1)
				{
					pStuTea.ID = ID;
				}
			}
			// Determine if action took place
			if (Action == BaseStatus.Changed && pStuTea.BaseStatus == BaseStatus.NotChanged)
			{
				// Add action to local copy
				for (i = 0; i < ArStuTea.Count; i++)
				{
					StuTea TmpStuTea = (StuTea)ArStuTea[i];
					// Replaces the first entry with the same ID in the caller's list with the
					// passed object.
					if (TmpStuTea.ID == pStuTea.ID)
					{
						ArStuTea[i] = pStuTea;
						break;
					}
				}
			}
			if (pStuTea.BaseStatus == BaseStatus.NotChanged)
			{
				// Remove from Import list
				if (pItem != null)
				{
					ArImportStuTea.Remove(pItem);
				}
				// Inform main control about the changes
				if (Event_DoEvent != null)
					Event_DoEvent(gScreenType,1);
			}
			else
			{
				pStuTea.BaseStatus = BaseStatus.NotChanged;
			}
		}

		#endregion Specific Student and Teacher Methods

		#region Generic Import Code
		/// <summary>
		/// Update the Import listview according to content of ArImportStuTea
		/// Note that actual validate states will be achieved by comparing with ArStuTea
		/// </summary>
		private void UpdateListView()
		{
			// Columns are built only while the view is empty, which happens on the first call from
			// DoInit. There are eight columns, and the order of sub-items added further down must
			// stay in step with them.
			if (listViewImport.Items.Count == 0)
			{
				// Setup columns
				listViewImport.Items.Clear();
				listViewImport.Columns.Clear();
				listViewImport.Columns.Add(GetLocText("FrmStuTeaImportFile_listAction"),100,HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmStuTeaImportFile_listErrorText"),100,HorizontalAlignment.Left);	
				if (gScreenType == StuTeaRecordType.Student)
					listViewImport.Columns.Add(GetLocText("FrmStuTeaImportFile_listName"),100,HorizontalAlignment.Left);
				else
					listViewImport.Columns.Add(GetLocText("FrmStuTeaImportFile_listNameT"),100,HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmStuTeaImportFile_listForeignID"),100,HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmStuTeaImportFile_listComment"),100,HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmStuTeaImportFile_listLoginName"),100,HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmStuTeaImportFile_listComName"),150,HorizontalAlignment.Left);
				if (gScreenType == StuTeaRecordType.Teacher)
					listViewImport.Columns.Add(GetLocText("FrmStuTeaImportFile_listTeacherProfile"),150,HorizontalAlignment.Left);
				else
					listViewImport.Columns.Add(GetLocText("FrmStuTeaImportFile_listStuLoginName"),150,HorizontalAlignment.Left);
				listViewImport.FullRowSelect = true;
			}
			// Note all checks and prepare some array items for speeding up the following processing
			for (int i=0; i < ArImportStuTea.Count; i++)
			{
				// Updates the status and pumps messages every 25 rows, that is at rows 0, 25, 50
				// and so on.
				if (i % 25 == 0)
				{
					statusBarImport.Text = GetLocText("CommonImport_Scanning") + i.ToString();
					Application.DoEvents();
				}
				ImpStuTea TmpListRef = (ImpStuTea)ArImportStuTea[i];
				// A row with a name is matched on AltKey without regard to case, so "ab12" matches
				// an existing "AB12". The first match in ArStuTea wins, and an ID already set is
				// not cleared when no match is found.
				if (TmpListRef.Name.Length == 0)
				{
					TmpListRef.ErrorNo = ImpError.MissingName;
				}
				else
				{
					for (int j=0; j < ArStuTea.Count; j++)
					{
						StuTea TmpStuTea = (StuTea)ArStuTea[j];
						if (TmpStuTea.AltKey.ToUpper() == TmpListRef.AltKey.ToUpper())
						{
							TmpListRef.ID = TmpStuTea.ID;
							TmpListRef.Data = TmpStuTea;
							break;
						}
					}
				}
			}

			this.Cursor = Cursors.WaitCursor;
			// force full update
			listViewImport.Items.Clear();
			// Refresh entire view
			listViewImport.BeginUpdate();
			for (int i=0; i < ArImportStuTea.Count; i++)
			{
				ImpStuTea TmpListRef = (ImpStuTea)ArImportStuTea[i];
				ListViewItem TmpItem;
				// Postponed rows show a yellow warning and other errors a red error. Rows without
				// error show New when unmatched and Replace when matched.
				if (TmpListRef.ErrorNo != ImpError.NoError)
				{
					if (TmpListRef.ErrorNo == ImpError.ReplacePostponed)
					{
						TmpItem = new ListViewItem(GetLocText("Global_Warning"));
						TmpItem.BackColor = Color.Yellow;				
					}
					else
					{
						TmpItem = new ListViewItem(GetLocText("Global_Error"));
						TmpItem.BackColor = Color.Red;				
					}
				}
				else
				{
					if (TmpListRef.ID == -1)
						TmpItem = new ListViewItem(GetLocText("FrmStuTeaImportFile_listNew"));
					else
						TmpItem = new ListViewItem(GetLocText("FrmStuTeaImportFile_listReplace"));	
				}
				switch (TmpListRef.ErrorNo)
				{
					case ImpError.NoError:
						TmpItem.SubItems.Add("");
						break;
					case ImpError.MissingName:
						TmpItem.SubItems.Add(GetLocText("FrmStuTeaImportFile_ImpErrMissingName"));
						break;
					case ImpError.DatabaseError:
						TmpItem.SubItems.Add(GetLocText("FrmStuTeaImportFile_ImpErrDatabaseError"));
						break;
					case ImpError.ReplacePostponed:
						TmpItem.SubItems.Add(GetLocText("CommonImport_ImpErrReplacePostponed"));
						break;
					case ImpError.ErrorText:
						TmpItem.SubItems.Add(TmpListRef.ErrorText);
						break;
					default:
						TmpItem.SubItems.Add("");
						break;
				}
				TmpItem.SubItems.Add(TmpListRef.Name);
				TmpItem.SubItems.Add(TmpListRef.AltKey);
				TmpItem.SubItems.Add(TmpListRef.Comments);
				TmpItem.SubItems.Add(TmpListRef.WinLogin);
				TmpItem.SubItems.Add(TmpListRef.ComLogin);
				if (gScreenType==StuTeaRecordType.Teacher)
					TmpItem.SubItems.Add(TmpListRef.TeacherProf);
				else
					TmpItem.SubItems.Add(TmpListRef.StuLoginName);
				// Links the row back to its record for the Edit and Exclude menu items.
				TmpItem.Tag = TmpListRef;
				listViewImport.Items.Add(TmpItem);
			}
			listViewImport.EndUpdate();
			this.Cursor = Cursors.Default;
			statusBarImport.Text = GetLocText("CommonImport_NoOfRecord") + ArImportStuTea.Count.ToString();
		}

		/// <summary>
		/// Open and read file into array and listview
		/// </summary>
		private bool ReadImportFile(string FileName)
		{
			// Returns false without touching the current list when the file is missing or cannot
			// be opened; DoImport(string) then marks the form to close.
			statusBarImport.Text = "";
			try
			{
				if (!File.Exists(FileName))
				{
					MessageBox.Show(GetLocText("Global_FileNotExist"),GetLocText("Global_Error"));
					return false;
				}
			}
			catch (Exception)
			{
				MessageBox.Show(GetLocText("Global_FileNotExist"),GetLocText("Global_Error"));
				return false;
			}
			FileStream ImpFileStream;
			StreamReader ImpReader;
			try
			{
				// Opened read-only and shared for reading, and decoded with Encoding.Default.
				ImpFileStream = new FileStream(FileName,System.IO.FileMode.Open,System.IO.FileAccess.Read,System.IO.FileShare.Read);
				ImpReader = new StreamReader(ImpFileStream,System.Text.Encoding.Default);
			}
			catch (Exception)
			{
				MessageBox.Show(GetLocText("Global_CantOpenFile"),GetLocText("Global_Error"));
				return false;
			}
			string Tmp;
			ImpStuTea TmpImp;
			long Antal = 0;
			// The previous list is only cleared once the file is open.
			ArImportStuTea.Clear();
			while (ImpReader.Peek() > -1)
			{
				Tmp = ImpReader.ReadLine();
				// Lines starting with ";" or "//" and blank lines are skipped.
				if (!Tmp.StartsWith(";") && !Tmp.StartsWith("//") && Tmp.Trim().Length != 0)
				{
					TmpImp = new ImpStuTea();
					TmpImp.ID = -1;
					// Tmp is passed by reference to each GetField call in turn with the width
					// limit of that field. The fields are read in the order shown by the format
					// labels built in DoInit.
					TmpImp.Name = ImpUtil.GetField(ref Tmp,LenName);
					TmpImp.AltKey = ImpUtil.GetField(ref Tmp,LenAltKey);
					TmpImp.Comments = ImpUtil.GetField(ref Tmp,LenAltInfo);
					TmpImp.WinLogin = ImpUtil.GetField(ref Tmp,LenWinLogin);
					TmpImp.ComLogin = ImpUtil.GetField(ref Tmp,LenComLogin);
					if (gScreenType == StuTeaRecordType.Student)
					{
						TmpImp.TeacherProf = "";
						TmpImp.StuLoginName = ImpUtil.GetField(ref Tmp, LenTeacherProfile);
					}
					else
					{
						TmpImp.TeacherProf = ImpUtil.GetField(ref Tmp, LenTeacherProfile);
						TmpImp.StuLoginName = "";
					}
					ArImportStuTea.Add(TmpImp);
					Antal++;
					// Shows progress every 50 parsed records, at 50, 100 and so on.
					if (Antal % 50 == 0)
					{
						statusBarImport.Text = GetLocText("CommonImport_Reading") + Antal.ToString();
						Application.DoEvents();
					}
				}
			}
			ImpFileStream.Close();
			// Also runs when no record was parsed, and the method then still returns true.
			UpdateListView();
			return true;
		}
		#endregion Generic Import Code

		#region Set Localized Text
		/// <summary>
		/// Set the Localized Text to the current Language - called when screen is first loaded,
		/// and when language is changed.
		/// </summary>
		public override void UpdateLocalizedText()
		{
			// Set text of Form elements
			groupBoxImport.Text = GetLocText("FrmStuTeaImportFile_groupBoxImport");
			buttonCancel.Text = GetLocText("FrmStuTeaImportFile_buttonCancel");
			buttonOpenFileDialog.Text = GetLocText("FrmStuTeaImportFile_buttonBrowse");
			buttonImportAll.Text = GetLocText("FrmStuTeaImportFile_buttonImportAll");
			buttonHelp.Text = GetLocText("FrmStuTeaImportFile_buttonHelp");
			menuItemExclude.Text = GetLocText("FrmStuTeaImportFile_menuItemExclude");
			menuItemValidate.Text = GetLocText("FrmStuTeaImportFile_menuEditAndImport");

			// Setup HelpProvider
			helpProviderMain.HelpNamespace = GetHelpNameSpace();
			helpProviderMain.SetHelpNavigator(this,HelpNavigator.Topic);
			// The help topic depends on gScreenType, so it follows the type set by DoInit.
			if (gScreenType == StuTeaRecordType.Student)
				helpProviderMain.SetHelpKeyword(this,"/Import_Students_from_File_NCMFILE.htm");
			else
				helpProviderMain.SetHelpKeyword(this,"/Import_Teachers_from_File_NCMFILE.htm");
		}
		#endregion

		#region External interface
		/// <summary>
		/// Setup the file import to the users need. Call before Show().
		/// </summary>
		public void DoInit(StuTeaRecordType ScreenType, ArrayList pArStuTea, ClassManagerDataBaseSize pBaseSize)
		{
			// Call this before Show and before DoImport(string); ArImportStuTea does not exist
			// until here.
			gScreenType = ScreenType;
			ArStuTea = pArStuTea;
			ArImportStuTea = new ArrayList();
			WindowState = FormWindowState.Normal;
			ArrayList ArData;
			if (gScreenType == StuTeaRecordType.Student)
			{
				this.Text = GetLocText("FrmStuTeaImportFile_CaptionStudent");
				ArData = pBaseSize.TabStudent;
			}
			else
			{
				this.Text = GetLocText("FrmStuTeaImportFile_CaptionTeacher");
				ArData = pBaseSize.TabTeacher;
			}
			statusBarImport.Text = "";
			buttonOpenFileDialog.Enabled = true;
			buttonImportAll.Enabled = true;
			menuItemValidate.Enabled = true;
			menuItemExclude.Enabled = true;
			gDoTerminate = false;
			gDoImport = false;
			LenName = 10;
			LenAltKey = 10;
			LenAltInfo = 10;
			LenComLogin = 10;
			LenWinLogin = 10;
			LenTeacherProfile = 10;
			// Each format label starts with a quote, takes its localized caption and any
			// truncation note, and is closed later with a quote and a comma. Together the labels
			// describe one line of the import file.
			if (gScreenType == StuTeaRecordType.Student)
			{
				labelName.Text = "\"" + GetLocText("FrmStuTeaImportFile_labelName");
				labelAltKey.Text = "\"" + GetLocText("FrmStuTeaImportFile_labelForeignID");
				labelTeacherProfile.Text = "\"" + GetLocText("FrmStuTeaImportFile_labelStuLoginName");
			}
			else 
			{
				labelName.Text = "\"" + GetLocText("FrmStuTeaImportFile_labelNameT");
				labelAltKey.Text = "\"" + GetLocText("FrmStuTeaImportFile_labelForeignIDT");
				labelTeacherProfile.Text = "\"" + GetLocText("FrmStuTeaImportFile_labelTeacherProfile");
			}
			labelAltInfo.Text = "\"" + GetLocText("FrmStuTeaImportFile_labelComment");
			labelWinLogin.Text = "\"" + GetLocText("FrmStuTeaImportFile_labelWinLogin");
			labelComLogin.Text = "\"" + GetLocText("FrmStuTeaImportFile_labelComName");
			// Column names are compared exactly and case-sensitively. A match sets that field's
			// width and adds a truncation note formatted with the length, for example 40 for a
			// 40-character aName column.
			for (int i=0; i<ArData.Count; i++)
			{
				ClassManagerTable TmpTable = (ClassManagerTable)ArData[i];
				string Comment1 = string.Format(GetLocText("FrmStuTeaImportFile_Truncated"),TmpTable.ColumnLength.ToString());
				if (string.Compare(TmpTable.ColumnName,"aName") == 0)
				{
					labelName.Text = labelName.Text + Comment1;
					LenName = TmpTable.ColumnLength;
				}
				if (string.Compare(TmpTable.ColumnName,"AltKey") == 0)
				{
					labelAltKey.Text = labelAltKey.Text + Comment1;
					LenAltKey = TmpTable.ColumnLength;
				}
				if (string.Compare(TmpTable.ColumnName,"AltInfo") == 0)
				{
					labelAltInfo.Text = labelAltInfo.Text + Comment1;
					LenAltInfo = TmpTable.ColumnLength;
				}
			}
			// The LoginName column length limits three fields at once: WinLogin, ComLogin and the
			// sixth field, with the note added to all three labels.
			for (int i=0; i<pBaseSize.TabStudentLogin.Count; i++)
			{
				ClassManagerTable TmpTable = (ClassManagerTable)pBaseSize.TabStudentLogin[i];
				string Comment1 = string.Format(GetLocText("FrmStuTeaImportFile_Truncated"),TmpTable.ColumnLength.ToString());
				if (string.Compare(TmpTable.ColumnName,"LoginName") == 0)
				{
					labelWinLogin.Text = labelWinLogin.Text + Comment1;
					labelComLogin.Text = labelComLogin.Text + Comment1;
					labelTeacherProfile.Text = labelTeacherProfile.Text + Comment1;
					LenComLogin = TmpTable.ColumnLength;
					LenWinLogin = TmpTable.ColumnLength;
					LenTeacherProfile = TmpTable.ColumnLength;
				}
			}
			labelName.Text = labelName.Text + "\",";
			labelAltKey.Text = labelAltKey.Text + "\",";
			labelAltInfo.Text = labelAltInfo.Text + "\",";
			labelWinLogin.Text = labelWinLogin.Text + "\",";
			labelComLogin.Text = labelComLogin.Text + "\",";
			// The last label ends with a quote and localized line-end text instead of a comma.
			labelTeacherProfile.Text = labelTeacherProfile.Text + "\"" + GetLocText("FrmStuTeaImportFile_NewLine");
			// Called on an empty list, this builds the columns.
			UpdateListView();
		}

		/// <summary>
		/// Do Import from OnLoad, to avoid overload
		/// </summary>
		private void DoImportOnLoad()
		{
			// Afterwards gDoTerminate lets Close close without asking. Only when every record was
			// imported does the form report success and close itself; otherwise the remaining rows
			// stay shown.
			DoImportAll();
			gDoTerminate = true;
			if (ArImportStuTea.Count == 0)
			{
				gImportSuccess = true;
				// Should close, no records to import
				this.Close();
			}
		}

		/// <summary>
		/// Public method for instructing NetClassShop to import the ImportFile.
		/// </summary>
		public void DoImport(string ImportFile)
		{
			// Controls are disabled for the rest of the form's life in this mode, because
			// DoImportAll re-enables nothing. Call this after DoInit and before Show, so that the
			// Load handler sees gDoImport.
			buttonOpenFileDialog.Enabled = false;
			buttonImportAll.Enabled = false;
			menuItemValidate.Enabled = false;
			menuItemExclude.Enabled = false;
			if (ReadImportFile(ImportFile))
				gDoImport = true;
			else
				gDoTerminate = true;
			gImportSuccess = false;
		}
		#endregion External interface

		/// <summary>
		/// Open the context menu when right mouse button is clicked
		/// </summary>
		private void listViewImport_MouseUp(object sender, MouseEventArgs e)
		{
			// The menu opens at the mouse position within the list.
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				contextMenuGrid.Show(listViewImport,new Point(e.X,e.Y));
			}
		}

		/// <summary>
		/// OnLoad event handler for screen. If gDoImport is true, immediately import records,
		/// and raise flag gImportSuccess to show success.
		/// </summary>
		private void FrmStuTeaImportFile_Load(object sender, System.EventArgs e)
		{
			if (gScreenType == StuTeaRecordType.Student)
				NCS_UserConfig.GetWindowLocation("ImportStudent",this);
			else 
				NCS_UserConfig.GetWindowLocation("ImportTeacher",this);
			// Showing the form and pumping messages first lets it paint before the import runs on
			// this thread.
			if (gDoImport)
			{
				Show();
				Application.DoEvents();
				DoImportOnLoad();
			}
			// Setting Minimum size
			System.Drawing.Size minSize = this.MinimumSize;
			// With the designer positions, 296 − 8 + 88 + 20 = 396 pixels. The buttons share the
			// Bottom|Right anchor, so this difference stays the same when the restored window is
			// larger.
			minSize.Width = buttonHelp.Left - buttonCancel.Left + buttonHelp.Width + 20; // 20 for a little bit wider that buttonHelp
			this.MinimumSize = minSize;
		}

		/// <summary>
		/// Store last location in user configuration file
		/// </summary>
		private void FrmStuTeaImportFile_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Saves the window location under the same key the Load handler reads.
			if (gScreenType == StuTeaRecordType.Student)
				NCS_UserConfig.SetWindowLocation("ImportStudent",this);
			else 
				NCS_UserConfig.SetWindowLocation("ImportTeacher",this);
		}

	}
}
