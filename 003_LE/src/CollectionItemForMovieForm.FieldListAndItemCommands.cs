/*
 * Ties each control of a movie editing window to the stored column it shows, then carries out the
 * window's new, remove, save and copy commands. GenerateEditorFieldListFromForm fills
 * editorFieldList with tabs and controls, and Save later passes that list's DatabaseFields to
 * validation. The commands share collectionItem, closeAction and the form's DialogResult. NewItem
 * and QueryRemove set closeAction and let a DialogResult of OK close the window. Save decides from
 * the item's change state and the user's answer whether to write the item and whether to close.
 * Each command first checks a membership permission or the license limit and stops with a message
 * if the check fails.
 */
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;

namespace LE
{
    /// <summary>
    /// Provides the user interface for a CollectionItem object identified as a "Movie." The selected controls are
    /// presented together with the fields in the interface for editing.
    /// </summary>
    public partial class CollectionItemForMovieForm : CollectionItemForm
    {
        // ********************* PRIVATE METHODS ********************* //

        /// <summary> 
        /// Create a maping to tie-in user-interface controls with their associated database fields (via a schema)
        /// </summary>
        private void GenerateEditorFieldListFromForm()
        {
            // The schema is created first, before any tab or control is registered; every
            // AddTabToList and AddFieldToList call below adds to it.
            editorFieldList.CreateSchema();
            // All ten tab pages are registered before any control, in the order the tabs are
            // listed here.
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

            // The picture control is registered outside the per-tab blocks and is tied to the
            // "Picture" column; Save also reads its own IsModified flag.
            editorFieldList.AddFieldToList(this.Pictures, "Picture");

            // Classification tab
            editorFieldList.AddFieldToList(this.Barcode_Label, "Barcode");
            // Each caption label is registered under the same column name as the control it
            // captions, so both end up under that one column.
            editorFieldList.AddFieldToList(this.Barcode, "Barcode");
            editorFieldList.AddFieldToList(this.CatalogNo_Label, "CatalogNo");
            editorFieldList.AddFieldToList(this.CatalogNo, "CatalogNo");
            editorFieldList.AddFieldToList(this.IMDbID_Label, "IMDbID");
            editorFieldList.AddFieldToList(this.IMDbID, "IMDbID");
            // LCCN and its label pass false as a third argument, which the other Classification
            // entries leave out; the same pattern marks slots 3 to 5 on the User tab.
            editorFieldList.AddFieldToList(this.LCCN_Label, "LCCN", false);
            editorFieldList.AddFieldToList(this.LCCN, "LCCN", false);
            editorFieldList.AddFieldToList(this.DiscNo_Label, "DiscNo");
            editorFieldList.AddFieldToList(this.DiscNo, "DiscNo");
            // This label has no control of its own and is attached to "DiscNo", so it joins DiscNo
            // and DiscNo_Label under one column.
            editorFieldList.AddFieldToList(this.discInSeries_Label, "DiscNo");
            editorFieldList.AddFieldToList(this.NameOfSeries_Label, "SeriesID");
            editorFieldList.AddFieldToList(this.NameOfSeries, "SeriesID");
            editorFieldList.AddFieldToList(this.Summary_Label, "Summary");
            editorFieldList.AddFieldToList(this.Summary, "Summary");
            editorFieldList.AddFieldToList(this.Keywords_Label, "Keywords");
            editorFieldList.AddFieldToList(this.Keywords, "Keywords");
            // Artists and Categories are registered without a caption label, unlike the plain
            // value fields around them.
            editorFieldList.AddFieldToList(this.Artists, "Artists");
            editorFieldList.AddFieldToList(this.Categories, "Categories");
            editorFieldList.AddFieldToList(this.Dewey_Label, "Dewey");
            editorFieldList.AddFieldToList(this.Dewey, "Dewey");
            editorFieldList.AddFieldToList(this.LCC_Label, "LCC");
            editorFieldList.AddFieldToList(this.LCC, "LCC");

            // Description tab
            editorFieldList.AddFieldToList(this.Format_Label, "FormatID");
            editorFieldList.AddFieldToList(this.Format, "FormatID");
            editorFieldList.AddFieldToList(this.VideoStandard_Label, "VideoStandardID");
            editorFieldList.AddFieldToList(this.VideoStandard, "VideoStandardID");
            editorFieldList.AddFieldToList(this.Color_Label, "VideoColorFormatID");
            editorFieldList.AddFieldToList(this.Color, "VideoColorFormatID");
            editorFieldList.AddFieldToList(this.AspectRatio_Label, "VideoAspectRatioID");
            editorFieldList.AddFieldToList(this.AspectRatio, "VideoAspectRatioID");
            editorFieldList.AddFieldToList(this.DiscLayers_Label, "DiscLayerFormatID");
            editorFieldList.AddFieldToList(this.DiscLayers, "DiscLayerFormatID");
            // Dimensions_Label goes under its own "Dimensions" name, while the three size controls
            // go under the separate Height, Width and Depth columns.
            editorFieldList.AddFieldToList(this.Dimensions_Label, "Dimensions");
            editorFieldList.AddFieldToList(this.Height_Label, "Height");
            editorFieldList.AddFieldToList(this.HeightOfItem, "Height");
            editorFieldList.AddFieldToList(this.Width_Label, "Width");
            editorFieldList.AddFieldToList(this.WidthOfItem, "Width");
            editorFieldList.AddFieldToList(this.Depth_Label, "Depth");
            editorFieldList.AddFieldToList(this.DepthOfItem, "Depth");
            editorFieldList.AddFieldToList(this.AudioTracks, "AudioTracks");
            editorFieldList.AddFieldToList(this.IsDirectorsCut_Label, "IsDirectorsCut");
            editorFieldList.AddFieldToList(this.IsDirectorsCut, "IsDirectorsCut");
            editorFieldList.AddFieldToList(this.IsSpecialEdition_Label, "IsSpecialEdition");
            editorFieldList.AddFieldToList(this.IsSpecialEdition, "IsSpecialEdition");
            editorFieldList.AddFieldToList(this.IsCollectable_Label, "IsCollectable");
            editorFieldList.AddFieldToList(this.IsCollectable, "IsCollectable");
            editorFieldList.AddFieldToList(this.IsAutographed_Label, "IsAutographed");
            editorFieldList.AddFieldToList(this.IsAutographed, "IsAutographed");
            // This caption is built here rather than taken from a designer field; it gets a name,
            // its text "Electronic file", the Description tab as its parent and a colour, and the
            // three numbers are passed through as given.
            editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Label, "ElectronicFileLabel", "Electronic file",
                this.Description, System.Drawing.SystemColors.Desktop, 364, 143, 0);
            // A divider is created the same way with empty text and a transparent colour; the
            // label and divider pairs below follow the same pattern with their own names and
            // numbers.
            editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Divider, "ElectronicFileDivider", string.Empty, this.Description,
                System.Drawing.Color.Transparent, 482, 149, 177);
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

