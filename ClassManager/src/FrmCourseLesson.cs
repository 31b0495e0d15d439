/*
 * Shows the lessons of one course in a list and lets the user reassign selected lessons to one of
 * the course's teachers. DoInit must run first: it stores the course, loads its lessons from the
 * data cache into lArLesson, fills the teacher combo and builds the rows. UpdateLocalizedText
 * reads gCourse.Name, so it also relies on DoInit having run. An assignment edits the Lesson
 * objects in place, marks them Changed and reports them to Event_DoEvent subscribers, and then the
 * list is redrawn.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using DWListViewSort;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ClassManager
{
	public class FrmCourseLesson : FrmBaseMain
	{
		private ListViewSort listViewLesson;
		private System.Windows.Forms.ComboBox comboBoxTeacher;
		private System.Windows.Forms.GroupBox groupBoxCourseLesson;
		private System.Windows.Forms.Button buttonAssign;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.ContextMenu contextMenuLessons;
		private System.Windows.Forms.MenuItem menuItemAssign;
		/// <summary>
		/// Hidden editors used only as formatters: FillGrid assigns a value and reads back their
		/// Text to get the displayed date or time.
		/// </summary>
		private DevExpress.XtraEditors.DateEdit dateEditDummy;
		private DevExpress.XtraEditors.TimeEdit timeEditDummy;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private ClassManagerTool Cst = new ClassManagerTool();
		/// <summary>
		/// Shared cache instance that supplies the course's lessons and resolves teacher IDs to
		/// names in FillGrid.
		/// </summary>
		private DataCache DC = DataCache.GetInstance();
		private UserConfig NCS_UserConfig = UserConfig.GetInstance();

		private Course gCourse;
		/// <summary>
		/// Lessons of gCourse; row i of the list shows element i, and each row's Tag holds the same
		/// Lesson reference, so assignments change these objects.
		/// </summary>
		private ArrayList lArLesson = new ArrayList();
		/// <summary>
		/// Backing delegate for Event_DoEvent; it stays null until someone subscribes, hence the
		/// null checks before each call.
		/// </summary>
		private CourseLesson_DoEvent doEventHandler = null;

		public FrmCourseLesson()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCourseLesson));
			this.listViewLesson = new DWListViewSort.ListViewSort();
			this.buttonClose = new System.Windows.Forms.Button();
			this.comboBoxTeacher = new System.Windows.Forms.ComboBox();
			this.groupBoxCourseLesson = new System.Windows.Forms.GroupBox();
			this.buttonAssign = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.contextMenuLessons = new System.Windows.Forms.ContextMenu();
			this.menuItemAssign = new System.Windows.Forms.MenuItem();
			this.dateEditDummy = new DevExpress.XtraEditors.DateEdit();
			this.timeEditDummy = new DevExpress.XtraEditors.TimeEdit();
			this.groupBoxCourseLesson.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dateEditDummy.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEditDummy.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// listViewLesson
			// 
			this.listViewLesson.AllowColumnReorder = true;
			this.listViewLesson.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewLesson.HideSelection = false;
			this.listViewLesson.Location = new System.Drawing.Point(8, 16);
			this.listViewLesson.Name = "listViewLesson";
			this.listViewLesson.Size = new System.Drawing.Size(424, 240);
			this.listViewLesson.TabIndex = 9;
			this.listViewLesson.UseCompatibleStateImageBehavior = false;
			this.listViewLesson.View = System.Windows.Forms.View.Details;
			this.listViewLesson.SelectedIndexChanged += new System.EventHandler(this.listViewLesson_SelectedIndexChanged);
			this.listViewLesson.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewLesson_MouseUp);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonClose.Location = new System.Drawing.Point(296, 320);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(72, 24);
			this.buttonClose.TabIndex = 10;
			this.buttonClose.Text = "Close";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// comboBoxTeacher
			// 
			this.comboBoxTeacher.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboBoxTeacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTeacher.Location = new System.Drawing.Point(8, 264);
			this.comboBoxTeacher.Name = "comboBoxTeacher";
			this.comboBoxTeacher.Size = new System.Drawing.Size(176, 21);
			this.comboBoxTeacher.TabIndex = 1;
			// 
			// groupBoxCourseLesson
			// 
			this.groupBoxCourseLesson.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxCourseLesson.Controls.Add(this.listViewLesson);
			this.groupBoxCourseLesson.Controls.Add(this.comboBoxTeacher);
			this.groupBoxCourseLesson.Controls.Add(this.buttonAssign);
			this.groupBoxCourseLesson.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxCourseLesson.Location = new System.Drawing.Point(8, 8);
			this.groupBoxCourseLesson.Name = "groupBoxCourseLesson";
			this.groupBoxCourseLesson.Size = new System.Drawing.Size(440, 304);
			this.groupBoxCourseLesson.TabIndex = 12;
			this.groupBoxCourseLesson.TabStop = false;
			this.groupBoxCourseLesson.Text = "Lessons in Course:QQQ";
			// 
			// buttonAssign
			// 
			this.buttonAssign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonAssign.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonAssign.Location = new System.Drawing.Point(192, 264);
			this.buttonAssign.Name = "buttonAssign";
			this.buttonAssign.Size = new System.Drawing.Size(200, 24);
			this.buttonAssign.TabIndex = 2;
			this.buttonAssign.Text = "Q Assign to teacher";
			this.buttonAssign.Click += new System.EventHandler(this.buttonAssign_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonHelp.Location = new System.Drawing.Point(376, 320);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(72, 24);
			this.buttonHelp.TabIndex = 11;
			this.buttonHelp.Text = "Q Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// contextMenuLessons
			// 
			this.contextMenuLessons.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				 this.menuItemAssign});
			// 
			// menuItemAssign
			// 
			this.menuItemAssign.Index = 0;
			this.menuItemAssign.Text = "Q Assign to teacher";
			this.menuItemAssign.Click += new System.EventHandler(this.menuItemAssign_Click);
			// 
			// dateEditDummy
			// 
			this.dateEditDummy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.dateEditDummy.EditValue = new System.DateTime(2004, 9, 20, 0, 0, 0, 0);
			this.dateEditDummy.Location = new System.Drawing.Point(24, 320);
			this.dateEditDummy.Name = "dateEditDummy";
			this.dateEditDummy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditDummy.Size = new System.Drawing.Size(96, 20);
			this.dateEditDummy.TabIndex = 18;
			this.dateEditDummy.TabStop = false;
			this.dateEditDummy.Visible = false;
			// 
			// timeEditDummy
			// 
			this.timeEditDummy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.timeEditDummy.EditValue = new System.DateTime(2004, 1, 15, 10, 13, 12, 258);
			this.timeEditDummy.Location = new System.Drawing.Point(136, 320);
			this.timeEditDummy.Name = "timeEditDummy";
			this.timeEditDummy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													 new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeEditDummy.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
			this.timeEditDummy.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.timeEditDummy.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.timeEditDummy.Properties.TimeFormat = DevExpress.XtraEditors.Controls.TimeFormat.Short;
			this.timeEditDummy.Properties.UseCtrlIncrement = false;
			this.timeEditDummy.Size = new System.Drawing.Size(80, 20);
			this.timeEditDummy.TabIndex = 19;
			this.timeEditDummy.TabStop = false;
			this.timeEditDummy.Visible = false;
			// 
			// FrmCourseLesson
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(456, 350);
			this.Controls.Add(this.timeEditDummy);
			this.Controls.Add(this.dateEditDummy);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.groupBoxCourseLesson);
			this.Controls.Add(this.buttonClose);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(384, 336);
			this.Name = "FrmCourseLesson";
			this.Text = "FrmCourseLesson";
			this.Load += new System.EventHandler(this.FrmCourseLesson_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmCourseLesson_Closing);
			this.groupBoxCourseLesson.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dateEditDummy.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEditDummy.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public event CourseLesson_DoEvent Event_DoEvent
		{
			// Synchronized instance accessors lock on the form, so adding and removing handlers
			// cannot interleave.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { doEventHandler += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{ doEventHandler -= value; }
		}
		#region Private Methods
		/// <summary>
		/// Assigns the combo's teacher to every selected lesson that is neither past nor already
		/// started, and shows each kind of refusal message at most once per click.
		/// </summary>
		private void buttonAssign_Click(object sender, System.EventArgs e)
		{
			ArrayList lArSelected = new ArrayList();
			Lesson gLesson;
			StuTeaInLesson gStuTeaInLesson;
			StuTea gStuTea;
			ComboItem ci;
			int Index, i;
			bool bIsDone;

			bool bDoneError = false;
			bool bDoneErrorDone = false;

			for (Index=0; Index<listViewLesson.Items.Count; Index++)
			{
				if (listViewLesson.Items[Index].Selected)
				{
					gLesson = (Lesson)listViewLesson.Items[Index].Tag;
					lArSelected.Add(gLesson);
				}
			}

			if (comboBoxTeacher.SelectedIndex >= 0)
			{
				ci = (ComboItem)comboBoxTeacher.Items[comboBoxTeacher.SelectedIndex];
				gStuTea = (StuTea)ci.GetData();

				for (Index=0; Index<lArSelected.Count; Index++)
				{
					gLesson = (Lesson)lArSelected[Index];
					// Compares the stored date string with today's string; a lesson dated today
					// compares equal, so it is not treated as past.
					if (String.Compare(gLesson.Date, Cst.DateString(DateTime.Now))<0)
					{
						if (!bDoneError)
						{
							MessageBox.Show(GetLocText("FrmCourseLesson_Mesg_CantChangeInPast"), GetLocText("FrmCourseLesson_Mesg_Error"));
						}
						bDoneError = true;
					}
					else
					{

					bIsDone = false;
					// A lesson counts as done when any of its teacher entries has a non-empty
					// TimeFrom.
					for (i=0; i<gLesson.TeacherInLesson.Count; i++)
					{
						gStuTeaInLesson = (StuTeaInLesson)gLesson.TeacherInLesson[i];
						if (gStuTeaInLesson.TimeFrom.Length>0) 
						{
							bIsDone = true;
						}
					}
					if (bIsDone)
					{
						if (!bDoneErrorDone)
						{
							MessageBox.Show(GetLocText("FrmCourseLesson_Mesg_CantChangeTeacher"), GetLocText("FrmCourseLesson_Mesg_Error"));
						}
						bDoneErrorDone = true;

					}
					else
					{
						// Every teacher entry gets the same ID, so a lesson with two entries ends
						// with the chosen teacher twice; a lesson with no entries is left
						// unchanged and not marked Changed.
						for (i=0; i<gLesson.TeacherInLesson.Count; i++)
						{
							gStuTeaInLesson = (StuTeaInLesson)gLesson.TeacherInLesson[i];
							gStuTeaInLesson.StuTeaID = gStuTea.ID;
							gLesson.BaseStatus = BaseStatus.Changed;

						}
						if (doEventHandler != null)
						{
							doEventHandler(CourseLesson_DoEvent_Task.CourseLesson_Assign_Modify, gLesson);
						} 
					}
						}
				}
				// Raised once after the loop, with an empty Lesson, regardless of how many lessons
				// were modified.
				if (doEventHandler != null)
				{
					doEventHandler(CourseLesson_DoEvent_Task.CourseLesson_Assign_ReSchedule, new Lesson());
				}


			}
			else
			{
				MessageBox.Show(GetLocText("FrmCourseLesson_Mesg_NoTeacher"), GetLocText("FrmCourseLesson_Mesg_Error"));
				return;
			}
			// Reached only when a teacher was chosen, so the reschedule event has already been
			// raised by the time this message appears.
			if (lArSelected.Count == 0)
			{
				MessageBox.Show(GetLocText("FrmCourseLesson_Mesg_NoneSelected"), GetLocText("FrmCourseLesson_Mesg_Error"));
				return;
			}
			FillGrid();


		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			// Uses the namespace and keyword set in UpdateLocalizedText.
			Help.ShowHelp(this, helpProviderMain.HelpNamespace, HelpNavigator.Topic, helpProviderMain.GetHelpKeyword(this));
		}


		private void menuItemAssign_Click(object sender, System.EventArgs e)
		{
			// Routes the context-menu command through the button's handler so both share one code
			// path.
			buttonAssign.PerformClick();
		}

		private void listViewLesson_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button==MouseButtons.Right)
			{
				contextMenuLessons.Show(listViewLesson, new Point(e.X, e.Y));
			}
		}

		// Fill combo 
		void FillCombo()
		{
			StuTea gStuTea;
			ArrayList lArStuTea = new ArrayList();
			// The combo lists gCourse.Teachers in their stored order.
			lArStuTea = gCourse.Teachers;

			ComboItem ci;
			int i;
			int SelectedIndex = -1;
			comboBoxTeacher.Items.Clear();
			for (i=0; i<lArStuTea.Count; i++)
			{
				gStuTea = (StuTea)lArStuTea[i];
				ci = new ComboItem(gStuTea.Name, gStuTea);
				comboBoxTeacher.Items.Add(ci);
				// Preselects the course's default teacher; with no match nothing is selected and
				// assigning reports the no-teacher error.
				if (gStuTea.ID == gCourse.DefaultTeacherID) SelectedIndex=i;
			}
			if (SelectedIndex!=-1)
			{
				comboBoxTeacher.SelectedIndex = SelectedIndex;
			}
		}

		void FillGrid()
		{
			// Columns are built only while the list is empty; later calls keep them and overwrite
			// rows by index.
			if (listViewLesson.Items.Count==0)
			{
				listViewLesson.Items.Clear();
				listViewLesson.Columns.Clear();

				listViewLesson.Columns.Add(GetLocText("FrmCourseLesson_ListViewDate"), 100, HorizontalAlignment.Left);
				listViewLesson.Columns.Add(GetLocText("FrmCourseLesson_ListViewTimeFrom"), 100, HorizontalAlignment.Left);
				listViewLesson.Columns.Add(GetLocText("FrmCourseLesson_ListViewTimeTo"), 100, HorizontalAlignment.Left);
				listViewLesson.Columns.Add(GetLocText("FrmCourseLesson_ListViewTeacher"), 100, HorizontalAlignment.Left);
				listViewLesson.Columns.Add(GetLocText("FrmCourseLesson_ListViewClassRoom"), 100, HorizontalAlignment.Left);
				listViewLesson.Columns.Add(GetLocText("FrmCourseLesson_ListViewLessonStatus"), 100, HorizontalAlignment.Left);
				listViewLesson.Columns.Add(GetLocText("FrmCourseLesson_ListViewRecurring"), 100, HorizontalAlignment.Left);


				listViewLesson.FullRowSelect = true;
			}


			listViewLesson.BeginUpdate();
			Lesson gLesson;
			StuTeaInLesson gStuTeaInLesson;
			StuTea gStuTea;
			int i;
			for (i=0; i<lArLesson.Count; i++)
			{
				gLesson = (Lesson)lArLesson[i];
				string sTemp,sTemp1;
				int j;
				bool bIsDone;

				// Processing Date
				try
				{
					// If the stored date cannot be converted, the raw stored string is shown
					// instead.
					dateEditDummy.EditValue = Cst.StringDate(gLesson.Date);
					sTemp = dateEditDummy.Text;
				} 
				catch(Exception)
				{
					sTemp = gLesson.Date; 
				}

				// Processing TimeFrom and TimeTo
				string sTimeFrom, sTimeTo;
				try
				{
					timeEditDummy.EditValue = Cst.TimeStringDate(gLesson.TimeFrom);
					sTimeFrom = timeEditDummy.Text;
					// Drops one leading zero, for example "09:30" becomes "9:30".
					if (sTimeFrom.StartsWith("0")) sTimeFrom = sTimeFrom.Substring(1);

					timeEditDummy.EditValue = Cst.TimeStringDate(gLesson.TimeTo);
					sTimeTo = timeEditDummy.Text;
					if (sTimeTo.StartsWith("0")) sTimeTo = sTimeTo.Substring(1);
				}
				catch(Exception)
				{
					// Any conversion failure falls back to both raw strings, even if only one time
					// was invalid.
					sTimeFrom = gLesson.TimeFrom;
					sTimeTo = gLesson.TimeTo;
				}

				ListViewItem lvi = new ListViewItem(sTemp);
				lvi.Tag = gLesson;
				lvi.SubItems.Add(sTimeFrom);
				lvi.SubItems.Add(sTimeTo);

				// Processing Teacher
				sTemp = "";
				bIsDone = false;
				for (j=0; j<gLesson.TeacherInLesson.Count; j++)
				{
					gStuTeaInLesson = (StuTeaInLesson)gLesson.TeacherInLesson[j];
					// Names of all teachers found in the cache are joined with " & "; IDs the
					// cache does not know are left out.
					if (DC.FindTeacher(gStuTeaInLesson.StuTeaID, out gStuTea)) 
					{
						if (sTemp.Length>0) sTemp += " & ";
						sTemp += gStuTea.Name;
					}
					if (gStuTeaInLesson.TimeFrom.Length>0) 
					{
						bIsDone = true;

					}
				}
				lvi.SubItems.Add(sTemp);

				// Processing Class Room
				lvi.SubItems.Add(gLesson.ClassRoomName);

				// Processing Completed
				if (bIsDone)
				{
					lvi.SubItems.Add(GetLocText("FrmCourseLesson_listCompleted"));
					lvi.BackColor = Color.YellowGreen;
				}
				else if (String.Compare(gLesson.Date, Cst.DateString(DateTime.Now))<0)
				{
					lvi.SubItems.Add(GetLocText("FrmCourseLesson_listPassed"));
					lvi.BackColor = Color.LightGray;
				}
				else
				{
					lvi.SubItems.Add(GetLocText("FrmCourseLesson_listNotCompleted"));
				}

				// Processing ReccurMode
				
				sTemp1 = "";
				// Only the values 0, 1, 5 and 7 have texts; any other value leaves the column
				// empty.
				switch (gLesson.Recurring)
				{
					case 0	: sTemp1 = GetLocText("FrmCourseLesson_View_Les_NoRecur");
						break;
					case 1	: sTemp1 = GetLocText("FrmCourseLesson_View_Les_Daily");
						break;
					case 5	: sTemp1 = GetLocText("FrmCourseLesson_View_Les_WorkDay");
						break;
					case 7	: sTemp1 = GetLocText("FrmCourseLesson_View_Les_Weekly");
						break;
				}
				lvi.SubItems.Add(sTemp1);

				// Reuses an existing row at index i or appends a new one.
				if (listViewLesson.Items.Count>i)
				{
					listViewLesson.Items[i] = lvi;
				}
				else
				{
					listViewLesson.Items.Add(lvi);
				}


			}
			// Removes leftover rows from the end so that the indices still to be removed stay
			// valid; for example, 5 rows and 3 lessons removes rows 4 and 3.
			for (i=listViewLesson.Items.Count-1; i>=lArLesson.Count; i--)
			{
				listViewLesson.Items.RemoveAt(i);
			}
			listViewLesson.EndUpdate();
		}
		#endregion Private Methods

		private void FrmCourseLesson_Load(object sender, System.EventArgs e)
		{
			NCS_UserConfig.GetWindowLocation("CourseLesson", this);
			Size tempSize = this.MinimumSize;
			// Doubles the left margins to leave the same space on the right of the assign button;
			// with the designer values (8+8)*2+192+200 gives 424, while the height keeps its
			// designer minimum.
			tempSize.Width = (groupBoxCourseLesson.Left + comboBoxTeacher.Left)*2
				+ buttonAssign.Left + buttonAssign.Width;
			this.MinimumSize = tempSize;

		}

		private void FrmCourseLesson_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Saves under the same key that Load restores from.
			NCS_UserConfig.SetWindowLocation("CourseLesson", this);
		}

		public override void UpdateLocalizedText()
		{
			this.Text = GetLocText("FrmCourseLesson_Caption");
			// The group caption ends with the course name, which needs gCourse set.
			groupBoxCourseLesson.Text = GetLocText("FrmCourseLesson_groupBoxCourseLesson") + gCourse.Name;
			buttonAssign.Text = GetLocText("FrmCourseLesson_buttonAssign");
			buttonClose.Text = GetLocText("FrmCourseLesson_buttonClose");
			buttonHelp.Text = GetLocText("FrmCourseLesson_buttonHelp");
			menuItemAssign.Text = GetLocText("FrmCourseLesson_menuItemAssign");
			helpProviderMain.HelpNamespace = GetHelpNameSpace();
			helpProviderMain.SetHelpNavigator(this, HelpNavigator.Topic);
			helpProviderMain.SetHelpKeyword(this, "/Course_NCMCOMP.htm#Lessons_in_Course");

			base.UpdateLocalizedText();
		}
		public void DoInit(Course pCourse)
		{
			gCourse = pCourse;

			lArLesson.Clear();

			// The list is cleared first, so calling DoInit again for another course replaces the
			// lessons instead of appending to them.
			DC.ReadCourseLesson(gCourse.ID, lArLesson);
			FillCombo();
			FillGrid();

		}

		private void listViewLesson_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
