/*
 * Manages every current loan of the library in one list: the item, the borrower, when it was lent
 * and when it is due, with overdue loans in red and a filter that shows only those. A loan can be
 * checked in or viewed through the loan form. For the loans ticked (or, with none ticked, the
 * loans selected) the form sends reminders, one per borrower: a letter made from the chosen
 * reminder letter layout and previewed for printing, or an e-mail made from the reminder e-mail
 * template with the letter attached as a PDF document. The layout chosen is remembered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.IO;
using System.Windows.Forms;

namespace LE
{
	public class LoanManagementForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// These two texts fill the Type column of each reminder row. In the sort "Type DESC",
		/// "Overdue" ('v') comes before "On loan" ('n'), so overdue loans head each letter.
		/// </summary>
		private const string TEXT_OVERDUE = "Overdue";
		private const string TEXT_ONLOAN = "On loan";
		private const string TEXT_ATTACHMENTNAME = "Reminder.pdf";
		/// <summary>
		/// {0} is replaced by the number of e-mails that were actually sent. Failed e-mails are not
		/// counted.
		/// </summary>
		private const string TEXT_EMAILSSENT = "{0} e-mail(s) sent.";
		private const string ERROR_NOLOANS = "Tick or select the loans to send reminders for.";

		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView loanListView;
		private System.Windows.Forms.ColumnHeader titleColumnHeader;
		private System.Windows.Forms.ColumnHeader nameColumnHeader;
		private System.Windows.Forms.ColumnHeader startDateColumnHeader;
		private System.Windows.Forms.ColumnHeader dueDateColumnHeader;
		private System.Windows.Forms.Label emptyListLabel;
		private System.Windows.Forms.CheckBox overdueOnlyCheckBox;
		private System.Windows.Forms.Button checkInButton;
		private System.Windows.Forms.Button detailsButton;
		private System.Windows.Forms.Label letterLabel;
		private System.Windows.Forms.ComboBox letterComboBox;
		private System.Windows.Forms.Button printLettersButton;
		private System.Windows.Forms.Button emailButton;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button doneButton;

		/// <summary>
		/// Passed on unchanged to every LoanDetailForm this form opens.
		/// </summary>
		private Media mediaType;
		/// <summary>
		/// The loans in this list are read by row index. Each list view item stores that index in
		/// its Tag, so the index must stay valid until the list is reloaded.
		/// </summary>
		private CollectionItemLoanList listOfLoans;
		private TemplateList listOfLetters;

		private System.ComponentModel.IContainer components = null;

		#region Constructors
		public LoanManagementForm(Media mediaType)
		{
			InitializeComponent();

			this.mediaType = mediaType;
			this.Text = "Manage Loans";

			this.listOfLoans = new CollectionItemLoanList(-1, -1, false);
			this.listOfLetters = new TemplateList(Template.TemplateTypes.LoanReminderLetter, new Media("ALL"));
			this.listOfLetters.Open();
			// The letter box shows each layout's Name and holds its ID. The user's last chosen
			// letter is then selected from the settings.
			UI.BindToControl(this.listOfLetters, "Name", "ID", null, string.Empty, this.letterComboBox);
			UI.SetIDColumnForBoundList(this.listOfLetters, Setting.User.SelectedLoanReminderLetter, this.letterComboBox);

			FillList();
		}
		#endregion

		#region Event handling code
		/// <summary>
		/// Rebuilds the rows from the loans already in memory; the list is not reloaded.
		/// </summary>
		private void overdueOnlyCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			FillList();
		}

		private void loanListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ToggleControls();
		}

		private void loanListView_DoubleClick(object sender, System.EventArgs e)
		{
			ShowDetails();
		}

		private void checkInButton_Click(object sender, System.EventArgs e)
		{
			CheckIn();
		}

		private void detailsButton_Click(object sender, System.EventArgs e)
		{
			ShowDetails();
		}

		private void printLettersButton_Click(object sender, System.EventArgs e)
		{
			SendReminders(false);
		}

		private void emailButton_Click(object sender, System.EventArgs e)
		{
			SendReminders(true);
		}
		#endregion

		#region Private methods
		private static bool IsOverdue(SqlDateTime dueDate)
		{
			// A null due date is never overdue. Only the date parts are compared, so a loan due on
			// the 10th counts as overdue from the 11th, not during the 10th.
			return !Helper.IsNullDate(dueDate) && dueDate.Value.Date < DateTime.Today;
		}

		/// <summary>
		/// Each row carries the index of its loan in the list in its Tag.
		/// </summary>
		private void FillList()
		{
			// BeginUpdate and EndUpdate stop the list from redrawing after each row is added.
			this.loanListView.BeginUpdate();
			this.loanListView.Items.Clear();

			for (int i = 0; i < this.listOfLoans.Count; i++)
			{
				SqlDateTime startDate = this.listOfLoans.GetFieldAsDateTime(i, "StartDate");
				SqlDateTime dueDate = this.listOfLoans.GetFieldAsDateTime(i, "DueDate");
				bool isOverdue = IsOverdue(dueDate);

				// A row that is filtered out still uses up its index i. As a result, a visible
				// row's position can differ from its Tag.
				if (this.overdueOnlyCheckBox.Checked && !isOverdue)
					continue;

				ListViewItem item = new ListViewItem(this.listOfLoans.GetFieldAsString(i, "Title"));
				item.SubItems.Add(this.listOfLoans.GetFieldAsString(i, "Name"));
				item.SubItems.Add(Helper.IsNullDate(startDate) ? string.Empty : startDate.Value.ToShortDateString());
				item.SubItems.Add(Helper.IsNullDate(dueDate) ? string.Empty : dueDate.Value.ToShortDateString());
				if (isOverdue)
					item.ForeColor = System.Drawing.Color.Red;
				item.Tag = i;
				this.loanListView.Items.Add(item);
			}

			this.loanListView.EndUpdate();
			ToggleControls();
		}

		/// <summary>
		/// Check In and Details need a selected row. The letter buttons need only a non-empty list,
		/// because SendReminders can work from ticked rows instead.
		/// </summary>
		private void ToggleControls()
		{
			bool hasSelection = (this.loanListView.SelectedItems.Count > 0);

			this.emptyListLabel.Visible = (this.loanListView.Items.Count == 0);
			this.checkInButton.Enabled = hasSelection;
			this.detailsButton.Enabled = hasSelection;
			this.printLettersButton.Enabled = (this.loanListView.Items.Count > 0);
			this.emailButton.Enabled = (this.loanListView.Items.Count > 0);
		}

		/// <summary>
		/// Reloads the loans from their source and then rebuilds the rows, so that the list and the
		/// Tag indexes match the stored loans again.
		/// </summary>
		private void Refresh()
		{
			this.listOfLoans.Refresh();
			FillList();
		}

		private int GetSelectedRowIndex()
		{
			// Returns -1 when nothing is selected. MultiSelect is off, so at most one item is
			// selected.
			if (this.loanListView.SelectedItems.Count == 0)
				return -1;

			return (int)this.loanListView.SelectedItems[0].Tag;
		}

		private void CheckIn()
		{
			int index = GetSelectedRowIndex();
			if (index == -1)
				return;

			// Check-in is opened by the collection item's ID, whereas ShowDetails opens the loan's
			// own ID.
			int collectionItemID = this.listOfLoans.GetFieldAsInt(index, "CollectionItemID");
			using (LoanDetailForm form = new LoanDetailForm(Loan.LoanTypes.CheckIn, collectionItemID, this.mediaType, false))
			{
				form.ShowDialog();
			}
			// The list is refreshed after the dialog closes, whatever the dialog result was.
			Refresh();
		}

		private void ShowDetails()
		{
			int index = GetSelectedRowIndex();
			if (index == -1)
				return;

			using (LoanDetailForm form = new LoanDetailForm(this.listOfLoans.GetFieldAsInt(index, "ID"), true, this.mediaType, false))
			{
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Groups the loans ticked, or else selected, by borrower, and sends each borrower one
		/// reminder listing his loans.
		/// </summary>
		private void SendReminders(bool byEmail)
		{
			// Maps a borrower's ID to a DataSet holding one "Loans" table with that borrower's
			// rows.
			Dictionary<int, DataSet> loansByUser = new Dictionary<int, DataSet>();
			// Ticked rows win. With none ticked, the selected row is used, and there is at most
			// one because MultiSelect is off.
			System.Collections.IList rows = (this.loanListView.CheckedItems.Count > 0) ? (System.Collections.IList)this.loanListView.CheckedItems : (System.Collections.IList)this.loanListView.SelectedItems;

			foreach (ListViewItem item in rows)
			{
				int index = (int)item.Tag;
				int userID = this.listOfLoans.GetFieldAsInt(index, "UserID");

				// The first row for a borrower creates that borrower's table, and later rows are
				// added to it. For example, three ticked loans, two belonging to user 5 and one to
				// user 8, give two tables and so two reminders.
				if (!loansByUser.ContainsKey(userID))
				{
					DataTable table = new DataTable("Loans");
					table.Columns.Add("Type", typeof(string));
					table.Columns.Add("Title", typeof(string));
					table.Columns.Add("DueDate", typeof(DateTime));
					DataSet data = new DataSet();
					data.Tables.Add(table);
					loansByUser.Add(userID, data);
				}

				SqlDateTime dueDate = this.listOfLoans.GetFieldAsDateTime(index, "DueDate");
				DataRow row = loansByUser[userID].Tables[0].NewRow();
				row["Type"] = IsOverdue(dueDate) ? TEXT_OVERDUE : TEXT_ONLOAN;
				row["Title"] = this.listOfLoans.GetFieldAsString(index, "Title");
				// A null due date leaves DueDate as DBNull in the row.
				if (!Helper.IsNullDate(dueDate))
					row["DueDate"] = dueDate.Value;
				loansByUser[userID].Tables[0].Rows.Add(row);
			}

			// This case arises when nothing is ticked and nothing is selected.
			if (loansByUser.Count == 0)
			{
				UI.ShowErrorDialog(ERROR_NOLOANS);
				return;
			}

			int letterID = UI.GetIDColumnForBoundList(this.letterComboBox);
			// The chosen layout is saved before any sending, so it is kept even if the e-mail
			// checks below fail.
			Setting.User.SelectedLoanReminderLetter = letterID;

			StringList errors = new StringList();
			Template emailTemplate = null;

			if (byEmail)
			{
				emailTemplate = GetEmailTemplate(Template.TemplateTypes.LoanReminderEmail, ref errors);
				if (emailTemplate == null)
				{
					UI.ShowErrorDialog(errors.Text);
					return;
				}
			}

			int countSent = 0;

			try
			{
				foreach (KeyValuePair<int, DataSet> loans in loansByUser)
				{
					// The report groups by Type, so the rows go to it sorted that way.
					loans.Value.Tables[0].DefaultView.Sort = "Type DESC, DueDate";
					// ToTable copies the rows in the view's sort order into a new table named
					// "Loans". The table in the map itself keeps its insertion order.
					DataSet data = new DataSet();
					data.Tables.Add(loans.Value.Tables[0].DefaultView.ToTable("Loans"));

					// Letters are previewed one borrower at a time, and each preview appears only
					// after the previous one has been closed.
					if (!byEmail)
						PreviewLetter(Report.Types.LoanReminderLetter, data, letterID, loans.Key, ref errors);
					else if (SendLetter(Report.Types.LoanReminderLetter, emailTemplate, data, letterID, loans.Key, TEXT_ATTACHMENTNAME, ref errors))
						countSent++;
				}
			}
			finally
			{
				// The template is disposed even if a preview or a send throws an exception.
				if (emailTemplate != null)
					emailTemplate.Dispose();
			}

			// For e-mail the count is always added to errors, so the message form always appears
			// after e-mailing. For letters it appears only when there are errors.
			if (byEmail)
				errors.Add(string.Format(TEXT_EMAILSSENT, countSent));

			if (errors.Count() > 0)
			{
				using (MessageForm form = new MessageForm())
				{
					form.Message = errors.Text;
					form.ShowDialog(this);
				}
			}
		}
		#endregion

		#region Letters
		/// <summary>
		/// The e-mail template of the given type, once the e-mail settings are known to be complete;
		/// null, with the reasons in errors, when either is missing.
		/// </summary>
		internal static Template GetEmailTemplate(Template.TemplateTypes templateType, ref StringList errors)
		{
			// Problems with the settings are added to errors, and no template is loaded.
			if (!Email.AreEmailSettingsValid(ref errors))
				return null;

			Template template = Email.GetTemplateForEmail(templateType);
			if (template == null)
			{
				errors.Add(Email.ERROR_NOEMAILTEMPLATE);
				return null;
			}

			// A template with a blank Name (used as the subject) or a blank Layout (used as the
			// body) is disposed here. Any template that is returned belongs to the caller, who
			// must dispose it.
			if (template.GetFieldAsString("Name").Trim() == string.Empty || template.GetFieldAsString("Layout").Trim() == string.Empty)
			{
				template.Dispose();
				errors.Add(Email.ERROR_EMAILTEMPLATEBLANK);
				return null;
			}

			return template;
		}

		/// <summary>
		/// Shows one member's letter, made from the letter layout with the given rows, in the
		/// report viewer, from which it can be printed.
		/// </summary>
		internal static void PreviewLetter(Report.Types reportType, DataSet data, int letterID, int userID, ref StringList errors)
		{
			using (Report report = new Report(reportType, data, letterID, 0, userID))
			using (ReportViewerForm viewer = new ReportViewerForm(report, false))
			{
				viewer.Preview(ref errors);
			}
		}

		/// <summary>
		/// E-mails one member the template's subject (its name) and text (its layout), with
		/// his letter attached as a PDF document. A member without an e-mail address is reported
		/// in errors.
		/// </summary>
		internal static bool SendLetter(Report.Types reportType, Template template, DataSet data, int letterID, int userID, string attachmentName, ref StringList errors)
		{
			string toAddress = string.Empty;
			string nameOfUser;

			using (User user = new User(userID))
			{
				nameOfUser = user.FullName;
			}

			// A value above 0 means the user has an address record. Otherwise toAddress stays
			// empty and the member is reported as having no address.
			int addressID = Address.GetIDFromParentID(userID, Address.AddressTypes.User);
			if (addressID > 0)
			{
				using (Address address = new Address(addressID))
				{
					toAddress = address.GetFieldAsString("Email").Trim();
				}
			}

			if (toAddress == string.Empty)
			{
				errors.Add(nameOfUser + ": " + Email.ERROR_BLANKTOADDRESS);
				return false;
			}

			using (Report report = new Report(reportType, data, letterID, 0, userID))
			using (ReportViewerForm viewer = new ReportViewerForm(report, false))
			{
				// The stream is disposed in the finally block, including on the early return when
				// the PDF export fails.
				MemoryStream stream = new MemoryStream();
				try
				{
					if (!viewer.ExportToPDF(ref stream, ref errors))
						return false;

					// The send errors are kept apart so that their text can be prefixed with the
					// member's name before being added to errors.
					StringList sendErrors = new StringList();
					if (new Email().Send(toAddress, template.GetFieldAsString("Name"), template.GetFieldAsString("Layout"), stream, attachmentName, ref sendErrors))
						return true;

					errors.Add(nameOfUser + ": " + sendErrors.Text);
					return false;
				}
				finally
				{
					stream.Dispose();
				}
			}
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			// The loan and letter lists are disposed, and the data bindings cleared, whatever the
			// value of disposing.
			if (this.listOfLoans != null)
				this.listOfLoans.Dispose();
			if (this.listOfLetters != null)
				this.listOfLetters.Dispose();

			UI.ClearDataBindings(this);

			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// CheckBoxes on and MultiSelect off give the two choices that SendReminders picks between.
		/// doneButton is also CancelButton, so pressing Esc closes the form with OK.
		/// </summary>
		private void InitializeComponent()
		{
			this.headerPanel = new System.Windows.Forms.Panel();
			this.headerLabel = new System.Windows.Forms.Label();
			this.header2Label = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.loanListView = new System.Windows.Forms.ListView();
			this.titleColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.startDateColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.dueDateColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.emptyListLabel = new System.Windows.Forms.Label();
			this.overdueOnlyCheckBox = new System.Windows.Forms.CheckBox();
			this.checkInButton = new System.Windows.Forms.Button();
			this.detailsButton = new System.Windows.Forms.Button();
			this.letterLabel = new System.Windows.Forms.Label();
			this.letterComboBox = new System.Windows.Forms.ComboBox();
			this.printLettersButton = new System.Windows.Forms.Button();
			this.emailButton = new System.Windows.Forms.Button();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.doneButton = new System.Windows.Forms.Button();
			this.headerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.Controls.Add(this.groupBox1);
			this.headerPanel.Controls.Add(this.header2Label);
			this.headerPanel.Controls.Add(this.headerLabel);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(644, 64);
			this.headerPanel.TabIndex = 0;
			// 
			// headerLabel
			// 
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.Location = new System.Drawing.Point(14, 4);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(500, 36);
			this.headerLabel.TabIndex = 0;
			this.headerLabel.Text = "Manage Loans";
			// 
			// header2Label
			// 
			this.header2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.header2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.header2Label.Location = new System.Drawing.Point(16, 40);
			this.header2Label.Name = "header2Label";
			this.header2Label.Size = new System.Drawing.Size(600, 17);
			this.header2Label.TabIndex = 1;
			this.header2Label.Text = "Check in items on loan and remind borrowers of their loans.";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(0, 60);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(660, 4);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// 
			// loanListView
			// 
			this.loanListView.CheckBoxes = true;
			this.loanListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.titleColumnHeader,
			this.nameColumnHeader,
			this.startDateColumnHeader,
			this.dueDateColumnHeader});
			this.loanListView.FullRowSelect = true;
			this.loanListView.HideSelection = false;
			this.loanListView.Location = new System.Drawing.Point(16, 78);
			this.loanListView.MultiSelect = false;
			this.loanListView.Name = "loanListView";
			this.loanListView.Size = new System.Drawing.Size(520, 260);
			this.loanListView.TabIndex = 1;
			this.loanListView.View = System.Windows.Forms.View.Details;
			this.loanListView.DoubleClick += new System.EventHandler(this.loanListView_DoubleClick);
			this.loanListView.SelectedIndexChanged += new System.EventHandler(this.loanListView_SelectedIndexChanged);
			// 
			// titleColumnHeader
			// 
			this.titleColumnHeader.Text = "Title";
			this.titleColumnHeader.Width = 190;
			// 
			// nameColumnHeader
			// 
			this.nameColumnHeader.Text = "Borrower";
			this.nameColumnHeader.Width = 140;
			// 
			// startDateColumnHeader
			// 
			this.startDateColumnHeader.Text = "Loaned";
			this.startDateColumnHeader.Width = 85;
			// 
			// dueDateColumnHeader
			// 
			this.dueDateColumnHeader.Text = "Due";
			this.dueDateColumnHeader.Width = 85;
			// 
			// emptyListLabel
			// 
			this.emptyListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyListLabel.Location = new System.Drawing.Point(17, 106);
			this.emptyListLabel.Name = "emptyListLabel";
			this.emptyListLabel.Size = new System.Drawing.Size(518, 17);
			this.emptyListLabel.TabIndex = 20;
			this.emptyListLabel.Text = "No items to display in this list.";
			this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyListLabel.Visible = false;
			// 
			// overdueOnlyCheckBox
			// 
			this.overdueOnlyCheckBox.Location = new System.Drawing.Point(16, 344);
			this.overdueOnlyCheckBox.Name = "overdueOnlyCheckBox";
			this.overdueOnlyCheckBox.Size = new System.Drawing.Size(300, 20);
			this.overdueOnlyCheckBox.TabIndex = 2;
			this.overdueOnlyCheckBox.Text = "Only show overdue loans";
			this.overdueOnlyCheckBox.CheckedChanged += new System.EventHandler(this.overdueOnlyCheckBox_CheckedChanged);
			// 
			// checkInButton
			// 
			this.checkInButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkInButton.Location = new System.Drawing.Point(546, 78);
			this.checkInButton.Name = "checkInButton";
			this.checkInButton.Size = new System.Drawing.Size(82, 23);
			this.checkInButton.TabIndex = 3;
			this.checkInButton.Text = "Check In";
			this.checkInButton.Click += new System.EventHandler(this.checkInButton_Click);
			// 
			// detailsButton
			// 
			this.detailsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.detailsButton.Location = new System.Drawing.Point(546, 109);
			this.detailsButton.Name = "detailsButton";
			this.detailsButton.Size = new System.Drawing.Size(82, 23);
			this.detailsButton.TabIndex = 4;
			this.detailsButton.Text = "Details";
			this.detailsButton.Click += new System.EventHandler(this.detailsButton_Click);
			// 
			// letterLabel
			// 
			this.letterLabel.AutoSize = true;
			this.letterLabel.Location = new System.Drawing.Point(16, 378);
			this.letterLabel.Name = "letterLabel";
			this.letterLabel.TabIndex = 21;
			this.letterLabel.Text = "Reminder letter:";
			// 
			// letterComboBox
			// 
			this.letterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.letterComboBox.Location = new System.Drawing.Point(130, 375);
			this.letterComboBox.Name = "letterComboBox";
			this.letterComboBox.Size = new System.Drawing.Size(200, 21);
			this.letterComboBox.TabIndex = 5;
			// 
			// printLettersButton
			// 
			this.printLettersButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.printLettersButton.Location = new System.Drawing.Point(340, 374);
			this.printLettersButton.Name = "printLettersButton";
			this.printLettersButton.Size = new System.Drawing.Size(95, 23);
			this.printLettersButton.TabIndex = 6;
			this.printLettersButton.Text = "Letters...";
			this.printLettersButton.Click += new System.EventHandler(this.printLettersButton_Click);
			// 
			// emailButton
			// 
			this.emailButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.emailButton.Location = new System.Drawing.Point(441, 374);
			this.emailButton.Name = "emailButton";
			this.emailButton.Size = new System.Drawing.Size(95, 23);
			this.emailButton.TabIndex = 7;
			this.emailButton.Text = "E-mail";
			this.emailButton.Click += new System.EventHandler(this.emailButton_Click);
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(-2, 410);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(660, 4);
			this.div1Box.TabIndex = 22;
			this.div1Box.TabStop = false;
			// 
			// doneButton
			// 
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Location = new System.Drawing.Point(553, 422);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 25);
			this.doneButton.TabIndex = 8;
			this.doneButton.Text = "Done";
			// 
			// LoanManagementForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.doneButton;
			this.ClientSize = new System.Drawing.Size(644, 457);
			this.Controls.Add(this.emptyListLabel);
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.emailButton);
			this.Controls.Add(this.printLettersButton);
			this.Controls.Add(this.letterComboBox);
			this.Controls.Add(this.letterLabel);
			this.Controls.Add(this.detailsButton);
			this.Controls.Add(this.checkInButton);
			this.Controls.Add(this.overdueOnlyCheckBox);
			this.Controls.Add(this.loanListView);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoanManagementForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.headerPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
