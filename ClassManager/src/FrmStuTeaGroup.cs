/*
 * Shows either student groups or teacher groups in a list view, as chosen by the record type
 * passed to DoInit, and lets the user add, edit, delete and view the members of groups. Adding and
 * editing are not done here: the form raises Event_StuTeaGroup with a New or Changed record and
 * leaves the work to the subscriber. Deleting goes through the data cache inside a database
 * transaction and is followed by a reload. ArStuTeaGroup holds the groups read from the cache, and
 * FillView and UpdateView bring the list view in line with it; the record type also picks the
 * captions, icon, help topic and saved window position.
 */
namespace ClassManager
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Resources;

	// *******************************************************
	//	CLASS: FrmStuTeaGroup
	// *******************************************************
	public class FrmStuTeaGroup : FrmBaseView
	{
		private System.Windows.Forms.ContextMenu contextMenuGrid;
		private System.Windows.Forms.MenuItem menuItemEdit;
		private System.Windows.Forms.MenuItem menuItemAddNew;
		private System.Windows.Forms.MenuItem menuItemDelete;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItemView_Student;

		/// <summary>
		/// Set only by DoInit. It must be set before the form loads, because Load and Closing
		/// choose the saved window-position key from it.
		/// </summary>
		private StuTeaRecordType gScreenType;

		/// <summary>
		/// Groups of the current record type as last read from DC; the list view items carry these
		/// same objects in their Tag.
		/// </summary>
		ArrayList ArStuTeaGroup = new ArrayList();

		//call back
		public event StuTeaGroupHandler Event_StuTeaGroup;

		UserConfig NCS_UserConfig = UserConfig.GetInstance();

		private System.ComponentModel.IContainer components;

 		public FrmStuTeaGroup()
		{
			InitializeComponent();
		}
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

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmStuTeaGroup));
			this.contextMenuGrid = new System.Windows.Forms.ContextMenu();
			this.menuItemAddNew = new System.Windows.Forms.MenuItem();
			this.menuItemEdit = new System.Windows.Forms.MenuItem();
			this.menuItemDelete = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItemView_Student = new System.Windows.Forms.MenuItem();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonHelp
			// 
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// groupBox
			// 
			this.groupBox.Name = "groupBox";
			// 
			// buttonDelete
			// 
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonEdit
			// 
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// buttonAdd
			// 
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// listViewView
			// 
			this.listViewView.Name = "listViewView";
			this.listViewView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewView_KeyDown);
			this.listViewView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewView_MouseUp);
			// 
			// contextMenuGrid
			// 
			this.contextMenuGrid.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.menuItemAddNew,
																							 this.menuItemEdit,
																							 this.menuItemDelete,
																							 this.menuItem5,
																							 this.menuItemView_Student});
			// 
			// menuItemAddNew
			// 
			this.menuItemAddNew.Index = 0;
			this.menuItemAddNew.Text = "New ...";
			this.menuItemAddNew.Click += new System.EventHandler(this.menuItemAddNew_Click);
			// 
			// menuItemEdit
			// 
			this.menuItemEdit.Index = 1;
			this.menuItemEdit.Text = "Edit ...";
			this.menuItemEdit.Click += new System.EventHandler(this.menuItemEdit_Click);
			// 
			// menuItemDelete
			// 
			this.menuItemDelete.Index = 2;
			this.menuItemDelete.Text = "Delete";
			this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 3;
			this.menuItem5.Text = "-";
			// 
			// menuItemView_Student
			// 
			this.menuItemView_Student.Index = 4;
			this.menuItemView_Student.Text = "View Student ...";
			this.menuItemView_Student.Click += new System.EventHandler(this.menuItemView_Student_Click);
			// 
			// FrmStuTeaGroup
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 306);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmStuTeaGroup";
			this.Text = "Student / Teacher Group";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmStuTeaGroup_Closing);
			this.Load += new System.EventHandler(this.FrmStuTeaGroup_Load);
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}

