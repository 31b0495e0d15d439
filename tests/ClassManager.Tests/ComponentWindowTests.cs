using System;
using System.Collections;
using System.Windows.Forms;
using ClassManager;
using Xunit;

namespace ClassManager.Tests
{
	/// <summary>
	/// The windows that keep the school's data (rooms, groups, terms, teachers, students, their
	/// groups, courses, clean-up), driven as FrmMain drives them: a list window raises its event,
	/// the handler here does what FrmMain's handler does (opens the edit window with Show instead
	/// of ShowDialog, or stores what the edit window hands over and refreshes the list), and the
	/// edit window's OK is pressed. Every path taken here passes its checks, so none opens a
	/// message box, except the clean-up's confirmation, answered by TestForms.Dialogs.
	/// </summary>
	public class ComponentWindowTests
	{
		readonly NCS_DataBase db = TestDatabase.WithGroups();
		readonly DataCache DC = DataCache.GetInstance();
		int CC;

		static void Fill(object form, string box, string text)
		{
			((TextBox)TestForms.Field(form, box)).Text = text;
		}

		/// <summary>
		/// The rows of a list view, cells joined with "|".
		/// </summary>
		static string[] Rows(object form, string list)
		{
			ListView view = (ListView)TestForms.Field(form, list);
			string[] rows = new string[view.Items.Count];
			for (int i = 0; i < rows.Length; i++)
			{
				string[] cells = new string[view.Items[i].SubItems.Count];
				for (int j = 0; j < cells.Length; j++)
					cells[j] = view.Items[i].SubItems[j].Text;
				rows[i] = string.Join("|", cells);
			}
			return rows;
		}

		static void Select(object form, string list, int row)
		{
			((ListView)TestForms.Field(form, list)).Items[row].Selected = true;
		}

		Grupping RoomGroup(string name)
		{
			Grupping group = new Grupping();
			group.Name = name;
			db.BeginTransAction();
			Assert.True(db.InsertClassRoomGroup(group));
			db.CommitTransAction(out CC);
			return group;
		}

		StuTea Person(string name, StuTeaRecordType type)
		{
			StuTea person = new StuTea();
			person.Name = name;
			person.WinLoginName = name.ToLower();
			person.RecordType = type;
			db.BeginTransAction();
			Assert.True(DC.InsertStuTea(person, type));
			db.CommitTransAction(out CC);
			return person;
		}

		Period Term(string name, string from, string to)
		{
			Period term = new Period();
			term.Name = name;
			term.DateFrom = from;
			term.DateTo = to;
			db.BeginTransAction();
			Assert.True(db.InsertPeriod(term));
			db.CommitTransAction(out CC);
			return term;
		}

		/// <summary>
		/// FrmClassRoom with FrmMain's handlers: New and Changed open FrmEditClassRoom, whose room
		/// is stored, kept in the list and shown; Deleted is stored at once.
		/// </summary>
		FrmClassRoom RoomWindow(ArrayList rooms, ArrayList groups, FrmEditClassRoom[] editor)
		{
			FrmClassRoom list = new FrmClassRoom();
			NewClassRoomHandler store = delegate(ClassRoom room)
			{
				BaseStatus was = room.BaseStatus;
				db.BeginTransAction();
				Assert.True(db.InsertClassRoom(room));
				db.CommitTransAction(out CC);
				if (was == BaseStatus.New)
					rooms.Add(room);
				if (was == BaseStatus.Deleted)
					rooms.Remove(room);
				list.DoFillGrid();
			};
			list.Event_ClassRoom += delegate(ClassRoom room, BaseStatus status)
			{
				if (status == BaseStatus.Deleted)
				{
					store(room);
					return;
				}
				editor[0] = new FrmEditClassRoom();
				editor[0].Event_NewClassRoom += store;
				editor[0].DoInit(rooms, groups, db.BaseSize);
				editor[0].EditClassRoom(room, status);
				editor[0].Show();
			};
			list.DoInit(rooms, groups);
			list.Show();
			return list;
		}

