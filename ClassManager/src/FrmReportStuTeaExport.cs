/*
 * A Windows Forms dialog that gathers the options for exporting student or teacher records: which
 * people, courses, lessons and events to include, the date format, the quote and separator
 * characters, whether to write a column header, and the target file path. The caller sets it up
 * through DoInit, SetCourseSel, SetStuTeaSel and SetQouteNo before showing it. After ShowDialog
 * returns, the caller reads the choices from the public controls. On Load, SetEneabled brings the
 * enabled states in line with the check boxes and the stored course choice, then the saved window
 * position is restored. Changes to the two info check boxes rerun SetEneabled, and Closing saves
 * the position again. No code in this class writes the export file.
 */
#region File namespaces
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
#endregion

namespace ClassManager
{
    /// <summary>
    /// Summary description for FrmReportStuTeaExport.
    /// </summary>
    public class FrmReportStuTeaExport : FrmBaseMain
    {
        #region Data Variable

        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.GroupBox groupBoxSelection;
        /// <summary>
        /// The option controls from here on are public because the caller reads the user's choices
        /// straight from them. None of the handlers in this class copy their values into other
        /// fields.
        /// </summary>
        public System.Windows.Forms.RadioButton radioButtonSelectedStuTeaGroup;
        public System.Windows.Forms.RadioButton radioButtonAbsenceLesson;
        public System.Windows.Forms.RadioButton radioButtonEnrolledHeldLesson;
        public System.Windows.Forms.RadioButton radioButtonEnrolledLesson;
        public System.Windows.Forms.RadioButton radioButtonHeldLesson;
        public System.Windows.Forms.RadioButton radioButtonAllLesson;
        public System.Windows.Forms.CheckBox checkBoxLessonInfo;
        public System.Windows.Forms.CheckBox checkBoxCourseInfo;
        public System.Windows.Forms.RadioButton radioButtonSelectedCourse;
        public System.Windows.Forms.RadioButton radioButtonAllCourse;
        public System.Windows.Forms.CheckBox checkBoxEventInfo;
        public System.Windows.Forms.RadioButton radioButtonSelectedStuTea;
        public System.Windows.Forms.RadioButton radioButtonAllStuTea;
        private System.Windows.Forms.GroupBox groupBoxDateTime;
        public System.Windows.Forms.RadioButton radioButtonInternalSetting;
        public System.Windows.Forms.RadioButton radioButtonRegionalSetting;
        private System.Windows.Forms.Button buttonBrowse;
        /// <summary>
        /// Starts with the designer's default path. Browse replaces it only when the save dialog
        /// returns OK, and typing is filtered through the same key check as the separator box.
        /// </summary>
        public System.Windows.Forms.TextBox textBoxExportFile;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonOK;
        private GroupBox groupBoxFileName;
        private SaveFileDialog saveFileDialogExport;
        /// <summary>
        /// Set to DropDownList, so the user can pick only the listed items. Its items are added
        /// only by SetQouteNo, so the list is empty until that method runs.
        /// </summary>
        public ComboBox comboBoxQoute;
        private Label labelQoute;
        public CheckBox checkBoxColHead;
        private GroupBox groupBoxFormat;
        private Label labelSeperator;
        /// <summary>
        /// Starts with ";" from the designer. The KeyPress filter limits which characters can be
        /// typed here.
        /// </summary>
        public TextBox textBoxSeperator;
        /// <summary>
        /// Shared configuration instance, used only to save and restore the window position.
        /// </summary>
        UserConfig NCS_UserConfig = UserConfig.GetInstance();
        /// <summary>
        /// Used here only by the two KeyPress handlers to decide which typed characters are
        /// rejected.
        /// </summary>
        ClassManagerTool Cst = new ClassManagerTool();
        /// <summary>
        /// Holds the last value passed to SetCourseSel and stays 0 until then. SetEneabled compares
        /// it only against 2.
        /// </summary>
        int gCourseSel;
        /// <summary>
        /// Stays at the enum default until DoInit sets it.
        /// </summary>
        StuTeaRecordType gScreenType;
        #endregion

        #region Constructor

