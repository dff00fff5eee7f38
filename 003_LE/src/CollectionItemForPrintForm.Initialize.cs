/*
 * Prepares the print-item editor before it is shown: it sets up spell checking, help and the
 * field-layout editors, then builds the tab set. It trims tabs and commands according to whether
 * the item is a sub-item, copy, serial issue or template, and whether lending is on. Finally it
 * binds each catalogue field of collectionItem to its control, wires the edit and remove handlers
 * of the pick lists, and clears the modified flag. Everything runs inside a busy indicator. The
 * order matters: the tab and panel decisions read stored flags before binding, and the modified
 * flag is cleared only after every binding is done.
 */
using System.Drawing;

namespace LE
{
	//====================================================================
	public partial class CollectionItemForPrintForm : CollectionItemForm
	{
		void 
		//----------------------------------------------------------------
		Initialize()
		//----------------------------------------------------------------
		{
			// There is no catch, so any exception from a binding or initializer still reaches the
			// caller. The finally block only makes sure the busy indicator is switched off on both
			// paths.
			try 
			{
				UI.ShowBusy(true);

				helpProvider.HelpNamespace = Helper.GetHelpFilepath();
				// Opening starts with no pending close action, whatever a previous session of the
				// form left in the inherited field.
				closeAction = CollectionItemForm.CloseAction.None;

				if (Helper.IsVista())
					fixedFieldsExplorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();
				// Only free-text fields that take prose are checked; codes, numbers, dates and
				// pick lists are left out. When the user setting is off, a null component list
				// means no control is spell-checked.
				if (Setting.User.UseSpellChecking)
				{
					rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath();
					rapidSpell.TextComponents = new Keyoti.RapidSpell.IAYTTextBox[] { 
							Title.Control,
							SubTitle.Control,
							Summary.Control,
							OriginalTitle.Control,
							OriginalSubtitle.Control,
							Dedication.Control,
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
							Notes.Control};
				}
				else
					rapidSpell.TextComponents = null;

				// This media type is passed to every linked-list initializer below (artists,
				// categories, characters, usage history, awards, reviews, loans, extras), so they
				// all work against the print media type.
				mediaTypeOfItem = new Media("PRINT");

				// When no saved field list exists for this media type, Open returns false and the
				// list is built from the controls on the form. This must finish before the list
				// and detail editors are constructed, because both take the same list object.
				editorFieldList = new EditorFieldList("PRINT");
				if (editorFieldList.Open() == false)
					GenerateEditorFieldListFromForm();

				// edit field detail
				editorFieldListForm = new EditorFieldListForm(editorFieldList);
				// The detail editor gets the tab control and the field names from the list editor.
				// The list editor must therefore exist first.
				editorFieldListForm.ParenControl = tabControl;
				editorFieldDetailForm = new EditorFieldDetailForm(editorFieldList);
				editorFieldDetailForm.Initialize(tabControl, editorFieldListForm.ListOfDatabaseFields);

				// After the layout is loaded, the tab pages are cleared and added again in a fixed
				// order. Every Remove below then starts from the complete set, and the remaining
				// tabs keep this order.
				LoadLayout();

				// add tabs
				tabControl.TabPages.Clear();
				tabControl.TabPages.Add(Classification);
				tabControl.TabPages.Add(Description);
				tabControl.TabPages.Add(Publication);
				tabControl.TabPages.Add(Valuation);
				tabControl.TabPages.Add(Content);
				tabControl.TabPages.Add(Serial);
				tabControl.TabPages.Add(Rating);
				tabControl.TabPages.Add(Library);
				tabControl.TabPages.Add(Document);
				tabControl.TabPages.Add(Extra);
				tabControl.TabPages.Add(Note);
				tabControl.TabPages.Add(User);

				// A ParentID other than -1 marks a sub-item. Sub-items and copies open as
				// secondary windows, offset from the centre and with navigation turned off.
				if (
					collectionItem.GetFieldAsInt("ParentID") != -1 ||
					collectionItem.GetFieldAsBool("IsCopy") == true)
				{
					StartPosition = System.Windows.Forms.FormStartPosition.Manual;
					Rectangle theScreenSize = new Rectangle();
					theScreenSize = System.Windows.Forms.Screen.GetWorkingArea(this);

					// Centring uses only the working-area size. Example: an area of 1920x1040 and
					// a form of 800x600 give x = 960 - 400 = 560 and y = 520 - 300 = 220, so the
					// form opens at Left 585, Top 245. The extra 25 pixels keep it from covering a
					// window centred the same way.
					int x = theScreenSize.Width / 2 - this.Width / 2;
					int y = theScreenSize.Height / 2 - this.Height / 2;
					this.Left = x + 25;
					this.Top = y + 25;

					// The box is ticked from the stored state here, and the sub-item list is
					// disabled, so a sub-item cannot hold sub-items of its own.
					IsSubItem.Control.Checked = true;
					SubItems.Enabled = false;

					// The parent record is loaded only to show its title, then disposed at once so
					// it does not stay open beside this item.
					int collectionItemParentId = collectionItem.GetFieldAsInt("ParentID");
					CollectionItem theParentCollectionItem = new CollectionItem(collectionItemParentId);
					ParentItem.Text = theParentCollectionItem.Title;
					theParentCollectionItem.Dispose();

					// Sub-items and copies lose the library, valuation and extra tabs. The later
					// lending check looks at whether Library is still present before touching
					// Loans.
					tabControl.TabPages.Remove(Library);
					tabControl.TabPages.Remove(Valuation);
					tabControl.TabPages.Remove(Extra);

					New.Enabled = Janus.Windows.UI.InheritableBoolean.False;
					Back.Enabled = Janus.Windows.UI.InheritableBoolean.False;
					Forward.Enabled = Janus.Windows.UI.InheritableBoolean.False;
					Design.Enabled = Janus.Windows.UI.InheritableBoolean.False;
					Copy1.Enabled = Janus.Windows.UI.InheritableBoolean.False;
				}

				// if there is no URL then hide the button
				if (collectionItem.GetFieldAsString("LVURL") == string.Empty)
					welsatro1.Visible = Janus.Windows.UI.InheritableBoolean.False;
				else
					welsatro1.Visible = Janus.Windows.UI.InheritableBoolean.True;

				// Copies, serial items and templates get the same command lock as sub-items,
				// except that Remove is explicitly enabled.
				if (
					collectionItem.GetFieldAsBool("IsCopy") == true ||
					collectionItem.GetFieldAsBool("IsSerial") == true ||
					collectionItem.GetFieldAsBool("IsTemplate") == true)
				{
					New.Enabled = Janus.Windows.UI.InheritableBoolean.False;
					Back.Enabled = Janus.Windows.UI.InheritableBoolean.False;
					Forward.Enabled = Janus.Windows.UI.InheritableBoolean.False;
					Design.Enabled = Janus.Windows.UI.InheritableBoolean.False;
					Remove.Enabled = Janus.Windows.UI.InheritableBoolean.True;
					Copy1.Enabled = Janus.Windows.UI.InheritableBoolean.False;
				}

				// infoPanelShown records whether the info panel is shown. When it stays false, the form is
				// shortened by the panel's height further down.
				bool infoPanelShown = false;
				// Any copy shows the info panel and gets the same offset placement as the sub-item
				// block above.
				if (collectionItem.GetFieldAsBool("IsCopy") == true)
				{
					infoPanel.Visible = true;
					infoPanelShown = true;

					StartPosition = System.Windows.Forms.FormStartPosition.Manual;
					Rectangle theScreenSize = new Rectangle();
					theScreenSize = System.Windows.Forms.Screen.GetWorkingArea(this);

					int x = theScreenSize.Width / 2 - this.Width / 2;
					int y = theScreenSize.Height / 2 - this.Height / 2;
					this.Left = x + 25;
					this.Top = y + 25;
				}
				// A plain copy (not a serial issue) only shows the info panel. The global
				// HideTabsForCopies setting decides whether its descriptive tabs are removed and
				// the Contents2 command disabled.
				if (collectionItem.GetFieldAsBool("IsCopy") == true &&
					collectionItem.GetFieldAsBool("IsSerial") == false)
				{
					infoPanel.Visible = true;
					infoPanelShown = true;

					if (Setting.Global.GetFieldAsBool("HideTabsForCopies") == true)
					{
						tabControl.TabPages.Remove(Description);
						tabControl.TabPages.Remove(Publication);
						tabControl.TabPages.Remove(Content);
						Contents2.Enabled = Janus.Windows.UI.InheritableBoolean.False;
						tabControl.TabPages.Remove(Rating);
						tabControl.TabPages.Remove(Document);
						tabControl.TabPages.Remove(Extra);
					}
				}
				// A serial issue that is also a copy always loses these tabs, without consulting
				// HideTabsForCopies. It opens on the Serial tab with the serial-issue text in the
				// info label. Its IsCopy flag already set infoPanelShown to true above, so the panel height is
				// kept.
				if (collectionItem.GetFieldAsBool("IsSerial") == true)
				{
					if (collectionItem.GetFieldAsBool("IsCopy") == true)
					{
						infoPanel.Visible = true;
						infoLabel.Text = TEXT_SERIALISSUEITEM;

						tabControl.TabPages.Remove(Description);
						tabControl.TabPages.Remove(Publication);
						tabControl.TabPages.Remove(Content);
						tabControl.TabPages.Remove(Document);

						tabControl.SelectedTab = Serial;
					}
				}

				// When lending is off, Loans is disabled only if the Library tab survived the
				// earlier removals, and the check-in, check-out and loan-edit commands are hidden.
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

				// Example: a form 600 pixels high with a 40-pixel info panel opens at 560 pixels
				// when no panel is needed.
				if (infoPanelShown == false)
					this.Height -= infoPanel.Height;

				// A zero width collapses the tasks panel at opening. The task control is still
				// initialized with the item's ID.
				tasksPanel.Width = 0;
				collectionItemTaskControl.Initialize(collectionItem.ID);

				// Pictures are loaded by item ID and picture type, not through a field binding.
				Pictures.Initialize(collectionItem.ID, Picture.PictureTypes.CollectionItem);

				// Plain fields bind by column name. From here on, each control shows the stored
				// value and writes edits back to collectionItem.
				UI.BindToControl(collectionItem, "Title", Title);

				UI.BindToControl(collectionItem, "SubTitle", SubTitle);

				UI.BindToControl(collectionItem, "Code", Code);
				// When the global setting generates code numbers, the code stays bound but cannot
				// be typed into.
				if (Setting.Global.AutoGenerateCodeNumbers == true)
				{
					Code.Disabled = true;
					Code.Control.ReadOnly = true;
				}

				// Pick lists bind a lookup list (the display column and the ID column) to a
				// foreign-key column of the item. Each one also gets handlers for its remove and
				// edit buttons, so the list can be maintained from inside the editor.
				UI.BindToControl(collectionItem.ListOfStatus, "Description", "ID", collectionItem, "StatusID", Status);
				Status.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveStatus);
				Status.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditStatus);

