/*
 * Wraps one review row. One constructor adds a new row for a collection item and loads it; the
 * other loads an existing row by ID. Open reads the row through Review_GetByID, Save writes
 * Details, Rating, UserID, ArtistID and Date back through Review_UpdateByID, and Remove deletes
 * the row through Review_RemoveByID. New, Save and Remove each use their own DataObject, disposed
 * in finally, so their parameters stay apart from those this object collects for Open.
 */
using System.Data;

namespace LE
{
  class Review : DataObject
  {
    private const string TEXT_NEWREVIEW = "New review...";
    public const string TEXT_ANONYMOUS = "Anonymous";
    public const string QUERY_REMOVEREVIEW = "Would you like to remove the review?";

    private int IDOfReview;
    public int ID
    {
      get { return this.IDOfReview; }
    }

    public Review(int ID, int collectionItemID)
    {
      // Make a new review
      this.NewlyCreated = true;
      // New must run before Open so that Open queries the new row's ID. The row starts with the
      // placeholder details text.
      this.IDOfReview = New(collectionItemID);
      Open();
    }

    public Review(int ID)
    {
      // Open an existing review unless no ID (-1) is given
      if (ID != -1)
      {
        // With -1 no query runs, and ID keeps its default of 0.
        this.NewlyCreated = false;
        this.IDOfReview = ID;
        Open();
      }
    }

    public override bool Open()
    {
      AddParameter("@ID", this.IDOfReview);
      return Open("Review_GetByID");
    }

    public override bool Validate(ref StringList errorList)
    {
      // Clears errorList and always reports valid, so Save always goes on to the update.
      errorList.Clear();
      bool isValid = true;
      this.isValidated = isValid;
      return isValid;
    }

    public override bool Save(ref StringList errorList)
    {
      if (!Validate(ref errorList))
        return false;

      DataObject aDataObject = new DataObject();
      try
      {
        aDataObject.AddParameter("@ID", this.IDOfReview);
        aDataObject.AddParameter("@Details", GetField("Details"));
        aDataObject.AddParameter("@Rating", GetField("Rating"));
        aDataObject.AddParameter("@UserID", GetField("UserID"));
        aDataObject.AddParameter("@ArtistID", GetField("ArtistID"));
        aDataObject.AddParameter("@Date", GetField("Date"));
        return aDataObject.Execute("Review_UpdateByID");
      }
      finally
      {
        aDataObject.Dispose();
      }
    }

    public int New(int collectionItemID)
    {
      DataObject aDataObject = new DataObject();
      try
      {
        aDataObject.AddParameter("@CollectionItemID", collectionItemID);
        aDataObject.AddParameter("@Details", TEXT_NEWREVIEW);
        // The output parameter starts at -1, and newId is also -1 before the call, so -1 comes
        // back if Open does not set it.
        aDataObject.AddParameter("@ID", -1, ParameterDirection.Output);
        int newId = -1;
        aDataObject.Open("Review_Add", ref newId);
        return newId;
      }
      finally
      {
        aDataObject.Dispose();
      }
    }

    public override bool Remove()
    {
      DataObject aDataObject = new DataObject();
      try
      {
        aDataObject.AddParameter("@ID", this.IDOfReview);
        return aDataObject.Execute("Review_RemoveByID");
      }
      finally
      {
        aDataObject.Dispose();
      }
    }
  }
}
