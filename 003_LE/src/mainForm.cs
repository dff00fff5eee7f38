/*
 * Hosts the catalogue's main window and runs the whole startup sequence from its constructor:
 * folder setup, database connection checks, database updates, first-run welcome, trial reminder,
 * login, machine registration, and only then building the controls. After that, nearly every menu
 * and toolbar command is a thin handler that checks a membership role flag, and sometimes the
 * licence edition, before it opens a modal dialog or passes the work to the item list control. The
 * form switches between a list view and a summary view through the shared view field and
 * ToggleView. It keeps its status bar in step with the list by subscribing Refresh to the
 * collection view's events. A background worker checks for program updates after startup and flags
 * the list control when one is found. Any startup step that cannot be recovered ends the process
 * with Environment.Exit rather than returning.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;
using System.Management;
using System.Runtime.InteropServices;

using Janus.Windows.UI;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.StatusBar;

using DORBENIX;


namespace LE
{
	/// <summary>
	/// Summary description for mainForm.
	/// </summary>
	public class mainForm : System.Windows.Forms.Form
	{
        #region Fields

        #region Constants

        /// <summary>
        /// Status text constants; Refresh and the constructor use the ones below, and the designer
        /// code reuses some of them.
        /// </summary>
        const string TEXT_READYSTATUS = "Ready.";
        /// <summary>
        /// Suffix placed after the item count in status panel 0 by Refresh, so 42 items read "42
        /// Item(s).".
        /// </summary>
        const string TEXT_ITEMS = "Item(s).";
        /// <summary>
        /// Text of status panel 1 while the collection view reports a filter; Refresh clears it
        /// when no filter is active.
        /// </summary>
        const string TEXT_LISTFILTERED = "This list is filtered.";
        /// <summary>
        /// Used as the key of the three Filter command instances built in InitializeComponent, the
        /// same key the status bar's filter panel carries.
        /// </summary>
        const string STATUSBAR_FILTERPANEL = "Filter";
        /// <summary>
        /// Refresh sets the MyMembership command to this label for a lending library and to
        /// TEXT_MYDETAILS otherwise.
        /// </summary>
        const string TEXT_MYMEMBERSHIP = "My Membership...";
        const string TEXT_MYDETAILS = "My Details...";
        /// <summary>
        /// The constructor picks one of these two labels for the Buy command from the licence
        /// edition; for the Complete edition the command is hidden instead.
        /// </summary>
        const string TEXT_BUYLICENSE = "Purchase Library Express...";
        const string TEXT_BUYUPGRADELICENSE = "Purchase a Library Express upgrade...";

        /// <summary>
        /// Format string whose {0} receives the shared folder path; StartUp shows it when the Media
        /// folder still does not exist after it tried to create it.
        /// </summary>
        const string ERROR_CREATEMEDIAFOLDER = "The shared folder '{0}' for the software does not contain a media folder to store documents.\r\n\r\nLibrary Express tried to create the folder but failed.";

        #endregion

        /// <summary>
        /// Shown while the constructor runs its checks, hidden before any startup dialog so the
        /// dialog is not covered, and disposed once the main form is built or startup fails.
        /// </summary>
        private SplashForm splashForm;

        /// <summary>
        /// Selects which content control ToggleView shows; callers set this field before they call
        /// ToggleView, which takes no argument.
        /// </summary>
        Views view;

        private Janus.Windows.UI.CommandBars.UICommand Characters;
        private Janus.Windows.UI.CommandBars.UICommand Fields;
        private System.Windows.Forms.ImageList toolbarImageList;
        private Janus.Windows.UI.CommandBars.UICommandBar toolbarCommandBar;
        private Janus.Windows.UI.CommandBars.UICommand Remove1;
        private Janus.Windows.UI.CommandBars.UICommand Remove;
        private Janus.Windows.UI.CommandBars.UICommand Filter1;
        private Janus.Windows.UI.CommandBars.UICommand Filter;
        private Janus.Windows.UI.CommandBars.UICommand Separator2;
        private Janus.Windows.UI.CommandBars.UICommand Search1;
        private Janus.Windows.UI.CommandBars.UICommand Search;
        private Janus.Windows.UI.CommandBars.UICommand Separator3;
        /// <summary>
        /// Item grid and side panes; most commands delegate to it, and its CollectionView supplies
        /// the media type, filter state and item count used throughout the form.
        /// </summary>
        private LE.CollectionItemList2Control collectionItemList2Control;
        private Janus.Windows.UI.CommandBars.UICommand Artists;
        private Janus.Windows.UI.CommandBars.UICommand Settings1;
        private Janus.Windows.UI.CommandBars.UICommand Settings;
        private Janus.Windows.UI.CommandBars.UICommand Feedback1;
        private Janus.Windows.UI.CommandBars.UICommand Separator5;
        private Janus.Windows.UI.CommandBars.UICommand Feedback;
        private Janus.Windows.UI.CommandBars.UICommand Manage1;
        private Janus.Windows.UI.CommandBars.UICommand Manage;
        private Janus.Windows.UI.CommandBars.UICommand Locks1;
        private Janus.Windows.UI.CommandBars.UICommand Locks;
        private Janus.Windows.UI.CommandBars.UICommand MyMembership1;
        private Janus.Windows.UI.CommandBars.UICommand MyMembership;
        private Janus.Windows.UI.CommandBars.UICommand Separator4;
        private Janus.Windows.UI.CommandBars.UICommand Edit2;
        private Janus.Windows.UI.CommandBars.UICommand Replace;
        private Janus.Windows.UI.CommandBars.UICommand View1;
        private Janus.Windows.UI.CommandBars.UICommand View;
        private Janus.Windows.UI.CommandBars.UICommand Tasks1;
        private Janus.Windows.UI.CommandBars.UICommand Preview1;
        private Janus.Windows.UI.CommandBars.UICommand Favorites1;
        private Janus.Windows.UI.CommandBars.UICommand Filter2;
        private Janus.Windows.UI.CommandBars.UICommand Search2;
        private Janus.Windows.UI.CommandBars.UICommand Tasks;
        private Janus.Windows.UI.CommandBars.UICommand Preview;
        private Janus.Windows.UI.CommandBars.UICommand Favorites;
        private Janus.Windows.UI.CommandBars.UICommand ToDo;
        private Janus.Windows.UI.CommandBars.UICommand ToDo1;
        private Janus.Windows.UI.CommandBars.UICommand CollectionsFilter1;
        private Janus.Windows.UI.CommandBars.UICommand CollectionsFilter;
        private Janus.Windows.UI.CommandBars.UICommand CreateNew1;
        private Janus.Windows.UI.CommandBars.UICommand CreateNew;
        private Janus.Windows.UI.CommandBars.UICommand New3;
        private Janus.Windows.UI.CommandBars.UICommand NewFromTemplate1;
        private Janus.Windows.UI.CommandBars.UICommand NewFromTemplate;
        private Janus.Windows.UI.CommandBars.UICommand CreateNew2;
        private Janus.Windows.UI.CommandBars.UICommand NewFromWeb1;
        private Janus.Windows.UI.CommandBars.UICommand NewFromWeb;
        private Janus.Windows.UI.CommandBars.UICommand Separator6;
        private Janus.Windows.UI.CommandBars.UICommand Import1;
        private Janus.Windows.UI.CommandBars.UICommand Separator7;
        private Janus.Windows.UI.CommandBars.UICommand ImportFromFile;
        private Janus.Windows.UI.CommandBars.UICommand Import;
        private Janus.Windows.UI.CommandBars.UICommand ImportFromFile1;
        private Janus.Windows.UI.CommandBars.UICommand ExportToFile;
        private Janus.Windows.UI.CommandBars.UICommand Export1;
        private Janus.Windows.UI.CommandBars.UICommand Separator8;
        private Janus.Windows.UI.CommandBars.UICommand Export;
        private Janus.Windows.UI.CommandBars.UICommand ExportToFile2;
        private Janus.Windows.UI.CommandBars.UICommand ImportFromBookCollection1;
        private Janus.Windows.UI.CommandBars.UICommand ImportFromBookCollection;
        private Janus.Windows.UI.CommandBars.UICommand Separator9;
        private Janus.Windows.UI.CommandBars.UICommand QuickSearch;
        private Janus.Windows.UI.CommandBars.UICommand QuickSearchButton;
        private Janus.Windows.UI.CommandBars.UICommand CheckOut1;
        private Janus.Windows.UI.CommandBars.UICommand CheckIn1;
        private Janus.Windows.UI.CommandBars.UICommand CheckOut;
        private Janus.Windows.UI.CommandBars.UICommand CheckIn;
        private System.Windows.Forms.ImageList statusbarImageList;
        private Janus.Windows.UI.CommandBars.UICommand Reports;
        private Janus.Windows.UI.CommandBars.UICommand PrintPreview;
        private Janus.Windows.UI.CommandBars.UICommand Print;
        private Janus.Windows.UI.CommandBars.UICommand PrintPreview1;
        private Janus.Windows.UI.CommandBars.UICommand Print1;
        private Janus.Windows.UI.CommandBars.UICommand Separator11;
        private Janus.Windows.UI.CommandBars.UICommand PrintLabels;
        private Janus.Windows.UI.CommandBars.UICommand Separator12;
        private Janus.Windows.UI.CommandBars.UICommand PrintLabels1;
        private Janus.Windows.UI.CommandBars.UICommand Artists1;
        private Janus.Windows.UI.CommandBars.UICommand Categories1;
        private Janus.Windows.UI.CommandBars.UICommand Characters1;
        private Janus.Windows.UI.CommandBars.UICommand Codes1;
        private Janus.Windows.UI.CommandBars.UICommand Collections1;
        private Janus.Windows.UI.CommandBars.UICommand Fields1;
        private Janus.Windows.UI.CommandBars.UICommand Users1;
        private Janus.Windows.UI.CommandBars.UICommand ManageLoans;
        private Janus.Windows.UI.CommandBars.UICommand Replace1;
        private Janus.Windows.UI.CommandBars.UICommand Separator13;
        private Janus.Windows.UI.CommandBars.UICommand ManageUsers1;
        private Janus.Windows.UI.CommandBars.UICommand ManageUsers;
        private Janus.Windows.UI.CommandBars.UICommand ManageLoans1;
        private Janus.Windows.UI.CommandBars.UICommand Separator10;
        private Janus.Windows.UI.CommandBars.UICommand Reports1;
        /// <summary>
        /// Summary page shown in Views.Summary; its task links come back through TaskEvent to
        /// ExecuteSummaryTask.
        /// </summary>
        private LE.CollectionSummaryControl collectionSummaryControl;
        private Janus.Windows.UI.CommandBars.UICommand Separator14;
        private Janus.Windows.UI.CommandBars.UICommand Summary1;
        private Janus.Windows.UI.CommandBars.UICommand Summary;
        private Janus.Windows.UI.CommandBars.UICommand RemoveAll1;
        private Janus.Windows.UI.CommandBars.UICommand Separator15;
        private Janus.Windows.UI.CommandBars.UICommand RemoveAll;
        private Janus.Windows.UI.CommandBars.UICommand Separator16;
        private Janus.Windows.UI.CommandBars.UICommand Backup1;
        private Janus.Windows.UI.CommandBars.UICommand Backup;
        private Janus.Windows.UI.CommandBars.UICommand File3;
        private Janus.Windows.UI.CommandBars.UICommand Separator17;
        private Janus.Windows.UI.CommandBars.UICommand Restore1;
        private Janus.Windows.UI.CommandBars.UICommand Restore;
        private Janus.Windows.UI.CommandBars.UICommand Separator18;
        private Janus.Windows.UI.CommandBars.UICommand HelpContents;
        private Janus.Windows.UI.CommandBars.UICommand HelpContents1;
        private Janus.Windows.UI.CommandBars.UICommand Separator19;
        private System.Windows.Forms.HelpProvider helpProvider;
        private Janus.Windows.UI.CommandBars.UICommand Welcome1;
        private Janus.Windows.UI.CommandBars.UICommand Welcome;
        private Janus.Windows.UI.CommandBars.UICommand CheckForUpdates1;
        private Janus.Windows.UI.CommandBars.UICommand Separator21;
        private Janus.Windows.UI.CommandBars.UICommand CheckForUpdates;
        private Janus.Windows.UI.CommandBars.UICommand Separator22;
        private Janus.Windows.UI.CommandBars.UICommand DatabaseQuery1;
        private Janus.Windows.UI.CommandBars.UICommand DatabaseQuery;
        private Janus.Windows.UI.CommandBars.UICommand Publishers1;
        private Janus.Windows.UI.CommandBars.UICommand Publishers;
        private Janus.Windows.UI.CommandBars.UICommand QuickAdd1;
        private Janus.Windows.UI.CommandBars.UICommand QuickAdd;
        /// <summary>
        /// Runs CheckForApplicationUpdate off the UI thread once startup is complete; its
        /// completion handler applies the result to the list control.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private Janus.Windows.UI.CommandBars.UICommand Forum1;
        private Janus.Windows.UI.CommandBars.UICommand Forum;
        private Janus.Windows.UI.CommandBars.UICommand Support1;
        private Janus.Windows.UI.CommandBars.UICommand Separator24;
        private Janus.Windows.UI.CommandBars.UICommand Support;
        private Janus.Windows.UI.CommandBars.UICommand Separator20;
        private Janus.Windows.UI.CommandBars.UICommand Summary2;
        private Janus.Windows.UI.CommandBars.UICommand Separator23;
        private Janus.Windows.UI.CommandBars.UICommand Buy1;
        private Janus.Windows.UI.CommandBars.UICommand Buy;
        private Janus.Windows.UI.CommandBars.UICommand Tutorials1;
        private Janus.Windows.UI.CommandBars.UICommand Separator25;
        private Janus.Windows.UI.CommandBars.UICommand Tutorials;
        private Janus.Windows.UI.CommandBars.UICommand Separator26;
        private Janus.Windows.UI.CommandBars.UICommand CollectionBrowser1;
        private Janus.Windows.UI.CommandBars.UICommand CollectionBrowser;
        private Janus.Windows.UI.CommandBars.UICommand welsatro;
        private Janus.Windows.UI.CommandBars.UICommand welsatro2;
        private Janus.Windows.UI.CommandBars.UICommand Separator28;
        private Janus.Windows.UI.CommandBars.UICommand welsatro1;
        private Janus.Windows.UI.CommandBars.UICommand Separator27;
        private Janus.Windows.UI.CommandBars.UICommand Refresh2;
        private Janus.Windows.UI.CommandBars.UICommandBar menuCommandBar;
        private Janus.Windows.UI.CommandBars.UICommand File;
        private Janus.Windows.UI.CommandBars.UICommand Separator1;
        private Janus.Windows.UI.CommandBars.UICommand Exit1;
        private Janus.Windows.UI.CommandBars.UICommand Help;
        private Janus.Windows.UI.CommandBars.UICommand About1;
        private Janus.Windows.UI.CommandBars.UICommand New;
        private Janus.Windows.UI.CommandBars.UICommand Exit;
        private Janus.Windows.UI.CommandBars.UICommand About;
        private Janus.Windows.UI.CommandBars.UICommand Edit;
        private Janus.Windows.UI.CommandBars.UICommand Collections;
        private Janus.Windows.UI.CommandBars.UICommand Tools;
        private Janus.Windows.UI.CommandBars.UICommand Categories;
        private Janus.Windows.UI.CommandBars.UICommand File2;
        private Janus.Windows.UI.CommandBars.UICommand Help2;
        private Janus.Windows.UI.CommandBars.UICommand Tools2;
        private Janus.Windows.UI.CommandBars.UICommand Updates;
        private Janus.Windows.UI.CommandBars.UICommand Updates1;
        private Janus.Windows.UI.CommandBars.UICommand Codes;
        private Janus.Windows.UI.CommandBars.UICommand Users;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UICommand File1;
        private Janus.Windows.UI.CommandBars.UICommand Help1;
        private Janus.Windows.UI.Dock.UIPanel collectiontTasksPanel;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer collectiontTasksPanelContainer;
        private System.Windows.Forms.Panel collectionTasksPanel;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Janus.Windows.ExplorerBar.ExplorerBar explorerBar1;
        /// <summary>
        /// Holds three panels addressed by index: 0 item count or busy image, 1 filter notice, 2
        /// program name and version.
        /// </summary>
        private Janus.Windows.UI.StatusBar.UIStatusBar statusBar;
        private Janus.Windows.UI.CommandBars.UICommand Edit1;
        private Janus.Windows.UI.CommandBars.UICommand Tools1;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer collectionViewsPanelContainer;
        private Janus.Windows.ExplorerBar.ExplorerBar collectionFooterexplorerBar;
        private Janus.Windows.EditControls.UIButton filterYZButton;
        private Janus.Windows.EditControls.UIButton filterWXButton;
        private Janus.Windows.EditControls.UIButton filterUVButton;
        private Janus.Windows.EditControls.UIButton filterSTButton;
        private Janus.Windows.EditControls.UIButton filterQRButton;
        private Janus.Windows.EditControls.UIButton filterOPButton;
        private Janus.Windows.EditControls.UIButton filterMNButton;
        private Janus.Windows.EditControls.UIButton filterKLButton;
        private Janus.Windows.EditControls.UIButton filterIJButton;
        private Janus.Windows.EditControls.UIButton filterGHButton;
        private Janus.Windows.EditControls.UIButton filterEFButton;
        private Janus.Windows.EditControls.UIButton filterCDButton;
        private Janus.Windows.EditControls.UIButton filterABButton;
        private Janus.Windows.EditControls.UIButton filterAllButton;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ImageList filterImageList;
        /// <summary>
        /// Kept hidden; Refresh only borrows its image for the filter panel of the status bar.
        /// </summary>
        private System.Windows.Forms.PictureBox filterPictureBox;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Windows API

        /// <summary>
        /// Declares the Win32 ShowWindowAsync function, which sets the show state of a window given
        /// its handle and a show command without waiting for that window to handle it.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int ShowWindowAsync(IntPtr hWnd, int swCommand);

        #endregion


        /// <summary>
        /// Performs the entire startup before the window exists. The order matters because login,
        /// the licence checks and InitializeComponent rely on the folders, the database connection
        /// and the settings that StartUp and the update form prepare. Every failure path calls
        /// Environment.Exit, so Application.Run in Main only receives a form that passed all
        /// checks.
        /// </summary>
        public mainForm()
        {
            // Called before any control is created, so controls made later, the splash form
            // included, pick up visual styles.
            Application.EnableVisualStyles();

            this.splashForm = new SplashForm();

            // The splash appears only outside a debugger, so it does not sit over the desktop
            // while stepping through startup.
            if (!Helper.IsDebugging())
            {
                // Opening screen logo
                splashForm.Show();
            }
            // No message loop runs until Application.Run, so DoEvents is needed here to let the
            // splash paint.
            Application.DoEvents();

            // Collects error text from StartUp and the connection tests; on failure its Text is
            // written to the log before the process ends.
            StringList errorList = new StringList();

            if (StartUp(ref errorList))
            {
                // StartUp hides the splash before any of its own dialogs, so it is shown again for
                // the remaining checks.
                if (splashForm != null && !Helper.IsDebugging())
                {
                    splashForm.Show();
                }
                Application.DoEvents();

                // In the designer the else branch returns at once, so InitializeComponent, the
                // login and the licence checks never run there.
                if (!Helper.IsDesigning())
                {
                    // Optimize the application, if needed
                    using (DatabaseUpdateForm form = new DatabaseUpdateForm())
                    {
                        // Two independent checks: first whether this program is older than the
                        // database, with an offer to download an update; then whether database
                        // updates are pending.
                        if (form.IsSoftwareVersionOutOfDate())
                        {
                            // Library Express has not been updated to reflect a later version of the database so show an alert to present the new version of the application
                            if (UI.ShowQueryDialog("You are using a version of the software which does not match the version of the Library Express database.\r\n\r\nDo you want to download the most recent update for the software(recommended)?") == DialogResult.Yes)
                            {
                                // Hidden so the update dialog is not covered by the splash.
                                if (splashForm != null)
                                {
                                    splashForm.Hide();
                                }
                                using (AppUpdateForm x = new AppUpdateForm())
                                {
                                    x.ShowDialog();
                                }
                            }
                        }

                        // Optimize the application, if needed
                        if (form.ShouldRunUpdates())
                        {
                            // Any result other than OK from the database update dialog ends the
                            // process, so the program never goes on with updates declined or
                            // failed.
                            if (form.ShowDialog() != DialogResult.OK)
                            {
                                Environment.Exit(0);
                            }
                            else
                            {
                                if (form.ShouldRestart)
                                {
                                    // Application.Restart launches a new instance with the same
                                    // arguments; Environment.Exit then ends this one at once so
                                    // the two instances do not both carry on.
                                    Application.Restart();
                                    Environment.Exit(0);
                                }
                                else
                                {
                                    Application.DoEvents();
                                }
                            }
                        }
                    } // form

                    // New installation or uninintialized
                    if (!Setting.Global.IsDbInitialized())
                    {
                        // Marks a first run; CheckForApplicationUpdate then skips its seven-day
                        // interval and passes the flag on to the update check.
                        isInit = true;

                        using (WelcomeForm form = new WelcomeForm())
                        {
                            if (splashForm != null)
                            {
                                splashForm.Hide();
                            }

                            form.ShowDialog();
                        }
                        // Read later by ShowWelcome on the first Activated event, so the second
                        // welcome form appears once the main window is active.
                        showWelcome = true;
                    }
                    else
                    {
                        showWelcome = false;
                    }

                    // Trialware reminder
                    if (Setting.Global.IsDbInitialized())
                    {
                        // The trial reminder is skipped on a first run, when a welcome has just
                        // been shown, and appears on every other start while the licence code maps
                        // to Trialware.
                        if (!showWelcome && License.GetEditionForCode(Setting.Global.LicenseCode) == DORBENIX.License.Edition.Trial)
                        {
                            splashForm.Hide();
                            using (ReminderForm form = new ReminderForm())
                            {
                                form.ShowDialog();
                            }
                        }
                    }
                    Log.AddMessage("");
                }
                else
                {
                    // Designer path: the constructor stops before it touches any login or licence
                    // state.
                    return;
                }

                // Authenticate - if required
                if (Security.UseAuthentication && !Security.AllowSimpleLogin())
                {
                    // Lets pending messages run before the login dialog opens.
                    Application.DoEvents();

                    // Show user login form; it is disposed when done, as it owns the message of a
                    // refused log-on.
                    using (UserLogOnForm form = new UserLogOnForm())
                    // Cancelling the login ends the process. On success the entered name is stored
                    // in the user settings and the returned user becomes the security context that
                    // every role check below and in the handlers reads.
                    if (form.ShowDialog() == DialogResult.Cancel)
                    {
                        Environment.Exit(0);
                    }
                    else
                    {
                        Setting.User.UserName = form.UserName;
                        Security.Initialize(form.User);
                    }
                }
                else
                {
                    // Use a default login if no authentication is being used
                    User user = User.GetDefaultUser();
                    // With authentication off or simple login allowed, the default user drives the
                    // role checks; when GetDefaultUser returns null, Security.Initialize is not
                    // called.
                    if (user != null)
                    {
                        Security.Initialize(user);
                    }
                }

                // Check if a machine name can be retrieved
                if (!License.CanGetMachineName())
                {
                    // The registration calls below depend on the machine name, so startup cannot
                    // go on without one.
                    UI.ShowErrorDialog("Application cannot start, unable to retrieve machine name.");
                    Environment.Exit(0);
                }

                // Check if machine is already registered
                if (!License.IsRegistered())
                {
                    // Check if maximum number of machines has been exceeded
                    if (!License.IsMaximumNoOfMachinesExceeded())
                    {
                        // Add this machine to the count of registered machines
                        License.AddRegistration();
                    }
                    else
                    {
                        // Prompt the user to unblock a registered machine
                        splashForm.Hide();
                        // Reached only when this machine is unregistered and the licence's machine
                        // limit is already reached, so the user can free a slot. The limit is
                        // checked again afterwards, and the process exits if it is still reached.
                        using (RegistrationListForm form = new RegistrationListForm())
                        {
                            form.ShowDialog();
                        }

                        // Still maximum no of machines - exit application
                        if (!License.IsMaximumNoOfMachinesExceeded())
                        {
                            // Add this machine to the count of registered machines
                            License.AddRegistration();
                        }
                        else
                        {
                            Environment.Exit(0);
                        }
                    }
                }

                // Show main form
                try
                {
                    // The busy indicator covers building the form; the finally block clears it
                    // even if InitializeComponent or Initialize throws.
                    UI.ShowBusy(true);

                    // Initialize the componanants of the main form
                    InitializeComponent();

                    // Initialize the main form controls
                    Initialize();

                    // The Buy command follows the edition: hidden for Complete, purchase wording
                    // for Trialware, upgrade wording for any other edition.
                    string licenseCode = Helper.GetLicenseCode();
                    DORBENIX.License.Edition licenseEdition = License.GetEditionForCode(licenseCode);

                    // Hide the control for a license purchase
                    if (licenseEdition == DORBENIX.License.Edition.Community)
                    {
                        // Upgrade not available
                        this.Buy.Visible = InheritableBoolean.False;
                    }
                    else
                    {
                        if (licenseEdition == DORBENIX.License.Edition.Trial)
                        {
                            this.Buy.Text = TEXT_BUYLICENSE;
                        }
                        else
                        {
                            this.Buy.Text = TEXT_BUYUPGRADELICENSE;
                        }
                    }
                    // Started only after the controls exist, because the completion handler writes
                    // to collectionItemList2Control.
                    backgroundWorker.RunWorkerAsync();
                }
                finally
                {
                    UI.ShowBusy(false);
                }

                // Disposed on the success path; the field is not cleared, so later code must not
                // show this splash again.
                if (splashForm != null)
                {
                    // Close the splashscreen
                    splashForm.Hide();
                    splashForm.Dispose();
                }
            }
            else
            {
                // StartUp returned false: its collected errors go to the log, and the process ends
                // without ever showing a main window.
                Log.AddMessage("StartUp():\r\n\r\n" + errorList.Text);
                if (splashForm != null)
                {
                    // Close the splashscreen
                    splashForm.Dispose();
                }
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Prepares the folders and verifies the database connection before any form is built.
        /// Returns false when the Media folder cannot be created or the user declines to correct
        /// the connection, and true when everything is ready. Some paths never return, because
        /// confirming new connection details or restarting the database service restarts or exits
        /// the process.
        /// </summary>
        private bool StartUp(ref StringList errorList)
        {
            // Create folders, if need be
            bool doesPersonalSettingsFolderExist = Helper.DoesPersonalSettingsFolderExist();
            // Personal and common settings folders are created when absent; the result of creating
            // them is not checked here.
            if (!doesPersonalSettingsFolderExist)
            {
                Helper.CreatePersonalSettingsFolder();
            }

            bool doesCommonSettingsFolderExist = Helper.DoesCommonSettingsFolderExist();
            if (!doesCommonSettingsFolderExist)
            {
                Helper.CreateCommonSettingsFolder();
            }

            // Setup Settings folder path
            bool doesdoesSharedSettingsFolderExist = Helper.DoesFolderExist(Setting.User.PathOfSharedFolder);
            // The shared folder holds the documents and settings used from every machine. When the
            // saved path does not exist, an empty path (a first run) silently takes the common
            // settings folder, and any other path asks the user how to resolve it.
            if (!doesdoesSharedSettingsFolderExist)
            {
                splashForm.Hide();

                if (Setting.User.PathOfSharedFolder == string.Empty)
                {
                    Setting.User.PathOfSharedFolder = Helper.GetCommonSettingsFolder();
                }
                else
                {
                    using (SharedFolderForm form = new SharedFolderForm())
                    {
                        form.ShowDialog();

                        // Choosing the personal folder still maps to the common settings folder,
                        // the same as the empty-path case; otherwise the custom path is used and
                        // gets the shared folder structure when it does not already have one.
                        if (form.UsePersonalFolder)
                        {
                            Setting.User.PathOfSharedFolder = Helper.GetCommonSettingsFolder();
                        }
                        else
                        {
                            // Get the custom folder path
                            Setting.User.PathOfSharedFolder = form.CustomPath;

                            // Check if folder is a valid Shared folder
                            if (!Helper.IsValidSharedSettingsFolder(Setting.User.PathOfSharedFolder))
                            {
                                // Create the empty shared folder structure
                                Helper.CreateSharedSettingsFolder(Setting.User.PathOfSharedFolder);
                            }
                        }

                        // Saved at once so the chosen path is kept even if a later startup step
                        // exits the process.
                        Setting.Save();
                    }
                }
            }

            // Create folders within Shared folder
            string sharedMediaFolderPath = Helper.GetMediaFolder();
            // Makes sure a Media subfolder exists. It is created at the shared path plus \Media,
            // and that same path is then checked again, so a failed creation, such as on a
            // read-only share, stops startup with ERROR_CREATEMEDIAFOLDER naming the shared
            // folder.
            bool doesMediaFolderExist = Helper.DoesFolderExist(sharedMediaFolderPath);
            if (!doesMediaFolderExist)
            {
                Helper.CreateFolder(Setting.User.PathOfSharedFolder + "\\Media");
            }
            bool doesSharedMediaFolderExist = Helper.DoesFolderExist(Setting.User.PathOfSharedFolder + "\\Media");
            if (!doesSharedMediaFolderExist)
            {
                UI.ShowErrorDialog(string.Format(ERROR_CREATEMEDIAFOLDER, Setting.User.PathOfSharedFolder));
                return false;
            }

            // Check for command line switch to go straight to database settings
            if (System.Environment.GetCommandLineArgs().Length > 1)
            {
                // args[0] is the program path, so a first user argument of /Config in any letter
                // case, for example /config, opens the connection dialog before the usual checks.
                // A confirmed dialog restarts the process; on cancel its false result is ignored
                // and startup continues.
                string[] args = System.Environment.GetCommandLineArgs();
                if (args[1].ToUpper() == "/Config".ToUpper())
                {
                    ShowDatabaseConnectionDetails(ref errorList);
                }
            }

            // Check for existing connection config file or if connection details cannot be loaded
            if (!DatabaseConfig.DoesConnectionFileExist())
            {
                // Show details of database server(s)
                if (!ShowDatabaseConnectionDetails(ref errorList))
                {
                    // No connection file exists and the connection dialog was cancelled, so
                    // startup fails.
                    return false;
                }
            }
            else
            {
                // An existing connection file is tested; on failure the code tries to bring up the
                // default database service before it tests again.
                DatabaseConfig config = new DatabaseConfig();
                config.Open();
                try
                {
                    if (!config.TestDbConnection(ref errorList))
                    {
                        string errorMessage = string.Empty;

                        // Installed
                        if (config.IsDefaultServiceInstalled(ref errorMessage))
                        {
                            // Started
                            if (!config.IsDefaultServiceRunning(ref errorMessage))
                            {
                                // A restart is tried only when the service is installed but
                                // stopped. If it then reports running, the user is asked to start
                                // again and the process exits, so the second connection test is
                                // reached only when the service was missing, already running, or
                                // could not be started.
                                config.RestartService(ref errorMessage);
                                if (config.IsDefaultServiceRunning(ref errorMessage))
                                {
                                    MessageBox.Show("The database service has been re-started. Please now run Library Express again.");
                                    Environment.Exit(0);
                                    return true;
                                }
                            }
                        }

                        // try again
                        if (!config.TestDbConnection(ref errorList))
                        {
                            // Prompt to update connection details or exit application
                            if (UI.ShowQueryDialog(string.Format("There was the following error when trying to connect to the application database:\r\n\r\n{0}\r\n\r\nWould you like to view the database connection details?", errorList.Text)) == DialogResult.Yes)
                            {
                                // After a second failure the user may open the connection dialog,
                                // whose result becomes StartUp's result; declining returns false
                                // and ends startup. errorList.Text here holds whatever the
                                // connection tests added to it.
                                return ShowDatabaseConnectionDetails(ref errorList);
                            }
                            return false;
                        }
                    }
                }
                finally
                {
                    // Disposed in finally so the config object is released on every path out of
                    // the try, including the early returns.
                    config.Dispose();
                }
            }
            // Reached when no connection file needed to be created and the test passed on the
            // first or second try.
            return true;
        }

        /// <summary>
        /// Hides the splash, then shows the connection dialog. Cancel returns false. Any other
        /// result restarts the application, so the new connection settings are read from the start,
        /// and Environment.Exit ends this process, so no caller ever sees the true return.
        /// </summary>
        private bool ShowDatabaseConnectionDetails(ref StringList errorList)
        {
            if (splashForm != null)
            {
                splashForm.Hide();
            }

            using (DatabaseConnectionForm form = new DatabaseConnectionForm(ref errorList))
            {
                // Cancel - no better option
                if (form.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
                else
                {
                    // Restart application as settings files needed to updated by the database connection
                    Application.Restart();
                    Environment.Exit(0);

                    return true;
                }
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }

            // Removes every handler that Initialize attached, using new delegate instances;
            // removal still works because delegates compare equal when their target and method
            // match. UI.OnAppBusy is a static event, so leaving Busy attached would keep this form
            // reachable after disposal. All of this is skipped when the list control or its view
            // was never created, as in the designer.
            if (collectionItemList2Control != null)
            {
                if (collectionItemList2Control.CollectionView != null)
                {
                    collectionItemList2Control.CollectionView.OnCollectionFilterChangedEvent -= new CollectionView2.OnCollectionFilterChangedDelegate(Refresh);
                    collectionItemList2Control.CollectionView.OnCustomFilterChangedEvent -= new CollectionView2.OnCustomFilterChangedDelegate(Refresh);
                    collectionItemList2Control.CollectionView.OnFieldsChangedEvent -= new CollectionView2.OnFieldsChangedDelegate(Refresh);
                    collectionItemList2Control.CollectionView.OnRefreshedEvent -= new CollectionView2.OnRefreshedDelegate(Refresh);
                    collectionItemList2Control.CollectionView.OnClearFilterEvent -= new CollectionView2.OnClearFilterDelegate(ClearFilters);
                    collectionItemList2Control.OnChangeView -= new CollectionItemList2Control.OnChangeViewDelegate(ChangeView);
                    UI.OnAppBusy -= new UI.OnAppBusyDelegate(Busy);
                }
            }
            // Runs before base.Dispose, so the controls still exist when their bindings are
            // cleared.
            UI.ClearDataBindings(this);

			base.Dispose( disposing );
		}

        #region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            Janus.Windows.UI.StatusBar.UIStatusBarPanel Status = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            Janus.Windows.UI.StatusBar.UIStatusBarPanel Filter = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            Janus.Windows.UI.StatusBar.UIStatusBarPanel UIStatusBarPanel1 = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.menuCommandBar = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.File2 = new Janus.Windows.UI.CommandBars.UICommand("File");
            this.Edit2 = new Janus.Windows.UI.CommandBars.UICommand("Edit");
            this.Manage1 = new Janus.Windows.UI.CommandBars.UICommand("Manage");
            this.View1 = new Janus.Windows.UI.CommandBars.UICommand("View");
            this.Tools2 = new Janus.Windows.UI.CommandBars.UICommand("Tools");
            this.Help2 = new Janus.Windows.UI.CommandBars.UICommand("Help");
            this.toolbarCommandBar = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.CreateNew1 = new Janus.Windows.UI.CommandBars.UICommand("CreateNew");
            this.Separator6 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Remove1 = new Janus.Windows.UI.CommandBars.UICommand("Remove");
            this.Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Search1 = new Janus.Windows.UI.CommandBars.UICommand("Search");
            this.Separator9 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Filter1 = new Janus.Windows.UI.CommandBars.UICommand(STATUSBAR_FILTERPANEL);
            this.Separator3 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.CheckOut1 = new Janus.Windows.UI.CommandBars.UICommand("CheckOut");
            this.CheckIn1 = new Janus.Windows.UI.CommandBars.UICommand("CheckIn");
            this.Separator20 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.welsatro2 = new Janus.Windows.UI.CommandBars.UICommand("welsatro");
            this.Separator28 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Summary2 = new Janus.Windows.UI.CommandBars.UICommand("Summary");
            this.toolbarImageList = new System.Windows.Forms.ImageList(this.components);
            this.File = new Janus.Windows.UI.CommandBars.UICommand("File");
            this.CreateNew2 = new Janus.Windows.UI.CommandBars.UICommand("CreateNew");
            this.Separator4 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Import1 = new Janus.Windows.UI.CommandBars.UICommand("Import");
            this.Separator7 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Export1 = new Janus.Windows.UI.CommandBars.UICommand("Export");
            this.Separator8 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.MyMembership1 = new Janus.Windows.UI.CommandBars.UICommand("MyMembership");
            this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.PrintPreview1 = new Janus.Windows.UI.CommandBars.UICommand("PrintPreview");
            this.Print1 = new Janus.Windows.UI.CommandBars.UICommand("Print");
            this.Separator12 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.PrintLabels1 = new Janus.Windows.UI.CommandBars.UICommand("PrintLabels");
            this.Separator11 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Exit1 = new Janus.Windows.UI.CommandBars.UICommand("Exit");
            this.Help = new Janus.Windows.UI.CommandBars.UICommand("Help");
            this.HelpContents1 = new Janus.Windows.UI.CommandBars.UICommand("HelpContents");
            this.Separator19 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Tutorials1 = new Janus.Windows.UI.CommandBars.UICommand("Tutorials");
            this.Separator25 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Welcome1 = new Janus.Windows.UI.CommandBars.UICommand("Welcome");
            this.Separator23 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Buy1 = new Janus.Windows.UI.CommandBars.UICommand("Buy");
            this.Separator5 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Support1 = new Janus.Windows.UI.CommandBars.UICommand("Support");
            this.Forum1 = new Janus.Windows.UI.CommandBars.UICommand("Forum");
            this.Feedback1 = new Janus.Windows.UI.CommandBars.UICommand("Feedback");
            this.Separator21 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.CheckForUpdates1 = new Janus.Windows.UI.CommandBars.UICommand("CheckForUpdates");
            this.Separator24 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.About1 = new Janus.Windows.UI.CommandBars.UICommand("About");
            this.New = new Janus.Windows.UI.CommandBars.UICommand("New");
            this.Exit = new Janus.Windows.UI.CommandBars.UICommand("Exit");
            this.About = new Janus.Windows.UI.CommandBars.UICommand("About");
            this.Edit = new Janus.Windows.UI.CommandBars.UICommand("Edit");
            this.Artists1 = new Janus.Windows.UI.CommandBars.UICommand("Artists");
            this.Categories1 = new Janus.Windows.UI.CommandBars.UICommand("Categories");
            this.Characters1 = new Janus.Windows.UI.CommandBars.UICommand("Characters");
            this.Codes1 = new Janus.Windows.UI.CommandBars.UICommand("Codes");
            this.Collections1 = new Janus.Windows.UI.CommandBars.UICommand("Collections");
            this.Fields1 = new Janus.Windows.UI.CommandBars.UICommand("Fields");
            this.Publishers1 = new Janus.Windows.UI.CommandBars.UICommand("Publishers");
            this.Users1 = new Janus.Windows.UI.CommandBars.UICommand("Users");
            this.Separator10 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Reports1 = new Janus.Windows.UI.CommandBars.UICommand("Reports");
            this.Collections = new Janus.Windows.UI.CommandBars.UICommand("Collections");
            this.Tools = new Janus.Windows.UI.CommandBars.UICommand("Tools");
            this.Settings1 = new Janus.Windows.UI.CommandBars.UICommand("Settings");
            this.Separator16 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Backup1 = new Janus.Windows.UI.CommandBars.UICommand("Backup");
            this.Separator18 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Locks1 = new Janus.Windows.UI.CommandBars.UICommand("Locks");
            this.Separator17 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Restore1 = new Janus.Windows.UI.CommandBars.UICommand("Restore");
            this.Separator22 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.DatabaseQuery1 = new Janus.Windows.UI.CommandBars.UICommand("DatabaseQuery");
            this.Separator26 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.CollectionBrowser1 = new Janus.Windows.UI.CommandBars.UICommand("CollectionBrowser");
            this.Categories = new Janus.Windows.UI.CommandBars.UICommand("Categories");
            this.Updates = new Janus.Windows.UI.CommandBars.UICommand("Updates");
            this.Codes = new Janus.Windows.UI.CommandBars.UICommand("Codes");
            this.Users = new Janus.Windows.UI.CommandBars.UICommand("Users");
            this.Characters = new Janus.Windows.UI.CommandBars.UICommand("Characters");
            this.Fields = new Janus.Windows.UI.CommandBars.UICommand("Fields");
            this.Remove = new Janus.Windows.UI.CommandBars.UICommand("Remove");
            this.Filter = new Janus.Windows.UI.CommandBars.UICommand(STATUSBAR_FILTERPANEL);
            this.Search = new Janus.Windows.UI.CommandBars.UICommand("Search");
            this.Refresh2 = new Janus.Windows.UI.CommandBars.UICommand("Refresh");
            this.Artists = new Janus.Windows.UI.CommandBars.UICommand("Artists");
            this.Settings = new Janus.Windows.UI.CommandBars.UICommand("Settings");
            this.Feedback = new Janus.Windows.UI.CommandBars.UICommand("Feedback");
            this.Manage = new Janus.Windows.UI.CommandBars.UICommand("Manage");
            this.Replace1 = new Janus.Windows.UI.CommandBars.UICommand("Replace");
            this.Separator13 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.RemoveAll1 = new Janus.Windows.UI.CommandBars.UICommand("RemoveAll");
            this.Separator15 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.ManageLoans1 = new Janus.Windows.UI.CommandBars.UICommand("ManageLoans");
            this.ManageUsers1 = new Janus.Windows.UI.CommandBars.UICommand("ManageUsers");
            this.Locks = new Janus.Windows.UI.CommandBars.UICommand("Locks");
            this.MyMembership = new Janus.Windows.UI.CommandBars.UICommand("MyMembership");
            this.Replace = new Janus.Windows.UI.CommandBars.UICommand("Replace");
            this.View = new Janus.Windows.UI.CommandBars.UICommand("View");
            this.Tasks1 = new Janus.Windows.UI.CommandBars.UICommand("Tasks");
            this.CollectionsFilter1 = new Janus.Windows.UI.CommandBars.UICommand("CollectionsFilter");
            this.Favorites1 = new Janus.Windows.UI.CommandBars.UICommand("Favorites");
            this.Filter2 = new Janus.Windows.UI.CommandBars.UICommand(STATUSBAR_FILTERPANEL);
            this.Preview1 = new Janus.Windows.UI.CommandBars.UICommand("Preview");
            this.Search2 = new Janus.Windows.UI.CommandBars.UICommand("Search");
            this.ToDo1 = new Janus.Windows.UI.CommandBars.UICommand("ToDo");
            this.QuickAdd1 = new Janus.Windows.UI.CommandBars.UICommand("QuickAdd");
            this.Separator14 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Summary1 = new Janus.Windows.UI.CommandBars.UICommand("Summary");
            this.Tasks = new Janus.Windows.UI.CommandBars.UICommand("Tasks");
            this.Preview = new Janus.Windows.UI.CommandBars.UICommand("Preview");
            this.Favorites = new Janus.Windows.UI.CommandBars.UICommand("Favorites");
            this.ToDo = new Janus.Windows.UI.CommandBars.UICommand("ToDo");
            this.CollectionsFilter = new Janus.Windows.UI.CommandBars.UICommand("CollectionsFilter");
            this.CreateNew = new Janus.Windows.UI.CommandBars.UICommand("CreateNew");
            this.New3 = new Janus.Windows.UI.CommandBars.UICommand("New");
            this.NewFromTemplate1 = new Janus.Windows.UI.CommandBars.UICommand("NewFromTemplate");
            this.NewFromWeb1 = new Janus.Windows.UI.CommandBars.UICommand("NewFromWeb");
            this.NewFromTemplate = new Janus.Windows.UI.CommandBars.UICommand("NewFromTemplate");
            this.NewFromWeb = new Janus.Windows.UI.CommandBars.UICommand("NewFromWeb");
            this.ImportFromFile = new Janus.Windows.UI.CommandBars.UICommand("ImportFromFile");
            this.Import = new Janus.Windows.UI.CommandBars.UICommand("Import");
            this.ImportFromFile1 = new Janus.Windows.UI.CommandBars.UICommand("ImportFromFile");
            this.ImportFromBookCollection1 = new Janus.Windows.UI.CommandBars.UICommand("ImportFromBookCollection");
            this.ExportToFile = new Janus.Windows.UI.CommandBars.UICommand("ExportToFile");
            this.Export = new Janus.Windows.UI.CommandBars.UICommand("Export");
            this.ExportToFile2 = new Janus.Windows.UI.CommandBars.UICommand("ExportToFile");
            this.ImportFromBookCollection = new Janus.Windows.UI.CommandBars.UICommand("ImportFromBookCollection");
            this.QuickSearch = new Janus.Windows.UI.CommandBars.UICommand("QuickSearch");
            this.QuickSearchButton = new Janus.Windows.UI.CommandBars.UICommand("QuickSearchButton");
            this.CheckOut = new Janus.Windows.UI.CommandBars.UICommand("CheckOut");
            this.CheckIn = new Janus.Windows.UI.CommandBars.UICommand("CheckIn");
            this.Reports = new Janus.Windows.UI.CommandBars.UICommand("Reports");
            this.PrintPreview = new Janus.Windows.UI.CommandBars.UICommand("PrintPreview");
            this.Print = new Janus.Windows.UI.CommandBars.UICommand("Print");
            this.PrintLabels = new Janus.Windows.UI.CommandBars.UICommand("PrintLabels");
            this.ManageLoans = new Janus.Windows.UI.CommandBars.UICommand("ManageLoans");
            this.ManageUsers = new Janus.Windows.UI.CommandBars.UICommand("ManageUsers");
            this.Summary = new Janus.Windows.UI.CommandBars.UICommand("Summary");
            this.RemoveAll = new Janus.Windows.UI.CommandBars.UICommand("RemoveAll");
            this.Backup = new Janus.Windows.UI.CommandBars.UICommand("Backup");
            this.Restore = new Janus.Windows.UI.CommandBars.UICommand("Restore");
            this.HelpContents = new Janus.Windows.UI.CommandBars.UICommand("HelpContents");
            this.Welcome = new Janus.Windows.UI.CommandBars.UICommand("Welcome");
            this.CheckForUpdates = new Janus.Windows.UI.CommandBars.UICommand("CheckForUpdates");
            this.DatabaseQuery = new Janus.Windows.UI.CommandBars.UICommand("DatabaseQuery");
            this.Publishers = new Janus.Windows.UI.CommandBars.UICommand("Publishers");
            this.QuickAdd = new Janus.Windows.UI.CommandBars.UICommand("QuickAdd");
            this.Forum = new Janus.Windows.UI.CommandBars.UICommand("Forum");
            this.Support = new Janus.Windows.UI.CommandBars.UICommand("Support");
            this.Buy = new Janus.Windows.UI.CommandBars.UICommand("Buy");
            this.Tutorials = new Janus.Windows.UI.CommandBars.UICommand("Tutorials");
            this.CollectionBrowser = new Janus.Windows.UI.CommandBars.UICommand("CollectionBrowser");
            this.welsatro = new Janus.Windows.UI.CommandBars.UICommand("welsatro");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.explorerBar1 = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.collectiontTasksPanel = new Janus.Windows.UI.Dock.UIPanel();
            this.collectiontTasksPanelContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.collectionTasksPanel = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.statusBar = new Janus.Windows.UI.StatusBar.UIStatusBar();
            this.statusbarImageList = new System.Windows.Forms.ImageList(this.components);
            this.collectionViewsPanelContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.collectionFooterexplorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.filterYZButton = new Janus.Windows.EditControls.UIButton();
            this.filterWXButton = new Janus.Windows.EditControls.UIButton();
            this.filterUVButton = new Janus.Windows.EditControls.UIButton();
            this.filterSTButton = new Janus.Windows.EditControls.UIButton();
            this.filterQRButton = new Janus.Windows.EditControls.UIButton();
            this.filterOPButton = new Janus.Windows.EditControls.UIButton();
            this.filterMNButton = new Janus.Windows.EditControls.UIButton();
            this.filterKLButton = new Janus.Windows.EditControls.UIButton();
            this.filterIJButton = new Janus.Windows.EditControls.UIButton();
            this.filterGHButton = new Janus.Windows.EditControls.UIButton();
            this.filterEFButton = new Janus.Windows.EditControls.UIButton();
            this.filterCDButton = new Janus.Windows.EditControls.UIButton();
            this.filterABButton = new Janus.Windows.EditControls.UIButton();
            this.filterAllButton = new Janus.Windows.EditControls.UIButton();
            this.filterImageList = new System.Windows.Forms.ImageList(this.components);
            this.filterPictureBox = new System.Windows.Forms.PictureBox();
            this.File1 = new Janus.Windows.UI.CommandBars.UICommand("File");
            this.Edit1 = new Janus.Windows.UI.CommandBars.UICommand("Edit");
            this.Tools1 = new Janus.Windows.UI.CommandBars.UICommand("Tools");
            this.Help1 = new Janus.Windows.UI.CommandBars.UICommand("Help");
            this.Updates1 = new Janus.Windows.UI.CommandBars.UICommand("Updates");
            this.collectionItemList2Control = new LE.CollectionItemList2Control();
            this.collectionSummaryControl = new LE.CollectionSummaryControl();
            this.File3 = new Janus.Windows.UI.CommandBars.UICommand("File");
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.welsatro1 = new Janus.Windows.UI.CommandBars.UICommand("welsatro");
            this.Separator27 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuCommandBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarCommandBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.TopRebar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).BeginInit();
            this.explorerBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectiontTasksPanel)).BeginInit();
            this.collectiontTasksPanel.SuspendLayout();
            this.collectiontTasksPanelContainer.SuspendLayout();
            this.collectionTasksPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.collectionViewsPanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collectionFooterexplorerBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
            this.uiCommandManager.AlwaysShowFullMenus = true;
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.menuCommandBar,
            this.toolbarCommandBar});
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.File,
            this.Help,
            this.New,
            this.Exit,
            this.About,
            this.Edit,
            this.Collections,
            this.Tools,
            this.Categories,
            this.Updates,
            this.Codes,
            this.Users,
            this.Characters,
            this.Fields,
            this.Remove,
            this.Filter,
            this.Search,
            this.Refresh2,
            this.Artists,
            this.Settings,
            this.Feedback,
            this.Manage,
            this.Locks,
            this.MyMembership,
            this.Replace,
            this.View,
            this.Tasks,
            this.Preview,
            this.Favorites,
            this.ToDo,
            this.CollectionsFilter,
            this.CreateNew,
            this.NewFromTemplate,
            this.NewFromWeb,
            this.ImportFromFile,
            this.Import,
            this.ExportToFile,
            this.Export,
            this.ImportFromBookCollection,
            this.QuickSearch,
            this.QuickSearchButton,
            this.CheckOut,
            this.CheckIn,
            this.Reports,
            this.PrintPreview,
            this.Print,
            this.PrintLabels,
            this.ManageLoans,
            this.ManageUsers,
            this.Summary,
            this.RemoveAll,
            this.Backup,
            this.Restore,
            this.HelpContents,
            this.Welcome,
            this.CheckForUpdates,
            this.DatabaseQuery,
            this.Publishers,
            this.QuickAdd,
            this.Forum,
            this.Support,
            this.Buy,
            this.Tutorials,
            this.CollectionBrowser,
            this.welsatro});
            this.uiCommandManager.ContainerControl = this;
            this.uiCommandManager.Id = new System.Guid("6b79b324-4673-4460-beac-b489a2320421");
            this.uiCommandManager.ImageList = this.toolbarImageList;
            this.uiCommandManager.LargeImageList = this.toolbarImageList;
            this.uiCommandManager.LeftRebar = this.LeftRebar1;
            this.uiCommandManager.RightRebar = this.RightRebar1;
            this.uiCommandManager.ShowAddRemoveButton = Janus.Windows.UI.InheritableBoolean.True;
            this.uiCommandManager.ShowCustomizeButton = Janus.Windows.UI.InheritableBoolean.False;
            this.uiCommandManager.TopRebar = this.TopRebar1;
            this.uiCommandManager.UseThemes = false;
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 398);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(624, 0);
            // 
            // menuCommandBar
            // 
            this.menuCommandBar.CommandBarType = Janus.Windows.UI.CommandBars.CommandBarType.MenuBar;
            this.menuCommandBar.CommandManager = this.uiCommandManager;
            this.menuCommandBar.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.File2,
            this.Edit2,
            this.Manage1,
            this.View1,
            this.Tools2,
            this.Help2});
            this.menuCommandBar.FloatingLocation = new System.Drawing.Point(257, 166);
            this.menuCommandBar.FloatingSize = new System.Drawing.Size(262, 22);
            this.menuCommandBar.Key = "Menu";
            this.menuCommandBar.Location = new System.Drawing.Point(0, 0);
            this.menuCommandBar.Name = "menuCommandBar";
            this.menuCommandBar.RowIndex = 0;
            this.menuCommandBar.Size = new System.Drawing.Size(792, 26);
            this.menuCommandBar.Text = "Menu";
            // 
            // File2
            // 
            this.File2.Key = "File";
            this.File2.Name = "File2";
            // 
            // Edit2
            // 
            this.Edit2.Key = "Edit";
            this.Edit2.Name = "Edit2";
            // 
            // Manage1
            // 
            this.Manage1.Key = "Manage";
            this.Manage1.Name = "Manage1";
            // 
            // View1
            // 
            this.View1.Key = "View";
            this.View1.Name = "View1";
            // 
            // Tools2
            // 
            this.Tools2.Key = "Tools";
            this.Tools2.Name = "Tools2";
            // 
            // Help2
            // 
            this.Help2.Key = "Help";
            this.Help2.Name = "Help2";
            // 
            // toolbarCommandBar
            // 
            this.toolbarCommandBar.CommandManager = this.uiCommandManager;
            this.toolbarCommandBar.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.CreateNew1,
            this.Separator6,
            this.Remove1,
            this.Separator2,
            this.Search1,
            this.Separator9,
            this.Filter1,
            this.Separator3,
            this.CheckOut1,
            this.CheckIn1,
            this.Separator20,
            this.welsatro2,
            this.Separator28,
            this.Summary2});
            this.toolbarCommandBar.FullRow = true;
            this.toolbarCommandBar.ImageList = this.toolbarImageList;
            this.toolbarCommandBar.Key = "Toolbar";
            this.toolbarCommandBar.Location = new System.Drawing.Point(0, 26);
            this.toolbarCommandBar.Name = "toolbarCommandBar";
            this.toolbarCommandBar.RowIndex = 1;
            this.toolbarCommandBar.Size = new System.Drawing.Size(792, 28);
            this.toolbarCommandBar.Text = "Toolbar";
            // 
            // CreateNew1
            // 
            this.CreateNew1.ImageIndex = 0;
            this.CreateNew1.Key = "CreateNew";
            this.CreateNew1.Name = "CreateNew1";
            this.CreateNew1.Text = "Create &New";
            // 
            // Separator6
            // 
            this.Separator6.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator6.Key = "Separator";
            this.Separator6.Name = "Separator6";
            // 
            // Remove1
            // 
            this.Remove1.ImageIndex = 1;
            this.Remove1.Key = "Remove";
            this.Remove1.Name = "Remove1";
            // 
            // Separator2
            // 
            this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator2.Key = "Separator";
            this.Separator2.Name = "Separator2";
            // 
            // Search1
            // 
            this.Search1.ImageIndex = 3;
            this.Search1.Key = "Search";
            this.Search1.Name = "Search1";
            this.Search1.Text = "Search";
            // 
            // Separator9
            // 
            this.Separator9.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator9.Key = "Separator";
            this.Separator9.Name = "Separator9";
            // 
            // Filter1
            // 
            this.Filter1.ImageIndex = 2;
            this.Filter1.Key = "Filter";
            this.Filter1.Name = "Filter1";
            this.Filter1.Text = "Filter";
            // 
            // Separator3
            // 
            this.Separator3.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator3.Key = "Separator";
            this.Separator3.Name = "Separator3";
            this.Separator3.Size = new System.Drawing.Size(15, 0);
            // 
            // CheckOut1
            // 
            this.CheckOut1.ImageIndex = 6;
            this.CheckOut1.Key = "CheckOut";
            this.CheckOut1.Name = "CheckOut1";
            // 
            // CheckIn1
            // 
            this.CheckIn1.ImageIndex = 7;
            this.CheckIn1.Key = "CheckIn";
            this.CheckIn1.Name = "CheckIn1";
            // 
            // Separator20
            // 
            this.Separator20.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator20.Key = "Separator";
            this.Separator20.Name = "Separator20";
            // 
            // welsatro2
            // 
            this.welsatro2.ImageIndex = 9;
            this.welsatro2.Key = "welsatro";
            this.welsatro2.Name = "welsatro2";
            this.welsatro2.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.welsatro1_Click);
            // 
            // Separator28
            // 
            this.Separator28.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator28.Key = "Separator";
            this.Separator28.Name = "Separator28";
            // 
            // Summary2
            // 
            this.Summary2.ImageIndex = 8;
            this.Summary2.Key = "Summary";
            this.Summary2.Name = "Summary2";
            // 
            // toolbarImageList
            // 
            this.toolbarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolbarImageList.ImageStream")));
            this.toolbarImageList.TransparentColor = System.Drawing.Color.Fuchsia;
            this.toolbarImageList.Images.SetKeyName(0, "Blank Document 16 n m.bmp");
            this.toolbarImageList.Images.SetKeyName(1, "Red Delete 16 n m.bmp");
            this.toolbarImageList.Images.SetKeyName(2, "Filter 16 h m.bmp");
            this.toolbarImageList.Images.SetKeyName(3, "Search 16 n g.gif");
            this.toolbarImageList.Images.SetKeyName(4, "Refresh 16 n g.gif");
            this.toolbarImageList.Images.SetKeyName(5, "Lightning 2 16 n g.gif");
            this.toolbarImageList.Images.SetKeyName(6, "Check-Out(16).gif");
            this.toolbarImageList.Images.SetKeyName(7, "Check-In(16).gif");
            this.toolbarImageList.Images.SetKeyName(8, "Preview.png");
            this.toolbarImageList.Images.SetKeyName(9, "Logo24.jpg");
            // 
            // File
            // 
            this.File.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.CreateNew2,
            this.Separator4,
            this.Import1,
            this.Separator7,
            this.Export1,
            this.Separator8,
            this.MyMembership1,
            this.Separator1,
            this.PrintPreview1,
            this.Print1,
            this.Separator12,
            this.PrintLabels1,
            this.Separator11,
            this.Exit1});
            this.File.Key = "File";
            this.File.Name = "File";
            this.File.Text = "&File";
            // 
            // CreateNew2
            // 
            this.CreateNew2.Key = "CreateNew";
            this.CreateNew2.Name = "CreateNew2";
            this.CreateNew2.Text = "Create New";
            this.CreateNew2.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.CreateNew_Click);
            // 
            // Separator4
            // 
            this.Separator4.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator4.Key = "Separator";
            this.Separator4.Name = "Separator4";
            // 
            // Import1
            // 
            this.Import1.Key = "Import";
            this.Import1.Name = "Import1";
            // 
            // Separator7
            // 
            this.Separator7.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator7.Key = "Separator";
            this.Separator7.Name = "Separator7";
            // 
            // Export1
            // 
            this.Export1.Key = "Export";
            this.Export1.Name = "Export1";
            // 
            // Separator8
            // 
            this.Separator8.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator8.Key = "Separator";
            this.Separator8.Name = "Separator8";
            // 
            // MyMembership1
            // 
            this.MyMembership1.Key = "MyMembership";
            this.MyMembership1.Name = "MyMembership1";
            // 
            // Separator1
            // 
            this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator1.Key = "Separator";
            this.Separator1.Name = "Separator1";
            // 
            // PrintPreview1
            // 
            this.PrintPreview1.Key = "PrintPreview";
            this.PrintPreview1.Name = "PrintPreview1";
            // 
            // Print1
            // 
            this.Print1.Key = "Print";
            this.Print1.Name = "Print1";
            // 
            // Separator12
            // 
            this.Separator12.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator12.Key = "Separator";
            this.Separator12.Name = "Separator12";
            // 
            // PrintLabels1
            // 
            this.PrintLabels1.Key = "PrintLabels";
            this.PrintLabels1.Name = "PrintLabels1";
            // 
            // Separator11
            // 
            this.Separator11.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator11.Key = "Separator";
            this.Separator11.Name = "Separator11";
            // 
            // Exit1
            // 
            this.Exit1.Key = "Exit";
            this.Exit1.Name = "Exit1";
            // 
            // Help
            // 
            this.Help.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.HelpContents1,
            this.Separator19,
            this.Tutorials1,
            this.Separator25,
            this.Welcome1,
            this.Separator23,
            this.Buy1,
            this.Separator5,
            this.Support1,
            this.Forum1,
            this.Feedback1,
            this.Separator21,
            this.CheckForUpdates1,
            this.Separator24,
            this.welsatro1,
            this.Separator27,
            this.About1});
            this.Help.Key = "Help";
            this.Help.Name = "Help";
            this.Help.Text = "&Help";
            // 
            // HelpContents1
            // 
            this.HelpContents1.Key = "HelpContents";
            this.HelpContents1.Name = "HelpContents1";
            // 
            // Separator19
            // 
            this.Separator19.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator19.Key = "Separator";
            this.Separator19.Name = "Separator19";
            // 
            // Tutorials1
            // 
            this.Tutorials1.Key = "Tutorials";
            this.Tutorials1.Name = "Tutorials1";
            this.Tutorials1.Text = "Video Tutorials";
            // 
            // Separator25
            // 
            this.Separator25.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator25.Key = "Separator";
            this.Separator25.Name = "Separator25";
            // 
            // Welcome1
            // 
            this.Welcome1.Key = "Welcome";
            this.Welcome1.Name = "Welcome1";
            // 
            // Separator23
            // 
            this.Separator23.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator23.Key = "Separator";
            this.Separator23.Name = "Separator23";
            // 
            // Buy1
            // 
            this.Buy1.Key = "Buy";
            this.Buy1.Name = "Buy1";
            // 
            // Separator5
            // 
            this.Separator5.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator5.Key = "Separator";
            this.Separator5.Name = "Separator5";
            // 
            // Support1
            // 
            this.Support1.Key = "Support";
            this.Support1.Name = "Support1";
            // 
            // Forum1
            // 
            this.Forum1.Key = "Forum";
            this.Forum1.Name = "Forum1";
            this.Forum1.Text = "Visit the community forum";
            // 
            // Feedback1
            // 
            this.Feedback1.Key = "Feedback";
            this.Feedback1.Name = "Feedback1";
            // 
            // Separator21
            // 
            this.Separator21.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator21.Key = "Separator";
            this.Separator21.Name = "Separator21";
            // 
            // CheckForUpdates1
            // 
            this.CheckForUpdates1.Key = "CheckForUpdates";
            this.CheckForUpdates1.Name = "CheckForUpdates1";
            // 
            // Separator24
            // 
            this.Separator24.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator24.Key = "Separator";
            this.Separator24.Name = "Separator24";
            // 
            // About1
            // 
            this.About1.Key = "About";
            this.About1.Name = "About1";
            // 
            // New
            // 
            this.New.Key = "New";
            this.New.Name = "New";
            this.New.Text = "New";
            this.New.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.New_Click);
            // 
            // Exit
            // 
            this.Exit.Key = "Exit";
            this.Exit.Name = "Exit";
            this.Exit.Text = "Exit";
            this.Exit.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Exit_Click);
            // 
            // About
            // 
            this.About.Key = "About";
            this.About.Name = "About";
            this.About.Text = "About";
            this.About.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.About_Click);
            // 
            // Edit
            // 
            this.Edit.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.Artists1,
            this.Categories1,
            this.Characters1,
            this.Codes1,
            this.Collections1,
            this.Fields1,
            this.Publishers1,
            this.Users1,
            this.Separator10,
            this.Reports1});
            this.Edit.Key = "Edit";
            this.Edit.Name = "Edit";
            this.Edit.Text = "&Edit";
            // 
            // Artists1
            // 
            this.Artists1.Key = "Artists";
            this.Artists1.Name = "Artists1";
            // 
            // Categories1
            // 
            this.Categories1.Key = "Categories";
            this.Categories1.Name = "Categories1";
            // 
            // Characters1
            // 
            this.Characters1.Key = "Characters";
            this.Characters1.Name = "Characters1";
            // 
            // Codes1
            // 
            this.Codes1.Key = "Codes";
            this.Codes1.Name = "Codes1";
            // 
            // Collections1
            // 
            this.Collections1.Key = "Collections";
            this.Collections1.Name = "Collections1";
            // 
            // Fields1
            // 
            this.Fields1.Key = "Fields";
            this.Fields1.Name = "Fields1";
            // 
            // Publishers1
            // 
            this.Publishers1.Key = "Publishers";
            this.Publishers1.Name = "Publishers1";
            // 
            // Users1
            // 
            this.Users1.Key = "Users";
            this.Users1.Name = "Users1";
            // 
            // Separator10
            // 
            this.Separator10.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator10.Key = "Separator";
            this.Separator10.Name = "Separator10";
            // 
            // Reports1
            // 
            this.Reports1.Key = "Reports";
            this.Reports1.Name = "Reports1";
            // 
            // Collections
            // 
            this.Collections.Key = "Collections";
            this.Collections.Name = "Collections";
            this.Collections.Text = "Collections";
            this.Collections.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Collections_Click);
            // 
            // Tools
            // 
            this.Tools.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.Settings1,
            this.Separator16,
            this.Backup1,
            this.Separator18,
            this.Locks1,
            this.Separator17,
            this.Restore1,
            this.Separator22,
            this.DatabaseQuery1,
            this.Separator26,
            this.CollectionBrowser1});
            this.Tools.Key = "Tools";
            this.Tools.Name = "Tools";
            this.Tools.Text = "&Tools";
            // 
            // Settings1
            // 
            this.Settings1.Key = "Settings";
            this.Settings1.Name = "Settings1";
            // 
            // Separator16
            // 
            this.Separator16.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator16.Key = "Separator";
            this.Separator16.Name = "Separator16";
            // 
            // Backup1
            // 
            this.Backup1.Key = "Backup";
            this.Backup1.Name = "Backup1";
            // 
            // Separator18
            // 
            this.Separator18.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator18.Key = "Separator";
            this.Separator18.Name = "Separator18";
            // 
            // Locks1
            // 
            this.Locks1.Key = "Locks";
            this.Locks1.Name = "Locks1";
            // 
            // Separator17
            // 
            this.Separator17.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator17.Key = "Separator";
            this.Separator17.Name = "Separator17";
            // 
            // Restore1
            // 
            this.Restore1.Key = "Restore";
            this.Restore1.Name = "Restore1";
            // 
            // Separator22
            // 
            this.Separator22.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator22.Key = "Separator";
            this.Separator22.Name = "Separator22";
            // 
            // DatabaseQuery1
            // 
            this.DatabaseQuery1.Key = "DatabaseQuery";
            this.DatabaseQuery1.Name = "DatabaseQuery1";
            // 
            // Separator26
            // 
            this.Separator26.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator26.Key = "Separator";
            this.Separator26.Name = "Separator26";
            // 
            // CollectionBrowser1
            // 
            this.CollectionBrowser1.Key = "CollectionBrowser";
            this.CollectionBrowser1.Name = "CollectionBrowser1";
            // 
            // Categories
            // 
            this.Categories.Key = "Categories";
            this.Categories.Name = "Categories";
            this.Categories.Text = "Categories";
            this.Categories.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Categories_Click);
            // 
            // Updates
            // 
            this.Updates.Key = "Updates";
            this.Updates.Name = "Updates";
            this.Updates.Text = "Check for Updates...";
            this.Updates.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.CheckForUpdates_Click);
            // 
            // Codes
            // 
            this.Codes.Key = "Codes";
            this.Codes.Name = "Codes";
            this.Codes.Text = "Codes";
            this.Codes.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Codes_Click);
            // 
            // Users
            // 
            this.Users.Key = "Users";
            this.Users.Name = "Users";
            this.Users.Text = "Users";
            this.Users.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Users_Click);
            // 
            // Characters
            // 
            this.Characters.Key = "Characters";
            this.Characters.Name = "Characters";
            this.Characters.Text = "Characters";
            this.Characters.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Characters_Click);
            // 
            // Fields
            // 
            this.Fields.Key = "Fields";
            this.Fields.Name = "Fields";
            this.Fields.Text = "Fields";
            this.Fields.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Fields_Click);
            // 
            // Remove
            // 
            this.Remove.Key = "Remove";
            this.Remove.Name = "Remove";
            this.Remove.Text = "Remove";
            this.Remove.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Remove_Click);
            // 
            // Filter
            // 
            this.Filter.Key = "Filter";
            this.Filter.Name = "Filter";
            this.Filter.Text = "Filter";
            this.Filter.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Filter_Click);
            // 
            // Search
            // 
            this.Search.Key = "Search";
            this.Search.Name = "Search";
            this.Search.Text = "Search";
            this.Search.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Search_Click_1);
            // 
            // Refresh2
            // 
            this.Refresh2.Key = "Refresh";
            this.Refresh2.Name = "Refresh2";
            this.Refresh2.Text = "Refresh";
            this.Refresh2.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Refresh1_Click);
            // 
            // Artists
            // 
            this.Artists.Key = "Artists";
            this.Artists.Name = "Artists";
            this.Artists.Text = "Artists";
            this.Artists.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Artists_Click);
            // 
            // Settings
            // 
            this.Settings.Key = "Settings";
            this.Settings.Name = "Settings";
            this.Settings.Text = "Settings";
            this.Settings.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Settings_Click);
            // 
            // Feedback
            // 
            this.Feedback.Key = "Feedback";
            this.Feedback.Name = "Feedback";
            this.Feedback.Text = "Give us your feedback";
            this.Feedback.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Feedback_Click);
            // 
            // Manage
            // 
            this.Manage.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.Replace1,
            this.Separator13,
            this.RemoveAll1,
            this.Separator15,
            this.ManageLoans1,
            this.ManageUsers1});
            this.Manage.Key = "Manage";
            this.Manage.Name = "Manage";
            this.Manage.Text = "&Manage";
            // 
            // Replace1
            // 
            this.Replace1.Key = "Replace";
            this.Replace1.Name = "Replace1";
            // 
            // Separator13
            // 
            this.Separator13.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator13.Key = "Separator";
            this.Separator13.Name = "Separator13";
            // 
            // RemoveAll1
            // 
            this.RemoveAll1.Key = "RemoveAll";
            this.RemoveAll1.Name = "RemoveAll1";
            // 
            // Separator15
            // 
            this.Separator15.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator15.Key = "Separator";
            this.Separator15.Name = "Separator15";
            // 
            // ManageLoans1
            // 
            this.ManageLoans1.Key = "ManageLoans";
            this.ManageLoans1.Name = "ManageLoans1";
            // 
            // ManageUsers1
            // 
            this.ManageUsers1.Key = "ManageUsers";
            this.ManageUsers1.Name = "ManageUsers1";
            // 
            // Locks
            // 
            this.Locks.Key = "Locks";
            this.Locks.Name = "Locks";
            this.Locks.Text = "Locks";
            this.Locks.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Locks_Click);
            // 
            // MyMembership
            // 
            this.MyMembership.Key = "MyMembership";
            this.MyMembership.Name = "MyMembership";
            this.MyMembership.Text = TEXT_MYMEMBERSHIP;
            this.MyMembership.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.MyMembership_Click);
            // 
            // Replace
            // 
            this.Replace.Key = "Replace";
            this.Replace.Name = "Replace";
            this.Replace.Text = "Replace";
            this.Replace.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Replace_Click);
            // 
            // View
            // 
            this.View.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.Tasks1,
            this.CollectionsFilter1,
            this.Favorites1,
            this.Filter2,
            this.Preview1,
            this.Search2,
            this.ToDo1,
            this.QuickAdd1,
            this.Separator14,
            this.Summary1});
            this.View.Key = "View";
            this.View.Name = "View";
            this.View.Text = "&View";
            // 
            // Tasks1
            // 
            this.Tasks1.Key = "Tasks";
            this.Tasks1.Name = "Tasks1";
            // 
            // CollectionsFilter1
            // 
            this.CollectionsFilter1.Key = "CollectionsFilter";
            this.CollectionsFilter1.Name = "CollectionsFilter1";
            // 
            // Favorites1
            // 
            this.Favorites1.Key = "Favorites";
            this.Favorites1.Name = "Favorites1";
            // 
            // Filter2
            // 
            this.Filter2.Key = "Filter";
            this.Filter2.Name = "Filter2";
            // 
            // Preview1
            // 
            this.Preview1.Key = "Preview";
            this.Preview1.Name = "Preview1";
            // 
            // Search2
            // 
            this.Search2.Key = "Search";
            this.Search2.Name = "Search2";
            // 
            // ToDo1
            // 
            this.ToDo1.Key = "ToDo";
            this.ToDo1.Name = "ToDo1";
            // 
            // QuickAdd1
            // 
            this.QuickAdd1.Key = "QuickAdd";
            this.QuickAdd1.Name = "QuickAdd1";
            // 
            // Separator14
            // 
            this.Separator14.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator14.Key = "Separator";
            this.Separator14.Name = "Separator14";
            // 
            // Summary1
            // 
            this.Summary1.Key = "Summary";
            this.Summary1.Name = "Summary1";
            // 
            // Tasks
            // 
            this.Tasks.Key = "Tasks";
            this.Tasks.Name = "Tasks";
            this.Tasks.Text = "Tasks";
            this.Tasks.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Tasks_Click);
            // 
            // Preview
            // 
            this.Preview.Key = "Preview";
            this.Preview.Name = "Preview";
            this.Preview.Text = "Preview";
            this.Preview.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Preview_Click);
            // 
            // Favorites
            // 
            this.Favorites.Key = "Favorites";
            this.Favorites.Name = "Favorites";
            this.Favorites.Text = "Favorites";
            this.Favorites.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Favorites_Click);
            // 
            // ToDo
            // 
            this.ToDo.Key = "ToDo";
            this.ToDo.Name = "ToDo";
            this.ToDo.Text = "To-Do";
            this.ToDo.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.ToDo_Click);
            // 
            // CollectionsFilter
            // 
            this.CollectionsFilter.Key = "CollectionsFilter";
            this.CollectionsFilter.Name = "CollectionsFilter";
            this.CollectionsFilter.Text = "Collections";
            this.CollectionsFilter.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.CollectionsFilter_Click);
            // 
            // CreateNew
            // 
            this.CreateNew.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.New3,
            this.NewFromTemplate1,
            this.NewFromWeb1});
            this.CreateNew.CommandType = Janus.Windows.UI.CommandBars.CommandType.Popup;
            this.CreateNew.Key = "CreateNew";
            this.CreateNew.Name = "CreateNew";
            this.CreateNew.Text = "&New";
            this.CreateNew.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.CreateNew_Click);
            // 
            // New3
            // 
            this.New3.Key = "New";
            this.New3.Name = "New3";
            // 
            // NewFromTemplate1
            // 
            this.NewFromTemplate1.Key = "NewFromTemplate";
            this.NewFromTemplate1.Name = "NewFromTemplate1";
            // 
            // NewFromWeb1
            // 
            this.NewFromWeb1.Key = "NewFromWeb";
            this.NewFromWeb1.Name = "NewFromWeb1";
            // 
            // NewFromTemplate
            // 
            this.NewFromTemplate.Key = "NewFromTemplate";
            this.NewFromTemplate.Name = "NewFromTemplate";
            this.NewFromTemplate.Text = "From a template";
            this.NewFromTemplate.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.NewFromTemplate_Click);
            // 
            // NewFromWeb
            // 
            this.NewFromWeb.Key = "NewFromWeb";
            this.NewFromWeb.Name = "NewFromWeb";
            this.NewFromWeb.Text = "From the web";
            this.NewFromWeb.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.NewFromWeb_Click);
            // 
            // ImportFromFile
            // 
            this.ImportFromFile.Key = "ImportFromFile";
            this.ImportFromFile.Name = "ImportFromFile";
            this.ImportFromFile.Text = "From a file";
            this.ImportFromFile.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.ImportFromFile_Click);
            // 
            // Import
            // 
            this.Import.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.ImportFromFile1,
            this.ImportFromBookCollection1});
            this.Import.Key = "Import";
            this.Import.Name = "Import";
            this.Import.Text = "Import";
            // 
            // ImportFromFile1
            // 
            this.ImportFromFile1.Key = "ImportFromFile";
            this.ImportFromFile1.Name = "ImportFromFile1";
            // 
            // ImportFromBookCollection1
            // 
            this.ImportFromBookCollection1.Key = "ImportFromBookCollection";
            this.ImportFromBookCollection1.Name = "ImportFromBookCollection1";
            this.ImportFromBookCollection1.Text = "From Book Collection";
            // 
            // ExportToFile
            // 
            this.ExportToFile.Key = "ExportToFile";
            this.ExportToFile.Name = "ExportToFile";
            this.ExportToFile.Text = "To File";
            this.ExportToFile.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.ExportToFile_Click);
            // 
            // Export
            // 
            this.Export.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.ExportToFile2});
            this.Export.Key = "Export";
            this.Export.Name = "Export";
            this.Export.Text = "Export";
            // 
            // ExportToFile2
            // 
            this.ExportToFile2.Key = "ExportToFile";
            this.ExportToFile2.Name = "ExportToFile2";
            // 
            // ImportFromBookCollection
            // 
            this.ImportFromBookCollection.Key = "ImportFromBookCollection";
            this.ImportFromBookCollection.Name = "ImportFromBookCollection";
            this.ImportFromBookCollection.Text = "Import from Book Collection";
            this.ImportFromBookCollection.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.ImportFromBookCollection_Click);
            // 
            // QuickSearch
            // 
            this.QuickSearch.CommandType = Janus.Windows.UI.CommandBars.CommandType.TextBox;
            this.QuickSearch.ControlWidth = 200;
            this.QuickSearch.IsEditableControl = Janus.Windows.UI.InheritableBoolean.True;
            this.QuickSearch.Key = "QuickSearch";
            this.QuickSearch.Name = "QuickSearch";
            this.QuickSearch.Text = "QuickSearch";
            // 
            // QuickSearchButton
            // 
            this.QuickSearchButton.Key = "QuickSearchButton";
            this.QuickSearchButton.Name = "QuickSearchButton";
            this.QuickSearchButton.Text = "QuickSearchButton";
            // 
            // CheckOut
            // 
            this.CheckOut.Key = "CheckOut";
            this.CheckOut.Name = "CheckOut";
            this.CheckOut.Text = "Check Out";
            this.CheckOut.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.CheckOut_Click);
            // 
            // CheckIn
            // 
            this.CheckIn.Key = "CheckIn";
            this.CheckIn.Name = "CheckIn";
            this.CheckIn.Text = "Check In";
            this.CheckIn.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.CheckIn_Click);
            // 
            // Reports
            // 
            this.Reports.Key = "Reports";
            this.Reports.Name = "Reports";
            this.Reports.Text = "Reports";
            this.Reports.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Reports_Click);
            // 
            // PrintPreview
            // 
            this.PrintPreview.Key = "PrintPreview";
            this.PrintPreview.Name = "PrintPreview";
            this.PrintPreview.Text = "Print Preview";
            this.PrintPreview.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.PrintPreview_Click);
            // 
            // Print
            // 
            this.Print.Key = "Print";
            this.Print.Name = "Print";
            this.Print.Text = "Print...";
            this.Print.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Print_Click);
            // 
            // PrintLabels
            // 
            this.PrintLabels.Key = "PrintLabels";
            this.PrintLabels.Name = "PrintLabels";
            this.PrintLabels.Text = "Print Labels";
            this.PrintLabels.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.PrintLabels_Click);
            // 
            // ManageLoans
            // 
            this.ManageLoans.Key = "ManageLoans";
            this.ManageLoans.Name = "ManageLoans";
            this.ManageLoans.Text = "Loans Management";
            this.ManageLoans.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Loans_Click);
            // 
            // ManageUsers
            // 
            this.ManageUsers.Key = "ManageUsers";
            this.ManageUsers.Name = "ManageUsers";
            this.ManageUsers.Text = "User Account Management";
            this.ManageUsers.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.ManageUsers_Click);
            // 
            // Summary
            // 
            this.Summary.Key = "Summary";
            this.Summary.Name = "Summary";
            this.Summary.Text = "Summary";
            this.Summary.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Summary_Click);
            // 
            // RemoveAll
            // 
            this.RemoveAll.Key = "RemoveAll";
            this.RemoveAll.Name = "RemoveAll";
            this.RemoveAll.Text = "Remove All";
            this.RemoveAll.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.RemoveAll_Click);
            // 
            // Backup
            // 
            this.Backup.Key = "Backup";
            this.Backup.Name = "Backup";
            this.Backup.Text = "Backup";
            this.Backup.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Backup_Click);
            // 
            // Restore
            // 
            this.Restore.Key = "Restore";
            this.Restore.Name = "Restore";
            this.Restore.Text = "Restore";
            this.Restore.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Restore_Click);
            // 
            // HelpContents
            // 
            this.HelpContents.Key = "HelpContents";
            this.HelpContents.Name = "HelpContents";
            this.HelpContents.Text = "Help Contents";
            this.HelpContents.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.HelpContents_Click);
            // 
            // Welcome
            // 
            this.Welcome.Key = "Welcome";
            this.Welcome.Name = "Welcome";
            this.Welcome.Text = "Welcome";
            this.Welcome.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Welcome_Click);
            // 
            // CheckForUpdates
            // 
            this.CheckForUpdates.Key = "CheckForUpdates";
            this.CheckForUpdates.Name = "CheckForUpdates";
            this.CheckForUpdates.Text = "Check for Updates";
            this.CheckForUpdates.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.CheckForUpdates_Click);
            // 
            // DatabaseQuery
            // 
            this.DatabaseQuery.Key = "DatabaseQuery";
            this.DatabaseQuery.Name = "DatabaseQuery";
            this.DatabaseQuery.Text = "Database Query";
            this.DatabaseQuery.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.DatabaseQuery_Click);
            // 
            // Publishers
            // 
            this.Publishers.Key = "Publishers";
            this.Publishers.Name = "Publishers";
            this.Publishers.Text = "Publishers";
            this.Publishers.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Publishers_Click);
            // 
            // QuickAdd
            // 
            this.QuickAdd.Key = "QuickAdd";
            this.QuickAdd.Name = "QuickAdd";
            this.QuickAdd.Text = "Quick Add";
            this.QuickAdd.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.QuickAdd_Click);
            // 
            // Forum
            // 
            this.Forum.Key = "Forum";
            this.Forum.Name = "Forum";
            this.Forum.Text = "Forum";
            this.Forum.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Forum_Click);
            // 
            // Support
            // 
            this.Support.Key = "Support";
            this.Support.Name = "Support";
            this.Support.Text = "Ask a question...";
            this.Support.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Support_Click);
            // 
            // Buy
            // 
            this.Buy.Key = "Buy";
            this.Buy.Name = "Buy";
            this.Buy.Text = "Buy";
            this.Buy.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Buy_Click);
            // 
            // Tutorials
            // 
            this.Tutorials.Key = "Tutorials";
            this.Tutorials.Name = "Tutorials";
            this.Tutorials.Text = "Tutorials";
            this.Tutorials.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Tutorials_Click);
            // 
            // CollectionBrowser
            // 
            this.CollectionBrowser.Key = "CollectionBrowser";
            this.CollectionBrowser.Name = "CollectionBrowser";
            this.CollectionBrowser.Text = "Collection Browser";
            this.CollectionBrowser.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.CollectionBrowser_Click);
            // 
            // welsatro
            // 
            this.welsatro.Key = "welsatro";
            this.welsatro.Name = "welsatro";
            this.welsatro.Text = "Welsatro";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 398);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(624, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 398);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.toolbarCommandBar,
            this.menuCommandBar});
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Controls.Add(this.toolbarCommandBar);
            this.TopRebar1.Controls.Add(this.menuCommandBar);
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(792, 54);
            // 
            // explorerBar1
            // 
            this.explorerBar1.BackgroundFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(251)))), ((int)(((byte)(248)))));
            this.explorerBar1.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(223)))));
            this.explorerBar1.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsLiveGradient;
            this.explorerBar1.BackgroundFormatStyle.BlendGradient = 0F;
            this.explorerBar1.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.None;
            this.explorerBar1.Controls.Add(this.pictureBox1);
            this.explorerBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.explorerBar1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.explorerBar1.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this.explorerBar1.Location = new System.Drawing.Point(0, 0);
            this.explorerBar1.Name = "explorerBar1";
            this.explorerBar1.Size = new System.Drawing.Size(137, 478);
            this.explorerBar1.TabIndex = 0;
            this.explorerBar1.Text = "explorerBar";
            this.explorerBar1.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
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
            // collectiontTasksPanel
            // 
            this.collectiontTasksPanel.CaptionFormatStyle.FontBold = Janus.Windows.UI.TriState.True;
            this.collectiontTasksPanel.CaptionHeight = 25;
            this.collectiontTasksPanel.InnerContainer = this.collectiontTasksPanelContainer;
            this.collectiontTasksPanel.Location = new System.Drawing.Point(4, 0);
            this.collectiontTasksPanel.MaximumSize = new System.Drawing.Size(211, -1);
            this.collectiontTasksPanel.Name = "collectiontTasksPanel";
            this.collectiontTasksPanel.Size = new System.Drawing.Size(207, 478);
            this.collectiontTasksPanel.TabIndex = 4;
            this.collectiontTasksPanel.Text = "Collection";
            // 
            // collectiontTasksPanelContainer
            // 
            this.collectiontTasksPanelContainer.Controls.Add(this.collectionTasksPanel);
            this.collectiontTasksPanelContainer.Location = new System.Drawing.Point(0, 0);
            this.collectiontTasksPanelContainer.Name = "collectiontTasksPanelContainer";
            this.collectiontTasksPanelContainer.Size = new System.Drawing.Size(207, 478);
            this.collectiontTasksPanelContainer.TabIndex = 0;
            // 
            // collectionTasksPanel
            // 
            this.collectionTasksPanel.BackColor = System.Drawing.SystemColors.Window;
            this.collectionTasksPanel.Controls.Add(this.pictureBox2);
            this.collectionTasksPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.collectionTasksPanel.Location = new System.Drawing.Point(0, 0);
            this.collectionTasksPanel.Name = "collectionTasksPanel";
            this.collectionTasksPanel.Size = new System.Drawing.Size(207, 478);
            this.collectionTasksPanel.TabIndex = 1;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(-16, 414);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(477, 65);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // statusBar
            // 
            this.statusBar.ImageList = this.statusbarImageList;
            this.statusBar.Location = new System.Drawing.Point(0, 544);
            this.statusBar.Name = "statusBar";
            Status.BorderColor = System.Drawing.Color.Empty;
            Status.Key = "Status";
            Status.ProgressBarValue = 0;
            Status.Width = 400;
            Filter.BorderColor = System.Drawing.Color.Empty;
            Filter.Key = "Filter";
            Filter.ProgressBarValue = 0;
            Filter.Text = "This list is filtered.";
            Filter.Width = 220;
            UIStatusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            UIStatusBarPanel1.BorderColor = System.Drawing.Color.Empty;
            UIStatusBarPanel1.Key = "";
            UIStatusBarPanel1.ProgressBarValue = 0;
            UIStatusBarPanel1.Width = 147;
            this.statusBar.Panels.AddRange(new Janus.Windows.UI.StatusBar.UIStatusBarPanel[] {
            Status,
            Filter,
            UIStatusBarPanel1});
            this.statusBar.PanelsBorderColor = System.Drawing.SystemColors.ControlDark;
            this.statusBar.Size = new System.Drawing.Size(792, 22);
            this.statusBar.TabIndex = 16;
            this.statusBar.UseThemes = false;
            this.statusBar.Visible = false;
            this.statusBar.PanelClick += new Janus.Windows.UI.StatusBar.StatusBarEventHandler(this.statusBar_PanelClick);
            // 
            // statusbarImageList
            // 
            this.statusbarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("statusbarImageList.ImageStream")));
            this.statusbarImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.statusbarImageList.Images.SetKeyName(0, "Hourglass.png");
            // 
            // collectionViewsPanelContainer
            // 
            this.collectionViewsPanelContainer.Controls.Add(this.collectionFooterexplorerBar);
            this.collectionViewsPanelContainer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collectionViewsPanelContainer.Location = new System.Drawing.Point(1, 1);
            this.collectionViewsPanelContainer.Name = "collectionViewsPanelContainer";
            this.collectionViewsPanelContainer.Size = new System.Drawing.Size(619, 476);
            this.collectionViewsPanelContainer.TabIndex = 0;
            // 
            // collectionFooterexplorerBar
            // 
            this.collectionFooterexplorerBar.Alpha = 25;
            this.collectionFooterexplorerBar.BackColorAlphaMode = Janus.Windows.ExplorerBar.AlphaMode.Client;
            this.collectionFooterexplorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(248)))), ((int)(((byte)(243)))));
            this.collectionFooterexplorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(223)))));
            this.collectionFooterexplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsLiveGradient;
            this.collectionFooterexplorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.Rounded;
            this.collectionFooterexplorerBar.DefaultBlend = 1F;
            this.collectionFooterexplorerBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.collectionFooterexplorerBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collectionFooterexplorerBar.Location = new System.Drawing.Point(0, 444);
            this.collectionFooterexplorerBar.Name = "collectionFooterexplorerBar";
            this.collectionFooterexplorerBar.Size = new System.Drawing.Size(619, 32);
            this.collectionFooterexplorerBar.TabIndex = 9;
            this.collectionFooterexplorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            this.collectionFooterexplorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2003;
            // 
            // filterYZButton
            // 
            this.filterYZButton.BackColor = System.Drawing.SystemColors.Window;
            this.filterYZButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterYZButton.Location = new System.Drawing.Point(359, 3);
            this.filterYZButton.Name = "filterYZButton";
            this.filterYZButton.Size = new System.Drawing.Size(24, 26);
            this.filterYZButton.TabIndex = 101;
            this.filterYZButton.UseThemes = false;
            this.filterYZButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // filterWXButton
            // 
            this.filterWXButton.BackColor = System.Drawing.SystemColors.Window;
            this.filterWXButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterWXButton.Location = new System.Drawing.Point(335, 3);
            this.filterWXButton.Name = "filterWXButton";
            this.filterWXButton.Size = new System.Drawing.Size(24, 26);
            this.filterWXButton.TabIndex = 100;
            this.filterWXButton.UseThemes = false;
            this.filterWXButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // filterUVButton
            // 
            this.filterUVButton.BackColor = System.Drawing.SystemColors.Window;
            this.filterUVButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterUVButton.Location = new System.Drawing.Point(311, 3);
            this.filterUVButton.Name = "filterUVButton";
            this.filterUVButton.Size = new System.Drawing.Size(24, 26);
            this.filterUVButton.TabIndex = 99;
            this.filterUVButton.UseThemes = false;
            this.filterUVButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // filterSTButton
            // 
            this.filterSTButton.BackColor = System.Drawing.SystemColors.Window;
            this.filterSTButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterSTButton.Location = new System.Drawing.Point(287, 3);
            this.filterSTButton.Name = "filterSTButton";
            this.filterSTButton.Size = new System.Drawing.Size(24, 26);
            this.filterSTButton.TabIndex = 98;
            this.filterSTButton.UseThemes = false;
            this.filterSTButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // filterQRButton
            // 
            this.filterQRButton.BackColor = System.Drawing.SystemColors.Window;
            this.filterQRButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterQRButton.Location = new System.Drawing.Point(263, 3);
            this.filterQRButton.Name = "filterQRButton";
            this.filterQRButton.Size = new System.Drawing.Size(24, 26);
            this.filterQRButton.TabIndex = 97;
            this.filterQRButton.UseThemes = false;
            this.filterQRButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // filterOPButton
            // 
            this.filterOPButton.BackColor = System.Drawing.SystemColors.Window;
            this.filterOPButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterOPButton.Location = new System.Drawing.Point(239, 3);
            this.filterOPButton.Name = "filterOPButton";
            this.filterOPButton.Size = new System.Drawing.Size(24, 26);
            this.filterOPButton.TabIndex = 96;
            this.filterOPButton.UseThemes = false;
            this.filterOPButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // filterMNButton
            // 
            this.filterMNButton.BackColor = System.Drawing.SystemColors.Window;
            this.filterMNButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterMNButton.Location = new System.Drawing.Point(215, 3);
            this.filterMNButton.Name = "filterMNButton";
            this.filterMNButton.Size = new System.Drawing.Size(24, 26);
            this.filterMNButton.TabIndex = 95;
            this.filterMNButton.UseThemes = false;
            this.filterMNButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // filterKLButton
            // 
            this.filterKLButton.BackColor = System.Drawing.SystemColors.Window;
            this.filterKLButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterKLButton.Location = new System.Drawing.Point(191, 3);
            this.filterKLButton.Name = "filterKLButton";
            this.filterKLButton.Size = new System.Drawing.Size(24, 26);
            this.filterKLButton.TabIndex = 94;
            this.filterKLButton.UseThemes = false;
            this.filterKLButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // filterIJButton
            // 
            this.filterIJButton.BackColor = System.Drawing.SystemColors.Window;
            this.filterIJButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterIJButton.Location = new System.Drawing.Point(167, 3);
            this.filterIJButton.Name = "filterIJButton";
            this.filterIJButton.Size = new System.Drawing.Size(24, 26);
            this.filterIJButton.TabIndex = 93;
            this.filterIJButton.UseThemes = false;
            this.filterIJButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // filterGHButton
            // 
            this.filterGHButton.BackColor = System.Drawing.SystemColors.Window;
            this.filterGHButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterGHButton.Location = new System.Drawing.Point(143, 3);
            this.filterGHButton.Name = "filterGHButton";
            this.filterGHButton.Size = new System.Drawing.Size(24, 26);
            this.filterGHButton.TabIndex = 92;
            this.filterGHButton.UseThemes = false;
            this.filterGHButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // filterEFButton
            // 
            this.filterEFButton.BackColor = System.Drawing.SystemColors.Window;
            this.filterEFButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterEFButton.Location = new System.Drawing.Point(119, 3);
            this.filterEFButton.Name = "filterEFButton";
            this.filterEFButton.Size = new System.Drawing.Size(24, 26);
            this.filterEFButton.TabIndex = 91;
            this.filterEFButton.UseThemes = false;
            this.filterEFButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // filterCDButton
            // 
            this.filterCDButton.BackColor = System.Drawing.SystemColors.Window;
            this.filterCDButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterCDButton.Location = new System.Drawing.Point(95, 3);
            this.filterCDButton.Name = "filterCDButton";
            this.filterCDButton.Size = new System.Drawing.Size(24, 26);
            this.filterCDButton.TabIndex = 90;
            this.filterCDButton.UseThemes = false;
            this.filterCDButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // filterABButton
            // 
            this.filterABButton.BackColor = System.Drawing.SystemColors.Window;
            this.filterABButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterABButton.Location = new System.Drawing.Point(71, 3);
            this.filterABButton.Name = "filterABButton";
            this.filterABButton.Size = new System.Drawing.Size(24, 26);
            this.filterABButton.TabIndex = 89;
            this.filterABButton.UseThemes = false;
            this.filterABButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // filterAllButton
            // 
            this.filterAllButton.BackColor = System.Drawing.SystemColors.Window;
            this.filterAllButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.PushButton;
            this.filterAllButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterAllButton.Location = new System.Drawing.Point(8, 3);
            this.filterAllButton.Name = "filterAllButton";
            this.filterAllButton.Size = new System.Drawing.Size(27, 26);
            this.filterAllButton.TabIndex = 88;
            this.filterAllButton.UseThemes = false;
            this.filterAllButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // filterImageList
            // 
            this.filterImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("filterImageList.ImageStream")));
            this.filterImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.filterImageList.Images.SetKeyName(0, "");
            // 
            // filterPictureBox
            // 
            this.filterPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("filterPictureBox.Image")));
            this.filterPictureBox.Location = new System.Drawing.Point(376, 546);
            this.filterPictureBox.Name = "filterPictureBox";
            this.filterPictureBox.Size = new System.Drawing.Size(16, 16);
            this.filterPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.filterPictureBox.TabIndex = 18;
            this.filterPictureBox.TabStop = false;
            this.filterPictureBox.Visible = false;
            // 
            // File1
            // 
            this.File1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.Separator1,
            this.Exit1});
            this.File1.Key = "File";
            this.File1.Name = "File1";
            // 
            // Edit1
            // 
            this.Edit1.Key = "Edit";
            this.Edit1.Name = "Edit1";
            // 
            // Tools1
            // 
            this.Tools1.Key = "Tools";
            this.Tools1.Name = "Tools1";
            // 
            // Help1
            // 
            this.Help1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.About1});
            this.Help1.Key = "Help";
            this.Help1.Name = "Help1";
            // 
            // Updates1
            // 
            this.Updates1.Key = "Updates";
            this.Updates1.Name = "Updates1";
            // 
            // collectionItemList2Control
            // 
            this.collectionItemList2Control.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collectionItemList2Control.IsUpdateAvailable = false;
            this.collectionItemList2Control.Location = new System.Drawing.Point(457, 72);
            this.collectionItemList2Control.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.collectionItemList2Control.Name = "collectionItemList2Control";
            this.collectionItemList2Control.Size = new System.Drawing.Size(792, 490);
            this.collectionItemList2Control.TabIndex = 19;
            this.collectionItemList2Control.ViewAsSimpleList = false;
            // 
            // collectionSummaryControl
            // 
            this.collectionSummaryControl.BackColor = System.Drawing.SystemColors.Window;
            this.collectionSummaryControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collectionSummaryControl.Location = new System.Drawing.Point(51, 72);
            this.collectionSummaryControl.Name = "collectionSummaryControl";
            this.collectionSummaryControl.Size = new System.Drawing.Size(800, 600);
            this.collectionSummaryControl.TabIndex = 20;
            this.collectionSummaryControl.TaskEvent += new LE.SummaryTaskEventHandler(this.collectionSummaryControl_TaskEvent);
            // 
            // File3
            // 
            this.File3.Key = "File";
            this.File3.Name = "File3";
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // welsatro1
            // 
            this.welsatro1.Key = "welsatro";
            this.welsatro1.Name = "welsatro1";
            this.welsatro1.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.welsatro1_Click);
            // 
            // Separator27
            // 
            this.Separator27.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator27.Key = "Separator";
            this.Separator27.Name = "Separator27";
            // 
            // mainForm
            // 
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.collectionSummaryControl);
            this.Controls.Add(this.collectionItemList2Control);
            this.Controls.Add(this.filterPictureBox);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.TopRebar1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "mainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "mainForm";
            this.Closed += new System.EventHandler(this.mainForm_Closed);
            this.Activated += new System.EventHandler(this.mainForm_Activated);
            this.VisibleChanged += new System.EventHandler(this.mainForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuCommandBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarCommandBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.TopRebar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).EndInit();
            this.explorerBar1.ResumeLayout(false);
            this.explorerBar1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectiontTasksPanel)).EndInit();
            this.collectiontTasksPanel.ResumeLayout(false);
            this.collectiontTasksPanelContainer.ResumeLayout(false);
            this.collectionTasksPanel.ResumeLayout(false);
            this.collectionTasksPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.collectionViewsPanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collectionFooterexplorerBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// The constructor finishes all startup before Application.Run starts the message loop,
			// and any startup failure ends the process inside the constructor. The STAThread
			// attribute above is required for Windows Forms.
			Application.Run(new mainForm());
		}

        /// <summary>
        /// Updates the status bar and the loan commands whenever the window becomes visible, not
        /// when it is hidden; skipped in the designer.
        /// </summary>
        private void mainForm_VisibleChanged(object sender, EventArgs e)
        {
            if (!Helper.IsDesigning() && this.Visible)
            {
                Refresh();
            }
        }

        /// <summary>
        /// Saves the list control's state and the settings, then releases the security context;
        /// Closed fires after the form has closed, so nothing here can cancel the exit.
        /// </summary>
        private void mainForm_Closed(object sender, EventArgs e)
        {
            // Save the state of the application
            collectionItemList2Control.Save();
            Setting.Save();
            Security.Dispose();
        }

        /// <summary>
        /// Activated fires every time the window gains focus, including when a modal dialog closes;
        /// ShowWelcome clears its flag on first use, so each request shows the welcome once.
        /// </summary>
        private void mainForm_Activated(object sender, EventArgs e)
        {
            ShowWelcome();
        }

        /// <summary>
        /// Runs on a thread-pool thread; CheckForApplicationUpdate only sets a field and a setting
        /// there and touches no control.
        /// </summary>
        private void backgroundWorker_DoWork(
          object sender,
          System.ComponentModel.DoWorkEventArgs e)
        {
            CheckForApplicationUpdate();
        }

        /// <summary>
        /// Raised after DoWork has finished, so the isUpdateAvailable value written by the worker
        /// is final when it is read here.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(
          object sender,
          System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            SetApplicationUpdateStatus();
        }

        /// <summary>
        /// The summary control raises TaskEvent for its task links; all of them are routed through
        /// ExecuteSummaryTask.
        /// </summary>
        private void collectionSummaryControl_TaskEvent(object sender, SummaryTaskEventArgs e)
        {
            ExecuteSummaryTask(e);
        }

        /// <summary>
        /// Wired to Help > Welsatro and the toolbar's welsatro2 button; it passes a web address to Helper.OpenFile
        /// and needs no permission.
        /// </summary>
        private void welsatro1_Click(object sender, CommandEventArgs e)
        {
            Helper.OpenFile("http://www.community-portal.example");
        }

        /// <summary>
        /// Check Out and Check In both call EditLoan with no argument, so both commands act
        /// identically from this form.
        /// </summary>
        private void CheckOut_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.EditLoan();
        }

        private void CheckIn_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.EditLoan();
        }

        /// <summary>
        /// New and Create New both add a blank item; the template command calls the same Add method
        /// with true.
        /// </summary>
        private void New_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.Add();
        }

        private void CreateNew_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.Add();
        }

        private void NewFromTemplate_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.Add(true);
        }

        private void NewFromWeb_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // Passes this form to the list control's web lookup.
            collectionItemList2Control.AddFromWeb(this);
        }

        private void ImportFromFile_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.ImportFromFile();
        }

        private void ImportFromBookCollection_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.ImportFromBookCollection();
        }

        private void ExportToFile_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.ExportToFile();
        }

        /// <summary>
        /// Opens the signed-in user's own record for editing and requires the AllowManageAccounts
        /// role flag. If the record is locked, UI.ShowLockForm lets the user handle it; false
        /// aborts, and a lock still present afterwards is reported. Otherwise this session takes
        /// its own lock for the length of the dialog and releases it in finally, even if the dialog
        /// throws.
        /// </summary>
        private void MyMembership_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.MembershipRole.GetFieldAsBool("AllowManageAccounts"))
            {
                int userID = Security.User.GetFieldAsInt("ID");
                if (User.IsLocked(userID))
                {
                    if (!UI.ShowLockForm())
                    {
                        return;
                    }
                }
                // Checked again because the lock form may return true while the lock is still in
                // place.
                if (User.IsLocked(userID))
                {
                    UI.ShowMessageDialog("Unable to remove the selected lock.");
                }
                else
                {
                    Lock userRecordLock = null;
                    try
                    {
                        userRecordLock = User.AddLock(userID);

                        using (UserDetailForm form = new UserDetailForm(userID))
                        {
                            form.ShowDialog();
                        }
                    }
                    finally
                    {
                        User.RemoveLock(userRecordLock);
                        userRecordLock.Dispose();
                    }
                }
            }
            else
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
        }

        private void Print_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.Print();
        }

        private void PrintPreview_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.PrintPreview();
        }

        private void Remove_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.Remove();
        }

        /// <summary>
        /// Replace and Remove All both need AllowEdit and act on the list's current collection
        /// view. The list is refreshed only when the dialog returns OK, so a cancelled dialog
        /// leaves the grid as it was.
        /// </summary>
        private void Replace_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.MembershipRole.GetFieldAsBool("AllowEdit"))
            {

                using (CollectionItemReplaceFieldValueForm form = new CollectionItemReplaceFieldValueForm(collectionItemList2Control.CollectionView))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        collectionItemList2Control.Refresh();
                    }
                }
            }
            else
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
        }

        /// <summary>
        /// Same pattern as Replace: the delete dialog works on the current collection view, and the
        /// list reloads only after OK.
        /// </summary>
        private void RemoveAll_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.MembershipRole.GetFieldAsBool("AllowEdit"))
            {

                using (CollectionItemDeleteForm form = new CollectionItemDeleteForm(collectionItemList2Control.CollectionView))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        collectionItemList2Control.Refresh();
                    }
                }
            }
            else
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
        }

        /// <summary>
        /// Label printing, like Print and Print Preview, is left entirely to the list control; no
        /// role check is made here.
        /// </summary>
        private void PrintLabels_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.PrintLabels();
        }

        /// <summary>
        /// Each pane command maps to one CollectionItemList2Control.Panes value and needs no
        /// permission.
        /// </summary>
        private void CollectionsFilter_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.ShowPane(CollectionItemList2Control.Panes.Collection);
        }

        private void Filter_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.ShowPane(CollectionItemList2Control.Panes.Filter);
        }

        private void Favorites_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.ShowPane(CollectionItemList2Control.Panes.Favorites);
        }

        private void Preview_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.ShowPane(CollectionItemList2Control.Panes.Preview);
        }

        private void Search_Click_1(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.ShowPane(CollectionItemList2Control.Panes.Search);
        }

        private void ToDo_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.ShowPane(CollectionItemList2Control.Panes.ToDo);
        }

        private void QuickAdd_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.ShowPane(CollectionItemList2Control.Panes.QuickAdd);
        }

        /// <summary>
        /// The field is set first because ToggleView reads view rather than taking an argument.
        /// </summary>
        private void Summary_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            view = Views.Summary;
            ToggleView();
        }

        /// <summary>
        /// Reports need AllowPrint and an installed printer. The printer check comes first so the
        /// user is told why nothing appears, and the report list opens for the global media type
        /// rather than the list's current one.
        /// </summary>
        private void Reports_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.MembershipRole.GetFieldAsBool("AllowPrint"))
            {
                // Check if a printer is installed or not
                if (!Helper.IsPrinterInstalled())
                {
                    UI.ShowErrorDialog("The report cannot be diplayed because no printer is installed on this machine.\r\nIf necessary, add a dummy printer and then retry.");
                    return;
                }
                using (ReportListForm form = new ReportListForm(Setting.GlobalMediaType))
                {
                    form.ShowDialog();
                }
            }
            else
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
        }

        private void Tasks_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.ShowPane(CollectionItemList2Control.Panes.Tasks);
        }

        /// <summary>
        /// Asks the list control to reload its items.
        /// </summary>
        private void Refresh1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            collectionItemList2Control.Refresh();
        }

        /// <summary>
        /// Close raises Closed, and mainForm_Closed then saves the list state and settings.
        /// </summary>
        private void Exit_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The lookup list editors open with CloseOnDoubleClick false, so double-clicking an entry
        /// does not close the list, and they receive the list's current media type. Artists, unlike
        /// Categories, Codes, Characters and Publishers, does not set AllowMediaTypeChange.
        /// </summary>
        private void Artists_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.MembershipRole.GetFieldAsBool("AllowEdit"))
            {
                using (ArtistListForm form = new ArtistListForm(-1, collectionItemList2Control.CollectionView.MediaType))
                {
                    form.CloseOnDoubleClick = false;
                    form.ShowDialog(this);
                }
            }
            else
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
        }

        /// <summary>
        /// The collections editor takes no media type, since it is built with only -1.
        /// </summary>
        private void Collections_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.MembershipRole.GetFieldAsBool("AllowEdit"))
            {
                using (CollectionListForm form = new CollectionListForm(-1))
                {
                    form.CloseOnDoubleClick = false;
                    form.ShowDialog(this);
                }
            }
            else
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
        }

        /// <summary>
        /// Categories receive the media type through Initialize, which is called after the two
        /// properties are set, instead of through the constructor.
        /// </summary>
        private void Categories_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.MembershipRole.GetFieldAsBool("AllowEdit"))
            {
                using (CategoryListForm form = new CategoryListForm())
                {
                    form.CloseOnDoubleClick = false;
                    form.AllowMediaTypeChange = true;
                    form.Initialize(collectionItemList2Control.CollectionView.MediaType);
                    form.ShowDialog();
                }
            }
            else
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
        }

        private void Codes_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.MembershipRole.GetFieldAsBool("AllowEdit"))
            {
                using (CodeListForm form = new CodeListForm(Code.CodeTypes.All, -1, collectionItemList2Control.CollectionView.MediaType))
                {
                    form.CloseOnDoubleClick = false;
                    form.AllowMediaTypeChange = true;
                    form.ShowDialog();
                }
            }
            else
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
        }

        private void Characters_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.MembershipRole.GetFieldAsBool("AllowEdit"))
            {
                using (CharacterListForm form = new CharacterListForm(-1, collectionItemList2Control.CollectionView.MediaType))
                {
                    form.CloseOnDoubleClick = false;
                    form.AllowMediaTypeChange = true;
                    form.ShowDialog();
                }
            }
            else
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
        }

        /// <summary>
        /// Two checks in order: the licence edition must include loan management, then the role
        /// must allow managing all loans; each failure shows its own message.
        /// </summary>
        private void Loans_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (License.CanAccessLoanManagement())
            {
                if (Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans"))
                {
                    using (LoanManagementForm form = new LoanManagementForm(collectionItemList2Control.CollectionView.MediaType))
                    {
                        form.ShowDialog();
                    }
                }
                else
                {
                    UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
                }
            }
            else
            {
                UI.ShowErrorDialog("This feature is not available in this edition of the software.");
            }
        }

        /// <summary>
        /// Needs the licence feature and both account flags, AllowManageAccounts and
        /// AllowManageAllAccounts.
        /// </summary>
        private void ManageUsers_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (License.CanAccessUserManagement())
            {
                if (Security.MembershipRole.GetFieldAsBool("AllowManageAccounts") && Security.MembershipRole.GetFieldAsBool("AllowManageAllAccounts"))
                {
                    using (UserManagementForm form = new UserManagementForm(collectionItemList2Control.CollectionView.MediaType))
                    {
                        form.ShowDialog();
                    }
                }
                else
                {
                    UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
                }
            }
            else
            {
                UI.ShowErrorDialog("This feature is not available in this edition of the software.");
            }
        }

        private void Publishers_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.MembershipRole.GetFieldAsBool("AllowEdit"))
            {
                using (PublisherListForm form = new PublisherListForm(-1, collectionItemList2Control.CollectionView.MediaType))
                {
                    form.CloseOnDoubleClick = false;
                    form.AllowMediaTypeChange = true;
                    form.ShowDialog();
                }
            }
            else
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
        }

        /// <summary>
        /// Needs both account flags but, unlike ManageUsers, no licence check. ExecuteSummaryTask
        /// calls it with null arguments, which is harmless because neither argument is read.
        /// </summary>
        private void Users_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.MembershipRole.GetFieldAsBool("AllowManageAccounts") && Security.MembershipRole.GetFieldAsBool("AllowManageAllAccounts"))
            {
                using (UserListForm form = new UserListForm(-1))
                {
                    form.CloseOnDoubleClick = false;
                    form.ShowDialog();
                }
            }
            else
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
        }

        /// <summary>
        /// Used only by the summary view's add-user task. The licence user limit is checked before
        /// permissions, so a user at the limit sees the limit message even without permission.
        /// </summary>
        private void AddUser()
        {
            if (!License.IsMaximumNoOfUsersExceeded())
            {
                if (Security.MembershipRole.GetFieldAsBool("AllowManageAccounts") && Security.MembershipRole.GetFieldAsBool("AllowManageAllAccounts"))
                {
                    using (UserDetailForm form = new UserDetailForm(-1))
                    {
                        form.ShowDialog();
                    }
                }
                else
                {
                    UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
                }
            }
            else
            {
                UI.ShowErrorDialog("The maximum number of items has been reached for this edition of the software.");
            }
        }

        /// <summary>
        /// Needs AllowEditSettings; RefreshGridColumnsNames runs after the field editor closes,
        /// whatever the dialog result.
        /// </summary>
        private void Fields_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.MembershipRole.GetFieldAsBool("AllowEditSettings"))
            {
                using (FieldListForm form = new FieldListForm(collectionItemList2Control.CollectionView.MediaType))
                {
                    form.ShowDialog();

                    collectionItemList2Control.RefreshGridColumnsNames();
                }
            }
            else
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
        }

        /// <summary>
        /// Locks, Settings, Backup, Restore, Database Query and Check for Updates all require the
        /// AllowEditSettings role flag.
        /// </summary>
        private void Locks_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.MembershipRole.GetFieldAsBool("AllowEditSettings"))
            {
                using (LockListForm form = new LockListForm())
                {
                    form.ShowDialog();
                }
            }
            else
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
        }

        private void Settings_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.MembershipRole.GetFieldAsBool("AllowEditSettings"))
            {
                using (SettingDetailForm form = new SettingDetailForm())
                {
                    form.ShowDialog();
                }
            }
            else
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
        }

        /// <summary>
        /// Backup and Restore share BackupForm, with the mode chosen by BackupType.
        /// </summary>
        private void Backup_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.MembershipRole.GetFieldAsBool("AllowEditSettings"))
            {
                using (BackupForm form = new BackupForm(BackupForm.BackupType.Backup))
                {
                    form.ShowDialog();
                }
            }
            else
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
        }

        private void Restore_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.MembershipRole.GetFieldAsBool("AllowEditSettings"))
            {
                using (BackupForm form = new BackupForm(BackupForm.BackupType.Restore))
                {
                    form.ShowDialog();
                }
            }
            else
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
        }

        private void DatabaseQuery_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.MembershipRole.GetFieldAsBool("AllowEditSettings"))
            {
                using (SQLForm form = new SQLForm())
                {
                    form.ShowDialog();
                }
            }
            else
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
        }

        /// <summary>
        /// Launches the external collection browser when it is installed; otherwise shows a form
        /// instead and disposes it once the modal dialog returns.
        /// </summary>
        private void CollectionBrowser_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            bool isInstalled = Helper.IsCollectionBrowserInstalled();
            if (isInstalled)
            {
                Helper.OpenCollectionBrowser();
            }
            else
            {
                CollectionBrowserForm form = new CollectionBrowserForm();
                form.ShowDialog();
                form.Dispose();
            }
        }

        private void Tutorials_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            Helper.OpenFile("http://www.product-site.example/tutorials.html");
        }

        private void Buy_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            Helper.OpenFile("http://www.product-site.example/buy.html");
        }

        /// <summary>
        /// The manual check opens AppUpdateForm as a dialog, while the background check uses that
        /// form's CheckForUpdate without showing it.
        /// </summary>
        private void CheckForUpdates_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.MembershipRole.GetFieldAsBool("AllowEditSettings"))
            {
                ShowAppUpdate();
            }
            else
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
        }

        /// <summary>
        /// The flag is set first because ShowWelcome returns at once when it is false.
        /// </summary>
        private void Welcome_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            showWelcome = true;
            ShowWelcome();
        }

        private void HelpContents_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            Helper.OpenHelpFile();
        }

        /// <summary>
        /// Feedback, Support and About need no permission.
        /// </summary>
        private void Feedback_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            using (QuestionnaireForm form = new QuestionnaireForm())
            {
                form.ShowDialog();
            }
        }

        private void About_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            using (aboutForm form = new aboutForm())
            {
                // Passing this makes the about dialog owned by the main window.
                form.ShowDialog(this);
            }
        }

        private void Forum_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            Helper.OpenFile("http://www.product-site.example/forum");
        }

        private void Support_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            using (SupportForm form = new SupportForm())
            {
                form.ShowDialog();
            }
        }

        #region Events

        /// <summary>
        /// Any panel click shows the summary of active filters in a message form. It returns before
        /// data is loaded, and also when the summary is empty, after storing that empty summary as
        /// the first panel's tooltip.
        /// </summary>
        private void statusBar_PanelClick(object sender, StatusBarEventArgs e)
        {
            if (collectionItemList2Control.CollectionView.Data == null)
            {
                return; // State not initialized yet
            }

            string filterSummary = collectionItemList2Control.CollectionView.SummaryOfFilters;
            statusBar.Panels[0].ToolTipText = filterSummary;

            if (string.IsNullOrEmpty(filterSummary))
            {
                return;
            }

            statusBar.Panels[0].ToolTipText = filterSummary;

            using (MessageForm form = new MessageForm())
            {
                form.Message = filterSummary;
                form.ShowDialog();
            }
        }

        #endregion

        /// <summary>
        /// Called once from the constructor after InitializeComponent. Both content controls start
        /// hidden and fill the form, and the list is opened before its view's events are
        /// subscribed, because CollectionView is used right after Open. Refresh then fills the
        /// status bar, and ToggleView shows the list.
        /// </summary>
        private void Initialize()
        {
            if (Helper.IsDesigning())
            {
                return;
            }

            this.Text = "Library Express";

            collectionItemList2Control.Visible = false;
            collectionSummaryControl.Visible = false;

            collectionItemList2Control.Dock = System.Windows.Forms.DockStyle.Fill;
            collectionSummaryControl.Dock = System.Windows.Forms.DockStyle.Fill;

            collectionItemList2Control.Open();
            collectionItemList2Control.ParentForm = this;

            // Filter changes, field changes, refreshes and the clear-filter request all come back
            // to this form; Dispose removes exactly these handlers.
            collectionItemList2Control.CollectionView.OnCollectionFilterChangedEvent += new CollectionView2.OnCollectionFilterChangedDelegate(Refresh);
            collectionItemList2Control.CollectionView.OnCustomFilterChangedEvent += new CollectionView2.OnCustomFilterChangedDelegate(Refresh);
            collectionItemList2Control.CollectionView.OnFieldsChangedEvent += new CollectionView2.OnFieldsChangedDelegate(Refresh);
            collectionItemList2Control.CollectionView.OnRefreshedEvent += new CollectionView2.OnRefreshedDelegate(Refresh);
            collectionItemList2Control.CollectionView.OnClearFilterEvent += new CollectionView2.OnClearFilterDelegate(ClearFilters);
            collectionItemList2Control.OnChangeView += new CollectionItemList2Control.OnChangeViewDelegate(ChangeView);
            // Busy swaps the item count for an hourglass whenever code anywhere reports busy
            // through UI.ShowBusy.
            UI.OnAppBusy += new UI.OnAppBusyDelegate(Busy);

            Refresh();

            // The program always starts in list view.
            view = Views.List;
            ToggleView();
        }

        /// <summary>
        /// Updates the status bar and the loan-related commands from the list's current state, and
        /// returns while the view has no data. Within this form, calls to Refresh() and the
        /// delegates built from it reach this method, not the inherited control repaint.
        /// </summary>
        private void Refresh()
        {
            if (collectionItemList2Control.CollectionView.Data == null)
            {
                return; // Initialization not completed
            }

            // Disables the menu and toolbar while the list control reports the machine as not
            // registered.
            if (!collectionItemList2Control.IsMachineRegistered)
            {
                // Application this is not registered yet.
                this.menuCommandBar.Enabled = false;
                this.toolbarCommandBar.Enabled = false;
            }

            // update status bar
            statusBar.Panels[2].Text = Helper.GetAppName() + " " + Helper.GetFormattedAppVersion(this.GetType());
            // With CountOfItems at 42, panel 0 reads "42 Item(s)." and panel 2 shows the program
            // name and version.
            statusBar.Panels[0].Text = collectionItemList2Control.CollectionView.CountOfItems.ToString() + " " + TEXT_ITEMS;

            // update warning banner
            collectionItemList2Control.ToggleFilterWarning();

            // update filter message
            if (collectionItemList2Control.CollectionView.IsFiltered)
            {
                // While a filter is active, panel 1 shows the filter image and notice, and its
                // tooltip lists the active filters; all three are cleared otherwise.
                statusBar.Panels[1].Image = filterPictureBox.Image;
                statusBar.Panels[1].Text = TEXT_LISTFILTERED;
                statusBar.Panels[1].ToolTipText = collectionItemList2Control.CollectionView.SummaryOfFilters;
            }
            else
            {
                statusBar.Panels[1].Image = null;
                statusBar.Panels[1].Text = string.Empty;
                statusBar.Panels[1].ToolTipText = string.Empty;
            }

            // Modify menu query to match library/lending library setting
            if (Setting.Global.IsLendingLibrary)
            {
                // Loan and account management commands appear only for a lending library, and the
                // membership command is labelled My Details otherwise.
                CheckIn.Visible = InheritableBoolean.True;
                CheckOut.Visible = InheritableBoolean.True;
                ManageLoans.Visible = InheritableBoolean.True;
                ManageUsers.Visible = InheritableBoolean.True;
                MyMembership.Text = TEXT_MYMEMBERSHIP;
            }
            else
            {
                CheckIn.Visible = InheritableBoolean.False;
                CheckOut.Visible = InheritableBoolean.False;
                ManageLoans.Visible = InheritableBoolean.False;
                ManageUsers.Visible = InheritableBoolean.False;
                MyMembership.Text = TEXT_MYDETAILS;
            }
        }

        /// <summary>
        /// Handler for the list control's OnChangeView. Only a Summary request changes the stored
        /// view; any other value redraws the current view unchanged, so returning to the list is
        /// done by code that sets view itself, such as ExecuteSummaryTask.
        /// </summary>
        private void ChangeView(Views view)
        {
            if (view == Views.Summary)
            {
                this.view = view;
            }
            ToggleView();
        }

        /// <summary>
        /// Shows exactly one content control according to view, hiding both first so they never
        /// overlap. List view shows the menu, toolbar and status bar. Summary view hides the
        /// toolbar and status bar but leaves the menu bar as it was, and calls Open on the summary
        /// control on every switch.
        /// </summary>
        private void ToggleView()
        {
            try
            {
                UI.ShowBusy(true);

                collectionItemList2Control.Visible = false;
                collectionSummaryControl.Visible = false;

                if (view == Views.List)
                {
                    menuCommandBar.Visible = true;
                    toolbarCommandBar.Visible = true;
                    statusBar.Visible = true;
                    collectionItemList2Control.Visible = true;
                }
                else
                {
                    toolbarCommandBar.Visible = false;
                    statusBar.Visible = false;

                    collectionSummaryControl.Open();
                    collectionSummaryControl.Visible = true;
                }

            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// Handler for UI.OnAppBusy. While busy, panel 0 loses its text and shows image 0 of
        /// statusbarImageList; when idle it shows the item count again, and ImageIndex -1 removes
        /// the image. statusBar.Refresh repaints at once, because a busy UI thread would not
        /// otherwise paint until its work ended.
        /// </summary>
        private void Busy(bool state)
        {
            if (state)
            {
                statusBar.Panels[0].Text = string.Empty;
                statusBar.Panels[0].ImageIndex = 0;
            }
            else
            {
                statusBar.Panels[0].Text = collectionItemList2Control.CollectionView.CountOfItems.ToString() + " Item(s).";
                statusBar.Panels[0].ImageIndex = -1;
            }

            statusBar.Refresh();
        }

        /// <summary>
        /// Handler for the view's clear-filter request, passed straight to the list control.
        /// </summary>
        private void ClearFilters()
        {
            collectionItemList2Control.ClearFilters();
        }

        /// <summary>
        /// Dispatches a summary task. Item tasks act on the list control without leaving the
        /// summary, except ItemList, which switches to the list. User, report and settings tasks
        /// call the menu handlers with null arguments, so the same permission and licence checks
        /// apply. The Show tasks set the view and select the pane before ToggleView, so the list
        /// appears with that pane open. An unknown type does nothing.
        /// </summary>
        private void ExecuteSummaryTask(SummaryTaskEventArgs e)
        {
            if (e.Type == SummaryTaskEventArgs.Types.ItemList)
            {
                view = Views.List;
                ToggleView();
                return;
            }

            if (e.Type == SummaryTaskEventArgs.Types.ItemAdd)
            {
                collectionItemList2Control.Add();
                return;
            }
            if (e.Type == SummaryTaskEventArgs.Types.ItemAddFromWeb)
            {
                collectionItemList2Control.AddFromWeb(this);
                return;
            }
            if (e.Type == SummaryTaskEventArgs.Types.ItemAddFromFile)
            {
                collectionItemList2Control.ImportFromFile();
                return;
            }
            if (e.Type == SummaryTaskEventArgs.Types.ItemFromTemplate)
            {
                collectionItemList2Control.Add(true);
                return;
            }

            if (e.Type == SummaryTaskEventArgs.Types.UserList)
            {
                Users_Click(this, null);
                return;
            }
            if (e.Type == SummaryTaskEventArgs.Types.UserAdd)
            {
                AddUser();
                return;
            }
            if (e.Type == SummaryTaskEventArgs.Types.UserManageLoans)
            {
                Loans_Click(this, null);
                return;
            }
            if (e.Type == SummaryTaskEventArgs.Types.UserManageAccounts)
            {
                ManageUsers_Click(this, null);
                return;
            }
            if (e.Type == SummaryTaskEventArgs.Types.UserAddLoan)
            {
                collectionItemList2Control.EditLoan();
                return;
            }

            if (e.Type == SummaryTaskEventArgs.Types.ShowSearch)
            {
                view = Views.List;
                collectionItemList2Control.ShowPane(CollectionItemList2Control.Panes.Search);
                ToggleView();
                return;
            }
            if (e.Type == SummaryTaskEventArgs.Types.ShowToDos)
            {
                view = Views.List;
                collectionItemList2Control.ShowPane(CollectionItemList2Control.Panes.ToDo);
                ToggleView();
                return;
            }
            if (e.Type == SummaryTaskEventArgs.Types.ShowFavorites)
            {
                view = Views.List;
                collectionItemList2Control.ShowPane(CollectionItemList2Control.Panes.Favorites);
                ToggleView();
                return;
            }

            if (e.Type == SummaryTaskEventArgs.Types.ShowReports)
            {
                Reports_Click(this, null);
                return;
            }
            if (e.Type == SummaryTaskEventArgs.Types.ShowSettings)
            {
                Settings_Click(this, null);
                return;
            }
        }

        /// <summary>
        /// The flag is cleared before the dialog opens. When the dialog closes, the main window is
        /// activated again, and this would otherwise show the welcome a second time.
        /// </summary>
        private void ShowWelcome()
        {
            if (!showWelcome)
            {
                return;
            }
            showWelcome = false;

            using (Welcome2Form form = new Welcome2Form())
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the update dialog modally; it is used only by the manual Check for Updates
        /// command.
        /// </summary>
        private void ShowAppUpdate()
        {
            using (AppUpdateForm form = new AppUpdateForm())
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Runs on the background worker. Outside a first run it checks at most once every seven
        /// days: with the last check three days ago the comparison is true and it returns, while
        /// seven or eight days ago lets it check. LastVersionCheck.Value is read directly, so the
        /// setting must already hold a date. The date of this check is stored whether or not an
        /// update was found, and changeList and filesDownloaded are not read afterwards.
        /// </summary>
        private void CheckForApplicationUpdate()
        {
            if (!isInit)
            {
                if (Setting.User.LastVersionCheck.Value > DateTime.Today.AddDays(-7))
                {
                    return;
                }
            }
            StringList changeList = new StringList();
            int filesDownloaded = -1;
            using (AppUpdateForm form = new AppUpdateForm())
            {
                isUpdateAvailable = form.CheckForUpdate(ref changeList, ref filesDownloaded, isInit);
            }
            Setting.User.LastVersionCheck = new DateTime?(DateTime.Today);
        }

        /// <summary>
        /// Sets the list control's update flag through Invoke, which runs the assignment on the
        /// thread that owns the control; nothing happens when no update was found.
        /// </summary>
        private void SetApplicationUpdateStatus()
        {
            if (isUpdateAvailable && collectionItemList2Control != null)
            {
                collectionItemList2Control.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    collectionItemList2Control.IsUpdateAvailable = true;
                }));
            }
        }

        /// <summary>
        /// Which content control ToggleView shows: List for the item grid, Summary for the summary
        /// control.
        /// </summary>
        public enum Views
        {
            List,
            Summary
        }

        /// <summary>
        /// Field initializers run before the constructor body, and the constructor then sets this
        /// on every normal start, true only after a first-run welcome; ShowWelcome clears it and
        /// Welcome_Click sets it again.
        /// </summary>
        private bool showWelcome = true;
        /// <summary>
        /// Written by CheckForApplicationUpdate on the worker thread and read in RunWorkerCompleted
        /// after the work has ended.
        /// </summary>
        private bool isUpdateAvailable = false;
        /// <summary>
        /// True only when the database was uninitialized at startup; it makes the update check
        /// ignore the seven-day interval.
        /// </summary>
        private bool isInit = false;
    }
}
