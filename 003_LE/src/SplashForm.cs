/*
 * A borderless, topmost splash window, centred on screen and kept out of the taskbar, that lays
 * white-backed labels over a picture and shows a connecting notice; the constructor overwrites the
 * designer's placeholder texts once InitializeComponent has built the controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Splash screen shown while the application starts.
	/// </summary>

	public class SplashForm : System.Windows.Forms.Form
	{
		#region GLOBALS

		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Label productLabel;
		private System.Windows.Forms.Label versionLabel;
		private System.Windows.Forms.Label copyrightLabel;
		private System.Windows.Forms.Label copyright2Label;
		private System.Windows.Forms.Label connectingLabel;

		private System.ComponentModel.IContainer components = null;

		#endregion GLOBALS

		#region CONSTRUCTION

		public SplashForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// These assignments must come after InitializeComponent, which sets the placeholder
			// texts they replace.
			productLabel.Text = "Library Express";
			// The designer sets versionLabel to hidden, so this text appears only if Visible is
			// turned on.
			versionLabel.Text = "Beta Release";
			copyrightLabel.Text = "© 2002-2011 Library Express.";
		}

		#endregion CONSTRUCTION

		#region PROTECTED FUNCTIONS
		
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null and only the base
			// dispose runs.
			bool finished = !disposing || components == null;

			if(!finished)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion PROTECTED FUNCTIONS

		#region  DESIGNER INIT

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.productLabel = new System.Windows.Forms.Label();
			this.versionLabel = new System.Windows.Forms.Label();
			this.copyrightLabel = new System.Windows.Forms.Label();
			this.copyright2Label = new System.Windows.Forms.Label();
			this.connectingLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
			this.pictureBox.Location = new System.Drawing.Point(0, 0);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(502, 282);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox.TabIndex = 0;
			this.pictureBox.TabStop = false;
			// 
			// productLabel
			// 
			this.productLabel.AutoSize = true;
			this.productLabel.BackColor = System.Drawing.Color.White;
			this.productLabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.productLabel.Location = new System.Drawing.Point(22, 178);
			this.productLabel.Name = "productLabel";
			this.productLabel.Size = new System.Drawing.Size(148, 32);
			this.productLabel.TabIndex = 1;
			this.productLabel.Text = "PRODUCT";
			// 
			// versionLabel
			// 
			this.versionLabel.AutoSize = true;
			this.versionLabel.BackColor = System.Drawing.Color.White;
			this.versionLabel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.versionLabel.Location = new System.Drawing.Point(26, 210);
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.Size = new System.Drawing.Size(82, 18);
			this.versionLabel.TabIndex = 2;
			this.versionLabel.Text = "VERSION";
			this.versionLabel.Visible = false;
			// 
			// copyrightLabel
			// 
			this.copyrightLabel.AutoSize = true;
			this.copyrightLabel.BackColor = System.Drawing.Color.White;
			this.copyrightLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.copyrightLabel.Location = new System.Drawing.Point(140, 263);
			this.copyrightLabel.Name = "copyrightLabel";
			this.copyrightLabel.Size = new System.Drawing.Size(76, 13);
			this.copyrightLabel.TabIndex = 3;
			this.copyrightLabel.Text = "COPYRIGHT"; 
			// 
			// copyright2Label
			// 
			this.copyright2Label.AutoSize = true;
			this.copyright2Label.BackColor = System.Drawing.Color.White;
			this.copyright2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.copyright2Label.Location = new System.Drawing.Point(23, 263);
			this.copyright2Label.Name = "copyright2Label";
			this.copyright2Label.Size = new System.Drawing.Size(116, 13);
			this.copyright2Label.TabIndex = 4;
			this.copyright2Label.Text = "All rights reserved.";
			// 
			// connectingLabel
			// 
			this.connectingLabel.AutoSize = true;
			this.connectingLabel.BackColor = System.Drawing.Color.White;
			this.connectingLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.connectingLabel.ForeColor = System.Drawing.SystemColors.Desktop;
			this.connectingLabel.Location = new System.Drawing.Point(26, 238);
			this.connectingLabel.Name = "connectingLabel";
			this.connectingLabel.Size = new System.Drawing.Size(83, 13);
			this.connectingLabel.TabIndex = 6;
			this.connectingLabel.Text = "Connecting...";
			// 
			// SplashForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(502, 282);
			this.ControlBox = false;
			this.Controls.Add(this.connectingLabel);
			this.Controls.Add(this.copyright2Label);
			this.Controls.Add(this.copyrightLabel);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.productLabel);
			this.Controls.Add(this.pictureBox);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SplashForm";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion DESIGNER INIT
	}
}
