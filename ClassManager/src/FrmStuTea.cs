/*
 * Shows a caller-supplied list of students or teachers in a list view and turns user actions on it
 * into StuTea events. DoInit must run first, since the record type it sets decides captions, the
 * sixth column, icons, help topics and the saved-window key, and its list feeds every fill. Add,
 * edit and delete raise Event_StuTea for subscribers to act on; delete also drops accepted entries
 * from the shared list and refreshes the view. The view commands read courses or groups through
 * LessonDb and open a separate FrmView for each selected entry. UpdateLocalizedText empties the
 * view so its columns and rows are rebuilt in the current language.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using ADODB;

namespace ClassManager
{
	/// <summary>
	/// List view of students or teachers.
	/// </summary>
	public class FrmStuTea : FrmBaseView
	{		

		#region .. Window/Control Variables ..

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenu contextMenuGrid;
		private System.Windows.Forms.MenuItem menuItemEdit;
		private System.Windows.Forms.MenuItem menuItemAddNew;
		private System.Windows.Forms.MenuItem menuItemDelete;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItemView_Group;
		private System.Windows.Forms.MenuItem menuItemView_Course;
		
		#endregion


		#region .. Local Class level variables ..

		long       gCurrentPeriodID;
		/// <summary>
		/// Student or teacher mode; it chooses caption, icon, help keyword, sixth column,
		/// window-location key and the type passed with every event and database read.
		/// </summary>
		StuTeaRecordType   gScreenType;

		/// <summary>
		/// The caller's list, held by reference, so entries removed here by delete are also gone
		/// from the caller's list.
		/// </summary>
		ArrayList  ArStuTea;
		/// <summary>
		/// Periods used only to turn a course's PeriodID into a term name in the course view.
		/// </summary>
		ArrayList  ArPeriod;

		/// <summary>
		/// Backing delegate for Event_StuTea; it is null while nothing is subscribed, so each raise
		/// checks it first.
		/// </summary>
		StuTeaHandler Event_StuTea_Event;

		UserConfig ZENDAVO_UserConfig = UserConfig.GetInstance();

		#endregion


		#region .. Instrumentation ..

		public event StuTeaHandler Event_StuTea
		{
			add { Event_StuTea_Event += value;}
			remove { Event_StuTea_Event -= value;}
		}


		#endregion


		#region .. Constructor / Destructor ..

		public FrmStuTea()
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
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion


		#region .. Windows Designer Generated Code ..

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmStuTea));
			this.contextMenuGrid = new System.Windows.Forms.ContextMenu();
			this.menuItemAddNew = new System.Windows.Forms.MenuItem();
			this.menuItemEdit = new System.Windows.Forms.MenuItem();
			this.menuItemDelete = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItemView_Course = new System.Windows.Forms.MenuItem();
			this.menuItemView_Group = new System.Windows.Forms.MenuItem();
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
																							this.menuItemView_Course,
																							this.menuItemView_Group});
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
			// menuItemView_Course
			// 
			this.menuItemView_Course.Index = 4;
			this.menuItemView_Course.Text = "View Courses ...";
			this.menuItemView_Course.Click += new System.EventHandler(this.menuItemView_Course_Click);
			// 
			// menuItemView_Group
			// 
			this.menuItemView_Group.Index = 5;
			this.menuItemView_Group.Text = "View Groups ...";
			this.menuItemView_Group.Click += new System.EventHandler(this.menuItemView_Group_Click);
			// 
			// FrmStuTea
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 306);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmStuTea";
			this.Text = "Student / Teacher";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmStuTea_Closing);
			this.Load += new System.EventHandler(this.FrmStuTea_Load);
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		#region .. Control Event Handlers ..

		/// <summary>
		/// Builds an empty record of the current type and hands it to subscribers as New; the form
		/// itself neither adds it to ArStuTea nor shows it in the view.
		/// </summary>
		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			StuTea	ZENDAVO_StuTea = new StuTea();

			ZENDAVO_StuTea.RecordType = gScreenType;

			//fire stuTea event
			if (Event_StuTea_Event != null)
				Event_StuTea_Event(gScreenType, ZENDAVO_StuTea, BaseStatus.New);
		
		}

		
		/// <summary>
		/// Collects the selected records first and only then raises one Changed event per record,
		/// so the events work from a fixed snapshot of the selection.
		/// </summary>
		private void buttonEdit_Click(object sender, System.EventArgs e)
		{
			StuTea	ZENDAVO_StuTea;
			
			ArrayList arrEdit = new ArrayList();
			
			//get selected items
			for(int i=0; i < listViewView.Items.Count; i++)
			{
				if (listViewView.Items[i].Selected)
				{
					ZENDAVO_StuTea = (StuTea)listViewView.Items[i].Tag;		
					arrEdit.Add(ZENDAVO_StuTea);
				}
			}
				
			//edit selected items
			for(int i=0; i < arrEdit.Count; i++)
			{
				ZENDAVO_StuTea = (StuTea)arrEdit[i];

				//fire stuTea event
				if (Event_StuTea_Event != null)
					Event_StuTea_Event(gScreenType, ZENDAVO_StuTea, BaseStatus.Changed);

			}
											
			//unselect all
			for(int i = listViewView.Items.Count - 1; i >= 0; i--)
			{
				listViewView.Items[i].Selected = false;
				listViewView.Items[i].Focused = false;
			}

			// The error appears only when nothing was selected, after the event loop has already
			// done nothing.
			if (arrEdit.Count == 0) 
				MessageBox.Show(GetLocText("FrmStuTea_Mesg_NoneSelected"), GetLocText("Global_Error"));


		}

		
		/// <summary>
		/// Deletes selected records one at a time; a record that fails ValidateDelete shows its own
		/// issue text, and the remaining records are still processed.
		/// </summary>
		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			StuTea ZENDAVO_StuTea;
			string strIssue;
			ArrayList arrDelete = new ArrayList();

			//get selected items
			for (int i=0; i < listViewView.Items.Count; i++)
			{
				if (listViewView.Items[i].Selected)
				{  
					ZENDAVO_StuTea = (StuTea)listViewView.Items[i].Tag;		
					arrDelete.Add(ZENDAVO_StuTea);
				}
			}

			// delete selected items
			for(int i=0; i < arrDelete.Count; i++)
			{
				ZENDAVO_StuTea = (StuTea)arrDelete[i];

				if (ZENDAVO_StuTea.ValidateDelete(out strIssue))
				{
					// The record is marked Deleted before the event is raised, so subscribers
					// receive it already in its deleted state.
					ZENDAVO_StuTea.BaseStatus = BaseStatus.Deleted;

					// fire StuTea event
					if (Event_StuTea_Event != null)
						Event_StuTea_Event(gScreenType, ZENDAVO_StuTea, BaseStatus.Deleted);
					
					// remove deleted item from collection
					ArStuTea.Remove(ZENDAVO_StuTea);
				}
				else
				{	
					MessageBox.Show(strIssue, GetLocText("Global_Error"));
				}
			}

			// With nothing selected the method returns here, so no refresh happens.
			if (arrDelete.Count == 0) 
			{
				MessageBox.Show(GetLocText("FrmStuTea_Mesg_NoneSelected"), GetLocText("Global_Error"));
				return;
			}
			// The view still has rows at this point, so FillView goes to UpdateView, which removes
			// every row whose ID is no longer in ArStuTea.
			FillView();
		}


		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, helpProviderMain.HelpNamespace, HelpNavigator.Topic, 
							helpProviderMain.GetHelpKeyword(this));		
		}
		
		/// <summary>
		/// The three menu items reuse the button handlers through PerformClick, so the menu and the
		/// buttons behave the same.
		/// </summary>
		private void menuItemEdit_Click(object sender, System.EventArgs e)
		{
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

		/// <summary>
		/// Opens one FrmView listing courses for each selected record, deselecting each record as
		/// it goes.
		/// </summary>
		private void menuItemView_Course_Click(object sender, System.EventArgs e)
		{
			int i;
			for(i = listViewView.Items.Count - 1; i >= 0; i--)
			{
				if (listViewView.Items[i].Selected)
				{  
					StuTea	ZENDAVO_StuTea = (StuTea)listViewView.Items[i].Tag;
                    listViewView.Items[i].Selected = false;
					FrmView	ZENDAVO_FrmView;
					ArrayList arViewHeading;
					ArrayList arViewItems;
					int iColumnCount;
					string strTermName;
					string strCaption, strInfo;

					if (gScreenType == StuTeaRecordType.Student)
					{
						strCaption = GetLocText("FrmStuTea_viewCourseStuCaption");
						strInfo    = GetLocText("FrmStuTea_viewCourseStuInf") + " " + ZENDAVO_StuTea.Name;
					}
					else 
					{
						strCaption = GetLocText("FrmStuTea_viewCourseTeaCaption");
						strInfo    = GetLocText("FrmStuTea_viewCourseTeaInf") + " " + ZENDAVO_StuTea.Name;
					}


					ArrayList arCourse		   = new ArrayList();
					arViewHeading      = new ArrayList();
					arViewItems		   = new ArrayList();

					// The 0 argument is passed as it stands; the courses come back in arCourse.
					LessonDb.ReadStuTeaCourse(ZENDAVO_StuTea.ID, 0, 
											arCourse, gScreenType);
	
					iColumnCount = 4;
					arViewHeading.Add(GetLocText("FrmStuTea_viewCourseID"));
					arViewHeading.Add(GetLocText("FrmStuTea_viewCourseName"));
					arViewHeading.Add(GetLocText("FrmStuTea_viewCourseComment"));
					arViewHeading.Add(GetLocText("FrmStuTea_viewCourseTerm"));

					for(int k = 0; k < arCourse.Count; k++)
					{
						object[] viewRow = new object[iColumnCount];
						Course		ZENDAVO_Course;

						ZENDAVO_Course = (Course) arCourse[k];
						viewRow[0] = ZENDAVO_Course.ID.ToString();
						viewRow[1] = ZENDAVO_Course.Name;
						viewRow[2] = ZENDAVO_Course.AltInfo;
						strTermName = "";
						// Linear search for the course's period; if no ID matches, the term column
						// stays empty. For example, a course with PeriodID 3 shows the name of the
						// period whose ID is 3.
						for(int j = 0; j < ArPeriod.Count; j++)
						{
							Period		ZENDAVO_Period;

							ZENDAVO_Period = (Period) ArPeriod[j];

							if (ZENDAVO_Course.PeriodID == ZENDAVO_Period.ID)
							{
								strTermName = ZENDAVO_Period.Name;
								break;
							}
						}
						viewRow[3] = strTermName;
						arViewItems.Add(viewRow);
					}

					ZENDAVO_FrmView = new FrmView();
					// The form is shown before DoInit fills it, and the help anchor passed in
					// depends on the record type.
					ZENDAVO_FrmView.Show();
                    if (gScreenType == StuTeaRecordType.Student) {
                        ZENDAVO_FrmView.DoInit(strCaption, strInfo, iColumnCount,
                                            arViewHeading, arViewItems, "Student_NCMCOMP.htm#View_Student_Courses");
                    } else {
                        ZENDAVO_FrmView.DoInit(strCaption, strInfo, iColumnCount,
                                            arViewHeading, arViewItems, "Teacher_NCMCOMP.htm#View_Teacher_Courses");
                    }
                    ZENDAVO_FrmView.BringToFront();
				}
			}
			
			// Only focus is cleared here, because selection was already cleared for each item in
			// the loop above.
			for(i = listViewView.Items.Count - 1; i >= 0; i--)
			{
				listViewView.Items[i].Focused = false;
			}


		}

		/// <summary>
		/// Same pattern as the course view: one FrmView per selected record, built from groups read
		/// for that record and showing ID, name, foreign key and comment.
		/// </summary>
		private void menuItemView_Group_Click(object sender, System.EventArgs e)
		{
			for(int i = listViewView.Items.Count - 1; i >= 0; i--)
			{
				if (listViewView.Items[i].Selected)
				{  
					StuTea	           ZENDAVO_StuTea = (StuTea)listViewView.Items[i].Tag;
					listViewView.Items[i].Selected = false;
					FrmView	           ZENDAVO_FrmView;
					ArrayList          arViewHeading;
					ArrayList          arViewItems;
					int                iColumnCount;
                    string             strCaption, strInfo;

					if (gScreenType == StuTeaRecordType.Student)
					{
						strCaption = GetLocText("FrmStuTea_viewGroupStuCaption");
						strInfo    = GetLocText("FrmStuTea_viewGroupStuInf") + " " + ZENDAVO_StuTea.Name;
					}
					else 
					{
						strCaption = GetLocText("FrmStuTea_viewGroupTeaCaption");
						strInfo    = GetLocText("FrmStuTea_viewGroupTeaInf") + " " + ZENDAVO_StuTea.Name;
					}


					ArrayList arGroup		   = new ArrayList();
					arViewHeading      = new ArrayList();
					arViewItems		   = new ArrayList();

					LessonDb.ReadStuTeaGroup(ZENDAVO_StuTea.ID, arGroup, gScreenType);

					iColumnCount = 4;
					arViewHeading.Add(GetLocText("FrmStuTea_viewGroupID"));
					arViewHeading.Add(GetLocText("FrmStuTea_viewGroupName"));
					arViewHeading.Add(GetLocText("FrmStuTea_viewGroupForeignID"));
					arViewHeading.Add(GetLocText("FrmStuTea_viewGroupComment"));

					for(int k = 0; k < arGroup.Count; k++)
					{
						object[] viewRow = new object[iColumnCount];
						StuTeaGroup		ZENDAVO_Group;

						ZENDAVO_Group = (StuTeaGroup) arGroup[k];
						viewRow[0] = ZENDAVO_Group.ID.ToString();
						viewRow[1] = ZENDAVO_Group.Name;
						viewRow[2] = ZENDAVO_Group.AltKey;
						viewRow[3] = ZENDAVO_Group.AltInfo;
						arViewItems.Add(viewRow);
					}

					ZENDAVO_FrmView = new FrmView();
					ZENDAVO_FrmView.Show();
                    if (gScreenType == StuTeaRecordType.Student) {
                        ZENDAVO_FrmView.DoInit(strCaption, strInfo, iColumnCount,
                                            arViewHeading, arViewItems, "Student_NCMCOMP.htm#View_Student_Groups");
                    } else {
                        ZENDAVO_FrmView.DoInit(strCaption, strInfo, iColumnCount,
                                            arViewHeading, arViewItems, "Teacher_NCMCOMP.htm#View_Teacher_Groups");
                    }
                    ZENDAVO_FrmView.BringToFront();
				}
			}
			
			for(int i = listViewView.Items.Count - 1; i >= 0; i--)
			{
				listViewView.Items[i].Focused = false;
			}


		}

		/// <summary>
		/// The context menu opens only on a right-button release, at the pointer position relative
		/// to the list.
		/// </summary>
		private void listViewView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)   
			{
				contextMenuGrid.Show(listViewView, new Point(e.X, e.Y));
			}


		}

		/// <summary>
		/// Ctrl+A selects every row; the Delete key goes through the menu item and so runs the same
		/// path as the delete button.
		/// </summary>
		private void listViewView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.A && e.Control)
			{
				for(int i = 0; i < listViewView.Items.Count; i++)
				{
					listViewView.Items[i].Selected = true;
				}
			}
			if (e.KeyCode == Keys.Delete)
			{
				menuItemDelete.PerformClick();
			}

		}

		#endregion

		/// <summary>
		/// Refreshes the rows from ArStuTea, but does nothing until the form's window has been
		/// created.
		/// </summary>
		public void DoFillGrid()
		{
			if (!this.Created)
			{ 
				return;
			}

			FillView();
		}

		#region .. UI Functions ..
		/// <summary>
		/// Updates the menu text and help settings, then empties the view so the local step can
		/// rebuild it with translated headers.
		/// </summary>
		public override void UpdateLocalizedText() 
		{

			this.menuItemAddNew.Text		= GetLocText("FrmStuTea_menuAdd");
			this.menuItemDelete.Text		= GetLocText("FrmStuTea_menuDelete");
			this.menuItemEdit.Text			= GetLocText("FrmStuTea_menuEdit");
			this.menuItemView_Course.Text	= GetLocText("FrmStuTea_menuViewCourse");
			this.menuItemView_Group.Text	= GetLocText("FrmStuTea_menuViewGroup");

			helpProviderMain.HelpNamespace	= GetHelpNameSpace();
			helpProviderMain.SetHelpNavigator(this, HelpNavigator.Topic);
			if (gScreenType == StuTeaRecordType.Student)
			{
				helpProviderMain.SetHelpKeyword(this, "/Student_NCMCOMP.htm");
			}
			else 
			{
				helpProviderMain.SetHelpKeyword(this, "/Teacher_NCMCOMP.htm");
			}
		
			//Clear ListView
			listViewView.Clear();
			listViewView.Items.Clear();
			
			UpdateLocalizedText_Local();

			base.UpdateLocalizedText();
		}

		/// <summary>
		/// Sets the caption, group box text and icon for the current record type, then refills the
		/// emptied view; the icon is loaded as an embedded resource found relative to this type.
		/// </summary>
		void UpdateLocalizedText_Local() 
		{
			if (gScreenType == StuTeaRecordType.Student)
			{
				this.Text					= GetLocText("FrmStuTea_CaptionStudent");
				this.groupBox.Text			= GetLocText("FrmStuTea_groupBoxStudent");
				this.Icon					= new Icon(this.GetType(),"ZENDAVO-Student.ico");
			}
			else 
			{
				this.Text					= GetLocText("FrmStuTea_CaptionTeacher");
				this.groupBox.Text			= GetLocText("FrmStuTea_groupBoxTeacher");
				this.Icon					= new Icon(this.GetType(),"ZENDAVO-Teacher.ico");
			}

			FillView();
		}
		#endregion
		

		#region .. DataBase Functions ..

		/// <summary>
		/// Must be called before the form loads or is localized, because Load, UpdateLocalizedText
		/// and FillView all read the type and lists stored here.
		/// </summary>
		public void DoInit(ArrayList pArStuTea, ArrayList pArPeriod, long pCurrentPeriodID, StuTeaRecordType ScreenType)
		{
			this.WindowState = FormWindowState.Normal;

			gScreenType = ScreenType;

			gCurrentPeriodID = pCurrentPeriodID;
			ArStuTea = pArStuTea;
			ArPeriod = pArPeriod;

		}

		/// <summary>
		/// Brings the existing rows in line with ArStuTea without rebuilding the view. Example:
		/// rows with IDs 1 and 2 and a list with IDs 2 and 3 give row 1 removed, row 2 refreshed
		/// and a new row for 3.
		/// </summary>
		private void UpdateView() 
		{
			StuTea					ZENDAVO_StuTea;
			ListViewItem			item;
			int						i;
			int						j;
			int						k;
			BinSort					arrays = new BinSort();
			bool					dfindret;
			Object					oStu;


			// Indexes every record by its ID as a string so each row can be looked up in the pass
			// below.
			for (k = 0; k < ArStuTea.Count; k++)
			{
				ZENDAVO_StuTea = (StuTea)ArStuTea[k];
				arrays.Insert(ZENDAVO_StuTea.ID.ToString(), ZENDAVO_StuTea);
			}

			listViewView.BeginUpdate();

			// Walks the rows backwards so removing a row does not shift the rows that have not
			// been visited yet.
			for(i = listViewView.Items.Count - 1; i >= 0; i--)
			{
				item = listViewView.Items[i];
				ZENDAVO_StuTea = (StuTea) item.Tag;
				dfindret = arrays.Find(ZENDAVO_StuTea.ID.ToString(), out j);

				if (dfindret)
				{
					arrays.Get(j, out oStu);
					ZENDAVO_StuTea = (StuTea) oStu;
					// A matched record is taken out of the index, so only records that have no row
					// yet are left for the append loop below.
					arrays.RemoveAt(j);

					item.SubItems[0].Text = ZENDAVO_StuTea.Name;
					item.SubItems[1].Text = ZENDAVO_StuTea.AltKey;
					item.SubItems[2].Text = ZENDAVO_StuTea.AltInfo;
					item.SubItems[3].Text = ZENDAVO_StuTea.WinLoginName;
					item.SubItems[4].Text = ZENDAVO_StuTea.ComLoginName;
					if (gScreenType == StuTeaRecordType.Teacher )
					{
						item.SubItems[5].Text = ZENDAVO_StuTea.TeacherProfile;
					}
					else 
					{
						item.SubItems[5].Text = ZENDAVO_StuTea.StudentLoginName;
					}
					// The tag is replaced with the list's own object, so later edits and deletes
					// act on the current record.
					item.Tag = ZENDAVO_StuTea;
				}
				else
				{
					listViewView.Items[i].Remove();
				}
			}
			// Whatever is still left in the index has no row yet and is added as a new row.
			for (k = 0; k < arrays.Count; k++)
			{
				arrays.Get(k, out oStu);
				ZENDAVO_StuTea = (StuTea)oStu;

				item = new ListViewItem(ZENDAVO_StuTea.Name);
				item.SubItems.Add(ZENDAVO_StuTea.AltKey);
				item.SubItems.Add(ZENDAVO_StuTea.AltInfo);
				item.SubItems.Add(ZENDAVO_StuTea.WinLoginName);
				item.SubItems.Add(ZENDAVO_StuTea.ComLoginName);

				if (gScreenType == StuTeaRecordType.Teacher)
				{
					item.SubItems.Add(ZENDAVO_StuTea.TeacherProfile);
				}
				else 
				{
					item.SubItems.Add(ZENDAVO_StuTea.StudentLoginName);
				}
				item.Tag = ZENDAVO_StuTea;
				listViewView.Items.Add(item);
			}
		
			listViewView.EndUpdate();

		}
		/// <summary>
		/// An empty view gets fresh columns and one row for each record; a view that already has
		/// rows is updated in place by UpdateView.
		/// </summary>
		private void FillView()
		{
			StuTea					ZENDAVO_StuTea;
			ListViewItem			item;
			int						i;

			// This branch also runs after UpdateLocalizedText has cleared the view, which is how
			// the headers pick up the new language.
			if (listViewView.Items.Count ==0)
			{
				listViewView.Items.Clear();		
				listViewView.Columns.Clear();


				if (gScreenType == StuTeaRecordType.Student)
				{
					listViewView.Columns.Add(GetLocText("FrmStuTea_listName"), 100, HorizontalAlignment.Left);
				}
				else 
				{
					listViewView.Columns.Add(GetLocText("FrmStuTea_listNameT"), 100, HorizontalAlignment.Left);
				}

				listViewView.Columns.Add(GetLocText("FrmStuTea_listForeignID"), 100, HorizontalAlignment.Left);
				listViewView.Columns.Add(GetLocText("FrmStuTea_listComment"), 100, HorizontalAlignment.Left);
				listViewView.Columns.Add(GetLocText("FrmStuTea_listWinLogin"), 100, HorizontalAlignment.Left);
				listViewView.Columns.Add(GetLocText("FrmStuTea_listComName"), 100, HorizontalAlignment.Left);

				if (gScreenType == StuTeaRecordType.Teacher)
				{
					listViewView.Columns.Add(GetLocText("FrmStuTea_listTeacherProfile"), 100, HorizontalAlignment.Left);
				}
				else 
				{
					listViewView.Columns.Add(GetLocText("FrmStuTea_listStuLoginName"), 100, HorizontalAlignment.Left);
				}
				listViewView.FullRowSelect = true;
			}

			if (listViewView.Items.Count > 0)
			{
				UpdateView();		
			}
			else 
			{
				for(i = 0; i < ArStuTea.Count; i++)
				{
					ZENDAVO_StuTea = (StuTea) ArStuTea[i];

					item = new ListViewItem(ZENDAVO_StuTea.Name);
					item.SubItems.Add(ZENDAVO_StuTea.AltKey);
					item.SubItems.Add(ZENDAVO_StuTea.AltInfo);
					item.SubItems.Add(ZENDAVO_StuTea.WinLoginName);
					item.SubItems.Add(ZENDAVO_StuTea.ComLoginName);
					
					if (gScreenType == StuTeaRecordType.Teacher)
					{
						item.SubItems.Add(ZENDAVO_StuTea.TeacherProfile);
					}
					else 
					{
						item.SubItems.Add(ZENDAVO_StuTea.StudentLoginName);
					}
					item.Tag = ZENDAVO_StuTea;
					listViewView.Items.Add(item);

				}
			}
		}

		/// <summary>
		/// Restores the saved window position under a key that depends on the record type; Closing
		/// saves it under the same key.
		/// </summary>
		private void FrmStuTea_Load(object sender, System.EventArgs e)
		{
			if (gScreenType == StuTeaRecordType.Student)
			{
				ZENDAVO_UserConfig.GetWindowLocation("ManageStudent", this);
			}
			else 
			{
				ZENDAVO_UserConfig.GetWindowLocation("ManageTeacher", this);
			}
		}

		private void FrmStuTea_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (gScreenType == StuTeaRecordType.Student)
			{
				ZENDAVO_UserConfig.SetWindowLocation("ManageStudent", this);
			}
			else 
			{
				ZENDAVO_UserConfig.SetWindowLocation("ManageTeacher", this);
			}
		}

		#endregion
		
	}

}
