/*
 * Registers every tab of an item form, and each label and editor control on it, with a database
 * field name in editorFieldList. It also handles the form's new, remove, save and copy actions.
 * Save passes editorFieldList.DatabaseFields to collectionItem.Validate, so only the fields
 * registered here are validated. Each action reports its outcome through DialogResult: OK lets the
 * modal form close and None keeps it open, so the caller can read closeAction. NewItem relies on
 * Save to set DialogResult, while QueryRemove and Save set it themselves. CopyItem never closes
 * this form; it opens a second item form seeded from this item.
 */
#region Using

using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using Janus.Windows.ExplorerBar;
using Janus.Windows.GridEX;
using C = LE.Constants;
#endregion

namespace LE
{
	public partial class CollectionItemForPrintForm : CollectionItemForm
	{
		#region GenerateEditorFieldListFromForm()

		/// <summary>
		/// Fills editorFieldList in a fixed order: CreateSchema first, then the eleven tabs, then
		/// the fields tab by tab. A label and its editor are both passed with the same field name
		/// string, so one field name maps to several controls. The control names do not always
		/// match the field names (for example IsEbook maps to "IsElectronic"), so the string
		/// argument is what ties a control to its data.
		/// </summary>
		private void GenerateEditorFieldListFromForm()
		{
			// Runs before any AddTabToList or AddFieldToList call, so every addition below goes
			// into the list it sets up.
			editorFieldList.CreateSchema();

			// Tabs are registered in the order they are listed here, from Classification through
			// User.
			editorFieldList.AddTabToList(this.Classification);
			editorFieldList.AddTabToList(this.Description);
			editorFieldList.AddTabToList(this.Publication);
			editorFieldList.AddTabToList(this.Valuation);
			editorFieldList.AddTabToList(this.Serial);
			editorFieldList.AddTabToList(this.Rating);
			editorFieldList.AddTabToList(this.Library);
			editorFieldList.AddTabToList(this.Document);
			editorFieldList.AddTabToList(this.Extra);
			editorFieldList.AddTabToList(this.Note);
			editorFieldList.AddTabToList(this.User);

			// Classification
			editorFieldList.AddFieldToList(this.Pictures, "Picture");
			// Pictures has no label and is the only picture control, registered alone under
			// "Picture"; every other pair from here on is label then editor.
			editorFieldList.AddFieldToList(this.Barcode_Label, "Barcode");
			editorFieldList.AddFieldToList(this.Barcode, "Barcode");
			editorFieldList.AddFieldToList(this.ISBN_Label, "ISBN");
			editorFieldList.AddFieldToList(this.ISBN, "ISBN");
			editorFieldList.AddFieldToList(this.LCCN_Label, "LCCN");
			editorFieldList.AddFieldToList(this.LCCN, "LCCN");
			editorFieldList.AddFieldToList(this.NameOfSeries_Label, "SeriesID");
			editorFieldList.AddFieldToList(this.NameOfSeries, "SeriesID");
			editorFieldList.AddFieldToList(this.Volume_Label, "Volume");
			editorFieldList.AddFieldToList(this.Volume, "Volume");
			// volumesInSeries_Label has no editor of its own and is registered under "Volume", so
			// it is grouped with Volume_Label and Volume.
			editorFieldList.AddFieldToList(this.volumesInSeries_Label, "Volume");
			editorFieldList.AddFieldToList(this.Summary_Label, "Summary");
			editorFieldList.AddFieldToList(this.Summary, "Summary");
			editorFieldList.AddFieldToList(this.Keywords_Label, "Keywords");
			editorFieldList.AddFieldToList(this.Keywords, "Keywords");
			editorFieldList.AddFieldToList(this.Artists, "Artists");
			editorFieldList.AddFieldToList(this.Categories, "Categories");
			editorFieldList.AddFieldToList(this.Dewey_Label, "Dewey");
			editorFieldList.AddFieldToList(this.Dewey, "Dewey");
			editorFieldList.AddFieldToList(this.LCC_Label, "LCC");
			editorFieldList.AddFieldToList(this.LCC, "LCC");
			editorFieldList.AddFieldToList(this.NoOfPages_Label, "NoOfPages");
			editorFieldList.AddFieldToList(this.NoOfPages, "NoOfPages");
			editorFieldList.AddFieldToList(this.Format_Label, "FormatID");
			editorFieldList.AddFieldToList(this.Format, "FormatID");
			editorFieldList.AddFieldToList(this.IsSerial_Label, "IsSerial");
			editorFieldList.AddFieldToList(this.IsSerial, "IsSerial");
			editorFieldList.AddFieldToList(this.PaperType_Label, "PaperTypeID");
			editorFieldList.AddFieldToList(this.PaperType, "PaperTypeID");
			editorFieldList.AddFieldToList(this.TypeFace_Label, "TypeFaceID");
			editorFieldList.AddFieldToList(this.TypeFace, "TypeFaceID");
			editorFieldList.AddFieldToList(this.Dimensions_Label, "Dimensions");
			editorFieldList.AddFieldToList(this.Height_Label, "Height");
			editorFieldList.AddFieldToList(this.HeightOfItem, "Height");
			editorFieldList.AddFieldToList(this.Width_Label, "Width");
			editorFieldList.AddFieldToList(this.WidthOfItem, "Width");
			editorFieldList.AddFieldToList(this.Depth_Label, "Depth");
			editorFieldList.AddFieldToList(this.DepthOfItem, "Depth");
			editorFieldList.AddFieldToList(this.IsIllustrated_Label, "IsIllustrated");
			editorFieldList.AddFieldToList(this.IsIllustrated, "IsIllustrated");
			editorFieldList.AddFieldToList(this.IsCollectable_Label, "IsCollectable");
			editorFieldList.AddFieldToList(this.IsCollectable, "IsCollectable");
			editorFieldList.AddFieldToList(this.IsAutographed_Label, "IsAutographed");
			editorFieldList.AddFieldToList(this.IsAutographed, "IsAutographed");
			editorFieldList.AddFieldToList(this.Dedication_Label, "Dedication");
			editorFieldList.AddFieldToList(this.Dedication, "Dedication");

			// The label and the divider are created here rather than taken from the form, and both
			// are placed on this.Description. The divider gets empty text and a transparent
			// colour, while the label uses the heading text and SystemColors.Desktop.
			editorFieldList.CreateAndAddFieldToList(C.ControlTypes.Label, "EBooklabel", "E-Book/Audiobook", this.Description, SystemColors.Desktop, 364, 19, 0);
            editorFieldList.CreateAndAddFieldToList(C.ControlTypes.Divider, "EBookDivider", string.Empty, this.Description, Color.Transparent, 482, 26, 177);

			// From here the control names differ from the field names: IsEbook becomes
			// "IsElectronic" and EBook becomes "NameOfElectronicFile".
			editorFieldList.AddFieldToList(this.IsEbook_Label, "IsElectronic");
			editorFieldList.AddFieldToList(this.IsEbook, "IsElectronic");
			editorFieldList.AddFieldToList(this.EbookFileName_Label, "NameOfElectronicFile");
			editorFieldList.AddFieldToList(this.EBook, "NameOfElectronicFile");
			editorFieldList.AddFieldToList(this.FileFormat_Label, "FileFormatID");
			editorFieldList.AddFieldToList(this.FileFormat, "FileFormatID");
			editorFieldList.AddFieldToList(this.RunningTime_Label, "RunningTime");
			editorFieldList.AddFieldToList(this.RunningTime, "RunningTime");
			editorFieldList.AddFieldToList(this.CaseType_Label, "CaseTypeID");
			editorFieldList.AddFieldToList(this.CaseType, "CaseTypeID");
			editorFieldList.AddFieldToList(this.NoOfFiles_Label, "NoOfFiles");
			editorFieldList.AddFieldToList(this.NoOfFiles, "NoOfFiles");

			// Publication
			editorFieldList.AddFieldToList(this.Publisher_Label, "PublisherID");
			editorFieldList.AddFieldToList(this.Publisher, "PublisherID");
			editorFieldList.AddFieldToList(this.PublishedDate_Label, "DateOfPublication");
			editorFieldList.AddFieldToList(this.PublishedDate, "DateOfPublication");
			editorFieldList.AddFieldToList(this.CopyrightDate_Label, "DateOfCopyright");
			editorFieldList.AddFieldToList(this.CopyrightDate, "DateOfCopyright");
			editorFieldList.AddFieldToList(this.CountryOfPublication_Label, "CountryOfPublicationID");
			editorFieldList.AddFieldToList(this.CountryOfPublication, "CountryOfPublicationID");
			editorFieldList.AddFieldToList(this.Printer_Label, "PrinterID");
			editorFieldList.AddFieldToList(this.Printer, "PrinterID");
			editorFieldList.AddFieldToList(this.Language_Label, "LanguageID");
			editorFieldList.AddFieldToList(this.Language, "LanguageID");
			editorFieldList.AddFieldToList(this.Edition_Label, "Edition");
			editorFieldList.AddFieldToList(this.Edition, "Edition");
			editorFieldList.AddFieldToList(this.Printing_Label, "Printing");
			editorFieldList.AddFieldToList(this.Printing, "Printing");

			// This is the same created-label and divider pattern as the e-book heading, attached
			// to the Publication tab ahead of the Original* fields.
			editorFieldList.CreateAndAddFieldToList(C.ControlTypes.Label, "OriginalLabel", "Original", this.Publication, SystemColors.Desktop, 366, 19, 0);
			editorFieldList.CreateAndAddFieldToList(C.ControlTypes.Divider, "OriginalDivider", string.Empty, this.Publication, Color.Transparent, 423, 26, 240);

			editorFieldList.AddFieldToList(this.OriginalTitle_Label, "OriginalTitle");
			editorFieldList.AddFieldToList(this.OriginalTitle, "OriginalTitle");
			editorFieldList.AddFieldToList(this.OriginalSubTitle_Label, "OriginalSubTitle");
			editorFieldList.AddFieldToList(this.OriginalSubtitle, "OriginalSubTitle");
			editorFieldList.AddFieldToList(this.OriginalPublisher_Label, "OriginalPublisherID");
			editorFieldList.AddFieldToList(this.OriginalPublisher, "OriginalPublisherID");
			editorFieldList.AddFieldToList(this.OriginalPublishedDate_Label, "OriginalDateOfPublication");
			editorFieldList.AddFieldToList(this.OriginalPublishedDate, "OriginalDateOfPublication");
			// This label is OriginalCopyrightDateLabel, without the underscore used by the other
			// labels; the field name string is what links it to OriginalCopyrightDate.
			editorFieldList.AddFieldToList(this.OriginalCopyrightDateLabel, "OriginalDateOfCopyright");
			editorFieldList.AddFieldToList(this.OriginalCopyrightDate, "OriginalDateOfCopyright");
			editorFieldList.AddFieldToList(this.OriginalCountryOfPublication_Label, "OriginalCountryOfPublicationID");
			editorFieldList.AddFieldToList(this.OriginalCountryOfPublication, "OriginalCountryOfPublicationID");
			editorFieldList.AddFieldToList(this.OriginalPrinter_Label, "OriginalPrinterID");
			editorFieldList.AddFieldToList(this.OriginalPrinter, "OriginalPrinterID");
			editorFieldList.AddFieldToList(this.OriginalLanguage_Label, "OriginalLanguageID");
			editorFieldList.AddFieldToList(this.OriginalLanguage, "OriginalLanguageID");
			editorFieldList.AddFieldToList(this.OriginalNameOfSeries_Label, "OriginalSeriesID");
			editorFieldList.AddFieldToList(this.OriginalNameOfSeries, "OriginalSeriesID");
			editorFieldList.AddFieldToList(this.OriginalVolume_Label, "OriginalVolume");
			editorFieldList.AddFieldToList(this.OriginalVolume, "OriginalVolume");

			// Valuation
			editorFieldList.CreateAndAddFieldToList(C.ControlTypes.Label, "PurchaseLabel", "Purchase", this.Valuation, SystemColors.Desktop, 16, 19, 0);
			editorFieldList.CreateAndAddFieldToList(C.ControlTypes.Divider, "PurchaseDivider", string.Empty, this.Valuation, Color.Transparent, 80, 26, 182);

			editorFieldList.AddFieldToList(this.PurchaseDate_Label, "DateOfPurchase");
			editorFieldList.AddFieldToList(this.PurchaseDate, "DateOfPurchase");
			editorFieldList.AddFieldToList(this.PurchaseCurrency_Label, "PurchaseCurrencyID");
			editorFieldList.AddFieldToList(this.PurchaseCurrency, "PurchaseCurrencyID");
			editorFieldList.AddFieldToList(this.PurchaseCost_Label, "CostOfPurchase");
			editorFieldList.AddFieldToList(this.PurchaseCost, "CostOfPurchase");
			editorFieldList.AddFieldToList(this.CoverCurrency_Label, "CoverPriceCurrencyID");
			editorFieldList.AddFieldToList(this.CoverCurrency, "CoverPriceCurrencyID");
			editorFieldList.AddFieldToList(this.CoverPrice_Label, "CoverPrice");
			editorFieldList.AddFieldToList(this.CoverPrice, "CoverPrice");
			editorFieldList.AddFieldToList(this.PurchaseVendor_Label, "PurchaseVendorID");
			editorFieldList.AddFieldToList(this.PurchaseVendor, "PurchaseVendorID");

			editorFieldList.CreateAndAddFieldToList(C.ControlTypes.Label, "InsuranceLabel", "Insurance", this.Valuation, SystemColors.Desktop, 16, 234, 0);
			editorFieldList.CreateAndAddFieldToList(C.ControlTypes.Divider, "InsuranceDivider", string.Empty, this.Valuation, Color.Transparent, 85, 241, 237);

			editorFieldList.AddFieldToList(this.CurrentValue_Label, "CurrentValue");
			editorFieldList.AddFieldToList(this.CurrentValue, "CurrentValue");
			editorFieldList.AddFieldToList(this.Appraiser_Label, "AppraiserID");
			editorFieldList.AddFieldToList(this.Appraiser, "AppraiserID");
			editorFieldList.AddFieldToList(this.Insurer_Label, "InsurerID");
			editorFieldList.AddFieldToList(this.Insurer, "InsurerID");

			editorFieldList.CreateAndAddFieldToList(C.ControlTypes.Label, "SaleLabel", "Sale", this.Valuation, SystemColors.Desktop, 373, 19, 0);
			editorFieldList.CreateAndAddFieldToList(C.ControlTypes.Divider, "SaleDivider", string.Empty, this.Valuation, Color.Transparent, 411, 26, 245);

			editorFieldList.AddFieldToList(this.IsForSale_Label, "IsForSale");
			editorFieldList.AddFieldToList(this.IsForSale, "IsForSale");
			editorFieldList.AddFieldToList(this.SaleDate_Label, "DateOfSale");
			editorFieldList.AddFieldToList(this.SaleDate, "DateOfSale");
			editorFieldList.AddFieldToList(this.SellingPrice_Label, "SellingPrice");
			editorFieldList.AddFieldToList(this.SellingPrice, "SellingPrice");

			editorFieldList.CreateAndAddFieldToList(C.ControlTypes.Label, "ConditionLabel", "Condition", this.Valuation, SystemColors.Desktop, 373, 141, 0);
			editorFieldList.CreateAndAddFieldToList(C.ControlTypes.Divider, "ConditionDivider", string.Empty, this.Valuation, Color.Transparent, 440, 149, 218);

			editorFieldList.AddFieldToList(this.GeneralCondition_Label, "ConditionID");
			// The editor for "ConditionID" is named Condition while its label is
			// GeneralCondition_Label; both share the field name.
			editorFieldList.AddFieldToList(this.Condition, "ConditionID");
			editorFieldList.AddFieldToList(this.CoverCondition_Label, "CoverConditionID");
			editorFieldList.AddFieldToList(this.CoverCondition, "CoverConditionID");
			editorFieldList.AddFieldToList(this.Storage_Label, "StorageID");
			editorFieldList.AddFieldToList(this.Storage, "StorageID");

			// SubItems, IsSubItem_Label, IsSubItem and ParentItem are all registered under the
			// single name "SubItems".
			editorFieldList.AddFieldToList(this.SubItems, "SubItems");
			editorFieldList.AddFieldToList(this.IsSubItem_Label, "SubItems");
			editorFieldList.AddFieldToList(this.IsSubItem, "SubItems");
			editorFieldList.AddFieldToList(this.ParentItem, "SubItems");

			editorFieldList.AddFieldToList(this.Contents, "Contents");
			editorFieldList.AddFieldToList(this.Characters, "Characters");
			// Serials is registered under "Serial", a string field name, which is separate from
			// the this.Serial tab control added above.
			editorFieldList.AddFieldToList(this.Serials, "Serial");
			editorFieldList.AddFieldToList(this.SerialIssue_Label, "SerialIssue");
			editorFieldList.AddFieldToList(this.SerialIssue, "SerialIssue");
			editorFieldList.AddFieldToList(this.SerialVolume_Label, "SerialVolume");
			editorFieldList.AddFieldToList(this.SerialVolume, "SerialVolume");
			editorFieldList.AddFieldToList(this.ISSN_Label, "ISSN");
			editorFieldList.AddFieldToList(this.ISSN, "ISSN");
			editorFieldList.AddFieldToList(this.Rating_Label, "Rating");
			editorFieldList.AddFieldToList(this.Ratings, "Rating");
			editorFieldList.AddFieldToList(this.IsRead_Label, "IsRead");
			editorFieldList.AddFieldToList(this.IsRead, "IsRead");
			editorFieldList.AddFieldToList(this.ReadToPage_Label, "ReadToPage");
			editorFieldList.AddFieldToList(this.ReadToPage, "ReadToPage");
			editorFieldList.AddFieldToList(this.LastRead_Label, "DateLastRead");
			editorFieldList.AddFieldToList(this.LastReadDate, "DateLastRead");
			editorFieldList.AddFieldToList(this.Awards, "Awards");
			editorFieldList.AddFieldToList(this.PersonalReview_Label, "Review");
			editorFieldList.AddFieldToList(this.PersonalReview, "Review");
			editorFieldList.AddFieldToList(this.Reviews, "OtherReviews");

			// Library
			editorFieldList.AddFieldToList(this.Collection_Label, "CollectionID");
			editorFieldList.AddFieldToList(this.Collection, "CollectionID");
			editorFieldList.AddFieldToList(this.ItemLocation_Label, "LocationID");
			editorFieldList.AddFieldToList(this.ItemLocation, "LocationID");
			editorFieldList.AddFieldToList(this.LoanScheme_Label, "LoanSchemeID");
			editorFieldList.AddFieldToList(this.LoanScheme, "LoanSchemeID");
			editorFieldList.AddFieldToList(this.Copies_Label, "Copies");
			editorFieldList.AddFieldToList(this.Copies, "Copies");
			// Loans is registered under "LoanSchemeID", the same name as LoanScheme and its label,
			// not under a name of its own.
			editorFieldList.AddFieldToList(this.Loans, "LoanSchemeID");
			editorFieldList.AddFieldToList(this.Documents, "Documents");
			editorFieldList.AddFieldToList(this.Extras, "Extras");
			editorFieldList.AddFieldToList(this.Notes, "Notes");

			// User
			editorFieldList.AddFieldToList(this.UserNumber1_Label, "UserNumber1");
			editorFieldList.AddFieldToList(this.UserNumber1, "UserNumber1");
			editorFieldList.AddFieldToList(this.UserNumber2_Label, "UserNumber2");
			editorFieldList.AddFieldToList(this.UserNumber2, "UserNumber2");
			// Slots 3 to 5 of each user field group (number, text, date, pick, check, notes) pass
			// false as a third argument. Slots 1 and 2 use the two-argument overload.
			editorFieldList.AddFieldToList(this.UserNumber3_Label, "UserNumber3", false);
			editorFieldList.AddFieldToList(this.UserNumber3, "UserNumber3", false);
			editorFieldList.AddFieldToList(this.UserNumber4_Label, "UserNumber4", false);
			editorFieldList.AddFieldToList(this.UserNumber4, "UserNumber4", false);
			editorFieldList.AddFieldToList(this.UserNumber5_Label, "UserNumber5", false);
			editorFieldList.AddFieldToList(this.UserNumber5, "UserNumber5", false);
			editorFieldList.AddFieldToList(this.UserText1_Label, "UserText1");
			editorFieldList.AddFieldToList(this.UserText1, "UserText1");
			editorFieldList.AddFieldToList(this.UserText2_Label, "UserText2");
			editorFieldList.AddFieldToList(this.UserText2, "UserText2");
			editorFieldList.AddFieldToList(this.UserText3_Label, "UserText3", false);
			editorFieldList.AddFieldToList(this.UserText3, "UserText3", false);
			editorFieldList.AddFieldToList(this.UserText4_Label, "UserText4", false);
			editorFieldList.AddFieldToList(this.UserText4, "UserText4", false);
			editorFieldList.AddFieldToList(this.UserText5_Label, "UserText5", false);
			editorFieldList.AddFieldToList(this.UserText5, "UserText5", false);
			editorFieldList.AddFieldToList(this.UserDate1_Label, "UserDate1");
			editorFieldList.AddFieldToList(this.UserDate1, "UserDate1");
			editorFieldList.AddFieldToList(this.UserDate2_Label, "UserDate2");
			editorFieldList.AddFieldToList(this.UserDate2, "UserDate2");
			editorFieldList.AddFieldToList(this.UserDate3_Label, "UserDate3", false);
			editorFieldList.AddFieldToList(this.UserDate3, "UserDate3", false);
			editorFieldList.AddFieldToList(this.UserDate4_Label, "UserDate4", false);
			editorFieldList.AddFieldToList(this.UserDate4, "UserDate4", false);
			editorFieldList.AddFieldToList(this.UserDate5_Label, "UserDate5", false);
			editorFieldList.AddFieldToList(this.UserDate5, "UserDate5", false);
			editorFieldList.AddFieldToList(this.UserPick1_Label, "UserPick1ID");
			editorFieldList.AddFieldToList(this.UserPick1, "UserPick1ID");
			editorFieldList.AddFieldToList(this.UserPick2_Label, "UserPick2ID");
			editorFieldList.AddFieldToList(this.UserPick2, "UserPick2ID");
			editorFieldList.AddFieldToList(this.UserPick3_Label, "UserPick3ID", false);
			editorFieldList.AddFieldToList(this.UserPick3, "UserPick3ID", false);
			editorFieldList.AddFieldToList(this.UserPick4_Label, "UserPick4ID", false);
			editorFieldList.AddFieldToList(this.UserPick4, "UserPick4ID", false);
			editorFieldList.AddFieldToList(this.UserPick5_Label, "UserPick5ID", false);
			editorFieldList.AddFieldToList(this.UserPick5, "UserPick5ID", false);
			editorFieldList.AddFieldToList(this.UserCheck1_Label, "UserCheck1");
			editorFieldList.AddFieldToList(this.UserCheck1, "UserCheck1");
			editorFieldList.AddFieldToList(this.UserCheck2_Label, "UserCheck2");
			editorFieldList.AddFieldToList(this.UserCheck2, "UserCheck2");
			editorFieldList.AddFieldToList(this.UserCheck3_Label, "UserCheck3", false);
			editorFieldList.AddFieldToList(this.UserCheck3, "UserCheck3", false);
			editorFieldList.AddFieldToList(this.UserCheck4_Label, "UserCheck4", false);
			editorFieldList.AddFieldToList(this.UserCheck4, "UserCheck4", false);
			editorFieldList.AddFieldToList(this.UserCheck5_Label, "UserCheck5", false);
			editorFieldList.AddFieldToList(this.UserCheck5, "UserCheck5", false);
			editorFieldList.AddFieldToList(this.UserNotes1_Label, "UserNotes1");
			editorFieldList.AddFieldToList(this.UserNotes1, "UserNotes1");
			editorFieldList.AddFieldToList(this.UserNotes2_Label, "UserNotes2");
			editorFieldList.AddFieldToList(this.UserNotes2, "UserNotes2");
			editorFieldList.AddFieldToList(this.UserNotes3_Label, "UserNotes3", false);
			editorFieldList.AddFieldToList(this.UserNotes3, "UserNotes3", false);
			editorFieldList.AddFieldToList(this.UserNotes4_Label, "UserNotes4", false);
			editorFieldList.AddFieldToList(this.UserNotes4, "UserNotes4", false);
			editorFieldList.AddFieldToList(this.UserNotes5_Label, "UserNotes5", false);
			editorFieldList.AddFieldToList(this.UserNotes5, "UserNotes5", false);
		}

