/*
 * Gives the print-item editor its handlers for lookup fields such as the original country,
 * printer, language and series, two currencies, vendor, appraiser, insurer, conditions, storage,
 * collection, location, loan scheme and five user pick lists. Each field follows one pattern built
 * on the shared collectionItem record and one combo control. Refresh reloads the field's list and
 * binds the combo to it, with the list's ID as value and the item's ID field as target. Update
 * syncs the combo from the bound field, and Remove sets that field to null. Edit opens a modal
 * pick list seeded with the current ID, refreshes the lists, stores an accepted choice and then
 * syncs the combo.
 */
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Web;
using System.Windows.Forms;

using System.Xml.Serialization;
using ActiveReports = DataDynamics.ActiveReports;

using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX;
using Janus.Windows.UI;
using Janus.Windows.UI.CommandBars;



namespace LE
{
	public partial class CollectionItemForPrintForm : CollectionItemForm
    {
        #region Functions For Get and Set Specific Controls from Specific Classes
        #region OriginalCountryOfPublication

        /// <summary>
        /// Lets the user pick the original country of publication from the Country code list. The
        /// combo is made read-only so it can only be changed through this dialog. The dialog's
        /// result goes into OriginalCountryOfPublicationID, and both country combos are brought up
        /// to date afterwards.
        /// </summary>
        private void EditOriginalCountryOfPublication()
        {
            OriginalCountryOfPublication.ReadOnly = true;
            // Builds a Media from "ALL" rather than using mediaTypeOfItem, so the country list is
            // not tied to this item's media type. Language, currency, vendor, appraiser, insurer,
            // storage and location follow the same rule.
            Media media = new Media("ALL");
            // The current ID is passed to the dialog as its starting selection. It is read before
            // the dialog opens, so the stored value stays the same if the user cancels.
            int countryOfPubId = collectionItem.GetFieldAsInt("OriginalCountryOfPublicationID");
            using (CodeListForm f = new CodeListForm(LE.Code.CodeTypes.Country, countryOfPubId, media))
            {
                DialogResult dr = f.ShowDialog();

                // Both country lists are reloaded after the dialog closes, whatever the result.
                // This means any row the user can choose is already in the rebound list before the
                // field is set and the combos are updated.
                RefreshOriginalCountryOfPublication();
                RefreshCountryOfPublication();

                // The field changes only on OK with a real row. Cancel, or OK with SelectedRowID
                // of -1, keeps the old ID. For example, a stored ID of 7 stays 7 unless the user
                // confirms a row such as 31.
                if (dr == DialogResult.OK && f.SelectedRowID != -1)
                {
                    collectionItem.SetFieldValue("OriginalCountryOfPublicationID", f.SelectedRowID);
                }

                // Update runs after the field is written, so the combos show the new ID against
                // the lists that were just reloaded.
                UpdateOriginalCountryOfPublication();
                UpdateCountryOfPublication();
            }
        }
        #endregion

        #region OriginalPrinter

        /// <summary>
        /// Refreshes the printer combo
        /// </summary>
        private void RefreshOriginalPrinter()
        {
            collectionItem.ListOfOriginalPrinters.Refresh();
            // The combo shows each printer's Name column and stores its ID column, and its value
            // is tied to the item's OriginalPrinterID. Calling this again after the list changes
            // is how the combo picks up new or renamed printers.
            UI.BindToControl(collectionItem.ListOfOriginalPrinters,"Name","ID", collectionItem, "OriginalPrinterID", OriginalPrinter);
        }

        /// <summary>
        /// Only brings the OriginalPrinter combo into line with the value bound to it. It does not
        /// reload the printer list, so it is cheap to call after a field change.
        /// </summary>
        private void UpdateOriginalPrinter()
        {
            UI.UpdateBoundControl(OriginalPrinter);
        }

        /// <summary>
        /// Clears the original printer by setting OriginalPrinterID to null, then syncs the combo
        /// so it shows no printer.
        /// </summary>
        private void RemoveOriginalPrinter()
        {
            collectionItem.SetFieldValueToNull("OriginalPrinterID");
            collectionItem.SetFieldValueToNull("OriginalPrinterID");

            UpdateOriginalPrinter();
        }