// Events
		private void buttonAdd_Click(object sender, System.EventArgs e)
		{			
			// The new record carries only its record type; filling it in is left to the event
			// subscriber, and nothing happens when no one is subscribed.
			StuTeaGroup gSTG= new StuTeaGroup();
			gSTG.RecordType = gScreenType;
			if (Event_StuTeaGroup != null)
				Event_StuTeaGroup(gScreenType, gSTG, BaseStatus.New);
		}

		private void buttonEdit_Click(object sender, System.EventArgs e)
		{			
			int i ;
			StuTeaGroup gSTG;
			ArrayList gArSTG = new ArrayList();

			// All selected records are gathered before any event is raised, and the event is then
			// raised once for each of them.
			for (i=0;i<listViewView.Items.Count;i++)
			{
				//if selected
				if (listViewView.Items[i].Selected)
				{
					gSTG = (StuTeaGroup)listViewView.Items[i].Tag ;
					gArSTG.Add(gSTG);
				}
			}

			for (i=0; i < gArSTG.Count; i++)
			{
				gSTG = (StuTeaGroup)gArSTG[i];
				if (Event_StuTeaGroup != null)
					Event_StuTeaGroup(gScreenType, gSTG, BaseStatus.Changed);

			}

			// Selection and focus are cleared afterwards, so the next action starts with nothing
			// selected.
			for (i=listViewView.Items.Count-1;i>=0;i--)
			{
				listViewView.Items[i].Selected = false;
				listViewView.Items[i].Focused = false;
			}
	
			if (gArSTG.Count == 0)
				MessageBox.Show(GetLocText("FrmStuTeaGroup_Mesg_NoneSelected"),GetLocText("FrmStuTeaGroup_Mesg_Error"));

		}

		private void buttonDelete_Click(object sender, System.EventArgs e)
		{			
			int i ;
			string strMessage;
			StuTeaGroup gSTG;
			ArrayList gArSTG = new ArrayList();

			for (i=0;i<listViewView.Items.Count;i++)
			{
				//if selected
				if (listViewView.Items[i].Selected)
				{
					gSTG = (StuTeaGroup)listViewView.Items[i].Tag ;
					gArSTG.Add(gSTG);
				}
			}

			// Each group is checked on its own. A group that fails validation shows its message
			// and is skipped, while the rest are still deleted.
			for (i=0; i < gArSTG.Count; i++)
			{
				gSTG = (StuTeaGroup)gArSTG[i];
				// Do validation here.
				
				if(gSTG.ValidateDelete(out strMessage))
				{
					// The record is marked Deleted before the cache receives it, between
					// BeginTransAction and the commit.
					gSTG.BaseStatus = BaseStatus.Deleted;
					LessonDb.BeginTransAction();
					//	Update cache
					DC.InsertStuTeaGroup(gSTG);
					//	Update the database
					int intResult;
					LessonDb.CommitTransAction(out intResult);
				}
				else
				{
					MessageBox.Show(strMessage, GetLocText("Global_Error"));
				}
			}

			// With nothing selected the method returns before the reload, so the list stays
			// unchanged.
			if (gArSTG.Count == 0)
			{
				MessageBox.Show(GetLocText("FrmStuTeaGroup_Mesg_NoneSelected"),GetLocText("FrmStuTeaGroup_Mesg_Error"));
				return;
			}
			//reload
			DoFillGrid(true);
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			// Uses the help keyword set in UpdateLocalizedText, which differs between student and
			// teacher groups.
			Help.ShowHelp(this, helpProviderMain.HelpNamespace, HelpNavigator.Topic, helpProviderMain.GetHelpKeyword(this));
		}

		private void menuItemEdit_Click(object sender, System.EventArgs e)
		{
			// Context menu entries reuse the button handlers through PerformClick, so both paths
			// behave the same.
			buttonEdit.PerformClick();		
		}

		private void menuItemAddNew_Click(object sender, System.EventArgs e)
		{
			buttonAdd.PerformClick();		
		}

		private void menuItemDelete_Click(object sender, System.EventArgs e)
		{
			buttonDelete.PerformClick();		
		}

		private void menuItemView_Student_Click(object sender, System.EventArgs e)
		{
			int i;
			int colcount;

			// A separate view window opens for every selected group, and each item is deselected
			// as it is handled.
			for (i=listViewView.Items.Count-1;i>=0;i--)
			{
				//if selected
				if (listViewView.Items[i].Selected)
				{
					StuTeaGroup gSTG;
					gSTG = (StuTeaGroup)listViewView.Items[i].Tag ;
					listViewView.Items[i].Selected = false;

					StuTea gST;
					ArrayList gArST, colheadings, rowcontents;
					string caption, groupInf;

					if (gScreenType == StuTeaRecordType.Student)
					{
						caption = GetLocText("FrmStuTeaGroup_viewGroupStuCaption");
						groupInf = GetLocText("FrmStuTeaGroup_viewGroupStuInf")+" "+gSTG.Name;
					}
					else
					{
						caption = GetLocText("FrmStuTeaGroup_viewGroupTeaCaption");                       
						groupInf = GetLocText("FrmStuTeaGroup_viewGroupTeaInf")+" "+gSTG.Name;
					}

					gArST = new ArrayList();
					colheadings = new ArrayList();
					rowcontents = new ArrayList();

					DC.ReadStuTeaGroupMember(gSTG.ID, gArST, gScreenType, true);

					// These seven headings must line up with the seven cells filled for each
					// member below: ID, name, AltKey, AltInfo, WinLoginName, ComLoginName, and
					// either TeacherProfile or StudentLoginName.
					colheadings.Add(GetLocText("FrmStuTeaGroup_viewGroupID"));
					if (gScreenType == StuTeaRecordType.Student)
					{
						// Both branches give seven columns; only the name heading differs.
						colcount = 7;
						colheadings.Add(GetLocText("FrmStuTeaGroup_viewGroupName"));
					}
					else //teacher
					{
						colcount = 7;
						colheadings.Add(GetLocText("FrmStuTeaGroup_viewGroupNameT"));
					}
					colheadings.Add(GetLocText("FrmStuTeaGroup_viewGroupForeignID"));
					colheadings.Add(GetLocText("FrmStuTeaGroup_viewGroupComment"));
					colheadings.Add(GetLocText("FrmStuTeaGroup_viewGroupWinLogin"));
					colheadings.Add(GetLocText("FrmStuTeaGroup_viewGroupComName"));

					if(gScreenType == StuTeaRecordType.Teacher)
						colheadings.Add(GetLocText("FrmStuTeaGroup_viewGroupTeacherProfile"));
					else				
						colheadings.Add(GetLocText("FrmStuTeaGroup_viewGroupStudLoginName"));

					for (int j=0;j<gArST.Count;j++)
					{
						object[] tmpStr = new object[colcount];
						gST = (StuTea)gArST[j];

						tmpStr[0] = gST.ID.ToString() ;
						tmpStr[1] = gST.Name;
						tmpStr[2] = gST.AltKey;
						tmpStr[3] = gST.AltInfo;
						tmpStr[4] = gST.WinLoginName ;
						tmpStr[5] = gST.ComLoginName ;
	
						if(gScreenType == StuTeaRecordType.Teacher)					
							tmpStr[6] = gST.TeacherProfile ;
						else
							tmpStr[6] = gST.StudentLoginName;

						rowcontents.Add(tmpStr);
					}
					FrmView gView;
					gView = new FrmView();
					// The window is shown before DoInit fills it, and DoInit's last argument is
					// that window's help topic.
					gView.Show();
					if (gScreenType == StuTeaRecordType.Student)
						gView.DoInit(caption,groupInf,colcount,colheadings,rowcontents,"Student_Group_NCMCOMP.htm#View_Students_in_Group");
					else // (gScreenType == StuTeaRecordType.Teacher)
						gView.DoInit(caption,groupInf,colcount,colheadings,rowcontents,"Teacher_Group_NCMCOMP.htm#View_Teachers_in_Group");
					gView.BringToFront();
				}		
			}

			for (i=listViewView.Items.Count-1;i>=0;i--)
				listViewView.Items[i].Focused = false;
		}

		private void listViewView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				contextMenuGrid.Show(listViewView, new Point(e.X, e.Y));
			}		
		}

		private void listViewView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Ctrl+A selects every item. Delete goes through the menu item, which in turn clicks
			// the delete button.
			if (e.KeyCode == Keys.A && e.Control)
			{
				for (int i = 0; i < listViewView.Items.Count; i++)
				{
					listViewView.Items[i].Selected = true;
				}
			}
			if (e.KeyCode == Keys.Delete)
			{
				menuItemDelete.PerformClick();
			}
		}

