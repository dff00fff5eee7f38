/*
 * Presents a strip of fourteen buttons inside a Janus ExplorerBar: All plus thirteen two-letter
 * groups. The control tracks which of them is selected. Button clicks, Initialize and Clear all go
 * through the private HighlightFilterButtons. That method bolds one button, stores the group's
 * letters in FirstAlphaGroup and SecondAlphaGroup, and raises OnAlphaGroupChangedEvent so
 * listeners can re-filter by reading those properties. Resizing the control lays the buttons out
 * again at equal widths through SizeFilterButtons. GetAlphaGroupFromString turns saved text back
 * into an AlphaGroups value for Initialize.
 */
using System;
using Janus.Windows.CalendarCombo;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using Keyoti.RapidSpell;

namespace LE
{
    public class AlphaBarControl : UserControl
    {
        /// <summary>
        /// Shared by all fourteen buttons and swapped in to mark the selection. Both fonts copy the
        /// control's font after InitializeComponent has set it, and Dispose releases them.
        /// </summary>
        private Font normalFont;
        private Font boldFont;

        /// <summary>
        /// Takes no arguments, so handlers read FirstAlphaGroup and SecondAlphaGroup to learn the
        /// new selection.
        /// </summary>
        public delegate void OnAlphaGroupChangedDelegate();  
        public event OnAlphaGroupChangedDelegate OnAlphaGroupChangedEvent;

        /// <summary>
        /// Holds the first letter of the selected pair, or "ALL" when everything is selected.
        /// HighlightFilterButtons overwrites it on every call.
        /// </summary>
        private string firstAlphaGroup = string.Empty;
        /// <summary>
        /// Gets or sets the name of the first alpha group.
        /// </summary>
        /// <value>The name of the first alpha group.</value>
        public string FirstAlphaGroup
        {
            get { return this.firstAlphaGroup; }
            // Assigning here neither changes the bold button nor raises the event. Call the
            // parameterless HighlightFilterButtons afterwards to apply both letter properties.
            set { this.firstAlphaGroup = value; }
        }

        /// <summary>
        /// Holds the second letter of the selected pair, and is empty for ALL. FirstAlphaGroup +
        /// SecondAlphaGroup therefore rebuilds the enum name: "C" + "D" gives "CD", and "ALL" + ""
        /// gives "ALL".
        /// </summary>
        private string secondAlphaGroup = string.Empty;
        /// <summary>
        /// Gets or sets the name of the second alpha group.
        /// </summary>
        /// <value>The name of the second alpha group.</value>
        public string SecondAlphaGroup
        {
            get { return this.secondAlphaGroup; }
            set { this.secondAlphaGroup = value; }
        }

        /// <summary>
        /// Names must equal the uppercased button captions ("All" becomes "ALL", "ab" becomes "AB")
        /// because selection is matched by string. Every pair must also be exactly two letters for
        /// the split in HighlightFilterButtons.
        /// </summary>
        public enum AlphaGroups
        {
            ALL,
            AB,
            CD,
            EF,
            GH,
            IJ,
            KL,
            MN,
            OP,
            QR,
            ST,
            UV,
            WX,
            YZ
        }

        /// <summary>
        /// Written only by Initialize and the AlphaGroup setter. Button clicks update the letter
        /// properties but leave this field unchanged.
        /// </summary>
        AlphaBarControl.AlphaGroups alphaGroup = AlphaBarControl.AlphaGroups.ALL;

