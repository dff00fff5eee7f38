/*
 * Loads the audio-format links of one collection item through a stored procedure keyed by the item
 * ID, and renders their format names as one joined string. Removal goes through AudioTrackLink,
 * which opens the link by its ID and then deletes it. Refresh reuses whatever CollectionItemID
 * holds at that moment, so setting the property and refreshing reloads the list for another item.
 */
using System.Collections.Generic;

namespace LE
{
  /// <summary>
  /// Summary description for AudioTrackLinkList.
  /// </summary>
  public class AudioTrackLinkList : DataObject
  {
    #region Field Definitions

    private int IDOfCollectionItem;
    private Media mediaTypeOfParentItem;

    #endregion // Field Definitions

    #region Properties

    /// <summary>
    /// Gets/sets the ID of the Collection Item.
    /// </summary>
    public int CollectionItemID
    {
      get { return IDOfCollectionItem; }
      set { IDOfCollectionItem = value; }
    }

    public Media MediaTypeOfParentItem
    {
      get { return mediaTypeOfParentItem; }
      set { mediaTypeOfParentItem = value; }
    }

    #endregion // Properties

    #region Constructors and Destructors

    public AudioTrackLinkList(int collectionItemID)
    {
      IDOfCollectionItem = collectionItemID;
      Open();
    }

    #endregion // Constructors and Destructors

    #region Open, Refresh etc.

    public override bool Open()
    {
      this.AddParameter("@CollectionItemID", IDOfCollectionItem);

      // ToString later reads the Format column from each row loaded here.
      Open("AudioTrackLink_ListByCollectionItemID", "Format");

      return true;
    }

    public override bool Refresh()
    {
      // Parameters are cleared first so @CollectionItemID is not added twice, and the value added
      // is the current CollectionItemID.
      this.ClearParameters();
      this.AddParameter("@CollectionItemID", IDOfCollectionItem);

      base.Refresh();

      return true;
    }

    #endregion // Open, Refresh etc.
    
    /// <summary>
    /// Removes the AudioTrackLink represented by the ID passed in.
    /// </summary>
    /// <param name="ID">ID of AudioTrackLink to remove</param>
    public bool Remove(int ID)
    {
      // get a AudioTrackLink object
      using( AudioTrackLink obj = new AudioTrackLink(ID) )
      {
        // remove the AudioTrackLink
        return obj.Remove();
      }
    }

    /// <summary>
    /// Returns a string of the names in the AudioTrackLinkList list, there may be multiple
    /// AudioTrackLinks for a single collection item.
    /// </summary>
    /// <returns>A string containing the AudioTrackLinks with commas separating each.</returns>
    public override string ToString()
    {
      // With no rows the result is an empty string; with two rows whose formats are CD and Vinyl
      // and a separator of ", ", it is "CD, Vinyl".
      string audioTrackLinkNames = string.Empty;

      for (int i = 0; i < Count; i++)
      {
        // The separator goes before every name except the first, so there is none at either end.
        if ( i > 0 )
          audioTrackLinkNames += Setting.Global.ItemSeparator;

        audioTrackLinkNames += GetFieldAsString(i, "Format");
      }

      return audioTrackLinkNames;
    }
  }
}
