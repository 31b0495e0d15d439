/*
 * FrmGrupping lists the groupings of either classrooms or courses, depending on the record type
 * given to DoInit. Adding, editing and deleting never change the data directly; each action raises
 * Event_Grupping with a record, the type and the intended status, and a subscriber does the work.
 * Rows keep their Grupping object in Tag, and these are the same objects that are in the caller's
 * list. FillView either builds the rows from scratch or merges them through UpdateView. DoInit has
 * to run before the form loads, because loading, closing and localization all branch on the record
 * type.
 */
namespace ClassManager
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	/// <summary>
	/// Form to manage the groups of classrooms or courses.
	/// </summary>
	public class FrmGrupping : ClassManager.FrmBaseView
	{
		/// <summary>
		/// This is the caller's own list, stored without copying, so changes the subscriber makes
		/// to it show up on the next FillView or DoFillGrid.
		/// </summary>
		private ArrayList ArGrupping;
		/// <summary>
		/// Chooses captions, help page, icon and the key used to save the window position, and is
		/// passed along with every event.
		/// </summary>
		private GrouppingRecordType gRecordType;
		private System.Windows.Forms.ContextMenu contextMenuGrid;
		private System.Windows.Forms.MenuItem menuItemEdit;
		private System.Windows.Forms.MenuItem menuItemAddNew;
		private System.Windows.Forms.MenuItem menuItemDelete;
		private System.ComponentModel.IContainer components;

		private UserConfig ZENDAVO_UserConfig = UserConfig.GetInstance();
	
	
		public FrmGrupping()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGrupping));
			this.contextMenuGrid = new System.Windows.Forms.ContextMenu();
			this.menuItemAddNew = new System.Windows.Forms.MenuItem();
			this.menuItemEdit = new System.Windows.Forms.MenuItem();
			this.menuItemDelete = new System.Windows.Forms.MenuItem();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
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
			// FrmGrupping
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 306);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmGrupping";
			this.Text = "Grupping";
			this.Load += new System.EventHandler(this.FrmGrupping_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmGrupping_Closing);
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Handle Grupping Event

		/// <summary>
		/// Handlers receive the record, the record type and the requested status (New, Changed or
		/// Deleted).
		/// </summary>
		public event GruppingHandler Event_Grupping;

		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			// A fresh record is only announced here; this form does not add it to ArGrupping.
			Grupping pGrupping = new Grupping();
			if (Event_Grupping !=null)
			{
				Event_Grupping(pGrupping, gRecordType, BaseStatus.New);
			}
		}

		private void buttonEdit_Click(object sender, System.EventArgs e)
		{
			Grupping pGrupping;
			int i;
			ArrayList pArRecordInSelection = new ArrayList();

			//Collect the selected Grupping (saved in View.Tag) and store them in an ArrayList
			for (i = 0; i < listViewView.Items.Count; i++)
			{
				if (listViewView.Items[i].Selected) 
				{
					pGrupping = ((Grupping) listViewView.Items[i].Tag);
					pArRecordInSelection.Add(pGrupping);
				}
			}

			//Go through the collected ArrayList and generate an Event for each Record
			for (i=0;i<pArRecordInSelection.Count;i++)
			{
				pGrupping = (Grupping) pArRecordInSelection[i];
				if (Event_Grupping != null)
				{
					Event_Grupping(pGrupping, gRecordType, BaseStatus.Changed);
				}
			}

			//Deselect all the View Lines
			for (i = listViewView.Items.Count - 1; i >= 0 ; i--)
			{
				listViewView.Items[i].Selected = false;	
				listViewView.Items[i].Focused = false;	
			}
			// With nothing selected, both loops above do nothing and only this message appears.
			if (pArRecordInSelection.Count == 0)
			{
				MessageBox.Show(GetLocText("FrmGrupping_Mesg_NoneSelected"),GetLocText("FrmGrupping_Mesg_Error"));
			}
		}

		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			Grupping pGrupping;
			string Mesg;
			int i;
			ArrayList pArRecordInSelection = new ArrayList();

			//Collect the selected Grupping (saved in View.Tag) and store them in an ArrayList
			for (i = 0; i < listViewView.Items.Count; i++)
			{
				if (listViewView.Items[i].Selected) 
				{
					pGrupping = ((Grupping) listViewView.Items[i].Tag);
					pArRecordInSelection.Add(pGrupping);
				}
			}

			for (i=0;i<pArRecordInSelection.Count;i++)
			{
				pGrupping = (Grupping)pArRecordInSelection[i];
				// Each selected record is checked on its own. For example, if three are selected
				// and one is still in use, two delete events are raised and one error box is
				// shown.
				if (LessonDb.CheckDepen_Grupping(pGrupping.ID, gRecordType, out Mesg))
				{
					// The status is set on the shared object itself, so the matching entry in
					// ArGrupping is marked as well.
					pGrupping.BaseStatus = BaseStatus.Deleted;
					if (Event_Grupping != null)
					{
						Event_Grupping(pGrupping, gRecordType, BaseStatus.Deleted);
					}
				}
				else
				{
					MessageBox.Show(Mesg, GetLocText("Global_Error"));	
				}
			}
			// Returns before refreshing when nothing was selected.
			if (pArRecordInSelection.Count == 0)
			{
				MessageBox.Show(GetLocText("FrmGrupping_Mesg_NoneSelected"),GetLocText("FrmGrupping_Mesg_Error"));
				return;
			}
			// Rows whose IDs are no longer in ArGrupping are dropped by the merge inside FillView.
			FillView();
		}

		#endregion Handle Grupping Event

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			// Uses the help namespace and keyword set in UpdateLocalizedText.
			System.Windows.Forms.Help.ShowHelp(this,helpProviderMain.HelpNamespace, System.Windows.Forms.HelpNavigator.Topic, Convert.ToString(helpProviderMain.GetHelpKeyword(this)));	
		}

		/// <summary>
		/// All three context menu items run the same code as the matching buttons.
		/// </summary>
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

		#region Handle user input

		private void listViewView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				contextMenuGrid.Show(this.listViewView, new System.Drawing.Point(e.X, e.Y));
			}
		}

		private void listViewView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Ctrl+A selects every row; the Delete key goes through the same delete path as the
			// button.
			if (e.KeyCode == System.Windows.Forms.Keys.A && e.Control == true)
			{
				for (int i=0; i < this.listViewView.Items.Count; i++)
				{
					this.listViewView.Items[i].Selected = true;
				}
			}
			if (e.KeyCode == System.Windows.Forms.Keys.Delete)
			{
				menuItemDelete.PerformClick();
			}
		}

		#endregion

		#region Handle core functionality

		/// <summary>
		/// Merges the existing rows with ArGrupping instead of clearing them, matching on the ID as
		/// a string. For example, with rows for IDs 1 and 2 and a list holding 2 and 3: row 1 is
		/// removed, row 2 gets new text and Tag, and 3 is appended.
		/// </summary>
		private void UpdateView()
		{
			System.Windows.Forms.ListViewItem pLviNew;
			Grupping pGrupping;
			int i;
			int Index;
			Object pObj;

			//Create a new BinSortArray
			BinSort pArSortRecords = new BinSort();
	
			//Sort the given Instances to display the correct Order
			for (i = 0; i < ArGrupping.Count; i++)
			{
				pGrupping =(Grupping) ArGrupping[i];
				pArSortRecords.Insert(pGrupping.ID.ToString(), pGrupping);
			}

			listViewView.BeginUpdate();
	
			//Go backwards through the current List to remove unneeded Groups
			for(i = listViewView.Items.Count - 1; i >= 0; i--)
			{
				pLviNew = listViewView.Items[i];
				pGrupping = ((Grupping)pLviNew.Tag);

				//Check if Grupping still exists. Update text if yes, delete entry if not
				if (pArSortRecords.Find(pGrupping.ID.ToString(), out Index))
				{
					pArSortRecords.Get(Index, out pObj);
					pGrupping = ((Grupping)pObj);
					// Removing each matched entry leaves only the records that have no row yet,
					// and the next loop appends them.
					pArSortRecords.RemoveAt(Index);

					pLviNew.SubItems[0].Text = pGrupping.Name;
					pLviNew.SubItems[1].Text = pGrupping.AltKey;

					listViewView.Items[i].Tag = pGrupping;
				}
				else
				{
					listViewView.Items[i].Remove();
				}
			}


			//Go through the pArSortRecords Array and add the remaining Groupps to the List
			for (i = 0; i < pArSortRecords.Count; i++)
			{
				pArSortRecords.Get(i, out pObj);
				pGrupping = ((Grupping)pObj);
				pLviNew = new System.Windows.Forms.ListViewItem(pGrupping.Name);
				pLviNew.SubItems.Add(pGrupping.AltKey);
				pLviNew.Tag = pGrupping;
				listViewView.Items.Add(pLviNew);
			}

			listViewView.EndUpdate();
		}

		/// <summary>
		/// The columns are created only when the list has no rows; otherwise the existing rows are
		/// merged through UpdateView.
		/// </summary>
		private void FillView()
		{
			//Create the View columns if View is empty
			if (listViewView.Items.Count == 0)
			{
				listViewView.Items.Clear();
				listViewView.Columns.Clear();
				listViewView.Columns.Add(GetLocText("FrmGrupping_ListGroup"),100 ,System.Windows.Forms.HorizontalAlignment.Left);
				listViewView.Columns.Add(GetLocText("FrmGrupping_ListForeignID"),100 ,System.Windows.Forms.HorizontalAlignment.Left);
				listViewView.FullRowSelect = true;
			}

			//Decide if we can reuse the list or we have to create a new one
			if (listViewView.Items.Count > 0)
			{
				UpdateView();
			}
			else
			{
				System.Windows.Forms.ListViewItem pLviNew;
				Grupping pGrupping;

				//It is Empty, we have to create a new one
				for (int i=0;i<ArGrupping.Count;i++)
				{
					pGrupping = (Grupping) ArGrupping[i];
					pLviNew = new System.Windows.Forms.ListViewItem(pGrupping.Name);
					pLviNew.SubItems.Add(pGrupping.AltKey);
					pLviNew.Tag = pGrupping;
					listViewView.Items.Add(pLviNew);
				}
			}
		}

		/// <summary>
		/// Does nothing until the form has been created, so outside callers can ask for a refresh
		/// at any time.
		/// </summary>
		public void DoFillGrid()
		{
			if (!this.Created)
				return;
			FillView();
		}


		#endregion

		#region Handle Localization
		public override void UpdateLocalizedText()
		{
			menuItemAddNew.Text = GetLocText("FrmGrupping_menuItemAdd");
			menuItemEdit.Text = GetLocText("FrmGrupping_menuItemEdit");
			menuItemDelete.Text = GetLocText("FrmGrupping_menuItemDelete");

			helpProviderMain.HelpNamespace = GetHelpNameSpace();
			helpProviderMain.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			if (gRecordType == GrouppingRecordType.ClassRoom)
			{
				helpProviderMain.SetHelpKeyword(this,"/Classroom_Group_NCMCOMP.htm");
			}
			else
			{
				helpProviderMain.SetHelpKeyword(this,"/Course_Group_NCMCOMP.htm");
			}
	
			// ListView.Clear removes the columns as well as the items, which makes FillView
			// rebuild the headers with the new localized text.
			this.listViewView.Clear();
			this.listViewView.Items.Clear();
			UpdateLocalizedText_Local();

			base.UpdateLocalizedText();
		}
				
		private void UpdateLocalizedText_Local()
		{
			if (gRecordType == GrouppingRecordType.ClassRoom)
			{
				this.Text = GetLocText("FrmGrupping_CaptionClassRoom");
				this.groupBox.Text = GetLocText("FrmGrupping_groupBoxClassRoom");
			}
			else
			{
				this.Text = GetLocText("FrmGrupping_CaptionCourse"); 
				this.groupBox.Text = GetLocText("FrmGrupping_groupBoxCourse");
			}
			FillView();
		}
		#endregion

		#region Handle DoInit

		public void DoInit(System.Collections.ArrayList pArGrupping, GrouppingRecordType pRecordType)
		{
			ArGrupping= pArGrupping;
			gRecordType = pRecordType;
			// Resets the window state to Normal in case the form was minimized or maximized.
			this.WindowState = System.Windows.Forms.FormWindowState.Normal;	
		}
		#endregion
	
		/// <summary>
		/// Window positions are stored under a separate key for each record type, so the classroom
		/// and course versions remember their positions separately; the icon is read from an
		/// embedded resource found through this form's type.
		/// </summary>
		private void FrmGrupping_Load(object sender, System.EventArgs e)
		{
			if (gRecordType == GrouppingRecordType.ClassRoom)
			{
				ZENDAVO_UserConfig.GetWindowLocation("ManageClassroomGroup", this);
				this.Icon = new System.Drawing.Icon(this.GetType(), "ClassRoom-Group.ico");
			}
			else
			{
				ZENDAVO_UserConfig.GetWindowLocation("ManageCourseGroup", this);
				this.Icon = new System.Drawing.Icon(this.GetType(), "CourseGroup.ico");
			}
		}

		/// <summary>
		/// Saves the window position under the same key that Load reads.
		/// </summary>
		private void FrmGrupping_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (gRecordType == GrouppingRecordType.ClassRoom)
			{
				ZENDAVO_UserConfig.SetWindowLocation("ManageClassroomGroup", this);
			}
			else
			{
				ZENDAVO_UserConfig.SetWindowLocation("ManageCourseGroup", this);
			}
		}
	}

}
