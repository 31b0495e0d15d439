/*
 * Shows a resizable, read-only copy of another list box's items, and a right-click menu copies all
 * of them to the clipboard as text. A caller fills it through DoInit after creating it. Load and
 * Closing read and store the window position under the same key in the shared user configuration.
 * UpdateLocalizedText sets the captions and the help topic.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Windows.Forms.Design;

namespace ClassManager
{
	public class FrmDatabaseConfigView : FrmBaseMain
	{
		// Data 
		private UserConfig NCS_UserConfig=UserConfig.GetInstance();
    private System.Windows.Forms.ListBox listBoxView;
    private System.Windows.Forms.ContextMenu contextMenuListBox;
    private System.Windows.Forms.MenuItem menuItemCopyClipBoard;
    private System.Windows.Forms.Button buttonClose;
    private System.ComponentModel.IContainer components;

    public FrmDatabaseConfigView()
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if ( disposing )
      {
        if ( components != null )
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDatabaseConfigView));
      this.listBoxView = new System.Windows.Forms.ListBox();
      this.buttonClose = new System.Windows.Forms.Button();
      this.contextMenuListBox = new System.Windows.Forms.ContextMenu();
      this.menuItemCopyClipBoard = new System.Windows.Forms.MenuItem();
      this.SuspendLayout();
      // 
      // listBoxView
      // 
      this.listBoxView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.listBoxView.HorizontalScrollbar = true;
      this.listBoxView.IntegralHeight = false;
      this.listBoxView.Location = new System.Drawing.Point(8, 8);
      this.listBoxView.Name = "listBoxView";
      this.listBoxView.Size = new System.Drawing.Size(312, 296);
      this.listBoxView.TabIndex = 67;
      this.listBoxView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBoxView_MouseUp);
      // 
      // buttonClose
      // 
      this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.buttonClose.Location = new System.Drawing.Point(232, 312);
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.Size = new System.Drawing.Size(88, 24);
      this.buttonClose.TabIndex = 68;
      this.buttonClose.Text = "Q Close";
      this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
      // 
      // contextMenuListBox
      // 
      this.contextMenuListBox.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                        this.menuItemCopyClipBoard});
      // 
      // menuItemCopyClipBoard
      // 
      this.menuItemCopyClipBoard.Index = 0;
      this.menuItemCopyClipBoard.Text = "Copy to Clipboard";
      this.menuItemCopyClipBoard.Click += new System.EventHandler(this.menuItemCopyClipBoard_Click);
      // 
      // FrmDatabaseConfigView
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(328, 342);
      this.Controls.Add(this.buttonClose);
      this.Controls.Add(this.listBoxView);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "FrmDatabaseConfigView";
      this.Load += new System.EventHandler(this.FrmDatabaseConfigView_Load);
      this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmDatabaseConfigView_Closing);
      this.ResumeLayout(false);

    }

    private void listBoxView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if ( e.Button == MouseButtons.Right )
      {
        // e.X and e.Y are relative to listBoxView, so the menu is shown against that control
        // rather than the form.
        contextMenuListBox.Show(listBoxView,new Point(e.X,e.Y));
      }
    }
    public override void UpdateLocalizedText()
    {
      this.Text = GetLocText("FrmDatabaseConfig_Caption");
      menuItemCopyClipBoard.Text = GetLocText("FrmDatabaseConfig_MenuCopyToClipBoard");
      buttonClose.Text = GetLocText("FrmDatabaseConfig_buttonOK");
      // Setup Help
      helpProviderMain.HelpNamespace = GetHelpNameSpace();
      helpProviderMain.SetHelpNavigator(this,HelpNavigator.Topic);
      helpProviderMain.SetHelpKeyword(this,"/Database_Management_NCMTOOL.htm");
    }

    #region code for ensuring that windows open at previous location
    private void FrmDatabaseConfigView_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      NCS_UserConfig.SetWindowLocation("DatabaseConfigView",this);
    }

    private void FrmDatabaseConfigView_Load(object sender, System.EventArgs e)
    {
      NCS_UserConfig.GetWindowLocation("DatabaseConfigView",this);
    }

    #endregion

    public void DoInit(ListBox pListBox)
    {
      // Clearing first means a second call replaces the view instead of appending to it.
      listBoxView.Items.Clear();
      for( int loop=0; loop<pListBox.Items.Count; loop++)
      {
	object obj = pListBox.Items[loop];
	// Adds the same item objects, so each line shows whatever the item's ToString returns.
	listBoxView.Items.Add(obj);
      }
    }

    private void buttonClose_Click(object sender, System.EventArgs e)
    {
      Close();
    }

    private void menuItemCopyClipBoard_Click(object sender, System.EventArgs e)
    {
      string content = "";
      for( int loop=0; loop<listBoxView.Items.Count; loop++)
      {
                // Each item is followed by CRLF; three items give three lines, and an empty list
                // copies an empty string.
                content += String.Format("{0}\r\n", listBoxView.Items[loop]);
      }
      Clipboard.SetDataObject(content);
    }
	}
}