		[Fact]
		public void ClassRoomIsAddedAndEdited()
		{
			ArrayList rooms = new ArrayList(), groups = new ArrayList(), stored = new ArrayList();
			groups.Add(RoomGroup("Building A"));
			groups.Add(RoomGroup("Building B"));
			FrmEditClassRoom[] edit = new FrmEditClassRoom[1];
			FrmClassRoom list = RoomWindow(rooms, groups, edit);

			TestForms.CallHandler(list, "buttonAdd_Click");
			Assert.Equal("Classroom", edit[0].Text);
			Fill(edit[0], "textName", "Room 7");
			Fill(edit[0], "textAltKey", "R7");
			((ComboBox)TestForms.Field(edit[0], "comboBoxGrupping")).SelectedIndex = 1;
			TestForms.CallHandler(edit[0], "buttonOK_Click");

			Assert.Equal(new[] { "Room 7|R7|Building B" }, Rows(list, "listViewView"));
			db.ReadClassRoom(stored);
			ClassRoom room = (ClassRoom)Assert.Single(stored);
			Assert.Equal("R7", room.AltKey);
			Assert.Equal(((Grupping)groups[1]).ID, room.GroupNameID);

			Select(list, "listViewView", 0);
			TestForms.CallHandler(list, "buttonEdit_Click");
			Assert.Equal(1, ((ComboBox)TestForms.Field(edit[0], "comboBoxGrupping")).SelectedIndex);
			Fill(edit[0], "textName", "Room 8");
			TestForms.CallHandler(edit[0], "buttonOK_Click");

			Assert.Equal(new[] { "Room 8|R7|Building B" }, Rows(list, "listViewView"));
			stored.Clear();
			db.ReadClassRoom(stored);
			Assert.Equal(room.ID, ((ClassRoom)Assert.Single(stored)).ID);
			Assert.Equal("Room 8", ((ClassRoom)stored[0]).Name);
			list.Close();
		}

		/// <summary>
		/// A group still holding a room is refused (FrmGrupping shows the refusal, so the check it
		/// asks is read here); once the room is deleted through FrmClassRoom, FrmGrupping deletes it.
		/// </summary>
		[Fact]
		public void GroupStillInUseIsNotDeleted()
		{
			ArrayList rooms = new ArrayList(), groups = new ArrayList(), stored = new ArrayList();
			Grupping group = RoomGroup("Building A");
			groups.Add(group);
			ClassRoom room = new ClassRoom();
			room.Name = "Room 1";
			room.GroupNameID = group.ID;
			db.BeginTransAction();
			db.InsertClassRoom(room);
			db.CommitTransAction(out CC);
			rooms.Add(room);
			string why;
			Assert.False(db.CheckDepen_Grupping(group.ID, GrouppingRecordType.ClassRoom, out why));
			Assert.Equal(Language.GetInstance().Get("Database_DependencyClassRoomGroup"), why);

			FrmClassRoom roomList = RoomWindow(rooms, groups, new FrmEditClassRoom[1]);
			Select(roomList, "listViewView", 0);
			TestForms.CallHandler(roomList, "buttonDelete_Click");
			Assert.Empty(Rows(roomList, "listViewView"));
			db.ReadClassRoom(stored);
			Assert.Empty(stored);

			FrmGrupping groupList = new FrmGrupping();
			groupList.Event_Grupping += delegate(Grupping g, GrouppingRecordType type, BaseStatus status)
			{
				Assert.Equal(BaseStatus.Deleted, status);
				db.BeginTransAction();
				Assert.True(db.InsertClassRoomGroup(g));
				db.CommitTransAction(out CC);
				groups.Remove(g);
			};
			groupList.DoInit(groups, GrouppingRecordType.ClassRoom);
			groupList.Show();
			Select(groupList, "listViewView", 0);
			TestForms.CallHandler(groupList, "buttonDelete_Click");
			Assert.Empty(Rows(groupList, "listViewView"));
			db.ReadClassRoomGroup(stored);
			Assert.True(((Grupping)Assert.Single(stored)).IsDefault);
			roomList.Close();
			groupList.Close();
		}

