/*
 * Shows a caller-supplied list of Period objects in a four-column list view: name, start date, end
 * date and scheduling mode. Add and edit raise Event_Period with a Period and a BaseStatus,
 * leaving the change to the subscriber; delete first validates each period and marks it Deleted.
 * DoInit must hand over the list before any fill, because FillView and UpdateView read it.
 * DoFillGrid and UpdateLocalizedText then build or re-sync the rows, and the window's position is
 * restored on load and saved on close under "ManageTerm".
 */
namespace ClassManager
{

	/// <summary>
	///    Term list window.
	/// </summary>
	public class FrmPeriod : FrmBaseView
	{
		#region Window Designer generated fields
		private System.Windows.Forms.ContextMenu contextMenuGrid;
		private System.Windows.Forms.MenuItem menuItemEdit;
		private System.Windows.Forms.MenuItem menuItemAddNew;
		private System.Windows.Forms.MenuItem menuItemDelete;
		private System.ComponentModel.IContainer components;
		#endregion

		#region Constructor
		public FrmPeriod()
		{
			InitializeComponent();
		}
		#endregion

		#region Destructor
		/// <summary>
		///    Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Designer generated code
		/// <summary>
		///    This method is required for Windows Form Designer support.
		///    Do not change the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (FrmPeriod));
			this.contextMenuGrid = new System.Windows.Forms.ContextMenu();
			this.menuItemAddNew = new System.Windows.Forms.MenuItem();
			this.menuItemEdit = new System.Windows.Forms.MenuItem();
			this.menuItemDelete = new System.Windows.Forms.MenuItem();
			this.dateEditDummy = new DevExpress.XtraEditors.DateEdit();
			this.groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.dateEditDummy.Properties)).BeginInit();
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
			this.contextMenuGrid.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]
			                                        	{
			                                        		this.menuItemAddNew,
			                                        		this.menuItemEdit,
			                                        		this.menuItemDelete
			                                        	});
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
			// dateEditDummy
			// 
			this.dateEditDummy.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.dateEditDummy.EditValue = new System.DateTime(2004, 9, 20, 0, 0, 0, 0);
			this.dateEditDummy.Location = new System.Drawing.Point(24, 280);
			this.dateEditDummy.Name = "dateEditDummy";
			this.dateEditDummy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			                                               	{
			                                               		new DevExpress.XtraEditors.Controls.EditorButton(
			                                               			DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			                                               	});
			this.dateEditDummy.Size = new System.Drawing.Size(96, 20);
			this.dateEditDummy.TabIndex = 18;
			this.dateEditDummy.Visible = false;
			// 
			// FrmPeriod
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 306);
			this.Controls.Add(this.dateEditDummy);
			this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
			this.Name = "FrmPeriod";
			this.Text = "DesinMode";
			this.Load += new System.EventHandler(this.FrmPeriod_Load);
			this.Closing +=
				new System.ComponentModel.CancelEventHandler(this.FrmPeriod_Closing);
			this.Controls.SetChildIndex(this.groupBox, 0);
			this.Controls.SetChildIndex(this.buttonClose, 0);
			this.Controls.SetChildIndex(this.buttonHelp, 0);
			this.Controls.SetChildIndex(this.dateEditDummy, 0);
			this.groupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.dateEditDummy.Properties)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Data Elements

		/// <summary>
		/// A hidden date editor used by FormatDate to turn a parsed date into the editor's display
		/// text.
		/// </summary>
		private DevExpress.XtraEditors.DateEdit dateEditDummy;
		/// <summary>
		/// The reference stored by DoInit; it stays null until then, so filling the view earlier
		/// would fail.
		/// </summary>
		private System.Collections.ArrayList ArPeriod;

		/// <summary>
		/// Backing delegate for Event_Period; it is null with no subscribers, so every raise checks
		/// it first.
		/// </summary>
		private PeriodHandler p;
	  private UserConfig ZENDAVO_UserConfig = UserConfig.GetInstance();
		private ClassManagerTool Cst = new ClassManagerTool();

		#endregion

		#region Events
		/// <summary>
		/// Both accessors are synchronized on the form instance and combine into or remove from p.
		/// </summary>
		public event PeriodHandler Event_Period
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				p = (PeriodHandler) System.Delegate.Combine(p, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				p = (PeriodHandler) System.Delegate.Remove(p, value);
			}
		}
		#endregion
	
		#region Implementation

		/// <summary>
		/// Raises New with a fresh, empty Period; the list is not refreshed here.
		/// </summary>
		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			Period m = new Period();
			if (p != null)
				p(m, BaseStatus.New);
		}
	
	
		private void buttonEdit_Click(object sender, System.EventArgs e)
		{
			int i;
			Period m;
			// Selected periods are gathered into a separate list before any event is raised, so
			// handlers run over a fixed set.
			System.Collections.ArrayList ArMpls = new System.Collections.ArrayList();
			for (i = 0; i < listViewView.Items.Count; i++)
			{
				if (listViewView.Items[i].Selected)
				{
					m = (Period) listViewView.Items[i].Tag;
					ArMpls.Add(m);
				}
			}
			for (i = 0; i < ArMpls.Count; i++)
			{
				m = (Period) ArMpls[i];						
				if (p != null)
					p(m, BaseStatus.Changed);
			}
			// Clears selection and focus on every row once all edit events have been raised.
			for(i = listViewView.Items.Count - 1; i >= 0; i --) 
			{
				listViewView.Items[i].Selected = false;
				listViewView.Items[i].Focused = false;
			}

			// With nothing selected, no event is raised and only the message is shown.
			if (ArMpls.Count == 0)
				System.Windows.Forms.MessageBox.Show(GetLocText("FrmPeriod_Mesg_NoneSelected"), GetLocText("FrmPeriod_Mesg_Error"));

		}
	
		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			int i;
			Period m;
			string n;
			System.Collections.ArrayList ArMpls = new System.Collections.ArrayList();
			for (i = 0; i < listViewView.Items.Count; i++)
			{
				if (listViewView.Items[i].Selected)
				{
					m = (Period) listViewView.Items[i].Tag;
					ArMpls.Add(m);
				}
			}
			for (i = 0; i < ArMpls.Count; i++)
			{
				m = (Period) ArMpls[i];
				// ValidateDelete reports its reason in n; a failing period is only reported, while
				// a passing one is marked Deleted and announced.
				if (m.ValidateDelete( out n)) 
				{
					m.BaseStatus = BaseStatus.Deleted;
					if (p != null)
						p(m, BaseStatus.Deleted);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(n, GetLocText("Global_Error"));
				}
			}
			// An empty selection returns without refreshing; otherwise FillView re-syncs the rows,
			// so periods no longer in ArPeriod drop out.
			if (ArMpls.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show(GetLocText("FrmPeriod_Mesg_NoneSelected"), GetLocText("FrmPeriod_Mesg_Error"));
				return;
			}
			FillView();
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Help.ShowHelp(this, helpProviderMain.HelpNamespace,
				System.Windows.Forms.HelpNavigator.Topic, helpProviderMain.GetHelpKeyword(this));
		}

		private void menuItemEdit_Click(object sender, System.EventArgs e)
		{
			this.buttonEdit.PerformClick();
		}

		private void menuItemAddNew_Click(object sender, System.EventArgs e)
		{
			this.buttonAdd.PerformClick();		
		}

		private void menuItemDelete_Click(object sender, System.EventArgs e)
		{
			this.buttonDelete.PerformClick();
		}

		/// <summary>
		/// The context menu items forward to the buttons via PerformClick, so both paths share the
		/// same logic.
		/// </summary>
		private void listViewView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == System.Windows.Forms.MouseButtons.Right)  
				contextMenuGrid.Show(listViewView, new System.Drawing.Point(e.X, e.Y));
			
		}

		private void listViewView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == System.Windows.Forms.Keys.A && e.Control) 
			{
				for(int i = 0; i < listViewView.Items.Count; i ++) 
				{
					listViewView.Items[i].Selected = true;
				}
			}
			// The Delete key goes through the menu item and then the delete button.
			if(e.KeyCode == System.Windows.Forms.Keys.Delete)
				menuItemDelete.PerformClick();

		}

		/// <summary>
		/// Parses with Cst.StringDate, loads the result into the hidden editor and returns its
		/// Text; any exception returns the input string unchanged.
		/// </summary>
		private string FormatDate(string Date)
		{
			string strDate = Date;
			try
			{
				dateEditDummy.EditValue = Cst.StringDate(Date);
				strDate = dateEditDummy.Text;
			}
			catch(System.Exception)
			{
				strDate = Date;
			}
		
			return strDate;
		}

		/// <summary>
		/// Merges ArPeriod into the existing rows by ID. For example, rows for IDs 1 and 2 with
		/// ArPeriod holding 2 and 3 give: row 1 removed, row 2 refreshed and 3 appended.
		/// </summary>
		private void UpdateView()
		{
			
			Period m;
			System.Windows.Forms.ListViewItem item;
			
			BinSort bs = new BinSort();
			for (int i = 0; i < ArPeriod.Count; i++)
			{
				m = (Period) ArPeriod[i];
				bs.Insert(m.ID.ToString(), m);
			}
									
			listViewView.BeginUpdate();
			int index;
			// Walks backwards so that removing a row does not shift the indices still to be
			// visited.
			for(int i = listViewView.Items.Count - 1; i >= 0; i --) 
			{
				item = listViewView.Items[i];
				m = (Period) item.Tag;
				if (bs.Find(m.ID.ToString(), out index)) 
				{
					object obj; 
					bs.Get(index, out obj);
					m = (Period) obj;
					// Removing matched entries leaves in bs only periods that have no row yet.
					bs.RemoveAt(index);
					item.SubItems[0].Text = m.Name;
					item.SubItems[1].Text = FormatDate(m.DateFrom);
					item.SubItems[2].Text = FormatDate(m.DateTo);
					if (m.Scheduled)
					{
						item.SubItems[3].Text = GetLocText("FrmPeriod_listScheduled");
					}
					else
					{
						item.SubItems[3].Text = GetLocText("FrmPeriod_listNonScheduled");
					}			
					item.Tag = m;
			}
				else 
				{
					listViewView.Items[i].Remove();
				}
			}
			
			// Leftover periods are appended in the order BinSort holds them.
			for(int i = 0; i < bs.Count; i ++) 
			{
				object obj; 
				bs.Get(i, out obj);
				m = (Period) obj;

				item = new System.Windows.Forms.ListViewItem(m.Name);
				item.SubItems.Add(FormatDate(m.DateFrom));
				item.SubItems.Add(FormatDate(m.DateTo));
				if (m.Scheduled)
				{
					item.SubItems.Add(GetLocText("FrmPeriod_listScheduled"));
				}
				else
				{
					item.SubItems.Add(GetLocText("FrmPeriod_listNonScheduled"));
				}			
				item.Tag = m;
							
				listViewView.Items.Add(item);
			}

			listViewView.EndUpdate();

			
		}

		private void FillView() 
		{
			Period m;

			// An empty list gets its four localized columns, each 100 wide, rebuilt before rows
			// are added.
			if (listViewView.Items.Count == 0) 
			{
				listViewView.Items.Clear();
				listViewView.Columns.Clear();	
				listViewView.Columns.Add(GetLocText("FrmPeriod_listTerm"), 100, System.Windows.Forms.HorizontalAlignment.Left);
				listViewView.Columns.Add(GetLocText("FrmPeriod_listFromDate"), 100, System.Windows.Forms.HorizontalAlignment.Left);
				listViewView.Columns.Add(GetLocText("FrmPeriod_listToDate"), 100, System.Windows.Forms.HorizontalAlignment.Left);
				listViewView.Columns.Add(GetLocText("FrmPeriod_listScheMode"), 100, System.Windows.Forms.HorizontalAlignment.Left);
				listViewView.FullRowSelect=true;
			
				}
							
			// Rows already present are re-synced by UpdateView; otherwise every period is added in
			// ArPeriod order.
			if (listViewView.Items.Count > 0)
			{
				UpdateView();
				return ;
			}
			System.Windows.Forms.ListViewItem item;
			for (int i = 0; i < ArPeriod.Count; i++)
			{
				m = (Period) ArPeriod[i];
				item = new System.Windows.Forms.ListViewItem(m.Name);
				item.SubItems.Add(FormatDate(m.DateFrom));
				item.SubItems.Add(FormatDate(m.DateTo));
				if (m.Scheduled)
				{
					item.SubItems.Add(GetLocText("FrmPeriod_listScheduled"));
				}
				else
				{
					item.SubItems.Add(GetLocText("FrmPeriod_listNonScheduled"));
				}			
				item.Tag = m;
				listViewView.Items.Add(item);
			}
			
		}
	
		public void DoFillGrid() 
		{
			// Does nothing until the form's handle exists; the rows are built later through
			// UpdateLocalizedText or a further call.
			if (!Created)
				return ;
			FillView();
		}

		public override void UpdateLocalizedText()
		{
			this.Text = GetLocText("FrmPeriod_Caption");
			this.groupBox.Text = GetLocText("FrmPeriod_groupBox");

			menuItemAddNew.Text = GetLocText("FrmPeriod_menuAdd");
			menuItemEdit.Text = GetLocText("FrmPeriod_menuEdit");
			menuItemDelete.Text = GetLocText("FrmPeriod_menuDelete");

			this.helpProviderMain.HelpNamespace = GetHelpNameSpace();
			this.helpProviderMain.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			helpProviderMain.SetHelpKeyword(this, "/Term_NCMCOMP.htm");
			
			// Clear drops the columns as well as the rows, so FillView takes its empty branch and
			// rebuilds the headers in the current language.
			this.listViewView.Clear();
			this.listViewView.Items.Clear();

			UpdateLocalizedText_Local();
			
			base.UpdateLocalizedText();
		}
		private void UpdateLocalizedText_Local()
		{
			FillView();
		}

		/// <summary>
		/// Stores the caller's list reference and restores the normal window state; it does not
		/// fill the view.
		/// </summary>
		public void DoInit(System.Collections.ArrayList pArPeriod)
		{
			ArPeriod = pArPeriod;
			WindowState = System.Windows.Forms.FormWindowState.Normal;
		}

		private void FrmPeriod_Load(object sender, System.EventArgs e)
		{
			// Restores the window position saved under the "ManageTerm" key.
			this.ZENDAVO_UserConfig.GetWindowLocation("ManageTerm", this);
		}

		private void FrmPeriod_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Saves the position under the same key that FrmPeriod_Load reads.
			this.ZENDAVO_UserConfig.SetWindowLocation("ManageTerm", this);
		}
		#endregion
	}
}
