using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using ClassManager;
using Xunit;

namespace ClassManager.Tests
{
	/// <summary>
	/// Classrooms, classroom groups, terms and the clean-up of closed terms, from the main window:
	/// its menu items, the room tree's menu and the list windows it keeps, whose edit windows it
	/// opens and stores itself. Courses and lessons that a step needs are put in the database.
	/// </summary>
	public class RoomAndTermTests
	{
		static readonly Language L = Language.GetInstance();

		/// <summary>
		/// Answers an edit window of type T: fills it and presses OK; a window expected to refuse
		/// is closed after that.
		/// </summary>
		static Func<Form, bool> Ok<T>(Action<Form> fill, bool refused = false)
		{
			return delegate(Form f)
			{
				if (!(f is T))
					return false;
				fill(f);
				TestForms.ClickButton(f, "buttonOK");
				if (refused)
					f.Close();
				return true;
			};
		}

		/// <summary>
		/// Answers the room window with a name, a key and the index of a group.
		/// </summary>
		static Func<Form, bool> Room(string name, string key, int group = 0, bool refused = false)
		{
			return Ok<FrmEditClassRoom>(delegate(Form f)
			{
				TestForms.Fill(f, "textName", name);
				TestForms.Fill(f, "textAltKey", key);
				((ComboBox)TestForms.Field(f, "comboBoxGrupping")).SelectedIndex = group;
			}, refused);
		}

		/// <summary>
		/// The text of the chart's row for a room, or null when the chart shows none.
		/// </summary>
		static string ChartRow(MainWindow main, long id, bool rightClick = false)
		{
			AxcyvoTia.AxphGantX chart = (AxcyvoTia.AxphGantX)main.Field("axphGantX1");
			for (int y = 0; y < 500; y++)
			{
				cyvoTia.IphDataEntity_Tree row = chart.DataEntityFromYTree(y);
				if (row == null || row.UserIntegerReference != id)
					continue;
				if (rightClick)
					TestForms.Raise(chart, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, y + chart.ScalerHeight, 0));
				return row.Text;
			}
			return null;
		}

		/// <summary>
		/// A course in the term, put in the database.
		/// </summary>
		static Course CourseIn(MainWindow main, Period term)
		{
			int count;
			Course course = new Course { Name = "Maths", PeriodID = term.ID, GroupNameID = ((Grupping)((ArrayList)main.Field("ArCourseGroup"))[0]).ID };
			main.Db.BeginTransAction();
			Assert.True(DataCache.GetInstance().InsertCourse(course));
			main.Db.CommitTransAction(out count);
			return course;
		}

		/// <summary>
		/// A room added from the tree's menu and shown in the chart; opened from the tree's menu,
		/// its list edits it through FrmMain; edited and deleted from the tree's menu after a right
		/// click on its row. The database, ArClassRoom, the chart and the list follow each step.
		/// </summary>
		[Fact]
		public void ClassRoomIsAddedEditedAndDeletedFromTheMainWindow()
		{
			using (MainWindow main = new MainWindow())
			{
				ArrayList rooms = (ArrayList)main.Field("ArClassRoom");
				Assert.Empty(main.Click("menuItem_TreeView_AddNew", Room("Room 7", "R7")));
				ClassRoom room = (ClassRoom)Assert.Single(rooms);
				Assert.Equal("Room 7", ChartRow(main, room.ID));
				ClassRoom stored = (ClassRoom)Assert.Single(TestForms.Stored(l => main.Db.ReadClassRoom(l)));
				Assert.Equal(room.ID, stored.ID);
				Assert.Equal("R7", stored.AltKey);

				main.Click("menuItem_TreeView_View");
				FrmClassRoom list = (FrmClassRoom)main.Field("pFrmClassRoom");
				Assert.Equal(new[] { "Room 7|R7|Default" }, TestForms.Rows(list));
				TestForms.Select(list, "Room 7");
				Assert.Empty(TestForms.Press(list, "buttonEdit", Room("Room 8", "R7")));
				Assert.Equal("Room 8", ChartRow(main, room.ID));
				Assert.Equal(new[] { "Room 8|R7|Default" }, TestForms.Rows(list));
				Assert.Equal("Room 8", ((ClassRoom)Assert.Single(TestForms.Stored(l => main.Db.ReadClassRoom(l)))).Name);

				ChartRow(main, room.ID, true);
				Assert.Empty(main.Click("menuItem_TreeView_Edit", Room("Room 8", "R8")));
				Assert.Equal(new[] { "Room 8|R8|Default" }, TestForms.Rows(list));
				Assert.Equal("R8", ((ClassRoom)Assert.Single(TestForms.Stored(l => main.Db.ReadClassRoom(l)))).AltKey);
				Assert.Empty(main.Click("menuItem_TreeView_Delete"));
				Assert.Empty(rooms);
				Assert.Null(ChartRow(main, room.ID));
				Assert.Empty(TestForms.Rows(list));
				Assert.Empty(TestForms.Stored(l => main.Db.ReadClassRoom(l)));
			}
		}

