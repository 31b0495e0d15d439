using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using ClassManager;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace ClassManager.Tests
{
	/// <summary>
	/// Teachers, students, their groups, courses and course groups, kept from the main window:
	/// its menu items and toolbar open the list windows it keeps, their buttons raise FrmMain's
	/// handlers, and the modal edit windows those open are answered by TestForms.Dialogs.
	/// </summary>
	public class PeopleAndCourseTests
	{
		readonly DataCache DC = DataCache.GetInstance();

		static string Error
		{
			get { return Language.GetInstance().Get("Global_Error"); }
		}

		static void Select(object form, string list, int row)
		{
			((ListView)TestForms.Field(form, list)).Items[row].Selected = true;
		}

		/// <summary>
		/// Answers the person window with a name, a Windows login and the third login box.
		/// </summary>
		static Func<Form, bool> Person(string name, string login, string third)
		{
			return delegate(Form f)
			{
				if (!(f is FrmEditStuTea))
					return false;
				TestForms.Fill(f, "textName", name);
				TestForms.Fill(f, "textWinLoginName", login);
				TestForms.Fill(f, "textTeacherProfile", third);
				TestForms.ClickButton(f, "buttonOK");
				return true;
			};
		}

		static void AddPerson(MainWindow main, StuTeaRecordType type, string name)
		{
			bool teacher = type == StuTeaRecordType.Teacher;
			main.Click(teacher ? "menuItemTeacher" : "menuItemStudent");
			Assert.Empty(TestForms.Press(main.Field(teacher ? "pFrmTeacher" : "pFrmStudent"), "buttonAdd", Person(name, name.ToLower(), "")));
		}

		/// <summary>
		/// A group added from its Components window, with the first available person as member.
		/// </summary>
		static void AddGroup(MainWindow main, StuTeaRecordType type, string name)
		{
			bool teacher = type == StuTeaRecordType.Teacher;
			main.Click(teacher ? "menuItemTeacherGR" : "menuItemStudentGR");
			Assert.Empty(TestForms.Press(main.Field(teacher ? "pFrmTeacherGroup" : "pFrmStudentGroup"), "buttonAdd", delegate(Form f)
			{
				if (!(f is FrmEditStuTeaGroup))
					return false;
				TestForms.Fill(f, "textName", name);
				TestForms.Fill(f, "textAltInfo", "first year");
				Select(f, "listViewAvailable", 0);
				TestForms.CallHandler(f, "menuItemAdd_Click");
				TestForms.ClickButton(f, "buttonOK");
				return true;
			}));
		}

		/// <summary>
		/// In the course window: every student, every student group and every teacher join the
		/// course, through the window's Add menu items.
		/// </summary>
		internal static void AddEveryone(Form course)
		{
			TreeList students = (TreeList)TestForms.Field(course, "treeListAvStudent");
			students.Selection.Add((TreeListNode)TestForms.Field(course, "gAvStudentRootNode"));
			for (int i = 0; i < students.Nodes.Count; i++)
				if (students.Nodes[i].Tag is StuTeaGroup)
					students.Selection.Add(students.Nodes[i]);
			TestForms.CallHandler(course, "menuItemAvStudentAdd_Click");
			((TreeList)TestForms.Field(course, "treeListAvTeacher")).Selection.Add((TreeListNode)TestForms.Field(course, "gAvTeacherRootNode"));
			TestForms.CallHandler(course, "menuItemAvTeacherAdd_Click");
		}

		/// <summary>
		/// The main window's course tree: each group, and each course as "group/course".
		/// </summary>
		static string[] Tree(MainWindow main)
		{
			TreeList tree = (TreeList)main.Field("treeListCourse");
			List<string> names = new List<string>();
			for (int i = 0; i < tree.Nodes.Count; i++)
			{
				names.Add(tree.Nodes[i].GetDisplayText(0));
				for (int j = 0; j < tree.Nodes[i].Nodes.Count; j++)
					names.Add(tree.Nodes[i].GetDisplayText(0) + "/" + tree.Nodes[i].Nodes[j].GetDisplayText(0));
			}
			return names.ToArray();
		}

		/// <summary>
		/// The names of records (people, groups, courses), joined with ",".
		/// </summary>
		static string Names(ArrayList records)
		{
			List<string> names = new List<string>();
			foreach (object r in records)
				names.Add((string)r.GetType().GetField("Name").GetValue(r));
			return string.Join(",", names);
		}

		/// <summary>
		/// Each kind, from its own entry (teachers from the toolbar, students from the menu), is
		/// added, edited and deleted in the database, FrmMain's list and the list window.
		/// </summary>
		[Fact]
		public void TeacherAndStudentAreAddedEditedAndDeleted()
		{
			using (MainWindow main = new MainWindow())
			{
				main.Tool("toolBarButtonTeacher");
				main.Click("menuItemStudent");
				foreach (StuTeaRecordType type in new[] { StuTeaRecordType.Teacher, StuTeaRecordType.Student })
				{
					bool teacher = type == StuTeaRecordType.Teacher;
					Form list = (Form)main.Field(teacher ? "pFrmTeacher" : "pFrmStudent");
					ArrayList kept = (ArrayList)main.Field(teacher ? "ArTeacher" : "ArStudent");
					Assert.True(list.Visible);
					Assert.Empty(TestForms.Press(list, "buttonAdd", Person("One", "login", "third")));
					StuTea stored = (StuTea)Assert.Single(TestForms.Stored(l => DC.ReadStuTea(l, type)));
					// The third login box is the teacher's profile but the student's own login name.
					Assert.Equal(teacher ? "One|login|third|" : "One|login||third", stored.Name + "|" + stored.WinLoginName + "|" + stored.TeacherProfile + "|" + stored.StudentLoginName);
					Assert.Equal(stored.ID, ((StuTea)Assert.Single(kept)).ID);

					Select(list, "listViewView", 0);
					Assert.Empty(TestForms.Press(list, "buttonEdit", Person("Two", "login", "third")));
					Assert.Equal("Two|||login||third", Assert.Single(TestForms.Rows(list)));
					StuTea edited = (StuTea)Assert.Single(TestForms.Stored(l => DC.ReadStuTea(l, type)));
					Assert.Equal(stored.ID + " Two", edited.ID + " " + edited.Name);

					Select(list, "listViewView", 0);
					Assert.Empty(TestForms.Press(list, "buttonDelete"));
					Assert.Empty(TestForms.Stored(l => DC.ReadStuTea(l, type)));
					Assert.Empty(kept);
					Assert.Empty(TestForms.Rows(list));
				}
			}
		}

		/// <summary>
		/// The person window keeps a student with no login name, then one with another student's
		/// login name, open with a message and stores nothing; corrected, it stores the student.
		/// </summary>
		[Fact]
		public void StudentWithoutLoginOrWithATakenOneIsRefused()
		{
			using (MainWindow main = new MainWindow())
			{
				AddPerson(main, StuTeaRecordType.Student, "Anna");
				Queue<Func<Form, bool>> tries = new Queue<Func<Form, bool>>(new[] { Person("Bob", "", ""), Person("Bob", "anna", ""), Person("Bob", "bob", "") });
				string refused = Language.GetInstance().Get("FrmEditStuTea_Mesg_Error");
				Assert.Equal(new[] { refused, refused }, TestForms.Press(main.Field("pFrmStudent"), "buttonAdd", delegate(Form f) { return tries.Dequeue()(f); }));
				Assert.Empty(tries);
				ArrayList students = TestForms.Stored(l => DC.ReadStuTea(l, StuTeaRecordType.Student));
				Assert.Equal("Anna,Bob", Names(students));
				Assert.Equal("bob", ((StuTea)students[1]).WinLoginName);
			}
		}

		/// <summary>
		/// A group of each kind is added with a member, opened again to take the other person too,
		/// and deleted; each kind keeps its own groups and members.
		/// </summary>
		[Fact]
		public void StudentAndTeacherGroupsAreStoredWithTheirMembers()
		{
			using (MainWindow main = new MainWindow())
			{
				foreach (StuTeaRecordType type in new[] { StuTeaRecordType.Student, StuTeaRecordType.Teacher })
				{
					AddPerson(main, type, "Anna" + type);
					AddPerson(main, type, "Bob" + type);
					AddGroup(main, type, "Class" + type);
					Form list = (Form)main.Field(type == StuTeaRecordType.Teacher ? "pFrmTeacherGroup" : "pFrmStudentGroup");
					Assert.Equal(new[] { "Class" + type + "||first year" }, TestForms.Rows(list));
					StuTeaGroup stored = (StuTeaGroup)Assert.Single(TestForms.Stored(l => DC.ReadStuTeaGroup(l, type)));
					Assert.Equal("Anna" + type, Names(TestForms.Stored(l => DC.ReadStuTeaGroupMember(stored.ID, l, type, true))));

					// Opened again, the window splits the people into the member and the rest.
					string[] members = null;
					Select(list, "listViewView", 0);
					Assert.Empty(TestForms.Press(list, "buttonEdit", delegate(Form f)
					{
						if (!(f is FrmEditStuTeaGroup))
							return false;
						members = TestForms.Rows(f, "listViewInGroup");
						Select(f, "listViewAvailable", 0);
						TestForms.CallHandler(f, "menuItemAdd_Click");
						TestForms.ClickButton(f, "buttonOK");
						return true;
					}));
					Assert.StartsWith("Anna" + type + "|", Assert.Single(members));
					Assert.Equal(2, TestForms.Stored(l => DC.ReadStuTeaGroupMember(stored.ID, l, type, true)).Count);

					Select(list, "listViewView", 0);
					Assert.Empty(TestForms.Press(list, "buttonDelete"));
					Assert.Empty(TestForms.Stored(l => DC.ReadStuTeaGroup(l, type)));
					Assert.Empty(TestForms.Rows(list));
				}
			}
		}

		/// <summary>
		/// A course is added from the toolbar's course list with its student, student group and
		/// teacher, then edited and deleted from the course tree's right-button menu; the
		/// database, FrmMain's ArCourse, its course tree and the course list follow.
		/// </summary>
		[Fact]
		public void CourseIsAddedEditedAndDeletedFromTheMainWindow()
		{
			using (MainWindow main = new MainWindow())
			{
				AddPerson(main, StuTeaRecordType.Teacher, "Brown");
				AddPerson(main, StuTeaRecordType.Student, "Anna");
				AddGroup(main, StuTeaRecordType.Student, "Class 1a");
				main.Tool("toolBarButtonCourse");
				Form list = (Form)main.Field("pFrmCourse");
				Assert.Empty(TestForms.Press(list, "buttonAdd", delegate(Form f)
				{
					if (!(f is FrmEditCourseNew))
						return false;
					TestForms.Fill(f, "textCourseName", "French");
					AddEveryone(f);
					TestForms.ClickButton(f, "buttonOK");
					return true;
				}));
				long term = ((Period)((ArrayList)main.Field("ArPeriod"))[0]).ID;
				Course french = (Course)Assert.Single(TestForms.Stored(l => DC.ReadCourse(term, l)));
				Assert.Equal("French", french.Name);
				Assert.Equal(((StuTea)((ArrayList)main.Field("ArTeacher"))[0]).ID, french.DefaultTeacherID);
				Assert.Equal("Anna", Names(TestForms.Stored(l => DC.ReadCourseStuTea(french.ID, l, StuTeaRecordType.Student))));
				Assert.Equal("Brown", Names(TestForms.Stored(l => DC.ReadCourseStuTea(french.ID, l, StuTeaRecordType.Teacher))));
				Assert.Equal("Class 1a", Names(TestForms.Stored(l => DC.ReadCourseGroupMember(french.ID, l, StuTeaRecordType.Student))));
				Assert.Equal(french.ID, ((Course)Assert.Single((ArrayList)main.Field("ArCourse"))).ID);
				Assert.Equal(new[] { "Default", "Default/French" }, Tree(main));
				Assert.StartsWith("French||Default|Brown|", Assert.Single(TestForms.Rows(list)));

				TreeList tree = (TreeList)main.Field("treeListCourse");
				tree.Selection.Add(tree.Nodes[0].Nodes[0]);
				Assert.Empty(main.Click("menuItem_Course_Edit", delegate(Form f)
				{
					if (!(f is FrmEditCourseNew))
						return false;
					TestForms.Fill(f, "textCourseName", "Latin");
					TestForms.ClickButton(f, "buttonOK");
					return true;
				}));
				Assert.Equal("Latin", Names(TestForms.Stored(l => DC.ReadCourse(term, l))));
				Assert.Equal(new[] { "Default", "Default/Latin" }, Tree(main));

				tree.Selection.Add(tree.Nodes[0].Nodes[0]);
				Assert.Empty(main.Click("menuItem_Course_Delete"));
				Assert.Empty(TestForms.Stored(l => DC.ReadCourse(term, l)));
				Assert.Empty((ArrayList)main.Field("ArCourse"));
				Assert.Equal(new[] { "Default" }, Tree(main));
				Assert.Empty(TestForms.Rows(list));
			}
		}

		/// <summary>
		/// The course commands wait for a teacher; a course without one is refused; a teacher and
		/// a student group that a course holds are not deleted.
		/// </summary>
		[Fact]
		public void CourseNeedsATeacherAndKeepsItsPeople()
		{
			using (MainWindow main = new MainWindow())
			{
				MenuItem courses = (MenuItem)main.Field("menuItemCourseCourse"), add = (MenuItem)main.Field("menuItem_Course_AddNew");
				Assert.False(courses.Enabled || add.Enabled);
				AddPerson(main, StuTeaRecordType.Teacher, "Brown");
				AddPerson(main, StuTeaRecordType.Student, "Anna");
				AddGroup(main, StuTeaRecordType.Student, "Class 1a");
				Assert.True(courses.Enabled && add.Enabled);

				int tries = 0;
				Assert.Equal(new[] { Language.GetInstance().Get("FrmEditCourse_Mesg_Mesg_Error") }, main.Click("menuItem_Course_AddNew", delegate(Form f)
				{
					if (!(f is FrmEditCourseNew))
						return false;
					TestForms.Fill(f, "textCourseName", "French");
					if (tries++ == 1)
						AddEveryone(f);
					TestForms.ClickButton(f, "buttonOK");
					return true;
				}));
				Assert.Equal(2, tries);
				Assert.Equal(new[] { "Default", "Default/French" }, Tree(main));

				Form teachers = (Form)main.Field("pFrmTeacher"), groups = (Form)main.Field("pFrmStudentGroup");
				Select(teachers, "listViewView", 0);
				Assert.Equal(new[] { Error }, TestForms.Press(teachers, "buttonDelete"));
				Assert.Single(TestForms.Stored(l => DC.ReadStuTea(l, StuTeaRecordType.Teacher)));
				Assert.Single((ArrayList)main.Field("ArTeacher"));
				Select(groups, "listViewView", 0);
				Assert.Equal(new[] { Error }, TestForms.Press(groups, "buttonDelete"));
				Assert.Single(TestForms.Stored(l => DC.ReadStuTeaGroup(l, StuTeaRecordType.Student)));
			}
		}

		/// <summary>
		/// A course group is added from Components > Course Groups to the database and the course
		/// tree; a name already taken is refused there and from the course window's New Group
		/// button, whose group the course window then takes; the default group is not deleted,
		/// another one is.
		/// </summary>
		[Fact]
		public void CourseGroupIsAddedButNotTwiceAndDeleted()
		{
			using (MainWindow main = new MainWindow())
			{
				Queue<string> names = new Queue<string>(new[] { "Languages", "Languages", null, "Languages", "Music" });
				Func<Form, bool> group = delegate(Form f)
				{
					if (!(f is FrmEditGrupping))
						return false;
					string name = names.Dequeue();
					if (name == null)
						TestForms.ClickButton(f, "buttonCancel");
					else
					{
						TestForms.Fill(f, "textName", name);
						TestForms.Fill(f, "textBoxAltKey", "G" + names.Count);
						TestForms.ClickButton(f, "buttonOK");
					}
					return true;
				};
				string[] refused = { Language.GetInstance().Get("FrmEditGrupping_Mesg_Error") };
				main.Click("menuItemCourseGroup");
				Form list = (Form)main.Field("pFrmCourseGrupping");
				Assert.Empty(TestForms.Press(list, "buttonAdd", group));
				Assert.Equal(refused, TestForms.Press(list, "buttonAdd", group));
				Assert.Equal(new[] { "Default", "Languages" }, Tree(main));
				Assert.Equal(2, ((ArrayList)main.Field("ArCourseGroup")).Count);

				AddPerson(main, StuTeaRecordType.Teacher, "Brown");
				string chosen = null;
				Assert.Equal(refused, main.Click("menuItem_Course_AddNew", delegate(Form f)
				{
					if (!(f is FrmEditCourseNew))
						return group(f);
					TestForms.ClickButton(f, "buttonNewGroup");
					chosen = ((ComboBox)TestForms.Field(f, "comboBoxGrupping")).Text;
					TestForms.ClickButton(f, "buttonCancel");
					return true;
				}));
				Assert.Empty(names);
				Assert.Equal("Music", chosen);
				Assert.Equal("Default,Languages,Music", Names(TestForms.Stored(l => main.Db.ReadCourseGroup(l))));
				Assert.Equal(new[] { "Default", "Languages", "Music" }, Tree(main));

				Select(list, "listViewView", 0);
				Select(list, "listViewView", 1);
				Assert.Equal(new[] { Error }, TestForms.Press(list, "buttonDelete"));
				Assert.Equal("Default,Music", Names(TestForms.Stored(l => main.Db.ReadCourseGroup(l))));
				Assert.Equal(new[] { "Default", "Music" }, Tree(main));
				Assert.Equal(2, TestForms.Rows(list).Length);
			}
		}
	}
}
