using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LE;

namespace LE
{
	partial class CollectionSummaryTipControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CollectionSummaryTipControl()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionSummaryTipControl));
			this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.headerLabel = new System.Windows.Forms.Label();
			this.panel = new System.Windows.Forms.Panel();
			this.moreLinkLabel = new System.Windows.Forms.LinkLabel();
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
			this.explorerBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// explorerBar
			// 
			this.explorerBar.BackgroundFormatStyle.Alpha = 0;
			this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(184)))), ((int)(((byte)(70)))));
			this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.White;
			this.explorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Diagonal;
			this.explorerBar.BackgroundFormatStyle.Blend = 0.85F;
			this.explorerBar.BackgroundFormatStyle.BlendGradient = 1F;
			this.explorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.FixedSingle;
			this.explorerBar.Controls.Add(this.headerPictureBox);
			this.explorerBar.Controls.Add(this.headerLabel);
			this.explorerBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.explorerBar.FlatBorderColor = System.Drawing.SystemColors.ControlLight;
			this.explorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
			this.explorerBar.Location = new System.Drawing.Point(0, 0);
			this.explorerBar.Name = "explorerBar";
			this.explorerBar.Selectable = false;
			this.explorerBar.ShowGroupBorder = false;
			this.explorerBar.ShowToolTips = false;
			this.explorerBar.Size = new System.Drawing.Size(201, 36);
			this.explorerBar.TabIndex = 145;
			this.explorerBar.Text = "explorerBar6";
			this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.headerPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(172, 6);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(24, 24);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 163;
			this.headerPictureBox.TabStop = false;
			// 
			// headerLabel
			// 
			this.headerLabel.AutoSize = true;
			this.headerLabel.BackColor = System.Drawing.Color.Transparent;
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.headerLabel.ForeColor = System.Drawing.Color.Black;
			this.headerLabel.Location = new System.Drawing.Point(6, 4);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(106, 25);
			this.headerLabel.TabIndex = 6;
			this.headerLabel.Text = "Spotlight";
			// 
			// panel
			// 
			this.panel.BackColor = System.Drawing.Color.Transparent;
			this.panel.Controls.Add(this.moreLinkLabel);
			this.panel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel.Location = new System.Drawing.Point(0, 119);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(201, 25);
			this.panel.TabIndex = 149;
			// 
			// moreLinkLabel
			// 
			this.moreLinkLabel.ActiveLinkColor = System.Drawing.SystemColors.AppWorkspace;
			this.moreLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.moreLinkLabel.AutoSize = true;
			this.moreLinkLabel.BackColor = System.Drawing.Color.Transparent;
			this.moreLinkLabel.DisabledLinkColor = System.Drawing.SystemColors.AppWorkspace;
			this.moreLinkLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.moreLinkLabel.LinkColor = System.Drawing.SystemColors.AppWorkspace;
			this.moreLinkLabel.Location = new System.Drawing.Point(142, 3);
			this.moreLinkLabel.Name = "moreLinkLabel";
			this.moreLinkLabel.Size = new System.Drawing.Size(55, 19);
			this.moreLinkLabel.TabIndex = 148;
			this.moreLinkLabel.TabStop = true;
			this.moreLinkLabel.Text = "More...";
			this.moreLinkLabel.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
			this.moreLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.moreLinkLabel_LinkClicked);
			// 
			// webBrowser
			// 
			this.webBrowser.AllowWebBrowserDrop = false;
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.IsWebBrowserContextMenuEnabled = false;
			this.webBrowser.Location = new System.Drawing.Point(0, 36);
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.ScrollBarsEnabled = false;
			this.webBrowser.Size = new System.Drawing.Size(201, 83);
			this.webBrowser.TabIndex = 150;
			this.webBrowser.WebBrowserShortcutsEnabled = false;
			// 
			// CollectionSummaryTipControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.webBrowser);
			this.Controls.Add(this.panel);
			this.Controls.Add(this.explorerBar);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "CollectionSummaryTipControl";
			this.Size = new System.Drawing.Size(201, 144);
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
			this.explorerBar.ResumeLayout(false);
			this.explorerBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.LinkLabel moreLinkLabel;
		private System.Windows.Forms.WebBrowser webBrowser;
	}
}
