/*
 * A dialog that lists the time tables in a list handed over by DoInit, highlights the default one,
 * and lets the user add, edit, delete or choose a new default. DoInit must run before anything
 * fills the grid, because FillView reads both the list and the default. Add and edit open a modal
 * FrmLessonTime on one record together with the whole list, then refresh the grid. Delete checks
 * dependencies and saves inside one transaction. Both deletions and default changes are reported
 * to the owner through Event_DoEvent, and the grid is refreshed in place by matching rows to
 * records by ID.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ClassManager
{
	public class FrmLessonTimeMan : ClassManager.FrmBaseView
	{
		private System.Windows.Forms.Button buttonDefault;

		private System.Windows.Forms.ContextMenu contextMenuGrid;
		private System.Windows.Forms.MenuItem menuItemAddNew;
		private System.Windows.Forms.MenuItem menuItemEdit;
		private System.Windows.Forms.MenuItem menuItemDelete;
		private System.Windows.Forms.MenuItem menuItemSep1;
		private System.Windows.Forms.MenuItem menuItemDefault;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Hidden editor used only to render a stored time string in the short time format;
        /// FormatTime reads its Text back.
        /// </summary>
        private DevExpress.XtraEditors.TimeEdit timeEditDummy;

		UserConfig ZENDAVO_UserConfig = UserConfig.GetInstance();
		/// <summary>
		/// Used by FormatTime to turn a stored time string into a value the hidden editor accepts.
		/// </summary>
		ClassManagerTool Cst = new ClassManagerTool();

		/// <summary>
		/// Shared with the caller and with FrmLessonTime, so records removed here by delete also
		/// disappear from the caller's list.
		/// </summary>
		private ArrayList ArTimeTables;

		private FrmLessonTime pFrmLessonTime;
		/// <summary>
		/// Current default, supplied by DoInit and replaced by buttonDefault_Click. It is compared
		/// by ID to highlight its row and to refuse its deletion.
		/// </summary>
		private TimeTables	gDefaultTimeTable;
		/// <summary>
		/// Backing delegate for Event_DoEvent. The synchronized add and remove lock on the form
		/// instance, and every raise site checks for null because no handler may be attached.
		/// </summary>
		private LessonTimeMan_DoEvent ah;
		public event LessonTimeMan_DoEvent Event_DoEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ah = (LessonTimeMan_DoEvent)Delegate.Combine(ah, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ah = (LessonTimeMan_DoEvent)Delegate.Remove(ah, value);
			}
		}

		public FrmLessonTimeMan()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLessonTimeMan));
            this.buttonDefault = new System.Windows.Forms.Button();
            this.contextMenuGrid = new System.Windows.Forms.ContextMenu();
            this.menuItemAddNew = new System.Windows.Forms.MenuItem();
            this.menuItemEdit = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.menuItemSep1 = new System.Windows.Forms.MenuItem();
            this.menuItemDefault = new System.Windows.Forms.MenuItem();
            this.timeEditDummy = new DevExpress.XtraEditors.TimeEdit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditDummy.Properties)).BeginInit();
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
            // groupBox
            // 
            this.groupBox.Controls.Add(this.buttonDefault);
            this.groupBox.Controls.SetChildIndex(this.buttonDefault, 0);
            this.groupBox.Controls.SetChildIndex(this.buttonAdd, 0);
            this.groupBox.Controls.SetChildIndex(this.buttonEdit, 0);
            this.groupBox.Controls.SetChildIndex(this.buttonDelete, 0);
            this.groupBox.Controls.SetChildIndex(this.listViewView, 0);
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
            // buttonDefault
            // 
            this.buttonDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonDefault.Location = new System.Drawing.Point(248, 216);
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(72, 24);
            this.buttonDefault.TabIndex = 5;
            this.buttonDefault.Text = "Set as default";
            this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
            // 
            // contextMenuGrid
            // 
            this.contextMenuGrid.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemAddNew,
            this.menuItemEdit,
            this.menuItemDelete,
            this.menuItemSep1,
            this.menuItemDefault});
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
            // menuItemSep1
            // 
            this.menuItemSep1.Index = 3;
            this.menuItemSep1.Text = "-";
            // 
            // menuItemDefault
            // 
            this.menuItemDefault.Index = 4;
            this.menuItemDefault.Text = "Set as default";
            this.menuItemDefault.Click += new System.EventHandler(this.menuItemDefault_Click);
            // 
            // timeEditDummy
            // 
            this.timeEditDummy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.timeEditDummy.EditValue = new System.DateTime(2004, 1, 15, 10, 13, 12, 258);
            this.timeEditDummy.Location = new System.Drawing.Point(56, 272);
            this.timeEditDummy.Name = "timeEditDummy";
            this.timeEditDummy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEditDummy.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.timeEditDummy.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.timeEditDummy.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.timeEditDummy.Properties.TimeFormat = DevExpress.XtraEditors.Controls.TimeFormat.Short;
            this.timeEditDummy.Properties.UseCtrlIncrement = false;
            this.timeEditDummy.Size = new System.Drawing.Size(80, 20);
            this.timeEditDummy.TabIndex = 20;
            this.timeEditDummy.TabStop = false;
            this.timeEditDummy.Visible = false;
            // 
            // FrmLessonTimeMan
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(392, 306);
            this.Controls.Add(this.timeEditDummy);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLessonTimeMan";
            this.Load += new System.EventHandler(this.FrmLessonTimeMan_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmLessonTimeMan_Closing);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.buttonClose, 0);
            this.Controls.SetChildIndex(this.buttonHelp, 0);
            this.Controls.SetChildIndex(this.timeEditDummy, 0);
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timeEditDummy.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// A fresh TimeTables goes to FrmLessonTime along with the full list. The dialog is modal,
		/// so FillView runs only after it closes and shows whatever the list then holds.
		/// </summary>
		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			TimeTables pTimeTables;

			pTimeTables = new TimeTables();

			pFrmLessonTime = new FrmLessonTime();
			pFrmLessonTime.DoInit(pTimeTables, ArTimeTables);
			pFrmLessonTime.ShowDialog();

			FillView();

		}

		/// <summary>
		/// Selected records are collected before any dialog opens, because the FillView after each
		/// edit can remove or rewrite rows; each record then gets its own modal FrmLessonTime.
		/// </summary>
		private void buttonEdit_Click(object sender, System.EventArgs e)
		{
			TimeTables pTimeTables;

			ArrayList ArPutInEditArray = new ArrayList();
			int J = 0;

			for(J = 0; J < this.listViewView.Items.Count; J++)
			{
				if(this.listViewView.Items[J].Selected)
				{
					pTimeTables = (TimeTables)this.listViewView.Items[J].Tag;
					ArPutInEditArray.Add(pTimeTables);
				}
			}

			for(J = 0; J < ArPutInEditArray.Count; J++)
			{
				pTimeTables = (TimeTables)ArPutInEditArray[J];

				pFrmLessonTime = new FrmLessonTime();
				pFrmLessonTime.DoInit(pTimeTables, ArTimeTables);
				pFrmLessonTime.ShowDialog();

				FillView();
			}

			// Clears the selection so a later Edit or Delete does not act on the same rows again.
			for(J = this.listViewView.Items.Count - 1; J >= 0; J--)
			{
				this.listViewView.Items[J].Selected = false;
				this.listViewView.Items[J].Focused = false;
			}

			// Checked after the loops, so the warning appears only when nothing was selected.
			if(ArPutInEditArray.Count == 0)
			{
					MessageBox.Show(GetLocText("FrmLessonTimeMan_Mesg_NoneSelected"),
									GetLocText("FrmLessonTimeMan_Mesg_Error"));		
			}
		}

		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			TimeTables pTimeTables;

			ArrayList ArAllSelected = new ArrayList();
			int J = 0;

			for(J = 0; J < this.listViewView.Items.Count; J++)
			{
				if(this.listViewView.Items[J].Selected)
				{
					pTimeTables = (TimeTables)listViewView.Items[J].Tag;
					ArAllSelected.Add(pTimeTables);
				}
			}

			if(ArAllSelected.Count > 0)
			{
				// One transaction wraps the whole selection. A refused record shows its message
				// and the loop moves on, and the commit happens once after all records are
				// handled.
				LessonDb.BeginTransAction();

				for(J = 0; J < ArAllSelected.Count; J++)
				{
					pTimeTables = (TimeTables)ArAllSelected[J];

					// The current default cannot be deleted. gDefaultTimeTable is read without a
					// null check here, so DoInit must have supplied a default.
					if(gDefaultTimeTable.ID == pTimeTables.ID)
					{
						MessageBox.Show(GetLocText("FrmLessonTimeMan_Mesg_CantDeleteCurrent"),
										GetLocText("FrmLessonTimeMan_Mesg_Error"));		
					}
					else
					{
						string ErrMsg;

						// On false, ErrMsg is shown as returned and the record is left untouched.
						if(LessonDb.CheckDepen_TimeTable(pTimeTables, out ErrMsg))
						{
							// The Deleted status is set before the record goes to
							// InsertTimeTables. Only when that call returns true does the record
							// leave ArTimeTables and the owner receive event 2.
							pTimeTables.BaseStatus = BaseStatus.Deleted;
							if(LessonDb.InsertTimeTables(pTimeTables))
							{
								ArTimeTables.Remove(pTimeTables);

								if(ah != null)
								{
									ah(2, pTimeTables);
								}
								
							}
							else
							{
									MessageBox.Show(GetLocText("FrmLessonTimeMan_Mesg_CantDeleteLessonTime"),
													GetLocText("FrmLessonTimeMan_Mesg_Error"));		
							}
						}
						else
						{
							MessageBox.Show(ErrMsg, GetLocText("FrmLessonTimeMan_Mesg_Error"));
						}
					}

				}
				
				// J receives the commit's out value and is reset by the next loop, so that value
				// is not used.
				LessonDb.CommitTransAction(out J);

				FillView();

			}

			for(J = this.listViewView.Items.Count - 1; J >= 0; J--)
			{
				this.listViewView.Items[J].Selected = false;
				this.listViewView.Items[J].Focused = false;
			}

			if(ArAllSelected.Count == 0)
			{
					MessageBox.Show(GetLocText("FrmLessonTimeMan_Mesg_NoneSelected"),
									GetLocText("FrmLessonTimeMan_Mesg_Error"));		
			}

		}

		/// <summary>
		/// Exactly one selected row is required; zero and several selections each get their own
		/// message. The owner is told with event 1 before the local default changes, and FillView
		/// then moves the highlight.
		/// </summary>
		private void buttonDefault_Click(object sender, System.EventArgs e)
		{
			TimeTables pTimeTables;

			ArrayList ArPutInDefaultArray = new ArrayList();

			for(int J = 0; J < this.listViewView.Items.Count; J++)
			{
				if(this.listViewView.Items[J].Selected)
				{
					pTimeTables = (TimeTables)this.listViewView.Items[J].Tag;
					ArPutInDefaultArray.Add(pTimeTables);
				}
			}

			if(ArPutInDefaultArray.Count == 0)
			{
					MessageBox.Show(GetLocText("FrmLessonTimeMan_Mesg_NoneSelected"),
									GetLocText("FrmLessonTimeMan_Mesg_Error"));		
			}

			if(ArPutInDefaultArray.Count > 1)
			{
					MessageBox.Show(GetLocText("FrmLessonTimeMan_Mesg_SelectOnlyOne"),
									GetLocText("FrmLessonTimeMan_Mesg_Error"));		
			}

			if(ArPutInDefaultArray.Count == 1)
			{
				for(int J = 0; J < ArPutInDefaultArray.Count; J++)
				{
					pTimeTables = (TimeTables)ArPutInDefaultArray[J];

					if(ah != null)
					{
						ah(1, pTimeTables);
					}

					gDefaultTimeTable = pTimeTables;
				}

				FillView();
			}
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
            Help.ShowHelp(this, (helpProviderMain.HelpNamespace),
                HelpNavigator.Topic, helpProviderMain.GetHelpKeyword(this));
		}

		/// <summary>
		/// The context-menu items only forward to the matching buttons, so mouse, menu and keyboard
		/// all share one handler per action.
		/// </summary>
		private void menuItemAddNew_Click(object sender, System.EventArgs e)
		{
			buttonAdd.PerformClick();
		}

		private void menuItemEdit_Click(object sender, System.EventArgs e)
		{
			buttonEdit.PerformClick();
		}

		private void menuItemDelete_Click(object sender, System.EventArgs e)
		{
			buttonDelete.PerformClick();
		}

		private void menuItemDefault_Click(object sender, System.EventArgs e)
		{
			buttonDefault.PerformClick();
		}

		private void listViewView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button ==  MouseButtons.Right)
			{
				contextMenuGrid.Show(listViewView, new Point(e.X, e.Y));
			}
		}


		/// <summary>
		/// Ctrl+A selects every row; Delete goes through the menu item to buttonDelete_Click.
		/// </summary>
		private void listViewView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{

			if(e.KeyCode == Keys.A && e.Control)
			{
				for(int J = 0; J < this.listViewView.Items.Count; J++)
				{
					this.listViewView.Items[J].Selected = true;
				}

			}
			
			if(e.KeyCode == Keys.Delete)
			{
				menuItemDelete.PerformClick();
			}

		}


		/// <summary>
		/// Formats the time string through the hidden editor and strips one leading zero, so a
		/// display text of "09:30" becomes "9:30" while "10:00" stays as is. Empty input, or any
		/// exception while parsing or formatting, returns the input unchanged.
		/// </summary>
		private string FormatTime(string Time)
		{
			string FixedTime = Time;

			try
			{
				if(Time.Length > 0)
				{
                    timeEditDummy.EditValue = Cst.TimeStringDate(Time);
					FixedTime = timeEditDummy.Text;

					if(FixedTime.StartsWith("0"))
					{
					    FixedTime = FixedTime.Substring(1);
					}
				}
			}
			catch(Exception)
			{
				FixedTime = Time;
			}


			return FixedTime;
		}

		/// <summary>
		/// Syncs the existing rows with ArTimeTables without rebuilding them. Records are indexed
		/// by their ID string in a BinSort. Each row whose ID is found is refreshed and its entry
		/// removed, rows with no match are deleted, and entries left over are appended as new rows.
		/// For example, with records 1, 2 and 3 and rows 1, 2 and 4, row 4 is removed, rows 1 and 2
		/// are updated, and 3 is added.
		/// </summary>
		private void UpdateView()
		{
			TimeTables pTimeTables;
			ListViewItem pListViewItem;

			BinSort binSort = new BinSort();

			for(int I = 0; I < ArTimeTables.Count; I++)
			{
				pTimeTables = (TimeTables)ArTimeTables[I];
				binSort.Insert(pTimeTables.ID.ToString(), pTimeTables);

			}

			this.listViewView.BeginUpdate();

			// Walks backwards so that removing an item does not shift the indexes still to be
			// visited.
			for(int I = this.listViewView.Items.Count - 1; I >= 0; I--)
			{
				pListViewItem = this.listViewView.Items[I];

				pTimeTables = (TimeTables)pListViewItem.Tag;

				int Index;

				if(binSort.Find(pTimeTables.ID.ToString(), out Index))
				{
					object pObject;

					binSort.Get(Index, out pObject);

					pTimeTables = (TimeTables)pObject;

					// Removing the matched entry is what keeps it out of the append loop below.
					binSort.RemoveAt(Index);

					pListViewItem.SubItems[0].Text = pTimeTables.Name;
					pListViewItem.SubItems[1].Text = FormatTime(pTimeTables.StartTime);
					pListViewItem.SubItems[2].Text = FormatTime(pTimeTables.EndTime);
					pListViewItem.Tag = pTimeTables;
					pListViewItem.BackColor = (gDefaultTimeTable != null && gDefaultTimeTable.ID == pTimeTables.ID) ? Color.DarkKhaki : Color.Transparent;
				}
				else
				{
					this.listViewView.Items[I].Remove();
				}

			}

			for(int I = 0; I < binSort.Count; I++)
			{
				object pObject;

				binSort.Get(I, out pObject);

				pTimeTables = (TimeTables)pObject;

				pListViewItem = new ListViewItem(pTimeTables.Name);
				pListViewItem.SubItems.Add(FormatTime(pTimeTables.StartTime));
				pListViewItem.SubItems.Add(FormatTime(pTimeTables.EndTime));
				pListViewItem.Tag = pTimeTables;
				pListViewItem.BackColor = (gDefaultTimeTable != null && gDefaultTimeTable.ID == pTimeTables.ID) ? Color.DarkKhaki : Color.Transparent;

				this.listViewView.Items.Add(pListViewItem);

			}

			this.listViewView.EndUpdate();
		}

		/// <summary>
		/// On an empty grid, recreates the three columns and builds every row; once rows exist, it
		/// hands off to UpdateView. An empty ArTimeTables leaves the grid empty, so later calls
		/// keep taking the rebuild path.
		/// </summary>
		private void FillView()
		{
			if(this.listViewView.Items.Count == 0)
			{
				this.listViewView.Items.Clear();
				this.listViewView.Columns.Clear();

				this.listViewView.Columns.Add(GetLocText("FrmLessonTimeMan_ListName"), 100, HorizontalAlignment.Left);
				this.listViewView.Columns.Add(GetLocText("FrmLessonTimeMan_ListStartDayTime"), 100, HorizontalAlignment.Left);
				this.listViewView.Columns.Add(GetLocText("FrmLessonTimeMan_ListEndDayTime"), 100, HorizontalAlignment.Left);

				this.listViewView.FullRowSelect = true;
			}

			if(this.listViewView.Items.Count > 0)
			{
				UpdateView();
				return;
			}


			TimeTables pTimeTables;

			for(int I = 0; I < ArTimeTables.Count; I++)
			{
				pTimeTables = (TimeTables)ArTimeTables[I];

				ListViewItem pListViewItem = new ListViewItem(pTimeTables.Name);
				pListViewItem.SubItems.Add(FormatTime(pTimeTables.StartTime));
				pListViewItem.SubItems.Add(FormatTime(pTimeTables.EndTime));
				pListViewItem.Tag = pTimeTables;

				if(gDefaultTimeTable.ID == pTimeTables.ID)
				{
					pListViewItem.BackColor = Color.DarkKhaki;
				}
				else
				{
					pListViewItem.BackColor = Color.Transparent;
				}

				this.listViewView.Items.Add(pListViewItem);

			}
		}

		/// <summary>
		/// Lets the owner refresh the grid after changing the shared list; the call is ignored
		/// until the form has been created.
		/// </summary>
		public void DoFillGrid()
		{
			if(!Created)
				return;

			FillView();
		}

		public override void UpdateLocalizedText()
		{
			this.Text = GetLocText("FrmLessonTimeMan_Caption");
			groupBox.Text = GetLocText("FrmLessonTimeMan_GroupBox");

			this.buttonDefault.Text = GetLocText("FrmLessonTimeMan_buttonDefault");

			menuItemAddNew.Text = GetLocText("FrmLessonTimeMan_menuAdd");
			menuItemDelete.Text = GetLocText("FrmLessonTimeMan_menuDelete");
			menuItemEdit.Text = GetLocText("FrmLessonTimeMan_menuEdit");
			menuItemDefault.Text = GetLocText("FrmLessonTimeMan_menuDefault");

			// ListView.Clear removes the columns as well as the items, so the FillView below sees
			// an empty grid and rebuilds the headers in the new language.
			listViewView.Clear();
			listViewView.Items.Clear();

            helpProviderMain.HelpNamespace = GetHelpNameSpace();
            helpProviderMain.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProviderMain.SetHelpKeyword(this, @"/Timetable_NCMCOMP.htm"); 

			FillView();

			base.UpdateLocalizedText();
		}

		/// <summary>
		/// Keeps references to the caller's list and default rather than copies; call this before
		/// the form is shown or filled.
		/// </summary>
		public void DoInit(ArrayList pArTimeTables, TimeTables DefaultTimeTable)
		{
			ArTimeTables = pArTimeTables;
			gDefaultTimeTable = DefaultTimeTable;
			this.WindowState = FormWindowState.Normal;
		}

		private void FrmLessonTimeMan_Load(object sender, System.EventArgs e)
		{
			// Window placement is restored here and saved on Closing under the same "TimeTable"
			// key.
			ZENDAVO_UserConfig.GetWindowLocation("TimeTable", this);

			Size pSize = this.MinimumSize;
			// The width is the group box's left offset plus the Add button's offset inside it,
			// doubled for both side margins, plus the right edge of the Default button. With
			// offsets of 8 and 8 and the Default button at 248 with width 72, that gives 32 + 320
			// = 352.
			pSize.Width = (groupBox.Left + buttonAdd.Left) * 2 + this.buttonDefault.Left + this.buttonDefault.Width; 
			this.MinimumSize = pSize;
		}

		private void FrmLessonTimeMan_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ZENDAVO_UserConfig.SetWindowLocation("TimeTable", this);
		}

	}

}
