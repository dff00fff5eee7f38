/*
 * Edits one entry of an item's usage history: the date it was read, listened to or watched, a
 * rating and a comment, bound to the UsageHistory row. Built with an entry ID it edits that entry;
 * built with -1 and an item ID it creates a new entry for the item first. The media type of the
 * item only chooses the wording. OK validates and saves the entry, Cancel removes an entry that
 * this form created.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	public class CollectionItemUsageDetailForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label dateLabel;
		private DatePickerControl datePickerControl;
		private System.Windows.Forms.Label ratingLabel;
		private RatingControl ratingControl;
		private System.Windows.Forms.Label commentLabel;
		private System.Windows.Forms.TextBox commentTextBox;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// The entry being edited, created by a constructor and disposed with the form in Dispose;
		/// every bound control reads and writes this object.
		/// </summary>
		private UsageHistory usageHistory;
		private Media mediaTypeOfCollectionItem;

		private System.ComponentModel.IContainer components = null;

		#region Class Properties
		public int ID
		{
			// Reads through to the bound entry rather than keeping its own copy, so it reports
			// whatever ID that entry holds when asked.
			get { return this.usageHistory.ID; }
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Edits an existing usage entry.
		/// </summary>
		public CollectionItemUsageDetailForm(int ID, Media mediaType) : this()
		{
			this.mediaTypeOfCollectionItem = mediaType;
			this.usageHistory = new UsageHistory(ID);
			Initialize();
		}

		/// <summary>
		/// Creates a new usage entry for the collection item and edits it.
		/// </summary>
		public CollectionItemUsageDetailForm(int ID, int collectionItemID, Media mediaType) : this()
		{
			this.mediaTypeOfCollectionItem = mediaType;
			this.usageHistory = new UsageHistory(ID, collectionItemID);
			Initialize();
		}

		public CollectionItemUsageDetailForm() : base()
		{
			InitializeComponent();
		}
		#endregion

		#region Event handling code
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			Save();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Cancel();
		}

		/// <summary>
		/// Any close that is not an OK, such as the title-bar close box, runs the same cleanup as
		/// the Cancel button.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Runs the cleanup before base.OnFormClosed, so FormClosed subscribers already see a
			// newly created entry removed; after a successful Save the result is OK and the entry
			// stays.
			if (this.DialogResult != DialogResult.OK) this.Cancel();
			base.OnFormClosed(e);
		}
		#endregion

		#region Private methods
		private void Initialize()
		{
			try
			{
				UI.ShowBusy(true);

				string mediaTypeName = (this.mediaTypeOfCollectionItem != null) ? this.mediaTypeOfCollectionItem.Name : string.Empty;
				// A null media type gives an empty name and falls through to the print wording, as
				// does any name other than MUSIC or MOVIE.
				if (mediaTypeName == "MUSIC")
				{
					this.Text = UsageHistory.FORMHEADER_MUSICITEM.TrimEnd('.');
					this.dateLabel.Text = "Date listened to:";
				}
				else if (mediaTypeName == "MOVIE")
				{
					this.Text = UsageHistory.FORMHEADER_MOVIEITEM.TrimEnd('.');
					this.dateLabel.Text = "Date viewed:";
				}
				else
				{
					this.Text = UsageHistory.FORMHEADER_PRINTITEM.TrimEnd('.');
					this.dateLabel.Text = "Date read:";
				}

				UI.BindToControl(this.usageHistory, "Date", this.datePickerControl);
				UI.BindToControl(this.usageHistory, "Rating", this.ratingControl);
				UI.BindToControl(this.usageHistory, "Comment", this.commentTextBox);
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void Save()
		{
			// Pushes the control values into the entry first; without this, validation and saving
			// would see the values from before the edit.
			UI.UpdateBoundControl(this.datePickerControl);
			UI.UpdateBoundControl(this.ratingControl);
			UI.UpdateBoundControl(this.commentTextBox);

			StringList errorList = new StringList();

			if (this.usageHistory.Validate(ref errorList) == false)
			{
				MessageBox.Show("Changes cannot be saved due to errors on this form." + "\r" + "\r" + errorList.Text, "Error(s)");
				// OKButton carries no DialogResult of its own, so None keeps the dialog open for
				// the user to correct the errors.
				this.DialogResult = DialogResult.None;
				return;
			}

			try
			{
				UI.ShowBusy(true);
				this.usageHistory.Save(ref errorList);
			}
			finally
			{
				UI.ShowBusy(false);
			}

			// Setting the result closes the modal dialog, and OnFormClosed then skips Cancel, so a
			// newly created entry is kept.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Set once Cancel has run, so closing the form after the Cancel button does not run it again.
		/// </summary>
		private bool cancelled;

		private void Cancel()
		{
			// The Cancel button runs this from its click handler, then its Cancel result closes
			// the form and OnFormClosed calls it again; this flag ends that second call.
			if (this.cancelled) return;
			this.cancelled = true;
			// Only an entry this form created is removed; cancelling the edit of an existing entry
			// removes nothing.
			if (this.usageHistory.NewlyCreated == true) { this.usageHistory.Remove(); }
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();

				// Bindings are cleared before the entry is disposed so no control stays bound to a
				// disposed object.
				UI.ClearDataBindings(this);

				if (this.usageHistory != null)
					this.usageHistory.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Escape and the Cancel button both close with DialogResult.Cancel, while OK closes the
		/// form only when Save sets the result.
		/// </summary>
		private void InitializeComponent()
		{
			this.dateLabel = new System.Windows.Forms.Label();
			this.datePickerControl = new LE.DatePickerControl();
			this.ratingLabel = new System.Windows.Forms.Label();
			this.ratingControl = new LE.RatingControl();
			this.commentLabel = new System.Windows.Forms.Label();
			this.commentTextBox = new System.Windows.Forms.TextBox();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// dateLabel
			// 
			this.dateLabel.AutoSize = true;
			this.dateLabel.Location = new System.Drawing.Point(16, 18);
			this.dateLabel.Name = "dateLabel";
			this.dateLabel.TabIndex = 20;
			// 
			// datePickerControl
			// 
			this.datePickerControl.BackColor = System.Drawing.Color.Transparent;
			this.datePickerControl.IsDesigning = false;
			this.datePickerControl.Location = new System.Drawing.Point(130, 12);
			this.datePickerControl.Name = "datePickerControl";
			this.datePickerControl.Ordinal = -1;
			this.datePickerControl.Size = new System.Drawing.Size(131, 26);
			this.datePickerControl.TabIndex = 0;
			// 
			// ratingLabel
			// 
			this.ratingLabel.AutoSize = true;
			this.ratingLabel.Location = new System.Drawing.Point(16, 52);
			this.ratingLabel.Name = "ratingLabel";
			this.ratingLabel.TabIndex = 21;
			this.ratingLabel.Text = "Rating:";
			// 
			// ratingControl
			// 
			this.ratingControl.BackColor = System.Drawing.Color.Transparent;
			this.ratingControl.IsDesigning = false;
			this.ratingControl.Location = new System.Drawing.Point(130, 46);
			this.ratingControl.Name = "ratingControl";
			this.ratingControl.Size = new System.Drawing.Size(145, 27);
			this.ratingControl.TabIndex = 1;
			// 
			// commentLabel
			// 
			this.commentLabel.AutoSize = true;
			this.commentLabel.Location = new System.Drawing.Point(16, 86);
			this.commentLabel.Name = "commentLabel";
			this.commentLabel.TabIndex = 22;
			this.commentLabel.Text = "Comment:";
			// 
			// commentTextBox
			// 
			this.commentTextBox.AcceptsReturn = true;
			this.commentTextBox.Location = new System.Drawing.Point(130, 83);
			this.commentTextBox.Multiline = true;
			this.commentTextBox.Name = "commentTextBox";
			this.commentTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.commentTextBox.Size = new System.Drawing.Size(230, 80);
			this.commentTextBox.TabIndex = 2;
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(0, 176);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(390, 4);
			this.div1Box.TabIndex = 23;
			this.div1Box.TabStop = false;
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(204, 188);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 3;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(285, 188);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// CollectionItemUsageDetailForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(376, 223);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.commentTextBox);
			this.Controls.Add(this.commentLabel);
			this.Controls.Add(this.ratingControl);
			this.Controls.Add(this.ratingLabel);
			this.Controls.Add(this.datePickerControl);
			this.Controls.Add(this.dateLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CollectionItemUsageDetailForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
