/*
 * Edits the lookup fields of a music collection item by keeping each bound control in step with
 * one ID field on the shared collectionItem record. Every field follows the same four-step
 * pattern. Refresh reloads the field's option list and rebinds it to the control. Update redraws
 * the control from the field's current value. Remove nulls the field, and Edit runs a modal picker
 * seeded with the current ID and writes back the chosen row. Some pickers serve two fields, such
 * as the publisher, country, language, series and currency pairs, so closing one picker also
 * refreshes the sibling list.
 */
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;


namespace LE
{
	public partial class CollectionItemForMusicForm : LE.CollectionItemForm
	{
		#region Actions of Field in Original Publisher
		/// <summary>
		/// Reloads the option list first, so the binding that follows shows entries as they now
		/// stand rather than as they were when the form opened.
		/// </summary>
		private void RefreshOriginalPublisher()
		{
			this.collectionItem.ListOfOriginalPublishers.Refresh();
			// Binds the list to the OriginalPublisher control, showing each row's Name and storing
			// its ID in the item's OriginalPublisherID field, so the control's selection and that
			// field track each other.
			UI.BindToControl(this.collectionItem.ListOfOriginalPublishers, "Name", "ID", this.collectionItem, "OriginalPublisherID", this.OriginalPublisher);
		}

		/// <summary>
		/// Only redraws the control from the bound field and does not reload the list, so a value
		/// whose row is missing from the last loaded list cannot be shown by this call alone.
		/// </summary>
		private void UpdateOriginalPublisher()
		{
			UI.UpdateBoundControl(this.OriginalPublisher);
		}

		/// <summary>
		/// Clears the field on the record first and then redraws the control, so the control shows
		/// the empty value; the option list itself is left untouched.
		/// </summary>
		private void RemoveOriginalPublisher()
		{
			this.collectionItem.SetFieldValueToNull("OriginalPublisherID");
			this.collectionItem.SetFieldValueToNull("OriginalPublisherID");
			this.UpdateOriginalPublisher();
		}

		/// <summary>
		/// Runs the picker for the original publisher. The dialog is modal, and the lists are
		/// reloaded after it closes whatever the result. The chosen ID is written only when the
		/// user confirmed a real row, and both the original and the plain publisher controls are
		/// redrawn at the end.
		/// </summary>
		private void EditOriginalPublisher()
		{
			// Leaves the control read-only, so the value in this field changes only through the
			// picker or Remove and not by typing.
			this.OriginalPublisher.ReadOnly = true;
			// The current ID is handed to the picker, together with this item's own media type, so
			// the dialog opens positioned on the row the item already uses.
			int rowID = this.collectionItem.GetFieldAsInt("OriginalPublisherID");
			using (PublisherListForm dlg = new PublisherListForm(rowID, this.mediaTypeOfItem))
			{
				// ShowDialog blocks until the picker closes, so every step below runs after the
				// user has finished in it.
				DialogResult dr = dlg.ShowDialog();
				// Both publisher lists are rebuilt before the new ID is written, so the value set
				// below is looked up in fresh lists; RefreshPublisher keeps the sibling publisher
				// field bound to the same reloaded data.
				this.RefreshOriginalPublisher();
				this.RefreshPublisher();

				// Example: the user picks row 12 and clicks OK, so the field becomes 12. If the
				// user clicks OK with nothing selected, SelectedRowID is -1 and the old value
				// stays; Cancel also leaves the field as it was.
				if ((dr == DialogResult.OK) && (dlg.SelectedRowID != -1))
					this.collectionItem.SetFieldValue("OriginalPublisherID", dlg.SelectedRowID);

				// Redraws both controls last, because the field may have just changed and the
				// lists were rebound above.
				this.UpdateOriginalPublisher();
				this.UpdatePublisher();
			}
		}
		#endregion

		#region Actions of Field in Original CountryOfPublication
		/// <summary>
		/// Same pattern as the publisher field, but the list shows each row's Description and the
		/// picker is the generic code list opened on Country codes.
		/// </summary>
		private void RefreshOriginalCountryOfPublication()
		{
			this.collectionItem.ListOfOriginalPublicationCountries.Refresh();
			UI.BindToControl(this.collectionItem.ListOfOriginalPublicationCountries, "Description", "ID", this.collectionItem, "OriginalCountryOfPublicationID", this.OriginalCountryOfPublication);
		}

		private void UpdateOriginalCountryOfPublication()
		{
			UI.UpdateBoundControl(this.OriginalCountryOfPublication);
		}

