/*
 * Shows the characters of one media type in an owner-drawn list box that is bound to a
 * CharacterList. The media type bar, the alpha bar, and the search, sort and size bar raise events
 * that lead into Refresh, Sort, Find or RedrawList. Refresh copies the current filters into the
 * list, reloads it, and then ToggleControls reselects the row whose ID is held in IDOfSeletedRow.
 * Add, Edit and Remove update that ID before they do a full refresh, so the selection follows the
 * row that changed. Fonts and brushes made in Initialize are shared by the draw code and released
 * in Dispose.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace LE
{
	public class CharacterListForm : Form
	{
		/// <summary>
		/// Only used by Initialize to tick the sort command whose text matches; it does not set the
		/// list's SortField.
		/// </summary>
		private const string				LIST_DEFAULTSORTORDER = "Last Name";

		CharacterList						listOfCharacters;
		/// <summary>
		/// Used to build the list and to set up the media type bar; later refreshes read the media
		/// from the bar instead.
		/// </summary>
		Media								typeOfMedia;
		/// <summary>
		/// Overwritten for each row drawn in the largest size; Dispose releases whichever image is
		/// held here at that time.
		/// </summary>
		Image								thumbnailOfCharacter;

		Font								regularFont;
		Font								boldFont;
		/// <summary>
		/// Both colours are reset for every item in characterListBox_DrawItem before DrawList reads
		/// them.
		/// </summary>
		Color								normalFontColor;
		Color								highlightFontColor;
		Brush								highlightBrush;
		Brush								alternateRowBrush;
		Brush								windowBrush;
		bool								closeOnDoubleClick;
		/// <summary>
		/// ID of the row to select after each refresh and the value returned through ID; it is set
		/// by the constructor, Add, Edit, Remove and Close.
		/// </summary>
		int									IDOfSeletedRow;
		bool								allowMediaTypeChange = false;
		private System.ComponentModel.IContainer components = null;

		#region Code for form control variables
		private System.Windows.Forms.Panel headerPanel;
		private MedaTypeBarControl medaTypeBarControl;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label characterHeader2Label;
		public System.Windows.Forms.Label characterHeaderLabel;
		private System.Windows.Forms.PictureBox characterPictureBox;
		private ListViewBarControl listViewBarControl;
		#endregion

		private System.Windows.Forms.Label emptyListLabel;
		private System.Windows.Forms.ListBox characterListBox;
        private AlphaBarControl alphaBarControl;
        private System.Windows.Forms.Button doneButton;
        private System.Windows.Forms.GroupBox div1Box;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Button editButton;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.ContextMenu contextMenu;
        private System.Windows.Forms.MenuItem artistListAdd;
        private System.Windows.Forms.MenuItem artistListEdit;
        private System.Windows.Forms.MenuItem artistListRemove;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIContextMenu sortContextMenu;
        private Janus.Windows.UI.CommandBars.UICommand sortCodeContextMenu;
        private Janus.Windows.UI.CommandBars.UICommand sortLastNameContextMenu;
        private Janus.Windows.UI.CommandBars.UICommand sortCodeContextMenu1;
        private Janus.Windows.UI.CommandBars.UICommand sortLastNameContextMenu1;


		public bool CloseOnDoubleClick
		{
			get { return closeOnDoubleClick; }
			set { closeOnDoubleClick = value; }
		}

		public int ID
		{
			get { return IDOfSeletedRow; }
		}

		/// <summary>
		/// Ignored at design time; otherwise ToggleControls passes the new value to the media type
		/// bar at once.
		/// </summary>
		public bool AllowMediaTypeChange
		{
			set
			{
				if (Helper.IsDesigning() == true)
					return;

				allowMediaTypeChange = value;
				ToggleControls();
			}
		}





		/// <summary>
		/// The fields are set before Initialize runs, because Initialize builds the list from
		/// typeOfMedia and ToggleControls selects the row whose ID matches.
		/// </summary>
		public CharacterListForm(int ID, Media mediaType)
		{
			if (mediaType == null)
			{
				ArgumentNullException exception = Log.ArgumentNullException(this.GetType(), MethodInfo.GetCurrentMethod(), "mediaType");
				throw exception;
			}


			typeOfMedia = mediaType;
			IDOfSeletedRow = ID;

			InitializeComponent();
			Initialize();
		}

		/// <summary>
		/// Picks text colours and a background for one row, then hands off to DrawList. For
		/// example, unselected row 3 is odd, so it gets the alternate brush, and row 4 gets the
		/// window brush.
		/// </summary>
		private void characterListBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			try
			{
				if (e.Index == -1)
					return;

				if (listOfCharacters.Count < 1)
					return;


				// A selected row uses highlight colours only while the list has focus; without
				// focus it is drawn like any other row.
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && characterListBox.Focused == true)
				{
					normalFontColor = SystemColors.HighlightText;
					highlightFontColor = SystemColors.HighlightText;
				}
				else
				{
					normalFontColor = SystemColors.WindowText;
					highlightFontColor = SystemColors.ControlDarkDark;
				}

				
				// The fills below paint over this default background.
				e.DrawBackground();
				e.DrawFocusRectangle();
				
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && characterListBox.Focused == true)
					e.Graphics.FillRectangle(highlightBrush, e.Bounds);
				else if (e.Index % 2 == 1)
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
		/// closeOnDoubleClick starts as true in Initialize, so by default a double-click returns
		/// the selected character; otherwise it opens the editor.
		/// </summary>
		private void characterListBox_DoubleClick(object sender, System.EventArgs e)
		{
			if (closeOnDoubleClick == true)
				Close();
			else
				Edit();
		}

		/// <summary>
		/// Paired with EndUpdate in ResizeEnd, so the list does not repaint while the form is being
		/// dragged.
		/// </summary>
		private void CharacterListForm_ResizeBegin(object sender, System.EventArgs e)
		{
			characterListBox.BeginUpdate();
		}

		private void CharacterListForm_ResizeEnd(object sender, System.EventArgs e)
		{
			characterListBox.EndUpdate();
		}

		/// <summary>
		/// The command text ("Code" or "Last Name") goes to Sort, which turns it into a field name.
		/// </summary>
		private void sortContextMenu_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			Sort(e.Command.Text);
		}

		private void artistListAdd_Click(object sender, System.EventArgs e)
		{
			Add();
		}

		private void artistListEdit_Click(object sender, System.EventArgs e)
		{
			Edit();
		}

		private void artistListRemove_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		/// <summary>
		/// Handled on key release: Delete removes the selected character and Insert adds a new one.
		/// </summary>
		private void characterListBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
				Remove();

			if (e.KeyCode == Keys.Insert)
				Add();
		}














		/// <summary>
		/// The finally block turns off the busy state even if a setup step throws.
		/// </summary>
		private void Initialize()
		{
			try
			{
				UI.ShowBusy(true);


				this.Text					 = "List of Characters";
				closeOnDoubleClick			 = true;

				listOfCharacters			 = new CharacterList(typeOfMedia);
				// Data that arrives later only invalidates the list box, so rows are redrawn once
				// the fetch completes.
				listOfCharacters.OnAsyncFetchCompleteEvent	+= new AsyncDataObject.OnAsyncFetchCompleteDelegate(RedrawList);

				medaTypeBarControl.Initialize(typeOfMedia);
				medaTypeBarControl.OnMediaTypeChangedEvent += new MedaTypeBarControl.OnMediaTypeChangedDelegate(Refresh);

				alphaBarControl.Initialize(AlphaBarControl.AlphaGroups.ALL);
                alphaBarControl.OnAlphaGroupChangedEvent	+= new AlphaBarControl.OnAlphaGroupChangedDelegate(RefreshAlphaGroup);


				listViewBarControl.AttachSuggestionList(Setting.User.ListOfCharacterSuggestions.GetListAsSuggestionCollection());
				listViewBarControl.AttachSortingContextMenu(sortContextMenu);
				listViewBarControl.OnFindButtonClickedEvent		+= new ListViewBarControl.OnFindButtonClickedDelegate(Find);
				listViewBarControl.OnTrackBarChangedEvent		+= new ListViewBarControl.OnTrackBarChangedDelegate(RedrawList);

				// Only ticks the matching menu command; -1 means no command has that text.
				int item = UI.GetContextMenuItemByText(sortContextMenu, LIST_DEFAULTSORTORDER.ToString());
				if (item != -1)
					sortContextMenu.Commands[item].Checked = Janus.Windows.UI.InheritableBoolean.True;


				regularFont					 = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
				boldFont					 = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
				highlightBrush				 = new SolidBrush(SystemColors.Highlight);
				alternateRowBrush			 = new SolidBrush(Helper.GetAppColour("ALTERNATEGRIDROW"));
				windowBrush					 = new SolidBrush(SystemColors.Window);

				characterListBox.ContextMenu = contextMenu;


				// Binds the list box to the list's LastName field, but the rows are painted by
				// DrawList rather than from this text.
				UI.BindToControl(listOfCharacters, "LastName", characterListBox);

				ToggleControls();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Draws one row in the style chosen by the trackbar: 0 is compact with a regular name, 1
		/// is medium with a bold name, and 2 is large with a thumbnail, a bold name and the code
		/// below it.
		/// </summary>
		private void DrawList(System.Windows.Forms.DrawItemEventArgs e)
		{
			Brush normalTextBrush = new SolidBrush(this.normalFontColor);
			Brush highlightTextBrush = new SolidBrush(highlightFontColor);
			try
			{
				SizeF			stringSize = new SizeF(0,0);
				int				trackBarValue = listViewBarControl.TrackBarValue;
				string			temp = "";
				string			columnValue = "";

				Rectangle		recT;
				Rectangle		recS;
				int				left;
				int				top;





				// Set the height of the rows
				if (trackBarValue == 0)
					characterListBox.ItemHeight = 20;

				// The row height is set during drawing; trackbar values outside 0 to 2 leave it
				// unchanged.
				if (trackBarValue == 1)
					characterListBox.ItemHeight = 33;

				if (trackBarValue == 2)
					characterListBox.ItemHeight = 70;





				// DRAW FONTS
				if (trackBarValue == 0 || trackBarValue == 1)
				{
					// DRAW THE ID OF THE CHARACTER
					columnValue = listOfCharacters.GetFieldAsString(e.Index, "Code");
					if (columnValue != "")
					{
						// The name rectangle starts after the measured width of the code. For
						// example, if "A12:" measures 30 pixels, the name begins at Left + 32.
						recT = new System.Drawing.Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, e.Bounds.Right, e.Bounds.Top + 30);
						// The code is cut to 10 characters and a colon is added. In the large size
						// it is cut to 30 characters and has no colon.
						columnValue = Helper.GetTrimmedString(columnValue, 10, true) + ":";
						e.Graphics.DrawString(columnValue, this.regularFont, highlightTextBrush, recT);
						stringSize = e.Graphics.MeasureString(columnValue, this.regularFont);
					}


					// DRAW THE NAME OF THE CHARACTER
					recS = new System.Drawing.Rectangle(e.Bounds.Left + 2 + (int)stringSize.Width, e.Bounds.Top + 2, e.Bounds.Right, e.Bounds.Top + 30);

					// If the code is empty, stringSize stays 0 and the name starts at Left + 2.
					temp = listOfCharacters.GetFullName(e.Index);
					temp = Helper.GetTrimmedString(temp, 45, true);
					
					if (trackBarValue == 0)
						e.Graphics.DrawString(temp, this.regularFont, normalTextBrush, recS);
					
					if (trackBarValue == 1)
						e.Graphics.DrawString(temp, this.boldFont, normalTextBrush, recS);
				}



				
				if (trackBarValue == 1)
				{
					// DRAW THE ID OF THE CHARACTER
					columnValue = listOfCharacters.GetFieldAsString(e.Index, "Code");
					if (columnValue != "")
					{
						recT = new System.Drawing.Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, e.Bounds.Right, e.Bounds.Top + 30);
						columnValue = Helper.GetTrimmedString(columnValue, 10, true) + ":";
						e.Graphics.DrawString(columnValue, this.regularFont, highlightTextBrush, recT);
						stringSize = e.Graphics.MeasureString(columnValue, this.regularFont);
					}
				}




				// DRAW IMAGE
				if (trackBarValue == 2)
				{
					// A 40-pixel-wide image is placed at offset (24, 8); any other width goes at
					// (15, 11).
					thumbnailOfCharacter = listOfCharacters.GetThubnailOfCharacter(e.Index);
					
					if (thumbnailOfCharacter != null)
					{
						left = 0;
						top = 0;
						if (thumbnailOfCharacter.Width == 40)
						{
							left = 24;
							top = 8;
						}
						else
						{
							left = 15;
							top = 11;
						}
						e.Graphics.DrawImage(thumbnailOfCharacter, e.Bounds.Left + left, e.Bounds.Top + top, thumbnailOfCharacter.Width, thumbnailOfCharacter.Height);
					}
					
					// In the large size the name sits at x + 80, y + 10, cut to 30 characters, and
					// the code sits below it at y + 25.
					recS = new System.Drawing.Rectangle(e.Bounds.Left + 80, e.Bounds.Top + 10, e.Bounds.Right, e.Bounds.Top + 30);
					
					temp = listOfCharacters.GetFullName(e.Index);
					temp = Helper.GetTrimmedString(temp, 30, true);

					e.Graphics.DrawString(temp, this.boldFont, normalTextBrush, recS);



					// DRAW THE ID OF THE CHARACTER
					columnValue = listOfCharacters.GetFieldAsString(e.Index, "Code");
					if (columnValue != "")
					{
						recT = new System.Drawing.Rectangle(e.Bounds.Left + 80, e.Bounds.Top + 25, e.Bounds.Right, e.Bounds.Top + 45);
						columnValue = Helper.GetTrimmedString(columnValue, 30, true);
						e.Graphics.DrawString(columnValue, this.regularFont, highlightTextBrush, recT);
						stringSize = e.Graphics.MeasureString(columnValue, this.regularFont);
					}
				}
			}
			finally
			{
				normalTextBrush.Dispose();
				highlightTextBrush.Dispose();
			}
		}

		/// <summary>
		/// The parameterless override always does a full reload.
		/// </summary>
		public override void Refresh()
		{
			Refresh(true);
		}

		/// <summary>
		/// Only repaints; it does not refetch. Used for trackbar changes and for async fetch
		/// completion.
		/// </summary>
		public void RedrawList()
		{
			characterListBox.Invalidate();
		}

		/// <summary>
		/// When fullRefresh is false and the first alpha group has not changed, this returns
		/// without reloading; every call shown passes true. Otherwise it copies both alpha groups
		/// and the media type from the bars, reloads the list, and reselects the row by ID.
		/// </summary>
		private void Refresh(bool fullRefresh)
		{
			if (listOfCharacters.FirstAlphaGroup == alphaBarControl.FirstAlphaGroup && fullRefresh == false)
				return;


			try
			{
				UI.ShowBusy(true);
				characterListBox.BeginUpdate();

				listOfCharacters.FirstAlphaGroup = alphaBarControl.FirstAlphaGroup;
				listOfCharacters.SecondAlphaGroup = alphaBarControl.SecondAlphaGroup;
				listOfCharacters.MediaType = medaTypeBarControl.Media;
				listOfCharacters.Refresh();

				ToggleControls();
			}
			finally
			{
				characterListBox.EndUpdate();
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Skipped while the form is hidden, so alpha bar changes made before it is shown do not
		/// trigger a reload.
		/// </summary>
		private void RefreshAlphaGroup()
		{
			if (this.Visible == true)
				Refresh(true);
		}


		/// <summary>
		/// An empty list returns at once, leaving the sort checkmarks as they are. Otherwise only
		/// the command whose text matches is ticked, and spaces are removed to form the field name:
		/// "Last Name" becomes "LastName".
		/// </summary>
		private void Sort(string fieldName)
		{
			try
			{
				int item;

				if (listOfCharacters.Count < 1)
					return;

				characterListBox.BeginUpdate();
				UI.ShowBusy(true);

				UI.ClearContextMenuItemCheckmarks(sortContextMenu);
				item = UI.GetContextMenuItemByText(sortContextMenu, fieldName);
				if (item != -1)
					sortContextMenu.Commands[item].Checked = Janus.Windows.UI.InheritableBoolean.True;

				fieldName = fieldName.Replace(" ", "");
				listOfCharacters.SortField = fieldName;
				Refresh(true);

				ToggleControls();
			}
			finally
			{
				characterListBox.EndUpdate();
				UI.ShowBusy(false);
			}

		}

		/// <summary>
		/// Looks for the value in LastName first and then in Code. Only a match is saved as a
		/// suggestion and selected. The finally block also runs on the early return for an empty
		/// list.
		/// </summary>
		private void Find(string value)
		{
			try
			{
				int item;

				if (listOfCharacters.Count < 1)
					return;

				UI.ShowBusy(true);


				item = -1;
				item = listOfCharacters.FindRow("LastName", value);

				if (item == -1)
					item = listOfCharacters.FindRow("Code", value);

				if (item != -1)
				{
					Setting.User.ListOfCharacterSuggestions.Add(value);
					characterListBox.SelectedIndex = item;
					characterListBox.Focus();
				}
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// With an empty list, shows the empty label and disables the list, Edit and Remove.
		/// Otherwise it selects the row whose ID matches IDOfSeletedRow; if FindRow returns -1, no
		/// row is selected.
		/// </summary>
		private void ToggleControls()
		{
			if (this.allowMediaTypeChange == false)
				medaTypeBarControl.AllowMediaTypeChange = false;
			else
				medaTypeBarControl.AllowMediaTypeChange = true;

			if (listOfCharacters.Count < 1)
			{
				emptyListLabel.Visible = true;
				characterListBox.Enabled = false;
				editButton.Enabled = false;
				removeButton.Enabled = false;
			}
			else
			{
				characterListBox.SelectedIndex = listOfCharacters.FindRow("ID", IDOfSeletedRow);
				characterListBox.Focus();
				
				emptyListLabel.Visible = false;
				characterListBox.Enabled = true;
				editButton.Enabled = true;
				removeButton.Enabled = true;
			}
		}

		/// <summary>
		/// The new character gets the media type currently shown in the bar. On OK its ID is
		/// stored, so the refresh selects it. The form is always disposed.
		/// </summary>
		private void Add()
		{
			CharacterDetailForm controlForm = new CharacterDetailForm(medaTypeBarControl.Media);
			try
			{
				if (controlForm.ShowDialog() == DialogResult.OK)
				{
					IDOfSeletedRow = controlForm.ID;
					Refresh(true);
				}
			}
			finally
			{
				if (controlForm != null)
					controlForm.Dispose();
			}
		}

		/// <summary>
		/// Nothing happens on an empty list, when no row is selected, or when the bound row gives
		/// an ID of -1.
		/// </summary>
		private void Edit()
		{
			CharacterDetailForm controlForm;

			if (listOfCharacters.Count < 1)
				return;

			if (characterListBox.SelectedIndex == -1)
				return;

			IDOfSeletedRow = UI.GetIDColumnForBoundList(characterListBox);

			if (IDOfSeletedRow != -1)
			{
				controlForm = new CharacterDetailForm(IDOfSeletedRow);

				try
				{
					if (controlForm.ShowDialog() == DialogResult.OK)
						Refresh(true);
				}
				finally
				{
					if (controlForm != null)
						controlForm.Dispose();
				}
			}
		}

		/// <summary>
		/// The ID of the row before the selected one is read before removal, so after a removal the
		/// selection moves to that row. When Remove returns false, the character is kept and an
		/// error message is shown.
		/// </summary>
		private void Remove()
		{
			int previousRow;

			if (listOfCharacters.Count < 1)
				return;

			if (characterListBox.SelectedIndex == -1)
				return;

			IDOfSeletedRow = UI.GetIDColumnForBoundList(characterListBox);
			previousRow = UI.GetIDOfPriorRowForBoundList(characterListBox);
			

			if (IDOfSeletedRow != -1)
			{
				if (UI.ShowQueryDialog("Would you like to remove this character?") == DialogResult.Yes)
				{
					if (listOfCharacters.Remove(IDOfSeletedRow) == true)
					{
						if (previousRow != -1)
							IDOfSeletedRow = previousRow;

						Refresh(true);
					}
					else
					{
						MessageBox.Show("This item cannot be removed because it is associated with entries in your database.", "Library Express", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Setting DialogResult ends the modal dialog with OK, and the caller reads ID. If a guard
		/// fails, the form stays open.
		/// </summary>
		private void Close()
		{
			if (listOfCharacters.Count < 1)
				return;


			if (characterListBox.SelectedIndex == -1)
				return;

			IDOfSeletedRow = UI.GetIDColumnForBoundList(characterListBox);

			if (IDOfSeletedRow != -1)
				this.DialogResult = DialogResult.OK;
		}





		#region Dispose code
		/// <summary>
		/// Unhooks every event handler before releasing the list, fonts, brushes and thumbnail, and
		/// then clears data bindings.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			// A new delegate instance removes the earlier subscription because delegates compare
			// equal when their target and method match.
			medaTypeBarControl.OnMediaTypeChangedEvent				-= new MedaTypeBarControl.OnMediaTypeChangedDelegate(Refresh);
			alphaBarControl.OnAlphaGroupChangedEvent				-= new AlphaBarControl.OnAlphaGroupChangedDelegate(RefreshAlphaGroup);
			listViewBarControl.OnFindButtonClickedEvent				-= new ListViewBarControl.OnFindButtonClickedDelegate(Find);
			listViewBarControl.OnTrackBarChangedEvent				-= new ListViewBarControl.OnTrackBarChangedDelegate(RedrawList);
			listOfCharacters.OnAsyncFetchCompleteEvent				-= new AsyncDataObject.OnAsyncFetchCompleteDelegate(RedrawList);


			if (listOfCharacters != null)					listOfCharacters.Dispose();
			if (regularFont != null)						regularFont.Dispose();
			if (boldFont != null)							boldFont.Dispose();
			if (highlightBrush != null)						highlightBrush.Dispose();
			if (alternateRowBrush != null)					alternateRowBrush.Dispose();
			if (windowBrush != null)						windowBrush.Dispose();
			if (thumbnailOfCharacter != null)				thumbnailOfCharacter.Dispose();


			UI.ClearDataBindings(this);

			base.Dispose( disposing );
		}
		#endregion
























		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharacterListForm));
			this.headerPanel = new System.Windows.Forms.Panel();
			this.medaTypeBarControl = new MedaTypeBarControl();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.characterHeader2Label = new System.Windows.Forms.Label();
			this.characterHeaderLabel = new System.Windows.Forms.Label();
			this.characterPictureBox = new System.Windows.Forms.PictureBox();
			this.emptyListLabel = new System.Windows.Forms.Label();
			this.characterListBox = new System.Windows.Forms.ListBox();
			this.doneButton = new System.Windows.Forms.Button();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.removeButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.addButton = new System.Windows.Forms.Button();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.artistListAdd = new System.Windows.Forms.MenuItem();
			this.artistListEdit = new System.Windows.Forms.MenuItem();
			this.artistListRemove = new System.Windows.Forms.MenuItem();
			this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
			this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.sortCodeContextMenu = new Janus.Windows.UI.CommandBars.UICommand("sortCodeContextMenu");
			this.sortLastNameContextMenu = new Janus.Windows.UI.CommandBars.UICommand("sortLastNameContextMenu");
			this.sortContextMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
			this.sortCodeContextMenu1 = new Janus.Windows.UI.CommandBars.UICommand("sortCodeContextMenu");
			this.sortLastNameContextMenu1 = new Janus.Windows.UI.CommandBars.UICommand("sortLastNameContextMenu");
			this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.alphaBarControl = new AlphaBarControl();
			this.listViewBarControl = new ListViewBarControl();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.characterPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sortContextMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.Controls.Add(this.medaTypeBarControl);
			this.headerPanel.Controls.Add(this.groupBox1);
			this.headerPanel.Controls.Add(this.characterHeader2Label);
			this.headerPanel.Controls.Add(this.characterHeaderLabel);
			this.headerPanel.Controls.Add(this.characterPictureBox);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(562, 64);
			this.headerPanel.TabIndex = 48;
			// 
			// medaTypeBarControl
			// 
			this.medaTypeBarControl.BackColor = System.Drawing.Color.White;
			this.medaTypeBarControl.Location = new System.Drawing.Point(317, 12);
			this.medaTypeBarControl.Name = "medaTypeBarControl";
			this.medaTypeBarControl.Size = new System.Drawing.Size(171, 28);
			this.medaTypeBarControl.TabIndex = 78;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Location = new System.Drawing.Point(0, 60);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(609, 4);
			this.groupBox1.TabIndex = 75;
			this.groupBox1.TabStop = false;
			// 
			// characterHeader2Label
			// 
			this.characterHeader2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.characterHeader2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.characterHeader2Label.Location = new System.Drawing.Point(74, 39);
			this.characterHeader2Label.Name = "characterHeader2Label";
			this.characterHeader2Label.Size = new System.Drawing.Size(415, 17);
			this.characterHeader2Label.TabIndex = 74;
			this.characterHeader2Label.Text = "Find and manage the list of characters in your collection.";
			// 
			// characterHeaderLabel
			// 
			this.characterHeaderLabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.characterHeaderLabel.Location = new System.Drawing.Point(70, 6);
			this.characterHeaderLabel.Name = "characterHeaderLabel";
			this.characterHeaderLabel.Size = new System.Drawing.Size(266, 38);
			this.characterHeaderLabel.TabIndex = 73;
			this.characterHeaderLabel.Text = "List of Characters";
			// 
			// characterPictureBox
			// 
			this.characterPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("characterPictureBox.Image")));
			this.characterPictureBox.Location = new System.Drawing.Point(14, 7);
			this.characterPictureBox.Name = "characterPictureBox";
			this.characterPictureBox.Size = new System.Drawing.Size(48, 48);
			this.characterPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.characterPictureBox.TabIndex = 72;
			this.characterPictureBox.TabStop = false;
			// 
			// emptyListLabel
			// 
			this.emptyListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.emptyListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyListLabel.Location = new System.Drawing.Point(22, 123);
			this.emptyListLabel.Name = "emptyListLabel";
			this.emptyListLabel.Size = new System.Drawing.Size(441, 17);
			this.emptyListLabel.TabIndex = 116;
			this.emptyListLabel.Text = "No items to display in this list.";
			this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyListLabel.UseMnemonic = false;
			this.emptyListLabel.Visible = false;
			// 
			// characterListBox
			// 
			this.characterListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.characterListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.characterListBox.FormattingEnabled = true;
			this.characterListBox.IntegralHeight = false;
			this.characterListBox.ItemHeight = 38;
			this.characterListBox.Location = new System.Drawing.Point(16, 112);
			this.characterListBox.Name = "characterListBox";
			this.characterListBox.Size = new System.Drawing.Size(454, 246);
			this.characterListBox.TabIndex = 115;
			this.characterListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.characterListBox_DrawItem);
			this.characterListBox.DoubleClick += new System.EventHandler(this.characterListBox_DoubleClick);
			this.characterListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.characterListBox_KeyUp);
			// 
			// doneButton
			// 
			this.doneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.doneButton.Location = new System.Drawing.Point(472, 418);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 25);
			this.doneButton.TabIndex = 118;
			this.doneButton.Text = "Done";
			// 
			// div1Box
			// 
			this.div1Box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.div1Box.Location = new System.Drawing.Point(-24, 406);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(590, 4);
			this.div1Box.TabIndex = 119;
			this.div1Box.TabStop = false;
			// 
			// removeButton
			// 
			this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(482, 174);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(65, 23);
			this.removeButton.TabIndex = 122;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.artistListRemove_Click);
			// 
			// editButton
			// 
			this.editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(482, 143);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(65, 23);
			this.editButton.TabIndex = 121;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.artistListEdit_Click);
			// 
			// addButton
			// 
			this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(482, 112);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(65, 23);
			this.addButton.TabIndex = 120;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.artistListAdd_Click);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.artistListAdd,
																						this.artistListEdit,
																						this.artistListRemove});
			// 
			// artistListAdd
			// 
			this.artistListAdd.Index = 0;
			this.artistListAdd.Text = "Add";
			this.artistListAdd.Click += new System.EventHandler(this.artistListAdd_Click);
			// 
			// artistListEdit
			// 
			this.artistListEdit.Index = 1;
			this.artistListEdit.Text = "Edit";
			this.artistListEdit.Click += new System.EventHandler(this.artistListEdit_Click);
			// 
			// artistListRemove
			// 
			this.artistListRemove.Index = 2;
			this.artistListRemove.Text = "Remove";
			this.artistListRemove.Click += new System.EventHandler(this.artistListRemove_Click);
			// 
			// uiCommandManager
			// 
			this.uiCommandManager.BottomRebar = this.BottomRebar1;
			this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
																									 this.sortCodeContextMenu,
																									 this.sortLastNameContextMenu});
			this.uiCommandManager.ContainerControl = this;
			this.uiCommandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
																											 this.sortContextMenu});
			this.uiCommandManager.Id = new System.Guid("f92a5726-4229-4574-b739-5d4ad2b88c54");
			this.uiCommandManager.LeftRebar = this.LeftRebar1;
			this.uiCommandManager.RightRebar = this.RightRebar1;
			this.uiCommandManager.TopRebar = this.TopRebar1;
			this.uiCommandManager.UseThemes = false;
			// 
			// BottomRebar1
			// 
			this.BottomRebar1.CommandManager = this.uiCommandManager;
			this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
			this.BottomRebar1.Name = "BottomRebar1";
			this.BottomRebar1.Size = new System.Drawing.Size(0, 0);
			// 
			// sortCodeContextMenu
			// 
			this.sortCodeContextMenu.Key = "sortCodeContextMenu";
			this.sortCodeContextMenu.Name = "sortCodeContextMenu";
			this.sortCodeContextMenu.Text = "Code";
			// 
			// sortLastNameContextMenu
			// 
			this.sortLastNameContextMenu.Key = "sortLastNameContextMenu";
			this.sortLastNameContextMenu.Name = "sortLastNameContextMenu";
			this.sortLastNameContextMenu.Text = "Last Name";
			// 
			// sortContextMenu
			// 
			this.sortContextMenu.CommandManager = this.uiCommandManager;
			this.sortContextMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
																									 this.sortCodeContextMenu1,
																									 this.sortLastNameContextMenu1});
			this.sortContextMenu.Key = "sortContextMenu";
			this.sortContextMenu.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.sortContextMenu_CommandClick);
			// 
			// sortCodeContextMenu1
			// 
			this.sortCodeContextMenu1.Key = "sortCodeContextMenu";
			this.sortCodeContextMenu1.Name = "sortCodeContextMenu1";
			// 
			// sortLastNameContextMenu1
			// 
			this.sortLastNameContextMenu1.Key = "sortLastNameContextMenu";
			this.sortLastNameContextMenu1.Name = "sortLastNameContextMenu1";
			// 
			// LeftRebar1
			// 
			this.LeftRebar1.CommandManager = this.uiCommandManager;
			this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
			this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
			this.LeftRebar1.Name = "LeftRebar1";
			this.LeftRebar1.Size = new System.Drawing.Size(0, 0);
			// 
			// RightRebar1
			// 
			this.RightRebar1.CommandManager = this.uiCommandManager;
			this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
			this.RightRebar1.Location = new System.Drawing.Point(0, 0);
			this.RightRebar1.Name = "RightRebar1";
			this.RightRebar1.Size = new System.Drawing.Size(0, 0);
			// 
			// TopRebar1
			// 
			this.TopRebar1.CommandManager = this.uiCommandManager;
			this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopRebar1.Location = new System.Drawing.Point(0, 0);
			this.TopRebar1.Name = "TopRebar1";
			this.TopRebar1.Size = new System.Drawing.Size(562, 0);
			// 
			// alphaBarControl
			// 
			this.alphaBarControl.AlphaGroup = AlphaBarControl.AlphaGroups.ALL;
			this.alphaBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.alphaBarControl.BackColor = System.Drawing.SystemColors.Control;
			this.alphaBarControl.FirstAlphaGroup = null;
			this.alphaBarControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.alphaBarControl.Location = new System.Drawing.Point(16, 360);
			this.alphaBarControl.Name = "alphaBarControl";
			this.alphaBarControl.SecondAlphaGroup = null;
			this.alphaBarControl.Size = new System.Drawing.Size(454, 32);
			this.alphaBarControl.TabIndex = 117;
			this.alphaBarControl.TabStop = false;
			// 
			// listViewBarControl
			// 
			this.listViewBarControl.AllowSearching = true;
			this.listViewBarControl.AllowSizing = true;
			this.listViewBarControl.AllowSorting = true;
			this.listViewBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewBarControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listViewBarControl.Location = new System.Drawing.Point(16, 80);
			this.listViewBarControl.MinimumSize = new System.Drawing.Size(380, 30);
			this.listViewBarControl.Name = "listViewBarControl";
			this.listViewBarControl.Size = new System.Drawing.Size(454, 31);
			this.listViewBarControl.TabIndex = 114;
			// 
			// CharacterListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.doneButton;
			this.ClientSize = new System.Drawing.Size(562, 451);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.alphaBarControl);
			this.Controls.Add(this.emptyListLabel);
			this.Controls.Add(this.characterListBox);
			this.Controls.Add(this.listViewBarControl);
			this.Controls.Add(this.headerPanel);
			this.Controls.Add(this.TopRebar1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(500, 450);
			this.Name = "CharacterListForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CharacterListForm";
			this.ResizeBegin += new System.EventHandler(this.CharacterListForm_ResizeBegin);
			this.ResizeEnd += new System.EventHandler(this.CharacterListForm_ResizeEnd);
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.characterPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sortContextMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
