/*
 * Locks down the movie item editor according to the loaded item and the current user's role. One
 * method runs three separate checks in turn: whether the item is a copy, whether it may be edited,
 * and whether the role may manage loans. The first two checks only ever switch controls off, so
 * they narrow access and never restore it. The loan check sets its controls either way. The checks
 * read fields of the item and of the shared membership role, so both must be loaded before the
 * method runs.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using Janus.Windows.UI;
using Janus.Windows.UI.StatusBar;
using Janus.Windows.CalendarCombo;
using LE;

namespace LE
{
	/// <summary>
	/// CollectionItemForMovieForm.
	/// </summary>
	public partial class CollectionItemForMovieForm : CollectionItemForm
	{
		/// <summary>
		/// Each check is evaluated on its own, so a copy that the user also cannot edit gets both
		/// sets of restrictions. For example, a copy opened by a role with AllowManageLoans but no
		/// edit rights ends with every detail field disabled, while loans, check-out and check-in
		/// stay available.
		/// </summary>
		private void ToggleControls()
		{
			// Only fields holding shared details are switched off here. Per-copy fields such as
			// Code, Status and Barcode are left alone and are limited only by the edit-rights
			// check below.
			if(collectionItem.GetFieldAsBool("IsCopy") == true) 
			{
				Title.Enabled = false;
				SubTitle.Enabled = false;
				Pictures.Enabled = false;
				CatalogNo.Enabled = false;
				IMDbID.Enabled = false;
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
            
            // This branch uses the Disabled property rather than Enabled. It covers nearly every
            // field on the form, including the per-copy ones the copy check leaves open. Loans is
            // not in this list; its state comes only from the role check that follows.
            if (CollectionItem.CanEdit() != true)
            {
				Title.Disabled = true;
				SubTitle.Disabled = true;
				Code.Disabled = true;		
				Status.Disabled = true;		
				Pictures.Disabled = true;		
				Barcode.Disabled = true;
				CatalogNo.Disabled = true;
				IMDbID.Disabled = true;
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
				VideoStandard.Disabled = true; 
				Color.Disabled = true;
				AspectRatio.Disabled = true; 
				DiscLayers.Disabled = true; 
				HeightOfItem.Disabled = true;
				WidthOfItem.Disabled = true;
				DepthOfItem.Disabled = true;
				AudioTracks.Disabled = true;
				IsDirectorsCut.Disabled = true;
				IsSpecialEdition.Disabled = true;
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
				Region.Disabled = true;
				CopyrightDate.Disabled = true;
				Language.Disabled = true;
				SubTitles.Disabled = true;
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
				Characters.Disabled = true;
				Ratings.Disabled = true;
				IsRead.Disabled = true;
				WatchedTo.Disabled = true;
				LastReadDate.Disabled = true;
				IMDbRating.Disabled = true;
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

            // Either role flag is enough to allow loan handling. Only when both flags are false
            // are the loan grid and the check-out and check-in commands switched off.
            if (!(Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans") || Security.MembershipRole.GetFieldAsBool("AllowManageLoans")))
			{
				Loans.Disabled = true;
                CheckOut.Enabled = Janus.Windows.UI.InheritableBoolean.False;
                CheckIn.Enabled = Janus.Windows.UI.InheritableBoolean.False;
			}
			else
			{
				// Both branches assign values explicitly, so running the method again after the
				// role changes can bring the loan controls back as well as take them away.
				Loans.Disabled = false;
                CheckOut.Enabled = Janus.Windows.UI.InheritableBoolean.True;
                CheckIn.Enabled = Janus.Windows.UI.InheritableBoolean.True;
			}
		}
	} // end of public class CollectionItemForMovieForm
}