		private void RemoveOriginalCountryOfPublication()
		{
			// Only the field is nulled; the control picks up the empty value through the Update
			// call that follows.
			this.collectionItem.SetFieldValueToNull("OriginalCountryOfPublicationID");
			this.collectionItem.SetFieldValueToNull("OriginalCountryOfPublicationID");
			this.UpdateOriginalCountryOfPublication();
		}

		private void EditOriginalCountryOfPublication()
		{
			this.OriginalCountryOfPublication.ReadOnly = true;
			// A Media named ALL is passed to the picker instead of this item's own media type,
			// unlike the publisher and series pickers.
			Media mediaType = new Media("ALL");
			int rowID = this.collectionItem.GetFieldAsInt("OriginalCountryOfPublicationID");
			using (CodeListForm dlg = new CodeListForm(LE.Code.CodeTypes.Country, rowID, mediaType))
			{
				DialogResult dr = dlg.ShowDialog();
				this.RefreshOriginalCountryOfPublication();
				// The plain country-of-publication list is rebuilt as well, so both country fields
				// see the same reloaded codes after this picker closes.
				this.RefreshCountryOfPublication();

				if ((dr == DialogResult.OK) && (dlg.SelectedRowID != -1))
					this.collectionItem.SetFieldValue("OriginalCountryOfPublicationID", dlg.SelectedRowID);

				this.UpdateOriginalCountryOfPublication();
				this.UpdateCountryOfPublication();
			}
		}
		#endregion


		#region Actions of Field in Original Language
		/// <summary>
		/// Binds the original-language list by Description to OriginalLanguageID, following the
		/// same reload-then-bind order as the other Refresh methods.
		/// </summary>
		private void RefreshOriginalLanguage()
		{
			this.collectionItem.ListOfOriginalLanguages.Refresh();
			UI.BindToControl(this.collectionItem.ListOfOriginalLanguages, "Description", "ID", this.collectionItem, "OriginalLanguageID", this.OriginalLanguage);
		}

		private void UpdateOriginalLanguage()
		{
			UI.UpdateBoundControl(this.OriginalLanguage);
		}

		private void RemoveOriginalLanguage()
		{
			this.collectionItem.SetFieldValueToNull("OriginalLanguageID");
			this.collectionItem.SetFieldValueToNull("OriginalLanguageID");
			this.UpdateOriginalLanguage();
		}

		private void EditOriginalLanguage()
		{
			// Language uses the generic code list with the Language code type and the ALL media,
			// and afterwards refreshes and redraws the plain language field too.
			this.OriginalLanguage.ReadOnly = true;
			Media mediaType = new Media("ALL");
			int rowID = this.collectionItem.GetFieldAsInt("OriginalLanguageID");
			using (CodeListForm dlg = new CodeListForm(LE.Code.CodeTypes.Language, rowID, mediaType))
			{
				DialogResult dr = dlg.ShowDialog();
				this.RefreshOriginalLanguage();
				// Rebuilds the sibling language list before the write below, so both language
				// controls are bound to current data when they are redrawn.
				this.RefreshLanguage();

				if ((dr == DialogResult.OK) && (dlg.SelectedRowID != -1))
					this.collectionItem.SetFieldValue("OriginalLanguageID", dlg.SelectedRowID);

				this.UpdateOriginalLanguage();
				this.UpdateLanguage();
			}
		}
		#endregion

		#region Actions of Field in OriginalSeries
		/// <summary>
		/// The series list binds by Name to OriginalSeriesID, but its control is
		/// OriginalNameOfSeries, so the control name does not follow the field name.
		/// </summary>
		private void RefreshOriginalSeries()
		{
			this.collectionItem.ListOfOriginalSeries.Refresh();
			UI.BindToControl(this.collectionItem.ListOfOriginalSeries, "Name", "ID", this.collectionItem, "OriginalSeriesID", this.OriginalNameOfSeries);
		}

		private void UpdateOriginalSeries()
		{
			UI.UpdateBoundControl(this.OriginalNameOfSeries);
		}

		/// <summary>
		/// Nulls the series field and then redraws the control, so an existing series link is
		/// dropped without touching the list.
		/// </summary>
		private void RemoveOriginalSeries()
		{
			this.collectionItem.SetFieldValueToNull("OriginalSeriesID");
			this.collectionItem.SetFieldValueToNull("OriginalSeriesID");
			this.UpdateOriginalSeries();
		}

