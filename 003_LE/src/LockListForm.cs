/*
 * Lists the edit locks held in the database (Lock_List): what is locked, the item or user it
 * locks, who holds it and since when. A lock stays behind when the program that took it ended
 * without closing the record; an administrator removes it here so the record can be edited again.
 * Remove asks first, removes the selected locks through LockList.Remove and reloads the list.
 */
using System;
using System.Data.SqlTypes;
using System.Windows.Forms;

namespace LE
{
	public class LockListForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.Label lockHeaderLabel;
		private System.Windows.Forms.Label lockHeader2Label;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView lockListView;
		private System.Windows.Forms.ColumnHeader typeColumnHeader;
		private System.Windows.Forms.ColumnHeader nameColumnHeader;
		private System.Windows.Forms.ColumnHeader loginNameColumnHeader;
		private System.Windows.Forms.ColumnHeader dateColumnHeader;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.GroupBox divBox;
		private System.Windows.Forms.Button doneButton;
		private System.Windows.Forms.Label emptyListLabel;

		/// <summary>
		/// Holds the rows read from the lock table. This form owns it and disposes it in Dispose.
		/// </summary>
		private LockList listOfLocks;

		private System.ComponentModel.IContainer components = null;

		#region Class Construction
		public LockListForm()
		{
			InitializeComponent();

			this.Text = "List of Locks";
			this.listOfLocks = new LockList();
			// The view starts out filled, and ToggleControls runs at the end of FillList.
			this.FillList();
		}
		#endregion

		#region User Interface Methods
		private void removeButton_Click(object sender, System.EventArgs e)
		{
			this.Remove();
		}

