/*
 * Builds the shared list window and turns a plain user close into a hide. The constructor lays out
 * the controls and takes the database and cache singletons for subclasses. The five button texts
 * are set on each load, and then the base method runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClassManager
{
	/// <summary>
	/// Base of the list windows (rooms, groups, terms, teachers, students, courses, lesson times):
	/// a group box holding the sortable list and the New, Edit and Delete buttons, Close and Help
	/// below it. Subclasses wire the buttons and fill the list.
	/// </summary>
	public class FrmBaseView : FrmBaseMain
	{
		protected System.Windows.Forms.GroupBox groupBox;
		protected DWListViewSort.ListViewSort listViewView;
		protected System.Windows.Forms.Button buttonAdd;
		protected System.Windows.Forms.Button buttonEdit;
		protected System.Windows.Forms.Button buttonDelete;
		protected System.Windows.Forms.Button buttonClose;
		protected System.Windows.Forms.Button buttonHelp;
		protected NCS_DataBase LessonDb;
		protected DataCache DC;

		public FrmBaseView()
		{
			InitializeComponent();
			// Subclasses fill and change their list through these two program-wide objects.
			LessonDb = NCS_DataBase.GetInstance();
			DC = DataCache.GetInstance();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.listViewView = new DWListViewSort.ListViewSort();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonEdit = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox.Controls.Add(this.buttonAdd);
			this.groupBox.Controls.Add(this.buttonEdit);
			this.groupBox.Controls.Add(this.buttonDelete);
			this.groupBox.Controls.Add(this.listViewView);
			this.groupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox.Location = new System.Drawing.Point(8, 8);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(376, 256);
			this.groupBox.TabIndex = 1;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "groupBox";
			// 
			// listViewView
			// 
			this.listViewView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewView.FullRowSelect = true;
			this.listViewView.HideSelection = false;
			this.listViewView.Location = new System.Drawing.Point(8, 24);
			this.listViewView.Name = "listViewView";
			this.listViewView.Size = new System.Drawing.Size(360, 187);
			this.listViewView.TabIndex = 2;
			this.listViewView.View = System.Windows.Forms.View.Details;
			// 
			// buttonAdd
			// 
			this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonAdd.Location = new System.Drawing.Point(8, 219);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(72, 24);
			this.buttonAdd.TabIndex = 3;
			this.buttonAdd.Text = "&New...";
			// 
			// buttonEdit
			// 
			this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonEdit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonEdit.Location = new System.Drawing.Point(88, 219);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(72, 24);
			this.buttonEdit.TabIndex = 4;
			this.buttonEdit.Text = "&Edit...";
			// 
			// buttonDelete
			// 
			this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonDelete.Location = new System.Drawing.Point(168, 219);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(72, 24);
			this.buttonDelete.TabIndex = 5;
			this.buttonDelete.Text = "&Delete";
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonClose.Location = new System.Drawing.Point(232, 272);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(72, 24);
			this.buttonClose.TabIndex = 6;
			this.buttonClose.Text = "Close";
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonHelp.Location = new System.Drawing.Point(312, 272);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(72, 24);
			this.buttonHelp.TabIndex = 7;
			this.buttonHelp.Text = "Help";
			// 
			// FrmBaseView
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(392, 306);
			this.Controls.Add(this.groupBox);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonHelp);
			this.MinimumSize = new System.Drawing.Size(320, 200);
			this.Name = "FrmBaseView";
			this.Text = "FrmBaseView";
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The main window keeps each list window for its own life: closed by the user, the window
		/// only hides, so that the next Show finds it.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			// The base sets gDoClose when the program itself closes the window. Only a user close
			// without it is cancelled and hidden; any other close reason goes ahead.
			if (!gDoClose && e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
			}
		}

		public override void UpdateLocalizedText()
		{
			buttonAdd.Text = GetLocText("FrmBaseView_buttonAdd");
			buttonEdit.Text = GetLocText("FrmBaseView_buttonEdit");
			buttonDelete.Text = GetLocText("FrmBaseView_buttonDelete");
			buttonClose.Text = GetLocText("FrmBaseView_buttonClose");
			buttonHelp.Text = GetLocText("FrmBaseView_buttonHelp");
			base.UpdateLocalizedText();
		}
	}
}
