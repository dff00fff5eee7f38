/*
 * Loads every review of one collection item, newest Date first. It can also reload the list,
 * remove a review by ID, or join all Details into one string.
 */
using System;

namespace LE
{
  public class ReviewList : DataObject
  {
    private int IDOfCollectionItem;

    public int CollectionItemID
    {
      get { return this.IDOfCollectionItem; }
      set { this.IDOfCollectionItem = value; }
    }

    public ReviewList(int collectionItemID)
    {
      this.IDOfCollectionItem = collectionItemID;
      Open();
    }

    public override bool Open()
    {
      ClearParameters();
      AddParameter("@CollectionItemID", this.IDOfCollectionItem);
      Open("Review_ListByCollectionItemID", "Date DESC");
      return true;
    }

    public override bool Refresh()
    {
      // Clearing first means only one @CollectionItemID is sent, holding the current value, which
      // the setter may have changed.
      ClearParameters();
      AddParameter("@CollectionItemID", this.IDOfCollectionItem);
      base.Refresh();
      return true;
    }

    public bool Remove(int ID)
    {
      // The using block disposes the temporary Review even if Remove throws.
      using (Review aReview = new Review(ID))
      {
        return aReview.Remove();
      }
    }

    public override string ToString()
    {
      string details = String.Empty;
      // For example, Details A, B and C give "A", separator, "B", separator, "C". An empty list
      // gives String.Empty.
      for (int i = 0; i < this.Count; i++)
      {
        if (i > 0)
          details += Setting.Global.ItemSeparator;
        details += GetFieldAsString(i, "Details");
      }
      return details;
    }
  }
}