		private void EditOriginalSeries()
		{
			this.OriginalNameOfSeries.ReadOnly = true;
			int rowID = this.collectionItem.GetFieldAsInt("OriginalSeriesID");
			// Series has its own picker, SeriesListForm, which receives the item's media type just
			// as the publisher picker does.
			using (SeriesListForm dlg = new SeriesListForm(rowID, this.mediaTypeOfItem))
			{
				DialogResult dr = dlg.ShowDialog();
				this.RefreshOriginalSeries();
				// The plain series list is also reloaded, keeping both series controls consistent
				// with whatever the picker left behind.
				this.RefreshSeries();

				if ((dr == DialogResult.OK) && (dlg.SelectedRowID != -1))
					this.collectionItem.SetFieldValue("OriginalSeriesID", dlg.SelectedRowID);

				this.UpdateOriginalSeries();
				this.UpdateSeries();
			}
		}
		#endregion

		#region Actions of Purchase Currency
		/// <summary>
		/// Binds the purchase-currency list by Description to PurchaseCurrencyID.
		/// </summary>
		private void RefreshPurchaseCurrency()
		{
			this.collectionItem.ListOfPurchaseCurrencies.Refresh();
			UI.BindToControl(this.collectionItem.ListOfPurchaseCurrencies, "Description", "ID", this.collectionItem, "PurchaseCurrencyID", this.PurchaseCurrency);
		}

		private void UpdatePurchaseCurrency()
		{
			UI.UpdateBoundControl(this.PurchaseCurrency);
		}

		/// <summary>
		/// Unlike the fields above, clearing here ends with a full Refresh, which reloads the list
		/// and rebinds it rather than only redrawing the control.
		/// </summary>
		private void RemovePurchaseCurrency()
		{
			this.collectionItem.SetFieldValueToNull("PurchaseCurrencyID");
			this.collectionItem.SetFieldValueToNull("PurchaseCurrencyID");
			this.RefreshPurchaseCurrency();
		}

		private void EditPurchaseCurrency()
		{
			this.PurchaseCurrency.ReadOnly = true;
			Media mediaType = new Media("ALL");
			int rowID = this.collectionItem.GetFieldAsInt("PurchaseCurrencyID");
			// The code type is always Currency, the same type the cover-price picker uses, so both
			// currency fields choose from one code list.
			LE.Code.CodeTypes codeType;
				codeType = LE.Code.CodeTypes.Currency;

			using (CodeListForm dlg = new CodeListForm(codeType, rowID, mediaType))
			{
				DialogResult dr = dlg.ShowDialog();
				this.RefreshPurchaseCurrency();
				// The cover-price currency list is rebuilt as well, so a currency added or changed
				// in this picker appears in both currency controls.
				this.RefreshCoverPriceCurrency();

				if ((dr == DialogResult.OK) && (dlg.SelectedRowID != -1))
					this.collectionItem.SetFieldValue("PurchaseCurrencyID", dlg.SelectedRowID);

				// Only the purchase control is redrawn here; the cover-price control was already
				// rebound by its Refresh call above.
				this.UpdatePurchaseCurrency();
			}
		}
		#endregion

		#region Actions of Cover Price Currency
		/// <summary>
		/// Binds the cover-price currency list by Description to CoverPriceCurrencyID on the
		/// CoverCurrency control.
		/// </summary>
		private void RefreshCoverPriceCurrency()
		{
			this.collectionItem.ListOfCoverPriceCurrencies.Refresh();
			UI.BindToControl(this.collectionItem.ListOfCoverPriceCurrencies, "Description", "ID", this.collectionItem, "CoverPriceCurrencyID", this.CoverCurrency);
		}

		private void UpdateCoverPriceCurrency()
		{
			UI.UpdateBoundControl(this.CoverCurrency);
		}

		/// <summary>
		/// Clears the cover-price currency and then reloads and rebinds its list, just as
		/// RemovePurchaseCurrency does for its own field.
		/// </summary>
		private void RemoveCoverPriceCurrency()
		{
			this.collectionItem.SetFieldValueToNull("CoverPriceCurrencyID");
			this.collectionItem.SetFieldValueToNull("CoverPriceCurrencyID");
			this.RefreshCoverPriceCurrency();
		}

