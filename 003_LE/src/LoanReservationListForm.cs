/*
 * Shows the reservation queue of one item: the members waiting for it, first come first served.
 * Staff who manage all loans can add a member to the queue (picked from the user list, with the
 * checks of Reservation.Create), remove a reservation, or select one; Select, or a double-click,
 * ends the dialog with the reservation's ID in SelectedRowID and its member in UserID, which the
 * loan form then uses as the borrower. Done leaves both at -1.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Select, double-click, Add and Remove all act on the bound list, and after each change the
	/// list reloads and reselects a row by reservation ID. Only Select and double-click change the
	/// two public IDs.
	/// </summary>
	public class LoanReservationListForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.ListBox reservationListBox;
		private System.Windows.Forms.Label emptyListLabel;
		private System.Windows.Forms.Button selectButton;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button doneButton;

		/// <summary>
		/// Holds the queue rows for this one item. It is bound to the list box by its Name column,
		/// and this form disposes it.
		/// </summary>
		private ReservationList listOfReservations;
		private int IDOfCollectionItem;
		private int IDOfSeletedRow;
		private int IDOfUser;

		private System.ComponentModel.IContainer components = null;

		#region Class Properties
		/// <summary>
		/// The ID of the reservation selected, or -1.
		/// </summary>
		public int SelectedRowID
		{
			get { return this.IDOfSeletedRow; }
		}

		/// <summary>
		/// The member of the reservation selected, or -1.
		/// </summary>
		public int UserID
		{
			get { return this.IDOfUser; }
		}
		#endregion

		#region Constructors
		public LoanReservationListForm(int collectionItemID)
		{
			InitializeComponent();

			this.IDOfCollectionItem = collectionItemID;
			// Both IDs start at -1. Done has the Cancel result and never touches them, so it
			// returns -1 for each.
			this.IDOfSeletedRow = -1;
			this.IDOfUser = -1;
			this.Text = "Reservations - " + CollectionItem.GetTitle(collectionItemID);

			this.listOfReservations = new ReservationList(collectionItemID, -1);
			UI.BindToControl(this.listOfReservations, "Name", this.reservationListBox);
			// -1 matches no row, so when the queue has any rows the first row is selected.
			ToggleControls(-1);
		}
		#endregion

		#region Event handling code
		/// <summary>
		/// This calls the private Close declared below, which only sets DialogResult. It does
		/// nothing when no row is selected.
		/// </summary>
		private void selectButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void reservationListBox_DoubleClick(object sender, System.EventArgs e)
		{
			Close();
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			Add();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		private void reservationListBox_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Insert) Add();
			if (e.KeyCode == Keys.Delete) Remove();
		}
		#endregion

		#region Private methods
		/// <summary>
		/// The Add button is never disabled, so a member can still be queued when the list is
		/// empty. For example, after Add returns reservation 12, FindRow locates row 12, perhaps at
		/// index 3, and selects it. An ID that is not found selects index 0.
		/// </summary>
		private void ToggleControls(int IDToSelect)
		{
			bool isEmpty = (this.listOfReservations.Count < 1);

			this.emptyListLabel.Visible = isEmpty;
			this.selectButton.Enabled = !isEmpty;
			this.removeButton.Enabled = !isEmpty;

			if (!isEmpty)
			{
				int index = this.listOfReservations.FindRow("ID", IDToSelect);
				this.reservationListBox.SelectedIndex = (index == -1) ? 0 : index;
			}
		}

		/// <summary>
		/// Reloads the rows from the data first, because ToggleControls reads Count and FindRow
		/// from the reloaded list.
		/// </summary>
		private void Refresh(int IDToSelect)
		{
			this.listOfReservations.Refresh();
			ToggleControls(IDToSelect);
		}

		/// <summary>
		/// Adds a member, picked from the user list, to the end of the queue.
		/// </summary>
		private void Add()
		{
			int userID;

			using (UserListForm form = new UserListForm(-1))
			{
				form.ShowDialog();
				// The user list opens with no row preselected. SelectedRowID stays -1 if the
				// dialog ends without a choice, and then nothing is created.
				userID = form.SelectedRowID;
			}

			if (userID == -1)
				return;

			StringList errors = new StringList();
			// Returns the new reservation's ID, or -1 with the reasons collected in errors.
			int reservationID = Reservation.Create(this.IDOfCollectionItem, userID, ref errors);

			if (reservationID == -1)
				UI.ShowErrorDialog(errors.ToString());
			else
				Refresh(reservationID);
		}

		private void Remove()
		{
			if (this.listOfReservations.Count < 1 || this.reservationListBox.SelectedIndex == -1)
				return;

			int ID = UI.GetIDColumnForBoundList(this.reservationListBox);
			if (ID == -1)
				return;

			if (UI.ShowQueryDialog(Reservation.QUERY_REMOVEITEM) != DialogResult.Yes)
				return;

			// If the removal fails, the list stays as it was and no message is shown.
			if (this.listOfReservations.Remove(ID))
				Refresh(-1);
		}

		/// <summary>
		/// Hides Form.Close: ends the dialog with the selected reservation and its member.
		/// </summary>
		private new void Close()
		{
			// Returning here leaves DialogResult unset, so the dialog stays open.
			if (this.listOfReservations.Count < 1 || this.reservationListBox.SelectedIndex == -1)
				return;

			this.IDOfSeletedRow = UI.GetIDColumnForBoundList(this.reservationListBox);
			if (this.IDOfSeletedRow == -1)
				return;

			// The reservation is loaded only to read its member. The using block disposes it
			// straight after.
			using (Reservation reservation = new Reservation(this.IDOfSeletedRow))
			{
				this.IDOfUser = reservation.GetFieldAsInt("UserID");
			}

			// Setting DialogResult on a modal form ends ShowDialog.
			this.DialogResult = DialogResult.OK;
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			if (this.listOfReservations != null)
				this.listOfReservations.Dispose();

			// Clears the bindings before base.Dispose tears the controls down.
			UI.ClearDataBindings(this);

			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.headerLabel = new System.Windows.Forms.Label();
			this.reservationListBox = new System.Windows.Forms.ListBox();
			this.emptyListLabel = new System.Windows.Forms.Label();
			this.selectButton = new System.Windows.Forms.Button();
			this.addButton = new System.Windows.Forms.Button();
			this.removeButton = new System.Windows.Forms.Button();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.doneButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// headerLabel
			// 
			this.headerLabel.Location = new System.Drawing.Point(16, 14);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(300, 17);
			this.headerLabel.TabIndex = 10;
			this.headerLabel.Text = "Members waiting for this item, in order:";
			// 
			// reservationListBox
			// 
			this.reservationListBox.Location = new System.Drawing.Point(16, 36);
			this.reservationListBox.Name = "reservationListBox";
			this.reservationListBox.Size = new System.Drawing.Size(240, 186);
			this.reservationListBox.TabIndex = 0;
			this.reservationListBox.DoubleClick += new System.EventHandler(this.reservationListBox_DoubleClick);
			this.reservationListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.reservationListBox_KeyUp);
			// 
			// emptyListLabel
			// 
			this.emptyListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyListLabel.Location = new System.Drawing.Point(17, 44);
			this.emptyListLabel.Name = "emptyListLabel";
			this.emptyListLabel.Size = new System.Drawing.Size(238, 17);
			this.emptyListLabel.TabIndex = 11;
			this.emptyListLabel.Text = "No items to display in this list.";
			this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyListLabel.Visible = false;
			// 
			// selectButton
			// 
			this.selectButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.selectButton.Location = new System.Drawing.Point(266, 36);
			this.selectButton.Name = "selectButton";
			this.selectButton.Size = new System.Drawing.Size(70, 23);
			this.selectButton.TabIndex = 1;
			this.selectButton.Text = "Select";
			this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
			// 
			// addButton
			// 
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(266, 67);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(70, 23);
			this.addButton.TabIndex = 2;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// removeButton
			// 
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(266, 98);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(70, 23);
			this.removeButton.TabIndex = 3;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(0, 234);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(360, 4);
			this.div1Box.TabIndex = 12;
			this.div1Box.TabStop = false;
			// 
			// doneButton
			// 
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Location = new System.Drawing.Point(261, 246);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 25);
			this.doneButton.TabIndex = 4;
			this.doneButton.Text = "Done";
			// 
			// LoanReservationListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.doneButton;
			this.ClientSize = new System.Drawing.Size(352, 281);
			this.Controls.Add(this.emptyListLabel);
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.selectButton);
			this.Controls.Add(this.reservationListBox);
			this.Controls.Add(this.headerLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoanReservationListForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
