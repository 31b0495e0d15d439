using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxcyvoTia;
using ClassManager;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace ClassManager.Tests
{
	/// <summary>
	/// Issue 5: the file imports, the import wizard, the course and student reports, the language
	/// choice and printing the chart, driven the way FrmMain drives them, on a fresh sample database.
	/// </summary>
	public class ImportReportTests : IDisposable
	{
		private NCS_DataBase Db;
		private DataCache DC = DataCache.GetInstance();
		private List<string> Files = new List<string>();
		private static readonly string Day = DateTime.Now.AddDays(7).ToString("yyyyMMdd");

		/// <summary>
		/// The database as FrmMain leaves it after start on an empty one (the fixture's default
		/// classroom and course group), plus the term the course import asks for.
		/// </summary>
		public ImportReportTests()
		{
			Db = TestDatabase.WithGroups();
			int Rows;
			Period Term = new Period();
			Term.Name = "Term 1";
			Term.DateFrom = DateTime.Now.AddDays(-30).ToString("yyyyMMdd");
			Term.DateTo = DateTime.Now.AddDays(200).ToString("yyyyMMdd");
			Db.BeginTransAction();
			Assert.True(Db.InsertPeriod(Term));
			Db.CommitTransAction(out Rows);
		}

		public void Dispose()
		{
			foreach (string File in Files)
			{
				System.IO.File.Delete(File);
			}
		}

		private string TempFile(params string[] Lines)
		{
			string Name = Path.GetTempFileName();
			Files.Add(Name);
			File.WriteAllLines(Name, Lines);
			return Name;
		}

		/// <summary>
		/// One import as FrmMain.pImportWizard_Event_DoEvent runs it: DoInit with the lists FrmMain
		/// holds, DoImport, then showing the window imports. Returns the rows the window still
		/// lists (every column); none when every line went in and the window closed itself.
		/// </summary>
		private List<string[]> Import(ImportType Type, params string[] Lines)
		{
			string ImportFile = TempFile(Lines);
			ArrayList Teachers = new ArrayList(), Students = new ArrayList(), Periods = new ArrayList();
			ArrayList Rooms = new ArrayList(), RoomGroups = new ArrayList(), CourseGroups = new ArrayList();
			DC.ReadStuTea(Teachers, StuTeaRecordType.Teacher);
			DC.ReadStuTea(Students, StuTeaRecordType.Student);
			Db.ReadPeriod(Periods);
			Db.ReadClassRoom(Rooms);
			Db.ReadClassRoomGroup(RoomGroups);
			Db.ReadCourseGroup(CourseGroups);
			Form Window = null;
			switch (Type)
			{
				case ImportType.ClassRoom:
					FrmClassRoomImportFile Room = new FrmClassRoomImportFile();
					Room.DoInit(RoomGroups, Rooms);
					Room.DoImport(ImportFile);
					Window = Room;
					break;
				case ImportType.Teacher:
				case ImportType.Student:
					StuTeaRecordType Kind = Type == ImportType.Teacher ? StuTeaRecordType.Teacher : StuTeaRecordType.Student;
					FrmStuTeaImportFile StuTea = new FrmStuTeaImportFile();
					StuTea.DoInit(Kind, Kind == StuTeaRecordType.Teacher ? Teachers : Students, Db.BaseSize);
					StuTea.DoImport(ImportFile);
					Window = StuTea;
					break;
				case ImportType.StudentGroup:
					FrmStuTeaGroupImportFile Group = new FrmStuTeaGroupImportFile();
					Group.DoInit(StuTeaRecordType.Student, Students, Db.BaseSize);
					Group.DoImport(ImportFile);
					Window = Group;
					break;
				case ImportType.Course:
					FrmCourseImportFile Course = new FrmCourseImportFile();
					Course.DoInit(CourseGroups, Periods, ((Period) Periods[0]).ID);
					Course.DoImport(ImportFile);
					Window = Course;
					break;
				case ImportType.CourseMember:
					FrmClassesImportFile Member = new FrmClassesImportFile();
					Member.DoInit(Teachers, Students, Periods);
					Member.DoImport(ImportFile);
					Window = Member;
					break;
				case ImportType.Lesson:
					FrmLessonImport Lesson = new FrmLessonImport();
					Lesson.DoInit(Periods, Rooms, Teachers);
					Lesson.DoImport(ImportFile);
					Window = Lesson;
					break;
			}
			Window.Show();
			bool Success = (bool) Window.GetType().GetField("gImportSuccess").GetValue(Window);
			List<string[]> Left = new List<string[]>();
			foreach (ListViewItem Item in ((ListView) TestForms.Field(Window, "listViewImport")).Items)
			{
				string[] Row = new string[Item.SubItems.Count];
				for (int i = 0; i < Row.Length; i++)
				{
					Row[i] = Item.SubItems[i].Text;
				}
				Left.Add(Row);
			}
			Assert.Equal(Left.Count == 0, Success);
			Window.Close();
			Window.Dispose();
			// Read the database again from here on, not the lists the import updated.
			DC.ClearAll();
			return Left;
		}

		private static string Text(string Key)
		{
			return Language.GetInstance().Get(Key);
		}

		private StuTea Find(StuTeaRecordType Kind, string AltKey)
		{
			ArrayList List = new ArrayList();
			DC.ReadStuTea(List, Kind);
			foreach (StuTea Item in List)
			{
				if (Item.AltKey == AltKey)
				{
					return Item;
				}
			}
			return null;
		}

		private Course FindCourse(string AltKey)
		{
			ArrayList List = new ArrayList();
			DC.ReadCourse(-1, List);
			foreach (Course Item in List)
			{
				if (Item.AltKey == AltKey)
				{
					return Item;
				}
			}
			return null;
		}

		/// <summary>
		/// A small school through the program's own imports: a teacher, a student, a room, a course
		/// with both as members and, if asked, one lesson a week from now.
		/// </summary>
		private void School(bool WithLesson)
		{
			Assert.Empty(Import(ImportType.Teacher, "\"Anna Berg\",\"T1\",\"maths\",\"aberg\",\"pc1\",\"prof\""));
			Assert.Empty(Import(ImportType.Student, "\"Carl Ek\",\"S1\",\"\",\"cek\",\"pc3\",\"cek\""));
			Assert.Empty(Import(ImportType.ClassRoom, "\"Room 101\",\"R1\",\"\",\"\""));
			Assert.Empty(Import(ImportType.Course, "\"Maths\",\"C1\",\"\",\"\",\"\",\"\",\"\""));
			Assert.Empty(Import(ImportType.CourseMember, "\"C1\",\"S1\",\"\"", "\"C1\",\"T1\",\"*\""));
			if (WithLesson)
			{
				Assert.Empty(Import(ImportType.Lesson, "\"C1\",\"R1\",\"" + Day + "\",\"0900\",\"0945\",\"T1\",\"L1\""));
			}
		}

		[Fact]
		public void TeacherImportStoresTheLinesAndReportsOneWithoutName()
		{
			List<string[]> Left = Import(ImportType.Teacher,
				"; a comment line",
				"\"Anna Berg\",\"T1\",\"maths\",\"aberg\",\"pc1\",\"prof\"",
				"\"Bo Lund\",\"T2\",\"\",\"blund\",\"pc2\",\"\"",
				"\"\",\"T3\",\"no name\",\"x\",\"y\",\"\"");

			Assert.Single(Left);
			Assert.Equal(Text("FrmStuTeaImportFile_ImpErrMissingName"), Left[0][1]);
			Assert.Equal("T3", Left[0][3]);
			StuTea Anna = Find(StuTeaRecordType.Teacher, "T1");
			Assert.Equal(new string[] { "Anna Berg", "maths", "aberg", "pc1", "prof" },
				new string[] { Anna.Name, Anna.AltInfo, Anna.WinLoginName, Anna.ComLoginName, Anna.TeacherProfile });
			Assert.Equal("Bo Lund", Find(StuTeaRecordType.Teacher, "T2").Name);
			Assert.Null(Find(StuTeaRecordType.Teacher, "T3"));
		}

		[Fact]
		public void StudentGroupImportMakesTheGroupWithKnownStudentsOnly()
		{
			Assert.Empty(Import(ImportType.Student, "\"Carl Ek\",\"S1\",\"\",\"cek\",\"pc3\",\"cek\"", "\"Dora Fors\",\"S2\",\"\",\"dfors\",\"\",\"\""));
			List<string[]> Left = Import(ImportType.StudentGroup,
				"\"Class 1A\",\"G1\",\"first\",\"S1\"",
				"\"Class 1A\",\"G1\",\"first\",\"S2\"",
				"\"Class 1A\",\"G1\",\"first\",\"S9\"");

			Assert.Single(Left);
			Assert.Equal(Text("FrmStuTeaGroupImpFile_UnknownStudent"), Left[0][1]);
			Assert.Equal("S9", Left[0][5]);
			ArrayList Groups = new ArrayList(), Members = new ArrayList();
			DC.ReadStuTeaGroup(Groups, StuTeaRecordType.Student);
			StuTeaGroup Group = (StuTeaGroup) Assert.Single(Groups);
			Assert.Equal("Class 1A", Group.Name);
			Assert.Equal("G1", Group.AltKey);
			DC.ReadStuTeaGroupMember(Group.ID, Members, StuTeaRecordType.Student, true);
			List<string> Keys = new List<string>();
			foreach (StuTea Member in Members)
			{
				Keys.Add(Member.AltKey);
			}
			Keys.Sort();
			Assert.Equal(new string[] { "S1", "S2" }, Keys.ToArray());
		}

		[Fact]
		public void ClassRoomImportMakesTheNamedGroupAndReportsARepeatedKey()
		{
			List<string[]> Left = Import(ImportType.ClassRoom,
				"\"Room 101\",\"R1\",\"Building A\",\"BA\"",
				"\"Room 102\",\"R2\",\"Building A\",\"BA\"",
				"\"Room 103\",\"R1\",\"Building A\",\"BA\"");

			Assert.Single(Left);
			Assert.Equal(Text("FrmClassRoomImpFile_ImpErrDupFID"), Left[0][1]);
			Assert.Equal("Room 103", Left[0][2]);
			ArrayList Groups = new ArrayList(), Rooms = new ArrayList();
			Db.ReadClassRoomGroup(Groups);
			Grupping Building = null;
			foreach (Grupping Group in Groups)
			{
				if (Group.AltKey == "BA")
				{
					Building = Group;
				}
			}
			Assert.Equal("Building A", Building.Name);
			Db.ReadClassRoom(Rooms);
			Assert.Equal(2, Rooms.Count);
			foreach (ClassRoom Room in Rooms)
			{
				Assert.Equal(Building.ID, Room.GroupNameID);
				Assert.Equal(Room.AltKey == "R1" ? "Room 101" : "Room 102", Room.Name);
			}
		}

		[Fact]
		public void CourseImportStoresColourGroupAndMainTeacherAndReportsABadColour()
		{
			Assert.Empty(Import(ImportType.Teacher, "\"Anna Berg\",\"T1\",\"\",\"aberg\",\"\",\"\""));
			List<string[]> Left = Import(ImportType.Course,
				"\"Maths\",\"C1\",\"algebra\",\"10:20:30\",\"T1\",\"Science\",\"SC\"",
				"\"Art\",\"C3\",\"\",\"300:0:0\",\"\",\"\",\"\"");

			Assert.Single(Left);
			Assert.Equal(Text("FrmCourseImpFile_ImpErrWrongColor"), Left[0][1]);
			Assert.Equal("Art", Left[0][2]);
			Assert.Null(FindCourse("C3"));
			Course Maths = FindCourse("C1");
			Assert.Equal("Maths", Maths.Name);
			Assert.Equal("algebra", Maths.AltInfo);
			Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), Maths.BackColor);
			StuTea Anna = Find(StuTeaRecordType.Teacher, "T1");
			Assert.Equal(Anna.ID, Maths.DefaultTeacherID);
			ArrayList Teachers = new ArrayList(), Groups = new ArrayList();
			DC.ReadCourseStuTea(Maths.ID, Teachers, StuTeaRecordType.Teacher);
			Assert.Equal(Anna.ID, ((StuTea) Assert.Single(Teachers)).ID);
			Db.ReadCourseGroup(Groups);
			Assert.Contains(Groups.ToArray(), Group => ((Grupping) Group).ID == Maths.GroupNameID && ((Grupping) Group).Name == "Science");
		}

		[Fact]
		public void CourseMemberImportEnrolsAndSetsTheMainTeacherAndReportsAnUnknownMember()
		{
			Assert.Empty(Import(ImportType.Teacher, "\"Anna Berg\",\"T1\",\"\",\"aberg\",\"\",\"\""));
			Assert.Empty(Import(ImportType.Student, "\"Carl Ek\",\"S1\",\"\",\"cek\",\"\",\"\""));
			Assert.Empty(Import(ImportType.Course, "\"Maths\",\"C1\",\"\",\"\",\"\",\"\",\"\""));
			List<string[]> Left = Import(ImportType.CourseMember, "\"C1\",\"S1\",\"\"", "\"C1\",\"T1\",\"*\"", "\"C1\",\"S9\",\"\"");

			Assert.Single(Left);
			Assert.Equal(Text("FrmClassesImpFile_UnknownMember"), Left[0][1]);
			Assert.Equal("S9", Left[0][4]);
			Course Maths = FindCourse("C1");
			ArrayList Students = new ArrayList(), Teachers = new ArrayList();
			DC.ReadCourseStuTea(Maths.ID, Students, StuTeaRecordType.Student);
			DC.ReadCourseStuTea(Maths.ID, Teachers, StuTeaRecordType.Teacher);
			Assert.Equal("S1", ((StuTea) Assert.Single(Students)).AltKey);
			Assert.Equal("T1", ((StuTea) Assert.Single(Teachers)).AltKey);
			Assert.Equal(Find(StuTeaRecordType.Teacher, "T1").ID, Maths.DefaultTeacherID);
		}

		[Fact]
		public void LessonImportPlansTheLessonForTeacherAndStudentsAndReportsAnEndBeforeItsStart()
		{
			School(false);
			List<string[]> Left = Import(ImportType.Lesson,
				"\"C1\",\"R1\",\"" + Day + "\",\"0900\",\"0945\",\"T1\",\"L1\"",
				"\"C1\",\"R1\",\"" + Day + "\",\"1100\",\"1030\",\"T1\",\"L2\"");

			Assert.Single(Left);
			Assert.Equal(Text("FrmLessonImpFile_EndBeforeStart"), Left[0][1]);
			Assert.Equal("L2", Left[0][11]);
			Course Maths = FindCourse("C1");
			ArrayList Lessons = new ArrayList(), Rooms = new ArrayList(), Students = new ArrayList();
			DC.ReadCourseLesson(Maths.ID, Lessons);
			Lesson Planned = (Lesson) Assert.Single(Lessons);
			Assert.Equal(new string[] { "L1", Day, "0900", "0945" }, new string[] { Planned.AltKey, Planned.Date, Planned.TimeFrom, Planned.TimeTo });
			Db.ReadClassRoom(Rooms);
			Assert.Equal(((ClassRoom) Assert.Single(Rooms)).ID, Planned.ClassRoomID);
			Assert.Equal(Find(StuTeaRecordType.Teacher, "T1").ID, ((StuTeaInLesson) Assert.Single(Planned.TeacherInLesson)).StuTeaID);
			Db.ReadStuTeaInLesson(Maths.ID, Students, StuTeaRecordType.Student, Planned.ID, false);
			Assert.Equal(Find(StuTeaRecordType.Student, "S1").ID, ((StuTeaInLesson) Assert.Single(Students)).StuTeaID);
		}

		/// <summary>
		/// Ticks rows of the wizard and presses Import all; returns the events it raised.
		/// </summary>
		private List<string> RunWizard(Func<ImportType, bool> Handler, out FrmImportWizard Wizard, params ImportType[] Ticked)
		{
			List<string> Raised = new List<string>();
			Wizard = new FrmImportWizard();
			Wizard.Event_DoEvent += delegate(int Event, ImportType Type, string File)
			{
				Raised.Add(Event + " " + Type + " " + File);
				return Handler(Type);
			};
			Wizard.Show();
			CheckBox[] Boxes = (CheckBox[]) TestForms.Field(Wizard, "checkBoxType");
			TextBox[] Names = (TextBox[]) TestForms.Field(Wizard, "textBoxFile");
			Names[(int) ImportType.Student].Text = "unticked.txt";
			foreach (ImportType Type in Ticked)
			{
				Boxes[(int) Type].Checked = true;
				Names[(int) Type].Text = Type + ".txt";
			}
			TestForms.CallHandler(Wizard, "buttonImportAll_Click");
			return Raised;
		}

		[Fact]
		public void WizardRaisesOneEventForEachTickedTypeInImportTypeOrder()
		{
			FrmImportWizard Wizard;
			List<string> Raised = RunWizard(Type => true, out Wizard, ImportType.Lesson, ImportType.ClassRoom, ImportType.Teacher);

			Assert.Equal(new string[] { "1 ClassRoom ClassRoom.txt", "1 Teacher Teacher.txt", "1 Lesson Lesson.txt" }, Raised.ToArray());
			Assert.Equal("Import Wizard", Wizard.Text);
			Wizard.Close();
		}

		[Fact]
		public void WizardStopsAtAnImportThatLeftLinesAndKeepsItTicked()
		{
			FrmImportWizard Wizard;
			List<string> Raised = RunWizard(Type => Type != ImportType.Teacher, out Wizard, ImportType.ClassRoom, ImportType.Teacher, ImportType.Course);

			Assert.Equal(new string[] { "1 ClassRoom ClassRoom.txt", "1 Teacher Teacher.txt" }, Raised.ToArray());
			CheckBox[] Boxes = (CheckBox[]) TestForms.Field(Wizard, "checkBoxType");
			Assert.False(Boxes[(int) ImportType.ClassRoom].Checked);
			Assert.True(Boxes[(int) ImportType.Teacher].Checked);
			Assert.True(Boxes[(int) ImportType.Course].Checked);
			Wizard.Close();
		}

		/// <summary>
		/// The school with its lesson, a report's settings and export file stored under its keys
		/// (KeyStart + "ExpFile", KeyStart + "Seperator"), and the lists FrmMain hands a report
		/// window: the term's courses, the course groups, the terms. Returns the export file.
		/// </summary>
		private string ReportSchool(string SettingsKey, string Settings, string KeyStart, string Separator, ArrayList Courses, ArrayList Groups, ArrayList Periods)
		{
			School(true);
			string Export = TempFile();
			UserConfig Config = UserConfig.GetInstance();
			Config.SetUserConfigValue(SettingsKey, Settings, 0);
			Config.SetUserConfigValue(KeyStart + "ExpFile", Export, 0);
			Config.SetUserConfigValue(KeyStart + "Seperator", Separator, 0);
			Db.ReadPeriod(Periods);
			DC.ReadCourse(((Period) Periods[0]).ID, Courses);
			Db.ReadCourseGroup(Groups);
			// FrmMain holds the students (DC.ReadStuTea at start); the course report finds names there.
			DC.ReadStuTea(new ArrayList(), StuTeaRecordType.Student);
			return Export;
		}

		[Fact]
		public void CourseReportListsTheCourseAndExportsItsLessonAndStudent()
		{
			ArrayList Courses = new ArrayList(), Groups = new ArrayList(), Periods = new ArrayList();
			string Export = ReportSchool("ReportCourserSeting", "IntSet;Q1;ColHed;", "ReportCourse", ",", Courses, Groups, Periods);
			FrmTabReportCourse Report = new FrmTabReportCourse();
			Report.DoInit(Courses, Groups, Periods, (Period) Periods[0]);
			Report.Show();

			TreeListNode Group = ((TreeList) TestForms.Field(Report, "treeListCourse")).Nodes[0];
			Assert.Equal("Default", Group.GetDisplayText(0));
			TreeListNode Course = Group.Nodes[0];
			Assert.Equal(new string[] { "Maths", "Term 1", "1", "0", "0%" },
				new string[] { Course.GetDisplayText(1), Course.GetDisplayText(2), Course.GetDisplayText(3), Course.GetDisplayText(4), Course.GetDisplayText(5) });
			TestForms.CallHandler(Report, "buttonExport_Click");
			string[] Lines = File.ReadAllLines(Export);
			Assert.Equal(2, Lines.Length);
			Assert.StartsWith("Group,Course,Term,", Lines[0]);
			Assert.Equal("\"Default\",\"Maths\",\"Term 1\",1,0,\"0%\",\"" + Day + "\",\"0900\",\"0945\",\"\",\"Anna Berg\",1,0,\"0%\",\"\",\"No\","
				+ "\"Carl Ek\",\"S1\",\"\",\"cek\",\"pc3\",\"\",\"\",\"No\"", Lines[1]);
			Report.Close();
		}

		[Fact]
		public void StudentReportListsTheStudentsCourseAndExportsIt()
		{
			ArrayList Courses = new ArrayList(), Groups = new ArrayList(), Periods = new ArrayList();
			string Export = ReportSchool("ReportStudentSeting", "SelStu;IntSet;Q2;ColHed;", "ReportStudent", ";", Courses, Groups, Periods);
			FrmTabReportStuTea Report = new FrmTabReportStuTea();
			Report.DoInit(Courses, Groups, Periods, (Period) Periods[0], StuTeaRecordType.Student);
			Report.Show();

			TreeList Tree = (TreeList) TestForms.Field(Report, "treeListStuTea");
			TreeListNode Student = Tree.Nodes[0].Nodes[0];
			Assert.Equal("Carl Ek", Student.GetDisplayText(1));
			Tree.Selection.Add(Student);
			TestForms.CallHandler(Report, "treeListStuTea_DoubleClick");
			ListViewItem Course = Assert.Single(((ListView) TestForms.Field(Report, "listViewSortCourse")).Items.Cast<ListViewItem>());
			Assert.Equal(new string[] { "Default", "Maths", "Term 1", "1" },
				new string[] { Course.SubItems[0].Text, Course.SubItems[1].Text, Course.SubItems[2].Text, Course.SubItems[3].Text });
			TestForms.CallHandler(Report, "buttonExport_Click");
			string[] Lines = File.ReadAllLines(Export);
			Assert.Equal(2, Lines.Length);
			Assert.StartsWith("Student;Foreign ID;", Lines[0]);
			Assert.Equal("'Carl Ek';'S1';'';'cek';'pc3';'Default';'Maths';'Term 1';1;0;1;0;0;'0%';'0%';'0%'", Lines[1]);
			Report.Close();
		}

		[Fact]
		public void LanguageChoiceIsStoredWhereTheProgramReadsItAtStart()
		{
			FrmLanguageSettings Settings = new FrmLanguageSettings();
			Settings.Show();
			Assert.True(((RadioButton) TestForms.Field(Settings, "radioButtonEnglish")).Checked);
			((RadioButton) TestForms.Field(Settings, "radioButtonGerman")).Checked = true;
			TestForms.CallHandler(Settings, "buttonOK_Click");

			// FrmMain at start: ReadUserConfig, then the first two letters of "SelectedLanguage".
			UserConfig Config = UserConfig.GetInstance();
			Config.ReadUserConfig(Environment.UserName);
			string Value;
			long Number;
			Assert.True(Config.GetUserConfigValue("SelectedLanguage", out Value, out Number));
			Assert.Equal("de", Value);
			// Only English texts exist, so the texts stay English.
			Assert.Equal("en", Language.GetInstance().GetCurrentCulture());
			Assert.True(Settings.IsDisposed);
		}

		[Fact]
		public void PrintSpreadsTheChartOverTheChosenWidthAndRunsToTheEnd()
		{
			Assert.True(PrinterSettings.InstalledPrinters.Count > 0, "printing needs a printer queue: bash stubs/printer/start");
			// The chart as FrmMain holds it: a room row with a lesson bar.
			Form Main = new Form();
			Main.ClientSize = new Size(600, 200);
			AxphGantX Gant = new AxphGantX();
			Gant.Dock = DockStyle.Fill;
			Main.Controls.Add(Gant);
			Main.Show();
			Gant.Start = DateTime.Today.AddHours(8);
			Gant.Stop = DateTime.Today.AddHours(16);
			cyvoTia.IphDataEntity_Tree2 Row = (cyvoTia.IphDataEntity_Tree2) Gant.AddRootDataEntityTree();
			Row.Text = "Room 101";
			cyvoTia.IphDataEntity_GantTime2 Bar = (cyvoTia.IphDataEntity_GantTime2) Gant.AddGantTime((cyvoTia.IphDataEntity_Tree) Row, 0);
			Bar.Start = DateTime.Today.AddHours(9);
			Bar.Stop = DateTime.Today.AddHours(10);
			FrmPrint Print = new FrmPrint();
			Print.DoInit(Gant);
			Print.Show();
			((NumericUpDown) TestForms.Field(Print, "numericUpDownWidth")).Value = 2;
			PrintDocument Document = (PrintDocument) TestForms.Field(Print, "printDocument");
			string Output = TempFile();
			Document.PrinterSettings.PrintToFile = true;
			Document.PrinterSettings.PrintFileName = Output;
			int Pages = 0;
			bool Ended = false;
			Document.PrintPage += delegate { Pages++; };
			Document.EndPrint += delegate { Ended = true; };

			TestForms.CallHandler(Print, "buttonPrint_Click");

			Assert.Equal(2, Pages);
			Assert.True(Ended);
			Assert.True(new FileInfo(Output).Length > 0);
			Assert.Equal("Print", Print.Text);
			Print.Close();
			Main.Close();
		}
	}
}
