/*
 * Lays out a printable one-item music report, placing heading labels beside text boxes that are
 * filled from the matching data fields of the current record.
 */
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using DataDynamics.ActiveReports.Toc;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Data;
using DataDynamics.ActiveReports.Code;

namespace LE
{
	/// <summary>
	/// Summary description for MusicItemClassificationReport.
	/// </summary>
	public partial class MusicItemClassificationReport : DataDynamics.ActiveReports.ActiveReport3
	{
		/// <summary>
		/// Each text box shows the record value named by its DataField; its Text is only
		/// design-time filler. The four follow-on methods run last, continuing the same control
		/// setup.
		/// </summary>
		private	void InitializeComponent()
		{
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.SubTitleHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.CodeTextBox = new DataDynamics.ActiveReports.TextBox();
            this.TitleHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.StatusHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.StatusTextBox = new DataDynamics.ActiveReports.TextBox();
            this.Line1 = new DataDynamics.ActiveReports.Line();
            this.BarcodeHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.BarcodeTextBox = new DataDynamics.ActiveReports.TextBox();
            this.TitleTextBox = new DataDynamics.ActiveReports.TextBox();
            this.SubTitleTextBox = new DataDynamics.ActiveReports.TextBox();
            this.CodeHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.CatalogNoHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.ISBNTextBox = new DataDynamics.ActiveReports.TextBox();
            this.DiscNoHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.ISBN13TextBox = new DataDynamics.ActiveReports.TextBox();
            this.Line2 = new DataDynamics.ActiveReports.Line();
            this.SeriesHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.SeriesTextBox = new DataDynamics.ActiveReports.TextBox();
            this.Line3 = new DataDynamics.ActiveReports.Line();
            this.SummaryHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.KeywordsHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.Line4 = new DataDynamics.ActiveReports.Line();
            this.Line7 = new DataDynamics.ActiveReports.Line();
            this.CategoriesHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.ArtistsHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.DeweyHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.LCCHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.pageBreak1 = new DataDynamics.ActiveReports.PageBreak();
            this.FormatHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.StudioHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.DimensionsHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.DimensionsTextBox = new DataDynamics.ActiveReports.TextBox();
            this.StudioTextBox = new DataDynamics.ActiveReports.TextBox();
            this.FormatTextBox = new DataDynamics.ActiveReports.TextBox();
            this.LCCTextBox = new DataDynamics.ActiveReports.TextBox();
            this.DeweyTextBox = new DataDynamics.ActiveReports.TextBox();
            this.CategoriesTextBox = new DataDynamics.ActiveReports.TextBox();
            this.ArtistsTextBox = new DataDynamics.ActiveReports.TextBox();
            this.KeywordsTextBox = new DataDynamics.ActiveReports.TextBox();
            this.SummaryTextBox = new DataDynamics.ActiveReports.TextBox();
            this.IsCollectableHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.IsCollectableTextBox = new DataDynamics.ActiveReports.TextBox();
            this.IsAutographedHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.IsAutographedTextBox = new DataDynamics.ActiveReports.TextBox();
            this.IsElectronicHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.IsElectronicTextBox = new DataDynamics.ActiveReports.TextBox();
            this.NameOfFileHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.NameOfFileHeaderTextBox = new DataDynamics.ActiveReports.TextBox();
            this.FileFormatHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.FileFormatTextBox = new DataDynamics.ActiveReports.TextBox();
            this.RunningTimeHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.RunningTimeTextBox = new DataDynamics.ActiveReports.TextBox();
            this.CaseTypeHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.CaseTypeTextBox = new DataDynamics.ActiveReports.TextBox();
            this.NoOfFilesHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.NoOfFilesTextBox = new DataDynamics.ActiveReports.TextBox();
            this.pageBreak2 = new DataDynamics.ActiveReports.PageBreak();
            this.PublisherHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.PublisherTextBox = new DataDynamics.ActiveReports.TextBox();
            this.PublishedDateHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.PublishedDateTextBox = new DataDynamics.ActiveReports.TextBox();
            this.CopyrightDateHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.CopyrightDateTextBox = new DataDynamics.ActiveReports.TextBox();
            this.CountryOfPublicationHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.CountryOfPublicationTextBox = new DataDynamics.ActiveReports.TextBox();
            this.LanguageHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.LanguageTextBox = new DataDynamics.ActiveReports.TextBox();
            this.OriginalHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.OriginalTitleHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.OriginalTitleTextBox = new DataDynamics.ActiveReports.TextBox();
            this.OriginalSubTitleHeaderlabel = new DataDynamics.ActiveReports.Label();
            this.OriginalSubTitleTextBox = new DataDynamics.ActiveReports.TextBox();
            this.OriginalPublisherHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.OriginalPublisherTextBox = new DataDynamics.ActiveReports.TextBox();
            this.OriginalCopyrightDateHeaderlabel = new DataDynamics.ActiveReports.Label();
            this.OriginalCopyrightDateTextBox = new DataDynamics.ActiveReports.TextBox();
            this.OriginalCountryOfPublicationHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.OriginalCountryOfPublicationTextBox = new DataDynamics.ActiveReports.TextBox();
            this.OriginalLanguageHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.OriginalLanguageTextBox = new DataDynamics.ActiveReports.TextBox();
            this.OriginalSeriesHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.OriginalSeriesTextBox = new DataDynamics.ActiveReports.TextBox();
            this.OriginalPublishedDateHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.OriginalPublishedDateTextBox = new DataDynamics.ActiveReports.TextBox();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.NotesHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.NotesTextBox = new DataDynamics.ActiveReports.TextBox();
            this.PictureHolder = new DataDynamics.ActiveReports.Shape();
            this.Picture = new DataDynamics.ActiveReports.Picture();
            this.VenueHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.VenueTextBox = new DataDynamics.ActiveReports.TextBox();
            this.TourHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.TourTextBox = new DataDynamics.ActiveReports.TextBox();
            this.AudioTracksHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.IsBootlegHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.IsBootlegTextBox = new DataDynamics.ActiveReports.TextBox();
            this.IsCompilationHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.IsCompilationTextBox = new DataDynamics.ActiveReports.TextBox();
            this.IsDemoHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.IsDemoTextBox = new DataDynamics.ActiveReports.TextBox();
            this.IsInstrumentalHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.IsInstrumentalTextBox = new DataDynamics.ActiveReports.TextBox();
            this.IsLiveHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.IsLiveTextBox = new DataDynamics.ActiveReports.TextBox();
            this.IsPromoHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.IsPromoTextBox = new DataDynamics.ActiveReports.TextBox();
            this.IsSoundtrackHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.IsSountrackTextBox = new DataDynamics.ActiveReports.TextBox();
            this.AgeRatingHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.AgeRatingTextBox = new DataDynamics.ActiveReports.TextBox();
            this.IsFirstPressingHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.IsFirstPressingTextBox = new DataDynamics.ActiveReports.TextBox();
            this.IsReissueHeaderLabel = new DataDynamics.ActiveReports.Label();
            this.IsReissueTextBox = new DataDynamics.ActiveReports.TextBox();
            this.AudioTracksTextBox = new DataDynamics.ActiveReports.TextBox();
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.HeaderReportTitle = new DataDynamics.ActiveReports.Label();
            this.HeaderReportSummary = new DataDynamics.ActiveReports.Label();
            this.HeaderDate = new DataDynamics.ActiveReports.Label();
            this.HeaderReportDate = new DataDynamics.ActiveReports.ReportInfo();
            this.HeaderLibraryName = new DataDynamics.ActiveReports.Label();
            this.FooterApplicationPicture = new DataDynamics.ActiveReports.Picture();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.FooterPageCount = new DataDynamics.ActiveReports.ReportInfo();
            ((System.ComponentModel.ISupportInitialize)(this.SubTitleHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CodeTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarcodeHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarcodeTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubTitleTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CodeHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CatalogNoHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ISBNTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DiscNoHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ISBN13TextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeriesHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeriesTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SummaryHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KeywordsHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoriesHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArtistsHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeweyHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCCHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormatHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StudioHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DimensionsHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DimensionsTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StudioTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormatTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCCTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeweyTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoriesTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArtistsTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KeywordsTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SummaryTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsCollectableHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsCollectableTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsAutographedHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsAutographedTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsElectronicHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsElectronicTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameOfFileHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameOfFileHeaderTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileFormatHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileFormatTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RunningTimeHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RunningTimeTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CaseTypeHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CaseTypeTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoOfFilesHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoOfFilesTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PublisherHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PublisherTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PublishedDateHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PublishedDateTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CopyrightDateHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CopyrightDateTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CountryOfPublicationHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CountryOfPublicationTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LanguageHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LanguageTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalTitleHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalTitleTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalSubTitleHeaderlabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalSubTitleTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalPublisherHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalPublisherTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalCopyrightDateHeaderlabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalCopyrightDateTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalCountryOfPublicationHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalCountryOfPublicationTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalLanguageHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalLanguageTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalSeriesHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalSeriesTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalPublishedDateHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginalPublishedDateTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotesHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotesTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Picture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VenueHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VenueTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TourHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TourTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AudioTracksHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsBootlegHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsBootlegTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsCompilationHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsCompilationTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsDemoHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsDemoTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsInstrumentalHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsInstrumentalTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsLiveHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsLiveTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsPromoHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsPromoTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsSoundtrackHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsSountrackTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AgeRatingHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AgeRatingTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsFirstPressingHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsFirstPressingTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsReissueHeaderLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsReissueTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AudioTracksTextBox)).BeginInit();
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
            this.SubTitleHeaderLabel,
            this.CodeTextBox,
            this.TitleHeaderLabel,
            this.StatusHeaderLabel,
            this.StatusTextBox,
            this.Line1,
            this.BarcodeHeaderLabel,
            this.BarcodeTextBox,
            this.TitleTextBox,
            this.SubTitleTextBox,
            this.CodeHeaderLabel,
            this.CatalogNoHeaderLabel,
            this.ISBNTextBox,
            this.DiscNoHeaderLabel,
            this.ISBN13TextBox,
            this.Line2,
            this.SeriesHeaderLabel,
            this.SeriesTextBox,
            this.Line3,
            this.SummaryHeaderLabel,
            this.KeywordsHeaderLabel,
            this.Line4,
            this.Line7,
            this.CategoriesHeaderLabel,
            this.ArtistsHeaderLabel,
            this.DeweyHeaderLabel,
            this.LCCHeaderLabel,
            this.pageBreak1,
            this.FormatHeaderLabel,
            this.StudioHeaderLabel,
            this.DimensionsHeaderLabel,
            this.DimensionsTextBox,
            this.StudioTextBox,
            this.FormatTextBox,
            this.LCCTextBox,
            this.DeweyTextBox,
            this.CategoriesTextBox,
            this.ArtistsTextBox,
            this.KeywordsTextBox,
            this.SummaryTextBox,
            this.IsCollectableHeaderLabel,
            this.IsCollectableTextBox,
            this.IsAutographedHeaderLabel,
            this.IsAutographedTextBox,
            this.IsElectronicHeaderLabel,
            this.IsElectronicTextBox,
            this.NameOfFileHeaderLabel,
            this.NameOfFileHeaderTextBox,
            this.FileFormatHeaderLabel,
            this.FileFormatTextBox,
            this.RunningTimeHeaderLabel,
            this.RunningTimeTextBox,
            this.CaseTypeHeaderLabel,
            this.CaseTypeTextBox,
            this.NoOfFilesHeaderLabel,
            this.NoOfFilesTextBox,
            this.pageBreak2,
            this.PublisherHeaderLabel,
            this.PublisherTextBox,
            this.PublishedDateHeaderLabel,
            this.PublishedDateTextBox,
            this.CopyrightDateHeaderLabel,
            this.CopyrightDateTextBox,
            this.CountryOfPublicationHeaderLabel,
            this.CountryOfPublicationTextBox,
            this.LanguageHeaderLabel,
            this.LanguageTextBox,
            this.OriginalHeaderLabel,
            this.OriginalTitleHeaderLabel,
            this.OriginalTitleTextBox,
            this.OriginalSubTitleHeaderlabel,
            this.OriginalSubTitleTextBox,
            this.OriginalPublisherHeaderLabel,
            this.OriginalPublisherTextBox,
            this.OriginalCopyrightDateHeaderlabel,
            this.OriginalCopyrightDateTextBox,
            this.OriginalCountryOfPublicationHeaderLabel,
            this.OriginalCountryOfPublicationTextBox,
            this.OriginalLanguageHeaderLabel,
            this.OriginalLanguageTextBox,
            this.OriginalSeriesHeaderLabel,
            this.OriginalSeriesTextBox,
            this.OriginalPublishedDateHeaderLabel,
            this.OriginalPublishedDateTextBox,
            this.line5,
            this.NotesHeaderLabel,
            this.NotesTextBox,
            this.PictureHolder,
            this.Picture,
            this.VenueHeaderLabel,
            this.VenueTextBox,
            this.TourHeaderLabel,
            this.TourTextBox,
            this.AudioTracksHeaderLabel,
            this.IsBootlegHeaderLabel,
            this.IsBootlegTextBox,
            this.IsCompilationHeaderLabel,
            this.IsCompilationTextBox,
            this.IsDemoHeaderLabel,
            this.IsDemoTextBox,
            this.IsInstrumentalHeaderLabel,
            this.IsInstrumentalTextBox,
            this.IsLiveHeaderLabel,
            this.IsLiveTextBox,
            this.IsPromoHeaderLabel,
            this.IsPromoTextBox,
            this.IsSoundtrackHeaderLabel,
            this.IsSountrackTextBox,
            this.AgeRatingHeaderLabel,
            this.AgeRatingTextBox,
            this.IsFirstPressingHeaderLabel,
            this.IsFirstPressingTextBox,
            this.IsReissueHeaderLabel,
            this.IsReissueTextBox,
            this.AudioTracksTextBox});
            this.detail.Height = 19.625F;
            this.detail.Name = "detail";
            this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
            // 
            // SubTitleHeaderLabel
            // 
            this.SubTitleHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
            this.SubTitleHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SubTitleHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
            this.SubTitleHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SubTitleHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
            this.SubTitleHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SubTitleHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
            this.SubTitleHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SubTitleHeaderLabel.ClassName = "Heading1";
            this.SubTitleHeaderLabel.Height = 0.188F;
            this.SubTitleHeaderLabel.HyperLink = "";
            this.SubTitleHeaderLabel.Left = 0.1875F;
            this.SubTitleHeaderLabel.Name = "SubTitleHeaderLabel";
            this.SubTitleHeaderLabel.Style = "";
            this.SubTitleHeaderLabel.Text = "Sub-Title:";
            this.SubTitleHeaderLabel.Top = 0.375F;
            this.SubTitleHeaderLabel.Width = 1.438F;
            // 
            // CodeTextBox
            // 
            this.CodeTextBox.Border.BottomColor = System.Drawing.Color.Black;
            this.CodeTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.CodeTextBox.Border.LeftColor = System.Drawing.Color.Black;
            this.CodeTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.CodeTextBox.Border.RightColor = System.Drawing.Color.Black;
            this.CodeTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.CodeTextBox.Border.TopColor = System.Drawing.Color.Black;
            this.CodeTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.CodeTextBox.ClassName = "Detail";
            this.CodeTextBox.DataField = "Code";
            this.CodeTextBox.Height = 0.1875F;
            this.CodeTextBox.Left = 1.75F;
            this.CodeTextBox.Name = "CodeTextBox";
            this.CodeTextBox.Style = "";
            this.CodeTextBox.Text = "Code";
            this.CodeTextBox.Top = 0.625F;
            this.CodeTextBox.Width = 4.8125F;
            // 
            // TitleHeaderLabel
            // 
            this.TitleHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
            this.TitleHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.TitleHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
            this.TitleHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.TitleHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
            this.TitleHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.TitleHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
            this.TitleHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.TitleHeaderLabel.ClassName = "Heading1";
            this.TitleHeaderLabel.Height = 0.188F;
            this.TitleHeaderLabel.HyperLink = "";
            this.TitleHeaderLabel.Left = 0.1875F;
            this.TitleHeaderLabel.Name = "TitleHeaderLabel";
            this.TitleHeaderLabel.Style = "";
            this.TitleHeaderLabel.Text = "Title:";
            this.TitleHeaderLabel.Top = 0.125F;
            this.TitleHeaderLabel.Width = 1.438F;
            // 
            // StatusHeaderLabel
            // 
            this.StatusHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
            this.StatusHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.StatusHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
            this.StatusHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.StatusHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
            this.StatusHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.StatusHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
            this.StatusHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.StatusHeaderLabel.ClassName = "Heading1";
            this.StatusHeaderLabel.Height = 0.188F;
            this.StatusHeaderLabel.HyperLink = "";
            this.StatusHeaderLabel.Left = 0.1875F;
            this.StatusHeaderLabel.Name = "StatusHeaderLabel";
            this.StatusHeaderLabel.Style = "";
            this.StatusHeaderLabel.Text = "Status:";
            this.StatusHeaderLabel.Top = 0.875F;
            this.StatusHeaderLabel.Width = 1.438F;
            // 
            // StatusTextBox
            // 
            this.StatusTextBox.Border.BottomColor = System.Drawing.Color.Black;
            this.StatusTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.StatusTextBox.Border.LeftColor = System.Drawing.Color.Black;
            this.StatusTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.StatusTextBox.Border.RightColor = System.Drawing.Color.Black;
            this.StatusTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.StatusTextBox.Border.TopColor = System.Drawing.Color.Black;
            this.StatusTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.StatusTextBox.ClassName = "Detail";
            this.StatusTextBox.DataField = "Status";
            this.StatusTextBox.Height = 0.1875F;
            this.StatusTextBox.Left = 1.75F;
            this.StatusTextBox.Name = "StatusTextBox";
            this.StatusTextBox.Style = "";
            this.StatusTextBox.Text = "Status";
            this.StatusTextBox.Top = 0.875F;
            this.StatusTextBox.Width = 4.8125F;
            // 
            // Line1
            // 
            this.Line1.Border.BottomColor = System.Drawing.Color.Black;
            this.Line1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line1.Border.LeftColor = System.Drawing.Color.Black;
            this.Line1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line1.Border.RightColor = System.Drawing.Color.Black;
            this.Line1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line1.Border.TopColor = System.Drawing.Color.Black;
            this.Line1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line1.Height = 0F;
            this.Line1.Left = 0.75F;
            this.Line1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.Line1.LineWeight = 1F;
            this.Line1.Name = "Line1";
            this.Line1.Top = 1.25F;
            this.Line1.Width = 5.1875F;
            this.Line1.X1 = 0.75F;
            this.Line1.X2 = 5.9375F;
            this.Line1.Y1 = 1.25F;
            this.Line1.Y2 = 1.25F;
            // 
            // BarcodeHeaderLabel
            // 
            this.BarcodeHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
            this.BarcodeHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.BarcodeHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
            this.BarcodeHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.BarcodeHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
            this.BarcodeHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.BarcodeHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
            this.BarcodeHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.BarcodeHeaderLabel.ClassName = "Heading1";
            this.BarcodeHeaderLabel.Height = 0.188F;
            this.BarcodeHeaderLabel.HyperLink = "";
            this.BarcodeHeaderLabel.Left = 1.5F;
            this.BarcodeHeaderLabel.Name = "BarcodeHeaderLabel";
            this.BarcodeHeaderLabel.Style = "";
            this.BarcodeHeaderLabel.Text = "Barcode:";
            this.BarcodeHeaderLabel.Top = 1.375F;
            this.BarcodeHeaderLabel.Width = 1.438F;
            // 
            // BarcodeTextBox
            // 
            this.BarcodeTextBox.Border.BottomColor = System.Drawing.Color.Black;
            this.BarcodeTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.BarcodeTextBox.Border.LeftColor = System.Drawing.Color.Black;
            this.BarcodeTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.BarcodeTextBox.Border.RightColor = System.Drawing.Color.Black;
            this.BarcodeTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.BarcodeTextBox.Border.TopColor = System.Drawing.Color.Black;
            this.BarcodeTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.BarcodeTextBox.ClassName = "Detail";
            this.BarcodeTextBox.DataField = "Barcode";
            this.BarcodeTextBox.Height = 0.1875F;
            this.BarcodeTextBox.Left = 3.0625F;
            this.BarcodeTextBox.Name = "BarcodeTextBox";
            this.BarcodeTextBox.Style = "";
            this.BarcodeTextBox.Text = "Barcode";
            this.BarcodeTextBox.Top = 1.375F;
            this.BarcodeTextBox.Width = 3.5F;
            // 
            // TitleTextBox
            // 
            this.TitleTextBox.Border.BottomColor = System.Drawing.Color.Black;
            this.TitleTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.TitleTextBox.Border.LeftColor = System.Drawing.Color.Black;
            this.TitleTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.TitleTextBox.Border.RightColor = System.Drawing.Color.Black;
            this.TitleTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.TitleTextBox.Border.TopColor = System.Drawing.Color.Black;
            this.TitleTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.TitleTextBox.ClassName = "Detail";
            this.TitleTextBox.DataField = "Title";
            this.TitleTextBox.Height = 0.1875F;
            this.TitleTextBox.Left = 1.75F;
            this.TitleTextBox.Name = "TitleTextBox";
            this.TitleTextBox.Style = "";
            this.TitleTextBox.Text = "Title";
            this.TitleTextBox.Top = 0.125F;
            this.TitleTextBox.Width = 4.8125F;
            // 
            // SubTitleTextBox
            // 
            this.SubTitleTextBox.Border.BottomColor = System.Drawing.Color.Black;
            this.SubTitleTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SubTitleTextBox.Border.LeftColor = System.Drawing.Color.Black;
            this.SubTitleTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SubTitleTextBox.Border.RightColor = System.Drawing.Color.Black;
            this.SubTitleTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SubTitleTextBox.Border.TopColor = System.Drawing.Color.Black;
            this.SubTitleTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SubTitleTextBox.ClassName = "Detail";
            this.SubTitleTextBox.DataField = "Subtitle";
            this.SubTitleTextBox.Height = 0.1875F;
            this.SubTitleTextBox.Left = 1.75F;
            this.SubTitleTextBox.Name = "SubTitleTextBox";
            this.SubTitleTextBox.Style = "";
            this.SubTitleTextBox.Text = "Subtitle";
            this.SubTitleTextBox.Top = 0.375F;
            this.SubTitleTextBox.Width = 4.8125F;
            // 
            // CodeHeaderLabel
            // 
            this.CodeHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
            this.CodeHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.CodeHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
            this.CodeHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.CodeHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
            this.CodeHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.CodeHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
            this.CodeHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.CodeHeaderLabel.ClassName = "Heading1";
            this.CodeHeaderLabel.Height = 0.188F;
            this.CodeHeaderLabel.HyperLink = "";
            this.CodeHeaderLabel.Left = 0.1875F;
            this.CodeHeaderLabel.Name = "CodeHeaderLabel";
            this.CodeHeaderLabel.Style = "";
            this.CodeHeaderLabel.Text = "Code:";
            this.CodeHeaderLabel.Top = 0.625F;
            this.CodeHeaderLabel.Width = 1.438F;
            // 
            // CatalogNoHeaderLabel
            // 
            this.CatalogNoHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
            this.CatalogNoHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.CatalogNoHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
            this.CatalogNoHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.CatalogNoHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
            this.CatalogNoHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.CatalogNoHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
            this.CatalogNoHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.CatalogNoHeaderLabel.ClassName = "Heading1";
            this.CatalogNoHeaderLabel.Height = 0.188F;
            this.CatalogNoHeaderLabel.HyperLink = "";
            this.CatalogNoHeaderLabel.Left = 1.5F;
            this.CatalogNoHeaderLabel.Name = "CatalogNoHeaderLabel";
            this.CatalogNoHeaderLabel.Style = "";
            this.CatalogNoHeaderLabel.Text = "Catalog No.:";
            this.CatalogNoHeaderLabel.Top = 1.625F;
            this.CatalogNoHeaderLabel.Width = 1.438F;
            // 
            // ISBNTextBox
            // 
            this.ISBNTextBox.Border.BottomColor = System.Drawing.Color.Black;
            this.ISBNTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ISBNTextBox.Border.LeftColor = System.Drawing.Color.Black;
            this.ISBNTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ISBNTextBox.Border.RightColor = System.Drawing.Color.Black;
            this.ISBNTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ISBNTextBox.Border.TopColor = System.Drawing.Color.Black;
            this.ISBNTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ISBNTextBox.ClassName = "Detail";
            this.ISBNTextBox.DataField = "CatalogNo";
            this.ISBNTextBox.Height = 0.1875F;
            this.ISBNTextBox.Left = 3.0625F;
            this.ISBNTextBox.Name = "ISBNTextBox";
            this.ISBNTextBox.Style = "";
            this.ISBNTextBox.Text = "Catalog No.";
            this.ISBNTextBox.Top = 1.625F;
            this.ISBNTextBox.Width = 3.5F;
            // 
            // DiscNoHeaderLabel
            // 
            this.DiscNoHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
            this.DiscNoHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.DiscNoHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
            this.DiscNoHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.DiscNoHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
            this.DiscNoHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.DiscNoHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
            this.DiscNoHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.DiscNoHeaderLabel.ClassName = "Heading1";
            this.DiscNoHeaderLabel.Height = 0.188F;
            this.DiscNoHeaderLabel.HyperLink = "";
            this.DiscNoHeaderLabel.Left = 1.5F;
            this.DiscNoHeaderLabel.Name = "DiscNoHeaderLabel";
            this.DiscNoHeaderLabel.Style = "";
            this.DiscNoHeaderLabel.Text = "Disc No.:";
            this.DiscNoHeaderLabel.Top = 1.875F;
            this.DiscNoHeaderLabel.Width = 1.438F;
            // 
            // ISBN13TextBox
            // 
            this.ISBN13TextBox.Border.BottomColor = System.Drawing.Color.Black;
            this.ISBN13TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ISBN13TextBox.Border.LeftColor = System.Drawing.Color.Black;
            this.ISBN13TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ISBN13TextBox.Border.RightColor = System.Drawing.Color.Black;
            this.ISBN13TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ISBN13TextBox.Border.TopColor = System.Drawing.Color.Black;
            this.ISBN13TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ISBN13TextBox.ClassName = "Detail";
            this.ISBN13TextBox.DataField = "DiscNo";
            this.ISBN13TextBox.Height = 0.1875F;
            this.ISBN13TextBox.Left = 3.0625F;
            this.ISBN13TextBox.Name = "ISBN13TextBox";
            this.ISBN13TextBox.Style = "";
            this.ISBN13TextBox.Text = "Disc No.";
            this.ISBN13TextBox.Top = 1.875F;
            this.ISBN13TextBox.Width = 3.5F;
            // 
            // Line2
            // 
            this.Line2.Border.BottomColor = System.Drawing.Color.Black;
            this.Line2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line2.Border.LeftColor = System.Drawing.Color.Black;
            this.Line2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line2.Border.RightColor = System.Drawing.Color.Black;
            this.Line2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line2.Border.TopColor = System.Drawing.Color.Black;
            this.Line2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line2.Height = 0F;
            this.Line2.Left = 0.75F;
            this.Line2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.Line2.LineWeight = 1F;
            this.Line2.Name = "Line2";
            this.Line2.Top = 2.5F;
            this.Line2.Width = 5.1875F;
            this.Line2.X1 = 0.75F;
            this.Line2.X2 = 5.9375F;
            this.Line2.Y1 = 2.5F;
            this.Line2.Y2 = 2.5F;
            // 
            // SeriesHeaderLabel
            // 
            this.SeriesHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
            this.SeriesHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SeriesHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
            this.SeriesHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SeriesHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
            this.SeriesHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SeriesHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
            this.SeriesHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SeriesHeaderLabel.ClassName = "Heading1";
            this.SeriesHeaderLabel.Height = 0.188F;
            this.SeriesHeaderLabel.HyperLink = "";
            this.SeriesHeaderLabel.Left = 0.1875F;
            this.SeriesHeaderLabel.Name = "SeriesHeaderLabel";
            this.SeriesHeaderLabel.Style = "";
            this.SeriesHeaderLabel.Text = "Series:";
            this.SeriesHeaderLabel.Top = 2.625F;
            this.SeriesHeaderLabel.Width = 1.438F;
            // 
            // SeriesTextBox
            // 
            this.SeriesTextBox.Border.BottomColor = System.Drawing.Color.Black;
            this.SeriesTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SeriesTextBox.Border.LeftColor = System.Drawing.Color.Black;
            this.SeriesTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SeriesTextBox.Border.RightColor = System.Drawing.Color.Black;
            this.SeriesTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SeriesTextBox.Border.TopColor = System.Drawing.Color.Black;
            this.SeriesTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SeriesTextBox.ClassName = "Detail";
            this.SeriesTextBox.DataField = "Series";
            this.SeriesTextBox.Height = 0.1875F;
            this.SeriesTextBox.Left = 1.75F;
            this.SeriesTextBox.Name = "SeriesTextBox";
            this.SeriesTextBox.Style = "";
            this.SeriesTextBox.Text = "Series";
            this.SeriesTextBox.Top = 2.625F;
            this.SeriesTextBox.Width = 4.8125F;
            // 
            // Line3
            // 
            this.Line3.Border.BottomColor = System.Drawing.Color.Black;
            this.Line3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line3.Border.LeftColor = System.Drawing.Color.Black;
            this.Line3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line3.Border.RightColor = System.Drawing.Color.Black;
            this.Line3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line3.Border.TopColor = System.Drawing.Color.Black;
            this.Line3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Line3.Height = 0F;
            this.Line3.Left = 0.75F;
            this.Line3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.Line3.LineWeight = 1F;
            this.Line3.Name = "Line3";
            this.Line3.Top = 3.25F;
            this.Line3.Width = 5.1875F;
            this.Line3.X1 = 0.75F;
            this.Line3.X2 = 5.9375F;
            this.Line3.Y1 = 3.25F;
            this.Line3.Y2 = 3.25F;
            // 
            // SummaryHeaderLabel
            // 
            this.SummaryHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
            this.SummaryHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SummaryHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
            this.SummaryHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SummaryHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
            this.SummaryHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SummaryHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
            this.SummaryHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SummaryHeaderLabel.ClassName = "Heading1";
            this.SummaryHeaderLabel.Height = 0.188F;
            this.SummaryHeaderLabel.HyperLink = "";
            this.SummaryHeaderLabel.Left = 0.1875F;
            this.SummaryHeaderLabel.Name = "SummaryHeaderLabel";
            this.SummaryHeaderLabel.Style = "";
            this.SummaryHeaderLabel.Text = "Summary:";
            this.SummaryHeaderLabel.Top = 3.375F;
            this.SummaryHeaderLabel.Width = 1.438F;
            // 
            // KeywordsHeaderLabel
            // 
            this.KeywordsHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
            this.KeywordsHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.KeywordsHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
            this.KeywordsHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.KeywordsHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
            this.KeywordsHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.KeywordsHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
            this.KeywordsHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
		}
	}
}