        /// <summary>
        /// Original-printer picker. Unlike the country picker, it passes mediaTypeOfItem to
        /// PrinterListForm, so the printer list depends on the item's media type.
        /// </summary>
        private void EditOriginalPrinter()
        {
            OriginalPrinter.ReadOnly = true;
            int printerID = collectionItem.GetFieldAsInt("OriginalPrinterID");
            
            using (PrinterListForm f=new PrinterListForm(printerID, mediaTypeOfItem))
              {
                 DialogResult dr=f.ShowDialog();

                 // Both the original and the current printer combos are reloaded after the dialog,
                 // whatever its result. Only the original field can change here, but both controls
                 // are refreshed and updated together.
                 RefreshOriginalPrinter();
                 RefreshPrinter();

                 // Example: with OriginalPrinterID 12, choosing row 40 and pressing OK stores 40.
                 // Pressing Cancel leaves 12.
                 if(dr==DialogResult.OK && f.SelectedRowID!=-1)
                 { 
                     collectionItem.SetFieldValue("OriginalPrinterID", f.SelectedRowID);
                 }

                 UpdateOriginalPrinter();
                 UpdatePrinter();
              }
        }

        #endregion

        #region OriginalLanguage

        private void RefreshOriginalLanguage()
        {
            collectionItem.ListOfOriginalLanguages.Refresh();
            // Languages are shown by their Description column, not Name. The value is bound to
            // OriginalLanguageID.
            UI.BindToControl(collectionItem.ListOfOriginalLanguages,"Description","ID", collectionItem, "OriginalLanguageID", OriginalLanguage);
        }

        private void UpdateOriginalLanguage()
        {
            UI.UpdateBoundControl(OriginalLanguage);
        }

        /// <summary>
        /// Sets OriginalLanguageID to null and updates the combo. The list itself is not reloaded.
        /// </summary>
        private void RemoveOriginalLanguage()
        {
            collectionItem.SetFieldValueToNull("OriginalLanguageID");
            collectionItem.SetFieldValueToNull("OriginalLanguageID");

            UpdateOriginalLanguage();
        }

        /// <summary>
        /// Original-language picker using the Language code list for all media. Both language
        /// combos are reloaded and then updated, so they stay consistent with each other.
        /// </summary>
        private void EditOriginalLanguage()
        {
            OriginalLanguage.ReadOnly = true;
            Media media = new Media("ALL");
            int originalLanguageId=collectionItem.GetFieldAsInt("OriginalLanguageID");
            using (CodeListForm f = new CodeListForm(LE.Code.CodeTypes.Language, originalLanguageId, media))
            {

                DialogResult dr = f.ShowDialog();

                // Reloading before SetFieldValue keeps the usual order: list first, then field,
                // then control sync.
                RefreshOriginalLanguage();
                RefreshLanguage();

                if (dr == DialogResult.OK && f.SelectedRowID != -1)
                {
                    collectionItem.SetFieldValue("OriginalLanguageID", f.SelectedRowID);
                }

                UpdateOriginalLanguage();
                UpdateLanguage();
            }
        }

        #endregion

        #region OriginalSeries
        private void RefreshOriginalSeries()
        {
            collectionItem.ListOfOriginalSeries.Refresh();
            // The series list is bound to the OriginalNameOfSeries control, not a control named
            // after the series field. It shows Name and stores ID into OriginalSeriesID.
            UI.BindToControl(collectionItem.ListOfOriginalSeries,"Name","ID", collectionItem, "OriginalSeriesID", OriginalNameOfSeries);
        }

        private void UpdateOriginalSeries()
        {
            UI.UpdateBoundControl(OriginalNameOfSeries);
        }

        private void RemoveOriginalSeries()
        {
            collectionItem.SetFieldValueToNull("OriginalSeriesID");
            collectionItem.SetFieldValueToNull("OriginalSeriesID");

            UpdateOriginalSeries();
        }

