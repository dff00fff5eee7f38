/*
 * Shows the characters linked to one catalogue item in a grid and lets staff add, edit or remove
 * links through buttons, a context menu, double-click and the Insert and Delete keys. Initialize
 * must run first: it stores the link list, the media type and the parent's character type, and
 * binds the grid to the list's DataSet. New, Edit and Remove each record the row to reselect in
 * IDOfSeletedRow and then call Refresh. Refresh reloads the list, reselects that row and updates
 * the count label, the empty-list label and the Remove button through ToggleControls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace LE
{
  public class CharacterListForItemControl : System.Windows.Forms.UserControl
  {
    #region Fields (21) 

    private System.Windows.Forms.Label emptyLabel;
    private Janus.Windows.GridEX.GridEX characterListGrid;
    private System.Windows.Forms.ContextMenu contextMenu;
    private System.Windows.Forms.MenuItem addLinkList;
    private System.Windows.Forms.MenuItem menuItem1;
    private System.Windows.Forms.MenuItem editLinkList;
    private System.Windows.Forms.MenuItem menuItem2;
    private System.Windows.Forms.MenuItem removeLinkList;
    private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
    private Janus.Windows.EditControls.UIButton removeButton;
    private Janus.Windows.EditControls.UIButton addButton;
    private System.Windows.Forms.Label charactersLabel;
    private System.Windows.Forms.Panel div1Panel;
    private System.Windows.Forms.Label countOfItemsLabel;

    /// <summary>
    /// When true, New, Edit and Remove return without doing anything; the Add and Remove buttons
    /// stay as they are.
    /// </summary>
    private bool disabled = false;
    private CharacterLinkList listOfLinkedCharacters;
    private Media mediaTypeOfCollectionItem;
    private CharacterLink.CharacterTypes characterTypeOfParentItem;
    /// <summary>
    /// ID of the row to reselect after the next Refresh; New, Edit and Remove set it before
    /// reloading.
    /// </summary>
    private int IDOfSeletedRow;
    private bool isDesigning = false;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    #endregion Fields 

    #region Constructors (1) 

    public CharacterListForItemControl()
    {
      InitializeComponent();
    }

    #endregion Constructors 

    #region Methods (16) 

    // Event Handlers (6)

    private void addButton_Click(object sender, System.EventArgs e)
    {
      New();
    }

    private void characterListGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
    {
      Edit();
    }

    private void removeButton_Click(object sender, System.EventArgs e)
    {
      Remove();
    }

    /// <summary>
    /// Handles KeyUp rather than KeyDown, so Insert opens the add dialog and Delete asks to remove
    /// the link once the key is released.
    /// </summary>
    private void categoryListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Insert)
      {
        New();
      }

      if (e.KeyCode == Keys.Delete)
      {
        Remove();
      }
    }

    private void categoryListGrid_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
    {
      FormatRow(e);
    }

    private void editLinkList_Click(object sender, System.EventArgs e)
    {
      Edit();
    }

    // Public Methods (3)

    public void Initialize(CharacterLinkList linkedCharacterList,
                           CharacterLink.CharacterTypes characterType,
                           Media mediaType)
    {
      // The Vista gradient replaces the designer's fixed colour only on that platform.
      if (Helper.IsVista())
      {
        explorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();
      }

      characterListGrid.ContextMenu = contextMenu;

      this.listOfLinkedCharacters = linkedCharacterList;
      this.mediaTypeOfCollectionItem = mediaType;
      this.characterTypeOfParentItem = characterType;

      // Binding to the list's DataSet means a reload of the list through Refresh shows up in the
      // grid without binding again.
      characterListGrid.SetDataBinding(this.listOfLinkedCharacters.DataSet, "");

      // Runs last so the count label and empty-list label reflect the list just bound.
      ToggleControls();
    } // Initialize()

    /// <summary>
    /// Overrides Control.Refresh to reload the linked characters from their source, not just to
    /// repaint. The busy cursor is turned off in the finally block, so a failing reload does not
    /// leave it showing.
    /// </summary>
    public override void Refresh()
    {
      try
      {
        UI.ShowBusy(true);

        this.listOfLinkedCharacters.Refresh();

        UI.SelectGridRowIndexByID(characterListGrid, this.IDOfSeletedRow);

        // Focus moves to the grid only when a row ID has been recorded; -1 means there is nothing
        // to select.
        if (this.IDOfSeletedRow != -1)
        {
          characterListGrid.Focus();
        }

        ToggleControls();
      }
      finally
      {
        UI.ShowBusy(false);
      }
    } // Refresh()

    /// <summary>
    /// In design mode the grid is unbound and every control is disabled. Leaving design mode
    /// rebinds only when a list has been set and the grid has no source, so setting IsDesigning
    /// before Initialize does not touch a null list.
    /// </summary>
    public void toggleDesigningState()
    {
      if (isDesigning == true)
      {
        addButton.Enabled = false;
        removeButton.Enabled = false;
        countOfItemsLabel.Text = string.Empty;
        countOfItemsLabel.Enabled = false;
        characterListGrid.Enabled = false;
        characterListGrid.SetDataBinding(null, "");
      }
      else
      {
        addButton.Enabled = true;
        removeButton.Enabled = true;
        countOfItemsLabel.Enabled = true;
        ToggleControls();
        characterListGrid.Enabled = true;

        if (this.listOfLinkedCharacters != null && characterListGrid.DataSource == null)
        {
          characterListGrid.SetDataBinding(this.listOfLinkedCharacters.DataSet, "");
        }
      }
    } // toggleDesigningState()

    // Private Methods (5)

    private void FormatRow(Janus.Windows.GridEX.RowLoadEventArgs e)
    {
      // Fills an empty FullName cell from LastName and FirstName through Helper.GetFullName, so
      // rows saved without a full name still show one.
      if (e.Row.Cells["FullName"].Text.ToString() == string.Empty)
      {
        e.Row.Cells["FullName"].Text = Helper.GetFullName(e.Row.Cells["LastName"].Text, e.Row.Cells["FirstName"].Text);
      }
    } // FormatRow()

    private void ToggleControls()
    {
      if (this.listOfLinkedCharacters == null)
      {
        return;
      }

      // A count of 0 shows the empty-list label and disables Remove; a count of 3 sets the label
      // to "3" followed by Constants.ITEMS_COUNT and reselects the recorded row.
      if (this.listOfLinkedCharacters.Count < 1)
      {
        countOfItemsLabel.Text = Constants.ITEMS_EMPTY;
        removeButton.Enabled = false;
        emptyLabel.Visible = true;
      }
      else
      {
        UI.SelectGridRowIndexByID(characterListGrid, this.IDOfSeletedRow);
        characterListGrid.Focus();
        countOfItemsLabel.Text = this.listOfLinkedCharacters.Count.ToString() + Constants.ITEMS_COUNT;
        emptyLabel.Visible = false;
        removeButton.Enabled = true;
      }
    } // ToggleControls()

    private void New()
    {
      if (this.disabled)
      {
        return;
      }

      // -1 is passed as the ID of the character to open.
      using (CharacterListForm form = new CharacterListForm(-1, this.mediaTypeOfCollectionItem))
      {
        if (form.ShowDialog() == DialogResult.OK)
        {
          // The link is built from the character picked in the dialog, the list's ParentID and the
          // parent's character type. Its ID is kept so that Refresh selects the new row.
          CharacterLink link = new CharacterLink(form.ID, this.listOfLinkedCharacters.ParentID, this.characterTypeOfParentItem);
          this.IDOfSeletedRow = link.ID;
          Refresh();
        }
      }
    } // New()

    private void Edit()
    {
      if (this.disabled)
      {
        return;
      }

      // An empty grid has no current row to read, so the method returns first.
      if (this.listOfLinkedCharacters.Count < 1)
      {
        return;
      }

      // The character's own ID comes from the bound row, while IDOfSeletedRow holds the grid's ID
      // column so the same row is found again after Refresh.
      DataRowView row = (DataRowView)characterListGrid.GetRow().DataRow;
      int characterID = Convert.ToInt32(row["CharacterID"]);

      this.IDOfSeletedRow = UI.GetIDColumnForBoundList(characterListGrid);

      if (characterID != -1)
      {
        using (CharacterDetailForm form = new CharacterDetailForm(characterID))
        {
          if (form.ShowDialog() == DialogResult.OK)
          {
            Refresh();
          }
        }
      }
    } // Edit()

    private void Remove()
    {
      if (this.disabled)
      {
        return;
      }

      if (this.listOfLinkedCharacters.Count < 1)
      {
        return;
      }

      this.IDOfSeletedRow = UI.GetIDColumnForBoundList(characterListGrid);
      // The prior row's ID is read before the removal, while the removed row is still in the grid.
      int priorID = UI.GetIDOfPriorRowForBoundList(characterListGrid);

      if (this.IDOfSeletedRow != -1)
      {
        if (UI.ShowQueryDialog("Would you like to remove the link with this character?") == DialogResult.Yes)
        {
          if (this.listOfLinkedCharacters.Remove(this.IDOfSeletedRow))
          {
            // After a removal the selection moves to the prior row; when there is none (-1), the
            // removed row's ID stays recorded.
            if (priorID != -1)
            {
              this.IDOfSeletedRow = priorID;
            }

            Refresh();
          }
        }
      }
    } // Remove()

    // Protected Methods (1)

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      // The control disposes the list passed to Initialize, so callers must not use that list
      // after the control is disposed.
      if (disposing && this.listOfLinkedCharacters != null)
      {
        this.listOfLinkedCharacters.Dispose();
      }

      // Bindings are cleared before the base dispose.
      if (disposing)
      {
        UI.ClearDataBindings(this);
      }
      base.Dispose(disposing);
    } // Dispose()

    #endregion Methods 

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
      Janus.Windows.GridEX.GridEXLayout characterListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharacterListForItemControl));
      this.emptyLabel = new System.Windows.Forms.Label();
      this.characterListGrid = new Janus.Windows.GridEX.GridEX();
      this.contextMenu = new System.Windows.Forms.ContextMenu();
      this.addLinkList = new System.Windows.Forms.MenuItem();
      this.menuItem1 = new System.Windows.Forms.MenuItem();
      this.editLinkList = new System.Windows.Forms.MenuItem();
      this.menuItem2 = new System.Windows.Forms.MenuItem();
      this.removeLinkList = new System.Windows.Forms.MenuItem();
      this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
      this.countOfItemsLabel = new System.Windows.Forms.Label();
      this.charactersLabel = new System.Windows.Forms.Label();
      this.div1Panel = new System.Windows.Forms.Panel();
      this.removeButton = new Janus.Windows.EditControls.UIButton();
      this.addButton = new Janus.Windows.EditControls.UIButton();
      ((System.ComponentModel.ISupportInitialize)(this.characterListGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
      this.explorerBar.SuspendLayout();
      this.SuspendLayout();
      // 
      // emptyLabel
      // 
      this.emptyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.emptyLabel.BackColor = System.Drawing.SystemColors.Window;
      this.emptyLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.emptyLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
      this.emptyLabel.Location = new System.Drawing.Point(8, 66);
      this.emptyLabel.Name = "emptyLabel";
      this.emptyLabel.Size = new System.Drawing.Size(207, 17);
      this.emptyLabel.TabIndex = 104;
      this.emptyLabel.Text = "No items to display in this list.";
      this.emptyLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.emptyLabel.UseMnemonic = false;
      this.emptyLabel.Visible = false;
      // 
      // characterListGrid
      // 
      this.characterListGrid.AllowColumnDrag = false;
      this.characterListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.characterListGrid.ColumnAutoResize = true;
      characterListGrid_DesignTimeLayout.LayoutString = resources.GetString("characterListGrid_DesignTimeLayout.LayoutString");
      this.characterListGrid.DesignTimeLayout = characterListGrid_DesignTimeLayout;
      this.characterListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      this.characterListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
      this.characterListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.characterListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.characterListGrid.GridLines = Janus.Windows.GridEX.GridLines.None;
      this.characterListGrid.GroupByBoxVisible = false;
      this.characterListGrid.Location = new System.Drawing.Point(3, 35);
      this.characterListGrid.Name = "characterListGrid";
      this.characterListGrid.Size = new System.Drawing.Size(219, 103);
      this.characterListGrid.TabIndex = 103;
      this.characterListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlToControl;
      this.characterListGrid.TableSpacing = 3;
      this.characterListGrid.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.categoryListGrid_FormattingRow);
      this.characterListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.categoryListGrid_KeyUp);
      this.characterListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.characterListGrid_RowDoubleClick);
      // 
      // contextMenu
      // 
      this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.addLinkList,
            this.menuItem1,
            this.editLinkList,
            this.menuItem2,
            this.removeLinkList});
      // 
      // addLinkList
      // 
      this.addLinkList.Index = 0;
      this.addLinkList.Text = "Add";
      this.addLinkList.Click += new System.EventHandler(this.addButton_Click);
      // 
      // menuItem1
      // 
      this.menuItem1.Index = 1;
      this.menuItem1.Text = "-";
      // 
      // editLinkList
      // 
      this.editLinkList.Index = 2;
      this.editLinkList.Text = "Edit";
      this.editLinkList.Click += new System.EventHandler(this.editLinkList_Click);
      // 
      // menuItem2
      // 
      this.menuItem2.Index = 3;
      this.menuItem2.Text = "-";
      // 
      // removeLinkList
      // 
      this.removeLinkList.Index = 4;
      this.removeLinkList.Text = "Remove";
      this.removeLinkList.Click += new System.EventHandler(this.removeButton_Click);
      // 
      // explorerBar
      // 
      this.explorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
      this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(237)))), ((int)(((byte)(224)))));
      this.explorerBar.Controls.Add(this.countOfItemsLabel);
      this.explorerBar.Controls.Add(this.charactersLabel);
      this.explorerBar.Controls.Add(this.div1Panel);
      this.explorerBar.Controls.Add(this.removeButton);
      this.explorerBar.Controls.Add(this.addButton);
      this.explorerBar.Location = new System.Drawing.Point(3, 3);
      this.explorerBar.Name = "explorerBar";
      this.explorerBar.Size = new System.Drawing.Size(219, 31);
      this.explorerBar.TabIndex = 108;
      this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
      this.explorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.VS2005;
      // 
      // countOfItemsLabel
      // 
      this.countOfItemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.countOfItemsLabel.BackColor = System.Drawing.Color.Transparent;
      this.countOfItemsLabel.Location = new System.Drawing.Point(148, 9);
      this.countOfItemsLabel.Name = "countOfItemsLabel";
      this.countOfItemsLabel.Size = new System.Drawing.Size(55, 13);
      this.countOfItemsLabel.TabIndex = 36;
      this.countOfItemsLabel.Text = "x items.";
      this.countOfItemsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // charactersLabel
      // 
      this.charactersLabel.BackColor = System.Drawing.Color.Transparent;
      this.charactersLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      this.charactersLabel.Location = new System.Drawing.Point(89, 9);
      this.charactersLabel.Name = "charactersLabel";
      this.charactersLabel.Size = new System.Drawing.Size(75, 13);
      this.charactersLabel.TabIndex = 35;
      this.charactersLabel.Text = "Characters";
      // 
      // div1Panel
      // 
      this.div1Panel.BackColor = System.Drawing.SystemColors.ButtonShadow;
      this.div1Panel.Location = new System.Drawing.Point(85, 9);
      this.div1Panel.Name = "div1Panel";
      this.div1Panel.Size = new System.Drawing.Size(1, 14);
      this.div1Panel.TabIndex = 34;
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
      // CharacterListForItemControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.explorerBar);
      this.Controls.Add(this.emptyLabel);
      this.Controls.Add(this.characterListGrid);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "CharacterListForItemControl";
      this.Size = new System.Drawing.Size(225, 141);
      ((System.ComponentModel.ISupportInitialize)(this.characterListGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
      this.explorerBar.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    #region Properties (2) 

    public bool IsDesigning
    {
      get
      {
        return isDesigning;
      }
      set
      {
        // Each assignment reapplies the design-mode state at once, even if the value has not
        // changed.
        isDesigning = value;
        toggleDesigningState();
      }
    }

    public bool Disabled
    {
      get { return this.disabled; }
      set { this.disabled = value; }
    }

    #endregion Properties 

  }
}
