// Stand-in for the third-party Gantt ActiveX control (cyvoTia), for this build: the chart itself,
// a plain Windows Forms control. It paints the time scale, the tree column and the bars, and
// raises through its sink the control's events (IphGantXEvents) that the program handles: mouse
// down and up, a click and a double click on a bar, a double click on the tree, a bar dragged in
// time or to another row (with a collision), an outside drag over and drop, and the scale texts.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using cyvoTia;

namespace GanttStub
{
	/// <summary>
	/// The Gantt chart: a time scale on top, a tree column of rows on the left and the bars of each
	/// row in the time area beside it.
	/// Coordinates in events and hit tests: tree coordinates are X from the control's left edge and
	/// Y from the bottom of the time scale; time-area coordinates are X from the left edge of the
	/// time area (right of the tree column) and Y from the bottom of the time scale. The OLE drag
	/// events carry screen coordinates and the WinForms IDataObject.
	/// </summary>
	public class GantChart : Control
	{
		internal const string NotCalled = "Not part of the Gantt stand-in: the program does not call it.";
		const int RowHeight = 20;
		const int Indent = 16;
		static readonly int[] Steps = { 1, 2, 5, 10, 15, 20, 30, 60, 120, 180, 240, 360, 720, 1440, 10080, 43200 };

		internal readonly GantTreeList Roots;
		readonly List<GantTime> bars = new List<GantTime>();
		readonly GantTreeList2Lev lists;
		readonly VScrollBar vScroll = new VScrollBar();
		DateTime start, stop;
		readonly int treeWidth = 150, scalerHeight = 36;
		int topRow, updating;
		GantTime current;
		Color gantBackColor = Color.White, gantPyjamasColor = Color.FromArgb(240, 240, 240);
		Color font1Color = Color.Black, font2Color = Color.Black;
		bool showLinesTree = true, showButtonsTree = true, drawShortLines;
		TxIndicatorStyle indicatorStyle;

		// The mouse: where a button went down, on which bar, and a bar being dragged.
		Point downPoint, dragPoint;
		GantTime downBar, dragBar;
		bool dragging;

		public GantChart()
		{
			DoubleBuffered = true;
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			AllowDrop = true;
			Roots = new GantTreeList(this, null);
			lists = new GantTreeList2Lev(this);
			start = DateTime.Today.AddHours(8);
			stop = DateTime.Today.AddHours(18);
			MoveInTimeWhenMoveRow = true;
			vScroll.Visible = false;
			vScroll.Scroll += delegate
			{
				topRow = vScroll.Value;
				Invalidate();
			};
			Controls.Add(vScroll);
		}

		/// <summary>
		/// Where the chart's events go (the wrapper's event multicaster). The control's own
		/// interface argument (theGant) is passed as null: the stand-in does not implement IphGantX.
		/// </summary>
		protected IphGantXEvents EventSink { get; set; }

		#region Properties
		/// <summary>
		/// The first and last moment the time area shows.
		/// </summary>
		public DateTime Start
		{
			get { return start; }
			set { start = value; Changed(); }
		}

		public DateTime Stop
		{
			get { return stop; }
			set { stop = value; Changed(); }
		}

		/// <summary>
		/// Width of the tree column in pixels; the time area starts right of it.
		/// </summary>
		public int TreeWidth
		{
			get { return treeWidth; }
		}

		/// <summary>
		/// Height of the time scale in pixels; the rows start below it.
		/// </summary>
		public int ScalerHeight
		{
			get { return scalerHeight; }
		}

		/// <summary>
		/// Colour of the even rows; the odd rows take GantPyjamasColor.
		/// </summary>
		public Color GantBackColor
		{
			get { return gantBackColor; }
			set { gantBackColor = value; Changed(); }
		}

		public Color GantPyjamasColor
		{
			get { return gantPyjamasColor; }
			set { gantPyjamasColor = value; Changed(); }
		}

		/// <summary>
		/// Colour of bar texts with font index 1 (and any index but 2).
		/// </summary>
		public Color TimeItemTextFont1Color
		{
			get { return font1Color; }
			set { font1Color = value; Changed(); }
		}