        /// <summary>
        /// Series picker. SeriesListForm gets the current OriginalSeriesID and the item's media
        /// type, and afterwards both the original and current series combos are reloaded and
        /// updated.
        /// </summary>
        private void EditOriginalSeries()
        {
            OriginalNameOfSeries.ReadOnly = true;

            int seriesID=collectionItem.GetFieldAsInt("OriginalSeriesID");

            using (SeriesListForm seriesForm = new SeriesListForm(seriesID, mediaTypeOfItem))
            {

                DialogResult dr = seriesForm.ShowDialog();

                RefreshOriginalSeries();
                RefreshSeries();

                // If the dialog is dismissed without OK, or with no row selected (-1),
                // OriginalSeriesID stays as it was.
                if (dr == DialogResult.OK && seriesForm.SelectedRowID != -1)
                {
                    collectionItem.SetFieldValue("OriginalSeriesID", seriesForm.SelectedRowID);
                }

                UpdateOriginalSeries();
                UpdateSeries();
            }
        }
        #endregion

        #region PurchaseCurrency

        private void RefreshPurchaseCurrency()
        {
            collectionItem.ListOfPurchaseCurrencies.Refresh();
            // Purchase currency draws on ListOfPurchaseCurrencies, shown by Description and bound
            // to PurchaseCurrencyID.
            UI.BindToControl(collectionItem.ListOfPurchaseCurrencies,"Description","ID", collectionItem, "PurchaseCurrencyID", PurchaseCurrency);
        }
        
        private void UpdatePurchaseCurrency()
        {
            UI.UpdateBoundControl(PurchaseCurrency);
        }

        /// <summary>
        /// After nulling PurchaseCurrencyID, this rebinds the whole currency list instead of only
        /// calling UpdatePurchaseCurrency, so the list is reloaded as well. Vendor, appraiser,
        /// insurer, condition, cover condition and storage removal work the same way.
        /// </summary>
        private void RemovePurchaseCurrency()
        {
            collectionItem.SetFieldValueToNull("PurchaseCurrencyID");
            collectionItem.SetFieldValueToNull("PurchaseCurrencyID");

            RefreshPurchaseCurrency();
        }

        /// <summary>
        /// Purchase-currency picker using the Currency code list. The cover-price currency combo is
        /// refreshed too, but only the purchase combo is updated at the end.
        /// </summary>
        private void EditPurchaseCurrency()
        {
            PurchaseCurrency.ReadOnly = true;
            Media media = new Media("ALL");
            int purchaseCurrId=collectionItem.GetFieldAsInt("PurchaseCurrencyID");
            using (CodeListForm f = new CodeListForm(LE.Code.CodeTypes.Currency, purchaseCurrId, media))
            {
                DialogResult dr = f.ShowDialog();

                RefreshPurchaseCurrency();
                // The cover-price list is reloaded here without a matching
                // UpdateCoverPriceCurrency call. Its combo is re-synced only through this rebind.
                RefreshCoverPriceCurrency();

                if (dr == DialogResult.OK && f.SelectedRowID != -1)
                {
                    collectionItem.SetFieldValue("PurchaseCurrencyID", f.SelectedRowID);
                }

                UpdatePurchaseCurrency();
            }
        }
        #endregion

        #region CoverPriceCurrency

        private void RefreshCoverPriceCurrency()
        {
            collectionItem.ListOfCoverPriceCurrencies.Refresh();
            // The cover-price currency list is bound to the CoverCurrency control and the
            // CoverPriceCurrencyID field.
            UI.BindToControl(collectionItem.ListOfCoverPriceCurrencies,"Description","ID", collectionItem, "CoverPriceCurrencyID", CoverCurrency);
        }
        
        private void UpdateCoverPriceCurrency()
        {
            UI.UpdateBoundControl(CoverCurrency);
        }

        private void RemoveCoverPriceCurrency()
        {
            collectionItem.SetFieldValueToNull("CoverPriceCurrencyID");
            collectionItem.SetFieldValueToNull("CoverPriceCurrencyID");

            RefreshCoverPriceCurrency();
        }

