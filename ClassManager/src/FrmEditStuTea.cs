/*
 * A Windows Forms dialog that collects a name, foreign ID, comments, Windows login name, computer
 * name and one extra field for a single student or teacher record. DoInit picks the screen type,
 * captions, icon and field lengths, and EditStuTea can then load an existing record into the
 * boxes. On OK, ChangeStuTea builds and validates a test record from the boxes, copies it into the
 * held record and raises Event_NewStuTea before the form closes. The window position is read at
 * Load and written at Closing under a key chosen by the screen type, and keystrokes in every text
 * box pass through the same key check.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;


namespace ClassManager
{
	/// <summary>
	/// Dialog for adding or editing one student or teacher. Call DoInit before EditStuTea, because
	/// DoInit resets the ID to -1 and clears every field.
	/// </summary>
	public class FrmEditStuTea : FrmBaseMain
	{
		private System.Windows.Forms.GroupBox groupBoxInformation;
		private System.Windows.Forms.Label labelAltKey;
		private System.Windows.Forms.TextBox textBoxAltInfo;
		private System.Windows.Forms.TextBox textAltKey;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textName;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.GroupBox groupBoxLoginNames;
		private System.Windows.Forms.TextBox textComLoginName;
		private System.Windows.Forms.TextBox textWinLoginName;
		private System.Windows.Forms.Label labelComLoginName;
		private System.Windows.Forms.Label labelWinLoginName;
		private System.Windows.Forms.Label labelComment;
		private System.Windows.Forms.Label labelTeacherProfile;
		private System.Windows.Forms.TextBox textTeacherProfile;
	
		/// <summary>
		/// Key checker shared by both KeyPress handlers, so all six text boxes apply the same rule.
		/// </summary>
		private ClassManagerTool Cst = new ClassManagerTool();

		/// <summary>
		/// Instance from UserConfig.GetInstance, used only to restore and store this window's
		/// location.
		/// </summary>
		private UserConfig NCS_UserConfig=UserConfig.GetInstance();

		/// <summary>
		/// Raised by ChangeStuTea only after validation passes, with gStuTea and the screen type.
		/// When editing, gStuTea is the caller's own object.
		/// </summary>
		public event NewStuTeaHandler Event_NewStuTea;
		
		// this ID is -1 if this is a new guy
		private long gStuTeaID;
		private long gCurrentPeriodID;
		// keep the stu/tea list for error checking
		ArrayList ArStuTea;
		ArrayList ArPeriod;

		// is this a student or teacher ?
		StuTeaRecordType gScreenType;

		// The original StuTea object
		StuTea gStuTea;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmEditStuTea()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmEditStuTea));
			this.groupBoxInformation = new System.Windows.Forms.GroupBox();
			this.labelAltKey = new System.Windows.Forms.Label();
			this.textBoxAltInfo = new System.Windows.Forms.TextBox();
			this.labelComment = new System.Windows.Forms.Label();
			this.textAltKey = new System.Windows.Forms.TextBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textName = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.groupBoxLoginNames = new System.Windows.Forms.GroupBox();
			this.textTeacherProfile = new System.Windows.Forms.TextBox();
			this.labelTeacherProfile = new System.Windows.Forms.Label();
			this.textComLoginName = new System.Windows.Forms.TextBox();
			this.textWinLoginName = new System.Windows.Forms.TextBox();
			this.labelComLoginName = new System.Windows.Forms.Label();
			this.labelWinLoginName = new System.Windows.Forms.Label();
			this.groupBoxInformation.SuspendLayout();
			this.groupBoxLoginNames.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxInformation
			// 
			this.groupBoxInformation.Controls.Add(this.labelAltKey);
			this.groupBoxInformation.Controls.Add(this.textBoxAltInfo);
			this.groupBoxInformation.Controls.Add(this.labelComment);
			this.groupBoxInformation.Controls.Add(this.textAltKey);
			this.groupBoxInformation.Controls.Add(this.labelName);
			this.groupBoxInformation.Controls.Add(this.textName);
			this.groupBoxInformation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxInformation.Location = new System.Drawing.Point(8, 7);
			this.groupBoxInformation.Name = "groupBoxInformation";
			this.groupBoxInformation.Size = new System.Drawing.Size(432, 104);
			this.groupBoxInformation.TabIndex = 1;
			this.groupBoxInformation.TabStop = false;
			this.groupBoxInformation.Text = "??? Information";
			// 
			// labelAltKey
			// 
			this.labelAltKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelAltKey.Location = new System.Drawing.Point(8, 48);
			this.labelAltKey.Name = "labelAltKey";
			this.labelAltKey.Size = new System.Drawing.Size(208, 16);
			this.labelAltKey.TabIndex = 4;
			this.labelAltKey.Text = "Foreign ID:";
			// 
			// textBoxAltInfo
			// 
			this.textBoxAltInfo.Location = new System.Drawing.Point(224, 72);
			this.textBoxAltInfo.Name = "textBoxAltInfo";
			this.textBoxAltInfo.Size = new System.Drawing.Size(200, 20);
			this.textBoxAltInfo.TabIndex = 7;
			this.textBoxAltInfo.Text = "";
			this.textBoxAltInfo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textField_KeyPress);
			this.textBoxAltInfo.Enter += new System.EventHandler(this.textBoxAltInfo_Enter);
			// 
			// labelComment
			// 
			this.labelComment.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelComment.Location = new System.Drawing.Point(8, 72);
			this.labelComment.Name = "labelComment";
			this.labelComment.Size = new System.Drawing.Size(208, 16);
			this.labelComment.TabIndex = 6;
			this.labelComment.Text = "Comments:";
			// 
			// textAltKey
			// 
			this.textAltKey.Location = new System.Drawing.Point(224, 48);
			this.textAltKey.Name = "textAltKey";
			this.textAltKey.Size = new System.Drawing.Size(200, 20);
			this.textAltKey.TabIndex = 5;
			this.textAltKey.Text = "";
			this.textAltKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textField_KeyPress);
			this.textAltKey.Enter += new System.EventHandler(this.textAltKey_Enter);
			// 
			// labelName
			// 
			this.labelName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelName.Location = new System.Drawing.Point(8, 24);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(208, 16);
			this.labelName.TabIndex = 2;
			this.labelName.Text = "Student name:";
			// 
			// textName
			// 
			this.textName.Location = new System.Drawing.Point(224, 24);
			this.textName.Name = "textName";
			this.textName.Size = new System.Drawing.Size(200, 20);
			this.textName.TabIndex = 3;
			this.textName.Text = "";
			this.textName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textField_KeyPress);
			this.textName.Enter += new System.EventHandler(this.textName_Enter);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.Location = new System.Drawing.Point(208, 224);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 24);
			this.buttonOK.TabIndex = 20;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(288, 224);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 24);
			this.buttonCancel.TabIndex = 21;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonHelp.Location = new System.Drawing.Point(368, 224);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(72, 24);
			this.buttonHelp.TabIndex = 22;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// groupBoxLoginNames
			// 
			this.groupBoxLoginNames.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxLoginNames.Controls.Add(this.textTeacherProfile);
			this.groupBoxLoginNames.Controls.Add(this.labelTeacherProfile);
			this.groupBoxLoginNames.Controls.Add(this.textComLoginName);
			this.groupBoxLoginNames.Controls.Add(this.textWinLoginName);
			this.groupBoxLoginNames.Controls.Add(this.labelComLoginName);
			this.groupBoxLoginNames.Controls.Add(this.labelWinLoginName);
			this.groupBoxLoginNames.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxLoginNames.Location = new System.Drawing.Point(8, 119);
			this.groupBoxLoginNames.Name = "groupBoxLoginNames";
			this.groupBoxLoginNames.Size = new System.Drawing.Size(432, 96);
			this.groupBoxLoginNames.TabIndex = 10;
			this.groupBoxLoginNames.TabStop = false;
			this.groupBoxLoginNames.Text = "??? Identification";
			// 
			// textTeacherProfile
			// 
			this.textTeacherProfile.Location = new System.Drawing.Point(224, 72);
			this.textTeacherProfile.Name = "textTeacherProfile";
			this.textTeacherProfile.Size = new System.Drawing.Size(200, 20);
			this.textTeacherProfile.TabIndex = 16;
			this.textTeacherProfile.Text = "";
			this.textTeacherProfile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textTeacherProfile_KeyPress);
			this.textTeacherProfile.Enter += new System.EventHandler(this.textTeacherProfile_Enter);
			// 
			// labelTeacherProfile
			// 
			this.labelTeacherProfile.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelTeacherProfile.Location = new System.Drawing.Point(8, 72);
			this.labelTeacherProfile.Name = "labelTeacherProfile";
			this.labelTeacherProfile.Size = new System.Drawing.Size(208, 16);
			this.labelTeacherProfile.TabIndex = 15;
			this.labelTeacherProfile.Text = "Q Teacher Profile";
			// 
			// textComLoginName
			// 
			this.textComLoginName.Location = new System.Drawing.Point(224, 48);
			this.textComLoginName.Name = "textComLoginName";
			this.textComLoginName.Size = new System.Drawing.Size(200, 20);
			this.textComLoginName.TabIndex = 14;
			this.textComLoginName.Text = "";
			this.textComLoginName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textField_KeyPress);
			this.textComLoginName.Enter += new System.EventHandler(this.textComLoginName_Enter);
			// 
			// textWinLoginName
			// 
			this.textWinLoginName.Location = new System.Drawing.Point(224, 24);
			this.textWinLoginName.Name = "textWinLoginName";
			this.textWinLoginName.Size = new System.Drawing.Size(200, 20);
			this.textWinLoginName.TabIndex = 12;
			this.textWinLoginName.Text = "";
			this.textWinLoginName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textField_KeyPress);
			this.textWinLoginName.Enter += new System.EventHandler(this.textWinLoginName_Enter);
			// 
			// labelComLoginName
			// 
			this.labelComLoginName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelComLoginName.Location = new System.Drawing.Point(8, 48);
			this.labelComLoginName.Name = "labelComLoginName";
			this.labelComLoginName.Size = new System.Drawing.Size(208, 16);
			this.labelComLoginName.TabIndex = 13;
			this.labelComLoginName.Text = "Computer Name:";
			// 
			// labelWinLoginName
			// 
			this.labelWinLoginName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelWinLoginName.Location = new System.Drawing.Point(8, 24);
			this.labelWinLoginName.Name = "labelWinLoginName";
			this.labelWinLoginName.Size = new System.Drawing.Size(208, 16);
			this.labelWinLoginName.TabIndex = 11;
			this.labelWinLoginName.Text = "Windows Login Name:";
			// 
			// FrmEditStuTea
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(450, 256);
			this.Controls.Add(this.groupBoxInformation);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.groupBoxLoginNames);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmEditStuTea";
			this.Text = "FrmEditStuTea";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmEditStuTea_Closing);
			this.Load += new System.EventHandler(this.FrmEditStuTea_Load);
			this.Activated += new System.EventHandler(this.FrmEditStuTea_Activated);
			this.groupBoxInformation.ResumeLayout(false);
			this.groupBoxLoginNames.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Close raises the Closing event, so the window position is saved on a successful OK as
		/// well as on Cancel.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			bool Success;

			// An ID of -1 means no record was passed through EditStuTea, so the entry is saved as
			// new. Otherwise it counts as a change to the record being edited.
			if (gStuTeaID == -1) 
			{
				// create a new stu
				Success = ChangeStuTea(BaseStatus.New);
			} 
			else 
			{
				// edit the existing stu
				Success = ChangeStuTea(BaseStatus.Changed);
			}
			// When validation fails the dialog stays open so the user can correct the input.
			if (!Success)
				return;

			Close();
		}

		/// <summary>
		/// Nothing is validated or raised here, so gStuTea keeps its content. Because this is the
		/// form's CancelButton, Escape also ends up here.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();		
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			// The keyword comes from UpdateLocalizedText, which sets it per screen type, so the
			// topic shown follows the last call to that method.
			Help.ShowHelp(this,helpProviderMain.HelpNamespace,HelpNavigator.Topic,helpProviderMain.GetHelpKeyword(this));
		}

		private void textName_Enter(object sender, System.EventArgs e)
		{
			// Selecting the whole text on entry lets the user's typing replace the current value
			// instead of adding to it.
			textName.SelectAll();
		}

		private void textAltKey_Enter(object sender, System.EventArgs e)
		{
			textAltKey.SelectAll();
		}

		private void textBoxAltInfo_Enter(object sender, System.EventArgs e)
		{
			textBoxAltInfo.SelectAll();
		}

		private void textWinLoginName_Enter(object sender, System.EventArgs e)
		{
			textWinLoginName.SelectAll();		
		}

		private void textComLoginName_Enter(object sender, System.EventArgs e)
		{
			textComLoginName.SelectAll();		
		}

		/// <summary>
		/// Wired to five boxes: name, foreign ID, comments, Windows login and computer name.
		/// </summary>
		private void textField_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// When the check returns true the key is marked handled and the character never
			// reaches the box.
			e.Handled=Cst.CheckValidTextKey(e.KeyChar);
		}

		private void textTeacherProfile_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Same test as textField_KeyPress, applied to the profile or student-login box.
			e.Handled=Cst.CheckValidTextKey(e.KeyChar);
		}

		private void textTeacherProfile_Enter(object sender, System.EventArgs e)
		{
			textTeacherProfile.SelectAll();
		}

		/// <summary>
		/// gScreenType must already be set by DoInit when the form loads, or the location is read
		/// under the wrong key.
		/// </summary>
		private void FrmEditStuTea_Load(object sender, System.EventArgs e)
		{
			// Both branches show the profile row. For students the same box holds the student
			// login name instead of the teacher profile.
			if (gScreenType == StuTeaRecordType.Student)
			{ 
				// The window position is stored under a separate key for each screen type. Closing
				// must use the same key.
				NCS_UserConfig.GetWindowLocation("EditStudent",this);
				this.labelTeacherProfile.Visible = true;
				this.textTeacherProfile.Visible = true;
			}
			else
			{
				NCS_UserConfig.GetWindowLocation("EditTeacher",this);
				this.labelTeacherProfile.Visible = true;
				this.textTeacherProfile.Visible = true;
			}
		}

		private void FrmEditStuTea_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{

			// The key must match the one used in FrmEditStuTea_Load so that the next opening
			// restores this position.
			if (gScreenType == StuTeaRecordType.Student)
			{ 
				NCS_UserConfig.SetWindowLocation("EditStudent",this);
			}
			else
			{
				NCS_UserConfig.SetWindowLocation("EditTeacher",this);
			}
		}

		private void FrmEditStuTea_Activated(object sender, System.EventArgs e)
		{
			// Activated fires each time the form regains focus, for example after the user
			// switches back from another window, so the name box is reselected and focused every
			// time.
			textName.SelectAll();
			textName.Focus();
		}

		/// <summary>
		/// Builds a test copy from the trimmed fields and validates it first. Only then is it
		/// copied into the record that listeners receive, so a rejected entry leaves that record
		/// unchanged.
		/// </summary>
		private bool ChangeStuTea(BaseStatus BaseStatus)
		{
			// Filled by ValidateInsert with the text shown to the user when the test record is
			// rejected.
			string tMessage;
		
			// The ID is copied from gStuTeaID, so a new entry is validated with -1 and an edit
			// with the record's own ID.
			StuTea tStuTeaTest = new StuTea();
			tStuTeaTest.ID = gStuTeaID;
			tStuTeaTest.Name = textName.Text.Trim();
			tStuTeaTest.WinLoginName = textWinLoginName.Text.Trim();
			tStuTeaTest.ComLoginName = textComLoginName.Text.Trim();
			tStuTeaTest.AltKey = textAltKey.Text.Trim();
			tStuTeaTest.AltInfo = textBoxAltInfo.Text.Trim();
			// Either New or Changed, as chosen in buttonOK_Click from gStuTeaID.
			tStuTeaTest.BaseStatus = BaseStatus;
			tStuTeaTest.RecordType = gScreenType;
			if (gScreenType == StuTeaRecordType.Student)
			{
				// Unlike the other fields, this value is not trimmed.
				tStuTeaTest.StudentLoginName = this.textTeacherProfile.Text;
			}
			else
			{
				tStuTeaTest.TeacherProfile = this.textTeacherProfile.Text;
			}
			// Validate the information
			if (!tStuTeaTest.ValidateInsert(out tMessage))
			{
				// The caption is localized, while the message text comes straight from
				// ValidateInsert.
				MessageBox.Show(tMessage,GetLocText("FrmEditStuTea_Mesg_Error"));
				return false;
			}

			// gStuTea is a fresh record after DoInit, or the record that EditStuTea passed in.
			gStuTea.ReplaceContent(tStuTeaTest);

			// call the event handler for new stu/tea
			if (Event_NewStuTea != null)
				Event_NewStuTea(gStuTea,gScreenType);
		
			// A true result lets buttonOK_Click close the dialog.
			return true;
		}

		/// <summary>
		/// The name label and the window caption are not set here; DoInit sets them. The profile
		/// label and help keyword follow gScreenType as it stands when this runs.
		/// </summary>
		public override void UpdateLocalizedText()
		{
			labelAltKey.Text = GetLocText("FrmEditStuTea_labelAltKey");
			labelComment.Text = GetLocText("FrmEditStuTea_labelComment");
			labelWinLoginName.Text = GetLocText("FrmEditStuTea_labelWinLogin");
			labelComLoginName.Text = GetLocText("FrmEditStuTea_labelComName");

			buttonOK.Text = GetLocText("FrmEditStuTea_buttonOK");
			buttonCancel.Text = GetLocText("FrmEditStuTea_buttonCancel");
			buttonHelp.Text = GetLocText("FrmEditStuTea_buttonHelp");

			// Together with the keyword set below, this gives buttonHelp_Click the file and topic
			// to open.
			this.helpProviderMain.HelpNamespace=GetHelpNameSpace();
			this.helpProviderMain.SetHelpNavigator(this,HelpNavigator.Topic);
			if (this.gScreenType == StuTeaRecordType.Student)
			{
				this.labelTeacherProfile.Text = GetLocText("FrmEditStuTea_labelStudentLoginName");
				this.helpProviderMain.SetHelpKeyword(this,"/Student_NCMCOMP.htm#Edit_Student");
			}
			else
			{
				this.labelTeacherProfile.Text = GetLocText("FrmEditStuTea_labelTeacherProfile");
				this.helpProviderMain.SetHelpKeyword(this,"/Teacher_NCMCOMP.htm#Edit_Teacher");
			}
	
		}

		/// <summary>
		/// Clears all fields, marks the entry as new, and sets the captions, icon and field limits
		/// for the screen type. MaxLength comes from the column sizes in the database layout.
		/// </summary>
		public void DoInit(ArrayList pArStuTea,ArrayList pArPeriod, long pCurrentPeriodID, StuTeaRecordType ScreenType,ClassManagerDataBaseSize pBaseSize)
		{
			ClassManagerTable tClassManagerTable;

			// Load, Closing, ChangeStuTea and EditStuTea all branch on this value, so it has to be
			// set before the form is shown.
			gScreenType = ScreenType;
			ArStuTea = pArStuTea;
			ArPeriod = pArPeriod;
			gCurrentPeriodID=pCurrentPeriodID;

			// set screen fields
			textName.Text ="";
			textWinLoginName.Text ="";
			textComLoginName.Text ="";
			textAltKey.Text = "";
			textBoxAltInfo.Text = "";
			textTeacherProfile.Text="";

			// -1 makes buttonOK_Click save the entry as New until EditStuTea loads a record.
			gStuTeaID = -1;
			// A fresh object means a record edited in an earlier use of the dialog is not
			// overwritten by the next new entry.
			gStuTea = new StuTea();

			// set the maxlength for length fields and captions

			System.Collections.ArrayList Arbase;
			System.Collections.ArrayList ArLogin;
			if (gScreenType == StuTeaRecordType.Student)
			{
				this.Text = GetLocText("FrmEditStuTea_CaptionStudent");
				labelName.Text=GetLocText("FrmEditStuTea_LblStudentName");
				this.labelTeacherProfile.Text=GetLocText("FrmEditStuTea_labelStudentLoginName");
				this.groupBoxInformation.Text=GetLocText("FrmEditStuTea_groupBoxStuInf");
				this.groupBoxLoginNames.Text=GetLocText("FrmEditStuTea_groupBoxStuIdenti");
				Arbase = pBaseSize.TabStudent;
				ArLogin = pBaseSize.TabStudentLogin;
				// Icon(Type, string) loads the icon from an embedded resource, looked up through
				// this type's namespace.
				this.Icon = new Icon(this.GetType(),"NCS-Student.ico");
			}
			else
			{
				this.Text = GetLocText("FrmEditStuTea_CaptionTeacher");
				labelName.Text=GetLocText("FrmEditStuTea_LblTeacherName");
				this.labelTeacherProfile.Text=GetLocText("FrmEditStuTea_labelTeacherProfile");
				this.groupBoxInformation.Text=GetLocText("FrmEditStuTea_groupBoxTeaInf");
				this.groupBoxLoginNames.Text=GetLocText("FrmEditStuTea_groupBoxTeaIdenti");
				Arbase = pBaseSize.TabTeacher;
				ArLogin = pBaseSize.TabTeacherLogin;
				this.Icon = new Icon(this.GetType(),"NCS-Teacher.ico");
			}
			// Column names are compared case-sensitively. A column that is not listed leaves that
			// box at its default MaxLength.
			for (int i=0; i<Arbase.Count; i++)
			{
				// Every entry must be a ClassManagerTable, or the cast throws
				// InvalidCastException.
				tClassManagerTable = (ClassManagerTable)Arbase[i];				
				if (string.Compare(tClassManagerTable.ColumnName,"aName") == 0)
				{
					textName.MaxLength =tClassManagerTable.ColumnLength;
				}				
				if (string.Compare(tClassManagerTable.ColumnName,"AltKey") == 0)
				{
					textAltKey.MaxLength = tClassManagerTable.ColumnLength;
				}
				if (string.Compare(tClassManagerTable.ColumnName,"AltInfo") == 0)
				{
					textBoxAltInfo.MaxLength = tClassManagerTable.ColumnLength;
				}				
			}
			// All three login-row boxes take the length of the LoginName column. This applies to
			// the profile box too, whichever screen type is shown.
			for (int j=0; j<ArLogin.Count; j++)
			{
				tClassManagerTable = (ClassManagerTable)ArLogin[j];				
				// If LoginName has a length of 50, the Windows login, computer name and profile
				// boxes each accept at most 50 characters.
				if (string.Compare(tClassManagerTable.ColumnName,"LoginName") == 0)
				{
					textWinLoginName.MaxLength = tClassManagerTable.ColumnLength;
					// need to set the following for teacher too
					textComLoginName.MaxLength = tClassManagerTable.ColumnLength;
					textTeacherProfile.MaxLength =tClassManagerTable.ColumnLength;
				}								
			}

			// Restores the normal window state before the dialog is shown again.
			this.WindowState = FormWindowState.Normal;
		}

		/// <summary>
		/// Loads a record into the fields. Its ID decides whether OK saves it as new (-1) or as a
		/// change.
		/// </summary>
		public void EditStuTea(StuTea StuTea, BaseStatus pBaseStatus)
		{
		
			// ChangeStuTea later calls ReplaceContent on this same object, so pressing OK changes
			// the caller's record in place.
			gStuTea = StuTea;
			
			// A loaded ID other than -1 makes OK save the entry as Changed instead of New.
			gStuTeaID = StuTea.ID;
			textName.Text = StuTea.Name;
			textAltKey.Text = StuTea.AltKey;
			textBoxAltInfo.Text = StuTea.AltInfo;
			
			textWinLoginName.Text = StuTea.WinLoginName;
			textComLoginName.Text = StuTea.ComLoginName;

			// The shared box shows StudentLoginName for students and TeacherProfile otherwise.
			// ChangeStuTea writes it back to the same property.
			if (this.gScreenType == StuTeaRecordType.Student)
			
			{
				textTeacherProfile.Text = StuTea.StudentLoginName;
			}
			else
			{
				this.textTeacherProfile.Text = StuTea.TeacherProfile;
			}
		}

	}
}
