using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ClassManager;
using cyvoTia;
using Xunit;

namespace ClassManager.Tests
{
	/// <summary>
	/// Lesson times from the main window: Components > Lesson Times opens the list of time tables
	/// FrmMain keeps; its Add and Edit open one time table (FrmLessonTime, its slots as bars on a
	/// chart), its Default tells FrmMain, which lays out its chart by that table and keeps it in the
	/// user's settings. Tables are read back as FrmMain reads them (NCS_DataBase.ReadTimeTables).
	/// </summary>
	public class LessonTimeTests
	{
		static readonly ClassManagerTool Cst = new ClassManagerTool();

		/// <summary>
		/// Presses a button of the time tables' list; the time table it opens goes to the steps.
		/// </summary>
		static List<string> Press(FrmLessonTimeMan man, string button, Action<Form> steps)
		{
			return TestForms.Press(man, button, delegate(Form f)
			{
				if (!(f is FrmLessonTime))
					return false;
				steps(f);
				return true;
			});
		}

		static DevExpress.XtraEditors.TimeEdit Editor(Form form, string name)
		{
			return (DevExpress.XtraEditors.TimeEdit)TestForms.Field(form, name);
		}

		static TimeTableElement Slot(Form form, int i)
		{
			return (TimeTableElement)((ArrayList)TestForms.Field(form, "ArLocalTimeTable"))[i];
		}

		/// <summary>
		/// Mouse actions on the time table's chart at moments ("HHmm") on the bar's row.
		/// </summary>
		static void Mouse(Form form, IphDataEntity_GantTime2 bar, params string[] actionsAt)
		{
			AxcyvoTia.AxphGantX chart = (AxcyvoTia.AxphGantX)TestForms.Field(form, "axphGantX1");
			for (int i = 0; i < actionsAt.Length; i += 2)
			{
				System.Drawing.Point p = TestForms.ChartPoint(chart, delegate(IphDataEntity_Tree row) { return row.GantRow == bar.Row; }, Cst.TimeStringDate(actionsAt[i + 1]));
				TestForms.Raise(chart, actionsAt[i], new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
			}
		}

		static string Times(TimeTableElement slot)
		{
			return slot.TimeFrom + "-" + slot.TimeTo;
		}

		static TimeTables Stored(NCS_DataBase db, string name)
		{
			ArrayList tables = new ArrayList();
			Assert.True(db.ReadTimeTables(tables));
			return Assert.Single(tables.Cast<TimeTables>(), t => t.Name == name);
		}

		/// <summary>
		/// A new time table: its slots follow one another with the recess between, from the day's
		/// start. Made the default, it lays out the main chart, cannot be deleted and is kept for
		/// the next start.
		/// </summary>
		[Fact]
		public void TimeTableIsMadeAndKeptAsTheDefaultForTheNextStart()
		{
			using (MainWindow main = new MainWindow())
			{
				main.Click("menuItemLessonTime");
				FrmLessonTimeMan man = (FrmLessonTimeMan)main.Field("pFrmLessonTimeMan");
				Assert.Empty(Press(man, "buttonAdd", delegate(Form f)
				{
					((TextBox)TestForms.Field(f, "textBoxName2")).Text = "Mornings";
					Editor(f, "timeEditDayFrom").Time = Cst.TimeStringDate("0700");
					TestForms.ClickButton(f, "buttonNew");
					TestForms.ClickButton(f, "buttonNew");
					TestForms.ClickButton(f, "buttonOk");
				}));
				TimeTables made = Stored(main.Db, "Mornings");
				Assert.Equal("0700", made.StartTime);
				Assert.Equal(new string[] { "0700-0745", "0800-0845" }, made.TimeElemets.Cast<TimeTableElement>().Select(Times).ToArray());

				AxcyvoTia.AxphGantX chart = (AxcyvoTia.AxphGantX)main.Field("axphGantX1");
				Assert.Equal(8, chart.Start.Hour);
				TestForms.Select(man, "Mornings");
				TestForms.ClickButton(man, "buttonDefault");
				Assert.Equal(7, chart.Start.Hour);

				using (TestForms.Dialogs dialogs = new TestForms.Dialogs(delegate { return false; }))
				{
					TestForms.ClickButton(man, "buttonDelete");
					Assert.Single(dialogs.Messages);
				}
				Stored(main.Db, "Mornings");

				// The program ends and starts again on the same database.
				main.Form.Close();
				main.Db.ConnectDB();
				using (TestForms.Dialogs dialogs = new TestForms.Dialogs(delegate { return false; }))
				using (FrmMain next = new FrmMain())
				{
					next.Show();
					Assert.Empty(dialogs.Messages);
					Assert.Equal(made.ID, ((TimeTables)TestForms.Field(next, "gDefaultTimeTable")).ID);
					Assert.Equal(7, ((AxcyvoTia.AxphGantX)TestForms.Field(next, "axphGantX1")).Start.Hour);
					next.Close();
				}
			}
		}

		/// <summary>
		/// The slots follow their bars: a time typed for a clicked slot is kept when another bar is
		/// clicked, which leaves the first bar where it is; a bar dragged on the chart gives its slot
		/// the new time. OK stores the edited table; Cancel leaves it as it was.
		/// </summary>
		[Fact]
		public void SlotsFollowTheirBarsOnTheChart()
		{
			using (MainWindow main = new MainWindow())
			{
				main.Click("menuItemLessonTime");
				FrmLessonTimeMan man = (FrmLessonTimeMan)main.Field("pFrmLessonTimeMan");
				string plain = Language.GetInstance().Get("FrmMain_Group_Default"), firstBar = null;
				TestForms.Select(man, plain);
				Assert.Empty(Press(man, "buttonEdit", delegate(Form f)
				{
					TestForms.ClickButton(f, "buttonNew");
					TestForms.ClickButton(f, "buttonNew");
					TimeTableElement first = Slot(f, 0), second = Slot(f, 1);
					Mouse(f, first.gte, "OnMouseDown", "0820", "OnMouseUp", "0820");
					Editor(f, "timeEditLessonEnd").Time = Cst.TimeStringDate("0830");
					Mouse(f, second.gte, "OnMouseDown", "0920", "OnMouseUp", "0920");
					firstBar = Cst.TimeString(first.gte.Start) + "-" + Cst.TimeString(first.gte.Stop);
					Mouse(f, second.gte, "OnMouseDown", "0920", "OnMouseMove", "1020", "OnMouseUp", "1020");
					TestForms.ClickButton(f, "buttonOk");
				}));
				Assert.Equal("0800-0830", firstBar);
				TimeTables stored = Stored(main.Db, plain);
				Assert.Equal(new string[] { "0800-0830", "1000-1045" }, stored.TimeElemets.Cast<TimeTableElement>().Select(Times).ToArray());

				TestForms.Select(man, plain);
				Assert.Empty(Press(man, "buttonEdit", delegate(Form f)
				{
					TimeTableElement first = Slot(f, 0);
					Mouse(f, first.gte, "OnMouseDown", "0820", "OnMouseMove", "0920", "OnMouseUp", "0920");
					TestForms.Fill(f, "textBoxName", "Moved");
					TestForms.ClickButton(f, "buttonCancel");
				}));
				TimeTables kept = ((ArrayList)main.Field("ArTimeTables")).Cast<TimeTables>().Single(t => t.Name == plain);
				TimeTableElement slot = (TimeTableElement)kept.TimeElemets[0];
				Assert.Equal("-0800-0830", slot.LessonName + "-" + Times(slot));
			}
		}
	}
}
