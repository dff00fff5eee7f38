/*
 * Prepares the movie entry form for the item held in collectionItem. It sets up spell checking and
 * the editor field layout, then fits the tab pages and toolbar to the kind of item, and finally
 * binds every field and linked list to its control. The method runs inside a try/finally, so the
 * busy state set at the start is cleared however it exits. The tabs are first rebuilt in a fixed
 * order and then pruned for sub-items and copies, after which the lending-library setting hides
 * the loan actions. The modified flag is cleared only after all binding is done, so the form opens
 * with the item marked unchanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LE
{
    /// <summary>
    /// Summary description for CollectionItemForMovieForm.
    /// </summary>
    public partial class CollectionItemForMovieForm : CollectionItemForm
    {
        #region Private Methods

        // Initialize
        private void Initialize()
        {
            // The finally block pairs with the ShowBusy(true) call below, so the busy state is
            // switched off even if loading or binding throws part-way through.
            try
            {
                UI.ShowBusy(true);

                helpProvider.HelpNamespace = Helper.GetHelpFilepath();

                // The form starts each load with no close action chosen.
                closeAction = CloseAction.None;

                // Set explorer bar background colour to the Vista colour if we are using Vista
                if (Helper.IsVista()) fixedFieldsExplorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();

                // RapidSpell
                if (Setting.User.UseSpellChecking)
                {
                    // Both spell-check properties are set only when the user setting is on. With
                    // it off, TextComponents is set to null, so no box is attached for checking.
                    rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath();
                    // Only these seventeen free-text boxes are checked, each through its inner
                    // Control. A new text field added to the form is not checked unless it is also
                    // added to this array.
                    rapidSpell.TextComponents = new Keyoti.RapidSpell.IAYTTextBox[] { Title.Control, SubTitle.Control, Summary.Control, OriginalTitle.Control, OriginalSubtitle.Control, UserText1.Control, UserText2.Control, UserText3.Control, UserText4.Control, UserText5.Control, UserNotes1.Control, UserNotes2.Control, UserNotes3.Control, UserNotes4.Control, UserNotes5.Control, PersonalReview.Control, Notes.Control };
                }
                else rapidSpell.TextComponents = null;

                // Media object
                mediaTypeOfItem = new Media(Media.MediaTypes.MOVIE);

                // Editor fields
                editorFieldList = new EditorFieldList(Media.MediaTypes.MOVIE);
                // Open returns false when no saved field list could be opened, and the list is
                // then built from the form's own controls. Either way the list must be filled
                // before the two editor forms below are created from it.
                if (!editorFieldList.Open()) GenerateEditorFieldListFromForm();
                
                // Editor field & Editor field detail forms
                editorFieldListForm = new EditorFieldListForm(editorFieldList);
                // Both editor forms are given tabControl, the same control whose pages are cleared
                // and rebuilt below.
                editorFieldListForm.ParenControl = tabControl;
                editorFieldDetailForm = new EditorFieldDetailForm(editorFieldList);
                // The detail form takes the list form's ListOfDatabaseFields, so the list form has
                // to be created first.
                editorFieldDetailForm.Initialize(tabControl, editorFieldListForm.ListOfDatabaseFields);

                LoadLayout();

                // Hide Tabs not required
                tabControl.TabPages.Clear();
                // Whatever pages exist after LoadLayout are cleared and these eleven are re-added
                // in this order, which is also the tab order. The sub-item and copy branches below
                // only remove pages from this set, so an ordinary item shows all eleven.
                tabControl.TabPages.Add(Classification);
                tabControl.TabPages.Add(Description);
                tabControl.TabPages.Add(Publication);
                tabControl.TabPages.Add(Valuation);
                tabControl.TabPages.Add(Content);
                tabControl.TabPages.Add(Rating);
                tabControl.TabPages.Add(Library);
                tabControl.TabPages.Add(Document);
                tabControl.TabPages.Add(Extra);
                tabControl.TabPages.Add(Note);
                tabControl.TabPages.Add(User);

                // WelsaTro
                if (collectionItem.GetFieldAsString("LVURL") == string.Empty) welsatro1.Visible = Janus.Windows.UI.InheritableBoolean.False;
                else welsatro1.Visible = Janus.Windows.UI.InheritableBoolean.True;

                // if this is a sub item
                if (collectionItem.GetFieldAsInt("ParentID") != -1 && collectionItem.GetFieldAsBool("IsCopy") == false)
                {
                    #region Position form

                    // Place form close to the centre of the screen
                    StartPosition = FormStartPosition.Manual;
                    // StartPosition is set to Manual above so that the Left and Top values
                    // assigned below are kept and not replaced by the default placement.
                    Rectangle screenBounds = new Rectangle();
                    screenBounds = Screen.GetWorkingArea(this);
                    // For example, a 1920 by 1040 working area and an 800 by 600 form give X = 960
                    // - 400 = 560 and Y = 520 - 300 = 220. The +25 below then puts the form at
                    // 585, 245, just off the true centre.
                    int screenCentreX = screenBounds.Width / 2 - this.Width / 2;
                    int screenCentreY = screenBounds.Height / 2 - this.Height / 2;
                    this.Left = screenCentreX + 25;
                    this.Top = screenCentreY + 25;

                    #endregion

                    // A sub-item is shown with the sub-item box ticked and its own SubItems list
                    // disabled, so no further sub-items are managed from this form.
                    IsSubItem.Control.Checked = true;
                    SubItems.Enabled = false;

                    // Get parent
                    int id = collectionItem.GetFieldAsInt("ParentID");
                    // The parent is loaded only to read its title and is disposed straight after.
                    // ParentItem.Text keeps that title string, not a link to the parent item.
                    CollectionItem item = new CollectionItem(id);
                    ParentItem.Text = item.Title;
                    item.Dispose();

                    // Tabpages
                    tabControl.TabPages.Remove(Library);
                    // Library, Valuation and Extra are dropped for a sub-item, which leaves eight
                    // of the eleven pages.
                    tabControl.TabPages.Remove(Valuation);
                    tabControl.TabPages.Remove(Extra);

                    // Toolbar
                    New.Enabled = Janus.Windows.UI.InheritableBoolean.False;
                    // New, Back, Forward, Design and Copy1 are turned off for a sub-item. Remove
                    // is left as it was here, unlike in the copy and template case below.
                    Back.Enabled = Janus.Windows.UI.InheritableBoolean.False;
                    Forward.Enabled = Janus.Windows.UI.InheritableBoolean.False;
                    Design.Enabled = Janus.Windows.UI.InheritableBoolean.False;
                    Copy1.Enabled = Janus.Windows.UI.InheritableBoolean.False;
                }

                // Template & Copy
                if (collectionItem.GetFieldAsBool("IsCopy") || collectionItem.GetFieldAsBool("IsTemplate"))
                {
                    // Copies and templates get the same five buttons disabled, and Remove is
                    // explicitly enabled. A sub-item that is also a template passes through both
                    // blocks and ends with Remove enabled.
                    New.Enabled = Janus.Windows.UI.InheritableBoolean.False;
                    Back.Enabled = Janus.Windows.UI.InheritableBoolean.False;
                    Forward.Enabled = Janus.Windows.UI.InheritableBoolean.False;
                    Design.Enabled = Janus.Windows.UI.InheritableBoolean.False;
                    Remove.Enabled = Janus.Windows.UI.InheritableBoolean.True;
                    Copy1.Enabled = Janus.Windows.UI.InheritableBoolean.False;
                }

                // Copy
                bool infoPanelShown = false;
                // infoPanelShown records whether the information panel is shown. It is read further down
                // to decide whether the form keeps the panel's height.
                if (collectionItem.GetFieldAsBool("IsCopy"))
                {
                    infoPanel.Visible = true;
                    infoPanelShown = true;
                    // A copy keeps only Classification, Valuation, Library, Note and User, because
                    // six of the eleven pages are removed here. The sub-item branch skips copies,
                    // so Extra is still present at this point and is removed below.
                    tabControl.TabPages.Remove(Description);
                    tabControl.TabPages.Remove(Publication);
                    tabControl.TabPages.Remove(Content);
                    Contents2.Enabled = Janus.Windows.UI.InheritableBoolean.False; // Can't remove only disable since copy items always have a content item
                    tabControl.TabPages.Remove(Rating);
                    tabControl.TabPages.Remove(Document);
                    tabControl.TabPages.Remove(Extra);

                    // Place form close to the centre of the screen
                    StartPosition = FormStartPosition.Manual;
                    // This uses the same centring and +25 offset as for sub-items. It runs before
                    // the height change below, so a copy is centred at its full height including
                    // the information panel.
                    Rectangle screenBounds = new Rectangle();
                    screenBounds = Screen.GetWorkingArea(this);
                    int screenCentreX = screenBounds.Width / 2 - this.Width / 2;
                    int screenCentreY = screenBounds.Height / 2 - this.Height / 2;
                    this.Left = screenCentreX + 25;
                    this.Top = screenCentreY + 25;
                }

                // Outside lending-library mode the loan controls are turned off. Loans is disabled
                // only when the Library page survived the pruning above, while the check-in,
                // check-out and edit buttons are hidden in every case within this branch.
                if (Setting.Global.IsLendingLibrary == false)
                {
                    if (tabControl.TabPages.Contains(Library))
                    {
                        Loans.Enabled = false;
                    }
                    CheckIn.Visible = Janus.Windows.UI.InheritableBoolean.False;
                    CheckOut.Visible = Janus.Windows.UI.InheritableBoolean.False;
                    Edit.Visible = Janus.Windows.UI.InheritableBoolean.False;
                }

                // Every form except a copy shrinks by the information panel's height. For example,
                // a 600-pixel form with a 40-pixel panel becomes 560 high. A sub-item was centred
                // before this shrink, so its centring used the taller height.
                if (!infoPanelShown) Height = Height - infoPanel.Height;

                // The tasks panel is collapsed to zero width at load.
                tasksPanel.Width = 0;
                // The task list and the pictures are keyed by the item's ID, so collectionItem
                // must already carry its ID when these run.
                collectionItemTaskControl.Initialize(collectionItem.ID);
                Pictures.Initialize(collectionItem.ID, Picture.PictureTypes.CollectionItem);

                #region Bind

                // Each plain binding pairs a property name of collectionItem, given as a string,
                // with a control. A misspelt name is therefore not caught by the compiler and
                // shows up only at run time.
                UI.BindToControl(collectionItem, "Title", Title);
                UI.BindToControl(collectionItem, "SubTitle", SubTitle);
                UI.BindToControl(collectionItem, "Code", Code);
                // When codes are generated automatically, the Code box stays bound but is both
                // disabled and read-only, so the user cannot type over the generated value.
                if (Setting.Global.AutoGenerateCodeNumbers)
                {
                    Code.Disabled = true;
                    Code.Control.ReadOnly = true;
                }
                // Lookup combos take the list of choices, the member to display, the member to
                // store, and the item property that receives it. Here the chosen status's ID goes
                // into StatusID. Each combo's remove and edit events are then wired to its own
                // pair of handlers, and that pattern repeats for every lookup below.
                UI.BindToControl(collectionItem.ListOfStatus, "Description", "ID", collectionItem, "StatusID", Status);
                Status.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveStatus);
                Status.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditStatus);
                UI.BindToControl(collectionItem, "Barcode", Barcode);
                UI.BindToControl(collectionItem, "CatalogNo", CatalogNo);
                UI.BindToControl(collectionItem, "IMDbID", IMDbID);
                IMDbID.OnClearButtonClickedEvent += new LE.EditBoxControl.OnClearButtonClickedDelegate(EditIMDbID);
                IMDbID.OnButtonClickedEvent += new LE.EditBoxControl.OnButtonClickedDelegate(ViewIMDbID);
                UI.BindToControl(collectionItem, "LCCN", LCCN);
                UI.BindToControl(collectionItem, "DiscNo", DiscNo);
                // The series, publisher, collection and loan scheme lists display Name, while the
                // other lookups display Description.
                UI.BindToControl(collectionItem.ListOfSeries, "Name", "ID", collectionItem, "SeriesID", NameOfSeries);
                NameOfSeries.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveSeries);
                NameOfSeries.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditSeries);
                // GetDiscCountForSeries runs whenever the series drop-down closes. The direct call
                // on the next line runs it once at load, after the binding, so it sees the series
                // already stored on the item.
                NameOfSeries.OnDropDownClosedEvent +=new ComboBoxControl.OnDropDownClosedDelegate(GetDiscCountForSeries);
                GetDiscCountForSeries(); 
                UI.BindToControl(collectionItem, "Summary", Summary);
                UI.BindToControl(collectionItem, "Keywords", Keywords);
                Keywords.OnButtonClickedEvent += new LE.EditBoxControl.OnButtonClickedDelegate(EditKeywords);
                // List editors such as Artists and Categories are handed the item's lists directly
                // rather than bound by property name. They also receive mediaTypeOfItem, which
                // must already have been created earlier in this method.
                Artists.Initialize(collectionItem.ListOfLinkedArtists, ArtistLink.ArtistTypes.CollectionItem, mediaTypeOfItem);
                Categories.Initialize(collectionItem.ListOfLinkedCategories, mediaTypeOfItem);
                UI.BindToControl(collectionItem, "Dewey", Dewey);
                UI.BindToControl(collectionItem, "LCC", LCC);
                UI.BindToControl(collectionItem.ListOfFormats, "Description", "ID", collectionItem, "FormatID", Format);
                Format.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveFormat);
                Format.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditFormat);
                UI.BindToControl(collectionItem.ListOfVideoStandards, "Description", "ID", collectionItem, "VideoStandardID", VideoStandard);
                VideoStandard.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveVideoStandard);
                VideoStandard.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditVideoStandard);
                UI.BindToControl(collectionItem.ListOfVideoColors, "Description", "ID", collectionItem, "VideoColorFormatID", Color);
                Color.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveColor);
                Color.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditColor);
                UI.BindToControl(collectionItem.ListOfAspectRatios, "Description", "ID", collectionItem, "VideoAspectRatioID", AspectRatio);
                AspectRatio.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveAspectRatio);
                AspectRatio.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditAspectRatio);
                UI.BindToControl(collectionItem.ListOfDiscLayers, "Description", "ID", collectionItem, "DiscLayerFormatID", DiscLayers);
                DiscLayers.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveDiscLayers);
                DiscLayers.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditDiscLayers);
                // These size controls are separate from the form's own Height and Width, which the
                // centring and shrinking code above uses.
                UI.BindToControl(collectionItem, "Height", HeightOfItem);
                UI.BindToControl(collectionItem, "Width", WidthOfItem);
                UI.BindToControl(collectionItem, "Depth", DepthOfItem);
                AudioTracks.Initialize(collectionItem.ListOfAudioTracks);
                UI.BindToControl(collectionItem, "IsDirectorsCut", IsDirectorsCut);
                UI.BindToControl(collectionItem, "IsSpecialEdition", IsSpecialEdition);
                UI.BindToControl(collectionItem, "IsCollectable", IsCollectable);
                UI.BindToControl(collectionItem, "IsAutographed", IsAutographed);
                UI.BindToControl(collectionItem, "IsElectronic", IsElectronicFile);
                // ElectronicFilename is initialised with the item's ID and document type before it
                // is bound to NameOfElectronicFile.
                ElectronicFilename.Initialize(collectionItem.ID, DocumentLink.DocumentTypes.CollectionItem);
                UI.BindToControl(collectionItem, "NameOfElectronicFile", ElectronicFilename);
                UI.BindToControl(collectionItem.ListOfFileFormats, "Description", "ID", collectionItem, "FileFormatID", FileFormat);
                FileFormat.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveFileFormat);
                FileFormat.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditFileFormat);                
                UI.BindToControl(collectionItem, "RunningTime", RunningTime);
                UI.BindToControl(collectionItem.ListOfCaseTypes, "Description", "ID", collectionItem, "CaseTypeID", CaseType);
                CaseType.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCaseType);
                CaseType.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditCaseType);
                UI.BindToControl(collectionItem, "NoOfFiles", NoOfFiles);
                UI.BindToControl(collectionItem.ListOfPublishers, "Name", "ID", collectionItem, "PublisherID", Publisher);
                Publisher.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemovePublisher);
                Publisher.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditPublisher);
                UI.BindToControl(collectionItem, "DateOfPublication", PublishedDate);
                UI.BindToControl(collectionItem.ListOfPublicationCountries, "Description", "ID", collectionItem, "CountryOfPublicationID", CountryOfPublication);
                CountryOfPublication.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCountryOfPublication);
                CountryOfPublication.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditCountryOfPublication);
                UI.BindToControl(collectionItem.ListOfRegions, "Description", "ID", collectionItem, "RegionID", Region);
                Region.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveRegion);
                Region.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditRegion);
                UI.BindToControl(collectionItem, "DateOfCopyright", CopyrightDate);
                UI.BindToControl(collectionItem.ListOfLanguages, "Description", "ID", collectionItem, "LanguageID", Language);
                Language.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveLanguage);
                Language.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditLanguage);
                // SubTitles takes the whole subtitle language list, while the Language combo above
                // stores a single ID in LanguageID.
                SubTitles.Initialize(collectionItem.ListOfSubTitleLanguages);
                UI.BindToControl(collectionItem.ListOfAgeRatings, "Description", "ID", collectionItem, "AgeRatingID", AgeRating);
                AgeRating.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveAgeRating);
                AgeRating.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditAgeRating);
                UI.BindToControl(collectionItem, "OriginalTitle", OriginalTitle);
                UI.BindToControl(collectionItem, "OriginalSubTitle", OriginalSubtitle);
                UI.BindToControl(collectionItem.ListOfOriginalPublishers, "Name", "ID", collectionItem, "OriginalPublisherID", OriginalPublisher);
                OriginalPublisher.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveOriginalPublisher);
                OriginalPublisher.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditOriginalPublisher);
                UI.BindToControl(collectionItem, "OriginalDateOfPublication", OriginalPublishedDate);
                UI.BindToControl(collectionItem.ListOfOriginalPublicationCountries, "Description", "ID", collectionItem, "OriginalCountryOfPublicationID", OriginalCountryOfPublication);
                OriginalCountryOfPublication.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveOriginalCountryOfPublication);
                OriginalCountryOfPublication.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditOriginalCountryOfPublication);
                UI.BindToControl(collectionItem, "OriginalDateOfCopyright", OriginalCopyrightDate);
                UI.BindToControl(collectionItem.ListOfOriginalLanguages, "Description", "ID", collectionItem, "OriginalLanguageID", OriginalLanguage);
                OriginalLanguage.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveOriginalLanguage);
                OriginalLanguage.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditOriginalLanguage);
                UI.BindToControl(collectionItem.ListOfOriginalSeries, "Name", "ID", collectionItem, "OriginalSeriesID", OriginalNameOfSeries);
                OriginalNameOfSeries.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveOriginalSeries);
                OriginalNameOfSeries.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditOriginalSeries);
                UI.BindToControl(collectionItem, "DateOfPurchase", PurchaseDate);
                UI.BindToControl(collectionItem, "CostOfPurchase", PurchaseCost);
                UI.BindToControl(collectionItem.ListOfPurchaseCurrencies, "Description", "ID", collectionItem, "PurchaseCurrencyID", PurchaseCurrency);
                PurchaseCurrency.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemovePurchaseCurrency);
                PurchaseCurrency.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditPurchaseCurrency);
                UI.BindToControl(collectionItem, "CurrentValue", CurrentValue);
                UI.BindToControl(collectionItem.ListOfPurchaseVendors, "Description", "ID", collectionItem, "PurchaseVendorID", PurchaseVendor);
                PurchaseVendor.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemovePurchaseVendor);
                PurchaseVendor.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditPurchaseVendor);
                UI.BindToControl(collectionItem.ListOfAppraisers, "Description", "ID", collectionItem, "AppraiserID", Appraiser);
                Appraiser.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveAppraiser);
                Appraiser.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditAppraiser);
                UI.BindToControl(collectionItem.ListOfInsurers, "Description", "ID", collectionItem, "InsurerID", Insurer);
                Insurer.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveInsurer);
                Insurer.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditInsurer);
                UI.BindToControl(collectionItem.ListOfCoverPriceCurrencies, "Description", "ID", collectionItem, "CoverPriceCurrencyID", CoverCurrency); 
                CoverCurrency.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCoverPriceCurrency);
                CoverCurrency.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditCoverPriceCurrency);
                UI.BindToControl(collectionItem, "CoverPrice", CoverPrice);
                UI.BindToControl(collectionItem, "IsForSale", IsForSale);
                UI.BindToControl(collectionItem, "DateOfSale", SaleDate);
                UI.BindToControl(collectionItem, "SellingPrice", SellingPrice);
                UI.BindToControl(collectionItem.ListOfConditions, "Description", "ID", collectionItem, "ConditionID", Condition);
                Condition.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCondition);
                Condition.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditCondition);
                UI.BindToControl(collectionItem.ListOfCoverConditions, "Description", "ID", collectionItem, "CoverConditionID", CoverCondition);
                CoverCondition.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCoverCondition);
                CoverCondition.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditCoverCondition);
                UI.BindToControl(collectionItem.ListOfStorages, "Description", "ID", collectionItem, "StorageID", Storage);
                Storage.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveStorage);
                // Two statements share this line: the Storage edit handler and the SubItems list
                // setup, which uses the item's own sub-item list.
                Storage.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditStorage); SubItems.Initialize(collectionItem.ListOfSubItems);
                Contents.Initialize(collectionItem.ListOfContentItems);
                Characters.Initialize(collectionItem.ListOfLinkedCharacters, CharacterLink.CharacterTypes.CollectionItem, mediaTypeOfItem);
                // The Rating binding is made first, and the spin editor is then switched on for
                // the same control.
                UI.BindToControl(collectionItem, "Rating", Ratings);
                Ratings.ShowSpinEditor = true;
                UI.BindToControl(collectionItem, "IsRead", IsRead);
                UI.BindToControl(collectionItem, "WatchedTo", WatchedTo);
                UI.BindToControl(collectionItem, "DateLastRead", LastReadDate);
                // LastReadDate is both bound to DateLastRead and given the usage history list.
                LastReadDate.Initialize(collectionItem.ListOfUsageHistory, mediaTypeOfItem);
                UI.BindToControl(collectionItem, "IMDbRating", IMDbRating);
                Awards.Initialize(collectionItem.ListOfAwards, mediaTypeOfItem);
                UI.BindToControl(collectionItem, "Review", PersonalReview);
                Reviews.Initialize(collectionItem.ListOfReviews, mediaTypeOfItem);
                UI.BindToControl(collectionItem.ListOfCollections, "Name", "ID", collectionItem, "CollectionID", Collection);
                Collection.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCollection);
                Collection.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditCollection);
                UI.BindToControl(collectionItem.ListOfLocations, "Description", "ID", collectionItem, "LocationID", ItemLocation);
                ItemLocation.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveLocation);
                ItemLocation.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditLocation);
                UI.BindToControl(collectionItem.ListOfLoanSchemes, "Name", "ID", collectionItem, "LoanSchemeID", LoanScheme);
                LoanScheme.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveLoanScheme);
                LoanScheme.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditLoanScheme);
                Copies.Initialize(collectionItem.ListOfCopies);
                // Loans receives false for its second argument, viewOnly, so the loan list stays
                // editable.
                Loans.Initialize(collectionItem.ListOfLoans, false, mediaTypeOfItem);
                Documents.Initialize(collectionItem.ListOfLinkedDocuments, DocumentLink.DocumentTypes.CollectionItem);
                Extras.Initialize(collectionItem.ListOfLinkedExtraItems, mediaTypeOfItem);
                // The user-defined fields come in five numbered sets each of numbers, text, dates,
                // picks, checks and notes, and each is bound to the matching property. The
                // UserText and UserNotes boxes are the ones included in spell checking above.
                UI.BindToControl(collectionItem, "Notes", Notes);
                UI.BindToControl(collectionItem, "UserNumber1", UserNumber1);
                UI.BindToControl(collectionItem, "UserNumber2", UserNumber2);
                UI.BindToControl(collectionItem, "UserNumber3", UserNumber3);
                UI.BindToControl(collectionItem, "UserNumber4", UserNumber4);
                UI.BindToControl(collectionItem, "UserNumber5", UserNumber5);
                UI.BindToControl(collectionItem, "UserText1", UserText1);
                UI.BindToControl(collectionItem, "UserText2", UserText2);
                UI.BindToControl(collectionItem, "UserText3", UserText3);
                UI.BindToControl(collectionItem, "UserText4", UserText4);
                UI.BindToControl(collectionItem, "UserText5", UserText5);
                UI.BindToControl(collectionItem, "UserDate1", UserDate1);
                UI.BindToControl(collectionItem, "UserDate2", UserDate2);
                UI.BindToControl(collectionItem, "UserDate3", UserDate3);
                UI.BindToControl(collectionItem, "UserDate4", UserDate4);
                UI.BindToControl(collectionItem, "UserDate5", UserDate5);
                // User picks are lookup combos like the earlier ones, each with its own list and
                // its own remove and edit handlers.
                UI.BindToControl(collectionItem.ListOfUserPick1, "Description", "ID", collectionItem, "UserPick1ID", UserPick1);
                UserPick1.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveUserPick1);
                UserPick1.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditUserPick1);
                UI.BindToControl(collectionItem.ListOfUserPick2, "Description", "ID", collectionItem, "UserPick2ID", UserPick2);
                UserPick2.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveUserPick2);
                UserPick2.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditUserPick2);
                UI.BindToControl(collectionItem.ListOfUserPick3, "Description", "ID", collectionItem, "UserPick3ID", UserPick3);
                UserPick3.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveUserPick3);
                UserPick3.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditUserPick3);
                UI.BindToControl(collectionItem.ListOfUserPick4, "Description", "ID", collectionItem, "UserPick4ID", UserPick4);
                UserPick4.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveUserPick4);
                UserPick4.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditUserPick4);
                UI.BindToControl(collectionItem.ListOfUserPick5, "Description", "ID", collectionItem, "UserPick5ID", UserPick5);
                UserPick5.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveUserPick5);
                UserPick5.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditUserPick5);
                UI.BindToControl(collectionItem, "UserCheck1", UserCheck1);
                UI.BindToControl(collectionItem, "UserCheck2", UserCheck2);
                UI.BindToControl(collectionItem, "UserCheck3", UserCheck3);
                UI.BindToControl(collectionItem, "UserCheck4", UserCheck4);
                UI.BindToControl(collectionItem, "UserCheck5", UserCheck5);
                UI.BindToControl(collectionItem, "UserNotes1", UserNotes1);
                UI.BindToControl(collectionItem, "UserNotes2", UserNotes2);
                UI.BindToControl(collectionItem, "UserNotes3", UserNotes3);
                UI.BindToControl(collectionItem, "UserNotes4", UserNotes4);
                UI.BindToControl(collectionItem, "UserNotes5", UserNotes5);

                #endregion

                // UpdateControls runs only once every control has been bound and initialised, so
                // it works on the loaded values.
                UpdateControls();
                // All binding and list setup comes before this line, so any modified flag raised
                // during setup is cleared here. A binding moved below this line would run after
                // the flag is cleared.
                collectionItem.IsModified = false;
                // ToggleControls runs last, after the modified flag has been reset.
                ToggleControls();
            }
            finally
            {
                // This runs on success or failure and ends the busy state started at the top of
                // the method.
                UI.ShowBusy(false);
            }
        }

        #endregion
    }
}