		private void EditCoverPriceCurrency()
		{
			this.CoverCurrency.ReadOnly = true;
			Media mediaType = new Media("ALL");
			int rowID = this.collectionItem.GetFieldAsInt("CoverPriceCurrencyID");

			LE.Code.CodeTypes codeType;
				codeType = LE.Code.CodeTypes.Currency;

			// Mirrors the purchase-currency editor: same Currency code type and ALL media, and the
			// purchase list is refreshed too before the write.
			using (CodeListForm dlg = new CodeListForm(codeType, rowID, mediaType))
			{
				DialogResult dr = dlg.ShowDialog();
				this.RefreshCoverPriceCurrency();
				this.RefreshPurchaseCurrency();

				if ((dr == DialogResult.OK) && (dlg.SelectedRowID != -1))
					this.collectionItem.SetFieldValue("CoverPriceCurrencyID", dlg.SelectedRowID);

				// Redraws only the cover-price control, because the purchase control was already
				// rebound by RefreshPurchaseCurrency above.
				this.UpdateCoverPriceCurrency();
			}
		}
		#endregion

		#region Actions of PurchaseVendor
		/// <summary>
		/// Vendor has no sibling field; only its own list is reloaded and bound by Description to
		/// PurchaseVendorID.
		/// </summary>
		private void RefreshPurchaseVendor()
		{
			this.collectionItem.ListOfPurchaseVendors.Refresh();
			UI.BindToControl(this.collectionItem.ListOfPurchaseVendors, "Description", "ID", this.collectionItem, "PurchaseVendorID", this.PurchaseVendor);
		}

		private void UpdatePurchaseVendor()
		{
			UI.UpdateBoundControl(this.PurchaseVendor);
		}

		private void RemovePurchaseVendor()
		{
			this.collectionItem.SetFieldValueToNull("PurchaseVendorID");
			this.collectionItem.SetFieldValueToNull("PurchaseVendorID");
			this.RefreshPurchaseVendor();
		}

		/// <summary>
		/// Opens the code list on Vendor codes with the ALL media, then writes the confirmed row
		/// into PurchaseVendorID.
		/// </summary>
		private void EditPurchaseVendor()
		{
			this.PurchaseVendor.ReadOnly = true;
			Media mediaType = new Media("ALL");
			int rowID = this.collectionItem.GetFieldAsInt("PurchaseVendorID");
			using (CodeListForm dlg = new CodeListForm(LE.Code.CodeTypes.Vendor, rowID, mediaType))
			{
				DialogResult dr = dlg.ShowDialog();
				this.RefreshPurchaseVendor();

				if ((dr == DialogResult.OK) && (dlg.SelectedRowID != -1))
					this.collectionItem.SetFieldValue("PurchaseVendorID", dlg.SelectedRowID);

				this.UpdatePurchaseVendor();
			}
		}
		#endregion

		#region Actions of Appraiser
		/// <summary>
		/// Appraiser follows the vendor pattern: one list bound by Description to AppraiserID, with
		/// no sibling field to keep in step.
		/// </summary>
		private void RefreshAppraiser()
		{
			this.collectionItem.ListOfAppraisers.Refresh();
			UI.BindToControl(this.collectionItem.ListOfAppraisers, "Description", "ID", this.collectionItem, "AppraiserID", this.Appraiser);
		}

		private void UpdateAppraiser()
		{
			UI.UpdateBoundControl(this.Appraiser);
		}

		/// <summary>
		/// Clears the appraiser and then reloads and rebinds its list.
		/// </summary>
		private void RemoveAppraiser()
		{
			this.collectionItem.SetFieldValueToNull("AppraiserID");
			this.collectionItem.SetFieldValueToNull("AppraiserID");
			this.RefreshAppraiser();
		}

		/// <summary>
		/// Opens the code list on Appraiser codes with the ALL media; Cancel or a -1 selection
		/// keeps the current appraiser.
		/// </summary>
		private void EditAppraiser()
		{
			this.Appraiser.ReadOnly = true;
			Media mediaType = new Media("ALL");
			int rowID = this.collectionItem.GetFieldAsInt("AppraiserID");
			using (CodeListForm dlg = new CodeListForm(LE.Code.CodeTypes.Appraiser, rowID, mediaType))
			{
				DialogResult dr = dlg.ShowDialog();
				this.RefreshAppraiser();

				if ((dr == DialogResult.OK) && (dlg.SelectedRowID != -1))
					this.collectionItem.SetFieldValue("AppraiserID", dlg.SelectedRowID);

				this.UpdateAppraiser();
			}
		}
		#endregion

		#region Actions of Insurer
		/// <summary>
		/// Binds the insurer list by Description to InsurerID.
		/// </summary>
		private void RefreshInsurer()
		{
			this.collectionItem.ListOfInsurers.Refresh();
			UI.BindToControl(this.collectionItem.ListOfInsurers, "Description", "ID", this.collectionItem, "InsurerID", this.Insurer);
		}

