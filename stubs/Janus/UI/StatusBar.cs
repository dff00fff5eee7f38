// Stand-in for the Janus WinForms controls: Janus.Windows.UI.StatusBar, on StatusStrip.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.StatusBar
{
	public delegate void StatusBarEventHandler(object sender, StatusBarEventArgs e);

	public class StatusBarEventArgs : EventArgs
	{
	}

	/// <summary>A status bar whose panels raise PanelClick when clicked.</summary>
	public class UIStatusBar : StatusStrip
	{
		public UIStatusBar()
		{
			Panels = new UIStatusBarPanelCollection(this);
		}

		public event StatusBarEventHandler PanelClick;

		public UIStatusBarPanelCollection Panels { get; private set; }

		public Color PanelsBorderColor { get; set; }

		public bool UseThemes { get; set; }

		internal void RaisePanelClick()
		{
			if (PanelClick != null) PanelClick(this, new StatusBarEventArgs());
		}
	}

	/// <summary>The panels of a status bar, by index.</summary>
	public class UIStatusBarPanelCollection
	{
		private readonly List<UIStatusBarPanel> panels = new List<UIStatusBarPanel>();
		private readonly UIStatusBar bar;

		internal UIStatusBarPanelCollection(UIStatusBar bar)
		{
			this.bar = bar;
		}

		public UIStatusBarPanel this[int index]
		{
			get { return panels[index]; }
		}

		public void AddRange(UIStatusBarPanel[] items)
		{
			foreach (UIStatusBarPanel panel in items)
			{
				panels.Add(panel);
				bar.Items.Add(panel.Label);
				panel.Label.Click += delegate { bar.RaisePanelClick(); };
			}
		}
	}

	/// <summary>A status bar panel: a label with text, image and tooltip.</summary>
	public class UIStatusBarPanel
	{
		internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel { TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft };

		public string Key { get; set; }

		public string Text
		{
			get { return Label.Text; }
			set { Label.Text = value; }
		}

		public string ToolTipText
		{
			get { return Label.ToolTipText; }
			set { Label.ToolTipText = value; }
		}

		public Image Image
		{
			get { return Label.Image; }
			set { Label.Image = value; }
		}

		/// <summary>Index of the panel's image in the status bar's ImageList; -1 for none.</summary>
		public int ImageIndex
		{
			get { return Label.ImageIndex; }
			set { Label.ImageIndex = value; }
		}

		public int Width
		{
			get { return Label.Width; }
			set
			{
				Label.AutoSize = false;
				Label.Width = value;
			}
		}

		public StatusBarPanelAutoSize AutoSize
		{
			get { return Label.Spring ? StatusBarPanelAutoSize.Spring : StatusBarPanelAutoSize.None; }
			set { Label.Spring = value == StatusBarPanelAutoSize.Spring; }
		}

		public Color BorderColor { get; set; }

		/// <summary>
		/// ProgressBarValue is only stored and draws nothing in this stub, while a Janus
		/// progress-bar panel shows it as a bar.
		/// </summary>
		public int ProgressBarValue { get; set; }
	}
}
