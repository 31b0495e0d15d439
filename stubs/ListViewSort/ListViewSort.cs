// Stand-in for the DWListViewSort library, written for this build of ClassManager: a ListView
// that sorts its rows by the clicked column, ascending, and descending on a second click.
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace DWListViewSort
{
	public class ListViewSort : ListView
	{
		int sortColumn = -1;
		bool descending;

		protected override void OnColumnClick(ColumnClickEventArgs e)
		{
			base.OnColumnClick(e);
			descending = e.Column == sortColumn && !descending;
			sortColumn = e.Column;
			ListViewItemSorter = new RowComparer(sortColumn, descending);
			Sort();
			// Rows added later keep the order they are added in.
			ListViewItemSorter = null;
		}

		// Compares the cells as numbers (a trailing % allowed), else as dates or times, else as text.
		class RowComparer : IComparer
		{
			readonly int column;
			readonly bool descending;

			public RowComparer(int column, bool descending)
			{
				this.column = column;
				this.descending = descending;
			}

			static string Cell(object row, int column)
			{
				ListViewItem item = (ListViewItem)row;
				return column < item.SubItems.Count ? item.SubItems[column].Text : "";
			}

			public int Compare(object x, object y)
			{
				string a = Cell(x, column), b = Cell(y, column);
				double na, nb;
				DateTime da, db;
				int r;
				if (double.TryParse(a.TrimEnd('%'), NumberStyles.Any, CultureInfo.CurrentCulture, out na) && double.TryParse(b.TrimEnd('%'), NumberStyles.Any, CultureInfo.CurrentCulture, out nb))
					r = na.CompareTo(nb);
				else if (DateTime.TryParse(a, CultureInfo.CurrentCulture, DateTimeStyles.None, out da) && DateTime.TryParse(b, CultureInfo.CurrentCulture, DateTimeStyles.None, out db))
					r = da.CompareTo(db);
				else
					r = string.Compare(a, b, true, CultureInfo.CurrentCulture);
				return descending ? -r : r;
			}
		}
	}
}
