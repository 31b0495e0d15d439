/*
 * A dialog that creates or edits one named group record, either a classroom group or a course
 * group as set by the record type. The caller first calls DoInit with the existing groups, the
 * record type and the table size data, which sets the caption, icon and field lengths. It then
 * calls EditGrupping to load a record; that record's ID decides whether OK treats it as new or
 * changed. On OK the name is checked, the fields are written back into the stored Grupping,
 * Event_NewGrupping is raised with it, and the dialog closes. Window position is restored on load
 * and saved on closing, under a key chosen by the record type.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ClassManager
{
	/// <summary>
	/// Summary description for FrmEditGrupping.
	/// </summary>
	public class FrmEditGrupping : FrmBaseMain
	{
		private System.Windows.Forms.TextBox textName;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.GroupBox groupBoxGrupping;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label labelGroupName;
		private System.Windows.Forms.Label labelAltKey;
		private System.Windows.Forms.TextBox textBoxAltKey;


		private ClassManagerTool Cst = new ClassManagerTool();
		private UserConfig ZENDAVO_UserConfig = UserConfig.GetInstance(); 
		

		/// <summary>
		/// Chooses classroom or course for the caption, icon, help keyword and window-location key.
		/// </summary>
		GrouppingRecordType gRecordType;
		/// <summary>
		/// Existing groups, used only for the duplicate-name check when a record is new.
		/// </summary>
		ArrayList ArGrupping;
		/// <summary>
		/// Copied from the edited record's ID; -1 means the record is new.
		/// </summary>
		long gGruppingID;
		/// <summary>
		/// The record loaded by EditGrupping; ChangeGrupping writes the edited values into it, so
		/// EditGrupping must run before OK is pressed.
		/// </summary>
		Grupping gGrupping;

		public FrmEditGrupping()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
	
		}

		/// <summary>
		/// Raised with the edited Grupping and the record type once the input passes validation.
		/// </summary>
		public event NewGruppingHandler Event_NewGrupping;

		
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditGrupping));
			this.textName = new System.Windows.Forms.TextBox();
			this.labelGroupName = new System.Windows.Forms.Label();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxGrupping = new System.Windows.Forms.GroupBox();
			this.textBoxAltKey = new System.Windows.Forms.TextBox();
			this.labelAltKey = new System.Windows.Forms.Label();
			this.groupBoxGrupping.SuspendLayout();
			this.SuspendLayout();
			// 
			// textName
			// 
			this.textName.Location = new System.Drawing.Point(136, 24);
			this.textName.Name = "textName";
			this.textName.Size = new System.Drawing.Size(192, 20);
			this.textName.TabIndex = 3;
			this.textName.Text = "textBox1";
			this.textName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textName_KeyPress);
			this.textName.Enter += new System.EventHandler(this.textName_Enter);
			// 
			// labelGroupName
			// 
			this.labelGroupName.FlatStyle = FlatStyle.System;
			this.labelGroupName.Location = new System.Drawing.Point(16, 24);
			this.labelGroupName.Name = "labelGroupName";
			this.labelGroupName.Size = new System.Drawing.Size(112, 16);
			this.labelGroupName.TabIndex = 2;
			this.labelGroupName.Text = "Group name:";
			// 
			// buttonHelp
			// 
			this.buttonHelp.FlatStyle = FlatStyle.System;
			this.buttonHelp.Location = new System.Drawing.Point(272, 96);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(72, 24);
			this.buttonHelp.TabIndex = 12;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.FlatStyle = FlatStyle.System;
			this.buttonOK.Location = new System.Drawing.Point(112, 96);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 24);
			this.buttonOK.TabIndex = 10;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.FlatStyle = FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(192, 96);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 24);
			this.buttonCancel.TabIndex = 11;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// groupBoxGrupping
			// 
			this.groupBoxGrupping.Controls.Add(this.textBoxAltKey);
			this.groupBoxGrupping.Controls.Add(this.labelAltKey);
			this.groupBoxGrupping.Controls.Add(this.labelGroupName);
			this.groupBoxGrupping.Controls.Add(this.textName);
			this.groupBoxGrupping.FlatStyle = FlatStyle.System;
			this.groupBoxGrupping.Location = new System.Drawing.Point(8, 8);
			this.groupBoxGrupping.Name = "groupBoxGrupping";
			this.groupBoxGrupping.Size = new System.Drawing.Size(336, 72);
			this.groupBoxGrupping.TabIndex = 1;
			this.groupBoxGrupping.TabStop = false;
			this.groupBoxGrupping.Text = "Grupping";
			// 
			// textBoxAltKey
			// 
			this.textBoxAltKey.Location = new System.Drawing.Point(136, 48);
			this.textBoxAltKey.Name = "textBoxAltKey";
			this.textBoxAltKey.Size = new System.Drawing.Size(192, 20);
			this.textBoxAltKey.TabIndex = 5;
			this.textBoxAltKey.Text = "textBox1";
			this.textBoxAltKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxAltKey_KeyPress);
			this.textBoxAltKey.Enter += new System.EventHandler(this.textBoxAltKey_Enter);
			// 
			// labelAltKey
			// 
			this.labelAltKey.FlatStyle = FlatStyle.System;
			this.labelAltKey.Location = new System.Drawing.Point(16, 48);
			this.labelAltKey.Name = "labelAltKey";
			this.labelAltKey.Size = new System.Drawing.Size(112, 16);
			this.labelAltKey.TabIndex = 4;
			this.labelAltKey.Text = "label1";

			// 
			// FrmEditGrupping
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(352, 128);
			this.Controls.Add(this.groupBoxGrupping);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmEditGrupping";
			this.Text = "FrmEditGrupping";
			this.Load += new System.EventHandler(this.FrmEditGrupping_Load);
			this.Activated += new System.EventHandler(this.FrmEditGrupping_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmEditGrupping_Closing);
			this.groupBoxGrupping.ResumeLayout(false);
			this.groupBoxGrupping.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			bool bretur;
			// A record passed in with ID -1 is saved as New; any other ID is saved as Changed.
			if (gGruppingID == -1)
			{
				bretur = ChangeGrupping(BaseStatus.New);
			}
			else
			{
				bretur = ChangeGrupping(BaseStatus.Changed);
			}

			// A failed check leaves the dialog open so the user can correct the input.
			if (bretur == false)
			{
				return;
			}

			Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, this.helpProviderMain.HelpNamespace, HelpNavigator.Topic, this.helpProviderMain.GetHelpKeyword(this));
		}

		private void textName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Setting Handled to true discards the character, so any key for which
			// CheckValidTextKey returns true is never typed.
			e.Handled = Cst.CheckValidTextKey(e.KeyChar);
		}

		private void textName_Enter(object sender, System.EventArgs e)
		{
			textName.SelectAll();
		}

		private void textBoxAltKey_Enter(object sender, System.EventArgs e)
		{
			textBoxAltKey.SelectAll();
		}

		private void textBoxAltKey_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = Cst.CheckValidTextKey(e.KeyChar);
		}

		private void FrmEditGrupping_Activated(object sender, System.EventArgs e)
		{
			// Activated fires on every reactivation, not only the first, so the name is reselected
			// each time the dialog regains focus.
			this.textName.SelectAll();
			this.textName.Focus();
		}

		private void FrmEditGrupping_Load(object sender, System.EventArgs e)
		{
			// The key depends on gRecordType, so DoInit must run before the form loads, or the
			// position is read under the course key.
			if (gRecordType == GrouppingRecordType.ClassRoom)
			{
				ZENDAVO_UserConfig.GetWindowLocation("EditClassroomGroup", this);
			}
			else
			{
				ZENDAVO_UserConfig.GetWindowLocation("EditCourseGroup", this);
			}
		}

		private void FrmEditGrupping_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (gRecordType == GrouppingRecordType.ClassRoom)
			{
				ZENDAVO_UserConfig.SetWindowLocation("EditClassroomGroup", this);
			}
			else
			{
				ZENDAVO_UserConfig.SetWindowLocation("EditCourseGroup", this);
			}
		}

		private bool ChangeGrupping(BaseStatus pBaseStatus)
		{
			// The name is trimmed first, so a name of only spaces is rejected as missing.
			if(string.Compare(textName.Text.Trim(), "") == 0)
			{
				MessageBox.Show(GetLocText("FrmEditGrupping_Mesg_MissingName"), GetLocText("FrmEditGrupping_Mesg_Error"));
				return false;
			}
			if (pBaseStatus == BaseStatus.New)
			{
				// Only new records are checked for duplicates. The compare is case-sensitive, so
				// "Lab A" does not clash with an existing "lab a".
				for (int i = 0; i < ArGrupping.Count; i++) 
				{
					Grupping m_Grupping = (Grupping)ArGrupping[i];
					if(string.Compare(textName.Text.Trim(), m_Grupping.Name) == 0)
					{
						MessageBox.Show(GetLocText("FrmEditGrupping_Mesg_GroupExist"), GetLocText("FrmEditGrupping_Mesg_Error"));
						return false;
					}
				}
			}
			
			// Both values are trimmed, so a typed " Lab A " is stored as "Lab A".
			gGrupping.Name = textName.Text.Trim();
			gGrupping.AltKey = textBoxAltKey.Text.Trim();
			gGrupping.BaseStatus = pBaseStatus;
			gGrupping.ID = gGruppingID;
			

			// With no subscriber nothing is passed on, but the method still returns true and the
			// dialog closes.
			if (Event_NewGrupping != null)
			{
				Event_NewGrupping(gGrupping, gRecordType);
			}
			return true;
		}
	
		#region "Set Localized Text"

		public override void UpdateLocalizedText()
		{
			this.buttonOK.Text = GetLocText("FrmEditGrupping_buttonOK");
			this.buttonCancel.Text = GetLocText("FrmEditGrupping_buttonCancel");
			this.buttonHelp.Text = GetLocText("FrmEditGrupping_buttonHelp");
			this.labelGroupName.Text = GetLocText("FrmEditGrupping_LblGroupName");
			this.labelAltKey.Text = GetLocText("FrmEditGrupping_LblAltKey");
		
			this.helpProviderMain.HelpNamespace = GetHelpNameSpace();
			this.helpProviderMain.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			// The help keyword follows gRecordType, so it is correct only once DoInit has set the
			// type.
			if (gRecordType == GrouppingRecordType.ClassRoom)
			{
				this.helpProviderMain.SetHelpKeyword(this, "/Classroom_Group_NCMCOMP.htm#Edit_Classroom_Group");
			}
			else
			{
				this.helpProviderMain.SetHelpKeyword(this, "/Course_Group_NCMCOMP.htm#Edit_Course_Group");
			}
		}
		#endregion

		/// <summary>
		/// The loop walks the column list for the chosen group table. The "aName" and "AltKey"
		/// entries set the input limits; for example, an aName column length of 30 lets at most 30
		/// characters be typed. The caption, group-box text and icon are set inside the loop, so
		/// they change only when that list has at least one entry.
		/// </summary>
		public void DoInit(ArrayList pArGrupping, GrouppingRecordType RecordType, ClassManagerDataBaseSize pBaseSize)
		{
			ClassManagerTable dbt = new ClassManagerTable();
			this.ArGrupping = pArGrupping;
			gRecordType = RecordType;
			// The loop counts over the column list that matches the record type.
			for (int i = 0; i < (RecordType == GrouppingRecordType.ClassRoom ? pBaseSize.TabClassRoomGroup.Count : pBaseSize.TabCourseGroup.Count); i++) 
			{
				if (RecordType == GrouppingRecordType.ClassRoom)
				{
					dbt = (ClassManagerTable)pBaseSize.TabClassRoomGroup[i];
					this.Text = GetLocText("FrmEditGrupping_CaptionClassRoom");
					groupBoxGrupping.Text = GetLocText("FrmEditGrupping_groupBoxClassRoom");
					this.Icon = new Icon(this.GetType(), "ClassRoom-Group.ico"); 
				}
				else
				{
					dbt = (ClassManagerTable)pBaseSize.TabCourseGroup[i];
					this.Text = GetLocText("FrmEditGrupping_CaptionCourse");
					groupBoxGrupping.Text = GetLocText("FrmEditGrupping_groupBoxCourse");
					this.Icon = new Icon( this.GetType(), "CourseGroup.ico");
				}

				if (string.Compare(dbt.ColumnName, "aName") == 0)
				{
					textName.MaxLength = dbt.ColumnLength;
				}
				if (string.Compare(dbt.ColumnName, "AltKey") == 0)
				{
					textBoxAltKey.MaxLength = dbt.ColumnLength;
				}
			}

			this.WindowState = FormWindowState.Normal;


		}

		public void EditGrupping(Grupping pGrupping, BaseStatus pBaseStatus)
		{	
			gGrupping = pGrupping;
			// The ID saved here decides New versus Changed when OK is pressed.
			gGruppingID = gGrupping.ID;

			textName.Text = gGrupping.Name;
			textBoxAltKey.Text = gGrupping.AltKey;
		}




	}
}