		/// <summary>
		/// Each kind takes its own path: its column sizes, caption and icon in FrmEditGrupping, its
		/// table in FrmMain's handler.
		/// </summary>
		[Fact]
		public void ClassRoomGroupAndCourseGroupAreAdded()
		{
			foreach (GrouppingRecordType type in new[] { GrouppingRecordType.ClassRoom, GrouppingRecordType.Course })
			{
				ArrayList groups = new ArrayList();
				FrmEditGrupping edit = new FrmEditGrupping();
				edit.Event_NewGrupping += delegate(Grupping g, GrouppingRecordType t)
				{
					string why;
					Assert.True(db.ValidateGruppingInsert(g, t, out why), why);
					db.BeginTransAction();
					Assert.True(t == GrouppingRecordType.ClassRoom ? db.InsertClassRoomGroup(g) : db.InsertCourseGroup(g));
					db.CommitTransAction(out CC);
					groups.Add(g);
				};
				edit.DoInit(groups, type, db.BaseSize);
				edit.EditGrupping(new Grupping(), BaseStatus.New);
				edit.Show();
				Fill(edit, "textName", "Group " + type);
				Fill(edit, "textBoxAltKey", "G" + (int)type);
				TestForms.CallHandler(edit, "buttonOK_Click");
			}
			// The sample database holds a default group of each kind.
			ArrayList rooms = new ArrayList(), courses = new ArrayList();
			db.ReadClassRoomGroup(rooms);
			db.ReadCourseGroup(courses);
			Assert.Equal("Group ClassRoom|G1", Added(rooms));
			Assert.Equal("Group Course|G0", Added(courses));
		}

		static string Added(ArrayList groups)
		{
			Assert.Equal(2, groups.Count);
			Grupping added = (Grupping)(((Grupping)groups[0]).IsDefault ? groups[1] : groups[0]);
			return added.Name + "|" + added.AltKey;
		}

		/// <summary>
		/// OK stays disabled while the term has no name; a named term is stored with its dates.
		/// </summary>
		[Fact]
		public void TermIsAddedButNotWithoutName()
		{
			ArrayList terms = new ArrayList(), stored = new ArrayList();
			FrmPeriod list = new FrmPeriod();
			list.DoInit(terms);
			list.Show();
			FrmEditPeriod edit = new FrmEditPeriod();
			edit.Event_NewPeriod += delegate(Period added, int index)
			{
				DC.ClearTempPeriod();
				db.BeginTransAction();
				Assert.True(db.InsertPeriod(added));
				db.CommitTransAction(out CC);
				terms.Add(added);
				list.DoFillGrid();
			};
			edit.DoInit(terms, -1, db.BaseSize);
			edit.EditPeriod(new Period(), BaseStatus.New);
			edit.Show();
			Button ok = (Button)TestForms.Field(edit, "buttonOK");
			TestForms.ClickButton(edit, "buttonOK");
			Assert.False(ok.Enabled);
			Assert.Empty(terms);

			Fill(edit, "textName", "Spring");
			DateTime end = DateTime.Today.AddDays(90);
			((MonthCalendar)TestForms.Field(edit, "monthCalendarTo")).SetDate(end);
			Assert.True(ok.Enabled);
			TestForms.CallHandler(edit, "buttonOK_Click");

			db.ReadPeriod(stored);
			Period term = (Period)Assert.Single(stored);
			Assert.Equal("Spring", term.Name);
			Assert.Equal(new ClassManagerTool().DateString(DateTime.Today), term.DateFrom);
			Assert.Equal(new ClassManagerTool().DateString(end), term.DateTo);
			Assert.Equal("Spring", Rows(list, "listViewView")[0].Split('|')[0]);
			list.Close();
		}

		/// <summary>
		/// Each kind takes its own path: its tables, column sizes, caption and icon, and what the
		/// third login box holds.
		/// </summary>
		[Fact]
		public void TeacherAndStudentAreAdded()
		{
			foreach (StuTeaRecordType type in new[] { StuTeaRecordType.Teacher, StuTeaRecordType.Student })
			{
				ArrayList people = new ArrayList();
				FrmStuTea list = new FrmStuTea();
				FrmEditStuTea edit = null;
				list.Event_StuTea += delegate(StuTeaRecordType screen, StuTea person, BaseStatus status)
				{
					edit = new FrmEditStuTea();
					edit.Event_NewStuTea += delegate(StuTea p, StuTeaRecordType t)
					{
						BaseStatus was = p.BaseStatus;
						db.BeginTransAction();
						Assert.True(DC.InsertStuTea(p, t));
						if (was == BaseStatus.New)
							people.Add(p);
						list.DoFillGrid();
						db.CommitTransAction(out CC);
					};
					edit.DoInit(people, new ArrayList(), -1, screen, db.BaseSize);
					edit.EditStuTea(person, status);
					edit.Show();
				};
				list.DoInit(people, new ArrayList(), -1, type);
				list.Show();
				TestForms.CallHandler(list, "buttonAdd_Click");
				Fill(edit, "textName", type + " One");
				Fill(edit, "textWinLoginName", "login" + (int)type);
				Fill(edit, "textTeacherProfile", "third" + (int)type);
				TestForms.CallHandler(edit, "buttonOK_Click");
				Assert.StartsWith(type + " One|", Assert.Single(Rows(list, "listViewView")));
				list.Close();
			}
			DC.ClearAll();
			ArrayList teachers = new ArrayList(), students = new ArrayList();
			DC.ReadStuTea(teachers, StuTeaRecordType.Teacher);
			DC.ReadStuTea(students, StuTeaRecordType.Student);
			Assert.Equal("login1", ((StuTea)Assert.Single(teachers)).WinLoginName);
			Assert.Equal("Student One", ((StuTea)Assert.Single(students)).Name);
			// The third login box is the teacher's profile, the student's own login name.
			Assert.Equal("third1", ((StuTea)teachers[0]).TeacherProfile);
			Assert.Equal("third0", ((StuTea)students[0]).StudentLoginName);
		}