        /// <summary>
        /// Cover-price currency picker. It mirrors EditPurchaseCurrency with the roles swapped:
        /// both currency lists are reloaded, but only CoverPriceCurrencyID can change and only
        /// CoverCurrency is updated afterwards.
        /// </summary>
        private void EditCoverPriceCurrency()
        {
            CoverCurrency.ReadOnly = true;
            Media media = new Media("ALL");
            int coverPriceCurrencyID=collectionItem.GetFieldAsInt("CoverPriceCurrencyID");
            using (CodeListForm f = new CodeListForm(LE.Code.CodeTypes.Currency, coverPriceCurrencyID, media))
            {

                DialogResult dr = f.ShowDialog();

                RefreshCoverPriceCurrency();
                RefreshPurchaseCurrency();

                // A confirmed row replaces CoverPriceCurrencyID. Any other outcome leaves the
                // stored currency as it was.
                if (dr == DialogResult.OK && f.SelectedRowID != -1)
                {
                    collectionItem.SetFieldValue("CoverPriceCurrencyID", f.SelectedRowID);
                }
            
                UpdateCoverPriceCurrency();
            }
        }
        #endregion

        #region PurchaseVendor

        private void RefreshPurchaseVendor()
        {
            collectionItem.ListOfPurchaseVendors.Refresh();
            UI.BindToControl(collectionItem.ListOfPurchaseVendors,"Description","ID", collectionItem, "PurchaseVendorID", PurchaseVendor);
        }
        
        private void UpdatePurchaseVendor()
        {
            UI.UpdateBoundControl(PurchaseVendor);
        }

        private void RemovePurchaseVendor()
        {
            collectionItem.SetFieldValueToNull("PurchaseVendorID");
            collectionItem.SetFieldValueToNull("PurchaseVendorID");

            RefreshPurchaseVendor();
        }

        /// <summary>
        /// Vendor picker using the Vendor code list for all media. Only the vendor combo is
        /// refreshed, because no other combo on this form shares this list.
        /// </summary>
        private void EditPurchaseVendor()
        {
            PurchaseVendor.ReadOnly = true;
            Media media = new Media("ALL");
            int vendorID=collectionItem.GetFieldAsInt("PurchaseVendorID");
            using (CodeListForm f = new CodeListForm(LE.Code.CodeTypes.Vendor, vendorID, media))
            {

                DialogResult dr = f.ShowDialog();

                RefreshPurchaseVendor();

                if (dr == DialogResult.OK && f.SelectedRowID != -1)
                {
                    // Only reached on OK with a selected row. The chosen row's ID becomes
                    // PurchaseVendorID.
                    collectionItem.SetFieldValue("PurchaseVendorID", f.SelectedRowID);
                }

                UpdatePurchaseVendor();
            }
        }
        #endregion

        #region Appraiser

        private void RefreshAppraiser()
        {
            collectionItem.ListOfAppraisers.Refresh();
            UI.BindToControl(collectionItem.ListOfAppraisers,"Description","ID", collectionItem, "AppraiserID", Appraiser);
        }
        
        private void UpdateAppraiser()
        {
            UI.UpdateBoundControl(Appraiser);
        }

        private void RemoveAppraiser()
        {
            collectionItem.SetFieldValueToNull("AppraiserID");
            collectionItem.SetFieldValueToNull("AppraiserID");

            RefreshAppraiser();
        }

        /// <summary>
        /// Appraiser picker. It follows the single-list pattern: reload the appraiser list, store a
        /// confirmed choice in AppraiserID, then sync the combo.
        /// </summary>
        private void EditAppraiser()
        {
            Appraiser.ReadOnly = true;
            Media media = new Media("ALL");
            int appraiserId=collectionItem.GetFieldAsInt("AppraiserID");
            using (CodeListForm f = new CodeListForm(LE.Code.CodeTypes.Appraiser, appraiserId, media))
            {
                DialogResult dr = f.ShowDialog();

                RefreshAppraiser();

                if (dr == DialogResult.OK && f.SelectedRowID != -1)
                {
                    collectionItem.SetFieldValue("AppraiserID", f.SelectedRowID);
                }

                UpdateAppraiser();
            }
        }
        #endregion

        #region Insurer

        private void RefreshInsurer()
        {
            collectionItem.ListOfInsurers.Refresh();
            UI.BindToControl(collectionItem.ListOfInsurers,"Description","ID", collectionItem, "InsurerID", Insurer);
        }
        
        private void UpdateInsurer()
        {
            UI.UpdateBoundControl(Insurer);
        }

        private void RemoveInsurer()
        {
            collectionItem.SetFieldValueToNull("InsurerID");
            collectionItem.SetFieldValueToNull("InsurerID");

            RefreshInsurer();
        }