        /// <summary>
        /// Gets or sets the alpha group.
        /// </summary>
        /// <value>The alpha group.</value>
        public AlphaBarControl.AlphaGroups AlphaGroup
        {
            get { return this.alphaGroup; }
            set { this.alphaGroup = value; }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="AlphaBarControl"/> class.
        /// </summary>
        public AlphaBarControl()
        {
            InitializeComponent();

            // Created after InitializeComponent so they copy the Verdana 8.25 font assigned there
            // rather than the default control font.
            this.normalFont = new Font(this.Font, FontStyle.Regular);
            this.boldFont = new Font(this.Font, FontStyle.Bold);

            if (Helper.IsVista())
                this.explorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // The shared fonts are released whether or not disposing is true, after the designer
            // components.
            if (this.boldFont != null)
                this.boldFont.Dispose();
            if (this.normalFont != null)
                this.normalFont.Dispose();

            base.Dispose( disposing );
        }

        #region Component Designer generated code
        
        private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
        private Button filterYZButton;
        private Button filterWXButton;
        private Button filterAllButton;
        private Button filterUVButton;
        private Button filterSTButton;
        private Button filterQRButton;
        private Button filterOPButton;
        private Button filterMNButton;
        private Button filterKLButton;
        private Button filterABButton;
        private Button filterCDButton;
        private Button filterIJButton;
        private Button filterGHButton;
        private Button filterEFButton;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.filterYZButton = new System.Windows.Forms.Button();
            this.filterWXButton = new System.Windows.Forms.Button();
            this.filterAllButton = new System.Windows.Forms.Button();
            this.filterUVButton = new System.Windows.Forms.Button();
            this.filterSTButton = new System.Windows.Forms.Button();
            this.filterQRButton = new System.Windows.Forms.Button();
            this.filterOPButton = new System.Windows.Forms.Button();
            this.filterMNButton = new System.Windows.Forms.Button();
            this.filterKLButton = new System.Windows.Forms.Button();
            this.filterABButton = new System.Windows.Forms.Button();
            this.filterCDButton = new System.Windows.Forms.Button();
            this.filterIJButton = new System.Windows.Forms.Button();
            this.filterGHButton = new System.Windows.Forms.Button();
            this.filterEFButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.explorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // explorerBar
            // 
            this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
            this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(237)))), ((int)(((byte)(224)))));
            this.explorerBar.Controls.Add(this.filterYZButton);
            this.explorerBar.Controls.Add(this.filterWXButton);
            this.explorerBar.Controls.Add(this.filterAllButton);
            this.explorerBar.Controls.Add(this.filterUVButton);
            this.explorerBar.Controls.Add(this.filterSTButton);
            this.explorerBar.Controls.Add(this.filterQRButton);
            this.explorerBar.Controls.Add(this.filterOPButton);
            this.explorerBar.Controls.Add(this.filterMNButton);
            this.explorerBar.Controls.Add(this.filterKLButton);
            this.explorerBar.Controls.Add(this.filterABButton);
            this.explorerBar.Controls.Add(this.filterCDButton);
            this.explorerBar.Controls.Add(this.filterIJButton);
            this.explorerBar.Controls.Add(this.filterGHButton);
            this.explorerBar.Controls.Add(this.filterEFButton);
            this.explorerBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.explorerBar.Location = new System.Drawing.Point(0, 0);
            this.explorerBar.Name = "explorerBar";
            this.explorerBar.Size = new System.Drawing.Size(450, 32);
            this.explorerBar.TabIndex = 0;
            this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            this.explorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2003;
            // 
            // filterYZButton
            // 
            this.filterYZButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterYZButton.Location = new System.Drawing.Point(418, 4);
            this.filterYZButton.Name = "filterYZButton";
            this.filterYZButton.Size = new System.Drawing.Size(28, 25);
            this.filterYZButton.TabIndex = 129;
            this.filterYZButton.Text = "yz";
            this.filterYZButton.UseVisualStyleBackColor = true;
            this.filterYZButton.Click += new System.EventHandler(this.filterABButton_Click);
            // 
            // filterWXButton
            // 
            this.filterWXButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterWXButton.Location = new System.Drawing.Point(383, 4);
            this.filterWXButton.Name = "filterWXButton";
            this.filterWXButton.Size = new System.Drawing.Size(31, 25);
            this.filterWXButton.TabIndex = 128;
            this.filterWXButton.Text = "wx";
            this.filterWXButton.UseVisualStyleBackColor = true;
            this.filterWXButton.Click += new System.EventHandler(this.filterABButton_Click);
            // 
            // filterAllButton
            // 
            this.filterAllButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterAllButton.Location = new System.Drawing.Point(4, 4);
            this.filterAllButton.Name = "filterAllButton";
            this.filterAllButton.Size = new System.Drawing.Size(27, 25);
            this.filterAllButton.TabIndex = 130;
            this.filterAllButton.Text = "All";
            this.filterAllButton.UseVisualStyleBackColor = true;
            this.filterAllButton.Click += new System.EventHandler(this.filterABButton_Click);
            // 
            // filterUVButton
            // 
            this.filterUVButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterUVButton.Location = new System.Drawing.Point(353, 4);
            this.filterUVButton.Name = "filterUVButton";
            this.filterUVButton.Size = new System.Drawing.Size(29, 25);
            this.filterUVButton.TabIndex = 127;
            this.filterUVButton.Text = "uv";
            this.filterUVButton.UseVisualStyleBackColor = true;
            this.filterUVButton.Click += new System.EventHandler(this.filterABButton_Click);
            // 
            // filterSTButton
            // 
            this.filterSTButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterSTButton.Location = new System.Drawing.Point(325, 4);
            this.filterSTButton.Name = "filterSTButton";
            this.filterSTButton.Size = new System.Drawing.Size(29, 25);
            this.filterSTButton.TabIndex = 126;
            this.filterSTButton.Text = "st";
            this.filterSTButton.UseVisualStyleBackColor = true;
            this.filterSTButton.Click += new System.EventHandler(this.filterABButton_Click);
            // 
            // filterQRButton
            // 
            this.filterQRButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterQRButton.Location = new System.Drawing.Point(294, 4);
            this.filterQRButton.Name = "filterQRButton";
            this.filterQRButton.Size = new System.Drawing.Size(29, 25);
            this.filterQRButton.TabIndex = 125;
            this.filterQRButton.Text = "qr";
            this.filterQRButton.UseVisualStyleBackColor = true;
            this.filterQRButton.Click += new System.EventHandler(this.filterABButton_Click);
            // 
            // filterOPButton
            // 
            this.filterOPButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterOPButton.Location = new System.Drawing.Point(263, 4);
            this.filterOPButton.Name = "filterOPButton";
            this.filterOPButton.Size = new System.Drawing.Size(29, 25);
            this.filterOPButton.TabIndex = 124;
            this.filterOPButton.Text = "op";
            this.filterOPButton.UseVisualStyleBackColor = true;
            this.filterOPButton.Click += new System.EventHandler(this.filterABButton_Click);
            // 
            // filterMNButton
            // 
            this.filterMNButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterMNButton.Location = new System.Drawing.Point(227, 4);
            this.filterMNButton.Name = "filterMNButton";
            this.filterMNButton.Size = new System.Drawing.Size(33, 25);
            this.filterMNButton.TabIndex = 123;
            this.filterMNButton.Text = "mn";
            this.filterMNButton.UseVisualStyleBackColor = true;
            this.filterMNButton.Click += new System.EventHandler(this.filterABButton_Click);
            // 
            // filterKLButton
            // 
            this.filterKLButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterKLButton.Location = new System.Drawing.Point(195, 4);
            this.filterKLButton.Name = "filterKLButton";
            this.filterKLButton.Size = new System.Drawing.Size(29, 25);
            this.filterKLButton.TabIndex = 122;
            this.filterKLButton.Text = "kl";
            this.filterKLButton.UseVisualStyleBackColor = true;
            this.filterKLButton.Click += new System.EventHandler(this.filterABButton_Click);
            // 
            // filterABButton
            // 
            this.filterABButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterABButton.Location = new System.Drawing.Point(37, 4);
            this.filterABButton.Name = "filterABButton";
            this.filterABButton.Size = new System.Drawing.Size(29, 25);
            this.filterABButton.TabIndex = 117;
            this.filterABButton.Text = "ab";
            this.filterABButton.UseVisualStyleBackColor = true;
            this.filterABButton.Click += new System.EventHandler(this.filterABButton_Click);
            // 
            // filterCDButton
            // 
            this.filterCDButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterCDButton.Location = new System.Drawing.Point(68, 4);
            this.filterCDButton.Name = "filterCDButton";
            this.filterCDButton.Size = new System.Drawing.Size(29, 25);
            this.filterCDButton.TabIndex = 118;
            this.filterCDButton.Text = "cd";
            this.filterCDButton.UseVisualStyleBackColor = true;
            this.filterCDButton.Click += new System.EventHandler(this.filterABButton_Click);
            // 
            // filterIJButton
            // 
            this.filterIJButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterIJButton.Location = new System.Drawing.Point(164, 4);
            this.filterIJButton.Name = "filterIJButton";
            this.filterIJButton.Size = new System.Drawing.Size(29, 25);
            this.filterIJButton.TabIndex = 121;
            this.filterIJButton.Text = "ij";
            this.filterIJButton.UseVisualStyleBackColor = true;
            this.filterIJButton.Click += new System.EventHandler(this.filterABButton_Click);
            // 
            // filterGHButton
            // 
            this.filterGHButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterGHButton.Location = new System.Drawing.Point(132, 4);
            this.filterGHButton.Name = "filterGHButton";
            this.filterGHButton.Size = new System.Drawing.Size(29, 25);
            this.filterGHButton.TabIndex = 120;
            this.filterGHButton.Text = "gh";
            this.filterGHButton.UseVisualStyleBackColor = true;
            this.filterGHButton.Click += new System.EventHandler(this.filterABButton_Click);
            // 
            // filterEFButton
            // 
            this.filterEFButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterEFButton.Location = new System.Drawing.Point(100, 4);
            this.filterEFButton.Name = "filterEFButton";
            this.filterEFButton.Size = new System.Drawing.Size(29, 25);
            this.filterEFButton.TabIndex = 119;
            this.filterEFButton.Text = "ef";
            this.filterEFButton.UseVisualStyleBackColor = true;
            this.filterEFButton.Click += new System.EventHandler(this.filterABButton_Click);
            // 
            // AlphaBarControl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.explorerBar);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AlphaBarControl";
            this.Size = new System.Drawing.Size(450, 32);
            this.Resize += new System.EventHandler(this.AlphaBarControl_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.explorerBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Handles Click for all fourteen buttons. The sender's caption, uppercased, is the group
        /// name, so "gh" selects GH and "All" selects ALL.
        /// </summary>
        private void filterABButton_Click(object sender, EventArgs e)
        {
            if (Helper.IsDesigning())
                return;

            this.HighlightFilterButtons(((Button)sender).Text.ToUpper());
        }

        private void collectionFooterexplorerBar_Resize(object sender, EventArgs e)
        {
            SizeFilterButtons();
        }

        /// <summary>
        /// Keeps button widths proportional whenever the control changes size, and with it the
        /// docked ExplorerBar.
        /// </summary>
        private void AlphaBarControl_Resize(object sender, EventArgs e)
        {
            SizeFilterButtons();
        }

        /// <summary>
        /// Initializes the specified alpha group filter.
        /// </summary>
        /// <param name="alphaGroupFilter">The alpha group filter.</param>
        public void Initialize(AlphaBarControl.AlphaGroups alphaGroupFilter)
        {
            // Lays the buttons out before highlighting so the first display already uses the
            // current width. The event is raised once, at the end of the highlight.
            this.SizeFilterButtons();

            this.alphaGroup = alphaGroupFilter;
            this.HighlightFilterButtons(this.alphaGroup.ToString());
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            // An empty string bolds no button, not even All. HighlightFilterButtons still stores
            // ALL as the first group and raises the event.
            this.HighlightFilterButtons(string.Empty);
        }
        /// <summary>
        /// Sizes the filter buttons.
        /// </summary>
        private void SizeFilterButtons()
        {
            if (Helper.IsDesigning())
                return;

            // Splits the bar, less a four-pixel margin on each side, into fourteen equal integer
            // widths and places the buttons edge to edge from x = 4 with no gaps. At the designer
            // width of 450 each button gets 442 / 14 = 31 pixels, so All sits at 4, ab at 35, cd
            // at 66 and yz at 407.
            int buttonWidth = (this.explorerBar.Width - 8) / 14;

            this.filterAllButton.Left = 4;
            this.filterAllButton.Width = buttonWidth;

            this.filterABButton.Left = this.filterAllButton.Left + this.filterAllButton.Width;
            this.filterABButton.Width = buttonWidth;

            this.filterCDButton.Left = this.filterABButton.Left + this.filterABButton.Width;
            this.filterCDButton.Width = buttonWidth;

            // From here Width is set before Left. The order does not matter because each Left
            // reads only the previous button, which is already fully placed.
            this.filterEFButton.Width = buttonWidth;
            this.filterEFButton.Left = this.filterCDButton.Left + this.filterCDButton.Width;

            this.filterGHButton.Width = buttonWidth;
            this.filterGHButton.Left = this.filterEFButton.Left + this.filterEFButton.Width;

            this.filterIJButton.Width = buttonWidth;
            this.filterIJButton.Left = this.filterGHButton.Left + this.filterGHButton.Width;

            this.filterKLButton.Width = buttonWidth;
            this.filterKLButton.Left = this.filterIJButton.Left + this.filterIJButton.Width;

            this.filterMNButton.Width = buttonWidth;
            this.filterMNButton.Left = this.filterKLButton.Left + this.filterKLButton.Width;

            this.filterOPButton.Width = buttonWidth;
            this.filterOPButton.Left = this.filterMNButton.Left + this.filterMNButton.Width;

            this.filterQRButton.Width = buttonWidth;
            this.filterQRButton.Left = this.filterOPButton.Left + this.filterOPButton.Width;

            this.filterSTButton.Width = buttonWidth;
            this.filterSTButton.Left = this.filterQRButton.Left + this.filterQRButton.Width;

            this.filterUVButton.Width = buttonWidth;
            this.filterUVButton.Left = this.filterSTButton.Left + this.filterSTButton.Width;

            this.filterWXButton.Width = buttonWidth;
            this.filterWXButton.Left = this.filterUVButton.Left + this.filterUVButton.Width;

            this.filterYZButton.Width = buttonWidth;
            this.filterYZButton.Left = this.filterWXButton.Left + this.filterWXButton.Width;
        }

        /// <summary>
        /// Reapplies the highlight from the stored letters, for example after a caller sets
        /// FirstAlphaGroup and SecondAlphaGroup directly.
        /// </summary>
        public void HighlightFilterButtons()
        {
            this.HighlightFilterButtons(this.firstAlphaGroup + this.secondAlphaGroup);
        }
        /// <summary>
        /// Highlights the filter buttons.
        /// </summary>
        /// <param name="alphaFilterText">The alpha filter text.</param>
        private void HighlightFilterButtons(string alphaFilterText)
        {
            if (Helper.IsDesigning())
                return;

            // Resets every button first so that at most one stays bold after the matches below.
            this.filterAllButton.Font = this.normalFont;
            this.filterABButton.Font = this.normalFont;
            this.filterCDButton.Font = this.normalFont;
            this.filterEFButton.Font = this.normalFont;
            this.filterGHButton.Font = this.normalFont;
            this.filterIJButton.Font = this.normalFont;
            this.filterKLButton.Font = this.normalFont;
            this.filterMNButton.Font = this.normalFont;
            this.filterOPButton.Font = this.normalFont;
            this.filterQRButton.Font = this.normalFont;
            this.filterSTButton.Font = this.normalFont;
            this.filterUVButton.Font = this.normalFont;
            this.filterWXButton.Font = this.normalFont;
            this.filterYZButton.Font = this.normalFont;

            // Keeps the raw text for bold matching, while alphaFilterText is defaulted to ALL
            // below for the stored groups. Empty input therefore changes the stored state without
            // bolding any button.
            string alphaFilterString = alphaFilterText;

            if (alphaFilterText == string.Empty)
                alphaFilterText = AlphaBarControl.AlphaGroups.ALL.ToString();

            if (alphaFilterString == AlphaBarControl.AlphaGroups.ALL.ToString())
                this.filterAllButton.Font = this.boldFont;

            if (alphaFilterString == AlphaBarControl.AlphaGroups.AB.ToString())
                this.filterABButton.Font = this.boldFont;

            if (alphaFilterString == AlphaBarControl.AlphaGroups.CD.ToString())
                this.filterCDButton.Font = this.boldFont;

            if (alphaFilterString == AlphaBarControl.AlphaGroups.EF.ToString())
                this.filterEFButton.Font = this.boldFont;

            if (alphaFilterString == AlphaBarControl.AlphaGroups.GH.ToString())
                this.filterGHButton.Font = this.boldFont;

            if (alphaFilterString == AlphaBarControl.AlphaGroups.IJ.ToString())
                this.filterIJButton.Font = this.boldFont;

            if (alphaFilterString == AlphaBarControl.AlphaGroups.KL.ToString())
                this.filterKLButton.Font = this.boldFont;

            if (alphaFilterString == AlphaBarControl.AlphaGroups.MN.ToString())
                this.filterMNButton.Font = this.boldFont;

            if (alphaFilterString == AlphaBarControl.AlphaGroups.OP.ToString())
                this.filterOPButton.Font = this.boldFont;

            if (alphaFilterString == AlphaBarControl.AlphaGroups.QR.ToString())
                this.filterQRButton.Font = this.boldFont;

            if (alphaFilterString == AlphaBarControl.AlphaGroups.ST.ToString())
                this.filterSTButton.Font = this.boldFont;

            if (alphaFilterString == AlphaBarControl.AlphaGroups.UV.ToString())
                this.filterUVButton.Font = this.boldFont;

            if (alphaFilterString == AlphaBarControl.AlphaGroups.WX.ToString())
                this.filterWXButton.Font = this.boldFont;

            if (alphaFilterString == AlphaBarControl.AlphaGroups.YZ.ToString())
                this.filterYZButton.Font = this.boldFont;

            // Any other text must have at least two characters or Substring throws. "QR" stores
            // "Q" and "R", and longer text keeps only its first two characters.
            if (alphaFilterText != AlphaBarControl.AlphaGroups.ALL.ToString())
            {
                this.firstAlphaGroup = alphaFilterText.Substring(0, 1);
                this.secondAlphaGroup = alphaFilterText.Substring(1, 1);
            }
            else
            {
                this.firstAlphaGroup = AlphaBarControl.AlphaGroups.ALL.ToString();
                this.secondAlphaGroup = string.Empty;
            }

            // Raised on every call, even when the selection did not change. It fires after the
            // letters are stored so handlers see the new values.
            if (this.OnAlphaGroupChangedEvent != null)
                this.OnAlphaGroupChangedEvent();
        }
        /// <summary>
        /// Matches case-insensitively, so "mn" and "MN" both return MN. Text matching no name,
        /// including empty text, falls back to ALL, and a null argument throws on ToUpper.
        /// </summary>
        public static AlphaBarControl.AlphaGroups GetAlphaGroupFromString(string alphaGroup)
        {
            if (alphaGroup.ToUpper() == AlphaBarControl.AlphaGroups.ALL.ToString())
                return AlphaBarControl.AlphaGroups.ALL;

            if (alphaGroup.ToUpper() == AlphaBarControl.AlphaGroups.AB.ToString())
                return AlphaBarControl.AlphaGroups.AB;

            if (alphaGroup.ToUpper() == AlphaBarControl.AlphaGroups.CD.ToString())
                return AlphaBarControl.AlphaGroups.CD;

            if (alphaGroup.ToUpper() == AlphaBarControl.AlphaGroups.EF.ToString())
                return AlphaBarControl.AlphaGroups.EF;

            if (alphaGroup.ToUpper() == AlphaBarControl.AlphaGroups.GH.ToString())
                return AlphaBarControl.AlphaGroups.GH;

            if (alphaGroup.ToUpper() == AlphaBarControl.AlphaGroups.IJ.ToString())
                return AlphaBarControl.AlphaGroups.IJ;

            if (alphaGroup.ToUpper() == AlphaBarControl.AlphaGroups.KL.ToString())
                return AlphaBarControl.AlphaGroups.KL;

            if (alphaGroup.ToUpper() == AlphaBarControl.AlphaGroups.MN.ToString())
                return AlphaBarControl.AlphaGroups.MN;

            if (alphaGroup.ToUpper() == AlphaBarControl.AlphaGroups.OP.ToString())
                return AlphaBarControl.AlphaGroups.OP;

            if (alphaGroup.ToUpper() == AlphaBarControl.AlphaGroups.QR.ToString())
                return AlphaBarControl.AlphaGroups.QR;

            if (alphaGroup.ToUpper() == AlphaBarControl.AlphaGroups.ST.ToString())
                return AlphaBarControl.AlphaGroups.ST;

            if (alphaGroup.ToUpper() == AlphaBarControl.AlphaGroups.UV.ToString())
                return AlphaBarControl.AlphaGroups.UV;

            if (alphaGroup.ToUpper() == AlphaBarControl.AlphaGroups.WX.ToString())
                return AlphaBarControl.AlphaGroups.WX;

            if (alphaGroup.ToUpper() == AlphaBarControl.AlphaGroups.YZ.ToString())
                return AlphaBarControl.AlphaGroups.YZ;

            return AlphaBarControl.AlphaGroups.ALL;
        }
    }
}