		[Fact]
		public void StudentGroupIsStoredWithItsMembers()
		{
			StuTea anna = Person("Anna", StuTeaRecordType.Student);
			StuTea bob = Person("Bob", StuTeaRecordType.Student);
			FrmStuTeaGroup list = new FrmStuTeaGroup();
			FrmEditStuTeaGroup edit = null;
			list.Event_StuTeaGroup += delegate(StuTeaRecordType screen, StuTeaGroup group, BaseStatus status)
			{
				edit = new FrmEditStuTeaGroup();
				edit.Event_NewStuTeaGroup += delegate(StuTeaRecordType t) { list.DoFillGrid(true); };
				edit.DoInit(screen, db.BaseSize);
				edit.EditStuTeaGroup(group, status);
				edit.Show();
			};
			list.DoInit(StuTeaRecordType.Student);
			list.Show();
			TestForms.CallHandler(list, "buttonAdd_Click");
			Assert.Equal("Student Group", edit.Text);
			Assert.Equal(2, Rows(edit, "listViewAvailable").Length);
			Fill(edit, "textName", "Class 1a");
			Fill(edit, "textAltInfo", "first year");
			Select(edit, "listViewAvailable", 0);
			TestForms.CallHandler(edit, "menuItemAdd_Click");
			TestForms.CallHandler(edit, "buttonOK_Click");
			Assert.Equal(new[] { "Class 1a||first year" }, Rows(list, "listViewView"));

			DC.ClearAll();
			ArrayList groups = new ArrayList(), members = new ArrayList();
			DC.ReadStuTeaGroup(groups, StuTeaRecordType.Student);
			StuTeaGroup stored = (StuTeaGroup)Assert.Single(groups);
			DC.ReadStuTeaGroupMember(stored.ID, members, StuTeaRecordType.Student, true);
			Assert.Equal(anna.ID, ((StuTea)Assert.Single(members)).ID);

			// Opened again, the window splits the students into the member and the rest.
			list.DoFillGrid(true);
			Select(list, "listViewView", 0);
			TestForms.CallHandler(list, "buttonEdit_Click");
			Assert.Equal(new[] { "Anna|||anna||" }, Rows(edit, "listViewInGroup"));
			Assert.Equal(new[] { "Bob|||bob||" }, Rows(edit, "listViewAvailable"));
			TestForms.CallHandler(edit, "buttonCancel_Click");
			list.Close();
		}

