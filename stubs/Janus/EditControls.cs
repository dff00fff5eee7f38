// Stand-in for the Janus WinForms controls: the buttons of Janus.Windows.EditControls.
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;

namespace Janus.Windows.EditControls
{
	public enum ButtonStyle { Default, Button, PushButton, Toggle, Ellipsis, DropDown, NoBorders, Borderless, Office2007, Office2007DropDown }

	public enum ImageHorizontalAlignment { Center, Left }

	public enum ImageVerticalAlignment { Top, Bottom }

	public enum TextAlignment { Near }

	/// <summary>A button; with a DropDownContextMenu a click shows that menu under it.</summary>
	public class UIButton : Button
	{
		private string toolTipText;
		private ToolTip toolTip;

		public UIContextMenu DropDownContextMenu { get; set; }

		public string ToolTipText
		{
			get { return toolTipText; }
			set
			{
				toolTipText = value;
				if (toolTip == null) toolTip = new ToolTip();
				toolTip.SetToolTip(this, value);
			}
		}

		/// <summary>
		/// The button keeps ShowFocusRectangle, ButtonStyle, VisualStyle, UseThemes and the image
		/// and text alignment settings, but they do not change how it is drawn or behaves, which is
		/// left to the WinForms Button; in Janus these settings set the button's look.
		/// </summary>
		public bool ShowFocusRectangle { get; set; }
		public ButtonStyle ButtonStyle { get; set; }
		public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
		public bool UseThemes { get; set; }
		public Size ImageSize { get; set; }
		public ImageHorizontalAlignment ImageHorizontalAlignment { get; set; }
		public ImageVerticalAlignment ImageVerticalAlignment { get; set; }
		public TextAlignment TextVerticalAlignment { get; set; }

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (DropDownContextMenu != null) DropDownContextMenu.Show(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && toolTip != null) toolTip.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A colour button: a click offers the empty colour, a few colours and "More Colors..."
	/// (which raises MoreColorsButtonClick); picking one sets SelectedColor.
	/// </summary>
	public class UIColorButton : Button
	{
		private static readonly Color[] colors = { Color.Black, Color.White, Color.Red, Color.Green, Color.Blue, Color.Yellow, Color.Orange, Color.Purple, Color.Gray };
		private Color selectedColor = Color.Empty;

		public UIColorButton()
		{
			ColorPicker = new UIColorPicker();
		}

		public event EventHandler SelectedColorChanged;

		public event EventHandler MoreColorsButtonClick;

		public UIColorPicker ColorPicker { get; private set; }

		public string EmptyColorText { get; set; }

		public bool ShowFocusRectangle { get; set; }

		public Color SelectedColor
		{
			get { return selectedColor; }
			set
			{
				if (selectedColor == value) return;
				selectedColor = value;
				Invalidate();
				if (SelectedColorChanged != null) SelectedColorChanged(this, EventArgs.Empty);
			}
		}

		public void ResetSelectedColor()
		{
			SelectedColor = Color.Empty;
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Items.Add(EmptyColorText ?? "Automatic", null, delegate { ResetSelectedColor(); });
			foreach (Color color in colors)
			{
				Color picked = color;
				Bitmap swatch = new Bitmap(16, 16);
				using (Graphics g = Graphics.FromImage(swatch)) g.Clear(color);
				menu.Items.Add(color.Name, swatch, delegate { SelectedColor = picked; });
			}
			menu.Items.Add("More Colors...", null, delegate { if (MoreColorsButtonClick != null) MoreColorsButtonClick(this, EventArgs.Empty); });
			menu.Closed += delegate { BeginInvoke((MethodInvoker)menu.Dispose); };
			menu.Show(this, new Point(0, Height));
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint(pevent);
			if (selectedColor.IsEmpty) return;
			using (SolidBrush brush = new SolidBrush(selectedColor))
				pevent.Graphics.FillRectangle(brush, 4, Height - 8, Width - 8, 4);
		}
	}

	/// <summary>The drop-down colour picker's settings (kept, not used).</summary>
	public class UIColorPicker
	{
		public Janus.Windows.UI.BorderStyle BorderStyle { get; set; }
		public Point Location { get; set; }
		public string Name { get; set; }
		public Size Size { get; set; }
		public int TabIndex { get; set; }
	}
}
