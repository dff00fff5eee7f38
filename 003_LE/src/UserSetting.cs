/*
 * Loads, holds and writes one user's preferences as a single-row table kept in an XML file in the
 * personal settings folder. It also keeps four recent-search suggestion lists, each in a separate
 * file. The constructor seeds every field with a default and then calls Open, which declares the
 * columns, adds a default row when the file is missing or empty, copies the row into the fields
 * and accepts the changes. Callers read and change the properties: Save writes the fields into the
 * row and the file, Update copies the row back into the fields, and Cancel reverts the row.
 * LoadSuggestionLists must run before Save, because it is the only place the list fields are
 * assigned.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Each setting lives twice, once in a private field behind a property and once in a column of
	/// the base class's row. Several column names differ from the property names (UseSpellChecker,
	/// Left, Top, Width, Height, Pane, PrintLabel), so a change to a setting must be made on both
	/// sides.
	/// </summary>
	public class UserSetting : DataObject
	{
		// Schema that file conforms to
		private const string SCHEMA_USERSETTINGS = "UserSettings";
		/// <summary>
		/// These are the base names of the four suggestion-list files, joined to the personal
		/// settings folder with no extension; only the settings row's file adds .xml to
		/// SCHEMA_USERSETTINGS.
		/// </summary>
		private const string FILE_ARTISTSEARCHES = "ArtistSearches";
		private const string FILE_USERSEARCHES = "UserSearches";
		private const string FILE_CHARACTERSEARCHES = "CharacterSearches";
		private const string FILE_ITEMSEARCHES = "ItemSearches";

		/// <summary>
		/// These are public message texts for callers to show when confirming a new shared folder
		/// and when setting it up fails; each CRLF pair leaves a blank line between the two
		/// sentences.
		/// </summary>
		public const string QUERY_USEFOLDER = "Do you want to use the specified location as the shared folder for Library Express?" + "\r\n" + "\r\n" + "If you proceed, all files and documents assoicated with items will be stored in this location.";
		public const string ERROR_USEFOLDER = "Failed to initialize the specfied location as the shared folder for Library Express." + "\r\n" + "\r\n" + "Check you have necessary permissions to write to this location and try again.";

		// Instance fields
		private string userName;
		private bool useSpellChecking;
		private int formLeftPosition;
		private int formTopPosition;
		private int screenWidth;
		private int screenHeight;
		private bool sortCategoriesByText;
		private bool sortCategoryCodesAsNumbers;
		private string pathOfSharedFolder;
		private bool showNotificationForBackgroundWebSearches;
		/// <summary>
		/// The row stores this as the enum member's name through ToString, and it is read back
		/// through GetPaneFromString, so the stored text depends on the member names.
		/// </summary>
		private CollectionItemList2Control.Panes selectedCollectionPane;
		private int selectedPrintLabel;
		private int selectedLoanReminderLetter;
		private int selectedUserAccountLetter;
		private string backupFolder;
		private bool showBackupReminder;
		/// <summary>
		/// This date is nullable, but Save and CreateFromDefaults read .Value, so it and
		/// lastVersionCheck must hold a value whenever the row is written; every assignment inside
		/// this class supplies one.
		/// </summary>
		private DateTime? lastBackupRun;
		private bool showNewCollectionItemChooser;
		private string cdRomDriveLetter;
		private DateTime? lastVersionCheck;
		private bool showUpdateReminder;
		/// <summary>
		/// The default is -1 in the constructor, in CreateFromDefaults and in Open's catch block,
		/// as it is for the three print selections.
		/// </summary>
		private int maximumNoResultsForWebSearch;
		private bool overwriteAllFieldsForWebSearch;
		private bool createDuplicatesAsCopiesForWebSearch;
		private bool hideWelsatroWelcome;
		/// <summary>
		/// Only LoadSuggestionLists assigns these four fields. Until it runs they are null, the
		/// four getters below return null, and Save throws a NullReferenceException.
		/// </summary>
		private StringList listOfArtistSuggestions;
		private StringList listOfUserSuggestions;
		private StringList listOfCharacterSuggestions;
		private StringList listOfItemSuggestions;

		// Properties
		public string UserName
		{
			get
			{
				return this.userName;
			}

			set
			{
				this.userName = value;
			}
		}

		public bool UseSpellChecking
		{
			get
			{
				return this.useSpellChecking;
			}

			set
			{
				this.useSpellChecking = value;
			}
		}

		public int FormLeftPosition
		{
			get
			{
				return this.formLeftPosition;
			}

			set
			{
				this.formLeftPosition = value;
			}
		}

		public int FormTopPosition
		{
			get
			{
				return this.formTopPosition;
			}

			set
			{
				this.formTopPosition = value;
			}
		}

		public int ScreenWidth
		{
			get
			{
				return this.screenWidth;
			}

			set
			{
				this.screenWidth = value;
			}
		}

		public int ScreenHeight
		{
			get
			{
				return this.screenHeight;
			}

			set
			{
				this.screenHeight = value;
			}
		}

		public bool SortCategoriesByText
		{
			get
			{
				return this.sortCategoriesByText;
			}

			set
			{
				this.sortCategoriesByText = value;
			}
		}

		public bool SortCategoryCodesAsNumbers
		{
			get
			{
				return this.sortCategoryCodesAsNumbers;
			}

			set
			{
				this.sortCategoryCodesAsNumbers = value;
			}
		}

		public string PathOfSharedFolder
		{
			get
			{
				return this.pathOfSharedFolder;
			}

			set
			{
				this.pathOfSharedFolder = value;
			}
		}

		public bool ShowNotificationForBackgroundWebSearches
		{
			get
			{
				return this.showNotificationForBackgroundWebSearches;
			}

			set
			{
				this.showNotificationForBackgroundWebSearches = value;
			}
		}

		public CollectionItemList2Control.Panes SelectedCollectionPane
		{
			get
			{
				return this.selectedCollectionPane;
			}

			set
			{
				this.selectedCollectionPane = value;
			}
		}

		public int SelectedPrintLabel
		{
			get
			{
				return this.selectedPrintLabel;
			}

			set
			{
				this.selectedPrintLabel = value;
			}
		}

		public int SelectedLoanReminderLetter
		{
			get
			{
				return this.selectedLoanReminderLetter;
			}

			set
			{
				this.selectedLoanReminderLetter = value;
			}
		}

		public int SelectedUserAccountLetter
		{
			get
			{
				return this.selectedUserAccountLetter;
			}

			set
			{
				this.selectedUserAccountLetter = value;
			}
		}

		public string BackupFolder
		{
			get
			{
				return this.backupFolder;
			}

			set
			{
				this.backupFolder = value;
			}
		}

		public bool ShowBackupReminder
		{
			get
			{
				return this.showBackupReminder;
			}

			set
			{
				this.showBackupReminder = value;
			}
		}

		public DateTime? LastBackupRun
		{
			get
			{
				return this.lastBackupRun;
			}

			set
			{
				this.lastBackupRun = value;
			}
		}

		public bool ShowNewCollectionItemChooser
		{
			get
			{
				return this.showNewCollectionItemChooser;
			}

			set
			{
				this.showNewCollectionItemChooser = value;
			}
		}

		public string CDRomDriveLetter
		{
			get
			{
				return this.cdRomDriveLetter;
			}

			set
			{
				this.cdRomDriveLetter = value;
			}
		}

		public DateTime? LastVersionCheck
		{
			get
			{
				return this.lastVersionCheck;
			}

			set
			{
				this.lastVersionCheck = value;
			}
		}

		public bool ShowUpdateReminder
		{
			get
			{
				return this.showUpdateReminder;
			}

			set
			{
				this.showUpdateReminder = value;
			}
		}

		public int MaximumNoResultsForWebSearch
		{
			get
			{
				return this.maximumNoResultsForWebSearch;
			}

			set
			{
				this.maximumNoResultsForWebSearch = value;
			}
		}

		public bool OverwriteAllFieldsForWebSearch
		{
			get
			{
				return this.overwriteAllFieldsForWebSearch;
			}

			set
			{
				this.overwriteAllFieldsForWebSearch = value;
			}
		}

		public bool CreateDuplicatesAsCopiesForWebSearch
		{
			get
			{
				return this.createDuplicatesAsCopiesForWebSearch;
			}

			set
			{
				this.createDuplicatesAsCopiesForWebSearch = value;
			}
		}

		public bool HideWelsatroWelcome
		{
			get
			{
				return this.hideWelsatroWelcome;
			}

			set
			{
				this.hideWelsatroWelcome = value;
			}
		}

		/// <summary>
		/// There is no setter, so callers change the returned list itself, and Save writes whatever
		/// it holds at that moment.
		/// </summary>
		public StringList ListOfArtistSuggestions
		{
			get
			{
				return this.listOfArtistSuggestions;
			}
		}

		public StringList ListOfUserSuggestions
		{
			get
			{
				return this.listOfUserSuggestions;
			}
		}

		public StringList ListOfCharacterSuggestions
		{
			get
			{
				return this.listOfCharacterSuggestions;
			}
		}

		public StringList ListOfItemSuggestions
		{
			get
			{
				return this.listOfItemSuggestions;
			}
		}

		// Constructors
		public UserSetting()
			: base()
		{
			// These values are the fallback if Open fails. Its catch block resets most fields but
			// not userName, the form position or the screen size, which keep what is set here or
			// whatever was read before the failure.
			this.userName = string.Empty;
			this.useSpellChecking = true;
			this.formLeftPosition = 0;
			this.formTopPosition = 0;
			this.screenWidth = 0;
			this.screenHeight = 0;
			this.sortCategoriesByText = true;
			this.pathOfSharedFolder = string.Empty;
			this.showNotificationForBackgroundWebSearches = true;
			this.selectedCollectionPane = CollectionItemList2Control.Panes.None;
			this.selectedPrintLabel = -1;
			this.selectedLoanReminderLetter = -1;
			this.selectedUserAccountLetter = -1;
			this.backupFolder = string.Empty;
			this.showBackupReminder = true;
			this.lastBackupRun = DateTime.Today;
			this.showNewCollectionItemChooser = true;
			this.cdRomDriveLetter = string.Empty;
			this.lastVersionCheck = DateTime.Today;
			this.showUpdateReminder = false;
			this.maximumNoResultsForWebSearch = -1;
			this.overwriteAllFieldsForWebSearch = false;
			this.createDuplicatesAsCopiesForWebSearch = false;
			this.hideWelsatroWelcome = true;
			// Open runs last so that values from the file replace the defaults above; its boolean
			// result is ignored here.
			this.Open();
		}

		/// <summary>
		/// Open builds the table's columns, makes sure one row exists, copies that row into the
		/// fields and then accepts all changes. It always returns true, because any exception while
		/// reading is absorbed by falling back to default values.
		/// </summary>
		public bool Open()
		{
			// Define the XML file
			string xmlFilePath = Helper.GetPersonalSettingsFolder() + "\\" + SCHEMA_USERSETTINGS + ".xml";

			// Setup the record structure
			AddTable(SCHEMA_USERSETTINGS);

			// Define data table
			this.nameOfQuery = SCHEMA_USERSETTINGS;
			// Fixing the data set's culture keeps its culture-dependent behaviour from changing
			// with the user's regional settings.
			this.dataSet.Locale = System.Globalization.CultureInfo.InvariantCulture;

			// The column names and types here define the row layout that every SetFieldValue and
			// GetField call relies on. A new setting needs a column here, a default in
			// CreateFromDefaults and matching lines in Open, Update and Save.
			AddColumn("UserName", typeof(string));
			AddColumn("UseSpellChecker", typeof(bool));
			AddColumn("Left", typeof(int));
			AddColumn("Top", typeof(int));
			AddColumn("Width", typeof(int));
			AddColumn("Height", typeof(int));
			AddColumn("SortCategoryByText", typeof(bool));
			AddColumn("PathOfSharedFolder", typeof(string));
			AddColumn("ShowNotificationForBackgroundWebSearches", typeof(bool));
			AddColumn("Pane", typeof(string));
			AddColumn("PrintLabel", typeof(int));
			AddColumn("PrintLoanReminderLetter", typeof(int));
			AddColumn("PrintUserAccountLetter", typeof(int));
			AddColumn("BackupFolder", typeof(string));
			AddColumn("ShowBackupReminder", typeof(bool));
			AddColumn("LastBackupRun", typeof(DateTime));
			AddColumn("ShowNewCollectionItemChooser", typeof(bool));
			AddColumn("CDRomDriveLetter", typeof(string));
			AddColumn("LastVersionCheck", typeof(DateTime));
			AddColumn("ShowUpdateReminder", typeof(bool));
			AddColumn("MaximumNoResultsForWebSearch", typeof(int));
			AddColumn("OverwriteAllFieldsForWebSearch", typeof(bool));
			AddColumn("CreateDuplicatesAsCopiesForWebSearch", typeof(bool));
			AddColumn("HideWelsatroWelcome", typeof(bool));

			// When the file is missing, a default row holding every default value is added before
			// the read is attempted.
			if (!File.Exists(xmlFilePath))
				this.CreateFromDefaults();

			try
			{
				// Open the XML file and override default values
				this.OpenFromXML(xmlFilePath);

				// A file that loads but holds no rows also gets the default row, so the reads
				// below never run against an empty table.
				if (this.Count < 1)
					this.CreateFromDefaults();

				// Read in the data
				this.userName = GetFieldAsString("UserName");

				// Each if/else of this shape stores exactly the boolean read from the row.
				if (GetFieldAsBool("UseSpellChecker"))
					useSpellChecking = true;
				else
					useSpellChecking = false;

				// Integers are copied with no range check, so whatever the file holds reaches the
				// properties unchanged.
				this.formLeftPosition = GetFieldAsInt("Left");
				this.formTopPosition = GetFieldAsInt("Top");
				this.screenWidth = GetFieldAsInt("Width");
				this.screenHeight = GetFieldAsInt("Height");

				if (GetFieldAsBool("SortCategoryByText"))
					this.sortCategoriesByText = true;
				else
					this.sortCategoriesByText = false;

				// Both branches store the column's text, and an empty value stays empty.
				if (GetFieldAsString("PathOfSharedFolder") == string.Empty)
					this.pathOfSharedFolder = string.Empty;
				else
					this.pathOfSharedFolder = GetFieldAsString("PathOfSharedFolder");

				// A blank value in this column counts as true, so a row with no text here still
				// turns notifications on; no other boolean column gets this treatment.
				if (GetFieldAsBool("ShowNotificationForBackgroundWebSearches") || string.IsNullOrEmpty(GetFieldAsString("ShowNotificationForBackgroundWebSearches")))
					this.showNotificationForBackgroundWebSearches = true;
				else
					this.showNotificationForBackgroundWebSearches = false;

				// The pane's stored name is turned back into the enum value here.
				this.selectedCollectionPane = CollectionItemList2Control.GetPaneFromString(GetFieldAsString("Pane"));
				this.selectedPrintLabel = GetFieldAsInt("PrintLabel");
				this.selectedLoanReminderLetter = GetFieldAsInt("PrintLoanReminderLetter");
				this.selectedUserAccountLetter = GetFieldAsInt("PrintUserAccountLetter");
				this.backupFolder = GetFieldAsString("BackupFolder");

				if (GetFieldAsBool("ShowBackupReminder"))
					this.showBackupReminder = true;
				else
					this.showBackupReminder = false;

				// A stored date is used only when it passes IsValidDate and is not a null date. In
				// every other case today's date is used, so the field always ends with a value
				// that Save can read.
				if (Helper.IsValidDate(GetFieldAsDateTime("LastBackupRun")))
				{
					if (!Helper.IsNullDate(GetFieldAsDateTime("LastBackupRun")))
						this.lastBackupRun = GetFieldAsDateTime("LastBackupRun").Value;
					else
						this.lastBackupRun = DateTime.Today;
				}
				else
					this.lastBackupRun = DateTime.Today;

				if (GetFieldAsBool("ShowNewCollectionItemChooser"))
					this.showNewCollectionItemChooser = true;
				else
					this.showNewCollectionItemChooser = false;

				this.cdRomDriveLetter = GetFieldAsString("CDRomDriveLetter");

				// The same two checks and the same fallback to today apply as for LastBackupRun.
				if (Helper.IsValidDate(GetFieldAsDateTime("LastVersionCheck")))
				{
					if (!Helper.IsNullDate(GetFieldAsDateTime("LastVersionCheck")))
						this.lastVersionCheck = GetFieldAsDateTime("LastVersionCheck").Value;
					else
						this.lastVersionCheck = DateTime.Today;
				}
				else
					this.lastVersionCheck = DateTime.Today;

				if (GetFieldAsBool("ShowUpdateReminder"))
					this.showUpdateReminder = true;
				else
					this.showUpdateReminder = false;

				this.maximumNoResultsForWebSearch = GetFieldAsInt("MaximumNoResultsForWebSearch");

				if (GetFieldAsBool("OverwriteAllFieldsForWebSearch"))
					this.overwriteAllFieldsForWebSearch = true;
				else
					this.overwriteAllFieldsForWebSearch = false;

				if (GetFieldAsBool("CreateDuplicatesAsCopiesForWebSearch"))
					this.createDuplicatesAsCopiesForWebSearch = true;
				else
					this.createDuplicatesAsCopiesForWebSearch = false;

				if (GetFieldAsBool("HideWelsatroWelcome"))
					this.hideWelsatroWelcome = true;
				else
					this.hideWelsatroWelcome = false;
			}
			catch (Exception)
			{
				// Open the XML file failed, default values are used.
				this.sortCategoriesByText = true;
				// The catch block sets every setting except userName, the form position and the
				// screen size back to the constructor's defaults, overwriting any values read
				// before the exception.
				this.useSpellChecking = true;
				this.pathOfSharedFolder = string.Empty;
				this.showNotificationForBackgroundWebSearches = true;
				this.selectedCollectionPane = CollectionItemList2Control.Panes.None;
				this.selectedPrintLabel = -1;
				this.selectedLoanReminderLetter = -1;
				this.selectedUserAccountLetter = -1;
				this.backupFolder = string.Empty;
				this.showBackupReminder = true;
				this.lastBackupRun = DateTime.Today;
				this.showNewCollectionItemChooser = true;
				this.cdRomDriveLetter = string.Empty;
				this.lastVersionCheck = DateTime.Today;
				this.showUpdateReminder = false;
				this.maximumNoResultsForWebSearch = -1;
				this.overwriteAllFieldsForWebSearch = false;
				this.createDuplicatesAsCopiesForWebSearch = false;
				this.hideWelsatroWelcome = true;
			}

			// Accept any changes read in, thus ensuring
			// no changes are saved over the values read in from the file
			this.dataSet.AcceptChanges();

			// The result is always true, so callers cannot tell a load that fell back to defaults
			// from a real one.
			return true;
		}

		/// <summary>
		/// Appends a new row, resets every field to its default and writes those defaults into the
		/// row, so the row and the fields agree. Any exception is swallowed after
		/// UI.ShowBusy(false), which leaves the row holding only the columns set before the
		/// failure.
		/// </summary>
		private void CreateFromDefaults()
		{
			// Create a default row
			try
			{
				// Add the master row to the rows collection
				DataRow drMaster = this.NewRow();
				// The row is added before any values are written, so the SetFieldValue calls below
				// have a row to fill.
				this.AddNewRow(drMaster);

				// Initialise all fields with defaults
				this.userName = string.Empty;
				this.useSpellChecking = true;
				this.formLeftPosition = 0;
				this.formTopPosition = 0;
				this.screenWidth = 0;
				this.screenHeight = 0;
				this.sortCategoriesByText = true;
				this.pathOfSharedFolder = string.Empty;
				this.selectedCollectionPane = CollectionItemList2Control.Panes.None;
				this.showNotificationForBackgroundWebSearches = true;
				this.selectedPrintLabel = -1;
				this.selectedLoanReminderLetter = -1;
				this.selectedUserAccountLetter = -1;
				this.backupFolder = string.Empty;
				this.showBackupReminder = true;
				this.lastBackupRun = DateTime.Today;
				this.showNewCollectionItemChooser = true;
				this.cdRomDriveLetter = string.Empty;
				this.lastVersionCheck = DateTime.Today;
				this.showUpdateReminder = false;
				this.maximumNoResultsForWebSearch = -1;
				this.overwriteAllFieldsForWebSearch = false;
				this.createDuplicatesAsCopiesForWebSearch = false;
				this.hideWelsatroWelcome = true;

				// Save the required fields
				SetFieldValue("UserName", this.userName);
				SetFieldValue("UseSpellChecker", this.useSpellChecking);
				SetFieldValue("Left", this.formLeftPosition);
				SetFieldValue("Top", this.formTopPosition);
				SetFieldValue("Width", this.screenWidth);
				SetFieldValue("Height", this.screenHeight);
				SetFieldValue("SortCategoryByText", this.sortCategoriesByText);
				SetFieldValue("PathOfSharedFolder", this.pathOfSharedFolder);
				SetFieldValue("ShowNotificationForBackgroundWebSearches", this.showNotificationForBackgroundWebSearches);
				// The pane is written as its enum name, which matches how Open reads it back.
				SetFieldValue("Pane", this.selectedCollectionPane.ToString());
				SetFieldValue("PrintLabel", this.selectedPrintLabel);
				SetFieldValue("PrintLoanReminderLetter", this.selectedLoanReminderLetter);
				SetFieldValue("PrintUserAccountLetter", this.selectedUserAccountLetter);
				SetFieldValue("BackupFolder", this.backupFolder);
				SetFieldValue("ShowBackupReminder", this.showBackupReminder);
				// .Value cannot throw here, because both dates were set to today a few lines
				// above.
				SetFieldValue("LastBackupRun", this.lastBackupRun.Value);
				SetFieldValue("ShowNewCollectionItemChooser", this.showNewCollectionItemChooser);
				SetFieldValue("CDRomDriveLetter", this.cdRomDriveLetter);
				SetFieldValue("LastVersionCheck", this.lastVersionCheck.Value);
				SetFieldValue("ShowUpdateReminder", this.showUpdateReminder);
				SetFieldValue("MaximumNoResultsForWebSearch", this.maximumNoResultsForWebSearch);
				SetFieldValue("OverwriteAllFieldsForWebSearch", this.overwriteAllFieldsForWebSearch);
				SetFieldValue("CreateDuplicatesAsCopiesForWebSearch", this.createDuplicatesAsCopiesForWebSearch);
				SetFieldValue("HideWelsatroWelcome", this.hideWelsatroWelcome);
			}
			catch (Exception)
			{
				// Hide arrow
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Reverts the data set to its state at the last AcceptChanges, which Open performs after
		/// loading. Only the row is reverted: the fields keep their current values until Update
		/// copies the row back into them.
		/// </summary>
		public void Cancel()
		{
			this.dataSet.RejectChanges();
		}

		/// <summary>
		/// Copies the row into the fields without the fallbacks that Open applies. A blank
		/// ShowNotificationForBackgroundWebSearches is not forced to true, and a null date leaves
		/// the field at its previous value instead of today. Calling Cancel and then Update returns
		/// the fields to the values accepted by Open.
		/// </summary>
		public void Update()
		{
			// Read in the data
			this.userName = GetFieldAsString("UserName");
			this.useSpellChecking = GetFieldAsBool("UseSpellChecker");
			this.formLeftPosition = GetFieldAsInt("Left");
			this.formTopPosition = GetFieldAsInt("Top");
			this.screenWidth = GetFieldAsInt("Width");
			this.screenHeight = GetFieldAsInt("Height");
			this.sortCategoriesByText = GetFieldAsBool("SortCategoryByText");
			this.pathOfSharedFolder = GetFieldAsString("PathOfSharedFolder");
			this.showNotificationForBackgroundWebSearches = GetFieldAsBool("ShowNotificationForBackgroundWebSearches");
			this.selectedCollectionPane = CollectionItemList2Control.GetPaneFromString(GetFieldAsString("Pane"));
			this.selectedPrintLabel = GetFieldAsInt("PrintLabel");
			this.selectedLoanReminderLetter = GetFieldAsInt("PrintLoanReminderLetter");
			this.selectedUserAccountLetter = GetFieldAsInt("PrintUserAccountLetter");
			this.backupFolder = GetFieldAsString("BackupFolder");
			this.showBackupReminder = GetFieldAsBool("ShowBackupReminder");

			if (!Helper.IsNullDate(GetFieldAsDateTime("LastBackupRun")))
				this.lastBackupRun = GetFieldAsDateTime("LastBackupRun").Value;

			this.showNewCollectionItemChooser = GetFieldAsBool("ShowNewCollectionItemChooser");
			this.cdRomDriveLetter = GetFieldAsString("CDRomDriveLetter");

			if (!Helper.IsNullDate(GetFieldAsDateTime("LastVersionCheck")))
				this.lastVersionCheck = GetFieldAsDateTime("LastVersionCheck").Value;

			this.showUpdateReminder = GetFieldAsBool("ShowUpdateReminder");
			this.maximumNoResultsForWebSearch = GetFieldAsInt("MaximumNoResultsForWebSearch");
			this.overwriteAllFieldsForWebSearch = GetFieldAsBool("OverwriteAllFieldsForWebSearch");
			this.createDuplicatesAsCopiesForWebSearch = GetFieldAsBool("CreateDuplicatesAsCopiesForWebSearch");
			this.hideWelsatroWelcome = GetFieldAsBool("HideWelsatroWelcome");
		}

		/// <summary>
		/// Writes the four suggestion lists to their own files first, then copies every field into
		/// the row and writes the data set to the XML file. It always returns true, and it needs
		/// LoadSuggestionLists to have run and both date fields to hold values.
		/// </summary>
		public bool Save()
		{
			// Save Listboxes
			string folderPath = Helper.GetPersonalSettingsFolder() + "\\" + FILE_ARTISTSEARCHES;
			this.listOfArtistSuggestions.Save(folderPath);

			folderPath = Helper.GetPersonalSettingsFolder() + "\\" + FILE_USERSEARCHES;
			this.listOfUserSuggestions.Save(folderPath);

			folderPath = Helper.GetPersonalSettingsFolder() + "\\" + FILE_CHARACTERSEARCHES;
			this.listOfCharacterSuggestions.Save(folderPath);

			folderPath = Helper.GetPersonalSettingsFolder() + "\\" + FILE_ITEMSEARCHES;
			this.listOfItemSuggestions.Save(folderPath);

			// Define the XML file
			string xmlFilePath = Helper.GetPersonalSettingsFolder() + "\\" + SCHEMA_USERSETTINGS + ".xml";

			// Save the data
			SetFieldValue("UserName", this.userName);
			SetFieldValue("UseSpellChecker", this.useSpellChecking);
			SetFieldValue("Left", this.formLeftPosition);
			SetFieldValue("Top", this.formTopPosition);
			SetFieldValue("Width", this.screenWidth);
			SetFieldValue("Height", this.screenHeight);
			SetFieldValue("SortCategoryByText", this.sortCategoriesByText);
			SetFieldValue("PathOfSharedFolder", this.pathOfSharedFolder);
			SetFieldValue("ShowNotificationForBackgroundWebSearches", this.showNotificationForBackgroundWebSearches);
			SetFieldValue("Pane", this.selectedCollectionPane.ToString());
			SetFieldValue("PrintLabel", this.selectedPrintLabel);
			SetFieldValue("PrintLoanReminderLetter", this.selectedLoanReminderLetter);
			SetFieldValue("PrintUserAccountLetter", this.selectedUserAccountLetter);
			SetFieldValue("BackupFolder", this.backupFolder);
			SetFieldValue("ShowBackupReminder", this.showBackupReminder);
			// .Value throws an InvalidOperationException if a caller has set LastBackupRun or
			// LastVersionCheck to null through its property.
			SetFieldValue("LastBackupRun", this.lastBackupRun.Value);
			SetFieldValue("ShowNewCollectionItemChooser", this.showNewCollectionItemChooser);
			SetFieldValue("CDRomDriveLetter", this.cdRomDriveLetter);
			SetFieldValue("LastVersionCheck", this.lastVersionCheck.Value);
			SetFieldValue("ShowUpdateReminder", this.showUpdateReminder);
			SetFieldValue("MaximumNoResultsForWebSearch", this.maximumNoResultsForWebSearch);
			SetFieldValue("OverwriteAllFieldsForWebSearch", this.overwriteAllFieldsForWebSearch);
			SetFieldValue("CreateDuplicatesAsCopiesForWebSearch", this.createDuplicatesAsCopiesForWebSearch);
			SetFieldValue("HideWelsatroWelcome", this.hideWelsatroWelcome);

			// Write everything to disk
			this.WriteToXML(xmlFilePath);

			return true;
		}

		/// <summary>
		/// Loads each list from its file in the personal settings folder, then forbids duplicate
		/// entries and caps the list at 25 entries. The constructor does not call this, so callers
		/// must run it before using the suggestion properties or calling Save.
		/// </summary>
		public void LoadSuggestionLists()
		{
			// Load artist suggestions
			string folderPath = Helper.GetPersonalSettingsFolder() + "\\" + FILE_ARTISTSEARCHES;
			this.listOfArtistSuggestions = StringList.Load(folderPath);
			this.listOfArtistSuggestions.AllowDuplicateItems = false;
			this.listOfArtistSuggestions.MaximumSizeOfList = Constants.VALUE_MAXSUGGESTIONS;

			// Load user suggestions
			folderPath = Helper.GetPersonalSettingsFolder() + "\\" + FILE_USERSEARCHES;
			this.listOfUserSuggestions = StringList.Load(folderPath);
			this.listOfUserSuggestions.AllowDuplicateItems = false;
			this.listOfUserSuggestions.MaximumSizeOfList = Constants.VALUE_MAXSUGGESTIONS;

			// Load character suggestions
			folderPath = Helper.GetPersonalSettingsFolder() + "\\" + FILE_CHARACTERSEARCHES;
			this.listOfCharacterSuggestions = StringList.Load(folderPath);
			this.listOfCharacterSuggestions.AllowDuplicateItems = false;
			this.listOfCharacterSuggestions.MaximumSizeOfList = Constants.VALUE_MAXSUGGESTIONS;

			// Load item suggestions
			folderPath = Helper.GetPersonalSettingsFolder() + "\\" + FILE_ITEMSEARCHES;
			this.listOfItemSuggestions = StringList.Load(folderPath);
			this.listOfItemSuggestions.AllowDuplicateItems = false;
			this.listOfItemSuggestions.MaximumSizeOfList = Constants.VALUE_MAXSUGGESTIONS;
		}
	}
}
