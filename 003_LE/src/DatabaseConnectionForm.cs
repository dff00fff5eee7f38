/*
 * Runs a two-page wizard dialog that sets up the database connection and saves it through
 * DatabaseConfig. The constructor builds the controls and then calls Open. Open starts on the
 * server-choice page when no connection file exists, or on the settings page prefilled from the
 * file. Next and Back change currentPage and call ShowPage, which switches the two panels and the
 * footer buttons. On the last step, SetupDefault or SetupCustom saves the settings and tests the
 * connection into listOfErrors; success sets DialogResult to OK, and failure sets it to None so
 * the dialog stays open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LE
{
	public class DatabaseConnectionForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Question shown by SetupDefault when DatabaseConfig.IsExpressInstalled reports false;
		/// answering No stops the setup.
		/// </summary>
		private const string WARN_NODEFAULTDB = "A default database server may not be installed on this machine, do you want to try connecting?";
		private const string ERROR_NODEFAULTDB = "A default database server is not installed on this machine.\r\n\r\nConsider the following options:\r\n\r\n- Re-install the application to setup the default database server.\r\n- Select the alternative database server option, and enter the details of an existing database server of your own.";
		private const string TEXT_CONNECTTODB = "Connecting to database...";
		private const string ERROR_CUSTOMSETTINGS = "The value(s) of the following fields are invalid:";
		private const string QUERY_CANCEL = "Database connection is not yet configured, quit anyway?";			
		private const string ERROR_DBCONNECTFAILED = "Failed to connect to the database:\r\n\r\n";
		private const string WARNING_USERISGUESTGROUP = "This user is a member of the 'Guest' user group, which may not have sufficient permissions to run this application.";
		private const string WARNING_USERISNOTUSERGROUP = "This user may belong to a user group which does not have sufficent permissions to run this application.";

		/// <summary>
		/// Wizard pages. currentPage holds one of these, and ShowPage makes the matching panel the
		/// only visible one.
		/// </summary>
		private enum Pages
		{
			SelectServer = 0,
			ServerSettings = 1,
		};

		private Pages       currentPage;
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.Label div2Label;
		private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.Label header1Label;
		private System.Windows.Forms.Panel footerPanel;
		private System.Windows.Forms.Button doneButton;
		private System.Windows.Forms.RadioButton        SQLAuthenticationRadioButton;
		private System.Windows.Forms.Label divLabel;
		private System.Windows.Forms.Panel selectServerPanel;
		private System.Windows.Forms.Label defaultHeader2Label;
		private System.Windows.Forms.Panel outerPanel;
		private System.Windows.Forms.Panel innerPanel;
		private System.Windows.Forms.Label footerLabel;
		private System.Windows.Forms.Label customHeaderLabel;
		private System.Windows.Forms.RadioButton connectToCustomRadioButton;
		private System.Windows.Forms.Label defaultHeaderLabel;
		private System.Windows.Forms.RadioButton connectToDefaultRadioButton;
		private System.Windows.Forms.Panel serverSettingsPanel;
		private System.Windows.Forms.Button backButton;
		private System.Windows.Forms.Button nextButton;
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.TextBox usernameTextBox;
		private System.Windows.Forms.Label usernameLabel;
		private System.Windows.Forms.RadioButton windowsAuthenticationRadioButton;
		private System.Windows.Forms.Label serverLabel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox serverComboBox;
		private Janus.Windows.EditControls.UIButton populateServersButton;
		private System.Windows.Forms.CheckBox useDefaultLoginCheckBox;
		private System.Windows.Forms.Panel userGroupPanel;
		private System.Windows.Forms.Label userGroupLabel;
		private System.Windows.Forms.Label userGroupHeaderLabel;
		private System.Windows.Forms.PictureBox userGroupPictureBox;
		private System.Windows.Forms.CheckBox useDefaultServerCheckBox;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Error list supplied by the caller. Validation and connection tests clear it, then add
		/// their messages, and its Text is shown in the error dialogs.
		/// </summary>
		StringList listOfErrors;

		/// <summary>
		/// InitializeComponent must run before Open, because Open writes into the controls it
		/// creates.
		/// </summary>
		public DatabaseConnectionForm(ref StringList errorList)
		{
			InitializeComponent();
			listOfErrors = errorList;
			Open();
		}

		private void useDefaultLoginCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			UseDefaultLogin();
		}

		private void userDefaultServerCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			UseServerLogin();
		}

		private void doneButton_Click(object sender, System.EventArgs e)
		{
			Cancel();
		}

		private void backButton_Click(object sender, System.EventArgs e)
		{
			LastPage();
		}

		private void nextButton_Click(object sender, System.EventArgs e)
		{
			NextPage();
		}

		private void populateServersButton_Click(object sender, System.EventArgs e)
		{
			GetListOfServers();
		}


		//----------------------------------------------------------------------
		// Opens the form.
		//----------------------------------------------------------------------
		private void Open()
		{
			this.Text = "Library Express";
			
			// Both panels fill the space between header and footer; they can share it because
			// ShowPage only ever shows one of them.
			selectServerPanel.Dock = DockStyle.Fill;
			serverSettingsPanel.Dock = DockStyle.Fill;

			// Decide what page to view.
			if (!DatabaseConfig.DoesConnectionFileExist())
				currentPage = Pages.SelectServer;
			else
			{
				// The using block disposes the config object once the saved values have been
				// copied into the controls.
				using (DatabaseConfig databaseConfig = new DatabaseConfig())
				{
					// Show custom settings page then try to open the connection file.
					currentPage = Pages.ServerSettings;
					// If the file fails to open, the page is still ServerSettings, but the fields
					// keep their designer defaults: Windows authentication checked and a blank
					// server.
					if (databaseConfig.Open())
					{						
						serverComboBox.Text = databaseConfig.Server;

						// Setup the authentication fields.
						if (databaseConfig.UseWindowsAuthentication)
							windowsAuthenticationRadioButton.Checked = true;
						else
						{
							// Username and password are only loaded for SQL authentication; with
							// Windows authentication those boxes stay empty.
							SQLAuthenticationRadioButton.Checked = true;
							usernameTextBox.Text = databaseConfig.UserName;
							passwordTextBox.Text = databaseConfig.Password;
						}
					}
				}
			}

			ShowPage();
		}


		//----------------------------------------------------------------------
		// Moves to the previous page.
		//----------------------------------------------------------------------
		private void LastPage()
		{
			// On SelectServer this only redraws the page, and ShowPage keeps Back disabled there.
			if (currentPage == Pages.ServerSettings) currentPage = Pages.SelectServer;

			// Show the new page.
			ShowPage();
		}


		//----------------------------------------------------------------------
		// Moves to the next page.
		//----------------------------------------------------------------------
		private void NextPage()
		{
			// With the default option chosen, currentPage stays SelectServer. If SetupDefault
			// fails or is declined, ShowPage redraws the same page; on success the OK DialogResult
			// ends the dialog.
			if (currentPage == Pages.SelectServer)
			{
				if (connectToCustomRadioButton.Checked)
					currentPage = Pages.ServerSettings;
				else
					SetupDefault();
			}
			else if (currentPage == Pages.ServerSettings)
			{
				// currentPage is not changed here; success is signalled only through DialogResult,
				// and a failure leaves the settings page showing.
				SetupCustom();
			}

			// Show the new page.
			ShowPage();
		}


		//----------------------------------------------------------------------
		// Shows the current page.
		//----------------------------------------------------------------------
		private void ShowPage()
		{
			// Initialise page navigation buttons.
			backButton.Enabled = false;
			// Every button and panel is switched off first, so each branch below only turns on
			// what its own page needs.
			nextButton.Enabled = false;
			doneButton.Enabled = false;

			selectServerPanel.Visible = false;
			serverSettingsPanel.Visible = false;

			if (currentPage == Pages.SelectServer)
			{
				backButton.Enabled = false;
				nextButton.Enabled = true;
				doneButton.Enabled = true;

				selectServerPanel.Visible = true;
			}
			if (currentPage == Pages.ServerSettings)
			{
				// The warning panel is hidden on each visit. The guest check comes first, so a
				// guest sees only the guest message, never both.
				userGroupPanel.Visible = false;
				if (Helper.IsUserInWindowsGuestGroup())
				{
					userGroupLabel.Text = WARNING_USERISGUESTGROUP;
					userGroupPanel.Visible = true;
				}
				else
				{
					if (!Helper.IsUserInHighPrivilegeUserGroup())
					{
						userGroupLabel.Text = WARNING_USERISNOTUSERGROUP;
						userGroupPanel.Visible = true;
					}
				}


				backButton.Enabled = true;
				nextButton.Enabled = true;
				doneButton.Enabled = true;

				serverSettingsPanel.Visible = true;
				// Focus goes to the server box, the first field to fill in.
				serverComboBox.Focus();
			}
		}


		//----------------------------------------------------------------------
		// Configures for the default server.
		//----------------------------------------------------------------------
		private void SetupDefault()
		{
			// Confirm.
			if (DatabaseConfig.IsExpressInstalled() == false)
			{
				// Any answer other than No carries on with the setup. No sets None, which keeps
				// the dialog open with nothing saved.
				if (UI.ShowQueryDialog(WARN_NODEFAULTDB) == DialogResult.No)
				{
					DialogResult = DialogResult.None;
					return;
				}
			}

			// Saves whatever a newly constructed DatabaseConfig holds; no field from the form is
			// copied into it on this path.
			using (DatabaseConfig databaseConfig = new DatabaseConfig())
			{
				// Parse the given settings and save to the database configuration file.
				databaseConfig.Save();

				// Geneate busy form.
				BusyForm busyForm = new BusyForm();

				// The finally block hides and disposes the busy form and resets the cursor on
				// every exit, including the early return and any exception.
				try
				{
					// Show busy cursor.
					UI.ShowBusy(true);		

					// Update busy form.
					busyForm.Message = TEXT_CONNECTTODB;

					// Show busy form.
					busyForm.Show();
					// Lets the busy form paint before the connection test blocks the UI thread.
					Application.DoEvents();

					// Test database connection.
					listOfErrors.Clear();
					// Clearing first means the dialog shows only this test's errors, not those
					// left by earlier attempts.
					if (!databaseConfig.TestDbConnection(ref listOfErrors))
					{
						// Close busy form.
						busyForm.Hide();
						// The busy form and cursor are reset before the modal error dialog
						// appears, so the dialog is not shown under a busy state.
						UI.ShowBusy(false);		
						Application.DoEvents();

						// Display error.
						UI.ShowErrorDialog(ERROR_DBCONNECTFAILED + listOfErrors.Text);
						DialogResult = DialogResult.None;
						return;
					}

					// Everything is OK.
					DialogResult = DialogResult.OK;
				}
				finally
				{
					// Close busy form.
					busyForm.Hide();
					busyForm.Dispose();
					UI.ShowBusy(false);		
				}
			}
		}


		//----------------------------------------------------------------------
		// Validates the given custom server settings.
		//----------------------------------------------------------------------
		bool ValidateCustomSettings(ref StringList errorList)
		{
			// Server
			if (serverComboBox.Text.Trim() == string.Empty) errorList.Add("Server: Field cannot be blank.");

			// Credentials
			if (!windowsAuthenticationRadioButton.Checked)
			{
				// The username is checked untrimmed, while the server check trims. A server of
				// three spaces fails, but a username of one space passes.
				if (usernameTextBox.Text == string.Empty ) {errorList.Add("Username: Field cannot be blank.");}
			}
			
			
			// The result depends on the whole list's count, so any entry already in it makes
			// validation fail; SetupCustom clears it first for this reason.
			if (errorList.Count() > 0) return false;	// Validation failed.
			return true;								// Validation succeeded.
		}

		

		//----------------------------------------------------------------------
		// Configures for a custom server.
		//----------------------------------------------------------------------		
		private void SetupCustom()
		{ 
			// Clearing before validation keeps earlier errors from failing this validation.
			listOfErrors.Clear();

			// Validate settings.
			if (!ValidateCustomSettings(ref listOfErrors))
			{
				// Shows each failed field under the heading. Nothing is saved, and NextPage then
				// redraws the settings page.
				UI.ShowErrorDialog(ERROR_CUSTOMSETTINGS + "\r\n\r\n" + listOfErrors.Text);
			}
			else
			{
				using (DatabaseConfig databaseConfig = new DatabaseConfig())
				{
					// Parse the given settings.
					databaseConfig.Server = serverComboBox.Text;
					// Username and password are copied even when Windows authentication is chosen;
					// that flag is saved alongside them.
					databaseConfig.UserName = usernameTextBox.Text;
					databaseConfig.Password = passwordTextBox.Text;

					// Use Windows authentication?
					databaseConfig.UseWindowsAuthentication = windowsAuthenticationRadioButton.Checked;

					// Save to the database configuration file.
					databaseConfig.UseUserInstance = false;
					// UseUserInstance is forced false before saving, so the saved file never asks
					// for a user instance on this path.
					databaseConfig.Save();

					// Parse settings to global settings object.
					Setting.Database.Server = databaseConfig.Server;
					// The global settings are updated before the connection test. Even if the test
					// fails, both the saved file and Setting.Database already hold the new values.
					Setting.Database.UserName = databaseConfig.UserName;
					Setting.Database.Password = databaseConfig.Password;
					Setting.Database.UseWindowsAuthentication = databaseConfig.UseWindowsAuthentication;
					Setting.Database.UseUserInstance = databaseConfig.UseUserInstance;

					// Geneate busy form.
					BusyForm busyForm = new BusyForm();

					try
					{
						// Show busy cursor.
						UI.ShowBusy(true);		

						// Update busy form.
						busyForm.Message = TEXT_CONNECTTODB;

						// Show busy form.
						busyForm.Show();
						Application.DoEvents();

						// Test database connection.
						listOfErrors.Clear();
						// Clearing the list above means only this test's failure messages appear
						// in the dialog below.
						if (!databaseConfig.TestDbConnection(ref listOfErrors))
						{
							// Close busy form.
							busyForm.Hide();
							UI.ShowBusy(false);		
							Application.DoEvents();

							// Display error.
							UI.ShowErrorDialog(listOfErrors.Text);
							// None keeps the dialog open so the user can correct the settings and
							// press Next again.
							DialogResult = DialogResult.None;
							return;
						}

						// Everything is OK.
						DialogResult = DialogResult.OK;
					}
					finally
					{
						// Close busy form.
						busyForm.Hide();
						busyForm.Dispose();
						UI.ShowBusy(false);		
					}
				}
			}
		}
        

		//----------------------------------------------------------------------
		// Gets a list of servers.
		//----------------------------------------------------------------------
		private void GetListOfServers()
		{
			UI.ShowBusy(true);
			// Old entries are cleared before enumeration, so the list shows only the servers found
			// by this search.
			serverComboBox.Items.Clear();
			string[] serverList = new string[0];

			// serverList starts as an empty array, so AddRange gets an empty array if the call
			// leaves it unchanged.
			DatabaseConfig.EnumSQLInstances(ref serverList);
			serverComboBox.Items.AddRange(serverList);

			UI.ShowBusy(false);
		}


		//----------------------------------------------------------------------
		// Use the default login settings.
		//----------------------------------------------------------------------
		private void UseDefaultLogin()
		{
			// Use default login?
			if (useDefaultLoginCheckBox.Checked)
			{
				// Set credentials.
				SQLAuthenticationRadioButton.Checked = true;
				// Fills a fixed SQL login, decrypting the stored password through Helper, then
				// locks the fields. ValidateCustomSettings and SetupCustom then read these values.
				usernameTextBox.Text = "LELogin";
				passwordTextBox.Text = Helper.DecryptString("vH5wbVHM+2EbVjfvjsMWpD==");

				// Make components readonly.
				windowsAuthenticationRadioButton.Enabled = false;
				SQLAuthenticationRadioButton.Enabled = false;
				usernameTextBox.Enabled = false;
				passwordTextBox.Enabled = false;
			}
			else
			{
				// Make components editable.
				windowsAuthenticationRadioButton.Enabled = true;
				SQLAuthenticationRadioButton.Enabled = true;
				usernameTextBox.Enabled = true;
				// Unchecking unlocks the fields but keeps the filled-in username and password.
				passwordTextBox.Enabled = true;
			}
		}


		//----------------------------------------------------------------------
		// Use the default server.
		//----------------------------------------------------------------------
		private void UseServerLogin()
		{
			// Use default server?
			if (useDefaultServerCheckBox.Checked)
			{
				// Set server.
				serverComboBox.Text = ".\\LIBRARYEXPRESS";

				// Make components readonly.
				serverComboBox.Enabled = false;
				// The server box and refresh button are locked so the preset name is what
				// SetupCustom saves.
				populateServersButton.Enabled = false;
			}
			else
			{
				// Make components editable.
				serverComboBox.Enabled = true;
				populateServersButton.Enabled = true;
			}
		}


		//----------------------------------------------------------------------
		// Cancels connection setup.
		//----------------------------------------------------------------------
		private void Cancel()
		{
			// Confirm quit.
			if (UI.ShowQueryDialog(QUERY_CANCEL) == DialogResult.Yes)
				DialogResult = DialogResult.Cancel;
			else
				DialogResult = DialogResult.None;
		}


		/// <summary>
		/// Standard form disposal: designer components are released only when disposing is true,
		/// then the base form cleans up its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds every control, wires the Click and CheckedChanged handlers, and sets the defaults
		/// the wizard relies on: default server option checked, Windows authentication checked,
		/// settings panel hidden. The panel positions set here are replaced because Open docks both
		/// panels to fill.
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
			this.footerPanel = new System.Windows.Forms.Panel();
			this.backButton = new System.Windows.Forms.Button();
			this.nextButton = new System.Windows.Forms.Button();
			this.doneButton = new System.Windows.Forms.Button();
			this.divLabel = new System.Windows.Forms.Label();
			this.selectServerPanel = new System.Windows.Forms.Panel();
			this.defaultHeader2Label = new System.Windows.Forms.Label();
			this.outerPanel = new System.Windows.Forms.Panel();
			this.innerPanel = new System.Windows.Forms.Panel();
			this.footerLabel = new System.Windows.Forms.Label();
			this.customHeaderLabel = new System.Windows.Forms.Label();
			this.connectToCustomRadioButton = new System.Windows.Forms.RadioButton();
			this.defaultHeaderLabel = new System.Windows.Forms.Label();
			this.connectToDefaultRadioButton = new System.Windows.Forms.RadioButton();
			this.serverSettingsPanel = new System.Windows.Forms.Panel();
			this.useDefaultServerCheckBox = new System.Windows.Forms.CheckBox();
			this.userGroupPanel = new System.Windows.Forms.Panel();
			this.userGroupHeaderLabel = new System.Windows.Forms.Label();
			this.userGroupPictureBox = new System.Windows.Forms.PictureBox();
			this.userGroupLabel = new System.Windows.Forms.Label();
			this.useDefaultLoginCheckBox = new System.Windows.Forms.CheckBox();
			this.populateServersButton = new Janus.Windows.EditControls.UIButton();
			this.serverComboBox = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.usernameTextBox = new System.Windows.Forms.TextBox();
			this.usernameLabel = new System.Windows.Forms.Label();
			this.windowsAuthenticationRadioButton = new System.Windows.Forms.RadioButton();
			this.serverLabel = new System.Windows.Forms.Label();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.footerPanel.SuspendLayout();
			this.selectServerPanel.SuspendLayout();
			this.outerPanel.SuspendLayout();
			this.innerPanel.SuspendLayout();
			this.serverSettingsPanel.SuspendLayout();
			this.userGroupPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.userGroupPictureBox)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// SQLAuthenticationRadioButton
			// 
			this.SQLAuthenticationRadioButton.AutoSize = true;
			this.SQLAuthenticationRadioButton.Location = new System.Drawing.Point(30, 107);
			this.SQLAuthenticationRadioButton.Name = "SQLAuthenticationRadioButton";
			this.SQLAuthenticationRadioButton.Size = new System.Drawing.Size(161, 17);
			this.SQLAuthenticationRadioButton.TabIndex = 3;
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
			this.headerPanel.Size = new System.Drawing.Size(504, 70);
			this.headerPanel.TabIndex = 6;
			// 
			// div2Label
			// 
			this.div2Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.div2Label.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.div2Label.Location = new System.Drawing.Point(0, 68);
			this.div2Label.Name = "div2Label";
			this.div2Label.Size = new System.Drawing.Size(504, 2);
			this.div2Label.TabIndex = 3;
			// 
			// header2Label
			// 
			this.header2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.header2Label.Location = new System.Drawing.Point(24, 35);
			this.header2Label.Name = "header2Label";
			this.header2Label.Size = new System.Drawing.Size(405, 26);
			this.header2Label.TabIndex = 2;
			this.header2Label.Text = "This screen will setup the connection to the database server storing your collect" +
				"ion data.";
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(435, 12);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(48, 48);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 1;
			this.headerPictureBox.TabStop = false;
			// 
			// header1Label
			// 
			this.header1Label.AutoSize = true;
			this.header1Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.header1Label.Location = new System.Drawing.Point(17, 12);
			this.header1Label.Name = "header1Label";
			this.header1Label.Size = new System.Drawing.Size(177, 14);
			this.header1Label.TabIndex = 0;
			this.header1Label.Text = "Library Express Database\r\n";
			// 
			// footerPanel
			// 
			this.footerPanel.Controls.Add(this.backButton);
			this.footerPanel.Controls.Add(this.nextButton);
			this.footerPanel.Controls.Add(this.doneButton);
			this.footerPanel.Controls.Add(this.divLabel);
			this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.footerPanel.Location = new System.Drawing.Point(0, 321);
			this.footerPanel.Name = "footerPanel";
			this.footerPanel.Size = new System.Drawing.Size(504, 57);
			this.footerPanel.TabIndex = 7;
			// 
			// backButton
			// 
			this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.backButton.Location = new System.Drawing.Point(246, 26);
			this.backButton.Name = "backButton";
			this.backButton.Size = new System.Drawing.Size(75, 23);
			this.backButton.TabIndex = 0;
			this.backButton.Text = "Back";
			this.backButton.UseVisualStyleBackColor = true;
			this.backButton.Click += new System.EventHandler(this.backButton_Click);
			// 
			// nextButton
			// 
			this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.nextButton.Location = new System.Drawing.Point(327, 26);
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
			this.doneButton.Location = new System.Drawing.Point(412, 26);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 23);
			this.doneButton.TabIndex = 2;
			this.doneButton.Text = "Cancel";
			this.doneButton.UseVisualStyleBackColor = true;
			this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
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
			this.divLabel.Size = new System.Drawing.Size(511, 2);
			this.divLabel.TabIndex = 4;
			// 
			// selectServerPanel
			// 
			this.selectServerPanel.Controls.Add(this.defaultHeader2Label);
			this.selectServerPanel.Controls.Add(this.outerPanel);
			this.selectServerPanel.Controls.Add(this.customHeaderLabel);
			this.selectServerPanel.Controls.Add(this.connectToCustomRadioButton);
			this.selectServerPanel.Controls.Add(this.defaultHeaderLabel);
			this.selectServerPanel.Controls.Add(this.connectToDefaultRadioButton);
			this.selectServerPanel.Location = new System.Drawing.Point(495, 71);
			this.selectServerPanel.Name = "selectServerPanel";
			this.selectServerPanel.Size = new System.Drawing.Size(504, 251);
			this.selectServerPanel.TabIndex = 16;
			// 
			// defaultHeader2Label
			// 
			this.defaultHeader2Label.BackColor = System.Drawing.SystemColors.Control;
			this.defaultHeader2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.defaultHeader2Label.ForeColor = System.Drawing.SystemColors.Desktop;
			this.defaultHeader2Label.Location = new System.Drawing.Point(359, 35);
			this.defaultHeader2Label.Name = "defaultHeader2Label";
			this.defaultHeader2Label.Size = new System.Drawing.Size(64, 15);
			this.defaultHeader2Label.TabIndex = 21;
			this.defaultHeader2Label.Text = "(Default)";
			// 
			// outerPanel
			// 
			this.outerPanel.BackColor = System.Drawing.SystemColors.ControlDark;
			this.outerPanel.Controls.Add(this.innerPanel);
			this.outerPanel.Location = new System.Drawing.Point(22, 215);
			this.outerPanel.Name = "outerPanel";
			this.outerPanel.Size = new System.Drawing.Size(460, 36);
			this.outerPanel.TabIndex = 20;
			// 
			// innerPanel
			// 
			this.innerPanel.BackColor = System.Drawing.SystemColors.Info;
			this.innerPanel.Controls.Add(this.footerLabel);
			this.innerPanel.Location = new System.Drawing.Point(1, 1);
			this.innerPanel.Name = "innerPanel";
			this.innerPanel.Size = new System.Drawing.Size(458, 34);
			this.innerPanel.TabIndex = 9;
			// 
			// footerLabel
			// 
			this.footerLabel.Location = new System.Drawing.Point(12, 4);
			this.footerLabel.Name = "footerLabel";
			this.footerLabel.Size = new System.Drawing.Size(432, 26);
			this.footerLabel.TabIndex = 6;
			this.footerLabel.Text = "Unless you chose not to use the default installation settings, or otherwise direc" +
				"ted by your network administrator, choose the default option.";
			// 
			// customHeaderLabel
			// 
			this.customHeaderLabel.Location = new System.Drawing.Point(40, 120);
			this.customHeaderLabel.Name = "customHeaderLabel";
			this.customHeaderLabel.Size = new System.Drawing.Size(443, 27);
			this.customHeaderLabel.TabIndex = 19;
			this.customHeaderLabel.Text = "Use this option if you want to use your own database server configured to store y" +
				"our collection database.";
			// 
			// connectToCustomRadioButton
			// 
			this.connectToCustomRadioButton.AutoSize = true;
			this.connectToCustomRadioButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.connectToCustomRadioButton.Location = new System.Drawing.Point(20, 98);
			this.connectToCustomRadioButton.Name = "connectToCustomRadioButton";
			this.connectToCustomRadioButton.Size = new System.Drawing.Size(256, 17);
			this.connectToCustomRadioButton.TabIndex = 1;
			this.connectToCustomRadioButton.Text = "Use an alternative database server";
			this.connectToCustomRadioButton.UseVisualStyleBackColor = true;
			// 
			// defaultHeaderLabel
			// 
			this.defaultHeaderLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.defaultHeaderLabel.Location = new System.Drawing.Point(41, 54);
			this.defaultHeaderLabel.Name = "defaultHeaderLabel";
			this.defaultHeaderLabel.Size = new System.Drawing.Size(443, 27);
			this.defaultHeaderLabel.TabIndex = 18;
			this.defaultHeaderLabel.Text = "Use this option if you chose to use the default setup when installing the softwar" +
				"e.";
			// 
			// connectToDefaultRadioButton
			// 
			this.connectToDefaultRadioButton.AutoSize = true;
			this.connectToDefaultRadioButton.Checked = true;
			this.connectToDefaultRadioButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.connectToDefaultRadioButton.Location = new System.Drawing.Point(21, 33);
			this.connectToDefaultRadioButton.Name = "connectToDefaultRadioButton";
			this.connectToDefaultRadioButton.Size = new System.Drawing.Size(342, 17);
			this.connectToDefaultRadioButton.TabIndex = 0;
			this.connectToDefaultRadioButton.TabStop = true;
			this.connectToDefaultRadioButton.Text = "Use the default Library Express database server";
			this.connectToDefaultRadioButton.UseVisualStyleBackColor = true;
			// 
			// serverSettingsPanel
			// 
			this.serverSettingsPanel.Controls.Add(this.useDefaultServerCheckBox);
			this.serverSettingsPanel.Controls.Add(this.userGroupPanel);
			this.serverSettingsPanel.Controls.Add(this.useDefaultLoginCheckBox);
			this.serverSettingsPanel.Controls.Add(this.populateServersButton);
			this.serverSettingsPanel.Controls.Add(this.serverComboBox);
			this.serverSettingsPanel.Controls.Add(this.panel1);
			this.serverSettingsPanel.Controls.Add(this.passwordTextBox);
			this.serverSettingsPanel.Controls.Add(this.passwordLabel);
			this.serverSettingsPanel.Controls.Add(this.usernameTextBox);
			this.serverSettingsPanel.Controls.Add(this.usernameLabel);
			this.serverSettingsPanel.Controls.Add(this.SQLAuthenticationRadioButton);
			this.serverSettingsPanel.Controls.Add(this.windowsAuthenticationRadioButton);
			this.serverSettingsPanel.Controls.Add(this.serverLabel);
			this.serverSettingsPanel.Location = new System.Drawing.Point(9, 71);
			this.serverSettingsPanel.Name = "serverSettingsPanel";
			this.serverSettingsPanel.Size = new System.Drawing.Size(480, 244);
			this.serverSettingsPanel.TabIndex = 8;
			this.serverSettingsPanel.Visible = false;
			// 
			// useDefaultServerCheckBox
			// 
			this.useDefaultServerCheckBox.AutoSize = true;
			this.useDefaultServerCheckBox.Location = new System.Drawing.Point(31, 59);
			this.useDefaultServerCheckBox.Name = "useDefaultServerCheckBox";
			this.useDefaultServerCheckBox.Size = new System.Drawing.Size(135, 17);
			this.useDefaultServerCheckBox.TabIndex = 23;
			this.useDefaultServerCheckBox.Text = "Use default server.";
			this.useDefaultServerCheckBox.UseVisualStyleBackColor = true;
			this.useDefaultServerCheckBox.CheckedChanged += new System.EventHandler(this.userDefaultServerCheckBox_CheckedChanged);
			// 
			// userGroupPanel
			// 
			this.userGroupPanel.Controls.Add(this.userGroupHeaderLabel);
			this.userGroupPanel.Controls.Add(this.userGroupPictureBox);
			this.userGroupPanel.Controls.Add(this.userGroupLabel);
			this.userGroupPanel.Location = new System.Drawing.Point(280, 128);
			this.userGroupPanel.Name = "userGroupPanel";
			this.userGroupPanel.Size = new System.Drawing.Size(194, 93);
			this.userGroupPanel.TabIndex = 22;
			// 
			// userGroupHeaderLabel
			// 
			this.userGroupHeaderLabel.AutoSize = true;
			this.userGroupHeaderLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.userGroupHeaderLabel.Location = new System.Drawing.Point(27, 11);
			this.userGroupHeaderLabel.Name = "userGroupHeaderLabel";
			this.userGroupHeaderLabel.Size = new System.Drawing.Size(61, 13);
			this.userGroupHeaderLabel.TabIndex = 24;
			this.userGroupHeaderLabel.Text = "Warning";
			// 
			// userGroupPictureBox
			// 
			this.userGroupPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.userGroupPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("userGroupPictureBox.Image")));
			this.userGroupPictureBox.Location = new System.Drawing.Point(6, 10);
			this.userGroupPictureBox.Name = "userGroupPictureBox";
			this.userGroupPictureBox.Size = new System.Drawing.Size(16, 16);
			this.userGroupPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.userGroupPictureBox.TabIndex = 23;
			this.userGroupPictureBox.TabStop = false;
			// 
			// userGroupLabel
			// 
			this.userGroupLabel.Location = new System.Drawing.Point(5, 30);
			this.userGroupLabel.Name = "userGroupLabel";
			this.userGroupLabel.Size = new System.Drawing.Size(184, 55);
			this.userGroupLabel.TabIndex = 0;
			this.userGroupLabel.Text = "This user is a member of the \'Guest\' user group, which may not have sufficient pe" +
				"rmissions to run the application.";
			// 
			// useDefaultLoginCheckBox
			// 
			this.useDefaultLoginCheckBox.AutoSize = true;
			this.useDefaultLoginCheckBox.Location = new System.Drawing.Point(51, 219);
			this.useDefaultLoginCheckBox.Name = "useDefaultLoginCheckBox";
			this.useDefaultLoginCheckBox.Size = new System.Drawing.Size(166, 17);
			this.useDefaultLoginCheckBox.TabIndex = 6;
			this.useDefaultLoginCheckBox.Text = "Use default login details.";
			this.useDefaultLoginCheckBox.UseVisualStyleBackColor = true;
			this.useDefaultLoginCheckBox.CheckedChanged += new System.EventHandler(this.useDefaultLoginCheckBox_CheckedChanged);
			// 
			// populateServersButton
			// 
			this.populateServersButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Default;
			this.populateServersButton.Location = new System.Drawing.Point(245, 32);
			this.populateServersButton.Name = "populateServersButton";
			this.populateServersButton.ShowFocusRectangle = false;
			this.populateServersButton.Size = new System.Drawing.Size(21, 23);
			this.populateServersButton.TabIndex = 1;
			this.populateServersButton.ToolTipText = "Populate list of servers";
			this.populateServersButton.Click += new System.EventHandler(this.populateServersButton_Click);
			// 
			// serverComboBox
			// 
			this.serverComboBox.FormattingEnabled = true;
			this.serverComboBox.Location = new System.Drawing.Point(30, 33);
			this.serverComboBox.Name = "serverComboBox";
			this.serverComboBox.Size = new System.Drawing.Size(209, 21);
			this.serverComboBox.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Location = new System.Drawing.Point(303, 46);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(166, 50);
			this.panel1.TabIndex = 21;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.Info;
			this.panel2.Controls.Add(this.label1);
			this.panel2.Location = new System.Drawing.Point(1, 1);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(164, 48);
			this.panel2.TabIndex = 9;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(149, 41);
			this.label1.TabIndex = 6;
			this.label1.Text = "If you don\'t know these details, contact your network administrator.";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(50, 192);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.Size = new System.Drawing.Size(189, 21);
			this.passwordTextBox.TabIndex = 5;
			this.passwordTextBox.UseSystemPasswordChar = true;
			// 
			// passwordLabel
			// 
			this.passwordLabel.AutoSize = true;
			this.passwordLabel.Location = new System.Drawing.Point(47, 175);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(66, 13);
			this.passwordLabel.TabIndex = 6;
			this.passwordLabel.Text = "Password:";
			// 
			// usernameTextBox
			// 
			this.usernameTextBox.Location = new System.Drawing.Point(49, 149);
			this.usernameTextBox.Name = "usernameTextBox";
			this.usernameTextBox.Size = new System.Drawing.Size(189, 21);
			this.usernameTextBox.TabIndex = 4;
			// 
			// usernameLabel
			// 
			this.usernameLabel.AutoSize = true;
			this.usernameLabel.Location = new System.Drawing.Point(46, 130);
			this.usernameLabel.Name = "usernameLabel";
			this.usernameLabel.Size = new System.Drawing.Size(70, 13);
			this.usernameLabel.TabIndex = 4;
			this.usernameLabel.Text = "Username:";
			// 
			// windowsAuthenticationRadioButton
			// 
			this.windowsAuthenticationRadioButton.AutoSize = true;
			this.windowsAuthenticationRadioButton.Checked = true;
			this.windowsAuthenticationRadioButton.Location = new System.Drawing.Point(30, 86);
			this.windowsAuthenticationRadioButton.Name = "windowsAuthenticationRadioButton";
			this.windowsAuthenticationRadioButton.Size = new System.Drawing.Size(188, 17);
			this.windowsAuthenticationRadioButton.TabIndex = 2;
			this.windowsAuthenticationRadioButton.TabStop = true;
			this.windowsAuthenticationRadioButton.Text = "Use Windows authentication.";
			this.windowsAuthenticationRadioButton.UseVisualStyleBackColor = true;
			// 
			// serverLabel
			// 
			this.serverLabel.AutoSize = true;
			this.serverLabel.Location = new System.Drawing.Point(27, 16);
			this.serverLabel.Name = "serverLabel";
			this.serverLabel.Size = new System.Drawing.Size(51, 13);
			this.serverLabel.TabIndex = 0;
			this.serverLabel.Text = "Server:";
			// 
			// DatabaseConnectionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(504, 378);
			this.ControlBox = false;
			this.Controls.Add(this.selectServerPanel);
			this.Controls.Add(this.serverSettingsPanel);
			this.Controls.Add(this.footerPanel);
			this.Controls.Add(this.headerPanel);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.footerPanel.ResumeLayout(false);
			this.selectServerPanel.ResumeLayout(false);
			this.selectServerPanel.PerformLayout();
			this.outerPanel.ResumeLayout(false);
			this.innerPanel.ResumeLayout(false);
			this.serverSettingsPanel.ResumeLayout(false);
			this.serverSettingsPanel.PerformLayout();
			this.userGroupPanel.ResumeLayout(false);
			this.userGroupPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.userGroupPictureBox)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

	}
}
