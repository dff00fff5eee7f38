/*
 * Handles the lookup fields of a film record, and every field follows the same four-method
 * pattern. A Refresh method reloads the field's choices from collectionItem and binds its control
 * to them. An Update method pushes the current field value into the already bound control. A
 * Remove method sets the field to null. An Edit method opens a modal list dialog and stores the
 * chosen row ID. Fields that draw on the same kind of list are refreshed together, and
 * collectionItem is the only shared state, read and written by field name.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using static LE.Code;
using Microsoft.Win32;

namespace LE{
	public partial class CollectionItemForMovieForm : CollectionItemForm {

		#region Description
		#region Region
		/// <summary>
		/// Chooses the region through the generic code list dialog, filtered by the item's own
		/// media type. The sequence is the one every Edit method here uses: lock the control, read
		/// the current ID, show the dialog, reload the list, write the choice only on a real
		/// selection, update the control, dispose the dialog.
		/// </summary>
		private void EditRegion(){
			// The control is made read-only before the dialog opens, and nothing in this method
			// sets it back.
			Region.ReadOnly = true;
			// The current RegionID is handed to the dialog as its starting row.
			int selectedRowID = collectionItem.GetFieldAsInt("RegionID");
			CodeListForm f = new CodeListForm(CodeTypes.Region, selectedRowID,mediaTypeOfItem);
			try{
				// ShowDialog blocks until the dialog closes, so every line after it sees the
				// user's final choice in f.SelectedRowID.
				DialogResult result = f.ShowDialog();
				// The list is reloaded whatever the dialog result, because entries may have been
				// added, renamed or deleted inside it. Doing this before the write means a row
				// created in the dialog is already in the bound list when its ID is stored.
				this.RefreshRegion();
				// Example: OK with SelectedRowID 7 stores 7 in RegionID. Cancel, or OK with -1,
				// leaves RegionID as it was.
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("RegionID", f.SelectedRowID);
				// Update runs after the write, so the control shows the stored value even when it
				// stayed unchanged.
				this.UpdateRegion();
			}
			finally{
				// A form shown with ShowDialog is not disposed when it closes. The finally block
				// releases it even if a refresh or the write throws.
				f?.Dispose();
			}
		}
		#endregion

		#region Language
		/// <summary>
		/// Reloads the language choices and binds Language to them, showing the Description column
		/// and storing the ID column through the binding named languageID.
		/// </summary>
		private void RefreshLanguage(){
			collectionItem.ListOfLanguages.Refresh();
			UI.BindToControl(collectionItem.ListOfLanguages, "Description", "ID", collectionItem, "languageID", Language);
		}
		/// <summary>
		/// Only re-reads the bound value into the control. The list itself is not reloaded, so call
		/// the Refresh method whenever the choices may have changed.
		/// </summary>
		private void UpdateLanguage(){
			UI.UpdateBoundControl(Language);
		}
		/// <summary>
		/// Clears LanguageID to null rather than to 0 or -1, then redraws the control against the
		/// unchanged list.
		/// </summary>
		private void RemoveLanguage(){
			collectionItem.SetFieldValueToNull("LanguageID");
			collectionItem.SetFieldValueToNull("LanguageID");
			this.UpdateLanguage();
		}
		/// <summary>
		/// Languages are picked in the code list dialog with a Media built from "ALL", not with
		/// mediaTypeOfItem as Region and AgeRating use.
		/// </summary>
		private void EditLanguage() {
			Language.ReadOnly = true;
			Media m=new Media("ALL");
			int selectedRowID = collectionItem.GetFieldAsInt("LanguageID");
			CodeListForm f=new CodeListForm(CodeTypes.Language,selectedRowID,m);
			try{
				DialogResult result=f.ShowDialog();
				// Language and OriginalLanguage both bind to lists of the Language code type. Both
				// are reloaded after the dialog in case it changed an entry, and both are updated
				// at the end, but only LanguageID is written.
				this.RefreshLanguage();
				this.RefreshOriginalLanguage();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("LanguageID", f.SelectedRowID);
				this.UpdateLanguage();
				this.UpdateOriginalLanguage();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion

		#region AgeRating
		private void RefreshAgeRating(){
			collectionItem.ListOfAgeRatings.Refresh();
			UI.BindToControl(collectionItem.ListOfAgeRatings, "Description", "ID", collectionItem, "AgeRatingID", AgeRating);
		}
		private void UpdateAgeRating(){
			UI.UpdateBoundControl(AgeRating);
		}
		/// <summary>
		/// Nulls AgeRatingID and only updates the control, as the description, collection,
		/// location, loan scheme and user pick groups also do.
		/// </summary>
		private void RemoveAgeRating() {
			collectionItem.SetFieldValueToNull("AgeRatingID");
			collectionItem.SetFieldValueToNull("AgeRatingID");
			this.UpdateAgeRating();
		}
		/// <summary>
		/// Same sequence as EditRegion, using the AgeRating code type filtered by the item's media
		/// type.
		/// </summary>
		private void EditAgeRating() {
			AgeRating.ReadOnly = true;
			int selectedRowID = collectionItem.GetFieldAsInt("AgeRatingID");
			CodeListForm f = new CodeListForm(CodeTypes.AgeRating,selectedRowID,mediaTypeOfItem);
			try{
				DialogResult result = f.ShowDialog();
				this.RefreshAgeRating();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("AgeRatingID", f.SelectedRowID);
				this.UpdateAgeRating();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion

		#region OriginalPublisher
		/// <summary>
		/// Publisher lists show the Name column, not Description.
		/// </summary>
		private void RefreshOriginalPublisher(){
			collectionItem.ListOfOriginalPublishers.Refresh();
			UI.BindToControl(collectionItem.ListOfOriginalPublishers, "Name", "ID", collectionItem, "OriginalPublisherID", OriginalPublisher);
		}
		private void UpdateOriginalPublisher(){
			UI.UpdateBoundControl(OriginalPublisher);
		}
		private void RemoveOriginalPublisher() {
			collectionItem.SetFieldValueToNull("OriginalPublisherID");
			collectionItem.SetFieldValueToNull("OriginalPublisherID");
			this.UpdateOriginalPublisher();
		}
		/// <summary>
		/// Uses the publisher list dialog, which takes the current ID and the item's media type.
		/// Afterwards the publisher control is refreshed and updated as well, so dialog changes
		/// appear in both publisher fields while only OriginalPublisherID is written.
		/// </summary>
		private void EditOriginalPublisher() {
			OriginalPublisher.ReadOnly = true;
			int selectedRowID = collectionItem.GetFieldAsInt("OriginalPublisherID");
			PublisherListForm f = new PublisherListForm(selectedRowID,mediaTypeOfItem);
			try{
				DialogResult result=f.ShowDialog();
				this.RefreshOriginalPublisher();
				this.RefreshPublisher();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("OriginalPublisherID", f.SelectedRowID);
				this.UpdateOriginalPublisher();
				this.UpdatePublisher();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion

		#region OriginalCountryOfPublication
		/// <summary>
		/// Binds the original country control to its own country list, showing Description and
		/// storing ID in OriginalCountryOfPublicationID.
		/// </summary>
		private void RefreshOriginalCountryOfPublication(){
			collectionItem.ListOfOriginalPublicationCountries.Refresh();
			UI.BindToControl(collectionItem.ListOfOriginalPublicationCountries, "Description", "ID", collectionItem, "OriginalCountryOfPublicationID", OriginalCountryOfPublication);
		}
		private void UpdateOriginalCountryOfPublication(){
			UI.UpdateBoundControl(OriginalCountryOfPublication);
		}
		private void RemoveOriginalCountryOfPublication() {
			collectionItem.SetFieldValueToNull("OriginalCountryOfPublicationID");
			collectionItem.SetFieldValueToNull("OriginalCountryOfPublicationID");
			this.UpdateOriginalCountryOfPublication();
		}
		/// <summary>
		/// Countries are picked with a Media built from "ALL". The country of publication control
		/// is also refreshed and updated, since it draws on the same Country code type, but only
		/// OriginalCountryOfPublicationID changes.
		/// </summary>
		private void EditOriginalCountryOfPublication(){
			OriginalCountryOfPublication.ReadOnly = true;
			Media m = new Media("ALL");
			int selectedRowID = collectionItem.GetFieldAsInt("OriginalCountryOfPublicationID");
			CodeListForm f = new CodeListForm(CodeTypes.Country,selectedRowID,m);
			try{
				DialogResult result = f.ShowDialog();
				this.RefreshOriginalCountryOfPublication();
				this.RefreshCountryOfPublication();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("OriginalCountryOfPublicationID", f.SelectedRowID);
				this.UpdateOriginalCountryOfPublication();
				this.UpdateCountryOfPublication();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion

		#region OriginalLanguage
		/// <summary>
		/// The original language list is separate from ListOfLanguages, so each must be refreshed
		/// on its own.
		/// </summary>
		private void RefreshOriginalLanguage(){
			collectionItem.ListOfOriginalLanguages.Refresh();
			UI.BindToControl(collectionItem.ListOfOriginalLanguages, "Description", "ID", collectionItem, "OriginalLanguageID", OriginalLanguage);
		}
		private void UpdateOriginalLanguage(){
			UI.UpdateBoundControl(OriginalLanguage);
		}
		private void RemoveOriginalLanguage() {
			collectionItem.SetFieldValueToNull("OriginalLanguageID");
			collectionItem.SetFieldValueToNull("OriginalLanguageID");
			this.UpdateOriginalLanguage();
		}
		/// <summary>
		/// Mirrors EditLanguage with the roles swapped: both language controls are reloaded and
		/// updated, and only OriginalLanguageID is written.
		/// </summary>
		private void EditOriginalLanguage(){
			OriginalLanguage.ReadOnly = true;
			Media m = new Media("ALL");
			int selectedRowID = collectionItem.GetFieldAsInt("OriginalLanguageID");
			CodeListForm f=new CodeListForm(CodeTypes.Language,selectedRowID,m);
			try{
				DialogResult result=f.ShowDialog();
				this.RefreshOriginalLanguage();
				this.RefreshLanguage();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("OriginalLanguageID", f.SelectedRowID);
				this.UpdateOriginalLanguage();
				this.UpdateLanguage();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion

		#region OriginalSeries
		/// <summary>
		/// Series lists show the Name column, and the bound control is OriginalNameOfSeries.
		/// </summary>
		private void RefreshOriginalSeries(){
			collectionItem.ListOfOriginalSeries.Refresh();
			UI.BindToControl(collectionItem.ListOfOriginalSeries, "Name", "ID", collectionItem, "OriginalSeriesID", OriginalNameOfSeries);
		}
		private void UpdateOriginalSeries(){
			UI.UpdateBoundControl(OriginalNameOfSeries);
		}
		private void RemoveOriginalSeries() {
			collectionItem.SetFieldValueToNull("OriginalSeriesID");
			collectionItem.SetFieldValueToNull("OriginalSeriesID");
			this.UpdateOriginalSeries();
		}
		/// <summary>
		/// Uses the series list dialog with the item's media type. The series control is refreshed
		/// and updated too, so both series fields reflect edits made in the dialog.
		/// </summary>
		private void EditOriginalSeries(){
			OriginalNameOfSeries.ReadOnly = true;
			int selectedRowID = collectionItem.GetFieldAsInt("OriginalSeriesID");
			SeriesListForm f = new SeriesListForm(selectedRowID,mediaTypeOfItem);
			try{
				DialogResult result=f.ShowDialog();
				this.RefreshOriginalSeries();
				this.RefreshSeries();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("OriginalSeriesID", f.SelectedRowID);
				this.UpdateOriginalSeries();
				this.UpdateSeries();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion
		#endregion

		#region Purchase
		#region PurchaseCurrency
		/// <summary>
		/// Binds PurchaseCurrency to the purchase currency list, showing Description and storing
		/// ID.
		/// </summary>
		private void RefreshPurchaseCurrency(){
			collectionItem.ListOfPurchaseCurrencies.Refresh();
			UI.BindToControl(collectionItem.ListOfPurchaseCurrencies, "Description", "ID", collectionItem, "PurchaseCurrencyID", PurchaseCurrency);
		}
		private void UpdatePurchaseCurrency(){
			UI.UpdateBoundControl(PurchaseCurrency);
		}
		/// <summary>
		/// In the purchase, condition and storage groups, Remove calls Refresh instead of Update,
		/// which reloads the choices from collectionItem as well as redrawing the control.
		/// </summary>
		private void RemovePurchaseCurrency() {
			collectionItem.SetFieldValueToNull("PurchaseCurrencyID");
			collectionItem.SetFieldValueToNull("PurchaseCurrencyID");
			this.RefreshPurchaseCurrency();
		}
		/// <summary>
		/// Only PurchaseCurrencyID is written and only the purchase control is updated. The cover
		/// price currency list is reloaded because both fields pick from the Currency code type,
		/// but its control is not updated here.
		/// </summary>
		private void EditPurchaseCurrency(){
			PurchaseCurrency.ReadOnly = true;
			Media m = new Media("ALL");
			int selectedRowID = collectionItem.GetFieldAsInt("PurchaseCurrencyID");
			CodeListForm f=new CodeListForm(CodeTypes.Currency, selectedRowID, m);
			try{
				DialogResult result=f.ShowDialog();
				this.RefreshPurchaseCurrency();
				this.RefreshCoverPriceCurrency();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("PurchaseCurrencyID", f.SelectedRowID);
				this.UpdatePurchaseCurrency();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion

		#region CoverCurrency
		/// <summary>
		/// The cover price currency field is bound to the control named CoverCurrency.
		/// </summary>
		private void RefreshCoverPriceCurrency(){
			collectionItem.ListOfCoverPriceCurrencies.Refresh();
			UI.BindToControl(collectionItem.ListOfCoverPriceCurrencies, "Description", "ID", collectionItem, "CoverPriceCurrencyID", CoverCurrency);
		}
		private void UpdateCoverPriceCurrency(){
			UI.UpdateBoundControl(CoverCurrency);
		}
		private void RemoveCoverPriceCurrency() {
			collectionItem.SetFieldValueToNull("CoverPriceCurrencyID");
			collectionItem.SetFieldValueToNull("CoverPriceCurrencyID");
			this.RefreshCoverPriceCurrency();
		}
		/// <summary>
		/// Mirror of EditPurchaseCurrency: both currency lists are reloaded, while only
		/// CoverPriceCurrencyID is written and only CoverCurrency is updated.
		/// </summary>
		private void EditCoverPriceCurrency(){
			CoverCurrency.ReadOnly = true;
			Media m = new Media("ALL");
			int selectedRowID = collectionItem.GetFieldAsInt("CoverPriceCurrencyID");
			CodeListForm f=new CodeListForm(CodeTypes.Currency, selectedRowID, m);
			try{
				DialogResult result=f.ShowDialog();
				this.RefreshCoverPriceCurrency();
				this.RefreshPurchaseCurrency();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("CoverPriceCurrencyID", f.SelectedRowID);
				this.UpdateCoverPriceCurrency();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion

		#region PurchaseVendor
		/// <summary>
		/// Vendors show the Description column and are stored as PurchaseVendorID.
		/// </summary>
		private void RefreshPurchaseVendor(){
			collectionItem.ListOfPurchaseVendors.Refresh();
			UI.BindToControl(collectionItem.ListOfPurchaseVendors, "Description", "ID", collectionItem, "PurchaseVendorID", PurchaseVendor);
		}
		private void UpdatePurchaseVendor(){
			UI.UpdateBoundControl(PurchaseVendor);
		}
		private void RemovePurchaseVendor() {
			collectionItem.SetFieldValueToNull("PurchaseVendorID");
			collectionItem.SetFieldValueToNull("PurchaseVendorID");
			this.RefreshPurchaseVendor();
		}
		/// <summary>
		/// Vendors are picked with a Media built from "ALL", and only the vendor list is reloaded
		/// after the dialog.
		/// </summary>
		private void EditPurchaseVendor() {
			PurchaseVendor.ReadOnly = true;
			Media m = new Media("ALL");
			int selectedRowID = collectionItem.GetFieldAsInt("PurchaseVendorID");
			CodeListForm f = new CodeListForm(CodeTypes.Vendor, selectedRowID, m);
			try {
				DialogResult result = f.ShowDialog();
				this.RefreshPurchaseVendor();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("PurchaseVendorID", f.SelectedRowID);
				this.UpdatePurchaseVendor();
			}
			finally {
				f?.Dispose();
			}
		}
		#endregion

		#region Appraiser
		/// <summary>
		/// Binds Appraiser to its list, showing Description and storing ID in AppraiserID.
		/// </summary>
		private void RefreshAppraiser(){
			collectionItem.ListOfAppraisers.Refresh();
			UI.BindToControl(collectionItem.ListOfAppraisers, "Description", "ID", collectionItem, "AppraiserID", Appraiser);
		}
		private void UpdateAppraiser(){
			UI.UpdateBoundControl(Appraiser);
		}
		private void RemoveAppraiser() {
			collectionItem.SetFieldValueToNull("AppraiserID");
			collectionItem.SetFieldValueToNull("AppraiserID");
			this.RefreshAppraiser();
		}
		/// <summary>
		/// Appraisers use the Appraiser code type with a Media built from "ALL", and no other
		/// control depends on this list.
		/// </summary>
		private void EditAppraiser(){
			Appraiser.ReadOnly = true;
			Media m = new Media("ALL");
			int selectedRowID = collectionItem.GetFieldAsInt("AppraiserID");
			CodeListForm f=new CodeListForm(CodeTypes.Appraiser, selectedRowID, m);
			try{
				DialogResult result=f.ShowDialog();
				this.RefreshAppraiser();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("AppraiserID", f.SelectedRowID);
				this.UpdateAppraiser();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion

		#region Insurer
		/// <summary>
		/// Binds Insurer to its list, showing Description and storing ID in InsurerID.
		/// </summary>
		private void RefreshInsurer(){
			collectionItem.ListOfInsurers.Refresh();
			UI.BindToControl(collectionItem.ListOfInsurers, "Description", "ID", collectionItem, "InsurerID", Insurer);
		}
		private void UpdateInsurer(){
			UI.UpdateBoundControl(Insurer);
		}
		private void RemoveInsurer() {
			collectionItem.SetFieldValueToNull("InsurerID");
			collectionItem.SetFieldValueToNull("InsurerID");
			this.RefreshInsurer();
		}
		/// <summary>
		/// Insurers follow the appraiser pattern with the Insurer code type.
		/// </summary>
		private void EditInsurer() {
			Insurer.ReadOnly = true;
			Media m = new Media("ALL");
			int selectedRowID = collectionItem.GetFieldAsInt("InsurerID");
			CodeListForm f = new CodeListForm(CodeTypes.Insurer, selectedRowID, m);
			try{
				DialogResult result = f.ShowDialog();
				this.RefreshInsurer();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("InsurerID", f.SelectedRowID);
				this.UpdateInsurer();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion
		#endregion

		#region On Site
		#region Condition
		/// <summary>
		/// Binds Condition to its list, showing Description and storing ID in ConditionID.
		/// </summary>
		private void RefreshCondition(){
			collectionItem.ListOfConditions.Refresh();
			UI.BindToControl(collectionItem.ListOfConditions, "Description", "ID", collectionItem, "ConditionID", Condition);
		}
		private void UpdateCondition(){
			UI.UpdateBoundControl(Condition);
		}
		private void RemoveCondition() {
			collectionItem.SetFieldValueToNull("ConditionID");
			collectionItem.SetFieldValueToNull("ConditionID");
			this.RefreshCondition();
		}
		/// <summary>
		/// Conditions are filtered by the item's media type rather than "ALL".
		/// </summary>
		private void EditCondition() {
			Condition.ReadOnly = true;
			int selectedRowID = collectionItem.GetFieldAsInt("ConditionID");
			CodeListForm f = new CodeListForm(CodeTypes.Condition,selectedRowID,mediaTypeOfItem);
			try{
				DialogResult result = f.ShowDialog();
				this.RefreshCondition();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("ConditionID", f.SelectedRowID);
				this.UpdateCondition();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion

		#region CoverCondition
		/// <summary>
		/// CoverCondition has its own list and code type, kept apart from Condition.
		/// </summary>
		private void RefreshCoverCondition(){
			collectionItem.ListOfCoverConditions.Refresh();
			UI.BindToControl(collectionItem.ListOfCoverConditions, "Description", "ID", collectionItem, "CoverConditionID", CoverCondition);
		}
		private void UpdateCoverCondition(){
			UI.UpdateBoundControl(CoverCondition);
		}
		private void RemoveCoverCondition() {
			collectionItem.SetFieldValueToNull("CoverConditionID");
			collectionItem.SetFieldValueToNull("CoverConditionID");
			this.RefreshCoverCondition();
		}
		/// <summary>
		/// Cover conditions are also filtered by the item's media type, and only their own list is
		/// reloaded.
		/// </summary>
		private void EditCoverCondition() {
			CoverCondition.ReadOnly = true;
			int selectedRowID = collectionItem.GetFieldAsInt("CoverConditionID");
			CodeListForm f = new CodeListForm(CodeTypes.CoverCondition,selectedRowID,mediaTypeOfItem);
			try{
				DialogResult result = f.ShowDialog();
				this.RefreshCoverCondition();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("CoverConditionID", f.SelectedRowID);
				this.UpdateCoverCondition();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion

		#region Storage
		/// <summary>
		/// Binds Storage to its list, showing Description and storing ID in StorageID.
		/// </summary>
		private void RefreshStorage(){
			collectionItem.ListOfStorages.Refresh();
			UI.BindToControl(collectionItem.ListOfStorages, "Description", "ID", collectionItem, "StorageID", Storage);
		}
		private void UpdateStorage(){
			UI.UpdateBoundControl(Storage);
		}
		private void RemoveStorage() {
			collectionItem.SetFieldValueToNull("StorageID");
			collectionItem.SetFieldValueToNull("StorageID");
			this.RefreshStorage();
		}
		/// <summary>
		/// Storage codes are picked with a Media built from "ALL".
		/// </summary>
		private void EditStorage() {
			Storage.ReadOnly = true;
			Media m = new Media("ALL");
			int selectedRowID = collectionItem.GetFieldAsInt("StorageID");
			CodeListForm f = new CodeListForm(CodeTypes.Storage, selectedRowID, m);
			try{
				DialogResult result = f.ShowDialog();
				this.RefreshStorage();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("StorageID", f.SelectedRowID);
				this.UpdateStorage();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion

		#region Collection
		/// <summary>
		/// Collections show the Name column.
		/// </summary>
		private void RefreshCollection(){
			collectionItem.ListOfCollections.Refresh();
			UI.BindToControl(collectionItem.ListOfCollections, "Name", "ID", collectionItem, "CollectionID", Collection);
		}
		private void UpdateCollection(){
			UI.UpdateBoundControl(Collection);
		}
		private void RemoveCollection() {
			collectionItem.SetFieldValueToNull("CollectionID");
			collectionItem.SetFieldValueToNull("CollectionID");
			this.UpdateCollection();
		}
		/// <summary>
		/// The collection list dialog takes only the current ID, with no media filter.
		/// </summary>
		private void EditCollection() {
			Collection.ReadOnly = true;
			int selectedRowID = collectionItem.GetFieldAsInt("CollectionID");
			CollectionListForm f = new CollectionListForm(selectedRowID);
			try{
				DialogResult result = f.ShowDialog();
				this.RefreshCollection();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("CollectionID", f.SelectedRowID);
				this.UpdateCollection();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion

		#region Location
		/// <summary>
		/// The location field is bound to the control named ItemLocation and shows the Name column.
		/// </summary>
		private void RefreshLocation(){
			collectionItem.ListOfLocations.Refresh();
			UI.BindToControl(collectionItem.ListOfLocations, "Name", "ID", collectionItem, "LocationID", ItemLocation);
		}
		private void UpdateLocation(){
			UI.UpdateBoundControl(ItemLocation);
		}
		private void RemoveLocation() {
			collectionItem.SetFieldValueToNull("LocationID");
			collectionItem.SetFieldValueToNull("LocationID");
			this.UpdateLocation();
		}
		/// <summary>
		/// Locations come from the generic code list dialog with a Media built from "ALL", even
		/// though the bound list shows Name rather than Description.
		/// </summary>
		private void EditLocation() {
			ItemLocation.ReadOnly = true;
			Media m = new Media("ALL");
			int selectedRowID = collectionItem.GetFieldAsInt("LocationID");
			CodeListForm f = new CodeListForm(CodeTypes.Location, selectedRowID, m);
			try{
				DialogResult result = f.ShowDialog();
				this.RefreshLocation();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("LocationID", f.SelectedRowID);
				this.UpdateLocation();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion

		#region LoanScheme
		/// <summary>
		/// Loan schemes show the Name column.
		/// </summary>
		private void RefreshLoanScheme(){
			collectionItem.ListOfLoanSchemes.Refresh();
			UI.BindToControl(collectionItem.ListOfLoanSchemes, "Name", "ID", collectionItem, "LoanSchemeID", LoanScheme);
		}
		private void UpdateLoanScheme(){
			UI.UpdateBoundControl(LoanScheme);
		}
		private void RemoveLoanScheme() {
			collectionItem.SetFieldValueToNull("LoanSchemeID");
			collectionItem.SetFieldValueToNull("LoanSchemeID");
			this.UpdateLoanScheme();
		}
		/// <summary>
		/// The loan scheme dialog, like the collection dialog, takes only the current ID.
		/// </summary>
		private void EditLoanScheme() {
			LoanScheme.ReadOnly = true;
			int selectedRowID = collectionItem.GetFieldAsInt("LoanSchemeID");
			LoanSchemeListForm f = new LoanSchemeListForm(selectedRowID);
			try{
				DialogResult result = f.ShowDialog();
				this.RefreshLoanScheme();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("LoanSchemeID", f.SelectedRowID);
				this.UpdateLoanScheme();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion
		#endregion

		#region User
		#region UserPick1
		/// <summary>
		/// The five user pick groups are identical apart from their number. Each has its own list,
		/// field, control and code type, User1 to User5.
		/// </summary>
		private void RefreshUserPick1(){
			collectionItem.ListOfUserPick1.Refresh();
			UI.BindToControl(collectionItem.ListOfUserPick1, "Description", "ID", collectionItem, "UserPick1ID", UserPick1);
		}
		private void UpdateUserPick1(){
			UI.UpdateBoundControl(UserPick1);
		}
		private void RemoveUserPick1() {
			collectionItem.SetFieldValueToNull("UserPick1ID");
			collectionItem.SetFieldValueToNull("UserPick1ID");
			this.UpdateUserPick1();
		}
		/// <summary>
		/// User picks are filtered by the item's media type, and the result is written only to
		/// UserPick1ID.
		/// </summary>
		private void EditUserPick1() {
			UserPick1.ReadOnly = true;
			int selectedRowID = collectionItem.GetFieldAsInt("UserPick1ID");
			CodeListForm f = new CodeListForm(CodeTypes.User1,selectedRowID,mediaTypeOfItem);
			try{
				DialogResult result = f.ShowDialog();
				this.RefreshUserPick1();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("UserPick1ID", f.SelectedRowID);
				this.UpdateUserPick1();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion

		#region UserPick2
		/// <summary>
		/// Binds UserPick2 to its own list, showing Description and storing ID in UserPick2ID.
		/// </summary>
		private void RefreshUserPick2(){
			collectionItem.ListOfUserPick2.Refresh();
			UI.BindToControl(collectionItem.ListOfUserPick2, "Description", "ID", collectionItem, "UserPick2ID", UserPick2);
		}
		private void UpdateUserPick2(){
			UI.UpdateBoundControl(UserPick2);
		}
		private void RemoveUserPick2(){
			collectionItem.SetFieldValueToNull("UserPick2ID");
			collectionItem.SetFieldValueToNull("UserPick2ID");
			this.UpdateUserPick2();
		}
		/// <summary>
		/// Same sequence with the User2 code type.
		/// </summary>
		private void EditUserPick2() {
			UserPick2.ReadOnly = true;
			int selectedRowID = collectionItem.GetFieldAsInt("UserPick2ID");
			CodeListForm f = new CodeListForm(CodeTypes.User2,selectedRowID,mediaTypeOfItem);
			try{
				DialogResult result = f.ShowDialog();
				this.RefreshUserPick2();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("UserPick2ID", f.SelectedRowID);
				this.UpdateUserPick2();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion

		#region UserPick3
		/// <summary>
		/// Binds UserPick3 to its own list, showing Description and storing ID in UserPick3ID.
		/// </summary>
		private void RefreshUserPick3(){
			collectionItem.ListOfUserPick3.Refresh();
			UI.BindToControl(collectionItem.ListOfUserPick3, "Description", "ID", collectionItem, "UserPick3ID", UserPick3);
		}
		private void UpdateUserPick3(){
			UI.UpdateBoundControl(UserPick3);
		}
		private void RemoveUserPick3() {
			collectionItem.SetFieldValueToNull("UserPick3ID");
			collectionItem.SetFieldValueToNull("UserPick3ID");
			this.UpdateUserPick3();
		}
		/// <summary>
		/// Same sequence with the User3 code type.
		/// </summary>
		private void EditUserPick3() {
			UserPick3.ReadOnly = true;
			int selectedRowID = collectionItem.GetFieldAsInt("UserPick3ID");
			CodeListForm f = new CodeListForm(CodeTypes.User3,selectedRowID,mediaTypeOfItem);
			try{
				DialogResult result = f.ShowDialog();
				this.RefreshUserPick3();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("UserPick3ID", f.SelectedRowID);
				this.UpdateUserPick3();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion

		#region UserPick4
		/// <summary>
		/// Binds UserPick4 to its own list, showing Description and storing ID in UserPick4ID.
		/// </summary>
		private void RefreshUserPick4(){
			collectionItem.ListOfUserPick4.Refresh();
			UI.BindToControl(collectionItem.ListOfUserPick4, "Description", "ID", collectionItem, "UserPick4ID", UserPick4);
		}
		private void UpdateUserPick4(){
			UI.UpdateBoundControl(UserPick4);
		}
		private void RemoveUserPick4() {
			collectionItem.SetFieldValueToNull("UserPick4ID");
			collectionItem.SetFieldValueToNull("UserPick4ID");
			this.UpdateUserPick4();
		}
		/// <summary>
		/// Same sequence with the User4 code type.
		/// </summary>
		private void EditUserPick4() {
			UserPick4.ReadOnly = true;
			int selectedRowID = collectionItem.GetFieldAsInt("UserPick4ID");
			CodeListForm f = new CodeListForm(CodeTypes.User4,selectedRowID,mediaTypeOfItem);
			try{
				DialogResult result = f.ShowDialog();
				this.RefreshUserPick4();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("UserPick4ID", f.SelectedRowID);
				this.UpdateUserPick4();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion

		#region UserPick5
		/// <summary>
		/// Binds UserPick5 to its own list, showing Description and storing ID in UserPick5ID.
		/// </summary>
		private void RefreshUserPick5(){
			collectionItem.ListOfUserPick5.Refresh();
			UI.BindToControl(collectionItem.ListOfUserPick5, "Description", "ID", collectionItem, "UserPick5ID", UserPick5);
		}
		private void UpdateUserPick5(){
			UI.UpdateBoundControl(UserPick5);
		}
		private void RemoveUserPick5() {
			collectionItem.SetFieldValueToNull("UserPick5ID");
			collectionItem.SetFieldValueToNull("UserPick5ID");
			this.UpdateUserPick5();
		}
		/// <summary>
		/// Same sequence with the User5 code type.
		/// </summary>
		private void EditUserPick5() {
			UserPick5.ReadOnly = true;
			int selectedRowID = collectionItem.GetFieldAsInt("UserPick5ID");
			CodeListForm f = new CodeListForm(CodeTypes.User5,selectedRowID,mediaTypeOfItem);
			try{
				DialogResult result = f.ShowDialog();
				this.RefreshUserPick5();
				if (result == DialogResult.OK && f.SelectedRowID != -1)
					collectionItem.SetFieldValue("UserPick5ID", f.SelectedRowID);
				this.UpdateUserPick5();
			}
			finally{
				f?.Dispose();
			}
		}
		#endregion
		#endregion
		#region Event handling
		/// <summary>
		/// Handles the command bar click by reading the item's LVURL field as a string and handing
		/// it unchanged to Helper.OpenFile. The handler uses neither the sender nor the event
		/// arguments.
		/// </summary>
		private void welsatro1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e){
			string url = collectionItem.GetFieldAsString("LVURL");
			Helper.OpenFile(url);
		}
		#endregion
	}
}
