/*
 * Loads a text file that assigns students or teachers to groups, shows each row for review in a
 * list view, and writes the memberships to the database, either into one chosen group or into
 * several groups named in the file. DoInit must run first: it sets the screen type, creates the
 * shared row list, takes field lengths from the database sizes and loads the existing groups. A
 * file reader fills ArImportStuTeaGroup, and UpdateListView then matches alternate keys against
 * the in-memory students or teachers and groups, has SetNewOrExisting mark rows New, Existing or
 * Delete, and redraws. ImportSingle or ImportMulti saves the valid rows and drops them from the
 * list, so only rows that failed remain. DoImport together with the Load handler runs the
 * multi-group path without user input.
 */
namespace ClassManager
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
    using System.IO;
    using ADODB;
    using ADOX;
    using MSDASC;
    using Microsoft.Win32;
    using System.Data.OleDb;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Class for Import of students / teachers
    /// to groups.
    /// Used for both from file and of file.
    /// </summary>
    public class FrmStuTeaGroupImportFile : FrmBaseMain
	{
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelAltKey;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button buttonOpenFileDialog;
        private System.Windows.Forms.Label labelAltInfo;

        /// <summary>
        /// Field reader used by both file readers; each call gets the same line buffer by
        /// reference, so the order of calls fixes the order of fields in a line.
        /// </summary>
        ImportUtil ImpUtil = new ImportUtil();
		private System.Windows.Forms.Label labelStuTeaAltKey;
		private System.Windows.Forms.GroupBox groupBoxMulti;
		private System.Windows.Forms.TabControl tabControlImport;
		private System.Windows.Forms.TabPage tabPageSingle;
		private System.Windows.Forms.TabPage tabPageMulti;
		private System.Windows.Forms.GroupBox groupBoxSingle;
		private System.Windows.Forms.Label labelSingleAltKey;
		private System.Windows.Forms.Button buttonNewGroup;
		private System.Windows.Forms.ComboBox comboBoxGroupName;
		private System.Windows.Forms.StatusBar statusBarImport;
		private System.Windows.Forms.ContextMenu contextMenuGrid;
		private System.Windows.Forms.MenuItem menuItemExclude;
		private System.Windows.Forms.Button buttonImportAll;
		/// <summary>
		///	Windows-designer required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBoxSingleTo;
        private System.Windows.Forms.Button buttonHelp;
        private DWListViewSort.ListViewSort listViewImport;
        private System.Windows.Forms.Label labelGroup;


		//**************************************************************
		// Class declarations
		//**************************************************************
		enum ImpError
		{
			/// <summary>
			/// Per-row result: NoError means the row is still pending, and any other value keeps
			/// the row out of saving; OK_InDatabase marks rows already written, which the import
			/// methods then remove from the list.
			/// </summary>
			NoError,
			UnknownStudent,
			UnknownTeacher,
			ErrorText,
			/// <summary>
			/// Set for every row on the single-group tab while no group is selected; UpdateListView
			/// clears it at the start of each pass, so it is recalculated every time.
			/// </summary>
			NoGroup,
			DatabaseError,
			OK_InDatabase
		}
	
		/// <summary>
		/// Row state against the group's current membership: New and Existing describe file rows,
		/// Delete describes a member found in the database but not in the file, and Unknown is
		/// displayed as an error.
		/// </summary>
		enum RecStatus
		{
			Unknown,
			Existing,
			New,
			Delete
		}

		/// <summary>
		/// One list row: a file line or a generated Delete row. MemberID and GroupID of -1 mean not
		/// matched yet; MemberData and GroupData hold the matched StuTea and StuTeaGroup objects
		/// that saving uses.
		/// </summary>
		class ImpStuTeaGr
		{
			public string		Group;
			public string		GroupAltKey;
			public string		GroupComment;
			public string		MemberAltKey;
			public string		Member;
			public long			MemberID;
			public long			GroupID;
			public ImpError		ErrorNo;
			public RecStatus	Status;
			public object		MemberData;
			public object		GroupData;
			public string		ErrorText;

			public ImpStuTeaGr()
			{
				Group			= "";
				GroupAltKey		= "";
				GroupComment	= "";
				MemberAltKey	= "";
				Member			= "";
				MemberID		= -1;
				GroupID			= -1;
				ErrorNo			= ImpError.NoError;
				Status			= RecStatus.Unknown;
				MemberData		= null;
				GroupData		= null;
				ErrorText		= "";
			}

		}	

		//**************************************************************
		// Class member variables
		//**************************************************************
		private StuTeaRecordType	gScreenType;

		/// <summary>
		/// Shared data access used here to read groups and members and to insert groups and
		/// memberships.
		/// </summary>
		private DataCache			DC						= DataCache.GetInstance();
 
		/// <summary>
		/// Set false by DoImport and true only by DoImportOnLoad when every row was consumed;
		/// public so the owner can read it.
		/// </summary>
		public bool					gImportSuccess;
		/// <summary>
		/// Used only in ImportMulti, to wrap each group insert in a transaction.
		/// </summary>
		private NCS_DataBase		LessonDb				= NCS_DataBase.GetInstance();


		/// <summary>
		/// Rows of the loaded file plus the generated Delete rows; every list view item's Tag
		/// points back to one of these objects.
		/// </summary>
		private System.Collections.ArrayList	ArImportStuTeaGroup;
		/// <summary>
		/// The caller's students or teachers, searched by alternate key to match member rows; this
		/// form only reads it.
		/// </summary>
		private System.Collections.ArrayList	ArStuTea;
		/// <summary>
		/// Existing groups of the screen type, kept in the same order as comboBoxGroupName's items,
		/// so a combo index is also an index into this list.
		/// </summary>
		private System.Collections.ArrayList	ArStuTeaGroup;

		private UserConfig		ZENDAVO_UserConfig	= UserConfig.GetInstance();

		/// <summary>
		/// Maximum field lengths passed to the field reader: group name, group alternate key, group
		/// comment and member alternate key; DoInit sets them from database column sizes.
		/// </summary>
		private int		LenName;
		private int		LenAltKey;
		private int		LenAltInfo;
		private int		LenStuTeaAltKey;



		/// <summary>
		/// Set from the Close button while ImportMulti runs (the loop checks it before each row),
		/// and after an unattended import so that Close closes without asking.
		/// </summary>
		private bool	gDoTerminate;
		/// <summary>
		/// True after DoImport read its file successfully; makes Load run the import and skips the
		/// delete confirmation in both import methods.
		/// </summary>
		private bool	gDoImport;
		/// <summary>
		/// Records which reader filled the list: true for the multi-group format, false for single;
		/// tabs show the rows only when this matches them.
		/// </summary>
		private bool	gImpListIsMultiGroup;
		/// <summary>
		/// Set by SetNewOrExisting when it appends Delete rows and reset at the start of
		/// UpdateListView; it triggers the confirmation before importing.
		/// </summary>
		private bool	gAnyDelete;
        private System.Windows.Forms.TabPage tabPageDummy;
        

        /// <summary>
        /// Raised with the screen type and an ImportStuTeaGroup_DoEventType value: DoNewGroup asks
        /// the owner to create a group, and SelectGroup follows each import.
        /// </summary>
        public event ImportStuTeaGroup_DoEvent	Event_DoEvent;

        /// <summary>
        /// Only builds the controls; the lists the handlers use are created in DoInit, so DoInit
        /// has to be called before the user can act on the form.
        /// </summary>
        public FrmStuTeaGroupImportFile()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Tab pages are added as dummy, One Group, Multiple Groups; the index tests elsewhere (0
		/// single, 1 multi) hold once Load has disposed the dummy page. Cancel is also the form's
		/// CancelButton, so Escape runs buttonCancel_Click as well.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStuTeaGroupImportFile));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxMulti = new System.Windows.Forms.GroupBox();
            this.labelStuTeaAltKey = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelAltKey = new System.Windows.Forms.Label();
            this.labelAltInfo = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.buttonImportAll = new System.Windows.Forms.Button();
            this.buttonOpenFileDialog = new System.Windows.Forms.Button();
            this.tabControlImport = new System.Windows.Forms.TabControl();
            this.tabPageDummy = new System.Windows.Forms.TabPage();
            this.tabPageSingle = new System.Windows.Forms.TabPage();
            this.groupBoxSingleTo = new System.Windows.Forms.GroupBox();
            this.labelGroup = new System.Windows.Forms.Label();
            this.buttonNewGroup = new System.Windows.Forms.Button();
            this.comboBoxGroupName = new System.Windows.Forms.ComboBox();
            this.groupBoxSingle = new System.Windows.Forms.GroupBox();
            this.labelSingleAltKey = new System.Windows.Forms.Label();
            this.tabPageMulti = new System.Windows.Forms.TabPage();
            this.statusBarImport = new System.Windows.Forms.StatusBar();
            this.contextMenuGrid = new System.Windows.Forms.ContextMenu();
            this.menuItemExclude = new System.Windows.Forms.MenuItem();
            this.listViewImport = new DWListViewSort.ListViewSort();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.groupBoxMulti.SuspendLayout();
            this.tabControlImport.SuspendLayout();
            this.tabPageSingle.SuspendLayout();
            this.groupBoxSingleTo.SuspendLayout();
            this.groupBoxSingle.SuspendLayout();
            this.tabPageMulti.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(72, 448);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 24);
            this.buttonCancel.TabIndex = 40;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBoxMulti
            // 
            this.groupBoxMulti.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxMulti.Controls.Add(this.labelStuTeaAltKey);
            this.groupBoxMulti.Controls.Add(this.labelName);
            this.groupBoxMulti.Controls.Add(this.labelAltKey);
            this.groupBoxMulti.Controls.Add(this.labelAltInfo);
            this.groupBoxMulti.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxMulti.Location = new System.Drawing.Point(8, 8);
            this.groupBoxMulti.Name = "groupBoxMulti";
            this.groupBoxMulti.Size = new System.Drawing.Size(416, 128);
            this.groupBoxMulti.TabIndex = 30;
            this.groupBoxMulti.TabStop = false;
            this.groupBoxMulti.Text = "Import format:";
            // 
            // labelStuTeaAltKey
            // 
            this.labelStuTeaAltKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStuTeaAltKey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelStuTeaAltKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelStuTeaAltKey.Location = new System.Drawing.Point(16, 104);
            this.labelStuTeaAltKey.Name = "labelStuTeaAltKey";
            this.labelStuTeaAltKey.Size = new System.Drawing.Size(392, 16);
            this.labelStuTeaAltKey.TabIndex = 21;
            this.labelStuTeaAltKey.Text = "label5";
            // 
            // labelName
            // 
            this.labelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelName.Location = new System.Drawing.Point(16, 24);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(392, 16);
            this.labelName.TabIndex = 17;
            this.labelName.Text = "label1";
            // 
            // labelAltKey
            // 
            this.labelAltKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAltKey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelAltKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelAltKey.Location = new System.Drawing.Point(16, 48);
            this.labelAltKey.Name = "labelAltKey";
            this.labelAltKey.Size = new System.Drawing.Size(392, 16);
            this.labelAltKey.TabIndex = 18;
            this.labelAltKey.Text = "label2";
            // 
            // labelAltInfo
            // 
            this.labelAltInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAltInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelAltInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelAltInfo.Location = new System.Drawing.Point(16, 72);
            this.labelAltInfo.Name = "labelAltInfo";
            this.labelAltInfo.Size = new System.Drawing.Size(392, 16);
            this.labelAltInfo.TabIndex = 19;
            this.labelAltInfo.Text = "label3";
            // 
            // buttonImportAll
            // 
            this.buttonImportAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonImportAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonImportAll.Location = new System.Drawing.Point(264, 448);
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
            this.buttonOpenFileDialog.Location = new System.Drawing.Point(168, 448);
            this.buttonOpenFileDialog.Name = "buttonOpenFileDialog";
            this.buttonOpenFileDialog.Size = new System.Drawing.Size(88, 24);
            this.buttonOpenFileDialog.TabIndex = 41;
            this.buttonOpenFileDialog.Text = "Browse ...";
            this.buttonOpenFileDialog.Click += new System.EventHandler(this.buttonOpenFileDialog_Click);
            // 
            // tabControlImport
            // 
            this.tabControlImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlImport.Controls.Add(this.tabPageDummy);
            this.tabControlImport.Controls.Add(this.tabPageSingle);
            this.tabControlImport.Controls.Add(this.tabPageMulti);
            this.tabControlImport.Location = new System.Drawing.Point(8, 8);
            this.tabControlImport.Name = "tabControlImport";
            this.tabControlImport.SelectedIndex = 0;
            this.tabControlImport.Size = new System.Drawing.Size(440, 168);
            this.tabControlImport.TabIndex = 1;
            this.tabControlImport.SelectedIndexChanged += new System.EventHandler(this.tabControlImport_SelectedIndexChanged);
            // 
            // tabPageDummy
            // 
            this.tabPageDummy.Location = new System.Drawing.Point(4, 22);
            this.tabPageDummy.Name = "tabPageDummy";
            this.tabPageDummy.Size = new System.Drawing.Size(432, 142);
            this.tabPageDummy.TabIndex = 2;
            this.tabPageDummy.Text = "Dummy tabPage";
            // 
            // tabPageSingle
            // 
            this.tabPageSingle.Controls.Add(this.groupBoxSingleTo);
            this.tabPageSingle.Controls.Add(this.groupBoxSingle);
            this.tabPageSingle.Location = new System.Drawing.Point(4, 22);
            this.tabPageSingle.Name = "tabPageSingle";
            this.tabPageSingle.Size = new System.Drawing.Size(432, 142);
            this.tabPageSingle.TabIndex = 0;
            this.tabPageSingle.Text = "One Group";
            // 
            // groupBoxSingleTo
            // 
            this.groupBoxSingleTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSingleTo.Controls.Add(this.labelGroup);
            this.groupBoxSingleTo.Controls.Add(this.buttonNewGroup);
            this.groupBoxSingleTo.Controls.Add(this.comboBoxGroupName);
            this.groupBoxSingleTo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxSingleTo.Location = new System.Drawing.Point(8, 8);
            this.groupBoxSingleTo.Name = "groupBoxSingleTo";
            this.groupBoxSingleTo.Size = new System.Drawing.Size(416, 72);
            this.groupBoxSingleTo.TabIndex = 4;
            this.groupBoxSingleTo.TabStop = false;
            this.groupBoxSingleTo.Text = "Import to group";
            // 
            // labelGroup
            // 
            this.labelGroup.Location = new System.Drawing.Point(8, 32);
            this.labelGroup.Name = "labelGroup";
            this.labelGroup.Size = new System.Drawing.Size(104, 16);
            this.labelGroup.TabIndex = 3;
            this.labelGroup.Text = "Q Group";
            // 
            // buttonNewGroup
            // 
            this.buttonNewGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonNewGroup.Location = new System.Drawing.Point(296, 32);
            this.buttonNewGroup.Name = "buttonNewGroup";
            this.buttonNewGroup.Size = new System.Drawing.Size(112, 24);
            this.buttonNewGroup.TabIndex = 5;
            this.buttonNewGroup.Text = "New Group ...";
            this.buttonNewGroup.Click += new System.EventHandler(this.buttonNewGroup_Click);
            // 
            // comboBoxGroupName
            // 
            this.comboBoxGroupName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroupName.Location = new System.Drawing.Point(112, 32);
            this.comboBoxGroupName.Name = "comboBoxGroupName";
            this.comboBoxGroupName.Size = new System.Drawing.Size(168, 21);
            this.comboBoxGroupName.TabIndex = 4;
            this.comboBoxGroupName.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroupName_SelectedIndexChanged);
            // 
            // groupBoxSingle
            // 
            this.groupBoxSingle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSingle.Controls.Add(this.labelSingleAltKey);
            this.groupBoxSingle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxSingle.Location = new System.Drawing.Point(8, 88);
            this.groupBoxSingle.Name = "groupBoxSingle";
            this.groupBoxSingle.Size = new System.Drawing.Size(416, 48);
            this.groupBoxSingle.TabIndex = 0;
            this.groupBoxSingle.TabStop = false;
            this.groupBoxSingle.Text = "Import format:";
            // 
            // labelSingleAltKey
            // 
            this.labelSingleAltKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSingleAltKey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSingleAltKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSingleAltKey.Location = new System.Drawing.Point(16, 24);
            this.labelSingleAltKey.Name = "labelSingleAltKey";
            this.labelSingleAltKey.Size = new System.Drawing.Size(392, 16);
            this.labelSingleAltKey.TabIndex = 34;
            this.labelSingleAltKey.Text = "label5";
            // 
            // tabPageMulti
            // 
            this.tabPageMulti.Controls.Add(this.groupBoxMulti);
            this.tabPageMulti.Location = new System.Drawing.Point(4, 22);
            this.tabPageMulti.Name = "tabPageMulti";
            this.tabPageMulti.Size = new System.Drawing.Size(432, 142);
            this.tabPageMulti.TabIndex = 1;
            this.tabPageMulti.Text = "Multiple Groups";
            // 
            // statusBarImport
            // 
            this.statusBarImport.Location = new System.Drawing.Point(0, 478);
            this.statusBarImport.Name = "statusBarImport";
            this.statusBarImport.Size = new System.Drawing.Size(456, 16);
            this.statusBarImport.TabIndex = 35;
            this.statusBarImport.Text = "statusBar1";
            // 
            // contextMenuGrid
            // 
            this.contextMenuGrid.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemExclude});
            // 
            // menuItemExclude
            // 
            this.menuItemExclude.Index = 0;
            this.menuItemExclude.Text = "Exclude";
            this.menuItemExclude.Click += new System.EventHandler(this.menuItemExclude_Click);
            // 
            // listViewImport
            // 
            this.listViewImport.AllowColumnReorder = true;
            this.listViewImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewImport.Location = new System.Drawing.Point(8, 184);
            this.listViewImport.Name = "listViewImport";
            this.listViewImport.Size = new System.Drawing.Size(440, 256);
            this.listViewImport.TabIndex = 38;
            this.listViewImport.UseCompatibleStateImageBehavior = false;
            this.listViewImport.View = System.Windows.Forms.View.Details;
            this.listViewImport.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewImport_MouseUp);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonHelp.Location = new System.Drawing.Point(360, 448);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(88, 24);
            this.buttonHelp.TabIndex = 43;
            this.buttonHelp.Text = "&Help";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // FrmStuTeaGroupImportFile
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(456, 494);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.listViewImport);
            this.Controls.Add(this.statusBarImport);
            this.Controls.Add(this.tabControlImport);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonImportAll);
            this.Controls.Add(this.buttonOpenFileDialog);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(464, 528);
            this.Name = "FrmStuTeaGroupImportFile";
            this.Text = "FrmStuTeaGroupImportFile";
            this.Load += new System.EventHandler(this.FrmStuTeaGroupImportFile_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmStuTeaGroupImportFile_Closing);
            this.groupBoxMulti.ResumeLayout(false);
            this.tabControlImport.ResumeLayout(false);
            this.tabPageSingle.ResumeLayout(false);
            this.groupBoxSingleTo.ResumeLayout(false);
            this.groupBoxSingle.ResumeLayout(false);
            this.tabPageMulti.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		/// <summary>
		/// Disposes the designer container when called from Dispose(), then lets the base form
		/// release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // A disabled Import All button signals that an import is running; then the click asks
            // to stop instead of closing.
            if ( (buttonImportAll.Enabled == false) && ( !gDoTerminate ) )
            {
                DialogResult RetVal = MessageBox.Show( GetLocText("Global_TerminteImport"), GetLocText("Global_TerminteCaption"), MessageBoxButtons.OKCancel);
				if (RetVal == DialogResult.OK)
                {
					// Only raises the flag; ImportMulti sees it before its next row, and the form
					// stays open so the rows left can still be shown.
					gDoTerminate = true;
                }
                if (RetVal == DialogResult.Cancel)
                {
                    return;
                }
            }
            else
            {
                // Reached when no import runs or when gDoTerminate is already set, for example
                // after an unattended import.
                Close();
            }
        }

        private void buttonOpenFileDialog_Click(object sender, System.EventArgs e)
        {
            // Reading a file replaces the whole list, so a loaded list of the other kind than the
            // current tab (multi list on the single tab or the reverse) is only discarded after
            // confirmation.
            if (ArImportStuTeaGroup.Count > 0)
            {
                if ( (tabControlImport.SelectedIndex == 0) && gImpListIsMultiGroup)
                {
                    DialogResult RetVal = MessageBox.Show( GetLocText("CommonImport_Mesg_ReplaceData"), GetLocText("Global_Warning"), MessageBoxButtons.OKCancel);
                    if (RetVal == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                else if ( (tabControlImport.SelectedIndex == 1) && !gImpListIsMultiGroup)
                {
                    DialogResult RetVal = MessageBox.Show( GetLocText("CommonImport_Mesg_ReplaceData"), GetLocText("Global_Warning"), MessageBoxButtons.OKCancel);
                    if (RetVal == DialogResult.Cancel)
                    {
                        return;
                    }
                }
            }
            DialogResult Result = openFileDialog.ShowDialog();
            if (Result == DialogResult.OK)
            {
                // The current tab decides the file format: index 1 reads group and member fields,
                // any other index reads member keys only.
                if (tabControlImport.SelectedIndex == 1)
                {
                    ReadImportFileMulti(openFileDialog.FileName);
                }
                else
                {
                    ReadImportFileSingle(openFileDialog.FileName);
                }
            }
        }

        private void buttonImportAll_Click(object sender, System.EventArgs e)
        {
            // Controls stay disabled while importing because ImportMulti pumps messages through
            // Application.DoEvents; a second import or a reload could otherwise start in the
            // middle of the loop.
            buttonImportAll.Enabled   = false;
            buttonNewGroup.Enabled    = false;
            buttonOpenFileDialog.Enabled = false;
            menuItemExclude.Enabled   = false;
            tabControlImport.Enabled  = false;
            if (tabControlImport.SelectedIndex == 1)
            {
                ImportMulti();
            }
            else
            {
                ImportSingle();
            }
            buttonImportAll.Enabled   = true;
            buttonNewGroup.Enabled    = true;
            buttonOpenFileDialog.Enabled = true;
            menuItemExclude.Enabled   = true;
            tabControlImport.Enabled  = true;
            // Raised after either import path, even when the import returned early, so the owner
            // can refresh its group view.
            if (Event_DoEvent != null )
            {
                Event_DoEvent(gScreenType , (int)ImportStuTeaGroup_DoEventType.SelectGroup );
            }
        }

        private void buttonNewGroup_Click(object sender, System.EventArgs e)
        {
            // The owner handles group creation; once the event returns, groups are read again so a
            // new group appears in the combo box.
            if (Event_DoEvent != null )
            {
                Event_DoEvent(gScreenType , (int)ImportStuTeaGroup_DoEventType.DoNewGroup );
            }

            // The selection is restored by position, not by name; setting SelectedIndex raises
            // SelectedIndexChanged, which rebuilds the list view.
            int CurrentGroupIndex = comboBoxGroupName.SelectedIndex;
            comboBoxGroupName.Items.Clear();
            // Combo items and ArStuTeaGroup are cleared and refilled together so their indices
            // stay aligned.
            ArStuTeaGroup.Clear();
            DC.ReadStuTeaGroup(ArStuTeaGroup , gScreenType);
            for (int i = 0; i < ArStuTeaGroup.Count ; i++)
            {
                StuTeaGroup   LocStuTeaGroup;
                LocStuTeaGroup = (StuTeaGroup)ArStuTeaGroup[i];
                comboBoxGroupName.Items.Add(LocStuTeaGroup.Name);
            }
            comboBoxGroupName.SelectedIndex = CurrentGroupIndex;
       }

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the help file at the topic that UpdateHelpSettings stored for this form.
            Help.ShowHelp(this, helpProviderMain.HelpNamespace, HelpNavigator.Topic, helpProviderMain.GetHelpKeyword(this));
        }

        private void menuItemExclude_Click(object sender, System.EventArgs e)
        {
            int i;
            ImpStuTeaGr LocImpStuTeaGr;
            bool AnySelected = false;
            // Runs backwards over the view and removes the tagged row objects from
            // ArImportStuTeaGroup; the view items themselves are replaced when UpdateListView
            // rebuilds them.
            for(i=listViewImport.Items.Count-1; i>=0 ;i--)
            {
                // ImpStuTeaGr has no Equals override, so Remove matches the exact object the Tag
                // refers to.
                if (listViewImport.Items[i].Selected && ( listViewImport.Items[i].Tag.GetType() == typeof(ImpStuTeaGr) ) )
                {
                    AnySelected = true;
                    LocImpStuTeaGr = (ImpStuTeaGr)listViewImport.Items[i].Tag;
                    ArImportStuTeaGroup.Remove(LocImpStuTeaGr);
                }
            }
            // Clears focus so no stale focused item survives the rebuild.
            for(i=listViewImport.Items.Count-1; i>=0 ;i--)
            {
                listViewImport.Items[i].Focused = false;
            }

            // With nothing selected the list stays unchanged and only an error is shown.
            if (!AnySelected)
            {
                MessageBox.Show( GetLocText("FrmStuTeaGroupImpFile_Mesg_NoneSelected"), GetLocText("FrmStuTeaGroupImpFile_Mesg_Error"));
            }
            else
            {
                // Rebuilding recalculates statuses, so excluding a member row also changes which
                // Delete rows are generated.
                UpdateListView(true);
            }
            statusBarImport.Text = GetLocText("CommonImport_NoOfRecord") + ArImportStuTeaGroup.Count;
        }

        private void listViewImport_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the right button opens the Exclude menu, at the mouse position inside the list
            // view.
            if(e.Button ==  MouseButtons.Right )
            {
                contextMenuGrid.Show(listViewImport , new Point(e.X,e.Y));
            }
        }

        private void tabControlImport_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Clear removes columns as well as items; UpdateListView recreates headers only when
            // no items exist, so the new tab's column set is built.
            listViewImport.Clear();
            // Data is shown only when the loaded list matches the tab; otherwise just the headers
            // appear and the rows stay in memory.
            if ( (tabControlImport.SelectedIndex == 1) && (gImpListIsMultiGroup) )
            {
                UpdateListView(true);
            }
            else if ( (tabControlImport.SelectedIndex == 0) && !gImpListIsMultiGroup )
            {
                UpdateListView(true);
            }
            else
            {
                UpdateListView(false);
            }
            UpdateHelpSettings();
        }

        private void comboBoxGroupName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // On the single tab a new selection changes which group the rows are compared with, so
            // New, Existing and Delete are recalculated.
            if ( (tabControlImport.SelectedIndex == 1) && (gImpListIsMultiGroup) )
            {
                UpdateListView(true);
            }
            else if ( (tabControlImport.SelectedIndex == 0) && !gImpListIsMultiGroup)
            {
                UpdateListView(true);
            }
            else
            {
                UpdateListView(false);
            }
        }

        /// <summary>
        /// Adds all pending matched members to the group selected in the combo box in one call,
        /// then removes the saved rows and the Delete rows from the list.
        /// </summary>
        private void ImportSingle()
        {
            ArrayList	LocArStuTea = new ArrayList();
            ImpStuTeaGr	LocImpStuTeaGr;
            StuTea		LocStuTea;
            StuTeaGroup	LocStuTeaGroup;
            int			Looper;

            // Without a selected group there is nothing to import into; a negative index would
            // also fail on ArStuTeaGroup.
            if (comboBoxGroupName.SelectedIndex < 0)
            {
                MessageBox.Show( GetLocText("FrmStuTeaGroupImpFile_Mesg_SelectGroup"), GetLocText("FrmStuTeaGroupImpFile_Mesg_Error"));
                return;
            }
            // Delete rows exist only when the database group has members missing from the file;
            // the user must accept that before importing, except in an unattended import.
            if (gAnyDelete && !gDoImport)
            {
                DialogResult RetVal = MessageBox.Show( GetLocText("FrmStuTeaGroupImpFile_Mesg_DeleteMember"), GetLocText("Global_Warning"), MessageBoxButtons.OKCancel);
                if (RetVal == DialogResult.Cancel)
                {
                    return;
                }
            }
            LocStuTeaGroup = (StuTeaGroup)ArStuTeaGroup[comboBoxGroupName.SelectedIndex];
            statusBarImport.Text = GetLocText("CommonImport_Importing") + " (0 / " + ArImportStuTeaGroup.Count + ")";

            // Only rows that are not Delete, have no error and carry a matched StuTea are
            // collected. Example: A matched, B UnknownStudent, C Delete gives a list with just A;
            // afterwards A and C leave the list and B stays.
            for(Looper=ArImportStuTeaGroup.Count-1; Looper>= 0 ; Looper--)
            {
                LocImpStuTeaGr = (ImpStuTeaGr)ArImportStuTeaGroup[Looper];
                if (LocImpStuTeaGr.Status != RecStatus.Delete)
                {
                    if (LocImpStuTeaGr.ErrorNo == ImpError.NoError)
                    {
                        if (LocImpStuTeaGr.MemberData != null)
                        {
                            // Marked before the insert so the cleanup loop below can find the rows
                            // that were sent.
                            LocImpStuTeaGr.ErrorNo = ImpError.OK_InDatabase;
                            LocStuTea = (StuTea)LocImpStuTeaGr.MemberData;
                            LocArStuTea.Add(LocStuTea);
                        }
                    }
                }
            }
            // One call for the whole batch with the group ID and screen type; Delete rows are
            // never passed to it.
            DC.InsertStuTeaGroupMember(LocStuTeaGroup.ID, LocArStuTea , gScreenType);
            // Runs backwards so RemoveAt does not shift the rows still to be checked.
            for(Looper=ArImportStuTeaGroup.Count-1; Looper>= 0 ; Looper--)
            {
                LocImpStuTeaGr = (ImpStuTeaGr)ArImportStuTeaGroup[Looper];
                if (LocImpStuTeaGr.ErrorNo == ImpError.OK_InDatabase || LocImpStuTeaGr.Status == RecStatus.Delete)
                {
                    ArImportStuTeaGroup.RemoveAt(Looper);
                }
            }
            statusBarImport.Text = GetLocText("CommonImport_ImportComplete") + " " + LocArStuTea.Count;
            try
            {
                // Setting -1 raises SelectedIndexChanged, which rebuilds the view with no group,
                // so every row left is shown as NoGroup; exceptions from that rebuild are ignored.
                comboBoxGroupName.SelectedIndex = -1;
            }
            catch (Exception)
            {
            }

            UpdateListView(true);

        }

        /// <summary>
        /// Saves each group named in the file (new or changed) and its members, one group at a
        /// time, in file order; rows already handled are stamped with a result so later rows of the
        /// same group are skipped.
        /// </summary>
        private void ImportMulti()
        {
            ArrayList		LocArStuTea = new ArrayList();
            ImpStuTeaGr		LocImpStuTeaGr;
            StuTea			LocStuTea;
            string			MessageStr;
            string			LocAltKey;
            StuTeaGroup		LocStuTeaGroup = new StuTeaGroup();
            ImpError		LocError;
            int				Index;
            int				i;
            int				StuCount=0;
            int				SaveCount;
            bool			OKSave;

            // Same confirmation as in ImportSingle; an unattended run skips it because gDoImport
            // is true.
            if (gAnyDelete && !gDoImport)
            {
                DialogResult RetVal = MessageBox.Show( GetLocText("FrmStuTeaGroupImpFile_Mesg_DeleteMember"), GetLocText("Global_Warning"), MessageBoxButtons.OKCancel);
                if (RetVal == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Cleared at the start so an earlier stop request does not end this run at once.
            gDoTerminate = false;
            SaveCount = 0;
            statusBarImport.Text = GetLocText("CommonImport_Importing") + " (" + SaveCount + " / " + ArImportStuTeaGroup.Count +")";

            Index = -1;
            for(i=0; i<ArImportStuTeaGroup.Count ;i++)
            {
                LocImpStuTeaGr = (ImpStuTeaGr)ArImportStuTeaGroup[i];
            }
            for(i=0; i<ArImportStuTeaGroup.Count ;i++)
            {
                // Checked before each row; Application.DoEvents further down lets the Close button
                // set it during the loop.
                if (gDoTerminate)
                {
                    break;
                }
                LocImpStuTeaGr = (ImpStuTeaGr)ArImportStuTeaGroup[i];
                // Only rows that are not Delete and still NoError start a group save; rows stamped
                // by an earlier group are skipped here.
                if (LocImpStuTeaGr.Status != RecStatus.Delete)
                {
                    if (LocImpStuTeaGr.ErrorNo == ImpError.NoError)
                    {
                        // A matched group is saved as Changed, reusing the object found by
                        // alternate key; an unmatched one is built as New.
                        if (LocImpStuTeaGr.GroupID != -1)
                        {
                            if (LocImpStuTeaGr.GroupData != null)
                            {
                                LocStuTeaGroup = (StuTeaGroup)LocImpStuTeaGr.GroupData;
                                LocStuTeaGroup.BaseStatus = BaseStatus.Changed;
                            }
                            else
                            {
                                LocStuTeaGroup = new StuTeaGroup();
                                LocStuTeaGroup.BaseStatus = BaseStatus.New;
                            }
                        }
                        else
                        {
                            LocStuTeaGroup = new StuTeaGroup();
                            LocStuTeaGroup.BaseStatus = BaseStatus.New;
                        }

                        // Name, alternate key and comment always come from the file row, so an
                        // existing group is updated with the file's values.
                        LocStuTeaGroup.AltKey		= LocImpStuTeaGr.GroupAltKey;
                        LocStuTeaGroup.AltInfo		= LocImpStuTeaGr.GroupComment;
                        LocStuTeaGroup.ID			= LocImpStuTeaGr.GroupID;
                        LocStuTeaGroup.Name			= LocImpStuTeaGr.Group;
                        LocStuTeaGroup.RecordType	= gScreenType;
                        LocError					= ImpError.OK_InDatabase;
                        MessageStr					= "";
                        // On validation failure MessageStr holds the reason, which is later shown
                        // in the error column.
                        if (!LocStuTeaGroup.ValidateInsert(out MessageStr))
                        {
                            LocError = ImpError.ErrorText;
                        }
                        else
                        {
                            // The group insert is wrapped in a transaction; the result of the
                            // commit is not used, only OKSave decides success.
                            LessonDb.BeginTransAction();
                            OKSave = DC.InsertStuTeaGroup(LocStuTeaGroup);
                            LessonDb.CommitTransAction(out Index);
                            if ( !OKSave )
                            {
                                LocError = ImpError.DatabaseError;
                            }
                            else
                            {
                                // For a new group the ID held by the group object after the insert
                                // is copied to every row whose group key matches,
                                // case-insensitively. Example: three rows with key g1 and g1 and
                                // G1 all get the same new ID, so the next step collects all three.
                                if (LocImpStuTeaGr.GroupID == -1)
                                {
                                    for(Index=0; Index < ArImportStuTeaGroup.Count; Index++)
                                    {
                                        LocImpStuTeaGr = (ImpStuTeaGr)ArImportStuTeaGroup[Index];
                                        if (String.Compare(LocImpStuTeaGr.GroupAltKey.ToUpper(), LocStuTeaGroup.AltKey.ToUpper()) == 0)
                                        {
                                            LocImpStuTeaGr.GroupID = LocStuTeaGroup.ID;
                                        }
                                    }
                                }
                            }
                        }
                        // Collects the pending rows of this group by ID and stamps each with the
                        // group result, so the outer loop never starts this group again. When the
                        // group could not be saved its ID stays -1, and every pending row with
                        // GroupID -1 gets the same error.
                        LocArStuTea.Clear();
                        for (Index=0; Index < ArImportStuTeaGroup.Count; Index++)
                        {
                            LocImpStuTeaGr = (ImpStuTeaGr)ArImportStuTeaGroup[Index];
                            if ( (LocImpStuTeaGr.Status != RecStatus.Delete) && (LocImpStuTeaGr.ErrorNo == ImpError.NoError) && (LocStuTeaGroup.ID == LocImpStuTeaGr.GroupID) )
                            {
                                if (LocImpStuTeaGr.MemberData != null)
                                {
                                    LocImpStuTeaGr.ErrorNo	= LocError;
                                    LocImpStuTeaGr.ErrorText= MessageStr;
                                    LocStuTea				= (StuTea)LocImpStuTeaGr.MemberData;
                                    LocArStuTea.Add(LocStuTea);
                                }
                            }
                        }
                        // Members are written only when the group itself was saved; rows with an
                        // error stay in the list to be shown.
                        if (LocError == ImpError.OK_InDatabase)
                        {
                            DC.InsertStuTeaGroupMember(LocStuTeaGroup.ID, LocArStuTea , gScreenType);
                            // StuCount counts members written, not rows read, and is what the
                            // status bar reports.
                            StuCount = StuCount + LocArStuTea.Count;
                            statusBarImport.Text = GetLocText("CommonImport_Importing") + " (" + StuCount + " / " + ArImportStuTeaGroup.Count +")";
                            Application.DoEvents();
                        }
                    }
                }
            }
            // Backwards removal of saved rows and Delete rows, as in ImportSingle; a stopped run
            // leaves the rows not reached in the list.
            for(i=ArImportStuTeaGroup.Count-1; i>= 0; i--)
            {
                LocImpStuTeaGr = (ImpStuTeaGr)ArImportStuTeaGroup[i];
                if (LocImpStuTeaGr.ErrorNo == ImpError.OK_InDatabase || LocImpStuTeaGr.Status == RecStatus.Delete)
                {
                    ArImportStuTeaGroup.RemoveAt(i);
                }
            }


            UpdateListView(true);
            statusBarImport.Text = GetLocText("CommonImport_ImportComplete") + " " + StuCount;
        }

        /// <summary>
        /// Compares the file rows of one group with the members stored for it: each row becomes New
        /// or Existing, and every stored member not in the file is appended to ArImportStuTeaGroup
        /// as a Delete row.
        /// </summary>
        private void SetNewOrExisting(StuTeaGroup Group , ArrayList Members)
        {
            ImpStuTeaGr     LocImpStuTeaGr;
            StuTea          LocStuTea;
            ImpStuTeaGr     LocImpDeleteStuTeaGr;
            ArrayList		LocArStuTea = new ArrayList();
            int             i, j;

            LocArStuTea.Clear();
            // A null group (no match in the database) gives an empty stored list, so all rows
            // become New and no Delete rows are made; the empty group object only fills the fields
            // of Delete rows.
            if (Group != null)
            {
                DC.ReadStuTeaGroupMember(Group.ID , LocArStuTea , gScreenType , true);
            }
            else
            {
                Group = new StuTeaGroup();
            }

            // Each match removes the stored member, so one stored member can pair with only one
            // row. Example: stored 1, 2, 3 and file 2, 4, 2 give Existing, New, New, and Delete
            // rows for 1 and 3.
            for( i=0 ; i < Members.Count ; i++)
            {
                LocImpStuTeaGr = (ImpStuTeaGr)Members[i];
                LocImpStuTeaGr.Status = RecStatus.New;
                for(j=0; j < LocArStuTea.Count ; j++)
                {
                    LocStuTea = (StuTea)LocArStuTea[j];
                    if (LocStuTea.ID == LocImpStuTeaGr.MemberID)
                    {
                        LocImpStuTeaGr.Status = RecStatus.Existing;
                        LocArStuTea.RemoveAt(j);
                        break;
                    }
                }
            }

            // Whatever is left in the stored list is absent from the file; these rows carry the
            // member and group data so they can be displayed like file rows.
            for(j=0; j < LocArStuTea.Count ; j++)
            {
                LocStuTea = (StuTea)LocArStuTea[j];
                LocImpDeleteStuTeaGr = new ImpStuTeaGr();
                LocImpDeleteStuTeaGr.MemberData = LocStuTea;
                LocImpDeleteStuTeaGr.GroupData = Group;
                LocImpDeleteStuTeaGr.ErrorNo = ImpError.NoError;
                LocImpDeleteStuTeaGr.Group = Group.Name;
                LocImpDeleteStuTeaGr.GroupAltKey = Group.AltKey;
                LocImpDeleteStuTeaGr.GroupComment = Group.AltInfo;
                LocImpDeleteStuTeaGr.GroupID = Group.ID;
                LocImpDeleteStuTeaGr.Member = LocStuTea.Name;
                LocImpDeleteStuTeaGr.MemberAltKey = LocStuTea.AltKey;
                LocImpDeleteStuTeaGr.MemberID = LocStuTea.ID;
                LocImpDeleteStuTeaGr.Status = RecStatus.Delete;
                gAnyDelete = true;
                ArImportStuTeaGroup.Add(LocImpDeleteStuTeaGr);
            }
        }

        /// <summary>
        /// Rebuilds the whole view from ArImportStuTeaGroup: matches keys, recalculates statuses
        /// and generated Delete rows, then redraws. With ShowData false only the column headers are
        /// prepared.
        /// </summary>
        private void UpdateListView(bool ShowData)
        {
            int i,j;

            ImpStuTeaGr		LocImpStuTeaGr;
            ImpStuTeaGr		Founder;
            StuTeaGroup		LocStuTeaGr;
            BinSort			sortlistView = new BinSort();
            object			TempObject;

            StuTea			LocStuTea;
            ArrayList		LocArStuTea;
            long			LastID;

            // Reset here because the Delete rows are regenerated below; SetNewOrExisting sets it
            // again when needed.
            gAnyDelete = false;
            // Headers are rebuilt only when the view has no items, which is why callers clear the
            // view before a tab change or a language change.
            if (listViewImport.Items.Count == 0)
            {
                ColumnHeader	ch = new ColumnHeader();

                listViewImport.Items.Clear();
                listViewImport.Columns.Clear();
                listViewImport.Columns.Add( GetLocText("FrmStuTeaGroupImpFile_listInClassDatabase"), 100, HorizontalAlignment.Left );
                listViewImport.Columns.Add( GetLocText("FrmStuTeaGroupImpFile_listErrorText")  , 100, HorizontalAlignment.Left );
                if (tabControlImport.SelectedIndex == 1)
                {
                    listViewImport.Columns.Add( GetLocText("FrmStuTeaGroupImpFile_listGroupName")  , 100, HorizontalAlignment.Left );
                    listViewImport.Columns.Add( GetLocText("FrmStuTeaGroupImpFile_listGroupForeignID")  , 100, HorizontalAlignment.Left );
                    listViewImport.Columns.Add( GetLocText("FrmStuTeaGroupImpFile_listGroupComment")  , 100, HorizontalAlignment.Left );
                }
                if (gScreenType == StuTeaRecordType.Student)
                {
                    listViewImport.Columns.Add( GetLocText("FrmStuTeaGroupImpFile_listStuForeignID")  , 100, HorizontalAlignment.Left );
                    listViewImport.Columns.Add( GetLocText("FrmStuTeaGroupImpFile_listStudent")  , 150, HorizontalAlignment.Left );
                }
                else
                {
                    listViewImport.Columns.Add( GetLocText("FrmStuTeaGroupImpFile_listTeaForeignID")  , 100, HorizontalAlignment.Left );
                    listViewImport.Columns.Add( GetLocText("FrmStuTeaGroupImpFile_listTeacher")  , 150, HorizontalAlignment.Left );
                }
				listViewImport.FullRowSelect = true;
            }

            if (ShowData == false)
            {
                return;
            }

            ListViewItem	item;

            // Delete rows and NoGroup marks from the previous pass are removed so each pass starts
            // from the file rows alone; the loop runs backwards because of RemoveAt.
            for(i=ArImportStuTeaGroup.Count-1; i >= 0 ;i--)
            {
                LocImpStuTeaGr = (ImpStuTeaGr)ArImportStuTeaGroup[i];
                if (LocImpStuTeaGr.Status == RecStatus.Delete)
                {
                    ArImportStuTeaGroup.RemoveAt(i);
                }
                if (LocImpStuTeaGr.ErrorNo == ImpError.NoGroup)
                {
                    LocImpStuTeaGr.ErrorNo = ImpError.NoError;
                }
            }

            // Shows progress every 25 rows and lets the window repaint.
            for(i=0; i < ArImportStuTeaGroup.Count ;i++)
            {
                if ((i % 25) == 0)
                {
                    statusBarImport.Text = GetLocText("CommonImport_Scanning") + i;
                    Application.DoEvents();
                }

                LocImpStuTeaGr = (ImpStuTeaGr)ArImportStuTeaGroup[i];
                if (tabControlImport.SelectedIndex == 1)
                {
                    // On the multi tab an unmatched row looks up its group by alternate key,
                    // ignoring case; the first match wins. Once GroupID is set the lookup is not
                    // repeated.
                    if ( (LocImpStuTeaGr.GroupID == -1 ) && (LocImpStuTeaGr.GroupAltKey.Length>0))
                    {
                        for(j=0;j<ArStuTeaGroup.Count ;j++)
                        {
                            LocStuTeaGr = (StuTeaGroup)ArStuTeaGroup[j];
                            if (String.Compare(LocStuTeaGr.AltKey.ToUpper(), LocImpStuTeaGr.GroupAltKey.ToUpper()) == 0)
                            {
                                LocImpStuTeaGr.Group = LocStuTeaGr.Name;
                                LocImpStuTeaGr.GroupID = LocStuTeaGr.ID;
                                LocImpStuTeaGr.GroupData = LocStuTeaGr;
                                break;
                            }
                        }
                    }
                    // A group still unmatched will be created on import, so the row is shown as
                    // New.
                    if ( LocImpStuTeaGr.GroupID == -1 )
                    {
                        LocImpStuTeaGr.Status = RecStatus.New;
                    }
                }
                // The member is matched by alternate key, ignoring case; an empty key is never
                // looked up and stays unmatched.
                if (LocImpStuTeaGr.MemberAltKey.Length>0)
                {
                    for(j=0;j<ArStuTea.Count ;j++)
                    {
                        LocStuTea = (StuTea)ArStuTea[j];
                        if (String.Compare(LocStuTea.AltKey.ToUpper(), LocImpStuTeaGr.MemberAltKey.ToUpper()) == 0)
                        {
                            LocImpStuTeaGr.Member = LocStuTea.Name;
                            LocImpStuTeaGr.MemberID = LocStuTea.ID;
                            LocImpStuTeaGr.MemberData = LocStuTea;
                            break;
                        }
                    }
                }
                // An unmatched member becomes an error of the screen type; only matched rows go
                // into the sorter, keyed by GroupID as text.
                if (LocImpStuTeaGr.MemberID == -1)
                {
                    if (gScreenType == StuTeaRecordType.Student)
                    {
                        LocImpStuTeaGr.ErrorNo = ImpError.UnknownStudent;
                    }
                    else
                    {
                        LocImpStuTeaGr.ErrorNo = ImpError.UnknownTeacher;
                    }
                }
                else
                {
                    sortlistView.Insert(LocImpStuTeaGr.GroupID.ToString(), LocImpStuTeaGr);
                }
            }

            // build array of members pr. group
            LocArStuTea = new ArrayList();
            ArrayList	LocArImportStuTeaGr= new ArrayList();
            if (tabControlImport.SelectedIndex == 1)
            {
                // Walks the sorter output and hands each run of rows sharing a GroupID to
                // SetNewOrExisting; this relies on rows with the same key coming out next to each
                // other.
                LastID = -1;
                Founder = new ImpStuTeaGr();
                for(i=0; i < sortlistView.Count ;i++)
                {
                    sortlistView.Get(i , out TempObject);
                    LocImpStuTeaGr = (ImpStuTeaGr)TempObject;
                    // A change of ID closes the previous run; Founder is that run's last row and
                    // supplies its group object. A run with ID -1 is never passed on.
                    if ( (LastID != LocImpStuTeaGr.GroupID) && (i>0) && (LastID != -1) )
                    {
                        LocStuTeaGr = (StuTeaGroup)Founder.GroupData;
                        SetNewOrExisting(LocStuTeaGr , LocArStuTea);
                        LocArStuTea.Clear();
                    }
                    LocImpStuTeaGr = (ImpStuTeaGr)TempObject;
                    Founder = LocImpStuTeaGr;
                    LastID = LocImpStuTeaGr.GroupID;
                    // Rows of unmatched groups (-1) are not compared with any membership and keep
                    // the New status set above.
                    if ( LocImpStuTeaGr.GroupID != -1 )
                    {
                        LocArStuTea.Add(LocImpStuTeaGr);
                    }
                }
                // Flushes the last run, which no ID change closes.
                if ( sortlistView.Count > 0)
                {
                    LocStuTeaGr = (StuTeaGroup)Founder.GroupData;
                    SetNewOrExisting(LocStuTeaGr , LocArStuTea);
                }
            }
            else
            {
                // On the single tab all rows are compared with the group selected in the combo
                // box; with no selection every row is flagged NoGroup instead.
                if (comboBoxGroupName.SelectedIndex >= 0)
                {
                    LocStuTeaGr = (StuTeaGroup)ArStuTeaGroup[comboBoxGroupName.SelectedIndex];
                    SetNewOrExisting(LocStuTeaGr , ArImportStuTeaGroup);
                }
                else
                {
                    for(i=0; i < ArImportStuTeaGroup.Count ;i++)
                    {
                        LocImpStuTeaGr = (ImpStuTeaGr)ArImportStuTeaGroup[i];
                        LocImpStuTeaGr.ErrorNo = ImpError.NoGroup;
                    }
                }
            }

            this.Cursor = Cursors.WaitCursor;
            listViewImport.Items.Clear();
            listViewImport.BeginUpdate();
            for(i=0; i < ArImportStuTeaGroup.Count ;i++)
            {
                LocImpStuTeaGr = (ImpStuTeaGr)ArImportStuTeaGroup[i];
                // First column: Error on a red background for any error, otherwise the status
                // text, with Delete rows on yellow.
                if (LocImpStuTeaGr.ErrorNo != ImpError.NoError)
                {
                    item = new ListViewItem( GetLocText("Global_Error") );
                    item.BackColor = Color.Red;
                }
                else
                {
                    switch (LocImpStuTeaGr.Status)
                    {
                        case RecStatus.Unknown:
                            item = new ListViewItem( GetLocText("Global_Error") );
                            break;
                        case RecStatus.New:
                            item = new ListViewItem( GetLocText("FrmStuTeaGroupImpFile_listNew") );
                            break;
                        case RecStatus.Existing:
                            item = new ListViewItem( GetLocText("FrmStuTeaGroupImpFile_listExisting") );
                            break;
                        case RecStatus.Delete:
                            item = new ListViewItem( GetLocText("FrmStuTeaGroupImpFile_listDelete") );
                            item.BackColor = Color.Yellow;
                            break;
                        default:
                            item = new ListViewItem( GetLocText("Global_Error") );
                            break;
                    }
                }
                // Second column: the error text; for ErrorText it is the validation message stored
                // by ImportMulti.
                switch (LocImpStuTeaGr.ErrorNo)
                {
                    case ImpError.NoError:
                        item.SubItems.Add("");
                        break;
                    case ImpError.UnknownStudent:
                        item.SubItems.Add( GetLocText("FrmStuTeaGroupImpFile_UnknownStudent"));
                        break;
                    case ImpError.UnknownTeacher:
                        item.SubItems.Add( GetLocText("FrmStuTeaGroupImpFile_UnknownTeacher"));
                        break;
                    case ImpError.ErrorText:
                        item.SubItems.Add(LocImpStuTeaGr.ErrorText);
                        break;
                    case ImpError.DatabaseError:
                        item.SubItems.Add( GetLocText("FrmStuTeaGroupImpFile_DatabaseError"));
                        break;
                    case ImpError.NoGroup:
                        item.SubItems.Add( GetLocText("FrmStuTeaGroupImpFile_Mesg_SelectGroup"));
                        break;
                    default:
                        item.SubItems.Add("");
                        break;
                }
                // Group columns exist only on the multi tab, matching the headers built above.
                if (tabControlImport.SelectedIndex == 1)
                {
                    item.SubItems.Add(LocImpStuTeaGr.Group);
                    item.SubItems.Add(LocImpStuTeaGr.GroupAltKey);
                    item.SubItems.Add(LocImpStuTeaGr.GroupComment);
                }
                item.SubItems.Add(LocImpStuTeaGr.MemberAltKey);
                item.SubItems.Add(LocImpStuTeaGr.Member);
                // The Tag links the item back to its row object so Exclude can remove it from
                // ArImportStuTeaGroup.
                item.Tag = LocImpStuTeaGr;
                listViewImport.Items.Add(item);
            }
            listViewImport.EndUpdate();
            this.Cursor = Cursors.Default;

            statusBarImport.Text = GetLocText("CommonImport_NoOfRecord") + ArImportStuTeaGroup.Count;
        }

        /// <summary>
        /// Reads the multi-group format into a new list and rebuilds the view; returns false,
        /// leaving the previous list unchanged, when the file is missing or cannot be opened.
        /// </summary>
        private bool ReadImportFileMulti(string FileName)
        {
            try
            {
                if (!File.Exists(FileName))
                {
                    MessageBox.Show( GetLocText("Global_FileNotExist"), GetLocText("Global_Error"));
                    return false;
                }
            }
            catch(Exception )
            {
                MessageBox.Show( GetLocText("Global_FileNotExist"), GetLocText("Global_Error"));
                return false;
            }
            FileStream		Stream;
            StreamReader	FileReader;
            Int64			NumberCounter=0;
            string			Buffer;
            ImpStuTeaGr		LocImpStuTeaGr;

            try
            {
                // Opened read-only and shared for reading, decoded with the system default code
                // page.
                Stream			= new FileStream(FileName, FileMode.Open , FileAccess.Read , FileShare.Read);
                FileReader		= new StreamReader(Stream, System.Text.Encoding.Default);
            }
            catch(Exception )
            {
                MessageBox.Show( GetLocText("Global_CantOpenFile"), GetLocText("Global_Error"));
                return false;
            }

            // The list is replaced only after the file opened, so a failed open keeps the earlier
            // rows.
            gImpListIsMultiGroup = true;
            ArImportStuTeaGroup.Clear();

            while(FileReader.Peek()>-1)
            {
                Buffer		= FileReader.ReadLine();
                // Lines starting with ";" or "//" and blank lines are skipped as comments.
                if ( !(( Buffer.StartsWith(";") ) || ( Buffer.StartsWith(@"//") ) || ( Buffer.Trim().Length == 0 )) )
                {
                    LocImpStuTeaGr					= new ImpStuTeaGr();
                    // Fields in file order: group name, group alternate key, group comment, member
                    // alternate key, each with the length set in DoInit; the format labels show
                    // the same order.
                    LocImpStuTeaGr.Group			= ImpUtil.GetField(ref Buffer , LenName);
                    LocImpStuTeaGr.GroupAltKey		= ImpUtil.GetField(ref Buffer , LenAltKey);
                    LocImpStuTeaGr.GroupID			= -1;
                    LocImpStuTeaGr.GroupComment		= ImpUtil.GetField(ref Buffer , LenAltInfo);
                    LocImpStuTeaGr.MemberAltKey		= ImpUtil.GetField(ref Buffer , LenStuTeaAltKey);
                    LocImpStuTeaGr.MemberID			= -1;
                    ArImportStuTeaGroup.Add(LocImpStuTeaGr);
                    NumberCounter ++;
                    // Progress every 50 data lines, with message pumping so the window stays
                    // responsive.
                    if (NumberCounter % 50 == 0)
                    {
                        statusBarImport.Text = GetLocText("CommonImport_Reading") + NumberCounter;
                        Application.DoEvents();
                    }
                }
            }

            // The rows are only matched after the whole file is read, in the UpdateListView call
            // that follows.
            Stream.Close();
            UpdateListView(true);
            return true;
        }

        /// <summary>
        /// Same as ReadImportFileMulti but each data line holds only the member alternate key, and
        /// the list is marked as single-group.
        /// </summary>
        private bool ReadImportFileSingle(string FileName)
        {
            try
            {
                if (!File.Exists(FileName))
                {
                    MessageBox.Show( GetLocText("FrmStuTeaGroupImpFile_Mesg_CantFindFile"), GetLocText("FrmStuTeaGroupImpFile_Mesg_Error"));
                    return false;
                }
            }
            catch(Exception )
            {
                MessageBox.Show( GetLocText("FrmStuTeaGroupImpFile_Mesg_CantFindFile"), GetLocText("FrmStuTeaGroupImpFile_Mesg_Error"));
                return false;
            }
            FileStream		Stream;
            StreamReader	FileReader;
            Int64			NumberCounter=0;
            string			Buffer;
            ImpStuTeaGr		LocImpStuTeaGr;
	
            try
            {
                Stream			= new FileStream(FileName, FileMode.Open , FileAccess.Read , FileShare.Read);
                FileReader		= new StreamReader(Stream, System.Text.Encoding.Default);
            }
            catch(Exception )
            {
                MessageBox.Show( GetLocText("Global_CantOpenFile"), GetLocText("Global_Error"));
                return false;
            }

            gImpListIsMultiGroup = false;
            ArImportStuTeaGroup.Clear();

            while(FileReader.Peek()>-1)
            {
                Buffer		= FileReader.ReadLine();
                if ( !(( Buffer.StartsWith(";") ) || ( Buffer.StartsWith(@"//") ) || ( Buffer.Trim().Length == 0 )) )
                {
                    LocImpStuTeaGr				= new ImpStuTeaGr();
				
                    LocImpStuTeaGr.MemberAltKey = ImpUtil.GetField(ref Buffer , LenStuTeaAltKey);
                    LocImpStuTeaGr.MemberID		= -1;
                    ArImportStuTeaGroup.Add(LocImpStuTeaGr);
                    NumberCounter ++;
                    if (NumberCounter % 50 == 0)
                    {
                        statusBarImport.Text = GetLocText("CommonImport_Reading") + NumberCounter;
                        Application.DoEvents();
                    }
                }
            }

            Stream.Close();
            UpdateListView(true);
            return true;
        }

        private void UpdateHelpSettings()
        {
            // Both tab indices set the same topic for a screen type, so only students versus
            // teachers changes the help page.
            if (gScreenType == StuTeaRecordType.Student)
            {
                if (tabControlImport.SelectedIndex == 0)
                {
                    helpProviderMain.SetHelpKeyword(this, "/Import_Students_to_Groups_from_File_NCMFILE.htm");
                }
                if (tabControlImport.SelectedIndex == 1)
                {
                    helpProviderMain.SetHelpKeyword(this, "/Import_Students_to_Groups_from_File_NCMFILE.htm");
                }
            }
            else
            {
                if (tabControlImport.SelectedIndex == 0)
                {
                    helpProviderMain.SetHelpKeyword(this, "/Import_Teachers_to_Groups_from_File_NCMFILE.htm");
                }
                if (tabControlImport.SelectedIndex == 1)
                {
                    helpProviderMain.SetHelpKeyword(this, "/Import_Teachers_to_Groups_from_File_NCMFILE.htm");
                }
            }
        }
        /// <summary>
        ///	Begin update all Local display-texts
        /// </summary>
        public override void UpdateLocalizedText()
        {
            // Replaces designer texts with localized ones and points help at the current help
            // file.
            tabPageSingle.Text			= GetLocText("FrmStuTeaGroupImpFile_tabPageSingle");
            tabPageMulti.Text			= GetLocText("FrmStuTeaGroupImpFile_tabPageMulti");
            groupBoxSingleTo.Text		= GetLocText("FrmStuTeaGroupImpFile_groupBoxSingleTo");
            groupBoxSingle.Text			= GetLocText("FrmStuTeaGroupImpFile_groupBoxSingle");
            groupBoxMulti.Text			= GetLocText("FrmStuTeaGroupImpFile_groupBoxMulti");
            buttonNewGroup.Text			= GetLocText("FrmStuTeaGroupImpFile_buttonNewGroup");
            buttonCancel.Text			= GetLocText("FrmStuTeaGroupImpFile_buttonCancel");
            buttonOpenFileDialog.Text	= GetLocText("FrmStuTeaGroupImpFile_buttonBrowse");
            buttonImportAll.Text		= GetLocText("FrmStuTeaGroupImpFile_buttonImportAll");
            buttonHelp.Text				= GetLocText("FrmStuTeaGroupImpFile_buttonHelp");
            menuItemExclude.Text		= GetLocText("FrmStuTeaGroupImpFile_menuItemExclude");
            labelGroup.Text				= GetLocText("FrmStuTeaGroupImpFile_labelGroup");
            helpProviderMain.HelpNamespace		= GetHelpNameSpace();
            helpProviderMain.SetHelpNavigator(this , HelpNavigator.Topic);
            if (gScreenType == StuTeaRecordType.Student)
            {
                helpProviderMain.SetHelpKeyword(this, "/Import_Students_to_Groups_from_File_NCMFILE.htm");
            }
            else
            {
                helpProviderMain.SetHelpKeyword(this, "/Import_Teachers_to_Groups_from_File_NCMFILE.htm");
            }
            UpdateHelpSettings();
            // Clearing forces new column headers in the new language before the rows are redrawn.
            listViewImport.Clear();
            UpdateLocalizedText_Local();

        }

        private void UpdateLocalizedText_Local()
        {
            // Redraws rows and headers after a language change.
            UpdateListView(true);
        }

        /// <summary>
        /// Post init .
        /// </summary>
        /// <param name="ScreenType">Kind of import (S or T).</param>
        /// <param name="pArStuTea">Array of Students / Teachers to maintain.</param>
        /// <param name="pBaseSize">System_info.</param>
		public void DoInit(StuTeaRecordType ScreenType , ArrayList pArStuTea , ClassManagerDataBaseSize pBaseSize)
		{
            // Must run before the form is used: it sets the screen type, creates the row list,
            // keeps the caller's member list and resets every flag.
            gScreenType = ScreenType;
            ArImportStuTeaGroup = new ArrayList();
            ArStuTea = pArStuTea;
            this.WindowState = FormWindowState.Normal;

            // Reset control state
            buttonImportAll.Enabled   = true;
            buttonNewGroup.Enabled    = true;
            buttonOpenFileDialog.Enabled = true;
            menuItemExclude.Enabled   = true;
            tabControlImport.Enabled  = true;
            statusBarImport.Text = "";

            // reset class variables.
            gDoTerminate = false;
            gDoImport = false;
            gImpListIsMultiGroup = false;
            gAnyDelete = false;

            // Fallback lengths of 10 for the group fields, replaced below when the size tables
            // list those columns; LenStuTeaAltKey has no fallback and is set only when an AltKey
            // column is found.
            LenName         = 10;
            LenAltKey       = 10;
            LenAltInfo      = 10;

            int                     i;
            ClassManagerTable       LocTable;
            StuTeaGroup             LocStuTeaGroup;
            string                  LocStringAppend;
            System.Collections.ArrayList  LocTab;

            if (gScreenType == StuTeaRecordType.Student)
            {
                // Help text
                this.Text = GetLocText("FrmStuTeaGroupImpFile_CaptionStudent");
                // Each label starts with an opening quote; the closing quote and comma are added
                // after the length notes, so the labels together show one sample line of the file
                // format.
                labelStuTeaAltKey.Text = "\"" + GetLocText("FrmStuTeaGroupImpFile_labelStuAltKey");
                labelSingleAltKey.Text = "\"" + GetLocText("FrmStuTeaGroupImpFile_labelStuAltKey");
                labelName.Text         = "\"" + GetLocText("FrmStuTeaGroupImpFile_labelName");
                labelAltKey.Text       = "\"" + GetLocText("FrmStuTeaGroupImpFile_labelForeignID");
                labelAltInfo.Text      = "\"" + GetLocText("FrmStuTeaGroupImpFile_labelComment");
                LocTab                 = pBaseSize.TabStudentGroup;
            }
            else
            {
                // Help text
                this.Text = GetLocText("FrmStuTeaGroupImpFile_CaptionTeacher");
                labelStuTeaAltKey.Text = "\"" + GetLocText("FrmStuTeaGroupImpFile_labelTeaAltKey");
                labelSingleAltKey.Text = "\"" + GetLocText("FrmStuTeaGroupImpFile_labelTeaAltKey");
                labelName.Text         = "\"" + GetLocText("FrmStuTeaGroupImpFile_labelName");
                labelAltKey.Text       = "\"" + GetLocText("FrmStuTeaGroupImpFile_labelForeignID");
                labelAltInfo.Text      = "\"" + GetLocText("FrmStuTeaGroupImpFile_labelComment");
                LocTab = pBaseSize.TabTeacherGroup;
            }

            // Column lengths of the group table give the limits for name, alternate key and
            // comment, and each matching label gets the truncation note with that length.
            for(i=0; i < LocTab.Count ; i++)
            {
                LocTable = (ClassManagerTable)LocTab[i];
                LocStringAppend = String.Format(GetLocText("FrmStuTeaGroupImpFile_Truncated"), LocTable.ColumnLength.ToString());
                if (String.Compare(LocTable.ColumnName, "aName") == 0)
                {
                    labelName.Text = labelName.Text + LocStringAppend;
                    LenName = LocTable.ColumnLength;
                }
                if (String.Compare(LocTable.ColumnName, "AltKey") == 0)
                {
                    labelAltKey.Text = labelAltKey.Text + LocStringAppend;
                    LenAltKey = LocTable.ColumnLength;
                }
                if (String.Compare(LocTable.ColumnName, "AltInfo") == 0)
                {
                    labelAltInfo.Text = labelAltInfo.Text + LocStringAppend;
                    LenAltInfo = LocTable.ColumnLength;
                }
            }
            if (gScreenType == StuTeaRecordType.Student)
            {
                LocTab = pBaseSize.TabStudent;
            }
            else
            {
                LocTab = pBaseSize.TabTeacher;
            }

            // The member table's AltKey length limits the member key field and is noted on both
            // format labels, single and multi.
            for(i=0; i < LocTab.Count ; i++)
            {
                LocTable = (ClassManagerTable)LocTab[i];
                if (String.Compare(LocTable.ColumnName, "AltKey") == 0)
                {
                    LocStringAppend = String.Format(GetLocText("FrmStuTeaGroupImpFile_Truncated"), LocTable.ColumnLength.ToString());
                    labelStuTeaAltKey.Text = labelStuTeaAltKey.Text + LocStringAppend;
                    labelSingleAltKey.Text = labelSingleAltKey.Text + LocStringAppend;
                    LenStuTeaAltKey = LocTable.ColumnLength;
                }
            }


            // Group field labels end with a quote and comma, the member key labels with a quote
            // and a new-line note, matching field order within a line.
            labelName.Text			= labelName.Text     + "\",";
            labelAltKey.Text		= labelAltKey.Text   + "\",";
            labelAltInfo.Text		= labelAltInfo.Text  + "\",";
            labelStuTeaAltKey.Text	= labelStuTeaAltKey.Text + "\" " + GetLocText("FrmStuTeaGroupImpFile_NewLine");
            labelSingleAltKey.Text	= labelSingleAltKey.Text + "\" " + GetLocText("FrmStuTeaGroupImpFile_NewLine");

            // Read groups and display in combo box.
            ArStuTeaGroup = new ArrayList();
            // Filled in the same order as ArStuTeaGroup so combo indices double as list indices.
            comboBoxGroupName.Items.Clear();
            DC.ReadStuTeaGroup(ArStuTeaGroup , gScreenType);
            for (i = 0; i < ArStuTeaGroup.Count ; i++ )
            {
                LocStuTeaGroup = (StuTeaGroup)ArStuTeaGroup[i];
                comboBoxGroupName.Items.Add(LocStuTeaGroup.Name);
            }
            UpdateListView(true);
		}

        /// <summary>
        /// Runs the multi import once the form is visible, for the unattended path started by
        /// DoImport.
        /// </summary>
        private void DoImportOnLoad()
        {
            ImportMulti();
            // Set so the Close button closes at once even though Import All is still disabled.
            gDoTerminate = true;
            if (Event_DoEvent != null )
            {
                Event_DoEvent(gScreenType , (int)ImportStuTeaGroup_DoEventType.SelectGroup );
            }
            // The form closes with success only when every row was saved; any row left stays on
            // screen with its error.
            if (ArImportStuTeaGroup.Count == 0)
            {
                gImportSuccess = true;
                this.Close();
            }
        }

        /// <summary>
        /// Post init .
        /// </summary>
        /// <param name="ImportFile">Import file.</param>
        public void DoImport(string ImportFile)
        {
            // Disables the controls the user could use to change the list, then switches to the
            // Multiple Groups tab before reading.
            buttonImportAll.Enabled   = false;
            buttonNewGroup.Enabled    = false;
            buttonOpenFileDialog.Enabled = false;
            menuItemExclude.Enabled   = false;
            tabControlImport.Enabled  = false;
            tabControlImport.SelectedIndex = 1;
            // On success Load runs the import; on failure gDoTerminate lets the user close the
            // form without a prompt.
            if (ReadImportFileMulti(ImportFile))
                gDoImport = true;
            else
                gDoTerminate = true;
            gImportSuccess = false;
        }

        /// <summary>
        /// Restores the window position stored under a key per screen type, so student and teacher
        /// imports keep separate positions.
        /// </summary>
        private void FrmStuTeaGroupImportFile_Load(object sender, System.EventArgs e)
        {
            if (gScreenType == StuTeaRecordType.Student)
            {
				ZENDAVO_UserConfig.GetWindowLocation("ImportStudentGroup", this);
            }
            else
            {
				ZENDAVO_UserConfig.GetWindowLocation("ImportTeacherGroup", this);
            }

            if (gDoImport)
            {
                // Shows and paints the form first so the progress of the unattended import is
                // visible.
                Show();
                System.Windows.Forms.Application.DoEvents();
                DoImportOnLoad();
            }

            // After the dummy page is gone, One Group is index 0 and Multiple Groups index 1, as
            // the index tests in this form expect.
            tabPageDummy.Dispose();	// remove now, after localization

            // set active tab page and minumum window width

            tabPageSingle.Select();   //view first tabPage
            // Mono keeps the page, not the index, when the dummy goes: show the rows left on Multi.
            if (gDoImport) tabControlImport.SelectedIndex = 1;

            // Minimum width fits the group row of the single tab with equal margins; with the
            // designer values (8 + 4 + 8 + 8) * 2 + 296 + 112 = 464.
            Size LocSize		= MinimumSize;
            LocSize.Width		= (groupBoxSingleTo.Left + tabPageSingle.Left + tabControlImport.Left + labelGroup.Left ) * 2 + buttonNewGroup.Left + buttonNewGroup.Width;
            MinimumSize			= LocSize;

        }

        private void FrmStuTeaGroupImportFile_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Saves the window position under the same per-type key that Load reads.
            if (gScreenType == StuTeaRecordType.Student)
            {
				ZENDAVO_UserConfig.SetWindowLocation("ImportStudentGroup", this);
            }
            else
            {
				ZENDAVO_UserConfig.SetWindowLocation("ImportTeacherGroup", this);
            }
        }

	}// Class
}// namespace
