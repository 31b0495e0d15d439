/*
 * Imports courses from a line-based text file into the chosen term, either into one selected group
 * or into groups named on each line. DoInit must run first: it loads the groups, terms, every
 * course and every teacher, and reads field widths from the database column sizes. A read from the
 * file (ReadImportFileSingle or ReadImportFileMulti) fills ArImpList. UpdateListView matches each
 * row against the cached groups, courses and teachers, sets IDs and error codes, and redraws the
 * list. ImportSingle then creates missing groups, inserts the valid rows in batched transactions
 * and keeps only the rows that were not imported. Requests for a new group or term, and a finished
 * import, go to the owner through Event_DoEvent; DoImport runs the same path without user input
 * when the form loads.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

#endregion

namespace ClassManager
{
	/// <summary>
	/// FrmCourseImportFile ではコースファイルのインポート機能を提供する
	/// </summary>
	public class FrmCourseImportFile : ClassManager.FrmBaseMain
	{
		/// <summary>
		/// Maximum field widths passed to ImpUtil.GetField when a line is split. DoInit sets
		/// LenName, LenAltKey and the two group widths to 10, then replaces all five with the
		/// column lengths the database reports.
		/// </summary>
		private int LenName;
		private int LenAltKey;
		private int LenGroupName;
		private int LenGroupAltKey;
		private int LenComment;
		/// <summary>
		/// Term that FillTermCombo selects when a combo had no selection before it was refilled.
		/// </summary>
		private long gCurrentPeriodID;
		/// <summary>
		/// Stop request. The Close button sets it during an import, and ImportSingle checks it
		/// before each row; DoImportOnLoad and a failed DoImport also set it so that Close really
		/// closes.
		/// </summary>
		private bool gDoTerminate;
		/// <summary>
		/// True once DoImport has read its file. Load then imports at once, and ImportSingle skips
		/// the replace-or-keep question.
		/// </summary>
		private bool gDoImport;
		/// <summary>
		/// Records which reader filled ArImpList. Rows are shown only when this matches the
		/// selected tab (0 single, 1 multi), because the two layouts have different columns.
		/// </summary>
		private bool gImpListIsMultiGroup;
		/// <summary>
		/// Set when the user answers No to the replace warning. Rows that match an existing course
		/// are then marked ReplacePostponed instead of being written.
		/// </summary>
		private bool gProtectExistingData;
		/// <summary>
		/// Reset by DoImport; set to true only when an unattended import leaves no row behind.
		/// </summary>
		public bool gImportSuccess;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonImportAll;
		private System.Windows.Forms.Button buttonOpenFileDialog;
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
		private System.Windows.Forms.Label labelGroupName;
		private System.Windows.Forms.Label labelGroupAltKey;
		private System.Windows.Forms.Label labelMultiName;
		private System.Windows.Forms.Label labelMultiAltKey;
		private DWListViewSort.ListViewSort listViewImport;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.StatusBar statusBarImport;
		private System.Windows.Forms.ComboBox comboBoxTerm;
		private System.Windows.Forms.Label labelTerm;
		private System.Windows.Forms.Label labelSingleComment;
        private System.ComponentModel.IContainer components;
		/// <summary>
		/// Group list handed in by the caller and kept by reference. Rows are matched against it by
		/// alt key, then by name.
		/// </summary>
		private ArrayList ArCourseGroup;
		/// <summary>
		/// Every course, loaded in DoInit. Each course inserted here is appended, so later rows in
		/// the same run see it as a duplicate.
		/// </summary>
		private ArrayList ArAllCourse;
		private ArrayList ArPeriod;
		private ArrayList ArTeacher;
		private System.Windows.Forms.Label labelGroup;
		private System.Windows.Forms.Label labelMultiComment;
		/// <summary>
		/// Splits each file line into fields, up to a given length per field.
		/// </summary>
		private ImportUtil ImpUtil = new ImportUtil();
		private System.Windows.Forms.GroupBox groupBoxMultiTo;
		private System.Windows.Forms.Label labelTermMulti;
		private System.Windows.Forms.ComboBox comboBoxTermMulti;
		private System.Windows.Forms.Button buttonNewTerm;
		private System.Windows.Forms.Button buttonNewTerm2;
		private System.Windows.Forms.Label labelSingleDefaultColor;
		private System.Windows.Forms.Label labelMultiDefaultColor;
		private System.Windows.Forms.ContextMenu contextMenuGrid;
		private System.Windows.Forms.MenuItem menuItemExclude;
		private System.Windows.Forms.Label labelmultiMainTeacher;
		private System.Windows.Forms.Label labelMainTeacher;
		private UserConfig ZENDAVO_UserConfig = UserConfig.GetInstance();
		private System.Windows.Forms.TabPage tabPageDummy;
		/// <summary>
		/// Parsed file rows as ImpCourse objects. The Tag of each list item points to the same
		/// object, so exclusions and error codes stay in step with the list.
		/// </summary>
		private ArrayList ArImpList = new ArrayList();
		private NCS_DataBase LessonDb = NCS_DataBase.GetInstance();
		private DataCache DC = DataCache.GetInstance();

		//----- Constructor ------
		public FrmCourseImportFile()
		{
			// Windows Form 設計機能のサポートに必要です。
			InitializeComponent();

		}

		/// <summary>
		/// 使用されているすべてのリソースに対してクリーンアップを実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCourseImportFile));
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonImportAll = new System.Windows.Forms.Button();
            this.buttonOpenFileDialog = new System.Windows.Forms.Button();
            this.tabControlImport = new System.Windows.Forms.TabControl();
            this.tabPageDummy = new System.Windows.Forms.TabPage();
            this.tabPageSingle = new System.Windows.Forms.TabPage();
            this.groupBoxSingleTo = new System.Windows.Forms.GroupBox();
            this.buttonNewTerm = new System.Windows.Forms.Button();
            this.labelGroup = new System.Windows.Forms.Label();
            this.labelTerm = new System.Windows.Forms.Label();
            this.comboBoxTerm = new System.Windows.Forms.ComboBox();
            this.buttonNewGroup = new System.Windows.Forms.Button();
            this.comboBoxGroupName = new System.Windows.Forms.ComboBox();
            this.groupBoxSingle = new System.Windows.Forms.GroupBox();
            this.labelMainTeacher = new System.Windows.Forms.Label();
            this.labelSingleDefaultColor = new System.Windows.Forms.Label();
            this.labelSingleComment = new System.Windows.Forms.Label();
            this.labelSingleName = new System.Windows.Forms.Label();
            this.labelSingleAltKey = new System.Windows.Forms.Label();
            this.tabPageMulti = new System.Windows.Forms.TabPage();
            this.groupBoxMultiTo = new System.Windows.Forms.GroupBox();
            this.buttonNewTerm2 = new System.Windows.Forms.Button();
            this.labelTermMulti = new System.Windows.Forms.Label();
            this.comboBoxTermMulti = new System.Windows.Forms.ComboBox();
            this.groupBoxMulti = new System.Windows.Forms.GroupBox();
            this.labelmultiMainTeacher = new System.Windows.Forms.Label();
            this.labelMultiDefaultColor = new System.Windows.Forms.Label();
            this.labelMultiComment = new System.Windows.Forms.Label();
            this.labelGroupName = new System.Windows.Forms.Label();
            this.labelGroupAltKey = new System.Windows.Forms.Label();
            this.labelMultiName = new System.Windows.Forms.Label();
            this.labelMultiAltKey = new System.Windows.Forms.Label();
            this.listViewImport = new DWListViewSort.ListViewSort();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.statusBarImport = new System.Windows.Forms.StatusBar();
            this.contextMenuGrid = new System.Windows.Forms.ContextMenu();
            this.menuItemExclude = new System.Windows.Forms.MenuItem();
            this.tabControlImport.SuspendLayout();
            this.tabPageSingle.SuspendLayout();
            this.groupBoxSingleTo.SuspendLayout();
            this.groupBoxSingle.SuspendLayout();
            this.tabPageMulti.SuspendLayout();
            this.groupBoxMultiTo.SuspendLayout();
            this.groupBoxMulti.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonHelp.Location = new System.Drawing.Point(360, 472);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(88, 24);
            this.buttonHelp.TabIndex = 43;
            this.buttonHelp.Text = "&Help";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(72, 472);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 24);
            this.buttonCancel.TabIndex = 40;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonImportAll
            // 
            this.buttonImportAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonImportAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonImportAll.Location = new System.Drawing.Point(264, 472);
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
            this.buttonOpenFileDialog.Location = new System.Drawing.Point(168, 472);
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
            this.tabControlImport.Size = new System.Drawing.Size(440, 288);
            this.tabControlImport.TabIndex = 50;
            this.tabControlImport.SelectedIndexChanged += new System.EventHandler(this.tabControlImport_SelectedIndexChanged);
            // 
            // tabPageDummy
            // 
            this.tabPageDummy.Location = new System.Drawing.Point(4, 22);
            this.tabPageDummy.Name = "tabPageDummy";
            this.tabPageDummy.Size = new System.Drawing.Size(432, 262);
            this.tabPageDummy.TabIndex = 2;
            this.tabPageDummy.Text = "Dummy tabPage";
            // 
            // tabPageSingle
            // 
            this.tabPageSingle.Controls.Add(this.groupBoxSingleTo);
            this.tabPageSingle.Controls.Add(this.groupBoxSingle);
            this.tabPageSingle.Location = new System.Drawing.Point(4, 22);
            this.tabPageSingle.Name = "tabPageSingle";
            this.tabPageSingle.Size = new System.Drawing.Size(432, 262);
            this.tabPageSingle.TabIndex = 0;
            this.tabPageSingle.Text = "One Group";
            // 
            // groupBoxSingleTo
            // 
            this.groupBoxSingleTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSingleTo.Controls.Add(this.buttonNewTerm);
            this.groupBoxSingleTo.Controls.Add(this.labelGroup);
            this.groupBoxSingleTo.Controls.Add(this.labelTerm);
            this.groupBoxSingleTo.Controls.Add(this.comboBoxTerm);
            this.groupBoxSingleTo.Controls.Add(this.buttonNewGroup);
            this.groupBoxSingleTo.Controls.Add(this.comboBoxGroupName);
            this.groupBoxSingleTo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxSingleTo.Location = new System.Drawing.Point(8, 8);
            this.groupBoxSingleTo.Name = "groupBoxSingleTo";
            this.groupBoxSingleTo.Size = new System.Drawing.Size(416, 88);
            this.groupBoxSingleTo.TabIndex = 4;
            this.groupBoxSingleTo.TabStop = false;
            this.groupBoxSingleTo.Text = "Import to group";
            // 
            // buttonNewTerm
            // 
            this.buttonNewTerm.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonNewTerm.Location = new System.Drawing.Point(288, 24);
            this.buttonNewTerm.Name = "buttonNewTerm";
            this.buttonNewTerm.Size = new System.Drawing.Size(120, 24);
            this.buttonNewTerm.TabIndex = 3;
            this.buttonNewTerm.Text = "Q New Term...";
            this.buttonNewTerm.Click += new System.EventHandler(this.buttonNewTerm_Click);
            // 
            // labelGroup
            // 
            this.labelGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelGroup.Location = new System.Drawing.Point(8, 56);
            this.labelGroup.Name = "labelGroup";
            this.labelGroup.Size = new System.Drawing.Size(96, 16);
            this.labelGroup.TabIndex = 10;
            this.labelGroup.Text = "Q Group";
            // 
            // labelTerm
            // 
            this.labelTerm.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelTerm.Location = new System.Drawing.Point(8, 24);
            this.labelTerm.Name = "labelTerm";
            this.labelTerm.Size = new System.Drawing.Size(96, 16);
            this.labelTerm.TabIndex = 1;
            this.labelTerm.Text = "Q Term";
            // 
            // comboBoxTerm
            // 
            this.comboBoxTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTerm.Location = new System.Drawing.Point(112, 24);
            this.comboBoxTerm.Name = "comboBoxTerm";
            this.comboBoxTerm.Size = new System.Drawing.Size(168, 21);
            this.comboBoxTerm.TabIndex = 2;
            this.comboBoxTerm.SelectedIndexChanged += new System.EventHandler(this.comboBoxTerm_SelectedIndexChanged);
            // 
            // buttonNewGroup
            // 
            this.buttonNewGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonNewGroup.Location = new System.Drawing.Point(288, 56);
            this.buttonNewGroup.Name = "buttonNewGroup";
            this.buttonNewGroup.Size = new System.Drawing.Size(120, 24);
            this.buttonNewGroup.TabIndex = 12;
            this.buttonNewGroup.Text = "New Group ...";
            this.buttonNewGroup.Click += new System.EventHandler(this.buttonNewGroup_Click);
            // 
            // comboBoxGroupName
            // 
            this.comboBoxGroupName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroupName.Location = new System.Drawing.Point(112, 56);
            this.comboBoxGroupName.Name = "comboBoxGroupName";
            this.comboBoxGroupName.Size = new System.Drawing.Size(168, 21);
            this.comboBoxGroupName.TabIndex = 11;
            // 
            // groupBoxSingle
            // 
            this.groupBoxSingle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSingle.Controls.Add(this.labelMainTeacher);
            this.groupBoxSingle.Controls.Add(this.labelSingleDefaultColor);
            this.groupBoxSingle.Controls.Add(this.labelSingleComment);
            this.groupBoxSingle.Controls.Add(this.labelSingleName);
            this.groupBoxSingle.Controls.Add(this.labelSingleAltKey);
            this.groupBoxSingle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxSingle.Location = new System.Drawing.Point(8, 104);
            this.groupBoxSingle.Name = "groupBoxSingle";
            this.groupBoxSingle.Size = new System.Drawing.Size(416, 144);
            this.groupBoxSingle.TabIndex = 0;
            this.groupBoxSingle.TabStop = false;
            this.groupBoxSingle.Text = "Import format:";
            // 
            // labelMainTeacher
            // 
            this.labelMainTeacher.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMainTeacher.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelMainTeacher.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelMainTeacher.Location = new System.Drawing.Point(8, 120);
            this.labelMainTeacher.Name = "labelMainTeacher";
            this.labelMainTeacher.Size = new System.Drawing.Size(400, 16);
            this.labelMainTeacher.TabIndex = 37;
            this.labelMainTeacher.Text = "Q Main Teacher";
            // 
            // labelSingleDefaultColor
            // 
            this.labelSingleDefaultColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSingleDefaultColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSingleDefaultColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSingleDefaultColor.Location = new System.Drawing.Point(8, 96);
            this.labelSingleDefaultColor.Name = "labelSingleDefaultColor";
            this.labelSingleDefaultColor.Size = new System.Drawing.Size(400, 16);
            this.labelSingleDefaultColor.TabIndex = 36;
            this.labelSingleDefaultColor.Text = "Q Color";
            // 
            // labelSingleComment
            // 
            this.labelSingleComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSingleComment.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSingleComment.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSingleComment.Location = new System.Drawing.Point(8, 72);
            this.labelSingleComment.Name = "labelSingleComment";
            this.labelSingleComment.Size = new System.Drawing.Size(400, 16);
            this.labelSingleComment.TabIndex = 35;
            this.labelSingleComment.Text = "Q Comment";
            // 
            // labelSingleName
            // 
            this.labelSingleName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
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
            this.labelSingleAltKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSingleAltKey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSingleAltKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSingleAltKey.Location = new System.Drawing.Point(8, 48);
            this.labelSingleAltKey.Name = "labelSingleAltKey";
            this.labelSingleAltKey.Size = new System.Drawing.Size(400, 16);
            this.labelSingleAltKey.TabIndex = 34;
            this.labelSingleAltKey.Text = "Q AltKey";
            // 
            // tabPageMulti
            // 
            this.tabPageMulti.Controls.Add(this.groupBoxMultiTo);
            this.tabPageMulti.Controls.Add(this.groupBoxMulti);
            this.tabPageMulti.Location = new System.Drawing.Point(4, 22);
            this.tabPageMulti.Name = "tabPageMulti";
            this.tabPageMulti.Size = new System.Drawing.Size(432, 262);
            this.tabPageMulti.TabIndex = 1;
            this.tabPageMulti.Text = "Multiple Groups";
            this.tabPageMulti.Visible = false;
            // 
            // groupBoxMultiTo
            // 
            this.groupBoxMultiTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxMultiTo.Controls.Add(this.buttonNewTerm2);
            this.groupBoxMultiTo.Controls.Add(this.labelTermMulti);
            this.groupBoxMultiTo.Controls.Add(this.comboBoxTermMulti);
            this.groupBoxMultiTo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxMultiTo.Location = new System.Drawing.Point(8, 8);
            this.groupBoxMultiTo.Name = "groupBoxMultiTo";
            this.groupBoxMultiTo.Size = new System.Drawing.Size(416, 48);
            this.groupBoxMultiTo.TabIndex = 31;
            this.groupBoxMultiTo.TabStop = false;
            this.groupBoxMultiTo.Text = "groupBox1";
            // 
            // buttonNewTerm2
            // 
            this.buttonNewTerm2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonNewTerm2.Location = new System.Drawing.Point(288, 16);
            this.buttonNewTerm2.Name = "buttonNewTerm2";
            this.buttonNewTerm2.Size = new System.Drawing.Size(120, 24);
            this.buttonNewTerm2.TabIndex = 22;
            this.buttonNewTerm2.Text = "Q New Term...";
            this.buttonNewTerm2.Click += new System.EventHandler(this.buttonNewTerm2_Click);
            // 
            // labelTermMulti
            // 
            this.labelTermMulti.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelTermMulti.Location = new System.Drawing.Point(8, 20);
            this.labelTermMulti.Name = "labelTermMulti";
            this.labelTermMulti.Size = new System.Drawing.Size(96, 16);
            this.labelTermMulti.TabIndex = 20;
            this.labelTermMulti.Text = "Q Term";
            // 
            // comboBoxTermMulti
            // 
            this.comboBoxTermMulti.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTermMulti.Location = new System.Drawing.Point(112, 16);
            this.comboBoxTermMulti.Name = "comboBoxTermMulti";
            this.comboBoxTermMulti.Size = new System.Drawing.Size(168, 21);
            this.comboBoxTermMulti.TabIndex = 21;
            this.comboBoxTermMulti.SelectedIndexChanged += new System.EventHandler(this.comboBoxTermMulti_SelectedIndexChanged);
            // 
            // groupBoxMulti
            // 
            this.groupBoxMulti.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxMulti.Controls.Add(this.labelmultiMainTeacher);
            this.groupBoxMulti.Controls.Add(this.labelMultiDefaultColor);
            this.groupBoxMulti.Controls.Add(this.labelMultiComment);
            this.groupBoxMulti.Controls.Add(this.labelGroupName);
            this.groupBoxMulti.Controls.Add(this.labelGroupAltKey);
            this.groupBoxMulti.Controls.Add(this.labelMultiName);
            this.groupBoxMulti.Controls.Add(this.labelMultiAltKey);
            this.groupBoxMulti.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxMulti.Location = new System.Drawing.Point(8, 64);
            this.groupBoxMulti.Name = "groupBoxMulti";
            this.groupBoxMulti.Size = new System.Drawing.Size(416, 192);
            this.groupBoxMulti.TabIndex = 30;
            this.groupBoxMulti.TabStop = false;
            this.groupBoxMulti.Text = "Import format:";
            // 
            // labelmultiMainTeacher
            // 
            this.labelmultiMainTeacher.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelmultiMainTeacher.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelmultiMainTeacher.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelmultiMainTeacher.Location = new System.Drawing.Point(8, 112);
            this.labelmultiMainTeacher.Name = "labelmultiMainTeacher";
            this.labelmultiMainTeacher.Size = new System.Drawing.Size(400, 16);
            this.labelmultiMainTeacher.TabIndex = 24;
            this.labelmultiMainTeacher.Text = "Main Te";
            // 
            // labelMultiDefaultColor
            // 
            this.labelMultiDefaultColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMultiDefaultColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelMultiDefaultColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelMultiDefaultColor.Location = new System.Drawing.Point(8, 88);
            this.labelMultiDefaultColor.Name = "labelMultiDefaultColor";
            this.labelMultiDefaultColor.Size = new System.Drawing.Size(400, 16);
            this.labelMultiDefaultColor.TabIndex = 23;
            this.labelMultiDefaultColor.Text = "Q Color";
            // 
            // labelMultiComment
            // 
            this.labelMultiComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMultiComment.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelMultiComment.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelMultiComment.Location = new System.Drawing.Point(8, 64);
            this.labelMultiComment.Name = "labelMultiComment";
            this.labelMultiComment.Size = new System.Drawing.Size(400, 16);
            this.labelMultiComment.TabIndex = 22;
            this.labelMultiComment.Text = "label2";
            // 
            // labelGroupName
            // 
            this.labelGroupName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelGroupName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelGroupName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelGroupName.Location = new System.Drawing.Point(8, 144);
            this.labelGroupName.Name = "labelGroupName";
            this.labelGroupName.Size = new System.Drawing.Size(400, 16);
            this.labelGroupName.TabIndex = 21;
            this.labelGroupName.Text = "label5";
            // 
            // labelGroupAltKey
            // 
            this.labelGroupAltKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelGroupAltKey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelGroupAltKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelGroupAltKey.Location = new System.Drawing.Point(8, 168);
            this.labelGroupAltKey.Name = "labelGroupAltKey";
            this.labelGroupAltKey.Size = new System.Drawing.Size(400, 16);
            this.labelGroupAltKey.TabIndex = 20;
            this.labelGroupAltKey.Text = "label4";
            // 
            // labelMultiName
            // 
            this.labelMultiName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMultiName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelMultiName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelMultiName.Location = new System.Drawing.Point(8, 16);
            this.labelMultiName.Name = "labelMultiName";
            this.labelMultiName.Size = new System.Drawing.Size(400, 16);
            this.labelMultiName.TabIndex = 17;
            this.labelMultiName.Text = "label1";
            // 
            // labelMultiAltKey
            // 
            this.labelMultiAltKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMultiAltKey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelMultiAltKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelMultiAltKey.Location = new System.Drawing.Point(8, 40);
            this.labelMultiAltKey.Name = "labelMultiAltKey";
            this.labelMultiAltKey.Size = new System.Drawing.Size(400, 16);
            this.labelMultiAltKey.TabIndex = 18;
            this.labelMultiAltKey.Text = "label2";
            // 
            // listViewImport
            // 
            this.listViewImport.AllowColumnReorder = true;
            this.listViewImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewImport.Location = new System.Drawing.Point(8, 304);
            this.listViewImport.Name = "listViewImport";
            this.listViewImport.Size = new System.Drawing.Size(440, 160);
            this.listViewImport.TabIndex = 51;
            this.listViewImport.UseCompatibleStateImageBehavior = false;
            this.listViewImport.View = System.Windows.Forms.View.Details;
            this.listViewImport.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewImport_MouseUp);
            // 
            // statusBarImport
            // 
            this.statusBarImport.Location = new System.Drawing.Point(0, 502);
            this.statusBarImport.Name = "statusBarImport";
            this.statusBarImport.Size = new System.Drawing.Size(456, 16);
            this.statusBarImport.TabIndex = 52;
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
            // FrmCourseImportFile
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(456, 518);
            this.Controls.Add(this.tabControlImport);
            this.Controls.Add(this.statusBarImport);
            this.Controls.Add(this.listViewImport);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonImportAll);
            this.Controls.Add(this.buttonOpenFileDialog);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(464, 528);
            this.Name = "FrmCourseImportFile";
            this.Text = "FrmCourseImportFile";
            this.Load += new System.EventHandler(this.FrmCourseImportFile_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmCourseImportFile_Closing);
            this.tabControlImport.ResumeLayout(false);
            this.tabPageSingle.ResumeLayout(false);
            this.groupBoxSingleTo.ResumeLayout(false);
            this.groupBoxSingle.ResumeLayout(false);
            this.tabPageMulti.ResumeLayout(false);
            this.groupBoxMultiTo.ResumeLayout(false);
            this.groupBoxMulti.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

		/// <summary>
		/// The first argument 1 asks the owner for a new group and 3 for a new term, with -1 as the
		/// second argument. The value 2 reports a finished import, with the ID of the term as the
		/// second argument.
		/// </summary>
		public event CourseImportFile_DoEvent Event_DoEvent = null;

		#region "Event methods."
		/// <summary>
		/// Import All is disabled only while an import runs. While it is disabled and no stop has
		/// been asked for, a click asks whether to stop rather than closing the form. The
		/// Application.DoEvents calls inside the import loops are what let this handler run in the
		/// middle of an import.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult Result;

			if((buttonImportAll.Enabled == false) && (gDoTerminate == false))
			{
				Result = MessageBox.Show(GetLocText("Global_TerminteImport"),
					GetLocText("Global_TerminteCaption"), MessageBoxButtons.OKCancel);
				if(Result == DialogResult.OK)
				{
					gDoTerminate = true;
				}
				if(Result == DialogResult.Cancel)
				{
					return;
				}
			}
			else
			{
				Close();
			}
		}

		private void buttonNewGroup_Click(object sender, System.EventArgs e)
		{
			if(Event_DoEvent != null)
			{
				Event_DoEvent(1, -1);
			}
		}

		private void buttonNewTerm_Click(object sender, System.EventArgs e)
		{
			if(Event_DoEvent != null)
			{
				Event_DoEvent(3, -1);
			}
		
		}

		private void buttonNewTerm2_Click(object sender, System.EventArgs e)
		{
			if(Event_DoEvent != null)
			{
				Event_DoEvent(3, -1);
			}
		
		}

		/// <summary>
		/// Reading a file always replaces ArImpList. The warning appears only when the list holds
		/// rows read for the other tab, whose layout cannot be shown on this one.
		/// </summary>
		private void buttonOpenFileDialog_Click(object sender, System.EventArgs e)
		{
			DialogResult Result;

			if((ArImpList.Count >0) && (((tabControlImport.SelectedIndex == 0) && (gImpListIsMultiGroup == true)) ||
				((tabControlImport.SelectedIndex == 1) && (gImpListIsMultiGroup == false))))
			{
				Result = MessageBox.Show(GetLocText("CommonImport_Mesg_ReplaceData"), 
					GetLocText("Global_Warning"), MessageBoxButtons.OKCancel);
				if(Result == DialogResult.Cancel)
				{
					return;
				}
			}

			Result = openFileDialog.ShowDialog(); 
			if(Result == DialogResult.OK)
			{	
				// Tab index 1 is the multi-group layout, with group name and group key on each
				// line. Index 0 uses the group chosen in the combo.
				if(tabControlImport.SelectedIndex == 1) // Multi!!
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
			Period Pe;
			ComboItem Item;

			// Checks that the active tab's term combo has a selection. A message box appears only
			// when there are rows waiting; otherwise only the status bar is updated.
			if(tabControlImport.SelectedIndex == 1) // Multi!!
			{
				if((comboBoxTermMulti.Items.Count == 0) || (comboBoxTermMulti.SelectedIndex == -1))
				{
					if(ArImpList.Count >0)
					{
						MessageBox.Show(GetLocText("FrmCourseImpFile_Mesg_SelectTerm"), 
							GetLocText("FrmCourseImpFile_Mesg_Error"));
					}
					statusBarImport.Text = GetLocText("FrmCourseImpFile_Mesg_SelectTerm");
					return;
				}		
			}
			else
			{ 
				if((comboBoxTerm.Items.Count == 0) || (comboBoxTerm.SelectedIndex == -1))
				{
					if(ArImpList.Count >0)
					{
						MessageBox.Show(GetLocText("FrmCourseImpFile_Mesg_SelectTerm"), 
							GetLocText("FrmCourseImpFile_Mesg_Error"));
					}
					statusBarImport.Text = GetLocText("FrmCourseImpFile_Mesg_SelectTerm");
					return;
				}
			}

			// The term is taken from comboBoxTerm on either tab. SetComboBoxIndex keeps both
			// combos on the same index whenever they hold the same number of items.
			Item = (ComboItem)comboBoxTerm.SelectedItem;
			Pe = (Period) Item.GetData();

			// Everything except Close is disabled while ImportSingle runs. The Close handler reads
			// the disabled state of Import All to tell that an import is in progress.
			buttonImportAll.Enabled = false;
			buttonOpenFileDialog.Enabled = false;
			buttonNewTerm2.Enabled = false;
			buttonNewTerm.Enabled = false;
			buttonNewGroup.Enabled = false;			
			tabControlImport.Enabled = false;
			menuItemExclude.Enabled = false;

			gDoTerminate = false;
			ImportSingle();

			buttonImportAll.Enabled = true;
			buttonOpenFileDialog.Enabled = true;
			buttonNewTerm2.Enabled = true;
			buttonNewTerm.Enabled = true;
			buttonNewGroup.Enabled = true;
			tabControlImport.Enabled = true;
			menuItemExclude.Enabled = true;
		
			// The owner is told which term received courses, so it can refresh its own views.
			if(Event_DoEvent != null)
			{
				Event_DoEvent(2, Pe.ID);
			}
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, this.helpProviderMain.HelpNamespace, HelpNavigator.Topic, helpProviderMain.GetHelpKeyword(this));
		}


		/// <summary>
		/// Goes through the list from the end so that removing an item does not shift the items
		/// still to be visited. Only items whose Tag is an ImpCourse are removed, and each is also
		/// removed from ArImpList.
		/// </summary>
		private void menuItemExclude_Click(object sender, System.EventArgs e)
		{
			ImpCourse Item;
			int Index;
			bool DidSomething = false;

			for(Index = listViewImport.Items.Count - 1; Index >= 0; Index--)
			{
				if(listViewImport.Items[Index].Selected)
				{
					if(listViewImport.Items[Index].Tag.GetType() == typeof(ImpCourse))
					{
						DidSomething = true;
						Item = (ImpCourse)listViewImport.Items[Index].Tag;
						listViewImport.Items[Index].Remove();
						ArImpList.Remove(Item);
					}
				}
			}

			// Clears the focus marker left on the remaining items after the removal.
			for(Index = listViewImport.Items.Count - 1; Index >= 0; Index--)
			{
				listViewImport.Items[Index].Focused = false;
			}
			
			if(DidSomething == false)
			{
				MessageBox.Show(GetLocText("CommonImport_NoneSelected"), GetLocText("Global_Error"));
			}
			statusBarImport.Text = GetLocText("CommonImport_NoOfRecord") + ArImpList.Count.ToString();		
		}

		private void listViewImport_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right)
			{    
				contextMenuGrid.Show(listViewImport, new Point(e.X, e.Y));
			}        
		}

		/// <summary>
		/// Clear removes both items and columns, so UpdateListView rebuilds the headers for this
		/// tab, with or without the two group columns. Rows are shown only when they were read for
		/// the tab now selected.
		/// </summary>
		private void tabControlImport_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			listViewImport.Clear();
			if((tabControlImport.SelectedIndex == 1) && (gImpListIsMultiGroup == true))
			{
				UpdateListView(true);
			}
			else if((tabControlImport.SelectedIndex == 0) && (gImpListIsMultiGroup == false))
			{
				UpdateListView(true);
			}
			else
			{
				UpdateListView(false);
			}
			UpdateHelpSettings();
		}

		#endregion 

		#region Private functions

		/// <summary>
		/// Called from either term combo's handler with the changed combo as combo2. Rows flagged
		/// AltKey_In2Period are reset and their ID cleared, because that error depends on the
		/// chosen term and UpdateListView will test them again.
		/// </summary>
		private void SetComboBoxIndex(ComboBox combo1, ComboBox combo2)
		{
			int Index;
			ImpCourse Item;

			for(Index = 0; Index < ArImpList.Count; Index ++)
			{
				Item = (ImpCourse) ArImpList[Index];
				if(Item.ErrorNo == ImpError.AltKey_In2Period)
				{
					Item.ErrorNo = ImpError.NoError;
					Item.ID = -1;
				}
			}

			// Copies the index to the other combo only when both combos list the same terms.
			// Setting it fires the other combo's handler, which calls back with the arguments
			// swapped. For example, Term moves to 2 while Multi is at 1: Multi is set to 2, the
			// callback finds both at 2, and the chain stops.
			if((comboBoxTerm.SelectedIndex != -1) &&
				(comboBoxTermMulti.SelectedIndex != comboBoxTerm.SelectedIndex) && 
				(comboBoxTerm.Items.Count == comboBoxTermMulti.Items.Count))
			{
				combo1.SelectedIndex = combo2.SelectedIndex;
			}

			if((tabControlImport.SelectedIndex == 1) && (gImpListIsMultiGroup == true))
			{
				UpdateListView(true);
			}
			else if((tabControlImport.SelectedIndex == 0) && (gImpListIsMultiGroup == false))
			{
				UpdateListView(true);
			}
			else
			{
				UpdateListView(false);
			}
		}

		private void comboBoxTermMulti_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetComboBoxIndex(comboBoxTerm, comboBoxTermMulti);
		}

		private void comboBoxTerm_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetComboBoxIndex(comboBoxTermMulti, comboBoxTerm);
		}

		/// <summary>
		/// Resolves every row and redraws the list. It needs a selected group and a term selected
		/// in both combos, and otherwise returns before touching the rows. The term comes from the
		/// active tab's combo; course matches in any other term are flagged, not replaced. With
		/// ShowData false it only builds the column headers.
		/// </summary>
		private void UpdateListView(bool ShowData)
		{
			ListViewItem Item;
			ComboItem Graddata;
			int Index;
			int Index2;
			ImpCourse Ci;
			Grupping Gc;
			Course C;
			Period Pe;
			Grupping GcFound;
			StuTea ST;
			StuTea STAlt;

			if(comboBoxGroupName.Items.Count == 0)
			{
				return;
			}
			if(comboBoxGroupName.SelectedIndex == -1)
			{
				return;
			}

			if((comboBoxTerm.Items.Count == 0) || (comboBoxTerm.SelectedIndex == -1) ||
				(comboBoxTermMulti.Items.Count == 0) || (comboBoxTermMulti.SelectedIndex == -1))
			{
				if(ArImpList.Count >0)
				{
					MessageBox.Show(GetLocText("FrmCourseImpFile_Mesg_SelectTerm"), 
						GetLocText("FrmCourseImpFile_Mesg_Error"));
				}
				statusBarImport.Text = GetLocText("FrmCourseImpFile_Mesg_SelectTerm");
				return;
			}

			Graddata = (ComboItem)comboBoxTerm.SelectedItem;
			Pe = (Period) Graddata.GetData();

			if(tabControlImport.SelectedIndex == 1) // Multi!!
			{
				Graddata = (ComboItem)comboBoxTermMulti.SelectedItem;
				Pe = (Period) Graddata.GetData();
			}

			// Headers are built only when the list is empty, which is the state Clear leaves after
			// a tab change. The two group columns are added only on the multi tab.
			if(listViewImport.Items.Count == 0)
			{
				ColumnHeader ColHeader = new ColumnHeader();
				listViewImport.Items.Clear();
				listViewImport.Columns.Clear();
				listViewImport.Columns.Add(GetLocText("FrmCourseImpFile_listAction"), 100, HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmCourseImpFile_listErrorText"), 100, HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmCourseImpFile_listName"), 100, HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmCourseImpFile_ForeignID"), 100, HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmCourseImpFile_listComment"), 100, HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmCourseImpFile_listDefaultColor"), 100, HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmCourseImpFile_listMainTeacherFID"), 100, HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmCourseImpFile_listMainTeacher"), 100, HorizontalAlignment.Left);
				if(tabControlImport.SelectedIndex == 1) // Multi!!
				{
					listViewImport.Columns.Add(GetLocText("FrmCourseImpFile_GroupName"), 100, HorizontalAlignment.Left);
					listViewImport.Columns.Add(GetLocText("FrmCourseImpFile_GroupForeignID"), 100, HorizontalAlignment.Left);
				}
				listViewImport.FullRowSelect = true;
			}
			// Fallback group for rows without one. On the multi tab this is the first group marked
			// IsDefault; if none is marked, the loop leaves the last group in the list. If the
			// list is empty, it stays the group selected in the combo.
			Graddata = (ComboItem)comboBoxGroupName.SelectedItem;
			Gc = (Grupping) Graddata.GetData();

			if(tabControlImport.SelectedIndex == 1) // Multi
			{
				for(Index = 0; Index < ArCourseGroup.Count; Index ++)
				{
					Gc = (Grupping) ArCourseGroup[Index];
					if(Gc.IsDefault)
					{
						break;
					}
				}
			}

			if(ShowData == false)
			{
				return;
			}

			for(Index = 0; Index < ArImpList.Count; Index ++)
			{
				// Status text and a message pump every 25 rows (0, 25, 50, ...) keep the window
				// responsive on long files.
				if(Index % 25 == 0)
				{
					statusBarImport.Text = GetLocText("CommonImport_Scanning") + Index.ToString();
					Application.DoEvents();
				}
				Ci = (ImpCourse)ArImpList[Index];

				if(Ci.Name.Length == 0)
				{
					Ci.ErrorNo = ImpError.MissingName;
				}
				else
				{
					// Group lookup order, with case ignored: the group alt key first, then the
					// group name. The fallback group is used only when the line named no group. A
					// named group that is not found keeps GroupID -1, and ImportSingle creates it.
					if((Ci.GroupID == -1) && (Ci.GroupAltKey.Length > 0))
					{
						for(Index2 = 0; Index2 < ArCourseGroup.Count; Index2++)
						{
							GcFound = (Grupping)ArCourseGroup[Index2];
							if(string.Compare(GcFound.AltKey.ToUpper(), Ci.GroupAltKey.ToUpper()) == 0)
							{
								Ci.GroupName = GcFound.Name; 
								Ci.GroupID = GcFound.ID;
								break;
							}
						}
					}
					if(Ci.GroupID == -1)
					{
						for(Index2 = 0; Index2 < ArCourseGroup.Count; Index2++)
						{
							GcFound = (Grupping)ArCourseGroup[Index2];
							if(string.Compare(GcFound.Name.ToUpper(), Ci.GroupName.ToUpper()) == 0)
							{
								Ci.GroupName = GcFound.Name; 
								Ci.GroupID = GcFound.ID;
								break;
							}
						}
					}
					if((Ci.GroupID == -1) && (Ci.GroupName.Length == 0))
					{
						Ci.GroupID = Gc.ID; 
						Ci.GroupName = Gc.Name; 
					}

					// A course with the same alt key in another term makes the row an error. In
					// the same term the row becomes a replacement: it takes the existing ID and
					// teachers, and the existing colour when the file gave none.
					if(Ci.AltKey.Length > 0)
					{
						for(Index2 = 0; Index2 < ArAllCourse.Count; Index2++)
						{
							C = (Course)ArAllCourse[Index2];
							if(string.Compare(C.AltKey.ToUpper(), Ci.AltKey.ToUpper()) == 0)
							{
								if(Pe.ID != C.PeriodID)
								{
									Ci.ErrorNo = ImpError.AltKey_In2Period;
									break;
								}
								Ci.ID = C.ID;
								Ci.Teachers = (ArrayList)C.Teachers.Clone();
								if(Ci.DefaultColor == 0)
								{
									Ci.ColorText = "";
									Ci.DefaultColor = C.BackColor;
								}
								break;
							}
						}
					}
					// The main teacher is found by alt key. The teacher is added to the row's
					// teachers unless already present, and the break after that check leaves the
					// search. A key that matches no teacher marks the row UnknownMainTeacher.
					if(Ci.MainTeAltKey.Length > 0)
					{
						for(Index2 = 0; Index2 < ArTeacher.Count; Index2++)
						{
							ST = (StuTea)ArTeacher[Index2];
							if(string.Compare(ST.AltKey.ToUpper(), Ci.MainTeAltKey.ToUpper()) == 0)
							{
								Ci.MainTeacher = ST.Name; 
								Ci.MainTeacherID = ST.ID; 
								int Index3;
								bool IsIn = false;
								for(Index3 = 0; Index3 < Ci.Teachers.Count; Index3++)
								{
									STAlt = (StuTea)Ci.Teachers[Index3];
									if(STAlt.ID == ST.ID)
									{
										IsIn = true;
										break;
									}
								}
								if(IsIn)
								{
									break;
								}
								Ci.Teachers.Add(ST);
								break;
							}
						}
						if(Ci.MainTeacherID == -1)
						{
							Ci.ErrorNo = ImpError.UnknownMainTeacher;
						}
					}
				}
			}

			// Action column: yellow Warning for postponed replacements, red Error for any other
			// error code. Otherwise the row shows New when ID is -1 and Replace when it matched an
			// existing course.
			Cursor = Cursors.WaitCursor;
			listViewImport.Items.Clear();
			listViewImport.BeginUpdate();
			for(Index = 0; Index < ArImpList.Count; Index ++)
			{
				Ci = (ImpCourse)ArImpList[Index];
				if(Ci.ErrorNo != ImpError.NoError)
				{
					if(Ci.ErrorNo == ImpError.ReplacePostponed)
					{
						Item = new ListViewItem(GetLocText("Global_Warning"));
						Item.BackColor = Color.Yellow;
					}
					else
					{
						Item = new ListViewItem(GetLocText("Global_Error"));
						Item.BackColor = Color.Red;
					}
				}
				else
				{
					if(Ci.ID == -1)
					{
						Item = new ListViewItem(GetLocText("FrmCourseImpFile_listNew"));
					}
					else
					{
						Item = new ListViewItem(GetLocText("FrmCourseImpFile_listReplace"));
					}
				}
				switch(Ci.ErrorNo)
				{
					case ImpError.NoError:
						Item.SubItems.Add("");
						break;
					case ImpError.DatabaseError:
						Item.SubItems.Add(GetLocText("FrmCourseImpFile_ImpErrDatabase"));
						break;
					case ImpError.Duplicate_AltKey:
						Item.SubItems.Add(GetLocText("FrmCourseImpFile_ImpErrDupFID"));
						break;
					case ImpError.Duplicate_Name:
						Item.SubItems.Add(GetLocText("FrmCourseImpFile_ImpErrDupName"));
						break;
					case ImpError.MissingGroup:
						Item.SubItems.Add(GetLocText("FrmCourseImpFile_ImpErrMissingGroup"));
						break;
					case ImpError.MissingName:
						Item.SubItems.Add(GetLocText("FrmCourseImpFile_ImpErrMissingName"));
						break;
					case ImpError.AltKey_In2Period:
						Item.SubItems.Add(GetLocText("FrmCourseImpFile_AltKey_In2Period"));
						break;
					case ImpError.Wrong_Color:
						Item.SubItems.Add(GetLocText("FrmCourseImpFile_ImpErrWrongColor"));
						break;
					case ImpError.ReplacePostponed:
						Item.SubItems.Add(GetLocText("CommonImport_ImpErrReplacePostponed"));
						break;
					case ImpError.UnknownMainTeacher:
						Item.SubItems.Add(GetLocText("FrmCourseImpFile_ImpErrUnknownMainTeacher"));
						break;
					default:
						Item.SubItems.Add("");
						break;
				}
				// Sub-items follow the header order built above, and the group columns appear only
				// on the multi tab, as the headers do.
				Item.Tag = Ci;
				Item.SubItems.Add(Ci.Name);
				Item.SubItems.Add(Ci.AltKey);
				Item.SubItems.Add(Ci.Comment);
				Item.SubItems.Add(Ci.ColorText);
				Item.SubItems.Add(Ci.MainTeAltKey);
				Item.SubItems.Add(Ci.MainTeacher);
				if(tabControlImport.SelectedIndex == 1)
				{
					Item.SubItems.Add(Ci.GroupName);
					Item.SubItems.Add(Ci.GroupAltKey);
				}
				if(Index < listViewImport.Items.Count)
				{
					listViewImport.Items[Index] = Item;
				}
				else
				{
					listViewImport.Items.Add(Item);
				}
			}
			listViewImport.EndUpdate();
			Cursor = Cursors.Default;
			statusBarImport.Text = GetLocText("CommonImport_NoOfRecord") + ArImpList.Count.ToString();
		}

		/// <summary>
		/// Writes ArImpList to the database in four steps. It asks once about replacing existing
		/// courses, creates the missing groups, inserts or updates each row that is free of errors,
		/// and drops the rows that reached the database.
		/// </summary>
		private void ImportSingle()
		{
			ImpCourse Item;
			int Index;
			int Index2;
			ComboItem Graddata;
			Course Cr;
			Course C;
			Grupping Gc;
			Grupping Gc2;
			bool IsOk;
			bool UnderTranaktion;
			bool ImportExistingData;
			bool ImportNewData;
			Period Pe;
			int ImportCount = 0;
			int ImportCountDb = 0;
			int Transed;
			
			UnderTranaktion = false;

			// Fallback group for rows whose new group cannot be inserted. It is chosen the same
			// way as in UpdateListView.
			Graddata = (ComboItem)comboBoxGroupName.SelectedItem;
			Gc = (Grupping) Graddata.GetData();

			if(tabControlImport.SelectedIndex == 1) // Multi
			{
				for(Index = 0; Index < ArCourseGroup.Count; Index ++)
				{
					Gc = (Grupping) ArCourseGroup[Index];
					if(Gc.IsDefault)
					{
						break;
					}
				}
			}

			ImportExistingData = false;
			ImportNewData = false;
			gProtectExistingData = false;
			// Postponed rows are made eligible again, so a second Import All retries them. Only
			// rows that are free of errors count towards the replace-or-new question.
			for(Index = 0; Index < ArImpList.Count; Index ++)
			{
				Item = (ImpCourse)ArImpList[Index];
				if(Item.ErrorNo ==ImpError.ReplacePostponed)
				{
					Item.ErrorNo = ImpError.NoError;
				}
				if(Item.ErrorNo == ImpError.NoError)
				{
					if(Item.ID == -1)
					{
						ImportNewData = true;
					}
					else
					{
						ImportExistingData = true;
					}
				}
			}

			// The question is asked only when new and existing rows are mixed and the import is
			// not unattended. Cancel aborts before anything is written. No keeps existing courses
			// untouched for this run.
			if(ImportExistingData)
			{
				if(ImportNewData && (gDoImport == false))
				{
					DialogResult Result = MessageBox.Show(GetLocText("CommonImport_Mesg_ReplaceWarning"), 
						GetLocText("Global_Warning"), MessageBoxButtons.YesNoCancel);
					if(Result == DialogResult.Cancel)
					{
						return;
					}
					if(Result == DialogResult.No)
					{
						gProtectExistingData = true;
					}
				}
			}

			if(ArPeriod.Count == 0)
			{
				statusBarImport.Text = GetLocText("FrmCourseImpFile_Mesg_SelectTerm");
				return;
			}

			Graddata = (ComboItem)comboBoxTerm.SelectedItem;
			Pe = (Period) Graddata.GetData();
			if(tabControlImport.SelectedIndex == 1) // Multi
			{
				Graddata = (ComboItem)comboBoxTermMulti.SelectedItem;
				Pe = (Period) Graddata.GetData();
			}

			// Creates each group that is still missing, each in its own transaction. When the
			// insert succeeds, every row with the same group alt key gets the new ID; if the new
			// group has no key, rows with the same name get it. For example, two rows naming "Lab"
			// with no key create one group, and the second row is then skipped here.
			for(Index = 0; Index < ArImpList.Count; Index ++)
			{
				Item = (ImpCourse)ArImpList[Index];
				if(Item.GroupID == -1) 
				{
					Gc2 = new Grupping();
					Gc2.Name = Item.GroupName;
					Gc2.AltKey = Item.GroupAltKey;
					Gc2.ID = -1;
					Gc2.IsDefault = false;
					Gc2.BaseStatus = BaseStatus.New;
					LessonDb.BeginTransAction();
					if(LessonDb.InsertCourseGroup(Gc2))
					{
						Item.GroupID = Gc2.ID;
						for(Index2 = 0; Index2 < ArImpList.Count; Index2 ++)
						{
							ImpCourse Item2 = (ImpCourse)ArImpList[Index2];
							if(Gc2.AltKey.Length == 0)
							{
								if(string.Compare(Item2.GroupName.ToUpper(), Item.GroupName.ToUpper()) == 0)
								{
									Item2.GroupID = Gc2.ID;
									Item2.GroupName = Gc2.Name;
								}
							}
							else
							{
								if(string.Compare(Item2.GroupAltKey.ToUpper(), Item.GroupAltKey.ToUpper()) == 0)
								{
									Item2.GroupID = Gc2.ID;
									Item2.GroupName = Gc2.Name;
								}
							}
						}
					}
					else
					{
						// When the group insert fails, the row falls back to the default or
						// selected group rather than being dropped.
						Item.GroupID = Gc.ID;
					}
					LessonDb.CommitTransAction(out Transed);
				}
			}
			for(Index = 0; Index < ArImpList.Count; Index ++)
			{
				// A stop request takes effect only between rows. Rows already committed stay in
				// the database.
				if(gDoTerminate)
				{
					break;
				}
				Item = (ImpCourse)ArImpList[Index];
				if(Item.GroupID == -1) 
				{
					Item.ErrorNo = ImpError.MissingGroup;
				}
				else if((Item.ID != -1)  && (gProtectExistingData == true)) // Ajust protect
				{
					Item.ErrorNo = ImpError.ReplacePostponed;
				}
				else 
				{
					Cr = new Course();
					Cr.Name = Item.Name;
					Cr.AltKey = Item.AltKey;
					Cr.AltInfo = Item.Comment;
					Cr.GroupNameID = Item.GroupID;
					Cr.ID = Item.ID;
					Cr.PeriodID = Pe.ID;
					Cr.DefaultTeacherID = Item.MainTeacherID;
					// A DefaultColor of 0 means the file gave no colour, so a random one is chosen
					// and its text is stored on the row for display.
					if(Item.DefaultColor == 0)
					{
						Cr.BackColor = GetRandomColor(out Item.ColorText);
					}
					else
					{
						Cr.BackColor = Item.DefaultColor;
					}
					if(Cr.ID != -1)
					{
						Cr.BaseStatus = BaseStatus.Changed;
					}
					else
					{
						// New courses are checked against every known course, including those
						// inserted earlier in this loop. A matching alt key in any term blocks the
						// row. A matching name blocks it only within the same group and the same
						// term.
						Cr.BaseStatus = BaseStatus.New;
						IsOk = false;
						for(Index2 = 0; Index2 < ArAllCourse.Count; Index2++)
						{
							C = (Course)ArAllCourse[Index2];
							if((Cr.AltKey.Length > 0) && (string.Compare(Cr.AltKey.ToUpper(), C.AltKey.ToUpper()) == 0))
							{
								if(Pe.ID != C.PeriodID)
								{
									Item.ErrorNo = ImpError.AltKey_In2Period;
								}
								else
								{
									Item.ErrorNo = ImpError.Duplicate_AltKey;
								}
								IsOk = true;
								break;
							}
							if((Cr.GroupNameID == C.GroupNameID) && (Pe.ID == C.PeriodID) && (string.Compare(Cr.Name.ToUpper(), C.Name.ToUpper()) == 0))
							{
								Item.ErrorNo = ImpError.Duplicate_Name;
								IsOk = true;
								break;
							}
						}
						if(IsOk)
						{
							continue;
						}
					}
					// Only rows still free of errors are written. Rows marked MissingName,
					// Wrong_Color, UnknownMainTeacher and so on are left in the list.
					if(Item.ErrorNo == ImpError.NoError)
					{
						if(UnderTranaktion == false)
						{
							LessonDb.BeginTransAction();
							UnderTranaktion = true;
						}
						// Inserts are grouped into transactions of 50. For example, 120 inserts
						// are committed after the 50th and the 100th, and the last 20 are
						// committed after the loop.
						if(DC.InsertCourse(Cr))
						{
							ImportCount++;
							ImportCountDb++;
							Item.ErrorNo = ImpError.OK_InDatabase;
							ArAllCourse.Add(Cr);
							// The teacher links are written only when the main teacher was
							// resolved. Item.Teachers then holds the existing course's teachers
							// plus the main teacher.
							if(Item.MainTeacherID != -1)
							{
								LessonDb._InsertTeacherInCourse(Cr.ID, Item.Teachers);
								LessonDb._UpdateTeacInCourse(Item.Teachers, Cr.ID);
							}
						}
						else
						{
							Item.ErrorNo = ImpError.DatabaseError;
						}
						if(ImportCountDb == 50)
						{
							statusBarImport.Text =GetLocText("CommonImport_Importing") + " (" + ImportCount.ToString() + " / " + ArImpList.Count.ToString() + ")";
							Application.DoEvents();
							LessonDb.CommitTransAction(out Transed);
							UnderTranaktion = false;
							ImportCountDb = 0;
						}
					}
				}				
			}
			if(UnderTranaktion)
			{
				LessonDb.CommitTransAction(out Transed);
			}

			// Removes the imported rows from the end backwards, so that the indexes still to be
			// visited stay valid. The rows left behind are the failed, postponed or skipped ones,
			// and they remain for correction.
			for(Index = ArImpList.Count - 1; Index >= 0; Index --)
			{
				Item = (ImpCourse)ArImpList[Index];
				if(Item.ErrorNo == ImpError.OK_InDatabase)
				{
					ArImpList.RemoveAt(Index);
				}
			}
			
			UpdateListView(true);
			statusBarImport.Text =GetLocText("CommonImport_ImportComplete") + " " + ImportCount.ToString();
		}

		/// <summary>
		/// Next(255) returns 0 to 254 for each channel. ToArgb also sets a full alpha byte, so the
		/// result is never 0, which is the value that means "no colour". For example, 10, 20 and 30
		/// give the text "10:20:30".
		/// </summary>
		private long GetRandomColor(out string ColorText)
		{
			int Red;
			int Green;
			int Blue;

			System.Random Rnd = new System.Random();
			Red = Rnd.Next(255);
			Green = Rnd.Next(255);
			Blue = Rnd.Next(255);

			ColorText = String.Format("{0}:{1}:{2}", Red, Green, Blue);
			return Color.FromArgb(Red, Green, Blue).ToArgb();
		}

		/// <summary>
		/// Parses "R:G:B" with each channel from 0 to 255 and stores the colour as an ARGB value.
		/// An empty buffer is valid and leaves DefaultColor at 0, meaning no colour. A missing or
		/// leading colon, a number that cannot be converted, or a value out of range marks the row
		/// Wrong_Color. Callers ignore the return value and rely on that error code.
		/// </summary>
		private bool ParseDefaultColor(ImpCourse pItem, string ColorBuffer)
		{
			int Index;
			int Red = 0;
			int Green = 0;
			int Blue = 0;

			pItem.ColorText = ColorBuffer;
			pItem.DefaultColor = 0;
			if(ColorBuffer.Length == 0)
			{
				return true;
			}

			// An index of 0 or less means the colon is missing or the field is empty before it,
			// for example ":5:5".
			Index = ColorBuffer.IndexOf(":", 0);
			if(Index <= 0)
			{
				pItem.ErrorNo = ImpError.Wrong_Color;
				return false;
			}
			try
			{
				Red = Convert.ToInt32(ColorBuffer.Substring(0, Index));
				if(Red > 255 || Red < 0)
				{
					pItem.ErrorNo = ImpError.Wrong_Color;
					return false;
				}
			}
			catch(Exception e)
			{
				string S;
				S = e.Message;
				pItem.ErrorNo = ImpError.Wrong_Color;
				return false;
			}

			// Worked trace: "255:128:0" gives Red 255, leaves "128:0" for Green 128, then "0" for
			// Blue. The last part is converted whole, so a further colon fails the conversion.
			ColorBuffer = ColorBuffer.Substring(Index + 1);
			Index = ColorBuffer.IndexOf(":", 0);
			if(Index <= 0)
			{
				pItem.ErrorNo = ImpError.Wrong_Color;
				return false;
			}
			try
			{
				Green = Convert.ToInt32(ColorBuffer.Substring(0, Index));
				if(Green > 255 || Green < 0)
				{
					pItem.ErrorNo = ImpError.Wrong_Color;
					return false;
				}
			}
			catch(Exception e)
			{
				string S;
				S = e.Message;
				pItem.ErrorNo = ImpError.Wrong_Color;
				return false;
			}

			ColorBuffer = ColorBuffer.Substring(Index + 1);
			try
			{
				Blue = Convert.ToInt32(ColorBuffer);
				if(Blue > 255 || Blue < 0)
				{
					pItem.ErrorNo = ImpError.Wrong_Color;
					return false;
				}
			}
			catch(Exception e)
			{
				string S;
				S = e.Message;
				pItem.ErrorNo = ImpError.Wrong_Color;
				return false;
			}

			// Black, 0:0:0, still gives a non-zero ARGB value because of the alpha byte, so it
			// stays distinct from "no colour". The text is rebuilt from the parsed numbers.
			pItem.DefaultColor = Color.FromArgb(Red, Green, Blue).ToArgb();
			pItem.ColorText = String.Format("{0}:{1}:{2}", Red, Green, Blue);
			return true;

		}

		/// <summary>
		/// Reads the multi-group layout. Each line gives name, alt key, comment, colour, main
		/// teacher key, group name and group key, in that order. Successive GetField calls on the
		/// same Buffer return those fields, each cut to its width. The colour field allows up to
		/// 255 characters, and the main teacher key uses the course alt key width.
		/// </summary>
		private bool ReadImportFileMulti(string FileName)
		{
			string Buffer;
			string ColorStr;
			ImpCourse Load;
			int LoadCount = 0;
			statusBarImport.Text = "";
			try
			{
				if(System.IO.File.Exists(FileName) == false)
				{
					MessageBox.Show(GetLocText("FrmCourseImpFile_Mesg_CantFindFile"), 
						GetLocText("FrmCourseImpFile_Mesg_Error"));
					return false;
				}
			}
			catch (Exception)
			{
				MessageBox.Show(GetLocText("FrmCourseImpFile_Mesg_CantFindFile"), 
					GetLocText("FrmCourseImpFile_Mesg_Error"));
				return false;
			}
			FileStream TheFile;
			System.IO.StreamReader TheStream;
			try
			{
				TheFile = new FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read,  System.IO.FileShare.Read);
				TheStream = new System.IO.StreamReader(TheFile, System.Text.Encoding.Default);
			}
			catch (Exception ExceptionData)
			{	
				string HtmlS = ExceptionData.Message;
				MessageBox.Show(GetLocText("Global_CantOpenFile"), GetLocText("Global_Error"));
				return false;
			}
			// The previous rows are dropped only after the file has opened, so a failed open keeps
			// the current list.
			ArImpList.Clear();
			gImpListIsMultiGroup = true;
			while(TheStream.Peek() > -1)
			{
				Buffer = TheStream.ReadLine();
				// Lines starting with ";" or "//", and blank lines, are skipped without being
				// counted.
				if(Buffer.StartsWith(";") || Buffer.StartsWith("//") || (Buffer.Trim().Length == 0))
				{
				}
				else
				{
					Load = new ImpCourse();
					Load.Name = ImpUtil.GetField(ref Buffer, LenName);
					Load.AltKey = ImpUtil.GetField(ref Buffer, LenAltKey);
					Load.Comment = ImpUtil.GetField(ref Buffer, LenComment);
					Load.ID = -1;
					ColorStr = ImpUtil.GetField(ref Buffer, 255);
					Load.MainTeAltKey = ImpUtil.GetField(ref Buffer, LenAltKey);
					Load.GroupName = ImpUtil.GetField(ref Buffer, LenGroupName);
					Load.GroupAltKey = ImpUtil.GetField(ref Buffer, LenGroupAltKey);
					Load.GroupID = -1;
					ParseDefaultColor(Load, ColorStr);
					ArImpList.Add(Load);
					LoadCount ++;
					// Status text and a message pump every 50 rows read.
					if(LoadCount % 50 == 0)
					{
						statusBarImport.Text =GetLocText("CommonImport_Reading") + LoadCount.ToString();
						Application.DoEvents();
					}
				}
			}
			TheFile.Close();
			UpdateListView(true);
			return true;
		}

		/// <summary>
		/// Reads the single-group layout: name, alt key, comment, colour and main teacher key.
		/// Every row gets the ID of the group selected in the combo when the file is read, so
		/// changing the combo afterwards does not move rows that were already read.
		/// </summary>
		private bool ReadImportFileSingle(string FileName)
		{
			string Buffer;
			string ColorStr;
			ImpCourse Load;
			int LoadCount = 0;
			ComboItem Graddata;
			Grupping GR;

			statusBarImport.Text = "";
			try
			{
				if(System.IO.File.Exists(FileName) == false)
				{
					MessageBox.Show(GetLocText("FrmCourseImpFile_Mesg_CantFindFile"), 
						GetLocText("FrmCourseImpFile_Mesg_Error"));
					return false;
				}
			}
			catch (Exception)
			{
				MessageBox.Show(GetLocText("FrmCourseImpFile_Mesg_CantFindFile"), 
					GetLocText("FrmCourseImpFile_Mesg_Error"));
				return false;
			}
			FileStream TheFile;
			System.IO.StreamReader TheStream;
			try
			{
				TheFile = new FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read,  System.IO.FileShare.Read);
				TheStream = new System.IO.StreamReader(TheFile, System.Text.Encoding.Default);
			}
			catch (Exception ExceptionData)
			{	
				string HtmlS = ExceptionData.Message;
				MessageBox.Show(GetLocText("Global_CantOpenFile"), GetLocText("Global_Error"));
				return false;
			}
			Graddata = (ComboItem)comboBoxGroupName.SelectedItem;
			GR = (Grupping) Graddata.GetData();
			ArImpList.Clear();
			gImpListIsMultiGroup = false;
			while(TheStream.Peek() > -1)
			{
				Buffer = TheStream.ReadLine();
				if(Buffer.StartsWith(";") || Buffer.StartsWith("//") || (Buffer.Trim().Length == 0))
				{
				}
				else
				{
					Load = new ImpCourse();
					Load.Name = ImpUtil.GetField(ref Buffer, LenName);
					Load.AltKey = ImpUtil.GetField(ref Buffer, LenAltKey);
					Load.Comment = ImpUtil.GetField(ref Buffer, LenComment);
					Load.ID = -1;
					Load.GroupID = GR.ID;
					ColorStr = ImpUtil.GetField(ref Buffer, 255);
					Load.MainTeAltKey = ImpUtil.GetField(ref Buffer, LenAltKey);
					ParseDefaultColor(Load, ColorStr);
					ArImpList.Add(Load);
					LoadCount ++;
					if(LoadCount % 50 == 0)
					{
						statusBarImport.Text =GetLocText("CommonImport_Reading") + LoadCount.ToString();
						Application.DoEvents();
					}
				}
			}
			TheFile.Close();
			UpdateListView(true);
			return true;
		}

		
		/// <summary>
		/// Refills the group combo from ArCourseGroup. If a group was selected before, the last
		/// group is selected afterwards. Otherwise the first IsDefault group is chosen, and if
		/// there is none, the last group. For example, with index 0 selected and a fourth group
		/// added, index 3 is selected.
		/// </summary>
		private void FillGroupCombo()
		{
			int Index;
			int GroupCount = comboBoxGroupName.SelectedIndex;

			if(GroupCount != -1)
			{
				GroupCount = ArCourseGroup.Count -1;
			}

			comboBoxGroupName.Items.Clear();
			comboBoxGroupName.BeginUpdate();
			for(Index = 0; Index < ArCourseGroup.Count; Index ++)
			{
				Grupping Gc = (Grupping) ArCourseGroup[Index];
				ComboItem Graddata = new ComboItem(Gc.Name, Gc);
				comboBoxGroupName.Items.Add(Graddata);
				if((GroupCount == -1)&&(Gc.IsDefault))
				{
					GroupCount = Index;
				}
			}
			comboBoxGroupName.EndUpdate();

			if(GroupCount != -1)
			{
				comboBoxGroupName.SelectedIndex = GroupCount;
			}
			else
			{
				comboBoxGroupName.SelectedIndex = comboBoxGroupName.Items.Count - 1;
			}
		}

		/// <summary>
		/// Lists only the terms that are not closed, so the combo index counts open terms only. The
		/// previous index is kept by position. Without one, the current term is chosen, and failing
		/// that the last entry. For example, P1 closed, P2 open and P3 open and current gives [P2,
		/// P3] with index 1.
		/// </summary>
		private void FillTermCombo(ComboBox pCombo)
		{
			int Index;
			int PeriodCount = pCombo.SelectedIndex;
			int MinCount = 0;

			pCombo.Items.Clear();
			pCombo.BeginUpdate();
			for(Index = 0; Index < ArPeriod.Count; Index ++)
			{
				Period Pe = (Period) ArPeriod[Index];
				if(!Pe.Closed)
				{
					ComboItem Graddata = new ComboItem(Pe.Name, Pe);
					pCombo.Items.Add(Graddata);
					if((PeriodCount == -1)&&(Pe.ID == gCurrentPeriodID))
					{
						PeriodCount = MinCount;
					}
					MinCount ++;
				}
			}
			pCombo.EndUpdate();

			if(PeriodCount != -1)
			{
				pCombo.SelectedIndex = PeriodCount;
			}
			else
			{
				pCombo.SelectedIndex = pCombo.Items.Count - 1;
			}
		}

		private void FrmCourseImportFile_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ZENDAVO_UserConfig.SetWindowLocation("ImportCourseFile", this);		
		}

		/// <summary>
		/// For an unattended run the window is shown and painted first, so the import's progress is
		/// visible, and only then does the import start.
		/// </summary>
		private void FrmCourseImportFile_Load(object sender, System.EventArgs e)
		{
			ZENDAVO_UserConfig.GetWindowLocation("ImportCourseFile", this);

			if(gDoImport == true)
			{
				this.Show();
				Application.DoEvents();
				DoImportOnLoad();
			}

			// The dummy page is removed here rather than in the designer.
			this.tabPageDummy.Dispose();
			this.tabPageSingle.Select();
			// Mono keeps the page, not the index, when the dummy goes: show the rows left on Multi.
			if(gDoImport) this.tabControlImport.SelectedIndex = 1;
			// The minimum width is the left margins doubled plus the right edge of the New Term
			// button. With the designer positions, (8 + 4 + 8 + 8) × 2 + 288 + 120 = 464, the same
			// as the designer value.
			Size Size = this.MinimumSize;
			Size.Width = (groupBoxSingleTo.Left + tabPageSingle.Left + tabControlImport.Left + labelTerm.Left) * 2 +
				buttonNewTerm.Left + buttonNewTerm.Width;

			this.MinimumSize = Size;

		}

		/// <summary>
		/// Updates the help settings to correct htm file
		/// </summary>
		private void UpdateHelpSettings()
		{
			if(tabControlImport.SelectedIndex == 0)
			{
				helpProviderMain.SetHelpKeyword(this, "/Import_Courses_from_File_NCMFILE.htm");
			}

			if(tabControlImport.SelectedIndex == 1)
			{
				helpProviderMain.SetHelpKeyword(this, "/Import_Courses_from_File_NCMFILE.htm");
			}
		}


		#endregion

		#region "Public functions."

		/// <summary>
		/// Replaces the designer placeholder texts with localized ones and points the help provider
		/// at the import topic.
		/// </summary>
		public override void UpdateLocalizedText()
		{
			this.Text = GetLocText("FrmCourseImpFile_Caption");
			tabPageSingle.Text = this.GetLocText("FrmCourseImpFile_tabPageSingle");
			tabPageMulti.Text = this.GetLocText("FrmCourseImpFile_tabPageMulti");
			groupBoxSingleTo.Text = this.GetLocText("FrmCourseImpFile_groupBoxSingleTo");
			groupBoxSingle.Text = this.GetLocText("FrmCourseImpFile_groupBoxSingle");
			groupBoxMultiTo.Text = this.GetLocText("FrmCourseImpFile_groupBoxMultiTo");
			groupBoxMulti.Text = this.GetLocText("FrmCourseImpFile_groupBoxMulti");
			buttonNewGroup.Text = this.GetLocText("FrmCourseImpFile_buttonNewGroup");
			buttonNewTerm.Text = this.GetLocText("FrmCourseImpFile_buttonNewTerm");
			buttonNewTerm2.Text = this.GetLocText("FrmCourseImpFile_buttonNewTerm");
			buttonCancel.Text = this.GetLocText("FrmCourseImpFile_buttonCancel");
			buttonOpenFileDialog.Text = this.GetLocText("FrmCourseImpFile_buttonBrowse");
			buttonImportAll.Text = this.GetLocText("FrmCourseImpFile_buttonImportAll");
			buttonHelp.Text = this.GetLocText("FrmCourseImpFile_buttonHelp");
			labelTerm.Text = this.GetLocText("FrmCourseImpFile_labelTerm");
			labelTermMulti.Text = this.GetLocText("FrmCourseImpFile_labelTerm");
			labelGroup.Text = this.GetLocText("FrmCourseImpFile_labelGroup");
			menuItemExclude.Text = GetLocText("CommonImport_menuItemExclude");

			helpProviderMain.HelpNamespace = GetHelpNameSpace();
			this.helpProviderMain.SetHelpNavigator(this, HelpNavigator.Topic);
			this.helpProviderMain.SetHelpKeyword(this, "/Import_Courses_from_File_NCMFILE.htm");
			UpdateHelpSettings();	
		} // UpdateLocalizedText

		/// <summary>
		/// Must be called before the form is used. It keeps the caller's group and term lists by
		/// reference and reads every course and every teacher once; lookups during the import then
		/// use these copies. The field widths come from the aName, AltKey and AltInfo columns of
		/// the course and group tables. The final UpdateListView call, with an empty ArImpList,
		/// only builds the list headers.
		/// </summary>
		public void DoInit(ArrayList pArCourseGroup, ArrayList pArPeriod, long pCurrentPeriodID)
		{
			ArCourseGroup = pArCourseGroup;
			ArAllCourse = new ArrayList();
			ArTeacher = new ArrayList();
			ArPeriod = pArPeriod;
			gCurrentPeriodID = pCurrentPeriodID;
			DC.ReadCourse(-1, ArAllCourse);
			DC.ReadStuTea(ArTeacher, StuTeaRecordType.Teacher);
			comboBoxTerm.Items.Clear();

			comboBoxTermMulti.Items.Clear();
			LenName = 10;
			LenAltKey = 10;
			LenGroupName = 10;
			LenGroupAltKey = 10;
			gDoTerminate = false;
			gDoImport = false;
			gImpListIsMultiGroup = false;
			gProtectExistingData = false;

			ArImpList.Clear();
			FillGroupCombo();
			FillTermCombo(comboBoxTerm);
			FillTermCombo(comboBoxTermMulti);
			statusBarImport.Text = "";
			UpdateListView(true);

			buttonImportAll.Enabled = true;
			buttonOpenFileDialog.Enabled = true;
			buttonNewTerm2.Enabled = true;
			buttonNewTerm.Enabled = true;
			buttonNewGroup.Enabled = true;			
			tabControlImport.Enabled = true;
			menuItemExclude.Enabled = true;


			int Index;
			ClassManagerTable CMtable;
			for(Index = 0; Index < LessonDb.BaseSize.TabCourse.Count; Index++)
			{
				CMtable = (ClassManagerTable)LessonDb.BaseSize.TabCourse[Index];
				if(string.Compare(CMtable.ColumnName, "aName") == 0)
				{
					LenName = CMtable.ColumnLength;
				}
				if(string.Compare(CMtable.ColumnName, "AltKey") == 0)
				{
					LenAltKey = CMtable.ColumnLength;
				}
				if(string.Compare(CMtable.ColumnName, "AltInfo") == 0)
				{
					LenComment = CMtable.ColumnLength;
				}
			}

			for(Index = 0; Index < LessonDb.BaseSize.TabCourseGroup.Count; Index++)
			{
				CMtable = (ClassManagerTable)LessonDb.BaseSize.TabCourseGroup[Index];
				if(string.Compare(CMtable.ColumnName, "aName") == 0)
				{
					LenGroupName = CMtable.ColumnLength;
				}
				if(string.Compare(CMtable.ColumnName, "AltKey") == 0)
				{
					LenGroupAltKey = CMtable.ColumnLength;
				}
			}

			// The format labels show the expected field order, each with the width it will be cut
			// to.
			string TruncatedData;

			TruncatedData = string.Format(this.GetLocText("FrmCourseImpFile_Truncated"), LenName.ToString());
			labelSingleName.Text = "\"" + this.GetLocText("FrmCourseImpFile_labelSingleName") + TruncatedData + "\",";
			TruncatedData = string.Format(this.GetLocText("FrmCourseImpFile_Truncated"), LenAltKey.ToString());
			labelSingleAltKey.Text = "\"" + this.GetLocText("FrmCourseImpFile_labelSingleAltKey") + TruncatedData + "\", ";
			TruncatedData = string.Format(this.GetLocText("FrmCourseImpFile_Truncated"), LenComment.ToString());
			labelSingleComment.Text = "\"" + this.GetLocText("FrmCourseImpFile_labelSingleComment") + TruncatedData + "\", ";
			labelSingleDefaultColor.Text = "\"" + this.GetLocText("FrmCourseImpFile_labelDefaultColor") + "\", ";
			labelMainTeacher.Text = "\"" + this.GetLocText("FrmCourseImpFile_labelMainTeacher") + "\" " + this.GetLocText("FrmCourseImpFile_NewLine");

			TruncatedData = string.Format(this.GetLocText("FrmCourseImpFile_Truncated"), LenName.ToString());
			labelMultiName.Text = "\"" + this.GetLocText("FrmCourseImpFile_labelMultiName")  + TruncatedData + "\",";
			TruncatedData = string.Format(this.GetLocText("FrmCourseImpFile_Truncated"), LenAltKey.ToString());
			labelMultiAltKey.Text = "\"" +this.GetLocText("FrmCourseImpFile_labelMultiAltKey")+TruncatedData + "\",";
			TruncatedData = string.Format(this.GetLocText("FrmCourseImpFile_Truncated"), LenComment.ToString());
			labelMultiComment.Text = "\"" + this.GetLocText("FrmCourseImpFile_labelMultiComment") + TruncatedData + "\", ";
			TruncatedData = string.Format(this.GetLocText("FrmCourseImpFile_Truncated"), LenGroupName.ToString());
			labelGroupName.Text = "\"" + this.GetLocText("FrmCourseImpFile_labelGroupName") + TruncatedData + "\",";
			TruncatedData = string.Format(this.GetLocText("FrmCourseImpFile_Truncated"), LenGroupAltKey.ToString());
			labelGroupAltKey.Text = "\"" + this.GetLocText("FrmCourseImpFile_labelGroupAltKey") + TruncatedData + "\"  " + this.GetLocText("FrmCourseImpFile_NewLine");
			labelMultiDefaultColor.Text = "\"" + this.GetLocText("FrmCourseImpFile_labelMultiDefaultColor") + "\", ";
			labelmultiMainTeacher.Text = "\"" + this.GetLocText("FrmCourseImpFile_labelmultiMainTeacher") + "\", ";
		}

		/// <summary>
		/// Runs the import on the rows read by DoImport. gDoTerminate is set afterwards so that
		/// Close closes instead of asking to stop. The form closes with success only when every row
		/// reached the database; otherwise it stays open showing the rows left behind.
		/// </summary>
		private void DoImportOnLoad()
		{
			ImportSingle();
			gDoTerminate = true;

			ComboItem Graddata;
			Period Pe;
			Graddata = (ComboItem)comboBoxTerm.SelectedItem;
			Pe = (Period) Graddata.GetData();

			UpdateListView(true);

			if(Event_DoEvent != null)
			{
				Event_DoEvent(2, Pe.ID);
			}
				
			if(ArImpList.Count == 0)
			{
				gImportSuccess = true;
				Close();
			}
		}


		/// <summary>
		/// Prepares an unattended import: call it after DoInit and before the form is shown. The
		/// controls stay disabled, the multi-group tab is selected and the file is read; the import
		/// itself runs in Load.
		/// </summary>
		public void DoImport(string ImportFile)
		{
			buttonImportAll.Enabled = false;
			buttonOpenFileDialog.Enabled = false;
			buttonNewTerm2.Enabled = false;
			buttonNewTerm.Enabled = false;
			buttonNewGroup.Enabled = false;			
			tabControlImport.Enabled = false;
			menuItemExclude.Enabled = false;

			tabControlImport.SelectedIndex = 1;
			Application.DoEvents();

			if(ReadImportFileMulti(ImportFile))
			{
				gDoImport = true;
			}
			else
			{
				gDoTerminate = true;
			}
			gImportSuccess = false;
		}

		/// <summary>
		/// Refreshes the group and term combos from new lists without touching the rows already
		/// read.
		/// </summary>
		public void UpdateGroup(ArrayList pArCourseGroup, ArrayList pArPeriod, long pCurrentPeriodID)
		{
			ArCourseGroup = pArCourseGroup;
			ArPeriod = pArPeriod;
			gCurrentPeriodID = pCurrentPeriodID;
			FillGroupCombo();
			FillTermCombo(comboBoxTerm);
			FillTermCombo(comboBoxTermMulti);		
		}
		#endregion

		#region Import data

		/// <summary>
		/// One line of the file. An ID, GroupID or MainTeacherID of -1 means not yet matched, and a
		/// DefaultColor of 0 means no colour given.
		/// </summary>
		private class ImpCourse
		{
			public string Name;
			public string AltKey;
			public string Comment;
			public string GroupName;
			public string GroupAltKey;
			public string MainTeAltKey;
			public string MainTeacher;
			public long MainTeacherID;
			public ArrayList Teachers;
			public long ID;
			public long GroupID;
			public long DefaultColor;
			public string ColorText;
			public ImpError ErrorNo;

			public ImpCourse()
			{
				Name = "";
				AltKey = "";
				Comment = "";
				ID = -1;
				GroupName = "";
				GroupAltKey = "";
				MainTeAltKey = "";
				MainTeacher = "";
				GroupID = -1;
				DefaultColor = 0;
				ColorText = "";
				ErrorNo = ImpError.NoError;
				MainTeacherID = -1;
				Teachers = new ArrayList();
			}
		}

		/// <summary>
		/// Row state shown in the error column. ReplacePostponed is shown as a warning and reset
		/// before the next import. OK_InDatabase marks rows that ImportSingle removes once the run
		/// ends.
		/// </summary>
		private enum ImpError
		{
			NoError = 0,
			Duplicate_Name = 1,
			Duplicate_AltKey = 2,
			MissingGroup = 3,
			MissingName = 4,
			DatabaseError = 5,
			AltKey_In2Period = 6,
			Wrong_Color = 7,
			ReplacePostponed = 8,
			UnknownMainTeacher = 9,
			OK_InDatabase = 10
		}

		#endregion
	}
}