		private void lockListView_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
				this.Remove();
		}

		/// <summary>
		/// This keeps the Remove button enabled only while a row is selected.
		/// </summary>
		private void lockListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.ToggleControls();
		}
		#endregion

		#region Miscellaneous Methods
		/// <summary>
		/// Each row carries the lock's ID in its Tag.
		/// </summary>
		private void FillList()
		{
			// EndUpdate and the busy cursor reset sit in finally, so a failed read still leaves
			// the view usable.
			try
			{
				UI.ShowBusy(true);
				this.lockListView.BeginUpdate();
				// The view is rebuilt from scratch on each call, so rows from a previous fill
				// never stay behind.
				this.lockListView.Items.Clear();

				for (int i = 0; i < this.listOfLocks.Count; i++)
				{
					string type = this.listOfLocks.GetFieldAsString(i, "Type");
					int objectID = this.listOfLocks.GetFieldAsInt(i, "ObjectID");
					SqlDateTime dateStamp = this.listOfLocks.GetFieldAsDateTime(i, "DateStamp");

					ListViewItem item = new ListViewItem(Lock.GetLockTypeFromString(type).ToString());
					// The display name is looked up from the lock's type together with the locked
					// object's ID.
					item.SubItems.Add(this.listOfLocks.GetObjectName(type, objectID));
					item.SubItems.Add(this.listOfLocks.GetFieldAsString(i, "LoginName"));
					// A null stamp shows as blank. Otherwise "g" gives the short date and time in
					// the current culture.
					item.SubItems.Add(Helper.IsNullDate(dateStamp) ? string.Empty : dateStamp.Value.ToString("g"));
					// Remove casts this Tag back to int to know which lock to delete.
					item.Tag = this.listOfLocks.GetFieldAsInt(i, "ID");
					this.lockListView.Items.Add(item);
				}
			}
			finally
			{
				this.lockListView.EndUpdate();
				UI.ShowBusy(false);
			}

			// This runs only if the fill finished without throwing, since it sits after the
			// finally block.
			this.ToggleControls();
		}

		private void ToggleControls()
		{
			this.emptyListLabel.Visible = (this.lockListView.Items.Count == 0);
			this.removeButton.Enabled = (this.lockListView.SelectedItems.Count > 0);
		}
		#endregion

		#region Data Methods
		private void Remove()
		{
			if (this.lockListView.SelectedItems.Count == 0)
				return;

			if (UI.ShowQueryDialog(Lock.QUERY_REMOVELOCK) != DialogResult.Yes)
				return;

			// Each selected lock is removed on its own. A failure shows one error for that lock,
			// and the loop goes on with the rest.
			foreach (ListViewItem item in this.lockListView.SelectedItems)
			{
				if (!this.listOfLocks.Remove((int)item.Tag))
					UI.ShowErrorDialog(Lock.ERROR_CANTDELETELOCK);
			}

			// The data is reloaded before FillList, because FillList only reads what listOfLocks
			// already holds.
			this.listOfLocks.Refresh();
			this.FillList();
		}
		#endregion

		#region Clean Up
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			if (this.listOfLocks != null)
				this.listOfLocks.Dispose();

			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.headerPanel = new System.Windows.Forms.Panel();
			this.lockHeaderLabel = new System.Windows.Forms.Label();
			this.lockHeader2Label = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lockListView = new System.Windows.Forms.ListView();
			this.typeColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.loginNameColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.dateColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.removeButton = new System.Windows.Forms.Button();
			this.divBox = new System.Windows.Forms.GroupBox();
			this.doneButton = new System.Windows.Forms.Button();
			this.emptyListLabel = new System.Windows.Forms.Label();
			this.headerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.Controls.Add(this.groupBox1);
			this.headerPanel.Controls.Add(this.lockHeader2Label);
			this.headerPanel.Controls.Add(this.lockHeaderLabel);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(554, 64);
			this.headerPanel.TabIndex = 0;
			// 
			// lockHeaderLabel
			// 
			this.lockHeaderLabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lockHeaderLabel.Location = new System.Drawing.Point(14, 4);
			this.lockHeaderLabel.Name = "lockHeaderLabel";
			this.lockHeaderLabel.Size = new System.Drawing.Size(400, 36);
			this.lockHeaderLabel.TabIndex = 0;
			this.lockHeaderLabel.Text = "List of Locks";
			// 
			// lockHeader2Label
			// 
			this.lockHeader2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lockHeader2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lockHeader2Label.Location = new System.Drawing.Point(16, 40);
			this.lockHeader2Label.Name = "lockHeader2Label";
			this.lockHeader2Label.Size = new System.Drawing.Size(520, 17);
			this.lockHeader2Label.TabIndex = 1;
			this.lockHeader2Label.Text = "Remove locks left on items and users that are no longer being edited.";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(0, 60);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(570, 4);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// 
			// lockListView
			// 
			this.lockListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.typeColumnHeader,
			this.nameColumnHeader,
			this.loginNameColumnHeader,
			this.dateColumnHeader});
			this.lockListView.FullRowSelect = true;
			this.lockListView.HideSelection = false;
			this.lockListView.Location = new System.Drawing.Point(16, 80);
			this.lockListView.Name = "lockListView";
			this.lockListView.Size = new System.Drawing.Size(440, 220);
			this.lockListView.TabIndex = 1;
			this.lockListView.View = System.Windows.Forms.View.Details;
			this.lockListView.SelectedIndexChanged += new System.EventHandler(this.lockListView_SelectedIndexChanged);
			this.lockListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lockListView_KeyUp);
			// 
			// typeColumnHeader
			// 
			this.typeColumnHeader.Text = "Type";
			this.typeColumnHeader.Width = 90;
			// 
			// nameColumnHeader
			// 
			this.nameColumnHeader.Text = "Locked Item";
			this.nameColumnHeader.Width = 150;
			// 
			// loginNameColumnHeader
			// 
			this.loginNameColumnHeader.Text = "Locked By";
			this.loginNameColumnHeader.Width = 90;
			// 
			// dateColumnHeader
			// 
			this.dateColumnHeader.Text = "Since";
			this.dateColumnHeader.Width = 105;
			// 
			// removeButton
			// 
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(466, 80);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(70, 23);
			this.removeButton.TabIndex = 2;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// divBox
			// 
			this.divBox.Location = new System.Drawing.Point(-2, 314);
			this.divBox.Name = "divBox";
			this.divBox.Size = new System.Drawing.Size(570, 2);
			this.divBox.TabIndex = 3;
			this.divBox.TabStop = false;
			// 
			// doneButton
			// 
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Location = new System.Drawing.Point(461, 324);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 23);
			this.doneButton.TabIndex = 4;
			this.doneButton.Text = "Done";
			// 
			// emptyListLabel
			// 
			this.emptyListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyListLabel.Location = new System.Drawing.Point(17, 110);
			this.emptyListLabel.Name = "emptyListLabel";
			this.emptyListLabel.Size = new System.Drawing.Size(438, 17);
			this.emptyListLabel.TabIndex = 5;
			this.emptyListLabel.Text = "No items to display in this list.";
			this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyListLabel.Visible = false;
			// 
			// LockListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.doneButton;
			this.ClientSize = new System.Drawing.Size(554, 357);
			this.Controls.Add(this.emptyListLabel);
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.divBox);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.lockListView);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LockListForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.headerPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