		/// <summary>
		/// Colour of bar texts with font index 2.
		/// </summary>
		public Color TimeItemTextFont2Color
		{
			get { return font2Color; }
			set { font2Color = value; Changed(); }
		}

		/// <summary>
		/// Dotted lines from sub-rows to their parent row in the tree column.
		/// </summary>
		public bool ShowLinesTree
		{
			get { return showLinesTree; }
			set { showLinesTree = value; Changed(); }
		}

		/// <summary>
		/// +/- buttons before rows with sub-rows; a click on one expands or collapses the row.
		/// </summary>
		public bool ShowButtonsTree
		{
			get { return showButtonsTree; }
			set { showButtonsTree = value; Changed(); }
		}

		/// <summary>
		/// Short marks halfway between the labelled marks of the time scale.
		/// </summary>
		public bool DrawShortLines
		{
			get { return drawShortLines; }
			set { drawShortLines = value; Changed(); }
		}

		/// <summary>
		/// Whether a bar dragged to another row also takes the time shift of the drag.
		/// </summary>
		public bool MoveInTimeWhenMoveRow { get; set; }

		/// <summary>
		/// Kept only: bars are moved, not resized, in this stand-in, and a move keeps the length.
		/// </summary>
		public bool LengthSnapONOFF { get; set; }

		/// <summary>
		/// Any style but isNone draws a red line at the present moment.
		/// </summary>
		public TxIndicatorStyle ScalerIndicatorStyle
		{
			get { return indicatorStyle; }
			set { indicatorStyle = value; Changed(); }
		}

		/// <summary>
		/// Kept only: the stand-in has no scroll buttons on the time scale.
		/// </summary>
		public TxScaleScrollButtons ScaleScrollButtons { get; set; }

