/*
 * Shows artist names as a checked list and returns the ticked ones as ArtistImportObject records.
 * The constructor builds the controls and leaves the list disabled with an empty StringList.
 * FillListOfArtists then loads the names, all ticked and without duplicates, and enables the list.
 * Double-clicking a selected name opens a dialog to rename it, and GetListOfSelectedArtists reads
 * whatever is ticked when it is called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace LE
{
  public class WebImportArtistControl : UserControl
  {

    /// <summary>
    /// Owns the tool tip created in InitializeComponent, so disposing this container here also
    /// releases the tool tip.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private Label fieldLabel;
    private CheckedListBox artistCheckedListBox;
    private StringList listOfArtists = null;
    private Label editArtistLabel;
    private ToolTip toolTip;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      this.fieldLabel = new System.Windows.Forms.Label();
      this.artistCheckedListBox = new System.Windows.Forms.CheckedListBox();
      this.editArtistLabel = new System.Windows.Forms.Label();
      this.toolTip = new ToolTip(components);
      this.SuspendLayout();
      //
      // fieldLabel
      //
      this.fieldLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.fieldLabel.Location = new System.Drawing.Point(14, 0);
      this.fieldLabel.Name = "fieldLabel";
      this.fieldLabel.Size = new System.Drawing.Size(78, 30);
      this.fieldLabel.TabIndex = 4;
      this.fieldLabel.Text = "Field Name:";
      this.fieldLabel.TextAlign = ContentAlignment.MiddleLeft;
      //
      // artistCheckedListBox
      //
      this.artistCheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.artistCheckedListBox.FormattingEnabled = true;
      this.artistCheckedListBox.Location = new System.Drawing.Point(96, 4);
      this.artistCheckedListBox.Name = "artistCheckedListBox";
      this.artistCheckedListBox.Size = new System.Drawing.Size(276, 68);
      this.artistCheckedListBox.Sorted = true;
      this.artistCheckedListBox.TabIndex = 0;
      this.artistCheckedListBox.DoubleClick += new System.EventHandler(this.artistCheckedListBox_DoubleClick);
      //
      // editArtistLabel
      //
      this.editArtistLabel.AutoSize = true;
      this.editArtistLabel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.editArtistLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editArtistLabel.ForeColor = System.Drawing.SystemColors.Desktop;
      this.editArtistLabel.Location = new System.Drawing.Point(14, 29);
      this.editArtistLabel.Name = "editArtistLabel";
      this.editArtistLabel.Size = new System.Drawing.Size(23, 13);
      this.editArtistLabel.TabIndex = 121;
      this.editArtistLabel.Text = "(?)";
      this.toolTip.SetToolTip(this.editArtistLabel, "Double click an artist in the list to edit the name.");
      //
      // toolTip
      //
      this.toolTip.AutoPopDelay = 10000;
      this.toolTip.InitialDelay = 500;
      this.toolTip.ReshowDelay = 100;
      this.toolTip.ShowAlways = true;
      //
      // WebImportArtistControl
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.editArtistLabel);
      this.Controls.Add(this.artistCheckedListBox);
      this.Controls.Add(this.fieldLabel);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "WebImportArtistControl";
      this.Size = new System.Drawing.Size(390, 77);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    public string FieldName
    {
      get
      {
        return this.fieldLabel.Text;
      }
      set
      {
        this.fieldLabel.Text = value;
      }
    }

    public WebImportArtistControl()
    {
      InitializeComponent();
      this.Open();
    }

    private void artistCheckedListBox_DoubleClick(object sender, EventArgs e)
    {
      this.EditArtistName();
    }

    private void Open()
    {
      this.listOfArtists = new StringList();
      this.artistCheckedListBox.Enabled = false;
    }

    public void FillListOfArtists(StringList artists)
    {
      // An empty list returns early, so the items and enabled state from the last fill stay as
      // they were.
      if (artists.Count() < 1)
        return;

      this.listOfArtists = artists;
      this.artistCheckedListBox.Enabled = true;
      this.artistCheckedListBox.Items.Clear();
      foreach (string artist in this.listOfArtists)
      {
        // Contains skips a name already in the list, so equal names show once, and Sorted keeps
        // the items in alphabetical order.
        if (!this.artistCheckedListBox.Items.Contains(artist))
          this.artistCheckedListBox.Items.Add(artist, true);
      }
    }

    public List<ArtistImportObject> GetListOfSelectedArtists()
    {
      List<ArtistImportObject> selectedArtists = new List<ArtistImportObject>();

      for (int i = 0; i < this.artistCheckedListBox.CheckedItems.Count; i++)
      {
        string artist = this.artistCheckedListBox.CheckedItems[i].ToString();
        // Empty names are left out, so a ticked empty entry yields no record.
        if (artist != string.Empty)
        {
          ArtistImportObject artistImportObject = new ArtistImportObject(artist);
          selectedArtists.Add(artistImportObject);
        }
      }

      return selectedArtists;
    }

    private void EditArtistName()
    {
      if (this.artistCheckedListBox.Items.Count < 1 || this.artistCheckedListBox.SelectedIndex < 0)
        return;

      // The item is ticked before the dialog opens, and it stays ticked even if the user then
      // cancels.
      this.artistCheckedListBox.SetItemChecked(this.artistCheckedListBox.SelectedIndex, true);
      string currentArtistText = this.artistCheckedListBox.SelectedItem.ToString();

      using (TextLineDetailForm frmEditTextLine = new TextLineDetailForm(
        "Artist's Name",
        currentArtistText,
        "Artist's Name",
        false))
      {
        if (frmEditTextLine.ShowDialog() == DialogResult.OK)
        {
          this.artistCheckedListBox.Items.RemoveAt(this.artistCheckedListBox.SelectedIndex);
          int existingIndex = this.artistCheckedListBox.Items.IndexOf(frmEditTextLine.ItemText);
          if (existingIndex < 0)
            this.artistCheckedListBox.Items.Add(frmEditTextLine.ItemText, true);
          else
            this.artistCheckedListBox.SetItemChecked(existingIndex, true);
        }
      }

    }

  }

}
