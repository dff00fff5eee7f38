/*
 * Fills a classification sheet for one music item from a single OLE DB row. Open loads the field
 * definitions for the MUSIC media type into databaseFieldList. It then sets each caption label's
 * text to the user's name for that field, followed by a colon, and finally hands the report to
 * Report.Initialize. PrepareData narrows the report's query to one CollectionItem ID, so it has to
 * run after the data source's SQL is set. While the detail section prints, detail_BeforePrint
 * loads the cover picture from the PictureFilename field, looking in the media folder when the
 * stored path is not found as given.
 */
using System;
using System.ComponentModel;
using System.Drawing;
namespace LE
{
	/// <summary>
	/// Classification report for a single music item.
	/// </summary>
	public partial class MusicItemClassificationReport : DataDynamics.ActiveReports.ActiveReport3
	{
		/// <summary>
		/// Filled only by Open. GetCustomFieldName reads it, so captions can be looked up only
		/// after Open has created and filled it.
		/// </summary>
		private DatabaseFieldList databaseFieldList;
		/// <summary>
		/// The designer controls of the layout. Open and GetCoverPicture do not use these fields;
		/// they look controls up by name in a section's Controls collection. A caption changes only
		/// when the name string used there matches a control's name.
		/// </summary>
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.Label SubTitleHeaderLabel;
		private DataDynamics.ActiveReports.TextBox CodeTextBox;
		private DataDynamics.ActiveReports.Label TitleHeaderLabel;
		private DataDynamics.ActiveReports.Label StatusHeaderLabel;
		private DataDynamics.ActiveReports.TextBox StatusTextBox;
		private DataDynamics.ActiveReports.Line Line1;
		private DataDynamics.ActiveReports.Label BarcodeHeaderLabel;
		private DataDynamics.ActiveReports.TextBox BarcodeTextBox;
		private DataDynamics.ActiveReports.TextBox TitleTextBox;
		private DataDynamics.ActiveReports.TextBox SubTitleTextBox;
		private DataDynamics.ActiveReports.Label CodeHeaderLabel;
		private DataDynamics.ActiveReports.Label CatalogNoHeaderLabel;
		private DataDynamics.ActiveReports.TextBox ISBNTextBox;
		private DataDynamics.ActiveReports.Label DiscNoHeaderLabel;
		private DataDynamics.ActiveReports.TextBox ISBN13TextBox;
		private DataDynamics.ActiveReports.Line Line2;
		private DataDynamics.ActiveReports.Label SeriesHeaderLabel;
		private DataDynamics.ActiveReports.TextBox SeriesTextBox;
		private DataDynamics.ActiveReports.Line Line3;
		private DataDynamics.ActiveReports.Label SummaryHeaderLabel;
		private DataDynamics.ActiveReports.Label KeywordsHeaderLabel;
		private DataDynamics.ActiveReports.Line Line4;
		private DataDynamics.ActiveReports.Line Line7;
		private DataDynamics.ActiveReports.Label CategoriesHeaderLabel;
		private DataDynamics.ActiveReports.Label ArtistsHeaderLabel;
		private DataDynamics.ActiveReports.Label DeweyHeaderLabel;
		private DataDynamics.ActiveReports.Label LCCHeaderLabel;
		private DataDynamics.ActiveReports.PageBreak pageBreak1;
		private DataDynamics.ActiveReports.Label FormatHeaderLabel;
		private DataDynamics.ActiveReports.Label StudioHeaderLabel;
		private DataDynamics.ActiveReports.Label DimensionsHeaderLabel;
		private DataDynamics.ActiveReports.TextBox DimensionsTextBox;
		private DataDynamics.ActiveReports.TextBox StudioTextBox;
		private DataDynamics.ActiveReports.TextBox FormatTextBox;
		private DataDynamics.ActiveReports.TextBox LCCTextBox;
		private DataDynamics.ActiveReports.TextBox DeweyTextBox;
		private DataDynamics.ActiveReports.TextBox CategoriesTextBox;
		private DataDynamics.ActiveReports.TextBox ArtistsTextBox;
		private DataDynamics.ActiveReports.TextBox KeywordsTextBox;
		private DataDynamics.ActiveReports.TextBox SummaryTextBox;
		private DataDynamics.ActiveReports.Label IsCollectableHeaderLabel;
		private DataDynamics.ActiveReports.TextBox IsCollectableTextBox;
		private DataDynamics.ActiveReports.Label IsAutographedHeaderLabel;
		private DataDynamics.ActiveReports.TextBox IsAutographedTextBox;
		private DataDynamics.ActiveReports.Label IsElectronicHeaderLabel;
		private DataDynamics.ActiveReports.TextBox IsElectronicTextBox;
		private DataDynamics.ActiveReports.Label NameOfFileHeaderLabel;
		private DataDynamics.ActiveReports.TextBox NameOfFileHeaderTextBox;
		private DataDynamics.ActiveReports.Label FileFormatHeaderLabel;
		private DataDynamics.ActiveReports.TextBox FileFormatTextBox;
		private DataDynamics.ActiveReports.Label RunningTimeHeaderLabel;
		private DataDynamics.ActiveReports.TextBox RunningTimeTextBox;
		private DataDynamics.ActiveReports.Label CaseTypeHeaderLabel;
		private DataDynamics.ActiveReports.TextBox CaseTypeTextBox;
		private DataDynamics.ActiveReports.Label NoOfFilesHeaderLabel;
		private DataDynamics.ActiveReports.TextBox NoOfFilesTextBox;
		private DataDynamics.ActiveReports.PageBreak pageBreak2;
		private DataDynamics.ActiveReports.Label PublisherHeaderLabel;
		private DataDynamics.ActiveReports.TextBox PublisherTextBox;
		private DataDynamics.ActiveReports.Label PublishedDateHeaderLabel;
		private DataDynamics.ActiveReports.TextBox PublishedDateTextBox;
		private DataDynamics.ActiveReports.Label CopyrightDateHeaderLabel;
		private DataDynamics.ActiveReports.TextBox CopyrightDateTextBox;
		private DataDynamics.ActiveReports.Label CountryOfPublicationHeaderLabel;
		private DataDynamics.ActiveReports.TextBox CountryOfPublicationTextBox;
		private DataDynamics.ActiveReports.Label LanguageHeaderLabel;
		private DataDynamics.ActiveReports.TextBox LanguageTextBox;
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
		private DataDynamics.ActiveReports.Label OriginalLanguageHeaderLabel;
		private DataDynamics.ActiveReports.Label OriginalSeriesHeaderLabel;
		private DataDynamics.ActiveReports.TextBox OriginalSeriesTextBox;
		private DataDynamics.ActiveReports.Label OriginalPublishedDateHeaderLabel;
		private DataDynamics.ActiveReports.TextBox OriginalPublishedDateTextBox;
		private DataDynamics.ActiveReports.Line line5;
		private DataDynamics.ActiveReports.Label NotesHeaderLabel;
		private DataDynamics.ActiveReports.TextBox NotesTextBox;
		private DataDynamics.ActiveReports.Shape PictureHolder;
		private DataDynamics.ActiveReports.Picture Picture;
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Label HeaderReportTitle;
		private DataDynamics.ActiveReports.Label HeaderReportSummary;
		private DataDynamics.ActiveReports.Label HeaderDate;
		private DataDynamics.ActiveReports.ReportInfo HeaderReportDate;
		private DataDynamics.ActiveReports.Label HeaderLibraryName;
		private DataDynamics.ActiveReports.Picture FooterApplicationPicture;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.ReportInfo FooterPageCount;
		private DataDynamics.ActiveReports.Label VenueHeaderLabel;
		private DataDynamics.ActiveReports.TextBox VenueTextBox;
		private DataDynamics.ActiveReports.Label TourHeaderLabel;
		private DataDynamics.ActiveReports.TextBox TourTextBox;
		private DataDynamics.ActiveReports.Label AudioTracksHeaderLabel;
		private DataDynamics.ActiveReports.Label IsBootlegHeaderLabel;
		private DataDynamics.ActiveReports.TextBox IsBootlegTextBox;
		private DataDynamics.ActiveReports.Label IsCompilationHeaderLabel;
		private DataDynamics.ActiveReports.TextBox IsCompilationTextBox;
		private DataDynamics.ActiveReports.Label IsDemoHeaderLabel;
		private DataDynamics.ActiveReports.TextBox IsDemoTextBox;
		private DataDynamics.ActiveReports.Label IsInstrumentalHeaderLabel;
		private DataDynamics.ActiveReports.TextBox IsInstrumentalTextBox;
		private DataDynamics.ActiveReports.Label IsLiveHeaderLabel;
		private DataDynamics.ActiveReports.TextBox IsLiveTextBox;
		private DataDynamics.ActiveReports.Label IsPromoHeaderLabel;
		private DataDynamics.ActiveReports.TextBox IsPromoTextBox;
		private DataDynamics.ActiveReports.Label IsSoundtrackHeaderLabel;
		private DataDynamics.ActiveReports.TextBox IsSountrackTextBox;
		private DataDynamics.ActiveReports.Label AgeRatingHeaderLabel;
		private DataDynamics.ActiveReports.TextBox AgeRatingTextBox;
		private DataDynamics.ActiveReports.Label IsFirstPressingHeaderLabel;
		private DataDynamics.ActiveReports.TextBox IsFirstPressingTextBox;
		private DataDynamics.ActiveReports.Label IsReissueHeaderLabel;
		private DataDynamics.ActiveReports.TextBox IsReissueTextBox;
		private DataDynamics.ActiveReports.TextBox OriginalLanguageTextBox;
		private DataDynamics.ActiveReports.TextBox AudioTracksTextBox;

