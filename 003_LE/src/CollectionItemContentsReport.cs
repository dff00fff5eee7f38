/*
 * Lays out an A4 report whose detail section shows the SubItems, Contents and Characters columns
 * of CollectionItem, between a dated page header and a page-count footer. Open loads the field
 * definitions for all media types and replaces the three detail captions with each field's custom
 * name before initialising the report. PrepareData narrows the designer's unfiltered query to one
 * row by ID. The field list is filled in Open and read by GetCustomFieldName, so Open must run
 * before any caption lookup.
 */
namespace LE
{
	public class CollectionItemContentsReport : DataDynamics.ActiveReports.ActiveReport3
	{
        /// <summary>
        /// Filled by Open and read by GetCustomFieldName; it is null until Open has run.
        /// </summary>
        private DatabaseFieldList databaseFieldList;

		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.Label SubItemsHeaderLabel;
		private DataDynamics.ActiveReports.Label ContentsHeaderLabel;
		private DataDynamics.ActiveReports.TextBox SubItemsTextBox;
		private DataDynamics.ActiveReports.TextBox ContentsTextBox;
		private DataDynamics.ActiveReports.Label CharactersHeaderLabel;
		private DataDynamics.ActiveReports.TextBox CharactersTextBox;
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Label HeaderReportTitle;
		private DataDynamics.ActiveReports.Label HeaderReportSummary;
		private DataDynamics.ActiveReports.Label HeaderDate;
		private DataDynamics.ActiveReports.ReportInfo HeaderReportDate;
		private DataDynamics.ActiveReports.Label HeaderLibraryName;
		private DataDynamics.ActiveReports.Picture FooterApplicationPicture;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.ReportInfo FooterPageCount;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }

