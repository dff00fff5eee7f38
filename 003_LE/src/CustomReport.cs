/*
 * The starting layout of a new custom report: an empty page header, detail band and page footer
 * for the user to design in the report designer.
 */
namespace LE
{
	public class CustomReport : DataDynamics.ActiveReports.ActiveReport3
	{
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;

		public CustomReport()
		{
			InitializeComponent();
		}

		#region ActiveReport Designer generated code

		private void InitializeComponent()
		{
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.pageHeader.Height = 0.25F;
			this.pageHeader.Name = "pageHeader";
			this.detail.Height = 1F;
			this.detail.Name = "detail";
			this.pageFooter.Height = 0.25F;
			this.pageFooter.Name = "pageFooter";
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