        /// <summary>
        /// Insurer picker using the Insurer code list for all media. A cancelled dialog still
        /// reloads the list but keeps InsurerID unchanged.
        /// </summary>
        private void EditInsurer()
        {
            Insurer.ReadOnly = true;
            Media media = new Media("ALL");
            int insurerID=collectionItem.GetFieldAsInt("InsurerID");
            using (CodeListForm f = new CodeListForm(LE.Code.CodeTypes.Insurer, insurerID, media))
            {

                DialogResult dr = f.ShowDialog();

                RefreshInsurer();

                if (dr == DialogResult.OK && f.SelectedRowID != -1)
                {
                    collectionItem.SetFieldValue("InsurerID", f.SelectedRowID);
                }

                UpdateInsurer();
            }
        }
        #endregion

        #region Condition

        private void RefreshCondition()
        {
            collectionItem.ListOfConditions.Refresh();
            UI.BindToControl(collectionItem.ListOfConditions,"Description","ID", collectionItem, "ConditionID", Condition);
        }
        
        private void UpdateCondition()
        {
            UI.UpdateBoundControl(Condition);
        }

        private void RemoveCondition()
        {
            collectionItem.SetFieldValueToNull("ConditionID");
            collectionItem.SetFieldValueToNull("ConditionID");

            RefreshCondition();
        }

        /// <summary>
        /// Condition picker. Unlike the currency and vendor pickers, it passes mediaTypeOfItem, so
        /// the Condition list depends on the item's media type.
        /// </summary>
        private void EditCondition()
        {
            Condition.ReadOnly = true;
            int conditionID=collectionItem.GetFieldAsInt("ConditionID");
            using (CodeListForm f=new CodeListForm(LE.Code.CodeTypes.Condition, conditionID, mediaTypeOfItem))
            {
                DialogResult dr = f.ShowDialog();

                RefreshCondition();

                if (dr == DialogResult.OK && f.SelectedRowID != -1)
                {
                    collectionItem.SetFieldValue("ConditionID", f.SelectedRowID);
                }

                UpdateCondition();
            }
        }
        #endregion

        #region CoverCondition

        private void RefreshCoverCondition()
        {
            collectionItem.ListOfCoverConditions.Refresh();
            UI.BindToControl(collectionItem.ListOfCoverConditions,"Description","ID", collectionItem, "CoverConditionID", CoverCondition);
        }
        
        private void UpdateCoverCondition()
        {
            UI.UpdateBoundControl(CoverCondition);
        }

        private void RemoveCoverCondition()
        {
            collectionItem.SetFieldValueToNull("CoverConditionID");
            collectionItem.SetFieldValueToNull("CoverConditionID");

            RefreshCoverCondition();
        }

        /// <summary>
        /// Cover-condition picker using the CoverCondition code list for the item's media type. Its
        /// result goes only into CoverConditionID, independent of ConditionID.
        /// </summary>
        private void EditCoverCondition()
        {
            CoverCondition.ReadOnly = true;
            int cConditionID=collectionItem.GetFieldAsInt("CoverConditionID");
            using (CodeListForm f=new CodeListForm(LE.Code.CodeTypes.CoverCondition, cConditionID, mediaTypeOfItem))
            {

                DialogResult dr = f.ShowDialog();

                RefreshCoverCondition();

                if (dr == DialogResult.OK && f.SelectedRowID != -1)
                {
                    collectionItem.SetFieldValue("CoverConditionID", f.SelectedRowID);
                }

                UpdateCoverCondition();
            }
        }
        #endregion

        #region Storage

        private void RefreshStorage()
        {
            collectionItem.ListOfStorages.Refresh();
            UI.BindToControl(collectionItem.ListOfStorages,"Description","ID", collectionItem, "StorageID", Storage);
        }
        
        private void UpdateStorage()
        {
            UI.UpdateBoundControl(Storage);
        }

        private void RemoveStorage()
        {
            collectionItem.SetFieldValueToNull("StorageID");
            collectionItem.SetFieldValueToNull("StorageID");

            RefreshStorage();
        }

