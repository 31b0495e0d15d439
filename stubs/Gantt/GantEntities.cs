// Stand-in for the third-party Gantt ActiveX control (cyvoTia), for this build: the rows, sub-rows,
// bars and live row lists that the program reaches through the control's interfaces. Members the
// interfaces force but the program never calls throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.Drawing;
using cyvoTia;

namespace GanttStub
{
	/// <summary>
	/// One list of tree rows: the chart's root rows or the sub-rows of one row. The list is live:
	/// deleting or removing through it changes the chart.
	/// </summary>
	public class GantTreeList : phDataList_SchemaX, IphDataList_Tree
	{
		internal readonly List<GantTreeNode> Items = new List<GantTreeNode>();
		readonly GantChart chart;

		internal GantTreeList(GantChart chart, GantTreeNode owner)
		{
			this.chart = chart;
			Owner = owner;
		}

		/// <summary>
		/// The row whose sub-rows this list holds; null for the root rows.
		/// </summary>
		internal readonly GantTreeNode Owner;

		public void Sort(bool theDescending)
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public void ClearSelections()
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public IphDataEntity Add()
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public void Clear()
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public int Count()
		{
			return Items.Count;
		}

		public void Delete(int theIndex)
		{
			chart.RemoveNode(Items[theIndex]);
		}

		public void Remove(IphDataEntity theDataEntity)
		{
			GantTreeNode n = theDataEntity as GantTreeNode;
			if (n != null && Items.Contains(n))
				chart.RemoveNode(n);
		}

		public int IndexOf(IphDataEntity theDataEntity)
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public IphDataEntity get_Items(int index)
		{
			return Items[index];
		}

