/*
 * Loads the scheduling data from the database into the form's shared lists and shows lessons as
 * time items on axphGantX1. LoadDataFromDataBase clears those lists and disables the menus, checks
 * the database, and creates a default classroom group, course group and timetable when none exist.
 * It then calls SetUserConfiguration, which needs ArTimeTables already filled, and reads
 * classrooms, teachers, students and periods. PutLesson draws one lesson and needs ArCourseSort_ID
 * from Reset_CourseSort to find its course. ChangeAllLesson applies an edited lesson to the
 * matching lessons of its recurring series, redraws them through PutLesson and then calls
 * SaveLesson to write every changed lesson.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;


namespace ClassManager
{
	public partial class FrmMain : FrmBaseMain
	{

		#region Real code

		//***** DATABASE / LOAD / SAVE
		private void DisableAll()
		{
			// Exit and database configuration stay enabled, so while everything else is off the
			// user can still quit or point the program at another database.
			menuItemExit.Enabled=true;											
			menuItemConfigDatabase.Enabled=true;				

			toolBarMain.Enabled=false;
			menuItemPrint.Enabled=false; 														
			menuItemClassRoomView.Enabled=false; 											
			menuItemClassRoomGroup.Enabled=false; 										
			menuItemPeriodView.Enabled=false;
			menuItemTeacher.Enabled=false;
			menuItemTeacherGR.Enabled=false;
			menuItemStudent.Enabled=false;
			menuItemStudentGR.Enabled=false;
			menuItemCourseCourse.Enabled=false;
			menuItemCourseGroup.Enabled=false;
			menuItemLessonTime.Enabled=false;
			menuItemRefresh.Enabled=false; 
 
			menuItemReports.Enabled=false;	
			menuItemReportStudent.Enabled=false;
			menuItemReportTeacher.Enabled=false;

			menuItemImportClasses.Enabled=false;
			menuItemImportClassRoom.Enabled=false;
			menuItemImportCourse.Enabled=false;
			menuItemImportLesson.Enabled=false;
			menuItemStudentGRImportFile.Enabled=false;
			menuItemStudentImportFile.Enabled=false;
			menuItemTeacherGRImportFile.Enabled=false;
			menuItemTeacherImportFile.Enabled=false;

			menuItemCleanup.Enabled=false; 										
			menuItemImportWizard.Enabled=false;	

			menuItem_Course_AddNew.Enabled=false; 
			menuItem_Course_Delete.Enabled=false; 
			menuItem_Course_Edit.Enabled=false; 
			menuItem_Course_View.Enabled=false; 		
			menuItem_Course_Lessons.Enabled=false; 

			menuItem_TreeView_AddNew.Enabled=false; 
			menuItem_TreeView_Delete.Enabled=false; 
			menuItem_TreeView_Edit.Enabled=false; 
			menuItem_TreeView_View.Enabled=false; 					
		}
		
		/// <summary>
		/// Turns on the items DisableAll turns off, except exit and database configuration, which
		/// that method leaves on. A menu item that needs loaded data must be added to both methods.
		/// </summary>
		private void EnableAll()
		{
			toolBarMain.Enabled = true;
			menuItemPrint.Enabled = true; 														
			menuItemClassRoomView.Enabled = true; 											
			menuItemClassRoomGroup.Enabled = true; 										
			menuItemPeriodView.Enabled = true;	
			menuItemTeacher.Enabled=true;
			menuItemTeacherGR.Enabled=true;
			menuItemStudent.Enabled = true;
			menuItemStudentGR.Enabled = true;
			menuItemCourseCourse.Enabled=true;
			menuItemCourseGroup.Enabled=true;
			menuItemLessonTime.Enabled=true;
			menuItemRefresh.Enabled=true; 
 
			menuItemReports.Enabled=true;	
			menuItemReportStudent.Enabled=true;
			menuItemReportTeacher.Enabled=true;

			menuItemImportClasses.Enabled=true;
			menuItemImportClassRoom.Enabled=true;
			menuItemImportCourse.Enabled=true;
			menuItemImportLesson.Enabled=true;
			menuItemStudentGRImportFile.Enabled=true;
			menuItemStudentImportFile.Enabled=true;
			menuItemTeacherGRImportFile.Enabled=true;
			menuItemTeacherImportFile.Enabled=true;

			menuItemCleanup.Enabled=true; 										
			menuItemImportWizard.Enabled=true;	

			menuItem_Course_AddNew.Enabled=true; 
			menuItem_Course_Delete.Enabled=true; 
			menuItem_Course_Edit.Enabled=true; 
			menuItem_Course_View.Enabled=true; 		
			menuItem_Course_Lessons.Enabled=true; 

			menuItem_TreeView_AddNew.Enabled=true; 
			menuItem_TreeView_Delete.Enabled=true; 
			menuItem_TreeView_Edit.Enabled=true; 
			menuItem_TreeView_View.Enabled=true; 								
		}


		//***** RESIZE GANT
		private void ResizeGant()
		{		
			// Sets the visible span of axphGantX1 to the day selected in monthCalendar1, from the
			// default timetable's start time to its end time, and then fits treeListCourse under
			// the calendar.
			try 
			{
				if (false==Visible) return;
				if (null==axphGantX1) return;

				DateTime tmpDate;
				string tmpTime;		

				TimeTables defaultTimeTable = new TimeTables();
			
				tmpDate=monthCalendar1.SelectionStart;

				// A stored time of any length other than four characters is replaced by the value
				// a new TimeTables object carries; the end time gets the same check.
				if (gDefaultTimeTable.StartTime.Length!=4) 
					tmpTime=defaultTimeTable.StartTime;
				else
					tmpTime=gDefaultTimeTable.StartTime;

				// The end moment is computed from tmpDate after the start time has been applied to
				// it, not from the bare calendar selection.
				tmpDate=Cst.TimeStringDate(tmpDate, tmpTime);

				if (gDefaultTimeTable.EndTime.Length!=4) 
					tmpTime=defaultTimeTable.EndTime;
				else
					tmpTime=gDefaultTimeTable.EndTime;

				DateTime tmpDateBottom = Cst.TimeStringDate(tmpDate, tmpTime);
						
				axphGantX1.Start = tmpDate;
				axphGantX1.Stop = tmpDateBottom;

				// treeListCourse starts 5 pixels below the calendar and fills the rest of
				// panelRight.
				treeListCourse.Top = monthCalendar1.Bottom + 5;
				treeListCourse.Height = panelRight.Height - treeListCourse.Top;
			} 
			catch (Exception e) 
			{
				// Errors are only logged, so on failure the chart keeps its previous span.
				MyDebug.DoError("ERROR in ResizeGant() :" + (e.Message) + " - Stack:" + e.StackTrace);
			}
		}


		//***** USER CONFIGURATION
		private void SetUserConfiguration()
		{
			// Applies the stored settings of the current Windows user: batch SQL mode, language,
			// default timetable, toolbar and tree view state. The default timetable is looked up
			// in ArTimeTables, so that list must be loaded before this runs.
			string value;
			long retID;

			// Initialise provider settings
			ZENDAVO_UserConfig.ReadUserConfig(Environment.UserName);
			ZENDAVO_Config = Configuration.GetInstance();

			// Fetch value from UserConfig
			value = ZENDAVO_Config.ReadKey("BatchSQL_" + LessonDb.GetProviderString());
			// The key is stored once per database provider. Only an exact, case-sensitive "TRUE"
			// or "FALSE" is used as stored; any other value runs TestBatchSQL and writes the
			// result back, so the test does not run again at the next start.
			if (String.Compare(value,"TRUE")==0)
			{
				LessonDb.SetUseBatchSQL(true);
			}
			else if (String.Compare(value,"FALSE")==0)
			{
				LessonDb.SetUseBatchSQL(false);
			}
			else
			{
				LessonDb.SetUseBatchSQL(LessonDb.TestBatchSQL());
				if (LessonDb.GetUseBatchSQL()==true)
				{
					ZENDAVO_Config.WriteKey("BatchSQL_" + LessonDb.GetProviderString(),"TRUE");
				}
				else
				{
					ZENDAVO_Config.WriteKey("BatchSQL_" + LessonDb.GetProviderString(),"FALSE");
				}
			}

			if (ZENDAVO_UserConfig.GetUserConfigValue("SelectedLanguage", out value, out retID))
			{
				Language lang = Language.GetInstance();

				// Only the first two characters of the stored language value are used, and
				// Substring needs the value to be at least that long.
				value = value.Substring(0,2);
				value = lang.GetDefaultLanguage(value);

				lang.ChangeLanguage(value);

				ChangeHelpLanguage(value);

				AppSup app = AppSup.GetInstance();
				app.UpdateLocalizedText();
			}
			else
			{
				// Both branches end the same way: switch the language, switch the help language,
				// then refresh the localized text through AppSup.
				Language lang = Language.GetInstance();

				value = lang.GetDefaultLanguage("");
				lang.ChangeLanguage(value);

				ChangeHelpLanguage(value);

				AppSup app = AppSup.GetInstance();
				app.UpdateLocalizedText();
			}

			bool DefaultFound=false;  
			bool DefaultDefined=false;

			// The default timetable is stored with its name as the value and its ID in retID, as
			// written below, and the lookup matches on the ID only.
			if (ZENDAVO_UserConfig.GetUserConfigValue("DefaultTimeTable", out value, out retID))
			{
				DefaultDefined=true;
				for (int i=0; i<ArTimeTables.Count;i++)
				{
					TimeTables pTimeTables= (TimeTables)ArTimeTables[i];
					if (pTimeTables.ID==retID)
					{
						gDefaultTimeTable = pTimeTables;
						DefaultFound=true;
						break;					
					}
				}

				
			}
			// When no ID was stored, or the stored ID is not in ArTimeTables, the first timetable
			// becomes the default and is written back. The message appears only when an ID was
			// stored but not found. With an empty list gDefaultTimeTable is left as it was.
			if (DefaultFound==false)
				if (ArTimeTables.Count>0)
				{
					gDefaultTimeTable = (TimeTables)ArTimeTables[0];
					if (DefaultDefined==true) 
						MessageBox.Show(string.Format(GetLocText("FrmMain_Mesg_UnknownTimeTable"), value, gDefaultTimeTable.Name), GetLocText("FrmMain_Mesg_Error"));

					ZENDAVO_UserConfig.SetUserConfigValue("DefaultTimeTable", gDefaultTimeTable.Name, gDefaultTimeTable.ID);
				}


			if (ZENDAVO_UserConfig.GetUserConfigValue("FrmMainToolBarVisible", out value, out retID))
			{
				// On/off flags are stored in retID: 0, which is Convert.ToInt32(false), means
				// hidden, and any other number means shown.
				if (retID==Convert.ToInt32(false))
				{
					toolBarMain.Visible=false;
					menuItemShowToolbar.Checked=false;
				}
				else
				{
					toolBarMain.Visible=true;
					menuItemShowToolbar.Checked=true;
				}	
			} 				

			if (ZENDAVO_UserConfig.GetUserConfigValue("FrmMainToolShowText", out value, out retID))
			{
				
				// PerformClick runs the menu handlers, so the stored state goes through the same
				// code as a user's click. With no key stored, text is shown but the classroom
				// group tree is hidden.
				if (retID==Convert.ToInt32(false))
					menuItemTool_HideText.PerformClick();
				else
					menuItemTool_ShowText.PerformClick();
			} 
			else 
				menuItemTool_ShowText.PerformClick();


			if (ZENDAVO_UserConfig.GetUserConfigValue("FrmMainShowCRGroup", out value, out retID))
			{				
				if (retID==Convert.ToInt32(false))
					menuItem_TreeView_Hide.PerformClick();				
				else
					menuItem_TreeView_Show.PerformClick();				
			} 
			else 
				menuItem_TreeView_Hide.PerformClick();				
		}


		//***** UPDATE GUI
		private void LoadDataFromDataBase(bool ShowConfigDatabase)
		{       
			// Rebuilds all in-memory data. ShowConfigDatabase decides whether the database
			// configuration dialog opens when the database check fails.
			ClassRoom pClassRoom;
			Period pPeriod;

			Grupping pGroup = new Grupping();
			int i;
			int ResultADO=0;
			int select;
			string datestring;
			ArrayList sList = new ArrayList();

			// Every list and the chart tree are emptied first, so loading again does not add
			// duplicate entries.
			DC.ClearAll();

			ArClassRoom.Clear();
			ArClassRoomGroup.Clear();
			ArLesson.Clear();
			ArCourse.Clear();
			ArCourseGroup.Clear();
            ArPeriod.Clear();
            ArTeacher.Clear();
            ArStudent.Clear();
			ArTimeTables.Clear();

			comboBoxPeriod.Items.Clear();
			axphGantX1.ClearTree();
			InitCourseTreeList();

			// The net effect of this pair is that the menus are disabled until the database check
			// below passes.
			EnableAll();
			DisableAll();

			// If the check fails while a connection is open, loading stops with a mismatch
			// message. Without a connection the dialog may be shown modally, followed by
			// TestEmptyTerm. In both cases the menus stay disabled.
			if (false==LessonDb.CheckDatabase(sList))
			{
				bool connection, readonlystate, writestate;
				LessonDb.GetConnectionState(out connection, out readonlystate, out writestate);
				if (connection==true)
				{
					MessageBox.Show(GetLocText("FrmMain_Mesg_DatabaseMismatch"), GetLocText("FrmMain_Mesg_Error"));
					return;
				}

				if (ShowConfigDatabase)
				{
					pFrmDatabaseConfig = new FrmDatabaseConfig();
					pFrmDatabaseConfig.Event_DatabaseConfig += new DatabaseConfig_DoEvent(pFrmDatabaseConfig_Event_DatabaseConfig);
					pFrmDatabaseConfig.DoInit();
					pFrmDatabaseConfig.ShowDialog();
					TestEmptyTerm();
				}
				return;
			} 

			EnableAll();

			// Makes sure at least one classroom group exists. A default group with ID -1 is
			// inserted in its own transaction and the list is read again, so it holds the stored
			// record. pGroup is reused for the course group, and every field it sets is set again
			// there.
			LessonDb.ReadClassRoomGroup(ArClassRoomGroup);
			if (ArClassRoomGroup.Count==0)
			{
				pGroup.ID=-1;
				pGroup.IsDefault=true;
				pGroup.Name=GetLocText("FrmMain_Group_Default");
				pGroup.BaseStatus=BaseStatus.New;
				LessonDb.BeginTransAction();
				LessonDb.InsertClassRoomGroup(pGroup);
				LessonDb.CommitTransAction(out ResultADO);
				LessonDb.ReadClassRoomGroup(ArClassRoomGroup);
			} 

			LessonDb.ReadCourseGroup(ArCourseGroup);
			if (ArCourseGroup.Count==0)
			{
				pGroup.ID=-1;
				pGroup.IsDefault=true;
				pGroup.Name=GetLocText("FrmMain_Group_Default");
				pGroup.BaseStatus=BaseStatus.New;
				LessonDb.BeginTransAction();
				LessonDb.InsertCourseGroup(pGroup);
				LessonDb.CommitTransAction(out ResultADO);
				LessonDb.ReadCourseGroup(ArCourseGroup);
			} 

			// The same default insert for timetables gives SetUserConfiguration a timetable to
			// choose from.
			LessonDb.ReadTimeTables(ArTimeTables);
			if (ArTimeTables.Count==0)
			{
				TimeTables pTimeTables=new TimeTables(); 
				{
					pTimeTables.Name=GetLocText("FrmMain_Group_Default");
					pTimeTables.BaseStatus=BaseStatus.New;
					LessonDb.BeginTransAction();
					LessonDb.InsertTimeTables(pTimeTables);
					LessonDb.CommitTransAction(out ResultADO);
					LessonDb.ReadTimeTables(ArTimeTables);
				}

			} 	

			SetUserConfiguration();

			LessonDb.ReadClassRoom(ArClassRoom);
			for (i=0; i<ArClassRoom.Count; i++)
			{
				pClassRoom=(ClassRoom)ArClassRoom[i];
				AddClassRoomToGant(pClassRoom);
			} 

			DC.ReadStuTea(ArTeacher, StuTeaRecordType.Teacher);
			DC.ReadStuTea(ArStudent, StuTeaRecordType.Student);

			// The selected period is one whose DateFrom..DateTo range contains today. Dates are
			// compared as strings, which matches date order for the fixed-width year-month-day
			// layout PutLesson parses. When several periods match, the last one wins; when none
			// match, the first is selected.
			select=-1;
			
			LessonDb.ReadPeriod(ArPeriod);
			datestring = Cst.DateString(System.DateTime.Now);
			for (i=0; i<ArPeriod.Count; i++)
			{
				pPeriod=(Period)ArPeriod[i];
				comboBoxPeriod.Items.Insert(i, pPeriod.Name);
				if (String.Compare(datestring, pPeriod.DateFrom)>=0 && 
					String.Compare(datestring, pPeriod.DateTo)<=0)
					select=i;
			}
			if (select==-1 && comboBoxPeriod.Items.Count>0)
				select=0;

			if (select!=-1)
				comboBoxPeriod.SelectedIndex=select;

			UpdateClosePeriod();

			SetCourseMenuEnable();

			RefreshTimePlan	();

			AllScreenFillGrid();
		}

		/// <summary>
		/// Rebuilds ArCourseSort_ID with each course stored under its ID as a string. PutLesson
		/// looks courses up by CourseID.ToString(), so this must run again whenever ArCourse
		/// changes, or lessons of new courses will not be drawn.
		/// </summary>
		private void Reset_CourseSort()
		{
			ArCourseSort_ID = new BinSort();
			for (int i=0; i<ArCourse.Count; i++)
			{
				Course pCourse = (Course) ArCourse[i];
				ArCourseSort_ID.Insert(pCourse.ID.ToString(), pCourse);
			}
		}


		//***** IsRecurring
		private bool IsRecurringLesson(string Date1, string Date2, long Recurring)
		{
			// Tells whether the two dates lie on one cycle of Recurring days. Example: 14 days
			// apart with Recurring 7 gives 14 % 7 = 0, so true; 10 days apart gives false. A
			// negative difference also works, because -14 % 7 is 0. Recurring 0 means a single
			// lesson, so only the same day matches.
			DateTime dt1 = Cst.StringDate(Date1);
			DateTime dt2 = Cst.StringDate(Date2);
			TimeSpan ts = dt1 - dt2;
		
			if (Recurring == 0 && ts.Days == 0) return true;
			if (Recurring == 0) return false;
			if ((ts.Days % Recurring) == 0) return true;
		
			return false;
		}
		

		//***** LESSON & COURSE

		private bool PutLesson(Lesson pLesson)
		{
			// Draws one lesson on its classroom's row. It returns true when the lesson is drawn or
			// was already drawn. It returns false when there are no courses, the course is not in
			// ArCourseSort_ID, no row is found, or the date and time strings cannot be parsed.
			cyvoTia.IphDataEntity_GantTime2 gt;
			Course pCourse;
			object o;

			int year, month, day, tHFrom, tMFrom, tHTo, tMTo, TxtClr;
			cyvoTia.IphDataEntity_Tree2 itm;

			// The IsShown guard prevents a lesson from being drawn twice; callers clear IsShown
			// after removing the time item when they want it redrawn.
			if (pLesson.IsShown == true)
				return true;

			if (ArCourse.Count==0) return false;
			pCourse=(Course)ArCourse[0];

			if (ArCourseSort_ID.Find(pLesson.CourseID.ToString(),	out o)==true)
				pCourse=(Course) o;
			else
				return false;  

			itm = null;
			// gTemp_IphDataEntity_Tree is used directly when its UserIntegerReference equals the
			// classroom ID. Otherwise the x field of the matching ClassRoom in ArClassRoom is
			// used.
			if ((gTemp_IphDataEntity_Tree != null) && 
				(gTemp_IphDataEntity_Tree.UserIntegerReference == pLesson.ClassRoomID))
				itm = (cyvoTia.IphDataEntity_Tree2)	gTemp_IphDataEntity_Tree;
			
			if (itm == null) 
			{
				for (int i=0; i<ArClassRoom.Count; i++)
				{
					ClassRoom CR = (ClassRoom) ArClassRoom[i];
					if (CR.ID == pLesson.ClassRoomID)
					{
						itm = (cyvoTia.IphDataEntity_Tree2)CR.x;
						break;
					}
				}
			}

			if (itm == null) return false;
			
			try 
			{
				// Date is read as yyyyMMdd and the times as HHmm, so a TimeFrom of "0915" gives 9
				// and 15. A string that is too short or not numeric throws, and the catch turns
				// that into false.
				year = Convert.ToInt32(pLesson.Date.Substring(0, 4));
				month= Convert.ToInt32(pLesson.Date.Substring(4, 2));
				day  = Convert.ToInt32(pLesson.Date.Substring(6, 2));
				tHFrom = Convert.ToInt32(pLesson.TimeFrom.Substring(0, 2));
				tMFrom = Convert.ToInt32(pLesson.TimeFrom.Substring(2, 2));
				tHTo = Convert.ToInt32(pLesson.TimeTo.Substring (0, 2));
				tMTo = Convert.ToInt32(pLesson.TimeTo.Substring(2, 2));
			} 
			catch (Exception)
			{
				return false;
			}

			axphGantX1.TimeItemTextFont1Color = Color.White; 
			axphGantX1.TimeItemTextFont2Color = Color.Black; 
			
			// Only two text colors are possible: a white course text uses font 1 (white), and any
			// other color uses font 2 (black).
			if (pCourse.TextColor == (Color.White).ToArgb())
			{
				TxtClr=1;
			}
			else
			{
				TxtClr=2;
			}
			
			gt = (cyvoTia.IphDataEntity_GantTime2)	
				axphGantX1.AddGantTime((cyvoTia.IphDataEntity_Tree)itm, 0);
			gt.TimeItemsTextAdd();

			// A dismissed lesson shows the "#!" marker in place of the course name.
			if (pLesson.Status==LessonStatus.Dismissed)
				gt.TimeItemsTextSet(0, "#!", (int)cyvoTia.phGantXPicturePositionConstants.phGantXPPRightUp, 0, TxtClr);
			else
				gt.TimeItemsTextSet(0, pLesson.CourseName, (int) cyvoTia.phGantXPicturePositionConstants.phGantXPPMiddleLeft, 0, TxtClr);


			// Start is moved from the current time one field at a time, each step using the value
			// left by the previous step. If AddMonths clamps the day, the AddDays step still
			// corrects it: a current day of 31 with a target of 15 adds -16 days. Seconds are
			// zeroed.
			gt.Start = System.DateTime.Now;

			gt.Start = gt.Start.AddYears(year - gt.Start.Year);
			gt.Start = gt.Start.AddMonths(month - gt.Start.Month);
			gt.Start = gt.Start.AddDays((double)(day - gt.Start.Day));
			gt.Start = gt.Start.AddHours((double)(tHFrom - gt.Start.Hour));
			gt.Start = gt.Start.AddMinutes((double)(tMFrom - gt.Start.Minute));
			gt.Start = gt.Start.AddSeconds((double)(- gt.Start.Second));

			// Stop copies Start and changes only the hour and minute, so a lesson always ends on
			// its start day; a TimeTo earlier than TimeFrom puts Stop before Start.
			gt.Stop  = gt.Start;

			gt.Stop = gt.Stop.AddHours((double)(tHTo - gt.Stop.Hour));
			gt.Stop = gt.Stop.AddMinutes((double)(tMTo - gt.Stop.Minute));


			// The time item keeps the lesson ID. A new lesson carries -1 here until SaveLesson
			// rewrites the value after its write.
			gt.UserIntegerReference =  Convert.ToInt32(pLesson.ID);
			// BackColor holds an ARGB integer, which is converted to an OLE color and then to the
			// unsigned value the control takes.
			gt.Color = Convert.ToUInt32(ColorTranslator.ToOle(Color.FromArgb (Convert.ToInt32(pCourse.BackColor))));

			pLesson.gte = gt;
			gt.Visible = true;
			pLesson.IsShown = true;
			return true;
		}

		/// <summary>
		/// Repaints every drawn lesson of the course with the course's current colors and name,
		/// then refreshes the chart. Lessons that are not drawn get the new values on their next
		/// PutLesson. A dismissed lesson's "#!" marker is replaced by the course name here.
		/// </summary>
		private void ChangeColorOnCourse(Course pCourse)
		{
			int i, TxtClr;
			Lesson pLesson=new Lesson();
			try
			{
 
				for (i=0; i<ArLesson.Count; i++)
				{
					pLesson=(Lesson)ArLesson[i];
					if (pLesson.IsShown == true && pLesson.CourseID==pCourse.ID)
					{
						pLesson.gte.Color = Convert.ToUInt32(ColorTranslator.ToOle(Color.FromArgb (Convert.ToInt32(pCourse.BackColor))));
						if (pCourse.TextColor == (Color.White).ToArgb())
						{
							TxtClr=1;
						}
						else
						{
							TxtClr=2;
						}
                    
						if (pLesson.CourseID==pCourse.ID)
							pLesson.CourseName=pCourse.Name;

						pLesson.gte.TimeItemsTextSet(0, pLesson.CourseName, (int) cyvoTia.phGantXPicturePositionConstants.phGantXPPMiddleLeft, 0, TxtClr);
					}
				} 

				axphGantX1.Refresh();
			} 
			catch (Exception ee) 
			{
				MyDebug.DoError("ERROR in ChangeColorOnCourse()");
				MyDebug.DoError(ee.Message);
				MyDebug.DoError(ee.Source);
				MyDebug.DoError(ee.ToString());
				MyDebug.DoError(pCourse.BackColor.ToString());
				MyDebug.DoError("LessonID - " + pLesson.ID.ToString() + " IsShown:" + pLesson.IsShown.ToString());
				MyDebug.DoError("------ End of debug");
			}
		}

		/// <summary>
		/// Writes every lesson whose BaseStatus is not NotChanged through DC.InsertLesson. The loop
		/// runs backwards, so RemoveAt for a deleted lesson does not shift entries still to be
		/// visited. A lesson whose write returns false stays in the list unchanged.
		/// </summary>
		private void SaveLesson()
		{
			Lesson pLesson;
			BaseStatus pBaseStatus;
			int i, commit=0;  

			for (i=ArLesson.Count-1; i>=0; i--)
			{
				pLesson=(Lesson)ArLesson[i];
				pBaseStatus=pLesson.BaseStatus;
				if (pBaseStatus!=BaseStatus.NotChanged)
				{
					// A commit comes before every 51st successful write, plus one at the end. With
					// 120 successful writes there are commits after 50 and 100, and the last 20
					// are committed after the loop.
					if (commit>=50)
					{
						commit=0;
						DC.CommitTransAction();
						
					}
					if (DC.InsertLesson(pLesson))
					{
						commit++;
						if (pBaseStatus==BaseStatus.Deleted)
						{
							try 
							{
                                       
								// Removal errors are ignored, so a deleted lesson with no drawn
								// item still leaves the list.
								axphGantX1.RemoveGantTime((cyvoTia.IphDataEntity_GantTime) pLesson.gte);
                   
							} 
							catch (Exception) 
							{
							}
							ArLesson.RemoveAt(i);
						} 
						else
							if  (pLesson.gte!=null)
								pLesson.gte.UserIntegerReference =  Convert.ToInt32(pLesson.ID);
					}
				}
			}
			DC.CommitTransAction();
		}

	/// <summary>
	/// Wraps LessonDb.CheckDepen_Lesson. ErrNo counts the messages shown, and callers pass the same
	/// variable through a whole series, so only the first failing lesson shows a message box.
	/// </summary>
	private bool CheckLesson(long Lesson_ID, ref int ErrNo, BaseStatus pBaseStatus)
	{
		bool Result, tmpFlag;
		string tmpString;  

		Result = LessonDb.CheckDepen_Lesson(Lesson_ID, out tmpString,
			pBaseStatus, out tmpFlag);
		
		if ((Result==false) && (ErrNo==0))
		{                               
			ErrNo ++;
			MessageBox.Show(tmpString, GetLocText("FrmMain_Mesg_Error"));                                               
		}

		return Result;

	}

		/// <summary>
		/// Applies the edited pLesson to the lesson at LessonIndex. Unless OnlyThisLesson is set,
		/// it also applies it to every lesson of the same series from MinDate on, then saves
		/// everything through SaveLesson.
		/// </summary>
		private void ChangeAllLesson(Lesson pLesson, int LessonIndex, bool OnlyThisLesson)
		{
			long iRecurring;
			bool DoCleanupInsert, IsWeekend;

			DateTime StartDate, StopDate, MinDate;

			DayOfWeek w1;

			Lesson pLesson2, pLesson3;
			Course pCourse;
			Period pPeriod = new Period();      

			this.Cursor = Cursors.WaitCursor;
			StuTeaInLesson pStuTeaInLesson;

			int i, ErrNo;
			long PeriodID;

            // Find Period on the Course
			PeriodID = -1;
			// The window for generated lessons is the period of the lesson's course. If that
			// period is not found, a period running from today to tomorrow is used.
			for (i=0; i<ArCourse.Count; i++)
			{
				pCourse=(Course)ArCourse[i];

				if (pCourse.ID==pLesson.CourseID)
				{
					PeriodID=pCourse.PeriodID;
					break;
				}
			}

			// Fetch the periods with that ID
			bool periodIDIsFound=false;
			for (i=0; i<ArPeriod.Count; i++)
			{
				pPeriod=(Period)ArPeriod[i];
				if (pPeriod.ID==PeriodID)
				{
					periodIDIsFound = true;
					break;
				}
			}

			// If no period exist, assign some that always has room for the lesson.
			if (periodIDIsFound==false)
			{
				pPeriod=new Period();
				pPeriod.DateFrom=Cst.DateString(System.DateTime.Now);
				pPeriod.DateTo=Cst.DateString(System.DateTime.Now.AddDays(1));
			}

			ErrNo = 0;
			// If the edited lesson fails the dependency check, nothing is applied, and its status
			// is reset so SaveLesson skips it.
			if (CheckLesson(pLesson.ID, ref ErrNo, pLesson.BaseStatus)==false)
			{
				this.Cursor = Cursors.Default;
				pLesson.BaseStatus=BaseStatus.NotChanged;
				return;
			}

			// pLesson2 is a copy of the stored entry as it was before the edit, and iRecurring is
			// its old recurrence. Series members are matched against this copy.
			pLesson2 = new Lesson((Lesson)ArLesson[LessonIndex]);
			iRecurring = pLesson2.Recurring;
			DoCleanupInsert = false;
          
			// A regenerate is needed only when the recurrence gets denser: single to daily, weekly
			// to daily, or single to weekly. Then the old series is deleted and rebuilt. Every
			// other change updates the existing lessons in place.
			if (pLesson.Recurring == 1 && iRecurring == 0) 
			{                                              
				DoCleanupInsert = true;
			}

			if (pLesson.Recurring == 1 && iRecurring == 7)
			{                                           
				DoCleanupInsert = true;
			}
			if (pLesson.Recurring == 7 && iRecurring == 0) 
			{                                       
				DoCleanupInsert = true;
			}

          
			// These defaults only give the lesson's weekday (w1) and the weekend flag unless the
			// recurrence is 1 or 7. A lesson placed on a weekend keeps weekends in a daily series.
			StartDate = Cst.StringDate(pLesson.Date);
			StartDate = StartDate.AddMinutes(10);
			StopDate = StartDate.AddMinutes(1);
                
			w1 = StartDate.DayOfWeek;  
			IsWeekend=false;
			if (StartDate.DayOfWeek==DayOfWeek.Sunday || StartDate.DayOfWeek==DayOfWeek.Saturday) 
			{
				IsWeekend=true;
			}

			
			// MinDate is the first date the change affects. Once the period has started, it is
			// today for a lesson dated today, tomorrow for a later lesson, and the lesson's own
			// date for an earlier one. Before the period starts, it is DateFrom. Lessons before
			// MinDate are left alone.
			if (String.Compare(Cst.DateString(System.DateTime.Now), pPeriod.DateFrom)>=0)
			{
				if (String.Compare(pLesson.Date, Cst.DateString(System.DateTime.Now))>=0) 
				{
					MinDate=Cst.StringDate(Cst.DateString(System.DateTime.Now));
					if (String.Compare(pLesson.Date, Cst.DateString(System.DateTime.Now))>0) 
						MinDate=MinDate.AddDays(1);
				}
				else
				{
					MinDate=Cst.StringDate(pLesson.Date);
				}
			}
			else
			{
				MinDate=Cst.StringDate(pPeriod.DateFrom);
			}
          
			// For a weekday daily series, two checks at each end move the start forward past a
			// weekend and the stop back off one. Saturday becomes Sunday and then Monday.
			if (pLesson.Recurring == 1)
			{
				StartDate = MinDate;
				StopDate = Cst.StringDate(pPeriod.DateTo);
				if (IsWeekend==false)
				{
					if (StartDate.DayOfWeek==DayOfWeek.Saturday || StartDate.DayOfWeek==DayOfWeek.Sunday) StartDate=StartDate.AddDays(1);
					if (StartDate.DayOfWeek==DayOfWeek.Saturday || StartDate.DayOfWeek==DayOfWeek.Sunday) StartDate=StartDate.AddDays(1);
					if (StopDate.DayOfWeek==DayOfWeek.Saturday || StopDate.DayOfWeek==DayOfWeek.Sunday) StopDate=StopDate.AddDays(-1);
					if (StopDate.DayOfWeek==DayOfWeek.Saturday || StopDate.DayOfWeek==DayOfWeek.Sunday) StopDate=StopDate.AddDays(-1);
				}
			}
			
			// Weekly: the start moves forward to the first day with the lesson's weekday, and the
			// stop moves back to the last such day in the period. A Wednesday lesson with a Friday
			// MinDate starts five days later.
			if (pLesson.Recurring == 7)
			{
				StartDate = MinDate;
				while (w1 != StartDate.DayOfWeek) StartDate = StartDate.AddDays(1);

				StopDate = Cst.StringDate(pPeriod.DateTo);
				while (w1 != StopDate.DayOfWeek) StopDate = StopDate.AddDays(-1);
			}

            MyDebug.DoDebug(">> Change AllLesson");
			MyDebug.DoDebug(string.Format("DoCleanupInsert:{0}, StartDate:{1}, StopDate:{2}, MinDate{3}", DoCleanupInsert.ToString(), StartDate.ToString(), StopDate.ToString(), MinDate.ToString()));
                
			if (OnlyThisLesson == false)
			{
				if (DoCleanupInsert == true) 
				{
                  
					// Marks as Deleted and undraws every matching series lesson on the old cycle
					// from MinDate on, including the stored entry itself when its date qualifies.
					// Lessons that fail the check are set to NotChanged instead.
					for (i=0; i<ArLesson.Count; i++)
					{
						pLesson3=(Lesson)ArLesson[i];
						if (String.Compare(pLesson2.TimeFrom, pLesson3.TimeFrom) == 0 &&
							String.Compare(pLesson2.TimeTo, pLesson3.TimeTo) == 0 &&
							pLesson2.CourseID == pLesson3.CourseID &&
							pLesson2.ClassRoomID == pLesson3.ClassRoomID &&
							pLesson3.BaseStatus!=BaseStatus.Deleted &&
							IsRecurringLesson(pLesson2.Date, pLesson3.Date, iRecurring) &&
							String.Compare(pLesson3.Date, Cst.DateString(MinDate))>=0)
						{
							if (CheckLesson(pLesson3.ID, ref ErrNo, pLesson.BaseStatus)==true)
							{								
								pLesson3.BaseStatus=BaseStatus.Deleted;                              
								pLesson3.IsShown=false;                                 
								axphGantX1.RemoveGantTime((cyvoTia.IphDataEntity_GantTime) pLesson3.gte);
							}
							else
							{
								pLesson3.BaseStatus=BaseStatus.NotChanged;  
							}
						} 
					} 
                  
					// Creates one new lesson per cycle step from StartDate to StopDate, each with
					// ID -1, status New and an empty comment.
					while (StartDate <= StopDate)
					{
						pLesson3 = new Lesson();
						pLesson3.ClassRoomID 		= pLesson.ClassRoomID;
						pLesson3.ClassRoomName 		= pLesson.ClassRoomName;
						pLesson3.CourseID       	= pLesson.CourseID;
						pLesson3.CourseName     	= pLesson.CourseName;
						pLesson3.TimeFrom       	= pLesson.TimeFrom;
						pLesson3.TimeTo         	= pLesson.TimeTo;
						pLesson3.Recurring      	= pLesson.Recurring;
						pLesson3.Date             	= Cst.DateString(StartDate);
						pLesson3.Comment          	= "";
						pLesson3.ID               	= -1;
						pLesson3.Status           	= LessonStatus.NotHeld;
						pLesson3.gte			  	= null;
						pLesson3.BaseStatus       	= BaseStatus.New;              
						pLesson3.TeacherInLesson.Clear();
						// The loop bound and the items both come from pLesson. The same StuTeaInLesson
						// objects are added to each new lesson with LessonID set to -1, not
						// copied.
						for (i=0; i<pLesson.TeacherInLesson.Count;i++)
						{
							pStuTeaInLesson = (StuTeaInLesson)pLesson.TeacherInLesson[i];
							pStuTeaInLesson.LessonID = -1;
							pLesson3.TeacherInLesson.Add(pStuTeaInLesson);
						}

						// A new lesson that PutLesson cannot draw is not added to ArLesson and so
						// is never saved.
						if(PutLesson(pLesson3))
							ArLesson.Add(pLesson3);
                     
						StartDate = StartDate.AddDays((double)pLesson.Recurring);
						// In a weekday daily series a step that lands on Saturday moves on to
						// Monday, one day at a time.
						if (IsWeekend==false && pLesson.Recurring == 1)
						{
							if (StartDate.DayOfWeek==DayOfWeek.Saturday || StartDate.DayOfWeek==DayOfWeek.Sunday) StartDate=StartDate.AddDays((double)pLesson.Recurring);
							if (StartDate.DayOfWeek==DayOfWeek.Saturday || StartDate.DayOfWeek==DayOfWeek.Sunday) StartDate=StartDate.AddDays((double)pLesson.Recurring);
						}
					} 
				}
				else 
				{
                   
					// Each matching lesson that passes the check takes the edited status and
					// fields but keeps its own date. It becomes Deleted when it is off the new
					// cycle, measured from the old stored date. Changing daily to weekly keeps
					// lessons 7 days away and deletes those 3 days away. Changing to 0 deletes all
					// but the same-day lesson.
					for (i=0; i<ArLesson.Count; i++)
					{
						pLesson3=(Lesson)ArLesson[i];
						if (String.Compare(pLesson2.TimeFrom, pLesson3.TimeFrom) == 0 &&
							String.Compare(pLesson2.TimeTo, pLesson3.TimeTo) == 0 &&
							pLesson2.CourseID == pLesson3.CourseID &&
							pLesson2.ClassRoomID == pLesson3.ClassRoomID &&
							pLesson3.BaseStatus!=BaseStatus.Deleted &&
							IsRecurringLesson(pLesson2.Date, pLesson3.Date, iRecurring) &&
							String.Compare(pLesson3.Date, Cst.DateString(MinDate))>=0)
						{
							if (CheckLesson(pLesson3.ID, ref ErrNo, pLesson.BaseStatus)==true)
							{
								pLesson3.BaseStatus=pLesson.BaseStatus;
								if(!IsRecurringLesson(pLesson2.Date, pLesson3.Date, pLesson.Recurring))
									pLesson3.BaseStatus=BaseStatus.Deleted;


								pLesson3.ClassRoomID 		= pLesson.ClassRoomID;
								pLesson3.ClassRoomName 		= pLesson.ClassRoomName;
								pLesson3.CourseID       	= pLesson.CourseID;
								pLesson3.CourseName     	= pLesson.CourseName;
								pLesson3.TimeFrom       	= pLesson.TimeFrom;
								pLesson3.TimeTo         	= pLesson.TimeTo;
								pLesson3.Recurring      	= pLesson.Recurring;
							
								// The item is removed and only a lesson whose status is Changed is
								// drawn again; Deleted lessons stay off the chart until SaveLesson
								// drops them.
								axphGantX1.RemoveGantTime((cyvoTia.IphDataEntity_GantTime) pLesson3.gte);
							
								pLesson3.IsShown=false;
								if (pLesson3.BaseStatus==BaseStatus.Changed) 
									PutLesson(pLesson3);
							}
							else
							{
								pLesson3.BaseStatus=BaseStatus.NotChanged;  
							}
						} 
					} 
				}
			}
			else 
			{
				// The edited object replaces the stored entry with Recurring set to 0, so it
				// leaves its series, and it is redrawn only when its status is Changed.
				if (CheckLesson(pLesson.ID, ref ErrNo, pLesson.BaseStatus)==true)
				{
					axphGantX1.RemoveGantTime((cyvoTia.IphDataEntity_GantTime) pLesson.gte);
					pLesson.Recurring = 0;
					pLesson.IsShown=false;
					ArLesson[LessonIndex] = pLesson;
					if (pLesson.BaseStatus==BaseStatus.Changed) 
						PutLesson(pLesson);
				}
				else
				{
					pLesson.BaseStatus=BaseStatus.NotChanged;  
				}
			}
          
			// Whichever branch ran, this writes every changed lesson and removes the ones marked
			// Deleted from ArLesson.
			SaveLesson();
 
			this.Cursor = Cursors.Default;
		}

		#endregion 

	}
}
