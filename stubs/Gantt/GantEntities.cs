// Stand-in for the third-party Gantt ActiveX control (cyvoTia), for this build: the rows, sub-rows,
// bars and live row lists that the program reaches through the control's interfaces.
using System;
using System.Collections.Generic;
using System.Drawing;
using cyvoTia;

namespace GanttStub
{
	/// <summary>
	/// One list of tree rows: the chart's root rows or the sub-rows of one row. The list is live:
	/// adding, deleting or removing through it changes the chart.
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
		public GantTreeNode Owner { get; private set; }

		public void Sort(bool theDescending)
		{
			Items.Sort(delegate(GantTreeNode a, GantTreeNode b)
			{
				int c = string.Compare(a.Text, b.Text, StringComparison.CurrentCulture);
				return theDescending ? -c : c;
			});
			chart.Changed();
		}

		public void ClearSelections()
		{
			foreach (GantTreeNode n in Items)
				n.Selected = false;
		}

		public IphDataEntity Add()
		{
			return chart.AddNode(Owner);
		}

		public void Clear()
		{
			while (Items.Count > 0)
				chart.RemoveNode(Items[Items.Count - 1]);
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
			return Items.IndexOf(theDataEntity as GantTreeNode);
		}

		public IphDataEntity get_Items(int index)
		{
			return Items[index];
		}

		public IphDataEntity FindFromUserVariantReference(object theVariant)
		{
			return Items.Find(delegate(GantTreeNode n) { return Equals(n.UserVariantReference, theVariant); });
		}

		public IphDataEntity FindFromUserIntegerReference(int theInt)
		{
			return Items.Find(delegate(GantTreeNode n) { return n.UserIntegerReference == theInt; });
		}

		public IphDataEntity FindFromUserReference(object theDisp)
		{
			return Items.Find(delegate(GantTreeNode n) { return ReferenceEquals(n.UserReference, theDisp); });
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
			return chart.AllNodes().Find(delegate(GantTreeNode n) { return n.Selected; });
		}

		public void SelectDataEntity(IphDataEntity theElement)
		{
			GantTreeNode n = theElement as GantTreeNode;
			if (n != null)
				n.Selected = true;
		}

		public void SelectNext()
		{
			Step(1);
		}

		public void SelectPrev()
		{
			Step(-1);
		}

		/// <summary>
		/// Moves the selection to the next or previous shown row.
		/// </summary>
		void Step(int by)
		{
			List<GantTreeNode> rows = chart.ShownRows();
			int i = rows.FindIndex(delegate(GantTreeNode n) { return n.Selected; });
			if (i < 0 || i + by < 0 || i + by >= rows.Count)
				return;
			rows[i].Selected = false;
			rows[i + by].Selected = true;
		}

		public void Add(phDataList_SchemaX theDataList)
		{
			throw new NotSupportedException("The row lists belong to the chart; add rows with AddRootDataEntityTree or AddDataEntityTree.");
		}

		public void Clear()
		{
			chart.ClearTree();
		}

		public int Count()
		{
			return Lists().Count;
		}

		public void Delete(int theIndex)
		{
			Lists()[theIndex].Clear();
		}

		public int IndexOf(phDataList_SchemaX theDataList)
		{
			return Lists().IndexOf(theDataList as GantTreeList);
		}

		public void Remove(phDataList_SchemaX theDataList)
		{
			GantTreeList l = theDataList as GantTreeList;
			if (l != null && Lists().Contains(l))
				l.Clear();
		}

		public phDataList_SchemaX get_DataList(int index)
		{
			return Lists()[index];
		}

		public IphDataEntity FindFromUserVariantReference(object theVariant)
		{
			return chart.AllNodes().Find(delegate(GantTreeNode n) { return Equals(n.UserVariantReference, theVariant); });
		}

		public IphDataEntity FindFromUserIntegerReference(int theInt)
		{
			return chart.AllNodes().Find(delegate(GantTreeNode n) { return n.UserIntegerReference == theInt; });
		}

