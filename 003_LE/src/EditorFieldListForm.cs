/*
 * Shows the fields of one field group for the editor's media type and lets the user drag them onto
 * the layout. Initialize loads the groups into the combo box, and choosing a group makes
 * FillFieldList ask the EditorFieldList for that group's fields under parentControl. The
 * owner-drawn list then shows those rows, and a drag carries the row's Name. The editor calls
 * ControlSelected, ControlDeSelected, ControlVisible and RefreshListOfFields to keep the form in
 * step. The toolbar buttons either set the editor's drop mode or hide the selected control.
 */
namespace LE
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Data;
	using Janus.Windows.UI.Dock;

	public class EditorFieldListForm : System.Windows.Forms.Form
	{
		private LE.EditorFieldList	listOfEditorFields;
		private DatabaseFieldList	listOfDatabaseFields;
		/// <summary>
		/// Rows of the group now shown. List item i is read as row i when drawing and dragging. It
		/// is null until a group is first chosen.
		/// </summary>
		private DataObject fieldGroupList;
		/// <summary>
		/// Set by ControlSelected and cleared by ControlDeSelected; RemoveSelectedControl hides
		/// this control.
		/// </summary>
		private Control selectedControl;
		/// <summary>
		/// Passed to GetListOfFieldsInGroup, so it should be set before the user picks a group.
		/// </summary>
		private TabControl parentControl;
		private Janus.Windows.ExplorerBar.ExplorerBar borderExplorerBar;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ComboBox editorFieldListComboBox;
		private Janus.Windows.ExplorerBar.ExplorerBar headerExplorerBar;
		private System.Windows.Forms.PictureBox pictureBox2;
		private Janus.Windows.ExplorerBar.ExplorerBar bottomExplorerBar;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.ListBox edittorfieldsListBox;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Label listEmptyLabel;
		private Janus.Windows.EditControls.UIButton addDividerButton;
		public Janus.Windows.EditControls.UIButton addLabelButton;
		public Janus.Windows.EditControls.UIButton pointerButton;
		public Janus.Windows.EditControls.UIButton removeButton;
		private System.ComponentModel.IContainer components;

		public DatabaseFieldList ListOfDatabaseFields
		{
			get{return listOfDatabaseFields;}
		}

		public TabControl ParenControl
		{
			get{return parentControl;}
			set{parentControl = value; }
		}

		/// <summary>
		/// The editor list is stored before Initialize runs, because Initialize reads its
		/// TypeOfMedia to load the groups.
		/// </summary>
		public EditorFieldListForm(EditorFieldList editorFieldList)
		{
			listOfEditorFields = editorFieldList;
			InitializeComponent();
			Initialize();
		}

		protected override void Dispose( bool disposing )
		{

			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}

			// The handlers wired in InitializeComponent are detached here before the data bindings
			// are cleared and the base form is disposed.
			editorFieldListComboBox.SelectionChangeCommitted -= new System.EventHandler(this.editorFieldListComboBox_SelectionChangeCommitted);
			removeButton.Click -= new System.EventHandler(this.removeButton_Click);
			pointerButton.Click -= new System.EventHandler(this.pointerButton_Click);
			addLabelButton.Click -= new System.EventHandler(this.addLabelButton_Click);
			addDividerButton.Click -= new System.EventHandler(this.addDividerButton_Click);
			edittorfieldsListBox.DrawItem -= new System.Windows.Forms.DrawItemEventHandler(this.edittorfieldsListBox_DrawItem);
			edittorfieldsListBox.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.edittorfieldsListBox_MouseDown);
			this.Closing -= new System.ComponentModel.CancelEventHandler(this.EditorFieldListForm_Closing);

			if (selectedControl != null) 
				selectedControl = null;

			UI.ClearDataBindings(this);

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorFieldListForm));
			this.borderExplorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.editorFieldListComboBox = new System.Windows.Forms.ComboBox();
			this.headerExplorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.bottomExplorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
			this.removeButton = new Janus.Windows.EditControls.UIButton();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.pointerButton = new Janus.Windows.EditControls.UIButton();
			this.addLabelButton = new Janus.Windows.EditControls.UIButton();
			this.addDividerButton = new Janus.Windows.EditControls.UIButton();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.edittorfieldsListBox = new System.Windows.Forms.ListBox();
			this.listEmptyLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.borderExplorerBar)).BeginInit();
			this.borderExplorerBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.headerExplorerBar)).BeginInit();
			this.headerExplorerBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bottomExplorerBar)).BeginInit();
			this.bottomExplorerBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.SuspendLayout();
			// 
			// borderExplorerBar
			// 
			this.borderExplorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(251)), ((System.Byte)(248)));
			this.borderExplorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(237)), ((System.Byte)(223)));
			this.borderExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
			this.borderExplorerBar.BackgroundFormatStyle.BlendGradient = 0F;
			this.borderExplorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.None;
			this.borderExplorerBar.Controls.Add(this.pictureBox1);
			this.borderExplorerBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.borderExplorerBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.borderExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
			this.borderExplorerBar.Location = new System.Drawing.Point(0, 0);
			this.borderExplorerBar.Name = "borderExplorerBar";
			this.borderExplorerBar.Size = new System.Drawing.Size(217, 8);
			this.borderExplorerBar.TabIndex = 5;
			this.borderExplorerBar.TabStop = false;
			this.borderExplorerBar.Text = "explorerBar";
			this.borderExplorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(-41, 44);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 94;
			this.pictureBox1.TabStop = false;
			// 
			// editorFieldListComboBox
			// 
			this.editorFieldListComboBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.editorFieldListComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.editorFieldListComboBox.FormattingEnabled = true;
			this.editorFieldListComboBox.Location = new System.Drawing.Point(0, 8);
			this.editorFieldListComboBox.Name = "editorFieldListComboBox";
			this.editorFieldListComboBox.Size = new System.Drawing.Size(217, 21);
			this.editorFieldListComboBox.TabIndex = 0;
			this.editorFieldListComboBox.TabStop = false;
			this.editorFieldListComboBox.SelectionChangeCommitted += new System.EventHandler(this.editorFieldListComboBox_SelectionChangeCommitted);
			// 
			// headerExplorerBar
			// 
			this.headerExplorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(251)), ((System.Byte)(248)));
			this.headerExplorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(237)), ((System.Byte)(223)));
			this.headerExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
			this.headerExplorerBar.BackgroundFormatStyle.BlendGradient = 0F;
			this.headerExplorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.None;
			this.headerExplorerBar.Controls.Add(this.pictureBox2);
			this.headerExplorerBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerExplorerBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
			this.headerExplorerBar.Location = new System.Drawing.Point(0, 29);
			this.headerExplorerBar.Name = "headerExplorerBar";
			this.headerExplorerBar.Size = new System.Drawing.Size(217, 8);
			this.headerExplorerBar.TabIndex = 7;
			this.headerExplorerBar.TabStop = false;
			this.headerExplorerBar.Text = "explorerBar";
			this.headerExplorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(-41, 44);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(32, 32);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 94;
			this.pictureBox2.TabStop = false;
			// 
			// bottomExplorerBar
			// 
			this.bottomExplorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(251)), ((System.Byte)(248)));
			this.bottomExplorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(237)), ((System.Byte)(223)));
			this.bottomExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
			this.bottomExplorerBar.BackgroundFormatStyle.BlendGradient = 0F;
			this.bottomExplorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.None;
			this.bottomExplorerBar.Controls.Add(this.removeButton);
			this.bottomExplorerBar.Controls.Add(this.pointerButton);
			this.bottomExplorerBar.Controls.Add(this.addLabelButton);
			this.bottomExplorerBar.Controls.Add(this.addDividerButton);
			this.bottomExplorerBar.Controls.Add(this.pictureBox3);
			this.bottomExplorerBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomExplorerBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bottomExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
			this.bottomExplorerBar.Location = new System.Drawing.Point(0, 150);
			this.bottomExplorerBar.Name = "bottomExplorerBar";
			this.bottomExplorerBar.Size = new System.Drawing.Size(217, 32);
			this.bottomExplorerBar.TabIndex = 8;
			this.bottomExplorerBar.TabStop = false;
			this.bottomExplorerBar.Text = "explorerBar";
			this.bottomExplorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
			// 
			// removeButton
			// 
			this.removeButton.Enabled = false;
			this.removeButton.ImageIndex = 10;
			this.removeButton.ImageList = this.imageList;
			this.removeButton.Location = new System.Drawing.Point(39, 4);
			this.removeButton.Name = "removeButton";
			this.removeButton.ShowFocusRectangle = false;
			this.removeButton.Size = new System.Drawing.Size(27, 23);
			this.removeButton.TabIndex = 3;
			this.removeButton.TabStop = false;
			this.removeButton.ToolTipText = "Hide the selected control";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "");
			this.imageList.Images.SetKeyName(1, "");
			this.imageList.Images.SetKeyName(2, "");
			this.imageList.Images.SetKeyName(3, "");
			this.imageList.Images.SetKeyName(4, "");
			this.imageList.Images.SetKeyName(5, "");
			this.imageList.Images.SetKeyName(6, "");
			this.imageList.Images.SetKeyName(7, "");
			this.imageList.Images.SetKeyName(8, "");
			this.imageList.Images.SetKeyName(9, "");
			this.imageList.Images.SetKeyName(10, "Red Delete 16 n g.gif");
			// 
			// pointerButton
			// 
			this.pointerButton.ImageIndex = 9;
			this.pointerButton.ImageList = this.imageList;
			this.pointerButton.Location = new System.Drawing.Point(6, 4);
			this.pointerButton.Name = "pointerButton";
			this.pointerButton.ShowFocusRectangle = false;
			this.pointerButton.Size = new System.Drawing.Size(27, 23);
			this.pointerButton.TabIndex = 2;
			this.pointerButton.TabStop = false;
			this.pointerButton.Click += new System.EventHandler(this.pointerButton_Click);
			// 
			// addLabelButton
			// 
			this.addLabelButton.ImageIndex = 7;
			this.addLabelButton.ImageList = this.imageList;
			this.addLabelButton.Location = new System.Drawing.Point(91, 4);
			this.addLabelButton.Name = "addLabelButton";
			this.addLabelButton.ShowFocusRectangle = false;
			this.addLabelButton.Size = new System.Drawing.Size(54, 23);
			this.addLabelButton.TabIndex = 4;
			this.addLabelButton.TabStop = false;
			this.addLabelButton.Text = "Text";
			this.addLabelButton.Click += new System.EventHandler(this.addLabelButton_Click);
			// 
			// addDividerButton
			// 
			this.addDividerButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Button;
			this.addDividerButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.addDividerButton.ImageIndex = 8;
			this.addDividerButton.ImageList = this.imageList;
			this.addDividerButton.Location = new System.Drawing.Point(151, 4);
			this.addDividerButton.Name = "addDividerButton";
			this.addDividerButton.ShowFocusRectangle = false;
			this.addDividerButton.Size = new System.Drawing.Size(54, 23);
			this.addDividerButton.TabIndex = 5;
			this.addDividerButton.TabStop = false;
			this.addDividerButton.Text = "Line";
			this.addDividerButton.Click += new System.EventHandler(this.addDividerButton_Click);
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(-41, 44);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(32, 32);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox3.TabIndex = 94;
			this.pictureBox3.TabStop = false;
			// 
			// edittorfieldsListBox
			// 
			this.edittorfieldsListBox.AllowDrop = true;
			this.edittorfieldsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.edittorfieldsListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.edittorfieldsListBox.FormattingEnabled = true;
			this.edittorfieldsListBox.IntegralHeight = false;
			this.edittorfieldsListBox.ItemHeight = 22;
			this.edittorfieldsListBox.Location = new System.Drawing.Point(0, 37);
			this.edittorfieldsListBox.Name = "edittorfieldsListBox";
			this.edittorfieldsListBox.Size = new System.Drawing.Size(217, 113);
			this.edittorfieldsListBox.TabIndex = 1;
			this.edittorfieldsListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.edittorfieldsListBox_DrawItem);
			this.edittorfieldsListBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.edittorfieldsListBox_MouseDown);
			// 
			// listEmptyLabel
			// 
			this.listEmptyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listEmptyLabel.BackColor = System.Drawing.SystemColors.Window;
			this.listEmptyLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listEmptyLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.listEmptyLabel.Location = new System.Drawing.Point(8, 47);
			this.listEmptyLabel.Name = "listEmptyLabel";
			this.listEmptyLabel.Size = new System.Drawing.Size(201, 17);
			this.listEmptyLabel.TabIndex = 10;
			this.listEmptyLabel.Text = "No items to display in this list.";
			this.listEmptyLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// EditorFieldListForm
			// 
			this.ClientSize = new System.Drawing.Size(217, 182);
			this.ControlBox = false;
			this.Controls.Add(this.listEmptyLabel);
			this.Controls.Add(this.edittorfieldsListBox);
			this.Controls.Add(this.bottomExplorerBar);
			this.Controls.Add(this.headerExplorerBar);
			this.Controls.Add(this.editorFieldListComboBox);
			this.Controls.Add(this.borderExplorerBar);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Location = new System.Drawing.Point(5, 415);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditorFieldListForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Fields";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.EditorFieldListForm_Closing);
			((System.ComponentModel.ISupportInitialize)(this.borderExplorerBar)).EndInit();
			this.borderExplorerBar.ResumeLayout(false);
			this.borderExplorerBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.headerExplorerBar)).EndInit();
			this.headerExplorerBar.ResumeLayout(false);
			this.headerExplorerBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bottomExplorerBar)).EndInit();
			this.bottomExplorerBar.ResumeLayout(false);
			this.bottomExplorerBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// Cancelling the close and hiding the form keeps this instance and its selected group
		/// alive, so the editor can show it again.
		/// </summary>
		private void EditorFieldListForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			this.Hide();
		}

		private void editorFieldListComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			FillFieldList();
		}

		private void edittorfieldsListBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Point pt = new Point(e.X, e.Y);
				int index = edittorfieldsListBox.IndexFromPoint(pt);

				// A drag starts only on a single left click over a row. A double click (Clicks =
				// 2) or a click below the last row (index -1) does nothing.
				if((index >= 0) && (e.Clicks < 2))
				{
					string item = fieldGroupList.GetFieldAsString(index, "Name");
					edittorfieldsListBox.DoDragDrop(item, System.Windows.Forms.DragDropEffects.Move);
				}
			}
		}

		/// <summary>
		/// Background and focus are painted before the early returns, so an empty or cleared list
		/// still repaints. Each Control value picks an image from imageList, for example Check
		/// gives image 6. A value that matches none leaves imageIndex at -1, and no icon is drawn.
		/// </summary>
		private void edittorfieldsListBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			e.DrawFocusRectangle();

			if(e.Index == -1)
				return;
			
			if(fieldGroupList.Count < 1)
				return;
            
			string name = fieldGroupList.GetFieldAsString(e.Index, "Name");
			// Rows with an empty Name get only the background.
			if (name != "")
			{
				int imageIndex = -1;
				if (fieldGroupList.GetFieldAsString(e.Index, "Control") == Constants.ControlTypes.None.ToString())
					imageIndex = 2;
				if (fieldGroupList.GetFieldAsString(e.Index, "Control") == Constants.ControlTypes.Button.ToString())
					imageIndex = 0;
				if (fieldGroupList.GetFieldAsString(e.Index, "Control") == Constants.ControlTypes.Check.ToString())
					imageIndex = 6;
				if (fieldGroupList.GetFieldAsString(e.Index, "Control") == Constants.ControlTypes.List.ToString())
					imageIndex = 3;
				if (fieldGroupList.GetFieldAsString(e.Index, "Control") == Constants.ControlTypes.Radio.ToString())
					imageIndex = 1;
				if (fieldGroupList.GetFieldAsString(e.Index, "Control") == Constants.ControlTypes.Text.ToString())
					imageIndex = 5;
				if (fieldGroupList.GetFieldAsString(e.Index, "Control") == Constants.ControlTypes.Label.ToString())
					imageIndex = 7;
				if (fieldGroupList.GetFieldAsString(e.Index, "Control") == Constants.ControlTypes.Divider.ToString())
					imageIndex = 8;
				if (imageIndex > -1)
					imageList.Draw(e.Graphics, e.Bounds.Left + 5, e.Bounds.Top + 2, imageIndex);

				Font itemFont = new Font (e.Font.Name, e.Font.Size, FontStyle.Regular);

				// The text starts 30 px in, clear of the icon drawn at 5 px.
				Rectangle numberRec = new Rectangle (e.Bounds.Left + 30, e.Bounds.Top + 3, e.Bounds.Right, e.Bounds.Top + 16);

				name = LE.Helper.GetTrimmedString(name,25,true);

				if((e.State & DrawItemState.Selected) == DrawItemState.Selected)
					e.Graphics.DrawString(name, itemFont, SystemBrushes.HighlightText, numberRec);
				else
					e.Graphics.DrawString(name, itemFont, SystemBrushes.ControlText, numberRec);

				itemFont.Dispose();
			}
		}

		private void addLabelButton_Click(object sender, System.EventArgs e)
		{
			// The label and line buttons only put the editor into drop mode. The editor itself
			// places the control.
			listOfEditorFields.DropControl = Constants.ControlTypes.Label;
			listOfEditorFields.IsDropping = true;
		}

		private void addDividerButton_Click(object sender, System.EventArgs e)
		{
			listOfEditorFields.DropControl = Constants.ControlTypes.Divider;
			listOfEditorFields.IsDropping = true;
		}

		private void pointerButton_Click(object sender, System.EventArgs e)
		{
			// Clears the drop mode so clicks on the layout select rather than add.
			listOfEditorFields.DropControl = Constants.ControlTypes.None;
			listOfEditorFields.IsDropping = false;
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			RemoveSelectedControl();
		}

		#endregion


		#region Methods

		private void Initialize()
		{
			try
			{
				// The try/finally clears the busy state even if loading the groups throws.
				UI.ShowBusy(true);

				if (Helper.IsVista())
				{
					borderExplorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();
					headerExplorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();
					bottomExplorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();
				}

				// A new list replaces the old one on every call, and the combo box is rebound to
				// it.
				listOfDatabaseFields = new DatabaseFieldList();

				Media mediaList = new Media(listOfEditorFields.TypeOfMedia);
				listOfDatabaseFields.FillByMediaType(mediaList);

				editorFieldListComboBox.BeginUpdate();
				editorFieldListComboBox.ValueMember		= "ID";
				editorFieldListComboBox.DisplayMember	= "CustomName";
				editorFieldListComboBox.DataSource		= listOfDatabaseFields;
				editorFieldListComboBox.EndUpdate();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void FillFieldList()
		{
			this.BringToFront();

			// The combo box index is used directly as the position in listOfDatabaseFields, which
			// is its data source.
			string group = listOfDatabaseFields[editorFieldListComboBox.SelectedIndex].Name;

			// The old rows are emptied before the reference is replaced.
			if(fieldGroupList != null)
				fieldGroupList.Empty();

			fieldGroupList = listOfEditorFields.GetListOfFieldsInGroup(group, parentControl);

			if(fieldGroupList.Count > 0)
			{
				listEmptyLabel.Visible = false;
				// Because the data source is the whole DataSet, the display member must name the
				// table (QueryName) before the Name column.
				edittorfieldsListBox.DisplayMember = fieldGroupList.QueryName + ".Name" ;
				edittorfieldsListBox.DataSource = fieldGroupList.DataSet;
				edittorfieldsListBox.Enabled = true;
			}
			else
			{
				// With no rows the binding is dropped, the list is disabled and the empty-list
				// label is shown over it.
				edittorfieldsListBox.DataSource = null;
				listEmptyLabel.Visible = true;
				edittorfieldsListBox.Enabled = false;
			}

		}

		public void RefreshListOfFields()
		{
			// Rebinding in Initialize resets the selection, so the old index is restored
			// afterwards. This assumes the groups keep their order. Setting SelectedIndex in code
			// does not raise SelectionChangeCommitted, so the field list is not refilled here.
			int saveIndex = editorFieldListComboBox.SelectedIndex;
			Initialize();
			
			editorFieldListComboBox.SelectedIndex = saveIndex;
		}

		public void ControlVisible(Control control)
		{
			// The list is refilled only once a group has been shown.
			if(fieldGroupList != null)
				FillFieldList();
		}

		public void ControlSelected(Control control)
		{
			this.BringToFront();

			if(control != null)
			{
				selectedControl = control;
				// The remove button is enabled only while a control is held.
				removeButton.Enabled = true;
			}
			else
				removeButton.Enabled = false;
		}

		public void ControlDeSelected()
		{
			if(selectedControl != null)
			{
				selectedControl = null;
				removeButton.Enabled = false;
			}
		}

		private void RemoveSelectedControl()
		{
			if(selectedControl == null)
				return;
			
			// The control's name finds its row in the editor list, and that row's Group is read
			// before the control is hidden.
			int index = listOfEditorFields.GetFieldListIndexFromControlName(selectedControl.Name);

			string group = listOfEditorFields.GetFieldAsString(index, "Group");

			listOfEditorFields.HideControl(selectedControl);

			// The combo box is moved to the hidden field's group. Because a change made in code
			// raises no SelectionChangeCommitted, FillFieldList is called directly to refresh the
			// list.
			index= listOfDatabaseFields.Find(group);
			editorFieldListComboBox.SelectedIndex = index;

			FillFieldList();
		
		}

		#endregion

	}
}
