/*
 * Lays out a printable report as a page header, a detail section of heading labels paired with
 * data-bound text boxes, and a page footer, all fed from an OLE DB source whose query text comes
 * from the resource file. A caller builds the report, calls PrepareData to narrow the query to one
 * item ID, and calls Open to replace the headings with the user's field names before
 * Report.Initialize receives this instance. Both methods work on the Report wrapper passed to
 * them, not on this instance's own sections.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace LE
{
	/// <summary>
	/// Report showing the valuation details of a collection item.
	/// </summary>
	public class CollectionItemValuationDetailsReport : DataDynamics.ActiveReports.ActiveReport3
	{
		//Field list that contains custom field names
		LE.DatabaseFieldList databaseFieldList;

		/// <summary>
		/// Holds every heading/value pair; Sections.Add places it second, which is the Sections[1]
		/// lookup in AssignTextToLabel.
		/// </summary>
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.Label PurchaseCurrencyHeaderLabel;
		private DataDynamics.ActiveReports.Label PurchaseDateHeaderLabel;
		private DataDynamics.ActiveReports.TextBox PurchaseDateTextBox;
		private DataDynamics.ActiveReports.TextBox PurchaseCurrencyTextBox;
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Label HeaderReportTitle;
		private DataDynamics.ActiveReports.Label HeaderReportSummary;
		private DataDynamics.ActiveReports.Label HeaderDate;
		private DataDynamics.ActiveReports.ReportInfo HeaderReportDate;
		private DataDynamics.ActiveReports.Label HeaderLibraryName;
		private DataDynamics.ActiveReports.Picture FooterApplicationPicture;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.ReportInfo FooterPageCount;
		private DataDynamics.ActiveReports.Label PurchaseCostHeaderLabel;
		private DataDynamics.ActiveReports.TextBox PurchaseCostTextBox;
		private DataDynamics.ActiveReports.Label CoverPriceCurrencyHeaderLabel;
		private DataDynamics.ActiveReports.TextBox CoverPriceCurrencyTextBox;
		private DataDynamics.ActiveReports.Label CoverPriceHeaderLabel;
		private DataDynamics.ActiveReports.TextBox CoverPriceTextBox;
		private DataDynamics.ActiveReports.Label PurchaseVendorHeaderLabel;
		private DataDynamics.ActiveReports.TextBox PurchaseVendorTextBox;
		private DataDynamics.ActiveReports.Label CurrentValueHeaderLabel;
		private DataDynamics.ActiveReports.TextBox CurrentValueTextBox;
		private DataDynamics.ActiveReports.Label AppraiserHeaderLabel;
		private DataDynamics.ActiveReports.TextBox AppraiserTextBox;
		private DataDynamics.ActiveReports.Label InsurerHeaderLabel;
		private DataDynamics.ActiveReports.TextBox InsurerTextBox;
		private DataDynamics.ActiveReports.Label IsForSaleHeaderLabel;
		private DataDynamics.ActiveReports.TextBox IsForSaleTextBox;
		private DataDynamics.ActiveReports.Label SaleDateHeaderLabel;
		private DataDynamics.ActiveReports.TextBox SaleDateTextBox;
		private DataDynamics.ActiveReports.Label SellingPriceHeaderLabel;
		private DataDynamics.ActiveReports.TextBox SellingPriceTextBox;
		private DataDynamics.ActiveReports.Label PurchaseHeaderLabel;
		private DataDynamics.ActiveReports.Label InsuranceHeaderLabel;
		private DataDynamics.ActiveReports.Label SaleHeaderLabel;
		private DataDynamics.ActiveReports.Label ConditionHeader2Label;
		private DataDynamics.ActiveReports.Label ConditionHeaderLabel;
		private DataDynamics.ActiveReports.TextBox ConditionTextBox;
		private DataDynamics.ActiveReports.Label CoverConditionHeaderLabel;
		private DataDynamics.ActiveReports.TextBox CoverConditionTextBox;
		private DataDynamics.ActiveReports.Label StorageHeaderLabel;
		private DataDynamics.ActiveReports.TextBox StorageTextBox;

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Lays out each row as a heading at left 0.1875 in beside a text box at 1.75 in and 5.0625
		/// in wide, with rows 0.25 in apart, for example Appraiser at 3.0 and Insurer at 3.25. Each
		/// DataField must match a column name returned by the resource SQL.
		/// </summary>
		private void InitializeComponent()
		{
			
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionItemValuationDetailsReport));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.PurchaseCurrencyHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.PurchaseDateHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.PurchaseDateTextBox = new DataDynamics.ActiveReports.TextBox();
			this.PurchaseCurrencyTextBox = new DataDynamics.ActiveReports.TextBox();
			this.PurchaseCostHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.PurchaseCostTextBox = new DataDynamics.ActiveReports.TextBox();
			this.CoverPriceCurrencyHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.CoverPriceCurrencyTextBox = new DataDynamics.ActiveReports.TextBox();
			this.CoverPriceHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.CoverPriceTextBox = new DataDynamics.ActiveReports.TextBox();
			this.PurchaseVendorHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.PurchaseVendorTextBox = new DataDynamics.ActiveReports.TextBox();
			this.CurrentValueHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.CurrentValueTextBox = new DataDynamics.ActiveReports.TextBox();
			this.AppraiserHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.AppraiserTextBox = new DataDynamics.ActiveReports.TextBox();
			this.InsurerHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.InsurerTextBox = new DataDynamics.ActiveReports.TextBox();
			this.IsForSaleHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.IsForSaleTextBox = new DataDynamics.ActiveReports.TextBox();
			this.SaleDateHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.SaleDateTextBox = new DataDynamics.ActiveReports.TextBox();
			this.SellingPriceHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.SellingPriceTextBox = new DataDynamics.ActiveReports.TextBox();
			this.PurchaseHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.InsuranceHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.SaleHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.ConditionHeader2Label = new DataDynamics.ActiveReports.Label();
			this.ConditionHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.ConditionTextBox = new DataDynamics.ActiveReports.TextBox();
			this.CoverConditionHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.CoverConditionTextBox = new DataDynamics.ActiveReports.TextBox();
			this.StorageHeaderLabel = new DataDynamics.ActiveReports.Label();
			this.StorageTextBox = new DataDynamics.ActiveReports.TextBox();
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.HeaderReportTitle = new DataDynamics.ActiveReports.Label();
			this.HeaderReportSummary = new DataDynamics.ActiveReports.Label();
			this.HeaderDate = new DataDynamics.ActiveReports.Label();
			this.HeaderReportDate = new DataDynamics.ActiveReports.ReportInfo();
			this.HeaderLibraryName = new DataDynamics.ActiveReports.Label();
			this.FooterApplicationPicture = new DataDynamics.ActiveReports.Picture();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.FooterPageCount = new DataDynamics.ActiveReports.ReportInfo();
			this.PurchaseCurrencyHeaderLabel.BeginInit();
			this.PurchaseDateHeaderLabel.BeginInit();
			this.PurchaseDateTextBox.BeginInit();
			this.PurchaseCurrencyTextBox.BeginInit();
			this.PurchaseCostHeaderLabel.BeginInit();
			this.PurchaseCostTextBox.BeginInit();
			this.CoverPriceCurrencyHeaderLabel.BeginInit();
			this.CoverPriceCurrencyTextBox.BeginInit();
			this.CoverPriceHeaderLabel.BeginInit();
			this.CoverPriceTextBox.BeginInit();
			this.PurchaseVendorHeaderLabel.BeginInit();
			this.PurchaseVendorTextBox.BeginInit();
			this.CurrentValueHeaderLabel.BeginInit();
			this.CurrentValueTextBox.BeginInit();
			this.AppraiserHeaderLabel.BeginInit();
			this.AppraiserTextBox.BeginInit();
			this.InsurerHeaderLabel.BeginInit();
			this.InsurerTextBox.BeginInit();
			this.IsForSaleHeaderLabel.BeginInit();
			this.IsForSaleTextBox.BeginInit();
			this.SaleDateHeaderLabel.BeginInit();
			this.SaleDateTextBox.BeginInit();
			this.SellingPriceHeaderLabel.BeginInit();
			this.SellingPriceTextBox.BeginInit();
			this.PurchaseHeaderLabel.BeginInit();
			this.InsuranceHeaderLabel.BeginInit();
			this.SaleHeaderLabel.BeginInit();
			this.ConditionHeader2Label.BeginInit();
			this.ConditionHeaderLabel.BeginInit();
			this.ConditionTextBox.BeginInit();
			this.CoverConditionHeaderLabel.BeginInit();
			this.CoverConditionTextBox.BeginInit();
			this.StorageHeaderLabel.BeginInit();
			this.StorageTextBox.BeginInit();
			this.HeaderReportTitle.BeginInit();
			this.HeaderReportSummary.BeginInit();
			this.HeaderDate.BeginInit();
			this.HeaderReportDate.BeginInit();
			this.HeaderLibraryName.BeginInit();
			this.FooterApplicationPicture.BeginInit();
			this.FooterPageCount.BeginInit();
			this.BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																						 this.PurchaseCurrencyHeaderLabel,
																						 this.PurchaseDateHeaderLabel,
																						 this.PurchaseDateTextBox,
																						 this.PurchaseCurrencyTextBox,
																						 this.PurchaseCostHeaderLabel,
																						 this.PurchaseCostTextBox,
																						 this.CoverPriceCurrencyHeaderLabel,
																						 this.CoverPriceCurrencyTextBox,
																						 this.CoverPriceHeaderLabel,
																						 this.CoverPriceTextBox,
																						 this.PurchaseVendorHeaderLabel,
																						 this.PurchaseVendorTextBox,
																						 this.CurrentValueHeaderLabel,
																						 this.CurrentValueTextBox,
																						 this.AppraiserHeaderLabel,
																						 this.AppraiserTextBox,
																						 this.InsurerHeaderLabel,
																						 this.InsurerTextBox,
																						 this.IsForSaleHeaderLabel,
																						 this.IsForSaleTextBox,
																						 this.SaleDateHeaderLabel,
																						 this.SaleDateTextBox,
																						 this.SellingPriceHeaderLabel,
																						 this.SellingPriceTextBox,
																						 this.PurchaseHeaderLabel,
																						 this.InsuranceHeaderLabel,
																						 this.SaleHeaderLabel,
																						 this.ConditionHeader2Label,
																						 this.ConditionHeaderLabel,
																						 this.ConditionTextBox,
																						 this.CoverConditionHeaderLabel,
																						 this.CoverConditionTextBox,
																						 this.StorageHeaderLabel,
																						 this.StorageTextBox});
			this.detail.Height = 5.864583F;
			this.detail.Name = "detail";
			// 
			// PurchaseCurrencyHeaderLabel
			// 
			this.PurchaseCurrencyHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.PurchaseCurrencyHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseCurrencyHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.PurchaseCurrencyHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseCurrencyHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.PurchaseCurrencyHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseCurrencyHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.PurchaseCurrencyHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseCurrencyHeaderLabel.ClassName = "Heading1";
			this.PurchaseCurrencyHeaderLabel.Height = 0.375F;
			this.PurchaseCurrencyHeaderLabel.HyperLink = "";
			this.PurchaseCurrencyHeaderLabel.Left = 0.1875F;
			this.PurchaseCurrencyHeaderLabel.Name = "PurchaseCurrencyHeaderLabel";
			this.PurchaseCurrencyHeaderLabel.Style = "";
			this.PurchaseCurrencyHeaderLabel.Text = "Purchase Currency:";
			this.PurchaseCurrencyHeaderLabel.Top = 0.75F;
			this.PurchaseCurrencyHeaderLabel.Width = 1.4375F;
			// 
			// PurchaseDateHeaderLabel
			// 
			this.PurchaseDateHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.PurchaseDateHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseDateHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.PurchaseDateHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseDateHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.PurchaseDateHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseDateHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.PurchaseDateHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseDateHeaderLabel.ClassName = "Heading1";
			this.PurchaseDateHeaderLabel.Height = 0.188F;
			this.PurchaseDateHeaderLabel.HyperLink = "";
			this.PurchaseDateHeaderLabel.Left = 0.1875F;
			this.PurchaseDateHeaderLabel.Name = "PurchaseDateHeaderLabel";
			this.PurchaseDateHeaderLabel.Style = "";
			this.PurchaseDateHeaderLabel.Text = "Purchase Date:";
			this.PurchaseDateHeaderLabel.Top = 0.5F;
			this.PurchaseDateHeaderLabel.Width = 1.438F;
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
			this.PurchaseDateTextBox.DataField = "PurchaseDate";
			this.PurchaseDateTextBox.Height = 0.1875F;
			this.PurchaseDateTextBox.Left = 1.75F;
			this.PurchaseDateTextBox.Name = "PurchaseDateTextBox";
			this.PurchaseDateTextBox.OutputFormat = resources.GetString("PurchaseDateTextBox.OutputFormat");
			this.PurchaseDateTextBox.Style = "";
			this.PurchaseDateTextBox.Text = "Purchase Date";
			this.PurchaseDateTextBox.Top = 0.5F;
			this.PurchaseDateTextBox.Width = 5.0625F;
			// 
			// PurchaseCurrencyTextBox
			// 
			this.PurchaseCurrencyTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.PurchaseCurrencyTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseCurrencyTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.PurchaseCurrencyTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseCurrencyTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.PurchaseCurrencyTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseCurrencyTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.PurchaseCurrencyTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseCurrencyTextBox.ClassName = "Detail";
			this.PurchaseCurrencyTextBox.DataField = "PurchaseCurrency";
			this.PurchaseCurrencyTextBox.Height = 0.1875F;
			this.PurchaseCurrencyTextBox.Left = 1.75F;
			this.PurchaseCurrencyTextBox.Name = "PurchaseCurrencyTextBox";
			this.PurchaseCurrencyTextBox.Style = "";
			this.PurchaseCurrencyTextBox.Text = "Purchase Currency";
			this.PurchaseCurrencyTextBox.Top = 0.75F;
			this.PurchaseCurrencyTextBox.Width = 5.0625F;
			// 
			// PurchaseCostHeaderLabel
			// 
			this.PurchaseCostHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.PurchaseCostHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseCostHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.PurchaseCostHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseCostHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.PurchaseCostHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseCostHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.PurchaseCostHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseCostHeaderLabel.ClassName = "Heading1";
			this.PurchaseCostHeaderLabel.Height = 0.188F;
			this.PurchaseCostHeaderLabel.HyperLink = "";
			this.PurchaseCostHeaderLabel.Left = 0.1875F;
			this.PurchaseCostHeaderLabel.Name = "PurchaseCostHeaderLabel";
			this.PurchaseCostHeaderLabel.Style = "";
			this.PurchaseCostHeaderLabel.Text = "Purchase Cost:";
			this.PurchaseCostHeaderLabel.Top = 1.1875F;
			this.PurchaseCostHeaderLabel.Width = 1.438F;
			// 
			// PurchaseCostTextBox
			// 
			this.PurchaseCostTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.PurchaseCostTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseCostTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.PurchaseCostTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseCostTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.PurchaseCostTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseCostTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.PurchaseCostTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseCostTextBox.ClassName = "Detail";
			this.PurchaseCostTextBox.DataField = "CostOfPurchase";
			this.PurchaseCostTextBox.Height = 0.1875F;
			this.PurchaseCostTextBox.Left = 1.75F;
			this.PurchaseCostTextBox.Name = "PurchaseCostTextBox";
			this.PurchaseCostTextBox.Style = "";
			this.PurchaseCostTextBox.Text = "Purchase Cost";
			this.PurchaseCostTextBox.Top = 1.1875F;
			this.PurchaseCostTextBox.Width = 5.0625F;
			// 
			// CoverPriceCurrencyHeaderLabel
			// 
			this.CoverPriceCurrencyHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.CoverPriceCurrencyHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverPriceCurrencyHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.CoverPriceCurrencyHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverPriceCurrencyHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.CoverPriceCurrencyHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverPriceCurrencyHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.CoverPriceCurrencyHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverPriceCurrencyHeaderLabel.ClassName = "Heading1";
			this.CoverPriceCurrencyHeaderLabel.Height = 0.375F;
			this.CoverPriceCurrencyHeaderLabel.HyperLink = "";
			this.CoverPriceCurrencyHeaderLabel.Left = 0.1875F;
			this.CoverPriceCurrencyHeaderLabel.Name = "CoverPriceCurrencyHeaderLabel";
			this.CoverPriceCurrencyHeaderLabel.Style = "";
			this.CoverPriceCurrencyHeaderLabel.Text = "Cover Price Currency:";
			this.CoverPriceCurrencyHeaderLabel.Top = 1.4375F;
			this.CoverPriceCurrencyHeaderLabel.Width = 1.4375F;
			// 
			// CoverPriceCurrencyTextBox
			// 
			this.CoverPriceCurrencyTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.CoverPriceCurrencyTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverPriceCurrencyTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.CoverPriceCurrencyTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverPriceCurrencyTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.CoverPriceCurrencyTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverPriceCurrencyTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.CoverPriceCurrencyTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverPriceCurrencyTextBox.ClassName = "Detail";
			this.CoverPriceCurrencyTextBox.DataField = "CoverPriceCurrency";
			this.CoverPriceCurrencyTextBox.Height = 0.1875F;
			this.CoverPriceCurrencyTextBox.Left = 1.75F;
			this.CoverPriceCurrencyTextBox.Name = "CoverPriceCurrencyTextBox";
			this.CoverPriceCurrencyTextBox.Style = "";
			this.CoverPriceCurrencyTextBox.Text = "Cover Price Currency";
			this.CoverPriceCurrencyTextBox.Top = 1.4375F;
			this.CoverPriceCurrencyTextBox.Width = 5.0625F;
			// 
			// CoverPriceHeaderLabel
			// 
			this.CoverPriceHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.CoverPriceHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverPriceHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.CoverPriceHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverPriceHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.CoverPriceHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverPriceHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.CoverPriceHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverPriceHeaderLabel.ClassName = "Heading1";
			this.CoverPriceHeaderLabel.Height = 0.188F;
			this.CoverPriceHeaderLabel.HyperLink = "";
			this.CoverPriceHeaderLabel.Left = 0.1875F;
			this.CoverPriceHeaderLabel.Name = "CoverPriceHeaderLabel";
			this.CoverPriceHeaderLabel.Style = "";
			this.CoverPriceHeaderLabel.Text = "Cover Price:";
			this.CoverPriceHeaderLabel.Top = 1.875F;
			this.CoverPriceHeaderLabel.Width = 1.438F;
			// 
			// CoverPriceTextBox
			// 
			this.CoverPriceTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.CoverPriceTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverPriceTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.CoverPriceTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverPriceTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.CoverPriceTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverPriceTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.CoverPriceTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverPriceTextBox.ClassName = "Detail";
			this.CoverPriceTextBox.DataField = "CoverPrice";
			this.CoverPriceTextBox.Height = 0.1875F;
			this.CoverPriceTextBox.Left = 1.75F;
			this.CoverPriceTextBox.Name = "CoverPriceTextBox";
			this.CoverPriceTextBox.Style = "";
			this.CoverPriceTextBox.Text = "Cover Price";
			this.CoverPriceTextBox.Top = 1.875F;
			this.CoverPriceTextBox.Width = 5.0625F;
			// 
			// PurchaseVendorHeaderLabel
			// 
			this.PurchaseVendorHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.PurchaseVendorHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseVendorHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.PurchaseVendorHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseVendorHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.PurchaseVendorHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseVendorHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.PurchaseVendorHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseVendorHeaderLabel.ClassName = "Heading1";
			this.PurchaseVendorHeaderLabel.Height = 0.188F;
			this.PurchaseVendorHeaderLabel.HyperLink = "";
			this.PurchaseVendorHeaderLabel.Left = 0.1875F;
			this.PurchaseVendorHeaderLabel.Name = "PurchaseVendorHeaderLabel";
			this.PurchaseVendorHeaderLabel.Style = "";
			this.PurchaseVendorHeaderLabel.Text = "Purchase Vendor:";
			this.PurchaseVendorHeaderLabel.Top = 2.125F;
			this.PurchaseVendorHeaderLabel.Width = 1.438F;
			// 
			// PurchaseVendorTextBox
			// 
			this.PurchaseVendorTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.PurchaseVendorTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseVendorTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.PurchaseVendorTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseVendorTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.PurchaseVendorTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseVendorTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.PurchaseVendorTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseVendorTextBox.ClassName = "Detail";
			this.PurchaseVendorTextBox.DataField = "PurchaseVendor";
			this.PurchaseVendorTextBox.Height = 0.1875F;
			this.PurchaseVendorTextBox.Left = 1.75F;
			this.PurchaseVendorTextBox.Name = "PurchaseVendorTextBox";
			this.PurchaseVendorTextBox.Style = "";
			this.PurchaseVendorTextBox.Text = "Purchase Vendor";
			this.PurchaseVendorTextBox.Top = 2.125F;
			this.PurchaseVendorTextBox.Width = 5.0625F;
			// 
			// CurrentValueHeaderLabel
			// 
			this.CurrentValueHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.CurrentValueHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CurrentValueHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.CurrentValueHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CurrentValueHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.CurrentValueHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CurrentValueHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.CurrentValueHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CurrentValueHeaderLabel.ClassName = "Heading1";
			this.CurrentValueHeaderLabel.Height = 0.188F;
			this.CurrentValueHeaderLabel.HyperLink = "";
			this.CurrentValueHeaderLabel.Left = 0.1875F;
			this.CurrentValueHeaderLabel.Name = "CurrentValueHeaderLabel";
			this.CurrentValueHeaderLabel.Style = "";
			this.CurrentValueHeaderLabel.Text = "Current Value:";
			this.CurrentValueHeaderLabel.Top = 2.75F;
			this.CurrentValueHeaderLabel.Width = 1.438F;
			// 
			// CurrentValueTextBox
			// 
			this.CurrentValueTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.CurrentValueTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CurrentValueTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.CurrentValueTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CurrentValueTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.CurrentValueTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CurrentValueTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.CurrentValueTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CurrentValueTextBox.ClassName = "Detail";
			this.CurrentValueTextBox.DataField = "CurrentValue";
			this.CurrentValueTextBox.Height = 0.1875F;
			this.CurrentValueTextBox.Left = 1.75F;
			this.CurrentValueTextBox.Name = "CurrentValueTextBox";
			this.CurrentValueTextBox.Style = "";
			this.CurrentValueTextBox.Text = "Current Value";
			this.CurrentValueTextBox.Top = 2.75F;
			this.CurrentValueTextBox.Width = 5.0625F;
			// 
			// AppraiserHeaderLabel
			// 
			this.AppraiserHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.AppraiserHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.AppraiserHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.AppraiserHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.AppraiserHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.AppraiserHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.AppraiserHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.AppraiserHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.AppraiserHeaderLabel.ClassName = "Heading1";
			this.AppraiserHeaderLabel.Height = 0.188F;
			this.AppraiserHeaderLabel.HyperLink = "";
			this.AppraiserHeaderLabel.Left = 0.1875F;
			this.AppraiserHeaderLabel.Name = "AppraiserHeaderLabel";
			this.AppraiserHeaderLabel.Style = "";
			this.AppraiserHeaderLabel.Text = "Appraiser:";
			this.AppraiserHeaderLabel.Top = 3F;
			this.AppraiserHeaderLabel.Width = 1.438F;
			// 
			// AppraiserTextBox
			// 
			this.AppraiserTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.AppraiserTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.AppraiserTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.AppraiserTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.AppraiserTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.AppraiserTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.AppraiserTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.AppraiserTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.AppraiserTextBox.ClassName = "Detail";
			this.AppraiserTextBox.DataField = "Appraiser";
			this.AppraiserTextBox.Height = 0.1875F;
			this.AppraiserTextBox.Left = 1.75F;
			this.AppraiserTextBox.Name = "AppraiserTextBox";
			this.AppraiserTextBox.Style = "";
			this.AppraiserTextBox.Text = "Appraiser";
			this.AppraiserTextBox.Top = 3F;
			this.AppraiserTextBox.Width = 5.0625F;
			// 
			// InsurerHeaderLabel
			// 
			this.InsurerHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.InsurerHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.InsurerHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.InsurerHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.InsurerHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.InsurerHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.InsurerHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.InsurerHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.InsurerHeaderLabel.ClassName = "Heading1";
			this.InsurerHeaderLabel.Height = 0.188F;
			this.InsurerHeaderLabel.HyperLink = "";
			this.InsurerHeaderLabel.Left = 0.1875F;
			this.InsurerHeaderLabel.Name = "InsurerHeaderLabel";
			this.InsurerHeaderLabel.Style = "";
			this.InsurerHeaderLabel.Text = "Insurer:";
			this.InsurerHeaderLabel.Top = 3.25F;
			this.InsurerHeaderLabel.Width = 1.438F;
			// 
			// InsurerTextBox
			// 
			this.InsurerTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.InsurerTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.InsurerTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.InsurerTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.InsurerTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.InsurerTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.InsurerTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.InsurerTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.InsurerTextBox.ClassName = "Detail";
			this.InsurerTextBox.DataField = "Insurer";
			this.InsurerTextBox.Height = 0.1875F;
			this.InsurerTextBox.Left = 1.75F;
			this.InsurerTextBox.Name = "InsurerTextBox";
			this.InsurerTextBox.Style = "";
			this.InsurerTextBox.Text = "Insurer";
			this.InsurerTextBox.Top = 3.25F;
			this.InsurerTextBox.Width = 5.0625F;
			// 
			// IsForSaleHeaderLabel
			// 
			this.IsForSaleHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.IsForSaleHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.IsForSaleHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.IsForSaleHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.IsForSaleHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.IsForSaleHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.IsForSaleHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.IsForSaleHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.IsForSaleHeaderLabel.ClassName = "Heading1";
			this.IsForSaleHeaderLabel.Height = 0.188F;
			this.IsForSaleHeaderLabel.HyperLink = "";
			this.IsForSaleHeaderLabel.Left = 0.1875F;
			this.IsForSaleHeaderLabel.Name = "IsForSaleHeaderLabel";
			this.IsForSaleHeaderLabel.Style = "";
			this.IsForSaleHeaderLabel.Text = "Is For Sale:";
			this.IsForSaleHeaderLabel.Top = 3.875F;
			this.IsForSaleHeaderLabel.Width = 1.438F;
			// 
			// IsForSaleTextBox
			// 
			this.IsForSaleTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.IsForSaleTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.IsForSaleTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.IsForSaleTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.IsForSaleTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.IsForSaleTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.IsForSaleTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.IsForSaleTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.IsForSaleTextBox.ClassName = "Detail";
			this.IsForSaleTextBox.DataField = "IsForSale";
			this.IsForSaleTextBox.Height = 0.1875F;
			this.IsForSaleTextBox.Left = 1.75F;
			this.IsForSaleTextBox.Name = "IsForSaleTextBox";
			this.IsForSaleTextBox.Style = "";
			this.IsForSaleTextBox.Text = "Is For Sale";
			this.IsForSaleTextBox.Top = 3.875F;
			this.IsForSaleTextBox.Width = 5.0625F;
			// 
			// SaleDateHeaderLabel
			// 
			this.SaleDateHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.SaleDateHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SaleDateHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.SaleDateHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SaleDateHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.SaleDateHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SaleDateHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.SaleDateHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SaleDateHeaderLabel.ClassName = "Heading1";
			this.SaleDateHeaderLabel.Height = 0.188F;
			this.SaleDateHeaderLabel.HyperLink = "";
			this.SaleDateHeaderLabel.Left = 0.1875F;
			this.SaleDateHeaderLabel.Name = "SaleDateHeaderLabel";
			this.SaleDateHeaderLabel.Style = "";
			this.SaleDateHeaderLabel.Text = "Sale Date";
			this.SaleDateHeaderLabel.Top = 4.125F;
			this.SaleDateHeaderLabel.Width = 1.438F;
			// 
			// SaleDateTextBox
			// 
			this.SaleDateTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.SaleDateTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SaleDateTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.SaleDateTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SaleDateTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.SaleDateTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SaleDateTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.SaleDateTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SaleDateTextBox.ClassName = "Detail";
			this.SaleDateTextBox.DataField = "SaleDate";
			this.SaleDateTextBox.Height = 0.1875F;
			this.SaleDateTextBox.Left = 1.75F;
			this.SaleDateTextBox.Name = "SaleDateTextBox";
			this.SaleDateTextBox.OutputFormat = resources.GetString("SaleDateTextBox.OutputFormat");
			this.SaleDateTextBox.Style = "";
			this.SaleDateTextBox.Text = "Sale Date";
			this.SaleDateTextBox.Top = 4.125F;
			this.SaleDateTextBox.Width = 5.0625F;
			// 
			// SellingPriceHeaderLabel
			// 
			this.SellingPriceHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.SellingPriceHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SellingPriceHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.SellingPriceHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SellingPriceHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.SellingPriceHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SellingPriceHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.SellingPriceHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SellingPriceHeaderLabel.ClassName = "Heading1";
			this.SellingPriceHeaderLabel.Height = 0.188F;
			this.SellingPriceHeaderLabel.HyperLink = "";
			this.SellingPriceHeaderLabel.Left = 0.1875F;
			this.SellingPriceHeaderLabel.Name = "SellingPriceHeaderLabel";
			this.SellingPriceHeaderLabel.Style = "";
			this.SellingPriceHeaderLabel.Text = "Selling Price";
			this.SellingPriceHeaderLabel.Top = 4.375F;
			this.SellingPriceHeaderLabel.Width = 1.438F;
			// 
			// SellingPriceTextBox
			// 
			this.SellingPriceTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.SellingPriceTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SellingPriceTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.SellingPriceTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SellingPriceTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.SellingPriceTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SellingPriceTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.SellingPriceTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SellingPriceTextBox.ClassName = "Detail";
			this.SellingPriceTextBox.DataField = "SellingPrice";
			this.SellingPriceTextBox.Height = 0.1875F;
			this.SellingPriceTextBox.Left = 1.75F;
			this.SellingPriceTextBox.Name = "SellingPriceTextBox";
			this.SellingPriceTextBox.Style = "";
			this.SellingPriceTextBox.Text = "Selling Price";
			this.SellingPriceTextBox.Top = 4.375F;
			this.SellingPriceTextBox.Width = 5.0625F;
			// 
			// PurchaseHeaderLabel
			// 
			this.PurchaseHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.PurchaseHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.PurchaseHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.PurchaseHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.PurchaseHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.PurchaseHeaderLabel.ClassName = "Heading2";
			this.PurchaseHeaderLabel.Height = 0.3125F;
			this.PurchaseHeaderLabel.HyperLink = "";
			this.PurchaseHeaderLabel.Left = 0.1875F;
			this.PurchaseHeaderLabel.Name = "PurchaseHeaderLabel";
			this.PurchaseHeaderLabel.Style = "";
			this.PurchaseHeaderLabel.Text = "Purchase";
			this.PurchaseHeaderLabel.Top = 0.125F;
			this.PurchaseHeaderLabel.Width = 2.5625F;
			// 
			// InsuranceHeaderLabel
			// 
			this.InsuranceHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.InsuranceHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.InsuranceHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.InsuranceHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.InsuranceHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.InsuranceHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.InsuranceHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.InsuranceHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.InsuranceHeaderLabel.ClassName = "Heading2";
			this.InsuranceHeaderLabel.Height = 0.3125F;
			this.InsuranceHeaderLabel.HyperLink = "";
			this.InsuranceHeaderLabel.Left = 0.1875F;
			this.InsuranceHeaderLabel.Name = "InsuranceHeaderLabel";
			this.InsuranceHeaderLabel.Style = "";
			this.InsuranceHeaderLabel.Text = "Insurance";
			this.InsuranceHeaderLabel.Top = 2.375F;
			this.InsuranceHeaderLabel.Width = 2.5625F;
			// 
			// SaleHeaderLabel
			// 
			this.SaleHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.SaleHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SaleHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.SaleHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SaleHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.SaleHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SaleHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.SaleHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SaleHeaderLabel.ClassName = "Heading2";
			this.SaleHeaderLabel.Height = 0.3125F;
			this.SaleHeaderLabel.HyperLink = "";
			this.SaleHeaderLabel.Left = 0.1875F;
			this.SaleHeaderLabel.Name = "SaleHeaderLabel";
			this.SaleHeaderLabel.Style = "";
			this.SaleHeaderLabel.Text = "Sale";
			this.SaleHeaderLabel.Top = 3.5F;
			this.SaleHeaderLabel.Width = 2.5625F;
			// 
			// ConditionHeader2Label
			// 
			this.ConditionHeader2Label.Border.BottomColor = System.Drawing.Color.Black;
			this.ConditionHeader2Label.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ConditionHeader2Label.Border.LeftColor = System.Drawing.Color.Black;
			this.ConditionHeader2Label.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ConditionHeader2Label.Border.RightColor = System.Drawing.Color.Black;
			this.ConditionHeader2Label.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ConditionHeader2Label.Border.TopColor = System.Drawing.Color.Black;
			this.ConditionHeader2Label.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ConditionHeader2Label.ClassName = "Heading2";
			this.ConditionHeader2Label.Height = 0.3125F;
			this.ConditionHeader2Label.HyperLink = "";
			this.ConditionHeader2Label.Left = 0.1875F;
			this.ConditionHeader2Label.Name = "ConditionHeader2Label";
			this.ConditionHeader2Label.Style = "";
			this.ConditionHeader2Label.Text = "Condition";
			this.ConditionHeader2Label.Top = 4.625F;
			this.ConditionHeader2Label.Width = 2.5625F;
			// 
			// ConditionHeaderLabel
			// 
			this.ConditionHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.ConditionHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ConditionHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.ConditionHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ConditionHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.ConditionHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ConditionHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.ConditionHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ConditionHeaderLabel.ClassName = "Heading1";
			this.ConditionHeaderLabel.Height = 0.188F;
			this.ConditionHeaderLabel.HyperLink = "";
			this.ConditionHeaderLabel.Left = 0.1875F;
			this.ConditionHeaderLabel.Name = "ConditionHeaderLabel";
			this.ConditionHeaderLabel.Style = "";
			this.ConditionHeaderLabel.Text = "Condition:";
			this.ConditionHeaderLabel.Top = 5F;
			this.ConditionHeaderLabel.Width = 1.438F;
			// 
			// ConditionTextBox
			// 
			this.ConditionTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.ConditionTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ConditionTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.ConditionTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ConditionTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.ConditionTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ConditionTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.ConditionTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.ConditionTextBox.ClassName = "Detail";
			this.ConditionTextBox.DataField = "Condition";
			this.ConditionTextBox.Height = 0.1875F;
			this.ConditionTextBox.Left = 1.75F;
			this.ConditionTextBox.Name = "ConditionTextBox";
			this.ConditionTextBox.Style = "";
			this.ConditionTextBox.Text = "Condition";
			this.ConditionTextBox.Top = 5F;
			this.ConditionTextBox.Width = 5.0625F;
			// 
			// CoverConditionHeaderLabel
			// 
			this.CoverConditionHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.CoverConditionHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverConditionHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.CoverConditionHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverConditionHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.CoverConditionHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverConditionHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.CoverConditionHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverConditionHeaderLabel.ClassName = "Heading1";
			this.CoverConditionHeaderLabel.Height = 0.188F;
			this.CoverConditionHeaderLabel.HyperLink = "";
			this.CoverConditionHeaderLabel.Left = 0.1875F;
			this.CoverConditionHeaderLabel.Name = "CoverConditionHeaderLabel";
			this.CoverConditionHeaderLabel.Style = "";
			this.CoverConditionHeaderLabel.Text = "Cover Condition:";
			this.CoverConditionHeaderLabel.Top = 5.25F;
			this.CoverConditionHeaderLabel.Width = 1.438F;
			// 
			// CoverConditionTextBox
			// 
			this.CoverConditionTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.CoverConditionTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverConditionTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.CoverConditionTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverConditionTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.CoverConditionTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverConditionTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.CoverConditionTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.CoverConditionTextBox.ClassName = "Detail";
			this.CoverConditionTextBox.DataField = "CoverCondition";
			this.CoverConditionTextBox.Height = 0.1875F;
			this.CoverConditionTextBox.Left = 1.75F;
			this.CoverConditionTextBox.Name = "CoverConditionTextBox";
			this.CoverConditionTextBox.Style = "";
			this.CoverConditionTextBox.Text = "Cover Conditon";
			this.CoverConditionTextBox.Top = 5.2505F;
			this.CoverConditionTextBox.Width = 5.0625F;
			// 
			// StorageHeaderLabel
			// 
			this.StorageHeaderLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.StorageHeaderLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.StorageHeaderLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.StorageHeaderLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.StorageHeaderLabel.Border.RightColor = System.Drawing.Color.Black;
			this.StorageHeaderLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.StorageHeaderLabel.Border.TopColor = System.Drawing.Color.Black;
			this.StorageHeaderLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.StorageHeaderLabel.ClassName = "Heading1";
			this.StorageHeaderLabel.Height = 0.188F;
			this.StorageHeaderLabel.HyperLink = "";
			this.StorageHeaderLabel.Left = 0.1875F;
			this.StorageHeaderLabel.Name = "StorageHeaderLabel";
			this.StorageHeaderLabel.Style = "";
			this.StorageHeaderLabel.Text = "Storage";
			this.StorageHeaderLabel.Top = 5.501F;
			this.StorageHeaderLabel.Width = 1.438F;
			// 
			// StorageTextBox
			// 
			this.StorageTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.StorageTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.StorageTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.StorageTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.StorageTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.StorageTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.StorageTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.StorageTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.StorageTextBox.ClassName = "Detail";
			this.StorageTextBox.DataField = "Storage";
			this.StorageTextBox.Height = 0.1875F;
			this.StorageTextBox.Left = 1.75F;
			this.StorageTextBox.Name = "StorageTextBox";
			this.StorageTextBox.Style = "";
			this.StorageTextBox.Text = "Storage";
			this.StorageTextBox.Top = 5.501F;
			this.StorageTextBox.Width = 5.0625F;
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
			this.HeaderReportTitle.Text = "Book Report";
			this.HeaderReportTitle.Top = 0.375F;
			this.HeaderReportTitle.Width = 1.9375F;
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
			this.HeaderReportSummary.Text = "Valuation details.";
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
			// CollectionItemValuationDetailsReport
			// 
			DataDynamics.ActiveReports.DataSources.OleDBDataSource oleDBDataSource1 = new DataDynamics.ActiveReports.DataSources.OleDBDataSource();
			oleDBDataSource1.ConnectionString = "Provider=SQLOLEDB.1;data source=dbserver.example\\MSDE2000_6;initial catalog=LE;int" +
				"egrated security=SSPI;";
			oleDBDataSource1.SQL = resources.GetString("oleDBDataSource1.SQL");
			this.DataSource = oleDBDataSource1;
			this.PageSettings.PaperHeight = 11.69F;
			this.PageSettings.PaperWidth = 8.27F;
			this.PrintWidth = 6.8125F;
			this.PageSettings.Margins.Right = this.PageSettings.PaperWidth - this.PageSettings.Margins.Left - this.PrintWidth;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
															"-size: 10pt; color: Black; ddo-char-set: 204; ", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-weight: bold; font-family: \"Verdana\"; font-size: 10pt; font-style: inherit; ddo-ch" +
															"ar-set: 204; ", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: \"Verdana\"; font-style: inherit; font-weight: normal; font-size: 15pt; ddo-c" +
															"har-set: 204; color: Black; ", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 10pt; font-family: \"Verdana\"; font-style: inherit; font-weight: normal; ddo-c" +
															"har-set: 204; color: Black; ", "Heading3", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: B" +
															"lack; font-family: \"Verdana\"; ddo-char-set: 204; ", "Detail", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-size: 10pt; color: Black; font-family: \"V" +
															"erdana\"; font-weight: bold; ddo-char-set: 204; vertical-align: middle; ", "GroupHeader1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-size: 10pt; color: Black; font-family: \"V" +
															"erdana\"; ddo-char-set: 204; font-weight: bold; vertical-align: middle; ", "GroupFooter1", "Normal"));
			this.PurchaseCurrencyHeaderLabel.EndInit();
			this.PurchaseDateHeaderLabel.EndInit();
			this.PurchaseDateTextBox.EndInit();
			this.PurchaseCurrencyTextBox.EndInit();
			this.PurchaseCostHeaderLabel.EndInit();
			this.PurchaseCostTextBox.EndInit();
			this.CoverPriceCurrencyHeaderLabel.EndInit();
			this.CoverPriceCurrencyTextBox.EndInit();
			this.CoverPriceHeaderLabel.EndInit();
			this.CoverPriceTextBox.EndInit();
			this.PurchaseVendorHeaderLabel.EndInit();
			this.PurchaseVendorTextBox.EndInit();
			this.CurrentValueHeaderLabel.EndInit();
			this.CurrentValueTextBox.EndInit();
			this.AppraiserHeaderLabel.EndInit();
			this.AppraiserTextBox.EndInit();
			this.InsurerHeaderLabel.EndInit();
			this.InsurerTextBox.EndInit();
			this.IsForSaleHeaderLabel.EndInit();
			this.IsForSaleTextBox.EndInit();
			this.SaleDateHeaderLabel.EndInit();
			this.SaleDateTextBox.EndInit();
			this.SellingPriceHeaderLabel.EndInit();
			this.SellingPriceTextBox.EndInit();
			this.PurchaseHeaderLabel.EndInit();
			this.InsuranceHeaderLabel.EndInit();
			this.SaleHeaderLabel.EndInit();
			this.ConditionHeader2Label.EndInit();
			this.ConditionHeaderLabel.EndInit();
			this.ConditionTextBox.EndInit();
			this.CoverConditionHeaderLabel.EndInit();
			this.CoverConditionTextBox.EndInit();
			this.StorageHeaderLabel.EndInit();
			this.StorageTextBox.EndInit();
			this.HeaderReportTitle.EndInit();
			this.HeaderReportSummary.EndInit();
			this.HeaderDate.EndInit();
			this.HeaderReportDate.EndInit();
			this.HeaderLibraryName.EndInit();
			this.FooterApplicationPicture.EndInit();
			this.FooterPageCount.EndInit();
			this.EndInit();
		}
		public CollectionItemValuationDetailsReport()
		{
			InitializeComponent();
			
		}

		/// <summary>
		/// The field list is stored in a field because GetCustomFieldName reads it, so it must be
		/// filled before any heading is renamed.
		/// </summary>
		public void Open(Report report)
		{
			//replaces the labels with custom field names
			databaseFieldList = new DatabaseFieldList();
			Media media = new Media("ALL");
			// Loads field names for the media built from "ALL", so one list covers every system
			// name looked up below.
			databaseFieldList.FillByMediaType(media);

			AssignTextToLabel(report, "PurchaseDateHeaderLabel", this.GetCustomFieldName("DATEOFPURCHASE"));
			AssignTextToLabel(report, "PurchaseCurrencyHeaderLabel", this.GetCustomFieldName("PURCHASECURRENCYID"));
			AssignTextToLabel(report, "PurchaseCostHeaderLabel", this.GetCustomFieldName("COSTOFPURCHASE"));
			AssignTextToLabel(report, "CoverPriceCurrencyHeaderLabel", this.GetCustomFieldName("COVERPRICECURRENCYID"));
			AssignTextToLabel(report, "CoverPriceHeaderLabel", this.GetCustomFieldName("COVERPRICE"));
			AssignTextToLabel(report, "PurchaseVendorHeaderLabel", this.GetCustomFieldName("PURCHASEVENDORID"));
			AssignTextToLabel(report, "CurrentValueHeaderLabel", this.GetCustomFieldName("CURRENTVALUE"));
			AssignTextToLabel(report, "AppraiserHeaderLabel", this.GetCustomFieldName("APPRAISERID"));
			AssignTextToLabel(report, "InsurerHeaderLabel", this.GetCustomFieldName("INSURERID"));
			AssignTextToLabel(report, "IsForSaleHeaderLabel", this.GetCustomFieldName("ISFORSALE"));
			AssignTextToLabel(report, "SaleDateHeaderLabel", this.GetCustomFieldName("DATEOFSALE"));
			AssignTextToLabel(report, "SellingPriceHeaderLabel", this.GetCustomFieldName("SELLINGPRICE"));
			AssignTextToLabel(report, "ConditionHeaderLabel", this.GetCustomFieldName("CONDITIONID"));
			AssignTextToLabel(report, "CoverConditionHeaderLabel", this.GetCustomFieldName("COVERCONDITIONID"));
			AssignTextToLabel(report, "StorageHeaderLabel", this.GetCustomFieldName("STORAGEID"));
		
			Report.Initialize(this);
		}

		//Gets the custom field name for a system name, followed by a colon
		private string GetCustomFieldName(string systemName)
		{			
			int index = databaseFieldList.FindExactForSystemName(systemName);

			// Appends the colon the designed headings carry; a custom name "Bought On" becomes
			// "Bought On:".
			return databaseFieldList[index].CustomName + ":";
		}

		private void AssignTextToLabel(Report report, string labelName, string text)
		{
			try
			{
				DataDynamics.ActiveReports.Label label = null;
				
				// Sections[1] is the detail section only while the header is added before it; a
				// name lookup or cast that throws is caught below, leaving the designed heading
				// text.
				label = (DataDynamics.ActiveReports.Label)report.ActiveReport.Sections[1].Controls[labelName];
								
				if (label != null)
					label.Text = text;
			}
			catch (System.Exception)
			{
				// Clears the busy indicator and returns, so later calls in Open still rename their
				// labels.
				UI.ShowBusy(false);
			}
		}

		public void PrepareData(Report report, int IDOfObject)
		{
			// Edits the wrapper's data source, not this.DataSource, so the filter applies to the
			// report that actually runs.
			DataDynamics.ActiveReports.DataSources.OleDBDataSource od = report.DataSource;
			// Appends the filter on a new line; ID 42 adds " WHERE  dbo.CollectionItem.ID = 42".
			// Every call appends again, so call this once per report.
			od.SQL = od.SQL + System.Environment.NewLine + " WHERE  dbo.CollectionItem.ID = " + IDOfObject.ToString();																					
		}

	}
}
