/*
 * Fills tokens in an HTML preview template held in a StringBuilder. The abstract base supplies the
 * picture file names for ratings and the Yes/No texts. HTMLItemPreview wraps the caller's builder,
 * and every Replace method edits it in place through StringBuilder.Replace, either directly or by
 * way of ReplaceToken. Callers can replace tokens in any order and read Document last to get the
 * finished text.
 */
using System;
using System.Text;

namespace LE
{
  public abstract class ItemPreview 
  {
    #region protected constants
    /// <summary>
    /// Eleven pictures cover ratings from 0 to 5 in half steps; ReplaceRatingToken uses the picture
    /// numbered twice the rating, so 2.5 uses Rating5.gif.
    /// </summary>
    protected const string PICTURE_RATING0 = "Rating0.gif";

    protected const string PICTURE_RATING1 = "Rating1.gif";

    protected const string PICTURE_RATING2 = "Rating2.gif";

    protected const string PICTURE_RATING3 = "Rating3.gif";

    protected const string PICTURE_RATING4 = "Rating4.gif";

    protected const string PICTURE_RATING5 = "Rating5.gif";

    protected const string PICTURE_RATING6 = "Rating6.gif";

    protected const string PICTURE_RATING7 = "Rating7.gif";

    protected const string PICTURE_RATING8 = "Rating8.gif";

    protected const string PICTURE_RATING9 = "Rating9.gif";

    protected const string PICTURE_RATING10 = "Rating10.gif";

    protected const string VALUE_BOOLTRUE = "Yes";

    protected const string VALUE_BOOLFALSE = "No";
    #endregion
  }

  public class HTMLItemPreview : ItemPreview
  {
    #region construction
    /// <summary>
    /// Keeps a reference to the caller's builder rather than a copy, so every replacement also
    /// shows in the caller's StringBuilder.
    /// </summary>
    public HTMLItemPreview(StringBuilder documentText)
    {
      if (documentText == null)
      {
        ArgumentNullException ane = Log.ArgumentNullException(GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "documentText");
        throw ane;
      }

      document = documentText;
    }
    #endregion

    #region accessors
    public string Document
    {
      get { return document.ToString(); }
    }
    #endregion

    #region public methods
    /// <summary>
    /// Replaces all instances of "token" with "value" in the document.
    /// </summary>
    public void ReplaceToken(string token, string value)
    {
      // StringBuilder.Replace throws on an empty search string, so an empty token is skipped and
      // the document is left unchanged.
      if (token == string.Empty)
        return;

      document.Replace(token, value);
    }

    /// <summary>
    /// Replaces all instances of "token" with the following field of the result row: nameOfTextField where ID = keyvalue
    /// </summary>
    public void ReplaceLookupToken(string token, DataObject listOfItems, int KeyValue, string nameOfTextField)
    {
      // Finds the row by its ID column; when no row matches, the token is replaced with an empty
      // string rather than left in the document.
      int rowIndex = listOfItems.FindRow("ID", KeyValue);
      if (rowIndex != -1)
        ReplaceToken(token, listOfItems.GetFieldAsString(rowIndex, nameOfTextField));
      else
        ReplaceToken(token, string.Empty);
    }

    /// <summary>
    /// Replaces all instances of "token" with "Yes" or "No", depending on value.
    /// </summary>
    public void ReplaceBoolToken(string token, bool value)
    {
      // The same empty-token guard as in ReplaceToken.
      if (token == string.Empty)
        return;
      if (value == true)
        document.Replace(token, VALUE_BOOLTRUE);
      else
        document.Replace(token, VALUE_BOOLFALSE);
    }

    /// <summary>
    /// Replaces all instances of "token" with the full code to show the correct rating.
    /// </summary>
    public void ReplaceRatingToken(string token, decimal rating)
    {
      string ratingFilename = string.Empty;
      // Only exact half steps match; 3.5 picks Rating7.gif, while 3.2 or 6 matches nothing and the
      // token is replaced with an empty string.
      if (rating == Convert.ToDecimal(0)) ratingFilename = PICTURE_RATING0;
      if (rating == Convert.ToDecimal(0.5)) ratingFilename = PICTURE_RATING1;
      if (rating == Convert.ToDecimal(1.0)) ratingFilename = PICTURE_RATING2;
      if (rating == Convert.ToDecimal(1.5)) ratingFilename = PICTURE_RATING3;
      if (rating == Convert.ToDecimal(2.0)) ratingFilename = PICTURE_RATING4;
      if (rating == Convert.ToDecimal(2.5)) ratingFilename = PICTURE_RATING5;
      if (rating == Convert.ToDecimal(3.0)) ratingFilename = PICTURE_RATING6;
      if (rating == Convert.ToDecimal(3.5)) ratingFilename = PICTURE_RATING7;
      if (rating == Convert.ToDecimal(4.0)) ratingFilename = PICTURE_RATING8;
      if (rating == Convert.ToDecimal(4.5)) ratingFilename = PICTURE_RATING9;
      if (rating == Convert.ToDecimal(5.0)) ratingFilename = PICTURE_RATING10;

      string ratingToken = string.Empty;
      if (ratingFilename != string.Empty)
      {
        // Builds an img tag that points into the templates folder, with alt text made of the
        // rating, a slash and 5.
        ratingToken = "<img border=\"0\"";
        ratingToken += "src=\"" + Helper.GetTemplatesFolder();
        ratingToken += "\\" + ratingFilename + "\"";
        // alt
        ratingToken += " alt=\"" + rating.ToString() + "/" + 5.ToString() + "\"";
        ratingToken += ">";
      }
      ReplaceToken(token, ratingToken);
    }

    /// <summary>
    /// Replaces all instances of "token" with the code for the picture. A picture that does not exist as given but lies in the media folder is taken from there. With a custom orientation the tag is left open.
    /// </summary>
    public void ReplacePictureToken(string token, string picturefilename, Picture.Orientation orientation)
    {
      string pictureToken = string.Empty;
      // An empty file name replaces the token with an empty string.
      if (picturefilename != string.Empty)
      {
        pictureToken = "<img border=\"0\" src=\"";
        // When the path does not exist as given but Helper reports it lies in the media folder,
        // the media folder path is put in front of it; otherwise the name is used as given.
        if (Helper.DoesFileExist(picturefilename) == false)
        {
          if (Helper.IsFileInMediaFolder(picturefilename) == true)
            pictureToken = pictureToken + Helper.GetMediaFolder() + "\\";
          pictureToken = pictureToken + picturefilename + "\"";
        }
        else
          pictureToken = pictureToken + picturefilename + "\"";
        // Portrait pictures get 55 by 55 and Landscape ones 75 wide by 70 high. Custom adds no
        // size and no closing bracket, so the template has to finish the tag.
        if (orientation == Picture.Orientation.Portrait)
        {
          pictureToken = pictureToken + " width=" + 55.ToString();
          pictureToken = pictureToken + " height=" + 55.ToString();
        }
        else if (orientation == Picture.Orientation.Landscape)
        {
          pictureToken = pictureToken + " width=" + 75.ToString();
          pictureToken = pictureToken + " height=" + 70.ToString();
        }

        if (orientation != Picture.Orientation.Custom)
          pictureToken = pictureToken + ">";
      }
      ReplaceToken(token, pictureToken);
    }
    #endregion

    #region private vars
    /// <summary>
    /// A reference to a HTML document.
    /// </summary>
    StringBuilder document;
    #endregion
  }
}
