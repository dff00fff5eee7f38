/*
 * Runs a floating properties window that edits one control on a tab-based design surface. The host
 * calls Initialize with the TabControl and column list, then BeginEditing to fill the page list.
 * After that it reports designer activity through ControlSelected, ControlMoved, ControlSized and
 * ControlDeSelected; the user can also pick a control by name from the top combo. Open copies the
 * chosen control's values into the inputs and enables only the inputs that apply. Each input's
 * Leave handler, or Return key, checks the text and passes it to an UpdateControl* method that
 * writes to selectedControl, the state every update shares. Deactivating the window pushes every
 * value at once.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Janus.Windows.EditControls;
using Janus.Windows.ExplorerBar;

namespace LE
{
    /// <summary>
    /// Validation lives in the event handlers, while name lookups, renames and per-field values all
    /// go through the EditorFieldList handed to the constructor.
    /// </summary>
    public class EditorFieldDetailForm : Form
    {
        /// <summary>
        /// Source of the picker's data set, of control lookups by name, and of the per-field
        /// "Group" value that records a data-field caption.
        /// </summary>
        private EditorFieldList listOfEditorFields;
        /// <summary>
        /// Database fields offered as data-field captions. Open indexes it by group string and
        /// UpdateControlGroup by combo position, so its order must match FieldGroupListComboBox's
        /// items.
        /// </summary>
        private DatabaseFieldList columnList;

        /// <summary>
        /// The control every UpdateControl* method writes to; null means nothing is being edited.
        /// The caption, colour, left, height and name updates return early on null.
        /// </summary>
        private Control selectedControl;
        /// <summary>
        /// Design surface whose TabPages fill the page list and receive controls moved by
        /// UpdateControlTabPage.
        /// </summary>
        private TabControl _parentControl;
        /// <summary>
        /// Page captions collected from the design surface and bound to pageComboBox.
        /// </summary>
        private StringList _tabList;

        private Janus.Windows.ExplorerBar.ExplorerBar bottomExplorerBar;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Panel propertiesPanel;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ListView listView3;
        private System.Windows.Forms.ListView listView4;
        private System.Windows.Forms.ListView listView5;
        private System.Windows.Forms.ListView listView6;
        private System.Windows.Forms.ListView listView7;
        private System.Windows.Forms.ListView listView8;
        private System.Windows.Forms.ListView listView9;
        private System.Windows.Forms.ListView listView10;
        private System.Windows.Forms.ListView listView11;
        private System.Windows.Forms.ListView listView12;
        private System.Windows.Forms.Label propertyDescriptionLabel;
        private System.Windows.Forms.Label propertyNameLabel;
        private System.Windows.Forms.Label captionLabel;
        private System.Windows.Forms.Label leftLabel;
        private System.Windows.Forms.TextBox leftTextBox;
        private System.Windows.Forms.Label heightLabel;
        private System.Windows.Forms.TextBox heightTextBox;
        private System.Windows.Forms.Label topLabel;
        private System.Windows.Forms.TextBox topTextBox;
        private System.Windows.Forms.Label widthLabel;
        private System.Windows.Forms.TextBox widthTextBox;
        private System.Windows.Forms.ListView listView13;
        private System.Windows.Forms.ListView listView14;
        private System.Windows.Forms.ListView listView15;
        private Janus.Windows.EditControls.UIColorButton uiColorButton2;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ListView listView16;
        private System.Windows.Forms.ComboBox pageComboBox;
        private System.Windows.Forms.Label pageLabel;
        private System.Windows.Forms.TextBox tabTextBox;
        private System.Windows.Forms.ListView listView17;
        private Janus.Windows.EditControls.UIColorButton colorButton;
        private System.Windows.Forms.Label colorLabel;
        private System.Windows.Forms.Label tabLabel;
        private System.Windows.Forms.ColorDialog colorDialog;
        private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpellAsYouType;
        private Keyoti.RapidSpell.AYTTextBox captionTextBox;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.ListView listView18;
        private System.Windows.Forms.Label nameLabel;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
        private Janus.Windows.UI.CommandBars.UICommand uiCommand1;
        private Janus.Windows.UI.CommandBars.UICommand uiCommand2;
        private Janus.Windows.EditControls.UIButton captionButton;
        private Janus.Windows.UI.CommandBars.UIContextMenu captionContextMenu;
        private Janus.Windows.UI.CommandBars.UICommand captionCustomText;
        private System.Windows.Forms.ComboBox FieldGroupListComboBox;
        private Janus.Windows.UI.CommandBars.UICommand captionFieldName;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private System.Windows.Forms.Panel panel1;
        private Janus.Windows.ExplorerBar.ExplorerBar borderExplorerBar;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Janus.Windows.ExplorerBar.ExplorerBar headerExplorerBar;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ComboBox editorFieldListComboBox;
        private System.Windows.Forms.Button editFieldNamesButton;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Messages passed to UI.ShowErrorDialog when a rename, selection or caption is refused.
        /// </summary>
        private string ERROR_CONTROLNAMEEXISTS = "A control with this name already exists.";
        private string ERROR_CONTROLHIDDEN = "This control cannot be edited because it has been removed from the form.";
        private string ERROR_CONTROLNAMEBLANK = "The caption for the control cannot be blank.";
        
        /// <summary>
        /// Pixel limits for the size updates. Initialize replaces CONTROL_MAXWIDTH with the
        /// surface's width, and CONTROL_DIVHEIGHT is forced onto GroupBox controls whatever height
        /// is typed.
        /// </summary>
        private int CONTROL_MINHEIGHT = 15;
        private int CONTROL_MAXWIDTH = 665;
        private int CONTROL_MINWIDTH = 15;
        private int CONTROL_DIVHEIGHT = 2;

        /// <summary>
        /// Name and summary pairs that RefreshDescription writes into the bottom bar when an input
        /// gains focus.
        /// </summary>
        private string PROPERTY_COLOR = "Color";
        private string PROPERTYSUMMARY_COLOR = "Text color for control.";
        private string PROPERTY_CAPTION = "Caption";
        private string PROPERTYSUMMARY_CAPTION = "Text displayed for control.";
        private string PROPERTY_LEFT = "Left";
        private string PROPERTYSUMMARY_LEFT = "Horizontal co-ordiante of the control on screen.";
        private string PROPERTY_HEIGHT = "Height";
        private string PROPERTYSUMMARY_HEIGHT = "Height of the control on the screen.";
        private string PROPERTY_NAME = "Name";
        private string PROPERTYSUMMARY_NAME = "Unique name identifying for the control.";
        private string PROPERTY_PAGE = "Page";
        private string PROPERTYSUMMARY_PAGE = "Page this control is displayed on.";
        private string PROPERTY_TAB = "Tab";
        private string PROPERTYSUMMARY_TAB = "Index of tab key order for the control.";
        private string PROPERTY_TOP = "Top";
        private string PROPERTYSUMMARY_TOP = "Vertical co-ordiante of the control on screen.";
        private string PROPERTY_WIDTH = "Width";
        private string PROPERTYSUMMARY_WIDTH = "Width of the control on screen.";

        /// <summary>
        /// The TabControl passed to Initialize; null until Initialize has run.
        /// </summary>
        public TabControl ParenControl
        {
            get { return _parentControl; }
        }

        /// <summary>
        /// RefreshListOfTabs clears and refills whatever list this holds, then binds it to
        /// pageComboBox, so a list set here is overwritten on the next refresh.
        /// </summary>
        public StringList ListOfTabs
        {
            get { return _tabList; }
            set { _tabList = value; }
        }

        /// <summary>
        /// Only stores the field list and makes an empty page list; nothing is bound until
        /// Initialize is called.
        /// </summary>
        public EditorFieldDetailForm(EditorFieldList editorFieldList)
        {
            listOfEditorFields = editorFieldList;
            _tabList = new StringList();
            InitializeComponent();
        }

        /// <summary>
        /// Unhooks every handler that InitializeComponent wired, whether or not disposing is true,
        /// then clears data bindings through UI.ClearDataBindings before the base class disposes
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            //detach event handlers
            FieldGroupListComboBox.SelectionChangeCommitted -= FieldGroupListComboBox_SelectionChangeCommitted;
            FieldGroupListComboBox.Enter -= FieldGroupListComboBox_Enter;

            captionContextMenu.CommandClick -= captionContextMenu_CommandClick;

            nameTextBox.Enter -= captionTextBox_Enter;
            nameTextBox.Leave -= nameTextBox_Leave;
            nameTextBox.KeyUp -= nameTextBox_KeyUp;

            captionTextBox.Leave -= captionTextBox_Leave;
            captionTextBox.Enter -= captionTextBox_Enter;
            captionTextBox.KeyUp -= captionTextBox_KeyUp;

            tabTextBox.Enter -= captionTextBox_Enter;
            tabTextBox.Leave -= tabTextBox_Leave;
            tabTextBox.KeyUp -= tabTextBox_KeyUp;
            

            colorButton.Enter -= captionTextBox_Enter;
            colorButton.MoreColorsButtonClick -= colorButton_MoreColorsButtonClick;
            colorButton.SelectedColorChanged -= colorButton_SelectedColorChanged;
            colorButton.Leave -= colorButton_Leave;

            pageComboBox.SelectionChangeCommitted -= tabComboBox_SelectionChangeCommitted;
            pageComboBox.Enter -= captionTextBox_Enter;

            widthTextBox.Enter -= captionTextBox_Enter;
            widthTextBox.Leave -= widthTextBox_Leave;
            widthTextBox.KeyUp -= widthTextBox_KeyUp;

            topTextBox.Enter -= captionTextBox_Enter;
            topTextBox.Leave -= topTextBox_Leave;
            topTextBox.KeyUp -= topTextBox_KeyUp;

            heightTextBox.Enter -= captionTextBox_Enter;
            heightTextBox.Leave -= heightTextBox_Leave;
            heightTextBox.KeyUp -= heightTextBox_KeyUp;

            leftTextBox.Enter -= captionTextBox_Enter;
            leftTextBox.Leave -= leftTextBox_Leave;
            leftTextBox.KeyUp -= leftTextBox_KeyUp;

            editFieldNamesButton.Click -= editFieldNamesButton_Click;
            editorFieldListComboBox.SelectionChangeCommitted -= editorFieldListComboBox_SelectionChangeCommitted;

            this.Deactivate -= EditorFieldDetailForm_Deactivate;
            this.Closing -= EditorFieldDetailForm_Closing;

            // Drops the reference so the form holds nothing on the design surface after disposal.
            if (selectedControl != null)
                selectedControl = null;

            UI.ClearDataBindings(this);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three stacked regions: a top panel with the control picker and ".." button,
        /// propertiesPanel with the label and input pairs, and a bottom bar for the property
        /// description. captionTextBox and FieldGroupListComboBox sit at the same spot, so Open and
        /// the caption menu decide which one is visible. Every handler wired here has a matching
        /// removal in Dispose, so a new handler needs both.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(EditorFieldDetailForm));
            Keyoti.RapidSpell.RapidSpellChecker rapidSpellChecker1 = new Keyoti.RapidSpell.RapidSpellChecker();
            this.bottomExplorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.propertyDescriptionLabel = new System.Windows.Forms.Label();
            this.propertyNameLabel = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.propertiesPanel = new System.Windows.Forms.Panel();
            this.FieldGroupListComboBox = new System.Windows.Forms.ComboBox();
            this.captionButton = new Janus.Windows.EditControls.UIButton();
            this.captionContextMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.uiCommand1 = new Janus.Windows.UI.CommandBars.UICommand("Data Field");
            this.uiCommand2 = new Janus.Windows.UI.CommandBars.UICommand("Custom Text");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.captionFieldName = new Janus.Windows.UI.CommandBars.UICommand("Data Field");
            this.captionCustomText = new Janus.Windows.UI.CommandBars.UICommand("Custom Text");
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.captionTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.colorLabel = new System.Windows.Forms.Label();
            this.tabLabel = new System.Windows.Forms.Label();
            this.tabTextBox = new System.Windows.Forms.TextBox();
            this.colorButton = new Janus.Windows.EditControls.UIColorButton();
            this.pageComboBox = new System.Windows.Forms.ComboBox();
            this.pageLabel = new System.Windows.Forms.Label();
            this.widthLabel = new System.Windows.Forms.Label();
            this.widthTextBox = new System.Windows.Forms.TextBox();
            this.topLabel = new System.Windows.Forms.Label();
            this.topTextBox = new System.Windows.Forms.TextBox();
            this.heightLabel = new System.Windows.Forms.Label();
            this.heightTextBox = new System.Windows.Forms.TextBox();
            this.leftLabel = new System.Windows.Forms.Label();
            this.leftTextBox = new System.Windows.Forms.TextBox();
            this.captionLabel = new System.Windows.Forms.Label();
            this.listView2 = new System.Windows.Forms.ListView();
            this.listView3 = new System.Windows.Forms.ListView();
            this.listView4 = new System.Windows.Forms.ListView();
            this.listView5 = new System.Windows.Forms.ListView();
            this.listView6 = new System.Windows.Forms.ListView();
            this.listView7 = new System.Windows.Forms.ListView();
            this.listView8 = new System.Windows.Forms.ListView();
            this.listView9 = new System.Windows.Forms.ListView();
            this.listView10 = new System.Windows.Forms.ListView();
            this.listView11 = new System.Windows.Forms.ListView();
            this.listView12 = new System.Windows.Forms.ListView();
            this.listView13 = new System.Windows.Forms.ListView();
            this.listView14 = new System.Windows.Forms.ListView();
            this.listView15 = new System.Windows.Forms.ListView();
            this.uiColorButton2 = new Janus.Windows.EditControls.UIColorButton();
            this.listView1 = new System.Windows.Forms.ListView();
            this.listView16 = new System.Windows.Forms.ListView();
            this.listView17 = new System.Windows.Forms.ListView();
            this.listView18 = new System.Windows.Forms.ListView();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.rapidSpellAsYouType = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.editFieldNamesButton = new System.Windows.Forms.Button();
            this.borderExplorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.headerExplorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.editorFieldListComboBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.bottomExplorerBar)).BeginInit();
            this.bottomExplorerBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.propertiesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.captionContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.borderExplorerBar)).BeginInit();
            this.borderExplorerBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerExplorerBar)).BeginInit();
            this.headerExplorerBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomExplorerBar
            // 
            this.bottomExplorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(251)))), ((int)(((byte)(248)))));
            this.bottomExplorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(223)))));
            this.bottomExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
            this.bottomExplorerBar.BackgroundFormatStyle.BlendGradient = 0F;
            this.bottomExplorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.None;
            this.bottomExplorerBar.Controls.Add(this.propertyDescriptionLabel);
            this.bottomExplorerBar.Controls.Add(this.propertyNameLabel);
            this.bottomExplorerBar.Controls.Add(this.pictureBox3);
            this.bottomExplorerBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomExplorerBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // 
            // 
            this.bottomExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this.bottomExplorerBar.Location = new System.Drawing.Point(0, 282);
            this.bottomExplorerBar.Name = "bottomExplorerBar";
            this.bottomExplorerBar.Selectable = false;
            this.bottomExplorerBar.Size = new System.Drawing.Size(216, 48);
            this.bottomExplorerBar.TabIndex = 7;
            this.bottomExplorerBar.TabStop = false;
            this.bottomExplorerBar.Text = "explorerBar";
            this.bottomExplorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            // 
            // propertyDescriptionLabel
            // 
            this.propertyDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyDescriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.propertyDescriptionLabel.Location = new System.Drawing.Point(12, 19);
            this.propertyDescriptionLabel.Name = "propertyDescriptionLabel";
            this.propertyDescriptionLabel.Size = new System.Drawing.Size(193, 24);
            this.propertyDescriptionLabel.TabIndex = 100;
            this.propertyDescriptionLabel.Text = "Descrption";
            // 
            // propertyNameLabel
            // 
            this.propertyNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.propertyNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.propertyNameLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.propertyNameLabel.Location = new System.Drawing.Point(12, 4);
            this.propertyNameLabel.Name = "propertyNameLabel";
            this.propertyNameLabel.Size = new System.Drawing.Size(100, 14);
            this.propertyNameLabel.TabIndex = 99;
            this.propertyNameLabel.Text = "Name";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(-41, 44);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 32);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 94;
            this.pictureBox3.TabStop = false;
            // 
            // propertiesPanel
            // 
            this.propertiesPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertiesPanel.Controls.Add(this.FieldGroupListComboBox);
            this.propertiesPanel.Controls.Add(this.captionButton);
            this.propertiesPanel.Controls.Add(this.nameLabel);
            this.propertiesPanel.Controls.Add(this.nameTextBox);
            this.propertiesPanel.Controls.Add(this.captionTextBox);
            this.propertiesPanel.Controls.Add(this.colorLabel);
            this.propertiesPanel.Controls.Add(this.tabLabel);
            this.propertiesPanel.Controls.Add(this.tabTextBox);
            this.propertiesPanel.Controls.Add(this.colorButton);
            this.propertiesPanel.Controls.Add(this.pageComboBox);
            this.propertiesPanel.Controls.Add(this.pageLabel);
            this.propertiesPanel.Controls.Add(this.widthLabel);
            this.propertiesPanel.Controls.Add(this.widthTextBox);
            this.propertiesPanel.Controls.Add(this.topLabel);
            this.propertiesPanel.Controls.Add(this.topTextBox);
            this.propertiesPanel.Controls.Add(this.heightLabel);
            this.propertiesPanel.Controls.Add(this.heightTextBox);
            this.propertiesPanel.Controls.Add(this.leftLabel);
            this.propertiesPanel.Controls.Add(this.leftTextBox);
            this.propertiesPanel.Controls.Add(this.captionLabel);
            this.propertiesPanel.Controls.Add(this.listView2);
            this.propertiesPanel.Controls.Add(this.listView3);
            this.propertiesPanel.Controls.Add(this.listView4);
            this.propertiesPanel.Controls.Add(this.listView5);
            this.propertiesPanel.Controls.Add(this.listView6);
            this.propertiesPanel.Controls.Add(this.listView7);
            this.propertiesPanel.Controls.Add(this.listView8);
            this.propertiesPanel.Controls.Add(this.listView9);
            this.propertiesPanel.Controls.Add(this.listView10);
            this.propertiesPanel.Controls.Add(this.listView11);
            this.propertiesPanel.Controls.Add(this.listView12);
            this.propertiesPanel.Controls.Add(this.listView13);
            this.propertiesPanel.Controls.Add(this.listView14);
            this.propertiesPanel.Controls.Add(this.listView15);
            this.propertiesPanel.Controls.Add(this.uiColorButton2);
            this.propertiesPanel.Controls.Add(this.listView1);
            this.propertiesPanel.Controls.Add(this.listView16);
            this.propertiesPanel.Controls.Add(this.listView17);
            this.propertiesPanel.Controls.Add(this.listView18);
            this.propertiesPanel.Location = new System.Drawing.Point(0, 41);
            this.propertiesPanel.Name = "propertiesPanel";
            this.propertiesPanel.Size = new System.Drawing.Size(216, 239);
            this.propertiesPanel.TabIndex = 8;
            // 
            // FieldGroupListComboBox
            // 
            this.FieldGroupListComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FieldGroupListComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FieldGroupListComboBox.FormattingEnabled = true;
            this.FieldGroupListComboBox.Location = new System.Drawing.Point(85, 8);
            this.FieldGroupListComboBox.Name = "FieldGroupListComboBox";
            this.FieldGroupListComboBox.Size = new System.Drawing.Size(102, 21);
            this.FieldGroupListComboBox.TabIndex = 1;
            this.FieldGroupListComboBox.SelectionChangeCommitted += new System.EventHandler(this.FieldGroupListComboBox_SelectionChangeCommitted);
            this.FieldGroupListComboBox.Enter += new System.EventHandler(this.FieldGroupListComboBox_Enter);
            // 
            // captionButton
            // 
            this.captionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.captionButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.DropDown;
            this.captionButton.DropDownContextMenu = this.captionContextMenu;
            this.captionButton.Location = new System.Drawing.Point(189, 7);
            this.captionButton.Name = "captionButton";
            this.captionButton.ShowFocusRectangle = false;
            this.captionButton.Size = new System.Drawing.Size(18, 23);
            this.captionButton.TabIndex = 2;
            // 
            // captionContextMenu
            // 
            this.captionContextMenu.CommandManager = this.uiCommandManager;
            this.captionContextMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.captionFieldName,
            this.captionCustomText});
            this.captionContextMenu.Key = "captionContextMenu";
            this.captionContextMenu.UseThemes = Janus.Windows.UI.InheritableBoolean.True;
            this.captionContextMenu.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.captionContextMenu.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.captionContextMenu_CommandClick);
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.uiCommand1,
            this.uiCommand2});
            this.uiCommandManager.ContainerControl = this;
            this.uiCommandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.captionContextMenu});
            this.uiCommandManager.Id = new System.Guid("f92a5726-4229-4574-b739-5d4ad2b88c54");
            this.uiCommandManager.LeftRebar = this.LeftRebar1;
            this.uiCommandManager.RightRebar = this.RightRebar1;
            this.uiCommandManager.TopRebar = this.TopRebar1;
            this.uiCommandManager.UseThemes = false;
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // uiCommand1
            // 
            this.uiCommand1.Key = "Data Field";
            this.uiCommand1.Name = "uiCommand1";
            this.uiCommand1.Text = "Data Field";
            // 
            // uiCommand2
            // 
            this.uiCommand2.Key = "Custom Text";
            this.uiCommand2.Name = "uiCommand2";
            this.uiCommand2.Text = "Custom Text";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(216, 0);
            // 
            // captionFieldName
            // 
            this.captionFieldName.Checked = Janus.Windows.UI.InheritableBoolean.False;
            this.captionFieldName.Key = "Data Field";
            this.captionFieldName.Name = "captionFieldName";
            this.captionFieldName.Text = "Field Name";
            // 
            // captionCustomText
            // 
            this.captionCustomText.Key = "Custom Text";
            this.captionCustomText.Name = "captionCustomText";
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.BackColor = System.Drawing.SystemColors.Window;
            this.nameLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameLabel.Location = new System.Drawing.Point(8, 114);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(48, 13);
            this.nameLabel.TabIndex = 20;
            this.nameLabel.Text = "Name:";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nameTextBox.Location = new System.Drawing.Point(85, 111);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(123, 21);
            this.nameTextBox.TabIndex = 6;
            this.nameTextBox.Enter += new System.EventHandler(this.captionTextBox_Enter);
            this.nameTextBox.Leave += new System.EventHandler(this.nameTextBox_Leave);
            this.nameTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nameTextBox_KeyUp);
            // 
            // captionTextBox
            // 
            this.captionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.captionTextBox.Location = new System.Drawing.Point(85, 8);
            this.captionTextBox.Name = "captionTextBox";
            this.captionTextBox.ShowCutCopyPasteContextMenu = false;
            this.captionTextBox.Size = new System.Drawing.Size(102, 21);
            this.captionTextBox.TabIndex = 1;
            this.captionTextBox.Leave += new System.EventHandler(this.captionTextBox_Leave);
            this.captionTextBox.Enter += new System.EventHandler(this.captionTextBox_Enter);
            this.captionTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.captionTextBox_KeyUp);
            // 
            // colorLabel
            // 
            this.colorLabel.AutoSize = true;
            this.colorLabel.BackColor = System.Drawing.SystemColors.Window;
            this.colorLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colorLabel.Location = new System.Drawing.Point(8, 37);
            this.colorLabel.Name = "colorLabel";
            this.colorLabel.Size = new System.Drawing.Size(45, 13);
            this.colorLabel.TabIndex = 18;
            this.colorLabel.Text = "Color:";
            // 
            // tabLabel
            // 
            this.tabLabel.AutoSize = true;
            this.tabLabel.BackColor = System.Drawing.SystemColors.Window;
            this.tabLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabLabel.Location = new System.Drawing.Point(8, 164);
            this.tabLabel.Name = "tabLabel";
            this.tabLabel.Size = new System.Drawing.Size(35, 13);
            this.tabLabel.TabIndex = 17;
            this.tabLabel.Text = "Tab:";
            // 
            // tabTextBox
            // 
            this.tabTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabTextBox.Location = new System.Drawing.Point(85, 161);
            this.tabTextBox.Name = "tabTextBox";
            this.tabTextBox.Size = new System.Drawing.Size(123, 21);
            this.tabTextBox.TabIndex = 8;
            this.tabTextBox.Enter += new System.EventHandler(this.captionTextBox_Enter);
            this.tabTextBox.Leave += new System.EventHandler(this.tabTextBox_Leave);
            this.tabTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tabTextBox_KeyUp);
            // 
            // colorButton
            // 
            this.colorButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.colorButton.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorButton.ColorPicker.Location = new System.Drawing.Point(0, 0);
            this.colorButton.ColorPicker.Name = "";
            this.colorButton.ColorPicker.Size = new System.Drawing.Size(100, 100);
            this.colorButton.ColorPicker.TabIndex = 0;
            this.colorButton.EmptyColorText = "(default)";
            this.colorButton.Enabled = false;
            this.colorButton.Location = new System.Drawing.Point(85, 33);
            this.colorButton.Name = "colorButton";
            this.colorButton.ShowFocusRectangle = false;
            this.colorButton.Size = new System.Drawing.Size(123, 23);
            this.colorButton.TabIndex = 3;
            this.colorButton.Text = "(Custom)";
            this.colorButton.Enter += new System.EventHandler(this.captionTextBox_Enter);
            this.colorButton.MoreColorsButtonClick += new System.EventHandler(this.colorButton_MoreColorsButtonClick);
            this.colorButton.SelectedColorChanged += new System.EventHandler(this.colorButton_SelectedColorChanged);
            this.colorButton.Leave += new System.EventHandler(this.colorButton_Leave);
            // 
            // pageComboBox
            // 
            this.pageComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pageComboBox.FormattingEnabled = true;
            this.pageComboBox.Location = new System.Drawing.Point(85, 136);
            this.pageComboBox.Name = "pageComboBox";
            this.pageComboBox.Size = new System.Drawing.Size(123, 21);
            this.pageComboBox.Sorted = true;
            this.pageComboBox.TabIndex = 7;
            this.pageComboBox.SelectionChangeCommitted += new System.EventHandler(this.tabComboBox_SelectionChangeCommitted);
            this.pageComboBox.Enter += new System.EventHandler(this.captionTextBox_Enter);
            // 
            // pageLabel
            // 
            this.pageLabel.AutoSize = true;
            this.pageLabel.BackColor = System.Drawing.SystemColors.Window;
            this.pageLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pageLabel.Location = new System.Drawing.Point(8, 139);
            this.pageLabel.Name = "pageLabel";
            this.pageLabel.Size = new System.Drawing.Size(43, 13);
            this.pageLabel.TabIndex = 14;
            this.pageLabel.Text = "Page:";
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            this.widthLabel.BackColor = System.Drawing.SystemColors.Window;
            this.widthLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.widthLabel.Location = new System.Drawing.Point(8, 214);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size(48, 13);
            this.widthLabel.TabIndex = 10;
            this.widthLabel.Text = "Width:";
            // 
            // widthTextBox
            // 
            this.widthTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.widthTextBox.Location = new System.Drawing.Point(85, 211);
            this.widthTextBox.Name = "widthTextBox";
            this.widthTextBox.Size = new System.Drawing.Size(123, 21);
            this.widthTextBox.TabIndex = 10;
            this.widthTextBox.Enter += new System.EventHandler(this.captionTextBox_Enter);
            this.widthTextBox.Leave += new System.EventHandler(this.widthTextBox_Leave);
            this.widthTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.widthTextBox_KeyUp);
            // 
            // topLabel
            // 
            this.topLabel.AutoSize = true;
            this.topLabel.BackColor = System.Drawing.SystemColors.Window;
            this.topLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.topLabel.Location = new System.Drawing.Point(8, 187);
            this.topLabel.Name = "topLabel";
            this.topLabel.Size = new System.Drawing.Size(35, 13);
            this.topLabel.TabIndex = 8;
            this.topLabel.Text = "Top:";
            // 
            // topTextBox
            // 
            this.topTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.topTextBox.Location = new System.Drawing.Point(85, 186);
            this.topTextBox.Name = "topTextBox";
            this.topTextBox.Size = new System.Drawing.Size(123, 21);
            this.topTextBox.TabIndex = 9;
            this.topTextBox.Enter += new System.EventHandler(this.captionTextBox_Enter);
            this.topTextBox.Leave += new System.EventHandler(this.topTextBox_Leave);
            this.topTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.topTextBox_KeyUp);
            // 
            // heightLabel
            // 
            this.heightLabel.AutoSize = true;
            this.heightLabel.BackColor = System.Drawing.SystemColors.Window;
            this.heightLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.heightLabel.Location = new System.Drawing.Point(8, 89);
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.Size = new System.Drawing.Size(53, 13);
            this.heightLabel.TabIndex = 6;
            this.heightLabel.Text = "Height:";
            // 
            // heightTextBox
            // 
            this.heightTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.heightTextBox.Location = new System.Drawing.Point(85, 86);
            this.heightTextBox.Name = "heightTextBox";
            this.heightTextBox.Size = new System.Drawing.Size(123, 21);
            this.heightTextBox.TabIndex = 5;
            this.heightTextBox.Enter += new System.EventHandler(this.captionTextBox_Enter);
            this.heightTextBox.Leave += new System.EventHandler(this.heightTextBox_Leave);
            this.heightTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.heightTextBox_KeyUp);
            // 
            // leftLabel
            // 
            this.leftLabel.AutoSize = true;
            this.leftLabel.BackColor = System.Drawing.SystemColors.Window;
            this.leftLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.leftLabel.Location = new System.Drawing.Point(8, 64);
            this.leftLabel.Name = "leftLabel";
            this.leftLabel.Size = new System.Drawing.Size(36, 13);
            this.leftLabel.TabIndex = 4;
            this.leftLabel.Text = "Left:";
            // 
            // leftTextBox
            // 
            this.leftTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.leftTextBox.Location = new System.Drawing.Point(85, 61);
            this.leftTextBox.Name = "leftTextBox";
            this.leftTextBox.Size = new System.Drawing.Size(123, 21);
            this.leftTextBox.TabIndex = 4;
            this.leftTextBox.Enter += new System.EventHandler(this.captionTextBox_Enter);
            this.leftTextBox.Leave += new System.EventHandler(this.leftTextBox_Leave);
            this.leftTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.leftTextBox_KeyUp);
            // 
            // captionLabel
            // 
            this.captionLabel.AutoSize = true;
            this.captionLabel.BackColor = System.Drawing.SystemColors.Window;
            this.captionLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.captionLabel.Location = new System.Drawing.Point(8, 11);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Size = new System.Drawing.Size(60, 13);
            this.captionLabel.TabIndex = 2;
            this.captionLabel.Text = "Caption:";
            // 
            // listView2
            // 
            this.listView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView2.Location = new System.Drawing.Point(0, 0);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(216, 239);
            this.listView2.TabIndex = 0;
            this.listView2.TabStop = false;
            this.listView2.UseCompatibleStateImageBehavior = false;
            // 
            // listView3
            // 
            this.listView3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView3.Location = new System.Drawing.Point(0, 0);
            this.listView3.Name = "listView3";
            this.listView3.Size = new System.Drawing.Size(216, 239);
            this.listView3.TabIndex = 0;
            this.listView3.UseCompatibleStateImageBehavior = false;
            // 
            // listView4
            // 
            this.listView4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView4.Location = new System.Drawing.Point(0, 0);
            this.listView4.Name = "listView4";
            this.listView4.Size = new System.Drawing.Size(216, 239);
            this.listView4.TabIndex = 0;
            this.listView4.UseCompatibleStateImageBehavior = false;
            // 
            // listView5
            // 
            this.listView5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView5.Location = new System.Drawing.Point(0, 0);
            this.listView5.Name = "listView5";
            this.listView5.Size = new System.Drawing.Size(216, 239);
            this.listView5.TabIndex = 0;
            this.listView5.UseCompatibleStateImageBehavior = false;
            // 
            // listView6
            // 
            this.listView6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView6.Location = new System.Drawing.Point(0, 0);
            this.listView6.Name = "listView6";
            this.listView6.Size = new System.Drawing.Size(216, 239);
            this.listView6.TabIndex = 0;
            this.listView6.UseCompatibleStateImageBehavior = false;
            // 
            // listView7
            // 
            this.listView7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView7.Location = new System.Drawing.Point(0, 0);
            this.listView7.Name = "listView7";
            this.listView7.Size = new System.Drawing.Size(216, 239);
            this.listView7.TabIndex = 0;
            this.listView7.UseCompatibleStateImageBehavior = false;
            // 
            // listView8
            // 
            this.listView8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView8.Location = new System.Drawing.Point(0, 0);
            this.listView8.Name = "listView8";
            this.listView8.Size = new System.Drawing.Size(216, 239);
            this.listView8.TabIndex = 0;
            this.listView8.UseCompatibleStateImageBehavior = false;
            // 
            // listView9
            // 
            this.listView9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView9.Location = new System.Drawing.Point(0, 0);
            this.listView9.Name = "listView9";
            this.listView9.Size = new System.Drawing.Size(216, 239);
            this.listView9.TabIndex = 0;
            this.listView9.UseCompatibleStateImageBehavior = false;
            // 
            // listView10
            // 
            this.listView10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView10.Location = new System.Drawing.Point(0, 0);
            this.listView10.Name = "listView10";
            this.listView10.Size = new System.Drawing.Size(216, 239);
            this.listView10.TabIndex = 0;
            this.listView10.UseCompatibleStateImageBehavior = false;
            // 
            // listView11
            // 
            this.listView11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView11.Location = new System.Drawing.Point(0, 0);
            this.listView11.Name = "listView11";
            this.listView11.Size = new System.Drawing.Size(216, 239);
            this.listView11.TabIndex = 0;
            this.listView11.UseCompatibleStateImageBehavior = false;
            // 
            // listView12
            // 
            this.listView12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView12.Location = new System.Drawing.Point(0, 0);
            this.listView12.Name = "listView12";
            this.listView12.Size = new System.Drawing.Size(216, 239);
            this.listView12.TabIndex = 0;
            this.listView12.UseCompatibleStateImageBehavior = false;
            // 
            // listView13
            // 
            this.listView13.BackColor = System.Drawing.SystemColors.Window;
            this.listView13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView13.Location = new System.Drawing.Point(0, 0);
            this.listView13.Name = "listView13";
            this.listView13.Size = new System.Drawing.Size(216, 239);
            this.listView13.TabIndex = 0;
            this.listView13.UseCompatibleStateImageBehavior = false;
            // 
            // listView14
            // 
            this.listView14.BackColor = System.Drawing.SystemColors.Window;
            this.listView14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView14.Location = new System.Drawing.Point(0, 0);
            this.listView14.Name = "listView14";
            this.listView14.Size = new System.Drawing.Size(216, 239);
            this.listView14.TabIndex = 0;
            this.listView14.UseCompatibleStateImageBehavior = false;
            // 
            // listView15
            // 
            this.listView15.BackColor = System.Drawing.SystemColors.Window;
            this.listView15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView15.Location = new System.Drawing.Point(0, 0);
            this.listView15.Name = "listView15";
            this.listView15.Size = new System.Drawing.Size(216, 239);
            this.listView15.TabIndex = 0;
            this.listView15.UseCompatibleStateImageBehavior = false;
            // 
            // uiColorButton2
            // 
            this.uiColorButton2.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.uiColorButton2.ColorPicker.Location = new System.Drawing.Point(0, 0);
            this.uiColorButton2.ColorPicker.Name = "";
            this.uiColorButton2.ColorPicker.Size = new System.Drawing.Size(100, 100);
            this.uiColorButton2.ColorPicker.TabIndex = 0;
            this.uiColorButton2.EmptyColorText = "(default)";
            this.uiColorButton2.Location = new System.Drawing.Point(-184, 160);
            this.uiColorButton2.Name = "uiColorButton2";
            this.uiColorButton2.ShowFocusRectangle = false;
            this.uiColorButton2.Size = new System.Drawing.Size(133, 23);
            this.uiColorButton2.TabIndex = 15;
            this.uiColorButton2.Text = "uiColorButton1";
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.SystemColors.Window;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(216, 239);
            this.listView1.TabIndex = 0;
            this.listView1.TabStop = false;
            this.listView1.UseCompatibleStateImageBehavior = false;
            // 
            // listView16
            // 
            this.listView16.BackColor = System.Drawing.SystemColors.Window;
            this.listView16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView16.Location = new System.Drawing.Point(0, 0);
            this.listView16.Name = "listView16";
            this.listView16.Size = new System.Drawing.Size(216, 239);
            this.listView16.TabIndex = 0;
            this.listView16.TabStop = false;
            this.listView16.UseCompatibleStateImageBehavior = false;
            // 
            // listView17
            // 
            this.listView17.BackColor = System.Drawing.SystemColors.Window;
            this.listView17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView17.Location = new System.Drawing.Point(0, 0);
            this.listView17.Name = "listView17";
            this.listView17.Size = new System.Drawing.Size(216, 239);
            this.listView17.TabIndex = 0;
            this.listView17.TabStop = false;
            this.listView17.UseCompatibleStateImageBehavior = false;
            // 
            // listView18
            // 
            this.listView18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView18.Location = new System.Drawing.Point(0, 0);
            this.listView18.Name = "listView18";
            this.listView18.Size = new System.Drawing.Size(216, 239);
            this.listView18.TabIndex = 0;
            this.listView18.UseCompatibleStateImageBehavior = false;
            // 
            // rapidSpellAsYouType
            // 
            this.rapidSpellAsYouType.AddMenuText = "Add";
            this.rapidSpellAsYouType.AllowMixedCase = false;
            this.rapidSpellAsYouType.CheckAsYouType = true;
            this.rapidSpellAsYouType.CheckCompoundWords = false;
            this.rapidSpellAsYouType.ConsiderationRange = 80;
            this.rapidSpellAsYouType.DictFilePath = null;
            this.rapidSpellAsYouType.GUILanguage = Keyoti.RapidSpell.LanguageType.English;
            this.rapidSpellAsYouType.IgnoreAllMenuText = "Ignore All";
            this.rapidSpellAsYouType.IgnoreCapitalizedWords = false;
            this.rapidSpellAsYouType.IgnoreURLsAndEmailAddresses = true;
            this.rapidSpellAsYouType.IgnoreWordsWithDigits = true;
            this.rapidSpellAsYouType.IncludeUserDictionaryInSuggestions = false;
            this.rapidSpellAsYouType.LanguageParser = Keyoti.RapidSpell.LanguageType.English;
            this.rapidSpellAsYouType.LookIntoHyphenatedText = true;
            rapidSpellChecker1.AllowMixedCase = false;
            rapidSpellChecker1.CheckCompoundWords = false;
            rapidSpellChecker1.DictFilePath = null;
            rapidSpellChecker1.IgnoreList = ((System.Collections.ArrayList)(resources.GetObject("rapidSpellChecker1.IgnoreList")));
            rapidSpellChecker1.IgnoreRtfCodes = false;
            rapidSpellChecker1.IgnoreURLsAndEmailAddresses = true;
            rapidSpellChecker1.IgnoreWordsWithDigits = true;
            rapidSpellChecker1.IgnoreXML = false;
            rapidSpellChecker1.LanguageParser = Keyoti.RapidSpell.LanguageType.English;
            rapidSpellChecker1.LookIntoHyphenatedText = true;
            rapidSpellChecker1.ShareDictionary = false;
            rapidSpellChecker1.SuggestSplitWords = true;
            rapidSpellChecker1.userDictionary = null;
            rapidSpellChecker1.V2Parser = true;
            rapidSpellChecker1.WarnDuplicates = true;
            this.rapidSpellAsYouType.RapidSpellChecker = rapidSpellChecker1;
            this.rapidSpellAsYouType.SeparateHyphenWords = false;
            this.rapidSpellAsYouType.ShowAddMenuOption = true;
            this.rapidSpellAsYouType.ShowSuggestionsContextMenu = true;
            this.rapidSpellAsYouType.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.QuickSuggestions;
            this.rapidSpellAsYouType.SuggestSplitWords = true;
            this.rapidSpellAsYouType.TextComponent = null;
            this.rapidSpellAsYouType.UnderlineColor = System.Drawing.Color.Red;
            this.rapidSpellAsYouType.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.SmallWave;
            this.rapidSpellAsYouType.UserDictionaryFile = null;
            this.rapidSpellAsYouType.V2Parser = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.editFieldNamesButton);
            this.panel1.Controls.Add(this.borderExplorerBar);
            this.panel1.Controls.Add(this.headerExplorerBar);
            this.panel1.Controls.Add(this.editorFieldListComboBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(216, 38);
            this.panel1.TabIndex = 10;
            // 
            // editFieldNamesButton
            // 
            this.editFieldNamesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.editFieldNamesButton.Location = new System.Drawing.Point(188, 8);
            this.editFieldNamesButton.Name = "editFieldNamesButton";
            this.editFieldNamesButton.Size = new System.Drawing.Size(28, 23);
            this.editFieldNamesButton.TabIndex = 102;
            this.editFieldNamesButton.Text = "..";
            this.editFieldNamesButton.UseVisualStyleBackColor = true;
            this.editFieldNamesButton.Click += new System.EventHandler(this.editFieldNamesButton_Click);
            // 
            // borderExplorerBar
            // 
            this.borderExplorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(251)))), ((int)(((byte)(248)))));
            this.borderExplorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(223)))));
            this.borderExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
            this.borderExplorerBar.BackgroundFormatStyle.BlendGradient = 0F;
            this.borderExplorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.None;
            this.borderExplorerBar.Controls.Add(this.pictureBox1);
            this.borderExplorerBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.borderExplorerBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // 
            // 
            this.borderExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this.borderExplorerBar.Location = new System.Drawing.Point(0, 0);
            this.borderExplorerBar.Name = "borderExplorerBar";
            this.borderExplorerBar.Selectable = false;
            this.borderExplorerBar.Size = new System.Drawing.Size(216, 8);
            this.borderExplorerBar.TabIndex = 13;
            this.borderExplorerBar.TabStop = false;
            this.borderExplorerBar.Text = "explorerBar";
            this.borderExplorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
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
            // headerExplorerBar
            // 
            this.headerExplorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(251)))), ((int)(((byte)(248)))));
            this.headerExplorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(223)))));
            this.headerExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
            this.headerExplorerBar.BackgroundFormatStyle.BlendGradient = 0F;
            this.headerExplorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.None;
            this.headerExplorerBar.Controls.Add(this.pictureBox2);
            this.headerExplorerBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.headerExplorerBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // 
            // 
            this.headerExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this.headerExplorerBar.Location = new System.Drawing.Point(0, 30);
            this.headerExplorerBar.Name = "headerExplorerBar";
            this.headerExplorerBar.Selectable = false;
            this.headerExplorerBar.Size = new System.Drawing.Size(216, 8);
            this.headerExplorerBar.TabIndex = 12;
            this.headerExplorerBar.TabStop = false;
            this.headerExplorerBar.Text = "explorerBar";
            this.headerExplorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(-41, 44);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 94;
            this.pictureBox2.TabStop = false;
            // 
            // editorFieldListComboBox
            // 
            this.editorFieldListComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editorFieldListComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.editorFieldListComboBox.FormattingEnabled = true;
            this.editorFieldListComboBox.Location = new System.Drawing.Point(1, 9);
            this.editorFieldListComboBox.Name = "editorFieldListComboBox";
            this.editorFieldListComboBox.Size = new System.Drawing.Size(186, 21);
            this.editorFieldListComboBox.Sorted = true;
            this.editorFieldListComboBox.TabIndex = 1;
            this.editorFieldListComboBox.TabStop = false;
            this.editorFieldListComboBox.SelectionChangeCommitted += new System.EventHandler(this.editorFieldListComboBox_SelectionChangeCommitted);
            // 
            // EditorFieldDetailForm
            // 
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(216, 330);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.propertiesPanel);
            this.Controls.Add(this.bottomExplorerBar);
            this.Controls.Add(this.TopRebar1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Location = new System.Drawing.Point(5, 60);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 364);
            this.MinimizeBox = false;
            this.Name = "EditorFieldDetailForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Properties";
            this.Deactivate += new System.EventHandler(this.EditorFieldDetailForm_Deactivate);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.EditorFieldDetailForm_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.bottomExplorerBar)).EndInit();
            this.bottomExplorerBar.ResumeLayout(false);
            this.bottomExplorerBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.propertiesPanel.ResumeLayout(false);
            this.propertiesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.captionContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.borderExplorerBar)).EndInit();
            this.borderExplorerBar.ResumeLayout(false);
            this.borderExplorerBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerExplorerBar)).EndInit();
            this.headerExplorerBar.ResumeLayout(false);
            this.headerExplorerBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Cancelling the close and hiding instead keeps one instance, with its bindings, alive for
        /// the host to show again; Dispose is the only teardown.
        /// </summary>
        private void EditorFieldDetailForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }
        
        /// <summary>
        /// SelectionChangeCommitted fires only on a user choice, not when code sets SelectedIndex,
        /// so ControlSelected can sync the picker without running SelectControl again.
        /// </summary>
        private void editorFieldListComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SelectControl();
        }

        /// <summary>
        /// Shared Enter handler for most inputs; RefreshDescription works out which property to
        /// describe by comparing the sender.
        /// </summary>
        private void captionTextBox_Enter(object sender, EventArgs e)
        {
            RefreshDescription((Control)sender);
        }

        private void FieldGroupListComboBox_Enter(object sender, System.EventArgs e)
        {
            RefreshDescription((Control)sender);
        }     
        
        /// <summary>
        /// Return commits the caption at once, without waiting for the Leave handler.
        /// </summary>
        private void captionTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                UpdateControlCaption();
        }

        /// <summary>
        /// The field names may change in the modal FieldListForm, so after it closes, whatever the
        /// dialog result, the field list re-reads names, the column list is rebuilt and the picked
        /// control is opened again. ShowBusy(false) sits in finally so the busy state clears even
        /// if a refresh throws.
        /// </summary>
        private void editFieldNamesButton_Click(object sender, System.EventArgs e)
        {
            Media media = new Media(listOfEditorFields.TypeOfMedia);
            using (FieldListForm fieldListForm = new FieldListForm(media))
            {
                fieldListForm.ShowDialog();

                try
                {
                    UI.ShowBusy(true);
                    listOfEditorFields.EditFieldNames();
                    RefreshColumnList();
                    SelectControl();
                }
                finally
                {
                    UI.ShowBusy(false);
                }
            }

        }
        
        /// <summary>
        /// The two commands act as a radio pair: both are unchecked, then the clicked one is
        /// checked. The key strings must match the keys given in InitializeComponent, or the
        /// lookups and the switch miss.
        /// </summary>
        private void captionContextMenu_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            //reset all check boxes
            captionContextMenu.Commands["Data Field"].Checked = Janus.Windows.UI.InheritableBoolean.False;
            captionContextMenu.Commands["Custom Text"].Checked = Janus.Windows.UI.InheritableBoolean.False;

            e.Command.IsChecked = true;
            switch (e.Command.Key)
            {
                case "Custom Text":
                    ShowCaptionTextBox();
                    break;
                case "Data Field":
                    ShowCaptionFieldList();
                    break;
            }  
        }


        
        /// <summary>
        /// Committing a data field writes the Group value and relabels the control in one step.
        /// </summary>
        private void FieldGroupListComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateControlGroup();
        }
        
        /// <summary>
        /// Passing the colour button keeps the Color description shown after focus leaves it, until
        /// another input's Enter replaces it.
        /// </summary>
        private void colorButton_Leave(object sender, EventArgs e)
        {
            RefreshDescription((Control)sender);
        }

        /// <summary>
        /// Each colour pick is applied to the control at once rather than on Leave.
        /// </summary>
        private void colorButton_SelectedColorChanged(object sender, EventArgs e)
        {
            UpdateControlColor();
        }
        
        /// <summary>
        /// A blank caption is refused, and refocusing from Leave keeps the user in the box until a
        /// non-blank caption is typed.
        /// </summary>
        private void captionTextBox_Leave(object sender, EventArgs e)
        {
            if (captionTextBox.Text.Trim() == String.Empty)
            {
                UI.ShowErrorDialog(ERROR_CONTROLNAMEBLANK);
                captionTextBox.Focus();
            }
            else
                UpdateControlCaption();        
        }

        /// <summary>
        /// Only an OK result changes the button's colour; Cancel leaves the current colour in
        /// place.
        /// </summary>
        private void colorButton_MoreColorsButtonClick(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
                colorButton.SelectedColor = colorDialog.Color;
        }

        /// <summary>
        /// Return applies the left position without leaving the box; it is not checked with
        /// Helper.IsValidInt first, but bad text is caught in the update.
        /// </summary>
        private void leftTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                UpdateControlLeftPosition();
        }

        /// <summary>
        /// Checks the text with Helper.IsValidInt before applying it; on bad text it shows the
        /// error and takes focus back, so the user cannot leave the box with an invalid value.
        /// </summary>
        private void leftTextBox_Leave(object sender, EventArgs e)
        {
            if (!Helper.IsValidInt(leftTextBox.Text))
            {
                UI.ShowErrorDialog("Left: Field must have a valid value.");
                leftTextBox.Focus();
            }
            else
                UpdateControlLeftPosition();      
        }

        /// <summary>
        /// Return applies the height at once; non-numeric text is caught inside the update.
        /// </summary>
        private void heightTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                UpdateControlHeightPosition();
        }

        /// <summary>
        /// Same guard as the left box: invalid text keeps focus here, valid text is applied with
        /// the minimum height enforced.
        /// </summary>
        private void heightTextBox_Leave(object sender, EventArgs e)
        {
            if (!Helper.IsValidInt(heightTextBox.Text))
            {
                UI.ShowErrorDialog("Height: Field must have a valid value.");
                heightTextBox.Focus();
            }
            else
                UpdateControlHeightPosition();
        }

        /// <summary>
        /// Reuses the Leave handler; the null event argument is fine because nameTextBox_Leave
        /// never reads it.
        /// </summary>
        private void nameTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                nameTextBox_Leave(this, null);
        }

        /// <summary>
        /// No check here; UpdateControlName itself skips blank, unchanged and duplicate names.
        /// </summary>
        private void nameTextBox_Leave(object sender, EventArgs e)
        {
            UpdateControlName(); 
        }

        /// <summary>
        /// Return applies the tab order at once; negative values are ignored by the update.
        /// </summary>
        private void tabTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                UpdateControlTabIndex();
        }

        /// <summary>
        /// Same guard as the position boxes, so only integer text reaches the tab order update.
        /// </summary>
        private void tabTextBox_Leave(object sender, EventArgs e)
        {
            if (!Helper.IsValidInt(tabTextBox.Text))
            {
                UI.ShowErrorDialog("Tab: Field must have a valid value.");
                tabTextBox.Focus();
            }
            else
                UpdateControlTabIndex();
        }

        /// <summary>
        /// Wired to pageComboBox; committing a page moves the control onto that page at once.
        /// </summary>
        private void tabComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateControlTabPage();
        }

        /// <summary>
        /// Return applies the top position, clamped to the parent's height.
        /// </summary>
        private void topTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                UpdateControlTopPosition();
        }

        /// <summary>
        /// Invalid text keeps focus here; valid text goes through the clamping in
        /// UpdateControlTopPosition.
        /// </summary>
        private void topTextBox_Leave(object sender, EventArgs e)
        {
            if (!Helper.IsValidInt(topTextBox.Text))
            {
                UI.ShowErrorDialog("Top: Field must have a valid value.");
                topTextBox.Focus();
            }
            else
                UpdateControlTopPosition();
        }

        /// <summary>
        /// Return applies the width, clamped between CONTROL_MINWIDTH and CONTROL_MAXWIDTH.
        /// </summary>
        private void widthTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                UpdateControlWidthPosition();
        }

        /// <summary>
        /// Invalid text keeps focus here; valid text goes through the clamping in
        /// UpdateControlWidthPosition.
        /// </summary>
        private void widthTextBox_Leave(object sender, EventArgs e)
        {
            if (!Helper.IsValidInt(widthTextBox.Text))
            {
                UI.ShowErrorDialog("Width: Field must have a valid value.");
                widthTextBox.Focus();
            }
            else
                UpdateControlWidthPosition();
        }

        /// <summary>
        /// Pushes every input when the user clicks back into the designer, so a value typed but not
        /// yet committed still reaches the control. Each update re-reads its input and catches its
        /// own conversion errors.
        /// </summary>
        private void EditorFieldDetailForm_Deactivate(object sender, EventArgs e)
        {
            UpdateAllControls();
        }

        /// <summary>
        /// Must run before BeginEditing or ControlSelected, because it sets _parentControl, which
        /// page refreshes and lookups need. The picker lists the field table itself and shows its
        /// Name column (Mono's combo does not follow a "table.column" DisplayMember into a data set).
        /// </summary>
        public void Initialize(TabControl parentControl, DatabaseFieldList columnList)
        {
            //if on Vista change back colour
            if (Helper.IsVista())
            {
                borderExplorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();
                headerExplorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();
                bottomExplorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();
            }
            
            _parentControl = parentControl;
            // The width limit follows the surface, so a control can never be made wider than the
            // TabControl.
            CONTROL_MAXWIDTH = parentControl.Width;
            selectedControl = null;
            editorFieldListComboBox.DisplayMember = "Name";
            editorFieldListComboBox.DataSource = listOfEditorFields.Query;
            this.columnList = columnList;
            FieldGroupListComboBox.ValueMember = "ID";
            FieldGroupListComboBox.DisplayMember = "CustomName";
            FieldGroupListComboBox.DataSource = columnList;

            // Spell checking is attached only to the caption box, and only when the user setting
            // is on; assigning null detaches it.
            if (Setting.User.UseSpellChecking)
                rapidSpellAsYouType.TextComponents = new Keyoti.RapidSpell.IAYTTextBox[] { captionTextBox };
            
            else
                rapidSpellAsYouType.TextComponents = null;

           
            
            // Cleared up front so no stale description shows before any input has gained focus.
            propertyNameLabel.Text = "";
            propertyDescriptionLabel.Text = "";
            // This resolves to the private Close below, which blanks the inputs; it does not close
            // the form.
            Close();
            ToggleState(false);
        }

        /// <summary>
        /// Only fills the page list, so call it once the surface's pages exist.
        /// </summary>
        public void BeginEditing()
        {
           
            RefreshListOfTabs();
        }

        /// <summary>
        /// Unbinds pageComboBox before clearing the list it shows, then adds only children whose
        /// exact type is TabPage, in Controls order. pageComboBox is Sorted, so its order can
        /// differ from page order, which is why UpdateControlTabPage matches pages by text.
        /// </summary>
        public void RefreshListOfTabs()
        {
            UI.ClearDataBindingForControl(pageComboBox);
            _tabList.Clear();

            for (int i = 0; i < _parentControl.Controls.Count; i++)
            {
                if (_parentControl.Controls[i].GetType() == typeof(TabPage))
                    _tabList.Add(_parentControl.Controls[i].Text);
            }

            pageComboBox.DataSource = _tabList;
        }

        /// <summary>
        /// Detaches the DataSource first so the combo is not bound to the old list while a new
        /// DatabaseFieldList is filled for the editor's media type. ValueMember and DisplayMember
        /// are set before the new DataSource so the items appear as CustomName.
        /// </summary>
        private void RefreshColumnList()
        {
            FieldGroupListComboBox.DataSource = null;
            FieldGroupListComboBox.BeginUpdate();

            if (columnList != null)
                columnList = null;

            columnList = new DatabaseFieldList();
            Media media = new Media(listOfEditorFields.TypeOfMedia);
            columnList.FillByMediaType(media);

            FieldGroupListComboBox.ValueMember = "ID";
            FieldGroupListComboBox.DisplayMember = "CustomName";
            FieldGroupListComboBox.DataSource = columnList;

            FieldGroupListComboBox.EndUpdate();
        }

        /// <summary>
        /// Opens whatever selectedControl currently holds; with null, the inputs end up blank but
        /// enabled.
        /// </summary>
        private void Open()
        {
            Open(selectedControl);
        }

        /// <summary>
        /// Clears and enables every input, then returns early if nothing is highlighted or the name
        /// is not found. It does not set selectedControl; callers do that.
        /// </summary>
        private void Open(Control highlightedControl)
        {
            Close(); //clear fields
            ToggleState(true);
            this.BringToFront();

            Control control;
            int fieldIndex;
            string group;

            if (highlightedControl == null)
                return;

            control = null;
            // A field is looked up by name under its page's parent, the TabControl, to confirm the
            // field list knows it; a tab page is taken as it is.
            if (!listOfEditorFields.IsControlTabPage(highlightedControl))
                control = listOfEditorFields.GetControlByName(highlightedControl.Name, highlightedControl.Parent.Parent);
            else
                control = highlightedControl;

            if (control == null)
                return;

            //set inital defaults //////////////////////////////////////////////
            captionTextBox.Visible = false;
            FieldGroupListComboBox.Visible = false;

            captionContextMenu.Commands["Data Field"].Checked = Janus.Windows.UI.InheritableBoolean.False;
            captionContextMenu.Commands["Custom Text"].Checked = Janus.Windows.UI.InheritableBoolean.False;

            //if control is tab page
            if (listOfEditorFields.IsControlTabPage(highlightedControl))
            {
                // For a tab page only the caption is editable; every other input is disabled.
                captionTextBox.Text = highlightedControl.Text;
                captionTextBox.Visible = true;

                captionButton.Enabled = false;
                colorButton.Enabled = false;
                leftTextBox.Enabled = false;
                heightTextBox.Enabled = false;
                nameTextBox.Enabled = false;
                pageComboBox.Enabled = false;
                tabTextBox.Enabled = false;                
                topTextBox.Enabled = false;
                widthTextBox.Enabled = false;
            }
            else
            {
                //get index of control in list
                fieldIndex = listOfEditorFields.GetFieldListIndexFromControlName(highlightedControl.Name);
                // Group is the stored data-field name for this control; empty means the caption is
                // custom text.
                group = String.Empty;

                if (fieldIndex != -1)
                    group = listOfEditorFields.GetFieldAsString(fieldIndex, "Group");

                if (group != String.Empty)
                {
                    // The stored field name is turned into its CustomName because the combo
                    // displays CustomName, then selected by exact text; -1 clears the combo.
                    group = columnList[group].CustomName.ToString();

                    int index = FieldGroupListComboBox.FindStringExact(group);
                    FieldGroupListComboBox.SelectedIndex = index;
                }
                else
                    FieldGroupListComboBox.SelectedIndex = -1;

                //if has a label attached
                if (UI.IsControlLabeled(highlightedControl))
                {
                    //if no group field name and custom text
                    if (group.Length == 0)
                    {
                        // A labelled control with no group is in custom-text mode: the text box is
                        // shown and "Custom Text" is checked.
                        FieldGroupListComboBox.Visible = false;
                        FieldGroupListComboBox.Enabled = false;

                        captionTextBox.Visible = true;
                        captionContextMenu.Commands["Custom Text"].Checked = Janus.Windows.UI.InheritableBoolean.True;
                    }
                    else //field group instead of custom text
                    {
                        captionTextBox.Visible = false;
                        
                        FieldGroupListComboBox.Visible = true;
                        FieldGroupListComboBox.Enabled = true;
                        captionContextMenu.Commands["Data Field"].Checked = Janus.Windows.UI.InheritableBoolean.True;
                    }

                    captionButton.Enabled = true;
                }
                else
                {
                    // An unlabelled control shows the data-field combo disabled and the caption
                    // menu off, so its caption cannot be changed.
                    captionTextBox.Visible = false;

                    FieldGroupListComboBox.Visible = true;
                    FieldGroupListComboBox.Enabled = false;

                    captionButton.Enabled = false;                    
                }

                //if has a label attached
                if (UI.IsControlLabeled(highlightedControl))
                {
                    // Only labelled controls carry an editable caption and colour, so both are
                    // loaded here; unlabelled ones have the colour reset to empty.
                    captionTextBox.Text = highlightedControl.Text;
                    captionLabel.Enabled = true;
                    captionTextBox.Enabled = true;

                    colorButton.SelectedColor = highlightedControl.ForeColor;
                    colorLabel.Enabled = true;
                    colorButton.Enabled = true;
                }
                else
                {
                    captionLabel.Enabled = false;
                    captionTextBox.Enabled = false;

                    FieldGroupListComboBox.Visible = true;
                    colorLabel.Enabled = false;
                    colorButton.Enabled = false;                    
                    colorButton.ResetSelectedColor();
                }

                leftTextBox.Text = highlightedControl.Left.ToString();
                heightTextBox.Text = highlightedControl.Height.ToString();

                //get the index of the tab page this control is on
                int pageIndex = pageComboBox.FindStringExact(highlightedControl.Parent.Text);

                //select the list view item that this tab page is on
                pageComboBox.SelectedIndex = pageIndex;

                if (control != null)
                {
                    // System controls keep their name: the box is blanked, disabled and the
                    // caption box hidden.
                    if (listOfEditorFields.IsSystemControl(control))
                    {
                        nameTextBox.Enabled = false; //name cannot be changed
                        nameTextBox.Text = "";

                        captionTextBox.Visible = false;
                    }
                    else
                    {
                        //selected control can be editted, enable edit fields
                        nameTextBox.Enabled = true;
                        nameTextBox.Text = highlightedControl.Name.ToString();
                    }
                }

                // Tab order is editable only for unlabelled controls.
                if (!UI.IsControlLabeled(highlightedControl))
                {
                    tabLabel.Enabled = true;
                    tabTextBox.Enabled = true;
                    tabTextBox.Text = highlightedControl.TabIndex.ToString();
                }
                else
                {
                    tabLabel.Enabled = false;
                    tabTextBox.Enabled = false;                    
                }
                    
                topTextBox.Text = highlightedControl.Top.ToString();
                widthTextBox.Text = highlightedControl.Width.ToString();
            }
        }

        /// <summary>
        /// Blanks every input and the description, then disables the inputs; selectedControl is
        /// left as it is.
        /// </summary>
        private void Close()
        {
            captionTextBox.Text = "";
            colorButton.ResetSelectedColor();
            leftTextBox.Text = "";
            heightTextBox.Text = "";
            nameTextBox.Text = "";
            pageComboBox.Text = "";
            pageComboBox.SelectedIndex = -1;
            pageComboBox.SelectedIndex = -1;
            tabTextBox.Text = "";
            topTextBox.Text = "";
            widthTextBox.Text = "";
            ToggleState(false);

            propertyNameLabel.Text = "";
            propertyDescriptionLabel.Text = "";
        }

        /// <summary>
        /// Switches all inputs together; the captions beside them are left alone, since Open
        /// enables captionLabel, colorLabel and tabLabel one by one.
        /// </summary>
        private void ToggleState(bool state)
        {
            captionTextBox.Enabled = state;
            FieldGroupListComboBox.Enabled = state;
            captionButton.Enabled = state;
            colorButton.Enabled = state;
            leftTextBox.Enabled = state;
            heightTextBox.Enabled = state;
            nameTextBox.Enabled = state;
            pageComboBox.Enabled = state;
            tabTextBox.Enabled = state;
            topTextBox.Enabled = state;
            widthTextBox.Enabled = state;
        }

        /// <summary>
        /// Starts blank so a control that matches no branch shows nothing; each sender matches at
        /// most one branch.
        /// </summary>
        private void RefreshDescription(Control focusedControl)
        {
            propertyNameLabel.Text = "";
            propertyDescriptionLabel.Text = "";

            if (focusedControl == colorButton)
            {
                propertyNameLabel.Text = PROPERTY_COLOR;
                propertyDescriptionLabel.Text = PROPERTYSUMMARY_COLOR;
            }

            if ((focusedControl == captionTextBox) || (focusedControl == FieldGroupListComboBox))
            {
                propertyNameLabel.Text = PROPERTY_CAPTION;
                propertyDescriptionLabel.Text = PROPERTYSUMMARY_CAPTION;
            }

            if (focusedControl == leftTextBox)
            {
                propertyNameLabel.Text = PROPERTY_LEFT;
                propertyDescriptionLabel.Text = PROPERTYSUMMARY_LEFT;
            }

            if (focusedControl == heightTextBox)
            {
                propertyNameLabel.Text = PROPERTY_HEIGHT;
                propertyDescriptionLabel.Text = PROPERTYSUMMARY_HEIGHT;
            }

            if (focusedControl == nameTextBox)
            {
                propertyNameLabel.Text = PROPERTY_NAME;
                propertyDescriptionLabel.Text = PROPERTYSUMMARY_NAME;
            }

            if (focusedControl == pageComboBox)
            {
                propertyNameLabel.Text = PROPERTY_PAGE;
                propertyDescriptionLabel.Text = PROPERTYSUMMARY_PAGE;
            }

            if (focusedControl == tabTextBox)
            {
                propertyNameLabel.Text = PROPERTY_TAB;
                propertyDescriptionLabel.Text = PROPERTYSUMMARY_TAB;
            }

            if (focusedControl == topTextBox)
            {
                propertyNameLabel.Text = PROPERTY_TOP;
                propertyDescriptionLabel.Text = PROPERTYSUMMARY_TOP;
            }

            if (focusedControl == widthTextBox)
            {
                propertyNameLabel.Text = PROPERTY_WIDTH;
                propertyDescriptionLabel.Text = PROPERTYSUMMARY_WIDTH;
            }
        }
       
        /// <summary>
        /// Finds the control named in the picker anywhere under the surface. Control.Visible is
        /// false while a parent is hidden, so a hidden field first has its page shown and is then
        /// tested again. A page that is still hidden is opened anyway; a field that is still hidden
        /// is treated as removed, so it is deselected, the inputs are cleared and an error is
        /// shown.
        /// </summary>
        private void SelectControl()
        {
            string controlName = editorFieldListComboBox.Text;
            Control control = listOfEditorFields.GetControlByName(controlName, _parentControl);

            if (control != null)
            {
                if (control.Visible)
                {
                    if (!listOfEditorFields.IsControlTabPage(control))
                    {
                        // For a field, the selection goes through the editor first, and then Open
                        // uses the current selectedControl.
                        listOfEditorFields.SelectedEditorField.SelectControl(control, null);
                        Open();
                    }
                    else
                    {
                        Open(control); //show details on tab control
                        selectedControl = control;
                    }
                }
                else //control field is not visible (has been CUT)
                {
                    if (!listOfEditorFields.IsControlTabPage(control))
                        listOfEditorFields.ShowParentTabPage(control);

                    if (control.Visible) //if just make this control's tab page visible (above), then open
                    {
                        if (!listOfEditorFields.IsControlTabPage(control))
                        {
                            listOfEditorFields.SelectedEditorField.SelectControl(control, null);
                            Open();
                        }
                        else
                        {
                            Open(control);
                            selectedControl = control;
                        }
                    }
                    else //if field is a control, cannot show it since it has been removed 
                    {
                        if (listOfEditorFields.IsControlTabPage(control))
                        {
                            Open(control);
                            selectedControl = control;
                        }
                        else
                        {                            
                            selectedControl = null;

                            if (listOfEditorFields.SelectedEditorField.IsControlSelected)
                                listOfEditorFields.SelectedEditorField.DeSelectControl();

                            Close();
                            UI.ShowErrorDialog(ERROR_CONTROLHIDDEN);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called by the host when the designer selects a control. FindString matches by prefix,
        /// but the picker is Sorted, so an exact name sorts before its extensions: selecting
        /// "Field1" finds "Field1" ahead of "Field10". Setting SelectedIndex here does not raise
        /// SelectionChangeCommitted.
        /// </summary>
        public void ControlSelected(Control control)
        {
            if (control != null)
            {
                selectedControl = control;

                int index = editorFieldListComboBox.FindString(selectedControl.Name);
                if (index != -1)
                    editorFieldListComboBox.SelectedIndex = index;

                Open();
            }
        }

        /// <summary>
        /// Clears the inputs but keeps selectedControl, so a later Open() or update still targets
        /// it.
        /// </summary>
        public void ControlDeSelected()
        {
            if (selectedControl != null)
                Close();
        }

        /// <summary>
        /// Only refreshes the displayed values after a drag; nothing is written back to the
        /// control.
        /// </summary>
        public void ControlMoved()
        {
            if (selectedControl != null)
            {
                leftTextBox.Text = selectedControl.Left.ToString();
                topTextBox.Text = selectedControl.Top.ToString();
            }            
        }

        /// <summary>
        /// Mirrors a resize done in the designer into the boxes without applying anything.
        /// </summary>
        public void ControlSized()
        {
            if (selectedControl != null)
            {
                heightTextBox.Text = selectedControl.Height.ToString();
                widthTextBox.Text = selectedControl.Width.ToString();
            }
        }

        /// <summary>
        /// Group and page are not included because they are applied when their combos are
        /// committed.
        /// </summary>
        private void UpdateAllControls()
        {
            UpdateControlCaption();
            UpdateControlColor();
            UpdateControlHeightPosition();
            UpdateControlLeftPosition();
            UpdateControlName();
            UpdateControlTabIndex();
            UpdateControlTopPosition();
            UpdateControlWidthPosition();
        }

        /// <summary>
        /// Returns while the caption box is hidden, so a data-field caption is not overwritten with
        /// stale custom text. A tab page is renamed only to non-blank text. A labelled control
        /// takes non-blank text and has its Group cleared, which turns it into custom text; blank
        /// text restores the box from the control. Exceptions are swallowed.
        /// </summary>
        private void UpdateControlCaption()
        {
            try
            {
                int controlIndex;

                if (selectedControl == null)
                    return;

                if (!captionTextBox.Visible)
                    return;
                
                if (listOfEditorFields.IsControlTabPage(selectedControl))
                {
                    if (captionTextBox.Text.Trim() != string.Empty)
                        selectedControl.Text = captionTextBox.Text;

                    return;
                }

                if (UI.IsControlLabeled(selectedControl))
                {
                    if (captionTextBox.Text.Trim() != string.Empty)
                    {
                        selectedControl.Text = captionTextBox.Text;

                        controlIndex = listOfEditorFields.GetFieldListIndexFromControlName(selectedControl.Name);
                        listOfEditorFields.SetFieldValue(controlIndex, "Group", "");
                    }
                    else
                        captionTextBox.Text = selectedControl.Text;
                }
            }
            catch { }
        }

        /// <summary>
        /// Takes the field name at the combo's position, stores it as this control's Group and sets
        /// the caption to the field's CustomName plus a colon, so a CustomName of "Surname" gives
        /// "Surname:". Exceptions are swallowed.
        /// </summary>
        private void UpdateControlGroup()
        {
            try
            {
                if (!FieldGroupListComboBox.Visible)
                    return;

                string fieldName = columnList[FieldGroupListComboBox.SelectedIndex].Name;

                if (fieldName.Length != 0)
                {
                    int controlIndex = listOfEditorFields.GetFieldListIndexFromControlName(selectedControl.Name);
                    listOfEditorFields.SetFieldValue(controlIndex, "Group", fieldName);
                    
                    DatabaseField databaseField = new DatabaseField(fieldName);
                    if (databaseField.CustomName.Length != 0)
                        selectedControl.Text = databaseField.CustomName + ":";
                }
            }
            catch { }
        }

        /// <summary>
        /// An empty colour, which ResetSelectedColor produces, is skipped, so clearing the button
        /// never recolours the control; only labelled controls take a colour.
        /// </summary>
        private void UpdateControlColor()
        {
            try
            {
                if (selectedControl == null)
                    return;

                if (colorButton.SelectedColor.IsEmpty)
                    return;

                if (UI.IsControlLabeled(selectedControl))
                    selectedControl.ForeColor = colorButton.SelectedColor;
            }
            catch { }
        }

        /// <summary>
        /// Trace with parent width 600 and control width 100: 250 gives 250; -5 gives 0, writes "0"
        /// and returns; 700 gives 500 and writes "500"; exactly 600 skips the first block, and the
        /// second block then gives 500. Text that is not a number makes Convert throw, the catch
        /// swallows it and nothing moves.
        /// </summary>
        private void UpdateControlLeftPosition()
        {
            if (selectedControl == null)
                return;

            try
            {
                int i = Convert.ToInt32(leftTextBox.Text);

                if (i > 0 && i < selectedControl.Parent.Width)
                    selectedControl.Left = i;
                else
                {
                    if (i < 0)
                    {
                        selectedControl.Left = 0;
                        leftTextBox.Text = Convert.ToString(0);
                        return;
                    }
                    else if (i > selectedControl.Parent.Width)
                    {
                        selectedControl.Left = selectedControl.Parent.Width - selectedControl.Width; 
                        leftTextBox.Text = Convert.ToString(selectedControl.Left);
                    }                    
                }

                if (i < selectedControl.Parent.Width)
                    selectedControl.Left = i;
                else
                {
                    selectedControl.Left = selectedControl.Parent.Width - selectedControl.Width;
                    leftTextBox.Text = Convert.ToString(selectedControl.Left);
                }
            }
            catch { }
        }

        /// <summary>
        /// A GroupBox is always set to CONTROL_DIVHEIGHT, whatever is typed. Any other control gets
        /// at least CONTROL_MINHEIGHT: typing 8 gives 15 and rewrites the box to "15".
        /// </summary>
        private void UpdateControlHeightPosition()
        {
            if (selectedControl == null)
                return;

            try
            {
                if (selectedControl.GetType() != typeof(GroupBox)) //if control is not by nature a divider
                {
                    int i = Convert.ToInt32(heightTextBox.Text);

                    if (i >= CONTROL_MINHEIGHT)
                        selectedControl.Height = i;
                    else
                    {
                        selectedControl.Height = CONTROL_MINHEIGHT;
                        heightTextBox.Text = selectedControl.Height.ToString();
                    }
                }
                else
                {
                    selectedControl.Height = CONTROL_DIVHEIGHT;
                    heightTextBox.Text = CONTROL_DIVHEIGHT.ToString();
                }
            }
            catch { }
        }

        /// <summary>
        /// Skips system controls and unchanged or blank names. A name already used under the same
        /// TabControl is refused: the box goes back to the old name and keeps focus. After a rename
        /// the picker's CurrencyManager is refreshed so the new name shows, and the entry is
        /// reselected. Unlike the other updates, errors here are shown in a message box.
        /// </summary>
        private void UpdateControlName()
        {
            try
            {
                bool renamed = true;
                string newName;
                Control similarControl;

                if (selectedControl == null)
                    return;

                if (listOfEditorFields.IsSystemControl(selectedControl))
                    return;

                newName = nameTextBox.Text;

                //check for user error
                if ((selectedControl.Name == newName) || (newName.Length == 0))
                    return;

                similarControl = listOfEditorFields.GetControlByName(newName, selectedControl.Parent.Parent);
                if (similarControl != null)
                {
                    renamed = false;
                    UI.ShowErrorDialog(ERROR_CONTROLNAMEEXISTS);
                    nameTextBox.Text = selectedControl.Name;
                    nameTextBox.Focus();
                }

                if (!renamed)
                    return;

                listOfEditorFields.UpdateControlName(selectedControl, newName);

                //update users
                System.Windows.Forms.CurrencyManager cm = 
                    (System.Windows.Forms.CurrencyManager)this.editorFieldListComboBox.BindingContext[listOfEditorFields.DataSet];
                cm.Refresh();

                int index = editorFieldListComboBox.FindString(newName);
                if (index != -1)
                    editorFieldListComboBox.SelectedIndex = editorFieldListComboBox.FindString(newName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Negative values are ignored, and text that is not a number is swallowed by the catch.
        /// </summary>
        private void UpdateControlTabIndex()
        {
            try
            {
                int i = Convert.ToInt32(tabTextBox.Text);
                if (i >= 0)
                    selectedControl.TabIndex = i;
            }
            catch { }
        }

        /// <summary>
        /// Matches by caption because the sorted combo's index is not the page index: with pages
        /// "Main" then "Address", the combo shows "Address" at 0, and the loop finds it at page
        /// index 1. The first page with that caption wins. The control is moved onto the page and
        /// the surface switches to it.
        /// </summary>
        private void UpdateControlTabPage()
        {
            string selectedTabPageName = pageComboBox.Items[pageComboBox.SelectedIndex].ToString();
            int tabPageIndex = -1;

            for (int i = 0; i < pageComboBox.Items.Count; i++)            
            {
                TabPage tabPage = _parentControl.TabPages[i];

                if (tabPage.Text == selectedTabPageName)
                {
                    tabPageIndex = i;
                    break;
                }
            }

            if (tabPageIndex != -1)
            {
                selectedControl.Parent = _parentControl.TabPages[tabPageIndex];
                _parentControl.SelectedIndex = tabPageIndex;
            }
        }

        /// <summary>
        /// Trace with parent height 400 and control height 50: 120 gives 120; -3 gives 0 and writes
        /// "0"; 450 gives 350 and writes "350"; exactly 0 gives 0, but exactly 400 matches no branch,
        /// so Top stays as it was.
        /// </summary>
        private void UpdateControlTopPosition()
        {
            try
            {
                int i = Convert.ToInt32(topTextBox.Text);

                if (i >= 0 && i < selectedControl.Parent.Height)
                    selectedControl.Top = i;
                else
                {
                    if (i < 0)
                    {
                        selectedControl.Top = 0;
                        topTextBox.Text = "0";
                        return;
                    }
                    else if (i > selectedControl.Parent.Height)
                    {
                        selectedControl.Top = selectedControl.Parent.Height - selectedControl.Height;
                        topTextBox.Text = selectedControl.Top.ToString();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Trace with CONTROL_MAXWIDTH 600: 300 gives 300; 700 gives 600 and writes "600"; 10 gives
        /// 15 and writes "15"; exactly 15 or 600 is applied as typed.
        /// </summary>
        private void UpdateControlWidthPosition()
        {
            try
            {
                int i = Convert.ToInt32(widthTextBox.Text);

                if (i >= CONTROL_MINWIDTH && i <= CONTROL_MAXWIDTH)
                    selectedControl.Width = i;
                else
                {
                    if (i > CONTROL_MAXWIDTH)
                    {
                        selectedControl.Width = CONTROL_MAXWIDTH;
                        widthTextBox.Text = CONTROL_MAXWIDTH.ToString();
                        return;
                    }
                    else if (i < CONTROL_MINWIDTH)
                    {
                        selectedControl.Width = CONTROL_MINWIDTH;
                        widthTextBox.Text = CONTROL_MINWIDTH.ToString();
                    }
                }
            }
            catch { }
        }   
        
        /// <summary>
        /// The two caption editors share one spot, so showing one hides and disables the other.
        /// </summary>
        private void ShowCaptionTextBox()
        {
            FieldGroupListComboBox.Visible = false;
            FieldGroupListComboBox.Enabled = false;
            captionTextBox.Visible = true;

            captionTextBox.Enabled = true;
        }       
        
        /// <summary>
        /// Switches to data-field mode; nothing is written until a field is committed in the combo.
        /// </summary>
        private void ShowCaptionFieldList()
        {
            captionTextBox.Visible = false;
            captionTextBox.Enabled = false;
            FieldGroupListComboBox.Visible = true;
            FieldGroupListComboBox.Enabled = true;
        }

        /// <summary>
        /// Lets the host hide or show the edited control; it does nothing while no control is
        /// selected. A hidden field is later treated as removed by SelectControl unless showing its
        /// page makes it visible.
        /// </summary>
        public void SetControlVisibility(bool controlIsVisible)
        {
            if (selectedControl == null)
                return;

            if (controlIsVisible)
                selectedControl.Visible = true;
            else 
                selectedControl.Visible = false;
        }
    }    
}
