/*
 * Keeps the main form's in-memory lists of students, teachers, periods, class rooms, groups,
 * courses and lessons in step with the database, and drives the window's start-up and shutdown.
 * Most handlers follow one round trip: a list form raises an event, this form opens the matching
 * edit dialog, and the dialog raises a New* event whose handler writes the record inside a
 * LessonDb transaction, then updates the lists, grids and Gantt chart. A Deleted status skips the
 * dialog and goes straight to that saving handler. The import wizard dispatches files to import
 * dialogs, whose events reload the affected lists afterwards. FrmMain_Load must run first, because
 * it creates every list the other handlers use.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace ClassManager
{
	/// <summary>
	/// Summary description for FrmMain.
	/// </summary>
	public partial class FrmMain : ClassManager.FrmBaseMain
	{
		/// <summary>
		/// Builds every shared list before any child form can raise an event, configures the Gantt
		/// control, loads data while the form is minimized, and then restores the saved window
		/// position.
		/// </summary>
		private void FrmMain_Load(object sender, System.EventArgs e)
		{
			ArClassRoom		      = new ArrayList();
			
			ArClassRoomGroup	      = new ArrayList();
			ArLesson			      = new ArrayList();
			ArCourse		          = new ArrayList();
			ArCourseGroup		      = new ArrayList();
			ArPeriod		          = new ArrayList();
			ArTeacher		          = new ArrayList();
			ArStudent		          = new ArrayList();
			ArTimeTables	          = new ArrayList();
			// Index of courses keyed by the course ID as a string; pFrmEditCourse_Event_NewCourse
			// inserts into it directly when it adds a course.
			ArCourseSort_ID	          = new BinSort();

			axphGantX1.DrawShortLines = true;
			axphGantX1.MoveInTimeWhenMoveRow = false;
			axphGantX1.LengthSnapONOFF       = true;

			axphGantX1.ScalerIndicatorStyle  = cyvoTia.TxIndicatorStyle.isNone;
			axphGantX1.ScaleScrollButtons    = (cyvoTia.TxScaleScrollButtons)2;
			axphGantX1.ShowLinesTree = false;
			axphGantX1.ShowButtonsTree = false;
			axphGantX1.GantBackColor = Color.Khaki;
			axphGantX1.GantPyjamasColor = Color.FromArgb(192, 192, 0);
			// Widens the right panel so the calendar fits completely; with a calendar Left of 8
			// and Width of 230, the panel becomes at least 238 wide.
			if (panelRight.Width < (monthCalendar1.Width + monthCalendar1.Left))
			{
				panelRight.Width = monthCalendar1.Width +  monthCalendar1.Left;
			}
			
			axphGantX1.ShowLinesTree = true;
			axphGantX1.ShowButtonsTree = true;

			gDefaultTimeTable = new TimeTables();
			// Limits the calendar to the range from one day before to one day after the current
			// time; any exception from these settings is swallowed so loading continues.
			try
			{
				monthCalendar1.MaxDate = System.DateTime.Now.AddDays(1);
				monthCalendar1.MinDate = System.DateTime.Now.AddDays(-1);
				monthCalendar1.SetDate(System.DateTime.Now);
			}
			catch
			{
			}
			
			// Loads the cursor from the resource "DRAGMOVE.CUR" stored next to this form's type in
			// the assembly.
			MyNormalCursor		      = new Cursor(this.GetType(), "DRAGMOVE.CUR");
			ZENDAVO_UserConfig = UserConfig.GetInstance();
			// The window is shown minimized while the database is read and is set back to Normal
			// only after GetWindowLocation has restored its saved position.
			WindowState = FormWindowState.Minimized;
			Show();

			LoadDataFromDataBase(true);

			// When no open connection is reached after loading, the user is told and the
			// application is shut down; errors raised during that shutdown are ignored.
			ConnectionState ThisState = LessonDb.GetConnectionState();
			if (ThisState != ConnectionState.Open)
			{
				MessageBox.Show(GetLocText("FrmMain_Mesg_NoDatabase"),
								GetLocText("FrmMain_Mesg_Error"));
				try
				{
					CloseEveryTing();
					Application.Exit();
					Close();
				}
				catch
				{
				}
			}
			ZENDAVO_UserConfig.GetWindowLocation("Main", this);
			WindowState = FormWindowState.Normal;
			// The start-up screen is closed only after the data load and the connection check are
			// done.
			pFrmStartUpScreen.Close();
			this.Cursor = Cursors.Default;

			ResizeGant();
			
			TestEmptyTerm();
		}

		private void FrmMain_Resize(object sender, System.EventArgs e)
		{
			// Resize can fire while the form is still hidden during start-up; Load calls
			// ResizeGant itself once the window is restored.
			if (Visible)
			{
				ResizeGant();
			}
		}
		
		private void FrmMain_Closing(object sender, CancelEventArgs e)
		{
			// Stores the window position under the same "Main" key that Load reads, then releases
			// resources; the close is never cancelled.
			ZENDAVO_UserConfig.SetWindowLocation("Main", this);
			CloseEveryTing();
			e.Cancel = false;
		}

		private void FrmMain_Closed(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Shared by the student and teacher list forms, and ScreenType picks which edit dialog
		/// opens. The dialog is initialized with the full list, the periods, the current period and
		/// BaseSize before the record is handed to it.
		/// </summary>
		private void pFrmStudent_Event_StuTea(StuTeaRecordType ScreenType, StuTea pStuTea, BaseStatus pBaseStatus)
		{
			if (pBaseStatus == BaseStatus.Deleted)
			{
				// A Deleted status is saved at once without opening a dialog.
				pFrmEditStudent_Event_NewStuTea(pStuTea, ScreenType);
				//This was a quick delet with the DEL-KEY.
				return;
			}

			if (ScreenType == StuTeaRecordType.Student)
			{
				pFrmEditStudent.DoInit(ArStudent, ArPeriod, GetCurrentPeriodID(), ScreenType, LessonDb.BaseSize);
				pFrmEditStudent.EditStuTea(pStuTea, pBaseStatus);
				pFrmEditStudent.ShowDialog();
			}
			else
			{
				pFrmEditTeacher.DoInit(ArTeacher, ArPeriod, GetCurrentPeriodID(), ScreenType, LessonDb.BaseSize);
				pFrmEditTeacher.EditStuTea(pStuTea, pBaseStatus);
				pFrmEditTeacher.ShowDialog();
			}
		}

		/// <summary>
		/// Saves a student or teacher and mirrors the change in ArStudent or ArTeacher. The status
		/// is copied before the database call, and the branches below test that copy. The
		/// transaction is committed even when InsertStuTea fails, but in that case neither the
		/// lists nor the grids are touched.
		/// </summary>
		private void pFrmEditStudent_Event_NewStuTea(StuTea pStuTea, StuTeaRecordType RecordType)
		{
			int CC;
			BaseStatus TempBaseStatus;

			TempBaseStatus = pStuTea.BaseStatus;

			LessonDb.BeginTransAction();

			if (DC.InsertStuTea(pStuTea, RecordType))
			{ 
				if (TempBaseStatus == BaseStatus.New)
				{
					if (RecordType == StuTeaRecordType.Student)
					{
						ArStudent.Add(pStuTea);
					}
					else
					{
						ArTeacher.Add(pStuTea);
					}
				}
				if (TempBaseStatus == BaseStatus.Deleted)
				{
					if (RecordType == StuTeaRecordType.Student)
					{
						// The record is located by ID in the list, because the object passed in
						// need not be the instance stored there.
						ArStudent.RemoveAt(GetStudentIndex(pStuTea.ID));
					}
					else
					{
						ArTeacher.RemoveAt(GetTeacherIndex(pStuTea.ID));

					}
				}
				if (RecordType == StuTeaRecordType.Student)
				{
					pFrmStudent.DoFillGrid();
				}
				else
				{
					pFrmTeacher.DoFillGrid();
				}
				SetCourseMenuEnable();
			}

			LessonDb.CommitTransAction(out CC);
		}

		/// <summary>
		/// Each imported record goes through pFrmStudent_Event_StuTea, so a Deleted status is saved
		/// directly and any other status opens the student or teacher edit dialog for that record.
		/// </summary>
		private void pFrmStuTeaImportFile_Event_ImportStuTea(StuTeaRecordType ScreenType, StuTea pStuTea, BaseStatus pBaseStatus)
		{
			pFrmStudent_Event_StuTea(ScreenType, pStuTea, pBaseStatus);
		}


		/// <summary>
		/// EventNo 1 opens the group dialog on a new, empty group, and EventNo 2 refills the group
		/// grid; any other number does nothing.
		/// </summary>
		private void pFrmStuTeaGroupImportFile_Event_DoEvent(StuTeaRecordType ScreenType, int EventNo)
		{
			if (EventNo == 1)
			{
				if (ScreenType == StuTeaRecordType.Student)
				{
					StuTeaGroup ThisGroup = new StuTeaGroup();
					pFrmEditStudentGroup.DoInit(ScreenType, LessonDb.BaseSize);
					pFrmEditStudentGroup.EditStuTeaGroup(ThisGroup, BaseStatus.New);
					pFrmEditStudentGroup.ShowDialog();
				}
				else
				{
					StuTeaGroup ThisGroup = new StuTeaGroup();
					pFrmEditTeacherGroup.DoInit(ScreenType, LessonDb.BaseSize);
					pFrmEditTeacherGroup.EditStuTeaGroup(ThisGroup, BaseStatus.New);
					pFrmEditTeacherGroup.ShowDialog();
				}
			}
			if (EventNo == 2)
			{
				if (ScreenType == StuTeaRecordType.Student)
				{
					pFrmStudentGroup.DoFillGrid(true);
				}
				else
				{
					pFrmTeacherGroup.DoFillGrid(true);
				}

			}
		}

		private void pFrmStudentGroup_Event_StuTeaGroup(StuTeaRecordType ScreenType, StuTeaGroup pStuTeaGroup, BaseStatus pBaseStatus)
		{
			// A Deleted status is ignored here, so only new or changed groups open the edit
			// dialog.
			if (pBaseStatus != BaseStatus.Deleted)
			{
				if (ScreenType == StuTeaRecordType.Student)
				{
					pFrmEditStudentGroup.DoInit(ScreenType, LessonDb.BaseSize);
					pFrmEditStudentGroup.EditStuTeaGroup(pStuTeaGroup, pBaseStatus);
					pFrmEditStudentGroup.ShowDialog();
				}
				else
				{
					pFrmEditTeacherGroup.DoInit(ScreenType, LessonDb.BaseSize);
					pFrmEditTeacherGroup.EditStuTeaGroup(pStuTeaGroup, pBaseStatus);
					pFrmEditTeacherGroup.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Called after a group dialog has saved, and refills the grid of the matching type.
		/// </summary>
		private void pFrmEditStudentGroup_Event_NewStuTeaGroup(StuTeaRecordType ScreenType)
		{
			if (ScreenType == StuTeaRecordType.Student)
			{
				pFrmStudentGroup.DoFillGrid(true);
			}
			else
			{
				pFrmTeacherGroup.DoFillGrid(true);
			}
		}
		

		/// <summary>
		/// When the edited lesson's Date differs from the stored lesson at LessonIndex,
		/// OnlyThisLesson is forced to true, so a moved lesson never changes its sibling lessons.
		/// </summary>
		private void pFrmEditLesson_Event_EditLesson(Lesson pLesson, int LessonIndex, bool OnlyThisLesson)
		{
			Lesson GetLesson;
			GetLesson = (Lesson) ArLesson[LessonIndex];

			if (String.Compare(GetLesson.Date, pLesson.Date) != 0)
			{
				OnlyThisLesson = true;
			}
			ChangeAllLesson(pLesson, LessonIndex, OnlyThisLesson);
		}

		private void pFrmPeriod_Event_Period(Period pPeriod, BaseStatus pBaseStatus)
		{
			int ThisIndex;
			// The index is looked up first because both the delete path and the dialog need the
			// period's position in ArPeriod; it is -1 when the ID is not found.
			ThisIndex = GetPeriodIndex(pPeriod.ID);
			if (pBaseStatus == BaseStatus.Deleted)
			{
				pFrmEditPeriod_Event_NewPeriod(pPeriod, ThisIndex);
				//This was a quick delet with the DEL-KEY.
				return;
			}

			pFrmEditPeriod.DoInit(ArPeriod, ThisIndex, LessonDb.BaseSize);
			pFrmEditPeriod.EditPeriod(pPeriod, pBaseStatus);
			pFrmEditPeriod.ShowDialog();
		}

		/// <summary>
		/// Saves a period and keeps ArPeriod and comboBoxPeriod parallel, since both are addressed
		/// by the same index. A failed insert is rolled back and nothing in the form changes.
		/// </summary>
		private void pFrmEditPeriod_Event_NewPeriod(Period pPeriod, int Index)
		{
			int CC;
			BaseStatus TempBaseStatus;
			TempBaseStatus = pPeriod.BaseStatus;

			DC.ClearTempPeriod();

			LessonDb.BeginTransAction();
			if (!LessonDb.InsertPeriod(pPeriod))
			{
				LessonDb.RollbackTransAction(out CC);
				return;
			}
			LessonDb.CommitTransAction(out CC);

			if (TempBaseStatus == BaseStatus.New)
			{
				bool TheFirstPeriod = false;
				if (ArPeriod.Count == 0)
				{
					TheFirstPeriod = true;
				}

				ArPeriod.Add(pPeriod);
				// Inserting at Count - 1 after the Add puts the name at the end of the combo box,
				// matching the new period's position in ArPeriod.
				comboBoxPeriod.Items.Insert(ArPeriod.Count - 1, pPeriod.Name);

				// The first period ever added is selected automatically, so a current period
				// exists from then on.
				if (TheFirstPeriod)
				{
					comboBoxPeriod.SelectedIndex = 0;
				}
			}

			if (TempBaseStatus == BaseStatus.Deleted)
			{
				ArPeriod.RemoveAt(Index);
				// When the selected period is deleted, the selection moves before the item is
				// removed. With 3 items and index 2 selected, index 1 is selected and item 2 is
				// then removed. With only one item, the selection is left as it is.
				if (comboBoxPeriod.SelectedIndex == Index)
				{
					if (comboBoxPeriod.Items.Count > 1)
					{
						comboBoxPeriod.SelectedIndex = comboBoxPeriod.Items.Count - 2;
					}
				}
				comboBoxPeriod.Items.RemoveAt(Index);
			}

			if (TempBaseStatus == BaseStatus.Changed)
			{
				// A changed period is renamed in the combo box only when its index was found.
				if (Index != -1)
				{
					comboBoxPeriod.Items[Index] = pPeriod.Name;
				}
			}
			SetCourseMenuEnable();
			pFrmPeriod.DoFillGrid();
		}

		private void pFrmClassRoom_Event_ClassRoom(ClassRoom pClassRoom, BaseStatus pBaseStatus)
		{
			if (pBaseStatus == BaseStatus.Deleted)
			{
				// A Deleted status is saved at once without opening a dialog.
				pFrmEditClassRoom_Event_NewClassRoom(pClassRoom);
				//This was a quick delet with the DEL-KEY.
				return;
			}
			pFrmEditClassRoom.DoInit(ArClassRoom, ArClassRoomGroup, LessonDb.BaseSize);
			pFrmEditClassRoom.EditClassRoom(pClassRoom, pBaseStatus);
			pFrmEditClassRoom.ShowDialog();
		}

		/// <summary>
		/// Saves a class room and then updates ArClassRoom and the matching Gantt row according to
		/// the status captured before the insert. A failed insert is rolled back and returns before
		/// any list or Gantt change.
		/// </summary>
		private void pFrmEditClassRoom_Event_NewClassRoom(ClassRoom pClassRoom)
		{
			
			BaseStatus TempBaseStatus;
			int CC;

			TempBaseStatus = pClassRoom.BaseStatus;

			LessonDb.BeginTransAction();
			if (!LessonDb.InsertClassRoom(pClassRoom))
			{
				LessonDb.RollbackTransAction(out CC);
				return;
			}

			LessonDb.CommitTransAction(out CC);
			if (TempBaseStatus == BaseStatus.New)
			{
				ArClassRoom.Add(pClassRoom);
				AddClassRoomToGant(pClassRoom);
			}

			if (TempBaseStatus == BaseStatus.Changed)
			{
				ChangeClassRoomToGant(pClassRoom);
			}
		
			if (TempBaseStatus == BaseStatus.Deleted)
			{
				ArClassRoom.RemoveAt(GetClassRoomIndex(pClassRoom.ID));
				DeleteClassRoomToGant(pClassRoom);
			}

			pFrmClassRoom.DoFillGrid();

		}

		/// <summary>
		/// The Event value is not inspected; every call opens the class-room group dialog on a new,
		/// empty group.
		/// </summary>
		private void pFrmEditClassRoom_Event_Event(int Event)
		{

			Grupping Temp = new Grupping();
			pFrmEditClassRoomGrupping.DoInit(ArClassRoomGroup, GrouppingRecordType.ClassRoom, LessonDb.BaseSize);
			pFrmEditClassRoomGrupping.EditGrupping(Temp, BaseStatus.New);
			pFrmEditClassRoomGrupping.ShowDialog();
		}

		/// <summary>
		/// Any record type other than ClassRoom is edited in the course group dialog against
		/// ArCourseGroup.
		/// </summary>
		private void pFrmGrupping_Event_Grupping(Grupping pGrupping, GrouppingRecordType RecordType, BaseStatus pBaseStatus)
		{
			if (pBaseStatus == BaseStatus.Deleted)
			{
				pFrmEditGrupping_Event_NewGrupping(pGrupping, RecordType);
				//This was a quick delet with the DEL-KEY.
				return;
			}
			if (RecordType == GrouppingRecordType.ClassRoom)
			{
				pFrmEditClassRoomGrupping.DoInit(ArClassRoomGroup, GrouppingRecordType.ClassRoom, LessonDb.BaseSize);
				pFrmEditClassRoomGrupping.EditGrupping(pGrupping, pBaseStatus);
				pFrmEditClassRoomGrupping.ShowDialog();
			}
			else
			{
				pFrmEditCourseGrupping.DoInit(ArCourseGroup, GrouppingRecordType.Course, LessonDb.BaseSize);
				pFrmEditCourseGrupping.EditGrupping(pGrupping, pBaseStatus);
				pFrmEditCourseGrupping.ShowDialog();
			}
		}

		/// <summary>
		/// Saves a class-room or course group. New and changed groups are validated first, and the
		/// reason for a refusal is shown to the user. GetID stays 0 when the insert fails, and in
		/// that case nothing past the commit runs; it also stops when the commit fails.
		/// </summary>
		private void pFrmEditGrupping_Event_NewGrupping(Grupping pGrupping, GrouppingRecordType RecordType)
		{
			int CC;

			long GetID;

			bool FunctionSuccess;
			BaseStatus TempBaseStatus;

			TempBaseStatus = pGrupping.BaseStatus;
			GetID = 0;

			string sReason;

			if ((pGrupping.BaseStatus == BaseStatus.New) || (pGrupping.BaseStatus == BaseStatus.Changed))
			{
				if (!LessonDb.ValidateGruppingInsert(pGrupping, RecordType, out sReason))
				{
					MessageBox.Show(sReason, GetLocText("FrmMain_Mesg_Error"));
					return;
				}
			}


			LessonDb.BeginTransAction();
			switch(RecordType)
			{
				case GrouppingRecordType.ClassRoom:
				{
					if (LessonDb.InsertClassRoomGroup(pGrupping))
					{
						GetID = pGrupping.ID;
					}
					break;
				}
				case GrouppingRecordType.Course:
				{
					if (LessonDb.InsertCourseGroup(pGrupping))
					{
						GetID = pGrupping.ID;
					}
					break;
				}
			}
			// The commit result is kept because a failed commit must also stop the list updates
			// below.
			FunctionSuccess = LessonDb.CommitTransAction(out CC);
			if ((GetID == 0) || !FunctionSuccess)
			{
				return;
			}
			switch(RecordType)
			{
				case GrouppingRecordType.ClassRoom:
				{
					if (TempBaseStatus == BaseStatus.New)
					{
						ArClassRoomGroup.Add(pGrupping);
					}

					if (TempBaseStatus == BaseStatus.Deleted)
					{
						ArClassRoomGroup.RemoveAt(GetClassRoomGroupIndex(GetID));
					}
					// The open class-room editor is told about the group ID, and the group grid
					// and group list are rebuilt for either status.
					pFrmEditClassRoom.UpdateGrupping(GetID);
					pFrmClassRoomGrupping.DoFillGrid();
					InitClassRoomGroup();
					break;
				}
				case GrouppingRecordType.Course:
				{
					if (TempBaseStatus == BaseStatus.New)
					{
						ArCourseGroup.Add(pGrupping);
					}

					if (TempBaseStatus == BaseStatus.Deleted)
					{
						ArCourseGroup.RemoveAt(GetCourseGroupIndex(GetID));
					}
					
					// The course-side counterpart: the course editor receives the group ID, and
					// the group grid and course tree are rebuilt.
					pFrmEditCourse_NEW.UpdateGrupping(GetID);
					pFrmCourseGrupping.DoFillGrid();
					InitCourseTreeList();
					break;
				}
			}
		}


		private void pFrmCourse_Event_Course(Course pCourse, BaseStatus pBaseStatus)
		{
			if (pBaseStatus == BaseStatus.Deleted)
			{
				// The four member lists are passed as null, because pFrmEditCourse_Event_NewCourse
				// reads them only for New and Changed courses.
				pFrmEditCourse_Event_NewCourse(pCourse, null, null, null, null);
				//This was a quick delet with the DEL-KEY.
				pFrmCourse.DoFillGrid();
				return;
			}

			long ThisCoursePeriodID;
			
			// A new course belongs to the period selected now, while an existing course keeps its
			// own PeriodID.
			if (pBaseStatus == BaseStatus.New)
			{
				ThisCoursePeriodID = GetCurrentPeriodID();
			}
			else
			{
				ThisCoursePeriodID = pCourse.PeriodID;
			}

			pFrmEditCourse_NEW.DoInit(ArCourse, ArCourseGroup, ArTeacher, ArPeriod, ArStudent, LessonDb.BaseSize);
			
			// The dialog opens only when EditCourse accepts the course and period.
			if (pFrmEditCourse_NEW.EditCourse(pCourse, pBaseStatus, ThisCoursePeriodID))
			{
				pFrmEditCourse_NEW.ShowDialog();
				return;
			}
		}

		private void pFrmCourse_Event_DoEvent(int Event, Course pCourse)
		{
			
			// Event 1 shows the lessons of pCourse, and Event 2 rebuilds the course tree.
			if (Event == 1)
			{
				pFrmCourseLesson.DoInit(pCourse);
				pFrmCourseLesson.ShowDialog();
			}

			if (Event == 2)
			{
				InitCourseTreeList();
			}
		}

		/// <summary>
		/// Saves a course together with its student and teacher memberships. The locals ArLesson
		/// and ArStudent hide the form fields of the same names: inside this method they hold only
		/// this course's lessons and students as read from DC, while this.ArLesson is the form's
		/// full lesson list. Deleting a course whose period is Closed is refused before anything is
		/// written.
		/// </summary>
		private void pFrmEditCourse_Event_NewCourse(Course pCourse,
												    ArrayList pArStudentCourse,
													ArrayList pArStudentGroupCourse,
													ArrayList pArTeacherCourse,
													ArrayList pArTeacherGroupCourse)
		{

			int BB, CC;
			BaseStatus TempBaseStatus;
			ArrayList ArLesson;
			ArrayList ArStudent;

			Period DelPeriod;

			ArLesson = new ArrayList();
			ArStudent = new ArrayList();
			
			TempBaseStatus = pCourse.BaseStatus;

			if (TempBaseStatus == BaseStatus.Deleted)
			{
				BB = GetPeriodIndex(pCourse.PeriodID);
				if (BB != -1)
				{
					DelPeriod = (Period) ArPeriod[BB];
					if (DelPeriod.Closed)
					{
						MessageBox.Show(GetLocText("FrmMain_Mesg_TermClosed"),  GetLocText("FrmMain_Mesg_Error"));
						return;
					}
				}
			}
			// The course's lessons and students are read before the transaction and passed to
			// InsertStudentCourse below.
			DC.ReadCourseLesson(pCourse.ID, ArLesson);
			DC.ReadCourseAllStudent(pCourse.ID, ArStudent);
			LessonDb.BeginTransAction();

			if (DC.InsertCourse(pCourse))
			{
				if (TempBaseStatus == BaseStatus.Deleted)
				{
					// The form's own lessons of a deleted course are only marked Deleted here;
					// SaveLesson, called after the commit, writes those marks.
					for (BB = 0; BB < this.ArLesson.Count; BB++)
					{
						Lesson pLesson = (Lesson) this.ArLesson[BB];
						if (pLesson.CourseID == pCourse.ID)
						{
							pLesson.BaseStatus = BaseStatus.Deleted;
						}
					}
					ArCourse.Remove(pCourse);
					// Reset_CourseSort follows each removal from ArCourse, while an addition at
					// 610 inserts into ArCourseSort_ID directly.
					Reset_CourseSort();
					
					InitCourseTreeList();
				}
				if (TempBaseStatus == BaseStatus.New)
				{
					// A new course is listed in memory only when it belongs to the current period,
					// but its memberships are always written.
					if (pCourse.PeriodID == GetCurrentPeriodID())
					{
						ArCourse.Add(pCourse);
						ArCourseSort_ID.Insert(pCourse.ID.ToString(), pCourse);
						
						InitCourseTreeList();
					}
					DC.InsertStudentCourse(pCourse.ID, pArStudentCourse, pArStudentGroupCourse, ArStudent, ArLesson);
					DC.InsertTeacherCourse(pCourse.ID, pArTeacherCourse, pArTeacherGroupCourse);
					
				}
				if (TempBaseStatus == BaseStatus.Changed)
				{
					InitCourseTreeList();
					DC.InsertStudentCourse(pCourse.ID, pArStudentCourse, pArStudentGroupCourse, ArStudent, ArLesson);
					DC.InsertTeacherCourse(pCourse.ID, pArTeacherCourse, pArTeacherGroupCourse);
				}

				// A course saved under another period is dropped from ArCourse, because that list
				// holds only the current period's courses.
				if (pCourse.PeriodID != GetCurrentPeriodID())
				{
					ArCourse.Remove(pCourse);
					Reset_CourseSort();
					InitCourseTreeList();
				}
			}
			LessonDb.CommitTransAction(out CC);

			// Deleted courses have their lessons saved, while other statuses update the course
			// colour.
			if (TempBaseStatus == BaseStatus.Deleted)
			{
				SaveLesson();
			}
			else
			{
				ChangeColorOnCourse(pCourse);
			}
		}

		/// <summary>
		/// Event 1 opens a new course group in the class-room grouping dialog, set up here for
		/// courses with ArCourseGroup. Event 2 refills the course grid, and Event 3 saves lessons.
		/// </summary>
		private void pFrmEditCourse_NEW_Event_Event(int Event)
		{
			if (Event == 1)
			{
				Grupping Temp = new Grupping();
				pFrmEditClassRoomGrupping.DoInit(ArCourseGroup, GrouppingRecordType.Course, LessonDb.BaseSize);
				pFrmEditClassRoomGrupping.EditGrupping(Temp, BaseStatus.New);
				pFrmEditClassRoomGrupping.ShowDialog();
			}
			if (Event == 2)
			{
				pFrmCourse.DoFillGrid();
			}
			if (Event == 3)
			{
				SaveLesson();
			}
		}

		/// <summary>
		/// Finds the lesson with the same ID in the form's list and copies across its teachers and
		/// status. The old teacher list is emptied before being replaced by a shallow ArrayList
		/// copy, so other references to the old list see it empty. Only the first match is changed,
		/// and nothing happens when no ID matches.
		/// </summary>
		private void pFrmEditCourse_NEW_Event_ChangeLesson(Lesson pLesson)
		{
			for (int ThisIndex =0 ; ThisIndex < ArLesson.Count; ThisIndex++)
			{
				Lesson pThisLesson = (Lesson) ArLesson[ThisIndex];
				if (pThisLesson.ID == pLesson.ID)
				{
					pThisLesson.TeacherInLesson.Clear();
					pThisLesson.TeacherInLesson = (ArrayList) pLesson.TeacherInLesson.Clone();
					pThisLesson.BaseStatus = pLesson.BaseStatus;
					return;
				}
			}
		}

		private void pFrmDatabaseConfig_Event_DatabaseConfig(int EventNo)
		{
			// A changed database reloads everything with false, whereas Load passes true.
			if (EventNo == 1)
			{
				//Database has changed.
				LoadDataFromDataBase(false);
			}
		}

		/// <summary>
		/// Event 1 makes pTimeTables the default, stores its name and ID under "DefaultTimeTable",
		/// and redraws the Gantt chart if the form is visible.
		/// </summary>
		private void pFrmLessonTimeMan_Event_DoEvent(int Event, TimeTables pTimeTables)
		{
			if (Event == 1)
			{
				gDefaultTimeTable = pTimeTables;
				ZENDAVO_UserConfig.SetUserConfigValue("DefaultTimeTable",
												   pTimeTables.Name, pTimeTables.ID);
				if (Visible)
				{
					ResizeGant();
				}

			}
			if (Event == 2)
			{
				// Event 2 is handled only when the removed timetable is the current default
				// object; the comparison is by reference. The stored setting is then reset to an
				// empty name and ID -1.
				if (gDefaultTimeTable == pTimeTables)
				{
					gDefaultTimeTable = new TimeTables();
					ZENDAVO_UserConfig.SetUserConfigValue("DefaultTimeTable",
													   "", -1);
					if (Visible)
					{
						ResizeGant();
					}
				}
			}
		}
		

		/// <summary>
		/// Case 1 copies the teachers and status into the matching lesson of ArLesson, the same way
		/// pFrmEditCourse_NEW_Event_ChangeLesson does; case 2 saves the lessons.
		/// </summary>
		private void pFrmCourseLesson_Event_DoEvent(int Event, Lesson pLesson)
		{
			int BB;
			Lesson GetLesson;
			switch (Event)
			{
				case 1:
				{
					for (BB = 0; BB < ArLesson.Count; BB++)
					{
						GetLesson = (Lesson) ArLesson[BB];
						if (GetLesson.ID == pLesson.ID)
						{
							GetLesson.TeacherInLesson.Clear();
							GetLesson.TeacherInLesson = (ArrayList) pLesson.TeacherInLesson.Clone();
							GetLesson.BaseStatus = pLesson.BaseStatus;
							return;
						}
					}
					break;
				}
				case 2:
				{
					SaveLesson();
					break;
				}
			}
		}

		private void pFrmStuTeaImportFile_Event_DoEvent(StuTeaRecordType ScreenType, int EventNo)
		{
			// EventNo is not inspected; after an import, the list of the given type is reread from
			// the database, and only the teacher branch updates the course menu state.
			if (ScreenType == StuTeaRecordType.Teacher)
			{

				pFrmTeacher.DoFillGrid();
				ArTeacher.Clear();
				DC.ReadStuTea(ArTeacher, StuTeaRecordType.Teacher);
				SetCourseMenuEnable();
			}
			if (ScreenType == StuTeaRecordType.Student)
			{
				pFrmStudent.DoFillGrid();
				ArStudent.Clear();
				DC.ReadStuTea(ArStudent, StuTeaRecordType.Student);
			}
		}


		/// <summary>
		/// Event 1 creates a course group and Event 3 creates a period; both then hand the
		/// refreshed lists back to the open import dialog. Event 2 reloads the course groups after
		/// an import.
		/// </summary>
		private void pFrmCourseImportFile_Event_DoEvent(int Event, long PeriodID)
		{
			if (Event == 1)
			{
				Grupping Temp = new Grupping();
				pFrmEditClassRoomGrupping.DoInit(ArCourseGroup, GrouppingRecordType.Course, LessonDb.BaseSize);
				pFrmEditClassRoomGrupping.EditGrupping(Temp, BaseStatus.New);
				pFrmEditClassRoomGrupping.ShowDialog();
				pFrmCourseImportFile.UpdateGroup(ArCourseGroup, ArPeriod, GetCurrentPeriodID());
			}

			if (Event == 3)
			{
				Period pPeriod = new Period();
				pFrmEditPeriod.DoInit(ArPeriod, -1, LessonDb.BaseSize);
				pFrmEditPeriod.EditPeriod(pPeriod, BaseStatus.New);	
				pFrmEditPeriod.ShowDialog();
				pFrmCourseImportFile.UpdateGroup(ArCourseGroup, ArPeriod, GetCurrentPeriodID());
			}
			if (Event == 2)
			{
				this.Cursor = Cursors.WaitCursor;
				ArCourseGroup.Clear();
				LessonDb.ReadCourseGroup(ArCourseGroup);

				// Courses are reloaded and recoloured only when the import targeted the current
				// period, since ArCourse holds no other period's courses.
				if (PeriodID == GetCurrentPeriodID())
				{
					ArCourse.Clear();
					DC.ReadCourse(PeriodID, ArCourse);
					Reset_CourseSort();
					InitCourseTreeList();
					pFrmCourseGrupping.DoFillGrid();
					pFrmCourse.DoFillGrid();
					
					for (int BB = 0; BB < ArCourse.Count; BB++)
					{
						Course pCourse = (Course) ArCourse[BB];
						ChangeColorOnCourse(pCourse);
					}
				}
				this.Cursor = Cursors.Default;
			}
		}

		private void 
			pFrmClassesImportFile_Event_DoEvent(int Event)
		{
			// The Event value is ignored; ArCourse is always reread for the current period.
			ArCourse.Clear();
			DC.ReadCourse(GetCurrentPeriodID(), ArCourse);
		}

		private void 
			pFrmLessonImport_Event_DoEvent(int Event)
		{
			// Event 1 rereads the current period's lessons and rebuilds the Gantt chart from them.
			if (Event == 1)
			{
				ArLesson.Clear();
				DC.ReadLesson(GetCurrentPeriodID(), ArLesson);
				ClearAndInitGant();
			}
		}

		/// <summary>
		/// Event 1 creates a class-room group and refreshes the import dialog's lists. Event 2
		/// merges the rooms read from the database into ArClassRoom by ID. With memory {1:"A"} and
		/// database {1:"A2", 2:"B"}, room 1 is replaced and its Gantt row changed, and room 2 is
		/// appended with a new row. Rooms found only in memory are kept.
		/// </summary>
		private void 
			pFrmClassRoomImportFile_Event_DoEvent(int Event)
		{
			ArrayList ThisArClassRoom;
			if (Event == 1)
			{
				Grupping Temp = new Grupping();
				pFrmEditClassRoomGrupping.DoInit(ArClassRoomGroup, GrouppingRecordType.ClassRoom, LessonDb.BaseSize);
				pFrmEditClassRoomGrupping.EditGrupping(Temp, BaseStatus.New);
				pFrmEditClassRoomGrupping.ShowDialog();
				pFrmClassRoomImportFile.UpdateGroup(ArClassRoomGroup, ArClassRoom);
			}
			if (Event == 2)
			{
				ThisArClassRoom = new ArrayList();
				ClassRoom pClassRoom, pNowClassRoom;
				bool FoundIt;
				ArClassRoomGroup.Clear();
				LessonDb.ReadClassRoomGroup(ArClassRoomGroup);
				InitClassRoomGroup();
				LessonDb.ReadClassRoom(ThisArClassRoom);
				for (int BB = 0; BB < ThisArClassRoom.Count; BB++)
				{
					pClassRoom = (ClassRoom) ThisArClassRoom[BB];
					FoundIt = false;
					for (int AA = 0; AA < ArClassRoom.Count; AA++)
					{
						pNowClassRoom = (ClassRoom) ArClassRoom[AA];
						if (pClassRoom.ID == pNowClassRoom.ID)
						{
							// A matched room is replaced only when its name or group ID differs,
							// so unchanged rows are not redrawn.
							if ((String.Compare(pClassRoom.Name, pNowClassRoom.Name) != 0) || (pClassRoom.GroupNameID != pNowClassRoom.GroupNameID))
							{
								ArClassRoom[AA] = pClassRoom;
								ChangeClassRoomToGant(pClassRoom);
							}
							FoundIt = true;
							break;
						}
					}
					if (!FoundIt)
					{
						ArClassRoom.Add(pClassRoom);
						AddClassRoomToGant(pClassRoom);
					}

				}

				pFrmClassRoomGrupping.DoFillGrid();
				pFrmClassRoom.DoFillGrid();
			}
		}										 

		/// <summary>
		/// For Event 1, runs the import dialog for TypeOfImport on ImportFile and returns that
		/// dialog's gImportSuccess. Any other Event returns true without doing anything.
		/// </summary>
		private bool 
			pImportWizard_Event_DoEvent(int Event, 
							ImportType TypeOfImport, 
							string ImportFile)
		{
			bool ReturnValue = true;
			if (Event == 1)
			{
				Period pPeriod;
				switch (TypeOfImport)
				{
					case ImportType.ClassRoom:
					{

						pFrmClassRoomImportFile.DoInit(ArClassRoomGroup, ArClassRoom);
						pFrmClassRoomImportFile.DoImport(ImportFile);
						pFrmClassRoomImportFile.ShowDialog();
						ReturnValue = pFrmClassRoomImportFile.gImportSuccess;
						break;
					}
					case ImportType.Teacher:
					{
						// The student and teacher import dialogs are created anew on each import,
						// with their handlers attached, while the other import dialogs are reused.
						pFrmStuTeaImportFile = new FrmStuTeaImportFile();
						pFrmStuTeaImportFile.Event_ImportStuTea += new ImportStuTeaHandler(pFrmStuTeaImportFile_Event_ImportStuTea);
						pFrmStuTeaImportFile.Event_DoEvent += new ImportStuTea_DoEvent(pFrmStuTeaImportFile_Event_DoEvent);
						pFrmStuTeaImportFile.DoInit(StuTeaRecordType.Teacher, ArTeacher, LessonDb.BaseSize);
						pFrmStuTeaImportFile.DoImport(ImportFile);
						pFrmStuTeaImportFile.ShowDialog();
						ReturnValue = pFrmStuTeaImportFile.gImportSuccess;
						break;
					}
					case ImportType.TeacherGroup:
					{
						pFrmStuTeaGroupImportFile = new FrmStuTeaGroupImportFile();
						pFrmStuTeaGroupImportFile.Event_DoEvent += new ImportStuTeaGroup_DoEvent(pFrmStuTeaGroupImportFile_Event_DoEvent);
						pFrmStuTeaGroupImportFile.DoInit(StuTeaRecordType.Teacher, ArTeacher, LessonDb.BaseSize);
						pFrmStuTeaGroupImportFile.DoImport(ImportFile);
						pFrmStuTeaGroupImportFile.ShowDialog();
						ReturnValue = pFrmStuTeaGroupImportFile.gImportSuccess;
						break;
					}
					case ImportType.Student:
					{
						pFrmStuTeaImportFile = new FrmStuTeaImportFile();
						pFrmStuTeaImportFile.Event_ImportStuTea += new ImportStuTeaHandler(pFrmStuTeaImportFile_Event_ImportStuTea);
						pFrmStuTeaImportFile.Event_DoEvent += new ImportStuTea_DoEvent(pFrmStuTeaImportFile_Event_DoEvent);
						pFrmStuTeaImportFile.DoInit(StuTeaRecordType.Student, ArStudent, LessonDb.BaseSize);
						pFrmStuTeaImportFile.DoImport(ImportFile);
						pFrmStuTeaImportFile.ShowDialog();
						ReturnValue = pFrmStuTeaImportFile.gImportSuccess;
						break;
					}
					case ImportType.StudentGroup:
					{
						pFrmStuTeaGroupImportFile = new FrmStuTeaGroupImportFile();
						pFrmStuTeaGroupImportFile.Event_DoEvent += new ImportStuTeaGroup_DoEvent(pFrmStuTeaGroupImportFile_Event_DoEvent);
						pFrmStuTeaGroupImportFile.DoInit(StuTeaRecordType.Student, ArStudent, LessonDb.BaseSize);
						pFrmStuTeaGroupImportFile.DoImport(ImportFile);
						pFrmStuTeaGroupImportFile.ShowDialog();
						ReturnValue = pFrmStuTeaGroupImportFile.gImportSuccess;
						break;
					}
					case ImportType.Course:
					{
						// Courses need a period: when none exists, the user is asked to create
						// one, and the import is abandoned with false if the list is still empty
						// afterwards.
						if (ArPeriod.Count == 0)
						{
							pPeriod = new Period();
							MessageBox.Show(GetLocText("FrmMain_Mesg_MissingTerm"), GetLocText("FrmMain_Mesg_Error"));
							pFrmEditPeriod.DoInit(ArPeriod, -1, LessonDb.BaseSize);
							pFrmEditPeriod.EditPeriod(pPeriod, BaseStatus.New);	
							pFrmEditPeriod.ShowDialog();
							if (ArPeriod.Count == 0)
							{
								ReturnValue = false;
								break;
							}
						}
						pFrmCourseImportFile.DoInit(ArCourseGroup, ArPeriod, GetCurrentPeriodID());
						pFrmCourseImportFile.DoImport(ImportFile);
						pFrmCourseImportFile.ShowDialog();
						ReturnValue = pFrmCourseImportFile.gImportSuccess;
						break;
					}
					case ImportType.CourseMember:
					{
						pFrmClassesImportFile.DoInit(ArTeacher, ArStudent, ArPeriod);
						pFrmClassesImportFile.DoImport(ImportFile);
						pFrmClassesImportFile.ShowDialog();
						ReturnValue = pFrmClassesImportFile.gImportSuccess;
						break;
					}
					case ImportType.Lesson:
					{
						pFrmLessonImport.DoInit(ArPeriod, ArClassRoom, ArTeacher);
						pFrmLessonImport.DoImport(ImportFile);
						pFrmLessonImport.ShowDialog();
						ReturnValue = pFrmLessonImport.gImportSuccess;
						break;
					}
				}
			}
			return ReturnValue;
		}
	}
}