		/// <summary>
		/// All row lists of the chart (see GantTreeList2Lev), live.
		/// </summary>
		public phDataList2Lev DataEntityList2LevTree
		{
			get { return lists; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// BeginUpdate and EndUpdate (and the Tree pair) hold back painting in between.
		/// </summary>
		public void BeginUpdate()
		{
			updating++;
		}

		public void EndUpdate()
		{
			if (updating > 0)
				updating--;
			Changed();
		}

		public void BeginUpdateTree()
		{
			BeginUpdate();
		}

		public void EndUpdateTree()
		{
			EndUpdate();
		}

		/// <summary>
		/// Removes every row and bar.
		/// </summary>
		public void ClearTree()
		{
			bars.Clear();
			Roots.Items.Clear();
			current = downBar = dragBar = null;
			dragging = false;
			topRow = 0;
			Changed();
		}

		public IphDataEntity_Tree AddRootDataEntityTree()
		{
			return AddNode(null);
		}

		/// <summary>
		/// Adds a sub-row of theOwningNode, or a root row when it is null.
		/// </summary>
		public IphDataEntity_Tree AddDataEntityTree(IphDataEntity_Tree theOwningNode)
		{
			return AddNode(Own(theOwningNode));
		}

		/// <summary>
		/// Adds a bar on the row, from Start to Start until the caller sets its times. The draw
		/// layer is not used: bars that overlap on a row get lanes (see BarLayout).
		/// </summary>
		public IphDataEntity_GantTime AddGantTime(IphDataEntity_Tree theDataEntityTree, int theDrawLayer)
		{
			GantTreeNode n = Own(theDataEntityTree);
			if (n == null)
				throw new ArgumentNullException("theDataEntityTree");
			GantTime t = new GantTime(this, n);
			bars.Add(t);
			Changed();
			return t;
		}

		/// <summary>
		/// Removes the bar; a bar that is no longer on the chart, or none (a lesson of another day,
		/// never drawn), is left alone.
		/// </summary>
		public void RemoveGantTime(IphDataEntity_GantTime theGantTime)
		{
			GantTime t = theGantTime as GantTime;
			if (t == null || !bars.Remove(t))
				return;
			if (current == t)
				current = null;
			if (downBar == t)
				downBar = null;
			if (dragBar == t)
			{
				dragBar = null;
				dragging = false;
			}
			Changed();
		}

		/// <summary>
		/// The row at tree coordinates (X is not looked at), or null.
		/// </summary>
		public IphDataEntity_Tree GetDataEntityAtTree(int X, int Y)
		{
			return RowAt(Y);
		}

		/// <summary>
		/// The row at a Y in tree coordinates, or null.
		/// </summary>
		public IphDataEntity_Tree DataEntityFromYTree(int Y)
		{
			return RowAt(Y);
		}

		/// <summary>
		/// The moment (an OLE Automation date) at a pixel X of the time area.
		/// </summary>
		public double PixelToDate(int thePixel)
		{
			return start.AddTicks((long)((stop - start).Ticks * (double)thePixel / Math.Max(1, GantWidth))).ToOADate();
		}

		/// <summary>
		/// The bar last clicked in the time area (null after a click on no bar).
		/// </summary>
		public phDataEntity_GantTimeX CurrentDataEntityGantArea()
		{
			return current;
		}
		#endregion

		#region Rows and bars
		internal void Changed()
		{
			if (updating > 0)
				return;
			UpdateScroll();
			Invalidate();
		}

		static GantTreeNode Own(IphDataEntity_Tree node)
		{
			GantTreeNode n = node as GantTreeNode;
			if (node != null && n == null)
				throw new ArgumentException("Not a row of the Gantt stand-in.");
			return n;
		}

		internal GantTreeNode AddNode(GantTreeNode parent)
		{
			GantTreeList l = parent == null ? Roots : parent.Children;
			GantTreeNode n = new GantTreeNode(this, l);
			l.Items.Add(n);
			Changed();
			return n;
		}

		/// <summary>
		/// Removes the row with its sub-rows and their bars.
		/// </summary>
		internal void RemoveNode(GantTreeNode n)
		{
			while (n.Children.Items.Count > 0)
				RemoveNode(n.Children.Items[0]);
			foreach (GantTime t in bars.FindAll(delegate(GantTime b) { return b.Node == n; }))
				RemoveGantTime(t);
			n.OwnerList.Items.Remove(n);
			Changed();
		}

		internal List<GantTreeNode> AllNodes()
		{
			List<GantTreeNode> r = new List<GantTreeNode>();
			Walk(Roots, r, false);
			return r;
		}

		/// <summary>
		/// The rows shown, top to bottom: the root rows and the sub-rows of expanded rows.
		/// </summary>
		internal List<GantTreeNode> ShownRows()
		{
			List<GantTreeNode> r = new List<GantTreeNode>();
			Walk(Roots, r, true);
			return r;
		}

		static void Walk(GantTreeList l, List<GantTreeNode> r, bool shownOnly)
		{
			foreach (GantTreeNode n in l.Items)
			{
				r.Add(n);
				if (!shownOnly || n.Expanded)
					Walk(n.Children, r, shownOnly);
			}
		}

		internal Rectangle RowBounds(GantTreeNode n)
		{
			int i = ShownRows().IndexOf(n);
			if (i < topRow)
				return Rectangle.Empty;
			return new Rectangle(0, scalerHeight + (i - topRow) * RowHeight, treeWidth + GantWidth, RowHeight);
		}

		GantTreeNode RowAt(int y)
		{
			if (y < 0)
				return null;
			List<GantTreeNode> rows = ShownRows();
			int i = topRow + y / RowHeight;
			return i < rows.Count ? rows[i] : null;
		}

		int GantWidth
		{
			get { return Math.Max(0, ClientSize.Width - treeWidth - (vScroll.Visible ? vScroll.Width : 0)); }
		}

		/// <summary>
		/// The client X of a moment.
		/// </summary>
		int X(DateTime t)
		{
			double span = Math.Max(1, (stop - start).Ticks);
			return treeWidth + (int)Math.Round((t - start).Ticks * GantWidth / span);
		}

		/// <summary>
		/// The bars of each shown row in the order they are drawn, with their rectangles. Bars of a
		/// row with CollisionDetect that overlap in time get lanes one above the other.
		/// </summary>
		List<KeyValuePair<GantTime, Rectangle>> BarLayout(out Dictionary<GantTime, int> lanes)
		{
			lanes = new Dictionary<GantTime, int>();
			List<KeyValuePair<GantTime, Rectangle>> r = new List<KeyValuePair<GantTime, Rectangle>>();
			Dictionary<GantTreeNode, List<GantTime>> byRow = new Dictionary<GantTreeNode, List<GantTime>>();
			foreach (GantTime b in bars)
			{
				if (!b.Visible)
					continue;
				if (!byRow.ContainsKey(b.Node))
					byRow[b.Node] = new List<GantTime>();
				byRow[b.Node].Add(b);
			}
			List<GantTreeNode> rows = ShownRows();
			for (int i = topRow; i < rows.Count; i++)
			{
				List<GantTime> list;
				if (!byRow.TryGetValue(rows[i], out list))
					continue;
				list.Sort(delegate(GantTime a, GantTime b) { return a.Start.CompareTo(b.Start); });
				List<DateTime> ends = new List<DateTime>();
				foreach (GantTime b in list)
				{
					int lane = 0;
					if (rows[i].Row.CollisionDetect)
					{
						lane = ends.FindIndex(delegate(DateTime e) { return e <= b.Start; });
						if (lane < 0)
						{
							lane = ends.Count;
							ends.Add(b.Stop);
						}
						else
							ends[lane] = b.Stop;
					}
					lanes[b] = lane;
				}
				int h = (RowHeight - 4) / Math.Max(1, ends.Count);
				int rowTop = scalerHeight + (i - topRow) * RowHeight;
				foreach (GantTime b in list)
				{
					int top = rowTop + 2 + lanes[b] * h;
					int x1 = X(b.Start);
					r.Add(new KeyValuePair<GantTime, Rectangle>(b, Rectangle.FromLTRB(x1, top, Math.Max(X(b.Stop), x1 + 2), Math.Max(top + 2, top + h))));
				}
			}
			return r;
		}

		GantTime BarAt(Point p)
		{
			Dictionary<GantTime, int> lanes;
			List<KeyValuePair<GantTime, Rectangle>> l = BarLayout(out lanes);
			for (int i = l.Count - 1; i >= 0; i--)
			{
				if (l[i].Value.Contains(p))
					return l[i].Key;
			}
			return null;
		}

		void UpdateScroll()
		{
			int rows = ShownRows().Count;
			int fit = Math.Max(1, (ClientSize.Height - scalerHeight) / RowHeight);
			vScroll.Visible = rows > fit;
			if (!vScroll.Visible)
			{
				topRow = 0;
				return;
			}
			vScroll.SetBounds(ClientSize.Width - vScroll.Width, scalerHeight, vScroll.Width, Math.Max(0, ClientSize.Height - scalerHeight));
			vScroll.Maximum = rows - 1;
			vScroll.LargeChange = fit;
			topRow = Math.Max(0, Math.Min(topRow, rows - fit));
			vScroll.Value = topRow;
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (updating > 0)
				return;
			Graphics g = e.Graphics;
			int gw = GantWidth;
			List<GantTreeNode> rows = ShownRows();
			using (Brush back = new SolidBrush(gantBackColor), pyjamas = new SolidBrush(gantPyjamasColor))
			{
				g.FillRectangle(back, 0, scalerHeight, treeWidth + gw, Math.Max(0, ClientSize.Height - scalerHeight));
				for (int i = topRow; i < rows.Count; i++)
				{
					int y = scalerHeight + (i - topRow) * RowHeight;
					if (y > ClientSize.Height)
						break;
					g.FillRectangle(i % 2 == 0 ? back : pyjamas, 0, y, treeWidth + gw, RowHeight);
					PaintTreeRow(g, rows[i], y);
				}
			}
			List<DateTime> ticks = PaintScale(g, gw);
			Rectangle area = new Rectangle(treeWidth, scalerHeight, gw, Math.Max(0, ClientSize.Height - scalerHeight));
			g.SetClip(area);
			using (Pen grid = new Pen(Color.FromArgb(60, Color.Gray)))
			{
				foreach (DateTime t in ticks)
					g.DrawLine(grid, X(t), scalerHeight, X(t), ClientSize.Height);
			}
			if (indicatorStyle != TxIndicatorStyle.isNone && DateTime.Now >= start && DateTime.Now <= stop)
				g.DrawLine(Pens.Red, X(DateTime.Now), scalerHeight, X(DateTime.Now), ClientSize.Height);
			Dictionary<GantTime, int> lanes;
			foreach (KeyValuePair<GantTime, Rectangle> b in BarLayout(out lanes))
				PaintBar(g, b.Key, b.Value);
			if (dragging && dragBar != null)
				PaintDragged(g);
			g.ResetClip();
			g.DrawLine(SystemPens.ControlDark, treeWidth - 1, 0, treeWidth - 1, ClientSize.Height);
			g.DrawLine(SystemPens.ControlDark, 0, scalerHeight - 1, ClientSize.Width, scalerHeight - 1);
		}

		void PaintTreeRow(Graphics g, GantTreeNode n, int y)
		{
			int x = 4 + n.Level * Indent;
			int mid = y + RowHeight / 2;
			if (showLinesTree && n.Level > 0)
			{
				using (Pen p = new Pen(Color.Gray))
				{
					p.DashStyle = DashStyle.Dot;
					g.DrawLine(p, x - Indent + 4, y, x - Indent + 4, mid);
					g.DrawLine(p, x - Indent + 4, mid, x + 2, mid);
				}
			}
			if (showButtonsTree)
			{
				if (n.Children.Items.Count > 0)
				{
					Rectangle box = ButtonBox(n, y);
					g.FillRectangle(Brushes.White, box);
					g.DrawRectangle(Pens.Gray, box);
					g.DrawLine(Pens.Black, box.Left + 2, mid, box.Right - 2, mid);
					if (!n.Expanded)
						g.DrawLine(Pens.Black, box.Left + box.Width / 2, box.Top + 2, box.Left + box.Width / 2, box.Bottom - 2);
				}
				x += 14;
			}
			Rectangle r = new Rectangle(x, y, Math.Max(0, treeWidth - x - 2), RowHeight);
			using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap))
			{
				sf.LineAlignment = StringAlignment.Center;
				sf.Trimming = StringTrimming.EllipsisCharacter;
				if (n.Selected)
					g.FillRectangle(SystemBrushes.Highlight, r);
				g.DrawString(n.Text, Font, n.Selected ? SystemBrushes.HighlightText : SystemBrushes.WindowText, r, sf);
			}
		}