            // Publication tab
            editorFieldList.AddFieldToList(this.Publisher_Label, "PublisherID");
            editorFieldList.AddFieldToList(this.Publisher, "PublisherID");
            editorFieldList.AddFieldToList(this.PublishedDate_Label, "DateOfPublication");
            editorFieldList.AddFieldToList(this.PublishedDate, "DateOfPublication");
            editorFieldList.AddFieldToList(this.CopyrightDate_Label, "DateOfCopyright");
            editorFieldList.AddFieldToList(this.CopyrightDate, "DateOfCopyright");
            editorFieldList.AddFieldToList(this.CountryOfPublication_Label, "CountryOfPublicationID");
            editorFieldList.AddFieldToList(this.CountryOfPublication, "CountryOfPublicationID");
            editorFieldList.AddFieldToList(this.Region_Label, "RegionID");
            editorFieldList.AddFieldToList(this.Region, "RegionID");
            editorFieldList.AddFieldToList(this.Language_Label, "LanguageID");
            editorFieldList.AddFieldToList(this.Language, "LanguageID");
            editorFieldList.AddFieldToList(this.SubTitles, "SubTitles");
            editorFieldList.AddFieldToList(this.AgeRating_Label, "AgeRatingID");
            editorFieldList.AddFieldToList(this.AgeRating, "AgeRatingID");
            // The "Original" caption and divider are placed on the Publication tab above the
            // Original* fields that follow.
            editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Label, "OriginalLabel", "Original", this.Publication,
                System.Drawing.SystemColors.Desktop, 366, 19, 0);
            editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Divider, "OriginalDivider", string.Empty, this.Publication,
                System.Drawing.Color.Transparent, 423, 26, 240);
            editorFieldList.AddFieldToList(this.OriginalTitle_Label, "OriginalTitle");
            editorFieldList.AddFieldToList(this.OriginalTitle, "OriginalTitle");
            editorFieldList.AddFieldToList(this.OriginalSubTitle_Label, "OriginalSubTitle");
            // The control is OriginalSubtitle while the column is "OriginalSubTitle"; the column
            // string is what matters, so its spelling must match the stored column exactly.
            editorFieldList.AddFieldToList(this.OriginalSubtitle, "OriginalSubTitle");
            editorFieldList.AddFieldToList(this.OriginalPublisher_Label, "OriginalPublisherID");
            editorFieldList.AddFieldToList(this.OriginalPublisher, "OriginalPublisherID");
            editorFieldList.AddFieldToList(this.OriginalPublishedDate_Label, "OriginalDateOfPublication");
            editorFieldList.AddFieldToList(this.OriginalPublishedDate, "OriginalDateOfPublication");
            // This label's name has no underscore, unlike the other caption labels, so it must be
            // referred to exactly as spelled here.
            editorFieldList.AddFieldToList(this.OriginalCopyrightDateLabel, "OriginalDateOfCopyright");
            editorFieldList.AddFieldToList(this.OriginalCopyrightDate, "OriginalDateOfCopyright");
            editorFieldList.AddFieldToList(this.OriginalCountryOfPublication_Label, "OriginalCountryOfPublicationID");
            editorFieldList.AddFieldToList(this.OriginalCountryOfPublication, "OriginalCountryOfPublicationID");
            editorFieldList.AddFieldToList(this.OriginalLanguage_Label, "OriginalLanguageID");
            editorFieldList.AddFieldToList(this.OriginalLanguage, "OriginalLanguageID");
            editorFieldList.AddFieldToList(this.OriginalNameOfSeries_Label, "OriginalSeriesID");
            editorFieldList.AddFieldToList(this.OriginalNameOfSeries, "OriginalSeriesID");

            // Valuation tab
            editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Label, "PurchaseLabel", "Purchase", this.Valuation,
                System.Drawing.SystemColors.Desktop, 16, 19, 0);
            // The Valuation tab gets four created caption and divider pairs: Purchase, Insurance,
            // Sale and Condition. Each pair comes just before the group of fields it heads.
            editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Divider, "PurchaseDivider", string.Empty, this.Valuation,
                System.Drawing.Color.Transparent, 80, 26, 182);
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
            editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Label, "InsuranceLabel", "Insurance", this.Valuation,
                System.Drawing.SystemColors.Desktop, 16, 234, 0);
            editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Divider, "InsuranceDivider", string.Empty, this.Valuation,
                System.Drawing.Color.Transparent, 85, 241, 237);
            editorFieldList.AddFieldToList(this.CurrentValue_Label, "CurrentValue");
            editorFieldList.AddFieldToList(this.CurrentValue, "CurrentValue");
            editorFieldList.AddFieldToList(this.Appraiser_Label, "AppraiserID");
            editorFieldList.AddFieldToList(this.Appraiser, "AppraiserID");
            editorFieldList.AddFieldToList(this.Insurer_Label, "InsurerID");
            editorFieldList.AddFieldToList(this.Insurer, "InsurerID");
            editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Label, "SaleLabel", "Sale", this.Valuation,
                System.Drawing.SystemColors.Desktop, 373, 19, 0);
            editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Divider, "SaleDivider", string.Empty, this.Valuation,
                System.Drawing.Color.Transparent, 411, 26, 245);
            // The sale fields form their own group here, under the created "Sale" caption and
            // divider.
            editorFieldList.AddFieldToList(this.IsForSale_Label, "IsForSale");
            editorFieldList.AddFieldToList(this.IsForSale, "IsForSale");
            editorFieldList.AddFieldToList(this.SaleDate_Label, "DateOfSale");
            editorFieldList.AddFieldToList(this.SaleDate, "DateOfSale");
            editorFieldList.AddFieldToList(this.SellingPrice_Label, "SellingPrice");
            editorFieldList.AddFieldToList(this.SellingPrice, "SellingPrice");
            editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Label, "ConditionLabel", "Condition", this.Valuation,
                System.Drawing.SystemColors.Desktop, 373, 141, 0);
            editorFieldList.CreateAndAddFieldToList(Constants.ControlTypes.Divider, "ConditionDivider", string.Empty, this.Valuation,
                System.Drawing.Color.Transparent, 440, 149, 218);
            editorFieldList.AddFieldToList(this.GeneralCondition_Label, "ConditionID");
            // The general condition control is named Condition while its label is
            // GeneralCondition_Label; both are tied to "ConditionID".
            editorFieldList.AddFieldToList(this.Condition, "ConditionID");
            editorFieldList.AddFieldToList(this.CoverCondition_Label, "CoverConditionID");
            editorFieldList.AddFieldToList(this.CoverCondition, "CoverConditionID");
            editorFieldList.AddFieldToList(this.Storage_Label, "StorageID");
            editorFieldList.AddFieldToList(this.Storage, "StorageID");

            // Rating tab
            editorFieldList.AddFieldToList(this.SubItems, "SubItems");
            // The sub-item grid, the IsSubItem check box and its label, and ParentItem are all
            // tied to the single "SubItems" column.
            editorFieldList.AddFieldToList(this.IsSubItem_Label, "SubItems");
            editorFieldList.AddFieldToList(this.IsSubItem, "SubItems");
            editorFieldList.AddFieldToList(this.ParentItem, "SubItems");
            editorFieldList.AddFieldToList(this.Contents, "Contents");
            editorFieldList.AddFieldToList(this.Characters, "Characters");
            editorFieldList.AddFieldToList(this.Rating_Label, "Rating");
            // The control is Ratings and the column is "Rating"; the string passed here names the
            // column, not the control.
            editorFieldList.AddFieldToList(this.Ratings, "Rating");
            editorFieldList.AddFieldToList(this.IsRead_Label, "IsRead");
            editorFieldList.AddFieldToList(this.IsRead, "IsRead");
            editorFieldList.AddFieldToList(this.WatchedTo_Label, "WatchedTo");
            editorFieldList.AddFieldToList(this.WatchedTo, "WatchedTo");
            editorFieldList.AddFieldToList(this.LastRead_Label, "DateLastRead");
            // The last-read date is tied to "DateLastRead", and "WatchedTo" above is a separate
            // column.
            editorFieldList.AddFieldToList(this.LastReadDate, "DateLastRead");
            editorFieldList.AddFieldToList(this.IMDbRating_Label, "IMDbRating");
            editorFieldList.AddFieldToList(this.IMDbRating, "IMDbRating");
            editorFieldList.AddFieldToList(this.Awards, "Awards");
            editorFieldList.AddFieldToList(this.PersonalReview_Label, "Review");
            editorFieldList.AddFieldToList(this.PersonalReview, "Review");
            // The personal review is tied to "Review", while the Reviews control is tied to a
            // separate "OtherReviews" column.
            editorFieldList.AddFieldToList(this.Reviews, "OtherReviews");

            // Library tab
            editorFieldList.AddFieldToList(this.Collection_Label, "CollectionID");
            editorFieldList.AddFieldToList(this.Collection, "CollectionID");
            editorFieldList.AddFieldToList(this.ItemLocation_Label, "LocationID");
            editorFieldList.AddFieldToList(this.ItemLocation, "LocationID");
            editorFieldList.AddFieldToList(this.LoanScheme_Label, "LoanSchemeID");
            editorFieldList.AddFieldToList(this.LoanScheme, "LoanSchemeID");
            editorFieldList.AddFieldToList(this.Copies_Label, "Copies");
            editorFieldList.AddFieldToList(this.Copies, "Copies");
            // The Loans control has no column of its own; it is tied to "LoanSchemeID" alongside
            // LoanScheme and its label.
            editorFieldList.AddFieldToList(this.Loans, "LoanSchemeID");

            // Documents, Extras, Notes tabs
            editorFieldList.AddFieldToList(this.Documents, "Documents");
            // The Documents, Extras and Notes controls each fill their own tab and are registered
            // without caption labels.
            editorFieldList.AddFieldToList(this.Extras, "Extras");
            editorFieldList.AddFieldToList(this.Notes, "Notes");

            // User tab
            editorFieldList.AddFieldToList(this.UserNumber1_Label, "UserNumber1");
            editorFieldList.AddFieldToList(this.UserNumber1, "UserNumber1");
            editorFieldList.AddFieldToList(this.UserNumber2_Label, "UserNumber2");
            editorFieldList.AddFieldToList(this.UserNumber2, "UserNumber2");
            // Of each five-slot user field group, slots 1 and 2 use the two-argument form, and
            // slots 3 to 5, label and control alike, pass false.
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
        /// Closes the form and opens a new CollectionItemForm to allow for the insertion of a new item.
        /// </summary>
        private void NewItem()
        {
            // Starting a new item needs the AllowAddNew membership right; without it the user sees
            // an error and the form is left as it is.
            bool AllowAddNew = Security.MembershipRole.GetFieldAsBool("AllowAddNew");
            if (!AllowAddNew)
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
                return;
            }
            // The current item is saved, with the usual confirmation prompt, before its ID is
            // changed, so any pending edits are written under the existing record.
            Save();
            if (this.DialogResult == System.Windows.Forms.DialogResult.None) return;
            // The ID is set to -1, the same value CopyItem passes to GetFormForNewItem when it
            // asks for a form for a new item.
            collectionItem.ID = -1;
            // The close action tells the caller to open a new item once this form has closed.
            closeAction = CollectionItemForm.CloseAction.New;
        }

        /// <summary>
        /// Asks user to confirm removal and then closes the form and passes back to the caller object the 
        /// necesessary information to perform the removal.
        /// </summary>
        private void QueryRemove()
        {
            // Removal is gated on the AllowEdit right; there is no separate removal permission in
            // this check.
            bool AllowEdit = Security.MembershipRole.GetFieldAsBool("AllowEdit");
            if (!AllowEdit)
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
                return;
            }
            // Only a Yes answer leads to removal; any other answer leaves the form open.
            if (UI.ShowQueryDialog("Are you sure you want to remove this item?") ==
                System.Windows.Forms.DialogResult.Yes)
            {
                // The form does not delete anything itself; it records Remove as the close action,
                // and the OK result closes the dialog so the caller can act on it.
                closeAction = CollectionItemForm.CloseAction.Remove;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
                this.DialogResult = System.Windows.Forms.DialogResult.None;
        }

        /// <summary>
        /// Saves all changes made in the form to the database; if changes were successfully saved
        /// then the form is closed with a DialogResult of OK; otherwise the form remains open
        /// and no result is returned
        /// </summary>
        private void Save()
        {
            // The parameterless overload always asks the user to confirm, and on any path that
            // reaches the end it sets DialogResult to OK, which closes the form.
            Save(true);
        }

        /// <summary>
        /// Saves all changes to the database; if queryToSaveChanges = true, then the user is asked
        /// to confirm changes before saving (the form is closed if changes are saved)
        /// </summary>
        /// <param name="queryToSaveChanges">True or False depending on whether user should
        /// be asked to confirm saving changes</param>
        private void Save(bool queryToSaveChanges)
        {
            // Without AllowEdit, nothing is checked or written; the result is set to OK so the
            // form simply closes, and any edits are dropped.
            bool AllowEdit = Security.MembershipRole.GetFieldAsBool("AllowEdit");
            if (!AllowEdit)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }
            // The control values are pushed into the item first, so the change check below
            // compares the item against what is on screen.
            this.UpdateControls();
            bool saveChanges = true;

            // The modified flag is recalculated from the item data on every call, not carried over
            // from an earlier call.
            collectionItem.IsModified = collectionItem.HasItemDataChanged();
            // Picture changes are tracked by the picture control, not by the item data, so a
            // picture-only edit still counts as a change here.
            if (Pictures.IsModified) collectionItem.IsModified = true;

            // if no changes have been made, then there is nothing to save
            if (collectionItem.IsModified == false)
                saveChanges = false;
            else
            {
                // The user is asked only when there is something to save; with queryToSaveChanges
                // false, changes are saved without a prompt.
                if (queryToSaveChanges)
                {
                    // check to see if user wishes to save changes
                    if (UI.ShowQueryDialog("Do you want to save changes?")
                        == System.Windows.Forms.DialogResult.No)
                        saveChanges = false;
                }
            }

            // saveChanges is true only when the item or its pictures changed and the user did not
            // answer No.
            if (saveChanges)
            // perform any database actions here...
            {
                try
                {
                    // The busy indicator is turned on here, and the finally block turns it off
                    // again, even when validation fails and the method returns early.
                    UI.ShowBusy(true);
                    StringList ErrorStrings = new StringList();
                    // Validation runs against the columns registered by
                    // GenerateEditorFieldListFromForm, and any messages are collected in
                    // ErrorStrings.
                    if (collectionItem.Validate(ref ErrorStrings, editorFieldList.DatabaseFields) == false)
                    {
                        UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + ErrorStrings.Text);
                        // When validation fails, the result is set to None so the form stays open
                        // for corrections; the return also skips the isModfied and DialogResult
                        // updates below.
                        DialogResult = System.Windows.Forms.DialogResult.None;
                        return;
                    }
                    // The picture flag is cleared only when the item's Save returns true, so a
                    // failed write leaves the picture change still marked as pending.
                    if (collectionItem.Save(ref ErrorStrings)) Pictures.IsModified = false;
                    else
                    {
                        UI.ShowErrorDialog("Changes could not be saved.\r\r" + ErrorStrings.Text);
                        DialogResult = System.Windows.Forms.DialogResult.None;
                        return;
                    }
                }
                finally
                {
                    UI.ShowBusy(false);
                }
            }
            // This records whether a save was attempted. It is false both when nothing changed and
            // when the user declined.
            isModfied = saveChanges;

            // With confirmation on, the result is OK on both the saved and the declined path, so
            // the form closes. With confirmation off, the form stays open after saving.
            if (queryToSaveChanges)
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            else
                this.DialogResult = System.Windows.Forms.DialogResult.None;

        }

        /// <summary>
        /// Creates a copy of this item by opening another version of this form (but selected
        /// as a new collection item setup with the same metadata as this one)
        /// </summary>
        private void CopyItem()
        {
            // Copying is refused once the license's item limit is reached, before the user is
            // asked anything.
            if (License.IsMaximumNoOfCollectionItemsExceeded())
            {
                UI.ShowErrorDialog("The maximum number of items has been reached for this edition of the software.");
                return;
            }

            // check to see if the user wishes to go ahead...
            if (UI.ShowQueryDialog("Do you want to create a new item by copying this item?")
                        == DialogResult.No) return;

            // The busy form is shown while the copy is prepared, and the finally block always
            // hides and disposes it, even if creating the new form throws.
            BusyForm f = new BusyForm();
            try
            {
                f.Show();
                f.Message = "Creating copy...";
                // The copy object names this form's item as the template for the new one.
                CollectionItemCopyObject templateDataObject = new CollectionItemCopyObject();
                templateDataObject.TemplateItemID = ID;
                // All four related lists are copied: artists, categories, documents and extras.
                templateDataObject.ShouldCopyArtists = true;
                templateDataObject.ShouldCopyCategories = true;
                templateDataObject.ShouldCopyDocuments = true;
                templateDataObject.ShouldCopyExtras = true;
                CollectionItemFactory factory = new CollectionItemFactory();
                // The new form is created inside using, so it is disposed once its modal session
                // ends. A null return means no form was made, and then nothing more happens.
                using (CollectionItemForm form = factory.GetFormForNewItem(mediaTypeOfItem, -1, false, -1, templateDataObject, false))
                {
                    if (form != null)
                    {
                        // Manual start position lets the Left and Top values set below take effect
                        // instead of the default placement.
                        form.StartPosition = FormStartPosition.Manual;
                        Rectangle r = new Rectangle();
                        r = Screen.GetWorkingArea(this);
                        // The offsets centre a window of this form's size in the working area of
                        // the screen it is on. Example: a 1920x1040 working area and an 800x600
                        // form give x = 960 - 400 = 560 and y = 520 - 300 = 220.
                        int x = r.Left + (r.Width / 2) - (this.Width / 2);
                        int y = r.Top + (r.Height / 2) - (this.Height / 2);
                        // The copy is shifted 25 pixels right and down from that centred point, so
                        // with the numbers above it opens at 585, 245.
                        form.Left = x + 25;
                        form.Top = y + 25;
                        int formID = form.ID;
                        // ShowDialog blocks until the copy's own form closes.
                        form.ShowDialog();
                        // After the copy's form closes, this item is marked as modified.
                        collectionItem.IsModified = true;
                    }
                }

            }
            finally
            {
                // Hide and Dispose always run, so the busy form never outlives this method.
                f.Hide();
                f.Dispose();
            }
        }
    }
}
