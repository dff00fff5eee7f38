/*
 * Builds a reminder letter. The page header holds library and borrower address labels whose text
 * is an @-prefixed placeholder, plus the run date, greeting and body. Each detail row prints a due
 * date, a colon and a title, and the footer holds the closing. Rows come from an OLE DB query
 * stored as a resource. A zero-height group header on Type splits them without printing anything.
 */
namespace LE
{
	public class LoanReminderReport : DataDynamics.ActiveReports.ActiveReport3
	{
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.TextBox TitleTextBox;
		private DataDynamics.ActiveReports.TextBox DueDateTextBox;
		private DataDynamics.ActiveReports.Label SeparatorLabel;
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
		private DataDynamics.ActiveReports.GroupHeader groupHeader;
		private DataDynamics.ActiveReports.GroupFooter groupFooter;
		
		public LoanReminderReport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Runs ReplaceSystemFields on the passed report with the user ID, then Initialize on this
		/// report instance.
		/// </summary>
		public void Open(Report report, int userID)
		{
			Report.ReplaceSystemFields(report, userID);
			Report.Initialize(this);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}

		#region ActiveReport Designer generated code
		/// <summary>
		/// Groups break whenever Type changes, so the query must return rows sorted by Type.
		/// Otherwise one type forms several groups.
		/// </summary>
		private void InitializeComponent()
		{
			DataDynamics.ActiveReports.DataSources.OleDBDataSource oleDBDataSource1 = new DataDynamics.ActiveReports.DataSources.OleDBDataSource();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoanReminderReport));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.TitleTextBox = new DataDynamics.ActiveReports.TextBox();
			this.DueDateTextBox = new DataDynamics.ActiveReports.TextBox();
			this.SeparatorLabel = new DataDynamics.ActiveReports.Label();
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
			this.groupFooter = new DataDynamics.ActiveReports.GroupFooter();
			((System.ComponentModel.ISupportInitialize)(this.TitleTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DueDateTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SeparatorLabel)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.TitleTextBox,
            this.DueDateTextBox,
            this.SeparatorLabel});
			this.detail.Height = 0.3020833F;
			this.detail.Name = "detail";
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
			this.TitleTextBox.DataField = "Title";
			this.TitleTextBox.Height = 0.1875F;
			this.TitleTextBox.Left = 1.375F;
			this.TitleTextBox.Name = "TitleTextBox";
			this.TitleTextBox.Style = "";
			this.TitleTextBox.Text = "Title";
			this.TitleTextBox.Top = 0.05208333F;
			this.TitleTextBox.Width = 5.0625F;
			// 
			// DueDateTextBox
			// 
			this.DueDateTextBox.Border.BottomColor = System.Drawing.Color.Black;
			this.DueDateTextBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DueDateTextBox.Border.LeftColor = System.Drawing.Color.Black;
			this.DueDateTextBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DueDateTextBox.Border.RightColor = System.Drawing.Color.Black;
			this.DueDateTextBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DueDateTextBox.Border.TopColor = System.Drawing.Color.Black;
			this.DueDateTextBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.DueDateTextBox.CanGrow = false;
			this.DueDateTextBox.ClassName = "Heading1";
			this.DueDateTextBox.DataField = "DueDate";
			this.DueDateTextBox.Height = 0.1875F;
			this.DueDateTextBox.Left = 0.1875F;
			this.DueDateTextBox.Name = "DueDateTextBox";
			this.DueDateTextBox.OutputFormat = resources.GetString("DueDateTextBox.OutputFormat");
			this.DueDateTextBox.Style = "text-align: right; ";
			this.DueDateTextBox.Text = "Due Date";
			this.DueDateTextBox.Top = 0.05208333F;
			this.DueDateTextBox.Width = 1.0625F;
			// 
			// SeparatorLabel
			// 
			this.SeparatorLabel.Border.BottomColor = System.Drawing.Color.Black;
			this.SeparatorLabel.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SeparatorLabel.Border.LeftColor = System.Drawing.Color.Black;
			this.SeparatorLabel.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SeparatorLabel.Border.RightColor = System.Drawing.Color.Black;
			this.SeparatorLabel.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SeparatorLabel.Border.TopColor = System.Drawing.Color.Black;
			this.SeparatorLabel.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.SeparatorLabel.Height = 0.1875F;
			this.SeparatorLabel.HyperLink = null;
			this.SeparatorLabel.Left = 1.260417F;
			this.SeparatorLabel.Name = "SeparatorLabel";
			this.SeparatorLabel.Style = "";
			this.SeparatorLabel.Text = ":";
			this.SeparatorLabel.Top = 0.0625F;
			this.SeparatorLabel.Width = 0.0625F;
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
			this.HeaderLibraryAddressLine2.HyperLink = null;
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
			this.HeaderLibraryName.HyperLink = null;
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
			this.HeaderLibraryAddressLine1.HyperLink = null;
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
			this.HeaderLibraryPhone.HyperLink = null;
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
			this.HeaderLibraryEmail.HyperLink = null;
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
			this.HeaderUserAddressLine1.HyperLink = null;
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
			this.HeaderUserAddressLine2.HyperLink = null;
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
			this.HeaderUserCity.HyperLink = null;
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
			this.HeaderUserZIP.HyperLink = null;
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
			this.DearLabel.HyperLink = null;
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
			this.HeaderUserName.HyperLink = null;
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
			this.HeaderLibraryZIP.HyperLink = null;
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
			this.SubjectLabel.HyperLink = null;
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
			this.BodyLabel.HyperLink = null;
			this.BodyLabel.Left = 0.125F;
			this.BodyLabel.Name = "BodyLabel";
			this.BodyLabel.Style = "";
			this.BodyLabel.Text = "Lorem ipsum dolor sit amet, consectetuer adipiscing elit. Donec laoreet, enim faci" +
				"lisis lobortis sagittis, ipsum libero tincidunt nulla, tincidunt ultricies veli" +
				"t arcu quis erat.";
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
			this.HeaderLibraryCity.HyperLink = null;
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
			this.pageFooter.Height = 1.145833F;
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
			this.SincerelyLabel.HyperLink = null;
			this.SincerelyLabel.Left = 0.125F;
			this.SincerelyLabel.Name = "SincerelyLabel";
			this.SincerelyLabel.Style = "";
			this.SincerelyLabel.Text = "Sincerely,";
			this.SincerelyLabel.Top = 0.125F;
			this.SincerelyLabel.Width = 1.375F;
			// 
			// groupHeader
			// 
			this.groupHeader.DataField = "Type";
			this.groupHeader.Height = 0F;
			this.groupHeader.KeepTogether = true;
			this.groupHeader.Name = "groupHeader";
			// 
			// groupFooter
			// 
			this.groupFooter.Height = 0F;
			this.groupFooter.Name = "groupFooter";
			// 
			// LoanReminderReport
			// 
			oleDBDataSource1.ConnectionString = "Provider=SQLOLEDB.1;data source=dbhost.example\\MSDE2000_6;initial catalog=LE;integrated security=SSPI;";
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
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fon" +
						"t-size: 10pt; color: Black; ddo-char-set: 204; ", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-weight: bold; font-family: \"Verdana\"; font-size: 10pt; font-style: inherit; " +
						"ddo-char-set: 204; ", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: \"Verdana\"; font-style: inherit; font-weight: normal; font-size: 15pt; " +
						"ddo-char-set: 204; color: Black; ", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 10pt; font-family: \"Verdana\"; font-style: inherit; font-weight: normal; " +
						"ddo-char-set: 204; color: Black; ", "Heading3", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; col" +
						"or: Black; font-family: \"Verdana\"; ddo-char-set: 204; ", "Detail", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-size: 10pt; color: Black; font-famil" +
						"y: \"Verdana\"; font-weight: bold; ddo-char-set: 204; vertical-align: middle; ", "GroupHeader1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-size: 10pt; color: Black; font-famil" +
						"y: \"Verdana\"; ddo-char-set: 204; font-weight: bold; vertical-align: middle; ", "GroupFooter1", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.TitleTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DueDateTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SeparatorLabel)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
