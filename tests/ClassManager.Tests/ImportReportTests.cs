using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ClassManager;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace ClassManager.Tests
{
	/// <summary>
	/// The imports from files, the reports and printing the chart, from the main window's menus.
	/// </summary>
	public class ImportReportTests : IDisposable
	{
		readonly MainWindow main = new MainWindow();
		readonly DataCache DC = DataCache.GetInstance();
		readonly List<string> files = new List<string>();
		static readonly string Day = DateTime.Today.AddDays(7).ToString("yyyyMMdd");

		public void Dispose()
		{
			// A report window a failed test left open goes too.
			foreach (Form report in Application.OpenForms.Cast<Form>().Where(f => f is FrmTabReportCourse || f is FrmTabReportStuTea).ToArray())
				report.Close();
			main.Dispose();
			foreach (string file in files)
				File.Delete(file);
		}

		string TempFile(params string[] lines)
		{
			string name = Path.GetTempFileName();
			files.Add(name);
			File.WriteAllLines(name, lines);
			return name;
		}

		/// <summary>
		/// Answers Mono's file dialog (a CommonDialog's form) with a file name and its Open button;
		/// a name the dialog refuses fails the step.
		/// </summary>
		static bool Pick(Form dialog, string file)
		{
			if (dialog.GetType().Name != "DialogForm")
				return false;
			object owner = dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
			((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner)).Text = file;
			dialog.AcceptButton.PerformClick();
			if (dialog.DialogResult != DialogResult.OK)
				throw new InvalidOperationException("the file dialog refused " + file);
			return true;
		}

		/// <summary>
		/// A small school through the single import items of the menu, each file picked with the
		/// import window's Browse and imported into the group and term the window offers: a room,
		/// a teacher, a student, a course with both as members (the teacher its main one) and a
		/// lesson a week from now. Returns the rows the windows kept and the messages shown.
		/// </summary>
		List<string> School()
		{
			List<string> left = new List<string>();
			foreach (object[] item in new object[][] {
				new object[] { "menuItemImportClassRoom", typeof(FrmClassRoomImportFile), "\"Room 101\",\"R1\"" },
				new object[] { "menuItemTeacherImportFile", typeof(FrmStuTeaImportFile), "\"Anna Berg\",\"T1\",\"maths\",\"aberg\",\"pc1\",\"prof\"" },
				new object[] { "menuItemStudentImportFile", typeof(FrmStuTeaImportFile), "\"Carl Ek\",\"S1\",\"\",\"cek\",\"pc3\",\"cek\"" },
				new object[] { "menuItemImportCourse", typeof(FrmCourseImportFile), "\"Maths\",\"C1\",\"\",\"\",\"\"" },
				new object[] { "menuItemImportClasses", typeof(FrmClassesImportFile), "\"C1\",\"S1\",\"\"\n\"C1\",\"T1\",\"*\"" },
				new object[] { "menuItemImportLesson", typeof(FrmLessonImport), "\"C1\",\"R1\",\"" + Day + "\",\"0900\",\"0945\",\"T1\",\"L1\"" } })
			{
				string file = TempFile((string)item[2]);
				left.AddRange(main.Click((string)item[0], delegate(Form f)
				{
					if (f.GetType() != (Type)item[1])
						return Pick(f, file);
					// The dialog opens in the folder of the file, not in one an earlier run left.
					((FileDialog)TestForms.Field(f, "openFileDialog")).InitialDirectory = Path.GetDirectoryName(file);
					TestForms.ClickButton(f, "buttonOpenFileDialog");
					TestForms.ClickButton(f, "buttonImportAll");
					left.AddRange(TestForms.Rows(f, "listViewImport"));
					TestForms.ClickButton(f, "buttonCancel");
					return true;
				}));
			}
			return left;
		}

		static string Keys(ArrayList people)
		{
			return string.Join(" ", people.Cast<StuTea>().Select(person => person.AltKey).OrderBy(key => key));
		}

		ArrayList CourseMembers(Course course, StuTeaRecordType kind)
		{
			ArrayList members = new ArrayList();
			DC.ReadCourseStuTea(course.ID, members, kind);
			return members;
		}

		StuTea Person(StuTeaRecordType kind)
		{
			ArrayList people = new ArrayList();
			DC.ReadStuTea(people, kind);
			return (StuTea)Assert.Single(people);
		}

		/// <summary>
		/// The import items of the menu take the files picked into the database and the main
		/// window's lists.
		/// </summary>
		[Fact]
		public void ImportItemsStoreThePickedFiles()
		{
			Assert.Empty(School());
			DC.ClearAll();
			ArrayList rooms = new ArrayList(), courses = new ArrayList(), lessons = new ArrayList(), students = new ArrayList();
			main.Db.ReadClassRoom(rooms);
			ClassRoom room = (ClassRoom)Assert.Single(rooms);
			Assert.Equal("Room 101", room.Name);
			StuTea anna = Person(StuTeaRecordType.Teacher), carl = Person(StuTeaRecordType.Student);
			Assert.Equal(new[] { "Anna Berg", "T1", "maths", "aberg", "pc1", "prof" }, new[] { anna.Name, anna.AltKey, anna.AltInfo, anna.WinLoginName, anna.ComLoginName, anna.TeacherProfile });
			Assert.Equal(new[] { "Carl Ek", "cek" }, new[] { carl.Name, carl.StudentLoginName });
			DC.ReadCourse(-1, courses);
			Course maths = (Course)Assert.Single(courses);
			Assert.Equal(anna.ID, maths.DefaultTeacherID);
			DC.ReadCourseLesson(maths.ID, lessons);
			Lesson lesson = (Lesson)Assert.Single(lessons);
			Assert.Equal(new[] { "L1", Day, "0900", "0945" }, new[] { lesson.AltKey, lesson.Date, lesson.TimeFrom, lesson.TimeTo });
			Assert.Equal(room.ID, lesson.ClassRoomID);
			Assert.Equal(anna.ID, ((StuTeaInLesson)Assert.Single(lesson.TeacherInLesson)).StuTeaID);
			main.Db.ReadStuTeaInLesson(maths.ID, students, StuTeaRecordType.Student, lesson.ID, false);
			Assert.Equal(carl.ID, ((StuTeaInLesson)Assert.Single(students)).StuTeaID);
			// The main window took up what came in.
			Assert.Equal(room.ID, ((ClassRoom)Assert.Single((ArrayList)main.Field("ArClassRoom"))).ID);
			Assert.Equal(anna.ID, ((StuTea)Assert.Single((ArrayList)main.Field("ArTeacher"))).ID);
			Assert.Equal(carl.ID, ((StuTea)Assert.Single((ArrayList)main.Field("ArStudent"))).ID);
			Assert.Equal(maths.ID, ((Course)Assert.Single((ArrayList)main.Field("ArCourse"))).ID);
			Assert.Equal(lesson.ID, ((Lesson)Assert.Single((ArrayList)main.Field("ArLesson"))).ID);
		}

		/// <summary>
		/// The import wizard, every kind ticked, each file but the students' holding a line the
		/// import refuses: the wizard stops at that import, whose window keeps the line with the
		/// reason, and leaves it ticked with the later ones not run, until the user unticks it and
		/// imports again. The other lines go in: rooms and courses into the groups they name, and
		/// the lessons after one whose new key came twice.
		/// </summary>
		[Fact]
		public void WizardStopsAtEachImportThatLeftALineAndKeepsItTicked()
		{
			string[][] lines = {
				new[] { "\"Room 101\",\"R1\",\"Building A\",\"BA\"", "\"Room 103\",\"R1\",\"Building A\",\"BA\"" },
				new[] { "; a comment line", "\"Anna Berg\",\"T1\",\"\",\"aberg\",\"\",\"\"", "\"\",\"T3\",\"no name\",\"x\",\"y\",\"\"" },
				new[] { "\"Staff\",\"TG\",\"\",\"T1\"" },
				new[] { "\"Carl Ek\",\"S1\",\"\",\"cek\",\"\",\"\"", "\"Dora Fors\",\"S2\",\"\",\"dfors\",\"\",\"\"" },
				new[] { "\"Class 1A\",\"G1\",\"first\",\"S1\"", "\"Class 1A\",\"G1\",\"first\",\"S9\"" },
				new[] { "\"Maths\",\"C1\",\"algebra\",\"10:20:30\",\"T1\",\"Science\",\"SC\"", "\"Art\",\"C3\",\"\",\"300:0:0\",\"\",\"\",\"\"" },
				new[] { "\"C1\",\"S1\",\"\"", "\"C1\",\"T1\",\"*\"", "\"C1\",\"S9\",\"\"" },
				new[] { "\"C1\",\"R1\",\"" + Day + "\",\"0900\",\"0945\",\"T1\",\"L1\"", "\"C1\",\"R1\",\"" + Day + "\",\"1000\",\"1045\",\"T1\",\"L1\"",
					"\"C1\",\"R1\",\"" + Day + "\",\"1100\",\"1030\",\"T1\",\"L2\"", "\"C1\",\"R1\",\"" + Day + "\",\"1200\",\"1245\",\"T1\",\"L3\"" } };
			List<string> left = new List<string>(), ticked = new List<string>();
			Assert.Empty(main.Click("menuItemImportWizard", delegate(Form f)
			{
				if (f is FrmImportWizard)
				{
					CheckBox[] boxes = (CheckBox[])TestForms.Field(f, "checkBoxType");
					for (int i = 0; i < boxes.Length; i++)
					{
						boxes[i].Checked = true;
						((TextBox[])TestForms.Field(f, "textBoxFile"))[i].Text = TempFile(lines[i]);
					}
					while (boxes.Any(box => box.Checked))
					{
						TestForms.ClickButton(f, "buttonImportAll");
						ticked.Add(string.Join(" ", Enumerable.Range(0, boxes.Length).Where(i => boxes[i].Checked).Select(i => (ImportType)i)));
						foreach (CheckBox box in boxes.Where(box => box.Checked).Take(1))
							box.Checked = false;
					}
					TestForms.ClickButton(f, "buttonClose");
					return true;
				}
				if (f.GetType().GetField("gImportSuccess") == null)
					return false;
				left.AddRange(TestForms.Rows(f, "listViewImport").Select(row => f.GetType().Name + "|" + row));
				TestForms.ClickButton(f, "buttonCancel");
				return true;
			}));

			Assert.Equal(new[] { "ClassRoom Teacher TeacherGroup Student StudentGroup Course CourseMember Lesson",
				"Teacher TeacherGroup Student StudentGroup Course CourseMember Lesson", "StudentGroup Course CourseMember Lesson",
				"Course CourseMember Lesson", "CourseMember Lesson", "Lesson" }, ticked.ToArray());
			string[] refused = { "FrmClassRoomImportFile|Error|Foreign ID already exists|Room 103|R1|",
				"FrmStuTeaImportFile|Error|Name is missing||T3|", "FrmStuTeaGroupImportFile|Error|Unknown student|Class 1A|G1|first|S9|",
				"FrmCourseImportFile|Error|Invalid color (use R:G:B)|Art|C3|", "FrmClassesImportFile|Error|Unknown member|C1|Maths|S9|",
				"FrmLessonImport|Error|Lesson foreign ID already exists|C1|Maths|R1|Room 101|" + Day + "|1000|1045|T1|Anna Berg|L1",
				"FrmLessonImport|Error|End time is before start time|C1|Maths|R1|Room 101|" + Day + "|1100|1030|T1||L2" };
			Assert.Equal(refused.Length, left.Count);
			for (int i = 0; i < refused.Length; i++)
				Assert.StartsWith(refused[i], left[i]);
			DC.ClearAll();
			ArrayList rooms = new ArrayList(), roomGroups = new ArrayList(), courseGroups = new ArrayList(), courses = new ArrayList(), lessons = new ArrayList();
			main.Db.ReadClassRoom(rooms);
			main.Db.ReadClassRoomGroup(roomGroups);
			ClassRoom room = (ClassRoom)Assert.Single(rooms);
			Assert.Equal("Room 101 Building A", room.Name + " " + roomGroups.Cast<Grupping>().Single(g => g.ID == room.GroupNameID).Name);
			StuTea anna = Person(StuTeaRecordType.Teacher);
			Assert.Equal("T1", anna.AltKey);
			foreach (object[] kind in new object[][] { new object[] { StuTeaRecordType.Teacher, "Staff T1" }, new object[] { StuTeaRecordType.Student, "Class 1A S1" } })
			{
				ArrayList groups = new ArrayList(), members = new ArrayList();
				DC.ReadStuTeaGroup(groups, (StuTeaRecordType)kind[0]);
				StuTeaGroup group = (StuTeaGroup)Assert.Single(groups);
				DC.ReadStuTeaGroupMember(group.ID, members, (StuTeaRecordType)kind[0], true);
				Assert.Equal(kind[1], group.Name + " " + Keys(members));
			}
			DC.ReadCourse(-1, courses);
			Course maths = (Course)Assert.Single(courses);
			main.Db.ReadCourseGroup(courseGroups);
			Assert.Equal("Science", courseGroups.Cast<Grupping>().Single(g => g.ID == maths.GroupNameID).Name);
			Assert.Equal(System.Drawing.Color.FromArgb(10, 20, 30).ToArgb(), maths.BackColor);
			Assert.Equal(anna.ID, maths.DefaultTeacherID);
			Assert.Equal("S1 T1", Keys(CourseMembers(maths, StuTeaRecordType.Student)) + " " + Keys(CourseMembers(maths, StuTeaRecordType.Teacher)));
			DC.ReadCourseLesson(maths.ID, lessons);
			Assert.Equal("L1 L3", string.Join(" ", lessons.Cast<Lesson>().Select(lesson => lesson.AltKey).OrderBy(key => key)));
		}

		/// <summary>
		/// Sets a report's export options (internal number format, the quote, a header line, the
		/// separator, the file: FrmReportCourseExport and FrmReportStuTeaExport have them alike),
		/// then exports. Returns the lines written.
		/// </summary>
		string[] Export(Form report, int quote, string separator)
		{
			string file = TempFile();
			using (TestForms.Dialogs dialogs = new TestForms.Dialogs(delegate(Form f)
			{
				if (!(f is FrmReportCourseExport || f is FrmReportStuTeaExport))
					return false;
				Func<string, object> option = name => f.GetType().GetField(name).GetValue(f);
				((RadioButton)option("radioButtonInternalSetting")).Checked = true;
				((ComboBox)option("comboBoxQoute")).SelectedIndex = quote;
				((CheckBox)option("checkBoxColHead")).Checked = true;
				((TextBox)option("textBoxSeperator")).Text = separator;
				((TextBox)option("textBoxExportFile")).Text = file;
				TestForms.ClickButton(f, "buttonOK");
				return true;
			}))
			{
				TestForms.ClickButton(report, "buttonOptions");
				Assert.Empty(dialogs.Messages);
			}
			TestForms.ClickButton(report, "buttonExport");
			return File.ReadAllLines(file);
		}

		/// <summary>
		/// The course, student and teacher reports (windows left open beside the main one) list
		/// the school, and each exports it as its options window set it.
		/// </summary>
		[Fact]
		public void ReportsListTheSchoolAndExportIt()
		{
			Assert.Empty(School());
			Assert.Empty(main.Click("menuItemReportCourse"));
			FrmTabReportCourse course = Application.OpenForms.OfType<FrmTabReportCourse>().Single();
			TreeListNode group = ((TreeList)TestForms.Field(course, "treeListCourse")).Nodes[0];
			Assert.Equal("Default|Maths|Term 1|1|0|0%", group.GetDisplayText(0) + string.Join("|", Enumerable.Range(0, 6).Select(group.Nodes[0].GetDisplayText)));
			string[] lines = Export(course, 1, ",");
			Assert.Equal(2, lines.Length);
			Assert.StartsWith("Group,Course,Term,", lines[0]);
			Assert.Equal("\"Default\",\"Maths\",\"Term 1\",1,0,\"0%\",\"" + Day + "\",\"0900\",\"0945\",\"\",\"Anna Berg\",1,0,\"0%\",\"\",\"No\","
				+ "\"Carl Ek\",\"S1\",\"\",\"cek\",\"pc3\",\"\",\"\",\"No\"", lines[1]);
			course.Close();
			foreach (string[] item in new string[][] {
				new[] { "menuItemReportStudent", "Carl Ek", "1|0|1|0|0", "Student;Foreign ID;", "'Carl Ek';'S1';'';'cek';'pc3';'Default';'Maths';'Term 1';1;0;1;0;0;'0%';'0%';'0%'" },
				new[] { "menuItemReportTeacher", "Anna Berg", "1|0|1|0|1", "Teacher;Foreign ID;", "'Anna Berg';'T1';'maths';'aberg';'pc1';'Default';'Maths';'Term 1';1;0;1;0;1;'0%';'0%';'0%'" } })
			{
				Assert.Empty(main.Click(item[0]));
				FrmTabReportStuTea report = Application.OpenForms.OfType<FrmTabReportStuTea>().Single();
				TreeList tree = (TreeList)TestForms.Field(report, "treeListStuTea");
				TreeListNode person = tree.Nodes[0].Nodes[0];
				Assert.Equal(item[1], person.GetDisplayText(1));
				// A double click on the person lists the person's courses.
				tree.Selection.Add(person);
				TestForms.CallHandler(report, "treeListStuTea_DoubleClick");
				ListViewItem row = Assert.Single(((ListView)TestForms.Field(report, "listViewSortCourse")).Items.Cast<ListViewItem>());
				Assert.Equal("Default|Maths|Term 1|" + item[2] + "|0%|0%|0%", string.Join("|", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text)));
				lines = Export(report, 2, ";");
				Assert.Equal(2, lines.Length);
				Assert.StartsWith(item[3], lines[0]);
				Assert.Equal(item[4], lines[1]);
				report.Close();
			}
		}

		/// <summary>
		/// File > Print prints the main window's chart, two pages across, to the end.
		/// </summary>
		[Fact]
		public void PrintSpreadsTheChartOverTheChosenWidthAndRunsToTheEnd()
		{
			Assert.True(PrinterSettings.InstalledPrinters.Count > 0, "printing needs a printer queue: bash stubs/printer/start");
			string output = TempFile();
			Assert.Empty(main.Click("menuItemPrint", delegate(Form f)
			{
				if (!(f is FrmPrint))
					return false;
				((NumericUpDown)TestForms.Field(f, "numericUpDownWidth")).Value = 2;
				PrinterSettings printer = ((PrintDocument)TestForms.Field(f, "printDocument")).PrinterSettings;
				printer.PrintToFile = true;
				printer.PrintFileName = output;
				TestForms.ClickButton(f, "buttonPrint");
				TestForms.ClickButton(f, "buttonClose");
				return true;
			}));
			// The chart (wider than high) fits one page high; the file is PostScript.
			string printed = File.ReadAllText(output);
			Assert.Equal(2, Regex.Matches(printed, "^%%Page: ", RegexOptions.Multiline).Count);
			Assert.EndsWith("%%EOF", printed.TrimEnd());
		}
	}
}
