using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using ClassManager;

namespace ClassManager.Tests
{
	/// <summary>
	/// The main window as Main builds it, on a fresh sample database: FrmMain adds the default
	/// groups and asks for the first term, which is given here. Steps go through its menu items
	/// and handlers; the windows they open are answered by TestForms.Dialogs.
	/// </summary>
	public sealed class MainWindow : IDisposable
	{
		public readonly NCS_DataBase Db = TestDatabase.Fresh();
		public readonly FrmMain Form;

		public MainWindow()
		{
			using (new TestForms.Dialogs(delegate(Form f) { return f is FrmEditPeriod && Term(f, "Term 1", DateTime.Today.AddDays(120)); }))
			{
				Form = new FrmMain();
				Form.Show();
			}
		}

		/// <summary>
		/// Fills the term window (name and last day) and presses OK.
		/// </summary>
		public static bool Term(Form edit, string name, DateTime to)
		{
			((TextBox)TestForms.Field(edit, "textName")).Text = name;
			((MonthCalendar)TestForms.Field(edit, "monthCalendarTo")).SetDate(to);
			TestForms.ClickButton(edit, "buttonOK");
			return true;
		}

		public object Field(string name)
		{
			return TestForms.Field(Form, name);
		}

		/// <summary>
		/// Clicks a menu item of the main window; the windows it opens go to the answer. Returns
		/// the captions of the message boxes it showed.
		/// </summary>
		public List<string> Click(string menuItem, Func<Form, bool> answer = null)
		{
			using (TestForms.Dialogs dialogs = new TestForms.Dialogs(answer ?? delegate { return false; }))
			{
				((MenuItem)Field(menuItem)).PerformClick();
				return dialogs.Messages;
			}
		}

		/// <summary>
		/// A click on a button of the main window's toolbar.
		/// </summary>
		public void Tool(string button)
		{
			ToolBarButtonClickEventArgs e = new ToolBarButtonClickEventArgs((ToolBarButton)Field(button));
			typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field("toolBarMain"), new object[] { e });
		}

		public void Dispose()
		{
			Form.Close();
			Form.Dispose();
		}
	}
}
