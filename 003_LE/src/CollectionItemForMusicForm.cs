/*
 * Declares the fields of a Windows Forms editor for one music item, a class derived from
 * CollectionItemForm. Three string constants hold messages and a status word. Most fields are
 * designer controls, grouped by the tab page they sit on. The last fields are the item, its media
 * and the editor-field objects the form works with. Data-entry controls are named after item
 * properties such as Title, Barcode or IsLive, and most have a Label partner whose name adds
 * _Label. Janus commands appear as a base name plus numbered copies, for example New, New1 and
 * New2, with numbered separators between them.
 */
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

namespace LE
{
	public partial class CollectionItemForMusicForm : CollectionItemForm
	{
		#region Constants

		/// <summary>
		/// Message saying that a duplicate copy allows only a subset of its details, such as loans,
		/// to be edited. As a const it is fixed at compile time and can't be changed at run time.
		/// </summary>
		private const string TEXT_DUPLICATEITEM
			= "This item is a duplicate copy. Only a subset of details for this item can be edited, such as loans.";
		/// <summary>
		/// Message saying that a web update needs a barcode. The Barcode text box, declared with
		/// the Classification fields, is the matching entry control.
		/// </summary>
		private const string ERROR_CANTUPDATEFROMWEB
			= "This item cannot be updated from the web because no barcode has been specified.";
		/// <summary>
		/// Short upper-case status text for an item that is on loan. The loan-related members of
		/// this form are the CheckIn and CheckOut commands and the Loans list.
		/// </summary>
		private const string TEXT_LOANED= "ON LOAN";

		#endregion

		#region Instance Variables

