using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ClassManager;
using cyvoTia;
using Xunit;

namespace ClassManager.Tests
{
	/// <summary>
	/// The lesson-time windows: FrmLessonTime (one time table, its lesson slots as bars on the Gantt
	/// chart) and FrmLessonTimeMan (the list of time tables), driven as FrmMain opens them (Show, not
	/// ShowDialog). The rule that a slot may not end before it starts is checked only in
	/// timeEditLessonStart/End_DoLeave, whose refusal always opens a message box: not tested.
	/// Overlapping slots are refused nowhere (OnCollisionDetected does nothing). Time tables are
	/// read back as FrmMain reads them (NCS_DataBase.ReadTimeTables; DataCache holds none).
	/// </summary>
	public class LessonTimeTests
	{
		readonly ClassManagerTool Cst = new ClassManagerTool();

		static TimeTables Table(string name, params string[] times)
		{
			TimeTables tt = new TimeTables();
			tt.Name = name;
			for (int i = 0; i < times.Length; i += 2)
			{
				TimeTableElement e = new TimeTableElement();
				e.LessonName = "L" + i / 2;
				e.TimeFrom = times[i];
				e.TimeTo = times[i + 1];
				tt.TimeElemets.Add(e);
			}
			return tt;
		}

		static FrmLessonTime Open(TimeTables tt, ArrayList all)
		{
			FrmLessonTime form = new FrmLessonTime();
			form.DoInit(tt, all);
			form.Show();
			return form;
		}

		TimeTableElement Slot(FrmLessonTime form, int i)
		{
			return (TimeTableElement)((ArrayList)TestForms.Field(form, "ArLocalTimeTable"))[i];
		}

		string Shown(FrmLessonTime form, string editor)
		{
			return Cst.TimeString(((DevExpress.XtraEditors.TimeEdit)TestForms.Field(form, editor)).Time);
		}

