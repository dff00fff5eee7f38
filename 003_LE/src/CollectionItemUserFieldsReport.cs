/*
 * Builds a one-record ActiveReports layout and binds it to an OLE DB data source.
 * InitializeComponent lays out a page header, a detail band of 25 label and text box pairs whose
 * DataField names the query columns, and a page-number footer. The query text comes from the
 * resource file, and PrepareData narrows it to one collection item. Open loads the field list that
 * GetCustomFieldName reads, so it must run before any custom label lookup.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.IO;
using System.Windows.Forms;

namespace LE {
	public class CollectionItemUserFieldsReport : DataDynamics.ActiveReports.ActiveReport3 {
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.Label UserNumber1HeaderLabel;
		private DataDynamics.ActiveReports.Line Line1;
		private DataDynamics.ActiveReports.TextBox UserNumber1TextBox;
		private DataDynamics.ActiveReports.TextBox UserNotes1TextBox;
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Label HeaderReportTitle;
		private DataDynamics.ActiveReports.Label HeaderReportSummary;
		private DataDynamics.ActiveReports.Label HeaderDate;
		private DataDynamics.ActiveReports.ReportInfo HeaderReportDate;
		private DataDynamics.ActiveReports.Label HeaderLibraryName;
		private DataDynamics.ActiveReports.Picture FooterApplicationPicture;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.ReportInfo FooterPageCount;
		private DataDynamics.ActiveReports.Label UserNumber2HeaderLabel;
		private DataDynamics.ActiveReports.TextBox UserNumber2TextBox;
		private DataDynamics.ActiveReports.Label UserNumber3HeaderLabel;
		private DataDynamics.ActiveReports.TextBox UserNumber3TextBox;
		private DataDynamics.ActiveReports.Label UserNumber4HeaderLabel;
		private DataDynamics.ActiveReports.TextBox UserNumber4TextBoxTextBox;
		private DataDynamics.ActiveReports.Label UserNumber5HeaderLabel;
		private DataDynamics.ActiveReports.TextBox UserNumber5TextBox;
		private DataDynamics.ActiveReports.Label UserText1HeaderLabel;
		private DataDynamics.ActiveReports.TextBox UserText1TextBox;
		private DataDynamics.ActiveReports.Label UserText2HeaderLabel;
		private DataDynamics.ActiveReports.Label UserText3HeaderLabel;
		private DataDynamics.ActiveReports.Label UserText4HeaderLabel;
		private DataDynamics.ActiveReports.Label UserText5HeaderLabel;
		private DataDynamics.ActiveReports.TextBox UserText2TextBox;
		private DataDynamics.ActiveReports.TextBox UserText3TextBox;
		private DataDynamics.ActiveReports.TextBox UserText4TextBox;
		private DataDynamics.ActiveReports.TextBox UserText5TextBox;
		private DataDynamics.ActiveReports.Line line2;
		private DataDynamics.ActiveReports.Label UserDate1HeaderLabel;
		private DataDynamics.ActiveReports.TextBox UserDate1TextBox;
		private DataDynamics.ActiveReports.Label UserDate2HeaderLabel;
		private DataDynamics.ActiveReports.Label UserDate3HeaderLabel;
		private DataDynamics.ActiveReports.Label UserDate4HeaderLabel;
		private DataDynamics.ActiveReports.Label UserDate5HeaderLabel;
		private DataDynamics.ActiveReports.TextBox UserDate2TextBox;
		private DataDynamics.ActiveReports.TextBox UserDate3TextBox;
		private DataDynamics.ActiveReports.TextBox UserDate4TextBox;
		private DataDynamics.ActiveReports.TextBox UserDate5TextBox;
		private DataDynamics.ActiveReports.Line line3;
		private DataDynamics.ActiveReports.Label UserPick1HeaderLabel;
		private DataDynamics.ActiveReports.TextBox UserPick1TextBox;
		private DataDynamics.ActiveReports.Label UserPick2HeaderLabel;
		private DataDynamics.ActiveReports.Label UserPick3HeaderLabel;
		private DataDynamics.ActiveReports.Label UserPick4HeaderLabel;
		private DataDynamics.ActiveReports.Label UserPick5HeaderLabel;
		private DataDynamics.ActiveReports.TextBox UserPick2TextBox;
		private DataDynamics.ActiveReports.TextBox UserPick3TextBox;
		private DataDynamics.ActiveReports.TextBox UserPick4TextBox;
		private DataDynamics.ActiveReports.TextBox UserPick5TextBox;
		private DataDynamics.ActiveReports.Line line4;
		private DataDynamics.ActiveReports.Label UseCheck1HeaderLabel;
		private DataDynamics.ActiveReports.TextBox UseCheck1TextBox;
		private DataDynamics.ActiveReports.Label UseCheck2HeaderLabel;
		private DataDynamics.ActiveReports.Label UseCheck3HeaderLabel;
		private DataDynamics.ActiveReports.Label UseCheck4HeaderLabel;
		private DataDynamics.ActiveReports.Label UseCheck5HeaderLabel;
		private DataDynamics.ActiveReports.TextBox UseCheck2TextBox;
		private DataDynamics.ActiveReports.TextBox UseCheck3TextBox;
		private DataDynamics.ActiveReports.TextBox UseCheck4TextBox;
		private DataDynamics.ActiveReports.TextBox UseCheck5TextBox;
		private DataDynamics.ActiveReports.Line line5;
		private DataDynamics.ActiveReports.Label UseNotes1HeaderLabel;
		private DataDynamics.ActiveReports.Label UseNotes2HeaderLabel;
		private DataDynamics.ActiveReports.Label UseNotes3HeaderLabel;
		private DataDynamics.ActiveReports.Label UseNotes4HeaderLabel;
		private DataDynamics.ActiveReports.Label UseNotes5HeaderLabel;
		private DataDynamics.ActiveReports.TextBox UserNotes2TextBox;
		private DataDynamics.ActiveReports.TextBox UserNotes3TextBox;
		private DataDynamics.ActiveReports.TextBox UserNotes4TextBox;
		private DataDynamics.ActiveReports.TextBox UserNotes5TextBox;
		/// <summary>
		/// Null until Open runs; GetCustomFieldName reads it without a check.
		/// </summary>
		private DatabaseFieldList databaseFieldList;

		protected override void Dispose(bool disposing) {
			if (disposing) {
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Positions and sizes are in inches on an A4 page (8.27 by 11.69). Single-line rows sit
		/// 0.25 apart: User Text 1 is at 1.5625 and User Text 2 at 1.8125. Each group of five ends
		/// with a grey rule, and the notes boxes are 0.9375 tall at 1-inch steps. Each text box
		/// shows the column named by its DataField, and the date boxes take their OutputFormat from
		/// resources.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionItemUserFieldsReport));
			DataDynamics.ActiveReports.DataSources.OleDBDataSource fds = new DataDynamics.ActiveReports.DataSources.OleDBDataSource();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.UserNumber1HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.Line1 = new DataDynamics.ActiveReports.Line();
			this.UserNumber1TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UserNotes1TextBox = new DataDynamics.ActiveReports.TextBox();
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.HeaderReportTitle = new DataDynamics.ActiveReports.Label();
			this.HeaderReportSummary = new DataDynamics.ActiveReports.Label();
			this.HeaderDate = new DataDynamics.ActiveReports.Label();
			this.HeaderReportDate = new DataDynamics.ActiveReports.ReportInfo();
			this.HeaderLibraryName = new DataDynamics.ActiveReports.Label();
			this.FooterApplicationPicture = new DataDynamics.ActiveReports.Picture();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.FooterPageCount = new DataDynamics.ActiveReports.ReportInfo();
			this.UserNumber2HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UserNumber2TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UserNumber3HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UserNumber3TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UserNumber4HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UserNumber4TextBoxTextBox = new DataDynamics.ActiveReports.TextBox();
			this.UserNumber5HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UserNumber5TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UserText1HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UserText1TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UserText2HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UserText3HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UserText4HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UserText5HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UserText2TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UserText3TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UserText4TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UserText5TextBox = new DataDynamics.ActiveReports.TextBox();
			this.line2 = new DataDynamics.ActiveReports.Line();
			this.UserDate1HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UserDate1TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UserDate2HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UserDate3HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UserDate4HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UserDate5HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UserDate2TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UserDate3TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UserDate4TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UserDate5TextBox = new DataDynamics.ActiveReports.TextBox();
			this.line3 = new DataDynamics.ActiveReports.Line();
			this.UserPick1HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UserPick1TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UserPick2HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UserPick3HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UserPick4HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UserPick5HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UserPick2TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UserPick3TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UserPick4TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UserPick5TextBox = new DataDynamics.ActiveReports.TextBox();
			this.line4 = new DataDynamics.ActiveReports.Line();
			this.UseCheck1HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UseCheck1TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UseCheck2HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UseCheck3HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UseCheck4HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UseCheck5HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UseCheck2TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UseCheck3TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UseCheck4TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UseCheck5TextBox = new DataDynamics.ActiveReports.TextBox();
			this.line5 = new DataDynamics.ActiveReports.Line();
			this.UseNotes1HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UseNotes2HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UseNotes3HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UseNotes4HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UseNotes5HeaderLabel = new DataDynamics.ActiveReports.Label();
			this.UserNotes2TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UserNotes3TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UserNotes4TextBox = new DataDynamics.ActiveReports.TextBox();
			this.UserNotes5TextBox = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.UserNumber1HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNumber1TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNotes1TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderReportTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderReportSummary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderReportDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderLibraryName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FooterApplicationPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FooterPageCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNumber2HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNumber2TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNumber3HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNumber3TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNumber4HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNumber4TextBoxTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNumber5HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNumber5TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserText1HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserText1TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserText2HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserText3HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserText4HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserText5HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserText2TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserText3TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserText4TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserText5TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserDate1HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserDate1TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserDate2HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserDate3HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserDate4HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserDate5HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserDate2TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserDate3TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserDate4TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserDate5TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserPick1HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserPick1TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserPick2HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserPick3HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserPick4HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserPick5HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserPick2TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserPick3TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserPick4TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserPick5TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UseCheck1HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UseCheck1TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UseCheck2HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UseCheck3HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UseCheck4HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UseCheck5HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UseCheck2TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UseCheck3TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UseCheck4TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UseCheck5TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UseNotes1HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UseNotes2HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UseNotes3HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UseNotes4HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UseNotes5HeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNotes2TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNotes3TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNotes4TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNotes5TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.UserNumber1HeaderLabel,
            this.Line1,
            this.UserNumber1TextBox,
            this.UserNotes1TextBox,
            this.UserNumber2HeaderLabel,
            this.UserNumber2TextBox,
            this.UserNumber3HeaderLabel,
            this.UserNumber3TextBox,
            this.UserNumber4HeaderLabel,
            this.UserNumber4TextBoxTextBox,
            this.UserNumber5HeaderLabel,
            this.UserNumber5TextBox,
            this.UserText1HeaderLabel,
            this.UserText1TextBox,
            this.UserText2HeaderLabel,
            this.UserText3HeaderLabel,
            this.UserText4HeaderLabel,
            this.UserText5HeaderLabel,
            this.UserText2TextBox,
            this.UserText3TextBox,
            this.UserText4TextBox,
            this.UserText5TextBox,
            this.line2,
            this.UserDate1HeaderLabel,
            this.UserDate1TextBox,
            this.UserDate2HeaderLabel,
            this.UserDate3HeaderLabel,
            this.UserDate4HeaderLabel,
            this.UserDate5HeaderLabel,
            this.UserDate2TextBox,
            this.UserDate3TextBox,
            this.UserDate4TextBox,
            this.UserDate5TextBox,
            this.line3,
            this.UserPick1HeaderLabel,
            this.UserPick1TextBox,
            this.UserPick2HeaderLabel,
            this.UserPick3HeaderLabel,
            this.UserPick4HeaderLabel,
            this.UserPick5HeaderLabel,
            this.UserPick2TextBox,
            this.UserPick3TextBox,
            this.UserPick4TextBox,
            this.UserPick5TextBox,
            this.line4,
            this.UseCheck1HeaderLabel,
            this.UseCheck1TextBox,
            this.UseCheck2HeaderLabel,
            this.UseCheck3HeaderLabel,
            this.UseCheck4HeaderLabel,
            this.UseCheck5HeaderLabel,
            this.UseCheck2TextBox,
            this.UseCheck3TextBox,
            this.UseCheck4TextBox,
            this.UseCheck5TextBox,
            this.line5,
            this.UseNotes1HeaderLabel,
            this.UseNotes2HeaderLabel,
            this.UseNotes3HeaderLabel,
            this.UseNotes4HeaderLabel,
            this.UseNotes5HeaderLabel,
            this.UserNotes2TextBox,
            this.UserNotes3TextBox,
            this.UserNotes4TextBox,
            this.UserNotes5TextBox});
			this.detail.Height = 12.40625F;
			this.detail.Name = "detail";
			// 
			// UserNumber1HeaderLabel
			// 
			this.UserNumber1HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UserNumber1HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber1HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UserNumber1HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber1HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UserNumber1HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber1HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UserNumber1HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber1HeaderLabel.ClassName = "Heading1";
			this.UserNumber1HeaderLabel.Height = 0.188F;
			this.UserNumber1HeaderLabel.HyperLink = "";
			this.UserNumber1HeaderLabel.Left = 0.1875F;
			this.UserNumber1HeaderLabel.Name = "UserNumber1HeaderLabel";
			this.UserNumber1HeaderLabel.Style = "";
			this.UserNumber1HeaderLabel.Text = "User Number 1:";
			this.UserNumber1HeaderLabel.Top = 0.125F;
			this.UserNumber1HeaderLabel.Width = 1.438F;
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
			this.Line1.Top = 1.4375F;
			this.Line1.Width = 5.1875F;
			this.Line1.X1 = 0.75F;
			this.Line1.X2 = 5.9375F;
			this.Line1.Y1 = 1.4375F;
			this.Line1.Y2 = 1.4375F;
			// 
			// UserNumber1TextBox
			// 
			this.UserNumber1TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserNumber1TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber1TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserNumber1TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber1TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserNumber1TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber1TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserNumber1TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber1TextBox.ClassName = "Detail";
			this.UserNumber1TextBox.DataField = "UserNumber1";
			this.UserNumber1TextBox.Height = 0.1875F;
			this.UserNumber1TextBox.Left = 1.75F;
			this.UserNumber1TextBox.Name = "UserNumber1TextBox";
			this.UserNumber1TextBox.Style = "";
			this.UserNumber1TextBox.Text = "User Number 1";
			this.UserNumber1TextBox.Top = 0.125F;
			this.UserNumber1TextBox.Width = 4.8125F;
			// 
			// UserNotes1TextBox
			// 
			this.UserNotes1TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserNotes1TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNotes1TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserNotes1TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNotes1TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserNotes1TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNotes1TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserNotes1TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNotes1TextBox.ClassName = "Detail";
			this.UserNotes1TextBox.DataField = "UserNotes1";
			this.UserNotes1TextBox.Height = 0.9375F;
			this.UserNotes1TextBox.Left = 1.75F;
			this.UserNotes1TextBox.Name = "UserNotes1TextBox";
			this.UserNotes1TextBox.Style = "";
			this.UserNotes1TextBox.Text = "User Notes 1";
			this.UserNotes1TextBox.Top = 7.3125F;
			this.UserNotes1TextBox.Width = 4.75F;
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
			this.HeaderReportSummary.Text = "User Fields.";
			this.HeaderReportSummary.Top = 0.6875F;
			this.HeaderReportSummary.Width = 4.5625F;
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
			// UserNumber2HeaderLabel
			// 
			this.UserNumber2HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UserNumber2HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber2HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UserNumber2HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber2HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UserNumber2HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber2HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UserNumber2HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber2HeaderLabel.ClassName = "Heading1";
			this.UserNumber2HeaderLabel.Height = 0.188F;
			this.UserNumber2HeaderLabel.HyperLink = "";
			this.UserNumber2HeaderLabel.Left = 0.1875F;
			this.UserNumber2HeaderLabel.Name = "UserNumber2HeaderLabel";
			this.UserNumber2HeaderLabel.Style = "";
			this.UserNumber2HeaderLabel.Text = "User Number 2:";
			this.UserNumber2HeaderLabel.Top = 0.375F;
			this.UserNumber2HeaderLabel.Width = 1.438F;
			// 
			// UserNumber2TextBox
			// 
			this.UserNumber2TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserNumber2TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber2TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserNumber2TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber2TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserNumber2TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber2TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserNumber2TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber2TextBox.ClassName = "Detail";
			this.UserNumber2TextBox.DataField = "UserNumber2";
			this.UserNumber2TextBox.Height = 0.1875F;
			this.UserNumber2TextBox.Left = 1.75F;
			this.UserNumber2TextBox.Name = "UserNumber2TextBox";
			this.UserNumber2TextBox.Style = "";
			this.UserNumber2TextBox.Text = "User Number 2";
			this.UserNumber2TextBox.Top = 0.375F;
			this.UserNumber2TextBox.Width = 4.8125F;
			// 
			// UserNumber3HeaderLabel
			// 
			this.UserNumber3HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UserNumber3HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber3HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UserNumber3HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber3HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UserNumber3HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber3HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UserNumber3HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber3HeaderLabel.ClassName = "Heading1";
			this.UserNumber3HeaderLabel.Height = 0.188F;
			this.UserNumber3HeaderLabel.HyperLink = "";
			this.UserNumber3HeaderLabel.Left = 0.1875F;
			this.UserNumber3HeaderLabel.Name = "UserNumber3HeaderLabel";
			this.UserNumber3HeaderLabel.Style = "";
			this.UserNumber3HeaderLabel.Text = "User Number 3:";
			this.UserNumber3HeaderLabel.Top = 0.6255F;
			this.UserNumber3HeaderLabel.Width = 1.438F;
			// 
			// UserNumber3TextBox
			// 
			this.UserNumber3TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserNumber3TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber3TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserNumber3TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber3TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserNumber3TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber3TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserNumber3TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber3TextBox.ClassName = "Detail";
			this.UserNumber3TextBox.DataField = "UserNumber3";
			this.UserNumber3TextBox.Height = 0.1875F;
			this.UserNumber3TextBox.Left = 1.75F;
			this.UserNumber3TextBox.Name = "UserNumber3TextBox";
			this.UserNumber3TextBox.Style = "";
			this.UserNumber3TextBox.Text = "User Number 3";
			this.UserNumber3TextBox.Top = 0.6255F;
			this.UserNumber3TextBox.Width = 4.8125F;
			// 
			// UserNumber4HeaderLabel
			// 
			this.UserNumber4HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UserNumber4HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber4HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UserNumber4HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber4HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UserNumber4HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber4HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UserNumber4HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber4HeaderLabel.ClassName = "Heading1";
			this.UserNumber4HeaderLabel.Height = 0.188F;
			this.UserNumber4HeaderLabel.HyperLink = "";
			this.UserNumber4HeaderLabel.Left = 0.1875F;
			this.UserNumber4HeaderLabel.Name = "UserNumber4HeaderLabel";
			this.UserNumber4HeaderLabel.Style = "";
			this.UserNumber4HeaderLabel.Text = "User Number 4:";
			this.UserNumber4HeaderLabel.Top = 0.876F;
			this.UserNumber4HeaderLabel.Width = 1.438F;
			// 
			// UserNumber4TextBoxTextBox
			// 
			this.UserNumber4TextBoxTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserNumber4TextBoxTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber4TextBoxTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserNumber4TextBoxTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber4TextBoxTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserNumber4TextBoxTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber4TextBoxTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserNumber4TextBoxTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber4TextBoxTextBox.ClassName = "Detail";
			this.UserNumber4TextBoxTextBox.DataField = "UserNumber4";
			this.UserNumber4TextBoxTextBox.Height = 0.1875F;
			this.UserNumber4TextBoxTextBox.Left = 1.75F;
			this.UserNumber4TextBoxTextBox.Name = "UserNumber4TextBoxTextBox";
			this.UserNumber4TextBoxTextBox.Style = "";
			this.UserNumber4TextBoxTextBox.Text = "User Number 4";
			this.UserNumber4TextBoxTextBox.Top = 0.876F;
			this.UserNumber4TextBoxTextBox.Width = 4.8125F;
			// 
			// UserNumber5HeaderLabel
			// 
			this.UserNumber5HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UserNumber5HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber5HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UserNumber5HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber5HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UserNumber5HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber5HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UserNumber5HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber5HeaderLabel.ClassName = "Heading1";
			this.UserNumber5HeaderLabel.Height = 0.188F;
			this.UserNumber5HeaderLabel.HyperLink = "";
			this.UserNumber5HeaderLabel.Left = 0.1875F;
			this.UserNumber5HeaderLabel.Name = "UserNumber5HeaderLabel";
			this.UserNumber5HeaderLabel.Style = "";
			this.UserNumber5HeaderLabel.Text = "User Number 5:";
			this.UserNumber5HeaderLabel.Top = 1.1265F;
			this.UserNumber5HeaderLabel.Width = 1.438F;
			// 
			// UserNumber5TextBox
			// 
			this.UserNumber5TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserNumber5TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber5TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserNumber5TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber5TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserNumber5TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber5TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserNumber5TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNumber5TextBox.ClassName = "Detail";
			this.UserNumber5TextBox.DataField = "UserNumber5";
			this.UserNumber5TextBox.Height = 0.1875F;
			this.UserNumber5TextBox.Left = 1.75F;
			this.UserNumber5TextBox.Name = "UserNumber5TextBox";
			this.UserNumber5TextBox.Style = "";
			this.UserNumber5TextBox.Text = "User Number 5";
			this.UserNumber5TextBox.Top = 1.1265F;
			this.UserNumber5TextBox.Width = 4.8125F;
			// 
			// UserText1HeaderLabel
			// 
			this.UserText1HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UserText1HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText1HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UserText1HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText1HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UserText1HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText1HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UserText1HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText1HeaderLabel.ClassName = "Heading1";
			this.UserText1HeaderLabel.Height = 0.188F;
			this.UserText1HeaderLabel.HyperLink = "";
			this.UserText1HeaderLabel.Left = 0.1875F;
			this.UserText1HeaderLabel.Name = "UserText1HeaderLabel";
			this.UserText1HeaderLabel.Style = "";
			this.UserText1HeaderLabel.Text = "User Text 1:";
			this.UserText1HeaderLabel.Top = 1.5625F;
			this.UserText1HeaderLabel.Width = 1.438F;
			// 
			// UserText1TextBox
			// 
			this.UserText1TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserText1TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText1TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserText1TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText1TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserText1TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText1TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserText1TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText1TextBox.ClassName = "Detail";
			this.UserText1TextBox.DataField = "UserText1";
			this.UserText1TextBox.Height = 0.1875F;
			this.UserText1TextBox.Left = 1.75F;
			this.UserText1TextBox.Name = "UserText1TextBox";
			this.UserText1TextBox.Style = "";
			this.UserText1TextBox.Text = "User Text 1";
			this.UserText1TextBox.Top = 1.5625F;
			this.UserText1TextBox.Width = 4.8125F;
			// 
			// UserText2HeaderLabel
			// 
			this.UserText2HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UserText2HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText2HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UserText2HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText2HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UserText2HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText2HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UserText2HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText2HeaderLabel.ClassName = "Heading1";
			this.UserText2HeaderLabel.Height = 0.188F;
			this.UserText2HeaderLabel.HyperLink = "";
			this.UserText2HeaderLabel.Left = 0.1875F;
			this.UserText2HeaderLabel.Name = "UserText2HeaderLabel";
			this.UserText2HeaderLabel.Style = "";
			this.UserText2HeaderLabel.Text = "User Text 2:";
			this.UserText2HeaderLabel.Top = 1.8125F;
			this.UserText2HeaderLabel.Width = 1.438F;
			// 
			// UserText3HeaderLabel
			// 
			this.UserText3HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UserText3HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText3HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UserText3HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText3HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UserText3HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText3HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UserText3HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText3HeaderLabel.ClassName = "Heading1";
			this.UserText3HeaderLabel.Height = 0.188F;
			this.UserText3HeaderLabel.HyperLink = "";
			this.UserText3HeaderLabel.Left = 0.1875F;
			this.UserText3HeaderLabel.Name = "UserText3HeaderLabel";
			this.UserText3HeaderLabel.Style = "";
			this.UserText3HeaderLabel.Text = "User Text 3:";
			this.UserText3HeaderLabel.Top = 2.0625F;
			this.UserText3HeaderLabel.Width = 1.438F;
			// 
			// UserText4HeaderLabel
			// 
			this.UserText4HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UserText4HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText4HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UserText4HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText4HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UserText4HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText4HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UserText4HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText4HeaderLabel.ClassName = "Heading1";
			this.UserText4HeaderLabel.Height = 0.188F;
			this.UserText4HeaderLabel.HyperLink = "";
			this.UserText4HeaderLabel.Left = 0.1875F;
			this.UserText4HeaderLabel.Name = "UserText4HeaderLabel";
			this.UserText4HeaderLabel.Style = "";
			this.UserText4HeaderLabel.Text = "User Text 4:";
			this.UserText4HeaderLabel.Top = 2.3125F;
			this.UserText4HeaderLabel.Width = 1.438F;
			// 
			// UserText5HeaderLabel
			// 
			this.UserText5HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UserText5HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText5HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UserText5HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText5HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UserText5HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText5HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UserText5HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText5HeaderLabel.ClassName = "Heading1";
			this.UserText5HeaderLabel.Height = 0.188F;
			this.UserText5HeaderLabel.HyperLink = "";
			this.UserText5HeaderLabel.Left = 0.1875F;
			this.UserText5HeaderLabel.Name = "UserText5HeaderLabel";
			this.UserText5HeaderLabel.Style = "";
			this.UserText5HeaderLabel.Text = "User Text 5:";
			this.UserText5HeaderLabel.Top = 2.5625F;
			this.UserText5HeaderLabel.Width = 1.438F;
			// 
			// UserText2TextBox
			// 
			this.UserText2TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserText2TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText2TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserText2TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText2TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserText2TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText2TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserText2TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText2TextBox.ClassName = "Detail";
			this.UserText2TextBox.DataField = "UserText2";
			this.UserText2TextBox.Height = 0.1875F;
			this.UserText2TextBox.Left = 1.75F;
			this.UserText2TextBox.Name = "UserText2TextBox";
			this.UserText2TextBox.Style = "";
			this.UserText2TextBox.Text = "User Text 2";
			this.UserText2TextBox.Top = 1.8125F;
			this.UserText2TextBox.Width = 4.8125F;
			// 
			// UserText3TextBox
			// 
			this.UserText3TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserText3TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText3TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserText3TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText3TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserText3TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText3TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserText3TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText3TextBox.ClassName = "Detail";
			this.UserText3TextBox.DataField = "UserText3";
			this.UserText3TextBox.Height = 0.1875F;
			this.UserText3TextBox.Left = 1.75F;
			this.UserText3TextBox.Name = "UserText3TextBox";
			this.UserText3TextBox.Style = "";
			this.UserText3TextBox.Text = "User Text 3";
			this.UserText3TextBox.Top = 2.0625F;
			this.UserText3TextBox.Width = 4.8125F;
			// 
			// UserText4TextBox
			// 
			this.UserText4TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserText4TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText4TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserText4TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText4TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserText4TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText4TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserText4TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText4TextBox.ClassName = "Detail";
			this.UserText4TextBox.DataField = "UserText4";
			this.UserText4TextBox.Height = 0.1875F;
			this.UserText4TextBox.Left = 1.75F;
			this.UserText4TextBox.Name = "UserText4TextBox";
			this.UserText4TextBox.Style = "";
			this.UserText4TextBox.Text = "User Text 4";
			this.UserText4TextBox.Top = 2.3125F;
			this.UserText4TextBox.Width = 4.8125F;
			// 
			// UserText5TextBox
			// 
			this.UserText5TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserText5TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText5TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserText5TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText5TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserText5TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText5TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserText5TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserText5TextBox.ClassName = "Detail";
			this.UserText5TextBox.DataField = "UserText5";
			this.UserText5TextBox.Height = 0.1875F;
			this.UserText5TextBox.Left = 1.75F;
			this.UserText5TextBox.Name = "UserText5TextBox";
			this.UserText5TextBox.Style = "";
			this.UserText5TextBox.Text = "User Text 5";
			this.UserText5TextBox.Top = 2.5625F;
			this.UserText5TextBox.Width = 4.8125F;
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
			this.line2.Left = 0.75F;
			this.line2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
			this.line2.LineWeight = 1F;
			this.line2.Name = "line2";
			this.line2.Top = 2.875F;
			this.line2.Width = 5.1875F;
			this.line2.X1 = 0.75F;
			this.line2.X2 = 5.9375F;
			this.line2.Y1 = 2.875F;
			this.line2.Y2 = 2.875F;
			// 
			// UserDate1HeaderLabel
			// 
			this.UserDate1HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UserDate1HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate1HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UserDate1HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate1HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UserDate1HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate1HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UserDate1HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate1HeaderLabel.ClassName = "Heading1";
			this.UserDate1HeaderLabel.Height = 0.188F;
			this.UserDate1HeaderLabel.HyperLink = "";
			this.UserDate1HeaderLabel.Left = 0.1875F;
			this.UserDate1HeaderLabel.Name = "UserDate1HeaderLabel";
			this.UserDate1HeaderLabel.Style = "";
			this.UserDate1HeaderLabel.Text = "User Date 1:";
			this.UserDate1HeaderLabel.Top = 3F;
			this.UserDate1HeaderLabel.Width = 1.438F;
			// 
			// UserDate1TextBox
			// 
			this.UserDate1TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserDate1TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate1TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserDate1TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate1TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserDate1TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate1TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserDate1TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate1TextBox.ClassName = "Detail";
			this.UserDate1TextBox.DataField = "UserDate1";
			this.UserDate1TextBox.Height = 0.1875F;
			this.UserDate1TextBox.Left = 1.75F;
			this.UserDate1TextBox.Name = "UserDate1TextBox";
			this.UserDate1TextBox.OutputFormat = resources.GetString("UserDate1TextBox.OutputFormat");
			this.UserDate1TextBox.Style = "";
			this.UserDate1TextBox.Text = "User Date 1";
			this.UserDate1TextBox.Top = 3F;
			this.UserDate1TextBox.Width = 4.8125F;
			// 
			// UserDate2HeaderLabel
			// 
			this.UserDate2HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UserDate2HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate2HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UserDate2HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate2HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UserDate2HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate2HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UserDate2HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate2HeaderLabel.ClassName = "Heading1";
			this.UserDate2HeaderLabel.Height = 0.188F;
			this.UserDate2HeaderLabel.HyperLink = "";
			this.UserDate2HeaderLabel.Left = 0.1875F;
			this.UserDate2HeaderLabel.Name = "UserDate2HeaderLabel";
			this.UserDate2HeaderLabel.Style = "";
			this.UserDate2HeaderLabel.Text = "User Date 2:";
			this.UserDate2HeaderLabel.Top = 3.25F;
			this.UserDate2HeaderLabel.Width = 1.438F;
			// 
			// UserDate3HeaderLabel
			// 
			this.UserDate3HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UserDate3HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate3HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UserDate3HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate3HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UserDate3HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate3HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UserDate3HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate3HeaderLabel.ClassName = "Heading1";
			this.UserDate3HeaderLabel.Height = 0.188F;
			this.UserDate3HeaderLabel.HyperLink = "";
			this.UserDate3HeaderLabel.Left = 0.1875F;
			this.UserDate3HeaderLabel.Name = "UserDate3HeaderLabel";
			this.UserDate3HeaderLabel.Style = "";
			this.UserDate3HeaderLabel.Text = "User Date 3:";
			this.UserDate3HeaderLabel.Top = 3.5F;
			this.UserDate3HeaderLabel.Width = 1.438F;
			// 
			// UserDate4HeaderLabel
			// 
			this.UserDate4HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UserDate4HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate4HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UserDate4HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate4HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UserDate4HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate4HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UserDate4HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate4HeaderLabel.ClassName = "Heading1";
			this.UserDate4HeaderLabel.Height = 0.188F;
			this.UserDate4HeaderLabel.HyperLink = "";
			this.UserDate4HeaderLabel.Left = 0.1875F;
			this.UserDate4HeaderLabel.Name = "UserDate4HeaderLabel";
			this.UserDate4HeaderLabel.Style = "";
			this.UserDate4HeaderLabel.Text = "User Date 4:";
			this.UserDate4HeaderLabel.Top = 3.75F;
			this.UserDate4HeaderLabel.Width = 1.438F;
			// 
			// UserDate5HeaderLabel
			// 
			this.UserDate5HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UserDate5HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate5HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UserDate5HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate5HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UserDate5HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate5HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UserDate5HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate5HeaderLabel.ClassName = "Heading1";
			this.UserDate5HeaderLabel.Height = 0.188F;
			this.UserDate5HeaderLabel.HyperLink = "";
			this.UserDate5HeaderLabel.Left = 0.1875F;
			this.UserDate5HeaderLabel.Name = "UserDate5HeaderLabel";
			this.UserDate5HeaderLabel.Style = "";
			this.UserDate5HeaderLabel.Text = "User Date 5:";
			this.UserDate5HeaderLabel.Top = 4F;
			this.UserDate5HeaderLabel.Width = 1.438F;
			// 
			// UserDate2TextBox
			// 
			this.UserDate2TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserDate2TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate2TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserDate2TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate2TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserDate2TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate2TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserDate2TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate2TextBox.ClassName = "Detail";
			this.UserDate2TextBox.DataField = "UserDate2";
			this.UserDate2TextBox.Height = 0.1875F;
			this.UserDate2TextBox.Left = 1.75F;
			this.UserDate2TextBox.Name = "UserDate2TextBox";
			this.UserDate2TextBox.OutputFormat = resources.GetString("UserDate2TextBox.OutputFormat");
			this.UserDate2TextBox.Style = "";
			this.UserDate2TextBox.Text = "User Date 2";
			this.UserDate2TextBox.Top = 3.25F;
			this.UserDate2TextBox.Width = 4.8125F;
			// 
			// UserDate3TextBox
			// 
			this.UserDate3TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserDate3TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate3TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserDate3TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate3TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserDate3TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate3TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserDate3TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate3TextBox.ClassName = "Detail";
			this.UserDate3TextBox.DataField = "UserDate3";
			this.UserDate3TextBox.Height = 0.1875F;
			this.UserDate3TextBox.Left = 1.75F;
			this.UserDate3TextBox.Name = "UserDate3TextBox";
			this.UserDate3TextBox.OutputFormat = resources.GetString("UserDate3TextBox.OutputFormat");
			this.UserDate3TextBox.Style = "";
			this.UserDate3TextBox.Text = "User Date 3";
			this.UserDate3TextBox.Top = 3.5F;
			this.UserDate3TextBox.Width = 4.8125F;
			// 
			// UserDate4TextBox
			// 
			this.UserDate4TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserDate4TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate4TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserDate4TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate4TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserDate4TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate4TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserDate4TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate4TextBox.ClassName = "Detail";
			this.UserDate4TextBox.DataField = "UserDate4";
			this.UserDate4TextBox.Height = 0.1875F;
			this.UserDate4TextBox.Left = 1.75F;
			this.UserDate4TextBox.Name = "UserDate4TextBox";
			this.UserDate4TextBox.OutputFormat = resources.GetString("UserDate4TextBox.OutputFormat");
			this.UserDate4TextBox.Style = "";
			this.UserDate4TextBox.Text = "User Date 4";
			this.UserDate4TextBox.Top = 3.75F;
			this.UserDate4TextBox.Width = 4.8125F;
			// 
			// UserDate5TextBox
			// 
			this.UserDate5TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserDate5TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate5TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserDate5TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate5TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserDate5TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate5TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserDate5TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserDate5TextBox.ClassName = "Detail";
			this.UserDate5TextBox.DataField = "UserDate5";
			this.UserDate5TextBox.Height = 0.1875F;
			this.UserDate5TextBox.Left = 1.75F;
			this.UserDate5TextBox.Name = "UserDate5TextBox";
			this.UserDate5TextBox.OutputFormat = resources.GetString("UserDate5TextBox.OutputFormat");
			this.UserDate5TextBox.Style = "";
			this.UserDate5TextBox.Text = "User Date 5";
			this.UserDate5TextBox.Top = 4F;
			this.UserDate5TextBox.Width = 4.8125F;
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
			this.line3.Left = 0.75F;
			this.line3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
			this.line3.LineWeight = 1F;
			this.line3.Name = "line3";
			this.line3.Top = 4.3125F;
			this.line3.Width = 5.1875F;
			this.line3.X1 = 0.75F;
			this.line3.X2 = 5.9375F;
			this.line3.Y1 = 4.3125F;
			this.line3.Y2 = 4.3125F;
			// 
			// UserPick1HeaderLabel
			// 
			this.UserPick1HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UserPick1HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick1HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UserPick1HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick1HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UserPick1HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick1HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UserPick1HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick1HeaderLabel.ClassName = "Heading1";
			this.UserPick1HeaderLabel.Height = 0.188F;
			this.UserPick1HeaderLabel.HyperLink = "";
			this.UserPick1HeaderLabel.Left = 0.1875F;
			this.UserPick1HeaderLabel.Name = "UserPick1HeaderLabel";
			this.UserPick1HeaderLabel.Style = "";
			this.UserPick1HeaderLabel.Text = "User Pick 1:";
			this.UserPick1HeaderLabel.Top = 4.4375F;
			this.UserPick1HeaderLabel.Width = 1.438F;
			// 
			// UserPick1TextBox
			// 
			this.UserPick1TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserPick1TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick1TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserPick1TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick1TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserPick1TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick1TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserPick1TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick1TextBox.ClassName = "Detail";
			this.UserPick1TextBox.DataField = "UserPick1";
			this.UserPick1TextBox.Height = 0.1875F;
			this.UserPick1TextBox.Left = 1.75F;
			this.UserPick1TextBox.Name = "UserPick1TextBox";
			this.UserPick1TextBox.Style = "";
			this.UserPick1TextBox.Text = "User Pick 1";
			this.UserPick1TextBox.Top = 4.4375F;
			this.UserPick1TextBox.Width = 4.8125F;
			// 
			// UserPick2HeaderLabel
			// 
			this.UserPick2HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UserPick2HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick2HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UserPick2HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick2HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UserPick2HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick2HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UserPick2HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick2HeaderLabel.ClassName = "Heading1";
			this.UserPick2HeaderLabel.Height = 0.188F;
			this.UserPick2HeaderLabel.HyperLink = "";
			this.UserPick2HeaderLabel.Left = 0.1875F;
			this.UserPick2HeaderLabel.Name = "UserPick2HeaderLabel";
			this.UserPick2HeaderLabel.Style = "";
			this.UserPick2HeaderLabel.Text = "User Pick 2:";
			this.UserPick2HeaderLabel.Top = 4.688F;
			this.UserPick2HeaderLabel.Width = 1.438F;
			// 
			// UserPick3HeaderLabel
			// 
			this.UserPick3HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UserPick3HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick3HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UserPick3HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick3HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UserPick3HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick3HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UserPick3HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick3HeaderLabel.ClassName = "Heading1";
			this.UserPick3HeaderLabel.Height = 0.188F;
			this.UserPick3HeaderLabel.HyperLink = "";
			this.UserPick3HeaderLabel.Left = 0.1875F;
			this.UserPick3HeaderLabel.Name = "UserPick3HeaderLabel";
			this.UserPick3HeaderLabel.Style = "";
			this.UserPick3HeaderLabel.Text = "User Pick 3:";
			this.UserPick3HeaderLabel.Top = 4.9385F;
			this.UserPick3HeaderLabel.Width = 1.438F;
			// 
			// UserPick4HeaderLabel
			// 
			this.UserPick4HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UserPick4HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick4HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UserPick4HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick4HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UserPick4HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick4HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UserPick4HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick4HeaderLabel.ClassName = "Heading1";
			this.UserPick4HeaderLabel.Height = 0.188F;
			this.UserPick4HeaderLabel.HyperLink = "";
			this.UserPick4HeaderLabel.Left = 0.1875F;
			this.UserPick4HeaderLabel.Name = "UserPick4HeaderLabel";
			this.UserPick4HeaderLabel.Style = "";
			this.UserPick4HeaderLabel.Text = "User Pick 4:";
			this.UserPick4HeaderLabel.Top = 5.189001F;
			this.UserPick4HeaderLabel.Width = 1.438F;
			// 
			// UserPick5HeaderLabel
			// 
			this.UserPick5HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UserPick5HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick5HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UserPick5HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick5HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UserPick5HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick5HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UserPick5HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick5HeaderLabel.ClassName = "Heading1";
			this.UserPick5HeaderLabel.Height = 0.188F;
			this.UserPick5HeaderLabel.HyperLink = "";
			this.UserPick5HeaderLabel.Left = 0.1875F;
			this.UserPick5HeaderLabel.Name = "UserPick5HeaderLabel";
			this.UserPick5HeaderLabel.Style = "";
			this.UserPick5HeaderLabel.Text = "User Pick 5:";
			this.UserPick5HeaderLabel.Top = 5.439501F;
			this.UserPick5HeaderLabel.Width = 1.438F;
			// 
			// UserPick2TextBox
			// 
			this.UserPick2TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserPick2TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick2TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserPick2TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick2TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserPick2TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick2TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserPick2TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick2TextBox.ClassName = "Detail";
			this.UserPick2TextBox.DataField = "UserPick2";
			this.UserPick2TextBox.Height = 0.1875F;
			this.UserPick2TextBox.Left = 1.75F;
			this.UserPick2TextBox.Name = "UserPick2TextBox";
			this.UserPick2TextBox.Style = "";
			this.UserPick2TextBox.Text = "User Pick 2";
			this.UserPick2TextBox.Top = 4.6875F;
			this.UserPick2TextBox.Width = 4.8125F;
			// 
			// UserPick3TextBox
			// 
			this.UserPick3TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserPick3TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick3TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserPick3TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick3TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserPick3TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick3TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserPick3TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick3TextBox.ClassName = "Detail";
			this.UserPick3TextBox.DataField = "UserPick3";
			this.UserPick3TextBox.Height = 0.1875F;
			this.UserPick3TextBox.Left = 1.75F;
			this.UserPick3TextBox.Name = "UserPick3TextBox";
			this.UserPick3TextBox.Style = "";
			this.UserPick3TextBox.Text = "User Pick 3";
			this.UserPick3TextBox.Top = 4.9375F;
			this.UserPick3TextBox.Width = 4.8125F;
			// 
			// UserPick4TextBox
			// 
			this.UserPick4TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserPick4TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick4TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserPick4TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick4TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserPick4TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick4TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserPick4TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick4TextBox.ClassName = "Detail";
			this.UserPick4TextBox.DataField = "UserPick4";
			this.UserPick4TextBox.Height = 0.1875F;
			this.UserPick4TextBox.Left = 1.75F;
			this.UserPick4TextBox.Name = "UserPick4TextBox";
			this.UserPick4TextBox.Style = "";
			this.UserPick4TextBox.Text = "User Pick 4";
			this.UserPick4TextBox.Top = 5.1875F;
			this.UserPick4TextBox.Width = 4.8125F;
			// 
			// UserPick5TextBox
			// 
			this.UserPick5TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserPick5TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick5TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserPick5TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick5TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserPick5TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick5TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserPick5TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserPick5TextBox.ClassName = "Detail";
			this.UserPick5TextBox.DataField = "UserPick5";
			this.UserPick5TextBox.Height = 0.1875F;
			this.UserPick5TextBox.Left = 1.75F;
			this.UserPick5TextBox.Name = "UserPick5TextBox";
			this.UserPick5TextBox.Style = "";
			this.UserPick5TextBox.Text = "User Pick 5";
			this.UserPick5TextBox.Top = 5.4375F;
			this.UserPick5TextBox.Width = 4.8125F;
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
			this.line4.Left = 0.75F;
			this.line4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
			this.line4.LineWeight = 1F;
			this.line4.Name = "line4";
			this.line4.Top = 5.75F;
			this.line4.Width = 5.1875F;
			this.line4.X1 = 0.75F;
			this.line4.X2 = 5.9375F;
			this.line4.Y1 = 5.75F;
			this.line4.Y2 = 5.75F;
			// 
			// UseCheck1HeaderLabel
			// 
			this.UseCheck1HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UseCheck1HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck1HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UseCheck1HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck1HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UseCheck1HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck1HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UseCheck1HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck1HeaderLabel.ClassName = "Heading1";
			this.UseCheck1HeaderLabel.Height = 0.188F;
			this.UseCheck1HeaderLabel.HyperLink = "";
			this.UseCheck1HeaderLabel.Left = 0.1875F;
			this.UseCheck1HeaderLabel.Name = "UseCheck1HeaderLabel";
			this.UseCheck1HeaderLabel.Style = "";
			this.UseCheck1HeaderLabel.Text = "User Check 1:";
			this.UseCheck1HeaderLabel.Top = 5.875F;
			this.UseCheck1HeaderLabel.Width = 1.438F;
			// 
			// UseCheck1TextBox
			// 
			this.UseCheck1TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UseCheck1TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck1TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UseCheck1TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck1TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UseCheck1TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck1TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UseCheck1TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck1TextBox.ClassName = "Detail";
			this.UseCheck1TextBox.DataField = "UserCheck1";
			this.UseCheck1TextBox.Height = 0.1875F;
			this.UseCheck1TextBox.Left = 1.75F;
			this.UseCheck1TextBox.Name = "UseCheck1TextBox";
			this.UseCheck1TextBox.Style = "";
			this.UseCheck1TextBox.Text = "User Check 1";
			this.UseCheck1TextBox.Top = 5.875F;
			this.UseCheck1TextBox.Width = 4.8125F;
			// 
			// UseCheck2HeaderLabel
			// 
			this.UseCheck2HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UseCheck2HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck2HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UseCheck2HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck2HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UseCheck2HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck2HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UseCheck2HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck2HeaderLabel.ClassName = "Heading1";
			this.UseCheck2HeaderLabel.Height = 0.188F;
			this.UseCheck2HeaderLabel.HyperLink = "";
			this.UseCheck2HeaderLabel.Left = 0.1875F;
			this.UseCheck2HeaderLabel.Name = "UseCheck2HeaderLabel";
			this.UseCheck2HeaderLabel.Style = "";
			this.UseCheck2HeaderLabel.Text = "User Check 2:";
			this.UseCheck2HeaderLabel.Top = 6.1255F;
			this.UseCheck2HeaderLabel.Width = 1.438F;
			// 
			// UseCheck3HeaderLabel
			// 
			this.UseCheck3HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UseCheck3HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck3HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UseCheck3HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck3HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UseCheck3HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck3HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UseCheck3HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck3HeaderLabel.ClassName = "Heading1";
			this.UseCheck3HeaderLabel.Height = 0.188F;
			this.UseCheck3HeaderLabel.HyperLink = "";
			this.UseCheck3HeaderLabel.Left = 0.1875F;
			this.UseCheck3HeaderLabel.Name = "UseCheck3HeaderLabel";
			this.UseCheck3HeaderLabel.Style = "";
			this.UseCheck3HeaderLabel.Text = "User Check 3:";
			this.UseCheck3HeaderLabel.Top = 6.376F;
			this.UseCheck3HeaderLabel.Width = 1.438F;
			// 
			// UseCheck4HeaderLabel
			// 
			this.UseCheck4HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UseCheck4HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck4HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UseCheck4HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck4HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UseCheck4HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck4HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UseCheck4HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck4HeaderLabel.ClassName = "Heading1";
			this.UseCheck4HeaderLabel.Height = 0.188F;
			this.UseCheck4HeaderLabel.HyperLink = "";
			this.UseCheck4HeaderLabel.Left = 0.1875F;
			this.UseCheck4HeaderLabel.Name = "UseCheck4HeaderLabel";
			this.UseCheck4HeaderLabel.Style = "";
			this.UseCheck4HeaderLabel.Text = "User Check 4:";
			this.UseCheck4HeaderLabel.Top = 6.626501F;
			this.UseCheck4HeaderLabel.Width = 1.438F;
			// 
			// UseCheck5HeaderLabel
			// 
			this.UseCheck5HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UseCheck5HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck5HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UseCheck5HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck5HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UseCheck5HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck5HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UseCheck5HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck5HeaderLabel.ClassName = "Heading1";
			this.UseCheck5HeaderLabel.Height = 0.188F;
			this.UseCheck5HeaderLabel.HyperLink = "";
			this.UseCheck5HeaderLabel.Left = 0.1875F;
			this.UseCheck5HeaderLabel.Name = "UseCheck5HeaderLabel";
			this.UseCheck5HeaderLabel.Style = "";
			this.UseCheck5HeaderLabel.Text = "User Check 5:";
			this.UseCheck5HeaderLabel.Top = 6.877001F;
			this.UseCheck5HeaderLabel.Width = 1.438F;
			// 
			// UseCheck2TextBox
			// 
			this.UseCheck2TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UseCheck2TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck2TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UseCheck2TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck2TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UseCheck2TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck2TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UseCheck2TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck2TextBox.ClassName = "Detail";
			this.UseCheck2TextBox.DataField = "UserCheck2";
			this.UseCheck2TextBox.Height = 0.1875F;
			this.UseCheck2TextBox.Left = 1.75F;
			this.UseCheck2TextBox.Name = "UseCheck2TextBox";
			this.UseCheck2TextBox.Style = "";
			this.UseCheck2TextBox.Text = "User Check 2";
			this.UseCheck2TextBox.Top = 6.125F;
			this.UseCheck2TextBox.Width = 4.8125F;
			// 
			// UseCheck3TextBox
			// 
			this.UseCheck3TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UseCheck3TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck3TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UseCheck3TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck3TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UseCheck3TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck3TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UseCheck3TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck3TextBox.ClassName = "Detail";
			this.UseCheck3TextBox.DataField = "UserCheck3";
			this.UseCheck3TextBox.Height = 0.1875F;
			this.UseCheck3TextBox.Left = 1.75F;
			this.UseCheck3TextBox.Name = "UseCheck3TextBox";
			this.UseCheck3TextBox.Style = "";
			this.UseCheck3TextBox.Text = "User Check 3";
			this.UseCheck3TextBox.Top = 6.375F;
			this.UseCheck3TextBox.Width = 4.8125F;
			// 
			// UseCheck4TextBox
			// 
			this.UseCheck4TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UseCheck4TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck4TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UseCheck4TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck4TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UseCheck4TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck4TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UseCheck4TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck4TextBox.ClassName = "Detail";
			this.UseCheck4TextBox.DataField = "UserCheck4";
			this.UseCheck4TextBox.Height = 0.1875F;
			this.UseCheck4TextBox.Left = 1.75F;
			this.UseCheck4TextBox.Name = "UseCheck4TextBox";
			this.UseCheck4TextBox.Style = "";
			this.UseCheck4TextBox.Text = "User Check 4";
			this.UseCheck4TextBox.Top = 6.625F;
			this.UseCheck4TextBox.Width = 4.8125F;
			// 
			// UseCheck5TextBox
			// 
			this.UseCheck5TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UseCheck5TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck5TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UseCheck5TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck5TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UseCheck5TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck5TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UseCheck5TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseCheck5TextBox.ClassName = "Detail";
			this.UseCheck5TextBox.DataField = "UserCheck5";
			this.UseCheck5TextBox.Height = 0.1875F;
			this.UseCheck5TextBox.Left = 1.75F;
			this.UseCheck5TextBox.Name = "UseCheck5TextBox";
			this.UseCheck5TextBox.Style = "";
			this.UseCheck5TextBox.Text = "User Check 5";
			this.UseCheck5TextBox.Top = 6.875F;
			this.UseCheck5TextBox.Width = 4.8125F;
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
			this.line5.Left = 0.75F;
			this.line5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
			this.line5.LineWeight = 1F;
			this.line5.Name = "line5";
			this.line5.Top = 7.1875F;
			this.line5.Width = 5.1875F;
			this.line5.X1 = 0.75F;
			this.line5.X2 = 5.9375F;
			this.line5.Y1 = 7.1875F;
			this.line5.Y2 = 7.1875F;
			// 
			// UseNotes1HeaderLabel
			// 
			this.UseNotes1HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UseNotes1HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseNotes1HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UseNotes1HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseNotes1HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UseNotes1HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseNotes1HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UseNotes1HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseNotes1HeaderLabel.ClassName = "Heading1";
			this.UseNotes1HeaderLabel.Height = 0.188F;
			this.UseNotes1HeaderLabel.HyperLink = "";
			this.UseNotes1HeaderLabel.Left = 0.1875F;
			this.UseNotes1HeaderLabel.Name = "UseNotes1HeaderLabel";
			this.UseNotes1HeaderLabel.Style = "";
			this.UseNotes1HeaderLabel.Text = "User Notes 1:";
			this.UseNotes1HeaderLabel.Top = 7.3125F;
			this.UseNotes1HeaderLabel.Width = 1.438F;
			// 
			// UseNotes2HeaderLabel
			// 
			this.UseNotes2HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UseNotes2HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseNotes2HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UseNotes2HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseNotes2HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UseNotes2HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseNotes2HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UseNotes2HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseNotes2HeaderLabel.ClassName = "Heading1";
			this.UseNotes2HeaderLabel.Height = 0.188F;
			this.UseNotes2HeaderLabel.HyperLink = "";
			this.UseNotes2HeaderLabel.Left = 0.1875F;
			this.UseNotes2HeaderLabel.Name = "UseNotes2HeaderLabel";
			this.UseNotes2HeaderLabel.Style = "";
			this.UseNotes2HeaderLabel.Text = "User Notes 2:";
			this.UseNotes2HeaderLabel.Top = 8.3125F;
			this.UseNotes2HeaderLabel.Width = 1.438F;
			// 
			// UseNotes3HeaderLabel
			// 
			this.UseNotes3HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UseNotes3HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseNotes3HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UseNotes3HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseNotes3HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UseNotes3HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseNotes3HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UseNotes3HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseNotes3HeaderLabel.ClassName = "Heading1";
			this.UseNotes3HeaderLabel.Height = 0.188F;
			this.UseNotes3HeaderLabel.HyperLink = "";
			this.UseNotes3HeaderLabel.Left = 0.1875F;
			this.UseNotes3HeaderLabel.Name = "UseNotes3HeaderLabel";
			this.UseNotes3HeaderLabel.Style = "";
			this.UseNotes3HeaderLabel.Text = "User Notes 3:";
			this.UseNotes3HeaderLabel.Top = 9.3125F;
			this.UseNotes3HeaderLabel.Width = 1.438F;
			// 
			// UseNotes4HeaderLabel
			// 
			this.UseNotes4HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UseNotes4HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseNotes4HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UseNotes4HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseNotes4HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UseNotes4HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseNotes4HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UseNotes4HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseNotes4HeaderLabel.ClassName = "Heading1";
			this.UseNotes4HeaderLabel.Height = 0.188F;
			this.UseNotes4HeaderLabel.HyperLink = "";
			this.UseNotes4HeaderLabel.Left = 0.1875F;
			this.UseNotes4HeaderLabel.Name = "UseNotes4HeaderLabel";
			this.UseNotes4HeaderLabel.Style = "";
			this.UseNotes4HeaderLabel.Text = "User Notes 4:";
			this.UseNotes4HeaderLabel.Top = 10.3125F;
			this.UseNotes4HeaderLabel.Width = 1.438F;
			// 
			// UseNotes5HeaderLabel
			// 
			this.UseNotes5HeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.UseNotes5HeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseNotes5HeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.UseNotes5HeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseNotes5HeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.UseNotes5HeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseNotes5HeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.UseNotes5HeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UseNotes5HeaderLabel.ClassName = "Heading1";
			this.UseNotes5HeaderLabel.Height = 0.188F;
			this.UseNotes5HeaderLabel.HyperLink = "";
			this.UseNotes5HeaderLabel.Left = 0.1875F;
			this.UseNotes5HeaderLabel.Name = "UseNotes5HeaderLabel";
			this.UseNotes5HeaderLabel.Style = "";
			this.UseNotes5HeaderLabel.Text = "User Notes 5:";
			this.UseNotes5HeaderLabel.Top = 11.3125F;
			this.UseNotes5HeaderLabel.Width = 1.438F;
			// 
			// UserNotes2TextBox
			// 
			this.UserNotes2TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserNotes2TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNotes2TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserNotes2TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNotes2TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserNotes2TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNotes2TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserNotes2TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNotes2TextBox.ClassName = "Detail";
			this.UserNotes2TextBox.DataField = "UserNotes2";
			this.UserNotes2TextBox.Height = 0.9375F;
			this.UserNotes2TextBox.Left = 1.75F;
			this.UserNotes2TextBox.Name = "UserNotes2TextBox";
			this.UserNotes2TextBox.Style = "";
			this.UserNotes2TextBox.Text = "User Notes 2";
			this.UserNotes2TextBox.Top = 8.3125F;
			this.UserNotes2TextBox.Width = 4.75F;
			// 
			// UserNotes3TextBox
			// 
			this.UserNotes3TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserNotes3TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNotes3TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserNotes3TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNotes3TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserNotes3TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNotes3TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserNotes3TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNotes3TextBox.ClassName = "Detail";
			this.UserNotes3TextBox.DataField = "UserNotes3";
			this.UserNotes3TextBox.Height = 0.9375F;
			this.UserNotes3TextBox.Left = 1.75F;
			this.UserNotes3TextBox.Name = "UserNotes3TextBox";
			this.UserNotes3TextBox.Style = "";
			this.UserNotes3TextBox.Text = "User Notes 3";
			this.UserNotes3TextBox.Top = 9.3125F;
			this.UserNotes3TextBox.Width = 4.75F;
			// 
			// UserNotes4TextBox
			// 
			this.UserNotes4TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserNotes4TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNotes4TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserNotes4TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNotes4TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserNotes4TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNotes4TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserNotes4TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNotes4TextBox.ClassName = "Detail";
			this.UserNotes4TextBox.DataField = "UserNotes4";
			this.UserNotes4TextBox.Height = 0.9375F;
			this.UserNotes4TextBox.Left = 1.75F;
			this.UserNotes4TextBox.Name = "UserNotes4TextBox";
			this.UserNotes4TextBox.Style = "";
			this.UserNotes4TextBox.Text = "User Notes 4";
			this.UserNotes4TextBox.Top = 10.3125F;
			this.UserNotes4TextBox.Width = 4.75F;
			// 
			// UserNotes5TextBox
			// 
			this.UserNotes5TextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.UserNotes5TextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNotes5TextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.UserNotes5TextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNotes5TextBox.Border.RightColor = System.Drawing.Color.Black;
			this.UserNotes5TextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNotes5TextBox.Border.TopColor = System.Drawing.Color.Black;
			this.UserNotes5TextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.UserNotes5TextBox.ClassName = "Detail";
			this.UserNotes5TextBox.DataField = "UserNotes5";
			this.UserNotes5TextBox.Height = 0.9375F;
			this.UserNotes5TextBox.Left = 1.75F;
			this.UserNotes5TextBox.Name = "UserNotes5TextBox";
			this.UserNotes5TextBox.Style = "";
			this.UserNotes5TextBox.Text = "User Notes 5";
			this.UserNotes5TextBox.Top = 11.3125F;
			this.UserNotes5TextBox.Width = 4.75F;
			// 
			// oleDBDataSource1
			// 
			fds.ConnectionString = "Provider=SQLOLEDB.1;data source=dbserver.example\\MSDE2000_6;initial catalog=LE;in" +
				"tegrated security=SSPI;";
			fds.SQL = resources.GetString("oleDBDataSource1.SQL");
			this.DataSource = fds;
			// 
			// CollectionItemUserFieldsReport
			// 
			this.PageSettings.PaperHeight = 11.69F;
			this.PageSettings.PaperWidth = 8.27F;
			this.PageSettings.Margins.Left = 0.85F;
			this.PageSettings.Margins.Right = 0.85F;
			this.PrintWidth = 6.5625F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-s" +
						"ize: 10pt; color: Black; ddo-char-set: 204; ", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-weight: bold; font-family: \"Verdana\"; font-size: 10pt; font-style: inherit; ddo-" +
						"char-set: 204; ", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: \"Verdana\"; font-style: inherit; font-weight: normal; font-size: 15pt; ddo" +
						"-char-set: 204; color: Black; ", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 10pt; font-family: \"Verdana\"; font-style: inherit; font-weight: normal; ddo" +
						"-char-set: 204; color: Black; ", "Heading3", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color:" +
						" Black; font-family: \"Verdana\"; ddo-char-set: 204; ", "Detail", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-size: 10pt; color: Black; font-family: \"" +
						"Verdana\"; font-weight: bold; ddo-char-set: 204; vertical-align: middle; ", "GroupHeader1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-size: 10pt; color: Black; font-family: \"" +
						"Verdana\"; ddo-char-set: 204; font-weight: bold; vertical-align: middle; ", "GroupFooter1", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.UserNumber1HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNumber1TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNotes1TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderReportTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderReportSummary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderReportDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderLibraryName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FooterApplicationPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FooterPageCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNumber2HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNumber2TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNumber3HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNumber3TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNumber4HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNumber4TextBoxTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNumber5HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNumber5TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserText1HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserText1TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserText2HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserText3HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserText4HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserText5HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserText2TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserText3TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserText4TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserText5TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserDate1HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserDate1TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserDate2HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserDate3HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserDate4HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserDate5HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserDate2TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserDate3TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserDate4TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserDate5TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserPick1HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserPick1TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserPick2HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserPick3HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserPick4HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserPick5HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserPick2TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserPick3TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserPick4TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserPick5TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UseCheck1HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UseCheck1TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UseCheck2HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UseCheck3HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UseCheck4HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UseCheck5HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UseCheck2TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UseCheck3TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UseCheck4TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UseCheck5TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UseNotes1HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UseNotes2HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UseNotes3HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UseNotes4HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UseNotes5HeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNotes2TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNotes3TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNotes4TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserNotes5TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		public CollectionItemUserFieldsReport() {
			InitializeComponent();
		}

		public void Open(Report report) {
			databaseFieldList = new DatabaseFieldList();
			Media media = new Media("ALL");
			this.databaseFieldList.FillByMediaType(media);
			// Report.Initialize receives this layout only after the field list is filled.
			Report.Initialize(this);
		}
		/// <summary>
		/// Appends a colon so the result matches the designer labels, for example a custom name
		/// Shelf becomes "Shelf:". The index from FindExactForSystemName is used without a range
		/// check.
		/// </summary>
		private string GetCustomFieldName(string systemName) {
			int index = databaseFieldList.FindExactForSystemName(systemName);
			return databaseFieldList[index].CustomName + ":";
		}
		private void AssignTextToLabel(Report report, string labelName, string text) {
			try {
				DataDynamics.ActiveReports.Label label = null;
				// Sections[1] is the detail band, because the sections were added as header,
				// detail and footer. Asking for the name of a text box makes the cast throw.
				label = (DataDynamics.ActiveReports.Label) report.ActiveReport.Sections[1].Controls[labelName];
				if (label != null) label.Text = text;
			} catch (Exception) {
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Edits the data source of the Report passed in, not this layout's DataSource.
		/// </summary>
		public void PrepareData(Report report, int IDOfObject) {
			DataDynamics.ActiveReports.DataSources.OleDBDataSource ods = report.DataSource;
			// Each call appends another clause to whatever SQL is already there. For an ID of 42
			// the query ends with a new line and "WHERE dbo.CollectionItem.ID = 42". The ID is an
			// int, so only digits and a minus sign can reach the SQL.
			ods.SQL = ods.SQL + Environment.NewLine + " WHERE  dbo.CollectionItem.ID = " + IDOfObject.ToString();
		}

	}

}
