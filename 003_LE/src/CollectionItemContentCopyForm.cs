/*
 * Makes a copy of one content entry of an item (a track, chapter or article) as a new entry of
 * the same item, placed after the last one. The user gives the copy a title, starting from the
 * original's, and chooses whether its artists, characters and documents are copied with it; OK
 * hands these to CollectionItemContent.CreateCopy, which copies every other field.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	public class CollectionItemContentCopyForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.TextBox titleTextBox;
		private System.Windows.Forms.Label includeLabel;
		private System.Windows.Forms.CheckBox artistsCheckBox;
		private System.Windows.Forms.CheckBox charactersCheckBox;
		private System.Windows.Forms.CheckBox documentsCheckBox;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// The entry being copied, loaded once in the constructor, owned by this form and disposed
		/// in Dispose.
		/// </summary>
		private CollectionItemContent collectionItemContent;

		private System.ComponentModel.IContainer components = null;

		#region Constructors
		public CollectionItemContentCopyForm(int ID, Media mediaType)
		{
			InitializeComponent();

			// The media type goes with the ID when the entry is loaded.
			this.collectionItemContent = new CollectionItemContent(ID, mediaType);
			this.Text = "Copy Content";
			// The title box starts with the original's title; the user may keep it unchanged,
			// since only a blank title is refused.
			this.titleTextBox.Text = this.collectionItemContent.GetFieldAsString("Title");
		}
		#endregion

		#region Event handling code
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			Save();
		}
		#endregion

		#region Private methods
		private void Save()
		{
			// Only a blank title is refused; a title of only spaces such as "   " trims to empty
			// and is refused too.
			if (this.titleTextBox.Text.Trim() == string.Empty)
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\n\r\nTitle: Field cannot be blank.");
				// None keeps the dialog open so the user can type a title.
				this.DialogResult = DialogResult.None;
				return;
			}

			try
			{
				UI.ShowBusy(true);
				// The copy takes the trimmed title. Artists and characters start ticked in the
				// designer and documents do not, so by default documents and links are left out.
				this.collectionItemContent.CreateCopy(this.titleTextBox.Text.Trim(), this.artistsCheckBox.Checked, this.charactersCheckBox.Checked, this.documentsCheckBox.Checked);
			}
			finally
			{
				UI.ShowBusy(false);
			}

			// Setting OK closes the dialog and tells the caller a copy was made.
			this.DialogResult = DialogResult.OK;
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();

				// Disposed only on an explicit Dispose, together with the designer components.
				if (this.collectionItemContent != null)
					this.collectionItemContent.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.titleLabel = new System.Windows.Forms.Label();
			this.titleTextBox = new System.Windows.Forms.TextBox();
			this.includeLabel = new System.Windows.Forms.Label();
			this.artistsCheckBox = new System.Windows.Forms.CheckBox();
			this.charactersCheckBox = new System.Windows.Forms.CheckBox();
			this.documentsCheckBox = new System.Windows.Forms.CheckBox();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			this.titleLabel.AutoSize = true;
			this.titleLabel.Location = new System.Drawing.Point(16, 14);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.TabIndex = 10;
			this.titleLabel.Text = "Title of the copy:";
			// 
			// titleTextBox
			// 
			this.titleTextBox.Location = new System.Drawing.Point(16, 32);
			this.titleTextBox.Name = "titleTextBox";
			this.titleTextBox.Size = new System.Drawing.Size(300, 21);
			this.titleTextBox.TabIndex = 0;
			// 
			// includeLabel
			// 
			this.includeLabel.AutoSize = true;
			this.includeLabel.Location = new System.Drawing.Point(16, 66);
			this.includeLabel.Name = "includeLabel";
			this.includeLabel.TabIndex = 11;
			this.includeLabel.Text = "Also copy:";
			// 
			// artistsCheckBox
			// 
			this.artistsCheckBox.Checked = true;
			this.artistsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.artistsCheckBox.Location = new System.Drawing.Point(30, 86);
			this.artistsCheckBox.Name = "artistsCheckBox";
			this.artistsCheckBox.Size = new System.Drawing.Size(200, 20);
			this.artistsCheckBox.TabIndex = 1;
			this.artistsCheckBox.Text = "Artists";
			// 
			// charactersCheckBox
			// 
			this.charactersCheckBox.Checked = true;
			this.charactersCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.charactersCheckBox.Location = new System.Drawing.Point(30, 108);
			this.charactersCheckBox.Name = "charactersCheckBox";
			this.charactersCheckBox.Size = new System.Drawing.Size(200, 20);
			this.charactersCheckBox.TabIndex = 2;
			this.charactersCheckBox.Text = "Characters";
			// 
			// documentsCheckBox
			// 
			this.documentsCheckBox.Location = new System.Drawing.Point(30, 130);
			this.documentsCheckBox.Name = "documentsCheckBox";
			this.documentsCheckBox.Size = new System.Drawing.Size(200, 20);
			this.documentsCheckBox.TabIndex = 3;
			this.documentsCheckBox.Text = "Documents and links";
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(0, 162);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(340, 4);
			this.div1Box.TabIndex = 12;
			this.div1Box.TabStop = false;
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(160, 174);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 4;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(241, 174);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "Cancel";
			// 
			// CollectionItemContentCopyForm
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(332, 209);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.documentsCheckBox);
			this.Controls.Add(this.charactersCheckBox);
			this.Controls.Add(this.artistsCheckBox);
			this.Controls.Add(this.includeLabel);
			this.Controls.Add(this.titleTextBox);
			this.Controls.Add(this.titleLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CollectionItemContentCopyForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
