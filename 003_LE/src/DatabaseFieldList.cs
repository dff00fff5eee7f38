/*
 * Keeps DatabaseField objects in an untyped CollectionBase list and offers lookups and bulk loads
 * over it. The fill methods clear the list, call DatabaseField_ListByType through DataObject for
 * each media type and build fields from the rows. Both fill methods add through Add, so
 * AllowDuplicateItems applies; FillByMediaTypeList also skips IDs that are already present. The
 * Find methods scan in order and return the first matching index or -1, and they differ in which
 * name they compare and how case is treated.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LE
{
	public class DatabaseFieldList : CollectionBase
	{
		/// <summary>
		/// System names of the item columns, for lookups such as FindExactForSystemName through
		/// ToString(). CollectionItemField is another name for this list.
		/// </summary>
		public enum FieldName
		{
			TITLE, SUBTITLE, CODE, STATUSID, BARCODE, CATALOGNO, DISCNO, LCCN, SERIESID, SUMMARY,
			KEYWORDS, ARTISTS, CATEGORIES, DEWEY, LCC, FORMATID, STUDIOID, VENUEID, TOURID,
			AUDIOTRACKS, ISBOOTLEG, ISCOMPILATION, ISDEMO, ISLIVE, ISPROMO, ISSOUNDTRACK,
			ISINSTRUMENTAL, DIMENSIONS, ISCOLLECTABLE, ISAUTOGRAPHED, ISELECTRONIC,
			NAMEOFELECTRONICFILE, FILEFORMATID, RUNNINGTIME, CASETYPEID, NOOFFILES, PUBLISHERID,
			DATEOFPUBLICATION, DATEOFCOPYRIGHT, COUNTRYOFPUBLICATIONID, LANGUAGEID, AGERATINGID,
			ISFIRSTPRESSING, ISREISSUE, ORIGINALTITLE, ORIGINALSUBTITLE, ORIGINALPUBLISHERID,
			ORIGINALDATEOFPUBLICATION, ORIGINALDATEOFCOPYRIGHT, ORIGINALCOUNTRYOFPUBLICATIONID,
			ORIGINALLANGUAGEID, ORIGINALSERIESID, RATING, ISREAD, WATCHEDTO, DATELASTREAD, AWARDS,
			REVIEW, OTHERREVIEWS
		}

		/// <summary>
		/// When false, Add rejects an item whose Name already exists, compared with case; defaults
		/// to true.
		/// </summary>
		private bool _allowDuplicateItems;

		public bool AllowDuplicateItems
		{
			get { return _allowDuplicateItems; }
			set { _allowDuplicateItems = value; }
		}

		public int Count
		{
			get { return this.List.Count; }
		}

		public DatabaseFieldList()
		{
			this._allowDuplicateItems = true;
		}

		/// <summary>
		/// Returns false only when duplicates are off and the string indexer finds the same Name.
		/// For example, with "Title" present, a second "Title" is refused, but "TITLE" is accepted.
		/// </summary>
		public bool Add(DatabaseField item)
		{
			if (_allowDuplicateItems) 
			{
				List.Add(item);
				return true;
			}
			else 
			{
				//simply look at the item's Name if
				//_allowDuplicateItems is set to FALSE
				if (this[item.Name] == null) 
				{
					List.Add(item);
					return true;
				}
				else 
					return false;
			}
		}

		public void Remove(DatabaseField item) 
		{ 
			List.Remove(item); 
		}

		public int IndexOf(DatabaseField item) 
		{ 
			return List.IndexOf(item); 
		}

		/// <summary>
		/// The setter replaces an entry directly, without the duplicate check that Add performs.
		/// </summary>
		public DatabaseField this[int index] 
		{
			get { return (DatabaseField)List[index]; }
			set { List[index] = value; }
		}

		/// <summary>
		/// Scans the whole list and keeps the last exact, case-sensitive Name match, so among
		/// duplicates the later item wins; returns null when nothing matches.
		/// </summary>
		public DatabaseField this[string columnName]
		{
			get
			{
				int index = -1;
				
				for (int i=0; i<List.Count; i++)
				{
					string name;

					name = ((DatabaseField)List[i]).Name;
					if (name == columnName)
						index = i;
				}

				if (index != -1)
					return (DatabaseField)List[index]; 
				else
					return null;
			}
		}

		/// <summary>
		/// Prefix match that ignores case: at most columnName.Length characters are compared, so
		/// "tit" finds "Title", while a Name shorter than columnName cannot match. Name is tried
		/// before CustomName on each item, and an empty columnName matches the first item.
		/// </summary>
		public int Find(string columnName)
		{
			int index = -1;
			string name;

			for (int i=0; i<List.Count; i++)
			{
				name = ((DatabaseField)List[i]).Name;
				if (string.Compare(name, 0, columnName, 0, columnName.Length, true) == 0)
					return index = i;

				name = ((DatabaseField)List[i]).CustomName;
				if (string.Compare(name, 0, columnName, 0, columnName.Length, true) == 0)
					return index = i;
			}

			if (index != -1)
				return index;
			else
				return -1;
		}

		/// <summary>
		/// Name is compared ignoring case and CustomName with case, so "title" matches a Name of
		/// "Title" but not a CustomName of "Title".
		/// </summary>
		public int FindExact(string columnName)
		{
			int index = -1;
			string name;

			for (int i=0; i<List.Count; i++)
			{
				name = ((DatabaseField)List[i]).Name;
				if (name.ToUpper() == columnName.ToUpper())
					return index = i;

				name = ((DatabaseField)List[i]).CustomName;
				if (name == columnName)
					return index = i;
			}

			if (index != -1)
				return index;
			else
				return -1;
		}

		/// <summary>
		/// Case-insensitive whole match on Name only; columnName is uppercased once before the
		/// loop.
		/// </summary>
		public int FindExactForSystemName(string columnName)
		{
			columnName = columnName.ToUpper();
			int index = -1;
			string name;

			for (int i=0; i<List.Count; i++)
			{
				name = ((DatabaseField)List[i]).Name.ToUpper();
				if (name == columnName)
				{
					return index = i;
				}
			}
			
			if (index != -1)
				return index;
			else
				return -1;
		}

		/// <summary>
		/// Same scan against DefaultName.
		/// </summary>
		public int FindExactForDefaultName(string columnName)
		{
			columnName = columnName.ToUpper();
			int index = -1;
			string name;

			for (int i=0; i<List.Count; i++)
			{
				name = ((DatabaseField)List[i]).DefaultName.ToUpper();
				if (name == columnName)
				{
					return index = i;
				}
			}
			
			if (index != -1)
				return index;
			else
				return -1;
		}

		/// <summary>
		/// Same scan against CustomName.
		/// </summary>
		public int FindExactForCustomName(string columnName)
		{
			columnName = columnName.ToUpper();
			int index = -1;
			string name;

			for (int i=0; i<List.Count; i++)
			{
				name = ((DatabaseField)List[i]).CustomName.ToUpper();
				if (name == columnName)
				{
					return index = i;
				}
			}
			
			if (index != -1)
				return index;
			else
				return -1;
		}

		/// <summary>
		/// FillByMediaTypeList uses this to detect fields that are already loaded.
		/// </summary>
		public int FindByID(int ID)
		{
			int index = -1;
			int fieldID;

			for (int i=0; i<List.Count; i++)
			{
				fieldID = ((DatabaseField)List[i]).ID;
				if (fieldID == ID)
				{
					return index = i;
				}
			}
			
			if (index != -1)
				return index;
			else
				return -1;
		}

		/// <summary>
		/// Keeps list order, so index i of the result is the custom name of item i.
		/// </summary>
		public StringList GetAsStringList()
		{
			StringList list = new StringList();
            for (int i = 0; i < List.Count; i++)
			{
				string str = ((DatabaseField)List[i]).CustomName;
				list.Add(str);
			}

			return list;
		}

		public DatabaseFieldList FillByMediaType(Media mediaType)
		{
			return FillByMediaType(mediaType, false);
		}

		/// <summary>
		/// Clears first, so the result holds only this media type. Rows whose IsImportable is false
		/// are skipped when onlyIncludeImportableFields is set. If Open returns false, the list
		/// comes back empty.
		/// </summary>
		public DatabaseFieldList FillByMediaType(Media mediaType, bool onlyIncludeImportableFields)
		{
			if (Count > 0)
				Clear();

			DataObject obj = new DataObject();

			try
			{
				obj.AddParameter("@MediaTypeID", mediaType.ID);
			
				if (obj.Open("DatabaseField_ListByType"))
				{
                    for (int fullListIndex = 0; fullListIndex < obj.Count; fullListIndex++)
					{
						if (onlyIncludeImportableFields && !obj.GetFieldAsBool(fullListIndex, "IsImportable"))
							continue;

						DatabaseField field = new DatabaseField();
						field.ID = obj.GetFieldAsInt(fullListIndex, "ID");
						field.MediaType = obj.GetFieldAsString(fullListIndex, "MediaType");
						field.MediaTypeID = obj.GetFieldAsInt(fullListIndex, "MediaTypeID");
						field.CustomMediaTypeName = obj.GetFieldAsString(fullListIndex, "CustomMediaTypeName");
						field.Name = obj.GetFieldAsString(fullListIndex, "Name");
						field.DefaultName = obj.GetFieldAsString(fullListIndex, "DefaultName");
						field.CustomName = obj.GetFieldAsString(fullListIndex, "CustomName");
						field.CustomHint = obj.GetFieldAsString(fullListIndex, "CustomHint");
						field.DefaultHint = obj.GetFieldAsString(fullListIndex, "DefaultHint");
						field.DataType = obj.GetFieldAsString(fullListIndex, "DataType");
						field.SubType = obj.GetFieldAsString(fullListIndex, "SubType");
						field.Length = obj.GetFieldAsInt(fullListIndex, "Length");
						field.JoinTableName = obj.GetFieldAsString(fullListIndex, "JoinTableName");
						field.JoinTableField = obj.GetFieldAsString(fullListIndex, "JoinTableField");
						field.IsCalculated = obj.GetFieldAsBool(fullListIndex, "IsCalculated");
						field.UseCustomValidation = obj.GetFieldAsBool(fullListIndex, "UseCustomValidation");
						field.AllowBlank = obj.GetFieldAsBool(fullListIndex, "AllowBlank");
						field.MinIntValue = obj.GetFieldAsInt(fullListIndex, "MinIntValue");
						field.MaxIntValue = obj.GetFieldAsInt(fullListIndex, "MaxIntValue");
						field.MinDecimalValue = obj.GetFieldAsDecimal(fullListIndex, "MinDecimalValue");
						field.MaxDecimalValue = obj.GetFieldAsDecimal(fullListIndex, "MaxDecimalValue");
						field.TagName = obj.GetFieldAsString(fullListIndex, "TagName");

						// With AllowDuplicateItems off, a row whose Name is already present is
						// dropped without notice.
						Add(field);
					}
				}

				return this;
			}
			finally
			{
				if (obj != null)
					obj.Dispose();
			}
		}

		/// <summary>
		/// Clears once, then loads fields for every media type in turn, with a DataObject per media
		/// type that is disposed at the end of each pass. A field ID that comes back for several
		/// media types is kept from the first one, so its MediaType comes from the earliest media
		/// in mediaList.
		/// </summary>
		public DatabaseFieldList FillByMediaTypeList(MediaList mediaList)
		{
			Clear();

			foreach (Media media in mediaList)
			{
				DataObject obj = null;
				
				try
				{
					obj = new DataObject();
					obj.AddParameter("@MediaTypeID", media.ID);
					obj.Open("DatabaseField_ListByType");

                    for (int fullListIndex = 0; fullListIndex < obj.Count; fullListIndex++)
					{
						// Deduplicates by ID across media types, separately from the name check
						// that Add applies.
						if (FindByID(obj.GetFieldAsInt(fullListIndex, "ID")) == -1)
						{
							DatabaseField field = new DatabaseField();
							field.ID = obj.GetFieldAsInt(fullListIndex, "ID");
							field.MediaType = obj.GetFieldAsString(fullListIndex, "MediaType");
							field.MediaTypeID = obj.GetFieldAsInt(fullListIndex, "MediaTypeID");
							field.CustomMediaTypeName = obj.GetFieldAsString(fullListIndex, "CustomMediaTypeName");
							field.Name = obj.GetFieldAsString(fullListIndex, "Name");
							field.DefaultName = obj.GetFieldAsString(fullListIndex, "DefaultName");
							field.CustomName = obj.GetFieldAsString(fullListIndex, "CustomName");
							field.CustomHint = obj.GetFieldAsString(fullListIndex, "CustomHint");
							field.DefaultHint = obj.GetFieldAsString(fullListIndex, "DefaultHint");
							field.DataType = obj.GetFieldAsString(fullListIndex, "DataType");
							field.SubType = obj.GetFieldAsString(fullListIndex, "SubType");
							field.Length = obj.GetFieldAsInt(fullListIndex, "Length");
							field.JoinTableName = obj.GetFieldAsString(fullListIndex, "JoinTableName");
							field.JoinTableField = obj.GetFieldAsString(fullListIndex, "JoinTableField");
							field.IsCalculated = obj.GetFieldAsBool(fullListIndex, "IsCalculated");
							field.UseCustomValidation = obj.GetFieldAsBool(fullListIndex, "UseCustomValidation");
							field.AllowBlank = obj.GetFieldAsBool(fullListIndex, "AllowBlank");
							field.MinIntValue = obj.GetFieldAsInt(fullListIndex, "MinIntValue");
							field.MaxIntValue = obj.GetFieldAsInt(fullListIndex, "MaxIntValue");
							field.MinDecimalValue = obj.GetFieldAsDecimal(fullListIndex, "MinDecimalValue");
							field.MaxDecimalValue = obj.GetFieldAsDecimal(fullListIndex, "MaxDecimalValue");
							field.TagName = obj.GetFieldAsString(fullListIndex, "TagName");

							Add(field);
						}
					}

					obj.Sort("CustomName");
				}
				finally
				{
					if (obj != null)
						obj.Dispose();
				}
			}

			return this;
		}
	}
}
