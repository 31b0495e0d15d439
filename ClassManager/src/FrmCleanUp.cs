/*
 * A dialog that removes the data of one closed term. DoInit must run first: it fills the term list
 * with the closed periods only, selects the first one and enables the cleanup button when there is
 * any. Each change of selection shows that term's date range, formatted through a hidden
 * DevExpress date editor. The cleanup click asks for confirmation, cleans every course of the
 * chosen period through the shared database object, writes the period back flagged Deleted and
 * drops it from the list. The window position is restored on load and saved on closing under the
 * key "CleanUp" in the shared UserConfig.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;



namespace ClassManager
{
	/// <summary>
	/// Summary description for FrmCleanUp.
	/// </summary>
	public class FrmCleanUp : FrmBaseMain
	{
        #region GUI-stuff
        
        private System.Windows.Forms.Label labelTerm;
		private System.Windows.Forms.ComboBox comboBoxTerm;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonCleanUp;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.GroupBox groupBoxCleanup;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Never shown; FormatDate uses it only to turn a date string into the editor's display
        /// text.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEditDummy;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.TextBox textBoxDate;
        #endregion GUI-stuff
        
        #region Member variablen
        /// <summary>
        /// A shared singleton, so window positions saved here stay in its in-memory list alongside
        /// other forms' entries.
        /// </summary>
        private UserConfig				    NCS_UserConfig	   = UserConfig.GetInstance();
        /// <summary>
        /// Used only by FormatDate to convert a date string into the value the hidden editor takes.
        /// </summary>
        private	ClassManagerTool		    Cst				   = new ClassManagerTool();
        /// <summary>
        /// A shared database singleton; every read and write in this form goes through it.
        /// </summary>
        private	NCS_DataBase			    LessonDb		   = NCS_DataBase.GetInstance();
        #endregion Member variablen
        
        #region constructors+destructor

        public FrmCleanUp()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        #endregion constructors+destructor
        
        #region Dispose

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

        #endregion Dispose
        
        #region GUI-Stuff

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCleanUp));
            this.labelTerm = new System.Windows.Forms.Label();
            this.comboBoxTerm = new System.Windows.Forms.ComboBox();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCleanUp = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxCleanup = new System.Windows.Forms.GroupBox();
            this.labelDate = new System.Windows.Forms.Label();
            this.textBoxDate = new System.Windows.Forms.TextBox();
            this.dateEditDummy = new DevExpress.XtraEditors.DateEdit();
            this.groupBoxCleanup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDummy.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTerm
            // 
            this.labelTerm.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelTerm.Location = new System.Drawing.Point(8, 24);
            this.labelTerm.Name = "labelTerm";
            this.labelTerm.Size = new System.Drawing.Size(96, 16);
            this.labelTerm.TabIndex = 11;
            this.labelTerm.Text = "Q Term:";
            // 
            // comboBoxTerm
            // 
            this.comboBoxTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTerm.Location = new System.Drawing.Point(112, 24);
            this.comboBoxTerm.Name = "comboBoxTerm";
            this.comboBoxTerm.Size = new System.Drawing.Size(136, 21);
            this.comboBoxTerm.TabIndex = 12;
            this.comboBoxTerm.SelectedIndexChanged += new System.EventHandler(this.comboBoxTerm_SelectedIndexChanged);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonHelp.Location = new System.Drawing.Point(184, 104);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(80, 24);
            this.buttonHelp.TabIndex = 22;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCleanUp
            // 
            this.buttonCleanUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCleanUp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCleanUp.Location = new System.Drawing.Point(8, 104);
            this.buttonCleanUp.Name = "buttonCleanUp";
            this.buttonCleanUp.Size = new System.Drawing.Size(80, 23);
            this.buttonCleanUp.TabIndex = 20;
            this.buttonCleanUp.Text = "Q Cleanup";
            this.buttonCleanUp.Click += new System.EventHandler(this.buttonCleanUp_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonClose.Location = new System.Drawing.Point(96, 104);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 24);
            this.buttonClose.TabIndex = 21;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // groupBoxCleanup
            // 
            this.groupBoxCleanup.Controls.Add(this.labelDate);
            this.groupBoxCleanup.Controls.Add(this.textBoxDate);
            this.groupBoxCleanup.Controls.Add(this.labelTerm);
            this.groupBoxCleanup.Controls.Add(this.comboBoxTerm);
            this.groupBoxCleanup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxCleanup.Location = new System.Drawing.Point(8, 8);
            this.groupBoxCleanup.Name = "groupBoxCleanup";
            this.groupBoxCleanup.Size = new System.Drawing.Size(256, 88);
            this.groupBoxCleanup.TabIndex = 10;
            this.groupBoxCleanup.TabStop = false;
            this.groupBoxCleanup.Text = "Q Cleanup";
            // 
            // labelDate
            // 
            this.labelDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelDate.Location = new System.Drawing.Point(8, 56);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(96, 16);
            this.labelDate.TabIndex = 13;
            this.labelDate.Text = "Q Date:";
            // 
            // textBoxDate
            // 
            this.textBoxDate.Enabled = false;
            this.textBoxDate.Location = new System.Drawing.Point(112, 56);
            this.textBoxDate.Name = "textBoxDate";
            this.textBoxDate.Size = new System.Drawing.Size(136, 20);
            this.textBoxDate.TabIndex = 14;
            this.textBoxDate.Text = "12-12-85  - 27-03-88";
            // 
            // dateEditDummy
            // 
            this.dateEditDummy.EditValue = new System.DateTime(2004, 9, 20, 0, 0, 0, 0);
            this.dateEditDummy.Location = new System.Drawing.Point(96, 168);
            this.dateEditDummy.Name = "dateEditDummy";
            this.dateEditDummy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditDummy.Size = new System.Drawing.Size(64, 20);
            this.dateEditDummy.TabIndex = 18;
            this.dateEditDummy.Visible = false;
            // 
            // FrmCleanUp
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(270, 132);
            this.Controls.Add(this.dateEditDummy);
            this.Controls.Add(this.groupBoxCleanup);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonCleanUp);
            this.Controls.Add(this.buttonHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCleanUp";
            this.Load += new System.EventHandler(this.FrmCleanUp_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmCleanUp_Closing);
            this.groupBoxCleanup.ResumeLayout(false);
            this.groupBoxCleanup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDummy.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

        #region Steuerelement-Ereignisse

        /// <summary>
        /// Runs the cleanup for the selected term. It depends on DoInit having filled and selected
        /// the list, because the selected item is cast and used without a null check.
        /// </summary>
        private void buttonCleanUp_Click(object sender, System.EventArgs e)
        {
            DialogResult result = MessageBox.Show(GetLocText("FrmCleanup_Mesg_DoCleanup"), 
                GetLocText("FrmCleanup_Mesg_DoCleanup_Cap"), MessageBoxButtons.OKCancel);
            // Any answer other than OK returns before anything changes.
            if (result != DialogResult.OK) return;
            // Both buttons are disabled and the wait cursor is shown while the loop runs, and
            // DoEvents lets the form repaint before the loop blocks the UI thread.
            this.buttonCleanUp.Enabled = false;
            this.buttonClose.Enabled = false;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Application.DoEvents();
            ComboItem ci = (ComboItem) comboBoxTerm.SelectedItem;
            Period period = (Period) ci.GetData();
            ArrayList al = new ArrayList();
            // Fills al with the Course objects that belong to this period's ID; an empty list
            // skips the loop.
            LessonDb._ReadCourse(period.ID, al);
            for (int i=0; i<al.Count; i++)
            {
                Course course = (Course) al[i];
                // Each course is cleaned by its own call, in list order.
                LessonDb.CleanupCourse(course.ID);
            }
            // The period row is not removed; it is flagged Deleted and written back through
            // InsertPeriod.
            period.BaseStatus = BaseStatus.Deleted;
            LessonDb.InsertPeriod(period);
            // Removing the item can leave the list empty, with no selection (Mono reports that
            // as an index change too). The date box is cleared here because the index-change
            // handler refills it only when a new item gets selected.
            comboBoxTerm.Items.Remove(ci);
            this.textBoxDate.Text = "";
            if (comboBoxTerm.Items.Count > 0) {
                buttonCleanUp.Enabled = true;
                // Setting index 0 raises SelectedIndexChanged, which refills the date box for the
                // newly selected term.
                comboBoxTerm.SelectedIndex = 0;
            } else {
                buttonCleanUp.Enabled = false;
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonClose.Enabled = true;
            // The enable state is set again from the item count, so the button ends enabled only
            // while terms remain.
            this.buttonCleanUp.Enabled = comboBoxTerm.Items.Count > 0;
        }

        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

     
        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            // Uses the help namespace and keyword that UpdateLocalizedText stored in
            // helpProviderMain.
            System.Windows.Forms.Help.ShowHelp( this, this.helpProviderMain.HelpNamespace, 
                HelpNavigator.Topic, helpProviderMain.GetHelpKeyword(this));
        }

        /// <summary>
        /// Returns the date in the hidden editor's display format. Any exception from the
        /// conversion or the editor returns the input string unchanged.
        /// </summary>
        private string FormatDate( string Date )
        {
            string ret=Date;
            try 
            {
                this.dateEditDummy.EditValue =  Cst.StringDate(Date);
                ret = dateEditDummy.Text;
            } catch (Exception ) 
            {
                ret = Date;
            }
            return ret;
        }
        #endregion Steuerelement-Ereignisse
       
        #region event handling

        /// <summary>
        /// Sets every visible text from localisation keys and points the help provider at this
        /// form's topic; buttonHelp_Click depends on these help settings.
        /// </summary>
        public override void UpdateLocalizedText()
        {
            this.Text                                     = GetLocText("FrmCleanup_Caption");
            this.groupBoxCleanup.Text                     = GetLocText("FrmCleanup_groupBoxCleanup");
            this.labelTerm.Text                           = GetLocText("FrmCleanup_labelTerm");
            this.labelDate.Text                           = GetLocText("FrmCleanup_labelDate");
            this.buttonCleanUp.Text                       = GetLocText("FrmCleanup_buttonCleanUp");
            this.buttonClose.Text                         = GetLocText("FrmCleanup_buttonClose");
            this.buttonHelp.Text                          = GetLocText("FrmCleanup_buttonHelp");
            this.helpProviderMain.HelpNamespace           = GetHelpNameSpace();
            this.helpProviderMain.SetHelpNavigator        (this, HelpNavigator.Topic);
            this.helpProviderMain.SetHelpKeyword          (this, "/Clean_Up_Database_NCMTOOL.htm");
        }

        #endregion event handling
        #endregion GUI-Stuff

        #region Events FrmMain

        /// <summary>
        /// Restores the position saved under "CleanUp". Because the form uses a FixedDialog border,
        /// only Left and Top are restored, never the size.
        /// </summary>
        private void FrmCleanUp_Load(object sender, System.EventArgs e)
		{
            NCS_UserConfig.GetWindowLocation("CleanUp", this);
		}

        private void FrmCleanUp_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stores the position in memory only; it reaches the database only when
            // UserConfig.WriteUserConfig runs.
            NCS_UserConfig.SetWindowLocation("CleanUp", this);
        }

        #endregion Events FrmMain

        #region public methods

        /// <summary>
        /// Rebuilds the term list from the given periods, keeping only those flagged Closed. An
        /// empty result disables cleanup and leaves the date box cleared.
        /// </summary>
        public void DoInit(ArrayList pArPeriod)
        {
            comboBoxTerm.Items.Clear();
            this.textBoxDate.Text = "";
            int i;
            int Count = 0;
            // BeginUpdate and EndUpdate suppress redrawing while the items are added one at a
            // time.
            comboBoxTerm.BeginUpdate();
            for( i=0; i < pArPeriod.Count; i++ )
            {
                Period period = (Period) pArPeriod[i];
                if (period.Closed) 
                {
                    ComboItem ci = new ComboItem(period.Name, period);
                    comboBoxTerm.Items.Add(ci);
                    Count++;
                }
            }
            comboBoxTerm.EndUpdate();
            if (Count>0) 
            {
                buttonCleanUp.Enabled = true;
                // Selecting index 0 raises SelectedIndexChanged, which fills the date box.
                comboBoxTerm.SelectedIndex = 0;
            } 
            else 
            {
                buttonCleanUp.Enabled = false;
            }
        }
        #endregion public methods

        /// <summary>
        /// Shows the selected term's date range, each end passed through FormatDate. An index
        /// change that leaves no item selected shows nothing.
        /// </summary>
        private void comboBoxTerm_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboItem ci = (ComboItem) comboBoxTerm.SelectedItem;
            if (ci == null) return;
            Period period = (Period) ci.GetData();
            this.textBoxDate.Text = FormatDate(period.DateFrom)+" - "+FormatDate(period.DateTo);
        }

    }
}
