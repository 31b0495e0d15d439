/*
 * Gathers form helpers: fixed login-type codes with getters and match tests, keystroke filters,
 * and conversions between DateTime and compact yyyyMMdd date and HHmm time strings. The Valid
 * methods check format and ranges without throwing. The one-argument TimeStringDate falls back to
 * the current time when parsing fails, while the two-argument one throws. ComboItem pairs display
 * text with a data object.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;

namespace ClassManager
{
	/// <summary>
	/// Summary description.
	/// </summary>
	public class ClassManagerTool
	{
		const string LoginTypeWinn = "WINN";
		const string LoginTypeComm = "COMM";
		const string LoginTypeProf = "PROF";
		const string LoginTypeStudName = "NAME";


		// Gets methods.
		public string GetLoginTypeWinn()
		{
			return LoginTypeWinn;
		}

		public string GetLoginTypeComm()
		{
			return LoginTypeComm;
		}

		public string GetLoginTypeProf()
		{
			return LoginTypeProf;
		}

		public string GetLoginTypeStudName()
		{
			return LoginTypeStudName;
		}



		public bool IsWinLogin(string LoginType)
		{
			// The input is trimmed but compared case-sensitively, so " WINN " matches and "winn"
			// does not; a null argument throws.
			if (string.Compare(LoginType.Trim(),LoginTypeWinn) == 0)
				return true;
			else
				return false;
		}

		public bool IsComLogin(string LoginType)
		{
			if (string.Compare(LoginType.Trim(),LoginTypeComm) == 0)
				return true;
			else
				return false;
		}

		public bool IsProfLogin(string LoginType)
		{
			if (string.Compare(LoginType.Trim(),LoginTypeProf) == 0)
				return true;
			else
				return false;
		}

		public bool IsStudLoginName(string LoginType)
		{
			if (string.Compare(LoginType.Trim(),LoginTypeStudName) == 0)
				return true;
			else
				return false;
		}


		public bool CheckValidTextKey(char KeyChar)
		{
			// True for a double quote or any Char.IsSymbol character such as '+' or '$'; false for
			// backspace, letters and digits.
			if (KeyChar == '"')
				return true;

			if (KeyChar == System.Convert.ToChar(Keys.Back))
				return false;

			if (Char.IsSymbol(KeyChar))
				return true;
			else
				return false;
		}


		public bool CheckValidNumKey(char KeyChar)
		{

			// False only for the digits 0 to 9 and backspace; every other character returns true.
			if (KeyChar == '0')
				return false;

			if (KeyChar == '1')
				return false;

			if (KeyChar == '2')
				return false;

			if (KeyChar == '3')
				return false;

			if (KeyChar == '4')
				return false;

			if (KeyChar == '5')
				return false;

			if (KeyChar == '6')
				return false;

			if (KeyChar == '7')
				return false;

			if (KeyChar == '8')
				return false;

			if (KeyChar == '9')
				return false;

			if (KeyChar == System.Convert.ToChar(Keys.Back))
				return false;

			return true;
		}


		public string DateString(DateTime dt)
		{

			// Month and day are padded to two digits but the year is not, so years below 1000 give
			// fewer than eight characters.
			return dt.Year.ToString()+
				dt.Month.ToString().PadLeft(2,'0')+
				dt.Day.ToString().PadLeft(2,'0');
		}

		public bool ValidStringDate(string Str)
		{
			int Year;
			int Month;
			int Day;

			// A null, short or non-numeric string makes Substring or ToInt32 throw, which is
			// reported as false; characters past the eighth are ignored.
			try
			{
				// Parse.
				Year   = System.Convert.ToInt32(Str.Substring(0,4));
				Month  = System.Convert.ToInt32(Str.Substring(4,2));
				Day    = System.Convert.ToInt32(Str.Substring(6,2));

			}
			catch (System.Exception )
			{
				return false;
			}

			if (Month > 12|| Month <= 0)
				return false;

			switch (Month)
			{
				case 1:
				case 3:
				case 5:
				case 7:
				case 8:
				case 10:
				case 12:
				{
					if(Day>31 || Day<=0)
						return false;

				}
					break;
				case 2:
				{
					// Divisibility by 4 alone decides, so February 29 passes for any such year.
					if (Year % 4 == 0)
					{
						if(Day>29 || Day<=0)
							return false;
					}
					if (Year % 4 != 0)
					{
						if(Day > 28 || Day <= 0)
							return false;
					}

				}
					break;
				case 4:
				case 6:
				case 9:
				case 11:
				{
					if(Day>30 || Day<=0)
						return false;
				}
					break;
			}

			return true;
		}

		public bool ValidStringTime(string Str)
		{

			int Hour;
			int Minute;

			try
			{
				// Parse.
				Hour   = System.Convert.ToInt32(Str.Substring(0,2));
				Minute  = System.Convert.ToInt32(Str.Substring(2,2));

			}
			catch (System.Exception )
			{
				return false;
			}

			if (Hour >= 24 || Hour < 0)
				return false;

			if (Minute >= 60 || Minute < 0)
				return false;

			return true;
		}


		/// <summary>
		/// Shifts the current time to the given date at midnight. Any failure returns
		/// DateTime.Now, so callers cannot tell bad input apart.
		/// </summary>
		public DateTime StringDate(string Str)
		{
			System.DateTime dt;

			int Year;
			int Month;
			int Day;

			try
			{
				// Parse.
				Year   = System.Convert.ToInt32(Str.Substring(0,4));
				Month  = System.Convert.ToInt32(Str.Substring(4,2));
				Day    = System.Convert.ToInt32(Str.Substring(6,2));

			
				// Each step shifts by the difference from the current value, so the parsed day is
				// still reached after AddMonths clamps the day. A day past the month's end rolls
				// forward; for example, month 4 day 31 gives day 1 of month 5.
				dt = System.DateTime.Now;
				dt = dt.AddYears(Year-dt.Year);
				dt = dt.AddMonths(Month-dt.Month);
				dt = dt.AddDays(Day-dt.Day);

				dt = dt.AddHours(-dt.Hour);
				dt = dt.AddMinutes(-dt.Minute);
				dt = dt.Date;
	

			}
			catch (System.Exception )
			{
				return System.DateTime.Now;
			}
			return dt;

		}

		public DateTime TimeStringDate(string Str)
		{
			DateTime dt;

			int Hour;
			int Minute;

			try
			{
				// Parse.
				Hour   = System.Convert.ToInt32(Str.Substring(0,2));
				Minute  = System.Convert.ToInt32(Str.Substring(2,2));

			}
			catch (System.Exception )
			{
				return System.DateTime.Now;
			}

			// The date and the current seconds stay. Hours are not range-checked, so "2530" yields
			// 01:30 on the next day.
			dt = System.DateTime.Now;

			dt = dt.AddHours(Hour-dt.Hour);
			dt = dt.AddMinutes(Minute-dt.Minute);

			return dt;

		}


		public DateTime TimeStringDate(DateTime pDate,string Str)
		{
			// Substring raises ArgumentOutOfRangeException for a short string and ToInt32 raises
			// FormatException for non-digits.
			DateTime dt;

			int Hour;
			int Minute;

			// Parse.
			Hour   = System.Convert.ToInt32(Str.Substring(0,2));
			Minute  = System.Convert.ToInt32(Str.Substring(2,2));

			dt = pDate;

			dt = dt.AddHours(Hour-dt.Hour);
			dt = dt.AddMinutes(Minute-dt.Minute);

			return dt;

		}

		public string TimeString(DateTime dt)
		{
			// For example, 9:05 gives "0905", the layout the HHmm parsers read.
			return dt.Hour.ToString().PadLeft(2,'0')+
				dt.Minute.ToString().PadLeft(2,'0');
		}
	}

	#region ComboItem. **************************************************
	public class ComboItem
	{
		// Variables.
		private string m_Text;
		private object m_Data;

		public ComboItem(string Text,object Data)
		{
			this.m_Text = Text;
			this.m_Data = Data;
		}


		public object GetData()
		{
			return this.m_Data;
		}

		// To string.
		public override string ToString()
		{
			// ComboBox and similar lists display items through ToString, so this text is shown
			// while GetData returns the paired object.
			return this.m_Text;
		}

	}
	#endregion
}
