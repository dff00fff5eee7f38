/*
 * Builds a dialog that prints a chosen set of report pages for one collection item, with a
 * separate set of page check boxes for each of three media names. The constructor stores the media
 * type and item ID, and Open shows only the panel whose name matches. Print sends control to the
 * matching PrintXxxItem method, which builds, fills and outputs one Report per checked box through
 * PrintReport. The "Edit layout" links open a report type's layout without item data, and the
 * Select All buttons check every box on one panel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Modal dialog for one item: every report it prints is filled from collectionItemID, and each
	/// panel and branch is chosen by comparing mediaType.Name with "PRINT", "MUSIC" or "MOVIE".
	/// </summary>
	public class CollectionItemReportForm : System.Windows.Forms.Form
	{
      /// <summary>
      /// Its Name is compared exactly and case-sensitively with the three literals; any other value
      /// leaves every panel hidden and makes Print do nothing.
      /// </summary>
      private Media mediaType;
      /// <summary>
      /// Passed unchanged to every PrepareData call, so all pages printed in one session describe
      /// the same item.
      /// </summary>
      private int collectionItemID;
      private System.Windows.Forms.PictureBox primterPictureBox;
		private System.Windows.Forms.Button doneButton;
      private System.Windows.Forms.GroupBox div1Box;
      private System.Windows.Forms.Label printHeader1Label;
      private System.Windows.Forms.Panel printItemPanel;
      private System.Windows.Forms.GroupBox printItemPagesGroupBox;
      private System.Windows.Forms.LinkLabel editContentsPageForPrintItemCheckBox;
      private System.Windows.Forms.CheckBox printContentsPageForPrintItemCheckBox;
      private System.Windows.Forms.LinkLabel editRatingPageForPrintItemCheckBox;
      private System.Windows.Forms.CheckBox printRatingPageForPrintItemCheckBox;
      private System.Windows.Forms.LinkLabel editValuationPageForPrintItemCheckBox;
      private System.Windows.Forms.CheckBox printValuationPageForPrintItemCheckBox;
      private System.Windows.Forms.LinkLabel editDetailsPageForPrintItemCheckBox;
      private System.Windows.Forms.CheckBox printDetailsPageForPrintItemCheckBox;
      private System.Windows.Forms.LinkLabel editUserForPrintItemCheckBox;
      private System.Windows.Forms.CheckBox printUserForItemCheckBox;
      private System.Windows.Forms.LinkLabel editExtrasForPrintItemCheckBox;
      private System.Windows.Forms.CheckBox printExtrasForItemCheckBox;
      private System.Windows.Forms.LinkLabel editDocumentsForPrintItemCheckBox;
      private System.Windows.Forms.CheckBox printDocumentsForItemCheckBox;
      private System.Windows.Forms.RadioButton printDirectRadioButton;
      private System.Windows.Forms.RadioButton printPreviewRadioButton;
      private System.Windows.Forms.Button printButton;
      private System.Windows.Forms.Label printHeader2Label;
      private System.Windows.Forms.Button toggleForPrintButton;
      private System.Windows.Forms.Panel musicItemPanel;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.Button toggleForMusicButton;
      private System.Windows.Forms.LinkLabel editUserForMusicItemCheckBox;
      private System.Windows.Forms.CheckBox musicUserForItemCheckBox;
      private System.Windows.Forms.LinkLabel editExtrasForMusicItemCheckBox;
      private System.Windows.Forms.CheckBox musicExtrasForItemCheckBox;
      private System.Windows.Forms.LinkLabel editDocumentsForMusicItemCheckBox;
      private System.Windows.Forms.CheckBox musicDocumentsForItemCheckBox;
      private System.Windows.Forms.LinkLabel editContentsPageForMusicItemCheckBox;
      private System.Windows.Forms.CheckBox musicContentsPageForMusicItemCheckBox;
      private System.Windows.Forms.LinkLabel editRatingPageForMusicItemCheckBox;
      private System.Windows.Forms.CheckBox musicRatingPageForMusicItemCheckBox;
      private System.Windows.Forms.LinkLabel editValuationPageForMusicItemCheckBox;
      private System.Windows.Forms.CheckBox musicValuationPageForMusicItemCheckBox;
      private System.Windows.Forms.LinkLabel editDetailsPageForMusicItemCheckBox;
      private System.Windows.Forms.CheckBox musicDetailsPageForMusicItemCheckBox;
      private System.Windows.Forms.Panel movieItemPanel;
      private System.Windows.Forms.GroupBox groupBox2;
      private System.Windows.Forms.Button toggleForMovieButton;
      private System.Windows.Forms.LinkLabel editUserForMovieItemCheckBox;
      private System.Windows.Forms.CheckBox movieUserForItemCheckBox;
      private System.Windows.Forms.LinkLabel editExtrasForMovieItemCheckBox;
      private System.Windows.Forms.CheckBox movieExtrasForItemCheckBox;
      private System.Windows.Forms.LinkLabel editDocumentsForMovieItemCheckBox;
      private System.Windows.Forms.CheckBox movieDocumentsForItemCheckBox;
      private System.Windows.Forms.LinkLabel editContentsPageForMovieItemCheckBox;
      private System.Windows.Forms.CheckBox movieContentsPageForMovieItemCheckBox;
      private System.Windows.Forms.LinkLabel editRatingPageForMovieItemCheckBox;
      private System.Windows.Forms.CheckBox movieRatingPageForMovieItemCheckBox;
      private System.Windows.Forms.LinkLabel editValuationPageForMovieItemCheckBox;
      private System.Windows.Forms.CheckBox movieValuationPageForMovieItemCheckBox;
      private System.Windows.Forms.LinkLabel editDetailsPageForMovieItemCheckBox;
      private System.Windows.Forms.CheckBox movieDetailsPageForMovieItemCheckBox;
      
      /// <summary>
      /// Holds designer components for disposal; it stays null unless the designer adds some, which
      /// Dispose checks for.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      // creation and destruction

		public CollectionItemReportForm(Media mediaType, int collectionItemID)
      {
			// Must run before Open, because Open reads and moves controls that are only created
			// here.
			InitializeComponent();

         // store parameters
         this.mediaType = mediaType;
         // Stored before Open runs, because Open reads mediaType.Name to choose a panel; a null
         // media type throws here, inside the constructor.
         this.collectionItemID = collectionItemID;

         // open report list
         this.Open();
		}

      // event handling

      private void printButton_Click(object sender, System.EventArgs e)
      {
         // Uses the check box and radio button states as they are at the moment of the click.
         this.Print();
      }

      /// <summary>
      /// Designer wires the Details link of all three panels to this handler, so it picks the
      /// details report type from the media name rather than from the sender.
      /// </summary>
      private void editDetailsPageForPrintItemCheckBox_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
      {
         if (this.mediaType.Name == "PRINT")
            this.EditReport(Report.Types.CollectionItemDetailsForPrint);

         if (this.mediaType.Name == "MUSIC")
            this.EditReport(Report.Types.CollectionItemDetailsForMusic);

         if (this.mediaType.Name == "MOVIE")
            this.EditReport(Report.Types.CollectionItemDetailsForMovie);
      }

      /// <summary>
      /// Shared by the Valuation links of all three panels; every media type edits the same
      /// valuation layout.
      /// </summary>
      private void editValuationPageForPrintItemCheckBox_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
      {
         this.EditReport(Report.Types.CollectionItemValuation);
      }

      /// <summary>
      /// Shared by all three Rating links: "PRINT" opens the CollectionItemRating layout, and
      /// "MUSIC" and "MOVIE" open their own rating layouts.
      /// </summary>
      private void editRatingPageForPrintItemCheckBox_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
      {
         if (this.mediaType.Name == "PRINT")
            this.EditReport(Report.Types.CollectionItemRating);

         if (this.mediaType.Name == "MOVIE")
            this.EditReport(Report.Types.CollectionItemRatingDetailsForMovie);

         if (this.mediaType.Name == "MUSIC")
            this.EditReport(Report.Types.CollectionItemRatingDetailsForMusic);
      }

      /// <summary>
      /// Only the print panel's Contents link is wired here.
      /// </summary>
      private void editContentsPageForPrintItemCheckBox_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
      {
         this.EditReport(Report.Types.CollectionItemContents);
      }

      /// <summary>
      /// Designer wires both the music and the movie Contents links to this handler.
      /// </summary>
      private void editContentsPageForMusicItemCheckBox_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
      {
         this.EditReport(Report.Types.CollectionItemContentsForMusic);
      }

      /// <summary>
      /// Documents, Extras and User links of all three panels share one report type each, so these
      /// three handlers ignore the media type.
      /// </summary>
      private void editDocumentsForItemCheckBox_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
      {
         this.EditReport(Report.Types.CollectionItemDocuments);
      }

      private void editExtrasForItemCheckBox_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
      {
         this.EditReport(Report.Types.CollectionItemExtras);
      }

      private void editUserForItemCheckBox_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
      {
         this.EditReport(Report.Types.CollectionItemUserFields);
      }

      /// <summary>
      /// Wired to toggleForPrintButton in the designer, despite its generic name.
      /// </summary>
      private void toggleButton_Click(object sender, System.EventArgs e)
      {
         this.ToggleForPrint();
      }

      private void toggleForMusicButton_Click(object sender, System.EventArgs e)
      {
         this.ToggleForMusic();
      }

      private void toggleForMovieButton_Click(object sender, System.EventArgs e)
      {
         this.ToggleForMovie();
      }

      // open and close reports

      private void Open()
      {
         // try/finally makes sure the busy indicator is turned off even if a step below throws.
         try
         {
            // set form title
            this.Text = "Collection Item Print Report";

            // display busy
            UI.ShowBusy(true);

            // hide panels
            this.printItemPanel.Visible = false;
            // All three panels are moved to the same point, replacing their separate designer
            // positions, so the single visible panel always sits in the same place.
            this.printItemPanel.Location = new System.Drawing.Point(59, 53);
            this.musicItemPanel.Visible = false;
            this.musicItemPanel.Location = new System.Drawing.Point(59, 53);
            this.movieItemPanel.Visible = false;
            this.movieItemPanel.Location = new System.Drawing.Point(59, 53);

            // show media panel
            if (this.mediaType.Name == "PRINT")
               this.printItemPanel.Visible = true;
            // The checks are independent ifs, but the names are distinct, so at most one panel
            // becomes visible.
            if (this.mediaType.Name == "MUSIC")
               this.musicItemPanel.Visible = true;
            if (this.mediaType.Name == "MOVIE")
               this.movieItemPanel.Visible = true;
         }
         finally
         {
            // disregard busy
            UI.ShowBusy(false);
         }
      }

      // methods

      private void Print()
      {
         // Dispatches on the media name; if it matches none of the three, nothing is printed and
         // no message appears.
         if (this.mediaType.Name == "PRINT")
            this.PrintPrintItem();

         if (this.mediaType.Name == "MUSIC")
            this.PrintMusicItem();

         if (this.mediaType.Name == "MOVIE")
            this.PrintMovieItem();
      }

      /// <summary>
      /// Goes through the print panel's boxes in a fixed order (details, valuation, rating,
      /// contents, documents, extras, user fields). Each checked box produces its own Report and
      /// its own preview or print job, so checking three boxes gives three separate jobs in that
      /// order. Unchecked boxes are skipped, and with none checked nothing happens.
      /// </summary>
      private void PrintPrintItem()
      {
         // print details page
         if (this.printDetailsPageForPrintItemCheckBox.Checked == true)
         {
            // using disposes the report once PrintReport returns; PrepareData must load the item's
            // data before PrintReport, and the cast throws InvalidCastException if this type's
            // ActiveReport is not that class.
            using (Report report = new Report(Report.Types.CollectionItemDetailsForPrint))
            {
               ((PrintItemClassificationReport)report.ActiveReport).PrepareData(report, this.collectionItemID);

               this.PrintReport(report);
            }
         }

         // print valuation page
         if (this.printValuationPageForPrintItemCheckBox.Checked == true)
         {
            // Valuation uses the same report type and class for all three media types.
            using (Report report = new Report(Report.Types.CollectionItemValuation))
            {
               ((CollectionItemValuationDetailsReport)report.ActiveReport).PrepareData(report, this.collectionItemID);

               this.PrintReport(report);
            }
         }

         // print rating page
         if (this.printRatingPageForPrintItemCheckBox.Checked == true)
         {
            // For print items the rating page uses the shared CollectionItemRating type.
            using (Report report = new Report(Report.Types.CollectionItemRating))
            {
               ((CollectionItemRatingDetailsReport)report.ActiveReport).PrepareData(report, this.collectionItemID);

               this.PrintReport(report);
            }
         }

         // print contents page
         if (this.printContentsPageForPrintItemCheckBox.Checked == true)
         {
            using (Report report = new Report(Report.Types.CollectionItemContents))
            {
               ((CollectionItemContentsReport)report.ActiveReport).PrepareData(report, this.collectionItemID);

               this.PrintReport(report);
            }
         }

         // print documents page
         if (this.printDocumentsForItemCheckBox.Checked == true)
         {
            using (Report report = new Report(Report.Types.CollectionItemDocuments))
            {
               ((CollectionItemDocumentsReport)report.ActiveReport).PrepareData(report, this.collectionItemID);

               this.PrintReport(report);
            }
         }

         // print extras page
         if (this.printExtrasForItemCheckBox.Checked == true)
         {
            using (Report report = new Report(Report.Types.CollectionItemExtras))
            {
               ((CollectionItemExtrasReport)report.ActiveReport).PrepareData(report, this.collectionItemID);
               
               this.PrintReport(report);
            }
         }

         // print user fields page
         if (this.printUserForItemCheckBox.Checked == true)
         {
            using (Report report = new Report(Report.Types.CollectionItemUserFields))
            {
               ((CollectionItemUserFieldsReport)report.ActiveReport).PrepareData(report, this.collectionItemID);
               
               this.PrintReport(report);
            }
         }
      }

      /// <summary>
      /// Same order and one job per page as PrintPrintItem, but details, rating and contents use
      /// music-specific report types and classes read from the music panel's boxes.
      /// </summary>
      private void PrintMusicItem()
      {
         // print details page
         if (this.musicDetailsPageForMusicItemCheckBox.Checked == true)
         {
            using (Report report = new Report(Report.Types.CollectionItemDetailsForMusic))
            {
               ((MusicItemClassificationReport)report.ActiveReport).PrepareData(report, this.collectionItemID);

               this.PrintReport(report);
            }
         }

         // print valuation page
         if (this.musicValuationPageForMusicItemCheckBox.Checked == true)
         {
            using (Report report = new Report(Report.Types.CollectionItemValuation))
            {
               ((CollectionItemValuationDetailsReport)report.ActiveReport).PrepareData(report, this.collectionItemID);

               this.PrintReport(report);
            }
         }

         // print rating page
         if (this.musicRatingPageForMusicItemCheckBox.Checked == true)
         {
            // Music items use their own rating report type and class instead of the shared rating
            // page.
            using (Report report = new Report(Report.Types.CollectionItemRatingDetailsForMusic))
            {
               ((MusicItemRatingDetailsReport)report.ActiveReport).PrepareData(report, this.collectionItemID);

               this.PrintReport(report);
            }
         }

         // print contents page
         if (this.musicContentsPageForMusicItemCheckBox.Checked == true)
         {
            using (Report report = new Report(Report.Types.CollectionItemContentsForMusic))
            {
               ((MusicItemContentReport)report.ActiveReport).PrepareData(report, this.collectionItemID);
               
               this.PrintReport(report);
            }
         }

         // print documents page
         if (this.musicDocumentsForItemCheckBox.Checked == true)
         {
            using (Report report = new Report(Report.Types.CollectionItemDocuments))
            {
               ((CollectionItemDocumentsReport)report.ActiveReport).PrepareData(report, this.collectionItemID);

               this.PrintReport(report);
            }
         }

         // print extras page
         if (this.musicExtrasForItemCheckBox.Checked == true)
         {
            using (Report report = new Report(Report.Types.CollectionItemExtras))
            {
               ((CollectionItemExtrasReport)report.ActiveReport).PrepareData(report, this.collectionItemID);
               
               this.PrintReport(report);
            }
         }

         // print user fields page
         if (this.musicUserForItemCheckBox.Checked == true)
         {
            using (Report report = new Report(Report.Types.CollectionItemUserFields))
            {
               ((CollectionItemUserFieldsReport)report.ActiveReport).PrepareData(report, this.collectionItemID);
               
               this.PrintReport(report);
            }
         }
      }

      /// <summary>
      /// Reads the movie panel's boxes in the same order; details and rating use movie-specific
      /// report types, and the other pages use the shared or music types shown.
      /// </summary>
      private void PrintMovieItem()
      {
         // print details page
         if (this.movieDetailsPageForMovieItemCheckBox.Checked == true)
         {
            using (Report report = new Report(Report.Types.CollectionItemDetailsForMovie))
            {
               ((MovieItemClassificationReport)report.ActiveReport).PrepareData(report, this.collectionItemID);

               this.PrintReport(report);
            }
         }

         // print valuation page
         if (this.movieValuationPageForMovieItemCheckBox.Checked == true)
         {
            using (Report report = new Report(Report.Types.CollectionItemValuation))
            {
               ((CollectionItemValuationDetailsReport)report.ActiveReport).PrepareData(report, this.collectionItemID);

               this.PrintReport(report);
            }
         }

         // print rating page
         if (this.movieRatingPageForMovieItemCheckBox.Checked == true)
         {
            // Movie items use a movie-specific rating report type and class.
            using (Report report = new Report(Report.Types.CollectionItemRatingDetailsForMovie))
            {
               ((MovieItemRatingDetailsReport)report.ActiveReport).PrepareData(report, this.collectionItemID);

               this.PrintReport(report);
            }
         }

         // print contents page
         if (this.movieContentsPageForMovieItemCheckBox.Checked == true)
         {
            using (Report report = new Report(Report.Types.CollectionItemContentsForMusic))
            {
               ((MusicItemContentReport)report.ActiveReport).PrepareData(report, this.collectionItemID);

               this.PrintReport(report);
            }
         }

         // print documents page
         if (this.movieDocumentsForItemCheckBox.Checked == true)
         {
            using (Report report = new Report(Report.Types.CollectionItemDocuments))
            {
               ((CollectionItemDocumentsReport)report.ActiveReport).PrepareData(report, this.collectionItemID);

               this.PrintReport(report);
            }
         }

         // print extras page
         if (this.movieExtrasForItemCheckBox.Checked == true)
         {
            using (Report report = new Report(Report.Types.CollectionItemExtras))
            {
               ((CollectionItemExtrasReport)report.ActiveReport).PrepareData(report, this.collectionItemID);

               this.PrintReport(report);
            }
         }

         // print user fields page
         if (this.movieUserForItemCheckBox.Checked == true)
         {
            using (Report report = new Report(Report.Types.CollectionItemUserFields))
            {
               ((CollectionItemUserFieldsReport)report.ActiveReport).PrepareData(report, this.collectionItemID);

               this.PrintReport(report);
            }
         }
      }

      /// <summary>
      /// Outputs one prepared report: the preview radio button chooses between Preview and Print on
      /// the viewer, and any error messages it collects are shown only after the viewer has been
      /// disposed.
      /// </summary>
      private void PrintReport(Report report)
      {
         // Filled by the viewer through ref and turned into one string for the error dialog.
         StringList messages = new StringList();
         // Starts as true and is overwritten by whichever viewer call runs, so only that call's
         // result decides whether an error is shown.
         bool result = true;

         using (ReportViewerForm reportViewerForm = new ReportViewerForm(report))
         {
            // Turns off designing in the viewer, so layout changes happen only through EditReport.
            reportViewerForm.AllowDesigning = false;

            // Checked for each page separately; switching the radio button between clicks changes
            // the output mode of later print runs only.
            if (this.printPreviewRadioButton.Checked == true)
               result = reportViewerForm.Preview(ref messages);
            else
               result = reportViewerForm.Print(ref messages);
         }

         // An error on one page does not stop the calling method, which still goes on to the next
         // checked page.
         if (result == false)
            UI.ShowErrorDialog(messages.ToString());
      }

      /// <summary>
      /// Creates a Report from the type alone, without calling PrepareData, so the user edits the
      /// layout for that page type and not the item's data; the report is disposed once Edit
      /// returns.
      /// </summary>
      private void EditReport(Report.Types type)
      {
         // create and edit report
         using (Report report = new Report(type))
         {
            report.Edit();
         }
      }

      /// <summary>
      /// Only sets boxes to checked and never clears them, so clicking Select All repeatedly leaves
      /// every page on the print panel selected.
      /// </summary>
      private void ToggleForPrint()
      {
         this.printDetailsPageForPrintItemCheckBox.Checked = true;
         this.printValuationPageForPrintItemCheckBox.Checked = true;
         this.printRatingPageForPrintItemCheckBox.Checked = true;
         this.printContentsPageForPrintItemCheckBox.Checked = true;
         this.printDocumentsForItemCheckBox.Checked = true;
         this.printExtrasForItemCheckBox.Checked = true;
         this.printUserForItemCheckBox.Checked = true;
      }

      /// <summary>
      /// Same as ToggleForPrint for the music panel's seven boxes.
      /// </summary>
      private void ToggleForMusic()
      {
         this.musicDetailsPageForMusicItemCheckBox.Checked = true;
         this.musicValuationPageForMusicItemCheckBox.Checked = true;
         this.musicRatingPageForMusicItemCheckBox.Checked = true;
         this.musicContentsPageForMusicItemCheckBox.Checked = true;
         this.musicDocumentsForItemCheckBox.Checked = true;
         this.musicExtrasForItemCheckBox.Checked = true;
         this.musicUserForItemCheckBox.Checked = true;
      }

      /// <summary>
      /// Same as ToggleForPrint for the movie panel's seven boxes.
      /// </summary>
      private void ToggleForMovie()
      {
         this.movieDetailsPageForMovieItemCheckBox.Checked = true;
         this.movieValuationPageForMovieItemCheckBox.Checked = true;
         this.movieRatingPageForMovieItemCheckBox.Checked = true;
         this.movieContentsPageForMovieItemCheckBox.Checked = true;
         this.movieDocumentsForItemCheckBox.Checked = true;
         this.movieExtrasForItemCheckBox.Checked = true;
         this.movieUserForItemCheckBox.Checked = true;
      }

      // methods

      protected override void Dispose(bool disposing)
      {
         // disposing is false when called from a finalizer; managed components are released only
         // on an explicit Dispose.
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
         }

         // Always called so the base form releases its own resources, whether or not components
         // exist.
         base.Dispose (disposing);
      }

      /// <summary>
      /// Designer-built layout: the three panels sit at separate positions on a 937x452 client
      /// area, and Open later moves them to one point and shrinks the form. Only each panel's
      /// Details box and the Print Preview radio button start checked. Each panel's Edit links are
      /// wired to the shared handlers above, and each panel's Select All button is wired to its own
      /// handler.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionItemReportForm));
         this.primterPictureBox = new System.Windows.Forms.PictureBox();
         this.doneButton = new System.Windows.Forms.Button();
         this.div1Box = new System.Windows.Forms.GroupBox();
         this.printHeader1Label = new System.Windows.Forms.Label();
         this.printItemPanel = new System.Windows.Forms.Panel();
         this.printItemPagesGroupBox = new System.Windows.Forms.GroupBox();
         this.toggleForPrintButton = new System.Windows.Forms.Button();
         this.editUserForPrintItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.printUserForItemCheckBox = new System.Windows.Forms.CheckBox();
         this.editExtrasForPrintItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.printExtrasForItemCheckBox = new System.Windows.Forms.CheckBox();
         this.editDocumentsForPrintItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.printDocumentsForItemCheckBox = new System.Windows.Forms.CheckBox();
         this.editContentsPageForPrintItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.printContentsPageForPrintItemCheckBox = new System.Windows.Forms.CheckBox();
         this.editRatingPageForPrintItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.printRatingPageForPrintItemCheckBox = new System.Windows.Forms.CheckBox();
         this.editValuationPageForPrintItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.printValuationPageForPrintItemCheckBox = new System.Windows.Forms.CheckBox();
         this.editDetailsPageForPrintItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.printDetailsPageForPrintItemCheckBox = new System.Windows.Forms.CheckBox();
         this.printDirectRadioButton = new System.Windows.Forms.RadioButton();
         this.printPreviewRadioButton = new System.Windows.Forms.RadioButton();
         this.printButton = new System.Windows.Forms.Button();
         this.printHeader2Label = new System.Windows.Forms.Label();
         this.musicItemPanel = new System.Windows.Forms.Panel();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.toggleForMusicButton = new System.Windows.Forms.Button();
         this.editUserForMusicItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.musicUserForItemCheckBox = new System.Windows.Forms.CheckBox();
         this.editExtrasForMusicItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.musicExtrasForItemCheckBox = new System.Windows.Forms.CheckBox();
         this.editDocumentsForMusicItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.musicDocumentsForItemCheckBox = new System.Windows.Forms.CheckBox();
         this.editContentsPageForMusicItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.musicContentsPageForMusicItemCheckBox = new System.Windows.Forms.CheckBox();
         this.editRatingPageForMusicItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.musicRatingPageForMusicItemCheckBox = new System.Windows.Forms.CheckBox();
         this.editValuationPageForMusicItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.musicValuationPageForMusicItemCheckBox = new System.Windows.Forms.CheckBox();
         this.editDetailsPageForMusicItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.musicDetailsPageForMusicItemCheckBox = new System.Windows.Forms.CheckBox();
         this.movieItemPanel = new System.Windows.Forms.Panel();
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this.toggleForMovieButton = new System.Windows.Forms.Button();
         this.editUserForMovieItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.movieUserForItemCheckBox = new System.Windows.Forms.CheckBox();
         this.editExtrasForMovieItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.movieExtrasForItemCheckBox = new System.Windows.Forms.CheckBox();
         this.editDocumentsForMovieItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.movieDocumentsForItemCheckBox = new System.Windows.Forms.CheckBox();
         this.editContentsPageForMovieItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.movieContentsPageForMovieItemCheckBox = new System.Windows.Forms.CheckBox();
         this.editRatingPageForMovieItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.movieRatingPageForMovieItemCheckBox = new System.Windows.Forms.CheckBox();
         this.editValuationPageForMovieItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.movieValuationPageForMovieItemCheckBox = new System.Windows.Forms.CheckBox();
         this.editDetailsPageForMovieItemCheckBox = new System.Windows.Forms.LinkLabel();
         this.movieDetailsPageForMovieItemCheckBox = new System.Windows.Forms.CheckBox();
         ((System.ComponentModel.ISupportInitialize)(this.primterPictureBox)).BeginInit();
         this.printItemPanel.SuspendLayout();
         this.printItemPagesGroupBox.SuspendLayout();
         this.musicItemPanel.SuspendLayout();
         this.groupBox1.SuspendLayout();
         this.movieItemPanel.SuspendLayout();
         this.groupBox2.SuspendLayout();
         this.SuspendLayout();
         // 
         // primterPictureBox
         // 
         this.primterPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("primterPictureBox.Image")));
         this.primterPictureBox.Location = new System.Drawing.Point(16, 16);
         this.primterPictureBox.Name = "primterPictureBox";
         this.primterPictureBox.Size = new System.Drawing.Size(32, 32);
         this.primterPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
         this.primterPictureBox.TabIndex = 1;
         this.primterPictureBox.TabStop = false;
         // 
         // doneButton
         // 
         this.doneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.doneButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.doneButton.Location = new System.Drawing.Point(409, 345);
         this.doneButton.Name = "doneButton";
         this.doneButton.Size = new System.Drawing.Size(75, 25);
         this.doneButton.TabIndex = 4;
         this.doneButton.Text = "Done";
         // 
         // div1Box
         // 
         this.div1Box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.div1Box.Location = new System.Drawing.Point(-8, 334);
         this.div1Box.Name = "div1Box";
         this.div1Box.Size = new System.Drawing.Size(516, 4);
         this.div1Box.TabIndex = 120;
         this.div1Box.TabStop = false;
         // 
         // printHeader1Label
         // 
         this.printHeader1Label.Location = new System.Drawing.Point(65, 16);
         this.printHeader1Label.Name = "printHeader1Label";
         this.printHeader1Label.Size = new System.Drawing.Size(325, 15);
         this.printHeader1Label.TabIndex = 121;
         this.printHeader1Label.Text = "Choose the pages for this collection item to print.";
         // 
         // printItemPanel
         // 
         this.printItemPanel.Controls.Add(this.printItemPagesGroupBox);
         this.printItemPanel.Location = new System.Drawing.Point(25, 56);
         this.printItemPanel.Name = "printItemPanel";
         this.printItemPanel.Size = new System.Drawing.Size(434, 218);
         this.printItemPanel.TabIndex = 122;
         this.printItemPanel.Visible = false;
         // 
         // printItemPagesGroupBox
         // 
         this.printItemPagesGroupBox.Controls.Add(this.toggleForPrintButton);
         this.printItemPagesGroupBox.Controls.Add(this.editUserForPrintItemCheckBox);
         this.printItemPagesGroupBox.Controls.Add(this.printUserForItemCheckBox);
         this.printItemPagesGroupBox.Controls.Add(this.editExtrasForPrintItemCheckBox);
         this.printItemPagesGroupBox.Controls.Add(this.printExtrasForItemCheckBox);
         this.printItemPagesGroupBox.Controls.Add(this.editDocumentsForPrintItemCheckBox);
         this.printItemPagesGroupBox.Controls.Add(this.printDocumentsForItemCheckBox);
         this.printItemPagesGroupBox.Controls.Add(this.editContentsPageForPrintItemCheckBox);
         this.printItemPagesGroupBox.Controls.Add(this.printContentsPageForPrintItemCheckBox);
         this.printItemPagesGroupBox.Controls.Add(this.editRatingPageForPrintItemCheckBox);
         this.printItemPagesGroupBox.Controls.Add(this.printRatingPageForPrintItemCheckBox);
         this.printItemPagesGroupBox.Controls.Add(this.editValuationPageForPrintItemCheckBox);
         this.printItemPagesGroupBox.Controls.Add(this.printValuationPageForPrintItemCheckBox);
         this.printItemPagesGroupBox.Controls.Add(this.editDetailsPageForPrintItemCheckBox);
         this.printItemPagesGroupBox.Controls.Add(this.printDetailsPageForPrintItemCheckBox);
         this.printItemPagesGroupBox.Location = new System.Drawing.Point(9, 5);
         this.printItemPagesGroupBox.Name = "printItemPagesGroupBox";
         this.printItemPagesGroupBox.Size = new System.Drawing.Size(416, 203);
         this.printItemPagesGroupBox.TabIndex = 0;
         this.printItemPagesGroupBox.TabStop = false;
         this.printItemPagesGroupBox.Text = "Pages to Print";
         // 
         // toggleForPrintButton
         // 
         this.toggleForPrintButton.Location = new System.Drawing.Point(229, 162);
         this.toggleForPrintButton.Name = "toggleForPrintButton";
         this.toggleForPrintButton.Size = new System.Drawing.Size(75, 23);
         this.toggleForPrintButton.TabIndex = 14;
         this.toggleForPrintButton.Text = "Select All";
         this.toggleForPrintButton.UseVisualStyleBackColor = true;
         this.toggleForPrintButton.Click += new System.EventHandler(this.toggleButton_Click);
         // 
         // editUserForPrintItemCheckBox
         // 
         this.editUserForPrintItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editUserForPrintItemCheckBox.AutoSize = true;
         this.editUserForPrintItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editUserForPrintItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editUserForPrintItemCheckBox.Location = new System.Drawing.Point(247, 131);
         this.editUserForPrintItemCheckBox.Name = "editUserForPrintItemCheckBox";
         this.editUserForPrintItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editUserForPrintItemCheckBox.TabIndex = 13;
         this.editUserForPrintItemCheckBox.TabStop = true;
         this.editUserForPrintItemCheckBox.Text = "Edit layout for this page...";
         this.editUserForPrintItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editUserForPrintItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editUserForItemCheckBox_LinkClicked);
         // 
         // printUserForItemCheckBox
         // 
         this.printUserForItemCheckBox.AutoSize = true;
         this.printUserForItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.printUserForItemCheckBox.Location = new System.Drawing.Point(229, 114);
         this.printUserForItemCheckBox.Name = "printUserForItemCheckBox";
         this.printUserForItemCheckBox.Size = new System.Drawing.Size(56, 17);
         this.printUserForItemCheckBox.TabIndex = 12;
         this.printUserForItemCheckBox.Text = "User";
         this.printUserForItemCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.printUserForItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // editExtrasForPrintItemCheckBox
         // 
         this.editExtrasForPrintItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editExtrasForPrintItemCheckBox.AutoSize = true;
         this.editExtrasForPrintItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editExtrasForPrintItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editExtrasForPrintItemCheckBox.Location = new System.Drawing.Point(247, 89);
         this.editExtrasForPrintItemCheckBox.Name = "editExtrasForPrintItemCheckBox";
         this.editExtrasForPrintItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editExtrasForPrintItemCheckBox.TabIndex = 11;
         this.editExtrasForPrintItemCheckBox.TabStop = true;
         this.editExtrasForPrintItemCheckBox.Text = "Edit layout for this page...";
         this.editExtrasForPrintItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editExtrasForPrintItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editExtrasForItemCheckBox_LinkClicked);
         // 
         // printExtrasForItemCheckBox
         // 
         this.printExtrasForItemCheckBox.AutoSize = true;
         this.printExtrasForItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.printExtrasForItemCheckBox.Location = new System.Drawing.Point(229, 72);
         this.printExtrasForItemCheckBox.Name = "printExtrasForItemCheckBox";
         this.printExtrasForItemCheckBox.Size = new System.Drawing.Size(68, 17);
         this.printExtrasForItemCheckBox.TabIndex = 10;
         this.printExtrasForItemCheckBox.Text = "Extras";
         this.printExtrasForItemCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.printExtrasForItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // editDocumentsForPrintItemCheckBox
         // 
         this.editDocumentsForPrintItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editDocumentsForPrintItemCheckBox.AutoSize = true;
         this.editDocumentsForPrintItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editDocumentsForPrintItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editDocumentsForPrintItemCheckBox.Location = new System.Drawing.Point(247, 45);
         this.editDocumentsForPrintItemCheckBox.Name = "editDocumentsForPrintItemCheckBox";
         this.editDocumentsForPrintItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editDocumentsForPrintItemCheckBox.TabIndex = 9;
         this.editDocumentsForPrintItemCheckBox.TabStop = true;
         this.editDocumentsForPrintItemCheckBox.Text = "Edit layout for this page...";
         this.editDocumentsForPrintItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editDocumentsForPrintItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editDocumentsForItemCheckBox_LinkClicked);
         // 
         // printDocumentsForItemCheckBox
         // 
         this.printDocumentsForItemCheckBox.AutoSize = true;
         this.printDocumentsForItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.printDocumentsForItemCheckBox.Location = new System.Drawing.Point(229, 28);
         this.printDocumentsForItemCheckBox.Name = "printDocumentsForItemCheckBox";
         this.printDocumentsForItemCheckBox.Size = new System.Drawing.Size(98, 17);
         this.printDocumentsForItemCheckBox.TabIndex = 8;
         this.printDocumentsForItemCheckBox.Text = "Documents";
         this.printDocumentsForItemCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.printDocumentsForItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // editContentsPageForPrintItemCheckBox
         // 
         this.editContentsPageForPrintItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editContentsPageForPrintItemCheckBox.AutoSize = true;
         this.editContentsPageForPrintItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editContentsPageForPrintItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editContentsPageForPrintItemCheckBox.Location = new System.Drawing.Point(39, 176);
         this.editContentsPageForPrintItemCheckBox.Name = "editContentsPageForPrintItemCheckBox";
         this.editContentsPageForPrintItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editContentsPageForPrintItemCheckBox.TabIndex = 7;
         this.editContentsPageForPrintItemCheckBox.TabStop = true;
         this.editContentsPageForPrintItemCheckBox.Text = "Edit layout for this page...";
         this.editContentsPageForPrintItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editContentsPageForPrintItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editContentsPageForPrintItemCheckBox_LinkClicked);
         // 
         // printContentsPageForPrintItemCheckBox
         // 
         this.printContentsPageForPrintItemCheckBox.AutoSize = true;
         this.printContentsPageForPrintItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.printContentsPageForPrintItemCheckBox.Location = new System.Drawing.Point(21, 159);
         this.printContentsPageForPrintItemCheckBox.Name = "printContentsPageForPrintItemCheckBox";
         this.printContentsPageForPrintItemCheckBox.Size = new System.Drawing.Size(83, 17);
         this.printContentsPageForPrintItemCheckBox.TabIndex = 6;
         this.printContentsPageForPrintItemCheckBox.Text = "Contents";
         this.printContentsPageForPrintItemCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.printContentsPageForPrintItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // editRatingPageForPrintItemCheckBox
         // 
         this.editRatingPageForPrintItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editRatingPageForPrintItemCheckBox.AutoSize = true;
         this.editRatingPageForPrintItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editRatingPageForPrintItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editRatingPageForPrintItemCheckBox.Location = new System.Drawing.Point(39, 131);
         this.editRatingPageForPrintItemCheckBox.Name = "editRatingPageForPrintItemCheckBox";
         this.editRatingPageForPrintItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editRatingPageForPrintItemCheckBox.TabIndex = 5;
         this.editRatingPageForPrintItemCheckBox.TabStop = true;
         this.editRatingPageForPrintItemCheckBox.Text = "Edit layout for this page...";
         this.editRatingPageForPrintItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editRatingPageForPrintItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editRatingPageForPrintItemCheckBox_LinkClicked);
         // 
         // printRatingPageForPrintItemCheckBox
         // 
         this.printRatingPageForPrintItemCheckBox.AutoSize = true;
         this.printRatingPageForPrintItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.printRatingPageForPrintItemCheckBox.Location = new System.Drawing.Point(21, 114);
         this.printRatingPageForPrintItemCheckBox.Name = "printRatingPageForPrintItemCheckBox";
         this.printRatingPageForPrintItemCheckBox.Size = new System.Drawing.Size(67, 17);
         this.printRatingPageForPrintItemCheckBox.TabIndex = 4;
         this.printRatingPageForPrintItemCheckBox.Text = "Rating";
         this.printRatingPageForPrintItemCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.printRatingPageForPrintItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // editValuationPageForPrintItemCheckBox
         // 
         this.editValuationPageForPrintItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editValuationPageForPrintItemCheckBox.AutoSize = true;
         this.editValuationPageForPrintItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editValuationPageForPrintItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editValuationPageForPrintItemCheckBox.Location = new System.Drawing.Point(39, 89);
         this.editValuationPageForPrintItemCheckBox.Name = "editValuationPageForPrintItemCheckBox";
         this.editValuationPageForPrintItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editValuationPageForPrintItemCheckBox.TabIndex = 3;
         this.editValuationPageForPrintItemCheckBox.TabStop = true;
         this.editValuationPageForPrintItemCheckBox.Text = "Edit layout for this page...";
         this.editValuationPageForPrintItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editValuationPageForPrintItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editValuationPageForPrintItemCheckBox_LinkClicked);
         // 
         // printValuationPageForPrintItemCheckBox
         // 
         this.printValuationPageForPrintItemCheckBox.AutoSize = true;
         this.printValuationPageForPrintItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.printValuationPageForPrintItemCheckBox.Location = new System.Drawing.Point(21, 72);
         this.printValuationPageForPrintItemCheckBox.Name = "printValuationPageForPrintItemCheckBox";
         this.printValuationPageForPrintItemCheckBox.Size = new System.Drawing.Size(87, 17);
         this.printValuationPageForPrintItemCheckBox.TabIndex = 2;
         this.printValuationPageForPrintItemCheckBox.Text = "Valuation";
         this.printValuationPageForPrintItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // editDetailsPageForPrintItemCheckBox
         // 
         this.editDetailsPageForPrintItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editDetailsPageForPrintItemCheckBox.AutoSize = true;
         this.editDetailsPageForPrintItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editDetailsPageForPrintItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editDetailsPageForPrintItemCheckBox.Location = new System.Drawing.Point(39, 45);
         this.editDetailsPageForPrintItemCheckBox.Name = "editDetailsPageForPrintItemCheckBox";
         this.editDetailsPageForPrintItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editDetailsPageForPrintItemCheckBox.TabIndex = 1;
         this.editDetailsPageForPrintItemCheckBox.TabStop = true;
         this.editDetailsPageForPrintItemCheckBox.Text = "Edit layout for this page...";
         this.editDetailsPageForPrintItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editDetailsPageForPrintItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editDetailsPageForPrintItemCheckBox_LinkClicked);
         // 
         // printDetailsPageForPrintItemCheckBox
         // 
         this.printDetailsPageForPrintItemCheckBox.AutoSize = true;
         this.printDetailsPageForPrintItemCheckBox.Checked = true;
         this.printDetailsPageForPrintItemCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
         this.printDetailsPageForPrintItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.printDetailsPageForPrintItemCheckBox.Location = new System.Drawing.Point(21, 28);
         this.printDetailsPageForPrintItemCheckBox.Name = "printDetailsPageForPrintItemCheckBox";
         this.printDetailsPageForPrintItemCheckBox.Size = new System.Drawing.Size(71, 17);
         this.printDetailsPageForPrintItemCheckBox.TabIndex = 0;
         this.printDetailsPageForPrintItemCheckBox.Text = "Details";
         this.printDetailsPageForPrintItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // printDirectRadioButton
         // 
         this.printDirectRadioButton.AutoSize = true;
         this.printDirectRadioButton.Location = new System.Drawing.Point(89, 302);
         this.printDirectRadioButton.Name = "printDirectRadioButton";
         this.printDirectRadioButton.Size = new System.Drawing.Size(161, 17);
         this.printDirectRadioButton.TabIndex = 2;
         this.printDirectRadioButton.Text = "Send directly to printer.";
         this.printDirectRadioButton.UseVisualStyleBackColor = true;
         // 
         // printPreviewRadioButton
         // 
         this.printPreviewRadioButton.AutoSize = true;
         this.printPreviewRadioButton.Checked = true;
         this.printPreviewRadioButton.Location = new System.Drawing.Point(89, 280);
         this.printPreviewRadioButton.Name = "printPreviewRadioButton";
         this.printPreviewRadioButton.Size = new System.Drawing.Size(104, 17);
         this.printPreviewRadioButton.TabIndex = 1;
         this.printPreviewRadioButton.TabStop = true;
         this.printPreviewRadioButton.Text = "Print Preview.";
         this.printPreviewRadioButton.UseVisualStyleBackColor = true;
         // 
         // printButton
         // 
         this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("printButton.Image")));
         this.printButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.printButton.Location = new System.Drawing.Point(297, 281);
         this.printButton.Name = "printButton";
         this.printButton.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
         this.printButton.Size = new System.Drawing.Size(88, 34);
         this.printButton.TabIndex = 3;
         this.printButton.Text = "Print... ";
         this.printButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.printButton.UseVisualStyleBackColor = true;
         this.printButton.Click += new System.EventHandler(this.printButton_Click);
         // 
         // printHeader2Label
         // 
         this.printHeader2Label.Location = new System.Drawing.Point(65, 31);
         this.printHeader2Label.Name = "printHeader2Label";
         this.printHeader2Label.Size = new System.Drawing.Size(325, 15);
         this.printHeader2Label.TabIndex = 123;
         this.printHeader2Label.Text = "Click \"Print\" to proceed with printing.";
         // 
         // musicItemPanel
         // 
         this.musicItemPanel.Controls.Add(this.groupBox1);
         this.musicItemPanel.Location = new System.Drawing.Point(491, 16);
         this.musicItemPanel.Name = "musicItemPanel";
         this.musicItemPanel.Size = new System.Drawing.Size(434, 218);
         this.musicItemPanel.TabIndex = 124;
         this.musicItemPanel.Visible = false;
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.toggleForMusicButton);
         this.groupBox1.Controls.Add(this.editUserForMusicItemCheckBox);
         this.groupBox1.Controls.Add(this.musicUserForItemCheckBox);
         this.groupBox1.Controls.Add(this.editExtrasForMusicItemCheckBox);
         this.groupBox1.Controls.Add(this.musicExtrasForItemCheckBox);
         this.groupBox1.Controls.Add(this.editDocumentsForMusicItemCheckBox);
         this.groupBox1.Controls.Add(this.musicDocumentsForItemCheckBox);
         this.groupBox1.Controls.Add(this.editContentsPageForMusicItemCheckBox);
         this.groupBox1.Controls.Add(this.musicContentsPageForMusicItemCheckBox);
         this.groupBox1.Controls.Add(this.editRatingPageForMusicItemCheckBox);
         this.groupBox1.Controls.Add(this.musicRatingPageForMusicItemCheckBox);
         this.groupBox1.Controls.Add(this.editValuationPageForMusicItemCheckBox);
         this.groupBox1.Controls.Add(this.musicValuationPageForMusicItemCheckBox);
         this.groupBox1.Controls.Add(this.editDetailsPageForMusicItemCheckBox);
         this.groupBox1.Controls.Add(this.musicDetailsPageForMusicItemCheckBox);
         this.groupBox1.Location = new System.Drawing.Point(9, 5);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(416, 203);
         this.groupBox1.TabIndex = 0;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "Pages to Print";
         // 
         // toggleForMusicButton
         // 
         this.toggleForMusicButton.Location = new System.Drawing.Point(229, 162);
         this.toggleForMusicButton.Name = "toggleForMusicButton";
         this.toggleForMusicButton.Size = new System.Drawing.Size(75, 23);
         this.toggleForMusicButton.TabIndex = 14;
         this.toggleForMusicButton.Text = "Select All";
         this.toggleForMusicButton.UseVisualStyleBackColor = true;
         this.toggleForMusicButton.Click += new System.EventHandler(this.toggleForMusicButton_Click);
         // 
         // editUserForMusicItemCheckBox
         // 
         this.editUserForMusicItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editUserForMusicItemCheckBox.AutoSize = true;
         this.editUserForMusicItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editUserForMusicItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editUserForMusicItemCheckBox.Location = new System.Drawing.Point(247, 131);
         this.editUserForMusicItemCheckBox.Name = "editUserForMusicItemCheckBox";
         this.editUserForMusicItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editUserForMusicItemCheckBox.TabIndex = 13;
         this.editUserForMusicItemCheckBox.TabStop = true;
         this.editUserForMusicItemCheckBox.Text = "Edit layout for this page...";
         this.editUserForMusicItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editUserForMusicItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editUserForItemCheckBox_LinkClicked);
         // 
         // musicUserForItemCheckBox
         // 
         this.musicUserForItemCheckBox.AutoSize = true;
         this.musicUserForItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.musicUserForItemCheckBox.Location = new System.Drawing.Point(229, 114);
         this.musicUserForItemCheckBox.Name = "musicUserForItemCheckBox";
         this.musicUserForItemCheckBox.Size = new System.Drawing.Size(56, 17);
         this.musicUserForItemCheckBox.TabIndex = 12;
         this.musicUserForItemCheckBox.Text = "User";
         this.musicUserForItemCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.musicUserForItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // editExtrasForMusicItemCheckBox
         // 
         this.editExtrasForMusicItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editExtrasForMusicItemCheckBox.AutoSize = true;
         this.editExtrasForMusicItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editExtrasForMusicItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editExtrasForMusicItemCheckBox.Location = new System.Drawing.Point(247, 89);
         this.editExtrasForMusicItemCheckBox.Name = "editExtrasForMusicItemCheckBox";
         this.editExtrasForMusicItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editExtrasForMusicItemCheckBox.TabIndex = 11;
         this.editExtrasForMusicItemCheckBox.TabStop = true;
         this.editExtrasForMusicItemCheckBox.Text = "Edit layout for this page...";
         this.editExtrasForMusicItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editExtrasForMusicItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editExtrasForItemCheckBox_LinkClicked);
         // 
         // musicExtrasForItemCheckBox
         // 
         this.musicExtrasForItemCheckBox.AutoSize = true;
         this.musicExtrasForItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.musicExtrasForItemCheckBox.Location = new System.Drawing.Point(229, 72);
         this.musicExtrasForItemCheckBox.Name = "musicExtrasForItemCheckBox";
         this.musicExtrasForItemCheckBox.Size = new System.Drawing.Size(68, 17);
         this.musicExtrasForItemCheckBox.TabIndex = 10;
         this.musicExtrasForItemCheckBox.Text = "Extras";
         this.musicExtrasForItemCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.musicExtrasForItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // editDocumentsForMusicItemCheckBox
         // 
         this.editDocumentsForMusicItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editDocumentsForMusicItemCheckBox.AutoSize = true;
         this.editDocumentsForMusicItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editDocumentsForMusicItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editDocumentsForMusicItemCheckBox.Location = new System.Drawing.Point(247, 45);
         this.editDocumentsForMusicItemCheckBox.Name = "editDocumentsForMusicItemCheckBox";
         this.editDocumentsForMusicItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editDocumentsForMusicItemCheckBox.TabIndex = 9;
         this.editDocumentsForMusicItemCheckBox.TabStop = true;
         this.editDocumentsForMusicItemCheckBox.Text = "Edit layout for this page...";
         this.editDocumentsForMusicItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editDocumentsForMusicItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editDocumentsForItemCheckBox_LinkClicked);
         // 
         // musicDocumentsForItemCheckBox
         // 
         this.musicDocumentsForItemCheckBox.AutoSize = true;
         this.musicDocumentsForItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.musicDocumentsForItemCheckBox.Location = new System.Drawing.Point(229, 28);
         this.musicDocumentsForItemCheckBox.Name = "musicDocumentsForItemCheckBox";
         this.musicDocumentsForItemCheckBox.Size = new System.Drawing.Size(98, 17);
         this.musicDocumentsForItemCheckBox.TabIndex = 8;
         this.musicDocumentsForItemCheckBox.Text = "Documents";
         this.musicDocumentsForItemCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.musicDocumentsForItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // editContentsPageForMusicItemCheckBox
         // 
         this.editContentsPageForMusicItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editContentsPageForMusicItemCheckBox.AutoSize = true;
         this.editContentsPageForMusicItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editContentsPageForMusicItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editContentsPageForMusicItemCheckBox.Location = new System.Drawing.Point(39, 176);
         this.editContentsPageForMusicItemCheckBox.Name = "editContentsPageForMusicItemCheckBox";
         this.editContentsPageForMusicItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editContentsPageForMusicItemCheckBox.TabIndex = 7;
         this.editContentsPageForMusicItemCheckBox.TabStop = true;
         this.editContentsPageForMusicItemCheckBox.Text = "Edit layout for this page...";
         this.editContentsPageForMusicItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editContentsPageForMusicItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editContentsPageForMusicItemCheckBox_LinkClicked);
         // 
         // musicContentsPageForMusicItemCheckBox
         // 
         this.musicContentsPageForMusicItemCheckBox.AutoSize = true;
         this.musicContentsPageForMusicItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.musicContentsPageForMusicItemCheckBox.Location = new System.Drawing.Point(21, 159);
         this.musicContentsPageForMusicItemCheckBox.Name = "musicContentsPageForMusicItemCheckBox";
         this.musicContentsPageForMusicItemCheckBox.Size = new System.Drawing.Size(83, 17);
         this.musicContentsPageForMusicItemCheckBox.TabIndex = 6;
         this.musicContentsPageForMusicItemCheckBox.Text = "Contents";
         this.musicContentsPageForMusicItemCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.musicContentsPageForMusicItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // editRatingPageForMusicItemCheckBox
         // 
         this.editRatingPageForMusicItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editRatingPageForMusicItemCheckBox.AutoSize = true;
         this.editRatingPageForMusicItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editRatingPageForMusicItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editRatingPageForMusicItemCheckBox.Location = new System.Drawing.Point(39, 131);
         this.editRatingPageForMusicItemCheckBox.Name = "editRatingPageForMusicItemCheckBox";
         this.editRatingPageForMusicItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editRatingPageForMusicItemCheckBox.TabIndex = 5;
         this.editRatingPageForMusicItemCheckBox.TabStop = true;
         this.editRatingPageForMusicItemCheckBox.Text = "Edit layout for this page...";
         this.editRatingPageForMusicItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editRatingPageForMusicItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editRatingPageForPrintItemCheckBox_LinkClicked);
         // 
         // musicRatingPageForMusicItemCheckBox
         // 
         this.musicRatingPageForMusicItemCheckBox.AutoSize = true;
         this.musicRatingPageForMusicItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.musicRatingPageForMusicItemCheckBox.Location = new System.Drawing.Point(21, 114);
         this.musicRatingPageForMusicItemCheckBox.Name = "musicRatingPageForMusicItemCheckBox";
         this.musicRatingPageForMusicItemCheckBox.Size = new System.Drawing.Size(67, 17);
         this.musicRatingPageForMusicItemCheckBox.TabIndex = 4;
         this.musicRatingPageForMusicItemCheckBox.Text = "Rating";
         this.musicRatingPageForMusicItemCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.musicRatingPageForMusicItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // editValuationPageForMusicItemCheckBox
         // 
         this.editValuationPageForMusicItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editValuationPageForMusicItemCheckBox.AutoSize = true;
         this.editValuationPageForMusicItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editValuationPageForMusicItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editValuationPageForMusicItemCheckBox.Location = new System.Drawing.Point(39, 89);
         this.editValuationPageForMusicItemCheckBox.Name = "editValuationPageForMusicItemCheckBox";
         this.editValuationPageForMusicItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editValuationPageForMusicItemCheckBox.TabIndex = 3;
         this.editValuationPageForMusicItemCheckBox.TabStop = true;
         this.editValuationPageForMusicItemCheckBox.Text = "Edit layout for this page...";
         this.editValuationPageForMusicItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editValuationPageForMusicItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editValuationPageForPrintItemCheckBox_LinkClicked);
         // 
         // musicValuationPageForMusicItemCheckBox
         // 
         this.musicValuationPageForMusicItemCheckBox.AutoSize = true;
         this.musicValuationPageForMusicItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.musicValuationPageForMusicItemCheckBox.Location = new System.Drawing.Point(21, 72);
         this.musicValuationPageForMusicItemCheckBox.Name = "musicValuationPageForMusicItemCheckBox";
         this.musicValuationPageForMusicItemCheckBox.Size = new System.Drawing.Size(87, 17);
         this.musicValuationPageForMusicItemCheckBox.TabIndex = 2;
         this.musicValuationPageForMusicItemCheckBox.Text = "Valuation";
         this.musicValuationPageForMusicItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // editDetailsPageForMusicItemCheckBox
         // 
         this.editDetailsPageForMusicItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editDetailsPageForMusicItemCheckBox.AutoSize = true;
         this.editDetailsPageForMusicItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editDetailsPageForMusicItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editDetailsPageForMusicItemCheckBox.Location = new System.Drawing.Point(39, 45);
         this.editDetailsPageForMusicItemCheckBox.Name = "editDetailsPageForMusicItemCheckBox";
         this.editDetailsPageForMusicItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editDetailsPageForMusicItemCheckBox.TabIndex = 1;
         this.editDetailsPageForMusicItemCheckBox.TabStop = true;
         this.editDetailsPageForMusicItemCheckBox.Text = "Edit layout for this page...";
         this.editDetailsPageForMusicItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editDetailsPageForMusicItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editDetailsPageForPrintItemCheckBox_LinkClicked);
         // 
         // musicDetailsPageForMusicItemCheckBox
         // 
         this.musicDetailsPageForMusicItemCheckBox.AutoSize = true;
         this.musicDetailsPageForMusicItemCheckBox.Checked = true;
         this.musicDetailsPageForMusicItemCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
         this.musicDetailsPageForMusicItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.musicDetailsPageForMusicItemCheckBox.Location = new System.Drawing.Point(21, 28);
         this.musicDetailsPageForMusicItemCheckBox.Name = "musicDetailsPageForMusicItemCheckBox";
         this.musicDetailsPageForMusicItemCheckBox.Size = new System.Drawing.Size(71, 17);
         this.musicDetailsPageForMusicItemCheckBox.TabIndex = 0;
         this.musicDetailsPageForMusicItemCheckBox.Text = "Details";
         this.musicDetailsPageForMusicItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // movieItemPanel
         // 
         this.movieItemPanel.Controls.Add(this.groupBox2);
         this.movieItemPanel.Location = new System.Drawing.Point(491, 240);
         this.movieItemPanel.Name = "movieItemPanel";
         this.movieItemPanel.Size = new System.Drawing.Size(434, 218);
         this.movieItemPanel.TabIndex = 125;
         this.movieItemPanel.Visible = false;
         // 
         // groupBox2
         // 
         this.groupBox2.Controls.Add(this.toggleForMovieButton);
         this.groupBox2.Controls.Add(this.editUserForMovieItemCheckBox);
         this.groupBox2.Controls.Add(this.movieUserForItemCheckBox);
         this.groupBox2.Controls.Add(this.editExtrasForMovieItemCheckBox);
         this.groupBox2.Controls.Add(this.movieExtrasForItemCheckBox);
         this.groupBox2.Controls.Add(this.editDocumentsForMovieItemCheckBox);
         this.groupBox2.Controls.Add(this.movieDocumentsForItemCheckBox);
         this.groupBox2.Controls.Add(this.editContentsPageForMovieItemCheckBox);
         this.groupBox2.Controls.Add(this.movieContentsPageForMovieItemCheckBox);
         this.groupBox2.Controls.Add(this.editRatingPageForMovieItemCheckBox);
         this.groupBox2.Controls.Add(this.movieRatingPageForMovieItemCheckBox);
         this.groupBox2.Controls.Add(this.editValuationPageForMovieItemCheckBox);
         this.groupBox2.Controls.Add(this.movieValuationPageForMovieItemCheckBox);
         this.groupBox2.Controls.Add(this.editDetailsPageForMovieItemCheckBox);
         this.groupBox2.Controls.Add(this.movieDetailsPageForMovieItemCheckBox);
         this.groupBox2.Location = new System.Drawing.Point(9, 5);
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.Size = new System.Drawing.Size(416, 203);
         this.groupBox2.TabIndex = 0;
         this.groupBox2.TabStop = false;
         this.groupBox2.Text = "Pages to Print";
         // 
         // toggleForMovieButton
         // 
         this.toggleForMovieButton.Location = new System.Drawing.Point(229, 162);
         this.toggleForMovieButton.Name = "toggleForMovieButton";
         this.toggleForMovieButton.Size = new System.Drawing.Size(75, 23);
         this.toggleForMovieButton.TabIndex = 14;
         this.toggleForMovieButton.Text = "Select All";
         this.toggleForMovieButton.UseVisualStyleBackColor = true;
         this.toggleForMovieButton.Click += new System.EventHandler(this.toggleForMovieButton_Click);
         // 
         // editUserForMovieItemCheckBox
         // 
         this.editUserForMovieItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editUserForMovieItemCheckBox.AutoSize = true;
         this.editUserForMovieItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editUserForMovieItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editUserForMovieItemCheckBox.Location = new System.Drawing.Point(247, 131);
         this.editUserForMovieItemCheckBox.Name = "editUserForMovieItemCheckBox";
         this.editUserForMovieItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editUserForMovieItemCheckBox.TabIndex = 13;
         this.editUserForMovieItemCheckBox.TabStop = true;
         this.editUserForMovieItemCheckBox.Text = "Edit layout for this page...";
         this.editUserForMovieItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editUserForMovieItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editUserForItemCheckBox_LinkClicked);
         // 
         // movieUserForItemCheckBox
         // 
         this.movieUserForItemCheckBox.AutoSize = true;
         this.movieUserForItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.movieUserForItemCheckBox.Location = new System.Drawing.Point(229, 114);
         this.movieUserForItemCheckBox.Name = "movieUserForItemCheckBox";
         this.movieUserForItemCheckBox.Size = new System.Drawing.Size(56, 17);
         this.movieUserForItemCheckBox.TabIndex = 12;
         this.movieUserForItemCheckBox.Text = "User";
         this.movieUserForItemCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.movieUserForItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // editExtrasForMovieItemCheckBox
         // 
         this.editExtrasForMovieItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editExtrasForMovieItemCheckBox.AutoSize = true;
         this.editExtrasForMovieItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editExtrasForMovieItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editExtrasForMovieItemCheckBox.Location = new System.Drawing.Point(247, 89);
         this.editExtrasForMovieItemCheckBox.Name = "editExtrasForMovieItemCheckBox";
         this.editExtrasForMovieItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editExtrasForMovieItemCheckBox.TabIndex = 11;
         this.editExtrasForMovieItemCheckBox.TabStop = true;
         this.editExtrasForMovieItemCheckBox.Text = "Edit layout for this page...";
         this.editExtrasForMovieItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editExtrasForMovieItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editExtrasForItemCheckBox_LinkClicked);
         // 
         // movieExtrasForItemCheckBox
         // 
         this.movieExtrasForItemCheckBox.AutoSize = true;
         this.movieExtrasForItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.movieExtrasForItemCheckBox.Location = new System.Drawing.Point(229, 72);
         this.movieExtrasForItemCheckBox.Name = "movieExtrasForItemCheckBox";
         this.movieExtrasForItemCheckBox.Size = new System.Drawing.Size(68, 17);
         this.movieExtrasForItemCheckBox.TabIndex = 10;
         this.movieExtrasForItemCheckBox.Text = "Extras";
         this.movieExtrasForItemCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.movieExtrasForItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // editDocumentsForMovieItemCheckBox
         // 
         this.editDocumentsForMovieItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editDocumentsForMovieItemCheckBox.AutoSize = true;
         this.editDocumentsForMovieItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editDocumentsForMovieItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editDocumentsForMovieItemCheckBox.Location = new System.Drawing.Point(247, 45);
         this.editDocumentsForMovieItemCheckBox.Name = "editDocumentsForMovieItemCheckBox";
         this.editDocumentsForMovieItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editDocumentsForMovieItemCheckBox.TabIndex = 9;
         this.editDocumentsForMovieItemCheckBox.TabStop = true;
         this.editDocumentsForMovieItemCheckBox.Text = "Edit layout for this page...";
         this.editDocumentsForMovieItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editDocumentsForMovieItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editDocumentsForItemCheckBox_LinkClicked);
         // 
         // movieDocumentsForItemCheckBox
         // 
         this.movieDocumentsForItemCheckBox.AutoSize = true;
         this.movieDocumentsForItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.movieDocumentsForItemCheckBox.Location = new System.Drawing.Point(229, 28);
         this.movieDocumentsForItemCheckBox.Name = "movieDocumentsForItemCheckBox";
         this.movieDocumentsForItemCheckBox.Size = new System.Drawing.Size(98, 17);
         this.movieDocumentsForItemCheckBox.TabIndex = 8;
         this.movieDocumentsForItemCheckBox.Text = "Documents";
         this.movieDocumentsForItemCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.movieDocumentsForItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // editContentsPageForMovieItemCheckBox
         // 
         this.editContentsPageForMovieItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editContentsPageForMovieItemCheckBox.AutoSize = true;
         this.editContentsPageForMovieItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editContentsPageForMovieItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editContentsPageForMovieItemCheckBox.Location = new System.Drawing.Point(39, 176);
         this.editContentsPageForMovieItemCheckBox.Name = "editContentsPageForMovieItemCheckBox";
         this.editContentsPageForMovieItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editContentsPageForMovieItemCheckBox.TabIndex = 7;
         this.editContentsPageForMovieItemCheckBox.TabStop = true;
         this.editContentsPageForMovieItemCheckBox.Text = "Edit layout for this page...";
         this.editContentsPageForMovieItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editContentsPageForMovieItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editContentsPageForMusicItemCheckBox_LinkClicked);
         // 
         // movieContentsPageForMovieItemCheckBox
         // 
         this.movieContentsPageForMovieItemCheckBox.AutoSize = true;
         this.movieContentsPageForMovieItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.movieContentsPageForMovieItemCheckBox.Location = new System.Drawing.Point(21, 159);
         this.movieContentsPageForMovieItemCheckBox.Name = "movieContentsPageForMovieItemCheckBox";
         this.movieContentsPageForMovieItemCheckBox.Size = new System.Drawing.Size(83, 17);
         this.movieContentsPageForMovieItemCheckBox.TabIndex = 6;
         this.movieContentsPageForMovieItemCheckBox.Text = "Contents";
         this.movieContentsPageForMovieItemCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.movieContentsPageForMovieItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // editRatingPageForMovieItemCheckBox
         // 
         this.editRatingPageForMovieItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editRatingPageForMovieItemCheckBox.AutoSize = true;
         this.editRatingPageForMovieItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editRatingPageForMovieItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editRatingPageForMovieItemCheckBox.Location = new System.Drawing.Point(39, 131);
         this.editRatingPageForMovieItemCheckBox.Name = "editRatingPageForMovieItemCheckBox";
         this.editRatingPageForMovieItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editRatingPageForMovieItemCheckBox.TabIndex = 5;
         this.editRatingPageForMovieItemCheckBox.TabStop = true;
         this.editRatingPageForMovieItemCheckBox.Text = "Edit layout for this page...";
         this.editRatingPageForMovieItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editRatingPageForMovieItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editRatingPageForPrintItemCheckBox_LinkClicked);
         // 
         // movieRatingPageForMovieItemCheckBox
         // 
         this.movieRatingPageForMovieItemCheckBox.AutoSize = true;
         this.movieRatingPageForMovieItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.movieRatingPageForMovieItemCheckBox.Location = new System.Drawing.Point(21, 114);
         this.movieRatingPageForMovieItemCheckBox.Name = "movieRatingPageForMovieItemCheckBox";
         this.movieRatingPageForMovieItemCheckBox.Size = new System.Drawing.Size(67, 17);
         this.movieRatingPageForMovieItemCheckBox.TabIndex = 4;
         this.movieRatingPageForMovieItemCheckBox.Text = "Rating";
         this.movieRatingPageForMovieItemCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.movieRatingPageForMovieItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // editValuationPageForMovieItemCheckBox
         // 
         this.editValuationPageForMovieItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editValuationPageForMovieItemCheckBox.AutoSize = true;
         this.editValuationPageForMovieItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editValuationPageForMovieItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editValuationPageForMovieItemCheckBox.Location = new System.Drawing.Point(39, 89);
         this.editValuationPageForMovieItemCheckBox.Name = "editValuationPageForMovieItemCheckBox";
         this.editValuationPageForMovieItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editValuationPageForMovieItemCheckBox.TabIndex = 3;
         this.editValuationPageForMovieItemCheckBox.TabStop = true;
         this.editValuationPageForMovieItemCheckBox.Text = "Edit layout for this page...";
         this.editValuationPageForMovieItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editValuationPageForMovieItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editValuationPageForPrintItemCheckBox_LinkClicked);
         // 
         // movieValuationPageForMovieItemCheckBox
         // 
         this.movieValuationPageForMovieItemCheckBox.AutoSize = true;
         this.movieValuationPageForMovieItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.movieValuationPageForMovieItemCheckBox.Location = new System.Drawing.Point(21, 72);
         this.movieValuationPageForMovieItemCheckBox.Name = "movieValuationPageForMovieItemCheckBox";
         this.movieValuationPageForMovieItemCheckBox.Size = new System.Drawing.Size(87, 17);
         this.movieValuationPageForMovieItemCheckBox.TabIndex = 2;
         this.movieValuationPageForMovieItemCheckBox.Text = "Valuation";
         this.movieValuationPageForMovieItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // editDetailsPageForMovieItemCheckBox
         // 
         this.editDetailsPageForMovieItemCheckBox.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
         this.editDetailsPageForMovieItemCheckBox.AutoSize = true;
         this.editDetailsPageForMovieItemCheckBox.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
         this.editDetailsPageForMovieItemCheckBox.LinkColor = System.Drawing.SystemColors.Desktop;
         this.editDetailsPageForMovieItemCheckBox.Location = new System.Drawing.Point(39, 45);
         this.editDetailsPageForMovieItemCheckBox.Name = "editDetailsPageForMovieItemCheckBox";
         this.editDetailsPageForMovieItemCheckBox.Size = new System.Drawing.Size(155, 13);
         this.editDetailsPageForMovieItemCheckBox.TabIndex = 1;
         this.editDetailsPageForMovieItemCheckBox.TabStop = true;
         this.editDetailsPageForMovieItemCheckBox.Text = "Edit layout for this page...";
         this.editDetailsPageForMovieItemCheckBox.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
         this.editDetailsPageForMovieItemCheckBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editDetailsPageForPrintItemCheckBox_LinkClicked);
         // 
         // movieDetailsPageForMovieItemCheckBox
         // 
         this.movieDetailsPageForMovieItemCheckBox.AutoSize = true;
         this.movieDetailsPageForMovieItemCheckBox.Checked = true;
         this.movieDetailsPageForMovieItemCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
         this.movieDetailsPageForMovieItemCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.movieDetailsPageForMovieItemCheckBox.Location = new System.Drawing.Point(21, 28);
         this.movieDetailsPageForMovieItemCheckBox.Name = "movieDetailsPageForMovieItemCheckBox";
         this.movieDetailsPageForMovieItemCheckBox.Size = new System.Drawing.Size(71, 17);
         this.movieDetailsPageForMovieItemCheckBox.TabIndex = 0;
         this.movieDetailsPageForMovieItemCheckBox.Text = "Details";
         this.movieDetailsPageForMovieItemCheckBox.UseVisualStyleBackColor = true;
         // 
         // CollectionItemReportForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(500, 379);
         this.Controls.Add(this.movieItemPanel);
         this.Controls.Add(this.musicItemPanel);
         this.Controls.Add(this.printHeader2Label);
         this.Controls.Add(this.printButton);
         this.Controls.Add(this.printDirectRadioButton);
         this.Controls.Add(this.printPreviewRadioButton);
         this.Controls.Add(this.printItemPanel);
         this.Controls.Add(this.printHeader1Label);
         this.Controls.Add(this.doneButton);
         this.Controls.Add(this.div1Box);
         this.Controls.Add(this.primterPictureBox);
         this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "CollectionItemReportForm";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "CollectionItemReportForm";
         ((System.ComponentModel.ISupportInitialize)(this.primterPictureBox)).EndInit();
         this.printItemPanel.ResumeLayout(false);
         this.printItemPagesGroupBox.ResumeLayout(false);
         this.printItemPagesGroupBox.PerformLayout();
         this.musicItemPanel.ResumeLayout(false);
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.movieItemPanel.ResumeLayout(false);
         this.groupBox2.ResumeLayout(false);
         this.groupBox2.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
