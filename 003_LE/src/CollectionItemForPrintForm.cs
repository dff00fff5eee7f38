/*
 * A Windows Forms partial class, derived from CollectionItemForm, that edits one printed item. Its
 * fields are the controls, labels and Janus toolbar commands that InitializeComponent creates,
 * plus a PrintItem holding the record shown. Construction has two stages. The parameterless
 * constructor builds the control tree. Each parameterized constructor chains to it, creates the
 * PrintItem (from an identifier, or from parent, copy, subscription and template arguments), and
 * only then calls Initialize. The ID property reads straight through to that PrintItem, so it only
 * works after one of the parameterized constructors has run.
 */
using System.Resources;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.StatusBar;
using LE;
using Janus.Windows.ExplorerBar;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;


namespace LE
{
/// <summary>
/// Print item information form - this form includes dialogue and field names 
/// that relate to printed materials. It inherits all its processing from the main 
/// CollectionItemForm class.
/// 
/// Each of the Media information sections is in its own User Control.
/// 
/// Each field type that Lend Engine allows has its own User Control - to
/// allow for consistent processing.
/// 
/// This class is used for editing and display, as well as cataloguing.
/// 
/// The parameter CollectionItem holds all the information relevant to this
/// particular item (e.g. title, publisher, barcode etc.)
/// </summary>
public partial class  CollectionItemForPrintForm : CollectionItemForm
{
	/// <summary>
	/// User-facing messages are private constants, not resource strings. To change the wording you
	/// edit them here and rebuild, and nothing outside this class can reach them. Each const is
	/// inlined where it is used.
	/// </summary>
	private const string TEXT_DUPLICATEITEM = "This item is a duplicate copy. Only a subset of details for this item can be edited, such as loans.";
	/// <summary>
	/// This serial-issue notice matches the duplicate-copy notice except for how it names the item.
	/// If the editing restriction ever changes, update both so their closing sentences stay in
	/// step.
	/// </summary>
	private const string TEXT_SERIALISSUEITEM = "This item is an issue of a serial. Only a subset of details for this item can be edited, such as loans.";
	/// <summary>
	/// The wording names exactly two identifier fields. If the web update ever accepts a different
	/// identifier, this message must change too.
	/// </summary>
	private const string ERROR_CANTUPDATEFROMWEB = "This item cannot be updated from the web because neither an ISBN or LCCN number has been specified.";
	/// <summary>
	/// A short capitalised status text for an item that is out on loan. It is a plain string, so
	/// any comparison against it is case-sensitive.
	/// </summary>
	private const string TEXT_LOANED = "ON LOAN";

	/// <summary>
	/// The identifier has no backing field on the form. It is always read from the PrintItem the
	/// form currently holds, so it cannot drift out of step with the loaded record.
	/// </summary>
	public int ID
	{
		// collectionItem is null when only the parameterless constructor has run, so reading ID
		// then throws NullReferenceException. Callers need a form built through one of the
		// constructors that take an item identifier.
		get { return collectionItem.ID; }
	}

	// Member variables

	private PrintItem collectionItem;
	/// <summary>
	/// The constructors in this class never assign this field, so it stays null until some other
	/// code sets it.
	/// </summary>
	private Media mediaTypeOfItem;

	/// <summary>
	/// The explicit false initializer matches the default for a bool field, so removing it would
	/// not change behaviour.
	/// </summary>
	private bool isFormInitialized = false;
	/// <summary>
	/// The editor form and list references start as null, and none of the constructors here creates
	/// them. Code that uses them must create them first or check for null.
	/// </summary>
	private EditorFieldDetailForm editorFieldDetailForm;
	private EditorFieldListForm editorFieldListForm;
	private EditorFieldList editorFieldList;

