/*
 * Manages the accounts of all members in one list: name, code, membership role and the balance
 * of the member's account, with a filter that shows only members who owe the library money. A
 * member's details open in the user form under an edit lock. For the members ticked (or, with none
 * ticked, the member selected) the form sends account statements: a letter made from the chosen
 * account letter layout with the member's unsettled charges and payments, previewed for printing,
 * or an e-mail made from the account e-mail template with the letter attached as a PDF document.
 * The layout chosen is remembered.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LE
{
	public class UserManagementForm : System.Windows.Forms.Form
	{
		private const string TEXT_ATTACHMENTNAME = "Statement.pdf";
		private const string TEXT_EMAILSSENT = "{0} e-mail(s) sent.";
		private const string ERROR_NOUSERS = "Tick or select the members to send statements to.";

		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView userListView;
		private System.Windows.Forms.ColumnHeader nameColumnHeader;
		private System.Windows.Forms.ColumnHeader codeColumnHeader;
		private System.Windows.Forms.ColumnHeader roleColumnHeader;
		private System.Windows.Forms.ColumnHeader balanceColumnHeader;
		private System.Windows.Forms.Label emptyListLabel;
		private System.Windows.Forms.CheckBox owingOnlyCheckBox;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Label letterLabel;
		private System.Windows.Forms.ComboBox letterComboBox;
		private System.Windows.Forms.Button printLettersButton;
		private System.Windows.Forms.Button emailButton;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button doneButton;

		private UserList listOfUsers;
		private TemplateList listOfLetters;

		private System.ComponentModel.IContainer components = null;

		#region Constructors
		/// <summary>
		/// The constructor builds the controls first, then opens the letter layouts for all media
		/// and binds them to the combo box by ID. It then selects the layout saved in the user's
		/// settings and fills the member list last, so the form opens with the previous choice
		/// already in place.
		/// </summary>
		public UserManagementForm(Media mediaType)
		{
			InitializeComponent();

			this.Text = "Manage User Accounts";

			this.listOfUsers = new UserList();
			this.listOfLetters = new TemplateList(Template.TemplateTypes.UserAccountLetter, new Media("ALL"));
			this.listOfLetters.Open();
			UI.BindToControl(this.listOfLetters, "Name", "ID", null, string.Empty, this.letterComboBox);
			UI.SetIDColumnForBoundList(this.listOfLetters, Setting.User.SelectedUserAccountLetter, this.letterComboBox);

			FillList();
		}
		#endregion

		#region Event handling code
		/// <summary>
		/// Rebuilding clears every row, so ticks and the selection are lost whenever the filter
		/// changes.
		/// </summary>
		private void owingOnlyCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			FillList();
		}

		private void userListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ToggleControls();
		}

		private void userListView_DoubleClick(object sender, System.EventArgs e)
		{
			Edit();
		}

		private void editButton_Click(object sender, System.EventArgs e)
		{
			Edit();
		}

		private void printLettersButton_Click(object sender, System.EventArgs e)
		{
			SendStatements(false);
		}

		private void emailButton_Click(object sender, System.EventArgs e)
		{
			SendStatements(true);
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Each row carries the member's ID in its Tag.
		/// </summary>
		private void FillList()
		{
			try
			{
				UI.ShowBusy(true);
				this.userListView.BeginUpdate();
				this.userListView.Items.Clear();

				// Each fill opens a charge list for every member to recalculate the balance, and
				// disposes it at once. The cost of a fill therefore grows with the number of
				// members.
				for (int i = 0; i < this.listOfUsers.Count; i++)
				{
					int userID = this.listOfUsers.GetFieldAsInt(i, "ID");
					decimal balance;

					using (ChargeList charges = new ChargeList(userID, true, false))
					{
						balance = charges.CalculateBalance();
					}

					// The balance is payments less charges, so a member who owes has a negative one.
					if (this.owingOnlyCheckBox.Checked && balance >= 0)
						continue;

					ListViewItem item = new ListViewItem(Helper.GetFullNameForDisplay(this.listOfUsers.GetFieldAsString(i, "LastName"), this.listOfUsers.GetFieldAsString(i, "FirstName")));
					item.SubItems.Add(this.listOfUsers.GetFieldAsString(i, "Code"));
					item.SubItems.Add(this.listOfUsers.GetFieldAsString(i, "MembershipRoleName"));
					item.SubItems.Add(balance.ToString("c"));
					// Payments of 5.00 against charges of 17.50 give -12.50. That row is drawn in
					// red and is kept when the filter is on, while a balance of 0 is hidden.
					if (balance < 0)
						item.ForeColor = System.Drawing.Color.Red;
					item.Tag = userID;
					this.userListView.Items.Add(item);
				}
			}
			finally
			{
				// The finally block ends the update and clears the busy state even if a charge
				// list throws. ToggleControls is then skipped.
				this.userListView.EndUpdate();
				UI.ShowBusy(false);
			}

			ToggleControls();
		}

		/// <summary>
		/// The print and e-mail buttons need only some rows to be enabled. SendStatements itself
		/// rejects the case where nothing is ticked or selected.
		/// </summary>
		private void ToggleControls()
		{
			this.emptyListLabel.Visible = (this.userListView.Items.Count == 0);
			this.editButton.Enabled = (this.userListView.SelectedItems.Count > 0);
			this.printLettersButton.Enabled = (this.userListView.Items.Count > 0);
			this.emailButton.Enabled = (this.userListView.Items.Count > 0);
		}

		/// <summary>
		/// Opens the member in the user form, holding an edit lock as the user list does.
		/// </summary>
		private void Edit()
		{
			if (this.userListView.SelectedItems.Count == 0)
				return;

			int userID = (int)this.userListView.SelectedItems[0].Tag;

			// The lock form may be dismissed without removing the lock, so the second check
			// decides whether editing can go on.
			if (User.IsLocked(userID))
			{
				if (UI.ShowLockForm() == false)
					return;
			}
			if (User.IsLocked(userID))
			{
				UI.ShowMessageDialog("Unable to remove the selected lock.");
				return;
			}

			// The lock is released in the finally block whether the dialog returns OK, is
			// cancelled or throws. The return inside the using block still runs that finally.
			Lock userLock = User.AddLock(userID);
			try
			{
				using (UserDetailForm form = new UserDetailForm(userID))
				{
					if (form.ShowDialog() != DialogResult.OK)
						return;
				}
			}
			finally
			{
				User.RemoveLock(userLock);
			}

			// The members are reloaded only after OK, so edited names, codes and roles show in the
			// rebuilt rows.
			this.listOfUsers.Refresh();
			FillList();
		}

		/// <summary>
		/// Sends each member ticked, or else selected, one statement of his unsettled account.
		/// </summary>
		private void SendStatements(bool byEmail)
		{
			// Any tick wins, and the selection is then ignored. MultiSelect is off, so a selection
			// alone sends to at most one member.
			System.Collections.IList rows = (this.userListView.CheckedItems.Count > 0) ? (System.Collections.IList)this.userListView.CheckedItems : (System.Collections.IList)this.userListView.SelectedItems;

			if (rows.Count == 0)
			{
				UI.ShowErrorDialog(ERROR_NOUSERS);
				return;
			}

			// The layout is saved as the user's choice before anything is sent, even if the e-mail
			// template cannot be found afterwards.
			int letterID = UI.GetIDColumnForBoundList(this.letterComboBox);
			Setting.User.SelectedUserAccountLetter = letterID;

			StringList errors = new StringList();
			Template emailTemplate = null;

			if (byEmail)
			{
				// When no template is found, the reason is in errors and nothing is sent to
				// anyone.
				emailTemplate = LoanManagementForm.GetEmailTemplate(Template.TemplateTypes.UserAccountEmail, ref errors);
				if (emailTemplate == null)
				{
					UI.ShowErrorDialog(errors.Text);
					return;
				}
			}

			int countSent = 0;

			try
			{
				// A failure for one member only adds to errors through the ref argument, and the
				// loop goes on to the next member.
				foreach (ListViewItem item in rows)
				{
					int userID = (int)item.Tag;
					DataSet data = new DataSet();

					// The sorted rows are copied into the DataSet by ToTable, so the letter still
					// has its data after the charge list is disposed.
					using (ChargeList charges = new ChargeList(userID, true, false))
					{
						// The report groups by Type, so the rows go to it sorted that way.
						DataView view = new DataView(charges.Query);
						view.Sort = "Type, StartDate";
						data.Tables.Add(view.ToTable("Charges"));
					}

					if (!byEmail)
						LoanManagementForm.PreviewLetter(Report.Types.UserAccountLetter, data, letterID, userID, ref errors);
					else if (LoanManagementForm.SendLetter(Report.Types.UserAccountLetter, emailTemplate, data, letterID, userID, TEXT_ATTACHMENTNAME, ref errors))
						countSent++;
				}
			}
			finally
			{
				// The template is disposed even when sending throws partway through the members.
				if (emailTemplate != null)
					emailTemplate.Dispose();
			}

			// The count is always reported for e-mail, so a run that sends 0 still shows a
			// message.
			if (byEmail)
				errors.Add(string.Format(TEXT_EMAILSSENT, countSent));

			// Letters previewed without errors show no message.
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

		#region Dispose
		/// <summary>
		/// The two lists are disposed whatever the value of disposing, and the bindings are cleared
		/// before the base form disposes its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			if (this.listOfUsers != null)
				this.listOfUsers.Dispose();
			if (this.listOfLetters != null)
				this.listOfLetters.Dispose();

			UI.ClearDataBindings(this);

			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// The list view has tick boxes and single selection, which the tick-or-selection rule
		/// relies on. The Done button is both the OK result and the CancelButton, so pressing Esc
		/// closes the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.headerPanel = new System.Windows.Forms.Panel();
			this.headerLabel = new System.Windows.Forms.Label();
			this.header2Label = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.userListView = new System.Windows.Forms.ListView();
			this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.codeColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.roleColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.balanceColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.emptyListLabel = new System.Windows.Forms.Label();
			this.owingOnlyCheckBox = new System.Windows.Forms.CheckBox();
			this.editButton = new System.Windows.Forms.Button();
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
			this.headerLabel.Text = "Manage User Accounts";
			// 
			// header2Label
			// 
			this.header2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.header2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.header2Label.Location = new System.Drawing.Point(16, 40);
			this.header2Label.Name = "header2Label";
			this.header2Label.Size = new System.Drawing.Size(600, 17);
			this.header2Label.TabIndex = 1;
			this.header2Label.Text = "Review the members' accounts and send them their statements.";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(0, 60);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(660, 4);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// 
			// userListView
			// 
			this.userListView.CheckBoxes = true;
			this.userListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.nameColumnHeader,
			this.codeColumnHeader,
			this.roleColumnHeader,
			this.balanceColumnHeader});
			this.userListView.FullRowSelect = true;
			this.userListView.HideSelection = false;
			this.userListView.Location = new System.Drawing.Point(16, 78);
			this.userListView.MultiSelect = false;
			this.userListView.Name = "userListView";
			this.userListView.Size = new System.Drawing.Size(520, 260);
			this.userListView.TabIndex = 1;
			this.userListView.View = System.Windows.Forms.View.Details;
			this.userListView.DoubleClick += new System.EventHandler(this.userListView_DoubleClick);
			this.userListView.SelectedIndexChanged += new System.EventHandler(this.userListView_SelectedIndexChanged);
			// 
			// nameColumnHeader
			// 
			this.nameColumnHeader.Text = "Name";
			this.nameColumnHeader.Width = 190;
			// 
			// codeColumnHeader
			// 
			this.codeColumnHeader.Text = "Code";
			this.codeColumnHeader.Width = 90;
			// 
			// roleColumnHeader
			// 
			this.roleColumnHeader.Text = "Role";
			this.roleColumnHeader.Width = 130;
			// 
			// balanceColumnHeader
			// 
			this.balanceColumnHeader.Text = "Balance";
			this.balanceColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.balanceColumnHeader.Width = 85;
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
			// owingOnlyCheckBox
			// 
			this.owingOnlyCheckBox.Location = new System.Drawing.Point(16, 344);
			this.owingOnlyCheckBox.Name = "owingOnlyCheckBox";
			this.owingOnlyCheckBox.Size = new System.Drawing.Size(400, 20);
			this.owingOnlyCheckBox.TabIndex = 2;
			this.owingOnlyCheckBox.Text = "Only show members who owe the library";
			this.owingOnlyCheckBox.CheckedChanged += new System.EventHandler(this.owingOnlyCheckBox_CheckedChanged);
			// 
			// editButton
			// 
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(546, 78);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(82, 23);
			this.editButton.TabIndex = 3;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// letterLabel
			// 
			this.letterLabel.AutoSize = true;
			this.letterLabel.Location = new System.Drawing.Point(16, 378);
			this.letterLabel.Name = "letterLabel";
			this.letterLabel.TabIndex = 21;
			this.letterLabel.Text = "Statement letter:";
			// 
			// letterComboBox
			// 
			this.letterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.letterComboBox.Location = new System.Drawing.Point(130, 375);
			this.letterComboBox.Name = "letterComboBox";
			this.letterComboBox.Size = new System.Drawing.Size(200, 21);
			this.letterComboBox.TabIndex = 4;
			// 
			// printLettersButton
			// 
			this.printLettersButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.printLettersButton.Location = new System.Drawing.Point(340, 374);
			this.printLettersButton.Name = "printLettersButton";
			this.printLettersButton.Size = new System.Drawing.Size(95, 23);
			this.printLettersButton.TabIndex = 5;
			this.printLettersButton.Text = "Letters...";
			this.printLettersButton.Click += new System.EventHandler(this.printLettersButton_Click);
			// 
			// emailButton
			// 
			this.emailButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.emailButton.Location = new System.Drawing.Point(441, 374);
			this.emailButton.Name = "emailButton";
			this.emailButton.Size = new System.Drawing.Size(95, 23);
			this.emailButton.TabIndex = 6;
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
			this.doneButton.TabIndex = 7;
			this.doneButton.Text = "Done";
			// 
			// UserManagementForm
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
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.owingOnlyCheckBox);
			this.Controls.Add(this.userListView);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserManagementForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.headerPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
