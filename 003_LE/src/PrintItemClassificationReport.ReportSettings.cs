/*
 * Sets footer, page, data source and styles, then ends initialisation.
 */
namespace LE
{
	public partial class PrintItemClassificationReport
	{
		#region ActiveReport Designer generated code



        /// <summary>
        /// Every control's properties are set before its EndInit call.
        /// </summary>
        private void InitializeComponentPart5() 
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintItemClassificationReport));
            DataDynamics.ActiveReports.DataSources.OleDBDataSource oleDBDataSource1 = new DataDynamics.ActiveReports.DataSources.OleDBDataSource();
            
            
            
            this.FooterApplicationPicture.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.FooterApplicationPicture.LineWeight = 0F;
            this.FooterApplicationPicture.Name = "FooterApplicationPicture";
            this.FooterApplicationPicture.SizeMode = DataDynamics.ActiveReports.SizeModes.Zoom;
            this.FooterApplicationPicture.Top = 0.0625F;
            this.FooterApplicationPicture.Width = 0.3125F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.FooterPageCount});
            this.pageFooter.Height = 0.375F;
            this.pageFooter.Name = "pageFooter";
            // 
            // FooterPageCount
            // 
            this.FooterPageCount.Border.BottomColor = System.Drawing.Color.Black;
            this.FooterPageCount.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.FooterPageCount.Border.LeftColor = System.Drawing.Color.Black;
            this.FooterPageCount.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.FooterPageCount.Border.RightColor = System.Drawing.Color.Black;
            this.FooterPageCount.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.FooterPageCount.Border.TopColor = System.Drawing.Color.Black;
            this.FooterPageCount.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.FooterPageCount.ClassName = "Heading1";
            this.FooterPageCount.FormatString = "Page {PageNumber} of {PageCount}";
            this.FooterPageCount.Height = 0.1875F;
            this.FooterPageCount.Left = 3.375F;
            this.FooterPageCount.Name = "FooterPageCount";
            this.FooterPageCount.Style = "text-align: right; ";
            this.FooterPageCount.Top = 0.0625F;
            this.FooterPageCount.Width = 3F;
            // 
            // PrintItemClassificationReport
            // 
            this.MasterReport = false;
            oleDBDataSource1.ConnectionString = "Provider=SQLOLEDB.1;data source=sqlhost.example\\MSDE2000_6;initial catalog=LE;int" +
                "egrated security=SSPI;";
            oleDBDataSource1.SQL = resources.GetString("oleDBDataSource1.SQL");
            this.DataSource = oleDBDataSource1;
            this.PageSettings.PaperHeight = 11.69F;
            this.PageSettings.PaperWidth = 8.27F;
            this.PrintWidth = 6.5625F;
            this.PageSettings.Margins.Right = this.PageSettings.PaperWidth - this.PageSettings.Margins.Left - this.PrintWidth;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ddo-char-set: 204; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-weight: bold; font-family: \"Verdana\"; font-size: 10pt; font-style: inherit; ddo-char-set: 204; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: \"Verdana\"; font-style: inherit; font-weight: normal; font-size: 15pt; ddo-char-set: 204; color: Black; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 10pt; font-family: \"Verdana\"; font-style: inherit; font-weight: normal; ddo-char-set: 204; color: Black; ", "Heading3", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; font-family: \"Verdana\"; ddo-char-set: 204; ", "Detail", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-size: 10pt; color: Black; font-family: \"Verdana\"; font-weight: bold; ddo-char-set: 204; vertical-align: middle; ", "GroupHeader1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-size: 10pt; color: Black; font-family: \"Verdana\"; ddo-char-set: 204; font-weight: bold; vertical-align: middle; ", "GroupFooter1", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.SubTitleHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CodeTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarcodeHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarcodeTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubTitleTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CodeHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ISBNHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ISBNTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ISBN13Label)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ISBN13TextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCCNHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCCNTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeriesHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeriesTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VolumeHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VolumeTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SummaryHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KeywordsHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoriesHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArtistsHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeweyHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCCHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoOfPagesHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormatHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsSerialHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PaperTypeHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DimensionsHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsIllustratedHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsIllustratedTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DimensionsTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PaperTypeTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsSerialTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormatTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoOfPagesTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCCTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeweyTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoriesTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArtistsTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KeywordsTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SummaryTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsCollectableHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsCollectableTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsAutographedHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsAutographedTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DedicationHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DedicationTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsElectronicHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsElectronicTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameOfFileHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameOfFileHeaderTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileFormatHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileFormatTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RunningTimeHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RunningTimeTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CaseTypeHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CaseTypeTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoOfFilesHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoOfFilesTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EBookHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PublisherHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PublisherTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PublishedDateHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PublishedDateTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CopyrightDateHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CopyrightDateTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CountryOfPublicationHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CountryOfPublicationTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrinterHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrinterTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LanguageHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LanguageTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditionHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditionTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintingHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintingTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalTitleHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalTitleTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalSubTitleHeaderlabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalSubTitleTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalPublisherHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalPublisherTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalCopyrightDateHeaderlabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalCopyrightDateTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalCountryOfPublicationHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalCountryOfPublicationTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalPrinterHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalPrinterTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalLanguageHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalLanguageTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalSeriesHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalSeriesTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalVolumeHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalVolumeTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalPublishedDateHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalPublishedDateTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotesHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotesTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Picture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderReportSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderReportDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderLibraryName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FooterApplicationPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FooterPageCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}


		#endregion
	}
}