// Helper Function
		private void UpdateView()
		{
			StuTeaGroup gSTG ;
			ListViewItem lvItem;
			// Merges ArStuTeaGroup into the existing items instead of rebuilding them, keyed by
			// the group ID as a string. Example: with items for IDs 1 and 2 and ArStuTeaGroup
			// holding 2 and 3, the bin holds 2 and 3. Item 2 is found, refreshed and taken out of
			// the bin; item 1 is not found and is removed; 3 is left in the bin and added as a new
			// item.
			BinSort tmpBin = new BinSort();
			int i;
		
			for (i=0; i< ArStuTeaGroup.Count; i++)
			{
				gSTG = (StuTeaGroup)ArStuTeaGroup[i];
				tmpBin.Insert(gSTG.ID.ToString(),gSTG);
			}
			listViewView.BeginUpdate();
			
			// Walking from the end keeps the indices of unvisited items valid when an item is
			// removed.
			for (i=listViewView.Items.Count-1; i>=0; i--)
			{
				lvItem = listViewView.Items[i];
				gSTG = (StuTeaGroup)lvItem.Tag; 
				int index;
				//	Check if it's in the bin
				if (tmpBin.Find(gSTG.ID.ToString(), out index) )
				{
					//	Get it from the bin
					object obj;
					tmpBin.Get(index, out obj);
					gSTG = (StuTeaGroup)obj;
					//	Remove from bin
					tmpBin.RemoveAt(index);
					//Update list

					lvItem.SubItems[0].Text = gSTG.Name;
					// Sub-item 0 is the item's own text, so indices 0 to 2 match the three columns
					// that FillView adds.
					lvItem.SubItems[1].Text = gSTG.AltKey;
					lvItem.SubItems[2].Text = gSTG.AltInfo;
					lvItem.Tag  = gSTG; 
				}
				else 
				{
					listViewView.Items[i].Remove();
				}

			}
			//	Insert the rest as new items
			for (i=0; i < tmpBin.Count; i++)
			{
				object obj;
				tmpBin.Get(i, out obj);
				gSTG = (StuTeaGroup)obj;
				lvItem = new ListViewItem(gSTG.Name);
				lvItem.SubItems.Add(gSTG.AltKey);
				lvItem.SubItems.Add(gSTG.AltInfo);
				lvItem.Tag = gSTG;
				listViewView.Items.Add(lvItem);
			}

			listViewView.EndUpdate();

		

		}

		private void FillView()
		{
			// An empty list is treated as a first fill: the columns are rebuilt and every group is
			// added directly. Otherwise UpdateView merges the changes into the existing items.
			if (listViewView.Items.Count == 0)
			{
				listViewView.Items.Clear();
				listViewView.Columns.Clear();
				listViewView.Columns.Add(GetLocText("FrmStuTeaGroup_listGroupName"), 100, HorizontalAlignment.Left);
				listViewView.Columns.Add(GetLocText("FrmStuTeaGroup_listForeignID"), 100, HorizontalAlignment.Left);
				listViewView.Columns.Add(GetLocText("FrmStuTeaGroup_listComment"), 100, HorizontalAlignment.Left);
				listViewView.FullRowSelect = true;				
			}

			if (listViewView.Items.Count > 0)
				UpdateView();
			else
			{
				StuTeaGroup gSTG;
				ListViewItem lvItem;
				for (int i=0; i< ArStuTeaGroup.Count; i++)
				{
					gSTG = (StuTeaGroup)ArStuTeaGroup[i];
					lvItem = new ListViewItem(gSTG.Name);
					lvItem.SubItems.Add(gSTG.AltKey);
					lvItem.SubItems.Add(gSTG.AltInfo);
					lvItem.Tag = gSTG;
					listViewView.Items.Add(lvItem);
				}
			}
		}

		public void DoFillGrid(bool Reload)
		{
			if (Reload)
			{
				ArStuTeaGroup.Clear();
				// Without a database the list stays empty after Clear, so FillView removes every
				// existing item.
				if (LessonDb != null)
				{
					DC.ReadStuTeaGroup(ArStuTeaGroup, gScreenType);
				}
			}
			FillView();
		}

		public override void UpdateLocalizedText()
		{
			menuItemAddNew.Text = GetLocText("FrmStuTeaGroup_menuAdd");
			menuItemDelete.Text = GetLocText("FrmStuTeaGroup_menuDelete");
			menuItemEdit.Text = GetLocText("FrmStuTeaGroup_menuEdit");
			helpProviderMain.HelpNamespace = GetHelpNameSpace();
			helpProviderMain.SetHelpNavigator(this, HelpNavigator.Topic);
			if (gScreenType == StuTeaRecordType.Student)
				helpProviderMain.SetHelpKeyword(this, "/Student_Group_NCMCOMP.htm");
			else
				helpProviderMain.SetHelpKeyword(this, "/Teacher_Group_NCMCOMP.htm");
			// ListView.Clear drops both columns and items, so the reload below takes FillView's
			// first-fill branch and rebuilds the columns with the new texts.
			listViewView.Clear();
			listViewView.Items.Clear();
			UpdateLocalizedText_Local();
			base.UpdateLocalizedText();
		}

		private void UpdateLocalizedText_Local()
		{
			if (gScreenType == StuTeaRecordType.Student)
				{
					this.Text=GetLocText("FrmStuTeaGroup_CaptionStudent");
					groupBox.Text=GetLocText("FrmStuTeaGroup_groupBoxStudent");
					this.menuItemView_Student.Text = GetLocText("FrmStuTeaGroup_menuViewStudent");
					// The icon is loaded from an embedded resource named relative to this form's
					// type.
					this.Icon = new System.Drawing.Icon(this.GetType(),"StudentGroup.ico");
				}
				else
				{
					this.Text=GetLocText("FrmStuTeaGroup_CaptionTeacher");
					groupBox.Text=GetLocText("FrmStuTeaGroup_groupBoxTeacher");
					this.menuItemView_Student.Text = GetLocText("FrmStuTeaGroup_menuViewTeacher");
					this.Icon = new System.Drawing.Icon(this.GetType(),"TeacherGroup.ico");
				}

				// The database and cache are fetched from their singletons when not yet set,
				// before the cache is read.
				if (LessonDb == null)
					LessonDb = NCS_DataBase.GetInstance();
				if (DC == null)
					DC = DataCache.GetInstance();
				ArStuTeaGroup.Clear();
				DC.ReadStuTeaGroup(ArStuTeaGroup, gScreenType);
				FillView();
		}

		public void DoInit(StuTeaRecordType ScreenType)
		{
			gScreenType = ScreenType;
			ArStuTeaGroup.Clear();
			DoFillGrid(true);
			WindowState = FormWindowState.Normal;
		}
		private void FrmStuTeaGroup_Load(object sender, System.EventArgs e)
		{
			// The window position is stored under a separate key for each record type, so student
			// and teacher windows remember their places independently; Closing saves under the
			// same key.
			if (gScreenType == StuTeaRecordType.Student)
				NCS_UserConfig.GetWindowLocation("ManageStudentGroup", this);
			else
				NCS_UserConfig.GetWindowLocation("ManageTeacherGroup", this);

		}
		private void FrmStuTeaGroup_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (gScreenType == StuTeaRecordType.Student)
				NCS_UserConfig.SetWindowLocation("ManageStudentGroup", this);
			else
				NCS_UserConfig.SetWindowLocation("ManageTeacherGroup", this);
		}
	}
}
