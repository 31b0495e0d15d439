/*
 * Lets the user load a text file of lessons and check each line against known courses, classrooms,
 * teachers and existing lessons. The results are shown in a list view, and the good lines are
 * written with DC.InsertLesson. DoInit must run first: it sets the field widths, the periods and
 * the four BinSort lookups that UpdateListView and DoImport search. ReadImportFile fills ArImpList
 * with one ImpLesson per line and calls UpdateListView, which resolves IDs, stamps an ImpError on
 * each record and redraws the grid. DoImport inserts or updates lessons, drops those that reached
 * OK_InDatabase and redraws the rest.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace ClassManager
{
	/// <summary>
	/// Summary description for FrmLessonImport.
	/// </summary>
	public class FrmLessonImport : ClassManager.FrmBaseMain
	{
		private System.Windows.Forms.GroupBox	groupBoxFormat;
		private System.Windows.Forms.Label		labelCourseAltKey;
        private System.Windows.Forms.Button		buttonHelp;
		private System.Windows.Forms.Button		buttonCancel;
		private System.Windows.Forms.Button		buttonImportAll;
		private System.Windows.Forms.Button		buttonOpenFileDialog;
		private System.Windows.Forms.StatusBar		statusBarImport;
		/// <summary>
        /// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer	components;

		//*************************************************************
		// MY DataMembers SECTION
		//*************************************************************
		public bool				gImportSuccess;

		
		private System.Windows.Forms.Label			labelEndTime;
		private System.Windows.Forms.Label			labelStartTime;
		private System.Windows.Forms.Label			labelLessonDate;
		private System.Windows.Forms.Label			labelLessonAltKey;
		private System.Windows.Forms.OpenFileDialog	openFileDialog;
		
		/// <summary>
		/// Maximum widths of the four alternate-key fields, passed to ImpUtil.GetField when a line
		/// is read. DoInit sets each to 10 and then to the AltKey column length found in the
		/// schema, if there is one.
		/// </summary>
		private int					LenCourseAltKey;
		private int					LenLessonAltKey;
		private int					LenClassRoomAltKey;
		private int					LenTeacherAltKey;

		private System.Windows.Forms.Label			labelClassRoomAltKey;
		private System.Windows.Forms.Label			labelTeacherAltKey;

      ClassManagerTool Cst = new ClassManagerTool();
      ImportUtil       ImpUtil = new ImportUtil();

      DebugToTile          MyDebug = DebugToTile.GetInstance();
      UserConfig           ZENDAVO_UserConfig = UserConfig.GetInstance();
      NCS_DataBase         LessonDb = NCS_DataBase.GetInstance();
      DataCache            DC = DataCache.GetInstance();

      /// <summary>
      /// Records read from the current file, in file order. Exclude and DoImport remove entries
      /// from it, and UpdateListView redraws the whole grid from it.
      /// </summary>
      ArrayList            ArImpList = new ArrayList();
      /// <summary>
      /// Periods handed in by DoInit; UpdateListView matches a course's PeriodID against them to
      /// enforce term dates.
      /// </summary>
      ArrayList            ArPeriod;
      ArrayList            ArClassRoom;
      ArrayList            ArTeacher;
      /// <summary>
      /// gDoTerminate makes the DoImport loop stop before the next record. It is set by the Close
      /// button while an import runs, and after an unattended import so that Close simply closes.
      /// gDoImport marks an unattended run started by DoImport(string).
      /// </summary>
      bool                 gDoTerminate = false;
      bool                 gDoImport = false;
		/// <summary>
		/// Set when the user answers No to the replace warning; existing lessons are then left
		/// alone and their records become ReplacePostponed.
		/// </summary>
		bool				gProtectExistingData = false;

      /// <summary>
      /// Lookups by alternate key, built in DoInit. SortAllLesson also receives each lesson that
      /// DoImport inserts, so a later line with the same lesson key is caught as a duplicate.
      /// </summary>
      BinSort              SortAllCourse;
      BinSort              SortAllLesson;
      BinSort              SortTeacher;
      BinSort              SortClassRoom;


		private DWListViewSort.ListViewSort listViewImport;
		private System.Windows.Forms.ContextMenu contextMenuGrid;
		private System.Windows.Forms.MenuItem menuItemExclude;
		/// <summary>
		/// Outcome of checking or importing one record. Besides real errors it holds three states:
		/// OK_InDatabase for written records, Not_Changed for replacements identical to the stored
		/// lesson, and ReplacePostponed for replacements the user chose to hold back.
		/// </summary>
		private enum ImpError
		{
			NoError						= 0,
			UnknownCourse				= 1,
			UnknownClassRoom			= 2,
			UnknownTeacher				= 3,
			DateOutsideTerm				= 4,
			WrongDate					= 5,
			EndBeforeStart				= 6,
			WrongTime					= 7,
			UnknownError				= 8,
			DuplicateLessonAltKey		= 9,
			DatabaseError				= 10,
			DateToOld					= 11,
			OK_InDatabase				= 12,
			ReplacePostponed			= 13,
			Not_Changed					= 14
		}
		/// <summary>
		/// One parsed line of the import file. IDs stay -1 until UpdateListView resolves them.
		/// LessonID -1 means the line inserts a new lesson; any other value means it replaces the
		/// lesson kept in LessonTag.
		/// </summary>
		private class ImpLesson
		{
			public string				CourseAltKey;
			public long					CourseID;
			public string				CourseName;

			public string				ClassRoomAltKey;
			public long					ClassRoomID;
			public string				ClassRoomName;

			public string				LessonAltKey;
			public long					LessonID;
			public string				StartTime;
			public string				EndTime;

			public string				LessonDate;

			public string				TeacherAltKey;
			public long					TeacherID;
			public string				TeacherName;

			public object				LessonTag;
			public ImpError				ErrorNo;
			
			//--------------------
			// init class
			//--------------------
			public ImpLesson()
			{
				CourseAltKey			= "";
				CourseID				= -1;
				CourseName				= "";
				ClassRoomAltKey			= "";
				ClassRoomID				= -1;
				ClassRoomName			= "";
				LessonAltKey			= "";
				LessonID				= -1;
				StartTime				= "";
				EndTime					= "";
				LessonDate				= "";
				TeacherAltKey			= "";
				TeacherID				= -1;
				TeacherName				= "";
				ErrorNo					= ImpError.NoError;
				LessonTag				= null;
			}
		}




		//*************************************************************
		//
		// MY CONSTRUCTOR SECTION
		//
		//*************************************************************
		public FrmLessonImport()
		{
			InitializeComponent();
		}

		//*************************************************************
		//
		// My DisPose
		//
		//*************************************************************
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLessonImport));
            this.groupBoxFormat = new System.Windows.Forms.GroupBox();
            this.labelTeacherAltKey = new System.Windows.Forms.Label();
            this.labelClassRoomAltKey = new System.Windows.Forms.Label();
            this.labelLessonAltKey = new System.Windows.Forms.Label();
            this.labelLessonDate = new System.Windows.Forms.Label();
            this.labelEndTime = new System.Windows.Forms.Label();
            this.labelCourseAltKey = new System.Windows.Forms.Label();
            this.labelStartTime = new System.Windows.Forms.Label();
            this.listViewImport = new DWListViewSort.ListViewSort();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonImportAll = new System.Windows.Forms.Button();
            this.buttonOpenFileDialog = new System.Windows.Forms.Button();
            this.statusBarImport = new System.Windows.Forms.StatusBar();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuGrid = new System.Windows.Forms.ContextMenu();
            this.menuItemExclude = new System.Windows.Forms.MenuItem();
            this.groupBoxFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFormat
            // 
            this.groupBoxFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFormat.Controls.Add(this.labelTeacherAltKey);
            this.groupBoxFormat.Controls.Add(this.labelClassRoomAltKey);
            this.groupBoxFormat.Controls.Add(this.labelLessonAltKey);
            this.groupBoxFormat.Controls.Add(this.labelLessonDate);
            this.groupBoxFormat.Controls.Add(this.labelEndTime);
            this.groupBoxFormat.Controls.Add(this.labelCourseAltKey);
            this.groupBoxFormat.Controls.Add(this.labelStartTime);
            this.groupBoxFormat.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxFormat.Location = new System.Drawing.Point(8, 8);
            this.groupBoxFormat.Name = "groupBoxFormat";
            this.groupBoxFormat.Size = new System.Drawing.Size(376, 192);
            this.groupBoxFormat.TabIndex = 56;
            this.groupBoxFormat.TabStop = false;
            this.groupBoxFormat.Text = "Import format:";
            // 
            // labelTeacherAltKey
            // 
            this.labelTeacherAltKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTeacherAltKey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelTeacherAltKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelTeacherAltKey.Location = new System.Drawing.Point(8, 144);
            this.labelTeacherAltKey.Name = "labelTeacherAltKey";
            this.labelTeacherAltKey.Size = new System.Drawing.Size(360, 16);
            this.labelTeacherAltKey.TabIndex = 26;
            this.labelTeacherAltKey.Text = "Q Teacher AltKey";
            // 
            // labelClassRoomAltKey
            // 
            this.labelClassRoomAltKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelClassRoomAltKey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelClassRoomAltKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelClassRoomAltKey.Location = new System.Drawing.Point(8, 48);
            this.labelClassRoomAltKey.Name = "labelClassRoomAltKey";
            this.labelClassRoomAltKey.Size = new System.Drawing.Size(360, 16);
            this.labelClassRoomAltKey.TabIndex = 25;
            this.labelClassRoomAltKey.Text = "ClassRoom AltKey";
            // 
            // labelLessonAltKey
            // 
            this.labelLessonAltKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLessonAltKey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelLessonAltKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelLessonAltKey.Location = new System.Drawing.Point(8, 168);
            this.labelLessonAltKey.Name = "labelLessonAltKey";
            this.labelLessonAltKey.Size = new System.Drawing.Size(360, 16);
            this.labelLessonAltKey.TabIndex = 24;
            this.labelLessonAltKey.Text = "Lesson AltKey";
            // 
            // labelLessonDate
            // 
            this.labelLessonDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLessonDate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelLessonDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelLessonDate.Location = new System.Drawing.Point(8, 72);
            this.labelLessonDate.Name = "labelLessonDate";
            this.labelLessonDate.Size = new System.Drawing.Size(360, 16);
            this.labelLessonDate.TabIndex = 23;
            this.labelLessonDate.Text = "Date";
            // 
            // labelEndTime
            // 
            this.labelEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelEndTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelEndTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelEndTime.Location = new System.Drawing.Point(8, 120);
            this.labelEndTime.Name = "labelEndTime";
            this.labelEndTime.Size = new System.Drawing.Size(360, 16);
            this.labelEndTime.TabIndex = 22;
            this.labelEndTime.Text = "End Time";
            // 
            // labelCourseAltKey
            // 
            this.labelCourseAltKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCourseAltKey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelCourseAltKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelCourseAltKey.Location = new System.Drawing.Point(8, 24);
            this.labelCourseAltKey.Name = "labelCourseAltKey";
            this.labelCourseAltKey.Size = new System.Drawing.Size(360, 16);
            this.labelCourseAltKey.TabIndex = 17;
            this.labelCourseAltKey.Text = "Course AltKey";
            // 
            // labelStartTime
            // 
            this.labelStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStartTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelStartTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelStartTime.Location = new System.Drawing.Point(8, 96);
            this.labelStartTime.Name = "labelStartTime";
            this.labelStartTime.Size = new System.Drawing.Size(360, 16);
            this.labelStartTime.TabIndex = 18;
            this.labelStartTime.Text = "Start Time";
            // 
            // listViewImport
            // 
            this.listViewImport.AllowColumnReorder = true;
            this.listViewImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewImport.Location = new System.Drawing.Point(8, 208);
            this.listViewImport.Name = "listViewImport";
            this.listViewImport.Size = new System.Drawing.Size(376, 168);
            this.listViewImport.TabIndex = 57;
            this.listViewImport.UseCompatibleStateImageBehavior = false;
            this.listViewImport.View = System.Windows.Forms.View.Details;
            this.listViewImport.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewImport_MouseUp);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonHelp.Location = new System.Drawing.Point(296, 384);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(88, 24);
            this.buttonHelp.TabIndex = 43;
            this.buttonHelp.Text = "&Help";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(8, 384);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 24);
            this.buttonCancel.TabIndex = 40;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonImportAll
            // 
            this.buttonImportAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonImportAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonImportAll.Location = new System.Drawing.Point(200, 384);
            this.buttonImportAll.Name = "buttonImportAll";
            this.buttonImportAll.Size = new System.Drawing.Size(88, 24);
            this.buttonImportAll.TabIndex = 42;
            this.buttonImportAll.Text = "Import All";
            this.buttonImportAll.Click += new System.EventHandler(this.buttonImportAll_Click);
            // 
            // buttonOpenFileDialog
            // 
            this.buttonOpenFileDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOpenFileDialog.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOpenFileDialog.Location = new System.Drawing.Point(104, 384);
            this.buttonOpenFileDialog.Name = "buttonOpenFileDialog";
            this.buttonOpenFileDialog.Size = new System.Drawing.Size(88, 24);
            this.buttonOpenFileDialog.TabIndex = 41;
            this.buttonOpenFileDialog.Text = "Browse ...";
            this.buttonOpenFileDialog.Click += new System.EventHandler(this.buttonOpenFileDialog_Click);
            // 
            // statusBarImport
            // 
            this.statusBarImport.Location = new System.Drawing.Point(0, 414);
            this.statusBarImport.Name = "statusBarImport";
            this.statusBarImport.Size = new System.Drawing.Size(392, 16);
            this.statusBarImport.TabIndex = 62;
            this.statusBarImport.Text = "statusBar1";
            // 
            // contextMenuGrid
            // 
            this.contextMenuGrid.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemExclude});
            // 
            // menuItemExclude
            // 
            this.menuItemExclude.Index = 0;
            this.menuItemExclude.Text = "Q Exclude";
            this.menuItemExclude.Click += new System.EventHandler(this.menuItemExclude_Click);
            // 
            // FrmLessonImport
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(392, 430);
            this.Controls.Add(this.statusBarImport);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonImportAll);
            this.Controls.Add(this.buttonOpenFileDialog);
            this.Controls.Add(this.listViewImport);
            this.Controls.Add(this.groupBoxFormat);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(400, 440);
            this.Name = "FrmLessonImport";
            this.Load += new System.EventHandler(this.FrmLessonImport_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmLessonImport_Closing);
            this.groupBoxFormat.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		
		//*****************************
		//
		// Event
		//
		//*****************************
		public event LessonImportFile_DoEvent Event_DoEvent;



		//*****************************
		//
		// BUTTONS
		//
		//*****************************
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// A disabled Import All button means DoImport is running and this click arrived
			// through Application.DoEvents inside its loop. The form is then not closed but asked
			// to stop after the current record. Once gDoTerminate is set, or when no import runs,
			// the button closes the form.
			if (buttonImportAll.Enabled == false && gDoTerminate == false)
			{
				DialogResult	dlgResult;
				dlgResult	= MessageBox.Show(GetLocText("Global_TerminteImport"),
											  GetLocText("Global_TerminteCaption"), 
											  MessageBoxButtons.OKCancel);
				if (dlgResult == DialogResult.OK)
				{
					gDoTerminate = true;
				}
				if (dlgResult == DialogResult.Cancel)
					return;
			}
			else
			{
				Close();
			}
		}
		private void buttonOpenFileDialog_Click(object sender, System.EventArgs e)
		{
			DialogResult	dlgResult;
			statusBarImport.Text = "";
			dlgResult = openFileDialog.ShowDialog();
			if (dlgResult == DialogResult.OK)
			{
				// The return value is ignored; a failed read has already shown its own message.
				ReadImportFile(openFileDialog.FileName);
			}
		}
		private void buttonImportAll_Click(object sender, System.EventArgs e)
		{
			// Disabling these keeps the user from reloading or editing ArImpList while DoImport
			// pumps messages. buttonCancel_Click also reads the disabled state to tell that an
			// import is running.
			buttonImportAll.Enabled		= false;
			buttonOpenFileDialog.Enabled = false;
			menuItemExclude.Enabled		= false;
			// A stop request left over from an earlier run must not cut this one short.
			gDoTerminate				= false;
			DoImport();
			buttonImportAll.Enabled		= true;
			buttonOpenFileDialog.Enabled = true;
			menuItemExclude.Enabled		= true;
		}
		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, helpProviderMain.HelpNamespace, HelpNavigator.Topic, helpProviderMain.GetHelpKeyword(this));
		}

		private void menuItemExclude_Click(object sender, System.EventArgs e)
		{
			int				ixa;
			ImpLesson		Imp;
			bool			HasSelected;
			
			HasSelected = false;

			// Walks backwards because removing an item shifts the indices of the items after it.
			// The record is also taken out of ArImpList, so DoImport and later redraws no longer
			// see it.
			for (ixa = listViewImport.Items.Count-1; ixa >= 0; ixa--)
			{
				if (listViewImport.Items[ixa].Selected == true && (listViewImport.Items[ixa].Tag.GetType() == typeof(ImpLesson)))
				{
					HasSelected = true;
					Imp = (ImpLesson)listViewImport.Items[ixa].Tag;
					listViewImport.Items[ixa].Remove();
					ArImpList.Remove(Imp);
				}
			}

			for (ixa = listViewImport.Items.Count-1; ixa >= 0; ixa--)
			{
				listViewImport.Items[ixa].Focused = false;
			}
			
			if (!HasSelected)
			{
				MessageBox.Show(GetLocText("CommonImport_NoneSelected"),GetLocText("Global_Error"));
			}
			
			statusBarImport.Text = GetLocText("CommonImport_NoOfRecord") + ArImpList.Count.ToString();
			
		}

	

		private void listViewImport_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right) 
			{
				contextMenuGrid.Show(listViewImport, new Point(e.X, e.Y) );
			} 
		}


		private void UpdateListView()
		{
			ListViewItem	Item;
			ImpLesson		Imp;
			object			Tag;
			Course			XCourse;
			Period			XPeriod;
			Lesson			XLesson;
			ClassRoom		XClassRoom;
			StuTea			XTeacher;
			int				i;

			// Lesson dates are compared to this as strings, which orders them correctly only when
			// both use the same fixed-width digit layout.
			string			Today	= Cst.DateString(DateTime.Now);

			//****************************
			// INIT VARIABLES
			//****************************
			if (listViewImport.Items.Count == 0)
			{
				ColumnHeader	header = new ColumnHeader();
				listViewImport.Items.Clear();
				listViewImport.Columns.Clear();
				listViewImport.Columns.Add(GetLocText("FrmLessonImpFile_listAction"), 100, HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmLessonImpFile_listErrorText"), 100, HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmLessonImpFile_listCourseForeignID"), 100, HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmLessonImpFile_listCourseName"), 100, HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmLessonImpFile_listCRForeignID"), 100, HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmLessonImpFile_listClassRoomName"), 100, HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmLessonImpFile_istLessonDate"), 100, HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmLessonImpFile_istStartTime"), 100, HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmLessonImpFile_istEndTime"), 100, HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmLessonImpFile_listTeacherForeignID"), 100, HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmLessonImpFile_listTeacherName"), 100, HorizontalAlignment.Left);
				listViewImport.Columns.Add(GetLocText("FrmLessonImpFile_istLessonForeignID"), 100, HorizontalAlignment.Left);
				listViewImport.FullRowSelect = true;
			}

			//*************************************************
			// CHANGE ALLW IMORT-RECORDS
			//*************************************************

			for (i = 0; i < ArImpList.Count; i++)
			{
				// Every 25 records the status bar is refreshed and messages are pumped so the form
				// stays responsive on large files.
				if (i%25 == 0)
				{
					statusBarImport.Text = GetLocText("CommonImport_Scanning") + i.ToString();
					Application.DoEvents();
				}

				Imp = (ImpLesson)ArImpList[i];
				// Only records still at NoError are checked, so an error set on an earlier pass
				// sticks. Checks stop at the first failure, in this order: course, classroom,
				// date, start, end, time order, term, teacher, age, existing lesson.
				if (Imp.ErrorNo == ImpError.NoError)
				{
					long	PeriodID = -1;

					if (SortAllCourse.Find(Imp.CourseAltKey, out Tag))
					{
						XCourse = (Course)Tag;
						Imp.CourseID   = XCourse.ID;
						Imp.CourseName = XCourse.Name;
						PeriodID	   = XCourse.PeriodID;
					}
					else
					{
						Imp.ErrorNo = ImpError.UnknownCourse;
						continue;
					}
         
					if (SortClassRoom.Find(Imp.ClassRoomAltKey, out Tag))
					{
						XClassRoom = (ClassRoom)Tag;
						Imp.ClassRoomID   = XClassRoom.ID;
						Imp.ClassRoomName = XClassRoom.Name;
					}
					else
					{
						Imp.ErrorNo = ImpError.UnknownClassRoom;
						continue;
					}

					// The date must be exactly 8 characters after trimming, the same width
					// ReadImportFile reads, and must then pass Cst.ValidStringDate.
					if (Imp.LessonDate.Trim().Length != 8)
					{
						Imp.ErrorNo = ImpError.WrongDate;
						continue;
					}
					if (Cst.ValidStringDate(Imp.LessonDate) == false)
					{
						Imp.ErrorNo = ImpError.WrongDate;
						continue;
					}
					
					// Start and end times must each be exactly 4 characters and pass
					// Cst.ValidStringTime.
					if (Imp.StartTime.Trim().Length != 4)
					{
						Imp.ErrorNo = ImpError.WrongTime;
						continue;
					}
					if (Cst.ValidStringTime(Imp.StartTime) == false)
					{
						Imp.ErrorNo = ImpError.WrongTime;
						continue;
					}

					if (Imp.EndTime.Trim().Length != 4)
					{
						Imp.ErrorNo = ImpError.WrongTime;
						continue;
					}
					if (Cst.ValidStringTime(Imp.EndTime) == false)
					{
						Imp.ErrorNo = ImpError.WrongTime;
						continue;
					}
					
					// Both times are 4 characters, so string order follows numeric order. For
					// example, '0800' against '0930' passes, while '1000' against '0930', or two
					// equal times, give EndBeforeStart.
					if (String.Compare(Imp.StartTime, Imp.EndTime) >= 0)
					{
						Imp.ErrorNo = ImpError.EndBeforeStart;
						continue;
					}
					
					// Finds the course's period; if no period has that ID, the term check is
					// skipped. A date before DateFrom or after DateTo sets DateOutsideTerm without
					// a continue, and the NoError test below then skips the remaining checks.
					for (int p = 0; p < ArPeriod.Count; p++)
					{
						XPeriod = (Period)ArPeriod[p];
						if (XPeriod.ID == PeriodID)
						{
							if (String.Compare(Imp.LessonDate, XPeriod.DateFrom) < 0)
							{
								Imp.ErrorNo = ImpError.DateOutsideTerm;
							}
							if (String.Compare(Imp.LessonDate, XPeriod.DateTo) > 0)
							{
								{
									Imp.ErrorNo = ImpError.DateOutsideTerm;
								}
							}
							break;
						}
					}


					if (Imp.ErrorNo == ImpError.NoError)
					{
						if (SortTeacher.Find(Imp.TeacherAltKey, out Tag) == true)
						{
							XTeacher = (StuTea)Tag;
							Imp.TeacherID   = XTeacher.ID;
							Imp.TeacherName = XTeacher.Name;
						}
						else
						{
							Imp.ErrorNo = ImpError.UnknownTeacher;
							continue;
						}

						// A lesson dated before today is rejected, and so is the replacement of an
						// existing lesson whose stored date is already past.
						if (String.Compare(Imp.LessonDate, Today) < 0)
						{
							Imp.ErrorNo = ImpError.DateToOld;
							continue;
						}

						// An existing lesson with this alternate key turns the record into a
						// replace; its ID and object are kept for DoImport to compare and update.
						if (SortAllLesson.Find(Imp.LessonAltKey, out Tag))
						{
							XLesson = (Lesson)Tag;
							if (String.Compare(XLesson.Date, Today) < 0)
							{
								Imp.ErrorNo = ImpError.DateToOld;
							}
							else
							{
								Imp.LessonID = XLesson.ID;
								Imp.LessonTag = XLesson;
							}
						}
					}
				}
			}

			//**************************
			// UPDATE LISTVIEW
			//**************************

			statusBarImport.Text = GetLocText("CommonImport_Scanning") + i.ToString();
			this.Cursor = Cursors.WaitCursor;
			listViewImport.Items.Clear();
			listViewImport.BeginUpdate();
			
			for (i = 0; i < ArImpList.Count; i++)
			{
				Imp = (ImpLesson)ArImpList[i];
				// Action column: ReplacePostponed shows a yellow warning and any other error a red
				// error. Valid and Not_Changed records show Replace or Insert depending on
				// LessonID, with Not_Changed rows in green.
				if (Imp.ErrorNo != ImpError.NoError && Imp.ErrorNo != ImpError.Not_Changed)
				{
					if (Imp.ErrorNo == ImpError.ReplacePostponed)
					{
						Item = new ListViewItem(GetLocText("Global_Warning"));
						Item.BackColor = Color.Yellow;
					}
					else
					{
						Item = new ListViewItem(GetLocText("FrmLessonImpFile_listError"));
						Item.BackColor = Color.Red;
					}
				}
				else
				{
					if (Imp.LessonID != -1)
					{
						Item = new ListViewItem(GetLocText("FrmLessonImpFile_listReplace"));
					}
					else
					{
						Item = new ListViewItem(GetLocText("FrmLessonImpFile_listInsert"));
					}
					if (Imp.ErrorNo == ImpError.Not_Changed)
					{
						Item.BackColor = Color.Green;
					}

				}
				switch (Imp.ErrorNo)
				{
					case ImpError.NoError:
						Item.SubItems.Add("");
						break;
					case ImpError.DateOutsideTerm:
						Item.SubItems.Add(GetLocText("FrmLessonImpFile_DateOutsideTerm"));
						break;
					case ImpError.EndBeforeStart:
						Item.SubItems.Add(GetLocText("FrmLessonImpFile_EndBeforeStart"));
						break;
					case ImpError.UnknownCourse:
						Item.SubItems.Add(GetLocText("FrmLessonImpFile_UnknownCourse"));
						break;
					case ImpError.UnknownClassRoom:
						Item.SubItems.Add(GetLocText("FrmLessonImpFile_UnknownClassRoom"));
						break;
					case ImpError.UnknownTeacher:
						Item.SubItems.Add(GetLocText("FrmLessonImpFile_UnknownTeacher"));
						break;
					case ImpError.UnknownError:
						Item.SubItems.Add(GetLocText("FrmLessonImpFile_UnknownError"));
						break;
					case ImpError.WrongDate:
						Item.SubItems.Add(GetLocText("FrmLessonImpFile_WrongDate"));
						break;
					case ImpError.WrongTime:
						Item.SubItems.Add(GetLocText("FrmLessonImpFile_WrongTime"));
						break;
					case ImpError.DuplicateLessonAltKey:
						Item.SubItems.Add(GetLocText("FrmLessonImpFile_DuplicateLessonAltKey"));
						break;
					case ImpError.DatabaseError:
						Item.SubItems.Add(GetLocText("FrmLessonImpFile_DatabaseError"));
						break;
					case ImpError.DateToOld:
						Item.SubItems.Add(GetLocText("FrmLessonImpFile_DateToOld"));
						break;
					case ImpError.Not_Changed:
						Item.SubItems.Add(GetLocText("FrmLessonImpFile_Not_Changed"));
						break;
					case ImpError.ReplacePostponed:
						Item.SubItems.Add(GetLocText("CommonImport_ImpErrReplacePostponed"));
						break;

					default:
						Item.SubItems.Add("");
						break;
				}

				// The tag links the row back to its record so Exclude can remove it from
				// ArImpList.
				Item.Tag = Imp;
				Item.SubItems.Add(Imp.CourseAltKey);
				Item.SubItems.Add(Imp.CourseName);
				Item.SubItems.Add(Imp.ClassRoomAltKey);
				Item.SubItems.Add(Imp.ClassRoomName);
				Item.SubItems.Add(Imp.LessonDate);
				Item.SubItems.Add(Imp.StartTime);
				Item.SubItems.Add(Imp.EndTime);
				Item.SubItems.Add(Imp.TeacherAltKey);
				Item.SubItems.Add(Imp.TeacherName);
				Item.SubItems.Add(Imp.LessonAltKey);
				listViewImport.Items.Add(Item);
			}

			listViewImport.EndUpdate();
			this.Cursor = Cursors.Default;
			
			statusBarImport.Text = GetLocText("CommonImport_NoOfRecord") + ArImpList.Count.ToString();
		}



		private void DoImport()
      {
         ImpLesson	Imp;
         int			Counter, UpdateCounter, i;
         Lesson		Lesson;

         object		Tmp;
         BaseStatus	OldStatus;
         bool		HaveReplaces = false;
         bool		HaveInserts  = false;
         StuTeaInLesson	Teacher;

			// Reset so that a No answer from an earlier run does not carry over; the prompt below
			// may set it again.
			gProtectExistingData = false;

			//****************
			// REPLACE ???
			//****************
         for (i = 0; i < ArImpList.Count; i++)
         {
				// Postponed replacements get another chance on each run: they return to NoError
				// and are counted again.
				Imp = (ImpLesson)ArImpList[i];
				if (Imp.ErrorNo == ImpError.ReplacePostponed)
				{
					Imp.ErrorNo = ImpError.NoError;
				}
            if (Imp.ErrorNo == ImpError.NoError)
            {
               if (Imp.LessonID == -1)
						HaveInserts = true;
					else
						HaveReplaces = true;
            }
         }
         
			if (HaveReplaces == true)
         {
				// The user is asked only when the file mixes inserts and replaces and the run is
				// interactive. Yes replaces existing lessons, No keeps them and postpones those
				// records, and Cancel leaves everything untouched. Replace-only files and
				// unattended runs replace without asking.
				if (HaveInserts == true && gDoImport == false)
				{
               DialogResult dlgResult;
					dlgResult = MessageBox.Show(GetLocText("CommonImport_Mesg_ReplaceWarning"), 
                  GetLocText("Global_Warning"), MessageBoxButtons.YesNoCancel);
					if (dlgResult == DialogResult.Cancel)
               {
						return;
					}
					if (dlgResult == DialogResult.No)
					{
						gProtectExistingData = true;
					}

				}
			}

			//************************
			// UPDATE CHANGES
			//************************
			UpdateCounter  = 0;
			Counter		   = 0;

         for (i = 0; i < ArImpList.Count; i++)
         {
            // Checked before each record, so a stop from the Close button takes effect between
            // records; records already written stay written.
            if (gDoTerminate) break;
            
				Imp = (ImpLesson)ArImpList[i];
         
            if (Imp.ErrorNo == ImpError.NoError)
            {
					// GENERAL-CHECKS
					{
						// A new lesson whose key is already in SortAllLesson is refused. Inserted
						// lessons are added to SortAllLesson below, so a file with two lines
						// carrying the same lesson key inserts the first and marks the second
						// DuplicateLessonAltKey.
						if (Imp.LessonID == -1 && SortAllLesson.Find(Imp.LessonAltKey, out Tmp))
						{
							Lesson	=	(Lesson)Tmp;
							Imp.ErrorNo = ImpError.DuplicateLessonAltKey;
							continue;
						}
						// With existing data protected, replacements are held back and shown as
						// warnings until the next run.
						if (Imp.LessonID != -1 && gProtectExistingData == true)
						{
							Imp.ErrorNo = ImpError.ReplacePostponed;
							continue;
						}
					}

					{
						// A fresh Lesson is used for inserts; for replaces it is swapped for the
						// stored object.
						Lesson					= new Lesson();
					
						//---------------------
						// REPLACE
						//---------------------
						if (Imp.LessonID != -1)
						{
							if (Imp.LessonTag != null)
							{
								if (Imp.LessonTag.GetType() == typeof(ClassManager.Lesson))
								{
									// Updates the same lesson object that SortAllLesson holds. Any
									// differing field, or a teacher list that is empty or whose
									// first teacher differs, marks it Changed. Only then are all
									// fields copied and the teacher list rebuilt with the single
									// imported teacher.
									Lesson = (Lesson)Imp.LessonTag;

									if (String.Compare(Lesson.TimeFrom, Imp.StartTime) != 0)
									{
										Lesson.BaseStatus = BaseStatus.Changed;
									}
									if (String.Compare(Lesson.TimeTo, Imp.EndTime) != 0)
									{
										Lesson.BaseStatus = BaseStatus.Changed;
									}
									if (String.Compare(Lesson.Date,Imp.LessonDate) != 0)
									{
										Lesson.BaseStatus = BaseStatus.Changed;
									}
									if (Lesson.CourseID != Imp.CourseID)
									{
										Lesson.BaseStatus = BaseStatus.Changed;
									}
									if (Lesson.ClassRoomID != Imp.ClassRoomID)
									{
										Lesson.BaseStatus = BaseStatus.Changed;
									}
                           if (Lesson.TeacherInLesson.Count == 0)
                           {
									   Lesson.BaseStatus = BaseStatus.Changed;
                           }
                           else
                           {
                              Teacher = (StuTeaInLesson)Lesson.TeacherInLesson[0];
                              if (Teacher.StuTeaID != Imp.TeacherID)
                              {
									      Lesson.BaseStatus = BaseStatus.Changed;
                              }
                           }
									if (Lesson.BaseStatus == BaseStatus.Changed)
									{
										Lesson.ClassRoomID	= Imp.ClassRoomID;
										Lesson.CourseID		= Imp.CourseID;
										Lesson.Date			= Imp.LessonDate;
										Lesson.TimeFrom		= Imp.StartTime;
										Lesson.TimeTo		= Imp.EndTime;
                              Lesson.TeacherInLesson.Clear();

                              Teacher = new StuTeaInLesson();
                              Teacher.StuTeaID		= Imp.TeacherID;
                              Teacher.LessonID		= Lesson.ID;
                              Teacher.ClassRoomID	= Lesson.ClassRoomID;
                              Teacher.CourseID		= Lesson.CourseID;
                              Teacher.TeacherID		= 0;
                              // Convert.ToInt32 throws a FormatException on non-numeric text;
                              // these fields have already passed the date and time validators in
                              // UpdateListView.
                              Teacher.LessonDate	= Convert.ToInt32(Lesson.Date);
                              Teacher.LessonFrom	= Convert.ToInt32(Lesson.TimeFrom);
                              Teacher.LessonTo	   = Convert.ToInt32(Lesson.TimeTo);
                              Teacher.LessonSnooze	= 0;
                              Teacher.LessonStatus	= LessonStatus.NotHeld;
                              Teacher.RecordType	= StuTeaRecordType.Teacher;
                              Teacher.DTL_Name		= "";
                              Teacher.TimeFrom		= "";
                              Teacher.TimeTo		   = "";
                              Lesson.TeacherInLesson.Add(Teacher);

									}
									else
									{
										// Identical lesson: nothing is written, and the record
										// stays in the grid marked green.
										Imp.ErrorNo = ImpError.Not_Changed;
									}
								}
								else
								{
									Imp.ErrorNo = ImpError.UnknownError;
								}
							}
							else
							{
								Imp.ErrorNo = ImpError.UnknownError;
							}
						}
						//---------------------
						// NEW
						//---------------------
						else
						{
							Lesson.BaseStatus	= BaseStatus.New;
							Lesson.ClassRoomID	= Imp.ClassRoomID;
							Lesson.CourseID		= Imp.CourseID;
							Lesson.Date			= Imp.LessonDate;
							Lesson.TimeFrom		= Imp.StartTime;
							Lesson.TimeTo		= Imp.EndTime;
							Lesson.AltKey		= Imp.LessonAltKey;
                     
                     Teacher					   = new StuTeaInLesson();
                     Teacher.StuTeaID		   = Imp.TeacherID;
                     Teacher.LessonID		   = -1;
                     Teacher.LessonID		   = Lesson.ID;
                     Teacher.ClassRoomID	   = Lesson.ClassRoomID;
                     Teacher.CourseID		   = Lesson.CourseID;
                     Teacher.TeacherID		   = 0;
                     Teacher.LessonDate	   = Convert.ToInt32(Lesson.Date);
                     Teacher.LessonFrom	   = Convert.ToInt32(Lesson.TimeFrom);
                     Teacher.LessonTo	      = Convert.ToInt32(Lesson.TimeTo);
                     Teacher.LessonSnooze	   = 0;
                     Teacher.LessonStatus	   = LessonStatus.NotHeld;
                     Teacher.RecordType	   = StuTeaRecordType.Teacher;
                     Teacher.DTL_Name		   = "";
                     Teacher.TimeFrom		   = "";
                     Teacher.TimeTo		      = "";
                     Lesson.TeacherInLesson.Add(Teacher);
							
						}

						if (Imp.ErrorNo == ImpError.NoError)
                  {
							// Ready for Update
							OldStatus = Lesson.BaseStatus;
							// Only New or Changed lessons reach DC.InsertLesson, which is called
							// for both. A false return marks the record DatabaseError.
							if (Lesson.BaseStatus == BaseStatus.New ||
                        Lesson.BaseStatus == BaseStatus.Changed)
							{
								if (DC.InsertLesson(Lesson) == true)
								{
									UpdateCounter++;
									Counter++;
									Imp.ErrorNo = ImpError.OK_InDatabase;

									// Only new lessons are added to the lookup. Replaced ones are
									// already in it under the same key, because AltKey is not
									// changed on replace.
									if (OldStatus == BaseStatus.New)
									{
										SortAllLesson.Insert(Lesson.AltKey, Lesson);
									}
								}
								else
								{
									Imp.ErrorNo = ImpError.DatabaseError;
								}

								// Counter counts successful InsertLesson calls since the last
								// CommitTransAction. At 50 the status bar shows progress, messages
								// are pumped (this is when a Close click can set gDoTerminate),
								// and CommitTransAction is called.
								if (Counter == 50)
								{
									statusBarImport.Text = GetLocText("CommonImport_Importing") +" ("+
										UpdateCounter.ToString() + " / " + ArImpList.Count.ToString() + ")";
									Application.DoEvents();
									DC.CommitTransAction();
									Counter = 0;
								}
							}
						}
					}
				}
			}

			//*********************************************
			//
			// DELETE SUCCESSFULLY IMPORTED RECORDS
			//
			//*********************************************

			DC.CommitTransAction();
			// A final CommitTransAction covers the last partial batch, also after a stop. Written
			// records are then removed, backwards so indices stay valid, leaving only errors,
			// unchanged and postponed records for the redraw.
			for (i = ArImpList.Count-1; i >= 0; i--)
			{
				Imp = (ImpLesson)ArImpList[i];
				if (Imp.ErrorNo == ImpError.OK_InDatabase)
					ArImpList.RemoveAt(i);
			}
			UpdateListView();
			// Overwrites the record count that UpdateListView has just written.
			statusBarImport.Text = GetLocText("CommonImport_ImportComplete") +" "+ UpdateCounter.ToString();
			// Subscribers are told only when at least one lesson was written; the argument is
			// always 1.
			if (UpdateCounter > 0 )
				if (Event_DoEvent != null) Event_DoEvent(1);
		}

		/// <summary>
		/// Returns false after showing a message when the file is missing or cannot be opened.
		/// Otherwise it replaces ArImpList with the file's records, redraws the grid and returns
		/// true.
		/// </summary>
		private bool ReadImportFile(string FileName)
		{
			StreamReader	ImpFile;
			FileStream		Fs;
			string			Line;
			ImpLesson		Imp;
			long			Counter = 0;

			//**************************
			// AS EXISTNC OF FILE ?
			//**************************
			try
			{
				if (System.IO.File.Exists(FileName) == false)
				{
					MessageBox.Show(GetLocText("FrmLessonImpFile_Mesg_CantFindFile"), 
						GetLocText("FrmLessonImpFile_Mesg_Error"));
					return false;
				}
			}
			catch (System.Exception)
			{
				MessageBox.Show(GetLocText("FrmLessonImpFile_Mesg_CantFindFile"), 
					GetLocText("FrmLessonImpFile_Mesg_Error"));
				return false;
			}


			//**************************
			// OPEN FILE
			//**************************
			try
			{
				// Opened read-only with FileShare.Read, so other programs may still read the file
				// meanwhile.
				Fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
				ImpFile = new StreamReader(Fs, System.Text.Encoding.Default);
			}
			catch (System.Exception)
			{
				MessageBox.Show(GetLocText("Global_CantOpenFile"), GetLocText("Global_Error"));
				return false;
			}
         
			// Cleared only after the file has opened, so a failed open keeps the previous list.
			ArImpList.Clear();
         
			while (ImpFile.Peek() > -1)
			{
				Line					= ImpFile.ReadLine();

				// Lines starting with ';' or '//' and blank lines are skipped.
				if (Line.StartsWith(";") || Line.StartsWith("//") || Line.Trim().Length == 0)
					continue;

				Imp						= new ImpLesson();

				// Fields are read in a fixed order and width: course, classroom, 8-character date,
				// 4-character start and end times, teacher, lesson. Line is passed by reference,
				// so GetField can change it between calls.
				Imp.CourseAltKey		= ImpUtil.GetField(ref Line, LenCourseAltKey);
				Imp.ClassRoomAltKey	= ImpUtil.GetField(ref Line, LenClassRoomAltKey);
				Imp.LessonDate			= ImpUtil.GetField(ref Line, 8);
				Imp.StartTime			= ImpUtil.GetField(ref Line, 4);
				Imp.EndTime				= ImpUtil.GetField(ref Line, 4);
				Imp.TeacherAltKey		= ImpUtil.GetField(ref Line, LenTeacherAltKey);
				Imp.LessonAltKey		= ImpUtil.GetField(ref Line, LenLessonAltKey);

				ArImpList.Add(Imp);
				
				Counter++;
				//*********************
				// UPDATE
				//*********************
				if (Counter%50 == 0)
				{
					statusBarImport.Text = GetLocText("CommonImport_Reading") + Counter.ToString();
					Application.DoEvents();
				}
			}

			Fs.Close();
			UpdateListView();

			return true;

		}

		
		private void FrmLessonImport_Load(object sender, System.EventArgs e)
		{
			ZENDAVO_UserConfig.GetWindowLocation("ImportLessonFile", this);
			// In an unattended run the form is shown and painted before the import blocks the UI
			// thread.
			if (gDoImport == true)
			{
				this.Show();
				Application.DoEvents();
				DoImportOnLoad();
			}
			// The minimum width spans the buttons from Close to Help plus a 20-pixel margin. With
			// the designer positions this is 296 - 8 + 88 + 20 = 396.
			Size	s = this.MinimumSize;
			s.Width = buttonHelp.Left - buttonCancel.Left + buttonHelp.Width + 20;
			this.MinimumSize = s;

		}
		/// <summary>
		/// Saves the window position under the same key that Load restores from.
		/// </summary>
		private void FrmLessonImport_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ZENDAVO_UserConfig.SetWindowLocation("ImportLessonFile", this);
		}

		/// <summary>
		/// Supplies the localized texts and points F1 help at the lesson-import topic.
		/// </summary>
		public override void UpdateLocalizedText()
		{
			this.Text					= GetLocText("FrmLessonImpFile_Caption");
			groupBoxFormat.Text			= GetLocText("FrmLessonImpFile_groupBoxFormat");
			buttonCancel.Text			= GetLocText("FrmLessonImpFile_buttonCancel");
			buttonOpenFileDialog.Text	= GetLocText("FrmLessonImpFile_buttonBrowse");
			buttonImportAll.Text		= GetLocText("FrmLessonImpFile_buttonImportAll");
			buttonHelp.Text				= GetLocText("FrmLessonImpFile_buttonHelp");
			menuItemExclude.Text			= GetLocText("CommonImport_menuItemExclude");
			helpProviderMain.HelpNamespace				= GetHelpNameSpace();
			helpProviderMain.SetHelpNavigator(this,HelpNavigator.Topic);
			helpProviderMain.SetHelpKeyword (this, "/Import_Lessons_from_File_NCMFILE.htm");

		}

		/// <summary>
		/// Must be called before ReadImportFile or DoImport(string). It resets state, reads the
		/// alternate-key widths from the schema, writes the format description and builds the
		/// lookups.
		/// </summary>
		public void DoInit(ArrayList pArPeriod, ArrayList pArClassRoom, ArrayList pArTeacher)
      {
         ArPeriod		= pArPeriod;
         ArClassRoom	= pArClassRoom;
         ArTeacher 	= pArTeacher;
         
			buttonImportAll.Enabled		= true;
			buttonOpenFileDialog.Enabled = true;
			menuItemExclude.Enabled		= true;
         gDoTerminate   = false;
         gDoImport      = false;
			gProtectExistingData = false;

         LenCourseAltKey		= 10;
         LenLessonAltKey		= 10;
         LenClassRoomAltKey	= 10;
         LenTeacherAltKey		= 10;

         ClassManagerTable	table;
         // Each width becomes the ColumnLength of the column named AltKey in that table's schema;
         // without such a column, 10 stays.
         for (int i = 0; i < LessonDb.BaseSize.TabCourse.Count; i++)
         {
            table = (ClassManagerTable)LessonDb.BaseSize.TabCourse[i];
            if (String.Compare(table.ColumnName, "AltKey") == 0)
            {
               LenCourseAltKey = table.ColumnLength;
            }
         }
         for (int i = 0; i < LessonDb.BaseSize.TabLesson.Count; i++)
         {
            table = (ClassManagerTable)LessonDb.BaseSize.TabLesson[i];
            if (String.Compare(table.ColumnName, "AltKey") == 0)
            {
               LenLessonAltKey = table.ColumnLength;
            }
         }
         for (int i = 0; i < LessonDb.BaseSize.TabClassRoom.Count; i++)
         {
            table = (ClassManagerTable)LessonDb.BaseSize.TabClassRoom[i];
            if (String.Compare(table.ColumnName, "AltKey") == 0)
            {
               LenClassRoomAltKey = table.ColumnLength;
            }
         }

         for (int i = 0; i < LessonDb.BaseSize.TabTeacher.Count; i++)
         {
            table = (ClassManagerTable)LessonDb.BaseSize.TabTeacher[i];
            if (String.Compare(table.ColumnName, "AltKey") == 0)
            {
               LenTeacherAltKey = table.ColumnLength;
            }
         }

         statusBarImport.Text = "";
         ArImpList.Clear();
         // Runs before the lookups below are created. This works only because ArImpList is empty,
         // so the validation loop touches no BinSort; the call just builds the columns and clears
         // the grid.
         UpdateListView();

         //******************
         // UPDATE PANEL
         //******************

         string TruncatedText = String.Format(GetLocText("FrmLessonImpFile_Truncated"),LenCourseAltKey.ToString());

         // The labels show the expected line layout as quoted, comma-separated fields, each key
         // with its maximum length.
         labelCourseAltKey.Text	= "\"" + GetLocText("FrmLessonImpFile_labelCourseAltKey") + TruncatedText + "\",";

         TruncatedText = String.Format(GetLocText("FrmLessonImpFile_Truncated"),LenClassRoomAltKey.ToString());
         labelClassRoomAltKey.Text	= "\"" + GetLocText("FrmLessonImpFile_labelClassRoomAltKey") + TruncatedText + "\",";
         labelLessonDate.Text			= "\"" + GetLocText("FrmLessonImpFile_labelLessonDate") + "\",";
         labelStartTime.Text			= "\"" + GetLocText("FrmLessonImpFile_labelStartTime") + "\",";
         labelEndTime.Text				= "\"" + GetLocText("FrmLessonImpFile_labelEndTime") + "\",";
         
         TruncatedText = String.Format(GetLocText("FrmLessonImpFile_Truncated"),LenTeacherAltKey.ToString());
         labelTeacherAltKey.Text		= "\"" + GetLocText("FrmLessonImpFile_labelTeacherAltKey")  + TruncatedText + "\",";

         TruncatedText = String.Format(GetLocText("FrmLessonImpFile_Truncated"),LenLessonAltKey.ToString());
			labelLessonAltKey.Text		= "\""+ GetLocText("FrmLessonImpFile_labelLessonAltKey")+ TruncatedText +"\" "+  GetLocText("FrmLessonImpFile_NewLine");


         // load tabels
			Course			XCourse;
			Lesson			XLesson;
			ClassRoom		XClassRoom;
			StuTea			XTeacher;
			ArrayList		ArTab		= new ArrayList();

			SortAllCourse		= new BinSort();
			SortAllLesson		= new BinSort();
			SortTeacher			= new BinSort();
			SortClassRoom		= new BinSort();

			ArTab.Clear();
			// Courses and existing lessons are read through DC and indexed by AltKey for the
			// checks in UpdateListView and DoImport.
			DC.ReadCourse(-1, ArTab);
			for (int i = 0; i < ArTab.Count; i++)
			{
				XCourse	= (Course)ArTab[i];
				SortAllCourse.Insert(XCourse.AltKey, XCourse);
			}
			ArTab.Clear();
			DC.ReadLesson(-1, ArTab);
			for (int i = 0; i < ArTab.Count; i++)
			{
				XLesson	= (Lesson)ArTab[i];
				SortAllLesson.Insert(XLesson.AltKey, XLesson);
			}

			// Teachers and classrooms are indexed from the lists passed in.
			for (int i = 0; i < pArTeacher.Count; i++)
			{
				XTeacher	= (StuTea)pArTeacher[i];
				SortTeacher.Insert(XTeacher.AltKey, XTeacher);
			}
			for (int i = 0; i < pArClassRoom.Count; i++)
			{
				XClassRoom	= (ClassRoom)pArClassRoom[i];
				SortClassRoom.Insert(XClassRoom.AltKey, XClassRoom);
			}
		}


      /// <summary>
      /// Runs from the Load handler in unattended mode. gDoTerminate is set afterwards so the Close
      /// button closes the form instead of asking to stop. If every record was written,
      /// gImportSuccess is set and the form closes itself.
      /// </summary>
      private void DoImportOnLoad()
      {
         DoImport();
			gDoTerminate = true;

         if (ArImpList.Count == 0)
         {
				gImportSuccess	= true;
            Close();
         }
	   }

      /// <summary>
      /// Prepares an unattended import: reads the file and, on success, sets gDoImport so the Load
      /// handler runs DoImportOnLoad once the form is shown. On a failed read, gDoTerminate lets
      /// the Close button simply close. The controls stay disabled until DoInit runs again.
      /// </summary>
      public void DoImport(string ImportFile)
      {
         buttonImportAll.Enabled		= false;
         buttonOpenFileDialog.Enabled	= false;
			menuItemExclude.Enabled			= false;
         if (ReadImportFile(ImportFile))
            gDoImport      = true;
         else
            gDoTerminate   = true;
         // Reset here; only DoImportOnLoad sets it to true, when nothing is left in ArImpList.
         gImportSuccess    = false;
      }

      
   }
}
