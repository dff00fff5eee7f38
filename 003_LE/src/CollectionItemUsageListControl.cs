/*
 * Shows the date an item was last read, watched or listened to in a date picker, with a browse
 * button that opens the item's usage history. When the history dialog closes, the most recent
 * date it reports replaces the date shown. The date is read and written through Ordinal in the
 * same packed yyyyMMddC form as DatePickerControl, and that property carries the data binding.
 * Initialize hands over the item's usage list and media type; AllowBrowsing shows the button,
 * ReadOnly and Disabled stop changes, and IsDesigning disables the control for the designer.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Last-used date field with access to the usage history.
	/// </summary>
	public class CollectionItemUsageListControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		private DatePickerControl datePickerControl;
		private System.Windows.Forms.Button browseButton;

		private UsageHistoryList listOfUsageHistory = null;
		private Media mediaTypeOfItem = null;
		private bool isDesigning = false;
		private bool disabled = false;
		private bool readOnly = false;
		private bool allowBrowsing = false;

		public CollectionItemUsageListControl()
		{
			InitializeComponent();
			ToggleControls();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.datePickerControl = new LE.DatePickerControl();
			this.browseButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// datePickerControl
			// 
			this.datePickerControl.BackColor = System.Drawing.Color.Transparent;
			this.datePickerControl.Location = new System.Drawing.Point(0, 0);
			this.datePickerControl.Name = "datePickerControl";
			this.datePickerControl.Size = new System.Drawing.Size(135, 27);
			this.datePickerControl.TabIndex = 0;
			// 
			// browseButton
			// 
			this.browseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.browseButton.Location = new System.Drawing.Point(137, 3);
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new System.Drawing.Size(22, 21);
			this.browseButton.TabIndex = 1;
			this.browseButton.TabStop = false;
			this.browseButton.Text = "...";
			this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
			// 
			// CollectionItemUsageListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.datePickerControl);
			this.Controls.Add(this.browseButton);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "CollectionItemUsageListControl";
			this.Size = new System.Drawing.Size(162, 27);
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties

		/// <summary>
		/// The shown date as yyyyMMddC, as DatePickerControl packs it; -1 leaves it unchanged.
		/// </summary>
		public int Ordinal
		{
			get { return datePickerControl.Ordinal; }
			set { datePickerControl.Ordinal = value; }
		}

		public bool AllowBrowsing
		{
			get { return allowBrowsing; }
			set
			{
				allowBrowsing = value;
				ToggleControls();
			}
		}

		public bool ReadOnly
		{
			get { return readOnly; }
			set
			{
				readOnly = value;
				ToggleControls();
			}
		}

		public bool Disabled
		{
			get { return disabled; }
			set
			{
				disabled = value;
				ToggleControls();
			}
		}

		public bool IsDesigning
		{
			get { return isDesigning; }
			set
			{
				isDesigning = value;
				ToggleControls();
			}
		}

		#endregion

		/// <summary>
		/// Hands over the item's usage history, which the browse button opens.
		/// </summary>
		public void Initialize(UsageHistoryList usageHistoryList, Media mediaType)
		{
			this.listOfUsageHistory = usageHistoryList;
			this.mediaTypeOfItem = mediaType;
			ToggleControls();
		}

		private void ToggleControls()
		{
			datePickerControl.IsDesigning = isDesigning;
			datePickerControl.Disabled = disabled || readOnly;
			browseButton.Visible = allowBrowsing;
			browseButton.Enabled = !isDesigning && !disabled && listOfUsageHistory != null;
		}

		/// <summary>
		/// Opens the usage history and shows its most recent date afterwards.
		/// </summary>
		private void browseButton_Click(object sender, EventArgs e)
		{
			if (disabled || isDesigning || listOfUsageHistory == null) return;

			using (CollectionItemUsageListForm form = new CollectionItemUsageListForm(listOfUsageHistory, mediaTypeOfItem))
			{
				form.ShowDialog();
				if (form.MostRecentDateAsOrdinal > 0)
					datePickerControl.Ordinal = form.MostRecentDateAsOrdinal;
			}
		}
	}
}