		/// <summary>
		/// A mouse action on the chart at the given moment on the bar's row.
		/// </summary>
		static void Mouse(AxcyvoTia.AxphGantX chart, string action, IphDataEntity_GantTime2 bar, DateTime at)
		{
			Point p = TestForms.ChartPoint(chart, delegate(IphDataEntity_Tree row) { return row.GantRow == bar.Row; }, at);
			TestForms.Raise(chart, action, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
		}

		static void Drag(AxcyvoTia.AxphGantX chart, IphDataEntity_GantTime2 bar, DateTime from, DateTime to)
		{
			Mouse(chart, "OnMouseDown", bar, from);
			Mouse(chart, "OnMouseMove", bar, to);
			Mouse(chart, "OnMouseUp", bar, to);
		}

		[Fact]
		public void NewSlotShowsAsBarAfterTheLastLessonAndRecess()
		{
			TestDatabase.WithGroups();
			FrmLessonTime form = Open(Table("Week", "0800", "0845"), new ArrayList());
			try
			{
				TestForms.ClickButton(form, "buttonNew");
				TimeTableElement lt = Slot(form, 1);
				Assert.Equal("0900", lt.TimeFrom);
				Assert.Equal("0945", lt.TimeTo);
				Assert.Same(((IphDataEntity_Tree2)TestForms.Field(form, "gDataEntity_Tree2")).GantRow, lt.gte.Row);
				Assert.Equal("0900", Cst.TimeString(lt.gte.Start));
				Assert.Equal("0945", Cst.TimeString(lt.gte.Stop));
				Assert.True(lt.gte.Visible);
				Assert.Equal("0900", Shown(form, "timeEditLessonStart"));
			}
			finally
			{
				form.Close();
			}
		}

		[Fact]
		public void ChangingTheTimesOfAClickedSlotMovesItsBar()
		{
			TestDatabase.WithGroups();
			FrmLessonTime form = Open(Table("Week", "0800", "0845"), new ArrayList());
			try
			{
				TimeTableElement lt = Slot(form, 0);
				AxcyvoTia.AxphGantX chart = (AxcyvoTia.AxphGantX)TestForms.Field(form, "axphGantX1");
				DateTime mid = Cst.TimeStringDate("0820");
				Mouse(chart, "OnMouseDown", lt.gte, mid);
				Mouse(chart, "OnMouseUp", lt.gte, mid);
				Assert.Equal("0800", Shown(form, "timeEditLessonStart"));

				((DevExpress.XtraEditors.TimeEdit)TestForms.Field(form, "timeEditLessonStart")).Time = Cst.TimeStringDate("0815");
				((DevExpress.XtraEditors.TimeEdit)TestForms.Field(form, "timeEditLessonEnd")).Time = Cst.TimeStringDate("0910");
				Assert.Equal("0815", Cst.TimeString(lt.gte.Start));
				Assert.Equal("0910", Cst.TimeString(lt.gte.Stop));
				Assert.Equal("0800", lt.TimeFrom);
				TestForms.CallHandler(form, "timeEditLessonEnd_DoLeave");
				TestForms.CallHandler(form, "timeEditLessonStart_DoLeave");
				Assert.Equal("0815", lt.TimeFrom);
				Assert.Equal("0910", lt.TimeTo);
			}
			finally
			{
				form.Close();
			}
		}

		[Fact]
		public void OkStoresTheNewTimeTable()
		{
			NCS_DataBase db = TestDatabase.WithGroups();
			TimeTables tt = new TimeTables();
			ArrayList all = new ArrayList();
			FrmLessonTime form = Open(tt, all);
			((TextBox)TestForms.Field(form, "textBoxName2")).Text = "Mornings";
			TestForms.ClickButton(form, "buttonNew");
			TestForms.ClickButton(form, "buttonOk");
			Assert.True(form.IsDisposed);
			Assert.Same(tt, Assert.Single(all));

			ArrayList back = new ArrayList();
			Assert.True(db.ReadTimeTables(back));
			TimeTables read = (TimeTables)Assert.Single(back);
			Assert.Equal(tt.ID, read.ID);
			Assert.Equal("Mornings", read.Name);
			Assert.Equal("0800", read.StartTime);
			Assert.Equal(45, read.LessonLength);
			TimeTableElement slot = (TimeTableElement)Assert.Single(read.TimeElemets);
			Assert.Equal("0800", slot.TimeFrom);
			Assert.Equal("0845", slot.TimeTo);
		}

		[Fact]
		public void ClickingAnotherBarLeavesThePreviousSlotAlone()
		{
			TestDatabase.WithGroups();
			FrmLessonTime form = Open(Table("Week", "0800", "0845", "1000", "1045"), new ArrayList());
			try
			{
				AxcyvoTia.AxphGantX chart = (AxcyvoTia.AxphGantX)TestForms.Field(form, "axphGantX1");
				TimeTableElement first = Slot(form, 0), second = Slot(form, 1);
				Mouse(chart, "OnMouseDown", first.gte, Cst.TimeStringDate("0820"));
				Mouse(chart, "OnMouseUp", first.gte, Cst.TimeStringDate("0820"));
				Mouse(chart, "OnMouseDown", second.gte, Cst.TimeStringDate("1020"));
				Mouse(chart, "OnMouseUp", second.gte, Cst.TimeStringDate("1020"));
				Assert.Equal("1000", Shown(form, "timeEditLessonStart"));
				Assert.Equal("1045", Shown(form, "timeEditLessonEnd"));
				Assert.Equal("0800", Cst.TimeString(first.gte.Start));
				Assert.Equal("0845", Cst.TimeString(first.gte.Stop));
				Assert.Equal("0800", first.TimeFrom);
			}
			finally
			{
				form.Close();
			}
		}

		[Fact]
		public void BarDraggedOntoAnotherSlotTakesItsNewTime()
		{
			TestDatabase.WithGroups();
			FrmLessonTime form = Open(Table("Week", "0800", "0845", "0900", "0945"), new ArrayList());
			try
			{
				AxcyvoTia.AxphGantX chart = (AxcyvoTia.AxphGantX)TestForms.Field(form, "axphGantX1");
				TimeTableElement first = Slot(form, 0), second = Slot(form, 1);
				Drag(chart, first.gte, Cst.TimeStringDate("0820"), Cst.TimeStringDate("0850"));
				Assert.Equal(Cst.TimeString(first.gte.Start), first.TimeFrom);
				Assert.Equal(Cst.TimeString(first.gte.Stop), first.TimeTo);
				Assert.True(string.Compare(first.TimeFrom, "0800") > 0);
				Assert.True(string.Compare(first.TimeTo, second.TimeFrom) > 0);
				Assert.Equal(first.TimeFrom, Shown(form, "timeEditLessonStart"));
				Assert.Equal(first.TimeTo, Shown(form, "timeEditLessonEnd"));
				Assert.Equal(2, ((ArrayList)TestForms.Field(form, "ArLocalTimeTable")).Count);
			}
			finally
			{
				form.Close();
			}
		}

		[Fact]
		public void ManagerListsTheTimeTablesAndSetsTheDefault()
		{
			NCS_DataBase db = TestDatabase.WithGroups();
			foreach (string name in new string[] { "Mornings", "Evenings" })
			{
				TimeTables tt = Table(name, "0815", "0900");
				tt.StartTime = "0815";
				db.BeginTransAction();
				Assert.True(db.InsertTimeTables(tt));
				int rc;
				db.CommitTransAction(out rc);
			}
			ArrayList all = new ArrayList();
			Assert.True(db.ReadTimeTables(all));
			TimeTables evenings = (TimeTables)all[0], mornings = (TimeTables)all[1];
			ArrayList events = new ArrayList();
			FrmLessonTimeMan man = new FrmLessonTimeMan();
			man.Event_DoEvent += delegate(int code, TimeTables t) { events.Add(code); events.Add(t); };
			man.DoInit(all, mornings);
			man.Show();
			try
			{
				ListView list = (ListView)TestForms.Field(man, "listViewView");
				Assert.Equal(2, list.Items.Count);
				ListViewItem item = list.Items[0];
				Assert.Equal("Evenings", item.Text);
				Assert.Equal("8:15", item.SubItems[1].Text);
				Assert.Equal("16:00", item.SubItems[2].Text);
				Assert.Equal(Color.DarkKhaki, list.Items[1].BackColor);

				item.Selected = true;
				TestForms.ClickButton(man, "buttonDefault");
				Assert.Equal(new object[] { 1, evenings }, events.ToArray());
				Assert.Equal(Color.DarkKhaki, list.Items[0].BackColor);
				Assert.Equal(Color.Transparent, list.Items[1].BackColor);
			}
			finally
			{
				man.Close();
			}
		}
	}
}
