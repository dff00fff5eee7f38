/*
 * Lays out a printable page for one music item: a page header with title, run date and logo, a
 * detail section of caption and value pairs bound to record fields, and a page-number footer. The
 * constructor builds this layout. Open then replaces the detail captions with the user's names for
 * each field, and PrepareData limits the data source query to one item. Captions are looked up by
 * control name in the second section, so the header, detail, footer order matters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.IO;
using System.Drawing.Imaging;
using DataDynamics.ActiveReports.DataSources;

namespace LE
{
	public class MusicItemRatingDetailsReport : DataDynamics.ActiveReports.ActiveReport3
	{
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.Label RatingHeaderLabel;
		/// <summary>
		/// Shows the Rating field. Open finds captions by Label name, so only the Label names must
		/// match the strings there.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox PurchaseDateTextBox;
		private DataDynamics.ActiveReports.Label IsReadHeaderLabel;
		private DataDynamics.ActiveReports.TextBox IsReadTextBox;
		private DataDynamics.ActiveReports.Label ListenedUpToHeaderLabel;
		private DataDynamics.ActiveReports.TextBox ReadToPageTextBox;
        private DataDynamics.ActiveReports.Label DateLastReadHeaderLabel;
		private DataDynamics.ActiveReports.TextBox DateLastReadTextBox;
		private DataDynamics.ActiveReports.Label AwardsHeaderLabel;
		private DataDynamics.ActiveReports.TextBox AwardsTextBox;
		private DataDynamics.ActiveReports.Label ReviewHeaderLabel;
		private DataDynamics.ActiveReports.TextBox ReviewTextBox;
		private DataDynamics.ActiveReports.Label OtherReviewsHeaderLabel;
		private DataDynamics.ActiveReports.TextBox OtherReviewsTextBox;
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Label HeaderReportTitle;
		private DataDynamics.ActiveReports.Label HeaderReportSummary;
		private DataDynamics.ActiveReports.Label HeaderDate;
		private DataDynamics.ActiveReports.ReportInfo HeaderReportDate;
		private DataDynamics.ActiveReports.Label HeaderLibraryName;
		private DataDynamics.ActiveReports.Picture FooterApplicationPicture;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.ReportInfo FooterPageCount;
		private DatabaseFieldList databaseFieldList;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose(disposing);
		}

		#region ActiveReports Designer generated code
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MusicItemRatingDetailsReport));
            DataDynamics.ActiveReports.DataSources.OleDBDataSource oleDBDataSource1 = new DataDynamics.ActiveReports.DataSources.OleDBDataSource();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.RatingHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.PurchaseDateTextBox = new DataDynamics.ActiveReports.TextBox();
            this.IsReadHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.IsReadTextBox = new DataDynamics.ActiveReports.TextBox();
            this.ListenedUpToHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.ReadToPageTextBox = new DataDynamics.ActiveReports.TextBox();
            this.DateLastReadHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.DateLastReadTextBox = new DataDynamics.ActiveReports.TextBox();
            this.AwardsHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.AwardsTextBox = new DataDynamics.ActiveReports.TextBox();
            this.ReviewHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.ReviewTextBox = new DataDynamics.ActiveReports.TextBox();
            this.OtherReviewsHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.OtherReviewsTextBox = new DataDynamics.ActiveReports.TextBox();
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.HeaderReportTitle = new DataDynamics.ActiveReports.Label();
            this.HeaderReportSummary = new DataDynamics.ActiveReports.Label();
            this.HeaderDate = new DataDynamics.ActiveReports.Label();
            this.HeaderReportDate = new DataDynamics.ActiveReports.ReportInfo();
            this.HeaderLibraryName = new DataDynamics.ActiveReports.Label();
            this.FooterApplicationPicture = new DataDynamics.ActiveReports.Picture();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.FooterPageCount = new DataDynamics.ActiveReports.ReportInfo();
            ((System.ComponentModel.ISupportInitialize)(this.RatingHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PurchaseDateTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsReadHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsReadTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListenedUpToHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReadToPageTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateLastReadHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateLastReadTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AwardsHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AwardsTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReviewHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReviewTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtherReviewsHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtherReviewsTextBox)).BeginInit();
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
            this.RatingHeaderLabel,
            this.PurchaseDateTextBox,
            this.IsReadHeaderLabel,
            this.IsReadTextBox,
            this.ListenedUpToHeaderLabel,
            this.ReadToPageTextBox,
            this.DateLastReadHeaderLabel,
            this.DateLastReadTextBox,
            this.AwardsHeaderLabel,
            this.AwardsTextBox,
            this.ReviewHeaderLabel,
            this.ReviewTextBox,
            this.OtherReviewsHeaderLabel,
            this.OtherReviewsTextBox});
            this.detail.Height = 4.791667F;
            this.detail.Name = "detail";
            // 
            // RatingHeaderLabel
            // 
            this.RatingHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
            this.RatingHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.RatingHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
            this.RatingHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.RatingHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
            this.RatingHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.RatingHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
            this.RatingHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.RatingHeaderLabel.ClassName = "Heading1";
            this.RatingHeaderLabel.Height = 0.188F;
            this.RatingHeaderLabel.HyperLink = "";
            this.RatingHeaderLabel.Left = 0.1875F;
            this.RatingHeaderLabel.Name = "RatingHeaderLabel";
            this.RatingHeaderLabel.Style = "";
            this.RatingHeaderLabel.Text = "Rating:";
            this.RatingHeaderLabel.Top = 0.125F;
            this.RatingHeaderLabel.Width = 1.438F;
            // 
            // PurchaseDateTextBox
            // 
            this.PurchaseDateTextBox.Border.BottomColor = System.Drawing.Color.Black;
            this.PurchaseDateTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.PurchaseDateTextBox.Border.LeftColor = System.Drawing.Color.Black;
            this.PurchaseDateTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.PurchaseDateTextBox.Border.RightColor = System.Drawing.Color.Black;
            this.PurchaseDateTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.PurchaseDateTextBox.Border.TopColor = System.Drawing.Color.Black;
            this.PurchaseDateTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.PurchaseDateTextBox.ClassName = "Detail";
            this.PurchaseDateTextBox.DataField = "Rating";
            this.PurchaseDateTextBox.Height = 0.1875F;
            this.PurchaseDateTextBox.Left = 1.75F;
            this.PurchaseDateTextBox.Name = "PurchaseDateTextBox";
            this.PurchaseDateTextBox.Style = "";
            this.PurchaseDateTextBox.Text = "Rating";
            this.PurchaseDateTextBox.Top = 0.125F;
            this.PurchaseDateTextBox.Width = 5.0625F;
            // 
            // IsReadHeaderLabel
            // 
            this.IsReadHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
            this.IsReadHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.IsReadHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
            this.IsReadHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.IsReadHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
            this.IsReadHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.IsReadHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
            this.IsReadHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.IsReadHeaderLabel.ClassName = "Heading1";
            this.IsReadHeaderLabel.Height = 0.188F;
            this.IsReadHeaderLabel.HyperLink = "";
            this.IsReadHeaderLabel.Left = 0.1875F;
            this.IsReadHeaderLabel.Name = "IsReadHeaderLabel";
            this.IsReadHeaderLabel.Style = "";
            this.IsReadHeaderLabel.Text = "Is Listended To?:";
            this.IsReadHeaderLabel.Top = 0.3755F;
            this.IsReadHeaderLabel.Width = 1.438F;
            // 
            // IsReadTextBox
            // 
            this.IsReadTextBox.Border.BottomColor = System.Drawing.Color.Black;
            this.IsReadTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.IsReadTextBox.Border.LeftColor = System.Drawing.Color.Black;
            this.IsReadTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.IsReadTextBox.Border.RightColor = System.Drawing.Color.Black;
            this.IsReadTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.IsReadTextBox.Border.TopColor = System.Drawing.Color.Black;
            this.IsReadTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.IsReadTextBox.ClassName = "Detail";
            this.IsReadTextBox.DataField = "IsListenedTo";
            this.IsReadTextBox.Height = 0.1875F;
            this.IsReadTextBox.Left = 1.75F;
            this.IsReadTextBox.Name = "IsReadTextBox";
            this.IsReadTextBox.Style = "";
            this.IsReadTextBox.Text = "Is Listened To?";
            this.IsReadTextBox.Top = 0.3755F;
            this.IsReadTextBox.Width = 5.0625F;
            // 
            // ListenedUpToHeaderLabel
            // 
            this.ListenedUpToHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
            this.ListenedUpToHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ListenedUpToHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
            this.ListenedUpToHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ListenedUpToHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
            this.ListenedUpToHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ListenedUpToHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
            this.ListenedUpToHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ListenedUpToHeaderLabel.ClassName = "Heading1";
            this.ListenedUpToHeaderLabel.Height = 0.188F;
            this.ListenedUpToHeaderLabel.HyperLink = "";
            this.ListenedUpToHeaderLabel.Left = 0.1875F;
            this.ListenedUpToHeaderLabel.Name = "ListenedUpToHeaderLabel";
            this.ListenedUpToHeaderLabel.Style = "";
            this.ListenedUpToHeaderLabel.Text = "Listened Up To:";
            this.ListenedUpToHeaderLabel.Top = 0.625F;
            this.ListenedUpToHeaderLabel.Width = 1.438F;
            // 
            // ReadToPageTextBox
            // 
            this.ReadToPageTextBox.Border.BottomColor = System.Drawing.Color.Black;
            this.ReadToPageTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ReadToPageTextBox.Border.LeftColor = System.Drawing.Color.Black;
            this.ReadToPageTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ReadToPageTextBox.Border.RightColor = System.Drawing.Color.Black;
            this.ReadToPageTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ReadToPageTextBox.Border.TopColor = System.Drawing.Color.Black;
            this.ReadToPageTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ReadToPageTextBox.ClassName = "Detail";
            this.ReadToPageTextBox.DataField = "ListenedTo";
            this.ReadToPageTextBox.Height = 0.1875F;
            this.ReadToPageTextBox.Left = 1.75F;
            this.ReadToPageTextBox.Name = "ReadToPageTextBox";
            this.ReadToPageTextBox.Style = "";
            this.ReadToPageTextBox.Text = "Listened Up To";
            this.ReadToPageTextBox.Top = 0.625F;
            this.ReadToPageTextBox.Width = 5.0625F;
            // 
            // DateLastReadHeaderLabel
            // 
            this.DateLastReadHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
            this.DateLastReadHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.DateLastReadHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
            this.DateLastReadHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.DateLastReadHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
            this.DateLastReadHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.DateLastReadHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
            this.DateLastReadHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.DateLastReadHeaderLabel.ClassName = "Heading1";
            this.DateLastReadHeaderLabel.Height = 0.188F;
            this.DateLastReadHeaderLabel.HyperLink = "";
            this.DateLastReadHeaderLabel.Left = 0.1875F;
            this.DateLastReadHeaderLabel.Name = "DateLastReadHeaderLabel";
            this.DateLastReadHeaderLabel.Style = "";
            this.DateLastReadHeaderLabel.Text = "Last Listened To:";
            this.DateLastReadHeaderLabel.Top = 0.8755F;
            this.DateLastReadHeaderLabel.Width = 1.438F;
            // 
            // DateLastReadTextBox
            // 
            this.DateLastReadTextBox.Border.BottomColor = System.Drawing.Color.Black;
            this.DateLastReadTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.DateLastReadTextBox.Border.LeftColor = System.Drawing.Color.Black;
            this.DateLastReadTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.DateLastReadTextBox.Border.RightColor = System.Drawing.Color.Black;
            this.DateLastReadTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.DateLastReadTextBox.Border.TopColor = System.Drawing.Color.Black;
            this.DateLastReadTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.DateLastReadTextBox.ClassName = "Detail";
            this.DateLastReadTextBox.DataField = "LastListenedDate";
            this.DateLastReadTextBox.Height = 0.1875F;
            this.DateLastReadTextBox.Left = 1.75F;
            this.DateLastReadTextBox.Name = "DateLastReadTextBox";
            this.DateLastReadTextBox.OutputFormat = resources.GetString("DateLastReadTextBox.OutputFormat");
            this.DateLastReadTextBox.Style = "";
            this.DateLastReadTextBox.Text = "Last Listened To";
            this.DateLastReadTextBox.Top = 0.8755F;
            this.DateLastReadTextBox.Width = 5.0625F;
            // 
            // AwardsHeaderLabel
            // 
            this.AwardsHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
            this.AwardsHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.AwardsHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
            this.AwardsHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.AwardsHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
            this.AwardsHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.AwardsHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
            this.AwardsHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.AwardsHeaderLabel.ClassName = "Heading1";
            this.AwardsHeaderLabel.Height = 0.188F;
            this.AwardsHeaderLabel.HyperLink = "";
            this.AwardsHeaderLabel.Left = 0.1875F;
            this.AwardsHeaderLabel.Name = "AwardsHeaderLabel";
            this.AwardsHeaderLabel.Style = "";
            this.AwardsHeaderLabel.Text = "Awards:";
            this.AwardsHeaderLabel.Top = 1.125F;
            this.AwardsHeaderLabel.Width = 1.438F;
            // 
            // AwardsTextBox
            // 
            this.AwardsTextBox.Border.BottomColor = System.Drawing.Color.Black;
            this.AwardsTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.AwardsTextBox.Border.LeftColor = System.Drawing.Color.Black;
            this.AwardsTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.AwardsTextBox.Border.RightColor = System.Drawing.Color.Black;
            this.AwardsTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.AwardsTextBox.Border.TopColor = System.Drawing.Color.Black;
            this.AwardsTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.AwardsTextBox.ClassName = "Detail";
            this.AwardsTextBox.DataField = "Awards";
            this.AwardsTextBox.Height = 0.875F;
            this.AwardsTextBox.Left = 1.75F;
            this.AwardsTextBox.Name = "AwardsTextBox";
            this.AwardsTextBox.Style = "";
            this.AwardsTextBox.Text = "Awards";
            this.AwardsTextBox.Top = 1.125F;
            this.AwardsTextBox.Width = 5.0625F;
            // 
            // ReviewHeaderLabel
            // 
            this.ReviewHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
            this.ReviewHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ReviewHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
            this.ReviewHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ReviewHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
            this.ReviewHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ReviewHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
            this.ReviewHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ReviewHeaderLabel.ClassName = "Heading1";
            this.ReviewHeaderLabel.Height = 0.188F;
            this.ReviewHeaderLabel.HyperLink = "";
            this.ReviewHeaderLabel.Left = 0.1875F;
            this.ReviewHeaderLabel.Name = "ReviewHeaderLabel";
            this.ReviewHeaderLabel.Style = "";
            this.ReviewHeaderLabel.Text = "Review:";
            this.ReviewHeaderLabel.Top = 2.0625F;
            this.ReviewHeaderLabel.Width = 1.438F;
            // 
            // ReviewTextBox
            // 
            this.ReviewTextBox.Border.BottomColor = System.Drawing.Color.Black;
            this.ReviewTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ReviewTextBox.Border.LeftColor = System.Drawing.Color.Black;
            this.ReviewTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ReviewTextBox.Border.RightColor = System.Drawing.Color.Black;
            this.ReviewTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ReviewTextBox.Border.TopColor = System.Drawing.Color.Black;
            this.ReviewTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ReviewTextBox.ClassName = "Detail";
            this.ReviewTextBox.DataField = "Review";
            this.ReviewTextBox.Height = 1.25F;
            this.ReviewTextBox.Left = 1.75F;
            this.ReviewTextBox.Name = "ReviewTextBox";
            this.ReviewTextBox.Style = "";
            this.ReviewTextBox.Text = "Review";
            this.ReviewTextBox.Top = 2.0625F;
            this.ReviewTextBox.Width = 5.0625F;
            // 
            // OtherReviewsHeaderLabel
            // 
            this.OtherReviewsHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
            this.OtherReviewsHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.OtherReviewsHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
            this.OtherReviewsHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.OtherReviewsHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
            this.OtherReviewsHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.OtherReviewsHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
            this.OtherReviewsHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.OtherReviewsHeaderLabel.ClassName = "Heading1";
            this.OtherReviewsHeaderLabel.Height = 0.188F;
            this.OtherReviewsHeaderLabel.HyperLink = "";
            this.OtherReviewsHeaderLabel.Left = 0.1875F;
            this.OtherReviewsHeaderLabel.Name = "OtherReviewsHeaderLabel";
            this.OtherReviewsHeaderLabel.Style = "";
            this.OtherReviewsHeaderLabel.Text = "Other Reviews:";
            this.OtherReviewsHeaderLabel.Top = 3.375F;
            this.OtherReviewsHeaderLabel.Width = 1.438F;
            // 
            // OtherReviewsTextBox
            // 
            this.OtherReviewsTextBox.Border.BottomColor = System.Drawing.Color.Black;
            this.OtherReviewsTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.OtherReviewsTextBox.Border.LeftColor = System.Drawing.Color.Black;
            this.OtherReviewsTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.OtherReviewsTextBox.Border.RightColor = System.Drawing.Color.Black;
            this.OtherReviewsTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.OtherReviewsTextBox.Border.TopColor = System.Drawing.Color.Black;
            this.OtherReviewsTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.OtherReviewsTextBox.ClassName = "Detail";
            this.OtherReviewsTextBox.DataField = "OtherReviews";
            this.OtherReviewsTextBox.Height = 1.25F;
            this.OtherReviewsTextBox.Left = 1.75F;
            this.OtherReviewsTextBox.Name = "OtherReviewsTextBox";
            this.OtherReviewsTextBox.Style = "";
            this.OtherReviewsTextBox.Text = "Other Reviews";
            this.OtherReviewsTextBox.Top = 3.375F;
            this.OtherReviewsTextBox.Width = 5.063F;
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
            this.HeaderReportSummary.Text = "Rating details.";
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
            // MusicItemRatingDetailsReport
            // 
            this.MasterReport = false;
            oleDBDataSource1.ConnectionString = "Provider=SQLOLEDB.1;data source=devbox.example\\MSDE2000_6;initial catalog=LE;inte" +
                "grated security=SSPI;";
            oleDBDataSource1.SQL = resources.GetString("oleDBDataSource1.SQL");
            this.DataSource = oleDBDataSource1;
            this.PageSettings.PaperHeight = 11.69F;
            this.PageSettings.PaperWidth = 8.27F;
            this.PrintWidth = 6.813F;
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
            ((System.ComponentModel.ISupportInitialize)(this.RatingHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PurchaseDateTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsReadHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsReadTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListenedUpToHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReadToPageTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateLastReadHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateLastReadTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AwardsHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AwardsTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReviewHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReviewTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtherReviewsHeaderLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtherReviewsTextBox)).EndInit();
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

		public MusicItemRatingDetailsReport()
		{
			InitializeComponent();		
		}

		public void Open(Report report)
		{
			// The field list must be filled before any GetCustomFieldName call, since that method
			// reads it.
			databaseFieldList = new DatabaseFieldList();
			databaseFieldList.FillByMediaType(new Media("ALL"));


			AssignTextToLabel(report, "RatingHeaderLabel", GetCustomFieldName("RATING"));
			AssignTextToLabel(report, "IsReadHeaderLabel", GetCustomFieldName("ISREAD"));
			AssignTextToLabel(report, "ListenedUpToHeaderLabel", GetCustomFieldName("LISTENEDTO"));
			AssignTextToLabel(report, "DateLastReadHeaderLabel", GetCustomFieldName("DATELASTREAD"));
			AssignTextToLabel(report, "AwardsHeaderLabel", GetCustomFieldName("AWARDS"));
			AssignTextToLabel(report, "ReviewHeaderLabel", GetCustomFieldName("REVIEW"));
			AssignTextToLabel(report, "OtherReviewsHeaderLabel", GetCustomFieldName("OTHERREVIEWS"));
			

			// Runs only after all captions have been assigned.
			Report.Initialize(this);
		}

		
		private string GetCustomFieldName(string systemName)
		{
			int idx = databaseFieldList.FindExactForSystemName(systemName);
			// A custom name of "Stars" yields the caption "Stars:".
			return databaseFieldList[idx].CustomName + ":";
		}
		private void AssignTextToLabel(Report report, string labelName, string text)
		{
			try
			{
				Label label = null;
				// Index 1 is the detail section, added second after pageHeader. If the control is
				// missing or is not a Label, the null check or the catch skips the assignment, and
				// the caption keeps its designer text.
				label = (Label)report.ActiveReport.Sections[1].Controls[labelName];
				if (label != null)
					label.Text = text;
			}
			catch(Exception)
			{
				UI.ShowBusy(false);
			}
		}

		public void PrepareData(Report report, int IDOfObject)
		{
			DataDynamics.ActiveReports.DataSources.OleDBDataSource DS = report.DataSource;
			// For ID 42 this appends a new line and " WHERE  dbo.CollectionItem.ID = 42". Each
			// call appends again, so call it once per data source.
			DS.SQL += System.Environment.NewLine + " WHERE  dbo.CollectionItem.ID = " + IDOfObject.ToString();
		}
	}
}