		/// <summary>
		/// Windows Forms HelpProvider, which attaches help strings or topics to individual
		/// controls.
		/// </summary>
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.ImageList smallImageList;
		/// <summary>
		/// RapidSpell as-you-type checker, which marks misspelt words in text controls while the
		/// user types.
		/// </summary>
		private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpell;
		/// <summary>
		/// The Janus command manager owns the commands and command bars below. The four rebars that
		/// follow are the docking strips on the top, bottom, left and right edges of the form,
		/// where command bars can sit.
		/// </summary>
		private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
		private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
		/// <summary>
		/// Two command bars, one named menu and one named toolbar.
		/// </summary>
		private Janus.Windows.UI.CommandBars.UICommandBar menu;
		private Janus.Windows.UI.CommandBars.UICommandBar toolbar;
		/// <summary>
		/// Janus explorer bar for the fixed fields. The Code, Title, SubTitle and Status controls
		/// and their labels are declared with it.
		/// </summary>
		private Janus.Windows.ExplorerBar.ExplorerBar fixedFieldsExplorerBar;
		private TextBoxControl Code;
		private TextBoxControl SubTitle;
		private System.Windows.Forms.Label Status_Label;
		private ComboBoxControl Status;
		private TextBoxControl Title;
		private System.Windows.Forms.Label Code_Label;
		private System.Windows.Forms.Label SubTitle_Label;
		private System.Windows.Forms.Label Title_Label;
		private System.Windows.Forms.Panel infoPanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Commands for the File, Edit and Tools menus. Each stem has a plain UICommand field and a
		/// second one ending in 1.
		/// </summary>
		private Janus.Windows.UI.CommandBars.UICommand File1;
		private Janus.Windows.UI.CommandBars.UICommand File;
		private Janus.Windows.UI.CommandBars.UICommand Edit1;
		private Janus.Windows.UI.CommandBars.UICommand Tools1;
		private Janus.Windows.UI.CommandBars.UICommand Edit;
		private Janus.Windows.UI.CommandBars.UICommand Tools;
		private Janus.Windows.UI.CommandBars.UICommand New1;
		private Janus.Windows.UI.CommandBars.UICommand New;
		/// <summary>
		/// Each SeparatorN field is also a UICommand, the Janus object that draws a divider between
		/// command groups.
		/// </summary>
		private Janus.Windows.UI.CommandBars.UICommand Separator1;
		private Janus.Windows.UI.CommandBars.UICommand Back1;
		private Janus.Windows.UI.CommandBars.UICommand Forward1;
		private Janus.Windows.UI.CommandBars.UICommand Back;
		private Janus.Windows.UI.CommandBars.UICommand Forward;
		private Janus.Windows.UI.CommandBars.UICommand Separator2;
		private Janus.Windows.UI.CommandBars.UICommand Print;
		private Janus.Windows.UI.CommandBars.UICommand Print1;
		/// <summary>
		/// UpdateFromWeb and its copies numbered 1 and 2 make up the web-update command that
		/// ERROR_CANTUPDATEFROMWEB says needs a barcode.
		/// </summary>
		private Janus.Windows.UI.CommandBars.UICommand UpdateFromWeb;
		private Janus.Windows.UI.CommandBars.UICommand Separator3;
		private Janus.Windows.UI.CommandBars.UICommand UpdateFromWeb1;
		private Janus.Windows.UI.CommandBars.UICommand Separator4;
		private Janus.Windows.UI.CommandBars.UICommand Remove1;
		private Janus.Windows.UI.CommandBars.UICommand Remove;
		private Janus.Windows.UI.CommandBars.UICommand Separator5;
		private Janus.Windows.UI.CommandBars.UICommand SaveAndClose1;
		private Janus.Windows.UI.CommandBars.UICommand SaveAndClose;
		/// <summary>
		/// CheckIn and CheckOut commands, each with copies numbered 1 and 2.
		/// </summary>
		private Janus.Windows.UI.CommandBars.UICommand CheckIn;
		private Janus.Windows.UI.CommandBars.UICommand CheckOut;
		private Janus.Windows.UI.CommandBars.UICommand CheckOut1;
		private Janus.Windows.UI.CommandBars.UICommand CheckIn1;
		private Janus.Windows.UI.CommandBars.UICommand Design1;
		private Janus.Windows.UI.CommandBars.UICommand Design;
		private Janus.Windows.UI.CommandBars.UICommand SaveAndClose2;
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
		/// <summary>
		/// Tab control holding the pages declared below: Classification, Description, Publication,
		/// Valuation, Content, Rating, Library, Document, Extra, Note and User. Each page is
		/// followed by the controls placed on it.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage Classification;
		private TextBoxControl LCC;
		private System.Windows.Forms.Label LCC_Label;
		private EditBoxControl Keywords;
		private System.Windows.Forms.Label Keywords_Label;
		/// <summary>
		/// Pictures is a PictureDetailControl, a composite control rather than a single text field.
		/// </summary>
		private PictureDetailControl Pictures;
		private TextBoxControl Summary;
		/// <summary>
		/// DiscNo, like NoOfFiles, the dimensions and the prices, is a NumericTextBoxControl, kept
		/// apart from the free-text TextBoxControl fields.
		/// </summary>
		private NumericTextBoxControl DiscNo;
		private TextBoxControl Dewey;
		private ComboBoxControl NameOfSeries;
		private TextBoxControl Barcode;
		private System.Windows.Forms.Label discInSeries_Label;
		private System.Windows.Forms.Label Summary_Label;
		private System.Windows.Forms.Label DiscNo_Label;
		private System.Windows.Forms.Label NameOfSeries_Label;
		private System.Windows.Forms.Label Dewey_Label;
		private System.Windows.Forms.Label CatalogNo_Label;
		private System.Windows.Forms.Label Barcode_Label;
		/// <summary>
		/// Categories and Artists are list controls, so one item can carry several categories and
		/// several artists.
		/// </summary>
		private CategoryListForItemControl Categories;
		private ArtistListForItemControl Artists;
		private System.Windows.Forms.TabPage Description;
		/// <summary>
		/// Track list on the Description tab, typed as CollectionItemForMovieAudioTrackListControl.
		/// </summary>
		private CollectionItemForMovieAudioTrackListControl AudioTracks;
		private System.Windows.Forms.Label Venue_Label;
		private ComboBoxControl Venue;
		private System.Windows.Forms.Label Studio_Label;
		private ComboBoxControl Studio;
		private NumericTextBoxControl NoOfFiles;
		private CheckboxControl IsElectronicFile;
		private CheckboxControl IsAutographed;
		private CheckboxControl IsCollectable;
		/// <summary>
		/// Depth, width and height of the item. They share the Dimensions_Label heading and also
		/// have their own Depth, Width and Height labels.
		/// </summary>
		private NumericTextBoxControl DepthOfItem;
		private NumericTextBoxControl WidthOfItem;
		private NumericTextBoxControl HeightOfItem;
		/// <summary>
		/// RunningTime uses a time picker rather than a number field.
		/// </summary>
		private TimePickerControl RunningTime;
		private System.Windows.Forms.Label NoOfFiles_Label;
		private System.Windows.Forms.Label FileFormat_Label;
		private ComboBoxControl FileFormat;
		private System.Windows.Forms.Label CaseType_Label;
		private ComboBoxControl CaseType;
		private System.Windows.Forms.Label RunningTime_Label;
		private System.Windows.Forms.Label IsAutographed_Label;
		private System.Windows.Forms.Label Tour_Label;
		private ComboBoxControl Tour;
		private System.Windows.Forms.Label Format_Label;
		private ComboBoxControl Format;
		/// <summary>
		/// Browse control for the electronic file name. It goes with the IsElectronicFile check box
		/// and the FileFormat and NoOfFiles fields.
		/// </summary>
		private DocumentBrowseControl ElectronicFilename;
		private System.Windows.Forms.Label ElectronicFilename_Label;
		private System.Windows.Forms.Label IsElectronicFile_Label;
		private System.Windows.Forms.Label IsCollectable_Label;
		private System.Windows.Forms.Label Depth_Label;
		private System.Windows.Forms.Label Width_Label;
		private System.Windows.Forms.Label Height_Label;
		private System.Windows.Forms.Label Dimensions_Label;
		/// <summary>
		/// Publication tab: each current field (publisher, country, language, dates, title and
		/// series) has a twin whose name starts with Original.
		/// </summary>
		private System.Windows.Forms.TabPage Publication;
		private ComboBoxControl AgeRating;
		private System.Windows.Forms.Label AgeRating_Label;
		private System.Windows.Forms.Label OriginalNameOfSeries_Label;
		private TextBoxControl OriginalSubtitle;
		private TextBoxControl OriginalTitle;
		private ComboBoxControl OriginalNameOfSeries;
		private ComboBoxControl OriginalLanguage;
		private ComboBoxControl OriginalPublisher;
		private ComboBoxControl OriginalCountryOfPublication;
		private ComboBoxControl Language;
		private ComboBoxControl CountryOfPublication;
		private ComboBoxControl Publisher;
		private System.Windows.Forms.Label OriginalSubTitle_Label;
		private System.Windows.Forms.Label OriginalTitle_Label;
		private System.Windows.Forms.Label OriginalLanguage_Label;
		private System.Windows.Forms.Label OriginalCountryOfPublication_Label;
		private System.Windows.Forms.Label OriginalCopyrightDateLabel;
		private DatePickerControl OriginalCopyrightDate;
		private System.Windows.Forms.Label OriginalPublishedDate_Label;
		private System.Windows.Forms.Label OriginalPublisher_Label;
		private DatePickerControl OriginalPublishedDate;
		private System.Windows.Forms.Label Language_Label;
		private System.Windows.Forms.Label CountryOfPublication_Label;
		private System.Windows.Forms.Label CopyrightDate_Label;
		private DatePickerControl CopyrightDate;
		private System.Windows.Forms.Label PublishedDate_Label;
		private System.Windows.Forms.Label Publisher_Label;
		private DatePickerControl PublishedDate;
		/// <summary>
		/// Valuation tab: purchase, cover, current-value and selling figures, plus condition,
		/// storage, insurer and appraiser. Only the purchase and cover amounts have a currency
		/// picker.
		/// </summary>
		private System.Windows.Forms.TabPage Valuation;
		private System.Windows.Forms.Label PurchaseVendor_Label;
		private ComboBoxControl PurchaseVendor;
		private CheckboxControl IsForSale;
		private System.Windows.Forms.Label IsForSale_Label;
		/// <summary>
		/// SellingPrice goes with the IsForSale check box and the SaleDate picker.
		/// </summary>
		private NumericTextBoxControl SellingPrice;
		private NumericTextBoxControl CurrentValue;
		private NumericTextBoxControl CoverPrice;
		private NumericTextBoxControl PurchaseCost;
		private System.Windows.Forms.Label Storage_Label;
		private System.Windows.Forms.Label CoverCondition_Label;
		private System.Windows.Forms.Label GeneralCondition_Label;
		private ComboBoxControl Storage;
		private ComboBoxControl CoverCondition;
		private ComboBoxControl Condition;
		private System.Windows.Forms.Label SaleDate_Label;
		private DatePickerControl SaleDate;
		private System.Windows.Forms.Label CoverPrice_Label;
		private System.Windows.Forms.Label CoverCurrency_Label;
		private ComboBoxControl CoverCurrency;
		private System.Windows.Forms.Label SellingPrice_Label;
		private System.Windows.Forms.Label Insurer_Label;
		private ComboBoxControl Insurer;
		private System.Windows.Forms.Label Appraiser_Label;
		private ComboBoxControl Appraiser;
		private System.Windows.Forms.Label CurrentValue_Label;
		private System.Windows.Forms.Label PurchaseCurrency_Label;
		private ComboBoxControl PurchaseCurrency;
		private System.Windows.Forms.Label PurchaseCost_Label;
		private System.Windows.Forms.Label PurchaseDate_Label;
		private DatePickerControl PurchaseDate;
		/// <summary>
		/// Content tab: a contents list, a sub-item list, the IsSubItem flag and a ParentItem edit
		/// box that links this item under another.
		/// </summary>
		private System.Windows.Forms.TabPage Content;
		private CheckboxControl IsSubItem;
		private System.Windows.Forms.Label IsSubItem_Label;
		private CollectionItemContentListControl Contents;
		private CollectionSubItemListControl SubItems;
		private EditBoxControl ParentItem;
		/// <summary>
		/// Rating tab: ratings, awards, reviews, a personal review, an IsRead flag and a usage
		/// list. Its ListenedTo time picker is declared much further down with the later fields.
		/// </summary>
		private System.Windows.Forms.TabPage Rating;
		private CollectionItemUsageListControl LastReadDate;
		private TextBoxControl PersonalReview;
		private CheckboxControl IsRead;
		private AwardListControl Awards;
		private System.Windows.Forms.Label PersonalReview_Label;
		private ReviewListForItemControl Reviews;
		private System.Windows.Forms.Label LastRead_Label;
		private System.Windows.Forms.Label ListenedTo_Label;
		private System.Windows.Forms.Label IsRead_Label;
		private System.Windows.Forms.Label Rating_Label;
		private RatingControl Ratings;
		/// <summary>
		/// Library tab: loan scheme, copies list, loans list, item location and collection.
		/// </summary>
		private System.Windows.Forms.TabPage Library;
		private System.Windows.Forms.Label LoanScheme_Label;
		private ComboBoxControl LoanScheme;
		private CollectionItemCopiesListControl Copies;
		private System.Windows.Forms.Label Copies_Label;
		private LoanListForItemControl Loans;
		private ComboBoxControl ItemLocation;
		private System.Windows.Forms.Label ItemLocation_Label;
		private System.Windows.Forms.Label Collection_Label;
		private ComboBoxControl Collection;
		/// <summary>
		/// Document tab with a single list of document links. The Extra and Note tabs that follow
		/// each hold one control.
		/// </summary>
		private System.Windows.Forms.TabPage Document;
		private DocumentLinkListControl Documents;
		private System.Windows.Forms.TabPage Extra;
		private ExtraListForItemControl Extras;
		private System.Windows.Forms.TabPage Note;
		private TextBoxControl Notes;
		/// <summary>
		/// User tab: five each of user notes, check boxes, pick lists, dates, texts and numbers,
		/// numbered 1 to 5, each with a matching label.
		/// </summary>
		private System.Windows.Forms.TabPage User;
		private TextBoxControl UserNotes5;
		private System.Windows.Forms.Label UserNotes5_Label;
		private TextBoxControl UserNotes4;
		private System.Windows.Forms.Label UserNotes4_Label;
		private TextBoxControl UserNotes3;
		private System.Windows.Forms.Label UserNotes3_Label;
		private CheckboxControl UserCheck5;
		private System.Windows.Forms.Label UserCheck5_Label;
		private CheckboxControl UserCheck4;
		private System.Windows.Forms.Label UserCheck4_Label;
		private CheckboxControl UserCheck3;
		private System.Windows.Forms.Label UserCheck3_Label;
		private System.Windows.Forms.Label UserPick5_Label;
		private ComboBoxControl UserPick5;
		private System.Windows.Forms.Label UserPick4_Label;
		private ComboBoxControl UserPick4;
		private System.Windows.Forms.Label UserPick3_Label;
		private ComboBoxControl UserPick3;
		private System.Windows.Forms.Label UserDate5_Label;
		private DatePickerControl UserDate5;
		private System.Windows.Forms.Label UserDate4_Label;
		private DatePickerControl UserDate4;
		private System.Windows.Forms.Label UserDate3_Label;
		private DatePickerControl UserDate3;
		private TextBoxControl UserText5;
		private System.Windows.Forms.Label UserText5_Label;
		private TextBoxControl UserText4;
		private System.Windows.Forms.Label UserText4_Label;
		private TextBoxControl UserText3;
		private System.Windows.Forms.Label UserText3_Label;
		private System.Windows.Forms.Label UserNumber5_Label;
		private NumericTextBoxControl UserNumber5;
		private System.Windows.Forms.Label UserNumber4_Label;
		private NumericTextBoxControl UserNumber4;
		private System.Windows.Forms.Label UserNumber3_Label;
		private NumericTextBoxControl UserNumber3;
		private TextBoxControl UserNotes2;
		private TextBoxControl UserNotes1;
		private CheckboxControl UserCheck2;
		private CheckboxControl UserCheck1;
		private TextBoxControl UserText2;
		private TextBoxControl UserText1;
		private NumericTextBoxControl UserNumber2;
		private NumericTextBoxControl UserNumber1;
		private System.Windows.Forms.Label UserNotes2_Label;
		private System.Windows.Forms.Label UserNotes1_Label;
		private System.Windows.Forms.Label UserCheck2_Label;
		private System.Windows.Forms.Label UserCheck1_Label;
		private System.Windows.Forms.Label UserPick2_Label;
		private System.Windows.Forms.Label UserPick1_Label;
		private ComboBoxControl UserPick2;
		private ComboBoxControl UserPick1;
		private System.Windows.Forms.Label UserDate2_Label;
		private System.Windows.Forms.Label UserDate1_Label;
		private DatePickerControl UserDate2;
		private DatePickerControl UserDate1;
		private System.Windows.Forms.Label UserText2_Label;
		private System.Windows.Forms.Label UserText1_Label;
		private System.Windows.Forms.Label UserNumber2_Label;
		private System.Windows.Forms.Label UserNumber1_Label;

