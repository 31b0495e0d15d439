using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ClassManager
{
	/// <summary>
	/// Base of the program's windows: reads the localized texts, holds the help provider and,
	/// once loaded, registers with AppSup, so a language change reaches every open window.
	/// </summary>
	public class FrmBaseMain : Form
	{
		protected System.Windows.Forms.HelpProvider helpProviderMain;
		/// <summary>
		/// Set when the program itself closes the window, not the user: the window is closed
		/// while another window closes (the main window closing the windows it keeps).
		/// </summary>
		protected bool gDoClose = false;
		private static int gClosing = 0;

		public FrmBaseMain()
		{
			helpProviderMain = new System.Windows.Forms.HelpProvider();
			helpProviderMain.HelpNamespace = GetHelpNameSpace();
		}

		protected override void Dispose(bool disposing)
		{
			AppSup.GetInstance().UnRegisterForm(this);
			base.Dispose(disposing);
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			gDoClose = gDoClose || gClosing > 0;
			gClosing++;
			try
			{
				base.OnClosing(e);
			}
			finally
			{
				gClosing--;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			// A dialog shown again loads again; it stays registered once.
			AppSup.GetInstance().UnRegisterForm(this);
			AppSup.GetInstance().RegisterForm(this);
			UpdateLocalizedText();
			base.OnLoad(e);
		}

		/// <summary>
		/// Several dialogs end by hiding themselves. Mono gives the windows a dialog disabled back
		/// only when the dialog closes, so a hidden dialog hands them back here.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			FieldInfo Disabled = typeof(Form).GetField("disabled_by_showdialog", BindingFlags.NonPublic | BindingFlags.Instance);
			if (!Visible && Modal && Disabled != null)
			{
				ArrayList Forms = (ArrayList)Disabled.GetValue(this);
				foreach (Form f in Forms)
				{
					f.Enabled = true;
				}
				Forms.Clear();
			}
		}

		/// <summary>
		/// Sets the window's texts in the current language; each window overrides it.
		/// </summary>
		public virtual void UpdateLocalizedText()
		{
		}

		public string GetLocText(string Key)
		{
			return Language.GetInstance().Get(Key);
		}

		public string GetHelpNameSpace()
		{
			return Language.GetInstance().GetHelpNameSpace();
		}

		/// <summary>
		/// Points the help of every window at the help file of the given language.
		/// </summary>
		public void ChangeHelpLanguage(string Culture)
		{
			Language.GetInstance().SetHelpNameSpace(Path.Combine(Application.StartupPath, "ClassManager_" + Culture + ".chm"));
			helpProviderMain.HelpNamespace = GetHelpNameSpace();
		}
	}
}