        /// <summary>
        /// Storage picker using the Storage code list for all media. It refreshes, stores a
        /// confirmed ID and updates, in that order.
        /// </summary>
        private void EditStorage()
        {
            Storage.ReadOnly = true;
            Media media = new Media("ALL");
            int storageID=collectionItem.GetFieldAsInt("StorageID");
            using (CodeListForm f = new CodeListForm(LE.Code.CodeTypes.Storage, storageID, media))
            {

                DialogResult dr = f.ShowDialog();

                RefreshStorage();

                if (dr == DialogResult.OK && f.SelectedRowID != -1)
                {
                    collectionItem.SetFieldValue("StorageID", f.SelectedRowID);
                }

                UpdateStorage();
            }
        }
        #endregion

        #region Collection

        private void RefreshCollection()
        {
            collectionItem.ListOfCollections.Refresh();
            // Collections are shown by Name and bound to CollectionID.
            UI.BindToControl(collectionItem.ListOfCollections,"Name","ID", collectionItem, "CollectionID", Collection);
        }
        
        private void UpdateCollection()
        {
            UI.UpdateBoundControl(Collection);
        }

        /// <summary>
        /// Nulls CollectionID and only re-syncs the combo. Unlike several other Remove methods
        /// above, it does not reload the list.
        /// </summary>
        private void RemoveCollection()
        {
            collectionItem.SetFieldValueToNull("CollectionID");
            collectionItem.SetFieldValueToNull("CollectionID");

            UpdateCollection();
        }

        /// <summary>
        /// Collection picker. CollectionListForm takes only the current ID, with no media argument,
        /// so the choice does not depend on media type.
        /// </summary>
        private void EditCollection()
        {
            Collection.ReadOnly = true;
            int colID=collectionItem.GetFieldAsInt("CollectionID");
            using (CollectionListForm f=new CollectionListForm(colID))
            {

                DialogResult dr = f.ShowDialog();

                RefreshCollection();

                if (dr == DialogResult.OK && f.SelectedRowID != -1)
                {
                    collectionItem.SetFieldValue("CollectionID", f.SelectedRowID);
                }

                UpdateCollection();
            }
        }
        #endregion

        #region Location

        private void RefreshLocation()
        {
            collectionItem.ListOfLocations.Refresh();
            // The location list is bound to the ItemLocation control, not a control named
            // Location. It shows Name and stores ID into LocationID.
            UI.BindToControl(collectionItem.ListOfLocations,"Name","ID", collectionItem, "LocationID", ItemLocation);
        }
        
        private void UpdateLocation()
        {
            UI.UpdateBoundControl(ItemLocation);
        }

        private void RemoveLocation()
        {
            collectionItem.SetFieldValueToNull("LocationID");
            collectionItem.SetFieldValueToNull("LocationID");

            UpdateLocation();
        }

        /// <summary>
        /// Location picker using the Location code list for all media. The result is written to
        /// LocationID and shown in ItemLocation.
        /// </summary>
        private void EditLocation()
        {
            ItemLocation.ReadOnly = true;
            Media media = new Media("ALL");
            int locationID=collectionItem.GetFieldAsInt("LocationID");
            using (CodeListForm f = new CodeListForm(LE.Code.CodeTypes.Location, locationID, media))
            {

                DialogResult dr = f.ShowDialog();

                RefreshLocation();

                if (dr == DialogResult.OK && f.SelectedRowID != -1)
                {
                    collectionItem.SetFieldValue("LocationID", f.SelectedRowID);
                }

                UpdateLocation();
            }
        }
        #endregion

        #region LoanScheme

        private void RefreshLoanScheme()
        {
            collectionItem.ListOfLoanSchemes.Refresh();
            UI.BindToControl(collectionItem.ListOfLoanSchemes,"Name","ID", collectionItem, "LoanSchemeID", LoanScheme);
        }
        
        private void UpdateLoanScheme()
        {
            UI.UpdateBoundControl(LoanScheme);
        }

        private void RemoveLoanScheme()
        {
            collectionItem.SetFieldValueToNull("LoanSchemeID");
            collectionItem.SetFieldValueToNull("LoanSchemeID");

            UpdateLoanScheme();
        }

