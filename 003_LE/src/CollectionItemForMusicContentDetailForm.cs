/*
 * Shows one content entry of a music collection item in a tabbed dialog, and binds each control to
 * a property of a single CollectionItemContent object. That object is built by a parameterized
 * constructor and disposed along with the form. Those constructors call Initialize, which sets the
 * caption and spell checking, blocks stepping for new entries and then calls Open to bind every
 * tab. Each pick list combo (style, audio format, studio, venue, tour, mix and two user lists)
 * follows the same Edit, Refresh, Update and Remove routine around a CodeListForm. OK, Prior and
 * Next all go through Save, which validates, copies the combo text into the object and saves it;
 * Prior and Next first record a closeAction. Cancel removes a newly created entry, and the copy
 * link opens a separate copy dialog for the current ID.
 */
namespace LE
{
	#region Using Directives

	using System;
	using System.Drawing;
	using System.Collections; 
	using System.ComponentModel; 
	using System.Windows.Forms; 
	using Keyoti.RapidSpell;
	using Janus.Windows.GridEX;
	using Janus.Windows.GridEX.EditControls;
	using Janus.Windows.CalendarCombo;
	using LE;

	#endregion

	/// <summary>
	/// Form for displaying and editing a CollectionItemForMusicContent object.
	/// </summary>
	public class CollectionItemForMusicContentDetailForm : CollectionItemContentDetailForm
	{
		private TabControl contentTab;
        private TabPage detailsTabPage;
        private PictureDetailControl pictureDetailControl;
        private Label ratingLabel;
		private AYTTextBox titleTextBox;
		private Label titleLabel;
		private Label summaryLabel;
        private RatingControl ratingControl;
		private Label typeLabel;
		private AYTTextBox summaryTextBox;
		/// <summary>
		/// Integer editor for the entry's position, bound to IndexInItem in Open; because of its
		/// NullBehavior an emptied box becomes zero, not null.
		/// </summary>
		private NumericEditBox indexTextBox;
		/// <summary>
		/// Kept hidden and not bound in Open; Save suspends binding on it before writing the pick
		/// list values.
		/// </summary>
		private ComboBoxControl typeComboBoxControl;
		private Label indexLabel;
		private TabPage lyricsTabPage;
		private Button cancelButton;
		private Button OKButton;
		private TabPage notesTabPage;
		private AYTTextBox lyricsTextBox;
		private AYTTextBox notesTextBox;
        private TabPage descriptionTabPage;
        private TabPage artistsTabPage;
        private ArtistListForItemControl artistListForItemControl;
        private Label venueLabel;
        private ComboBoxControl venueComboBoxControl;
        private Label studioLabel;
        private ComboBoxControl studioComboBoxControl;
        private Label tourLabel;
        private ComboBoxControl tourComboBoxControl;
        private CheckboxControl isBonusCheckBox;
        private Label isBonusLabel;
        private CheckboxControl isInstrumentalCheckbox;
        private Label isInstrumentalLabel;
        private CheckboxControl isHiddenCheckbox;
        private Label isHiddenLabel;
        private CheckboxControl isDemoCheckBox;
        private Label isDemoLabel;
        private CheckboxControl isLiveCheckbox;
        private Label isLiveLabel;
        private DatePickerControl recordedDatePickerControl;
        private Label recordedDateLabel;
        private ComboBoxControl styleComboBoxControl;
        private Label styleLabel;
        private ComboBoxControl audioFormatComboBoxControl;
        private Label audioFormatLabel;
        private TimePickerControl runningTimePickerControl;
        private Label runningTimeLabel;
        private GroupBox mixGroupBox;
        private NumericEditBox BPMNumericEditBox;
        private Label BPMLabel;
        private Label mixTypeLabel;
        private ComboBoxControl mixComboBoxControl;
        private TabPage userTabPage;
        private TabPage documentsTabPage;
        private DocumentLinkListControl documentLinkListControl;
        private ComboBoxControl userPick2ComboBoxControl;
        private Label UserPick2Label;
        private ComboBoxControl userPick1ComboBoxControl;
        private Label UserPick1Label;
        private TextBoxControl userText2;
        private TextBoxControl userText1;
        private NumericTextBoxControl userNumber2;
        private NumericTextBoxControl userNumber1;
        private Label UserText2Label;
        private Label UserText1Label;
        private Label UserNumber2Label;
        private Label UserNumber1Label;
        private Label UserDate2Label;
        private Label UserDate1Label;
        private DatePickerControl userDate2;
        private DatePickerControl userDate1;
        private CheckboxControl userCheck2;
        private CheckboxControl userCheck1;
        private Label UserCheck2Label;
        private Label UserCheck1Label;
        private Label fileLabel;
        private DocumentBrowseControl documentBrowseControl;
		/// <summary>
		/// Which text boxes it checks is decided in Initialize from the user's spell checking
		/// setting.
		/// </summary>
		private RapidSpellAsYouType rapidSpell;
		private Button nextItemButton;
		private Button priorItemButton;
		private ToolTip toolTip;
		/// <summary>
		/// Container that owns rapidSpell and toolTip, so disposing it in Dispose releases both.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private LinkLabel createCopyLabel;

