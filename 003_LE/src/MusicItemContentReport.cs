/*
 * Builds a track-listing report whose design-time query reads every CollectionItemContent row.
 * PrepareData narrows that query to one item and sorts by track index, then title. Open must run
 * first, since it fills the field list that GetCustomFieldName reads before handing this report to
 * Report.Initialize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace LE
{
	public class MusicItemContentReport : DataDynamics.ActiveReports.ActiveReport3
	{
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Label HeaderReportTitle;
		private DataDynamics.ActiveReports.Label HeaderReportSummary;
		private DataDynamics.ActiveReports.Label HeaderDate;
		private DataDynamics.ActiveReports.ReportInfo HeaderReportDate;
		private DataDynamics.ActiveReports.Label HeaderLibraryName;
		private DataDynamics.ActiveReports.Picture FooterApplicationPicture;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.ReportInfo FooterPageCount;
		private DataDynamics.ActiveReports.TextBox txtTitle1;
		private DataDynamics.ActiveReports.TextBox txtIndexInItem1;
		private DataDynamics.ActiveReports.TextBox txtRunningTime1;

		private DatabaseFieldList databaseFieldList;

		/// <summary>
		/// These are the table, column and sort pieces that PrepareData appends to the query.
		/// </summary>
		private const string SQL_COLLECTIONITEMCONTENT = "CollectionItemContent";
		private const string SQL_COLLECTIONITEMID = "CollectionItemID";
		private const string SQL_ORDERBY = "ORDER BY IndexInItem, Title";

		public MusicItemContentReport()
		{
			InitializeComponent();
		}

		public void Open(Report report)
		{
			databaseFieldList = new DatabaseFieldList();
			Media mediaAll = new Media("ALL");
			databaseFieldList.FillByMediaType(mediaAll);
			Report.Initialize(this);
		}

		private string GetCustomFieldName(string systemName)
		{
			// This relies on Open having filled databaseFieldList, and it appends a colon, so a
			// custom name of Track gives "Track:".
			int index = databaseFieldList.FindExactForSystemName(systemName);
			return databaseFieldList[index].CustomName + ":";
		}

		private void AssignTextToLabel(Report report, string labelName, string text)
		{
			try
			{
				DataDynamics.ActiveReports.Label label = null;
				// On this report, index 0 is the page header section, because InitializeComponent adds
				// the header, detail and footer in that order.
				label = (DataDynamics.ActiveReports.Label)report.ActiveReport.Sections[0].Controls[labelName];
				if (label != null)
					label.Text = text;
			}
			catch (Exception)
			{
				// Any failure here, such as a control of another type, is swallowed and only
				// clears the busy indicator.
				UI.ShowBusy(false);
			}
		}

		public void PrepareData(Report report, int IDOfObject)
		{
			DataDynamics.ActiveReports.DataSources.OleDBDataSource sourceData = report.DataSource;
			// This appends to the existing SQL, so for ID 42 the query ends "WHERE
			// CollectionItemContent.CollectionItemID = 42 ORDER BY IndexInItem, Title". Each call
			// adds another clause, so call it once per data source.
			sourceData.SQL += Environment.NewLine + " WHERE  " 
				+ SQL_COLLECTIONITEMCONTENT + "." + SQL_COLLECTIONITEMID 
				+ " = " + IDOfObject.ToString() 
				+ " " + SQL_ORDERBY;
		}

		#region ActiveReports Designer generated code

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MusicItemContentReport));
			DataDynamics.ActiveReports.DataSources.OleDBDataSource sourceData = new DataDynamics.ActiveReports.DataSources.OleDBDataSource();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtTitle1 = new DataDynamics.ActiveReports.TextBox();
			this.txtIndexInItem1 = new DataDynamics.ActiveReports.TextBox();
			this.txtRunningTime1 = new DataDynamics.ActiveReports.TextBox();
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.HeaderReportTitle = new DataDynamics.ActiveReports.Label();
			this.HeaderReportSummary = new DataDynamics.ActiveReports.Label();
			this.HeaderDate = new DataDynamics.ActiveReports.Label();
			this.HeaderReportDate = new DataDynamics.ActiveReports.ReportInfo();
			this.HeaderLibraryName = new DataDynamics.ActiveReports.Label();
			this.FooterApplicationPicture = new DataDynamics.ActiveReports.Picture();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.FooterPageCount = new DataDynamics.ActiveReports.ReportInfo();
			((System.ComponentModel.ISupportInitialize)(this.txtTitle1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIndexInItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRunningTime1)).BeginInit();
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
																						  this.txtTitle1,
																						  this.txtIndexInItem1,
																						  this.txtRunningTime1});
			this.detail.Height = 0.3333333F;
			this.detail.Name = "detail";
			// 
			// txtTitle1
			// 
			this.txtTitle1.Border.BottomColor = System.Drawing.Color.Black;
			this.txtTitle1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.txtTitle1.Border.LeftColor = System.Drawing.Color.Black;
			this.txtTitle1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.txtTitle1.Border.RightColor = System.Drawing.Color.Black;
			this.txtTitle1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.txtTitle1.Border.TopColor = System.Drawing.Color.Black;
			this.txtTitle1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.txtTitle1.DataField = "Title";
			this.txtTitle1.Height = 0.1875F;
			this.txtTitle1.Left = 0.625F;
			this.txtTitle1.Name = "txtTitle1";
			this.txtTitle1.Style = "";
			this.txtTitle1.Text = "txtTitle1";
			this.txtTitle1.Top = 0.0625F;
			this.txtTitle1.Width = 4.875F;
			// 
			// txtIndexInItem1
			// 
			this.txtIndexInItem1.Border.BottomColor = System.Drawing.Color.Black;
			this.txtIndexInItem1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.txtIndexInItem1.Border.LeftColor = System.Drawing.Color.Black;
			this.txtIndexInItem1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.txtIndexInItem1.Border.RightColor = System.Drawing.Color.Black;
			this.txtIndexInItem1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.txtIndexInItem1.Border.TopColor = System.Drawing.Color.Black;
			this.txtIndexInItem1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.txtIndexInItem1.DataField = "IndexInItem";
			this.txtIndexInItem1.Height = 0.1875F;
			this.txtIndexInItem1.Left = 0.1875F;
			this.txtIndexInItem1.Name = "txtIndexInItem1";
			this.txtIndexInItem1.Style = "font-weight: bold; font-size: 9.75pt; ";
			this.txtIndexInItem1.Text = "txtIndexInItem1";
			this.txtIndexInItem1.Top = 0.06249999F;
			this.txtIndexInItem1.Width = 0.3125F;
			// 
			// txtRunningTime1
			// 
			this.txtRunningTime1.Border.BottomColor = System.Drawing.Color.Black;
			this.txtRunningTime1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.txtRunningTime1.Border.LeftColor = System.Drawing.Color.Black;
			this.txtRunningTime1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.txtRunningTime1.Border.RightColor = System.Drawing.Color.Black;
			this.txtRunningTime1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.txtRunningTime1.Border.TopColor = System.Drawing.Color.Black;
			this.txtRunningTime1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.txtRunningTime1.DataField = "RunningTime";
			this.txtRunningTime1.Height = 0.2F;
			this.txtRunningTime1.Left = 5.59375F;
			this.txtRunningTime1.Name = "txtRunningTime1";
			this.txtRunningTime1.Style = "";
			this.txtRunningTime1.Text = "txtRunningTime1";
			this.txtRunningTime1.Top = 0.0625F;
			this.txtRunningTime1.Width = 1F;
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
			this.HeaderReportTitle.Text = "Music Item Report";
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
			this.HeaderReportSummary.Text = "Track Listing";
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
			// MusicItemContentReport
			// 
			this.MasterReport = false;
			sourceData.ConnectionString = "Provider=SQLOLEDB.1;data source=.\\SQLEXPRESS;initial catalog=LE;integrated security=SSPI;";
			sourceData.SQL = "SELECT IndexInItem, Title, Rating, dbo.ConvertOrdinalToTime(RunningTime) AS Runn" +
				"ingTime, Summary\r\n\r\nFROM CollectionItemContent\r\n\r\n/* DO NOT ADD A \'WHERE\' CLAUSE " +
				"TO THIS QUERY */";
			this.DataSource = sourceData;
			this.PageSettings.PaperHeight = 11.69F;
			this.PageSettings.PaperWidth = 8.27F;
			this.PrintWidth = 6.5938F;
			this.PageSettings.Margins.Right = this.PageSettings.PaperWidth - this.PageSettings.Margins.Left - this.PrintWidth;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; f" +
				"ont-size: 10pt; color: Black; ddo-char-set: 204; ", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-weight: bold; font-family: \"Verdana\"; font-size: 10pt; font-style: inherit; ddo-" +
				"char-set: 204; ", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: \"Verdana\"; font-style: inherit; font-weight: normal; font-size: 15pt; ddo" +
				"-char-set: 204; color: Black; ", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 10pt; font-family: \"Verdana\"; font-style: inherit; font-weight: normal; dd" +
				"o-char-set: 204; color: Black; ", "Heading3", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color" +
				": Black; font-family: \"Verdana\"; ddo-char-set: 204; ", "Detail", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-size: 10pt; color: Black; font-family: " +
				"\"Verdana\"; font-weight: bold; ddo-char-set: 204; vertical-align: middle; ", "GroupHeader1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-size: 10pt; color: Black; font-family: " +
				"\"Verdana\"; ddo-char-set: 204; font-weight: bold; vertical-align: middle; ", "GroupFooter1", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.txtTitle1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIndexInItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRunningTime1)).EndInit();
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

		protected override void Dispose(bool disposing)
		{
			// The empty block leaves all releasing to the base Dispose.
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}
	}
}
