/*
 * A wizard-style feedback dialog with three stacked panels: two question pages and a thank-you
 * page, shown one at a time according to currentPage. The Next, Last and Cancel buttons move
 * through the pages, and Next validates the current page before going on. Entering page three
 * builds a query string from the answers and sends it with WebClient. The email link opens support
 * mail and closes the dialog instead. ShowPage is the single place that sets button states and
 * panel visibility, so every page change goes through it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace LE
{
    public class QuestionnaireForm : System.Windows.Forms.Form
    {
        #region Components

        /// <summary>
        /// Designer container for components; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout places the three page panels apart so each can be edited; Open later
        /// moves them onto one spot and resizes the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuestionnaireForm));
            this.nextButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.headerPictureBox = new System.Windows.Forms.PictureBox();
            this.lastButton = new System.Windows.Forms.Button();
            this.pageOnePanel = new System.Windows.Forms.Panel();
            this.questionHeader3Label = new System.Windows.Forms.Label();
            this.questionHeader2Label = new System.Windows.Forms.Label();
            this.questionHeader1Label = new System.Windows.Forms.Label();
            this.question3NoRadioButton = new System.Windows.Forms.RadioButton();
            this.question3YesRadioButton = new System.Windows.Forms.RadioButton();
            this.question3Label = new System.Windows.Forms.Label();
            this.question2ComboBox = new System.Windows.Forms.ComboBox();
            this.question2Label = new System.Windows.Forms.Label();
            this.question1ComboBox = new System.Windows.Forms.ComboBox();
            this.question1Label = new System.Windows.Forms.Label();
            this.div1Box = new System.Windows.Forms.GroupBox();
            this.emailLinkLabel = new System.Windows.Forms.LinkLabel();
            this.pageTwoPanel = new System.Windows.Forms.Panel();
            this.question5TextBox = new System.Windows.Forms.TextBox();
            this.question4dCheckBox = new System.Windows.Forms.CheckBox();
            this.question4cCheckBox = new System.Windows.Forms.CheckBox();
            this.question4bCheckBox = new System.Windows.Forms.CheckBox();
            this.question4aCheckBox = new System.Windows.Forms.CheckBox();
            this.questionHeader5Label = new System.Windows.Forms.Label();
            this.questionHeader4Label = new System.Windows.Forms.Label();
            this.question5Label = new System.Windows.Forms.Label();
            this.question4Label = new System.Windows.Forms.Label();
            this.pageThreePanel = new System.Windows.Forms.Panel();
            this.summary3Label = new System.Windows.Forms.Label();
            this.summary2Label = new System.Windows.Forms.Label();
            this.summary1Label = new System.Windows.Forms.Label();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
            this.pageOnePanel.SuspendLayout();
            this.pageTwoPanel.SuspendLayout();
            this.pageThreePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(452, 329);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(75, 23);
            this.nextButton.TabIndex = 0;
            this.nextButton.Text = "Next";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(285, 329);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.White;
            this.headerPanel.Controls.Add(this.label2);
            this.headerPanel.Controls.Add(this.label4);
            this.headerPanel.Controls.Add(this.label1);
            this.headerPanel.Controls.Add(this.headerPictureBox);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(678, 74);
            this.headerPanel.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(66, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(462, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "The questionnaire is anonymous and multiple submissions are welcome.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(66, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(421, 14);
            this.label4.TabIndex = 4;
            this.label4.Text = "Help us improve the software by completing these few questions.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(65, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(245, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "Give us your feedback...";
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
            // lastButton
            // 
            this.lastButton.Location = new System.Drawing.Point(371, 329);
            this.lastButton.Name = "lastButton";
            this.lastButton.Size = new System.Drawing.Size(75, 23);
            this.lastButton.TabIndex = 8;
            this.lastButton.Text = "Last";
            this.lastButton.UseVisualStyleBackColor = true;
            this.lastButton.Click += new System.EventHandler(this.lastButton_Click);
            // 
            // pageOnePanel
            // 
            this.pageOnePanel.Controls.Add(this.questionHeader3Label);
            this.pageOnePanel.Controls.Add(this.questionHeader2Label);
            this.pageOnePanel.Controls.Add(this.questionHeader1Label);
            this.pageOnePanel.Controls.Add(this.question3NoRadioButton);
            this.pageOnePanel.Controls.Add(this.question3YesRadioButton);
            this.pageOnePanel.Controls.Add(this.question3Label);
            this.pageOnePanel.Controls.Add(this.question2ComboBox);
            this.pageOnePanel.Controls.Add(this.question2Label);
            this.pageOnePanel.Controls.Add(this.question1ComboBox);
            this.pageOnePanel.Controls.Add(this.question1Label);
            this.pageOnePanel.Location = new System.Drawing.Point(15, 84);
            this.pageOnePanel.Name = "pageOnePanel";
            this.pageOnePanel.Size = new System.Drawing.Size(513, 241);
            this.pageOnePanel.TabIndex = 9;
            // 
            // questionHeader3Label
            // 
            this.questionHeader3Label.AutoSize = true;
            this.questionHeader3Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.questionHeader3Label.Location = new System.Drawing.Point(9, 144);
            this.questionHeader3Label.Name = "questionHeader3Label";
            this.questionHeader3Label.Size = new System.Drawing.Size(20, 14);
            this.questionHeader3Label.TabIndex = 17;
            this.questionHeader3Label.Text = "3.";
            // 
            // questionHeader2Label
            // 
            this.questionHeader2Label.AutoSize = true;
            this.questionHeader2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.questionHeader2Label.Location = new System.Drawing.Point(9, 87);
            this.questionHeader2Label.Name = "questionHeader2Label";
            this.questionHeader2Label.Size = new System.Drawing.Size(20, 14);
            this.questionHeader2Label.TabIndex = 16;
            this.questionHeader2Label.Text = "2.";
            // 
            // questionHeader1Label
            // 
            this.questionHeader1Label.AutoSize = true;
            this.questionHeader1Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.questionHeader1Label.Location = new System.Drawing.Point(9, 26);
            this.questionHeader1Label.Name = "questionHeader1Label";
            this.questionHeader1Label.Size = new System.Drawing.Size(20, 14);
            this.questionHeader1Label.TabIndex = 15;
            this.questionHeader1Label.Text = "1.";
            // 
            // question3NoRadioButton
            // 
            this.question3NoRadioButton.AutoSize = true;
            this.question3NoRadioButton.Location = new System.Drawing.Point(102, 181);
            this.question3NoRadioButton.Name = "question3NoRadioButton";
            this.question3NoRadioButton.Size = new System.Drawing.Size(40, 17);
            this.question3NoRadioButton.TabIndex = 12;
            this.question3NoRadioButton.TabStop = true;
            this.question3NoRadioButton.Text = "No";
            this.question3NoRadioButton.UseVisualStyleBackColor = true;
            // 
            // question3YesRadioButton
            // 
            this.question3YesRadioButton.AutoSize = true;
            this.question3YesRadioButton.Location = new System.Drawing.Point(34, 181);
            this.question3YesRadioButton.Name = "question3YesRadioButton";
            this.question3YesRadioButton.Size = new System.Drawing.Size(45, 17);
            this.question3YesRadioButton.TabIndex = 10;
            this.question3YesRadioButton.TabStop = true;
            this.question3YesRadioButton.Text = "Yes";
            this.question3YesRadioButton.UseVisualStyleBackColor = true;
            // 
            // question3Label
            // 
            this.question3Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.question3Label.Location = new System.Drawing.Point(31, 144);
            this.question3Label.Name = "question3Label";
            this.question3Label.Size = new System.Drawing.Size(464, 38);
            this.question3Label.TabIndex = 14;
            this.question3Label.Text = "Would you find it useful to be able to store detailed information about character, plot and themes?";
            // 
            // question2ComboBox
            // 
            this.question2ComboBox.FormattingEnabled = true;
            this.question2ComboBox.Items.AddRange(new object[] {
            "500",
            "1000",
            "5000",
            "10000",
            "30000"});
            this.question2ComboBox.Location = new System.Drawing.Point(34, 108);
            this.question2ComboBox.Name = "question2ComboBox";
            this.question2ComboBox.Size = new System.Drawing.Size(105, 21);
            this.question2ComboBox.TabIndex = 9;
            // 
            // question2Label
            // 
            this.question2Label.AutoSize = true;
            this.question2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.question2Label.Location = new System.Drawing.Point(31, 87);
            this.question2Label.Name = "question2Label";
            this.question2Label.Size = new System.Drawing.Size(396, 14);
            this.question2Label.TabIndex = 13;
            this.question2Label.Text = "How many items do you estimate there are in your collection?";
            // 
            // question1ComboBox
            // 
            this.question1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.question1ComboBox.FormattingEnabled = true;
            this.question1ComboBox.Items.AddRange(new object[] {
            "Personal ",
            "Corporate library i.e. Legal or medical ",
            "Church library ",
            "Scholastic library ",
            "General public Library"});
            this.question1ComboBox.Location = new System.Drawing.Point(34, 50);
            this.question1ComboBox.Name = "question1ComboBox";
            this.question1ComboBox.Size = new System.Drawing.Size(228, 21);
            this.question1ComboBox.TabIndex = 8;
            // 
            // question1Label
            // 
            this.question1Label.AutoSize = true;
            this.question1Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.question1Label.Location = new System.Drawing.Point(31, 26);
            this.question1Label.Name = "question1Label";
            this.question1Label.Size = new System.Drawing.Size(262, 14);
            this.question1Label.TabIndex = 11;
            this.question1Label.Text = "How would you describe your collection?";
            // 
            // div1Box
            // 
            this.div1Box.Dock = System.Windows.Forms.DockStyle.Top;
            this.div1Box.Location = new System.Drawing.Point(0, 74);
            this.div1Box.Name = "div1Box";
            this.div1Box.Size = new System.Drawing.Size(678, 4);
            this.div1Box.TabIndex = 15;
            this.div1Box.TabStop = false;
            // 
            // emailLinkLabel
            // 
            this.emailLinkLabel.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this.emailLinkLabel.AutoSize = true;
            this.emailLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.emailLinkLabel.DisabledLinkColor = System.Drawing.SystemColors.ActiveCaption;
            this.emailLinkLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emailLinkLabel.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.emailLinkLabel.Location = new System.Drawing.Point(12, 334);
            this.emailLinkLabel.Name = "emailLinkLabel";
            this.emailLinkLabel.Size = new System.Drawing.Size(194, 13);
            this.emailLinkLabel.TabIndex = 154;
            this.emailLinkLabel.TabStop = true;
            this.emailLinkLabel.Text = "If you prefer, send us an E-mail.";
            this.emailLinkLabel.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
            this.emailLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.emailLinkLabel_LinkClicked);
            // 
            // pageTwoPanel
            // 
            this.pageTwoPanel.Controls.Add(this.question5TextBox);
            this.pageTwoPanel.Controls.Add(this.question4dCheckBox);
            this.pageTwoPanel.Controls.Add(this.question4cCheckBox);
            this.pageTwoPanel.Controls.Add(this.question4bCheckBox);
            this.pageTwoPanel.Controls.Add(this.question4aCheckBox);
            this.pageTwoPanel.Controls.Add(this.questionHeader5Label);
            this.pageTwoPanel.Controls.Add(this.questionHeader4Label);
            this.pageTwoPanel.Controls.Add(this.question5Label);
            this.pageTwoPanel.Controls.Add(this.question4Label);
            this.pageTwoPanel.Location = new System.Drawing.Point(542, 84);
            this.pageTwoPanel.Name = "pageTwoPanel";
            this.pageTwoPanel.Size = new System.Drawing.Size(513, 241);
            this.pageTwoPanel.TabIndex = 155;
            // 
            // question5TextBox
            // 
            this.question5TextBox.Location = new System.Drawing.Point(34, 126);
            this.question5TextBox.MaxLength = 250;
            this.question5TextBox.Name = "question5TextBox";
            this.question5TextBox.Size = new System.Drawing.Size(392, 21);
            this.question5TextBox.TabIndex = 4;
            // 
            // question4dCheckBox
            // 
            this.question4dCheckBox.AutoSize = true;
            this.question4dCheckBox.Location = new System.Drawing.Point(146, 72);
            this.question4dCheckBox.Name = "question4dCheckBox";
            this.question4dCheckBox.Size = new System.Drawing.Size(64, 17);
            this.question4dCheckBox.TabIndex = 3;
            this.question4dCheckBox.Text = "Selling";
            this.question4dCheckBox.UseVisualStyleBackColor = true;
            // 
            // question4cCheckBox
            // 
            this.question4cCheckBox.AutoSize = true;
            this.question4cCheckBox.Location = new System.Drawing.Point(146, 49);
            this.question4cCheckBox.Name = "question4cCheckBox";
            this.question4cCheckBox.Size = new System.Drawing.Size(70, 17);
            this.question4cCheckBox.TabIndex = 2;
            this.question4cCheckBox.Text = "Lending";
            this.question4cCheckBox.UseVisualStyleBackColor = true;
            // 
            // question4bCheckBox
            // 
            this.question4bCheckBox.AutoSize = true;
            this.question4bCheckBox.Location = new System.Drawing.Point(34, 72);
            this.question4bCheckBox.Name = "question4bCheckBox";
            this.question4bCheckBox.Size = new System.Drawing.Size(86, 17);
            this.question4bCheckBox.TabIndex = 1;
            this.question4bCheckBox.Text = "Discussion";
            this.question4bCheckBox.UseVisualStyleBackColor = true;
            // 
            // question4aCheckBox
            // 
            this.question4aCheckBox.AutoSize = true;
            this.question4aCheckBox.Location = new System.Drawing.Point(34, 49);
            this.question4aCheckBox.Name = "question4aCheckBox";
            this.question4aCheckBox.Size = new System.Drawing.Size(75, 17);
            this.question4aCheckBox.TabIndex = 0;
            this.question4aCheckBox.Text = "Blogging";
            this.question4aCheckBox.UseVisualStyleBackColor = true;
            // 
            // questionHeader5Label
            // 
            this.questionHeader5Label.AutoSize = true;
            this.questionHeader5Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.questionHeader5Label.Location = new System.Drawing.Point(9, 104);
            this.questionHeader5Label.Name = "questionHeader5Label";
            this.questionHeader5Label.Size = new System.Drawing.Size(20, 14);
            this.questionHeader5Label.TabIndex = 17;
            this.questionHeader5Label.Text = "5.";
            // 
            // questionHeader4Label
            // 
            this.questionHeader4Label.AutoSize = true;
            this.questionHeader4Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.questionHeader4Label.Location = new System.Drawing.Point(9, 26);
            this.questionHeader4Label.Name = "questionHeader4Label";
            this.questionHeader4Label.Size = new System.Drawing.Size(20, 14);
            this.questionHeader4Label.TabIndex = 15;
            this.questionHeader4Label.Text = "4.";
            // 
            // question5Label
            // 
            this.question5Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.question5Label.Location = new System.Drawing.Point(31, 104);
            this.question5Label.Name = "question5Label";
            this.question5Label.Size = new System.Drawing.Size(464, 25);
            this.question5Label.TabIndex = 14;
            this.question5Label.Text = "Which feature would you most like to see improved or added?";
            // 
            // question4Label
            // 
            this.question4Label.AutoSize = true;
            this.question4Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.question4Label.Location = new System.Drawing.Point(31, 26);
            this.question4Label.Name = "question4Label";
            this.question4Label.Size = new System.Drawing.Size(321, 14);
            this.question4Label.TabIndex = 11;
            this.question4Label.Text = "Which web based features would you find useful?";
            // 
            // pageThreePanel
            // 
            this.pageThreePanel.Controls.Add(this.summary3Label);
            this.pageThreePanel.Controls.Add(this.summary2Label);
            this.pageThreePanel.Controls.Add(this.summary1Label);
            this.pageThreePanel.Location = new System.Drawing.Point(256, 360);
            this.pageThreePanel.Name = "pageThreePanel";
            this.pageThreePanel.Size = new System.Drawing.Size(513, 241);
            this.pageThreePanel.TabIndex = 156;
            // 
            // summary3Label
            // 
            this.summary3Label.AutoSize = true;
            this.summary3Label.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.summary3Label.Location = new System.Drawing.Point(9, 73);
            this.summary3Label.Name = "summary3Label";
            this.summary3Label.Size = new System.Drawing.Size(449, 16);
            this.summary3Label.TabIndex = 18;
            this.summary3Label.Text = "Please feel free to complete this questionnaire again in the future.";
            // 
            // summary2Label
            // 
            this.summary2Label.AutoSize = true;
            this.summary2Label.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.summary2Label.Location = new System.Drawing.Point(9, 43);
            this.summary2Label.Name = "summary2Label";
            this.summary2Label.Size = new System.Drawing.Size(278, 16);
            this.summary2Label.TabIndex = 17;
            this.summary2Label.Text = "Your answers have now been submitted.";
            // 
            // summary1Label
            // 
            this.summary1Label.AutoSize = true;
            this.summary1Label.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.summary1Label.Location = new System.Drawing.Point(9, 26);
            this.summary1Label.Name = "summary1Label";
            this.summary1Label.Size = new System.Drawing.Size(87, 16);
            this.summary1Label.TabIndex = 11;
            this.summary1Label.Text = "Thank you.";
            // 
            // QuestionnaireForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(542, 360);
            this.Controls.Add(this.pageThreePanel);
            this.Controls.Add(this.pageTwoPanel);
            this.Controls.Add(this.emailLinkLabel);
            this.Controls.Add(this.div1Box);
            this.Controls.Add(this.pageOnePanel);
            this.Controls.Add(this.lastButton);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.nextButton);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuestionnaireForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "QuestionnaireForm";
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
            this.pageOnePanel.ResumeLayout(false);
            this.pageOnePanel.PerformLayout();
            this.pageTwoPanel.ResumeLayout(false);
            this.pageTwoPanel.PerformLayout();
            this.pageThreePanel.ResumeLayout(false);
            this.pageThreePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion

        #region Constants

        // URL
        const string URL_FEEDBACK = "http://www.survey-host.example/feedback1.aspx?" + // URL
                                    "Q1=@PARAM1&" +                      // question 1
                                    "Q2=@PARAM2&" +                      // question 2
                                    "Q3=@PARAM3&" +                      // question 3
                                    "Q4a=@PARAM4a&" +                    // question 4
                                    "Q4b=@PARAM4b&" +                    // question 4
                                    "Q4c=@PARAM4c&" +                    // question 4
                                    "Q4d=@PARAM4d&" +                    // question 4
                                    "Q5=@PARAM5";                        // question 5
        // BUTTONS
        const string TEXT_NEXT = "Next";
        /// <summary>
        /// Label for Next while page two is shown, because leaving page two sends the answers.
        /// </summary>
        const string TEXT_SUBMIT = "Submit";
        /// <summary>
        /// Label for Next on page three, where clicking it closes the dialog with OK.
        /// </summary>
        const string TEXT_DONE = "Done";
        // QUERIES
        const string QUERY_QUIT = "This questionnaire is not complete, quit?";
        /// <summary>
        /// Asked only after page two passes validation; answering No leaves the user on page two.
        /// </summary>
        const string QUERY_SUBMIT = "Are you ready to submit these answers?";

        #endregion

        #region Fields

        /// <summary>
        /// Drives ShowPage, NextPage, LastPage and ValidatePage; only ShowPage turns it into
        /// visible state.
        /// </summary>
        Pages currentPage = Pages.PageOne;

        #endregion

        #region Public

        // ********************************************************************
        /// <summary>
        /// New instance.
        /// </summary>
        public QuestionnaireForm()
        {
            // Must run before Open, which repositions panels that InitializeComponent creates.
            InitializeComponent();
            // cancelButton_Click sets the result; one on the button would close the form first
            this.cancelButton.DialogResult = DialogResult.None;

            Open();
        }

        #endregion

        #region Control events

        // ********************************************************************
        /// <summary>
        /// User is cancelling the operation.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // cancelButton has no DialogResult, so the form closes only when
            // this sets Cancel; setting None on a No answer keeps the form open. Escape routes
            // here too, because the form's CancelButton is this button.
            if (UI.ShowQueryDialog(QUERY_QUIT) == DialogResult.Yes)
                this.DialogResult = DialogResult.Cancel;
            else
                this.DialogResult = DialogResult.None;
        }

        // ********************************************************************
        /// <summary>
        /// User wants previous page.
        /// </summary>
        private void lastButton_Click(object sender, EventArgs e)
        {
            LastPage();
        }

        // ********************************************************************
        /// <summary>
        /// User wants next page.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            NextPage();
        }

        // ********************************************************************
        /// <summary>
        /// User wants help.
        /// </summary>
        private void emailLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Closes with OK after opening the email, so the caller gets the same result as a
            // completed questionnaire.
            Helper.OpenSupportEmail();
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region Private methods

        // ********************************************************************
        /// <summary>
        /// Open the form.
        /// </summary>
        private void Open()
        {
            this.Text = "Questionnaire";

            // All pages share this location, so only Visible tells them apart.
            pageOnePanel.Location = new Point(11, 77);
            pageTwoPanel.Location = new Point(11, 77);
            pageThreePanel.Location = new Point(11, 77);

            ShowPage();
        }

        // ********************************************************************
        /// <summary>
        /// Go back a page.
        /// </summary>
        private void LastPage()
        {
            // Acts only on page two; on pages one and three the Last button is disabled by
            // ShowPage anyway.
            if (currentPage == Pages.PageTwo)
            {
                currentPage = Pages.PageOne;
                ShowPage();
            }
        }

        // ********************************************************************
        /// <summary>
        /// Next page.
        /// </summary>
        private void NextPage()
        {
            // Each successful transition returns at once; without the return, the new page's block
            // below would run in the same click. For example, moving to PageTwo would immediately
            // validate page two and ask to submit.
            if (currentPage == Pages.PageOne)
            {
                if (ValidatePage())
                {
                    currentPage = Pages.PageTwo;
                    ShowPage();
                    return;
                }
            }

            if (currentPage == Pages.PageTwo)
            {
                if (ValidatePage())
                {
                    // Stays on page two without changing any state.
                    if (UI.ShowQueryDialog(QUERY_SUBMIT) == DialogResult.No)
                        return;

                    // Changing to PageThree makes ShowPage call Submit, so the answers are sent at
                    // this point.
                    currentPage = Pages.PageThree;
                    ShowPage();
                    return;
                }
            }

            // Reached only on page three, when the button reads Done.
            if (currentPage == Pages.PageThree)
            {
                DialogResult = DialogResult.OK;
            }
        }

        // ********************************************************************
        /// <summary>
        /// Show appropriate page.
        /// </summary>
        private void ShowPage()
        {
            // reset
            cancelButton.Enabled = false;
            // Clears every button and panel first, so each page block below has to enable only
            // what it needs.
            lastButton.Enabled = false;
            nextButton.Enabled = false;
            nextButton.Text = TEXT_NEXT;
            pageOnePanel.Visible = false;
            pageTwoPanel.Visible = false;
            pageThreePanel.Visible = false;

            // page one
            if (currentPage == Pages.PageOne)
            {
                cancelButton.Enabled = true;
                lastButton.Enabled = false;
                nextButton.Enabled = true;
                pageOnePanel.Visible = true;
            }

            // page two
            if (currentPage == Pages.PageTwo)
            {
                cancelButton.Enabled = true;
                lastButton.Enabled = true;
                nextButton.Enabled = true;
                nextButton.Text = TEXT_SUBMIT;
                pageTwoPanel.Visible = true;
            }

            // page three
            if (currentPage == Pages.PageThree)
            {
                // Buttons stay disabled while Submit runs, then only Done is re-enabled; Cancel
                // and Last stay off, so answers can't be edited after sending.
                cancelButton.Enabled = false;
                lastButton.Enabled = false;
                nextButton.Enabled = false;
                Submit();
                pageThreePanel.Visible = true;
                nextButton.Text = TEXT_DONE;
                nextButton.Enabled = true;
            }
        }

        // ********************************************************************
        /// <summary>
        /// Return true is all user entries are valid.
        /// </summary>
        private bool ValidatePage()
        {
            // True here means at least one problem was found; the method returns the opposite, so
            // true means the page is valid. On page two no checks run, so it always returns true.
            bool result = false;
            // Messages gathered here are shown together in one error dialog.
            StringList sb = new StringList();

            if (currentPage == Pages.PageOne)
            {
                // question1ComboBox is a DropDownList, so its Text stays empty until an item is
                // picked.
                if (question1ComboBox.Text == String.Empty)
                {
                    sb.Add("Please pick a choice for question one.");
                    result = true;
                }

                // question2ComboBox is editable, so typed values are accepted. "30000" passes,
                // while "0", "250000" or "5k" fail and all give the same message.
                int x = 0;
                if (!Int32.TryParse(question2ComboBox.Text, out x))
                {
                    sb.Add("Please enter a valid value for question two.");
                    result = true;
                }
                else if (x < 1 || x > 100000)
                {
                    sb.Add("Please enter a valid value for question two.");
                    result = true;
                }

                // Neither radio button starts checked, so one must be chosen.
                if (!question3YesRadioButton.Checked && !question3NoRadioButton.Checked)
                {
                    sb.Add("Please select 'Yes' or 'No' for question three.");
                    result = true;
                }

            }

            // The dialog appears only when something failed.
            if (result)
                UI.ShowErrorDialog(sb.ToString());

            return !result;
        }

        // ********************************************************************
        /// <summary>
        /// Submit questionnaire results.
        /// </summary>
        private void Submit()
        {
            using (WebClient client = new WebClient())
            {
                try
                {
                    UI.ShowBusy(true);
                    // Blocks the UI thread for one second while the busy indicator is shown,
                    // before the request is built.
                    Thread.Sleep(1000);

                    // build url
                    String url = URL_FEEDBACK;

                    // Free-text answers are escaped before substitution so spaces, '&' or '=' stay
                    // inside their own parameter. For example, "Lending & loans" becomes
                    // "Lending%20%26%20loans".
                    String question1 = Uri.EscapeDataString(this.question1ComboBox.Text);
                    String question2 = Uri.EscapeDataString(this.question2ComboBox.Text);

                    // Checkbox and radio states become "True" or "False", which need no escaping.
                    // question3 records only whether Yes was checked.
                    String question3 = this.question3YesRadioButton.Checked.ToString();

                    String question4a = this.question4aCheckBox.Checked.ToString();
                    String question4b = this.question4bCheckBox.Checked.ToString();
                    String question4c = this.question4cCheckBox.Checked.ToString();
                    String question4d = this.question4dCheckBox.Checked.ToString();

                    String question5 = Uri.EscapeDataString(this.question5TextBox.Text);

                    // Each placeholder in URL_FEEDBACK is replaced by its answer; no placeholder
                    // is a prefix of another, so the replacements don't interfere.
                    url = url.Replace("@PARAM1", question1);
                    url = url.Replace("@PARAM2", question2);
                    url = url.Replace("@PARAM3", question3);
                    url = url.Replace("@PARAM4a", question4a);
                    url = url.Replace("@PARAM4b", question4b);
                    url = url.Replace("@PARAM4c", question4c);
                    url = url.Replace("@PARAM4d", question4d);
                    url = url.Replace("@PARAM5", question5);

                    // proxy
                    if (Helper.UseProxySettings())
                        client.Proxy = (IWebProxy)Helper.GetProxySettings();

                    // submit
                    Uri uri = new Uri(url);
                    // Starts the request and returns without waiting; the response is never read.
                    client.DownloadStringAsync(uri);
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Runs whether or not building or starting the request threw. Any exception is
                    // dropped by the empty catch, so the thank-you page is shown either way.
                    UI.ShowBusy(false);
                }
            }
        }

        #endregion

        #region Windows code

        // ********************************************************************
        /// <summary>
        /// Clean up resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, then lets the base Form
            // release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Enums

        /// <summary>
        /// Order of pages in the wizard; NextPage and LastPage move between these values one step
        /// at a time.
        /// </summary>
        private enum Pages
        {
            PageOne = 0,
            PageTwo = 1,
            PageThree = 2
        }

        #endregion

        /// <summary>
        /// Designer-created controls; InitializeComponent assigns all of them before any other
        /// method uses them.
        /// </summary>
        private Button nextButton;
        private Button cancelButton;
		private Panel headerPanel;
		private Label label1;
        private PictureBox headerPictureBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button lastButton;
        private System.Windows.Forms.Panel pageOnePanel;
        private System.Windows.Forms.RadioButton question3NoRadioButton;
        private System.Windows.Forms.RadioButton question3YesRadioButton;
        private System.Windows.Forms.Label question3Label;
        private System.Windows.Forms.ComboBox question2ComboBox;
        private System.Windows.Forms.Label question2Label;
        private System.Windows.Forms.ComboBox question1ComboBox;
        private System.Windows.Forms.Label question1Label;
        private System.Windows.Forms.Label questionHeader3Label;
        private System.Windows.Forms.Label questionHeader2Label;
        private System.Windows.Forms.Label questionHeader1Label;
        private System.Windows.Forms.GroupBox div1Box;
		private LinkLabel emailLinkLabel;
		private Panel pageTwoPanel;
		private Label questionHeader5Label;
		private Label questionHeader4Label;
		private Label question5Label;
		private Label question4Label;
		private CheckBox question4dCheckBox;
		private CheckBox question4cCheckBox;
		private CheckBox question4bCheckBox;
		private CheckBox question4aCheckBox;
		private TextBox question5TextBox;
		private Panel pageThreePanel;
		private Label summary1Label;
		private Label summary3Label;
		private Label summary2Label;
    }
}