		private void UpdateInsurer()
		{
			UI.UpdateBoundControl(this.Insurer);
		}

		private void RemoveInsurer()
		{
			this.collectionItem.SetFieldValueToNull("InsurerID");
			this.collectionItem.SetFieldValueToNull("InsurerID");
			this.RefreshInsurer();
		}

		/// <summary>
		/// Opens the code list on Insurer codes with the ALL media, then redraws only the insurer
		/// control.
		/// </summary>
		private void EditInsurer()
		{
			this.Insurer.ReadOnly = true;
			Media mediaType = new Media("ALL");
			int rowID = this.collectionItem.GetFieldAsInt("InsurerID");
			using (CodeListForm dlg = new CodeListForm(LE.Code.CodeTypes.Insurer, rowID, mediaType))
			{
				DialogResult dr = dlg.ShowDialog();
				this.RefreshInsurer();

				if ((dr == DialogResult.OK) && (dlg.SelectedRowID != -1))
					this.collectionItem.SetFieldValue("InsurerID", dlg.SelectedRowID);

				this.UpdateInsurer();
			}
		}
		#endregion

		#region Actions of Condition
		/// <summary>
		/// Binds the condition list by Description to ConditionID.
		/// </summary>
		private void RefreshCondition()
		{
			this.collectionItem.ListOfConditions.Refresh();
			UI.BindToControl(this.collectionItem.ListOfConditions, "Description", "ID", this.collectionItem, "ConditionID", this.Condition);
		}

		private void UpdateCondition()
		{
			UI.UpdateBoundControl(this.Condition);
		}

		private void RemoveCondition()
		{
			this.collectionItem.SetFieldValueToNull("ConditionID");
			this.collectionItem.SetFieldValueToNull("ConditionID");
			this.RefreshCondition();
		}

		/// <summary>
		/// The condition picker receives this item's media type rather than ALL, unlike the
		/// currency, vendor and appraiser pickers.
		/// </summary>
		private void EditCondition()
		{
			this.Condition.ReadOnly = true;
			int rowID = this.collectionItem.GetFieldAsInt("ConditionID");
			using (CodeListForm dlg = new CodeListForm(LE.Code.CodeTypes.Condition, rowID, this.mediaTypeOfItem))
			{
				DialogResult dr = dlg.ShowDialog();
				this.RefreshCondition();

				if ((dr == DialogResult.OK) && (dlg.SelectedRowID != -1))
					this.collectionItem.SetFieldValue("ConditionID", dlg.SelectedRowID);

				this.UpdateCondition();
			}
		}
		#endregion

		#region Actions of CoverCondition
		/// <summary>
		/// Cover condition is kept separately from Condition, with its own list, field and
		/// CoverCondition code type.
		/// </summary>
		private void RefreshCoverCondition()
		{
			this.collectionItem.ListOfCoverConditions.Refresh();
			UI.BindToControl(this.collectionItem.ListOfCoverConditions, "Description", "ID", this.collectionItem, "CoverConditionID", this.CoverCondition);
		}

		private void UpdateCoverCondition()
		{
			UI.UpdateBoundControl(this.CoverCondition);
		}

		private void RemoveCoverCondition()
		{
			this.collectionItem.SetFieldValueToNull("CoverConditionID");
			this.collectionItem.SetFieldValueToNull("CoverConditionID");
			this.RefreshCoverCondition();
		}

		/// <summary>
		/// Like EditCondition, this passes the item's media type to the picker, and only a
		/// confirmed row other than -1 is written to CoverConditionID.
		/// </summary>
		private void EditCoverCondition()
		{
			this.CoverCondition.ReadOnly = true;
			int rowID = this.collectionItem.GetFieldAsInt("CoverConditionID");
			using (CodeListForm dlg = new CodeListForm(LE.Code.CodeTypes.CoverCondition, rowID, this.mediaTypeOfItem))
			{
				DialogResult dr = dlg.ShowDialog();
				this.RefreshCoverCondition();

				if ((dr == DialogResult.OK) && (dlg.SelectedRowID != -1))
					this.collectionItem.SetFieldValue("CoverConditionID", dlg.SelectedRowID);

				this.UpdateCoverCondition();
			}
		}
		#endregion

		#region Actions of Storage
		/// <summary>
		/// Binds the storage list by Description to StorageID.
		/// </summary>
		private void RefreshStorage()
		{
			this.collectionItem.ListOfStorages.Refresh();
			UI.BindToControl(this.collectionItem.ListOfStorages, "Description", "ID", this.collectionItem, "StorageID", this.Storage);
		}

