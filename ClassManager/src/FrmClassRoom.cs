/*
 * Shows classrooms from a caller-supplied list in a list view, with each room's group name. Add,
 * edit and delete requests go to subscribers of Event_ClassRoom; the form does not store or change
 * data itself. DoInit must run first to hand over the room and group lists. FillView then builds
 * the rows, or reconciles existing rows with the lists through UpdateView. The context menu items
 * and the Delete key reuse the button handlers through PerformClick, and the window position is
 * restored on Load and saved on Closing under one config key.
 */
namespace ClassManager
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections;
	
	public class FrmClassRoom : FrmBaseView
	{
		private ContextMenu contextMenuGrid;
		private MenuItem menuItemEdit;
		private MenuItem menuItemAddNew;
		private MenuItem menuItemDelete;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Room list received by reference in DoInit; each row's Tag holds one of its ClassRoom
		/// objects. FillView reads it without a null check, so DoInit must come before any fill.
		/// </summary>
		private ArrayList ArClassRoom;
		/// <summary>
		/// Group list searched linearly by ID to find a room's group name; a room whose GroupNameID
		/// matches no entry shows "?".
		/// </summary>
		private ArrayList ArClassRoomGroup;
		private UserConfig NCS_UserConfig = UserConfig.GetInstance();
		public FrmClassRoom()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmClassRoom));
			this.contextMenuGrid = new System.Windows.Forms.ContextMenu();
			this.menuItemAddNew = new System.Windows.Forms.MenuItem();
			this.menuItemEdit = new System.Windows.Forms.MenuItem();
			this.menuItemDelete = new System.Windows.Forms.MenuItem();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonHelp
			// 
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// buttonDelete
			// 
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonEdit
			// 
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// buttonAdd
			// 
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// listViewView
			// 
			this.listViewView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewView_MouseUp);
			this.listViewView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewView_KeyDown);
			// 
			// contextMenuGrid
			// 
			this.contextMenuGrid.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItemAddNew,
																							this.menuItemEdit,
																							this.menuItemDelete});
			// 
			// menuItemAddNew
			// 
			this.menuItemAddNew.Index = 0;
			this.menuItemAddNew.Text = "New ...";
			this.menuItemAddNew.Click += new System.EventHandler(this.menuItemAddNew_Click);
			// 
			// menuItemEdit
			// 
			this.menuItemEdit.Index = 1;
			this.menuItemEdit.Text = "Edit ...";
			this.menuItemEdit.Click += new System.EventHandler(this.menuItemEdit_Click);
			// 
			// menuItemDelete
			// 
			this.menuItemDelete.Index = 2;
			this.menuItemDelete.Text = "Delete";
			this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
			// 
			// FrmClassRoom
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 306);
			this.helpProviderMain.SetHelpKeyword(this, "");
			this.helpProviderMain.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TableOfContents);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmClassRoom";
			this.helpProviderMain.SetShowHelp(this, true);
			this.Text = "Class rom";
			this.Load += new System.EventHandler(this.FrmClassRoom_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmClassRoom_Closing);
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Management
		/// <summary>
		/// Backing delegate for Event_ClassRoom. Handlers receive a ClassRoom and the requested
		/// BaseStatus, and the add and remove accessors lock on the form so subscription changes
		/// are serialized.
		/// </summary>
		private ClassRoomHandler classRoomEvent = null;
		public event ClassRoomHandler Event_ClassRoom
		{
			add
			{
				lock (this)
				{
					classRoomEvent += value;
				}
			}
			remove
			{
				lock (this)
				{
					classRoomEvent -= value;
				}
			}
		}
		#endregion

		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			// New.
			ClassRoom Local_ClassRoom = new ClassRoom();
			// With no subscribers, the fresh ClassRoom is simply discarded.
			if (classRoomEvent != null)
			{
				classRoomEvent(Local_ClassRoom, BaseStatus.New);
			}
			
		}

		private void buttonEdit_Click(object sender, System.EventArgs e)
		{
			//Edit the selected items.
			ClassRoom Local_ClassRoom;
			int i;
			// Selected rooms are gathered first and events raised afterwards, so the scan over
			// listViewView.Items finishes before any handler runs.
			ArrayList Local_Array = new ArrayList();

			for (i = 0; i < listViewView.Items.Count; i++)
			{
				if (listViewView.Items[i].Selected == true)
				{
					Local_ClassRoom = (ClassRoom) listViewView.Items[i].Tag;
					Local_Array.Add(Local_ClassRoom);
				}
			}
			for (i = 0; i < Local_Array.Count; i++)
			{
				Local_ClassRoom = (ClassRoom) Local_Array[i];
				
				if (classRoomEvent != null)
				{
					classRoomEvent(Local_ClassRoom, BaseStatus.Changed);
				}
			}
			// Unselect all
			for (i = listViewView.Items.Count - 1; i >= 0; i--)
			{
				listViewView.Items[i].Selected = false;
				listViewView.Items[i].Focused = false;				
			}
			// With nothing selected, no event fires and only this message appears.
			if (Local_Array.Count == 0) 
				MessageBox.Show(GetLocText("FrmClassRoom_MesgNoneSelected"), GetLocText("FrmClassRoom_MesgError"));

		}

	
		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			//Delete the selected items.

			ClassRoom Local_ClassRoom;
			string Local_Result;
			int i;
			ArrayList Local_Array = new ArrayList();

			for (i = 0; i < listViewView.Items.Count; i++)
			{
				if (listViewView.Items[i].Selected == true)
				{
					Local_ClassRoom = (ClassRoom) listViewView.Items[i].Tag;
					Local_Array.Add(Local_ClassRoom);
				}
			}
			for (i = 0; i < Local_Array.Count; i++)
			{
				Local_ClassRoom = (ClassRoom) Local_Array[i];

				// A true result means the room may be deleted. Otherwise Local_Result carries the
				// text shown to the user, and the room is left untouched.
				if (LessonDb.CheckDepen_ClassRoom(Local_ClassRoom.ID, out Local_Result))
				{
					// The status is set on the shared object before the event is raised, so
					// subscribers see it already marked Deleted.
					Local_ClassRoom.BaseStatus = BaseStatus.Deleted;
					if (classRoomEvent != null)
					{
						classRoomEvent(Local_ClassRoom, BaseStatus.Deleted);
					}
				}
				else
				{
					MessageBox.Show(Local_Result, GetLocText("Global_Error"));
				}
			}
			// The view already has rows here, so FillView goes through UpdateView, which drops
			// rows for rooms no longer in ArClassRoom.
			FillView();
			if (Local_Array.Count == 0) 
				MessageBox.Show(GetLocText("FrmClassRoom_MesgNoneSelected"), GetLocText("FrmClassRoom_MesgError"));
	
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			// Uses the help keyword set in UpdateLocalizedText.
			Help.ShowHelp(this, helpProviderMain.HelpNamespace,HelpNavigator.Topic , helpProviderMain.GetHelpKeyword(this));


		}

		private void menuItemEdit_Click(object sender, System.EventArgs e)
		{
			buttonEdit.PerformClick();
		}

		private void menuItemAddNew_Click(object sender, System.EventArgs e)
		{
			buttonAdd.PerformClick();
		}

		private void menuItemDelete_Click(object sender, System.EventArgs e)
		{
			buttonDelete.PerformClick();
		}

		private void listViewView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// The point is relative to listViewView, so the menu opens at the cursor.
				contextMenuGrid.Show(listViewView, new Point(e.X, e.Y));

			}
		}

		private void listViewView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//check for Ctrl + A
			if (e.KeyCode == Keys.A && e.Control == true) 
			{
				for (int i = 0; i < listViewView.Items.Count; i++)
				{
					listViewView.Items[i].Selected = true;
				}

			}
			// Check for delete
			if (e.KeyCode == Keys.Delete) 
			{
				// Delete goes through the menu item and on to buttonDelete, the same path as a
				// click.
				menuItemDelete.PerformClick();
			}
		}

		#region Public "DoXXXX" Commands
		/// <summary>
		/// Reconciles existing rows with ArClassRoom. Rooms are indexed by ID string, and rows are
		/// walked backwards so Remove does not shift unvisited indices. A matched row is refreshed
		/// and its entry removed from the index; an unmatched row is deleted; entries still left
		/// are appended. Example: rows for IDs 1 and 2, list holding 2 and 3 gives row 1 removed,
		/// row 2 refreshed and a new row for 3.
		/// </summary>
		private void UpdateView()
		{
			ClassRoom SubClassRoom;
			Grupping SubClassRoomGroup;
			ListViewItem ListItem;
			string Local_ClassRoomGroup;
			int i;
			int j;
			BinSort ClassRoomPointers = new BinSort();
			object Local_Object;

			for (i = 0; i < ArClassRoom.Count; i++)
			{
				SubClassRoom = (ClassRoom) ArClassRoom[i];
				ClassRoomPointers.Insert(SubClassRoom.ID.ToString(), SubClassRoom);
			}

			listViewView.BeginUpdate();

			// First Run through the existing Items to update or delete!
			for (i = listViewView.Items.Count - 1; i >= 0; i--)
			{
				ListItem = listViewView.Items[i];
				SubClassRoom = (ClassRoom) ListItem.Tag;
				// Find returns the entry's position in j, which Get and RemoveAt then use before j
				// is reused for the group scan.
				if (ClassRoomPointers.Find(SubClassRoom.ID.ToString(), out j))
				{
					ClassRoomPointers.Get(j, out Local_Object);
					SubClassRoom = (ClassRoom) Local_Object;
					// Update
					ClassRoomPointers.RemoveAt(j);
					
					Local_ClassRoomGroup = "?";
					for (j = 0 ; j < ArClassRoomGroup.Count; j++)
					{
						SubClassRoomGroup = (Grupping) ArClassRoomGroup[j];
						if (SubClassRoomGroup.ID == SubClassRoom.GroupNameID) 
						{
							Local_ClassRoomGroup = SubClassRoomGroup.Name;
							break;
						}
					}
					ListItem.SubItems[0].Text = SubClassRoom.Name;
					ListItem.SubItems[1].Text = SubClassRoom.AltKey;
					ListItem.SubItems[2].Text = Local_ClassRoomGroup;
					ListItem.Tag = SubClassRoom;
				}
				else
				{
					// Delete
					listViewView.Items[i].Remove();
				}
			}

			// then run through the remaining entries and add 'em!
			for (i = 0; i < ClassRoomPointers.Count; i++)
			{
				// Only rooms without an existing row remain in the index at this point.
				ClassRoomPointers.Get(i, out Local_Object);
				SubClassRoom = (ClassRoom) Local_Object;
				ListItem = new ListViewItem(SubClassRoom.Name);
				Local_ClassRoomGroup = "?";
				for (j = 0 ; j < ArClassRoomGroup.Count; j++)
				{
					SubClassRoomGroup = (Grupping) ArClassRoomGroup[j];
					if (SubClassRoomGroup.ID == SubClassRoom.GroupNameID) 
					{
						Local_ClassRoomGroup = SubClassRoomGroup.Name;
						break;
					}
				}
				ListItem.SubItems.Add(SubClassRoom.AltKey);
				ListItem.SubItems.Add(Local_ClassRoomGroup);
				ListItem.Tag = SubClassRoom;
				// AddToview
				listViewView.Items.Add(ListItem);
			}
			listViewView.EndUpdate();
		}
		/// <summary>
		/// Builds the view from scratch when it is empty and defers to UpdateView otherwise.
		/// Columns are recreated only on the empty path, which is why UpdateLocalizedText clears
		/// the view first.
		/// </summary>
		private void FillView()
		{
			// Fill the view from the current ArClassRoom
			// Column Description
			if (listViewView.Items.Count == 0)
			{
				listViewView.Items.Clear();
				listViewView.Columns.Clear();
				listViewView.Columns.Add(GetLocText("FrmClassRoom_ListViewClassRoom"), 100, HorizontalAlignment.Left);
				listViewView.Columns.Add(GetLocText("FrmClassRoom_listVeiwForeignID"), 100, HorizontalAlignment.Left);
				listViewView.Columns.Add(GetLocText("FrmClassRoom_ListViewGroup"), 100, HorizontalAlignment.Left);
				listViewView.FullRowSelect = true;
			}
			// Still false after the column setup above, because that block adds no items, so an
			// empty view falls through to the full build.
			if (listViewView.Items.Count > 0)
			{
				UpdateView();
				return;
			}

			listViewView.BeginUpdate();
			ClassRoom SubClassRoom;
			Grupping SubClassRoomGroup;
			ListViewItem ListItem;
			string Local_ClassRoomGroup;
			for (int i = 0; i < ArClassRoom.Count; i++)
			{
				SubClassRoom = (ClassRoom) ArClassRoom[i];
				
				ListItem = new ListViewItem(SubClassRoom.Name);
				Local_ClassRoomGroup = "?";
				for (int j = 0 ; j < ArClassRoomGroup.Count; j++)
				{
					SubClassRoomGroup = (Grupping) ArClassRoomGroup[j];
					if (SubClassRoomGroup.ID == SubClassRoom.GroupNameID) 
					{
						Local_ClassRoomGroup = SubClassRoomGroup.Name;
						break;
					}
				}
				ListItem.SubItems.Add(SubClassRoom.AltKey);
				ListItem.SubItems.Add(Local_ClassRoomGroup);
				ListItem.Tag = SubClassRoom;
				// AddToview
				listViewView.Items.Add(ListItem);
			}
			listViewView.EndUpdate();
		}
		/// <summary>
		/// Does nothing until the form's handle exists. Before that, the first fill comes from
		/// UpdateLocalizedText.
		/// </summary>
		public void DoFillGrid()
		{
			//Fills or updates the columns
			if (!this.Created) return;
			FillView();
		}
		#endregion
		public override void UpdateLocalizedText()
		{
			//Sets the form for the correct language ID LocalizationSupport.LanguageID
			this.Text = GetLocText("FrmClassRoom_Caption");
			groupBox.Text = GetLocText("FrmClassRoom_GroupBox");

			menuItemAddNew.Text = GetLocText("FrmClassRoom_MenuAdd");
			menuItemDelete.Text = GetLocText("FrmClassRoom_MenuDelete");
			menuItemEdit.Text = GetLocText("FrmClassRoom_MenuEdit");

			// Clear removes columns as well as items, forcing FillView down its empty branch so
			// headers are rebuilt in the current language.
			listViewView.Clear();
			listViewView.Items.Clear();

			UpdateLocalizedText_Local();

			helpProviderMain.HelpNamespace =  GetHelpNameSpace();
			helpProviderMain.SetHelpNavigator(this, HelpNavigator.Topic);
			helpProviderMain.SetHelpKeyword(this, "/Classroom_NCMCOMP.htm");
			
			base.UpdateLocalizedText();
		}

		private void UpdateLocalizedText_Local()
		{
			FillView();
		}

		/// <summary>
		/// Stores the lists without copying, so later changes by the caller show up on the next
		/// DoFillGrid.
		/// </summary>
		public void DoInit(ArrayList pArClassRoom, ArrayList pArClassRoomGroup)
		{
			ArClassRoom = pArClassRoom;
			ArClassRoomGroup = pArClassRoomGroup;
			this.WindowState = FormWindowState.Normal;
		}

		private void FrmClassRoom_Load(object sender, System.EventArgs e)
		{
			// Uses the same key as FrmClassRoom_Closing, so the saved position is the one
			// restored.
			NCS_UserConfig.GetWindowLocation("ManageClassroom", this);
		}

		private void FrmClassRoom_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			NCS_UserConfig.SetWindowLocation("ManageClassroom", this);
		}
	}
}
