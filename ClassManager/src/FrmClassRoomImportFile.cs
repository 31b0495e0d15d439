/*
 * Loads classroom records from a text file, previews how each line will be handled, and writes
 * them into the lesson database. Records go either all into one chosen group or into groups named
 * on each line. The parent calls DoInit with its group and classroom lists before showing the
 * form, and can call DoImport to read a file and run the import unattended when the form loads.
 * Reading a file fills ArImpList; UpdateListView then resolves each entry's group and whether it
 * matches an existing classroom, and ImportSingle creates missing groups, checks duplicates and
 * inserts or replaces rows in batched transactions. Stored rows are dropped from ArImpList, so
 * afterwards it holds only rows that were not stored, and the parent is told through Event_DoEvent
 * when data changed or a new group is wanted.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DWListViewSort;

namespace ClassManager
{
	/// <summary>
	/// Summary description for FrmClassRoomImportFile.
	/// </summary>
	public class FrmClassRoomImportFile : FrmBaseMain
	{
		private System.Windows.Forms.Button buttonHelp;
		private DWListViewSort.ListViewSort listViewImport;
		private System.Windows.Forms.TabControl tabControlImport;
		private System.Windows.Forms.TabPage tabPageSingle;
		private System.Windows.Forms.GroupBox groupBoxSingleTo;
		private System.Windows.Forms.Button buttonNewGroup;
		private System.Windows.Forms.ComboBox comboBoxGroupName;
		private System.Windows.Forms.GroupBox groupBoxSingle;
		private System.Windows.Forms.Label labelSingleName;
		private System.Windows.Forms.Label labelSingleAltKey;
		private System.Windows.Forms.TabPage tabPageMulti;
		private System.Windows.Forms.GroupBox groupBoxMulti;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonImportAll;
		private System.Windows.Forms.Button buttonOpenFileDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Label labelGroupName;
		private System.Windows.Forms.Label labelMultiName;
		private System.Windows.Forms.Label labelMultiAltKey;
		private System.Windows.Forms.Label labelGroupAltKey;
		private System.Windows.Forms.StatusBar statusBarImport;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label labelGroup;
		private System.Windows.Forms.ContextMenu contextMenuGrid;
		private System.Windows.Forms.MenuItem menuItemExclude;
		private System.Windows.Forms.TabPage tabPageDummy;

		/// <summary>
		/// Set true only by DoImportOnLoad when an unattended import left no rows behind, and reset
		/// to false by DoImport, so the caller can read it after the form closes.
		/// </summary>
		public bool gImportSuccess;

		/// <summary>
		/// Shared instances: the user config stores the window position under a fixed key, and the
		/// database instance runs every transaction and insert made here.
		/// </summary>
		private UserConfig ZENDAVO_UserConfig=UserConfig.GetInstance();
		private NCS_DataBase LessonDb=NCS_DataBase.GetInstance();
		/// <summary>
		/// Splits each file line into fields, each cut to the length it is given.
		/// </summary>
		private ImportUtil ImpUtil=new ImportUtil();

		#region private classes
		/// <summary>
		/// One parsed file line and the state of its import. ID -1 means no existing classroom
		/// matched, so the row will be inserted; any other ID means replace, with Data holding the
		/// matched ClassRoom. GroupID -1 means the group is not resolved yet.
		/// </summary>
		private class ImpClassRoom
		{
			public string Name;
			public string AltKey;
			public string GroupName;
			public string GroupAltKey;
			public long ID;
			public long GroupID;
			public ImpError ErrorNo;
			public object Data;

			public ImpClassRoom()
			{
				Name="";
				AltKey="";
				ID=-1;
				GroupName="";
				GroupAltKey="";
				GroupID=-1;
				ErrorNo=ImpError.NoError;
				Data=null;
			}
		}
		#endregion private classes

		#region private enums
		/// <summary>
		/// Per-row status. ReplacePostponed is shown as a warning rather than an error, and
		/// OK_InDatabase marks rows stored by ImportSingle, which are removed from the list right
		/// after.
		/// </summary>
		enum ImpError
		{
			NoError=0, 
			Duplicate_Name=1, 
			Duplicate_AltKey=2, 
			MissingGroup=3, 
			MissingName=4, 
			DatabaseError=5, 
			ReplacePostponed=6, 
			OK_InDatabase=7
		}
		#endregion private enums

		/// <summary>
		/// Parsed rows in file order; each list view item's Tag points back to its entry here.
		/// </summary>
		ArrayList ArImpList=new ArrayList();
		/// <summary>
		/// Maximum field lengths passed to GetField; DoInit sets them to 10 and then overrides them
		/// from the database column sizes.
		/// </summary>
		int LenName;
		int LenAltKey;
		int LenGroupName;
		int LenGroupAltKey;
		/// <summary>
		/// Set by the Close button during a running import; ImportSingle checks it before each row
		/// and stops. It is also set after an unattended import or a failed DoImport, so that Close
		/// then closes the form.
		/// </summary>
		bool gDoTerminate;
		/// <summary>
		/// True in unattended mode: suppresses the replace question and makes Load run the import.
		/// </summary>
		bool gDoImport;
		/// <summary>
		/// Records which file format filled ArImpList; it decides whether the list view shows rows
		/// for the current tab.
		/// </summary>
		bool gImpListIsMultiGroup;
		/// <summary>
		/// Set when the user answers No to the replace question; rows matching existing classrooms
		/// are then postponed instead of overwritten.
		/// </summary>
		bool gProtectExistingData;
		
		// table content for comparing
		// Clone of list, we will add items to it
		ArrayList ArClassRoomGroup;
		/// <summary>
		/// Searched for alt key matches in UpdateListView and for duplicates in ImportSingle.
		/// </summary>
		ArrayList ArClassRoom;

		#region Construction

		public FrmClassRoomImportFile()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmClassRoomImportFile));
			this.buttonHelp = new System.Windows.Forms.Button();
			this.listViewImport = new DWListViewSort.ListViewSort();
			this.tabControlImport = new System.Windows.Forms.TabControl();
			this.tabPageDummy = new System.Windows.Forms.TabPage();
			this.tabPageSingle = new System.Windows.Forms.TabPage();
			this.groupBoxSingleTo = new System.Windows.Forms.GroupBox();
			this.labelGroup = new System.Windows.Forms.Label();
			this.buttonNewGroup = new System.Windows.Forms.Button();
			this.comboBoxGroupName = new System.Windows.Forms.ComboBox();
			this.groupBoxSingle = new System.Windows.Forms.GroupBox();
			this.labelSingleName = new System.Windows.Forms.Label();
			this.labelSingleAltKey = new System.Windows.Forms.Label();
			this.tabPageMulti = new System.Windows.Forms.TabPage();
			this.groupBoxMulti = new System.Windows.Forms.GroupBox();
			this.labelGroupName = new System.Windows.Forms.Label();
			this.labelGroupAltKey = new System.Windows.Forms.Label();
			this.labelMultiName = new System.Windows.Forms.Label();
			this.labelMultiAltKey = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonImportAll = new System.Windows.Forms.Button();
			this.buttonOpenFileDialog = new System.Windows.Forms.Button();
			this.statusBarImport = new System.Windows.Forms.StatusBar();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.contextMenuGrid = new System.Windows.Forms.ContextMenu();
			this.menuItemExclude = new System.Windows.Forms.MenuItem();
			this.tabControlImport.SuspendLayout();
			this.tabPageSingle.SuspendLayout();
			this.groupBoxSingleTo.SuspendLayout();
			this.groupBoxSingle.SuspendLayout();
			this.tabPageMulti.SuspendLayout();
			this.groupBoxMulti.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonHelp.Location = new System.Drawing.Point(360, 392);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(88, 24);
			this.buttonHelp.TabIndex = 45;
			this.buttonHelp.Text = "&Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// listViewImport
			// 
			this.listViewImport.AllowColumnReorder = true;
			this.listViewImport.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewImport.Location = new System.Drawing.Point(8, 192);
			this.listViewImport.Name = "listViewImport";
			this.listViewImport.Size = new System.Drawing.Size(440, 192);
			this.listViewImport.TabIndex = 44;
			this.listViewImport.UseCompatibleStateImageBehavior = false;
			this.listViewImport.View = System.Windows.Forms.View.Details;
			this.listViewImport.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewImport_MouseUp);
			// 
			// tabControlImport
			// 
			this.tabControlImport.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlImport.Controls.Add(this.tabPageDummy);
			this.tabControlImport.Controls.Add(this.tabPageSingle);
			this.tabControlImport.Controls.Add(this.tabPageMulti);
			this.tabControlImport.Location = new System.Drawing.Point(8, 8);
			this.tabControlImport.Name = "tabControlImport";
			this.tabControlImport.SelectedIndex = 0;
			this.tabControlImport.Size = new System.Drawing.Size(440, 176);
			this.tabControlImport.TabIndex = 43;
			this.tabControlImport.SelectedIndexChanged += new System.EventHandler(this.tabControlImport_SelectedIndexChanged);
			// 
			// tabPageDummy
			// 
			this.tabPageDummy.Location = new System.Drawing.Point(4, 22);
			this.tabPageDummy.Name = "tabPageDummy";
			this.tabPageDummy.Size = new System.Drawing.Size(432, 150);
			this.tabPageDummy.TabIndex = 2;
			this.tabPageDummy.Text = "Dummy tabPage";
			// 
			// tabPageSingle
			// 
			this.tabPageSingle.Controls.Add(this.groupBoxSingleTo);
			this.tabPageSingle.Controls.Add(this.groupBoxSingle);
			this.tabPageSingle.Location = new System.Drawing.Point(4, 22);
			this.tabPageSingle.Name = "tabPageSingle";
			this.tabPageSingle.Size = new System.Drawing.Size(432, 150);
			this.tabPageSingle.TabIndex = 0;
			this.tabPageSingle.Text = "One Group";
			// 
			// groupBoxSingleTo
			// 
			this.groupBoxSingleTo.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxSingleTo.Controls.Add(this.labelGroup);
			this.groupBoxSingleTo.Controls.Add(this.buttonNewGroup);
			this.groupBoxSingleTo.Controls.Add(this.comboBoxGroupName);
			this.groupBoxSingleTo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxSingleTo.Location = new System.Drawing.Point(8, 8);
			this.groupBoxSingleTo.Name = "groupBoxSingleTo";
			this.groupBoxSingleTo.Size = new System.Drawing.Size(416, 56);
			this.groupBoxSingleTo.TabIndex = 4;
			this.groupBoxSingleTo.TabStop = false;
			this.groupBoxSingleTo.Text = "Import to group";
			// 
			// labelGroup
			// 
			this.labelGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelGroup.Location = new System.Drawing.Point(8, 24);
			this.labelGroup.Name = "labelGroup";
			this.labelGroup.Size = new System.Drawing.Size(96, 16);
			this.labelGroup.TabIndex = 3;
			this.labelGroup.Text = "Q Group";
			// 
			// buttonNewGroup
			// 
			this.buttonNewGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonNewGroup.Location = new System.Drawing.Point(296, 24);
			this.buttonNewGroup.Name = "buttonNewGroup";
			this.buttonNewGroup.Size = new System.Drawing.Size(112, 24);
			this.buttonNewGroup.TabIndex = 5;
			this.buttonNewGroup.Text = "New Group ...";
			this.buttonNewGroup.Click += new System.EventHandler(this.buttonNewGroup_Click);
			// 
			// comboBoxGroupName
			// 
			this.comboBoxGroupName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGroupName.Location = new System.Drawing.Point(112, 24);
			this.comboBoxGroupName.Name = "comboBoxGroupName";
			this.comboBoxGroupName.Size = new System.Drawing.Size(168, 21);
			this.comboBoxGroupName.TabIndex = 4;
			// 
			// groupBoxSingle
			// 
			this.groupBoxSingle.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxSingle.Controls.Add(this.labelSingleName);
			this.groupBoxSingle.Controls.Add(this.labelSingleAltKey);
			this.groupBoxSingle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxSingle.Location = new System.Drawing.Point(8, 72);
			this.groupBoxSingle.Name = "groupBoxSingle";
			this.groupBoxSingle.Size = new System.Drawing.Size(416, 72);
			this.groupBoxSingle.TabIndex = 0;
			this.groupBoxSingle.TabStop = false;
			this.groupBoxSingle.Text = "Import format:";
			// 
			// labelSingleName
			// 
			this.labelSingleName.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelSingleName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelSingleName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelSingleName.Location = new System.Drawing.Point(8, 24);
			this.labelSingleName.Name = "labelSingleName";
			this.labelSingleName.Size = new System.Drawing.Size(400, 16);
			this.labelSingleName.TabIndex = 34;
			this.labelSingleName.Text = "label5";
			// 
			// labelSingleAltKey
			// 
			this.labelSingleAltKey.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelSingleAltKey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelSingleAltKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelSingleAltKey.Location = new System.Drawing.Point(8, 48);
			this.labelSingleAltKey.Name = "labelSingleAltKey";
			this.labelSingleAltKey.Size = new System.Drawing.Size(400, 16);
			this.labelSingleAltKey.TabIndex = 34;
			this.labelSingleAltKey.Text = "label5";
			// 
			// tabPageMulti
			// 
			this.tabPageMulti.Controls.Add(this.groupBoxMulti);
			this.tabPageMulti.Location = new System.Drawing.Point(4, 22);
			this.tabPageMulti.Name = "tabPageMulti";
			this.tabPageMulti.Size = new System.Drawing.Size(432, 150);
			this.tabPageMulti.TabIndex = 1;
			this.tabPageMulti.Text = "Multiple Groups";
			this.tabPageMulti.Visible = false;
			// 
			// groupBoxMulti
			// 
			this.groupBoxMulti.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxMulti.Controls.Add(this.labelGroupName);
			this.groupBoxMulti.Controls.Add(this.labelGroupAltKey);
			this.groupBoxMulti.Controls.Add(this.labelMultiName);
			this.groupBoxMulti.Controls.Add(this.labelMultiAltKey);
			this.groupBoxMulti.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxMulti.Location = new System.Drawing.Point(8, 8);
			this.groupBoxMulti.Name = "groupBoxMulti";
			this.groupBoxMulti.Size = new System.Drawing.Size(416, 136);
			this.groupBoxMulti.TabIndex = 30;
			this.groupBoxMulti.TabStop = false;
			this.groupBoxMulti.Text = "Import format:";
			// 
			// labelGroupName
			// 
			this.labelGroupName.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelGroupName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelGroupName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelGroupName.Location = new System.Drawing.Point(8, 80);
			this.labelGroupName.Name = "labelGroupName";
			this.labelGroupName.Size = new System.Drawing.Size(400, 16);
			this.labelGroupName.TabIndex = 21;
			this.labelGroupName.Text = "label5";
			// 
			// labelGroupAltKey
			// 
			this.labelGroupAltKey.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelGroupAltKey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelGroupAltKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelGroupAltKey.Location = new System.Drawing.Point(8, 104);
			this.labelGroupAltKey.Name = "labelGroupAltKey";
			this.labelGroupAltKey.Size = new System.Drawing.Size(400, 16);
			this.labelGroupAltKey.TabIndex = 20;
			this.labelGroupAltKey.Text = "label4";
			// 
			// labelMultiName
			// 
			this.labelMultiName.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelMultiName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelMultiName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelMultiName.Location = new System.Drawing.Point(8, 24);
			this.labelMultiName.Name = "labelMultiName";
			this.labelMultiName.Size = new System.Drawing.Size(400, 16);
			this.labelMultiName.TabIndex = 17;
			this.labelMultiName.Text = "label1";
			// 
			// labelMultiAltKey
			// 
			this.labelMultiAltKey.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelMultiAltKey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelMultiAltKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelMultiAltKey.Location = new System.Drawing.Point(8, 48);
			this.labelMultiAltKey.Name = "labelMultiAltKey";
			this.labelMultiAltKey.Size = new System.Drawing.Size(400, 16);
			this.labelMultiAltKey.TabIndex = 18;
			this.labelMultiAltKey.Text = "label2";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(72, 392);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 24);
			this.buttonCancel.TabIndex = 40;
			this.buttonCancel.Text = "Close";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonImportAll
			// 
			this.buttonImportAll.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonImportAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonImportAll.Location = new System.Drawing.Point(264, 392);
			this.buttonImportAll.Name = "buttonImportAll";
			this.buttonImportAll.Size = new System.Drawing.Size(88, 24);
			this.buttonImportAll.TabIndex = 42;
			this.buttonImportAll.Text = "Import All";
			this.buttonImportAll.Click += new System.EventHandler(this.buttonImportAll_Click);
			// 
			// buttonOpenFileDialog
			// 
			this.buttonOpenFileDialog.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOpenFileDialog.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOpenFileDialog.Location = new System.Drawing.Point(168, 392);
			this.buttonOpenFileDialog.Name = "buttonOpenFileDialog";
			this.buttonOpenFileDialog.Size = new System.Drawing.Size(88, 24);
			this.buttonOpenFileDialog.TabIndex = 41;
			this.buttonOpenFileDialog.Text = "Browse ...";
			this.buttonOpenFileDialog.Click += new System.EventHandler(this.buttonOpenFileDialog_Click);
			// 
			// statusBarImport
			// 
			this.statusBarImport.Location = new System.Drawing.Point(0, 422);
			this.statusBarImport.Name = "statusBarImport";
			this.statusBarImport.Size = new System.Drawing.Size(456, 16);
			this.statusBarImport.TabIndex = 46;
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
			this.menuItemExclude.Text = "Q Exclude";
			this.menuItemExclude.Click += new System.EventHandler(this.menuItemExclude_Click);
			// 
			// FrmClassRoomImportFile
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(456, 438);
			this.Controls.Add(this.statusBarImport);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.listViewImport);
			this.Controls.Add(this.tabControlImport);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonImportAll);
			this.Controls.Add(this.buttonOpenFileDialog);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(464, 472);
			this.Name = "FrmClassRoomImportFile";
			this.Text = "FrmClassRoomImportFile";
			this.Load += new System.EventHandler(this.FrmClassRoomImportFile_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmClassRoomImportFile_Closing);
			this.tabControlImport.ResumeLayout(false);
			this.tabPageSingle.ResumeLayout(false);
			this.groupBoxSingleTo.ResumeLayout(false);
			this.groupBoxSingle.ResumeLayout(false);
			this.tabPageMulti.ResumeLayout(false);
			this.groupBoxMulti.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion Construction

		#region public event functions

		// event handler
		public event ClassRoomImportFile_DoEvent Event_DoEvent;
		
		#endregion public event functions
		#region GUI Event functions
		/// <summary>
		/// Only raises CreateGroup; the group list and combo here change when the parent calls
		/// UpdateGroup.
		/// </summary>
		private void buttonNewGroup_Click(object sender, System.EventArgs e)
		{
			// create event in parent to create a new group
			if (Event_DoEvent!=null)
				Event_DoEvent(ParentFunction.CreateGroup);
		}

		/// <summary>
		/// A disabled Import All button with gDoTerminate still false means an import is running.
		/// Answering OK sets gDoTerminate, which ImportSingle sees at its next row because
		/// Application.DoEvents lets this click through. Otherwise the form closes.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Import en route and user want to terminate the import.
			if ((!buttonImportAll.Enabled) && (!gDoTerminate))
			{
				DialogResult res=MessageBox.Show(GetLocText("Global_TerminteImport"),
					GetLocText("Global_TerminteCaption"),
					MessageBoxButtons.OKCancel);
				if (res==DialogResult.OK)
				// stop the import
					gDoTerminate=true;
				if (res==DialogResult.Cancel)
					return;
			}
			else
			// Import completed, close window
                Close();
		}

		/// <summary>
		/// The warning appears only when a list is loaded and its format differs from the current
		/// tab, where tab 0 is One Group and tab 1 is Multiple Groups once Load has removed the
		/// placeholder page. Reading on the matching tab replaces the list without asking. The tab
		/// then picks which parser runs.
		/// </summary>
		private void buttonOpenFileDialog_Click(object sender, System.EventArgs e)
		{
			// check if there is some loaded data, and if loaded list type is same with current active tab
			// or !gMultiGr && tab==single || gMultiGr && tab==multi
			if ((ArImpList.Count>0) && 
				(((tabControlImport.SelectedIndex==0) && (gImpListIsMultiGroup)) || (tabControlImport.SelectedIndex==1) && (!gImpListIsMultiGroup)))
			{
				DialogResult resDlg;

				resDlg=MessageBox.Show(GetLocText("CommonImport_Mesg_ReplaceData"),
					GetLocText("Global_Warning"),
					MessageBoxButtons.OKCancel);
				if (resDlg==DialogResult.Cancel)
					return;
			}
			DialogResult dlgRes=openFileDialog.ShowDialog();
			if (dlgRes==DialogResult.OK)
			{
				// get current tab
				if (tabControlImport.SelectedIndex==1)
					ReadImportFileMulti(openFileDialog.FileName);
				else
					ReadImportFileSingle(openFileDialog.FileName);
			}
		}

		/// <summary>
		/// Runs the import on the UI thread. Disabling the controls keeps the list, tab and group
		/// from changing mid-import and tells buttonCancel_Click that an import is running.
		/// UpdateData is raised afterwards even when the user cancelled at the replace question or
		/// stopped early.
		/// </summary>
		private void buttonImportAll_Click(object sender, System.EventArgs e)
		{
			gDoTerminate=false;
			buttonImportAll.Enabled=false;
			buttonOpenFileDialog.Enabled=false;
			buttonNewGroup.Enabled=false;
			tabControlImport.Enabled=false;
			menuItemExclude.Enabled=false;

			ImportSingle();

			buttonImportAll.Enabled=true;
			buttonOpenFileDialog.Enabled=true;
			buttonNewGroup.Enabled=true;
			tabControlImport.Enabled=true;
			menuItemExclude.Enabled=true;

			if (Event_DoEvent!=null)
				Event_DoEvent(ParentFunction.UpdateData);
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this,helpProviderMain.HelpNamespace,HelpNavigator.Topic,
				helpProviderMain.GetHelpKeyword(this));
		}
		#endregion GUI Event functions

		#region GUI misc functions

		/// <summary>
		/// Each removed row is also taken out of ArImpList through its Tag, so ImportSingle no
		/// longer sees it; rows only hidden from the view would still be imported.
		/// </summary>
		private void menuItemExclude_Click(object sender, System.EventArgs e)
		{
			// exclude selected lines
			// selected=selected we have to revers loop because we will remove lines from the list view
			int num=listViewImport.Items.Count-1;
			bool bDidRemove=false;
			ImpClassRoom li;
			while (num>=0)
			{
				// check if it typof (ImpClassRoom)
				if ((listViewImport.Items[num].Selected) && 
					(listViewImport.Items[num].Tag.GetType()==typeof(ImpClassRoom)))
				{
					bDidRemove=true;
					li=(ImpClassRoom) listViewImport.Items[num].Tag;
					listViewImport.Items[num].Remove();
					ArImpList.Remove(li);
				}
				num=num-1;
			}

			// remove any possible remaining focused items
			num=listViewImport.Items.Count-1;
			while (num>=0)
			{
				listViewImport.Items[num].Focused=false;
				num=num-1;
			}

			// if none removed, show message
			if (!bDidRemove)
				MessageBox.Show(GetLocText("CommonImport_NoneSelected"),GetLocText("Global_Error"));
			statusBarImport.Text=GetLocText("CommonImport_NoOfRecord")+ArImpList.Count.ToString();
		}

		/// <summary>
		/// The context menu opens only on a right-button release, at the pointer position within
		/// the list.
		/// </summary>
		private void listViewImport_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button==MouseButtons.Right)
				contextMenuGrid.Show(listViewImport,new Point(e.X,e.Y));
		}
	
		/// <summary>
		/// Clear also removes the columns, which makes UpdateListView rebuild the headers for the
		/// new tab. Rows are listed only when the loaded list's format matches the tab; otherwise
		/// only the headers appear.
		/// </summary>
		private void tabControlImport_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			listViewImport.Clear();
			if ((tabControlImport.SelectedIndex==1) && (gImpListIsMultiGroup))
				UpdateListView(true);
			else
				if ((tabControlImport.SelectedIndex==0) && (!gImpListIsMultiGroup))
					UpdateListView(true);
				else
					UpdateListView(false);
			UpdateHelpSettings();
		}

		#endregion GUI misc functions
		#region Update list, display
		// updates the list
		private void UpdateListView(bool ShowData)
		{
			// Returns at once when there are no groups, since the selected combo item is needed
			// below. Headers are built only when the view is empty, with two extra group columns
			// on the Multiple Groups tab.
			if (comboBoxGroupName.Items.Count==0)
				return;
			if (listViewImport.Items.Count==0)
			{
				ColumnHeader ch=new ColumnHeader();
				listViewImport.Items.Clear();
				listViewImport.Columns.Clear();
				listViewImport.Columns.Add(GetLocText("FrmClassRoomImpFile_listAction"),
					100,HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmClassRoomImpFile_listErrorText"),
					100,HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmClassRoomImpFile_listName"),
					100,HorizontalAlignment.Left);
				if (tabControlImport.SelectedIndex==1)
				{
					listViewImport.Columns.Add(GetLocText("FrmClassRoomImpFile_listCRForeignID"),
						100,HorizontalAlignment.Left);
				}
				else
				{
					listViewImport.Columns.Add(GetLocText("FrmClassRoomImpFile_ForeignID"),
						100,HorizontalAlignment.Left);
				}
				if (tabControlImport.SelectedIndex==1)
				{
					listViewImport.Columns.Add(GetLocText("FrmClassRoomImpFile_GroupName"),
						100,HorizontalAlignment.Left);
					listViewImport.Columns.Add(GetLocText("FrmClassRoomImpFile_GroupForeignID"),
						100,HorizontalAlignment.Left);
				}
				listViewImport.FullRowSelect=true;
			}

			ListViewItem lvi;
			ImpClassRoom li;
			Grupping theGr;
			// gr is the fallback for rows with no group given. On the One Group tab it is the
			// combo's choice; on the Multiple Groups tab it is the group flagged IsDefault, or the
			// last group in the list if none is flagged.
			ComboItem ci=(ComboItem) comboBoxGroupName.SelectedItem;
			Grupping gr=(Grupping) ci.GetData();
			ClassRoom cr;
			int num,num2;

			// check data in import list
			if (tabControlImport.SelectedIndex==1)
			{
				// use default group if grname==""
				num=0;
				while (num<ArClassRoomGroup.Count)
				{
					gr=(Grupping) ArClassRoomGroup[num];
					if (gr.IsDefault)
						break;
					num++;
				}
			}

			// check content
			if (!ShowData) 
				return;

			// First pass resolves each row, showing progress every 25 rows with
			// Application.DoEvents so the window stays responsive. A row without a name gets
			// MissingName and skips all lookups. ErrorNo is not cleared here, so statuses from an
			// earlier import remain.
			num=0;
			while (num<ArImpList.Count)
			{
				if (num%25==0)
				{
					statusBarImport.Text=GetLocText("CommonImport_Scanning")+num.ToString();
					Application.DoEvents();
				}
				li=(ImpClassRoom) ArImpList[num];
				// check if empty data
				if (li.Name.Length==0)
				{
					li.ErrorNo=ImpError.MissingName;
					num++;
					continue;
				}

				// Get group
				if ((li.GroupID==-1) && (li.GroupAltKey.Length>0))
				{
					// search with AltKey
					num2=0;
					while (num2<ArClassRoomGroup.Count)
					{
						theGr=(Grupping) ArClassRoomGroup[num2];
						if (string.Compare(theGr.AltKey.ToUpper(),li.GroupAltKey.ToUpper())==0)
						{
							li.GroupName=theGr.Name;
							li.GroupID=theGr.ID;
							break;
						}
						num2++;
					}
				}
				if (li.GroupID==-1)
				{
					// search with name
					num2=0;
					while (num2<ArClassRoomGroup.Count)
					{
						theGr=(Grupping) ArClassRoomGroup[num2];
						if (string.Compare(theGr.Name.ToUpper(),li.GroupName.ToUpper())==0)
						{
							li.GroupName=theGr.Name;
							li.GroupID=theGr.ID;
							break;
						}
						num2++;
					}
				}
				if ((li.GroupID==-1) && (li.GroupName.Length==0))
				{
					li.GroupID=gr.ID;
					li.GroupName=gr.Name;
				}

				// check if exists by AltKey
				if (li.AltKey.Length>0)
				{
					// search with AltKey
					num2=0;
					while (num2<ArClassRoom.Count)
					{
						cr=(ClassRoom) ArClassRoom[num2];
						if (string.Compare(cr.AltKey.ToUpper(),li.AltKey.ToUpper())==0)
						{
							// we now assume that if the altkey exists, we will replace the data (ID!=-1)
							li.ID=cr.ID;
							li.Data=cr;
							break;
						}
						num2++;
					}
				}

				num++;
			}

			// update contents
			this.Cursor=Cursors.WaitCursor;
			listViewImport.Items.Clear();
			listViewImport.BeginUpdate();
			num=0;
			while (num<ArImpList.Count)
			{
				li=(ImpClassRoom) ArImpList[num];
				if (li.ErrorNo!=ImpError.NoError)
				{
					if (li.ErrorNo==ImpError.ReplacePostponed)
					{
						// error icon
						lvi=new ListViewItem(GetLocText("Global_Warning"));
						lvi.BackColor=System.Drawing.Color.Yellow;
					}
					else
					{
						// error icon
						lvi=new ListViewItem(GetLocText("Global_Error"));
						lvi.BackColor=System.Drawing.Color.Red;
					}
				}
				else
				{
					// display if new or replace (new=li.id==-1)
					if (li.ID==-1)
						lvi=new ListViewItem(GetLocText("FrmClassRoomImpFile_listNew"));
					else
						lvi=new ListViewItem(GetLocText("FrmClassRoomImpFile_listReplace"));

				}
				// error text
				switch (li.ErrorNo)
				{
					case ImpError.NoError:
						lvi.SubItems.Add("");
						break;
					case ImpError.DatabaseError:
						lvi.SubItems.Add(GetLocText("FrmClassRoomImpFile_ImpErrDatabase"));
						break;
					case ImpError.Duplicate_AltKey:
						lvi.SubItems.Add(GetLocText("FrmClassRoomImpFile_ImpErrDupFID"));
						break;
					case ImpError.Duplicate_Name:
						lvi.SubItems.Add(GetLocText("FrmClassRoomImpFile_ImpErrDupName"));
						break;
					case ImpError.MissingGroup:
						lvi.SubItems.Add(GetLocText("FrmClassRoomImpFile_ImpErrMissingGroup"));
						break;
					case ImpError.MissingName:
						lvi.SubItems.Add(GetLocText("FrmClassRoomImpFile_ImpErrMissingName"));
						break;
					case ImpError.ReplacePostponed:
						lvi.SubItems.Add(GetLocText("CommonImport_ImpErrReplacePostponed"));
						break;
					default:
						lvi.SubItems.Add("");
						break;
				}

				// aux data
				lvi.Tag=li;

				// name
				lvi.SubItems.Add(li.Name);
				// AltKey
				lvi.SubItems.Add(li.AltKey);

				// multi group only

				if (tabControlImport.SelectedIndex==1)
				{
					// group name
					lvi.SubItems.Add(li.GroupName);
					// group AltKey
					lvi.SubItems.Add(li.GroupAltKey);
				}
				// insert into listview
				listViewImport.Items.Add(lvi);
				num++;
			}
			listViewImport.EndUpdate();
			this.Cursor=Cursors.Default;
			statusBarImport.Text=GetLocText("CommonImport_NoOfRecord")+ArImpList.Count.ToString();
		}
		#endregion Update list, display
		#region Import file

		// import single group format
		private void ImportSingle()
		{
			// check content. Check if ay items are to be replaced
			int num;
			int num2;
			ImpClassRoom li;
			ImpClassRoom li2;
			ComboItem ci;
			ClassRoom cr;
			ClassRoom cr2;
			Grupping gr;
			Grupping grNew;
			Grupping grDefGr;
			bool bDupl;
			bool bHaveInserts;
			bool bHaveBase=false;
			bool bHaveReplaces;
			BaseStatus bs;
			DialogResult resDlg;
			int num3;
			// count import OK
			int nOK=0;
			//
			int nNos=0;

			// Serves both tabs. grDefGr is used when creating a row's group fails: the combo's
			// choice, or on the Multiple Groups tab the IsDefault group or else the last one.
			// Three passes follow: status check with the replace question, creation of missing
			// groups, then the row inserts.
			ci=(ComboItem) comboBoxGroupName.SelectedItem;
			grDefGr=(Grupping) ci.GetData();

			// check data in import list
			if (tabControlImport.SelectedIndex==1)
			{
				// use default group if grname==""
				num=0;
				while (num<ArClassRoomGroup.Count)
				{
					grDefGr=(Grupping) ArClassRoomGroup[num];
					if (grDefGr.IsDefault)
						break;
					num++;
				}
			}

			// check if we will replace data ?
			bHaveReplaces=false;
			bHaveInserts=false;
			gProtectExistingData=false;
			num=0;
			// A leftover ReplacePostponed status from an earlier run is reset, so on a second run
			// the user is asked again.
			while (num<ArImpList.Count)
			{
				li=(ImpClassRoom) ArImpList[num];
				if (li.ErrorNo==ImpError.ReplacePostponed)
					// reset old stuff
					li.ErrorNo=ImpError.NoError;
				if (li.ErrorNo==ImpError.NoError)
				{
					if (li.ID==-1)
						bHaveInserts=true;
					else
						bHaveReplaces=true;
				}
				num++;
			}
			// The question is asked only when the list mixes new and replace rows and the import
			// is not unattended; a list of only replacements proceeds without asking. Cancel
			// leaves everything unchanged. No sets gProtectExistingData, so replace rows become
			// ReplacePostponed below.
			if ((bHaveReplaces) && (bHaveInserts) && (!gDoImport))
			{
				// ask if we really will replace data
				resDlg=MessageBox.Show(GetLocText("CommonImport_Mesg_ReplaceWarning"),
					GetLocText("Global_Warning"),
					MessageBoxButtons.YesNoCancel);
				if (resDlg==DialogResult.Cancel)
					return;
				if (resDlg==DialogResult.No)
					gProtectExistingData=true;
			}

			statusBarImport.Text=GetLocText("CommonImport_Importing")+" ("+nOK.ToString()+" / "+ArImpList.Count.ToString()+")";
			// insert groups
			num=0;
			// Each row whose group is still unresolved creates that group in its own transaction.
			// On success the new ID is copied to every row with the same group alt key, or the
			// same name when the new group has no alt key, so those rows skip creation. On failure
			// only this row falls back to grDefGr.
			while (num<ArImpList.Count)
			{
				li=(ImpClassRoom) ArImpList[num];
				if (li.GroupID==-1)
				{
					// not found create group
					grNew=new Grupping();
					grNew.Name=li.GroupName;
					grNew.AltKey=li.GroupAltKey;
					grNew.ID=-1;
					grNew.IsDefault=false;
					grNew.BaseStatus=BaseStatus.New;
					LessonDb.BeginTransAction();
					if (LessonDb.InsertClassRoomGroup(grNew))
					{
						li.GroupID=grNew.ID;
						// update all imports that are same
						num2=0;
						while (num2<ArImpList.Count)
						{
							li2=(ImpClassRoom) ArImpList[num2];
							if (grNew.AltKey.Length==0)
							{
								if (string.Compare(li2.GroupName.ToUpper(),li.GroupName.ToUpper())==0)
								{
									li2.GroupID=grNew.ID;
									li2.GroupName=grNew.Name;
								}
							}
							else
							{
								if (string.Compare(li2.GroupAltKey.ToUpper(),li.GroupAltKey.ToUpper())==0)
								{
									li2.GroupID=grNew.ID;
									li2.GroupName=grNew.Name;
								}
							}
							num2++;
						}
					}
					else
						// failed use same as in combobox
						li.GroupID=grDefGr.ID;
					LessonDb.CommitTransAction(out num3);
				}
				num++;
			}

			// insert into database (if not duplicate)
			num=0;
			// Insert pass. A row still without a group gets MissingGroup, and a replace row under
			// gProtectExistingData is postponed. The rest become ClassRoom objects: New when ID is
			// -1, otherwise Changed with the existing ID.
			while (num<ArImpList.Count)
			{
				if (gDoTerminate)
					break;
				li=(ImpClassRoom) ArImpList[num];
				// check if group is null, should not happen but just in case
				if (li.GroupID==-1)
				{
					li.ErrorNo=ImpError.MissingGroup;
				}
				// postpone any items that already exists in DB, if replacing
				else if ((li.ID!=-1) && (gProtectExistingData))
				{
					li.ErrorNo=ImpError.ReplacePostponed;
				}
				else
				{
					// param
					cr=new ClassRoom();
					cr.Name=li.Name;
					cr.AltKey=li.AltKey;
					cr.GroupNameID=li.GroupID;
					cr.ID=li.ID;
					if (cr.ID!=-1)
						cr.BaseStatus=BaseStatus.Changed;
					else
						cr.BaseStatus=BaseStatus.New;

					// Checks duplicates against the cached classrooms, ignoring the record being
					// replaced by comparing IDs. An alt key used by another classroom in any group
					// is a duplicate, as is the same name in the same group; empty alt keys never
					// collide. Example: row "R1" with ID -1 into group 5, where classroom 12 "r1"
					// is in group 5, gives Duplicate_Name.
					bDupl=false;
					// check duplicates
					num2=0;
					while (num2<ArClassRoom.Count)
					{
						cr2=(ClassRoom) ArClassRoom[num2];
						if ((cr.AltKey.Length>0) && 
							(string.Compare(cr.AltKey.ToUpper(),cr2.AltKey.ToUpper())==0) &&
							(cr.ID!=cr2.ID)) 
						{
							// duplicate altkey
							li.ErrorNo=ImpError.Duplicate_AltKey;
							bDupl=true;
							break;
						}
						if ((cr.GroupNameID==cr2.GroupNameID) &&
							(string.Compare(cr.Name.ToUpper(),cr2.Name.ToUpper())==0) &&
							(cr.ID!=cr2.ID)) 
						{
							// duplicate name
							li.ErrorNo=ImpError.Duplicate_Name;
							bDupl=true;
							break;
						}
						num2++;
					}
					// save if no duplicates and no error
					if ((!bDupl) && (li.ErrorNo==ImpError.NoError))
					{
						// Rows still carrying a status from UpdateListView, such as MissingName,
						// are skipped here too. A transaction is opened on the first save and
						// committed after every 50 successful saves, with a DoEvents so a Close
						// click can reach gDoTerminate. The remainder is committed after the loop;
						// 120 saves commit after 50, 100 and the last 20.
						if (!bHaveBase)
						{
							// start trans
							LessonDb.BeginTransAction();
							bHaveBase=true;
						}
						bs=cr.BaseStatus;
						if (LessonDb.InsertClassRoom(cr))
						{
							nOK++;
							nNos++;
							li.ErrorNo=ImpError.OK_InDatabase;
							// New classrooms are appended to the cache so later rows in the same
							// file are checked against them. For replacements the cached object
							// from Data is updated in place, and because the clone in DoInit is
							// shallow, that object is shared with the caller's list.
							if (bs==BaseStatus.New)
								// add to our list
								ArClassRoom.Add(cr);
							else
							{
								// update our list (table)
								if ((li.Data!=null) && (li.Data.GetType()==typeof(ClassRoom)))
								{
									cr2=(ClassRoom) li.Data;
									cr2.ReplaceContent(cr);
								}
							}
						}
						else
							li.ErrorNo=ImpError.DatabaseError;
						// refresh after 50 records
						if (nNos==50)
						{
							statusBarImport.Text=GetLocText("CommonImport_Importing")+" ("+nOK.ToString()+" / "+ArImpList.Count.ToString()+")";
							Application.DoEvents();
							LessonDb.CommitTransAction(out num3);
							bHaveBase=false;
							nNos=0;
						}
					}
				}
				num++;
			}

			// save the rest
			if (bHaveBase)
				LessonDb.CommitTransAction(out num3);

			// update import list and remove all inserted entries
			num=ArImpList.Count-1;
			// Walks backwards so RemoveAt does not shift rows still to visit. The rows left are
			// errors, postponed rows, or rows not reached after a stop, and the redraw
			// re-evaluates them.
			while (num>=0)
			{
				li=(ImpClassRoom) ArImpList[num];
				if (li.ErrorNo==ImpError.OK_InDatabase)
					// no error, remove it
					ArImpList.RemoveAt(num);
				num--;
			}

			// update list and show message
			UpdateListView(true);
			statusBarImport.Text=GetLocText("CommonImport_ImportComplete")+" "+nOK.ToString();
		}

		// multi group import function
		// import multiple group format
		private bool ReadImportFileMulti(string FileName)
		{
			try
			{
				if (!File.Exists(FileName))
				{
					MessageBox.Show(GetLocText("FrmClassRoomImpFile_Mesg_CantFindFile"),
						GetLocText("FrmClassRoomImpFile_Mesg_Error"));
					return false;
				}
			}
			catch(Exception)
			{
				MessageBox.Show(GetLocText("Global_FileNotExist"),GetLocText("Global_Error"));
				return false;
			}

			// open file
			FileStream ifile;
			StreamReader rd;
			try
			{
				// Opened read-only with FileShare.Read, so other readers may keep the file open;
				// text is decoded with the platform default encoding.
				ifile=new FileStream(FileName,FileMode.Open,FileAccess.Read,FileShare.Read);
				rd=new StreamReader(ifile,Encoding.Default);
			}
			catch(Exception)
			{
				MessageBox.Show(GetLocText("Global_CantOpenFile"),GetLocText("Global_Error"));
				return false;
			}
			ImpClassRoom li;
			string s;
			long nLine=0;
			// The current list is discarded only once the file is open, so a failure above keeps
			// the old list. Lines starting with ";" or "//" and blank lines are skipped.
			ArImpList.Clear();
			gImpListIsMultiGroup=true;
			// read lines
			while (rd.Peek() > -1)
			{
				s = rd.ReadLine();
				// check if commented line
				if (!s.StartsWith(";") && !s.StartsWith("//") && (s.Trim().Length!=0))
				{
					// extract the fields
					li=new ImpClassRoom();
					// Fields are taken in the order name, alt key, group name, group alt key. Each
					// call receives s by reference together with that field's column length. Group
					// IDs stay -1 for UpdateListView to resolve.
					li.Name=ImpUtil.GetField(ref s,LenName);
					li.AltKey=ImpUtil.GetField(ref s,LenAltKey);
					li.ID=-1;
					li.GroupName=ImpUtil.GetField(ref s,LenGroupName);
					li.GroupAltKey=ImpUtil.GetField(ref s,LenGroupAltKey);
					li.GroupID=-1;
					ArImpList.Add(li);
					nLine++;
					// nLine counts only data lines, so progress appears after every 50 records,
					// not every 50 file lines.
					if ((nLine%50)==0)
					{
						statusBarImport.Text=GetLocText("CommonImport_Reading")+nLine.ToString();
						Application.DoEvents();
					}
				}
			}

			// close file
			ifile.Close();

			// update listview
			UpdateListView(true);
			return true;
		}

		// import single group format
		private bool ReadImportFileSingle(string FileName)
		{
			statusBarImport.Text="";
			try
			{
				if (!File.Exists(FileName))
				{
					MessageBox.Show(GetLocText("FrmClassRoomImpFile_Mesg_CantFindFile"),
						GetLocText("FrmClassRoomImpFile_Mesg_Error"));
					return false;
				}
			}
			catch(Exception)
			{
				MessageBox.Show(GetLocText("FrmClassRoomImpFile_Mesg_CantFindFile"),
					GetLocText("FrmClassRoomImpFile_Mesg_Error"));
				return false;
			}

			// open file
			FileStream ifile;
			StreamReader rd;
			try
			{
				ifile=new FileStream(FileName,FileMode.Open,FileAccess.Read,FileShare.Read);
				rd=new StreamReader(ifile,Encoding.Default);
			}
			catch(Exception)
			{
				MessageBox.Show(GetLocText("Global_CantOpenFile"),
					GetLocText("Global_Error"));
				return false;
			}
			ImpClassRoom li;
			// Needs a selected group. Every row gets this group's ID here, so UpdateListView skips
			// its group lookup for this format, and GroupName stays empty.
			ComboItem ci=(ComboItem) comboBoxGroupName.SelectedItem;
			Grupping gr=(Grupping) ci.GetData();
			string s;
			long nLine=0;
			ArImpList.Clear();
			gImpListIsMultiGroup=false;
			// read lines
			while (rd.Peek() > -1)
			{
				s = rd.ReadLine();
				// check if commented line
				if (!s.StartsWith(";") && !s.StartsWith("//") && (s.Trim().Length!=0))
				{
					// extract the fields
					li=new ImpClassRoom();
					// Only name and alt key are read from each line.
					li.Name=ImpUtil.GetField(ref s,LenName);
					li.AltKey=ImpUtil.GetField(ref s,LenAltKey);
					li.ID=-1;
					li.GroupID=gr.ID;
					ArImpList.Add(li);
					nLine++;
					if ((nLine%50)==0)
					{
						statusBarImport.Text=GetLocText("CommonImport_Reading")+nLine.ToString();
						Application.DoEvents();
					}
				}
			}

			// close file
			ifile.Close();

			// update listview
			UpdateListView(true);
			return true;
		}

		#endregion Import file
		#region Misc functions

		// fills the combo with group
		private void FillGroupCombo()
		{
			int num;
			// Keeps the previous selection index while it is within the new list; otherwise it
			// selects the IsDefault group, or failing that the last item. Example: with 3 groups
			// and old index 4, selindex becomes -1, then the default at index 1 is chosen, or
			// index 2 if no group is flagged. An empty list gives SelectedIndex -1.
			int selindex=comboBoxGroupName.SelectedIndex;
			if (selindex>(ArClassRoomGroup.Count-1))
				selindex=-1;
			comboBoxGroupName.Items.Clear();
			comboBoxGroupName.BeginUpdate();
			num=0;
			while (num<ArClassRoomGroup.Count)
			{
				Grupping gr=(Grupping) ArClassRoomGroup[num];
				ComboItem ci=new ComboItem(gr.Name,gr);
				comboBoxGroupName.Items.Add(ci);
				// Set the default index
				if ((selindex==-1) && (gr.IsDefault))
					selindex=num;
				num++;
			}
			comboBoxGroupName.EndUpdate();
			if (selindex!=-1)
				comboBoxGroupName.SelectedIndex=selindex;
			else
				comboBoxGroupName.SelectedIndex=comboBoxGroupName.Items.Count-1;
		}

		private void FrmClassRoomImportFile_Load(object sender, System.EventArgs e)
		{

			// Restores the position saved by the Closing handler under the same key.
			ZENDAVO_UserConfig.GetWindowLocation("ImportClassRoomFile",this);

			// In unattended mode the form is shown and painted before the import so progress is
			// visible; DoImportOnLoad may close it again at once.
			if (gDoImport)
			{
				Show();
				Application.DoEvents();
				DoImportOnLoad();
			}
			// Disposing the placeholder page removes it from the tab control, so One Group becomes
			// index 0 and Multiple Groups index 1, as the rest of the code assumes.
			tabPageDummy.Dispose();
			tabPageSingle.Select();
			// Mono keeps the page, not the index, when the dummy goes: show the rows left on Multi.
			if (gDoImport) tabControlImport.SelectedIndex=1;
			// check width
			Size sz=this.MinimumSize;
			// The label's offset through its containers, doubled as a margin, plus the right edge
			// of New Group. With the designer positions: (8+4+8+8)*2 + 296 + 112 = 464.
			sz.Width=((groupBoxSingleTo.Left+tabPageSingle.Left+tabControlImport.Left+labelGroup.Left)*2)+
				buttonNewGroup.Left+buttonNewGroup.Width;
			this.MinimumSize=sz;
		}

		private void FrmClassRoomImportFile_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ZENDAVO_UserConfig.SetWindowLocation("ImportClassRoomFile",this);
		}

		/// <summary>
		/// Both tabs point to the same help topic.
		/// </summary>
		private void UpdateHelpSettings()
		{
			// set help for this form.
			if (tabControlImport.SelectedIndex==0)
				helpProviderMain.SetHelpKeyword(this,"/Import_Classrooms_from_File_NCMFILE.htm");
			if (tabControlImport.SelectedIndex==1)
				helpProviderMain.SetHelpKeyword(this,"/Import_Classrooms_from_File_NCMFILE.htm");
		}

		#endregion Misc functions

		#region Public function
		public override void UpdateLocalizedText()
		{
			// Replaces the designer texts with localized strings. The format description labels
			// are filled by DoInit instead, because they need the column lengths.
			this.Text=GetLocText("FrmClassRoomImpFile_Caption");
			tabPageSingle.Text=GetLocText("FrmClassRoomImpFile_tabPageSingle");
			tabPageMulti.Text=GetLocText("FrmClassRoomImpFile_tabPageMulti");
			groupBoxSingleTo.Text=GetLocText("FrmClassRoomImpFile_groupBoxSingleTo");
			groupBoxSingle.Text=GetLocText("FrmClassRoomImpFile_groupBoxSingle");
			groupBoxMulti.Text=GetLocText("FrmClassRoomImpFile_groupBoxMulti");
			buttonNewGroup.Text=GetLocText("FrmClassRoomImpFile_buttonNewGroup");
			buttonCancel.Text=GetLocText("FrmClassRoomImpFile_buttonCancel");
			buttonOpenFileDialog.Text=GetLocText("FrmClassRoomImpFile_buttonBrowse");
			buttonImportAll.Text=GetLocText("FrmClassRoomImpFile_buttonImportAll");
			buttonHelp.Text=GetLocText("FrmClassRoomImpFile_buttonHelp");
			labelGroup.Text=GetLocText("FrmClassRoomImpFile_labelGroup");
			menuItemExclude.Text=GetLocText("CommonImport_menuItemExclude");

			// set Help file name
			helpProviderMain.HelpNamespace=GetHelpNameSpace();
			helpProviderMain.SetHelpNavigator(this,HelpNavigator.Topic);
			helpProviderMain.SetHelpKeyword(this,"/Import_Classrooms_from_File_NCMFILE.htm");
			UpdateHelpSettings();
		}

		// sets the table data for check, and fill combo
		public void DoInit(ArrayList pArClassRoomGroup,ArrayList pArClassRoom)
		{
			// Must run before the form is shown and before DoImport, since it resets gDoImport and
			// the list and supplies the groups the combo and UpdateListView need. Groups are kept
			// by reference. The classroom list is cloned shallowly, so appended rows stay local
			// while the ClassRoom objects are shared with the caller.
			ArClassRoomGroup=pArClassRoomGroup;
			// ckone array
			ArClassRoom=(ArrayList) pArClassRoom.Clone();

			// set parameters, fill combo and clear import
			ArImpList.Clear();
			FillGroupCombo();
			UpdateListView(true);

			// get lengths for help texts
			LenName=10;
			LenAltKey=10;
			LenGroupName=10;
			LenGroupAltKey=10;
			gDoTerminate=false;
			gDoImport=false;
			gImpListIsMultiGroup=false;
			gProtectExistingData=false;
			
			// enable buttons
			buttonImportAll.Enabled=true;
			buttonOpenFileDialog.Enabled=true;
			buttonNewGroup.Enabled=true;
			tabControlImport.Enabled=true;
			menuItemExclude.Enabled=true;
			statusBarImport.Text="";
			// look after class and update it
			int num=0;
			ClassManagerTable man;
			while (num<LessonDb.BaseSize.TabClassRoom.Count)
			{
				man=(ClassManagerTable) LessonDb.BaseSize.TabClassRoom[num];
				if (string.Compare(man.ColumnName,"aName")==0)
					LenName=man.ColumnLength;
				if (string.Compare(man.ColumnName,"AltKey")==0)
					LenAltKey=man.ColumnLength;
				num++;
			}
			num=0;
			while (num<LessonDb.BaseSize.TabClassRoomGroup.Count)
			{
				man=(ClassManagerTable) LessonDb.BaseSize.TabClassRoomGroup[num];
				if (string.Compare(man.ColumnName,"aName")==0)
					LenGroupName=man.ColumnLength;
				if (string.Compare(man.ColumnName,"AltKey")==0)
					LenGroupAltKey=man.ColumnLength;
				num++;
			}
			// set text to labels
			string hlpStr;
			// Each format label shows a field in file order with its maximum length. The single
			// format lists name and alt key; the multi format adds group name and group alt key.
			// The last field of each is followed by the new-line text.
			hlpStr=string.Format(GetLocText("FrmClassRoomImpFile_Truncated"),LenName.ToString());
			labelSingleName.Text="\""+GetLocText("FrmClassRoomImpFile_labelSingleName")+hlpStr+"\",";
			hlpStr=string.Format(GetLocText("FrmClassRoomImpFile_Truncated"),LenAltKey.ToString());
			labelSingleAltKey.Text="\""+GetLocText("FrmClassRoomImpFile_labelSingleAltKey")+hlpStr+"\" "+
				GetLocText("FrmClassRoomImpFile_NewLine");

			hlpStr=string.Format(GetLocText("FrmClassRoomImpFile_Truncated"),LenName.ToString());
			labelMultiName.Text="\""+GetLocText("FrmClassRoomImpFile_labelMultiName")+hlpStr+"\",";
			hlpStr=string.Format(GetLocText("FrmClassRoomImpFile_Truncated"),LenAltKey.ToString());
			labelMultiAltKey.Text="\""+GetLocText("FrmClassRoomImpFile_labelMultiAltKey")+hlpStr+"\",";
			hlpStr=string.Format(GetLocText("FrmClassRoomImpFile_Truncated"),LenGroupName.ToString());
			labelGroupName.Text="\""+GetLocText("FrmClassRoomImpFile_labelGroupName")+hlpStr+"\",";
			hlpStr=string.Format(GetLocText("FrmClassRoomImpFile_Truncated"),LenGroupAltKey.ToString());
			labelGroupAltKey.Text="\""+GetLocText("FrmClassRoomImpFile_labelGroupAltKey")+hlpStr+"\" "+
				GetLocText("FrmClassRoomImpFile_NewLine");
		}

		// import data if event from main window is DoImport
		// just import data and then close this window
		private void DoImportOnLoad()
		{
			// Runs with gDoImport set, so no replace question is asked. gDoTerminate is set
			// afterwards so the Close button closes instead of asking to stop. The form closes
			// only when no rows remain; otherwise it stays open showing the rows left.
			this.ImportSingle();
			gDoTerminate=true;
			UpdateListView(true);
			if (Event_DoEvent!=null)
				Event_DoEvent(ParentFunction.UpdateData);
			// close this window if all records were imported
			if (ArImpList.Count==0)
			{
				gImportSuccess=true;
				Close();
			}
		}

		// function to import from external file
		public void DoImport(string ImportFile) 
		{
			// Locks the controls and selects tab index 1 before reading, so UpdateListView builds
			// the multi-format columns. On success Load runs the import; on failure gDoTerminate
			// lets Close work while the buttons stay disabled.
			buttonImportAll.Enabled=false;
			buttonOpenFileDialog.Enabled=false;
			buttonNewGroup.Enabled=false;
			tabControlImport.Enabled=false;
			menuItemExclude.Enabled=false;
			tabControlImport.SelectedIndex=1;
			if (ReadImportFileMulti(ImportFile))
				gDoImport=true;
			else
				gDoTerminate=true;
			gImportSuccess=false;
		}

		// updates group list and fills combo box with new group
		// this function is called from the main window, when a group is created from this window
		public void UpdateGroup(ArrayList pArClassRoomGroup,ArrayList pArClassRoom)
		{
			// Called by the parent after a group is created on request from New Group. The
			// classroom cache is re-cloned from the caller's list, replacing the local copy along
			// with rows appended by earlier imports, and the combo keeps its selection when still
			// in range.
			ArClassRoomGroup=pArClassRoomGroup;
			// ckone array
			ArClassRoom=(ArrayList) pArClassRoom.Clone();
			FillGroupCombo();
		}
		#endregion Public function

	}
}
