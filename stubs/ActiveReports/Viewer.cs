/*
 * Stand-in for the ActiveReports report viewer: a control that shows the pages of a Document one
 * at a time under a toolbar (print, first, previous, next and last page, zoom out and in, and the
 * page number). The program can insert tools of its own; a click on any tool raises ToolClick with
 * that tool, and then the viewer does the built-in tool's job.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataDynamics.ActiveReports.Toc;
using DataDynamics.ActiveReports.Toolbar;

namespace DataDynamics.ActiveReports.Viewer
{
	public class Viewer : Control
	{
		private const long TOOL_PRINT = 1;
		private const long TOOL_FIRST = 2;
		private const long TOOL_PREVIOUS = 3;
		private const long TOOL_NEXT = 4;
		private const long TOOL_LAST = 5;
		private const long TOOL_ZOOMOUT = 6;
		private const long TOOL_ZOOMIN = 7;

		private readonly ViewerToolbar toolbar;
		private readonly ReportViewer reportViewer;
		private readonly TableOfContents tableOfContents = new TableOfContents();
		private readonly PageView pageView;
		private Document.Document document;

		public Viewer()
		{
			reportViewer = new ReportViewer(this);
			pageView = new PageView(this);
			toolbar = new ViewerToolbar(this);
			toolbar.Add(new Toolbar.Button { Id = TOOL_PRINT, Caption = "Print", ToolTip = "Print the report" });
			toolbar.Add(new Separator());
			toolbar.Add(new Toolbar.Button { Id = TOOL_FIRST, Caption = "|<", ToolTip = "First page" });
			toolbar.Add(new Toolbar.Button { Id = TOOL_PREVIOUS, Caption = "<", ToolTip = "Previous page" });
			toolbar.Add(new Toolbar.Button { Id = TOOL_NEXT, Caption = ">", ToolTip = "Next page" });
			toolbar.Add(new Toolbar.Button { Id = TOOL_LAST, Caption = ">|", ToolTip = "Last page" });
			toolbar.Add(new Separator());
			toolbar.Add(new Toolbar.Button { Id = TOOL_ZOOMOUT, Caption = "-", ToolTip = "Zoom out" });
			toolbar.Add(new Toolbar.Button { Id = TOOL_ZOOMIN, Caption = "+", ToolTip = "Zoom in" });
			Controls.Add(pageView);
			Controls.Add(toolbar.Strip);
		}

		public Document.Document Document
		{
			get { return document; }
			set
			{
				if (document != null) document.PagesChanged -= Document_PagesChanged;
				document = value;
				if (document != null) document.PagesChanged += Document_PagesChanged;
				reportViewer.CurrentPage = 0;
			}
		}

		public ReportViewer ReportViewer
		{
			get { return reportViewer; }
		}

		public TableOfContents TableOfContents
		{
			get { return tableOfContents; }
		}

		public int TabTitleLength { get; set; }

		public ViewerToolbar Toolbar
		{
			get { return toolbar; }
		}

		public event ToolClickEventHandler ToolClick;

		internal int PageCount
		{
			get { return document == null ? 0 : document.Pages.Count; }
		}

		internal Document.Page CurrentPage
		{
			get { return reportViewer.CurrentPage < PageCount ? document.Pages[reportViewer.CurrentPage] : null; }
		}

		private void Document_PagesChanged(object sender, EventArgs e)
		{
			reportViewer.CurrentPage = 0;
		}

		internal void ShowPage()
		{
			toolbar.SetPageText(PageCount == 0 ? string.Empty : "Page " + (reportViewer.CurrentPage + 1) + " of " + PageCount);
			pageView.ShowPage();
		}

		internal void OnToolClick(Tool tool)
		{
			if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(tool));
			switch (tool.Id)
			{
				case TOOL_PRINT: if (document != null) document.Print(true, true); break;
				case TOOL_FIRST: reportViewer.CurrentPage = 0; break;
				case TOOL_PREVIOUS: reportViewer.CurrentPage--; break;
				case TOOL_NEXT: reportViewer.CurrentPage++; break;
				case TOOL_LAST: reportViewer.CurrentPage = PageCount - 1; break;
				case TOOL_ZOOMOUT: pageView.Zoom /= 1.25F; break;
				case TOOL_ZOOMIN: pageView.Zoom *= 1.25F; break;
			}
		}

		/// <summary>
		/// The scrolling area that draws the current page.
		/// </summary>
		private class PageView : Panel
		{
			private const int GAP = 12;
			private readonly Viewer viewer;
			private float zoom = 1F;

			internal PageView(Viewer viewer)
			{
				this.viewer = viewer;
				Dock = DockStyle.Fill;
				AutoScroll = true;
				DoubleBuffered = true;
				BackColor = Color.DarkGray;
			}

			internal float Zoom
			{
				get { return zoom; }
				set
				{
					zoom = Math.Max(0.25F, Math.Min(4F, value));
					ShowPage();
				}
			}

			internal void ShowPage()
			{
				Document.Page page = viewer.CurrentPage;
				if (page != null && IsHandleCreated)
				{
					using (Graphics graphics = CreateGraphics())
						AutoScrollMinSize = new Size((int)(page.Width * graphics.DpiX * zoom) + 2 * GAP, (int)(page.Height * graphics.DpiY * zoom) + 2 * GAP);
				}
				Invalidate();
			}

			protected override void OnHandleCreated(EventArgs e)
			{
				base.OnHandleCreated(e);
				ShowPage();
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				base.OnPaint(e);
				Document.Page page = viewer.CurrentPage;
				if (page == null) return;
				Graphics graphics = e.Graphics;
				float width = page.Width * graphics.DpiX * zoom, height = page.Height * graphics.DpiY * zoom;
				float x = AutoScrollPosition.X + Math.Max(GAP, (ClientSize.Width - width) / 2), y = AutoScrollPosition.Y + GAP;
				graphics.FillRectangle(Brushes.White, x, y, width, height);
				graphics.DrawRectangle(Pens.Black, x, y, width, height);
				graphics.SetClip(new RectangleF(x, y, width, height));
				page.Draw(new Document.Canvas(graphics, graphics.DpiX * zoom, x, y));
			}
		}
	}

	/// <summary>
	/// The viewer's page settings: CurrentPage is the index of the page shown.
	/// </summary>
	public class ReportViewer
	{
		private readonly Viewer viewer;
		private int currentPage;

		internal ReportViewer(Viewer viewer)
		{
			this.viewer = viewer;
		}

		public int CurrentPage
		{
			get { return currentPage; }
			set
			{
				currentPage = Math.Max(0, Math.Min(value, viewer.PageCount - 1));
				viewer.ShowPage();
			}
		}

		/// <summary>
		/// MultiplePageCols and MultiplePageRows are only stored in this stub, and the viewer
		/// always draws the single current page, whereas the ActiveReports viewer uses them to lay
		/// out several pages in a grid in its multiple-page view.
		/// </summary>
		public int MultiplePageCols { get; set; }

		public int MultiplePageRows { get; set; }

		public ViewType ViewType { get; set; }
	}

	public enum ViewType
	{
		Normal
	}
}

namespace DataDynamics.ActiveReports.Toc
{
	/// <summary>
	/// Settings of the table of contents pane; the reports make no entries for it, so it is not shown.
	/// </summary>
	public class TableOfContents
	{
		public string Text { get; set; }

		public int Width { get; set; }
	}
}

namespace DataDynamics.ActiveReports.Toolbar
{
	public abstract class Tool
	{
		private bool enabled = true;
		internal ToolStripItem Item;

		public long Id { get; set; }

		public string Caption { get; set; }

		public string ToolTip { get; set; }

		public bool Enabled
		{
			get { return enabled; }
			set
			{
				enabled = value;
				if (Item != null) Item.Enabled = value;
			}
		}
	}

	public class Button : Tool
	{
		private int imageIndex = -1;

		public int ImageIndex
		{
			get { return imageIndex; }
			set { imageIndex = value; }
		}

		public ButtonStyle ButtonStyle { get; set; }
	}

	public class Separator : Tool
	{
	}

	public enum ButtonStyle
	{
		Text,
		Icon,
		TextAndIcon
	}

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	public class ToolClickEventArgs : EventArgs
	{
		private readonly Tool tool;

		public ToolClickEventArgs(Tool tool)
		{
			this.tool = tool;
		}

		public Tool Tool
		{
			get { return tool; }
		}
	}

	/// <summary>
	/// The viewer's toolbar: its tools in order, the images the buttons' ImageIndex points into, and
	/// the font of its captions.
	/// </summary>
	public class ViewerToolbar
	{
		internal readonly ToolStrip Strip = new ToolStrip();
		private readonly ToolStripLabel pageLabel = new ToolStripLabel();
		private readonly ToolCollection tools;
		private readonly ImageList images = new ImageList();
		private readonly Viewer.Viewer viewer;

		internal ViewerToolbar(Viewer.Viewer viewer)
		{
			this.viewer = viewer;
			tools = new ToolCollection(this);
			Strip.Dock = DockStyle.Top;
			Strip.ImageList = images;
		}

		public Font Font
		{
			get { return Strip.Font; }
			set { Strip.Font = value; }
		}

		public ToolCollection Tools
		{
			get { return tools; }
		}

		public ImageList Images
		{
			get { return images; }
		}

		internal void Add(Tool tool)
		{
			tools.Insert(int.MaxValue, tool);
		}

		internal void SetPageText(string text)
		{
			pageLabel.Text = text;
		}

		/// <summary>
		/// Makes the strip's items again from the tools.
		/// </summary>
		internal void Rebuild(List<Tool> list)
		{
			Strip.Items.Clear();
			foreach (Tool tool in list)
			{
				Button button = tool as Button;
				ToolStripItem item;
				if (button == null) item = new ToolStripSeparator();
				else
				{
					item = new ToolStripButton(button.Caption);
					if (button.ImageIndex >= 0 && button.ImageIndex < images.Images.Count) item.Image = images.Images[button.ImageIndex];
					item.DisplayStyle = button.ButtonStyle == ButtonStyle.TextAndIcon ? ToolStripItemDisplayStyle.ImageAndText
						: button.ButtonStyle == ButtonStyle.Icon && item.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
					item.ToolTipText = button.ToolTip;
					item.Enabled = button.Enabled;
					Tool clicked = tool;
					item.Click += delegate { viewer.OnToolClick(clicked); };
				}
				tool.Item = item;
				Strip.Items.Add(item);
			}
			Strip.Items.Add(new ToolStripSeparator());
			Strip.Items.Add(pageLabel);
		}
	}

	public class ToolCollection
	{
		private readonly List<Tool> tools = new List<Tool>();
		private readonly ViewerToolbar toolbar;

		internal ToolCollection(ViewerToolbar toolbar)
		{
			this.toolbar = toolbar;
		}

		/// <summary>
		/// Inserts the tool at index, or at the end when the toolbar has fewer tools.
		/// </summary>
		public void Insert(int index, Tool tool)
		{
			tools.Insert(Math.Max(0, Math.Min(index, tools.Count)), tool);
			toolbar.Rebuild(tools);
		}
	}
}