        /// <summary>
        /// Loan-scheme picker. LoanSchemeListForm gets only the current LoanSchemeID. A confirmed
        /// row replaces it, and the list is reloaded either way.
        /// </summary>
        private void EditLoanScheme()
        {
            LoanScheme.ReadOnly = true;
            int loanSchemeID=collectionItem.GetFieldAsInt("LoanSchemeID");
            using (LoanSchemeListForm f=new LoanSchemeListForm(loanSchemeID))
            {

                DialogResult dr = f.ShowDialog();

                RefreshLoanScheme();

                if (dr == DialogResult.OK && f.SelectedRowID != -1)
                {
                    collectionItem.SetFieldValue("LoanSchemeID", f.SelectedRowID);
                }

                UpdateLoanScheme();
            }
        }
        #endregion

        #region User Pick 1
        
        private void RefreshUserPick1()
        {
            collectionItem.ListOfUserPick1.Refresh();
            // User pick lists 1 to 5 all follow this shape: ListOfUserPickN shown by Description
            // and bound to UserPickNID on the UserPickN control.
            UI.BindToControl(collectionItem.ListOfUserPick1,"Description","ID", collectionItem, "UserPick1ID", UserPick1);
        }
        
        private void UpdateUserPick1()
        {
            UI.UpdateBoundControl(UserPick1);
        }

        /// <summary>
        /// Sets UserPick1ID to null and syncs the combo without reloading the list. User picks 2 to
        /// 5 do the same.
        /// </summary>
        private void RemoveUserPick1()
        {
            collectionItem.SetFieldValueToNull("UserPick1ID");
            collectionItem.SetFieldValueToNull("UserPick1ID");

            UpdateUserPick1();
        }

        /// <summary>
        /// User pick 1 uses code type User1 and the item's media type, so the available values
        /// depend on media type. Picks 2 to 5 use User2 to User5 in the same way.
        /// </summary>
        private void EditUserPick1()
        {
            UserPick1.ReadOnly = true;
            int u1ID=collectionItem.GetFieldAsInt("UserPick1ID");
            using (CodeListForm f=new CodeListForm(LE.Code.CodeTypes.User1, u1ID, mediaTypeOfItem))
            {
                DialogResult dr = f.ShowDialog();

                RefreshUserPick1();

                // Example: with UserPick1ID 3, choosing row 9 and pressing OK stores 9. Cancel
                // keeps 3.
                if (dr == DialogResult.OK && f.SelectedRowID != -1)
                {
                    collectionItem.SetFieldValue("UserPick1ID", f.SelectedRowID);
                }

                UpdateUserPick1();
            }

        }
        #endregion

        #region User Pick 2

        private void RefreshUserPick2()
        {
            collectionItem.ListOfUserPick2.Refresh();
            UI.BindToControl(collectionItem.ListOfUserPick2,"Description","ID", collectionItem, "UserPick2ID", UserPick2);
        }
        
        private void UpdateUserPick2()
        {
            UI.UpdateBoundControl(UserPick2);
        }

        private void RemoveUserPick2()
        {
            collectionItem.SetFieldValueToNull("UserPick2ID");
            collectionItem.SetFieldValueToNull("UserPick2ID");

            UpdateUserPick2();
        }

        /// <summary>
        /// Same flow as user pick 1, using code type User2 and the UserPick2 field and control.
        /// </summary>
        private void EditUserPick2()
        {
            UserPick2.ReadOnly = true;
            int u2ID=collectionItem.GetFieldAsInt("UserPick2ID");
            using (CodeListForm f=new CodeListForm(LE.Code.CodeTypes.User2, u2ID, mediaTypeOfItem))
            {
                DialogResult dr = f.ShowDialog();

                RefreshUserPick2();

                if (dr == DialogResult.OK && f.SelectedRowID != -1)
                {
                    collectionItem.SetFieldValue("UserPick2ID", f.SelectedRowID);
                }

                UpdateUserPick2();
            }

        }
        #endregion

        #region User Pick 3

        private void RefreshUserPick3()
        {
            collectionItem.ListOfUserPick3.Refresh();
            UI.BindToControl(collectionItem.ListOfUserPick3,"Description","ID", collectionItem, "UserPick3ID", UserPick3);
        }
        
        private void UpdateUserPick3()
        {
            UI.UpdateBoundControl(UserPick3);
        }

