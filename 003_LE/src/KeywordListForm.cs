/*
 * Dialog that edits the keyword list of one item, bound to a KeywordLinkList loaded for the item
 * ID and keyword type. A single text box serves both adding and editing: IDOfSelectedRow of -1
 * means add mode, and double-clicking a row sets it to that row's ID so the next Add becomes an
 * update. Every change reloads the list through Refresh, reselects the affected row, then returns
 * to add mode with Clear. Done joins the words into ListOfKeywordStrings, which the caller reads
 * after the dialog closes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Keyoti.RapidSpell;

namespace LE
{
	public class KeywordListForm : System.Windows.Forms.Form
	{
		#region ERROR_KEYWORDEXISTS

		private const string ERROR_KEYWORDEXISTS = "This keyword already exists in the list.";

		#endregion

		#region QUERY_REMOVEKEYWORD

		private const string QUERY_REMOVEKEYWORD = "Are you sure you want to remove this keyword?";

		#endregion

		#region QUERY_KEYWORDEXISTS

		private const string QUERY_KEYWORDEXISTS = "The word '{0}' may be misspelt, would you like to correct it.";

		#endregion

		#region WordList

		private KeywordLinkList listOfKeywords;   

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the keywords as a single separated string value.
		/// </summary>
		public string ListOfKeywordStrings
		{
			get { return listOfKeywordStrings; }
			set { listOfKeywordStrings = value; }
		}
		private string listOfKeywordStrings = string.Empty;

		#endregion

		#region DataFields - Private

		private int							IDOfItemType             = 0;
		private KeywordLink.Types   typeOfKeyword  = KeywordLink.Types.None;
		
		/// <summary>
		/// Holds -1 in add mode, otherwise the ID of the keyword row being edited; Refresh uses it
		/// to reselect that row after a reload.
		/// </summary>
		private int							IDOfSelectedRow  = -1;

		#endregion

		#region UserInterface

		private System.Windows.Forms.Label					  headerLabel;
		private System.Windows.Forms.PictureBox			  pictureBox;
		private System.Windows.Forms.Button				  addButton;
		private System.Windows.Forms.Button				  removeButton;
		private System.Windows.Forms.Button				  doneButton;
		private System.Windows.Forms.Label					 divLabel;
		private System.Windows.Forms.ContextMenu	   contextMenu;
		private System.Windows.Forms.MenuItem		 removeItemList;
		private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpell;
		private Keyoti.RapidSpell.AYTTextBox			   newWordTextBox;
		private Janus.Windows.GridEX.GridEX					keywordListGrid;
		private System.Windows.Forms.CheckBox warnSpellingsCheckBox;
		private System.Windows.Forms.Label emptyListLabel;

		#endregion

		#region Designer

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructor & Destructor

		public KeywordListForm(int itemID, KeywordLink.Types type)
		{			
			// Must run before Open, which binds the grid and attaches the spell checker to the
			// text box.
			InitializeComponent();

			IDOfItemType = itemID;
			typeOfKeyword = type;
			
			Open();
		}

		#endregion
				
		#region EventHandlers
		
		private void addButton_Click(object sender, System.EventArgs e)
		{
			AddKeyword();
		}
		
		private void keywordListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Delete) Remove();
		}
		
		private void newWordTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) AddKeyword();
			// Escape leaves edit mode and empties the box without saving.
			if (e.KeyCode == Keys.Cancel || e.KeyCode == Keys.Escape) Clear();
		}

		private void listBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Delete) Remove();
		}

		private void keywordListGrid_DoubleClick(object sender, System.EventArgs e)
		{
			EditKeyword();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		private void doneButton_Click(object sender, System.EventArgs e)
		{
      // The button's DialogResult of Cancel closes a modally shown form after Save has filled
      // ListOfKeywordStrings.
      Save();
		}

		#endregion

		#region Methods - Private

		private void Open()
		{
			try
			{
        this.Text = "Keyword List";
				UI.ShowBusy(true);
            				
				listOfKeywords = new KeywordLinkList(IDOfItemType, typeOfKeyword);	
				keywordListGrid.SetDataBinding(listOfKeywords.DataSet, string.Empty);
				    
				// The warning checkbox is ticked only here; with spell checking off it keeps its
				// designer default of unchecked, though the user may still tick it.
				if (Setting.User.UseSpellChecking)
				{
					if (Helper.DoesFileExist(Helper.GetUserDictionaryFilePath()))
						rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath();
					
					rapidSpell.TextComponents = new Keyoti.RapidSpell.IAYTTextBox[1] {newWordTextBox};
					warnSpellingsCheckBox.Checked = true;
				}
				else
					rapidSpell.TextComponents = null;

				keywordListGrid.ContextMenu = contextMenu;

				IDOfSelectedRow = -1;

				ToggleControls();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void Refresh()
		{
			try
			{
				UI.ShowBusy(true);
    
				listOfKeywords.Refresh();
    
				// A remembered ID moves the selection and focus to that row, so callers must
				// refresh before Clear resets the ID.
				UI.SelectGridRowIndexByID(keywordListGrid, IDOfSelectedRow);
				if (IDOfSelectedRow != -1)
					keywordListGrid.Focus();
    
				ToggleControls();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void AddKeyword()
		{
			if (IDOfSelectedRow != -1)
			{
				UpdateKeyword();
				return;
			}

			string word = newWordTextBox.Text;

			if (word.Trim() == string.Empty)
				return;

		  // Checks the text as typed, untrimmed, against the Word column; -1 means no row holds
		  // it.
		  if (listOfKeywords.FindRow("Word", word) != -1)
			{
				UI.ShowErrorDialog(ERROR_KEYWORDEXISTS);
				return;
			}
			
			// Answering Yes returns to the text box for correction; No adds the word as typed.
			if(!rapidSpell.RapidSpellChecker.LookUp(word) && warnSpellingsCheckBox.Checked)
				if (UI.ShowQueryDialog(string.Format(QUERY_KEYWORDEXISTS, word)) == DialogResult.Yes)
				{
					newWordTextBox.Focus();
					return;
				}

			KeywordLink keywordLink = new KeywordLink(IDOfItemType, typeOfKeyword, word);
          
			try
			{
				// An ID of -1 leaves the dialog unchanged; otherwise the new row's ID is kept so
				// Refresh selects it, then Clear returns to add mode.
				if (keywordLink.ID != -1)
				{
					IDOfSelectedRow = keywordLink.ID;

					Refresh();
					Clear();

					newWordTextBox.Focus();
				}
			}
			finally
			{
				if (keywordLink != null)
					keywordLink.Dispose();
			}
		}

		private void UpdateKeyword()
		{
			if (IDOfSelectedRow == -1)
				return;

        		KeywordLink keywordLink = new KeywordLink(IDOfSelectedRow);

		  	try
			{
        	StringList reasons = new StringList();
        	if (!keywordLink.UpdateKeyword(newWordTextBox.Text, ref reasons))
          	{
		  		// Returning here still disposes the link in finally but skips Refresh and Clear,
		  		// so the rejected text stays in the box for correction.
		  		UI.ShowErrorDialog(reasons.ToString()); return;
          	}
			}
			finally
			{
					if (keywordLink != null)
					keywordLink.Dispose();
			}

			Refresh();
			Clear();
		}

		private void EditKeyword()
		{
			if (listOfKeywords.Count < 1)
				return;

			// Copies the current row's Word into the text box and keeps its ID, so the next Add or
			// Return calls UpdateKeyword.
			IDOfSelectedRow = UI.GetIDColumnForBoundList(keywordListGrid);
			
			if (IDOfSelectedRow != -1)
			{
				DataRowView dataRow = (DataRowView)keywordListGrid.GetRow().DataRow;
				newWordTextBox.Text = Convert.ToString(dataRow["Word"]);
				ToggleControls();
				newWordTextBox.Focus();
			}
		}

		private void Clear()
		{
			IDOfSelectedRow = -1;
			newWordTextBox.Text = string.Empty;
			
			ToggleControls();
		}

		private void Remove()
		{
			if (listOfKeywords.Count < 1)
				return;

			if (UI.ShowQueryDialog(QUERY_REMOVEKEYWORD) == DialogResult.No)
				return;

			// The ID comes from the current grid row after confirmation and replaces any row
			// chosen for editing; Clear then returns to add mode.
			IDOfSelectedRow = UI.GetIDColumnForBoundList(keywordListGrid);
			
			if (IDOfSelectedRow != -1)
			{
				listOfKeywords.Remove(IDOfSelectedRow);
				
				Refresh();
				Clear();
			}
		}

		private void ToggleControls()
		{
			// An empty list disables the grid and Remove and shows the placeholder label over the
			// grid.
			if (listOfKeywords.Count < 1)
			{
        keywordListGrid.Enabled = false;
				removeButton.Enabled    = false;
        emptyListLabel.Visible  = true;
			}
			else
			{
        keywordListGrid.Enabled = true;
				removeButton.Enabled    = true;
        emptyListLabel.Visible  = false;
			}
		}

		/// <summary>
		/// Saves the keywords to the ListOfKeywordStrings property.
		/// </summary>
		private void Save()
		{
      string keywordList = string.Empty;

      for (int itemNumber = 0; itemNumber < listOfKeywords.Count; itemNumber++)
	  		keywordList += listOfKeywords.GetFieldAsString(itemNumber, "Word") + Setting.Global.ItemSeparator;

      // Each word is followed by the separator and the last character is cut off, so with a
      // one-character separator S the words a and b build aSbS and give aSb. An empty list leaves
      // the property at its previous value.
      if (keywordList.Length > 0)
        listOfKeywordStrings = keywordList.Substring(0, keywordList.Length - 1);
		}

		#endregion
		
		#region Overridden Methods
		
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			
			if (listOfKeywords != null)
				listOfKeywords.Dispose();

			UI.ClearDataBindings(this);
			
			base.Dispose( disposing );
		}

		#endregion
				
		#region Designer Generated Code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout keywordListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KeywordListForm));
			Keyoti.RapidSpell.RapidSpellChecker rapidSpellChecker2 = new Keyoti.RapidSpell.RapidSpellChecker();
			this.headerLabel = new System.Windows.Forms.Label();
			this.addButton = new System.Windows.Forms.Button();
			this.removeButton = new System.Windows.Forms.Button();
			this.doneButton = new System.Windows.Forms.Button();
			this.divLabel = new System.Windows.Forms.Label();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.removeItemList = new System.Windows.Forms.MenuItem();
			this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
			this.newWordTextBox = new Keyoti.RapidSpell.AYTTextBox();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.keywordListGrid = new Janus.Windows.GridEX.GridEX();
			this.warnSpellingsCheckBox = new System.Windows.Forms.CheckBox();
			this.emptyListLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.keywordListGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// headerLabel
			// 
			this.headerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.headerLabel.Location = new System.Drawing.Point(55, 16);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(291, 32);
			this.headerLabel.TabIndex = 3;
			this.headerLabel.Text = "Edit the list of keywords to be associated with this item.";
			// 
			// addButton
			// 
			this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.addButton.Location = new System.Drawing.Point(267, 63);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(73, 23);
			this.addButton.TabIndex = 1;
			this.addButton.Text = "Add";
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// removeButton
			// 
			this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.removeButton.Location = new System.Drawing.Point(267, 115);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(73, 23);
			this.removeButton.TabIndex = 4;
			this.removeButton.Text = "Remove";
			this.removeButton.UseVisualStyleBackColor = true;
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// doneButton
			// 
			this.doneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.doneButton.Location = new System.Drawing.Point(265, 280);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 25);
			this.doneButton.TabIndex = 5;
			this.doneButton.Text = "Done";
			this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
			// 
			// divLabel
			// 
			this.divLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.divLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.divLabel.Location = new System.Drawing.Point(3, 270);
			this.divLabel.Name = "divLabel";
			this.divLabel.Size = new System.Drawing.Size(367, 2);
			this.divLabel.TabIndex = 9;
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.removeItemList});
			// 
			// removeItemList
			// 
			this.removeItemList.Index = 0;
			this.removeItemList.Text = "Remove";
			this.removeItemList.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// rapidSpell
			// 
			this.rapidSpell.AddMenuText = "Add";
			this.rapidSpell.AllowMixedCase = false;
			this.rapidSpell.CheckAsYouType = true;
			this.rapidSpell.CheckCompoundWords = false;
			this.rapidSpell.ConsiderationRange = 80;
			this.rapidSpell.DictFilePath = null;
			this.rapidSpell.GUILanguage = Keyoti.RapidSpell.LanguageType.English;
			this.rapidSpell.IgnoreAllMenuText = "Ignore All";
			this.rapidSpell.IgnoreCapitalizedWords = false;
			this.rapidSpell.IgnoreURLsAndEmailAddresses = true;
			this.rapidSpell.IgnoreWordsWithDigits = true;
			this.rapidSpell.IncludeUserDictionaryInSuggestions = false;
			this.rapidSpell.LanguageParser = Keyoti.RapidSpell.LanguageType.English;
			this.rapidSpell.LookIntoHyphenatedText = true;
			rapidSpellChecker2.AllowMixedCase = false;
			rapidSpellChecker2.CheckCompoundWords = false;
			rapidSpellChecker2.DictFilePath = null;
			rapidSpellChecker2.IgnoreList = ((System.Collections.ArrayList)(resources.GetObject("rapidSpellChecker2.IgnoreList")));
			rapidSpellChecker2.IgnoreRtfCodes = false;
			rapidSpellChecker2.IgnoreURLsAndEmailAddresses = true;
			rapidSpellChecker2.IgnoreWordsWithDigits = true;
			rapidSpellChecker2.IgnoreXML = false;
			rapidSpellChecker2.LanguageParser = Keyoti.RapidSpell.LanguageType.English;
			rapidSpellChecker2.LookIntoHyphenatedText = true;
			rapidSpellChecker2.ShareDictionary = false;
			rapidSpellChecker2.SuggestSplitWords = true;
			rapidSpellChecker2.userDictionary = null;
			rapidSpellChecker2.V2Parser = true;
			rapidSpellChecker2.WarnDuplicates = true;
			this.rapidSpell.RapidSpellChecker = rapidSpellChecker2;
			this.rapidSpell.SeparateHyphenWords = false;
			this.rapidSpell.ShowAddMenuOption = true;
			this.rapidSpell.ShowSuggestionsContextMenu = true;
			this.rapidSpell.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.HybridSuggestions;
			this.rapidSpell.SuggestSplitWords = true;
			this.rapidSpell.TextComponent = null;
			this.rapidSpell.UnderlineColor = System.Drawing.Color.Red;
			this.rapidSpell.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.SingleLine;
			this.rapidSpell.UserDictionaryFile = null;
			this.rapidSpell.V2Parser = true;
			// 
			// newWordTextBox
			// 
			this.newWordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.newWordTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.newWordTextBox.Location = new System.Drawing.Point(59, 64);
			this.newWordTextBox.Name = "newWordTextBox";
			this.newWordTextBox.ShowCutCopyPasteContextMenu = true;
			this.newWordTextBox.Size = new System.Drawing.Size(196, 21);
			this.newWordTextBox.TabIndex = 0;
			this.newWordTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.newWordTextBox_KeyUp);
			// 
			// pictureBox
			// 
			this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
			this.pictureBox.Location = new System.Drawing.Point(16, 16);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(32, 32);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox.TabIndex = 2;
			this.pictureBox.TabStop = false;
			// 
			// keywordListGrid
			// 
			this.keywordListGrid.AllowColumnDrag = false;
			this.keywordListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.keywordListGrid.ColumnAutoResize = true;
			this.keywordListGrid.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			keywordListGrid_DesignTimeLayout.LayoutString = resources.GetString("keywordListGrid_DesignTimeLayout.LayoutString");
			this.keywordListGrid.DesignTimeLayout = keywordListGrid_DesignTimeLayout;
			this.keywordListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.keywordListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.keywordListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.keywordListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.keywordListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
			this.keywordListGrid.GroupByBoxVisible = false;
			this.keywordListGrid.Location = new System.Drawing.Point(59, 116);
			this.keywordListGrid.Name = "keywordListGrid";
			this.keywordListGrid.Size = new System.Drawing.Size(196, 138);
			this.keywordListGrid.TabIndex = 104;
			this.keywordListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
			this.keywordListGrid.TableSpacing = 3;
			this.keywordListGrid.DoubleClick += new System.EventHandler(this.keywordListGrid_DoubleClick);
			this.keywordListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.keywordListGrid_KeyUp);
			// 
			// warnSpellingsCheckBox
			// 
			this.warnSpellingsCheckBox.AutoSize = true;
			this.warnSpellingsCheckBox.Location = new System.Drawing.Point(60, 90);
			this.warnSpellingsCheckBox.Name = "warnSpellingsCheckBox";
			this.warnSpellingsCheckBox.Size = new System.Drawing.Size(185, 17);
			this.warnSpellingsCheckBox.TabIndex = 2;
			this.warnSpellingsCheckBox.Text = "Warn about misspelt words.";
			this.warnSpellingsCheckBox.UseVisualStyleBackColor = true;
			// 
			// emptyListLabel
			// 
			this.emptyListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.emptyListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyListLabel.Location = new System.Drawing.Point(61, 124);
			this.emptyListLabel.Name = "emptyListLabel";
			this.emptyListLabel.Size = new System.Drawing.Size(193, 17);
			this.emptyListLabel.TabIndex = 117;
			this.emptyListLabel.Text = "No items to display in this list.";
			this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyListLabel.UseMnemonic = false;
			this.emptyListLabel.Visible = false;
			// 
			// KeywordListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(356, 313);
			this.Controls.Add(this.emptyListLabel);
			this.Controls.Add(this.warnSpellingsCheckBox);
			this.Controls.Add(this.keywordListGrid);
			this.Controls.Add(this.newWordTextBox);
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.divLabel);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.headerLabel);
			this.Controls.Add(this.pictureBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(347, 347);
			this.Name = "KeywordListForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = " ";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.keywordListGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
