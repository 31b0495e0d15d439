using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ClassManager.Tests
{
	/// <summary>
	/// Drives the program's windows as a user would, through their private controls and handlers.
	/// </summary>
	public static class TestForms
	{
		/// <summary>
		/// A private field of a window (its controls, its lists).
		/// </summary>
		public static object Field(object form, string name)
		{
			return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		/// <summary>
		/// Calls a private handler of a window as its event does: no sender, empty event data (or
		/// no arguments, for a handler that takes none).
		/// </summary>
		public static void CallHandler(object form, string name)
		{
			MethodInfo handler = form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
			handler.Invoke(form, handler.GetParameters().Length == 0 ? new object[0] : new object[] { null, EventArgs.Empty });
		}

		/// <summary>
		/// Clicks a button of a window, bringing its tab to the front first as a user would.
		/// </summary>
		public static void ClickButton(object form, string button)
		{
			Button b = (Button)Field(form, button);
			for (Control c = b.Parent; c != null; c = c.Parent)
				if (c is TabPage)
					((TabControl)c.Parent).SelectedTab = (TabPage)c;
			b.PerformClick();
		}

		public static void Fill(object form, string box, string text)
		{
			((TextBox)Field(form, box)).Text = text;
		}

		/// <summary>
		/// The rows of a list view, cells joined with "|".
		/// </summary>
		public static string[] Rows(object form, string list = "listViewView")
		{
			ListView view = (ListView)Field(form, list);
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

		/// <summary>
		/// Selects the rows of a list window whose first cell is one of the names.
		/// </summary>
		public static void Select(object form, params string[] names)
		{
			foreach (ListViewItem item in ((ListView)Field(form, "listViewView")).Items)
				item.Selected = Array.IndexOf(names, item.Text) >= 0;
		}

		/// <summary>
		/// What the database holds, read through an emptied cache.
		/// </summary>
		public static ArrayList Stored(Action<ArrayList> read)
		{
			ArrayList records = new ArrayList();
			ClassManager.DataCache.GetInstance().ClearAll();
			read(records);
			return records;
		}

		/// <summary>
		/// Presses a button of a window; the windows it opens go to the answer. Returns the
		/// captions of the message boxes it showed.
		/// </summary>
		public static List<string> Press(object form, string button, Func<Form, bool> answer = null)
		{
			using (Dialogs dialogs = new Dialogs(answer ?? delegate { return false; }))
			{
				ClickButton(form, button);
				return dialogs.Messages;
			}
		}

		/// <summary>
		/// Raises a control's event through its protected On... method, as the input it stands for would.
		/// </summary>
		public static void Raise(Control control, string method, EventArgs e)
		{
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}

		/// <summary>
		/// The chart's client point of a moment on the first row that passes the test, in the middle
		/// of that row's height.
		/// </summary>
		public static Point ChartPoint(AxcyvoTia.AxphGantX chart, Predicate<cyvoTia.IphDataEntity_Tree> row, DateTime time)
		{
			int top = 0, bottom, x = 0;
			while (top < 500 && (chart.DataEntityFromYTree(top) == null || !row(chart.DataEntityFromYTree(top))))
				top++;
			bottom = top;
			while (bottom < 500 && chart.DataEntityFromYTree(bottom) == chart.DataEntityFromYTree(top))
				bottom++;
			while (x < 2000 && DateTime.FromOADate(chart.PixelToDate(x)) < time)
				x++;
			return new Point(x + chart.TreeWidth, (top + bottom) / 2 + chart.ScalerHeight);
		}

		/// <summary>
		/// Answers the modal windows the program opens while a step runs: a message box is
		/// answered with its accept button (Yes, or OK where it has no Yes, as Enter would) and its
		/// caption kept; any other window goes to the given action.
		/// </summary>
		public sealed class Dialogs : IDisposable
		{
			readonly Timer timer = new Timer();
			readonly Func<Form, bool> answer;
			readonly List<Form> busy = new List<Form>(), seen = new List<Form>();
			public readonly List<string> Messages = new List<string>();

			public Dialogs(Func<Form, bool> answer)
			{
				this.answer = answer;
				timer.Interval = 100;
				timer.Tick += Tick;
				timer.Start();
			}

			void Tick(object sender, EventArgs e)
			{
				Form[] open = new Form[Application.OpenForms.Count];
				((ICollection)Application.OpenForms).CopyTo(open, 0);
				seen.RemoveAll(f => Array.IndexOf(open, f) < 0 || !f.Visible);
				foreach (Form f in open)
				{
					if (!f.Visible || !f.Modal || busy.Contains(f))
						continue;
					// A window is answered once it is still open a tick later: one that works
					// and closes itself while it loads (an import) is left alone.
					if (!seen.Contains(f))
					{
						seen.Add(f);
						continue;
					}
					if (f.GetType().Name == "MessageBoxForm")
					{
						Messages.Add(f.Text);
						f.AcceptButton.PerformClick();
						continue;
					}
					// Answered from the window's own queue: an answer that opens the next window
					// waits there, and the timer, which does not tick inside its own tick, goes on.
					busy.Add(f);
					Form form = f;
					f.BeginInvoke((MethodInvoker)delegate
					{
						string fault = null;
						try
						{
							if (!answer(form))
								fault = "unexpected window ";
						}
						catch (Exception thrown)
						{
							// A failed answer closes the window, so that the step ends and fails.
							fault = thrown.Message + " in ";
						}
						if (fault != null)
						{
							Messages.Add(fault + form.GetType().Name);
							form.Close();
						}
						busy.Remove(form);
					});
				}
			}

			public void Dispose()
			{
				timer.Dispose();
			}
		}
	}
}