        /// <summary>
        /// The single record every control binds to. It stays null with the parameterless
        /// constructor, and Dispose releases it, so it is gone once the form is disposed.
        /// </summary>
        private CollectionItemContent collectionItemContent = null;
        /// <summary>
        /// Assigned in Open to a fixed MUSIC media type, not the type given to a constructor. It is
        /// passed to the document browser, the artist list, every CodeListForm and the copy dialog.
        /// </summary>
        private Media mediaTypeOfItem;
        /// <summary>
        /// Set once Cancel has run, so closing the form after the Cancel button does not run it again.
        /// </summary>
        private bool cancelled;

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// components, the content object and the bindings below are released only when
			// disposing is true; the finalizer path leaves them alone.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
            if (disposing)
            {
                // The form owns collectionItemContent, so it is disposed here; the null check covers a
                // form built with the parameterless constructor.
                if (collectionItemContent != null)
                    collectionItemContent.Dispose();
                // Bindings are cleared before base.Dispose, which disposes the child controls these
                // bindings are attached to.
                UI.ClearDataBindings(this);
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
            this.components = new System.ComponentModel.Container();
            Keyoti.RapidSpell.RapidSpellChecker rapidSpellChecker6 = new Keyoti.RapidSpell.RapidSpellChecker();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionItemForMusicContentDetailForm));
            this.contentTab = new System.Windows.Forms.TabControl();
            this.detailsTabPage = new System.Windows.Forms.TabPage();
            this.fileLabel = new System.Windows.Forms.Label();
            this.documentBrowseControl = new LE.DocumentBrowseControl();
            this.pictureDetailControl = new LE.PictureDetailControl();
            this.ratingLabel = new System.Windows.Forms.Label();
            this.titleTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.titleLabel = new System.Windows.Forms.Label();
            this.summaryLabel = new System.Windows.Forms.Label();
            this.ratingControl = new LE.RatingControl();
            this.typeLabel = new System.Windows.Forms.Label();
            this.summaryTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.indexTextBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.typeComboBoxControl = new LE.ComboBoxControl();
            this.indexLabel = new System.Windows.Forms.Label();
            this.artistsTabPage = new System.Windows.Forms.TabPage();
            this.artistListForItemControl = new LE.ArtistListForItemControl();
            this.descriptionTabPage = new System.Windows.Forms.TabPage();
            this.mixGroupBox = new System.Windows.Forms.GroupBox();
            this.BPMNumericEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.BPMLabel = new System.Windows.Forms.Label();
            this.mixTypeLabel = new System.Windows.Forms.Label();
            this.mixComboBoxControl = new LE.ComboBoxControl();
            this.runningTimePickerControl = new LE.TimePickerControl();
            this.runningTimeLabel = new System.Windows.Forms.Label();
            this.audioFormatComboBoxControl = new LE.ComboBoxControl();
            this.audioFormatLabel = new System.Windows.Forms.Label();
            this.recordedDateLabel = new System.Windows.Forms.Label();
            this.styleComboBoxControl = new LE.ComboBoxControl();
            this.styleLabel = new System.Windows.Forms.Label();
            this.recordedDatePickerControl = new LE.DatePickerControl();
            this.isLiveCheckbox = new LE.CheckboxControl();
            this.isLiveLabel = new System.Windows.Forms.Label();
            this.isInstrumentalCheckbox = new LE.CheckboxControl();
            this.isInstrumentalLabel = new System.Windows.Forms.Label();
            this.isHiddenCheckbox = new LE.CheckboxControl();
            this.isHiddenLabel = new System.Windows.Forms.Label();
            this.isDemoCheckBox = new LE.CheckboxControl();
            this.isDemoLabel = new System.Windows.Forms.Label();
            this.isBonusCheckBox = new LE.CheckboxControl();
            this.isBonusLabel = new System.Windows.Forms.Label();
            this.venueLabel = new System.Windows.Forms.Label();
            this.venueComboBoxControl = new LE.ComboBoxControl();
            this.studioLabel = new System.Windows.Forms.Label();
            this.studioComboBoxControl = new LE.ComboBoxControl();
            this.tourLabel = new System.Windows.Forms.Label();
            this.tourComboBoxControl = new LE.ComboBoxControl();
            this.lyricsTabPage = new System.Windows.Forms.TabPage();
            this.lyricsTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.notesTabPage = new System.Windows.Forms.TabPage();
            this.notesTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.documentsTabPage = new System.Windows.Forms.TabPage();
            this.documentLinkListControl = new LE.DocumentLinkListControl();
            this.userTabPage = new System.Windows.Forms.TabPage();
            this.userCheck2 = new LE.CheckboxControl();
            this.userCheck1 = new LE.CheckboxControl();
            this.UserCheck2Label = new System.Windows.Forms.Label();
            this.UserCheck1Label = new System.Windows.Forms.Label();
            this.UserDate2Label = new System.Windows.Forms.Label();
            this.UserDate1Label = new System.Windows.Forms.Label();
            this.userDate2 = new LE.DatePickerControl();
            this.userDate1 = new LE.DatePickerControl();
            this.userText2 = new LE.TextBoxControl();
            this.userText1 = new LE.TextBoxControl();
            this.userNumber2 = new LE.NumericTextBoxControl();
            this.userNumber1 = new LE.NumericTextBoxControl();
            this.UserText2Label = new System.Windows.Forms.Label();
            this.UserText1Label = new System.Windows.Forms.Label();
            this.UserNumber2Label = new System.Windows.Forms.Label();
            this.UserNumber1Label = new System.Windows.Forms.Label();
            this.userPick2ComboBoxControl = new LE.ComboBoxControl();
            this.UserPick2Label = new System.Windows.Forms.Label();
            this.userPick1ComboBoxControl = new LE.ComboBoxControl();
            this.UserPick1Label = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
            this.nextItemButton = new System.Windows.Forms.Button();
            this.priorItemButton = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.createCopyLabel = new System.Windows.Forms.LinkLabel();
            this.contentTab.SuspendLayout();
            this.detailsTabPage.SuspendLayout();
            this.artistsTabPage.SuspendLayout();
            this.descriptionTabPage.SuspendLayout();
            this.mixGroupBox.SuspendLayout();
            this.lyricsTabPage.SuspendLayout();
            this.notesTabPage.SuspendLayout();
            this.documentsTabPage.SuspendLayout();
            this.userTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentTab
            // 
            this.contentTab.Controls.Add(this.detailsTabPage);
            this.contentTab.Controls.Add(this.artistsTabPage);
            this.contentTab.Controls.Add(this.descriptionTabPage);
            this.contentTab.Controls.Add(this.lyricsTabPage);
            this.contentTab.Controls.Add(this.notesTabPage);
            this.contentTab.Controls.Add(this.documentsTabPage);
            this.contentTab.Controls.Add(this.userTabPage);
            this.contentTab.Location = new System.Drawing.Point(16, 16);
            this.contentTab.Name = "contentTab";
            this.contentTab.SelectedIndex = 0;
            this.contentTab.Size = new System.Drawing.Size(546, 377);
            this.contentTab.TabIndex = 2;
            // 
            // detailsTabPage
            // 
            this.detailsTabPage.Controls.Add(this.createCopyLabel);
            this.detailsTabPage.Controls.Add(this.fileLabel);
            this.detailsTabPage.Controls.Add(this.documentBrowseControl);
            this.detailsTabPage.Controls.Add(this.pictureDetailControl);
            this.detailsTabPage.Controls.Add(this.ratingLabel);
            this.detailsTabPage.Controls.Add(this.titleTextBox);
            this.detailsTabPage.Controls.Add(this.titleLabel);
            this.detailsTabPage.Controls.Add(this.summaryLabel);
            this.detailsTabPage.Controls.Add(this.ratingControl);
            this.detailsTabPage.Controls.Add(this.summaryTextBox);
            this.detailsTabPage.Controls.Add(this.indexTextBox);
            this.detailsTabPage.Controls.Add(this.indexLabel);
            this.detailsTabPage.Location = new System.Drawing.Point(4, 22);
            this.detailsTabPage.Name = "detailsTabPage";
            this.detailsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.detailsTabPage.Size = new System.Drawing.Size(538, 351);
            this.detailsTabPage.TabIndex = 0;
            this.detailsTabPage.Text = "Details";
            this.detailsTabPage.UseVisualStyleBackColor = true;
            // 
            // fileLabel
            // 
            this.fileLabel.AutoSize = true;
            this.fileLabel.Location = new System.Drawing.Point(16, 296);
            this.fileLabel.Name = "fileLabel";
            this.fileLabel.Size = new System.Drawing.Size(31, 13);
            this.fileLabel.TabIndex = 230;
            this.fileLabel.Text = "File:";
            // 
            // documentBrowseControl
            // 
            this.documentBrowseControl.BackColor = System.Drawing.Color.Transparent;
            this.documentBrowseControl.Disabled = false;
            this.documentBrowseControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.documentBrowseControl.IsDesigning = false;
            this.documentBrowseControl.Location = new System.Drawing.Point(15, 312);
            this.documentBrowseControl.MediaType = null;
            this.documentBrowseControl.Name = "documentBrowseControl";
            this.documentBrowseControl.ReadOnly = false;
            this.documentBrowseControl.Size = new System.Drawing.Size(506, 27);
            this.documentBrowseControl.TabIndex = 5;
            // 
            // pictureDetailControl
            // 
            this.pictureDetailControl.BackColor = System.Drawing.Color.Transparent;
            this.pictureDetailControl.Disabled = false;
            this.pictureDetailControl.DocumentType = LE.DocumentLink.DocumentTypes.Artist;
            this.pictureDetailControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pictureDetailControl.IsDesigning = false;
            this.pictureDetailControl.IsModified = false;
            this.pictureDetailControl.Location = new System.Drawing.Point(11, 20);
            this.pictureDetailControl.Name = "pictureDetailControl";
            this.pictureDetailControl.Size = new System.Drawing.Size(97, 118);
            this.pictureDetailControl.TabIndex = 0;
            // 
            // ratingLabel
            // 
            this.ratingLabel.AutoSize = true;
            this.ratingLabel.Location = new System.Drawing.Point(358, 69);
            this.ratingLabel.Name = "ratingLabel";
            this.ratingLabel.Size = new System.Drawing.Size(48, 13);
            this.ratingLabel.TabIndex = 228;
            this.ratingLabel.Text = "Rating:";
            // 
            // titleTextBox
            // 
            this.titleTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleTextBox.Location = new System.Drawing.Point(122, 39);
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.titleTextBox.ShowCutCopyPasteContextMenu = true;
            this.titleTextBox.Size = new System.Drawing.Size(284, 21);
            this.titleTextBox.TabIndex = 1;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(122, 20);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(36, 13);
            this.titleLabel.TabIndex = 226;
            this.titleLabel.Text = "Title:";
            // 
            // summaryLabel
            // 
            this.summaryLabel.AutoSize = true;
            this.summaryLabel.Location = new System.Drawing.Point(16, 151);
            this.summaryLabel.Name = "summaryLabel";
            this.summaryLabel.Size = new System.Drawing.Size(76, 13);
            this.summaryLabel.TabIndex = 225;
            this.summaryLabel.Text = "Description:";
            // 
            // ratingControl
            // 
            this.ratingControl.BackColor = System.Drawing.Color.Transparent;
            this.ratingControl.Disabled = false;
            this.ratingControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ratingControl.IsDesigning = false;
            this.ratingControl.Location = new System.Drawing.Point(358, 85);
            this.ratingControl.Name = "ratingControl";
            this.ratingControl.Rating = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.ratingControl.ShowSpinEditor = true;
            this.ratingControl.Size = new System.Drawing.Size(153, 25);
            this.ratingControl.TabIndex = 3;
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.BackColor = System.Drawing.Color.Transparent;
            this.typeLabel.Location = new System.Drawing.Point(23, 406);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(44, 13);
            this.typeLabel.TabIndex = 221;
            this.typeLabel.Text = "Type: ";
            this.typeLabel.Visible = false;
            // 
            // summaryTextBox
            // 
            this.summaryTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.summaryTextBox.Location = new System.Drawing.Point(16, 170);
            this.summaryTextBox.Multiline = true;
            this.summaryTextBox.Name = "summaryTextBox";
            this.summaryTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.summaryTextBox.ShowCutCopyPasteContextMenu = true;
            this.summaryTextBox.Size = new System.Drawing.Size(502, 118);
            this.summaryTextBox.TabIndex = 4;
            // 
            // indexTextBox
            // 
            this.indexTextBox.AllowParentheses = Janus.Windows.GridEX.TriState.True;
            this.indexTextBox.Location = new System.Drawing.Point(125, 88);
            this.indexTextBox.Name = "indexTextBox";
            this.indexTextBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.ConvertToZero;
            this.indexTextBox.Size = new System.Drawing.Size(25, 21);
            this.indexTextBox.TabIndex = 2;
            this.indexTextBox.Text = "0";
            this.indexTextBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.indexTextBox.Value = 0;
            this.indexTextBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Integer;
            // 
            // typeComboBoxControl
            // 
            this.typeComboBoxControl.AllowBrowsing = true;
            this.typeComboBoxControl.AllowEditing = true;
            this.typeComboBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.typeComboBoxControl.Disabled = false;
            this.typeComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.typeComboBoxControl.IsDesigning = false;
            this.typeComboBoxControl.Location = new System.Drawing.Point(73, 400);
            this.typeComboBoxControl.Name = "typeComboBoxControl";
            this.typeComboBoxControl.ReadOnly = true;
            this.typeComboBoxControl.Size = new System.Drawing.Size(180, 27);
            this.typeComboBoxControl.TabIndex = 1;
            this.typeComboBoxControl.Visible = false;
            // 
            // indexLabel
            // 
            this.indexLabel.AutoSize = true;
            this.indexLabel.BackColor = System.Drawing.Color.Transparent;
            this.indexLabel.Location = new System.Drawing.Point(123, 69);
            this.indexLabel.Name = "indexLabel";
            this.indexLabel.Size = new System.Drawing.Size(146, 13);
            this.indexLabel.TabIndex = 126;
            this.indexLabel.Text = "Index in list of contents:";
            this.indexLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // artistsTabPage
            // 
            this.artistsTabPage.Controls.Add(this.artistListForItemControl);
            this.artistsTabPage.Location = new System.Drawing.Point(4, 22);
            this.artistsTabPage.Name = "artistsTabPage";
            this.artistsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.artistsTabPage.Size = new System.Drawing.Size(538, 351);
            this.artistsTabPage.TabIndex = 4;
            this.artistsTabPage.Text = "Artists";
            this.artistsTabPage.UseVisualStyleBackColor = true;
            // 
            // artistListForItemControl
            // 
            this.artistListForItemControl.BackColor = System.Drawing.Color.Transparent;
            this.artistListForItemControl.Disabled = false;
            this.artistListForItemControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.artistListForItemControl.IsDesigning = false;
            this.artistListForItemControl.Location = new System.Drawing.Point(14, 16);
            this.artistListForItemControl.Name = "artistListForItemControl";
            this.artistListForItemControl.ShowBrowseButton = false;
            this.artistListForItemControl.ShowExpanded = false;
            this.artistListForItemControl.Size = new System.Drawing.Size(510, 321);
            this.artistListForItemControl.TabIndex = 0;
            // 
            // descriptionTabPage
            // 
            this.descriptionTabPage.Controls.Add(this.mixGroupBox);
            this.descriptionTabPage.Controls.Add(this.runningTimePickerControl);
            this.descriptionTabPage.Controls.Add(this.runningTimeLabel);
            this.descriptionTabPage.Controls.Add(this.audioFormatComboBoxControl);
            this.descriptionTabPage.Controls.Add(this.audioFormatLabel);
            this.descriptionTabPage.Controls.Add(this.recordedDateLabel);
            this.descriptionTabPage.Controls.Add(this.styleComboBoxControl);
            this.descriptionTabPage.Controls.Add(this.styleLabel);
            this.descriptionTabPage.Controls.Add(this.recordedDatePickerControl);
            this.descriptionTabPage.Controls.Add(this.isLiveCheckbox);
            this.descriptionTabPage.Controls.Add(this.isLiveLabel);
            this.descriptionTabPage.Controls.Add(this.isInstrumentalCheckbox);
            this.descriptionTabPage.Controls.Add(this.isInstrumentalLabel);
            this.descriptionTabPage.Controls.Add(this.isHiddenCheckbox);
            this.descriptionTabPage.Controls.Add(this.isHiddenLabel);
            this.descriptionTabPage.Controls.Add(this.isDemoCheckBox);
            this.descriptionTabPage.Controls.Add(this.isDemoLabel);
            this.descriptionTabPage.Controls.Add(this.isBonusCheckBox);
            this.descriptionTabPage.Controls.Add(this.isBonusLabel);
            this.descriptionTabPage.Controls.Add(this.venueLabel);
            this.descriptionTabPage.Controls.Add(this.venueComboBoxControl);
            this.descriptionTabPage.Controls.Add(this.studioLabel);
            this.descriptionTabPage.Controls.Add(this.studioComboBoxControl);
            this.descriptionTabPage.Controls.Add(this.tourLabel);
            this.descriptionTabPage.Controls.Add(this.tourComboBoxControl);
            this.descriptionTabPage.Location = new System.Drawing.Point(4, 22);
            this.descriptionTabPage.Name = "descriptionTabPage";
            this.descriptionTabPage.Size = new System.Drawing.Size(538, 351);
            this.descriptionTabPage.TabIndex = 3;
            this.descriptionTabPage.Text = "Description";
            this.descriptionTabPage.UseVisualStyleBackColor = true;
            // 
            // mixGroupBox
            // 
            this.mixGroupBox.Controls.Add(this.BPMNumericEditBox);
            this.mixGroupBox.Controls.Add(this.BPMLabel);
            this.mixGroupBox.Controls.Add(this.mixTypeLabel);
            this.mixGroupBox.Controls.Add(this.mixComboBoxControl);
            this.mixGroupBox.Location = new System.Drawing.Point(343, 15);
            this.mixGroupBox.Name = "mixGroupBox";
            this.mixGroupBox.Size = new System.Drawing.Size(177, 124);
            this.mixGroupBox.TabIndex = 12;
            this.mixGroupBox.TabStop = false;
            this.mixGroupBox.Text = "Mix";
            // 
            // BPMNumericEditBox
            // 
            this.BPMNumericEditBox.AllowParentheses = Janus.Windows.GridEX.TriState.True;
            this.BPMNumericEditBox.Location = new System.Drawing.Point(13, 91);
            this.BPMNumericEditBox.Name = "BPMNumericEditBox";
            this.BPMNumericEditBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.ConvertToZero;
            this.BPMNumericEditBox.Size = new System.Drawing.Size(25, 21);
            this.BPMNumericEditBox.TabIndex = 14;
            this.BPMNumericEditBox.Text = "0";
            this.BPMNumericEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.BPMNumericEditBox.Value = 0;
            this.BPMNumericEditBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Integer;
            // 
            // BPMLabel
            // 
            this.BPMLabel.AutoSize = true;
            this.BPMLabel.BackColor = System.Drawing.Color.Transparent;
            this.BPMLabel.Location = new System.Drawing.Point(11, 72);
            this.BPMLabel.Name = "BPMLabel";
            this.BPMLabel.Size = new System.Drawing.Size(36, 13);
            this.BPMLabel.TabIndex = 238;
            this.BPMLabel.Text = "BPM:";
            this.BPMLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // mixTypeLabel
            // 
            this.mixTypeLabel.AutoSize = true;
            this.mixTypeLabel.BackColor = System.Drawing.Color.Transparent;
            this.mixTypeLabel.Location = new System.Drawing.Point(11, 21);
            this.mixTypeLabel.Name = "mixTypeLabel";
            this.mixTypeLabel.Size = new System.Drawing.Size(40, 13);
            this.mixTypeLabel.TabIndex = 236;
            this.mixTypeLabel.Text = "Type:";
            // 
            // mixComboBoxControl
            // 
            this.mixComboBoxControl.AllowBrowsing = true;
            this.mixComboBoxControl.AllowEditing = true;
            this.mixComboBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.mixComboBoxControl.Disabled = false;
            this.mixComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mixComboBoxControl.IsDesigning = false;
            this.mixComboBoxControl.Location = new System.Drawing.Point(8, 39);
            this.mixComboBoxControl.Name = "mixComboBoxControl";
            this.mixComboBoxControl.ReadOnly = true;
            this.mixComboBoxControl.Size = new System.Drawing.Size(162, 26);
            this.mixComboBoxControl.TabIndex = 13;
            this.mixComboBoxControl.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveMix);
            this.mixComboBoxControl.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditMix);
            // 
            // runningTimePickerControl
            // 
            this.runningTimePickerControl.BackColor = System.Drawing.Color.Transparent;
            this.runningTimePickerControl.Disabled = false;
            this.runningTimePickerControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.runningTimePickerControl.IsDesigning = false;
            this.runningTimePickerControl.Location = new System.Drawing.Point(130, 111);
            this.runningTimePickerControl.Name = "runningTimePickerControl";
            this.runningTimePickerControl.Ordinal = 0;
            this.runningTimePickerControl.Size = new System.Drawing.Size(103, 27);
            this.runningTimePickerControl.TabIndex = 3;
            // 
            // runningTimeLabel
            // 
            this.runningTimeLabel.BackColor = System.Drawing.Color.Transparent;
            this.runningTimeLabel.Location = new System.Drawing.Point(16, 117);
            this.runningTimeLabel.Name = "runningTimeLabel";
            this.runningTimeLabel.Size = new System.Drawing.Size(108, 22);
            this.runningTimeLabel.TabIndex = 254;
            this.runningTimeLabel.Text = "Running time:";
            // 
            // audioFormatComboBoxControl
            // 
            this.audioFormatComboBoxControl.AllowBrowsing = true;
            this.audioFormatComboBoxControl.AllowEditing = true;
            this.audioFormatComboBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.audioFormatComboBoxControl.Disabled = false;
            this.audioFormatComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.audioFormatComboBoxControl.IsDesigning = false;
            this.audioFormatComboBoxControl.Location = new System.Drawing.Point(130, 46);
            this.audioFormatComboBoxControl.Name = "audioFormatComboBoxControl";
            this.audioFormatComboBoxControl.ReadOnly = true;
            this.audioFormatComboBoxControl.Size = new System.Drawing.Size(190, 26);
            this.audioFormatComboBoxControl.TabIndex = 1;
            this.audioFormatComboBoxControl.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveAudioFormat);
            this.audioFormatComboBoxControl.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditAudioFormat);
            // 
            // audioFormatLabel
            // 
            this.audioFormatLabel.BackColor = System.Drawing.Color.Transparent;
            this.audioFormatLabel.Location = new System.Drawing.Point(16, 52);
            this.audioFormatLabel.Name = "audioFormatLabel";
            this.audioFormatLabel.Size = new System.Drawing.Size(108, 22);
            this.audioFormatLabel.TabIndex = 252;
            this.audioFormatLabel.Text = "Audio:";
            // 
            // recordedDateLabel
            // 
            this.recordedDateLabel.BackColor = System.Drawing.Color.Transparent;
            this.recordedDateLabel.Location = new System.Drawing.Point(16, 84);
            this.recordedDateLabel.Name = "recordedDateLabel";
            this.recordedDateLabel.Size = new System.Drawing.Size(108, 22);
            this.recordedDateLabel.TabIndex = 251;
            this.recordedDateLabel.Text = "Recorded date:";
            // 
            // styleComboBoxControl
            // 
            this.styleComboBoxControl.AllowBrowsing = true;
            this.styleComboBoxControl.AllowEditing = true;
            this.styleComboBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.styleComboBoxControl.Disabled = false;
            this.styleComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.styleComboBoxControl.IsDesigning = false;
            this.styleComboBoxControl.Location = new System.Drawing.Point(130, 15);
            this.styleComboBoxControl.Name = "styleComboBoxControl";
            this.styleComboBoxControl.ReadOnly = true;
            this.styleComboBoxControl.Size = new System.Drawing.Size(190, 26);
            this.styleComboBoxControl.TabIndex = 0;
            this.styleComboBoxControl.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveStyle);
            this.styleComboBoxControl.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditStyle);
            // 
            // styleLabel
            // 
            this.styleLabel.BackColor = System.Drawing.Color.Transparent;
            this.styleLabel.Location = new System.Drawing.Point(16, 20);
            this.styleLabel.Name = "styleLabel";
            this.styleLabel.Size = new System.Drawing.Size(108, 22);
            this.styleLabel.TabIndex = 249;
            this.styleLabel.Text = "Style:";
            // 
            // recordedDatePickerControl
            // 
            this.recordedDatePickerControl.BackColor = System.Drawing.Color.Transparent;
            this.recordedDatePickerControl.Disabled = false;
            this.recordedDatePickerControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.recordedDatePickerControl.IsDesigning = false;
            this.recordedDatePickerControl.Location = new System.Drawing.Point(130, 78);
            this.recordedDatePickerControl.Name = "recordedDatePickerControl";
            this.recordedDatePickerControl.Ordinal = 0;
            this.recordedDatePickerControl.Size = new System.Drawing.Size(135, 27);
            this.recordedDatePickerControl.TabIndex = 2;
            // 
            // isLiveCheckbox
            // 
            this.isLiveCheckbox.BackColor = System.Drawing.Color.Transparent;
            this.isLiveCheckbox.Disabled = false;
            this.isLiveCheckbox.IsDesigning = false;
            this.isLiveCheckbox.Location = new System.Drawing.Point(299, 186);
            this.isLiveCheckbox.MaximumSize = new System.Drawing.Size(41, 19);
            this.isLiveCheckbox.Name = "isLiveCheckbox";
            this.isLiveCheckbox.Size = new System.Drawing.Size(22, 19);
            this.isLiveCheckbox.TabIndex = 8;
            // 
            // isLiveLabel
            // 
            this.isLiveLabel.AutoSize = true;
            this.isLiveLabel.BackColor = System.Drawing.Color.Transparent;
            this.isLiveLabel.Location = new System.Drawing.Point(184, 188);
            this.isLiveLabel.Name = "isLiveLabel";
            this.isLiveLabel.Size = new System.Drawing.Size(53, 13);
            this.isLiveLabel.TabIndex = 247;
            this.isLiveLabel.Text = "Is live?:";
            // 
            // isInstrumentalCheckbox
            // 
            this.isInstrumentalCheckbox.BackColor = System.Drawing.Color.Transparent;
            this.isInstrumentalCheckbox.Disabled = false;
            this.isInstrumentalCheckbox.IsDesigning = false;
            this.isInstrumentalCheckbox.Location = new System.Drawing.Point(299, 161);
            this.isInstrumentalCheckbox.MaximumSize = new System.Drawing.Size(35, 19);
            this.isInstrumentalCheckbox.Name = "isInstrumentalCheckbox";
            this.isInstrumentalCheckbox.Size = new System.Drawing.Size(22, 19);
            this.isInstrumentalCheckbox.TabIndex = 7;
            // 
            // isInstrumentalLabel
            // 
            this.isInstrumentalLabel.AutoSize = true;
            this.isInstrumentalLabel.BackColor = System.Drawing.Color.Transparent;
            this.isInstrumentalLabel.Location = new System.Drawing.Point(184, 166);
            this.isInstrumentalLabel.Name = "isInstrumentalLabel";
            this.isInstrumentalLabel.Size = new System.Drawing.Size(104, 13);
            this.isInstrumentalLabel.TabIndex = 245;
            this.isInstrumentalLabel.Text = "Is instrumental?:";
            // 
            // isHiddenCheckbox
            // 
            this.isHiddenCheckbox.BackColor = System.Drawing.Color.Transparent;
            this.isHiddenCheckbox.Disabled = false;
            this.isHiddenCheckbox.IsDesigning = false;
            this.isHiddenCheckbox.Location = new System.Drawing.Point(135, 207);
            this.isHiddenCheckbox.MaximumSize = new System.Drawing.Size(30, 19);
            this.isHiddenCheckbox.Name = "isHiddenCheckbox";
            this.isHiddenCheckbox.Size = new System.Drawing.Size(22, 19);
            this.isHiddenCheckbox.TabIndex = 6;
            // 
            // isHiddenLabel
            // 
            this.isHiddenLabel.AutoSize = true;
            this.isHiddenLabel.BackColor = System.Drawing.Color.Transparent;
            this.isHiddenLabel.Location = new System.Drawing.Point(16, 209);
            this.isHiddenLabel.Name = "isHiddenLabel";
            this.isHiddenLabel.Size = new System.Drawing.Size(71, 13);
            this.isHiddenLabel.TabIndex = 243;
            this.isHiddenLabel.Text = "Is hidden?:";
            // 
            // isDemoCheckBox
            // 
            this.isDemoCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.isDemoCheckBox.Disabled = false;
            this.isDemoCheckBox.IsDesigning = false;
            this.isDemoCheckBox.Location = new System.Drawing.Point(135, 185);
            this.isDemoCheckBox.MaximumSize = new System.Drawing.Size(26, 19);
            this.isDemoCheckBox.Name = "isDemoCheckBox";
            this.isDemoCheckBox.Size = new System.Drawing.Size(22, 19);
            this.isDemoCheckBox.TabIndex = 5;
            // 
            // isDemoLabel
            // 
            this.isDemoLabel.AutoSize = true;
            this.isDemoLabel.BackColor = System.Drawing.Color.Transparent;
            this.isDemoLabel.Location = new System.Drawing.Point(16, 188);
            this.isDemoLabel.Name = "isDemoLabel";
            this.isDemoLabel.Size = new System.Drawing.Size(65, 13);
            this.isDemoLabel.TabIndex = 241;
            this.isDemoLabel.Text = "Is demo?:";
            // 
            // isBonusCheckBox
            // 
            this.isBonusCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.isBonusCheckBox.Disabled = false;
            this.isBonusCheckBox.IsDesigning = false;
            this.isBonusCheckBox.Location = new System.Drawing.Point(135, 163);
            this.isBonusCheckBox.MaximumSize = new System.Drawing.Size(22, 19);
            this.isBonusCheckBox.Name = "isBonusCheckBox";
            this.isBonusCheckBox.Size = new System.Drawing.Size(22, 19);
            this.isBonusCheckBox.TabIndex = 4;
            // 
            // isBonusLabel
            // 
            this.isBonusLabel.AutoSize = true;
            this.isBonusLabel.BackColor = System.Drawing.Color.Transparent;
            this.isBonusLabel.Location = new System.Drawing.Point(16, 166);
            this.isBonusLabel.Name = "isBonusLabel";
            this.isBonusLabel.Size = new System.Drawing.Size(100, 13);
            this.isBonusLabel.TabIndex = 239;
            this.isBonusLabel.Text = "Is bonus track?:";
            // 
            // venueLabel
            // 
            this.venueLabel.AutoSize = true;
            this.venueLabel.BackColor = System.Drawing.Color.Transparent;
            this.venueLabel.Location = new System.Drawing.Point(16, 276);
            this.venueLabel.Name = "venueLabel";
            this.venueLabel.Size = new System.Drawing.Size(48, 13);
            this.venueLabel.TabIndex = 236;
            this.venueLabel.Text = "Venue:";
            // 
            // venueComboBoxControl
            // 
            this.venueComboBoxControl.AllowBrowsing = true;
            this.venueComboBoxControl.AllowEditing = true;
            this.venueComboBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.venueComboBoxControl.Disabled = false;
            this.venueComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.venueComboBoxControl.IsDesigning = false;
            this.venueComboBoxControl.Location = new System.Drawing.Point(130, 271);
            this.venueComboBoxControl.Name = "venueComboBoxControl";
            this.venueComboBoxControl.ReadOnly = true;
            this.venueComboBoxControl.Size = new System.Drawing.Size(190, 26);
            this.venueComboBoxControl.TabIndex = 10;
            this.venueComboBoxControl.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveVenue);
            this.venueComboBoxControl.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditVenue);
            // 
            // studioLabel
            // 
            this.studioLabel.AutoSize = true;
            this.studioLabel.BackColor = System.Drawing.Color.Transparent;
            this.studioLabel.Location = new System.Drawing.Point(16, 245);
            this.studioLabel.Name = "studioLabel";
            this.studioLabel.Size = new System.Drawing.Size(48, 13);
            this.studioLabel.TabIndex = 235;
            this.studioLabel.Text = "Studio:";
            // 
            // studioComboBoxControl
            // 
            this.studioComboBoxControl.AllowBrowsing = true;
            this.studioComboBoxControl.AllowEditing = true;
            this.studioComboBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.studioComboBoxControl.Disabled = false;
            this.studioComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.studioComboBoxControl.IsDesigning = false;
            this.studioComboBoxControl.Location = new System.Drawing.Point(130, 240);
            this.studioComboBoxControl.Name = "studioComboBoxControl";
            this.studioComboBoxControl.ReadOnly = true;
            this.studioComboBoxControl.Size = new System.Drawing.Size(190, 26);
            this.studioComboBoxControl.TabIndex = 9;
            this.studioComboBoxControl.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveStudio);
            this.studioComboBoxControl.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditStudio);
            // 
            // tourLabel
            // 
            this.tourLabel.AutoSize = true;
            this.tourLabel.BackColor = System.Drawing.Color.Transparent;
            this.tourLabel.Location = new System.Drawing.Point(16, 308);
            this.tourLabel.Name = "tourLabel";
            this.tourLabel.Size = new System.Drawing.Size(38, 13);
            this.tourLabel.TabIndex = 234;
            this.tourLabel.Text = "Tour:";
            // 
            // tourComboBoxControl
            // 
            this.tourComboBoxControl.AllowBrowsing = true;
            this.tourComboBoxControl.AllowEditing = true;
            this.tourComboBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.tourComboBoxControl.Disabled = false;
            this.tourComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tourComboBoxControl.IsDesigning = false;
            this.tourComboBoxControl.Location = new System.Drawing.Point(130, 302);
            this.tourComboBoxControl.Name = "tourComboBoxControl";
            this.tourComboBoxControl.ReadOnly = true;
            this.tourComboBoxControl.Size = new System.Drawing.Size(190, 27);
            this.tourComboBoxControl.TabIndex = 11;
            this.tourComboBoxControl.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveTour);
            this.tourComboBoxControl.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditTour);
            // 
            // lyricsTabPage
            // 
            this.lyricsTabPage.Controls.Add(this.lyricsTextBox);
            this.lyricsTabPage.Location = new System.Drawing.Point(4, 22);
            this.lyricsTabPage.Name = "lyricsTabPage";
            this.lyricsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.lyricsTabPage.Size = new System.Drawing.Size(538, 351);
            this.lyricsTabPage.TabIndex = 1;
            this.lyricsTabPage.Text = "Lyrics";
            this.lyricsTabPage.UseVisualStyleBackColor = true;
            // 
            // lyricsTextBox
            // 
            this.lyricsTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lyricsTextBox.Location = new System.Drawing.Point(16, 16);
            this.lyricsTextBox.Multiline = true;
            this.lyricsTextBox.Name = "lyricsTextBox";
            this.lyricsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lyricsTextBox.ShowCutCopyPasteContextMenu = true;
            this.lyricsTextBox.Size = new System.Drawing.Size(505, 318);
            this.lyricsTextBox.TabIndex = 5;
            // 
            // notesTabPage
            // 
            this.notesTabPage.Controls.Add(this.notesTextBox);
            this.notesTabPage.Location = new System.Drawing.Point(4, 22);
            this.notesTabPage.Name = "notesTabPage";
            this.notesTabPage.Size = new System.Drawing.Size(538, 351);
            this.notesTabPage.TabIndex = 2;
            this.notesTabPage.Text = "Notes";
            this.notesTabPage.UseVisualStyleBackColor = true;
            // 
            // notesTextBox
            // 
            this.notesTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.notesTextBox.Location = new System.Drawing.Point(16, 16);
            this.notesTextBox.Multiline = true;
            this.notesTextBox.Name = "notesTextBox";
            this.notesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.notesTextBox.ShowCutCopyPasteContextMenu = true;
            this.notesTextBox.Size = new System.Drawing.Size(505, 318);
            this.notesTextBox.TabIndex = 6;
            // 
            // documentsTabPage
            // 
            this.documentsTabPage.Controls.Add(this.documentLinkListControl);
            this.documentsTabPage.Location = new System.Drawing.Point(4, 22);
            this.documentsTabPage.Name = "documentsTabPage";
            this.documentsTabPage.Size = new System.Drawing.Size(538, 351);
            this.documentsTabPage.TabIndex = 6;
            this.documentsTabPage.Text = "Documents";
            this.documentsTabPage.UseVisualStyleBackColor = true;
            // 
            // documentLinkListControl
            // 
            this.documentLinkListControl.BackColor = System.Drawing.Color.Transparent;
            this.documentLinkListControl.Disabled = false;
            this.documentLinkListControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.documentLinkListControl.IsDesigning = false;
            this.documentLinkListControl.Location = new System.Drawing.Point(16, 16);
            this.documentLinkListControl.Name = "documentLinkListControl";
            this.documentLinkListControl.Size = new System.Drawing.Size(508, 321);
            this.documentLinkListControl.TabIndex = 0;
            // 
            // userTabPage
            // 
            this.userTabPage.Controls.Add(this.userCheck2);
            this.userTabPage.Controls.Add(this.userCheck1);
            this.userTabPage.Controls.Add(this.UserCheck2Label);
            this.userTabPage.Controls.Add(this.UserCheck1Label);
            this.userTabPage.Controls.Add(this.UserDate2Label);
            this.userTabPage.Controls.Add(this.UserDate1Label);
            this.userTabPage.Controls.Add(this.userDate2);
            this.userTabPage.Controls.Add(this.userDate1);
            this.userTabPage.Controls.Add(this.userText2);
            this.userTabPage.Controls.Add(this.userText1);
            this.userTabPage.Controls.Add(this.userNumber2);
            this.userTabPage.Controls.Add(this.userNumber1);
            this.userTabPage.Controls.Add(this.UserText2Label);
            this.userTabPage.Controls.Add(this.UserText1Label);
            this.userTabPage.Controls.Add(this.UserNumber2Label);
            this.userTabPage.Controls.Add(this.UserNumber1Label);
            this.userTabPage.Controls.Add(this.userPick2ComboBoxControl);
            this.userTabPage.Controls.Add(this.UserPick2Label);
            this.userTabPage.Controls.Add(this.userPick1ComboBoxControl);
            this.userTabPage.Controls.Add(this.UserPick1Label);
            this.userTabPage.Location = new System.Drawing.Point(4, 22);
            this.userTabPage.Name = "userTabPage";
            this.userTabPage.Size = new System.Drawing.Size(538, 351);
            this.userTabPage.TabIndex = 5;
            this.userTabPage.Text = "User";
            this.userTabPage.UseVisualStyleBackColor = true;
            // 
            // userCheck2
            // 
            this.userCheck2.BackColor = System.Drawing.Color.Transparent;
            this.userCheck2.Disabled = false;
            this.userCheck2.IsDesigning = false;
            this.userCheck2.Location = new System.Drawing.Point(118, 285);
            this.userCheck2.MaximumSize = new System.Drawing.Size(22, 19);
            this.userCheck2.Name = "userCheck2";
            this.userCheck2.Size = new System.Drawing.Size(22, 19);
            this.userCheck2.TabIndex = 9;
            // 
            // userCheck1
            // 
            this.userCheck1.BackColor = System.Drawing.Color.Transparent;
            this.userCheck1.Disabled = false;
            this.userCheck1.IsDesigning = false;
            this.userCheck1.Location = new System.Drawing.Point(118, 263);
            this.userCheck1.MaximumSize = new System.Drawing.Size(22, 19);
            this.userCheck1.Name = "userCheck1";
            this.userCheck1.Size = new System.Drawing.Size(22, 19);
            this.userCheck1.TabIndex = 8;
            // 
            // UserCheck2Label
            // 
            this.UserCheck2Label.AutoSize = true;
            this.UserCheck2Label.BackColor = System.Drawing.Color.Transparent;
            this.UserCheck2Label.Location = new System.Drawing.Point(16, 287);
            this.UserCheck2Label.Name = "UserCheck2Label";
            this.UserCheck2Label.Size = new System.Drawing.Size(69, 13);
            this.UserCheck2Label.TabIndex = 272;
            this.UserCheck2Label.Text = "Check (2):";
            // 
            // UserCheck1Label
            // 
            this.UserCheck1Label.AutoSize = true;
            this.UserCheck1Label.BackColor = System.Drawing.Color.Transparent;
            this.UserCheck1Label.Location = new System.Drawing.Point(16, 264);
            this.UserCheck1Label.Name = "UserCheck1Label";
            this.UserCheck1Label.Size = new System.Drawing.Size(69, 13);
            this.UserCheck1Label.TabIndex = 271;
            this.UserCheck1Label.Text = "Check (1):";
            // 
            // UserDate2Label
            // 
            this.UserDate2Label.AutoSize = true;
            this.UserDate2Label.BackColor = System.Drawing.Color.Transparent;
            this.UserDate2Label.Location = new System.Drawing.Point(16, 238);
            this.UserDate2Label.Name = "UserDate2Label";
            this.UserDate2Label.Size = new System.Drawing.Size(60, 13);
            this.UserDate2Label.TabIndex = 268;
            this.UserDate2Label.Text = "Date (2):";
            // 
            // UserDate1Label
            // 
            this.UserDate1Label.AutoSize = true;
            this.UserDate1Label.BackColor = System.Drawing.Color.Transparent;
            this.UserDate1Label.Location = new System.Drawing.Point(16, 208);
            this.UserDate1Label.Name = "UserDate1Label";
            this.UserDate1Label.Size = new System.Drawing.Size(60, 13);
            this.UserDate1Label.TabIndex = 267;
            this.UserDate1Label.Text = "Date (1):";
            // 
            // userDate2
            // 
            this.userDate2.BackColor = System.Drawing.Color.Transparent;
            this.userDate2.Disabled = false;
            this.userDate2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.userDate2.IsDesigning = false;
            this.userDate2.Location = new System.Drawing.Point(118, 232);
            this.userDate2.Name = "userDate2";
            this.userDate2.Ordinal = 0;
            this.userDate2.Size = new System.Drawing.Size(131, 27);
            this.userDate2.TabIndex = 7;
            // 
            // userDate1
            // 
            this.userDate1.BackColor = System.Drawing.Color.Transparent;
            this.userDate1.Disabled = false;
            this.userDate1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.userDate1.IsDesigning = false;
            this.userDate1.Location = new System.Drawing.Point(118, 201);
            this.userDate1.Name = "userDate1";
            this.userDate1.Ordinal = 0;
            this.userDate1.Size = new System.Drawing.Size(131, 27);
            this.userDate1.TabIndex = 6;
            // 
            // userText2
            // 
            this.userText2.BackColor = System.Drawing.Color.Transparent;
            this.userText2.Disabled = false;
            this.userText2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userText2.IsDesigning = false;
            this.userText2.Location = new System.Drawing.Point(117, 107);
            this.userText2.Multiline = false;
            this.userText2.Name = "userText2";
            this.userText2.Size = new System.Drawing.Size(307, 27);
            this.userText2.TabIndex = 3;
            // 
            // userText1
            // 
            this.userText1.BackColor = System.Drawing.Color.Transparent;
            this.userText1.Disabled = false;
            this.userText1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userText1.IsDesigning = false;
            this.userText1.Location = new System.Drawing.Point(117, 76);
            this.userText1.Multiline = false;
            this.userText1.Name = "userText1";
            this.userText1.Size = new System.Drawing.Size(307, 27);
            this.userText1.TabIndex = 2;
            // 
            // userNumber2
            // 
            this.userNumber2.BackColor = System.Drawing.Color.Transparent;
            this.userNumber2.Disabled = false;
            this.userNumber2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userNumber2.Format = Janus.Windows.GridEX.NumericEditValueType.Double2;
            this.userNumber2.IsDesigning = false;
            this.userNumber2.Location = new System.Drawing.Point(118, 45);
            this.userNumber2.Name = "userNumber2";
            this.userNumber2.Size = new System.Drawing.Size(46, 27);
            this.userNumber2.TabIndex = 1;
            // 
            // userNumber1
            // 
            this.userNumber1.BackColor = System.Drawing.Color.Transparent;
            this.userNumber1.Disabled = false;
            this.userNumber1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userNumber1.Format = Janus.Windows.GridEX.NumericEditValueType.Double2;
            this.userNumber1.IsDesigning = false;
            this.userNumber1.Location = new System.Drawing.Point(118, 14);
            this.userNumber1.Name = "userNumber1";
            this.userNumber1.Size = new System.Drawing.Size(46, 27);
            this.userNumber1.TabIndex = 0;
            // 
            // UserText2Label
            // 
            this.UserText2Label.AutoSize = true;
            this.UserText2Label.BackColor = System.Drawing.Color.Transparent;
            this.UserText2Label.Location = new System.Drawing.Point(16, 112);
            this.UserText2Label.Name = "UserText2Label";
            this.UserText2Label.Size = new System.Drawing.Size(58, 13);
            this.UserText2Label.TabIndex = 264;
            this.UserText2Label.Text = "Text (2):";
            // 
            // UserText1Label
            // 
            this.UserText1Label.AutoSize = true;
            this.UserText1Label.BackColor = System.Drawing.Color.Transparent;
            this.UserText1Label.Location = new System.Drawing.Point(16, 82);
            this.UserText1Label.Name = "UserText1Label";
            this.UserText1Label.Size = new System.Drawing.Size(58, 13);
            this.UserText1Label.TabIndex = 263;
            this.UserText1Label.Text = "Text (1):";
            // 
            // UserNumber2Label
            // 
            this.UserNumber2Label.AutoSize = true;
            this.UserNumber2Label.BackColor = System.Drawing.Color.Transparent;
            this.UserNumber2Label.Location = new System.Drawing.Point(16, 51);
            this.UserNumber2Label.Name = "UserNumber2Label";
            this.UserNumber2Label.Size = new System.Drawing.Size(78, 13);
            this.UserNumber2Label.TabIndex = 262;
            this.UserNumber2Label.Text = "Number (2):";
            // 
            // UserNumber1Label
            // 
            this.UserNumber1Label.AutoSize = true;
            this.UserNumber1Label.BackColor = System.Drawing.Color.Transparent;
            this.UserNumber1Label.Location = new System.Drawing.Point(16, 20);
            this.UserNumber1Label.Name = "UserNumber1Label";
            this.UserNumber1Label.Size = new System.Drawing.Size(78, 13);
            this.UserNumber1Label.TabIndex = 261;
            this.UserNumber1Label.Text = "Number (1):";
            // 
            // userPick2ComboBoxControl
            // 
            this.userPick2ComboBoxControl.AllowBrowsing = true;
            this.userPick2ComboBoxControl.AllowEditing = true;
            this.userPick2ComboBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.userPick2ComboBoxControl.Disabled = false;
            this.userPick2ComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.userPick2ComboBoxControl.IsDesigning = false;
            this.userPick2ComboBoxControl.Location = new System.Drawing.Point(118, 169);
            this.userPick2ComboBoxControl.Name = "userPick2ComboBoxControl";
            this.userPick2ComboBoxControl.ReadOnly = true;
            this.userPick2ComboBoxControl.Size = new System.Drawing.Size(306, 26);
            this.userPick2ComboBoxControl.TabIndex = 5;
            this.userPick2ComboBoxControl.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveUser2Content);
            this.userPick2ComboBoxControl.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditUser2Content);
            // 
            // UserPick2Label
            // 
            this.UserPick2Label.AutoSize = true;
            this.UserPick2Label.BackColor = System.Drawing.Color.Transparent;
            this.UserPick2Label.Location = new System.Drawing.Point(16, 175);
            this.UserPick2Label.Name = "UserPick2Label";
            this.UserPick2Label.Size = new System.Drawing.Size(49, 13);
            this.UserPick2Label.TabIndex = 256;
            this.UserPick2Label.Text = "User 2:";
            // 
            // userPick1ComboBoxControl
            // 
            this.userPick1ComboBoxControl.AllowBrowsing = true;
            this.userPick1ComboBoxControl.AllowEditing = true;
            this.userPick1ComboBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.userPick1ComboBoxControl.Disabled = false;
            this.userPick1ComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.userPick1ComboBoxControl.IsDesigning = false;
            this.userPick1ComboBoxControl.Location = new System.Drawing.Point(118, 138);
            this.userPick1ComboBoxControl.Name = "userPick1ComboBoxControl";
            this.userPick1ComboBoxControl.ReadOnly = true;
            this.userPick1ComboBoxControl.Size = new System.Drawing.Size(306, 26);
            this.userPick1ComboBoxControl.TabIndex = 4;
            this.userPick1ComboBoxControl.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveUser1Content);
            this.userPick1ComboBoxControl.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditUser1Content);
            // 
            // UserPick1Label
            // 
            this.UserPick1Label.AutoSize = true;
            this.UserPick1Label.BackColor = System.Drawing.Color.Transparent;
            this.UserPick1Label.Location = new System.Drawing.Point(16, 143);
            this.UserPick1Label.Name = "UserPick1Label";
            this.UserPick1Label.Size = new System.Drawing.Size(49, 13);
            this.UserPick1Label.TabIndex = 255;
            this.UserPick1Label.Text = "User 1:";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(484, 400);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OKButton.Location = new System.Drawing.Point(403, 400);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 25);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // rapidSpell
            // 
            this.rapidSpell.AddMenuText = "Add";
            this.rapidSpell.AllowMixedCase = false;
            this.rapidSpell.CheckAsYouType = true;
            this.rapidSpell.CheckCompoundWords = false;
            this.rapidSpell.ConsiderationRange = 80;
            this.rapidSpell.DictFilePath = null;
            this.rapidSpell.GUILanguage = Keyoti.RapidSpell.LanguageType.English;
            this.rapidSpell.IgnoreAllMenuText = "Ignore All";
            this.rapidSpell.IgnoreCapitalizedWords = false;
            this.rapidSpell.IgnoreURLsAndEmailAddresses = true;
            this.rapidSpell.IgnoreWordsWithDigits = true;
            this.rapidSpell.IncludeUserDictionaryInSuggestions = false;
            this.rapidSpell.LanguageParser = Keyoti.RapidSpell.LanguageType.English;
            this.rapidSpell.LookIntoHyphenatedText = true;
            rapidSpellChecker6.AllowMixedCase = false;
            rapidSpellChecker6.CheckCompoundWords = false;
            rapidSpellChecker6.DictFilePath = null;
            rapidSpellChecker6.IgnoreList = ((System.Collections.ArrayList)(resources.GetObject("rapidSpellChecker6.IgnoreList")));
            rapidSpellChecker6.IgnoreRtfCodes = false;
            rapidSpellChecker6.IgnoreURLsAndEmailAddresses = true;
            rapidSpellChecker6.IgnoreWordsWithDigits = true;
            rapidSpellChecker6.IgnoreXML = false;
            rapidSpellChecker6.LanguageParser = Keyoti.RapidSpell.LanguageType.English;
            rapidSpellChecker6.LookIntoHyphenatedText = true;
            rapidSpellChecker6.ShareDictionary = false;
            rapidSpellChecker6.SuggestSplitWords = true;
            rapidSpellChecker6.userDictionary = null;
            rapidSpellChecker6.V2Parser = true;
            rapidSpellChecker6.WarnDuplicates = true;
            this.rapidSpell.RapidSpellChecker = rapidSpellChecker6;
            this.rapidSpell.SeparateHyphenWords = false;
            this.rapidSpell.ShowAddMenuOption = true;
            this.rapidSpell.ShowSuggestionsContextMenu = true;
            this.rapidSpell.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.HashingSuggestions;
            this.rapidSpell.SuggestSplitWords = true;
            this.rapidSpell.TextComponent = null;
            this.rapidSpell.UnderlineColor = System.Drawing.Color.Red;
            this.rapidSpell.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.Squiggle;
            this.rapidSpell.UserDictionaryFile = null;
            this.rapidSpell.V2Parser = true;
            // 
            // nextItemButton
            // 
            this.nextItemButton.Image = ((System.Drawing.Image)(resources.GetObject("nextItemButton.Image")));
            this.nextItemButton.Location = new System.Drawing.Point(531, 5);
            this.nextItemButton.Name = "nextItemButton";
            this.nextItemButton.Size = new System.Drawing.Size(29, 25);
            this.nextItemButton.TabIndex = 1;
            this.toolTip.SetToolTip(this.nextItemButton, "Next");
            this.nextItemButton.UseVisualStyleBackColor = true;
            this.nextItemButton.Click += new System.EventHandler(this.nextItemButton_Click);
            // 
            // priorItemButton
            // 
            this.priorItemButton.Image = ((System.Drawing.Image)(resources.GetObject("priorItemButton.Image")));
            this.priorItemButton.Location = new System.Drawing.Point(497, 5);
            this.priorItemButton.Name = "priorItemButton";
            this.priorItemButton.Size = new System.Drawing.Size(29, 25);
            this.priorItemButton.TabIndex = 0;
            this.toolTip.SetToolTip(this.priorItemButton, "Prior");
            this.priorItemButton.UseVisualStyleBackColor = true;
            this.priorItemButton.Click += new System.EventHandler(this.priorItemButton_Click);
            // 
            // createCopyLabel
            // 
            this.createCopyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.createCopyLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.createCopyLabel.LinkColor = System.Drawing.SystemColors.Desktop;
            this.createCopyLabel.Location = new System.Drawing.Point(417, 39);
            this.createCopyLabel.Name = "createCopyLabel";
            this.createCopyLabel.Size = new System.Drawing.Size(104, 32);
            this.createCopyLabel.TabIndex = 231;
            this.createCopyLabel.TabStop = true;
            this.createCopyLabel.Text = "Click to create a copy of this item";
            this.createCopyLabel.Click += new System.EventHandler(this.createCopyLabel_Click);
            // 
            // CollectionItemForMusicContentDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 432);
            this.Controls.Add(this.priorItemButton);
            this.Controls.Add(this.nextItemButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.contentTab);
            this.Controls.Add(this.typeComboBoxControl);
            this.Controls.Add(this.typeLabel);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CollectionItemForMusicContentDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CollectionItemForMusicContentDetailForm";
            this.Shown += new System.EventHandler(this.CollectionItemForMusicContentDetailForm_Shown);
            this.contentTab.ResumeLayout(false);
            this.detailsTabPage.ResumeLayout(false);
            this.detailsTabPage.PerformLayout();
            this.artistsTabPage.ResumeLayout(false);
            this.descriptionTabPage.ResumeLayout(false);
            this.descriptionTabPage.PerformLayout();
            this.mixGroupBox.ResumeLayout(false);
            this.mixGroupBox.PerformLayout();
            this.lyricsTabPage.ResumeLayout(false);
            this.lyricsTabPage.PerformLayout();
            this.notesTabPage.ResumeLayout(false);
            this.notesTabPage.PerformLayout();
            this.documentsTabPage.ResumeLayout(false);
            this.userTabPage.ResumeLayout(false);
            this.userTabPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Returns the ID of the object being edited
        /// </summary>
        public int ID
        {
            get
            {
                // Reads straight from the content object, so it throws a NullReferenceException on
                // a form built with the parameterless constructor; CreateCopy relies on it.
                return collectionItemContent.ID;
            }
        }

		/// <summary>
		/// Constructor for display of new item.
		/// </summary>
		public CollectionItemForMusicContentDetailForm() : base()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		/// <summary>
		/// Constructor for display of existing item.
		/// </summary>
		public CollectionItemForMusicContentDetailForm(int ID, int collectionItemID, Media mediaType) : this()
		{
			// Builds a fresh content object under the parent item collectionItemID. Initialize
			// must follow, because it reads that object's parent media type and NewlyCreated flag
			// and binds every control to it.
			collectionItemContent = new CollectionItemContent(collectionItemID, mediaType, -1);
            Initialize();
        }

        /// <summary>
        /// Used to dynamically load existing item
        /// </summary>
        public CollectionItemForMusicContentDetailForm(int ID, Media mediaType) : this()
        {
            // Loads the existing entry with the given ID before Initialize binds it; prior and
            // next stay enabled unless the loaded object reports NewlyCreated.
            collectionItemContent = new CollectionItemContent(ID, mediaType);
            Initialize();
        }
        #region Form events

        private void CollectionItemForMusicContentDetailForm_Shown(object sender, EventArgs e)
        {
            // Focus is set on Shown rather than in the constructor, because a control cannot take
            // focus before the form is visible.
            titleTextBox.Focus();
        }

        /// <summary>
        /// Event handler for Previous button
        /// </summary>
        private void priorItemButton_Click(object sender, EventArgs e)
        {
            // closeAction, a member of the base form, is set before Save. It already holds
            // LastItem when Save sets DialogResult to OK and the modal dialog closes; after a
            // validation failure the dialog stays open and the value remains set.
            closeAction = CloseAction.LastItem;
            Save();
        }

        /// <summary>
        /// Event handler for Next button
        /// </summary>
        private void nextItemButton_Click(object sender, EventArgs e)
        {
            closeAction = CloseAction.NextItem;
            // Same as the prior button but with NextItem. These buttons have no DialogResult of
            // their own, so only Save's assignment closes the dialog.
            Save();
        }

        private void createCopyLabel_Click(object sender, EventArgs e)
        {
            // Opens the copy dialog without saving first; it receives only the ID and media type,
            // not the object with its unsaved edits.
            CreateCopy();
        }

        /// <summary>
        /// Event handler for OK click event.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            // Save sets DialogResult to OK, which closes the dialog, or to None on a validation
            // failure so the form stays open.
            Save();
        }

        /// <summary>
        /// Event handler for Cancel click event.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // The Cancel button's own DialogResult closes the dialog after this runs, whatever
            // Cancel does.
            Cancel();
        }

        /// <summary>
        /// Any close that is not an OK, such as the title-bar close box, runs the same cleanup as
        /// the Cancel button.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK) Cancel();
            base.OnFormClosed(e);
        }

        #endregion

        #region Helper methods

        private void Initialize()
        {
            try
            {
                // Change wording on controls if it's a music track
                if (collectionItemContent.MediaTypeOfParentItem.Name != "MUSIC")
                    this.Text = "Content Details";
                else
                    this.Text = "Track Details";

                // Turned on inside the try, so the finally below always turns it off, even if
                // loading the dictionary or binding in Open throws.
                UI.ShowBusy(true);

                // Spell checking
                if (Setting.User.UseSpellChecking)
                {
                    // The user dictionary is attached only when its file exists; otherwise
                    // rapidSpell keeps the null UserDictionaryFile set by the designer.
                    if (Helper.DoesFileExist(Helper.GetUserDictionaryFilePath()))
                        rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath();
                    // Only these four free text boxes are spell checked; the user text fields are
                    // not in the list. When the setting is off, a null list turns checking off for
                    // all of them.
                    rapidSpell.TextComponents = new IAYTTextBox[] { titleTextBox, summaryTextBox, lyricsTextBox, notesTextBox };
                }
                else
                    rapidSpell.TextComponents = null;

                // Disable prior and next buttons for a new item
                if (collectionItemContent.NewlyCreated)
                {
                    // A newly created entry cannot step, so Prior and Next save and move only from
                    // an existing entry.
                    priorItemButton.Enabled = false;
                    nextItemButton.Enabled = false;
                }

                // Open depends on collectionItemContent having already been built by the
                // constructor.
                Open();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        private void Open()
        {
            // Fixed to MUSIC whatever the parent's media type that chose the caption in
            // Initialize, so field names and code lists always come from the music set.
            mediaTypeOfItem = new Media("MUSIC");

            DatabaseFieldList listOfFields = new DatabaseFieldList();
            // FindExact below looks a field name up in this list and returns -1 when it is absent.
            listOfFields.FillByMediaType(mediaTypeOfItem);

            // Picture
            pictureDetailControl.Initialize(collectionItemContent.ID, Picture.PictureTypes.Content);

            // General
            UI.BindToControl(collectionItemContent, "IndexInItem", indexTextBox);
            UI.BindToControl(collectionItemContent, "Title", titleTextBox);
            UI.BindToControl(collectionItemContent, "Summary", summaryTextBox);
            UI.BindToControl(collectionItemContent, "Rating", ratingControl);

            // Electronic file
            documentBrowseControl.MediaType = mediaTypeOfItem;
            // MediaType is assigned first, then the control is initialized for this entry's ID,
            // and only then is it bound to ElectronicFilename.
            documentBrowseControl.Initialize(collectionItemContent.ID, DocumentLink.DocumentTypes.CollectionItemContent);
            UI.BindToControl(collectionItemContent, "ElectronicFilename", documentBrowseControl);

            // Artists
            artistListForItemControl.Initialize(collectionItemContent.ListOfLinkedArtists,
                ArtistLink.ArtistTypes.CollectionItemContent, mediaTypeOfItem);

            // Description

            // Style
            int fieldIndex = listOfFields.FindExact("STYLEID");
            // When the field list holds STYLEID, the label shows its custom name with a colon: a
            // custom name Genre gives Genre:. A result of -1 keeps the designer text Style:.
            if (fieldIndex != -1)
                styleLabel.Text = listOfFields[fieldIndex].CustomName + ":";
            // Combo bindings take the list, its display member Description and value member ID,
            // then the object and the property that stores the chosen ID.
            UI.BindToControl(collectionItemContent.ListOfStyles, "Description",
                "ID", collectionItemContent, "StyleID", styleComboBoxControl);

            // Audio format
            UI.BindToControl(collectionItemContent.ListOfAudioFormats, "Description",
                "ID", collectionItemContent, "AudioFormatID", audioFormatComboBoxControl);

            // Recording date
            UI.BindToControl(collectionItemContent, "RecordedOnDate", recordedDatePickerControl);

            // Running time
            UI.BindToControl(collectionItemContent, "RunningTime", runningTimePickerControl);

            // Booleans
            UI.BindToControl(collectionItemContent, "IsBonus", isBonusCheckBox);
            UI.BindToControl(collectionItemContent, "IsDemo", isDemoCheckBox);
            UI.BindToControl(collectionItemContent, "IsHidden", isHiddenCheckbox);
            UI.BindToControl(collectionItemContent, "IsInstrumental", isInstrumentalCheckbox);
            UI.BindToControl(collectionItemContent, "IsLive", isLiveCheckbox);

            // Studio
            fieldIndex = listOfFields.FindExact("STUDIOID");
            // Same custom label lookup as for style, keyed on STUDIOID.
            if (fieldIndex != -1)
                studioLabel.Text = listOfFields[fieldIndex].CustomName + ":";
            UI.BindToControl(collectionItemContent.ListOfStudios, "Description",
                "ID", collectionItemContent, "StudioID", studioComboBoxControl);

            // Venue
            fieldIndex = listOfFields.FindExact("VENUEID");
            // Same lookup keyed on VENUEID; the label keeps Venue: when the field is not found.
            if (fieldIndex != -1)
                venueLabel.Text = listOfFields[fieldIndex].CustomName + ":";
            UI.BindToControl(collectionItemContent.ListOfVenues, "Description",
                "ID", collectionItemContent, "VenueID", venueComboBoxControl);

            // Tour
            fieldIndex = listOfFields.FindExact("TOURID");
            // Same lookup keyed on TOURID.
            if (fieldIndex != -1)
                tourLabel.Text = listOfFields[fieldIndex].CustomName + ":";
            UI.BindToControl(collectionItemContent.ListOfTours, "Description",
                "ID", collectionItemContent, "TourID", tourComboBoxControl);

            // Mix
            fieldIndex = listOfFields.FindExact("MIXID");
            // The custom name for MIXID goes to the label inside the Mix group box, not to the
            // group box caption.
            if (fieldIndex != -1)
                mixTypeLabel.Text = listOfFields[fieldIndex].CustomName + ":";
            UI.BindToControl(collectionItemContent.ListOfMixes, "Description",
                "ID", collectionItemContent, "MixID", mixComboBoxControl);
            // BPM is a plain integer binding; its edit box turns an empty entry into zero.
            UI.BindToControl(collectionItemContent, "BPM", BPMNumericEditBox);

            // Lyrics, notes
            UI.BindToControl(collectionItemContent, "Lyrics", lyricsTextBox);
            UI.BindToControl(collectionItemContent, "Notes", notesTextBox);

            // Links to documents
            documentLinkListControl.Initialize(collectionItemContent.ListOfDocuments, DocumentLink.DocumentTypes.CollectionItemContent);

            // User
            UI.BindToControl(collectionItemContent, "UserNumber1", userNumber1);
            // The user fields keep fixed labels on the User tab; unlike style, studio, venue, tour
            // and mix, no custom names are looked up for them.
            UI.BindToControl(collectionItemContent, "UserNumber2", userNumber2);
            UI.BindToControl(collectionItemContent, "UserText1", userText1);
            UI.BindToControl(collectionItemContent, "UserText2", userText2);
            UI.BindToControl(collectionItemContent.ListOfUser1Contents, "Description",
                "ID", collectionItemContent, "UserPick1ID", userPick1ComboBoxControl);
            UI.BindToControl(collectionItemContent.ListOfUser2Contents, "Description",
                "ID", collectionItemContent, "UserPick2ID", userPick2ComboBoxControl);
            UI.BindToControl(collectionItemContent, "UserDate1", userDate1);
            UI.BindToControl(collectionItemContent, "UserDate2", userDate2);
            UI.BindToControl(collectionItemContent, "UserCheck1", userCheck1);
            UI.BindToControl(collectionItemContent, "UserCheck2", userCheck2);
        }

        #endregion

        #region Style related

        private void RefreshStyle()
        {
            // The list is reloaded before rebinding, so codes that were added, renamed or deleted
            // in CodeListForm appear in the combo.
            collectionItemContent.ListOfStyles.Refresh();
            // Rebinding swaps in the reloaded list and ties the combo again to StyleID.
            UI.BindToControl(collectionItemContent.ListOfStyles, "Description",
                "ID", collectionItemContent, "StyleID", styleComboBoxControl);
        }

        private void UpdateStyle()
        {
            // Last step of both RemoveStyle and EditStyle, run after the selection or the object
            // has changed.
            UI.UpdateBoundControl(styleComboBoxControl);
        }

        private void RemoveStyle()
        {
            // Clears the choice in the combo and then syncs it; Save later writes the now empty
            // combo text into the object.
            UI.ClearSelectionForBoundComboControl(styleComboBoxControl);
            UpdateStyle();
        }

        private void EditStyle()
        {
            // Called from the combo's edit button event wired in InitializeComponent; its remove
            // button calls RemoveStyle.
            styleComboBoxControl.ReadOnly = true;
            int initialRowID;

            // The current StyleID is handed to CodeListForm as its initial row.
            initialRowID = collectionItemContent.GetFieldAsInt("StyleID");

            using (CodeListForm codeListForm = new CodeListForm(Code.CodeTypes.Style, initialRowID, mediaTypeOfItem))
            {
                // ShowDialog blocks until the code list closes; the result is checked only after
                // the refresh below.
                DialogResult result = codeListForm.ShowDialog();

                // Refresh the data in the combobox and then bind
                RefreshStyle();

                // The object changes only on OK with a real row. A cancel, or OK with
                // SelectedRowID -1, keeps the old StyleID, but the list has still been reloaded.
                if ((result == DialogResult.OK) && (codeListForm.SelectedRowID != -1))
                    collectionItemContent.SetFieldValue("StyleID", codeListForm.SelectedRowID);

                // Ensure the form is updated with the data from the object
                UpdateStyle();
            }
        }

        #endregion

        #region Audio format related

        private void RefreshAudioFormat()
        {
            // Reloads the audio format codes, then rebinds the combo to AudioFormatID, as
            // RefreshStyle does for styles.
            collectionItemContent.ListOfAudioFormats.Refresh();
            UI.BindToControl(collectionItemContent.ListOfAudioFormats, "Description",
                "ID", collectionItemContent, "AudioFormatID", audioFormatComboBoxControl);
        }

        private void UpdateAudioFormat()
        {
            UI.UpdateBoundControl(audioFormatComboBoxControl);
        }

        private void RemoveAudioFormat()
        {
            // Empties the audio format selection and syncs the combo through UpdateAudioFormat.
            UI.ClearSelectionForBoundComboControl(audioFormatComboBoxControl);
            UpdateAudioFormat();
        }

        private void EditAudioFormat()
        {
            audioFormatComboBoxControl.ReadOnly = true;
            int initialRowID;

            // The current AudioFormatID becomes the initial row of the code list.
            initialRowID = collectionItemContent.GetFieldAsInt("AudioFormatID");

            using (CodeListForm codeListForm = new CodeListForm(Code.CodeTypes.AudioFormat, initialRowID, mediaTypeOfItem))
            {
                DialogResult result = codeListForm.ShowDialog();

                // Refresh the data in the combobox and then bind
                RefreshAudioFormat();

                // AudioFormatID changes only when the dialog returns OK with a selected row other
                // than -1.
                if ((result == DialogResult.OK) && (codeListForm.SelectedRowID != -1))
                    collectionItemContent.SetFieldValue("AudioFormatID", codeListForm.SelectedRowID);

                // Ensure the form is updated with the data from the object
                UpdateAudioFormat();
            }
        }

        #endregion

        #region Studio related

        private void RefreshStudio()
        {
            // Reloads before rebinding, so studios created in the code list are offered.
            collectionItemContent.ListOfStudios.Refresh();
            UI.BindToControl(collectionItemContent.ListOfStudios, "Description",
                "ID", collectionItemContent, "StudioID", studioComboBoxControl);
        }

        private void UpdateStudio()
        {
            UI.UpdateBoundControl(studioComboBoxControl);
        }

        private void RemoveStudio()
        {
            // Wired to the studio combo's remove button; the value reaches the object through
            // Save.
            UI.ClearSelectionForBoundComboControl(studioComboBoxControl);
            UpdateStudio();
        }

        private void EditStudio()
        {
            studioComboBoxControl.ReadOnly = true;
            int initialRowID;

            // Starts the studio code list on the entry's current StudioID.
            initialRowID = collectionItemContent.GetFieldAsInt("StudioID");

            using (CodeListForm codeListForm = new CodeListForm(Code.CodeTypes.Studio, initialRowID, mediaTypeOfItem))
            {
                DialogResult result = codeListForm.ShowDialog();

                // Refresh the data in the combobox and then bind
                RefreshStudio();

                // Same guard as the other edits: a cancel or -1 leaves StudioID alone, although
                // the list was still refreshed above.
                if ((result == DialogResult.OK) && (codeListForm.SelectedRowID != -1))
                    collectionItemContent.SetFieldValue("StudioID", codeListForm.SelectedRowID);

                // Ensure the form is updated with the data from the object
                UpdateStudio();
            }
        }

        #endregion

        #region Venue related

        private void RefreshVenue()
        {
            // Reloads the venue codes so the combo matches what CodeListForm left in place.
            collectionItemContent.ListOfVenues.Refresh();
            UI.BindToControl(collectionItemContent.ListOfVenues, "Description",
                "ID", collectionItemContent, "VenueID", venueComboBoxControl);
        }

        private void UpdateVenue()
        {
            UI.UpdateBoundControl(venueComboBoxControl);
        }

        private void RemoveVenue()
        {
            // Wired to the venue combo's remove button.
            UI.ClearSelectionForBoundComboControl(venueComboBoxControl);
            UpdateVenue();
        }

        private void EditVenue()
        {
            venueComboBoxControl.ReadOnly = true;
            int initialRowID;

            initialRowID = collectionItemContent.GetFieldAsInt("VenueID");

            using (CodeListForm codeListForm = new CodeListForm(Code.CodeTypes.Venue, initialRowID, mediaTypeOfItem))
            {
                DialogResult result = codeListForm.ShowDialog();

                // Refresh the data in the combobox and then bind
                RefreshVenue();

                // VenueID is overwritten only by an OK result with a real row.
                if ((result == DialogResult.OK) && (codeListForm.SelectedRowID != -1))
                    collectionItemContent.SetFieldValue("VenueID", codeListForm.SelectedRowID);

                // Ensure the form is updated with the data from the object
                UpdateVenue();
            }
        }

        #endregion

        #region Tour related

        private void RefreshTour()
        {
            // Reloads the tours and rebinds the combo to TourID.
            collectionItemContent.ListOfTours.Refresh();
            UI.BindToControl(collectionItemContent.ListOfTours, "Description",
                "ID", collectionItemContent, "TourID", tourComboBoxControl);
        }

        private void UpdateTour()
        {
            UI.UpdateBoundControl(tourComboBoxControl);
        }

        private void RemoveTour()
        {
            UI.ClearSelectionForBoundComboControl(tourComboBoxControl);
            UpdateTour();
        }

        private void EditTour()
        {
            tourComboBoxControl.ReadOnly = true;
            int initialRowID;

            // The current TourID becomes the code list's initial row.
            initialRowID = collectionItemContent.GetFieldAsInt("TourID");

            using (CodeListForm codeListForm = new CodeListForm(Code.CodeTypes.Tour, initialRowID, mediaTypeOfItem))
            {
                DialogResult result = codeListForm.ShowDialog();

                // Refresh the data in the combobox and then bind
                RefreshTour();

                // Cancel or -1 keeps the current tour.
                if ((result == DialogResult.OK) && (codeListForm.SelectedRowID != -1))
                    collectionItemContent.SetFieldValue("TourID", codeListForm.SelectedRowID);

                // Ensure the form is updated with the data from the object
                UpdateTour();
            }
        }

        #endregion

        #region Mix related

        private void RefreshMix()
        {
            // Reloads the mix codes used by the combo in the Mix group box.
            collectionItemContent.ListOfMixes.Refresh();
            UI.BindToControl(collectionItemContent.ListOfMixes, "Description",
                "ID", collectionItemContent, "MixID", mixComboBoxControl);
        }

        private void UpdateMix()
        {
            UI.UpdateBoundControl(mixComboBoxControl);
        }

        private void RemoveMix()
        {
            // Wired to the mix combo's remove button.
            UI.ClearSelectionForBoundComboControl(mixComboBoxControl);
            UpdateMix();
        }

        private void EditMix()
        {
            mixComboBoxControl.ReadOnly = true;
            int initialRowID;

            // The current MixID becomes the initial row, with the fixed music media type.
            initialRowID = collectionItemContent.GetFieldAsInt("MixID");

            using (CodeListForm codeListForm = new CodeListForm(Code.CodeTypes.Mix, initialRowID, mediaTypeOfItem))
            {
                DialogResult result = codeListForm.ShowDialog();

                // Refresh the data in the combobox and then bind
                RefreshMix();

                // MixID is set only after the refresh, so the new ID is already in the combo's
                // list when UpdateMix runs.
                if ((result == DialogResult.OK) && (codeListForm.SelectedRowID != -1))
                    collectionItemContent.SetFieldValue("MixID", codeListForm.SelectedRowID);

                // Ensure the form is updated with the data from the object
                UpdateMix();
            }
        }

        #endregion

        #region User 1 content related

        private void RefreshUser1Content()
        {
            // Reloads the first user pick list and rebinds it to UserPick1ID.
            collectionItemContent.ListOfUser1Contents.Refresh();
            UI.BindToControl(collectionItemContent.ListOfUser1Contents, "Description",
                "ID", collectionItemContent, "UserPick1ID", userPick1ComboBoxControl);
        }

        private void UpdateUser1Content()
        {
            UI.UpdateBoundControl(userPick1ComboBoxControl);
        }

        private void RemoveUser1Content()
        {
            UI.ClearSelectionForBoundComboControl(userPick1ComboBoxControl);
            UpdateUser1Content();
        }

        private void EditUser1Content()
        {
            userPick1ComboBoxControl.ReadOnly = true;
            int initialRowID;

            initialRowID = collectionItemContent.GetFieldAsInt("UserPick1ID");

            // The UserContent1 code type keeps this list apart from the UserContent2 list edited
            // below.
            using (CodeListForm codeListForm = new CodeListForm(Code.CodeTypes.UserContent1, initialRowID, mediaTypeOfItem))
            {
                DialogResult result = codeListForm.ShowDialog();

                // Refresh the data in the combobox and then bind
                RefreshUser1Content();

                // UserPick1ID changes only on OK with a real row.
                if ((result == DialogResult.OK) && (codeListForm.SelectedRowID != -1))
                    collectionItemContent.SetFieldValue("UserPick1ID", codeListForm.SelectedRowID);

                // Ensure the form is updated with the data from the object
                UpdateUser1Content();
            }
        }

        #endregion

        #region User 2 content related

        private void RefreshUser2Content()
        {
            // Reloads the second user pick list and rebinds it to UserPick2ID.
            collectionItemContent.ListOfUser2Contents.Refresh();
            UI.BindToControl(collectionItemContent.ListOfUser2Contents, "Description",
                "ID", collectionItemContent, "UserPick2ID", userPick2ComboBoxControl);
        }

        private void UpdateUser2Content()
        {
            UI.UpdateBoundControl(userPick2ComboBoxControl);
        }

        private void RemoveUser2Content()
        {
            UI.ClearSelectionForBoundComboControl(userPick2ComboBoxControl);
            UpdateUser2Content();
        }

        private void EditUser2Content()
        {
            userPick2ComboBoxControl.ReadOnly = true;
            int initialRowID;

            initialRowID = collectionItemContent.GetFieldAsInt("UserPick2ID");

            // The UserContent2 code type opens the second user list on the current UserPick2ID.
            using (CodeListForm codeListForm = new CodeListForm(Code.CodeTypes.UserContent2, initialRowID, mediaTypeOfItem))
            {
                DialogResult result = codeListForm.ShowDialog();

                // Refresh the data in the combobox and then bind
                RefreshUser2Content();

                // Same OK and -1 guard as the other pick list edits.
                if ((result == DialogResult.OK) && (codeListForm.SelectedRowID != -1))
                    collectionItemContent.SetFieldValue("UserPick2ID", codeListForm.SelectedRowID);

                // Ensure the form is updated with the data from the object
                UpdateUser2Content();
            }
        }

        #endregion

        /// <summary>
        /// Validates user input and saves changes to database.
        /// </summary>
        private void Save()
        {
            // Gathers the messages from Validate, and Save adds to the same list.
            StringList errors = new StringList();

            // Validation
			if (collectionItemContent.Validate(ref errors) == false)
			{
                // Shows errors.Text beneath a fixed heading; nothing is written in this branch.
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
				// None keeps the dialog open for
				// correction; for Prior and Next it keeps the form on the current entry.
				this.DialogResult = DialogResult.None;
			}
			else
            {
                bool saved = false;
                try {
                    UI.ShowBusy(true);
                    // Binding on the hidden type combo is suspended before the object is written.
                    UI.SuspendBinding(typeComboBoxControl);

                    // Set pick list values from combo boxes
                    collectionItemContent.UpdateStyle(styleComboBoxControl.Text);
                    collectionItemContent.UpdateAudioFormat(audioFormatComboBoxControl.Text);
                    collectionItemContent.UpdateStudio(studioComboBoxControl.Text);
                    collectionItemContent.UpdateVenue(venueComboBoxControl.Text);
                    collectionItemContent.UpdateTour(tourComboBoxControl.Text);
                    collectionItemContent.UpdateMix(mixComboBoxControl.Text);
                    collectionItemContent.UpdateUser1Content(userPick1ComboBoxControl.Text);
                    collectionItemContent.UpdateUser2Content(userPick2ComboBoxControl.Text);

                    // Save
                    saved = collectionItemContent.Save(ref errors);
                }
                finally {
                    UI.ShowBusy(false);
                }
                // Set after the finally, so it is reached only when saving did not throw; OK, set
                // only when the save succeeded, closes the modal dialog on the OK, Prior and Next
                // paths alike.
                if (!saved)
                {
                    UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
                    this.DialogResult = DialogResult.None;
                }
                else
                    this.DialogResult = DialogResult.OK;
			}
		}

        /// <summary>
        /// Cancels out of the form.
        /// </summary>
        private void Cancel()
        {
            if (cancelled) return;
            cancelled = true;
            // If the object was newly created and we need to cancel,
            // we need to make sure it's not saved to the database.
            if (collectionItemContent.NewlyCreated)
                collectionItemContent.Remove();
        }

        private void CreateCopy()
        {
            // Relies on the ID property, so a content object must exist. The copy dialog is
            // disposed when the using block ends, its result is ignored, and this form stays open
            // on the same entry.
            using (CollectionItemContentCopyForm collectionItemContentCopyForm = new CollectionItemContentCopyForm(ID, mediaTypeOfItem))
            {
                collectionItemContentCopyForm.ShowDialog();
            }
        }
	}
}
