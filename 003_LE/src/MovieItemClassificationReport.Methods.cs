/*
 * Prints one movie item as a report whose header labels carry the user's own names for each movie
 * field and whose detail band shows that item's cover picture. A caller runs Open first, which
 * loads the movie field definitions into the shared databaseFieldList and relabels the headers.
 * PrepareData narrows the report's query to a single collection item. While the report runs,
 * detail_BeforePrint calls GetCoverPicture for each record, which loads the image named in that
 * record's PictureFilename field.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace LE
{
	public partial class MovieItemClassificationReport : DataDynamics.ActiveReports.ActiveReport3
	{
		public MovieItemClassificationReport()
		{
            InitializeComponent();
		}

		/// <summary>
		/// Runs before each detail record is rendered, so the picture is resolved from the current
		/// record's fields rather than once for the whole report.
		/// </summary>
		private void detail_BeforePrint(object sender, EventArgs e)
		{
			GetCoverPicture();
		}

        #region Public Methods

        /// <summary>
        /// Order matters here: the field list must be filled before any GetCustomFieldName call
        /// reads it, and every label is set before Report.Initialize receives this report.
        /// </summary>
        public void Open(Report report)
        {
            databaseFieldList = new DatabaseFieldList();
            // Only the field definitions for the MOVIE media type are loaded, so every system name
            // looked up below must belong to that type.
            Media media = new Media("MOVIE");
            databaseFieldList.FillByMediaType(media);
            // Each call swaps a header label's designer text for the user-defined field name plus
            // a colon, e.g. a TITLE field renamed "Film" shows "Film:".
            AssignTextToLabel(report, "TitleHeaderLabel", GetCustomFieldName("TITLE"));
            AssignTextToLabel(report, "SubTitleHeaderLabel", GetCustomFieldName("SUBTITLE"));
            AssignTextToLabel(report, "CodeHeaderLabel", GetCustomFieldName("CODE"));
            AssignTextToLabel(report, "StatusHeaderLabel", GetCustomFieldName("STATUSID"));
            AssignTextToLabel(report, "BarcodeHeaderLabel", GetCustomFieldName("BARCODE"));
            AssignTextToLabel(report, "CatalogNoHeaderLabel", GetCustomFieldName("CATALOGNO"));
            AssignTextToLabel(report, "IMDbHeaderLabel", GetCustomFieldName("IMDBID"));
            AssignTextToLabel(report, "DiscNoHeaderLabel", GetCustomFieldName("DISCNO"));
            AssignTextToLabel(report, "LCCNHeaderLabel", GetCustomFieldName("LCCN"));
            AssignTextToLabel(report, "SeriesHeaderLabel", GetCustomFieldName("SERIESID"));
            AssignTextToLabel(report, "SummaryHeaderLabel", GetCustomFieldName("SUMMARY"));
            AssignTextToLabel(report, "KeywordsHeaderLabel", GetCustomFieldName("KEYWORDS"));
            AssignTextToLabel(report, "ArtistsHeaderLabel", GetCustomFieldName("ARTISTS"));
            AssignTextToLabel(report, "CategoriesHeaderLabel", GetCustomFieldName("CATEGORIES"));
            AssignTextToLabel(report, "DeweyHeaderLabel", GetCustomFieldName("DEWEY"));
            AssignTextToLabel(report, "LCCHeaderLabel", GetCustomFieldName("LCC"));
            AssignTextToLabel(report, "FormatHeaderLabel", GetCustomFieldName("FORMATID"));
            AssignTextToLabel(report, "VideoStandardHeaderLabel", GetCustomFieldName("VIDEOSTANDARDID"));
            AssignTextToLabel(report, "ColorHeaderLabel", GetCustomFieldName("VIDEOCOLORFORMATID"));
            AssignTextToLabel(report, "AspectRatioHeaderLabel", GetCustomFieldName("VIDEOASPECTRATIOID"));
            AssignTextToLabel(report, "DiscLayersHeaderLabel", GetCustomFieldName("DISCLAYERFORMATID"));
            AssignTextToLabel(report, "AudioTracksHeaderLabel", GetCustomFieldName("AUDIOTRACKS"));
            AssignTextToLabel(report, "IsDirectorsCutHeaderLabel", GetCustomFieldName("ISDIRECTORSCUT"));
            AssignTextToLabel(report, "IsSpecialEditionHeaderLabel", GetCustomFieldName("ISSPECIALEDITION"));
            AssignTextToLabel(report, "FormatHeaderLabel", GetCustomFieldName("FORMATID"));
            AssignTextToLabel(report, "DimensionsHeaderLabel", GetCustomFieldName("DIMENSIONS"));
            AssignTextToLabel(report, "IsCollectableHeaderLabel", GetCustomFieldName("ISCOLLECTABLE"));
            AssignTextToLabel(report, "IsAutographedHeaderLabel", GetCustomFieldName("ISAUTOGRAPHED"));
            AssignTextToLabel(report, "IsElectronicHeaderLabel", GetCustomFieldName("ISELECTRONIC"));
            AssignTextToLabel(report, "NameOfFileHeaderLabel", GetCustomFieldName("NAMEOFELECTRONICFILE"));
            AssignTextToLabel(report, "FileFormatHeaderLabel", GetCustomFieldName("FILEFORMATID"));
            AssignTextToLabel(report, "RunningTimeHeaderLabel", GetCustomFieldName("RUNNINGTIME"));
            AssignTextToLabel(report, "CaseTypeHeaderLabel", GetCustomFieldName("CASETYPEID"));
            AssignTextToLabel(report, "NoOfFilesHeaderLabel", GetCustomFieldName("NOOFFILES"));
            AssignTextToLabel(report, "PublisherHeaderLabel", GetCustomFieldName("PUBLISHERID"));
            AssignTextToLabel(report, "PublishedDateHeaderLabel", GetCustomFieldName("DATEOFPUBLICATION"));
            AssignTextToLabel(report, "CopyrightDateHeaderLabel", GetCustomFieldName("DATEOFCOPYRIGHT"));
            AssignTextToLabel(report, "CountryOfPublicationHeaderLabel", GetCustomFieldName("COUNTRYOFPUBLICATIONID"));
            AssignTextToLabel(report, "LanguageHeaderLabel", GetCustomFieldName("LANGUAGEID"));
            AssignTextToLabel(report, "AgeRatingHeaderLabel", GetCustomFieldName("AGERATINGID"));
            AssignTextToLabel(report, "OriginalTitleHeaderLabel", GetCustomFieldName("ORIGINALTITLE"));
            AssignTextToLabel(report, "OriginalSubTitleHeaderlabel", GetCustomFieldName("ORIGINALSUBTITLE"));
            AssignTextToLabel(report, "OriginalPublisherHeaderLabel", GetCustomFieldName("ORIGINALPUBLISHERID"));
            AssignTextToLabel(report, "OriginalPublishedDateHeaderLabel", GetCustomFieldName("ORIGINALDATEOFPUBLICATION"));
            AssignTextToLabel(report, "OriginalCopyrightDateHeaderlabel", GetCustomFieldName("ORIGINALDATEOFCOPYRIGHT"));
            AssignTextToLabel(report, "OriginalCountryOfPublicationHeaderLabel", GetCustomFieldName("ORIGINALCOUNTRYOFPUBLICATIONID"));
            AssignTextToLabel(report, "OriginalLanguageHeaderLabel", GetCustomFieldName("ORIGINALLANGUAGEID"));
            AssignTextToLabel(report, "OriginalSeriesHeaderLabel", GetCustomFieldName("ORIGINALSERIESID"));

            Report.Initialize(this);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Finds the definition whose system name matches exactly and returns its custom name with
        /// a colon appended, e.g. CustomName "Disc" gives "Disc:".
        /// </summary>
        private String GetCustomFieldName(String systemName)
        {
            Int32 i = databaseFieldList.FindExactForSystemName(systemName);
            return databaseFieldList[i].CustomName + ":";
        }

        /// <summary>
        /// Sets the text of a named Label in the passed report's section at index 1; if that
        /// control is missing, the text is left unchanged.
        /// </summary>
        private void AssignTextToLabel(Report report, String labelName, String text)
        {
            try
            {
                DataDynamics.ActiveReports.Label control = null;
                control = (DataDynamics.ActiveReports.Label)report.ActiveReport.Sections[1].Controls[labelName];
                if(control != null)
                    control.Text = text;
            }
            catch(Exception)
            {
                // If the lookup throws or the control is not a Label, the exception is absorbed,
                // the label keeps its designer text, and only UI.ShowBusy(false) runs.
                UI.ShowBusy(false);
            }
        }

		/// <summary>
		/// Appends a filter on a new line to the data source's existing SQL, so it expects the base
		/// query to have no WHERE of its own and to be called once per data source.
		/// </summary>
		public void PrepareData(Report report, Int32 IDOfObject)
		{
            DataDynamics.ActiveReports.DataSources.OleDBDataSource dataSource = report.DataSource;
            // For IDOfObject 42 the query ends with "WHERE  dbo.CollectionItem.ID = 42", limiting
            // the report to that one item.
            dataSource.SQL += Environment.NewLine + " WHERE  dbo.CollectionItem.ID = " + IDOfObject.ToString();
		}

		/// <summary>
		/// Resolves the cover file path and loads it into the detail section's Picture control; any
		/// exception, such as an unreadable image, leaves the picture as it was.
		/// </summary>
		private void GetCoverPicture()
		{
			try
			{
				String filename = Fields["PictureFilename"].Value.ToString();

				// An empty PictureFilename means the item has no cover, so no image is loaded.
				if(filename != String.Empty)
				{
					// A name that does not exist as given is retried under the media folder, e.g.
					// "cover.jpg" becomes the media folder path followed by "\cover.jpg".
					if(!Helper.DoesFileExist(filename))
					{
						if(Helper.IsFileInMediaFolder(filename))
							filename = Helper.GetMediaFolder() + "\\" + filename;
					}

					// Checked again because the media-folder path may also be missing; only an
					// existing file is loaded.
					if(Helper.DoesFileExist(filename))
					{
						DataDynamics.ActiveReports.Picture picture = (DataDynamics.ActiveReports.Picture) this.Sections[1].Controls["Picture"];
						if (picture != null)
							picture.Image = (Bitmap.FromFile(filename.Replace('\\', System.IO.Path.DirectorySeparatorChar)));
						return;
					}
				}
			}
			catch
			{
			}
		}

        #endregion
	}
}
