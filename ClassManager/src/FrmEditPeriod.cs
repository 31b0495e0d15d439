/*
 * Shows a dialog for creating or editing one term: its name, its start and end dates, and whether
 * it runs in scheduled or non-scheduled mode. The caller first calls DoInit to set field limits
 * and defaults, then EditPeriod to load the Period object. OK builds a fresh Period from the
 * controls and validates it. It then copies the result into the loaded object and raises
 * Event_NewPeriod with that object and its index. The window position is restored on load and
 * saved on closing under the same key.
 */
namespace ClassManager
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms; 
	/// <summary>
	/// Summary description for FrmEditPeriod.
	/// </summary>
	public class FrmEditPeriod : ClassManager.FrmBaseMain
	{
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Label labelToDate;
		private System.Windows.Forms.Label labelFromDate;
		private System.Windows.Forms.Button buttonExit;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textName;
		private System.Windows.Forms.MonthCalendar monthCalendarFrom;
		private System.Windows.Forms.MonthCalendar monthCalendarTo;
		private System.Windows.Forms.GroupBox groupBoxPeriod;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private ArrayList ArPeriod;

		private ClassManagerTool Cst = new ClassManagerTool();
		/// <summary>
		/// Copied from the loaded Period's ID; -1 makes OK save with BaseStatus.New and skips the
		/// scheduled-lesson check.
		/// </summary>
		private long gPeriodID ;
		/// <summary>
		/// List position handed back to event subscribers together with the updated period.
		/// </summary>
		private int gIndex ;
		/// <summary>
		/// Period loaded by EditPeriod and overwritten in place by ChangePeriod, so EditPeriod must
		/// run before OK is pressed.
		/// </summary>
		private Period gPeriod ;
		private UserConfig NCS_UserConfig = UserConfig.GetInstance();
		private System.Windows.Forms.RadioButton radioButtonNonSche;
		private System.Windows.Forms.RadioButton radioButtonSche;
		
		#region "New Period"
		/// <summary>
		/// Subscribers receive the updated Period and its index only after every validation in
		/// ChangePeriod passes; add and remove lock on this instance.
		/// </summary>
		public event NewPeriodHandler Event_NewPeriod
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add{d +=value;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove 
			{
				d -=value;
			}
		}
		private NewPeriodHandler d;
		#endregion



		public FrmEditPeriod()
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditPeriod));
			this.buttonHelp = new System.Windows.Forms.Button();
			this.labelToDate = new System.Windows.Forms.Label();
			this.labelFromDate = new System.Windows.Forms.Label();
			this.buttonExit = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.labelName = new System.Windows.Forms.Label();
			this.textName = new System.Windows.Forms.TextBox();
			this.monthCalendarFrom = new System.Windows.Forms.MonthCalendar();
			this.monthCalendarTo = new System.Windows.Forms.MonthCalendar();
			this.groupBoxPeriod = new System.Windows.Forms.GroupBox();
			this.radioButtonSche = new System.Windows.Forms.RadioButton();
			this.radioButtonNonSche = new System.Windows.Forms.RadioButton();
			this.groupBoxPeriod.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonHelp.Location = new System.Drawing.Point(368, 304);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(72, 24);
			this.buttonHelp.TabIndex = 12;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// labelToDate
			// 
			this.labelToDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelToDate.Location = new System.Drawing.Point(224, 64);
			this.labelToDate.Name = "labelToDate";
			this.labelToDate.Size = new System.Drawing.Size(200, 16);
			this.labelToDate.TabIndex = 6;
			this.labelToDate.Text = "To Date:";
			// 
			// labelFromDate
			// 
			this.labelFromDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelFromDate.Location = new System.Drawing.Point(8, 64);
			this.labelFromDate.Name = "labelFromDate";
			this.labelFromDate.Size = new System.Drawing.Size(200, 16);
			this.labelFromDate.TabIndex = 4;
			this.labelFromDate.Text = "From Date:";
			// 
			// buttonExit
			// 
			this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonExit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonExit.Location = new System.Drawing.Point(288, 304);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(72, 24);
			this.buttonExit.TabIndex = 11;
			this.buttonExit.Text = "Cancel";
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.Location = new System.Drawing.Point(208, 304);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 24);
			this.buttonOK.TabIndex = 10;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// labelName
			// 
			this.labelName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelName.Location = new System.Drawing.Point(8, 32);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(200, 16);
			this.labelName.TabIndex = 2;
			this.labelName.Text = "Term Name:";
			// 
			// textName
			// 
			this.textName.Location = new System.Drawing.Point(224, 32);
			this.textName.Name = "textName";
			this.textName.Size = new System.Drawing.Size(200, 20);
			this.textName.TabIndex = 3;
			this.textName.Text = "";
			this.textName.TextChanged += new System.EventHandler(this.textName_TextChanged);
			this.textName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textName_KeyPress);
			this.textName.Enter += new System.EventHandler(this.textName_Enter);
			// 
			// monthCalendarFrom
			// 
			this.monthCalendarFrom.Location = new System.Drawing.Point(8, 80);
			this.monthCalendarFrom.MaxSelectionCount = 1;
			this.monthCalendarFrom.Name = "monthCalendarFrom";
			this.monthCalendarFrom.ShowToday = false;
			this.monthCalendarFrom.ShowTodayCircle = false;
			this.monthCalendarFrom.ShowWeekNumbers = true;
			this.monthCalendarFrom.TabIndex = 5;
			// 
			// monthCalendarTo
			// 
			this.monthCalendarTo.Location = new System.Drawing.Point(224, 80);
			this.monthCalendarTo.MaxSelectionCount = 1;
			this.monthCalendarTo.Name = "monthCalendarTo";
			this.monthCalendarTo.ShowToday = false;
			this.monthCalendarTo.ShowTodayCircle = false;
			this.monthCalendarTo.ShowWeekNumbers = true;
			this.monthCalendarTo.TabIndex = 7;
			// 
			// groupBoxPeriod
			// 
			this.groupBoxPeriod.Controls.Add(this.radioButtonSche);
			this.groupBoxPeriod.Controls.Add(this.radioButtonNonSche);
			this.groupBoxPeriod.Controls.Add(this.monthCalendarFrom);
			this.groupBoxPeriod.Controls.Add(this.labelFromDate);
			this.groupBoxPeriod.Controls.Add(this.labelToDate);
			this.groupBoxPeriod.Controls.Add(this.labelName);
			this.groupBoxPeriod.Controls.Add(this.textName);
			this.groupBoxPeriod.Controls.Add(this.monthCalendarTo);
			this.groupBoxPeriod.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxPeriod.Location = new System.Drawing.Point(8, 8);
			this.groupBoxPeriod.Name = "groupBoxPeriod";
			this.groupBoxPeriod.Size = new System.Drawing.Size(432, 288);
			this.groupBoxPeriod.TabIndex = 1;
			this.groupBoxPeriod.TabStop = false;
			this.groupBoxPeriod.Text = "Term";
			this.groupBoxPeriod.Enter += new System.EventHandler(this.groupBoxPeriod_Enter);
			// 
			// radioButtonSche
			// 
			this.radioButtonSche.Location = new System.Drawing.Point(8, 264);
			this.radioButtonSche.Name = "radioButtonSche";
			this.radioButtonSche.Size = new System.Drawing.Size(416, 16);
			this.radioButtonSche.TabIndex = 9;
			this.radioButtonSche.Text = "Q Provide scheduled lessons only (scheduled mode)";
			// 
			// radioButtonNonSche
			// 
			this.radioButtonNonSche.Location = new System.Drawing.Point(8, 248);
			this.radioButtonNonSche.Name = "radioButtonNonSche";
			this.radioButtonNonSche.Size = new System.Drawing.Size(416, 16);
			this.radioButtonNonSche.TabIndex = 8;
			this.radioButtonNonSche.Text = "Q Provide course names only (non-scheduled mode)";
			// 
			// FrmEditPeriod
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonExit;
			this.ClientSize = new System.Drawing.Size(448, 336);
			this.Controls.Add(this.groupBoxPeriod);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmEditPeriod";
			this.Text = "FrmEditPeriod";
			this.Load += new System.EventHandler(this.FrmEditPeriod_Load);
			this.Activated += new System.EventHandler(this.FrmEditPeriod_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmEditPeriod_Closing);
			this.groupBoxPeriod.ResumeLayout(false);
			this.groupBoxPeriod.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			bool pRetVal ;
			// An ID of -1 means the term has never been saved, so it is inserted rather than
			// changed.
			if(gPeriodID == -1) // New Period
				pRetVal = ChangePeriod(BaseStatus.New);
			else 
			pRetVal = ChangePeriod(BaseStatus.Changed);

			// Keeps the dialog open after a failed validation so the user can correct the input.
			if(pRetVal == false) {return;}

			Close();
		}

		

		private void buttonExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		
		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this,helpProviderMain.HelpNamespace, HelpNavigator.Topic,
						helpProviderMain.GetHelpKeyword(this)); 
		}

		private void textName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Setting Handled to true drops the key, so any key that CheckValidTextKey reports as
			// true never reaches the box.
			e.Handled = Cst.CheckValidTextKey(e.KeyChar);
		}

		private void textName_Enter(object sender, System.EventArgs e)
		{
			textName.SelectAll();
		}

		private void FrmEditPeriod_Activated(object sender, System.EventArgs e)
		{
			textName.SelectAll();
			textName.Focus();
		}

		private void FrmEditPeriod_Load(object sender, System.EventArgs e)
		{
			// position Window
			NCS_UserConfig.GetWindowLocation("EditTerm",this);
		}
        
		private void FrmEditPeriod_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// save Window position 
			NCS_UserConfig.SetWindowLocation("EditTerm",this);
		}
		
		/// <summary>
		/// Checks run in order and the first failure shows a message and returns false:
		/// ValidateInsert, then the end date must be strictly after the start date, then the end
		/// date must not lie before the current moment.
		/// </summary>
		private bool ChangePeriod(BaseStatus pBaseStatus)
		{
			string errMsg;
			Period pPeriod = new Period();
			pPeriod.DateFrom = Cst.DateString(monthCalendarFrom.SelectionStart);
			pPeriod.DateTo   = Cst.DateString(monthCalendarTo.SelectionStart);
			pPeriod.ID  = gPeriodID;
			pPeriod.Name = textName.Text;
			pPeriod.BaseStatus =  pBaseStatus;
			pPeriod.Closed = false;
			if(radioButtonSche.Checked)
				pPeriod.Scheduled = true;
			else 
			pPeriod.Scheduled = false;

			if(pPeriod.ValidateInsert(out errMsg) == false)
			{
				MessageBox.Show(errMsg,GetLocText("FrmEditPeriod_Mesg_Error"));
				return false;
			}
			// A start and end on the same day compare as 0 and are rejected.
			if(DateTime.Compare(monthCalendarTo.SelectionStart,monthCalendarFrom.SelectionStart) <= 0)
			{
				MessageBox.Show(GetLocText("FrmEditPeriod_Mesg_StartDate"),GetLocText("FrmEditPeriod_Mesg_Error"));
				return false;
			}
			if(DateTime.Compare(monthCalendarTo.SelectionStart,System.DateTime.Now) < 0)
			{
				MessageBox.Show(GetLocText("FrmEditPeriod_Mesg_EndDate"),GetLocText("FrmEditPeriod_Mesg_Error"));
				return false;
			}
			// Switching a saved term from scheduled to non-scheduled while it still has lessons
			// only shows a warning; saving still goes ahead.
			if(gPeriodID != -1 && gPeriod.Scheduled & !pPeriod.Scheduled)
			{
				DataCache pDataCache = DataCache.GetInstance();
				ArrayList pArLesson = new ArrayList();
				pDataCache.ReadLesson(gPeriodID,pArLesson);
				if(pArLesson.Count > 0)
					MessageBox.Show(GetLocText("FrmEditLesson_Mesg_DisableLesson") , GetLocText("Global_Warning"));
			}
			// Copying into the existing object, rather than replacing it, keeps every reference
			// the caller holds up to date.
			gPeriod.ReplaceContent(pPeriod);
			if (d != null) 
			{
				d(gPeriod, gIndex);
			}
			return true ;
		}
		private void SetEnabledButton()
		{
			// OK stays disabled while the name is empty.
			if(textName.Text.Length <= 0)
			{
				this.buttonOK.Enabled = false ;
				return;
			}
			this.buttonOK.Enabled = true ;
		}

		public override void UpdateLocalizedText()
		{
			this.Text  = GetLocText("FrmEditPeriod_Caption");
			this.groupBoxPeriod.Text  = GetLocText("FrmEditPeriod_groupBoxPeriod");
			this.labelName.Text  = GetLocText("FrmEditPeriod_labelName");
			this.labelFromDate.Text  = GetLocText("FrmEditPeriod_labelFromDate");
			this.labelToDate.Text  = GetLocText("FrmEditPeriod_labelToDate");
			this.buttonOK.Text  = GetLocText("FrmEditPeriod_buttonOK");
			this.buttonExit.Text  = GetLocText("FrmEditPeriod_buttonExit");
			this.buttonHelp.Text  = GetLocText("FrmEditPeriod_buttonHelp");
			this.radioButtonNonSche.Text = GetLocText("FrmEditPeriod_radioButtonNonSche");
			this.radioButtonSche.Text    = GetLocText("FrmEditPeriod_radioButtonSche");
			
			helpProviderMain.HelpNamespace = GetHelpNameSpace();
			helpProviderMain.SetHelpNavigator (this , HelpNavigator.Topic);
			helpProviderMain.SetHelpKeyword   (this , "/Term_NCMCOMP.htm#Edit_Term");

			

		}
		/// <summary>
		/// Sets the name length limit and resets both calendars to today in non-scheduled mode;
		/// EditPeriod then overwrites these values for an existing term.
		/// </summary>
		public void DoInit( ArrayList pArPeriod ,int Index , ClassManagerDataBaseSize pBaseSize)
		{

			ClassManagerTable pTable = new ClassManagerTable();

			gIndex = Index ;
			ArPeriod = pArPeriod ;

			// set text according other database
			for(int i=0; i< pBaseSize.TabPeriod.Count ; i++)
			{
				pTable = (ClassManagerTable)pBaseSize.TabPeriod[i];
				// The match is exact and case-sensitive; if several columns match, the last one
				// sets the limit.
				if(string.Compare(pTable.ColumnName ,"aName") ==0 )
				{
					textName.MaxLength = pTable.ColumnLength;
				}// end if
			} // end for

			this.monthCalendarFrom.SetDate(DateTime.Now);
			this.monthCalendarTo.SetDate(DateTime.Now);

			this.radioButtonNonSche.Checked = true;

			this.SetEnabledButton();
			this.WindowState = FormWindowState.Normal;
		}
		public void EditPeriod(Period pPeriod , BaseStatus pBaseStatus)
		{
			
			gPeriod = pPeriod ;
			gPeriodID = gPeriod.ID ;
			// For BaseStatus.New the calendars keep the dates set in DoInit.
			if(pBaseStatus == BaseStatus.Changed ||pBaseStatus == BaseStatus.Deleted || pBaseStatus == BaseStatus.NotChanged)
			{
				// The stored date is read as four year digits, then two month digits, then two day
				// digits; this d is a local that hides the event delegate field.
				int y = Convert.ToInt32(gPeriod.DateFrom.Substring(0,4));
				int m = Convert.ToInt32(gPeriod.DateFrom.Substring(4,2));
				int d = Convert.ToInt32(gPeriod.DateFrom.Substring(6,2));
				DateTime aDate = DateTime.Now;
				// The date is moved from today by differences in year, month and day. If today is
				// the 31st and the target month has 30 days, AddMonths clamps to the 30th, and
				// AddDays(d - 30) still lands on day d.
				aDate = aDate.AddYears  (y - aDate.Year);
				aDate = aDate.AddMonths (m - aDate.Month);
				aDate = aDate.AddDays((d - aDate.Day));
				this.monthCalendarFrom.SetDate(aDate);

				y = Convert.ToInt32(gPeriod.DateTo.Substring(0,4));
				m = Convert.ToInt32(gPeriod.DateTo.Substring(4,2));
				d = Convert.ToInt32(gPeriod.DateTo.Substring(6,2));
				aDate = DateTime.Now;
				aDate = aDate.AddYears  (y - aDate.Year);
				aDate = aDate.AddMonths (m - aDate.Month);
				aDate = aDate.AddDays((d - aDate.Day));
				this.monthCalendarTo.SetDate(aDate);

			}
			// Assigning the name raises TextChanged, which refreshes the OK button.
			textName.Text = gPeriod.Name ;
			if(gPeriod.Scheduled)
				this.radioButtonSche.Checked = true;
			else 
			this.radioButtonNonSche.Checked = true;
		}

		private void groupBoxPeriod_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void textName_TextChanged(object sender, System.EventArgs e)
		{
			this.SetEnabledButton();
		
		}

	}
}
