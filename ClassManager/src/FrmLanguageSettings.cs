/*
 * Lets the user pick one of four languages, each radio button carrying its culture code in Tag. On
 * load it checks the stored choice, or the current culture when none is stored. OK saves the
 * choice, writes the user configuration, switches the language and the help, refreshes the
 * localized texts and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClassManager
{
	/// <summary>
	/// Chooses the program's language. OK stores the choice as the user setting
	/// "SelectedLanguage" (read by FrmMain at start) and reloads the texts of every window.
	/// </summary>
	public class FrmLanguageSettings : FrmBaseMain
	{
		private System.Windows.Forms.GroupBox groupBoxLanguage;
		private System.Windows.Forms.RadioButton radioButtonEnglish;
		private System.Windows.Forms.RadioButton radioButtonFrench;
		private System.Windows.Forms.RadioButton radioButtonGerman;
		private System.Windows.Forms.RadioButton radioButtonSpanish;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonHelp;

		public FrmLanguageSettings()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxLanguage = new System.Windows.Forms.GroupBox();
			this.radioButtonEnglish = new System.Windows.Forms.RadioButton();
			this.radioButtonFrench = new System.Windows.Forms.RadioButton();
			this.radioButtonGerman = new System.Windows.Forms.RadioButton();
			this.radioButtonSpanish = new System.Windows.Forms.RadioButton();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.groupBoxLanguage.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxLanguage
			// 
			this.groupBoxLanguage.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.radioButtonEnglish,
																						   this.radioButtonFrench,
																						   this.radioButtonGerman,
																						   this.radioButtonSpanish});
			this.groupBoxLanguage.Location = new System.Drawing.Point(8, 8);
			this.groupBoxLanguage.Name = "groupBoxLanguage";
			this.groupBoxLanguage.Size = new System.Drawing.Size(184, 128);
			this.groupBoxLanguage.TabIndex = 0;
			this.groupBoxLanguage.TabStop = false;
			// 
			// radioButtonEnglish
			// 
			this.radioButtonEnglish.Location = new System.Drawing.Point(16, 20);
			this.radioButtonEnglish.Name = "radioButtonEnglish";
			this.radioButtonEnglish.Size = new System.Drawing.Size(160, 24);
			this.radioButtonEnglish.TabIndex = 0;
			this.radioButtonEnglish.Tag = "en";
			// 
			// radioButtonFrench
			// 
			this.radioButtonFrench.Location = new System.Drawing.Point(16, 46);
			this.radioButtonFrench.Name = "radioButtonFrench";
			this.radioButtonFrench.Size = new System.Drawing.Size(160, 24);
			this.radioButtonFrench.TabIndex = 1;
			this.radioButtonFrench.Tag = "fr";
			// 
			// radioButtonGerman
			// 
			this.radioButtonGerman.Location = new System.Drawing.Point(16, 72);
			this.radioButtonGerman.Name = "radioButtonGerman";
			this.radioButtonGerman.Size = new System.Drawing.Size(160, 24);
			this.radioButtonGerman.TabIndex = 2;
			this.radioButtonGerman.Tag = "de";
			// 
			// radioButtonSpanish
			// 
			this.radioButtonSpanish.Location = new System.Drawing.Point(16, 98);
			this.radioButtonSpanish.Name = "radioButtonSpanish";
			this.radioButtonSpanish.Size = new System.Drawing.Size(160, 24);
			this.radioButtonSpanish.TabIndex = 3;
			this.radioButtonSpanish.Tag = "es";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(8, 144);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 24);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(104, 144);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(88, 24);
			this.buttonHelp.TabIndex = 2;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// FrmLanguageSettings
			// 
			this.AcceptButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(200, 176);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBoxLanguage,
																		  this.buttonOK,
																		  this.buttonHelp});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmLanguageSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.FrmLanguageSettings_Load);
			this.groupBoxLanguage.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public override void UpdateLocalizedText()
		{
			Text = GetLocText("FrmLanguageSettings_caption");
			groupBoxLanguage.Text = GetLocText("FrmLanguageSettings_groupBoxLanguage");
			radioButtonEnglish.Text = GetLocText("FrmLanguageSettings_radioButtonEnglish");
			radioButtonFrench.Text = GetLocText("FrmLanguageSettings_radioButtonFrench");
			radioButtonGerman.Text = GetLocText("FrmLanguageSettings_radioButtonGerman");
			radioButtonSpanish.Text = GetLocText("FrmLanguageSettings_radioButtonSpanish");
			buttonOK.Text = GetLocText("FrmLanguageSettings_buttonOK");
			buttonHelp.Text = GetLocText("FrmLanguageSettings_buttonHelp");
		}

		/// <summary>
		/// Marks the stored choice, else the language in use.
		/// </summary>
		private void FrmLanguageSettings_Load(object sender, System.EventArgs e)
		{
			string Culture;
			long ValueInt;
			// When the stored value cannot be read, the culture now in use is shown instead.
			if (!UserConfig.GetInstance().GetUserConfigValue("SelectedLanguage", out Culture, out ValueInt))
				Culture = Language.GetInstance().GetCurrentCulture();
			// Every control in the group box is cast to RadioButton. A control of another kind
			// added there would make this cast throw.
			foreach (RadioButton Radio in groupBoxLanguage.Controls)
				Radio.Checked = String.Compare((string) Radio.Tag, Culture, true) == 0;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			foreach (RadioButton Radio in groupBoxLanguage.Controls)
			{
				// Radio buttons in one container exclude each other, so this block runs at most
				// once. With none checked, nothing is saved.
				if (!Radio.Checked) continue;
				string Culture = (string) Radio.Tag;
				UserConfig Config = UserConfig.GetInstance();
				// The value is set before WriteUserConfig so that the write includes it. The
				// language changes before UpdateLocalizedText so the refreshed texts come from the
				// new language.
				Config.SetUserConfigValue("SelectedLanguage", Culture, 0);
				Config.WriteUserConfig(Environment.UserName);
				Language.GetInstance().ChangeLanguage(Culture);
				ChangeHelpLanguage(Culture);
				AppSup.GetInstance().UpdateLocalizedText();
			}
			// Closes the form whether or not anything was saved.
			Close();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, helpProviderMain.HelpNamespace);
		}
	}
}
