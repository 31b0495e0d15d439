// Stand-in for DevExpress XtraTreeList (TreeList, its nodes, columns, selection and hit info),
// written for this build of ClassManager. A custom-drawn Windows Forms control: a header with the
// columns, then one row per visible node, indented by level, with an expand button and the state
// image; cells show the node's values by column position.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	// The option sets are kept as given; the control always allows several selected nodes,
	// dragging nodes out and dropping onto it.
	[Flags]
	public enum BehaviorOptionsFlags
	{
	}

	[Flags]
	public enum ViewOptionsFlags
	{
		/// <summary>The columns share the list's width.</summary>
		AutoWidth = 0x200,
	}

	public enum ShowButtonModeEnum
	{
	}

	/// <summary>
	/// This stub gives the handler only the newly focused node, null when the focused node was
	/// removed, unlike DevExpress, whose arguments also carry the node that had the focus before as
	/// OldNode.
	/// </summary>
	public class FocusedNodeChangedEventArgs : EventArgs
	{
		public FocusedNodeChangedEventArgs(TreeListNode node)
		{
			Node = node;
		}

		public TreeListNode Node { get; private set; }
	}

	public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

	/// <summary>
	/// Only the node is reported in this stub, null over the header, the scroll bars or below the
	/// last row, unlike DevExpress, whose hit info also names the column and the kind of element
	/// that was hit.
	/// </summary>
	public class TreeListHitInfo
	{
		internal TreeListHitInfo(TreeListNode node)
		{
			Node = node;
		}

		public TreeListNode Node { get; private set; }
	}

	/// <summary>The selected nodes, in the order they were selected.</summary>
	public class TreeListMultiSelection
	{
		readonly TreeList tree;
		internal readonly List<TreeListNode> List = new List<TreeListNode>();

		internal TreeListMultiSelection(TreeList tree)
		{
			this.tree = tree;
		}

		public int Count
		{
			get { return List.Count; }
		}

		public TreeListNode this[int index]
		{
			get { return List[index]; }
		}

		public void Add(TreeListNode node)
		{
			if (node != null && !List.Contains(node))
				List.Add(node);
			tree.Invalidate();
		}

		public void Clear()
		{
			List.Clear();
			tree.Invalidate();
		}
	}

	public class TreeList : Control, ISupportInitialize
	{
		const int Indent = 16;
		readonly VScrollBar vBar = new VScrollBar();
		readonly HScrollBar hBar = new HScrollBar();
		TreeListNode focused, pressed, pendingSelect;
		Point pressPoint;
		ImageList stateImages;
		int updates;

		public TreeList()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			AllowDrop = true;
			Columns = new TreeListColumnCollection(this);
			Nodes = new TreeListNodes(this, null);
			Selection = new TreeListMultiSelection(this);
			vBar.Visible = hBar.Visible = false;
			vBar.ValueChanged += delegate { Invalidate(); };
			hBar.ValueChanged += delegate { Invalidate(); };
			Controls.Add(vBar);
			Controls.Add(hBar);
		}

		public event FocusedNodeChangedEventHandler FocusedNodeChanged;

		public TreeListColumnCollection Columns { get; private set; }
		public TreeListNodes Nodes { get; private set; }
		public TreeListMultiSelection Selection { get; private set; }
		public BehaviorOptionsFlags BehaviorOptions { get; set; }
		public ViewOptionsFlags ViewOptions { get; set; }
		public ShowButtonModeEnum ShowButtonMode { get; set; }

		public ImageList StateImageList
		{
			get { return stateImages; }
			set { stateImages = value; Changed(); }
		}

		int RowHeight
		{
			get { return Math.Max(Font.Height + 4, 18); }
		}

		int HeaderHeight
		{
			get { return Font.Height + 6; }
		}

		/// <summary>Adds a node under parentNode (at the top level when null) with the values of nodeData (an object[]) by column position.</summary>
		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
		{
			object[] values = nodeData as object[];
			TreeListNode node = new TreeListNode(values != null ? (object[])values.Clone() : new object[] { nodeData });
			(parentNode != null ? parentNode.Nodes : Nodes).Add(node);
			return node;
		}

		public void BeginUpdate()
		{
			updates++;
		}

		public void EndUpdate()
		{
			if (updates > 0)
				updates--;
			Changed();
		}

		/// <summary>
		/// These initialization brackets do nothing in this stub, so every property the designer
		/// sets takes effect and redraws at once, unlike DevExpress, which holds off updating the
		/// control until EndInit.
		/// </summary>
		public void BeginInit() { }

		public void EndInit() { }

		/// <summary>Sizes each visible column to its caption and the widest cell.</summary>
		public void BestFitColumns()
		{
			List<TreeListColumn> cols = VisibleColumns();
			List<TreeListNode> all = new List<TreeListNode>();
			Collect(Nodes, all, false);
			for (int c = 0; c < cols.Count; c++)
			{
				int w = TextRenderer.MeasureText(cols[c].Caption ?? "", Font).Width;
				foreach (TreeListNode n in all)
					w = Math.Max(w, TextRenderer.MeasureText(n.GetDisplayText(cols[c].AbsoluteIndex), Font).Width + (c == 0 ? TreeAreaWidth(n) : 0));
				cols[c].Width = w + 12;
			}
			Changed();
		}

		/// <summary>
		/// The expand-button flag that NodeAt works out is thrown away here, so a point on a node's
		/// plus/minus box reads like any other point on its row, unlike DevExpress, whose hit info
		/// tells the button apart from the cell.
		/// </summary>
		public TreeListHitInfo GetHitInfo(Point pt)
		{
			bool onButton;
			return new TreeListHitInfo(NodeAt(pt, out onButton));
		}

		internal void Changed()
		{
			if (updates > 0)
				return;
			UpdateScrollBars();
			Invalidate();
		}

		// Drops removed nodes from the selection and the focus.
		internal void NodeRemoved()
		{
			Selection.List.RemoveAll(n => n.TreeList != this);
			if (focused != null && focused.TreeList != this)
				SetFocused(null);
			if (pressed != null && pressed.TreeList != this)
				pressed = pendingSelect = null;
			Changed();
		}

		List<TreeListColumn> VisibleColumns()
		{
			List<TreeListColumn> cols = Columns.List.FindAll(c => c.VisibleIndex >= 0);
			cols.Sort((a, b) => a.VisibleIndex != b.VisibleIndex ? a.VisibleIndex.CompareTo(b.VisibleIndex) : a.AbsoluteIndex.CompareTo(b.AbsoluteIndex));
			return cols;
		}

		static void Collect(TreeListNodes nodes, List<TreeListNode> list, bool expandedOnly)
		{
			foreach (TreeListNode n in nodes.List)
			{
				list.Add(n);
				if (n.Expanded || !expandedOnly)
					Collect(n.Nodes, list, expandedOnly);
			}
		}

		List<TreeListNode> VisibleRows()
		{
			List<TreeListNode> rows = new List<TreeListNode>();
			Collect(Nodes, rows, true);
			return rows;
		}

		int TreeAreaWidth(TreeListNode n)
		{
			return (n.Level + 1) * Indent + (stateImages != null ? stateImages.ImageSize.Width + 2 : 0);
		}

		int TotalWidth()
		{
			int w = 0;
			foreach (TreeListColumn c in VisibleColumns())
				w += c.Width;
			return w;
		}

		void UpdateScrollBars()
		{
			int rows = VisibleRows().Count;
			Size cs = ClientSize;
			if ((ViewOptions & ViewOptionsFlags.AutoWidth) != 0)
				FitColumns(cs.Width - (rows * RowHeight > cs.Height - HeaderHeight ? vBar.Width : 0));
			int total = TotalWidth();
			bool h = total > cs.Width;
			bool v = rows * RowHeight > cs.Height - HeaderHeight - (h ? hBar.Height : 0);
			if (v && !h && total > cs.Width - vBar.Width)
			{
				h = true;
			}
			vBar.SetBounds(cs.Width - vBar.Width, 0, vBar.Width, Math.Max(0, cs.Height - (h ? hBar.Height : 0)));
			hBar.SetBounds(0, cs.Height - hBar.Height, Math.Max(0, cs.Width - (v ? vBar.Width : 0)), hBar.Height);
			SetBar(vBar, v, rows, Math.Max(1, (cs.Height - HeaderHeight - (h ? hBar.Height : 0)) / RowHeight));
			SetBar(hBar, h, total, Math.Max(1, cs.Width - (v ? vBar.Width : 0)));
		}

		// Each visible column takes its share of the width, in proportion to its own width.
		void FitColumns(int width)
		{
			List<TreeListColumn> cols = VisibleColumns();
			int total = TotalWidth();
			for (int c = 0; c < cols.Count && total > 0; c++)
			{
				int w = c == cols.Count - 1 ? width : cols[c].Width * width / total;
				total -= cols[c].Width;
				width -= w;
				cols[c].Width = Math.Max(1, w);
			}
		}

		static void SetBar(ScrollBar bar, bool show, int units, int page)
		{
			bar.Visible = show;
			int top = show ? Math.Max(0, units - page) : 0;
			if (bar.Value > top)
				bar.Value = top;
			bar.Minimum = 0;
			bar.Maximum = Math.Max(0, units - 1);
			bar.LargeChange = page;
			bar.SmallChange = 1;
		}

		TreeListNode NodeAt(Point pt, out bool onButton)
		{
			onButton = false;
			if (pt.Y < HeaderHeight || pt.X < 0 || (vBar.Visible && pt.X >= vBar.Left) || (hBar.Visible && pt.Y >= hBar.Top))
				return null;
			List<TreeListNode> rows = VisibleRows();
			int row = vBar.Value + (pt.Y - HeaderHeight) / RowHeight;
			if (row >= rows.Count)
				return null;
			TreeListNode n = rows[row];
			int x = pt.X + hBar.Value - n.Level * Indent;
			onButton = n.HasChildren && x >= 0 && x < Indent;
			return n;
		}

		void SetFocused(TreeListNode node)
		{
			if (focused == node)
				return;
			focused = node;
			Invalidate();
			FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(node));
		}

		void SelectOnly(TreeListNode node)
		{
			Selection.List.Clear();
			Selection.Add(node);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateScrollBars();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			Changed();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			List<TreeListColumn> cols = VisibleColumns();
			List<TreeListNode> rows = VisibleRows();
			int rh = RowHeight, hh = HeaderHeight, x0 = -hBar.Value, width = Math.Max(TotalWidth(), ClientSize.Width);
			StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
			sf.LineAlignment = StringAlignment.Center;
			sf.Trimming = StringTrimming.EllipsisCharacter;
			for (int r = vBar.Value, y = hh; r < rows.Count && y < ClientSize.Height; r++, y += rh)
			{
				TreeListNode n = rows[r];
				bool sel = Selection.List.Contains(n);
				Rectangle line = new Rectangle(x0, y, width, rh);
				if (sel)
					g.FillRectangle(SystemBrushes.Highlight, line);
				int x = x0;
				for (int c = 0; c < cols.Count; x += cols[c].Width, c++)
				{
					int tx = x;
					if (c == 0)
					{
						tx += n.Level * Indent;
						if (n.HasChildren)
						{
							Rectangle b = new Rectangle(tx + 3, y + (rh - 9) / 2, 8, 8);
							g.FillRectangle(SystemBrushes.Window, b);
							g.DrawRectangle(SystemPens.ControlDarkDark, b);
							g.DrawLine(SystemPens.ControlText, b.Left + 2, b.Top + 4, b.Right - 2, b.Top + 4);
							if (!n.Expanded)
								g.DrawLine(SystemPens.ControlText, b.Left + 4, b.Top + 2, b.Left + 4, b.Bottom - 2);
						}
						tx += Indent;
						if (stateImages != null)
						{
							if (n.StateImageIndex >= 0 && n.StateImageIndex < stateImages.Images.Count)
								stateImages.Draw(g, tx, y + (rh - stateImages.ImageSize.Height) / 2, n.StateImageIndex);
							tx += stateImages.ImageSize.Width + 2;
						}
					}
					RectangleF cell = new RectangleF(tx + 2, y, x + cols[c].Width - tx - 4, rh);
					g.DrawString(n.GetDisplayText(cols[c].AbsoluteIndex), Font, sel ? SystemBrushes.HighlightText : SystemBrushes.WindowText, cell, sf);
				}
				if (n == focused && Focused)
					ControlPaint.DrawFocusRectangle(g, line);
			}
			g.FillRectangle(SystemBrushes.Control, 0, 0, ClientSize.Width, hh);
			for (int c = 0, x = x0; c < cols.Count; x += cols[c].Width, c++)
			{
				ControlPaint.DrawBorder3D(g, x, 0, cols[c].Width, hh, Border3DStyle.RaisedInner);
				g.DrawString(cols[c].Caption ?? "", Font, SystemBrushes.ControlText, new RectangleF(x + 4, 0, cols[c].Width - 8, hh), sf);
			}
			ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
			sf.Dispose();
			base.OnPaint(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		// A click selects the node alone, Ctrl+click toggles it, Shift+click selects the rows from
		// the focused node; a click on a node already selected keeps the selection until the mouse
		// is released, so that several nodes stay selected for a drag or a context menu.
		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			bool onButton;
			TreeListNode n = NodeAt(e.Location, out onButton);
			pressed = pendingSelect = null;
			if (n != null && onButton && e.Button == MouseButtons.Left)
				n.Expanded = !n.Expanded;
			else if (n != null)
			{
				if ((ModifierKeys & Keys.Control) != 0)
				{
					if (!Selection.List.Remove(n))
						Selection.List.Add(n);
				}
				else if ((ModifierKeys & Keys.Shift) != 0 && focused != null)
				{
					List<TreeListNode> rows = VisibleRows();
					int a = rows.IndexOf(focused), b = rows.IndexOf(n);
					Selection.List.Clear();
					for (int i = Math.Min(a, b); i <= Math.Max(a, b); i++)
						Selection.List.Add(rows[i]);
				}
				else if (Selection.List.Contains(n))
					pendingSelect = n;
				else
					SelectOnly(n);
				SetFocused(n);
				Invalidate();
				if (e.Button == MouseButtons.Left)
				{
					pressed = n;
					pressPoint = e.Location;
				}
			}
			base.OnMouseDown(e);
		}

		// Dragging a pressed node starts a drag whose data holds the node under typeof(TreeListNode).
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (pressed == null || (e.Button & MouseButtons.Left) == 0)
				return;
			Size d = SystemInformation.DragSize;
			if (Math.Abs(e.X - pressPoint.X) <= d.Width / 2 && Math.Abs(e.Y - pressPoint.Y) <= d.Height / 2)
				return;
			TreeListNode node = pressed;
			pressed = pendingSelect = null;
			DataObject data = new DataObject();
			data.SetData(typeof(TreeListNode), node);
			DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (pendingSelect != null && e.Button == MouseButtons.Left)
				SelectOnly(pendingSelect);
			pressed = pendingSelect = null;
			base.OnMouseUp(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (vBar.Visible)
				vBar.Value = Math.Max(0, Math.Min(vBar.Maximum - vBar.LargeChange + 1, vBar.Value - e.Delta / 40));
		}
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNode
	{
		readonly object[] values;
		bool expanded;
		int stateImageIndex = -1;

		internal TreeListNode(object[] values)
		{
			this.values = values;
			Nodes = new TreeListNodes(null, this);
		}

		public object Tag { get; set; }
		public TreeListNodes Nodes { get; private set; }
		public TreeListNode ParentNode { get; internal set; }
		public TreeList TreeList { get; internal set; }

		public bool HasChildren
		{
			get { return Nodes.Count > 0; }
		}

		public bool Expanded
		{
			get { return expanded; }
			set { expanded = value; if (TreeList != null) TreeList.Changed(); }
		}

		public int StateImageIndex
		{
			get { return stateImageIndex; }
			set { stateImageIndex = value; if (TreeList != null) TreeList.Invalidate(); }
		}

		internal int Level
		{
			get { return ParentNode == null ? 0 : ParentNode.Level + 1; }
		}

		/// <summary>The value at the column position, formatted by that column's Format.</summary>
		public string GetDisplayText(int columnIndex)
		{
			object v = columnIndex >= 0 && columnIndex < values.Length ? values[columnIndex] : null;
			if (TreeList != null && columnIndex >= 0 && columnIndex < TreeList.Columns.Count)
				return TreeList.Columns[columnIndex].Format.Format(v);
			return Convert.ToString(v) ?? "";
		}

		internal void Attach(TreeList tree)
		{
			TreeList = tree;
			foreach (TreeListNode n in Nodes.List)
				n.Attach(tree);
		}
	}

	/// <summary>The child nodes of a node, or the top-level nodes of a tree.</summary>
	public class TreeListNodes
	{
		readonly TreeList tree;
		readonly TreeListNode parent;
		internal readonly List<TreeListNode> List = new List<TreeListNode>();

		internal TreeListNodes(TreeList tree, TreeListNode parent)
		{
			this.tree = tree;
			this.parent = parent;
		}

		TreeList Tree
		{
			get { return parent != null ? parent.TreeList : tree; }
		}

		public int Count
		{
			get { return List.Count; }
		}

		public TreeListNode this[int index]
		{
			get { return List[index]; }
		}

		internal void Add(TreeListNode node)
		{
			List.Add(node);
			node.ParentNode = parent;
			node.Attach(Tree);
			if (Tree != null)
				Tree.Changed();
		}

		/// <summary>Removes the node (with its children) when it is in this collection.</summary>
		public void Remove(TreeListNode node)
		{
			if (!List.Remove(node))
				return;
			TreeList t = Tree;
			node.Attach(null);
			if (t != null)
				t.NodeRemoved();
		}

		public void Clear()
		{
			TreeList t = Tree;
			foreach (TreeListNode n in List)
				n.Attach(null);
			List.Clear();
			if (t != null)
				t.NodeRemoved();
		}
	}
}

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListColumn
	{
		readonly TreeList tree;
		string caption = "";
		int visibleIndex = -1;

		internal TreeListColumn(TreeList tree)
		{
			this.tree = tree;
		}

		/// <summary>
		/// Width is internal in this stub, so only BestFitColumns and the AutoWidth fitting can
		/// size a column, unlike DevExpress, where Width is a public property that the program can
		/// set itself.
		/// </summary>
		internal int Width = 100;

		public string FieldName { get; set; }
		public DevExpress.Utils.FormatInfo Format { get; } = new DevExpress.Utils.FormatInfo();

		public string Caption
		{
			get { return caption; }
			set { caption = value; tree.Invalidate(); }
		}

		/// <summary>The display order among the shown columns; a column with a negative index is hidden.</summary>
		public int VisibleIndex
		{
			get { return visibleIndex; }
			set { visibleIndex = value; tree.Changed(); }
		}

		internal int AbsoluteIndex
		{
			get { return tree.Columns.List.IndexOf(this); }
		}
	}

	public class TreeListColumnCollection
	{
		readonly TreeList tree;
		internal readonly List<TreeListColumn> List = new List<TreeListColumn>();

		internal TreeListColumnCollection(TreeList tree)
		{
			this.tree = tree;
		}

		public int Count
		{
			get { return List.Count; }
		}

		public TreeListColumn this[int index]
		{
			get { return List[index]; }
		}

		public TreeListColumn Add()
		{
			TreeListColumn c = new TreeListColumn(tree);
			List.Add(c);
			tree.Changed();
			return c;
		}

		public void Clear()
		{
			List.Clear();
			tree.Changed();
		}
	}
}