		/// <summary>
		/// The edit window refuses a room whose name (in its group) or key is taken, or that has
		/// no name; a room with a lesson is refused by the tree's menu and by the list.
		/// </summary>
		[Fact]
		public void TakenNameOrKeyAndRoomWithLessonAreRefused()
		{
			using (MainWindow main = new MainWindow())
			{
				main.Tool("toolBarButtonClassRoom");
				FrmClassRoom list = (FrmClassRoom)main.Field("pFrmClassRoom");
				Assert.Empty(TestForms.Press(list, "buttonAdd", Room("Lab", "L1")));
				foreach (string[] room in new[] { new[] { "Lab", "" }, new[] { "Lab 2", "L1" }, new[] { " ", "" } })
					Assert.Equal(new[] { L.Get("Global_Error") }, TestForms.Press(list, "buttonAdd", Room(room[0], room[1], 0, true)));
				Assert.Single(TestForms.Stored(l => main.Db.ReadClassRoom(l)));
				Assert.Empty(TestForms.Press(list, "buttonAdd", Room("Lab 2", "L2")));

				int count;
				ClassRoom lab = (ClassRoom)((ArrayList)main.Field("ArClassRoom"))[0];
				Lesson lesson = new Lesson { CourseID = CourseIn(main, (Period)((ArrayList)main.Field("ArPeriod"))[0]).ID, ClassRoomID = lab.ID, Date = new ClassManagerTool().DateString(DateTime.Today), TimeFrom = "1000", TimeTo = "1045" };
				Assert.True(DataCache.GetInstance().InsertLesson(lesson));
				main.Db.CommitTransAction(out count);

				ChartRow(main, lab.ID, true);
				Assert.Equal(new[] { L.Get("FrmMain_Mesg_CantDelClassRoom") }, main.Click("menuItem_TreeView_Delete"));
				TestForms.Select(list, "Lab", "Lab 2");
				Assert.Equal(new[] { L.Get("Global_Error") }, TestForms.Press(list, "buttonDelete"));
				Assert.Equal(new[] { "Lab|L1|Default" }, TestForms.Rows(list));
				Assert.Equal("Lab", ChartRow(main, lab.ID));
				Assert.Equal(lab.ID, ((ClassRoom)Assert.Single(TestForms.Stored(l => main.Db.ReadClassRoom(l)))).ID);
			}
		}

		/// <summary>
		/// A classroom group is added and renamed from its list and offered to rooms; a taken
		/// name is refused; it is not deleted while it holds a room, the default group never.
		/// </summary>
		[Fact]
		public void ClassRoomGroupIsKeptWhileItHoldsARoom()
		{
			using (MainWindow main = new MainWindow())
			{
				ArrayList groups = (ArrayList)main.Field("ArClassRoomGroup");
				main.Click("menuItemClassRoomGroup");
				FrmGrupping list = (FrmGrupping)main.Field("pFrmClassRoomGrupping");
				Assert.Empty(TestForms.Press(list, "buttonAdd", Ok<FrmEditGrupping>(f => TestForms.Fill(f, "textName", "Building B"))));
				Assert.Equal(new[] { L.Get("FrmEditGrupping_Mesg_Error") }, TestForms.Press(list, "buttonAdd", Ok<FrmEditGrupping>(f => TestForms.Fill(f, "textName", "Building B"), true)));
				TestForms.Select(list, "Building B");
				Assert.Empty(TestForms.Press(list, "buttonEdit", Ok<FrmEditGrupping>(f => TestForms.Fill(f, "textName", "Building C"))));
				Assert.Equal(2, groups.Count);
				Grupping building = (Grupping)groups[1];
				Assert.Equal("Building C", building.Name);
				Assert.Contains(TestForms.Stored(l => main.Db.ReadClassRoomGroup(l)).ToArray(), g => ((Grupping)g).ID == building.ID && ((Grupping)g).Name == "Building C");

				Assert.Empty(main.Click("menuItem_TreeView_AddNew", Room("Room 1", "", 1)));
				ClassRoom room = (ClassRoom)((ArrayList)main.Field("ArClassRoom"))[0];
				Assert.Equal(building.ID, room.GroupNameID);
				TestForms.Select(list, "Building C");
				Assert.Equal(new[] { L.Get("Global_Error") }, TestForms.Press(list, "buttonDelete"));
				Assert.Equal(2, TestForms.Stored(l => main.Db.ReadClassRoomGroup(l)).Count);

				ChartRow(main, room.ID, true);
				Assert.Empty(main.Click("menuItem_TreeView_Delete"));
				TestForms.Select(list, "Default", "Building C");
				Assert.Equal(new[] { L.Get("Global_Error") }, TestForms.Press(list, "buttonDelete"));
				Assert.True(((Grupping)Assert.Single(groups)).IsDefault);
				Assert.True(((Grupping)Assert.Single(TestForms.Stored(l => main.Db.ReadClassRoomGroup(l)))).IsDefault);
				Assert.Single(TestForms.Rows(list));
			}
		}

