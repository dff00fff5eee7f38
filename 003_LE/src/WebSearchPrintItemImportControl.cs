/*
 * Builds a scrolling single-column form that shows one web search result for a printed item, lets
 * the user edit it and saves it to the collection. FillValues must run first: it copies the
 * result's fields into the field controls and keeps the result in item. Validate then checks that
 * the title is not blank. Import reads the edited controls, and takes the picture and ASIN from
 * the kept result. It packs these values into a CollectionItemImportObject and saves them through
 * PrintItem.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace LE
{
    public class WebSearchPrintItemImportControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        private WebImportArtistControl artists;
        private WebImportCategoryControl categories;
        private WebImportTextControl publisher;
        private WebImportTextControl format;
        private WebImportTextControl LCCNNo;
        private WebImportDateControl publicationDate;
        private WebImportNumericControl noOfPages;
        private WebImportNumericControl edition;
        private WebImportTextControl barcode;
        private WebImportTextControl ISBNNo;
        private WebImportTextControl subTitle;
        private WebImportTextControl title;
        private WebImportPictureControl coverPicture;
        private TableLayoutPanel tableLayoutPanel;
        private WebImportLinkControl links;
        private WebImportSummaryControl summary;
        /// <summary>
        /// The search result passed to FillValues; Import reads its picture and ASIN from here, so
        /// it is null until FillValues has run.
        /// </summary>
        private WebResultList item;
  

        /// <summary>
        /// Disposes the designer components container, if one was created, before the base control.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebSearchPrintItemImportControl));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.coverPicture = new LE.WebImportPictureControl();
            this.title = new LE.WebImportTextControl();
            this.subTitle = new LE.WebImportTextControl();
            this.ISBNNo = new LE.WebImportTextControl();
            this.barcode = new LE.WebImportTextControl();
            this.edition = new LE.WebImportNumericControl();
            this.noOfPages = new LE.WebImportNumericControl();
            this.publicationDate = new LE.WebImportDateControl();
            this.LCCNNo = new LE.WebImportTextControl();
            this.format = new LE.WebImportTextControl();
            this.publisher = new LE.WebImportTextControl();
            this.categories = new LE.WebImportCategoryControl();
            this.artists = new LE.WebImportArtistControl();
            this.links = new LE.WebImportLinkControl();
            this.summary = new LE.WebImportSummaryControl();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoScroll = true;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.coverPicture, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.title, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.subTitle, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.ISBNNo, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.barcode, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.edition, 0, 10);
            this.tableLayoutPanel.Controls.Add(this.noOfPages, 0, 11);
            this.tableLayoutPanel.Controls.Add(this.publicationDate, 0, 13);
            this.tableLayoutPanel.Controls.Add(this.LCCNNo, 0, 7);
            this.tableLayoutPanel.Controls.Add(this.format, 0, 9);
            this.tableLayoutPanel.Controls.Add(this.publisher, 0, 12);
            this.tableLayoutPanel.Controls.Add(this.categories, 0, 17);
            this.tableLayoutPanel.Controls.Add(this.artists, 0, 19);
            this.tableLayoutPanel.Controls.Add(this.links, 0, 21);
            this.tableLayoutPanel.Controls.Add(this.summary, 0, 15);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 22;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 267F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(484, 434);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // coverPicture
            // 
            this.coverPicture.BackColor = System.Drawing.SystemColors.Window;
            this.coverPicture.FieldName = "Cover Picture:";
            this.coverPicture.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.coverPicture.Location = new System.Drawing.Point(3, 14);
            this.coverPicture.Name = "coverPicture";
            this.coverPicture.Size = new System.Drawing.Size(351, 96);
            this.coverPicture.TabIndex = 0;
            // 
            // title
            // 
            this.title.BackColor = System.Drawing.SystemColors.Window;
            this.title.FieldName = "Title:";
            this.title.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.title.IsMulitLine = false;
            this.title.IsRequired = true;
            this.title.Location = new System.Drawing.Point(3, 117);
            this.title.Name = "title";            
            this.title.Size = new System.Drawing.Size(460, 29);
            this.title.TabIndex = 1;
            this.title.Value = "";
            // 
            // subTitle
            // 
            this.subTitle.BackColor = System.Drawing.SystemColors.Window;
            this.subTitle.FieldName = "Sub-Title:";
            this.subTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.subTitle.IsMulitLine = false;
            this.subTitle.IsRequired = false;
            this.subTitle.Location = new System.Drawing.Point(3, 152);
            this.subTitle.Name = "subTitle";            
            this.subTitle.Size = new System.Drawing.Size(460, 29);
            this.subTitle.TabIndex = 2;
            this.subTitle.Value = "";
            // 
            // ISBNNo
            // 
            this.ISBNNo.BackColor = System.Drawing.SystemColors.Window;
            this.ISBNNo.FieldName = "ISBN:";
            this.ISBNNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ISBNNo.IsMulitLine = false;
            this.ISBNNo.IsRequired = false;
            this.ISBNNo.Location = new System.Drawing.Point(3, 195);
            this.ISBNNo.Name = "ISBNNo";            
            this.ISBNNo.Size = new System.Drawing.Size(460, 29);
            this.ISBNNo.TabIndex = 3;
            this.ISBNNo.Value = "";
            // 
            // barcode
            // 
            this.barcode.BackColor = System.Drawing.SystemColors.Window;
            this.barcode.FieldName = "Barcode:";
            this.barcode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barcode.IsMulitLine = false;
            this.barcode.IsRequired = false;
            this.barcode.Location = new System.Drawing.Point(3, 230);
            this.barcode.Name = "barcode";            
            this.barcode.Size = new System.Drawing.Size(460, 29);
            this.barcode.TabIndex = 4;
            this.barcode.Value = "";
            // 
            // edition
            // 
            this.edition.BackColor = System.Drawing.SystemColors.Window;
            this.edition.Dock = System.Windows.Forms.DockStyle.Left;
            this.edition.FieldName = "Edition:";
            this.edition.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edition.IsRequired = false;
            this.edition.Location = new System.Drawing.Point(3, 343);
            this.edition.Name = "edition";
            this.edition.Size = new System.Drawing.Size(460, 29);
            this.edition.TabIndex = 7;
            this.edition.Value = ((object)(resources.GetObject("edition.Value")));
            // 
            // noOfPages
            // 
            this.noOfPages.BackColor = System.Drawing.SystemColors.Window;
            this.noOfPages.Dock = System.Windows.Forms.DockStyle.Left;
            this.noOfPages.FieldName = "No. of Pages:";
            this.noOfPages.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noOfPages.IsRequired = false;
            this.noOfPages.Location = new System.Drawing.Point(3, 378);
            this.noOfPages.Name = "noOfPages";            
            this.noOfPages.Size = new System.Drawing.Size( 460, 29);
            this.noOfPages.TabIndex = 8;
            this.noOfPages.Value = ((object)(resources.GetObject("noOfPages.Value")));
            // 
            // publicationDate
            // 
            this.publicationDate.BackColor = System.Drawing.SystemColors.Window;
            this.publicationDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.publicationDate.FieldName = "Publication Date:";
            this.publicationDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.publicationDate.IsRequired = false;
            this.publicationDate.Location = new System.Drawing.Point(3, 448);
            this.publicationDate.Name = "publicationDate";            
            this.publicationDate.Size = new System.Drawing.Size(460, 29);
            this.publicationDate.TabIndex = 10;
            this.publicationDate.Value = 0;
            // 
            // LCCNNo
            // 
            this.LCCNNo.BackColor = System.Drawing.SystemColors.Window;
            this.LCCNNo.FieldName = "LCCN:";
            this.LCCNNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LCCNNo.IsMulitLine = false;
            this.LCCNNo.IsRequired = false;
            this.LCCNNo.Location = new System.Drawing.Point(3, 265);
            this.LCCNNo.Name = "LCCNNo";            
            this.LCCNNo.Size = new System.Drawing.Size(460, 29);
            this.LCCNNo.TabIndex = 5;
            this.LCCNNo.Value = "";
            // 
            // format
            // 
            this.format.BackColor = System.Drawing.SystemColors.Window;
            this.format.FieldName = "Format:";
            this.format.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.format.IsMulitLine = false;
            this.format.IsRequired = false;
            this.format.Location = new System.Drawing.Point(3, 308);
            this.format.Name = "format";            
            this.format.Size = new System.Drawing.Size(460, 29);
            this.format.TabIndex = 6;
            this.format.Value = "";
            // 
            // publisher
            // 
            this.publisher.BackColor = System.Drawing.SystemColors.Window;
            this.publisher.FieldName = "Publisher:";
            this.publisher.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.publisher.IsMulitLine = false;
            this.publisher.IsRequired = false;
            this.publisher.Location = new System.Drawing.Point(3, 413);
            this.publisher.Name = "publisher";            
            this.publisher.Size = new System.Drawing.Size(460, 29);
            this.publisher.TabIndex = 9;
            this.publisher.Value = "";
            // 
            // categories
            // 
            this.categories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.categories.BackColor = System.Drawing.SystemColors.Window;
            this.categories.Dewey = "";
            this.categories.FieldName = "Category:";
            this.categories.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.categories.LCC = "";
            this.categories.Location = new System.Drawing.Point(3, 604);
            this.categories.MediaType = null;
            this.categories.Name = "categories";            
            this.categories.Size = new System.Drawing.Size(537, 261);
            this.categories.TabIndex = 12;
            // 
            // artists
            // 
            this.artists.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.artists.BackColor = System.Drawing.SystemColors.Window;
            this.artists.FieldName = "Artist:";
            this.artists.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.artists.Location = new System.Drawing.Point(3, 879);
            this.artists.Name = "artists";            
            this.artists.Size = new System.Drawing.Size(537, 75);
            this.artists.TabIndex = 13;
            // 
            // links
            // 
            this.links.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.links.BackColor = System.Drawing.SystemColors.Window;
            this.links.FieldName = "Links:";
            this.links.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.links.Location = new System.Drawing.Point(3, 968);
            this.links.Name = "links";            
            this.links.Size = new System.Drawing.Size(537, 89);
            this.links.TabIndex = 14;
            // 
            // summary
            // 
            this.summary.BackColor = System.Drawing.SystemColors.Window;
            this.summary.Dock = System.Windows.Forms.DockStyle.Left;
            this.summary.FieldName = "Summary:";
            this.summary.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.summary.IsMulitLine = true;
            this.summary.IsRequired = false;
            this.summary.Location = new System.Drawing.Point(3, 491);
            this.summary.Name = "summary";            
            this.summary.Size = new System.Drawing.Size(460, 99);
            this.summary.TabIndex = 11;
            this.summary.Value = "";
            // 
            // WebSearchPrintItemImportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tableLayoutPanel);            
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "WebSearchPrintItemImportControl";
            this.Size = new System.Drawing.Size(484, 434);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public string Title
        {
            get
            {
                return title.Value.ToString();
            }
        }

        public string SubTitle
        {
            get
            {
                return subTitle.Value.ToString();
            }
        }

        public string ISBN
        {
            get
            {
                return ISBNNo.Value.ToString();
            }
        }

        public string Barcode
        {
            get
            {
                return barcode.Value.ToString();
            }
        }

        public string LCCN
        {
            get
            {
                return LCCNNo.Value.ToString();
            }
        }

        public string Format
        {
            get
            {
                return format.Value.ToString();
            }
        }

        /// <summary>
        /// Convert.ToInt32 turns the numeric control's object value into an int.
        /// </summary>
        public int Edition
        {
            get
            {
                return Convert.ToInt32(edition.Value);
            }
        }

        public int NoOfPages
        {
            get
            {
                return Convert.ToInt32(noOfPages.Value);
            }
        }

        public string Publisher
        {
            get
            {
                return publisher.Value.ToString();
            }
        }

        /// <summary>
        /// Returns the integer that FillValues stored through item.ParseDate, not the raw date text
        /// from the search result.
        /// </summary>
        public int PublicationDate
        {
            get
            {
                return Convert.ToInt32(publicationDate.Value);
            }
        }

        public string Summary
        {
            get
            {
                return summary.Value.ToString();
            }
        }

        /// <summary>
        /// Open must run after InitializeComponent, because the designer code sets
        /// categories.MediaType to null.
        /// </summary>
        public WebSearchPrintItemImportControl()
        {
            InitializeComponent();                   

            Open();
        }

        /// <summary>
        /// Tells the category control it is working with the PRINT media type.
        /// </summary>
        private void Open()
        {
            categories.MediaType = new Media("PRINT");
        }

        public void FillValues(WebResultList item)
        {
            this.item = item;

            // Fills the picture control through GetPictureData, while Import later takes its
            // picture from item.GetPicture instead.
            coverPicture.Picture = item.GetPictureData();

            title.Value = item.GetValueForField("TITLE");
            subTitle.Value = item.GetValueForField("SUBTITLE");
            ISBNNo.Value = item.GetValueForField("ISBN");
            barcode.Value = item.GetValueForField("BARCODE");
            LCCNNo.Value = item.GetValueForField("LCCN");

            // The format and publisher controls receive the FORMATID and PUBLISHERID values from
            // the result.
            format.Value = item.GetValueForField("FORMATID");
            // An empty EDITION value is skipped, so the edition control keeps the default it was
            // given from the designer resources.
            if (item.GetValueForField("EDITION").ToString() != string.Empty)
                edition.Value = item.GetValueForField("EDITION");
            noOfPages.Value = item.GetValueForField("NOOFPAGES");

            publisher.Value = item.GetValueForField("PUBLISHERID");

            string dateOfPublication = item.GetValueForField("DATEOFPUBLICATION");
            // ParseDate turns the date text into the integer that the date control holds.
            publicationDate.Value = item.ParseDate(dateOfPublication);

            summary.Value = item.GetValueForField("SUMMARY");


            categories.Dewey = item.GetValueForField("DEWEY");
            categories.LCC = item.GetValueForField("LCC");
            // Amazon and LoC subjects go into separate lists on the category control, and Dewey
            // and LCC go into its own text fields.
            categories.FillListOfAmazonSubjects(item.GetValuesForField("AMAZONCATEGORY"));
            categories.FillListOfLoCSubjects(item.GetValuesForField("LOCCATEGORY"));

            artists.FillListOfArtists(item.GetValuesForField("ARTIST"));

            links.FillListOfLinks(item.Links);
        }

        /// <summary>
        /// Only the title is checked: a title that is blank or only spaces fails. With autoImport
        /// set, no error dialog is shown, but the method still returns false, so the caller must
        /// act on the result.
        /// </summary>
        public bool Validate(bool autoImport)
        {
            bool containsError = false;

            StringList errorMessages = new StringList();

            if (title.Value.Trim() == string.Empty)
            {
                // Each failed check adds a line, and errorMessages.Text puts all the lines in one
                // dialog.
                errorMessages.Add("Title:" + "Field cannot be blank.");
                containsError = true;
            }

            if (containsError)
            {
                if (!autoImport)
                    UI.ShowErrorDialog("Please complete the following field(s):\r\n" + errorMessages.Text);
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Copies the current control values, which may have been edited, into the import object;
        /// the picture and ASIN come from item. The two flags are passed on unchanged as
        /// OverwriteFields and CreateAsCopyItem, and ComparisonField is set to "ISBN".
        /// </summary>
        public void Import(bool overwriteFields, bool createDuplicatesAsCopies)
        {
            using (CollectionItemImportObject import = new CollectionItemImportObject())
            {
                import.OverwriteFields = overwriteFields;
                import.CreateAsCopyItem = createDuplicatesAsCopies;

                import.ComparisonField = "ISBN";

                import.Picture = item.GetPicture();

                import.Add("TITLE", title.Value);
                import.Add("SUBTITLE", subTitle.Value);
                import.Add("ISBN", ISBNNo.Value);
                import.Add("ASIN", item.GetValueForField("ASIN"));
                import.Add("BARCODE", barcode.Value);
                import.Add("LCCN", LCCNNo.Value);

                import.Add("FORMATID", format.Value);
                import.Add("EDITION", edition.Value.ToString());
                import.Add("NOOFPAGES", noOfPages.Value.ToString());

                import.Add("PUBLISHERID", publisher.Value.ToString());
                import.Add("DATEOFPUBLICATION", publicationDate.Value.ToString());

                import.Add("SUMMARY", summary.Value);


                import.CategoryImportStyle = categories.GetSelectedCategoryImportStyle();
                import.Add("DEWEY", categories.Dewey);
                import.Add("LCC", categories.LCC);

                // A category list is attached only when the chosen import style is Textual; for
                // any other style, only the style, DEWEY and LCC are passed on.
                if (categories.GetSelectedCategoryImportStyle() == CollectionItemImportObject.CategoryImportStyles.Textual)
                    import.ListOfCategories = categories.GetListOdSelectedCategories();


                import.ListOfArtists = artists.GetListOfSelectedArtists();

                import.ListOfLinks = links.GetListOfSelectedLinks();

                // The same message list is passed by reference to both the PrintItem constructor
                // and Save, so messages from both steps are collected in one list.
                StringList messaages = new StringList();
                // The PrintItem is built from the filled import object, saved, and disposed inside
                // the outer using block.
                using (PrintItem printType = new PrintItem(import, ref messaages))
                {
                    printType.Save(ref messaages);
                }

                if (!string.IsNullOrEmpty(messaages.Text))
                    UI.ShowErrorDialog("The following problem(s) occurred while importing the item:\r\n" + messaages.Text);
            }
        }
    }
}