		#endregion GenerateEditorFieldListFromForm()

		#region NewItem()

		/// <summary>
		/// Adding requires the AllowAddNew role flag; without it only an error dialog is shown and
		/// nothing else changes. Otherwise the current item is saved with a prompt. Save(true)
		/// alone decides DialogResult, so whether the form closes depends on that save.
		/// </summary>
		private void NewItem()
		{
			bool allowAddNew = Security.MembershipRole.GetFieldAsBool("AllowAddNew");
			if (!allowAddNew)
			{
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
			}
			else
			{
				this.Save();
				if (this.DialogResult == DialogResult.None)
					return;

				// Set only after Save returns, so any write above goes under the item's existing
				// ID.
				this.collectionItem.ID = -1;

				this.closeAction = CloseAction.New;
			}
		}

		#endregion NewItem()

		#region QueryRemove()

		/// <summary>
		/// Removal is gated by the AllowEdit flag, and there is no separate remove permission. This
		/// method does not delete anything: on Yes it records CloseAction.Remove and sets
		/// DialogResult OK so the form closes and the removal is left to whoever reads closeAction.
		/// On No, DialogResult None keeps the form open. When permission is missing, DialogResult
		/// is left as it was.
		/// </summary>
		private void QueryRemove()
		{
			bool allowEdit = Security.MembershipRole.GetFieldAsBool("AllowEdit");
			if (!allowEdit)
			{
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
			}
			else if (UI.ShowQueryDialog("Are you sure you want to remove this item?") == DialogResult.Yes)
			{
				this.closeAction = CloseAction.Remove;
				this.DialogResult = DialogResult.OK;
			}
			else
				this.DialogResult = DialogResult.None;
		}

