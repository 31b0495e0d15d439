/*
 * Edits one timetable: the day's start and end, the default lesson and recess lengths, and the
 * list of lessons, each drawn as a bar in one row of a Gantt ActiveX control. DoInit must run
 * before the form is shown; it copies the elements into ArLocalTimeTable, builds the single Gantt
 * row and its bars, and fills the editors. Each bar and its element point to each other
 * (element.gte, bar.UserReference), so clicks, drags and editor changes update both. gCurrentLT
 * holds the selected lesson, and the lesson editors are enabled only while one is selected. OK
 * writes everything back to the passed TimeTables, appends it to the list when new, and saves it
 * in a database transaction.
 */
#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraEditors;

using cyvoTia;

#endregion

namespace ClassManager
{
    /// <summary>
    /// Summary description for FrmLessonTime.
    /// </summary>
    public class FrmLessonTime : FrmBaseMain
	{
		/// <summary>
		/// Shows every lesson as a bar in a single row; its visible span follows timeEditDayFrom
		/// and timeEditDayTo through ResizeGant.
		/// </summary>
		private AxcyvoTia.AxphGantX axphGantX1;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.GroupBox groupBoxLesson;
		private System.Windows.Forms.GroupBox groupBoxDayTime;
		private System.Windows.Forms.Button buttonNew;
		private System.Windows.Forms.Button buttonDelete;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Converts between DateTime and the time strings stored in the elements (TimeString,
        /// TimeStringDate) and filters keys typed into the name boxes.
        /// </summary>
        private ClassManagerTool Cst = new ClassManagerTool();

		private DevExpress.XtraEditors.TimeEdit timeEditDayFrom;
		private DevExpress.XtraEditors.TimeEdit timeEditDayTo;
		private System.Windows.Forms.TextBox textBoxName;
        private UserConfig ZENDAVO_UserConfig = UserConfig.GetInstance();
		private DevExpress.XtraEditors.TimeEdit timeEditLessonStart;
		private DevExpress.XtraEditors.TimeEdit timeEditLessonEnd;
        private NCS_DataBase LessonDb = NCS_DataBase.GetInstance();
		private System.Windows.Forms.Button buttonHelp;
		/// <summary>
		/// Working copies of the edited table's elements; bars reference these, and only OK copies
		/// them into gTimeTables.TimeElemets.
		/// </summary>
		private ArrayList ArLocalTimeTable;
		/// <summary>
		/// Hidden editor used only to format Gantt scale labels with the editor's own short time
		/// format.
		/// </summary>
		private DevExpress.XtraEditors.TimeEdit timeEditDummy;
		private System.Windows.Forms.Label labelStartTime;
		private System.Windows.Forms.Label labelEndTime;
		private System.Windows.Forms.Label labelLessonLength;
		private System.Windows.Forms.Label labelRecessLength;
		private System.Windows.Forms.Label labelLessonName;
		private System.Windows.Forms.Label labelStart;
		private System.Windows.Forms.Label labelEnd;
		private System.Windows.Forms.TextBox textBoxName2;
		private System.Windows.Forms.Label labelName;
		/// <summary>
		/// List handed to DoInit; a table with ID -1 is appended to it on OK.
		/// </summary>
		private ArrayList ArTimeTables;
        private Configuration ZENDAVO_Config = Configuration.GetInstance();
		private DevExpress.XtraEditors.TimeEdit timeEditLessonLength;
		private DevExpress.XtraEditors.TimeEdit timeEditRecess;

        #region Constructors ======================================================
        /// <summary>
        /// Constructor
        /// </summary>
		public FrmLessonTime()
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
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion


		#region Form Designer Generated Code =====================================
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLessonTime));
			this.axphGantX1 = new AxcyvoTia.AxphGantX();
			this.labelStartTime = new System.Windows.Forms.Label();
			this.timeEditDayFrom = new DevExpress.XtraEditors.TimeEdit();
			this.timeEditDayTo = new DevExpress.XtraEditors.TimeEdit();
			this.labelEndTime = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxLesson = new System.Windows.Forms.GroupBox();
			this.timeEditRecess = new DevExpress.XtraEditors.TimeEdit();
			this.timeEditLessonLength = new DevExpress.XtraEditors.TimeEdit();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelLessonName = new System.Windows.Forms.Label();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.timeEditLessonEnd = new DevExpress.XtraEditors.TimeEdit();
			this.timeEditLessonStart = new DevExpress.XtraEditors.TimeEdit();
			this.labelEnd = new System.Windows.Forms.Label();
			this.labelStart = new System.Windows.Forms.Label();
			this.buttonNew = new System.Windows.Forms.Button();
			this.labelLessonLength = new System.Windows.Forms.Label();
			this.labelRecessLength = new System.Windows.Forms.Label();
			this.groupBoxDayTime = new System.Windows.Forms.GroupBox();
			this.textBoxName2 = new System.Windows.Forms.TextBox();
			this.labelName = new System.Windows.Forms.Label();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.timeEditDummy = new DevExpress.XtraEditors.TimeEdit();
			((System.ComponentModel.ISupportInitialize)(this.axphGantX1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEditDayFrom.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEditDayTo.Properties)).BeginInit();
			this.groupBoxLesson.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeEditRecess.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEditLessonLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEditLessonEnd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEditLessonStart.Properties)).BeginInit();
			this.groupBoxDayTime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeEditDummy.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// axphGantX1
			// 
			this.axphGantX1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.axphGantX1.Enabled = true;
			this.axphGantX1.Location = new System.Drawing.Point(8, 0);
			this.axphGantX1.Name = "axphGantX1";
			this.axphGantX1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axphGantX1.OcxState")));
			this.axphGantX1.Size = new System.Drawing.Size(592, 64);
			this.axphGantX1.TabIndex = 60;
			this.axphGantX1.TabStop = false;
			this.axphGantX1.OnScalerStringShort += new AxcyvoTia.IphGantXEvents_OnScalerStringShortEventHandler(this.axphGantX1_OnScalerStringShort);
			this.axphGantX1.OnCollisionDetected += new AxcyvoTia.IphGantXEvents_OnCollisionDetectedEventHandler(this.axphGantX1_OnCollisionDetected);
			this.axphGantX1.OnScalerStringLong += new AxcyvoTia.IphGantXEvents_OnScalerStringLongEventHandler(this.axphGantX1_OnScalerStringLong);
			this.axphGantX1.OnValueChangedGantTime += new AxcyvoTia.IphGantXEvents_OnValueChangedGantTimeEventHandler(this.axphGantX1_OnValueChangedGantTime);
			this.axphGantX1.OnClickGantArea += new AxcyvoTia.IphGantXEvents_OnClickGantAreaEventHandler(this.axphGantX1_OnClickGantArea);
			// 
			// labelStartTime
			// 
			this.labelStartTime.Location = new System.Drawing.Point(8, 40);
			this.labelStartTime.Name = "labelStartTime";
			this.labelStartTime.Size = new System.Drawing.Size(120, 16);
			this.labelStartTime.TabIndex = 3;
			this.labelStartTime.Text = "Start Day Time:";
			// 
			// timeEditDayFrom
			// 
			this.timeEditDayFrom.EditValue = new System.DateTime(2003, 12, 3, 15, 21, 57, 497);
			this.timeEditDayFrom.Location = new System.Drawing.Point(136, 40);
			this.timeEditDayFrom.Name = "timeEditDayFrom";
			this.timeEditDayFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													 new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeEditDayFrom.Properties.TimeFormat = DevExpress.XtraEditors.Controls.TimeFormat.Short;
			this.timeEditDayFrom.Properties.UseCtrlIncrement = false;
			this.timeEditDayFrom.Size = new System.Drawing.Size(72, 20);
			this.timeEditDayFrom.TabIndex = 4;
			this.timeEditDayFrom.Enter += new System.EventHandler(this.timeEditDayFrom_Enter);
			this.timeEditDayFrom.EditValueChanged += new System.EventHandler(this.timeEditDayFrom_EditValueChanged);
			// 
			// timeEditDayTo
			// 
			this.timeEditDayTo.EditValue = new System.DateTime(2003, 12, 3, 15, 22, 32, 699);
			this.timeEditDayTo.Location = new System.Drawing.Point(136, 64);
			this.timeEditDayTo.Name = "timeEditDayTo";
			this.timeEditDayTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeEditDayTo.Properties.TimeFormat = DevExpress.XtraEditors.Controls.TimeFormat.Short;
			this.timeEditDayTo.Properties.UseCtrlIncrement = false;
			this.timeEditDayTo.Size = new System.Drawing.Size(72, 20);
			this.timeEditDayTo.TabIndex = 6;
			this.timeEditDayTo.Enter += new System.EventHandler(this.timeEditDayTo_Enter);
			this.timeEditDayTo.EditValueChanged += new System.EventHandler(this.timeEditDayTo_EditValueChanged);
			// 
			// labelEndTime
			// 
			this.labelEndTime.Location = new System.Drawing.Point(8, 64);
			this.labelEndTime.Name = "labelEndTime";
			this.labelEndTime.Size = new System.Drawing.Size(120, 16);
			this.labelEndTime.TabIndex = 5;
			this.labelEndTime.Text = "End Day Time:";
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOk.Location = new System.Drawing.Point(368, 216);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(72, 24);
			this.buttonOk.TabIndex = 50;
			this.buttonOk.Text = "Ok";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(448, 216);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 24);
			this.buttonCancel.TabIndex = 51;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// groupBoxLesson
			// 
			this.groupBoxLesson.Controls.Add(this.timeEditRecess);
			this.groupBoxLesson.Controls.Add(this.timeEditLessonLength);
			this.groupBoxLesson.Controls.Add(this.textBoxName);
			this.groupBoxLesson.Controls.Add(this.labelLessonName);
			this.groupBoxLesson.Controls.Add(this.buttonDelete);
			this.groupBoxLesson.Controls.Add(this.timeEditLessonEnd);
			this.groupBoxLesson.Controls.Add(this.timeEditLessonStart);
			this.groupBoxLesson.Controls.Add(this.labelEnd);
			this.groupBoxLesson.Controls.Add(this.labelStart);
			this.groupBoxLesson.Controls.Add(this.buttonNew);
			this.groupBoxLesson.Controls.Add(this.labelLessonLength);
			this.groupBoxLesson.Controls.Add(this.labelRecessLength);
			this.groupBoxLesson.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxLesson.Location = new System.Drawing.Point(264, 72);
			this.groupBoxLesson.Name = "groupBoxLesson";
			this.groupBoxLesson.Size = new System.Drawing.Size(336, 136);
			this.groupBoxLesson.TabIndex = 20;
			this.groupBoxLesson.TabStop = false;
			this.groupBoxLesson.Text = "Lesson";
			// 
			// timeEditRecess
			// 
			this.timeEditRecess.EditValue = new System.DateTime(2004, 2, 9, 13, 41, 22, 396);
			this.timeEditRecess.Location = new System.Drawing.Point(136, 112);
			this.timeEditRecess.Name = "timeEditRecess";
			this.timeEditRecess.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeEditRecess.Properties.HourFormat = DevExpress.XtraEditors.Controls.HourFormat.Hour24;
			this.timeEditRecess.Properties.TimeFormat = DevExpress.XtraEditors.Controls.TimeFormat.Short;
			this.timeEditRecess.Properties.UseCtrlIncrement = false;
			this.timeEditRecess.Size = new System.Drawing.Size(72, 20);
			this.timeEditRecess.TabIndex = 30;
			this.timeEditRecess.Enter += new System.EventHandler(this.timeEditRecess_Enter);
			// 
			// timeEditLessonLength
			// 
			this.timeEditLessonLength.EditValue = new System.DateTime(2004, 2, 9, 13, 41, 11, 756);
			this.timeEditLessonLength.Location = new System.Drawing.Point(136, 88);
			this.timeEditLessonLength.Name = "timeEditLessonLength";
			this.timeEditLessonLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													 new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeEditLessonLength.Properties.HourFormat = DevExpress.XtraEditors.Controls.HourFormat.Hour24;
			this.timeEditLessonLength.Properties.TimeFormat = DevExpress.XtraEditors.Controls.TimeFormat.Short;
			this.timeEditLessonLength.Properties.UseCtrlIncrement = false;
			this.timeEditLessonLength.Size = new System.Drawing.Size(72, 20);
			this.timeEditLessonLength.TabIndex = 28;
			this.timeEditLessonLength.Enter += new System.EventHandler(this.timeEditLessonLength_Enter);
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(136, 16);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(112, 20);
			this.textBoxName.TabIndex = 22;
			this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
			this.textBoxName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxName_KeyPress);
			this.textBoxName.Enter += new System.EventHandler(this.textBoxName_Enter);
			// 
			// labelLessonName
			// 
			this.labelLessonName.Location = new System.Drawing.Point(8, 16);
			this.labelLessonName.Name = "labelLessonName";
			this.labelLessonName.Size = new System.Drawing.Size(120, 16);
			this.labelLessonName.TabIndex = 21;
			this.labelLessonName.Text = "Name:";
			// 
			// buttonDelete
			// 
			this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonDelete.Location = new System.Drawing.Point(256, 48);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(72, 24);
			this.buttonDelete.TabIndex = 41;
			this.buttonDelete.Text = "Delete";
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// timeEditLessonEnd
			// 
			this.timeEditLessonEnd.EditValue = new System.DateTime(2003, 12, 3, 15, 43, 42, 559);
			this.timeEditLessonEnd.Location = new System.Drawing.Point(136, 64);
			this.timeEditLessonEnd.Name = "timeEditLessonEnd";
			this.timeEditLessonEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													 new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeEditLessonEnd.Properties.TimeFormat = DevExpress.XtraEditors.Controls.TimeFormat.Short;
			this.timeEditLessonEnd.Properties.UseCtrlIncrement = false;
			this.timeEditLessonEnd.Size = new System.Drawing.Size(72, 20);
			this.timeEditLessonEnd.TabIndex = 26;
			this.timeEditLessonEnd.Leave += new System.EventHandler(this.timeEditLessonEnd_Leave);
			this.timeEditLessonEnd.Enter += new System.EventHandler(this.timeEditLessonEnd_Enter);
			this.timeEditLessonEnd.EditValueChanged += new System.EventHandler(this.timeEditLessonEnd_EditValueChanged);
			// 
			// timeEditLessonStart
			// 
			this.timeEditLessonStart.EditValue = new System.DateTime(2003, 12, 3, 15, 42, 59, 90);
			this.timeEditLessonStart.Location = new System.Drawing.Point(136, 40);
			this.timeEditLessonStart.Name = "timeEditLessonStart";
			this.timeEditLessonStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													 new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeEditLessonStart.Properties.TimeFormat = DevExpress.XtraEditors.Controls.TimeFormat.Short;
			this.timeEditLessonStart.Properties.UseCtrlIncrement = false;
			this.timeEditLessonStart.Size = new System.Drawing.Size(72, 20);
			this.timeEditLessonStart.TabIndex = 24;
			this.timeEditLessonStart.Leave += new System.EventHandler(this.timeEditLessonStart_Leave);
			this.timeEditLessonStart.Enter += new System.EventHandler(this.timeEditLessonStart_Enter);
			this.timeEditLessonStart.EditValueChanged += new System.EventHandler(this.timeEditLessonStart_EditValueChanged);
			// 
			// labelEnd
			// 
			this.labelEnd.Location = new System.Drawing.Point(8, 64);
			this.labelEnd.Name = "labelEnd";
			this.labelEnd.Size = new System.Drawing.Size(120, 16);
			this.labelEnd.TabIndex = 25;
			this.labelEnd.Text = "End:";
			// 
			// labelStart
			// 
			this.labelStart.Location = new System.Drawing.Point(8, 40);
			this.labelStart.Name = "labelStart";
			this.labelStart.Size = new System.Drawing.Size(120, 16);
			this.labelStart.TabIndex = 23;
			this.labelStart.Text = "Start:";
			// 
			// buttonNew
			// 
			this.buttonNew.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonNew.Location = new System.Drawing.Point(256, 16);
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.Size = new System.Drawing.Size(72, 24);
			this.buttonNew.TabIndex = 40;
			this.buttonNew.Text = "New";
			this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
			// 
			// labelLessonLength
			// 
			this.labelLessonLength.Location = new System.Drawing.Point(8, 88);
			this.labelLessonLength.Name = "labelLessonLength";
			this.labelLessonLength.Size = new System.Drawing.Size(128, 16);
			this.labelLessonLength.TabIndex = 27;
			this.labelLessonLength.Text = "Lesson Length:";
			// 
			// labelRecessLength
			// 
			this.labelRecessLength.Location = new System.Drawing.Point(8, 112);
			this.labelRecessLength.Name = "labelRecessLength";
			this.labelRecessLength.Size = new System.Drawing.Size(128, 16);
			this.labelRecessLength.TabIndex = 29;
			this.labelRecessLength.Text = "Recess Length:";
			// 
			// groupBoxDayTime
			// 
			this.groupBoxDayTime.Controls.Add(this.textBoxName2);
			this.groupBoxDayTime.Controls.Add(this.labelName);
			this.groupBoxDayTime.Controls.Add(this.labelStartTime);
			this.groupBoxDayTime.Controls.Add(this.labelEndTime);
			this.groupBoxDayTime.Controls.Add(this.timeEditDayFrom);
			this.groupBoxDayTime.Controls.Add(this.timeEditDayTo);
			this.groupBoxDayTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxDayTime.Location = new System.Drawing.Point(8, 72);
			this.groupBoxDayTime.Name = "groupBoxDayTime";
			this.groupBoxDayTime.Size = new System.Drawing.Size(248, 136);
			this.groupBoxDayTime.TabIndex = 1;
			this.groupBoxDayTime.TabStop = false;
			this.groupBoxDayTime.Text = "Day";
			// 
			// textBoxName2
			// 
			this.textBoxName2.Location = new System.Drawing.Point(136, 16);
			this.textBoxName2.Name = "textBoxName2";
			this.textBoxName2.Size = new System.Drawing.Size(104, 20);
			this.textBoxName2.TabIndex = 2;
			this.textBoxName2.TextChanged += new System.EventHandler(this.textBoxName2_TextChanged);
			this.textBoxName2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxName2_KeyPress);
			this.textBoxName2.Enter += new System.EventHandler(this.textBoxName2_Enter);
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(8, 16);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(120, 16);
			this.labelName.TabIndex = 1;
			this.labelName.Text = "_Name";
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonHelp.Location = new System.Drawing.Point(528, 216);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(72, 24);
			this.buttonHelp.TabIndex = 52;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// timeEditDummy
			// 
			this.timeEditDummy.EditValue = new System.DateTime(2004, 1, 15, 12, 3, 52, 771);
			this.timeEditDummy.Location = new System.Drawing.Point(16, 216);
			this.timeEditDummy.Name = "timeEditDummy";
			this.timeEditDummy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeEditDummy.Properties.TimeFormat = DevExpress.XtraEditors.Controls.TimeFormat.Short;
			this.timeEditDummy.Properties.UseCtrlIncrement = false;
			this.timeEditDummy.Size = new System.Drawing.Size(104, 20);
			this.timeEditDummy.TabIndex = 100;
			this.timeEditDummy.TabStop = false;
			this.timeEditDummy.Visible = false;
			// 
			// FrmLessonTime
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(608, 246);
			this.Controls.Add(this.timeEditDummy);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.groupBoxDayTime);
			this.Controls.Add(this.groupBoxLesson);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.axphGantX1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 280);
			this.Name = "FrmLessonTime";
			this.Text = "FrmLessonTime";
			this.Load += new System.EventHandler(this.FrmLessonTime_Load);
			this.Activated += new System.EventHandler(this.FrmLessonTime_Activated);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.FrmLessonTime_Layout);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmLessonTime_Closing);
			this.Resize += new System.EventHandler(this.FrmLessonTime_Resize);
			((System.ComponentModel.ISupportInitialize)(this.axphGantX1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEditDayFrom.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEditDayTo.Properties)).EndInit();
			this.groupBoxLesson.ResumeLayout(false);
			this.groupBoxLesson.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeEditRecess.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEditLessonLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEditLessonEnd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEditLessonStart.Properties)).EndInit();
			this.groupBoxDayTime.ResumeLayout(false);
			this.groupBoxDayTime.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeEditDummy.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Initializers

		#region Methods ===========================================================
		#region General Methods ---------------------------------------------------
		/// <summary>
		/// Element whose bar is selected and whose values the lesson editors show; while null, the
		/// lesson editors' change handlers do nothing.
		/// </summary>
		private TimeTableElement gCurrentLT;
        //----------------------------
        private void buttonOk_Click(object sender, System.EventArgs e)
		{

			// Stays false when nothing differs, and the dialog then closes without writing.
			bool DoUpdate = false;
			// Only compares counts, element order, LessonName, TimeFrom and TimeTo. A table that
			// is not NotChanged is always saved, so renaming it through textBoxName2 forces a save
			// even when no lesson changed.
			if (gTimeTables.TimeElemets.Count != ArLocalTimeTable.Count || gTimeTables.BaseStatus != BaseStatus.NotChanged ) 
			{
				DoUpdate = true;
			}
			else
			{
				// Counts are equal on this path, so index i is valid in both lists; a difference
				// at any position sets DoUpdate.
				for(int i = 0; i < ArLocalTimeTable.Count; i++)
				{
					TimeTableElement lt1 = (TimeTableElement)ArLocalTimeTable[i];
					TimeTableElement lt2 = (TimeTableElement)gTimeTables.TimeElemets[i];

					if ( lt1.LessonName != lt2.LessonName )
					{
						DoUpdate = true;
					}
					if ( lt1.TimeFrom != lt2.TimeFrom )
					{
						DoUpdate = true;
					}
					if ( lt1.TimeTo != lt2.TimeTo )
					{
						DoUpdate = true;
					}
				}
			}
			if ( DoUpdate )
			{
				// An empty table name stops the OK and keeps the dialog open with the edits
				// intact.
				if ( textBoxName2.Text.Length == 0 )
				{
					MessageBox.Show(GetLocText("FrmLessonTime_Mesg_MissingName"),GetLocText("FrmLessonTime_Mesg_Error"));
					return;
				}
				gTimeTables.Name = textBoxName2.Text;
				// The day bounds are stored as strings, while the lengths below are stored as
				// minutes.
				gTimeTables.EndTime = Cst.TimeString(timeEditDayTo.Time);
				gTimeTables.StartTime = Cst.TimeString(timeEditDayFrom.Time);
                // Minutes come from the editor's hour and minute, e.g. 1:05 gives 1*60+5 = 65.
                gTimeTables.LessonLength = timeEditLessonLength.Time.Hour*60+timeEditLessonLength.Time.Minute;
                gTimeTables.RecessLength = timeEditRecess.Time.Hour * 60 + timeEditRecess.Time.Minute;
				
				// The dialog's changes reach gTimeTables only here, when the working copies
				// replace its elements.
				gTimeTables.TimeElemets.Clear();
                gTimeTables.TimeElemets.AddRange(ArLocalTimeTable);

				// ID -1 marks a table not yet stored: it is appended to ArTimeTables and flagged
				// New; any other table is flagged Changed.
				if (gTimeTables.ID == -1) 
				{
					ArTimeTables.Add(gTimeTables);
					gTimeTables.BaseStatus = BaseStatus.New;
				} 
				else if ( DoUpdate )
				{
					gTimeTables.BaseStatus = BaseStatus.Changed;
				}
				// Update the Database...
                LessonDb.BeginTransAction();	
                // The whole table is written inside one transaction, committed right after.
                LessonDb.InsertTimeTables(gTimeTables);
                int ReturnCode;
                LessonDb.CommitTransAction(out ReturnCode);
			}
			Close();

		}

		/// <summary>
		/// Appends a lesson after the latest one. Example: day from 8:00, last lesson ends 8:45,
		/// recess 0:10, length 0:45 gives 8:55 to 9:40.
		/// </summary>
		private void buttonNew_Click(object sender, System.EventArgs e)
		{
			// The previous bar loses its selection before the new lesson becomes the current one.
			if(gCurrentLT != null && gCurrentLT.gte != null)
			{
				gCurrentLT.gte.Selected = false;
			}
			
			gCurrentLT = null;
			textBoxName.Text = "";
			TimeTableElement lt = new TimeTableElement();
			DateTime dt = FindLastTime();
			// Recess is added only when lessons already exist, so the first lesson starts exactly
			// at the day start.
			if (ArLocalTimeTable.Count > 0)
			{
				DateTime dt2 = timeEditRecess.Time;
				dt = dt.AddMinutes(dt2.Hour*60+timeEditRecess.Time.Minute);
			}

            // A zero lesson length is refused before anything is added; the earlier selection is
            // already cleared at this point.
            if ((timeEditLessonLength.Time.Hour * 60 + timeEditLessonLength.Time.Minute) == 0)
            {
                MessageBox.Show(GetLocText("FrmLessonTime_Mesg_LessonLengthZero"), GetLocText("FrmLessonTime_Mesg_Error"));
                return;
            }
			{
				lt.LessonName = textBoxName.Text;
				lt.Number = 42;
				lt.TimeFrom = Cst.TimeString(dt);
                lt.TimeTo = Cst.TimeString(dt.AddMinutes(timeEditLessonLength.Time.Hour*60+timeEditLessonLength.Time.Minute));
				lt.BaseStatus = BaseStatus.New;
				lt.gte = null;
				// Creates and links the bar; gte stays null only when no Gantt row exists, and
				// then the editors keep their values.
				ShowLessonTime(lt);
				if (lt.gte != null )
				{
					timeEditLessonStart.Time = lt.gte.Start;
					timeEditLessonEnd.Time = lt.gte.Stop;
					lt.gte.Selected = true;
				}
				gCurrentLT = lt;
				// Added to the working list only; nothing is saved until OK.
				ArLocalTimeTable.Add(lt);

				SetEnabled(true);
				axphGantX1.Refresh();
			}

		}
		//-------------------------
		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			if(gCurrentLT == null)
				return;
			// Removes both the bar and the working element; the stored table changes only on OK.
			axphGantX1.RemoveGantTime((IphDataEntity_GantTime)gCurrentLT.gte);
			ArLocalTimeTable.Remove(gCurrentLT);
			gCurrentLT = null;
			SetEnabled(false);
			textBoxName.Text = "";
		}
		//-------------------------
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		//-------------------------
		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, helpProviderMain.HelpNamespace,
				HelpNavigator.Topic,
				this.helpProviderMain.GetHelpKeyword(this));
		}
		//-------------------------

		private IphDataEntity_Tree2 gDataEntity_Tree2;

		/// <summary>
		/// Creates the one root row that holds every lesson bar, with collision detection and
		/// dragging enabled; ShowLessonTime needs gDataEntity_Tree2, so this must run before any
		/// bar is added.
		/// </summary>
		private void AddLessonPlanToGant( string Name)
		{

			gDataEntity_Tree2 = (IphDataEntity_Tree2) axphGantX1.AddRootDataEntityTree();
			gDataEntity_Tree2.Text = Name;
			gDataEntity_Tree2.UserIntegerReference = 0;
			((cyvoTia.IphGantRow3) gDataEntity_Tree2.GantRow).CollisionDetect = true;
			((cyvoTia.IphGantRow3) gDataEntity_Tree2.GantRow).TimeItems_HasFocusRect = false;
			((cyvoTia.IphGantRow3) gDataEntity_Tree2.GantRow).DragEnable = true;
		}    
		//-------------------------
		private void ResizeGant()
		{
			// Called on resize and whenever either day editor changes, so the chart always spans
			// exactly the day.
			axphGantX1.Start = timeEditDayFrom.Time;
			axphGantX1.Stop = timeEditDayTo.Time;
		}
		//-------------------------
		private void FrmLessonTime_Activated(object sender, System.EventArgs e)
		{
			// Select the Name of the time table on the Form
			textBoxName2.SelectAll();
			textBoxName2.Focus();
		}
		//-------------------------
		private void FrmLessonTime_Resize(object sender, System.EventArgs e)
		{
			ResizeGant();
		}
		//---------------------------------
		private void FrmLessonTime_Load(object sender, System.EventArgs e)
		{

			// h is the gap between the New button's bottom and the Delete button's top; h1 adds
			// the lesson group's bottom, two gaps and the OK button's height; h2 adds the caption
			// and both borders.
			int h = buttonDelete.Top - (buttonNew.Top + buttonNew.Height); // Horizontal space between edits
			int h1 = groupBoxLesson.Top + groupBoxLesson.Height + h + h + buttonOk.Height; // Smallest Height
			int h2 = h1 + SystemInformation.CaptionHeight + SystemInformation.BorderSize.Height * 2; // Normal Height

			// Setting initial size
			this.Height = h2;
			int cnt = 0;
			// OK is anchored to the bottom, so each 2-pixel growth moves it down; the loop stops
			// once the lesson group plus one gap clears it, or after 10 steps.
			while (groupBoxLesson.Top + groupBoxLesson.Height + h >= buttonOk.Top && cnt < 10) 
			{
				cnt++;
				h2 = h2 + 2;
				this.Height = h2;
			}


			// Setting Max/Min inikator
			System.Drawing.Size CurrentMaximumWindowStandardSize = this.Size;
			System.Drawing.Size CurrentMinimumWindowSize = this.Size;

			// Minimum and maximum height are both h2, so the user can resize the form only
			// horizontally, up to 9999 pixels wide.
			CurrentMaximumWindowStandardSize.Width = 9999;
			CurrentMaximumWindowStandardSize.Height = h2;

			// Minimum width is the lesson group's right edge plus the day group's left margin and
			// both borders.
			CurrentMinimumWindowSize.Width = groupBoxLesson.Left + groupBoxLesson.Width +
				groupBoxDayTime.Left + SystemInformation.BorderSize.Width * 2;
			CurrentMinimumWindowSize.Height = h2;


			this.MaximumSize = CurrentMaximumWindowStandardSize;
			this.MinimumSize = CurrentMinimumWindowSize;


            // Restores the position saved under "LessonTime"; FrmLessonTime_Closing stores it
            // under the same key.
            ZENDAVO_UserConfig.GetWindowLocation("LessonTime", this);
		}
		private void FrmLessonTime_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            ZENDAVO_UserConfig.SetWindowLocation("LessonTime", this);
		}
		/// <summary>
		/// Replaces every caption with localized text and sets the help namespace and topic that
		/// buttonHelp_Click opens.
		/// </summary>
		public override void UpdateLocalizedText()
		{
			this.Text = GetLocText("FrmLessonTime_Caption");
			groupBoxDayTime.Text = GetLocText("FrmLessonTime_groupBoxDayTime");
			labelStartTime.Text = GetLocText("FrmLessonTime_labelStartTime");
			labelEndTime.Text = GetLocText("FrmLessonTime_labelEndTime");
			labelLessonLength.Text = GetLocText("FrmLessonTime_labelLessonLength");
			labelRecessLength.Text = GetLocText("FrmLessonTime_labelRecessLength");
			groupBoxLesson.Text = GetLocText("FrmLessonTime_groupBoxLesson");
			labelLessonName.Text = GetLocText("FrmLessonTime_labelLessonName");
			labelStart.Text = GetLocText("FrmLessonTime_labelStart");
			labelEnd.Text = GetLocText("FrmLessonTime_labelEnd");

			buttonNew.Text = GetLocText("FrmLessonTime_buttonNew");
			buttonDelete.Text = GetLocText("FrmLessonTime_buttonDelete");
			buttonOk.Text = GetLocText("FrmLessonTime_buttonOk");
			buttonCancel.Text = GetLocText("FrmLessonTime_buttonCancel");
			buttonHelp.Text =GetLocText("FrmLessonTime_buttonHelp");

			labelName.Text =GetLocText("FrmLessonTime_labelName");
			helpProviderMain.HelpNamespace = GetHelpNameSpace();
			helpProviderMain.SetHelpNavigator(this, HelpNavigator.Topic);
			helpProviderMain.SetHelpKeyword(this,"/Timetable_NCMCOMP.htm#Edit_Timetable");

		}

        /// <summary>
        /// The table being edited; its elements keep their old values until OK copies the working
        /// list in.
        /// </summary>
        TimeTables gTimeTables;
        //---------------------------
        public void DoInit(TimeTables pTimeTables, ArrayList pArTimeTables)
		{
			// Every handler relies on the state set here (gTimeTables, ArLocalTimeTable,
			// gDataEntity_Tree2), so DoInit must run before the form is shown.
			gTimeTables = pTimeTables;
			ArTimeTables = pArTimeTables;

            // A fresh TimeTables supplies the defaults used wherever a stored value is out of
            // range.
            TimeTables TimeTablesDummy = new TimeTables();

			ArLocalTimeTable = new ArrayList();
            // The dialog edits copies of the elements, so Cancel leaves pTimeTables as it was. OK
            // puts the copies in place of its elements.
            foreach (TimeTableElement Element in pTimeTables.TimeElemets)
                ArLocalTimeTable.Add(new TimeTableElement(Element));
			// Setting some initial GantParameters

			axphGantX1.DrawShortLines = true;
			axphGantX1.MoveInTimeWhenMoveRow = false;
			axphGantX1.LengthSnapONOFF = true;
			axphGantX1.ScalerIndicatorStyle = TxIndicatorStyle.isNormal;
			axphGantX1.ScaleScrollButtons = TxScaleScrollButtons.txSSB1;
			axphGantX1.ShowLinesTree = false;
			axphGantX1.ShowButtonsTree = false;
			// Adding 'The' LessonPlan
			AddLessonPlanToGant("LessonPlan 1");
			// Adding the available TimeTableElements
			timeEditLessonLength.Time = Cst.TimeStringDate("0000");
			// Accepted lesson lengths are 1 to 1440 minutes; the editor starts at 0:00 and adds
			// the minutes, e.g. 50 shows as 0:50.
			if(gTimeTables.LessonLength <= 0 || gTimeTables.LessonLength > 24*60)
			{
                timeEditLessonLength.Time = timeEditLessonLength.Time.AddMinutes(TimeTablesDummy.LessonLength);
			}
			else
			{
                timeEditLessonLength.Time = timeEditLessonLength.Time.AddMinutes(gTimeTables.LessonLength);
			}

			timeEditRecess.Time = Cst.TimeStringDate("0000");
			// Recess is accepted only from 1 to 100 minutes; anything else uses the default.
			if(gTimeTables.RecessLength <= 0 || gTimeTables.RecessLength > 100)
			{
                timeEditRecess.Time = timeEditRecess.Time.AddMinutes(TimeTablesDummy.RecessLength);
			}
			else
			{
                timeEditRecess.Time = timeEditRecess.Time.AddMinutes(gTimeTables.RecessLength);
			}


			

			// Day bounds are accepted only as four-character strings; any other length uses the
			// defaults.
			if(gTimeTables.StartTime.Length != 4)
			{
                timeEditDayFrom.Time = Cst.TimeStringDate(TimeTablesDummy.StartTime);
			}
			else
			{
				timeEditDayFrom.Time = Cst.TimeStringDate(gTimeTables.StartTime);
			}
			if(gTimeTables.EndTime.Length != 4)
			{
                timeEditDayTo.Time = Cst.TimeStringDate(TimeTablesDummy.EndTime);
			}
			else
			{
				timeEditDayTo.Time = Cst.TimeStringDate(gTimeTables.EndTime);
			}
			// LessonTime - Bar Start and Stop time = DayFrom/To
			timeEditLessonStart.Time = timeEditDayFrom.Time;
			timeEditLessonEnd.Time = timeEditDayTo.Time;

			// TimeTable Name
			textBoxName2.Text = gTimeTables.Name;
			// Filling the Gant with the available LessonTimes
			for(int i = 0; i < ArLocalTimeTable.Count; i++ )
			{
				// Each working element gets its own bar, linked both ways.
				TimeTableElement lt = (TimeTableElement)ArLocalTimeTable[i];
				ShowLessonTime(lt);
			}
			// Nothing is selected yet, so the lesson editors start disabled.
			SetEnabled(false);
			ResizeGant();
		}
		//-------------------------
		private void timeEditDayFrom_Enter(object sender, System.EventArgs e)
		{
			timeEditDayFrom.SelectAll();
		}

		private void timeEditDayFrom_EditValueChanged(object sender, System.EventArgs e)
		{
			ResizeGant();
		}
		//-------------------------
		private void timeEditDayTo_Enter(object sender, System.EventArgs e)
		{
			timeEditDayTo.SelectAll();
		}

		private void timeEditDayTo_EditValueChanged(object sender, System.EventArgs e)
		{
			ResizeGant();
		}
		//-------------------------
		private void axphGantX1_OnClickGantArea(object sender, AxcyvoTia.IphGantXEvents_OnClickGantAreaEvent e)
		{
			// Clicks on places with no lesson behind them (null UserReference) are ignored.
			if( e.theDataEntity.UserReference == null ) 
				return;

			// The previous lesson's editor values are checked and committed before switching, end
			// first, then start.
			if(gCurrentLT != null )
			{
				timeEditLessonEnd_DoLeave();
				timeEditLessonStart_DoLeave();
			}

			// While gCurrentLT is null, setting the editors below raises EditValueChanged without
			// moving any bar.
			gCurrentLT = null;
			TimeTableElement lt = (TimeTableElement)e.theDataEntity.UserReference;
			textBoxName.Text = lt.LessonName;
			timeEditLessonStart.Time = Cst.TimeStringDate(lt.TimeFrom);
			timeEditLessonEnd.Time = Cst.TimeStringDate(lt.TimeTo);
			gCurrentLT = lt;
			SetEnabled(true);
		}
		//--------------------------------
		private void axphGantX1_OnScalerStringShort(object sender, AxcyvoTia.IphGantXEvents_OnScalerStringShortEvent e)
		{
			// Only hour and minute of the tick are used. The text is cut to 5 characters, trimmed,
			// and one leading zero is dropped, e.g. "08:30" becomes "8:30".
			timeEditDummy.EditValue = new DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day,e.theDate.Hour,e.theDate.Minute,0,0);
			String t = timeEditDummy.Text;
			if(t.Length > 5)
			{
				t = t.Substring(0,5);
			}
			t = t.Trim();
			if(t.StartsWith("0"))
			{
				t = t.Substring(1);
			}
			e.theResult = t;

		}
		//--------------------------------
		private void axphGantX1_OnScalerStringLong(object sender, AxcyvoTia.IphGantXEvents_OnScalerStringLongEvent e)
		{
			// An empty long label leaves only the short labels on the scale.
			e.theResult = "";
		}
		//---------------------------------
		private void axphGantX1_OnCollisionDetected(object sender, AxcyvoTia.IphGantXEvents_OnCollisionDetectedEvent e)
		{

		}
		//--------------------------------
		private void axphGantX1_OnValueChangedGantTime(object sender, AxcyvoTia.IphGantXEvents_OnValueChangedGantTimeEvent e)
		{
			// After a bar is dragged or resized, its element takes the bar's new start and stop;
			// gCurrentLT is null while the editors are set, so their change handlers do not write
			// back to the bar.
			if ( e.theDataEntity.UserReference == null ) 
				return;

			gCurrentLT = null;

			TimeTableElement lt = (TimeTableElement)e.theDataEntity.UserReference;
			textBoxName.Text = lt.LessonName;
			lt.TimeFrom = Cst.TimeString(e.theDataEntity.Start);
			lt.TimeTo = Cst.TimeString(e.theDataEntity.Stop);
			timeEditLessonStart.Time = Cst.TimeStringDate(lt.TimeFrom);
			timeEditLessonEnd.Time = Cst.TimeStringDate(lt.TimeTo);

			gCurrentLT = lt;
			SetEnabled(true);
		}
		//-----------------------
		private void ShowLessonTime(TimeTableElement plt)
		{
			// Without the row from AddLessonPlanToGant no bar is made and plt.gte is left
			// unchanged. Otherwise a blue bar labelled with the lesson name is added and linked
			// both ways.
			if ( gDataEntity_Tree2 == null )
				return;
			axphGantX1.TimeItemTextFont1Color = Color.Yellow;
			IphDataEntity_GantTime2 gte = 
				(cyvoTia.IphDataEntity_GantTime2 ) axphGantX1.AddGantTime((IphDataEntity_Tree)gDataEntity_Tree2, 0);
			gte.TimeItemsTextAdd();
			gte.TimeItemsTextSet(0, plt.LessonName, 2, 0, 0);
			gte.Color = Convert.ToUInt32(ColorTranslator.ToOle(System.Drawing.Color.Blue));
			gte.Start = Cst.TimeStringDate(plt.TimeFrom);
			gte.Stop = Cst.TimeStringDate(plt.TimeTo);
			gte.Visible = true;

			plt.gte = gte;
			gte.UserReference = plt;
		}
		//--------------------------
		private DateTime FindLastTime(){
			// Returns the latest TimeTo among the working elements, or the day start when none
			// ends later.
			DateTime dt = timeEditDayFrom.Time;
			for(int i = 0; i < ArLocalTimeTable.Count; i++ )
			{
				TimeTableElement lt = (TimeTableElement)ArLocalTimeTable[i];
				if( Cst.TimeStringDate(lt.TimeTo) > dt)
				{
					dt = Cst.TimeStringDate(lt.TimeTo);
					continue;
				}
			}
			return dt;
		}
		//--------------------------
		private void SetEnabled(bool Value)
		{
			// Only the lesson name, start, end and Delete follow the selection; lesson length and
			// recess stay editable.
			textBoxName.Enabled = Value;
			timeEditLessonStart.Enabled = Value;
			timeEditLessonEnd.Enabled = Value;
			buttonDelete.Enabled = Value;
		}
		//--------------------
		// Some Formating functions

		private void textBoxName_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The key is dropped whenever Cst.CheckValidTextKey returns true.
			e.Handled = Cst.CheckValidTextKey(e.KeyChar);
		}
		private void textBoxName_TextChanged(object sender, System.EventArgs e)
		{
			// With a lesson selected, renames it and its bar label as the user types.
			if( gCurrentLT == null )
				return;
			gCurrentLT.LessonName = textBoxName.Text;
			gCurrentLT.gte.TimeItemsTextSet(0, textBoxName.Text, 2, 0, 0);
			axphGantX1.Refresh();
		}
		private void textBoxName_Enter(object sender, System.EventArgs e)
		{
			textBoxName.SelectAll();
		}
		//-------------------
		private void textBoxName2_TextChanged(object sender, System.EventArgs e)
		{
			// Only NotChanged is promoted, so a table already flagged New stays New. The name
			// assignment in DoInit also raises this event when the stored name is not empty.
			if( gTimeTables.BaseStatus == BaseStatus.NotChanged )
				gTimeTables.BaseStatus = BaseStatus.Changed;
		}
		private void textBoxName2_Enter(object sender, System.EventArgs e)
		{
			textBoxName2.SelectAll();
		}
		private void textBoxName2_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = Cst.CheckValidTextKey(e.KeyChar);
		}
		//-------------------
		private void timeEditLessonStart_EditValueChanged(object sender, System.EventArgs e)
		{
			// Moves the bar while the user types; the element's TimeFrom is written only on leave,
			// after validation.
			if( gCurrentLT == null )
				return;
			gCurrentLT.gte.Start = timeEditLessonStart.Time;
			axphGantX1.Refresh();
		}
		private void timeEditLessonStart_Enter(object sender, System.EventArgs e)
		{
			timeEditLessonStart.SelectAll();
		}
		private void timeEditLessonStart_Leave(object sender, System.EventArgs e)
		{
			timeEditLessonStart_DoLeave();
		}
		//---------
		private void timeEditLessonStart_DoLeave()
		{
			// Start may not be later than end nor earlier than the day start, compared as
			// TimeString text. Example: start 9:00, end 8:45 shows an error and puts the bar back
			// at the stored TimeFrom.
			if(gCurrentLT == null )
				return;
			bool err = false;
			if(String.Compare(Cst.TimeString(timeEditLessonStart.Time),Cst.TimeString(timeEditLessonEnd.Time)) > 0)
			{
				MessageBox.Show(GetLocText("FrmLessonTime_Mesg_LessonEnd"),GetLocText("FrmLessonTime_Mesg_Error"));
				err = true;
			}
			if(String.Compare(Cst.TimeString(timeEditLessonStart.Time),Cst.TimeString(timeEditDayFrom.Time)) < 0)
			{
				MessageBox.Show(GetLocText("FrmLessonTime_Mesg_LessonOutside"),GetLocText("FrmLessonTime_Mesg_Error"));
				err = true;
			}
			// On error the editor keeps the rejected value; only the bar is reset.
			if ( err) 
			{
				gCurrentLT.gte.Start = Cst.TimeStringDate(gCurrentLT.TimeFrom);
				axphGantX1.Refresh();
				return;
			}
			gCurrentLT.gte.Start = timeEditLessonStart.Time;
			gCurrentLT.TimeFrom = Cst.TimeString(timeEditLessonStart.Time);
			axphGantX1.Refresh();
		}
		//--------------------
		private void timeEditLessonEnd_Enter(object sender, System.EventArgs e)
		{
			timeEditLessonEnd.SelectAll();
		}

		private void timeEditLessonEnd_EditValueChanged(object sender, System.EventArgs e)
		{
			// Same live preview as the start editor; TimeTo is written only in
			// timeEditLessonEnd_DoLeave.
			if( gCurrentLT == null )
				return;
			gCurrentLT.gte.Stop = timeEditLessonEnd.Time;
			axphGantX1.Refresh();
		}

		private void timeEditLessonEnd_Leave(object sender, System.EventArgs e)
		{
			timeEditLessonEnd_DoLeave();
		}

		private void timeEditLessonEnd_DoLeave()
		{
			// The end is checked only against the lesson start; when it is earlier, the bar goes
			// back to the stored TimeTo.
			if(gCurrentLT == null )
				return;
			if(String.Compare(Cst.TimeString(timeEditLessonStart.Time),Cst.TimeString(timeEditLessonEnd.Time)) > 0)
			{
				MessageBox.Show(GetLocText("FrmLessonTime_Mesg_LessonStart"),GetLocText("FrmLessonTime_Mesg_Error"));
				gCurrentLT.gte.Stop = Cst.TimeStringDate(gCurrentLT.TimeTo);
				axphGantX1.Refresh();
				return;
			}
			// Both the element and its bar take the editor's end time once it passes the check.
			gCurrentLT.TimeTo = Cst.TimeString(timeEditLessonEnd.Time);
			gCurrentLT.gte.Stop = timeEditLessonEnd.Time;
			axphGantX1.Refresh();
		}

		private void timeEditLessonLength_Enter(object sender, System.EventArgs e)
		{
			timeEditLessonLength.SelectAll();
		}
		private void timeEditRecess_Enter(object sender, System.EventArgs e)
		{
			timeEditRecess.SelectAll();
		}
		//------------------------------
		private bool m_firstLayout = true;
		/// <summary>
		/// Only clears m_firstLayout on the first layout pass; no layout work is done here.
		/// </summary>
		private void FrmLessonTime_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			if(m_firstLayout)
			{
				// Do nothing
				m_firstLayout = false;
			}	
		}

		#endregion
		#endregion
	}
}
