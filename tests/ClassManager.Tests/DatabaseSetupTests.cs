using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassManager;
using Xunit;

namespace ClassManager.Tests
{
	/// <summary>
	/// Configuration > Database Configuration (FrmDatabaseConfig, opened modal by FrmMain, which
	/// loads the database again each time the window changes it). The data link is the stand-in's
	/// dialog with one connection-string box.
	/// </summary>
	public class DatabaseSetupTests
	{
		static readonly System.Data.Common.DbConnectionStringBuilder server = new System.Data.Common.DbConnectionStringBuilder
		{
			ConnectionString = Environment.GetEnvironmentVariable("CLASSMANAGER_MARIADB") ?? "User ID=classmanager;Password=classmanager"
		};

		/// <summary>
		/// Answers the data link dialog with a connection string.
		/// </summary>
		static bool Link(Form dialog, string connection)
		{
			((TextBox)TestForms.Field(dialog, "textBoxConnection")).Text = connection;
			dialog.AcceptButton.PerformClick();
			return true;
		}

		/// <summary>
		/// On a server without a ClassManager database: the data link names the server, Execute SQL
		/// offers a new database and makes it, the data link then names it; View Tables and View SQL
		/// list what it lacks, Execute SQL (Update) makes the tables, and the main window loads the
		/// new database and asks for its first term. The next start logs in with the password the
		/// data link gave, as it was typed.
		/// </summary>
		[Fact]
		public void NewDatabaseIsMadeOnTheServerAndLoaded()
		{
			const string name = "cm_setup_test";
			MainWindow main = new MainWindow();
			try
			{
				main.Db.ExecuteSQLStatement("drop database if exists " + name, false);
				Queue<string> links = new Queue<string>(new string[] { "Provider=SQLOLEDB", "Provider=SQLOLEDB;Initial Catalog=" + name + ";User ID=" + server["User ID"] + ";Password=" + server["Password"] });
				Queue<string> names = new Queue<string>(new string[] { name, "" });
				List<string> views = new List<string>();
				List<string> messages = main.Click("menuItemConfigDatabase", delegate(Form f)
				{
					if (f is FrmDatabaseConfig)
					{
						foreach (string button in new string[] { "buttonConnChange", "buttonConfigExecSQL", "buttonConfigViewTable", "buttonConfigViewSQL", "buttonConfigExecSQL" })
							TestForms.ClickButton(f, button);
						((CheckBox)TestForms.Field(f, "checkBoxUseBatchSQL")).Checked = true;
						TestForms.ClickButton(f, "buttonOK");
					}
					else if (f.GetType().Name == "DataLinkDialog")
						return Link(f, links.Dequeue());
					else if (f is FrmNewDatabase)
					{
						string typed = names.Dequeue();
						((TextBox)TestForms.Field(f, "textBoxName")).Text = typed;
						TestForms.ClickButton(f, typed.Length > 0 ? "buttonOK" : "buttonUpdate");
					}
					else if (f is FrmDatabaseConfigView)
					{
						views.Add(((ListBox)TestForms.Field(f, "listBoxView")).Items[0].ToString());
						TestForms.ClickButton(f, "buttonClose");
					}
					else if (f is FrmEditPeriod)
						return MainWindow.Term(f, "Term A", DateTime.Today.AddDays(90));
					else
						return false;
					return true;
				});
				Assert.Empty(links);
				Assert.Empty(names);
				// Execute SQL's boxes (the new database is made, then the tables) and Batch SQL's
				// (this server refuses its BEGIN ... END test).
				string caption = Language.GetInstance().Get("FrmDatabaseConfig_Caption");
				Assert.Equal(new string[] { caption, caption, caption }, messages.ToArray());
				Assert.Equal("Missing table: ClassRoom", views[0]);
				Assert.StartsWith("create table ClassRoomGroup", views[1]);
				Assert.Equal(name, main.Db.GetProviderString());
				Assert.Equal("Term A", ((ComboBox)main.Field("comboBoxPeriod")).Text);
				Assert.Single((ArrayList)main.Field("ArClassRoomGroup"));
				// Batch SQL (Advanced) is kept under the key FrmMain reads at start.
				Assert.True(main.Db.GetUseBatchSQL());
				ArrayList config = new ArrayList();
				main.Db.ReadConfiguration(config);
				Assert.Equal("TRUE", config.Cast<Configuration.ConfigurationItem>().Single(c => c.Key == "BatchSQL_" + name).Value);
				main.Form.Close();
				FrmMain again = MainWindowTests.StartAgain(out messages);
				Assert.Empty(messages);
				Assert.Equal(name, main.Db.GetProviderString());
				again.Close();
				again.Dispose();
			}
			finally
			{
				// Batch SQL off again for the tests that follow. Closing writes the user's settings to
				// the database in use: after a failure midway an error window it opens is closed.
				main.Db.SetUseBatchSQL(false);
				using (new TestForms.Dialogs(delegate { return false; }))
					main.Dispose();
			}
		}