		Rectangle ButtonBox(GantTreeNode n, int rowTop)
		{
			return new Rectangle(4 + n.Level * Indent, rowTop + (RowHeight - 8) / 2, 8, 8);
		}

		/// <summary>
		/// The time scale: one long label per day in the upper half, one short label per step in the
		/// lower half, their texts asked for through OnScalerStringLong and OnScalerStringShort
		/// (theStep is the step as an OLE date span). Returns the moments of the short labels.
		/// </summary>
		List<DateTime> PaintScale(Graphics g, int gw)
		{
			List<DateTime> ticks = new List<DateTime>();
			g.FillRectangle(SystemBrushes.Control, 0, 0, ClientSize.Width, scalerHeight);
			if (gw <= 0 || stop <= start)
				return ticks;
			int half = scalerHeight / 2;
			g.SetClip(new Rectangle(treeWidth, 0, gw, scalerHeight));
			using (Font bold = new Font(Font, FontStyle.Bold))
			{
				for (DateTime d = start.Date; d < stop; d = d.AddDays(1))
				{
					DateTime t = d < start ? start : d;
					string s = t.ToString("D");
					int font = 2;
					if (EventSink != null)
						EventSink.OnScalerStringLong(null, t, DateTime.FromOADate(1), ref s, ref font);
					if (d >= start)
						g.DrawLine(SystemPens.ControlDark, X(d), 0, X(d), scalerHeight);
					g.DrawString(s ?? "", font == 2 ? bold : Font, SystemBrushes.ControlText, X(t) + 2, 2);
				}
				double minutesPerPixel = (stop - start).TotalMinutes / gw;
				int step = Steps[Steps.Length - 1];
				foreach (int st in Steps)
				{
					if (st / minutesPerPixel >= 40)
					{
						step = st;
						break;
					}
				}
				DateTime first = start.Date.AddMinutes(Math.Ceiling((start - start.Date).TotalMinutes / step) * step);
				for (DateTime t = first; t <= stop; t = t.AddMinutes(step))
				{
					ticks.Add(t);
					int x = X(t);
					g.DrawLine(SystemPens.ControlDarkDark, x, half, x, scalerHeight);
					if (drawShortLines)
					{
						int xm = X(t.AddMinutes(step / 2.0));
						g.DrawLine(SystemPens.ControlDark, xm, scalerHeight - 4, xm, scalerHeight);
					}
					string s = t.ToString("HH:mm");
					int font = 1;
					if (EventSink != null)
						EventSink.OnScalerStringShort(null, t, DateTime.FromOADate(step / 1440.0), ref s, ref font);
					g.DrawString(s ?? "", font == 2 ? bold : Font, SystemBrushes.ControlText, x + 2, half + 2);
				}
			}
			g.ResetClip();
			return ticks;
		}

