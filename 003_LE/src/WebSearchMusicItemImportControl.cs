/*
 * Shows one music result from a web search in editable fields and writes it into the collection as
 * one item per disc. FillValues must run first. It copies the result into the field controls and
 * keeps the result, because GetImportObject reads the picture and the ASIN, FreeDB and MusicBrainz
 * IDs straight from it rather than from the controls. Validate checks the edited title. Import
 * builds import objects from the controls and saves a parent item plus one child item for each
 * extra disc.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace LE
{
    //* class: WebSearchMusicItemImportControl

    public class WebSearchMusicItemImportControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set by FillValues; GetImportObject dereferences it, so GetImportObject or Import called
        /// before FillValues fails with a null reference.
        /// </summary>
        private WebResultList item;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private WebImportPictureControl coverPicture;
        private WebImportTextControl title;
        private WebImportTextControl subTitle;
        private WebImportDateControl publicationDate;
        private WebImportCategoryControl categories;
        private WebImportArtistControl artists;
        private WebImportLinkControl links;
        private WebImportTimeControl runningTime;
        private WebImportSummaryControl summary;
        private WebImportTextControl barcode;
        private WebImportTextControl format;
        private WebImportTextControl publisher;
        private WebImportTrackControl tracks;

        public string Title
        {
            get { return title.Value.ToString(); }
        }
        public string SubTitle
        {
            get { return subTitle.Value.ToString(); }
        }
        public string Barcode
        {
            get { return barcode.Value.ToString(); }
        }
        public string Format
        {
            get { return format.Value.ToString(); }
        }
        /// <summary>
        /// Converts whatever ParseTimeFromMinutes placed in the time control with Convert.ToInt32.
        /// </summary>
        public int RunningTime
        {
            get { return Convert.ToInt32(runningTime.Value); }
        }
        public string Publisher
        {
            get { return publisher.Value.ToString(); }
        }
        public int PublicationDate
        {
            get { return Convert.ToInt32(publicationDate.Value); }
        }
        public string Summary
        {
            get { return summary.Value.ToString(); }
        }

        private System.ComponentModel.IContainer components = null;

        public WebSearchMusicItemImportControl()
        {
            InitializeComponent();
            Open();
        }

        /// <summary>
        /// The designer leaves categories.MediaType null; setting it to music after
        /// InitializeComponent gives the category control its media type.
        /// </summary>
        private void Open()
        {
            categories.MediaType = new Media("MUSIC");
        }

        public void FillValues(WebResultList item)
        {
            this.item = item;

            coverPicture.Picture = item.GetPictureData();
            title.Value = item.GetValueForField("TITLE");
            subTitle.Value = item.GetValueForField("SUBTITLE");
            barcode.Value = item.GetValueForField("BARCODE");        
            format.Value = item.GetValueForField("FORMATID");        
            string runningTimeInMins = item.GetValueForField("RUNNINGTIME");
            runningTime.Value = item.ParseTimeFromMinutes(runningTimeInMins);        
            publisher.Value = item.GetValueForField("PUBLISHERID");
            string pubDate = item.GetValueForField("DATEOFPUBLICATION");
            publicationDate.Value = item.ParseDate(pubDate);        
            summary.Value = item.GetValueForField("SUMMARY");
            categories.FillListOfAmazonSubjects(item.GetValuesForField("AMAZONCATEGORY"));
            tracks.FillListOfTracks(item.Tracks);
            artists.FillListOfArtists(item.GetValuesForField("ARTIST"));
            links.FillListOfLinks(item.Links);
        }

        /// <summary>
        /// Only the title is required, and a blank or whitespace-only title fails. With autoImport
        /// set, no dialog is shown and the caller only gets false.
        /// </summary>
        public bool Validate(bool autoImport)
        {
            bool failed = false;
            StringList errorList = new StringList();

            if (title.Value.Trim() == string.Empty)
            {
                errorList.Add("Title:Field cannot be blank.");
                failed = true;
            }

            if (failed == true)
            {
                if(autoImport == false)
                    UI.ShowErrorDialog("Please complete the following field(s):\r\n" + errorList.Text);
                return false;
            }

            return true;
        }

        public void Import(bool overwriteFields, bool createDuplicatesAsCopies)
        {
            CollectionItemImportObject importObject = GetImportObject(overwriteFields);
            importObject.CreateAsCopyItem = createDuplicatesAsCopies;
            importObject.OverwriteFields = overwriteFields;
            importObject.ComparisonField = "BARCODE";

            StringList errorList = new StringList();

            // Declared outside the try so that the finally block can dispose it even when
            // construction or saving throws.
            MusicItem parent = null;
            try
            {
                // The first import object is always disc 1, even for a single-disc album.
                importObject.Add("DISCNO", "1");
                parent = new MusicItem(importObject, ref errorList);
                parent.Save(ref errorList);

                if (importObject.HasMultipleDiscs())
                {
                    // Discs 2 to discCount each get a fresh import object and a child item created
                    // with the parent's ID. For a count of 3 the loop makes children for discs 2
                    // and 3; for a count of 1 it makes none.
                    int discCount = importObject.GetCountOfDiscs();
                    
                    Media media = new Media("MUSIC");
                    CollectionItemFactory factory = new CollectionItemFactory();
                    for (int i = 2; i <= discCount; i++)
                    {
                        CollectionItemImportObject newImportObject = GetImportObject(overwriteFields);
                        newImportObject.Add("DISCNO", i.ToString());
                        // Each child takes the parent's Title and is disposed after its Save, even
                        // if that call throws.
                        using (MusicItem child = new MusicItem(-1, parent.ID, false, null, false))
                        {
                            child.UpdateFromImportObject(newImportObject, child.ID, media, ref errorList);
                            child.SetFieldValue("Title", parent.GetFieldAsString("Title"));
                            child.Save(ref errorList);
                        }
                        if (newImportObject != null)
                            newImportObject.Dispose();
                    }
                }
            }
            finally
            {
                if(parent != null)
                    parent.Dispose();

                if(importObject != null)
                    importObject.Dispose();
            }

            if (!string.IsNullOrEmpty(errorList.Text))
                UI.ShowErrorDialog("The following problem(s) occurred while importing the item:\r\n" + errorList.Text);
        }

        /// <summary>
        /// Each call builds a new object from the current control values, so edits made after
        /// FillValues are what get imported. Categories are passed as a list only for the Textual
        /// import style; for other styles only the style itself is set.
        /// </summary>
        public CollectionItemImportObject GetImportObject(bool overwriteFields)
        {
            CollectionItemImportObject importObject = new CollectionItemImportObject();
            importObject.OverwriteFields = overwriteFields;
            importObject.ComparisonField = "BARCODE";
            importObject.Picture = item.GetPicture();

            importObject.Add("TITLE", title.Value);
            importObject.Add("SUBTITLE", subTitle.Value);
            importObject.Add("ASIN", item.GetValueForField("ASIN"));
            importObject.Add("FREEDBID", item.GetValueForField("FREEDBID"));
            importObject.Add("MUSICBRAINZID", item.GetValueForField("MUSICBRAINZID"));
            importObject.Add("BARCODE", barcode.Value);        
            importObject.Add("FORMATID", format.Value);
            importObject.Add("RUNNINGTIME", runningTime.Value.ToString());        
            importObject.Add("PUBLISHERID", publisher.Value.ToString());
            importObject.Add("DATEOFPUBLICATION", publicationDate.Value.ToString());        
            importObject.Add("SUMMARY", summary.Value);

            importObject.CategoryImportStyle = categories.GetSelectedCategoryImportStyle();
            if (categories.GetSelectedCategoryImportStyle() ==
                CollectionItemImportObject.CategoryImportStyles.Textual)
                importObject.ListOfCategories = categories.GetListOdSelectedCategories();
            importObject.ListOfArtists = artists.GetListOfSelectedArtists();
            importObject.ListOfLinks = links.GetListOfSelectedLinks();
            importObject.ListOfTracks = tracks.GetListOfSelectedTracks();

            return importObject;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows alternate fields with fixed-height spacer rows, and each control is placed by its
        /// row index, not by the order in which it is added.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.coverPicture = new WebImportPictureControl();
            this.title = new WebImportTextControl();
            this.subTitle = new WebImportTextControl();
            this.barcode = new WebImportTextControl();
            this.publicationDate = new WebImportDateControl();
            this.format = new WebImportTextControl();
            this.categories = new WebImportCategoryControl();
            this.artists = new WebImportArtistControl();
            this.links = new WebImportLinkControl();
            this.runningTime = new WebImportTimeControl();
            this.summary = new WebImportSummaryControl();
            this.publisher = new WebImportTextControl();
            this.tracks = new WebImportTrackControl();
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

            this.tableLayoutPanel.Controls.Add(this.barcode, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.publicationDate, 0, 10);
            this.tableLayoutPanel.Controls.Add(this.format, 0, 7);
            this.tableLayoutPanel.Controls.Add(this.categories, 0, 14);
            this.tableLayoutPanel.Controls.Add(this.artists, 0, 16);
            this.tableLayoutPanel.Controls.Add(this.links, 0, 19);
            this.tableLayoutPanel.Controls.Add(this.runningTime, 0, 8);
            this.tableLayoutPanel.Controls.Add(this.summary, 0, 12);
            this.tableLayoutPanel.Controls.Add(this.publisher, 0, 9);
            this.tableLayoutPanel.Controls.Add(this.tracks, 0, 17);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 20;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 267F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(484, 434);
            this.tableLayoutPanel.TabIndex = 3;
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
            // barcode
            // 
            this.barcode.BackColor = System.Drawing.SystemColors.Window;
            this.barcode.FieldName = "Barcode:";
            this.barcode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barcode.IsMulitLine = false;
            this.barcode.IsRequired = false;
            this.barcode.Location = new System.Drawing.Point(3, 195);
            this.barcode.Name = "barcode";
            this.barcode.Size = new System.Drawing.Size(460, 29);
            this.barcode.TabIndex = 3;
            this.barcode.Value = "";
            // 
            // publicationDate
            // 
            this.publicationDate.BackColor = System.Drawing.SystemColors.Window;
            this.publicationDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.publicationDate.FieldName = "Publication Date:";
            this.publicationDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.publicationDate.IsRequired = false;
            this.publicationDate.Location = new System.Drawing.Point(3, 343);
            this.publicationDate.Name = "publicationDate";
            this.publicationDate.Size = new System.Drawing.Size(460, 29);
            this.publicationDate.TabIndex = 12;
            this.publicationDate.Value = 0;
            // 
            // format
            // 
            this.format.BackColor = System.Drawing.SystemColors.Window;
            this.format.FieldName = "Format:";
            this.format.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.format.IsMulitLine = false;
            this.format.IsRequired = false;
            this.format.Location = new System.Drawing.Point(3, 238);
            this.format.Name = "format";
            this.format.Size = new System.Drawing.Size(460, 29);
            this.format.TabIndex = 5;
            this.format.Value = "";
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
            this.categories.Location = new System.Drawing.Point(3, 496);
            this.categories.MediaType = null;
            this.categories.Name = "categories";
            this.categories.Size = new System.Drawing.Size(478, 261);
            this.categories.TabIndex = 14;
            // 
            // artists
            // 
            this.artists.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.artists.BackColor = System.Drawing.SystemColors.Window;
            this.artists.FieldName = "Artist(s):";
            this.artists.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.artists.Location = new System.Drawing.Point(3, 771);
            this.artists.Name = "artists";
            this.artists.Size = new System.Drawing.Size(478, 75);
            this.artists.TabIndex = 15;
            // 
            // links
            // 
            this.links.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.links.BackColor = System.Drawing.SystemColors.Window;
            this.links.FieldName = "Links:";
            this.links.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.links.Location = new System.Drawing.Point(3, 990);
            this.links.Name = "links";
            this.links.Size = new System.Drawing.Size(478, 89);
            this.links.TabIndex = 17;
            // 
            // runningTime
            // 
            this.runningTime.BackColor = System.Drawing.SystemColors.Window;
            this.runningTime.FieldName = "Running Time:";
            this.runningTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.runningTime.IsRequired = false;
            this.runningTime.Location = new System.Drawing.Point(3, 273);
            this.runningTime.Name = "runningTime";
            this.runningTime.Size = new System.Drawing.Size(460, 29);
            this.runningTime.TabIndex = 9;
            this.runningTime.Value = 0;
            // 
            // summary
            // 
            this.summary.BackColor = System.Drawing.SystemColors.Window;
            this.summary.FieldName = "Summary:";
            this.summary.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.summary.IsMulitLine = true;
            this.summary.IsRequired = false;
            this.summary.Location = new System.Drawing.Point(3, 386);
            this.summary.Name = "summary";
            this.summary.Size = new System.Drawing.Size(460, 99);
            this.summary.TabIndex = 13;
            this.summary.Value = "";
            // 
            // publisher
            // 
            this.publisher.BackColor = System.Drawing.SystemColors.Window;
            this.publisher.FieldName = "Publisher:";
            this.publisher.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.publisher.IsMulitLine = false;
            this.publisher.IsRequired = false;
            this.publisher.Location = new System.Drawing.Point(3, 308);
            this.publisher.Name = "publisher";
            this.publisher.Size = new System.Drawing.Size(460, 29);
            this.publisher.TabIndex = 11;
            this.publisher.Value = "";
            // 
            // tracks
            // 
            this.tracks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tracks.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tracks.BackColor = System.Drawing.SystemColors.Window;
            this.tracks.FieldName = "Tracks:";
            this.tracks.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tracks.Location = new System.Drawing.Point(3, 852);
            this.tracks.Name = "tracks";
            this.tracks.Size = new System.Drawing.Size(478, 124);
            this.tracks.TabIndex = 18;
            // 
            // WebSearchMusicItemImportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tableLayoutPanel);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "WebSearchMusicItemImportControl";
            this.Size = new System.Drawing.Size(484, 434);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
