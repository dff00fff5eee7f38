/*
 * A side panel that loads every collection into an owner-drawn list box and lets the user filter a
 * shared CollectionView2 to one collection or clear that filter. Initialize must run first: it
 * builds the CollectionList, reads the view's current collection ID and creates the fonts and
 * brushes. DrawItem and DrawList paint each row from that list, and SelectItem and DeSelectItem
 * write the name and ID back to the view. ToggleControls then syncs the footer labels, the context
 * menu and the list selection with the stored ID. Editing opens a modal form and reloads the list
 * when it returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.ExplorerBar;

namespace LE
{
	/// <summary>
	/// A user control whose selection state lives in IDOfSeletedCollection and
	/// nameOfSelectedCollection, mirrored into the CollectionView2 it was given.
	/// </summary>
	public class CollectionListControl : System.Windows.Forms.UserControl
	{	
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.Panel footerPanel;
		private System.Windows.Forms.PictureBox saveFilterPictureBox;
		private System.Windows.Forms.LinkLabel clearFilterLinkLabel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label emptyCollectionListLabel;
		private System.Windows.Forms.ListBox collectionListBox;
		private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Label selectedCollectionLabel;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem clearMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem editMenuItem;
		private System.Windows.Forms.LinkLabel editCollecctionsLinkLabel;

		/// <summary>
		/// The view that receives the filter; it is set in Initialize and read and written by
		/// SelectItem and DeSelectItem.
		/// </summary>
		private CollectionView2 collectionView;
		private CollectionList listOfCollections = null;		
		private Image thumbnailOfCollection;
		private Font regularFont;
		private Font boldFont;
		/// <summary>
		/// Per-row colours chosen in collectionListBox_DrawItem and then read by DrawList for the
		/// same row.
		/// </summary>
		private Color normalFontColor;
		private Color descriptionFontColor;
		private Color highlightFontColor;
		private Brush highlightBrush;		
		private Brush alternateRowBrush;
		private Brush windowBrush;

		private const string TEXT_SELECTEDCOLLECTION = "'{0}' is selected.";
		private const string ERROR_CANNOTFILTER = "Your membership role does not permit viewing of items in this collection.";
		private const string QUERY_APPLYFILTER = "Do you want to filter the list to only show items in the collection '{0}'?";

		/// <summary>
		/// Fonts, brushes and the list exist only after Initialize, so each is null-checked before
		/// release.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			if (listOfCollections != null)
				listOfCollections.Dispose();

			if (regularFont != null)
				regularFont.Dispose();

			if (boldFont != null)
				boldFont.Dispose();

			if (highlightBrush != null)
				highlightBrush.Dispose();

			if (alternateRowBrush != null)
				alternateRowBrush.Dispose();

			if (windowBrush != null)
				windowBrush.Dispose();

			if (thumbnailOfCollection != null)
				thumbnailOfCollection.Dispose();

			UI.ClearDataBindings(this);
			base.Dispose( disposing );
		}

		#region Component Designer generated code		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{		
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionListControl));
			this.headerPanel = new System.Windows.Forms.Panel();
			this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
			this.header2Label = new System.Windows.Forms.Label();
			this.headerLabel = new System.Windows.Forms.Label();
			this.footerPanel = new System.Windows.Forms.Panel();
			this.editCollecctionsLinkLabel = new System.Windows.Forms.LinkLabel();
			this.selectedCollectionLabel = new System.Windows.Forms.Label();
			this.saveFilterPictureBox = new System.Windows.Forms.PictureBox();
			this.clearFilterLinkLabel = new System.Windows.Forms.LinkLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.emptyCollectionListLabel = new System.Windows.Forms.Label();
			this.collectionListBox = new System.Windows.Forms.ListBox();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.clearMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
			this.explorerBar.SuspendLayout();
			this.footerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.saveFilterPictureBox)).BeginInit();
			this.panel1.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.Controls.Add(this.explorerBar);
			this.headerPanel.Controls.Add(this.header2Label);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(195, 92);
			this.headerPanel.TabIndex = 106;
			// 
			// explorerBar
			// 
			this.explorerBar.BackgroundFormatStyle.Alpha = 0;
			this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(197)), ((System.Byte)(135)), ((System.Byte)(166)));
			this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(227)), ((System.Byte)(196)), ((System.Byte)(210)));
			this.explorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
			this.explorerBar.BackgroundFormatStyle.Blend = 0.62F;
			this.explorerBar.BackgroundFormatStyle.BlendGradient = 1F;
			this.explorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.None;
			this.explorerBar.Controls.Add(this.headerLabel);
			this.explorerBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.explorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
			this.explorerBar.Location = new System.Drawing.Point(0, 0);
			this.explorerBar.Name = "explorerBar";
			this.explorerBar.Selectable = false;
			this.explorerBar.ShowGroupBorder = false;
			this.explorerBar.ShowToolTips = false;
			this.explorerBar.Size = new System.Drawing.Size(195, 59);
			this.explorerBar.TabIndex = 112;
			this.explorerBar.Text = "explorerBar1";
			this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
			// 
			// header2Label
			// 
			this.header2Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.header2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.header2Label.Location = new System.Drawing.Point(8, 62);
			this.header2Label.Name = "header2Label";
			this.header2Label.Size = new System.Drawing.Size(178, 31);
			this.header2Label.TabIndex = 111;
			this.header2Label.Text = "Double click an item to filter the list to only show items in that collection.";
			// 
			// headerLabel
			// 
			this.headerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.headerLabel.AutoSize = true;
			this.headerLabel.BackColor = System.Drawing.Color.Transparent;
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(129)), ((System.Byte)(61)), ((System.Byte)(95)));
			this.headerLabel.Location = new System.Drawing.Point(8, 9);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(174, 35);
			this.headerLabel.TabIndex = 2;
			this.headerLabel.Text = "Collections";
			// 
			// footerPanel
			// 
			this.footerPanel.Controls.Add(this.editCollecctionsLinkLabel);
			this.footerPanel.Controls.Add(this.selectedCollectionLabel);
			this.footerPanel.Controls.Add(this.saveFilterPictureBox);
			this.footerPanel.Controls.Add(this.clearFilterLinkLabel);
			this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.footerPanel.Location = new System.Drawing.Point(0, 405);
			this.footerPanel.Name = "footerPanel";
			this.footerPanel.Size = new System.Drawing.Size(195, 40);
			this.footerPanel.TabIndex = 107;
			// 
			// editCollecctionsLinkLabel
			// 
			this.editCollecctionsLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.editCollecctionsLinkLabel.AutoSize = true;
			this.editCollecctionsLinkLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.editCollecctionsLinkLabel.LinkColor = System.Drawing.SystemColors.Desktop;
			this.editCollecctionsLinkLabel.Location = new System.Drawing.Point(101, 21);
			this.editCollecctionsLinkLabel.Name = "editCollecctionsLinkLabel";
			this.editCollecctionsLinkLabel.Size = new System.Drawing.Size(94, 13);
			this.editCollecctionsLinkLabel.TabIndex = 106;
			this.editCollecctionsLinkLabel.TabStop = true;
			this.editCollecctionsLinkLabel.Text = "Edit Collections";
			this.editCollecctionsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editCollecctionsLinkLabel_LinkClicked);
			// 
			// selectedCollectionLabel
			// 
			this.selectedCollectionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.selectedCollectionLabel.Location = new System.Drawing.Point(30, 22);
			this.selectedCollectionLabel.Name = "selectedCollectionLabel";
			this.selectedCollectionLabel.Size = new System.Drawing.Size(156, 13);
			this.selectedCollectionLabel.TabIndex = 105;
			this.selectedCollectionLabel.Text = "Selected Collection.";
			// 
			// saveFilterPictureBox
			// 
			this.saveFilterPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("saveFilterPictureBox.Image")));
			this.saveFilterPictureBox.Location = new System.Drawing.Point(9, 4);
			this.saveFilterPictureBox.Name = "saveFilterPictureBox";
			this.saveFilterPictureBox.Size = new System.Drawing.Size(16, 16);
			this.saveFilterPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.saveFilterPictureBox.TabIndex = 104;
			this.saveFilterPictureBox.TabStop = false;
			// 
			// clearFilterLinkLabel
			// 
			this.clearFilterLinkLabel.AutoSize = true;
			this.clearFilterLinkLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clearFilterLinkLabel.LinkColor = System.Drawing.SystemColors.Desktop;
			this.clearFilterLinkLabel.Location = new System.Drawing.Point(31, 4);
			this.clearFilterLinkLabel.Name = "clearFilterLinkLabel";
			this.clearFilterLinkLabel.Size = new System.Drawing.Size(90, 13);
			this.clearFilterLinkLabel.TabIndex = 1;
			this.clearFilterLinkLabel.TabStop = true;
			this.clearFilterLinkLabel.Text = "Clear the filter";
			this.clearFilterLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.clearFilterLinkLabel_LinkClicked);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.emptyCollectionListLabel);
			this.panel1.Controls.Add(this.collectionListBox);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 92);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(195, 313);
			this.panel1.TabIndex = 110;
			// 
			// emptyCollectionListLabel
			// 
			this.emptyCollectionListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.emptyCollectionListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyCollectionListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyCollectionListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyCollectionListLabel.Location = new System.Drawing.Point(9, 17);
			this.emptyCollectionListLabel.Name = "emptyCollectionListLabel";
			this.emptyCollectionListLabel.Size = new System.Drawing.Size(170, 28);
			this.emptyCollectionListLabel.TabIndex = 111;
			this.emptyCollectionListLabel.Text = "No items to display in this list.";
			this.emptyCollectionListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyCollectionListLabel.UseMnemonic = false;
			this.emptyCollectionListLabel.Visible = false;
			// 
			// collectionListBox
			// 
			this.collectionListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.collectionListBox.ContextMenuStrip = this.contextMenuStrip;
			this.collectionListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.collectionListBox.FormattingEnabled = true;
			this.collectionListBox.IntegralHeight = false;
			this.collectionListBox.ItemHeight = 65;
			this.collectionListBox.Location = new System.Drawing.Point(8, 7);
			this.collectionListBox.Name = "collectionListBox";
			this.collectionListBox.Size = new System.Drawing.Size(178, 300);
			this.collectionListBox.TabIndex = 0;
			this.collectionListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.collectionListBox_DrawItem);
			this.collectionListBox.DoubleClick += new System.EventHandler(this.collectionListBox_DoubleClick);
			this.collectionListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.collectionListBox_KeyUp);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																							   this.clearMenuItem,
																							   this.toolStripMenuItem1,
																							   this.editMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.contextMenuStrip.ShowImageMargin = false;
			this.contextMenuStrip.Size = new System.Drawing.Size(77, 54);
			// 
			// clearMenuItem
			// 
			this.clearMenuItem.Name = "clearMenuItem";
			this.clearMenuItem.Size = new System.Drawing.Size(76, 22);
			this.clearMenuItem.Text = "Clear";
			this.clearMenuItem.Click += new System.EventHandler(this.clearMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(73, 6);
			// 
			// editMenuItem
			// 
			this.editMenuItem.Name = "editMenuItem";
			this.editMenuItem.Size = new System.Drawing.Size(76, 22);
			this.editMenuItem.Text = "Edit";
			this.editMenuItem.Click += new System.EventHandler(this.editMenuItem_Click);
			// 
			// CollectionListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.footerPanel);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Location = new System.Drawing.Point(30, 30);
			this.Name = "CollectionListControl";
			this.Size = new System.Drawing.Size(195, 445);
			this.headerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
			this.explorerBar.ResumeLayout(false);
			this.explorerBar.PerformLayout();
			this.footerPanel.ResumeLayout(false);
			this.footerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.saveFilterPictureBox)).EndInit();
			this.panel1.ResumeLayout(false);
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Setting the ID calls ToggleControls, which does nothing until Initialize has created the
		/// list.
		/// </summary>
		public int SelectedCollectionID 
		{
			get { return IDOfSeletedCollection; }
			set 
			{ 
				IDOfSeletedCollection = value; 
				ToggleControls();
			}		
		}

		/// <summary>
		/// -1 is the only value that means no collection; any other ID, including 0, counts as
		/// selected.
		/// </summary>
		public bool IsItemSelected 
		{
			get 
			{
				if (IDOfSeletedCollection == -1)
					return false;
				else 
					return true;
			}
		}

		public string NameOfSelectedCollection
		{
			get {return nameOfSelectedCollection;}			
		}
		/// <summary>
		/// -1 marks the unfiltered state and is the value pushed to the view on clearing.
		/// </summary>
		private int IDOfSeletedCollection = -1;
		private string nameOfSelectedCollection = string.Empty;
		public CollectionListControl()
		{

			InitializeComponent();			
		}

		private void collectionListBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (Helper.IsDesigning())
				return;			
			
			// Index -1 arrives when the list box paints with no items, so there is no row to read.
			if (e.Index == -1)
				return;
			
			if (listOfCollections == null)
				return;

			if (listOfCollections.Count < 1)
				return;			
						
			try
			{				
				// Highlight colours are used only when the row is selected and the list box also
				// has focus; a selected row in an unfocused list keeps the standard colours.
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected	&& collectionListBox.Focused)
				{
					//Let's draw the colours based on whether the item is selected
					//and the list has the focus.
					normalFontColor = SystemColors.HighlightText;
					descriptionFontColor = SystemColors.HighlightText;
					highlightFontColor = SystemColors.HighlightText;
				}
				else
				{
					//Standard colours.
					normalFontColor = SystemColors.WindowText;
					descriptionFontColor = SystemColors.Desktop;
					highlightFontColor = SystemColors.ControlDarkDark;
				}
				e.DrawBackground();
				e.DrawFocusRectangle();

				//Let's fill the rectangle with the appropriate brush.
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected	&& collectionListBox.Focused)
					e.Graphics.FillRectangle(highlightBrush ,e.Bounds);
				else
					if (e.Index % 2 == 1)
					e.Graphics.FillRectangle(alternateRowBrush, e.Bounds);
				else
					e.Graphics.FillRectangle(windowBrush, e.Bounds);

				DrawList(e);
			}
			finally
			{
			}
		}		

		/// <summary>
		/// A double-click starts the permission check and confirmation in SelectItem.
		/// </summary>
		private void collectionListBox_DoubleClick(object sender, System.EventArgs e)
		{
			if (Helper.IsDesigning())
				return;

			if (listOfCollections.Count < 1)
				return;

			SelectItem();
		}

		private void collectionListBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (Helper.IsDesigning())
				return;
			
			// Delete triggers a full reload of the list through the overridden Refresh.
			if (e.KeyCode == Keys.Delete)
				Refresh();			
		}

		private void clearMenuItem_Click(object sender, System.EventArgs e)
		{
			DeSelectItem();
		}

		private void editMenuItem_Click(object sender, System.EventArgs e)
		{
			EditCollection();			
		}

		private void clearFilterLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			DeSelectItem();
		}

		private void editCollecctionsLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			EditCollections();
		}

		/// <summary>
		/// Order matters here: the ID is read from the view before the list lookup, so the name
		/// filter can be restored for a collection that was already filtered. If the ID is not
		/// found, FindRow returns -1 and the name stays empty.
		/// </summary>
		public void Initialize(CollectionView2 viewOfCollection)
		{
			try
			{
				UI.ShowBusy(true);			
				listOfCollections = new CollectionList();
				collectionView = viewOfCollection;
				IDOfSeletedCollection = collectionView.CollectionID;

				//Let's bind to the selected collection.
				if (IDOfSeletedCollection != -1)
				{
					//Find the row.
					int selectedRow = listOfCollections.FindRow("ID", IDOfSeletedCollection);

					if (selectedRow != -1)
					{
						nameOfSelectedCollection = listOfCollections.GetFieldAsString(selectedRow, "Name");
						collectionView.NameOfCollectionFilter = nameOfSelectedCollection;
					}
				}
				
				//Fetch all the thumbnails for the collections.
				listOfCollections.FetchAllThumbnails();
				collectionListBox.ItemHeight = 60;			
				regularFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
				boldFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
				highlightBrush = new SolidBrush(System.Drawing.SystemColors.Highlight);
				alternateRowBrush = new SolidBrush(Helper.GetAppColour("ALTERNATEGRIDROW"));
				windowBrush = new SolidBrush(System.Drawing.SystemColors.Window);
				// Binding comes after the brushes and fonts exist, because binding can raise
				// DrawItem, which DrawList needs them for.
				UI.BindToControl(listOfCollections, "Name", collectionListBox);
				ToggleControls();
			}	
			finally
			{
				UI.ShowBusy(false);
			}		
		}		

		/// <summary>
		/// Row layout, traced for a 40-pixel-wide thumbnail: textBufferY becomes 40, so the text
		/// starts at Left+50 and Top+4. On a 195-pixel control with Left 0, the width is 145. With
		/// a bold-font capacity of 20 characters, the name is trimmed to 16 and the description to
		/// 36.
		/// </summary>
		private void DrawList(DrawItemEventArgs e)
		{		
			if (Helper.IsDesigning())
				return;

			try
			{
				SizeF stringSize = new SizeF(0, 0);
				string text =string.Empty;
				string description = string.Empty;
				int textBufferX = 4;
				int textBufferY = 5;
				int maxCharactersCount = 0;

				//Get the thumbnailImage.	
				thumbnailOfCollection = listOfCollections.GetThubnailOfCollection(e.Index);

				if (thumbnailOfCollection != null)
				{
					if (thumbnailOfCollection.Width == 40)
						textBufferX = 4;
					else
						textBufferX = 4;

					// Despite the name, textBufferY holds the thumbnail width and sets the
					// horizontal offset of the text.
					textBufferY = thumbnailOfCollection.Width;
				}

				//Calculate the available width.
				int width = (this.Width - (e.Bounds.Left + textBufferY + 10));

				//Get the string.
				text = listOfCollections.GetFieldAsString(e.Index, "Name");

				//Let's get the maximum count of characters that can be displayed
				//for the available width.
				maxCharactersCount = UI.GetMaxCountOfChars(e.Graphics, boldFont, width);

				//Trim off the text so that it stays within the bounds of the list.
				text = Helper.GetTrimmedString(text, maxCharactersCount - 4, true);

				//Draw the text.
				PointF textLocation = new PointF(e.Bounds.Left + textBufferY + 10, e.Bounds.Top + textBufferX);				
				using (SolidBrush textBrush = new SolidBrush(normalFontColor))
					e.Graphics.DrawString(text, boldFont, textBrush, textLocation);

				int factor = 1;
				
				if (thumbnailOfCollection != null)
					factor = 2;
				else
					factor = 2;

				description = listOfCollections.GetFieldAsString(e.Index, "Description");
				
				//Trim the text so that it stays within the bounds of the list.
				//We are doubling everything up since we want the description to wrap around
				//to the next line.
				description = Helper.GetTrimmedString(description, maxCharactersCount * factor - 4, true);

				// The description box starts 20 pixels below the name, is 45 pixels narrower than
				// the available width, and is two regular-font lines tall, so longer text wraps
				// onto a second line.
				Rectangle descriptionLocation = new Rectangle(e.Bounds.Left + textBufferY + 10, e.Bounds.Top + textBufferX + 20,
					width - 45, regularFont.Height * factor);
				
				using (SolidBrush descriptionBrush = new SolidBrush(descriptionFontColor))
					e.Graphics.DrawString(description, regularFont, descriptionBrush, descriptionLocation);
								
				if (thumbnailOfCollection != null)
				{
					e.Graphics.DrawImage(thumbnailOfCollection, e.Bounds.Left + 5, e.Bounds.Top + textBufferX,
						thumbnailOfCollection.Width, thumbnailOfCollection.Height);
				}
			}
			finally
			{
			}
		}
	
		/// <summary>
		/// The ID is taken from the list's current row and checked against the collections the
		/// current membership role may view. Only after the user agrees is the name, then the ID,
		/// pushed to the view.
		/// </summary>
		private void SelectItem()
		{
			if (Helper.IsDesigning())
				return;

			//Let's set the id of the collection.
			int idOfCollection = UI.GetIDColumnForBoundList(collectionListBox);

			if (!Security.MembershipRole.ListOfCollectionsForMembershipRole.IsCollectionIDInList(idOfCollection))
			{
				//Oops. This isn't the collection we can view.
				UI.ShowErrorDialog(ERROR_CANNOTFILTER);
			}
			else
			{			
				//Let's get the name of the collection.
				string nameOfCollection = UI.GetColumnValueForBoundList(collectionListBox, "Name").ToString();

				//Display a message asking the user to see if he wants to apply a filter.
				string message = string.Format(QUERY_APPLYFILTER, nameOfCollection);
				DialogResult result = UI.ShowQueryDialog(message);

				// Answering No leaves the view's filter unchanged.
				if (result == DialogResult.No)
					return;

				IDOfSeletedCollection = idOfCollection;
				nameOfSelectedCollection = nameOfCollection;
				UI.ShowBusy(true);
				collectionView.NameOfCollectionFilter = nameOfSelectedCollection;
				collectionView.CollectionID = IDOfSeletedCollection;
				UI.ShowBusy(false);
				ToggleControls();
			}
		}

		/// <summary>
		/// Public entry point for other code to drop the filter; it runs the same path as the Clear
		/// menu item and the link.
		/// </summary>
		public void Clear()
		{
			DeSelectItem();
		}

		/// <summary>
		/// Resets both fields to their unselected values and pushes them to the view: the name
		/// filter first, then ID -1.
		/// </summary>
		private void DeSelectItem()
		{
			if (Helper.IsDesigning())
				return;
			
			IDOfSeletedCollection = -1;
			nameOfSelectedCollection = string.Empty;
			UI.ShowBusy(true);
			collectionView.NameOfCollectionFilter = string.Empty;
			collectionView.CollectionID = IDOfSeletedCollection;
 			UI.ShowBusy(false);
			ToggleControls();              
		}

		/// <summary>
		/// Routes the base Refresh to the reload below, so any caller of Refresh reloads the
		/// collections instead of only repainting.
		/// </summary>
		public override void Refresh()
		{
			Refresh(true);
		}

		/// <summary>
		/// Repaints the rows without reloading data.
		/// </summary>
		public void RedrawList()
		{
			if (Helper.IsDesigning())
				return;

			collectionListBox.Invalidate();
		}

		private void Refresh(bool fullRefresh)
		{
			if (Helper.IsDesigning())
				return;

			try		
			{
				UI.ShowBusy(true);
				// EndUpdate and ShowBusy(false) sit in finally, so the list box is not left
				// suspended if the reload throws.
				collectionListBox.BeginUpdate();				
				listOfCollections.Refresh();			
				ToggleControls();
			}
			finally
			{
				collectionListBox.EndUpdate();
				UI.ShowBusy(false);
			}		
		}	

		/// <summary>
		/// Requires a highlighted row, and the highlighted row's ID is the one edited; the stored
		/// selection ID is left as is. IDs below 1, including -1, open no form.
		/// </summary>
		private void EditCollection()
		{
			if (listOfCollections == null || collectionListBox.SelectedItem == null)
				return;

			//Get the ID of the selected collection.
			int idOfCollection = UI.GetIDColumnForBoundList(collectionListBox);
			if (idOfCollection < 1)
				return;

			CollectionDetailForm form = new CollectionDetailForm(idOfCollection);
		
			try
			{
				if (form.ShowDialog() == DialogResult.OK)
					Refresh(true);
			}
					
			finally
			{
				// The modal form is disposed whether it returns OK or throws.
				if (form != null)
					form.Dispose();
			}
		}

		private void EditCollections()
		{
			//If the list hasn't been loaded, we don't show the edit dialog.
			if (this.listOfCollections == null)
				return;

			// The current selection ID is passed on as is, which may be -1 when nothing is
			// filtered.
			CollectionListForm form = new CollectionListForm(this.IDOfSeletedCollection);
		
			try
			{
				if (form.ShowDialog() == DialogResult.OK)
					Refresh(true);
			}
					
			finally
			{
				if (form != null)
					form.Dispose();
			}
		}

		/// <summary>
		/// Footer layout swaps with the selection. When a collection is selected, the label takes
		/// the top row (31,4) and the clear link moves to (30,22). When none is selected, the link
		/// moves up to the top row and the label is hidden.
		/// </summary>
		private void ToggleControls()
		{
			if (Helper.IsDesigning())
				return;

			if (listOfCollections == null)
				return;

			//Clear Filter.
			if (IsItemSelected)
			{
				selectedCollectionLabel.Text = string.Format(TEXT_SELECTEDCOLLECTION, this.nameOfSelectedCollection);
				selectedCollectionLabel.Location = new Point(31, 4);
				selectedCollectionLabel.Visible = true;
				clearFilterLinkLabel.Location = new Point(30, 22);
				// Items[0] is clearMenuItem, the first entry added to the context menu.
				contextMenuStrip.Items[0].Enabled = true;
			}
			else
			{
				selectedCollectionLabel.Text = string.Empty;
				clearFilterLinkLabel.Location = new Point(31, 4);
				selectedCollectionLabel.Visible = false;
				contextMenuStrip.Items[0].Enabled = false;
			}

			//List.
			if (listOfCollections.Count < 1)
			{
				emptyCollectionListLabel.Visible = true;
				collectionListBox.Enabled = false;
				clearFilterLinkLabel.Enabled = false;
			}
			else
			{				
				// FindRow returns -1 when the ID is not in the list, and a ListBox SelectedIndex
				// of -1 clears the highlight.
				collectionListBox.SelectedIndex = listOfCollections.FindRow("ID", IDOfSeletedCollection);
				collectionListBox.Focus();
				emptyCollectionListLabel.Visible = false;
				collectionListBox.Enabled = true;
				
				// The clear link is enabled only when the list has rows and a collection ID is
				// stored.
				if (IDOfSeletedCollection == -1)
					clearFilterLinkLabel.Enabled = false;
				else
					clearFilterLinkLabel.Enabled = true;
			}					
		}
	}
}