        private void RemoveUserPick3()
        {
            collectionItem.SetFieldValueToNull("UserPick3ID");
            collectionItem.SetFieldValueToNull("UserPick3ID");

            UpdateUserPick3();
        }

        /// <summary>
        /// Same flow using code type User3. Only UserPick3ID can change.
        /// </summary>
        private void EditUserPick3()
        {
            UserPick3.ReadOnly = true;
            int u3ID=collectionItem.GetFieldAsInt("UserPick3ID");
            using (CodeListForm f=new CodeListForm(LE.Code.CodeTypes.User3, u3ID, mediaTypeOfItem))
            {
                DialogResult dr = f.ShowDialog();

                RefreshUserPick3();

                if (dr == DialogResult.OK && f.SelectedRowID != -1)
                {
                    collectionItem.SetFieldValue("UserPick3ID", f.SelectedRowID);
                }

                UpdateUserPick3();
            }

        }
        #endregion

        #region User Pick 4

        private void RefreshUserPick4()
        {
            collectionItem.ListOfUserPick4.Refresh();
            UI.BindToControl(collectionItem.ListOfUserPick4,"Description","ID", collectionItem, "UserPick4ID", UserPick4);
        }
        
        private void UpdateUserPick4()
        {
            UI.UpdateBoundControl(UserPick4);
        }

        private void RemoveUserPick4()
        {
            collectionItem.SetFieldValueToNull("UserPick4ID");
            collectionItem.SetFieldValueToNull("UserPick4ID");

            UpdateUserPick4();
        }

        /// <summary>
        /// Same flow using code type User4. Only UserPick4ID can change.
        /// </summary>
        private void EditUserPick4()
        {
            UserPick4.ReadOnly = true;
            int u4ID=collectionItem.GetFieldAsInt("UserPick4ID");
            using (CodeListForm f=new CodeListForm(LE.Code.CodeTypes.User4, u4ID, mediaTypeOfItem))
            {
                DialogResult dr = f.ShowDialog();

                RefreshUserPick4();

                if (dr == DialogResult.OK && f.SelectedRowID != -1)
                {
                    collectionItem.SetFieldValue("UserPick4ID", f.SelectedRowID);
                }

                UpdateUserPick4();
            }
            
        }
        #endregion

       #region User Pick 5

        private void RefreshUserPick5()
        {
            collectionItem.ListOfUserPick5.Refresh();
            UI.BindToControl(collectionItem.ListOfUserPick5,"Description","ID", collectionItem, "UserPick5ID", UserPick5);
        }
        
        private void UpdateUserPick5()
        {
            UI.UpdateBoundControl(UserPick5);
        }

        private void RemoveUserPick5()
        {
            collectionItem.SetFieldValueToNull("UserPick5ID");
            collectionItem.SetFieldValueToNull("UserPick5ID");

            UpdateUserPick5();
        }

        /// <summary>
        /// Last user pick list, using code type User5. Like the others, it reloads its list before
        /// writing a confirmed ID, then syncs UserPick5.
        /// </summary>
        private void EditUserPick5()
        {
            UserPick5.ReadOnly = true;
            int u5ID=collectionItem.GetFieldAsInt("UserPick5ID");
            using (CodeListForm f=new CodeListForm(LE.Code.CodeTypes.User5, u5ID, mediaTypeOfItem))
            {
                DialogResult dr = f.ShowDialog();

                RefreshUserPick5();

                if (dr == DialogResult.OK && f.SelectedRowID != -1)
                {
                    collectionItem.SetFieldValue("UserPick5ID", f.SelectedRowID);
                }

                UpdateUserPick5();
            }
            
        }
        #endregion

        #endregion
        #region Event Handlers
        /// <summary>
        /// Opens the item's linked web page when the command is clicked. The URL is read from the
        /// LVURL field at click time, not cached when the form loads.
        /// </summary>
        private void welsatro1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            //We cannot call UI's OpenFile function here because this is the Print item
            //we open this file without having created the collection item

            string url = collectionItem.GetFieldAsString("LVURL");
            // The URL string is handed to Helper.OpenFile as it is, with no check here for an
            // empty or missing value.
            Helper.OpenFile(url);
        }
        #endregion
	}
}
