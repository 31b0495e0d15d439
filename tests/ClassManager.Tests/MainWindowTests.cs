using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassManager;
using Xunit;

namespace ClassManager.Tests
{
	/// <summary>
	/// The main window's own settings and commands: about, toolbar and its text, room groups,
	/// refresh, exit, and what of them the next start reads back.
	/// </summary>
	public class MainWindowTests
	{
		/// <summary>
		/// The program started again, as a new process starts it: the database layer reads
		/// ClassManager.Ini afresh and connects, then Main's window opens. The captions of the
		/// windows that opened on the way go to messages.
		/// </summary>
		internal static FrmMain StartAgain(out List<string> messages)
		{
			NCS_DataBase db = NCS_DataBase.GetInstance();
			typeof(NCS_DataBase).GetField("Config", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(db, new ConfigFile());
			using (TestForms.Dialogs dialogs = new TestForms.Dialogs(delegate { return false; }))
			{
				Assert.True(db.ConnectDB());
				FrmMain main = new FrmMain();
				main.Show();
				messages = dialogs.Messages;
				return main;
			}
		}

		/// <summary>
		/// The texts of the chart's top rows: the room groups, or the rooms while groups are hidden.
		/// </summary>
		static string[] TopRows(FrmMain main)
		{
			cyvoTia.IphDataList rows = ((AxcyvoTia.AxphGantX)TestForms.Field(main, "axphGantX1")).DataEntityList2LevTree.get_DataList(0);
			string[] texts = new string[rows.Count()];
			for (int i = 0; i < texts.Length; i++)
				texts[i] = ((cyvoTia.IphDataEntity_Tree)rows.get_Items(i)).Text;
			return texts;
		}

		static bool ToolbarText(FrmMain main)
		{
			return ((ToolBar)TestForms.Field(main, "toolBarMain")).Buttons.Cast<ToolBarButton>().All(b => b.Text.Length > 0);
		}

		/// <summary>
		/// About from Help; a room stored meanwhile shows after Refresh; the toolbar hidden from
		/// its own menu and shown from Configuration; its text hidden and shown; the rooms put
		/// under their groups and back from the room tree's menu.
		/// </summary>
		[Fact]
		public void AboutRefreshToolbarAndRoomGroupsFromTheMenus()
		{
			using (MainWindow main = new MainWindow())
			{
				List<Form> about = new List<Form>();
				Assert.Empty(main.Click("menuItemHelpAbout", delegate(Form f)
				{
					if (!(f is FrmAbout))
						return false;
					about.Add(f);
					TestForms.ClickButton(f, "buttonOK");
					return true;
				}));
				Assert.False(Assert.Single(about).Visible);

				int count;
				ClassRoom room = new ClassRoom();
				room.Name = "Room A";
				room.GroupNameID = ((Grupping)((ArrayList)main.Field("ArClassRoomGroup"))[0]).ID;
				main.Db.BeginTransAction();
				Assert.True(main.Db.InsertClassRoom(room));
				main.Db.CommitTransAction(out count);
				Assert.Empty(TopRows(main.Form));
				Assert.Empty(main.Click("menuItemRefresh"));
				Assert.Equal(room.ID, ((ClassRoom)Assert.Single((ArrayList)main.Field("ArClassRoom"))).ID);
				Assert.Equal(new string[] { "Room A" }, TopRows(main.Form));

				ToolBar toolbar = (ToolBar)main.Field("toolBarMain");
				MenuItem showToolbar = (MenuItem)main.Field("menuItemShowToolbar");
				main.Click("menuItemTool_HideToolbar");
				Assert.False(toolbar.Visible || showToolbar.Checked);
				main.Click("menuItemShowToolbar");
				Assert.True(toolbar.Visible && showToolbar.Checked);

				Assert.True(ToolbarText(main.Form));
				main.Click("menuItemTool_HideText");
				Assert.True(toolbar.Buttons.Cast<ToolBarButton>().All(b => b.Text.Length == 0));
				main.Click("menuItemTool_ShowText");
				Assert.True(ToolbarText(main.Form));

				// Rooms start without their groups; shown, a group row holds them.
				main.Click("menuItem_TreeView_Show");
				Assert.Equal(new string[] { "Default" }, TopRows(main.Form));
				main.Click("menuItem_TreeView_Hide");
				Assert.Equal(new string[] { "Room A" }, TopRows(main.Form));
			}
		}

		/// <summary>
		/// File > Exit closes the window and keeps the toolbar hidden, its text hidden and the
		/// room groups shown (none the default) for the next start, which reads them back.
		/// </summary>
		[Fact]
		public void SettingsLeftAtExitAreReadBackAtTheNextStart()
		{
			MainWindow main = new MainWindow();
			main.Click("menuItemShowToolbar");
			main.Click("menuItemTool_HideText");
			main.Click("menuItem_TreeView_Show");
			Assert.Empty(main.Click("menuItemExit"));
			Assert.True(main.Form.IsDisposed);

			List<string> messages;
			FrmMain again = StartAgain(out messages);
			Assert.Empty(messages);
			Assert.False(((ToolBar)TestForms.Field(again, "toolBarMain")).Visible);
			Assert.False(((MenuItem)TestForms.Field(again, "menuItemShowToolbar")).Checked);
			Assert.True(((MenuItem)TestForms.Field(again, "menuItemTool_ShowText")).Visible);
			Assert.False(ToolbarText(again));
			Assert.Equal(new string[] { "Default" }, TopRows(again));
			again.Close();
			again.Dispose();
		}
	}
}
