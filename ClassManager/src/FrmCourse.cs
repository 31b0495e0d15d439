/*
 * Shows the courses of one period in a five-column list view and lets the user add, edit, delete
 * and manage them. DoInit receives the course, course-group and teacher lists plus the period,
 * then FillView builds the rows, or hands off to UpdateView to merge them when rows already exist.
 * Buttons and the right-click menu hand the selected courses to subscribers through Event_Course
 * (new, changed, deleted) and Event_DoEvent (lesson management, cleanup), and the View menu items
 * open FrmView windows listing lessons, event log entries or students. The window's location is
 * restored on load and saved on closing under the "ManageCourse" key.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

namespace ClassManager {
	public class FrmCourse : ClassManager.FrmBaseView  {
        /// <summary>
        /// Shared user settings object, used only by the Load and Closing handlers to read and
        /// write the window location.
        /// </summary>
        private UserConfig ZENDAVO_UserConfig = UserConfig.GetInstance();
        private System.Windows.Forms.ContextMenu contextMenuGrid;
        private System.Windows.Forms.MenuItem menuItemEdit;
        private System.Windows.Forms.MenuItem menuItemAddNew;
        private System.Windows.Forms.MenuItem menuItemDelete;
        private System.Windows.Forms.MenuItem menuItemView_Lesson;
        private System.Windows.Forms.MenuItem menuItemView_EventLog;
        private System.Windows.Forms.MenuItem menuItemView_Student;
        /// <summary>
        /// Replaced by DoInit; its Name is appended to the group box caption both there and in
        /// UpdateLocalizedText.
        /// </summary>
        private Period gCurrentPeriod = new Period();
        /// <summary>
        /// These lists are held by reference, not copied, and FillView and UpdateView read them on
        /// every refresh. They stay null until DoInit assigns them, so no refresh may run before
        /// DoInit.
        /// </summary>
        private ArrayList ArCourse;
        private ArrayList ArCourseGroup;
        private ArrayList ArTeacher;
        private System.ComponentModel.IContainer components;
        private Button buttonLessons;
        private MenuItem menuItemLessons;
        private MenuItem menuItemLine1;
        private MenuItem menuItemLine2;
        /// <summary>
        /// Backing delegate for Event_Course; it is null while nobody subscribes, which is why the
        /// button handlers test it before calling.
        /// </summary>
        private CourseHandler courseHandler;
        /// <summary>
        /// Backing delegate for Event_DoEvent, invoked with a DoEventCodes value and a course.
        /// </summary>
        private Course_DoEvent doEventHandler;

		/// <summary>
		/// Only builds the controls; the data lists and period arrive later through DoInit.
		/// </summary>
		public FrmCourse() {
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
			// Managed components are released only on an explicit Dispose, not when called from
			// finalization.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCourse));
            this.contextMenuGrid = new System.Windows.Forms.ContextMenu();
            this.menuItemAddNew = new System.Windows.Forms.MenuItem();
            this.menuItemEdit = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.menuItemLine1 = new System.Windows.Forms.MenuItem();
            this.menuItemView_Lesson = new System.Windows.Forms.MenuItem();
            this.menuItemLessons = new System.Windows.Forms.MenuItem();
            this.menuItemLine2 = new System.Windows.Forms.MenuItem();
            this.menuItemView_EventLog = new System.Windows.Forms.MenuItem();
            this.menuItemView_Student = new System.Windows.Forms.MenuItem();
            this.buttonLessons = new System.Windows.Forms.Button();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonHelp
            // 
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.buttonLessons);
            this.groupBox.Location = new System.Drawing.Point(8, 8);
            this.groupBox.Size = new System.Drawing.Size(376, 256);
            this.groupBox.Controls.SetChildIndex(this.buttonLessons, 0);
            this.groupBox.Controls.SetChildIndex(this.buttonAdd, 0);
            this.groupBox.Controls.SetChildIndex(this.buttonEdit, 0);
            this.groupBox.Controls.SetChildIndex(this.buttonDelete, 0);
            this.groupBox.Controls.SetChildIndex(this.listViewView, 0);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(168, 219);
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new System.Drawing.Point(88, 219);
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(8, 219);
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // listViewView
            // 
            this.listViewView.Size = new System.Drawing.Size(352, 187);
            this.listViewView.TabIndex = 40;
            this.listViewView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewView_MouseUp);
            this.listViewView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewView_KeyDown);
            // 
            // contextMenuGrid
            // 
            this.contextMenuGrid.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemAddNew,
            this.menuItemEdit,
            this.menuItemDelete,
            this.menuItemLine1,
            this.menuItemView_Lesson,
            this.menuItemLessons,
            this.menuItemLine2,
            this.menuItemView_EventLog,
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
            // menuItemLine1
            // 
            this.menuItemLine1.Index = 3;
            this.menuItemLine1.Text = "-";
            // 
            // menuItemView_Lesson
            // 
            this.menuItemView_Lesson.Index = 4;
            this.menuItemView_Lesson.Text = "View Lessons ...";
            this.menuItemView_Lesson.Visible = false;
            this.menuItemView_Lesson.Click += new System.EventHandler(this.menuItemView_Lesson_Click);
            // 
            // menuItemLessons
            // 
            this.menuItemLessons.Index = 5;
            this.menuItemLessons.Text = "Q Lessons";
            this.menuItemLessons.Click += new System.EventHandler(this.menuItemLessons_Click);
            // 
            // menuItemLine2
            // 
            this.menuItemLine2.Index = 6;
            this.menuItemLine2.Text = "-";
            // 
            // menuItemView_EventLog
            // 
            this.menuItemView_EventLog.Index = 7;
            this.menuItemView_EventLog.Text = "View Event Log ...";
            this.menuItemView_EventLog.Visible = false;
            this.menuItemView_EventLog.Click += new System.EventHandler(this.menuItemView_EventLog_Click);
            // 
            // menuItemView_Student
            // 
            this.menuItemView_Student.Index = 8;
            this.menuItemView_Student.Text = "View Students ...";
            this.menuItemView_Student.Click += new System.EventHandler(this.menuItemView_Student_Click);
            // 
            // buttonLessons
            // 
            this.buttonLessons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonLessons.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonLessons.Location = new System.Drawing.Point(248, 219);
            this.buttonLessons.Name = "buttonLessons";
            this.buttonLessons.Size = new System.Drawing.Size(72, 24);
            this.buttonLessons.TabIndex = 5;
            this.buttonLessons.Text = "Q Lessons";
            this.buttonLessons.Click += new System.EventHandler(this.buttonLessons_Click);
            // 
            // FrmCourse
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(392, 306);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCourse";
            this.Text = "Course";
            this.Load += new System.EventHandler(this.FrmCourse_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmCourse_Closing);
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Explicit accessors keep the subscribers in courseHandler; Synchronized locks each add
        /// and remove on this instance, so concurrent subscriptions cannot overwrite each other's
        /// combined delegate. Removing the last subscriber leaves the field null again.
        /// </summary>
        public event CourseHandler Event_Course
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                courseHandler = (CourseHandler)Delegate.Combine(courseHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                courseHandler = (CourseHandler)Delegate.Remove(courseHandler, value);
            }
        }
        /// <summary>
        /// Same pattern as Event_Course, storing subscribers in doEventHandler.
        /// </summary>
        public event Course_DoEvent Event_DoEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                doEventHandler = (Course_DoEvent)Delegate.Combine(doEventHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                doEventHandler = (Course_DoEvent)Delegate.Remove(doEventHandler, value);
            }
        }

        /// <summary>
        /// Raises Event_Course with a fresh, empty Course marked New. No row is added here; the
        /// list changes only when FillView runs later with updated data.
        /// </summary>
        void buttonAdd_Click(object sender, System.EventArgs e)
        {
            Course T_Course;
            T_Course = new Course();
            if( null != courseHandler )
                courseHandler( T_Course, BaseStatus.New );
        }

        /// <summary>
        /// Collects the selected courses first and only then raises Event_Course with Changed for
        /// each, so the scan of the list view finishes before any handler runs. Afterwards every
        /// row loses selection and focus. With nothing selected an error box appears; with two rows
        /// selected, two events fire in list order.
        /// </summary>
        void buttonEdit_Click(object sender, System.EventArgs e) {
            Course P;
            int curr;
            ArrayList gCourses = new ArrayList();
            for(curr = 0; curr < listViewView.Items.Count; curr++) {
                if(listViewView.Items[curr].Selected == true) {
                    P = (Course)listViewView.Items[curr].Tag;
                    gCourses.Add(P);
                }
            }
            for(curr = 0; curr < gCourses.Count; curr++) {
                P = (Course)gCourses[curr];
                if(courseHandler != null)
                    courseHandler(P, BaseStatus.Changed);
            }
            for(curr = listViewView.Items.Count - 1; curr >= 0; curr--) {
                listViewView.Items[curr].Selected = false;
                listViewView.Items[curr].Focused = false;
            }
            if(0 == gCourses.Count)
                MessageBox.Show(GetLocText("FrmCourse_MesgNoneSelected"),GetLocText("FrmCourse_MesgError"));		
        }

		/// <summary>
		/// For each selected course, LessonDb.CheckDepen_Course decides whether it may be deleted.
		/// When it returns false, its message is shown and the course is kept. When it returns true
		/// with CheckFlg set, the user must confirm first. Deleted courses are marked and announced
		/// through Event_Course, after which a cleanup event and a FillView re-sync run.
		/// </summary>
		private void buttonDelete_Click(object sender, System.EventArgs e) 
		{
            Course P;
			int curr;
            string gMessage;
            bool CheckFlg;
            ArrayList gCourses = new ArrayList();
			for ( curr= 0; curr < listViewView.Items.Count; curr++)
			{
				if (listViewView.Items[curr].Selected == true) 
                {
                    P = (Course)listViewView.Items[curr].Tag;
                    gCourses.Add(P);
				}
			}
			for ( curr= 0; curr < gCourses.Count; curr++)
			{
                P = (Course)gCourses[curr];

                // The out message is only shown in the false branch, and CheckFlg only matters in
                // the true branch.
                if( true == LessonDb.CheckDepen_Course(P.ID, out gMessage, out CheckFlg) )
                {
                    if(true == CheckFlg)
                    {
                        DialogResult dlgResult;
                        dlgResult = MessageBox.Show(String.Format(GetLocText("FrmCourse_MesgDelete_1"), P.Name), GetLocText("FrmCourse_MesgDelete_2"), MessageBoxButtons.OKCancel);
                        if( dlgResult == DialogResult.Cancel ) 
                        {
					        // Cancel skips just this course; the remaining selected courses are
					        // still processed.
					        continue;
				        }
                    }
                    // The status is set on the object before the event fires, so subscribers see
                    // it already marked Deleted.
                    P.BaseStatus = BaseStatus.Deleted;
				    if(courseHandler != null)
					    courseHandler(P, BaseStatus.Deleted);
                }
                else
                {
                    MessageBox.Show(gMessage, GetLocText("Global_Error"));
                }
			}
            // Checked after the loop, which simply does not run on an empty selection; the early
            // return also skips the cleanup event and the refresh.
            if(0 == gCourses.Count) 
            {
                MessageBox.Show(GetLocText("FrmCourse_MesgNoneSelected"), GetLocText("Global_Error"));		
                return;
            }

            // Raised once per delete action with a blank Course, after all per-course events, and
            // then FillView merges the list view with whatever ArCourse now holds.
            doEventHandler(DoEventCodes.CleanUpCmdTeach, new Course());
            FillView();

		}

        /// <summary>
        /// Same collect-then-raise pattern as buttonEdit_Click, but it sends
        /// DoEventCodes.ManageLesson through Event_DoEvent once per selected course.
        /// </summary>
        private void buttonLessons_Click(object sender, System.EventArgs e)
        {
            Course P;
            int curr;
            ArrayList gCourses = new ArrayList();
            for(curr = 0; curr < listViewView.Items.Count; curr++) {
                if(listViewView.Items[curr].Selected == true) {
                    P = (Course)listViewView.Items[curr].Tag;
                    gCourses.Add(P);
                }
            }
            for(curr = 0; curr < gCourses.Count; curr++) {
                P = (Course)gCourses[curr];
                if(doEventHandler != null)
                    doEventHandler(DoEventCodes.ManageLesson, P);
            }
            for(curr = listViewView.Items.Count - 1; curr >= 0; curr--) {
                listViewView.Items[curr].Selected = false;
                listViewView.Items[curr].Focused = false;
            }
            if (0 == gCourses.Count)
                MessageBox.Show(GetLocText("FrmCourse_MesgNoneSelected"), GetLocText("FrmCourse_MesgError"));

        }
		private void buttonClose_Click(object sender, System.EventArgs e) {
			Close();
		}

		/// <summary>
		/// Opens the help file at the keyword that UpdateLocalizedText registers for this form.
		/// </summary>
		private void buttonHelp_Click(object sender, System.EventArgs e) {
			Help.ShowHelp(this,helpProviderMain.HelpNamespace, HelpNavigator.Topic,helpProviderMain.GetHelpKeyword(this));
		}
        /// <summary>
        /// The context menu items only click the matching buttons, so menu and button actions share
        /// one code path.
        /// </summary>
        private void menuItemEdit_Click(object sender, EventArgs e) {
            buttonEdit.PerformClick();
        }

        private void menuItemAddNew_Click(object sender, EventArgs e) {
            buttonAdd.PerformClick();
        }

        private void menuItemDelete_Click(object sender, EventArgs e) {
            buttonDelete.PerformClick();
        }

        private void menuItemLessons_Click(object sender, EventArgs e)
        {
            buttonLessons.PerformClick();
        }

        /// <summary>
        /// Opens one FrmView per selected course. It walks the rows from last to first and
        /// deselects each one as it is handled. DC.ReadCourseLesson fills gList with that course's
        /// Lesson objects, and each lesson becomes one object[] row under six localized headers.
        /// </summary>
        private void menuItemView_Lesson_Click(object sender, EventArgs e) {
            int l;
            string gCaption;
			string gHeading;
            int gHeadingCount;
			ArrayList gHeadList;
			ArrayList gLineList;
			ArrayList gList;
            for( int ListViewIndex = listViewView.Items.Count - 1; ListViewIndex >= 0;ListViewIndex--) {
                if( true == listViewView.Items[ListViewIndex].Selected ) {
                    Course pCourse;
                    pCourse = (Course)listViewView.Items[ListViewIndex].Tag;
                    listViewView.Items[ListViewIndex].Selected = false;

                    gCaption = GetLocText("FrmCourse_View_Les_Caption");
				    gHeading = String.Concat(GetLocText("FrmCourse_View_Les_Inf")," ", pCourse.Name);
				    gList = new ArrayList();
				    gLineList = new ArrayList();
                    gHeadList = new ArrayList();
                    DC.ReadCourseLesson(pCourse.ID, gList);

                    // Must equal the number of headers added below and the length of each row
                    // array; the two are paired column by column.
                    gHeadingCount = 6;
				    gLineList.Add(GetLocText("FrmCourse_View_Les_ID"));
				    gLineList.Add(GetLocText("FrmCourse_View_Les_ClassRoom"));
				    gLineList.Add(GetLocText("FrmCourse_View_Les_Date"));
				    gLineList.Add(GetLocText("FrmCourse_View_Les_TimeFrom"));
				    gLineList.Add(GetLocText("FrmCourse_View_Les_TimeTo"));
				    gLineList.Add(GetLocText("FrmCourse_View_Les_Reccuring"));
                    for( l = 0; l < gList.Count; l++) {
					    object[] gStings= new object[gHeadingCount];
					    Lesson pLesson = (Lesson)gList[l];
					    gStings[0] = pLesson.ID.ToString();
					    gStings[1] = pLesson.ClassRoomName;
					    gStings[2] = pLesson.Date;
					    gStings[3] = pLesson.TimeFrom;
					    gStings[4] = pLesson.TimeTo;
                        string recur = "";
						// Recurring values 0, 1, 5 and 7 map to localized labels; any other value
						// leaves the column as an empty string.
						switch(pLesson.Recurring) {
							case 0:         recur = GetLocText("FrmCourse_View_Les_NoRecur");		break;
							case 1:		    recur = GetLocText("FrmCourse_View_Les_Daily");			break;
							case 5:		    recur = GetLocText("FrmCourse_View_Les_WorkDay");		break;
							case 7:		    recur = GetLocText("FrmCourse_View_Les_Weekly");		break;
							default:										    break;
						}
					    gStings[5] = recur;
					    gHeadList.Add(gStings);
                    }
				    // Each selected course gets its own window, so selecting three rows opens
				    // three FrmView windows.
				    FrmView gFrmView = new FrmView();
				    gFrmView.Show();
				    gFrmView.DoInit(gCaption, gHeading, gHeadingCount, gLineList, gHeadList, helpProviderMain.GetHelpKeyword(this));
				    gFrmView.BringToFront();
                }
            }
            // Selection is already cleared inside the loop; this pass clears the focus rectangle
            // on every row.
            for( l = listViewView.Items.Count - 1; l >= 0; l-- )
                listViewView.Items[l].Focused = false;
        }

        /// <summary>
        /// Same scheme as the lesson view, with three columns filled from the EventLog entries that
        /// LessonDb.ReadCourseEventLog returns for each selected course.
        /// </summary>
        private void menuItemView_EventLog_Click(object sender, EventArgs e) {
            int l;
            string gCaption;
            string gHeading;
            int gHeadingCount;
            ArrayList gHeadList;
            ArrayList gLineList;
            ArrayList gList;
            for( int ListViewIndex = listViewView.Items.Count - 1; ListViewIndex >= 0;ListViewIndex--) {
                if( true == listViewView.Items[ListViewIndex].Selected ) {
                    Course pCourse;
                    pCourse = (Course)listViewView.Items[ListViewIndex].Tag;
                    listViewView.Items[ListViewIndex].Selected = false;

                    gCaption = GetLocText("FrmCourse_View_Event_Caption");
                    gHeading = String.Concat(GetLocText("FrmCourse_View_Event_Inf")," ", pCourse.Name);
                    gList = new ArrayList();
                    gLineList = new ArrayList();
                    gHeadList = new ArrayList();
                    LessonDb.ReadCourseEventLog(pCourse.ID, gList);

                    gHeadingCount = 3;
                    gLineList.Add(GetLocText("FrmCourse_View_Event_ID"));
                    gLineList.Add(GetLocText("FrmCourse_View_Event_date"));
                    gLineList.Add(GetLocText("FrmCourse_View_Event_Event"));
                    for( l = 0; l < gList.Count; l++) {
                        object[] gStings= new object[gHeadingCount];
                        EventLog pEvent = (EventLog)gList[l];
                        gStings[0] = pEvent.ID.ToString();
                        gStings[1] = pEvent.Date;
                        gStings[2] = pEvent.Event;
                        gHeadList.Add(gStings);
                    }
                    FrmView gFrmView = new FrmView();
                    gFrmView.Show();
                    gFrmView.DoInit(gCaption, gHeading, gHeadingCount, gLineList, gHeadList, helpProviderMain.GetHelpKeyword(this));
                    gFrmView.BringToFront();
                }
            }
            for( l = listViewView.Items.Count - 1; l >= 0; l-- )
                listViewView.Items[l].Focused = false;
        }
        
        /// <summary>
        /// Lists the students of each selected course in one FrmView, merging two sources into the
        /// same row list. Direct members fill every column except the group column. Group members
        /// appear as one row each with the group name in brackets in column 1 and empty strings
        /// elsewhere, so the two kinds can be told apart.
        /// </summary>
        private void menuItemView_Student_Click(object sender, EventArgs e) {
            int l;
            string gCaption;
			string gHeading;
            int gHeadingCount;
			ArrayList gHeadList;
			ArrayList gLineList;
			ArrayList gList;

            for(int ListViewIndex = listViewView.Items.Count - 1; ListViewIndex >= 0; ListViewIndex--) {
                if(true == listViewView.Items[ListViewIndex].Selected) {
                    StuTea pStuTea;
                    StuTeaGroup pStuTeaGroup;
                    Course pCourse;
                    pCourse = (Course)listViewView.Items[ListViewIndex].Tag;
                    listViewView.Items[ListViewIndex].Selected = false;

                    gCaption = GetLocText("FrmCourse_View_Stu_InCourse");
                    gHeading = String.Concat(GetLocText("FrmCourse_View_Stu_Inf"), " ", pCourse.Name);
                    gList = new ArrayList();
                    gLineList = new ArrayList();
                    gHeadList = new ArrayList();

                    DC.ReadCourseStuTea(pCourse.ID, gList, StuTeaRecordType.Student);
                    // Eight headers follow, matching the eight slots of every row array below.
                    gHeadingCount = 8;
                    gLineList.Add(GetLocText("FrmCourse_View_Stu_ID"));
                    gLineList.Add(GetLocText("FrmCourse_View_Stu_GroupName"));
                    gLineList.Add(GetLocText("FrmCourse_View_Stu_Name"));
                    gLineList.Add(GetLocText("FrmCourse_View_Stu_Comment"));
                    gLineList.Add(GetLocText("FrmCourse_View_Stu_ForeignID"));
                    gLineList.Add(GetLocText("FrmCourse_View_Stu_WinLogin"));
                    gLineList.Add(GetLocText("FrmCourse_View_Stu_ComName"));
                    gLineList.Add(GetLocText("FrmCourse_View_Stu_LoginName"));
                    for(l = 0; l < gList.Count; l++) {
                        object[] gStings = new object[gHeadingCount];
                        pStuTea = (StuTea)gList[l];

                        gStings[0] = pStuTea.ID.ToString();
                        // The group column is left blank for individually enrolled students.
                        gStings[1] = "";
                        gStings[2] = pStuTea.Name;
                        gStings[3] = pStuTea.AltInfo;
                        gStings[4] = pStuTea.AltKey;
                        gStings[5] = pStuTea.WinLoginName;
                        gStings[6] = pStuTea.ComLoginName;
                        gStings[7] = pStuTea.StudentLoginName;

                        gHeadList.Add(gStings);
                    }

                    // gList is reused for the group query. Without Clear, the StuTea entries would
                    // still be in it and the cast to StuTeaGroup would throw.
                    gList.Clear();
                    DC.ReadCourseGroupMember(pCourse.ID, gList, StuTeaRecordType.Student);
                    for(l = 0; l < gList.Count; l++) {
                        object[] gStings = new object[gHeadingCount];
                        pStuTeaGroup= (StuTeaGroup)gList[l];

                        gStings[0] = pStuTeaGroup.ID.ToString();
                        gStings[1] = "[" + pStuTeaGroup.Name + "]";
                        gStings[2] = "";
                        gStings[3] = "";
                        gStings[4] = "";
                        gStings[5] = "";
                        gStings[6] = "";
                        gStings[7] = "";

                        gHeadList.Add(gStings);
                    }

                    FrmView gFrmView = new FrmView();
                    gFrmView.Show();
                    // Unlike the other views, this one passes a fixed help topic instead of the
                    // form's current help keyword.
                    gFrmView.DoInit(gCaption, gHeading, gHeadingCount, gLineList, gHeadList, "Course_NCMCOMP.htm#View_Students_in_Course");
                    gFrmView.BringToFront();
                }
            }
            for(l = listViewView.Items.Count - 1; l >= 0; l--)
                listViewView.Items[l].Focused = false;
        }

		/// <summary>
		/// Shows the context menu at the cursor position, with the point taken relative to the list
		/// view.
		/// </summary>
		private void listViewView_MouseUp(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Right) {
				contextMenuGrid.Show(this.listViewView,new Point(e.X, e.Y));
			}
		}

		/// <summary>
		/// Ctrl+A selects every row. The Delete key goes through the menu item, which clicks the
		/// Delete button, so deletion keeps its dependency checks and confirmations.
		/// </summary>
		private void listViewView_KeyDown(object sender, KeyEventArgs e) {
			if ((Keys.A == e.KeyCode)  && (e.Control == true)) {
				for ( int curr = 0; curr < listViewView.Items.Count; curr++) {
					listViewView.Items[curr].Selected = true;
				}
			}
			if (Keys.Delete == e.KeyCode) {
				this.menuItemDelete.PerformClick();
			}
		}
        
        /// <summary>
        /// Merges the existing rows with ArCourse by course ID instead of rebuilding them, then
        /// appends courses that have no row yet. Example: rows for IDs 3 and 5 with ArCourse
        /// holding 5 and 8 gives row 3 removed, row 5 refreshed and row 8 appended.
        /// </summary>
        void UpdateView() 
        {
            Course T_Course;
            Grupping T_Grupping;
            StuTea T_StuTea;
            ListViewItem T_ListViewItem;
            BinSort bsCourse = new BinSort();
            int curr;
            int Indexer;
            object O;

            for( curr = 0; curr < ArCourse.Count; curr++) 
            {
                T_Course = (Course)ArCourse[curr];
                // The key is the ID as text, so matching compares ID strings rather than object
                // references.
                bsCourse.Insert(T_Course.ID.ToString(), T_Course);
            }

            listViewView.BeginUpdate();
            // Walking backwards keeps Remove from shifting the indices of rows not yet visited.
            // BeginUpdate and EndUpdate hold off repainting until the merge is done.
            for( curr = listViewView.Items.Count - 1; curr >= 0; curr--) 
            {
                T_ListViewItem = listViewView.Items[curr];
                T_Course = (Course)T_ListViewItem.Tag;
                if (true == bsCourse.Find(T_Course.ID.ToString(), out Indexer)) 
                {
                    bsCourse.Get(Indexer, out O);
                    T_Course = (Course)O;
                    // Removing the matched entry leaves only unmatched courses in bsCourse, and
                    // those are the ones appended after this loop.
                    bsCourse.RemoveAt(Indexer);

                    // SubItems[0] is the item's own text, the course name; indexes 1 to 4 follow
                    // the column order set up in FillView.
                    T_ListViewItem.SubItems[0].Text = T_Course.Name;
                    T_ListViewItem.SubItems[1].Text = T_Course.AltKey;
                    String gS;
                    gS = "";
                    // Finds the group by linear search, using the first group whose ID matches.
                    // With no match, the group column stays empty.
                    for( Indexer = 0; Indexer < ArCourseGroup.Count; Indexer++) 
                    {
                        T_Grupping = (Grupping)ArCourseGroup[Indexer];
                        if (T_Grupping.ID == T_Course.GroupNameID) 
                        {
                            gS = T_Grupping.Name;
                            break;
                        }
                    }

                    T_ListViewItem.SubItems[2].Text = gS;

                    gS = "";
                    // Joins teacher names with "; ", so teachers A and B give "A; B" and a course
                    // with no teachers gives an empty cell.
                    for( Indexer = 0; Indexer < T_Course.Teachers.Count; Indexer++) 
                    {
                        T_StuTea = (StuTea)T_Course.Teachers[Indexer];
                        if (gS.Length > 0) 
                        {
                            gS += "; ";
                        }
                        gS += T_StuTea.Name;
                    }

                    T_ListViewItem.SubItems[3].Text = gS;
                    T_ListViewItem.SubItems[4].Text = T_Course.AltInfo;
                    // Retags the row with the current Course object, so later Tag casts see the
                    // fresh data rather than the old instance.
                    T_ListViewItem.Tag = T_Course;
                }
                else 
                {
                    listViewView.Items[curr].Remove();
                }
            }

            // Leftover courses are appended in bsCourse index order.
            for( curr = 0; curr < bsCourse.Count; curr++) 
            {
                bsCourse.Get(curr, out O);
                T_Course = (Course)O;
                T_ListViewItem = new ListViewItem(T_Course.Name);

                T_ListViewItem.SubItems.Add(T_Course.AltKey);
                String gS;
                gS = "";
                for( Indexer = 0; Indexer < ArCourseGroup.Count; Indexer++) 
                {
                    T_Grupping = (Grupping)ArCourseGroup[Indexer];
                    if (T_Grupping.ID == T_Course.GroupNameID) 
                    {
                        gS = T_Grupping.Name;
                        break;
                    }
                }

                T_ListViewItem.SubItems.Add(gS);
                gS = "";
                for( Indexer = 0; Indexer < T_Course.Teachers.Count; Indexer++) 
                {
                    T_StuTea = (StuTea)T_Course.Teachers[Indexer];
                    if (gS.Length > 0) 
                    {
                        gS += "; ";
                    }
                    gS += T_StuTea.Name;
                }

                T_ListViewItem.SubItems.Add(gS);
                T_ListViewItem.SubItems.Add(T_Course.AltInfo);
                T_ListViewItem.Tag = T_Course;
                listViewView.Items.Add(T_ListViewItem);
            }
            listViewView.EndUpdate();			
        }

        /// <summary>
        /// When the list view has no rows, it recreates the five 100-pixel columns and adds one row
        /// per course. When rows exist, it delegates to UpdateView and returns. This means a
        /// cleared list view always gets fresh column headers.
        /// </summary>
        private void FillView() 
        {
            ListViewItem T_ListViewItem;
            Course T_Course;
            Grupping T_Grupping;
            StuTea T_StuTea;
            int curr;
            if (listViewView.Items.Count == 0) {
                listViewView.Items.Clear();
                listViewView.Columns.Clear();
                listViewView.Columns.Add(GetLocText("FrmCourse_ListViewCourseName"), 100, System.Windows.Forms.HorizontalAlignment.Left);
                listViewView.Columns.Add(GetLocText("FrmCourse_ListViewForeignID"), 100, System.Windows.Forms.HorizontalAlignment.Left);
                listViewView.Columns.Add(GetLocText("FrmCourse_ListViewGroup"), 100, System.Windows.Forms.HorizontalAlignment.Left);
                listViewView.Columns.Add(GetLocText("FrmCourse_ListViewTeacher"), 100, System.Windows.Forms.HorizontalAlignment.Left);
                listViewView.Columns.Add(GetLocText("FrmCourse_ListViewComment"), 100, System.Windows.Forms.HorizontalAlignment.Left);
                listViewView.FullRowSelect = true;
            }
            // Only non-empty lists reach the merge. An empty list falls through to the plain build
            // below, even when ArCourse is also empty.
            if (listViewView.Items.Count > 0) {
                UpdateView();
                return;
            }
            // Builds each row with the same five-cell layout that UpdateView produces, so both
            // paths leave identical rows.
            for( curr = 0; curr < ArCourse.Count; curr++) 
            {
                T_Course = (Course)ArCourse[curr];
                T_ListViewItem = new ListViewItem(T_Course.Name);

                T_ListViewItem.SubItems.Add(T_Course.AltKey);
                String gS;
                gS = "";
                for( int Indexer = 0; Indexer < ArCourseGroup.Count; Indexer++) 
                {
                    T_Grupping = (Grupping)ArCourseGroup[Indexer];
                    if (T_Grupping.ID == T_Course.GroupNameID) 
                    {
                        gS = T_Grupping.Name;
                        break;
                    }
                }

                T_ListViewItem.SubItems.Add(gS);
                gS = "";
                for( int Indexer = 0; Indexer < T_Course.Teachers.Count; Indexer++) 
                {
                    T_StuTea = (StuTea)T_Course.Teachers[Indexer];
                    if (gS.Length > 0) 
                    {
                        gS += "; ";
                    }
                    gS += T_StuTea.Name;
                }

                T_ListViewItem.SubItems.Add(gS);
                T_ListViewItem.SubItems.Add(T_Course.AltInfo);
                T_ListViewItem.Tag = T_Course;
                listViewView.Items.Add(T_ListViewItem);
            }
		}
	
        /// <summary>
		///  need especially when moving between databases
		/// </summary>
		public void DoFillGrid() 
        {
            // Before the window handle exists there is nothing to draw into, so the refresh is
            // skipped.
            if(false == this.Created)
                return;

			FillView();
		}
		/// <summary>
		/// Reapplies every caption in the current language. listViewView.Clear removes both the
		/// rows and the columns, so the FillView call through UpdateLocalizedText_Local takes the
		/// full rebuild path with localized column headers. It then points the help provider at
		/// this form's topic before the base class runs.
		/// </summary>
		public override void UpdateLocalizedText() {
			this.Text = GetLocText("FrmCourse_Caption");
            groupBox.Text = GetLocText("FrmCourse_GroupBox") + gCurrentPeriod.Name;
            menuItemAddNew.Text = GetLocText("FrmCourse_MenuAdd");
			menuItemDelete.Text = GetLocText("FrmCourse_MenuDelete");
			menuItemEdit.Text = GetLocText("FrmCourse_MenuEdit");
            menuItemLessons.Text = GetLocText("FrmCourse_MenuLessons");
            menuItemView_EventLog.Text = GetLocText("FrmCourse_MenuView_EventLog");
            menuItemView_Lesson.Text = GetLocText("FrmCourse_MenuView_Lesson");
            menuItemView_Student.Text = GetLocText("FrmCourse_MenuView_Student");
            buttonLessons.Text = GetLocText("FrmCourse_buttonLessons");
            listViewView.Clear();
            listViewView.Items.Clear();

            UpdateLocalizedText_Local();
			helpProviderMain.HelpNamespace = GetHelpNameSpace();
			helpProviderMain.SetHelpNavigator(this, HelpNavigator.Topic);
			helpProviderMain.SetHelpKeyword(this, "/Course_NCMCOMP.htm");
			base.UpdateLocalizedText();
		}

        private void UpdateLocalizedText_Local() {
            FillView();
        }

        /// <summary>
        /// Stores the three lists and the period by reference, updates the caption, fills the grid
        /// and brings the window back from minimized or maximized state. Calling it again with new
        /// lists merges them into the existing rows through UpdateView.
        /// </summary>
        public void DoInit(ArrayList pArCourse, ArrayList pArCourseGroup, ArrayList pArTeacher, Period lPeriod) 
        {
            ArTeacher = pArTeacher;
            ArCourse = pArCourse;
            ArCourseGroup = pArCourseGroup;
            gCurrentPeriod = lPeriod;
            groupBox.Text = GetLocText("FrmCourse_GroupBox") + gCurrentPeriod.Name;
            FillView();
            WindowState = FormWindowState.Normal;
        }

        private void FrmCourse_Load(System.Object sender, System.EventArgs e) {
            Size mSize = this.MinimumSize;
            // Sets the minimum width so the form is just wide enough to keep the Lessons button
            // visible. With the designer values, (8 + 8) * 2 + 248 + 72 gives 352 pixels; the
            // minimum height is kept.
            mSize.Width = (groupBox.Left + buttonAdd.Left)*2 + buttonLessons.Left + buttonLessons.Width;
            this.MinimumSize = mSize;
            // Runs after the minimum size is set, so a restored size is applied against the new
            // limit.
            ZENDAVO_UserConfig.GetWindowLocation("ManageCourse", this);
        }

        /// <summary>
        /// Saves the location under the same key that FrmCourse_Load reads back.
        /// </summary>
        private void FrmCourse_Closing(System.Object sender, System.ComponentModel.CancelEventArgs e) {
            ZENDAVO_UserConfig.SetWindowLocation("ManageCourse", this);
        }
    }
}