		#endregion QueryRemove()

		#region Save()

		/// <summary>
		/// This overload always asks the user before writing and always ends with DialogResult OK
		/// unless validation or the save fails.
		/// </summary>
		private void Save()
		{
			this.Save(true);
		}

		/// <summary>
		/// Without AllowEdit nothing is written and the form is closed with OK. With it, the item
		/// is checked for changes and the user is asked when queryToSaveChanges is true; only then
		/// is the item validated and written. Validation failure shows the errors, sets
		/// DialogResult None and returns early. On that early return isModfied is not updated, and
		/// the finally block still clears the busy indicator.
		/// </summary>
		private void Save(bool queryToSaveChanges)
		{
			bool allowEdit = Security.MembershipRole.GetFieldAsBool("AllowEdit");
			if (!allowEdit)
				this.DialogResult = DialogResult.OK;
			else
			{
				// UpdateControls is called before HasItemDataChanged, so the change check runs
				// after it.
				this.UpdateControls();

				bool writeChanges = true;

				// IsModified is recomputed on every save instead of kept from earlier edits. An
				// unchanged item with no picture edits skips both the prompt and the write.
				this.collectionItem.IsModified = this.collectionItem.HasItemDataChanged();

				// Picture edits are tracked on the Pictures control, not in the item data, so they
				// force IsModified true even when HasItemDataChanged returns false.
				if (this.Pictures.IsModified) this.collectionItem.IsModified = true;

				if (!this.collectionItem.IsModified)
					writeChanges = false;
				else
				{
					// This is the only place the prompt appears. With queryToSaveChanges false,
					// any detected change is written without asking.
					if (queryToSaveChanges)
						if (UI.ShowQueryDialog("Do you want to save changes?") == DialogResult.No)
							writeChanges = false;
				}
				if (writeChanges)
				{
					try
					{
						UI.ShowBusy(true);

						StringList errorList = new StringList();
						// Only the fields in editorFieldList.DatabaseFields are passed for
						// validation, so a control left out of GenerateEditorFieldListFromForm is
						// not covered by this check.
						if (!this.collectionItem.Validate(ref errorList, this.editorFieldList.DatabaseFields))
						{
							UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errorList.Text);
							this.DialogResult = DialogResult.None;
							return;
						}
						// Pictures.IsModified is cleared only when collectionItem.Save returns
						// true. On false the errors are shown, the picture changes stay flagged
						// and the form stays open.
						if (this.collectionItem.Save(ref errorList))
							this.Pictures.IsModified = false;
						else
						{
							UI.ShowErrorDialog("Changes cannot be saved.\r\r" + errorList.Text);
							this.DialogResult = DialogResult.None;
							return;
						}
					}
					finally
					{
						UI.ShowBusy(false);
					}
				}

				// This holds writeChanges, meaning changes were found and the user agreed (or was
				// not asked). It does not hold the result of collectionItem.Save.
				this.isModfied = writeChanges;

				// The form closes when a prompt was shown for, or when closeAction is ReOpen. For
				// example, Save(false) with closeAction New ends with DialogResult None, and the
				// form stays open.
				if (queryToSaveChanges || (this.closeAction == CloseAction.ReOpen))
					this.DialogResult = DialogResult.OK;
				else
					this.DialogResult = DialogResult.None;
			}
		}
		#endregion Save()

