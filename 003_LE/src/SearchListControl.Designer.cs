namespace LE
{
	partial class SearchListControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			if (listOfFields != null) 
				listOfFields.Dispose();

			if (collectionView != null)
				collectionView.OnFieldsChangedEvent -= RefreshFieldList;
	
			UI.ClearDataBindings(this);	

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchListControl));
			Janus.Windows.GridEX.GridEXLayout searchFieldsGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.headerPanel = new System.Windows.Forms.Panel();
			this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
			this.headerLabel = new System.Windows.Forms.Label();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.header2Label = new System.Windows.Forms.Label();
			this.filterPanel = new System.Windows.Forms.Panel();
			this.searchHintLinkLabel = new System.Windows.Forms.LinkLabel();
			this.searchForwardButton = new System.Windows.Forms.Button();
			this.searchBackwardButton = new System.Windows.Forms.Button();
			this.searchFieldsGrid = new Janus.Windows.GridEX.GridEX();
			this.footerPanel = new System.Windows.Forms.Panel();
			this.searchOptionsLabel = new System.Windows.Forms.Label();
			this.searchExactMatchesRadioButton = new System.Windows.Forms.RadioButton();
			this.searchBeginsRadioButton = new System.Windows.Forms.RadioButton();
			this.searchContainsRadioButton = new System.Windows.Forms.RadioButton();
			this.searchOptionsPictureBox = new System.Windows.Forms.PictureBox();
			this.fieldsToSearchLabel = new System.Windows.Forms.Label();
			this.findLabel = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.searchTextBox = new TextBoxControl();
			this.barcodeTipControl = new BarcodeTipControl();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
			this.explorerBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.filterPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchFieldsGrid)).BeginInit();
			this.footerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchOptionsPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.Controls.Add(this.explorerBar);
			this.headerPanel.Controls.Add(this.header2Label);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(195, 92);
			this.headerPanel.TabIndex = 106;
			// 
			// explorerBar
			// 
			this.explorerBar.BackgroundFormatStyle.Alpha = 0;
			this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(236)))), ((int)(((byte)(188)))));
			this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(250)))), ((int)(((byte)(230)))));
			this.explorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsXP;
			this.explorerBar.BackgroundFormatStyle.Blend = 0.62F;
			this.explorerBar.BackgroundFormatStyle.BlendGradient = 1F;
			this.explorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.Flat;
			this.explorerBar.Controls.Add(this.headerLabel);
			this.explorerBar.Controls.Add(this.headerPictureBox);
			this.explorerBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.explorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
			this.explorerBar.Location = new System.Drawing.Point(0, 0);
			this.explorerBar.Name = "explorerBar";
			this.explorerBar.Selectable = false;
			this.explorerBar.ShowGroupBorder = false;
			this.explorerBar.ShowToolTips = false;
			this.explorerBar.Size = new System.Drawing.Size(195, 59);
			this.explorerBar.TabIndex = 114;
			this.explorerBar.Text = "explorerBar1";
			this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
			// 
			// headerLabel
			// 
			this.headerLabel.AutoSize = true;
			this.headerLabel.BackColor = System.Drawing.Color.Transparent;
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 27.75F);
			this.headerLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(218)))), ((int)(((byte)(131)))));
			this.headerLabel.Location = new System.Drawing.Point(62, 2);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(147, 45);
			this.headerLabel.TabIndex = 2;
			this.headerLabel.Text = "Search";
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(12, 6);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(48, 48);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 4;
			this.headerPictureBox.TabStop = false;
			// 
			// header2Label
			// 
			this.header2Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.header2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.header2Label.Location = new System.Drawing.Point(8, 66);
			this.header2Label.Name = "header2Label";
			this.header2Label.Size = new System.Drawing.Size(179, 31);
			this.header2Label.TabIndex = 111;
			this.header2Label.Text = "Locate items in the list by searching any column.";
			// 
			// filterPanel
			// 
			this.filterPanel.Controls.Add(this.searchTextBox);
			this.filterPanel.Controls.Add(this.barcodeTipControl);
			this.filterPanel.Controls.Add(this.searchHintLinkLabel);
			this.filterPanel.Controls.Add(this.searchForwardButton);
			this.filterPanel.Controls.Add(this.searchBackwardButton);
			this.filterPanel.Controls.Add(this.searchFieldsGrid);
			this.filterPanel.Controls.Add(this.footerPanel);
			this.filterPanel.Controls.Add(this.fieldsToSearchLabel);
			this.filterPanel.Controls.Add(this.findLabel);
			this.filterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.filterPanel.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.filterPanel.Location = new System.Drawing.Point(0, 92);
			this.filterPanel.Name = "filterPanel";
			this.filterPanel.Size = new System.Drawing.Size(195, 353);
			this.filterPanel.TabIndex = 107;
			// 
			// searchHintLinkLabel
			// 
			this.searchHintLinkLabel.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
			this.searchHintLinkLabel.AutoSize = true;
			this.searchHintLinkLabel.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
			this.searchHintLinkLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.searchHintLinkLabel.LinkColor = System.Drawing.SystemColors.Desktop;
			this.searchHintLinkLabel.Location = new System.Drawing.Point(138, 78);
			this.searchHintLinkLabel.Name = "searchHintLinkLabel";
			this.searchHintLinkLabel.Size = new System.Drawing.Size(14, 13);
			this.searchHintLinkLabel.TabIndex = 116;
			this.searchHintLinkLabel.TabStop = true;
			this.searchHintLinkLabel.Text = "?";
			this.toolTip.SetToolTip(this.searchHintLinkLabel, "Once a field has been dragged onto the grid header it can be searched from here.");
			this.searchHintLinkLabel.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
			// 
			// searchForwardButton
			// 
			this.searchForwardButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.searchForwardButton.Image = ((System.Drawing.Image)(resources.GetObject("searchForwardButton.Image")));
			this.searchForwardButton.Location = new System.Drawing.Point(163, 54);
			this.searchForwardButton.Name = "searchForwardButton";
			this.searchForwardButton.Size = new System.Drawing.Size(22, 21);
			this.searchForwardButton.TabIndex = 2;
			this.searchForwardButton.UseVisualStyleBackColor = true;
			this.searchForwardButton.Click += new System.EventHandler(this.searchForwardButton_Click);
			// 
			// searchBackwardButton
			// 
			this.searchBackwardButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.searchBackwardButton.Image = ((System.Drawing.Image)(resources.GetObject("searchBackwardButton.Image")));
			this.searchBackwardButton.Location = new System.Drawing.Point(135, 54);
			this.searchBackwardButton.Name = "searchBackwardButton";
			this.searchBackwardButton.Size = new System.Drawing.Size(22, 21);
			this.searchBackwardButton.TabIndex = 1;
			this.searchBackwardButton.UseVisualStyleBackColor = true;
			this.searchBackwardButton.Click += new System.EventHandler(this.searchBackwardButton_Click);
			// 
			// searchFieldsGrid
			// 
			this.searchFieldsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.searchFieldsGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.Dotted;
			this.searchFieldsGrid.ColumnAutoResize = true;
			this.searchFieldsGrid.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			searchFieldsGrid_DesignTimeLayout.LayoutString = resources.GetString("searchFieldsGrid_DesignTimeLayout.LayoutString");
			this.searchFieldsGrid.DesignTimeLayout = searchFieldsGrid_DesignTimeLayout;
			this.searchFieldsGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.searchFieldsGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.searchFieldsGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.searchFieldsGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
			this.searchFieldsGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
			this.searchFieldsGrid.GroupByBoxVisible = false;
			this.searchFieldsGrid.Location = new System.Drawing.Point(9, 96);
			this.searchFieldsGrid.Name = "searchFieldsGrid";
			this.searchFieldsGrid.Size = new System.Drawing.Size(178, 166);
			this.searchFieldsGrid.TabIndex = 3;
			// 
			// footerPanel
			// 
			this.footerPanel.Controls.Add(this.searchOptionsLabel);
			this.footerPanel.Controls.Add(this.searchExactMatchesRadioButton);
			this.footerPanel.Controls.Add(this.searchBeginsRadioButton);
			this.footerPanel.Controls.Add(this.searchContainsRadioButton);
			this.footerPanel.Controls.Add(this.searchOptionsPictureBox);
			this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.footerPanel.Location = new System.Drawing.Point(0, 268);
			this.footerPanel.Name = "footerPanel";
			this.footerPanel.Size = new System.Drawing.Size(195, 85);
			this.footerPanel.TabIndex = 114;
			// 
			// searchOptionsLabel
			// 
			this.searchOptionsLabel.AutoSize = true;
			this.searchOptionsLabel.ForeColor = System.Drawing.SystemColors.Desktop;
			this.searchOptionsLabel.Location = new System.Drawing.Point(31, 6);
			this.searchOptionsLabel.Name = "searchOptionsLabel";
			this.searchOptionsLabel.Size = new System.Drawing.Size(92, 13);
			this.searchOptionsLabel.TabIndex = 105;
			this.searchOptionsLabel.Text = "Search options";
			// 
			// searchExactMatchesRadioButton
			// 
			this.searchExactMatchesRadioButton.AutoSize = true;
			this.searchExactMatchesRadioButton.Location = new System.Drawing.Point(33, 63);
			this.searchExactMatchesRadioButton.Name = "searchExactMatchesRadioButton";
			this.searchExactMatchesRadioButton.Size = new System.Drawing.Size(118, 17);
			this.searchExactMatchesRadioButton.TabIndex = 2;
			this.searchExactMatchesRadioButton.Text = "Exactly matches";
			this.searchExactMatchesRadioButton.UseVisualStyleBackColor = true;
			// 
			// searchBeginsRadioButton
			// 
			this.searchBeginsRadioButton.AutoSize = true;
			this.searchBeginsRadioButton.Location = new System.Drawing.Point(33, 43);
			this.searchBeginsRadioButton.Name = "searchBeginsRadioButton";
			this.searchBeginsRadioButton.Size = new System.Drawing.Size(90, 17);
			this.searchBeginsRadioButton.TabIndex = 1;
			this.searchBeginsRadioButton.Text = "Begins with";
			this.searchBeginsRadioButton.UseVisualStyleBackColor = true;
			// 
			// searchContainsRadioButton
			// 
			this.searchContainsRadioButton.AutoSize = true;
			this.searchContainsRadioButton.Checked = true;
			this.searchContainsRadioButton.Location = new System.Drawing.Point(33, 24);
			this.searchContainsRadioButton.Name = "searchContainsRadioButton";
			this.searchContainsRadioButton.Size = new System.Drawing.Size(75, 17);
			this.searchContainsRadioButton.TabIndex = 0;
			this.searchContainsRadioButton.TabStop = true;
			this.searchContainsRadioButton.Text = "Contains";
			this.searchContainsRadioButton.UseVisualStyleBackColor = true;
			// 
			// searchOptionsPictureBox
			// 
			this.searchOptionsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("searchOptionsPictureBox.Image")));
			this.searchOptionsPictureBox.Location = new System.Drawing.Point(9, 5);
			this.searchOptionsPictureBox.Name = "searchOptionsPictureBox";
			this.searchOptionsPictureBox.Size = new System.Drawing.Size(16, 16);
			this.searchOptionsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.searchOptionsPictureBox.TabIndex = 104;
			this.searchOptionsPictureBox.TabStop = false;
			// 
			// fieldsToSearchLabel
			// 
			this.fieldsToSearchLabel.AutoSize = true;
			this.fieldsToSearchLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.fieldsToSearchLabel.Location = new System.Drawing.Point(9, 79);
			this.fieldsToSearchLabel.Name = "fieldsToSearchLabel";
			this.fieldsToSearchLabel.Size = new System.Drawing.Size(131, 13);
			this.fieldsToSearchLabel.TabIndex = 113;
			this.fieldsToSearchLabel.Text = "Columns to search:";
			// 
			// findLabel
			// 
			this.findLabel.AutoSize = true;
			this.findLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.findLabel.Location = new System.Drawing.Point(8, 10);
			this.findLabel.Name = "findLabel";
			this.findLabel.Size = new System.Drawing.Size(39, 13);
			this.findLabel.TabIndex = 107;
			this.findLabel.Text = "Find:";
			// 
			// toolTip
			// 
			this.toolTip.IsBalloon = true;
			this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTip.ToolTipTitle = "How to search more fields...";
			// 
			// searchTextBox
			// 
			this.searchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.searchTextBox.BackColor = System.Drawing.Color.Transparent;
			this.searchTextBox.Disabled = false;
			this.searchTextBox.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.searchTextBox.IsDesigning = false;
			this.searchTextBox.Location = new System.Drawing.Point(6, 24);
			this.searchTextBox.Multiline = false;
			this.searchTextBox.Name = "searchTextBox";
			this.searchTextBox.Size = new System.Drawing.Size(145, 25);
			this.searchTextBox.TabIndex = 0;
			this.searchTextBox.OnKeyPressedEvent += new TextBoxControl.OnKeyPressedDelegate(this.searchTextBox_OnKeyPressedEvent);
			this.searchTextBox.OnTextChangedEvent += new TextBoxControl.OnTextChangedDelegate(this.searchTextBox_OnTextChangedEvent);
			// 
			// barcodeTipControl
			// 
			this.barcodeTipControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.barcodeTipControl.BackColor = System.Drawing.Color.Transparent;
			this.barcodeTipControl.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.barcodeTipControl.InfoOnly = false;
			this.barcodeTipControl.Location = new System.Drawing.Point(153, 25);
			this.barcodeTipControl.Name = "barcodeTipControl";
			this.barcodeTipControl.Size = new System.Drawing.Size(32, 24);
			this.barcodeTipControl.TabIndex = 117;
			this.barcodeTipControl.TabStop = false;
			// 
			// SearchListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.filterPanel);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.Name = "SearchListControl";
			this.Size = new System.Drawing.Size(195, 445);
			this.VisibleChanged += new System.EventHandler(this.SearchListControl_VisibleChanged);
			this.headerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
			this.explorerBar.ResumeLayout(false);
			this.explorerBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.filterPanel.ResumeLayout(false);
			this.filterPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchFieldsGrid)).EndInit();
			this.footerPanel.ResumeLayout(false);
			this.footerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchOptionsPictureBox)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel headerPanel;
		private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.Panel filterPanel;
		private System.Windows.Forms.Label findLabel;
		private System.Windows.Forms.Label fieldsToSearchLabel;
		private System.Windows.Forms.Panel footerPanel;
		private System.Windows.Forms.RadioButton searchContainsRadioButton;
		private System.Windows.Forms.PictureBox searchOptionsPictureBox;
		private System.Windows.Forms.RadioButton searchExactMatchesRadioButton;
		private System.Windows.Forms.RadioButton searchBeginsRadioButton;
		private System.Windows.Forms.Label searchOptionsLabel;
		private Janus.Windows.GridEX.GridEX searchFieldsGrid;
		private System.Windows.Forms.Button searchForwardButton;
		private System.Windows.Forms.Button searchBackwardButton;
		private System.Windows.Forms.LinkLabel searchHintLinkLabel;
		private System.Windows.Forms.ToolTip toolTip;
		private BarcodeTipControl barcodeTipControl;
		private TextBoxControl searchTextBox;

	}
}