		/// <summary>
		/// Builds the layout. Open and PrepareData are meant to be called on the constructed report
		/// before it runs.
		/// </summary>
		public MusicItemClassificationReport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Runs before each detail row prints. The query is narrowed to one ID, so for a single
		/// matching row the cover is loaded once.
		/// </summary>
		private void detail_BeforePrint(object sender, System.EventArgs e)
		{
			// Any failure is absorbed inside GetCoverPicture, so printing never stops because of
			// the picture.
			GetCoverPicture();
		}

		#region Open
		/// <summary>
		/// Sets every caption from the user's custom field names, then initialises the report. The
		/// labels are changed on report.ActiveReport, the report object passed in, not on this
		/// instance's own fields.
		/// </summary>
		public void Open(Report report)
		{
			// A fresh list is created on every call, so calling Open again reloads the definitions
			// rather than adding to them.
			this.databaseFieldList = new DatabaseFieldList();
			// The media type selects which field definitions, and so which custom names, are
			// loaded.
			Media myMedia = new Media("MUSIC");
			this.databaseFieldList.FillByMediaType(myMedia);

			// Each line turns a FieldName enum member into its system name with ToString and looks
			// up that field's custom caption. For example, if the user has renamed TITLE to Album,
			// TitleHeaderLabel reads "Album:". A name the music fields lack, such as AUDIOTRACKS,
			// leaves the label's own caption.
			AssignTextToLabel(report, "TitleHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.TITLE.ToString()));
			AssignTextToLabel(report, "SubTitleHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.SUBTITLE.ToString()));
			AssignTextToLabel(report, "CodeHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.CODE.ToString()));
			AssignTextToLabel(report, "StatusHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.STATUSID.ToString()));
			AssignTextToLabel(report, "BarcodeHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.BARCODE.ToString()));
			AssignTextToLabel(report, "CatalogNoHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.CATALOGNO.ToString()));
			AssignTextToLabel(report, "DiscNoHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.DISCNO.ToString()));
			AssignTextToLabel(report, "LCCNHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.LCCN.ToString()));
			AssignTextToLabel(report, "SeriesHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.SERIESID.ToString()));
			AssignTextToLabel(report, "SummaryHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.SUMMARY.ToString()));
			AssignTextToLabel(report, "KeywordsHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.KEYWORDS.ToString()));
			AssignTextToLabel(report, "ArtistsHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.ARTISTS.ToString()));
			AssignTextToLabel(report, "CategoriesHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.CATEGORIES.ToString()));
			AssignTextToLabel(report, "DeweyHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.DEWEY.ToString()));
			AssignTextToLabel(report, "LCCHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.LCC.ToString()));
			AssignTextToLabel(report, "FormatHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.FORMATID.ToString()));
			AssignTextToLabel(report, "StudioHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.STUDIOID.ToString()));
			AssignTextToLabel(report, "VenueHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.VENUEID.ToString()));
			AssignTextToLabel(report, "TourHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.TOURID.ToString()));
			AssignTextToLabel(report, "AudioTracksHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.AUDIOTRACKS.ToString()));
			AssignTextToLabel(report, "IsBootlegHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.ISBOOTLEG.ToString()));
			AssignTextToLabel(report, "IsCompilationHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.ISCOMPILATION.ToString()));
			AssignTextToLabel(report, "IsDemoHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.ISDEMO.ToString()));
			AssignTextToLabel(report, "IsLiveHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.ISLIVE.ToString()));
			AssignTextToLabel(report, "IsPromoHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.ISPROMO.ToString()));
			AssignTextToLabel(report, "IsSoundtrackHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.ISSOUNDTRACK.ToString()));
			AssignTextToLabel(report, "IsInstrumentalHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.ISINSTRUMENTAL.ToString()));
			AssignTextToLabel(report, "FormatHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.FORMATID.ToString()));
			AssignTextToLabel(report, "DimensionsHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.DIMENSIONS.ToString()));
			AssignTextToLabel(report, "IsCollectableHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.ISCOLLECTABLE.ToString()));
			AssignTextToLabel(report, "IsAutographedHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.ISAUTOGRAPHED.ToString()));
			AssignTextToLabel(report, "IsElectronicHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.ISELECTRONIC.ToString()));
			AssignTextToLabel(report, "NameOfFileHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.NAMEOFELECTRONICFILE.ToString()));
			AssignTextToLabel(report, "FileFormatHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.FILEFORMATID.ToString()));
			AssignTextToLabel(report, "RunningTimeHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.RUNNINGTIME.ToString()));
			AssignTextToLabel(report, "CaseTypeHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.CASETYPEID.ToString()));
			AssignTextToLabel(report, "NoOfFilesHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.NOOFFILES.ToString()));
			AssignTextToLabel(report, "PublisherHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.PUBLISHERID.ToString()));
			AssignTextToLabel(report, "PublishedDateHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.DATEOFPUBLICATION.ToString()));
			AssignTextToLabel(report, "CopyrightDateHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.DATEOFCOPYRIGHT.ToString()));
			AssignTextToLabel(report, "CountryOfPublicationHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.COUNTRYOFPUBLICATIONID.ToString()));
			AssignTextToLabel(report, "LanguageHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.LANGUAGEID.ToString()));
			AssignTextToLabel(report, "AgeRatingHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.AGERATINGID.ToString()));
			AssignTextToLabel(report, "IsFirstPressingHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.ISFIRSTPRESSING.ToString()));
			AssignTextToLabel(report, "IsReissueHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.ISREISSUE.ToString()));
			AssignTextToLabel(report, "OriginalTitleHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.ORIGINALTITLE.ToString()));
			AssignTextToLabel(report, "OriginalSubTitleHeaderlabel", GetCustomFieldName(DatabaseFieldList.FieldName.ORIGINALSUBTITLE.ToString()));
			AssignTextToLabel(report, "OriginalPublisherHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.ORIGINALPUBLISHERID.ToString()));
			AssignTextToLabel(report, "OriginalPublishedDateHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.ORIGINALDATEOFPUBLICATION.ToString()));
			AssignTextToLabel(report, "OriginalCopyrightDateHeaderlabel", GetCustomFieldName(DatabaseFieldList.FieldName.ORIGINALDATEOFCOPYRIGHT.ToString()));
			AssignTextToLabel(report, "OriginalCountryOfPublicationHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.ORIGINALCOUNTRYOFPUBLICATIONID.ToString()));
			AssignTextToLabel(report, "OriginalLanguageHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.ORIGINALLANGUAGEID.ToString()));
			AssignTextToLabel(report, "OriginalSeriesHeaderLabel", GetCustomFieldName(DatabaseFieldList.FieldName.ORIGINALSERIESID.ToString()));

			// Runs only after all captions are in place, so the initialised report carries the
			// custom names.
			Report.Initialize(this);
		}

		/// <summary>
		/// Finds the field by exact system name and returns its custom name with a colon added. For
		/// example, a custom name Artist becomes "Artist:". A name that is not in the list gives
		/// null.
		/// </summary>
		private string GetCustomFieldName(string systemName)
		{
			int index = this.databaseFieldList.FindExactForSystemName(systemName);
			if (index < 0) return null;
			return this.databaseFieldList[index].CustomName + ":";
		}

		/// <summary>
		/// Sets one caption label in the section at index 1 of the passed report. That section must
		/// hold the label for the text to change.
		/// </summary>
		private void AssignTextToLabel(Report report, string labelName, string text)
		{
			try
			{
				DataDynamics.ActiveReports.Label myLabel = null;
				// A name that matches no control gives null, which the next line skips, as it skips
				// a null text. A control that is not a Label makes the cast throw.
				myLabel = (DataDynamics.ActiveReports.Label)report.ActiveReport.Sections[1].Controls[labelName];
				if (myLabel != null && text != null) myLabel.Text = text;
			}
			catch(Exception)
			{
				// Any error only calls UI.ShowBusy(false) and returns, so one bad label does not
				// stop the captions that follow it in Open.
				UI.ShowBusy(false);
			}
		}
		#endregion

		#region PrepareData
		/// <summary>
		/// Limits the report to one collection item by adding a WHERE clause to the data source's
		/// SQL.
		/// </summary>
		public void PrepareData(Report report, int IDOfObject)
		{
			DataDynamics.ActiveReports.DataSources.OleDBDataSource ds = report.DataSource;
			// For ID 42 this appends a newline and " WHERE  dbo.CollectionItem.ID = 42". Because
			// the ID is an int, only digits and perhaps a minus sign enter the text. The existing
			// SQL must end where a WHERE clause can follow. Each call appends another clause, so
			// this should run once per report.
			ds.SQL = ds.SQL + System.Environment.NewLine + " WHERE  dbo.CollectionItem.ID = " + IDOfObject.ToString();
		}
		#endregion

		/// <summary>
		/// Puts the item's cover into the Picture control when a picture file can be found. Every
		/// failure leaves the report without a picture.
		/// </summary>
		private void GetCoverPicture()
		{
			try
			{
				// Reads the current row of this report. A missing field or a null value throws
				// here and ends up in the empty catch.
				string coverPath = this.Fields["PictureFilename"].Value.ToString();
				DataDynamics.ActiveReports.Picture picture;
				// An empty file name means the item has no cover.
				if (coverPath == string.Empty) return; // no pic

				// A path not found as stored is tried relative to the media folder. For example,
				// "cover.jpg" becomes the media folder path followed by "\cover.jpg", but only
				// when IsFileInMediaFolder returns true.
				if(!Helper.DoesFileExist(coverPath))
				{
					bool isInMedia = Helper.IsFileInMediaFolder(coverPath);
					if(isInMedia) coverPath = Helper.GetMediaFolder() + "\\" + coverPath;
				}

				// Checks whichever path is now held, the stored one or the rebuilt one, and gives
				// up when neither exists.
				if(!Helper.DoesFileExist(coverPath)) return;
				// Unlike AssignTextToLabel, this looks in this report's own section at index 1 for
				// the control named Picture.
				picture = (DataDynamics.ActiveReports.Picture)this.Sections[1].Controls["Picture"];
				if(picture == null) return;
				// Image.FromFile keeps the file open for as long as the Image object lives.
				picture.Image = System.Drawing.Image.FromFile(coverPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
			}
			catch
			{
			}
		}

		#region ActiveReports Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The disposing branch does nothing, so all cleanup is left to base.Dispose.
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