		/// <summary>
		/// Execute SQL copies an old database's teacher rows into the new table, then drops the old
		/// one. A row the new table refuses stops the upgrade with an error, and the old rows stay.
		/// </summary>
		[Fact]
		public void UpgradeThatCannotCopyTheOldTeacherRowsKeepsThem()
		{
			using (MainWindow main = new MainWindow())
			{
				foreach (string statement in new string[] {
					"insert into ClassRoom (ID, AltKey, aName, ClassRoomGrID, Deleted) select 9000, 'R', 'R', min(ID), 0 from ClassRoomGroup",
					"insert into Course (ID, AltKey, PeriodID, CourseGroupID, DefaultTeacher, aName, AltInfo, BackColor, TextColor, Deleted) select 9001, 'C', min(ID), (select min(ID) from CourseGroup), -1, 'C', '', 0, 0, 0 from Period",
					"insert into Lesson (ID, CourseID, ClassRoomID, AltKey, aDate, TimeFrom, TimeTo, Snooze, Status, aComment, Recurring, Deleted) values (9100, 9001, 9000, '', '20261217', '0800', '0845', '', 0, '', 0, 0)",
					"drop table TeacInLesson",
					"create table TeacherInLesson (TeacherID int not null, LessonID int not null, TimeFrom char(4) not null, TimeTo char(4) not null, DTL_Name char(64) not null)",
					"insert into TeacherInLesson values (7, 9100, '0800', '0845', ''), (7, 9100, '0800', '0845', '')" })
					Assert.True(main.Db.ExecuteSQLStatement(statement, true), statement);
				// The database error window (shown for the first errors of a run) is closed.
				List<string> messages = main.Click("menuItemConfigDatabase", delegate(Form f)
				{
					if (f is FrmDatabaseConfig)
						foreach (string button in new string[] { "buttonConfigExecSQL", "buttonOK" })
							TestForms.ClickButton(f, button);
					else
						f.Close();
					return true;
				});
				Assert.Equal(new string[] { Language.GetInstance().Get("FrmDatabaseConfig_MesgError") }, messages.ToArray());
				Assert.True(main.Db.ExecuteSQLStatement("select count(*) from TeacherInLesson", false));
			}
		}

		/// <summary>
		/// A wrong password is refused: the database stays closed and Execute SQL asks to connect
		/// first; Reconnect asks again and the right password opens it. A data source that cannot
		/// be opened ends the program when the window closes.
		/// </summary>
		[Fact]
		public void WrongPasswordIsRefusedAndNoDatabaseEndsTheProgram()
		{
			Queue<string> passwords = new Queue<string>(new string[] { "wrong", (string)server["Password"] });
			List<ConnectionState> states = new List<ConnectionState>();
			using (MainWindow main = new MainWindow())
			{
				string sample = main.Db.GetConnectString();
				Queue<string> links = new Queue<string>(new string[] { sample + ";User ID=" + server["User ID"] + ";Password=wrong", "Provider=SQLOLEDB;Initial Catalog=cm_nowhere" });
				List<string> messages = main.Click("menuItemConfigDatabase", delegate(Form f)
				{
					if (f is FrmDatabaseConfig)
						foreach (string button in new string[] { "buttonConnChange", "buttonConfigExecSQL", "buttonConnReconnect", "buttonConnChange", "buttonOK" })
						{
							TestForms.ClickButton(f, button);
							states.Add(main.Db.GetConnectionState());
						}
					else if (f.GetType().Name == "DataLinkDialog")
						return Link(f, links.Dequeue());
					else if (f is FrmPassword)
					{
						((TextBox)TestForms.Field(f, "textBoxPassword")).Text = passwords.Dequeue();
						TestForms.ClickButton(f, "buttonOk");
					}
					else
						return false;
					return true;
				});
				Assert.Empty(passwords);
				Assert.Equal(new ConnectionState[] { ConnectionState.Closed, ConnectionState.Closed, ConnectionState.Open, ConnectionState.Closed, ConnectionState.Closed }, states.ToArray());
				Assert.Equal(new string[] { Language.GetInstance().Get("FrmDatabaseConfig_MesgError"), Language.GetInstance().Get("FrmMain_Mesg_Error") }, messages.ToArray());
				Assert.True(main.Form.IsDisposed);
			}
		}
	}
}
