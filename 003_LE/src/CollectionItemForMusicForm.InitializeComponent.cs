using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.ExplorerBar;
using Janus.Windows.GridEX;
using Janus.Windows.EditControls;
using Keyoti.RapidSpell;
using System.Collections.Generic;

namespace LE
{
	public partial class CollectionItemForMusicForm : CollectionItemForm
	{
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionItemForMusicForm));
			Keyoti.RapidSpell.RapidSpellChecker RapidSpell_RapidSpellChecker = new Keyoti.RapidSpell.RapidSpellChecker();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.smallImageList = new System.Windows.Forms.ImageList(this.components);
			this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
			this.Code = new LE.TextBoxControl();
			this.SubTitle = new LE.TextBoxControl();
			this.Status_Label = new System.Windows.Forms.Label();
			this.Status = new LE.ComboBoxControl();
			this.Title = new LE.TextBoxControl();
			this.Code_Label = new System.Windows.Forms.Label();
			this.SubTitle_Label = new System.Windows.Forms.Label();
			this.Title_Label = new System.Windows.Forms.Label();
			this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
			this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.menu = new Janus.Windows.UI.CommandBars.UICommandBar();
			this.File1 = new Janus.Windows.UI.CommandBars.UICommand("File");
			this.Edit1 = new Janus.Windows.UI.CommandBars.UICommand("Edit");
			this.Tools1 = new Janus.Windows.UI.CommandBars.UICommand("Tools");
			this.Help1 = new Janus.Windows.UI.CommandBars.UICommand("Help");
			this.toolbar = new Janus.Windows.UI.CommandBars.UICommandBar();
			this.SaveAndClose2 = new Janus.Windows.UI.CommandBars.UICommand("SaveAndClose");
			this.New2 = new Janus.Windows.UI.CommandBars.UICommand("New");
			this.Separator6 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.Print2 = new Janus.Windows.UI.CommandBars.UICommand("Print");
			this.Separator7 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.Design2 = new Janus.Windows.UI.CommandBars.UICommand("Design");
			this.Separator8 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.Back2 = new Janus.Windows.UI.CommandBars.UICommand("Back");
			this.Forward2 = new Janus.Windows.UI.CommandBars.UICommand("Forward");
			this.Separator9 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.CheckOut2 = new Janus.Windows.UI.CommandBars.UICommand("CheckOut");
			this.CheckIn2 = new Janus.Windows.UI.CommandBars.UICommand("CheckIn");
			this.Separator10 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.UpdateFromWeb2 = new Janus.Windows.UI.CommandBars.UICommand("UpdateFromWeb");
			this.Separator12 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.welsatro1 = new Janus.Windows.UI.CommandBars.UICommand("welsatro");
			this.Expander1 = new Janus.Windows.UI.CommandBars.UICommand("Expander");
			this.File = new Janus.Windows.UI.CommandBars.UICommand("File");
			this.New1 = new Janus.Windows.UI.CommandBars.UICommand("New");
			this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.Back1 = new Janus.Windows.UI.CommandBars.UICommand("Back");
			this.Forward1 = new Janus.Windows.UI.CommandBars.UICommand("Forward");
			this.Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.Print1 = new Janus.Windows.UI.CommandBars.UICommand("Print");
			this.Separator3 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.UpdateFromWeb1 = new Janus.Windows.UI.CommandBars.UICommand("UpdateFromWeb");
			this.Separator4 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.Remove1 = new Janus.Windows.UI.CommandBars.UICommand("Remove");
			this.Separator5 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.SaveAndClose1 = new Janus.Windows.UI.CommandBars.UICommand("SaveAndClose");
			this.Edit = new Janus.Windows.UI.CommandBars.UICommand("Edit");
			this.CheckOut1 = new Janus.Windows.UI.CommandBars.UICommand("CheckOut");
			this.CheckIn1 = new Janus.Windows.UI.CommandBars.UICommand("CheckIn");
			this.Separator11 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.Loans1 = new Janus.Windows.UI.CommandBars.UICommand("Loans");
			this.Separator15 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.Contents1 = new Janus.Windows.UI.CommandBars.UICommand("Contents");
			this.Tools = new Janus.Windows.UI.CommandBars.UICommand("Tools");
			this.Design1 = new Janus.Windows.UI.CommandBars.UICommand("Design");
			this.Separator13 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.Copy1 = new Janus.Windows.UI.CommandBars.UICommand("Copy");
			this.Separator14 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.Extended1 = new Janus.Windows.UI.CommandBars.UICommand("Extended");
			this.New = new Janus.Windows.UI.CommandBars.UICommand("New");
			this.Back = new Janus.Windows.UI.CommandBars.UICommand("Back");
			this.Forward = new Janus.Windows.UI.CommandBars.UICommand("Forward");
			this.Print = new Janus.Windows.UI.CommandBars.UICommand("Print");
			this.UpdateFromWeb = new Janus.Windows.UI.CommandBars.UICommand("UpdateFromWeb");
			this.Remove = new Janus.Windows.UI.CommandBars.UICommand("Remove");
			this.SaveAndClose = new Janus.Windows.UI.CommandBars.UICommand("SaveAndClose");
			this.CheckIn = new Janus.Windows.UI.CommandBars.UICommand("CheckIn");
			this.CheckOut = new Janus.Windows.UI.CommandBars.UICommand("CheckOut");
			this.Design = new Janus.Windows.UI.CommandBars.UICommand("Design");
			this.Contents2 = new Janus.Windows.UI.CommandBars.UICommand("Contents");
			this.Help = new Janus.Windows.UI.CommandBars.UICommand("Help");
			this.ItemHelp1 = new Janus.Windows.UI.CommandBars.UICommand("ItemHelp");
			this.ItemHelp = new Janus.Windows.UI.CommandBars.UICommand("ItemHelp");
			this.Expander = new Janus.Windows.UI.CommandBars.UICommand("Expander");
			this.Extended = new Janus.Windows.UI.CommandBars.UICommand("Extended");
			this.Copy = new Janus.Windows.UI.CommandBars.UICommand("Copy");
			this.Loans2 = new Janus.Windows.UI.CommandBars.UICommand("Loans");
			this.welsatro = new Janus.Windows.UI.CommandBars.UICommand("welsatro");
			this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.fixedFieldsExplorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
			this.infoPanel = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.Classification = new System.Windows.Forms.TabPage();
			this.FreeDbID_Label = new System.Windows.Forms.Label();
			this.FreeDbID = new LE.FreeDbControl();
			this.CatalogNo = new LE.EditBoxControl();
			this.LCC = new LE.TextBoxControl();
			this.LCC_Label = new System.Windows.Forms.Label();
			this.Keywords = new LE.EditBoxControl();
			this.Keywords_Label = new System.Windows.Forms.Label();
			this.Pictures = new LE.PictureDetailControl();
			this.Summary = new LE.TextBoxControl();
			this.DiscNo = new LE.NumericTextBoxControl();
			this.Dewey = new LE.TextBoxControl();
			this.NameOfSeries = new LE.ComboBoxControl();
			this.Barcode = new LE.TextBoxControl();
			this.discInSeries_Label = new System.Windows.Forms.Label();
			this.Summary_Label = new System.Windows.Forms.Label();
			this.DiscNo_Label = new System.Windows.Forms.Label();
			this.NameOfSeries_Label = new System.Windows.Forms.Label();
			this.Dewey_Label = new System.Windows.Forms.Label();
			this.CatalogNo_Label = new System.Windows.Forms.Label();
			this.Barcode_Label = new System.Windows.Forms.Label();
			this.Categories = new LE.CategoryListForItemControl();
			this.Artists = new LE.ArtistListForItemControl();
			this.Description = new System.Windows.Forms.TabPage();
			this.IsRemastered = new LE.CheckboxControl();
			this.IsRemastered_Label = new System.Windows.Forms.Label();
			this.IsSoundtrack = new LE.CheckboxControl();
			this.IsSoundtrack_Label = new System.Windows.Forms.Label();
			this.IsPromo = new LE.CheckboxControl();
			this.IsPromo_Label = new System.Windows.Forms.Label();
			this.IsLive = new LE.CheckboxControl();
			this.IsLive_Label = new System.Windows.Forms.Label();
			this.IsInstrumental = new LE.CheckboxControl();
			this.IsInstrumental_Label = new System.Windows.Forms.Label();
			this.IsDemo = new LE.CheckboxControl();
			this.IsDemo_Label = new System.Windows.Forms.Label();
			this.IsCompilation = new LE.CheckboxControl();
			this.IsCompilation_Label = new System.Windows.Forms.Label();
			this.IsBootleg = new LE.CheckboxControl();
			this.IsBootleg_Label = new System.Windows.Forms.Label();
			this.AudioTracks = new LE.CollectionItemForMovieAudioTrackListControl();
			this.Venue_Label = new System.Windows.Forms.Label();
			this.Venue = new LE.ComboBoxControl();
			this.Studio_Label = new System.Windows.Forms.Label();
			this.Studio = new LE.ComboBoxControl();
			this.NoOfFiles = new LE.NumericTextBoxControl();
			this.IsElectronicFile = new LE.CheckboxControl();
			this.IsAutographed = new LE.CheckboxControl();
			this.IsCollectable = new LE.CheckboxControl();
			this.DepthOfItem = new LE.NumericTextBoxControl();
			this.WidthOfItem = new LE.NumericTextBoxControl();
			this.HeightOfItem = new LE.NumericTextBoxControl();
			this.RunningTime = new LE.TimePickerControl();
			this.NoOfFiles_Label = new System.Windows.Forms.Label();
			this.FileFormat_Label = new System.Windows.Forms.Label();
			this.FileFormat = new LE.ComboBoxControl();
			this.CaseType_Label = new System.Windows.Forms.Label();
			this.CaseType = new LE.ComboBoxControl();
			this.RunningTime_Label = new System.Windows.Forms.Label();
			this.IsAutographed_Label = new System.Windows.Forms.Label();
			this.Tour_Label = new System.Windows.Forms.Label();
			this.Tour = new LE.ComboBoxControl();
			this.Format_Label = new System.Windows.Forms.Label();
			this.Format = new LE.ComboBoxControl();
			this.ElectronicFilename = new LE.DocumentBrowseControl();
			this.ElectronicFilename_Label = new System.Windows.Forms.Label();
			this.IsElectronicFile_Label = new System.Windows.Forms.Label();
			this.IsCollectable_Label = new System.Windows.Forms.Label();
			this.Depth_Label = new System.Windows.Forms.Label();
			this.Width_Label = new System.Windows.Forms.Label();
			this.Height_Label = new System.Windows.Forms.Label();
			this.Dimensions_Label = new System.Windows.Forms.Label();
			this.Publication = new System.Windows.Forms.TabPage();
			this.IsFirstPressing = new LE.CheckboxControl();
			this.IsFirstPressing_Label = new System.Windows.Forms.Label();
			this.IsReissue = new LE.CheckboxControl();
			this.IsReissue_Label = new System.Windows.Forms.Label();
			this.AgeRating = new LE.ComboBoxControl();
			this.AgeRating_Label = new System.Windows.Forms.Label();
			this.OriginalNameOfSeries_Label = new System.Windows.Forms.Label();
			this.OriginalSubtitle = new LE.TextBoxControl();
			this.OriginalTitle = new LE.TextBoxControl();
			this.OriginalNameOfSeries = new LE.ComboBoxControl();
			this.OriginalLanguage = new LE.ComboBoxControl();
			this.OriginalPublisher = new LE.ComboBoxControl();
			this.OriginalCountryOfPublication = new LE.ComboBoxControl();
			this.Language = new LE.ComboBoxControl();
			this.CountryOfPublication = new LE.ComboBoxControl();
			this.Publisher = new LE.ComboBoxControl();
			this.OriginalSubTitle_Label = new System.Windows.Forms.Label();
			this.OriginalTitle_Label = new System.Windows.Forms.Label();
			this.OriginalLanguage_Label = new System.Windows.Forms.Label();
			this.OriginalCountryOfPublication_Label = new System.Windows.Forms.Label();
			this.OriginalCopyrightDateLabel = new System.Windows.Forms.Label();
			this.OriginalCopyrightDate = new LE.DatePickerControl();
			this.OriginalPublishedDate_Label = new System.Windows.Forms.Label();
			this.OriginalPublisher_Label = new System.Windows.Forms.Label();
			this.OriginalPublishedDate = new LE.DatePickerControl();
			this.Language_Label = new System.Windows.Forms.Label();
			this.CountryOfPublication_Label = new System.Windows.Forms.Label();
			this.CopyrightDate_Label = new System.Windows.Forms.Label();
			this.CopyrightDate = new LE.DatePickerControl();
			this.PublishedDate_Label = new System.Windows.Forms.Label();
			this.Publisher_Label = new System.Windows.Forms.Label();
			this.PublishedDate = new LE.DatePickerControl();
			this.Valuation = new System.Windows.Forms.TabPage();
			this.PurchaseVendor_Label = new System.Windows.Forms.Label();
			this.PurchaseVendor = new LE.ComboBoxControl();
			this.IsForSale = new LE.CheckboxControl();
			this.IsForSale_Label = new System.Windows.Forms.Label();
			this.SellingPrice = new LE.NumericTextBoxControl();
			this.CurrentValue = new LE.NumericTextBoxControl();
			this.CoverPrice = new LE.NumericTextBoxControl();
			this.PurchaseCost = new LE.NumericTextBoxControl();
			this.Storage_Label = new System.Windows.Forms.Label();
			this.CoverCondition_Label = new System.Windows.Forms.Label();
			this.GeneralCondition_Label = new System.Windows.Forms.Label();
			this.Storage = new LE.ComboBoxControl();
			this.CoverCondition = new LE.ComboBoxControl();
			this.Condition = new LE.ComboBoxControl();
			this.SaleDate_Label = new System.Windows.Forms.Label();
			this.SaleDate = new LE.DatePickerControl();
			this.CoverPrice_Label = new System.Windows.Forms.Label();
			this.CoverCurrency_Label = new System.Windows.Forms.Label();
			this.CoverCurrency = new LE.ComboBoxControl();
			this.SellingPrice_Label = new System.Windows.Forms.Label();
			this.Insurer_Label = new System.Windows.Forms.Label();
			this.Insurer = new LE.ComboBoxControl();
			this.Appraiser_Label = new System.Windows.Forms.Label();
			this.Appraiser = new LE.ComboBoxControl();
			this.CurrentValue_Label = new System.Windows.Forms.Label();
			this.PurchaseCurrency_Label = new System.Windows.Forms.Label();
			this.PurchaseCurrency = new LE.ComboBoxControl();
			this.PurchaseCost_Label = new System.Windows.Forms.Label();
			this.PurchaseDate_Label = new System.Windows.Forms.Label();
			this.PurchaseDate = new LE.DatePickerControl();
			this.Content = new System.Windows.Forms.TabPage();
			this.IsSubItem = new LE.CheckboxControl();
			this.IsSubItem_Label = new System.Windows.Forms.Label();
			this.Contents = new LE.CollectionItemContentListControl();
			this.SubItems = new LE.CollectionSubItemListControl();
			this.ParentItem = new LE.EditBoxControl();
			this.Rating = new System.Windows.Forms.TabPage();
			this.ListenedTo = new LE.TimePickerControl();
			this.LastReadDate = new LE.CollectionItemUsageListControl();
			this.PersonalReview = new LE.TextBoxControl();
			this.IsRead = new LE.CheckboxControl();
			this.Awards = new LE.AwardListControl();
			this.PersonalReview_Label = new System.Windows.Forms.Label();
			this.Reviews = new LE.ReviewListForItemControl();
			this.LastRead_Label = new System.Windows.Forms.Label();
			this.ListenedTo_Label = new System.Windows.Forms.Label();
			this.IsRead_Label = new System.Windows.Forms.Label();
			this.Rating_Label = new System.Windows.Forms.Label();
			this.Ratings = new LE.RatingControl();
			this.Library = new System.Windows.Forms.TabPage();
			this.LoanScheme_Label = new System.Windows.Forms.Label();
			this.LoanScheme = new LE.ComboBoxControl();
			this.Copies = new LE.CollectionItemCopiesListControl();
			this.Copies_Label = new System.Windows.Forms.Label();
			this.Loans = new LE.LoanListForItemControl();
			this.ItemLocation = new LE.ComboBoxControl();
			this.ItemLocation_Label = new System.Windows.Forms.Label();
			this.Collection_Label = new System.Windows.Forms.Label();
			this.Collection = new LE.ComboBoxControl();
			this.Document = new System.Windows.Forms.TabPage();
			this.Documents = new LE.DocumentLinkListControl();
			this.Extra = new System.Windows.Forms.TabPage();
			this.Extras = new LE.ExtraListForItemControl();
			this.Note = new System.Windows.Forms.TabPage();
			this.Notes = new LE.TextBoxControl();
			this.User = new System.Windows.Forms.TabPage();
			this.LCCN = new LE.TextBoxControl();
			this.LCCN_Label = new System.Windows.Forms.Label();
			this.UserNotes5 = new LE.TextBoxControl();
			this.UserNotes5_Label = new System.Windows.Forms.Label();
			this.UserNotes4 = new LE.TextBoxControl();
			this.UserNotes4_Label = new System.Windows.Forms.Label();
			this.UserNotes3 = new LE.TextBoxControl();
			this.UserNotes3_Label = new System.Windows.Forms.Label();
			this.UserCheck5 = new LE.CheckboxControl();
			this.UserCheck5_Label = new System.Windows.Forms.Label();
			this.UserCheck4 = new LE.CheckboxControl();
			this.UserCheck4_Label = new System.Windows.Forms.Label();
			this.UserCheck3 = new LE.CheckboxControl();
			this.UserCheck3_Label = new System.Windows.Forms.Label();
			this.UserPick5_Label = new System.Windows.Forms.Label();
			this.UserPick5 = new LE.ComboBoxControl();
			this.UserPick4_Label = new System.Windows.Forms.Label();
			this.UserPick4 = new LE.ComboBoxControl();
			this.UserPick3_Label = new System.Windows.Forms.Label();
			this.UserPick3 = new LE.ComboBoxControl();
			this.UserDate5_Label = new System.Windows.Forms.Label();
			this.UserDate5 = new LE.DatePickerControl();
			this.UserDate4_Label = new System.Windows.Forms.Label();
			this.UserDate4 = new LE.DatePickerControl();
			this.UserDate3_Label = new System.Windows.Forms.Label();
			this.UserDate3 = new LE.DatePickerControl();
			this.UserText5 = new LE.TextBoxControl();
			this.UserText5_Label = new System.Windows.Forms.Label();
			this.UserText4 = new LE.TextBoxControl();
			this.UserText4_Label = new System.Windows.Forms.Label();
			this.UserText3 = new LE.TextBoxControl();
			this.UserText3_Label = new System.Windows.Forms.Label();
			this.UserNumber5_Label = new System.Windows.Forms.Label();
			this.UserNumber5 = new LE.NumericTextBoxControl();
			this.UserNumber4_Label = new System.Windows.Forms.Label();
			this.UserNumber4 = new LE.NumericTextBoxControl();
			this.UserNumber3_Label = new System.Windows.Forms.Label();
			this.UserNumber3 = new LE.NumericTextBoxControl();
			this.UserNotes2 = new LE.TextBoxControl();
			this.UserNotes1 = new LE.TextBoxControl();
			this.UserCheck2 = new LE.CheckboxControl();
			this.UserCheck1 = new LE.CheckboxControl();
			this.UserText2 = new LE.TextBoxControl();
			this.UserText1 = new LE.TextBoxControl();
			this.UserNumber2 = new LE.NumericTextBoxControl();
			this.UserNumber1 = new LE.NumericTextBoxControl();
			this.UserNotes2_Label = new System.Windows.Forms.Label();
			this.UserNotes1_Label = new System.Windows.Forms.Label();
			this.UserCheck2_Label = new System.Windows.Forms.Label();
			this.UserCheck1_Label = new System.Windows.Forms.Label();
			this.UserPick2_Label = new System.Windows.Forms.Label();
			this.UserPick1_Label = new System.Windows.Forms.Label();
			this.UserPick2 = new LE.ComboBoxControl();
			this.UserPick1 = new LE.ComboBoxControl();
			this.UserDate2_Label = new System.Windows.Forms.Label();
			this.UserDate1_Label = new System.Windows.Forms.Label();
			this.UserDate2 = new LE.DatePickerControl();
			this.UserDate1 = new LE.DatePickerControl();
			this.UserText2_Label = new System.Windows.Forms.Label();
			this.UserText1_Label = new System.Windows.Forms.Label();
			this.UserNumber2_Label = new System.Windows.Forms.Label();
			this.UserNumber1_Label = new System.Windows.Forms.Label();
			this.tasksPanel = new System.Windows.Forms.Panel();
			this.collectionItemTaskControl = new LE.CollectionItemTaskControl();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.menu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
			this.TopRebar1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fixedFieldsExplorerBar)).BeginInit();
			this.fixedFieldsExplorerBar.SuspendLayout();
			this.infoPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.tabControl.SuspendLayout();
			this.Classification.SuspendLayout();
			this.Description.SuspendLayout();
			this.Publication.SuspendLayout();
			this.Valuation.SuspendLayout();
			this.Content.SuspendLayout();
			this.Rating.SuspendLayout();
			this.Library.SuspendLayout();
			this.Document.SuspendLayout();
			this.Extra.SuspendLayout();
			this.Note.SuspendLayout();
			this.User.SuspendLayout();
			this.tasksPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// smallImageList
			// 
			this.smallImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("smallImageList.ImageStream")));
			this.smallImageList.TransparentColor = System.Drawing.Color.Fuchsia;
			this.smallImageList.Images.SetKeyName(0, "Save Blue 16 d m.bmp");
			this.smallImageList.Images.SetKeyName(1, "Save Blue 16 h m.bmp");
			this.smallImageList.Images.SetKeyName(2, "Printer 16 d m.bmp");
			this.smallImageList.Images.SetKeyName(3, "Printer 16 n m.bmp");
			this.smallImageList.Images.SetKeyName(4, "Red Delete 16 d m.bmp");
			this.smallImageList.Images.SetKeyName(5, "Red Delete 16 h m.bmp");
			this.smallImageList.Images.SetKeyName(6, "previous.png");
			this.smallImageList.Images.SetKeyName(7, "previous.png");
			this.smallImageList.Images.SetKeyName(8, "next.png");
			this.smallImageList.Images.SetKeyName(9, "next.png");
			this.smallImageList.Images.SetKeyName(10, "Add Document 3 16 d m.bmp");
			this.smallImageList.Images.SetKeyName(11, "Add Document 3 16 n m.bmp");
			this.smallImageList.Images.SetKeyName(12, "Rulers 16 h m.bmp");
			this.smallImageList.Images.SetKeyName(13, "Rulers 16 d m.bmp");
			this.smallImageList.Images.SetKeyName(14, "Check-Out(16).gif");
			this.smallImageList.Images.SetKeyName(15, "Check-In(16).gif");
			this.smallImageList.Images.SetKeyName(16, "hiperlink16x16 24-bit.png");
			this.smallImageList.Images.SetKeyName(17, "Right_arrow.PNG");
			this.smallImageList.Images.SetKeyName(18, "Logo24.jpg");
			// 
			// rapidSpell
			// 
			this.rapidSpell.AddMenuText = "Add";
			this.rapidSpell.AllowMixedCase = false;
			this.rapidSpell.CheckAsYouType = true;
			this.rapidSpell.CheckCompoundWords = false;
			this.rapidSpell.ConsiderationRange = 80;
			this.rapidSpell.DictFilePath = null;
			this.rapidSpell.GUILanguage = Keyoti.RapidSpell.LanguageType.ENGLISH;
			this.rapidSpell.IgnoreAllMenuText = "Ignore All";
			this.rapidSpell.IgnoreCapitalizedWords = false;
			this.rapidSpell.IgnoreURLsAndEmailAddresses = true;
			this.rapidSpell.IgnoreWordsWithDigits = true;
			this.rapidSpell.IncludeUserDictionaryInSuggestions = false;
			this.rapidSpell.LanguageParser = Keyoti.RapidSpell.LanguageType.ENGLISH;
			this.rapidSpell.LookIntoHyphenatedText = true;
			RapidSpell_RapidSpellChecker.AllowMixedCase = false;
			RapidSpell_RapidSpellChecker.CheckCompoundWords = false;
			RapidSpell_RapidSpellChecker.DictFilePath = null;
			RapidSpell_RapidSpellChecker.IgnoreList = ((System.Collections.ArrayList)(resources.GetObject("rapidSpellChecker1.IgnoreList")));
			RapidSpell_RapidSpellChecker.IgnoreRtfCodes = false;
			RapidSpell_RapidSpellChecker.IgnoreURLsAndEmailAddresses = true;
			RapidSpell_RapidSpellChecker.IgnoreWordsWithDigits = true;
			RapidSpell_RapidSpellChecker.IgnoreXML = false;
			RapidSpell_RapidSpellChecker.LanguageParser = Keyoti.RapidSpell.LanguageType.ENGLISH;
			RapidSpell_RapidSpellChecker.LookIntoHyphenatedText = true;
			RapidSpell_RapidSpellChecker.ShareDictionary = false;
			RapidSpell_RapidSpellChecker.SuggestSplitWords = true;
			RapidSpell_RapidSpellChecker.userDictionary = null;
			RapidSpell_RapidSpellChecker.V2Parser = true;
			RapidSpell_RapidSpellChecker.WarnDuplicates = true;
			this.rapidSpell.RapidSpellChecker = RapidSpell_RapidSpellChecker;
			this.rapidSpell.SeparateHyphenWords = false;
			this.rapidSpell.ShowAddMenuOption = true;
			this.rapidSpell.ShowSuggestionsContextMenu = true;
			this.rapidSpell.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.HashingSuggestions;
			this.rapidSpell.SuggestSplitWords = true;
			this.rapidSpell.TextComponent = null;
			this.rapidSpell.UnderlineColor = System.Drawing.Color.Red;
			this.rapidSpell.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.Wavy;
			this.rapidSpell.UserDictionaryFile = null;
			this.rapidSpell.V2Parser = true;
			// 
			// Code
			// 
			this.Code.BackColor = System.Drawing.Color.Transparent;
			this.Code.Disabled = false;
			this.Code.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Code.IsDesigning = false;
			this.Code.Location = new System.Drawing.Point(453, 7);
			this.Code.Multiline = false;
			this.Code.Name = "Code";
			this.Code.Size = new System.Drawing.Size(224, 27);
			this.Code.TabIndex = 2;
			// 
			// SubTitle
			// 
			this.SubTitle.BackColor = System.Drawing.Color.Transparent;
			this.SubTitle.Disabled = false;
			this.SubTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SubTitle.IsDesigning = false;
			this.SubTitle.Location = new System.Drawing.Point(81, 41);
			this.SubTitle.Multiline = false;
			this.SubTitle.Name = "SubTitle";
			this.SubTitle.Size = new System.Drawing.Size(268, 27);
			this.SubTitle.TabIndex = 1;
			// 
			// Status_Label
			// 
			this.Status_Label.AutoSize = true;
			this.Status_Label.BackColor = System.Drawing.Color.Transparent;
			this.Status_Label.Location = new System.Drawing.Point(378, 47);
			this.Status_Label.Name = "Status_Label";
			this.Status_Label.Size = new System.Drawing.Size(48, 13);
			this.Status_Label.TabIndex = 107;
			this.Status_Label.Text = "Status:";
			// 
			// Status
			// 
			this.Status.AllowBrowsing = true;
			this.Status.AllowEditing = true;
			this.Status.BackColor = System.Drawing.Color.Transparent;
			this.Status.Disabled = false;
			this.Status.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Status.IsDesigning = false;
			this.Status.Location = new System.Drawing.Point(453, 41);
			this.Status.Name = "Status";
			this.Status.ReadOnly = true;
			this.Status.Size = new System.Drawing.Size(223, 27);
			this.Status.TabIndex = 3;
			// 
			// Title
			// 
			this.Title.BackColor = System.Drawing.Color.Transparent;
			this.Title.Disabled = false;
			this.Title.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Title.IsDesigning = false;
			this.Title.Location = new System.Drawing.Point(81, 8);
			this.Title.Multiline = false;
			this.Title.Name = "Title";
			this.Title.Size = new System.Drawing.Size(268, 27);
			this.Title.TabIndex = 0;
			this.Title.OnTextChangedEvent += new LE.TextBoxControl.OnTextChangedDelegate(this.Title_OnTextChangedEvent);
			// 
			// Code_Label
			// 
			this.Code_Label.AutoSize = true;
			this.Code_Label.BackColor = System.Drawing.Color.Transparent;
			this.Code_Label.Location = new System.Drawing.Point(378, 13);
			this.Code_Label.Name = "Code_Label";
			this.Code_Label.Size = new System.Drawing.Size(42, 13);
			this.Code_Label.TabIndex = 106;
			this.Code_Label.Text = "Code:";
			// 
			// SubTitle_Label
			// 
			this.SubTitle_Label.AutoSize = true;
			this.SubTitle_Label.BackColor = System.Drawing.Color.Transparent;
			this.SubTitle_Label.Location = new System.Drawing.Point(16, 47);
			this.SubTitle_Label.Name = "SubTitle_Label";
			this.SubTitle_Label.Size = new System.Drawing.Size(63, 13);
			this.SubTitle_Label.TabIndex = 104;
			this.SubTitle_Label.Text = "Sub-Title:";
			// 
			// Title_Label
			// 
			this.Title_Label.AutoSize = true;
			this.Title_Label.BackColor = System.Drawing.Color.Transparent;
			this.Title_Label.Location = new System.Drawing.Point(16, 13);
			this.Title_Label.Name = "Title_Label";
			this.Title_Label.Size = new System.Drawing.Size(36, 13);
			this.Title_Label.TabIndex = 103;
			this.Title_Label.Text = "Title:";
			// 
			// uiCommandManager
			// 
			this.uiCommandManager.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
			this.uiCommandManager.AlwaysShowFullMenus = true;
			this.uiCommandManager.BottomRebar = this.BottomRebar1;
			Janus.Windows.UI.CommandBars.UICommandCategory RESOURCE_FIX = new Janus.Windows.UI.CommandBars.UICommandCategory();
			RESOURCE_FIX.CategoryName = "Edit";
			Janus.Windows.UI.CommandBars.UICommandCategory RESOURCE_FIX_01 = new Janus.Windows.UI.CommandBars.UICommandCategory();
			RESOURCE_FIX_01.CategoryName = "Format";
			this.uiCommandManager.Categories.AddRange(new Janus.Windows.UI.CommandBars.UICommandCategory[] {
																												RESOURCE_FIX,
																												RESOURCE_FIX_01});
			this.uiCommandManager.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
																										   this.menu,
																										   this.toolbar});
			this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
																									 this.File,
																									 this.Edit,
																									 this.Tools,
																									 this.New,
																									 this.Back,
																									 this.Forward,
																									 this.Print,
																									 this.UpdateFromWeb,
																									 this.Remove,
																									 this.SaveAndClose,
																									 this.CheckIn,
																									 this.CheckOut,
																									 this.Design,
																									 this.Contents2,
																									 this.Help,
																									 this.ItemHelp,
																									 this.Expander,
																									 this.Extended,
																									 this.Copy,
																									 this.Loans2,
																									 this.welsatro});
			this.uiCommandManager.ContainerControl = this;
			this.uiCommandManager.DaysForInfrequency = 5;
			this.uiCommandManager.Id = new System.Guid("a0d1c56d-7ede-49e6-876e-5cfbadb0f1bc");
			this.uiCommandManager.ImageList = this.smallImageList;
			this.uiCommandManager.LeftRebar = this.LeftRebar1;
			this.uiCommandManager.RightRebar = this.RightRebar1;
			this.uiCommandManager.ShowAddRemoveButton = Janus.Windows.UI.InheritableBoolean.False;
			this.uiCommandManager.ShowCustomizeButton = Janus.Windows.UI.InheritableBoolean.False;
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
			// menu
			// 
			this.menu.CommandBarType = Janus.Windows.UI.CommandBars.CommandBarType.MenuBar;
			this.menu.CommandManager = this.uiCommandManager;
			this.menu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
																						 this.File1,
																						 this.Edit1,
																						 this.Tools1,
																						 this.Help1});
			this.menu.Key = "menu";
			this.menu.Location = new System.Drawing.Point(0, 0);
			this.menu.Name = "menu";
			this.menu.RowIndex = 0;
			this.menu.Size = new System.Drawing.Size(689, 26);
			this.menu.Text = "menu";
			// 
			// File1
			// 
			this.File1.Key = "File";
			this.File1.Name = "File1";
			// 
			// Edit1
			// 
			this.Edit1.Key = "Edit";
			this.Edit1.Name = "Edit1";
			// 
			// Tools1
			// 
			this.Tools1.Key = "Tools";
			this.Tools1.Name = "Tools1";
			// 
			// Help1
			// 
			this.Help1.Alignment = Janus.Windows.UI.CommandBars.CommandAlignment.Right;
			this.Help1.Key = "Help";
			this.Help1.Name = "Help1";
			// 
			// toolbar
			// 
			this.toolbar.CommandManager = this.uiCommandManager;
			this.toolbar.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
																							this.SaveAndClose2,
																							this.New2,
																							this.Separator6,
																							this.Print2,
																							this.Separator7,
																							this.Design2,
																							this.Separator8,
																							this.Back2,
																							this.Forward2,
																							this.Separator9,
																							this.CheckOut2,
																							this.CheckIn2,
																							this.Separator10,
																							this.UpdateFromWeb2,
																							this.Separator12,
																							this.welsatro1,
																							this.Expander1});
			this.toolbar.FullRow = true;
			this.toolbar.Key = "toolbar";
			this.toolbar.Location = new System.Drawing.Point(0, 26);
			this.toolbar.Name = "toolbar";
			this.toolbar.RowIndex = 1;
			this.toolbar.Size = new System.Drawing.Size(689, 28);
			this.toolbar.Text = "toolbar";
			// 
			// SaveAndClose2
			// 
			this.SaveAndClose2.ImageIndex = 1;
			this.SaveAndClose2.Key = "SaveAndClose";
			this.SaveAndClose2.Name = "SaveAndClose2";
			// 
			// New2
			// 
			this.New2.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
			this.New2.Key = "New";
			this.New2.Name = "New2";
			// 
			// Separator6
			// 
			this.Separator6.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator6.Key = "Separator";
			this.Separator6.Name = "Separator6";
			// 
			// Print2
			// 
			this.Print2.Key = "Print";
			this.Print2.Name = "Print2";
			// 
			// Separator7
			// 
			this.Separator7.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator7.Key = "Separator";
			this.Separator7.Name = "Separator7";
			// 
			// Design2
			// 
			this.Design2.Key = "Design";
			this.Design2.Name = "Design2";
			// 
			// Separator8
			// 
			this.Separator8.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator8.Key = "Separator";
			this.Separator8.Name = "Separator8";
			// 
			// Back2
			// 
			this.Back2.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
			this.Back2.Key = "Back";
			this.Back2.Name = "Back2";
			// 
			// Forward2
			// 
			this.Forward2.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
			this.Forward2.Key = "Forward";
			this.Forward2.Name = "Forward2";
			// 
			// Separator9
			// 
			this.Separator9.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator9.Key = "Separator";
			this.Separator9.Name = "Separator9";
			// 
			// CheckOut2
			// 
			this.CheckOut2.Key = "CheckOut";
			this.CheckOut2.Name = "CheckOut2";
			// 
			// CheckIn2
			// 
			this.CheckIn2.Key = "CheckIn";
			this.CheckIn2.Name = "CheckIn2";
			// 
			// Separator10
			// 
			this.Separator10.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator10.Key = "Separator";
			this.Separator10.Name = "Separator10";
			// 
			// UpdateFromWeb2
			// 
			this.UpdateFromWeb2.ImageIndex = 16;
			this.UpdateFromWeb2.Key = "UpdateFromWeb";
			this.UpdateFromWeb2.Name = "UpdateFromWeb2";
			// 
			// Separator12
			// 
			this.Separator12.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator12.Key = "Separator";
			this.Separator12.Name = "Separator12";
			// 
			// welsatro1
			// 
			this.welsatro1.Key = "welsatro";
			this.welsatro1.Name = "welsatro1";
			this.welsatro1.ToolTipText = "Open item in Welsatro";
			this.welsatro1.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.welsatro1_Click);
			// 
			// Expander1
			// 
			this.Expander1.Key = "Expander";
			this.Expander1.Name = "Expander1";
			this.Expander1.TextAlignment = Janus.Windows.UI.CommandBars.ContentAlignment.MiddleRight;
			// 
			// File
			// 
			this.File.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
																						 this.New1,
																						 this.Separator1,
																						 this.Back1,
																						 this.Forward1,
																						 this.Separator2,
																						 this.Print1,
																						 this.Separator3,
																						 this.UpdateFromWeb1,
																						 this.Separator4,
																						 this.Remove1,
																						 this.Separator5,
																						 this.SaveAndClose1});
			this.File.Key = "File";
			this.File.Name = "File";
			this.File.Text = "File";
			// 
			// New1
			// 
			this.New1.Key = "New";
			this.New1.Name = "New1";
			// 
			// Separator1
			// 
			this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator1.Key = "Separator";
			this.Separator1.Name = "Separator1";
			// 
			// Back1
			// 
			this.Back1.Key = "Back";
			this.Back1.Name = "Back1";
			// 
			// Forward1
			// 
			this.Forward1.Key = "Forward";
			this.Forward1.Name = "Forward1";
			// 
			// Separator2
			// 
			this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator2.Key = "Separator";
			this.Separator2.Name = "Separator2";
			// 
			// Print1
			// 
			this.Print1.Key = "Print";
			this.Print1.Name = "Print1";
			// 
			// Separator3
			// 
			this.Separator3.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator3.Key = "Separator";
			this.Separator3.Name = "Separator3";
			// 
			// UpdateFromWeb1
			// 
			this.UpdateFromWeb1.Key = "UpdateFromWeb";
			this.UpdateFromWeb1.Name = "UpdateFromWeb1";
			// 
			// Separator4
			// 
			this.Separator4.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator4.Key = "Separator";
			this.Separator4.Name = "Separator4";
			// 
			// Remove1
			// 
			this.Remove1.Key = "Remove";
			this.Remove1.Name = "Remove1";
			// 
			// Separator5
			// 
			this.Separator5.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator5.Key = "Separator";
			this.Separator5.Name = "Separator5";
			// 
			// SaveAndClose1
			// 
			this.SaveAndClose1.Key = "SaveAndClose";
			this.SaveAndClose1.Name = "SaveAndClose1";
			// 
			// Edit
			// 
			this.Edit.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
																						 this.CheckOut1,
																						 this.CheckIn1,
																						 this.Separator11,
																						 this.Loans1,
																						 this.Separator15,
																						 this.Contents1});
			this.Edit.Key = "Edit";
			this.Edit.Name = "Edit";
			this.Edit.Text = "Edit";
			// 
			// CheckOut1
			// 
			this.CheckOut1.Key = "CheckOut";
			this.CheckOut1.Name = "CheckOut1";
			// 
			// CheckIn1
			// 
			this.CheckIn1.Key = "CheckIn";
			this.CheckIn1.Name = "CheckIn1";
			// 
			// Separator11
			// 
			this.Separator11.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator11.Key = "Separator";
			this.Separator11.Name = "Separator11";
			// 
			// Loans1
			// 
			this.Loans1.Key = "Loans";
			this.Loans1.Name = "Loans1";
			this.Loans1.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Loans1_Click);
			// 
			// Separator15
			// 
			this.Separator15.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator15.Key = "Separator";
			this.Separator15.Name = "Separator15";
			// 
			// Contents1
			// 
			this.Contents1.Key = "Contents";
			this.Contents1.Name = "Contents1";
			this.Contents1.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Contents1_Click);
			// 
			// Tools
			// 
			this.Tools.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
																						  this.Design1,
																						  this.Separator13,
																						  this.Copy1,
																						  this.Separator14,
																						  this.Extended1});
			this.Tools.Key = "Tools";
			this.Tools.Name = "Tools";
			this.Tools.Text = "Tools";
			// 
			// Design1
			// 
			this.Design1.Key = "Design";
			this.Design1.Name = "Design1";
			// 
			// Separator13
			// 
			this.Separator13.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator13.Key = "Separator";
			this.Separator13.Name = "Separator13";
			// 
			// Copy1
			// 
			this.Copy1.Key = "Copy";
			this.Copy1.Name = "Copy1";
			this.Copy1.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Copy1_Click);
			// 
			// Separator14
			// 
			this.Separator14.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator14.Key = "Separator";
			this.Separator14.Name = "Separator14";
			// 
			// Extended1
			// 
			this.Extended1.Key = "Extended";
			this.Extended1.Name = "Extended1";
			// 
			// New
			// 
			this.New.ImageIndex = 11;
			this.New.Key = "New";
			this.New.Name = "New";
			this.New.Text = "New";
			this.New.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.New_Click);
			// 
			// Back
			// 
			this.Back.ImageIndex = 7;
			this.Back.Key = "Back";
			this.Back.Name = "Back";
			this.Back.Text = "Back";
			this.Back.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Back_Click);
			// 
			// Forward
			// 
			this.Forward.ImageIndex = 9;
			this.Forward.Key = "Forward";
			this.Forward.Name = "Forward";
			this.Forward.Text = "Forward";
			this.Forward.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Forward_Click);
			// 
			// Print
			// 
			this.Print.ImageIndex = 3;
			this.Print.Key = "Print";
			this.Print.Name = "Print";
			this.Print.Text = "Print";
			this.Print.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Print_Click);
			// 
			// UpdateFromWeb
			// 
			this.UpdateFromWeb.Key = "UpdateFromWeb";
			this.UpdateFromWeb.Name = "UpdateFromWeb";
			this.UpdateFromWeb.Text = "Web Update";
			this.UpdateFromWeb.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.UpdateFromWeb_Click);
			// 
			// Remove
			// 
			this.Remove.ImageIndex = 5;
			this.Remove.Key = "Remove";
			this.Remove.Name = "Remove";
			this.Remove.Text = "Remove";
			this.Remove.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Remove_Click);
			// 
			// SaveAndClose
			// 
			this.SaveAndClose.Key = "SaveAndClose";
			this.SaveAndClose.Name = "SaveAndClose";
			this.SaveAndClose.Text = "Close";
			this.SaveAndClose.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.SaveAndClose_Click);
			// 
			// CheckIn
			// 
			this.CheckIn.ImageIndex = 15;
			this.CheckIn.Key = "CheckIn";
			this.CheckIn.Name = "CheckIn";
			this.CheckIn.Text = "Check In";
			this.CheckIn.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.CheckIn_Click);
			// 
			// CheckOut
			// 
			this.CheckOut.ImageIndex = 14;
			this.CheckOut.Key = "CheckOut";
			this.CheckOut.Name = "CheckOut";
			this.CheckOut.Text = "Check Out";
			this.CheckOut.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.CheckOut_Click);
			// 
			// Design
			// 
			this.Design.Checked = Janus.Windows.UI.InheritableBoolean.False;
			this.Design.CommandType = Janus.Windows.UI.CommandBars.CommandType.ToggleButton;
			this.Design.ImageIndex = 12;
			this.Design.Key = "Design";
			this.Design.Name = "Design";
			this.Design.Text = "Design";
			this.Design.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Design_Click);
			// 
			// Contents2
			// 
			this.Contents2.Key = "Contents";
			this.Contents2.Name = "Contents2";
			this.Contents2.Text = "Contents";
			// 
			// Help
			// 
			this.Help.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
																						 this.ItemHelp1});
			this.Help.Key = "Help";
			this.Help.Name = "Help";
			this.Help.Text = "Help";
			// 
			// ItemHelp1
			// 
			this.ItemHelp1.Key = "ItemHelp";
			this.ItemHelp1.Name = "ItemHelp1";
			// 
			// ItemHelp
			// 
			this.ItemHelp.Key = "ItemHelp";
			this.ItemHelp.Name = "ItemHelp";
			this.ItemHelp.Text = "Item Help";
			this.ItemHelp.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.ItemHelp_Click);
			// 
			// Expander
			// 
			this.Expander.Checked = Janus.Windows.UI.InheritableBoolean.False;
			this.Expander.CommandType = Janus.Windows.UI.CommandBars.CommandType.ToggleButton;
			this.Expander.ImageAlignment = Janus.Windows.UI.CommandBars.ContentAlignment.MiddleLeft;
			this.Expander.ImageIndex = 17;
			this.Expander.Key = "Expander";
			this.Expander.Name = "Expander";
			this.Expander.Text = "More";
			this.Expander.TextImageRelation = Janus.Windows.UI.CommandBars.TextImageRelation.TextBeforeImage;
			this.Expander.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Expander_Click);
			// 
			// Extended
			// 
			this.Extended.CommandType = Janus.Windows.UI.CommandBars.CommandType.ToggleButton;
			this.Extended.Key = "Extended";
			this.Extended.Name = "Extended";
			this.Extended.Text = "Extended";
			this.Extended.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Expander_Click);
			// 
			// Copy
			// 
			this.Copy.Key = "Copy";
			this.Copy.Name = "Copy";
			this.Copy.Text = "Copy";
			// 
			// Loans2
			// 
			this.Loans2.Key = "Loans";
			this.Loans2.Name = "Loans2";
			this.Loans2.Text = "List of Loans";
			// 
			// welsatro
			// 
			this.welsatro.Enabled = Janus.Windows.UI.InheritableBoolean.False;
			this.welsatro.ImageIndex = 18;
			this.welsatro.Key = "welsatro";
			this.welsatro.Name = "welsatro";
			this.welsatro.Visible = Janus.Windows.UI.InheritableBoolean.False;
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
			this.TopRebar1.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
																									this.menu,
																									this.toolbar});
			this.TopRebar1.CommandManager = this.uiCommandManager;
			this.TopRebar1.Controls.Add(this.menu);
			this.TopRebar1.Controls.Add(this.toolbar);
			this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopRebar1.Location = new System.Drawing.Point(0, 0);
			this.TopRebar1.Name = "TopRebar1";
			this.TopRebar1.Size = new System.Drawing.Size(689, 54);
			// 
			// fixedFieldsExplorerBar
			// 
			this.fixedFieldsExplorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(251)), ((System.Byte)(248)));
			this.fixedFieldsExplorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(237)), ((System.Byte)(223)));
			this.fixedFieldsExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
			this.fixedFieldsExplorerBar.BackgroundFormatStyle.BlendGradient = ((System.Single)(0));
			this.fixedFieldsExplorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.None;
			this.fixedFieldsExplorerBar.Controls.Add(this.Code);
			this.fixedFieldsExplorerBar.Controls.Add(this.SubTitle);
			this.fixedFieldsExplorerBar.Controls.Add(this.Status_Label);
			this.fixedFieldsExplorerBar.Controls.Add(this.Status);
			this.fixedFieldsExplorerBar.Controls.Add(this.Title);
			this.fixedFieldsExplorerBar.Controls.Add(this.Code_Label);
			this.fixedFieldsExplorerBar.Controls.Add(this.SubTitle_Label);
			this.fixedFieldsExplorerBar.Controls.Add(this.Title_Label);
			this.fixedFieldsExplorerBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.fixedFieldsExplorerBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fixedFieldsExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
			this.fixedFieldsExplorerBar.Location = new System.Drawing.Point(0, 54);
			this.fixedFieldsExplorerBar.Name = "fixedFieldsExplorerBar";
			this.fixedFieldsExplorerBar.Size = new System.Drawing.Size(639, 74);
			this.fixedFieldsExplorerBar.TabIndex = 10;
			this.fixedFieldsExplorerBar.Text = "explorerBar";
			this.fixedFieldsExplorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
			// 
			// infoPanel
			// 
			this.infoPanel.BackColor = System.Drawing.SystemColors.Info;
			this.infoPanel.Controls.Add(this.label2);
			this.infoPanel.Controls.Add(this.label1);
			this.infoPanel.Controls.Add(this.pictureBox1);
			this.infoPanel.Controls.Add(this.label3);
			this.infoPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.infoPanel.Location = new System.Drawing.Point(0, 128);
			this.infoPanel.Name = "infoPanel";
			this.infoPanel.Size = new System.Drawing.Size(639, 25);
			this.infoPanel.TabIndex = 12;
			this.infoPanel.Visible = false;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label2.Location = new System.Drawing.Point(0, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(639, 1);
			this.label2.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(639, 1);
			this.label1.TabIndex = 4;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(10, 6);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(14, 14);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(32, 6);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(554, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = TEXT_DUPLICATEITEM;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.Classification);
			this.tabControl.Controls.Add(this.Description);
			this.tabControl.Controls.Add(this.Publication);
			this.tabControl.Controls.Add(this.Valuation);
			this.tabControl.Controls.Add(this.Content);
			this.tabControl.Controls.Add(this.Rating);
			this.tabControl.Controls.Add(this.Library);
			this.tabControl.Controls.Add(this.Document);
			this.tabControl.Controls.Add(this.Extra);
			this.tabControl.Controls.Add(this.Note);
			this.tabControl.Controls.Add(this.User);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 153);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(639, 408);
			this.tabControl.TabIndex = 13;
			this.tabControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
			this.tabControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
			this.tabControl.Click += new System.EventHandler(this.EditorFieldClear);
			this.tabControl.DragEnter += new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
			this.tabControl.DragDrop += new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
			// 
			// Classification
			// 
			this.Classification.AllowDrop = true;
			this.Classification.Controls.Add(this.FreeDbID_Label);
			this.Classification.Controls.Add(this.FreeDbID);
			this.Classification.Controls.Add(this.CatalogNo);
			this.Classification.Controls.Add(this.LCC);
			this.Classification.Controls.Add(this.LCC_Label);
			this.Classification.Controls.Add(this.Keywords);
			this.Classification.Controls.Add(this.Keywords_Label);
			this.Classification.Controls.Add(this.Pictures);
			this.Classification.Controls.Add(this.Summary);
			this.Classification.Controls.Add(this.DiscNo);
			this.Classification.Controls.Add(this.Dewey);
			this.Classification.Controls.Add(this.NameOfSeries);
			this.Classification.Controls.Add(this.Barcode);
			this.Classification.Controls.Add(this.discInSeries_Label);
			this.Classification.Controls.Add(this.Summary_Label);
			this.Classification.Controls.Add(this.DiscNo_Label);
			this.Classification.Controls.Add(this.NameOfSeries_Label);
			this.Classification.Controls.Add(this.Dewey_Label);
			this.Classification.Controls.Add(this.CatalogNo_Label);
			this.Classification.Controls.Add(this.Barcode_Label);
			this.Classification.Controls.Add(this.Categories);
			this.Classification.Controls.Add(this.Artists);
			this.Classification.Location = new System.Drawing.Point(4, 22);
			this.Classification.Name = "Classification";
			this.Classification.Size = new System.Drawing.Size(631, 382);
			this.Classification.TabIndex = 0;
			this.Classification.Text = "Classification";
			this.Classification.UseVisualStyleBackColor = true;
			this.Classification.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
			this.Classification.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
			this.Classification.Click += new System.EventHandler(this.EditorFieldClear);
			this.Classification.DragEnter += new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
			this.Classification.DragDrop += new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
			// 
			// FreeDbID_Label
			// 
			this.FreeDbID_Label.BackColor = System.Drawing.Color.Transparent;
			this.FreeDbID_Label.Location = new System.Drawing.Point(118, 77);
			this.FreeDbID_Label.Name = "FreeDbID_Label";
			this.FreeDbID_Label.Size = new System.Drawing.Size(60, 26);
			this.FreeDbID_Label.TabIndex = 120;
			this.FreeDbID_Label.Text = "FreeDb ID:";
			// 
			// FreeDbID
			// 
			this.FreeDbID.BackColor = System.Drawing.Color.Transparent;
			this.FreeDbID.Disabled = false;
			this.FreeDbID.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FreeDbID.IsDesigning = false;
			this.FreeDbID.Location = new System.Drawing.Point(178, 77);
			this.FreeDbID.Name = "FreeDbID";
			this.FreeDbID.ReadOnly = false;
			this.FreeDbID.Size = new System.Drawing.Size(164, 27);
			this.FreeDbID.TabIndex = 3;
			// 
			// CatalogNo
			// 
			this.CatalogNo.AllowBrowsing = false;
			this.CatalogNo.AllowEditing = false;
			this.CatalogNo.BackColor = System.Drawing.Color.Transparent;
			this.CatalogNo.Disabled = false;
			this.CatalogNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.CatalogNo.IsDesigning = false;
			this.CatalogNo.Location = new System.Drawing.Point(178, 45);
			this.CatalogNo.Name = "CatalogNo";
			this.CatalogNo.ReadOnly = false;
			this.CatalogNo.Size = new System.Drawing.Size(163, 27);
			this.CatalogNo.TabIndex = 2;
			// 
			// LCC
			// 
			this.LCC.BackColor = System.Drawing.Color.Transparent;
			this.LCC.Disabled = false;
			this.LCC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LCC.IsDesigning = false;
			this.LCC.Location = new System.Drawing.Point(552, 341);
			this.LCC.Multiline = false;
			this.LCC.Name = "LCC";
			this.LCC.Size = new System.Drawing.Size(116, 27);
			this.LCC.TabIndex = 11;
			// 
			// LCC_Label
			// 
			this.LCC_Label.AutoSize = true;
			this.LCC_Label.BackColor = System.Drawing.Color.Transparent;
			this.LCC_Label.Location = new System.Drawing.Point(510, 347);
			this.LCC_Label.Name = "LCC_Label";
			this.LCC_Label.Size = new System.Drawing.Size(36, 13);
			this.LCC_Label.TabIndex = 118;
			this.LCC_Label.Text = "LCC:";
			// 
			// Keywords
			// 
			this.Keywords.AllowBrowsing = true;
			this.Keywords.AllowEditing = false;
			this.Keywords.BackColor = System.Drawing.Color.Transparent;
			this.Keywords.Disabled = false;
			this.Keywords.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Keywords.IsDesigning = false;
			this.Keywords.Location = new System.Drawing.Point(86, 341);
			this.Keywords.Name = "Keywords";
			this.Keywords.ReadOnly = true;
			this.Keywords.Size = new System.Drawing.Size(256, 27);
			this.Keywords.TabIndex = 7;
			// 
			// Keywords_Label
			// 
			this.Keywords_Label.AutoSize = true;
			this.Keywords_Label.BackColor = System.Drawing.Color.Transparent;
			this.Keywords_Label.Location = new System.Drawing.Point(16, 347);
			this.Keywords_Label.Name = "Keywords_Label";
			this.Keywords_Label.Size = new System.Drawing.Size(68, 13);
			this.Keywords_Label.TabIndex = 117;
			this.Keywords_Label.Text = "Keywords:";
			// 
			// Pictures
			// 
			this.Pictures.BackColor = System.Drawing.Color.Transparent;
			this.Pictures.Disabled = false;
			this.Pictures.DocumentType = LE.DocumentLink.DocumentTypes.Artist;
			this.Pictures.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Pictures.IsDesigning = false;
			this.Pictures.IsModified = false;
			this.Pictures.Location = new System.Drawing.Point(11, 13);
			this.Pictures.Name = "Pictures";
			this.Pictures.Size = new System.Drawing.Size(97, 118);
			this.Pictures.TabIndex = 0;
			// 
			// Summary
			// 
			this.Summary.BackColor = System.Drawing.Color.Transparent;
			this.Summary.Disabled = false;
			this.Summary.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Summary.IsDesigning = false;
			this.Summary.Location = new System.Drawing.Point(13, 197);
			this.Summary.Multiline = true;
			this.Summary.Name = "Summary";
			this.Summary.Size = new System.Drawing.Size(329, 141);
			this.Summary.TabIndex = 6;
			// 
			// DiscNo
			// 
			this.DiscNo.BackColor = System.Drawing.Color.Transparent;
			this.DiscNo.Disabled = false;
			this.DiscNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DiscNo.Format = Janus.Windows.GridEX.NumericEditValueType.WholeFormat;
			this.DiscNo.IsDesigning = false;
			this.DiscNo.Location = new System.Drawing.Point(178, 108);
			this.DiscNo.Name = "DiscNo";
			this.DiscNo.Size = new System.Drawing.Size(31, 27);
			this.DiscNo.TabIndex = 4;
			// 
			// Dewey
			// 
			this.Dewey.BackColor = System.Drawing.Color.Transparent;
			this.Dewey.Disabled = false;
			this.Dewey.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Dewey.IsDesigning = false;
			this.Dewey.Location = new System.Drawing.Point(418, 341);
			this.Dewey.Multiline = false;
			this.Dewey.Name = "Dewey";
			this.Dewey.Size = new System.Drawing.Size(71, 27);
			this.Dewey.TabIndex = 10;
			// 
			// NameOfSeries
			// 
			this.NameOfSeries.AllowBrowsing = true;
			this.NameOfSeries.AllowEditing = true;
			this.NameOfSeries.BackColor = System.Drawing.Color.Transparent;
			this.NameOfSeries.Disabled = false;
			this.NameOfSeries.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.NameOfSeries.IsDesigning = false;
			this.NameOfSeries.Location = new System.Drawing.Point(114, 140);
			this.NameOfSeries.Name = "NameOfSeries";
			this.NameOfSeries.ReadOnly = true;
			this.NameOfSeries.Size = new System.Drawing.Size(227, 27);
			this.NameOfSeries.TabIndex = 5;
			// 
			// Barcode
			// 
			this.Barcode.BackColor = System.Drawing.Color.Transparent;
			this.Barcode.Disabled = false;
			this.Barcode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Barcode.IsDesigning = false;
			this.Barcode.Location = new System.Drawing.Point(178, 15);
			this.Barcode.Multiline = false;
			this.Barcode.Name = "Barcode";
			this.Barcode.Size = new System.Drawing.Size(164, 27);
			this.Barcode.TabIndex = 1;
			// 
			// discInSeries_Label
			// 
			this.discInSeries_Label.AutoSize = true;
			this.discInSeries_Label.BackColor = System.Drawing.Color.Transparent;
			this.discInSeries_Label.Location = new System.Drawing.Point(215, 115);
			this.discInSeries_Label.Name = "discInSeries_Label";
			this.discInSeries_Label.Size = new System.Drawing.Size(33, 13);
			this.discInSeries_Label.TabIndex = 116;
			this.discInSeries_Label.Text = "of x.";
			// 
			// Summary_Label
			// 
			this.Summary_Label.AutoSize = true;
			this.Summary_Label.BackColor = System.Drawing.Color.Transparent;
			this.Summary_Label.Location = new System.Drawing.Point(16, 181);
			this.Summary_Label.Name = "Summary_Label";
			this.Summary_Label.Size = new System.Drawing.Size(68, 13);
			this.Summary_Label.TabIndex = 113;
			this.Summary_Label.Text = "Summary:";
			// 
			// DiscNo_Label
			// 
			this.DiscNo_Label.AutoSize = true;
			this.DiscNo_Label.BackColor = System.Drawing.Color.Transparent;
			this.DiscNo_Label.Location = new System.Drawing.Point(117, 114);
			this.DiscNo_Label.Name = "DiscNo_Label";
			this.DiscNo_Label.Size = new System.Drawing.Size(59, 13);
			this.DiscNo_Label.TabIndex = 111;
			this.DiscNo_Label.Text = "Disc No.:";
			// 
			// NameOfSeries_Label
			// 
			this.NameOfSeries_Label.AutoSize = true;
			this.NameOfSeries_Label.BackColor = System.Drawing.Color.Transparent;
			this.NameOfSeries_Label.Location = new System.Drawing.Point(16, 147);
			this.NameOfSeries_Label.Name = "NameOfSeries_Label";
			this.NameOfSeries_Label.Size = new System.Drawing.Size(88, 13);
			this.NameOfSeries_Label.TabIndex = 109;
			this.NameOfSeries_Label.Text = "Part of series:";
			// 
			// Dewey_Label
			// 
			this.Dewey_Label.AutoSize = true;
			this.Dewey_Label.BackColor = System.Drawing.Color.Transparent;
			this.Dewey_Label.Location = new System.Drawing.Point(362, 347);
			this.Dewey_Label.Name = "Dewey_Label";
			this.Dewey_Label.Size = new System.Drawing.Size(51, 13);
			this.Dewey_Label.TabIndex = 22;
			this.Dewey_Label.Text = "Dewey:";
			// 
			// CatalogNo_Label
			// 
			this.CatalogNo_Label.BackColor = System.Drawing.Color.Transparent;
			this.CatalogNo_Label.Location = new System.Drawing.Point(117, 46);
			this.CatalogNo_Label.Name = "CatalogNo_Label";
			this.CatalogNo_Label.Size = new System.Drawing.Size(60, 26);
			this.CatalogNo_Label.TabIndex = 18;
			this.CatalogNo_Label.Text = "Catalog No.:";
			// 
			// Barcode_Label
			// 
			this.Barcode_Label.AutoSize = true;
			this.Barcode_Label.BackColor = System.Drawing.Color.Transparent;
			this.Barcode_Label.Location = new System.Drawing.Point(117, 21);
			this.Barcode_Label.Name = "Barcode_Label";
			this.Barcode_Label.Size = new System.Drawing.Size(59, 13);
			this.Barcode_Label.TabIndex = 17;
			this.Barcode_Label.Text = "Barcode:";
			// 
			// Categories
			// 
			this.Categories.BackColor = System.Drawing.Color.Transparent;
			this.Categories.Disabled = false;
			this.Categories.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Categories.IsDesigning = false;
			this.Categories.Location = new System.Drawing.Point(363, 197);
			this.Categories.Name = "Categories";
			this.Categories.Size = new System.Drawing.Size(304, 139);
			this.Categories.TabIndex = 9;
			// 
			// Artists
			// 
			this.Artists.BackColor = System.Drawing.Color.Transparent;
			this.Artists.Disabled = false;
			this.Artists.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Artists.IsDesigning = false;
			this.Artists.Location = new System.Drawing.Point(364, 15);
			this.Artists.Name = "Artists";
			this.Artists.ShowBrowseButton = false;
			this.Artists.ShowExpanded = false;
			this.Artists.Size = new System.Drawing.Size(302, 176);
			this.Artists.TabIndex = 8;
			// 
			// Description
			// 
			this.Description.AllowDrop = true;
			this.Description.Controls.Add(this.IsRemastered);
			this.Description.Controls.Add(this.IsRemastered_Label);
			this.Description.Controls.Add(this.IsSoundtrack);
			this.Description.Controls.Add(this.IsSoundtrack_Label);
			this.Description.Controls.Add(this.IsPromo);
			this.Description.Controls.Add(this.IsPromo_Label);
			this.Description.Controls.Add(this.IsLive);
			this.Description.Controls.Add(this.IsLive_Label);
			this.Description.Controls.Add(this.IsInstrumental);
			this.Description.Controls.Add(this.IsInstrumental_Label);
			this.Description.Controls.Add(this.IsDemo);
			this.Description.Controls.Add(this.IsDemo_Label);
			this.Description.Controls.Add(this.IsCompilation);
			this.Description.Controls.Add(this.IsCompilation_Label);
			this.Description.Controls.Add(this.IsBootleg);
			this.Description.Controls.Add(this.IsBootleg_Label);
			this.Description.Controls.Add(this.AudioTracks);
			this.Description.Controls.Add(this.Venue_Label);
			this.Description.Controls.Add(this.Venue);
			this.Description.Controls.Add(this.Studio_Label);
			this.Description.Controls.Add(this.Studio);
			this.Description.Controls.Add(this.NoOfFiles);
			this.Description.Controls.Add(this.IsElectronicFile);
			this.Description.Controls.Add(this.IsAutographed);
			this.Description.Controls.Add(this.IsCollectable);
			this.Description.Controls.Add(this.DepthOfItem);
			this.Description.Controls.Add(this.WidthOfItem);
			this.Description.Controls.Add(this.HeightOfItem);
			this.Description.Controls.Add(this.RunningTime);
			this.Description.Controls.Add(this.NoOfFiles_Label);
			this.Description.Controls.Add(this.FileFormat_Label);
			this.Description.Controls.Add(this.FileFormat);
			this.Description.Controls.Add(this.CaseType_Label);
			this.Description.Controls.Add(this.CaseType);
			this.Description.Controls.Add(this.RunningTime_Label);
			this.Description.Controls.Add(this.IsAutographed_Label);
			this.Description.Controls.Add(this.Tour_Label);
			this.Description.Controls.Add(this.Tour);
			this.Description.Controls.Add(this.Format_Label);
			this.Description.Controls.Add(this.Format);
			this.Description.Controls.Add(this.ElectronicFilename);
			this.Description.Controls.Add(this.ElectronicFilename_Label);
			this.Description.Controls.Add(this.IsElectronicFile_Label);
			this.Description.Controls.Add(this.IsCollectable_Label);
			this.Description.Controls.Add(this.Depth_Label);
			this.Description.Controls.Add(this.Width_Label);
			this.Description.Controls.Add(this.Height_Label);
			this.Description.Controls.Add(this.Dimensions_Label);
			this.Description.Location = new System.Drawing.Point(4, 22);
			this.Description.Name = "Description";
			this.Description.Size = new System.Drawing.Size(631, 382);
			this.Description.TabIndex = 3;
			this.Description.Text = "Description";
			this.Description.UseVisualStyleBackColor = true;
			this.Description.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
			this.Description.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
			this.Description.Click += new System.EventHandler(this.EditorFieldClear);
			this.Description.DragEnter += new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
			this.Description.DragDrop += new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
			// 
			// IsRemastered
			// 
			this.IsRemastered.BackColor = System.Drawing.Color.Transparent;
			this.IsRemastered.Disabled = false;
			this.IsRemastered.IsDesigning = false;
			this.IsRemastered.Location = new System.Drawing.Point(298, 288);
			this.IsRemastered.MaximumSize = new System.Drawing.Size(19, 19);
			this.IsRemastered.Name = "IsRemastered";
			this.IsRemastered.Size = new System.Drawing.Size(19, 19);
			this.IsRemastered.TabIndex = 12;
			// 
			// IsRemastered_Label
			// 
			this.IsRemastered_Label.AutoSize = true;
			this.IsRemastered_Label.BackColor = System.Drawing.Color.Transparent;
			this.IsRemastered_Label.Location = new System.Drawing.Point(185, 290);
			this.IsRemastered_Label.Name = "IsRemastered_Label";
			this.IsRemastered_Label.Size = new System.Drawing.Size(99, 13);
			this.IsRemastered_Label.TabIndex = 248;
			this.IsRemastered_Label.Text = "Is remastered?:";
			// 
			// IsSoundtrack
			// 
			this.IsSoundtrack.BackColor = System.Drawing.Color.Transparent;
			this.IsSoundtrack.Disabled = false;
			this.IsSoundtrack.IsDesigning = false;
			this.IsSoundtrack.Location = new System.Drawing.Point(298, 265);
			this.IsSoundtrack.MaximumSize = new System.Drawing.Size(19, 19);
			this.IsSoundtrack.Name = "IsSoundtrack";
			this.IsSoundtrack.Size = new System.Drawing.Size(19, 19);
			this.IsSoundtrack.TabIndex = 11;
			// 
			// IsSoundtrack_Label
			// 
			this.IsSoundtrack_Label.AutoSize = true;
			this.IsSoundtrack_Label.BackColor = System.Drawing.Color.Transparent;
			this.IsSoundtrack_Label.Location = new System.Drawing.Point(185, 267);
			this.IsSoundtrack_Label.Name = "IsSoundtrack_Label";
			this.IsSoundtrack_Label.Size = new System.Drawing.Size(96, 13);
			this.IsSoundtrack_Label.TabIndex = 244;
			this.IsSoundtrack_Label.Text = "Is soundtrack?:";
			// 
			// IsPromo
			// 
			this.IsPromo.BackColor = System.Drawing.Color.Transparent;
			this.IsPromo.Disabled = false;
			this.IsPromo.IsDesigning = false;
			this.IsPromo.Location = new System.Drawing.Point(298, 242);
			this.IsPromo.MaximumSize = new System.Drawing.Size(19, 19);
			this.IsPromo.Name = "IsPromo";
			this.IsPromo.Size = new System.Drawing.Size(19, 19);
			this.IsPromo.TabIndex = 10;
			// 
			// IsPromo_Label
			// 
			this.IsPromo_Label.AutoSize = true;
			this.IsPromo_Label.BackColor = System.Drawing.Color.Transparent;
			this.IsPromo_Label.Location = new System.Drawing.Point(185, 244);
			this.IsPromo_Label.Name = "IsPromo_Label";
			this.IsPromo_Label.Size = new System.Drawing.Size(70, 13);
			this.IsPromo_Label.TabIndex = 242;
			this.IsPromo_Label.Text = "Is promo?:";
			// 
			// IsLive
			// 
			this.IsLive.BackColor = System.Drawing.Color.Transparent;
			this.IsLive.Disabled = false;
			this.IsLive.IsDesigning = false;
			this.IsLive.Location = new System.Drawing.Point(130, 333);
			this.IsLive.MaximumSize = new System.Drawing.Size(19, 19);
			this.IsLive.Name = "IsLive";
			this.IsLive.Size = new System.Drawing.Size(19, 19);
			this.IsLive.TabIndex = 9;
			// 
			// IsLive_Label
			// 
			this.IsLive_Label.AutoSize = true;
			this.IsLive_Label.BackColor = System.Drawing.Color.Transparent;
			this.IsLive_Label.Location = new System.Drawing.Point(17, 335);
			this.IsLive_Label.Name = "IsLive_Label";
			this.IsLive_Label.Size = new System.Drawing.Size(53, 13);
			this.IsLive_Label.TabIndex = 240;
			this.IsLive_Label.Text = "Is live?:";
			// 
			// IsInstrumental
			// 
			this.IsInstrumental.BackColor = System.Drawing.Color.Transparent;
			this.IsInstrumental.Disabled = false;
			this.IsInstrumental.IsDesigning = false;
			this.IsInstrumental.Location = new System.Drawing.Point(130, 310);
			this.IsInstrumental.MaximumSize = new System.Drawing.Size(19, 19);
			this.IsInstrumental.Name = "IsInstrumental";
			this.IsInstrumental.Size = new System.Drawing.Size(19, 19);
			this.IsInstrumental.TabIndex = 8;
			// 
			// IsInstrumental_Label
			// 
			this.IsInstrumental_Label.AutoSize = true;
			this.IsInstrumental_Label.BackColor = System.Drawing.Color.Transparent;
			this.IsInstrumental_Label.Location = new System.Drawing.Point(17, 312);
			this.IsInstrumental_Label.Name = "IsInstrumental_Label";
			this.IsInstrumental_Label.Size = new System.Drawing.Size(104, 13);
			this.IsInstrumental_Label.TabIndex = 238;
			this.IsInstrumental_Label.Text = "Is instrumental?:";
			// 
			// IsDemo
			// 
			this.IsDemo.BackColor = System.Drawing.Color.Transparent;
			this.IsDemo.Disabled = false;
			this.IsDemo.IsDesigning = false;
			this.IsDemo.Location = new System.Drawing.Point(130, 287);
			this.IsDemo.MaximumSize = new System.Drawing.Size(19, 19);
			this.IsDemo.Name = "IsDemo";
			this.IsDemo.Size = new System.Drawing.Size(19, 19);
			this.IsDemo.TabIndex = 7;
			// 
			// IsDemo_Label
			// 
			this.IsDemo_Label.AutoSize = true;
			this.IsDemo_Label.BackColor = System.Drawing.Color.Transparent;
			this.IsDemo_Label.Location = new System.Drawing.Point(17, 289);
			this.IsDemo_Label.Name = "IsDemo_Label";
			this.IsDemo_Label.Size = new System.Drawing.Size(65, 13);
			this.IsDemo_Label.TabIndex = 236;
			this.IsDemo_Label.Text = "Is demo?:";
			// 
			// IsCompilation
			// 
			this.IsCompilation.BackColor = System.Drawing.Color.Transparent;
			this.IsCompilation.Disabled = false;
			this.IsCompilation.IsDesigning = false;
			this.IsCompilation.Location = new System.Drawing.Point(130, 264);
			this.IsCompilation.MaximumSize = new System.Drawing.Size(19, 19);
			this.IsCompilation.Name = "IsCompilation";
			this.IsCompilation.Size = new System.Drawing.Size(19, 19);
			this.IsCompilation.TabIndex = 6;
			// 
			// IsCompilation_Label
			// 
			this.IsCompilation_Label.AutoSize = true;
			this.IsCompilation_Label.BackColor = System.Drawing.Color.Transparent;
			this.IsCompilation_Label.Location = new System.Drawing.Point(17, 266);
			this.IsCompilation_Label.Name = "IsCompilation_Label";
			this.IsCompilation_Label.Size = new System.Drawing.Size(98, 13);
			this.IsCompilation_Label.TabIndex = 234;
			this.IsCompilation_Label.Text = "Is compilation?:";
			// 
			// IsBootleg
			// 
			this.IsBootleg.BackColor = System.Drawing.Color.Transparent;
			this.IsBootleg.Disabled = false;
			this.IsBootleg.IsDesigning = false;
			this.IsBootleg.Location = new System.Drawing.Point(130, 241);
			this.IsBootleg.MaximumSize = new System.Drawing.Size(19, 19);
			this.IsBootleg.Name = "IsBootleg";
			this.IsBootleg.Size = new System.Drawing.Size(19, 19);
			this.IsBootleg.TabIndex = 5;
			// 
			// IsBootleg_Label
			// 
			this.IsBootleg_Label.AutoSize = true;
			this.IsBootleg_Label.BackColor = System.Drawing.Color.Transparent;
			this.IsBootleg_Label.Location = new System.Drawing.Point(17, 244);
			this.IsBootleg_Label.Name = "IsBootleg_Label";
			this.IsBootleg_Label.Size = new System.Drawing.Size(75, 13);
			this.IsBootleg_Label.TabIndex = 232;
			this.IsBootleg_Label.Text = "Is bootleg?:";
			// 
			// AudioTracks
			// 
			this.AudioTracks.BackColor = System.Drawing.Color.Transparent;
			this.AudioTracks.Disabled = false;
			this.AudioTracks.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AudioTracks.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.AudioTracks.IsDesigning = false;
			this.AudioTracks.Location = new System.Drawing.Point(16, 137);
			this.AudioTracks.Name = "AudioTracks";
			this.AudioTracks.Size = new System.Drawing.Size(302, 96);
			this.AudioTracks.TabIndex = 4;
			// 
			// Venue_Label
			// 
			this.Venue_Label.AutoSize = true;
			this.Venue_Label.BackColor = System.Drawing.Color.Transparent;
			this.Venue_Label.Location = new System.Drawing.Point(17, 81);
			this.Venue_Label.Name = "Venue_Label";
			this.Venue_Label.Size = new System.Drawing.Size(48, 13);
			this.Venue_Label.TabIndex = 230;
			this.Venue_Label.Text = "Venue:";
			// 
			// Venue
			// 
			this.Venue.AllowBrowsing = true;
			this.Venue.AllowEditing = true;
			this.Venue.BackColor = System.Drawing.Color.Transparent;
			this.Venue.Disabled = false;
			this.Venue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Venue.IsDesigning = false;
			this.Venue.Location = new System.Drawing.Point(128, 75);
			this.Venue.Name = "Venue";
			this.Venue.ReadOnly = true;
			this.Venue.Size = new System.Drawing.Size(190, 26);
			this.Venue.TabIndex = 2;
			// 
			// Studio_Label
			// 
			this.Studio_Label.AutoSize = true;
			this.Studio_Label.BackColor = System.Drawing.Color.Transparent;
			this.Studio_Label.Location = new System.Drawing.Point(17, 50);
			this.Studio_Label.Name = "Studio_Label";
			this.Studio_Label.Size = new System.Drawing.Size(48, 13);
			this.Studio_Label.TabIndex = 228;
			this.Studio_Label.Text = "Studio:";
			// 
			// Studio
			// 
			this.Studio.AllowBrowsing = true;
			this.Studio.AllowEditing = true;
			this.Studio.BackColor = System.Drawing.Color.Transparent;
			this.Studio.Disabled = false;
			this.Studio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Studio.IsDesigning = false;
			this.Studio.Location = new System.Drawing.Point(128, 44);
			this.Studio.Name = "Studio";
			this.Studio.ReadOnly = true;
			this.Studio.Size = new System.Drawing.Size(190, 26);
			this.Studio.TabIndex = 1;
			// 
			// NoOfFiles
			// 
			this.NoOfFiles.BackColor = System.Drawing.Color.Transparent;
			this.NoOfFiles.Disabled = false;
			this.NoOfFiles.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.NoOfFiles.Format = Janus.Windows.GridEX.NumericEditValueType.WholeFormat;
			this.NoOfFiles.IsDesigning = false;
			this.NoOfFiles.Location = new System.Drawing.Point(477, 289);
			this.NoOfFiles.Name = "NoOfFiles";
			this.NoOfFiles.Size = new System.Drawing.Size(46, 27);
			this.NoOfFiles.TabIndex = 23;
			// 
			// IsElectronicFile
			// 
			this.IsElectronicFile.BackColor = System.Drawing.Color.Transparent;
			this.IsElectronicFile.Disabled = false;
			this.IsElectronicFile.IsDesigning = false;
			this.IsElectronicFile.Location = new System.Drawing.Point(477, 138);
			this.IsElectronicFile.MaximumSize = new System.Drawing.Size(19, 19);
			this.IsElectronicFile.Name = "IsElectronicFile";
			this.IsElectronicFile.Size = new System.Drawing.Size(19, 19);
			this.IsElectronicFile.TabIndex = 18;
			// 
			// IsAutographed
			// 
			this.IsAutographed.BackColor = System.Drawing.Color.Transparent;
			this.IsAutographed.Disabled = false;
			this.IsAutographed.IsDesigning = false;
			this.IsAutographed.Location = new System.Drawing.Point(477, 47);
			this.IsAutographed.MaximumSize = new System.Drawing.Size(19, 19);
			this.IsAutographed.Name = "IsAutographed";
			this.IsAutographed.Size = new System.Drawing.Size(19, 19);
			this.IsAutographed.TabIndex = 14;
			// 
			// IsCollectable
			// 
			this.IsCollectable.BackColor = System.Drawing.Color.Transparent;
			this.IsCollectable.Disabled = false;
			this.IsCollectable.IsDesigning = false;
			this.IsCollectable.Location = new System.Drawing.Point(477, 16);
			this.IsCollectable.MaximumSize = new System.Drawing.Size(19, 19);
			this.IsCollectable.Name = "IsCollectable";
			this.IsCollectable.Size = new System.Drawing.Size(19, 19);
			this.IsCollectable.TabIndex = 13;
			// 
			// DepthOfItem
			// 
			this.DepthOfItem.BackColor = System.Drawing.Color.Transparent;
			this.DepthOfItem.Disabled = false;
			this.DepthOfItem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DepthOfItem.Format = Janus.Windows.GridEX.NumericEditValueType.NumericFormatWithNegativeSignAnd3Decimals;
			this.DepthOfItem.IsDesigning = false;
			this.DepthOfItem.Location = new System.Drawing.Point(614, 75);
			this.DepthOfItem.Name = "DepthOfItem";
			this.DepthOfItem.Size = new System.Drawing.Size(49, 27);
			this.DepthOfItem.TabIndex = 17;
			// 
			// WidthOfItem
			// 
			this.WidthOfItem.BackColor = System.Drawing.Color.Transparent;
			this.WidthOfItem.Disabled = false;
			this.WidthOfItem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WidthOfItem.Format = Janus.Windows.GridEX.NumericEditValueType.NumericFormatWithNegativeSignAnd3Decimals;
			this.WidthOfItem.IsDesigning = false;
			this.WidthOfItem.Location = new System.Drawing.Point(545, 75);
			this.WidthOfItem.Name = "WidthOfItem";
			this.WidthOfItem.Size = new System.Drawing.Size(49, 27);
			this.WidthOfItem.TabIndex = 16;
			// 
			// HeightOfItem
			// 
			this.HeightOfItem.BackColor = System.Drawing.Color.Transparent;
			this.HeightOfItem.Disabled = false;
			this.HeightOfItem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.HeightOfItem.Format = Janus.Windows.GridEX.NumericEditValueType.NumericFormatWithNegativeSignAnd3Decimals;
			this.HeightOfItem.IsDesigning = false;
			this.HeightOfItem.Location = new System.Drawing.Point(476, 75);
			this.HeightOfItem.Name = "HeightOfItem";
			this.HeightOfItem.Size = new System.Drawing.Size(49, 27);
			this.HeightOfItem.TabIndex = 15;
			// 
			// RunningTime
			// 
			this.RunningTime.BackColor = System.Drawing.Color.Transparent;
			this.RunningTime.Disabled = false;
			this.RunningTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RunningTime.IsDesigning = false;
			this.RunningTime.Location = new System.Drawing.Point(477, 227);
			this.RunningTime.Name = "RunningTime";
			this.RunningTime.Ordinal = 0;
			this.RunningTime.Size = new System.Drawing.Size(103, 27);
			this.RunningTime.TabIndex = 21;
			// 
			// NoOfFiles_Label
			// 
			this.NoOfFiles_Label.AutoSize = true;
			this.NoOfFiles_Label.BackColor = System.Drawing.Color.Transparent;
			this.NoOfFiles_Label.Location = new System.Drawing.Point(365, 295);
			this.NoOfFiles_Label.Name = "NoOfFiles_Label";
			this.NoOfFiles_Label.Size = new System.Drawing.Size(101, 13);
			this.NoOfFiles_Label.TabIndex = 225;
			this.NoOfFiles_Label.Text = "No. items in set:";
			// 
			// FileFormat_Label
			// 
			this.FileFormat_Label.AutoSize = true;
			this.FileFormat_Label.BackColor = System.Drawing.Color.Transparent;
			this.FileFormat_Label.Location = new System.Drawing.Point(364, 202);
			this.FileFormat_Label.Name = "FileFormat_Label";
			this.FileFormat_Label.Size = new System.Drawing.Size(73, 13);
			this.FileFormat_Label.TabIndex = 224;
			this.FileFormat_Label.Text = "File format:";
			// 
			// FileFormat
			// 
			this.FileFormat.AllowBrowsing = true;
			this.FileFormat.AllowEditing = true;
			this.FileFormat.BackColor = System.Drawing.Color.Transparent;
			this.FileFormat.Disabled = false;
			this.FileFormat.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FileFormat.IsDesigning = false;
			this.FileFormat.Location = new System.Drawing.Point(477, 196);
			this.FileFormat.Name = "FileFormat";
			this.FileFormat.ReadOnly = true;
			this.FileFormat.Size = new System.Drawing.Size(190, 27);
			this.FileFormat.TabIndex = 20;
			// 
			// CaseType_Label
			// 
			this.CaseType_Label.AutoSize = true;
			this.CaseType_Label.BackColor = System.Drawing.Color.Transparent;
			this.CaseType_Label.Location = new System.Drawing.Point(364, 264);
			this.CaseType_Label.Name = "CaseType_Label";
			this.CaseType_Label.Size = new System.Drawing.Size(70, 13);
			this.CaseType_Label.TabIndex = 222;
			this.CaseType_Label.Text = "Case type:";
			// 
			// CaseType
			// 
			this.CaseType.AllowBrowsing = true;
			this.CaseType.AllowEditing = true;
			this.CaseType.BackColor = System.Drawing.Color.Transparent;
			this.CaseType.Disabled = false;
			this.CaseType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.CaseType.IsDesigning = false;
			this.CaseType.Location = new System.Drawing.Point(477, 258);
			this.CaseType.Name = "CaseType";
			this.CaseType.ReadOnly = true;
			this.CaseType.Size = new System.Drawing.Size(190, 27);
			this.CaseType.TabIndex = 22;
			// 
			// RunningTime_Label
			// 
			this.RunningTime_Label.AutoSize = true;
			this.RunningTime_Label.BackColor = System.Drawing.Color.Transparent;
			this.RunningTime_Label.Location = new System.Drawing.Point(364, 233);
			this.RunningTime_Label.Name = "RunningTime_Label";
			this.RunningTime_Label.Size = new System.Drawing.Size(87, 13);
			this.RunningTime_Label.TabIndex = 217;
			this.RunningTime_Label.Text = "Running time:";
			// 
			// IsAutographed_Label
			// 
			this.IsAutographed_Label.AutoSize = true;
			this.IsAutographed_Label.BackColor = System.Drawing.Color.Transparent;
			this.IsAutographed_Label.Location = new System.Drawing.Point(364, 50);
			this.IsAutographed_Label.Name = "IsAutographed_Label";
			this.IsAutographed_Label.Size = new System.Drawing.Size(105, 13);
			this.IsAutographed_Label.TabIndex = 207;
			this.IsAutographed_Label.Text = "Is autographed?:";
			// 
			// Tour_Label
			// 
			this.Tour_Label.AutoSize = true;
			this.Tour_Label.BackColor = System.Drawing.Color.Transparent;
			this.Tour_Label.Location = new System.Drawing.Point(17, 112);
			this.Tour_Label.Name = "Tour_Label";
			this.Tour_Label.Size = new System.Drawing.Size(38, 13);
			this.Tour_Label.TabIndex = 204;
			this.Tour_Label.Text = "Tour:";
			// 
			// Tour
			// 
			this.Tour.AllowBrowsing = true;
			this.Tour.AllowEditing = true;
			this.Tour.BackColor = System.Drawing.Color.Transparent;
			this.Tour.Disabled = false;
			this.Tour.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Tour.IsDesigning = false;
			this.Tour.Location = new System.Drawing.Point(128, 106);
			this.Tour.Name = "Tour";
			this.Tour.ReadOnly = true;
			this.Tour.Size = new System.Drawing.Size(190, 27);
			this.Tour.TabIndex = 3;
			// 
			// Format_Label
			// 
			this.Format_Label.AutoSize = true;
			this.Format_Label.BackColor = System.Drawing.Color.Transparent;
			this.Format_Label.Location = new System.Drawing.Point(16, 19);
			this.Format_Label.Name = "Format_Label";
			this.Format_Label.Size = new System.Drawing.Size(52, 13);
			this.Format_Label.TabIndex = 201;
			this.Format_Label.Text = "Format:";
			// 
			// Format
			// 
			this.Format.AllowBrowsing = true;
			this.Format.AllowEditing = true;
			this.Format.BackColor = System.Drawing.Color.Transparent;
			this.Format.Disabled = false;
			this.Format.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Format.IsDesigning = false;
			this.Format.Location = new System.Drawing.Point(128, 13);
			this.Format.Name = "Format";
			this.Format.ReadOnly = true;
			this.Format.Size = new System.Drawing.Size(190, 26);
			this.Format.TabIndex = 0;
			// 
			// ElectronicFilename
			// 
			this.ElectronicFilename.BackColor = System.Drawing.Color.Transparent;
			this.ElectronicFilename.Disabled = false;
			this.ElectronicFilename.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.ElectronicFilename.IsDesigning = false;
			this.ElectronicFilename.Location = new System.Drawing.Point(477, 165);
			this.ElectronicFilename.MediaType = null;
			this.ElectronicFilename.Name = "ElectronicFilename";
			this.ElectronicFilename.ReadOnly = false;
			this.ElectronicFilename.Size = new System.Drawing.Size(190, 27);
			this.ElectronicFilename.TabIndex = 19;
			// 
			// ElectronicFilename_Label
			// 
			this.ElectronicFilename_Label.AutoSize = true;
			this.ElectronicFilename_Label.BackColor = System.Drawing.Color.Transparent;
			this.ElectronicFilename_Label.Location = new System.Drawing.Point(364, 171);
			this.ElectronicFilename_Label.Name = "ElectronicFilename_Label";
			this.ElectronicFilename_Label.Size = new System.Drawing.Size(74, 13);
			this.ElectronicFilename_Label.TabIndex = 198;
			this.ElectronicFilename_Label.Text = "E-Book file:";
			// 
			// IsElectronicFile_Label
			// 
			this.IsElectronicFile_Label.AutoSize = true;
			this.IsElectronicFile_Label.BackColor = System.Drawing.Color.Transparent;
			this.IsElectronicFile_Label.Location = new System.Drawing.Point(364, 140);
			this.IsElectronicFile_Label.Name = "IsElectronicFile_Label";
			this.IsElectronicFile_Label.Size = new System.Drawing.Size(109, 13);
			this.IsElectronicFile_Label.TabIndex = 196;
			this.IsElectronicFile_Label.Text = "Is Electronic file?:";
			// 
			// IsCollectable_Label
			// 
			this.IsCollectable_Label.AutoSize = true;
			this.IsCollectable_Label.BackColor = System.Drawing.Color.Transparent;
			this.IsCollectable_Label.Location = new System.Drawing.Point(364, 19);
			this.IsCollectable_Label.Name = "IsCollectable_Label";
			this.IsCollectable_Label.Size = new System.Drawing.Size(93, 13);
			this.IsCollectable_Label.TabIndex = 190;
			this.IsCollectable_Label.Text = "Is collectable?:";
			// 
			// Depth_Label
			// 
			this.Depth_Label.BackColor = System.Drawing.Color.Transparent;
			this.Depth_Label.Location = new System.Drawing.Point(597, 82);
			this.Depth_Label.Name = "Depth_Label";
			this.Depth_Label.Size = new System.Drawing.Size(14, 13);
			this.Depth_Label.TabIndex = 138;
			this.Depth_Label.Text = "D:";
			// 
			// Width_Label
			// 
			this.Width_Label.BackColor = System.Drawing.Color.Transparent;
			this.Width_Label.Location = new System.Drawing.Point(526, 81);
			this.Width_Label.Name = "Width_Label";
			this.Width_Label.Size = new System.Drawing.Size(14, 13);
			this.Width_Label.TabIndex = 136;
			this.Width_Label.Text = "W:";
			// 
			// Height_Label
			// 
			this.Height_Label.BackColor = System.Drawing.Color.Transparent;
			this.Height_Label.Location = new System.Drawing.Point(460, 81);
			this.Height_Label.Name = "Height_Label";
			this.Height_Label.Size = new System.Drawing.Size(14, 13);
			this.Height_Label.TabIndex = 134;
			this.Height_Label.Text = "H:";
			// 
			// Dimensions_Label
			// 
			this.Dimensions_Label.AutoSize = true;
			this.Dimensions_Label.BackColor = System.Drawing.Color.Transparent;
			this.Dimensions_Label.Location = new System.Drawing.Point(364, 81);
			this.Dimensions_Label.Name = "Dimensions_Label";
			this.Dimensions_Label.Size = new System.Drawing.Size(78, 13);
			this.Dimensions_Label.TabIndex = 132;
			this.Dimensions_Label.Text = "Dimensions:";
			// 
			// Publication
			// 
			this.Publication.AllowDrop = true;
			this.Publication.Controls.Add(this.IsFirstPressing);
			this.Publication.Controls.Add(this.IsFirstPressing_Label);
			this.Publication.Controls.Add(this.IsReissue);
			this.Publication.Controls.Add(this.IsReissue_Label);
			this.Publication.Controls.Add(this.AgeRating);
			this.Publication.Controls.Add(this.AgeRating_Label);
			this.Publication.Controls.Add(this.OriginalNameOfSeries_Label);
			this.Publication.Controls.Add(this.OriginalSubtitle);
			this.Publication.Controls.Add(this.OriginalTitle);
			this.Publication.Controls.Add(this.OriginalNameOfSeries);
			this.Publication.Controls.Add(this.OriginalLanguage);
			this.Publication.Controls.Add(this.OriginalPublisher);
			this.Publication.Controls.Add(this.OriginalCountryOfPublication);
			this.Publication.Controls.Add(this.Language);
			this.Publication.Controls.Add(this.CountryOfPublication);
			this.Publication.Controls.Add(this.Publisher);
			this.Publication.Controls.Add(this.OriginalSubTitle_Label);
			this.Publication.Controls.Add(this.OriginalTitle_Label);
			this.Publication.Controls.Add(this.OriginalLanguage_Label);
			this.Publication.Controls.Add(this.OriginalCountryOfPublication_Label);
			this.Publication.Controls.Add(this.OriginalCopyrightDateLabel);
			this.Publication.Controls.Add(this.OriginalCopyrightDate);
			this.Publication.Controls.Add(this.OriginalPublishedDate_Label);
			this.Publication.Controls.Add(this.OriginalPublisher_Label);
			this.Publication.Controls.Add(this.OriginalPublishedDate);
			this.Publication.Controls.Add(this.Language_Label);
			this.Publication.Controls.Add(this.CountryOfPublication_Label);
			this.Publication.Controls.Add(this.CopyrightDate_Label);
			this.Publication.Controls.Add(this.CopyrightDate);
			this.Publication.Controls.Add(this.PublishedDate_Label);
			this.Publication.Controls.Add(this.Publisher_Label);
			this.Publication.Controls.Add(this.PublishedDate);
			this.Publication.Location = new System.Drawing.Point(4, 22);
			this.Publication.Name = "Publication";
			this.Publication.Size = new System.Drawing.Size(631, 382);
			this.Publication.TabIndex = 1;
			this.Publication.Text = "Publication";
			this.Publication.UseVisualStyleBackColor = true;
			this.Publication.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
			this.Publication.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
			this.Publication.Click += new System.EventHandler(this.EditorFieldClear);
			this.Publication.DragEnter += new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
			this.Publication.DragDrop += new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
			// 
			// IsFirstPressing
			// 
			this.IsFirstPressing.BackColor = System.Drawing.Color.Transparent;
			this.IsFirstPressing.Disabled = false;
			this.IsFirstPressing.IsDesigning = false;
			this.IsFirstPressing.Location = new System.Drawing.Point(124, 199);
			this.IsFirstPressing.MaximumSize = new System.Drawing.Size(22, 19);
			this.IsFirstPressing.Name = "IsFirstPressing";
			this.IsFirstPressing.Size = new System.Drawing.Size(22, 19);
			this.IsFirstPressing.TabIndex = 7;
			// 
			// IsFirstPressing_Label
			// 
			this.IsFirstPressing_Label.AutoSize = true;
			this.IsFirstPressing_Label.BackColor = System.Drawing.Color.Transparent;
			this.IsFirstPressing_Label.Location = new System.Drawing.Point(16, 201);
			this.IsFirstPressing_Label.Name = "IsFirstPressing_Label";
			this.IsFirstPressing_Label.Size = new System.Drawing.Size(107, 13);
			this.IsFirstPressing_Label.TabIndex = 254;
			this.IsFirstPressing_Label.Text = "Is first pressing?:";
			// 
			// IsReissue
			// 
			this.IsReissue.BackColor = System.Drawing.Color.Transparent;
			this.IsReissue.Disabled = false;
			this.IsReissue.IsDesigning = false;
			this.IsReissue.Location = new System.Drawing.Point(124, 222);
			this.IsReissue.MaximumSize = new System.Drawing.Size(22, 19);
			this.IsReissue.Name = "IsReissue";
			this.IsReissue.Size = new System.Drawing.Size(22, 19);
			this.IsReissue.TabIndex = 8;
			// 
			// IsReissue_Label
			// 
			this.IsReissue_Label.AutoSize = true;
			this.IsReissue_Label.BackColor = System.Drawing.Color.Transparent;
			this.IsReissue_Label.Location = new System.Drawing.Point(16, 224);
			this.IsReissue_Label.Name = "IsReissue_Label";
			this.IsReissue_Label.Size = new System.Drawing.Size(74, 13);
			this.IsReissue_Label.TabIndex = 253;
			this.IsReissue_Label.Text = "Is reissue?:";
			// 
			// AgeRating
			// 
			this.AgeRating.AllowBrowsing = true;
			this.AgeRating.AllowEditing = true;
			this.AgeRating.BackColor = System.Drawing.Color.Transparent;
			this.AgeRating.Disabled = false;
			this.AgeRating.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.AgeRating.IsDesigning = false;
			this.AgeRating.Location = new System.Drawing.Point(124, 168);
			this.AgeRating.Name = "AgeRating";
			this.AgeRating.ReadOnly = true;
			this.AgeRating.Size = new System.Drawing.Size(190, 26);
			this.AgeRating.TabIndex = 6;
			// 
			// AgeRating_Label
			// 
			this.AgeRating_Label.AutoSize = true;
			this.AgeRating_Label.BackColor = System.Drawing.Color.Transparent;
			this.AgeRating_Label.Location = new System.Drawing.Point(16, 173);
			this.AgeRating_Label.Name = "AgeRating_Label";
			this.AgeRating_Label.Size = new System.Drawing.Size(71, 13);
			this.AgeRating_Label.TabIndex = 174;
			this.AgeRating_Label.Text = "Age rating:";
			// 
			// OriginalNameOfSeries_Label
			// 
			this.OriginalNameOfSeries_Label.AutoSize = true;
			this.OriginalNameOfSeries_Label.Location = new System.Drawing.Point(366, 266);
			this.OriginalNameOfSeries_Label.Name = "OriginalNameOfSeries_Label";
			this.OriginalNameOfSeries_Label.Size = new System.Drawing.Size(98, 13);
			this.OriginalNameOfSeries_Label.TabIndex = 170;
			this.OriginalNameOfSeries_Label.Text = "Name of series:";
			// 
			// OriginalSubtitle
			// 
			this.OriginalSubtitle.BackColor = System.Drawing.Color.Transparent;
			this.OriginalSubtitle.Disabled = false;
			this.OriginalSubtitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OriginalSubtitle.IsDesigning = false;
			this.OriginalSubtitle.Location = new System.Drawing.Point(478, 75);
			this.OriginalSubtitle.Multiline = false;
			this.OriginalSubtitle.Name = "OriginalSubtitle";
			this.OriginalSubtitle.Size = new System.Drawing.Size(190, 27);
			this.OriginalSubtitle.TabIndex = 10;
			// 
			// OriginalTitle
			// 
			this.OriginalTitle.BackColor = System.Drawing.Color.Transparent;
			this.OriginalTitle.Disabled = false;
			this.OriginalTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OriginalTitle.IsDesigning = false;
			this.OriginalTitle.Location = new System.Drawing.Point(478, 44);
			this.OriginalTitle.Multiline = false;
			this.OriginalTitle.Name = "OriginalTitle";
			this.OriginalTitle.Size = new System.Drawing.Size(190, 27);
			this.OriginalTitle.TabIndex = 9;
			// 
			// OriginalNameOfSeries
			// 
			this.OriginalNameOfSeries.AllowBrowsing = true;
			this.OriginalNameOfSeries.AllowEditing = true;
			this.OriginalNameOfSeries.BackColor = System.Drawing.Color.Transparent;
			this.OriginalNameOfSeries.Disabled = false;
			this.OriginalNameOfSeries.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.OriginalNameOfSeries.IsDesigning = false;
			this.OriginalNameOfSeries.Location = new System.Drawing.Point(478, 261);
			this.OriginalNameOfSeries.Name = "OriginalNameOfSeries";
			this.OriginalNameOfSeries.ReadOnly = true;
			this.OriginalNameOfSeries.Size = new System.Drawing.Size(190, 27);
			this.OriginalNameOfSeries.TabIndex = 16;
			// 
			// OriginalLanguage
			// 
			this.OriginalLanguage.AllowBrowsing = true;
			this.OriginalLanguage.AllowEditing = true;
			this.OriginalLanguage.BackColor = System.Drawing.Color.Transparent;
			this.OriginalLanguage.Disabled = false;
			this.OriginalLanguage.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.OriginalLanguage.IsDesigning = false;
			this.OriginalLanguage.Location = new System.Drawing.Point(478, 230);
			this.OriginalLanguage.Name = "OriginalLanguage";
			this.OriginalLanguage.ReadOnly = true;
			this.OriginalLanguage.Size = new System.Drawing.Size(190, 27);
			this.OriginalLanguage.TabIndex = 15;
			// 
			// OriginalPublisher
			// 
			this.OriginalPublisher.AllowBrowsing = true;
			this.OriginalPublisher.AllowEditing = true;
			this.OriginalPublisher.BackColor = System.Drawing.Color.Transparent;
			this.OriginalPublisher.Disabled = false;
			this.OriginalPublisher.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.OriginalPublisher.IsDesigning = false;
			this.OriginalPublisher.Location = new System.Drawing.Point(478, 106);
			this.OriginalPublisher.Name = "OriginalPublisher";
			this.OriginalPublisher.ReadOnly = true;
			this.OriginalPublisher.Size = new System.Drawing.Size(190, 27);
			this.OriginalPublisher.TabIndex = 11;
			// 
			// OriginalCountryOfPublication
			// 
			this.OriginalCountryOfPublication.AllowBrowsing = true;
			this.OriginalCountryOfPublication.AllowEditing = true;
			this.OriginalCountryOfPublication.BackColor = System.Drawing.Color.Transparent;
			this.OriginalCountryOfPublication.Disabled = false;
			this.OriginalCountryOfPublication.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.OriginalCountryOfPublication.IsDesigning = false;
			this.OriginalCountryOfPublication.Location = new System.Drawing.Point(478, 199);
			this.OriginalCountryOfPublication.Name = "OriginalCountryOfPublication";
			this.OriginalCountryOfPublication.ReadOnly = true;
			this.OriginalCountryOfPublication.Size = new System.Drawing.Size(190, 27);
			this.OriginalCountryOfPublication.TabIndex = 14;
			// 
			// Language
			// 
			this.Language.AllowBrowsing = true;
			this.Language.AllowEditing = true;
			this.Language.BackColor = System.Drawing.Color.Transparent;
			this.Language.Disabled = false;
			this.Language.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Language.IsDesigning = false;
			this.Language.Location = new System.Drawing.Point(124, 137);
			this.Language.Name = "Language";
			this.Language.ReadOnly = true;
			this.Language.Size = new System.Drawing.Size(190, 26);
			this.Language.TabIndex = 5;
			// 
			// CountryOfPublication
			// 
			this.CountryOfPublication.AllowBrowsing = true;
			this.CountryOfPublication.AllowEditing = true;
			this.CountryOfPublication.BackColor = System.Drawing.Color.Transparent;
			this.CountryOfPublication.Disabled = false;
			this.CountryOfPublication.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.CountryOfPublication.IsDesigning = false;
			this.CountryOfPublication.Location = new System.Drawing.Point(124, 106);
			this.CountryOfPublication.Name = "CountryOfPublication";
			this.CountryOfPublication.ReadOnly = true;
			this.CountryOfPublication.Size = new System.Drawing.Size(190, 27);
			this.CountryOfPublication.TabIndex = 3;
			// 
			// Publisher
			// 
			this.Publisher.AllowBrowsing = true;
			this.Publisher.AllowEditing = true;
			this.Publisher.BackColor = System.Drawing.Color.Transparent;
			this.Publisher.Disabled = false;
			this.Publisher.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Publisher.IsDesigning = false;
			this.Publisher.Location = new System.Drawing.Point(124, 13);
			this.Publisher.Name = "Publisher";
			this.Publisher.ReadOnly = true;
			this.Publisher.Size = new System.Drawing.Size(190, 27);
			this.Publisher.TabIndex = 0;
			// 
			// OriginalSubTitle_Label
			// 
			this.OriginalSubTitle_Label.AutoSize = true;
			this.OriginalSubTitle_Label.BackColor = System.Drawing.Color.Transparent;
			this.OriginalSubTitle_Label.Location = new System.Drawing.Point(366, 81);
			this.OriginalSubTitle_Label.Name = "OriginalSubTitle_Label";
			this.OriginalSubTitle_Label.Size = new System.Drawing.Size(63, 13);
			this.OriginalSubTitle_Label.TabIndex = 162;
			this.OriginalSubTitle_Label.Text = "Sub-Title:";
			// 
			// OriginalTitle_Label
			// 
			this.OriginalTitle_Label.AutoSize = true;
			this.OriginalTitle_Label.BackColor = System.Drawing.Color.Transparent;
			this.OriginalTitle_Label.Location = new System.Drawing.Point(366, 51);
			this.OriginalTitle_Label.Name = "OriginalTitle_Label";
			this.OriginalTitle_Label.Size = new System.Drawing.Size(36, 13);
			this.OriginalTitle_Label.TabIndex = 161;
			this.OriginalTitle_Label.Text = "Title:";
			// 
			// OriginalLanguage_Label
			// 
			this.OriginalLanguage_Label.BackColor = System.Drawing.Color.Transparent;
			this.OriginalLanguage_Label.Location = new System.Drawing.Point(366, 235);
			this.OriginalLanguage_Label.Name = "OriginalLanguage_Label";
			this.OriginalLanguage_Label.Size = new System.Drawing.Size(106, 13);
			this.OriginalLanguage_Label.TabIndex = 158;
			this.OriginalLanguage_Label.Text = "Language:";
			// 
			// OriginalCountryOfPublication_Label
			// 
			this.OriginalCountryOfPublication_Label.BackColor = System.Drawing.Color.Transparent;
			this.OriginalCountryOfPublication_Label.Location = new System.Drawing.Point(366, 200);
			this.OriginalCountryOfPublication_Label.Name = "OriginalCountryOfPublication_Label";
			this.OriginalCountryOfPublication_Label.Size = new System.Drawing.Size(108, 26);
			this.OriginalCountryOfPublication_Label.TabIndex = 154;
			this.OriginalCountryOfPublication_Label.Text = "Country of publication.:";
			// 
			// OriginalCopyrightDateLabel
			// 
			this.OriginalCopyrightDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.OriginalCopyrightDateLabel.Location = new System.Drawing.Point(366, 169);
			this.OriginalCopyrightDateLabel.Name = "OriginalCopyrightDateLabel";
			this.OriginalCopyrightDateLabel.Size = new System.Drawing.Size(110, 25);
			this.OriginalCopyrightDateLabel.TabIndex = 146;
			this.OriginalCopyrightDateLabel.Text = "Copyright date:";
			// 
			// OriginalCopyrightDate
			// 
			this.OriginalCopyrightDate.BackColor = System.Drawing.Color.Transparent;
			this.OriginalCopyrightDate.Disabled = false;
			this.OriginalCopyrightDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.OriginalCopyrightDate.IsDesigning = false;
			this.OriginalCopyrightDate.Location = new System.Drawing.Point(478, 168);
			this.OriginalCopyrightDate.Name = "OriginalCopyrightDate";
			this.OriginalCopyrightDate.Ordinal = 0;
			this.OriginalCopyrightDate.Size = new System.Drawing.Size(131, 27);
			this.OriginalCopyrightDate.TabIndex = 13;
			// 
			// OriginalPublishedDate_Label
			// 
			this.OriginalPublishedDate_Label.BackColor = System.Drawing.Color.Transparent;
			this.OriginalPublishedDate_Label.Location = new System.Drawing.Point(366, 139);
			this.OriginalPublishedDate_Label.Name = "OriginalPublishedDate_Label";
			this.OriginalPublishedDate_Label.Size = new System.Drawing.Size(106, 26);
			this.OriginalPublishedDate_Label.TabIndex = 144;
			this.OriginalPublishedDate_Label.Text = "Published date:";
			// 
			// OriginalPublisher_Label
			// 
			this.OriginalPublisher_Label.BackColor = System.Drawing.Color.Transparent;
			this.OriginalPublisher_Label.Location = new System.Drawing.Point(366, 112);
			this.OriginalPublisher_Label.Name = "OriginalPublisher_Label";
			this.OriginalPublisher_Label.Size = new System.Drawing.Size(112, 14);
			this.OriginalPublisher_Label.TabIndex = 143;
			this.OriginalPublisher_Label.Text = "Publisher:";
			// 
			// OriginalPublishedDate
			// 
			this.OriginalPublishedDate.BackColor = System.Drawing.Color.Transparent;
			this.OriginalPublishedDate.Disabled = false;
			this.OriginalPublishedDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.OriginalPublishedDate.IsDesigning = false;
			this.OriginalPublishedDate.Location = new System.Drawing.Point(478, 137);
			this.OriginalPublishedDate.Name = "OriginalPublishedDate";
			this.OriginalPublishedDate.Ordinal = 0;
			this.OriginalPublishedDate.Size = new System.Drawing.Size(131, 27);
			this.OriginalPublishedDate.TabIndex = 12;
			// 
			// Language_Label
			// 
			this.Language_Label.AutoSize = true;
			this.Language_Label.BackColor = System.Drawing.Color.Transparent;
			this.Language_Label.Location = new System.Drawing.Point(16, 143);
			this.Language_Label.Name = "Language_Label";
			this.Language_Label.Size = new System.Drawing.Size(67, 13);
			this.Language_Label.TabIndex = 128;
			this.Language_Label.Text = "Language:";
			// 
			// CountryOfPublication_Label
			// 
			this.CountryOfPublication_Label.BackColor = System.Drawing.Color.Transparent;
			this.CountryOfPublication_Label.Location = new System.Drawing.Point(16, 108);
			this.CountryOfPublication_Label.Name = "CountryOfPublication_Label";
			this.CountryOfPublication_Label.Size = new System.Drawing.Size(102, 26);
			this.CountryOfPublication_Label.TabIndex = 124;
			this.CountryOfPublication_Label.Text = "Country of publication:";
			// 
			// CopyrightDate_Label
			// 
			this.CopyrightDate_Label.AutoSize = true;
			this.CopyrightDate_Label.BackColor = System.Drawing.Color.Transparent;
			this.CopyrightDate_Label.Location = new System.Drawing.Point(16, 81);
			this.CopyrightDate_Label.Name = "CopyrightDate_Label";
			this.CopyrightDate_Label.Size = new System.Drawing.Size(97, 13);
			this.CopyrightDate_Label.TabIndex = 116;
			this.CopyrightDate_Label.Text = "Copyright date:";
			// 
			// CopyrightDate
			// 
			this.CopyrightDate.BackColor = System.Drawing.Color.Transparent;
			this.CopyrightDate.Disabled = false;
			this.CopyrightDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.CopyrightDate.IsDesigning = false;
			this.CopyrightDate.Location = new System.Drawing.Point(124, 75);
			this.CopyrightDate.Name = "CopyrightDate";
			this.CopyrightDate.Ordinal = 0;
			this.CopyrightDate.Size = new System.Drawing.Size(131, 27);
			this.CopyrightDate.TabIndex = 2;
			// 
			// PublishedDate_Label
			// 
			this.PublishedDate_Label.AutoSize = true;
			this.PublishedDate_Label.BackColor = System.Drawing.Color.Transparent;
			this.PublishedDate_Label.Location = new System.Drawing.Point(16, 50);
			this.PublishedDate_Label.Name = "PublishedDate_Label";
			this.PublishedDate_Label.Size = new System.Drawing.Size(95, 13);
			this.PublishedDate_Label.TabIndex = 114;
			this.PublishedDate_Label.Text = "Published date:";
			// 
			// Publisher_Label
			// 
			this.Publisher_Label.AutoSize = true;
			this.Publisher_Label.BackColor = System.Drawing.Color.Transparent;
			this.Publisher_Label.Location = new System.Drawing.Point(16, 19);
			this.Publisher_Label.Name = "Publisher_Label";
			this.Publisher_Label.Size = new System.Drawing.Size(64, 13);
			this.Publisher_Label.TabIndex = 113;
			this.Publisher_Label.Text = "Publisher:";
			// 
			// PublishedDate
			// 
			this.PublishedDate.BackColor = System.Drawing.Color.Transparent;
			this.PublishedDate.Disabled = false;
			this.PublishedDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.PublishedDate.IsDesigning = false;
			this.PublishedDate.Location = new System.Drawing.Point(124, 44);
			this.PublishedDate.Name = "PublishedDate";
			this.PublishedDate.Ordinal = 0;
			this.PublishedDate.Size = new System.Drawing.Size(131, 27);
			this.PublishedDate.TabIndex = 1;
			// 
			// Valuation
			// 
			this.Valuation.AllowDrop = true;
			this.Valuation.Controls.Add(this.PurchaseVendor_Label);
			this.Valuation.Controls.Add(this.PurchaseVendor);
			this.Valuation.Controls.Add(this.IsForSale);
			this.Valuation.Controls.Add(this.IsForSale_Label);
			this.Valuation.Controls.Add(this.SellingPrice);
			this.Valuation.Controls.Add(this.CurrentValue);
			this.Valuation.Controls.Add(this.CoverPrice);
			this.Valuation.Controls.Add(this.PurchaseCost);
			this.Valuation.Controls.Add(this.Storage_Label);
			this.Valuation.Controls.Add(this.CoverCondition_Label);
			this.Valuation.Controls.Add(this.GeneralCondition_Label);
			this.Valuation.Controls.Add(this.Storage);
			this.Valuation.Controls.Add(this.CoverCondition);
			this.Valuation.Controls.Add(this.Condition);
			this.Valuation.Controls.Add(this.SaleDate_Label);
			this.Valuation.Controls.Add(this.SaleDate);
			this.Valuation.Controls.Add(this.CoverPrice_Label);
			this.Valuation.Controls.Add(this.CoverCurrency_Label);
			this.Valuation.Controls.Add(this.CoverCurrency);
			this.Valuation.Controls.Add(this.SellingPrice_Label);
			this.Valuation.Controls.Add(this.Insurer_Label);
			this.Valuation.Controls.Add(this.Insurer);
			this.Valuation.Controls.Add(this.Appraiser_Label);
			this.Valuation.Controls.Add(this.Appraiser);
			this.Valuation.Controls.Add(this.CurrentValue_Label);
			this.Valuation.Controls.Add(this.PurchaseCurrency_Label);
			this.Valuation.Controls.Add(this.PurchaseCurrency);
			this.Valuation.Controls.Add(this.PurchaseCost_Label);
			this.Valuation.Controls.Add(this.PurchaseDate_Label);
			this.Valuation.Controls.Add(this.PurchaseDate);
			this.Valuation.Location = new System.Drawing.Point(4, 22);
			this.Valuation.Name = "Valuation";
			this.Valuation.Size = new System.Drawing.Size(631, 382);
			this.Valuation.TabIndex = 4;
			this.Valuation.Text = "Valuation";
			this.Valuation.UseVisualStyleBackColor = true;
			this.Valuation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
			this.Valuation.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
			this.Valuation.Click += new System.EventHandler(this.EditorFieldClear);
			this.Valuation.DragEnter += new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
			this.Valuation.DragDrop += new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
			// 
			// PurchaseVendor_Label
			// 
			this.PurchaseVendor_Label.AutoSize = true;
			this.PurchaseVendor_Label.BackColor = System.Drawing.Color.Transparent;
			this.PurchaseVendor_Label.Location = new System.Drawing.Point(16, 203);
			this.PurchaseVendor_Label.Name = "PurchaseVendor_Label";
			this.PurchaseVendor_Label.Size = new System.Drawing.Size(53, 13);
			this.PurchaseVendor_Label.TabIndex = 235;
			this.PurchaseVendor_Label.Text = "Vendor:";
			// 
			// PurchaseVendor
			// 
			this.PurchaseVendor.AllowBrowsing = true;
			this.PurchaseVendor.AllowEditing = true;
			this.PurchaseVendor.BackColor = System.Drawing.Color.Transparent;
			this.PurchaseVendor.Disabled = false;
			this.PurchaseVendor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.PurchaseVendor.IsDesigning = false;
			this.PurchaseVendor.Location = new System.Drawing.Point(135, 197);
			this.PurchaseVendor.Name = "PurchaseVendor";
			this.PurchaseVendor.ReadOnly = true;
			this.PurchaseVendor.Size = new System.Drawing.Size(190, 27);
			this.PurchaseVendor.TabIndex = 5;
			// 
			// IsForSale
			// 
			this.IsForSale.BackColor = System.Drawing.Color.Transparent;
			this.IsForSale.Disabled = false;
			this.IsForSale.IsDesigning = false;
			this.IsForSale.Location = new System.Drawing.Point(477, 46);
			this.IsForSale.MaximumSize = new System.Drawing.Size(19, 19);
			this.IsForSale.Name = "IsForSale";
			this.IsForSale.Size = new System.Drawing.Size(19, 19);
			this.IsForSale.TabIndex = 9;
			// 
			// IsForSale_Label
			// 
			this.IsForSale_Label.AutoSize = true;
			this.IsForSale_Label.BackColor = System.Drawing.Color.Transparent;
			this.IsForSale_Label.Location = new System.Drawing.Point(374, 47);
			this.IsForSale_Label.Name = "IsForSale_Label";
			this.IsForSale_Label.Size = new System.Drawing.Size(76, 13);
			this.IsForSale_Label.TabIndex = 234;
			this.IsForSale_Label.Text = "Is for sale?:";
			// 
			// SellingPrice
			// 
			this.SellingPrice.BackColor = System.Drawing.Color.Transparent;
			this.SellingPrice.Disabled = false;
			this.SellingPrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SellingPrice.Format = Janus.Windows.GridEX.NumericEditValueType.NumericFormatWithNegativeSignAnd3Decimals;
			this.SellingPrice.IsDesigning = false;
			this.SellingPrice.Location = new System.Drawing.Point(477, 104);
			this.SellingPrice.Name = "SellingPrice";
			this.SellingPrice.Size = new System.Drawing.Size(78, 27);
			this.SellingPrice.TabIndex = 11;
			// 
			// CurrentValue
			// 
			this.CurrentValue.BackColor = System.Drawing.Color.Transparent;
			this.CurrentValue.Disabled = false;
			this.CurrentValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CurrentValue.Format = Janus.Windows.GridEX.NumericEditValueType.NumericFormatWithNegativeSignAnd3Decimals;
			this.CurrentValue.IsDesigning = false;
			this.CurrentValue.Location = new System.Drawing.Point(135, 260);
			this.CurrentValue.Name = "CurrentValue";
			this.CurrentValue.Size = new System.Drawing.Size(78, 27);
			this.CurrentValue.TabIndex = 6;
			// 
			// CoverPrice
			// 
			this.CoverPrice.BackColor = System.Drawing.Color.Transparent;
			this.CoverPrice.Disabled = false;
			this.CoverPrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CoverPrice.Format = Janus.Windows.GridEX.NumericEditValueType.NumericFormatWithNegativeSignAnd3Decimals;
			this.CoverPrice.IsDesigning = false;
			this.CoverPrice.Location = new System.Drawing.Point(135, 166);
			this.CoverPrice.Name = "CoverPrice";
			this.CoverPrice.Size = new System.Drawing.Size(75, 27);
			this.CoverPrice.TabIndex = 4;
			// 
			// PurchaseCost
			// 
			this.PurchaseCost.BackColor = System.Drawing.Color.Transparent;
			this.PurchaseCost.Disabled = false;
			this.PurchaseCost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PurchaseCost.Format = Janus.Windows.GridEX.NumericEditValueType.NumericFormatWithNegativeSignAnd3Decimals;
			this.PurchaseCost.IsDesigning = false;
			this.PurchaseCost.Location = new System.Drawing.Point(135, 104);
			this.PurchaseCost.Name = "PurchaseCost";
			this.PurchaseCost.Size = new System.Drawing.Size(78, 27);
			this.PurchaseCost.TabIndex = 2;
			// 
			// Storage_Label
			// 
			this.Storage_Label.AutoSize = true;
			this.Storage_Label.BackColor = System.Drawing.Color.Transparent;
			this.Storage_Label.Location = new System.Drawing.Point(373, 233);
			this.Storage_Label.Name = "Storage_Label";
			this.Storage_Label.Size = new System.Drawing.Size(57, 13);
			this.Storage_Label.TabIndex = 233;
			this.Storage_Label.Text = "Storage:";
			// 
			// CoverCondition_Label
			// 
			this.CoverCondition_Label.AutoSize = true;
			this.CoverCondition_Label.BackColor = System.Drawing.Color.Transparent;
			this.CoverCondition_Label.Location = new System.Drawing.Point(373, 203);
			this.CoverCondition_Label.Name = "CoverCondition_Label";
			this.CoverCondition_Label.Size = new System.Drawing.Size(47, 13);
			this.CoverCondition_Label.TabIndex = 232;
			this.CoverCondition_Label.Text = "Cover:";
			// 
			// GeneralCondition_Label
			// 
			this.GeneralCondition_Label.AutoSize = true;
			this.GeneralCondition_Label.BackColor = System.Drawing.Color.Transparent;
			this.GeneralCondition_Label.Location = new System.Drawing.Point(373, 172);
			this.GeneralCondition_Label.Name = "GeneralCondition_Label";
			this.GeneralCondition_Label.Size = new System.Drawing.Size(57, 13);
			this.GeneralCondition_Label.TabIndex = 231;
			this.GeneralCondition_Label.Text = "General:";
			// 
			// Storage
			// 
			this.Storage.AllowBrowsing = true;
			this.Storage.AllowEditing = true;
			this.Storage.BackColor = System.Drawing.Color.Transparent;
			this.Storage.Disabled = false;
			this.Storage.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Storage.IsDesigning = false;
			this.Storage.Location = new System.Drawing.Point(477, 226);
			this.Storage.Name = "Storage";
			this.Storage.ReadOnly = true;
			this.Storage.Size = new System.Drawing.Size(190, 27);
			this.Storage.TabIndex = 14;
			// 
			// CoverCondition
			// 
			this.CoverCondition.AllowBrowsing = true;
			this.CoverCondition.AllowEditing = true;
			this.CoverCondition.BackColor = System.Drawing.Color.Transparent;
			this.CoverCondition.Disabled = false;
			this.CoverCondition.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.CoverCondition.IsDesigning = false;
			this.CoverCondition.Location = new System.Drawing.Point(477, 195);
			this.CoverCondition.Name = "CoverCondition";
			this.CoverCondition.ReadOnly = true;
			this.CoverCondition.Size = new System.Drawing.Size(190, 27);
			this.CoverCondition.TabIndex = 13;
			// 
			// Condition
			// 
			this.Condition.AllowBrowsing = true;
			this.Condition.AllowEditing = true;
			this.Condition.BackColor = System.Drawing.Color.Transparent;
			this.Condition.Disabled = false;
			this.Condition.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Condition.IsDesigning = false;
			this.Condition.Location = new System.Drawing.Point(477, 164);
			this.Condition.Name = "Condition";
			this.Condition.ReadOnly = true;
			this.Condition.Size = new System.Drawing.Size(190, 27);
			this.Condition.TabIndex = 12;
			// 
			// SaleDate_Label
			// 
			this.SaleDate_Label.AutoSize = true;
			this.SaleDate_Label.BackColor = System.Drawing.Color.Transparent;
			this.SaleDate_Label.Location = new System.Drawing.Point(373, 78);
			this.SaleDate_Label.Name = "SaleDate_Label";
			this.SaleDate_Label.Size = new System.Drawing.Size(39, 13);
			this.SaleDate_Label.TabIndex = 227;
			this.SaleDate_Label.Text = "Date:";
			// 
			// SaleDate
			// 
			this.SaleDate.BackColor = System.Drawing.Color.Transparent;
			this.SaleDate.Disabled = false;
			this.SaleDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.SaleDate.IsDesigning = false;
			this.SaleDate.Location = new System.Drawing.Point(477, 73);
			this.SaleDate.Name = "SaleDate";
			this.SaleDate.Ordinal = 0;
			this.SaleDate.Size = new System.Drawing.Size(131, 27);
			this.SaleDate.TabIndex = 10;
			// 
			// CoverPrice_Label
			// 
			this.CoverPrice_Label.AutoSize = true;
			this.CoverPrice_Label.BackColor = System.Drawing.Color.Transparent;
			this.CoverPrice_Label.Location = new System.Drawing.Point(16, 172);
			this.CoverPrice_Label.Name = "CoverPrice_Label";
			this.CoverPrice_Label.Size = new System.Drawing.Size(79, 13);
			this.CoverPrice_Label.TabIndex = 224;
			this.CoverPrice_Label.Text = "Cover price:";
			// 
			// CoverCurrency_Label
			// 
			this.CoverCurrency_Label.AutoSize = true;
			this.CoverCurrency_Label.BackColor = System.Drawing.Color.Transparent;
			this.CoverCurrency_Label.Location = new System.Drawing.Point(16, 141);
			this.CoverCurrency_Label.Name = "CoverCurrency_Label";
			this.CoverCurrency_Label.Size = new System.Drawing.Size(101, 13);
			this.CoverCurrency_Label.TabIndex = 223;
			this.CoverCurrency_Label.Text = "Cover currency:";
			// 
			// CoverCurrency
			// 
			this.CoverCurrency.AllowBrowsing = true;
			this.CoverCurrency.AllowEditing = true;
			this.CoverCurrency.BackColor = System.Drawing.Color.Transparent;
			this.CoverCurrency.Disabled = false;
			this.CoverCurrency.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.CoverCurrency.IsDesigning = false;
			this.CoverCurrency.Location = new System.Drawing.Point(135, 135);
			this.CoverCurrency.Name = "CoverCurrency";
			this.CoverCurrency.ReadOnly = true;
			this.CoverCurrency.Size = new System.Drawing.Size(132, 27);
			this.CoverCurrency.TabIndex = 3;
			// 
			// SellingPrice_Label
			// 
			this.SellingPrice_Label.AutoSize = true;
			this.SellingPrice_Label.BackColor = System.Drawing.Color.Transparent;
			this.SellingPrice_Label.Location = new System.Drawing.Point(373, 109);
			this.SellingPrice_Label.Name = "SellingPrice_Label";
			this.SellingPrice_Label.Size = new System.Drawing.Size(40, 13);
			this.SellingPrice_Label.TabIndex = 216;
			this.SellingPrice_Label.Text = "Price:";
			// 
			// Insurer_Label
			// 
			this.Insurer_Label.AutoSize = true;
			this.Insurer_Label.BackColor = System.Drawing.Color.Transparent;
			this.Insurer_Label.Location = new System.Drawing.Point(16, 328);
			this.Insurer_Label.Name = "Insurer_Label";
			this.Insurer_Label.Size = new System.Drawing.Size(54, 13);
			this.Insurer_Label.TabIndex = 213;
			this.Insurer_Label.Text = "Insurer:";
			// 
			// Insurer
			// 
			this.Insurer.AllowBrowsing = true;
			this.Insurer.AllowEditing = true;
			this.Insurer.BackColor = System.Drawing.Color.Transparent;
			this.Insurer.Disabled = false;
			this.Insurer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Insurer.IsDesigning = false;
			this.Insurer.Location = new System.Drawing.Point(135, 322);
			this.Insurer.Name = "Insurer";
			this.Insurer.ReadOnly = true;
			this.Insurer.Size = new System.Drawing.Size(190, 27);
			this.Insurer.TabIndex = 8;
			// 
			// Appraiser_Label
			// 
			this.Appraiser_Label.AutoSize = true;
			this.Appraiser_Label.BackColor = System.Drawing.Color.Transparent;
			this.Appraiser_Label.Location = new System.Drawing.Point(16, 297);
			this.Appraiser_Label.Name = "Appraiser_Label";
			this.Appraiser_Label.Size = new System.Drawing.Size(67, 13);
			this.Appraiser_Label.TabIndex = 211;
			this.Appraiser_Label.Text = "Appraiser:";
			// 
			// Appraiser
			// 
			this.Appraiser.AllowBrowsing = true;
			this.Appraiser.AllowEditing = true;
			this.Appraiser.BackColor = System.Drawing.Color.Transparent;
			this.Appraiser.Disabled = false;
			this.Appraiser.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Appraiser.IsDesigning = false;
			this.Appraiser.Location = new System.Drawing.Point(135, 291);
			this.Appraiser.Name = "Appraiser";
			this.Appraiser.ReadOnly = true;
			this.Appraiser.Size = new System.Drawing.Size(190, 27);
			this.Appraiser.TabIndex = 7;
			// 
			// CurrentValue_Label
			// 
			this.CurrentValue_Label.AutoSize = true;
			this.CurrentValue_Label.BackColor = System.Drawing.Color.Transparent;
			this.CurrentValue_Label.Location = new System.Drawing.Point(16, 266);
			this.CurrentValue_Label.Name = "CurrentValue_Label";
			this.CurrentValue_Label.Size = new System.Drawing.Size(91, 13);
			this.CurrentValue_Label.TabIndex = 208;
			this.CurrentValue_Label.Text = "Current value:";
			// 
			// PurchaseCurrency_Label
			// 
			this.PurchaseCurrency_Label.AutoSize = true;
			this.PurchaseCurrency_Label.BackColor = System.Drawing.Color.Transparent;
			this.PurchaseCurrency_Label.Location = new System.Drawing.Point(16, 78);
			this.PurchaseCurrency_Label.Name = "PurchaseCurrency_Label";
			this.PurchaseCurrency_Label.Size = new System.Drawing.Size(65, 13);
			this.PurchaseCurrency_Label.TabIndex = 203;
			this.PurchaseCurrency_Label.Text = "Currency:";
			// 
			// PurchaseCurrency
			// 
			this.PurchaseCurrency.AllowBrowsing = true;
			this.PurchaseCurrency.AllowEditing = true;
			this.PurchaseCurrency.BackColor = System.Drawing.Color.Transparent;
			this.PurchaseCurrency.Disabled = false;
			this.PurchaseCurrency.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.PurchaseCurrency.IsDesigning = false;
			this.PurchaseCurrency.Location = new System.Drawing.Point(135, 73);
			this.PurchaseCurrency.Name = "PurchaseCurrency";
			this.PurchaseCurrency.ReadOnly = true;
			this.PurchaseCurrency.Size = new System.Drawing.Size(132, 27);
			this.PurchaseCurrency.TabIndex = 1;
			// 
			// PurchaseCost_Label
			// 
			this.PurchaseCost_Label.AutoSize = true;
			this.PurchaseCost_Label.BackColor = System.Drawing.Color.Transparent;
			this.PurchaseCost_Label.Location = new System.Drawing.Point(16, 110);
			this.PurchaseCost_Label.Name = "PurchaseCost_Label";
			this.PurchaseCost_Label.Size = new System.Drawing.Size(38, 13);
			this.PurchaseCost_Label.TabIndex = 115;
			this.PurchaseCost_Label.Text = "Cost:";
			// 
			// PurchaseDate_Label
			// 
			this.PurchaseDate_Label.AutoSize = true;
			this.PurchaseDate_Label.BackColor = System.Drawing.Color.Transparent;
			this.PurchaseDate_Label.Location = new System.Drawing.Point(16, 47);
			this.PurchaseDate_Label.Name = "PurchaseDate_Label";
			this.PurchaseDate_Label.Size = new System.Drawing.Size(39, 13);
			this.PurchaseDate_Label.TabIndex = 114;
			this.PurchaseDate_Label.Text = "Date:";
			// 
			// PurchaseDate
			// 
			this.PurchaseDate.BackColor = System.Drawing.Color.Transparent;
			this.PurchaseDate.Disabled = false;
			this.PurchaseDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.PurchaseDate.IsDesigning = false;
			this.PurchaseDate.Location = new System.Drawing.Point(135, 42);
			this.PurchaseDate.Name = "PurchaseDate";
			this.PurchaseDate.Ordinal = 0;
			this.PurchaseDate.Size = new System.Drawing.Size(131, 27);
			this.PurchaseDate.TabIndex = 0;
			// 
			// Content
			// 
			this.Content.AllowDrop = true;
			this.Content.Controls.Add(this.IsSubItem);
			this.Content.Controls.Add(this.IsSubItem_Label);
			this.Content.Controls.Add(this.Contents);
			this.Content.Controls.Add(this.SubItems);
			this.Content.Controls.Add(this.ParentItem);
			this.Content.Location = new System.Drawing.Point(4, 22);
			this.Content.Name = "Content";
			this.Content.Size = new System.Drawing.Size(631, 382);
			this.Content.TabIndex = 10;
			this.Content.Text = "Contents";
			this.Content.UseVisualStyleBackColor = true;
			this.Content.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
			this.Content.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
			this.Content.Click += new System.EventHandler(this.EditorFieldClear);
			this.Content.DragEnter += new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
			this.Content.DragDrop += new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
			// 
			// IsSubItem
			// 
			this.IsSubItem.BackColor = System.Drawing.Color.Transparent;
			this.IsSubItem.Disabled = false;
			this.IsSubItem.IsDesigning = false;
			this.IsSubItem.Location = new System.Drawing.Point(16, 318);
			this.IsSubItem.MaximumSize = new System.Drawing.Size(19, 19);
			this.IsSubItem.Name = "IsSubItem";
			this.IsSubItem.Size = new System.Drawing.Size(19, 19);
			this.IsSubItem.TabIndex = 1;
			// 
			// IsSubItem_Label
			// 
			this.IsSubItem_Label.BackColor = System.Drawing.Color.Transparent;
			this.IsSubItem_Label.Location = new System.Drawing.Point(35, 321);
			this.IsSubItem_Label.Name = "IsSubItem_Label";
			this.IsSubItem_Label.Size = new System.Drawing.Size(188, 13);
			this.IsSubItem_Label.TabIndex = 213;
			this.IsSubItem_Label.Text = "Is a sub-item?";
			// 
			// Contents
			// 
			this.Contents.BackColor = System.Drawing.Color.Transparent;
			this.Contents.Disabled = false;
			this.Contents.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Contents.IsDesigning = false;
			this.Contents.Location = new System.Drawing.Point(360, 14);
			this.Contents.Name = "Contents";
			this.Contents.ShowBrowseButton = false;
			this.Contents.Size = new System.Drawing.Size(307, 354);
			this.Contents.TabIndex = 3;
			// 
			// SubItems
			// 
			this.SubItems.BackColor = System.Drawing.Color.Transparent;
			this.SubItems.Disabled = false;
			this.SubItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SubItems.IsDesigning = false;
			this.SubItems.Location = new System.Drawing.Point(14, 14);
			this.SubItems.Name = "SubItems";
			this.SubItems.Size = new System.Drawing.Size(325, 300);
			this.SubItems.TabIndex = 0;
			// 
			// ParentItem
			// 
			this.ParentItem.AllowBrowsing = false;
			this.ParentItem.AllowEditing = false;
			this.ParentItem.BackColor = System.Drawing.Color.Transparent;
			this.ParentItem.Disabled = false;
			this.ParentItem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.ParentItem.IsDesigning = false;
			this.ParentItem.Location = new System.Drawing.Point(14, 341);
			this.ParentItem.Name = "ParentItem";
			this.ParentItem.ReadOnly = true;
			this.ParentItem.Size = new System.Drawing.Size(326, 27);
			this.ParentItem.TabIndex = 2;
			// 
			// Rating
			// 
			this.Rating.AllowDrop = true;
			this.Rating.Controls.Add(this.ListenedTo);
			this.Rating.Controls.Add(this.LastReadDate);
			this.Rating.Controls.Add(this.PersonalReview);
			this.Rating.Controls.Add(this.IsRead);
			this.Rating.Controls.Add(this.Awards);
			this.Rating.Controls.Add(this.PersonalReview_Label);
			this.Rating.Controls.Add(this.Reviews);
			this.Rating.Controls.Add(this.LastRead_Label);
			this.Rating.Controls.Add(this.ListenedTo_Label);
			this.Rating.Controls.Add(this.IsRead_Label);
			this.Rating.Controls.Add(this.Rating_Label);
			this.Rating.Controls.Add(this.Ratings);
			this.Rating.Location = new System.Drawing.Point(4, 22);
			this.Rating.Name = "Rating";
			this.Rating.Size = new System.Drawing.Size(631, 382);
			this.Rating.TabIndex = 5;
			this.Rating.Text = "Rating";
			this.Rating.UseVisualStyleBackColor = true;
			this.Rating.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
			this.Rating.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
			this.Rating.Click += new System.EventHandler(this.EditorFieldClear);
			this.Rating.DragEnter += new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
			this.Rating.DragDrop += new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
			// 
			// ListenedTo
			// 
			this.ListenedTo.BackColor = System.Drawing.Color.Transparent;
			this.ListenedTo.Disabled = false;
			this.ListenedTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ListenedTo.IsDesigning = false;
			this.ListenedTo.Location = new System.Drawing.Point(103, 67);
			this.ListenedTo.Name = "ListenedTo";
			this.ListenedTo.Ordinal = 0;
			this.ListenedTo.Size = new System.Drawing.Size(103, 27);
			this.ListenedTo.TabIndex = 2;
			// 
			// LastReadDate
			// 
			this.LastReadDate.AllowBrowsing = true;
			this.LastReadDate.BackColor = System.Drawing.Color.Transparent;
			this.LastReadDate.Disabled = false;
			this.LastReadDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LastReadDate.IsDesigning = false;
			this.LastReadDate.Location = new System.Drawing.Point(104, 98);
			this.LastReadDate.Name = "LastReadDate";
			this.LastReadDate.Ordinal = 0;
			this.LastReadDate.ReadOnly = false;
			this.LastReadDate.Size = new System.Drawing.Size(158, 27);
			this.LastReadDate.TabIndex = 3;
			// 
			// PersonalReview
			// 
			this.PersonalReview.BackColor = System.Drawing.Color.Transparent;
			this.PersonalReview.Disabled = false;
			this.PersonalReview.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PersonalReview.IsDesigning = false;
			this.PersonalReview.Location = new System.Drawing.Point(374, 14);
			this.PersonalReview.Multiline = true;
			this.PersonalReview.Name = "PersonalReview";
			this.PersonalReview.Size = new System.Drawing.Size(294, 112);
			this.PersonalReview.TabIndex = 6;
			// 
			// IsRead
			// 
			this.IsRead.BackColor = System.Drawing.Color.Transparent;
			this.IsRead.Disabled = false;
			this.IsRead.IsDesigning = false;
			this.IsRead.Location = new System.Drawing.Point(104, 44);
			this.IsRead.MaximumSize = new System.Drawing.Size(19, 19);
			this.IsRead.Name = "IsRead";
			this.IsRead.Size = new System.Drawing.Size(19, 19);
			this.IsRead.TabIndex = 1;
			// 
			// Awards
			// 
			this.Awards.BackColor = System.Drawing.Color.Transparent;
			this.Awards.Disabled = false;
			this.Awards.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Awards.IsDesigning = false;
			this.Awards.Location = new System.Drawing.Point(14, 129);
			this.Awards.Name = "Awards";
			this.Awards.Size = new System.Drawing.Size(248, 239);
			this.Awards.TabIndex = 5;
			// 
			// PersonalReview_Label
			// 
			this.PersonalReview_Label.BackColor = System.Drawing.Color.Transparent;
			this.PersonalReview_Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.PersonalReview_Label.Location = new System.Drawing.Point(298, 19);
			this.PersonalReview_Label.Name = "PersonalReview_Label";
			this.PersonalReview_Label.Size = new System.Drawing.Size(72, 40);
			this.PersonalReview_Label.TabIndex = 224;
			this.PersonalReview_Label.Text = "Personal review:";
			// 
			// Reviews
			// 
			this.Reviews.BackColor = System.Drawing.Color.Transparent;
			this.Reviews.Disabled = false;
			this.Reviews.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Reviews.IsDesigning = false;
			this.Reviews.Location = new System.Drawing.Point(298, 129);
			this.Reviews.Name = "Reviews";
			this.Reviews.Size = new System.Drawing.Size(369, 239);
			this.Reviews.TabIndex = 7;
			// 
			// LastRead_Label
			// 
			this.LastRead_Label.AutoSize = true;
			this.LastRead_Label.BackColor = System.Drawing.Color.Transparent;
			this.LastRead_Label.Location = new System.Drawing.Point(16, 104);
			this.LastRead_Label.Name = "LastRead_Label";
			this.LastRead_Label.Size = new System.Drawing.Size(65, 13);
			this.LastRead_Label.TabIndex = 220;
			this.LastRead_Label.Text = "Last read:";
			// 
			// ListenedTo_Label
			// 
			this.ListenedTo_Label.AutoSize = true;
			this.ListenedTo_Label.BackColor = System.Drawing.Color.Transparent;
			this.ListenedTo_Label.Location = new System.Drawing.Point(16, 73);
			this.ListenedTo_Label.Name = "ListenedTo_Label";
			this.ListenedTo_Label.Size = new System.Drawing.Size(74, 13);
			this.ListenedTo_Label.TabIndex = 217;
			this.ListenedTo_Label.Text = "Listened to:";
			// 
			// IsRead_Label
			// 
			this.IsRead_Label.AutoSize = true;
			this.IsRead_Label.BackColor = System.Drawing.Color.Transparent;
			this.IsRead_Label.Location = new System.Drawing.Point(16, 46);
			this.IsRead_Label.Name = "IsRead_Label";
			this.IsRead_Label.Size = new System.Drawing.Size(47, 13);
			this.IsRead_Label.TabIndex = 209;
			this.IsRead_Label.Text = "Read?:";
			// 
			// Rating_Label
			// 
			this.Rating_Label.AutoSize = true;
			this.Rating_Label.BackColor = System.Drawing.Color.Transparent;
			this.Rating_Label.Location = new System.Drawing.Point(16, 18);
			this.Rating_Label.Name = "Rating_Label";
			this.Rating_Label.Size = new System.Drawing.Size(48, 13);
			this.Rating_Label.TabIndex = 114;
			this.Rating_Label.Text = "Rating:";
			// 
			// Ratings
			// 
			this.Ratings.BackColor = System.Drawing.Color.Transparent;
			this.Ratings.Disabled = false;
			this.Ratings.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Ratings.IsDesigning = false;
			this.Ratings.Location = new System.Drawing.Point(104, 13);
			this.Ratings.Name = "Ratings";
			this.Ratings.Rating = new decimal(new int[] {
															0,
															0,
															0,
															131072});
			this.Ratings.ShowSpinEditor = false;
			this.Ratings.Size = new System.Drawing.Size(138, 26);
			this.Ratings.TabIndex = 0;
			// 
			// Library
			// 
			this.Library.AllowDrop = true;
			this.Library.Controls.Add(this.LoanScheme_Label);
			this.Library.Controls.Add(this.LoanScheme);
			this.Library.Controls.Add(this.Copies);
			this.Library.Controls.Add(this.Copies_Label);
			this.Library.Controls.Add(this.Loans);
			this.Library.Controls.Add(this.ItemLocation);
			this.Library.Controls.Add(this.ItemLocation_Label);
			this.Library.Controls.Add(this.Collection_Label);
			this.Library.Controls.Add(this.Collection);
			this.Library.Location = new System.Drawing.Point(4, 22);
			this.Library.Name = "Library";
			this.Library.Size = new System.Drawing.Size(631, 382);
			this.Library.TabIndex = 9;
			this.Library.Text = "Library";
			this.Library.UseVisualStyleBackColor = true;
			this.Library.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
			this.Library.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
			this.Library.Click += new System.EventHandler(this.EditorFieldClear);
			this.Library.DragEnter += new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
			this.Library.DragDrop += new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
			// 
			// LoanScheme_Label
			// 
			this.LoanScheme_Label.AutoSize = true;
			this.LoanScheme_Label.Location = new System.Drawing.Point(371, 19);
			this.LoanScheme_Label.Name = "LoanScheme_Label";
			this.LoanScheme_Label.Size = new System.Drawing.Size(89, 13);
			this.LoanScheme_Label.TabIndex = 153;
			this.LoanScheme_Label.Text = "Loan Scheme:";
			// 
			// LoanScheme
			// 
			this.LoanScheme.AllowBrowsing = true;
			this.LoanScheme.AllowEditing = false;
			this.LoanScheme.BackColor = System.Drawing.Color.Transparent;
			this.LoanScheme.Disabled = false;
			this.LoanScheme.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.LoanScheme.IsDesigning = false;
			this.LoanScheme.Location = new System.Drawing.Point(470, 13);
			this.LoanScheme.Name = "LoanScheme";
			this.LoanScheme.ReadOnly = true;
			this.LoanScheme.Size = new System.Drawing.Size(197, 27);
			this.LoanScheme.TabIndex = 2;
			// 
			// Copies
			// 
			this.Copies.BackColor = System.Drawing.Color.Transparent;
			this.Copies.Disabled = false;
			this.Copies.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Copies.IsDesigning = false;
			this.Copies.Location = new System.Drawing.Point(466, 40);
			this.Copies.Name = "Copies";
			this.Copies.Size = new System.Drawing.Size(106, 33);
			this.Copies.TabIndex = 3;
			// 
			// Copies_Label
			// 
			this.Copies_Label.AutoSize = true;
			this.Copies_Label.BackColor = System.Drawing.Color.Transparent;
			this.Copies_Label.Location = new System.Drawing.Point(409, 50);
			this.Copies_Label.Name = "Copies_Label";
			this.Copies_Label.Size = new System.Drawing.Size(51, 13);
			this.Copies_Label.TabIndex = 120;
			this.Copies_Label.Text = "Copies:";
			// 
			// Loans
			// 
			this.Loans.BackColor = System.Drawing.Color.Transparent;
			this.Loans.Disabled = false;
			this.Loans.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Loans.IsDesigning = false;
			this.Loans.Location = new System.Drawing.Point(14, 75);
			this.Loans.Name = "Loans";
			this.Loans.Size = new System.Drawing.Size(653, 293);
			this.Loans.TabIndex = 4;
			this.Loans.ViewOnly = false;
			// 
			// ItemLocation
			// 
			this.ItemLocation.AllowBrowsing = true;
			this.ItemLocation.AllowEditing = true;
			this.ItemLocation.BackColor = System.Drawing.Color.Transparent;
			this.ItemLocation.Disabled = false;
			this.ItemLocation.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.ItemLocation.IsDesigning = false;
			this.ItemLocation.Location = new System.Drawing.Point(120, 44);
			this.ItemLocation.Name = "ItemLocation";
			this.ItemLocation.ReadOnly = true;
			this.ItemLocation.Size = new System.Drawing.Size(245, 27);
			this.ItemLocation.TabIndex = 1;
			// 
			// ItemLocation_Label
			// 
			this.ItemLocation_Label.AutoSize = true;
			this.ItemLocation_Label.BackColor = System.Drawing.Color.Transparent;
			this.ItemLocation_Label.Location = new System.Drawing.Point(16, 50);
			this.ItemLocation_Label.Name = "ItemLocation_Label";
			this.ItemLocation_Label.Size = new System.Drawing.Size(59, 13);
			this.ItemLocation_Label.TabIndex = 115;
			this.ItemLocation_Label.Text = "Location:";
			// 
			// Collection_Label
			// 
			this.Collection_Label.AutoSize = true;
			this.Collection_Label.BackColor = System.Drawing.Color.Transparent;
			this.Collection_Label.Location = new System.Drawing.Point(16, 19);
			this.Collection_Label.Name = "Collection_Label";
			this.Collection_Label.Size = new System.Drawing.Size(68, 13);
			this.Collection_Label.TabIndex = 114;
			this.Collection_Label.Text = "Collection:";
			// 
			// Collection
			// 
			this.Collection.AllowBrowsing = true;
			this.Collection.AllowEditing = false;
			this.Collection.BackColor = System.Drawing.Color.Transparent;
			this.Collection.Disabled = false;
			this.Collection.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Collection.IsDesigning = false;
			this.Collection.Location = new System.Drawing.Point(120, 13);
			this.Collection.Name = "Collection";
			this.Collection.ReadOnly = true;
			this.Collection.Size = new System.Drawing.Size(245, 27);
			this.Collection.TabIndex = 0;
			// 
			// Document
			// 
			this.Document.AllowDrop = true;
			this.Document.Controls.Add(this.Documents);
			this.Document.Location = new System.Drawing.Point(4, 22);
			this.Document.Name = "Document";
			this.Document.Size = new System.Drawing.Size(631, 382);
			this.Document.TabIndex = 6;
			this.Document.Text = "Documents";
			this.Document.UseVisualStyleBackColor = true;
			this.Document.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
			this.Document.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
			this.Document.Click += new System.EventHandler(this.EditorFieldClear);
			this.Document.DragEnter += new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
			this.Document.DragDrop += new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
			// 
			// Documents
			// 
			this.Documents.BackColor = System.Drawing.Color.Transparent;
			this.Documents.Disabled = false;
			this.Documents.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Documents.IsDesigning = false;
			this.Documents.Location = new System.Drawing.Point(14, 14);
			this.Documents.Name = "Documents";
			this.Documents.Size = new System.Drawing.Size(653, 354);
			this.Documents.TabIndex = 0;
			// 
			// Extra
			// 
			this.Extra.AllowDrop = true;
			this.Extra.Controls.Add(this.Extras);
			this.Extra.Location = new System.Drawing.Point(4, 22);
			this.Extra.Name = "Extra";
			this.Extra.Size = new System.Drawing.Size(631, 382);
			this.Extra.TabIndex = 11;
			this.Extra.Text = "Extras";
			this.Extra.UseVisualStyleBackColor = true;
			this.Extra.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
			this.Extra.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
			this.Extra.Click += new System.EventHandler(this.EditorFieldClear);
			this.Extra.DragEnter += new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
			this.Extra.DragDrop += new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
			// 
			// Extras
			// 
			this.Extras.BackColor = System.Drawing.Color.Transparent;
			this.Extras.Disabled = false;
			this.Extras.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Extras.IsDesigning = false;
			this.Extras.Location = new System.Drawing.Point(14, 14);
			this.Extras.Name = "Extras";
			this.Extras.Size = new System.Drawing.Size(653, 354);
			this.Extras.TabIndex = 0;
			// 
			// Note
			// 
			this.Note.AllowDrop = true;
			this.Note.Controls.Add(this.Notes);
			this.Note.Location = new System.Drawing.Point(4, 22);
			this.Note.Name = "Note";
			this.Note.Size = new System.Drawing.Size(631, 382);
			this.Note.TabIndex = 8;
			this.Note.Text = "Notes";
			this.Note.UseVisualStyleBackColor = true;
			this.Note.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
			this.Note.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
			this.Note.Click += new System.EventHandler(this.EditorFieldClear);
			this.Note.DragEnter += new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
			this.Note.DragDrop += new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
			// 
			// Notes
			// 
			this.Notes.BackColor = System.Drawing.Color.Transparent;
			this.Notes.Disabled = false;
			this.Notes.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Notes.IsDesigning = false;
			this.Notes.Location = new System.Drawing.Point(14, 14);
			this.Notes.Multiline = true;
			this.Notes.Name = "Notes";
			this.Notes.Size = new System.Drawing.Size(654, 355);
			this.Notes.TabIndex = 0;
			// 
			// User
			// 
			this.User.AllowDrop = true;
			this.User.Controls.Add(this.LCCN);
			this.User.Controls.Add(this.LCCN_Label);
			this.User.Controls.Add(this.UserNotes5);
			this.User.Controls.Add(this.UserNotes5_Label);
			this.User.Controls.Add(this.UserNotes4);
			this.User.Controls.Add(this.UserNotes4_Label);
			this.User.Controls.Add(this.UserNotes3);
			this.User.Controls.Add(this.UserNotes3_Label);
			this.User.Controls.Add(this.UserCheck5);
			this.User.Controls.Add(this.UserCheck5_Label);
			this.User.Controls.Add(this.UserCheck4);
			this.User.Controls.Add(this.UserCheck4_Label);
			this.User.Controls.Add(this.UserCheck3);
			this.User.Controls.Add(this.UserCheck3_Label);
			this.User.Controls.Add(this.UserPick5_Label);
			this.User.Controls.Add(this.UserPick5);
			this.User.Controls.Add(this.UserPick4_Label);
			this.User.Controls.Add(this.UserPick4);
			this.User.Controls.Add(this.UserPick3_Label);
			this.User.Controls.Add(this.UserPick3);
			this.User.Controls.Add(this.UserDate5_Label);
			this.User.Controls.Add(this.UserDate5);
			this.User.Controls.Add(this.UserDate4_Label);
			this.User.Controls.Add(this.UserDate4);
			this.User.Controls.Add(this.UserDate3_Label);
			this.User.Controls.Add(this.UserDate3);
			this.User.Controls.Add(this.UserText5);
			this.User.Controls.Add(this.UserText5_Label);
			this.User.Controls.Add(this.UserText4);
			this.User.Controls.Add(this.UserText4_Label);
			this.User.Controls.Add(this.UserText3);
			this.User.Controls.Add(this.UserText3_Label);
			this.User.Controls.Add(this.UserNumber5_Label);
			this.User.Controls.Add(this.UserNumber5);
			this.User.Controls.Add(this.UserNumber4_Label);
			this.User.Controls.Add(this.UserNumber4);
			this.User.Controls.Add(this.UserNumber3_Label);
			this.User.Controls.Add(this.UserNumber3);
			this.User.Controls.Add(this.UserNotes2);
			this.User.Controls.Add(this.UserNotes1);
			this.User.Controls.Add(this.UserCheck2);
			this.User.Controls.Add(this.UserCheck1);
			this.User.Controls.Add(this.UserText2);
			this.User.Controls.Add(this.UserText1);
			this.User.Controls.Add(this.UserNumber2);
			this.User.Controls.Add(this.UserNumber1);
			this.User.Controls.Add(this.UserNotes2_Label);
			this.User.Controls.Add(this.UserNotes1_Label);
			this.User.Controls.Add(this.UserCheck2_Label);
			this.User.Controls.Add(this.UserCheck1_Label);
			this.User.Controls.Add(this.UserPick2_Label);
			this.User.Controls.Add(this.UserPick1_Label);
			this.User.Controls.Add(this.UserPick2);
			this.User.Controls.Add(this.UserPick1);
			this.User.Controls.Add(this.UserDate2_Label);
			this.User.Controls.Add(this.UserDate1_Label);
			this.User.Controls.Add(this.UserDate2);
			this.User.Controls.Add(this.UserDate1);
			this.User.Controls.Add(this.UserText2_Label);
			this.User.Controls.Add(this.UserText1_Label);
			this.User.Controls.Add(this.UserNumber2_Label);
			this.User.Controls.Add(this.UserNumber1_Label);
			this.User.Location = new System.Drawing.Point(4, 22);
			this.User.Name = "User";
			this.User.Size = new System.Drawing.Size(631, 382);
			this.User.TabIndex = 2;
			this.User.Text = "User";
			this.User.UseVisualStyleBackColor = true;
			this.User.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
			this.User.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
			this.User.Click += new System.EventHandler(this.EditorFieldClear);
			this.User.DragEnter += new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
			this.User.DragDrop += new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
			// 
			// LCCN
			// 
			this.LCCN.BackColor = System.Drawing.Color.Transparent;
			this.LCCN.Disabled = false;
			this.LCCN.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LCCN.IsDesigning = false;
			this.LCCN.Location = new System.Drawing.Point(499, 357);
			this.LCCN.Multiline = false;
			this.LCCN.Name = "LCCN";
			this.LCCN.Size = new System.Drawing.Size(164, 27);
			this.LCCN.TabIndex = 218;
			this.LCCN.Visible = false;
			// 
			// LCCN_Label
			// 
			this.LCCN_Label.AutoSize = true;
			this.LCCN_Label.BackColor = System.Drawing.Color.Transparent;
			this.LCCN_Label.Location = new System.Drawing.Point(438, 363);
			this.LCCN_Label.Name = "LCCN_Label";
			this.LCCN_Label.Size = new System.Drawing.Size(44, 13);
			this.LCCN_Label.TabIndex = 219;
			this.LCCN_Label.Text = "LCCN:";
			this.LCCN_Label.Visible = false;
			// 
			// UserNotes5
			// 
			this.UserNotes5.BackColor = System.Drawing.Color.Transparent;
			this.UserNotes5.Disabled = false;
			this.UserNotes5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.UserNotes5.IsDesigning = false;
			this.UserNotes5.Location = new System.Drawing.Point(419, 405);
			this.UserNotes5.Multiline = true;
			this.UserNotes5.Name = "UserNotes5";
			this.UserNotes5.Size = new System.Drawing.Size(244, 90);
			this.UserNotes5.TabIndex = 216;
			this.UserNotes5.Visible = false;
			// 
			// UserNotes5_Label
			// 
			this.UserNotes5_Label.AutoSize = true;
			this.UserNotes5_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserNotes5_Label.Location = new System.Drawing.Point(342, 411);
			this.UserNotes5_Label.Name = "UserNotes5_Label";
			this.UserNotes5_Label.Size = new System.Drawing.Size(69, 13);
			this.UserNotes5_Label.TabIndex = 217;
			this.UserNotes5_Label.Text = "Notes  (5):";
			this.UserNotes5_Label.Visible = false;
			// 
			// UserNotes4
			// 
			this.UserNotes4.BackColor = System.Drawing.Color.Transparent;
			this.UserNotes4.Disabled = false;
			this.UserNotes4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.UserNotes4.IsDesigning = false;
			this.UserNotes4.Location = new System.Drawing.Point(96, 405);
			this.UserNotes4.Multiline = true;
			this.UserNotes4.Name = "UserNotes4";
			this.UserNotes4.Size = new System.Drawing.Size(244, 90);
			this.UserNotes4.TabIndex = 214;
			this.UserNotes4.Visible = false;
			// 
			// UserNotes4_Label
			// 
			this.UserNotes4_Label.AutoSize = true;
			this.UserNotes4_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserNotes4_Label.Location = new System.Drawing.Point(19, 411);
			this.UserNotes4_Label.Name = "UserNotes4_Label";
			this.UserNotes4_Label.Size = new System.Drawing.Size(69, 13);
			this.UserNotes4_Label.TabIndex = 215;
			this.UserNotes4_Label.Text = "Notes  (4):";
			this.UserNotes4_Label.Visible = false;
			// 
			// UserNotes3
			// 
			this.UserNotes3.BackColor = System.Drawing.Color.Transparent;
			this.UserNotes3.Disabled = false;
			this.UserNotes3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.UserNotes3.IsDesigning = false;
			this.UserNotes3.Location = new System.Drawing.Point(96, 309);
			this.UserNotes3.Multiline = true;
			this.UserNotes3.Name = "UserNotes3";
			this.UserNotes3.Size = new System.Drawing.Size(255, 90);
			this.UserNotes3.TabIndex = 212;
			this.UserNotes3.Visible = false;
			// 
			// UserNotes3_Label
			// 
			this.UserNotes3_Label.AutoSize = true;
			this.UserNotes3_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserNotes3_Label.Location = new System.Drawing.Point(19, 315);
			this.UserNotes3_Label.Name = "UserNotes3_Label";
			this.UserNotes3_Label.Size = new System.Drawing.Size(69, 13);
			this.UserNotes3_Label.TabIndex = 213;
			this.UserNotes3_Label.Text = "Notes  (3):";
			this.UserNotes3_Label.Visible = false;
			// 
			// UserCheck5
			// 
			this.UserCheck5.BackColor = System.Drawing.Color.Transparent;
			this.UserCheck5.Disabled = false;
			this.UserCheck5.IsDesigning = false;
			this.UserCheck5.Location = new System.Drawing.Point(610, 335);
			this.UserCheck5.MaximumSize = new System.Drawing.Size(19, 19);
			this.UserCheck5.Name = "UserCheck5";
			this.UserCheck5.Size = new System.Drawing.Size(19, 19);
			this.UserCheck5.TabIndex = 210;
			this.UserCheck5.Visible = false;
			// 
			// UserCheck5_Label
			// 
			this.UserCheck5_Label.AutoSize = true;
			this.UserCheck5_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserCheck5_Label.Location = new System.Drawing.Point(535, 337);
			this.UserCheck5_Label.Name = "UserCheck5_Label";
			this.UserCheck5_Label.Size = new System.Drawing.Size(69, 13);
			this.UserCheck5_Label.TabIndex = 211;
			this.UserCheck5_Label.Text = "Check (5):";
			this.UserCheck5_Label.Visible = false;
			// 
			// UserCheck4
			// 
			this.UserCheck4.BackColor = System.Drawing.Color.Transparent;
			this.UserCheck4.Disabled = false;
			this.UserCheck4.IsDesigning = false;
			this.UserCheck4.Location = new System.Drawing.Point(502, 335);
			this.UserCheck4.MaximumSize = new System.Drawing.Size(19, 19);
			this.UserCheck4.Name = "UserCheck4";
			this.UserCheck4.Size = new System.Drawing.Size(19, 19);
			this.UserCheck4.TabIndex = 208;
			this.UserCheck4.Visible = false;
			// 
			// UserCheck4_Label
			// 
			this.UserCheck4_Label.AutoSize = true;
			this.UserCheck4_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserCheck4_Label.Location = new System.Drawing.Point(427, 337);
			this.UserCheck4_Label.Name = "UserCheck4_Label";
			this.UserCheck4_Label.Size = new System.Drawing.Size(69, 13);
			this.UserCheck4_Label.TabIndex = 209;
			this.UserCheck4_Label.Text = "Check (4):";
			this.UserCheck4_Label.Visible = false;
			// 
			// UserCheck3
			// 
			this.UserCheck3.BackColor = System.Drawing.Color.Transparent;
			this.UserCheck3.Disabled = false;
			this.UserCheck3.IsDesigning = false;
			this.UserCheck3.Location = new System.Drawing.Point(400, 334);
			this.UserCheck3.MaximumSize = new System.Drawing.Size(19, 19);
			this.UserCheck3.Name = "UserCheck3";
			this.UserCheck3.Size = new System.Drawing.Size(19, 19);
			this.UserCheck3.TabIndex = 206;
			this.UserCheck3.Visible = false;
			// 
			// UserCheck3_Label
			// 
			this.UserCheck3_Label.AutoSize = true;
			this.UserCheck3_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserCheck3_Label.Location = new System.Drawing.Point(325, 336);
			this.UserCheck3_Label.Name = "UserCheck3_Label";
			this.UserCheck3_Label.Size = new System.Drawing.Size(69, 13);
			this.UserCheck3_Label.TabIndex = 207;
			this.UserCheck3_Label.Text = "Check (3):";
			this.UserCheck3_Label.Visible = false;
			// 
			// UserPick5_Label
			// 
			this.UserPick5_Label.AutoSize = true;
			this.UserPick5_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserPick5_Label.Location = new System.Drawing.Point(526, 313);
			this.UserPick5_Label.Name = "UserPick5_Label";
			this.UserPick5_Label.Size = new System.Drawing.Size(79, 13);
			this.UserPick5_Label.TabIndex = 205;
			this.UserPick5_Label.Text = "Pick List (5):";
			this.UserPick5_Label.Visible = false;
			// 
			// UserPick5
			// 
			this.UserPick5.AllowBrowsing = true;
			this.UserPick5.AllowEditing = true;
			this.UserPick5.BackColor = System.Drawing.Color.Transparent;
			this.UserPick5.Disabled = false;
			this.UserPick5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.UserPick5.IsDesigning = false;
			this.UserPick5.Location = new System.Drawing.Point(611, 305);
			this.UserPick5.Name = "UserPick5";
			this.UserPick5.ReadOnly = true;
			this.UserPick5.Size = new System.Drawing.Size(190, 27);
			this.UserPick5.TabIndex = 204;
			this.UserPick5.Visible = false;
			// 
			// UserPick4_Label
			// 
			this.UserPick4_Label.AutoSize = true;
			this.UserPick4_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserPick4_Label.Location = new System.Drawing.Point(525, 290);
			this.UserPick4_Label.Name = "UserPick4_Label";
			this.UserPick4_Label.Size = new System.Drawing.Size(79, 13);
			this.UserPick4_Label.TabIndex = 203;
			this.UserPick4_Label.Text = "Pick List (4):";
			this.UserPick4_Label.Visible = false;
			// 
			// UserPick4
			// 
			this.UserPick4.AllowBrowsing = true;
			this.UserPick4.AllowEditing = true;
			this.UserPick4.BackColor = System.Drawing.Color.Transparent;
			this.UserPick4.Disabled = false;
			this.UserPick4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.UserPick4.IsDesigning = false;
			this.UserPick4.Location = new System.Drawing.Point(610, 282);
			this.UserPick4.Name = "UserPick4";
			this.UserPick4.ReadOnly = true;
			this.UserPick4.Size = new System.Drawing.Size(190, 27);
			this.UserPick4.TabIndex = 202;
			this.UserPick4.Visible = false;
			// 
			// UserPick3_Label
			// 
			this.UserPick3_Label.AutoSize = true;
			this.UserPick3_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserPick3_Label.Location = new System.Drawing.Point(525, 269);
			this.UserPick3_Label.Name = "UserPick3_Label";
			this.UserPick3_Label.Size = new System.Drawing.Size(79, 13);
			this.UserPick3_Label.TabIndex = 201;
			this.UserPick3_Label.Text = "Pick List (3):";
			this.UserPick3_Label.Visible = false;
			// 
			// UserPick3
			// 
			this.UserPick3.AllowBrowsing = true;
			this.UserPick3.AllowEditing = true;
			this.UserPick3.BackColor = System.Drawing.Color.Transparent;
			this.UserPick3.Disabled = false;
			this.UserPick3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.UserPick3.IsDesigning = false;
			this.UserPick3.Location = new System.Drawing.Point(610, 261);
			this.UserPick3.Name = "UserPick3";
			this.UserPick3.ReadOnly = true;
			this.UserPick3.Size = new System.Drawing.Size(190, 27);
			this.UserPick3.TabIndex = 200;
			this.UserPick3.Visible = false;
			// 
			// UserDate5_Label
			// 
			this.UserDate5_Label.AutoSize = true;
			this.UserDate5_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserDate5_Label.Location = new System.Drawing.Point(325, 313);
			this.UserDate5_Label.Name = "UserDate5_Label";
			this.UserDate5_Label.Size = new System.Drawing.Size(60, 13);
			this.UserDate5_Label.TabIndex = 199;
			this.UserDate5_Label.Text = "Date (5):";
			this.UserDate5_Label.Visible = false;
			// 
			// UserDate5
			// 
			this.UserDate5.BackColor = System.Drawing.Color.Transparent;
			this.UserDate5.Disabled = false;
			this.UserDate5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.UserDate5.IsDesigning = false;
			this.UserDate5.Location = new System.Drawing.Point(388, 306);
			this.UserDate5.Name = "UserDate5";
			this.UserDate5.Ordinal = 0;
			this.UserDate5.Size = new System.Drawing.Size(131, 27);
			this.UserDate5.TabIndex = 198;
			this.UserDate5.Visible = false;
			// 
			// UserDate4_Label
			// 
			this.UserDate4_Label.AutoSize = true;
			this.UserDate4_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserDate4_Label.Location = new System.Drawing.Point(325, 291);
			this.UserDate4_Label.Name = "UserDate4_Label";
			this.UserDate4_Label.Size = new System.Drawing.Size(60, 13);
			this.UserDate4_Label.TabIndex = 197;
			this.UserDate4_Label.Text = "Date (4):";
			this.UserDate4_Label.Visible = false;
			// 
			// UserDate4
			// 
			this.UserDate4.BackColor = System.Drawing.Color.Transparent;
			this.UserDate4.Disabled = false;
			this.UserDate4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.UserDate4.IsDesigning = false;
			this.UserDate4.Location = new System.Drawing.Point(388, 284);
			this.UserDate4.Name = "UserDate4";
			this.UserDate4.Ordinal = 0;
			this.UserDate4.Size = new System.Drawing.Size(131, 27);
			this.UserDate4.TabIndex = 196;
			this.UserDate4.Visible = false;
			// 
			// UserDate3_Label
			// 
			this.UserDate3_Label.AutoSize = true;
			this.UserDate3_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserDate3_Label.Location = new System.Drawing.Point(325, 269);
			this.UserDate3_Label.Name = "UserDate3_Label";
			this.UserDate3_Label.Size = new System.Drawing.Size(60, 13);
			this.UserDate3_Label.TabIndex = 195;
			this.UserDate3_Label.Text = "Date (3):";
			this.UserDate3_Label.Visible = false;
			// 
			// UserDate3
			// 
			this.UserDate3.BackColor = System.Drawing.Color.Transparent;
			this.UserDate3.Disabled = false;
			this.UserDate3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.UserDate3.IsDesigning = false;
			this.UserDate3.Location = new System.Drawing.Point(388, 262);
			this.UserDate3.Name = "UserDate3";
			this.UserDate3.Ordinal = 0;
			this.UserDate3.Size = new System.Drawing.Size(131, 27);
			this.UserDate3.TabIndex = 194;
			this.UserDate3.Visible = false;
			// 
			// UserText5
			// 
			this.UserText5.BackColor = System.Drawing.Color.Transparent;
			this.UserText5.Disabled = false;
			this.UserText5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.UserText5.IsDesigning = false;
			this.UserText5.Location = new System.Drawing.Point(522, 240);
			this.UserText5.Multiline = false;
			this.UserText5.Name = "UserText5";
			this.UserText5.Size = new System.Drawing.Size(190, 27);
			this.UserText5.TabIndex = 192;
			this.UserText5.Visible = false;
			// 
			// UserText5_Label
			// 
			this.UserText5_Label.AutoSize = true;
			this.UserText5_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserText5_Label.Location = new System.Drawing.Point(461, 245);
			this.UserText5_Label.Name = "UserText5_Label";
			this.UserText5_Label.Size = new System.Drawing.Size(58, 13);
			this.UserText5_Label.TabIndex = 193;
			this.UserText5_Label.Text = "Text (5):";
			this.UserText5_Label.Visible = false;
			// 
			// UserText4
			// 
			this.UserText4.BackColor = System.Drawing.Color.Transparent;
			this.UserText4.Disabled = false;
			this.UserText4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.UserText4.IsDesigning = false;
			this.UserText4.Location = new System.Drawing.Point(522, 216);
			this.UserText4.Multiline = false;
			this.UserText4.Name = "UserText4";
			this.UserText4.Size = new System.Drawing.Size(190, 27);
			this.UserText4.TabIndex = 190;
			this.UserText4.Visible = false;
			// 
			// UserText4_Label
			// 
			this.UserText4_Label.AutoSize = true;
			this.UserText4_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserText4_Label.Location = new System.Drawing.Point(461, 221);
			this.UserText4_Label.Name = "UserText4_Label";
			this.UserText4_Label.Size = new System.Drawing.Size(58, 13);
			this.UserText4_Label.TabIndex = 191;
			this.UserText4_Label.Text = "Text (4):";
			this.UserText4_Label.Visible = false;
			// 
			// UserText3
			// 
			this.UserText3.BackColor = System.Drawing.Color.Transparent;
			this.UserText3.Disabled = false;
			this.UserText3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.UserText3.IsDesigning = false;
			this.UserText3.Location = new System.Drawing.Point(523, 192);
			this.UserText3.Multiline = false;
			this.UserText3.Name = "UserText3";
			this.UserText3.Size = new System.Drawing.Size(190, 27);
			this.UserText3.TabIndex = 188;
			this.UserText3.Visible = false;
			// 
			// UserText3_Label
			// 
			this.UserText3_Label.AutoSize = true;
			this.UserText3_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserText3_Label.Location = new System.Drawing.Point(461, 198);
			this.UserText3_Label.Name = "UserText3_Label";
			this.UserText3_Label.Size = new System.Drawing.Size(58, 13);
			this.UserText3_Label.TabIndex = 189;
			this.UserText3_Label.Text = "Text (3):";
			this.UserText3_Label.Visible = false;
			// 
			// UserNumber5_Label
			// 
			this.UserNumber5_Label.AutoSize = true;
			this.UserNumber5_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserNumber5_Label.Location = new System.Drawing.Point(329, 244);
			this.UserNumber5_Label.Name = "UserNumber5_Label";
			this.UserNumber5_Label.Size = new System.Drawing.Size(78, 13);
			this.UserNumber5_Label.TabIndex = 187;
			this.UserNumber5_Label.Text = "Number (5):";
			this.UserNumber5_Label.Visible = false;
			// 
			// UserNumber5
			// 
			this.UserNumber5.BackColor = System.Drawing.Color.Transparent;
			this.UserNumber5.Disabled = false;
			this.UserNumber5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.UserNumber5.Format = Janus.Windows.GridEX.NumericEditValueType.NumericFormatWithNegativeSignAnd3Decimals;
			this.UserNumber5.IsDesigning = false;
			this.UserNumber5.Location = new System.Drawing.Point(409, 237);
			this.UserNumber5.Name = "UserNumber5";
			this.UserNumber5.Size = new System.Drawing.Size(46, 27);
			this.UserNumber5.TabIndex = 186;
			this.UserNumber5.Visible = false;
			// 
			// UserNumber4_Label
			// 
			this.UserNumber4_Label.AutoSize = true;
			this.UserNumber4_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserNumber4_Label.Location = new System.Drawing.Point(329, 221);
			this.UserNumber4_Label.Name = "UserNumber4_Label";
			this.UserNumber4_Label.Size = new System.Drawing.Size(78, 13);
			this.UserNumber4_Label.TabIndex = 185;
			this.UserNumber4_Label.Text = "Number (4):";
			this.UserNumber4_Label.Visible = false;
			// 
			// UserNumber4
			// 
			this.UserNumber4.BackColor = System.Drawing.Color.Transparent;
			this.UserNumber4.Disabled = false;
			this.UserNumber4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.UserNumber4.Format = Janus.Windows.GridEX.NumericEditValueType.NumericFormatWithNegativeSignAnd3Decimals;
			this.UserNumber4.IsDesigning = false;
			this.UserNumber4.Location = new System.Drawing.Point(409, 214);
			this.UserNumber4.Name = "UserNumber4";
			this.UserNumber4.Size = new System.Drawing.Size(46, 27);
			this.UserNumber4.TabIndex = 184;
			this.UserNumber4.Visible = false;
			// 
			// UserNumber3_Label
			// 
			this.UserNumber3_Label.AutoSize = true;
			this.UserNumber3_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserNumber3_Label.Location = new System.Drawing.Point(329, 199);
			this.UserNumber3_Label.Name = "UserNumber3_Label";
			this.UserNumber3_Label.Size = new System.Drawing.Size(78, 13);
			this.UserNumber3_Label.TabIndex = 183;
			this.UserNumber3_Label.Text = "Number (3):";
			this.UserNumber3_Label.Visible = false;
			// 
			// UserNumber3
			// 
			this.UserNumber3.BackColor = System.Drawing.Color.Transparent;
			this.UserNumber3.Disabled = false;
			this.UserNumber3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.UserNumber3.Format = Janus.Windows.GridEX.NumericEditValueType.NumericFormatWithNegativeSignAnd3Decimals;
			this.UserNumber3.IsDesigning = false;
			this.UserNumber3.Location = new System.Drawing.Point(409, 192);
			this.UserNumber3.Name = "UserNumber3";
			this.UserNumber3.Size = new System.Drawing.Size(46, 27);
			this.UserNumber3.TabIndex = 182;
			this.UserNumber3.Visible = false;
			// 
			// UserNotes2
			// 
			this.UserNotes2.BackColor = System.Drawing.Color.Transparent;
			this.UserNotes2.Disabled = false;
			this.UserNotes2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.UserNotes2.IsDesigning = false;
			this.UserNotes2.Location = new System.Drawing.Point(413, 106);
			this.UserNotes2.Multiline = true;
			this.UserNotes2.Name = "UserNotes2";
			this.UserNotes2.Size = new System.Drawing.Size(255, 90);
			this.UserNotes2.TabIndex = 11;
			// 
			// UserNotes1
			// 
			this.UserNotes1.BackColor = System.Drawing.Color.Transparent;
			this.UserNotes1.Disabled = false;
			this.UserNotes1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.UserNotes1.IsDesigning = false;
			this.UserNotes1.Location = new System.Drawing.Point(413, 13);
			this.UserNotes1.Multiline = true;
			this.UserNotes1.Name = "UserNotes1";
			this.UserNotes1.Size = new System.Drawing.Size(255, 90);
			this.UserNotes1.TabIndex = 10;
			// 
			// UserCheck2
			// 
			this.UserCheck2.BackColor = System.Drawing.Color.Transparent;
			this.UserCheck2.Disabled = false;
			this.UserCheck2.IsDesigning = false;
			this.UserCheck2.Location = new System.Drawing.Point(111, 284);
			this.UserCheck2.MaximumSize = new System.Drawing.Size(19, 19);
			this.UserCheck2.Name = "UserCheck2";
			this.UserCheck2.Size = new System.Drawing.Size(19, 19);
			this.UserCheck2.TabIndex = 9;
			// 
			// UserCheck1
			// 
			this.UserCheck1.BackColor = System.Drawing.Color.Transparent;
			this.UserCheck1.Disabled = false;
			this.UserCheck1.IsDesigning = false;
			this.UserCheck1.Location = new System.Drawing.Point(111, 261);
			this.UserCheck1.MaximumSize = new System.Drawing.Size(19, 19);
			this.UserCheck1.Name = "UserCheck1";
			this.UserCheck1.Size = new System.Drawing.Size(19, 19);
			this.UserCheck1.TabIndex = 8;
			// 
			// UserText2
			// 
			this.UserText2.BackColor = System.Drawing.Color.Transparent;
			this.UserText2.Disabled = false;
			this.UserText2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.UserText2.IsDesigning = false;
			this.UserText2.Location = new System.Drawing.Point(110, 106);
			this.UserText2.Multiline = false;
			this.UserText2.Name = "UserText2";
			this.UserText2.Size = new System.Drawing.Size(190, 27);
			this.UserText2.TabIndex = 3;
			// 
			// UserText1
			// 
			this.UserText1.BackColor = System.Drawing.Color.Transparent;
			this.UserText1.Disabled = false;
			this.UserText1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.UserText1.IsDesigning = false;
			this.UserText1.Location = new System.Drawing.Point(110, 75);
			this.UserText1.Multiline = false;
			this.UserText1.Name = "UserText1";
			this.UserText1.Size = new System.Drawing.Size(190, 27);
			this.UserText1.TabIndex = 2;
			// 
			// UserNumber2
			// 
			this.UserNumber2.BackColor = System.Drawing.Color.Transparent;
			this.UserNumber2.Disabled = false;
			this.UserNumber2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.UserNumber2.Format = Janus.Windows.GridEX.NumericEditValueType.NumericFormatWithNegativeSignAnd3Decimals;
			this.UserNumber2.IsDesigning = false;
			this.UserNumber2.Location = new System.Drawing.Point(111, 44);
			this.UserNumber2.Name = "UserNumber2";
			this.UserNumber2.Size = new System.Drawing.Size(46, 27);
			this.UserNumber2.TabIndex = 1;
			// 
			// UserNumber1
			// 
			this.UserNumber1.BackColor = System.Drawing.Color.Transparent;
			this.UserNumber1.Disabled = false;
			this.UserNumber1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.UserNumber1.Format = Janus.Windows.GridEX.NumericEditValueType.NumericFormatWithNegativeSignAnd3Decimals;
			this.UserNumber1.IsDesigning = false;
			this.UserNumber1.Location = new System.Drawing.Point(111, 13);
			this.UserNumber1.Name = "UserNumber1";
			this.UserNumber1.Size = new System.Drawing.Size(46, 27);
			this.UserNumber1.TabIndex = 0;
			// 
			// UserNotes2_Label
			// 
			this.UserNotes2_Label.AutoSize = true;
			this.UserNotes2_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserNotes2_Label.Location = new System.Drawing.Point(336, 111);
			this.UserNotes2_Label.Name = "UserNotes2_Label";
			this.UserNotes2_Label.Size = new System.Drawing.Size(69, 13);
			this.UserNotes2_Label.TabIndex = 181;
			this.UserNotes2_Label.Text = "Notes  (2):";
			// 
			// UserNotes1_Label
			// 
			this.UserNotes1_Label.AutoSize = true;
			this.UserNotes1_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserNotes1_Label.Location = new System.Drawing.Point(336, 19);
			this.UserNotes1_Label.Name = "UserNotes1_Label";
			this.UserNotes1_Label.Size = new System.Drawing.Size(69, 13);
			this.UserNotes1_Label.TabIndex = 179;
			this.UserNotes1_Label.Text = "Notes  (1):";
			// 
			// UserCheck2_Label
			// 
			this.UserCheck2_Label.AutoSize = true;
			this.UserCheck2_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserCheck2_Label.Location = new System.Drawing.Point(17, 285);
			this.UserCheck2_Label.Name = "UserCheck2_Label";
			this.UserCheck2_Label.Size = new System.Drawing.Size(69, 13);
			this.UserCheck2_Label.TabIndex = 178;
			this.UserCheck2_Label.Text = "Check (2):";
			// 
			// UserCheck1_Label
			// 
			this.UserCheck1_Label.AutoSize = true;
			this.UserCheck1_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserCheck1_Label.Location = new System.Drawing.Point(17, 262);
			this.UserCheck1_Label.Name = "UserCheck1_Label";
			this.UserCheck1_Label.Size = new System.Drawing.Size(69, 13);
			this.UserCheck1_Label.TabIndex = 176;
			this.UserCheck1_Label.Text = "Check (1):";
			// 
			// UserPick2_Label
			// 
			this.UserPick2_Label.AutoSize = true;
			this.UserPick2_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserPick2_Label.Location = new System.Drawing.Point(16, 236);
			this.UserPick2_Label.Name = "UserPick2_Label";
			this.UserPick2_Label.Size = new System.Drawing.Size(76, 13);
			this.UserPick2_Label.TabIndex = 174;
			this.UserPick2_Label.Text = "Pick list (2):";
			// 
			// UserPick1_Label
			// 
			this.UserPick1_Label.AutoSize = true;
			this.UserPick1_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserPick1_Label.Location = new System.Drawing.Point(16, 205);
			this.UserPick1_Label.Name = "UserPick1_Label";
			this.UserPick1_Label.Size = new System.Drawing.Size(79, 13);
			this.UserPick1_Label.TabIndex = 173;
			this.UserPick1_Label.Text = "Pick List (1):";
			// 
			// UserPick2
			// 
			this.UserPick2.AllowBrowsing = true;
			this.UserPick2.AllowEditing = true;
			this.UserPick2.BackColor = System.Drawing.Color.Transparent;
			this.UserPick2.Disabled = false;
			this.UserPick2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.UserPick2.IsDesigning = false;
			this.UserPick2.Location = new System.Drawing.Point(111, 230);
			this.UserPick2.Name = "UserPick2";
			this.UserPick2.ReadOnly = true;
			this.UserPick2.Size = new System.Drawing.Size(190, 27);
			this.UserPick2.TabIndex = 7;
			// 
			// UserPick1
			// 
			this.UserPick1.AllowBrowsing = true;
			this.UserPick1.AllowEditing = true;
			this.UserPick1.BackColor = System.Drawing.Color.Transparent;
			this.UserPick1.Disabled = false;
			this.UserPick1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.UserPick1.IsDesigning = false;
			this.UserPick1.Location = new System.Drawing.Point(111, 199);
			this.UserPick1.Name = "UserPick1";
			this.UserPick1.ReadOnly = true;
			this.UserPick1.Size = new System.Drawing.Size(190, 27);
			this.UserPick1.TabIndex = 6;
			// 
			// UserDate2_Label
			// 
			this.UserDate2_Label.AutoSize = true;
			this.UserDate2_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserDate2_Label.Location = new System.Drawing.Point(16, 174);
			this.UserDate2_Label.Name = "UserDate2_Label";
			this.UserDate2_Label.Size = new System.Drawing.Size(60, 13);
			this.UserDate2_Label.TabIndex = 166;
			this.UserDate2_Label.Text = "Date (2):";
			// 
			// UserDate1_Label
			// 
			this.UserDate1_Label.AutoSize = true;
			this.UserDate1_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserDate1_Label.Location = new System.Drawing.Point(16, 144);
			this.UserDate1_Label.Name = "UserDate1_Label";
			this.UserDate1_Label.Size = new System.Drawing.Size(60, 13);
			this.UserDate1_Label.TabIndex = 165;
			this.UserDate1_Label.Text = "Date (1):";
			// 
			// UserDate2
			// 
			this.UserDate2.BackColor = System.Drawing.Color.Transparent;
			this.UserDate2.Disabled = false;
			this.UserDate2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.UserDate2.IsDesigning = false;
			this.UserDate2.Location = new System.Drawing.Point(111, 168);
			this.UserDate2.Name = "UserDate2";
			this.UserDate2.Ordinal = 0;
			this.UserDate2.Size = new System.Drawing.Size(131, 27);
			this.UserDate2.TabIndex = 5;
			// 
			// UserDate1
			// 
			this.UserDate1.BackColor = System.Drawing.Color.Transparent;
			this.UserDate1.Disabled = false;
			this.UserDate1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.UserDate1.IsDesigning = false;
			this.UserDate1.Location = new System.Drawing.Point(111, 137);
			this.UserDate1.Name = "UserDate1";
			this.UserDate1.Ordinal = 0;
			this.UserDate1.Size = new System.Drawing.Size(131, 27);
			this.UserDate1.TabIndex = 4;
			// 
			// UserText2_Label
			// 
			this.UserText2_Label.AutoSize = true;
			this.UserText2_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserText2_Label.Location = new System.Drawing.Point(16, 111);
			this.UserText2_Label.Name = "UserText2_Label";
			this.UserText2_Label.Size = new System.Drawing.Size(58, 13);
			this.UserText2_Label.TabIndex = 161;
			this.UserText2_Label.Text = "Text (2):";
			// 
			// UserText1_Label
			// 
			this.UserText1_Label.AutoSize = true;
			this.UserText1_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserText1_Label.Location = new System.Drawing.Point(16, 81);
			this.UserText1_Label.Name = "UserText1_Label";
			this.UserText1_Label.Size = new System.Drawing.Size(58, 13);
			this.UserText1_Label.TabIndex = 133;
			this.UserText1_Label.Text = "Text (1):";
			// 
			// UserNumber2_Label
			// 
			this.UserNumber2_Label.AutoSize = true;
			this.UserNumber2_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserNumber2_Label.Location = new System.Drawing.Point(16, 50);
			this.UserNumber2_Label.Name = "UserNumber2_Label";
			this.UserNumber2_Label.Size = new System.Drawing.Size(78, 13);
			this.UserNumber2_Label.TabIndex = 131;
			this.UserNumber2_Label.Text = "Number (2):";
			// 
			// UserNumber1_Label
			// 
			this.UserNumber1_Label.AutoSize = true;
			this.UserNumber1_Label.BackColor = System.Drawing.Color.Transparent;
			this.UserNumber1_Label.Location = new System.Drawing.Point(16, 19);
			this.UserNumber1_Label.Name = "UserNumber1_Label";
			this.UserNumber1_Label.Size = new System.Drawing.Size(78, 13);
			this.UserNumber1_Label.TabIndex = 114;
			this.UserNumber1_Label.Text = "Number (1):";
			// 
			// tasksPanel
			// 
			this.tasksPanel.BackColor = System.Drawing.Color.White;
			this.tasksPanel.Controls.Add(this.collectionItemTaskControl);
			this.tasksPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.tasksPanel.Location = new System.Drawing.Point(639, 54);
			this.tasksPanel.Name = "tasksPanel";
			this.tasksPanel.Size = new System.Drawing.Size(50, 507);
			this.tasksPanel.TabIndex = 14;
			// 
			// collectionItemTaskControl
			// 
			this.collectionItemTaskControl.BackColor = System.Drawing.Color.Transparent;
			this.collectionItemTaskControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.collectionItemTaskControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.collectionItemTaskControl.Location = new System.Drawing.Point(0, 0);
			this.collectionItemTaskControl.Name = "collectionItemTaskControl";
			this.collectionItemTaskControl.Size = new System.Drawing.Size(50, 507);
			this.collectionItemTaskControl.TabIndex = 0;
			// 
			// CollectionItemForMusicForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(689, 561);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.infoPanel);
			this.Controls.Add(this.fixedFieldsExplorerBar);
			this.Controls.Add(this.tasksPanel);
			this.Controls.Add(this.TopRebar1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.helpProvider.SetHelpKeyword(this, "Overview10.html");
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CollectionItemForMusicForm";
			this.helpProvider.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MUSIC";
			this.Activated += new System.EventHandler(this.CollectionItemForMusicForm_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CollectionItemForMusicForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.menu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
			this.TopRebar1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fixedFieldsExplorerBar)).EndInit();
			this.fixedFieldsExplorerBar.ResumeLayout(false);
			this.fixedFieldsExplorerBar.PerformLayout();
			this.infoPanel.ResumeLayout(false);
			this.infoPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.Classification.ResumeLayout(false);
			this.Classification.PerformLayout();
			this.Description.ResumeLayout(false);
			this.Description.PerformLayout();
			this.Publication.ResumeLayout(false);
			this.Publication.PerformLayout();
			this.Valuation.ResumeLayout(false);
			this.Valuation.PerformLayout();
			this.Content.ResumeLayout(false);
			this.Rating.ResumeLayout(false);
			this.Rating.PerformLayout();
			this.Library.ResumeLayout(false);
			this.Library.PerformLayout();
			this.Document.ResumeLayout(false);
			this.Extra.ResumeLayout(false);
			this.Note.ResumeLayout(false);
			this.User.ResumeLayout(false);
			this.User.PerformLayout();
			this.tasksPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
