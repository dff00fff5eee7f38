/*
 * Lists the category links of one collection item and builds from them the category text stored on
 * that item. Creating the list loads the links at once, keyed by CollectionItemID. ToString joins
 * the link descriptions with the global separator and, when expanded categories are switched on,
 * prefixes each description with its chain of parents. Static helpers link an imported category
 * path, test whether a link exists, and rewrite the stored category text of every item linked to a
 * category by building a fresh list per item and calling its ToString.
 */
using System;
using System.Collections.Generic;

namespace LE
{

	/// <summary>
	/// Summary description for CategoryLinkList.
	/// </summary>
	public class CategoryLinkList : DataObject
	{

		#region Properties

		/// <value>
		/// Parent ID when working with generic collections
		/// </value>
		private int IDOfCollectionItem;

		/// <value>
		/// Parent ID when working with generic collections
		/// </value>
		public int CollectionItemID
		{
			get
			{
				return IDOfCollectionItem;
			}
			set
			{
				IDOfCollectionItem = value;
			}
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Constructor for links applying to a single item or a generic collection object.
		/// </summary>
		public CategoryLinkList(int collectionItemID)
		{
			// The id must be set before Open runs, because Open passes it as the @CollectionItemID
			// parameter.
			IDOfCollectionItem = collectionItemID;

			Open();

		}//end constructor 1

		#endregion

		#region Methods

		public override bool Open()
		{
			AddParameter("@CollectionItemID", IDOfCollectionItem);
			Open("CategoryLink_ListByCollectionItemID","Description");

			return true;

		}//end function Open

		public override bool Refresh()
		{
			// Parameters are cleared and added again so that base.Refresh reruns the query with
			// exactly one @CollectionItemID, holding the current CollectionItemID.
			ClearParameters();
			AddParameter("@CollectionItemID", IDOfCollectionItem);
					
			base.Refresh();
			return true;

		}//end function Refresh

		public bool Remove(int ID)
		{
			// The link is loaded by its own ID and removed through itself, and the result is what
			// CategoryLink.Remove reports. The using block disposes the link afterwards.
			using (CategoryLink oObject = new CategoryLink(ID))
			{
				return oObject.Remove();
			}

		}//end function Remove


		public void AddCategoryAndLink(string categoryName, Media mediaType)
		{
			// A blank or whitespace-only name adds nothing, and a null name throws on Trim.
			if (categoryName.Trim() == String.Empty ) return;

			int categoryID = Category.GetOrAddCategory(categoryName, mediaType);

			Category oCategory = new Category(categoryID);

			CategoryLink oLink = new CategoryLink(categoryID, CollectionItemID);

			oLink.Dispose();
			oCategory.Dispose();
			return; 

		}//end function AddCategoryAndLink

		
		#endregion
		
		public string GetFullDescription(int rowIndex)
		{
			if (rowIndex < 0 || rowIndex >= this.Count)
				return String.Empty;

			string fullDescription = GetFieldAsString(rowIndex, "Description");

			// The code is appended in brackets with no space, so Description Fiction and Code FIC
			// give Fiction(FIC).
			fullDescription  = fullDescription + "(" + GetFieldAsString(rowIndex, "Code") + ")";
			
			return fullDescription;

		}//end function GetFullDescription

		
		public override string ToString()
		{
			string descriptionOfCategories = String.Empty;
			string description = String.Empty;

			for(int rowIndex = 0; rowIndex < Count; rowIndex++)
			{
				// The separator goes before every entry except the first, so three links give A,
				// separator, B, separator, C, with no trailing separator.
				if ( rowIndex > 0 )
					descriptionOfCategories += Setting.Global.ItemSeparator;

				//if showing full category descriptions (i.e. including parents)
				if ( Setting.Global.ShowExpandedCategories == true )
				{
					//get our initial category
					description = GetFieldAsString(rowIndex, "Description");
					Category tmpCategory = new Category(GetFieldAsInt(rowIndex, "CategoryID"));
					// Each pass reads the ParentID of the current category, loads that parent, and
					// inserts its description plus " > " at the front. The loop stops when a
					// ParentID of zero or less is read. For Poetry under Fiction under Books, the
					// result is Books > Fiction > Poetry.
					int parentCategoryID = tmpCategory.GetFieldAsInt("ParentID");
					
					//loop through the parents adding them to the
					//beginning of the description so that you get
					//the tiered effect
					while (parentCategoryID > 0)
					{
						if ( tmpCategory != null )
							parentCategoryID = tmpCategory.GetFieldAsInt("ParentID");

						if ( parentCategoryID > 0 )
						{
							if ( tmpCategory != null )
								tmpCategory.Dispose();

							tmpCategory = new Category(parentCategoryID);
							description = description.Insert(0, tmpCategory.GetFieldAsString(0, "Description") + " > ");

							//clean up
							if ( tmpCategory != null )
								tmpCategory.Dispose();

						}

					}//end whlie loop

					//clean up
					if ( tmpCategory != null )
						tmpCategory.Dispose();

					descriptionOfCategories += description;

				}
				else
					descriptionOfCategories += GetFieldAsString(rowIndex, "Description");


			}//end for loop

			return descriptionOfCategories;

		}//end function ToString

		public static void CreateLinkFromList(List<CategoryImportObject> listOfCategories, int IDOfCollectionItem)
		{
			//pull the last element from the list b/c this SHOULD
			//be the correct category to use
			if ( listOfCategories.Count < 1 )
				return;

			// Only the last entry of the list is linked. An empty list, a null last entry, a
			// description with no existing category (-1) or an existing link each end the method
			// without creating anything.
			CategoryImportObject category = listOfCategories[listOfCategories.Count - 1];

			if ( category == null )
				return;

			//see if this category exists
			int categoryID = Category.DoesCategoryExist(category.Description);
			if ( categoryID == -1)
				return;

			if ( DoesLinkForCategoryExist(categoryID, IDOfCollectionItem) == true )
				return;

			//create a link
			CategoryLink oLink = new CategoryLink(categoryID, IDOfCollectionItem);

			if ( oLink != null )
				oLink.Dispose();

		}//end method CreateLinkFromList

		public static bool DoesLinkForCategoryExist(int categoryID, int collectionItemID)
		{
			bool result = false;

			DataObject oObject = new DataObject();

			try
			{
				oObject.AddParameter("@CategoryID", categoryID);
				oObject.AddParameter("@CollectionItemID", collectionItemID);
				oObject.AddParameter("@Result", false, System.Data.ParameterDirection.Output);
				// The stored procedure's @Result output parameter is read back into result. The
				// finally block disposes the data object only after that value has been taken.
				oObject.Open("CategoryLink_DoesLinkExistForItem", ref result);

				return result;
			}
			finally
			{
				oObject.Dispose();
			}

		}//end function DoesLinkForCategoryExist(int categoryID)

		public static void UpdateLinksForCategory(int categoryID)
		{
			DataObject oTmpObject = new DataObject();

			try
			{
				oTmpObject.AddParameter("@CategoryID",categoryID);

				//get a list of collectionItems
				oTmpObject.Open("CategoryLink_ListCollectionItemsByCategoryID");

				// Each linked item gets a fresh DataObject, so the @ID and @Categories parameters
				// never pile up across rows. Its text is rebuilt through
				// CategoryLinkList.ToString, so the expanded-category setting shapes what is
				// stored.
				for ( int rowIndex = 0; rowIndex < oTmpObject.Count; rowIndex++)
				{
					DataObject oObject = new DataObject();

					try
					{
						int collectionItemID = oTmpObject.GetFieldAsInt(rowIndex, "CollectionItemID");
						oObject.AddParameter("@ID",collectionItemID);
						String categories = String.Empty;
						using (CategoryLinkList links = new CategoryLinkList(collectionItemID))
						{
							categories = links.ToString();
						}

						oObject.AddParameter("@Categories", categories);
						oObject.Execute("CollectionItem_UpdateCategoriesByID");
					}
					finally
					{
						oObject.Dispose();
					}

				}//end for loop

			}//end try block
			finally
			{
				oTmpObject.Dispose();
			}

		}//end method UpdateLinksForCategory

	}//end class definition

}//end namespace definition
