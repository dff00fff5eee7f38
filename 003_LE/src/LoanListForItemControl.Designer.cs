namespace LE
{
    partial class LoanListForItemControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            UI.ClearDataBindings( this );
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( LoanListForItemControl ) );
            Janus.Windows.GridEX.GridEXLayout loanItemListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.loansLabel = new System.Windows.Forms.Label();
            this.reservationsButton = new Janus.Windows.EditControls.UIButton();
            this.removeButton = new Janus.Windows.EditControls.UIButton();
            this.countOfItemsLabel = new System.Windows.Forms.Label();
            this.div1Panel = new System.Windows.Forms.Panel();
            this.checkInButton = new Janus.Windows.EditControls.UIButton();
            this.checkOutButton = new Janus.Windows.EditControls.UIButton();
            this.loanItemListGrid = new Janus.Windows.GridEX.GridEX();
            this.emptyListLabel = new System.Windows.Forms.Label();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.editItemList = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.removeItemList = new System.Windows.Forms.MenuItem();
            this.footerExplorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.onlyShowCurrentLoansCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.explorerBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loanItemListGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.footerExplorerBar)).BeginInit();
            this.footerExplorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // explorerBar
            // 
            this.explorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
            this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(237)))), ((int)(((byte)(224)))));
            this.explorerBar.Controls.Add(this.loansLabel);
            this.explorerBar.Controls.Add(this.reservationsButton);
            this.explorerBar.Controls.Add(this.removeButton);
            this.explorerBar.Controls.Add(this.countOfItemsLabel);
            this.explorerBar.Controls.Add(this.div1Panel);
            this.explorerBar.Controls.Add(this.checkInButton);
            this.explorerBar.Controls.Add(this.checkOutButton);
            this.explorerBar.Location = new System.Drawing.Point(3, 3);
            this.explorerBar.Name = "explorerBar";
            this.explorerBar.Size = new System.Drawing.Size(283, 31);
            this.explorerBar.TabIndex = 0;
            this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            this.explorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2003;
            // 
            // loansLabel
            // 
            this.loansLabel.BackColor = System.Drawing.Color.Transparent;
            this.loansLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.loansLabel.Location = new System.Drawing.Point( 155, 9 );
            this.loansLabel.Name = "loansLabel";
            this.loansLabel.Size = new System.Drawing.Size( 42, 13 );
            this.loansLabel.TabIndex = 41;
            this.loansLabel.Text = "Loans";
            // 
            // reservationsButton
            // 
            this.reservationsButton.Image = ((System.Drawing.Image)(resources.GetObject( "reservationsButton.Image" )));
            this.reservationsButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.reservationsButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.reservationsButton.Location = new System.Drawing.Point( 77, 4 );
            this.reservationsButton.Name = "reservationsButton";
            this.reservationsButton.ShowFocusRectangle = false;
            this.reservationsButton.Size = new System.Drawing.Size( 30, 24 );
            this.reservationsButton.TabIndex = 2;
            this.reservationsButton.ToolTipText = "Reservation";
            this.reservationsButton.Click += new System.EventHandler( this.reservationsButton_Click );
            // 
            // removeButton
            // 
            this.removeButton.Image = ((System.Drawing.Image)(resources.GetObject( "removeButton.Image" )));
            this.removeButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.removeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.removeButton.Location = new System.Drawing.Point( 111, 4 );
            this.removeButton.Name = "removeButton";
            this.removeButton.ShowFocusRectangle = false;
            this.removeButton.Size = new System.Drawing.Size( 30, 24 );
            this.removeButton.TabIndex = 3;
            this.removeButton.ToolTipText = "Remove";
            this.removeButton.Click += new System.EventHandler( this.removeButton_Click );
            // 
            // countOfItemsLabel
            // 
            this.countOfItemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.countOfItemsLabel.BackColor = System.Drawing.Color.Transparent;
            this.countOfItemsLabel.Location = new System.Drawing.Point( 205, 9 );
            this.countOfItemsLabel.Name = "countOfItemsLabel";
            this.countOfItemsLabel.Size = new System.Drawing.Size( 64, 13 );
            this.countOfItemsLabel.TabIndex = 42;
            this.countOfItemsLabel.Text = "x items.";
            this.countOfItemsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // div1Panel
            // 
            this.div1Panel.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.div1Panel.Location = new System.Drawing.Point( 151, 9 );
            this.div1Panel.Name = "div1Panel";
            this.div1Panel.Size = new System.Drawing.Size( 1, 14 );
            this.div1Panel.TabIndex = 40;
            // 
            // checkInButton
            // 
            this.checkInButton.Image = ((System.Drawing.Image)(resources.GetObject( "checkInButton.Image" )));
            this.checkInButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.checkInButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkInButton.Location = new System.Drawing.Point( 43, 4 );
            this.checkInButton.Name = "checkInButton";
            this.checkInButton.ShowFocusRectangle = false;
            this.checkInButton.Size = new System.Drawing.Size( 30, 24 );
            this.checkInButton.TabIndex = 1;
            this.checkInButton.ToolTipText = "Check In";
            this.checkInButton.Click += new System.EventHandler( this.checkInButton_Click );
            // 
            // checkOutButton
            // 
            this.checkOutButton.Image = ((System.Drawing.Image)(resources.GetObject( "checkOutButton.Image" )));
            this.checkOutButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.checkOutButton.Location = new System.Drawing.Point( 8, 4 );
            this.checkOutButton.Name = "checkOutButton";
            this.checkOutButton.ShowFocusRectangle = false;
            this.checkOutButton.Size = new System.Drawing.Size( 30, 24 );
            this.checkOutButton.TabIndex = 0;
            this.checkOutButton.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
            this.checkOutButton.ToolTipText = "Check Out";
            this.checkOutButton.Click += new System.EventHandler( this.checkOutButton_Click );
            // 
            // loanItemListGrid
            // 
            this.loanItemListGrid.AllowColumnDrag = false;
            this.loanItemListGrid.AllowDrop = true;
            this.loanItemListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.loanItemListGrid.ColumnAutoResize = true;
            loanItemListGrid_DesignTimeLayout.LayoutString = resources.GetString( "loanItemListGrid_DesignTimeLayout.LayoutString" );
            this.loanItemListGrid.DesignTimeLayout = loanItemListGrid_DesignTimeLayout;
            this.loanItemListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.loanItemListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.loanItemListGrid.Font = new System.Drawing.Font( "Verdana", 8.25F );
            this.loanItemListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
            this.loanItemListGrid.GroupByBoxVisible = false;
            this.loanItemListGrid.Location = new System.Drawing.Point( 3, 35 );
            this.loanItemListGrid.Name = "loanItemListGrid";
            this.loanItemListGrid.Size = new System.Drawing.Size( 283, 84 );
            this.loanItemListGrid.TabIndex = 4;
            this.loanItemListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.loanItemListGrid.DoubleClick += new System.EventHandler( this.loanItemListGrid_DoubleClick );
            this.loanItemListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler( this.loanItemListGrid_KeyUp );
            // 
            // emptyListLabel
            // 
            this.emptyListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.emptyListLabel.BackColor = System.Drawing.SystemColors.Window;
            this.emptyListLabel.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.emptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.emptyListLabel.Location = new System.Drawing.Point( 22, 67 );
            this.emptyListLabel.Name = "emptyListLabel";
            this.emptyListLabel.Size = new System.Drawing.Size( 244, 17 );
            this.emptyListLabel.TabIndex = 107;
            this.emptyListLabel.Text = "No items to display in this list.";
            this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.emptyListLabel.UseMnemonic = false;
            this.emptyListLabel.Visible = false;
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.editItemList,
            this.menuItem2,
            this.removeItemList} );
            // 
            // editItemList
            // 
            this.editItemList.Index = 0;
            this.editItemList.Text = "Edit";
            this.editItemList.Click += new System.EventHandler( this.loanItemListGrid_DoubleClick );
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "-";
            // 
            // removeItemList
            // 
            this.removeItemList.Index = 2;
            this.removeItemList.Text = "Remove";
            this.removeItemList.Click += new System.EventHandler( this.removeButton_Click );
            // 
            // footerExplorerBar
            // 
            this.footerExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.footerExplorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
            this.footerExplorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(237)))), ((int)(((byte)(224)))));
            this.footerExplorerBar.Controls.Add(this.onlyShowCurrentLoansCheckBox);
            this.footerExplorerBar.Location = new System.Drawing.Point(4, 121);
            this.footerExplorerBar.Name = "footerExplorerBar";
            this.footerExplorerBar.Size = new System.Drawing.Size( 282, 26 );
            this.footerExplorerBar.TabIndex = 111;
            this.footerExplorerBar.TabStop = false;
            this.footerExplorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            this.footerExplorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2003;
            // 
            // onlyShowCurrentLoansCheckBox
            // 
            this.onlyShowCurrentLoansCheckBox.AutoSize = true;
            this.onlyShowCurrentLoansCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.onlyShowCurrentLoansCheckBox.Checked = true;
            this.onlyShowCurrentLoansCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.onlyShowCurrentLoansCheckBox.Location = new System.Drawing.Point( 9, 6 );
            this.onlyShowCurrentLoansCheckBox.Name = "onlyShowCurrentLoansCheckBox";
            this.onlyShowCurrentLoansCheckBox.Size = new System.Drawing.Size( 178, 17 );
            this.onlyShowCurrentLoansCheckBox.TabIndex = 5;
            this.onlyShowCurrentLoansCheckBox.Text = "Only show current loan(s).";
            this.onlyShowCurrentLoansCheckBox.UseVisualStyleBackColor = false;
            this.onlyShowCurrentLoansCheckBox.CheckedChanged += new System.EventHandler( this.onlyShowUnsettledCheckBox_CheckedChanged );
            // 
            // LoanListForItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add( this.footerExplorerBar );
            this.Controls.Add( this.emptyListLabel );
            this.Controls.Add( this.loanItemListGrid );
            this.Controls.Add( this.explorerBar );
            this.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.Name = "LoanListForItemControl";
            this.Size = new System.Drawing.Size(289, 150);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.explorerBar.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.loanItemListGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.footerExplorerBar)).EndInit();
            this.footerExplorerBar.ResumeLayout( false );
            this.footerExplorerBar.PerformLayout();
            this.ResumeLayout( false );

        }

        #endregion

        private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
        private System.Windows.Forms.Label countOfItemsLabel;
        private System.Windows.Forms.Label loansLabel;
        private System.Windows.Forms.Panel div1Panel;
        private Janus.Windows.EditControls.UIButton checkInButton;
        private Janus.Windows.EditControls.UIButton checkOutButton;
        private Janus.Windows.GridEX.GridEX loanItemListGrid;
        private System.Windows.Forms.Label emptyListLabel;
        private System.Windows.Forms.ContextMenu contextMenu;
        private System.Windows.Forms.MenuItem editItemList;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem removeItemList;
        private Janus.Windows.EditControls.UIButton removeButton;
        private Janus.Windows.EditControls.UIButton reservationsButton;
        private Janus.Windows.ExplorerBar.ExplorerBar footerExplorerBar;
        private System.Windows.Forms.CheckBox onlyShowCurrentLoansCheckBox;
    }
}
