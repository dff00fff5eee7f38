/*
 * A toolbar control that places a detail-size slider, a sort button with a drop-down menu, and a
 * search box with suggestions on an explorer bar, and passes user actions to its host through
 * three events. Sliding raises OnTrackBarChangedEvent; pressing Enter or clicking Find raises
 * OnFindButtonClickedEvent with the box text; clicking the box raises OnSearchBoxKeyUpEvent. The
 * three Allow flags decide which controls are enabled, and each setter reapplies them through
 * ToggleControls. Text that CueCatDecoder recognises is replaced by its decoded value as soon as
 * it is typed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace LE
{
    public class ListViewBarControl : UserControl
    {
        #region Delegates

        public delegate void OnTrackBarChangedDelegate();
        public delegate void OnFindButtonClickedDelegate(String value);
        public delegate void OnSearchBoxKeyUpDelegate(String value);

        #endregion

        #region Event Members

        /// <summary>
        /// Each event is raised only after a null check, so an action with no subscriber does
        /// nothing.
        /// </summary>
        public event OnTrackBarChangedDelegate OnTrackBarChangedEvent;
        public event OnFindButtonClickedDelegate OnFindButtonClickedEvent;
        public event OnSearchBoxKeyUpDelegate OnSearchBoxKeyUpEvent;

        #endregion

        #region Private Members

        private System.Windows.Forms.ToolTip toolTip;
        private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
        private System.Windows.Forms.TrackBar sizingTrackBar;
        private Janus.Windows.EditControls.UIButton searchButton;
        private System.Windows.Forms.TextBox searchTextBox;
        private Janus.Windows.EditControls.UIButton sortButton;
        private System.Windows.Forms.Panel div1Panel;
        private System.Windows.Forms.PictureBox sizingPictureBox;

        /// <summary>
        /// These flags start true in Initialize; the Enabled states of the controls always follow
        /// them through ToggleControls.
        /// </summary>
        private Boolean allowSorting;
        private Boolean allowSizing;
        private Boolean allowSearching;

        #endregion

        #region Constructor

        public ListViewBarControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it changes the explorer bar that the
            // designer code creates.
            Initialize();
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            DoFind();
        }

        private void searchTextBox_TextChanged_1(object sender, EventArgs e)
        {
            // Assigning Text raises TextChanged again, so the check runs once more on the decoded
            // value.
            if(CueCatDecoder.IsCueCat(searchTextBox.Text))
                searchTextBox.Text = CueCatDecoder.Decode(searchTextBox.Text);
        }

        private void searchTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter)
                DoFind();
        }

        /// <summary>
        /// Wired by the designer to the text box's Click event, not TextChanged, so the suggestion
        /// event fires on a click.
        /// </summary>
        private void searchTextBox_TextChanged(object sender, EventArgs e)
        {
            SearchBoxKeyPressed();
        }

        private void sizingTrackBar_ValueChanged(object sender, EventArgs e)
        {
            if(OnTrackBarChangedEvent != null)
                OnTrackBarChangedEvent();
        }

        #endregion

        #region Public Properties

        public Boolean AllowSorting
        {
            get
            {
                return allowSorting;
            }
            // Every Allow setter calls ToggleControls at once so the new flag takes effect without
            // a separate refresh.
            set
            {
                allowSorting = value;
                ToggleControls();
            }
        }

        public Boolean AllowSizing
        {
            get
            {
                return allowSizing;
            }
            set
            {
                allowSizing = value;
                ToggleControls();
            }
        }

        public Boolean AllowSearching
        {
            get
            {
                return allowSearching;
            }
            set
            {
                allowSearching = value;
                ToggleControls();
            }
        }

        /// <summary>
        /// Ranges 0 to 2 with the designer settings unless SetTrackBarValues changes the bounds.
        /// </summary>
        public Int32 TrackBarValue
        {
            get
            {
                return sizingTrackBar.Value;
            }
        }

        /// <summary>
        /// Does the same as AttachSuggestionList; the designer sets Suggest mode over a custom
        /// source, so this collection feeds the drop-down suggestions.
        /// </summary>
        public AutoCompleteStringCollection SuggestionList
        {
            set
            {
                searchTextBox.AutoCompleteCustomSource = value;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sets the fields directly rather than through the properties, so ToggleControls is not
        /// called here; the designer already leaves every control enabled.
        /// </summary>
        private void Initialize()
        {
            allowSizing = true;
            allowSorting = true;
            allowSearching = true;

            // On Vista the designer's gradient colour is replaced with the one from
            // Helper.GetVistaColour.
            if(Helper.IsVista())
                this.explorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();
        }

        #endregion

        #region Public Methods

        public void ToggleControls()
        {
            sizingTrackBar.Enabled = allowSizing;
            sizingPictureBox.Enabled = allowSizing;

            sortButton.Enabled =  allowSorting;

            searchTextBox.Enabled = allowSearching;
            searchButton.Enabled = allowSearching;
        }

        public void AttachSuggestionList(AutoCompleteStringCollection listOfSuggestions)
        {
            searchTextBox.AutoCompleteCustomSource = listOfSuggestions;
        }

        /// <summary>
        /// A null menu throws the exception built by Log.ArgumentNullException, leaving the current
        /// drop-down menu in place.
        /// </summary>
        public void AttachSortingContextMenu(Janus.Windows.UI.CommandBars.UIContextMenu contextMenu)
        {
            if(contextMenu == null)
            {
                ArgumentNullException exception = Log.ArgumentNullException(this.GetType(), MethodBase.GetCurrentMethod(), "contextMenu");
                throw exception;
            }
            sortButton.DropDownContextMenu = contextMenu;
        }

        public void SetTrackBarValues(Int32 minimumValue, Int32 maximumValue)
        {
            sizingTrackBar.Minimum = minimumValue;
            sizingTrackBar.Maximum = maximumValue;
        }

        /// <summary>
        /// Called both by the Find button and by Enter in the search box, passing the current text
        /// as the search value.
        /// </summary>
        public void DoFind()
        {
            if (OnFindButtonClickedEvent != null)
                OnFindButtonClickedEvent(searchTextBox.Text);
        }

        public void SearchBoxKeyPressed()
        {
            if (OnSearchBoxKeyUpEvent != null)
                OnSearchBoxKeyUpEvent(searchTextBox.Text);
        }
        #endregion
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListViewBarControl));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.sizingTrackBar = new System.Windows.Forms.TrackBar();
            this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.searchButton = new Janus.Windows.EditControls.UIButton();
            this.searchTextBox = new System.Windows.Forms.TextBox();
            this.sortButton = new Janus.Windows.EditControls.UIButton();
            this.div1Panel = new System.Windows.Forms.Panel();
            this.sizingPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.sizingTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.explorerBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sizingPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // sizingTrackBar
            // 
            this.sizingTrackBar.AutoSize = false;
            this.sizingTrackBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(247)))));
            this.sizingTrackBar.LargeChange = 1;
            this.sizingTrackBar.Location = new System.Drawing.Point(2, 4);
            this.sizingTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.sizingTrackBar.Maximum = 2;
            this.sizingTrackBar.Name = "sizingTrackBar";
            this.sizingTrackBar.Size = new System.Drawing.Size(48, 24);
            this.sizingTrackBar.TabIndex = 0;
            this.sizingTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip.SetToolTip(this.sizingTrackBar, "Change details displayed");
            this.sizingTrackBar.ValueChanged += new System.EventHandler(this.sizingTrackBar_ValueChanged);
            // 
            // explorerBar
            // 
            this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
            this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(237)))), ((int)(((byte)(224)))));
            this.explorerBar.Controls.Add(this.searchButton);
            this.explorerBar.Controls.Add(this.searchTextBox);
            this.explorerBar.Controls.Add(this.sortButton);
            this.explorerBar.Controls.Add(this.div1Panel);
            this.explorerBar.Controls.Add(this.sizingPictureBox);
            this.explorerBar.Controls.Add(this.sizingTrackBar);
            this.explorerBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.explorerBar.Location = new System.Drawing.Point(0, 0);
            this.explorerBar.Name = "explorerBar";
            this.explorerBar.Size = new System.Drawing.Size(443, 31);
            this.explorerBar.TabIndex = 16;
            this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            this.explorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2003;
            // 
            // searchButton
            // 
            this.searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchButton.Location = new System.Drawing.Point(394, 5);
            this.searchButton.Name = "searchButton";
            this.searchButton.ShowFocusRectangle = false;
            this.searchButton.Size = new System.Drawing.Size(41, 21);
            this.searchButton.TabIndex = 3;
            this.searchButton.Text = "Find";
            this.searchButton.ToolTipText = "Find items in this list";
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // searchTextBox
            // 
            this.searchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.searchTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.searchTextBox.Location = new System.Drawing.Point(199, 5);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new System.Drawing.Size(187, 21);
            this.searchTextBox.TabIndex = 2;
            this.searchTextBox.TextChanged += new System.EventHandler(this.searchTextBox_TextChanged_1);
            this.searchTextBox.Click += new System.EventHandler(this.searchTextBox_TextChanged);
            this.searchTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.searchTextBox_KeyUp);
            // 
            // sortButton
            // 
            this.sortButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Toggle;
            this.sortButton.Image = ((System.Drawing.Image)(resources.GetObject("sortButton.Image")));
            this.sortButton.Location = new System.Drawing.Point(147, 5);
            this.sortButton.Name = "sortButton";
            this.sortButton.ShowFocusRectangle = false;
            this.sortButton.Size = new System.Drawing.Size(44, 21);
            this.sortButton.TabIndex = 1;
            this.sortButton.ToolTipText = "Sort this list";
            // 
            // div1Panel
            // 
            this.div1Panel.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.div1Panel.Location = new System.Drawing.Point(77, 8);
            this.div1Panel.Name = "div1Panel";
            this.div1Panel.Size = new System.Drawing.Size(1, 14);
            this.div1Panel.TabIndex = 10;
            // 
            // sizingPictureBox
            // 
            this.sizingPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("sizingPictureBox.Image")));
            this.sizingPictureBox.Location = new System.Drawing.Point(46, 7);
            this.sizingPictureBox.Name = "sizingPictureBox";
            this.sizingPictureBox.Size = new System.Drawing.Size(18, 18);
            this.sizingPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.sizingPictureBox.TabIndex = 9;
            this.sizingPictureBox.TabStop = false;
            // 
            // ListViewBarControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.explorerBar);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ListViewBarControl";
            this.Size = new System.Drawing.Size(443, 31);
            ((System.ComponentModel.ISupportInitialize)(this.sizingTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.explorerBar.ResumeLayout(false);
            this.explorerBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sizingPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
    }
}
