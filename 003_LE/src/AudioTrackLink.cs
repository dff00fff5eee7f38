/*
 * Represents one link between a collection item and an audio format, which is read, updated, added
 * and removed through stored procedures. Opening by ID loads the list of audio formats and then
 * the link row. Creating from an item and a format first inserts a row, takes its new ID and then
 * opens that row. Save, New and Remove each use a separate short-lived DataObject, so this
 * object's own parameters and loaded row are left untouched.
 */
using System;
using System.Data;
using Janus.Windows.GridEX;

namespace LE
{
  /// <summary>
  /// Summary description for AudioTrackLink.
  /// </summary>
  public class AudioTrackLink : DataObject
  {
    #region Constants

    public const string QUERY_REMOVETRACK = "Would you like to remove this track?";

    #endregion // Constants

    #region Field Definitions

    /// <summary>
    /// Primary key of the link row; Open refuses the value -1.
    /// </summary>
    private int IDOfCollectionItemAudioTrack;
    private CodeList listOfAudioFormats;

    #endregion // Field Definitions

    #region Properties

    public int ID
    {
      get { return IDOfCollectionItemAudioTrack; }
    }

    public CodeList ListOfAudioFormats
    {
      get { return listOfAudioFormats; }
    }

    #endregion // Properties

    #region Constructors and Destructors

    public AudioTrackLink(int ID)
    {
      // Marks an existing row being opened by its ID.
      NewlyCreated = false;
      IDOfCollectionItemAudioTrack = ID;
      Open();
    }

    public AudioTrackLink(int collectionItemID, int audioFormatID)
    {
      NewlyCreated = true;
      // If the insert fails, New returns -1 and the Open call below throws
      // InvalidOperationException.
      IDOfCollectionItemAudioTrack = New(collectionItemID, audioFormatID);
      Open();
    }

    #endregion // Constructors and Destructors

    #region Open, New etc.

    public override bool Open()
    {
      if (IDOfCollectionItemAudioTrack == -1)
      {
        InvalidOperationException ex = Log.InvalidOperationException(GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "IDOfCollectionItemAudioTrack");
        throw ex;
      }

      // The format list is rebuilt on every Open, using a Media created with "ALL".
      Media m = new Media("ALL");
      listOfAudioFormats = new CodeList(Code.CodeTypes.AudioFormat, m);
      listOfAudioFormats.Open();

      AddParameter("@ID", IDOfCollectionItemAudioTrack);

      Open("AudioTrackLink_GetByID");

      return true;
    }

    public override bool Validate(ref StringList errorList)
    {
      errorList.Clear();

      // validation goes here
      bool v = true;

      // No rule is checked here, so the result is always true and the error list is always empty.
      isValidated = v;
      return v;
    }

    public override bool Save(ref StringList errorList)
    {
      if (!Validate(ref errorList))
        return false;

      // used for a save so we don't increment/break anything
      DataObject dataObj = new DataObject();
      try
      {
        // these parameters are used by the following SQL command/stored procedure/etc.

        dataObj.AddParameter("@ID", IDOfCollectionItemAudioTrack);
        // Item and format are read from the loaded row, so whatever values those fields hold at
        // Save time are the ones written.
        dataObj.AddParameter("@CollectionItemID", GetField("CollectionItemID"));
        dataObj.AddParameter("@AudioFormatID", GetField("AudioFormatID"));

        return dataObj.Execute("AudioTrackLink_UpdateByID");
      }
      finally
      {
        dataObj.Dispose();
      }
    }

    /// <summary>
    /// Returns the new row's ID from the procedure's output parameter, or -1 when Open reports
    /// failure.
    /// </summary>
    public int New(int collectionItemID, int audioFormatID)
    {
      // used for a save so we don't increment/break anything
      DataObject dataObj = new DataObject();
      try
      {
        // these parameters are used by the following SQL command/stored procedure/etc.
        dataObj.AddParameter("@AudioFormatID", audioFormatID);
        dataObj.AddParameter("@CollectionItemID", collectionItemID);
        dataObj.AddParameter("@ID", -1, ParameterDirection.Output);
        int ID = -1;
        if (dataObj.Open("AudioTrackLink_Add", ref ID))
          return ID;

        return -1;
        
      }
      finally
      {
        dataObj.Dispose();
      }

    }

    #endregion // Open, New etc.

    #region Other Functions

    /// <summary>
    /// Deletes the row by ID through a separate DataObject.
    /// </summary>
    public override bool Remove()
    {

      // used to open the user facility which would be normal procedure
      DataObject dataObj = new DataObject();
      try
      {
        dataObj.AddParameter("@ID", IDOfCollectionItemAudioTrack);
        return dataObj.Execute("AudioTrackLink_RemoveByID");
      }
      finally
      {
        dataObj.Dispose();
      }
    }

    
    #endregion // Other Functions
  }
}
