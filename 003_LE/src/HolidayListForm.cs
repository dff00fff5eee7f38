/*
 * Shows the library holidays in an owner-drawn list box and lets staff add, edit and remove them
 * through buttons, the Delete and Insert keys, double-click and a context menu that reuses the
 * button handlers. The constructor runs Open, which builds the fonts and brushes and binds a
 * HolidayList to the list box. Each change goes through a HolidayDetailForm or HolidayList.Remove
 * and then through Refresh, which reloads the data and calls ToggleControls. IDOfSeletedRow is
 * shared by these steps: the data methods set it first, and ToggleControls then uses it to select
 * the same holiday again after the reload.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace LE
{
	public class HolidayListForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Formatted dates are cut to this many characters before they are drawn.
		/// </summary>
		private const int holidayTextLimit = 40;

		private Font regularFont;
		private Font boldFont;
		private Color normalFontColor;
		private Color highlightFontColor;
		private Brush highlightBrush;
		private Brush alternateRowBrush;
		private Brush windowBrush;
		private HolidayList listOfHolidays;
		/// <summary>
		/// Holds the ID of the holiday being worked on, with -1 meaning no row. Add, Edit, Remove
		/// and Close write it, ToggleControls reads it, and SelectedRowID returns it.
		/// </summary>
		private int IDOfSeletedRow;
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label holidayHeader2Label;
		private System.Windows.Forms.Label holidayHeaderLabel;
		private System.Windows.Forms.PictureBox holidayPictureBox;
		private System.Windows.Forms.ListBox holidayListBox;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button doneButton;
		private System.Windows.Forms.GroupBox divBox;
		private System.Windows.Forms.Label emptyListLabel;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem holidayListAdd;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem holidayListEdit;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem holidayListRemove;

		#region Class Interface
		/// <summary>
		/// Holds the holiday ID stored by the last Add, Edit, Remove or Close, so the caller can
		/// read the chosen row after the dialog closes.
		/// </summary>
		public int SelectedRowID
		{
			get
			{
				return this.IDOfSeletedRow;
			}
		}
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Class Construction
		public HolidayListForm()
		{
			InitializeComponent();

			this.Open();
        }
		#endregion
		#region User Interface Methods
		private void holidayListBox_DoubleClick(object sender, System.EventArgs e)
		{
			this.Edit();
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			this.Add();
		}

		private void editButton_Click(object sender, System.EventArgs e)
		{
			this.Edit();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			this.Remove();
		}

		/// <summary>
		/// Delete removes the selected holiday and Insert opens the add dialog, matching the Remove
		/// and Add buttons.
		/// </summary>
		private void holidayListBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
				this.Remove();

			if (e.KeyCode == Keys.Insert)
				this.Add();
		}

		private void holidayListBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			try
			{
				// The control can pass index -1 when there is no item to draw.
				if (e.Index == -1)
					return;

				if (this.listOfHolidays.Count < 1)
					return;

				// Text uses HighlightText only when the row is selected and the list box has
				// focus. A selected row in an unfocused list box is drawn like any other row.
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && this.holidayListBox.Focused)
                {
                    this.normalFontColor = SystemColors.HighlightText;
                    this.highlightFontColor = SystemColors.HighlightText;
                }
                else
				{
                    this.normalFontColor = SystemColors.WindowText;
                    this.highlightFontColor = SystemColors.ControlDarkDark;
				}


				e.DrawBackground();

				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && this.holidayListBox.Focused)
                    e.Graphics.FillRectangle(this.highlightBrush, e.Bounds);
				else
					if (e.Index % 2 == 1)
                        e.Graphics.FillRectangle(this.alternateRowBrush, e.Bounds);
					else
                        e.Graphics.FillRectangle(this.windowBrush, e.Bounds);

				this.DrawList(e);
				e.DrawFocusRectangle();
			}
			finally
			{
			}
		}
		#endregion
		#region Miscellaneous Methods
		private void Open()
		{
			try
			{
				UI.ShowBusy(true);

				this.Text = "List of Holidays";

				this.holidayListBox.ContextMenu = this.contextMenu;

				// These fonts and brushes are created once here and disposed in Dispose, so they
				// must exist before the list draws any row.
				this.regularFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
                this.boldFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);

				this.highlightBrush = new SolidBrush(SystemColors.Highlight);
				this.alternateRowBrush = new SolidBrush(Helper.GetAppColour("ALTERNATEGRIDROW"));
				this.windowBrush = new SolidBrush(SystemColors.Window);

				this.listOfHolidays = new HolidayList();

				// The list is bound with "Ordinal" as its field, and DrawList reads the same field
				// for each row.
				UI.BindToControl(listOfHolidays, "Ordinal", this.holidayListBox);
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void Refresh()
		{
			try
			{
				UI.ShowBusy(true);
				// EndUpdate in the finally block makes the list box resume painting even when the
				// reload throws.
				this.holidayListBox.BeginUpdate();

				this.listOfHolidays.Refresh();

				ToggleControls();

				UI.ShowBusy(false);
			}
			finally
			{
				this.holidayListBox.EndUpdate();
				UI.ShowBusy(false);
			}
		}

		private void ToggleControls()
		{
			// An empty list turns off Edit and Remove and shows the placeholder label over the
			// list box.
			if (this.listOfHolidays.Count < 1)
			{
				this.editButton.Enabled = false;
				this.removeButton.Enabled = false;
				this.emptyListLabel.Visible = true;
			}
			else
			{
				this.editButton.Enabled = true;
				this.removeButton.Enabled = true;
				this.emptyListLabel.Visible = false;

				// Selects the row whose ID matches IDOfSeletedRow, so the holiday just added or
				// edited stays selected after the reload.
				this.holidayListBox.SelectedIndex = this.listOfHolidays.FindRow("ID", this.IDOfSeletedRow);
				this.holidayListBox.Focus();
			}
		}

		private void DrawList(DrawItemEventArgs e)
		{
			try
			{
				// The row's Type value is turned into a holiday type, and that type, together with
				// Ordinal, yields the date text. Nothing is drawn when that text is empty.
				int ordinal = this.listOfHolidays.GetFieldAsInt(e.Index, "Ordinal");
				int type = this.listOfHolidays.GetFieldAsInt(e.Index, "Type");
				Holiday.HolidayTypes holidayType = Holiday.GetHolidayTypeFromOrdinal(type);

				string formattedDate = Holiday.GetFormattedDateFromOrdinal(holidayType, ordinal);

				if (formattedDate != string.Empty)
				{
					// Text starts 2 pixels in from the left and top of the row bounds.
					Rectangle rect = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, e.Bounds.Right, e.Bounds.Top + 18);
					formattedDate = Helper.GetTrimmedString(formattedDate, HolidayListForm.holidayTextLimit, true);
                    using (SolidBrush textBrush = new SolidBrush(this.normalFontColor))
                        e.Graphics.DrawString(formattedDate, this.regularFont, textBrush, rect);
				}
			}
			finally
			{
			}
		}
        #endregion
		#region Data Methods
		private void Add()
		{
			// Passes -1, the same value this form uses for "no ID". After OK, the new ID is stored
			// so that Refresh can select the new row.
			using (HolidayDetailForm df = new HolidayDetailForm(-1))
			{
				if (df.ShowDialog() == DialogResult.OK)
				{
					this.IDOfSeletedRow = df.ID;
					Refresh();
				}
			}
		}

		private void Edit()
		{
			if (this.listOfHolidays.Count < 1)
				return;

			if (this.holidayListBox.SelectedIndex == -1)
				return;

			// Reads the selected row's ID from the bound list, and a result of -1 stops the edit.
			this.IDOfSeletedRow = UI.GetIDColumnForBoundList(this.holidayListBox);

			if (this.IDOfSeletedRow != -1)
			{
				using (HolidayDetailForm df = new HolidayDetailForm(this.IDOfSeletedRow))
				{
					if (df.ShowDialog() == DialogResult.OK)
						Refresh();
				}
			}
		}

		private void Remove()
		{
			if (this.listOfHolidays.Count < 1)
				return;

			if (this.holidayListBox.SelectedIndex == -1)
				return;

			this.IDOfSeletedRow = UI.GetIDColumnForBoundList(this.holidayListBox);

			if (this.IDOfSeletedRow != -1)
				if (UI.ShowQueryDialog("Would you like to remove this holiday?") == DialogResult.Yes)
				{
					// Remove returns false when the holiday cannot be deleted, and the list is
					// then left as it was. The reload runs only after a successful remove.
					if (this.listOfHolidays.Remove(this.IDOfSeletedRow))
						Refresh();
					else
						MessageBox.Show("This item cannot be removed because it is associated with entries in your database.", "Library Express", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
		}
        #endregion
		#region Closing Methods
		private void Close()
		{
			// Returns OK with the selected ID when a row is selected, and Cancel otherwise.
			if (this.listOfHolidays.Count > 0 && this.holidayListBox.SelectedIndex != -1)
			{
				this.IDOfSeletedRow = UI.GetIDColumnForBoundList(this.holidayListBox);
				this.DialogResult = DialogResult.OK;
			}
			else
				this.DialogResult = DialogResult.Cancel;
		}
		#endregion
		#region Clean Up
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if ( this.components != null ) 
				{
					this.components.Dispose();
				}
			}

			// These drawing objects and the holiday list are disposed whatever the value of
			// disposing, and the data bindings are cleared before base.Dispose runs.
			if (this.regularFont != null)
				this.regularFont.Dispose();

			if (this.boldFont != null)
                this.boldFont.Dispose();

			if (this.highlightBrush != null)
				this.highlightBrush.Dispose();

			if (this.alternateRowBrush != null)
				this.alternateRowBrush.Dispose();

			if (this.windowBrush != null)
				this.windowBrush.Dispose();

			if (this.listOfHolidays != null)
				this.listOfHolidays.Dispose();

			UI.ClearDataBindings(this);

			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HolidayListForm));
			this.headerPanel = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.holidayHeader2Label = new System.Windows.Forms.Label();
			this.holidayHeaderLabel = new System.Windows.Forms.Label();
			this.holidayPictureBox = new System.Windows.Forms.PictureBox();
			this.holidayListBox = new System.Windows.Forms.ListBox();
			this.removeButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.addButton = new System.Windows.Forms.Button();
			this.doneButton = new System.Windows.Forms.Button();
			this.divBox = new System.Windows.Forms.GroupBox();
			this.emptyListLabel = new System.Windows.Forms.Label();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.holidayListAdd = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.holidayListEdit = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.holidayListRemove = new System.Windows.Forms.MenuItem();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.holidayPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.Controls.Add(this.groupBox1);
			this.headerPanel.Controls.Add(this.holidayHeader2Label);
			this.headerPanel.Controls.Add(this.holidayHeaderLabel);
			this.headerPanel.Controls.Add(this.holidayPictureBox);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(399, 64);
			this.headerPanel.TabIndex = 104;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Location = new System.Drawing.Point(0, 60);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(410, 4);
			this.groupBox1.TabIndex = 75;
			this.groupBox1.TabStop = false;
			// 
			// holidayHeader2Label
			// 
			this.holidayHeader2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.holidayHeader2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.holidayHeader2Label.Location = new System.Drawing.Point(74, 40);
			this.holidayHeader2Label.Name = "holidayHeader2Label";
			this.holidayHeader2Label.Size = new System.Drawing.Size(286, 17);
			this.holidayHeader2Label.TabIndex = 74;
			this.holidayHeader2Label.Text = "Manage the list of library holidays.";
			// 
			// holidayHeaderLabel
			// 
			this.holidayHeaderLabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.holidayHeaderLabel.Location = new System.Drawing.Point(70, 6);
			this.holidayHeaderLabel.Name = "holidayHeaderLabel";
			this.holidayHeaderLabel.Size = new System.Drawing.Size(258, 38);
			this.holidayHeaderLabel.TabIndex = 73;
			this.holidayHeaderLabel.Text = "List of Holidays";
			// 
			// holidayPictureBox
			// 
			this.holidayPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("holidayPictureBox.Image")));
			this.holidayPictureBox.Location = new System.Drawing.Point(14, 7);
			this.holidayPictureBox.Name = "holidayPictureBox";
			this.holidayPictureBox.Size = new System.Drawing.Size(48, 48);
			this.holidayPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.holidayPictureBox.TabIndex = 72;
			this.holidayPictureBox.TabStop = false;
			// 
			// holidayListBox
			// 
			this.holidayListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.holidayListBox.FormattingEnabled = true;
			this.holidayListBox.ItemHeight = 20;
			this.holidayListBox.Location = new System.Drawing.Point(16, 80);
			this.holidayListBox.Name = "holidayListBox";
			this.holidayListBox.Size = new System.Drawing.Size(287, 204);
			this.holidayListBox.TabIndex = 105;
			this.holidayListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.holidayListBox_DrawItem);
			this.holidayListBox.DoubleClick += new System.EventHandler(this.holidayListBox_DoubleClick);
			this.holidayListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.holidayListBox_KeyUp);
			// 
			// removeButton
			// 
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(313, 142);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(70, 23);
			this.removeButton.TabIndex = 108;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// editButton
			// 
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(313, 111);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(70, 23);
			this.editButton.TabIndex = 107;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// addButton
			// 
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(313, 80);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(70, 23);
			this.addButton.TabIndex = 106;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// doneButton
			// 
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Location = new System.Drawing.Point(308, 310);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 23);
			this.doneButton.TabIndex = 110;
			this.doneButton.Text = "Done";
			// 
			// divBox
			// 
			this.divBox.Location = new System.Drawing.Point(-2, 300);
			this.divBox.Name = "divBox";
			this.divBox.Size = new System.Drawing.Size(485, 2);
			this.divBox.TabIndex = 109;
			this.divBox.TabStop = false;
			// 
			// emptyListLabel
			// 
			this.emptyListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.emptyListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyListLabel.Location = new System.Drawing.Point(17, 88);
			this.emptyListLabel.Name = "emptyListLabel";
			this.emptyListLabel.Size = new System.Drawing.Size(285, 17);
			this.emptyListLabel.TabIndex = 111;
			this.emptyListLabel.Text = "No items to display in this list.";
			this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyListLabel.UseMnemonic = false;
			this.emptyListLabel.Visible = false;
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.holidayListAdd,
																						this.menuItem1,
																						this.holidayListEdit,
																						this.menuItem2,
																						this.holidayListRemove});
			// 
			// holidayListAdd
			// 
			this.holidayListAdd.Index = 0;
			this.holidayListAdd.Text = "Add";
			this.holidayListAdd.Click += new System.EventHandler(this.addButton_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// holidayListEdit
			// 
			this.holidayListEdit.Index = 2;
			this.holidayListEdit.Text = "Edit";
			this.holidayListEdit.Click += new System.EventHandler(this.editButton_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 3;
			this.menuItem2.Text = "-";
			// 
			// holidayListRemove
			// 
			this.holidayListRemove.Index = 4;
			this.holidayListRemove.Text = "Remove";
			this.holidayListRemove.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// HolidayListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.doneButton;
			this.ClientSize = new System.Drawing.Size(399, 341);
			this.Controls.Add(this.emptyListLabel);
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.divBox);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.holidayListBox);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HolidayListForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "HolidayListForm";
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.holidayPictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