		public IphDataEntity FindFromUserVariantReference(object theVariant)
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public IphDataEntity FindFromUserIntegerReference(int theInt)
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public IphDataEntity FindFromUserReference(object theDisp)
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}
	}

	/// <summary>
	/// DataEntityList2LevTree: every row list of the chart, the root rows first, then the sub-row
	/// lists of the rows that have sub-rows, in tree order. Built anew on each call, so it always
	/// shows the chart as it is.
	/// </summary>
	public class GantTreeList2Lev : phDataList2Lev
	{
		readonly GantChart chart;

		internal GantTreeList2Lev(GantChart chart)
		{
			this.chart = chart;
		}

		List<GantTreeList> Lists()
		{
			List<GantTreeList> r = new List<GantTreeList>();
			Collect(chart.Roots, r);
			return r;
		}

		static void Collect(GantTreeList l, List<GantTreeList> r)
		{
			r.Add(l);
			foreach (GantTreeNode n in l.Items)
			{
				if (n.Children.Items.Count > 0)
					Collect(n.Children, r);
			}
		}

		public void ClearSelections()
		{
			foreach (GantTreeNode n in chart.AllNodes())
				n.Selected = false;
		}

		public IphDataEntity FindSelected()
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public void SelectDataEntity(IphDataEntity theElement)
		{
			GantTreeNode n = theElement as GantTreeNode;
			if (n != null)
				n.Selected = true;
		}

		public void SelectNext()
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public void SelectPrev()
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public void Add(phDataList_SchemaX theDataList)
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public void Clear()
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public int Count()
		{
			return Lists().Count;
		}

		public void Delete(int theIndex)
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public int IndexOf(phDataList_SchemaX theDataList)
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public void Remove(phDataList_SchemaX theDataList)
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public phDataList_SchemaX get_DataList(int index)
		{
			return Lists()[index];
		}

		public IphDataEntity FindFromUserVariantReference(object theVariant)
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public IphDataEntity FindFromUserIntegerReference(int theInt)
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public IphDataEntity FindFromUserReference(object theDisp)
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}
	}

	/// <summary>
	/// A tree row (IphDataEntity_Tree and IphDataEntity_Tree2) with its chart row (GantRow) and its
	/// sub-rows (SubDataList).
	/// </summary>
	public class GantTreeNode : phDataEntity_TreeX, IphDataEntity_Tree
	{
		readonly GantChart chart;
		bool selected, expanded;
		string text = "";

		internal GantTreeNode(GantChart chart, GantTreeList ownerList)
		{
			this.chart = chart;
			OwnerList = ownerList;
			Children = new GantTreeList(chart, this);
			Row = new GantRow(chart, this);
		}

		internal readonly GantTreeList OwnerList;
		internal readonly GantTreeList Children;
		internal readonly GantRow Row;

		/// <summary>
		/// 0 for a root row, 1 for its sub-rows and so on.
		/// </summary>
		internal int Level
		{
			get { return OwnerList.Owner == null ? 0 : OwnerList.Owner.Level + 1; }
		}

		public void DoInfoPush()
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public void ChangeOwner(phDataList_SchemaX theNewOwner, int theIndex)
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public bool Selected
		{
			get { return selected; }
			set { selected = value; chart.Changed(); }
		}

		public bool CanEdit
		{
			get { throw new NotSupportedException(GantChart.NotCalled); }
			set { throw new NotSupportedException(GantChart.NotCalled); }
		}

		public phDataList_SchemaX OwningDataList
		{
			get { throw new NotSupportedException(GantChart.NotCalled); }
		}

		public object UserReference { get; set; }

		public bool Visible
		{
			get { throw new NotSupportedException(GantChart.NotCalled); }
			set { throw new NotSupportedException(GantChart.NotCalled); }
		}

		public int UserIntegerReference { get; set; }

		public object UserVariantReference { get; set; }

		public IphDataList_Tree SubDataList()
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public string Text
		{
			get { return text; }
			set { text = value ?? ""; chart.Changed(); }
		}

		public int ImageIndex { get; set; }

		public int SelectedIndex { get; set; }

		/// <summary>
		/// Whether the sub-rows are shown.
		/// </summary>
		public bool Expanded
		{
			get { return expanded; }
			set { expanded = value; chart.Changed(); }
		}

		// The row texts are drawn in the chart's font: the Font* values are kept only.
		public string FontName { get; set; }

		public bool FontBold { get; set; }

		public bool FontItalic { get; set; }

		public bool FontStrikeOut { get; set; }

		public bool FontUnderline { get; set; }

		IGantRow IphDataEntity_Tree.GantRow
		{
			get { return Row; }
		}

		IphGantRow3 IphDataEntity_Tree2.GantRow
		{
			get { return Row; }
		}

		public void StartEdit()
		{
			throw new NotSupportedException("In-place editing of row texts is not part of the Gantt stand-in.");
		}
	}

	/// <summary>
	/// The chart row of a tree row: the row options the program sets (CollisionDetect,
	/// TimeItems_HasFocusRect, DragEnable) and the row's place.
	/// </summary>
	public class GantRow : phGantRowX, IGantRow
	{
		readonly GantChart chart;
		readonly GantTreeNode node;

		internal GantRow(GantChart chart, GantTreeNode node)
		{
			this.chart = chart;
			this.node = node;
			TimeItems_HasFocusRect = true;
		}

		public IphDataEntity_Tree TreeNode
		{
			get { return node; }
		}

		public bool Visible
		{
			get { throw new NotSupportedException(GantChart.NotCalled); }
		}

		public int DrawLayerStart { get; set; }

		/// <summary>
		/// Bars of this row that overlap in time are laid out side by side (one above the other) and
		/// a bar dragged onto another raises OnCollisionDetected.
		/// </summary>
		public bool CollisionDetect { get; set; }

		/// <summary>
		/// The current bar of this row gets a focus rectangle.
		/// </summary>
		public bool TimeItems_HasFocusRect { get; set; }

		/// <summary>
		/// The bars of this row can be dragged with the mouse.
		/// </summary>
		public bool DragEnable { get; set; }

		/// <summary>
		/// The row's rectangle in the control's client coordinates (all zero when not shown).
		/// </summary>
		public void GetRect(out object Top, out object Left, out object Bottom, out object Right)
		{
			Rectangle r = chart.RowBounds(node);
			Top = r.Top;
			Left = r.Left;
			Bottom = r.Bottom;
			Right = r.Right;
		}

		public void SetUseSubCols(int theNumOfSubCols)
		{
			throw new NotSupportedException("Sub-columns are not part of the Gantt stand-in.");
		}

		public void DataListOnSubCol(int theDataListIndex, int theSubColIndex)
		{
			throw new NotSupportedException("Sub-columns are not part of the Gantt stand-in.");
		}

		public phDataList2Lev DataLists
		{
			get { throw new NotSupportedException("Bar lists per row are not part of the Gantt stand-in."); }
		}
	}

	/// <summary>
	/// One text of a bar (TimeItemsTextAdd, TimeItemsTextSet).
	/// </summary>
	internal class GantTimeText
	{
		public string Value = "";
		public int Position;
		public int Y;
		public int FontIndex;
	}

	/// <summary>
	/// A bar on a row (IphDataEntity_GantTime2): its time, colour, texts and references.
	/// </summary>
	public class GantTime : phDataEntity_GantTimeX
	{
		readonly GantChart chart;
		DateTime start, stop;
		bool selected, visible = true;
		uint color;
		internal readonly List<GantTimeText> Texts = new List<GantTimeText>();

		internal GantTime(GantChart chart, GantTreeNode node)
		{
			this.chart = chart;
			Node = node;
			start = stop = chart.Start;
			color = (uint)ColorTranslator.ToOle(System.Drawing.Color.SteelBlue);
		}

		/// <summary>
		/// The tree row the bar is on.
		/// </summary>
		internal GantTreeNode Node;

		public void DoInfoPush()
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public void ChangeOwner(phDataList_SchemaX theNewOwner, int theIndex)
		{
			throw new NotSupportedException("Bars are not kept in data lists in the Gantt stand-in; they sit on rows.");
		}

		public bool Selected
		{
			get { return selected; }
			set { selected = value; chart.Changed(); }
		}

		public bool CanEdit
		{
			get { throw new NotSupportedException(GantChart.NotCalled); }
			set { throw new NotSupportedException(GantChart.NotCalled); }
		}

		public phDataList_SchemaX OwningDataList
		{
			get { throw new NotSupportedException("Bars are not kept in data lists in the Gantt stand-in; they sit on rows."); }
		}

		public object UserReference { get; set; }

		public bool Visible
		{
			get { return visible; }
			set { visible = value; chart.Changed(); }
		}

		public int UserIntegerReference { get; set; }

		public object UserVariantReference { get; set; }

		public DateTime Start
		{
			get { return start; }
			set { start = value; chart.Changed(); }
		}

		public DateTime Stop
		{
			get { return stop; }
			set { stop = value; chart.Changed(); }
		}

		public IGantRow Row
		{
			get { return Node.Row; }
		}

		public TxTimeStyle Style { get; set; }

		/// <summary>
		/// The fill colour as OLE_COLOR (ColorTranslator.ToOle).
		/// </summary>
		public uint Color
		{
			get { return color; }
			set { color = value; chart.Changed(); }
		}

		public int FixedSize { get; set; }

		public int ImageIndex { get; set; }

		// Bars fill their lane: the insets are kept only.
		public int TopInset { get; set; }

		public int BottomInset { get; set; }

		public int TimeItemsTextCount()
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public void TimeItemsTextAdd()
		{
			Texts.Add(new GantTimeText());
			chart.Changed();
		}

		public void TimeItemsTextRemove(int index)
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		public void TimeItemsTextGet(int index, ref string Value, ref int X, ref int Y, ref int FontIndex)
		{
			throw new NotSupportedException(GantChart.NotCalled);
		}

		/// <summary>
		/// X is the place on the bar (phGantXPicturePositionConstants), Y a vertical offset in
		/// pixels, FontIndex 2 the colour TimeItemTextFont2Color, any other TimeItemTextFont1Color.
		/// </summary>
		public void TimeItemsTextSet(int index, string Value, int X, int Y, int FontIndex)
		{
			GantTimeText t = Texts[index];
			t.Value = Value ?? "";
			t.Position = X;
			t.Y = Y;
			t.FontIndex = FontIndex;
			chart.Changed();
		}
	}
}
