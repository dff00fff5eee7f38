/*
 * Edits one movie item in a Windows Forms window. The constructors load a MovieItem by ID, or
 * build one from a parent, copy or template, into collectionItem and then call Initialize. After
 * that, command-bar clicks go to shared item actions such as Save, NewItem, PrintReport and
 * CopyItem. Check-in and check-out first test the membership role, then open a modal
 * LoanDetailForm for the item's ID. While Design is checked, editorFieldList state drives drag,
 * drop and mouse handlers that move fields or add labels and dividers inside tabControl. Closing
 * ends any layout edit before Save, and Expander widens or narrows the form around a side task
 * panel.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using Keyoti.RapidSpell;

namespace LE
{
    public partial class CollectionItemForMovieForm : CollectionItemForm
    {
        #region Constants

        /// <summary>
        /// User-facing texts kept as constants: the first two are full sentences for dialogs, and
        /// TEXT_LOANED is a short capitalised caption.
        /// </summary>
        private const string TEXT_DUPLICATEITEM = "This item is a duplicate copy. Only a subset of details for this item can be edited, such as loans.";
        private const string ERROR_CANTUPDATEFROMWEB = "This item cannot be updated from the web because no barcode has been specified.";
        private const string TEXT_LOANED = "ON LOAN";

        #endregion

        #region Variables

        /// <summary>
        /// Set only by the two ID-taking constructors and left null by the parameterless one. ID
        /// and both loan commands read it, so they depend on one of those constructors having run.
        /// </summary>
        private MovieItem collectionItem;   // the main communication items
        /// <summary>
        /// Passed, together with the item ID, to every LoanDetailForm this form opens for check-in
        /// or check-out.
        /// </summary>
        private Media mediaTypeOfItem;

        // The Layout editor items
        private EditorFieldDetailForm editorFieldDetailForm;
        private EditorFieldListForm editorFieldListForm;
        /// <summary>
        /// Layout-editor state shared by the handlers below. IsEditing tells FormClosing whether to
        /// end editing first, IsDropping and DropControl decide what a click adds, and
        /// SelectedEditorField is what EditorFieldClear deselects.
        /// </summary>
        private EditorFieldList editorFieldList;

        private HelpProvider helpProvider;
        private RapidSpellAsYouType rapidSpell;
        private ImageList smallImageList;

        #endregion

        #region Designer Controls

        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UICommandBar menu;
        private Janus.Windows.UI.CommandBars.UICommandBar toolbar;
        private Label info2Label;
        private Label info1Label;
        private PictureBox infoPictureBox;
        private Label infoLabel;
        private Janus.Windows.ExplorerBar.ExplorerBar fixedFieldsExplorerBar;
        /// <summary>
        /// Field controls are named after item properties, each paired with a Label of the same
        /// name plus _Label. The layout editor's GetControlByName looks controls up by these names
        /// inside tabControl.
        /// </summary>
        private TextBoxControl Code;
        private TextBoxControl SubTitle;
        private Label Status_Label;
        private ComboBoxControl Status;
        private TextBoxControl Title;
        private Label Code_Label;
        private Label SubTitle_Label;
        private Label Title_Label;
        private Panel infoPanel;
        private Label label1;
        private Label label2;
        private PictureBox pictureBox1;
        private Label label3;
        private TabControl tabControl;
        private TabPage Classification;
        private TextBoxControl LCC;
        private Label LCC_Label;
        private EditBoxControl Keywords;
        private Label Keywords_Label;
        private PictureDetailControl Pictures;
        private TextBoxControl Summary;
        private NumericTextBoxControl DiscNo;
        private TextBoxControl Dewey;
        private ComboBoxControl NameOfSeries;
        private TextBoxControl Barcode;
        private Label discInSeries_Label;
        private Label Summary_Label;
        private Label DiscNo_Label;
        private Label NameOfSeries_Label;
        private Label Dewey_Label;
        private Label IMDbID_Label;
        private Label Barcode_Label;
        private CategoryListForItemControl Categories;
        private ArtistListForItemControl Artists;
        private TabPage Description;
        private NumericTextBoxControl NoOfFiles;
        private CheckboxControl IsElectronicFile;
        private CheckboxControl IsAutographed;
        private CheckboxControl IsCollectable;
        private NumericTextBoxControl DepthOfItem;
        private NumericTextBoxControl WidthOfItem;
        private NumericTextBoxControl HeightOfItem;
        private TimePickerControl RunningTime;
        private Label NoOfFiles_Label;
        private Label FileFormat_Label;
        private ComboBoxControl FileFormat;
        private Label CaseType_Label;
        private ComboBoxControl CaseType;
        private Label RunningTime_Label;
        private Label IsAutographed_Label;
        private Label AspectRatio_Label;
        private ComboBoxControl AspectRatio;
        private Label Format_Label;
        private ComboBoxControl Format;
        private DocumentBrowseControl ElectronicFilename;
        private Label ElectronicFilename_Label;
        private Label IsElectronicFile_Label;
        private Label IsCollectable_Label;
        private Label Depth_Label;
        private Label Width_Label;
        private Label Height_Label;
        private Label Dimensions_Label;
        private TabPage Publication;
        private Label OriginalNameOfSeries_Label;
        private TextBoxControl OriginalSubtitle;
        private TextBoxControl OriginalTitle;
        private ComboBoxControl OriginalNameOfSeries;
        private ComboBoxControl OriginalLanguage;
        private ComboBoxControl OriginalPublisher;
        private ComboBoxControl OriginalCountryOfPublication;
        private ComboBoxControl Language;
        private ComboBoxControl CountryOfPublication;
        private ComboBoxControl Publisher;
        private Label OriginalSubTitle_Label;
        private Label OriginalTitle_Label;
        private Label OriginalLanguage_Label;
        private Label OriginalCountryOfPublication_Label;
        private Label OriginalCopyrightDateLabel;
        private DatePickerControl OriginalCopyrightDate;
        private Label OriginalPublishedDate_Label;
        private Label OriginalPublisher_Label;
        private DatePickerControl OriginalPublishedDate;
        private Label Language_Label;
        private Label CountryOfPublication_Label;
        private Label CopyrightDate_Label;
        private DatePickerControl CopyrightDate;
        private Label PublishedDate_Label;
        private Label Publisher_Label;
        private DatePickerControl PublishedDate;
        private TabPage Valuation;
        private Label PurchaseVendor_Label;
        private ComboBoxControl PurchaseVendor;
        private CheckboxControl IsForSale;
        private Label IsForSale_Label;
        private NumericTextBoxControl SellingPrice;
        private NumericTextBoxControl CurrentValue;
        private NumericTextBoxControl CoverPrice;
        private NumericTextBoxControl PurchaseCost;
        private Label Storage_Label;
        private Label CoverCondition_Label;
        private Label GeneralCondition_Label;
        private ComboBoxControl Storage;
        private ComboBoxControl CoverCondition;
        private ComboBoxControl Condition;
        private Label SaleDate_Label;
        private DatePickerControl SaleDate;
        private Label CoverPrice_Label;
        private Label CoverCurrency_Label;
        private ComboBoxControl CoverCurrency;
        private Label SellingPrice_Label;
        private Label Insurer_Label;
        private ComboBoxControl Insurer;
        private Label Appraiser_Label;
        private ComboBoxControl Appraiser;
        private Label CurrentValue_Label;
        private Label PurchaseCurrency_Label;
        private ComboBoxControl PurchaseCurrency;
        private Label PurchaseCost_Label;
        private Label PurchaseDate_Label;
        private DatePickerControl PurchaseDate;
        private TabPage Content;
        private CheckboxControl IsSubItem;
        private Label IsSubItem_Label;
        private CollectionItemContentListControl Contents;
        private CollectionSubItemListControl SubItems;
        private EditBoxControl ParentItem;
        private TabPage Rating;
        private TextBoxControl PersonalReview;
        private CheckboxControl IsRead;
        private AwardListControl Awards;
        private Label PersonalReview_Label;
        private ReviewListForItemControl Reviews;
        private Label LastRead_Label;
        private Label WatchedTo_Label;
        private Label IsRead_Label;
        private Label Rating_Label;
        private RatingControl Ratings;
        private TabPage Library;
        private Label LoanScheme_Label;
        private ComboBoxControl LoanScheme;
        private CollectionItemCopiesListControl Copies;
        private Label Copies_Label;
        private LoanListForItemControl Loans;
        private ComboBoxControl ItemLocation;
        private Label ItemLocation_Label;
        private Label Collection_Label;
        private ComboBoxControl Collection;
        private TabPage Document;
        private DocumentLinkListControl Documents;
        private TabPage Extra;
        private ExtraListForItemControl Extras;
        private TabPage Note;
        private TextBoxControl Notes;
        private TabPage User;
        private TextBoxControl UserNotes5;
        private Label UserNotes5_Label;
        private TextBoxControl UserNotes4;
        private Label UserNotes4_Label;
        private TextBoxControl UserNotes3;
        private Label UserNotes3_Label;
        private CheckboxControl UserCheck5;
        private Label UserCheck5_Label;
        private CheckboxControl UserCheck4;
        private Label UserCheck4_Label;
        private CheckboxControl UserCheck3;
        private Label UserCheck3_Label;
        private Label UserPick5_Label;
        private ComboBoxControl UserPick5;
        private Label UserPick4_Label;
        private ComboBoxControl UserPick4;
        private Label UserPick3_Label;
        private ComboBoxControl UserPick3;
        private Label UserDate5_Label;
        private DatePickerControl UserDate5;
        private Label UserDate4_Label;
        private DatePickerControl UserDate4;
        private Label UserDate3_Label;
        private DatePickerControl UserDate3;
        private TextBoxControl UserText5;
        private Label UserText5_Label;
        private TextBoxControl UserText4;
        private Label UserText4_Label;
        private TextBoxControl UserText3;
        private Label UserText3_Label;
        private Label UserNumber5_Label;
        private NumericTextBoxControl UserNumber5;
        private Label UserNumber4_Label;
        private NumericTextBoxControl UserNumber4;
        private Label UserNumber3_Label;
        private NumericTextBoxControl UserNumber3;
        private TextBoxControl UserNotes2;
        private TextBoxControl UserNotes1;
        private CheckboxControl UserCheck2;
        private CheckboxControl UserCheck1;
        private TextBoxControl UserText2;
        private TextBoxControl UserText1;
        private NumericTextBoxControl UserNumber2;
        private NumericTextBoxControl UserNumber1;
        private Label UserNotes2_Label;
        private Label UserNotes1_Label;
        private Label UserCheck2_Label;
        private Label UserCheck1_Label;
        private Label UserPick2_Label;
        private Label UserPick1_Label;
        private ComboBoxControl UserPick2;
        private ComboBoxControl UserPick1;
        private Label UserDate2_Label;
        private Label UserDate1_Label;
        private DatePickerControl UserDate2;
        private DatePickerControl UserDate1;
        private Label UserText2_Label;
        private Label UserText1_Label;
        private Label UserNumber2_Label;
        private Label UserNumber1_Label;
        /// <summary>
        /// Many commands come in sets such as Back, Back1 and Back2. Design is the one whose
        /// Checked state Design_Click reads to choose between starting and ending layout editing.
        /// </summary>
        private Janus.Windows.UI.CommandBars.UICommand File1;
        private Janus.Windows.UI.CommandBars.UICommand File;
        private Janus.Windows.UI.CommandBars.UICommand Close1;
        private Janus.Windows.UI.CommandBars.UICommand SaveAndClose;
        private EditBoxControl IMDbID;
        private Label Color_Label;
        private ComboBoxControl Color;
        private Label VideoStandard_Label;
        private ComboBoxControl VideoStandard;
        private Label DiscLayers_Label;
        private ComboBoxControl DiscLayers;
        private CheckboxControl IsDirectorsCut;
        private Label IsDirectorsCut_Label;
        private CheckboxControl IsSpecialEdition;
        private Label IsSpecialEdition_Label;
        private ComboBoxControl Region;
        private Label Region_Label;
        private NumericTextBoxControl IMDbRating;
        private Label IMDbRating_Label;
        private Janus.Windows.UI.CommandBars.UICommand New1;
        private Janus.Windows.UI.CommandBars.UICommand New;
        private Janus.Windows.UI.CommandBars.UICommand Back;
        private Janus.Windows.UI.CommandBars.UICommand Forward;
        private Janus.Windows.UI.CommandBars.UICommand Separator1;
        private Janus.Windows.UI.CommandBars.UICommand Back1;
        private Janus.Windows.UI.CommandBars.UICommand Forward1;
        private Janus.Windows.UI.CommandBars.UICommand Separator2;
        private Janus.Windows.UI.CommandBars.UICommand Print1;
        private Janus.Windows.UI.CommandBars.UICommand Print;
        private Janus.Windows.UI.CommandBars.UICommand Separator3;
        private Janus.Windows.UI.CommandBars.UICommand UpdateFromWeb1;
        private Janus.Windows.UI.CommandBars.UICommand UpdateFromWeb;
        private Janus.Windows.UI.CommandBars.UICommand Remove;
        private Janus.Windows.UI.CommandBars.UICommand Separator4;
        private Janus.Windows.UI.CommandBars.UICommand Remove1;
        private Janus.Windows.UI.CommandBars.UICommand Separator5;
        private Janus.Windows.UI.CommandBars.UICommand Close2;
        private Janus.Windows.UI.CommandBars.UICommand Edit1;
        private Janus.Windows.UI.CommandBars.UICommand CheckIn;
        private Janus.Windows.UI.CommandBars.UICommand CheckOut;
        private Janus.Windows.UI.CommandBars.UICommand Edit;
        private Janus.Windows.UI.CommandBars.UICommand CheckIn1;
        private Janus.Windows.UI.CommandBars.UICommand CheckOut1;
        private Janus.Windows.UI.CommandBars.UICommand Tools1;
        private Janus.Windows.UI.CommandBars.UICommand Tools;
        private Janus.Windows.UI.CommandBars.UICommand Design;
        private Janus.Windows.UI.CommandBars.UICommand Design1;
        private Janus.Windows.UI.CommandBars.UICommand New2;
        private Janus.Windows.UI.CommandBars.UICommand Separator6;
        private Janus.Windows.UI.CommandBars.UICommand Print2;
        private Janus.Windows.UI.CommandBars.UICommand Separator7;
        private Janus.Windows.UI.CommandBars.UICommand Design2;
        private Janus.Windows.UI.CommandBars.UICommand Separator8;
        private Janus.Windows.UI.CommandBars.UICommand Back2;
        private Janus.Windows.UI.CommandBars.UICommand Forward2;
        private Janus.Windows.UI.CommandBars.UICommand Separator9;
        private Janus.Windows.UI.CommandBars.UICommand CheckOut2;
        private Janus.Windows.UI.CommandBars.UICommand CheckIn2;
        private Janus.Windows.UI.CommandBars.UICommand Separator10;
        private Janus.Windows.UI.CommandBars.UICommand UpdateFromWeb2;
        private CharacterListForItemControl Characters;
        private ComboBoxControl AgeRating;
        private Label AgeRating_Label;
        private CollectionItemForMovieAudioTrackListControl AudioTracks;
        private CollectionItemForMovieSubTitleLanguageListControl SubTitles;
        private Janus.Windows.UI.CommandBars.UICommand Separator11;
        private Janus.Windows.UI.CommandBars.UICommand Contents1;
        private Janus.Windows.UI.CommandBars.UICommand Contents2;
        private TimePickerControl WatchedTo;
        private CollectionItemUsageListControl LastReadDate;
        private Janus.Windows.UI.CommandBars.UICommand ItemHelp;
        private Janus.Windows.UI.CommandBars.UICommand Help1;
        private Janus.Windows.UI.CommandBars.UICommand Help;
        private Janus.Windows.UI.CommandBars.UICommand ItemHelp1;
        private TextBoxControl LCCN;
        private Label LCCN_Label;
        private EditBoxControl CatalogNo;
        private Label CatalogNo_Label;
        private Janus.Windows.UI.CommandBars.UICommand Expander1;
        private Janus.Windows.UI.CommandBars.UICommand Expander;
        private Janus.Windows.UI.CommandBars.UICommand Separator12;
        /// <summary>
        /// Side task panel whose width doubles as its visibility flag: 0 means hidden and 260 means
        /// shown, as toggled by Expander_Click.
        /// </summary>
        private Panel tasksPanel;
        private CollectionItemTaskControl collectionItemTaskControl;
        private Janus.Windows.UI.CommandBars.UICommand Separator13;
        private Janus.Windows.UI.CommandBars.UICommand Extended1;
        private Janus.Windows.UI.CommandBars.UICommand Extended;
        private Janus.Windows.UI.CommandBars.UICommand Copy;
        private Janus.Windows.UI.CommandBars.UICommand Copy1;
        private Janus.Windows.UI.CommandBars.UICommand Separator14;
        private Janus.Windows.UI.CommandBars.UICommand Loans1;
        private Janus.Windows.UI.CommandBars.UICommand Separator15;
        private Janus.Windows.UI.CommandBars.UICommand Loans2;
        private Janus.Windows.UI.CommandBars.UICommand welsatro1;
        private Janus.Windows.UI.CommandBars.UICommand welsatro;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Properties

        /// <summary>
        /// Reads straight from collectionItem, so it requires that one of the two ID-taking
        /// constructors has set it.
        /// </summary>
        public int ID
        {
            get { return collectionItem.ID; }
        }

        #endregion

        #region Initializers

        /// <summary>
        /// Builds only the designer controls. collectionItem stays null, so ID and the loan
        /// commands cannot be used on a form made this way.
        /// </summary>
        public CollectionItemForMovieForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent first, so every designer control exists
        /// before the loaded MovieItem is handed to Initialize.
        /// </summary>
        public CollectionItemForMovieForm(int ID) : this()
        {
            collectionItem = new MovieItem(ID);

            // Create the user interface
            UI.ShowBusy(true);
            Initialize();
            UI.ShowBusy(false);
        }

        /// <summary>
        /// Same order as the single-ID constructor. Here the MovieItem is built from a parent ID, a
        /// copy flag with its CollectionItemCopyObject and a template flag, rather than being
        /// loaded by ID alone.
        /// </summary>
        public CollectionItemForMovieForm(int ID, int parentID, bool isCopy, CollectionItemCopyObject collectionItemCopyObject, bool isTemplate) : this()
        {
            collectionItem = new MovieItem(ID, parentID, isCopy, collectionItemCopyObject, isTemplate);

            // Create the user interface
            Initialize();
        }

        #endregion

        #region Events

        //-------------------------------------------------------------------
        //
        // Functions & Procedures for Main Form
        //
        //-------------------------------------------------------------------

        private bool isFormInitialized = false;
        /// <summary>
        /// Activated fires each time the window regains focus. The isFormInitialized flag limits
        /// the initial focus on Title to the first activation, so later returns to the window leave
        /// focus where the user had it.
        /// </summary>
        private void CollectionItemForMovieForm_Activated(object sender, System.EventArgs e)
        {
            if (isFormInitialized) return;

            Title.Focus();
            Title.FocusWithoutSelection();

            isFormInitialized = true;
        }

        //-------------------------------------------------------------------
        //
        // Functions & Procedures for Toolbar & Menus
        //
        //-------------------------------------------------------------------

        private void Close_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // Closing raises FormClosing, and the handler for it below calls Save, so this command
            // needs no Save call of its own.
            Close();
        }

        /// <summary>
        /// The command handlers from here to ItemHelp_Click mostly forward to shared item actions.
        /// Among them, only the check-in and check-out handlers test the membership role first.
        /// </summary>
        private void New_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            NewItem();
        }

        private void Print_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            PrintReport();
        }

        private void Back_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // closeAction is assigned before Save, so LastItem is already recorded when Save runs.
            // Forward_Click keeps the same order with NextItem.
            closeAction = CloseAction.LastItem;
            Save();
        }

        private void Forward_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            closeAction = CloseAction.NextItem;
            Save();
        }

        private void Remove_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            QueryRemove();
        }

        private void UpdateFromWeb_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            UpdateFromWebSearch();
        }

        private void CheckOut_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // Passes when either AllowManageAllLoans or AllowManageLoans is true for the current
            // membership role. When both are false, only the error dialog appears and no loan form
            // opens.
            bool canManageAllLoans = Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans") || Security.MembershipRole.GetFieldAsBool("AllowManageLoans");
            if (!canManageAllLoans)
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
                return;
            }

            // The loan form is modal, and the using block disposes it as soon as ShowDialog
            // returns, whatever the dialog result.
            using (LoanDetailForm loanDetailForm = new LoanDetailForm(Loan.LoanTypes.CheckOut, collectionItem.ID, mediaTypeOfItem, false))
            {
                loanDetailForm.ShowDialog();
            }
        }

        private void CheckIn_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // Same permission rule as CheckOut_Click; the only difference is the LoanTypes value
            // passed to LoanDetailForm.
            bool canManageAllLoans = Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans") || Security.MembershipRole.GetFieldAsBool("AllowManageLoans");
            if (!canManageAllLoans)
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
                return;
            }

            using (LoanDetailForm loanDetailForm = new LoanDetailForm(Loan.LoanTypes.CheckIn, collectionItem.ID, mediaTypeOfItem, false))
            {
                loanDetailForm.ShowDialog();
            }
        }

        private void Loans1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            EditLoans();
        }

        private void Contents1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            EditContents();
        }

        /// <summary>
        /// Opens the application's help file at a fixed topic for this form. Both the path lookup
        /// and ShowHelp sit inside one try.
        /// </summary>
        private void ItemHelp_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // Get help file name and notes about this form
            try
            {
                // Uses this form as the owner of the help window and navigates by topic name
                // within the help file.
                Helper.OpenHelpTopic(this, "Overview10.html");
            }
            catch
            {
                // The catch takes every exception, so a missing file, a bad path or a failure
                // inside ShowHelp all produce this one message.
                UI.ShowErrorDialog("Unable to locate the application help file.");
            }
        }

        //-------------------------------------------------------------------
        //
        // Functions & Procedures for Standard Controls
        //
        //-------------------------------------------------------------------

        private void Title_OnTextChangedEvent()
        {
            // Runs whenever Title's text changes, so the window caption follows the title as it is
            // edited.
            UpdateFormCaption();
        }

        //-------------------------------------------------------------------
        //
        // Functions & Procedures for the layout editor
        //
        //-------------------------------------------------------------------

        private void CollectionItemForMovieForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // If we are currently editing the layout, then we need to restore the state
            // of the layout before we do anything else involving the Save()
            if (editorFieldList.IsEditing) EndEditingLayout();

            // Call Save on form closing
            Save();
            // Save leaves DialogResult None when the item fails validation; Mono closes the form
            // whatever the DialogResult, so the close is cancelled to keep it open.
            e.Cancel = DialogResult == DialogResult.None;
        }

        /// <summary>
        /// Offers a Move effect only when the drag carries data in the Text format. Any other drag
        /// keeps the effect it arrived with.
        /// </summary>
        private void EditorFieldBeginDrag(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent("Text"))
                e.Effect = DragDropEffects.Move;
        }

        private void EditorFieldEndDrag(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Reads the dragged field's name as System.String with conversion allowed. If no
            // string data is present, Convert.ToString turns the null into an empty string, which
            // is then looked up like any other name.
            string name = Convert.ToString(e.Data.GetData("System.String", true));
            // The lookup is limited to tabControl, so a name that matches no control there yields
            // null and the drop is ignored.
            Control control = editorFieldList.GetControlByName(name, tabControl);
            // A DragEventArgs carries X and Y in screen coordinates. They are passed unchanged,
            // along with the drop target (sender, or null when sender is not a Control), for
            // PositionControl to place the field.
            if (control != null)
                editorFieldList.PositionControl(control, sender as Control, e.X, e.Y);
        }

        private void EditorFieldDropped(object sender, MouseEventArgs e)
        {
            // Acts only while the editor is in dropping mode; a click at any other time adds
            // nothing.
            if (editorFieldList.IsDropping == true)
            {
                UI.ShowBusy(true);

                // The two checks are independent ifs: Label adds a label, Divider adds a divider,
                // and any other DropControl adds nothing. The new control gets an empty string and
                // sits at the click point, which MouseEventArgs gives relative to the control that
                // raised the event.
                if (editorFieldList.DropControl == Constants.ControlTypes.Label)
                    editorFieldList.AddNewControl(Constants.ControlTypes.Label, string.Empty, tabControl, e.X, e.Y);
                if (editorFieldList.DropControl == Constants.ControlTypes.Divider)
                    editorFieldList.AddNewControl(Constants.ControlTypes.Divider, string.Empty, tabControl, e.X, e.Y);

                UI.ShowBusy(false);
            }
        }

        private void EditorFieldUpdate(object sender, MouseEventArgs e)
        {
            // Runs on mouse movement and shows a cross cursor while a label or divider is waiting
            // to be placed.
            if (editorFieldList.IsDropping == true)
            {
                Cursor = Cursors.Cross;
            }
            else
            {
                // The cursor is reset only when it differs from Default, so ordinary mouse
                // movement outside dropping mode does not reassign it on every event.
                if (Cursor != Cursors.Default)
                    Cursor = Cursors.Default;
            }
        }

        private void EditorFieldClear(object sender, System.EventArgs e)
        {
            // Assumes a field is currently selected, because SelectedEditorField is used without a
            // null check.
            editorFieldList.SelectedEditorField.DeSelectControl();
        }

        #endregion

        #region Toolbar Events

        private void Design_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // Permission check
            bool permission = Security.MembershipRole.GetFieldAsBool("AllowEditSettings");
            // Only AllowEditSettings grants layout editing. Without it the method returns after
            // the dialog, before either layout method runs.
            if (!permission)
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
                return;
            }

            // The busy indicator is cleared in finally, so it goes off even if starting or ending
            // layout editing throws.
            try
            {
                UI.ShowBusy(true);
                // Design works as a toggle. Its Checked state after the click decides the
                // direction: True starts layout editing, and any other InheritableBoolean value
                // (False or Default) ends it.
                if (Design.Checked == Janus.Windows.UI.InheritableBoolean.True)
                    StartEditingLayout();
                else
                    EndEditingLayout();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        private void Copy1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            CopyItem();
        }

        #endregion

        /// <summary>
        /// Toggles the task panel by its width and resizes the form to keep it centred. Opening
        /// adds 260 pixels of width and moves Left back by 130, so a form at Left 400 and Width 800
        /// becomes Left 270 and Width 1060, growing 130 on each side. Closing reverses both steps
        /// exactly. Under Mono the collapsed panel reads 1 pixel wide once shown (an X window is never
        /// narrower), so only a wider panel counts as open.
        /// </summary>
        private void Expander_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (tasksPanel.Width > 1)
            {
                tasksPanel.Width = 0;
                this.Width -= 260;
                this.Left += 130;
                // The tab control is invalidated after each resize so it repaints at the new form
                // width.
                tabControl.Invalidate();
            }
            else
            {
                tasksPanel.Width = 260;
                this.Width += 260;
                // The task control is refreshed only when the panel opens, after the panel already
                // has its 260 width, so it redraws at its visible size.
                collectionItemTaskControl.Refresh();
                this.Left -= 130;
                tabControl.Invalidate();
            }
        }
    }
}
