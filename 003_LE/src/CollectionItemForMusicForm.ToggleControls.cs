/*
 * Sets which detail controls of a music item can be changed, using three independent checks:
 * whether the loaded item is a copy, whether the item reports that it can be edited, and whether
 * the current membership role may manage loans. The copy check and the edit check only ever lock
 * controls, so a control they lock stays locked on a later call. The loan check sets its controls
 * both ways, so their state follows the role on every call. The item is read through
 * collectionItem for the copy check and through CollectionItem for the edit check.
 */
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;


namespace LE
{
	public partial class CollectionItemForMusicForm : LE.CollectionItemForm
	{
		#region Private methods


		/// <summary>
		/// Needs the item to be set, because it reads the item's IsCopy field and its edit rights.
		/// The three blocks run in turn without depending on each other, so a copy the user cannot
		/// edit gets both sets of locks.
		/// </summary>
		private void ToggleControls()
		{
			// A copy locks the shared catalogue fields through Enabled, such as title, pictures,
			// classification, series, artists, categories, keywords, collection, loan scheme and
			// copies. Code, Status and Barcode are not in this list, so they stay editable on a
			// copy.
			if (collectionItem.GetFieldAsBool("IsCopy"))
			{
				Title.Enabled = false;
				SubTitle.Enabled = false;
				Pictures.Enabled = false;
				CatalogNo.Enabled = false;
				FreeDbID.Enabled = false;
				LCCN.Enabled = false;
				Dewey.Enabled = false;
				LCC.Enabled = false;
				NameOfSeries.Enabled = false;
				DiscNo.Enabled = false;
				Summary.Enabled = false;
				Artists.Enabled = false;
				Categories.Enabled = false;
				Keywords.Enabled = false;
				Collection.Enabled = false;
				LoanScheme.Enabled = false;
				Copies.Enabled = false;
			}
			// Without edit rights almost every field is locked through its Disabled property
			// rather than Enabled. The Loans grid and the CheckOut and CheckIn actions are not in
			// this list; the loan check below decides them.
			if (! CollectionItem.CanEdit())
			{
				Title.Disabled = true; 
				SubTitle.Disabled = true; 
				Code.Disabled = true; 
				Status.Disabled = true; 
				Pictures.Disabled = true; 
				Barcode.Disabled = true; 
				CatalogNo.Disabled = true;
				LCCN.Disabled = true;
				Dewey.Disabled = true; 
				LCC.Disabled = true; 
				NameOfSeries.Disabled = true; 
				DiscNo.Disabled = true;
				Summary.Disabled = true; 
				Artists.Disabled = true; 
				Categories.Disabled = true; 
				Keywords.Disabled = true; 
				Format.Disabled = true; 
				Studio.Disabled = true; 
				Venue.Disabled = true; 
				Tour.Disabled = true; 
				HeightOfItem.Disabled = true; 
				WidthOfItem.Disabled = true; 
				DepthOfItem.Disabled = true; 
				AudioTracks.Disabled = true; 
				IsCollectable.Disabled = true; 
				IsAutographed.Disabled = true; 
				IsElectronicFile.Disabled = true; 
				ElectronicFilename.Disabled = true; 
				FileFormat.Disabled = true; 
				RunningTime.Disabled = true; 
				CaseType.Disabled = true; 
				NoOfFiles.Disabled = true; 
				Publisher.Disabled = true; 
				PublishedDate.Disabled = true; 
				CountryOfPublication.Disabled = true; 
				CopyrightDate.Disabled = true; 
				Language.Disabled = true; 
				AgeRating.Disabled = true; 
				OriginalTitle.Disabled = true; 
				OriginalSubtitle.Disabled = true; 
				OriginalPublisher.Disabled = true; 
				OriginalPublishedDate.Disabled = true; 
				OriginalCopyrightDate.Disabled = true; 
				OriginalCountryOfPublication.Disabled = true; 
				OriginalLanguage.Disabled = true; 
				OriginalNameOfSeries.Disabled = true; 
				PurchaseDate.Disabled = true; 
				PurchaseCurrency.Disabled = true; 
				PurchaseCost.Disabled = true; 
				CoverCurrency.Disabled = true; 
				CoverPrice.Disabled = true; 
				CurrentValue.Disabled = true; 
				Appraiser.Disabled = true; 
				Insurer.Disabled = true; 
				IsForSale.Disabled = true; 
				SaleDate.Disabled = true; 
				SellingPrice.Disabled = true; 
				Condition.Disabled = true; 
				CoverCondition.Disabled = true; 
				Storage.Disabled = true; 
				SubItems.Disabled = true; 
				IsSubItem.Disabled = true; 
				ParentItem.Disabled = true; 
				Contents.Disabled = true; 
				Ratings.Disabled = true; 
				IsRead.Disabled = true; 
				ListenedTo.Disabled = true; 
				LastReadDate.Disabled = true; 
				Awards.Disabled = true; 
				PersonalReview.Disabled = true; 
				Reviews.Disabled = true; 
				Collection.Disabled = true; 
				ItemLocation.Disabled = true; 
				LoanScheme.Disabled = true; 
				Copies.Disabled = true; 
				Documents.Disabled = true; 
				Extras.Disabled = true; 
				Notes.Disabled = true; 
				UserNumber1.Disabled = true; 
				UserNumber2.Disabled = true; 
				UserNumber3.Disabled = true;
				UserNumber4.Disabled = true; 
				UserNumber5.Disabled = true; 
				UserText1.Disabled = true; 
				UserText2.Disabled = true; 
				UserText3.Disabled = true;
				UserText4.Disabled = true; 
				UserText5.Disabled = true; 
				UserDate1.Disabled = true; 
				UserDate2.Disabled = true; 
				UserDate3.Disabled = true;
				UserDate4.Disabled = true; 
				UserDate5.Disabled = true; 
				UserPick1.Disabled = true; 
				UserPick2.Disabled = true; 
				UserPick3.Disabled = true;
				UserPick4.Disabled = true; 
				UserPick5.Disabled = true; 
				UserCheck1.Disabled = true; 
				UserCheck2.Disabled = true; 
				UserCheck3.Disabled = true;
				UserCheck4.Disabled = true; 
				UserCheck5.Disabled = true; 
				UserNotes1.Disabled = true; 
				UserNotes2.Disabled = true; 
				UserNotes3.Disabled = true;
				UserNotes4.Disabled = true; 
				UserNotes5.Disabled = true;
			}
			// Loan controls are locked only when the role has neither AllowManageAllLoans nor
			// AllowManageLoans, and either permission alone unlocks them. For example, a role with
			// AllowManageLoans true and AllowManageAllLoans false takes the else branch.
			if (! Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans") && ! Security.MembershipRole.GetFieldAsBool("AllowManageLoans"))
			{
				Loans.Disabled = true;
				// CheckOut and CheckIn take the Janus three-state InheritableBoolean, so they are
				// given an explicit False or True rather than Default.
				CheckOut.Enabled = Janus.Windows.UI.InheritableBoolean.False;
				CheckIn.Enabled = Janus.Windows.UI.InheritableBoolean.False;
			}
			else
			{
				// Unlike the locks above, this branch switches the loan controls back on, so a
				// repeated call reflects a role that now grants loan rights.
				Loans.Disabled = false;
				CheckOut.Enabled = Janus.Windows.UI.InheritableBoolean.True;
				CheckIn.Enabled = Janus.Windows.UI.InheritableBoolean.True;
			}
		}

		#endregion
	}
}
