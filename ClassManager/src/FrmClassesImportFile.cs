/*
 * Loads a text file that pairs course keys with member keys. It previews how each row resolves
 * against the courses, students, teachers and groups in the data layer, then writes new
 * memberships per course inside a database transaction. DoInit runs first: it stores the caller's
 * student, teacher and period lists, reads courses and groups, and sets the key width used for
 * parsing. ReadImportFile fills ArImpList; UpdateListView resolves and classifies the rows and
 * appends rows for current members the file leaves out; DoImport commits, drops finished rows and
 * rebuilds the view. Calling DoImport(string) before showing the form makes the Load handler run
 * the whole import unattended.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DWListViewSort;

namespace ClassManager
{
    /// <summary>
    /// Summary description for FrmClassesImportFile.
    /// </summary>
    public class FrmClassesImportFile : FrmBaseMain
    {
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonImportAll;
        private System.Windows.Forms.Button buttonOpenFileDialog;
        /// <summary>
        /// Sortable list whose items each carry their ImpClasses record in Tag;
        /// menuItemExclude_Click maps a selected row back to ArImpList through that Tag.
        /// </summary>
        private DWListViewSort.ListViewSort listViewImport;
        private System.Windows.Forms.GroupBox groupBoxFormat;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.StatusBar statusBarImport;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        /// <summary>
        /// The three labels show the expected line layout; DoInit fills their text once the key
        /// width is known.
        /// </summary>
        private System.Windows.Forms.Label labelCourseAltKey;
        private System.Windows.Forms.Label labelMemberAltKey;
        private System.Windows.Forms.Label labelIsMainTeacher;
        private System.Windows.Forms.ContextMenu contextMenuGrid;
        private System.Windows.Forms.MenuItem menuItemExclude;

        /// <summary>
        /// Public result flag: DoImport(string) sets it false, and only DoImportOnLoad sets it
        /// true, once ArImpList is empty after the import.
        /// </summary>
        public bool gImportSuccess = false;
        private UserConfig NCS_UserConfig = UserConfig.GetInstance();
        private NCS_DataBase LessonDb = NCS_DataBase.GetInstance();
        private DataCache DC = DataCache.GetInstance();
        /// <summary>
        /// Width handed to ImportUtil.GetField for both key fields; DoInit sets it from the AltKey
        /// column length of the course table, falling back to 10.
        /// </summary>
        private int LenAltKey;
        /// <summary>
        /// Set when the user confirms a stop from the Close button; the scan and import loops check
        /// it between records, so a stop takes effect after a message pump delivers the click.
        /// </summary>
        private bool gDoTerminate;
        /// <summary>
        /// True only after DoImport(string) was called: the Load handler then imports at once, and
        /// DoImport skips the deletion warning.
        /// </summary>
        private bool gDoImport;
        /// <summary>
        /// Set by UpdateListView when it appends at least one Delete row; DoImport asks for
        /// confirmation only while it is set.
        /// </summary>
        private bool gAnyDelete;

        /// <summary>
        /// Every course from the data layer, re-read after each import so default teachers and
        /// teacher lists are current; file rows match against its AltKey ignoring case.
        /// </summary>
        private ArrayList ArAllCourse = new ArrayList();
        private ArrayList ArStudentGroup = new ArrayList();
        private ArrayList ArTeacherGroup = new ArrayList();
        /// <summary>
        /// Rows parsed from the file plus the Delete rows that UpdateListView appends, in list
        /// order; the list view shows exactly these entries.
        /// </summary>
        private ArrayList ArImpList = new ArrayList();
        /// <summary>
        /// Set by DoInit to the caller's own list objects, so UpdateListView needs DoInit to have
        /// run before any row is resolved.
        /// </summary>
        private ArrayList ArStudent;
        private ArrayList ArTeacher;
        private ArrayList ArPeriod;
        private ImportUtil ImpUtil = new ImportUtil();

        //import format variables
        private enum ImpError { NoError, UnknownCourse, UnknownMember, UnknownError, ClosedPeriod, OK_InDatabase }
        /// <summary>
        /// RecStatus says what a resolved row would do to the course membership, while ErrorNo
        /// holds why a row can't be imported; OK_InDatabase marks a row that DoImport has queued
        /// and not rolled back.
        /// </summary>
        private enum RecStatus { Unknown, Existing, New, Delete }
        /// <summary>
        /// One import row: the raw keys from the file plus what UpdateListView resolved them to.
        /// </summary>
        private class ImpClasses
        {
            /// <summary>
            /// Holds the matched StuTea for student and teacher rows and the matched StuTeaGroup
            /// for group rows; both passes re-check this type before casting and flag a mismatch as
            /// UnknownError.
            /// </summary>
            public object Tag;
            public string CourseAltKey;
            public long CourseID;
            public string CourseName;
            public string MemberAltKey;
            public long MemberID;
            public string MemberName;
            public string MemberType;
            /// <summary>
            /// 1 student, 2 teacher, 3 student group, 4 teacher group, as set by the member lookup;
            /// -1 means unresolved.
            /// </summary>
            public long MemberTypeNo;
            /// <summary>
            /// Set from a "*" third field in the file; only teacher rows use it, and among the
            /// file's teacher rows for a course UpdateListView leaves at most one set.
            /// </summary>
            public bool IsMainTeacher;
            public RecStatus Status;
            public ImpError ErrorNo;
            /// <summary>
            /// Defaults mark the row as unresolved: IDs and the type number are -1, status is
            /// Unknown, and there is no error yet.
            /// </summary>
            public ImpClasses() 
            {
                CourseAltKey = "";
                CourseID = -1;
                CourseName = "";
                MemberAltKey = "";
                MemberID = -1;
                MemberName = "";
                MemberType = "";
                MemberTypeNo = -1;
                IsMainTeacher = false;
                ErrorNo = ImpError.NoError;
                Status = RecStatus.Unknown;
                Tag = null;
            }
        }
        
        public FrmClassesImportFile()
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmClassesImportFile));
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonImportAll = new System.Windows.Forms.Button();
            this.buttonOpenFileDialog = new System.Windows.Forms.Button();
            this.listViewImport = new DWListViewSort.ListViewSort();
            this.groupBoxFormat = new System.Windows.Forms.GroupBox();
            this.labelIsMainTeacher = new System.Windows.Forms.Label();
            this.labelCourseAltKey = new System.Windows.Forms.Label();
            this.labelMemberAltKey = new System.Windows.Forms.Label();
            this.statusBarImport = new System.Windows.Forms.StatusBar();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuGrid = new System.Windows.Forms.ContextMenu();
            this.menuItemExclude = new System.Windows.Forms.MenuItem();
            this.groupBoxFormat.SuspendLayout();
            this.SuspendLayout();
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonHelp.Location = new System.Drawing.Point(296, 288);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(88, 24);
            this.buttonHelp.TabIndex = 13;
            this.buttonHelp.Text = "&Help";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(8, 288);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 24);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.buttonImportAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonImportAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonImportAll.Location = new System.Drawing.Point(200, 288);
            this.buttonImportAll.Name = "buttonImportAll";
            this.buttonImportAll.Size = new System.Drawing.Size(88, 24);
            this.buttonImportAll.TabIndex = 12;
            this.buttonImportAll.Text = "Import All";
            this.buttonImportAll.Click += new System.EventHandler(this.buttonImportAll_Click);
            this.buttonOpenFileDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOpenFileDialog.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOpenFileDialog.Location = new System.Drawing.Point(104, 288);
            this.buttonOpenFileDialog.Name = "buttonOpenFileDialog";
            this.buttonOpenFileDialog.Size = new System.Drawing.Size(88, 24);
            this.buttonOpenFileDialog.TabIndex = 11;
            this.buttonOpenFileDialog.Text = "Browse ...";
            this.buttonOpenFileDialog.Click += new System.EventHandler(this.buttonOpenFileDialog_Click);
            this.listViewImport.AllowColumnReorder = true;
            this.listViewImport.Anchor = (((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewImport.Location = new System.Drawing.Point(8, 120);
            this.listViewImport.Name = "listViewImport";
            this.listViewImport.Size = new System.Drawing.Size(376, 160);
            this.listViewImport.TabIndex = 54;
            this.listViewImport.UseCompatibleStateImageBehavior = false;
            this.listViewImport.View = System.Windows.Forms.View.Details;
            this.listViewImport.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewImport_MouseUp);
            this.groupBoxFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFormat.Controls.Add(this.labelIsMainTeacher);
            this.groupBoxFormat.Controls.Add(this.labelCourseAltKey);
            this.groupBoxFormat.Controls.Add(this.labelMemberAltKey);
            this.groupBoxFormat.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxFormat.Location = new System.Drawing.Point(8, 8);
            this.groupBoxFormat.Name = "groupBoxFormat";
            this.groupBoxFormat.Size = new System.Drawing.Size(376, 104);
            this.groupBoxFormat.TabIndex = 55;
            this.groupBoxFormat.TabStop = false;
            this.groupBoxFormat.Text = "Import format:";
            this.labelIsMainTeacher.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelIsMainTeacher.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelIsMainTeacher.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelIsMainTeacher.Location = new System.Drawing.Point(8, 72);
            this.labelIsMainTeacher.Name = "labelIsMainTeacher";
            this.labelIsMainTeacher.Size = new System.Drawing.Size(352, 16);
            this.labelIsMainTeacher.TabIndex = 22;
            this.labelIsMainTeacher.Text = "label2";
            this.labelCourseAltKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCourseAltKey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelCourseAltKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelCourseAltKey.Location = new System.Drawing.Point(8, 24);
            this.labelCourseAltKey.Name = "labelCourseAltKey";
            this.labelCourseAltKey.Size = new System.Drawing.Size(352, 16);
            this.labelCourseAltKey.TabIndex = 17;
            this.labelCourseAltKey.Text = "label1";
            this.labelMemberAltKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMemberAltKey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelMemberAltKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelMemberAltKey.Location = new System.Drawing.Point(8, 48);
            this.labelMemberAltKey.Name = "labelMemberAltKey";
            this.labelMemberAltKey.Size = new System.Drawing.Size(352, 16);
            this.labelMemberAltKey.TabIndex = 18;
            this.labelMemberAltKey.Text = "label2";
            this.statusBarImport.Location = new System.Drawing.Point(0, 326);
            this.statusBarImport.Name = "statusBarImport";
            this.statusBarImport.Size = new System.Drawing.Size(392, 16);
            this.statusBarImport.TabIndex = 56;
            this.statusBarImport.Text = "statusBar1";
            this.contextMenuGrid.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                             this.menuItemExclude});
            this.menuItemExclude.Index = 0;
            this.menuItemExclude.Text = "Q Exclude";
            this.menuItemExclude.Click += new System.EventHandler(this.menuItemExclude_Click);
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(392, 342);
            this.Controls.Add(this.statusBarImport);
            this.Controls.Add(this.groupBoxFormat);
            this.Controls.Add(this.listViewImport);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonImportAll);
            this.Controls.Add(this.buttonOpenFileDialog);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(400, 376);
            this.Name = "FrmClassesImportFile";
            this.Load += new System.EventHandler(this.FrmClassesImportFile_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmClassesImportFile_Closing);
            this.groupBoxFormat.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Raised with 1 after each import run, from both the Import All button and the on-load
        /// import; nothing is raised when no handler is attached.
        /// </summary>
        public event ClassesImportFile_DoEvent Event_DoEvent;

        /// <summary>
        /// While an import runs, the Import All button is disabled, so a click asks whether to stop
        /// instead of closing; OK only sets gDoTerminate, and the running loop ends itself. Once
        /// gDoTerminate is set, or when no import is running, the button closes the form.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // After DoImportOnLoad the buttons stay disabled but gDoTerminate is true, so this
            // test fails and Close runs directly.
            if (!buttonImportAll.Enabled && !gDoTerminate)
            {
                DialogResult pResult = MessageBox.Show(
                    GetLocText("Global_TerminteImport"),
                    GetLocText("Global_TerminteCaption"),
                    MessageBoxButtons.OKCancel);
                if (pResult == DialogResult.OK)
                    gDoTerminate = true;
                if (pResult == DialogResult.Cancel)
                    return;
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Clears the status and, only on OK, parses the chosen file, which replaces the current
        /// rows.
        /// </summary>
        private void buttonOpenFileDialog_Click(object sender, System.EventArgs e)
        {
            statusBarImport.Text = "";
            DialogResult pResult = openFileDialog.ShowDialog();
            if (pResult == DialogResult.OK)
            {
                ReadImportFile(openFileDialog.FileName);
            }
        }

        private void buttonImportAll_Click(object sender, System.EventArgs e)
        {
            // Controls that could change ArImpList or start a second run stay disabled for the
            // whole run, because DoImport pumps messages with Application.DoEvents while it works.
            buttonImportAll.Enabled = false;
            buttonOpenFileDialog.Enabled = false;
            menuItemExclude.Enabled = false;
            // A stop confirmed in an earlier run must not end this one.
            gDoTerminate = false;
            DoImport();
            buttonImportAll.Enabled = true;
            buttonOpenFileDialog.Enabled = true;
            menuItemExclude.Enabled = true;
            if (Event_DoEvent != null)
                Event_DoEvent(1);
        }
        /// <summary>
        /// Opens the help topic that UpdateLocalizedText registered for this form.
        /// </summary>
        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, helpProviderMain.HelpNamespace, HelpNavigator.Topic, helpProviderMain.GetHelpKeyword(this));
        }

        /// <summary>
        /// Resolves every row of ArImpList in two passes and redraws the list. The first pass finds
        /// the course and the member for each row. The second pass, one course at a time, compares
        /// the file with the course's current members, marks rows New or Existing, settles the main
        /// teacher, and appends Delete rows for current members missing from the file. ErrorNo is
        /// never reset here, so a row once in error stays in error on later calls.
        /// </summary>
        private void UpdateListView()
        {
            // Recomputed below; it stays false unless this call appends a Delete row.
            gAnyDelete = false;
            // Columns are rebuilt only while the view is empty, which covers the call from DoInit
            // and any call after every row was excluded.
            if (listViewImport.Items.Count == 0) // do initial columns only
            {
                ColumnHeader ch;
                listViewImport.Items.Clear();
                listViewImport.Columns.Clear();
                // Eight columns; the item text plus the seven SubItems.Add calls per row below
                // must keep this order.
                listViewImport.Columns.Add(GetLocText("FrmClassesImpFile_listAction"), 100, HorizontalAlignment.Left);
                listViewImport.Columns.Add(GetLocText("FrmClassesImpFile_listErrorText"), 100, HorizontalAlignment.Left);
                listViewImport.Columns.Add(GetLocText("FrmClassesImpFile_listCourseForeignID"), 100, HorizontalAlignment.Left);
                listViewImport.Columns.Add(GetLocText("FrmClassesImpFile_listCourseName"), 100, HorizontalAlignment.Left);
                listViewImport.Columns.Add(GetLocText("FrmClassesImpFile_listMemberForeignID"), 100, HorizontalAlignment.Left);
                listViewImport.Columns.Add(GetLocText("FrmClassesImpFile_listMemberName"), 100, HorizontalAlignment.Left);
                listViewImport.Columns.Add(GetLocText("FrmClassesImpFile_listMemberType"), 100, HorizontalAlignment.Left);
                listViewImport.Columns.Add(GetLocText("FrmClassesImpFile_listIsDefaultTeacher"), 100, HorizontalAlignment.Left);
                listViewImport.FullRowSelect = true;
            }

            //lookup course
            ListViewItem lvitem = new ListViewItem();
            ImpClasses ImpRec;
            Course CourseRec;
            StuTea StuTeaRec, StuTeaRec1;
            StuTeaGroup GroupRec, GroupRec1;
            Period PeriodRec;
            ArrayList ArStuTea = new ArrayList();
            ArrayList ArStuTea1 = new ArrayList();
            ArrayList ArCourseStu = new ArrayList();
            ArrayList ArCourseStuGrp = new ArrayList();
            ArrayList ArCourseTea = new ArrayList();
            ArrayList ArCourseTeaGrp = new ArrayList();
            // Keyed by member ID as a string; it first removes duplicate members and then answers
            // which current members the file names.
            BinSort KeysSort = new BinSort();
            int FoundNdx;

            for (int ImpNdx = 0; ImpNdx < ArImpList.Count; ImpNdx++)
            {
                // Every 25 rows the status is updated and messages are pumped, so the form
                // repaints and the Close button stays clickable.
                if (ImpNdx % 25 == 0)
                {
                    statusBarImport.Text = GetLocText("CommonImport_Scanning") + ImpNdx.ToString();
                    Application.DoEvents();
                }
                ImpRec = (ImpClasses)ArImpList[ImpNdx];
                bool bFound = false;
                for (int CrsNdx = 0; CrsNdx < ArAllCourse.Count; CrsNdx++)
                {
                    CourseRec = (Course)ArAllCourse[CrsNdx];
                    // The course match ignores case: a file key "math1" matches a course whose
                    // AltKey is "MATH1", since both sides are upper-cased on each comparison.
                    if (String.Compare(CourseRec.AltKey.ToUpper(), ImpRec.CourseAltKey.ToUpper()) == 0)
                    {
                        bFound = true;
                        //***** preset course info (for display)
                        ImpRec.CourseID = CourseRec.ID;
                        ImpRec.CourseName = CourseRec.Name;
                        // A course in a closed period still has its member resolved for display,
                        // but ErrorNo stays ClosedPeriod (or becomes UnknownMember), so the row is
                        // never imported.
                        for (int pr = 0; pr < ArPeriod.Count; pr++)
                        {
                            PeriodRec = (Period)ArPeriod[pr];
                            if (CourseRec.PeriodID == PeriodRec.ID)
                            {
                                //***** can't import into closed periods
                                if (PeriodRec.Closed)
                                    ImpRec.ErrorNo = ImpError.ClosedPeriod;
                                break;
                            }
                        }
                        break;
                    }
                }
                // Without a course, the member is not looked up at all.
                if (!bFound)
                {
                    ImpRec.ErrorNo = ImpError.UnknownCourse;
                    continue;
                }

                //***** check student
                bFound = false;
                // Member keys are tried against students, then teachers, then student groups, then
                // teacher groups, and the first match wins: a key used by both a student and a
                // teacher resolves to the student.
                for (int StdNdx = 0; StdNdx < ArStudent.Count; StdNdx++)
                {
                    StuTeaRec = (StuTea)ArStudent[StdNdx];
                    if (String.Compare(StuTeaRec.AltKey.ToUpper(), ImpRec.MemberAltKey.ToUpper()) == 0)
                    {
                        ImpRec.MemberID = StuTeaRec.ID;
                        ImpRec.MemberName = StuTeaRec.Name;
                        ImpRec.MemberType = GetLocText("FrmClassesImpFile_listStudent");
                        ImpRec.Tag = StuTeaRec;
                        ImpRec.MemberTypeNo = 1; // student
                        bFound = true;
                        break;
                    }
                }
                //***** check teacher
                if (!bFound)
                {
                    for (int TeaNdx = 0; TeaNdx < ArTeacher.Count; TeaNdx++)
                    {
                        StuTeaRec = (StuTea)ArTeacher[TeaNdx];
                        if (String.Compare(StuTeaRec.AltKey.ToUpper(), ImpRec.MemberAltKey.ToUpper()) == 0)
                        {
                            ImpRec.MemberID = StuTeaRec.ID;
                            ImpRec.MemberName = StuTeaRec.Name;
                            ImpRec.MemberType = GetLocText("FrmClassesImpFile_listTeacher");
                            ImpRec.Tag = StuTeaRec;
                            ImpRec.MemberTypeNo = 2; // teacher
                            bFound = true;
                            break;
                        }
                    }

                }
                //***** check student group
                if (!bFound)
                {
                    for (int TeaNdx = 0; TeaNdx < ArStudentGroup.Count; TeaNdx++)
                    {
                        GroupRec = (StuTeaGroup)ArStudentGroup[TeaNdx];
                        if (String.Compare(GroupRec.AltKey.ToUpper(), ImpRec.MemberAltKey.ToUpper()) == 0)
                        {
                            ImpRec.MemberID = GroupRec.ID;
                            ImpRec.MemberName = GroupRec.Name;
                            ImpRec.MemberType = GetLocText("FrmClassesImpFile_listStudentGroup");
                            ImpRec.Tag = GroupRec;
                            ImpRec.MemberTypeNo = 3; // student group
                            bFound = true;
                            break;
                        }
                    }

                }
                //***** check teacher group 
                if (!bFound)
                {
                    for (int TeaNdx = 0; TeaNdx < ArTeacherGroup.Count; TeaNdx++)
                    {
                        GroupRec = (StuTeaGroup)ArTeacherGroup[TeaNdx];
                        if (String.Compare(GroupRec.AltKey.ToUpper(), ImpRec.MemberAltKey.ToUpper()) == 0)
                        {
                            ImpRec.MemberID = GroupRec.ID;
                            ImpRec.MemberName = GroupRec.Name;
                            ImpRec.MemberType = GetLocText("FrmClassesImpFile_listTeacherGroup");
                            ImpRec.Tag = GroupRec;
                            ImpRec.MemberTypeNo = 4; // teacher group
                            bFound = true;
                            break;
                        }
                    }

                }
                //***** not found, invalid status
                if (!bFound)
                {
                    // This is the only place where a ClosedPeriod error can be overwritten.
                    ImpRec.ErrorNo = ImpError.UnknownMember;
                    continue;
                }
            }

            // Second pass, one course at a time: four data-layer reads give the course's direct
            // students, direct teachers, student groups and teacher groups, and every per-course
            // list is cleared first so nothing carries over from the previous course.
            for (int CrsNdx = 0; CrsNdx < ArAllCourse.Count; CrsNdx++)
            {
                //***** get from database all course members
                statusBarImport.Text = GetLocText("CommonImport_Scanning") + CrsNdx.ToString() + " / " + ArAllCourse.Count.ToString();
                CourseRec = (Course)ArAllCourse[CrsNdx];
                ArStuTea.Clear();
                ArStuTea1.Clear();
                ArCourseStu.Clear();
                ArCourseStuGrp.Clear();
                ArCourseTea.Clear();
                ArCourseTeaGrp.Clear();
                DC.ReadCourseStuTea(CourseRec.ID, ArCourseStu, StuTeaRecordType.Student);
                DC.ReadCourseStuTea(CourseRec.ID, ArCourseTea, StuTeaRecordType.Teacher);
                DC.ReadCourseGroupMember(CourseRec.ID, ArCourseStuGrp, StuTeaRecordType.Student);
                DC.ReadCourseGroupMember(CourseRec.ID, ArCourseTeaGrp, StuTeaRecordType.Teacher);
                //***** apply existing to ImpList
                bool bMainTeacher = false;
                ImpClasses MainTeacherRec = null;
                for (int ImpNdx = 0; ImpNdx < ArImpList.Count; ImpNdx++)
                {
                    if (gDoTerminate)
                        break;
                    ImpRec = (ImpClasses)ArImpList[ImpNdx];
                    // Rows with any error code take no part; Delete rows appended for earlier
                    // courses fail the course ID check below.
                    if (ImpRec.ErrorNo != ImpError.NoError)
                        continue;
                    if (CourseRec.ID != ImpRec.CourseID)
                        continue;
                    switch (ImpRec.MemberTypeNo)
                    {
                        //***** for each course mark as existing or new
                        case 1: // student
                            // A missing Tag or a Tag of the wrong type flags the row as
                            // UnknownError instead of throwing on the cast; continue moves on to
                            // the next row.
                            if (ImpRec.Tag == null) { ImpRec.ErrorNo = ImpError.UnknownError; continue; }
                            if (!(ImpRec.Tag.GetType() == typeof(StuTea))) { ImpRec.ErrorNo = ImpError.UnknownError; continue; }
                            //***** keep for import
                            StuTeaRec = (StuTea)ImpRec.Tag;
                            // ArStuTea collects this course's students from the file; New or
                            // Existing depends only on the direct student list read above.
                            ArStuTea.Add(StuTeaRec);
                            //***** find in existing
                            ImpRec.Status = RecStatus.New;
                            for (int StdNdx = 0; StdNdx < ArCourseStu.Count; StdNdx++)
                            {
                                StuTeaRec1 = (StuTea)ArCourseStu[StdNdx];
                                if (StuTeaRec1.ID == StuTeaRec.ID)
                                {
                                    ImpRec.Status = RecStatus.Existing;
                                    break;
                                }
                            }
                            break;
                        case 2: //  teacher
                            if (ImpRec.Tag == null) { ImpRec.ErrorNo = ImpError.UnknownError; continue; }
                            if (!(ImpRec.Tag.GetType() == typeof(StuTea))) { ImpRec.ErrorNo = ImpError.UnknownError; continue; }
                            //***** keep for import
                            StuTeaRec = (StuTea)ImpRec.Tag;
                            ArStuTea1.Add(StuTeaRec);
                            //***** find in existing
                            ImpRec.Status = RecStatus.New;
                            // Fallback main teacher: the first teacher row, replaced by the row
                            // that is already the course's default teacher. Example: rows A then
                            // B, with B the current default and no "*", give B.
                            if (MainTeacherRec == null)
                                MainTeacherRec = ImpRec;
                            if (StuTeaRec.ID == CourseRec.DefaultTeacherID)
                                MainTeacherRec = ImpRec;
                            // The first starred teacher keeps the flag; any later starred teacher
                            // for the same course loses it.
                            if (ImpRec.IsMainTeacher)
                            {
                                if (bMainTeacher)
                                    ImpRec.IsMainTeacher = false;
                                bMainTeacher = true;
                            }
                            for (int TeaNdx = 0; TeaNdx < ArCourseTea.Count; TeaNdx++)
                            {
                                StuTeaRec1 = (StuTea)ArCourseTea[TeaNdx];
                                if (StuTeaRec1.ID == StuTeaRec.ID)
                                {
                                    ImpRec.Status = RecStatus.Existing;
                                    break;
                                }
                            }
                            break;
                        case 3: //  student group
                            if (ImpRec.Tag == null) { ImpRec.ErrorNo = ImpError.UnknownError; continue; }
                            if (!(ImpRec.Tag.GetType() == typeof(StuTeaGroup))) { ImpRec.ErrorNo = ImpError.UnknownError; continue; }
                            //***** keep for import
                            GroupRec = (StuTeaGroup)ImpRec.Tag;
                            // For a group row the group itself is not added; ArStuTea is handed to
                            // the group-member read, and whatever it holds afterwards feeds the
                            // duplicate and delete checks below.
                            DC.ReadStuTeaGroupMember(GroupRec.ID, ArStuTea, StuTeaRecordType.Student, true);
                            //***** find in existing
                            ImpRec.Status = RecStatus.New;
                            for (int StdNdx = 0; StdNdx < ArCourseStuGrp.Count; StdNdx++)
                            {
                                GroupRec1 = (StuTeaGroup)ArCourseStuGrp[StdNdx];
                                if (GroupRec1.ID == GroupRec.ID)
                                {
                                    ImpRec.Status = RecStatus.Existing;
                                    break;
                                }
                            }
                            break;
                        case 4: //  teacher group
                            if (ImpRec.Tag == null) { ImpRec.ErrorNo = ImpError.UnknownError; continue; }
                            if (!(ImpRec.Tag.GetType() == typeof(StuTeaGroup))) { ImpRec.ErrorNo = ImpError.UnknownError; continue; }
                            //***** keep for import
                            GroupRec = (StuTeaGroup)ImpRec.Tag;
                            // Same handling for teacher groups, with ArStuTea1 handed to the read.
                            DC.ReadStuTeaGroupMember(GroupRec.ID, ArStuTea1, StuTeaRecordType.Teacher, true);
                            //***** find in existing
                            ImpRec.Status = RecStatus.New;
                            for (int TeaNdx = 0; TeaNdx < ArCourseTeaGrp.Count; TeaNdx++)
                            {
                                GroupRec1 = (StuTeaGroup)ArCourseTeaGrp[TeaNdx];
                                if (GroupRec1.ID == GroupRec.ID)
                                {
                                    ImpRec.Status = RecStatus.Existing;
                                    break;
                                }
                            }
                            break;
                    }//switch(ImpRec.MemberTypeNo)
                }//for (int ImpNdx=0; ImpNdx<ArImpList.Count; ImpNdx++)
                // Only when no file row was starred does the fallback become main teacher; a
                // course with no teacher rows keeps MainTeacherRec null and nothing changes.
                if (!bMainTeacher && MainTeacherRec != null)
                    MainTeacherRec.IsMainTeacher = true;
                //***** check for duplicates in lists
                KeysSort.Clear();
                // Walking backwards keeps the last copy of each ID and removes earlier ones
                // without shifting indexes still to be visited. Example: IDs 5, 7, 5 leave 7, 5.
                for (int ndx = (ArStuTea.Count - 1); ndx >= 0; ndx--)
                {
                    StuTeaRec = (StuTea)ArStuTea[ndx];
                    if (KeysSort.Find(StuTeaRec.ID.ToString(), out FoundNdx))
                    {
                        ArStuTea.RemoveAt(ndx);
                    }
                    else
                    {
                        KeysSort.Insert(StuTeaRec.ID.ToString(), StuTeaRec);
                    }
                }
                //***** any student to import or students not in file mark for deletion
                if ((ArStuTea.Count > 0) || (ArStuTea1.Count > 0))
                {
                    ArCourseStu.Clear();
                    // Compares against all of the course's students from ReadCourseAllStudent
                    // while KeysSort still holds the student IDs; it is cleared for teachers only
                    // after this check.
                    DC.ReadCourseAllStudent(CourseRec.ID, ArCourseStu);
                    for (int StdNdx = 0; StdNdx < ArCourseStu.Count; StdNdx++)
                    {
                        StuTeaRec = (StuTea)ArCourseStu[StdNdx];
                        if (KeysSort.Find(StuTeaRec.ID.ToString(), out FoundNdx) == false)
                        {
                            gAnyDelete = true;
                            // Delete rows carry NoError so they are shown and counted; DoImport
                            // skips them when it collects members.
                            ImpRec = new ImpClasses();
                            ImpRec.CourseAltKey = CourseRec.AltKey;
                            ImpRec.CourseID = CourseRec.ID;
                            ImpRec.CourseName = CourseRec.Name;
                            ImpRec.ErrorNo = ImpError.NoError;
                            ImpRec.IsMainTeacher = false;
                            ImpRec.MemberAltKey = StuTeaRec.AltKey;
                            ImpRec.MemberID = StuTeaRec.ID;
                            ImpRec.MemberName = StuTeaRec.Name;
                            ImpRec.MemberType = GetLocText("FrmClassesImpFile_listStudent");
                            ImpRec.MemberTypeNo = 1; // student
                            ImpRec.Status = RecStatus.Delete;
                            ImpRec.Tag = StuTeaRec;
                            ArImpList.Add(ImpRec);
                        }
                    }
                }
                //***** check for duplicates in lists
                KeysSort.Clear();
                // Same backward duplicate removal for teacher IDs, which leaves KeysSort filled
                // with teacher keys.
                for (int ndx = (ArStuTea1.Count - 1); ndx >= 0; ndx--)
                {
                    StuTeaRec = (StuTea)ArStuTea1[ndx];
                    if (KeysSort.Find(StuTeaRec.ID.ToString(), out FoundNdx))
                    {
                        ArStuTea1.RemoveAt(ndx);
                    }
                    else
                    {
                        KeysSort.Insert(StuTeaRec.ID.ToString(), StuTeaRec);

                    }
                }
                //***** any student to import or teachers not in file mark for deletion
                if ((ArStuTea.Count > 0) || (ArStuTea1.Count > 0))
                {
                    // Current teachers come from the in-memory CourseRec.Teachers rather than a
                    // data-layer read; a Delete row for the current default teacher shows Yes in
                    // the main-teacher column.
                    for (int StdNdx = 0; StdNdx < CourseRec.Teachers.Count; StdNdx++)
                    {
                        StuTeaRec = (StuTea)CourseRec.Teachers[StdNdx];
                        if (KeysSort.Find(StuTeaRec.ID.ToString(), out FoundNdx) == false)
                        {
                            gAnyDelete = true;
                            ImpRec = new ImpClasses();
                            ImpRec.CourseAltKey = CourseRec.AltKey;
                            ImpRec.CourseID = CourseRec.ID;
                            ImpRec.CourseName = CourseRec.Name;
                            ImpRec.ErrorNo = ImpError.NoError;
                            if (CourseRec.DefaultTeacherID == StuTeaRec.ID)
                                ImpRec.IsMainTeacher = true;
                            else
                                ImpRec.IsMainTeacher = false;
                            ImpRec.MemberAltKey = StuTeaRec.AltKey;
                            ImpRec.MemberID = StuTeaRec.ID;
                            ImpRec.MemberName = StuTeaRec.Name;
                            ImpRec.MemberType = GetLocText("FrmClassesImpFile_listTeacher");
                            ImpRec.MemberTypeNo = 2; // teacher
                            ImpRec.Status = RecStatus.Delete;
                            ImpRec.Tag = StuTeaRec;
                            ArImpList.Add(ImpRec);
                        }
                    }
                }
            }//for (int CrsNdx=0; CrsNdx<ArAllCourse.Count; CrsNdx++)
            //***** write results to the list view
            this.Cursor = Cursors.WaitCursor;
            // Items are cleared before BeginUpdate and every row is added between BeginUpdate and
            // EndUpdate, so the view redraws once.
            listViewImport.Items.Clear();
            listViewImport.BeginUpdate();
            for (int ImpNdx = 0; ImpNdx < ArImpList.Count; ImpNdx++)
            {
                ImpRec = (ImpClasses)ArImpList[ImpNdx];
                // Any error code gives a red error row regardless of Status; Delete rows without
                // an error show in yellow.
                if (ImpRec.ErrorNo != ImpError.NoError)
                {
                    lvitem = new ListViewItem(GetLocText("FrmClassesImpFile_listError"));
                    lvitem.BackColor = Color.Red;
                }
                else
                {
                    switch (ImpRec.Status)
                    {
                        case RecStatus.Unknown: lvitem = new ListViewItem(GetLocText("FrmClassesImpFile_listError")); break;
                        case RecStatus.New: lvitem = new ListViewItem(GetLocText("FrmClassesImpFile_listNew")); break;
                        case RecStatus.Existing: lvitem = new ListViewItem(GetLocText("FrmClassesImpFile_listExisting")); break;
                        case RecStatus.Delete: lvitem = new ListViewItem(GetLocText("FrmClassesImpFile_listDelete"));
                            lvitem.BackColor = Color.Yellow;
                            break;
                        default: lvitem = new ListViewItem(GetLocText("FrmClassesImpFile_listError")); break;
                    }
                }
                // NoError and any code without a case here, such as OK_InDatabase, get an empty
                // error cell.
                switch (ImpRec.ErrorNo)
                {
                    case ImpError.NoError:
                        lvitem.SubItems.Add("");
                        break;
                    case ImpError.UnknownCourse:
                        lvitem.SubItems.Add(GetLocText("FrmClassesImpFile_UnknownCourse"));
                        break;
                    case ImpError.UnknownMember:
                        lvitem.SubItems.Add(GetLocText("FrmClassesImpFile_UnknownMember"));
                        break;
                    case ImpError.UnknownError:
                        lvitem.SubItems.Add(GetLocText("FrmClassesImpFile_listError"));
                        break;
                    case ImpError.ClosedPeriod:
                        lvitem.SubItems.Add(GetLocText("FrmClassesImpFile_listClosedPeriod"));
                        break;
                    default:
                        lvitem.SubItems.Add("");
                        break;
                }
                lvitem.Tag = ImpRec;
                lvitem.SubItems.Add(ImpRec.CourseAltKey);
                lvitem.SubItems.Add(ImpRec.CourseName);
                lvitem.SubItems.Add(ImpRec.MemberAltKey);
                lvitem.SubItems.Add(ImpRec.MemberName);
                lvitem.SubItems.Add(ImpRec.MemberType);
                // The main-teacher cell is filled only for single teacher rows; other rows get an
                // empty cell so every row has eight cells.
                if (ImpRec.MemberTypeNo == 2)
                {
                    if (ImpRec.IsMainTeacher)
                        lvitem.SubItems.Add(GetLocText("FrmClassesImpFile_listYes"));
                    else
                        lvitem.SubItems.Add(GetLocText("FrmClassesImpFile_listNo"));

                }
                else
                {
                    lvitem.SubItems.Add("");
                }
                listViewImport.Items.Add(lvitem);
            }
            listViewImport.EndUpdate();
            this.Cursor = Cursors.Default;
            // The count includes appended Delete rows and rows in error.
            statusBarImport.Text = GetLocText("CommonImport_NoOfRecord") + ArImpList.Count.ToString();
        }

        /// <summary>
        /// Writes the resolved rows course by course. For each course it gathers the error-free,
        /// non-Delete rows by type and marks them OK_InDatabase. If anything is to change, it runs
        /// the course update and both insert calls inside one transaction; a failed commit turns
        /// that course's rows back into errors. Finished rows and Delete rows are then dropped, and
        /// the remaining rows are resolved again against freshly read courses.
        /// </summary>
        private void DoImport()
        {
            ImpClasses ImpRec;
            StuTea StuTeaRec;
            StuTeaGroup GroupRec;
            Course CourseRec;
            ArrayList ArStuTea = new ArrayList();
            ArrayList ArStuTea1 = new ArrayList();
            ArrayList ArStuGrp = new ArrayList();
            ArrayList ArStuGrp1 = new ArrayList();
            int ImpNdx, CrsNdx;
            long gMainTeacherID;
            int ComitRetVal;

            // Delete rows trigger a warning only in the interactive path; the on-load import goes
            // ahead without asking.
            if (gAnyDelete && !gDoImport)
            {
                DialogResult pResult = MessageBox.Show(
                    GetLocText("FrmClassesImpFile_Mesg_DeleteMember"),
                    GetLocText("Global_Warning"),
                    MessageBoxButtons.OKCancel);
                if (pResult == DialogResult.Cancel)
                    return;
            }
            // importCount counts rows, not members: a group row adds one however many people it
            // holds.
            int importCount = 0;
            statusBarImport.Text = GetLocText("CommonImport_Importing") + " (" + importCount.ToString() + " / " + ArImpList.Count.ToString() + ")";
            for (CrsNdx = 0; CrsNdx < ArAllCourse.Count; CrsNdx++)
            {
                if (gDoTerminate)
                    break;
                CourseRec = (Course)ArAllCourse[CrsNdx];
                gMainTeacherID = -1;
                ArStuTea.Clear();
                ArStuTea1.Clear();
                ArStuGrp.Clear();
                ArStuGrp1.Clear();
                for (ImpNdx = 0; ImpNdx < ArImpList.Count; ImpNdx++)
                {
                    if (gDoTerminate)
                        break;
                    ImpRec = (ImpClasses)ArImpList[ImpNdx];
                    // Skips rows in error, rows already written in this run, Delete rows and rows
                    // of other courses.
                    if (ImpRec.ErrorNo != ImpError.NoError)
                        continue;
                    if (ImpRec.Status == RecStatus.Delete)
                        continue;
                    if (CourseRec.ID != ImpRec.CourseID)
                        continue;
                    switch (ImpRec.MemberTypeNo)
                    {
                        case 1: // student
                            if (ImpRec.Tag == null) { ImpRec.ErrorNo = ImpError.UnknownError; continue; }
                            if (!(ImpRec.Tag.GetType() == typeof(StuTea))) { ImpRec.ErrorNo = ImpError.UnknownError; continue; }
                            StuTeaRec = (StuTea)ImpRec.Tag;
                            ArStuTea.Add(StuTeaRec);
                            // Marked before the commit; the failure branch below reverses this.
                            ImpRec.ErrorNo = ImpError.OK_InDatabase;
                            importCount++;
                            break;
                        case 2:
                            if (ImpRec.Tag == null) { ImpRec.ErrorNo = ImpError.UnknownError; continue; }
                            if (!(ImpRec.Tag.GetType() == typeof(StuTea))) { ImpRec.ErrorNo = ImpError.UnknownError; continue; }
                            StuTeaRec = (StuTea)ImpRec.Tag;
                            ArStuTea1.Add(StuTeaRec);
                            // The last starred teacher row becomes the course's new default
                            // teacher; UpdateListView leaves at most one starred.
                            if (ImpRec.IsMainTeacher)
                                gMainTeacherID = ImpRec.MemberID;
                            importCount++;
                            ImpRec.ErrorNo = ImpError.OK_InDatabase;
                            break;
                        case 3: // student group
                            if (ImpRec.Tag == null) { ImpRec.ErrorNo = ImpError.UnknownError; continue; }
                            if (!(ImpRec.Tag.GetType() == typeof(StuTeaGroup))) { ImpRec.ErrorNo = ImpError.UnknownError; continue; }
                            GroupRec = (StuTeaGroup)ImpRec.Tag;
                            ArStuGrp.Add(GroupRec);
                            ImpRec.ErrorNo = ImpError.OK_InDatabase;
                            importCount++;
                            break;
                        case 4:
                            if (ImpRec.Tag == null) { ImpRec.ErrorNo = ImpError.UnknownError; continue; }
                            if (!(ImpRec.Tag.GetType() == typeof(StuTeaGroup))) { ImpRec.ErrorNo = ImpError.UnknownError; continue; }
                            GroupRec = (StuTeaGroup)ImpRec.Tag;
                            ArStuGrp1.Add(GroupRec);
                            ImpRec.ErrorNo = ImpError.OK_InDatabase;
                            importCount++;
                            break;
                    }
                }//for (int ImpNdx=0; ImpNdx<ArImpList.Count; ImpNdx++)
                // A course is written only when it has rows to add or its default teacher changes.
                // Example: a course whose only rows are Delete rows opens no transaction here,
                // though those rows are still dropped from the list afterwards.
                if ((ArStuTea.Count > 0) || (ArStuTea1.Count > 0) || (ArStuGrp.Count > 0) || (ArStuGrp1.Count > 0) ||
                    ((gMainTeacherID != -1) && (gMainTeacherID != CourseRec.DefaultTeacherID)))
                {
                    ArrayList ArCourseLesson = new ArrayList();
                    ArrayList ArCourseStu = new ArrayList();
                    // Lessons and all current students are read before the transaction opens and
                    // passed to the student insert.
                    DC.ReadCourseLesson(CourseRec.ID, ArCourseLesson);
                    DC.ReadCourseAllStudent(CourseRec.ID, ArCourseStu);
                    // The course update and both inserts share this transaction and are committed
                    // together.
                    LessonDb.BeginTransAction();
                    if ((gMainTeacherID != -1) && (gMainTeacherID != CourseRec.DefaultTeacherID))
                    {
                        // The in-memory course is changed before the commit; it is replaced when
                        // ArAllCourse is re-read after the loop.
                        CourseRec.DefaultTeacherID = gMainTeacherID;
                        CourseRec.BaseStatus = BaseStatus.Changed;
                        DC.InsertCourse(CourseRec);
                    }
                    DC.InsertStudentCourse(CourseRec.ID, ArStuTea, ArStuGrp, ArCourseStu, ArCourseLesson);
                    DC.InsertTeacherCourse(CourseRec.ID, ArStuTea1, ArStuGrp1);
                    // A failed commit leaves the course's rows in the list as errors.
                    if (!LessonDb.CommitTransAction(out ComitRetVal))
                    {
                        // Reverts only this course's rows marked in this pass, lowering
                        // importCount by one per row.
                        for (ImpNdx = 0; ImpNdx < ArImpList.Count; ImpNdx++)
                        {
                            ImpRec = (ImpClasses)ArImpList[ImpNdx];
                            if (ImpRec.CourseID == CourseRec.ID && ImpRec.ErrorNo == ImpError.OK_InDatabase)
                            {
                                ImpRec.ErrorNo = ImpError.UnknownError;
                                importCount--;
                            }
                        }
                    }
                    statusBarImport.Text = GetLocText("CommonImport_Importing") + " (" + importCount.ToString() + " / " + ArImpList.Count.ToString() + ")";
                    // Pumping messages here lets a Close click set gDoTerminate, which the course
                    // loop checks at its top.
                    Application.DoEvents();
                }
            }//for (CrsNdx=0; CrsNdx<ArAllCourse.Count; CrsNdx++)
            //***** delete from gImpList records which were successfully imported or delete records
            for (ImpNdx = (ArImpList.Count - 1); ImpNdx >= 0; ImpNdx--)
            {
                ImpRec = (ImpClasses)ArImpList[ImpNdx];
                if (ImpRec.ErrorNo == ImpError.OK_InDatabase || ImpRec.Status == RecStatus.Delete)
                {
                    // Backward removal keeps indexes still to be visited valid; what remains are
                    // rows in error and rows of courses a stop cut off.
                    ArImpList.RemoveAt(ImpNdx);
                }
            }

            // Courses are re-read so UpdateListView sees the new default teachers and teacher
            // lists; rows left in error keep their codes.
            ArAllCourse.Clear();
            DC.ReadCourse(-1, ArAllCourse);
            UpdateListView();
            // Overwrites the record count that UpdateListView has just written.
            statusBarImport.Text = GetLocText("CommonImport_ImportComplete") + " " + importCount.ToString();
        }

        /// <summary>
        /// Removes every selected row from both the view and ArImpList, walking backwards so a
        /// removal does not shift rows still to be checked, then clears Focused on the rest.
        /// Nothing is re-resolved, so the Status of the other rows and the existing Delete rows
        /// stay as they were.
        /// </summary>
        private void menuItemExclude_Click(object sender, System.EventArgs e)
        {
            bool bAnyDelete = false;
            for (int ndx = (listViewImport.Items.Count - 1); ndx >= 0; ndx--)
            {
                if (listViewImport.Items[ndx].Selected && (listViewImport.Items[ndx].Tag.GetType() == typeof(ImpClasses)))
                {
                    bAnyDelete = true;
                    ImpClasses ImpRec = (ImpClasses)listViewImport.Items[ndx].Tag;
                    listViewImport.Items[ndx].Remove();
                    ArImpList.Remove(ImpRec);
                }
            }
            for (int ndx = (listViewImport.Items.Count - 1); ndx >= 0; ndx--)
            {
                listViewImport.Items[ndx].Focused = false;
            }
            // The message appears only when no row was selected.
            if (!bAnyDelete)
                MessageBox.Show(
                    GetLocText("CommonImport_NoneSelected"), GetLocText("Global_Error"));
            statusBarImport.Text = GetLocText("CommonImport_NoOfRecord") + ArImpList.Count.ToString();
        }

        private void listViewImport_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// Replaces ArImpList with the rows of a text file, one row per non-comment line, and
        /// resolves them through UpdateListView. When the file is missing or can't be opened, it
        /// shows a message and returns false; only then are the current rows kept.
        /// </summary>
        private bool ReadImportFile(String FileName)
        {
            statusBarImport.Text = "";
            try
            {
                // A missing file and an exception while checking both end the read with a message,
                // before any stream is opened.
                if (System.IO.File.Exists(FileName) == false)
                {
                    MessageBox.Show(
                        GetLocText("FrmClassesImpFile_Mesg_CantFindFile"), GetLocText("FrmClassesImpFile_Mesg_Error"));
                    return false;
                }

            }
            catch (System.Exception)
            {
                MessageBox.Show(
                    GetLocText("Global_FileNotExist"), GetLocText("Global_Error"));
                return false;
            }
            System.IO.FileStream fs;
            System.IO.StreamReader readstream;

            try
            {
                // FileShare.Read lets other readers keep the file open; the text is decoded with
                // the system default encoding.
                fs = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                readstream = new System.IO.StreamReader(fs, System.Text.Encoding.Default);
            }
            catch (System.Exception)
            {
                MessageBox.Show(
                    GetLocText("Global_CantOpenFile"), GetLocText("Global_Error"));
                return false;
            }

            ImpClasses ImpRec;
            String recLine;
            String tmpString;
            long recCount = 0;
            ArImpList.Clear();
            // Peek returns -1 at the end of the stream, which ends the loop.
            while (readstream.Peek() > -1)
            {
                recLine = readstream.ReadLine();
                // Lines starting with ";" or "//" and blank or whitespace-only lines are skipped;
                // the prefixes are checked before trimming, so an indented ";" line is parsed as
                // data.
                if (!(recLine.StartsWith(";") || (recLine.StartsWith("//")) || (recLine.Trim().Length == 0)))  //remark
                {
                    ImpRec = new ImpClasses();
                    // Fields are taken in order from recLine, which GetField receives by ref: the
                    // course key and member key, both with LenAltKey as width, then a flag field
                    // with width 10.
                    ImpRec.CourseAltKey = ImpUtil.GetField(ref recLine, LenAltKey);
                    ImpRec.MemberAltKey = ImpUtil.GetField(ref recLine, LenAltKey);
                    tmpString = "";
                    tmpString = ImpUtil.GetField(ref recLine, 10);
                    // Only an exact "*" marks the main teacher; any other text or an empty field
                    // leaves the flag false.
                    if (tmpString == "*")
                        ImpRec.IsMainTeacher = true;
                    ArImpList.Add(ImpRec);
                    recCount++;
                    // Progress is shown every 50 parsed rows; comment lines are not counted.
                    if ((recCount % 50) == 0)
                    {
                        statusBarImport.Text = GetLocText("CommonImport_Reading") + recCount.ToString();
                        Application.DoEvents();
                    }
                }
            }
            fs.Close();
            UpdateListView();
            return true;
        }

        /// <summary>
        /// Restores the saved window placement, then runs the on-load import when DoImport(string)
        /// has set gDoImport; Show and DoEvents first make the form visible during that run.
        /// </summary>
        private void FrmClassesImportFile_Load(object sender, System.EventArgs e)
        {
            // Set the size of the window from the previous session.
            NCS_UserConfig.GetWindowLocation("ImportClassesFile", this);

            if (gDoImport)
            {
                Show();
                Application.DoEvents();
                DoImportOnLoad();
            }
            // Locate the right edge of "Help" button
            Size pMinimumSize = this.MinimumSize;
            // The minimum width spans from the Close button's left edge to the Help button's right
            // edge plus 20. With the designer positions: 296 - 8 + 88 + 20 = 396.
            pMinimumSize.Width = buttonHelp.Left - buttonCancel.Left
                + buttonHelp.Width + 20;
            MinimumSize = pMinimumSize;
        }

        private void FrmClassesImportFile_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Saves the window placement under the same key that the Load handler reads.
            NCS_UserConfig.SetWindowLocation("ImportClassesFile", this);
        }

        /// <summary>
        /// Sets the captions and registers the help topic that the Help button opens.
        /// </summary>
        public override void UpdateLocalizedText()
        {
            this.Text = GetLocText("FrmClassesImpFile_Caption");
            groupBoxFormat.Text = GetLocText("FrmClassesImpFile_groupBoxFormat");
            buttonCancel.Text = GetLocText("FrmClassesImpFile_buttonCancel");
            buttonOpenFileDialog.Text = GetLocText("FrmClassesImpFile_buttonBrowse");
            buttonImportAll.Text = GetLocText("FrmClassesImpFile_buttonImportAll");
            buttonHelp.Text = GetLocText("FrmClassesImpFile_buttonHelp");
            menuItemExclude.Text = GetLocText("CommonImport_menuItemExclude");
            helpProviderMain.HelpNamespace = GetHelpNameSpace();
            helpProviderMain.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProviderMain.SetHelpKeyword(this, @"/Import_Members_to_Courses_from_File_NCMFILE.htm");
        }

        /// <summary>
        /// Must run before ReadImportFile or DoImport(string). It stores the caller's lists, resets
        /// the run flags and buttons, sets the key width, builds the empty columns, and reads
        /// courses and groups.
        /// </summary>
        public void DoInit(ArrayList pArTeacher, ArrayList pArStudent, ArrayList pArPeriod)
        {
            ArTeacher = pArTeacher;
            ArStudent = pArStudent;
            ArPeriod = pArPeriod;
            buttonImportAll.Enabled = true;
            buttonOpenFileDialog.Enabled = true;
            menuItemExclude.Enabled = true;
            gDoTerminate = false;
            gDoImport = false;
            //***** get field length
            LenAltKey = 10;
            ClassManagerTable tBase;
            for (int i = 0; i < LessonDb.BaseSize.TabCourse.Count; i++)
            {
                tBase = (ClassManagerTable)LessonDb.BaseSize.TabCourse[i];
                if (String.Compare(tBase.ColumnName, "AltKey") == 0)
                    LenAltKey = tBase.ColumnLength;
            }

            statusBarImport.Text = "";
            ArImpList.Clear();
            // With ArImpList just cleared, the view is left with only its columns and gAnyDelete
            // is reset.
            UpdateListView();

            //***** up date export file format
            String strMsg = String.Format(
                GetLocText("FrmClassesImpFile_Truncated"),
                LenAltKey.ToString());
            // Each key label gets the localized truncation text with LenAltKey filled in, quoted
            // to show the expected layout of a file line.
            labelCourseAltKey.Text = "\"" + GetLocText("FrmClassesImpFile_labelCourseAltKey") + strMsg + "\",";
            strMsg = String.Format(
                GetLocText("FrmClassesImpFile_Truncated"),
                LenAltKey.ToString());
            labelMemberAltKey.Text = "\"" + GetLocText("FrmClassesImpFile_labelMemberAltKey") + strMsg + "\", ";
            labelIsMainTeacher.Text = "\"" + GetLocText("FrmClassesImpFile_labelIsMainTeacher") + "\" "
                + GetLocText("FrmClassesImpFile_NewLine");
            ArStudentGroup.Clear();
            ArTeacherGroup.Clear();
            ArAllCourse.Clear();
            // Courses and both group lists are read fresh; UpdateListView matches file keys
            // against these and against the caller's lists.
            DC.ReadCourse(-1, ArAllCourse);
            DC.ReadStuTeaGroup(ArStudentGroup, StuTeaRecordType.Student);
            DC.ReadStuTeaGroup(ArTeacherGroup, StuTeaRecordType.Teacher);
        }

        /// <summary>
        /// Runs the import once without user input, then sets gDoTerminate so the still-disabled
        /// Close button closes the form directly. The form closes itself and reports success only
        /// when no row is left.
        /// </summary>
        private void DoImportOnLoad()
        {
            //***** for just one import
            DoImport();
            gDoTerminate = true;
            UpdateListView();
            if (Event_DoEvent != null)
                Event_DoEvent(1);
            if (ArImpList.Count == 0)
            {
                gImportSuccess = true;
                Close();
            }
        }

        /// <summary>
        /// Non-interactive entry: it parses the file, disables the controls and sets gDoImport, so
        /// the Load handler performs the import when the form is shown. It must follow DoInit; a
        /// failed read leaves gImportSuccess false and gDoImport unset.
        /// </summary>
        public void DoImport(string ImportFile)
        {
            if (!ReadImportFile(ImportFile))
            {
                gImportSuccess = false;
                return;
            }
            buttonImportAll.Enabled = false;
            buttonOpenFileDialog.Enabled = false;
            menuItemExclude.Enabled = false;
            gDoImport = true;
            gImportSuccess = false;
        }

    }//public class FrmClassesImportFile
}//namespace ClassManager
