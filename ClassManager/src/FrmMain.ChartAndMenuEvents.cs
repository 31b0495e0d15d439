/*
 * Holds the program entry point and the main form's handlers for the Gantt schedule control, the
 * main menu and the course tree's context menu. Gantt gestures (double clicks, moving a bar to
 * another row, changing its times, dropping a course) are turned into Lesson objects by matching
 * the integer reference stored on each bar or row against ArLesson or ArClassRoom. Changes are
 * then applied through CheckLesson and ChangeAllLesson, and new lessons through PutLesson and
 * SaveLesson. Moves and drops dated before today are refused, and recurring lessons ask for a yes,
 * no or cancel answer first. Menu handlers mostly pass the shared lists to a child form's DoInit
 * before showing it, and each import handler refreshes the database error count after its dialog
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

using System.Diagnostics;
using System.IO;

using DWListViewSort;

using cyvoTia;
using AxcyvoTia;

using ClassManager;

namespace ClassManager
{
	public partial class FrmMain : FrmBaseMain
	{
		#region Main
		/// <summary>
		/// Main Start Prozdure
		/// </summary>
		[STAThread]
		static void Main()
		{
			int InstancesRunning;
			
			try
			{
				// Counts processes that share this program's process name; the count includes this
				// process, so 1 means no other copy is running.
				InstancesRunning = System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length;
			}
			catch
			{
				// If the process list can't be read, the count is taken as 1 so the program still
				// starts.
				InstancesRunning = 1;
			}
			
			try
			{
				if (InstancesRunning == 1) Application.Run(new FrmMain());
            	else
            	{
            		// No form is loaded at this point, so the language object is switched to the
            		// current culture before the localized strings are fetched.
            		Language lang = Language.GetInstance();
            		lang.ChangeLanguage(lang.GetCurrentCulture());
            		MessageBox.Show(lang.Get("FrmMain_Mesg_IsRunning"), lang.Get("FrmMain_Mesg_Error"));
            	}
			}
			catch (Exception exc)
			{
				// Any exception that escapes the form's message loop ends up here and is shown as
				// a plain message before Main returns.
				MessageBox.Show(exc.Message, "Error");
			}
		}
		#endregion
		
		#region Event_Gantt
		private void axphGantX1_OnDblClickGantArea(object sender, AxcyvoTia.IphGantXEvents_OnDblClickGantAreaEvent e)
		{
			Lesson pLesson;
			Period pPeriod;
			
			// Each lesson bar carries its lesson ID in UserIntegerReference; GetLessonFromUI
			// resolves it to the Lesson and its position, which the edit dialog needs along with
			// the current period.
			int iLesson = e.theDataEntity.UserIntegerReference;
			int pos;
			
			if (GetLessonFromUI(iLesson, out pLesson, out pos))
			{
				pPeriod = GetCurrentPeriod();
				pFrmEditLesson.DoInit(ArCourse, ArClassRoom, pLesson, pos, pPeriod, LessonDb.BaseSize);
				pFrmEditLesson.ShowDialog(this);
			}
		}
		
		private void axphGantX1_OnGantTimeChangeRow(object sender, AxcyvoTia.IphGantXEvents_OnGantTimeChangeRowEvent e)
		{
			ClassRoom pClassRoom = null;
			Lesson pLesson, pNewLesson;
			
			// A bar dropped on a group row is refused; only class room rows can take a lesson.
			if (e.theNewRow.TreeNode.UserReference != null && e.theNewRow.TreeNode.UserReference.GetType() == typeof(Grupping))
			{
				MessageBox.Show(GetLocText("FrmMain_Mesg_DropInClassRoom"), GetLocText("FrmMain_Mesg_Error"));
				return;
			}
			
			// Linear search for the room whose ID equals the target row's integer reference.
			// pClassRoom is reset after each miss, so it is null when no room matches, and the
			// move then ends without a message.
			for (int i=0; i < ArClassRoom.Count; i++)
			{
				pClassRoom = (ClassRoom)ArClassRoom[i];
				if (pClassRoom.ID == e.theNewRow.TreeNode.UserIntegerReference)
				{
					break;
				}
				pClassRoom = null;
			}
			
			if (pClassRoom == null)
			{
				return;
			}
			
			int iLesson = e.theDataEntity.UserIntegerReference;
			
			for (int i=0; i < ArLesson.Count; i++)
			{
				pLesson = (Lesson)ArLesson[i];
				if (pLesson.ID == iLesson)
				{
					// The change is made on a copy, so the stored lesson keeps its old room until
					// ChangeAllLesson applies the copy.
					pNewLesson = new Lesson(pLesson);
					pNewLesson.IsShown = false;
					pNewLesson.ClassRoomID = pClassRoom.ID;
					pNewLesson.ClassRoomName = pClassRoom.Name;
					
					// Only an unchanged lesson is promoted to Changed; New or already Changed
					// statuses carry over from the copy.
					if (pLesson.BaseStatus == BaseStatus.NotChanged)
						pNewLesson.BaseStatus = BaseStatus.Changed;
				
					// The original date is compared as text with today's date, both produced by
					// Cst.DateString; a date that sorts earlier counts as past.
					if (String.Compare(pLesson.Date, Cst.DateString(DateTime.Now)) < 0)
					{
						MessageBox.Show(GetLocText("FrmMain_Mesg_CantChangeInPast"), GetLocText("FrmMain_Mesg_Error"));
						return;
					}
				
					bool bChangeAll;
					int pos = 0;
					if (!CheckLesson(pLesson.ID, ref pos, BaseStatus.Changed))
						return;
						
					bChangeAll = true;
					// bChangeAll goes to ChangeAllLesson: Yes sets it false, No leaves it true,
					// and Cancel abandons the move.
					if (pLesson.Recurring > 0) 
					{
						DialogResult dlgRes = MessageBox.Show(GetLocText("FrmMain_Mesg_ChangeAllLesson"), GetLocText("FrmMain_Mesg_ChangeLesson"), MessageBoxButtons.YesNoCancel);
						if (dlgRes == DialogResult.Yes) bChangeAll = false;
						if (dlgRes == DialogResult.Cancel) return;
					}
					
					// i is the lesson's index in ArLesson and is passed on with the modified copy.
					ChangeAllLesson(pNewLesson, i, bChangeAll);
					return;
				}
			}
		}
		
		private void axphGantX1_OnOLEDragOver(object sender, AxcyvoTia.IphGantXEvents_OnOLEDragOverEvent e)
		{
			Point pt = new Point();
			pt.X = e.x;
			pt.Y = e.y;			
			
			// Drag coordinates arrive in screen space. After conversion, a copy effect is offered
			// only to the right of the tree column and below the time scaler, that is, over the
			// bar area.
			pt = this.axphGantX1.PointToClient(pt);
			
			if (pt.X > this.axphGantX1.TreeWidth && pt.Y > this.axphGantX1.ScalerHeight)
				e.dwEffect = Convert.ToInt32(DragDropEffects.Copy);
			else
				e.dwEffect = Convert.ToInt32(DragDropEffects.None);
		}
		
		private void axphGantX1_OnOLEDrop(object sender, AxcyvoTia.IphGantXEvents_OnOLEDropEvent e)
		{
			this.Cursor = Cursors.Default;
			
			cyvoTia.IphDataEntity_Tree pTreeNode;
			Lesson pLesson;
			Course pCourse = new Course();
			Period pPeriod;
			DateTime pDateFrom, pDateTo;
			TimeTableElement pElement;
			string pDropTime;
			int i;
			
			bool bCourse = false;
			
			IDataObject dataObj;
			try
			{
				// If the cast to the WinForms IDataObject throws, the drop is treated as carrying
				// no data and ends with the "drop a course" message below.
				dataObj = (IDataObject)e.dataObj;
			}
			catch (Exception)
			{
				dataObj = null;
			}
			
			// XtraTreeListNode
			//
			if (dataObj != null)
			{
				// Only a dragged tree-list node is read, and its Tag decides the outcome: a Course
				// goes on, a course group is refused at once, and anything else falls through to
				// the message below.
				DevExpress.XtraTreeList.Nodes.TreeListNode tn = (DevExpress.XtraTreeList.Nodes.TreeListNode)dataObj.GetData(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode));

				if (tn != null)
				{
					if (tn.Tag != null)
					{
						if (tn.Tag.GetType() == typeof(Course))
						{
							pCourse = (Course)tn.Tag;
							bCourse = true;
						}

						if (tn.Tag.GetType() == typeof(Grupping))
						{
							MessageBox.Show(GetLocText("FrmMain_Mesg_CantDropCourseGroup"), GetLocText("FrmMain_Mesg_Error"));
							return;
						}
					}
				}
			}
			
			// No correct object dropped
			if (!bCourse)
			{
				MessageBox.Show(GetLocText("FrmMain_Mesg_Drop_a_Course"), GetLocText("FrmMain_Mesg_Error"));
				return;
			}
			
			pPeriod = GetCurrentPeriod();
			if (pPeriod.Closed)
			{
				MessageBox.Show(GetLocText("FrmMain_Mesg_CantCreateInClose"), GetLocText("FrmMain_Mesg_Error"));
				return;
			}
				
			Point pt = new Point();
			pt.X = e.x;
			pt.Y = e.y;
				
			pt = this.axphGantX1.PointToClient(pt);
			
			// Row lookup works in tree coordinates, so the scaler height is subtracted from Y.
			pTreeNode = this.axphGantX1.DataEntityFromYTree(pt.Y - this.axphGantX1.ScalerHeight);
			
			// A drop exactly on a row boundary can find no row; a second lookup two pixels lower
			// handles that case before the drop is refused.
			if (pTreeNode == null)
			{
				pt.Y = pt.Y + 2; // In ranfgebieten nach unten nachgucken
				pTreeNode = this.axphGantX1.DataEntityFromYTree(pt.Y - this.axphGantX1.ScalerHeight);
				if (pTreeNode == null)
				{
					MessageBox.Show(GetLocText("FrmMain_Mesg_DropInClassRoom"), GetLocText("FrmMain_Mesg_Error"));
				    return;
				}
			}
			
			if (pTreeNode.UserReference != null && pTreeNode.UserReference.GetType() == typeof(Grupping))
			{
				MessageBox.Show(GetLocText("FrmMain_Mesg_DropInClassRoom"), GetLocText("FrmMain_Mesg_Error"));
				return;
			}
			
			// A course without a default teacher (ID -1) can't be dropped, because the new
			// lesson's teacher record is built from that ID.
			if (pCourse.DefaultTeacherID == -1)
			{
				MessageBox.Show(GetLocText("FrmMain_Mesg_MissingDefTeacher"), GetLocText("FrmMain_Mesg_Error"));
				return;
			}
			
			// X minus the tree width is a position in the chart area. PixelToDate returns an OLE
			// Automation date, and the end time is first set LessonLength minutes later.
			pDateFrom = DateTime.FromOADate(axphGantX1.PixelToDate(pt.X - this.axphGantX1.TreeWidth));
			pDateTo = pDateFrom.AddMinutes(gDefaultTimeTable.LessonLength);
			
			// Only the date parts are compared, so an earlier time slot on today's date is still
			// accepted.
			if (String.Compare(Cst.DateString(pDateFrom), Cst.DateString(DateTime.Now)) < 0)
			{
				MessageBox.Show(GetLocText("FrmMain_Mesg_CantInsertInPast"), GetLocText("FrmMain_Mesg_Error"));
				return;
			}
			
			pDropTime = Cst.TimeString(pDateFrom);
			// The first timetable element whose TimeTo sorts after the drop time supplies both
			// start and end. For example, with elements 0800–0845 and 0850–0935, a drop at 0900
			// skips the first because 0845 is not after 0900, and the lesson becomes 0850–0935. If
			// no element ends later, the drop time plus LessonLength is kept.
			for (i = 0; i < gDefaultTimeTable.TimeElemets.Count; i++)
			{
				pElement = (TimeTableElement)gDefaultTimeTable.TimeElemets[i];
				
				if (String.Compare(pDropTime, pElement.TimeTo) < 0)
				{
					pDateFrom = Cst.TimeStringDate(pDateFrom, pElement.TimeFrom);
					pDateTo = Cst.TimeStringDate(pDateTo, pElement.TimeTo);
					break;
				}
			}
			
			pLesson = new Lesson();
			// ID -1 and BaseStatus New mark a lesson that is not stored yet; Recurring 0 makes it
			// a single lesson, and gte null means no chart bar exists for it yet.
			pLesson.ID = -1;
			pLesson.CourseID = pCourse.ID;
			pLesson.Date = Cst.DateString(pDateFrom);
			pLesson.TimeFrom = Cst.TimeString(pDateFrom);
			pLesson.TimeTo = Cst.TimeString(pDateTo);
			pLesson.Status = LessonStatus.NotHeld;
			pLesson.Comment = "";
			pLesson.ClassRoomID = pTreeNode.UserIntegerReference;
			pLesson.ClassRoomName = pTreeNode.Text;
			pLesson.CourseName = pCourse.Name;
			pLesson.BaseStatus = BaseStatus.New;
			pLesson.Recurring = 0;
			pLesson.gte = null;
			
			// The course's default teacher becomes the lesson's teacher record. The lesson date
			// and times are digit strings here and are stored as integers.
			StuTeaInLesson pTeaInLesson = new StuTeaInLesson();
			pTeaInLesson.StuTeaID = pCourse.DefaultTeacherID;
			pTeaInLesson.LessonID = -1;
			pTeaInLesson.ClassRoomID = pLesson.ClassRoomID;
			pTeaInLesson.CourseID = pCourse.ID;
			pTeaInLesson.TeacherID = pCourse.DefaultTeacherID;
			pTeaInLesson.LessonDate = Convert.ToInt32(pLesson.Date);
			pTeaInLesson.LessonFrom = Convert.ToInt32(pLesson.TimeFrom);
			pTeaInLesson.LessonTo = Convert.ToInt32(pLesson.TimeTo);
			pTeaInLesson.LessonSnooze = 0;
			pTeaInLesson.LessonStatus = LessonStatus.NotHeld;
			pTeaInLesson.RecordType = StuTeaRecordType.Teacher;
			pTeaInLesson.DTL_Name = "";
			pTeaInLesson.TimeFrom = "";
			pTeaInLesson.TimeTo = "";
			pLesson.TeacherInLesson.Add(pTeaInLesson);
			
			// PutLesson's result decides whether the lesson is added to ArLesson; SaveLesson runs
			// in either case.
			if (PutLesson(pLesson))
				ArLesson.Add(pLesson);
				
			SaveLesson();
		}
		
		private void axphGantX1_OnScalerStringShort(object sender, AxcyvoTia.IphGantXEvents_OnScalerStringShortEvent e)
		{
			// Only the hour and minute of the scaler date are used. They are placed on today's
			// date so that timeEditDummy formats them with its own display mask.
			timeEditDummy.EditValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, e.theDate.Hour, e.theDate.Minute, 0, 0);
			// The first five characters are kept and one leading zero is dropped; for example, a
			// text starting with 08:30 becomes 8:30.
			string temp = timeEditDummy.Text.Substring(0, 5);
			if (temp.StartsWith("0"))
				temp = temp.Substring(1);
			e.theResult = temp;
		}
		
		private void axphGantX1_OnScalerStringLong(object sender, AxcyvoTia.IphGantXEvents_OnScalerStringLongEvent e)
		{
			// The long scaler row gets an empty label.
			e.theResult = "";
		}
		
		private void axphGantX1_OnValueChangedGantTime(object sender, AxcyvoTia.IphGantXEvents_OnValueChangedGantTimeEvent e)
		{
			Lesson pLesson, pNewLesson;
			// Runs after a bar's times have been changed: e.theDataEntity already holds the new
			// Start and Stop, while the stored lesson still has the old values.
			int iLesson = e.theDataEntity.UserIntegerReference;
			
			for (int i=0; i < ArLesson.Count; i++)
			{
				pLesson = (Lesson)ArLesson[i];
				if (pLesson.ID == iLesson)
				{
					// The copy takes the new date and times, and the original stays unchanged so
					// it can be drawn again if the change is refused.
					pNewLesson = new Lesson(pLesson);
					pNewLesson.IsShown = false;
					pNewLesson.Date = Cst.DateString(e.theDataEntity.Start);
					pNewLesson.TimeFrom = Cst.TimeString(e.theDataEntity.Start);
					pNewLesson.TimeTo = Cst.TimeString(e.theDataEntity.Stop);
					
					if (pLesson.BaseStatus == BaseStatus.NotChanged)
						pNewLesson.BaseStatus = BaseStatus.Changed;
				
					// The chart already shows the new position, so each refusal below follows the
					// same revert: remove the moved bar, clear IsShown, and let PutLesson draw the
					// bar again from the unchanged lesson.
					if (String.Compare(pLesson.Date, Cst.DateString(DateTime.Now)) < 0)
					{
						// Not possible, do revert:
						axphGantX1.RemoveGantTime(pLesson.gte);
						pLesson.IsShown = false;
						PutLesson(pLesson); // Do redraw
						
						MessageBox.Show(GetLocText("FrmMain_Mesg_CantChangeInPast"), GetLocText("FrmMain_Mesg_Error"));
						return;
					}
				
					bool bChangeAll;
					int pos = 0;
					
					if (!CheckLesson(pLesson.ID, ref pos, BaseStatus.Changed))
					{
						// Not possible, do revert:
						axphGantX1.RemoveGantTime(pLesson.gte);
						pLesson.IsShown = false;
						PutLesson(pLesson); // Do redraw
						return;
					}
						
					bChangeAll = true;
					if (pLesson.Recurring > 0) 
					{
						DialogResult dlgRes = MessageBox.Show(GetLocText("FrmMain_Mesg_ChangeAllLesson"), GetLocText("FrmMain_Mesg_ChangeLesson"), MessageBoxButtons.YesNoCancel);
						if (dlgRes == DialogResult.Yes) bChangeAll = false;
						
						if (dlgRes == DialogResult.Cancel)
						{
							// Not possible, do revert:
							axphGantX1.RemoveGantTime(pLesson.gte);
							pLesson.IsShown = false;
							PutLesson(pLesson); // Do redraw
							return;
						}
					}
					
					// Only after every check has passed does the copy replace the lesson, through
					// ChangeAllLesson.
					ChangeAllLesson(pNewLesson, i, bChangeAll);
					return;
				}
			}
		}
		
		private void axphGantX1_OnMouseDown(object sender, AxcyvoTia.IphGantXEvents_OnMouseDownEvent e)
		{
			if (e.button == 1)
			{
				if (e.theSubComponent == cyvoTia.TxGantSubComp.xtscTreeView)
				{
					// A click below the last row finds no row; a group row fails GetClassRoom and
					// stays unselected.
					cyvoTia.IphDataEntity_Tree2 pTree2 = (cyvoTia.IphDataEntity_Tree2)this.axphGantX1.GetDataEntityAtTree(e.x, e.y);
					ClassRoom pCr;
					if (pTree2 != null && GetClassRoom(pTree2.UserIntegerReference, out pCr))
					{
						this.axphGantX1.DataEntityList2LevTree.ClearSelections();
						this.axphGantX1.DataEntityList2LevTree.SelectDataEntity(pTree2);
					}
					// The chart is repainted after any left click in the tree, whether or not a
					// room was selected.
					this.axphGantX1.Refresh();
				}
			}
		}
		
		private void axphGantX1_OnMouseUp(object sender, AxcyvoTia.IphGantXEvents_OnMouseUpEvent e)
		{
			if (e.button == 1)
			{
				Point pt;
			
				// Get selected Lesson:
				//
				if (e.theSubComponent == cyvoTia.TxGantSubComp.xtscGantTimes)
				{
					long iLesson;
					int pos;
					Lesson pLesson;
										
					// A context menu opens only when a bar is selected and its ID still resolves
					// to a lesson.
					if (GetSelectLessonID(out iLesson))
					{
						// Does exist ? 
						if (GetLessonFromUI(iLesson, out pLesson, out pos))
						{
							// e.x and e.y are relative to the bar area, so the tree width and
							// scaler height are added to get control coordinates. The point is
							// then mapped to the screen and back into this form's client space,
							// where the menu is shown.
							pt = new Point(e.x + this.axphGantX1.TreeWidth, e.y + this.axphGantX1.ScalerHeight);
							pt = this.axphGantX1.PointToScreen(pt);
							pt = this.PointToClient(pt);
							contextMenuGantt.Show(this, pt);
						}
					}
				}
				
				// Get selected ClassRoom:
				//
				if (e.theSubComponent == cyvoTia.TxGantSubComp.xtscTreeView)
				{
					// In the tree only the scaler lies above the click area, so X is used as it
					// is.
					pt = new Point(e.x, e.y + this.axphGantX1.ScalerHeight);
					pt = this.axphGantX1.PointToScreen(pt);
					pt = this.PointToClient(pt);
					contextMenuTreeView.Show(this, pt);
				}
			}
		}
		
		private void axphGantX1_OnDblClickTree(object sender, AxcyvoTia.IphGantXEvents_OnDblClickTreeEvent e)
		{
			cyvoTia.IphDataEntity_Tree2 pTree2;
			ClassRoom pCr;
			// The position comes from the current cursor and is converted to the chart's client
			// space; double clicks on the time scaler are ignored.
			Point pt = Control.MousePosition;
			
			pt = this.axphGantX1.PointToClient(pt);
			
			if (this.axphGantX1.ScalerHeight > pt.Y)
			{
				return;
			}
			
			// The selection is cleared first, so a double click on a group row or on empty space
			// leaves nothing selected.
			this.axphGantX1.DataEntityList2LevTree.ClearSelections();
						
			pTree2 = (cyvoTia.IphDataEntity_Tree2)this.axphGantX1.GetDataEntityAtTree(pt.X, pt.Y - this.axphGantX1.ScalerHeight);
			
			if (pTree2 != null && GetClassRoom(pTree2.UserIntegerReference, out pCr))
			{
				this.axphGantX1.DataEntityList2LevTree.SelectDataEntity(pTree2);
				this.axphGantX1.Refresh();
				// The room dialog receives the shared room and group lists and edits the chosen
				// room with status Changed.
				pFrmEditClassRoom.DoInit(ArClassRoom, ArClassRoomGroup,LessonDb.BaseSize);
				pFrmEditClassRoom.EditClassRoom(pCr, BaseStatus.Changed);
				pFrmEditClassRoom.ShowDialog();
			}
		}
		#endregion
		#region Menu Events
		private void menuItemImportClassRoom_Click(object sender, System.EventArgs e)
		{
			// All import handlers follow one pattern: DoInit hands the import form the lists it
			// works on, the modal dialog runs, and the error count is refreshed only after the
			// dialog closes.
			pFrmClassRoomImportFile.DoInit(ArClassRoomGroup, ArClassRoom);
			pFrmClassRoomImportFile.ShowDialog();
			LessonDb.RefreshTestErrorCount();
		}
		
		private void menuItemImportCourse_Click(object sender, System.EventArgs e)
		{
			pFrmCourseImportFile.DoInit(ArCourseGroup, ArPeriod, GetCurrentPeriodID());
			pFrmCourseImportFile.ShowDialog();
			LessonDb.RefreshTestErrorCount();
		}
		
		private void menuItemImportClasses_Click(object sender, System.EventArgs e)
		{
			pFrmClassesImportFile.DoInit(ArTeacher, ArStudent, ArPeriod);
			pFrmClassesImportFile.ShowDialog();
			LessonDb.RefreshTestErrorCount();
		}
		
		private void menuItemImportLesson_Click(object sender, System.EventArgs e)
		{
			pFrmLessonImport.DoInit(ArPeriod, ArClassRoom, ArTeacher);
			pFrmLessonImport.ShowDialog();
			LessonDb.RefreshTestErrorCount();
		}
		
		private void menuItemStudentImportFile_Click(object sender, System.EventArgs e)
		{
			// Show the Time File Import from :
			pFrmStuTeaImportFile = new FrmStuTeaImportFile();
			// A new import form is created on each click, and its import and progress events are
			// wired to this form before DoInit. The teacher handler below differs only in record
			// type and list.
			pFrmStuTeaImportFile.Event_ImportStuTea += new ImportStuTeaHandler(pFrmStuTeaImportFile_Event_ImportStuTea);
			pFrmStuTeaImportFile.Event_DoEvent +=new ImportStuTea_DoEvent(pFrmStuTeaImportFile_Event_DoEvent);
			pFrmStuTeaImportFile.DoInit(StuTeaRecordType.Student, ArStudent, LessonDb.BaseSize);	
			pFrmStuTeaImportFile.ShowDialog();
			
			LessonDb.RefreshTestErrorCount();
		}
		
		private void menuItemStudentGRImportFile_Click(object sender, System.EventArgs e)
		{
			// Show the Time File Import from :
			pFrmStuTeaGroupImportFile = new FrmStuTeaGroupImportFile();
			// The group import form is wired to the progress event only.
			pFrmStuTeaGroupImportFile.Event_DoEvent +=new ImportStuTeaGroup_DoEvent(pFrmStuTeaGroupImportFile_Event_DoEvent);
			pFrmStuTeaGroupImportFile.DoInit(StuTeaRecordType.Student, ArStudent, LessonDb.BaseSize);
			pFrmStuTeaGroupImportFile.ShowDialog();
			
			LessonDb.RefreshTestErrorCount();
		}
		
		private void menuItemTeacherImportFile_Click(object sender, System.EventArgs e)
		{
			// Show the Time File Import from :
			pFrmStuTeaImportFile = new FrmStuTeaImportFile();
			pFrmStuTeaImportFile.Event_ImportStuTea += new ImportStuTeaHandler(pFrmStuTeaImportFile_Event_ImportStuTea);
			pFrmStuTeaImportFile.Event_DoEvent +=new ImportStuTea_DoEvent(pFrmStuTeaImportFile_Event_DoEvent);
			pFrmStuTeaImportFile.DoInit(StuTeaRecordType.Teacher, ArTeacher, LessonDb.BaseSize);	
			pFrmStuTeaImportFile.ShowDialog();
			
			LessonDb.RefreshTestErrorCount();
		}
		
		private void menuItemTeacherGRImportFile_Click(object sender, System.EventArgs e)
		{
			// Show the Time File Import from :
			pFrmStuTeaGroupImportFile = new FrmStuTeaGroupImportFile();
			pFrmStuTeaGroupImportFile.Event_DoEvent +=new ImportStuTeaGroup_DoEvent(pFrmStuTeaGroupImportFile_Event_DoEvent);
			pFrmStuTeaGroupImportFile.DoInit(StuTeaRecordType.Teacher, ArTeacher, LessonDb.BaseSize);	
			pFrmStuTeaGroupImportFile.ShowDialog();
			
			LessonDb.RefreshTestErrorCount();
		}
		
		private void menuItemTeacherGRImportDatabase_Click(object sender, System.EventArgs e)
		{
		}
		
		private void menuItemTeacherImportDatabase_Click(object sender, System.EventArgs e)
		{
		}
		
		private void menuItemStudentGRImportDatabase_Click(object sender, System.EventArgs e)
		{
		}
		
		private void menuItemStudentImportDatabase_Click(object sender, System.EventArgs e)
		{
		}
		
		private void menuItemClassRoomView_Click(object sender, System.EventArgs e)
		{
			// View windows are modeless. Each click re-initialises them with the current lists and
			// brings them to the front.
			pFrmClassRoom.DoInit(ArClassRoom, ArClassRoomGroup);
			pFrmClassRoom.Show();
			pFrmClassRoom.BringToFront();
		}
		
		private void menuItemClassRoomGroup_Click(object sender, System.EventArgs e)
		{
			pFrmClassRoomGrupping.DoInit(ArClassRoomGroup, GrouppingRecordType.ClassRoom);
			pFrmClassRoomGrupping.Show();
			pFrmClassRoomGrupping.BringToFront();
		}
		
		private void menuItemCourseGroup_Click(object sender, System.EventArgs e)
		{
			pFrmCourseGrupping.DoInit(ArCourseGroup, GrouppingRecordType.Course);
			pFrmCourseGrupping.Show();
			pFrmCourseGrupping.BringToFront();
		}
		
		private void menuItemCourseCourse_Click(object sender, System.EventArgs e)
		{
			pFrmCourse.DoInit(ArCourse, ArCourseGroup, ArTeacher, GetCurrentPeriod());
			pFrmCourse.Show();
			pFrmCourse.BringToFront();
		}
		
		private void menuItemLessonTime_Click(object sender, System.EventArgs e)
		{
			pFrmLessonTimeMan.DoInit(ArTimeTables, gDefaultTimeTable);
			pFrmLessonTimeMan.Show();
			pFrmLessonTimeMan.BringToFront();
		}
			
		private void menuItemConfigDatabase_Click(object sender, System.EventArgs e)
		{
			pFrmDatabaseConfig = new FrmDatabaseConfig();
			pFrmDatabaseConfig.Event_DatabaseConfig += new DatabaseConfig_DoEvent(pFrmDatabaseConfig_Event_DatabaseConfig);
			pFrmDatabaseConfig.DoInit();
			pFrmDatabaseConfig.ShowDialog();
			
			// Loading Database if current data is empty
			TestEmptyTerm();
		
			// Stop Program if no Datase given
			ConnectionState pConnectionState = this.LessonDb.GetConnectionState();
		
			// If the configuration dialog left no open connection, everything is shut down and the
			// main form closes, which ends the program.
			if (pConnectionState != ConnectionState.Open)
			{
				CloseEveryTing();
				
				// End of Program
				MessageBox.Show(GetLocText("FrmMain_Mesg_NoDatabase"), GetLocText("FrmMain_Mesg_Error"));
				
				// End of Program
				this.Close();
			}
		}
		
		private void menuItemPeriodView_Click(object sender, System.EventArgs e)
		{
			this.pFrmPeriod.DoInit(ArPeriod);
			this.pFrmPeriod.Show();
			this.pFrmPeriod.BringToFront();
		}
		
		private void menuItemPrint_Click(object sender, System.EventArgs e)
		{
			FrmPrint pFrmPrint = new FrmPrint();
			// The print form is given the Gantt control itself.
			pFrmPrint.DoInit(this.axphGantX1);
			pFrmPrint.ShowDialog();
		}
		
		private void menuItemExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		
		private void menuItemRefresh_Click(object sender, System.EventArgs e)
		{
			// The connection is closed and reopened first, so the data is reloaded and the screens
			// refilled over a fresh connection.
			this.LessonDb.CloseDB();
			this.LessonDb.ConnectDB();
			this.LoadDataFromDataBase(false);
			this.AllScreenFillGrid();
		}
		
		private void menuItemShowToolbar_Click(object sender, System.EventArgs e)
		{
			// The check mark mirrors the toolbar's visibility, so both are switched together.
			if (this.menuItemShowToolbar.Checked)
			{
				this.toolBarMain.Visible = false;
				this.menuItemShowToolbar.Checked = false;
			}
			else
			{
				this.toolBarMain.Visible = true;
				this.menuItemShowToolbar.Checked = true;
			}
		}
		
		private void menuItemLanguage_Click(object sender, System.EventArgs e)
		{
			FrmLanguageSettings frmLanguageSettings = new FrmLanguageSettings();
			frmLanguageSettings.ShowDialog();
		}
		#endregion
		#region Course Gantt Grid Events
		// Edits all selected courses
		private void menuItem_Course_Edit_Click(object sender, System.EventArgs e)
		{
			// An empty selection and a selection with no course nodes both end with the same
			// message.
			if (this.treeListCourse.Selection.Count == 0)
			{
				MessageBox.Show(GetLocText("FrmMain_Mesg_NoneSelected"), GetLocText("FrmMain_Mesg_Error"));
				return;
			}
			
			Course pCourse;
			int counter;
			int edited = 0;
			
			for (counter = 0; counter < this.treeListCourse.Selection.Count; counter++)
			{
				DevExpress.XtraTreeList.Nodes.TreeListNode pTn = this.treeListCourse.Selection[counter];
				
				if (pTn.Tag != null)
				{
					if (pTn.Tag.GetType() == typeof(Course))
					{
						edited ++;
						
						pCourse = (Course)pTn.Tag;
						
						// DoInit is repeated before each course, and the modal dialog opens only
						// when EditCourse returns true. Each course is edited under its own
						// PeriodID.
						pFrmEditCourse_NEW.DoInit(ArCourse, ArCourseGroup, ArTeacher, ArPeriod, ArStudent, LessonDb.BaseSize);
						if (pFrmEditCourse_NEW.EditCourse(pCourse, BaseStatus.Changed, pCourse.PeriodID))
						{
							pFrmEditCourse_NEW.ShowDialog();
						}
					}
				}
			}
			
			this.treeListCourse.Selection.Clear();
			
			if (edited == 0)
			{
				MessageBox.Show(GetLocText("FrmMain_Mesg_NoneSelected"), GetLocText("FrmMain_Mesg_Error"));
			}
		}
		
		// Adds a new course
		private void menuItem_Course_AddNew_Click(object sender, System.EventArgs e)
		{
			Course pCourse = new Course();
			
			pFrmEditCourse_NEW.DoInit(ArCourse, ArCourseGroup, ArTeacher, ArPeriod, ArStudent, LessonDb.BaseSize);
			// A new course starts in the period currently chosen.
			if (pFrmEditCourse_NEW.EditCourse(pCourse, BaseStatus.New, GetCurrentPeriodID()))
			{
				pFrmEditCourse_NEW.ShowDialog();
			}
		}
		
		// Deletes all selected courses
		private void menuItem_Course_Delete_Click(object sender, System.EventArgs e)
		{
			if (this.treeListCourse.Selection.Count == 0)
			{
				MessageBox.Show(GetLocText("FrmMain_Mesg_NoneSelected"), GetLocText("FrmMain_Mesg_Error"));
				return;
			}
			
			Course pCourse;
			string aMessage;
			bool bGoOn;
			
			bool bRefresh = false;
			int i;
			int deleted = 0;
			
			for (i = 0; i < this.treeListCourse.Selection.Count; i++)
			{
				DevExpress.XtraTreeList.Nodes.TreeListNode pTn = this.treeListCourse.Selection[i];
				
				if (pTn.Tag != null)
				{
					if (pTn.Tag.GetType() == typeof(Course))
					{
						deleted ++;
						
						pCourse = (Course)pTn.Tag;
						
						// When CheckDepen_Course returns false, the delete is blocked and its
						// message is shown. When it returns true with bGoOn set, the user must
						// confirm before the course is deleted.
						if (LessonDb.CheckDepen_Course(pCourse.ID, out aMessage, out bGoOn))
						{
							if (bGoOn)
							{
								DialogResult pRes = MessageBox.Show(String.Format(GetLocText("FrmMain_Mesg_ContainsLesson"), pCourse.Name), GetLocText("FrmMain_Mesg_DeleteLesson"), MessageBoxButtons.OKCancel);
								if (pRes == DialogResult.Cancel)
								{
									// Cancel leaves the handler at once: courses already marked
									// deleted earlier in this loop stay deleted, and the selection
									// clear and tree refresh below are skipped.
									return;
								}
							}
							
							// The deletion goes through the same handler that receives new or
							// edited courses, with status Deleted and the other arguments null.
							pCourse.BaseStatus = BaseStatus.Deleted;
							pFrmEditCourse_Event_NewCourse(pCourse, null, null, null, null);
							bRefresh = true;
						}
						else
						{
							MessageBox.Show(aMessage, GetLocText("Global_Error"));
						}
					}
				}
			}
			
			this.treeListCourse.Selection.Clear();
			
			// The tree and the course window are rebuilt only when at least one course was
			// deleted.
			if (bRefresh)
			{
				InitCourseTreeList();
				pFrmCourse.DoFillGrid();
			}
			
			if (deleted == 0)
			{
				MessageBox.Show(GetLocText("FrmMain_Mesg_NoneSelected"), GetLocText("FrmMain_Mesg_Error"));
			}
		}
		
		private void menuItem_Course_View_Click(object sender, System.EventArgs e)
		{
			this.menuItemCourseCourse.PerformClick();
		}
		
		private void menuItem_Course_Lessons_Click(object sender, System.EventArgs e)
		{
			if (this.treeListCourse.Selection.Count == 0)
			{
				MessageBox.Show(GetLocText("FrmMain_Mesg_NoneSelected"), GetLocText("FrmMain_Mesg_Error"));
				return;
			}
			
			Course pCourse;
			int counter;
			int viewed = 0;
			
			for (counter = 0; counter < this.treeListCourse.Selection.Count; counter++)
			{
				DevExpress.XtraTreeList.Nodes.TreeListNode pTn = this.treeListCourse.Selection[counter];
				
				if (pTn.Tag != null)
				{
					if (pTn.Tag.GetType() == typeof(Course))
					{
						viewed ++;
						
						pCourse = (Course)pTn.Tag;
						// Each selected course gets its own modal lesson list, one after another.
						this.pFrmCourseLesson.DoInit(pCourse);
						this.pFrmCourseLesson.ShowDialog();
					}
				}
			}
			
			this.treeListCourse.Selection.Clear();
			
			if (viewed == 0)
			{
				MessageBox.Show(GetLocText("FrmMain_Mesg_NoneSelected"), GetLocText("FrmMain_Mesg_Error"));
			}
		}
		#endregion
		#region Gantt Events
		private void menuItemGanttDeleteLesson_Click(object sender, System.EventArgs e)
		{
			Lesson pLesson;
			long iLesson;
			
			if (!GetSelectLessonID(out iLesson))
				return;
					
			int pos;
			
			if (GetLessonFromUI(iLesson, out pLesson, out pos))
			{
				if (GetLessonFromUI(iLesson, out pLesson, out pos))
				{	
					bool bChangeAll = true;
					
					if (pLesson.Recurring > 0) 
					{
						DialogResult dlgRes = MessageBox.Show(GetLocText("FrmMain_Mesg_DeleteAllLesson"), GetLocText("FrmMain_Mesg_DeleteLesson"), MessageBoxButtons.YesNoCancel);
						if (dlgRes == DialogResult.Yes) bChangeAll = false;
						if (dlgRes == DialogResult.Cancel) return;
					}
					
					// Deleted is set on the lesson itself. ChangeAllLesson applies it at pos, with
					// the series flag taken from the answer above.
					pLesson.BaseStatus = BaseStatus.Deleted;
					this.ChangeAllLesson(pLesson, pos, bChangeAll);
				}
			}
		}
		
		private void menuItemGanttDismiss_Click(object sender, System.EventArgs e)
		{
			Lesson pLesson;
			long iLesson;
			
			// Does Exist ?
			if (!GetSelectLessonID(out iLesson))
				return;
					
			int pos;
			
			if (GetLessonFromUI(iLesson, out pLesson, out pos))
			{
				// i only receives CheckLesson's position output; ChangeAllLesson is given pos from
				// GetLessonFromUI.
				int i = 0;
				
				// Check if Lesson to change
				if (CheckLesson(pLesson.ID, ref i, BaseStatus.Changed))
				{
					pLesson.BaseStatus = BaseStatus.Changed;
					// A dismissal is always applied to the whole series.
					pLesson.Status = LessonStatus.Dismissed;
					this.ChangeAllLesson(pLesson, pos, true);
				}
			}
		}
		
		private void menuItemGanttEditLesson_Click(object sender, System.EventArgs e)
		{
			Lesson pLesson;
			Period pPeriod;
			long iLesson;
			
			if (!GetSelectLessonID(out iLesson))
				return;
					
			int pos;
			
			if (GetLessonFromUI(iLesson, out pLesson, out pos))
			{
				// Follows the same path as double-clicking a bar: the lesson, its position and the
				// current period go to the modal edit dialog.
				pPeriod = GetCurrentPeriod();
				pFrmEditLesson.DoInit(ArCourse, ArClassRoom, pLesson, pos, pPeriod, LessonDb.BaseSize);
				pFrmEditLesson.ShowDialog(this);
			}
		}
		#endregion
	}
}
