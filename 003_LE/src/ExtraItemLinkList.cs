/*
 * Loads all extra item links for one collection item, as soon as it is built, and joins their
 * descriptions into one text.
 */
using System.Data.SqlClient;

namespace LE
{
	/// <summary>
	/// Keep a list of all extra items for quick lookup
	/// </summary>
	public class ExtraItemLinkList : DataObject
	{
		#region Properties
        public int CollectionItemID
		{
			get
			{
				return this.IDOfCollectionItem;
			}
			set
			{
				IDOfCollectionItem = value;
			}
		}
		#endregion

        public ExtraItemLinkList(int collectionItemID)
		{
			this.IDOfCollectionItem = collectionItemID;
			this.Open();
		}//
		public override bool Open()
		{
			this.AddParameter("@CollectionItemID",IDOfCollectionItem);
			Open("ExtraItemLink_ListByCollectionItemID","Item");
			return true;
		
		}//
		public override bool Refresh()
		{
            this.ClearParameters();
			this.AddParameter("@CollectionItemID",IDOfCollectionItem);
			base.Refresh ();
			return true;
		}//

		/// <summary>
		/// The media type is needed because building an ExtraItemLink opens its code list for that
		/// media.
		/// </summary>
		public bool Remove (int ID, Media mediaType)
		{
			using ( ExtraItemLink collectionLink = new ExtraItemLink(ID,mediaType))
			{
				return collectionLink.Remove();
			}
		}//


		/// <summary>
		/// Descriptions are joined with Setting.Global.ItemSeparator: with the rows "Lens cap" and
		/// "Strap" and a separator of ", ", the result is "Lens cap, Strap". An empty list gives an
		/// empty string.
		/// </summary>
		public override string ToString()
		{
			string items = string.Empty;
			for (int i = 0; i < Count; i++)
			{
				if (i > 0)
					items += Setting.Global.ItemSeparator;
				items += GetFieldAsString(i,"Description");
			}//

			return items;
		}//

		#region Attributes		
		private int IDOfCollectionItem;
		#endregion
	}//
}
