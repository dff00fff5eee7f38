/*
 * Removes every item that the main list currently shows, with its filters applied. The rows are
 * taken from the view as the grid shows them, each item followed by its sub-items, and removed
 * from the last to the first, so that sub-items go before their parent. Before anything is removed
 * the shared confirmation dialog states the count and offers a backup. Each item goes through its
 * own Remove, which refuses items that are locked, on loan or still parents; those are counted and
 * their reasons shown at the end. The form ends with OK when at least one item was removed, so the
 * caller reloads its list.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LE
{
	public class CollectionItemDeleteForm : System.Windows.Forms.Form
	{
		private const string TEXT_DETAILS = "All {0} items shown in the current view of your catalogue will be removed. Use the filters of the list first to narrow the view down to the items you want to remove.\r\n\r\nItems that are locked, on loan or that have sub-items are not removed.";
		private const string TEXT_PROGRESS = "Removing item {0} of {1}...";
		private const string TEXT_RESULT = "{0} item(s) removed, {1} item(s) not removed.";
		private const string ERROR_NOITEMS = "There are no items in the current view.";

		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label detailsLabel;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label progressLabel;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Button cancelButton;

		private CollectionView2 collectionView;
		/// <summary>
		/// Read once, when the form is built. The details text, the confirmation and the Remove
		/// button all use this count.
		/// </summary>
		private int countOfItems;

		private System.ComponentModel.IContainer components = null;

		#region Class Construction
		public CollectionItemDeleteForm(CollectionView2 collectionView)
		{
			InitializeComponent();

			this.collectionView = collectionView;
			this.countOfItems = collectionView.CountOfItems;

			this.Text = "Remove All Items";
			this.detailsLabel.Text = string.Format(TEXT_DETAILS, this.countOfItems);
			// An empty view leaves nothing to remove, so the button stays disabled.
			this.removeButton.Enabled = (this.countOfItems > 0);
		}
		#endregion

		#region User Interface Methods
		private void removeButton_Click(object sender, System.EventArgs e)
		{
			this.RemoveAll();
		}
		#endregion

		#region Data Methods
		private void RemoveAll()
		{
			using (CollectionItemReplaceConfirmationForm form = new CollectionItemReplaceConfirmationForm())
			{
				form.CountOfItems = this.countOfItems;
				if (form.ShowDialog(this) != DialogResult.OK)
					return;
			}

			StringList errors = new StringList();
			// The rows are fetched only after confirmation. A null result means failure, with the
			// reasons in errors.
			DataSet rows = this.collectionView.GetVisibleRowsAsDataset(ref errors);

			// The view may be empty now even though the count was read earlier; that case gets its
			// own message.
			if (rows == null || rows.Tables[0].Rows.Count == 0)
			{
				UI.ShowErrorDialog(rows == null ? errors.Text : ERROR_NOITEMS);
				return;
			}

			DataTable table = rows.Tables[0];
			StringList notRemoved = new StringList();
			CollectionItemFactory factory = new CollectionItemFactory();
			int countRemoved = 0;

			// Both buttons stay disabled from here on, so the removal cannot be started twice or
			// cancelled halfway through.
			this.removeButton.Enabled = false;
			this.cancelButton.Enabled = false;
			this.progressBar.Maximum = table.Rows.Count;

			try
			{
				UI.ShowBusy(true);

				// Runs from the last row back to the first. With 3 rows, i = 2 shows "item 1 of 3"
				// with a bar value of 1, and i = 0 shows "item 3 of 3" with a value of 3, the
				// Maximum.
				for (int i = table.Rows.Count - 1; i >= 0; i--)
				{
					int itemID = Convert.ToInt32(table.Rows[i]["ID"]);

					this.progressLabel.Text = string.Format(TEXT_PROGRESS, table.Rows.Count - i, table.Rows.Count);
					this.progressBar.Value = table.Rows.Count - i;
					// The loop runs on the UI thread, so DoEvents is needed here to repaint the
					// label and the bar between items.
					Application.DoEvents();

					CollectionItem item = factory.GetObjectForItem(itemID);
					// An item the factory cannot build is skipped and counted in neither total.
					if (item == null)
						continue;

					try
					{
						StringList itemErrors = new StringList();
						if (item.Remove(ref itemErrors))
							countRemoved++;
						else
							notRemoved.Add(CollectionItem.GetTitle(itemID) + ": " + itemErrors.Text);
					}
					finally
					{
						item.Dispose();
					}
				}
			}
			finally
			{
				// Clears the busy state even if a removal throws.
				UI.ShowBusy(false);
			}

			// For example, 10 rows with 7 removed, 2 refused and 1 skipped give "7 item(s)
			// removed, 2 item(s) not removed."
			string result = string.Format(TEXT_RESULT, countRemoved, notRemoved.Count());
			if (notRemoved.Count() > 0)
			{
				using (MessageForm form = new MessageForm())
				{
					form.Message = result + "\r\n\r\n" + notRemoved.Text;
					form.ShowDialog(this);
				}
			}
			else
				UI.ShowMessageDialog(result);

			// Setting DialogResult closes the modal form. OK tells the caller to reload, which is
			// needed only if something was removed.
			this.DialogResult = (countRemoved > 0) ? DialogResult.OK : DialogResult.Cancel;
		}
		#endregion

		#region Clean Up
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.headerPanel = new System.Windows.Forms.Panel();
			this.headerLabel = new System.Windows.Forms.Label();
			this.header2Label = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.detailsLabel = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.progressLabel = new System.Windows.Forms.Label();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.removeButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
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
			this.headerPanel.Size = new System.Drawing.Size(424, 64);
			this.headerPanel.TabIndex = 0;
			// 
			// headerLabel
			// 
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.Location = new System.Drawing.Point(14, 4);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(400, 36);
			this.headerLabel.TabIndex = 0;
			this.headerLabel.Text = "Remove All Items";
			// 
			// header2Label
			// 
			this.header2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.header2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.header2Label.Location = new System.Drawing.Point(16, 40);
			this.header2Label.Name = "header2Label";
			this.header2Label.Size = new System.Drawing.Size(400, 17);
			this.header2Label.TabIndex = 1;
			this.header2Label.Text = "Remove the items of the current view from your catalogue.";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(0, 60);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(440, 4);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// 
			// detailsLabel
			// 
			this.detailsLabel.Location = new System.Drawing.Point(16, 78);
			this.detailsLabel.Name = "detailsLabel";
			this.detailsLabel.Size = new System.Drawing.Size(392, 96);
			this.detailsLabel.TabIndex = 1;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(16, 182);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(392, 18);
			this.progressBar.TabIndex = 2;
			// 
			// progressLabel
			// 
			this.progressLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.progressLabel.Location = new System.Drawing.Point(16, 204);
			this.progressLabel.Name = "progressLabel";
			this.progressLabel.Size = new System.Drawing.Size(392, 17);
			this.progressLabel.TabIndex = 3;
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(-2, 230);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(440, 4);
			this.div1Box.TabIndex = 4;
			this.div1Box.TabStop = false;
			// 
			// removeButton
			// 
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(252, 242);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(75, 23);
			this.removeButton.TabIndex = 5;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(333, 242);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "Cancel";
			// 
			// CollectionItemDeleteForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(424, 275);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.progressLabel);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.detailsLabel);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CollectionItemDeleteForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.headerPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
