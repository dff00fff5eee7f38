namespace LE {
  partial class ArtistLinkDetailForm : System.Windows.Forms.Form {

    private System.ComponentModel.IContainer components = null;
    
    protected override void Dispose(bool disposing) {
      if( disposing && ( components != null ) ) {
        components.Dispose();

        if( artistLink != null )
          artistLink.Dispose();

        if( listOfRoles != null )
          listOfRoles.Dispose();

        if( listOfRoleTypes != null )
          listOfRoleTypes.Dispose();
      }
      
      base.Dispose( disposing );
    }

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ArtistLinkDetailForm ) );
      this.artistLabel = new System.Windows.Forms.Label();
      this.roleLabel = new System.Windows.Forms.Label();
      this.cancelButton = new System.Windows.Forms.Button();
      this.OKButton = new System.Windows.Forms.Button();
      this.div1Box = new System.Windows.Forms.GroupBox();
      this.headerPictureBox = new System.Windows.Forms.PictureBox();
      this.pickArtistButton = new Janus.Windows.EditControls.UIButton();
      this.artistNameTextBox = new Janus.Windows.GridEX.EditControls.EditBox();
      this.roleTypeLabel = new System.Windows.Forms.Label();
      this.indexTextBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
      this.indexLabel = new System.Windows.Forms.Label();
      this.toolTip = new System.Windows.Forms.ToolTip( this.components );
      this.indexOrderLabel = new System.Windows.Forms.Label();
      this.artistRoleTypeComboBoxControl = new ComboBoxControl();
      this.artistRoleComboBoxControl = new ComboBoxControl();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      ( (System.ComponentModel.ISupportInitialize)( this.headerPictureBox ) ).BeginInit();
      this.SuspendLayout();
      // 
      // artistLabel
      // 
      this.artistLabel.AutoSize = true;
      this.artistLabel.BackColor = System.Drawing.Color.Transparent;
      this.artistLabel.Location = new System.Drawing.Point( 65, 16 );
      this.artistLabel.Name = "artistLabel";
      this.artistLabel.Size = new System.Drawing.Size( 50, 13 );
      this.artistLabel.TabIndex = 136;
      this.artistLabel.Text = "Artist:  ";
      this.artistLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // roleLabel
      // 
      this.roleLabel.AutoSize = true;
      this.roleLabel.BackColor = System.Drawing.Color.Transparent;
      this.roleLabel.Location = new System.Drawing.Point( 65, 65 );
      this.roleLabel.Name = "roleLabel";
      this.roleLabel.Size = new System.Drawing.Size( 37, 13 );
      this.roleLabel.TabIndex = 134;
      this.roleLabel.Text = "Role:";
      // 
      // cancelButton
      // 
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.cancelButton.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.cancelButton.Location = new System.Drawing.Point( 205, 230 );
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size( 75, 25 );
      this.cancelButton.TabIndex = 6;
      this.cancelButton.Text = "Cancel";
      this.cancelButton.Click += new System.EventHandler( this.cancelButton_Click );
      // 
      // OKButton
      // 
      this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.OKButton.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.OKButton.Location = new System.Drawing.Point( 124, 230 );
      this.OKButton.Name = "OKButton";
      this.OKButton.Size = new System.Drawing.Size( 75, 25 );
      this.OKButton.TabIndex = 5;
      this.OKButton.Text = "OK";
      this.OKButton.Click += new System.EventHandler( this.OKButton_Click );
      // 
      // div1Box
      // 
      this.div1Box.Location = new System.Drawing.Point( 0, 219 );
      this.div1Box.Name = "div1Box";
      this.div1Box.Size = new System.Drawing.Size( 316, 4 );
      this.div1Box.TabIndex = 135;
      this.div1Box.TabStop = false;
      // 
      // headerPictureBox
      // 
      this.headerPictureBox.Image = ( (System.Drawing.Image)( resources.GetObject( "headerPictureBox.Image" ) ) );
      this.headerPictureBox.Location = new System.Drawing.Point( 16, 16 );
      this.headerPictureBox.Name = "headerPictureBox";
      this.headerPictureBox.Size = new System.Drawing.Size( 32, 32 );
      this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.headerPictureBox.TabIndex = 133;
      this.headerPictureBox.TabStop = false;
      // 
      // pickArtistButton
      // 
      this.pickArtistButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Ellipsis;
      this.pickArtistButton.Location = new System.Drawing.Point( 258, 34 );
      this.pickArtistButton.Name = "pickArtistButton";
      this.pickArtistButton.ShowFocusRectangle = false;
      this.pickArtistButton.Size = new System.Drawing.Size( 21, 23 );
      this.pickArtistButton.TabIndex = 1;
      this.pickArtistButton.ToolTipText = "Edit";
      this.pickArtistButton.Click += new System.EventHandler( this.pickArtistButton_Click );
      // 
      // artistNameTextBox
      // 
      this.artistNameTextBox.Location = new System.Drawing.Point( 65, 35 );
      this.artistNameTextBox.Name = "artistNameTextBox";
      this.artistNameTextBox.Size = new System.Drawing.Size( 187, 21 );
      this.artistNameTextBox.TabIndex = 0;
      this.artistNameTextBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.artistNameTextBox.Leave += new System.EventHandler( this.artistTextBox_Leave );
      this.artistNameTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler( this.artistTextBox_KeyUp );
      // 
      // roleTypeLabel
      // 
      this.roleTypeLabel.AutoSize = true;
      this.roleTypeLabel.BackColor = System.Drawing.Color.Transparent;
      this.roleTypeLabel.Location = new System.Drawing.Point( 65, 113 );
      this.roleTypeLabel.Name = "roleTypeLabel";
      this.roleTypeLabel.Size = new System.Drawing.Size( 40, 13 );
      this.roleTypeLabel.TabIndex = 137;
      this.roleTypeLabel.Text = "Type:";
      // 
      // indexTextBox
      // 
      this.indexTextBox.AllowParentheses = Janus.Windows.GridEX.TriState.False;
      this.indexTextBox.Location = new System.Drawing.Point( 67, 184 );
      this.indexTextBox.Name = "indexTextBox";
      this.indexTextBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.AllowDBNull;
      this.indexTextBox.Size = new System.Drawing.Size( 25, 21 );
      this.indexTextBox.TabIndex = 4;
      this.indexTextBox.Text = "0";
      this.indexTextBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.indexTextBox.Value = 0;
      this.indexTextBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Int32;
      // 
      // indexLabel
      // 
      this.indexLabel.AutoSize = true;
      this.indexLabel.BackColor = System.Drawing.Color.Transparent;
      this.indexLabel.Location = new System.Drawing.Point( 65, 165 );
      this.indexLabel.Name = "indexLabel";
      this.indexLabel.Size = new System.Drawing.Size( 79, 13 );
      this.indexLabel.TabIndex = 139;
      this.indexLabel.Text = "Index in list:";
      this.indexLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // toolTip
      // 
      this.toolTip.AutoPopDelay = 8000;
      this.toolTip.InitialDelay = 500;
      this.toolTip.ReshowDelay = 100;
      this.toolTip.ShowAlways = true;
      // 
      // indexOrderLabel
      // 
      this.indexOrderLabel.AutoSize = true;
      this.indexOrderLabel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.indexOrderLabel.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.indexOrderLabel.ForeColor = System.Drawing.SystemColors.Desktop;
      this.indexOrderLabel.Location = new System.Drawing.Point( 140, 165 );
      this.indexOrderLabel.Name = "indexOrderLabel";
      this.indexOrderLabel.Size = new System.Drawing.Size( 23, 13 );
      this.indexOrderLabel.TabIndex = 140;
      this.indexOrderLabel.Text = "(?)";
      this.toolTip.SetToolTip( this.indexOrderLabel, "If this item has multiple artists, this number defines the order in which the artists' names are listed on the main screen." );
      // 
      // artistRoleTypeComboBoxControl
      // 
      this.artistRoleTypeComboBoxControl.AllowBrowsing = true;
      this.artistRoleTypeComboBoxControl.AllowEditing = true;
      this.artistRoleTypeComboBoxControl.BackColor = System.Drawing.Color.Transparent;
      this.artistRoleTypeComboBoxControl.Disabled = false;
      this.artistRoleTypeComboBoxControl.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
      this.artistRoleTypeComboBoxControl.IsDesigning = false;
      this.artistRoleTypeComboBoxControl.Location = new System.Drawing.Point( 62, 131 );
      this.artistRoleTypeComboBoxControl.Name = "artistRoleTypeComboBoxControl";
      this.artistRoleTypeComboBoxControl.ReadOnly = true;
      this.artistRoleTypeComboBoxControl.Size = new System.Drawing.Size( 220, 27 );
      this.artistRoleTypeComboBoxControl.TabIndex = 3;
      this.artistRoleTypeComboBoxControl.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate( this.RemoveRoleType );
      this.artistRoleTypeComboBoxControl.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate( this.EditRolesTypes );
      // 
      // artistRoleComboBoxControl
      // 
      this.artistRoleComboBoxControl.AllowBrowsing = true;
      this.artistRoleComboBoxControl.AllowEditing = true;
      this.artistRoleComboBoxControl.BackColor = System.Drawing.Color.Transparent;
      this.artistRoleComboBoxControl.Disabled = false;
      this.artistRoleComboBoxControl.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
      this.artistRoleComboBoxControl.IsDesigning = false;
      this.artistRoleComboBoxControl.Location = new System.Drawing.Point( 62, 81 );
      this.artistRoleComboBoxControl.Name = "artistRoleComboBoxControl";
      this.artistRoleComboBoxControl.ReadOnly = true;
      this.artistRoleComboBoxControl.Size = new System.Drawing.Size( 220, 27 );
      this.artistRoleComboBoxControl.TabIndex = 2;
      this.artistRoleComboBoxControl.Leave += new System.EventHandler( this.artistRoleComboBoxControl_Leave );
      this.artistRoleComboBoxControl.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate( this.RemoveRole );
      this.artistRoleComboBoxControl.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate( this.EditRoles );
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.label1.Location = new System.Drawing.Point( 98, 187 );
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size( 112, 13 );
      this.label1.TabIndex = 141;
      this.label1.Text = "Custom sort order";
      this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.Font = new System.Drawing.Font( "Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.label2.Location = new System.Drawing.Point( 208, 188 );
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size( 53, 12 );
      this.label2.TabIndex = 142;
      this.label2.Text = "(optional)";
      this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // ArtistLinkDetailForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 295, 262 );
      this.Controls.Add( this.label2 );
      this.Controls.Add( this.label1 );
      this.Controls.Add( this.indexOrderLabel );
      this.Controls.Add( this.indexTextBox );
      this.Controls.Add( this.indexLabel );
      this.Controls.Add( this.artistRoleTypeComboBoxControl );
      this.Controls.Add( this.roleTypeLabel );
      this.Controls.Add( this.artistRoleComboBoxControl );
      this.Controls.Add( this.artistNameTextBox );
      this.Controls.Add( this.pickArtistButton );
      this.Controls.Add( this.artistLabel );
      this.Controls.Add( this.roleLabel );
      this.Controls.Add( this.cancelButton );
      this.Controls.Add( this.OKButton );
      this.Controls.Add( this.div1Box );
      this.Controls.Add( this.headerPictureBox );
      this.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ArtistLinkDetailForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "ArtistLinkDetailForm";
      // Set after Text: Mono sizes a form with neither control box nor text without a caption,
      // and keeps that size when the text brings the caption back.
      this.ControlBox = false;
      ( (System.ComponentModel.ISupportInitialize)( this.headerPictureBox ) ).EndInit();
      this.ResumeLayout( false );
      this.PerformLayout();
    }
  }
}
