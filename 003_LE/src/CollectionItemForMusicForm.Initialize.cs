/*
 * Prepares the window for editing one music record held in collectionItem, which must already be
 * loaded before Initialize runs, since almost every step reads it. Setup runs in a fixed order:
 * busy cursor on, spell checking, the editable field list, the tab order, then trimming pages and
 * buttons for sub-items, copies, templates and non-lending setups, and finally binding each record
 * field to its control. Lookup fields use one pattern throughout: a list, its display and value
 * members, the record's ID field, and Remove and Edit handlers. The last steps clear IsModified so
 * that setup itself does not count as an edit.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

using Keyoti.RapidSpell;
using Janus.Windows.UI;

using DORBENIX;
#endregion

namespace LE 
{
	public partial class CollectionItemForMusicForm : LE.CollectionItemForm
	{
		/// <summary>
		/// Builds the whole editing state of the form from collectionItem and the user and global
		/// settings, so it must run once the record is set and before the user can interact with
		/// any control.
		/// </summary>
		private void Initialize()
		{
			// There is no catch block, so an exception from any step still propagates to the
			// caller, but the finally block always turns the busy indicator off first.
			try
			{
				// Show we are busy
				UI.ShowBusy(true);

				// Set the filpath for the help file
				helpProvider.HelpNamespace = Helper.GetHelpFilepath();

				// Set close action
				closeAction = LE.CollectionItemForm.CloseAction.None;
            
				// Check if the O/S is Vista and if so make the explorer panels lighter in colour
				if (Helper.IsVista())
					fixedFieldsExplorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();

				// Turn on the spell checks for the text areas in this form
				if (Setting.User.UseSpellChecking)
				{
					// Each entry below is the inner Control of a form field, which must be of the
					// IAYTTextBox type the spell checker accepts; only these free-text fields are
					// checked, and setting the list to null in the else branch leaves no field
					// checked.
					rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath();
					// Both the list in this branch and the null in the else branch are chosen
					// afresh from the current user setting each time Initialize runs.
					rapidSpell.TextComponents = new Keyoti.RapidSpell.IAYTTextBox[] {Title.Control, 
						SubTitle.Control,
						Summary.Control,
						OriginalTitle.Control,
						OriginalSubtitle.Control,
						UserText1.Control,
						UserText2.Control,
						UserText3.Control, 
						UserText4.Control, 
						UserText5.Control,
						UserNotes1.Control,
						UserNotes2.Control,
						UserNotes3.Control,
						UserNotes4.Control,
						UserNotes5.Control,
						PersonalReview.Control,
						Notes.Control };
				}
				else
					rapidSpell.TextComponents = null;            
            
				// Set up class options
				mediaTypeOfItem = new Media("MUSIC");
            
				// Load in the list of fields to be updated
				editorFieldList = new EditorFieldList("MUSIC");
            
				// Open reports failure as false rather than throwing, and in that case the list is
				// built from the form's own controls, so the editor always has a field list to
				// work with.
				if (!(editorFieldList.Open()))
					GenerateEditorFieldListFromForm();
            
				// Create the editor field list forms
				editorFieldListForm = new EditorFieldListForm(editorFieldList);
				// ParenControl ties the list form to this form's tabControl, the same control the
				// detail form receives below.
				editorFieldListForm.ParenControl = tabControl;
            
				// The detail form shares the same editorFieldList instance as the list form, so
				// both work on one set of field entries.
				editorFieldDetailForm = new EditorFieldDetailForm(editorFieldList);
                
				// This call reads ListOfDatabaseFields from editorFieldListForm, so the list form
				// has to be created first, as it is above.
				editorFieldDetailForm.Initialize(tabControl, editorFieldListForm.ListOfDatabaseFields);
				
				// Load the layout
				LoadLayout();
            
				// Create order of positions of pages
				tabControl.TabPages.Clear();
            
				// Because every page was removed just before, the order of these Add calls alone
				// sets the tab order, whatever order the pages were in after LoadLayout. Later
				// branches only remove pages from this list and never reorder them.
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

				// If this a sub-item, set it up as a sub-item of its parent
				if ((!(collectionItem.GetFieldAsInt("ParentID") == -1)) && !(collectionItem.GetFieldAsBool("IsCopy")))
				{
					// Open this offset from the centre as this is a subitem
					StartPosition = System.Windows.Forms.FormStartPosition.Manual; 
					// The working area leaves out docked bars such as the taskbar, so the centre
					// is worked out from the space a window can actually use.
					Rectangle screen = new Rectangle();
					screen = Screen.GetWorkingArea(this);
					// Integer division truncates. For a 1280 by 1024 working area and an 800 by
					// 600 form, centerX is 640 - 400 = 240 and centerY is 512 - 300 = 212, so the
					// form opens at 265, 237, which is 25 pixels right of and below the centred
					// spot.
					int centerX = screen.Width / 2 - Width / 2; 
					int centerY = screen.Height / 2 - Height / 2;
					// StartPosition was set to Manual just above, so these Left and Top values are
					// the ones the form opens at.
					Left = centerX + 25;
					Top = centerY + 25;
                
					// Set the sub item in the form
					IsSubItem.Control.Checked = true;
                
					// Disable them as they are used internally by the collections class
					SubItems.Enabled = false;

					// Get the parent name
					int parentID = collectionItem.GetFieldAsInt("ParentID");
					// The parent record is loaded by its ID only to show its title next to the
					// sub-item, and it is disposed at once because nothing else on the form uses
					// it.
					CollectionItem parent = new CollectionItem(parentID);
					ParentItem.Text = parent.Title;
					parent.Dispose();
                
					// Remove unused form tabs
					tabControl.TabPages.Remove(Library);
					// Sub-items drop the Library, Valuation and Extra pages, so none of those
					// controls can be reached for them, although their bindings are still set up
					// further down.
					tabControl.TabPages.Remove(Valuation);
                
					// Removing Extra here means the copy branch below may try to remove a page
					// already gone only when an item is both, and the sub-item test above excludes
					// copies, so that cannot happen.
					tabControl.TabPages.Remove(Extra);

					// Only allow editing but not add to library
					New.Enabled = InheritableBoolean.False;
					Back.Enabled = InheritableBoolean.False;
					Forward.Enabled = InheritableBoolean.False;
					Design.Enabled = InheritableBoolean.False;
					Copy1.Enabled = InheritableBoolean.False;
				}
				
				// Show the online link only if the item has one
				if (collectionItem.GetFieldAsString("LVURL") == string.Empty)
					welsatro1.Visible = InheritableBoolean.False;
				else
					welsatro1.Visible = InheritableBoolean.True;

				// Don't allow add to library button to be pressed
				if ((collectionItem.GetFieldAsBool("IsCopy")) || (collectionItem.GetFieldAsBool("IsTemplate")))
				{
					// Copies and templates get the same limits on New, Back, Forward, Design and
					// Copy1 as sub-items, and Remove is explicitly turned on so that such an item
					// can still be removed.
					New.Enabled = InheritableBoolean.False;
					Back.Enabled = InheritableBoolean.False;
					Forward.Enabled = InheritableBoolean.False;
					Design.Enabled = InheritableBoolean.False;
					Remove.Enabled = InheritableBoolean.True;
					Copy1.Enabled = InheritableBoolean.False;
				}

				// Don't allow some tabs to be shown if this is a copy item
				bool infoPanelShown = false;
				// infoPanelShown is set only in this branch, so it is true exactly when the info
				// panel is shown for a copy.
				if (collectionItem.GetFieldAsBool("IsCopy"))
				{
					// Showing infoPanel here also decides the height change after this block: for
					// copies the form keeps its full height.
					infoPanel.Visible = true;
					infoPanelShown = true;
					// A copy keeps only the Classification, Valuation, Library, Note and User
					// pages from the fixed tab order above.
					tabControl.TabPages.Remove(Description);
					tabControl.TabPages.Remove(Publication);
					tabControl.TabPages.Remove(Content);
					// Contents2 is disabled directly rather than removed, because it is a button
					// rather than a tab page.
					Contents2.Enabled = InheritableBoolean.False;
					tabControl.TabPages.Remove(Rating);
					tabControl.TabPages.Remove(Document);
					tabControl.TabPages.Remove(Extra);
					
					// Open this offset from the centre as this is a copy item
					StartPosition = System.Windows.Forms.FormStartPosition.Manual; 
					// This repeats the sub-item placement: the form opens 25 pixels right of and
					// below centre. For example, on a 1920 by 1080 working area with a 900 by 700
					// form, it opens at 535, 215.
					Rectangle screen = new Rectangle();
					screen = Screen.GetWorkingArea(this);
					int centerX = screen.Width / 2 - Width / 2; 
					int centerY = screen.Height / 2 - Height / 2;
					Left = centerX + 25;
					Top = centerY + 25;
				}

				// If this is not a lending library then hide the lending buttons
				if (!(Setting.Global.IsLendingLibrary))
				{
					// Loans is only disabled while the Library page is still in the tab control;
					// for sub-items that page was removed above, so Loans is left as it is.
					if (tabControl.TabPages.Contains(Library))
					{
						Loans.Enabled = false;
					}

					// The check-in, check-out and Edit buttons are hidden rather than disabled, so
					// in a non-lending setup they take no space on the toolbar.
					CheckIn.Visible = InheritableBoolean.False;
					CheckOut.Visible = InheritableBoolean.False;
					Edit.Visible = InheritableBoolean.False;
				}

				// Resize for info panel if not used
				if (!infoPanelShown)
					this.Height -= infoPanel.Height;

				// Setting the width to zero collapses the tasks panel each time the form is
				// initialized.
				tasksPanel.Width = 0;
				
				// The task control and the Pictures control below are tied to the record by its
				// ID, not by the collectionItem object itself.
				collectionItemTaskControl.Initialize(collectionItem.ID);

				// Initialize the external controls
				Pictures.Initialize(collectionItem.ID, Picture.PictureTypes.CollectionItem);

				#region Classification

				// Initialize Classification panel
				UI.BindToControl(collectionItem, "Title", Title);
				// Plain fields use the short overload: the record, the field name and the control
				// that shows it.
				UI.BindToControl(collectionItem, "SubTitle", SubTitle);
				UI.BindToControl(collectionItem, "Code", Code);
				// When codes are generated automatically the field is both marked Disabled and set
				// ReadOnly on its inner control, so the shown code cannot be typed over.
				if (Setting.Global.AutoGenerateCodeNumbers)
				{
					// Turn off the code field so cannot be changed if auto generating
					Code.Disabled = true;
					Code.Control.ReadOnly = true;
				}

				// Lookup binding: ListOfStatus fills the drop-down, Description is the text shown,
				// ID is the value stored, and StatusID is the record field that holds the chosen
				// ID. The Remove and Edit handlers let the user maintain the list from the combo
				// box itself.
				UI.BindToControl(collectionItem.ListOfStatus, "Description", "ID", collectionItem, "StatusID", Status);
				Status.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveStatus);
				Status.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditStatus);

				// Barcode, catalogue number, LCCN and disc number are bound as plain fields with
				// no extra handlers.
				UI.BindToControl(collectionItem, "Barcode", Barcode);
				UI.BindToControl(collectionItem, "CatalogNo", CatalogNo);
				// One FreeDbID control carries two inner controls, each bound to its own record
				// field, here and on the next line.
				UI.BindToControl(collectionItem, "FreeDbID", FreeDbID.FreeDbIDControl);
				UI.BindToControl(collectionItem, "MusicBrainzID", FreeDbID.MusicBrainzControl);
				UI.BindToControl(collectionItem, "LCCN", LCCN);
				UI.BindToControl(collectionItem, "DiscNo", DiscNo);

				// Series follows the lookup pattern but shows Name rather than Description, like
				// the other name-based lists such as Publisher and Collection.
				UI.BindToControl(collectionItem.ListOfSeries, "Name", "ID", collectionItem, "SeriesID", NameOfSeries);
				NameOfSeries.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveSeries);
				NameOfSeries.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditSeries);
				// GetDiscCountForSeries runs each time the series drop-down closes, and once
				// straight away on the next line, so the disc count matches the series the record
				// already holds when the form opens.
				NameOfSeries.OnDropDownClosedEvent += new LE.ComboBoxControl.OnDropDownClosedDelegate(GetDiscCountForSeries);
				GetDiscCountForSeries();

				// Summary is one of the spell-checked fields, so it is checked when spell checking
				// is on.
				UI.BindToControl(collectionItem, "Summary", Summary);
				UI.BindToControl(collectionItem, "Keywords", Keywords);
				// Keywords gets a button handler of the edit box type, not the combo box Remove
				// and Edit pair.
				Keywords.OnButtonClickedEvent += new LE.EditBoxControl.OnButtonClickedDelegate(EditKeywords);

				// Artists and Categories are given the record's linked lists directly, together
				// with the MUSIC media type set above, instead of being bound field by field.
				Artists.Initialize(collectionItem.ListOfLinkedArtists, ArtistLink.ArtistTypes.CollectionItem, mediaTypeOfItem);

				Categories.Initialize(collectionItem.ListOfLinkedCategories, mediaTypeOfItem);

				// The two classification numbers are plain text bindings with no lookup list
				// behind them.
				UI.BindToControl(collectionItem, "Dewey", Dewey);
				UI.BindToControl(collectionItem, "LCC", LCC);
				
				// Format, Studio, Venue and Tour below all follow the same Description and ID
				// lookup pattern, each with its own Remove and Edit handlers.
				UI.BindToControl(collectionItem.ListOfFormats, "Description", "ID", collectionItem, "FormatID", Format);
				Format.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveFormat);
				Format.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditFormat);

				UI.BindToControl(collectionItem.ListOfStudios, "Description", "ID", collectionItem, "StudioID", Studio);
				Studio.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveStudio);
				Studio.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditStudio);

				UI.BindToControl(collectionItem.ListOfVenues, "Description", "ID", collectionItem, "VenueID", Venue);
				Venue.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveVenue);
				Venue.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditVenue);
				
				UI.BindToControl(collectionItem.ListOfTours, "Description", "ID", collectionItem, "TourID", Tour);
				Tour.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveTour);
				Tour.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditTour);
				
				// The control names add OfItem because the record fields Height and Width would
				// clash with the form's own Height and Width properties.
				UI.BindToControl(collectionItem, "Height", HeightOfItem);
				UI.BindToControl(collectionItem, "Width", WidthOfItem);
				UI.BindToControl(collectionItem, "Depth", DepthOfItem);

				#endregion

				#region Description

				// AudioTracks works on the record's track list as a whole instead of binding a
				// single field.
				AudioTracks.Initialize(collectionItem.ListOfAudioTracks);

				// The Is flags below are each bound to their own check box and are independent of
				// one another.
				UI.BindToControl(collectionItem, "IsBootleg", IsBootleg);
				UI.BindToControl(collectionItem, "IsCompilation", IsCompilation);
				UI.BindToControl(collectionItem, "IsDemo", IsDemo);
				UI.BindToControl(collectionItem, "IsInstrumental", IsInstrumental);
				UI.BindToControl(collectionItem, "IsLive", IsLive);
				UI.BindToControl(collectionItem, "IsPromo", IsPromo);
				UI.BindToControl(collectionItem, "IsSoundtrack", IsSoundtrack);
				UI.BindToControl(collectionItem, "IsRemastered", IsRemastered);
				UI.BindToControl(collectionItem, "IsCollectable", IsCollectable);
				UI.BindToControl(collectionItem, "IsAutographed", IsAutographed);
				// The IsElectronic field is bound to the control named IsElectronicFile; the field
				// name and the control name differ here.
				UI.BindToControl(collectionItem, "IsElectronic", IsElectronicFile);
				// ElectronicFilename is first tied to this record's ID and document type, then
				// bound to NameOfElectronicFile on the next line.
				ElectronicFilename.Initialize(collectionItem.ID, DocumentLink.DocumentTypes.CollectionItem);
				UI.BindToControl(collectionItem, "NameOfElectronicFile", ElectronicFilename);
				
				// FileFormat and CaseType follow the same lookup pattern as Format.
				UI.BindToControl(collectionItem.ListOfFileFormats, "Description", "ID", collectionItem, "FileFormatID", FileFormat);
				FileFormat.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveFileFormat);
				FileFormat.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditFileFormat);
				
				// RunningTime and NoOfFiles are plain bindings with no lookup list or handlers.
				UI.BindToControl(collectionItem, "RunningTime", RunningTime);
				
				UI.BindToControl(collectionItem.ListOfCaseTypes, "Description", "ID", collectionItem, "CaseTypeID", CaseType);
				CaseType.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCaseType);
				CaseType.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditCaseType);
				
				UI.BindToControl(collectionItem, "NoOfFiles", NoOfFiles);

				#endregion

				#region Publication

				// Publisher shows Name and stores the ID in PublisherID, and the original
				// publisher further down uses the same pattern with its own list and field.
				UI.BindToControl(collectionItem.ListOfPublishers, "Name", "ID", collectionItem, "PublisherID", Publisher);
				Publisher.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemovePublisher);
				Publisher.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditPublisher);
				
				// The record field DateOfPublication is bound to the control named PublishedDate;
				// the names differ, so match them by this call.
				UI.BindToControl(collectionItem, "DateOfPublication", PublishedDate);
				
				// Country, language and age rating each have their own list and ID field; the
				// Original versions below use separate lists, so a change to one list does not
				// touch the other.
				UI.BindToControl(collectionItem.ListOfPublicationCountries, "Description", "ID", collectionItem, "CountryOfPublicationID", CountryOfPublication);
				CountryOfPublication.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCountryOfPublication);
				CountryOfPublication.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditCountryOfPublication);
				
				UI.BindToControl(collectionItem, "DateOfCopyright", CopyrightDate);
				
				UI.BindToControl(collectionItem.ListOfLanguages, "Description", "ID", collectionItem, "LanguageID", Language);
				Language.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveLanguage);
				Language.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditLanguage);
				
				UI.BindToControl(collectionItem.ListOfAgeRatings, "Description", "ID", collectionItem, "AgeRatingID", AgeRating);
				AgeRating.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveAgeRating);
				AgeRating.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditAgeRating);

				// The first-pressing and reissue flags are plain check box bindings.
				UI.BindToControl(collectionItem, "IsFirstPressing", IsFirstPressing);
				UI.BindToControl(collectionItem, "IsReissue", IsReissue);
				// OriginalTitle and OriginalSubtitle are also in the spell-check list, so these
				// two are checked when spell checking is on.
				UI.BindToControl(collectionItem, "OriginalTitle", OriginalTitle);
				UI.BindToControl(collectionItem, "OriginalSubTitle", OriginalSubtitle);

				// The Original lookups mirror the publication ones field for field, each bound to
				// its own Original ID field.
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

				// OriginalNameOfSeries has no drop-down-closed handler, unlike NameOfSeries, so no
				// disc count is read for the original series.
				UI.BindToControl(collectionItem.ListOfOriginalSeries, "Name", "ID", collectionItem, "OriginalSeriesID", OriginalNameOfSeries);
				OriginalNameOfSeries.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveOriginalSeries);
				OriginalNameOfSeries.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditOriginalSeries);

				#endregion

				#region Valuation

				// These Valuation bindings run even for sub-items, whose Valuation page was
				// removed above, so the record fields stay bound whether or not the page can be
				// seen.
				UI.BindToControl(collectionItem, "DateOfPurchase", PurchaseDate);
				UI.BindToControl(collectionItem, "CostOfPurchase", PurchaseCost);

				// Purchase currency and cover price currency come from two separate lists and are
				// stored in two separate ID fields.
				UI.BindToControl(collectionItem.ListOfPurchaseCurrencies, "Description", "ID", collectionItem, "PurchaseCurrencyID", PurchaseCurrency);
				PurchaseCurrency.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemovePurchaseCurrency);
				PurchaseCurrency.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditPurchaseCurrency);

				UI.BindToControl(collectionItem, "CurrentValue", CurrentValue);

				// Vendor, appraiser, insurer, both conditions and storage all follow the
				// Description and ID lookup pattern.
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

				// Sale details are plain bindings; nothing here ties IsForSale to whether SaleDate
				// or SellingPrice can be edited.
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
				Storage.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditStorage);

				#endregion

				#region Content

				// SubItems is still filled with the record's sub-item list for sub-items, even
				// though the control was disabled for them above.
				SubItems.Initialize(collectionItem.ListOfSubItems);

				// Contents is filled from the record's content item list, separately from the
				// sub-item list above.
				Contents.Initialize(collectionItem.ListOfContentItems);

				#endregion

				#region Rating

				// Ratings is bound first and then switched to a spin editor for entering the
				// value.
				UI.BindToControl(collectionItem, "Rating", Ratings);
				Ratings.ShowSpinEditor = true;
				UI.BindToControl(collectionItem, "IsRead", IsRead);
				UI.BindToControl(collectionItem, "ListenedTo", ListenedTo);
				// LastReadDate is bound to the DateLastRead field and then also given the usage
				// history list and media type on the next line.
				UI.BindToControl(collectionItem, "DateLastRead", LastReadDate);

				LastReadDate.Initialize(collectionItem.ListOfUsageHistory, mediaTypeOfItem);

				// Awards and Reviews take the record's lists and the media type; PersonalReview
				// between them is a single bound field that is spell-checked.
				Awards.Initialize(collectionItem.ListOfAwards, mediaTypeOfItem);

				UI.BindToControl(collectionItem, "Review", PersonalReview);

				Reviews.Initialize(collectionItem.ListOfReviews, mediaTypeOfItem);

				#endregion

				#region Library

				// Collection, location and loan scheme are bound even when the Library page has
				// been removed, just like the Valuation fields.
				UI.BindToControl(collectionItem.ListOfCollections, "Name", "ID", collectionItem, "CollectionID", Collection);
				Collection.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCollection);
				Collection.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditCollection);

				UI.BindToControl(collectionItem.ListOfLocations, "Description", "ID", collectionItem, "LocationID", ItemLocation);
				ItemLocation.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveLocation);
				ItemLocation.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditLocation);

				UI.BindToControl(collectionItem.ListOfLoanSchemes, "Name", "ID", collectionItem, "LoanSchemeID", LoanScheme);
				LoanScheme.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveLoanScheme);
				LoanScheme.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditLoanScheme);

				// Copies shows the record's own copy list, which is separate from the IsCopy flag
				// that drives the branches above.
				Copies.Initialize(collectionItem.ListOfCopies);

				// Passing false leaves the loan list editable here. When lending is off, the
				// Library page is still in place but Loans was disabled above.
				Loans.Initialize(collectionItem.ListOfLoans, false, mediaTypeOfItem);

				#endregion

				#region Document

				// Linked documents use the same CollectionItem document type as
				// ElectronicFilename.
				Documents.Initialize(collectionItem.ListOfLinkedDocuments, DocumentLink.DocumentTypes.CollectionItem);

				#endregion

				#region Extra

				// Extras gets the media type like the other linked lists, and it is initialized
				// even when the Extra page has been removed.
				Extras.Initialize(collectionItem.ListOfLinkedExtraItems, mediaTypeOfItem);

				#endregion

				#region Note

				// Notes is the last field in the spell-check list set up at the start.
				UI.BindToControl(collectionItem, "Notes", Notes);
				
				#endregion

				#region User

				// Each user field kind comes in five numbered slots, each bound to the field of
				// the same name.
				UI.BindToControl(collectionItem, "UserNumber1", UserNumber1);
				UI.BindToControl(collectionItem, "UserNumber2", UserNumber2);
				UI.BindToControl(collectionItem, "UserNumber3", UserNumber3);
				UI.BindToControl(collectionItem, "UserNumber4", UserNumber4);
				UI.BindToControl(collectionItem, "UserNumber5", UserNumber5);

				// UserText1 to UserText5 are in the spell-check list, unlike the number and date
				// slots.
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

				// Each UserPick slot has its own list, ID field and handler pair, so the five pick
				// lists are maintained separately.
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

				// UserCheck1 to UserCheck5 are plain check box bindings.
				UI.BindToControl(collectionItem, "UserCheck1", UserCheck1);
				UI.BindToControl(collectionItem, "UserCheck2", UserCheck2);
				UI.BindToControl(collectionItem, "UserCheck3", UserCheck3);
				UI.BindToControl(collectionItem, "UserCheck4", UserCheck4);
				UI.BindToControl(collectionItem, "UserCheck5", UserCheck5);

				// The five UserNotes fields are the last bindings; they are also spell-checked
				// when spell checking is on.
				UI.BindToControl(collectionItem, "UserNotes1", UserNotes1);
				UI.BindToControl(collectionItem, "UserNotes2", UserNotes2);
				UI.BindToControl(collectionItem, "UserNotes3", UserNotes3);
				UI.BindToControl(collectionItem, "UserNotes4", UserNotes4);
				UI.BindToControl(collectionItem, "UserNotes5", UserNotes5);

				#endregion

				// Set up some fields
				UpdateControls();

				// Set the fields to unmodified
				collectionItem.IsModified = false;

				// Turn on event handlers
				ToggleControls();
			}
			finally
			{
				// Show we are no longer busy
				UI.ShowBusy(false);
			}
		}
	}
}
