/*
 * Holds the two disc identifiers of a music item, the FreeDB ID and the MusicBrainz ID, in two
 * text boxes that are bound separately. The button beside them opens the item's MusicBrainz page
 * when a MusicBrainz ID is set, and otherwise a MusicBrainz search for ItemTitle, the title the
 * editor passes in. ReadOnly stops typing, Disabled also locks the button, and IsDesigning
 * disables the control for the layout designer.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// FreeDB and MusicBrainz ID field.
	/// </summary>
	public class FreeDbControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox freeDbIDTextBox;
		private System.Windows.Forms.TextBox musicBrainzTextBox;
		private System.Windows.Forms.Button viewButton;
		private System.Windows.Forms.ToolTip toolTip;

		private string itemTitle = string.Empty;
		private bool isDesigning = false;
		private bool disabled = false;

		public FreeDbControl()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.freeDbIDTextBox = new System.Windows.Forms.TextBox();
			this.musicBrainzTextBox = new System.Windows.Forms.TextBox();
			this.viewButton = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// freeDbIDTextBox
			// 
			this.freeDbIDTextBox.Location = new System.Drawing.Point(3, 3);
			this.freeDbIDTextBox.Name = "freeDbIDTextBox";
			this.freeDbIDTextBox.Size = new System.Drawing.Size(64, 21);
			this.freeDbIDTextBox.TabIndex = 0;
			this.toolTip.SetToolTip(this.freeDbIDTextBox, "FreeDB ID");
			this.freeDbIDTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			// 
			// musicBrainzTextBox
			// 
			this.musicBrainzTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.musicBrainzTextBox.Location = new System.Drawing.Point(69, 3);
			this.musicBrainzTextBox.Name = "musicBrainzTextBox";
			this.musicBrainzTextBox.Size = new System.Drawing.Size(68, 21);
			this.musicBrainzTextBox.TabIndex = 1;
			this.toolTip.SetToolTip(this.musicBrainzTextBox, "MusicBrainz ID");
			this.musicBrainzTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			// 
			// viewButton
			// 
			this.viewButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.viewButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.viewButton.Location = new System.Drawing.Point(139, 3);
			this.viewButton.Name = "viewButton";
			this.viewButton.Size = new System.Drawing.Size(22, 21);
			this.viewButton.TabIndex = 2;
			this.viewButton.TabStop = false;
			this.viewButton.Text = "...";
			this.toolTip.SetToolTip(this.viewButton, "View on MusicBrainz");
			this.viewButton.Click += new System.EventHandler(this.viewButton_Click);
			// 
			// FreeDbControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.freeDbIDTextBox);
			this.Controls.Add(this.musicBrainzTextBox);
			this.Controls.Add(this.viewButton);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "FreeDbControl";
			this.Size = new System.Drawing.Size(164, 27);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Properties

		public System.Windows.Forms.TextBox FreeDbIDControl
		{
			get { return freeDbIDTextBox; }
		}

		public System.Windows.Forms.TextBox MusicBrainzControl
		{
			get { return musicBrainzTextBox; }
		}

		/// <summary>
		/// The item's title, searched for when no MusicBrainz ID is set.
		/// </summary>
		public string ItemTitle
		{
			get { return itemTitle; }
			set { itemTitle = (value == null) ? string.Empty : value; }
		}

		public bool ReadOnly
		{
			get { return freeDbIDTextBox.ReadOnly; }
			set
			{
				freeDbIDTextBox.ReadOnly = value;
				musicBrainzTextBox.ReadOnly = value;
			}
		}

		public bool IsDesigning
		{
			get { return isDesigning; }
			set
			{
				isDesigning = value;
				freeDbIDTextBox.Enabled = !isDesigning;
				musicBrainzTextBox.Enabled = !isDesigning;
				viewButton.Enabled = !isDesigning && !disabled;
			}
		}

		public bool Disabled
		{
			get { return disabled; }
			set
			{
				disabled = value;
				viewButton.Enabled = !isDesigning && !disabled;
			}
		}

		#endregion

		private void textBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (disabled)
				e.SuppressKeyPress = true;
		}

		private void viewButton_Click(object sender, EventArgs e)
		{
			string url = MusicBrainz.GetURLForID(musicBrainzTextBox.Text);
			if (url == string.Empty)
				url = MusicBrainz.GetSearchForTitle(itemTitle);
			if (url != string.Empty)
				Helper.OpenFile(url);
		}
	}
}