            base.Dispose(disposing);
        }

        //needed for report designer
        #region ActiveReport Designer generated code

        #region ActiveReports Designer generated code
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionItemContentsReport));
			DataDynamics.ActiveReports.DataSources.OleDBDataSource oleDBDataSource1 = new DataDynamics.ActiveReports.DataSources.OleDBDataSource();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.SubItemsHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.ContentsHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.SubItemsTextBox = new DataDynamics.ActiveReports.TextBox();
			this.ContentsTextBox = new DataDynamics.ActiveReports.TextBox();
			this.CharactersHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.CharactersTextBox = new DataDynamics.ActiveReports.TextBox();
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.HeaderReportTitle = new DataDynamics.ActiveReports.Label();
			this.HeaderReportSummary = new DataDynamics.ActiveReports.Label();
			this.HeaderDate = new DataDynamics.ActiveReports.Label();
			this.HeaderReportDate = new DataDynamics.ActiveReports.ReportInfo();
			this.HeaderLibraryName = new DataDynamics.ActiveReports.Label();
			this.FooterApplicationPicture = new DataDynamics.ActiveReports.Picture();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.FooterPageCount = new DataDynamics.ActiveReports.ReportInfo();
			((System.ComponentModel.ISupportInitialize)(this.SubItemsHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ContentsHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SubItemsTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ContentsTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CharactersHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CharactersTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderReportTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderReportSummary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderReportDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderLibraryName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FooterApplicationPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FooterPageCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.SubItemsHeaderLabel,
            this.ContentsHeaderLabel,
            this.SubItemsTextBox,
            this.ContentsTextBox,
            this.CharactersHeaderLabel,
            this.CharactersTextBox});
			this.detail.Height = 3.885417F;
			this.detail.Name = "detail";
			// 
			// SubItemsHeaderLabel
			// 
			this.SubItemsHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.SubItemsHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SubItemsHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.SubItemsHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SubItemsHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.SubItemsHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SubItemsHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.SubItemsHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SubItemsHeaderLabel.ClassName = "Heading1";
			this.SubItemsHeaderLabel.Height = 0.188F;
			this.SubItemsHeaderLabel.HyperLink = "";
			this.SubItemsHeaderLabel.Left = 0.1875F;
			this.SubItemsHeaderLabel.Name = "SubItemsHeaderLabel";
			this.SubItemsHeaderLabel.Style = "";
			this.SubItemsHeaderLabel.Text = "Sub-Items:";
			this.SubItemsHeaderLabel.Top = 0.125F;
			this.SubItemsHeaderLabel.Width = 1.438F;
			// 
			// ContentsHeaderLabel
			// 
			this.ContentsHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.ContentsHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ContentsHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.ContentsHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ContentsHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.ContentsHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ContentsHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.ContentsHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ContentsHeaderLabel.ClassName = "Heading1";
			this.ContentsHeaderLabel.Height = 0.188F;
			this.ContentsHeaderLabel.HyperLink = "";
			this.ContentsHeaderLabel.Left = 0.1875F;
			this.ContentsHeaderLabel.Name = "ContentsHeaderLabel";
			this.ContentsHeaderLabel.Style = "";
			this.ContentsHeaderLabel.Text = "Contents:";
			this.ContentsHeaderLabel.Top = 1.1875F;
			this.ContentsHeaderLabel.Width = 1.438F;
			// 
			// SubItemsTextBox
			// 
			this.SubItemsTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.SubItemsTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SubItemsTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.SubItemsTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SubItemsTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.SubItemsTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SubItemsTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.SubItemsTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SubItemsTextBox.ClassName = "Detail";
			this.SubItemsTextBox.DataField = "SubItems";
			this.SubItemsTextBox.Height = 1F;
			this.SubItemsTextBox.Left = 1.75F;
			this.SubItemsTextBox.Name = "SubItemsTextBox";
			this.SubItemsTextBox.Style = "";
			this.SubItemsTextBox.Text = "Sub-Items";
			this.SubItemsTextBox.Top = 0.125F;
			this.SubItemsTextBox.Width = 5.0625F;
			// 
			// ContentsTextBox
			// 
			this.ContentsTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.ContentsTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ContentsTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.ContentsTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ContentsTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.ContentsTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ContentsTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.ContentsTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ContentsTextBox.ClassName = "Detail";
			this.ContentsTextBox.DataField = "Contents";
			this.ContentsTextBox.Height = 1.25F;
			this.ContentsTextBox.Left = 1.75F;
			this.ContentsTextBox.Name = "ContentsTextBox";
			this.ContentsTextBox.Style = "";
			this.ContentsTextBox.Text = "Contents";
			this.ContentsTextBox.Top = 1.1875F;
			this.ContentsTextBox.Width = 5.0625F;
			// 
			// CharactersHeaderLabel
			// 
			this.CharactersHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.CharactersHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CharactersHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.CharactersHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CharactersHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.CharactersHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CharactersHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.CharactersHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CharactersHeaderLabel.ClassName = "Heading1";
			this.CharactersHeaderLabel.Height = 0.188F;
			this.CharactersHeaderLabel.HyperLink = "";
			this.CharactersHeaderLabel.Left = 0.1875F;
			this.CharactersHeaderLabel.Name = "CharactersHeaderLabel";
			this.CharactersHeaderLabel.Style = "";
			this.CharactersHeaderLabel.Text = "Characters:";
			this.CharactersHeaderLabel.Top = 2.5F;
			this.CharactersHeaderLabel.Width = 1.438F;
			// 
			// CharactersTextBox
			// 
			this.CharactersTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.CharactersTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CharactersTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.CharactersTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CharactersTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.CharactersTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CharactersTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.CharactersTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CharactersTextBox.ClassName = "Detail";
			this.CharactersTextBox.DataField = "Characters";
			this.CharactersTextBox.Height = 1.25F;
			this.CharactersTextBox.Left = 1.75F;
			this.CharactersTextBox.Name = "CharactersTextBox";
			this.CharactersTextBox.Style = "";
			this.CharactersTextBox.Text = "Characters";
			this.CharactersTextBox.Top = 2.5F;
			this.CharactersTextBox.Width = 5.063F;
			// 
			// pageHeader
			// 
			this.pageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.HeaderReportTitle,
            this.HeaderReportSummary,
            this.HeaderDate,
            this.HeaderReportDate,
            this.HeaderLibraryName,
            this.FooterApplicationPicture});
			this.pageHeader.Height = 1.21875F;
			this.pageHeader.Name = "pageHeader";
			// 
			// HeaderReportTitle
			// 
			this.HeaderReportTitle.Border.BottomColor = System.Drawing.Color.Black;
			this.HeaderReportTitle.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderReportTitle.Border.LeftColor = System.Drawing.Color.Black;
			this.HeaderReportTitle.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderReportTitle.Border.RightColor = System.Drawing.Color.Black;
			this.HeaderReportTitle.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderReportTitle.Border.TopColor = System.Drawing.Color.Black;
			this.HeaderReportTitle.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderReportTitle.ClassName = "Heading2";
			this.HeaderReportTitle.Height = 0.3125F;
			this.HeaderReportTitle.HyperLink = "";
			this.HeaderReportTitle.Left = 0.125F;
			this.HeaderReportTitle.Name = "HeaderReportTitle";
			this.HeaderReportTitle.Style = "";
			this.HeaderReportTitle.Text = "Collection Item Report";
			this.HeaderReportTitle.Top = 0.375F;
			this.HeaderReportTitle.Width = 4.5625F;
			// 
			// HeaderReportSummary
			// 
			this.HeaderReportSummary.Border.BottomColor = System.Drawing.Color.Black;
			this.HeaderReportSummary.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderReportSummary.Border.LeftColor = System.Drawing.Color.Black;
			this.HeaderReportSummary.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderReportSummary.Border.RightColor = System.Drawing.Color.Black;
			this.HeaderReportSummary.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderReportSummary.Border.TopColor = System.Drawing.Color.Black;
			this.HeaderReportSummary.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderReportSummary.ClassName = "Heading3";
			this.HeaderReportSummary.Height = 0.25F;
			this.HeaderReportSummary.HyperLink = "";
			this.HeaderReportSummary.Left = 0.125F;
			this.HeaderReportSummary.Name = "HeaderReportSummary";
			this.HeaderReportSummary.Style = "color: Black; text-align: left; font-weight: normal; font-size: 12pt; ";
			this.HeaderReportSummary.Text = "Contents details.";
			this.HeaderReportSummary.Top = 0.688F;
			this.HeaderReportSummary.Width = 4.563F;
			// 
			// HeaderDate
			// 
			this.HeaderDate.Border.BottomColor = System.Drawing.Color.Black;
			this.HeaderDate.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderDate.Border.LeftColor = System.Drawing.Color.Black;
			this.HeaderDate.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderDate.Border.RightColor = System.Drawing.Color.Black;
			this.HeaderDate.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderDate.Border.TopColor = System.Drawing.Color.Black;
			this.HeaderDate.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderDate.ClassName = "Heading1";
			this.HeaderDate.Height = 0.1875F;
			this.HeaderDate.HyperLink = "";
			this.HeaderDate.Left = 5.0625F;
			this.HeaderDate.Name = "HeaderDate";
			this.HeaderDate.Style = "";
			this.HeaderDate.Text = "Date:";
			this.HeaderDate.Top = 0.4375F;
			this.HeaderDate.Width = 0.5F;
			// 
			// HeaderReportDate
			// 
			this.HeaderReportDate.Border.BottomColor = System.Drawing.Color.Black;
			this.HeaderReportDate.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderReportDate.Border.LeftColor = System.Drawing.Color.Black;
			this.HeaderReportDate.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderReportDate.Border.RightColor = System.Drawing.Color.Black;
			this.HeaderReportDate.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderReportDate.Border.TopColor = System.Drawing.Color.Black;
			this.HeaderReportDate.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderReportDate.ClassName = "Heading1";
			this.HeaderReportDate.FormatString = "{RunDateTime:}";
			this.HeaderReportDate.Height = 0.188F;
			this.HeaderReportDate.Left = 5.5F;
			this.HeaderReportDate.Name = "HeaderReportDate";
			this.HeaderReportDate.Style = "ddo-char-set: 0; text-align: right; font-weight: bold; font-size: 9.75pt; ";
			this.HeaderReportDate.Top = 0.4375F;
			this.HeaderReportDate.Width = 1F;
			// 
			// HeaderLibraryName
			// 
			this.HeaderLibraryName.Border.BottomColor = System.Drawing.Color.Black;
			this.HeaderLibraryName.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryName.Border.LeftColor = System.Drawing.Color.Black;
			this.HeaderLibraryName.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryName.Border.RightColor = System.Drawing.Color.Black;
			this.HeaderLibraryName.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryName.Border.TopColor = System.Drawing.Color.Black;
			this.HeaderLibraryName.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryName.ClassName = "Heading1";
			this.HeaderLibraryName.Height = 0.25F;
			this.HeaderLibraryName.HyperLink = "";
			this.HeaderLibraryName.Left = 0.5F;
			this.HeaderLibraryName.Name = "HeaderLibraryName";
			this.HeaderLibraryName.Style = "color: Black; vertical-align: middle; ";
			this.HeaderLibraryName.Text = "Demo Collection";
			this.HeaderLibraryName.Top = 0.0625F;
			this.HeaderLibraryName.Width = 5.875F;
			// 
			// FooterApplicationPicture
			// 
			this.FooterApplicationPicture.Border.BottomColor = System.Drawing.Color.Black;
			this.FooterApplicationPicture.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.FooterApplicationPicture.Border.LeftColor = System.Drawing.Color.Black;
			this.FooterApplicationPicture.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.FooterApplicationPicture.Border.RightColor = System.Drawing.Color.Black;
			this.FooterApplicationPicture.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.FooterApplicationPicture.Border.TopColor = System.Drawing.Color.Black;
			this.FooterApplicationPicture.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.FooterApplicationPicture.Height = 0.3125F;
			this.FooterApplicationPicture.Image = ((System.Drawing.Image)(resources.GetObject("FooterApplicationPicture.Image")));
			this.FooterApplicationPicture.ImageData = ((System.IO.Stream)(resources.GetObject("FooterApplicationPicture.ImageData")));
			this.FooterApplicationPicture.Left = 0.1354167F;
			this.FooterApplicationPicture.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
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
			this.pageFooter.Height = 0.3013889F;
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
			// oleDBDataSource1
			// 
			oleDBDataSource1.ConnectionString = "Provider=SQLOLEDB.1;data source=dbserver.example\\SQLEXPRESS;initial catalog=LE;integrated security=SSPI;";
			oleDBDataSource1.SQL = "SELECT SubItems,\r\n\tContents,\r\n\tCharacters\r\n\r\nFROM CollectionItem\r\n\r\n/* DO NOT ADD A" +
                 " \'WHERE\' CLAUSE TO THIS QUERY */";
			this.DataSource = oleDBDataSource1;
			this.PageSettings.PaperHeight = 11.69F;
			this.PageSettings.PaperWidth = 8.27F;
			this.PrintWidth = 6.813F;
			this.PageSettings.Margins.Right = this.PageSettings.PaperWidth - this.PageSettings.Margins.Left - this.PrintWidth;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                        "nt-size: 10pt; color: Black; ddo-char-set: 204; ", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-weight: bold; font-family: \"Verdana\"; font-size: 10pt; font-style: inherit; ddo-cha" +
                        "r-set: 204; ", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: \"Verdana\"; font-style: inherit; font-weight: normal; font-size: 15pt; ddo-c" +
                        "har-set: 204; color: Black; ", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 10pt; font-family: \"Verdana\"; font-style: inherit; font-weight: normal; ddo-ch" +
                        "ar-set: 204; color: Black; ", "Heading3", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color:" +
                        " Black; font-family: \"Verdana\"; ddo-char-set: 204; ", "Detail", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-size: 10pt; color: Black; font-family: \"Ve" +
                        "rdana\"; font-weight: bold; ddo-char-set: 204; vertical-align: middle; ", "GroupHeader1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-size: 10pt; color: Black; font-family: \"Ve" +
                        "rdana\"; ddo-char-set: 204; font-weight: bold; vertical-align: middle; ", "GroupFooter1", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.SubItemsHeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ContentsHeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SubItemsTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ContentsTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CharactersHeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CharactersTextBox)).EndInit();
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

        #endregion


        public CollectionItemContentsReport()
		{
			InitializeComponent();
		}


        public void Open(Report report)
        {
            this.databaseFieldList = new DatabaseFieldList();
            Media mediaTypeAll = new Media("ALL");
            this.databaseFieldList.FillByMediaType(mediaTypeAll); 

            // Each caption is written into the report passed in, not into this instance's own
            // fields.
            AssignTextToLabel(
                report,
                "SubItemsHeaderLabel",
                this.GetCustomFieldName("SUBITEMS"));

            AssignTextToLabel(
                report,
                "ContentsHeaderLabel",
                this.GetCustomFieldName("CONTENTS"));

            AssignTextToLabel(
                report,
                "CharactersHeaderLabel",
                this.GetCustomFieldName("CHARACTERS"));

            // Runs only after all three captions are set.
            Report.Initialize(this);
        }


        private string GetCustomFieldName(string systemName)
        {
            int databaseFieldListIndex = this.databaseFieldList.FindExactForSystemName(systemName);
            // Adds a colon to the custom name, so a custom name "Episodes" becomes "Episodes:",
            // matching the designer's "Sub-Items:" form.
            return this.databaseFieldList[databaseFieldListIndex].CustomName + ":";
        }

        private void AssignTextToLabel(Report report, string labelName, string text)
        {
            try
            {
                DataDynamics.ActiveReports.Label label = null;

                // Sections[1] is the detail section, because InitializeComponent adds the page
                // header, detail and page footer in that order.
                label = (DataDynamics.ActiveReports.Label) report.ActiveReport.Sections[1].Controls[labelName];

                if (label != null)
                    label.Text = text;
            }
            catch (System.Exception)
            {
                // Any failure, such as a control that is not a Label, is swallowed: the caption
                // keeps its designer text and the busy indicator is turned off.
                UI.ShowBusy(false);
            }
        }


        /// <summary>
        /// Appends the filter on a new line after the query's closing comment, so ID 42 ends the
        /// SQL with " WHERE  dbo.CollectionItem.ID = 42". Each call appends another clause, so call
        /// it once per query.
        /// </summary>
        public void PrepareData(Report report, int IDOfObject)
        {
            // Access data source
            DataDynamics.ActiveReports.DataSources.OleDBDataSource dataSource = report.DataSource;

            // Add a WHERE clause to the previous SQL to retrieve only the selected item
            dataSource.SQL = dataSource.SQL + System.Environment.NewLine +
                " WHERE  dbo.CollectionItem.ID = " +
                IDOfObject.ToString();
        }
	}
}
