/*
 * Declares the report class, built on ActiveReports' ActiveReport3, and holds every control laid
 * out on its pages as a private field. Its structure is a Detail section printed once per data
 * record, plus a PageHeader and PageFooter printed on each page, with labels, text boxes, lines,
 * page breaks, a shape and pictures inside them. Each Label field carries a fixed caption, and the
 * TextBox declared beside it shows the current record's value, so the two are added or removed as
 * a pair. The ReportInfo fields show values the engine supplies at run time, and Dispose leaves
 * cleanup to the base report.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace LE
{
	/// <summary>
	/// Summary description for PrintItemClassificationReport.
	/// </summary>
	public partial class PrintItemClassificationReport : DataDynamics.ActiveReports.ActiveReport3
	{
		/// <summary>
		/// The engine prints this section once for every record in the data source, so its controls
		/// show one record's values at a time.
		/// </summary>
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.Label SubTitleHeaderLabel;
		/// <summary>
		/// The order of the field declarations has no effect on where controls appear on the page,
		/// because each control's position comes from its own location properties. CodeTextBox can
		/// therefore sit between unrelated captions here without changing the layout.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox CodeTextBox;
		private DataDynamics.ActiveReports.Label TitleHeaderLabel;
		private DataDynamics.ActiveReports.Label StatusHeaderLabel;
		private DataDynamics.ActiveReports.TextBox StatusTextBox;
		/// <summary>
		/// Line controls only draw separators. They hold no data, so removing one changes only how
		/// the page looks.
		/// </summary>
		private DataDynamics.ActiveReports.Line Line1;
		private DataDynamics.ActiveReports.Label BarcodeHeaderLabel;
		private DataDynamics.ActiveReports.TextBox BarcodeTextBox;
		private DataDynamics.ActiveReports.TextBox TitleTextBox;
		private DataDynamics.ActiveReports.TextBox SubTitleTextBox;
		private DataDynamics.ActiveReports.Label CodeHeaderLabel;
		private DataDynamics.ActiveReports.Label ISBNHeaderLabel;
		private DataDynamics.ActiveReports.TextBox ISBNTextBox;
		private DataDynamics.ActiveReports.Label ISBN13Label;
		private DataDynamics.ActiveReports.TextBox ISBN13TextBox;
		private DataDynamics.ActiveReports.Label LCCNHeaderLabel;
		private DataDynamics.ActiveReports.TextBox LCCNTextBox;
		private DataDynamics.ActiveReports.Line Line2;
		private DataDynamics.ActiveReports.Label SeriesHeaderLabel;
		private DataDynamics.ActiveReports.TextBox SeriesTextBox;
		private DataDynamics.ActiveReports.Label VolumeHeaderLabel;
		private DataDynamics.ActiveReports.TextBox VolumeTextBox;
		private DataDynamics.ActiveReports.Line Line3;
		private DataDynamics.ActiveReports.Label SummaryHeaderLabel;
		private DataDynamics.ActiveReports.Label KeywordsHeaderLabel;
		private DataDynamics.ActiveReports.Line Line4;
		private DataDynamics.ActiveReports.Line Line7;
		private DataDynamics.ActiveReports.Label CategoriesHeaderLabel;
		private DataDynamics.ActiveReports.Label ArtistsHeaderLabel;
		private DataDynamics.ActiveReports.Label DeweyHeaderLabel;
		private DataDynamics.ActiveReports.Label LCCHeaderLabel;
		/// <summary>
		/// The engine prints this section at the top of every page, not once per record, so its
		/// controls show no per-record values.
		/// </summary>
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Label HeaderReportTitle;
		private DataDynamics.ActiveReports.Label HeaderReportSummary;
		private DataDynamics.ActiveReports.Label HeaderDate;
		/// <summary>
		/// As a ReportInfo, the engine fills this control's text as the report runs, using its
		/// format string. No code needs to assign it a value, unlike the TextBox fields.
		/// </summary>
		private DataDynamics.ActiveReports.ReportInfo HeaderReportDate;
		private DataDynamics.ActiveReports.Label HeaderLibraryName;
		private DataDynamics.ActiveReports.Picture FooterApplicationPicture;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		/// <summary>
		/// Also a ReportInfo, so the engine computes its page-numbering text as each page renders.
		/// Its value can't be set from record data.
		/// </summary>
		private DataDynamics.ActiveReports.ReportInfo FooterPageCount;
		/// <summary>
		/// A PageBreak makes the engine start a new page at its position within the section, so
		/// everything laid out below it moves to the following page.
		/// </summary>
		private DataDynamics.ActiveReports.PageBreak pageBreak1;
		private DataDynamics.ActiveReports.Label NoOfPagesHeaderLabel;
		private DataDynamics.ActiveReports.Label FormatHeaderLabel;
		private DataDynamics.ActiveReports.Label IsSerialHeaderLabel;
		private DataDynamics.ActiveReports.Label PaperTypeHeaderLabel;
		private DataDynamics.ActiveReports.Label DimensionsHeaderLabel;
		private DataDynamics.ActiveReports.Label IsIllustratedHeaderLabel;
		private DataDynamics.ActiveReports.TextBox IsIllustratedTextBox;
		private DataDynamics.ActiveReports.TextBox DimensionsTextBox;
		private DataDynamics.ActiveReports.TextBox PaperTypeTextBox;
		private DataDynamics.ActiveReports.TextBox IsSerialTextBox;
		private DataDynamics.ActiveReports.TextBox FormatTextBox;
		private DataDynamics.ActiveReports.TextBox NoOfPagesTextBox;
		private DataDynamics.ActiveReports.TextBox LCCTextBox;
		private DataDynamics.ActiveReports.TextBox DeweyTextBox;
		private DataDynamics.ActiveReports.TextBox CategoriesTextBox;
		private DataDynamics.ActiveReports.TextBox ArtistsTextBox;
		private DataDynamics.ActiveReports.TextBox KeywordsTextBox;
		private DataDynamics.ActiveReports.TextBox SummaryTextBox;
		private DataDynamics.ActiveReports.Label IsCollectableHeaderLabel;
		private DataDynamics.ActiveReports.TextBox IsCollectableTextBox;
		private DataDynamics.ActiveReports.Label DedicationHeaderLabel;
		private DataDynamics.ActiveReports.TextBox DedicationTextBox;
		private DataDynamics.ActiveReports.Label IsElectronicHeaderLabel;
		private DataDynamics.ActiveReports.TextBox IsElectronicTextBox;
		private DataDynamics.ActiveReports.Label IsAutographedHeaderLabel;
		private DataDynamics.ActiveReports.TextBox IsAutographedTextBox;
		private DataDynamics.ActiveReports.Label NameOfFileHeaderLabel;
		/// <summary>
		/// Although its name contains "HeaderLabel"-style wording, the type shows it is a TextBox,
		/// a value holder and not a caption. It pairs with NameOfFileHeaderLabel above it.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox NameOfFileHeaderTextBox;
		private DataDynamics.ActiveReports.Label FileFormatHeaderLabel;
		private DataDynamics.ActiveReports.TextBox FileFormatTextBox;
		private DataDynamics.ActiveReports.Label RunningTimeHeaderLabel;
		private DataDynamics.ActiveReports.TextBox RunningTimeTextBox;
		private DataDynamics.ActiveReports.Label CaseTypeHeaderLabel;
		private DataDynamics.ActiveReports.TextBox CaseTypeTextBox;
		private DataDynamics.ActiveReports.Label NoOfFilesHeaderLabel;
		private DataDynamics.ActiveReports.TextBox NoOfFilesTextBox;
		private DataDynamics.ActiveReports.Label EBookHeaderLabel;
		/// <summary>
		/// A second forced page break. Each one adds a page per record wherever it sits inside the
		/// Detail section.
		/// </summary>
		private DataDynamics.ActiveReports.PageBreak pageBreak2;
		private DataDynamics.ActiveReports.Label PublisherHeaderLabel;
		private DataDynamics.ActiveReports.TextBox PublisherTextBox;
		private DataDynamics.ActiveReports.Label PublishedDateHeaderLabel;
		private DataDynamics.ActiveReports.TextBox PublishedDateTextBox;
		private DataDynamics.ActiveReports.Label CopyrightDateHeaderLabel;
		private DataDynamics.ActiveReports.TextBox CopyrightDateTextBox;
		private DataDynamics.ActiveReports.Label CountryOfPublicationHeaderLabel;
		private DataDynamics.ActiveReports.TextBox CountryOfPublicationTextBox;
		private DataDynamics.ActiveReports.Label PrinterHeaderLabel;
		private DataDynamics.ActiveReports.TextBox PrinterTextBox;
		private DataDynamics.ActiveReports.Label LanguageHeaderLabel;
		private DataDynamics.ActiveReports.TextBox LanguageTextBox;
		private DataDynamics.ActiveReports.Label EditionHeaderLabel;
		private DataDynamics.ActiveReports.TextBox EditionTextBox;
		private DataDynamics.ActiveReports.Label PrintingHeaderLabel;
		private DataDynamics.ActiveReports.TextBox PrintingTextBox;
		private DataDynamics.ActiveReports.Label OriginalHeaderLabel;
		private DataDynamics.ActiveReports.Label OriginalTitleHeaderLabel;
		private DataDynamics.ActiveReports.TextBox OriginalTitleTextBox;
		private DataDynamics.ActiveReports.Label OriginalSubTitleHeaderlabel;
		private DataDynamics.ActiveReports.TextBox OriginalSubTitleTextBox;
		private DataDynamics.ActiveReports.Label OriginalPublisherHeaderLabel;
		private DataDynamics.ActiveReports.TextBox OriginalPublisherTextBox;
		private DataDynamics.ActiveReports.Label OriginalCopyrightDateHeaderlabel;
		private DataDynamics.ActiveReports.TextBox OriginalCopyrightDateTextBox;
		private DataDynamics.ActiveReports.Label OriginalCountryOfPublicationHeaderLabel;
		private DataDynamics.ActiveReports.TextBox OriginalCountryOfPublicationTextBox;
		private DataDynamics.ActiveReports.Label OriginalPrinterHeaderLabel;
		private DataDynamics.ActiveReports.TextBox OriginalPrinterTextBox;
		private DataDynamics.ActiveReports.Label OriginalLanguageHeaderLabel;
		private DataDynamics.ActiveReports.TextBox OriginalLanguageTextBox;
		private DataDynamics.ActiveReports.Label OriginalSeriesHeaderLabel;
		private DataDynamics.ActiveReports.TextBox OriginalSeriesTextBox;
		private DataDynamics.ActiveReports.Label OriginalVolumeHeaderLabel;
		private DataDynamics.ActiveReports.TextBox OriginalVolumeTextBox;
		private DataDynamics.ActiveReports.Label OriginalPublishedDateHeaderLabel;
		private DataDynamics.ActiveReports.TextBox OriginalPublishedDateTextBox;
		private DataDynamics.ActiveReports.Line line5;
		private DataDynamics.ActiveReports.Label NotesHeaderLabel;
		private DataDynamics.ActiveReports.TextBox NotesTextBox;
		/// <summary>
		/// A Shape draws only an outline or fill and shows no image itself. The image is rendered
		/// by the Picture control declared next.
		/// </summary>
		private DataDynamics.ActiveReports.Shape PictureHolder;
		private DataDynamics.ActiveReports.Picture Picture;

		/// <summary>
		/// Unlike the controls above, this type is written without the DataDynamics.ActiveReports
		/// qualifier. It resolves through the using directives or the enclosing LE namespace.
		/// </summary>
		private DatabaseFieldList databaseFieldList;

		/// <summary>
		/// Standard dispose pattern: disposing is true for an explicit Dispose call and false when
		/// called from a finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{    
			// This block runs only on an explicit Dispose call. Anything this class owns that must
			// be released goes here, because other managed objects may already be finalized when
			// disposing is false.
			if(disposing)
			{
			}
			// Runs on both paths so that ActiveReport3 releases its own resources. Without this
			// call, disposing the report would free nothing.
			base.Dispose(disposing);
		}
	}
}
