/*
 * The starting layout of a new standard report: a page header with the library name, which
 * Report.Initialize fills in, and the run date; an empty detail band that the report wizard fills
 * with the chosen fields; and a page footer with the page count.
 */
namespace LE
{
	public class StandardReport : DataDynamics.ActiveReports.ActiveReport3
	{
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Label HeaderLibraryName;
		private DataDynamics.ActiveReports.ReportInfo HeaderReportDate;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.ReportInfo FooterPageCount;

		public StandardReport()
		{
			InitializeComponent();
		}

		#region ActiveReport Designer generated code

		/// <summary>
		/// Sizes are in inches. The paper is A4, 8.27 by 11.69, with 6.5 printable width. The date
		/// (4.5 + 2) and the page count (3.5 + 3) both end at 6.5 and are right-aligned, so they
		/// line up with the right edge.
		/// </summary>
		private void InitializeComponent()
		{
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.HeaderLibraryName = new DataDynamics.ActiveReports.Label();
			this.HeaderReportDate = new DataDynamics.ActiveReports.ReportInfo();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.FooterPageCount = new DataDynamics.ActiveReports.ReportInfo();
			// 
			// pageHeader
			// 
			this.pageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
			this.HeaderLibraryName,
			this.HeaderReportDate});
			this.pageHeader.Height = 0.4375F;
			this.pageHeader.Name = "pageHeader";
			this.HeaderLibraryName.Height = 0.25F;
			this.HeaderLibraryName.Left = 0F;
			this.HeaderLibraryName.Name = "HeaderLibraryName";
			this.HeaderLibraryName.Style = "font-weight: bold; font-size: 12pt; ";
			this.HeaderLibraryName.Text = "Library Name";
			this.HeaderLibraryName.Top = 0.0625F;
			this.HeaderLibraryName.Width = 4.5F;
			this.HeaderReportDate.FormatString = "{RunDateTime:}";
			this.HeaderReportDate.Height = 0.1875F;
			this.HeaderReportDate.Left = 4.5F;
			this.HeaderReportDate.Name = "HeaderReportDate";
			this.HeaderReportDate.Style = "text-align: right; ";
			this.HeaderReportDate.Top = 0.0625F;
			this.HeaderReportDate.Width = 2F;
			// 
			// detail
			// 
			this.detail.Height = 0.25F;
			this.detail.Name = "detail";
			// 
			// pageFooter
			// 
			this.pageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
			this.FooterPageCount});
			this.pageFooter.Height = 0.3125F;
			this.pageFooter.Name = "pageFooter";
			this.FooterPageCount.FormatString = "Page {PageNumber} of {PageCount}";
			this.FooterPageCount.Height = 0.1875F;
			this.FooterPageCount.Left = 3.5F;
			this.FooterPageCount.Name = "FooterPageCount";
			this.FooterPageCount.Style = "text-align: right; ";
			this.FooterPageCount.Top = 0.0625F;
			this.FooterPageCount.Width = 3F;
			// 
			// StandardReport
			// 
			this.PageSettings.PaperHeight = 11.69F;
			this.PageSettings.PaperWidth = 8.27F;
			this.PrintWidth = 6.5F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.pageFooter);
		}

		#endregion
	}
}