		public IphDataEntity FindFromUserReference(object theDisp)
		{
			return chart.AllNodes().Find(delegate(GantTreeNode n) { return ReferenceEquals(n.UserReference, theDisp); });
		}
	}

	/// <summary>
	/// A tree row (IphDataEntity_Tree and IphDataEntity_Tree2) with its chart row (GantRow) and its
	/// sub-rows (SubDataList).
	/// </summary>
	public class GantTreeNode : phDataEntity_TreeX, IphDataEntity_Tree
	{
		readonly GantChart chart;
		bool selected, expanded, visible = true;
		string text = "";

		internal GantTreeNode(GantChart chart, GantTreeList ownerList)
		{
			this.chart = chart;
			OwnerList = ownerList;
			Children = new GantTreeList(chart, this);
			Row = new GantRow(chart, this);
			CanEdit = true;
		}

		internal GantTreeList OwnerList;
		internal readonly GantTreeList Children;
		internal readonly GantRow Row;

		/// <summary>
		/// The row this one is a sub-row of; null for a root row.
		/// </summary>
		public GantTreeNode Parent
		{
			get { return OwnerList.Owner; }
		}

		public int Level
		{
			get { return Parent == null ? 0 : Parent.Level + 1; }
		}

		/// <summary>
		/// Raises OnTreeNodeInfoPush for this row.
		/// </summary>
		public void DoInfoPush()
		{
			chart.RaiseTreeNodeInfoPush(this);
		}

		/// <summary>
		/// Moves the row (with its sub-rows and bars) into another row list of the same chart.
		/// </summary>
		public void ChangeOwner(phDataList_SchemaX theNewOwner, int theIndex)
		{
			chart.MoveNode(this, theNewOwner as GantTreeList, theIndex);
		}

		public bool Selected
		{
			get { return selected; }
			set { selected = value; chart.Changed(); }
		}

		public bool CanEdit { get; set; }

		public phDataList_SchemaX OwningDataList
		{
			get { return OwnerList; }
		}

		public object UserReference { get; set; }

		public bool Visible
		{
			get { return visible; }
			set { visible = value; chart.Changed(); }
		}

		public int UserIntegerReference { get; set; }

		public object UserVariantReference { get; set; }

		public IphDataList_Tree SubDataList()
		{
			return Children;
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

		/// <summary>
		/// Whether the row is shown (its own and its parents' Visible and Expanded allow it).
		/// </summary>
		public bool Visible
		{
			get { return chart.ShownRows().Contains(node); }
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
	/// One text of a bar (TimeItemsTextAdd/Set/Get).
	/// </summary>
	public class GantTimeText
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

		internal GantTime(GantChart chart, GantTreeNode node, int layer)
		{
			this.chart = chart;
			Node = node;
			Layer = layer;
			start = stop = chart.Start;
			color = (uint)ColorTranslator.ToOle(System.Drawing.Color.SteelBlue);
			CanEdit = true;
		}

		/// <summary>
		/// The tree row the bar is on.
		/// </summary>
		public GantTreeNode Node { get; internal set; }

		internal int Layer;

		/// <summary>
		/// Raises OnGantTimeInfoPush for this bar.
		/// </summary>
		public void DoInfoPush()
		{
			chart.RaiseGantTimeInfoPush(this);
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

		/// <summary>
		/// A bar that cannot be edited cannot be dragged.
		/// </summary>
		public bool CanEdit { get; set; }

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

		public int TopInset { get; set; }

		public int BottomInset { get; set; }

		public int TimeItemsTextCount()
		{
			return Texts.Count;
		}

		public void TimeItemsTextAdd()
		{
			Texts.Add(new GantTimeText());
			chart.Changed();
		}

		public void TimeItemsTextRemove(int index)
		{
			Texts.RemoveAt(index);
			chart.Changed();
		}

		public void TimeItemsTextGet(int index, ref string Value, ref int X, ref int Y, ref int FontIndex)
		{
			GantTimeText t = Texts[index];
			Value = t.Value;
			X = t.Position;
			Y = t.Y;
			FontIndex = t.FontIndex;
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
