/*
 * Supplies the comparison operators a filter can offer for a column, each paired with a display
 * text. FilterCondition wraps one ConditionOperator and keeps Description in step with it by
 * recomputing the text whenever Operator is set. FilterConditionList starts with all sixteen
 * operators, and FillByColumn replaces them with the set that suits a column's data type.
 * FillByColumn clears the list first, so the list reflects only the last column passed in.
 */
using System;
using System.Collections;
using Janus.Windows.GridEX;

namespace LE
{
	/// <summary>
	/// QueryFilter Class
	/// </summary>
	public class FilterCondition
	{
		//--------------------------------------------------------------------------------
		// DATA DECLARATION
		//--------------------------------------------------------------------------------
		private ConditionOperator			_operator;
		/// <summary>
		/// Derived from _operator, and changed only by the constructor and the Operator setter.
		/// </summary>
		private string						_description;

		public ConditionOperator Operator
		{
			get {
				return _operator;
			}
			// Setting Operator recomputes the description so the two never disagree.
			set {
				_operator = value;
				_description = GetConditionDescription();
			}
		}

		public string Description
		{
			get {
				return _description;
			}
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public FilterCondition(ConditionOperator conditionOperator)
		{
			_operator		= conditionOperator;
			_description	= GetConditionDescription();
		}

		/// <summary>
		/// Get the string version of the condition
		/// </summary>
		/// <returns></returns>
		public string GetConditionDescription()
		{
			// Starts empty, so an operator not listed below gets an empty description. Only one
			// test can match, since _operator holds a single value; for example,
			// GreaterThanOrEqualTo yields "Greater or equal to".
			string description = "";

			if(_operator == ConditionOperator.BeginsWith)		{ description = "Begins with";			}
			if(_operator == ConditionOperator.Between)			{ description = "Between";				}
			if(_operator == ConditionOperator.Contains)			{ description = "Contains";				}
			if(_operator == ConditionOperator.EndsWith)			{ description = "Ends with";			}
			if(_operator == ConditionOperator.Equal)			{ description = "Equal to";				}
			if(_operator == ConditionOperator.GreaterThan)		{ description = "Greater than";			}
			if(_operator == ConditionOperator.GreaterThanOrEqualTo)		{ description = "Greater or equal to";		}
			if(_operator == ConditionOperator.IsEmpty)			{ description = "Is empty";					}
			if(_operator == ConditionOperator.IsNull)			{ description = "Is null";					}
			if(_operator == ConditionOperator.LessThan)			{ description = "Less than";				}
			if(_operator == ConditionOperator.LessThanOrEqualTo)		{ description = "Less or equal to";			}
			if(_operator == ConditionOperator.NotBetween)		{ description = "Not between";					}
			if(_operator == ConditionOperator.NotContains)		{ description = "Not containing";				}
			if(_operator == ConditionOperator.NotEqual)			{ description = "Not equal to";					}
			if(_operator == ConditionOperator.NotIsEmpty)		{ description = "Not empty";				}
			if(_operator == ConditionOperator.NotIsNull)		{ description = "Not null";					}

			return (description);
		}
	}

	/// <summary>
	/// Summary description for QueryFilterCollection.
	/// </summary>
	public class FilterConditionList : CollectionBase
	{
		// ******************************************************************************
		// DATA DECLARATION
		// ******************************************************************************
		private bool _allowDuplicateItems;

