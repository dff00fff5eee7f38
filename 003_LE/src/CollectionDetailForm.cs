/*
 * Edits one collection record in a modal dialog. The ID constructor loads the record, and
 * Initialize sets up spell checking and calls Open, which binds each field to its control and
 * hooks the owner box events that Dispose later unhooks. The owner is kept as a user ID in the
 * OwnedByUserID field, while the box shows that user's full name, and -1 means no owner. OK
 * validates the record, creates a user from a typed name if needed, saves and closes with OK;
 * Cancel deletes a record that was newly created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
    // Display detail of a collection
    public partial class CollectionDetailForm : Form
    {
        /// <summary>
        /// Null after the parameterless constructor, so ID and all record methods need the ID
        /// constructor.
        /// </summary>
        Collection collection;
        public int ID
        {
            get { return collection.ID; }
        }

        public CollectionDetailForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the record before Initialize, because Open binds controls to it.
        /// </summary>
        public CollectionDetailForm(int ID)
            : this()
        {
            collection = new Collection(ID);
            Initialize();
        }

        #region Form Feel

        private void CollectionDetailForm_Shown(object sender, EventArgs e)
        {
            if (codeTextBox.ReadOnly)
                nameTextBox.Focus();
            else
                codeTextBox.Focus();
        }

        //
        // User has keyed up on the user box
        //
        void UserKeyUp(KeyEventArgs e)
        {
            // Delete clears the owner, just like the clear button.
            if (e.KeyCode == Keys.Delete)
                RemoveUser();
        }

        #endregion

        #region Control Events

        private void OKButton_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel, so the form closes after this runs.
            Cancel();
        }

        #endregion

        #region Details

        // Initial screen layout
        private void Initialize()
        {
            // The finally block turns the busy indicator off even if Open throws.
            try
            {
                Text = "Collection Details";

                UI.ShowBusy(true);

                if (Setting.User.UseSpellChecking)
                {
                    // Add user dictionary if it exists
                    string filePath = Helper.GetUserDictionaryFilePath();
                    // The user dictionary is attached only if its file exists, so a missing file
                    // never reaches the checker.
                    if (Helper.DoesFileExist(filePath))
                        rapidSpell.UserDictionaryFile = filePath;

                    // Only name and description are checked; a null list turns checking off for
                    // both.
                    rapidSpell.TextComponents = new Keyoti.RapidSpell.IAYTTextBox[] { nameTextBox, descriptionTextBox };
                }
                else
                    rapidSpell.TextComponents = null;

                Open();
            }

            finally
            {
                UI.ShowBusy(false);
            }
        }

        // Open
        private void Open()
        {
            // Initialize pictorial representations
            pictureDetailControl.Initialize(ID, Picture.PictureTypes.Collection);

            // 
            // Populate each control with database values
            //

            //
            // This is required to be the first update because when this form is
            // opened for a new record, the code value will be used to be stored in the database
            // until the New code is used, any bindings to the control should be disabled
            UI.BindToControl(collection, "Code", codeTextBox);
            if (Setting.Global.AutoGenerateCodeNumbers)
            {
                codeTextBox.ReadOnly = true;
                codeTextBox.BackColor = SystemColors.Control;
            }

            UI.BindToControl(collection, "Name", nameTextBox);
            UI.BindToControl(collection, "IsDefault", isDefaultCheckBox);
            UI.BindToControl(collection, "CreatedOnDate", dateCreateddatePickerControl);
            UI.BindToControl(collection, "Description", descriptionTextBox);

            // User info
            ownerEditBoxControl.OnButtonClickedEvent += new EditBoxControl.OnButtonClickedDelegate(EditUsers);
            // These handlers are added once per Open and removed in Dispose.
            ownerEditBoxControl.OnClearButtonClickedEvent += new EditBoxControl.OnClearButtonClickedDelegate(RemoveUser);
            ownerEditBoxControl.OnKeyUpEvent += new EditBoxControl.OnKeyUpDelegate(UserKeyUp);

            GetUserName();
        }

        // Find a name to a value
        private void GetUserName()
        {
            // -1 means no owner; the box is then left as it is.
            int userID = collection.GetFieldAsInt("OwnedByUserID");
            if (userID != -1)
                using (User item = new User(userID))
                    ownerEditBoxControl.Text = item.FullName;
        }

        // Select new user
        private void EditUsers()
        {
            // The list opens at the current owner, and its SelectedRowID is written back and
            // shown.
            int userID = collection.GetFieldAsInt("OwnedByUserID");

            using (UserListForm form = new UserListForm(userID))
            {
                form.ShowDialog();
                collection.SetFieldValue("OwnedByUserID", form.SelectedRowID);
                GetUserName();
            }
        }

        //
        // Remove the user
        //
        private void RemoveUser()
        {
            collection.SetFieldValueToNull("OwnedByUserID");
            collection.SetFieldValueToNull("OwnedByUserID");
            // With the box empty, Save won't try to create a user from old text.
            ownerEditBoxControl.Text = string.Empty;
        }

        //
        // Does the user exist, if so, point to his or her ID. If not, add the new user
        //
        private void NewUser()
        {
            // Is there something in the field?
            if (ownerEditBoxControl.Control.Text.Trim() == string.Empty)
                return;

            // Does user exist?
            string login = "";
            // Filled by DoesUserExist through ref.
            string password = "";
            string level = "";

            // Does user exist?
            if (User.DoesUserExist(ownerEditBoxControl.Text, ref login, ref password, ref level) == -1)
                if (UI.ShowQueryDialog("Do you want to create a new user '" + ownerEditBoxControl.Text + "'?") != DialogResult.Yes)
                    return;

            // Add the user
            string fullName = ownerEditBoxControl.Text;
            // Returns the ID of the matching user or of a newly added one.
            int userID = User.GetOrAddUser(fullName);

            // Reassign the new user ID
            collection.SetFieldValue("OwnedByUserID", userID);

            // Refresh
            GetUserName();

            // Position cursor
            ownerEditBoxControl.Control.Focus();
        }



        //
        // Save record
        //
        private void Save()
        {
            StringList items = new StringList();
            // Validate fills items with messages, which are shown joined below two carriage
            // returns.
            if (collection.Validate(ref items) == false)
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form." + "\r" + "\r" + items.Text);
                // None keeps the dialog open so the user can correct the fields.
                DialogResult = DialogResult.None;
                return;
            }

            // No user identifier, but someone typed something in the user control
            // Add a new user
            if (collection.GetFieldAsInt("OwnedByUserID") == -1 && ownerEditBoxControl.Text.Trim() != string.Empty)
                NewUser();
            try
            {
                UI.ShowBusy(true);
                
                //
                // Save 
                //
                collection.Save(ref items);
            }
            finally
            {
                // The busy indicator clears even if saving throws, but DialogResult is then never
                // set to OK.
                UI.ShowBusy(false);
            }

            // signal exit
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region Cleanup

        //
        // Exit and remove a newly created record
        //
        private void Cancel()
        {
            // A record created just for this dialog is deleted on cancel, so no blank row is left.
            if (collection.NewlyCreated)
                collection.Remove();
        }
 
        #endregion
    }
}
