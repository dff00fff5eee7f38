/*
 * Dialog that shows the artists linked to one item in an expanded ArtistListForItemControl. The
 * constructor stores the link list, artist type and media, then Open sets the display options and
 * hands those same objects to the control. The Done button is the form's cancel button and carries
 * a Cancel result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Summary description for ArtistListForItemForm.
	/// </summary>
	public class ArtistListForItemForm : System.Windows.Forms.Form
	{
		#region CONTROLS...
		private LE.ArtistListForItemControl artistListForItemControl;
		private System.Windows.Forms.Button doneButton;
		private System.Windows.Forms.GroupBox div1Box;
		#endregion CONTROLS...

		#region INITIALIZATION AND CLEANUP...
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.doneButton = new System.Windows.Forms.Button();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.artistListForItemControl = new LE.ArtistListForItemControl();
			this.SuspendLayout();
			// 
			// doneButton
			// 
			this.doneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.doneButton.Location = new System.Drawing.Point(414, 399);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 25);
			this.doneButton.TabIndex = 115;
			this.doneButton.Text = "Done";
			// 
			// div1Box
			// 
			this.div1Box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.div1Box.Location = new System.Drawing.Point(-52, 388);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(619, 4);
			this.div1Box.TabIndex = 116;
			this.div1Box.TabStop = false;
			// 
			// artistListForItemControl
			// 
			this.artistListForItemControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.artistListForItemControl.BackColor = System.Drawing.Color.Transparent;
			this.artistListForItemControl.Disabled = false;
			this.artistListForItemControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.artistListForItemControl.IsDesigning = false;
			this.artistListForItemControl.Location = new System.Drawing.Point(13, 13);
			this.artistListForItemControl.Name = "artistListForItemControl";
			this.artistListForItemControl.ShowExpanded = false;
			this.artistListForItemControl.Size = new System.Drawing.Size(478, 364);
			this.artistListForItemControl.TabIndex = 0;
			// 
			// ArtistListForItemForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.doneButton;
			this.ClientSize = new System.Drawing.Size(504, 431);
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.artistListForItemControl);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ArtistListForItemForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ArtistListForItemForm";
			this.ResumeLayout(false);

		}
		#endregion
		private System.ComponentModel.Container components = null;
		//
		// VARS
		//
		private Media media;
		/// <summary>
		/// Kind of artist link for the parent item, passed to the control unchanged.
		/// </summary>
		private ArtistLink.ArtistTypes artistTypeForParentItem;
		private ArtistLinkList listOfLinkedArtists;
		#endregion INITIALIZATION AND CLEANUP...

		public ArtistListForItemForm(
			ArtistLinkList listOfLinkedArtists
			, ArtistLink.ArtistTypes artistType
			, Media media)
		{
			InitializeComponent();

			this.listOfLinkedArtists = listOfLinkedArtists;
			this.media = media;
			this.artistTypeForParentItem = artistType;

			Open();
		}
		//------------------------------------------------------------------------
		void Open()
		{
			try
			{
				// ShowBusy is reset in finally, so the busy indicator clears even if Initialize
				// throws.
				UI.ShowBusy(true);

				this.Text = "List of Artists";

				// set this before intializing the ArtistListForItemControl...
				this.artistListForItemControl.ShowExpanded = true;
				this.artistListForItemControl.ShowBrowseButton = false;

				this.artistListForItemControl.Initialize(
					this.listOfLinkedArtists
					,this.artistTypeForParentItem
					,this.media);
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}
	}
}
