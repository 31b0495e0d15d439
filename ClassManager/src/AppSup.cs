/*
 * Keeps a single shared list of registered forms so one call can push new localized text to all of
 * them. Forms join with RegisterForm and leave with UnRegisterForm, and UpdateLocalizedText calls
 * each one in registration order.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace ClassManager
{
	/// <summary>
	/// Keeps the open application forms for refreshing their localized text.
	/// </summary>
	public class AppSup
	{
		#region .. Class Variables ..
		//Declare singleton instance
		private static AppSup	AppSupInstance;

		ArrayList				AppForms;

		#endregion

		#region .. Singleton creational functions ..
		public static AppSup GetInstance()
		{
			if (AppSupInstance == null)
			{
				AppSupInstance = new AppSup();
			}
			return AppSupInstance;
		}
		#endregion

		#region .. NonCreational Public Functions ..

		public AppSup()
		{
			AppForms = new ArrayList();
		}

		/// <summary>
		/// Adding the same control twice stores it twice, so it is updated twice; UnRegisterForm
		/// removes only one of those entries.
		/// </summary>
		public bool RegisterForm(Control pForm) 
		{
			AppForms.Add(pForm);
			return true;
		}

		public bool UnRegisterForm(Control pForm) 
		{
			if (AppForms.Contains(pForm))
			{
				AppForms.Remove(pForm);

				return true;
			}
			else
			{
				return false;
			}
		}

		public void UpdateLocalizedText()
		{
			for(int i = 0; i < AppForms.Count; i++)
			{
				FrmBaseMain	cForm;
				// Each registered control must be a FrmBaseMain, or this cast throws and the
				// remaining forms are not updated.
				cForm = (FrmBaseMain)AppForms[i];
				cForm.UpdateLocalizedText();
			}
		}		
		#endregion
	}
}
