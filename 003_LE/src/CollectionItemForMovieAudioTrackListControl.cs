/*
 * Shows the audio tracks linked to one collection item in a grid, and lets the user add, edit or
 * remove them from the toolbar buttons, the context menu, a double-click or the Insert, Return and
 * Delete keys. Initialize must run first: it stores the AudioTrackLinkList that New, Edit, Remove
 * and Refresh all read, and binds the grid to that list's DataSet. Every action that changes data
 * ends in Refresh, which reloads the list, reselects the row held in IDOfSeletedRow and updates
 * the labels and the Remove button. Setting IsDesigning switches the panel off and unbinds the
 * grid, and clearing it restores both.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LE
{
	public class CollectionItemForMovieAudioTrackListControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// When true, the buttons and the grid are disabled and the grid is unbound. It is changed
		/// only through IsDesigning, so that toggleDesigningState runs.
		/// </summary>
		private bool isDesigning = false;

		private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
		private System.Windows.Forms.Label countOfItemsLabel;
		private System.Windows.Forms.Label audioTracksLabel;
		private System.Windows.Forms.Panel div1Panel;
		private Janus.Windows.EditControls.UIButton removeButton;
		private Janus.Windows.EditControls.UIButton addButton;
		private Janus.Windows.GridEX.GridEX audioTrackListGrid;
		private System.Windows.Forms.Label emptyListLabel;
		private	ContextMenu					contextMenu;
		private	MenuItem					addContentItemList;
		private	MenuItem					menuItem1;
		private	MenuItem					editContentItemList;
		private	MenuItem					menuItem4;
		private	MenuItem					removeContentItemList;
		/// <summary>
		/// Blocks New, Edit and Remove when true, but disables no control.
		/// </summary>
		private bool disabled;

		private AudioTrackLinkList listOfAudioTracks;
		/// <summary>
		/// ID of the track row to reselect after Refresh. New sets it to the added link's ID, and
		/// Remove sets it to the row being removed.
		/// </summary>
		private int IDOfSeletedRow;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			UI.ClearDataBindings(this);

			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionItemForMovieAudioTrackListControl));
			Janus.Windows.GridEX.GridEXLayout audioTrackListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
			this.countOfItemsLabel = new System.Windows.Forms.Label();
			this.audioTracksLabel = new System.Windows.Forms.Label();
			this.div1Panel = new System.Windows.Forms.Panel();
			this.removeButton = new Janus.Windows.EditControls.UIButton();
			this.addButton = new Janus.Windows.EditControls.UIButton();
			this.audioTrackListGrid = new Janus.Windows.GridEX.GridEX();
			this.emptyListLabel = new System.Windows.Forms.Label();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.addContentItemList = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.editContentItemList = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.removeContentItemList = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
			this.explorerBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.audioTrackListGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// explorerBar
			// 
			this.explorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
			this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(237)), ((System.Byte)(224)));
			this.explorerBar.Controls.Add(this.countOfItemsLabel);
			this.explorerBar.Controls.Add(this.audioTracksLabel);
			this.explorerBar.Controls.Add(this.div1Panel);
			this.explorerBar.Controls.Add(this.removeButton);
			this.explorerBar.Controls.Add(this.addButton);
			this.explorerBar.Location = new System.Drawing.Point(3, 3);
			this.explorerBar.Name = "explorerBar";
			this.explorerBar.Size = new System.Drawing.Size(255, 31);
			this.explorerBar.TabIndex = 108;
			this.explorerBar.ThemedAreas = ((Janus.Windows.ExplorerBar.ThemedArea)(Janus.Windows.ExplorerBar.ThemedArea.None));
			this.explorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Outlook;
			// 
			// countOfItemsLabel
			// 
			this.countOfItemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.countOfItemsLabel.BackColor = System.Drawing.Color.Transparent;
			this.countOfItemsLabel.Location = new System.Drawing.Point(173, 9);
			this.countOfItemsLabel.Name = "countOfItemsLabel";
			this.countOfItemsLabel.Size = new System.Drawing.Size(66, 13);
			this.countOfItemsLabel.TabIndex = 32;
			this.countOfItemsLabel.Text = "x items.";
			this.countOfItemsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// audioTracksLabel
			// 
			this.audioTracksLabel.BackColor = System.Drawing.Color.Transparent;
			this.audioTracksLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.audioTracksLabel.Location = new System.Drawing.Point(89, 9);
			this.audioTracksLabel.Name = "audioTracksLabel";
			this.audioTracksLabel.Size = new System.Drawing.Size(85, 13);
			this.audioTracksLabel.TabIndex = 31;
			this.audioTracksLabel.Text = "Audio Tracks";
			// 
			// div1Panel
			// 
			this.div1Panel.BackColor = System.Drawing.SystemColors.ButtonShadow;
			this.div1Panel.Location = new System.Drawing.Point(85, 9);
			this.div1Panel.Name = "div1Panel";
			this.div1Panel.Size = new System.Drawing.Size(1, 14);
			this.div1Panel.TabIndex = 30;
			// 
			// removeButton
			// 
			this.removeButton.Image = ((System.Drawing.Image)(resources.GetObject("removeButton.Image")));
			this.removeButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.removeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.removeButton.Location = new System.Drawing.Point(45, 4);
			this.removeButton.Name = "removeButton";
			this.removeButton.ShowFocusRectangle = false;
			this.removeButton.Size = new System.Drawing.Size(30, 24);
			this.removeButton.TabIndex = 1;
			this.removeButton.ToolTipText = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// addButton
			// 
			this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("addButton.Image")));
			this.addButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.addButton.ImageSize = new System.Drawing.Size(24, 24);
			this.addButton.Location = new System.Drawing.Point(8, 4);
			this.addButton.Name = "addButton";
			this.addButton.ShowFocusRectangle = false;
			this.addButton.Size = new System.Drawing.Size(30, 24);
			this.addButton.TabIndex = 0;
			this.addButton.ToolTipText = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// audioTrackListGrid
			// 
			this.audioTrackListGrid.AllowColumnDrag = false;
			this.audioTrackListGrid.AllowDrop = true;
			this.audioTrackListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.audioTrackListGrid.ColumnAutoResize = true;
			audioTrackListGrid_DesignTimeLayout.LayoutString = resources.GetString("audioTrackListGrid_DesignTimeLayout.LayoutString");
			this.audioTrackListGrid.DesignTimeLayout = audioTrackListGrid_DesignTimeLayout;
			this.audioTrackListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.audioTrackListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.audioTrackListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.audioTrackListGrid.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.audioTrackListGrid.GridLines = Janus.Windows.GridEX.GridLines.Vertical;
			this.audioTrackListGrid.GroupByBoxVisible = false;
			this.audioTrackListGrid.Location = new System.Drawing.Point(3, 35);
			this.audioTrackListGrid.Name = "audioTrackListGrid";
			this.audioTrackListGrid.Size = new System.Drawing.Size(255, 104);
			this.audioTrackListGrid.TabIndex = 109;
			this.audioTrackListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
			this.audioTrackListGrid.DoubleClick += new System.EventHandler(this.audioTrackListGrid_DoubleClick);
			this.audioTrackListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.audioTrackListGrid_KeyUp);
			// 
			// emptyListLabel
			// 
			this.emptyListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.emptyListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyListLabel.Location = new System.Drawing.Point(7, 67);
			this.emptyListLabel.Name = "emptyListLabel";
			this.emptyListLabel.Size = new System.Drawing.Size(244, 17);
			this.emptyListLabel.TabIndex = 110;
			this.emptyListLabel.Text = "No items to display in this list.";
			this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyListLabel.UseMnemonic = false;
			this.emptyListLabel.Visible = false;
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.addContentItemList,
			this.menuItem1,
			this.editContentItemList,
			this.menuItem4,
			this.removeContentItemList});
			// 
			// addContentItemList
			// 
			this.addContentItemList.Index = 0;
			this.addContentItemList.Text = "Add";
			this.addContentItemList.Click += new System.EventHandler(this.addButton_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// editContentItemList
			// 
			this.editContentItemList.Index = 2;
			this.editContentItemList.Text = "Edit";
			this.editContentItemList.Click += new System.EventHandler(this.audioTrackListGrid_DoubleClick);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 3;
			this.menuItem4.Text = "-";
			// 
			// removeContentItemList
			// 
			this.removeContentItemList.Index = 4;
			this.removeContentItemList.Text = "Remove";
			this.removeContentItemList.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// CollectionItemForMovieAudioTrackListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.emptyListLabel);
			this.Controls.Add(this.audioTrackListGrid);
			this.Controls.Add(this.explorerBar);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "CollectionItemForMovieAudioTrackListControl";
			this.Size = new System.Drawing.Size(261, 142);
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
			this.explorerBar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.audioTrackListGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region Accessor functions
		public bool IsDesigning
		{
			get { return isDesigning; }
			set 
			{ 
				isDesigning = value;
				toggleDesigningState();
			}
		}
		public bool Disabled
		{
			get { return disabled; }
			set { disabled = value; }
		}
		#endregion

		public CollectionItemForMovieAudioTrackListControl()
		{
			InitializeComponent();
		}

		#region Event handlers
		/// <summary>
		/// Also wired to the context menu's Add item, just as the Remove and double-click handlers
		/// serve the Remove and Edit items.
		/// </summary>
		private void addButton_Click(object sender, System.EventArgs e)
		{
			New();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		private void audioTrackListGrid_DoubleClick(object sender, System.EventArgs e)
		{
			Edit();
		}

		private void audioTrackListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Each key is tested separately, but a single KeyUp carries only one key code, so at
			// most one action runs.
			if (e.KeyCode == Keys.Insert)
				New();
			if (e.KeyCode == Keys.Return)
				Edit();
			if (e.KeyCode == Keys.Delete)
				Remove();
		}
		#endregion
		#region Public methods

		public void Initialize(AudioTrackLinkList audioTrackList)
		{
			if (Helper.IsVista())
				explorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();

			audioTrackListGrid.ContextMenu = contextMenu;

			listOfAudioTracks = audioTrackList;
			audioTrackListGrid.SetDataBinding(listOfAudioTracks.DataSet, "");
			
			ToggleControls();
		}

		public override void Refresh()
		{
			try
			{
				UI.ShowBusy(true);

				listOfAudioTracks.Refresh();
				UI.SelectGridRowIndexByID(audioTrackListGrid, IDOfSeletedRow);

				if (IDOfSeletedRow != -1)
					audioTrackListGrid.Focus();

				ToggleControls();
			}
			finally
			{
				// In finally so that the busy indicator is cleared even if reloading throws.
				UI.ShowBusy(false);
			}
		}

		private void ToggleControls()
		{
			if (listOfAudioTracks == null)
				return;

			// For example, 3 tracks show 3 followed by ITEMS_COUNT and enable Remove. 0 tracks
			// show ITEMS_EMPTY, disable Remove and show the empty-list label over the grid.
			if (listOfAudioTracks.Count < 1)
			{
				countOfItemsLabel.Text = Constants.ITEMS_EMPTY;
				removeButton.Enabled = false;
				emptyListLabel.Visible = true;
			}
			else
			{
				countOfItemsLabel.Text = listOfAudioTracks.Count + Constants.ITEMS_COUNT;
				emptyListLabel.Visible = false;
				removeButton.Enabled = true;
			}
		}

		public void toggleDesigningState()
		{
			if (isDesigning)
			{
				addButton.Enabled = false;
				removeButton.Enabled = false;
				countOfItemsLabel.Text = String.Empty;
				countOfItemsLabel.Enabled = false;
				audioTrackListGrid.Enabled = false;
				audioTrackListGrid.SetDataBinding(null, "");
			}
			else
			{
				addButton.Enabled = true;
				removeButton.Enabled = true;
				countOfItemsLabel.Enabled = true;
				// Runs after Remove was enabled above, so an empty list turns it off again.
				ToggleControls();
				audioTrackListGrid.Enabled = true;
				
				// Rebinds only when the grid was unbound while designing and Initialize has
				// already supplied a list.
				if (listOfAudioTracks != null && audioTrackListGrid.DataSource == null)
					audioTrackListGrid.SetDataBinding(listOfAudioTracks.DataSet, "");
			}
		}

		#endregion

		private void New()
		{
			if (disabled)
				return;

			Media mediaType = new Media("ALL");
			using (CodeListForm signatureClassForm = new CodeListForm(Code.CodeTypes.AudioFormat
								, -1
								, mediaType))
			{
				if (signatureClassForm.ShowDialog() == DialogResult.OK)
				{
					// The link is built from the collection item and the audio format picked in
					// the dialog. Only its ID is kept, so Refresh can select it.
					using (AudioTrackLink audioTrack = new AudioTrackLink(listOfAudioTracks.CollectionItemID
								, signatureClassForm.SelectedRowID))
					{
						IDOfSeletedRow = audioTrack.ID;
					}
					Refresh();
				}
			}
		}

		private void Edit()
		{
			if (disabled)
				return;

			if (listOfAudioTracks.Count < 1)
				return;

			// Reads the format ID, not the link ID, so the dialog opens on the audio format code
			// itself rather than on the track link.
			object IDOfSelectedContentItemSignatureTitle = 
						UI.GetColumnValueForBoundList(audioTrackListGrid, "AudioFormatID");

			if (IDOfSelectedContentItemSignatureTitle == null)
				return;

			int IDOfSelectedRow = Convert.ToInt32(IDOfSelectedContentItemSignatureTitle);

			if (IDOfSelectedRow != -1)
			{
				Media mediaType = new Media("ALL");
				using (CodeListForm signatureClassForm = new CodeListForm(Code.CodeTypes.AudioFormat
																	, IDOfSelectedRow
																	, mediaType))
				{
					if (signatureClassForm.ShowDialog() == DialogResult.OK)
						Refresh();
				}
			}
		}

		private void Remove()
		{
			if (disabled)
				return;

			if (listOfAudioTracks.Count < 1)
				return;

			IDOfSeletedRow = UI.GetIDColumnForBoundList(audioTrackListGrid);

			if (IDOfSeletedRow != -1)
			{
				if (UI.ShowQueryDialog("Would you like to remove this track?") == DialogResult.Yes)
				{
					if (listOfAudioTracks.Remove(IDOfSeletedRow))
						Refresh();
				}
			}
		}
	}
}
