/*
 * Builds a plain-text report when the form is constructed and shows it in a multiline box. The
 * report covers the licence code, the working folder, database details, the settings folders, the
 * OS version and the culture. The user can copy the box to the clipboard or click a link that
 * calls Helper.OpenSupportEmail. The two actions are separate, so the user pastes the report into
 * the e-mail by hand. Done closes the dialog with OK, and because it is also the CancelButton,
 * Escape triggers it too.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

namespace LE
{
  public class SupportForm : Form
  {
    private Panel headerPanel;
    private Label header3Label;
    private Label header2Label;
    private Label header1Label;
    private PictureBox headerPictureBox;
    private Label question1Label;
    private Button doneButton;
    private Label detail1Label;
    private GroupBox div1Box;
    private TextBox infoTextBox;
    private Button copyToClipboardButton;
    private Label detail2Label;
    private Label detail3Label;
    private LinkLabel emailLinkLabel;
    private IContainer components = null;

    public SupportForm()
    {
      InitializeComponent();
      Open();
    }

    private void Open()
    {
      this.Text = "Support";

      // Get the data
      string dbServerInfo = Setting.Database.GetServerInfo();
      string dbInfo = Setting.Database.GetDbInfo();
      string memory = Helper.GetTotalPhysicalMemory();

      // Build the text to display
      string infoText = "LICENSE" + Environment.NewLine + "------------------------" + Environment.NewLine +
        "Code: " + LE.Helper.GetLicenseCode() + Environment.NewLine + Environment.NewLine +
        "APPLICATION" + Environment.NewLine + "------------------------" + Environment.NewLine +
        "Folder: " + Environment.CurrentDirectory + Environment.NewLine + Environment.NewLine +
        "DATABASE" + Environment.NewLine + "------------------------" + Environment.NewLine +
        dbServerInfo + Environment.NewLine + Environment.NewLine +
        dbInfo + Environment.NewLine +
        Setting.Database.GetDbFilepathInfo() + Environment.NewLine + Environment.NewLine +
        "FOLDERS" + Environment.NewLine + "------------------------" + Environment.NewLine +
        "Personal: " + LE.Helper.GetPersonalSettingsFolder() + Environment.NewLine +
        "Shared: " + LE.Helper.GetSharedSettingsFolder() + Environment.NewLine +
        Environment.NewLine +
        "MACHINE" + Environment.NewLine + "------------------------" + Environment.NewLine +
        "OS: " + Environment.OSVersion.VersionString + Environment.NewLine +
        "Language: " + CultureInfo.CurrentCulture.EnglishName;
      
      // Set the text
      this.infoTextBox.Text = infoText;
      // The report above has five sections, each a heading, a dashed rule and its lines, with a
      // blank line between sections. Folder is Environment.CurrentDirectory, the process's working
      // directory, and Language is the current culture's English name, for example English (United
      // Kingdom). Focus goes to Done rather than to the report box.
      this.ActiveControl = this.doneButton;
    }

    private void copyToClipboardButton_Click(object sender, EventArgs e)
    {
      // Copies whatever the box holds now, including any user edits, since the box is not
      // read-only.
      Clipboard.SetText(this.infoTextBox.Text);
    }

    private void emailLinkLabel_Click(object sender, EventArgs e)
    {
      // No report text is passed to this call.
      LE.Helper.OpenSupportEmail();
    }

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupportForm));
      this.headerPanel = new System.Windows.Forms.Panel();
      this.header3Label = new System.Windows.Forms.Label();
      this.header2Label = new System.Windows.Forms.Label();
      this.header1Label = new System.Windows.Forms.Label();
      this.headerPictureBox = new System.Windows.Forms.PictureBox();
      this.question1Label = new System.Windows.Forms.Label();
      this.doneButton = new System.Windows.Forms.Button();
      this.detail1Label = new System.Windows.Forms.Label();
      this.div1Box = new System.Windows.Forms.GroupBox();
      this.infoTextBox = new System.Windows.Forms.TextBox();
      this.copyToClipboardButton = new System.Windows.Forms.Button();
      this.detail2Label = new System.Windows.Forms.Label();
      this.detail3Label = new System.Windows.Forms.Label();
      this.emailLinkLabel = new System.Windows.Forms.LinkLabel();
      this.headerPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // headerPanel
      // 
      this.headerPanel.BackColor = System.Drawing.Color.White;
      this.headerPanel.Controls.Add(this.header3Label);
      this.headerPanel.Controls.Add(this.header2Label);
      this.headerPanel.Controls.Add(this.header1Label);
      this.headerPanel.Controls.Add(this.headerPictureBox);
      this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.headerPanel.Location = new System.Drawing.Point(0, 0);
      this.headerPanel.Name = "headerPanel";
      this.headerPanel.Size = new System.Drawing.Size(517, 74);
      this.headerPanel.TabIndex = 3;
      // 
      // header3Label
      // 
      this.header3Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.header3Label.Location = new System.Drawing.Point(68, 49);
      this.header3Label.Name = "header3Label";
      this.header3Label.Size = new System.Drawing.Size(408, 14);
      this.header3Label.TabIndex = 2;
      this.header3Label.Text = "Read below for tips on getting the most effective support.";
      // 
      // header2Label
      // 
      this.header2Label.AutoSize = true;
      this.header2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.header2Label.Location = new System.Drawing.Point(68, 32);
      this.header2Label.Name = "header2Label";
      this.header2Label.Size = new System.Drawing.Size(402, 14);
      this.header2Label.TabIndex = 4;
      this.header2Label.Text = "If you have a query, use this screen to open your e-mail client.";
      // 
      // header1Label
      // 
      this.header1Label.AutoSize = true;
      this.header1Label.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.header1Label.Location = new System.Drawing.Point(67, 9);
      this.header1Label.Name = "header1Label";
      this.header1Label.Size = new System.Drawing.Size(201, 23);
      this.header1Label.TabIndex = 1;
      this.header1Label.Text = "Ask us a question...";
      // 
      // headerPictureBox
      // 
      this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
      this.headerPictureBox.Location = new System.Drawing.Point(11, 12);
      this.headerPictureBox.Name = "headerPictureBox";
      this.headerPictureBox.Size = new System.Drawing.Size(48, 48);
      this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.headerPictureBox.TabIndex = 0;
      this.headerPictureBox.TabStop = false;
      // 
      // question1Label
      // 
      this.question1Label.AutoSize = true;
      this.question1Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.question1Label.Location = new System.Drawing.Point(24, 300);
      this.question1Label.Name = "question1Label";
      this.question1Label.Size = new System.Drawing.Size(120, 14);
      this.question1Label.TabIndex = 12;
      this.question1Label.Text = "Click to open your";
      // 
      // doneButton
      // 
      this.doneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.doneButton.Location = new System.Drawing.Point(430, 329);
      this.doneButton.Name = "doneButton";
      this.doneButton.Size = new System.Drawing.Size(75, 23);
      this.doneButton.TabIndex = 14;
      this.doneButton.Text = "Done";
      this.doneButton.UseVisualStyleBackColor = true;
      // 
      // detail1Label
      // 
      this.detail1Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.detail1Label.Location = new System.Drawing.Point(24, 93);
      this.detail1Label.Name = "detail1Label";
      this.detail1Label.Size = new System.Drawing.Size(476, 57);
      this.detail1Label.TabIndex = 15;
      this.detail1Label.Text = resources.GetString("detail1Label.Text");
      // 
      // div1Box
      // 
      this.div1Box.Dock = System.Windows.Forms.DockStyle.Top;
      this.div1Box.Location = new System.Drawing.Point(0, 74);
      this.div1Box.Name = "div1Box";
      this.div1Box.Size = new System.Drawing.Size(517, 4);
      this.div1Box.TabIndex = 17;
      this.div1Box.TabStop = false;
      // 
      // infoTextBox
      // 
      this.infoTextBox.Location = new System.Drawing.Point(27, 208);
      this.infoTextBox.Multiline = true;
      this.infoTextBox.Name = "infoTextBox";
      this.infoTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.infoTextBox.Size = new System.Drawing.Size(387, 76);
      this.infoTextBox.TabIndex = 0;
      this.infoTextBox.TabStop = false;
      // 
      // copyToClipboardButton
      // 
      this.copyToClipboardButton.Location = new System.Drawing.Point(425, 207);
      this.copyToClipboardButton.Name = "copyToClipboardButton";
      this.copyToClipboardButton.Size = new System.Drawing.Size(75, 39);
      this.copyToClipboardButton.TabIndex = 1;
      this.copyToClipboardButton.Text = "Copy to Clipboard";
      this.copyToClipboardButton.UseVisualStyleBackColor = true;
      this.copyToClipboardButton.Click += new System.EventHandler(this.copyToClipboardButton_Click);
      // 
      // detail2Label
      // 
      this.detail2Label.AutoSize = true;
      this.detail2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.detail2Label.Location = new System.Drawing.Point(24, 159);
      this.detail2Label.Name = "detail2Label";
      this.detail2Label.Size = new System.Drawing.Size(407, 14);
      this.detail2Label.TabIndex = 20;
      this.detail2Label.Text = "This window details extended information about your software.";
      // 
      // detail3Label
      // 
      this.detail3Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.detail3Label.Location = new System.Drawing.Point(24, 173);
      this.detail3Label.Name = "detail3Label";
      this.detail3Label.Size = new System.Drawing.Size(399, 29);
      this.detail3Label.TabIndex = 21;
      this.detail3Label.Text = "Click the \"Copy to Clipboard\" button and paste then contents into your email.";
      // 
      // emailLinkLabel
      // 
      this.emailLinkLabel.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
      this.emailLinkLabel.AutoSize = true;
      this.emailLinkLabel.DisabledLinkColor = System.Drawing.SystemColors.HotTrack;
      this.emailLinkLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.emailLinkLabel.LinkColor = System.Drawing.SystemColors.HotTrack;
      this.emailLinkLabel.Location = new System.Drawing.Point(144, 300);
      this.emailLinkLabel.Name = "emailLinkLabel";
      this.emailLinkLabel.Size = new System.Drawing.Size(82, 14);
      this.emailLinkLabel.TabIndex = 22;
      this.emailLinkLabel.TabStop = true;
      this.emailLinkLabel.Text = "e-mail client";
      this.emailLinkLabel.VisitedLinkColor = System.Drawing.SystemColors.HotTrack;
      this.emailLinkLabel.Click += new System.EventHandler(this.emailLinkLabel_Click);
      // 
      // SupportForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.doneButton;
      this.ClientSize = new System.Drawing.Size(517, 359);
      this.Controls.Add(this.emailLinkLabel);
      this.Controls.Add(this.detail3Label);
      this.Controls.Add(this.detail2Label);
      this.Controls.Add(this.copyToClipboardButton);
      this.Controls.Add(this.infoTextBox);
      this.Controls.Add(this.div1Box);
      this.Controls.Add(this.detail1Label);
      this.Controls.Add(this.doneButton);
      this.Controls.Add(this.question1Label);
      this.Controls.Add(this.headerPanel);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SupportForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "SupportForm";
      this.headerPanel.ResumeLayout(false);
      this.headerPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
