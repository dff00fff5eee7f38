/*
 * Moves data between this print-item dialog's controls and the collection item record, opens
 * pick-lists for its coded fields, and manages layout editing and side dialogs. Most coded fields
 * follow one four-step pattern. A Refresh method reloads the item's lookup list and rebinds the
 * control, and an Update method pushes the control's value through its binding. A Remove method
 * sets the ID field to null and updates the control. An Edit method opens a list form, refreshes,
 * applies a confirmed selection and updates. Layout editing runs from StartEditingLayout to
 * EndEditingLayout, which disable and re-enable the fixed-fields bar and show and hide the two
 * docked field forms around the field list's editing mode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace LE
{
	public partial class CollectionItemForPrintForm : CollectionItemForm
	{
		// ----------------------------------------------
		private void PrintReport()
		{
			// Permission is checked before printer presence, so a user without print rights gets
			// the permission error even on a machine with no printer; the report opens only when
			// both checks pass.
			if (!Security.MembershipRole.GetFieldAsBool("AllowPrint"))
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");

			else if (!Helper.IsPrinterInstalled())
				UI.ShowErrorDialog("The report cannot be diplayed because no printer is installed on this machine.\r\nIf necessary, add a dummy printer and then retry.");

			else
			{
				// The report form gets a media object built from "PRINT" plus this item's ID, and
				// the using block disposes it once the modal dialog returns.
				var media = new Media("PRINT");
				using (var reportForm = new CollectionItemReportForm(media, ID))
					reportForm.ShowDialog();
			}
		}

        /// <summary>
        /// Gives the base form the ID of the loaded collection item, read from collectionItem
        /// rather than from any control on the form.
        /// </summary>
        protected override int GetIDOfItem()
        {
            return collectionItem.ID;
        }

		// --------------------------------------------------
		// Start Form Layout methods
		// --------------------------------------------------
		private void LoadLayout()
		{
			// pull the customized names of the standard fields
			GetStandardFieldLabels();

			// load the list of fields for the proper area
			// this has to be here because it's handling all of the events 
			// for the selected field and dependent docked forms
			if (editorFieldDetailForm != null)
			{
				// Select and deselect events from the selected field reach both docked forms, move
				// and size events reach only the detail form, and edits to the field set make the
				// list form rebuild its listing.
				editorFieldList.Initialize(tabControl);
				editorFieldList.SelectedEditorField.OnSelectEvent += editorFieldDetailForm.ControlSelected;
				editorFieldList.SelectedEditorField.OnDeSelectEvent += editorFieldDetailForm.ControlDeSelected;
				editorFieldList.SelectedEditorField.OnSelectEvent += editorFieldListForm.ControlSelected;
				editorFieldList.SelectedEditorField.OnDeSelectEvent += editorFieldListForm.ControlDeSelected;
				editorFieldList.OnEditFieldsEvent += editorFieldListForm.RefreshListOfFields;
				editorFieldList.SelectedEditorField.OnMoveEvent += editorFieldDetailForm.ControlMoved;
				editorFieldList.SelectedEditorField.OnSizeEvent += editorFieldDetailForm.ControlSized;
				// A second select handler on the list form; multicast delegates run in the order
				// they were added, so ControlVisible runs after that form's ControlSelected.
				editorFieldList.SelectedEditorField.OnSelectEvent += editorFieldListForm.ControlVisible;
			}
		}

		/// <summary>
		/// Each of the four fixed labels is filled by building a DatabaseField for its column and
		/// asking the field list for the caption that matches the field's CustomName.
		/// </summary>
		private void GetStandardFieldLabels()
		{
			DatabaseField dfTitle = new DatabaseField("Title");
			this.Title_Label.Text = editorFieldList.GetControlCaption(dfTitle.CustomName);

			DatabaseField dfSubTitle = new DatabaseField("SubTitle");
			this.SubTitle_Label.Text = editorFieldList.GetControlCaption(dfSubTitle.CustomName);

			DatabaseField dfCode = new DatabaseField("Code");
			this.Code_Label.Text = editorFieldList.GetControlCaption(dfCode.CustomName);

			DatabaseField dfStatus = new DatabaseField("Status");
			this.Status_Label.Text = editorFieldList.GetControlCaption(dfStatus.CustomName);
		}

		/// <summary>
		/// Disables the fixed-fields bar, puts the tab control's fields into edit mode, then shows
		/// the docked list and detail forms; the busy indicator is cleared in finally even if a
		/// step throws.
		/// </summary>
		private void StartEditingLayout()
		{
			try
			{
				UI.ShowBusy(true);

				this.fixedFieldsExplorerBar.Enabled = false;

				this.editorFieldList.BeginEditing(tabControl);

				this.editorFieldListForm.Show();
				this.editorFieldDetailForm.BeginEditing();
				this.editorFieldDetailForm.Show();
			}
			finally
			{
				UI.ShowBusy(false);
			}

		}

		/// <summary>
		/// Ends edit mode, saves the layout from the tab control, hides the docked forms, re-reads
		/// the standard labels, refreshes control state and re-enables the fixed-fields bar; the
		/// busy indicator is again cleared in finally.
		/// </summary>
		private void EndEditingLayout()
		{
			try
			{
				UI.ShowBusy(true);

				editorFieldList.EndEditing(tabControl);

				StringList sl = new StringList();
				editorFieldList.Save(ref sl, tabControl);

				this.editorFieldDetailForm.Hide();
				this.editorFieldListForm.Hide();

				// Labels are read again after Save so a caption changed while editing shows at
				// once on the fixed labels.
				this.GetStandardFieldLabels();
				this.ToggleControls();

				this.fixedFieldsExplorerBar.Enabled = true;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		// --------------------------------------------------
		// End Form Layout methods
		// --------------------------------------------------


		// --------------------------------------------------
		// Start Update Controls
		// --------------------------------------------------
		private void UpdateControls()
		{
			// item details
			UI.UpdateBoundControl(this.Title);
			// Every bound control is flushed through UI.UpdateBoundControl in turn; lookup fields
			// then also hand the control's text, with mediaTypeOfItem, to the item's matching
			// Update method, always after the flush.
			UI.UpdateBoundControl(this.SubTitle);
			UI.UpdateBoundControl(this.Code);
			UI.UpdateBoundControl(this.Status);
			collectionItem.UpdateStatus(this.Status.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.Barcode);
			// ISBN is a composite control, so its 10- and 13-digit sub-controls are flushed
			// separately.
			UI.UpdateBoundControl(this.ISBN.ISBN10Control);
			UI.UpdateBoundControl(this.ISBN.ISBN13Control);
			UI.UpdateBoundControl(this.LCCN);
			UI.UpdateBoundControl(this.NameOfSeries);
			// The series text goes to the item right after the series control is flushed,
			// following the same order as status above.
			collectionItem.UpdateSeries(this.NameOfSeries.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.Volume);
			UI.UpdateBoundControl(this.Summary);
			UI.UpdateBoundControl(this.Keywords);
			UI.UpdateBoundControl(this.Dewey);
			UI.UpdateBoundControl(this.LCC);
			UI.UpdateBoundControl(this.NoOfPages);

			UI.UpdateBoundControl(this.Format);
			// Format, paper type, type face, file format and case type each pair a flush with an
			// item update; plain flags such as IsSerial only need the flush.
			collectionItem.UpdateFormat(this.Format.Control.Text, this.mediaTypeOfItem);

			UI.UpdateBoundControl(this.IsSerial);
			UI.UpdateBoundControl(this.PaperType);
			collectionItem.UpdatePaperType(this.PaperType.Control.Text, this.mediaTypeOfItem);

			UI.UpdateBoundControl(this.TypeFace);
			collectionItem.UpdateTypeFace(this.TypeFace.Control.Text, this.mediaTypeOfItem);

			UI.UpdateBoundControl(this.HeightOfItem);
			UI.UpdateBoundControl(this.WidthOfItem);
			UI.UpdateBoundControl(this.DepthOfItem);
			UI.UpdateBoundControl(this.IsIllustrated);
			UI.UpdateBoundControl(this.IsCollectable);
			UI.UpdateBoundControl(this.IsAutographed);
			UI.UpdateBoundControl(this.Dedication);

			UI.UpdateBoundControl(this.IsEbook);
			UI.UpdateBoundControl(this.EBook);
			UI.UpdateBoundControl(this.FileFormat);
			collectionItem.UpdateFileFormat(this.FileFormat.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.CaseType);
			collectionItem.UpdateCaseType(this.CaseType.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.NoOfFiles);

			UI.UpdateBoundControl(this.Publisher);
			// Publication fields interleave the same way: dates are flushed only, while publisher,
			// country and printer are also passed on as text.
			collectionItem.UpdatePublisher(this.Publisher.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.PublishedDate);
			UI.UpdateBoundControl(this.CountryOfPublication);
			collectionItem.UpdatePublicationCountry(this.CountryOfPublication.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.CopyrightDate);
			UI.UpdateBoundControl(this.Printer);
			collectionItem.UpdatePrinter(this.Printer.Control.Text, this.mediaTypeOfItem);

			UI.UpdateBoundControl(this.Language);
			collectionItem.UpdateLanguage(this.Language.Control.Text, this.mediaTypeOfItem);

			UI.UpdateBoundControl(this.Edition);
			UI.UpdateBoundControl(this.Printing);

			UI.UpdateBoundControl(this.OriginalTitle);
			UI.UpdateBoundControl(this.OriginalSubtitle);
			UI.UpdateBoundControl(this.OriginalPublisher);
			// The original-edition fields mirror the current-edition ones, each lookup paired with
			// its own Update method on the item.
			collectionItem.UpdateOriginalPublisher(this.OriginalPublisher.Control.Text, this.mediaTypeOfItem);

			UI.UpdateBoundControl(this.OriginalPublishedDate);
			UI.UpdateBoundControl(this.OriginalCopyrightDate);
			UI.UpdateBoundControl(this.OriginalCountryOfPublication);
			collectionItem.UpdateOriginalPublicationCountry(this.OriginalCountryOfPublication.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.OriginalPrinter);
			collectionItem.UpdateOriginalPrinter(this.OriginalPrinter.Control.Text, this.mediaTypeOfItem);

			UI.UpdateBoundControl(this.OriginalLanguage);
			collectionItem.UpdateOriginalLanguage(this.OriginalLanguage.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.OriginalNameOfSeries);
			collectionItem.UpdateOriginalSeries(this.OriginalNameOfSeries.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.OriginalVolume);

			UI.UpdateBoundControl(this.PurchaseDate);
			UI.UpdateBoundControl(this.PurchaseCurrency);
			// Both currency fields and the vendor, appraiser and insurer lists are passed to the
			// item; the amounts beside them are only flushed.
			collectionItem.UpdatePurchaseCurrency(this.PurchaseCurrency.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.PurchaseCost);
			UI.UpdateBoundControl(this.CoverCurrency);
			collectionItem.UpdateCoverPriceCurrency(this.CoverCurrency.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.CoverPrice);
			UI.UpdateBoundControl(this.CurrentValue);
			UI.UpdateBoundControl(this.PurchaseVendor);
			collectionItem.UpdatePurchaseVendor(this.PurchaseVendor.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.Appraiser);
			collectionItem.UpdateAppraiser(this.Appraiser.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.Insurer);
			collectionItem.UpdateInsurer(this.Insurer.Control.Text, this.mediaTypeOfItem);

			UI.UpdateBoundControl(this.IsForSale);
			UI.UpdateBoundControl(this.SaleDate);
			UI.UpdateBoundControl(this.SellingPrice);

			UI.UpdateBoundControl(this.Condition);
			collectionItem.UpdateCondition(this.Condition.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.CoverCondition);
			collectionItem.UpdateCoverCondition(this.CoverCondition.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.Storage);
			collectionItem.UpdateStorage(this.Storage.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.Ratings);

			UI.UpdateBoundControl(this.IsRead);
			UI.UpdateBoundControl(this.ReadToPage);
			UI.UpdateBoundControl(this.LastReadDate);
			UI.UpdateBoundControl(this.PersonalReview);

			UI.UpdateBoundControl(this.Collection);
			UI.UpdateBoundControl(this.ItemLocation);
			collectionItem.UpdateLocation(this.ItemLocation.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.LoanScheme);

			// user defined fields
			UI.UpdateBoundControl(this.UserNumber1);
			UI.UpdateBoundControl(this.UserNumber2);
			UI.UpdateBoundControl(this.UserNumber3);
			UI.UpdateBoundControl(this.UserNumber4);
			UI.UpdateBoundControl(this.UserNumber5);
			UI.UpdateBoundControl(this.UserText1);
			UI.UpdateBoundControl(this.UserText2);
			UI.UpdateBoundControl(this.UserText3);
			UI.UpdateBoundControl(this.UserText4);
			UI.UpdateBoundControl(this.UserText5);
			UI.UpdateBoundControl(this.UserDate1);
			UI.UpdateBoundControl(this.UserDate2);
			UI.UpdateBoundControl(this.UserDate3);
			UI.UpdateBoundControl(this.UserDate4);
			UI.UpdateBoundControl(this.UserDate5);
			UI.UpdateBoundControl(this.UserPick1);
			// Of the user-defined fields, only the five pick fields are also passed to the item,
			// each through its own numbered Update method.
			collectionItem.UpdateUserPick1(this.UserPick1.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.UserPick2);
			collectionItem.UpdateUserPick2(this.UserPick2.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.UserPick3);
			collectionItem.UpdateUserPick3(this.UserPick3.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.UserPick4);
			collectionItem.UpdateUserPick4(this.UserPick4.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.UserPick5);
			collectionItem.UpdateUserPick5(this.UserPick5.Control.Text, this.mediaTypeOfItem);
			UI.UpdateBoundControl(this.UserCheck1);
			UI.UpdateBoundControl(this.UserCheck2);
			UI.UpdateBoundControl(this.UserCheck3);
			UI.UpdateBoundControl(this.UserCheck4);
			UI.UpdateBoundControl(this.UserCheck5);
			UI.UpdateBoundControl(this.UserNotes1);
			UI.UpdateBoundControl(this.UserNotes2);
			UI.UpdateBoundControl(this.UserNotes3);
			UI.UpdateBoundControl(this.UserNotes4);
			UI.UpdateBoundControl(this.UserNotes5);
		}
		// --------------------------------------------------
		// End Update Controls
		// --------------------------------------------------


		// ---------------------------------------------
		private void Cancel()
		{
			// Cancelling only undoes creation: a record flagged NewlyCreated is removed, while an
			// existing item is not touched here.
			if (collectionItem.NewlyCreated)
				collectionItem.Remove();
		}

		// ---------------------------------------------
		private void UpdateFromWebSearch()
		{
			// Needs edit rights and either an ISBN-10 or an LCCN to search by; with neither, the
			// search form never opens.
			if (!Security.MembershipRole.GetFieldAsBool("AllowEdit"))
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");

			else if (ISBN.ISBN10Control.Text.Trim() == string.Empty && LCCN.Text.Trim() == string.Empty)
				UI.ShowErrorDialog(ERROR_CANTUPDATEFROMWEB);

			else
			{
				// ISBN-10 wins when both are filled: an ISBN-10 of " X1 " searches by "X1"
				// whatever the LCCN holds, and a blank ISBN-10 falls back to the trimmed LCCN.
				string isbnLccn = string.Empty;
				if (this.ISBN.ISBN10Control.Text.Trim() != string.Empty)
					isbnLccn = this.ISBN.ISBN10Control.Text.Trim();

				else
					isbnLccn = LCCN.Text.Trim();

				// Pending edits are saved before the search form opens, so the search starts from
				// the stored record.
				this.Save(false);

				bool updated = false;
				using(var searchForm = new WebSearchForm(this.mediaTypeOfItem, isbnLccn))
				{
					searchForm.ShowDialog();
					// IsDirty is read inside the using block, before the search form is disposed.
					updated = searchForm.IsDirty;
				}

				if (updated)
				{
					// When the search changed the item, IsModified is cleared, closeAction is set
					// to ReOpen, and setting DialogResult to OK closes this modal dialog. The item
					// was saved before the search, so the form closes without its save: what it
					// still shows is neither asked about nor written over the update.
					collectionItem.IsModified = false;
					this.FormClosing -= new FormClosingEventHandler(this.CollectionItemForPrintForm_FormClosing);
					closeAction = CloseAction.ReOpen;
					DialogResult = DialogResult.OK;
				}
			}
		}

		// --------------------------------------------------
		private void EditLoans()
		{
			// Either loan permission is enough; the loan list form is given the item's own
			// ListOfLoans collection and the media type.
			if (!Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans") && !Security.MembershipRole.GetFieldAsBool("AllowManageLoans"))
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");

			else
				using (CollectionItemLoanListForm loanForm = new CollectionItemLoanListForm(this.collectionItem.ListOfLoans, this.mediaTypeOfItem))
					loanForm.ShowDialog();
		}

		/// <summary>
		/// Opens the contents list on the item's ListOfContentItems with no permission check,
		/// unlike loans and the web update.
		/// </summary>
		private void EditContents()
		{
			using (var frm = new CollectionItemContentListForm(this.collectionItem.ListOfContentItems))
				frm.ShowDialog();
		}


		// -------------------------------------------
		private void UpdateFormCaption()
		{
			// update the caption with the title
			this.Text = "Print Item - " + this.Title.Text;

			// The title part is set first; the suffix is added only when an item is loaded and
			// loaned, e.g. a title of Emma gives "Print Item - Emma (ON LOAN)".
			if (collectionItem != null)
			{
				if (collectionItem.IsLoaned)
					this.Text += " (ON LOAN)";
			}
		}

		// --------------------------------------------------
		// beg: PROCESS PAGE methods
		// --------------------------------------------------
		private void RefreshStatus()
		{
			// The status list is reloaded before rebinding so codes added in the pick-list appear;
			// the control shows Description and writes ID into the item's StatusID.
			this.collectionItem.ListOfStatus.Refresh();

			UI.BindToControl(
				this.collectionItem.ListOfStatus, "Description", "ID",
				this.collectionItem, "StatusID", this.Status);

		}
		private void UpdateStatus()
		{
			UI.UpdateBoundControl(this.Status);
		}

		/// <summary>
		/// Sets StatusID to null on the item, then flushes the Status control so the cleared value
		/// is applied through the binding.
		/// </summary>
		private void RemoveStatus()
		{
			collectionItem.SetFieldValueToNull(@"StatusID");
			collectionItem.SetFieldValueToNull(@"StatusID");
			this.UpdateStatus();
		}

		private void EditStatus()
		{
			Status.ReadOnly = true;
			// Statuses are listed for all media, unlike format or type face, which filter by this
			// item's media type.
			Media media = new Media("ALL");
			int itemID = collectionItem.GetFieldAsInt("StatusID");

			using (CodeListForm frm = new CodeListForm(LE.Code.CodeTypes.Status, itemID, media))
			{
				DialogResult res = frm.ShowDialog();
				// The list is refreshed whatever the result, as codes may have been changed in the
				// dialog even if it was cancelled; only OK with a real row (SelectedRowID not -1)
				// changes StatusID.
				RefreshStatus();

				if (res == DialogResult.OK && frm.SelectedRowID != -1)
					collectionItem.SetFieldValue("StatusID", frm.SelectedRowID);

				// Flushing last makes the control agree with the rebound list and any newly set
				// StatusID.
				UpdateStatus();
			}
		}


		// --------------------------------------------------
		// beg: DETAILS PAGE methods
		// --------------------------------------------------
		private void EditKeywords()
		{
			// The keyword dialog edits the links for this item's ID, and afterwards its keyword
			// strings are copied into the Keywords field whatever the dialog result.
			using (KeywordListForm frm = new KeywordListForm(this.ID, KeywordLink.Types.CollectionItem))
			{

				DialogResult res = frm.ShowDialog();

				this.collectionItem.SetFieldValue("Keywords", frm.ListOfKeywordStrings);
			}
		}

		/// <summary>
		/// Same as RefreshStatus, but on ListOfFormats and the FormatID field.
		/// </summary>
		private void RefreshFormat()
		{
			this.collectionItem.ListOfFormats.Refresh();
			UI.BindToControl(
				this.collectionItem.ListOfFormats, "Description", "ID",
				this.collectionItem, "FormatID", this.Format);
		}
		private void UpdateFormat()
		{
			UI.UpdateBoundControl(this.Format);
		}

		/// <summary>
		/// Sets FormatID to null and flushes the Format control through its binding.
		/// </summary>
		private void RemoveFormat()
		{
			collectionItem.SetFieldValueToNull("FormatID");
			collectionItem.SetFieldValueToNull("FormatID");
			this.UpdateFormat();
		}

		/// <summary>
		/// Unlike status, the format pick-list is filtered by mediaTypeOfItem rather than by an
		/// "ALL" media object.
		/// </summary>
		private void EditFormat()
		{
			Format.ReadOnly = true;
			int itemID = collectionItem.GetFieldAsInt("FormatID");
			using (CodeListForm frm = new CodeListForm(LE.Code.CodeTypes.Format, itemID, mediaTypeOfItem))
			{
				DialogResult res = frm.ShowDialog();

				// Refreshed before the selection is applied, so a format created in the dialog is
				// already in the bound list when FormatID is set to its row.
				RefreshFormat();

				if (res == DialogResult.OK && frm.SelectedRowID != -1)
					collectionItem.SetFieldValue("FormatID", frm.SelectedRowID);

				UpdateFormat();
			}
		}

		/// <summary>
		/// Rebinds the TypeFace control to the reloaded ListOfTypeFaces, showing Description and
		/// storing ID in TypeFaceID.
		/// </summary>
		private void RefreshTypeFace()
		{
			this.collectionItem.ListOfTypeFaces.Refresh();
			UI.BindToControl(
				this.collectionItem.ListOfTypeFaces, "Description", "ID",
				this.collectionItem, "TypeFaceID", this.TypeFace);
		}

		private void UpdateTypeFace()
		{
			UI.UpdateBoundControl(this.TypeFace);
		}

		private void RemoveTypeFace()
		{
			this.collectionItem.SetFieldValueToNull("TypeFaceID");
			this.collectionItem.SetFieldValueToNull("TypeFaceID");
			this.UpdateTypeFace();
		}

		/// <summary>
		/// Same flow as EditFormat: filter by media type, refresh, apply only an OK with a real
		/// row, then flush.
		/// </summary>
		private void EditTypeFace()
		{
			this.TypeFace.ReadOnly = true;
			int itemID = this.collectionItem.GetFieldAsInt("TypeFaceID");
			using (CodeListForm frm = new CodeListForm(LE.Code.CodeTypes.TypeFace, itemID, mediaTypeOfItem))
			{
				DialogResult res = frm.ShowDialog();

				this.RefreshTypeFace();

				if (res == DialogResult.OK && frm.SelectedRowID != -1)
					this.collectionItem.SetFieldValue("TypeFaceID", frm.SelectedRowID);

				this.UpdateTypeFace();
			}
		}

		/// <summary>
		/// Rebinds PaperType to the reloaded ListOfPaperTypes, storing the chosen ID in
		/// PaperTypeID.
		/// </summary>
		private void RefreshPaperType()
		{
			this.collectionItem.ListOfPaperTypes.Refresh();
			UI.BindToControl(
				this.collectionItem.ListOfPaperTypes, "Description", "ID",
				this.collectionItem, "PaperTypeID", this.PaperType);
		}

		private void UpdatePaperType()
		{
			UI.UpdateBoundControl(this.PaperType);
		}

		private void RemovePaperType()
		{
			this.collectionItem.SetFieldValueToNull("PaperTypeID");
			this.collectionItem.SetFieldValueToNull("PaperTypeID");
			this.UpdatePaperType();
		}

		/// <summary>
		/// A cancelled dialog or a SelectedRowID of -1 leaves PaperTypeID as it was, but the list
		/// is still refreshed.
		/// </summary>
		private void EditPaperType()
		{
			this.PaperType.ReadOnly = true;
			int itemID = this.collectionItem.GetFieldAsInt("PaperTypeID");
			using (CodeListForm frm = new CodeListForm(LE.Code.CodeTypes.PaperType, itemID, mediaTypeOfItem))
			{
				DialogResult res = frm.ShowDialog();

				this.RefreshPaperType();

				if (res == DialogResult.OK && frm.SelectedRowID != -1)
					this.collectionItem.SetFieldValue("PaperTypeID", frm.SelectedRowID);

				this.UpdatePaperType();
			}
		}


		// ------------------------------------
		// file format accessor methods
		// ------------------------------------
		private void RefreshFileFormat()
		{
			this.collectionItem.ListOfFileFormats.Refresh();
			UI.BindToControl(
				this.collectionItem.ListOfFileFormats, "Description", "ID",
				this.collectionItem, "FileFormatID", this.FileFormat);
		}

		private void UpdateFileFormat()
		{
			UI.UpdateBoundControl(this.FileFormat);
		}

		private void RemoveFileFormat()
		{
			collectionItem.SetFieldValueToNull("FileFormatID");
			collectionItem.SetFieldValueToNull("FileFormatID");
			this.UpdateFileFormat();
		}

		/// <summary>
		/// Follows the shared pick-list flow for FileFormatID, with the list filtered by this
		/// item's media type.
		/// </summary>
		private void EditFileFormat()
		{
			this.FileFormat.ReadOnly = true;
			int itemID = collectionItem.GetFieldAsInt("FileFormatID");
			using (CodeListForm frm = new CodeListForm(LE.Code.CodeTypes.FileFormat, itemID, mediaTypeOfItem))
			{
				DialogResult res = frm.ShowDialog();

				this.RefreshFileFormat();

				if (res == DialogResult.OK && frm.SelectedRowID != -1)
					collectionItem.SetFieldValue("FileFormatID", frm.SelectedRowID);

				this.UpdateFileFormat();
			}
		}


		// ------------------------------------
		// case type accessor methods
		// ------------------------------------
		private void RefreshCaseType()
		{
			this.collectionItem.ListOfCaseTypes.Refresh();
			UI.BindToControl(
				this.collectionItem.ListOfCaseTypes, "Description", "ID",
				this.collectionItem, "CaseTypeID", this.CaseType);
		}

		private void UpdateCaseType()
		{
			UI.UpdateBoundControl(this.CaseType);
		}

		private void RemoveCaseType()
		{
			collectionItem.SetFieldValueToNull("CaseTypeID");
			collectionItem.SetFieldValueToNull("CaseTypeID");
			this.UpdateCaseType();
		}

		/// <summary>
		/// Follows the shared pick-list flow for CaseTypeID, with the list filtered by this item's
		/// media type.
		/// </summary>
		private void EditCaseType()
		{
			this.CaseType.ReadOnly = true;
			int itemID = collectionItem.GetFieldAsInt("CaseTypeID");
			using (CodeListForm frm = new CodeListForm(LE.Code.CodeTypes.CaseType, itemID, mediaTypeOfItem))
			{
				DialogResult res = frm.ShowDialog();

				this.RefreshCaseType();

				if (res == DialogResult.OK && frm.SelectedRowID != -1)
					collectionItem.SetFieldValue("CaseTypeID", frm.SelectedRowID);

				this.UpdateCaseType();
			}
		}

		// --------------------------------------------------
		// beg: PUBLISHING PAGE methods
		// --------------------------------------------------
		private void GetVolumeCountForSeries()
		{
			// because we do not define a data binding for Series AND
			// we don't trigger the LostFocus event for Volume itself, we force it here
			// we want to count the number of volumes before the update event occurs
			UI.UpdateBoundControl(this.NameOfSeries);

			// A SeriesID of -1 means no series, so no count is queried; a series with 7 volumes
			// shows "of 7", while 0 volumes or no series clears the label.
			int seriesID = this.collectionItem.GetFieldAsInt("SeriesID");
			int count = 0;

			if (seriesID != -1)
				count = Series.GetCountVolumes(seriesID);

			if (count > 0)
				this.volumesInSeries_Label.Text = "of " + count.ToString();

			else
				this.volumesInSeries_Label.Text = string.Empty;

		}
		private void ClearVolumeCountForSeries()
		{
			this.volumesInSeries_Label.Text = string.Empty;
		}
		/// <summary>
		/// Series are displayed by their Name column, not Description, and the chosen ID goes to
		/// SeriesID.
		/// </summary>
		private void RefreshSeries()
		{
			this.collectionItem.ListOfSeries.Refresh();

			UI.BindToControl(
				this.collectionItem.ListOfSeries, "Name", "ID",
				this.collectionItem, "SeriesID", this.NameOfSeries);
		}
		private void UpdateSeries()
		{
			// because we do not define a data binding for Series AND
			// we don't trigger the LostFocus event for Volume itself, we force it here
			UI.UpdateBoundControl(this.NameOfSeries);
		}
		/// <summary>
		/// Sets SeriesID to null and flushes the series control through its binding.
		/// </summary>
		private void RemoveSeries()
		{
			collectionItem.SetFieldValueToNull("SeriesID");
			collectionItem.SetFieldValueToNull("SeriesID");
			this.UpdateSeries();
		}

		/// <summary>
		/// Series come from SeriesListForm filtered by media type, and both the series and
		/// original-series lists are refreshed, since a series added in the dialog may be wanted in
		/// either.
		/// </summary>
		private void EditSeries()
		{
			NameOfSeries.ReadOnly = true;
			int itemID = collectionItem.GetFieldAsInt("SeriesID");
			using (SeriesListForm frm = new SeriesListForm(itemID, mediaTypeOfItem))
			{
				DialogResult res = frm.ShowDialog();

				RefreshSeries();
				RefreshOriginalSeries();

				if (res == DialogResult.OK && frm.SelectedRowID != -1)
					collectionItem.SetFieldValue("SeriesID", frm.SelectedRowID);

				UpdateOriginalSeries();
				// GetVolumeCountForSeries flushes NameOfSeries itself before reading SeriesID, so
				// the count reflects the selection just applied.
				GetVolumeCountForSeries();
			}
		}

		/// <summary>
		/// Publishers, like series, are shown by Name and stored by ID in PublisherID.
		/// </summary>
		private void RefreshPublisher()
		{
			this.collectionItem.ListOfPublishers.Refresh();
			UI.BindToControl(
				this.collectionItem.ListOfPublishers, "Name", "ID",
				this.collectionItem, "PublisherID", this.Publisher);
		}
		private void UpdatePublisher()
		{
			UI.UpdateBoundControl(this.Publisher);
		}

		private void RemovePublisher()
		{
			collectionItem.SetFieldValueToNull("PublisherID");
			collectionItem.SetFieldValueToNull("PublisherID");
			this.UpdatePublisher();
		}

		/// <summary>
		/// Publisher and original publisher share PublisherListForm, so editing one refreshes and
		/// flushes both controls to keep the pair current.
		/// </summary>
		private void EditPublisher()
		{
			Publisher.ReadOnly = true;
			int itemID = collectionItem.GetFieldAsInt("PublisherID");
			using (PublisherListForm frm = new PublisherListForm(itemID, mediaTypeOfItem))
			{
				DialogResult res = frm.ShowDialog();

				RefreshPublisher();
				RefreshOriginalPublisher();

				if (res == DialogResult.OK && frm.SelectedRowID != -1)
					collectionItem.SetFieldValue("PublisherID", frm.SelectedRowID);

				UpdatePublisher();
				UpdateOriginalPublisher();
			}
		}

		private void RefreshCountryOfPublication()
		{
			this.collectionItem.ListOfPublicationCountries.Refresh();
			UI.BindToControl(
				this.collectionItem.ListOfPublicationCountries, "Description", "ID",
				this.collectionItem, "CountryOfPublicationID", this.CountryOfPublication);

		}
		private void UpdateCountryOfPublication()
		{
			UI.UpdateBoundControl(this.CountryOfPublication);
		}

		private void RemoveCountryOfPublication()
		{
			collectionItem.SetFieldValueToNull("CountryOfPublicationID");
			collectionItem.SetFieldValueToNull("CountryOfPublicationID");
			this.UpdateCountryOfPublication();
		}

		/// <summary>
		/// Countries are listed across all media, like statuses and languages, and editing
		/// refreshes and flushes both the current and original country controls.
		/// </summary>
		private void EditCountryOfPublication()
		{
			CountryOfPublication.ReadOnly = true;
			Media media = new Media("ALL");
			int itemID = collectionItem.GetFieldAsInt("CountryOfPublicationID");

			using (CodeListForm frm = new CodeListForm(LE.Code.CodeTypes.Country, itemID, media))
			{
				DialogResult res = frm.ShowDialog();

				RefreshCountryOfPublication();
				RefreshOriginalCountryOfPublication();

				if (res == DialogResult.OK && frm.SelectedRowID != -1)
					collectionItem.SetFieldValue("CountryOfPublicationID", frm.SelectedRowID);

				UpdateCountryOfPublication();
				UpdateOriginalCountryOfPublication();
			}
		}


		// --------------------------------------------
		// printer accessor methods
		// --------------------------------------------
		private void RefreshPrinter()
		{
			// Printers are shown by Name and stored by ID in PrinterID.
			this.collectionItem.ListOfPrinters.Refresh();
			UI.BindToControl(
				this.collectionItem.ListOfPrinters, "Name", "ID",
				this.collectionItem, "PrinterID", this.Printer);
		}
		private void UpdatePrinter()
		{
			UI.UpdateBoundControl(this.Printer);
		}

		private void RemovePrinter()
		{
			collectionItem.SetFieldValueToNull("PrinterID");
			collectionItem.SetFieldValueToNull("PrinterID");
			this.UpdatePrinter();
		}

		/// <summary>
		/// Printer uses PrinterListForm filtered by media type; the original printer list is
		/// refreshed and flushed too.
		/// </summary>
		private void EditPrinter()
		{
			this.Printer.ReadOnly = true;
			int itemID = this.collectionItem.GetFieldAsInt("PrinterID");

			using (PrinterListForm frm = new PrinterListForm(itemID, this.mediaTypeOfItem))
			{
				DialogResult res = frm.ShowDialog();

				RefreshPrinter();
				RefreshOriginalPrinter();

				if (res == DialogResult.OK && frm.SelectedRowID != -1)
					this.collectionItem.SetFieldValue("PrinterID", frm.SelectedRowID);

				UpdatePrinter();
				UpdateOriginalPrinter();
			}
		}

		/// <summary>
		/// Languages are shown by Description, with the chosen ID going to the item's language
		/// field.
		/// </summary>
		private void RefreshLanguage()
		{
			this.collectionItem.ListOfLanguages.Refresh();
			UI.BindToControl(
				this.collectionItem.ListOfLanguages, "Description", "ID",
				this.collectionItem, "languageID", this.Language);
		}
		private void UpdateLanguage()
		{
			UI.UpdateBoundControl(this.Language);
		}

		private void RemoveLanguage()
		{
			collectionItem.SetFieldValueToNull("LanguageID");
			collectionItem.SetFieldValueToNull("LanguageID");

			this.UpdateLanguage();
		}

		/// <summary>
		/// Languages are listed for all media; the original language control is refreshed and
		/// flushed alongside the current one.
		/// </summary>
		private void EditLanguage()
		{
			Language.ReadOnly = true;
			Media media = new Media("ALL");
			int itemID = collectionItem.GetFieldAsInt("LanguageID");

			using (CodeListForm frm = new CodeListForm(LE.Code.CodeTypes.Language, itemID, media))
			{
				DialogResult res = frm.ShowDialog();

				RefreshLanguage();
				RefreshOriginalLanguage();

				if (res == DialogResult.OK && frm.SelectedRowID != -1)
					collectionItem.SetFieldValue("LanguageID", frm.SelectedRowID);

				UpdateLanguage();
				UpdateOriginalLanguage();
			}
		}


		// --------------------------------------------------------
		// beg: ORIGINAL PUBLICATION / EDITION PAGE methods
		// --------------------------------------------------------
		private void RefreshOriginalPublisher()
		{
			// Rebinds OriginalPublisher to its own reloaded list, storing the chosen ID in
			// OriginalPublisherID.
			this.collectionItem.ListOfOriginalPublishers.Refresh();
			UI.BindToControl(
				this.collectionItem.ListOfOriginalPublishers, "Name", "ID",
				this.collectionItem, "OriginalPublisherID", this.OriginalPublisher);
		}
		private void UpdateOriginalPublisher()
		{
			UI.UpdateBoundControl(this.OriginalPublisher);
		}

		private void RemoveOriginalPublisher()
		{
			collectionItem.SetFieldValueToNull("OriginalPublisherID");
			collectionItem.SetFieldValueToNull("OriginalPublisherID");
			this.UpdateOriginalPublisher();
		}
		/// <summary>
		/// Mirror of EditPublisher: the selection goes to OriginalPublisherID, but the current
		/// publisher list is still refreshed and flushed.
		/// </summary>
		private void EditOriginalPublisher()
		{
			OriginalPublisher.ReadOnly = true;
			int itemID = collectionItem.GetFieldAsInt("OriginalPublisherID");
			using (PublisherListForm frm = new PublisherListForm(itemID, mediaTypeOfItem))
			{
				DialogResult res = frm.ShowDialog();

				RefreshOriginalPublisher();
				RefreshPublisher();

				if (res == DialogResult.OK && frm.SelectedRowID != -1)
					collectionItem.SetFieldValue("OriginalPublisherID", frm.SelectedRowID);

				UpdateOriginalPublisher();
				UpdatePublisher();
			}
		}

		/// <summary>
		/// Rebinds OriginalCountryOfPublication to its reloaded list, showing Description and
		/// storing ID.
		/// </summary>
		private void RefreshOriginalCountryOfPublication()
		{
			this.collectionItem.ListOfOriginalPublicationCountries.Refresh();
			UI.BindToControl(
				this.collectionItem.ListOfOriginalPublicationCountries, "Description", "ID",
				this.collectionItem, "OriginalCountryOfPublicationID", this.OriginalCountryOfPublication);

		}
		private void UpdateOriginalCountryOfPublication()
		{
			UI.UpdateBoundControl(this.OriginalCountryOfPublication);
		}

		/// <summary>
		/// Sets OriginalCountryOfPublicationID to null, then flushes the control through its
		/// binding.
		/// </summary>
		private void RemoveOriginalCountryOfPublication()
		{
			collectionItem.SetFieldValueToNull("OriginalCountryOfPublicationID");
			collectionItem.SetFieldValueToNull("OriginalCountryOfPublicationID");
			this.UpdateOriginalCountryOfPublication();
		}
	}
}
