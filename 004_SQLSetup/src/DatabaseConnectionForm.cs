/*
 * A modal Windows Forms dialog collects a folder for the database files, a SQL Server name and an
 * authentication choice, then hands them to the caller. The folder box ignores typed keys, so it
 * is filled by the browse dialog, the default-folder link or the PathOfDestinationFolder setter.
 * On OK, Validate checks the input and copies the server and credentials into the shared
 * databaseConnection object; only then does DialogResult become OK. The caller reads the
 * DatabaseConnection property and PathOfDestinationFolder after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.ServiceProcess;

namespace SQLSetup
{
    /// <summary>
    /// Form that solicits database connection information.
    /// </summary>
    public class DatabaseConnectionForm : Form
    {

        #region Private Values #######

        private IContainer components;

        private Panel headerPanel;

        private Label div2Label;

        private Label header2Label;

        private PictureBox headerPictureBox;

        private Label header1Label;

        private Panel serverSettingsPanel;

        private TextBox passwordTextBox;

        private Label passwordLabel;

        private Label usernameLabel;

        private RadioButton windowsAuthenticationRadioButton;

        private Label serverLabel;

        private RadioButton SQLAuthenticationRadioButton;

        private TextBox serverTextBox;

        private TextBox usernameTextBox;

        private TextBox destinationOfFilesTextBox;

        private Label destinationOfFilesLabel;

        private Button OKButton;

        private Button cancelButton;

        private Label divLabel;

        private Button browseFolderButton;

        /// <summary>
        /// One instance is reused across clicks, and Browse seeds its SelectedPath from the text
        /// box whenever that folder exists.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog;


        private LinkLabel useDefaultLocationLinkLabel;

        /// <summary>
        /// Starts with empty values from Open and is filled only when Validate succeeds, so after a
        /// cancel it still holds whatever it had before.
        /// </summary>
        private DatabaseConnection databaseConnection; //Object that stores the values returned from the form.



        #endregion ##########



        #region Form initialisation ##################

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>        
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose call, not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Initializes form components.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseConnectionForm));
            this.SQLAuthenticationRadioButton = new System.Windows.Forms.RadioButton();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.div2Label = new System.Windows.Forms.Label();
            this.header2Label = new System.Windows.Forms.Label();
            this.headerPictureBox = new System.Windows.Forms.PictureBox();
            this.header1Label = new System.Windows.Forms.Label();
            this.serverSettingsPanel = new System.Windows.Forms.Panel();
            this.browseFolderButton = new System.Windows.Forms.Button();
            this.destinationOfFilesTextBox = new System.Windows.Forms.TextBox();
            this.destinationOfFilesLabel = new System.Windows.Forms.Label();
            this.OKButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.divLabel = new System.Windows.Forms.Label();
            this.usernameTextBox = new System.Windows.Forms.TextBox();
            this.serverTextBox = new System.Windows.Forms.TextBox();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.usernameLabel = new System.Windows.Forms.Label();
            this.windowsAuthenticationRadioButton = new System.Windows.Forms.RadioButton();
            this.serverLabel = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.useDefaultLocationLinkLabel = new System.Windows.Forms.LinkLabel();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
            this.serverSettingsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // SQLAuthenticationRadioButton
            // 
            this.SQLAuthenticationRadioButton.AutoSize = true;
            this.SQLAuthenticationRadioButton.Location = new System.Drawing.Point(30, 168);
            this.SQLAuthenticationRadioButton.Name = "SQLAuthenticationRadioButton";
            this.SQLAuthenticationRadioButton.Size = new System.Drawing.Size(161, 17);
            this.SQLAuthenticationRadioButton.TabIndex = 4;
            this.SQLAuthenticationRadioButton.Text = "Use SQL authentication.";
            this.SQLAuthenticationRadioButton.UseVisualStyleBackColor = true;
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.White;
            this.headerPanel.Controls.Add(this.div2Label);
            this.headerPanel.Controls.Add(this.header2Label);
            this.headerPanel.Controls.Add(this.headerPictureBox);
            this.headerPanel.Controls.Add(this.header1Label);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(447, 70);
            this.headerPanel.TabIndex = 6;
            // 
            // div2Label
            // 
            this.div2Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.div2Label.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.div2Label.Location = new System.Drawing.Point(0, 68);
            this.div2Label.Name = "div2Label";
            this.div2Label.Size = new System.Drawing.Size(447, 2);
            this.div2Label.TabIndex = 3;
            // 
            // header2Label
            // 
            this.header2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.header2Label.Location = new System.Drawing.Point(68, 35);
            this.header2Label.Name = "header2Label";
            this.header2Label.Size = new System.Drawing.Size(362, 26);
            this.header2Label.TabIndex = 2;
            this.header2Label.Text = "Specify the connection details of your SQL Server. These details will be used to " +
                "create a database for the application.";
            // 
            // headerPictureBox
            // 
            this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
            this.headerPictureBox.Location = new System.Drawing.Point(10, 13);
            this.headerPictureBox.Name = "headerPictureBox";
            this.headerPictureBox.Size = new System.Drawing.Size(48, 48);
            this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.headerPictureBox.TabIndex = 1;
            this.headerPictureBox.TabStop = false;
            // 
            // header1Label
            // 
            this.header1Label.AutoSize = true;
            this.header1Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.header1Label.Location = new System.Drawing.Point(61, 12);
            this.header1Label.Name = "header1Label";
            this.header1Label.Size = new System.Drawing.Size(177, 14);
            this.header1Label.TabIndex = 0;
            this.header1Label.Text = "Library Express Database\r\n";
            // 
            // serverSettingsPanel
            // 
            this.serverSettingsPanel.Controls.Add(this.useDefaultLocationLinkLabel);
            this.serverSettingsPanel.Controls.Add(this.browseFolderButton);
            this.serverSettingsPanel.Controls.Add(this.destinationOfFilesTextBox);
            this.serverSettingsPanel.Controls.Add(this.destinationOfFilesLabel);
            this.serverSettingsPanel.Controls.Add(this.OKButton);
            this.serverSettingsPanel.Controls.Add(this.cancelButton);
            this.serverSettingsPanel.Controls.Add(this.divLabel);
            this.serverSettingsPanel.Controls.Add(this.usernameTextBox);
            this.serverSettingsPanel.Controls.Add(this.serverTextBox);
            this.serverSettingsPanel.Controls.Add(this.passwordTextBox);
            this.serverSettingsPanel.Controls.Add(this.passwordLabel);
            this.serverSettingsPanel.Controls.Add(this.usernameLabel);
            this.serverSettingsPanel.Controls.Add(this.SQLAuthenticationRadioButton);
            this.serverSettingsPanel.Controls.Add(this.windowsAuthenticationRadioButton);
            this.serverSettingsPanel.Controls.Add(this.serverLabel);
            this.serverSettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serverSettingsPanel.Location = new System.Drawing.Point(0, 70);
            this.serverSettingsPanel.Name = "serverSettingsPanel";
            this.serverSettingsPanel.Size = new System.Drawing.Size(447, 334);
            this.serverSettingsPanel.TabIndex = 8;
            // 
            // browseFolderButton
            // 
            this.browseFolderButton.Location = new System.Drawing.Point(403, 36);
            this.browseFolderButton.Name = "browseFolderButton";
            this.browseFolderButton.Size = new System.Drawing.Size(27, 23);
            this.browseFolderButton.TabIndex = 1;
            this.browseFolderButton.Text = "...";
            this.browseFolderButton.UseVisualStyleBackColor = true;
            this.browseFolderButton.Click += new System.EventHandler(this.browseFolderButton_Click);
            // 
            // destinationOfFilesTextBox
            // 
            this.destinationOfFilesTextBox.Location = new System.Drawing.Point(30, 37);
            this.destinationOfFilesTextBox.Name = "destinationOfFilesTextBox";
            this.destinationOfFilesTextBox.Size = new System.Drawing.Size(369, 21);
            this.destinationOfFilesTextBox.TabIndex = 0;
            this.destinationOfFilesTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DestinationOfFilesTextBox_KeyPress);
            // 
            // destinationOfFilesLabel
            // 
            this.destinationOfFilesLabel.AutoSize = true;
            this.destinationOfFilesLabel.Location = new System.Drawing.Point(27, 18);
            this.destinationOfFilesLabel.Name = "destinationOfFilesLabel";
            this.destinationOfFilesLabel.Size = new System.Drawing.Size(284, 13);
            this.destinationOfFilesLabel.TabIndex = 10;
            this.destinationOfFilesLabel.Text = "Where do you want to create the database files?";
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.Location = new System.Drawing.Point(274, 302);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 6;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(355, 302);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // divLabel
            // 
            this.divLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.divLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.divLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.divLabel.Location = new System.Drawing.Point(0, 292);
            this.divLabel.Name = "divLabel";
            this.divLabel.Size = new System.Drawing.Size(454, 2);
            this.divLabel.TabIndex = 7;
            // 
            // usernameTextBox
            // 
            this.usernameTextBox.Location = new System.Drawing.Point(49, 209);
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.Size = new System.Drawing.Size(223, 21);
            this.usernameTextBox.TabIndex = 5;
            // 
            // serverTextBox
            // 
            this.serverTextBox.Location = new System.Drawing.Point(30, 118);
            this.serverTextBox.Name = "serverTextBox";
            this.serverTextBox.Size = new System.Drawing.Size(223, 21);
            this.serverTextBox.TabIndex = 2;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(50, 256);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(222, 21);
            this.passwordTextBox.TabIndex = 6;
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(47, 237);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(66, 13);
            this.passwordLabel.TabIndex = 6;
            this.passwordLabel.Text = "Password:";
            // 
            // usernameLabel
            // 
            this.usernameLabel.AutoSize = true;
            this.usernameLabel.Location = new System.Drawing.Point(46, 191);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(70, 13);
            this.usernameLabel.TabIndex = 4;
            this.usernameLabel.Text = "Username:";
            // 
            // windowsAuthenticationRadioButton
            // 
            this.windowsAuthenticationRadioButton.AutoSize = true;
            this.windowsAuthenticationRadioButton.Checked = true;
            this.windowsAuthenticationRadioButton.Location = new System.Drawing.Point(30, 146);
            this.windowsAuthenticationRadioButton.Name = "windowsAuthenticationRadioButton";
            this.windowsAuthenticationRadioButton.Size = new System.Drawing.Size(188, 17);
            this.windowsAuthenticationRadioButton.TabIndex = 3;
            this.windowsAuthenticationRadioButton.TabStop = true;
            this.windowsAuthenticationRadioButton.Text = "Use Windows authentication.";
            this.windowsAuthenticationRadioButton.UseVisualStyleBackColor = true;
            // 
            // serverLabel
            // 
            this.serverLabel.Location = new System.Drawing.Point(27, 88);
            this.serverLabel.Name = "serverLabel";
            this.serverLabel.Size = new System.Drawing.Size(323, 26);
            this.serverLabel.TabIndex = 0;
            this.serverLabel.Text = "What is the name of the SQL Server to attach the database to?";
            // 
            // useDefaultLocationLinkLabel
            // 
            this.useDefaultLocationLinkLabel.AutoSize = true;
            this.useDefaultLocationLinkLabel.Location = new System.Drawing.Point(27, 61);
            this.useDefaultLocationLinkLabel.Name = "useDefaultLocationLinkLabel";
            this.useDefaultLocationLinkLabel.Size = new System.Drawing.Size(243, 13);
            this.useDefaultLocationLinkLabel.TabIndex = 11;
            this.useDefaultLocationLinkLabel.TabStop = true;
            this.useDefaultLocationLinkLabel.Text = "Use the default application folder location";
            this.useDefaultLocationLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.useDefaultLocationLinkLabel_LinkClicked);
            // 
            // DatabaseConnectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 404);
            this.Controls.Add(this.serverSettingsPanel);
            this.Controls.Add(this.headerPanel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseConnectionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DatabaseConnectionForm";
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
            this.serverSettingsPanel.ResumeLayout(false);
            this.serverSettingsPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion ###############



        #region Constructor ####################

        /// <summary>
        /// Constructor.
        /// </summary>
        public DatabaseConnectionForm()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because Open touches the text box and would hit
            // a null field otherwise.
            Open();
        }

        #endregion #######################



        #region Events ###########################

        /// <summary>
        /// The browse button was clicked.
        /// </summary>
        private void browseFolderButton_Click(object sender, EventArgs e)
        {
            Browse();//show default prompt
        }

        /// <summary>
        /// Use the default application folder location was clicked.
        /// </summary>
        private void useDefaultLocationLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The path is CommonApplicationData plus "Library Express", for example
            // C:\ProgramData\Library Express on a typical install. GetApplicationFolder is called
            // again below and returns the same string each time.
            string path = GetApplicationFolder();
            // The box is filled only when the default folder already exists; otherwise the dialog
            // shows the path it looked for and leaves the box unchanged.
            if (Helper.DoesFolderExist(path))
            {
                destinationOfFilesTextBox.Text = GetApplicationFolder();
            }
            else
            {
                MessageBox.Show("There was an error completing this task:\r\n\r\nThe default application folder does not exist.\r\n'" + GetApplicationFolder() + "'");
            }
        }

        /// <summary>
        /// A key was pressed while in the destination folder box.
        /// </summary>
        private void DestinationOfFilesTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //prevent any key pressing while in the destination folder box
            e.Handled = true;
        }

        /// <summary>
        /// OK button was clicked.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            string error = string.Empty;
            // Validate both reports the error text through the ref argument and writes the input
            // into databaseConnection on success.
            if (Validate(ref error))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(error, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Resetting to None keeps the modal dialog open so the user can correct the field
                // named in the message.
                DialogResult = DialogResult.None;
            }
        }

        #endregion ########################    



        #region Logic #################

        /// <summary>
        /// Open form.
        /// </summary>
        private void Open()
        {
            this.Text = "Custom database connection";

            //don't select destination folder box text initially
            destinationOfFilesTextBox.SelectionStart = 0;
            // Clearing the selection keeps a preset folder from showing as highlighted when the
            // dialog opens.
            destinationOfFilesTextBox.SelectionLength = 0;

            //create object to store the connection details
            databaseConnection = new DatabaseConnection(string.Empty, false, string.Empty, string.Empty);
        }




        /// <summary>
        /// Validate input.
        /// </summary>
        /// <param name="error">Returns an error message (if any) in this string.</param>
        /// <returns>true if there are no errors, otherwise false.</returns>
        private bool Validate(ref string error)
        {
            // Each failing check overwrites error, so only the last failure is reported. For
            // example, a missing folder and a blank server give "Server: Field cannot be blank."
            error = string.Empty;

            // Directory.Exists returns false for an empty box, so an unset folder fails here too.
            if (!System.IO.Directory.Exists(destinationOfFilesTextBox.Text)) error = "A location to create the database files must be specified.";

            if (serverTextBox.Text.Trim() == string.Empty) error = "Server: Field cannot be blank.";

            if (!windowsAuthenticationRadioButton.Checked)
            {
                // Unlike the server name, the username is compared without trimming, so only an
                // empty box fails; the password is never checked.
                if (usernameTextBox.Text == string.Empty) error = "Username: Field cannot be blank.";
            }

            if (error != string.Empty) return false;


            //assign the user input values to the databaseConnection object           
            databaseConnection.Server = serverTextBox.Text;
            // With Windows authentication, Username and Password are not written and keep their
            // earlier values. These are empty strings unless an earlier SQL-authentication pass
            // filled them.
            if (windowsAuthenticationRadioButton.Checked)
            {
                databaseConnection.UseWindowsAuthentication = true;
            }
            else
            {
                databaseConnection.UseWindowsAuthentication = false;
                databaseConnection.Username = usernameTextBox.Text;
                databaseConnection.Password = passwordTextBox.Text;
            }


            return true;
        }

        /// <summary>
        /// Show browse dialog.
        /// </summary>
        private void Browse()
        {
            //check if the folder text exists and assign value to open dialog box at
            if (System.IO.Directory.Exists(destinationOfFilesTextBox.Text)) folderBrowserDialog.SelectedPath = destinationOfFilesTextBox.Text;


            // SelectedPath is copied back only on OK, so cancelling the folder dialog leaves the
            // box as it was.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                destinationOfFilesTextBox.Text = folderBrowserDialog.SelectedPath;//assign value to destination of files text box
            }
        }

        /// <summary>
        /// Gets the application folder.
        /// </summary>      
        /// <returns></returns>
        public string GetApplicationFolder()
        {
            // No trailing separator is added, and the folder is not created here; callers check
            // that it exists.
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Library Express";
        }

        /// <summary>
        /// User cancelled processing.
        /// </summary>
        private void Cancel()
        {
            //nothing to do
        }

        #endregion ###################




        #region Public Properties ###

        /// <summary>
        /// Contains information about the database connection.
        /// </summary>
        public DatabaseConnection DatabaseConnection
        {
            get { return databaseConnection; }
            // The setter can replace the object before the dialog is shown; Validate then writes
            // into the replacement.
            set { databaseConnection = value; }
        }

        /// <summary>
        /// The path of the destination folder where the database will be created.
        /// </summary>
        public string PathOfDestinationFolder
        {
            // The folder is not stored in databaseConnection, so callers must read it here.
            get { return destinationOfFilesTextBox.Text; }
            // This setter bypasses the key blocking on the box and takes any string; Validate
            // still rejects a folder that does not exist.
            set { destinationOfFilesTextBox.Text = value; }
        }

        #endregion #############
    }
}
