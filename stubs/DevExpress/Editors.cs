// Stand-in for DevExpress XtraEditors (TimeEdit, DateEdit, their Properties and buttons) and
// DevExpress.Utils.FormatInfo, written for this build of ClassManager. The editors are text boxes
// that hold a DateTime in EditValue, show it formatted and take typed input.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
	public enum FormatType
	{
		None = 0,
		Numeric = 1,
		DateTime = 2
	}

	public class FormatInfo
	{
		public FormatType FormatType { get; set; }
		public string FormatString { get; set; } = "";

		// Formats a value: with a format string through IFormattable, otherwise as plain text.
		internal string Format(object value)
		{
			IFormattable f = value as IFormattable;
			if (f != null && !string.IsNullOrEmpty(FormatString))
				return f.ToString(FormatString, CultureInfo.CurrentCulture);
			return Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines
	{
		Combo = -5
	}

	public enum TimeFormat
	{
		Short = 0,
		HourMin = 1
	}

	public enum HourFormat
	{
		Hour24 = 0
	}

	/// <summary>
	/// A button of an editor, kept only: the stand-in's editors show no buttons.
	/// </summary>
	public class EditorButton
	{
		public EditorButton()
		{
		}

		public EditorButton(ButtonPredefines kind)
		{
		}
	}

	public class EditorButtonCollection : Collection<EditorButton>
	{
		public void AddRange(EditorButton[] buttons)
		{
			foreach (EditorButton b in buttons)
				Add(b);
		}
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemDateEdit : ISupportInitialize
	{
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RepositoryItemTimeEdit : ISupportInitialize
	{
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public CharacterCasing CharacterCasing { get; set; }
		public DevExpress.Utils.FormatInfo DisplayFormat { get; } = new DevExpress.Utils.FormatInfo();
		public DevExpress.Utils.FormatInfo EditFormat { get; } = new DevExpress.Utils.FormatInfo();
		public HourFormat HourFormat { get; set; }
		public TimeFormat TimeFormat { get; set; }
		public bool UseCtrlIncrement { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// A text box holding a DateTime in EditValue. Setting the value shows it formatted; typed text
	/// that parses becomes the new value at once; leaving the box shows the value formatted again.
	/// EditValueChanged fires on every change of the value.
	/// </summary>
	public abstract class BaseEdit : TextBox
	{
		object editValue;
		bool showing;

		public event EventHandler EditValueChanged;

		public object EditValue
		{
			get { return editValue; }
			set
			{
				if (Equals(editValue, value))
					return;
				editValue = value;
				ShowValue();
				EditValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		protected DateTime Value
		{
			get { return editValue is DateTime ? (DateTime)editValue : DateTime.MinValue; }
		}

		protected abstract string FormatValue(DateTime value);
		protected abstract bool ParseText(string text, out DateTime value);

		void ShowValue()
		{
			showing = true;
			Text = editValue == null ? "" : FormatValue(Convert.ToDateTime(editValue, CultureInfo.CurrentCulture));
			showing = false;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			DateTime v;
			if (showing || !ParseText(Text, out v) || Equals(editValue, v))
				return;
			editValue = v;
			EditValueChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void OnLeave(EventArgs e)
		{
			ShowValue();
			base.OnLeave(e);
		}
	}

	/// <summary>A time of day shown and typed as HH:mm (also H:mm, HHmm).</summary>
	public class TimeEdit : BaseEdit
	{
		static readonly Regex TimeText = new Regex(@"^\s*(\d{1,2})(?:[:.]?(\d{2})|:(\d))?\s*$");

		public RepositoryItemTimeEdit Properties { get; } = new RepositoryItemTimeEdit();

		public DateTime Time
		{
			get { return Value; }
			set { EditValue = value; }
		}

		protected override string FormatValue(DateTime value)
		{
			return value.ToString("HH:mm", CultureInfo.InvariantCulture);
		}

		protected override bool ParseText(string text, out DateTime value)
		{
			value = Value;
			Match m = TimeText.Match(text);
			if (!m.Success)
				return false;
			int h = int.Parse(m.Groups[1].Value);
			string mm = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
			int min = mm.Length > 0 ? int.Parse(mm) : 0;
			if (h > 23 || min > 59)
				return false;
			value = (EditValue is DateTime ? value.Date : DateTime.Today).AddHours(h).AddMinutes(min);
			return true;
		}
	}

	/// <summary>A date shown and typed in the short date format of the current culture.</summary>
	public class DateEdit : BaseEdit
	{
		public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();

		protected override string FormatValue(DateTime value)
		{
			return value.ToString("d", CultureInfo.CurrentCulture);
		}

		protected override bool ParseText(string text, out DateTime value)
		{
			return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out value);
		}
	}
}
