/*
 * Shows the main picture of an item, artist, character, collection, content entry or user, and
 * adds pictures to it. Initialize names the owner by ID and picture type and loads its pictures.
 * A picture can be added from a file, from a web address or by dropping a file or an image on the
 * control; each one is copied into the documents folder and stored in the owner's picture list,
 * the first one as the main picture, after which IsModified is set. Double-clicking opens the main
 * picture. Disabled stops changes, and IsDesigning disables the control for the layout designer.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Picture field of the detail forms.
	/// </summary>
	public class PictureDetailControl : System.Windows.Forms.UserControl
	{
		private const string FILENAME_TEMP = "PictureDetailControl.png";
		private const string TEXT_ADDFROMWEB = "Address (URL) of the picture:";
		private const string ERROR_ADDPICTURE = "The picture could not be added.";

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.ContextMenuStrip contextMenu;
		private System.Windows.Forms.ToolStripMenuItem addFromFileMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addFromWebMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openMenuItem;

		private PictureList listOfPictures = null;
		private Picture mainPicture = null;
		private int parentID = -1;
		private Picture.PictureTypes pictureType = Picture.PictureTypes.CollectionItem;
		private DocumentLink.DocumentTypes documentType = DocumentLink.DocumentTypes.CollectionItem;
		private bool isModified = false;
		private bool isDesigning = false;
		private bool disabled = false;

		public PictureDetailControl()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) components.Dispose();
				if (mainPicture != null) mainPicture.Dispose();
				if (listOfPictures != null) listOfPictures.Dispose();
				mainPicture = null;
				listOfPictures = null;
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addFromFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addFromWebMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox.ContextMenuStrip = this.contextMenu;
			this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox.TabIndex = 0;
			this.pictureBox.TabStop = false;
			this.pictureBox.DoubleClick += new System.EventHandler(this.pictureBox_DoubleClick);
			// 
			// contextMenu
			// 
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.addFromFileMenuItem,
			this.addFromWebMenuItem,
			this.openMenuItem});
			this.contextMenu.Name = "contextMenu";
			this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
			// 
			// addFromFileMenuItem
			// 
			this.addFromFileMenuItem.Name = "addFromFileMenuItem";
			this.addFromFileMenuItem.Text = "Add picture from file...";
			this.addFromFileMenuItem.Click += new System.EventHandler(this.addFromFileMenuItem_Click);
			// 
			// addFromWebMenuItem
			// 
			this.addFromWebMenuItem.Name = "addFromWebMenuItem";
			this.addFromWebMenuItem.Text = "Add picture from the web...";
			this.addFromWebMenuItem.Click += new System.EventHandler(this.addFromWebMenuItem_Click);
			// 
			// openMenuItem
			// 
			this.openMenuItem.Name = "openMenuItem";
			this.openMenuItem.Text = "Open picture";
			this.openMenuItem.Click += new System.EventHandler(this.pictureBox_DoubleClick);
			// 
			// PictureDetailControl
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.pictureBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "PictureDetailControl";
			this.Size = new System.Drawing.Size(97, 118);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.PictureDetailControl_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.PictureDetailControl_DragEnter);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties

		/// <summary>
		/// The kind of owner the pictures belong to, as the designer names it.
		/// </summary>
		public DocumentLink.DocumentTypes DocumentType
		{
			get { return documentType; }
			set { documentType = value; }
		}

		/// <summary>
		/// Set once a picture has been added; the host clears it.
		/// </summary>
		public bool IsModified
		{
			get { return isModified; }
			set { isModified = value; }
		}

		public bool IsDesigning
		{
			get { return isDesigning; }
			set
			{
				isDesigning = value;
				pictureBox.Enabled = !isDesigning;
				this.AllowDrop = !isDesigning;
			}
		}

		public bool Disabled
		{
			get { return disabled; }
			set { disabled = value; }
		}

		#endregion

		/// <summary>
		/// Loads the pictures of the owner and shows its main picture.
		/// </summary>
		public void Initialize(int parentID, Picture.PictureTypes pictureType)
		{
			this.parentID = parentID;
			this.pictureType = pictureType;

			if (listOfPictures != null) listOfPictures.Dispose();
			listOfPictures = new PictureList(parentID, pictureType);
			listOfPictures.Initialize(parentID, pictureType, Picture.ThumbnailSizes.Large);

			ShowMainPicture();
		}

		private void ShowMainPicture()
		{
			if (mainPicture != null) mainPicture.Dispose();
			mainPicture = listOfPictures.GetMainPicture(parentID, pictureType);
			pictureBox.Image = (mainPicture == null) ? null : mainPicture.GetPicture();
		}

		private bool CanChange()
		{
			return !disabled && !isDesigning && listOfPictures != null && parentID != -1;
		}

		/// <summary>
		/// Copies the file into the documents folder and stores it as a picture of the owner; the
		/// first picture becomes the main one.
		/// </summary>
		private void AddPicture(string fileName)
		{
			string nameOfFile = string.Empty;
			if (!Document.CopyFileToDocumentsDirectory(parentID, pictureType, fileName, ref nameOfFile, false))
			{
				UI.ShowErrorDialog(ERROR_ADDPICTURE);
				return;
			}

			bool isMainPicture = (mainPicture == null);
			if (!listOfPictures.Add(pictureType, Picture.TEXT_NEWPICTURE, nameOfFile, isMainPicture))
			{
				UI.ShowErrorDialog(ERROR_ADDPICTURE);
				return;
			}
			isModified = true;

			Initialize(parentID, pictureType);
		}

		/// <summary>
		/// Saves a loaded picture to a temporary file and adds that.
		/// </summary>
		private void AddPicture(Picture picture)
		{
			string fileName = Path.Combine(Helper.GetTempFolder(), FILENAME_TEMP);
			if (picture.SaveToFile(fileName, true))
				AddPicture(fileName);
			else
				UI.ShowErrorDialog(ERROR_ADDPICTURE);
		}

		private void contextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			addFromFileMenuItem.Enabled = CanChange();
			addFromWebMenuItem.Enabled = CanChange();
			openMenuItem.Enabled = (mainPicture != null);
		}

		private void addFromFileMenuItem_Click(object sender, EventArgs e)
		{
			if (!CanChange()) return;

			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "Pictures (*.jpg;*.jpeg;*.gif;*.bmp;*.png)|*.jpg;*.jpeg;*.gif;*.bmp;*.png|All files (*.*)|*.*";
				if (dialog.ShowDialog() == DialogResult.OK)
					AddPicture(dialog.FileName);
			}
		}

		private void addFromWebMenuItem_Click(object sender, EventArgs e)
		{
			if (!CanChange()) return;

			string url = string.Empty;
			using (TextLineDetailForm form = new TextLineDetailForm(TEXT_ADDFROMWEB, "http://", string.Empty, true))
			{
				if (form.ShowDialog() != DialogResult.OK)
					return;
				url = form.ItemText.Trim();
			}
			if (url == string.Empty) return;

			try
			{
				UI.ShowBusy(true);
				using (Picture picture = new Picture())
				{
					picture.NameOfFile = url;
					if (picture.GetPictureFromWeb() == null)
						UI.ShowErrorDialog(ERROR_ADDPICTURE);
					else
						AddPicture(picture);
				}
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void pictureBox_DoubleClick(object sender, EventArgs e)
		{
			if (mainPicture != null && !isDesigning)
				mainPicture.OpenPictureAsFile();
		}

		private void PictureDetailControl_DragEnter(object sender, DragEventArgs e)
		{
			DragObject.DragFileType type = DragObject.GetType(e);
			if (CanChange() && (type == DragObject.DragFileType.File || type == DragObject.DragFileType.EmbeddedObject))
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Adds every dropped picture file, or a dropped image.
		/// </summary>
		private void PictureDetailControl_DragDrop(object sender, DragEventArgs e)
		{
			if (!CanChange()) return;

			if (DragObject.GetType(e) == DragObject.DragFileType.EmbeddedObject)
			{
				using (Picture picture = new Picture())
				{
					if (DragObject.GetPictureData(e, picture))
						AddPicture(picture);
				}
				return;
			}

			string[] fileNames = null;
			DragObject.GetFileListData(e, ref fileNames);
			if (fileNames == null) return;
			foreach (string fileName in fileNames)
			{
				if (Picture.IsPictureFile(fileName))
					AddPicture(fileName);
			}
		}
	}
}