		private void UpdateStorage()
		{
			UI.UpdateBoundControl(this.Storage);
		}

		private void RemoveStorage()
		{
			this.collectionItem.SetFieldValueToNull("StorageID");
			this.collectionItem.SetFieldValueToNull("StorageID");
			this.RefreshStorage();
		}

		/// <summary>
		/// Opens the code list on Storage codes with the ALL media.
		/// </summary>
		private void EditStorage()
		{
			this.Storage.ReadOnly = true;
			Media mediaType = new Media("ALL");
			int rowID = this.collectionItem.GetFieldAsInt("StorageID");
			using (CodeListForm dlg = new CodeListForm(LE.Code.CodeTypes.Storage, rowID, mediaType))
			{
				DialogResult dr = dlg.ShowDialog();
				this.RefreshStorage();

				if ((dr == DialogResult.OK) && (dlg.SelectedRowID != -1))
					this.collectionItem.SetFieldValue("StorageID", dlg.SelectedRowID);

				this.UpdateStorage();
			}
		}
		#endregion


		#region Actions of Field in Collection
		/// <summary>
		/// Collections bind by Name rather than Description, because they come from their own list
		/// rather than the generic code list.
		/// </summary>
		private void RefreshCollection()
		{ 
			this.collectionItem.ListOfCollections.Refresh();
			UI.BindToControl(this.collectionItem.ListOfCollections, "Name", "ID", this.collectionItem, "CollectionID", this.Collection);
		}

		private void UpdateCollection()
		{
			UI.UpdateBoundControl(this.Collection);
		}

		/// <summary>
		/// Nulls CollectionID and then only redraws the control, without reloading the list.
		/// </summary>
		private void RemoveCollection()
		{ 
			this.collectionItem.SetFieldValueToNull("CollectionID");
			this.collectionItem.SetFieldValueToNull("CollectionID");
			this.UpdateCollection();
		}

		private void EditCollection()
		{ 
			this.Collection.ReadOnly = true;
			int rowID = this.collectionItem.GetFieldAsInt("CollectionID");
			// CollectionListForm takes only the current ID and no media type.
			using (CollectionListForm dlg = new CollectionListForm(rowID))
			{
				DialogResult dr = dlg.ShowDialog();
				this.RefreshCollection();

				if ((dr == DialogResult.OK) && (dlg.SelectedRowID != -1))
					this.collectionItem.SetFieldValue("CollectionID", dlg.SelectedRowID);

				this.UpdateCollection();
			}
		}
		#endregion


		#region Actions of Field in ItemLocation
		/// <summary>
		/// Location binds by Name to LocationID, but its control is ItemLocation.
		/// </summary>
		private void RefreshLocation()
		{ 
			this.collectionItem.ListOfLocations.Refresh();
			UI.BindToControl(this.collectionItem.ListOfLocations, "Name", "ID", this.collectionItem, "LocationID", this.ItemLocation);
		}

		private void UpdateLocation()
		{
			UI.UpdateBoundControl(this.ItemLocation);
		}

		private void RemoveLocation()
		{ 
			this.collectionItem.SetFieldValueToNull("LocationID");
			this.collectionItem.SetFieldValueToNull("LocationID");
			this.UpdateLocation();
		}

		/// <summary>
		/// Opens the generic code list on Location codes with the ALL media, although the list
		/// itself is displayed by Name.
		/// </summary>
		private void EditLocation()
		{ 
			this.ItemLocation.ReadOnly = true;
			Media mediaType = new Media("ALL");
			int rowID = this.collectionItem.GetFieldAsInt("LocationID");
			using (CodeListForm dlg = new CodeListForm(LE.Code.CodeTypes.Location, rowID, mediaType))
			{
				DialogResult dr = dlg.ShowDialog();
				this.RefreshLocation();

				if ((dr == DialogResult.OK) && (dlg.SelectedRowID != -1))
					this.collectionItem.SetFieldValue("LocationID", dlg.SelectedRowID);

				this.UpdateLocation();
			}
		}
		#endregion


		#region Actions of Field in LoanScheme
		/// <summary>
		/// Binds the loan-scheme list by Name to LoanSchemeID.
		/// </summary>
		private void RefreshLoanScheme()
		{ 
			this.collectionItem.ListOfLoanSchemes.Refresh();
			UI.BindToControl(this.collectionItem.ListOfLoanSchemes, "Name", "ID", this.collectionItem, "LoanSchemeID", this.LoanScheme);
		}

