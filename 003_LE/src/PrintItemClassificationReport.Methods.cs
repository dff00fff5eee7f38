/*
 * Fills the report's header labels with the user's custom field names, narrows the report query to
 * one collection item, and loads a cover image for each record as it prints. Open loads the field
 * definitions for the PRINT media type first, because every label lookup reads that list, and it
 * calls Report.Initialize only after all labels are set. PrepareData adds an ID filter to the data
 * source's SQL. During printing, each detail record's BeforePrint event calls GetCoverPicture.
 */
using System;
using System.Drawing;

namespace LE
{
	public partial class PrintItemClassificationReport : DataDynamics.ActiveReports.ActiveReport3
	{
		public PrintItemClassificationReport()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs once per detail record before that record renders, so the picture follows each
		/// record's own PictureFilename value.
		/// </summary>
		private void detail_BeforePrint(object sender, System.EventArgs e)
		{
			GetCoverPicture();
		}

        /// <summary>
        /// set the text of the report's header labels to the custom fields names
        /// </summary>

		public void Open(Report report)
		{
			// A new list is built on every call, and GetCustomFieldName reads it, so it must be
			// filled before any label is set.
			databaseFieldList = new DatabaseFieldList();
			databaseFieldList.FillByMediaType(new Media("PRINT"));

			// Each call pairs a label control name with a system field name. If a label name
			// matches no Label control, that label keeps its designed text, because
			// AssignTextToLabel ignores a null label and catches any exception.
			AssignTextToLabel(report, "TitleHeaderLabel", GetCustomFieldName("TITLE"));
			AssignTextToLabel(report, "SubTitleHeaderLabel", GetCustomFieldName("SUBTITLE"));
			AssignTextToLabel(report, "CodeHeaderLabel", GetCustomFieldName("CODE"));
			AssignTextToLabel(report, "StatusHeaderLabel", GetCustomFieldName("STATUSID"));
			AssignTextToLabel(report, "BarcodeHeaderLabel", GetCustomFieldName("BARCODE"));
			AssignTextToLabel(report, "ISBNHeaderLabel", GetCustomFieldName("ISBN"));
			AssignTextToLabel(report, "ISBN13Label", GetCustomFieldName("ISBN13"));
            AssignTextToLabel(report, "LCCNHeaderLabel", GetCustomFieldName("LCCN"));
			AssignTextToLabel(report, "SeriesHeaderLabel", GetCustomFieldName("SERIESID"));
			AssignTextToLabel(report, "VolumeHeaderLabel", GetCustomFieldName("VOLUME"));
			AssignTextToLabel(report, "SummaryHeaderLabel", GetCustomFieldName("SUMMARY"));
			AssignTextToLabel(report, "KeywordsHeaderLabel", GetCustomFieldName("KEYWORDS"));
			AssignTextToLabel(report, "ArtistsHeaderLabel", GetCustomFieldName("ARTISTS"));
			AssignTextToLabel(report, "CategoriesHeaderLabel", GetCustomFieldName("CATEGORIES"));
			AssignTextToLabel(report, "DeweyHeaderLabel", GetCustomFieldName("DEWEY"));
            AssignTextToLabel(report, "LCCHeaderLabel", GetCustomFieldName("LCC"));
            AssignTextToLabel(report, "NoOfPagesHeaderLabel", GetCustomFieldName("NOOFPAGES"));
            AssignTextToLabel(report, "FormatHeaderLabel", GetCustomFieldName("FORMATID"));
            AssignTextToLabel(report, "IsSerialHeaderLabel", GetCustomFieldName("ISSERIAL"));
            AssignTextToLabel(report, "PaperTypeHeaderLabel", GetCustomFieldName("PAPERTYPEID"));
            AssignTextToLabel(report, "DimensionsHeaderLabel", GetCustomFieldName("DIMENSIONS"));
            AssignTextToLabel(report, "IsIllustratedHeaderLabel", GetCustomFieldName("ISILLUSTRATED"));
            AssignTextToLabel(report, "IsCollectableHeaderLabel", GetCustomFieldName("ISCOLLECTABLE"));
            AssignTextToLabel(report, "IsAutographedHeaderLabel", GetCustomFieldName("ISAUTOGRAPHED"));
            AssignTextToLabel(report, "DedicationHeaderLabel", GetCustomFieldName("DEDICATION"));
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
            AssignTextToLabel(report, "PrinterHeaderLabel", GetCustomFieldName("PRINTERID"));
            AssignTextToLabel(report, "LanguageHeaderLabel", GetCustomFieldName("LANGUAGEID"));
            AssignTextToLabel(report, "EditionHeaderLabel", GetCustomFieldName("EDITION"));
            AssignTextToLabel(report, "PrintingHeaderLabel", GetCustomFieldName("PRINTING"));
            AssignTextToLabel(report, "OriginalTitleHeaderLabel", GetCustomFieldName("ORIGINALTITLE"));
            AssignTextToLabel(report, "OriginalSubTitleHeaderlabel", GetCustomFieldName("ORIGINALSUBTITLE"));
            AssignTextToLabel(report, "OriginalPublisherHeaderLabel", GetCustomFieldName("ORIGINALPUBLISHERID"));
            AssignTextToLabel(report, "OriginalPublishedDateHeaderLabel", GetCustomFieldName("ORIGINALDATEOFPUBLICATION"));
            AssignTextToLabel(report, "OriginalCopyrightDateHeaderlabel", GetCustomFieldName("ORIGINALDATEOFCOPYRIGHT"));
            AssignTextToLabel(report, "OriginalCountryOfPublicationHeaderLabel", GetCustomFieldName("ORIGINALCOUNTRYOFPUBLICATIONID"));
            AssignTextToLabel(report, "OriginalPrinterHeaderLabel", GetCustomFieldName("ORIGINALPRINTERID"));
            AssignTextToLabel(report, "OriginalLanguageHeaderLabel", GetCustomFieldName("ORIGINALLANGUAGEID"));
            AssignTextToLabel(report, "OriginalSeriesHeaderLabel", GetCustomFieldName("ORIGINALSERIESID"));
            AssignTextToLabel(report, "OriginalVolumeHeaderLabel", GetCustomFieldName("ORIGINALVOLUME"));

			// Called last, after every header label has its text.
			Report.Initialize(this);
		}