				UI.BindToControl(collectionItem, "Barcode", Barcode);

				UI.BindToControl(collectionItem, "ISBN", ISBN.ISBN10Control);

				UI.BindToControl(collectionItem, "ISBN13", ISBN.ISBN13Control);

				UI.BindToControl(collectionItem, "LCCN", LCCN);

				UI.BindToControl(collectionItem.ListOfSeries, "Name", "ID", collectionItem, "SeriesID", NameOfSeries);
				NameOfSeries.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveSeries);
				NameOfSeries.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditSeries);
				// The volume count is refreshed whenever the series drop-down closes. The direct
				// call fills it once for the series stored on the item, since no drop-down has
				// closed yet.
				NameOfSeries.OnDropDownClosedEvent += new LE.ComboBoxControl.OnDropDownClosedDelegate(GetVolumeCountForSeries);
				GetVolumeCountForSeries();

				UI.BindToControl(collectionItem, "Volume", Volume);

				UI.BindToControl(collectionItem, "Summary", Summary);

				UI.BindToControl(collectionItem, "Keywords", Keywords);
				Keywords.OnButtonClickedEvent += new LE.EditBoxControl.OnButtonClickedDelegate(EditKeywords);

				Artists.Initialize(collectionItem.ListOfLinkedArtists, ArtistLink.ArtistTypes.CollectionItem, mediaTypeOfItem);

				Categories.Initialize(collectionItem.ListOfLinkedCategories, mediaTypeOfItem);

				UI.BindToControl(collectionItem, "Dewey", Dewey);

				UI.BindToControl(collectionItem, "LCC", LCC);

				UI.BindToControl(collectionItem, "NoOfPages", NoOfPages);

				UI.BindToControl(collectionItem, "Height", HeightOfItem);

				UI.BindToControl(collectionItem, "Width", WidthOfItem);

				UI.BindToControl(collectionItem, "Depth", DepthOfItem);

				UI.BindToControl(collectionItem, "IsIllustrated", IsIllustrated);

				UI.BindToControl(collectionItem, "IsCollectable", IsCollectable);

				UI.BindToControl(collectionItem, "IsAutographed", IsAutographed);

				UI.BindToControl(collectionItem.ListOfFormats, "Description", "ID", collectionItem, "FormatID", Format);
				Format.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveFormat);
				Format.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditFormat);

				UI.BindToControl(collectionItem, "IsSerial", IsSerial);
				// Subscribing does not raise the event. ToggleSerialTab is therefore also called
				// once with the stored flag, so its effect applies at opening and not only after
				// the box changes.
				IsSerial.OnValueChanged += new LE.CheckboxControl.OnValueChangedDelegate(ToggleSerialTab);
				bool isSerial = collectionItem.GetFieldAsBool("IsSerial");
				ToggleSerialTab(isSerial);

				UI.BindToControl(collectionItem.ListOfPaperTypes, "Description", "ID", collectionItem, "PaperTypeID", PaperType);
				PaperType.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemovePaperType);
				PaperType.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditPaperType);

				UI.BindToControl(collectionItem.ListOfTypeFaces, "Description", "ID", collectionItem, "TypeFaceID", TypeFace);
				TypeFace.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveTypeFace);
				TypeFace.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditTypeFace);

				UI.BindToControl(collectionItem, "Dedication", Dedication);

				UI.BindToControl(collectionItem, "IsElectronic", IsEbook);
				// The e-book control is initialized with the item ID and document type before its
				// file name is bound.
				EBook.Initialize(collectionItem.ID, DocumentLink.DocumentTypes.CollectionItem);

				UI.BindToControl(collectionItem, "NameOfElectronicFile", EBook);

				UI.BindToControl(collectionItem.ListOfFileFormats, "Description", "ID", collectionItem, "FileFormatID", FileFormat);
				FileFormat.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveFileFormat);
				FileFormat.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditFileFormat);

				UI.BindToControl(collectionItem, "RunningTime", RunningTime);

				UI.BindToControl(collectionItem.ListOfCaseTypes, "Description", "ID", collectionItem, "CaseTypeID", CaseType);
				CaseType.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCaseType);
				CaseType.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditCaseType);

				UI.BindToControl(collectionItem, "NoOfFiles", NoOfFiles);


				// Publisher, printer, country and language below follow the same pick-list
				// pattern. The "Original" set that comes after binds separate lookup lists to
				// separate ID columns.
				UI.BindToControl(collectionItem.ListOfPublishers, "Name", "ID", collectionItem, "PublisherID", Publisher);
				Publisher.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemovePublisher);
				Publisher.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditPublisher);

				UI.BindToControl(collectionItem, "DateOfPublication", PublishedDate);

				UI.BindToControl(collectionItem.ListOfPublicationCountries, "Description", "ID", collectionItem, "CountryOfPublicationID", CountryOfPublication);
				CountryOfPublication.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCountryOfPublication);
				CountryOfPublication.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditCountryOfPublication);

				UI.BindToControl(collectionItem, "DateOfCopyright", CopyrightDate);

				UI.BindToControl(collectionItem.ListOfPrinters, "Name", "ID", collectionItem, "PrinterID", Printer);
				Printer.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemovePrinter);
				Printer.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditPrinter);

				UI.BindToControl(collectionItem.ListOfLanguages, "Description", "ID", collectionItem, "LanguageID", Language);
				Language.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveLanguage);
				Language.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditLanguage);

				UI.BindToControl(collectionItem, "Edition", Edition);

				UI.BindToControl(collectionItem, "Printing", Printing);

				UI.BindToControl(collectionItem, "OriginalTitle", OriginalTitle);

				UI.BindToControl(collectionItem, "OriginalSubTitle", OriginalSubtitle);

				UI.BindToControl(collectionItem.ListOfOriginalPublishers, "Name", "ID", collectionItem, "OriginalPublisherID", OriginalPublisher);
				OriginalPublisher.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveOriginalPublisher);
				OriginalPublisher.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditOriginalPublisher);

				UI.BindToControl(collectionItem, "OriginalDateOfPublication", OriginalPublishedDate);

				UI.BindToControl(collectionItem.ListOfOriginalPrinters, "Name", "ID", collectionItem, "OriginalPrinterID", OriginalPrinter);
				OriginalPrinter.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveOriginalPrinter);
				OriginalPrinter.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditOriginalPrinter);

				UI.BindToControl(collectionItem.ListOfOriginalPublicationCountries, "Description", "ID", collectionItem, "OriginalCountryOfPublicationID", OriginalCountryOfPublication);
				OriginalCountryOfPublication.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveOriginalCountryOfPublication);
				OriginalCountryOfPublication.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditOriginalCountryOfPublication);

				UI.BindToControl(collectionItem, "OriginalDateOfCopyright", OriginalCopyrightDate);

				UI.BindToControl(collectionItem.ListOfOriginalLanguages, "Description", "ID", collectionItem, "OriginalLanguageID", OriginalLanguage);
				OriginalLanguage.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveOriginalLanguage);
				OriginalLanguage.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(EditOriginalLanguage);

				UI.BindToControl(collectionItem.ListOfOriginalSeries, "Name", "ID", collectionItem, "OriginalSeriesID", OriginalNameOfSeries);
				OriginalNameOfSeries.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveOriginalSeries);
				OriginalNameOfSeries.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditOriginalSeries);

				UI.BindToControl(collectionItem, "OriginalVolume", OriginalVolume);

				// Purchase, valuation, sale and condition fields; the currency, vendor, appraiser,
				// insurer and condition lists each keep their own lookup list.
				UI.BindToControl(collectionItem, "DateOfPurchase", PurchaseDate);

				UI.BindToControl(collectionItem, "CostOfPurchase", PurchaseCost);

				UI.BindToControl(collectionItem.ListOfPurchaseCurrencies, "Description", "ID", collectionItem, "PurchaseCurrencyID", PurchaseCurrency);
				PurchaseCurrency.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemovePurchaseCurrency);
				PurchaseCurrency.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditPurchaseCurrency);

				UI.BindToControl(collectionItem, "CurrentValue", CurrentValue);

				UI.BindToControl(collectionItem.ListOfPurchaseVendors, "Description", "ID", collectionItem, "PurchaseVendorID", PurchaseVendor);
				PurchaseVendor.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemovePurchaseVendor);
				PurchaseVendor.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditPurchaseVendor);

				UI.BindToControl(collectionItem.ListOfAppraisers, "Description", "ID", collectionItem, "AppraiserID", Appraiser);
				Appraiser.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveAppraiser);
				Appraiser.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditAppraiser);

				UI.BindToControl(collectionItem.ListOfInsurers, "Description", "ID", collectionItem, "InsurerID", Insurer);
				Insurer.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveInsurer);
				Insurer.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditInsurer);

				UI.BindToControl(collectionItem.ListOfCoverPriceCurrencies, "Description", "ID", collectionItem, "CoverPriceCurrencyID", CoverCurrency);
				CoverCurrency.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCoverPriceCurrency);
				CoverCurrency.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditCoverPriceCurrency);

				UI.BindToControl(collectionItem, "CoverPrice", CoverPrice);

				UI.BindToControl(collectionItem, "IsForSale", IsForSale);

				UI.BindToControl(collectionItem, "DateOfSale", SaleDate);

				UI.BindToControl(collectionItem, "SellingPrice", SellingPrice);

				UI.BindToControl(collectionItem.ListOfConditions, "Description", "ID", collectionItem, "ConditionID", Condition);
				Condition.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCondition);
				Condition.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditCondition);

				UI.BindToControl(collectionItem.ListOfCoverConditions, "Description", "ID", collectionItem, "CoverConditionID", CoverCondition);
				CoverCondition.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCoverCondition);
				CoverCondition.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditCoverCondition);

				UI.BindToControl(collectionItem.ListOfStorages, "Description", "ID", collectionItem, "StorageID", Storage);
				Storage.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveStorage);
				Storage.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditStorage);

				// Grids for sub-items, contents and characters take the item's child lists
				// directly instead of a column binding.
				SubItems.Initialize(collectionItem.ListOfSubItems);

				Contents.Initialize(collectionItem.ListOfContentItems);

				Characters.Initialize(collectionItem.ListOfLinkedCharacters, CharacterLink.CharacterTypes.CollectionItem, mediaTypeOfItem);

				// Serial issue and volume bind like any other field, even when the Serial tab is
				// not shown.
				UI.BindToControl(collectionItem, "SerialIssue", this.SerialIssue);

				UI.BindToControl(collectionItem, "SerialVolume", SerialVolume);

				UI.BindToControl(collectionItem, "ISSN", ISSN);

				Serials.Initialize(collectionItem.ListOfSubscriptions);

				UI.BindToControl(collectionItem, "Rating", Ratings);
				// The rating control is bound first, then switched to show a spin editor.
				Ratings.ShowSpinEditor = true;

				UI.BindToControl(collectionItem, "IsRead", IsRead);

				UI.BindToControl(collectionItem, "ReadToPage", ReadToPage);

				// The last-read date is bound to a field and also initialized with the usage
				// history list, so one control serves both.
				UI.BindToControl(collectionItem, "DateLastRead", LastReadDate);
				LastReadDate.Initialize(collectionItem.ListOfUsageHistory, mediaTypeOfItem);

				Awards.Initialize(collectionItem.ListOfAwards, mediaTypeOfItem);

				UI.BindToControl(collectionItem, "Review", PersonalReview);

				Reviews.Initialize(collectionItem.ListOfReviews, mediaTypeOfItem);

				UI.BindToControl(collectionItem.ListOfCollections, "Name", "ID", collectionItem, "CollectionID", Collection);
				Collection.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCollection);
				Collection.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditCollection);

				UI.BindToControl(collectionItem.ListOfLocations, "Description", "ID", collectionItem, "LocationID", ItemLocation);
				ItemLocation.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveLocation);
				ItemLocation.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditLocation);

				UI.BindToControl(collectionItem.ListOfLoanSchemes, "Name", "ID", collectionItem, "LoanSchemeID", LoanScheme);
				LoanScheme.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveLoanScheme);
				LoanScheme.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditLoanScheme);

				// Copies and loans take the item's child lists. viewOnly is passed as false, so the
				// loan list stays editable. Loans is still initialized when lending is off
				// or its tab was removed.
				Copies.Initialize(collectionItem.ListOfCopies);
				Loans.Initialize(collectionItem.ListOfLoans, false, mediaTypeOfItem);

				Documents.Initialize(collectionItem.ListOfLinkedDocuments, DocumentLink.DocumentTypes.CollectionItem);

				Extras.Initialize(collectionItem.ListOfLinkedExtraItems, mediaTypeOfItem);

				UI.BindToControl(collectionItem, "Notes", Notes);

				// User-defined numbers, texts, dates, pick lists, check boxes and notes bind to
				// the five numbered columns of each kind. The texts and notes are among the
				// spell-checked controls above.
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

				UI.BindToControl(collectionItem.ListOfUserPick1, "Description", "ID", collectionItem, "UserPick1ID", UserPick1);
				UserPick1.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveUserPick1);
				UserPick1.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditUserPick1);

				UI.BindToControl(collectionItem.ListOfUserPick2, "Description", "ID", collectionItem, "UserPick2ID", UserPick2);
				UserPick2.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveUserPick2);
				UserPick2.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditUserPick2);

				UI.BindToControl(collectionItem.ListOfUserPick3, "Description", "ID", collectionItem, "UserPick3ID", UserPick3);
				UserPick3.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveUserPick3);
				UserPick3.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditUserPick3);

				UI.BindToControl(collectionItem.ListOfUserPick4, "Description", "ID", collectionItem, "UserPick4ID", UserPick4);
				UserPick4.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveUserPick4);
				UserPick4.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditUserPick4);

				UI.BindToControl(collectionItem.ListOfUserPick5, "Description", "ID", collectionItem, "UserPick5ID", UserPick5);
				UserPick5.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveUserPick5);
				UserPick5.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditUserPick5);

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

				// Runs once every control is bound and initialized, so it sees the final loaded
				// values.
				UpdateControls();

				// clear the ischanged flag because apparently setting the bound controls values sets the flag
				// to true
				collectionItem.IsModified = false;
				// IsModified is cleared after all bindings and before ToggleControls, so an item
				// opened and left unchanged is not treated as edited. A binding added after this
				// point could set the flag again.
				ToggleControls();
			}
			finally
			{
				// Runs on success and on failure alike, so the busy indicator never stays on after
				// opening.
				UI.ShowBusy(false);
			}
		}
	}
}
