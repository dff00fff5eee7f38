// Stand-in for the Janus WinForms controls: Janus.Windows.ExplorerBar, which LE uses as a panel
// with a gradient background holding other controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Janus.Windows.ExplorerBar
{
	public enum ThemedArea { None, Entire }

	public enum VisualStyle { Normal, Office2003, Office2007, OfficeXP, Outlook, VS2005 }

	public enum BorderStyle { None, NoBorder, FixedSingle, Flat, Rounded }

	public enum BackgroundGradientMode { Vertical, Diagonal, ForwardDiagonal, WindowsXP, WindowsLiveGradient }

	public enum TriState { True, False }

	public enum AlphaMode { Client }

	/// <summary>Background colours of the bar; a change repaints it.</summary>
	public class ExplorerBarFormatStyle
	{
		private readonly Control owner;
		private Color backColor, backColorGradient;
		private BackgroundGradientMode backgroundGradientMode;

		internal ExplorerBarFormatStyle(Control owner)
		{
			this.owner = owner;
		}

		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; owner.Invalidate(); }
		}

		public Color BackColorGradient
		{
			get { return backColorGradient; }
			set { backColorGradient = value; owner.Invalidate(); }
		}

		public BackgroundGradientMode BackgroundGradientMode
		{
			get { return backgroundGradientMode; }
			set { backgroundGradientMode = value; owner.Invalidate(); }
		}

		public int Alpha { get; set; }
		public float Blend { get; set; }
		public float BlendGradient { get; set; }
		public TriState FontUnderline { get; set; }
	}

	/// <summary>Look of the bar's items (kept, not drawn: LE puts no items on the bar).</summary>
	public class ExplorerBarItemStateStyles
	{
		public ExplorerBarItemStateStyles()
		{
			HotFormatStyle = new ExplorerBarFormatStyle(new Control());
		}

		public ExplorerBarFormatStyle HotFormatStyle { get; private set; }
	}

	/// <summary>A panel painted with BackgroundFormatStyle's colour or gradient and an optional border.</summary>
	public class ExplorerBar : Control, ISupportInitialize
	{
		private BorderStyle borderStyle;

		public ExplorerBar()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			BackgroundFormatStyle = new ExplorerBarFormatStyle(this);
			ItemsStateStyles = new ExplorerBarItemStateStyles();
		}

		public ExplorerBarFormatStyle BackgroundFormatStyle { get; private set; }
		public ExplorerBarItemStateStyles ItemsStateStyles { get; private set; }

		public BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set { borderStyle = value; Invalidate(); }
		}

		public Color FlatBorderColor { get; set; }
		/// <summary>
		/// ThemedAreas, VisualStyle and the other settings down to DefaultBlend are only stored in
		/// this stub; painting here uses just BackgroundFormatStyle and BorderStyle, while Janus
		/// draws the bar in the chosen visual style.
		/// </summary>
		public ThemedArea ThemedAreas { get; set; }
		public VisualStyle VisualStyle { get; set; }
		public bool Selectable { get; set; }
		public bool ShowGroupBorder { get; set; }
		public bool ShowToolTips { get; set; }
		public string SettingsKey { get; set; }
		public int Alpha { get; set; }
		public AlphaMode BackColorAlphaMode { get; set; }
		public float DefaultBlend { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Color from = BackgroundFormatStyle.BackColor.IsEmpty ? BackColor : BackgroundFormatStyle.BackColor;
			Color to = BackgroundFormatStyle.BackColorGradient.IsEmpty ? from : BackgroundFormatStyle.BackColorGradient;
			Rectangle area = ClientRectangle;
			if (area.Width <= 0 || area.Height <= 0) return;
			LinearGradientMode mode = BackgroundFormatStyle.BackgroundGradientMode == BackgroundGradientMode.ForwardDiagonal ? LinearGradientMode.ForwardDiagonal
				: BackgroundFormatStyle.BackgroundGradientMode == BackgroundGradientMode.Diagonal ? LinearGradientMode.BackwardDiagonal : LinearGradientMode.Vertical;
			using (LinearGradientBrush brush = new LinearGradientBrush(area, from, to, mode))
				e.Graphics.FillRectangle(brush, area);
			if (borderStyle == BorderStyle.FixedSingle || borderStyle == BorderStyle.Flat || borderStyle == BorderStyle.Rounded)
				using (Pen pen = new Pen(borderStyle == BorderStyle.Flat && !FlatBorderColor.IsEmpty ? FlatBorderColor : SystemColors.ControlDark))
					e.Graphics.DrawRectangle(pen, 0, 0, area.Width - 1, area.Height - 1);
		}
	}
}
