/*
 * Edits one classroom object in place. DoInit stores the group list and limits the name and
 * foreign ID lengths from the classroom table's column sizes. EditClassRoom then loads a room and
 * fills the group combo. OK validates a copy before writing it into that same object and raising
 * Event_NewClassRoom. The combo's items are built from ArClassRoomGroup in list order, so combo
 * index i stands for list entry i until the list changes without UpdateGrupping being called. The
 * window position is restored on Load and saved on Closing under "EditClassroom".
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ClassManager
{
	/// <summary>
	/// Dialog for adding or editing one classroom: name, foreign ID and classroom group. OK hands
	/// the room to Event_NewClassRoom, which stores it; "New Group" asks the owner through
	/// Event_Event for a new group, which then comes back through UpdateGrupping.
	/// </summary>
	public class FrmEditClassRoom : FrmBaseMain
	{
		private System.Windows.Forms.GroupBox groupBoxClassRoom;
		private System.Windows.Forms.Label labelClassRoomName;
		private System.Windows.Forms.TextBox textName;
		private System.Windows.Forms.Label labelAltKey;
		private System.Windows.Forms.TextBox textAltKey;
		private System.Windows.Forms.Label labelGroup;
		private System.Windows.Forms.ComboBox comboBoxGrupping;
		private System.Windows.Forms.Button buttonAddGrupping;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonHelp;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Supplies the key filter that both text boxes share.
		/// </summary>
		private ClassManagerTool Cst = new ClassManagerTool();
		private UserConfig NCS_UserConfig = UserConfig.GetInstance();

		/// <summary>
		/// Raised only by the New Group button, and always with the argument 1.
		/// </summary>
		public event NewClassRoomHandler Event_NewClassRoom;
		public event NewClassRoom_DoEvent Event_Event;

		// -1 for a new room
		private long gClassRoomID;
		/// <summary>
		/// The caller's own room object: ChangeClassRoom writes the accepted entry into it, so the
		/// caller sees the edit through its own reference.
		/// </summary>
		private ClassRoom gClassRoom;
		/// <summary>
		/// The caller's list of Grupping objects, kept by reference; its order is what maps combo
		/// indexes back to group IDs.
		/// </summary>
		private ArrayList ArClassRoomGroup;

		public FrmEditClassRoom()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditClassRoom));
			this.groupBoxClassRoom = new System.Windows.Forms.GroupBox();
			this.labelClassRoomName = new System.Windows.Forms.Label();
			this.textName = new System.Windows.Forms.TextBox();
			this.labelAltKey = new System.Windows.Forms.Label();
			this.textAltKey = new System.Windows.Forms.TextBox();
			this.labelGroup = new System.Windows.Forms.Label();
			this.comboBoxGrupping = new System.Windows.Forms.ComboBox();
			this.buttonAddGrupping = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.groupBoxClassRoom.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxClassRoom
			// 
			this.groupBoxClassRoom.Controls.Add(this.labelClassRoomName);
			this.groupBoxClassRoom.Controls.Add(this.textName);
			this.groupBoxClassRoom.Controls.Add(this.labelAltKey);
			this.groupBoxClassRoom.Controls.Add(this.textAltKey);
			this.groupBoxClassRoom.Controls.Add(this.labelGroup);
			this.groupBoxClassRoom.Controls.Add(this.comboBoxGrupping);
			this.groupBoxClassRoom.Controls.Add(this.buttonAddGrupping);
			this.groupBoxClassRoom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxClassRoom.Location = new System.Drawing.Point(8, 8);
			this.groupBoxClassRoom.Name = "groupBoxClassRoom";
			this.groupBoxClassRoom.Size = new System.Drawing.Size(336, 136);
			this.groupBoxClassRoom.TabIndex = 1;
			this.groupBoxClassRoom.TabStop = false;
			this.groupBoxClassRoom.Text = "Classroom";
			// 
			// labelClassRoomName
			// 
			this.labelClassRoomName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelClassRoomName.Location = new System.Drawing.Point(16, 24);
			this.labelClassRoomName.Name = "labelClassRoomName";
			this.labelClassRoomName.Size = new System.Drawing.Size(112, 16);
			this.labelClassRoomName.TabIndex = 2;
			this.labelClassRoomName.Text = "Classroom name:";
			// 
			// textName
			// 
			this.textName.Location = new System.Drawing.Point(136, 24);
			this.textName.Name = "textName";
			this.textName.Size = new System.Drawing.Size(192, 20);
			this.textName.TabIndex = 3;
			this.textName.Text = "";
			this.textName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textField_KeyPress);
			this.textName.Enter += new System.EventHandler(this.textName_Enter);
			// 
			// labelAltKey
			// 
			this.labelAltKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelAltKey.Location = new System.Drawing.Point(16, 48);
			this.labelAltKey.Name = "labelAltKey";
			this.labelAltKey.Size = new System.Drawing.Size(112, 16);
			this.labelAltKey.TabIndex = 4;
			this.labelAltKey.Text = "Foreign ID:";
			// 
			// textAltKey
			// 
			this.textAltKey.Location = new System.Drawing.Point(136, 48);
			this.textAltKey.Name = "textAltKey";
			this.textAltKey.Size = new System.Drawing.Size(192, 20);
			this.textAltKey.TabIndex = 5;
			this.textAltKey.Text = "";
			this.textAltKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textField_KeyPress);
			this.textAltKey.Enter += new System.EventHandler(this.textAltKey_Enter);
			// 
			// labelGroup
			// 
			this.labelGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelGroup.Location = new System.Drawing.Point(16, 72);
			this.labelGroup.Name = "labelGroup";
			this.labelGroup.Size = new System.Drawing.Size(112, 16);
			this.labelGroup.TabIndex = 6;
			this.labelGroup.Text = "Group:";
			// 
			// comboBoxGrupping
			// 
			this.comboBoxGrupping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGrupping.Location = new System.Drawing.Point(136, 72);
			this.comboBoxGrupping.Name = "comboBoxGrupping";
			this.comboBoxGrupping.Size = new System.Drawing.Size(192, 21);
			this.comboBoxGrupping.TabIndex = 7;
			// 
			// buttonAddGrupping
			// 
			this.buttonAddGrupping.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonAddGrupping.Location = new System.Drawing.Point(136, 100);
			this.buttonAddGrupping.Name = "buttonAddGrupping";
			this.buttonAddGrupping.Size = new System.Drawing.Size(104, 24);
			this.buttonAddGrupping.TabIndex = 8;
			this.buttonAddGrupping.Text = "New Group...";
			this.buttonAddGrupping.Click += new System.EventHandler(this.buttonAddGrupping_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.Location = new System.Drawing.Point(112, 152);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 24);
			this.buttonOK.TabIndex = 10;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(192, 152);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 24);
			this.buttonCancel.TabIndex = 11;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonHelp.Location = new System.Drawing.Point(272, 152);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(72, 24);
			this.buttonHelp.TabIndex = 12;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// FrmEditClassRoom
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(352, 184);
			this.Controls.Add(this.groupBoxClassRoom);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmEditClassRoom";
			this.Text = "FrmEditClassRoom";
			this.Load += new System.EventHandler(this.FrmEditClassRoom_Load);
			this.Activated += new System.EventHandler(this.FrmEditClassRoom_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmEditClassRoom_Closing);
			this.groupBoxClassRoom.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// An ID of -1 marks a room that is not stored yet.
			if (gClassRoomID == -1)
			{
				if (!ChangeClassRoom(BaseStatus.New))
					return;
			}
			else
			{
				if (!ChangeClassRoom(BaseStatus.Changed))
					return;
			}
			// Reached only when ChangeClassRoom accepted the entry; after a failed validation the
			// dialog stays open with the user's text intact.
			Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, helpProviderMain.HelpNamespace, HelpNavigator.Topic, helpProviderMain.GetHelpKeyword(this));
		}

		private void buttonAddGrupping_Click(object sender, System.EventArgs e)
		{
			if (Event_Event != null)
				Event_Event(1);
		}

		private void textField_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Setting Handled to true drops the character, so a key is rejected whenever
			// CheckValidTextKey returns true.
			e.Handled = Cst.CheckValidTextKey(e.KeyChar);
		}

		private void textName_Enter(object sender, System.EventArgs e)
		{
			textName.SelectAll();
		}

		private void textAltKey_Enter(object sender, System.EventArgs e)
		{
			textAltKey.SelectAll();
		}

		private void FrmEditClassRoom_Activated(object sender, System.EventArgs e)
		{
			// Activated fires every time the form regains focus, so the name is reselected each
			// time and not only when the form is first shown.
			textName.SelectAll();
			textName.Focus();
		}

		private void FrmEditClassRoom_Load(object sender, System.EventArgs e)
		{
			NCS_UserConfig.GetWindowLocation("EditClassroom", this);
		}

		private void FrmEditClassRoom_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			NCS_UserConfig.SetWindowLocation("EditClassroom", this);
		}

		/// <summary>
		/// Validates a copy built from the fields; only an accepted entry is copied into the room
		/// the listeners receive.
		/// </summary>
		private bool ChangeClassRoom(BaseStatus pBaseStatus)
		{
			string tMessage;
			ClassRoom tClassRoom = new ClassRoom();

			// Copying gClassRoom first keeps the values of fields that are not on the form; the ID
			// is then forced to the one saved by EditClassRoom.
			tClassRoom.ReplaceContent(gClassRoom);
			tClassRoom.ID = gClassRoomID;
			tClassRoom.Name = textName.Text.Trim();
			tClassRoom.AltKey = textAltKey.Text.Trim();
			tClassRoom.BaseStatus = pBaseStatus;
			// With nothing selected (an empty group list), GroupNameID keeps the value copied from
			// gClassRoom.
			if (comboBoxGrupping.SelectedIndex >= 0)
			{
				tClassRoom.GroupNameID = ((Grupping)ArClassRoomGroup[comboBoxGrupping.SelectedIndex]).ID;
			}
			if (!tClassRoom.ValidateInsert(out tMessage))
			{
				MessageBox.Show(tMessage, GetLocText("Global_Error"));
				return false;
			}
			// Validation runs on the copy, so a rejected entry leaves gClassRoom unchanged.
			gClassRoom.ReplaceContent(tClassRoom);

			if (Event_NewClassRoom != null)
				Event_NewClassRoom(gClassRoom);
			return true;
		}

		public override void UpdateLocalizedText()
		{
			this.Text = GetLocText("FrmEditClassRoom_Caption");
			groupBoxClassRoom.Text = GetLocText("FrmEditClassRoom_groupBoxClassRoom");
			labelClassRoomName.Text = GetLocText("FrmEditClassRoom_LblClassRoomName");
			labelGroup.Text = GetLocText("FrmEditClassRoom_LblGroup");
			labelAltKey.Text = GetLocText("FrmEditClassRoom_LblAltKey");
			buttonOK.Text = GetLocText("FrmEditClassRoom_buttonOK");
			buttonCancel.Text = GetLocText("FrmEditClassRoom_buttonCancel");
			buttonHelp.Text = GetLocText("FrmEditClassRoom_buttonHelp");
			buttonAddGrupping.Text = GetLocText("FrmEditClassRoom_buttonAddGrupping");

			helpProviderMain.HelpNamespace = GetHelpNameSpace();
			helpProviderMain.SetHelpNavigator(this, HelpNavigator.Topic);
			helpProviderMain.SetHelpKeyword(this, "/Classroom_NCMCOMP.htm#Edit_Classroom");
		}

		/// <summary>
		/// Must come before EditClassRoom: takes the room and group lists (kept by reference) and
		/// sets the field lengths from the classroom table.
		/// </summary>
		public void DoInit(ArrayList pArClassRoom, ArrayList pArClassRoomGroup, ClassManagerDataBaseSize pBaseSize)
		{
			ClassManagerTable tClassManagerTable;

			ArClassRoomGroup = pArClassRoomGroup;
			// Only columns named exactly "aName" and "AltKey" set a limit; if neither appears, the
			// text boxes keep their designer defaults.
			for (int i = 0; i < pBaseSize.TabClassRoom.Count; i++)
			{
				tClassManagerTable = (ClassManagerTable)pBaseSize.TabClassRoom[i];
				if (string.Compare(tClassManagerTable.ColumnName, "aName") == 0)
				{
					textName.MaxLength = tClassManagerTable.ColumnLength;
				}
				if (string.Compare(tClassManagerTable.ColumnName, "AltKey") == 0)
				{
					textAltKey.MaxLength = tClassManagerTable.ColumnLength;
				}
			}
			this.WindowState = FormWindowState.Normal;
		}

		/// <summary>
		/// Loads a room into the fields; its ID decides whether OK stores it as new (-1) or as a
		/// change.
		/// </summary>
		public void EditClassRoom(ClassRoom pClassRoom, BaseStatus pBaseStatus)
		{
			gClassRoom = pClassRoom;
			gClassRoomID = pClassRoom.ID;
			textName.Text = pClassRoom.Name;
			textAltKey.Text = pClassRoom.AltKey;
			UpdateGrupping(pClassRoom.GroupNameID);
		}

		/// <summary>
		/// Refills the group list and selects the group with the given ID; 0 keeps the current
		/// choice, an unknown ID selects the first group.
		/// </summary>
		public void UpdateGrupping(long CurrentID)
		{
			Grupping aGrupping;
			int iSel = 0;

			if (ArClassRoomGroup == null)
				return;
			// Example: with CurrentID 0 and the combo on index 2, the ID of group 2 is taken. If a
			// new group has been inserted at index 0, the old choice moves to index 3 and is still
			// found there by its ID.
			if (CurrentID == 0 && comboBoxGrupping.SelectedIndex >= 0 && comboBoxGrupping.SelectedIndex < ArClassRoomGroup.Count)
			{
				CurrentID = ((Grupping)ArClassRoomGroup[comboBoxGrupping.SelectedIndex]).ID;
			}
			// iSel starts at 0, so an ID that is not in the list selects the first group; with an
			// empty list nothing is selected and SelectedIndex stays -1.
			comboBoxGrupping.Items.Clear();
			for (int i = 0; i < ArClassRoomGroup.Count; i++)
			{
				aGrupping = (Grupping)ArClassRoomGroup[i];
				comboBoxGrupping.Items.Add(aGrupping.Name);
				// The loop does not stop at a match, so if two groups share an ID the later one is
				// selected.
				if (aGrupping.ID == CurrentID)
					iSel = i;
			}
			if (comboBoxGrupping.Items.Count > 0)
				comboBoxGrupping.SelectedIndex = iSel;
		}
	}
}
