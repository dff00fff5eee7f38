/*
 * Runs a five-page wizard that collects search terms, lets the user pick and maintain web sources,
 * summarises the search, then searches in the background and imports the results. Page state lives
 * in currentPage: NextPage validates and advances, LastPage steps back, and ShowPage swaps the
 * docked panels and starts whichever search belongs to the new page. All search state sits in one
 * WebSearch object shared with two BackgroundWorkers, whose progress and completion handlers
 * refresh the grids on the UI thread. Open must run after webSearch exists, and InitializeSearch
 * rebuilds terms and source IDs from the controls before each search. Ending the wizard hides the
 * form and raises OnHide rather than closing it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace LE
{
  /// <summary>
  /// The wizard form; its public members expose state to whoever shows it: IsDirty, IsSearching,
  /// CanDispose and the OnHide event.
  /// </summary>
  public class WebSearchForm : Form
  {
    /// <summary>
    /// Prompts used by Close; which one appears depends on currentPage and on whether a search is
    /// running.
    /// </summary>
    private const string QUERY_QUIT = "The task is not complete, quit anyway?";
    private const string QUERY_BUSYQUIT = "A search is in progress, quit anyway?";
    private const string QUERY_ITEMSQUIT = "There are items which have not been imported, quit anyway?";
    private const string QUERY_NEWSEARCH = "Would you like to run a new search?";
    private const string QUERY_VERIFYSOURCE = "Would you like verify that this web source is functioning?";

    public const string ERROR_BUSYSEARCHING = "A web search is already in progress.";
    private const string ERROR_NOSOURCESELECTED = "At least one catalog must be selected as a source to be searched.";
    private const string ERROR_NOITEMSSELECTED = "At least one item must be selected to be searched.";
    private const string ERROR_NOSEARCHTERM = "A term to search by has not been supplied.";
    private const string ERROR_SEARCHERRORSTITLE = "The following errros were reported while searching:";
    private const string ERROR_TITLEIMPORTED = "The item has already been imported into the database.";
    private const string ERROR_SOURCEUNAVAILABLE = "This source may not be functioning correctly.";

    /// <summary>
    /// Label texts that UpdateMediaTypeImage swaps in for the PRINT, MOVIE and MUSIC media types.
    /// </summary>
    private const string TEXT_CODELABELFORPRINT = "Find item(s) by codes, such as ISBN, LCCN or Barcode:";
    private const string TEXT_CODELABELFORMOVIE = "Find item(s) by barcode:";
    private const string TEXT_CODELABELFORMUSIC = "Find item(s) by barcode:";
    private const string TEXT_TITLELABELFORPRINT = "Find items matching this title:";
    private const string TEXT_TITLELABELFORMOVIE = "Find items matching this title:";
    private const string TEXT_TITLELABELFORMUSIC = "Find items matching this title:";
    private const string TEXT_ARTISTLABELFORPRINT = "Search by artist...";
    private const string TEXT_ARTISTLABELFORMOVIE = "Search by artist or director...";
    private const string TEXT_ARTISTLABELFORMUSIC = "Search by artist...";
    /// <summary>
    /// Pieces of the summary sentence that InitializeSearch lays out across several side-by-side
    /// labels.
    /// </summary>
    private const string TEXT_SUMMARYBYCODE = "Search for item(s) with code";
    private const string TEXT_SUMMARYBYBATCHCODE = "Search for item(s) with batch of";
    private const string TEXT_SUMMARYBYBATCHCODE2 = " codes";
    private const string TEXT_SUMMARYBYTITLE = "Search for items with the title";
    private const string TEXT_SUMMARYBYARTIST = "Search for items by";
    private const string TEXT_SOURCEAVAILABLE = "This source is functioning correctly.";
    private const string TEXT_NOITEMSFOUND = "There were no matching items found.";
    private const string TEXT_SEARCHINGFORITEMS = "Searching for items...";
    private const string TEXT_CANCELLINGSEARCHINGFORITEMS = "Cancelling search for items, please wait for a few moments...";
    private const string TEXT_SEARCHGENERALLISTPROGRESS = "Searching...";
    /// <summary>
    /// Tray tooltip format during the list search: {0} is the worker's percentage and {1} at most
    /// ten characters of its UserState.
    /// </summary>
    private const string TEXT_SEARCHLISTPROGRESS = "{0} % done, searching '{1}'. Click 'Cancel' to abort.";
    private const string TEXT_SEARCHLISTCOMPLETE = "Library Express has finished searching the web.\r\n" +
                                                   "To view the results, close the currently open window and click on the web search item on the taskbar.";
    /// <summary>
    /// {0} is IndexOfCurrentSearchTerm plus one and {1} the number of terms, so the first of three
    /// terms reads 'Searching for 1 of 3 item(s)'.
    /// </summary>
    private const string TEXT_SEARCHITEMPROGRESS = "Searching for {0} of {1} item(s). Click 'Cancel' to abort.";
    private const string TEXT_SEARCHDONE = "Double click each entry in the list to import it.";
    private const string ERROR_RESULTSWARNING = "How can I improve the results for my searches?\r\n\r\n" +
                                                "• Web sources maybe become temporarily unavailable.\r\n" +
                                                "• For custom web sources, verify the connection details and try again.\r\n" +
                                                "• Check that your internet connection is functional.\r\n\r\n" +
                                                "• Some web sources may only return a limited number of results per search.\r\n" +
                                                "• Verify, and consider modifying, your search term(s).\r\n" +
                                                "• Check you have chosen to search by the correct media type.\r\n" +
                                                "• Turn off automatic barcode conversion when entering codes for items published after 2007.";
    /// <summary>
    /// doneButton shows Cancel on every page until RefreshListOfItemDetailGrid finds nothing left
    /// to import and switches it to Finish.
    /// </summary>
    private const string BUTTON_CANCEL = "Cancel";
    private const string BUTTON_FINISH = "Finish";
    /// <summary>
    /// Placeholder shown in the disabled code box while a batch of codes is held in batchOfCodes.
    /// </summary>
    private const string TEXT_CODEMULTIPLEITEMS = "Multiple items...";
    /// <summary>
    /// Display limits for title cells: list-grid titles over 50 characters get a trimmed Text while
    /// the bound Value keeps the full title.
    /// </summary>
    private const int TITLE_MAXLENGTH = 50;
    private const int TITLE_MAXLENGTH2 = 58;
    /// <summary>
    /// Help topic used both by the Help button and by the helpProvider keyword set in
    /// InitializeComponent.
    /// </summary>
    private const string TEXT_HELPTOPIC = "AddingItemsFromTheWeb.html";

    /// <summary>
    /// Raised by HideForm just before the form hides itself, whichever Close path led there.
    /// </summary>
    public delegate void OnHideDelegate();
    public event OnHideDelegate OnHide;

    /// <summary>
    /// Wizard pages; the order of travel is set by NextPage and LastPage, not by the order of this
    /// enum.
    /// </summary>
    private enum Pages { SearchItemsList, SearchResult, SearchTerms, SearchSummary, WebSources }

    /// <summary>
    /// Current page; ValidatePage, ShowPage and Close all branch on it.
    /// </summary>
    private Pages currentPage;
    /// <summary>
    /// Search settings and result store, shared with both BackgroundWorkers; null only when the
    /// parameterless constructor is used.
    /// </summary>
    private WebSearch webSearch;
    /// <summary>
    /// False while Open binds and positions the media combo, so its SelectedIndexChanged handler
    /// does nothing until then; Open calls UpdateMediaType itself once the flag is raised.
    /// </summary>
    private bool isMediaTypeInitialized = false;
    /// <summary>
    /// Delimited codes returned by WebSearchBatchForm; when non-empty they replace the code text
    /// box as the source of code terms.
    /// </summary>
    private string batchOfCodes;
    /// <summary>
    /// ID of the web source last picked for edit, remove or verify, reselected after the source
    /// list refreshes.
    /// </summary>
    private int IDOfSelectedWebSource;
    /// <summary>
    /// Set on every refresh of the detail grid and read through IsDirty.
    /// </summary>
    private bool isDirty;
    /// <summary>
    /// Set true only when Close ends on a page other than SearchResult after the user confirms;
    /// read through CanDispose.
    /// </summary>
    public bool canDispose;
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Panel headerPanel;
    private System.Windows.Forms.Label div2Label;
    private System.Windows.Forms.Label header2Label;
    private System.Windows.Forms.PictureBox headerPictureBox;
    private System.Windows.Forms.Label header1Label;
    private System.Windows.Forms.Panel searchTermsPanel;
    private System.Windows.Forms.Label typelabel;
    private System.Windows.Forms.ComboBox mediaTypeComboBox;
    private System.Windows.Forms.Label itemLabel;
    private System.Windows.Forms.PictureBox searchPictureBox;
    private System.Windows.Forms.Label code2Label;
    private System.Windows.Forms.LinkLabel batchCodesLinkLabel;
    private System.Windows.Forms.RadioButton searchByCodeRadioButton;
    private System.Windows.Forms.TextBox codeTextBox;
    private System.Windows.Forms.RadioButton searchByTitleRadioButton;
    private System.Windows.Forms.TextBox titleTextBox;
    private System.Windows.Forms.Label titleLabel;
    private System.Windows.Forms.RadioButton searchByArtistRadioButton;
    private System.Windows.Forms.TextBox artistTextBox;
    private System.Windows.Forms.Label artistLabel;
    private System.Windows.Forms.Panel footerPanel;
    private System.Windows.Forms.Button backButton;
    private System.Windows.Forms.Button nextButton;
    private System.Windows.Forms.Button doneButton;
    private System.Windows.Forms.Label divLabel;
    private System.Windows.Forms.Panel webSourcePanel;
    private System.Windows.Forms.PictureBox webSourcePictureBox;
    private System.Windows.Forms.Label webSourceLabel;
    private Janus.Windows.GridEX.GridEX webSourceListGrid;
    private System.Windows.Forms.Label webSource2Label;
    private System.Windows.Forms.Button removeWebSourceButton;
    private System.Windows.Forms.Button editWebSourceButton;
    private System.Windows.Forms.Button addWebSourceButton;
    private System.Windows.Forms.ContextMenu webSourcesContextMenu;
    private System.Windows.Forms.MenuItem addWebSourceList;
    private System.Windows.Forms.MenuItem menuItem1;
    private System.Windows.Forms.MenuItem editWebSourceList;
    private System.Windows.Forms.MenuItem menuItem2;
    private System.Windows.Forms.MenuItem removeWebSourceList;
    private System.Windows.Forms.Panel searchSummaryPanel;
    private System.Windows.Forms.Label searchSummaryHeaderLabel;
    private System.Windows.Forms.PictureBox searchSummaryPictureBox;
    private System.Windows.Forms.Label searchSummaryItemsLabel;
    private System.Windows.Forms.Label searchSummary1Label;
    private System.Windows.Forms.Label searchSummarySources2Label;
    private System.Windows.Forms.Label searchSummarySourcesLabel;
    private System.Windows.Forms.Label searchSummary3Label;
    private System.ComponentModel.BackgroundWorker searchForListOfItemsWorker;
    private System.Windows.Forms.NotifyIcon notifyIcon;
    private System.Windows.Forms.Label searchSummaryFooter3Label;
    private System.Windows.Forms.Label searchSummaryFooter2Label;
    private System.Windows.Forms.Label searchSummaryFooter1Label;
    private System.Windows.Forms.Panel searchItemsListPanel;
    private System.Windows.Forms.Label searchItemListHeader2Label;
    private System.Windows.Forms.Label searchItemListHeader1Label;
    private System.Windows.Forms.PictureBox searchListPictureBox;
    private Janus.Windows.GridEX.GridEX searchItemListGrid;
    private System.Windows.Forms.Panel searchItemsEmptyPanel;
    private System.Windows.Forms.Label emptyListLabel;
    private System.Windows.Forms.Label emptyList1Label;
    private System.Windows.Forms.Label emptyList12abel;
    private System.Windows.Forms.Label emptyListHeaderLabel;
    private System.Windows.Forms.Label emptyListDivLabel;
    private System.Windows.Forms.Panel searchItemsErrorPanel;
    private System.Windows.Forms.Label searchItemListError2Label;
    private System.Windows.Forms.Label searchItemListErrorLabel;
    private System.Windows.Forms.Label searchItemListError3Label;
    private System.Windows.Forms.Label searchItemListEmptyLabel;
    private System.Windows.Forms.LinkLabel searchItemsViewErrorsLinkLabel;
    private System.Windows.Forms.Label searchItemListError5Label;
    private System.Windows.Forms.Label searchItemListError4Label;
    private System.Windows.Forms.Label optionsLabel;
    private System.Windows.Forms.Panel searchResultPanel;
    private System.Windows.Forms.Label searchItemDetailHeader1Label;
    private System.Windows.Forms.PictureBox searchResultPictureBox;
    private System.Windows.Forms.Label searchItemDetailHeader2Label;
    private System.ComponentModel.BackgroundWorker searchForItemDetailsWorker;
    private Janus.Windows.GridEX.GridEX searchItemDetailGrid;
    private System.Windows.Forms.Label searchItemDetailsEmptyListLabel;
    private TipControl searchItemsTipControl;
    private TipControl searchListTipControl;
    private System.Windows.Forms.PictureBox optionsUnselectedPictureBox;
    private System.Windows.Forms.PictureBox optionsSelectedPictureBox;
    private System.Windows.Forms.Panel optionsPanel;
    private System.Windows.Forms.Label updateAllFieldsLabel;
    private System.Windows.Forms.CheckBox updateAllFieldsCheckBox;
    private System.Windows.Forms.NumericUpDown maxResultsPerSourceNumericUpDown;
    private System.Windows.Forms.Label reviewBeforeImportLabel;
    private System.Windows.Forms.RadioButton autoImportRadioButton;
    private System.Windows.Forms.RadioButton reviewBeforeImportRadioButton;
    private System.Windows.Forms.Label minimizeDuringSearchLabel;
    private System.Windows.Forms.CheckBox minimizeDuringSearchCheckBox;
    private System.Windows.Forms.Label maxResultsPerSource2Label;
    private System.Windows.Forms.Label maxResultsPerSourceLabel;
    private System.Windows.Forms.Label options2Label;
    private System.Windows.Forms.ComboBox webSourceFilterComboBox;
    private System.Windows.Forms.Label filterLabel;
    private System.Windows.Forms.Label emptyWebSourceListLabel;
    private System.Windows.Forms.LinkLabel emptyDetailHeaderLabel;
    private System.Windows.Forms.Button verifyWebSourceButton;
    private System.Windows.Forms.MenuItem verifyWebSourceList;
    private System.Windows.Forms.MenuItem menuItem3;
    private BarcodeTipControl barcodeTipControl1;
    private System.Windows.Forms.CheckBox doNotConvertCheckBox;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.Label doNotConvertLabel;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.HelpProvider helpProvider;
    private System.Windows.Forms.Button helpButton;
    private System.Windows.Forms.Panel artistSearchTypeForMoviePanel;
    private System.Windows.Forms.RadioButton searchArtistByActorRadioButton;
    private System.Windows.Forms.RadioButton searchArtistByDirectorRadioButton;
    private System.Windows.Forms.Panel scanMusicCDPanel;
    private System.Windows.Forms.Label scanCD2LinkLabel;
    private System.Windows.Forms.PictureBox CDPictureBox;
    private System.Windows.Forms.LinkLabel scanCD1LinkLabel;
    private System.Windows.Forms.PictureBox mediaTypePictureBox;
    private System.Windows.Forms.ImageList imageList;
    private System.Windows.Forms.Panel artistSearchTypeForMusicPanel;
    private System.Windows.Forms.RadioButton searchArtistByComposerRadioButton;
    private System.Windows.Forms.RadioButton searchArtistByArtistRadioButton;
    private System.Windows.Forms.Label label2;
    private TipControl tipControl;
    private System.Windows.Forms.CheckBox createDuplicatesAsCopies;

    public bool IsDirty
    {
      get {return this.isDirty;}
    }

    /// <summary>
    /// Reports false before a WebSearch exists, so callers can ask even of a form built with the
    /// parameterless constructor.
    /// </summary>
    public bool IsSearching
    {
      get
      {
        if (this.webSearch == null) return false;
        return this.webSearch.IsSearching;
      }
    }

    public bool CanDispose
    {
      get {return this.canDispose;}
    }

    /// <summary>
    /// Builds the controls only; webSearch stays null and Open is not called, so the wizard pages
    /// are not prepared by this constructor alone.
    /// </summary>
    public WebSearchForm()
    {
      InitializeComponent();
      // Close decides whether the wizard ends; a result on the button would end it first
      this.doneButton.DialogResult = DialogResult.None;
      this.isDirty = false;
    }

    /// <summary>
    /// Starts a fresh search for the given media type and opens on the search-terms page.
    /// </summary>
    public WebSearchForm(Media mediaType) : this()
    {
      this.webSearch = new WebSearch(mediaType);
      Open();
    }

    /// <summary>
    /// Update mode for one known code: Open then locks the title, artist and batch inputs, forces
    /// review before import, turns on overwriting of all fields and disables background running.
    /// </summary>
    public WebSearchForm(Media mediaType, string code) : this()
    {
      this.webSearch = new WebSearch(mediaType);
      this.webSearch.IsUpdatingExistingItem = true;
      this.webSearch.ListOfTerms.Add(code);
      Open();
    }

    #region Event handling methods

    private void helpButton_Click(object sender, System.EventArgs e)
    {
      OpenHelpTopic();
    }

    private void backButton_Click(object sender, System.EventArgs e)
    {
      LastPage();
    }

    private void nextButton_Click(object sender, System.EventArgs e)
    {
      NextPage();      
    }

    /// <summary>
    /// doneButton is also the form's CancelButton (its DialogResult cleared), so Esc lands
    /// here too; the form's own Close method below, not Form.Close, decides whether the wizard
    /// really ends.
    /// </summary>
    private void doneButton_Click(object sender, System.EventArgs e)
    {
      Close();     
    }

    /// <summary>
    /// When the form regains focus on the terms page in code mode, focus returns to the code box so
    /// new input goes straight into it.
    /// </summary>
    private void WebSearchForm_Activated(object sender, System.EventArgs e)
    {
      if (this.currentPage == Pages.SearchTerms)
      {
        if (this.searchByCodeRadioButton.Checked)
          this.codeTextBox.Focus();
      }
    }

    /// <summary>
    /// Ignores the selection changes that binding and positioning the combo cause during Open.
    /// </summary>
    private void mediaTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (!this.isMediaTypeInitialized) return;
      UpdateMediaType();
    }

    private void batchCodesLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      AddCodes();
    }

    /// <summary>
    /// Keeps the three term boxes mutually exclusive: typing a code empties title and artist and
    /// selects code mode. Assigning codeTextBox.Text inside this handler raises TextChanged again;
    /// on that second pass the text has no dashes left, so the dash branch is skipped.
    /// </summary>
    private void codeTextBox_TextChanged(object sender, System.EventArgs e)
    {     
      this.titleTextBox.Text = string.Empty;
      this.artistTextBox.Text = string.Empty;

      // Input that CueCatDecoder recognises is replaced by its decoded form before any other
      // processing.
      if (CueCatDecoder.IsCueCat(this.codeTextBox.Text))
        this.codeTextBox.Text = CueCatDecoder.Decode(this.codeTextBox.Text);

      if (this.codeTextBox.Text.Contains("-"))
      {
        // After the dashes are stripped the caret is moved to the end, because replacing Text puts
        // the selection back at the start.
        this.codeTextBox.Text = Helper.StripDashesFromISBN(this.codeTextBox.Text);

        // Place the cursor at the end of the text
        if (this.codeTextBox.Text.Length > 0)
          this.codeTextBox.Select(this.codeTextBox.Text.Length, 1);
      }

      this.searchByCodeRadioButton.Checked = true;
      
      // Convert ISBN 13 to ISBN 10 where appropriate
      if (this.doNotConvertCheckBox.Checked) return;
      // The conversion prompt appears only when the global AutoConvertISBNNumbers setting is on,
      // the do-not-convert box is clear and Helper accepts the text as a barcode; an empty
      // conversion result leaves the text as it was.
      if ((Setting.Global.AutoConvertISBNNumbers) && (Helper.IsValidBarcode(this.codeTextBox.Text)))
      {
        using (ISBNConvertQueryForm f = new ISBNConvertQueryForm())
        {
          if (f.ShowDialog() == DialogResult.Yes)
          {
            string result = Helper.AutoConvertBarcodeToISBN10(this.codeTextBox.Text);
            if (result != string.Empty)
              this.codeTextBox.Text = result;
          }
        }
      }
    }

    /// <summary>
    /// Title mode: checks the title radio and empties the other two boxes, whose own TextChanged
    /// handlers run only if they held text.
    /// </summary>
    private void titleTextBox_TextChanged(object sender, System.EventArgs e)
    {
      this.searchByTitleRadioButton.Checked = true;
      this.codeTextBox.Text = string.Empty;
      this.artistTextBox.Text = string.Empty;
    }

    /// <summary>
    /// Artist mode, mirroring the title handler.
    /// </summary>
    private void artistTextBox_TextChanged(object sender, System.EventArgs e)
    {
      this.searchByArtistRadioButton.Checked = true;
      this.codeTextBox.Text = string.Empty;
      this.titleTextBox.Text = string.Empty;
    }

    /// <summary>
    /// Wired to the CD panel and both of its labels in InitializeComponent, so a click anywhere on
    /// that panel starts ScanCD.
    /// </summary>
    private void scanCD1LinkLabel_LinkClicked(object sender, System.EventArgs e)
    {
      ScanCD();
    }

    /// <summary>
    /// Index 0 (Active) applies StoredFilters[0], IsEnabled equal to 1; index 1 (Inactive) applies
    /// StoredFilters[1], IsEnabled equal to 0. Open adds the filters in that order. Afterwards the
    /// ticks of all visible rows are reset to match the view.
    /// </summary>
    private void webSourceFilterComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (this.webSourceFilterComboBox.SelectedIndex == 0)
        this.webSourceListGrid.Tables[0].FilterCondition = (Janus.Windows.GridEX.IFilterCondition)this.webSourceListGrid.Tables[0].StoredFilters[0];
      else
        this.webSourceListGrid.Tables[0].FilterCondition = (Janus.Windows.GridEX.IFilterCondition)this.webSourceListGrid.Tables[0].StoredFilters[1];
      UpdateListOfSelectedWebSources();
    }

    private void addWebSourceButton_Click(object sender, System.EventArgs e)
    {
      AddWebSource();
    }

    /// <summary>
    /// Also wired to the Edit button and the Edit menu item.
    /// </summary>
    private void webSourceListGrid_DoubleClick(object sender, System.EventArgs e)
    {
      EditWebSource();
    }

    private void removeWebSourceButton_Click(object sender, System.EventArgs e)
    {
      RemoveWebSource();
    }

    private void verifyButton_Click(object sender, System.EventArgs e)
    {
      VerifyWebSource();
    }

    /// <summary>
    /// Insert adds and Delete removes a source, like the Add and Remove buttons.
    /// </summary>
    private void webSourceListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Insert) AddWebSource();
      if (e.KeyCode == Keys.Delete) RemoveWebSource();
    }

    /// <summary>
    /// Runs on a thread-pool thread: SearchForItems receives the worker so it can report progress,
    /// and nothing here touches controls.
    /// </summary>
    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      this.webSearch.SearchForItems(this.searchForListOfItemsWorker);
    }

    /// <summary>
    /// Raised on the thread that started the worker once SearchForItems returns.
    /// </summary>
    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      SearchForListOfItemsComplete();      
    }

    /// <summary>
    /// Each progress report from SearchForItems arrives here on the UI thread and updates the tray
    /// and tip text.
    /// </summary>
    private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      SearchForListOfItemsInProgress(e);
    }

    /// <summary>
    /// Also bound to BalloonTipClicked, so clicking either the tray icon or its balloon restores
    /// the minimised wizard.
    /// </summary>
    private void notifyIcon_DoubleClick(object sender, System.EventArgs e)
    {
      this.WindowState = FormWindowState.Normal;
    }

    /// <summary>
    /// Shortens only the displayed Text of long titles; the cell Value is untouched, so ticked rows
    /// still carry the full data.
    /// </summary>
    private void searchItemListGrid_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
    {
      if (e.Row.Cells["Title"].Value.ToString().Length > TITLE_MAXLENGTH)
        e.Row.Cells["Title"].Text = Helper.GetTrimmedString(e.Row.Cells["Title"].Value.ToString(), TITLE_MAXLENGTH, true);
    }

    /// <summary>
    /// Shows every message webSearch collected during the list search, under a fixed heading.
    /// </summary>
    private void searchItemsViewErrorsLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      UI.ShowMessageDialog(ERROR_SEARCHERRORSTITLE + "\r\n\r\n" + this.webSearch.ListOfErrors.Text);
    }

    /// <summary>
    /// Nothing to shorten until detail results exist.
    /// </summary>
    private void searchItemDetailGrid_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
    {
      if (this.webSearch.ListOfItemResults.Count < 1) return;
      if (e.Row.Cells["DisplayName"].Value.ToString().Length > TITLE_MAXLENGTH2)
        e.Row.Cells["DisplayName"].Text = Helper.GetTrimmedString(e.Row.Cells["DisplayName"].Value.ToString(), TITLE_MAXLENGTH, true);
    }

    /// <summary>
    /// Background half of the detail search; each reported step raises ProgressChanged, which
    /// drives grid refresh and automatic import.
    /// </summary>
    private void searchForItemWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      this.webSearch.SearchForItemDetails(this.searchForItemDetailsWorker);
    }

    private void searchForItemWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      SearchForItemDetailsComplete();
    }

    private void searchForItemWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      SearchForItemDetailsInProgress(e);
    }

    /// <summary>
    /// Double-clicking a result opens the import dialog for the focused row.
    /// </summary>
    private void searchItemDetailGrid_DoubleClick(object sender, System.EventArgs e)
    {
      ImportItem();
    }

    /// <summary>
    /// The link is made visible only by RefreshListOfItemDetailGrid, when a finished search left
    /// errors.
    /// </summary>
    private void emptyDetailHeaderLabel_Click(object sender, System.EventArgs e)
    {
      ShowItemDetailsSearchWarning();
    }

    #endregion

    #region Form UI management methods

    /// <summary>
    /// Resets the wizard to the terms page from webSearch's state. Order matters: the stored grid
    /// filters are added and the grid bound before webSourceFilterComboBox.SelectedIndex is set,
    /// because that assignment runs the filter handler, which indexes StoredFilters[0]. The closing
    /// ShowBusy call sits in finally so it pairs with the opening one even if a step throws.
    /// </summary>
    private void Open()
    {
      try
      {
        UI.ShowBusy(true);
        this.canDispose = false;
        this.Text = "Import items from the web";
        this.helpProvider.HelpNamespace = Helper.GetHelpFilepath();

        // Shrinks the window from its designer size; each page panel below is docked to Fill and
        // hidden, so the panels' designer locations play no part at run time.
        this.Size = new Size(535, 462);

        this.searchTermsPanel.Visible = false;
        this.searchTermsPanel.Dock = DockStyle.Fill;

        this.webSourcePanel.Visible = false;
        this.webSourcePanel.Dock = DockStyle.Fill;
        
        this.searchSummaryPanel.Visible = false;
        this.searchSummaryPanel.Dock = DockStyle.Fill;

        this.searchItemsListPanel.Visible = false;
        this.searchItemsListPanel.Dock = DockStyle.Fill;
        
        this.searchResultPanel.Visible = false;
        this.searchResultPanel.Dock = DockStyle.Fill;

        // Both artist sub-option panels share one spot; UpdateMediaTypeImage shows at most one of
        // them, for movies or for music.
        this.artistSearchTypeForMoviePanel.Location = new Point(99, 286);
        this.artistSearchTypeForMoviePanel.Visible = false;

        this.artistSearchTypeForMusicPanel.Location = new Point(99, 286);
        this.artistSearchTypeForMusicPanel.Visible = false;

        // A reopened wizard starts with no batch of codes.
        this.batchOfCodes = string.Empty;

        this.isMediaTypeInitialized = false;

        // Don't allow Web Search to be used to import ALL items as there would be
        // to many errors, so the next lines ensure that it defaults to Print
        if (this.webSearch.MediaType.Name == "ALL") 
          this.webSearch.MediaType = new Media("PRINT");

        // Load the cobmo box with the media types
        UI.BindToControl(this.webSearch.ListOfMediaTypes, "CustomName", "ID", (DataObject)null,
          string.Empty, this.mediaTypeComboBox);

        // FindString matches the media type's name against the combo's display text; the match is
        // selected while the guard flag is still false, so UpdateMediaType runs only once,
        // explicitly, below.
        int index = this.mediaTypeComboBox.FindString(this.webSearch.MediaType.Name);
        this.mediaTypeComboBox.SelectedIndex = index;
        UpdateMediaTypeImage();
        this.isMediaTypeInitialized = true;
        UpdateMediaType();

        // Only the update constructor pre-loads terms. Writing them into codeTextBox raises its
        // TextChanged handler, which selects code mode and may offer ISBN conversion.
        if (this.webSearch.ListOfTerms.Count() > 0)
        {
          this.codeTextBox.Text = this.webSearch.ListOfTerms.Text.Trim();

          // Make these options read-only
          this.searchByTitleRadioButton.Enabled = false;
          this.titleTextBox.Enabled = false;
          this.searchByArtistRadioButton.Enabled = false;
          this.artistTextBox.Enabled = false;
          this.batchCodesLinkLabel.Enabled = false;
        }

        // Stored filter 0 keeps enabled sources (IsEnabled = 1) and filter 1 disabled ones
        // (IsEnabled = 0); webSourceFilterComboBox_SelectedIndexChanged relies on this index
        // order.
        Janus.Windows.GridEX.GridEXStoredFilter sf = new Janus.Windows.GridEX.GridEXStoredFilter();
        Janus.Windows.GridEX.GridEXFilterCondition fc1 =
          new Janus.Windows.GridEX.GridEXFilterCondition(this.webSourceListGrid.Tables[0].Columns["IsEnabled"], 
          Janus.Windows.GridEX.ConditionOperator.Equal, 1);
        sf.FilterCondition = fc1;
        this.webSourceListGrid.Tables[0].StoredFilters.Add(sf);
        
        Janus.Windows.GridEX.GridEXStoredFilter sf2 = new Janus.Windows.GridEX.GridEXStoredFilter();
        Janus.Windows.GridEX.GridEXFilterCondition fc2 =
          new Janus.Windows.GridEX.GridEXFilterCondition(this.webSourceListGrid.Tables[0].Columns["IsEnabled"], 
          Janus.Windows.GridEX.ConditionOperator.Equal, 0);
        sf2.FilterCondition = fc2;
        this.webSourceListGrid.Tables[0].StoredFilters.Add(sf2);

        // The context menu gives the grid Add, Edit, Verify and Remove; setting the filter index
        // to 0 then shows the Active view and ticks all of its rows.
        this.webSourceListGrid.SetDataBinding(this.webSearch.ListOfAvailableWebSources.DataSet, string.Empty);
        this.webSourceListGrid.ContextMenu = this.webSourcesContextMenu;
        this.webSourceFilterComboBox.SelectedIndex = 0;

        // Only a saved limit from 1 to 100 is restored; 0, a negative value or, say, 150 falls
        // back to 20. SaveSettings writes the limit back under the same range rule.
        if (Setting.User.MaximumNoResultsForWebSearch > 0 &&
          Setting.User.MaximumNoResultsForWebSearch <= 100)
          this.maxResultsPerSourceNumericUpDown.Value = Setting.User.MaximumNoResultsForWebSearch;
        else
          this.maxResultsPerSourceNumericUpDown.Value = 20;

        // Restores the two import options; their CheckedChanged handlers untick the other box
        // whenever one is ticked.
        if (Setting.User.OverwriteAllFieldsForWebSearch)
          this.updateAllFieldsCheckBox.Checked = true;
        else
          this.updateAllFieldsCheckBox.Checked = false;

        if (Setting.User.CreateDuplicatesAsCopiesForWebSearch)
          this.createDuplicatesAsCopies.Checked = true;
        else
          this.createDuplicatesAsCopies.Checked = false;

        // In update mode all fields are overwritten and duplicates cannot become copies;
        // SaveSettings skips these two options in that mode so the forced values are never stored.
        if (this.webSearch.IsUpdatingExistingItem)
        {
          this.updateAllFieldsCheckBox.Checked = true;
          this.createDuplicatesAsCopies.Checked = false;
          this.createDuplicatesAsCopies.Enabled = false;
        }

        // With pre-loaded terms each result must be reviewed and the search runs in the
        // foreground.
        if (this.webSearch.ListOfTerms.Count() > 0)
        {
          this.reviewBeforeImportRadioButton.Checked = true;
          this.autoImportRadioButton.Enabled = false;
          this.minimizeDuringSearchCheckBox.Checked = false;
          this.minimizeDuringSearchCheckBox.Enabled = false;
        }

        // Both result-list overlay panels are moved over the grid area and hidden until
        // SearchForListOfItemsComplete picks one of them.
        this.searchItemsEmptyPanel.Location = new Point(79, 79);
        this.searchItemsEmptyPanel.Visible = false;

        this.searchItemsErrorPanel.Location = new Point(79, 79);
        this.searchItemsErrorPanel.Visible = false;

        this.currentPage = Pages.SearchTerms;
        ShowPage();
      }
      finally
      {
        UI.ShowBusy(false);
      }
    }

    /// <summary>
    /// Back steps: WebSources to SearchTerms, SearchSummary to WebSources, and SearchItemsList to
    /// WebSources, skipping the summary. Any other page stays where it is; ShowPage disables
    /// backButton on SearchTerms and SearchResult.
    /// </summary>
    private void LastPage()
    {
      if (this.currentPage == Pages.WebSources)
        this.currentPage = Pages.SearchTerms;
      else if (this.currentPage == Pages.SearchSummary)
        this.currentPage = Pages.WebSources;
      else if (this.currentPage == Pages.SearchItemsList)
        this.currentPage = Pages.WebSources;
      ShowPage();
    }

    /// <summary>
    /// A forward step happens only when ValidatePage passes for the page being left; otherwise the
    /// method returns without calling ShowPage. Code searches go from the summary straight to
    /// SearchResult, while title and artist searches first list matches on SearchItemsList for the
    /// user to tick.
    /// </summary>
    private void NextPage()
    {
      if (this.currentPage == Pages.SearchTerms)
      {
        if (ValidatePage())
          this.currentPage = Pages.WebSources;
        else
          return;
      }
      else if (this.currentPage == Pages.WebSources)
      {
        if (ValidatePage())
          this.currentPage = Pages.SearchSummary;
        else
          return;
      }
      else if (this.currentPage == Pages.SearchSummary)
      {
        if (ValidatePage())
        {
          if (this.webSearch.SearchType != WebSearch.SearchTypes.Code)
            this.currentPage = Pages.SearchItemsList;
          else
            this.currentPage = Pages.SearchResult;
        }
        else
          return;
      }
      else if (this.currentPage == Pages.SearchItemsList)
      {
        if (ValidatePage())
          this.currentPage = Pages.SearchResult;
        else
          return;
      }
      ShowPage();
    }

    /// <summary>
    /// Checks only the page being left; pages with no rule pass. Every failure shows one error
    /// dialog and returns false.
    /// </summary>
    private bool ValidatePage()
    {
      int count;

      if (this.currentPage == Pages.SearchTerms)
      {
        // Code mode passes when either the text box or a held batch of codes is non-blank.
        if ((this.searchByCodeRadioButton.Checked) 
          && (this.codeTextBox.Text.Trim() == string.Empty)
          && (this.batchOfCodes.Trim() == string.Empty))
        {
          UI.ShowErrorDialog(ERROR_NOSEARCHTERM);
          return false;
        }

        if ((this.searchByTitleRadioButton.Checked) 
          && (this.titleTextBox.Text.Trim() == string.Empty))
        {
          UI.ShowErrorDialog(ERROR_NOSEARCHTERM);
          return false;
        }

        if ((this.searchByArtistRadioButton.Checked) 
          && (this.artistTextBox.Text.Trim() == string.Empty))
        {
          UI.ShowErrorDialog(ERROR_NOSEARCHTERM);
          return false;
        }
      }

      if (this.currentPage == Pages.WebSources)
      {
        // Switches back to the Active view first; the filter handler then ticks every visible row,
        // so the count covers the active sources.
        this.webSourceFilterComboBox.SelectedIndex = 0;
        count = UI.GetCountOfSelectedGridRows(this.webSourceListGrid);
        if (count < 1)
        {
          UI.ShowErrorDialog(ERROR_NOSOURCESELECTED);
          return false;
        }
      }

      if (this.currentPage == Pages.SearchItemsList)
      {
        // Counts ticked matches; FillListOfSearchTermsWithSelectedItems later turns these rows
        // into the detail-search terms.
        count = UI.GetCountOfSelectedGridRows(this.searchItemListGrid);
        if (count < 1)
        {
          UI.ShowErrorDialog(ERROR_NOITEMSSELECTED);
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Decides per page whether to end, cancel or restart. While a search runs it only asks, sets
    /// the cancel flag and keeps the form open; on an idle SearchResult page it offers a fresh
    /// search unless an existing item is being updated. Only the final fall-through sets canDispose
    /// before hiding.
    /// </summary>
    private void Close()
    {
      if (this.currentPage == Pages.SearchItemsList)
      {
        if (this.webSearch.IsSearching)
        {
          if (UI.ShowQueryDialog(QUERY_BUSYQUIT) == DialogResult.No)
            return;

          // Only the flag is set here; the worker keeps running until SearchForItems returns,
          // after which SearchForListOfItemsComplete restores the buttons.
          this.webSearch.IsCancelled = true;
          // None keeps a modally shown form open.
          this.DialogResult = DialogResult.None;
          return;
        }
        else
        {
          if (UI.ShowQueryDialog(QUERY_QUIT) == DialogResult.No)
            return;
        }
      }
      else if (this.currentPage == Pages.SearchResult)
      {
        if (this.webSearch.IsSearching)
        {
          if (UI.ShowQueryDialog(QUERY_BUSYQUIT) == DialogResult.No)
            return;

          // Sets the cancel flag for the detail search and tells the user to wait.
          CancelSearchForItemDetails();
          this.DialogResult = DialogResult.None;
          return;
        }
        else if (this.webSearch.ListOfItemResults.Count > 0  && (this.webSearch.GetCountOfUnimportedItems() > 0))
        {
          if (UI.ShowQueryDialog(QUERY_ITEMSQUIT) == DialogResult.No)
            return;
        }

        // Update mode never offers a new search; the form hides without setting canDispose.
        if (this.webSearch.IsUpdatingExistingItem)
        {
          HideForm();
          return;
        }

        // Yes clears the old search and returns to the terms page, with the previous inputs still
        // in the controls.
        if (UI.ShowQueryDialog(QUERY_NEWSEARCH) == DialogResult.Yes)
        {
          InitializeSearch();
          this.currentPage = Pages.SearchTerms;
          ShowPage();
          return;
        }

        HideForm();
        return;
      }
      else
      {
        // SearchTerms, WebSources and SearchSummary ask once before quitting.
        if (UI.ShowQueryDialog(QUERY_QUIT) == DialogResult.No)
          return;
      }

      // Reached from the three early pages and from an idle SearchItemsList after confirmation.
      this.canDispose = true;
      HideForm();
    }

    /// <summary>
    /// OnHide handlers run before the wizard closes, while the form is still visible. Its result
    /// ends the modal wizard; under Mono hiding it does not.
    /// </summary>
    private void HideForm()
    {
      if (this.OnHide != null)
        this.OnHide();
      this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Hides every page panel and resets doneButton to Cancel, then shows the current page.
    /// Entering SearchSummary rebuilds the search through InitializeSearch; entering
    /// SearchItemsList or SearchResult disables all buttons and starts the matching background
    /// search, whose start method re-enables doneButton.
    /// </summary>
    private void ShowPage()
    {
      this.searchTermsPanel.Visible = false;
      this.webSourcePanel.Visible = false;
      this.searchSummaryPanel.Visible = false;
      this.searchItemsListPanel.Visible = false;
      this.searchResultPanel.Visible = false;
      this.doneButton.Text = BUTTON_CANCEL;

      if (this.currentPage == Pages.SearchTerms)
      {
        this.backButton.Enabled = false;
        this.nextButton.Enabled = true;
        this.doneButton.Enabled = true;
        this.searchTermsPanel.Visible = true;
        this.codeTextBox.Focus();
      }

      if (this.currentPage == Pages.WebSources)
      {
        this.backButton.Enabled = true;
        this.nextButton.Enabled = true;
        this.doneButton.Enabled = true;
        this.webSourcePanel.Visible = true;
        this.webSourceListGrid.Focus();
      }

      if (this.currentPage == Pages.SearchSummary)
      {
        this.backButton.Enabled = true;
        this.nextButton.Enabled = true;
        this.doneButton.Enabled = true;
        this.searchSummaryPanel.Visible = true;
        InitializeSearch();
        this.maxResultsPerSourceNumericUpDown.Focus();
      }

      if (this.currentPage == Pages.SearchItemsList)
      {
        this.backButton.Enabled = false;
        this.nextButton.Enabled = false;
        this.doneButton.Enabled = false;
        DoSearchForListOfItems();
        this.searchItemsListPanel.Visible = true;
      }

      if (this.currentPage == Pages.SearchResult)
      {
        this.backButton.Enabled = false;
        this.nextButton.Enabled = false;
        this.doneButton.Enabled = false;
        DoSearchForItemDetails();
        this.searchResultPanel.Visible = true;
      }

      // While License reports the collection limit exceeded, Next is disabled on whichever page is
      // showing.
      if (License.IsMaximumNoOfCollectionItemsExceeded())
        nextButton.Enabled = false;
    }

    /// <summary>
    /// Pushes the chosen media type into webSearch and its source list, reloads the sources and
    /// rebinds the source grid. The sub-option and CD panels are hidden first, and
    /// UpdateMediaTypeImage shows again those that fit the new type.
    /// </summary>
    private void UpdateMediaType()
    {
      webSearch.MediaType = (Media)this.mediaTypeComboBox.SelectedItem;
      webSearch.ListOfAvailableWebSources.MediaType = webSearch.MediaType;
      webSearch.ListOfAvailableWebSources.Refresh();
      this.artistSearchTypeForMoviePanel.Visible = false;
      this.artistSearchTypeForMusicPanel.Visible = false;
      this.scanMusicCDPanel.Visible = false;
      UpdateMediaTypeImage();
      // The binding is cleared before rebinding so the grid reloads from the refreshed DataSet;
      // the row ticks are then set from the current filter view.
      UI.ClearDataBindingForControl(this.webSourceListGrid);
      this.webSourceListGrid.SetDataBinding(webSearch.ListOfAvailableWebSources.DataSet, string.Empty);
      UpdateListOfSelectedWebSources();
    }

    /// <summary>
    /// Matches only the names PRINT, MUSIC and MOVIE; any other name leaves labels and image as
    /// they were. Image indexes 1 to 3 are the imageList entries keyed book2.png, Music(2).png and
    /// Movie(2).png in InitializeComponent. Panels are only shown here, never hidden;
    /// UpdateMediaType hides them first.
    /// </summary>
    private void UpdateMediaTypeImage()
    {
      if (this.webSearch.MediaType.Name == "PRINT")
      {
        this.code2Label.Text = TEXT_CODELABELFORPRINT;
        this.titleLabel.Text = TEXT_TITLELABELFORPRINT;
        this.searchByArtistRadioButton.Text = TEXT_ARTISTLABELFORPRINT;
        this.mediaTypePictureBox.Image = this.imageList.Images[1];
      }
      if (this.webSearch.MediaType.Name == "MUSIC")
      {
        this.code2Label.Text = TEXT_CODELABELFORMUSIC;
        this.titleLabel.Text = TEXT_TITLELABELFORMUSIC;
        this.searchByArtistRadioButton.Text = TEXT_ARTISTLABELFORMUSIC;
        this.artistSearchTypeForMusicPanel.Visible = true;
        this.scanMusicCDPanel.Visible = true;
        this.mediaTypePictureBox.Image = this.imageList.Images[2];
      }
      if (this.webSearch.MediaType.Name == "MOVIE")
      {
        this.code2Label.Text = TEXT_CODELABELFORMOVIE;
        this.titleLabel.Text = TEXT_TITLELABELFORMOVIE;
        this.searchByArtistRadioButton.Text = TEXT_ARTISTLABELFORMOVIE;
        this.artistSearchTypeForMoviePanel.Visible = true;
        this.mediaTypePictureBox.Image = this.imageList.Images[3];
      }
    }

    /// <summary>
    /// The batch dialog opens pre-filled with the current batch; Cancel keeps it, and an OK that
    /// returns an empty list drops it. A batch locks the code box behind the placeholder and
    /// disables the conversion option; no batch reopens the box empty.
    /// </summary>
    private void AddCodes()
    {
      using (WebSearchBatchForm f = new WebSearchBatchForm(batchOfCodes))
        if (f.ShowDialog() == DialogResult.OK)
          batchOfCodes = f.ListOfCodes;

      if (batchOfCodes != string.Empty)
      {
        this.searchByCodeRadioButton.Checked = true;
        // This assignment raises codeTextBox_TextChanged, which empties the title and artist
        // boxes.
        this.codeTextBox.Text = TEXT_CODEMULTIPLEITEMS;
        this.codeTextBox.Enabled = false;
        this.doNotConvertCheckBox.Enabled = false;
        this.doNotConvertLabel.Enabled = false;
      }
      else
      {
        this.codeTextBox.Text = string.Empty;
        this.codeTextBox.Enabled = true;
        this.doNotConvertCheckBox.Enabled = true;
        this.doNotConvertLabel.Enabled = true;
      }
    }

    /// <summary>
    /// Identifies the inserted audio CD and, through a FreeDb lookup followed by a MusicBrainz
    /// lookup, turns it into a direct ASIN search. Without a saved drive letter the user is asked
    /// to choose one; declining or choosing nothing ends the scan, and a chosen letter is saved to
    /// the user settings.
    /// </summary>
    private void ScanCD()
    {
      if (License.IsMaximumNoOfCollectionItemsExceeded())
      {
        UI.ShowErrorDialog(License.ERROR_FEATUREMAXIMUMVALUE);
        return;
      }
      string cdRomDriveLetter = Setting.User.CDRomDriveLetter;
      if (cdRomDriveLetter.Trim() == string.Empty)
      {
        if (UI.ShowQueryDialog("To continue, a CD drive must be specfied, would you like to select it now?") != DialogResult.Yes)
          return;

        using (CDDriveForm f = new CDDriveForm(string.Empty))
        {
          if (f.ShowDialog() == DialogResult.OK)
          {
            if (f.DriveLetter != string.Empty)
            {
              Setting.User.CDRomDriveLetter = f.DriveLetter;
              cdRomDriveLetter = Setting.User.CDRomDriveLetter;
            }
            else
              return;
          }
          else
            return;
        }
      }

      StringList list = new StringList();
      Ripper.CDDrive cdDrive = new LE.Ripper.CDDrive();
      cdRomDriveLetter = cdRomDriveLetter.Trim();

      // CheckCD fills list with messages when it fails, and those messages become the error
      // dialog.
      if (!this.webSearch.CheckCD(cdDrive, cdRomDriveLetter, ref list))
      {
        UI.ShowErrorDialog(list.Text);
        return;
      }

      string albumTitle = string.Empty;
      string albumArtist = string.Empty;
      string freeDbDisc = string.Empty;
      // ReadCD returns the disc ID and fills freeDbDisc through ref; the lookups run only for a
      // non-empty ID.
      string discID = this.webSearch.ReadCD(cdDrive, cdRomDriveLetter, ref freeDbDisc, ref list);

      if (discID != string.Empty)
      {
        UI.ShowBusy(true);
        FreeDb freeDb = new FreeDb();

        // Scan the CD's ID for album details
        if (freeDb.Lookup(discID, ref albumArtist, ref albumTitle, ref list))
        {
          // Writing the album title raises titleTextBox_TextChanged and selects title mode; the
          // error message below points the user at searching by that title.
          titleTextBox.Text = albumTitle;

          // Try and scrape music brainz to auto-complete all details
          MusicBrainz musicBrainz = new MusicBrainz();
          bool isMultipleReleases = false;
          DataTable multipleReleaseTable = new DataTable();
          DataRow releaseRow = multipleReleaseTable.NewRow();

          // When Lookup flags multiple releases and still supplies releaseRow, that row is used
          // directly; otherwise any rows in multipleReleaseTable go to a picker dialog, and only
          // an OK with a selected row continues.
          bool isFound = musicBrainz.Lookup(albumArtist, albumTitle,
            ref isMultipleReleases, ref releaseRow, ref multipleReleaseTable, ref list);
          UI.ShowBusy(false);
          if (isFound)
          {
            // Configurea to use the results of music brainz search first
            if (isMultipleReleases && releaseRow != null)
              AutoLookupCD(releaseRow, freeDbDisc);

            // Allow the user to pick an item
            else if (multipleReleaseTable.Rows.Count >= 1)
            using (WebSearchMusicBrainzForm f = new WebSearchMusicBrainzForm(multipleReleaseTable))
              if (f.ShowDialog() == DialogResult.OK)
                if (f.SelectedRow != null)
                  AutoLookupCD(f.SelectedRow, freeDbDisc);
          }
          else
            UI.ShowErrorDialog("Unable to retrieve album details automatically, try searching by the 'Search by title' option.\r\n\r\n" + list.Text);
        }
        else
        {
          UI.ShowBusy(false);
          UI.ShowErrorDialog("Unable to retrieve the album title. The item might be unavailable or try again later.\r\n\r\n" + list.Text);
        }
      }
    }

    /// <summary>
    /// Turns a MusicBrainz release row into a one-term code search for its asin column against the
    /// single source ID 1, then jumps to SearchResult without the checks NextPage would run. Code
    /// mode is selected before InitializeSearch so SearchType becomes Code; DoSearchForItemDetails
    /// then keeps the asin term instead of replacing it with ticked list rows.
    /// </summary>
    private void AutoLookupCD(DataRow row, string freeDbID)
    {
      if (row == null) return;
      this.searchByCodeRadioButton.Checked = true;
      string asin = row["asin"].ToString();
      InitializeSearch();
      // InitializeSearch has just added the code box text as a term, so the list is cleared before
      // the asin goes in.
      this.webSearch.ListOfTerms.Clear();
      this.webSearch.ListOfTerms.Add(asin);
      // With SearchByAsin set, SearchForItemDetailsInProgress opens the import dialog on each
      // progress step while review mode is on.
      this.webSearch.SearchByAsin = true;
      this.webSearch.MusicBrainzID = row["ID"].ToString();
      this.webSearch.FreeDbID = freeDbID;
      this.webSearch.ListOfSelectedWebSourcesIDs.Clear();
      this.webSearch.ListOfSelectedWebSourcesIDs.Add(1);
      this.currentPage = Pages.SearchResult;
      ShowPage();
    }

    /// <summary>
    /// Reloads the source list, re-ticks rows for the current view and reselects the last edited,
    /// removed or verified source by its ID.
    /// </summary>
    private void RefrehListOfWebSources()
    {
      try
      {
        UI.ShowBusy(true);
        this.webSearch.ListOfAvailableWebSources.Refresh();
        UpdateListOfSelectedWebSources();

        if (IDOfSelectedWebSource != -1)
          UI.SelectGridRowIndexByID(this.webSourceListGrid, IDOfSelectedWebSource);
      }
      finally
      {
        UI.ShowBusy(false);
      }
    }

    /// <summary>
    /// In the Active view every row is ticked and in the Inactive view none is, so a tick always
    /// means the source is enabled and will be searched. An empty grid only shows the empty-list
    /// label.
    /// </summary>
    private void UpdateListOfSelectedWebSources()
    {
      if (this.webSourceListGrid.RecordCount < 1)
      {
        this.emptyWebSourceListLabel.Visible = true;
        return;
      }
      else
        this.emptyWebSourceListLabel.Visible = false;

      Janus.Windows.GridEX.GridEXRow[] rows = this.webSourceListGrid.GetRows();
      foreach (Janus.Windows.GridEX.GridEXRow row in rows)
      {
        if (this.webSourceFilterComboBox.SelectedIndex == 0)
        {
          row.IsChecked = true;
        }
        else
          row.IsChecked = false;
      }
    }

    /// <summary>
    /// The new source's media type is built from the combo's display text in upper case; the list
    /// refreshes only when the dialog returns OK.
    /// </summary>
    private void AddWebSource()
    {
      string typeName = this.mediaTypeComboBox.Text.ToUpper();
      Media mediaType = new Media(typeName);

      using (WebSourceDetailForm f = new WebSourceDetailForm(mediaType))
        if (f.ShowDialog() == DialogResult.OK)
          RefrehListOfWebSources();
    }

    /// <summary>
    /// A -1 ID from the grid means no usable row, and no dialog opens.
    /// </summary>
    private void EditWebSource()
    {
      if (this.webSearch.ListOfAvailableWebSources.Count < 1) return;

      this.IDOfSelectedWebSource = UI.GetIDColumnForBoundList(this.webSourceListGrid);
      if (this.IDOfSelectedWebSource == -1) return;

      using (WebSourceDetailForm f = new WebSourceDetailForm(this.IDOfSelectedWebSource))
        if (f.ShowDialog() == DialogResult.OK)
          RefrehListOfWebSources();
    }

    /// <summary>
    /// Remove returns false when the source cannot be removed; the list refreshes only after a
    /// successful removal.
    /// </summary>
    private void RemoveWebSource()
    {
      if (this.webSearch.ListOfAvailableWebSources.Count < 1) return;

      this.IDOfSelectedWebSource = UI.GetIDColumnForBoundList(this.webSourceListGrid);
      if (this.IDOfSelectedWebSource == -1) return;

      if (IDOfSelectedWebSource != -1) 
        if (UI.ShowQueryDialog("Would you like to remove this web source?") == DialogResult.Yes)
        {
          if (this.webSearch.ListOfAvailableWebSources.Remove(this.IDOfSelectedWebSource))
            RefrehListOfWebSources();
          else
            MessageBox.Show("This item cannot be removed.", "Library Express", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
    }

    /// <summary>
    /// Any answer but No runs the check. DoEvents processes pending messages, such as repaints
    /// after the query closes, before the blocking Verify call. If Verify throws, finally still
    /// runs and the exception leaves the method, so isValid is read only after a normal return.
    /// </summary>
    private void VerifyWebSource()
    {
      if (this.webSearch.ListOfAvailableWebSources.Count < 1) return;

      this.IDOfSelectedWebSource = UI.GetIDColumnForBoundList(this.webSourceListGrid);
      if (this.IDOfSelectedWebSource == -1) return;

      if (IDOfSelectedWebSource != -1) 
        if (UI.ShowQueryDialog(QUERY_VERIFYSOURCE) != DialogResult.No)
        {
          string mediaTypeName = this.mediaTypeComboBox.Text.ToUpper();
          Media mediaType = new Media(mediaTypeName);
          WebSource webSource = new WebSource(this.IDOfSelectedWebSource);
          using (webSource)
          {
            StringList errorMsg = new StringList();

            bool isValid;

            try
            {
              Application.DoEvents();
              UI.ShowBusy(true);
              isValid = webSource.Verify(mediaType, ref errorMsg);
            }
            finally
            {
              UI.ShowBusy(false);
            }

            if (isValid)
              UI.ShowMessageDialog(TEXT_SOURCEAVAILABLE);
            else
            {
              // Failures show the collected messages in a MessageForm rather than a plain dialog.
              using (MessageForm f = new MessageForm())
              {
                f.Message = ERROR_SOURCEUNAVAILABLE + "\r\n\r\n" + errorMsg.ToString();
                f.ShowDialog();
              }
            }
          }
        }
    }

    /// <summary>
    /// Rebuilds webSearch's terms, type and source list from the current controls and fills in the
    /// summary sentence. Called on entering the summary page, on restarting from Close and by
    /// AutoLookupCD. The summary reads ListOfTerms[0], so one of the three mode radios must add a
    /// term; the radios share one container and code mode is checked by default.
    /// </summary>
    private void InitializeSearch()
    {
      this.webSearch.ListOfTerms.Clear();
      this.webSearch.ListOfSearchResults.Clear();
      this.webSearch.ListOfItemResults.Clear();
      this.webSearch.New();
      // The detail grid is unbound so it no longer shows the results just cleared.
      this.searchItemDetailGrid.SetDataBinding(null, string.Empty);
      this.searchSummary1Label.Text = string.Empty;
      this.maxResultsPerSourceNumericUpDown.Enabled = true;      
      string items;

      if (this.searchByCodeRadioButton.Checked)
      {
        this.webSearch.SearchType = WebSearch.SearchTypes.Code;
        // Code searches do not use the per-source result cap, so its control is disabled; only
        // DoSearchForListOfItems reads it.
        this.maxResultsPerSourceNumericUpDown.Enabled = false;

        // A held batch wins over the text box, which then only shows the placeholder.
        if (this.batchOfCodes == string.Empty)
          this.webSearch.ListOfTerms.Add(this.codeTextBox.Text);
        else
          this.webSearch.AddCodesFromDelimitedString(this.batchOfCodes);

        if (this.webSearch.ListOfTerms.Count() > 1)
          this.searchSummary1Label.Text = TEXT_SUMMARYBYBATCHCODE;
        else
          this.searchSummary1Label.Text = TEXT_SUMMARYBYCODE;
      }

      if (this.searchByTitleRadioButton.Checked)
      {
        this.webSearch.SearchType = WebSearch.SearchTypes.Title;
        this.webSearch.ListOfTerms.Add(this.titleTextBox.Text);
        this.searchSummary1Label.Text = TEXT_SUMMARYBYTITLE;
      }

      if (this.searchByArtistRadioButton.Checked)
      {
        this.webSearch.SearchType = WebSearch.SearchTypes.Artist;
        this.webSearch.ListOfTerms.Add(this.artistTextBox.Text);
        // Only the sub-options for the current media type are visible, but all four flags are
        // copied; the designer checks Actor and Artist by default.
        this.webSearch.SearchByActor = this.searchArtistByActorRadioButton.Checked;
        this.webSearch.SearchByDirector = this.searchArtistByDirectorRadioButton.Checked;
        this.webSearch.SearchByArtist = this.searchArtistByArtistRadioButton.Checked;
        this.webSearch.SearchByComposer = this.searchArtistByComposerRadioButton.Checked;
        this.searchSummary1Label.Text = TEXT_SUMMARYBYARTIST;
      }
      
      // The searched sources are the ticked grid rows, which in the Active view are all enabled
      // sources.
      this.webSearch.ListOfSelectedWebSourcesIDs = UI.GetListOfSelectedGridRowsIDs(this.webSourceListGrid);

      // Work out how to render each summary label so it flows and fits
      this.searchSummaryItemsLabel.Left = this.searchSummary1Label.Left + this.searchSummary1Label.Width + 2;
      
      // Several terms show as a count, so 12 codes read '12 codes'; a single term shows itself.
      // Both pass through Helper.GetTrimmedString with a limit of 15.
      if (this.webSearch.ListOfTerms.Count() > 1)
      {
        items = this.webSearch.ListOfTerms.Count().ToString() + TEXT_SUMMARYBYBATCHCODE2;
        this.searchSummaryItemsLabel.Text = Helper.GetTrimmedString(items, 15, true);
      }
      else
        this.searchSummaryItemsLabel.Text = Helper.GetTrimmedString(this.webSearch.ListOfTerms[0], 15, true);
      
      this.searchSummary3Label.Left = this.searchSummaryItemsLabel.Left + this.searchSummaryItemsLabel.Width + 2;
      this.searchSummarySourcesLabel.Text = this.webSearch.ListOfSelectedWebSourcesIDs.Count.ToString();
      this.searchSummarySourcesLabel.Left = this.searchSummary3Label.Left + this.searchSummary3Label.Width + 2;
      this.searchSummarySources2Label.Left = this.searchSummarySourcesLabel.Left + this.searchSummarySourcesLabel.Width + 2;
    }

    /// <summary>
    /// Shared click handler for the Options label, both arrow pictures and the expand hint. It
    /// flips optionsPanel, then shows the selected arrow when open, or the unselected arrow and the
    /// expand hint when closed.
    /// </summary>
    private void ToggleOptions(object sender, System.EventArgs e)
    {
      this.optionsUnselectedPictureBox.Visible = false;
      this.optionsSelectedPictureBox.Visible = false;
      this.options2Label.Visible = false;
      this.optionsPanel.Visible = !this.optionsPanel.Visible;

      if (this.optionsPanel.Visible)
      {
        this.optionsSelectedPictureBox.Visible = true;
        this.options2Label.Visible = false;
      }
      else
      {
        this.optionsUnselectedPictureBox.Visible = true;
        this.options2Label.Visible = true;
      }
    }

    #endregion

    #region Import list of items page logic

    /// <summary>
    /// Starts the title or artist match search. The result cap is copied into webSearch and
    /// settings are saved before the worker starts; the grid is unbound so earlier matches
    /// disappear, and IsSearching is raised before RunWorkerAsync so Close already sees a running
    /// search. Only doneButton stays enabled, to allow cancelling.
    /// </summary>
    private void DoSearchForListOfItems()
    {
      if (Helper.IsValidInt(this.maxResultsPerSourceNumericUpDown.Value))
        this.webSearch.MaxNoOfResultsPerSearch = Convert.ToInt32(this.maxResultsPerSourceNumericUpDown.Value);

      SaveSettings();
      this.backButton.Enabled = false;
      this.nextButton.Enabled = false;
      this.doneButton.Enabled = true;

      this.searchListTipControl.Visible = false;
      this.searchItemsEmptyPanel.Visible = false;
      this.searchItemsErrorPanel.Visible = false;
      
      // The background-search notice shows only when both the user setting and the background
      // option are on; it is modal, so the search starts after it is dismissed.
      if (Setting.User.ShowNotificationForBackgroundWebSearches)
        if (this.minimizeDuringSearchCheckBox.Checked)
          using (WebSearchBackgroundInfoForm f = new WebSearchBackgroundInfoForm())
            f.ShowDialog();

      this.searchItemListGrid.SetDataBinding(null, string.Empty);
      this.searchListTipControl.Visible = true;
      this.webSearch.IsSearching = true;
      
      // Background mode copies the tray tooltip into a balloon, shows the icon and minimises the
      // wizard; completion restores or notifies.
      if (this.minimizeDuringSearchCheckBox.Checked)
      {
        this.notifyIcon.BalloonTipText = this.notifyIcon.Text;
        this.notifyIcon.Visible = true;
        this.notifyIcon.ShowBalloonTip(1000);        
        this.WindowState = FormWindowState.Minimized;
      }

      this.searchForListOfItemsWorker.RunWorkerAsync();  
      // A null argument shows the generic 'Searching...' text until the first progress report.
      UpdateSearchForListOfItemsStatus(null);
    }

    /// <summary>
    /// Runs on the UI thread when the list worker returns. It clears IsSearching, hides the tray
    /// icon, rebinds the grid to ListOfSearchResults and, when nothing matched, shows the error
    /// panel if webSearch collected errors or the tips panel otherwise, with Next disabled in both
    /// cases.
    /// </summary>
    private void SearchForListOfItemsComplete()
    {
      this.backButton.Enabled = true;
      this.nextButton.Enabled = true;
      this.doneButton.Enabled = true;
      this.notifyIcon.Visible = false;

      // IsSearching is cleared before any message appears, so Close no longer treats the page as
      // busy.
      this.webSearch.IsSearching = false;

      // With more than two forms open, a background search announces completion with a message
      // instead of restoring the window; otherwise the minimised wizard is restored.
      if (Application.OpenForms.Count > 2)
      {
        if (this.minimizeDuringSearchCheckBox.Checked)
          UI.ShowMessageDialog(TEXT_SEARCHLISTCOMPLETE);
      }
      else
      {
        if (this.minimizeDuringSearchCheckBox.Checked)
          this.WindowState = FormWindowState.Normal;
      }

      // Refresh the list of items grid
      try
      {
        // Binding to null first makes the grid reload the list even if the same object was bound
        // before; binding failures are logged and do not stop the method.
        this.searchItemListGrid.SetDataBinding(null, string.Empty);
        this.searchItemListGrid.SetDataBinding(this.webSearch.ListOfSearchResults, string.Empty);
        this.searchItemListGrid.FirstRow = 0;
      }
      catch (Exception e) 
      {
        LE.Log.AddException("SearchForListOfItemsComplete:SearchForListOfItemsComplete", e);
      }

      this.searchListTipControl.Visible = false;
      this.searchItemsEmptyPanel.Visible = false;
      this.searchItemsErrorPanel.Visible = false;

      if (this.webSearch.ListOfSearchResults.Count < 1)
      {
        if (this.webSearch.ListOfErrors.Count() > 0)
          this.searchItemsErrorPanel.Visible = true;
        else
          this.searchItemsEmptyPanel.Visible = true;

        this.nextButton.Enabled = false;
      }
    }

    private void SearchForListOfItemsInProgress(ProgressChangedEventArgs e)
    {
      UpdateSearchForListOfItemsStatus(e);
    }

    /// <summary>
    /// Writes one status line to the tray tooltip, the balloon and the page tip.
    /// </summary>
    private void UpdateSearchForListOfItemsStatus(ProgressChangedEventArgs e)
    {
      if (e == null)
        this.notifyIcon.Text = TEXT_SEARCHGENERALLISTPROGRESS;
      else
      {
        string userState = e.UserState.ToString();
        // UserState is cut to ten characters. With a three-digit percentage the text is then 60
        // characters, within the 63-character limit NotifyIcon.Text has on .NET Framework.
        if (userState.Length > 10)
          userState = userState.Substring(0, 10);
        this.notifyIcon.Text = string.Format(TEXT_SEARCHLISTPROGRESS, e.ProgressPercentage.ToString(), userState);
      }

      this.searchListTipControl.TipText = this.notifyIcon.Text;
      this.notifyIcon.BalloonTipText = this.notifyIcon.Text;
      this.notifyIcon.ShowBalloonTip(1000);
    }

    #endregion

    #region Import item page logic

    /// <summary>
    /// Starts the detail search that feeds the import grid. For title and artist searches the
    /// ticked matches replace the terms first; code and ASIN searches keep the terms set by
    /// InitializeSearch or AutoLookupCD. Settings are saved and IsSearching raised before
    /// RunWorkerAsync, as in the list search.
    /// </summary>
    private void DoSearchForItemDetails()
    {
      this.backButton.Enabled = false;
      this.nextButton.Enabled = false;
      this.doneButton.Enabled = true;
      this.doneButton.Text = BUTTON_CANCEL;

      if (Setting.User.ShowNotificationForBackgroundWebSearches)
        if (this.minimizeDuringSearchCheckBox.Checked)
          using (WebSearchBackgroundInfoForm f = new WebSearchBackgroundInfoForm())
            f.ShowDialog();

      if (this.webSearch.SearchType != WebSearch.SearchTypes.Code)
        FillListOfSearchTermsWithSelectedItems();
      SaveSettings();

      this.searchItemsTipControl.Visible = true;      
      // The grid is bound to ListOfItemResults before any result exists, so each progress refresh
      // can Refetch rows as they arrive.
      this.searchItemDetailGrid.SetDataBinding(this.webSearch.ListOfItemResults, "Code");
      this.searchItemDetailGrid.FirstRow = 0;
      this.webSearch.IsSearching = true;
      this.searchItemDetailsEmptyListLabel.Text = TEXT_SEARCHINGFORITEMS;
      this.emptyDetailHeaderLabel.Visible = false;
      
      if (this.minimizeDuringSearchCheckBox.Checked)
      {
        this.notifyIcon.BalloonTipText = this.notifyIcon.Text;
        this.notifyIcon.Visible = true;
        this.notifyIcon.ShowBalloonTip(1000);        
        this.WindowState = FormWindowState.Minimized;
      }

      this.searchForItemDetailsWorker.RunWorkerAsync();  
      UpdateSearchForItemDetailsStatus();
    }

    /// <summary>
    /// Replaces the terms with the Code of every ticked match row, in grid order.
    /// </summary>
    private void FillListOfSearchTermsWithSelectedItems()
    {
      this.webSearch.ListOfTerms.Clear();
      Janus.Windows.GridEX.GridEXRow[] rows = this.searchItemListGrid.GetCheckedRows();

      foreach (Janus.Windows.GridEX.GridEXRow row in rows)
        if (row.IsChecked)
        {
          WebSearchListResult result = (WebSearchListResult)row.DataRow;
          string code = result.Code;
          this.webSearch.ListOfTerms.Add(code);
        }
    }

    /// <summary>
    /// Runs on the UI thread when the detail worker returns: restores or notifies like the list
    /// search, switches the tip to import guidance, and does a last grid refresh after IsSearching
    /// is cleared, so an empty list reads 'no matching items'. Back and Next stay disabled; the
    /// page ends through doneButton.
    /// </summary>
    private void SearchForItemDetailsComplete()
    {
      if (Application.OpenForms.Count > 2)
      {
        if (this.minimizeDuringSearchCheckBox.Checked)
          UI.ShowMessageDialog(TEXT_SEARCHLISTCOMPLETE);
      }
      else
      {
        if (this.minimizeDuringSearchCheckBox.Checked)
          this.WindowState = FormWindowState.Normal;
      }
      
      this.searchItemsTipControl.TipText = TEXT_SEARCHDONE;
      this.notifyIcon.Text = this.searchItemsTipControl.TipText;
      this.notifyIcon.BalloonTipText = this.searchItemsTipControl.TipText;
      this.notifyIcon.Visible = false;
      this.webSearch.IsSearching = false;
      RefreshListOfItemDetailGrid();
    }

    /// <summary>
    /// Each progress step refreshes the grid; in automatic mode it imports at most one pending
    /// result, and in review mode an ASIN search set up by AutoLookupCD opens the import dialog
    /// straight away.
    /// </summary>
    private void SearchForItemDetailsInProgress(ProgressChangedEventArgs e)
    {
      RefreshListOfItemDetailGrid();

      if (this.autoImportRadioButton.Checked)
        AutoImportItem();
      else
        if (this.webSearch.SearchByAsin)
          ImportItem();
    }

    /// <summary>
    /// Only sets the flag and changes the tip; SearchForItemDetailsComplete runs when the worker
    /// returns.
    /// </summary>
    private void CancelSearchForItemDetails()
    {
      this.searchItemsTipControl.TipText = TEXT_CANCELLINGSEARCHINGFORITEMS;
      this.webSearch.IsCancelled = true;
    }

    /// <summary>
    /// Shared refresh for progress steps, completion and successful imports. It marks the form
    /// dirty, rereads the rows, switches doneButton to Finish once no unimported result remains,
    /// including when there are no results, and swaps the empty-list label for the grid once
    /// results exist. Any exception is caught and ignored.
    /// </summary>
    private void RefreshListOfItemDetailGrid()
    {
      try
      {
        UpdateSearchForItemDetailsStatus();
        this.isDirty = true;

        // Refetch reloads rows from the bound list once it has items; an empty list only repaints.
        if (this.webSearch.ListOfItemResults.Count > 0)
          this.searchItemDetailGrid.Refetch();
        else
          this.searchItemDetailGrid.Refresh();

        if (this.webSearch.GetCountOfUnimportedItems() < 1)
          this.doneButton.Text = BUTTON_FINISH;

        if (this.webSearch.IsSearching)
          this.searchItemDetailsEmptyListLabel.Text = TEXT_SEARCHINGFORITEMS;
        else
        {
          this.searchItemDetailsEmptyListLabel.Text = TEXT_NOITEMSFOUND;
          // After the search ends, the improve-results link appears only when webSearch reports
          // errors for the searched items.
          if (this.webSearch.DoesListOfSearchItemsHaveErrors())
            this.emptyDetailHeaderLabel.Visible = true;
        }

        if (this.webSearch.ListOfItemResults.Count < 1)
        {
          this.searchItemDetailGrid.Enabled = false;
          this.searchItemDetailsEmptyListLabel.Visible = true;
        }
        else
        {
          this.searchItemDetailGrid.Enabled = true;
          this.searchItemDetailsEmptyListLabel.Visible = false;
        }
      }
      catch
      {}
    }

    /// <summary>
    /// Progress text appears only while searching; IndexOfCurrentSearchTerm 1 with 4 terms shows
    /// 'Searching for 2 of 4 item(s)'.
    /// </summary>
    private void UpdateSearchForItemDetailsStatus()
    {
      if (this.webSearch.IsSearching)
      {
        this.searchItemsTipControl.TipText = 
          string.Format(TEXT_SEARCHITEMPROGRESS, 
          (this.webSearch.IndexOfCurrentSearchTerm + 1).ToString(), (this.webSearch.ListOfTerms.Count().ToString()));
        this.notifyIcon.Text = this.searchItemsTipControl.TipText;
        this.notifyIcon.BalloonTipText = this.searchItemsTipControl.TipText;
        this.notifyIcon.ShowBalloonTip(1000);
      }
    }

    /// <summary>
    /// Imports the focused result through WebSearchItemImportForm. Results that cannot be imported
    /// show their reasons, results already importing or imported are refused, and the grid
    /// refreshes only when the dialog returns OK.
    /// </summary>
    private void ImportItem()
    {
      if (this.webSearch.ListOfItemResults.Count < 1) return;
      if (this.searchItemDetailGrid.RowCount < 1) return;
      if (this.searchItemDetailGrid.GetRow().DataRow == null) return;
      WebResultList list = (WebResultList)this.searchItemDetailGrid.GetRow().DataRow;

      // Alert the user if the item is un-importable before showing the dialog box
      if (!list.CanImport())
      {
        using (MessageForm f = new MessageForm())
        {
          f.Text = "Details...";
          f.Message = "This item cannot be imported for the following reason(s):\r\n\r\n" + list.ListOfErrors.ToString();
          f.ShowDialog();
        }
      }
      else
      {
        // A second double-click on the same result is refused here.
        if (list.IsImporting || list.HasBeenImported)
        {
          UI.ShowErrorDialog(ERROR_TITLEIMPORTED);
          return;
        }
        if (License.IsMaximumNoOfCollectionItemsExceeded())
        {
          UI.ShowErrorDialog(License.ERROR_FEATUREMAXIMUMVALUE);
          return;
        }

        string typeName = this.mediaTypeComboBox.Text.ToUpper();
        Media mediaType = new Media(typeName);
        bool overwriteAllFields = this.updateAllFieldsCheckBox.Checked;
        bool createDuplicateAsCopy = this.createDuplicatesAsCopies.Checked;
        bool isAutoImport = this.autoImportRadioButton.Checked;
        // The dialog gets the media type from the combo's display text in upper case, plus the
        // overwrite, duplicate-copy and auto-import options.
        using (WebSearchItemImportForm f = new WebSearchItemImportForm(mediaType, overwriteAllFields, createDuplicateAsCopy, isAutoImport, list))
          if (f.ShowDialog() == DialogResult.OK)
            RefreshListOfItemDetailGrid();
      }
    }

    /// <summary>
    /// Imports, without a dialog, the first result that is not importing and can be imported,
    /// calling Import instead of ShowDialog. It runs on every progress step, so each step imports
    /// at most one result.
    /// </summary>
    private void AutoImportItem()
    {
      if (this.webSearch.ListOfItemResults.Count < 1) return;
      if (this.searchItemDetailGrid.GetRow().DataRow == null) return;

      Janus.Windows.GridEX.GridEXRow[] rows = this.searchItemDetailGrid.GetRows();
      WebResultList list = null;
      foreach (Janus.Windows.GridEX.GridEXRow row in rows)
      {
        list = (WebResultList)row.DataRow;
        if (!list.IsImporting)
          if (list.CanImport())
            break;
      }
      
      // If no row qualified, list still refers to the last row, so this check rather than the loop
      // stops the import; a result with no items is skipped too.
      if (list == null) return;
      if (!list.CanImport() || list.IsImporting)
        return;
      if (list.Items.Count == 0)
        return;
      // At the limit the result is refused once, and the rest of the search is left for review.
      if (License.IsMaximumNoOfCollectionItemsExceeded())
      {
        this.reviewBeforeImportRadioButton.Checked = true;
        UI.ShowErrorDialog(License.ERROR_FEATUREMAXIMUMVALUE);
        return;
      }

      string typeName = this.mediaTypeComboBox.Text.ToUpper();
      Media mediaType = new Media(typeName);
      bool overwriteAllFields = this.updateAllFieldsCheckBox.Checked;
      bool createDuplicateAsCopy = this.createDuplicatesAsCopies.Checked;
      bool isAutoImport = this.autoImportRadioButton.Checked;
      using (WebSearchItemImportForm f = new WebSearchItemImportForm(mediaType, overwriteAllFields, createDuplicateAsCopy, isAutoImport, list))
        if (f.Import())
          RefreshListOfItemDetailGrid();
      
      if (list != null)
        list.Dispose();
    }

    /// <summary>
    /// A tick toggles a source's enabled state rather than just selecting it. In the Active view
    /// unticking disables the source, unless it is the only row, in which case the change is
    /// cancelled; in the Inactive view ticking enables it. The state is stored, the grid refreshed
    /// unfiltered and the view reapplied; the grid's own tick change is cancelled because the row
    /// has moved to the other view.
    /// </summary>
    private void webSourceListGrid_RowCheckStateChanging(object sender, Janus.Windows.GridEX.RowCheckStateChangingEventArgs e)
    {
      if (this.webSearch.ListOfAvailableWebSources.Count < 1) return;
      if (this.webSourceListGrid.RecordCount <= 1 && this.webSourceFilterComboBox.SelectedIndex == 0)
        e.Cancel = true;
      else
      {
        // A -1 ID means no usable row, and the grid's own tick change then goes ahead.
        int id = UI.GetIDColumnForBoundList(this.webSourceListGrid);
        if (id == -1) return;
        bool state = true;
        if (this.webSourceFilterComboBox.SelectedIndex == 0)
          state = false;
        else
          state = true;
        this.webSearch.ListOfAvailableWebSources.UpdateEnabledState(id, state);

        // Enabling the last inactive source empties the Inactive view, so the combo returns to
        // Active; setting its index reapplies the filter through the change handler.
        if (this.webSourceListGrid.RecordCount <= 1 && this.webSourceFilterComboBox.SelectedIndex == 1)
        {
          this.webSourceListGrid.Tables[0].FilterCondition = null;
          RefrehListOfWebSources();
          this.webSourceFilterComboBox.SelectedIndex = 0;
        }
        else
        {
          this.webSourceListGrid.Tables[0].FilterCondition = null;
          RefrehListOfWebSources();
          // Calls the filter handler directly to reapply the current view's stored filter and
          // reset the ticks.
          webSourceFilterComboBox_SelectedIndexChanged(this, null);
          e.Cancel = true;
        }
      }
    }

    /// <summary>
    /// The link hides once the tips have been read.
    /// </summary>
    private void ShowItemDetailsSearchWarning()
    {
      using (MessageForm f = new MessageForm())
      {
        f.Text = "Details...";
        f.Message = ERROR_RESULTSWARNING;
        f.ShowDialog();
        this.emptyDetailHeaderLabel.Visible = false;
      }
    }
   
    private void OpenHelpTopic()
    {
      Helper.OpenHelpTopic(this, TEXT_HELPTOPIC);
    }

    /// <summary>
    /// Stores the result cap only when it is 1 to 100, and the two import options only outside
    /// update mode, where Open forces their values.
    /// </summary>
    private void SaveSettings()
    {
      if (this.maxResultsPerSourceNumericUpDown.Value > 0 && this.maxResultsPerSourceNumericUpDown.Value <= 100)
        Setting.User.MaximumNoResultsForWebSearch = Convert.ToInt32(this.maxResultsPerSourceNumericUpDown.Value);

      if (!this.webSearch.IsUpdatingExistingItem)
      {
        if (this.updateAllFieldsCheckBox.Checked)
          Setting.User.OverwriteAllFieldsForWebSearch = true;
        else
          Setting.User.OverwriteAllFieldsForWebSearch = false;

        if (this.createDuplicatesAsCopies.Checked)
          Setting.User.CreateDuplicatesAsCopiesForWebSearch = true;
        else
          Setting.User.CreateDuplicatesAsCopiesForWebSearch = false;
      }
    }

    #endregion

    /// <summary>
    /// Creating copies and overwriting fields exclude each other: ticking one unticks the other,
    /// while unticking leaves the other alone, so both may be off.
    /// </summary>
    private void createDuplicatesAsCopies_CheckedChanged(object sender, System.EventArgs e)
    {
      if (this.createDuplicatesAsCopies.Checked)
        this.updateAllFieldsCheckBox.Checked = false;
    }

    private void updateAllFieldsCheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
      if (this.updateAllFieldsCheckBox.Checked)
        this.createDuplicatesAsCopies.Checked = false;
    }

    #region Dispose and Component Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // components owns notifyIcon, toolTip and imageList, so disposing it also removes the tray
      // icon.
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }        
      }

      // Every handler wired in InitializeComponent is detached before webSearch is disposed and
      // the bindings cleared.
      this.artistTextBox.TextChanged -= new System.EventHandler(this.artistTextBox_TextChanged);
      this.titleTextBox.TextChanged -= new System.EventHandler(this.titleTextBox_TextChanged);
      this.batchCodesLinkLabel.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.batchCodesLinkLabel_LinkClicked);
      this.codeTextBox.TextChanged -= new System.EventHandler(this.codeTextBox_TextChanged);
      this.mediaTypeComboBox.SelectedIndexChanged -= new System.EventHandler(this.mediaTypeComboBox_SelectedIndexChanged);
      this.helpButton.Click -= new System.EventHandler(this.helpButton_Click);
      this.backButton.Click -= new System.EventHandler(this.backButton_Click);
      this.nextButton.Click -= new System.EventHandler(this.nextButton_Click);
      this.doneButton.Click -= new System.EventHandler(this.doneButton_Click);
      this.emptyDetailHeaderLabel.Click -= new System.EventHandler(this.emptyDetailHeaderLabel_Click);
      this.searchItemDetailGrid.DoubleClick -= new System.EventHandler(this.searchItemDetailGrid_DoubleClick);
      this.searchItemDetailGrid.FormattingRow -= new Janus.Windows.GridEX.RowLoadEventHandler(this.searchItemDetailGrid_FormattingRow);
      this.verifyWebSourceButton.Click -= new System.EventHandler(this.verifyButton_Click);
      this.webSourceFilterComboBox.SelectedIndexChanged -= new System.EventHandler(this.webSourceFilterComboBox_SelectedIndexChanged);
      this.removeWebSourceButton.Click -= new System.EventHandler(this.removeWebSourceButton_Click);
      this.editWebSourceButton.Click -= new System.EventHandler(this.webSourceListGrid_DoubleClick);
      this.addWebSourceButton.Click -= new System.EventHandler(this.addWebSourceButton_Click);
      this.webSourceListGrid.DoubleClick -= new System.EventHandler(this.webSourceListGrid_DoubleClick);
      this.webSourceListGrid.RowCheckStateChanging -= new Janus.Windows.GridEX.RowCheckStateChangingEventHandler(this.webSourceListGrid_RowCheckStateChanging);
      this.webSourceListGrid.KeyUp -= new System.Windows.Forms.KeyEventHandler(this.webSourceListGrid_KeyUp);
      this.addWebSourceList.Click -= new System.EventHandler(this.addWebSourceButton_Click);
      this.editWebSourceList.Click -= new System.EventHandler(this.webSourceListGrid_DoubleClick);
      this.verifyWebSourceList.Click -= new System.EventHandler(this.verifyButton_Click);
      this.removeWebSourceList.Click -= new System.EventHandler(this.removeWebSourceButton_Click);
      this.options2Label.Click -= new System.EventHandler(this.ToggleOptions);
      this.optionsSelectedPictureBox.Click -= new System.EventHandler(this.ToggleOptions);
      this.optionsUnselectedPictureBox.Click -= new System.EventHandler(this.ToggleOptions);
      this.optionsLabel.Click -= new System.EventHandler(this.ToggleOptions);
      this.searchForListOfItemsWorker.DoWork -= new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
      this.searchForListOfItemsWorker.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
      this.searchForListOfItemsWorker.ProgressChanged -= new ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
      this.notifyIcon.DoubleClick -= new System.EventHandler(this.notifyIcon_DoubleClick);
      this.notifyIcon.BalloonTipClicked -= new System.EventHandler(this.notifyIcon_DoubleClick);
      this.searchItemsViewErrorsLinkLabel.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.searchItemsViewErrorsLinkLabel_LinkClicked);
      this.searchItemListGrid.FormattingRow -= new Janus.Windows.GridEX.RowLoadEventHandler(this.searchItemListGrid_FormattingRow);
      this.searchForItemDetailsWorker.DoWork -= new System.ComponentModel.DoWorkEventHandler(this.searchForItemWorker_DoWork);
      this.searchForItemDetailsWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.searchForItemWorker_RunWorkerCompleted);
      this.searchForItemDetailsWorker.ProgressChanged -= new ProgressChangedEventHandler(this.searchForItemWorker_ProgressChanged);
      this.Activated -= new EventHandler(this.WebSearchForm_Activated);
      
      // Null when the parameterless constructor was used.
      if (this.webSearch != null)
        this.webSearch.Dispose();

      UI.ClearDataBindings(this);
      base.Dispose( disposing );
    }

    #endregion

    /// <summary>
    /// Designer layout. The page panels sit at scattered design-time positions and sizes; Open
    /// docks each one to Fill and hides it. ControlBox is off and doneButton is the CancelButton,
    /// so doneButton or Esc is the way out through the form itself. The imageList keys set here
    /// back the indexes used by UpdateMediaTypeImage.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebSearchForm));
      Janus.Windows.GridEX.GridEXLayout searchItemDetailGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout webSourceListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout searchItemListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      this.headerPanel = new System.Windows.Forms.Panel();
      this.div2Label = new System.Windows.Forms.Label();
      this.header2Label = new System.Windows.Forms.Label();
      this.headerPictureBox = new System.Windows.Forms.PictureBox();
      this.header1Label = new System.Windows.Forms.Label();
      this.searchTermsPanel = new System.Windows.Forms.Panel();
      this.artistSearchTypeForMusicPanel = new System.Windows.Forms.Panel();
      this.searchArtistByComposerRadioButton = new System.Windows.Forms.RadioButton();
      this.searchArtistByArtistRadioButton = new System.Windows.Forms.RadioButton();
      this.mediaTypePictureBox = new System.Windows.Forms.PictureBox();
      this.scanMusicCDPanel = new System.Windows.Forms.Panel();
      this.scanCD2LinkLabel = new System.Windows.Forms.Label();
      this.CDPictureBox = new System.Windows.Forms.PictureBox();
      this.scanCD1LinkLabel = new System.Windows.Forms.LinkLabel();
      this.artistSearchTypeForMoviePanel = new System.Windows.Forms.Panel();
      this.searchArtistByDirectorRadioButton = new System.Windows.Forms.RadioButton();
      this.searchArtistByActorRadioButton = new System.Windows.Forms.RadioButton();
      this.doNotConvertLabel = new System.Windows.Forms.Label();
      this.doNotConvertCheckBox = new System.Windows.Forms.CheckBox();
      this.searchByArtistRadioButton = new System.Windows.Forms.RadioButton();
      this.artistTextBox = new System.Windows.Forms.TextBox();
      this.artistLabel = new System.Windows.Forms.Label();
      this.searchByTitleRadioButton = new System.Windows.Forms.RadioButton();
      this.titleTextBox = new System.Windows.Forms.TextBox();
      this.titleLabel = new System.Windows.Forms.Label();
      this.batchCodesLinkLabel = new System.Windows.Forms.LinkLabel();
      this.searchByCodeRadioButton = new System.Windows.Forms.RadioButton();
      this.codeTextBox = new System.Windows.Forms.TextBox();
      this.code2Label = new System.Windows.Forms.Label();
      this.searchPictureBox = new System.Windows.Forms.PictureBox();
      this.typelabel = new System.Windows.Forms.Label();
      this.mediaTypeComboBox = new System.Windows.Forms.ComboBox();
      this.itemLabel = new System.Windows.Forms.Label();
      this.footerPanel = new System.Windows.Forms.Panel();
      this.doneButton = new System.Windows.Forms.Button();
      this.helpButton = new System.Windows.Forms.Button();
      this.backButton = new System.Windows.Forms.Button();
      this.nextButton = new System.Windows.Forms.Button();
      this.divLabel = new System.Windows.Forms.Label();
      this.searchResultPanel = new System.Windows.Forms.Panel();
      this.emptyDetailHeaderLabel = new System.Windows.Forms.LinkLabel();
      this.searchItemDetailsEmptyListLabel = new System.Windows.Forms.Label();
      this.searchItemDetailGrid = new Janus.Windows.GridEX.GridEX();
      this.searchItemDetailHeader2Label = new System.Windows.Forms.Label();
      this.searchItemDetailHeader1Label = new System.Windows.Forms.Label();
      this.searchResultPictureBox = new System.Windows.Forms.PictureBox();
      this.webSourcePanel = new System.Windows.Forms.Panel();
      this.verifyWebSourceButton = new System.Windows.Forms.Button();
      this.emptyWebSourceListLabel = new System.Windows.Forms.Label();
      this.filterLabel = new System.Windows.Forms.Label();
      this.webSourceFilterComboBox = new System.Windows.Forms.ComboBox();
      this.removeWebSourceButton = new System.Windows.Forms.Button();
      this.editWebSourceButton = new System.Windows.Forms.Button();
      this.addWebSourceButton = new System.Windows.Forms.Button();
      this.webSource2Label = new System.Windows.Forms.Label();
      this.webSourceListGrid = new Janus.Windows.GridEX.GridEX();
      this.webSourceLabel = new System.Windows.Forms.Label();
      this.webSourcePictureBox = new System.Windows.Forms.PictureBox();
      System.Windows.Forms.Label filter2Label = new System.Windows.Forms.Label();
      this.webSourcesContextMenu = new System.Windows.Forms.ContextMenu();
      this.addWebSourceList = new System.Windows.Forms.MenuItem();
      this.menuItem1 = new System.Windows.Forms.MenuItem();
      this.editWebSourceList = new System.Windows.Forms.MenuItem();
      this.menuItem2 = new System.Windows.Forms.MenuItem();
      this.verifyWebSourceList = new System.Windows.Forms.MenuItem();
      this.menuItem3 = new System.Windows.Forms.MenuItem();
      this.removeWebSourceList = new System.Windows.Forms.MenuItem();
      this.searchSummaryPanel = new System.Windows.Forms.Panel();
      this.optionsPanel = new System.Windows.Forms.Panel();
      this.createDuplicatesAsCopies = new System.Windows.Forms.CheckBox();
      this.updateAllFieldsLabel = new System.Windows.Forms.Label();
      this.updateAllFieldsCheckBox = new System.Windows.Forms.CheckBox();
      this.maxResultsPerSourceNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.reviewBeforeImportLabel = new System.Windows.Forms.Label();
      this.autoImportRadioButton = new System.Windows.Forms.RadioButton();
      this.reviewBeforeImportRadioButton = new System.Windows.Forms.RadioButton();
      this.minimizeDuringSearchLabel = new System.Windows.Forms.Label();
      this.minimizeDuringSearchCheckBox = new System.Windows.Forms.CheckBox();
      this.maxResultsPerSource2Label = new System.Windows.Forms.Label();
      this.maxResultsPerSourceLabel = new System.Windows.Forms.Label();
      this.options2Label = new System.Windows.Forms.Label();
      this.optionsSelectedPictureBox = new System.Windows.Forms.PictureBox();
      this.optionsUnselectedPictureBox = new System.Windows.Forms.PictureBox();
      this.optionsLabel = new System.Windows.Forms.Label();
      this.searchSummaryFooter3Label = new System.Windows.Forms.Label();
      this.searchSummaryFooter2Label = new System.Windows.Forms.Label();
      this.searchSummaryFooter1Label = new System.Windows.Forms.Label();
      this.searchSummarySources2Label = new System.Windows.Forms.Label();
      this.searchSummarySourcesLabel = new System.Windows.Forms.Label();
      this.searchSummary3Label = new System.Windows.Forms.Label();
      this.searchSummaryItemsLabel = new System.Windows.Forms.Label();
      this.searchSummary1Label = new System.Windows.Forms.Label();
      this.searchSummaryHeaderLabel = new System.Windows.Forms.Label();
      this.searchSummaryPictureBox = new System.Windows.Forms.PictureBox();
      this.searchForListOfItemsWorker = new System.ComponentModel.BackgroundWorker();
      this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
      this.searchItemsListPanel = new System.Windows.Forms.Panel();
      this.searchItemsErrorPanel = new System.Windows.Forms.Panel();
      this.searchItemListError5Label = new System.Windows.Forms.Label();
      this.searchItemListError4Label = new System.Windows.Forms.Label();
      this.searchItemsViewErrorsLinkLabel = new System.Windows.Forms.LinkLabel();
      this.searchItemListError2Label = new System.Windows.Forms.Label();
      this.searchItemListErrorLabel = new System.Windows.Forms.Label();
      System.Windows.Forms.PictureBox errorListPictureBox = new System.Windows.Forms.PictureBox();
      this.searchItemListError3Label = new System.Windows.Forms.Label();
      this.searchItemListEmptyLabel = new System.Windows.Forms.Label();
      this.searchItemsEmptyPanel = new System.Windows.Forms.Panel();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.emptyListDivLabel = new System.Windows.Forms.Label();
      this.emptyListHeaderLabel = new System.Windows.Forms.Label();
      System.Windows.Forms.PictureBox emptyListPictureBox = new System.Windows.Forms.PictureBox();
      this.emptyList12abel = new System.Windows.Forms.Label();
      this.emptyList1Label = new System.Windows.Forms.Label();
      this.emptyListLabel = new System.Windows.Forms.Label();
      this.searchItemListGrid = new Janus.Windows.GridEX.GridEX();
      this.searchItemListHeader2Label = new System.Windows.Forms.Label();
      this.searchItemListHeader1Label = new System.Windows.Forms.Label();
      this.searchListPictureBox = new System.Windows.Forms.PictureBox();
      this.searchForItemDetailsWorker = new System.ComponentModel.BackgroundWorker();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.helpProvider = new System.Windows.Forms.HelpProvider();
      this.imageList = new System.Windows.Forms.ImageList(this.components);
      this.searchItemsTipControl = new LE.TipControl();
      this.tipControl = new LE.TipControl();
      this.barcodeTipControl1 = new LE.BarcodeTipControl();
      this.searchListTipControl = new LE.TipControl();
      this.headerPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
      this.searchTermsPanel.SuspendLayout();
      this.artistSearchTypeForMusicPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mediaTypePictureBox)).BeginInit();
      this.scanMusicCDPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.CDPictureBox)).BeginInit();
      this.artistSearchTypeForMoviePanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.searchPictureBox)).BeginInit();
      this.footerPanel.SuspendLayout();
      this.searchResultPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.searchItemDetailGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.searchResultPictureBox)).BeginInit();
      this.webSourcePanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.webSourceListGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.webSourcePictureBox)).BeginInit();
      this.searchSummaryPanel.SuspendLayout();
      this.optionsPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.maxResultsPerSourceNumericUpDown)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.optionsSelectedPictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.optionsUnselectedPictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.searchSummaryPictureBox)).BeginInit();
      this.searchItemsListPanel.SuspendLayout();
      this.searchItemsErrorPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(errorListPictureBox)).BeginInit();
      this.searchItemsEmptyPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(emptyListPictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.searchItemListGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.searchListPictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // headerPanel
      // 
      this.headerPanel.BackColor = System.Drawing.Color.White;
      this.headerPanel.Controls.Add(this.div2Label);
      this.headerPanel.Controls.Add(this.header2Label);
      this.headerPanel.Controls.Add(this.headerPictureBox);
      this.headerPanel.Controls.Add(this.header1Label);
      this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.headerPanel.Location = new System.Drawing.Point(0, 0);
      this.headerPanel.Name = "headerPanel";
      this.headerPanel.Size = new System.Drawing.Size(1028, 70);
      this.headerPanel.TabIndex = 10;
      // 
      // div2Label
      // 
      this.div2Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.div2Label.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.div2Label.Location = new System.Drawing.Point(0, 68);
      this.div2Label.Name = "div2Label";
      this.div2Label.Size = new System.Drawing.Size(1028, 2);
      this.div2Label.TabIndex = 3;
      // 
      // header2Label
      // 
      this.header2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.header2Label.Location = new System.Drawing.Point(24, 35);
      this.header2Label.Name = "header2Label";
      this.header2Label.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.header2Label.Size = new System.Drawing.Size(404, 26);
      this.header2Label.TabIndex = 2;
      this.header2Label.Text = "This wizard will import the details of collection items by searching online catalo" +
        "gs.";
      // 
      // headerPictureBox
      // 
      this.headerPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
      this.headerPictureBox.Location = new System.Drawing.Point(952, 11);
      this.headerPictureBox.Name = "headerPictureBox";
      this.headerPictureBox.Size = new System.Drawing.Size(48, 48);
      this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.headerPictureBox.TabIndex = 1;
      this.headerPictureBox.TabStop = false;
      // 
      // header1Label
      // 
      this.header1Label.AutoSize = true;
      this.header1Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
      this.header1Label.Location = new System.Drawing.Point(17, 12);
      this.header1Label.Name = "header1Label";
      this.header1Label.Size = new System.Drawing.Size(240, 14);
      this.header1Label.TabIndex = 0;
      this.header1Label.Text = "Search the web for collection items";
      // 
      // searchTermsPanel
      // 
      this.searchTermsPanel.Controls.Add(this.artistSearchTypeForMusicPanel);
      this.searchTermsPanel.Controls.Add(this.mediaTypePictureBox);
      this.searchTermsPanel.Controls.Add(this.scanMusicCDPanel);
      this.searchTermsPanel.Controls.Add(this.artistSearchTypeForMoviePanel);
      this.searchTermsPanel.Controls.Add(this.doNotConvertLabel);
      this.searchTermsPanel.Controls.Add(this.doNotConvertCheckBox);
      this.searchTermsPanel.Controls.Add(this.barcodeTipControl1);
      this.searchTermsPanel.Controls.Add(this.searchByArtistRadioButton);
      this.searchTermsPanel.Controls.Add(this.artistTextBox);
      this.searchTermsPanel.Controls.Add(this.artistLabel);
      this.searchTermsPanel.Controls.Add(this.searchByTitleRadioButton);
      this.searchTermsPanel.Controls.Add(this.titleTextBox);
      this.searchTermsPanel.Controls.Add(this.titleLabel);
      this.searchTermsPanel.Controls.Add(this.batchCodesLinkLabel);
      this.searchTermsPanel.Controls.Add(this.searchByCodeRadioButton);
      this.searchTermsPanel.Controls.Add(this.codeTextBox);
      this.searchTermsPanel.Controls.Add(this.code2Label);
      this.searchTermsPanel.Controls.Add(this.searchPictureBox);
      this.searchTermsPanel.Controls.Add(this.typelabel);
      this.searchTermsPanel.Controls.Add(this.mediaTypeComboBox);
      this.searchTermsPanel.Controls.Add(this.itemLabel);
      this.searchTermsPanel.Location = new System.Drawing.Point(503, 73);
      this.searchTermsPanel.Name = "searchTermsPanel";
      this.searchTermsPanel.Size = new System.Drawing.Size(521, 334);
      this.searchTermsPanel.TabIndex = 0;
      // 
      // artistSearchTypeForMusicPanel
      // 
      this.artistSearchTypeForMusicPanel.Controls.Add(this.searchArtistByComposerRadioButton);
      this.artistSearchTypeForMusicPanel.Controls.Add(this.searchArtistByArtistRadioButton);
      this.artistSearchTypeForMusicPanel.Location = new System.Drawing.Point(360, 288);
      this.artistSearchTypeForMusicPanel.Name = "artistSearchTypeForMusicPanel";
      this.artistSearchTypeForMusicPanel.Size = new System.Drawing.Size(251, 22);
      this.artistSearchTypeForMusicPanel.TabIndex = 127;
      this.artistSearchTypeForMusicPanel.Visible = false;
      // 
      // searchArtistByComposerRadioButton
      // 
      this.searchArtistByComposerRadioButton.AutoSize = true;
      this.searchArtistByComposerRadioButton.Location = new System.Drawing.Point(80, 1);
      this.searchArtistByComposerRadioButton.Name = "searchArtistByComposerRadioButton";
      this.searchArtistByComposerRadioButton.Size = new System.Drawing.Size(84, 17);
      this.searchArtistByComposerRadioButton.TabIndex = 1;
      this.searchArtistByComposerRadioButton.Text = "Composer";
      this.searchArtistByComposerRadioButton.UseVisualStyleBackColor = true;
      // 
      // searchArtistByArtistRadioButton
      // 
      this.searchArtistByArtistRadioButton.AutoSize = true;
      this.searchArtistByArtistRadioButton.Checked = true;
      this.searchArtistByArtistRadioButton.Location = new System.Drawing.Point(2, 1);
      this.searchArtistByArtistRadioButton.Name = "searchArtistByArtistRadioButton";
      this.searchArtistByArtistRadioButton.Size = new System.Drawing.Size(55, 17);
      this.searchArtistByArtistRadioButton.TabIndex = 0;
      this.searchArtistByArtistRadioButton.TabStop = true;
      this.searchArtistByArtistRadioButton.Text = "Artist";
      this.searchArtistByArtistRadioButton.UseVisualStyleBackColor = true;
      // 
      // mediaTypePictureBox
      // 
      this.mediaTypePictureBox.Location = new System.Drawing.Point(86, 46);
      this.mediaTypePictureBox.Name = "mediaTypePictureBox";
      this.mediaTypePictureBox.Size = new System.Drawing.Size(24, 24);
      this.mediaTypePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.mediaTypePictureBox.TabIndex = 126;
      this.mediaTypePictureBox.TabStop = false;
      // 
      // scanMusicCDPanel
      // 
      this.scanMusicCDPanel.Controls.Add(this.scanCD2LinkLabel);
      this.scanMusicCDPanel.Controls.Add(this.CDPictureBox);
      this.scanMusicCDPanel.Controls.Add(this.scanCD1LinkLabel);
      this.scanMusicCDPanel.Controls.Add(this.tipControl);
      this.scanMusicCDPanel.Location = new System.Drawing.Point(360, 187);
      this.scanMusicCDPanel.Name = "scanMusicCDPanel";
      this.scanMusicCDPanel.Size = new System.Drawing.Size(120, 56);
      this.scanMusicCDPanel.TabIndex = 125;
      this.scanMusicCDPanel.Visible = false;
      this.scanMusicCDPanel.Click += new System.EventHandler(this.scanCD1LinkLabel_LinkClicked);
      // 
      // scanCD2LinkLabel
      // 
      this.scanCD2LinkLabel.BackColor = System.Drawing.SystemColors.Info;
      this.scanCD2LinkLabel.Font = new System.Drawing.Font("Verdana", 6.75F);
      this.scanCD2LinkLabel.Location = new System.Drawing.Point(8, 25);
      this.scanCD2LinkLabel.Name = "scanCD2LinkLabel";
      this.scanCD2LinkLabel.Size = new System.Drawing.Size(108, 24);
      this.scanCD2LinkLabel.TabIndex = 127;
      this.scanCD2LinkLabel.Text = "Click to import from inserted music CD.";
      this.scanCD2LinkLabel.Click += new System.EventHandler(this.scanCD1LinkLabel_LinkClicked);
      // 
      // CDPictureBox
      // 
      this.CDPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("CDPictureBox.Image")));
      this.CDPictureBox.Location = new System.Drawing.Point(6, 6);
      this.CDPictureBox.Name = "CDPictureBox";
      this.CDPictureBox.Size = new System.Drawing.Size(16, 16);
      this.CDPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.CDPictureBox.TabIndex = 126;
      this.CDPictureBox.TabStop = false;
      // 
      // scanCD1LinkLabel
      // 
      this.scanCD1LinkLabel.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
      this.scanCD1LinkLabel.AutoSize = true;
      this.scanCD1LinkLabel.BackColor = System.Drawing.SystemColors.Info;
      this.scanCD1LinkLabel.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
      this.scanCD1LinkLabel.LinkColor = System.Drawing.SystemColors.Desktop;
      this.scanCD1LinkLabel.Location = new System.Drawing.Point(26, 6);
      this.scanCD1LinkLabel.Name = "scanCD1LinkLabel";
      this.scanCD1LinkLabel.Size = new System.Drawing.Size(90, 13);
      this.scanCD1LinkLabel.TabIndex = 125;
      this.scanCD1LinkLabel.TabStop = true;
      this.scanCD1LinkLabel.Text = "Scan CD drive";
      this.scanCD1LinkLabel.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
      this.scanCD1LinkLabel.Click += new System.EventHandler(this.scanCD1LinkLabel_LinkClicked);
      // 
      // artistSearchTypeForMoviePanel
      // 
      this.artistSearchTypeForMoviePanel.Controls.Add(this.searchArtistByDirectorRadioButton);
      this.artistSearchTypeForMoviePanel.Controls.Add(this.searchArtistByActorRadioButton);
      this.artistSearchTypeForMoviePanel.Location = new System.Drawing.Point(99, 287);
      this.artistSearchTypeForMoviePanel.Name = "artistSearchTypeForMoviePanel";
      this.artistSearchTypeForMoviePanel.Size = new System.Drawing.Size(251, 22);
      this.artistSearchTypeForMoviePanel.TabIndex = 121;
      this.artistSearchTypeForMoviePanel.Visible = false;
      // 
      // searchArtistByDirectorRadioButton
      // 
      this.searchArtistByDirectorRadioButton.AutoSize = true;
      this.searchArtistByDirectorRadioButton.Location = new System.Drawing.Point(80, 1);
      this.searchArtistByDirectorRadioButton.Name = "searchArtistByDirectorRadioButton";
      this.searchArtistByDirectorRadioButton.Size = new System.Drawing.Size(71, 17);
      this.searchArtistByDirectorRadioButton.TabIndex = 1;
      this.searchArtistByDirectorRadioButton.Text = "Director";
      this.searchArtistByDirectorRadioButton.UseVisualStyleBackColor = true;
      // 
      // searchArtistByActorRadioButton
      // 
      this.searchArtistByActorRadioButton.AutoSize = true;
      this.searchArtistByActorRadioButton.Checked = true;
      this.searchArtistByActorRadioButton.Location = new System.Drawing.Point(2, 1);
      this.searchArtistByActorRadioButton.Name = "searchArtistByActorRadioButton";
      this.searchArtistByActorRadioButton.Size = new System.Drawing.Size(55, 17);
      this.searchArtistByActorRadioButton.TabIndex = 0;
      this.searchArtistByActorRadioButton.TabStop = true;
      this.searchArtistByActorRadioButton.Text = "Actor";
      this.searchArtistByActorRadioButton.UseVisualStyleBackColor = true;
      // 
      // doNotConvertLabel
      // 
      this.doNotConvertLabel.AutoSize = true;
      this.doNotConvertLabel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.doNotConvertLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Underline);
      this.doNotConvertLabel.ForeColor = System.Drawing.SystemColors.Desktop;
      this.doNotConvertLabel.Location = new System.Drawing.Point(343, 143);
      this.doNotConvertLabel.Name = "doNotConvertLabel";
      this.doNotConvertLabel.Size = new System.Drawing.Size(23, 13);
      this.doNotConvertLabel.TabIndex = 120;
      this.doNotConvertLabel.Text = "(?)";
      this.toolTip.SetToolTip(this.doNotConvertLabel, resources.GetString("doNotConvertLabel.ToolTip"));
      // 
      // doNotConvertCheckBox
      // 
      this.doNotConvertCheckBox.AutoSize = true;
      this.doNotConvertCheckBox.Location = new System.Drawing.Point(100, 142);
      this.doNotConvertCheckBox.Name = "doNotConvertCheckBox";
      this.doNotConvertCheckBox.Size = new System.Drawing.Size(251, 17);
      this.doNotConvertCheckBox.TabIndex = 4;
      this.doNotConvertCheckBox.Text = "Do not convert barcodes automatically.";
      this.doNotConvertCheckBox.UseVisualStyleBackColor = true;
      // 
      // searchByArtistRadioButton
      // 
      this.searchByArtistRadioButton.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
      this.searchByArtistRadioButton.Location = new System.Drawing.Point(79, 227);
      this.searchByArtistRadioButton.Name = "searchByArtistRadioButton";
      this.searchByArtistRadioButton.Size = new System.Drawing.Size(295, 17);
      this.searchByArtistRadioButton.TabIndex = 7;
      this.searchByArtistRadioButton.Text = "Search by artist...";
      this.searchByArtistRadioButton.UseVisualStyleBackColor = true;
      // 
      // artistTextBox
      // 
      this.artistTextBox.Location = new System.Drawing.Point(98, 264);
      this.artistTextBox.Name = "artistTextBox";
      this.artistTextBox.Size = new System.Drawing.Size(253, 21);
      this.artistTextBox.TabIndex = 8;
      this.artistTextBox.TextChanged += new System.EventHandler(this.artistTextBox_TextChanged);
      // 
      // artistLabel
      // 
      this.artistLabel.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.artistLabel.Location = new System.Drawing.Point(94, 247);
      this.artistLabel.Name = "artistLabel";
      this.artistLabel.Size = new System.Drawing.Size(387, 13);
      this.artistLabel.TabIndex = 117;
      this.artistLabel.Text = "Find items matching this name:";
      // 
      // searchByTitleRadioButton
      // 
      this.searchByTitleRadioButton.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
      this.searchByTitleRadioButton.Location = new System.Drawing.Point(79, 164);
      this.searchByTitleRadioButton.Name = "searchByTitleRadioButton";
      this.searchByTitleRadioButton.Size = new System.Drawing.Size(287, 17);
      this.searchByTitleRadioButton.TabIndex = 5;
      this.searchByTitleRadioButton.Text = "Search by title...";
      this.searchByTitleRadioButton.UseVisualStyleBackColor = true;
      // 
      // titleTextBox
      // 
      this.titleTextBox.Location = new System.Drawing.Point(98, 200);
      this.titleTextBox.Name = "titleTextBox";
      this.titleTextBox.Size = new System.Drawing.Size(253, 21);
      this.titleTextBox.TabIndex = 6;
      this.titleTextBox.TextChanged += new System.EventHandler(this.titleTextBox_TextChanged);
      // 
      // titleLabel
      // 
      this.titleLabel.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.titleLabel.Location = new System.Drawing.Point(94, 184);
      this.titleLabel.Name = "titleLabel";
      this.titleLabel.Size = new System.Drawing.Size(387, 13);
      this.titleLabel.TabIndex = 113;
      this.titleLabel.Text = "Find items matching this title:";
      // 
      // batchCodesLinkLabel
      // 
      this.batchCodesLinkLabel.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
      this.batchCodesLinkLabel.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
      this.batchCodesLinkLabel.LinkColor = System.Drawing.SystemColors.Desktop;
      this.batchCodesLinkLabel.Location = new System.Drawing.Point(290, 118);
      this.batchCodesLinkLabel.Name = "batchCodesLinkLabel";
      this.batchCodesLinkLabel.Size = new System.Drawing.Size(188, 16);
      this.batchCodesLinkLabel.TabIndex = 3;
      this.batchCodesLinkLabel.TabStop = true;
      this.batchCodesLinkLabel.Text = "Click to enter a batch of codes.";
      this.batchCodesLinkLabel.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
      this.batchCodesLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.batchCodesLinkLabel_LinkClicked);
      // 
      // searchByCodeRadioButton
      // 
      this.searchByCodeRadioButton.Checked = true;
      this.searchByCodeRadioButton.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
      this.searchByCodeRadioButton.Location = new System.Drawing.Point(79, 76);
      this.searchByCodeRadioButton.Name = "searchByCodeRadioButton";
      this.searchByCodeRadioButton.Size = new System.Drawing.Size(138, 17);
      this.searchByCodeRadioButton.TabIndex = 1;
      this.searchByCodeRadioButton.TabStop = true;
      this.searchByCodeRadioButton.Text = "Search by code...";
      this.searchByCodeRadioButton.UseVisualStyleBackColor = true;
      // 
      // codeTextBox
      // 
      this.codeTextBox.Location = new System.Drawing.Point(98, 115);
      this.codeTextBox.Name = "codeTextBox";
      this.codeTextBox.Size = new System.Drawing.Size(124, 21);
      this.codeTextBox.TabIndex = 2;
      this.codeTextBox.TextChanged += new System.EventHandler(this.codeTextBox_TextChanged);
      // 
      // code2Label
      // 
      this.code2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.code2Label.Location = new System.Drawing.Point(94, 96);
      this.code2Label.Name = "code2Label";
      this.code2Label.Size = new System.Drawing.Size(378, 16);
      this.code2Label.TabIndex = 32;
      this.code2Label.Text = "Find item(s) by codes, such as ISBN, LCCN or Barcode:";
      // 
      // searchPictureBox
      // 
      this.searchPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("searchPictureBox.Image")));
      this.searchPictureBox.Location = new System.Drawing.Point(21, 25);
      this.searchPictureBox.Name = "searchPictureBox";
      this.searchPictureBox.Size = new System.Drawing.Size(32, 32);
      this.searchPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.searchPictureBox.TabIndex = 30;
      this.searchPictureBox.TabStop = false;
      // 
      // typelabel
      // 
      this.typelabel.AutoSize = true;
      this.typelabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.typelabel.Location = new System.Drawing.Point(78, 25);
      this.typelabel.Name = "typelabel";
      this.typelabel.Size = new System.Drawing.Size(275, 13);
      this.typelabel.TabIndex = 29;
      this.typelabel.Text = "Choose the media type of item(s) to find:";
      // 
      // mediaTypeComboBox
      // 
      this.mediaTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.mediaTypeComboBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.mediaTypeComboBox.Location = new System.Drawing.Point(117, 44);
      this.mediaTypeComboBox.Name = "mediaTypeComboBox";
      this.mediaTypeComboBox.Size = new System.Drawing.Size(65, 21);
      this.mediaTypeComboBox.TabIndex = 0;
      this.mediaTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.mediaTypeComboBox_SelectedIndexChanged);
      // 
      // itemLabel
      // 
      this.itemLabel.Location = new System.Drawing.Point(197, 44);
      this.itemLabel.Name = "itemLabel";
      this.itemLabel.Size = new System.Drawing.Size(284, 30);
      this.itemLabel.TabIndex = 2;
      this.itemLabel.Text = "For items of different media types, try running searches in batches organized by t" +
        "heir type.";
      // 
      // footerPanel
      // 
      this.footerPanel.Controls.Add(this.doneButton);
      this.footerPanel.Controls.Add(this.helpButton);
      this.footerPanel.Controls.Add(this.backButton);
      this.footerPanel.Controls.Add(this.nextButton);
      this.footerPanel.Controls.Add(this.divLabel);
      this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.footerPanel.Location = new System.Drawing.Point(0, 691);
      this.footerPanel.Name = "footerPanel";
      this.footerPanel.Size = new System.Drawing.Size(1028, 57);
      this.footerPanel.TabIndex = 1;
      // 
      // doneButton
      // 
      this.doneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.doneButton.Location = new System.Drawing.Point(936, 26);
      this.doneButton.Name = "doneButton";
      this.doneButton.Size = new System.Drawing.Size(75, 23);
      this.doneButton.TabIndex = 2;
      this.doneButton.Text = "Cancel";
      this.doneButton.UseVisualStyleBackColor = true;
      this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
      // 
      // helpButton
      // 
      this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.helpButton.Location = new System.Drawing.Point(17, 26);
      this.helpButton.Name = "helpButton";
      this.helpButton.Size = new System.Drawing.Size(75, 23);
      this.helpButton.TabIndex = 5;
      this.helpButton.TabStop = false;
      this.helpButton.Text = "Help";
      this.helpButton.UseVisualStyleBackColor = true;
      this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
      // 
      // backButton
      // 
      this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.backButton.Location = new System.Drawing.Point(770, 26);
      this.backButton.Name = "backButton";
      this.backButton.Size = new System.Drawing.Size(75, 23);
      this.backButton.TabIndex = 0;
      this.backButton.Text = "Back";
      this.backButton.UseVisualStyleBackColor = true;
      this.backButton.Click += new System.EventHandler(this.backButton_Click);
      // 
      // nextButton
      // 
      this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.nextButton.Location = new System.Drawing.Point(851, 26);
      this.nextButton.Name = "nextButton";
      this.nextButton.Size = new System.Drawing.Size(75, 23);
      this.nextButton.TabIndex = 1;
      this.nextButton.Text = "Next";
      this.nextButton.UseVisualStyleBackColor = true;
      this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
      // 
      // divLabel
      // 
      this.divLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                  | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.divLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.divLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.divLabel.Location = new System.Drawing.Point(0, 16);
      this.divLabel.Name = "divLabel";
      this.divLabel.Size = new System.Drawing.Size(1035, 2);
      this.divLabel.TabIndex = 4;
      // 
      // searchResultPanel
      // 
      this.searchResultPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.searchResultPanel.Controls.Add(this.emptyDetailHeaderLabel);
      this.searchResultPanel.Controls.Add(this.searchItemsTipControl);
      this.searchResultPanel.Controls.Add(this.searchItemDetailsEmptyListLabel);
      this.searchResultPanel.Controls.Add(this.searchItemDetailGrid);
      this.searchResultPanel.Controls.Add(this.searchItemDetailHeader2Label);
      this.searchResultPanel.Controls.Add(this.searchItemDetailHeader1Label);
      this.searchResultPanel.Controls.Add(this.searchResultPictureBox);
      this.searchResultPanel.Location = new System.Drawing.Point(515, 420);
      this.searchResultPanel.Name = "searchResultPanel";
      this.searchResultPanel.Size = new System.Drawing.Size(485, 334);
      this.searchResultPanel.TabIndex = 11;
      // 
      // emptyDetailHeaderLabel
      // 
      this.emptyDetailHeaderLabel.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
      this.emptyDetailHeaderLabel.AutoSize = true;
      this.emptyDetailHeaderLabel.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
      this.emptyDetailHeaderLabel.LinkColor = System.Drawing.SystemColors.Desktop;
      this.emptyDetailHeaderLabel.Location = new System.Drawing.Point(227, 24);
      this.emptyDetailHeaderLabel.Name = "emptyDetailHeaderLabel";
      this.emptyDetailHeaderLabel.Size = new System.Drawing.Size(282, 13);
      this.emptyDetailHeaderLabel.TabIndex = 40;
      this.emptyDetailHeaderLabel.TabStop = true;
      this.emptyDetailHeaderLabel.Text = "How can I improve the results for my searches?";
      this.emptyDetailHeaderLabel.Visible = false;
      this.emptyDetailHeaderLabel.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
      this.emptyDetailHeaderLabel.Click += new System.EventHandler(this.emptyDetailHeaderLabel_Click);
      // 
      // searchItemDetailsEmptyListLabel
      // 
      this.searchItemDetailsEmptyListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.searchItemDetailsEmptyListLabel.BackColor = System.Drawing.SystemColors.Window;
      this.searchItemDetailsEmptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
      this.searchItemDetailsEmptyListLabel.Location = new System.Drawing.Point(79, 72);
      this.searchItemDetailsEmptyListLabel.Name = "searchItemDetailsEmptyListLabel";
      this.searchItemDetailsEmptyListLabel.Size = new System.Drawing.Size(373, 13);
      this.searchItemDetailsEmptyListLabel.TabIndex = 37;
      this.searchItemDetailsEmptyListLabel.Text = "There were no matching records found.";
      this.searchItemDetailsEmptyListLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // searchItemDetailGrid
      // 
      this.searchItemDetailGrid.AllowColumnDrag = false;
      this.searchItemDetailGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
      this.searchItemDetailGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                  | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.searchItemDetailGrid.ColumnAutoResize = true;
      this.searchItemDetailGrid.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
      this.searchItemDetailGrid.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
      searchItemDetailGrid_DesignTimeLayout.LayoutString = resources.GetString("searchItemDetailGrid_DesignTimeLayout.LayoutString");
      this.searchItemDetailGrid.DesignTimeLayout = searchItemDetailGrid_DesignTimeLayout;
      this.searchItemDetailGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
      this.searchItemDetailGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.searchItemDetailGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.searchItemDetailGrid.GridLines = Janus.Windows.GridEX.GridLines.Vertical;
      this.searchItemDetailGrid.GroupByBoxVisible = false;
      this.searchItemDetailGrid.Location = new System.Drawing.Point(76, 64);
      this.searchItemDetailGrid.Name = "searchItemDetailGrid";
      this.searchItemDetailGrid.SettingsKey = "searchItemDetailGrid";
      this.searchItemDetailGrid.Size = new System.Drawing.Size(383, 243);
      this.searchItemDetailGrid.TabIndex = 36;
      this.searchItemDetailGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
      this.searchItemDetailGrid.TableSpacing = 3;
      this.searchItemDetailGrid.DoubleClick += new System.EventHandler(this.searchItemDetailGrid_DoubleClick);
      this.searchItemDetailGrid.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.searchItemDetailGrid_FormattingRow);
      // 
      // searchItemDetailHeader2Label
      // 
      this.searchItemDetailHeader2Label.Location = new System.Drawing.Point(79, 42);
      this.searchItemDetailHeader2Label.Name = "searchItemDetailHeader2Label";
      this.searchItemDetailHeader2Label.Size = new System.Drawing.Size(349, 13);
      this.searchItemDetailHeader2Label.TabIndex = 35;
      this.searchItemDetailHeader2Label.Text = "To import an item double click its entry in the list.";
      // 
      // searchItemDetailHeader1Label
      // 
      this.searchItemDetailHeader1Label.AutoSize = true;
      this.searchItemDetailHeader1Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.searchItemDetailHeader1Label.Location = new System.Drawing.Point(78, 25);
      this.searchItemDetailHeader1Label.Name = "searchItemDetailHeader1Label";
      this.searchItemDetailHeader1Label.Size = new System.Drawing.Size(147, 13);
      this.searchItemDetailHeader1Label.TabIndex = 33;
      this.searchItemDetailHeader1Label.Text = "List of items details...";
      // 
      // searchResultPictureBox
      // 
      this.searchResultPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("searchResultPictureBox.Image")));
      this.searchResultPictureBox.Location = new System.Drawing.Point(21, 25);
      this.searchResultPictureBox.Name = "searchResultPictureBox";
      this.searchResultPictureBox.Size = new System.Drawing.Size(32, 32);
      this.searchResultPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.searchResultPictureBox.TabIndex = 32;
      this.searchResultPictureBox.TabStop = false;
      // 
      // webSourcePanel
      // 
      this.webSourcePanel.Controls.Add(this.verifyWebSourceButton);
      this.webSourcePanel.Controls.Add(this.emptyWebSourceListLabel);
      this.webSourcePanel.Controls.Add(this.filterLabel);
      this.webSourcePanel.Controls.Add(this.webSourceFilterComboBox);
      this.webSourcePanel.Controls.Add(this.removeWebSourceButton);
      this.webSourcePanel.Controls.Add(this.editWebSourceButton);
      this.webSourcePanel.Controls.Add(this.addWebSourceButton);
      this.webSourcePanel.Controls.Add(this.webSource2Label);
      this.webSourcePanel.Controls.Add(this.webSourceListGrid);
      this.webSourcePanel.Controls.Add(this.webSourceLabel);
      this.webSourcePanel.Controls.Add(this.webSourcePictureBox);
      this.webSourcePanel.Controls.Add(filter2Label);
      this.webSourcePanel.Location = new System.Drawing.Point(757, 422);
      this.webSourcePanel.Name = "webSourcePanel";
      this.webSourcePanel.Size = new System.Drawing.Size(485, 334);
      this.webSourcePanel.TabIndex = 0;
      // 
      // verifyWebSourceButton
      // 
      this.verifyWebSourceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.verifyWebSourceButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.verifyWebSourceButton.Location = new System.Drawing.Point(393, 135);
      this.verifyWebSourceButton.Name = "verifyWebSourceButton";
      this.verifyWebSourceButton.Size = new System.Drawing.Size(70, 23);
      this.verifyWebSourceButton.TabIndex = 3;
      this.verifyWebSourceButton.Text = "Verify";
      this.verifyWebSourceButton.Click += new System.EventHandler(this.verifyButton_Click);
      // 
      // emptyWebSourceListLabel
      // 
      this.emptyWebSourceListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.emptyWebSourceListLabel.BackColor = System.Drawing.SystemColors.Window;
      this.emptyWebSourceListLabel.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.emptyWebSourceListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
      this.emptyWebSourceListLabel.Location = new System.Drawing.Point(79, 130);
      this.emptyWebSourceListLabel.Name = "emptyWebSourceListLabel";
      this.emptyWebSourceListLabel.Size = new System.Drawing.Size(303, 17);
      this.emptyWebSourceListLabel.TabIndex = 117;
      this.emptyWebSourceListLabel.Text = "No items to display in this list.";
      this.emptyWebSourceListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.emptyWebSourceListLabel.UseMnemonic = false;
      this.emptyWebSourceListLabel.Visible = false;
      // 
      // filterLabel
      // 
      this.filterLabel.AutoSize = true;
      this.filterLabel.Location = new System.Drawing.Point(73, 76);
      this.filterLabel.Name = "filterLabel";
      this.filterLabel.Size = new System.Drawing.Size(40, 13);
      this.filterLabel.TabIndex = 116;
      this.filterLabel.Text = "Filter:";
      // 
      // webSourceFilterComboBox
      // 
      this.webSourceFilterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.webSourceFilterComboBox.FormattingEnabled = true;
      this.webSourceFilterComboBox.Items.AddRange(new object[] {
            "Active",
            "Inactive"});
      this.webSourceFilterComboBox.Location = new System.Drawing.Point(117, 73);
      this.webSourceFilterComboBox.Name = "webSourceFilterComboBox";
      this.webSourceFilterComboBox.Size = new System.Drawing.Size(98, 21);
      this.webSourceFilterComboBox.TabIndex = 0;
      this.webSourceFilterComboBox.SelectedIndexChanged += new System.EventHandler(this.webSourceFilterComboBox_SelectedIndexChanged);
      // 
      // removeWebSourceButton
      // 
      this.removeWebSourceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.removeWebSourceButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.removeWebSourceButton.Location = new System.Drawing.Point(393, 166);
      this.removeWebSourceButton.Name = "removeWebSourceButton";
      this.removeWebSourceButton.Size = new System.Drawing.Size(70, 23);
      this.removeWebSourceButton.TabIndex = 4;
      this.removeWebSourceButton.Text = "Remove";
      this.removeWebSourceButton.Click += new System.EventHandler(this.removeWebSourceButton_Click);
      // 
      // editWebSourceButton
      // 
      this.editWebSourceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.editWebSourceButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.editWebSourceButton.Location = new System.Drawing.Point(393, 104);
      this.editWebSourceButton.Name = "editWebSourceButton";
      this.editWebSourceButton.Size = new System.Drawing.Size(70, 23);
      this.editWebSourceButton.TabIndex = 2;
      this.editWebSourceButton.Text = "Edit";
      this.editWebSourceButton.Click += new System.EventHandler(this.webSourceListGrid_DoubleClick);
      // 
      // addWebSourceButton
      // 
      this.addWebSourceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.addWebSourceButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.addWebSourceButton.Location = new System.Drawing.Point(393, 73);
      this.addWebSourceButton.Name = "addWebSourceButton";
      this.addWebSourceButton.Size = new System.Drawing.Size(70, 23);
      this.addWebSourceButton.TabIndex = 1;
      this.addWebSourceButton.Text = "Add";
      this.addWebSourceButton.Click += new System.EventHandler(this.addWebSourceButton_Click);
      // 
      // webSource2Label
      // 
      this.webSource2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.webSource2Label.Location = new System.Drawing.Point(79, 42);
      this.webSource2Label.Name = "webSource2Label";
      this.webSource2Label.Size = new System.Drawing.Size(316, 13);
      this.webSource2Label.TabIndex = 114;
      this.webSource2Label.Text = "Use the tick boxes to include sources in the search.";
      // 
      // webSourceListGrid
      // 
      this.webSourceListGrid.AllowColumnDrag = false;
      this.webSourceListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
      this.webSourceListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                  | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.webSourceListGrid.ColumnAutoResize = true;
      webSourceListGrid_DesignTimeLayout.LayoutString = resources.GetString("webSourceListGrid_DesignTimeLayout.LayoutString");
      this.webSourceListGrid.DesignTimeLayout = webSourceListGrid_DesignTimeLayout;
      this.webSourceListGrid.ExpandableGroups = Janus.Windows.GridEX.InheritableBoolean.False;
      this.webSourceListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
      this.webSourceListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.webSourceListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.webSourceListGrid.GridLines = Janus.Windows.GridEX.GridLines.Vertical;
      this.webSourceListGrid.GroupByBoxVisible = false;
      this.webSourceListGrid.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Custom;
      this.webSourceListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.HighlightWithoutFilter;
      this.webSourceListGrid.Location = new System.Drawing.Point(76, 101);
      this.webSourceListGrid.Name = "webSourceListGrid";
      this.webSourceListGrid.PreviewRowFormatStyle.ForeColor = System.Drawing.SystemColors.Desktop;
      this.webSourceListGrid.Size = new System.Drawing.Size(307, 233);
      this.webSourceListGrid.TabIndex = 0;
      this.webSourceListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
      this.webSourceListGrid.TableSpacing = 3;
      this.webSourceListGrid.DoubleClick += new System.EventHandler(this.webSourceListGrid_DoubleClick);
      this.webSourceListGrid.RowCheckStateChanging += new Janus.Windows.GridEX.RowCheckStateChangingEventHandler(this.webSourceListGrid_RowCheckStateChanging);
      this.webSourceListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.webSourceListGrid_KeyUp);
      // 
      // webSourceLabel
      // 
      this.webSourceLabel.AutoSize = true;
      this.webSourceLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.webSourceLabel.Location = new System.Drawing.Point(78, 25);
      this.webSourceLabel.Name = "webSourceLabel";
      this.webSourceLabel.Size = new System.Drawing.Size(295, 13);
      this.webSourceLabel.TabIndex = 32;
      this.webSourceLabel.Text = "Choose the online catalog(s) to be searched";
      // 
      // webSourcePictureBox
      // 
      this.webSourcePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("webSourcePictureBox.Image")));
      this.webSourcePictureBox.Location = new System.Drawing.Point(21, 25);
      this.webSourcePictureBox.Name = "webSourcePictureBox";
      this.webSourcePictureBox.Size = new System.Drawing.Size(32, 32);
      this.webSourcePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.webSourcePictureBox.TabIndex = 31;
      this.webSourcePictureBox.TabStop = false;
      // 
      // filter2Label
      // 
      filter2Label.BackColor = System.Drawing.Color.Transparent;
      filter2Label.Font = new System.Drawing.Font("Verdana", 6.75F);
      filter2Label.Location = new System.Drawing.Point(230, 71);
      filter2Label.Name = "filter2Label";
      filter2Label.Size = new System.Drawing.Size(172, 27);
      filter2Label.TabIndex = 129;
      filter2Label.Text = "(Use this drop down to view extra available web catalogs)";
      // 
      // webSourcesContextMenu
      // 
      this.webSourcesContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.addWebSourceList,
            this.menuItem1,
            this.editWebSourceList,
            this.menuItem2,
            this.verifyWebSourceList,
            this.menuItem3,
            this.removeWebSourceList});
      // 
      // addWebSourceList
      // 
      this.addWebSourceList.Index = 0;
      this.addWebSourceList.Text = "Add";
      this.addWebSourceList.Click += new System.EventHandler(this.addWebSourceButton_Click);
      // 
      // menuItem1
      // 
      this.menuItem1.Index = 1;
      this.menuItem1.Text = "-";
      // 
      // editWebSourceList
      // 
      this.editWebSourceList.Index = 2;
      this.editWebSourceList.Text = "Edit";
      this.editWebSourceList.Click += new System.EventHandler(this.webSourceListGrid_DoubleClick);
      // 
      // menuItem2
      // 
      this.menuItem2.Index = 3;
      this.menuItem2.Text = "-";
      // 
      // verifyWebSourceList
      // 
      this.verifyWebSourceList.Index = 4;
      this.verifyWebSourceList.Text = "Verify";
      this.verifyWebSourceList.Click += new System.EventHandler(this.verifyButton_Click);
      // 
      // menuItem3
      // 
      this.menuItem3.Index = 5;
      this.menuItem3.Text = "-";
      // 
      // removeWebSourceList
      // 
      this.removeWebSourceList.Index = 6;
      this.removeWebSourceList.Text = "Remove";
      this.removeWebSourceList.Click += new System.EventHandler(this.removeWebSourceButton_Click);
      // 
      // searchSummaryPanel
      // 
      this.searchSummaryPanel.Controls.Add(this.optionsPanel);
      this.searchSummaryPanel.Controls.Add(this.options2Label);
      this.searchSummaryPanel.Controls.Add(this.optionsSelectedPictureBox);
      this.searchSummaryPanel.Controls.Add(this.optionsUnselectedPictureBox);
      this.searchSummaryPanel.Controls.Add(this.optionsLabel);
      this.searchSummaryPanel.Controls.Add(this.searchSummaryFooter3Label);
      this.searchSummaryPanel.Controls.Add(this.searchSummaryFooter2Label);
      this.searchSummaryPanel.Controls.Add(this.searchSummaryFooter1Label);
      this.searchSummaryPanel.Controls.Add(this.searchSummarySources2Label);
      this.searchSummaryPanel.Controls.Add(this.searchSummarySourcesLabel);
      this.searchSummaryPanel.Controls.Add(this.searchSummary3Label);
      this.searchSummaryPanel.Controls.Add(this.searchSummaryItemsLabel);
      this.searchSummaryPanel.Controls.Add(this.searchSummary1Label);
      this.searchSummaryPanel.Controls.Add(this.searchSummaryHeaderLabel);
      this.searchSummaryPanel.Controls.Add(this.searchSummaryPictureBox);
      this.searchSummaryPanel.Location = new System.Drawing.Point(17, 416);
      this.searchSummaryPanel.Name = "searchSummaryPanel";
      this.searchSummaryPanel.Size = new System.Drawing.Size(485, 334);
      this.searchSummaryPanel.TabIndex = 0;
      // 
      // optionsPanel
      // 
      this.optionsPanel.AutoScroll = true;
      this.optionsPanel.Controls.Add(this.createDuplicatesAsCopies);
      this.optionsPanel.Controls.Add(this.updateAllFieldsLabel);
      this.optionsPanel.Controls.Add(this.updateAllFieldsCheckBox);
      this.optionsPanel.Controls.Add(this.maxResultsPerSourceNumericUpDown);
      this.optionsPanel.Controls.Add(this.reviewBeforeImportLabel);
      this.optionsPanel.Controls.Add(this.autoImportRadioButton);
      this.optionsPanel.Controls.Add(this.reviewBeforeImportRadioButton);
      this.optionsPanel.Controls.Add(this.minimizeDuringSearchLabel);
      this.optionsPanel.Controls.Add(this.minimizeDuringSearchCheckBox);
      this.optionsPanel.Controls.Add(this.maxResultsPerSource2Label);
      this.optionsPanel.Controls.Add(this.maxResultsPerSourceLabel);
      this.optionsPanel.Location = new System.Drawing.Point(69, 81);
      this.optionsPanel.Name = "optionsPanel";
      this.optionsPanel.Size = new System.Drawing.Size(405, 206);
      this.optionsPanel.TabIndex = 136;
      this.optionsPanel.Visible = false;
      // 
      // createDuplicatesAsCopies
      // 
      this.createDuplicatesAsCopies.AutoSize = true;
      this.createDuplicatesAsCopies.Location = new System.Drawing.Point(10, 95);
      this.createDuplicatesAsCopies.Name = "createDuplicatesAsCopies";
      this.createDuplicatesAsCopies.Size = new System.Drawing.Size(341, 17);
      this.createDuplicatesAsCopies.TabIndex = 3;
      this.createDuplicatesAsCopies.Text = "If the item already exists, create a new separate copy.";
      this.createDuplicatesAsCopies.UseVisualStyleBackColor = true;
      this.createDuplicatesAsCopies.CheckedChanged += new System.EventHandler(this.createDuplicatesAsCopies_CheckedChanged);
      // 
      // updateAllFieldsLabel
      // 
      this.updateAllFieldsLabel.Font = new System.Drawing.Font("Verdana", 6.75F);
      this.updateAllFieldsLabel.ForeColor = System.Drawing.SystemColors.Desktop;
      this.updateAllFieldsLabel.Location = new System.Drawing.Point(31, 134);
      this.updateAllFieldsLabel.Name = "updateAllFieldsLabel";
      this.updateAllFieldsLabel.Size = new System.Drawing.Size(312, 13);
      this.updateAllFieldsLabel.TabIndex = 136;
      this.updateAllFieldsLabel.Text = "If this option is not ticked only empty fields will be updated.";
      // 
      // updateAllFieldsCheckBox
      // 
      this.updateAllFieldsCheckBox.AutoSize = true;
      this.updateAllFieldsCheckBox.Location = new System.Drawing.Point(10, 117);
      this.updateAllFieldsCheckBox.Name = "updateAllFieldsCheckBox";
      this.updateAllFieldsCheckBox.Size = new System.Drawing.Size(348, 17);
      this.updateAllFieldsCheckBox.TabIndex = 4;
      this.updateAllFieldsCheckBox.Text = "If the item already exists, overwrite values for all fields.";
      this.updateAllFieldsCheckBox.UseVisualStyleBackColor = true;
      this.updateAllFieldsCheckBox.CheckedChanged += new System.EventHandler(this.updateAllFieldsCheckBox_CheckedChanged);
      // 
      // maxResultsPerSourceNumericUpDown
      // 
      this.maxResultsPerSourceNumericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.maxResultsPerSourceNumericUpDown.Location = new System.Drawing.Point(8, 8);
      this.maxResultsPerSourceNumericUpDown.Name = "maxResultsPerSourceNumericUpDown";
      this.maxResultsPerSourceNumericUpDown.Size = new System.Drawing.Size(44, 21);
      this.maxResultsPerSourceNumericUpDown.TabIndex = 0;
      // 
      // reviewBeforeImportLabel
      // 
      this.reviewBeforeImportLabel.Font = new System.Drawing.Font("Verdana", 6.75F);
      this.reviewBeforeImportLabel.ForeColor = System.Drawing.SystemColors.Desktop;
      this.reviewBeforeImportLabel.Location = new System.Drawing.Point(28, 52);
      this.reviewBeforeImportLabel.Name = "reviewBeforeImportLabel";
      this.reviewBeforeImportLabel.Size = new System.Drawing.Size(349, 13);
      this.reviewBeforeImportLabel.TabIndex = 135;
      this.reviewBeforeImportLabel.Text = "This option is recommended to allow you to customize returned values.";
      // 
      // autoImportRadioButton
      // 
      this.autoImportRadioButton.AutoSize = true;
      this.autoImportRadioButton.Location = new System.Drawing.Point(10, 67);
      this.autoImportRadioButton.Name = "autoImportRadioButton";
      this.autoImportRadioButton.Size = new System.Drawing.Size(311, 17);
      this.autoImportRadioButton.TabIndex = 2;
      this.autoImportRadioButton.Text = "Import each item into the database automatically.";
      this.autoImportRadioButton.UseVisualStyleBackColor = true;
      // 
      // reviewBeforeImportRadioButton
      // 
      this.reviewBeforeImportRadioButton.AutoSize = true;
      this.reviewBeforeImportRadioButton.Checked = true;
      this.reviewBeforeImportRadioButton.Location = new System.Drawing.Point(10, 35);
      this.reviewBeforeImportRadioButton.Name = "reviewBeforeImportRadioButton";
      this.reviewBeforeImportRadioButton.Size = new System.Drawing.Size(372, 17);
      this.reviewBeforeImportRadioButton.TabIndex = 1;
      this.reviewBeforeImportRadioButton.TabStop = true;
      this.reviewBeforeImportRadioButton.Text = "Let me review each item before importing into the database.";
      this.reviewBeforeImportRadioButton.UseVisualStyleBackColor = true;
      // 
      // minimizeDuringSearchLabel
      // 
      this.minimizeDuringSearchLabel.Font = new System.Drawing.Font("Verdana", 6.75F);
      this.minimizeDuringSearchLabel.ForeColor = System.Drawing.SystemColors.Desktop;
      this.minimizeDuringSearchLabel.Location = new System.Drawing.Point(28, 172);
      this.minimizeDuringSearchLabel.Name = "minimizeDuringSearchLabel";
      this.minimizeDuringSearchLabel.Size = new System.Drawing.Size(351, 27);
      this.minimizeDuringSearchLabel.TabIndex = 134;
      this.minimizeDuringSearchLabel.Text = "This option will allow you to continue to use Library Express while the search is" +
        " in progress.";
      // 
      // minimizeDuringSearchCheckBox
      // 
      this.minimizeDuringSearchCheckBox.AutoSize = true;
      this.minimizeDuringSearchCheckBox.Location = new System.Drawing.Point(10, 155);
      this.minimizeDuringSearchCheckBox.Name = "minimizeDuringSearchCheckBox";
      this.minimizeDuringSearchCheckBox.Size = new System.Drawing.Size(214, 17);
      this.minimizeDuringSearchCheckBox.TabIndex = 5;
      this.minimizeDuringSearchCheckBox.Text = "Run searches in the background.";
      this.minimizeDuringSearchCheckBox.UseVisualStyleBackColor = true;
      // 
      // maxResultsPerSource2Label
      // 
      this.maxResultsPerSource2Label.Font = new System.Drawing.Font("Verdana", 6.75F);
      this.maxResultsPerSource2Label.ForeColor = System.Drawing.SystemColors.Desktop;
      this.maxResultsPerSource2Label.Location = new System.Drawing.Point(59, 19);
      this.maxResultsPerSource2Label.Name = "maxResultsPerSource2Label";
      this.maxResultsPerSource2Label.Size = new System.Drawing.Size(316, 13);
      this.maxResultsPerSource2Label.TabIndex = 133;
      this.maxResultsPerSource2Label.Text = "More results per source causes longer search times.";
      // 
      // maxResultsPerSourceLabel
      // 
      this.maxResultsPerSourceLabel.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.maxResultsPerSourceLabel.Location = new System.Drawing.Point(59, 5);
      this.maxResultsPerSourceLabel.Name = "maxResultsPerSourceLabel";
      this.maxResultsPerSourceLabel.Size = new System.Drawing.Size(316, 13);
      this.maxResultsPerSourceLabel.TabIndex = 132;
      this.maxResultsPerSourceLabel.Text = "Maximum no. of results per source:";
      // 
      // options2Label
      // 
      this.options2Label.Cursor = System.Windows.Forms.Cursors.Hand;
      this.options2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Underline);
      this.options2Label.ForeColor = System.Drawing.SystemColors.Desktop;
      this.options2Label.Location = new System.Drawing.Point(79, 86);
      this.options2Label.Name = "options2Label";
      this.options2Label.Size = new System.Drawing.Size(151, 14);
      this.options2Label.TabIndex = 135;
      this.options2Label.Text = "Click to expand options.";
      this.options2Label.Click += new System.EventHandler(this.ToggleOptions);
      // 
      // optionsSelectedPictureBox
      // 
      this.optionsSelectedPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
      this.optionsSelectedPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("optionsSelectedPictureBox.Image")));
      this.optionsSelectedPictureBox.Location = new System.Drawing.Point(136, 71);
      this.optionsSelectedPictureBox.Name = "optionsSelectedPictureBox";
      this.optionsSelectedPictureBox.Size = new System.Drawing.Size(11, 6);
      this.optionsSelectedPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.optionsSelectedPictureBox.TabIndex = 129;
      this.optionsSelectedPictureBox.TabStop = false;
      this.optionsSelectedPictureBox.Visible = false;
      this.optionsSelectedPictureBox.Click += new System.EventHandler(this.ToggleOptions);
      // 
      // optionsUnselectedPictureBox
      // 
      this.optionsUnselectedPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
      this.optionsUnselectedPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("optionsUnselectedPictureBox.Image")));
      this.optionsUnselectedPictureBox.Location = new System.Drawing.Point(138, 68);
      this.optionsUnselectedPictureBox.Name = "optionsUnselectedPictureBox";
      this.optionsUnselectedPictureBox.Size = new System.Drawing.Size(6, 11);
      this.optionsUnselectedPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.optionsUnselectedPictureBox.TabIndex = 127;
      this.optionsUnselectedPictureBox.TabStop = false;
      this.optionsUnselectedPictureBox.Click += new System.EventHandler(this.ToggleOptions);
      // 
      // optionsLabel
      // 
      this.optionsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.optionsLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.optionsLabel.Location = new System.Drawing.Point(79, 66);
      this.optionsLabel.Name = "optionsLabel";
      this.optionsLabel.Size = new System.Drawing.Size(67, 13);
      this.optionsLabel.TabIndex = 118;
      this.optionsLabel.Text = "Options";
      this.optionsLabel.Click += new System.EventHandler(this.ToggleOptions);
      // 
      // searchSummaryFooter3Label
      // 
      this.searchSummaryFooter3Label.AutoSize = true;
      this.searchSummaryFooter3Label.Location = new System.Drawing.Point(169, 288);
      this.searchSummaryFooter3Label.Name = "searchSummaryFooter3Label";
      this.searchSummaryFooter3Label.Size = new System.Drawing.Size(156, 13);
      this.searchSummaryFooter3Label.TabIndex = 42;
      this.searchSummaryFooter3Label.Text = "button to begin searching.";
      // 
      // searchSummaryFooter2Label
      // 
      this.searchSummaryFooter2Label.AutoSize = true;
      this.searchSummaryFooter2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.searchSummaryFooter2Label.Location = new System.Drawing.Point(133, 288);
      this.searchSummaryFooter2Label.Name = "searchSummaryFooter2Label";
      this.searchSummaryFooter2Label.Size = new System.Drawing.Size(37, 13);
      this.searchSummaryFooter2Label.TabIndex = 41;
      this.searchSummaryFooter2Label.Text = "Next";
      // 
      // searchSummaryFooter1Label
      // 
      this.searchSummaryFooter1Label.AutoSize = true;
      this.searchSummaryFooter1Label.Location = new System.Drawing.Point(79, 288);
      this.searchSummaryFooter1Label.Name = "searchSummaryFooter1Label";
      this.searchSummaryFooter1Label.Size = new System.Drawing.Size(57, 13);
      this.searchSummaryFooter1Label.TabIndex = 40;
      this.searchSummaryFooter1Label.Text = "Click the";
      // 
      // searchSummarySources2Label
      // 
      this.searchSummarySources2Label.AutoSize = true;
      this.searchSummarySources2Label.Location = new System.Drawing.Point(270, 42);
      this.searchSummarySources2Label.Name = "searchSummarySources2Label";
      this.searchSummarySources2Label.Size = new System.Drawing.Size(65, 13);
      this.searchSummarySources2Label.TabIndex = 39;
      this.searchSummarySources2Label.Text = "source(s).";
      // 
      // searchSummarySourcesLabel
      // 
      this.searchSummarySourcesLabel.AutoSize = true;
      this.searchSummarySourcesLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.searchSummarySourcesLabel.ForeColor = System.Drawing.SystemColors.Desktop;
      this.searchSummarySourcesLabel.Location = new System.Drawing.Point(249, 42);
      this.searchSummarySourcesLabel.Name = "searchSummarySourcesLabel";
      this.searchSummarySourcesLabel.Size = new System.Drawing.Size(15, 13);
      this.searchSummarySourcesLabel.TabIndex = 38;
      this.searchSummarySourcesLabel.Text = "x";
      // 
      // searchSummary3Label
      // 
      this.searchSummary3Label.AutoSize = true;
      this.searchSummary3Label.Location = new System.Drawing.Point(212, 42);
      this.searchSummary3Label.Name = "searchSummary3Label";
      this.searchSummary3Label.Size = new System.Drawing.Size(34, 13);
      this.searchSummary3Label.TabIndex = 37;
      this.searchSummary3Label.Text = "from";
      // 
      // searchSummaryItemsLabel
      // 
      this.searchSummaryItemsLabel.AutoSize = true;
      this.searchSummaryItemsLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.searchSummaryItemsLabel.ForeColor = System.Drawing.SystemColors.Desktop;
      this.searchSummaryItemsLabel.Location = new System.Drawing.Point(193, 42);
      this.searchSummaryItemsLabel.Name = "searchSummaryItemsLabel";
      this.searchSummaryItemsLabel.Size = new System.Drawing.Size(15, 13);
      this.searchSummaryItemsLabel.TabIndex = 36;
      this.searchSummaryItemsLabel.Text = "x";
      // 
      // searchSummary1Label
      // 
      this.searchSummary1Label.AutoSize = true;
      this.searchSummary1Label.Location = new System.Drawing.Point(78, 42);
      this.searchSummary1Label.Name = "searchSummary1Label";
      this.searchSummary1Label.Size = new System.Drawing.Size(112, 13);
      this.searchSummary1Label.TabIndex = 34;
      this.searchSummary1Label.Text = "Search for item(s)";
      // 
      // searchSummaryHeaderLabel
      // 
      this.searchSummaryHeaderLabel.AutoSize = true;
      this.searchSummaryHeaderLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.searchSummaryHeaderLabel.Location = new System.Drawing.Point(78, 25);
      this.searchSummaryHeaderLabel.Name = "searchSummaryHeaderLabel";
      this.searchSummaryHeaderLabel.Size = new System.Drawing.Size(150, 13);
      this.searchSummaryHeaderLabel.TabIndex = 32;
      this.searchSummaryHeaderLabel.Text = "Summary of search....";
      // 
      // searchSummaryPictureBox
      // 
      this.searchSummaryPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("searchSummaryPictureBox.Image")));
      this.searchSummaryPictureBox.Location = new System.Drawing.Point(21, 25);
      this.searchSummaryPictureBox.Name = "searchSummaryPictureBox";
      this.searchSummaryPictureBox.Size = new System.Drawing.Size(32, 32);
      this.searchSummaryPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.searchSummaryPictureBox.TabIndex = 31;
      this.searchSummaryPictureBox.TabStop = false;
      // 
      // searchForListOfItemsWorker
      // 
      this.searchForListOfItemsWorker.WorkerReportsProgress = true;
      this.searchForListOfItemsWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
      this.searchForListOfItemsWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
      this.searchForListOfItemsWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
      // 
      // notifyIcon
      // 
      this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
      this.notifyIcon.BalloonTipTitle = "Liibrary Express is searching the web.";
      this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
      this.notifyIcon.Text = "notifyIcon";
      this.notifyIcon.BalloonTipClicked += new System.EventHandler(this.notifyIcon_DoubleClick);
      this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
      // 
      // searchItemsListPanel
      // 
      this.searchItemsListPanel.Controls.Add(this.searchListTipControl);
      this.searchItemsListPanel.Controls.Add(this.searchItemsErrorPanel);
      this.searchItemsListPanel.Controls.Add(this.searchItemsEmptyPanel);
      this.searchItemsListPanel.Controls.Add(this.searchItemListGrid);
      this.searchItemsListPanel.Controls.Add(this.searchItemListHeader2Label);
      this.searchItemsListPanel.Controls.Add(this.searchItemListHeader1Label);
      this.searchItemsListPanel.Controls.Add(this.searchListPictureBox);
      this.searchItemsListPanel.Location = new System.Drawing.Point(12, 73);
      this.searchItemsListPanel.Name = "searchItemsListPanel";
      this.searchItemsListPanel.Size = new System.Drawing.Size(485, 337);
      this.searchItemsListPanel.TabIndex = 0;
      // 
      // searchItemsErrorPanel
      // 
      this.searchItemsErrorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.searchItemsErrorPanel.BackColor = System.Drawing.SystemColors.Window;
      this.searchItemsErrorPanel.Controls.Add(this.searchItemListError5Label);
      this.searchItemsErrorPanel.Controls.Add(this.searchItemListError4Label);
      this.searchItemsErrorPanel.Controls.Add(this.searchItemsViewErrorsLinkLabel);
      this.searchItemsErrorPanel.Controls.Add(this.searchItemListError2Label);
      this.searchItemsErrorPanel.Controls.Add(this.searchItemListErrorLabel);
      this.searchItemsErrorPanel.Controls.Add(errorListPictureBox);
      this.searchItemsErrorPanel.Controls.Add(this.searchItemListError3Label);
      this.searchItemsErrorPanel.Controls.Add(this.searchItemListEmptyLabel);
      this.searchItemsErrorPanel.Location = new System.Drawing.Point(470, 205);
      this.searchItemsErrorPanel.Name = "searchItemsErrorPanel";
      this.searchItemsErrorPanel.Size = new System.Drawing.Size(377, 160);
      this.searchItemsErrorPanel.TabIndex = 39;
      this.searchItemsErrorPanel.Visible = false;
      // 
      // searchItemListError5Label
      // 
      this.searchItemListError5Label.AutoSize = true;
      this.searchItemListError5Label.ForeColor = System.Drawing.SystemColors.WindowText;
      this.searchItemListError5Label.Location = new System.Drawing.Point(53, 141);
      this.searchItemListError5Label.Name = "searchItemListError5Label";
      this.searchItemListError5Label.Size = new System.Drawing.Size(298, 13);
      this.searchItemListError5Label.TabIndex = 9;
      this.searchItemListError5Label.Text = "• Check that your internet connection is functional.";
      // 
      // searchItemListError4Label
      // 
      this.searchItemListError4Label.ForeColor = System.Drawing.SystemColors.WindowText;
      this.searchItemListError4Label.Location = new System.Drawing.Point(53, 112);
      this.searchItemListError4Label.Name = "searchItemListError4Label";
      this.searchItemListError4Label.Size = new System.Drawing.Size(314, 27);
      this.searchItemListError4Label.TabIndex = 8;
      this.searchItemListError4Label.Text = "• For custom web sources, verify the connection details and try again.";
      // 
      // searchItemsViewErrorsLinkLabel
      // 
      this.searchItemsViewErrorsLinkLabel.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
      this.searchItemsViewErrorsLinkLabel.AutoSize = true;
      this.searchItemsViewErrorsLinkLabel.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
      this.searchItemsViewErrorsLinkLabel.LinkColor = System.Drawing.SystemColors.Desktop;
      this.searchItemsViewErrorsLinkLabel.Location = new System.Drawing.Point(53, 67);
      this.searchItemsViewErrorsLinkLabel.Name = "searchItemsViewErrorsLinkLabel";
      this.searchItemsViewErrorsLinkLabel.Size = new System.Drawing.Size(253, 13);
      this.searchItemsViewErrorsLinkLabel.TabIndex = 7;
      this.searchItemsViewErrorsLinkLabel.TabStop = true;
      this.searchItemsViewErrorsLinkLabel.Text = "Click here to view the details of the errors.";
      this.searchItemsViewErrorsLinkLabel.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
      this.searchItemsViewErrorsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.searchItemsViewErrorsLinkLabel_LinkClicked);
      // 
      // searchItemListError2Label
      // 
      this.searchItemListError2Label.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
      this.searchItemListError2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.searchItemListError2Label.Location = new System.Drawing.Point(53, 58);
      this.searchItemListError2Label.Name = "searchItemListError2Label";
      this.searchItemListError2Label.Size = new System.Drawing.Size(287, 1);
      this.searchItemListError2Label.TabIndex = 6;
      // 
      // searchItemListErrorLabel
      // 
      this.searchItemListErrorLabel.AutoSize = true;
      this.searchItemListErrorLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.searchItemListErrorLabel.Location = new System.Drawing.Point(50, 41);
      this.searchItemListErrorLabel.Name = "searchItemListErrorLabel";
      this.searchItemListErrorLabel.Size = new System.Drawing.Size(298, 13);
      this.searchItemListErrorLabel.TabIndex = 5;
      this.searchItemListErrorLabel.Text = "There were errors while running this search.";
      // 
      // errorListPictureBox
      // 
      errorListPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("errorListPictureBox.Image")));
      errorListPictureBox.Location = new System.Drawing.Point(10, 39);
      errorListPictureBox.Name = "errorListPictureBox";
      errorListPictureBox.Size = new System.Drawing.Size(32, 32);
      errorListPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      errorListPictureBox.TabIndex = 4;
      errorListPictureBox.TabStop = false;
      // 
      // searchItemListError3Label
      // 
      this.searchItemListError3Label.AutoSize = true;
      this.searchItemListError3Label.ForeColor = System.Drawing.SystemColors.WindowText;
      this.searchItemListError3Label.Location = new System.Drawing.Point(53, 96);
      this.searchItemListError3Label.Name = "searchItemListError3Label";
      this.searchItemListError3Label.Size = new System.Drawing.Size(325, 13);
      this.searchItemListError3Label.TabIndex = 3;
      this.searchItemListError3Label.Text = "• Web sources maybe become temporarily unavailable.";
      // 
      // searchItemListEmptyLabel
      // 
      this.searchItemListEmptyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.searchItemListEmptyLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
      this.searchItemListEmptyLabel.Location = new System.Drawing.Point(2, 5);
      this.searchItemListEmptyLabel.Name = "searchItemListEmptyLabel";
      this.searchItemListEmptyLabel.Size = new System.Drawing.Size(373, 13);
      this.searchItemListEmptyLabel.TabIndex = 1;
      this.searchItemListEmptyLabel.Text = "There were no matching records found.";
      this.searchItemListEmptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // searchItemsEmptyPanel
      // 
      this.searchItemsEmptyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.searchItemsEmptyPanel.BackColor = System.Drawing.SystemColors.Window;
      this.searchItemsEmptyPanel.Controls.Add(this.label2);
      this.searchItemsEmptyPanel.Controls.Add(this.label1);
      this.searchItemsEmptyPanel.Controls.Add(this.emptyListDivLabel);
      this.searchItemsEmptyPanel.Controls.Add(this.emptyListHeaderLabel);
      this.searchItemsEmptyPanel.Controls.Add(emptyListPictureBox);
      this.searchItemsEmptyPanel.Controls.Add(this.emptyList12abel);
      this.searchItemsEmptyPanel.Controls.Add(this.emptyList1Label);
      this.searchItemsEmptyPanel.Controls.Add(this.emptyListLabel);
      this.searchItemsEmptyPanel.Location = new System.Drawing.Point(470, 34);
      this.searchItemsEmptyPanel.Name = "searchItemsEmptyPanel";
      this.searchItemsEmptyPanel.Size = new System.Drawing.Size(377, 162);
      this.searchItemsEmptyPanel.TabIndex = 37;
      this.searchItemsEmptyPanel.Visible = false;
      // 
      // label2
      // 
      this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
      this.label2.Location = new System.Drawing.Point(48, 101);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(324, 28);
      this.label2.TabIndex = 8;
      this.label2.Text = "• Check you have chosen to search by the correct media type.";
      // 
      // label1
      // 
      this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
      this.label1.Location = new System.Drawing.Point(48, 129);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(324, 28);
      this.label1.TabIndex = 7;
      this.label1.Text = "• Turn off automatic barcode conversion when entering codes for items published a" +
        "fter 2007.";
      // 
      // emptyListDivLabel
      // 
      this.emptyListDivLabel.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
      this.emptyListDivLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.emptyListDivLabel.Location = new System.Drawing.Point(48, 58);
      this.emptyListDivLabel.Name = "emptyListDivLabel";
      this.emptyListDivLabel.Size = new System.Drawing.Size(307, 1);
      this.emptyListDivLabel.TabIndex = 6;
      // 
      // emptyListHeaderLabel
      // 
      this.emptyListHeaderLabel.AutoSize = true;
      this.emptyListHeaderLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.emptyListHeaderLabel.Location = new System.Drawing.Point(45, 41);
      this.emptyListHeaderLabel.Name = "emptyListHeaderLabel";
      this.emptyListHeaderLabel.Size = new System.Drawing.Size(320, 13);
      this.emptyListHeaderLabel.TabIndex = 5;
      this.emptyListHeaderLabel.Text = "How can I improve the results for my searches?";
      // 
      // emptyListPictureBox
      // 
      emptyListPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("emptyListPictureBox.Image")));
      emptyListPictureBox.Location = new System.Drawing.Point(10, 39);
      emptyListPictureBox.Name = "emptyListPictureBox";
      emptyListPictureBox.Size = new System.Drawing.Size(24, 24);
      emptyListPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      emptyListPictureBox.TabIndex = 4;
      emptyListPictureBox.TabStop = false;
      // 
      // emptyList12abel
      // 
      this.emptyList12abel.AutoSize = true;
      this.emptyList12abel.ForeColor = System.Drawing.SystemColors.WindowText;
      this.emptyList12abel.Location = new System.Drawing.Point(48, 85);
      this.emptyList12abel.Name = "emptyList12abel";
      this.emptyList12abel.Size = new System.Drawing.Size(319, 13);
      this.emptyList12abel.TabIndex = 3;
      this.emptyList12abel.Text = "• Verify, and consider modifying, your search term(s).";
      // 
      // emptyList1Label
      // 
      this.emptyList1Label.AutoSize = true;
      this.emptyList1Label.ForeColor = System.Drawing.SystemColors.WindowText;
      this.emptyList1Label.Location = new System.Drawing.Point(48, 69);
      this.emptyList1Label.Name = "emptyList1Label";
      this.emptyList1Label.Size = new System.Drawing.Size(334, 13);
      this.emptyList1Label.TabIndex = 2;
      this.emptyList1Label.Text = "• Try using alternative web sources, or add new sources.";
      // 
      // emptyListLabel
      // 
      this.emptyListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.emptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
      this.emptyListLabel.Location = new System.Drawing.Point(2, 2);
      this.emptyListLabel.Name = "emptyListLabel";
      this.emptyListLabel.Size = new System.Drawing.Size(373, 13);
      this.emptyListLabel.TabIndex = 1;
      this.emptyListLabel.Text = "There were no matching records found.";
      this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // searchItemListGrid
      // 
      this.searchItemListGrid.AllowColumnDrag = false;
      this.searchItemListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
      this.searchItemListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                  | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.searchItemListGrid.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
      this.searchItemListGrid.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
      searchItemListGrid_DesignTimeLayout.LayoutString = resources.GetString("searchItemListGrid_DesignTimeLayout.LayoutString");
      this.searchItemListGrid.DesignTimeLayout = searchItemListGrid_DesignTimeLayout;
      this.searchItemListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
      this.searchItemListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.searchItemListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.searchItemListGrid.GridLines = Janus.Windows.GridEX.GridLines.Vertical;
      this.searchItemListGrid.GroupByBoxVisible = false;
      this.searchItemListGrid.Location = new System.Drawing.Point(76, 73);
      this.searchItemListGrid.Name = "searchItemListGrid";
      this.searchItemListGrid.Size = new System.Drawing.Size(383, 236);
      this.searchItemListGrid.TabIndex = 35;
      this.searchItemListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
      this.searchItemListGrid.TableSpacing = 3;
      this.searchItemListGrid.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.searchItemListGrid_FormattingRow);
      // 
      // searchItemListHeader2Label
      // 
      this.searchItemListHeader2Label.Location = new System.Drawing.Point(79, 42);
      this.searchItemListHeader2Label.Name = "searchItemListHeader2Label";
      this.searchItemListHeader2Label.Size = new System.Drawing.Size(380, 28);
      this.searchItemListHeader2Label.TabIndex = 34;
      this.searchItemListHeader2Label.Text = "Place a check mark next to those items you want to import and click \"Next\" to pro" +
        "ceed..";
      // 
      // searchItemListHeader1Label
      // 
      this.searchItemListHeader1Label.AutoSize = true;
      this.searchItemListHeader1Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
      this.searchItemListHeader1Label.Location = new System.Drawing.Point(78, 25);
      this.searchItemListHeader1Label.Name = "searchItemListHeader1Label";
      this.searchItemListHeader1Label.Size = new System.Drawing.Size(166, 13);
      this.searchItemListHeader1Label.TabIndex = 32;
      this.searchItemListHeader1Label.Text = "List of search matches...";
      // 
      // searchListPictureBox
      // 
      this.searchListPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("searchListPictureBox.Image")));
      this.searchListPictureBox.Location = new System.Drawing.Point(21, 25);
      this.searchListPictureBox.Name = "searchListPictureBox";
      this.searchListPictureBox.Size = new System.Drawing.Size(32, 32);
      this.searchListPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.searchListPictureBox.TabIndex = 31;
      this.searchListPictureBox.TabStop = false;
      // 
      // searchForItemDetailsWorker
      // 
      this.searchForItemDetailsWorker.WorkerReportsProgress = true;
      this.searchForItemDetailsWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.searchForItemWorker_DoWork);
      this.searchForItemDetailsWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.searchForItemWorker_RunWorkerCompleted);
      this.searchForItemDetailsWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.searchForItemWorker_ProgressChanged);
      // 
      // toolTip
      // 
      this.toolTip.AutoPopDelay = 8000;
      this.toolTip.InitialDelay = 500;
      this.toolTip.ReshowDelay = 100;
      this.toolTip.ShowAlways = true;
      // 
      // imageList
      // 
      this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
      this.imageList.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList.Images.SetKeyName(0, "All.png");
      this.imageList.Images.SetKeyName(1, "book2.png");
      this.imageList.Images.SetKeyName(2, "Music(2).png");
      this.imageList.Images.SetKeyName(3, "Movie(2).png");
      // 
      // searchItemsTipControl
      // 
      this.searchItemsTipControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.searchItemsTipControl.BackColor = System.Drawing.Color.Transparent;
      this.searchItemsTipControl.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.searchItemsTipControl.Location = new System.Drawing.Point(75, 309);
      this.searchItemsTipControl.Name = "searchItemsTipControl";
      this.searchItemsTipControl.Size = new System.Drawing.Size(384, 25);
      this.searchItemsTipControl.TabIndex = 39;
      this.searchItemsTipControl.TipText = "";
      // 
      // tipControl
      // 
      this.tipControl.BackColor = System.Drawing.Color.Transparent;
      this.tipControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tipControl.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.tipControl.Location = new System.Drawing.Point(0, 0);
      this.tipControl.Name = "tipControl";
      this.tipControl.Size = new System.Drawing.Size(120, 56);
      this.tipControl.TabIndex = 128;
      this.tipControl.TipText = "";
      // 
      // barcodeTipControl1
      // 
      this.barcodeTipControl1.BackColor = System.Drawing.Color.Transparent;
      this.barcodeTipControl1.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.barcodeTipControl1.InfoOnly = true;
      this.barcodeTipControl1.Location = new System.Drawing.Point(225, 113);
      this.barcodeTipControl1.Name = "barcodeTipControl1";
      this.barcodeTipControl1.Size = new System.Drawing.Size(32, 23);
      this.barcodeTipControl1.TabIndex = 118;
      // 
      // searchListTipControl
      // 
      this.searchListTipControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.searchListTipControl.BackColor = System.Drawing.Color.Transparent;
      this.searchListTipControl.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.searchListTipControl.Location = new System.Drawing.Point(76, 311);
      this.searchListTipControl.Name = "searchListTipControl";
      this.searchListTipControl.Size = new System.Drawing.Size(383, 25);
      this.searchListTipControl.TabIndex = 41;
      this.searchListTipControl.TipText = "";
      // 
      // WebSearchForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.doneButton;
      this.ClientSize = new System.Drawing.Size(1028, 748);
      this.ControlBox = false;
      this.Controls.Add(this.searchResultPanel);
      this.Controls.Add(this.searchTermsPanel);
      this.Controls.Add(this.searchItemsListPanel);
      this.Controls.Add(this.searchSummaryPanel);
      this.Controls.Add(this.webSourcePanel);
      this.Controls.Add(this.footerPanel);
      this.Controls.Add(this.headerPanel);
      this.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.helpProvider.SetHelpKeyword(this, TEXT_HELPTOPIC);
      this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "WebSearchForm";
      this.helpProvider.SetShowHelp(this, true);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "WebSearchForm";
      this.Activated += new System.EventHandler(this.WebSearchForm_Activated);
      this.headerPanel.ResumeLayout(false);
      this.headerPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
      this.searchTermsPanel.ResumeLayout(false);
      this.searchTermsPanel.PerformLayout();
      this.artistSearchTypeForMusicPanel.ResumeLayout(false);
      this.artistSearchTypeForMusicPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mediaTypePictureBox)).EndInit();
      this.scanMusicCDPanel.ResumeLayout(false);
      this.scanMusicCDPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.CDPictureBox)).EndInit();
      this.artistSearchTypeForMoviePanel.ResumeLayout(false);
      this.artistSearchTypeForMoviePanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.searchPictureBox)).EndInit();
      this.footerPanel.ResumeLayout(false);
      this.searchResultPanel.ResumeLayout(false);
      this.searchResultPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.searchItemDetailGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.searchResultPictureBox)).EndInit();
      this.webSourcePanel.ResumeLayout(false);
      this.webSourcePanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.webSourceListGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.webSourcePictureBox)).EndInit();
      this.searchSummaryPanel.ResumeLayout(false);
      this.searchSummaryPanel.PerformLayout();
      this.optionsPanel.ResumeLayout(false);
      this.optionsPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.maxResultsPerSourceNumericUpDown)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.optionsSelectedPictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.optionsUnselectedPictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.searchSummaryPictureBox)).EndInit();
      this.searchItemsListPanel.ResumeLayout(false);
      this.searchItemsListPanel.PerformLayout();
      this.searchItemsErrorPanel.ResumeLayout(false);
      this.searchItemsErrorPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(errorListPictureBox)).EndInit();
      this.searchItemsEmptyPanel.ResumeLayout(false);
      this.searchItemsEmptyPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(emptyListPictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.searchItemListGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.searchListPictureBox)).EndInit();
      this.ResumeLayout(false);

    }

  }
}