		private void UpdateLoanScheme()
		{
			UI.UpdateBoundControl(this.LoanScheme);
		}

		private void RemoveLoanScheme()
		{ 
			this.collectionItem.SetFieldValueToNull("LoanSchemeID");
			this.collectionItem.SetFieldValueToNull("LoanSchemeID");
			this.UpdateLoanScheme();
		}

		private void EditLoanScheme()
		{ 
			this.LoanScheme.ReadOnly = true;
			int rowID = this.collectionItem.GetFieldAsInt("LoanSchemeID");
			// LoanSchemeListForm, like the collection picker, receives only the current ID.
			using (LoanSchemeListForm dlg = new LoanSchemeListForm(rowID))
			{
				DialogResult dr = dlg.ShowDialog();
				this.RefreshLoanScheme();

				if ((dr == DialogResult.OK) && (dlg.SelectedRowID != -1))
					this.collectionItem.SetFieldValue("LoanSchemeID", dlg.SelectedRowID);

				this.UpdateLoanScheme();
			}
		}
		#endregion


		#region Actions of UserPick1
		/// <summary>
		/// The five user-defined picks share one pattern: each has its own list, field and control,
		/// and its own code type User1 to User5.
		/// </summary>
		private void RefreshUserPick1()
		{
			this.collectionItem.ListOfUserPick1.Refresh();
			UI.BindToControl(this.collectionItem.ListOfUserPick1, "Description", "ID", this.collectionItem, "UserPick1ID", this.UserPick1);
		}

		private void UpdateUserPick1()
		{
			UI.UpdateBoundControl(this.UserPick1);
		}

		private void RemoveUserPick1()
		{
			this.collectionItem.SetFieldValueToNull("UserPick1ID");
			this.collectionItem.SetFieldValueToNull("UserPick1ID");
			this.UpdateUserPick1();
		}

		/// <summary>
		/// All user-pick pickers receive the item's media type, and only a confirmed row other than
		/// -1 is written back.
		/// </summary>
		private void EditUserPick1()
		{
			this.UserPick1.ReadOnly = true;
			int rowID = this.collectionItem.GetFieldAsInt("UserPick1ID");
			using (CodeListForm dlg = new CodeListForm(LE.Code.CodeTypes.User1, rowID, this.mediaTypeOfItem))
			{
				DialogResult dr = dlg.ShowDialog();
				this.RefreshUserPick1();

				if ((dr == DialogResult.OK) && (dlg.SelectedRowID != -1))
					this.collectionItem.SetFieldValue("UserPick1ID", dlg.SelectedRowID);

				this.UpdateUserPick1();
			}
		}
		#endregion

		#region Actions of UserPick2
		/// <summary>
		/// Binds the second user pick by Description to UserPick2ID.
		/// </summary>
		private void RefreshUserPick2()
		{
			this.collectionItem.ListOfUserPick2.Refresh();
			UI.BindToControl(this.collectionItem.ListOfUserPick2, "Description", "ID", this.collectionItem, "UserPick2ID", this.UserPick2);
		}

		private void UpdateUserPick2()
		{
			UI.UpdateBoundControl(this.UserPick2);
		}

		private void RemoveUserPick2()
		{
			this.collectionItem.SetFieldValueToNull("UserPick2ID");
			this.collectionItem.SetFieldValueToNull("UserPick2ID");
			this.UpdateUserPick2();
		}

		/// <summary>
		/// Opens the code list on User2 codes for this item's media type.
		/// </summary>
		private void EditUserPick2()
		{
			this.UserPick2.ReadOnly = true;
			int rowID = this.collectionItem.GetFieldAsInt("UserPick2ID");
			using (CodeListForm dlg = new CodeListForm(LE.Code.CodeTypes.User2, rowID, this.mediaTypeOfItem))
			{
				DialogResult dr = dlg.ShowDialog();
				this.RefreshUserPick2();

				if ((dr == DialogResult.OK) && (dlg.SelectedRowID != -1))
					this.collectionItem.SetFieldValue("UserPick2ID", dlg.SelectedRowID);

				this.UpdateUserPick2();
			}
		}
		#endregion

		#region Actions of UserPick3
		/// <summary>
		/// Binds the third user pick by Description to UserPick3ID.
		/// </summary>
		private void RefreshUserPick3()
		{
			this.collectionItem.ListOfUserPick3.Refresh();
			UI.BindToControl(this.collectionItem.ListOfUserPick3, "Description", "ID", this.collectionItem, "UserPick3ID", this.UserPick3);
		}
		private void UpdateUserPick3()
		{
			UI.UpdateBoundControl(this.UserPick3);
		}

