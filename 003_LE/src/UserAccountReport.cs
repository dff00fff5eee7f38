/*
 * Lays out a printable account letter as an ActiveReports 3 report and reads its rows from an OLE
 * DB source whose SQL is kept in the resource file. The page header holds library and member
 * address labels, with @-prefixed tokens as their text, then a greeting and body. Detail rows bind
 * StartDate, Description, Cost and Balance, and are grouped by the Type field. Each group has
 * column captions above it and totals with rule lines below it. The constructor builds the layout,
 * and Open is called afterwards with a Report and a user ID.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace LE
{
	/// <summary>
	/// Summary description for UserAccountReport.
	/// </summary>
	public class UserAccountReport : DataDynamics.ActiveReports.ActiveReport3
	{
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.TextBox DescriptionTextBox;
		private DataDynamics.ActiveReports.TextBox DateTextBox;
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Label HeaderLibraryAddressLine2;
		private DataDynamics.ActiveReports.ReportInfo HeaderReportDate;
		private DataDynamics.ActiveReports.Label HeaderLibraryName;
		private DataDynamics.ActiveReports.Label HeaderLibraryAddressLine1;
		private DataDynamics.ActiveReports.Label HeaderLibraryPhone;
		private DataDynamics.ActiveReports.Label HeaderLibraryEmail;
		private DataDynamics.ActiveReports.Label HeaderUserAddressLine1;
		private DataDynamics.ActiveReports.Label HeaderUserAddressLine2;
		private DataDynamics.ActiveReports.Label HeaderUserCity;
		private DataDynamics.ActiveReports.Label HeaderUserZIP;
		private DataDynamics.ActiveReports.Label DearLabel;
		private DataDynamics.ActiveReports.Label HeaderUserName;
		private DataDynamics.ActiveReports.Label HeaderLibraryZIP;
		private DataDynamics.ActiveReports.Label SubjectLabel;
		private DataDynamics.ActiveReports.Label BodyLabel;
		private DataDynamics.ActiveReports.Label HeaderLibraryCity;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.Label SincerelyLabel;
		/// <summary>
		/// Starts a new group whenever Type changes between consecutive rows, so rows must arrive
		/// ordered by Type for each type to appear once.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeader;
		private DataDynamics.ActiveReports.GroupFooter groupFooter;
		private DataDynamics.ActiveReports.TextBox CostTextBox;
		private DataDynamics.ActiveReports.TextBox BalanceTextBox;
		private DataDynamics.ActiveReports.Label DateHeaderLabel;
		private DataDynamics.ActiveReports.Label DescriptionHeaderLabel;
		private DataDynamics.ActiveReports.Label CostHeaderLabel;
		private DataDynamics.ActiveReports.Label BalanceHeaderLabel;
		private DataDynamics.ActiveReports.Label TotalLabel;
		/// <summary>
		/// SubTotal sums Cost over the rows of each Type group.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox TotalCostTextBox1;
		private DataDynamics.ActiveReports.TextBox TotalBalanceTextBox2;
		private DataDynamics.ActiveReports.Line line1;
		private DataDynamics.ActiveReports.Line line2;
		private DataDynamics.ActiveReports.Line line3;
		private DataDynamics.ActiveReports.Line line4;
		private DataDynamics.ActiveReports.Line line5;
		private DataDynamics.ActiveReports.Line line6;
	
		/// <summary>
		/// Holds nothing of its own to release, so disposal is left to the base report.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
			}
			base.Dispose( disposing );
		}

		#region ActiveReport Designer generated code
		/// <summary>
		/// Sections are added in print order, so groupFooter must come after detail to close each
		/// group.
		/// </summary>
		private void InitializeComponent()
		{
			DataDynamics.ActiveReports.DataSources.OleDBDataSource oleDBDataSource1 = new DataDynamics.ActiveReports.DataSources.OleDBDataSource();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserAccountReport));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.DescriptionTextBox = new DataDynamics.ActiveReports.TextBox();
			this.DateTextBox = new DataDynamics.ActiveReports.TextBox();
			this.CostTextBox = new DataDynamics.ActiveReports.TextBox();
			this.BalanceTextBox = new DataDynamics.ActiveReports.TextBox();
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.HeaderLibraryAddressLine2 = new DataDynamics.ActiveReports.Label();
			this.HeaderReportDate = new DataDynamics.ActiveReports.ReportInfo();
			this.HeaderLibraryName = new DataDynamics.ActiveReports.Label();
			this.HeaderLibraryAddressLine1 = new DataDynamics.ActiveReports.Label();
			this.HeaderLibraryPhone = new DataDynamics.ActiveReports.Label();
			this.HeaderLibraryEmail = new DataDynamics.ActiveReports.Label();
			this.HeaderUserAddressLine1 = new DataDynamics.ActiveReports.Label();
			this.HeaderUserAddressLine2 = new DataDynamics.ActiveReports.Label();
			this.HeaderUserCity = new DataDynamics.ActiveReports.Label();
			this.HeaderUserZIP = new DataDynamics.ActiveReports.Label();
			this.DearLabel = new DataDynamics.ActiveReports.Label();
			this.HeaderUserName = new DataDynamics.ActiveReports.Label();
			this.HeaderLibraryZIP = new DataDynamics.ActiveReports.Label();
			this.SubjectLabel = new DataDynamics.ActiveReports.Label();
			this.BodyLabel = new DataDynamics.ActiveReports.Label();
			this.HeaderLibraryCity = new DataDynamics.ActiveReports.Label();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.SincerelyLabel = new DataDynamics.ActiveReports.Label();
			this.groupHeader = new DataDynamics.ActiveReports.GroupHeader();
			this.DateHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.DescriptionHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.CostHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.BalanceHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.groupFooter = new DataDynamics.ActiveReports.GroupFooter();
			this.TotalLabel = new DataDynamics.ActiveReports.Label();
			this.TotalCostTextBox1 = new DataDynamics.ActiveReports.TextBox();
			this.TotalBalanceTextBox2 = new DataDynamics.ActiveReports.TextBox();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.line2 = new DataDynamics.ActiveReports.Line();
			this.line3 = new DataDynamics.ActiveReports.Line();
			this.line4 = new DataDynamics.ActiveReports.Line();
			this.line5 = new DataDynamics.ActiveReports.Line();
			this.line6 = new DataDynamics.ActiveReports.Line();
			((System.ComponentModel.ISupportInitialize)(this.DescriptionTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DateTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CostTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BalanceTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderLibraryAddressLine2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderReportDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderLibraryName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderLibraryAddressLine1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderLibraryPhone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderLibraryEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderUserAddressLine1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderUserAddressLine2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderUserCity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderUserZIP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DearLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderUserName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderLibraryZIP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SubjectLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BodyLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderLibraryCity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SincerelyLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DateHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DescriptionHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CostHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BalanceHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TotalLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TotalCostTextBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TotalBalanceTextBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.DescriptionTextBox,
            this.DateTextBox,
            this.CostTextBox,
            this.BalanceTextBox});
			this.detail.Height = 0.28125F;
			this.detail.Name = "detail";
			// 
			// DescriptionTextBox
			// 
			this.DescriptionTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.DescriptionTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DescriptionTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.DescriptionTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DescriptionTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.DescriptionTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DescriptionTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.DescriptionTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DescriptionTextBox.DataField = "Description";
			this.DescriptionTextBox.Height = 0.188F;
			this.DescriptionTextBox.Left = 1.146F;
			this.DescriptionTextBox.Name = "DescriptionTextBox";
			this.DescriptionTextBox.Style = "";
			this.DescriptionTextBox.Text = "Description";
			this.DescriptionTextBox.Top = 0.042F;
			this.DescriptionTextBox.Width = 3.75F;
			// 
			// DateTextBox
			// 
			this.DateTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.DateTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DateTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.DateTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DateTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.DateTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DateTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.DateTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DateTextBox.CanGrow = false;
			this.DateTextBox.DataField = "StartDate";
			this.DateTextBox.Height = 0.1875F;
			this.DateTextBox.Left = 0.1875F;
			this.DateTextBox.Name = "DateTextBox";
			this.DateTextBox.OutputFormat = resources.GetString("DateTextBox.OutputFormat");
			this.DateTextBox.Style = "text-align: left; ";
			this.DateTextBox.Text = "Date";
			this.DateTextBox.Top = 0.04166667F;
			this.DateTextBox.Width = 0.875F;
			// 
			// CostTextBox
			// 
			this.CostTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.CostTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CostTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.CostTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CostTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.CostTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CostTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.CostTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CostTextBox.DataField = "Cost";
			this.CostTextBox.Height = 0.1875F;
			this.CostTextBox.Left = 4.947917F;
			this.CostTextBox.Name = "CostTextBox";
			this.CostTextBox.OutputFormat = resources.GetString("CostTextBox.OutputFormat");
			this.CostTextBox.Style = "text-align: right; ";
			this.CostTextBox.Text = "Cost";
			this.CostTextBox.Top = 0.04166667F;
			this.CostTextBox.Width = 0.6875F;
			// 
			// BalanceTextBox
			// 
			this.BalanceTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.BalanceTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.BalanceTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.BalanceTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.BalanceTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.BalanceTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.BalanceTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.BalanceTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.BalanceTextBox.DataField = "Balance";
			this.BalanceTextBox.Height = 0.1875F;
			this.BalanceTextBox.Left = 5.697917F;
			this.BalanceTextBox.Name = "BalanceTextBox";
			this.BalanceTextBox.OutputFormat = resources.GetString("BalanceTextBox.OutputFormat");
			this.BalanceTextBox.Style = "text-align: right; ";
			this.BalanceTextBox.Text = "Balance";
			this.BalanceTextBox.Top = 0.04166667F;
			this.BalanceTextBox.Width = 0.6875F;
			// 
			// pageHeader
			// 
			this.pageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.HeaderLibraryAddressLine2,
            this.HeaderReportDate,
            this.HeaderLibraryName,
            this.HeaderLibraryAddressLine1,
            this.HeaderLibraryPhone,
            this.HeaderLibraryEmail,
            this.HeaderUserAddressLine1,
            this.HeaderUserAddressLine2,
            this.HeaderUserCity,
            this.HeaderUserZIP,
            this.DearLabel,
            this.HeaderUserName,
            this.HeaderLibraryZIP,
            this.SubjectLabel,
            this.BodyLabel,
            this.HeaderLibraryCity});
			this.pageHeader.Height = 4.21875F;
			this.pageHeader.Name = "pageHeader";
			// 
			// HeaderLibraryAddressLine2
			// 
			this.HeaderLibraryAddressLine2.Border.BottomColor = System.Drawing.Color.Black;
			this.HeaderLibraryAddressLine2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryAddressLine2.Border.LeftColor = System.Drawing.Color.Black;
			this.HeaderLibraryAddressLine2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryAddressLine2.Border.RightColor = System.Drawing.Color.Black;
			this.HeaderLibraryAddressLine2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryAddressLine2.Border.TopColor = System.Drawing.Color.Black;
			this.HeaderLibraryAddressLine2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryAddressLine2.ClassName = "Heading3";
			this.HeaderLibraryAddressLine2.Height = 0.1875F;
			this.HeaderLibraryAddressLine2.HyperLink = "";
			this.HeaderLibraryAddressLine2.Left = 3.375F;
			this.HeaderLibraryAddressLine2.Name = "HeaderLibraryAddressLine2";
			this.HeaderLibraryAddressLine2.Style = "text-align: right; ";
			this.HeaderLibraryAddressLine2.Text = "@LIBRARY_ADDRESSLINE2";
			this.HeaderLibraryAddressLine2.Top = 0.5625F;
			this.HeaderLibraryAddressLine2.Width = 3F;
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
			this.HeaderReportDate.FormatString = "{RunDateTime:MMMM d, yyyy}";
			this.HeaderReportDate.Height = 0.1875F;
			this.HeaderReportDate.Left = 0.125F;
			this.HeaderReportDate.Name = "HeaderReportDate";
			this.HeaderReportDate.Style = "ddo-char-set: 0; text-align: left; font-weight: bold; font-size: 9.75pt; ";
			this.HeaderReportDate.Top = 1.8125F;
			this.HeaderReportDate.Width = 3.1875F;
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
			this.HeaderLibraryName.Left = 3.375F;
			this.HeaderLibraryName.Name = "HeaderLibraryName";
			this.HeaderLibraryName.Style = "color: Black; text-align: right; vertical-align: middle; ";
			this.HeaderLibraryName.Text = "Demo Collection";
			this.HeaderLibraryName.Top = 0.0625F;
			this.HeaderLibraryName.Width = 3F;
			// 
			// HeaderLibraryAddressLine1
			// 
			this.HeaderLibraryAddressLine1.Border.BottomColor = System.Drawing.Color.Black;
			this.HeaderLibraryAddressLine1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryAddressLine1.Border.LeftColor = System.Drawing.Color.Black;
			this.HeaderLibraryAddressLine1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryAddressLine1.Border.RightColor = System.Drawing.Color.Black;
			this.HeaderLibraryAddressLine1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryAddressLine1.Border.TopColor = System.Drawing.Color.Black;
			this.HeaderLibraryAddressLine1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryAddressLine1.ClassName = "Heading3";
			this.HeaderLibraryAddressLine1.Height = 0.1875F;
			this.HeaderLibraryAddressLine1.HyperLink = "";
			this.HeaderLibraryAddressLine1.Left = 3.375F;
			this.HeaderLibraryAddressLine1.Name = "HeaderLibraryAddressLine1";
			this.HeaderLibraryAddressLine1.Style = "text-align: right; ";
			this.HeaderLibraryAddressLine1.Text = "@LIBRARY_ADDRESSLINE1";
			this.HeaderLibraryAddressLine1.Top = 0.34375F;
			this.HeaderLibraryAddressLine1.Width = 3F;
			// 
			// HeaderLibraryPhone
			// 
			this.HeaderLibraryPhone.Border.BottomColor = System.Drawing.Color.Black;
			this.HeaderLibraryPhone.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryPhone.Border.LeftColor = System.Drawing.Color.Black;
			this.HeaderLibraryPhone.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryPhone.Border.RightColor = System.Drawing.Color.Black;
			this.HeaderLibraryPhone.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryPhone.Border.TopColor = System.Drawing.Color.Black;
			this.HeaderLibraryPhone.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryPhone.ClassName = "Heading3";
			this.HeaderLibraryPhone.Height = 0.1875F;
			this.HeaderLibraryPhone.HyperLink = "";
			this.HeaderLibraryPhone.Left = 3.375F;
			this.HeaderLibraryPhone.Name = "HeaderLibraryPhone";
			this.HeaderLibraryPhone.Style = "text-align: right; ";
			this.HeaderLibraryPhone.Text = "@LIBRARY_PHONE";
			this.HeaderLibraryPhone.Top = 1.229167F;
			this.HeaderLibraryPhone.Width = 3F;
			// 
			// HeaderLibraryEmail
			// 
			this.HeaderLibraryEmail.Border.BottomColor = System.Drawing.Color.Black;
			this.HeaderLibraryEmail.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryEmail.Border.LeftColor = System.Drawing.Color.Black;
			this.HeaderLibraryEmail.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryEmail.Border.RightColor = System.Drawing.Color.Black;
			this.HeaderLibraryEmail.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryEmail.Border.TopColor = System.Drawing.Color.Black;
			this.HeaderLibraryEmail.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryEmail.ClassName = "Heading3";
			this.HeaderLibraryEmail.Height = 0.1875F;
			this.HeaderLibraryEmail.HyperLink = "";
			this.HeaderLibraryEmail.Left = 3.375F;
			this.HeaderLibraryEmail.Name = "HeaderLibraryEmail";
			this.HeaderLibraryEmail.Style = "text-align: right; ";
			this.HeaderLibraryEmail.Text = "@LIBRARY_EMAIL";
			this.HeaderLibraryEmail.Top = 1.458333F;
			this.HeaderLibraryEmail.Width = 3F;
			// 
			// HeaderUserAddressLine1
			// 
			this.HeaderUserAddressLine1.Border.BottomColor = System.Drawing.Color.Black;
			this.HeaderUserAddressLine1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderUserAddressLine1.Border.LeftColor = System.Drawing.Color.Black;
			this.HeaderUserAddressLine1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderUserAddressLine1.Border.RightColor = System.Drawing.Color.Black;
			this.HeaderUserAddressLine1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderUserAddressLine1.Border.TopColor = System.Drawing.Color.Black;
			this.HeaderUserAddressLine1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderUserAddressLine1.Height = 0.1875F;
			this.HeaderUserAddressLine1.HyperLink = "";
			this.HeaderUserAddressLine1.Left = 0.125F;
			this.HeaderUserAddressLine1.Name = "HeaderUserAddressLine1";
			this.HeaderUserAddressLine1.Style = "";
			this.HeaderUserAddressLine1.Text = "@USER_ADDRESSLINE1";
			this.HeaderUserAddressLine1.Top = 2.125F;
			this.HeaderUserAddressLine1.Width = 2.75F;
			// 
			// HeaderUserAddressLine2
			// 
			this.HeaderUserAddressLine2.Border.BottomColor = System.Drawing.Color.Black;
			this.HeaderUserAddressLine2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderUserAddressLine2.Border.LeftColor = System.Drawing.Color.Black;
			this.HeaderUserAddressLine2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderUserAddressLine2.Border.RightColor = System.Drawing.Color.Black;
			this.HeaderUserAddressLine2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderUserAddressLine2.Border.TopColor = System.Drawing.Color.Black;
			this.HeaderUserAddressLine2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderUserAddressLine2.Height = 0.1875F;
			this.HeaderUserAddressLine2.HyperLink = "";
			this.HeaderUserAddressLine2.Left = 0.125F;
			this.HeaderUserAddressLine2.Name = "HeaderUserAddressLine2";
			this.HeaderUserAddressLine2.Style = "";
			this.HeaderUserAddressLine2.Text = "@USER_ADDRESSLINE2";
			this.HeaderUserAddressLine2.Top = 2.34375F;
			this.HeaderUserAddressLine2.Width = 2.75F;
			// 
			// HeaderUserCity
			// 
			this.HeaderUserCity.Border.BottomColor = System.Drawing.Color.Black;
			this.HeaderUserCity.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderUserCity.Border.LeftColor = System.Drawing.Color.Black;
			this.HeaderUserCity.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderUserCity.Border.RightColor = System.Drawing.Color.Black;
			this.HeaderUserCity.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderUserCity.Border.TopColor = System.Drawing.Color.Black;
			this.HeaderUserCity.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderUserCity.Height = 0.1875F;
			this.HeaderUserCity.HyperLink = "";
			this.HeaderUserCity.Left = 0.125F;
			this.HeaderUserCity.Name = "HeaderUserCity";
			this.HeaderUserCity.Style = "";
			this.HeaderUserCity.Text = "@USER_CITY";
			this.HeaderUserCity.Top = 2.572917F;
			this.HeaderUserCity.Width = 2.75F;
			// 
			// HeaderUserZIP
			// 
			this.HeaderUserZIP.Border.BottomColor = System.Drawing.Color.Black;
			this.HeaderUserZIP.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderUserZIP.Border.LeftColor = System.Drawing.Color.Black;
			this.HeaderUserZIP.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderUserZIP.Border.RightColor = System.Drawing.Color.Black;
			this.HeaderUserZIP.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderUserZIP.Border.TopColor = System.Drawing.Color.Black;
			this.HeaderUserZIP.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderUserZIP.Height = 0.1875F;
			this.HeaderUserZIP.HyperLink = "";
			this.HeaderUserZIP.Left = 0.125F;
			this.HeaderUserZIP.Name = "HeaderUserZIP";
			this.HeaderUserZIP.Style = "";
			this.HeaderUserZIP.Text = "@USER_ZIP";
			this.HeaderUserZIP.Top = 2.802083F;
			this.HeaderUserZIP.Width = 2.75F;
			// 
			// DearLabel
			// 
			this.DearLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.DearLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DearLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.DearLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DearLabel.Border.RightColor = System.Drawing.Color.Black;
			this.DearLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DearLabel.Border.TopColor = System.Drawing.Color.Black;
			this.DearLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DearLabel.Height = 0.1875F;
			this.DearLabel.HyperLink = "";
			this.DearLabel.Left = 0.125F;
			this.DearLabel.Name = "DearLabel";
			this.DearLabel.Style = "";
			this.DearLabel.Text = "Dear";
			this.DearLabel.Top = 3.25F;
			this.DearLabel.Width = 0.375F;
			// 
			// HeaderUserName
			// 
			this.HeaderUserName.Border.BottomColor = System.Drawing.Color.Black;
			this.HeaderUserName.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderUserName.Border.LeftColor = System.Drawing.Color.Black;
			this.HeaderUserName.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderUserName.Border.RightColor = System.Drawing.Color.Black;
			this.HeaderUserName.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderUserName.Border.TopColor = System.Drawing.Color.Black;
			this.HeaderUserName.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderUserName.Height = 0.1875F;
			this.HeaderUserName.HyperLink = "";
			this.HeaderUserName.Left = 0.5F;
			this.HeaderUserName.Name = "HeaderUserName";
			this.HeaderUserName.Style = "";
			this.HeaderUserName.Text = "@USER_FIRSTNAME";
			this.HeaderUserName.Top = 3.25F;
			this.HeaderUserName.Width = 2.3125F;
			// 
			// HeaderLibraryZIP
			// 
			this.HeaderLibraryZIP.Border.BottomColor = System.Drawing.Color.Black;
			this.HeaderLibraryZIP.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryZIP.Border.LeftColor = System.Drawing.Color.Black;
			this.HeaderLibraryZIP.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryZIP.Border.RightColor = System.Drawing.Color.Black;
			this.HeaderLibraryZIP.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryZIP.Border.TopColor = System.Drawing.Color.Black;
			this.HeaderLibraryZIP.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryZIP.ClassName = "Heading3";
			this.HeaderLibraryZIP.Height = 0.1875F;
			this.HeaderLibraryZIP.HyperLink = "";
			this.HeaderLibraryZIP.Left = 3.375F;
			this.HeaderLibraryZIP.Name = "HeaderLibraryZIP";
			this.HeaderLibraryZIP.Style = "text-align: right; ";
			this.HeaderLibraryZIP.Text = "@LIBRARY_ZIP";
			this.HeaderLibraryZIP.Top = 1.010417F;
			this.HeaderLibraryZIP.Width = 3F;
			// 
			// SubjectLabel
			// 
			this.SubjectLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.SubjectLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SubjectLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.SubjectLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SubjectLabel.Border.RightColor = System.Drawing.Color.Black;
			this.SubjectLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SubjectLabel.Border.TopColor = System.Drawing.Color.Black;
			this.SubjectLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SubjectLabel.ClassName = "Heading1";
			this.SubjectLabel.Height = 0.1875F;
			this.SubjectLabel.HyperLink = "";
			this.SubjectLabel.Left = 0.125F;
			this.SubjectLabel.Name = "SubjectLabel";
			this.SubjectLabel.Style = "";
			this.SubjectLabel.Text = "Re: Subject";
			this.SubjectLabel.Top = 3.5F;
			this.SubjectLabel.Width = 2.6875F;
			// 
			// BodyLabel
			// 
			this.BodyLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.BodyLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.BodyLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.BodyLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.BodyLabel.Border.RightColor = System.Drawing.Color.Black;
			this.BodyLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.BodyLabel.Border.TopColor = System.Drawing.Color.Black;
			this.BodyLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.BodyLabel.Height = 0.375F;
			this.BodyLabel.HyperLink = "";
			this.BodyLabel.Left = 0.125F;
			this.BodyLabel.Name = "BodyLabel";
			this.BodyLabel.Style = "";
			this.BodyLabel.Text = "Lorem ipsum dolor sit amet, consectetuer adipiscing elit. Donec laoreet, enim faci" +
    "lisis lobortis sagittis, ipsum libero tincidunt nulla, tincidunt ultricies velit" +
    " arcu quis erat.";
			this.BodyLabel.Top = 3.75F;
			this.BodyLabel.Width = 6.3125F;
			// 
			// HeaderLibraryCity
			// 
			this.HeaderLibraryCity.Border.BottomColor = System.Drawing.Color.Black;
			this.HeaderLibraryCity.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryCity.Border.LeftColor = System.Drawing.Color.Black;
			this.HeaderLibraryCity.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryCity.Border.RightColor = System.Drawing.Color.Black;
			this.HeaderLibraryCity.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryCity.Border.TopColor = System.Drawing.Color.Black;
			this.HeaderLibraryCity.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.HeaderLibraryCity.ClassName = "Heading3";
			this.HeaderLibraryCity.Height = 0.1875F;
			this.HeaderLibraryCity.HyperLink = "";
			this.HeaderLibraryCity.Left = 3.375F;
			this.HeaderLibraryCity.Name = "HeaderLibraryCity";
			this.HeaderLibraryCity.Style = "text-align: right; ";
			this.HeaderLibraryCity.Text = "@LIBRARY_CITY";
			this.HeaderLibraryCity.Top = 0.78125F;
			this.HeaderLibraryCity.Width = 3F;
			// 
			// pageFooter
			// 
			this.pageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.SincerelyLabel});
			this.pageFooter.Height = 1.145139F;
			this.pageFooter.Name = "pageFooter";
			// 
			// SincerelyLabel
			// 
			this.SincerelyLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.SincerelyLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SincerelyLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.SincerelyLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SincerelyLabel.Border.RightColor = System.Drawing.Color.Black;
			this.SincerelyLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SincerelyLabel.Border.TopColor = System.Drawing.Color.Black;
			this.SincerelyLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SincerelyLabel.Height = 0.1875F;
			this.SincerelyLabel.HyperLink = "";
			this.SincerelyLabel.Left = 0.125F;
			this.SincerelyLabel.Name = "SincerelyLabel";
			this.SincerelyLabel.Style = "";
			this.SincerelyLabel.Text = "Sincerely,";
			this.SincerelyLabel.Top = 0.125F;
			this.SincerelyLabel.Width = 1.375F;
			// 
			// groupHeader
			// 
			this.groupHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.DateHeaderLabel,
            this.DescriptionHeaderLabel,
            this.CostHeaderLabel,
            this.BalanceHeaderLabel});
			this.groupHeader.DataField = "Type";
			this.groupHeader.Height = 0.25F;
			this.groupHeader.KeepTogether = true;
			this.groupHeader.Name = "groupHeader";
			// 
			// DateHeaderLabel
			// 
			this.DateHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.DateHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DateHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.DateHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DateHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.DateHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DateHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.DateHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DateHeaderLabel.ClassName = "Heading1";
			this.DateHeaderLabel.Height = 0.188F;
			this.DateHeaderLabel.HyperLink = null;
			this.DateHeaderLabel.Left = 0.188F;
			this.DateHeaderLabel.Name = "DateHeaderLabel";
			this.DateHeaderLabel.Style = "";
			this.DateHeaderLabel.Text = "Date";
			this.DateHeaderLabel.Top = 0.031F;
			this.DateHeaderLabel.Width = 0.875F;
			// 
			// DescriptionHeaderLabel
			// 
			this.DescriptionHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.DescriptionHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DescriptionHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.DescriptionHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DescriptionHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.DescriptionHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DescriptionHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.DescriptionHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DescriptionHeaderLabel.ClassName = "Heading1";
			this.DescriptionHeaderLabel.Height = 0.1875F;
			this.DescriptionHeaderLabel.HyperLink = null;
			this.DescriptionHeaderLabel.Left = 1.125F;
			this.DescriptionHeaderLabel.Name = "DescriptionHeaderLabel";
			this.DescriptionHeaderLabel.Style = "";
			this.DescriptionHeaderLabel.Text = "Description";
			this.DescriptionHeaderLabel.Top = 0.03125F;
			this.DescriptionHeaderLabel.Width = 3.75F;
			// 
			// CostHeaderLabel
			// 
			this.CostHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.CostHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CostHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.CostHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CostHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.CostHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CostHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.CostHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CostHeaderLabel.ClassName = "Heading1";
			this.CostHeaderLabel.Height = 0.188F;
			this.CostHeaderLabel.HyperLink = null;
			this.CostHeaderLabel.Left = 4.947917F;
			this.CostHeaderLabel.Name = "CostHeaderLabel";
			this.CostHeaderLabel.Style = "";
			this.CostHeaderLabel.Text = "Cost";
			this.CostHeaderLabel.Top = 0.03125F;
			this.CostHeaderLabel.Width = 0.688F;
			// 
			// BalanceHeaderLabel
			// 
			this.BalanceHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.BalanceHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.BalanceHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.BalanceHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.BalanceHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.BalanceHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.BalanceHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.BalanceHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.BalanceHeaderLabel.ClassName = "Heading1";
			this.BalanceHeaderLabel.Height = 0.1875F;
			this.BalanceHeaderLabel.HyperLink = null;
			this.BalanceHeaderLabel.Left = 5.697917F;
			this.BalanceHeaderLabel.Name = "BalanceHeaderLabel";
			this.BalanceHeaderLabel.Style = "";
			this.BalanceHeaderLabel.Text = "Balance";
			this.BalanceHeaderLabel.Top = 0.03125F;
			this.BalanceHeaderLabel.Width = 0.6875F;
			// 
			// groupFooter
			// 
			this.groupFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.TotalLabel,
            this.TotalCostTextBox1,
            this.TotalBalanceTextBox2,
            this.line1,
            this.line2,
            this.line3,
            this.line4,
            this.line5,
            this.line6});
			this.groupFooter.Height = 0.3958333F;
			this.groupFooter.Name = "groupFooter";
			// 
			// TotalLabel
			// 
			this.TotalLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.TotalLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.TotalLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.TotalLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.TotalLabel.Border.RightColor = System.Drawing.Color.Black;
			this.TotalLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.TotalLabel.Border.TopColor = System.Drawing.Color.Black;
			this.TotalLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.TotalLabel.ClassName = "Heading1";
			this.TotalLabel.Height = 0.188F;
			this.TotalLabel.HyperLink = null;
			this.TotalLabel.Left = 4.125F;
			this.TotalLabel.Name = "TotalLabel";
			this.TotalLabel.Style = "text-align: right; ";
			this.TotalLabel.Text = "Total:";
			this.TotalLabel.Top = 0.08333334F;
			this.TotalLabel.Width = 0.688F;
			// 
			// TotalCostTextBox1
			// 
			this.TotalCostTextBox1.Border.BottomColor = System.Drawing.Color.Black;
			this.TotalCostTextBox1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.TotalCostTextBox1.Border.LeftColor = System.Drawing.Color.Black;
			this.TotalCostTextBox1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.TotalCostTextBox1.Border.RightColor = System.Drawing.Color.Black;
			this.TotalCostTextBox1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.TotalCostTextBox1.Border.TopColor = System.Drawing.Color.Black;
			this.TotalCostTextBox1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.TotalCostTextBox1.ClassName = "Heading1";
			this.TotalCostTextBox1.DataField = "Cost";
			this.TotalCostTextBox1.DistinctField = "Cost";
			this.TotalCostTextBox1.Height = 0.1875F;
			this.TotalCostTextBox1.Left = 4.9375F;
			this.TotalCostTextBox1.Name = "TotalCostTextBox1";
			this.TotalCostTextBox1.OutputFormat = resources.GetString("TotalCostTextBox1.OutputFormat");
			this.TotalCostTextBox1.Style = "text-align: right; ";
			this.TotalCostTextBox1.SummaryGroup = "groupHeader";
			this.TotalCostTextBox1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.TotalCostTextBox1.Text = "Cost";
			this.TotalCostTextBox1.Top = 0.08333334F;
			this.TotalCostTextBox1.Width = 0.6875F;
			// 
			// TotalBalanceTextBox2
			// 
			this.TotalBalanceTextBox2.Border.BottomColor = System.Drawing.Color.Black;
			this.TotalBalanceTextBox2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.TotalBalanceTextBox2.Border.LeftColor = System.Drawing.Color.Black;
			this.TotalBalanceTextBox2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.TotalBalanceTextBox2.Border.RightColor = System.Drawing.Color.Black;
			this.TotalBalanceTextBox2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.TotalBalanceTextBox2.Border.TopColor = System.Drawing.Color.Black;
			this.TotalBalanceTextBox2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.TotalBalanceTextBox2.ClassName = "Heading1";
			this.TotalBalanceTextBox2.DataField = "Balance";
			this.TotalBalanceTextBox2.DistinctField = "Balance";
			this.TotalBalanceTextBox2.Height = 0.1875F;
			this.TotalBalanceTextBox2.Left = 5.6875F;
			this.TotalBalanceTextBox2.Name = "TotalBalanceTextBox2";
			this.TotalBalanceTextBox2.OutputFormat = resources.GetString("TotalBalanceTextBox2.OutputFormat");
			this.TotalBalanceTextBox2.Style = "text-align: right; ";
			this.TotalBalanceTextBox2.SummaryGroup = "groupHeader";
			this.TotalBalanceTextBox2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.TotalBalanceTextBox2.Text = "Balance";
			this.TotalBalanceTextBox2.Top = 0.08333334F;
			this.TotalBalanceTextBox2.Width = 0.6875F;
			// 
			// line1
			// 
			this.line1.Border.BottomColor = System.Drawing.Color.Black;
			this.line1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line1.Border.LeftColor = System.Drawing.Color.Black;
			this.line1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line1.Border.RightColor = System.Drawing.Color.Black;
			this.line1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line1.Border.TopColor = System.Drawing.Color.Black;
			this.line1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line1.Height = 0F;
			this.line1.Left = 4.9375F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.04166667F;
			this.line1.Width = 0.6875F;
			this.line1.X1 = 4.9375F;
			this.line1.X2 = 5.625F;
			this.line1.Y1 = 0.04166667F;
			this.line1.Y2 = 0.04166667F;
			// 
			// line2
			// 
			this.line2.Border.BottomColor = System.Drawing.Color.Black;
			this.line2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line2.Border.LeftColor = System.Drawing.Color.Black;
			this.line2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line2.Border.RightColor = System.Drawing.Color.Black;
			this.line2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line2.Border.TopColor = System.Drawing.Color.Black;
			this.line2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line2.Height = 0F;
			this.line2.Left = 5.6875F;
			this.line2.LineWeight = 1F;
			this.line2.Name = "line2";
			this.line2.Top = 0.04166667F;
			this.line2.Width = 0.6875F;
			this.line2.X1 = 5.6875F;
			this.line2.X2 = 6.375F;
			this.line2.Y1 = 0.04166667F;
			this.line2.Y2 = 0.04166667F;
			// 
			// line3
			// 
			this.line3.Border.BottomColor = System.Drawing.Color.Black;
			this.line3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line3.Border.LeftColor = System.Drawing.Color.Black;
			this.line3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line3.Border.RightColor = System.Drawing.Color.Black;
			this.line3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line3.Border.TopColor = System.Drawing.Color.Black;
			this.line3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line3.Height = 0F;
			this.line3.Left = 4.9375F;
			this.line3.LineWeight = 1F;
			this.line3.Name = "line3";
			this.line3.Top = 0.3020833F;
			this.line3.Width = 0.6875F;
			this.line3.X1 = 4.9375F;
			this.line3.X2 = 5.625F;
			this.line3.Y1 = 0.3020833F;
			this.line3.Y2 = 0.3020833F;
			// 
			// line4
			// 
			this.line4.Border.BottomColor = System.Drawing.Color.Black;
			this.line4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line4.Border.LeftColor = System.Drawing.Color.Black;
			this.line4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line4.Border.RightColor = System.Drawing.Color.Black;
			this.line4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line4.Border.TopColor = System.Drawing.Color.Black;
			this.line4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line4.Height = 0F;
			this.line4.Left = 5.6875F;
			this.line4.LineWeight = 1F;
			this.line4.Name = "line4";
			this.line4.Top = 0.3020833F;
			this.line4.Width = 0.6875F;
			this.line4.X1 = 5.6875F;
			this.line4.X2 = 6.375F;
			this.line4.Y1 = 0.3020833F;
			this.line4.Y2 = 0.3020833F;
			// 
			// line5
			// 
			this.line5.Border.BottomColor = System.Drawing.Color.Black;
			this.line5.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line5.Border.LeftColor = System.Drawing.Color.Black;
			this.line5.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line5.Border.RightColor = System.Drawing.Color.Black;
			this.line5.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line5.Border.TopColor = System.Drawing.Color.Black;
			this.line5.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line5.Height = 0F;
			this.line5.Left = 4.927083F;
			this.line5.LineWeight = 1F;
			this.line5.Name = "line5";
			this.line5.Top = 0.34375F;
			this.line5.Width = 0.6875F;
			this.line5.X1 = 4.927083F;
			this.line5.X2 = 5.614583F;
			this.line5.Y1 = 0.34375F;
			this.line5.Y2 = 0.34375F;
			// 
			// line6
			// 
			this.line6.Border.BottomColor = System.Drawing.Color.Black;
			this.line6.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line6.Border.LeftColor = System.Drawing.Color.Black;
			this.line6.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line6.Border.RightColor = System.Drawing.Color.Black;
			this.line6.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line6.Border.TopColor = System.Drawing.Color.Black;
			this.line6.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line6.Height = 0F;
			this.line6.Left = 5.677083F;
			this.line6.LineWeight = 1F;
			this.line6.Name = "line6";
			this.line6.Top = 0.34375F;
			this.line6.Width = 0.6875F;
			this.line6.X1 = 5.677083F;
			this.line6.X2 = 6.364583F;
			this.line6.Y1 = 0.34375F;
			this.line6.Y2 = 0.34375F;
			// 
			// UserAccountReport
			// 
			oleDBDataSource1.ConnectionString = @"Provider=SQLOLEDB.1;data source=dbserver.example\MSDE2000_6;initial catalog=LE;integrated security=SSPI;";
			oleDBDataSource1.SQL = resources.GetString("oleDBDataSource1.SQL");
			this.DataSource = oleDBDataSource1;
			this.PageSettings.PaperHeight = 11.69F;
			this.PageSettings.PaperWidth = 8.27F;
			this.PrintWidth = 6.4375F;
			this.PageSettings.Margins.Right = this.PageSettings.PaperWidth - this.PageSettings.Margins.Left - this.PrintWidth;
			this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
                        "size: 10pt; color: Black; ddo-char-set: 204; ", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule(@"font-weight: bold; font-family: ""Verdana""; font-size: 10pt; font-style: inherit; ddo-char-set: 204; ", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule(@"font-family: ""Verdana""; font-style: inherit; font-weight: normal; font-size: 15pt; ddo-char-set: 204; color: Black; ", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule(@"font-size: 10pt; font-family: ""Verdana""; font-style: inherit; font-weight: normal; ddo-char-set: 204; color: Black; ", "Heading3", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule(@"font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; font-family: ""Verdana""; ddo-char-set: 204; ", "Detail", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule(@"font-style: normal; text-decoration: none; font-size: 10pt; color: Black; font-family: ""Verdana""; font-weight: bold; ddo-char-set: 204; vertical-align: middle; ", "GroupHeader1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule(@"font-style: normal; text-decoration: none; font-size: 10pt; color: Black; font-family: ""Verdana""; ddo-char-set: 204; font-weight: bold; vertical-align: middle; ", "GroupFooter1", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.DescriptionTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DateTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CostTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BalanceTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderLibraryAddressLine2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderReportDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderLibraryName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderLibraryAddressLine1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderLibraryPhone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderLibraryEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderUserAddressLine1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderUserAddressLine2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderUserCity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderUserZIP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DearLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderUserName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderLibraryZIP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SubjectLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BodyLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderLibraryCity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SincerelyLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DateHeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DescriptionHeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CostHeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BalanceHeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TotalLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TotalCostTextBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TotalBalanceTextBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

		public UserAccountReport()
		{
			InitializeComponent();
        }

		/// <summary>
		/// Hands userID only to ReplaceSystemFields, which runs before Initialize on this report.
		/// </summary>
		public void Open(Report report, int userID)
		{
			Report.ReplaceSystemFields(report, userID);
			Report.Initialize(this);
		}
	}
}