		[Fact]
		public void CourseIsStoredWithTeachersAndStudents()
		{
			Period term = Term("Autumn", "20240901", new ClassManagerTool().DateString(DateTime.Today.AddDays(90)));
			Grupping group = new Grupping();
			group.Name = "Languages";
			db.BeginTransAction();
			db.InsertCourseGroup(group);
			db.CommitTransAction(out CC);
			StuTea teacher = Person("Brown", StuTeaRecordType.Teacher);
			StuTea student = Person("Anna", StuTeaRecordType.Student);
			ArrayList courses = new ArrayList(), groups = new ArrayList(), terms = new ArrayList(), teachers = new ArrayList(), students = new ArrayList();
			groups.Add(group);
			terms.Add(term);
			teachers.Add(teacher);
			students.Add(student);

			FrmEditCourseNew edit = new FrmEditCourseNew();
			edit.Event_NewCourse += delegate(Course course, ArrayList studentCourse, ArrayList studentGroupCourse, ArrayList teacherCourse, ArrayList teacherGroupCourse)
			{
				// FrmMain's handler for a new course.
				ArrayList lessons = new ArrayList(), oldStudents = new ArrayList();
				DC.ReadCourseLesson(course.ID, lessons);
				DC.ReadCourseAllStudent(course.ID, oldStudents);
				db.BeginTransAction();
				Assert.True(DC.InsertCourse(course));
				courses.Add(course);
				DC.InsertStudentCourse(course.ID, studentCourse, studentGroupCourse, oldStudents, lessons);
				DC.InsertTeacherCourse(course.ID, teacherCourse, teacherGroupCourse);
				db.CommitTransAction(out CC);
			};
			edit.DoInit(courses, groups, teachers, terms, students, db.BaseSize);
			Assert.True(edit.EditCourse(new Course(), BaseStatus.New, term.ID));
			edit.Show();
			Fill(edit, "textCourseName", "French");
			((ComboBox)TestForms.Field(edit, "comboBoxGrupping")).SelectedIndex = 0;
			foreach (string who in new[] { "Student", "Teacher" })
			{
				DevExpress.XtraTreeList.TreeList available = (DevExpress.XtraTreeList.TreeList)TestForms.Field(edit, "treeListAv" + who);
				available.Selection.Add((DevExpress.XtraTreeList.Nodes.TreeListNode)TestForms.Field(edit, "gAv" + who + "RootNode"));
				TestForms.CallHandler(edit, "menuItemAv" + who + "Add_Click");
			}
			((ComboBox)TestForms.Field(edit, "comboBoxTeacher")).SelectedIndex = 0;
			TestForms.CallHandler(edit, "buttonOK_Click");

			DC.ClearAll();
			ArrayList stored = new ArrayList(), inCourse = new ArrayList();
			DC.ReadCourse(term.ID, stored);
			Course french = (Course)Assert.Single(stored);
			Assert.Equal("French", french.Name);
			Assert.Equal(teacher.ID, french.DefaultTeacherID);
			Assert.Equal(group.ID, french.GroupNameID);
			DC.ReadCourseStuTea(french.ID, inCourse, StuTeaRecordType.Student);
			Assert.Equal(student.ID, ((StuTea)Assert.Single(inCourse)).ID);
			inCourse.Clear();
			DC.ReadCourseStuTea(french.ID, inCourse, StuTeaRecordType.Teacher);
			Assert.Equal(teacher.ID, ((StuTea)Assert.Single(inCourse)).ID);
		}

		/// <summary>
		/// FrmCleanUp offers only closed terms; its button, confirmed with OK, deletes the chosen
		/// term with its courses.
		/// </summary>
		[Fact]
		public void ClosedTermIsCleanedUp()
		{
			Period old = Term("2020", "20200101", "20200601");
			Period open = Term("Now", "20240101", new ClassManagerTool().DateString(DateTime.Today.AddDays(90)));
			Course course = new Course();
			course.Name = "Latin";
			course.PeriodID = old.ID;
			course.GroupNameID = TestDatabase.CourseGroup.ID;
			db.BeginTransAction();
			DC.InsertCourse(course);
			db.CommitTransAction(out CC);
			// FrmMain closes a term once its end has passed.
			old.Closed = true;
			old.BaseStatus = BaseStatus.Changed;
			db.BeginTransAction();
			db.InsertPeriod(old);
			db.CommitTransAction(out CC);
			ArrayList terms = new ArrayList();
			db.ReadPeriod(terms);

			FrmCleanUp cleanUp = new FrmCleanUp();
			cleanUp.DoInit(terms);
			cleanUp.Show();
			ComboBox offered = (ComboBox)TestForms.Field(cleanUp, "comboBoxTerm");
			Assert.Equal("2020", Assert.Single(offered.Items).ToString());
			Assert.True(((Button)TestForms.Field(cleanUp, "buttonCleanUp")).Enabled);
			using (TestForms.Dialogs dialogs = new TestForms.Dialogs(delegate(Form f) { return false; }))
			{
				TestForms.ClickButton(cleanUp, "buttonCleanUp");
				Assert.Equal(new[] { Language.GetInstance().Get("FrmCleanup_Mesg_DoCleanup_Cap") }, dialogs.Messages.ToArray());
			}

			terms.Clear();
			db.ReadPeriod(terms);
			Assert.Equal(open.ID, ((Period)Assert.Single(terms)).ID);
			ArrayList inTerm = new ArrayList();
			db._ReadCourse(old.ID, inTerm);
			Assert.Empty(inTerm);
			Assert.Empty(offered.Items);
			Assert.False(((Button)TestForms.Field(cleanUp, "buttonCleanUp")).Enabled);
			cleanUp.Close();
		}
	}
}
