/*
 * Holds an ordered list of Filter conditions and stores the whole list as one XML layout in a
 * database record. SaveToDatabase renders the list through Save into an in-memory XML document,
 * then inserts or updates a record depending on ID. LoadFromDatabase fetches a record's layout,
 * and Load parses it back, replacing the current items. IDOfFilter is the state the two paths
 * share: -1 means no stored record yet, and a successful load or insert sets it so later saves
 * update that same record. Swap and Shift reorder items in place, which changes the order written
 * on the next save.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Janus.Windows.GridEX;

namespace LE
{
	/// <summary>
	/// Summary description for QueryFilters.
	/// </summary>
	public class FilterList : CollectionBase
	{
		// ******************************************************************************
		// DATA DECLARATION
		// ******************************************************************************
		public const string TEXT_NAMEOFFILTER	= "Specify a name for this Filter:";
		public const string TEXT_FILTERTITLE	= "Filter : ";

		// ******************************************************************************
		// DATA DECLARATION
		// ******************************************************************************
		private bool _allowDuplicateItems;
		private string _fileName;

		/// <summary>
		/// Key of the database record this list is stored under. It is -1 until an insert or a load
		/// assigns one.
		/// </summary>
		private int IDOfFilter;
		public  int ID {
			get { return IDOfFilter; }
			set { IDOfFilter = value; }
		}

		/// <summary>
		/// When false, Add rejects an item that IndexOf already finds in the list. The constructor
		/// starts it as true.
		/// </summary>
		public bool AllowDuplicateItems
		{
			get {
				return _allowDuplicateItems;
			}
			set {
				_allowDuplicateItems = value;
			}
		}

		public string FileName {
			get { return _fileName; }
			set { _fileName = value; }
		}

		// ******************************************************************************
		// CONSTANT DEFINITION
		// ******************************************************************************
		private string XMLFILE_FILTER				= "Filter";
		private string XMLFILE_FILTERLIST			= "FilterList";

		private string XMLFILE_FIELDNAME			= "FieldName";
		private string XMLFILE_LOGICALOPERATOR		= "LogicalOperator";
		private string XMLFILE_CONDITIONOPERATOR	= "ConditionOperator";
		private string XMLFILE_VALUE1				= "Value1";
		private string XMLFILE_VALUE2				= "Value2";

		/// <summary>
		/// Load compares the stored LogicalOperator text against these. They equal the names that
		/// LogicalOperator.ToString() produces in Save.
		/// </summary>
		private string OPERATOR_AND					= "And";
		private string OPERATOR_OR					= "Or";
		private string OPERATOR_NONE				= "None";


		/// <summary>
		/// Constructor
		/// </summary>
		public FilterList()
		{
			_fileName = "";
			_allowDuplicateItems = true;
			IDOfFilter = -1;
		}

		/// <summary>
		/// Return the number of items in a QueryFilterCollection
		/// </summary>
		/// <returns></returns>
		public int Count() {
			return (List.Count);
		}

		/// <summary>
		/// Add a QueryFilter to a QueryFilterCollection
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public bool Add(Filter item) {
			// The duplicate test uses List.IndexOf, so it follows whatever equality Filter
			// defines. When the item is already present, Add returns false and the list is
			// unchanged.
			if (!_allowDuplicateItems) {
				if (List.IndexOf(item) == -1) {
					List.Add(item);
					return (true);
				}
				return (false);
			}
			List.Add(item);
			return (true);
		}

		/// <summary>
		/// Remove a QueryFilter from a QueryFilterCollection
		/// </summary>
		/// <param name="item"></param>
		public void Remove(Filter item) {
			List.Remove(item);
		}

		/// <summary>
		/// Get the position of a QueryFilter in a QueryFilterCollection
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public int IndexOf(Filter item) {
			return (List.IndexOf(item));
		}

		/// <summary>
		/// QueryFilterCollection's collection
		/// </summary>
		public Filter this[int index] {
			get { return (Filter) List[index]; }
			set { List[index] = value; }
		}

//------------------------------------------------------------------------------------
		// BEGIN : SWAP/FILL <P-->P>
		/// <summary>
		/// Swap two items from the list
		/// </summary>
		/// <param name="originalIndex"></param>
		/// <param name="newIndex"></param>
		/// <returns></returns>
		public  bool		Swap(int originalIndex,int newIndex)
		{
			Filter		filter;

			// Both indices must lie in 0..Count()-1. On an empty list every call returns false and
			// nothing moves.
			if(originalIndex < 0 || newIndex < 0)				
				return false;
			if(originalIndex >= Count() || newIndex >= Count())
				return false;

			// The item at originalIndex is held aside before its slot is overwritten. For example,
			// Swap(0,2) on [A,B,C] gives [C,B,A], and equal indices leave the list as it was.
			filter				= (Filter)List[originalIndex];
			this[originalIndex]	= this[newIndex];
			this[newIndex]		= filter;

			return true;
		}

		/// <summary>
		/// Shift an item from the list
		/// </summary>
		/// <param name="originalIndex"></param>
		/// <param name="newIndex"></param>
		/// <returns></returns>
		public  bool		Shift(int originalIndex,int newIndex)
		{
			Filter		filter;
			int			index;
			Filter		tempFilter;

			// Same bounds rule as Swap: any index outside 0..Count()-1 returns false with no
			// change.
			if(originalIndex < 0 || newIndex < 0)				
				return false;
			if(originalIndex >= Count() || newIndex >= Count())
				return false;

			// Moving toward the front shifts each item between the two positions back by one, then
			// drops the held item into newIndex. For example, Shift(4,1) on [A,B,C,D,E] holds E,
			// copies D, C and B into slots 4, 3 and 2, and gives [A,E,B,C,D].
			if(originalIndex > newIndex)
			{
				filter	= (Filter)List[originalIndex];
				for(index = originalIndex - 1;index >= newIndex;index--)
				{
					tempFilter		= (Filter)List[index];
					this[index + 1] = tempFilter;
				}
				this[newIndex]		= filter;
			}
			else
			{
				// Moving toward the back shifts the items after originalIndex forward by one. For
				// example, Shift(1,3) on [A,B,C,D,E] holds B, copies C and D into slots 1 and 2,
				// and gives [A,C,D,B,E]. With equal indices the loop never runs and the item is
				// written back to its own slot.
				filter	= (Filter)List[originalIndex];
				for(index = originalIndex + 1;index <= newIndex;index++)
				{
					tempFilter		= (Filter)List[index];
					this[index - 1] = tempFilter;
				}
				this[newIndex]		= filter;
			}
			return true;
		}
		// END 


		/// <summary>
		/// Save the filter to the database
		/// </summary>
		/// <param name="nameForFilter">The name to store the filter under</param>
		/// <returns></returns>
		public bool SaveToDatabase(string nameForFilter)
		{
			XmlWriter					xmlWriter = null;
			// The XML is built in memory, then read back as a single string for the @Layout
			// parameter.
			Stream						xmlStream = new MemoryStream();
			StreamReader				streamReader = null;
			XmlWriterSettings			xmlSettings;
		
			try
			{
				xmlSettings						= new XmlWriterSettings();
				// The declaration is suppressed even though Save calls WriteStartDocument, so the
				// stored layout begins directly with the FilterList element.
				xmlSettings.OmitXmlDeclaration	= true;
				xmlSettings.ConformanceLevel	= ConformanceLevel.Document;
				// CloseOutput false keeps xmlStream open after Save closes the writer, so the
				// stream can still be rewound and read below.
				xmlSettings.CloseOutput			= false;
				xmlSettings.Indent				= true;
				xmlSettings.NewLineChars		= Environment.NewLine;

				xmlWriter						= XmlWriter.Create(xmlStream,xmlSettings);

				if(!Save(ref xmlWriter))
					return (false);

				// After writing, the position sits at the end of the stream. Without rewinding,
				// ReadToEnd would return an empty layout.
				xmlStream.Position				= 0;

				streamReader = new StreamReader(xmlStream);

				// With no key yet, a new record is inserted under the current user and
				// nameForFilter, and the key comes back through the @ID output parameter.
				// Otherwise only the layout of the existing record is replaced, and nameForFilter
				// is not used.
				if	(IDOfFilter == -1)
				{
					using(DataObject addQuery	= new DataObject())
					{
						addQuery.AddParameter("@ID"		,-1			,ParameterDirection.Output);
						addQuery.AddParameter("@UserID"	,Security.User.ID);
						addQuery.AddParameter("@Name"	,nameForFilter);
						addQuery.AddParameter("@Layout"	,streamReader.ReadToEnd());

						int iID = -1;

						// IDOfFilter changes only when Open reports success, so after a failed
						// insert the key stays -1 and the next call tries the insert again.
						if(addQuery.Open("Filter_Add",ref iID))
							IDOfFilter = iID;
						else
							return (false);
					}
				}
				else
				{
					using(DataObject updateQuery = new DataObject())
					{
						updateQuery.AddParameter("@ID"		,IDOfFilter);
						updateQuery.AddParameter("@Layout"	,streamReader.ReadToEnd());
						updateQuery.Execute("Filter_UpdateByID");
						
					}
				}
			}
			finally
			{
				// The reader and stream are closed here on both the success and the exception
				// path.
				if(streamReader != null) {
					streamReader.Close();
				}

				if(xmlStream != null) {
					xmlStream.Close();
				}
			}

			return (true);
		}

		/// <summary>
		/// Save the filter in the appropriate XML format
		/// </summary>
		/// <param name="xmlWriter">Reference to an XmlWriter</param>
		/// <returns></returns>
		private bool Save(ref XmlWriter xmlWriter)
		{
			try
			{
				// Writes a FilterList root with one Filter element per item, in list order. Each
				// Filter holds FieldName, LogicalOperator, ConditionOperator, Value1 and Value2
				// children.
				xmlWriter.WriteStartDocument(false);
				xmlWriter.WriteStartElement(XMLFILE_FILTERLIST);

				for(int index = 0;index < Count();index++)
				{
					xmlWriter.WriteStartElement(XMLFILE_FILTER);
					
					xmlWriter.WriteElementString(XMLFILE_FIELDNAME			,this[index].FieldName			);
					// Enum values are written by their names, which is the form Load compares
					// against.
					xmlWriter.WriteElementString(XMLFILE_LOGICALOPERATOR	,this[index].LogicalOperator.ToString()	);
					xmlWriter.WriteElementString(XMLFILE_CONDITIONOPERATOR	,this[index].ConditionOperator.Operator.ToString()	);					
					// Both values are stored as their ToString() text and come back from Load as
					// strings. Any exception while writing makes Save return false.
					xmlWriter.WriteElementString(XMLFILE_VALUE1				,this[index].Value.ToString()	);
					xmlWriter.WriteElementString(XMLFILE_VALUE2				,this[index].Value2.ToString()	);

					xmlWriter.WriteEndElement();
				}

				xmlWriter.WriteEndElement();
				xmlWriter.Flush();
				xmlWriter.Close();

				return(true);
			}
			catch
			{
				return(false);
			}
			finally
			{
				if(xmlWriter != null)
				{
					xmlWriter.Close();
				}
			}
		}

		/// <summary>
		/// Load the list from the database
		/// </summary>
		/// <param name="ID">ID of the filter to read</param>
		/// <returns></returns>
		public bool LoadFromDatabase(int ID)
		{
			// IDs below 1 are rejected with an ArgumentNullException built by Log.
			if	(ID < 1)
			{
				ArgumentNullException argNull = Log.ArgumentNullException(GetType(),MethodBase.GetCurrentMethod(),"ID");
				throw argNull;
			}

			// The key is set before the query, so once the layout is loaded a later SaveToDatabase
			// updates this same record.
			IDOfFilter		= ID;

			XmlReader xmlReader = null;

			using(DataObject query		= new DataObject())
			{
				query.AddParameter("@ID",IDOfFilter);
				query.Open("Filter_GetByID");

				// When no row matches, the key returns to -1 and the current items are left as
				// they were.
				if(query.Count > 0)
				{
					string sLayoutXML = query.GetFieldAsString("Layout");

					xmlReader		= XmlReader.Create(new StringReader(sLayoutXML));
					Load(ref xmlReader);
				}
				else
				{
					IDOfFilter	=-1;
					return(false);
				}
			}

			return (true);
		}

		/// <summary>
		/// Load the list from the XML file
		/// </summary>
		/// <param name="xmlReader">Reference to an XMLReader</param>
		/// <returns></returns>
		private bool Load(ref XmlReader xmlReader)
		{
			StringList			tagList;
			string				lastTag = "";
			int					nValues = 0;
			Filter				tempFilter;
			DatabaseField		tempDBField;

			try
			{
				tagList			= new StringList();
				
				tempFilter			= new Filter();
				tempDBField		= new DatabaseField();

				// A single forward pass over the nodes. lastTag remembers the most recent start
				// element, so each text node goes to the property of the element that contains it.
				// Indentation between elements arrives as whitespace nodes, not text, so it never
				// reaches those branches.
				while(xmlReader.Read())
				{
					if(xmlReader.NodeType == XmlNodeType.Element)
					{
						lastTag			= xmlReader.Name;
						// Reaching the root clears the collection, so a load replaces the current
						// items rather than appending to them.
						if(xmlReader.Name == XMLFILE_FILTERLIST)
						{
							Clear();
						}

						if(xmlReader.Name == XMLFILE_FILTER)
						{	
							// Each Filter element starts a fresh object, so values from the
							// previous filter do not carry over.
							tempFilter = new Filter();
						}
					}
					
					// A Filter is added only at its end tag, after all its child text has been
					// applied. Add still applies AllowDuplicateItems, and nValues counts end tags
					// even when Add rejects one.
					if((xmlReader.NodeType == XmlNodeType.EndElement) &&
						(xmlReader.Name == XMLFILE_FILTER))
					{
						nValues++;
						Add(tempFilter);
					}

					if(xmlReader.NodeType == XmlNodeType.Text)
					{				
						if(lastTag == XMLFILE_FIELDNAME)
						{
							// The stored field text is turned into a DatabaseField, and its name,
							// data type, custom name and media type are copied onto the Filter.
							tempDBField = new DatabaseField(xmlReader.Value);
							tempFilter.FieldName	= tempDBField.GetFieldName();
							tempFilter.DataType	= tempDBField.DataType;
							tempFilter.CustomName = tempDBField.CustomName;
							tempFilter.MediaType = tempDBField.MediaType;
						}

						// Text matching none of the three names leaves the Filter's logical
						// operator as it was.
						if(lastTag == XMLFILE_LOGICALOPERATOR)
						{
							if(xmlReader.Value == OPERATOR_AND)		
							{
								tempFilter.LogicalOperator = Janus.Windows.GridEX.LogicalOperator.And;
							}
							if(xmlReader.Value == OPERATOR_OR)		
							{
								tempFilter.LogicalOperator = Janus.Windows.GridEX.LogicalOperator.Or;
							}
							if(xmlReader.Value == OPERATOR_NONE)	
							{
								tempFilter.LogicalOperator = Janus.Windows.GridEX.LogicalOperator.None;
							}
						}

						if(lastTag == XMLFILE_CONDITIONOPERATOR)
						{
							// The text is compared with each operator's enum name as Save wrote
							// it. Unrecognised text leaves the operator unchanged.
							if(xmlReader.Value == ConditionOperator.BeginsWith.ToString())
							{
								tempFilter.ConditionOperator.Operator = ConditionOperator.BeginsWith;
							}
							if(xmlReader.Value == ConditionOperator.Between.ToString())
							{
								tempFilter.ConditionOperator.Operator = ConditionOperator.Between;
							}
							if(xmlReader.Value == ConditionOperator.Contains.ToString())
							{
								tempFilter.ConditionOperator.Operator = ConditionOperator.Contains;
							}
							if(xmlReader.Value == ConditionOperator.EndsWith.ToString())
							{
								tempFilter.ConditionOperator.Operator = ConditionOperator.EndsWith;
							}
							if(xmlReader.Value == ConditionOperator.Equal.ToString())
							{
								tempFilter.ConditionOperator.Operator = ConditionOperator.Equal;
							}
							if(xmlReader.Value == ConditionOperator.GreaterThan.ToString())
							{
								tempFilter.ConditionOperator.Operator = ConditionOperator.GreaterThan;
							}
							if(xmlReader.Value == ConditionOperator.GreaterThanOrEqualTo.ToString())
							{
								tempFilter.ConditionOperator.Operator = ConditionOperator.GreaterThanOrEqualTo;
							}
							if(xmlReader.Value == ConditionOperator.IsEmpty.ToString())
							{
								tempFilter.ConditionOperator.Operator = ConditionOperator.IsEmpty;
							}
							if(xmlReader.Value == ConditionOperator.IsNull.ToString())
							{
								tempFilter.ConditionOperator.Operator = ConditionOperator.IsNull;
							}
							if(xmlReader.Value == ConditionOperator.LessThan.ToString())
							{
								tempFilter.ConditionOperator.Operator = ConditionOperator.LessThan;
							}
							if(xmlReader.Value == ConditionOperator.LessThanOrEqualTo.ToString())
							{
								tempFilter.ConditionOperator.Operator = ConditionOperator.LessThanOrEqualTo;
							}
							if(xmlReader.Value == ConditionOperator.NotBetween.ToString())
							{
								tempFilter.ConditionOperator.Operator = ConditionOperator.NotBetween;
							}
							if(xmlReader.Value == ConditionOperator.NotContains.ToString())
							{
								tempFilter.ConditionOperator.Operator = ConditionOperator.NotContains;
							}
							if(xmlReader.Value == ConditionOperator.NotEqual.ToString())
							{
								tempFilter.ConditionOperator.Operator = ConditionOperator.NotEqual;
							}
							if(xmlReader.Value == ConditionOperator.NotIsEmpty.ToString())
							{
								tempFilter.ConditionOperator.Operator = ConditionOperator.NotIsEmpty;
							}
							if(xmlReader.Value == ConditionOperator.NotIsNull.ToString())
							{
								tempFilter.ConditionOperator.Operator = ConditionOperator.NotIsNull;
							}
						}

						if(lastTag == XMLFILE_VALUE1)
						{
							// An empty string never overwrites the Filter's existing value.
							if(xmlReader.Value != "")
							{
								tempFilter.Value = xmlReader.Value;
							}
						}

						if(lastTag == XMLFILE_VALUE2)
						{
							if(xmlReader.Value != "")
							{
								tempFilter.Value2 = xmlReader.Value;
							}
						}
					}
				}

				// A layout with no Filter elements returns false, even though reaching the root
				// has already emptied the list.
				if(nValues < 1)
				{
					return(false);
				}

				return (true);
			}
			catch
			{
				return(false);
			}
			finally
			{
				if(xmlReader != null)
				{
					xmlReader.Close();
				}
			}
		}
	}
}
