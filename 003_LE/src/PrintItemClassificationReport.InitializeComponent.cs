/*
 * Lays out the report's detail band, pairing Heading1 labels with Detail text boxes bound to item
 * data fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace LE
{
	public partial class PrintItemClassificationReport : DataDynamics.ActiveReports.ActiveReport3
	{
		/// <summary>
		/// Positions are in inches and each text box shares its label's Top, so the pair prints on
		/// one row.
		/// </summary>
		private void InitializeComponent()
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
			this.ISBNHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.ISBNTextBox = new DataDynamics.ActiveReports.TextBox();
			this.ISBN13Label = new DataDynamics.ActiveReports.Label();
			this.ISBN13TextBox = new DataDynamics.ActiveReports.TextBox();
			this.LCCNHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.LCCNTextBox = new DataDynamics.ActiveReports.TextBox();
			this.Line2 = new DataDynamics.ActiveReports.Line();
			this.SeriesHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.SeriesTextBox = new DataDynamics.ActiveReports.TextBox();
			this.VolumeHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.VolumeTextBox = new DataDynamics.ActiveReports.TextBox();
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
			this.NoOfPagesHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.FormatHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.IsSerialHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.PaperTypeHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.DimensionsHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.IsIllustratedHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.IsIllustratedTextBox = new DataDynamics.ActiveReports.TextBox();
			this.DimensionsTextBox = new DataDynamics.ActiveReports.TextBox();
			this.PaperTypeTextBox = new DataDynamics.ActiveReports.TextBox();
			this.IsSerialTextBox = new DataDynamics.ActiveReports.TextBox();
			this.FormatTextBox = new DataDynamics.ActiveReports.TextBox();
			this.NoOfPagesTextBox = new DataDynamics.ActiveReports.TextBox();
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
			this.DedicationHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.DedicationTextBox = new DataDynamics.ActiveReports.TextBox();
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
			this.EBookHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.pageBreak2 = new DataDynamics.ActiveReports.PageBreak();
			this.PublisherHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.PublisherTextBox = new DataDynamics.ActiveReports.TextBox();
			this.PublishedDateHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.PublishedDateTextBox = new DataDynamics.ActiveReports.TextBox();
			this.CopyrightDateHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.CopyrightDateTextBox = new DataDynamics.ActiveReports.TextBox();
			this.CountryOfPublicationHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.CountryOfPublicationTextBox = new DataDynamics.ActiveReports.TextBox();
			this.PrinterHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.PrinterTextBox = new DataDynamics.ActiveReports.TextBox();
			this.LanguageHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.LanguageTextBox = new DataDynamics.ActiveReports.TextBox();
			this.EditionHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.EditionTextBox = new DataDynamics.ActiveReports.TextBox();
			this.PrintingHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.PrintingTextBox = new DataDynamics.ActiveReports.TextBox();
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
			this.OriginalPrinterHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.OriginalPrinterTextBox = new DataDynamics.ActiveReports.TextBox();
			this.OriginalLanguageHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.OriginalLanguageTextBox = new DataDynamics.ActiveReports.TextBox();
			this.OriginalSeriesHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.OriginalSeriesTextBox = new DataDynamics.ActiveReports.TextBox();
			this.OriginalVolumeHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.OriginalVolumeTextBox = new DataDynamics.ActiveReports.TextBox();
			this.OriginalPublishedDateHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.OriginalPublishedDateTextBox = new DataDynamics.ActiveReports.TextBox();
			this.line5 = new DataDynamics.ActiveReports.Line();
			this.NotesHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.NotesTextBox = new DataDynamics.ActiveReports.TextBox();
			this.PictureHolder = new DataDynamics.ActiveReports.Shape();
			this.Picture = new DataDynamics.ActiveReports.Picture();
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
			((System.ComponentModel.ISupportInitialize)(this.ISBNHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ISBNTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ISBN13Label)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ISBN13TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LCCNHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LCCNTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SeriesHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SeriesTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VolumeHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VolumeTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SummaryHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.KeywordsHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CategoriesHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ArtistsHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DeweyHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LCCHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NoOfPagesHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FormatHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.IsSerialHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PaperTypeHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DimensionsHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.IsIllustratedHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.IsIllustratedTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DimensionsTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PaperTypeTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.IsSerialTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FormatTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NoOfPagesTextBox)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.DedicationHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DedicationTextBox)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.EBookHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PublisherHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PublisherTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PublishedDateHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PublishedDateTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CopyrightDateHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CopyrightDateTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CountryOfPublicationHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CountryOfPublicationTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PrinterHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PrinterTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LanguageHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LanguageTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditionHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditionTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PrintingHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PrintingTextBox)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.OriginalPrinterHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OriginalPrinterTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OriginalLanguageHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OriginalLanguageTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OriginalSeriesHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OriginalSeriesTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OriginalVolumeHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OriginalVolumeTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OriginalPublishedDateHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OriginalPublishedDateTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NotesHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NotesTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Picture)).BeginInit();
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
						this.ISBNHeaderLabel,
						this.ISBNTextBox,
						this.ISBN13Label,
						this.ISBN13TextBox,
						this.LCCNHeaderLabel,
						this.LCCNTextBox,
						this.Line2,
						this.SeriesHeaderLabel,
						this.SeriesTextBox,
						this.VolumeHeaderLabel,
						this.VolumeTextBox,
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
						this.NoOfPagesHeaderLabel,
						this.FormatHeaderLabel,
						this.IsSerialHeaderLabel,
						this.PaperTypeHeaderLabel,
						this.DimensionsHeaderLabel,
						this.IsIllustratedHeaderLabel,
						this.IsIllustratedTextBox,
						this.DimensionsTextBox,
						this.PaperTypeTextBox,
						this.IsSerialTextBox,
						this.FormatTextBox,
						this.NoOfPagesTextBox,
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
						this.DedicationHeaderLabel,
						this.DedicationTextBox,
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
						this.EBookHeaderLabel,
						this.pageBreak2,
						this.PublisherHeaderLabel,
						this.PublisherTextBox,
						this.PublishedDateHeaderLabel,
						this.PublishedDateTextBox,
						this.CopyrightDateHeaderLabel,
						this.CopyrightDateTextBox,
						this.CountryOfPublicationHeaderLabel,
						this.CountryOfPublicationTextBox,
						this.PrinterHeaderLabel,
						this.PrinterTextBox,
						this.LanguageHeaderLabel,
						this.LanguageTextBox,
						this.EditionHeaderLabel,
						this.EditionTextBox,
						this.PrintingHeaderLabel,
						this.PrintingTextBox,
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
						this.OriginalPrinterHeaderLabel,
						this.OriginalPrinterTextBox,
						this.OriginalLanguageHeaderLabel,
						this.OriginalLanguageTextBox,
						this.OriginalSeriesHeaderLabel,
						this.OriginalSeriesTextBox,
						this.OriginalVolumeHeaderLabel,
						this.OriginalVolumeTextBox,
						this.OriginalPublishedDateHeaderLabel,
						this.OriginalPublishedDateTextBox,
						this.line5,
						this.NotesHeaderLabel,
						this.NotesTextBox,
						this.PictureHolder,
						this.Picture});
			this.detail.Height = 19.98958F;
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
			this.Line1.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(105)), ((System.Byte)(105)), ((System.Byte)(105)));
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
			// ISBNHeaderLabel
			// 
			this.ISBNHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.ISBNHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ISBNHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.ISBNHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ISBNHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.ISBNHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ISBNHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.ISBNHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ISBNHeaderLabel.ClassName = "Heading1";
			this.ISBNHeaderLabel.Height = 0.188F;
			this.ISBNHeaderLabel.HyperLink = "";
			this.ISBNHeaderLabel.Left = 1.5F;
			this.ISBNHeaderLabel.Name = "ISBNHeaderLabel";
			this.ISBNHeaderLabel.Style = "";
			this.ISBNHeaderLabel.Text = "ISBN-10:";
			this.ISBNHeaderLabel.Top = 1.625F;
			this.ISBNHeaderLabel.Width = 1.438F;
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
			this.ISBNTextBox.DataField = "ISBN";
			this.ISBNTextBox.Height = 0.1875F;
			this.ISBNTextBox.Left = 3.0625F;
			this.ISBNTextBox.Name = "ISBNTextBox";
			this.ISBNTextBox.Style = "";
			this.ISBNTextBox.Text = "ISBN-10";
			this.ISBNTextBox.Top = 1.625F;
			this.ISBNTextBox.Width = 3.5F;
			// 
			// ISBN13Label
			// 
			this.ISBN13Label.Border.BottomColor = System.Drawing.Color.Black;
			this.ISBN13Label.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ISBN13Label.Border.LeftColor = System.Drawing.Color.Black;
			this.ISBN13Label.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ISBN13Label.Border.RightColor = System.Drawing.Color.Black;
			this.ISBN13Label.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ISBN13Label.Border.TopColor = System.Drawing.Color.Black;
			this.ISBN13Label.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ISBN13Label.ClassName = "Heading1";
			this.ISBN13Label.Height = 0.188F;
			this.ISBN13Label.HyperLink = "";
			this.ISBN13Label.Left = 1.5F;
			this.ISBN13Label.Name = "ISBN13Label";
			this.ISBN13Label.Style = "";
			this.ISBN13Label.Text = "ISBN-13:";
			this.ISBN13Label.Top = 1.875F;
			this.ISBN13Label.Width = 1.438F;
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
			this.ISBN13TextBox.DataField = "ISBN13";
			this.ISBN13TextBox.Height = 0.1875F;
			this.ISBN13TextBox.Left = 3.0625F;
			this.ISBN13TextBox.Name = "ISBN13TextBox";
			this.ISBN13TextBox.Style = "";
			this.ISBN13TextBox.Text = "ISBN-13";
			this.ISBN13TextBox.Top = 1.875F;
			this.ISBN13TextBox.Width = 3.5F;
			// 
			// LCCNHeaderLabel
			// 
			this.LCCNHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.LCCNHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.LCCNHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.LCCNHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.LCCNHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.LCCNHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.LCCNHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.LCCNHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.LCCNHeaderLabel.ClassName = "Heading1";
			this.LCCNHeaderLabel.Height = 0.188F;
			this.LCCNHeaderLabel.HyperLink = "";
			this.LCCNHeaderLabel.Left = 1.5F;
			this.LCCNHeaderLabel.Name = "LCCNHeaderLabel";
			this.LCCNHeaderLabel.Style = "";
			this.LCCNHeaderLabel.Text = "LCCN:";
			this.LCCNHeaderLabel.Top = 2.125F;
			this.LCCNHeaderLabel.Width = 1.438F;
			// 
			// LCCNTextBox
			// 
			this.LCCNTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.LCCNTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.LCCNTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.LCCNTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.LCCNTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.LCCNTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.LCCNTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.LCCNTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.LCCNTextBox.ClassName = "Detail";
			this.LCCNTextBox.DataField = "LCCN";
			this.LCCNTextBox.Height = 0.1875F;
			this.LCCNTextBox.Left = 3.0625F;
			this.LCCNTextBox.Name = "LCCNTextBox";
			this.LCCNTextBox.Style = "";
			this.LCCNTextBox.Text = "LCCN";
			this.LCCNTextBox.Top = 2.125F;
			this.LCCNTextBox.Width = 3.5F;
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
			this.Line2.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(105)), ((System.Byte)(105)), ((System.Byte)(105)));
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
			// VolumeHeaderLabel
			// 
			this.VolumeHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.VolumeHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.VolumeHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.VolumeHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.VolumeHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.VolumeHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.VolumeHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.VolumeHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.VolumeHeaderLabel.ClassName = "Heading1";
			this.VolumeHeaderLabel.Height = 0.188F;
			this.VolumeHeaderLabel.HyperLink = "";
			this.VolumeHeaderLabel.Left = 0.1875F;
			this.VolumeHeaderLabel.Name = "VolumeHeaderLabel";
			this.VolumeHeaderLabel.Style = "";
			this.VolumeHeaderLabel.Text = "Volume:";
			this.VolumeHeaderLabel.Top = 2.875F;
			this.VolumeHeaderLabel.Width = 1.438F;
			// 
			// VolumeTextBox
			// 
			this.VolumeTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.VolumeTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
		}
	}
}
