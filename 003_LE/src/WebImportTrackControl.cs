/*
 * Shows a labelled Janus grid of an album's tracks and a note that appears when any track is on a
 * disc after the first. FillListOfTracks binds the list to the grid and sets the note's visibility
 * through HasMultipleDiscs. GetListOfSelectedTracks then wraps the stored tracks as import
 * objects. All three methods read the shared listOfTracks field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Janus.Windows.GridEX;

namespace LE
{
    public class WebImportTrackControl : UserControl
    {       
        private Label fieldLabel;
        private GridEX trackListGrid;
        private Label multipleDiscs1Label;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set only by FillListOfTracks; it stays null until a non-empty list has been passed in.
        /// </summary>
        private List<WebSearchTrack> listOfTracks = null;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Clears the control's data bindings after the components are disposed and before the
            // base control is disposed.
            UI.ClearDataBindings(this);

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout trackListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebImportTrackControl));
            this.fieldLabel = new System.Windows.Forms.Label();
            this.trackListGrid = new Janus.Windows.GridEX.GridEX();
            this.multipleDiscs1Label = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackListGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // fieldLabel
            // 
            this.fieldLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fieldLabel.Location = new System.Drawing.Point(14, 0);
            this.fieldLabel.Name = "fieldLabel";
            this.fieldLabel.Size = new System.Drawing.Size(78, 30);
            this.fieldLabel.TabIndex = 5;
            this.fieldLabel.Text = "Field Name:";
            this.fieldLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trackListGrid
            // 
            this.trackListGrid.AllowColumnDrag = false;
            this.trackListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.trackListGrid.ColumnAutoResize = true;
            trackListGrid_DesignTimeLayout.LayoutString = resources.GetString("trackListGrid_DesignTimeLayout.LayoutString");
            this.trackListGrid.DesignTimeLayout = trackListGrid_DesignTimeLayout;
            this.trackListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.trackListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.trackListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.trackListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
            this.trackListGrid.GroupByBoxVisible = false;
            this.trackListGrid.GroupRowFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
            this.trackListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.trackListGrid.Location = new System.Drawing.Point(96, 4);
            this.trackListGrid.Name = "trackListGrid";            
            this.trackListGrid.Size = new System.Drawing.Size(276, 113);
            this.trackListGrid.TabIndex = 7;
            this.trackListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            // 
            // multipleDiscs1Label
            // 
            this.multipleDiscs1Label.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.multipleDiscs1Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.multipleDiscs1Label.Location = new System.Drawing.Point(14, 32);
            this.multipleDiscs1Label.Name = "multipleDiscs1Label";
            this.multipleDiscs1Label.Size = new System.Drawing.Size(78, 73);
            this.multipleDiscs1Label.TabIndex = 8;
            this.multipleDiscs1Label.Text = "This item has multiple discs, additional discs will be created as sub-items.";
            this.multipleDiscs1Label.Visible = false;
            // 
            // WebImportTrackControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.multipleDiscs1Label);
            this.Controls.Add(this.trackListGrid);
            this.Controls.Add(this.fieldLabel);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.Name = "WebImportTrackControl";
            this.Size = new System.Drawing.Size(390, 121);
            ((System.ComponentModel.ISupportInitialize)(this.trackListGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public string FieldName
        {
            get
            {
                return fieldLabel.Text;
            }
            set
            {
                fieldLabel.Text = value;
            }
        }
        

        public WebImportTrackControl()
        {
            InitializeComponent();           
        }

        /// <summary>
        /// An empty list returns at once, so any tracks that were already bound, and the note's
        /// visibility, stay as they were.
        /// </summary>
        public void FillListOfTracks(List<WebSearchTrack> listOfTracks)
        {
            if (listOfTracks.Count < 1) //no tracks
                return;

            this.listOfTracks = listOfTracks;

            trackListGrid.SetDataBinding(this.listOfTracks, string.Empty);

            // For example, disc numbers 1, 1, 2 show the note, while all 1s hide it again.
            if (HasMultipleDiscs())
                multipleDiscs1Label.Visible = true;
            else
                multipleDiscs1Label.Visible = false;
        }

        /// <summary>
        /// Wraps every stored track, in list order; the grid's selection is not read, so no track
        /// is left out.
        /// </summary>
        public List<TrackImportObject> GetListOfSelectedTracks()
        {
            List<TrackImportObject> listOfSelectedTracks = new List<TrackImportObject>();

            if (listOfTracks == null) //never filled with tracks
                return listOfSelectedTracks;

            foreach (WebSearchTrack track in listOfTracks)
            {
                TrackImportObject trackImportObject = new TrackImportObject(track);
                listOfSelectedTracks.Add(trackImportObject);
            }

            return listOfSelectedTracks;
        }

        

        /// <summary>
        /// Returns true as soon as any track has a DiscNumber above 1. For example, with discs 1,
        /// 2, 2 the loop stops at the second track.
        /// </summary>
        public bool HasMultipleDiscs()
        {
            if (listOfTracks.Count < 1) //no tracks
                return false;

            bool hasMultipleDiscs = false;
            foreach (WebSearchTrack track in listOfTracks)
            {
                if (track.DiscNumber > 1)
                {
                    hasMultipleDiscs = true;
                    break;
                }
            }

            return hasMultipleDiscs;
        }
    }
}
