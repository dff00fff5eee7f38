/*
 * The media-type switch shown in the header of the list forms. Initialize fills a drop-down with
 * the media types and selects the given one; when the user picks another, Media returns it and
 * OnMediaTypeChangedEvent tells the form to reload its list. AllowMediaTypeChange locks the
 * switch when a form must stay on one media type.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Media type selector of the list forms.
	/// </summary>
	public class MedaTypeBarControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label mediaLabel;
		private System.Windows.Forms.ComboBox mediaComboBox;

		private Media media = null;
		private bool allowMediaTypeChange = true;
		/// <summary>
		/// Stops the change event while Initialize fills the list.
		/// </summary>
		private bool isInitializing = false;

		public delegate void OnMediaTypeChangedDelegate();
		public event OnMediaTypeChangedDelegate OnMediaTypeChangedEvent;

		public MedaTypeBarControl()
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
			this.mediaLabel = new System.Windows.Forms.Label();
			this.mediaComboBox = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// mediaLabel
			// 
			this.mediaLabel.AutoSize = true;
			this.mediaLabel.BackColor = System.Drawing.Color.Transparent;
			this.mediaLabel.Location = new System.Drawing.Point(3, 7);
			this.mediaLabel.Name = "mediaLabel";
			this.mediaLabel.Size = new System.Drawing.Size(74, 13);
			this.mediaLabel.TabIndex = 0;
			this.mediaLabel.Text = "Media type:";
			// 
			// mediaComboBox
			// 
			this.mediaComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.mediaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mediaComboBox.Location = new System.Drawing.Point(82, 3);
			this.mediaComboBox.Name = "mediaComboBox";
			this.mediaComboBox.Size = new System.Drawing.Size(118, 21);
			this.mediaComboBox.TabIndex = 1;
			this.mediaComboBox.SelectedIndexChanged += new System.EventHandler(this.mediaComboBox_SelectedIndexChanged);
			// 
			// MedaTypeBarControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mediaLabel);
			this.Controls.Add(this.mediaComboBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "MedaTypeBarControl";
			this.Size = new System.Drawing.Size(204, 28);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The selected media type.
		/// </summary>
		public Media Media
		{
			get { return media; }
		}

		public bool AllowMediaTypeChange
		{
			get { return allowMediaTypeChange; }
			set
			{
				allowMediaTypeChange = value;
				mediaComboBox.Enabled = value;
			}
		}

		/// <summary>
		/// Lists the media types and selects mediaType; a type missing from the list is added.
		/// </summary>
		public void Initialize(Media mediaType)
		{
			try
			{
				isInitializing = true;
				media = mediaType;
				mediaComboBox.Items.Clear();
				mediaComboBox.DisplayMember = "CustomName";

				int selectedIndex = -1;
				MediaList listOfMediaTypes = new MediaList(true);
				foreach (Media item in listOfMediaTypes)
				{
					int index = mediaComboBox.Items.Add(item);
					if (mediaType != null && item.ID == mediaType.ID)
						selectedIndex = index;
				}
				if (selectedIndex == -1 && mediaType != null)
				{
					mediaComboBox.Items.Insert(0, mediaType);
					selectedIndex = 0;
				}
				mediaComboBox.SelectedIndex = selectedIndex;
			}
			finally
			{
				isInitializing = false;
			}
		}

		private void mediaComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (isInitializing || mediaComboBox.SelectedItem == null) return;

			Media selected = (Media)mediaComboBox.SelectedItem;
			if (media != null && selected.ID == media.ID) return;

			media = selected;
			if (OnMediaTypeChangedEvent != null)
				OnMediaTypeChangedEvent();
		}
	}
}