        /// <summary>
        /// Builds the controls with their designer placeholder texts. The localized texts, the
        /// person-scope labels and the enabled states come from the setup calls made afterwards.
        /// </summary>
        public FrmReportStuTeaExport()
        {
            InitializeComponent();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Frees the designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Skipping the dispose when components is null matters, because the designer container
            // may never have been created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Radio buttons are grouped by their parent container, so each panel holds its own
        /// exclusive choice: panel3 for the person scope, panel2 for the course scope and panel1
        /// for the lesson scope. The designer checks "all courses", "all persons" and regional
        /// settings, and leaves every lesson option unchecked. OK and Cancel are also AcceptButton
        /// and CancelButton, so Enter and Escape trigger them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReportStuTeaExport));
            this.groupBoxSelection = new System.Windows.Forms.GroupBox();
            this.checkBoxEventInfo = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxLessonInfo = new System.Windows.Forms.CheckBox();
            this.radioButtonAllLesson = new System.Windows.Forms.RadioButton();
            this.radioButtonHeldLesson = new System.Windows.Forms.RadioButton();
            this.radioButtonEnrolledLesson = new System.Windows.Forms.RadioButton();
            this.radioButtonEnrolledHeldLesson = new System.Windows.Forms.RadioButton();
            this.radioButtonAbsenceLesson = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButtonSelectedCourse = new System.Windows.Forms.RadioButton();
            this.checkBoxCourseInfo = new System.Windows.Forms.CheckBox();
            this.radioButtonAllCourse = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButtonSelectedStuTeaGroup = new System.Windows.Forms.RadioButton();
            this.radioButtonAllStuTea = new System.Windows.Forms.RadioButton();
            this.radioButtonSelectedStuTea = new System.Windows.Forms.RadioButton();
            this.groupBoxDateTime = new System.Windows.Forms.GroupBox();
            this.radioButtonInternalSetting = new System.Windows.Forms.RadioButton();
            this.radioButtonRegionalSetting = new System.Windows.Forms.RadioButton();
            this.groupBoxFormat = new System.Windows.Forms.GroupBox();
            this.labelQoute = new System.Windows.Forms.Label();
            this.comboBoxQoute = new System.Windows.Forms.ComboBox();
            this.checkBoxColHead = new System.Windows.Forms.CheckBox();
            this.textBoxSeperator = new System.Windows.Forms.TextBox();
            this.labelSeperator = new System.Windows.Forms.Label();
            this.groupBoxFileName = new System.Windows.Forms.GroupBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.textBoxExportFile = new System.Windows.Forms.TextBox();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.saveFileDialogExport = new System.Windows.Forms.SaveFileDialog();
            this.groupBoxSelection.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBoxDateTime.SuspendLayout();
            this.groupBoxFormat.SuspendLayout();
            this.groupBoxFileName.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSelection
            // 
            this.groupBoxSelection.Controls.Add(this.checkBoxEventInfo);
            this.groupBoxSelection.Controls.Add(this.panel1);
            this.groupBoxSelection.Controls.Add(this.panel2);
            this.groupBoxSelection.Controls.Add(this.panel3);
            this.groupBoxSelection.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxSelection.Location = new System.Drawing.Point(8, 8);
            this.groupBoxSelection.Name = "groupBoxSelection";
            this.groupBoxSelection.Size = new System.Drawing.Size(360, 264);
            this.groupBoxSelection.TabIndex = 9;
            this.groupBoxSelection.TabStop = false;
            this.groupBoxSelection.Text = "Q Export Selection";
            // 
            // checkBoxEventInfo
            // 
            this.checkBoxEventInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxEventInfo.Location = new System.Drawing.Point(64, 240);
            this.checkBoxEventInfo.Name = "checkBoxEventInfo";
            this.checkBoxEventInfo.Size = new System.Drawing.Size(280, 16);
            this.checkBoxEventInfo.TabIndex = 6;
            this.checkBoxEventInfo.Text = "Q Events to lessons";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBoxLessonInfo);
            this.panel1.Controls.Add(this.radioButtonAllLesson);
            this.panel1.Controls.Add(this.radioButtonHeldLesson);
            this.panel1.Controls.Add(this.radioButtonEnrolledLesson);
            this.panel1.Controls.Add(this.radioButtonEnrolledHeldLesson);
            this.panel1.Controls.Add(this.radioButtonAbsenceLesson);
            this.panel1.Location = new System.Drawing.Point(40, 128);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(312, 104);
            this.panel1.TabIndex = 18;
            // 
            // checkBoxLessonInfo
            // 
            this.checkBoxLessonInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxLessonInfo.Location = new System.Drawing.Point(8, 8);
            this.checkBoxLessonInfo.Name = "checkBoxLessonInfo";
            this.checkBoxLessonInfo.Size = new System.Drawing.Size(296, 16);
            this.checkBoxLessonInfo.TabIndex = 13;
            this.checkBoxLessonInfo.Text = "Q Lesson Information";
            this.checkBoxLessonInfo.CheckedChanged += new System.EventHandler(this.checkBoxLessonInfo_CheckedChanged);
            // 
            // radioButtonAllLesson
            // 
            this.radioButtonAllLesson.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonAllLesson.Location = new System.Drawing.Point(8, 24);
            this.radioButtonAllLesson.Name = "radioButtonAllLesson";
            this.radioButtonAllLesson.Size = new System.Drawing.Size(296, 16);
            this.radioButtonAllLesson.TabIndex = 14;
            this.radioButtonAllLesson.Text = "Q All lessons";
            // 
            // radioButtonHeldLesson
            // 
            this.radioButtonHeldLesson.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonHeldLesson.Location = new System.Drawing.Point(8, 40);
            this.radioButtonHeldLesson.Name = "radioButtonHeldLesson";
            this.radioButtonHeldLesson.Size = new System.Drawing.Size(296, 16);
            this.radioButtonHeldLesson.TabIndex = 15;
            this.radioButtonHeldLesson.Text = "Q Held lessons";
            // 
            // radioButtonEnrolledLesson
            // 
            this.radioButtonEnrolledLesson.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonEnrolledLesson.Location = new System.Drawing.Point(8, 56);
            this.radioButtonEnrolledLesson.Name = "radioButtonEnrolledLesson";
            this.radioButtonEnrolledLesson.Size = new System.Drawing.Size(296, 16);
            this.radioButtonEnrolledLesson.TabIndex = 16;
            this.radioButtonEnrolledLesson.Text = "Q Enrolled lessons";
            // 
            // radioButtonEnrolledHeldLesson
            // 
            this.radioButtonEnrolledHeldLesson.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonEnrolledHeldLesson.Location = new System.Drawing.Point(8, 72);
            this.radioButtonEnrolledHeldLesson.Name = "radioButtonEnrolledHeldLesson";
            this.radioButtonEnrolledHeldLesson.Size = new System.Drawing.Size(288, 16);
            this.radioButtonEnrolledHeldLesson.TabIndex = 17;
            this.radioButtonEnrolledHeldLesson.Text = "Q Enrolled and held lessons";
            // 
            // radioButtonAbsenceLesson
            // 
            this.radioButtonAbsenceLesson.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonAbsenceLesson.Location = new System.Drawing.Point(8, 88);
            this.radioButtonAbsenceLesson.Name = "radioButtonAbsenceLesson";
            this.radioButtonAbsenceLesson.Size = new System.Drawing.Size(288, 16);
            this.radioButtonAbsenceLesson.TabIndex = 18;
            this.radioButtonAbsenceLesson.Text = "Q Absence lessons";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButtonSelectedCourse);
            this.panel2.Controls.Add(this.checkBoxCourseInfo);
            this.panel2.Controls.Add(this.radioButtonAllCourse);
            this.panel2.Location = new System.Drawing.Point(24, 72);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(328, 56);
            this.panel2.TabIndex = 18;
            // 
            // radioButtonSelectedCourse
            // 
            this.radioButtonSelectedCourse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonSelectedCourse.Location = new System.Drawing.Point(8, 40);
            this.radioButtonSelectedCourse.Name = "radioButtonSelectedCourse";
            this.radioButtonSelectedCourse.Size = new System.Drawing.Size(296, 16);
            this.radioButtonSelectedCourse.TabIndex = 9;
            this.radioButtonSelectedCourse.Text = "Q Only selected course";
            // 
            // checkBoxCourseInfo
            // 
            this.checkBoxCourseInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxCourseInfo.Location = new System.Drawing.Point(8, 8);
            this.checkBoxCourseInfo.Name = "checkBoxCourseInfo";
            this.checkBoxCourseInfo.Size = new System.Drawing.Size(312, 16);
            this.checkBoxCourseInfo.TabIndex = 12;
            this.checkBoxCourseInfo.Text = "Q Course Infomation";
            this.checkBoxCourseInfo.CheckedChanged += new System.EventHandler(this.checkBoxCourseInfo_CheckedChanged);
            // 
            // radioButtonAllCourse
            // 
            this.radioButtonAllCourse.Checked = true;
            this.radioButtonAllCourse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonAllCourse.Location = new System.Drawing.Point(8, 24);
            this.radioButtonAllCourse.Name = "radioButtonAllCourse";
            this.radioButtonAllCourse.Size = new System.Drawing.Size(296, 16);
            this.radioButtonAllCourse.TabIndex = 8;
            this.radioButtonAllCourse.TabStop = true;
            this.radioButtonAllCourse.Text = "Q All courses";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioButtonSelectedStuTeaGroup);
            this.panel3.Controls.Add(this.radioButtonAllStuTea);
            this.panel3.Controls.Add(this.radioButtonSelectedStuTea);
            this.panel3.Location = new System.Drawing.Point(8, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(344, 56);
            this.panel3.TabIndex = 18;
            // 
            // radioButtonSelectedStuTeaGroup
            // 
            this.radioButtonSelectedStuTeaGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonSelectedStuTeaGroup.Location = new System.Drawing.Point(8, 40);
            this.radioButtonSelectedStuTeaGroup.Name = "radioButtonSelectedStuTeaGroup";
            this.radioButtonSelectedStuTeaGroup.Size = new System.Drawing.Size(328, 16);
            this.radioButtonSelectedStuTeaGroup.TabIndex = 19;
            this.radioButtonSelectedStuTeaGroup.Text = "Q Selected Student / Teacher group";
            // 
            // radioButtonAllStuTea
            // 
            this.radioButtonAllStuTea.Checked = true;
            this.radioButtonAllStuTea.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonAllStuTea.Location = new System.Drawing.Point(8, 8);
            this.radioButtonAllStuTea.Name = "radioButtonAllStuTea";
            this.radioButtonAllStuTea.Size = new System.Drawing.Size(328, 16);
            this.radioButtonAllStuTea.TabIndex = 2;
            this.radioButtonAllStuTea.TabStop = true;
            this.radioButtonAllStuTea.Text = "Q All Student / Teacher";
            // 
            // radioButtonSelectedStuTea
            // 
            this.radioButtonSelectedStuTea.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonSelectedStuTea.Location = new System.Drawing.Point(8, 24);
            this.radioButtonSelectedStuTea.Name = "radioButtonSelectedStuTea";
            this.radioButtonSelectedStuTea.Size = new System.Drawing.Size(328, 16);
            this.radioButtonSelectedStuTea.TabIndex = 3;
            this.radioButtonSelectedStuTea.Text = "Q Selected Student / Teacher";
            // 
            // groupBoxDateTime
            // 
            this.groupBoxDateTime.Controls.Add(this.radioButtonInternalSetting);
            this.groupBoxDateTime.Controls.Add(this.radioButtonRegionalSetting);
            this.groupBoxDateTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxDateTime.Location = new System.Drawing.Point(8, 280);
            this.groupBoxDateTime.Name = "groupBoxDateTime";
            this.groupBoxDateTime.Size = new System.Drawing.Size(360, 64);
            this.groupBoxDateTime.TabIndex = 10;
            this.groupBoxDateTime.TabStop = false;
            this.groupBoxDateTime.Text = "Q Date and Time settings";
            // 
            // radioButtonInternalSetting
            // 
            this.radioButtonInternalSetting.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonInternalSetting.Location = new System.Drawing.Point(16, 40);
            this.radioButtonInternalSetting.Name = "radioButtonInternalSetting";
            this.radioButtonInternalSetting.Size = new System.Drawing.Size(336, 16);
            this.radioButtonInternalSetting.TabIndex = 5;
            this.radioButtonInternalSetting.Text = "Q Use ISO 8601 format - YYYYMMDD and HHMM";
            // 
            // radioButtonRegionalSetting
            // 
            this.radioButtonRegionalSetting.Checked = true;
            this.radioButtonRegionalSetting.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonRegionalSetting.Location = new System.Drawing.Point(16, 24);
            this.radioButtonRegionalSetting.Name = "radioButtonRegionalSetting";
            this.radioButtonRegionalSetting.Size = new System.Drawing.Size(336, 16);
            this.radioButtonRegionalSetting.TabIndex = 4;
            this.radioButtonRegionalSetting.TabStop = true;
            this.radioButtonRegionalSetting.Text = "Q Use regional settings";
            // 
            // groupBoxFormat
            // 
            this.groupBoxFormat.Controls.Add(this.labelQoute);
            this.groupBoxFormat.Controls.Add(this.comboBoxQoute);
            this.groupBoxFormat.Controls.Add(this.checkBoxColHead);
            this.groupBoxFormat.Controls.Add(this.textBoxSeperator);
            this.groupBoxFormat.Controls.Add(this.labelSeperator);
            this.groupBoxFormat.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxFormat.Location = new System.Drawing.Point(8, 352);
            this.groupBoxFormat.Name = "groupBoxFormat";
            this.groupBoxFormat.Size = new System.Drawing.Size(360, 88);
            this.groupBoxFormat.TabIndex = 11;
            this.groupBoxFormat.TabStop = false;
            this.groupBoxFormat.Text = "???";
            // 
            // labelQoute
            // 
            this.labelQoute.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelQoute.Location = new System.Drawing.Point(16, 16);
            this.labelQoute.Name = "labelQoute";
            this.labelQoute.Size = new System.Drawing.Size(120, 16);
            this.labelQoute.TabIndex = 7;
            this.labelQoute.Text = "Q Qoute:";
            // 
            // comboBoxQoute
            // 
            this.comboBoxQoute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxQoute.Location = new System.Drawing.Point(144, 16);
            this.comboBoxQoute.Name = "comboBoxQoute";
            this.comboBoxQoute.Size = new System.Drawing.Size(80, 21);
            this.comboBoxQoute.TabIndex = 5;
            // 
            // checkBoxColHead
            // 
            this.checkBoxColHead.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxColHead.Location = new System.Drawing.Point(16, 64);
            this.checkBoxColHead.Name = "checkBoxColHead";
            this.checkBoxColHead.Size = new System.Drawing.Size(328, 16);
            this.checkBoxColHead.TabIndex = 3;
            this.checkBoxColHead.Text = "Q Column header";
            // 
            // textBoxSeperator
            // 
            this.textBoxSeperator.Location = new System.Drawing.Point(144, 40);
            this.textBoxSeperator.Name = "textBoxSeperator";
            this.textBoxSeperator.Size = new System.Drawing.Size(48, 20);
            this.textBoxSeperator.TabIndex = 2;
            this.textBoxSeperator.Text = ";";
            this.textBoxSeperator.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSeperator_KeyPress);
            this.textBoxSeperator.Enter += new System.EventHandler(this.textBoxSeperator_Enter);
            // 
            // labelSeperator
            // 
            this.labelSeperator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSeperator.Location = new System.Drawing.Point(16, 40);
            this.labelSeperator.Name = "labelSeperator";
            this.labelSeperator.Size = new System.Drawing.Size(120, 16);
            this.labelSeperator.TabIndex = 1;
            this.labelSeperator.Text = "Q Seperator:";
            // 
            // groupBoxFileName
            // 
            this.groupBoxFileName.Controls.Add(this.buttonBrowse);
            this.groupBoxFileName.Controls.Add(this.textBoxExportFile);
            this.groupBoxFileName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxFileName.Location = new System.Drawing.Point(8, 448);
            this.groupBoxFileName.Name = "groupBoxFileName";
            this.groupBoxFileName.Size = new System.Drawing.Size(360, 56);
            this.groupBoxFileName.TabIndex = 12;
            this.groupBoxFileName.TabStop = false;
            this.groupBoxFileName.Text = "Q Export File";
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonBrowse.Location = new System.Drawing.Point(264, 24);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(88, 20);
            this.buttonBrowse.TabIndex = 4;
            this.buttonBrowse.Text = "Q Browse";
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // textBoxExportFile
            // 
            this.textBoxExportFile.Location = new System.Drawing.Point(8, 24);
            this.textBoxExportFile.Name = "textBoxExportFile";
            this.textBoxExportFile.Size = new System.Drawing.Size(248, 20);
            this.textBoxExportFile.TabIndex = 0;
            this.textBoxExportFile.Text = "c:\\temp\\Hvem_dumper.txt";
            this.textBoxExportFile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxExportFile_KeyPress);
            this.textBoxExportFile.Enter += new System.EventHandler(this.textBoxExportFile_Enter);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonHelp.Location = new System.Drawing.Point(278, 512);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(88, 24);
            this.buttonHelp.TabIndex = 15;
            this.buttonHelp.Text = "Q Help";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(86, 512);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(88, 24);
            this.buttonOK.TabIndex = 16;
            this.buttonOK.Text = "Q OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(182, 512);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 24);
            this.buttonCancel.TabIndex = 17;
            this.buttonCancel.Text = "Q Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FrmReportStuTeaExport
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(374, 540);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.groupBoxFileName);
            this.Controls.Add(this.groupBoxFormat);
            this.Controls.Add(this.groupBoxDateTime);
            this.Controls.Add(this.groupBoxSelection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmReportStuTeaExport";
            this.Load += new System.EventHandler(this.FrmReportStuTeaExport_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmReportStuTeaExport_Closing);
            this.groupBoxSelection.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBoxDateTime.ResumeLayout(false);
            this.groupBoxFormat.ResumeLayout(false);
            this.groupBoxFormat.PerformLayout();
            this.groupBoxFileName.ResumeLayout(false);
            this.groupBoxFileName.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Event buttons

        private void buttonBrowse_Click(object sender, System.EventArgs e)
        {
            // When the save dialog is cancelled, the path already in the text box is kept.
            DialogResult lDialogResult = saveFileDialogExport.ShowDialog();
            if (lDialogResult == DialogResult.OK)
            {
                this.textBoxExportFile.Text = saveFileDialogExport.FileName;
            }
        }

        #endregion

        #region OK Button

        /// <summary>
        /// The button's DialogResult is OK, so ShowDialog reports OK to the caller. Closing here
        /// also fires the Closing handler that saves the window position.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        #endregion

        #region Cancel Button

        /// <summary>
        /// The button's DialogResult is Cancel; closing still saves the window position.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        #endregion

        #region Help Button

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            // The topic comes from the help keyword that DoInit registered for this form.
            System.Windows.Forms.Help.ShowHelp(this, helpProviderMain.HelpNamespace,
                                               HelpNavigator.Topic,
                                               helpProviderMain.GetHelpKeyword(this));
        }

        #endregion

        #region Valid text input

        /// <summary>
        /// Selecting everything on entry lets a single typed separator replace the old one.
        /// </summary>
        private void textBoxSeperator_Enter(object sender, System.EventArgs e)
        {
            textBoxSeperator.SelectAll();
        }

        /// <summary>
        /// Setting Handled to true drops the typed character, so every key for which
        /// CheckValidTextKey returns true never reaches the box.
        /// </summary>
        private void textBoxSeperator_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = Cst.CheckValidTextKey(e.KeyChar);
        }

        /// <summary>
        /// Selects the whole path on entry so that typing replaces it.
        /// </summary>
        private void textBoxExportFile_Enter(object sender, System.EventArgs e)
        {
            textBoxExportFile.SelectAll();
        }

        /// <summary>
        /// Uses the same key filter as the separator box, so the file path rejects the same
        /// characters.
        /// </summary>
        private void textBoxExportFile_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = Cst.CheckValidTextKey(e.KeyChar);
        }

        #endregion

        #region Check changes call SetEnabled()

        /// <summary>
        /// Both info check boxes call the same method, so the whole enabled state is recomputed
        /// from both boxes rather than toggled piece by piece.
        /// </summary>
        private void checkBoxCourseInfo_CheckedChanged(object sender, System.EventArgs e)
        {
            SetEneabled();
        }

        private void checkBoxLessonInfo_CheckedChanged(object sender, System.EventArgs e)
        {
            SetEneabled();
        }

        #endregion

        #region set enabled for 3 panel ...

        /// <summary>
        /// Keeps the selection panels in step with the two info check boxes. Lesson options and
        /// events need both course info and lesson info checked, so unchecking course info also
        /// greys out the lesson options even while lesson info stays checked.
        /// </summary>
        private void SetEneabled()
        {
            // Example: with course info checked and lesson info unchecked, this branch goes to
            // else and disables the five lesson options and the events box. The next block then
            // keeps the lesson info box itself enabled, so the user can still turn it on.
            if (checkBoxLessonInfo.Checked && checkBoxCourseInfo.Checked)
            {
                radioButtonAllLesson.Enabled = true;
                radioButtonHeldLesson.Enabled = true;
                radioButtonEnrolledLesson.Enabled = true;
                radioButtonEnrolledHeldLesson.Enabled = true;
                radioButtonAbsenceLesson.Enabled = true;
                checkBoxEventInfo.Enabled = true;
            }
            else
            {
                radioButtonAllLesson.Enabled = false;
                radioButtonHeldLesson.Enabled = false;
                radioButtonEnrolledLesson.Enabled = false;
                radioButtonEnrolledHeldLesson.Enabled = false;
                radioButtonAbsenceLesson.Enabled = false;
                checkBoxEventInfo.Enabled = false;
            }

            // Disabling a check box does not clear its Checked state, so checkBoxLessonInfo can
            // still read as checked while it is disabled here.
            if (!checkBoxCourseInfo.Checked)
            {
                radioButtonAllCourse.Enabled = false;
                radioButtonSelectedCourse.Enabled = false;
                checkBoxLessonInfo.Enabled = false;
            }
            else
            {
                radioButtonAllCourse.Enabled = true;
                // The selected-course option returns only when SetCourseSel was given 2. For other
                // values it is left as it is, and SetCourseSel has already disabled it, so
                // rechecking course info cannot re-enable it.
                if (gCourseSel == 2)
                    radioButtonSelectedCourse.Enabled = true;
                checkBoxLessonInfo.Enabled = true;
            }
        }

        #endregion


        #region public set for controls

        /// <summary>
        /// Sets which person-scope options can be picked, from 0 to 4; any other value leaves the
        /// three buttons as they were. The "all" option is enabled in every case, so there is
        /// always one option the user can choose. Only Enabled is changed here, so a button that is
        /// already checked stays checked even when it is disabled.
        /// </summary>
        public void SetStuTeaSel(int pSel)
        {

            // These are separate ifs, and each value matches at most one of them. The outcomes
            // are: 0 enables only "all"; 1 enables all three options; 2 adds the group option; 3
            // enables only "all", the same as 0; 4 adds the single-selection option.
            if (pSel == 0)
            {
                radioButtonAllStuTea.Enabled = true;
                radioButtonSelectedStuTea.Enabled = false;
                radioButtonSelectedStuTeaGroup.Enabled = false;
            }
            if (pSel == 1)
            {
                radioButtonAllStuTea.Enabled = true;
                radioButtonSelectedStuTea.Enabled = true;
                radioButtonSelectedStuTeaGroup.Enabled = true;
            }
            if (pSel == 2) // Selected Students
            {
                radioButtonAllStuTea.Enabled = true;
                radioButtonSelectedStuTea.Enabled = false; // because students selected
                radioButtonSelectedStuTeaGroup.Enabled = true;
            }
            if (pSel == 3) // Selected Students
            {
                radioButtonAllStuTea.Enabled = true;
                radioButtonSelectedStuTea.Enabled = false; // because students selected
                radioButtonSelectedStuTeaGroup.Enabled = false;
            }

            if (pSel == 4)
            {
                radioButtonAllStuTea.Enabled = true;
                radioButtonSelectedStuTea.Enabled = true;
                radioButtonSelectedStuTeaGroup.Enabled = false;
            }
        }

        /// <summary>
        /// The value is kept in gCourseSel because SetEneabled reads it again on Load and on every
        /// check change. Call this before the form is shown, or SetEneabled will use the default
        /// value of 0.
        /// </summary>
        public void SetCourseSel(int pSel)
        {
            // The value is stored before any branch, so an out-of-range value is still recorded.
            // That value changes no Enabled states here, and SetEneabled treats it as "not 2".
            gCourseSel = pSel;

            // Values 0 and 1 give identical enabled states in this method.
            if (pSel == 0)
            {
                this.checkBoxCourseInfo.Enabled = true;
                this.radioButtonAllCourse.Enabled = true;
                this.radioButtonSelectedCourse.Enabled = false;
            }
            if (pSel == 1)
            {
                this.checkBoxCourseInfo.Enabled = true;
                this.radioButtonAllCourse.Enabled = true;
                this.radioButtonSelectedCourse.Enabled = false;
            }
            if (pSel == 2)
            {
                this.checkBoxCourseInfo.Enabled = true;
                this.radioButtonAllCourse.Enabled = true;
                this.radioButtonSelectedCourse.Enabled = true;
            }
        }

        /// <summary>
        /// The item order is the meaning of the index. 0 is the localized "none" entry, followed by
        /// the single quotes and then the bracket pairs. Adding or reordering items shifts what a
        /// stored index selects. An index outside -1 to 6 makes ComboBox.SelectedIndex throw, and
        /// -1 leaves nothing selected.
        /// </summary>
        public void SetQouteNo(int No)
        {
            // Clearing first means a repeated call rebuilds the list instead of appending a second
            // set of entries.
            comboBoxQoute.Items.Clear();
            comboBoxQoute.Items.Add(GetLocText("FrmReportStuTeaExport_QouteNone"));
            comboBoxQoute.Items.Add("\"");
            comboBoxQoute.Items.Add("'");
            comboBoxQoute.Items.Add("( )");
            comboBoxQoute.Items.Add("[ ]");
            comboBoxQoute.Items.Add("{ }");
            comboBoxQoute.Items.Add("< >");
            // Example: No = 1 selects the double quote, and No = 3 selects "( )".
            comboBoxQoute.SelectedIndex = No;
        }

        #endregion

        #region Language


        /// <summary>
        /// Replaces every placeholder text from the designer. The person-scope texts and the
        /// caption depend on the record type, so DoInit sets those instead.
        /// </summary>
        public override void UpdateLocalizedText()
        {

            // GetLocText looks up each text by a key made of the form name and the control name.
            groupBoxSelection.Text = GetLocText("FrmReportStuTeaExport_groupBoxSelection");
            groupBoxDateTime.Text = GetLocText("FrmReportStuTeaExport_groupBoxDateTime");
            groupBoxFileName.Text = GetLocText("FrmReportStuTeaExport_groupBoxFileName");
            groupBoxFormat.Text = GetLocText("FrmReportStuTeaExport_groupBoxFormat");
            buttonBrowse.Text = GetLocText("FrmReportStuTeaExport_buttonBrowse");
            buttonOK.Text = GetLocText("FrmReportStuTeaExport_buttonOK");
            buttonCancel.Text = GetLocText("FrmReportStuTeaExport_buttonCancel");
            buttonHelp.Text = GetLocText("FrmReportStuTeaExport_buttonHelp");

            checkBoxCourseInfo.Text = GetLocText("FrmReportStuTeaExport_checkBoxCourseInfo");
            radioButtonAllCourse.Text = GetLocText("FrmReportStuTeaExport_radioButtonAllCourse");
            radioButtonSelectedCourse.Text = GetLocText("FrmReportStuTeaExport_radioButtonSelectedCourse");

            checkBoxLessonInfo.Text = GetLocText("FrmReportStuTeaExport_checkBoxLessonInfo");
            radioButtonAllLesson.Text = GetLocText("FrmReportStuTeaExport_radioButtonAllLesson");
            radioButtonHeldLesson.Text = GetLocText("FrmReportStuTeaExport_radioButtonHeldLesson");
            radioButtonEnrolledLesson.Text = GetLocText("FrmReportStuTeaExport_radioButtonEnrolledLesson");
            radioButtonEnrolledHeldLesson.Text = GetLocText("FrmReportStuTeaExport_radioButtonEnrolledHeldLesson");
            radioButtonAbsenceLesson.Text = GetLocText("FrmReportStuTeaExport_radioButtonAbsenceLesson");

            checkBoxEventInfo.Text = GetLocText("FrmReportStuTeaExport_checkBoxEventInfo");

            radioButtonRegionalSetting.Text = GetLocText("FrmReportStuTeaExport_radioButtonRegionalSetting");
            radioButtonInternalSetting.Text = GetLocText("FrmReportStuTeaExport_radioButtonInternalSetting");

            labelQoute.Text = GetLocText("FrmReportStuTeaExport_labelQoute");
            labelSeperator.Text = GetLocText("FrmReportStuTeaExport_labelSeperator");
            checkBoxColHead.Text = GetLocText("FrmReportStuTeaExport_checkBoxColHead");

        }

        /// <summary>
        /// Stores the record type, which picks the caption, the option texts and the key under
        /// which the window position is loaded and saved. Call it before the form is shown, because
        /// Load and Closing both read gScreenType.
        /// </summary>
        public void DoInit(StuTeaRecordType pRecordType)
        {
            // Every value other than Student takes the teacher branch, including the enum default
            // when DoInit is never called.
            gScreenType = pRecordType;
            if (gScreenType == StuTeaRecordType.Student)
            {
                radioButtonAllStuTea.Text = GetLocText("FrmReportStuTeaExport_radioButtonAllStu");
                radioButtonSelectedStuTea.Text = GetLocText("FrmReportStuTeaExport_radioButtonSelectedStu");
                radioButtonSelectedStuTeaGroup.Text = GetLocText("FrmReportStuTeaExport_radioButtonSelectedStuGroup");
                Text = GetLocText("FrmReportStuTeaExport_CaptionStudent");
                // The Help button reads this keyword, so the help topic depends on which branch
                // ran.
                helpProviderMain.SetHelpKeyword(this, "/Report_Student_Settings_NCM.htm");
            }
            else
            {
                // This branch registers no help keyword, so the Help button uses whatever keyword
                // helpProviderMain already holds for this form.
                radioButtonAllStuTea.Text = GetLocText("FrmReportStuTeaExport_radioButtonAllTea");
                radioButtonSelectedStuTea.Text = GetLocText("FrmReportStuTeaExport_radioButtonSelectedTea");
                radioButtonSelectedStuTeaGroup.Text = GetLocText("FrmReportStuTeaExport_radioButtonSelectedTeaGroup");
                Text = GetLocText("FrmReportStuTeaExport_CaptionTeacher");
            }

        }

        #endregion

        #region Window location

        /// <summary>
        /// SetEneabled runs here so the first layout matches the designer's check states and the
        /// gCourseSel set beforehand. The designer values alone leave the lesson and course options
        /// enabled.
        /// </summary>
        private void FrmReportStuTeaExport_Load(object sender, System.EventArgs e)
        {
            // The enabled states are set before the position is restored, so the dialog appears
            // with its final layout. The position call does not touch the option controls.
            SetEneabled();
            // Students and teachers use separate keys, so each variant of the dialog remembers its
            // own position.
            if (gScreenType == StuTeaRecordType.Student)
                NCS_UserConfig.GetWindowLocation("ReportStudentOption", this);
            else
                NCS_UserConfig.GetWindowLocation("ReportTeacherOption", this);

        }

        /// <summary>
        /// This runs for OK, Cancel and the close box alike, so the position is saved however the
        /// dialog is left.
        /// </summary>
        private void FrmReportStuTeaExport_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // e.Cancel is left untouched, so closing always goes ahead after the position is
            // saved.
            if (gScreenType == StuTeaRecordType.Student)
                NCS_UserConfig.SetWindowLocation("ReportStudentOption", this);
            else
                NCS_UserConfig.SetWindowLocation("ReportTeacherOption", this);
        }

        #endregion
    }
}
