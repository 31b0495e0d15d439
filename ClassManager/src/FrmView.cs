/*
 * Shows caller-supplied rows in a sortable details list inside a dialog with Close and Help
 * buttons. Callers pass a caption, an info label, column names, row arrays and a help topic to
 * DoInit. FillView builds the columns and items, and both the Help button and the help provider
 * use the help topic.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ClassManager
{
	public class FrmView : ClassManager.FrmBaseMain
	{
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonClose;
		private DWListViewSort.ListViewSort listViewView;
		private System.Windows.Forms.GroupBox groupBoxInfo;
		private System.ComponentModel.Container components = null;

		private string gHelpUrl="";

		public FrmView()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmView));
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.listViewView = new DWListViewSort.ListViewSort();
			this.groupBoxInfo = new System.Windows.Forms.GroupBox();
			this.groupBoxInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonHelp.Location = new System.Drawing.Point(328, 168);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(72, 24);
			this.buttonHelp.TabIndex = 5;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonClose.Location = new System.Drawing.Point(248, 168);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(72, 24);
			this.buttonClose.TabIndex = 4;
			this.buttonClose.Text = "Close";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// listViewView
			// 
			this.listViewView.AllowColumnReorder = true;
			this.listViewView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewView.Location = new System.Drawing.Point(8, 24);
			this.listViewView.Name = "listViewView";
			this.listViewView.Size = new System.Drawing.Size(376, 120);
			this.listViewView.TabIndex = 8;
			this.listViewView.UseCompatibleStateImageBehavior = false;
			this.listViewView.View = System.Windows.Forms.View.Details;
			// 
			// groupBoxInfo
			// 
			this.groupBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxInfo.Controls.Add(this.listViewView);
			this.groupBoxInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxInfo.Location = new System.Drawing.Point(8, 8);
			this.groupBoxInfo.Name = "groupBoxInfo";
			this.groupBoxInfo.Size = new System.Drawing.Size(392, 152);
			this.groupBoxInfo.TabIndex = 9;
			this.groupBoxInfo.TabStop = false;
			this.groupBoxInfo.Text = "感感感";
			// 
			// FrmView
			// 
			this.AcceptButton = this.buttonClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(408, 198);
			this.Controls.Add(this.groupBoxInfo);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonClose);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(216, 144);
			this.Name = "FrmView";
			this.Text = "FrmView";
			this.groupBoxInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this,helpProviderMain.HelpNamespace,HelpNavigator.Topic,gHelpUrl);
		}

		/// <summary>
		/// Element 0 of CollName and of each row is skipped. Columns come from names 1 to
		/// NoOfCol-1, element 1 becomes the item text, and elements 2 onward become subitems. For
		/// example, with NoOfCol 3 and names {a,b,c}, columns b and c are shown. Each row needs at
		/// least NoOfCol elements, with elements 1 onward non-null, or indexing or ToString fails.
		/// </summary>
		private void FillView(int NoOfCol, ArrayList CollName, ArrayList ArData)
		{
			this.listViewView.Items.Clear();
			this.listViewView.Columns.Clear();
			string colxName;
			for(int i=1;i<NoOfCol;i++)
			{
				colxName = CollName[i].ToString();
				this.listViewView.Columns.Add(colxName,100,HorizontalAlignment.Left);
			}
			this.listViewView.FullRowSelect = true;
			object[] Tempx = new object[NoOfCol];
			for(int i=0;i<ArData.Count;i++)
			{
				Tempx = (object[])ArData[i];
				
				ListViewItem l_ListViewItem = new ListViewItem(Tempx[1].ToString());
				for(int j=2;j<NoOfCol;j++)
				{
					l_ListViewItem.SubItems.Add(Tempx[j].ToString());
				}
				this.listViewView.Items.Add(l_ListViewItem);
			}
		}

		public override void UpdateLocalizedText()
		{
			this.buttonClose.Text =GetLocText("FrmView_buttonClose");
			this.buttonHelp.Text =GetLocText("FrmView_buttonHelp");

			this.helpProviderMain.HelpNamespace = GetHelpNameSpace();
			this.helpProviderMain.SetHelpNavigator(this,HelpNavigator.Topic);
			// An empty help topic leaves the keyword unset here, while DoInit sets it whatever its
			// value.
			if(gHelpUrl.Length>0)
				this.helpProviderMain.SetHelpKeyword(this,gHelpUrl);

		}

		 public void DoInit(string Caption, string Info,int NoOfCol, ArrayList CollName, ArrayList ArData, string pHelpUrl)
		 {
			 this.Text = Caption;
			 this.groupBoxInfo.Text = Info;
			 this.gHelpUrl = pHelpUrl;
			this.helpProviderMain.SetHelpKeyword(this,gHelpUrl);

			 FillView(NoOfCol,CollName, ArData);
			 // Focus goes to Close, which is also the form's Accept and Cancel button.
			 this.buttonClose.Focus();
		 }

	}
}
