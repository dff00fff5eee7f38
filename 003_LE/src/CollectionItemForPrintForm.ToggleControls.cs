/*
 * Sets which fields of the print-item edit form can be changed, from the loaded record's copy and
 * serial flags, the user's edit right and the membership role's loan permissions. ToggleSerialTab
 * reads the serial check box, or takes a flag, and swaps the Serial and Content tabs at tab index
 * 4. It then always calls ToggleControls, so every tab change also reapplies the field states.
 * ToggleControls keeps its rules in a fixed order: copy and serial locks through Enabled, then the
 * read-only lock through Disabled, then the loan gating. Its locks only switch fields off; they
 * never switch them back on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing.Printing;


namespace LE
{
	public partial class CollectionItemForPrintForm : LE.CollectionItemForm
	{
		#region Controls toggling

		/// <summary>
		/// Toggle visibility of controls (when Collectable or Serial are checked)
		/// </summary>
		private void ToggleControls()
		{
            // UpdateBoundControl is passed the IsSerial control before any of the record's flags
            // below are read.
            UI.UpdateBoundControl(this.IsSerial);

			// A non-serial copy inherits its descriptive, classification, collection and
			// loan-scheme data, so those fields are locked. A plain item that is neither a copy
			// nor a serial matches no branch, and its Enabled states are left as they were.
			if (collectionItem.GetFieldAsBool("IsCopy") && !collectionItem.GetFieldAsBool("IsSerial"))
			{
				this.Title.Enabled = false;
				this.SubTitle.Enabled = false;
				this.Pictures.Enabled = false;
				this.ISBN.Enabled = false;
				this.LCCN.Enabled = false;
				this.Dewey.Enabled = false;
				this.LCC.Enabled = false;
				this.NameOfSeries.Enabled = false;
				this.Volume.Enabled = false;
				this.Summary.Enabled = false;
				this.Artists.Enabled = false;
				this.Categories.Enabled = false;
				this.Keywords.Enabled = false;
                this.Collection.Enabled = false;
                this.LoanScheme.Enabled = false;
                this.Copies.Enabled = false;
			}

			// This test and the one above exclude each other on IsSerial, so at most one of the
			// two Enabled blocks runs for any record.
			if (collectionItem.GetFieldAsBool("IsSerial")) // if this item is a serial
			{
				// A serial copy locks the shared serial data, including ISSN and the Serials list.
				// Only LCC, SerialIssue and SerialVolume are switched on here, since those can
				// vary per issue.
				if (collectionItem.GetFieldAsBool("IsCopy")) // and it is a Serial Copy
				{
					this.Title.Enabled = false;
					this.SubTitle.Enabled = false;
                    this.ISBN.Enabled = false;
					this.LCCN.Enabled = false;
					this.Dewey.Enabled = false;
					// Unlike the non-serial copy branch, LCC stays editable here. Pictures and
					// Keywords are not touched in this branch, so they keep their current state.
					this.LCC.Enabled = true;
					this.NameOfSeries.Enabled = false;
					this.Volume.Enabled = false;
					this.Summary.Enabled = false;
					this.Artists.Enabled = false;
					this.Categories.Enabled = false;
					this.Serials.Enabled = false;
                    this.Collection.Enabled = false;
                    this.LoanScheme.Enabled = false;
                    this.Copies.Enabled = false;
					this.ISSN.Enabled = false;
                    this.SerialIssue.Enabled = true;
					this.SerialVolume.Enabled = true;
				}
				else // it is a Serial not copy
				{
					// The serial master owns the ISSN, and issue and volume numbers belong to its
					// copies, so the master gets the reverse of the copy's settings.
					this.ISSN.Enabled = true;
					this.SerialIssue.Enabled = false;
					this.SerialVolume.Enabled = false;
				}
			}

            // This read-only lock uses the Disabled property, a separate property from the Enabled
            // values set above. It covers nearly every field, including the custom user fields,
            // and it runs last so it applies regardless of the copy or serial states. Nothing in
            // this method sets Disabled back to false for these fields.
            if (!(CollectionItem.CanEdit()))
            {
                this.Title.Disabled = true;
                this.SubTitle.Disabled = true;
                this.Code.Disabled = true;
                this.Status.Disabled = true;
                this.Pictures.Disabled = true;
                this.Barcode.Disabled = true;
                this.ISBN.Disabled = true;
                this.LCCN.Disabled = true;
                this.Dewey.Disabled = true;
                this.LCC.Disabled = true;
                this.NameOfSeries.Disabled = true;
                this.Volume.Disabled = true;
                this.Summary.Disabled = true;
                this.Artists.Disabled = true;
                this.Categories.Disabled = true;
                this.Keywords.Disabled = true;
                this.NoOfPages.Disabled = true;
                this.Format.Disabled = true;
                this.IsSerial.Disabled = true;
                this.PaperType.Disabled = true;
                this.TypeFace.Disabled = true;
                this.HeightOfItem.Disabled = true;
                this.WidthOfItem.Disabled = true;
                this.DepthOfItem.Disabled = true;
                this.IsIllustrated.Disabled = true;
                this.IsCollectable.Disabled = true;
                this.IsAutographed.Disabled = true;
                this.Dedication.Disabled = true;
                this.IsEbook.Disabled = true;
                this.EBook.Disabled = true;
                this.FileFormat.Disabled = true;
                this.RunningTime.Disabled = true;
                this.CaseType.Disabled = true;
                this.NoOfFiles.Disabled = true;
                this.Publisher.Disabled = true;
                this.PublishedDate.Disabled = true;
                this.CountryOfPublication.Disabled = true;
                this.CopyrightDate.Disabled = true;
                this.Printer.Disabled = true;
                this.Language.Disabled = true;
                this.Edition.Disabled = true;
                this.Printing.Disabled = true;
                this.OriginalTitle.Disabled = true;
                this.OriginalSubtitle.Disabled = true;
                this.OriginalPublisher.Disabled = true;
                this.OriginalPublishedDate.Disabled = true;
                this.OriginalCopyrightDate.Disabled = true;
                this.OriginalCountryOfPublication.Disabled = true;
                this.OriginalPrinter.Disabled = true;
                this.OriginalLanguage.Disabled = true;
                this.OriginalNameOfSeries.Disabled = true;
                this.OriginalVolume.Disabled = true;
                this.PurchaseDate.Disabled = true;
                this.PurchaseCurrency.Disabled = true;
                this.PurchaseCost.Disabled = true;
                this.CoverCurrency.Disabled = true;
                this.CoverPrice.Disabled = true;
                this.CurrentValue.Disabled = true;
                this.Appraiser.Disabled = true;
                this.Insurer.Disabled = true;
                this.IsForSale.Disabled = true;
                this.SaleDate.Disabled = true;
                this.SellingPrice.Disabled = true;
                this.Condition.Disabled = true;
                this.CoverCondition.Disabled = true;
                this.Storage.Disabled = true;
                this.SubItems.Disabled = true;
                this.IsSubItem.Disabled = true;
                this.ParentItem.Disabled = true;
                this.Contents.Disabled = true;
                this.Characters.Disabled = true;
                this.Serials.Disabled = true;
                this.SerialIssue.Disabled = true;
                this.SerialVolume.Disabled = true;
                this.ISSN.Disabled = true;
                this.Ratings.Disabled = true;
                this.IsRead.Disabled = true;
                this.ReadToPage.Disabled = true;
                this.LastReadDate.Disabled = true;
                this.Awards.Disabled = true;
                this.PersonalReview.Disabled = true;
                this.Reviews.Disabled = true;
                this.Collection.Disabled = true;
                this.ItemLocation.Disabled = true;
                this.LoanScheme.Disabled = true;
                this.Copies.Disabled = true;
                this.Documents.Disabled = true;
                this.Extras.Disabled = true;
                this.Notes.Disabled = true;
                this.UserNumber1.Disabled = true;
                this.UserNumber2.Disabled = true;
                this.UserNumber3.Disabled = true;
                this.UserNumber4.Disabled = true;
                this.UserNumber5.Disabled = true;
                this.UserText1.Disabled = true;
                this.UserText2.Disabled = true;
                this.UserText3.Disabled = true;
                this.UserText4.Disabled = true;
                this.UserText5.Disabled = true;
                this.UserDate1.Disabled = true;
                this.UserDate2.Disabled = true;
                this.UserDate3.Disabled = true;
                this.UserDate4.Disabled = true;
                this.UserDate5.Disabled = true;
                this.UserPick1.Disabled = true;
                this.UserPick2.Disabled = true;
                this.UserPick3.Disabled = true;
                this.UserPick4.Disabled = true;
                this.UserPick5.Disabled = true;
                this.UserCheck1.Disabled = true;
                this.UserCheck2.Disabled = true;
                this.UserCheck3.Disabled = true;
                this.UserCheck4.Disabled = true;
                this.UserCheck5.Disabled = true;
                this.UserNotes1.Disabled = true;
                this.UserNotes2.Disabled = true;
                this.UserNotes3.Disabled = true;
                this.UserNotes4.Disabled = true;
                this.UserNotes5.Disabled = true;
			}

			// Either of the two role permissions is enough to manage loans. The Loans field,
			// CheckOut and CheckIn are gated together, and both outcomes are assigned explicitly,
			// so each call reflects the role as it stands now.
			if (!(Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans") || Security.MembershipRole.GetFieldAsBool("AllowManageLoans")))
			{
				this.Loans.Disabled = true;
				// The check-out and check-in actions take Janus InheritableBoolean values rather
				// than bool.
				this.CheckOut.Enabled = Janus.Windows.UI.InheritableBoolean.False;
				this.CheckIn.Enabled = Janus.Windows.UI.InheritableBoolean.False;
			}
			else
			{
				// Unlike the record-field locks, this branch also restores access, so a role that
				// gains a permission is picked up on the next call.
				this.Loans.Disabled = false;
				this.CheckOut.Enabled = Janus.Windows.UI.InheritableBoolean.True;
				this.CheckIn.Enabled = Janus.Windows.UI.InheritableBoolean.True;
			}
		}
		
		/// <summary>
		/// Display or Hide the Serial tab, based on whether or not the form has been checked as a Serial
		/// </summary>
		private void ToggleSerialTab()
		{
			// The state comes from the check box on the form, not from the record, so an unsaved
			// tick on IsSerial already swaps the tabs.
			bool showAsSerial = this.IsSerial.Control.Checked;
			ToggleSerialTab(showAsSerial);
		}

		/// <summary>
		/// The overload lets callers set the tab layout from a known flag instead of the check box.
		/// </summary>
		private void ToggleSerialTab(bool showAsSerial)
		{
			if (showAsSerial)
			{
				// The Contains checks make the swap idempotent, so calling it repeatedly with the
				// same flag never adds a page twice. Insert at index 4 needs at least four pages
				// already present, or it throws. For example, with pages [A,B,C,D,Content,E],
				// inserting Serial gives [A,B,C,D,Serial,Content,E], and removing Content leaves
				// [A,B,C,D,Serial,E].
				if (!tabControl.TabPages.Contains(Serial))
					tabControl.TabPages.Insert(4, Serial);
				if (tabControl.TabPages.Contains(Content))
					tabControl.TabPages.Remove(Content);
			}
			else
			{
				if (tabControl.TabPages.Contains(Serial))
					tabControl.TabPages.Remove(Serial);
				// This is the reverse of the swap above, so Content returns to index 4 and the
				// layout matches the non-serial order.
				if (!tabControl.TabPages.Contains(Content))
					tabControl.TabPages.Insert(4, Content);
			}
			// Field states depend on the same serial flags, so they are reapplied after every tab
			// swap.
			ToggleControls();
		}
		#endregion

	}

}