	#region Windows automatically generated code
	/// <summary>
	/// The four rebars mark the edges of the form where Janus command bars such as toolBar and
	/// uiCommandBar1 can dock. Removing one removes that docking edge.
	/// </summary>
	private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
	private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
	private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
	private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
	/// <summary>
	/// Separator commands carry no action. They only split buttons or menu items into groups, and
	/// their numbers exist only to keep each field name unique.
	/// </summary>
	private Janus.Windows.UI.CommandBars.UICommand Separator1;
	private Janus.Windows.UI.CommandBars.UICommand Separator2;
	private Janus.Windows.UI.CommandBars.UICommand Separator3;
	private Janus.Windows.UI.CommandBars.UICommand Separator4;
	private Janus.Windows.UI.CommandBars.UICommand Separator5;
	private Janus.Windows.UI.CommandBars.UICommand Separator6;
	private Janus.Windows.UI.CommandBars.UICommand Separator7;
	private Janus.Windows.UI.CommandBars.UICommand Separator8;
	private Janus.Windows.UI.CommandBars.UICommand Separator9;
	private Janus.Windows.UI.CommandBars.UICommand Separator10;
	private Janus.Windows.UI.CommandBars.UICommand Separator11;
	private Janus.Windows.UI.CommandBars.UICommand Separator17;
	private Janus.Windows.UI.CommandBars.UICommand Separator18;
	private Janus.Windows.UI.CommandBars.UICommand FontName1;
	private Janus.Windows.UI.CommandBars.UICommand FontSize1;
	private Janus.Windows.UI.CommandBars.UICommand Separator19;
	private Janus.Windows.UI.CommandBars.UICommand FontBold1;
	private Janus.Windows.UI.CommandBars.UICommand FontItalic1;
	private Janus.Windows.UI.CommandBars.UICommand FontUnderline1;
	private Janus.Windows.UI.CommandBars.UICommand Separator20;
	private Janus.Windows.UI.CommandBars.UICommand AlignLeft2;
	private Janus.Windows.UI.CommandBars.UICommand AlignCenter2;
	private Janus.Windows.UI.CommandBars.UICommand AlignRight2;
	private Janus.Windows.UI.CommandBars.UICommand Separator21;
	private Janus.Windows.UI.CommandBars.UICommand Bullets1;
	private Janus.Windows.UI.CommandBars.UICommand Separator22;
	private Janus.Windows.UI.CommandBars.UICommand FontColor2;
	/// <summary>
	/// uiCommandManager owns every UICommand in this region. A command whose name ends in a digit
	/// generally pairs with the unnumbered command of the same name (Print with Print1 and Print2).
	/// Before renaming or deleting a base command, check every numbered placement of it.
	/// </summary>
	private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
	private System.Windows.Forms.Panel panel1;
	private Janus.Windows.ExplorerBar.ExplorerBar fixedFieldsExplorerBar;
	/// <summary>
	/// Each TabPage field is named for the section it shows. Renaming a page field renames it in
	/// code only and does not change how its tab is captioned or placed.
	/// </summary>
	private System.Windows.Forms.TabControl tabControl;
	private System.Windows.Forms.TabPage Publication;
	private System.Windows.Forms.Button button2;
	private System.Windows.Forms.Button button3;
	private System.Windows.Forms.TabPage Classification;
	private LE.ArtistListForItemControl Artists;
	private LE.CategoryListForItemControl Categories;
	/// <summary>
	/// Captions follow the pattern Name_Label for the control called Name, such as Title_Label for
	/// Title and ISBN_Label for ISBN. This keeps a label findable from its field.
	/// OriginalCopyrightDateLabel has no underscore, so a search on the pattern misses it.
	/// </summary>
	private System.Windows.Forms.Label Title_Label;
	private System.Windows.Forms.Label Code_Label;
	private System.Windows.Forms.Label SubTitle_Label;
	private System.Windows.Forms.Label Status_Label;
	private System.Windows.Forms.Label Barcode_Label;
	private System.Windows.Forms.Label Dewey_Label;
	private System.Windows.Forms.Label LCCN_Label;
	private System.Windows.Forms.Label ISBN_Label;
	private System.Windows.Forms.Label NameOfSeries_Label;
	private System.Windows.Forms.Label Volume_Label;
	private System.Windows.Forms.Label Summary_Label;
	private System.Windows.Forms.Label volumesInSeries_Label;
	private Janus.Windows.UI.CommandBars.UICommand Edit1;
	private Janus.Windows.UI.CommandBars.UICommand View1;
	private Janus.Windows.UI.CommandBars.UICommand Format1;
	private LE.DatePickerControl PublishedDate;
	private System.Windows.Forms.Label Publisher_Label;
	private System.Windows.Forms.Label PublishedDate_Label;
	private System.Windows.Forms.Label CopyrightDate_Label;
	private LE.DatePickerControl CopyrightDate;
	private System.Windows.Forms.Label Printer_Label;
	private System.Windows.Forms.Label CountryOfPublication_Label;
	private System.Windows.Forms.Label Language_Label;
	private System.Windows.Forms.Label Edition_Label;
	private System.Windows.Forms.Label Printing_Label;
	private System.Windows.Forms.Label OriginalLanguage_Label;
	private System.Windows.Forms.Label OriginalCountryOfPublication_Label;
	private System.Windows.Forms.Label OriginalPrinter_Label;
	private System.Windows.Forms.Label OriginalCopyrightDateLabel;
	private LE.DatePickerControl OriginalCopyrightDate;
	private System.Windows.Forms.Label OriginalPublishedDate_Label;
	private System.Windows.Forms.Label OriginalPublisher_Label;
	private LE.DatePickerControl OriginalPublishedDate;
	private System.Windows.Forms.Label OriginalSubTitle_Label;
	private System.Windows.Forms.Label OriginalTitle_Label;
	private System.Windows.Forms.Label OriginalVolume_Label;
	private LE.ComboBoxControl Publisher;
	private LE.ComboBoxControl CountryOfPublication;
	private LE.ComboBoxControl Printer;
	private LE.ComboBoxControl Language;
	private LE.ComboBoxControl OriginalCountryOfPublication;
	private LE.ComboBoxControl OriginalPublisher;
	private LE.ComboBoxControl OriginalPrinter;
	private LE.ComboBoxControl OriginalLanguage;
	private LE.ComboBoxControl OriginalNameOfSeries;
	private LE.ComboBoxControl Status;
	/// <summary>
	/// The User page has five numbered slots for each user-defined kind: text, notes, number, date,
	/// pick list and check box. Slots 1 and 2 are declared here, but slots 3 to 5 appear much later
	/// in the region. When changing one kind, check all five.
	/// </summary>
	private System.Windows.Forms.TabPage User;
	private System.Windows.Forms.Label UserNumber2_Label;
	private System.Windows.Forms.Label UserText2_Label;
	private System.Windows.Forms.Label UserText1_Label;
	private LE.DatePickerControl UserDate2;
	private LE.DatePickerControl UserDate1;
	private System.Windows.Forms.Label UserDate2_Label;
	private System.Windows.Forms.Label UserDate1_Label;
	private System.Windows.Forms.Label UserPick2_Label;
	private System.Windows.Forms.Label UserPick1_Label;
	private LE.ComboBoxControl UserPick2;
	private LE.ComboBoxControl UserPick1;
	private System.Windows.Forms.Label UserCheck2_Label;
	private System.Windows.Forms.Label UserCheck1_Label;
	private System.Windows.Forms.Label UserNotes1_Label;
	private System.Windows.Forms.Label UserNotes2_Label;
	private System.Windows.Forms.TabPage Description;
	private System.Windows.Forms.Label NoOfPages_Label;
	private System.Windows.Forms.Label Height_Label;
	private System.Windows.Forms.Label Width_Label;
	private System.Windows.Forms.Label Depth_Label;
	private System.Windows.Forms.Label IsIllustrated_Label;
	private System.Windows.Forms.Label IsCollectable_Label;
	private System.Windows.Forms.Label IsEbook_Label;
	private Janus.Windows.UI.CommandBars.UICommandBar uiCommandBar1;
	private System.Windows.Forms.Label EbookFileName_Label;
	private LE.DocumentBrowseControl EBook;
	private LE.ComboBoxControl Format;
	private System.Windows.Forms.Label Format_Label;
	private LE.ComboBoxControl PaperType;
	private System.Windows.Forms.Label PaperType_Label;
	private System.Windows.Forms.Label TypeFace_Label;
	private LE.ComboBoxControl TypeFace;
	private System.Windows.Forms.Label IsAutographed_Label;
	private System.Windows.Forms.Label Dedication_Label;
	private System.Windows.Forms.Label Dimensions_Label;
	private System.Windows.Forms.TabPage Valuation;
	private System.Windows.Forms.Label PurchaseDate_Label;
	private LE.DatePickerControl PurchaseDate;
	private System.Windows.Forms.Label PurchaseCost_Label;
	private LE.ComboBoxControl PurchaseCurrency;
	private System.Windows.Forms.Label PurchaseCurrency_Label;
	/// <summary>
	/// groupBox2, label4 to label7, numericEditBox1, comboBoxControl1 and datePickerControl1 sit
	/// among the valuation fields but follow no field-name pattern. numericEditBox1 is also the
	/// only Janus NumericEditBox here, while every other numeric field uses
	/// LE.NumericTextBoxControl.
	/// </summary>
	private System.Windows.Forms.GroupBox groupBox2;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.Label label5;
	private Janus.Windows.GridEX.EditControls.NumericEditBox numericEditBox1;
	private LE.ComboBoxControl comboBoxControl1;
	private System.Windows.Forms.Label label6;
	private System.Windows.Forms.Label label7;
	private LE.DatePickerControl datePickerControl1;
	private System.Windows.Forms.Label CurrentValue_Label;
	private System.Windows.Forms.Label Insurer_Label;
	private LE.ComboBoxControl Insurer;
	private System.Windows.Forms.Label Appraiser_Label;
	private LE.ComboBoxControl Appraiser;
	private System.Windows.Forms.Label SellingPrice_Label;
	private System.Windows.Forms.Label CoverPrice_Label;
	private System.Windows.Forms.Label CoverCurrency_Label;
	private LE.ComboBoxControl CoverCurrency;
	private System.Windows.Forms.Label SaleDate_Label;
	private LE.DatePickerControl SaleDate;
	private LE.ComboBoxControl CoverCondition;
	private LE.ComboBoxControl Condition;
	private LE.ComboBoxControl Storage;
	private System.Windows.Forms.Label Storage_Label;
	private System.Windows.Forms.Label CoverCondition_Label;
	private System.Windows.Forms.Label GeneralCondition_Label;
	private System.Windows.Forms.TabPage Rating;
	/// <summary>
	/// Ratings is typed LE.RatingControl, so it is a single dedicated control rather than a list
	/// control like Reviews just below.
	/// </summary>
	private LE.RatingControl Ratings;
	private System.Windows.Forms.Label IsRead_Label;
	private System.Windows.Forms.Label Rating_Label;
	private System.Windows.Forms.Label ReadToPage_Label;
	private System.Windows.Forms.Label LastRead_Label;
	private LE.ReviewListForItemControl Reviews;
	private System.Windows.Forms.Label PersonalReview_Label;
	private System.Windows.Forms.TabPage Document;
	private LE.DocumentLinkListControl Documents;
	private System.Windows.Forms.TabPage Note;
	private System.Windows.Forms.TabPage Library;
	private System.Windows.Forms.TabPage Content;
	private LE.AwardListControl Awards;
	private System.Windows.Forms.Label RunningTime_Label;
	private System.Windows.Forms.Label CaseType_Label;
	private LE.ComboBoxControl CaseType;
	private System.Windows.Forms.TabPage Extra;
	private LE.ExtraListForItemControl Extras;
	private System.Windows.Forms.Label FileFormat_Label;
	private LE.ComboBoxControl FileFormat;
	private System.Windows.Forms.Label NoOfFiles_Label;
	/// <summary>
	/// RunningTime is a TimePickerControl, a separate type from the DatePickerControl used for
	/// every date field. Treat its value as a time, not a date.
	/// </summary>
	private LE.TimePickerControl RunningTime;
	private LE.ComboBoxControl Collection;
	private System.Windows.Forms.Label Collection_Label;
	private LE.ComboBoxControl ItemLocation;
	private Janus.Windows.UI.CommandBars.UICommandBar toolBar;
	private System.Windows.Forms.ImageList imageList;
	private Janus.Windows.UI.CommandBars.UICommand SaveAndClose1;
	private System.Windows.Forms.ImageList smallImageList;
	private Janus.Windows.UI.CommandBars.UICommand SaveAndClose;
	private Janus.Windows.UI.CommandBars.UICommand Separator12;
	private Janus.Windows.UI.CommandBars.UICommand Print1;
	private Janus.Windows.UI.CommandBars.UICommand Print;
	private Janus.Windows.UI.CommandBars.UICommand Separator13;
	private Janus.Windows.UI.CommandBars.UICommand Separator14;
	private Janus.Windows.UI.CommandBars.UICommand Remove1;
	private Janus.Windows.UI.CommandBars.UICommand Remove;
	private Janus.Windows.UI.CommandBars.UICommand Separator15;
	private Janus.Windows.UI.CommandBars.UICommand Back1;
	private Janus.Windows.UI.CommandBars.UICommand Forward1;
	private Janus.Windows.UI.CommandBars.UICommand Back;
	private Janus.Windows.UI.CommandBars.UICommand Forward;
	private Janus.Windows.UI.CommandBars.UICommand Separator16;
	private Janus.Windows.UI.CommandBars.UICommand New1;
	private Janus.Windows.UI.CommandBars.UICommand New;
	private Janus.Windows.UI.CommandBars.UICommand File1;
	private Janus.Windows.UI.CommandBars.UICommand File;
	private Janus.Windows.UI.CommandBars.UICommand Tools1;
	private Janus.Windows.UI.CommandBars.UICommand Help1;
	private Janus.Windows.UI.CommandBars.UICommand Tools;
	private Janus.Windows.UI.CommandBars.UICommand Help;
	private Janus.Windows.UI.CommandBars.UICommand SaveAndClose2;
	private LE.EditBoxControl ParentItem;
	private LE.CollectionSubItemListControl SubItems;
	private LE.CollectionItemContentListControl Contents;
	private LE.CharacterListForItemControl Characters;
	private Janus.Windows.UI.CommandBars.UICommand Design1;
	private Janus.Windows.UI.CommandBars.UICommand Separator23;
	private Janus.Windows.UI.CommandBars.UICommand Design;
	/// <summary>
	/// From here, editable fields are declared with the LE wrapper types (TextBoxControl,
	/// NumericTextBoxControl, CheckboxControl and ComboBoxControl) rather than plain Windows Forms
	/// controls. Anything that walks the form's controls must expect these types.
	/// </summary>
	private LE.TextBoxControl Barcode;
	private LE.NumericTextBoxControl NoOfPages;
	private LE.ComboBoxControl NameOfSeries;
	/// <summary>
	/// LCCN is declared with the unqualified type name. Because the class sits inside namespace LE,
	/// it resolves to the same LE.TextBoxControl as its neighbours.
	/// </summary>
	private TextBoxControl LCCN;
	private LE.TextBoxControl Dewey;
	private LE.NumericTextBoxControl Volume;
	private LE.TextBoxControl Summary;
	private LE.TextBoxControl Title;
	private LE.TextBoxControl SubTitle;
	private LE.TextBoxControl Code;
	/// <summary>
	/// The dimension fields end in OfItem while their labels do not, so HeightOfItem pairs with
	/// Height_Label. This is an exception to the Name_Label pattern.
	/// </summary>
	private LE.NumericTextBoxControl HeightOfItem;
	private LE.NumericTextBoxControl WidthOfItem;
	private LE.NumericTextBoxControl DepthOfItem;
	private LE.CheckboxControl IsCollectable;
	private LE.CheckboxControl IsIllustrated;
	private LE.CheckboxControl IsAutographed;
	private LE.TextBoxControl Dedication;
	private LE.NumericTextBoxControl NoOfFiles;
	private LE.CheckboxControl IsEbook;
	private LE.NumericTextBoxControl Edition;
	private LE.NumericTextBoxControl Printing;
	/// <summary>
	/// This field spells Subtitle with a lower-case t, while its label is OriginalSubTitle_Label
	/// and the edition field is SubTitle. Name matching between them is case-sensitive.
	/// </summary>
	private LE.TextBoxControl OriginalSubtitle;
	private LE.TextBoxControl OriginalTitle;
	private LE.NumericTextBoxControl OriginalVolume;
	private LE.NumericTextBoxControl CurrentValue;
	private LE.NumericTextBoxControl CoverPrice;
	private LE.NumericTextBoxControl PurchaseCost;
	private LE.NumericTextBoxControl SellingPrice;
	private LE.NumericTextBoxControl ReadToPage;
	private LE.CheckboxControl IsRead;
	private LE.TextBoxControl PersonalReview;
	private LE.CheckboxControl IsSubItem;
	private System.Windows.Forms.Label IsSubItem_Label;
	private LE.TextBoxControl Notes;
	private LE.NumericTextBoxControl UserNumber2;
	private LE.CheckboxControl UserCheck2;
	private LE.CheckboxControl UserCheck1;
	private LE.TextBoxControl UserText2;
	private LE.TextBoxControl UserText1;
	private LE.TextBoxControl UserNotes2;
	private LE.TextBoxControl UserNotes1;
	private LE.PictureDetailControl Pictures;
	private LE.TextBoxControl UserNotes5;
	private System.Windows.Forms.Label UserNotes5_Label;
	private LE.TextBoxControl UserNotes4;
	private System.Windows.Forms.Label UserNotes4_Label;
	private System.Windows.Forms.Label OriginalNameOfSeries_Label;
	private LE.CheckboxControl IsForSale;
	private System.Windows.Forms.Label IsForSale_Label;
	private Janus.Windows.UI.CommandBars.UICommand New2;
	private Janus.Windows.UI.CommandBars.UICommand Separator24;
	private Janus.Windows.UI.CommandBars.UICommand Back2;
	private Janus.Windows.UI.CommandBars.UICommand Forward2;
	private Janus.Windows.UI.CommandBars.UICommand Separator25;
	private Janus.Windows.UI.CommandBars.UICommand Remove2;
	private Janus.Windows.UI.CommandBars.UICommand Separator26;
	private Janus.Windows.UI.CommandBars.UICommand Design2;
	private LE.EditBoxControl Keywords;
	private System.Windows.Forms.Label Keywords_Label;
	private LE.LoanListForItemControl Loans;
	private System.Windows.Forms.Label Copies_Label;
	private System.Windows.Forms.Panel panel3;
	private System.Windows.Forms.Panel infoPanel;
	private System.Windows.Forms.PictureBox infoPictureBox;
	private System.Windows.Forms.Label infoLabel;
	private System.Windows.Forms.Label info2Label;
	private System.Windows.Forms.Label info1Label;
	private LE.ComboBoxControl PurchaseVendor;
	private System.Windows.Forms.Label PurchaseVendor_Label;
	private LE.CheckboxControl IsSerial;
	private System.Windows.Forms.Label IsSerial_Label;
	private System.Windows.Forms.TabPage Serial;
	private LE.SubscriptionListForCollectionItem Serials;
	private LE.TextBoxControl ISSN;
	private System.Windows.Forms.Label ISSN_Label;
	/// <summary>
	/// SerialIssue and SerialVolume are numeric fields separate from the plain Volume field above,
	/// so a serial issue's volume and a book's volume in a series are stored in different controls.
	/// </summary>
	private LE.NumericTextBoxControl SerialIssue;
	private System.Windows.Forms.Label SerialIssue_Label;
	private LE.NumericTextBoxControl SerialVolume;
	private System.Windows.Forms.Label SerialVolume_Label;
	/// <summary>
	/// Despite its name, LastReadDate is a CollectionItemUsageListControl, a list control rather
	/// than a DatePickerControl. It needs list handling, not date handling.
	/// </summary>
	private LE.CollectionItemUsageListControl LastReadDate;
	private Janus.Windows.UI.CommandBars.UICommand Save2;
	private LE.CollectionItemCopiesListControl Copies;
	private LE.TextBoxControl LCC;
	private Janus.Windows.UI.CommandBars.UICommand UpdateFromWeb1;
	private Janus.Windows.UI.CommandBars.UICommand Separator27;
	private Janus.Windows.UI.CommandBars.UICommand UpdateFromWeb;
	/// <summary>
	/// ISBN has its own ISBNControl type, while LCCN, LCC and ISSN are plain TextBoxControl fields.
	/// Code that treats every identifier field alike has to allow for this difference.
	/// </summary>
	private LE.ISBNControl ISBN;
	private LE.ComboBoxControl LoanScheme;
	private System.Windows.Forms.Label LoanScheme_Label;
	private Janus.Windows.UI.CommandBars.UICommand Separator28;
	private Janus.Windows.UI.CommandBars.UICommand CheckOut1;
	private Janus.Windows.UI.CommandBars.UICommand CheckIn1;
	private Janus.Windows.UI.CommandBars.UICommand CheckOut;
	private Janus.Windows.UI.CommandBars.UICommand CheckIn;
	private Janus.Windows.UI.CommandBars.UICommand Edit2;
	private Janus.Windows.UI.CommandBars.UICommand Edit;
	private Janus.Windows.UI.CommandBars.UICommand CheckOut2;
	private Janus.Windows.UI.CommandBars.UICommand CheckIn2;
	private Janus.Windows.UI.CommandBars.UICommand Print2;
	private Janus.Windows.UI.CommandBars.UICommand Separator29;
	private Janus.Windows.UI.CommandBars.UICommand Separator30;
	private Janus.Windows.UI.CommandBars.UICommand UpdateFromWeb2;
	/// <summary>
	/// A standard HelpProvider attaches help strings or help-file topics to individual controls.
	/// The help shows when the user presses F1 while a covered control has focus.
	/// </summary>
	private System.Windows.Forms.HelpProvider helpProvider;
	private Janus.Windows.UI.CommandBars.UICommand Separator31;
	private Janus.Windows.UI.CommandBars.UICommand Contents1;
	private Janus.Windows.UI.CommandBars.UICommand Contents2;
	private Janus.Windows.UI.CommandBars.UICommand ItemHelp;
	private Janus.Windows.UI.CommandBars.UICommand ItemHelp1;
	/// <summary>
	/// RapidSpellAsYouType checks spelling as the user types, marking misspelt words in the text
	/// controls it is attached to.
	/// </summary>
	private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpell;
	private System.Windows.Forms.Label ItemLocation_Label;
	private System.Windows.Forms.Label LCC_Label;
	private System.Windows.Forms.Label UserDate5_Label;
	private LE.DatePickerControl UserDate5;
	private System.Windows.Forms.Label UserDate4_Label;
	private LE.DatePickerControl UserDate4;
	private System.Windows.Forms.Label UserDate3_Label;
	private LE.DatePickerControl UserDate3;
	private System.Windows.Forms.Label UserNumber5_Label;
	private LE.NumericTextBoxControl UserNumber5;
	private System.Windows.Forms.Label UserNumber4_Label;
	private LE.NumericTextBoxControl UserNumber4;
	private System.Windows.Forms.Label UserNumber3_Label;
	private LE.NumericTextBoxControl UserNumber3;
	private System.Windows.Forms.Label UserNotes3_Label;
	private System.Windows.Forms.Label UserPick5_Label;
	private LE.ComboBoxControl UserPick5;
	private System.Windows.Forms.Label UserPick4_Label;
	private LE.ComboBoxControl UserPick4;
	private System.Windows.Forms.Label UserPick3_Label;
	private LE.ComboBoxControl UserPick3;
	private LE.TextBoxControl UserText5;
	private System.Windows.Forms.Label UserText5_Label;
	private LE.TextBoxControl UserText4;
	private System.Windows.Forms.Label UserText4_Label;
	private LE.TextBoxControl UserText3;
	private System.Windows.Forms.Label UserText3_Label;
	private LE.TextBoxControl UserNotes3;
	private LE.CheckboxControl UserCheck5;
	private System.Windows.Forms.Label UserCheck5_Label;
	private LE.CheckboxControl UserCheck4;
	private System.Windows.Forms.Label UserCheck4_Label;
	private LE.CheckboxControl UserCheck3;
	private System.Windows.Forms.Label UserCheck3_Label;
	private System.Windows.Forms.Label UserNumber1_Label;
	private LE.NumericTextBoxControl UserNumber1;
	private Janus.Windows.UI.CommandBars.UICommand Separator32;
	private Janus.Windows.UI.CommandBars.UICommand Expander1;
	private Janus.Windows.UI.CommandBars.UICommand Expander;
	/// <summary>
	/// tasksPanel and collectionItemTaskControl are the only task-related fields. Any side panel of
	/// actions lives in these two rather than in the command bars.
	/// </summary>
	private System.Windows.Forms.Panel tasksPanel;
	private LE.CollectionItemTaskControl collectionItemTaskControl;
	private Janus.Windows.UI.CommandBars.UICommand Separator33;
	private Janus.Windows.UI.CommandBars.UICommand Extended1;
	private Janus.Windows.UI.CommandBars.UICommand Extended;
	private Janus.Windows.UI.CommandBars.UICommand Copy2;
	private Janus.Windows.UI.CommandBars.UICommand Copy1;
	private Janus.Windows.UI.CommandBars.UICommand Separator34;
	private Janus.Windows.UI.CommandBars.UICommand Loans1;
	private Janus.Windows.UI.CommandBars.UICommand Separator35;
	private Janus.Windows.UI.CommandBars.UICommand Loans2;
	/// <summary>
	/// welsatro and welsatro1 are lower-case, unlike every other command field. Searches or
	/// code keyed on capitalised command names will miss them.
	/// </summary>
	private Janus.Windows.UI.CommandBars.UICommand welsatro;
	private Janus.Windows.UI.CommandBars.UICommand welsatro1;
	/// <summary>
	/// This is the designer-managed container that tracks non-visual components so they are
	/// disposed together with the form.
	/// </summary>
	private System.ComponentModel.IContainer components;
	#endregion