		/// <summary>
		/// Copying is refused with an error once License reports the item limit is exceeded, before
		/// the user is even asked. After confirmation a BusyForm is shown while a new item form is
		/// built from a template. The template points at this item's ID and copies its artists,
		/// categories, documents and extras. The new form is shown modally and disposed; this form
		/// stays open throughout.
		/// </summary>
		private void CopyItem()
		{
			if (License.IsMaximumNoOfCollectionItemsExceeded())
			{
				UI.ShowErrorDialog("The maximum number of items has been reached for this edition of the software.");
				return;
			}
			// Confirm
			if (UI.ShowQueryDialog("Do you want to create a new item by copying this item?") == DialogResult.No)
				return;

			// Create busy & start
			BusyForm busyForm = new BusyForm();
			// The outer finally hides and disposes the BusyForm even if building or showing the
			// new form throws.
			try
			{
				busyForm.Show();
				busyForm.Message = "Creating copy...";

				// New 'template'
				CollectionItemCopyObject templateItem = new CollectionItemCopyObject();
				templateItem.TemplateItemID = ID;
				templateItem.ShouldCopyArtists = true;
				templateItem.ShouldCopyCategories = true;
				templateItem.ShouldCopyDocuments = true;
				templateItem.ShouldCopyExtras = true;

				CollectionItemFactory factory = new CollectionItemFactory();

				// The factory may return null; then no form is shown, IsModified is left unchanged
				// and only the inner finally's null check matters.
				CollectionItemForm itemForm = factory.GetFormForNewItem(this.mediaTypeOfItem, -1, false, -1, templateItem, false);
				try
				{
					if (itemForm != null)
					{
						itemForm.StartPosition = FormStartPosition.Manual;
						Rectangle rectangle = Screen.GetWorkingArea(this);
						// The centre comes from this form's size within the screen's working area,
						// and the new form is then offset 25 pixels right and down. For example, a
						// 1600×900 working area and an 800×600 form give 400 and 150, so the copy
						// opens at Left 425, Top 175.
						int xCenterPoint = rectangle.Left + rectangle.Width / 2 - this.Width / 2;
						int yCenterPoint = rectangle.Top + rectangle.Height / 2 - this.Height / 2;
						itemForm.Left = xCenterPoint + 25;
						itemForm.Top = yCenterPoint + 25;
						int itemFormID = itemForm.ID;
						itemForm.ShowDialog();
						// IsModified is set to true once the copy dialog closes, whatever that
						// dialog returned.
						this.collectionItem.IsModified = true;
					}
				}
				finally
				{
					// Runs whether or not ShowDialog threw, so the modal copy form is always
					// released; the null check covers the case where the factory returned no form.
					if (itemForm != null)
						itemForm.Dispose();
				}
			}
			finally
			{
				busyForm.Hide();
				busyForm.Dispose();
			}
		}

	}
}
