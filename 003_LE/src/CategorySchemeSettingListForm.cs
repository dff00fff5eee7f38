/*
 * Lets the user pick a media type and choose whether that type's category codes sort as numbers or
 * as text. A caller must call Initialize with a media object before showing the form. Initialize
 * binds the list of media types to the drop-down, selects the given type and loads its scheme.
 * Each committed change of selection reloads the scheme for the newly chosen type and replaces the
 * one held in categoryScheme. Clicking OK validates and saves the held scheme with the chosen sort
 * mode, and the scheme is disposed along with the form.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
    // ****************************************************************************
    // ** 
    // ** Class:	    CategorySchemeSettingListForm
    // ** 
    // ** Purpose:     Allows users to adjust category scheme settings.
    // **
    // ****************************************************************************
    public class CategorySchemeSettingListForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Media types shown in the drop-down; its order is also used to map a selected index back
        /// to a media ID.
        /// </summary>
        MediaList listOfMediaTypes;
        /// <summary>
        /// Scheme of the currently selected media type; it is replaced and disposed each time
        /// another type is loaded.
        /// </summary>
        CategoryScheme categoryScheme;

        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.GroupBox divBox;
        private System.Windows.Forms.Label typeLabel;
        private System.Windows.Forms.PictureBox optionsPictureBox;
        private System.Windows.Forms.Label basedOnLabel;
        private System.Windows.Forms.GroupBox divBox1;
        private System.Windows.Forms.TextBox basedOnTextBox;
        private System.Windows.Forms.Label sortTypeLabel;
        private System.Windows.Forms.RadioButton sortAsNumberRadioButton;
        private System.Windows.Forms.RadioButton sortAsTextRadioButton;
        private System.Windows.Forms.ComboBox mediaTypeComboBox;
        private System.Windows.Forms.Button OKButton;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public CategorySchemeSettingListForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        // ****************************************************************************
        // ** 
        // ** Function:    Dispose
        // **
        // ** Notes:        By default, the Dispose method will call Dispose on all controls that 
        // **               are in the form.  The only thing to watch out for is if you are trying to 
        // **               clear a DataBinding or something, it will fire up BEFORE this method is called, and 
        // **               cause an error.  Therefore, you need to clear databindings and stuff before calling
        // **               base.Dispose();
        // **
        // ****************************************************************************
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // Disposed whatever the value of disposing, because the form owns the last scheme it
            // loaded.
            if(categoryScheme != null) categoryScheme.Dispose();
            UI.ClearDataBindings(this);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategorySchemeSettingListForm));
            this.cancelButton = new System.Windows.Forms.Button();
            this.divBox = new System.Windows.Forms.GroupBox();
            this.typeLabel = new System.Windows.Forms.Label();
            this.mediaTypeComboBox = new System.Windows.Forms.ComboBox();
            this.optionsPictureBox = new System.Windows.Forms.PictureBox();
            this.divBox1 = new System.Windows.Forms.GroupBox();
            this.basedOnLabel = new System.Windows.Forms.Label();
            this.basedOnTextBox = new System.Windows.Forms.TextBox();
            this.sortTypeLabel = new System.Windows.Forms.Label();
            this.sortAsNumberRadioButton = new System.Windows.Forms.RadioButton();
            this.sortAsTextRadioButton = new System.Windows.Forms.RadioButton();
            this.OKButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.optionsPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Location = new System.Drawing.Point(201, 206);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // divBox
            // 
            this.divBox.Location = new System.Drawing.Point(0, 196);
            this.divBox.Name = "divBox";
            this.divBox.Size = new System.Drawing.Size(300, 2);
            this.divBox.TabIndex = 8;
            this.divBox.TabStop = false;
            // 
            // typeLabel
            // 
            this.typeLabel.Location = new System.Drawing.Point(65, 16);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(96, 13);
            this.typeLabel.TabIndex = 11;
            this.typeLabel.Text = "Media Type:";
            // 
            // mediaTypeComboBox
            // 
            this.mediaTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mediaTypeComboBox.FormattingEnabled = true;
            this.mediaTypeComboBox.Location = new System.Drawing.Point(65, 35);
            this.mediaTypeComboBox.Name = "mediaTypeComboBox";
            this.mediaTypeComboBox.Size = new System.Drawing.Size(104, 21);
            this.mediaTypeComboBox.TabIndex = 0;
            this.mediaTypeComboBox.SelectionChangeCommitted += new System.EventHandler(this.mediaTypeComboBox_SelectionChangeCommitted);
            // 
            // optionsPictureBox
            // 
            this.optionsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("optionsPictureBox.Image")));
            this.optionsPictureBox.Location = new System.Drawing.Point(16, 16);
            this.optionsPictureBox.Name = "optionsPictureBox";
            this.optionsPictureBox.Size = new System.Drawing.Size(32, 32);
            this.optionsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.optionsPictureBox.TabIndex = 12;
            this.optionsPictureBox.TabStop = false;
            // 
            // divBox1
            // 
            this.divBox1.Location = new System.Drawing.Point(65, 66);
            this.divBox1.Name = "divBox1";
            this.divBox1.Size = new System.Drawing.Size(205, 3);
            this.divBox1.TabIndex = 13;
            this.divBox1.TabStop = false;
            // 
            // basedOnLabel
            // 
            this.basedOnLabel.Location = new System.Drawing.Point(69, 146);
            this.basedOnLabel.Name = "basedOnLabel";
            this.basedOnLabel.Size = new System.Drawing.Size(96, 13);
            this.basedOnLabel.TabIndex = 14;
            this.basedOnLabel.Text = "Based On:";
            this.basedOnLabel.Visible = false;
            // 
            // basedOnTextBox
            // 
            this.basedOnTextBox.Location = new System.Drawing.Point(69, 165);
            this.basedOnTextBox.Name = "basedOnTextBox";
            this.basedOnTextBox.ReadOnly = true;
            this.basedOnTextBox.Size = new System.Drawing.Size(199, 21);
            this.basedOnTextBox.TabIndex = 1;
            this.basedOnTextBox.Visible = false;
            // 
            // sortTypeLabel
            // 
            this.sortTypeLabel.Location = new System.Drawing.Point(65, 80);
            this.sortTypeLabel.Name = "sortTypeLabel";
            this.sortTypeLabel.Size = new System.Drawing.Size(199, 13);
            this.sortTypeLabel.TabIndex = 16;
            this.sortTypeLabel.Text = "When sorting list by \"Code\" field:";
            // 
            // sortAsNumberRadioButton
            // 
            this.sortAsNumberRadioButton.Location = new System.Drawing.Point(72, 97);
            this.sortAsNumberRadioButton.Name = "sortAsNumberRadioButton";
            this.sortAsNumberRadioButton.Size = new System.Drawing.Size(200, 24);
            this.sortAsNumberRadioButton.TabIndex = 2;
            this.sortAsNumberRadioButton.Text = "Sort field values numerically.";
            // 
            // sortAsTextRadioButton
            // 
            this.sortAsTextRadioButton.Location = new System.Drawing.Point(72, 118);
            this.sortAsTextRadioButton.Name = "sortAsTextRadioButton";
            this.sortAsTextRadioButton.Size = new System.Drawing.Size(208, 24);
            this.sortAsTextRadioButton.TabIndex = 3;
            this.sortAsTextRadioButton.Text = "Sort field values alphabetically.";
            // 
            // OKButton
            // 
            this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OKButton.Location = new System.Drawing.Point(120, 206);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 4;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CategorySchemeSettingListForm
            // 
            this.ClientSize = new System.Drawing.Size(292, 237);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.sortAsTextRadioButton);
            this.Controls.Add(this.sortAsNumberRadioButton);
            this.Controls.Add(this.sortTypeLabel);
            this.Controls.Add(this.basedOnTextBox);
            this.Controls.Add(this.basedOnLabel);
            this.Controls.Add(this.divBox1);
            this.Controls.Add(this.optionsPictureBox);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.mediaTypeComboBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.divBox);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CategorySchemeSettingListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Category Schemes Settings";
            ((System.ComponentModel.ISupportInitialize)(this.optionsPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void mediaTypeComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            RefreshSortType();
        }

        private void OKButton_Click(object sender, System.EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// The button's Cancel dialog result closes the form, so nothing is saved here; the last
        /// loaded scheme is simply disposed with the form.
        /// </summary>
        private void CancelButton_Click(object sender, System.EventArgs e)
        {

        }

        public void Initialize(Media media)
        {
            try
            {
                UI.ShowBusy(true);
                // Checked inside the try, so the busy indicator is still switched off when the
                // exception is thrown.
                if (media == null)
                {
                    ArgumentNullException e = Log.ArgumentNullException(GetType(), MethodInfo.GetCurrentMethod(), "media");
                    throw e;
                }
                listOfMediaTypes = new MediaList(true);
                UI.BindToControl(listOfMediaTypes, "CustomName", "", null, "", mediaTypeComboBox);
                // FindStringExact returns -1 when no entry matches the custom name, which leaves
                // the drop-down with no selection while the scheme is still loaded from media.ID.
                mediaTypeComboBox.SelectedIndex = mediaTypeComboBox.FindStringExact(media.CustomName);
                GetSettingsForScheme(media.ID);
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        private void GetSettingsForScheme(int mediaTypeID)
        {
            // Create new category scheme object...
            Media media;

            // The previous scheme is released before the field is overwritten, so it is not left
            // undisposed.
            if (categoryScheme != null) categoryScheme.Dispose();
            media = new Media(mediaTypeID);
            categoryScheme = new CategoryScheme(media);

            // A count above zero means a scheme row exists for this type; otherwise the text box
            // shows n/a and both sort choices are disabled.
            if (categoryScheme.Count > 0)
            {
                basedOnTextBox.Text = categoryScheme.GetFieldAsString("Name");

                // Set whether or not it sorts by text or number...
                sortAsNumberRadioButton.Enabled = true;
                sortAsTextRadioButton.Enabled = true;
                // Both are cleared first so that exactly one ends up checked, taken from the
                // stored SortCodesAsNumbers flag.
                sortAsNumberRadioButton.Checked = false;
                sortAsTextRadioButton.Checked = false;
                if (categoryScheme.GetFieldAsBool("SortCodesAsNumbers")) sortAsNumberRadioButton.Checked = true;
                else sortAsTextRadioButton.Checked = true;
            }
            else
            {
                basedOnTextBox.Text = "n/a";
                sortAsNumberRadioButton.Enabled = false;
                sortAsTextRadioButton.Enabled = false;
            }
        }

        private void RefreshSortType()
        {
            // Relies on the combo box items being in the same order as listOfMediaTypes, to which
            // it is bound, so the selected index picks the matching media ID.
            int index = listOfMediaTypes[mediaTypeComboBox.SelectedIndex].ID;
            GetSettingsForScheme(index);
        }

        private void Save()
        {
            // Setup...
            StringList errorList = new StringList();

            // Validate...
            bool sortValuesAsNumbers = sortAsNumberRadioButton.Checked;

            // The sort choice is handed to Validate rather than written to the scheme directly,
            // and validation messages are collected in errorList.
            if (!categoryScheme.Validate(ref errorList, sortValuesAsNumbers))
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errorList.Text);
                // None keeps the form open
                // so the user can correct the errors.
                DialogResult = DialogResult.None;
                return;
            }

            // Save...
            categoryScheme.Save(ref errorList);

            DialogResult = DialogResult.OK;
        }
    }
}