		/// <summary>
		/// Music-specific fields declared after the User tab: the CatalogNo edit box and ten yes/no
		/// flags, from IsBootleg to IsReissue, each with a label.
		/// </summary>
		private EditBoxControl CatalogNo;
		private CheckboxControl IsBootleg;
		private System.Windows.Forms.Label IsBootleg_Label;
		private CheckboxControl IsCompilation;
		private System.Windows.Forms.Label IsCompilation_Label;
		private CheckboxControl IsInstrumental;
		private System.Windows.Forms.Label IsInstrumental_Label;
		private CheckboxControl IsDemo;
		private System.Windows.Forms.Label IsDemo_Label;
		private CheckboxControl IsLive;
		private System.Windows.Forms.Label IsLive_Label;
		private CheckboxControl IsSoundtrack;
		private System.Windows.Forms.Label IsSoundtrack_Label;
		private CheckboxControl IsPromo;
		private System.Windows.Forms.Label IsPromo_Label;
		private CheckboxControl IsRemastered;
		private System.Windows.Forms.Label IsRemastered_Label;
		private CheckboxControl IsFirstPressing;
		private System.Windows.Forms.Label IsFirstPressing_Label;
		private CheckboxControl IsReissue;
		private System.Windows.Forms.Label IsReissue_Label;
		/// <summary>
		/// Only the numbered copies Contents1 and Contents2 exist as command fields. The name
		/// Contents is already taken by the list control on the Content tab, and C# allows one
		/// field per name.
		/// </summary>
		private Janus.Windows.UI.CommandBars.UICommand Separator11;
		private Janus.Windows.UI.CommandBars.UICommand Contents1;
		private Janus.Windows.UI.CommandBars.UICommand Contents2;
        /// <summary>
        /// ListenedTo time picker for the Rating tab, where its label ListenedTo_Label is declared.
        /// </summary>
        private TimePickerControl ListenedTo;
        /// <summary>
        /// Help and ItemHelp commands, each with a copy numbered 1.
        /// </summary>
        private Janus.Windows.UI.CommandBars.UICommand Help1;
        private Janus.Windows.UI.CommandBars.UICommand Help;
		private Janus.Windows.UI.CommandBars.UICommand ItemHelp1;
		private Janus.Windows.UI.CommandBars.UICommand ItemHelp;
        /// <summary>
        /// LCCN text box and label, added beside the LCC and Dewey classification fields.
        /// </summary>
        private TextBoxControl LCCN;
        private System.Windows.Forms.Label LCCN_Label;
        private System.Windows.Forms.Label FreeDbID_Label;
        /// <summary>
        /// FreeDbID uses its own FreeDbControl type rather than a plain text box.
        /// </summary>
        private FreeDbControl FreeDbID;
        /// <summary>
        /// Expander command, with its copy Expander1 and Separator12.
        /// </summary>
        private Janus.Windows.UI.CommandBars.UICommand Expander;
        private Janus.Windows.UI.CommandBars.UICommand Separator12;
        private Janus.Windows.UI.CommandBars.UICommand Expander1;
        /// <summary>
        /// Panel that holds the collection-item task control declared next.
        /// </summary>
        private System.Windows.Forms.Panel tasksPanel;
        private CollectionItemTaskControl collectionItemTaskControl;
        private Janus.Windows.UI.CommandBars.UICommand Separator13;
        /// <summary>
        /// Extended and Copy commands, each with a copy numbered 1.
        /// </summary>
        private Janus.Windows.UI.CommandBars.UICommand Extended1;
        private Janus.Windows.UI.CommandBars.UICommand Extended;
        private Janus.Windows.UI.CommandBars.UICommand Copy;
        private Janus.Windows.UI.CommandBars.UICommand Copy1;
		private Janus.Windows.UI.CommandBars.UICommand Separator14;
		/// <summary>
		/// As with Contents, only Loans1 and Loans2 exist as command fields, because Loans already
		/// names the loan list control on the Library tab.
		/// </summary>
		private Janus.Windows.UI.CommandBars.UICommand Loans1;
		private Janus.Windows.UI.CommandBars.UICommand Separator15;
		private Janus.Windows.UI.CommandBars.UICommand Loans2;
        private Janus.Windows.UI.CommandBars.UICommand welsatro1;
        private Janus.Windows.UI.CommandBars.UICommand welsatro;

		#endregion
		
		#region Instance Variables

		/// <summary>
		/// The item being edited, typed as MusicItem.
		/// </summary>
		private MusicItem collectionItem;

		/// <summary>
		/// Media value for the item being edited.
		/// </summary>
		private Media mediaTypeOfItem;

		/// <summary>
		/// Editor-field detail and list forms, followed by the EditorFieldList they go with.
		/// </summary>
		private EditorFieldDetailForm editorFieldDetailForm;
		private EditorFieldListForm editorFieldListForm;
		private EditorFieldList editorFieldList;

		#endregion
    }
}
