/*
 * Shows a record's web links in a read-only grid beside a label. A double-click opens the focused
 * link, and the control returns the links the user has checked for import. FillListOfLinks binds a
 * list to the grid; OpenLink and GetListOfSelectedLinks then read the bound WebSearchLink objects
 * back from the grid rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace LE
{
    public class WebImportLinkControl : UserControl
    {
        /// <summary>
        /// Starts as an empty list so the double-click check works before any fill; FillListOfLinks
        /// replaces it with the caller's own list, not a copy.
        /// </summary>
        private List<WebSearchLink> listOfLinks;

        public string FieldName
        {
            get { return fieldLabel.Text; }
            set { fieldLabel.Text = value; }
        }

        //constructors
        public WebImportLinkControl()
        {
            InitializeComponent();

            //initialise
            Open();
        }

        private void linksListGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // Returns at once when no links are bound, so no grid row is cast to a link.
            if (listOfLinks.Count < 1)
                return;

            OpenLink();
        }

        private void linksListGrid_VisibleChanged(object sender, EventArgs e)
        {
            UI.SelectGridRows(linksListGrid);
        }

        //private methods
        private void Open()
        {
            //initialise the list of links
            listOfLinks = new List<WebSearchLink>();
        }

        public void FillListOfLinks(List<WebSearchLink> links)
        {
            listOfLinks = links;
            //update the list display
            linksListGrid.SetDataBinding(listOfLinks, string.Empty);
        }

        private void OpenLink()
        {
            try
            {
                // The finally block clears the busy state even when reading the row or opening the
                // link throws.
                UI.ShowBusy(true);

                WebSearchLink webLink = (WebSearchLink)linksListGrid.GetRow().DataRow;
                // Only absolute http, https or ftp addresses are opened; a bare host name without
                // a scheme, a file path or any other scheme is ignored with no message.
                if (IsWebLink(webLink.URL))
                    Helper.OpenFile(webLink.URL);
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        private static bool IsWebLink(string url)
        {
            Uri uri;
            if (string.IsNullOrWhiteSpace(url) || !Uri.TryCreate(url.Trim(), UriKind.Absolute, out uri))
                return false;

            return uri.Scheme == Uri.UriSchemeHttp
                || uri.Scheme == Uri.UriSchemeHttps
                || uri.Scheme == Uri.UriSchemeFtp;
        }

        public List<LinkImportObject> GetListOfSelectedLinks()
        {
            List<LinkImportObject> listOfVideoLinks = new List<LinkImportObject>();
            // Each checked row's bound link is copied into a new LinkImportObject with its
            // description and address; when nothing is checked, the returned list is empty.
            Janus.Windows.GridEX.GridEXRow[] checkedrows = linksListGrid.GetCheckedRows();
            foreach (Janus.Windows.GridEX.GridEXRow row in checkedrows)
            {
                if (row.IsChecked)
                {
                    WebSearchLink link = (WebSearchLink)row.DataRow;
                    LinkImportObject LinkImportObject = new LinkImportObject(link.Description, link.URL);
                    listOfVideoLinks.Add(LinkImportObject);
                }
            }
            return listOfVideoLinks;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label fieldLabel;
        private Janus.Windows.GridEX.GridEX linksListGrid;

        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout linksListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebImportLinkControl));
            this.fieldLabel = new System.Windows.Forms.Label();
            this.linksListGrid = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.linksListGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // fieldLabel
            // 
            this.fieldLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fieldLabel.Location = new System.Drawing.Point(14, 0);
            this.fieldLabel.Name = "fieldLabel";
            this.fieldLabel.Size = new System.Drawing.Size(78, 30);
            this.fieldLabel.TabIndex = 4;
            this.fieldLabel.Text = "Links:";
            this.fieldLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linksListGrid
            // 
            this.linksListGrid.AllowColumnDrag = false;
            this.linksListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.linksListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linksListGrid.ColumnAutoResize = true;
            this.linksListGrid.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            linksListGrid_DesignTimeLayout.LayoutString = resources.GetString("linksListGrid_DesignTimeLayout.LayoutString");
            this.linksListGrid.DesignTimeLayout = linksListGrid_DesignTimeLayout;
            this.linksListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.linksListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.linksListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.linksListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
            this.linksListGrid.GroupByBoxVisible = false;
            this.linksListGrid.Location = new System.Drawing.Point(96, 4);
            this.linksListGrid.Name = "linksListGrid";
            this.linksListGrid.Size = new System.Drawing.Size(276, 75);
            this.linksListGrid.TabIndex = 104;
            this.linksListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlToControl;
            this.linksListGrid.TableSpacing = 3;
            this.linksListGrid.VisibleChanged += new System.EventHandler(this.linksListGrid_VisibleChanged);
            this.linksListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.linksListGrid_RowDoubleClick);
            // 
            // WebImportLinkControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.linksListGrid);
            this.Controls.Add(this.fieldLabel);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "WebImportLinkControl";
            this.Size = new System.Drawing.Size(390, 83);
            ((System.ComponentModel.ISupportInitialize)(this.linksListGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
