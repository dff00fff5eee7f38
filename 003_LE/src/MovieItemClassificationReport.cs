/*
 * Declares a printable catalog report with ActiveReports 3 and holds one field for every control
 * it places on a page. Most fields come in pairs: a Label that prints a fixed caption and a
 * TextBox beside it that prints that item's value. Line, Shape, Picture and PageBreak fields give
 * the layout its separators, cover frame and page splits. The detail section repeats once per
 * item, while the page header and footer sections print on every page. The only behaviour written
 * here is a Dispose override that passes the flag on to the ActiveReport3 base class.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DataDynamics.ActiveReports; 
using DataDynamics.ActiveReports.Document;

namespace LE
{
	public partial class MovieItemClassificationReport : DataDynamics.ActiveReports.ActiveReport3
	{
		#region ActiveReports Designer generated code

        /// <summary>
        /// The Detail section is the band ActiveReports prints once for each record. Every control
        /// from here down to AudioTracksTextBox belongs to one item's layout.
        /// </summary>
        private DataDynamics.ActiveReports.Detail detail = null;
        private DataDynamics.ActiveReports.Label SubTitleHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox CodeTextBox = null;
        private DataDynamics.ActiveReports.Label TitleHeaderLabel = null;
        private DataDynamics.ActiveReports.Label StatusHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox StatusTextBox = null;
        /// <summary>
        /// Line1 through Line7 and line5 draw the rules between blocks. They carry no data, so a
        /// rule can be moved or removed without affecting any value.
        /// </summary>
        private DataDynamics.ActiveReports.Line Line1 = null;
        private DataDynamics.ActiveReports.Label BarcodeHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox BarcodeTextBox = null;
        private DataDynamics.ActiveReports.TextBox TitleTextBox = null;
        private DataDynamics.ActiveReports.TextBox SubTitleTextBox = null;
        private DataDynamics.ActiveReports.Label CodeHeaderLabel = null;
        private DataDynamics.ActiveReports.Label CatalogNoHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox ISBNTextBox = null;
        private DataDynamics.ActiveReports.Label DiscNoHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox ISBN13TextBox = null;
        private DataDynamics.ActiveReports.Line Line2 = null;
        private DataDynamics.ActiveReports.Label SeriesHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox SeriesTextBox = null;
        private DataDynamics.ActiveReports.Line Line3 = null;
        private DataDynamics.ActiveReports.Label SummaryHeaderLabel = null;
        private DataDynamics.ActiveReports.Label KeywordsHeaderLabel = null;
        private DataDynamics.ActiveReports.Line Line4 = null;
        private DataDynamics.ActiveReports.Line Line7 = null;
        private DataDynamics.ActiveReports.Label CategoriesHeaderLabel = null;
        private DataDynamics.ActiveReports.Label ArtistsHeaderLabel = null;
        private DataDynamics.ActiveReports.Label DeweyHeaderLabel = null;
        private DataDynamics.ActiveReports.Label LCCHeaderLabel = null;
        /// <summary>
        /// A PageBreak control starts a new page at the point where it sits. pageBreak1 and
        /// pageBreak2 therefore split a single item's record across pages instead of letting one
        /// block run across a page edge.
        /// </summary>
        private DataDynamics.ActiveReports.PageBreak pageBreak1 = null;
        private DataDynamics.ActiveReports.Label FormatHeaderLabel = null;
        private DataDynamics.ActiveReports.Label VideoStandardHeaderLabel = null;
        private DataDynamics.ActiveReports.Label DimensionsHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox DimensionsTextBox = null;
        private DataDynamics.ActiveReports.TextBox VideoStandardTextBox = null;
        private DataDynamics.ActiveReports.TextBox FormatTextBox = null;
        private DataDynamics.ActiveReports.TextBox LCCTextBox = null;
        private DataDynamics.ActiveReports.TextBox DeweyTextBox = null;
        private DataDynamics.ActiveReports.TextBox CategoriesTextBox = null;
        private DataDynamics.ActiveReports.TextBox ArtistsTextBox = null;
        private DataDynamics.ActiveReports.TextBox KeywordsTextBox = null;
        private DataDynamics.ActiveReports.TextBox SummaryTextBox = null;
        /// <summary>
        /// The Is... fields are caption and value pairs for yes/no flags on the item. Each TextBox
        /// prints whatever text it is given for that flag.
        /// </summary>
        private DataDynamics.ActiveReports.Label IsCollectableHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox IsCollectableTextBox = null;
        private DataDynamics.ActiveReports.Label IsAutographedHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox IsAutographedTextBox = null;
        private DataDynamics.ActiveReports.Label IsElectronicHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox IsElectronicTextBox = null;
        private DataDynamics.ActiveReports.Label NameOfFileHeaderLabel = null;
        /// <summary>
        /// This is a TextBox even though its name ends in HeaderTextBox. It is the value that goes
        /// with NameOfFileHeaderLabel.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox NameOfFileHeaderTextBox = null;
        private DataDynamics.ActiveReports.Label FileFormatHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox FileFormatTextBox = null;
        private DataDynamics.ActiveReports.Label RunningTimeHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox RunningTimeTextBox = null;
        private DataDynamics.ActiveReports.Label CaseTypeHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox CaseTypeTextBox = null;
        private DataDynamics.ActiveReports.Label NoOfFilesHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox NoOfFilesTextBox = null;
        private DataDynamics.ActiveReports.PageBreak pageBreak2 = null;
        private DataDynamics.ActiveReports.Label PublisherHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox PublisherTextBox = null;
        private DataDynamics.ActiveReports.Label PublishedDateHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox PublishedDateTextBox = null;
        private DataDynamics.ActiveReports.Label CopyrightDateHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox CopyrightDateTextBox = null;
        private DataDynamics.ActiveReports.Label CountryOfPublicationHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox CountryOfPublicationTextBox = null;
        private DataDynamics.ActiveReports.Label LanguageHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox LanguageTextBox = null;
        /// <summary>
        /// OriginalHeaderLabel has no TextBox partner. It heads the group of Original... pairs that
        /// follow, which repeat the publication fields for the original release.
        /// </summary>
        private DataDynamics.ActiveReports.Label OriginalHeaderLabel = null;
        private DataDynamics.ActiveReports.Label OriginalTitleHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox OriginalTitleTextBox = null;
        private DataDynamics.ActiveReports.Label OriginalSubTitleHeaderlabel = null;
        private DataDynamics.ActiveReports.TextBox OriginalSubTitleTextBox = null;
        private DataDynamics.ActiveReports.Label OriginalPublisherHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox OriginalPublisherTextBox = null;
        private DataDynamics.ActiveReports.Label OriginalCopyrightDateHeaderlabel = null;
        private DataDynamics.ActiveReports.TextBox OriginalCopyrightDateTextBox = null;
        private DataDynamics.ActiveReports.Label OriginalCountryOfPublicationHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox OriginalCountryOfPublicationTextBox = null;
        private DataDynamics.ActiveReports.Label OriginalLanguageHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox OriginalLanguageTextBox = null;
        private DataDynamics.ActiveReports.Label OriginalSeriesHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox OriginalSeriesTextBox = null;
        private DataDynamics.ActiveReports.Label OriginalPublishedDateHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox OriginalPublishedDateTextBox = null;
        private DataDynamics.ActiveReports.Line line5 = null;
        private DataDynamics.ActiveReports.Label NotesHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox NotesTextBox = null;
        /// <summary>
        /// PictureHolder is a Shape drawn as a frame, and Picture is the image control for the
        /// cover. Keep their bounds in step if either one is moved.
        /// </summary>
        private DataDynamics.ActiveReports.Shape PictureHolder = null;
        private DataDynamics.ActiveReports.Picture Picture = null;
        private DataDynamics.ActiveReports.Label ColorHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox ColorTextBox = null;
        private DataDynamics.ActiveReports.Label AspectRatioHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox AspectRatioTextBox = null;
        private DataDynamics.ActiveReports.Label AudioTracksHeaderLabel = null;
        private DataDynamics.ActiveReports.Label AgeRatingHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox AgeRatingTextBox = null;
        private DataDynamics.ActiveReports.Label IsFirstPressingHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox IsFirstPressingTextBox = null;
        private DataDynamics.ActiveReports.Label IsReissueHeaderLabel = null;
        private DataDynamics.ActiveReports.TextBox IsReissueTextBox = null;
        private DataDynamics.ActiveReports.TextBox AudioTracksTextBox = null;
        /// <summary>
        /// Controls from pageHeader through HeaderLibraryName make up the band printed at the top
        /// of every page.
        /// </summary>
        private DataDynamics.ActiveReports.PageHeader pageHeader = null;
        private DataDynamics.ActiveReports.Label HeaderReportTitle = null;
        private DataDynamics.ActiveReports.Label HeaderReportSummary = null;
        private DataDynamics.ActiveReports.Label HeaderDate = null;
        /// <summary>
        /// ReportInfo fields print values that the report engine produces while it runs, such as
        /// the run date here and the page count in the footer, rather than values taken from the
        /// item.
        /// </summary>
        private DataDynamics.ActiveReports.ReportInfo HeaderReportDate = null;
        private DataDynamics.ActiveReports.Label HeaderLibraryName = null;
        /// <summary>
        /// FooterApplicationPicture is declared among the header controls, but its name and
        /// placement suggest it belongs with the footer band declared next.
        /// </summary>
        private DataDynamics.ActiveReports.Picture FooterApplicationPicture = null;
        private DataDynamics.ActiveReports.PageFooter pageFooter = null;
        private DataDynamics.ActiveReports.ReportInfo FooterPageCount = null;
        /// <summary>
        /// These last pairs have no explicit initializer. C# fields still default to null, so they
        /// start in the same state as the fields above.
        /// </summary>
        private DataDynamics.ActiveReports.Label IMDbHeaderLabel;
        private DataDynamics.ActiveReports.TextBox IMDbTextBox;
        private DataDynamics.ActiveReports.Label DiscLayersHeaderLabel;
        private DataDynamics.ActiveReports.TextBox DiscLayersTextBox;
        private DataDynamics.ActiveReports.Label IsDirectorsCutHeaderLabel;
        private DataDynamics.ActiveReports.TextBox IsDirectorsCutTextBox;
        private DataDynamics.ActiveReports.Label IsSpecialEditionHeaderLabel;
        private DataDynamics.ActiveReports.TextBox IsSpecialEditionTextBox;
        private DatabaseFieldList databaseFieldList = null;

		/// <summary>
		/// Dispose(bool) follows the standard .NET pattern: disposing is true when called from
		/// Dispose() and false when called from a finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
            {
            }
			// Forwarding to the base class is what releases the report's own resources, so this
			// call must stay even if work is added above it.
			base.Dispose( disposing );
		}

		#endregion
	}
}
