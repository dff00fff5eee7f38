/*
 * The reminder shown at start-up while the program runs as the trial edition. It states the
 * trial's item limit and how many items the catalogue holds, and offers the purchase page. It
 * changes nothing: the licence stays as it is, and Continue simply closes the reminder.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	public class ReminderForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The reminder label fills {0} with the trial edition's item limit and {1} with the
		/// current count; this happens only in the constructor, so the text keeps the count from
		/// when the form was created.
		/// </summary>
		private const string TEXT_REMINDER = "You are using the trial edition of " + Constants.APP_PRODUCTNAME + ".\r\n\r\nThe trial edition can hold up to {0} items in your catalogue; your catalogue holds {1}.\r\n\r\nTo remove this limit, purchase a licence for " + Constants.APP_PRODUCTNAME + ".";
		private const string QUERY_COUNTOFITEMS = "SELECT Count(ID) AS NUM FROM CollectionItem";

		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Label reminderLabel;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button buyButton;
		private System.Windows.Forms.Button continueButton;

		private System.ComponentModel.IContainer components = null;

		#region Class Construction
		public ReminderForm()
		{
			InitializeComponent();

			this.Text = Constants.APP_PRODUCTNAME;
			this.reminderLabel.Text = string.Format(TEXT_REMINDER,
				DORBENIX.License.GetMaximumNoOfCollectionItemsForEdition(DORBENIX.License.Edition.Trial),
				GetCountOfItems());
		}
		#endregion

		#region User Interface Methods
		/// <summary>
		/// The form stays open after the purchase page is opened; Continue is both the Accept and
		/// the Cancel button, so Enter and Esc also close it with OK.
		/// </summary>
		private void buyButton_Click(object sender, System.EventArgs e)
		{
			Helper.OpenFile(Constants.APP_BUYPAGE);
		}
		#endregion

		#region Data Methods
		private static int GetCountOfItems()
		{
			StringList errors = new StringList();
			System.Data.DataTable table = DataObject.OpenQuery(QUERY_COUNTOFITEMS, ref errors);

			// No table or no row yields 0, and the errors list is not read, so a failed count
			// shows as an empty catalogue.
			if (table == null || table.Rows.Count == 0)
				return 0;

			// NUM is the column alias set in QUERY_COUNTOFITEMS, so the two must change together.
			return Convert.ToInt32(table.Rows[0]["NUM"]);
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
			this.headerLabel = new System.Windows.Forms.Label();
			this.reminderLabel = new System.Windows.Forms.Label();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.buyButton = new System.Windows.Forms.Button();
			this.continueButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// headerLabel
			// 
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.Location = new System.Drawing.Point(16, 14);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(380, 24);
			this.headerLabel.TabIndex = 0;
			this.headerLabel.Text = "Trial Edition";
			// 
			// reminderLabel
			// 
			this.reminderLabel.Location = new System.Drawing.Point(16, 48);
			this.reminderLabel.Name = "reminderLabel";
			this.reminderLabel.Size = new System.Drawing.Size(380, 110);
			this.reminderLabel.TabIndex = 1;
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(-2, 166);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(420, 4);
			this.div1Box.TabIndex = 2;
			this.div1Box.TabStop = false;
			// 
			// buyButton
			// 
			this.buyButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buyButton.Location = new System.Drawing.Point(210, 178);
			this.buyButton.Name = "buyButton";
			this.buyButton.Size = new System.Drawing.Size(95, 23);
			this.buyButton.TabIndex = 4;
			this.buyButton.Text = "Buy Now...";
			this.buyButton.Click += new System.EventHandler(this.buyButton_Click);
			// 
			// continueButton
			// 
			this.continueButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.continueButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.continueButton.Location = new System.Drawing.Point(311, 178);
			this.continueButton.Name = "continueButton";
			this.continueButton.Size = new System.Drawing.Size(85, 23);
			this.continueButton.TabIndex = 3;
			this.continueButton.Text = "Continue";
			// 
			// ReminderForm
			// 
			this.AcceptButton = this.continueButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.continueButton;
			this.ClientSize = new System.Drawing.Size(412, 211);
			this.Controls.Add(this.continueButton);
			this.Controls.Add(this.buyButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.reminderLabel);
			this.Controls.Add(this.headerLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReminderForm";
			this.ShowInTaskbar = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
