/*
 * Represents one row of a media type's category tree and handles its insert, load, validation,
 * update and removal through stored procedures. Creating a category from a media type inserts a
 * placeholder row at once and then loads it. As a result, every opened instance has a real ID, a
 * CategoryScheme for its media type and a copy of the loaded description. Validate depends on that
 * scheme, Save depends on Validate, and HasCategoryDescriptionChanged compares against the loaded
 * copy. Static helpers find categories by description or code, find-or-create one by name, and
 * move a category under another parent.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace LE
{
	public class Category : DataObject
	{
		#region error constants

		public const string ERROR_CANTDELETECATEGORY = "This item cannot be removed because it has sub-categories associated with it.";

		private const string ERROR_CANNOTSAVECODE	= "You cannot enter a alphanumeric value for the code field.\nThis is because this scheme is currently set to sort numerically only."; 

		#endregion

		#region categories enumeration

		public enum CategoryItem
		{
			All = 0
		}

		public enum CategoryItemType
		{
			Head,
			Sub
		}

		public enum CategorySchemes
		{
			Dewey,
			/// <summary>
			/// Library Of Congress - Mini Scheme
			/// </summary>
			LCC_MINI,

			/// <summary>
			/// Library Of Congress - Maxi Scheme
			/// </summary>
			LCC_MAXI,
		}

		#endregion

		#region private data members

		private int IDOfCategory;

		public int ID
		{
			get { return this.IDOfCategory; }
		}

		#endregion

		#region default item texts

		// Texts
		public string TEXT_NEWCATEGORY = "New item...";

		/// <summary>
		/// Set by Open; HasCategoryDescriptionChanged compares the current Description field
		/// against it.
		/// </summary>
		private string originalDescription = string.Empty;

		#endregion

		#region private members

		/// <summary>
		/// Loaded by Open from the row's media type. Validate reads its SortCodesAsNumbers flag, so
		/// Open must have run before Validate or Save.
		/// </summary>
		private CategoryScheme categoryScheme;

		#endregion

		#region constructors
		public Category()
		{ }

		/// <summary>
		/// Inserts the row straight away with the placeholder TEXT_NEWCATEGORY and an empty code,
		/// so it exists in the database before any Save. Save later overwrites the description,
		/// parent and code.
		/// </summary>
		public Category(Media mediaType, int ParentID)
		{
			if(mediaType == null)
			{
				ArgumentNullException ex = Log.ArgumentNullException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "mediaType");

				throw ex;
			}

			this.NewlyCreated = true;

			// If the insert fails, New returns -1 and Open then throws InvalidOperationException.
			this.IDOfCategory = this.New(mediaType, ParentID, TEXT_NEWCATEGORY, "");

			this.Open();
		}

		/// <summary>
		/// Opens an existing row. -1 is rejected because it is the value New returns when an insert
		/// fails.
		/// </summary>
		public Category(int ID)
		{
			if(ID == -1)
			{
				ArgumentOutOfRangeException ex = Log.ArgumentOutOfRangeException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "ID");

				throw ex;
			}

			this.NewlyCreated = false;

			this.IDOfCategory = ID;
			this.Open();
		}
		
		#endregion
		
		#region properties

		#endregion

		#region Public Methods

		public override bool Open()
		{
			InvalidOperationException ex;

			if(this.IDOfCategory == -1)
			{
				ex = Log.InvalidOperationException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "IDOfObject");

				throw ex;
			}

			this.AddParameter("@ID", IDOfCategory);

			this.Open("Category_GetByID");

			// The scheme is rebuilt from the row's own media type on every Open, so sort rules
			// follow the category, not the caller.
			int mediaID = this.GetFieldAsInt("MediaTypeID");

			Media media = new Media(mediaID);

			this.categoryScheme = new CategoryScheme (media);
			// Captured after loading as the baseline for HasCategoryDescriptionChanged.
			this.originalDescription = this.GetFieldAsString("Description");

			return true;

		}

		/// <summary>
		/// Clears the caller's list first, so it holds only this run's messages. A blank or
		/// whitespace-only description fails. Under numeric code sorting, a non-empty code that
		/// Helper.IsValidDecimal rejects also fails, while an empty code passes.
		/// </summary>
		public override bool Validate(ref StringList errorList)
		{
			errorList.Clear();

			bool isValid = true;

			// Description
			if(this.GetFieldAsString("Description").Trim().Length == 0)
			{
				errorList.Add("Description: Field cannot be blank.");
				isValid = false;
			}

			if(this.categoryScheme.GetFieldAsBool("SortCodesAsNumbers"))
			{
				string code = this.GetFieldAsString("Code");

				if(code.Trim().Length > 0)
				{
					if(!Helper.IsValidDecimal(code))
					{
						errorList.Add("Code: " + Category.ERROR_CANNOTSAVECODE);
						isValid = false;
					}
				}
			}

			// isValidated
			if(isValid)
				this.isValidated = true;
			else
				this.isValidated = false;

			return isValid;
		}

		/// <summary>
		/// Writes description, parent and code back by ID only after Validate passes. A failed
		/// validation returns false without touching the database and leaves its messages in
		/// errorList.
		/// </summary>
		public override bool Save(ref StringList errorList)
		{
			if(!this.Validate(ref errorList))
				return false;

			DataObject dataObject = new DataObject();

			try
			{

				// ID
				dataObject.AddParameter("@ID", this.IDOfCategory);

				// Description
				dataObject.AddParameter("@Description", this.GetFieldAsString("Description"));

				// ParentID
				dataObject.AddParameter("@ParentID", this.GetFieldAsInt("ParentID"));

				// Code
				dataObject.AddParameter("@Code", this.GetFieldAsString("Code"));

				return dataObject.Execute("Category_UpdateByID");
			}
			finally
			{
				dataObject.Dispose();
			}
		}
		
		#endregion

		#region public static methods

		public int New(Media mediaType, int parentID, string description, string code)
		{
			if(mediaType == null)
			{
				ArgumentNullException ex = Log.ArgumentNullException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "mediaType");

				throw ex;
			}


			DataObject dataObject = new DataObject();

			try
			{
				// MediaTypeID
				int mediaTypeID = mediaType.ID;

				dataObject.AddParameter("@MediaTypeID", mediaTypeID);

				// ParentID
				dataObject.AddParameter("@ParentID", parentID);

				// Description
				dataObject.AddParameter("@Description", description);

				// Code
				dataObject.AddParameter("@Code", code);

				// ID
				dataObject.AddParameter("@ID", -1, ParameterDirection.Output);
				int id = -1;

				if(dataObject.Open("Category_Add", ref id))
				{
					return id;
				}

				return -1;
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		/// <summary>
		/// Deletes only a category with no children and no linked items. It returns false without
		/// deleting when any category names this one as parent or when
		/// CategoryLink_GetCountByCategoryID reports links. Otherwise it returns the result of
		/// Category_RemoveByID.
		/// </summary>
		public override bool Remove()
		{
			DataObject dataObject = new DataObject();

			try
			{
				int ID = 0;
				int count = 0;

				// The child check uses the ID read from the loaded row, while the link check and
				// the delete use the ID set at construction. Both refer to the same row once Open
				// has run.
				ID = this.GetFieldAsInt("ID");

				dataObject.AddParameter("@ID", ID);
				dataObject.AddParameter("@TotalCount", -1, ParameterDirection.Output);

				// If there are any objects with parent ID set to this ID, then stop
				dataObject.Open("Category_GetCountByParentID", ref count);

				if(count > 0)
					return false;

				// If there are any items linked to this category, then stop
				int dslCount = 0;

				DataObject dobjectDSL = new DataObject();

				try
				{
					dobjectDSL.AddParameter("@CategoryID", this.ID, ParameterDirection.Input);
					dobjectDSL.AddParameter("@TotalCount", -1, ParameterDirection.Output);

					dobjectDSL.Open("CategoryLink_GetCountByCategoryID", ref dslCount);

					if(dslCount > 0)
						return false;
				}
				finally
				{
					dobjectDSL.Dispose();
				}

				// Proceed on deleting this category
				DataObject dobject = new DataObject();
				
				try
				{
					// ID
					dobject.AddParameter("@ID", this.ID);

					return dobject.Execute("Category_RemoveByID");
				}
				finally
				{
					dobject.Dispose();
				}
			}
			finally
			{
				dataObject.Dispose();
			}
            
        }
        /// <summary>
        /// Returns the ID of a category with this description, or creates a top-level one. Creating
        /// it inserts the placeholder row and then Save sets the description. The new ID is
        /// returned only when Save succeeds; otherwise the result stays -1.
        /// </summary>
        public static int GetOrAddCategory(string categoryName, Media mediaType)
        {

            // Only the empty string is rejected here; trimming happens later inside
            // DoesCategoryExist.
            if (categoryName == string.Empty)
            {
                ArgumentNullException ex = Log.ArgumentNullException(null, null, "categoryName");

                throw ex;
            }

            if (mediaType == null)
            {
                ArgumentNullException ex = Log.ArgumentNullException(null, null, "mediaType");

                throw ex;
            }

            int categoryID = Category.DoesCategoryExist(categoryName);


            if (categoryID == -1)
            {
                Category theCategory = new Category(mediaType, -1);
                try
                {
                    theCategory.SetFieldValue("Description", categoryName);

                    StringList errorList = new StringList();

                    if (theCategory.Save(ref errorList))
                    {
                        categoryID = theCategory.ID;
                    }
                    else
                    {
                        theCategory.Remove();
                    }
                }

                finally
                {
                    if (theCategory != null)
                        theCategory.Dispose();
                }
            }

            return categoryID;
        }

		/// <summary>
		/// Looks up by description after Helper.TrimWhiteSpace. No parent or media type is sent,
		/// unlike DoesChildCategoryExist, which limits the match to one parent.
		/// </summary>
		public static int DoesCategoryExist(string description)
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
				// The description required
				dataObject.AddParameter("@Description", description);
				dataObject.AddParameter("@ID", -1, ParameterDirection.Output);

				int ID = -1;

				dataObject.Open("Category_FindByDescription", ref ID);

				// An ID of 0 or less, including the untouched -1, counts as not found.
				if(ID > 0)
					return ID;

				return -1;
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		/// <summary>
		/// Same lookup limited to children of parentID; CreateCategoriesFromList uses it to match
		/// each level under the one above.
		/// </summary>
		public static int DoesChildCategoryExist(int parentID, string description)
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
				// The description required
				dataObject.AddParameter("@Description", description);

				// The parent ID
				dataObject.AddParameter("@ParentID", parentID);
				dataObject.AddParameter("@ID", -1, ParameterDirection.Output);

				int ID = -1;

				dataObject.Open("Category_FindChildByDescription", ref ID);

				if(ID > 0)
					return ID;

				return -1;
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		/// <summary>
		/// Finds a category by its trimmed code and returns -1 when the output ID is not positive.
		/// </summary>
		public static int DoesCategoryCodeExist(string code)
		{
			if(code == string.Empty)
			{
				ArgumentNullException ex = Log.ArgumentNullException(null, null, "code");

				throw ex;
			}

			code = Helper.TrimWhiteSpace(code);

			DataObject dataObject = new DataObject();

			try
			{
				dataObject.AddParameter("@Code", code);
				dataObject.AddParameter("@ID", -1, ParameterDirection.Output);

				int ID = -1;

				dataObject.Open("Category_FindByCode", ref ID);

				if(ID > 0)
					return ID;

				return -1;
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		/// <summary>
		/// IDs below 1 are refused before anything is loaded. Otherwise the category is reopened,
		/// given the new ParentID and saved through the usual validation.
		/// </summary>
		public static bool MoveCategoryParent(int categoryID, int newParentID)
		{
			if(categoryID < 1 || newParentID < 1)
				return false;

			Category category = new Category(categoryID);

			try
			{
				StringList errorList = new StringList();

				category.SetFieldValue("ParentID", newParentID);

				if(!category.Save(ref errorList))
					return false;
			}
			finally
			{
				if(category != null)
					category.Dispose();
			}

			return true;
		}

		/// <summary>
		/// Returns false while the loaded description is still the placeholder, so a freshly
		/// inserted category never reports a change. For example, loaded "Art" and now "Arts" gives
		/// true, but loaded "New item..." and now "Arts" gives false. The comparison is exact and
		/// case-sensitive.
		/// </summary>
		public bool HasCategoryDescriptionChanged()
		{
			if(this.originalDescription == this.TEXT_NEWCATEGORY)
				return false;


			if(this.originalDescription != this.GetFieldAsString("Description"))
				return true;
			
			
			return false;
		

		}


		#endregion
	}
}
