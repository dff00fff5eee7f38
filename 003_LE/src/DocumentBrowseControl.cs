/*
 * Holds the file name of a document in a text box, with a browse button that picks a file and an
 * open button that opens it. A picked file that lies outside the media folder can be copied into
 * it, as the document list does with dropped files; the copy is named after the document type and
 * the ID of the owner given to Initialize. The text box is exposed as Control for data binding.
 * ReadOnly stops typing, Disabled also locks the browse button, and IsDesigning disables the
 * control for the layout designer.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// A document file name field with browse and open buttons.
	/// </summary>
	public class DocumentBrowseControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox textBox;
		private System.Windows.Forms.Button browseButton;
		private System.Windows.Forms.Button openButton;

		private bool isDesigning = false;
		private bool disabled = false;
		private int parentID = -1;
		private DocumentLink.DocumentTypes documentType = DocumentLink.DocumentTypes.CollectionItem;
		private Media mediaType = null;

		public DocumentBrowseControl()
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
			this.textBox = new System.Windows.Forms.TextBox();
			this.browseButton = new System.Windows.Forms.Button();
			this.openButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox
			// 
			this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox.Location = new System.Drawing.Point(3, 3);
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(137, 21);
			this.textBox.TabIndex = 0;
			this.textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			// 
			// browseButton
			// 
			this.browseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.browseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.browseButton.Location = new System.Drawing.Point(142, 3);
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new System.Drawing.Size(22, 21);
			this.browseButton.TabIndex = 1;
			this.browseButton.TabStop = false;
			this.browseButton.Text = "...";
			this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
			// 
			// openButton
			// 
			this.openButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.openButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.openButton.Location = new System.Drawing.Point(165, 3);
			this.openButton.Name = "openButton";
			this.openButton.Size = new System.Drawing.Size(22, 21);
			this.openButton.TabIndex = 2;
			this.openButton.TabStop = false;
			this.openButton.Text = ">";
			this.openButton.Click += new System.EventHandler(this.openButton_Click);
			// 
			// DocumentBrowseControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.browseButton);
			this.Controls.Add(this.openButton);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "DocumentBrowseControl";
			this.Size = new System.Drawing.Size(190, 27);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Properties

		public System.Windows.Forms.TextBox Control
		{
			get { return textBox; }
		}

		/// <summary>
		/// The media type of the owning item; kept for the host.
		/// </summary>
		public Media MediaType
		{
			get { return mediaType; }
			set { mediaType = value; }
		}

		public bool ReadOnly
		{
			get { return textBox.ReadOnly; }
			set { textBox.ReadOnly = value; }
		}

		public bool IsDesigning
		{
			get { return isDesigning; }
			set
			{
				isDesigning = value;
				textBox.Enabled = !isDesigning;
				browseButton.Enabled = !isDesigning && !disabled;
				openButton.Enabled = !isDesigning;
			}
		}

		public bool Disabled
		{
			get { return disabled; }
			set
			{
				disabled = value;
				browseButton.Enabled = !isDesigning && !disabled;
			}
		}

		#endregion

		/// <summary>
		/// Names the owner of the document, so that a copied file can be named after it.
		/// </summary>
		public void Initialize(int parentID, DocumentLink.DocumentTypes documentType)
		{
			this.parentID = parentID;
			this.documentType = documentType;
		}

		private void textBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (disabled)
				e.SuppressKeyPress = true;
		}

		/// <summary>
		/// Picks a file and, if the user asks for it, copies it into the media folder first; the
		/// chosen or copied path becomes the text.
		/// </summary>
		private void browseButton_Click(object sender, EventArgs e)
		{
			if (disabled || isDesigning) return;

			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "All files (*.*)|*.*";
				dialog.CheckFileExists = true;
				if (dialog.ShowDialog() != DialogResult.OK)
					return;

				string fileName = dialog.FileName;
				if (!Helper.IsFileInMediaFolder(fileName))
				{
					using (DocumentLinkCopyQueryForm form = new DocumentLinkCopyQueryForm(DragObject.DragFileType.File))
					{
						if (form.ShowDialog() != DialogResult.OK)
							return;
						if (form.CopyFile)
						{
							string destination = Path.Combine(Helper.GetMediaFolder(),
								documentType.ToString() + "_" + parentID.ToString() + "_" + Path.GetFileNameWithoutExtension(fileName));
							string copied = Helper.CopyToMediaFolder(fileName, destination);
							if (copied == string.Empty)
							{
								UI.ShowErrorDialog("The file could not be copied to the media folder.");
								return;
							}
							fileName = copied;
						}
					}
				}

				textBox.Text = fileName;
				// Mono writes the box's binding only as the focus leaves the box.
				UI.WriteBoundValues(textBox);
			}
		}

		private void openButton_Click(object sender, EventArgs e)
		{
			string fileName = textBox.Text.Trim();
			if (fileName == string.Empty) return;

			// A bare name is taken to be in the media folder.
			if (!Helper.IsFileURL(fileName) && !Path.IsPathRooted(fileName))
				fileName = Path.Combine(Helper.GetMediaFolder(), fileName);
			if (!Helper.OpenFile(fileName))
				UI.ShowErrorDialog("The document could not be opened.");
		}
	}
}
