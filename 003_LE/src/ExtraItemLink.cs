/*
 * Keeps one link row between a collection item and an extra item code. Open loads the CodeList of
 * extra item codes for the parent item's media type before it loads the link record.
 * UpdateExtraItem uses that list to turn typed text into a code ID. Disposing the link also
 * disposes that list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace LE
{
	internal class ExtraItemLink : DataObject
	{
		#region Properties public
		public int ID
		{
			get
			{
				return IDOfExtraLink;
			}
		}
		public CodeList ListOfExtraItems
		{
			get
			{
				return listOfExtraItems;
			}
		}
		#endregion

		public ExtraItemLink (int extraItemID, int collectionItemID, Media mediaType)
		{
			NewlyCreated = true;
			// New inserts a row that carries only the collection item; the media type is set
			// before Open, because Open builds the code list from it.
			IDOfExtraLink = New(collectionItemID);
			mediaTypeOfParentItem = mediaType;
			Open();
			SetFieldValue("ExtraItemID",extraItemID);
		}
		public ExtraItemLink(int ID, Media mediaType)
		{
			NewlyCreated = false;
			IDOfExtraLink = ID;
			mediaTypeOfParentItem = mediaType;
			Open();
		}//
		~ExtraItemLink()
		{
			// Passes false so the finalizer leaves the managed code list alone.
			Dispose(false);
		}//
		public new void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}//
		protected override void Dispose(bool isDisposing)
		{
			// The disposed flag makes repeated Dispose calls do nothing.
			if (disposed)
				return;

			if (isDisposing)
			{
				if (listOfExtraItems != null)
					listOfExtraItems.Dispose();
			}

			// dispose of DataObject			
			base.Dispose(isDisposing);
			disposed = true;

		}//
		
		public override bool Open()
		{
			// The code list is built and opened before the record is loaded, so it is ready for
			// UpdateExtraItem.
			listOfExtraItems = new CodeList(Code.CodeTypes.ExtraItem,mediaTypeOfParentItem);
			listOfExtraItems.Open();

			AddParameter("@ID",IDOfExtraLink);
			return this.Open("ExtraItemLink_GetByID");
		}//
		/// <summary>
		/// Returns early when the text is blank, or when the trimmed text already matches a
		/// Description in the code list; in that case ExtraItemID is set to that code's ID. Otherwise the
		/// untrimmed text goes to GetOrAddCode under the given mediaType.
		/// </summary>
		public void UpdateExtraItem(string controlText, Media mediaType)
		{
			int itemID;
			
			// nothing to do when no item is set and no text is given
			if (GetFieldAsInt("ExtraItemID") == -1 && controlText.Trim() == string.Empty)
				return;
			
			// otherwise try to save it			
			if (controlText.Trim() != string.Empty)
			{
				// see if reference is already saved
				if (listOfExtraItems.FindRow("Description",controlText.Trim()) != -1)
				{
					itemID = Code.GetOrAddCode(Code.CodeTypes.ExtraItem,controlText.Trim(),mediaType);
					if (itemID != -1)
						SetFieldValue("ExtraItemID",itemID);
					return;					
				}
			}
			else
				return;


			itemID = Code.GetOrAddCode(Code.CodeTypes.ExtraItem,controlText,mediaType);
			
			// A failed code lookup or insert sets the field to null rather than leaving an old ID
			// in place.
			if (itemID != -1)
				SetFieldValue("ExtraItemID",itemID);
			else
				SetFieldValueToNull("ExtraItemID");
		}//

		public override bool Validate(ref StringList errorList)
		{				
			errorList.Clear();
			bool isValid = true;

			// A value of -1 is treated as blank for both IDs.
			if (GetFieldAsInt("ExtraItemID") == -1)
			{
				errorList.Add("Extra Item: Field cannot be blank.");
				isValid = false;
			}

			if (GetFieldAsInt("CollectionItemID") == -1)
			{
				errorList.Add("Collection Item: Field cannot be blank.");
				isValid = false;
			}

			

			isValidated = isValid;
			return isValid;
		}//
		public override bool Save(ref StringList errorList)
		{
			if (!Validate(ref errorList))
				return false;
			
			DataObject data = new DataObject();
			try
			{
				data.AddParameter("@ID",IDOfExtraLink);				
				data.AddParameter("@CollectionItemID",GetFieldAsInt("CollectionItemID"));	
				data.AddParameter("@ExtraItemID",GetFieldAsInt("ExtraItemID"));
				data.AddParameter("@Description",GetFieldAsString("Description"));
				
				return data.Execute("ExtraItemLink_UpdateByID");
			}
			finally					
			{
				data.Dispose();
			}			
		}//
		public int New(int collectionItemID)
		{
			DataObject data = new DataObject();
			try
			{
				data.AddParameter("@CollectionItemID",collectionItemID);
				data.AddParameter("@ID",-1,ParameterDirection.Output);				
				int newID = -1;
				// The result of Open is not checked; the value of newID after the call is returned
				// as it stands.
				data.Open("ExtraItemLink_Add",ref newID);
				return newID;
			}
			finally					
			{
				data.Dispose();
			}			
		}//
		public override bool Remove()
		{
			DataObject data = new DataObject();
			try
			{
				data.AddParameter("@ID",IDOfExtraLink);
				return data.Execute("ExtraItemLink_RemoveByID");
			}
			finally					
			{
				data.Dispose();
			}			
		}//

		#region Attributes
		public const string QUERY_REMOVELINK = "Would you like to remove the link with this item?";
		
		private int IDOfExtraLink;
		private Media mediaTypeOfParentItem;
		private CodeList listOfExtraItems;
		#endregion
	}
}