		/// <summary>
		/// Finds the definition whose system name matches exactly and returns its custom name with
		/// a colon added. For example, a custom name "Book title" for TITLE gives "Book title:".
		/// </summary>
		private string GetCustomFieldName(string systemName)
		{
			int index = databaseFieldList.FindExactForSystemName(systemName);
			return databaseFieldList[index].CustomName + ":" ;
			
		}

		/// <summary>
		/// Looks the label up by name among the controls of Sections[1] of the report's
		/// ActiveReport. If the control is not a Label, the cast throws; that exception, like any
		/// other here, calls UI.ShowBusy(false) and is not passed on to the caller.
		/// </summary>
		private void AssignTextToLabel(Report report, string labelName, string text)
		{
			 
			try
			{
				DataDynamics.ActiveReports.Label label = null;
				label = (DataDynamics.ActiveReports.Label)report.ActiveReport.Sections[1].Controls[labelName];
			
				if  (label != null )
					label.Text = text;
			}
			catch(Exception)
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Adds a filter on dbo.CollectionItem.ID, on a new line, to the end of the existing SQL.
		/// For example, ID 42 adds " WHERE  dbo.CollectionItem.ID = 42". The base query must not
		/// already contain a WHERE, and this must run only once per query, because each call adds
		/// another WHERE. The ID is an int, so only digits and a minus sign can enter the SQL.
		/// </summary>
		public void PrepareData(Report report, int IDOfObject)
		{
			DataDynamics.ActiveReports.DataSources.OleDBDataSource dataSource = report.DataSource;
			dataSource.SQL += Environment.NewLine + " WHERE  dbo.CollectionItem.ID = " + IDOfObject.ToString() ;

		}

		/// <summary>
		/// An empty PictureFilename means the record has no picture. If the stored path is not
		/// found but Helper.IsFileInMediaFolder accepts the name, the media folder is put in front
		/// of it, so "cover.jpg" becomes the media folder path, a backslash, then "cover.jpg".
		/// Every failure is caught and ignored, so one bad image does not stop the report.
		/// </summary>
		private void GetCoverPicture()
		{
		    try
		    {

                string coverImageFilename = base.Fields["PictureFilename"].Value.ToString();

			    if ( coverImageFilename == string.Empty)
				    return;

			    if ( ! Helper.DoesFileExist(coverImageFilename))
			    {							
				    if( Helper.IsFileInMediaFolder(coverImageFilename))
					    coverImageFilename = Helper.GetMediaFolder() + "\\" + coverImageFilename;
			    }
			
			    // Checked again because the media-folder path may not have been applied, or may
			    // still not exist. On every early return, the Picture control keeps the image it
			    // already had.
			    if ( ! Helper.DoesFileExist(coverImageFilename))
				    return;
			
                DataDynamics.ActiveReports.Picture imagePicture = (DataDynamics.ActiveReports.Picture)base.Sections[1].Controls["Picture"];


			    if (imagePicture == null)
                    return;

			
			    // Loads the file from disk for this record and replaces any image shown before.
			    imagePicture.Image = Image.FromFile(coverImageFilename.Replace('\\', System.IO.Path.DirectorySeparatorChar));
		    
            }
            catch
            {
            }
		}
		
	}
}
