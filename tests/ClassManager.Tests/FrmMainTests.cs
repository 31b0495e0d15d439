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
		[Fact]
		public void FirstStartWithoutDatabaseEndsInSetupAndFirstTerm()
		{
			// No database: none open, and the sample database's file gone.
			Language.GetInstance().ChangeLanguage("en");
			NCS_DataBase db = NCS_DataBase.GetInstance();
			db.CloseDB();
			System.IO.File.Delete(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lanlevik Data", "SCLS", "ClassSrv.mdb"));
			Queue<string> setup = new Queue<string>(new string[] { "buttonTestDatabase", "buttonConfigExecSQL", "buttonOK" });
			FrmMain main;
			using (TestForms.Dialogs dialogs = new TestForms.Dialogs(delegate(Form f)
			{
				if (f is FrmDatabaseConfig && setup.Count > 0)
					TestForms.ClickButton(f, setup.Dequeue());
				else if (f is FrmEditPeriod)
				{
					((TextBox)TestForms.Field(f, "textName")).Text = "Term 1";
					((MonthCalendar)TestForms.Field(f, "monthCalendarTo")).SetDate(DateTime.Today.AddDays(120));
					TestForms.ClickButton(f, "buttonOK");
				}
				else
					return false;
				return true;
			}))
			{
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
		}

		sealed class Timetable : IDisposable
		{
			public readonly NCS_DataBase Db = TestDatabase.WithGroups();
			public readonly Period Term = new Period();
			public readonly ClassRoom Room1 = new ClassRoom(), Room2 = new ClassRoom();
			public readonly Course Course = new Course();
			public readonly FrmMain Main;
			public readonly AxcyvoTia.AxphGantX Chart;
			public readonly DateTime Day = DateTime.Today.AddDays(1);
			readonly ClassManagerTool Cst = new ClassManagerTool();

			public Timetable()
			{
				int count;
				StuTea teacher = new StuTea();
				teacher.Name = "Tina Teacher";
				Term.Name = "Term";
				Term.DateFrom = Cst.DateString(DateTime.Today.AddDays(-10));
				Term.DateTo = Cst.DateString(DateTime.Today.AddDays(60));
				Room1.Name = "Room 1";
				Room2.Name = "Room 2";
				Room1.GroupNameID = Room2.GroupNameID = TestDatabase.RoomGroup.ID;
				Db.BeginTransAction();
				Assert.True(Db.InsertPeriod(Term) && Db.InsertClassRoom(Room1) && Db.InsertClassRoom(Room2));
				Assert.True(DataCache.GetInstance().InsertStuTea(teacher, StuTeaRecordType.Teacher));
				Course.Name = "Maths";
				Course.PeriodID = Term.ID;
				Course.GroupNameID = TestDatabase.CourseGroup.ID;
				Course.DefaultTeacherID = teacher.ID;
				Assert.True(DataCache.GetInstance().InsertCourse(Course));
				DataCache.GetInstance().InsertTeacherCourse(Course.ID, new ArrayList { teacher }, new ArrayList());
				Db.CommitTransAction(out count);

				Main = new FrmMain();
				Main.Show();
				Chart = (AxcyvoTia.AxphGantX)TestForms.Field(Main, "axphGantX1");
				((MonthCalendar)TestForms.Field(Main, "monthCalendar1")).SetDate(Day);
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
				Main.Close();
				Main.Dispose();
			}
		}

		[Fact]
		public void CourseDroppedOnRoomBecomesLessonInDatabaseAndChart()
		{
			using (TestForms.Dialogs dialogs = new TestForms.Dialogs(delegate(Form f) { return false; }))
			using (Timetable t = new Timetable())
			{
				t.Drop(t.Room1, 10, 5);
				Assert.Empty(dialogs.Messages);
				Lesson stored = (Lesson)Assert.Single(t.Stored());
				Assert.Equal(t.Course.ID, stored.CourseID);
				Assert.Equal(t.Room1.ID, stored.ClassRoomID);
				Assert.Equal(new ClassManagerTool().DateString(t.Day), stored.Date);
				Assert.Equal("1005", stored.TimeFrom);
				Assert.Equal("1050", stored.TimeTo);
				Lesson shown = (Lesson)Assert.Single((ArrayList)TestForms.Field(t.Main, "ArLesson"));
				Assert.Equal(t.Day.AddHours(10).AddMinutes(5).ToString("g"), shown.gte.Start.ToString("g"));
				Assert.Equal(stored.ID, (long)shown.gte.UserIntegerReference);
			}
		}

		[Fact]
		public void LessonIsMovedEditedAndDeletedFromTheChart()
		{
			Queue<Form> edited = new Queue<Form>();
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
			using (Timetable t = new Timetable())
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
				Assert.Equal(9, weekly.Count);
				foreach (Lesson l in weekly)
					Assert.Equal("1100-1300", l.TimeFrom + "-" + l.TimeTo);
				// The bar clicked is deleted from the chart's menu, with the whole series (Yes).
				TestForms.Raise(t.Chart, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, bar.X, bar.Y, 0));
				TestForms.Raise(t.Chart, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, bar.X, bar.Y, 0));
				((MenuItem)TestForms.Field(t.Main, "menuItemGanttDeleteLesson")).PerformClick();
				Assert.Empty(t.Stored());
				Assert.Empty((ArrayList)TestForms.Field(t.Main, "ArLesson"));
				Assert.Equal(new string[] { Language.GetInstance().Get("FrmMain_Mesg_DeleteLesson") }, dialogs.Messages.ToArray());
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
		/// A setting first made in this session (the language) is changed again in it: each
		/// choice is stored where the program reads it at start.
		/// </summary>
		[Fact]
		public void LanguageChosenTwiceInOneSessionKeepsTheLastChoice()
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

		/// <summary>
		/// The import wizard, from the main window: a student whose only login is the student
		/// login name (the sixth field) goes in with it.
		/// </summary>
		[Fact]
		public void StudentWithOnlyAStudentLoginNameIsImported()
		{
			string file = System.IO.Path.GetTempFileName();
			System.IO.File.WriteAllText(file, "\"Carl Ek\",\"S1\",\"\",\"\",\"\",\"cek\"\n");
			using (MainWindow main = new MainWindow())
			{
				Assert.Empty(main.Click("menuItemImportWizard", delegate(Form f)
				{
					if (!(f is FrmImportWizard))
						return false;
					((CheckBox[])TestForms.Field(f, "checkBoxType"))[(int)ImportType.Student].Checked = true;
					((TextBox[])TestForms.Field(f, "textBoxFile"))[(int)ImportType.Student].Text = file;
					TestForms.ClickButton(f, "buttonImportAll");
					TestForms.ClickButton(f, "buttonClose");
					return true;
				}));
				StuTea student = (StuTea)Assert.Single((ArrayList)main.Field("ArStudent"));
				Assert.Equal("Carl Ek", student.Name);
				DataCache.GetInstance().ClearAll();
				ArrayList stored = new ArrayList();
				DataCache.GetInstance().ReadStuTea(stored, StuTeaRecordType.Student);
				Assert.Equal("cek", ((StuTea)Assert.Single(stored)).StudentLoginName);
			}
			System.IO.File.Delete(file);
		}
	}
}
