using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClassManager;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace ClassManager.Tests
{
	/// <summary>
	/// The main window as Main builds it, shown, with the windows it opens answered from a timer.
	/// </summary>
	public class FrmMainTests
	{
		/// <summary>
		/// The first start, without a database, goes through the setup to the first term; the
		/// next start finds the database.
		/// </summary>
		[Fact]
		public void FirstStartWithoutDatabaseEndsInSetupAndFirstTerm()
		{
			Language.GetInstance().ChangeLanguage("en");
			NCS_DataBase db = NCS_DataBase.GetInstance();
			string folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lanlevik Data", "SCLS");
			Queue<string> setup = new Queue<string>(new string[] { "buttonTestDatabase", "buttonConfigExecSQL", "buttonOK" });
			FrmMain main;
			using (TestForms.Dialogs dialogs = new TestForms.Dialogs(delegate(Form f)
			{
				if (f is FrmDatabaseConfig && setup.Count > 0)
					TestForms.ClickButton(f, setup.Dequeue());
				else if (f is FrmEditPeriod)
					MainWindow.Term(f, "Term 1", DateTime.Today.AddDays(120));
				else
					return false;
				return true;
			}))
			{
				// No database: none open (closing one never opened reports an error), the sample
				// database's file and the settings file gone.
				db.CloseDB();
				System.IO.File.Delete(System.IO.Path.Combine(folder, "ClassSrv.mdb"));
				System.IO.File.Delete(System.IO.Path.Combine(folder, "ClassManager.Ini"));
				main = new FrmMain();
				main.Show();
				Assert.Equal("Database Configuration", dialogs.Messages[dialogs.Messages.Count - 1]);
			}
			Assert.Empty(setup);
			Assert.True(db.UsingTestDatabase());
			ComboBox terms = (ComboBox)TestForms.Field(main, "comboBoxPeriod");
			Assert.Equal("Term 1", terms.Text);
			// The term's colours show the term was taken up by the chart.
			Assert.Equal(Color.FromArgb(200, 200, 200), ((AxcyvoTia.AxphGantX)TestForms.Field(main, "axphGantX1")).GantBackColor);
			ArrayList groups = new ArrayList();
			db.ReadClassRoomGroup(groups);
			Assert.Equal("Default", ((Grupping)Assert.Single(groups)).Name);
			Assert.True(((MenuItem)TestForms.Field(main, "menuItemClassRoomView")).Enabled);
			main.Close();
			main.Dispose();
			// A second start finds the database the setup stored: no setup, the term kept.
			List<string> messages;
			main = MainWindowTests.StartAgain(out messages);
			Assert.Empty(messages);
			Assert.Equal("Term 1", ((ComboBox)TestForms.Field(main, "comboBoxPeriod")).Text);
			main.Close();
			main.Dispose();
		}

		/// <summary>
		/// The main window on a fresh database, with the default groups it added and the term it
		/// asked for; two rooms, two teachers, a course taught by both (Tina by default) and the
		/// default lesson times' slots stored as plain data, which FrmMain loads by its Refresh.
		/// The calendar shows tomorrow.
		/// </summary>
		sealed class Timetable : IDisposable
		{
			public readonly MainWindow Window = new MainWindow();
			public readonly NCS_DataBase Db;
			public readonly Period Term;
			public readonly ClassRoom Room1 = new ClassRoom(), Room2 = new ClassRoom();
			public readonly StuTea Tina = new StuTea(), Tom = new StuTea();
			public readonly Course Course = new Course();
			public readonly FrmMain Main;
			public readonly AxcyvoTia.AxphGantX Chart;
			public readonly MonthCalendar Calendar;
			public readonly DateTime Day = DateTime.Today.AddDays(1);

			public Timetable()
			{
				int count;
				Db = Window.Db;
				Main = Window.Form;
				Term = (Period)Assert.Single((ArrayList)Window.Field("ArPeriod"));
				Room1.Name = "Room 1";
				Room2.Name = "Room 2";
				Room1.GroupNameID = Room2.GroupNameID = ((Grupping)((ArrayList)Window.Field("ArClassRoomGroup"))[0]).ID;
				Tina.Name = "Tina Teacher";
				Tom.Name = "Tom Teacher";
				ArrayList tables = new ArrayList();
				Db.ReadTimeTables(tables);
				TimeTables times = (TimeTables)tables[0];
				foreach (string slot in new string[] { "0800-0845", "1000-1045", "1100-1145" })
					times.TimeElemets.Add(new TimeTableElement { TimeFrom = slot.Substring(0, 4), TimeTo = slot.Substring(5) });
				times.BaseStatus = BaseStatus.Changed;
				Db.BeginTransAction();
				Assert.True(Db.InsertClassRoom(Room1) && Db.InsertClassRoom(Room2) && Db.InsertTimeTables(times));
				Assert.True(DataCache.GetInstance().InsertStuTea(Tina, StuTeaRecordType.Teacher) && DataCache.GetInstance().InsertStuTea(Tom, StuTeaRecordType.Teacher));
				Course.Name = "Maths";
				Course.PeriodID = Term.ID;
				Course.GroupNameID = ((Grupping)((ArrayList)Window.Field("ArCourseGroup"))[0]).ID;
				Course.DefaultTeacherID = Tina.ID;
				Assert.True(DataCache.GetInstance().InsertCourse(Course));
				DataCache.GetInstance().InsertTeacherCourse(Course.ID, new ArrayList { Tina, Tom }, new ArrayList());
				Db.CommitTransAction(out count);
				Assert.Empty(Window.Click("menuItemRefresh"));

				Chart = (AxcyvoTia.AxphGantX)Window.Field("axphGantX1");
				Calendar = (MonthCalendar)Window.Field("monthCalendar1");
				Calendar.SetDate(Day);
			}

			/// <summary>
			/// The chart's client point of a time of the shown day on a room's row.
			/// </summary>
			public Point At(ClassRoom room, int hour, int minute)
			{
				return TestForms.ChartPoint(Chart, delegate(cyvoTia.IphDataEntity_Tree row) { return row.UserIntegerReference == room.ID; }, Day.AddHours(hour).AddMinutes(minute));
			}

			/// <summary>
			/// The course dragged from the course list and dropped on the chart.
			/// </summary>
			public void Drop(ClassRoom room, int hour, int minute)
			{
				// The course list holds the course under its group.
				TreeListNode node = ((DevExpress.XtraTreeList.TreeList)TestForms.Field(Main, "treeListCourse")).Nodes[0].Nodes[0];
				Assert.Equal(Course.ID, ((Course)node.Tag).ID);
				DataObject data = new DataObject();
				data.SetData(typeof(TreeListNode), node);
				Point p = Chart.PointToScreen(At(room, hour, minute));
				TestForms.Raise(Chart, "OnDragDrop", new DragEventArgs(data, 0, p.X, p.Y, DragDropEffects.Copy, DragDropEffects.Copy));
			}

			/// <summary>
			/// A mouse drag on the chart from one client point to another.
			/// </summary>
			public void Drag(Point from, Point to)
			{
				TestForms.Raise(Chart, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
				TestForms.Raise(Chart, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, (from.X + to.X) / 2, (from.Y + to.Y) / 2, 0));
				TestForms.Raise(Chart, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
				TestForms.Raise(Chart, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
			}

			/// <summary>
			/// A click on the bar at a point, then an item of the chart's right-button menu.
			/// </summary>
			public void Menu(Point bar, string item)
			{
				TestForms.Raise(Chart, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, bar.X, bar.Y, 0));
				TestForms.Raise(Chart, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, bar.X, bar.Y, 0));
				((MenuItem)TestForms.Field(Main, item)).PerformClick();
			}

			/// <summary>
			/// The lessons of the term as the database holds them.
			/// </summary>
			public ArrayList Stored()
			{
				ArrayList lessons = new ArrayList();
				Db._ReadLesson(Term.ID, lessons);
				return lessons;
			}

			public void Dispose()
			{
				Window.Dispose();
			}
		}

		/// <summary>
		/// A course dropped on a room's row becomes a lesson in the lesson-time slot the drop
		/// falls in, stored and drawn. A student the course window adds to the course then is in
		/// the next lesson dropped.
		/// </summary>
		[Fact]
		public void CourseDroppedOnRoomBecomesLessonInDatabaseAndChart()
		{
			using (Timetable t = new Timetable())
			using (TestForms.Dialogs dialogs = new TestForms.Dialogs(delegate(Form f)
			{
				if (!(f is FrmEditCourseNew))
					return false;
				PeopleAndCourseTests.AddEveryone(f);
				TestForms.ClickButton(f, "buttonOK");
				return true;
			}))
			{
				StuTea sam = new StuTea { Name = "Sam Student", StudentLoginName = "sam" };
				Assert.True(DataCache.GetInstance().InsertStuTea(sam, StuTeaRecordType.Student));
				((MenuItem)t.Window.Field("menuItemRefresh")).PerformClick();
				t.Calendar.SetDate(t.Day);
				t.Drop(t.Room1, 10, 5);
				Assert.Empty(dialogs.Messages);
				Lesson stored = (Lesson)Assert.Single(t.Stored());
				Assert.Equal(t.Course.ID, stored.CourseID);
				Assert.Equal(t.Room1.ID, stored.ClassRoomID);
				Assert.Equal(new ClassManagerTool().DateString(t.Day), stored.Date);
				Assert.Equal("1000", stored.TimeFrom);
				Assert.Equal("1045", stored.TimeTo);
				Lesson shown = (Lesson)Assert.Single((ArrayList)TestForms.Field(t.Main, "ArLesson"));
				Assert.Equal(t.Day.AddHours(10).ToString("g"), shown.gte.Start.ToString("g"));
				Assert.Equal(stored.ID, (long)shown.gte.UserIntegerReference);

				DevExpress.XtraTreeList.TreeList courses = (DevExpress.XtraTreeList.TreeList)t.Window.Field("treeListCourse");
				courses.Selection.Add(courses.Nodes[0].Nodes[0]);
				((MenuItem)t.Window.Field("menuItem_Course_Edit")).PerformClick();
				t.Drop(t.Room1, 11, 5);
				Assert.Empty(dialogs.Messages);
				ArrayList students = new ArrayList();
				t.Db.ReadStuTeaInLesson(t.Course.ID, students, StuTeaRecordType.Student, t.Stored().Cast<Lesson>().Single(l => l.TimeFrom == "1100").ID, false);
				Assert.Equal(sam.ID, ((StuTeaInLesson)Assert.Single(students)).StuTeaID);
			}
		}

		/// <summary>
		/// A lesson is moved in time and to another room by dragging its bar, made weekly in its
		/// window, and deleted with its series from the chart's menu.
		/// </summary>
		[Fact]
		public void LessonIsMovedEditedAndDeletedFromTheChart()
		{
			Queue<Form> edited = new Queue<Form>();
			using (Timetable t = new Timetable())
			using (TestForms.Dialogs dialogs = new TestForms.Dialogs(delegate(Form f)
			{
				if (!(f is FrmEditLesson))
					return false;
				((DevExpress.XtraEditors.TimeEdit)TestForms.Field(f, "timeEditTo")).Time = DateTime.Today.AddHours(13);
				((RadioButton)TestForms.Field(f, "radioRecurringWeek")).Checked = true;
				TestForms.ClickButton(f, "buttonOK");
				edited.Enqueue(f);
				return true;
			}))
			{
				t.Drop(t.Room1, 10, 0);
				// A bar dragged an hour to the right moves the lesson in time.
				t.Drag(t.At(t.Room1, 10, 20), t.At(t.Room1, 11, 20));
				Lesson stored = (Lesson)Assert.Single(t.Stored());
				Assert.Equal("1100", stored.TimeFrom);
				Assert.Equal(t.Room1.ID, stored.ClassRoomID);
				// Dragged down onto the next row, it moves to the other room at the same time.
				t.Drag(t.At(t.Room1, 11, 20), t.At(t.Room2, 11, 20));
				stored = (Lesson)Assert.Single(t.Stored());
				Assert.Equal(t.Room2.ID, stored.ClassRoomID);
				Assert.Equal("1100", stored.TimeFrom);
				// A double click opens the lesson window, which makes it a weekly lesson with a new
				// end time: one a week up to the end of the term, and the main window usable again.
				Point bar = t.At(t.Room2, 11, 20);
				TestForms.Raise(t.Chart, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, bar.X, bar.Y, 0));
				Assert.Single(edited);
				Assert.True(t.Main.Enabled);
				ArrayList weekly = t.Stored();
				Assert.Equal((new ClassManagerTool().StringDate(t.Term.DateTo) - t.Day).Days / 7 + 1, weekly.Count);
				foreach (Lesson l in weekly)
					Assert.Equal("1100-1300", l.TimeFrom + "-" + l.TimeTo);
				// The bar clicked is deleted from the chart's menu, with the whole series (Yes).
				t.Menu(bar, "menuItemGanttDeleteLesson");
				Assert.Empty(t.Stored());
				Assert.Empty((ArrayList)TestForms.Field(t.Main, "ArLesson"));
				Assert.Equal(new string[] { Language.GetInstance().Get("FrmMain_Mesg_DeleteLesson") }, dialogs.Messages.ToArray());
			}
		}

		/// <summary>
		/// From the chart's menu a moved lesson is aligned to the slot it starts in, then
		/// dismissed; the course's lessons window gives it the course's other teacher. After a
		/// refresh the chart shows today and draws the lesson when its day is chosen.
		/// </summary>
		[Fact]
		public void LessonIsAlignedDismissedGivenAnotherTeacherAndShownOnItsDay()
		{
			int listed = 0;
			using (Timetable t = new Timetable())
			using (TestForms.Dialogs dialogs = new TestForms.Dialogs(delegate(Form f)
			{
				if (!(f is FrmCourseLesson))
					return false;
				foreach (ListViewItem row in ((ListView)TestForms.Field(f, "listViewLesson")).Items)
				{
					row.Selected = true;
					listed++;
				}
				ComboBox teacher = (ComboBox)TestForms.Field(f, "comboBoxTeacher");
				teacher.SelectedIndex = teacher.FindStringExact("Tom Teacher");
				TestForms.ClickButton(f, "buttonAssign");
				TestForms.ClickButton(f, "buttonClose");
				return true;
			}))
			{
				t.Drop(t.Room1, 10, 5);
				t.Drag(t.At(t.Room1, 10, 20), t.At(t.Room1, 11, 10));
				t.Menu(t.At(t.Room1, 11, 10), "menuItemGanttAlign");
				Lesson stored = (Lesson)Assert.Single(t.Stored());
				Assert.Equal("1100-1145", stored.TimeFrom + "-" + stored.TimeTo);
				t.Menu(t.At(t.Room1, 11, 20), "menuItemGanttDismiss");
				Assert.Equal(4, ((Lesson)Assert.Single(t.Stored())).Status);

				DevExpress.XtraTreeList.TreeList courses = (DevExpress.XtraTreeList.TreeList)TestForms.Field(t.Main, "treeListCourse");
				courses.Selection.Add(courses.Nodes[0].Nodes[0]);
				((MenuItem)TestForms.Field(t.Main, "menuItem_Course_Lessons")).PerformClick();
				Assert.Equal(1, listed);
				ArrayList lessons = new ArrayList();
				DataCache.GetInstance().ReadCourseLesson(t.Course.ID, lessons);
				Assert.Equal(t.Tom.ID, ((StuTeaInLesson)Assert.Single(((Lesson)Assert.Single(lessons)).TeacherInLesson)).StuTeaID);

				((MenuItem)TestForms.Field(t.Main, "menuItemRefresh")).PerformClick();
				Lesson shown = (Lesson)Assert.Single((ArrayList)TestForms.Field(t.Main, "ArLesson"));
				Assert.Equal(DateTime.Today.AddHours(8), t.Chart.Start);
				Assert.Null(shown.gte);
				t.Calendar.SetDate(t.Day);
				Assert.Equal(t.Day.AddHours(8), t.Chart.Start);
				Assert.Equal(t.Day.AddHours(11).ToString("g"), shown.gte.Start.ToString("g"));
				Assert.Empty(dialogs.Messages);
			}
		}

		/// <summary>
		/// Each list window the main window keeps opens again after the user closed it, and
		/// closes for good with the main window.
		/// </summary>
		[Fact]
		public void ListWindowOpensAgainAfterTheUserClosedIt()
		{
			List<FrmBaseView> lists = new List<FrmBaseView>();
			using (MainWindow main = new MainWindow())
			{
				foreach (string[] item in new string[][] {
					new string[] { "menuItemClassRoomView", "pFrmClassRoom" }, new string[] { "menuItemClassRoomGroup", "pFrmClassRoomGrupping" },
					new string[] { "menuItemPeriodView", "pFrmPeriod" }, new string[] { "menuItemTeacher", "pFrmTeacher" },
					new string[] { "menuItemTeacherGR", "pFrmTeacherGroup" }, new string[] { "menuItemStudent", "pFrmStudent" },
					new string[] { "menuItemStudentGR", "pFrmStudentGroup" }, new string[] { "menuItemCourseCourse", "pFrmCourse" },
					new string[] { "menuItemCourseGroup", "pFrmCourseGrupping" }, new string[] { "menuItemLessonTime", "pFrmLessonTimeMan" } })
				{
					FrmBaseView list = (FrmBaseView)main.Field(item[1]);
					main.Click(item[0]);
					Assert.True(list.Visible, item[0]);
					TestForms.ClickButton(list, "buttonClose");
					Assert.False(list.Visible, item[0]);
					main.Click(item[0]);
					Assert.True(list.Visible, item[0]);
					lists.Add(list);
				}
			}
			Assert.All(lists, list => Assert.True(list.IsDisposed));
		}

		/// <summary>
		/// A setting first made in this run (the language) is changed again in it: each
		/// choice is stored where the program reads it at start.
		/// </summary>
		[Fact]
		public void LanguageChosenTwiceInOneRunKeepsTheLastChoice()
		{
			using (MainWindow main = new MainWindow())
			{
				foreach (string[] choice in new string[][] { new string[] { "radioButtonFrench", "fr" }, new string[] { "radioButtonGerman", "de" } })
				{
					Assert.Empty(main.Click("menuItemLanguage", delegate(Form f)
					{
						if (!(f is FrmLanguageSettings))
							return false;
						((RadioButton)TestForms.Field(f, choice[0])).Checked = true;
						TestForms.ClickButton(f, "buttonOK");
						return true;
					}));
					ArrayList stored = new ArrayList();
					main.Db.ReadUserConfig(Environment.UserName.ToUpper(), stored);
					Assert.Equal(choice[1], Assert.Single(stored.Cast<UserConfig.UserConfigItem>(), item => item.KeyField == "SelectedLanguage").ValueString);
				}
			}
		}
	}
}