		private void RemoveUserPick3()
		{
			this.collectionItem.SetFieldValueToNull("UserPick3ID");
			this.collectionItem.SetFieldValueToNull("UserPick3ID");
			this.UpdateUserPick3();
		}

		/// <summary>
		/// Opens the code list on User3 codes for this item's media type.
		/// </summary>
		private void EditUserPick3()
		{
			this.UserPick3.ReadOnly = true;
			int rowID = this.collectionItem.GetFieldAsInt("UserPick3ID");
			using (CodeListForm dlg = new CodeListForm(LE.Code.CodeTypes.User3, rowID, this.mediaTypeOfItem))
			{
				DialogResult dr = dlg.ShowDialog();
				this.RefreshUserPick3();

				if ((dr == DialogResult.OK) && (dlg.SelectedRowID != -1))
					this.collectionItem.SetFieldValue("UserPick3ID", dlg.SelectedRowID);

				this.UpdateUserPick3();
			}
		}
		#endregion

		#region Actions of UserPick4
		/// <summary>
		/// Binds the fourth user pick by Description to UserPick4ID.
		/// </summary>
		private void RefreshUserPick4()
		{
			this.collectionItem.ListOfUserPick4.Refresh();
			UI.BindToControl(this.collectionItem.ListOfUserPick4, "Description", "ID", this.collectionItem, "UserPick4ID", this.UserPick4);
		}

		private void UpdateUserPick4()
		{
			UI.UpdateBoundControl(this.UserPick4);
		}

		private void RemoveUserPick4()
		{
			this.collectionItem.SetFieldValueToNull("UserPick4ID");
			this.collectionItem.SetFieldValueToNull("UserPick4ID");
			this.UpdateUserPick4();
		}

		/// <summary>
		/// Opens the code list on User4 codes for this item's media type.
		/// </summary>
		private void EditUserPick4()
		{
			this.UserPick4.ReadOnly = true;
			int rowID = this.collectionItem.GetFieldAsInt("UserPick4ID");
			using (CodeListForm dlg = new CodeListForm(LE.Code.CodeTypes.User4, rowID, this.mediaTypeOfItem))
			{
				DialogResult dr = dlg.ShowDialog();
				this.RefreshUserPick4();

				if ((dr == DialogResult.OK) && (dlg.SelectedRowID != -1))
					this.collectionItem.SetFieldValue("UserPick4ID", dlg.SelectedRowID);

				this.UpdateUserPick4();
			}
		}
		#endregion

		#region Actions of UserPick5
		/// <summary>
		/// Binds the fifth user pick by Description to UserPick5ID.
		/// </summary>
		private void RefreshUserPick5()
		{
			this.collectionItem.ListOfUserPick5.Refresh();
			UI.BindToControl(this.collectionItem.ListOfUserPick5, "Description", "ID", this.collectionItem, "UserPick5ID", this.UserPick5);
		}

		private void UpdateUserPick5()
		{
			UI.UpdateBoundControl(this.UserPick5);
		}

		private void RemoveUserPick5()
		{
			this.collectionItem.SetFieldValueToNull("UserPick5ID");
			this.collectionItem.SetFieldValueToNull("UserPick5ID");
			this.UpdateUserPick5();
		}

		/// <summary>
		/// Opens the code list on User5 codes for this item's media type.
		/// </summary>
		private void EditUserPick5()
		{
			this.UserPick5.ReadOnly = true;
			int rowID = this.collectionItem.GetFieldAsInt("UserPick5ID");
			using (CodeListForm dlg = new CodeListForm(LE.Code.CodeTypes.User5, rowID, this.mediaTypeOfItem))
			{
				DialogResult dr = dlg.ShowDialog();
				this.RefreshUserPick5();

				if ((dr == DialogResult.OK) && (dlg.SelectedRowID != -1))
					this.collectionItem.SetFieldValue("UserPick5ID", dlg.SelectedRowID);

				this.UpdateUserPick5();
			}
		}
		#endregion

		/// <summary>
		/// Command-bar handler that reads the item's LVURL field as a string and passes it
		/// unchanged to Helper.OpenFile.
		/// </summary>
		private void welsatro1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			string path = this.collectionItem.GetFieldAsString("LVURL");
			Helper.OpenFile(path);

		}

	}
}
