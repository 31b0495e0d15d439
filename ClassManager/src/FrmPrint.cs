/*
 * Prints the chart control passed to DoInit as a snapshot image cut into pages. BeginPrint draws
 * the control into a bitmap and resets the page counter. PrintPage runs once per page and draws
 * the slice of that bitmap for the current page. EndPrint disposes the bitmap. DoInit must come
 * before printing, since BeginPrint reads the control's size. Printing and page setup each first
 * check that a printer is installed.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using AxcyvoTia;

namespace ClassManager
{
	/// <summary>
	/// Prints the Gantt chart as the chart shows it. Width is the number of pages the chart is
	/// spread across, Scale a percentage on top of that; rows that do not fit go on further pages.
	/// </summary>
	public class FrmPrint : FrmBaseMain
	{
		private System.Windows.Forms.GroupBox groupBoxSetup;
		private System.Windows.Forms.Label labelScale;
		/// <summary>
		/// Scale is limited to 10–400 percent and starts at 100.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownScale;
		private System.Windows.Forms.Label labelPercent;
		private System.Windows.Forms.Label labelWidth;
		/// <summary>
		/// Width, in pages across, is limited to 1–10 and starts at 1.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownWidth;
		private System.Windows.Forms.Button buttonSetup;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonHelp;
		private System.Drawing.Printing.PrintDocument printDocument;
		private System.Windows.Forms.PageSetupDialog pageSetupDialog;

		private AxphGantX gGant;
		/// <summary>
		/// Owned by one print job: created in BeginPrint, disposed and cleared in EndPrint.
		/// </summary>
		private Bitmap gChart;
		/// <summary>
		/// Zero-based index of the next page, counting along a row of pages and then down.
		/// </summary>
		private int gPage;

		public FrmPrint()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxSetup = new System.Windows.Forms.GroupBox();
			this.labelScale = new System.Windows.Forms.Label();
			this.numericUpDownScale = new System.Windows.Forms.NumericUpDown();
			this.labelPercent = new System.Windows.Forms.Label();
			this.labelWidth = new System.Windows.Forms.Label();
			this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
			this.buttonSetup = new System.Windows.Forms.Button();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.pageSetupDialog = new System.Windows.Forms.PageSetupDialog();
			this.groupBoxSetup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownScale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxSetup
			// 
			this.groupBoxSetup.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.labelScale,
																						this.numericUpDownScale,
																						this.labelPercent,
																						this.labelWidth,
																						this.numericUpDownWidth,
																						this.buttonSetup});
			this.groupBoxSetup.Location = new System.Drawing.Point(8, 8);
			this.groupBoxSetup.Name = "groupBoxSetup";
			this.groupBoxSetup.Size = new System.Drawing.Size(376, 80);
			this.groupBoxSetup.TabIndex = 0;
			this.groupBoxSetup.TabStop = false;
			// 
			// labelScale
			// 
			this.labelScale.Location = new System.Drawing.Point(8, 24);
			this.labelScale.Name = "labelScale";
			this.labelScale.Size = new System.Drawing.Size(88, 20);
			this.labelScale.TabIndex = 0;
			// 
			// numericUpDownScale
			// 
			this.numericUpDownScale.Location = new System.Drawing.Point(100, 22);
			this.numericUpDownScale.Maximum = new decimal(new int[] {400, 0, 0, 0});
			this.numericUpDownScale.Minimum = new decimal(new int[] {10, 0, 0, 0});
			this.numericUpDownScale.Name = "numericUpDownScale";
			this.numericUpDownScale.Size = new System.Drawing.Size(64, 20);
			this.numericUpDownScale.TabIndex = 1;
			this.numericUpDownScale.Value = new decimal(new int[] {100, 0, 0, 0});
			// 
			// labelPercent
			// 
			this.labelPercent.Location = new System.Drawing.Point(168, 24);
			this.labelPercent.Name = "labelPercent";
			this.labelPercent.Size = new System.Drawing.Size(20, 20);
			this.labelPercent.TabIndex = 2;
			this.labelPercent.Text = "%";
			// 
			// labelWidth
			// 
			this.labelWidth.Location = new System.Drawing.Point(8, 50);
			this.labelWidth.Name = "labelWidth";
			this.labelWidth.Size = new System.Drawing.Size(88, 20);
			this.labelWidth.TabIndex = 3;
			// 
			// numericUpDownWidth
			// 
			this.numericUpDownWidth.Location = new System.Drawing.Point(100, 48);
			this.numericUpDownWidth.Maximum = new decimal(new int[] {10, 0, 0, 0});
			this.numericUpDownWidth.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownWidth.Name = "numericUpDownWidth";
			this.numericUpDownWidth.Size = new System.Drawing.Size(64, 20);
			this.numericUpDownWidth.TabIndex = 4;
			this.numericUpDownWidth.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// buttonSetup
			// 
			this.buttonSetup.Location = new System.Drawing.Point(280, 46);
			this.buttonSetup.Name = "buttonSetup";
			this.buttonSetup.Size = new System.Drawing.Size(88, 24);
			this.buttonSetup.TabIndex = 5;
			this.buttonSetup.Click += new System.EventHandler(this.buttonSetup_Click);
			// 
			// buttonPrint
			// 
			this.buttonPrint.Location = new System.Drawing.Point(104, 96);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(88, 24);
			this.buttonPrint.TabIndex = 1;
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(200, 96);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(88, 24);
			this.buttonClose.TabIndex = 2;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(296, 96);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(88, 24);
			this.buttonHelp.TabIndex = 3;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// printDocument
			// 
			this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_BeginPrint);
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			this.printDocument.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_EndPrint);
			// 
			// pageSetupDialog
			// 
			this.pageSetupDialog.Document = this.printDocument;
			// 
			// FrmPrint
			// 
			this.AcceptButton = this.buttonPrint;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(392, 128);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBoxSetup,
																		  this.buttonPrint,
																		  this.buttonClose,
																		  this.buttonHelp});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmPrint";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.groupBoxSetup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownScale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public void DoInit(AxphGantX pGant)
		{
			gGant = pGant;
		}

		public override void UpdateLocalizedText()
		{
			Text = GetLocText("FrmPrint_Caption");
			groupBoxSetup.Text = GetLocText("FrmPrint_groupBoxSetup");
			labelScale.Text = GetLocText("FrmPrint_labelScale");
			labelWidth.Text = GetLocText("FrmPrint_labelWidth");
			buttonSetup.Text = GetLocText("FrmPrint_buttonSetup");
			buttonPrint.Text = GetLocText("FrmPrint_buttonPrint");
			buttonClose.Text = GetLocText("FrmPrint_buttonClose");
			buttonHelp.Text = GetLocText("FrmPrint_buttonHelp");
		}

		/// <summary>
		/// Printing and page setup need a printer queue; without one they cannot start.
		/// </summary>
		private bool HasPrinter()
		{
			if (PrinterSettings.InstalledPrinters.Count > 0)
				return true;
			MessageBox.Show(GetLocText("FrmPrint_Mesg_MissingPrintSetup"), GetLocText("FrmPrint_Mesg_Error"));
			return false;
		}

		private void buttonSetup_Click(object sender, System.EventArgs e)
		{
			if (HasPrinter())
				pageSetupDialog.ShowDialog(this);
		}

		private void buttonPrint_Click(object sender, System.EventArgs e)
		{
			if (!HasPrinter())
				return;
			printDocument.DocumentName = Text;
			// Print raises BeginPrint, then PrintPage until HasMorePages is false, then EndPrint.
			printDocument.Print();
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, helpProviderMain.HelpNamespace);
		}

		/// <summary>
		/// The chart draws itself, as it is on screen, into the picture that is printed.
		/// </summary>
		private void printDocument_BeginPrint(object sender, PrintEventArgs e)
		{
			// Math.Max keeps the bitmap at least 1×1 so a zero-sized control still gives a valid
			// image.
			gChart = new Bitmap(Math.Max(1, gGant.Width), Math.Max(1, gGant.Height));
			gGant.DrawToBitmap(gChart, new Rectangle(0, 0, gChart.Width, gChart.Height));
			// Resetting here lets a second print job start again at the first page.
			gPage = 0;
		}

		/// <summary>
		/// Pages run left to right, then down. Zoom is hundredths of an inch per chart pixel; a small
		/// allowance keeps rounding from adding an empty page.
		/// </summary>
		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			Rectangle Margin = e.MarginBounds;
			// Both spinners and the margins are read on every page. Example: margin width 650,
			// Width 2, Scale 100 and a 1000-pixel chart give Zoom = 650·2·100/100/1000 = 1.3.
			float Zoom = Margin.Width * (float) numericUpDownWidth.Value * (float) numericUpDownScale.Value / 100f / gChart.Width;
			// With Zoom 1.3 a page holds 650/1.3 = 500 chart pixels across; a margin height of 900
			// holds about 692.3 pixels down.
			float PageWidth = Margin.Width / Zoom;
			float PageHeight = Margin.Height / Zoom;
			// Without the 0.001 allowance, 1000/499.9999 would round up to 3 columns instead of 2.
			int Columns = Math.Max(1, (int) Math.Ceiling(gChart.Width / PageWidth - 0.001));
			int Rows = Math.Max(1, (int) Math.Ceiling(gChart.Height / PageHeight - 0.001));
			// With 2 columns, page 3 is column 1, row 1, so its slice starts at (500, 692.3).
			RectangleF Source = new RectangleF((gPage % Columns) * PageWidth, (gPage / Columns) * PageHeight, PageWidth, PageHeight);
			Source.Width = Math.Min(Source.Width, gChart.Width - Source.X);
			// The last row or column is clipped to the bitmap edge; an 800-pixel-high chart leaves
			// 107.7 pixels for row 1.
			Source.Height = Math.Min(Source.Height, gChart.Height - Source.Y);
			// Drawn in points (0.72 a hundredth of an inch): Mono's printer graphics place images
			// in points whatever the page unit.
			e.Graphics.PageUnit = GraphicsUnit.Point;
			// The destination scales the clipped slice by Zoom, so it prints at the same size as
			// full pages instead of being stretched.
			e.Graphics.DrawImage(gChart, new RectangleF(Margin.X * 0.72f, Margin.Y * 0.72f, Source.Width * Zoom * 0.72f, Source.Height * Zoom * 0.72f), Source, GraphicsUnit.Pixel);
			gPage++;
			// With 2 columns and 2 rows, printing stops after the fourth page.
			e.HasMorePages = gPage < Columns * Rows;
		}

		private void printDocument_EndPrint(object sender, PrintEventArgs e)
		{
			// The null check lets EndPrint run even if no bitmap was made.
			if (gChart != null)
				gChart.Dispose();
			gChart = null;
		}
	}
}