		/// <summary>
		/// A term is added (OK waits for a name), renamed and chosen in the term box, which
		/// brings that term's courses; deleted from the list unless it has a course.
		/// </summary>
		[Fact]
		public void TermIsAddedEditedChosenAndDeletedUnlessItHasACourse()
		{
			using (MainWindow main = new MainWindow())
			{
				ArrayList terms = (ArrayList)main.Field("ArPeriod");
				ComboBox box = (ComboBox)main.Field("comboBoxPeriod");
				Course maths = CourseIn(main, (Period)terms[0]);
				main.Tool("toolBarButtonPeriod");
				FrmPeriod list = (FrmPeriod)main.Field("pFrmPeriod");
				Assert.True(list.Visible);
				bool okWithoutName = true;
				DateTime from = DateTime.Today.AddDays(200);
				Assert.Empty(TestForms.Press(list, "buttonAdd", delegate(Form f)
				{
					if (!(f is FrmEditPeriod))
						return false;
					okWithoutName = ((Button)TestForms.Field(f, "buttonOK")).Enabled;
					TestForms.ClickButton(f, "buttonOK");
					((MonthCalendar)TestForms.Field(f, "monthCalendarFrom")).SetDate(from);
					return MainWindow.Term(f, "Spring", from.AddDays(90));
				}));
				Assert.False(okWithoutName);
				Assert.Equal(2, TestForms.Stored(l => main.Db.ReadPeriod(l)).Count);
				Period spring = (Period)terms[1];
				Assert.Equal(new ClassManagerTool().DateString(from), spring.DateFrom);

				TestForms.Select(list, "Spring");
				Assert.Empty(TestForms.Press(list, "buttonEdit", Ok<FrmEditPeriod>(f => TestForms.Fill(f, "textName", "Summer"))));
				Assert.Equal(new object[] { "Term 1", "Summer" }, new ArrayList(box.Items).ToArray());
				Assert.Contains(TestForms.Stored(l => main.Db.ReadPeriod(l)).ToArray(), t => ((Period)t).Name == "Summer");

				ArrayList courses = (ArrayList)main.Field("ArCourse");
				using (TestForms.Dialogs dialogs = new TestForms.Dialogs(delegate { return false; }))
				{
					box.SelectedIndex = 1;
					Assert.Equal(from, ((MonthCalendar)main.Field("monthCalendar1")).SelectionStart);
					Assert.Empty(courses);
					box.SelectedIndex = 0;
					Assert.Equal(maths.ID, ((Course)Assert.Single(courses)).ID);
					Assert.Empty(dialogs.Messages);
				}

				TestForms.Select(list, "Term 1", "Summer");
				Assert.Equal(new[] { L.Get("Global_Error") }, TestForms.Press(list, "buttonDelete"));
				Assert.Equal("Term 1", ((Period)Assert.Single(terms)).Name);
				Assert.Equal(new object[] { "Term 1" }, new ArrayList(box.Items).ToArray());
				Assert.Single(TestForms.Stored(l => main.Db.ReadPeriod(l)));
			}
		}

		/// <summary>
		/// A term whose end has passed is closed by the main window when it reloads; Clean Up
		/// offers only that term and, confirmed, deletes it with its courses.
		/// </summary>
		[Fact]
		public void ClosedTermIsCleanedUp()
		{
			using (MainWindow main = new MainWindow())
			{
				int count;
				Period old = new Period { Name = "2020", DateFrom = "20200101", DateTo = "20200601" };
				main.Db.BeginTransAction();
				Assert.True(main.Db.InsertPeriod(old));
				main.Db.CommitTransAction(out count);
				CourseIn(main, old);
				Assert.Empty(main.Click("menuItemRefresh"));
				foreach (Period term in TestForms.Stored(l => main.Db.ReadPeriod(l)))
					Assert.Equal(term.ID == old.ID, term.Closed);

				object[] offered = null;
				Assert.Equal(new[] { L.Get("FrmCleanup_Mesg_DoCleanup_Cap") }, main.Click("menuItemCleanup", delegate(Form f)
				{
					if (!(f is FrmCleanUp))
						return false;
					offered = new ArrayList(((ComboBox)TestForms.Field(f, "comboBoxTerm")).Items).ToArray();
					TestForms.ClickButton(f, "buttonCleanUp");
					TestForms.ClickButton(f, "buttonClose");
					return true;
				}));
				Assert.Equal("2020", Assert.Single(offered).ToString());
				Assert.Equal("Term 1", ((Period)Assert.Single(TestForms.Stored(l => main.Db.ReadPeriod(l)))).Name);
				Assert.Empty(TestForms.Stored(list => main.Db._ReadCourse(old.ID, list)));
				Assert.Equal("Term 1", ((Period)Assert.Single((ArrayList)main.Field("ArPeriod"))).Name);
				Assert.Equal(new object[] { "Term 1" }, new ArrayList(((ComboBox)main.Field("comboBoxPeriod")).Items).ToArray());
			}
		}
	}
}
