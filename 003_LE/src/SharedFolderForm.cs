/*
 * Lets the user keep the default shared documents folder or pick another one, and hands the choice
 * back through the public UsePersonalFolder and CustomPath fields. The constructor builds the
 * controls and runs Open, and every radio change reruns ToggleControls, so the path box is usable
 * only for the custom choice. The path box's browse button opens the folder dialog; a path is
 * taken at once when the helper accepts it and otherwise only after the user confirms. Done runs
 * the form's own Close, which checks that a custom path exists and records the result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using Janus.Windows.GridEX;
using Janus.Windows.UI.Dock;

/*=================================================
 *	CLASS: SharedFolderForm
=================================================*/
namespace LE
{
	public class SharedFolderForm : System.Windows.Forms.Form
	{
        private const string ERROR_FOLDERINVALID =
           @"The specified folder path is not valid.";
        /// <summary>
        /// Read by the caller after the dialog ends; Close sets it to true for the default choice
        /// and false for a custom one.
        /// </summary>
        public bool UsePersonalFolder = false;

        #region Controls declaration

        private System.Windows.Forms.PictureBox documentsPictureBox;
        private System.Windows.Forms.Label documentsHeaderLabel;
        private System.Windows.Forms.Label documents1Label;
        private System.Windows.Forms.Label documents2Label;
        private System.Windows.Forms.Label documents3Label;
        private System.Windows.Forms.Label documents4Label;
        private System.Windows.Forms.Label documents5Label;
        private System.Windows.Forms.Label div1Label;
        private System.Windows.Forms.Label shareFolderHeaderLabel;
        private System.Windows.Forms.RadioButton defaultRadioButton;
        private System.Windows.Forms.Label shareFolder2Label;
        private System.Windows.Forms.RadioButton useCustomRadioButton;
        private EditBoxControl editBoxControl;
        private System.Windows.Forms.Label div2Label;
        private System.Windows.Forms.Button doneButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        #endregion
        /// <summary>
        /// Assigned by Close only when the custom choice is selected; otherwise it keeps its
        /// earlier value, which is empty on a new form.
        /// </summary>
        public string CustomPath = String.Empty;

		private System.ComponentModel.IContainer components = null;

