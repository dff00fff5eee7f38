/*
 * Prints one row per record, showing its Description and Item fields, between a page header and a
 * page-numbered footer. The constructor runs InitializeComponent, which lays out the controls,
 * adds the styles and attaches an OLE DB source whose base query comes from resources. PrepareData
 * must then be called once to filter and sort that query before the report runs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace LE
{
	/// <summary>
	/// Summary description for CollectionItemExtrasReport.
	/// </summary>
	public class CollectionItemExtrasReport : DataDynamics.ActiveReports.ActiveReport3
	{
		// Holds the SQL where clause to select the item's extras
		private const string SQL_WHERE2 = " ExtraItemLink.CollectionItemID = ";
		// Holds the SQL where clause to select the extra items
		private const string SQL_WHERE3 = " AND Code.ID = ExtraItemLink.ExtraItemID";
		// Holds the SQL order clause 
		private const string SQL_ORDERBY = " ORDER BY Code.Item";

		private DataDynamics.ActiveReports.Detail detail = null;
		private DataDynamics.ActiveReports.TextBox txtDescription1 = null;
		private DataDynamics.ActiveReports.TextBox txtDocumentName1 = null;
		private DataDynamics.ActiveReports.PageHeader pageHeader = null;
		private DataDynamics.ActiveReports.Label HeaderReportTitle = null;
		private DataDynamics.ActiveReports.Label HeaderReportSummary = null;
		private DataDynamics.ActiveReports.Label HeaderDate = null;
		private DataDynamics.ActiveReports.ReportInfo HeaderReportDate = null;
		private DataDynamics.ActiveReports.Label HeaderLibraryName = null;
		private DataDynamics.ActiveReports.Picture FooterApplicationPicture = null;
		private DataDynamics.ActiveReports.PageFooter pageFooter = null;
		private DataDynamics.ActiveReports.ReportInfo FooterPageCount = null;
	
		/// <summary>
		/// Positions and sizes are in inches. The two text boxes bind to the Description and Item
		/// columns through DataField, and the FormatString tokens fill in the run date and page
		/// numbers when the report renders.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionItemExtrasReport));
			DataDynamics.ActiveReports.DataSources.OleDBDataSource oleDBDataSource1 = new DataDynamics.ActiveReports.DataSources.OleDBDataSource();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtDescription1 = new DataDynamics.ActiveReports.TextBox();
			this.txtDocumentName1 = new DataDynamics.ActiveReports.TextBox();
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.HeaderReportTitle = new DataDynamics.ActiveReports.Label();
			this.HeaderReportSummary = new DataDynamics.ActiveReports.Label();
			this.HeaderDate = new DataDynamics.ActiveReports.Label();
			this.HeaderReportDate = new DataDynamics.ActiveReports.ReportInfo();
			this.HeaderLibraryName = new DataDynamics.ActiveReports.Label();
			this.FooterApplicationPicture = new DataDynamics.ActiveReports.Picture();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.FooterPageCount = new DataDynamics.ActiveReports.ReportInfo();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumentName1)).BeginInit();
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
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] 
				{this.txtDescription1,
				this.txtDocumentName1});
            this.detail.Height = 0.59375F;
            this.detail.Name = "detail";
            // 
            // txtDescription1
            // 
            this.txtDescription1.Border.BottomColor = System.Drawing.Color.Black;
            this.txtDescription1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtDescription1.Border.LeftColor = System.Drawing.Color.Black;
            this.txtDescription1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtDescription1.Border.RightColor = System.Drawing.Color.Black;
            this.txtDescription1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtDescription1.Border.TopColor = System.Drawing.Color.Black;
            this.txtDescription1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtDescription1.ClassName = "Heading1";
            this.txtDescription1.DataField = "Description";
            this.txtDescription1.Height = 0.1875F;
            this.txtDescription1.Left = 0.125F;
            this.txtDescription1.Name = "txtDescription1";
            this.txtDescription1.Style = "";
            this.txtDescription1.Text = "Description";
            this.txtDescription1.Top = 0.0625F;
            this.txtDescription1.Width = 6.1875F;
            // 
            // txtDocumentName1
            // 
            this.txtDocumentName1.Border.BottomColor = System.Drawing.Color.Black;
            this.txtDocumentName1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtDocumentName1.Border.LeftColor = System.Drawing.Color.Black;
            this.txtDocumentName1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtDocumentName1.Border.RightColor = System.Drawing.Color.Black;
            this.txtDocumentName1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtDocumentName1.Border.TopColor = System.Drawing.Color.Black;
            this.txtDocumentName1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtDocumentName1.DataField = "Item";
            this.txtDocumentName1.Height = 0.1875F;
            this.txtDocumentName1.Left = 0.125F;
            this.txtDocumentName1.Name = "txtDocumentName1";
            this.txtDocumentName1.Style = "";
            this.txtDocumentName1.Text = "Name";
            this.txtDocumentName1.Top = 0.3125F;
            this.txtDocumentName1.Width = 6.1875F;
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] 
				{this.HeaderReportTitle,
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
            this.HeaderReportSummary.Text = "List of extra items for item.";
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
            this.HeaderReportDate.Height = 0.1875F;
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
            this.FooterApplicationPicture.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.FooterApplicationPicture.LineWeight = 0F;
            this.FooterApplicationPicture.Name = "FooterApplicationPicture";
            this.FooterApplicationPicture.SizeMode = DataDynamics.ActiveReports.SizeModes.Zoom;
            this.FooterApplicationPicture.Top = 0.0625F;
            this.FooterApplicationPicture.Width = 0.3125F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] 
				{this.FooterPageCount});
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
			oleDBDataSource1.ConnectionString = "Provider=SQLOLEDB.1;data source=dbhost.example\\MSDE2000_6;initial catalog=LE;integrated " +
				"security=SSPI;";
			oleDBDataSource1.SQL = resources.GetString("oleDBDataSource1.SQL");
		 	this.DataSource = oleDBDataSource1;
			this.PageSettings.PaperHeight = 11.69F;
			this.PageSettings.PaperWidth = 8.27F;
			this.PrintWidth = 6.5F;
			this.PageSettings.Margins.Right = this.PageSettings.PaperWidth - this.PageSettings.Margins.Left - this.PrintWidth;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
						"nt-size: 10pt; color: Black; ddo-char-set: 204; ", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-weight: bold; font-family: \"Verdana\"; font-size: 10pt; font-style: inherit; ddo-cha" +
						"r-set: 204; ", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: \"Verdana\"; font-style: inherit; font-weight: normal; font-size: 15pt; ddo-ch" +
						"ar-set: 204; color: Black; ", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 10pt; font-family: \"Verdana\"; font-style: inherit; font-weight: normal; ddo-cha" +
						"r-set: 204; color: Black; ", "Heading3", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Bl" +
						"ack; font-family: \"Verdana\"; ddo-char-set: 204; ", "Detail", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-size: 10pt; color: Black; font-family: \"V" +
						"erdana\"; font-weight: bold; ddo-char-set: 204; vertical-align: middle; ", "GroupHeader1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-size: 10pt; color: Black; font-family: \"V" +
						"erdana\"; ddo-char-set: 204; font-weight: bold; vertical-align: middle; ", "GroupFooter1", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.txtDescription1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumentName1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderReportTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderReportSummary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderReportDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderLibraryName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FooterApplicationPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FooterPageCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}//end InitializeComponent

		public CollectionItemExtrasReport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		} // end CollectionItemExtrasReport


		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				//cleanup code for unmanaged resources       
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Opens the report.
		/// </summary>
		/// <param name="report">A report object that is to receive the 
		/// report data.</param>
		public void Open(Report report)
		{
			Report.Initialize(this);
		}//end Open


		/// <summary>
		/// Prepares the report data.
		/// </summary>
		/// <param name="report">A report object that has the data.</param>
		/// <param name="IDOfObject">An item ID.</param>
		public void PrepareData(Report report, int IDOfObject)
		{
			// Set up the report source data
			DataDynamics.ActiveReports.DataSources.OleDBDataSource ds = report.DataSource;

			// Appends to the current SQL, so a second call adds a second WHERE. With ID 42 the
			// query ends: WHERE ExtraItemLink.CollectionItemID = 42 AND Code.ID =
			// ExtraItemLink.ExtraItemID ORDER BY Code.Item.
			ds.SQL  = ds.SQL + 
						System.Environment.NewLine + 
						" WHERE " + SQL_WHERE2 + IDOfObject.ToString() + // Item ID
						SQL_WHERE3 + 
						SQL_ORDERBY;

		}//end PrepareData

	}//end CollectionItemExtrasReport
}//end LE