	/// <summary>
	/// This constructor only builds the designer controls and leaves collectionItem null. Reading
	/// ID on a form created this way throws.
	/// </summary>
	public CollectionItemForPrintForm()
	{
		// InitializeComponent creates and lays out every control field declared above. The other
		// constructors reach it through this() before doing anything else, so the controls always
		// exist by the time the item is set up.
		InitializeComponent();
	}

	/// <summary>
	/// This constructor opens an item by identifier. The this() chain runs InitializeComponent
	/// first, so the item is created after the controls already exist.
	/// </summary>
	public CollectionItemForPrintForm(int ID):this()
	{
		// The PrintItem is created before Initialize, so collectionItem and ID are already set
		// when Initialize runs.
		collectionItem = new PrintItem(ID);

		UI.ShowBusy(true);

		Initialize();

		UI.ShowBusy(false);


	}

	/// <summary>
	/// This constructor covers items that are not simply loaded by identifier. All six arguments
	/// pass unchanged, in the same order, to the matching PrintItem constructor. Unlike the
	/// single-identifier constructor, it makes no UI.ShowBusy calls around setup.
	/// </summary>
	public CollectionItemForPrintForm(int ID, int parentID, bool isCopy, int subscriptionID, CollectionItemCopyObject collectionItemCopyObject, bool isTemplate) : this()
	{
		// The arguments are positional. Swapping parentID and subscriptionID (both int), or isCopy
		// and isTemplate (both bool), would still compile but would silently build the wrong kind
		// of item. For example, passing isCopy false and isTemplate true in each other's places
		// creates a copy instead of a template.
		collectionItem = new PrintItem(ID, parentID, isCopy, subscriptionID, collectionItemCopyObject, isTemplate);
		// This keeps the same order as the other constructor: item first, then Initialize. Moving
		// Initialize above the assignment would run it while collectionItem is still null.
		Initialize();
	}
}
}
