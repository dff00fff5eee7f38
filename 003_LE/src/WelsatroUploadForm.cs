/*
 * Collects a summary, review and rating for one collection item and sends the item to the sharing
 * service through its storage web client. The constructor fills the controls through Open, and the
 * Next button runs Validate and then Upload only if it passes. Upload builds the item,
 * target-collection and search records and adds the item. It writes the returned key and page
 * address back onto the local item, then sends the cover picture and the review as follow-up calls
 * on the same service instance. The Cancel button turns into Done only after Upload has finished,
 * whether or not it succeeded.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LE.LVAuthenticationService;

namespace LE
{
  public partial class WelsatroUploadForm : Form
  {
    #region private constants
    private const string ERROR_CANNOTCONNECT = "Could not upload this item to welsatro.\r\n\r\nThe service may be temporarily unavailable or you may not be connected to the internet.";
    #endregion

    #region private vars
    /// <summary>
    /// The service collection passed in; its keys, name and user fields are copied into the
    /// storage-service collection sent with the upload.
    /// </summary>
    private LVAuthenticationService.Collection _collection = null;
    private CollectionItem _item = null;
    #endregion

    #region construction
    /// <summary>
    /// Open has to run after InitializeComponent because it writes into the controls that call
    /// creates.
    /// </summary>
    public WelsatroUploadForm(LVAuthenticationService.Collection collection, CollectionItem item)
    {
      InitializeComponent();
      _collection = collection;
      _item = item;
      Open();
    }
    #endregion

    #region form events
    private void backButton_Click(object sender, EventArgs e)
    {
    }

    private void nextButton_Click(object sender, EventArgs e)
    {
      if (Validate() == true)
        Upload();
    }
    #endregion

    #region private methods
    /// <summary>
    /// Gathers every length violation before showing anything, so one dialog lists both problems;
    /// for example, a 71-character summary alone gives one message and a false return, which stops
    /// Upload from running.
    /// </summary>
    private bool Validate()
    {
      StringList messages = new StringList();
      if (summaryTextBox.Text.Length > 70) messages.Add("Summary: Cannot be longer than 70 characters");
      if (reviewTextBox.Text.Length > 1000) messages.Add("Review: Cannot be longer than 1000 characters");
      if (messages.Count() > 0)
      {
        UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\n" + messages.ToString());
        return false;
      }
      return true;
    }

    private void Open()
    {
      titleLabel.Text = "“" + _item.GetTitle() + "”";
      reviewTextBox.Text = _item.GetFieldAsString("Review");
      // The stored rating is a decimal, and Convert.ToInt32 rounds it to the nearest whole number
      // with ties going to even, so 3.5 loads as 4 and 2.5 as 2.
      int rating = Convert.ToInt32(_item.GetFieldAsDecimal("Rating"));
      ratingControl.Rating = rating;

      backButton.Enabled = false;
      // Both buttons stay disabled until the finally block in Upload enables the done button.
      doneButton.Enabled = false;
    }

    private void Upload()
    {
      // Left disabled afterwards, so the same form cannot send the item a second time.
      nextButton.Enabled = false;

      // CollectionItem
      LE.LVAzureCloudStorage.CollectionItem item = new LE.LVAzureCloudStorage.CollectionItem();
      item.ASIN = _item.GetFieldAsString("ASIN");
      string title = _item.GetTitle();
      // A 150-character title is cut to its first 99 characters before it is stored on the item.
      if (title.Length > 100)
        title = title.Substring(0, 99);
      item.Title = title;
      item.ShortReview = summaryTextBox.Text;
      if (title.Length > 70)
        title = title.Substring(0, 69);
      string review = reviewTextBox.Text;
      if (review.Length > 1000)
        review = review.Substring(0, 999);
      item.Review = (string.Empty);
      item.LastUsed = DateTime.Today;
      item.LastUsedSpecified = true;
      string artist = _item.GetFieldAsString("Artists");
      if (artist.Length > 100)
        artist = artist.Substring(0, 99);
      item.Artist = artist;
      // Applies the same whole-number rounding as Open.
      int rating = Convert.ToInt32(ratingControl.Rating);
      item.Rating = rating;
      item.RatingSpecified = true;
      // media type...
      item.Type = 0;
      // The media type names are compared case-insensitively; print maps to 0, music to 1 and
      // movie to 2, and any other name leaves Type at 0.
      if (_item.GetMediaTypeName().ToUpper() == "PRINT") item.Type = 0;
      if (_item.GetMediaTypeName().ToUpper() == "MUSIC") item.Type = 1;
      if (_item.GetMediaTypeName().ToUpper() == "MOVIE") item.Type = 2;
      // The Specified flags make the XML serializer send the matching value-type fields.
      item.TypeSpecified = true;
      item.IsFavorite = false;
      item.IsFavoriteSpecified = true;

      // the target collection in welsatro...
      LE.LVAzureCloudStorage.Collection lvCollection = new LVAzureCloudStorage.Collection();
      // Copies the identity of the chosen collection into the storage-service type that
      // AddCollectionItem expects.
      lvCollection.PartitionKey = _collection.PartitionKey;
      lvCollection.RowKey = _collection.RowKey;
      lvCollection.Name = _collection.Name;
      lvCollection.UserID = _collection.UserID;
      lvCollection.Username = _collection.Username;

      // A search record with the same title and artist, sent alongside the item.
      LVAzureCloudStorage.SearchItem searchItem = new LVAzureCloudStorage.SearchItem();
      searchItem.Title = item.Title;
      searchItem.Artist = item.Artist;

      string welsatroURL = string.Empty;
      BusyForm progress = new BusyForm();
      try
      {
        UI.ShowBusy(true);
        progress.Message = "Uploading item...";
        // Calling DoEvents before and after Show lets the busy form paint before the web calls
        // block the UI thread.
        Application.DoEvents();
        progress.Show();
        Application.DoEvents();

        LE.LVAzureCloudStorage.CollectionItem result = null;
        using (LE.LVAzureCloudStorage.AzureCloudStorage service = new LVAzureCloudStorage.AzureCloudStorage())
        {
          result = service.AddCollectionItem(item, searchItem, lvCollection);
          if (result != null)
          {
            StringList localErrors = new StringList();

            welsatroURL = Helper.GetURLForWelsatroItem(lvCollection.PartitionKey, result.RowKey);

            // Saves the returned row key and page address on the local item, so the item can later
            // open its page.
            _item.SetFieldValue("LVKey", result.RowKey);
            _item.SetFieldValue("LVURL", welsatroURL);
            _item.Save(ref localErrors);
            if (localErrors.Count() > 0)
              UI.ShowErrorDialog("The item was uploaded but could not be saved locally.\r\n" + localErrors.ToString());

            // get the current picture in the lli...
            string pictureFilename = _item.GetFilenameForDefaultPicture();
            string picExtension = string.Empty;
            Byte[] picContent = null;
            // The extension is sent without its leading dot, so "cover.jpg" gives "jpg". If
            // opening the file fails, picContent stays null and the picture upload is skipped.
            if (Helper.DoesFileExist(pictureFilename))
            {
              FileInfo fileinfo = new FileInfo(pictureFilename);
              picExtension = fileinfo.Extension.Remove(0, 1);
              Stream stream = null;
              try
              {
                stream = fileinfo.OpenRead();
                picContent = new Byte[Convert.ToInt32(fileinfo.Length)];
                stream.Read(picContent, 0, picContent.Length);
                stream.Close();
              }
              catch { picContent = null; }
              finally
              {
                if (stream != null)
                {
                  stream.Close();
                  stream.Dispose();
                }
              }
            }

            string picUrl = string.Empty;
            // The picture is sent only when a file was found and its bytes were allocated.
            if (picExtension != string.Empty && picContent != null)
              picUrl = service.AddImageToCollectionItem(lvCollection.PartitionKey, result.ItemKey, result.RowKey, picExtension, picContent);

            bool ownerRowUpdated = false;
            bool itemUpdated = false;
            // Updates the item a second time, only to attach the cover URL the service returned.
            if (picUrl != string.Empty)
            {
              result.CoverImageURL = picUrl;
              service.UpdateCollectionItem(result, out ownerRowUpdated, out itemUpdated);
            }

            // The review is the form text, cut to 999 characters if it runs past 1000, and sent as
            // its own record keyed by the item's partition and row key.
            if (review != string.Empty)
            {
              LE.LVAzureCloudStorage.Review reviewitem = new LE.LVAzureCloudStorage.Review();

              reviewitem.PartitionKey = result.PartitionKey;
              reviewitem.RowKey = result.RowKey;
              reviewitem.Details = review;
              service.UpdateReview(reviewitem, out ownerRowUpdated, out itemUpdated);
            }

            try
            {
              UI.ShowBusy(true);
            }
            finally
            {
              UI.ShowBusy(false);
            }
          }
        }
      }
      catch 
      {
        // Any exception from the service or from file handling clears the URL, so the later prompt
        // to open the page is skipped.
        welsatroURL = string.Empty;
        UI.ShowMessageDialog(ERROR_CANNOTCONNECT);
      }
      finally
      {
        Application.DoEvents();
        if (progress != null)
        {
          progress.Hide();
          progress.Dispose();
        }

        // Runs after both success and failure; the button keeps its Cancel dialog result, so
        // clicking Done closes the form.
        doneButton.Text = "Done";
        doneButton.Enabled = true;

        UI.ShowBusy(false);
      }
      if (welsatroURL != string.Empty)
        UI.ShowMessageDialog("Upload Complete.");

      // The offer to open the page appears only when the service returned a page address.
      if (welsatroURL != string.Empty)
      {
        if (UI.ShowQueryDialog("Upload Complete. Would you like to open this item's page on Librayrville now?") == DialogResult.Yes)
          Helper.OpenFile(welsatroURL);
      }
    }
    #endregion
  }
}
