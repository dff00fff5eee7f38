// Stand-in for the Janus WinForms controls: commands, command bars and context menus of
// Janus.Windows.UI.CommandBars, built on ToolStrip, MenuStrip-style bars and ContextMenuStrip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.CommandBars
{
	public delegate void CommandEventHandler(object sender, CommandEventArgs e);

	public class CommandEventArgs : EventArgs
	{
		internal CommandEventArgs(UICommand command)
		{
			Command = command;
		}

		/// <summary>The command the user clicked (the instance on the bar or menu).</summary>
		public UICommand Command { get; private set; }
	}

	/// <summary>Commands by index or by Key (the first with that Key, in any case, as WinForms keys are).</summary>
	public class UICommandCollection : List<UICommand>
	{
		public UICommand this[string key]
		{
			get { return Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); }
		}
	}

	/// <summary>
	/// A command. The UICommandManager holds the master commands; a command placed on a bar, in a
	/// popup or in a context menu is an instance joined to the master with the same Key. An
	/// instance takes the master's text, image, children and Enabled, Visible and Checked states
	/// unless it sets its own, and a click on it raises the master's Click (and its own).
	/// </summary>
	public class UICommand : Component
	{
		private string key, text;
		private int imageIndex = -1;
		private InheritableBoolean enabled, visible, isChecked;
		private CommandType commandType;
		private CommandAlignment alignment;

		internal UICommandManager manager;

		public UICommand(string key)
		{
			this.key = key;
			Commands = new UICommandCollection();
		}

		public event CommandEventHandler Click;

		public string Key
		{
			get { return key; }
			set { key = value; }
		}

		public string Name { get; set; }

		/// <summary>The command's own text, else its master's.</summary>
		public string Text
		{
			get { return text ?? (Master != this ? Master.text : null) ?? string.Empty; }
			set { text = value; Changed(); }
		}

		/// <summary>The command's own image in the manager's ImageList, else its master's; -1 for none.</summary>
		public int ImageIndex
		{
			get { return imageIndex >= 0 || Master == this ? imageIndex : Master.imageIndex; }
			set { imageIndex = value; Changed(); }
		}

		public InheritableBoolean Enabled
		{
			get { return enabled; }
			set { enabled = value; Changed(); }
		}

		public InheritableBoolean Visible
		{
			get { return visible; }
			set { visible = value; Changed(); }
		}

		public InheritableBoolean Checked
		{
			get { return isChecked; }
			set { isChecked = value; Changed(); }
		}

		/// <summary>Whether the command shows checked, its own state or else its master's.</summary>
		public bool IsChecked
		{
			get { return State(isChecked, m => m.isChecked, false); }
			set { Checked = value ? InheritableBoolean.True : InheritableBoolean.False; }
		}

		public CommandType CommandType
		{
			get { return commandType != 0 || Master == this ? commandType : Master.commandType; }
			set { commandType = value; Changed(); }
		}

		/// <summary>Child commands shown when the command is a popup (a master's, for an instance without its own).</summary>
		public UICommandCollection Commands { get; private set; }

		public CommandStyle CommandStyle { get; set; }

		public CommandAlignment Alignment
		{
			get { return alignment; }
			set { alignment = value; Changed(); }
		}

		public string ToolTipText { get; set; }
		public Size Size { get; set; }
		public ContentAlignment TextAlignment { get; set; }
		public ContentAlignment ImageAlignment { get; set; }
		public TextImageRelation TextImageRelation { get; set; }
		public int ControlWidth { get; set; }
		public InheritableBoolean IsEditableControl { get; set; }

		/// <summary>The master command with this Key in the manager, or the command itself.</summary>
		internal UICommand Master
		{
			get
			{
				UICommand master = manager == null || key == null ? null : manager.Commands[key];
				return master ?? this;
			}
		}

		internal bool IsEnabled
		{
			get { return State(enabled, m => m.enabled, true); }
		}

		internal bool IsVisible
		{
			get { return State(visible, m => m.visible, true); }
		}

		internal UICommandCollection Children
		{
			get { return Commands.Count > 0 || Master == this ? Commands : Master.Commands; }
		}

		private bool State(InheritableBoolean own, Func<UICommand, InheritableBoolean> ofMaster, bool missing)
		{
			InheritableBoolean value = own != InheritableBoolean.Default || Master == this ? own : ofMaster(Master);
			return value == InheritableBoolean.Default ? missing : value == InheritableBoolean.True;
		}

		private void Changed()
		{
			if (manager != null) manager.Refresh(key);
		}

		/// <summary>The user clicked this command: a toggle button flips, then Click (master first) and the menu's CommandClick are raised.</summary>
		internal void PerformClick(UIContextMenu menu)
		{
			UICommand master = Master;
			if (CommandType == CommandType.ToggleButton)
			{
				UICommand owner = isChecked != InheritableBoolean.Default ? this : master;
				owner.Checked = IsChecked ? InheritableBoolean.False : InheritableBoolean.True;
			}
			CommandEventArgs args = new CommandEventArgs(this);
			if (master.Click != null) master.Click(master, args);
			if (master != this && Click != null) Click(this, args);
			if (menu != null) menu.RaiseCommandClick(args);
		}
	}

	public class UICommandCategory
	{
		public string CategoryName { get; set; }
	}

	/// <summary>Holds the master commands and makes the bar and menu items of their instances.</summary>
	public class UICommandManager : Component, ISupportInitialize
	{
		private readonly List<ToolStripItem> items = new List<ToolStripItem>();

		public UICommandManager(IContainer container)
		{
			container.Add(this);
			Commands = new UICommandCollection();
			CommandBars = new List<UICommandBar>();
			ContextMenus = new List<UIContextMenu>();
			Categories = new List<UICommandCategory>();
		}

		public UICommandCollection Commands { get; private set; }
		public List<UICommandBar> CommandBars { get; private set; }
		public List<UIContextMenu> ContextMenus { get; private set; }
		public List<UICommandCategory> Categories { get; private set; }
		public UIRebar TopRebar { get; set; }
		public UIRebar BottomRebar { get; set; }
		public UIRebar LeftRebar { get; set; }
		public UIRebar RightRebar { get; set; }
		public ContainerControl ContainerControl { get; set; }
		public ImageList ImageList { get; set; }
		public ImageList LargeImageList { get; set; }
		public Guid Id { get; set; }
		public bool UseThemes { get; set; }
		public bool AlwaysShowFullMenus { get; set; }
		public int DaysForInfrequency { get; set; }
		public InheritableBoolean AllowCustomize { get; set; }
		public InheritableBoolean ShowAddRemoveButton { get; set; }
		public InheritableBoolean ShowCustomizeButton { get; set; }

		/// <summary>Shows the context menu when the user right-clicks the control.</summary>
		public void SetContextMenu(Control control, UIContextMenu contextMenu)
		{
			contextMenu.CommandManager = contextMenu.CommandManager ?? this;
			control.ContextMenuStrip = contextMenu.Strip;
		}

		public void BeginInit()
		{
		}

		/// <summary>The designer has set every command: the bars make their items.</summary>
		public void EndInit()
		{
			foreach (UICommandBar bar in CommandBars)
				bar.Build();
		}

		/// <summary>Makes the bar or menu item of a command instance (with its popup children).</summary>
		internal static ToolStripItem CreateItem(UICommandManager manager, UICommand command, bool inMenu, ImageList images, UIContextMenu menu)
		{
			command.manager = manager;
			UICommand master = command.Master;
			master.manager = manager;
			ToolStripItem item;
			UICommandCollection children = command.Children;
			if (command.CommandType == CommandType.Separator)
				item = new ToolStripSeparator();
			else if (command.CommandType == CommandType.TextBox)
				item = new ToolStripTextBox { Width = master.ControlWidth > 0 ? master.ControlWidth : 100 };
			else if (children.Count > 0)
			{
				ToolStripDropDownItem popup = inMenu ? new ToolStripMenuItem()
					: master.CommandStyle == CommandStyle.DropDown || command.CommandStyle == CommandStyle.DropDown ? new ToolStripSplitButton()
					: (ToolStripDropDownItem)new ToolStripDropDownButton();
				foreach (UICommand child in children)
					popup.DropDownItems.Add(CreateItem(manager, child, true, images, menu));
				if (popup is ToolStripSplitButton)
					((ToolStripSplitButton)popup).ButtonClick += delegate { command.PerformClick(menu); };
				item = popup;
			}
			else
			{
				item = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
				item.Click += delegate { command.PerformClick(menu); };
			}
			item.Tag = command;
			Update(item, images);
			if (manager != null && menu == null) manager.items.Add(item);
			return item;
		}

		/// <summary>Shows the present state of the commands with the Key on their items.</summary>
		internal void Refresh(string key)
		{
			foreach (ToolStripItem item in items)
				if (((UICommand)item.Tag).Key == key)
					Update(item, ImageList);
		}

		private static void Update(ToolStripItem item, ImageList images)
		{
			UICommand command = (UICommand)item.Tag;
			if (!(item is ToolStripTextBox))
				item.Text = command.Text;
			int imageIndex = command.ImageIndex;
			item.Image = images != null && imageIndex >= 0 && imageIndex < images.Images.Count ? images.Images[imageIndex] : null;
			bool inMenu = item is ToolStripMenuItem;
			if (!inMenu && item.Image != null && command.Master.CommandStyle != CommandStyle.TextImage && command.CommandStyle != CommandStyle.TextImage)
				item.DisplayStyle = ToolStripItemDisplayStyle.Image;
			item.ToolTipText = command.ToolTipText ?? command.Text.Replace("&", string.Empty);
			item.Enabled = command.IsEnabled;
			item.Available = command.IsVisible;
			item.Alignment = command.Alignment == CommandAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
			if (item is ToolStripMenuItem) ((ToolStripMenuItem)item).Checked = command.IsChecked;
			if (item is ToolStripButton) ((ToolStripButton)item).Checked = command.IsChecked;
		}
	}

	/// <summary>A menu bar or toolbar showing command instances.</summary>
	public class UICommandBar : ToolStrip, ISupportInitialize
	{
		private bool built;

		public UICommandBar()
		{
			Commands = new UICommandCollection();
			Dock = DockStyle.None;
			AutoSize = false;
		}

		public UICommandManager CommandManager { get; set; }
		public UICommandCollection Commands { get; private set; }
		public string Key { get; set; }
		public int RowIndex { get; set; }
		public bool FullRow { get; set; }
		public Point FloatingLocation { get; set; }
		public Size FloatingSize { get; set; }

		public CommandBarType CommandBarType { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			Build();
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (!built) Build();
		}

		/// <summary>Makes the bar's items from its commands: menus for a menu bar, buttons for a toolbar.</summary>
		internal void Build()
		{
			built = true;
			Items.Clear();
			GripStyle = CommandBarType == 0 ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden;
			ImageList images = ImageList ?? (CommandManager == null ? null : CommandManager.ImageList);
			foreach (UICommand command in Commands)
				Items.Add(UICommandManager.CreateItem(CommandManager, command, CommandBarType != 0, images, null));
		}
	}

	/// <summary>A band at a side of the form holding command bars, one row each in RowIndex order.</summary>
	public class UIRebar : Panel, ISupportInitialize
	{
		public UIRebar()
		{
			CommandBars = new List<UICommandBar>();
		}

		public UICommandManager CommandManager { get; set; }
		public List<UICommandBar> CommandBars { get; private set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			List<UICommandBar> bars = new List<UICommandBar>();
			foreach (Control control in Controls)
				if (control is UICommandBar && control.Visible) bars.Add((UICommandBar)control);
			bars.Sort((a, b) => a.RowIndex.CompareTo(b.RowIndex));
			int top = 0;
			foreach (UICommandBar bar in bars)
			{
				int height = bar.GetPreferredSize(Size.Empty).Height;
				bar.SetBounds(0, top, ClientSize.Width, height);
				top += height;
			}
			if (bars.Count > 0 && (Dock == DockStyle.Top || Dock == DockStyle.Bottom) && Height != top)
				Height = top;
			base.OnLayout(levent);
		}
	}

	/// <summary>A context menu of commands; CommandClick is raised for any of them.</summary>
	public class UIContextMenu : Component, ISupportInitialize
	{
		internal readonly ContextMenuStrip Strip = new ContextMenuStrip();

		public UIContextMenu()
		{
			Commands = new UICommandCollection();
			Strip.Opening += (sender, e) =>
			{
				// The items are made again each time, so they show the commands' present state.
				Strip.Items.Clear();
				ImageList images = CommandManager == null ? null : CommandManager.ImageList;
				foreach (UICommand command in Commands)
					Strip.Items.Add(UICommandManager.CreateItem(CommandManager, command, true, images, this));
				e.Cancel = Strip.Items.Count == 0;
			};
		}

		public event CommandEventHandler CommandClick;

		public UICommandManager CommandManager { get; set; }
		public UICommandCollection Commands { get; private set; }
		public string Key { get; set; }
		public VisualStyle VisualStyle { get; set; }
		public InheritableBoolean UseThemes { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>Shows the menu under a control.</summary>
		internal void Show(Control control)
		{
			Strip.Show(control, new Point(0, control.Height));
		}

		internal void RaiseCommandClick(CommandEventArgs e)
		{
			if (CommandClick != null) CommandClick(this, e);
		}
	}
}
