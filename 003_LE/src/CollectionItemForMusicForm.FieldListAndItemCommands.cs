/*
 * Builds the map from this music editor's controls to their tab pages and database column names,
 * then drives the new, remove and save actions on the item being edited.
 * GenerateEditorFieldListFromForm fills editorFieldList, and its DatabaseFields later feed
 * collectionItem.Validate inside Save, so the map must exist before any save. NewItem and
 * QueryRemove first read a flag from Security.MembershipRole, and Save reads one too. NewItem goes
 * through Save with a prompt before it resets the item's ID. Each action ends by setting
 * closeAction and/or the form's DialogResult, which decides whether the form closes and how.
 */
using DORBENIX;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	public partial class CollectionItemForMusicForm : CollectionItemForm
	{
		/// <summary>
		/// Registers every tab and field with editorFieldList. A caption label and its input are
		/// normally registered as a pair under the same column name. Some columns also carry extra
		/// controls: DiscNo has discInSeries_Label, SubItems has IsSubItem, IsSubItem_Label and
		/// ParentItem, and LoanSchemeID has Loans. Controls the designer lacks, such as group
		/// headings and dividers, are created here at runtime.
		/// </summary>
		private void GenerateEditorFieldListFromForm()
		{
			// Called ahead of every tab and field registration below.
			editorFieldList.CreateSchema();

			// All ten tab pages are registered before any field. They follow the same order as the
			// field groups that come next.
			editorFieldList.AddTabToList(this.Classification);
			editorFieldList.AddTabToList(this.Description);
			editorFieldList.AddTabToList(this.Publication);
			editorFieldList.AddTabToList(this.Valuation);
			editorFieldList.AddTabToList(this.Rating);
			editorFieldList.AddTabToList(this.Library);
			editorFieldList.AddTabToList(this.Document);
			editorFieldList.AddTabToList(this.Extra);
			editorFieldList.AddTabToList(this.Note);
			editorFieldList.AddTabToList(this.User);

			//Classification
			editorFieldList.AddFieldToList(this.Pictures, "Picture");
			// A caption label and its input share one column name, so both are tied to the same
			// database field.
			editorFieldList.AddFieldToList(this.Barcode_Label, "Barcode");
			editorFieldList.AddFieldToList(this.Barcode, "Barcode");
			editorFieldList.AddFieldToList(this.CatalogNo_Label, "CatalogNo");
			editorFieldList.AddFieldToList(this.CatalogNo, "CatalogNo");
			editorFieldList.AddFieldToList(this.FreeDbID_Label, "FreeDbID");
			editorFieldList.AddFieldToList(this.FreeDbID, "FreeDbID");
			// LCCN, and the third to fifth entry of each user-defined group, pass false as a third
			// argument where the rest use the two-argument form. A label and its input always pass
			// the same value.
			editorFieldList.AddFieldToList(this.LCCN_Label, "LCCN", false);
			editorFieldList.AddFieldToList(this.LCCN, "LCCN", false);
			editorFieldList.AddFieldToList(this.DiscNo_Label, "DiscNo");
			editorFieldList.AddFieldToList(this.DiscNo, "DiscNo");
			// This label has no input of its own and is registered under DiscNo, alongside the
			// DiscNo pair above.
			editorFieldList.AddFieldToList(this.discInSeries_Label, "DiscNo");
			editorFieldList.AddFieldToList(this.NameOfSeries_Label, "SeriesID");
			editorFieldList.AddFieldToList(this.NameOfSeries, "SeriesID");

			//Description
			editorFieldList.AddFieldToList(this.Summary_Label, "Summary");
			editorFieldList.AddFieldToList(this.Summary, "Summary");
			editorFieldList.AddFieldToList(this.Keywords_Label, "Keywords");
			editorFieldList.AddFieldToList(this.Keywords, "Keywords");
			// Artists and Categories are registered alone, with no caption label.
			editorFieldList.AddFieldToList(this.Artists, "Artists");
			editorFieldList.AddFieldToList(this.Categories, "Categories");
			editorFieldList.AddFieldToList(this.Dewey_Label, "Dewey");
			editorFieldList.AddFieldToList(this.Dewey, "Dewey");
			editorFieldList.AddFieldToList(this.LCC_Label, "LCC");
			editorFieldList.AddFieldToList(this.LCC, "LCC");
			editorFieldList.AddFieldToList(this.Format_Label, "FormatID");
			editorFieldList.AddFieldToList(this.Format, "FormatID");
			editorFieldList.AddFieldToList(this.Studio_Label, "StudioID");
			editorFieldList.AddFieldToList(this.Studio, "StudioID");
			editorFieldList.AddFieldToList(this.Venue_Label, "VenueID");
			editorFieldList.AddFieldToList(this.Venue, "VenueID");
			editorFieldList.AddFieldToList(this.Tour_Label, "TourID");
			editorFieldList.AddFieldToList(this.Tour, "TourID");
			// Dimensions_Label gets its own column name, Dimensions, while the three inputs under
			// it map to Height, Width and Depth. The control names HeightOfItem, WidthOfItem and
			// DepthOfItem differ from those columns.
			editorFieldList.AddFieldToList(this.Dimensions_Label, "Dimensions");
			editorFieldList.AddFieldToList(this.Height_Label, "Height");
			editorFieldList.AddFieldToList(this.HeightOfItem, "Height");
			editorFieldList.AddFieldToList(this.Width_Label, "Width");
			editorFieldList.AddFieldToList(this.WidthOfItem, "Width");
			editorFieldList.AddFieldToList(this.Depth_Label, "Depth");
			editorFieldList.AddFieldToList(this.DepthOfItem, "Depth");
			editorFieldList.AddFieldToList(this.AudioTracks, "AudioTracks");
			editorFieldList.AddFieldToList(this.IsBootleg_Label, "IsBootleg");
			editorFieldList.AddFieldToList(this.IsBootleg, "IsBootleg");
			editorFieldList.AddFieldToList(this.IsCompilation_Label, "IsCompilation");
			editorFieldList.AddFieldToList(this.IsCompilation, "IsCompilation");
			editorFieldList.AddFieldToList(this.IsDemo_Label, "IsDemo");
			editorFieldList.AddFieldToList(this.IsDemo, "IsDemo");
			editorFieldList.AddFieldToList(this.IsInstrumental_Label, "IsInstrumental");
			editorFieldList.AddFieldToList(this.IsInstrumental, "IsInstrumental");
			editorFieldList.AddFieldToList(this.IsLive_Label, "IsLive");
			editorFieldList.AddFieldToList(this.IsLive, "IsLive");
			editorFieldList.AddFieldToList(this.IsPromo_Label, "IsPromo");
			editorFieldList.AddFieldToList(this.IsPromo, "IsPromo");
			editorFieldList.AddFieldToList(this.IsSoundtrack_Label, "IsSoundtrack");
			editorFieldList.AddFieldToList(this.IsSoundtrack, "IsSoundtrack");
			editorFieldList.AddFieldToList(this.IsRemastered_Label, "IsRemastered");
			editorFieldList.AddFieldToList(this.IsRemastered, "IsRemastered");
			editorFieldList.AddFieldToList(this.IsCollectable_Label, "IsCollectable");
			editorFieldList.AddFieldToList(this.IsCollectable, "IsCollectable");
			editorFieldList.AddFieldToList(this.IsAutographed_Label, "IsAutographed");
			editorFieldList.AddFieldToList(this.IsAutographed, "IsAutographed");

			// Each group heading is made of two runtime controls on the same tab: a Label carrying
			// the heading text and a Divider with empty text. Both are added just before the
			// fields they head.
			editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Label,"ElectronicFileLabel","Electronic file", this.Description, SystemColors.Desktop, 364, 113, 0);
			editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Divider, "ElectronicFileDivider", string.Empty, this.Description, Color.Transparent, 482, 119, 177);
			// Here the column names differ from the control names: IsElectronicFile maps to
			// IsElectronic, and ElectronicFilename maps to NameOfElectronicFile.
			editorFieldList.AddFieldToList(this.IsElectronicFile_Label, "IsElectronic");
			editorFieldList.AddFieldToList(this.IsElectronicFile, "IsElectronic");
			editorFieldList.AddFieldToList(this.ElectronicFilename_Label, "NameOfElectronicFile");
			editorFieldList.AddFieldToList(this.ElectronicFilename, "NameOfElectronicFile");
			editorFieldList.AddFieldToList(this.FileFormat_Label, "FileFormatID");
			editorFieldList.AddFieldToList(this.FileFormat, "FileFormatID");
			editorFieldList.AddFieldToList(this.RunningTime_Label, "RunningTime");
			editorFieldList.AddFieldToList(this.RunningTime, "RunningTime");
			editorFieldList.AddFieldToList(this.CaseType_Label, "CaseTypeID");
			editorFieldList.AddFieldToList(this.CaseType, "CaseTypeID");
			editorFieldList.AddFieldToList(this.NoOfFiles_Label, "NoOfFiles");
			editorFieldList.AddFieldToList(this.NoOfFiles, "NoOfFiles");

			//Publication
			editorFieldList.AddFieldToList(this.Publisher_Label, "PublisherID");
			editorFieldList.AddFieldToList(this.Publisher, "PublisherID");
			editorFieldList.AddFieldToList(this.PublishedDate_Label, "DateOfPublication");
			editorFieldList.AddFieldToList(this.PublishedDate, "DateOfPublication");
			editorFieldList.AddFieldToList(this.CopyrightDate_Label, "DateOfCopyright");
			editorFieldList.AddFieldToList(this.CopyrightDate, "DateOfCopyright");
			editorFieldList.AddFieldToList(this.CountryOfPublication_Label, "CountryOfPublicationID");
			editorFieldList.AddFieldToList(this.CountryOfPublication, "CountryOfPublicationID");
			editorFieldList.AddFieldToList(this.Language_Label, "LanguageID");
			editorFieldList.AddFieldToList(this.Language, "LanguageID");
			editorFieldList.AddFieldToList(this.AgeRating_Label, "AgeRatingID");
			editorFieldList.AddFieldToList(this.AgeRating, "AgeRatingID");
			editorFieldList.AddFieldToList(this.IsFirstPressing_Label, "IsFirstPressing");
			editorFieldList.AddFieldToList(this.IsFirstPressing, "IsFirstPressing");
			editorFieldList.AddFieldToList(this.IsReissue_Label, "IsReissue");
			editorFieldList.AddFieldToList(this.IsReissue, "IsReissue");
			// The "Original" group on the Publication tab repeats the publication fields under
			// Original-prefixed column names. OriginalCopyrightDateLabel has no underscore, unlike
			// the other labels.
			editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Label, "OriginalLabel", "Original", this.Publication, SystemColors.Desktop, 366, 19, 0);
			editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Divider, "OriginalDivider", string.Empty, this.Publication, Color.Transparent, 423, 26, 240);
			editorFieldList.AddFieldToList(this.OriginalTitle_Label, "OriginalTitle");
			editorFieldList.AddFieldToList(this.OriginalTitle, "OriginalTitle");
			editorFieldList.AddFieldToList(this.OriginalSubTitle_Label, "OriginalSubTitle");
			editorFieldList.AddFieldToList(this.OriginalSubtitle, "OriginalSubTitle");
			editorFieldList.AddFieldToList(this.OriginalPublisher_Label, "OriginalPublisherID");
			editorFieldList.AddFieldToList(this.OriginalPublisher, "OriginalPublisherID");
			editorFieldList.AddFieldToList(this.OriginalPublishedDate_Label, "OriginalDateOfPublication");
			editorFieldList.AddFieldToList(this.OriginalPublishedDate, "OriginalDateOfPublication");
			editorFieldList.AddFieldToList(this.OriginalCopyrightDateLabel, "OriginalDateOfCopyright");
			editorFieldList.AddFieldToList(this.OriginalCopyrightDate, "OriginalDateOfCopyright");
			editorFieldList.AddFieldToList(this.OriginalCountryOfPublication_Label, "OriginalCountryOfPublicationID");
			editorFieldList.AddFieldToList(this.OriginalCountryOfPublication, "OriginalCountryOfPublicationID");
			editorFieldList.AddFieldToList(this.OriginalLanguage_Label, "OriginalLanguageID");
			editorFieldList.AddFieldToList(this.OriginalLanguage, "OriginalLanguageID");
			editorFieldList.AddFieldToList(this.OriginalNameOfSeries_Label, "OriginalSeriesID");
			editorFieldList.AddFieldToList(this.OriginalNameOfSeries, "OriginalSeriesID");

			//Valuation
			editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Label, "PurchaseLabel", "Purchase", this.Valuation, SystemColors.Desktop, 16, 19, 0);
			editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Divider, "PurchaseDivider", string.Empty, this.Valuation, Color.Transparent, 80, 26, 182);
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
			editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Label, "InsuranceLabel", "Insurance", this.Valuation, SystemColors.Desktop, 16, 234, 0);
			editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Divider, "InsuranceDivider", string.Empty, this.Valuation, Color.Transparent, 85, 241, 237);
			editorFieldList.AddFieldToList(this.CurrentValue_Label, "CurrentValue");
			editorFieldList.AddFieldToList(this.CurrentValue, "CurrentValue");
			editorFieldList.AddFieldToList(this.Appraiser_Label, "AppraiserID");
			editorFieldList.AddFieldToList(this.Appraiser, "AppraiserID");
			editorFieldList.AddFieldToList(this.Insurer_Label, "InsurerID");
			editorFieldList.AddFieldToList(this.Insurer, "InsurerID");
			editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Label, "SaleLabel", "Sale", this.Valuation, SystemColors.Desktop, 373, 19, 0);
			editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Divider, "SaleDivider", string.Empty, this.Valuation, Color.Transparent, 411, 26, 245);
			editorFieldList.AddFieldToList(this.IsForSale_Label, "IsForSale");
			editorFieldList.AddFieldToList(this.IsForSale, "IsForSale");
			editorFieldList.AddFieldToList(this.SaleDate_Label, "DateOfSale");
			editorFieldList.AddFieldToList(this.SaleDate, "DateOfSale");
			editorFieldList.AddFieldToList(this.SellingPrice_Label, "SellingPrice");
			editorFieldList.AddFieldToList(this.SellingPrice, "SellingPrice");
			editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Label, "ConditionLabel", "Condition", this.Valuation, SystemColors.Desktop, 373, 141, 0);
			editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Divider, "ConditionDivider", string.Empty, this.Valuation, Color.Transparent, 440, 149, 218);
			editorFieldList.AddFieldToList(this.GeneralCondition_Label, "ConditionID");
			// The input named Condition is paired with GeneralCondition_Label under ConditionID.
			editorFieldList.AddFieldToList(this.Condition, "ConditionID");
			editorFieldList.AddFieldToList(this.CoverCondition_Label, "CoverConditionID");
			editorFieldList.AddFieldToList(this.CoverCondition, "CoverConditionID");
			editorFieldList.AddFieldToList(this.Storage_Label, "StorageID");
			editorFieldList.AddFieldToList(this.Storage, "StorageID");

			//Rating
			editorFieldList.AddFieldToList(this.SubItems, "SubItems");
			editorFieldList.AddFieldToList(this.IsSubItem_Label, "SubItems");
			editorFieldList.AddFieldToList(this.IsSubItem, "SubItems");
			editorFieldList.AddFieldToList(this.ParentItem, "SubItems");
			editorFieldList.AddFieldToList(this.Contents, "Contents");
			editorFieldList.AddFieldToList(this.Rating_Label, "Rating");
			// The Ratings control maps to the singular Rating column, the same column as
			// Rating_Label.
			editorFieldList.AddFieldToList(this.Ratings, "Rating");
			editorFieldList.AddFieldToList(this.IsRead_Label, "IsRead");
			editorFieldList.AddFieldToList(this.IsRead, "IsRead");
			editorFieldList.AddFieldToList(this.ListenedTo_Label, "ListenedTo");
			editorFieldList.AddFieldToList(this.ListenedTo, "ListenedTo");
			editorFieldList.AddFieldToList(this.LastRead_Label, "DateLastRead");
			editorFieldList.AddFieldToList(this.LastReadDate, "DateLastRead");
			editorFieldList.AddFieldToList(this.Awards, "Awards");
			editorFieldList.AddFieldToList(this.PersonalReview_Label, "Review");
			editorFieldList.AddFieldToList(this.PersonalReview, "Review");
			// The Reviews control maps to OtherReviews, while PersonalReview maps to Review.
			editorFieldList.AddFieldToList(this.Reviews, "OtherReviews");

			//Library
			editorFieldList.AddFieldToList(this.Collection_Label, "CollectionID");
			editorFieldList.AddFieldToList(this.Collection, "CollectionID");
			editorFieldList.AddFieldToList(this.ItemLocation_Label, "LocationID");
			editorFieldList.AddFieldToList(this.ItemLocation, "LocationID");
			editorFieldList.AddFieldToList(this.LoanScheme_Label, "LoanSchemeID");
			editorFieldList.AddFieldToList(this.LoanScheme, "LoanSchemeID");
			editorFieldList.AddFieldToList(this.Copies_Label, "Copies");
			editorFieldList.AddFieldToList(this.Copies, "Copies");
			// Loans has no column of its own and is registered under LoanSchemeID, next to the
			// LoanScheme pair.
			editorFieldList.AddFieldToList(this.Loans, "LoanSchemeID");

			//Documents
			editorFieldList.AddFieldToList(this.Documents, "Documents");

			//Extras
			editorFieldList.AddFieldToList(this.Extras, "Extras");

			//Notes
			editorFieldList.AddFieldToList(this.Notes, "Notes");

			//User
			editorFieldList.AddFieldToList(this.UserNumber1_Label, "UserNumber1");
			editorFieldList.AddFieldToList(this.UserNumber1, "UserNumber1");
			editorFieldList.AddFieldToList(this.UserNumber2_Label, "UserNumber2");
			editorFieldList.AddFieldToList(this.UserNumber2, "UserNumber2");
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

		/// <summary>
		/// Starts a new item. The current item is saved first, then collectionItem is left with ID
		/// -1 and the close action marked New. This method checks AllowAddNew, but Save checks
		/// AllowEdit. With AllowAddNew but not AllowEdit, Save skips saving and sets DialogResult
		/// to OK, and the ID reset still follows.
		/// </summary>
		private void NewItem()
		{
			bool allowAddNew = Security.MembershipRole.GetFieldAsBool("AllowAddNew");
			if (!allowAddNew)
			{
				// Denial shows a message and returns without changing closeAction or DialogResult.
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
				return;
			}
			// The parameterless Save prompts before saving a modified item. If the user answers
			// No, nothing is saved, but the lines below still run.
			this.Save();
			if (this.DialogResult == DialogResult.None) return;
			// Runs after Save, so any save above applied to the item under its existing ID.
			collectionItem.ID = -1;
			this.closeAction=CollectionItemForm.CloseAction.New;
		}

		/// <summary>
		/// Asks for confirmation to remove the item. The permission tested is AllowEdit; no
		/// separate remove flag is read.
		/// </summary>
		private void QueryRemove()
		{
			bool allowEdit = Security.MembershipRole.GetFieldAsBool("AllowEdit");
			if (!allowEdit)
			{
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
				return;
			}

			// Yes sets the Remove close action together with DialogResult.OK. Any other answer
			// sets DialogResult.None, which keeps a modal form open, and leaves closeAction
			// untouched.
			if (UI.ShowQueryDialog("Are you sure you want to remove this item?") == DialogResult.Yes)
			{
				this.closeAction = CollectionItemForm.CloseAction.Remove;
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				this.DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// Shorthand for a save that prompts the user.
		/// </summary>
		private void Save()
		{
			Save(true);
		}

		/// <summary>
		/// Saves the item if it has changed. When queryToSaveChanges is true, the user is asked
		/// first and the form is then closed with OK. When it is false, the save happens without
		/// asking and the form stays open with DialogResult.None. Validation failure always keeps
		/// the form open.
		/// </summary>
		private void Save(bool queryToSaveChanges)
		{
			// Without AllowEdit the form is closed with OK and no message. No change check or save
			// is attempted.
			bool allowEdit = Security.MembershipRole.GetFieldAsBool("AllowEdit");
			if (!allowEdit)
			{
				this.DialogResult = DialogResult.OK;
				return;
			}

			// Runs before HasItemDataChanged is read below, so the change check sees the state
			// after this call.
			UpdateControls();

			bool saveChanges = true;
			this.collectionItem.IsModified = this.collectionItem.HasItemDataChanged();
			if (Pictures.IsModified)this.collectionItem.IsModified = true;
			if (!this.collectionItem.IsModified)
			{
				saveChanges = false;
			}
			else
			{
				// The prompt appears only when both the item is modified and the caller asked for
				// a prompt. Answering No skips the save, but DialogResult is still set below.
				if (queryToSaveChanges)
				{
					if (UI.ShowQueryDialog("Do you want to save changes?") == DialogResult.No)
					{
						saveChanges = false;
					}
				}
			}

			if (saveChanges)
			{
				try
				{
					// The finally block turns the busy indicator off on every exit from this try.
					// That includes the early return after a failed validation and any exception
					// thrown by Validate or Save.
					UI.ShowBusy(true);
					StringList notValidatedList = new StringList();
					// Validation uses editorFieldList.DatabaseFields, so
					// GenerateEditorFieldListFromForm must have filled the list first. Messages
					// come back through notValidatedList, and its Text is appended to the error
					// text.
					if (!this.collectionItem.Validate(ref notValidatedList, this.editorFieldList.DatabaseFields))
					{
						UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + notValidatedList.Text);
						// DialogResult.None keeps the form open so the user can correct the
						// fields. The return skips the isModfied and DialogResult assignments at
						// the end, while the finally block still runs.
						this.DialogResult = DialogResult.None;
						return;
					}

					// The same notValidatedList is passed to the item's Save. Pictures.IsModified
					// is cleared only when Save returns true. On false, the picture change stays
					// flagged for a later attempt, a message is shown and the form stays open.
					if (this.collectionItem.Save(ref notValidatedList))
					{
						this.Pictures.IsModified = false;
					}
					else
					{
						UI.ShowErrorDialog("Changes could not be saved.\r\r" + notValidatedList.Text);
						this.DialogResult = DialogResult.None;
						return;
					}
				}
				finally
				{
					UI.ShowBusy(false);
				}
			}

			// isModfied records whether a save was attempted, not whether it succeeded.
			// A failed collectionItem.Save returns early above.
			this.isModfied = saveChanges;

			// With the prompt the form closes with OK unless the save failed. Without it, for
			// example after a silent save, DialogResult.None leaves the form open.
			if (queryToSaveChanges)
			{
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				this.DialogResult = DialogResult.None;
			}
		}
	}
}
