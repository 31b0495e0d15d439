/*
 * Lays out one row per ImportType, each with a tick box, a path box and a Browse button, and hands
 * the ticked rows to the owner's handler. Browse fills in a row's path and ticks it. Import all
 * walks the rows from first to last and stops at the first row the handler rejects. The three
 * control arrays share one row index, which is also the ImportType value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClassManager
{
	/// <summary>
	/// Imports several files in one go: a row for each ImportType (tick, file, Browse). Import all
	/// raises Event_DoEvent (event 1) for each ticked row in ImportType order; the owner does the
	/// import and returns whether every line of the file went in.
	/// </summary>
	public class FrmImportWizard : FrmBaseMain
	{
		private System.Windows.Forms.GroupBox groupBoxImport;
		private System.Windows.Forms.CheckBox checkBoxClassRoom;
		private System.Windows.Forms.CheckBox checkBoxTeacher;
		private System.Windows.Forms.CheckBox checkBoxTeacherGroup;
		private System.Windows.Forms.CheckBox checkBoxStudent;
		private System.Windows.Forms.CheckBox checkBoxStudentGroup;
		private System.Windows.Forms.CheckBox checkBoxCourse;
		private System.Windows.Forms.CheckBox checkBoxCourseMember;
		private System.Windows.Forms.CheckBox checkBoxLesson;
		private System.Windows.Forms.Button buttonImportAll;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.OpenFileDialog openFileDialog;

		// One entry a row, indexed by ImportType.
		private System.Windows.Forms.CheckBox[] checkBoxType;
		/// <summary>
		/// Built in InitializeComponent with checkBoxType.Length entries. The order of the tick
		/// boxes there must match the ImportType order, because names and event arguments use the
		/// cast of the row index.
		/// </summary>
		private System.Windows.Forms.TextBox[] textBoxFile;
		private System.Windows.Forms.Button[] buttonBrowse;

		/// <summary>
		/// Raised with code 1, the row's ImportType and the trimmed path. A false return ends the
		/// current Import all run.
		/// </summary>
		public event ImportWizard_DoEvent Event_DoEvent;

		public FrmImportWizard()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxImport = new System.Windows.Forms.GroupBox();
			this.checkBoxClassRoom = new System.Windows.Forms.CheckBox();
			this.checkBoxTeacher = new System.Windows.Forms.CheckBox();
			this.checkBoxTeacherGroup = new System.Windows.Forms.CheckBox();
			this.checkBoxStudent = new System.Windows.Forms.CheckBox();
			this.checkBoxStudentGroup = new System.Windows.Forms.CheckBox();
			this.checkBoxCourse = new System.Windows.Forms.CheckBox();
			this.checkBoxCourseMember = new System.Windows.Forms.CheckBox();
			this.checkBoxLesson = new System.Windows.Forms.CheckBox();
			this.buttonImportAll = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.groupBoxImport.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxImport: a row for each ImportType
			// 
			this.checkBoxType = new System.Windows.Forms.CheckBox[] {
				this.checkBoxClassRoom, this.checkBoxTeacher, this.checkBoxTeacherGroup, this.checkBoxStudent,
				this.checkBoxStudentGroup, this.checkBoxCourse, this.checkBoxCourseMember, this.checkBoxLesson};
			this.textBoxFile = new System.Windows.Forms.TextBox[checkBoxType.Length];
			this.buttonBrowse = new System.Windows.Forms.Button[checkBoxType.Length];
			for (int i = 0; i < checkBoxType.Length; i++)
			{
				int y = 20 + i * 28;
				this.checkBoxType[i].Location = new System.Drawing.Point(8, y);
				this.checkBoxType[i].Name = "checkBox" + ((ImportType) i).ToString();
				this.checkBoxType[i].Size = new System.Drawing.Size(128, 24);
				this.checkBoxType[i].TabIndex = i * 3;
				this.textBoxFile[i] = new System.Windows.Forms.TextBox();
				this.textBoxFile[i].Location = new System.Drawing.Point(140, y + 2);
				this.textBoxFile[i].Name = "textBoxFile" + ((ImportType) i).ToString();
				this.textBoxFile[i].Size = new System.Drawing.Size(248, 20);
				this.textBoxFile[i].TabIndex = i * 3 + 1;
				this.buttonBrowse[i] = new System.Windows.Forms.Button();
				this.buttonBrowse[i].Location = new System.Drawing.Point(396, y);
				this.buttonBrowse[i].Name = "buttonBrowse" + ((ImportType) i).ToString();
				this.buttonBrowse[i].Size = new System.Drawing.Size(88, 24);
				this.buttonBrowse[i].TabIndex = i * 3 + 2;
				this.buttonBrowse[i].Tag = i;
				this.buttonBrowse[i].Click += new System.EventHandler(this.buttonBrowse_Click);
				this.groupBoxImport.Controls.Add(this.checkBoxType[i]);
				this.groupBoxImport.Controls.Add(this.textBoxFile[i]);
				this.groupBoxImport.Controls.Add(this.buttonBrowse[i]);
			}
			this.groupBoxImport.Location = new System.Drawing.Point(8, 8);
			this.groupBoxImport.Name = "groupBoxImport";
			this.groupBoxImport.Size = new System.Drawing.Size(496, 248);
			this.groupBoxImport.TabIndex = 0;
			this.groupBoxImport.TabStop = false;
			// 
			// buttonImportAll
			// 
			this.buttonImportAll.Location = new System.Drawing.Point(224, 264);
			this.buttonImportAll.Name = "buttonImportAll";
			this.buttonImportAll.Size = new System.Drawing.Size(88, 24);
			this.buttonImportAll.TabIndex = 1;
			this.buttonImportAll.Click += new System.EventHandler(this.buttonImportAll_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(320, 264);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(88, 24);
			this.buttonClose.TabIndex = 2;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(416, 264);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(88, 24);
			this.buttonHelp.TabIndex = 3;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// FrmImportWizard
			// 
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(512, 296);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBoxImport,
																		  this.buttonImportAll,
																		  this.buttonClose,
																		  this.buttonHelp});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmImportWizard";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.groupBoxImport.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public override void UpdateLocalizedText()
		{
			Text = GetLocText("FrmImportWizard_Caption");
			groupBoxImport.Text = GetLocText("FrmImportWizard_groupBoxImport");
			for (int i = 0; i < checkBoxType.Length; i++)
			{
				// The key comes from the Name set in InitializeComponent, "checkBox" plus the
				// ImportType name. Renaming an ImportType member therefore changes the text key
				// this looks up.
				checkBoxType[i].Text = GetLocText("FrmImportWizard_" + checkBoxType[i].Name);
				buttonBrowse[i].Text = GetLocText("FrmImportWizard_buttonBrowse");
			}
			buttonImportAll.Text = GetLocText("FrmImportWizard_buttonImportAll");
			buttonClose.Text = GetLocText("FrmImportWizard_buttonClose");
			buttonHelp.Text = GetLocText("FrmImportWizard_buttonHelp");
		}

		/// <summary>
		/// Picks the file of one row and ticks the row.
		/// </summary>
		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			// Tag holds the boxed int row set in InitializeComponent, so the unboxing cast needs
			// an int there.
			int Row = (int) ((Button) sender).Tag;
			openFileDialog.Title = checkBoxType[Row].Text;
			// The dialog starts from the row's current path. Cancelling leaves both the path and
			// the tick as they were.
			openFileDialog.FileName = textBoxFile[Row].Text;
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				textBoxFile[Row].Text = openFileDialog.FileName;
				checkBoxType[Row].Checked = true;
			}
		}

		/// <summary>
		/// Imports the ticked rows that name a file, in ImportType order. A row whose import did
		/// not take every line stops the run and stays ticked, since later kinds build on the
		/// earlier ones (members on courses, lessons on rooms and teachers); done rows are unticked.
		/// </summary>
		private void buttonImportAll_Click(object sender, System.EventArgs e)
		{
			// With no subscriber the method returns at once, and every tick stays as it is.
			if (Event_DoEvent == null) return;
			for (int i = 0; i < checkBoxType.Length; i++)
			{
				// A ticked row whose path is empty or only spaces is skipped and stays ticked.
				if (!checkBoxType[i].Checked || textBoxFile[i].Text.Trim().Length == 0) continue;
				// Example: rows 0 and 3 are ticked. The handler returns true for row 0, so row 0
				// is unticked. It returns false for row 3, so row 3 stays ticked and later rows
				// are not tried. A second click resumes at row 3.
				if (!Event_DoEvent(1, (ImportType) i, textBoxFile[i].Text.Trim())) break;
				checkBoxType[i].Checked = false;
			}
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, helpProviderMain.HelpNamespace);
		}
	}
}
