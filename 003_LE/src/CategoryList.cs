/*
 * Builds an in-memory table of one media type's categories and fills it from the database, typing
 * the Code column to suit the media type's scheme. The constructor loads the CategoryScheme and
 * calls Initialize. Initialize must run before OpenList because it creates the table and records
 * whether codes sort as numbers. The class also seeds a tree from a default scheme, imports a
 * chain of categories by description, feeds autocomplete lists and counts items linked to a
 * category.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace LE
{
	public class CategoryList : DataObject
	{
		#region private members

		private CategoryScheme categoryScheme;

		private Media typeOfMedia;

		private CategorySearch categorySearch;

		private bool sortCodesAsNumbers;

		#endregion

		#region public properties

		public Media Media
		{
			get { return typeOfMedia; }
			set { typeOfMedia = value; }
		}
		
		public CategorySearch CategorySearch
		{
			get { return this.categorySearch; }
		}

		public bool SortCodesAsNumbers
		{
			get { return this.sortCodesAsNumbers; }
		}

		#endregion

		#region constructor
		public CategoryList(Media media)
		{
			if(media == null)
			{
				ArgumentNullException ex = Log.ArgumentNullException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "media");

				throw ex;
			}

			this.typeOfMedia = media;

			this.categoryScheme = new CategoryScheme(media);

			this.Initialize();
		}

		#endregion

		#region public Methods


		public bool Initialize()
		{
			// Initialize the class member
			this.categorySearch = new CategorySearch();

			// Initialize and create the tables
			DataTable dataTable = new DataTable("Categories");

			dataTable.Columns.Add(new DataColumn("ID", typeof(Int32)));
			dataTable.Columns.Add(new DataColumn("ParentID", typeof(Int32)));
			
			dataTable.Columns.Add(new DataColumn("IsHeader", typeof(Int32)));

			dataTable.Columns.Add(new DataColumn("Description", typeof(string)));

			// A double column makes Sort("Code") numeric: codes 20 and 100 order as 20 then 100,
			// whereas as strings "100" sorts before "20".
			if(this.categoryScheme.GetFieldAsBool("SortCodesAsNumbers"))
			{
				this.sortCodesAsNumbers = true;

				dataTable.Columns.Add(new DataColumn("Code", typeof(double)));
			}
			else
			{
				this.sortCodesAsNumbers = false;
				dataTable.Columns.Add(new DataColumn("Code", typeof(string)));
			}

			this.AddTable(dataTable);

			return true;
		}

		/// <summary>
		/// Empties the table and reloads every category of the media type, then sorts by
		/// description or by code according to the user setting.
		/// </summary>
		public bool OpenList()
		{
			// Empty this list
			this.Empty();

			// Compile
			DataObject dataObject = new DataObject();

			dataObject.AddParameter("@MediaTypeID", this.typeOfMedia.ID);

			dataObject.Open("Category_ListByMediaType");


			// Loop through category list
			for(int i = 0; i < dataObject.Count; i++)
			{
				DataRow row = this.NewRow();

				row["ID"] = dataObject.GetFieldAsInt(i, "ID");
				row["ParentID"] = dataObject.GetFieldAsInt(i, "ParentID");
				row["Description"] = dataObject.GetFieldAsString(i, "Description");
				
				string code = "";

				bool isValid = false;

				// The code is stored only when usable. Under numeric sorting it must pass
				// Helper.IsValidDecimal; otherwise it must be non-empty. A rejected code leaves
				// the Code cell unset.
				if(this.categoryScheme.GetFieldAsBool("SortCodesAsNumbers"))
				{
					code = dataObject.GetFieldAsString(i, "Code");
					
					
					if(Helper.IsValidDecimal(code))
						isValid = true;
					
				}
				else
				{
					code = dataObject.GetFieldAsString(i, "Code");

					if(dataObject.GetFieldAsString(i, "Code").Length > 0)
						isValid = true;
				}

				if(isValid)
					row["Code"] = code;

				// Add to list    
				this.AddNewRow(row);
			}

			// Dispose
			if(dataObject != null)
				dataObject.Dispose();

			if(Setting.User.SortCategoriesByText)
				this.Sort("Description");
			else
				this.Sort("Code");
			
			return true;
		}

		/// <summary>
		/// Reads DefaultCategory_ListByScheme for the chosen scheme and inserts each row, taking
		/// the media type from the first row. A HEAD row becomes a top-level category, and its new
		/// ID becomes the parent of every following row until the next HEAD. For example, HEAD
		/// Science, SUB Physics, SUB Chemistry puts Physics and Chemistry under Science. Sub rows
		/// before any head get parent -1.
		/// </summary>
		public bool PopulateDefaultCategoriesList(Category.CategorySchemes categoryScheme)
		{
			if(categoryScheme.ToString() == string.Empty)
			{
				ArgumentNullException ex = Log.ArgumentNullException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "categoryType");

				throw ex;
			}

			DataObject dataObject = new DataObject();

			dataObject.AddParameter("@Scheme", categoryScheme.ToString());
			dataObject.AddParameter("@Type", "");

			dataObject.Open("DefaultCategory_ListByScheme");

			
			// If no defaults to address, then quit nicely
			if(dataObject.Count < 1)
			{
				dataObject.Dispose();
				return false;
			}

			// Get the mediaType from the count of the tree categories
			Media mediaType = new Media(dataObject.GetFieldAsInt(0, "MediaTypeID"));

			// Used only for its New method, which needs no loaded row.
			Category category = new Category();
			int parentID = -1;

			for(int i = 0; i <  dataObject.Count; i++)
			{
				// The enum name is upper-cased, so the Type column must read exactly HEAD.
				if(dataObject.GetFieldAsString(i, "Type") == Category.CategoryItemType.Head.ToString().ToUpper())
				{
					parentID = category.New(mediaType, -1, dataObject.GetFieldAsString(i, "Description"), dataObject.GetFieldAsString(i, "Code"));
				}
				else
					category.New(mediaType, parentID, dataObject.GetFieldAsString(i, "Description"), dataObject.GetFieldAsString(i, "Code"));
			}

			dataObject.Dispose();

			return true;
		}

		/// <summary>
		/// Loads the category by ID and delegates to Category.Remove, so false means it still has
		/// children or linked items.
		/// </summary>
		public bool Remove(int ID)
		{
			Category category = new Category(ID);

			return category.Remove();
		}

		/// <summary>
		/// Returns the descriptions matching the trimmed text within one media type, ordered by
		/// Description, as an autocomplete source. The busy indicator is switched off in finally,
		/// so it clears even if the query throws.
		/// </summary>
		public static AutoCompleteStringCollection GetListOfCategoriesByDescription(string description, Media mediaType)
		{
			if(description == string.Empty)
			{
				ArgumentNullException ex = Log.ArgumentNullException(null, null, "description");

				throw ex;
			}

			description = Helper.TrimWhiteSpace(description);

			DataObject dataObject = new DataObject();

			try
			{
				UI.ShowBusy(true);

				dataObject.AddParameter("@Description", description);
				dataObject.AddParameter("@MediaTypeID", mediaType.ID);

				dataObject.Open("Category_SearchByDescription", "Description");

				AutoCompleteStringCollection list = new AutoCompleteStringCollection();

				// Loop through category list
				for(int i = 0; i < dataObject.Count; i++)
				{
					list.Add(dataObject.GetFieldAsString(i, "Description"));
				}

				return list;
			}
			finally
			{
				dataObject.Dispose();

				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Imports a list of categories, each one connected as a child of the one before it.
		/// </summary>
		public static void CreateCategoriesFromList(Media mediaType, List<CategoryImportObject> listOfCategories)
		{
			List<CategoryItem> collectionOfCategories = new List<CategoryItem>();

			// A null Description throws at Trim before anything is written.
			foreach (CategoryImportObject categoryItem in listOfCategories)
			{
				CategoryItem item = new CategoryItem();

				item.Description = categoryItem.Description.Trim();
				item.IDOfItem = -1;			// dont know whats the id, doesnt know really still has to process
				item.IDOfParentItem = -1;	// --do--

				collectionOfCategories.Add(item);
			}
		

			// parent id refers to the new entry ID. If the parent id exists, then
			// its a sub category, connect this item to it.

			int currentParentID = -1;

			// traverse the collection of items, see if a category exist, by description,
			// if it does, step over, if it doesnt, add it and set the parent-child relationship.
			foreach (CategoryItem item in collectionOfCategories)
			{
				int id = -1;
				// The first entry is matched anywhere; each later entry is matched only among
				// children of the previous entry's ID. For example, with Science, Physics, Optics,
				// an existing Science is reused. Physics is then looked up under it and created if
				// absent, and Optics is handled the same way under Physics.
				if(currentParentID == -1)
				{
					// category level, search globally for duplicates
					id = Category.DoesCategoryExist(item.Description);
				}
				else
					id = Category.DoesChildCategoryExist(currentParentID, item.Description);

				// The constructor has already inserted the row under currentParentID with
				// placeholder text, and Save replaces the description. The ID is kept as the next
				// parent even if Save returns false.
				if(id == -1)
				{
					// not found, add it
					using(Category category = new Category(mediaType, currentParentID))
					{
						category.SetFieldValue("Description", item.Description);
						category.SetFieldValue("ParentID", currentParentID);
		
						StringList errorList = new StringList();

						category.Save(ref errorList);

						// so it is connected to the child
						id = category.ID;
					}
				}

				// the parent of the subsequent children
				currentParentID = id;
			}
		}

		
		public int GetCountOfItemsByCategoryID(int categoryID)
		{
			int count = 0;

			DataObject dataObject = new DataObject();

			try
			{
				dataObject.AddParameter("@CategoryID", categoryID, ParameterDirection.Input);
				dataObject.AddParameter("@TotalCount", -1, ParameterDirection.Output);

				dataObject.Open("CategoryLink_GetCountByCategoryID", ref count);

				if(count > 0)
					return count;

				return 0;

			}
			finally
			{
				dataObject.Dispose();
			}
		}

		#endregion

	}
}
