// Stand-in for the Janus WinForms controls: Janus.Windows.UI.Dock panels. A panel group shows one
// panel at a time, with a button per panel to switch (Outlook navigator style).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.Dock
{
	public delegate void PanelActionEventHandler(object sender, PanelActionEventArgs e);

	public class PanelActionEventArgs : EventArgs
	{
		internal PanelActionEventArgs(UIPanelBase panel)
		{
			Panel = panel;
		}

		public UIPanelBase Panel { get; private set; }
	}

	public enum PanelGroupStyle { OutlookNavigator }

	/// <summary>Side a panel is docked to; 0 keeps the dock the designer gave it.</summary>
	public enum PanelDockStyle { Right = 1 }

	/// <summary>A panel or panel group, known to the manager by its Id.</summary>
	public class UIPanelBase : Panel, ISupportInitialize
	{
		internal UIPanelManager manager;

		public Guid Id { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>Panels added to a manager or group.</summary>
	public class UIPanelCollection : Collection<UIPanelBase>
	{
		private readonly Action<UIPanelBase> added;

		internal UIPanelCollection(Action<UIPanelBase> added)
		{
			this.added = added;
		}

		protected override void InsertItem(int index, UIPanelBase item)
		{
			base.InsertItem(index, item);
			added(item);
		}
	}

	/// <summary>The area of a panel that holds its controls.</summary>
	public class UIPanelInnerContainer : Panel
	{
	}

	public class UIPanelCaptionFormatStyle
	{
		public TriState FontBold { get; set; }
	}

	/// <summary>A panel with a caption (its Text) above its inner container.</summary>
	public class UIPanel : UIPanelBase
	{
		private UIPanelInnerContainer innerContainer;
		private int captionHeight = 22;

		public UIPanel()
		{
			CaptionFormatStyle = new UIPanelCaptionFormatStyle();
			SetStyle(ControlStyles.ResizeRedraw, true);
			Padding = new Padding(0, captionHeight, 0, 0);
		}

		public UIPanelCaptionFormatStyle CaptionFormatStyle { get; private set; }

		public int CaptionHeight
		{
			get { return captionHeight; }
			set
			{
				captionHeight = value;
				Padding = new Padding(0, value, 0, 0);
			}
		}

		public UIPanelInnerContainer InnerContainer
		{
			get { return innerContainer; }
			set
			{
				innerContainer = value;
				value.Dock = DockStyle.Fill;
				Controls.Add(value);
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle caption = new Rectangle(0, 0, Width, captionHeight);
			e.Graphics.FillRectangle(SystemBrushes.ControlDark, caption);
			using (Font font = new Font(Font, CaptionFormatStyle.FontBold == TriState.True ? FontStyle.Bold : FontStyle.Regular))
				TextRenderer.DrawText(e.Graphics, Text, font, caption, SystemColors.ControlLightLight, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
		}
	}

	/// <summary>A group showing its SelectedPanel, with a button for each panel to select it.</summary>
	public class UIPanelGroup : UIPanelBase
	{
		private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false };
		private UIPanel selectedPanel;

		public UIPanelGroup()
		{
			Panels = new UIPanelCollection(AddPanel);
			Controls.Add(buttons);
		}

		public UIPanelCollection Panels { get; private set; }
		public PanelGroupStyle GroupStyle { get; set; }
		public bool StaticGroup { get; set; }

		/// <summary>The panel shown; selecting one raises the manager's PanelActivated.</summary>
		public UIPanel SelectedPanel
		{
			get { return selectedPanel; }
			set
			{
				selectedPanel = value;
				foreach (UIPanelBase panel in Panels)
					panel.Visible = panel == value;
				if (manager != null) manager.RaisePanelActivated(value);
			}
		}

		private void AddPanel(UIPanelBase panel)
		{
			panel.Dock = DockStyle.Fill;
			panel.Visible = panel == selectedPanel;
			Controls.Add(panel);
			panel.BringToFront();
			Button button = new Button { Text = panel.Text, Width = 200, Height = 26, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft };
			panel.TextChanged += delegate { button.Text = panel.Text; };
			button.Click += delegate { SelectedPanel = (UIPanel)panel; };
			buttons.Controls.Add(button);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			foreach (Control button in buttons.Controls)
				button.Width = ClientSize.Width - button.Margin.Horizontal;
			base.OnLayout(levent);
		}
	}

	public class UIPanelSettings
	{
		public bool AutoHideButtonVisible { get; set; }
		public bool CloseButtonVisible { get; set; }
	}

	/// <summary>Holds the panels of a form and docks them as the designer's panel information says.</summary>
	public class UIPanelManager : Component, ISupportInitialize
	{
		private readonly Dictionary<Guid, KeyValuePair<PanelDockStyle, Size>> docking = new Dictionary<Guid, KeyValuePair<PanelDockStyle, Size>>();

		public UIPanelManager(IContainer container)
		{
			container.Add(this);
			Panels = new UIPanelCollection(panel =>
			{
				panel.manager = this;
				if (panel is UIPanelGroup)
					foreach (UIPanelBase child in ((UIPanelGroup)panel).Panels)
						child.manager = this;
			});
			DefaultPanelSettings = new UIPanelSettings();
		}

		public event PanelActionEventHandler PanelActivated;

		public UIPanelCollection Panels { get; private set; }
		public UIPanelSettings DefaultPanelSettings { get; private set; }
		public ContainerControl ContainerControl { get; set; }
		public bool UseThemes { get; set; }
		public Color BackColorSplitter { get; set; }
		public Color BackColorGradientAutoHideStrip { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public void BeginPanelInfo()
		{
			docking.Clear();
		}

		/// <summary>Docks a panel or group at a side of the container, with the given size.</summary>
		public void AddDockPanelInfo(Guid id, PanelGroupStyle groupStyle, PanelDockStyle dockStyle, bool isInContainer, Size size, bool visible)
		{
			docking[id] = new KeyValuePair<PanelDockStyle, Size>(dockStyle, size);
		}

		/// <summary>Places a panel inside a docked group (the group already holds it).</summary>
		public void AddDockPanelInfo(Guid id, Guid groupId, int index, bool visible)
		{
		}

		/// <summary>Where a panel or group floats when undocked; panels here do not float.</summary>
		public void AddFloatingPanelInfo(Guid id, PanelGroupStyle groupStyle, bool visible, Point location, Size size, bool isAutoHide)
		{
		}

		public void AddFloatingPanelInfo(Guid id, Point location, Size size, bool visible)
		{
		}

		public void EndPanelInfo()
		{
			foreach (UIPanelBase panel in Panels)
			{
				KeyValuePair<PanelDockStyle, Size> dock;
				if (!docking.TryGetValue(panel.Id, out dock) || dock.Key != PanelDockStyle.Right) continue;
				panel.Dock = DockStyle.Right;
				panel.Width = dock.Value.Width;
			}
		}

		internal void RaisePanelActivated(UIPanelBase panel)
		{
			if (PanelActivated != null) PanelActivated(this, new PanelActionEventArgs(panel));
		}
	}
}