		public bool AllowDuplicateItems
		{
			get {
				return _allowDuplicateItems;
			}
			set {
				_allowDuplicateItems = value;
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public FilterConditionList()
		{
			// The duplicate check is on, but every entry below is a new FilterCondition.
			// FilterCondition defines no equality of its own, so IndexOf compares references and
			// all sixteen entries are added.
			_allowDuplicateItems = false;

			// The default contents match the string case of FillByColumn: every operator, in the
			// same order as GetConditionDescription.
			Add(new FilterCondition(ConditionOperator.BeginsWith));
			Add(new FilterCondition(ConditionOperator.Between));
			Add(new FilterCondition(ConditionOperator.Contains));
			Add(new FilterCondition(ConditionOperator.EndsWith));
			Add(new FilterCondition(ConditionOperator.Equal));
			Add(new FilterCondition(ConditionOperator.GreaterThan));
			Add(new FilterCondition(ConditionOperator.GreaterThanOrEqualTo));
			Add(new FilterCondition(ConditionOperator.IsEmpty));
			Add(new FilterCondition(ConditionOperator.IsNull));
			Add(new FilterCondition(ConditionOperator.LessThan));
			Add(new FilterCondition(ConditionOperator.LessThanOrEqualTo));
			Add(new FilterCondition(ConditionOperator.NotBetween));
			Add(new FilterCondition(ConditionOperator.NotContains));
			Add(new FilterCondition(ConditionOperator.NotEqual));
			Add(new FilterCondition(ConditionOperator.NotIsEmpty));
			Add(new FilterCondition(ConditionOperator.NotIsNull));

		}

		/// <summary>
		/// Fill the FilterConditionList based on the column it represents
		/// </summary>
		/// <param name="column"></param>
		public void FillByColumn(DatabaseField column)
		{
			// Clearing first makes the result depend only on this column. Each typed branch
			// returns early so later branches do not append to it.
			Clear();

			// Text columns get every operator, including the text-matching ones (begins, ends,
			// contains).
			if(column.DataType == Constants.DATATYPE_STRING)
			{
				Add(new FilterCondition(ConditionOperator.BeginsWith));
				Add(new FilterCondition(ConditionOperator.Between));
				Add(new FilterCondition(ConditionOperator.Contains));
				Add(new FilterCondition(ConditionOperator.EndsWith));
				Add(new FilterCondition(ConditionOperator.Equal));
				Add(new FilterCondition(ConditionOperator.GreaterThan));
				Add(new FilterCondition(ConditionOperator.GreaterThanOrEqualTo));
				Add(new FilterCondition(ConditionOperator.IsEmpty));
				Add(new FilterCondition(ConditionOperator.IsNull));
				Add(new FilterCondition(ConditionOperator.LessThan));
				Add(new FilterCondition(ConditionOperator.LessThanOrEqualTo));
				Add(new FilterCondition(ConditionOperator.NotBetween));
				Add(new FilterCondition(ConditionOperator.NotContains));
				Add(new FilterCondition(ConditionOperator.NotEqual));
				Add(new FilterCondition(ConditionOperator.NotIsEmpty));
				Add(new FilterCondition(ConditionOperator.NotIsNull));

				return;
			}

			// Yes/no columns get only equality and empty/null tests. Ordering, range and text
			// matching are left out.
			if(column.DataType == Constants.DATATYPE_BOOL)
			{
				Add(new FilterCondition(ConditionOperator.Equal));
				Add(new FilterCondition(ConditionOperator.IsEmpty));
				Add(new FilterCondition(ConditionOperator.IsNull));
				Add(new FilterCondition(ConditionOperator.NotEqual));
				Add(new FilterCondition(ConditionOperator.NotIsEmpty));
				Add(new FilterCondition(ConditionOperator.NotIsNull));

				return;
			}

			// Date columns get ordering and range tests, but no text matching and no empty or null
			// tests.
			if(column.DataType == Constants.DATATYPE_DATE)
			{
				Add(new FilterCondition(ConditionOperator.Between));
				Add(new FilterCondition(ConditionOperator.Equal));
				Add(new FilterCondition(ConditionOperator.GreaterThan));
				Add(new FilterCondition(ConditionOperator.GreaterThanOrEqualTo));
				Add(new FilterCondition(ConditionOperator.LessThan));
				Add(new FilterCondition(ConditionOperator.LessThanOrEqualTo));
				Add(new FilterCondition(ConditionOperator.NotBetween));
				Add(new FilterCondition(ConditionOperator.NotEqual));


				return;
			}

			// Any data type not matched above gets ordering, range and empty/null tests, without
			// text matching.
			Add(new FilterCondition(ConditionOperator.Between));
			Add(new FilterCondition(ConditionOperator.Equal));
			Add(new FilterCondition(ConditionOperator.GreaterThan));
			Add(new FilterCondition(ConditionOperator.GreaterThanOrEqualTo));
			Add(new FilterCondition(ConditionOperator.IsEmpty));
			Add(new FilterCondition(ConditionOperator.IsNull));
			Add(new FilterCondition(ConditionOperator.LessThan));
			Add(new FilterCondition(ConditionOperator.LessThanOrEqualTo));
			Add(new FilterCondition(ConditionOperator.NotBetween));
			Add(new FilterCondition(ConditionOperator.NotEqual));
			Add(new FilterCondition(ConditionOperator.NotIsEmpty));
			Add(new FilterCondition(ConditionOperator.NotIsNull));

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
		public bool Add(FilterCondition item) {
			// Same duplicate rule as FilterList.Add: an item IndexOf already finds is rejected and
			// false is returned.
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
		public void Remove(FilterCondition item) {
			List.Remove(item);
		}

		/// <summary>
		/// Get the position of a QueryFilter in a QueryFilterCollection
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public int IndexOf(FilterCondition item) {
			return (List.IndexOf(item));
		}

		/// <summary>
		/// QueryFilterCollection's collection
		/// </summary>
		public FilterCondition this[int index] {
			get { return (FilterCondition) List[index]; }
			set { List[index] = value; }
		}
	}
}
