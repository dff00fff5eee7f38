namespace LE
{
    partial class WelsatroUploadForm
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
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelsatroUploadForm));
            this.footerPanel = new System.Windows.Forms.Panel();
            this.backButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.doneButton = new System.Windows.Forms.Button();
            this.divLabel = new System.Windows.Forms.Label();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.header1Label = new System.Windows.Forms.Label();
            this.header2Label = new System.Windows.Forms.Label();
            this.summaryTextBox = new System.Windows.Forms.TextBox();
            this.summaryLabel = new System.Windows.Forms.Label();
            this.reviewTextBox = new System.Windows.Forms.TextBox();
            this.reviewLabel = new System.Windows.Forms.Label();
            this.ratingLabel = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.ratingControl = new LE.RatingControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.footerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // footerPanel
            // 
            this.footerPanel.BackColor = System.Drawing.SystemColors.Control;
            this.footerPanel.Controls.Add(this.backButton);
            this.footerPanel.Controls.Add(this.nextButton);
            this.footerPanel.Controls.Add(this.doneButton);
            this.footerPanel.Controls.Add(this.divLabel);
            this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footerPanel.Location = new System.Drawing.Point(0, 410);
            this.footerPanel.Name = "footerPanel";
            this.footerPanel.Size = new System.Drawing.Size(554, 46);
            this.footerPanel.TabIndex = 15;
            // 
            // backButton
            // 
            this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.backButton.Location = new System.Drawing.Point(296, 15);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(75, 23);
            this.backButton.TabIndex = 0;
            this.backButton.Text = "Back";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Visible = false;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.Location = new System.Drawing.Point(377, 15);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(75, 23);
            this.nextButton.TabIndex = 1;
            this.nextButton.Text = "Next";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // doneButton
            // 
            this.doneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.doneButton.Location = new System.Drawing.Point(462, 15);
            this.doneButton.Name = "doneButton";
            this.doneButton.Size = new System.Drawing.Size(75, 23);
            this.doneButton.TabIndex = 2;
            this.doneButton.Text = "Cancel";
            this.doneButton.UseVisualStyleBackColor = true;
            // 
            // divLabel
            // 
            this.divLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.divLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.divLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.divLabel.Location = new System.Drawing.Point(0, 16);
            this.divLabel.Name = "divLabel";
            this.divLabel.Size = new System.Drawing.Size(561, 0);
            this.divLabel.TabIndex = 4;
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logoPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.logoPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("logoPictureBox.Image")));
            this.logoPictureBox.Location = new System.Drawing.Point(22, 14);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(64, 61);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.logoPictureBox.TabIndex = 160;
            this.logoPictureBox.TabStop = false;
            // 
            // header1Label
            // 
            this.header1Label.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.header1Label.Location = new System.Drawing.Point(105, 10);
            this.header1Label.Name = "header1Label";
            this.header1Label.Size = new System.Drawing.Size(447, 38);
            this.header1Label.TabIndex = 161;
            this.header1Label.Text = "This tool will upload this collection item to your Welsatro account.";
            // 
            // header2Label
            // 
            this.header2Label.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.header2Label.Location = new System.Drawing.Point(105, 47);
            this.header2Label.Name = "header2Label";
            this.header2Label.Size = new System.Drawing.Size(447, 43);
            this.header2Label.TabIndex = 162;
            this.header2Label.Text = "Afterwards, clicking the Welsatro icon on the item\'s screen will open its pa" +
    "ge.";
            // 
            // summaryTextBox
            // 
            this.summaryTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.summaryTextBox.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.summaryTextBox.Location = new System.Drawing.Point(20, 171);
            this.summaryTextBox.Name = "summaryTextBox";
            this.summaryTextBox.Size = new System.Drawing.Size(483, 26);
            this.summaryTextBox.TabIndex = 0;
            // 
            // summaryLabel
            // 
            this.summaryLabel.AutoSize = true;
            this.summaryLabel.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.summaryLabel.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.summaryLabel.Location = new System.Drawing.Point(17, 147);
            this.summaryLabel.Name = "summaryLabel";
            this.summaryLabel.Size = new System.Drawing.Size(88, 18);
            this.summaryLabel.TabIndex = 164;
            this.summaryLabel.Text = "Summary:";
            // 
            // reviewTextBox
            // 
            this.reviewTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reviewTextBox.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.reviewTextBox.Location = new System.Drawing.Point(20, 233);
            this.reviewTextBox.Multiline = true;
            this.reviewTextBox.Name = "reviewTextBox";
            this.reviewTextBox.Size = new System.Drawing.Size(483, 116);
            this.reviewTextBox.TabIndex = 1;
            // 
            // reviewLabel
            // 
            this.reviewLabel.AutoSize = true;
            this.reviewLabel.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.reviewLabel.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.reviewLabel.Location = new System.Drawing.Point(17, 209);
            this.reviewLabel.Name = "reviewLabel";
            this.reviewLabel.Size = new System.Drawing.Size(97, 18);
            this.reviewLabel.TabIndex = 166;
            this.reviewLabel.Text = "Full Review:";
            // 
            // ratingLabel
            // 
            this.ratingLabel.AutoSize = true;
            this.ratingLabel.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.ratingLabel.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.ratingLabel.Location = new System.Drawing.Point(17, 366);
            this.ratingLabel.Name = "ratingLabel";
            this.ratingLabel.Size = new System.Drawing.Size(61, 18);
            this.ratingLabel.TabIndex = 168;
            this.ratingLabel.Text = "Rating:";
            // 
            // titleLabel
            // 
            this.titleLabel.AutoEllipsis = true;
            this.titleLabel.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.titleLabel.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.titleLabel.Location = new System.Drawing.Point(17, 95);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(486, 40);
            this.titleLabel.TabIndex = 169;
            this.titleLabel.Text = "[TITLE]";
            // 
            // ratingControl
            // 
            this.ratingControl.BackColor = System.Drawing.Color.Transparent;
            this.ratingControl.Disabled = false;
            this.ratingControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ratingControl.IsDesigning = false;
            this.ratingControl.Location = new System.Drawing.Point(84, 364);
            this.ratingControl.Name = "ratingControl";
            this.ratingControl.Rating = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.ratingControl.ShowSpinEditor = true;
            this.ratingControl.Size = new System.Drawing.Size(143, 27);
            this.ratingControl.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label1.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.label1.Location = new System.Drawing.Point(102, 151);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 13);
            this.label1.TabIndex = 170;
            this.label1.Text = "(max 70 characters)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label2.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.label2.Location = new System.Drawing.Point(111, 212);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(138, 13);
            this.label2.TabIndex = 171;
            this.label2.Text = "(max 1000 characters)";
            // 
            // WelsatroUploadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(554, 456);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.ratingLabel);
            this.Controls.Add(this.ratingControl);
            this.Controls.Add(this.reviewTextBox);
            this.Controls.Add(this.reviewLabel);
            this.Controls.Add(this.summaryTextBox);
            this.Controls.Add(this.summaryLabel);
            this.Controls.Add(this.header2Label);
            this.Controls.Add(this.header1Label);
            this.Controls.Add(this.logoPictureBox);
            this.Controls.Add(this.footerPanel);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WelsatroUploadForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Welsatro";
            this.footerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel footerPanel;
        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Button doneButton;
        private System.Windows.Forms.Label divLabel;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Label header1Label;
        private System.Windows.Forms.Label header2Label;
        private System.Windows.Forms.TextBox summaryTextBox;
        private System.Windows.Forms.Label summaryLabel;
        private System.Windows.Forms.TextBox reviewTextBox;
        private System.Windows.Forms.Label reviewLabel;
        private RatingControl ratingControl;
        private System.Windows.Forms.Label ratingLabel;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
