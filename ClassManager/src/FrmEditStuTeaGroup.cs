/*
 * Edits one student or teacher group. DoInit fixes the screen type, which chooses the icon,
 * captions, list columns, field lengths and the key under which the window position is stored.
 * EditStuTeaGroup loads the group, reads its members and every person of that type through
 * DataCache, and splits them into ArMember and ArAvailable. Adding and removing only move StuTea
 * objects between these two lists and redraw both list views, each item carrying its StuTea in
 * Tag. Nothing is written until OK: ChangeStuTeaGroup validates the entry, saves the group inside
 * a transaction and then stores ArMember under the group's ID.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ClassManager
{
	/// <summary>
	/// Dialog for adding or editing one student or teacher group and its members. OK stores the
	/// group and its members through DataCache itself, then tells the owner through
	/// Event_NewStuTeaGroup so it can refresh its list. Call DoInit before EditStuTeaGroup.
	/// </summary>
	public class FrmEditStuTeaGroup : FrmBaseMain
	{
		private System.Windows.Forms.GroupBox groupBoxInformation;
		private System.Windows.Forms.Label labelGroupName;
		private System.Windows.Forms.TextBox textName;
		private System.Windows.Forms.Label labelAltKey;
		private System.Windows.Forms.TextBox textAltKey;
		private System.Windows.Forms.Label labelComment;
		private System.Windows.Forms.TextBox textAltInfo;
		private System.Windows.Forms.GroupBox groupBoxAvailable;
		private DWListViewSort.ListViewSort listViewAvailable;
		private System.Windows.Forms.GroupBox groupBoxInGroup;
		private DWListViewSort.ListViewSort listViewInGroup;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.ContextMenu contextMenuAvailable;
		private System.Windows.Forms.MenuItem menuItemAdd;
		private System.Windows.Forms.ContextMenu contextMenuInGroup;
		private System.Windows.Forms.MenuItem menuItemDelete;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonHelp;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private ClassManagerTool Cst = new ClassManagerTool();
		private UserConfig NCS_UserConfig = UserConfig.GetInstance();
		/// <summary>
		/// Used here only to frame the group insert in a transaction.
		/// </summary>
		private NCS_DataBase LessonDb = NCS_DataBase.GetInstance();
		/// <summary>
		/// All reading and storing of groups, members and people goes through this instance.
		/// </summary>
		private DataCache DC = DataCache.GetInstance();

		public event NewStuTeaGroupHandler Event_NewStuTeaGroup;

		// -1 for a new group
		private long gGroupID;
		/// <summary>
		/// The caller's group object: OK overwrites it with the form's values, and its ID is read
		/// back after the insert.
		/// </summary>
		private StuTeaGroup gStuTeaGroup;
		/// <summary>
		/// Student or teacher; decides texts, columns, the sixth list column, the window-position
		/// key and which people are read.
		/// </summary>
		private StuTeaRecordType gScreenType;
		/// <summary>
		/// ArAvailable and ArMember start as a split of the people read in EditStuTeaGroup, with
		/// each person in one list, and MoveSelected keeps that split.
		/// </summary>
		private ArrayList ArAvailable = new ArrayList();
		private ArrayList ArMember = new ArrayList();

		public FrmEditStuTeaGroup()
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
				if(components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditStuTeaGroup));
			this.groupBoxInformation = new System.Windows.Forms.GroupBox();
			this.labelGroupName = new System.Windows.Forms.Label();
			this.textName = new System.Windows.Forms.TextBox();
			this.labelAltKey = new System.Windows.Forms.Label();
			this.textAltKey = new System.Windows.Forms.TextBox();
			this.labelComment = new System.Windows.Forms.Label();
			this.textAltInfo = new System.Windows.Forms.TextBox();
			this.groupBoxAvailable = new System.Windows.Forms.GroupBox();
			this.listViewAvailable = new DWListViewSort.ListViewSort();
			this.groupBoxInGroup = new System.Windows.Forms.GroupBox();
			this.listViewInGroup = new DWListViewSort.ListViewSort();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.contextMenuAvailable = new System.Windows.Forms.ContextMenu();
			this.menuItemAdd = new System.Windows.Forms.MenuItem();
			this.contextMenuInGroup = new System.Windows.Forms.ContextMenu();
			this.menuItemDelete = new System.Windows.Forms.MenuItem();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.groupBoxInformation.SuspendLayout();
			this.groupBoxAvailable.SuspendLayout();
			this.groupBoxInGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxInformation
			// 
			this.groupBoxInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxInformation.Controls.Add(this.labelGroupName);
			this.groupBoxInformation.Controls.Add(this.textName);
			this.groupBoxInformation.Controls.Add(this.labelAltKey);
			this.groupBoxInformation.Controls.Add(this.textAltKey);
			this.groupBoxInformation.Controls.Add(this.labelComment);
			this.groupBoxInformation.Controls.Add(this.textAltInfo);
			this.groupBoxInformation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxInformation.Location = new System.Drawing.Point(8, 8);
			this.groupBoxInformation.Name = "groupBoxInformation";
			this.groupBoxInformation.Size = new System.Drawing.Size(576, 104);
			this.groupBoxInformation.TabIndex = 1;
			this.groupBoxInformation.TabStop = false;
			this.groupBoxInformation.Text = "??? group information";
			// 
			// labelGroupName
			// 
			this.labelGroupName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelGroupName.Location = new System.Drawing.Point(8, 24);
			this.labelGroupName.Name = "labelGroupName";
			this.labelGroupName.Size = new System.Drawing.Size(160, 16);
			this.labelGroupName.TabIndex = 2;
			this.labelGroupName.Text = "Group name:";
			// 
			// textName
			// 
			this.textName.Location = new System.Drawing.Point(176, 24);
			this.textName.Name = "textName";
			this.textName.Size = new System.Drawing.Size(240, 20);
			this.textName.TabIndex = 3;
			this.textName.Text = "";
			this.textName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textField_KeyPress);
			this.textName.Enter += new System.EventHandler(this.textName_Enter);
			// 
			// labelAltKey
			// 
			this.labelAltKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelAltKey.Location = new System.Drawing.Point(8, 48);
			this.labelAltKey.Name = "labelAltKey";
			this.labelAltKey.Size = new System.Drawing.Size(160, 16);
			this.labelAltKey.TabIndex = 4;
			this.labelAltKey.Text = "Foreign ID:";
			// 
			// textAltKey
			// 
			this.textAltKey.Location = new System.Drawing.Point(176, 48);
			this.textAltKey.Name = "textAltKey";
			this.textAltKey.Size = new System.Drawing.Size(240, 20);
			this.textAltKey.TabIndex = 5;
			this.textAltKey.Text = "";
			this.textAltKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textField_KeyPress);
			this.textAltKey.Enter += new System.EventHandler(this.textAltKey_Enter);
			// 
			// labelComment
			// 
			this.labelComment.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelComment.Location = new System.Drawing.Point(8, 72);
			this.labelComment.Name = "labelComment";
			this.labelComment.Size = new System.Drawing.Size(160, 16);
			this.labelComment.TabIndex = 6;
			this.labelComment.Text = "Comment:";
			// 
			// textAltInfo
			// 
			this.textAltInfo.Location = new System.Drawing.Point(176, 72);
			this.textAltInfo.Name = "textAltInfo";
			this.textAltInfo.Size = new System.Drawing.Size(240, 20);
			this.textAltInfo.TabIndex = 7;
			this.textAltInfo.Text = "";
			this.textAltInfo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textField_KeyPress);
			this.textAltInfo.Enter += new System.EventHandler(this.textAltInfo_Enter);
			// 
			// groupBoxAvailable
			// 
			this.groupBoxAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.groupBoxAvailable.Controls.Add(this.listViewAvailable);
			this.groupBoxAvailable.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxAvailable.Location = new System.Drawing.Point(8, 120);
			this.groupBoxAvailable.Name = "groupBoxAvailable";
			this.groupBoxAvailable.Size = new System.Drawing.Size(264, 248);
			this.groupBoxAvailable.TabIndex = 10;
			this.groupBoxAvailable.TabStop = false;
			this.groupBoxAvailable.Text = "Available";
			// 
			// listViewAvailable
			// 
			this.listViewAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewAvailable.ContextMenu = this.contextMenuAvailable;
			this.listViewAvailable.FullRowSelect = true;
			this.listViewAvailable.HideSelection = false;
			this.listViewAvailable.Location = new System.Drawing.Point(8, 24);
			this.listViewAvailable.Name = "listViewAvailable";
			this.listViewAvailable.Size = new System.Drawing.Size(248, 216);
			this.listViewAvailable.TabIndex = 11;
			this.listViewAvailable.View = System.Windows.Forms.View.Details;
			this.listViewAvailable.DoubleClick += new System.EventHandler(this.menuItemAdd_Click);
			// 
			// buttonAdd
			// 
			this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonAdd.Location = new System.Drawing.Point(280, 208);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(32, 24);
			this.buttonAdd.TabIndex = 12;
			this.buttonAdd.Text = ">";
			this.buttonAdd.Click += new System.EventHandler(this.menuItemAdd_Click);
			// 
			// buttonRemove
			// 
			this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonRemove.Location = new System.Drawing.Point(280, 240);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(32, 24);
			this.buttonRemove.TabIndex = 13;
			this.buttonRemove.Text = "<";
			this.buttonRemove.Click += new System.EventHandler(this.menuItemDelete_Click);
			// 
			// groupBoxInGroup
			// 
			this.groupBoxInGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxInGroup.Controls.Add(this.listViewInGroup);
			this.groupBoxInGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxInGroup.Location = new System.Drawing.Point(320, 120);
			this.groupBoxInGroup.Name = "groupBoxInGroup";
			this.groupBoxInGroup.Size = new System.Drawing.Size(264, 248);
			this.groupBoxInGroup.TabIndex = 14;
			this.groupBoxInGroup.TabStop = false;
			this.groupBoxInGroup.Text = "In group";
			// 
			// listViewInGroup
			// 
			this.listViewInGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewInGroup.ContextMenu = this.contextMenuInGroup;
			this.listViewInGroup.FullRowSelect = true;
			this.listViewInGroup.HideSelection = false;
			this.listViewInGroup.Location = new System.Drawing.Point(8, 24);
			this.listViewInGroup.Name = "listViewInGroup";
			this.listViewInGroup.Size = new System.Drawing.Size(248, 216);
			this.listViewInGroup.TabIndex = 15;
			this.listViewInGroup.View = System.Windows.Forms.View.Details;
			this.listViewInGroup.DoubleClick += new System.EventHandler(this.menuItemDelete_Click);
			this.listViewInGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewInGroup_KeyDown);
			// 
			// contextMenuAvailable
			// 
			this.contextMenuAvailable.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								 this.menuItemAdd});
			// 
			// menuItemAdd
			// 
			this.menuItemAdd.Index = 0;
			this.menuItemAdd.Text = "Add to Group";
			this.menuItemAdd.Click += new System.EventHandler(this.menuItemAdd_Click);
			// 
			// contextMenuInGroup
			// 
			this.contextMenuInGroup.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							   this.menuItemDelete});
			// 
			// menuItemDelete
			// 
			this.menuItemDelete.Index = 0;
			this.menuItemDelete.Text = "Remove from Group";
			this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.Location = new System.Drawing.Point(352, 376);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 24);
			this.buttonOK.TabIndex = 20;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(432, 376);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 24);
			this.buttonCancel.TabIndex = 21;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonHelp.Location = new System.Drawing.Point(512, 376);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(72, 24);
			this.buttonHelp.TabIndex = 22;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// FrmEditStuTeaGroup
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(592, 408);
			this.Controls.Add(this.groupBoxInformation);
			this.Controls.Add(this.groupBoxAvailable);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.buttonRemove);
			this.Controls.Add(this.groupBoxInGroup);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonHelp);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 300);
			this.Name = "FrmEditStuTeaGroup";
			this.Text = "FrmEditStuTeaGroup";
			this.Load += new System.EventHandler(this.FrmEditStuTeaGroup_Load);
			this.Activated += new System.EventHandler(this.FrmEditStuTeaGroup_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmEditStuTeaGroup_Closing);
			this.groupBoxInformation.ResumeLayout(false);
			this.groupBoxAvailable.ResumeLayout(false);
			this.groupBoxInGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// An ID of -1 marks a group that is not stored yet.
			if (gGroupID == -1)
			{
				if (!ChangeStuTeaGroup(BaseStatus.New))
					return;
			}
			else
			{
				if (!ChangeStuTeaGroup(BaseStatus.Changed))
					return;
			}
			// Reached only after a successful save; a failed validation or insert leaves the
			// dialog open.
			Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, helpProviderMain.HelpNamespace, HelpNavigator.Topic, helpProviderMain.GetHelpKeyword(this));
		}

		private void menuItemAdd_Click(object sender, System.EventArgs e)
		{
			// The ">" button, the context menu item and a double-click on the available list all
			// route here.
			MoveSelected(listViewAvailable, ArAvailable, ArMember);
		}

		private void menuItemDelete_Click(object sender, System.EventArgs e)
		{
			MoveSelected(listViewInGroup, ArMember, ArAvailable);
		}

		private void listViewInGroup_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				// PerformClick sends the Delete key through the same handler as the context menu
				// item, so it moves the selection back to the available list.
				menuItemDelete.PerformClick();
			}
		}

		private void textField_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = Cst.CheckValidTextKey(e.KeyChar);
		}

		private void textName_Enter(object sender, System.EventArgs e)
		{
			textName.SelectAll();
		}

		private void textAltKey_Enter(object sender, System.EventArgs e)
		{
			textAltKey.SelectAll();
		}

		private void textAltInfo_Enter(object sender, System.EventArgs e)
		{
			textAltInfo.SelectAll();
		}

		private void FrmEditStuTeaGroup_Activated(object sender, System.EventArgs e)
		{
			textName.SelectAll();
			textName.Focus();
		}

		private void FrmEditStuTeaGroup_Load(object sender, System.EventArgs e)
		{
			// Student and teacher groups keep their window positions under separate keys.
			if (gScreenType == StuTeaRecordType.Student)
				NCS_UserConfig.GetWindowLocation("EditStudentGroup", this);
			else
				NCS_UserConfig.GetWindowLocation("EditTeacherGroup", this);
		}

		private void FrmEditStuTeaGroup_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (gScreenType == StuTeaRecordType.Student)
				NCS_UserConfig.SetWindowLocation("EditStudentGroup", this);
			else
				NCS_UserConfig.SetWindowLocation("EditTeacherGroup", this);
		}

		/// <summary>
		/// Moves the selected people of one list to the other.
		/// </summary>
		private void MoveSelected(ListView pFrom, ArrayList pArFrom, ArrayList pArTo)
		{
			StuTea tStuTea;
			// Items are scanned by index while only the ArrayLists change; the view is rebuilt
			// once at the end. Example: selecting 2 of 5 available people leaves 3 there and
			// appends the 2 to the end of the member list.
			for (int i = 0; i < pFrom.Items.Count; i++)
			{
				if (pFrom.Items[i].Selected)
				{
					tStuTea = (StuTea)pFrom.Items[i].Tag;
					// The Tag is the same object that FillList took from this list, so Remove
					// finds it.
					pArFrom.Remove(tStuTea);
					pArTo.Add(tStuTea);
				}
			}
			FillLists();
		}

		private void FillList(ListView pListView, ArrayList pArStuTea)
		{
			StuTea tStuTea;
			ListViewItem lvItem;

			// BeginUpdate and EndUpdate keep the view from redrawing after each added item.
			pListView.BeginUpdate();
			pListView.Items.Clear();
			for (int i = 0; i < pArStuTea.Count; i++)
			{
				tStuTea = (StuTea)pArStuTea[i];
				lvItem = new ListViewItem(tStuTea.Name);
				lvItem.SubItems.Add(tStuTea.AltKey);
				lvItem.SubItems.Add(tStuTea.AltInfo);
				lvItem.SubItems.Add(tStuTea.WinLoginName);
				lvItem.SubItems.Add(tStuTea.ComLoginName);
				// The sixth value depends on the screen type, matching the last column set by
				// SetColumns.
				if (gScreenType == StuTeaRecordType.Student)
					lvItem.SubItems.Add(tStuTea.StudentLoginName);
				else
					lvItem.SubItems.Add(tStuTea.TeacherProfile);
				lvItem.Tag = tStuTea;
				pListView.Items.Add(lvItem);
			}
			pListView.EndUpdate();
		}

		private void FillLists()
		{
			FillList(listViewAvailable, ArAvailable);
			FillList(listViewInGroup, ArMember);
		}

		private void SetColumns(ListView pListView)
		{
			// The column order must match FillList's subitem order: name, foreign ID, comment,
			// login name, com name, then student login name or teacher profile.
			pListView.Columns.Clear();
			if (gScreenType == StuTeaRecordType.Student)
				pListView.Columns.Add(GetLocText("FrmEditStuTeaGroup_ListName"), 100, HorizontalAlignment.Left);
			else
				pListView.Columns.Add(GetLocText("FrmEditStuTeaGroup_ListNameT"), 100, HorizontalAlignment.Left);
			pListView.Columns.Add(GetLocText("FrmEditStuTeaGroup_ListForeignID"), 80, HorizontalAlignment.Left);
			pListView.Columns.Add(GetLocText("FrmEditStuTeaGroup_ListComment"), 80, HorizontalAlignment.Left);
			pListView.Columns.Add(GetLocText("FrmEditStuTeaGroup_ListLoginName"), 80, HorizontalAlignment.Left);
			pListView.Columns.Add(GetLocText("FrmEditStuTeaGroup_ListComName"), 80, HorizontalAlignment.Left);
			if (gScreenType == StuTeaRecordType.Student)
				pListView.Columns.Add(GetLocText("FrmEditStuTeaGroup_listStuLoginName"), 80, HorizontalAlignment.Left);
			else
				pListView.Columns.Add(GetLocText("FrmEditStuTeaGroup_ListTeacherProfile"), 80, HorizontalAlignment.Left);
		}

		/// <summary>
		/// The texts that depend on the screen type.
		/// </summary>
		private void SetScreenTexts()
		{
			if (gScreenType == StuTeaRecordType.Student)
			{
				this.Text = GetLocText("FrmEditStuTeaGroup_CaptionStudent");
				groupBoxInformation.Text = GetLocText("FrmEditStuTeaGroup_groupBoxStuInf");
				labelGroupName.Text = GetLocText("FrmEditStuTeaGroup_labelStuGroupName");
				groupBoxAvailable.Text = GetLocText("FrmEditStuTeaGroup_groupBoxStuAv");
				groupBoxInGroup.Text = GetLocText("FrmEditStuTeaGroup_groupBoxStuInGr");
				helpProviderMain.SetHelpKeyword(this, "/Student_Group_NCMCOMP.htm#Edit_Student_Group");
			}
			else
			{
				this.Text = GetLocText("FrmEditStuTeaGroup_CaptionTeacher");
				groupBoxInformation.Text = GetLocText("FrmEditStuTeaGroup_groupBoxTeaInf");
				labelGroupName.Text = GetLocText("FrmEditStuTeaGroup_labelTeaGroupName");
				groupBoxAvailable.Text = GetLocText("FrmEditStuTeaGroup_groupBoxTeaAv");
				groupBoxInGroup.Text = GetLocText("FrmEditStuTeaGroup_groupBoxTeaInGr");
				helpProviderMain.SetHelpKeyword(this, "/Teacher_Group_NCMCOMP.htm#Edit_Teacher_Group");
			}
			SetColumns(listViewAvailable);
			SetColumns(listViewInGroup);
		}

		/// <summary>
		/// Validates a copy built from the fields first; an accepted group is stored with its
		/// members through DataCache (group in one transaction, members after it, as the group
		/// import does), then the owner is told.
		/// </summary>
		private bool ChangeStuTeaGroup(BaseStatus pBaseStatus)
		{
			string tMessage;
			int CC;
			bool Saved;
			StuTeaGroup tGroup = new StuTeaGroup();

			// The copy starts from a new StuTeaGroup rather than from gStuTeaGroup, so only these
			// fields, the ID and the record type come from the form.
			tGroup.ID = gGroupID;
			tGroup.Name = textName.Text.Trim();
			tGroup.AltKey = textAltKey.Text.Trim();
			tGroup.AltInfo = textAltInfo.Text.Trim();
			tGroup.BaseStatus = pBaseStatus;
			tGroup.RecordType = gScreenType;
			if (!tGroup.ValidateInsert(out tMessage))
			{
				MessageBox.Show(tMessage, GetLocText("FrmEditStuTeaGroup_Mesg_Error"));
				return false;
			}
			gStuTeaGroup.ReplaceContent(tGroup);

			// The commit is called whether or not the insert succeeded; only afterwards does a
			// failed save stop the method.
			LessonDb.BeginTransAction();
			Saved = DC.InsertStuTeaGroup(gStuTeaGroup);
			LessonDb.CommitTransAction(out CC);
			if (!Saved)
				return false;
			// Members are stored under gStuTeaGroup.ID as it reads after the insert, outside that
			// transaction.
			gGroupID = gStuTeaGroup.ID;
			DC.InsertStuTeaGroupMember(gStuTeaGroup.ID, ArMember, gScreenType);

			if (Event_NewStuTeaGroup != null)
				Event_NewStuTeaGroup(gScreenType);
			return true;
		}

		public override void UpdateLocalizedText()
		{
			labelAltKey.Text = GetLocText("FrmEditStuTeaGroup_labelAltKey");
			labelComment.Text = GetLocText("FrmEditStuTeaGroup_labelComment");
			menuItemAdd.Text = GetLocText("FrmEditStuTeaGroup_MenuAdd");
			menuItemDelete.Text = GetLocText("FrmEditStuTeaGroup_MenuDelete");
			buttonOK.Text = GetLocText("FrmEditStuTeaGroup_buttonOK");
			buttonCancel.Text = GetLocText("FrmEditStuTeaGroup_buttonCancel");
			buttonHelp.Text = GetLocText("FrmEditStuTeaGroup_buttonHelp");

			helpProviderMain.HelpNamespace = GetHelpNameSpace();
			helpProviderMain.SetHelpNavigator(this, HelpNavigator.Topic);
			// SetScreenTexts clears and re-adds the columns, so the lists are refilled afterwards.
			SetScreenTexts();
			FillLists();
		}

		/// <summary>
		/// Sets the screen type with its captions, icon and field lengths; must come before
		/// EditStuTeaGroup.
		/// </summary>
		public void DoInit(StuTeaRecordType ScreenType, ClassManagerDataBaseSize pBaseSize)
		{
			ClassManagerTable tClassManagerTable;
			ArrayList ArBase;

			gScreenType = ScreenType;
			if (gScreenType == StuTeaRecordType.Student)
			{
				ArBase = pBaseSize.TabStudentGroup;
				this.Icon = new Icon(this.GetType(), "StudentGroup.ico");
			}
			else
			{
				ArBase = pBaseSize.TabTeacherGroup;
				this.Icon = new Icon(this.GetType(), "TeacherGroup.ico");
			}
			// Texts and columns can only be set here, once the screen type is known.
			SetScreenTexts();
			for (int i = 0; i < ArBase.Count; i++)
			{
				tClassManagerTable = (ClassManagerTable)ArBase[i];
				if (string.Compare(tClassManagerTable.ColumnName, "aName") == 0)
				{
					textName.MaxLength = tClassManagerTable.ColumnLength;
				}
				if (string.Compare(tClassManagerTable.ColumnName, "AltKey") == 0)
				{
					textAltKey.MaxLength = tClassManagerTable.ColumnLength;
				}
				if (string.Compare(tClassManagerTable.ColumnName, "AltInfo") == 0)
				{
					textAltInfo.MaxLength = tClassManagerTable.ColumnLength;
				}
			}
			this.WindowState = FormWindowState.Normal;
		}

		/// <summary>
		/// Loads a group into the fields and splits the students or teachers into members and
		/// the rest. The group's ID decides whether OK stores it as new (-1) or as a change.
		/// </summary>
		public void EditStuTeaGroup(StuTeaGroup pStuTeaGroup, BaseStatus pBaseStatus)
		{
			ArrayList ArAll = new ArrayList();
			StuTea tStuTea;
			bool IsMember;

			gStuTeaGroup = pStuTeaGroup;
			gGroupID = pStuTeaGroup.ID;
			textName.Text = pStuTeaGroup.Name;
			textAltKey.Text = pStuTeaGroup.AltKey;
			textAltInfo.Text = pStuTeaGroup.AltInfo;

			ArMember.Clear();
			ArAvailable.Clear();
			// A new group (-1) has no stored members, so every person starts in the available
			// list.
			if (gGroupID != -1)
			{
				DC.ReadStuTeaGroupMember(gGroupID, ArMember, gScreenType, true);
			}
			DC.ReadStuTea(ArAll, gScreenType);
			// Example: if four people are read and the member list holds the person with ID 7,
			// that person is skipped and the other three go to ArAvailable. Members stay the
			// objects read by ReadStuTeaGroupMember, not the ones in ArAll.
			for (int i = 0; i < ArAll.Count; i++)
			{
				tStuTea = (StuTea)ArAll[i];
				IsMember = false;
				for (int j = 0; j < ArMember.Count; j++)
				{
					if (((StuTea)ArMember[j]).ID == tStuTea.ID)
					{
						IsMember = true;
						break;
					}
				}
				if (!IsMember)
					ArAvailable.Add(tStuTea);
			}
			FillLists();
		}
	}
}
