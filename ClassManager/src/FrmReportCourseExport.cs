/*
 * A dialog that gathers options for exporting course data to a text file: which courses, lessons,
 * students and events to include, the date and time format, the quote and separator characters,
 * the column header flag and the target path. Most option controls are public so the code that
 * opens the form can read the choices after it closes. OK and Cancel only close the form, and each
 * button's DialogResult tells the caller which one was used. The quote combo box gets its items
 * only from SetQouteNo. SetEneabled keeps the sub-options enabled only while their parent check
 * boxes are ticked, and the window position is restored on load and saved on closing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ClassManager
{
	/// <summary>
	/// Export to textfile
	/// </summary>
	public class FrmReportCourseExport : FrmBaseMain
	{
		private System.Windows.Forms.GroupBox groupBoxFormat;
		private System.Windows.Forms.Label labelQoute;
		public System.Windows.Forms.ComboBox comboBoxQoute;
		public System.Windows.Forms.CheckBox checkBoxColHead;
		private System.Windows.Forms.Label labelSeperator;
		private System.Windows.Forms.GroupBox groupBoxDateTime;
		public System.Windows.Forms.RadioButton radioButtonInternalSetting;
		public System.Windows.Forms.RadioButton radioButtonRegionalSetting;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.GroupBox groupBoxFileName;
		private System.Windows.Forms.Button buttonBrowse;
		public System.Windows.Forms.TextBox textBoxExportFile;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.GroupBox groupBoxSelection;
		public System.Windows.Forms.CheckBox checkBoxEventInfo;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.CheckBox checkBoxLessonInfo;
		public System.Windows.Forms.RadioButton radioButtonAllLesson;
		public System.Windows.Forms.RadioButton radioButtonHeldLesson;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.SaveFileDialog saveFileDialogExport;
		public System.Windows.Forms.CheckBox checkBoxStudentInfo;
		public System.Windows.Forms.RadioButton radioButtonNotHeldLesson;
		public System.Windows.Forms.RadioButton radioButtonSelectedCourseGroup;
		public System.Windows.Forms.RadioButton radioButtonAllCourse;
		public System.Windows.Forms.RadioButton radioButtonSelectedCourse;
		private System.Windows.Forms.Panel panel2;
		public System.Windows.Forms.RadioButton radioButtonAllStudent;
		public System.Windows.Forms.RadioButton radioButtonAtten;
		public System.Windows.Forms.RadioButton radioButtonNotAtten;
		public System.Windows.Forms.TextBox textBoxSeperator;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Shared configuration object, used only to restore and store this window's position under
		/// the "ReportCourseOption" key.
		/// </summary>
		private UserConfig ZENDAVO_UserConfig = UserConfig.GetInstance();

		/// <summary>
		/// Helper whose CheckValidTextKey decides which keystrokes the separator and file name
		/// boxes accept.
		/// </summary>
		private ClassManagerTool Cst = new  ClassManagerTool();

		public FrmReportCourseExport()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReportCourseExport));
			this.groupBoxFormat = new System.Windows.Forms.GroupBox();
			this.labelQoute = new System.Windows.Forms.Label();
			this.comboBoxQoute = new System.Windows.Forms.ComboBox();
			this.checkBoxColHead = new System.Windows.Forms.CheckBox();
			this.textBoxSeperator = new System.Windows.Forms.TextBox();
			this.labelSeperator = new System.Windows.Forms.Label();
			this.groupBoxDateTime = new System.Windows.Forms.GroupBox();
			this.radioButtonInternalSetting = new System.Windows.Forms.RadioButton();
			this.radioButtonRegionalSetting = new System.Windows.Forms.RadioButton();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.groupBoxFileName = new System.Windows.Forms.GroupBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.textBoxExportFile = new System.Windows.Forms.TextBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxSelection = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioButtonNotAtten = new System.Windows.Forms.RadioButton();
			this.radioButtonAtten = new System.Windows.Forms.RadioButton();
			this.radioButtonAllStudent = new System.Windows.Forms.RadioButton();
			this.checkBoxStudentInfo = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.checkBoxLessonInfo = new System.Windows.Forms.CheckBox();
			this.radioButtonAllLesson = new System.Windows.Forms.RadioButton();
			this.radioButtonHeldLesson = new System.Windows.Forms.RadioButton();
			this.radioButtonNotHeldLesson = new System.Windows.Forms.RadioButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.radioButtonSelectedCourseGroup = new System.Windows.Forms.RadioButton();
			this.radioButtonAllCourse = new System.Windows.Forms.RadioButton();
			this.radioButtonSelectedCourse = new System.Windows.Forms.RadioButton();
			this.checkBoxEventInfo = new System.Windows.Forms.CheckBox();
			this.saveFileDialogExport = new System.Windows.Forms.SaveFileDialog();
			this.groupBoxFormat.SuspendLayout();
			this.groupBoxDateTime.SuspendLayout();
			this.groupBoxFileName.SuspendLayout();
			this.groupBoxSelection.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxFormat
			// 
			this.groupBoxFormat.Controls.Add(this.labelQoute);
			this.groupBoxFormat.Controls.Add(this.comboBoxQoute);
			this.groupBoxFormat.Controls.Add(this.checkBoxColHead);
			this.groupBoxFormat.Controls.Add(this.textBoxSeperator);
			this.groupBoxFormat.Controls.Add(this.labelSeperator);
			this.groupBoxFormat.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxFormat.Location = new System.Drawing.Point(8, 336);
			this.groupBoxFormat.Name = "groupBoxFormat";
			this.groupBoxFormat.Size = new System.Drawing.Size(360, 88);
			this.groupBoxFormat.TabIndex = 20;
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
			// groupBoxDateTime
			// 
			this.groupBoxDateTime.Controls.Add(this.radioButtonInternalSetting);
			this.groupBoxDateTime.Controls.Add(this.radioButtonRegionalSetting);
			this.groupBoxDateTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxDateTime.Location = new System.Drawing.Point(8, 264);
			this.groupBoxDateTime.Name = "groupBoxDateTime";
			this.groupBoxDateTime.Size = new System.Drawing.Size(360, 64);
			this.groupBoxDateTime.TabIndex = 19;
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
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.Location = new System.Drawing.Point(88, 496);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 24);
			this.buttonOK.TabIndex = 23;
			this.buttonOK.Text = "Q OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonHelp.Location = new System.Drawing.Point(280, 496);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(88, 24);
			this.buttonHelp.TabIndex = 22;
			this.buttonHelp.Text = "Q Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// groupBoxFileName
			// 
			this.groupBoxFileName.Controls.Add(this.buttonBrowse);
			this.groupBoxFileName.Controls.Add(this.textBoxExportFile);
			this.groupBoxFileName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxFileName.Location = new System.Drawing.Point(8, 432);
			this.groupBoxFileName.Name = "groupBoxFileName";
			this.groupBoxFileName.Size = new System.Drawing.Size(360, 56);
			this.groupBoxFileName.TabIndex = 21;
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
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(184, 496);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 24);
			this.buttonCancel.TabIndex = 24;
			this.buttonCancel.Text = "Q Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// groupBoxSelection
			// 
			this.groupBoxSelection.Controls.Add(this.panel2);
			this.groupBoxSelection.Controls.Add(this.panel1);
			this.groupBoxSelection.Controls.Add(this.panel3);
			this.groupBoxSelection.Controls.Add(this.checkBoxEventInfo);
			this.groupBoxSelection.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxSelection.Location = new System.Drawing.Point(8, 8);
			this.groupBoxSelection.Name = "groupBoxSelection";
			this.groupBoxSelection.Size = new System.Drawing.Size(360, 248);
			this.groupBoxSelection.TabIndex = 18;
			this.groupBoxSelection.TabStop = false;
			this.groupBoxSelection.Text = "Q Export Selection";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.radioButtonNotAtten);
			this.panel2.Controls.Add(this.radioButtonAtten);
			this.panel2.Controls.Add(this.radioButtonAllStudent);
			this.panel2.Controls.Add(this.checkBoxStudentInfo);
			this.panel2.Location = new System.Drawing.Point(40, 152);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(320, 64);
			this.panel2.TabIndex = 20;
			// 
			// radioButtonNotAtten
			// 
			this.radioButtonNotAtten.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonNotAtten.Location = new System.Drawing.Point(8, 48);
			this.radioButtonNotAtten.Name = "radioButtonNotAtten";
			this.radioButtonNotAtten.Size = new System.Drawing.Size(304, 16);
			this.radioButtonNotAtten.TabIndex = 22;
			this.radioButtonNotAtten.Text = "Q Not Attendance";
			// 
			// radioButtonAtten
			// 
			this.radioButtonAtten.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonAtten.Location = new System.Drawing.Point(8, 32);
			this.radioButtonAtten.Name = "radioButtonAtten";
			this.radioButtonAtten.Size = new System.Drawing.Size(304, 16);
			this.radioButtonAtten.TabIndex = 21;
			this.radioButtonAtten.Text = "Q Attendance";
			// 
			// radioButtonAllStudent
			// 
			this.radioButtonAllStudent.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonAllStudent.Location = new System.Drawing.Point(8, 16);
			this.radioButtonAllStudent.Name = "radioButtonAllStudent";
			this.radioButtonAllStudent.Size = new System.Drawing.Size(304, 16);
			this.radioButtonAllStudent.TabIndex = 20;
			this.radioButtonAllStudent.Text = "Q All";
			// 
			// checkBoxStudentInfo
			// 
			this.checkBoxStudentInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxStudentInfo.Location = new System.Drawing.Point(8, 0);
			this.checkBoxStudentInfo.Name = "checkBoxStudentInfo";
			this.checkBoxStudentInfo.Size = new System.Drawing.Size(304, 16);
			this.checkBoxStudentInfo.TabIndex = 19;
			this.checkBoxStudentInfo.Text = "Q Student information";
			this.checkBoxStudentInfo.CheckedChanged += new System.EventHandler(this.checkBoxStudentInfo_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.checkBoxLessonInfo);
			this.panel1.Controls.Add(this.radioButtonAllLesson);
			this.panel1.Controls.Add(this.radioButtonHeldLesson);
			this.panel1.Controls.Add(this.radioButtonNotHeldLesson);
			this.panel1.Location = new System.Drawing.Point(24, 72);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(312, 72);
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
			this.radioButtonAllLesson.Text = "Q All";
			// 
			// radioButtonHeldLesson
			// 
			this.radioButtonHeldLesson.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonHeldLesson.Location = new System.Drawing.Point(8, 40);
			this.radioButtonHeldLesson.Name = "radioButtonHeldLesson";
			this.radioButtonHeldLesson.Size = new System.Drawing.Size(296, 16);
			this.radioButtonHeldLesson.TabIndex = 15;
			this.radioButtonHeldLesson.Text = "Q Held";
			// 
			// radioButtonNotHeldLesson
			// 
			this.radioButtonNotHeldLesson.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonNotHeldLesson.Location = new System.Drawing.Point(8, 56);
			this.radioButtonNotHeldLesson.Name = "radioButtonNotHeldLesson";
			this.radioButtonNotHeldLesson.Size = new System.Drawing.Size(296, 16);
			this.radioButtonNotHeldLesson.TabIndex = 16;
			this.radioButtonNotHeldLesson.Text = "Q Not held";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.radioButtonSelectedCourseGroup);
			this.panel3.Controls.Add(this.radioButtonAllCourse);
			this.panel3.Controls.Add(this.radioButtonSelectedCourse);
			this.panel3.Location = new System.Drawing.Point(8, 16);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(344, 56);
			this.panel3.TabIndex = 18;
			// 
			// radioButtonSelectedCourseGroup
			// 
			this.radioButtonSelectedCourseGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonSelectedCourseGroup.Location = new System.Drawing.Point(8, 40);
			this.radioButtonSelectedCourseGroup.Name = "radioButtonSelectedCourseGroup";
			this.radioButtonSelectedCourseGroup.Size = new System.Drawing.Size(328, 16);
			this.radioButtonSelectedCourseGroup.TabIndex = 19;
			this.radioButtonSelectedCourseGroup.Text = "Q Selected Course group";
			// 
			// radioButtonAllCourse
			// 
			this.radioButtonAllCourse.Checked = true;
			this.radioButtonAllCourse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonAllCourse.Location = new System.Drawing.Point(8, 8);
			this.radioButtonAllCourse.Name = "radioButtonAllCourse";
			this.radioButtonAllCourse.Size = new System.Drawing.Size(328, 16);
			this.radioButtonAllCourse.TabIndex = 2;
			this.radioButtonAllCourse.TabStop = true;
			this.radioButtonAllCourse.Text = "Q All Courses";
			// 
			// radioButtonSelectedCourse
			// 
			this.radioButtonSelectedCourse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonSelectedCourse.Location = new System.Drawing.Point(8, 24);
			this.radioButtonSelectedCourse.Name = "radioButtonSelectedCourse";
			this.radioButtonSelectedCourse.Size = new System.Drawing.Size(328, 16);
			this.radioButtonSelectedCourse.TabIndex = 3;
			this.radioButtonSelectedCourse.Text = "Q Selected Course";
			// 
			// checkBoxEventInfo
			// 
			this.checkBoxEventInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxEventInfo.Location = new System.Drawing.Point(48, 224);
			this.checkBoxEventInfo.Name = "checkBoxEventInfo";
			this.checkBoxEventInfo.Size = new System.Drawing.Size(304, 16);
			this.checkBoxEventInfo.TabIndex = 6;
			this.checkBoxEventInfo.Text = "Q Events to lessons";
			// 
			// FrmReportCourseExport
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(374, 526);
			this.Controls.Add(this.groupBoxFormat);
			this.Controls.Add(this.groupBoxDateTime);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.groupBoxFileName);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.groupBoxSelection);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmReportCourseExport";
			this.Load += new System.EventHandler(this.FrmReportCourseExport_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmReportCourseExport_Closing);
			this.groupBoxFormat.ResumeLayout(false);
			this.groupBoxFormat.PerformLayout();
			this.groupBoxDateTime.ResumeLayout(false);
			this.groupBoxFileName.ResumeLayout(false);
			this.groupBoxFileName.PerformLayout();
			this.groupBoxSelection.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Browse for filename
		/// </summary>
		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			// The path is copied only when the dialog returns OK, so cancelling the browse dialog
			// keeps whatever path was already typed.
			DialogResult Res = saveFileDialogExport.ShowDialog();
			if (Res == DialogResult.OK) 
				textBoxExportFile.Text = saveFileDialogExport.FileName;
		}

		/// <summary>
		/// No export runs here; buttonOK's DialogResult is OK, so closing through this button
		/// leaves the form's result as OK for the caller to check.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Opens the help file from the base form's help provider at the topic keyword registered
		/// for this form.
		/// </summary>
		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, helpProviderMain.HelpNamespace, HelpNavigator.Topic, helpProviderMain.GetHelpKeyword(this));
		}

		/// <summary>
		/// Selecting all on entry means the first keystroke replaces the whole separator, for
		/// example ";" becomes ",".
		/// </summary>
		private void textBoxSeperator_Enter(object sender, System.EventArgs e)
		{
			textBoxSeperator.SelectAll();
		}

		/// <summary>
		/// Setting Handled to true drops the keystroke, so every character for which
		/// CheckValidTextKey returns true never reaches the text box.
		/// </summary>
		private void textBoxSeperator_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = Cst.CheckValidTextKey(e.KeyChar);
		}

		private void textBoxExportFile_Enter(object sender, System.EventArgs e)
		{
			textBoxExportFile.SelectAll();
		}

		private void textBoxExportFile_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = Cst.CheckValidTextKey(e.KeyChar);
		}

		/// <summary>
		/// Both parent check boxes share one enabling rule, so either change re-runs the full
		/// check.
		/// </summary>
		private void checkBoxLessonInfo_CheckedChanged(object sender, System.EventArgs e)
		{
			SetEneabled();
		}

		private void checkBoxStudentInfo_CheckedChanged(object sender, System.EventArgs e)
		{
			SetEneabled();
		}
		
		/// <summary>
		/// Attendance radios need both lesson and student information ticked, while lesson radios
		/// and the student and event check boxes need only lesson information. For example, with
		/// lessons unticked and students ticked, everything below lessons is disabled.
		/// </summary>
		private void SetEneabled()
		{
			if(checkBoxStudentInfo.Checked && checkBoxLessonInfo.Checked)
			{
				radioButtonAllStudent.Enabled = true;
				radioButtonAtten.Enabled = true;
				radioButtonNotAtten.Enabled = true;
			}
			else
			{
				radioButtonAllStudent.Enabled = false;
				radioButtonAtten.Enabled = false;
				radioButtonNotAtten.Enabled = false;
			}

			// Disabling the student and event check boxes does not clear them, so their Checked
			// values can stay true while lesson information is off.
			if(checkBoxLessonInfo.Checked)
			{
				radioButtonAllLesson.Enabled = true;
				radioButtonHeldLesson.Enabled = true;
				radioButtonNotHeldLesson.Enabled = true;
				checkBoxStudentInfo.Enabled = true;
				checkBoxEventInfo.Enabled = true;			
			}
			else
			{
				radioButtonAllLesson.Enabled = false;
				radioButtonHeldLesson.Enabled = false;
				radioButtonNotHeldLesson.Enabled = false;
				checkBoxStudentInfo.Enabled = false;
				checkBoxEventInfo.Enabled = false;	
			}

		}
		/// <summary>
		/// Set the Qoute Usage
		/// </summary>
		public void SetQouteNo(int No)
		{
			// Clearing first keeps repeated calls from adding the seven entries again.
			comboBoxQoute.Items.Clear();
			// Index 0 is the localized "no quote" text, and indices 1 to 6 are the quote marks and
			// bracket pairs in this order. No must fall in 0..6 or -1 (-1 means no selection);
			// SetQouteNo(1) selects the double quote.
			comboBoxQoute.Items.Add(GetLocText("FrmReportStuTeaExport_QouteNone"));
			comboBoxQoute.Items.Add("\"");
			comboBoxQoute.Items.Add("'");
			comboBoxQoute.Items.Add("( )");
			comboBoxQoute.Items.Add("[ ]");
			comboBoxQoute.Items.Add("{ }");
			comboBoxQoute.Items.Add("< >");
			comboBoxQoute.SelectedIndex = No;
		}

		/// <summary>
		/// Replaces the designer's "Q"-prefixed placeholder captions with localized text, one
		/// resource key per control.
		/// </summary>
		public override void UpdateLocalizedText()
		{
			this.Text = GetLocText("FrmReportCourseExport_Caption");
			groupBoxSelection.Text = GetLocText("FrmReportCourseExport_groupBoxSelection"); 
			groupBoxDateTime.Text = GetLocText("FrmReportCourseExport_groupBoxDateTime"); 
			groupBoxFormat.Text = GetLocText("FrmReportCourseExport_groupBoxFormat"); 
			groupBoxFileName.Text = GetLocText("FrmReportCourseExport_groupBoxFileName"); 
			radioButtonAllCourse.Text = GetLocText("FrmReportCourseExport_radioButtonAllCourse");
			radioButtonSelectedCourse.Text = GetLocText("FrmReportCourseExport_radioButtonSelectedCourse");
			radioButtonSelectedCourseGroup.Text = GetLocText("FrmReportCourseExport_radioButtonSelectedCourseGroup");
			checkBoxLessonInfo.Text = GetLocText("FrmReportCourseExport_checkBoxLessonInfo");
			radioButtonAllLesson.Text = GetLocText("FrmReportCourseExport_radioButtonAllLesson");
			radioButtonHeldLesson.Text = GetLocText("FrmReportCourseExport_radioButtonHeldLesson");
			radioButtonNotHeldLesson.Text = GetLocText("FrmReportCourseExport_radioButtonNotHeldLesson");
			checkBoxStudentInfo.Text = GetLocText("FrmReportCourseExport_checkBoxStudentInfo");
			radioButtonAllStudent.Text = GetLocText("FrmReportCourseExport_radioButtonAllStudent");
			radioButtonAtten.Text = GetLocText("FrmReportCourseExport_radioButtonAtten");
			radioButtonNotAtten.Text = GetLocText("FrmReportCourseExport_radioButtonNotAtten");
			checkBoxEventInfo.Text = GetLocText("FrmReportCourseExport_checkBoxEventInfo");
			radioButtonRegionalSetting.Text = GetLocText("FrmReportCourseExport_radioButtonRegionalSetting");
			radioButtonInternalSetting.Text = GetLocText("FrmReportCourseExport_radioButtonInternalSetting");
			labelQoute.Text = GetLocText("FrmReportCourseExport_labelQoute");
			labelSeperator.Text = GetLocText("FrmReportCourseExport_labelSeperator");
			checkBoxColHead.Text = GetLocText("FrmReportCourseExport_checkBoxColHead");
			buttonBrowse.Text = GetLocText("FrmReportCourseExport_buttonBrowse");
			buttonOK.Text = GetLocText("FrmReportCourseExport_buttonOK");
			buttonCancel.Text = GetLocText("FrmReportCourseExport_buttonCancel");
			buttonHelp.Text = GetLocText("FrmReportCourseExport_buttonHelp");
		}

		private void FrmReportCourseExport_Load(object sender, System.EventArgs e)
		{
			// Runs once at load because CheckedChanged fires only on a change, and both parent
			// boxes start unticked, so the sub-options start disabled.
			SetEneabled();
			ZENDAVO_UserConfig.GetWindowLocation("ReportCourseOption",this);
		}

		private void FrmReportCourseExport_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Uses the same key as the load handler, so the saved position is the one restored the
			// next time the form opens.
			ZENDAVO_UserConfig.SetWindowLocation("ReportCourseOption",this);
		}

	}
}