		void PaintBar(Graphics g, GantTime b, Rectangle r)
		{
			using (SolidBrush fill = new SolidBrush(ColorTranslator.FromOle((int)b.Color)))
				g.FillRectangle(fill, r);
			g.DrawRectangle(b.Selected ? Pens.Black : SystemPens.ControlDarkDark, r.X, r.Y, r.Width - 1, r.Height - 1);
			if (b.Selected)
				g.DrawRectangle(Pens.Black, r.X + 1, r.Y + 1, r.Width - 3, r.Height - 3);
			foreach (GantTimeText t in b.Texts)
			{
				using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap))
				using (Brush br = new SolidBrush(t.FontIndex == 2 ? font2Color : font1Color))
				{
					sf.Trimming = StringTrimming.Character;
					if (t.Position == (int)phGantXPicturePositionConstants.phGantXPPRightUp)
					{
						sf.Alignment = StringAlignment.Far;
						sf.LineAlignment = StringAlignment.Near;
					}
					else if (t.Position == (int)phGantXPicturePositionConstants.phGantXPPMiddleLeft)
					{
						sf.Alignment = StringAlignment.Near;
						sf.LineAlignment = StringAlignment.Center;
					}
					else
					{
						sf.Alignment = StringAlignment.Center;
						sf.LineAlignment = StringAlignment.Center;
					}
					g.DrawString(t.Value, Font, br, new RectangleF(r.X + 2, r.Y + t.Y, r.Width - 4, r.Height), sf);
				}
			}
			if (b == current && b.Node.Row.TimeItems_HasFocusRect)
				ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(r, 2, 2));
		}

		/// <summary>
		/// The outline of the bar being dragged, where it would land.
		/// </summary>
		void PaintDragged(Graphics g)
		{
			GantTreeNode row = RowAt(dragPoint.Y - scalerHeight) ?? dragBar.Node;
			TimeSpan shift = row != dragBar.Node && !MoveInTimeWhenMoveRow ? TimeSpan.Zero : DragShift(dragPoint);
			Rectangle rb = RowBounds(row);
			if (rb.IsEmpty)
				return;
			int x1 = X(dragBar.Start + shift);
			using (Pen p = new Pen(Color.Black, 2))
			{
				p.DashStyle = DashStyle.Dash;
				g.DrawRectangle(p, Rectangle.FromLTRB(x1, rb.Top + 2, Math.Max(X(dragBar.Stop + shift), x1 + 2), rb.Bottom - 2));
			}
		}
		#endregion

		#region Mouse
		/// <summary>
		/// The button as the control numbers it: left 0, right 1, middle 2 (the program opens its
		/// context menus on button 1).
		/// </summary>
		static int VbButton(MouseButtons b)
		{
			return b == MouseButtons.Right ? 1 : b == MouseButtons.Middle ? 2 : 0;
		}

		static int VbShift()
		{
			Keys k = ModifierKeys;
			return ((k & Keys.Shift) != 0 ? 1 : 0) | ((k & Keys.Control) != 0 ? 2 : 0) | ((k & Keys.Alt) != 0 ? 4 : 0);
		}

		bool InTree(Point p)
		{
			return p.Y >= scalerHeight && p.X >= 0 && p.X < treeWidth;
		}

		bool InGant(Point p)
		{
			return p.Y >= scalerHeight && p.X >= treeWidth && p.X < treeWidth + GantWidth;
		}

		/// <summary>
		/// The time shift of a drag from where the button went down to p, in whole minutes.
		/// </summary>
		TimeSpan DragShift(Point p)
		{
			double days = (stop - start).TotalDays * (p.X - downPoint.X) / Math.Max(1, GantWidth);
			return TimeSpan.FromMinutes(Math.Round(days * 1440));
		}

		/// <summary>
		/// A button down in the tree raises OnMouseDown (xtscTreeView) and toggles a row's +/-
		/// button; in the time area it makes the bar under the mouse current and selected (none on
		/// empty space), starts a drag of it (left button, row with DragEnable) and raises
		/// OnMouseDown (xtscGantTimes).
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			downPoint = dragPoint = e.Location;
			downBar = dragBar = null;
			dragging = false;
			if (InTree(e.Location))
			{
				GantTreeNode n = RowAt(e.Y - scalerHeight);
				if (n != null && showButtonsTree && n.Children.Items.Count > 0)
				{
					int rowTop = scalerHeight + (e.Y - scalerHeight) / RowHeight * RowHeight;
					if (Rectangle.Inflate(ButtonBox(n, rowTop), 3, 3).Contains(e.Location))
						n.Expanded = !n.Expanded;
				}
				if (EventSink != null)
					EventSink.OnMouseDown(null, TxGantSubComp.xtscTreeView, VbButton(e.Button), VbShift(), e.X, e.Y - scalerHeight);
			}
			else if (InGant(e.Location))
			{
				GantTime b = BarAt(e.Location);
				foreach (GantTime t in bars)
				{
					if (t.Selected != (t == b))
						t.Selected = t == b;
				}
				current = downBar = b;
				if (b != null && e.Button == MouseButtons.Left && b.Node.Row.DragEnable)
					dragBar = b;
				Changed();
				if (EventSink != null)
					EventSink.OnMouseDown(null, TxGantSubComp.xtscGantTimes, VbButton(e.Button), VbShift(), e.X - treeWidth, e.Y - scalerHeight);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragBar != null && e.Button == MouseButtons.Left)
			{
				if (!dragging && (Math.Abs(e.X - downPoint.X) > 3 || Math.Abs(e.Y - downPoint.Y) > 3))
					dragging = true;
				if (dragging)
				{
					dragPoint = e.Location;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Ends a drag (see FinishDrag), then raises OnMouseUp in the part where the button went
		/// down and, for a left click on a bar without a drag, OnClickGantArea.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			bool dragged = dragging;
			GantTime moved = dragBar;
			dragging = false;
			dragBar = null;
			if (dragged && moved != null)
			{
				Invalidate();
				FinishDrag(moved, e.Location);
			}
			bool click = !dragged && Math.Abs(e.X - downPoint.X) <= 4 && Math.Abs(e.Y - downPoint.Y) <= 4;
			if (EventSink == null)
				return;
			if (InTree(downPoint))
				EventSink.OnMouseUp(null, TxGantSubComp.xtscTreeView, VbButton(e.Button), VbShift(), e.X, e.Y - scalerHeight);
			else if (InGant(downPoint))
			{
				EventSink.OnMouseUp(null, TxGantSubComp.xtscGantTimes, VbButton(e.Button), VbShift(), e.X - treeWidth, e.Y - scalerHeight);
				if (click && e.Button == MouseButtons.Left && downBar != null && bars.Contains(downBar))
					EventSink.OnClickGantArea(null, downBar);
			}
		}

		/// <summary>
		/// Puts a dragged bar where it was let go. Onto another shown row: the bar moves there
		/// (taking the time shift only with MoveInTimeWhenMoveRow) and OnGantTimeChangeRow follows;
		/// within its row: Start and Stop shift by the drag and OnValueChangedGantTime follows. On a
		/// row with CollisionDetect, a bar that now overlaps another first raises
		/// OnCollisionDetected with its lane.
		/// </summary>
		void FinishDrag(GantTime b, Point p)
		{
			GantTreeNode old = b.Node;
			GantTreeNode target = RowAt(p.Y - scalerHeight) ?? old;
			TimeSpan shift = DragShift(p);
			if (target != old && !MoveInTimeWhenMoveRow)
				shift = TimeSpan.Zero;
			if (target == old && shift == TimeSpan.Zero)
				return;
			b.Node = target;
			b.Start = b.Start + shift;
			b.Stop = b.Stop + shift;
			if (EventSink == null)
				return;
			if (target.Row.CollisionDetect)
			{
				Dictionary<GantTime, int> lanes;
				BarLayout(out lanes);
				foreach (GantTime t in bars)
				{
					if (t != b && t.Node == target && t.Visible && t.Start < b.Stop && b.Start < t.Stop)
					{
						int lane;
						lanes.TryGetValue(b, out lane);
						EventSink.OnCollisionDetected(null, b, lane);
						break;
					}
				}
			}
			if (target != old)
				EventSink.OnGantTimeChangeRow(null, b, old.Row, target.Row);
			if (shift != TimeSpan.Zero && bars.Contains(b))
				EventSink.OnValueChangedGantTime(null, b);
		}

		/// <summary>
		/// OnDblClickTree in the tree, OnDblClickGantArea on a bar.
		/// </summary>
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			if (EventSink == null)
				return;
			if (InTree(e.Location))
				EventSink.OnDblClickTree(null);
			else if (InGant(e.Location))
			{
				GantTime b = BarAt(e.Location);
				if (b != null)
					EventSink.OnDblClickGantArea(null, b);
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (!vScroll.Visible)
				return;
			topRow = Math.Max(vScroll.Minimum, Math.Min(vScroll.Maximum - vScroll.LargeChange + 1, topRow - Math.Sign(e.Delta) * 3));
			vScroll.Value = topRow;
			Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateScroll();
		}
		#endregion

		#region OLE drag and drop
		/// <summary>
		/// senderid of the OLE events: the part under the cursor (TxGantSubComp), -1 elsewhere.
		/// </summary>
		int PartAt(int screenX, int screenY)
		{
			Point p = PointToClient(new Point(screenX, screenY));
			return InTree(p) ? (int)TxGantSubComp.xtscTreeView : InGant(p) ? (int)TxGantSubComp.xtscGantTimes : -1;
		}

		/// <summary>
		/// A drag over the control raises OnOLEDragOver; the effect the handlers leave
		/// (DragDropEffects as int, none to begin with) is the drag's effect.
		/// </summary>
		protected override void OnDragOver(DragEventArgs e)
		{
			base.OnDragOver(e);
			int effect = 0;
			if (EventSink != null)
				EventSink.OnOLEDragOver(PartAt(e.X, e.Y), e.KeyState, e.X, e.Y, ref effect);
			e.Effect = (DragDropEffects)effect & e.AllowedEffect;
		}

		/// <summary>
		/// A drop raises OnOLEDrop with the WinForms IDataObject.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs e)
		{
			base.OnDragDrop(e);
			int effect = (int)e.Effect;
			if (EventSink != null)
				EventSink.OnOLEDrop(PartAt(e.X, e.Y), e.Data, e.KeyState, e.X, e.Y, ref effect);
		}
		#endregion
	}
}
