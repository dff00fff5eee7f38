/*
 * Shows a dialog listing the database fields for one media type, with each entry drawn as a bold
 * custom name above its hint. The constructor stores the media type, builds the controls and calls
 * Initialize, which creates the fonts and brushes, subscribes Refresh to media-type changes and
 * Find to the search button, then fills the list. Refresh reloads listOfColumns and rebinds it to
 * fieldListBox. The owner-drawn DrawItem handler paints each row from listOfColumns by index. Edit
 * opens the selected field in FieldDetailForm and reloads on OK, and IDOfSeletedRow carries the
 * selection across these calls.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Drawing;

namespace LE
{
	public class FieldListForm : System.Windows.Forms.Form
	{
		#region Wiring events
		private void fieldListBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			try
			{
				// Index is -1 when the box draws without an item, so return before indexing
				// listOfColumns.
				if (e.Index == (-1)) return;
				if (listOfColumns.Count < 1) return;
						
				// A row uses the highlight colours only when it is selected and the list has
				// focus; a selected row in an unfocused list is painted like any other row.
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected &
					fieldListBox.Focused == true)
				{
					normalFontColor = SystemColors.HighlightText;
					highlightFontColor = SystemColors.HighlightText;
				}
				else
				{					
					normalFontColor = SystemColors.WindowText;
					highlightFontColor = (System.Drawing.SystemColors.ControlDarkDark);
				}
								
				e.DrawBackground();
				e.DrawFocusRectangle();

				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected & 
					fieldListBox.Focused == true)
					e.Graphics.FillRectangle(highlightBrush, e.Bounds);
				else
				{
					// Odd indexes get the shaded brush, so rows 0, 2, 4 use the window colour and
					// rows 1, 3, 5 are shaded.
					if (e.Index % 2 == 1) 
						// Shade alternate rows
						e.Graphics.FillRectangle(alternateRowBrush, e.Bounds);
					else
						e.Graphics.FillRectangle(windowBrush, e.Bounds);
				}
								
				// Draw the field name and hint
				DrawList(e);
			}
			finally
			{
			}
		}

		private void editCodeList_Click(object sender, System.EventArgs e)
		{
			Edit();
		}

		private void fieldListBox_DoubleClick(object sender, System.EventArgs e)
		{
			Edit();
		}

		private void doneButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region System.ComponentModel.IContainer
		/// <summary>
		/// The fonts and brushes from Initialize are not in components, so they are disposed here
		/// by hand. Removing a freshly created delegate still detaches the handler, because
		/// delegates compare equal by target and method.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) components.Dispose();
			}

			medaTypeBarControl.OnMediaTypeChangedEvent -= new MedaTypeBarControl.OnMediaTypeChangedDelegate(Refresh);
			listViewBarControl.OnFindButtonClickedEvent -= new ListViewBarControl.OnFindButtonClickedDelegate(Find);

			if (listOfColumns != null) listOfColumns.Clear();

			if (regularFont != null) regularFont.Dispose();
			if (boldFont != null) boldFont.Dispose();
			if (highlightBrush != null) highlightBrush.Dispose();
			if (alternateRowBrush != null) alternateRowBrush.Dispose();
			if (windowBrush != null) windowBrush.Dispose();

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldListForm));
			this.headerPanel = new System.Windows.Forms.Panel();
			this.medaTypeBarControl = new LE.MedaTypeBarControl();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.fieldsHeader2Label = new System.Windows.Forms.Label();
			this.fieldsHeaderLabel = new System.Windows.Forms.Label();
			this.codePictureBox = new System.Windows.Forms.PictureBox();
			this.emptyCodeListLabel = new System.Windows.Forms.Label();
			this.fieldListBox = new System.Windows.Forms.ListBox();
			this.editButton = new System.Windows.Forms.Button();
			this.doneButton = new System.Windows.Forms.Button();
			this.divBox = new System.Windows.Forms.GroupBox();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.editCodeList = new System.Windows.Forms.MenuItem();
			this.listViewBarControl = new LE.ListViewBarControl();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.codePictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.Controls.Add(this.medaTypeBarControl);
			this.headerPanel.Controls.Add(this.groupBox1);
			this.headerPanel.Controls.Add(this.fieldsHeader2Label);
			this.headerPanel.Controls.Add(this.fieldsHeaderLabel);
			this.headerPanel.Controls.Add(this.codePictureBox);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(482, 64);
			this.headerPanel.TabIndex = 104;
			// 
			// medaTypeBarControl
			// 
			this.medaTypeBarControl.BackColor = System.Drawing.Color.White;
			this.medaTypeBarControl.Location = new System.Drawing.Point(253, 12);
			this.medaTypeBarControl.Name = "medaTypeBarControl";
			this.medaTypeBarControl.Size = new System.Drawing.Size(196, 28);
			this.medaTypeBarControl.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Location = new System.Drawing.Point(0, 60);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(493, 4);
			this.groupBox1.TabIndex = 75;
			this.groupBox1.TabStop = false;
			// 
			// fieldsHeader2Label
			// 
			this.fieldsHeader2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fieldsHeader2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.fieldsHeader2Label.Location = new System.Drawing.Point(74, 40);
			this.fieldsHeader2Label.Name = "fieldsHeader2Label";
			this.fieldsHeader2Label.Size = new System.Drawing.Size(351, 17);
			this.fieldsHeader2Label.TabIndex = 74;
			this.fieldsHeader2Label.Text = "Customize the database fields for collection items.";
			// 
			// fieldsHeaderLabel
			// 
			this.fieldsHeaderLabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fieldsHeaderLabel.Location = new System.Drawing.Point(70, 6);
			this.fieldsHeaderLabel.Name = "fieldsHeaderLabel";
			this.fieldsHeaderLabel.Size = new System.Drawing.Size(258, 38);
			this.fieldsHeaderLabel.TabIndex = 73;
			this.fieldsHeaderLabel.Text = "List of Fields";
			// 
			// codePictureBox
			// 
			this.codePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("codePictureBox.Image")));
			this.codePictureBox.Location = new System.Drawing.Point(14, 7);
			this.codePictureBox.Name = "codePictureBox";
			this.codePictureBox.Size = new System.Drawing.Size(48, 48);
			this.codePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.codePictureBox.TabIndex = 72;
			this.codePictureBox.TabStop = false;
			// 
			// emptyCodeListLabel
			// 
			this.emptyCodeListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.emptyCodeListLabel.BackColor = SystemColors.Window;
			this.emptyCodeListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyCodeListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyCodeListLabel.Location = new System.Drawing.Point(21, 120);
			this.emptyCodeListLabel.Name = "emptyCodeListLabel";
			this.emptyCodeListLabel.Size = new System.Drawing.Size(356, 17);
			this.emptyCodeListLabel.TabIndex = 107;
			this.emptyCodeListLabel.Text = "No items to display in this list.";
			this.emptyCodeListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyCodeListLabel.UseMnemonic = false;
			this.emptyCodeListLabel.Visible = false;
			// 
			// fieldListBox
			// 
			this.fieldListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.fieldListBox.FormattingEnabled = true;
			this.fieldListBox.IntegralHeight = false;
			this.fieldListBox.ItemHeight = 41;
			this.fieldListBox.Location = new System.Drawing.Point(17, 112);
			this.fieldListBox.Name = "fieldListBox";
			this.fieldListBox.Size = new System.Drawing.Size(369, 212);
			this.fieldListBox.TabIndex = 1;
			this.fieldListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.fieldListBox_DrawItem);
			this.fieldListBox.DoubleClick += new System.EventHandler(this.fieldListBox_DoubleClick);
			// 
			// editButton
			// 
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(396, 111);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(70, 23);
			this.editButton.TabIndex = 2;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editCodeList_Click);
			// 
			// doneButton
			// 
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Location = new System.Drawing.Point(391, 350);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 23);
			this.doneButton.TabIndex = 3;
			this.doneButton.Text = "Done";
			this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
			// 
			// divBox
			// 
			this.divBox.Location = new System.Drawing.Point(-1, 340);
			this.divBox.Name = "divBox";
			this.divBox.Size = new System.Drawing.Size(485, 2);
			this.divBox.TabIndex = 111;
			this.divBox.TabStop = false;
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.editCodeList});
			// 
			// editCodeList
			// 
			this.editCodeList.Index = 0;
			this.editCodeList.Text = "Edit";
			this.editCodeList.Click += new System.EventHandler(this.editCodeList_Click);
			// 
			// listViewBarControl
			// 
			this.listViewBarControl.AllowSearching = true;
			this.listViewBarControl.AllowSizing = false;
			this.listViewBarControl.AllowSorting = false;
			this.listViewBarControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listViewBarControl.Location = new System.Drawing.Point(16, 80);
			this.listViewBarControl.Name = "listViewBarControl";
			this.listViewBarControl.Size = new System.Drawing.Size(370, 31);
			this.listViewBarControl.TabIndex = 0;
			// 
			// FieldListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.doneButton;
			this.ClientSize = new System.Drawing.Size(482, 381);
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.divBox);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.emptyCodeListLabel);
			this.Controls.Add(this.fieldListBox);
			this.Controls.Add(this.listViewBarControl);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FieldListForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Field List";
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.codePictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		private System.Windows.Forms.Panel headerPanel;
		private LE.MedaTypeBarControl medaTypeBarControl;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label fieldsHeader2Label;
		private System.Windows.Forms.Label fieldsHeaderLabel;
		private System.Windows.Forms.PictureBox codePictureBox;
		private LE.ListViewBarControl listViewBarControl;
		private System.Windows.Forms.Label emptyCodeListLabel;
		private System.Windows.Forms.ListBox fieldListBox;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Button doneButton;
		private System.Windows.Forms.GroupBox divBox;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem editCodeList;

		private DatabaseFieldList	listOfColumns;
		private System.ComponentModel.IContainer components = null;

		private Media				typeOfMedia;
		private Font regularFont;
		private Font boldFont;
		private Color normalFontColor;
		private Color highlightFontColor;
		private Brush highlightBrush;
		private Brush alternateRowBrush;
		private Brush windowBrush;
		/// <summary>
		/// Holds -1 when nothing is chosen. Edit, Find and Refresh read and write it, and
		/// SelectedRowID exposes it to the caller after the dialog closes.
		/// </summary>
		private int					IDOfSeletedRow = -1;

		#region Public interface
		public int SelectedRowID
		{
			get { return IDOfSeletedRow; }
		}
		#endregion

		#region Constructor
		public FieldListForm(Media mediaType)
		{
			// typeOfMedia must be set before Initialize runs, because Initialize passes it to the
			// media-type bar.
			if (mediaType == null)
			{
				ArgumentNullException argException = Log.ArgumentNullException(this.GetType(),
					MethodInfo.GetCurrentMethod(), "mediaType");
				throw argException;
			}

			typeOfMedia = mediaType;

			InitializeComponent();
			Initialize();
		}
		#endregion

		#region Initialize
		private void Initialize()
		{
			try
			{
				// Every ShowBusy(true) is paired with ShowBusy(false) in a finally block, so the
				// busy state is cleared even when loading throws.
				UI.ShowBusy(true);

				regularFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
				boldFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
				highlightBrush = new SolidBrush(SystemColors.Highlight);
				alternateRowBrush = new SolidBrush(Helper.GetAppColour("ALTERNATEGRIDROW"));
				windowBrush = new SolidBrush(SystemColors.Window);

				fieldListBox.ContextMenu = contextMenu;
				listOfColumns = new DatabaseFieldList();

				// Refresh reads medaTypeBarControl.Media, so the bar must be initialised before
				// the first Refresh call below.
				medaTypeBarControl.Initialize(typeOfMedia);
				medaTypeBarControl.OnMediaTypeChangedEvent += new MedaTypeBarControl.OnMediaTypeChangedDelegate(Refresh);
				listViewBarControl.OnFindButtonClickedEvent += new ListViewBarControl.OnFindButtonClickedDelegate(Find);

				Refresh();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}
		#endregion

		#region Refresh
		private void Refresh()
		{
			try
			{
				UI.ShowBusy(true);
				// BeginUpdate suppresses repainting while the list is refilled and rebound.
				// EndUpdate sits in the finally block so the box is never left frozen.
				fieldListBox.BeginUpdate();
				listOfColumns.FillByMediaType(medaTypeBarControl.Media);

				UI.BindToControl(listOfColumns, "CustomName", fieldListBox);

				if (IDOfSeletedRow != -1)
				{
					// FindByID turns the stored ID back into a list index, which restores the
					// selection after a reload.
					fieldListBox.SelectedIndex = listOfColumns.FindByID(IDOfSeletedRow);
					fieldListBox.Focus();
				}

				ToggleControls();
			}
			finally
			{
				fieldListBox.EndUpdate();
				UI.ShowBusy(false);
			}
		}
		#endregion

		#region DrawList
		private void DrawList(DrawItemEventArgs e)
		{
			Brush textBrush = null;
			try
			{
				SizeF width = new Size(0, 0);

				string name = "";
				string description = "";

				// This resets the row height to 33 on every paint, overriding the designer's value
				// of 41.
				fieldListBox.ItemHeight = 33;
				
				// width is always zero, so text starts 2 pixels in from the left. The name is
				// drawn 2 pixels below the row top, and the hint 18 pixels below it.
				Rectangle rectName = Rectangle.FromLTRB(e.Bounds.Left + 2 + (int)width.Width,
					e.Bounds.Top + 2, e.Bounds.Right, e.Bounds.Top + 30);

				name = listOfColumns[e.Index].CustomName;
				// The name is passed a limit of 45 characters and the hint a limit of 55, so long
				// entries stay within the row.
				name = Helper.GetTrimmedString(name, 45, true);
				textBrush = new SolidBrush(normalFontColor);
				e.Graphics.DrawString(name, boldFont, textBrush, rectName);

				Rectangle rectHint = Rectangle.FromLTRB(e.Bounds.Left + 2 + (int)width.Width,
					e.Bounds.Top + 18, e.Bounds.Right, e.Bounds.Bottom);

				description = listOfColumns[e.Index].CustomHint;
				description = Helper.GetTrimmedString(description, 55, true);
				e.Graphics.DrawString(description, regularFont, textBrush, rectHint);
			}
			finally
			{
				if (textBrush != null) textBrush.Dispose();
			}
		}
		#endregion

		#region ToggleControls
		private void ToggleControls()
		{

		}
		#endregion

		#region Find
		private void Find(string textToFind)
		{
			try
			{
				UI.ShowBusy(true);

				// Find returns -1 when nothing matches. In that case the current selection and
				// IDOfSeletedRow are left unchanged.
				int pos = listOfColumns.Find(textToFind);
				if (pos != -1)
				{
					fieldListBox.SelectedIndex = pos;
					IDOfSeletedRow = UI.GetIDColumnForBoundList(fieldListBox);
					fieldListBox.Focus();
				}
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}
		#endregion

		#region Edit
		private void Edit()
		{
			// An edit needs a non-empty list and a selected row. The field ID comes from the bound
			// list, and -1 means no ID could be read.
			if (listOfColumns.Count < 1) return;
			if (fieldListBox.SelectedIndex == -1) return;

			IDOfSeletedRow = UI.GetIDColumnForBoundList(fieldListBox);

			if (IDOfSeletedRow != -1)
			{
				// The using block disposes the detail dialog. The list is reloaded only on OK, so
				// a cancelled edit costs no reload.
				using (FieldDetailForm dlg = new FieldDetailForm(IDOfSeletedRow))
				{
					if (dlg.ShowDialog() == DialogResult.OK) Refresh();
				}
			}
		}
		#endregion		
	}
}