        /*===========================================================
         *  SharedFolderForm constructor
        ===========================================================*/
        public SharedFolderForm()
		{
			InitializeComponent();
			// Runs after InitializeComponent so the controls exist and the path box starts
			// disabled, matching the default button that the designer checks.
			Open();
		}
        /*===========================================================
		 *  editBoxControl_OnButtonClickedEvent 
		===========================================================*/
		private void editBoxControl_OnButtonClickedEvent()
		{
			Browse();
		}
        /*===========================================================
		 *  defaultRadioButton_CheckedChanged 
		===========================================================*/
        private void defaultRadioButton_CheckedChanged(object sender, 
            System.EventArgs e)
        {
            // Only the default button is wired to this handler, but because both buttons share the
            // form, checking either one changes this button's state and lands here.
            ToggleControls();
        }
        /*===========================================================
        *  doneButton_Click 
        ===========================================================*/
        private void doneButton_Click(object sender, System.EventArgs e)
        {
            // This calls the private Close, not Form.Close. The form ends when Close sets
            // DialogResult.OK; an invalid folder leaves it None.
            Close();
        }
        /*===========================================================
        *  Open
        ===========================================================*/
        private void Open()
        {
            try
            {
                // The finally block clears the busy state even if setup throws.
                UI.ShowBusy(true);
                this.Text = "Library Express Share Folder";
                ToggleControls();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }
        /*===========================================================
        *  Browse
        ===========================================================*/
        private void Browse()
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // A folder the helper accepts is used without asking; any other folder needs a Yes
                // to the query. A No or a cancelled browse leaves the path box unchanged.
                if (Helper.IsValidSharedSettingsFolder(
                      folderBrowserDialog.SelectedPath))
                {
                    editBoxControl.Text = folderBrowserDialog.SelectedPath;
                }
                else
                    if (UI.ShowQueryDialog(@"Do you want to use the " +
                            "specified location as the shared folder for " +
                            "Library Express?" + "\r\n\r\n" +
                            "If you proceed, all files and documents " +
                            "assoicated with items will be stored in this " +
                            "location.") == DialogResult.Yes)
                        editBoxControl.Text = folderBrowserDialog.SelectedPath;
            }
        }
		/*===========================================================
		 *  ToggleControls 
		===========================================================*/
		private void ToggleControls()
		{
			if (defaultRadioButton.Checked)
				editBoxControl.Enabled = false;
			else
				editBoxControl.Enabled = true;
		}
		/*===========================================================
		 *  Close 
		===========================================================*/
		private new void Close()
		{
            if (useCustomRadioButton.Checked)
            {
                if (!Helper.DoesFolderExist(editBoxControl.Text))
                {
                    UI.ShowErrorDialog(ERROR_FOLDERINVALID);
                    // DialogResult None after the Done click keeps the modal form
                    // open, so the user can choose another path.
                    DialogResult = DialogResult.None;
                }
            }
            // Runs on every Done click, so the fields follow the current selection; the custom
            // path is copied exactly as it appears in the box.
            if (defaultRadioButton.Checked)
                UsePersonalFolder = true;
            else
            {
                UsePersonalFolder = false;
                CustomPath = editBoxControl.Text;
            }
            if (!useCustomRadioButton.Checked || Helper.DoesFolderExist(editBoxControl.Text))
                DialogResult = DialogResult.OK;
        }
		/*===========================================================
		 *  Finalize resources
		===========================================================*/
		protected override void Dispose( bool disposing )
		{
			if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager
                          (typeof(SharedFolderForm));
            this.documentsPictureBox = new System.Windows.Forms.PictureBox();
            this.documentsHeaderLabel = new System.Windows.Forms.Label();
            this.documents1Label = new System.Windows.Forms.Label();
            this.documents2Label = new System.Windows.Forms.Label();
            this.documents3Label = new System.Windows.Forms.Label();
            this.documents4Label = new System.Windows.Forms.Label();
            this.documents5Label = new System.Windows.Forms.Label();
            this.div1Label = new System.Windows.Forms.Label();
            this.shareFolderHeaderLabel = new System.Windows.Forms.Label();
            this.defaultRadioButton = new System.Windows.Forms.RadioButton();
            this.shareFolder2Label = new System.Windows.Forms.Label();
            this.useCustomRadioButton = new System.Windows.Forms.RadioButton();
            this.div2Label = new System.Windows.Forms.Label();
            this.doneButton = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.editBoxControl = new LE.EditBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.documentsPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // documentsPictureBox
            // 
            this.documentsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("documentsPictureBox.Image")));
            this.documentsPictureBox.Location = new System.Drawing.Point(16, 16);
            this.documentsPictureBox.Name = "documentsPictureBox";
            this.documentsPictureBox.Size = new System.Drawing.Size(32, 32);
            this.documentsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.documentsPictureBox.TabIndex = 13;
            this.documentsPictureBox.TabStop = false;
            // 
            // documentsHeaderLabel
            // 
            this.documentsHeaderLabel.Location = new System.Drawing.Point(57, 17);
            this.documentsHeaderLabel.Name = "documentsHeaderLabel";
            this.documentsHeaderLabel.Size = new System.Drawing.Size(260, 31);
            this.documentsHeaderLabel.TabIndex = 14;
            this.documentsHeaderLabel.Text = "Where is the Library Express shared folder located?";
            // 
            // documents1Label
            // 
            this.documents1Label.Location = new System.Drawing.Point(12, 60);
            this.documents1Label.Name = "documents1Label";
            this.documents1Label.Size = new System.Drawing.Size(329, 31);
            this.documents1Label.TabIndex = 15;
            this.documents1Label.Text = "Library Express stores documents related to your collections, such as pictures," +
                " in a specific folder.";
            // 
            // documents2Label
            // 
            this.documents2Label.Location = new System.Drawing.Point(12, 91);
            this.documents2Label.Name = "documents2Label";
            this.documents2Label.Size = new System.Drawing.Size(329, 16);
            this.documents2Label.TabIndex = 16;
            this.documents2Label.Text = "By default, this folder is stored in your personal ";
            // 
            // documents3Label
            // 
            this.documents3Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.documents3Label.Location = new System.Drawing.Point(12, 106);
            this.documents3Label.Name = "documents3Label";
            this.documents3Label.Size = new System.Drawing.Size(118, 16);
            this.documents3Label.TabIndex = 17;
            this.documents3Label.Text = "\"My Documents\"";
            // 
            // documents4Label
            // 
            this.documents4Label.Location = new System.Drawing.Point(125, 106);
            this.documents4Label.Name = "documents4Label";
            this.documents4Label.Size = new System.Drawing.Size(46, 16);
            this.documents4Label.TabIndex = 18;
            this.documents4Label.Text = "folder.";
            // 
            // documents5Label
            // 
            this.documents5Label.Location = new System.Drawing.Point(12, 125);
            this.documents5Label.Name = "documents5Label";
            this.documents5Label.Size = new System.Drawing.Size(321, 33);
            this.documents5Label.TabIndex = 19;
            this.documents5Label.Text = "If your software is shared with others, this folder will be in a location " +
                "that others users can access too.";
            // 
            // div1Label
            // 
            this.div1Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.div1Label.Location = new System.Drawing.Point(32, 162);
            this.div1Label.Name = "div1Label";
            this.div1Label.Size = new System.Drawing.Size(278, 2);
            this.div1Label.TabIndex = 20;
            // 
            // shareFolderHeaderLabel
            // 
            this.shareFolderHeaderLabel.Location = new System.Drawing.Point(12, 174);
            this.shareFolderHeaderLabel.Name = "shareFolderHeaderLabel";
            this.shareFolderHeaderLabel.Size = new System.Drawing.Size(314, 14);
            this.shareFolderHeaderLabel.TabIndex = 21;
            this.shareFolderHeaderLabel.Text = "Which location to want to use for your shared folder?";
            // 
            // defaultRadioButton
            // 
            this.defaultRadioButton.AutoSize = true;
            this.defaultRadioButton.Checked = true;
            this.defaultRadioButton.Location = new System.Drawing.Point(16, 195);
            this.defaultRadioButton.Name = "defaultRadioButton";
            this.defaultRadioButton.Size = new System.Drawing.Size(212, 17);
            this.defaultRadioButton.TabIndex = 0;
            this.defaultRadioButton.TabStop = true;
            this.defaultRadioButton.Text = "Use default \"Shared Documents\"";
            this.defaultRadioButton.UseVisualStyleBackColor = true;
            this.defaultRadioButton.CheckedChanged += new System.EventHandler(this.defaultRadioButton_CheckedChanged);
            // 
            // shareFolder2Label
            // 
            this.shareFolder2Label.AutoSize = true;
            this.shareFolder2Label.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.shareFolder2Label.Location = new System.Drawing.Point(228, 197);
            this.shareFolder2Label.Name = "shareFolder2Label";
            this.shareFolder2Label.Size = new System.Drawing.Size(87, 12);
            this.shareFolder2Label.TabIndex = 23;
            this.shareFolder2Label.Text = "(Recommended)";
            // 
            // useCustomRadioButton
            // 
            this.useCustomRadioButton.AutoSize = true;
            this.useCustomRadioButton.Location = new System.Drawing.Point(16, 221);
            this.useCustomRadioButton.Name = "useCustomRadioButton";
            this.useCustomRadioButton.Size = new System.Drawing.Size(222, 17);
            this.useCustomRadioButton.TabIndex = 1;
            this.useCustomRadioButton.Text = "Use another location I will choose:";
            this.useCustomRadioButton.UseVisualStyleBackColor = true;
            // 
            // div2Label
            // 
            this.div2Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.div2Label.Location = new System.Drawing.Point(-4, 281);
            this.div2Label.Name = "div2Label";
            this.div2Label.Size = new System.Drawing.Size(351, 2);
            this.div2Label.TabIndex = 26;
            // 
            // doneButton
            // 
            this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.doneButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.doneButton.Location = new System.Drawing.Point(246, 291);
            this.doneButton.Name = "doneButton";
            this.doneButton.Size = new System.Drawing.Size(75, 25);
            this.doneButton.TabIndex = 3;
            this.doneButton.Text = "Done";
            this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "Browse to the location of the Library Express shared folder:";
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // editBoxControl
            // 
            this.editBoxControl.AllowBrowsing = true;
            this.editBoxControl.AllowEditing = false;
            this.editBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.editBoxControl.Disabled = false;
            this.editBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.editBoxControl.IsDesigning = false;
            this.editBoxControl.Location = new System.Drawing.Point(32, 241);
            this.editBoxControl.Name = "editBoxControl";
            this.editBoxControl.ReadOnly = false;
            this.editBoxControl.Size = new System.Drawing.Size(294, 27);
            this.editBoxControl.TabIndex = 2;
            this.editBoxControl.OnButtonClickedEvent += new LE.EditBoxControl.OnButtonClickedDelegate(this.editBoxControl_OnButtonClickedEvent);
            // 
            // SharedFolderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 324);
            this.Controls.Add(this.doneButton);
            this.Controls.Add(this.div2Label);
            this.Controls.Add(this.editBoxControl);
            this.Controls.Add(this.useCustomRadioButton);
            this.Controls.Add(this.shareFolder2Label);
            this.Controls.Add(this.defaultRadioButton);
            this.Controls.Add(this.shareFolderHeaderLabel);
            this.Controls.Add(this.div1Label);
            this.Controls.Add(this.documents5Label);
            this.Controls.Add(this.documents4Label);
            this.Controls.Add(this.documents3Label);
            this.Controls.Add(this.documents2Label);
            this.Controls.Add(this.documents1Label);
            this.Controls.Add(this.documentsHeaderLabel);
            this.Controls.Add(this.documentsPictureBox);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SharedFolderForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MediaFolderForm";
            ((System.ComponentModel.ISupportInitialize)(this.documentsPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
