/*
 * A dialog for editing one lesson. DoInit takes the course and classroom lists and a lesson, and
 * keeps a copy of that lesson. It decides whether the lesson's end has passed, refreshes the
 * lesson's status, and enables only the controls that status allows. OK, Delete and Dismiss write
 * into the copy and pass it to the Event_EditLesson subscriber, with the index and a flag, then
 * hide the form. Closing is cancelled and the form is hidden, so one instance is reused, and
 * DoInit resets every control before each showing. Picking a course refills the teacher list
 * through FillTeacher.
 */
namespace ClassManager
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	



	/// <summary>
	/// GetLocText, GetHelpNameSpace and helpProviderMain, used throughout, come from FrmBaseMain;
	/// UpdateLocalizedText overrides its hook for localized captions.
	/// </summary>
	public class FrmEditLesson : FrmBaseMain 
	{
		private CheckBox checkBoxRecurring;
		private DateTimePicker dateTimePicker;
		private RadioButton radioRecurringNo;
		private RadioButton radioRecurringDay;
		private RadioButton radioRecurringWeek;
		private Button buttonHelp;
		private ComboBox comboBoxClassRoom;
		private Button buttonDelete;
		private ComboBox comboBoxCourseName;
		private Button buttonCancel;
		private Button buttonOK;
		private GroupBox groupBoxLesson;
		private DevExpress.XtraEditors.TimeEdit timeEditFrom;
		private DevExpress.XtraEditors.TimeEdit timeEditTo;
		private Label labelCourseName;
		private Label labelClassRoom;
		private Label labelDate;
		private Label labelTimeFrom;
		private Label labelTimeTo;
		private Label labelTeacher;
		private ComboBox comboBoxTeacher;
		private TextBox textBoxDate;
		private	Button buttonDismiss;
		private Label labelStatus;
		private TextBox textBoxStatus;
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Working copy that every button handler edits and hands to the subscriber; DoInit
		/// replaces it with a new Lesson built from the caller's lesson.
		/// </summary>
		Lesson gLesson = new Lesson();
		private ClassManagerTool Cst = new ClassManagerTool();
		
		/// <summary>
		/// The combo boxes hold only names, so a combo index is used directly as an index into this
		/// list; DoInit inserts items in list order to keep them aligned.
		/// </summary>
		private ArrayList		ArClassRoom;
		/// <summary>
		/// Indexed by comboBoxCourseName.SelectedIndex in buttonOK_Click and the course change
		/// handler, under the same alignment rule as ArClassRoom.
		/// </summary>
		private ArrayList		ArCourse;
		/// <summary>
		/// Never read here; it is passed back unchanged to the subscriber with each result.
		/// </summary>
		int						gLessonIndex;
		/// <summary>
		/// Backing delegate for Event_EditLesson; it stays null until a handler is added.
		/// </summary>
		private EditLessonHandler	editLessonHandler;
		
		/// <summary>
		/// Stores and restores this window's position under the key "EditLesson".
		/// </summary>
		private UserConfig ZENDAVO_UserConfig = UserConfig.GetInstance(); 		
		public FrmEditLesson() 
		{
			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof (FrmEditLesson));
			this.checkBoxRecurring = new CheckBox();
			this.dateTimePicker = new DateTimePicker();
			this.radioRecurringNo = new RadioButton();
			this.radioRecurringDay = new RadioButton();
			this.radioRecurringWeek = new RadioButton();
			this.labelDate = new Label();
			this.buttonHelp = new Button();
			this.labelTimeTo = new Label();
			this.comboBoxClassRoom = new ComboBox();
			this.buttonDelete = new Button();
			this.labelTimeFrom = new Label();
			this.labelClassRoom = new Label();
			this.labelCourseName = new Label();
			this.comboBoxCourseName = new ComboBox();
			this.buttonCancel = new Button();
			this.buttonOK = new Button();
			this.groupBoxLesson = new GroupBox();
			this.textBoxStatus = new TextBox();
			this.labelStatus = new Label();
			this.buttonDismiss = new Button();
			this.textBoxDate = new TextBox();
			this.comboBoxTeacher = new ComboBox();
			this.labelTeacher = new Label();
			this.timeEditTo = new DevExpress.XtraEditors.TimeEdit();
			this.timeEditFrom = new DevExpress.XtraEditors.TimeEdit();
			this.groupBoxLesson.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditFrom.Properties)).BeginInit();
            this.SuspendLayout();
			// 
			// checkBoxRecurring
			// 
			this.checkBoxRecurring.Anchor = ((AnchorStyles) (AnchorStyles.Bottom | AnchorStyles.Left));
			this.checkBoxRecurring.FlatStyle = FlatStyle.System;
			this.checkBoxRecurring.Location = new Point(8, 312);
			this.checkBoxRecurring.Name = "checkBoxRecurring";
			this.checkBoxRecurring.Size = new Size(344, 16);
			this.checkBoxRecurring.TabIndex = 30;
			this.checkBoxRecurring.Text = "Change this lesson only";
			this.checkBoxRecurring.TextAlign = ContentAlignment.BottomLeft;
			// 
			// dateTimePicker
			// 
			this.dateTimePicker.Location = new Point(16, 424);
			this.dateTimePicker.Name = "dateTimePicker";
			this.dateTimePicker.Size = new Size(72, 20);
			this.dateTimePicker.TabIndex = 7;
			// 
			// radioRecurringNo
			// 
			this.radioRecurringNo.FlatStyle = FlatStyle.System;
			this.radioRecurringNo.Location = new Point(8, 200);
			this.radioRecurringNo.Name = "radioRecurringNo";
			this.radioRecurringNo.Size = new Size(304, 16);
			this.radioRecurringNo.TabIndex = 21;
			this.radioRecurringNo.Text = "No Recurrence";
			// 
			// radioRecurringDay
			// 
			this.radioRecurringDay.FlatStyle = FlatStyle.System;
			this.radioRecurringDay.Location = new Point(8, 216);
			this.radioRecurringDay.Name = "radioRecurringDay";
			this.radioRecurringDay.Size = new Size(304, 16);
			this.radioRecurringDay.TabIndex = 22;
			this.radioRecurringDay.Text = "Daily";
			// 
			// radioRecurringWeek
			// 
			this.radioRecurringWeek.FlatStyle = FlatStyle.System;
			this.radioRecurringWeek.Location = new Point(8, 232);
			this.radioRecurringWeek.Name = "radioRecurringWeek";
			this.radioRecurringWeek.Size = new Size(304, 16);
			this.radioRecurringWeek.TabIndex = 23;
			this.radioRecurringWeek.Text = "Weekly";
			// 
			// labelDate
			// 
			this.labelDate.FlatStyle = FlatStyle.System;
			this.labelDate.Location = new Point(8, 144);
			this.labelDate.Name = "labelDate";
			this.labelDate.Size = new Size(136, 16);
			this.labelDate.TabIndex = 6;
			this.labelDate.Text = "Date:";
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = ((AnchorStyles) (AnchorStyles.Bottom | AnchorStyles.Right));
			this.buttonHelp.FlatStyle = FlatStyle.System;
			this.buttonHelp.Location = new Point(290, 336);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new Size(72, 24);
			this.buttonHelp.TabIndex = 42;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
			// 
			// labelTimeTo
			// 
			this.labelTimeTo.FlatStyle = FlatStyle.System;
			this.labelTimeTo.Location = new Point(8, 120);
			this.labelTimeTo.Name = "labelTimeTo";
			this.labelTimeTo.Size = new Size(136, 16);
			this.labelTimeTo.TabIndex = 10;
			this.labelTimeTo.Text = "Lesson Time To:";
			// 
			// comboBoxClassRoom
			// 
			this.comboBoxClassRoom.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxClassRoom.Location = new Point(152, 40);
			this.comboBoxClassRoom.Name = "comboBoxClassRoom";
			this.comboBoxClassRoom.Size = new Size(192, 21);
			this.comboBoxClassRoom.TabIndex = 5;
			// 
			// buttonDelete
			// 
			this.buttonDelete.FlatStyle = FlatStyle.System;
			this.buttonDelete.Location = new Point(8, 264);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new Size(88, 24);
			this.buttonDelete.TabIndex = 43;
			this.buttonDelete.Text = "Delete";
			this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
			// 
			// labelTimeFrom
			// 
			this.labelTimeFrom.FlatStyle = FlatStyle.System;
			this.labelTimeFrom.Location = new Point(8, 96);
			this.labelTimeFrom.Name = "labelTimeFrom";
			this.labelTimeFrom.Size = new Size(136, 16);
			this.labelTimeFrom.TabIndex = 8;
			this.labelTimeFrom.Text = "Lesson Time From:";
			// 
			// labelClassRoom
			// 
			this.labelClassRoom.FlatStyle = FlatStyle.System;
			this.labelClassRoom.Location = new Point(8, 48);
			this.labelClassRoom.Name = "labelClassRoom";
			this.labelClassRoom.Size = new Size(136, 16);
			this.labelClassRoom.TabIndex = 4;
			this.labelClassRoom.Text = "Classroom:";
			// 
			// labelCourseName
			// 
			this.labelCourseName.FlatStyle = FlatStyle.System;
			this.labelCourseName.Location = new Point(8, 24);
			this.labelCourseName.Name = "labelCourseName";
			this.labelCourseName.Size = new Size(136, 16);
			this.labelCourseName.TabIndex = 2;
			this.labelCourseName.Text = "Course Name:";
			// 
			// comboBoxCourseName
			// 
			this.comboBoxCourseName.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxCourseName.Location = new Point(152, 16);
			this.comboBoxCourseName.Name = "comboBoxCourseName";
			this.comboBoxCourseName.Size = new Size(192, 21);
			this.comboBoxCourseName.TabIndex = 3;
			this.comboBoxCourseName.SelectedIndexChanged += new EventHandler(this.comboBoxCourseName_SelectedIndexChanged);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((AnchorStyles) (AnchorStyles.Bottom | AnchorStyles.Right));
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.FlatStyle = FlatStyle.System;
			this.buttonCancel.Location = new Point(210, 336);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(72, 24);
			this.buttonCancel.TabIndex = 41;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((AnchorStyles) (AnchorStyles.Bottom | AnchorStyles.Right));
			this.buttonOK.FlatStyle = FlatStyle.System;
			this.buttonOK.Location = new Point(130, 336);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(72, 24);
			this.buttonOK.TabIndex = 40;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			// 
			// groupBoxLesson
			// 
			this.groupBoxLesson.Controls.Add(this.textBoxStatus);
			this.groupBoxLesson.Controls.Add(this.labelStatus);
			this.groupBoxLesson.Controls.Add(this.buttonDismiss);
			this.groupBoxLesson.Controls.Add(this.textBoxDate);
			this.groupBoxLesson.Controls.Add(this.comboBoxTeacher);
			this.groupBoxLesson.Controls.Add(this.labelTeacher);
			this.groupBoxLesson.Controls.Add(this.timeEditTo);
			this.groupBoxLesson.Controls.Add(this.timeEditFrom);
			this.groupBoxLesson.Controls.Add(this.comboBoxClassRoom);
			this.groupBoxLesson.Controls.Add(this.labelTimeTo);
			this.groupBoxLesson.Controls.Add(this.labelDate);
			this.groupBoxLesson.Controls.Add(this.comboBoxCourseName);
			this.groupBoxLesson.Controls.Add(this.labelCourseName);
			this.groupBoxLesson.Controls.Add(this.labelClassRoom);
			this.groupBoxLesson.Controls.Add(this.labelTimeFrom);
			this.groupBoxLesson.Controls.Add(this.buttonDelete);
			this.groupBoxLesson.Controls.Add(this.radioRecurringNo);
			this.groupBoxLesson.Controls.Add(this.radioRecurringWeek);
			this.groupBoxLesson.Controls.Add(this.radioRecurringDay);
			this.groupBoxLesson.FlatStyle = FlatStyle.System;
			this.groupBoxLesson.Location = new Point(8, 8);
			this.groupBoxLesson.Name = "groupBoxLesson";
			this.groupBoxLesson.Size = new Size(352, 296);
			this.groupBoxLesson.TabIndex = 1;
			this.groupBoxLesson.TabStop = false;
			this.groupBoxLesson.Text = "Lesson";
			// 
			// textBoxStatus
			// 
			this.textBoxStatus.Location = new Point(152, 160);
			this.textBoxStatus.Name = "textBoxStatus";
			this.textBoxStatus.Size = new Size(192, 20);
			this.textBoxStatus.TabIndex = 46;
			this.textBoxStatus.Text = "Ready-Extended- Dismissed-Terminated";
			// 
			// labelStatus
			// 
			this.labelStatus.FlatStyle = FlatStyle.System;
			this.labelStatus.Location = new Point(8, 168);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new Size(136, 16);
			this.labelStatus.TabIndex = 45;
			this.labelStatus.Text = "Q Status";
			// 
			// buttonDismiss
			// 
			this.buttonDismiss.FlatStyle = FlatStyle.System;
			this.buttonDismiss.Location = new Point(104, 264);
			this.buttonDismiss.Name = "buttonDismiss";
			this.buttonDismiss.Size = new Size(88, 24);
			this.buttonDismiss.TabIndex = 44;
			this.buttonDismiss.Text = "Q Dismiss";
			this.buttonDismiss.Click += new EventHandler(this.buttonDismiss_Click);
			// 
			// textBoxDate
			// 
			this.textBoxDate.Location = new Point(152, 136);
			this.textBoxDate.Name = "textBoxDate";
			this.textBoxDate.Size = new Size(192, 20);
			this.textBoxDate.TabIndex = 15;
			this.textBoxDate.Text = "QQ";
			// 
			// comboBoxTeacher
			// 
			this.comboBoxTeacher.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxTeacher.Location = new Point(152, 64);
			this.comboBoxTeacher.Name = "comboBoxTeacher";
			this.comboBoxTeacher.Size = new Size(192, 21);
			this.comboBoxTeacher.TabIndex = 14;
			// 
			// labelTeacher
			// 
			this.labelTeacher.FlatStyle = FlatStyle.System;
			this.labelTeacher.Location = new Point(8, 72);
			this.labelTeacher.Name = "labelTeacher";
			this.labelTeacher.Size = new Size(136, 16);
			this.labelTeacher.TabIndex = 13;
			this.labelTeacher.Text = "Q Teacher";
			// 
			// timeEditTo
			// 
			this.timeEditTo.EditValue = new DateTime(2003, 12, 3, 14, 38, 53, 253);
			this.timeEditTo.Location = new Point(152, 112);
			this.timeEditTo.Name = "timeEditTo";
			this.timeEditTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeEditTo.Properties.TimeFormat = DevExpress.XtraEditors.Controls.TimeFormat.HourMin;
			this.timeEditTo.Properties.UseCtrlIncrement = false;
			this.timeEditTo.Size = new System.Drawing.Size(80, 20);
			this.timeEditTo.TabIndex = 11;
			this.timeEditTo.Enter += new EventHandler(this.timeEditTo_Enter);
			// 
			// timeEditFrom
			// 
			this.timeEditFrom.EditValue = new DateTime(2003, 12, 3, 14, 38, 41, 209);
			this.timeEditFrom.Location = new Point(152, 88);
			this.timeEditFrom.Name = "timeEditFrom";
			this.timeEditFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeEditFrom.Properties.TimeFormat = DevExpress.XtraEditors.Controls.TimeFormat.HourMin;
			this.timeEditFrom.Properties.UseCtrlIncrement = false;
			this.timeEditFrom.Size = new System.Drawing.Size(80, 20);
			this.timeEditFrom.TabIndex = 9;
			this.timeEditFrom.Enter += new EventHandler(this.timeEditFrom_Enter);
			// 
			// FrmEditLesson
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new Size(5, 13);			this.ClientSize = new Size(370, 368);
			this.Controls.Add(this.groupBoxLesson);			this.Controls.Add(this.checkBoxRecurring);			this.Controls.Add(this.buttonHelp);			this.Controls.Add(this.buttonCancel);			this.Controls.Add(this.buttonOK);			this.Controls.Add(this.dateTimePicker);			this.FormBorderStyle = FormBorderStyle.FixedDialog;			this.Icon = ((Icon) (resources.GetObject("$this.Icon")));			this.MaximizeBox = false;			this.MinimizeBox = false;			this.Name = "FrmEditLesson";			this.Text = "FrmEditLesson";			this.CancelButton = this.buttonCancel;			this.Load += new EventHandler(this.FrmEditLesson_Load);			this.Activated += new EventHandler(this.FrmEditLesson_Activated);			this.Closing += new CancelEventHandler(this.FrmEditLesson_Closing);			this.groupBoxLesson.ResumeLayout(false);
			this.groupBoxLesson.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditFrom.Properties)).EndInit();
            this.ResumeLayout(false);

		}

		public event EditLessonHandler Event_EditLesson
		{
			// Synchronized accessors lock on this form instance while handlers are added or
			// removed.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add    { editLessonHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { editLessonHandler -= value; }
		}


		/// <summary>
		/// Reads course and classroom by index into the parallel lists, reads the teacher from the
		/// ComboItem data, copies the values into gLesson and raises the event.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			Course		tmpCourse;
			// If course, classroom or teacher has no selection, the click returns without changing
			// gLesson and the dialog stays open.
			if( comboBoxCourseName.SelectedIndex >= 0)
			{
				tmpCourse	= (Course) ArCourse[comboBoxCourseName.SelectedIndex]; 
			}
			else
			{
				return;
			}
			ClassRoom	tmpClassRoom;
			if( comboBoxClassRoom.SelectedIndex >= 0)
			{
				tmpClassRoom = (ClassRoom) ArClassRoom[comboBoxClassRoom.SelectedIndex]; 
			}
			else
			{
				return ;
			}

			StuTeaInLesson	tmpTeaInLesson;
			StuTea			tmpTeacher;
			if( comboBoxTeacher.SelectedIndex >= 0)
			{
				// Teacher items are ComboItem objects built by FillTeacher, so the StuTea comes
				// from the item itself rather than from a list.
				ComboItem		tmpCI	= (ComboItem) comboBoxTeacher.Items[comboBoxTeacher.SelectedIndex]; 
				tmpTeacher				= (StuTea) tmpCI.GetData();
			}
			else
			{
				return ;
			}

			gLesson.BaseStatus	= BaseStatus.Changed;
			// Times are stored as strings from Cst.TimeString; DoInit compares stored TimeTo
			// values with strings in this same format.
			gLesson.TimeFrom	= Cst.TimeString ( timeEditFrom.Time);
			gLesson.TimeTo		= Cst.TimeString ( timeEditTo.Time );

			gLesson.ClassRoomID	= tmpClassRoom.ID;
			gLesson.ClassRoomName	= tmpClassRoom.Name;
			gLesson.CourseID	= tmpCourse.ID;
			gLesson.CourseName	= tmpCourse.Name;

			// Every teacher entry of the lesson is set to the single teacher chosen in the combo
			// box.
			for(int tmpIndex =0; tmpIndex <gLesson.TeacherInLesson.Count; tmpIndex++)
			{
				tmpTeaInLesson				= (StuTeaInLesson) gLesson.TeacherInLesson[tmpIndex];
				tmpTeaInLesson.StuTeaID		= tmpTeacher.ID;
			}

			// Recurring holds the repeat interval in days: 0 for none, 1 for daily, 7 for weekly.
			if( radioRecurringNo.Checked == true)
			{
				// If no radio button is checked, Recurring keeps the value copied from the
				// original lesson.
				gLesson.Recurring		= 0;
			}
			if( radioRecurringDay.Checked == true)
			{
				gLesson.Recurring		= 1;
			}
			if( radioRecurringWeek.Checked == true)
			{
				gLesson.Recurring		= 7;
			}

			// A subscriber must be attached to Event_EditLesson before OK, Delete or Dismiss is
			// used, because the handler is invoked directly.
			editLessonHandler (gLesson, gLessonIndex, checkBoxRecurring.Checked);
			// Hiding rather than closing keeps the instance and its handlers for the next DoInit.
			Hide();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
		    // No handler call is made, so the caller sees no change and gLesson is rebuilt on the
		    // next DoInit.
		    Hide();
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			// Only the status changes; the subscriber receives the rest of the lesson as loaded,
			// together with the check box state.
			gLesson.BaseStatus	= BaseStatus.Deleted;
			editLessonHandler (gLesson, gLessonIndex, checkBoxRecurring.Checked);
			Hide();
		}

		private void buttonDismiss_Click(object sender, EventArgs e)
		{
			gLesson.BaseStatus	= BaseStatus.Changed;
			// Marks the lesson changed and sets its status to Dismissed; field edits made in the
			// form are not copied into gLesson here.
			gLesson.Status		= LessonStatus.Dismissed;
			// Dismiss always passes true as the third argument, regardless of the check box.
			editLessonHandler (gLesson, gLessonIndex, true);
			Hide();
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{	
			// Uses the namespace and keyword set in UpdateLocalizedText, so that method must have
			// run first.
			Help.ShowHelp(this,helpProviderMain.HelpNamespace, 	HelpNavigator.Topic, helpProviderMain.GetHelpKeyword(this));
		}


		private void timeEditFrom_Enter(object sender, EventArgs e)
		{
			// Selecting the whole value on entry lets typing replace the time instead of inserting
			// into it.
			timeEditFrom.SelectAll();
		}

		private void timeEditTo_Enter(object sender, EventArgs e)
		{
			timeEditTo.SelectAll();
		}

		private void comboBoxCourseName_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Clearing the course items can leave SelectedIndex at -1, so the guard skips the
			// refill then. After a course change, the lesson's first teacher is preselected only
			// if the new course lists that teacher.
			if(comboBoxCourseName.SelectedIndex >= 0)
			{
				FillTeacher((Course) ArCourse[comboBoxCourseName.SelectedIndex], gLesson.TeacherInLesson);
			}
		}

		private void textBoxNumberField(object sender, KeyPressEventArgs e)
		{
			// Handled takes the result of CheckValidNumKey, so a true result stops the key from
			// reaching the text box.
			e.Handled = Cst.CheckValidNumKey(e.KeyChar);
		}

		/// <summary>
		/// The picker only supplies the formatted date; it is hidden and its text is shown in
		/// textBoxDate.
		/// </summary>
		private void FrmEditLesson_Activated(object sender, EventArgs e)
		{
			// Focus goes to the course box so that keyboard input starts there each time the form
			// is activated.
			comboBoxCourseName.Focus();
			textBoxDate.Text = dateTimePicker.Text;
			dateTimePicker.Visible = false;
		}

		private void FrmEditLesson_Load(object sender, EventArgs e)
		{
			// Load shows the picker and restores the saved position before the first display;
			// Activated hides the picker again.
			dateTimePicker.Visible = true;
			ZENDAVO_UserConfig.GetWindowLocation("EditLesson",this);
			textBoxDate.Text = dateTimePicker.Text;
		}

		private void FrmEditLesson_Closing(object sender, CancelEventArgs e)
		{
			ZENDAVO_UserConfig.SetWindowLocation("EditLesson",this);
			// Cancelling the close and hiding instead keeps this form instance alive so it can be
			// shown again; the window position is saved first so the next Load can restore it.
			e.Cancel = true;
			Hide();
		}





		/// <summary>
		/// Puts the dialog into read-only mode; Cancel and Help stay usable.
		/// </summary>
		private void StateView()
		{
			buttonOK.Enabled			= false;
			buttonDelete.Enabled		= false;
			buttonDismiss.Enabled		= false;

			comboBoxCourseName.Enabled	= false;
			comboBoxClassRoom.Enabled	= false;
			comboBoxTeacher.Enabled		= false;

			// StateEdit does not re-enable the picker, the date box or the status box, so they
			// stay read-only even in edit mode.
			dateTimePicker.Enabled		= false;
			textBoxDate.Enabled			= false;
			textBoxStatus.Enabled		= false;
			timeEditFrom.Enabled		= false;
			timeEditTo.Enabled			= false;

			checkBoxRecurring.Enabled	= false;
			radioRecurringNo.Enabled	= false;
			radioRecurringDay.Enabled	= false;
			radioRecurringWeek.Enabled	= false;
		}

		/// <summary>
		/// Called only from DoInit, after StateView, for a NotHeld lesson that passed the
		/// dependency check. Dismiss keeps its disabled state for any other status.
		/// </summary>
		private void StateEdit()
		{
			// Dismiss is enabled only for a lesson that has not been held yet.
			if(gLesson.Status == LessonStatus.NotHeld)
			{
				buttonDismiss.Enabled	= true;
			}
			buttonCancel.Enabled		= true;
			buttonOK.Enabled			= true;
			buttonDelete.Enabled		= true;

			comboBoxCourseName.Enabled	= true;
			comboBoxClassRoom.Enabled	= true;
			comboBoxTeacher.Enabled		= true;
			timeEditFrom.Enabled		= true;
			timeEditTo.Enabled			= true;

			checkBoxRecurring.Enabled	= true;
			radioRecurringNo.Enabled	= true;
			radioRecurringDay.Enabled	= true;
			radioRecurringWeek.Enabled	= true;
		}

		public override void UpdateLocalizedText()
		{
			// Each caption is looked up by a key built from the form and control name.
			this.Text						= GetLocText("FrmEditLesson_Caption");
			
			groupBoxLesson.Text				= GetLocText("FrmEditLesson_groupBoxLesson");
			
			labelCourseName.Text			= GetLocText("FrmEditLesson_labelCourseName");
			labelClassRoom.Text				= GetLocText("FrmEditLesson_labelClassRoom");
			labelDate.Text					= GetLocText("FrmEditLesson_labelDate");
			labelTimeFrom.Text				= GetLocText("FrmEditLesson_labelTimeFrom");
			labelTimeTo.Text				= GetLocText("FrmEditLesson_labelTimeTo");
			labelTeacher.Text				= GetLocText("FrmEditLesson_labelTeacher");
			labelStatus.Text				= GetLocText("FrmEditLesson_labelStatus");

			radioRecurringNo.Text			= GetLocText("FrmEditLesson_radioRecurringNo");
			radioRecurringDay.Text			= GetLocText("FrmEditLesson_radioRecurringDay");
			radioRecurringWeek.Text			= GetLocText("FrmEditLesson_radioRecurringWeek");
			
			checkBoxRecurring.Text			= GetLocText("FrmEditLesson_checkBoxRecurring");

			buttonOK.Text					= GetLocText("FrmEditLesson_buttonOK");
			buttonCancel.Text				= GetLocText("FrmEditLesson_buttonCancel");
			buttonHelp.Text					= GetLocText("FrmEditLesson_buttonHelp");
			buttonDelete.Text				= GetLocText("FrmEditLesson_buttonDelete");
			buttonDismiss.Text				= GetLocText("FrmEditLesson_buttonDismiss");

			// Help topic settings used by buttonHelp_Click are set up here with the localized
			// namespace.
			helpProviderMain.HelpNamespace	= GetHelpNameSpace();
			helpProviderMain.SetHelpNavigator(this, HelpNavigator.Topic);
			helpProviderMain.SetHelpKeyword(this,	@"/Edit_a_Lesson_from_a_Menu_NCM.htm#Edit_Lesson");
		}


		/// <summary>
		/// Fills the teacher list from the course and selects the teacher of the first entry in
		/// ArTeacherInLesson. If the list is empty or the teacher is not found, nothing is
		/// selected.
		/// </summary>
		private void FillTeacher(Course pCourse, ArrayList ArTeacherInLesson)
		{
			StuTea			tmpTea;
			StuTeaInLesson	tmpTIL;
			ArrayList		tmpArTea		= new ArrayList();
			ComboItem		tmpCI;
			int				tmpIndex;
			int				tmpTmpIndex;
			// -1 means that no teacher is to be matched.
			long			tmpTeacherID		= -1;

			if(ArTeacherInLesson.Count >0)
			{
				tmpTIL						= (StuTeaInLesson) ArTeacherInLesson[0];
				tmpTeacherID					= tmpTIL.StuTeaID;
			}

			// Clearing first drops the previous course's teachers, so only the given course's
			// teachers remain.
			comboBoxTeacher.Items.Clear();
			tmpArTea						= pCourse.Teachers;

			tmpTmpIndex = -1;
			for(tmpIndex =0; tmpIndex <tmpArTea.Count; tmpIndex++)
			{
				tmpTea						= (StuTea) tmpArTea[tmpIndex];
				// Pairs the displayed name with the StuTea object that buttonOK_Click reads back.
				tmpCI						= new ComboItem(tmpTea.Name, tmpTea);
				comboBoxTeacher.Items.Add(tmpCI);
				// If the same ID appears twice, the later index wins because the loop does not
				// stop at the first match.
				if(tmpTea.ID				== tmpTeacherID)
				{
					tmpTmpIndex		= tmpIndex;
				}
			}

			// -1 means no course teacher matched, so the selection is left unset.
			if (tmpTmpIndex != -1)
			{
				// When nothing matches, no teacher is selected, and OK returns early until the
				// user picks one.
				comboBoxTeacher.SelectedIndex	= tmpTmpIndex;
			}

		}

		/// <summary>
		/// Must run before each showing. It copies the lesson, locks all controls, sets the status
		/// text and enablement, then fills the date, recurrence, courses (and teachers), classrooms
		/// and times.
		/// </summary>
		public void DoInit(ArrayList								pArCourse,
						   ArrayList								pArClassRoom, 
						   Lesson									pLesson, 
						   int										pLessonIndex, 
						   Period									pPeriod,
						   ClassManagerDataBaseSize					pBaseSize)
		{

			int				tmpIndex;
			int				tmpTmpIndex;
			ClassRoom		tmpClassRoom;
			Course			tmpCourse;
			// Captured once so the date and time comparisons below use the same instant.
			DateTime		tmpToday		= DateTime.Now;
			bool			tmpDismiss;
			string			tmpCheckInfo;
			bool			PassedLesson	= false;

                        NCS_DataBase     ZENDAVO_DB         = NCS_DataBase.GetInstance();
                        DataCache        ZENDAVO_DC         = DataCache.GetInstance();

			//
			// Otherwise, it is impossible to get back the window to full size
			//
			WindowState					= FormWindowState.Normal;

			ArCourse					= pArCourse;
			ArClassRoom					= pArClassRoom;

			// All edits go to gLesson, which is built from pLesson; pLesson itself is only read
			// below for its Date.
			gLesson						= new Lesson(pLesson);
			gLessonIndex				= pLessonIndex;

			// Everything is disabled first; the checks below re-enable only what the lesson's
			// state allows, so this call must stay before them.
			StateView();

			int		Compare;
			int		CompareTime;

			//
			// Change the text of the Edit Lesson status edit box form "Ready" to "Passed" 
			// This will inform the user the lesson is in the past and cannot be modified		
			//
			Compare = String.Compare(pLesson.Date, Cst.DateString(tmpToday));
			if (Compare < 0)
			{
				//
				// The date is in the past
				//
				PassedLesson = true;
			}
			if(Compare == 0)
			{
				// Only for a lesson dated today: if its stored end time sorts before the current
				// time string, the lesson counts as passed.
				CompareTime = String.Compare(pLesson.TimeTo, Cst.TimeString(tmpToday));
				if (CompareTime < 0)
				{
					//
					// The date is today and the "Time to" is in the past
					//
					PassedLesson = true;
				}
			}
			//
			// Retreives the updated lesson status from the server
			//
			ZENDAVO_DC.RefreshLesson(gLesson);
			//
			// Display the updated status by casting the ordinal number to the Enum LessonStatus
			//
			int vstatus = (int)gLesson.Status;
			
			// Only status values 0 to 4 map to a LessonStatus text; any other value is shown as
			// NotHeld.
			if( vstatus >= 0 && vstatus <= 4)
			{
				switch( vstatus)
				{
					case (int)LessonStatus.NotHeld:
						// A NotHeld lesson whose end has already passed is shown as Passed.
						if (PassedLesson == true)
						{
							textBoxStatus.Text = GetLocText("FrmEditLesson_LessonStatusPassed");
						}
						else
						{
							textBoxStatus.Text = GetLocText("FrmEditLesson_LessonStatusNotHeld");
						}
						break;
					case (int)LessonStatus.OnGoing :
						textBoxStatus.Text = GetLocText("FrmEditLesson_LessonStatusOnGoing");
						break;
					case (int)LessonStatus.Extended :
						textBoxStatus.Text = GetLocText("FrmEditLesson_LessonStatusExtended");
						break;
					case (int)LessonStatus.Dismissed :
						textBoxStatus.Text = GetLocText("FrmEditLesson_LessonStatusDismissed");
						break;
					case (int)LessonStatus.Terminated :
						textBoxStatus.Text = GetLocText("FrmEditLesson_LessonStatusTerminated");
						break;
				}
			}
			else
			{
				if (PassedLesson == true)
				{
					textBoxStatus.Text = GetLocText("FrmEditLesson_LessonStatusNotHeld");
				}
				else
				{
					textBoxStatus.Text = GetLocText("FrmEditLesson_LessonStatusNotHeld");
				}
			}

			// Compare >= 0 means the lesson is today or later; only then can StateEdit unlock
			// editing, and only for a NotHeld lesson.
			if (Compare >= 0)
			{
				// Delete is offered only when the dependency check passes and reports no
				// dismissal.
				if(ZENDAVO_DB.CheckDepen_Lesson(gLesson.ID, out tmpCheckInfo, BaseStatus.Changed, out tmpDismiss) == true)
				{
					if (tmpDismiss == false)
					{
						buttonDelete.Enabled = true;
					}
					
					if(gLesson.Status == LessonStatus.NotHeld)
					{
						StateEdit();
						// StateEdit always enables Delete, so this line applies the dismissal
						// result again afterwards.
						buttonDelete.Enabled = (tmpDismiss == false);
					}
				}
				else
				{
					if(gLesson.Status == LessonStatus.NotHeld)
					{
						// A NotHeld lesson that fails the dependency check is shown as OnGoing and
						// stays read-only.
						textBoxStatus.Text = GetLocText("FrmEditLesson_LessonStatusOnGoing");
					}
				}

			}
			else
			{
				// Past lessons can at most be deleted; they are never switched to edit mode.
				if(ZENDAVO_DB.CheckDepen_Lesson(gLesson.ID, out tmpCheckInfo, BaseStatus.Changed, out tmpDismiss) == true)
				{
					buttonDelete.Enabled		= true;
				}
				else
				{
					if(gLesson.Status == LessonStatus.NotHeld)
					{
						if (tmpDismiss == true)
						{
							// A past NotHeld lesson that fails the check with a dismissal reported
							// is shown as Terminated.
							textBoxStatus.Text = GetLocText("FrmEditLesson_LessonStatusTerminated");
						}
					}
				}
			}
			// If the stored date cannot be parsed, the current date is shown instead.
			try
			{	
				// Cst.StringDate parses the stored date string; the picker's formatted text is
				// then copied to textBoxDate.
				dateTimePicker.Value		= Cst.StringDate( pLesson.Date);
				dateTimePicker.Update();
				textBoxDate.Text			= dateTimePicker.Text;
			}
			catch(Exception)
			{	
				dateTimePicker.Value		= DateTime.Now;
				dateTimePicker.Update();
				textBoxDate.Text			= dateTimePicker.Text;
			}

			// Reset on every call because the form instance is reused between lessons.
			checkBoxRecurring.Checked		= false;
			checkBoxRecurring.Enabled		= false;
			// "Change this lesson only" applies only to recurring lessons, so it stays disabled
			// otherwise.
			if(gLesson.Recurring >0)	
			{
				checkBoxRecurring.Enabled	= true;
			}
			// No Recurrence is checked first as the default; the daily or weekly option then
			// overrides it, since the radio buttons in the group are mutually exclusive.
			radioRecurringNo.Checked		= true;
			if(gLesson.Recurring == 1)	
			{
				radioRecurringDay.Checked	= true;
			}
			if(gLesson.Recurring == 7)	
			{
				radioRecurringWeek.Checked	= true;
			}

			// If the lesson's course is not in the list, the first course is selected. The same
			// applies to the classroom below.
			tmpTmpIndex = 0;
			comboBoxCourseName.Items.Clear();
			comboBoxTeacher.Items.Clear();
			for(tmpIndex =0; tmpIndex <ArCourse.Count; tmpIndex++)
			{
				tmpCourse				= (Course) ArCourse[tmpIndex];
				// Inserting at tmpIndex keeps the combo index equal to the ArCourse index.
				comboBoxCourseName.Items.Insert(tmpIndex, tmpCourse.Name);
				if(gLesson.CourseID	== tmpCourse.ID)
				{
					tmpTmpIndex			= tmpIndex;
					// Setting SelectedIndex below after the Clear above also raises
					// SelectedIndexChanged, which calls FillTeacher again for the selected course.
					// With three courses and a match at index 2, teachers are filled here and once
					// more for index 2. With no match, index 0 is selected and the event fills the
					// first course's teachers.
					FillTeacher(tmpCourse, gLesson.TeacherInLesson);
				}
			}
			// Setting SelectedIndex on an empty combo box would throw, hence the count check.
			if(comboBoxCourseName.Items.Count > 0)
				comboBoxCourseName.SelectedIndex = tmpTmpIndex;

			tmpTmpIndex = 0;
			comboBoxClassRoom.Items.Clear();
			for(tmpIndex =0; tmpIndex <ArClassRoom.Count; tmpIndex++)
			{
				tmpClassRoom		= (ClassRoom) ArClassRoom[tmpIndex];
				comboBoxClassRoom.Items.Insert(tmpIndex, tmpClassRoom.Name);
				if(gLesson.ClassRoomID	== tmpClassRoom.ID)
				{
					tmpTmpIndex			= tmpIndex;
				}
			}
			// An empty classroom list leaves no selection, so OK returns early.
			if (comboBoxClassRoom.Items.Count > 0)
				comboBoxClassRoom.SelectedIndex = tmpTmpIndex;
			
			// Stored time strings are converted back to DateTime values for the time editors.
			timeEditFrom.Time					= Cst.TimeStringDate( gLesson.TimeFrom );
			timeEditTo.Time						= Cst.TimeStringDate( gLesson.TimeTo );
		}

	}
}
