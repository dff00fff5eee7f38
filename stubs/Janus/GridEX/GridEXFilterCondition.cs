// Stand-in for the Janus WinForms controls: filter conditions of a GridEX grid, used by the
// table filters and by GridEX.Find.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Janus.Windows.GridEX
{
	/// <summary>A condition a table filter can hold: a GridEXFilterCondition or a GridEXStoredFilter.</summary>
	public interface IFilterCondition
	{
	}

	/// <summary>
	/// Either one test of a column (column, operator, Value1 and for Between Value2), or a group of
	/// conditions added with AddCondition. In a group each condition after the first is joined to
	/// the one before by its LogicalOperator; And binds tighter than Or. An empty group passes
	/// every row.
	/// </summary>
	public class GridEXFilterCondition : IFilterCondition
	{
		private readonly List<GridEXFilterCondition> conditions = new List<GridEXFilterCondition>();
		private readonly GridEXColumn column;
		private readonly ConditionOperator conditionOperator;

		public GridEXFilterCondition()
		{
		}

		public GridEXFilterCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1)
		{
			this.column = column;
			this.conditionOperator = conditionOperator;
			Value1 = value1;
		}

		public object Value1 { get; set; }

		public object Value2 { get; set; }

		public LogicalOperator LogicalOperator { get; set; }

		public void AddCondition(GridEXFilterCondition condition)
		{
			conditions.Add(condition);
		}

		public void AddCondition(LogicalOperator logicalOperator, GridEXFilterCondition condition)
		{
			condition.LogicalOperator = logicalOperator;
			conditions.Add(condition);
		}

		/// <summary>True when the row meets the condition.</summary>
		internal bool Matches(GridEXRow row)
		{
			if (column != null)
				return Test(row.ValueOf(column), conditionOperator, Value1, Value2);

			if (conditions.Count == 0) return true;
			// Or splits the conditions into runs joined by And; one run that passes is enough.
			bool any = false, run = true;
			for (int i = 0; i < conditions.Count; i++)
			{
				if (i > 0 && conditions[i].LogicalOperator == LogicalOperator.Or)
				{
					any |= run;
					run = true;
				}
				run = run && conditions[i].Matches(row);
			}
			return any || run;
		}

		/// <summary>Tests one value; text tests ignore case, and a null or DBNull value is empty.</summary>
		internal static bool Test(object value, ConditionOperator op, object value1, object value2)
		{
			bool isNull = value == null || value == DBNull.Value;
			string text = isNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
			string find = value1 == null ? string.Empty : Convert.ToString(value1, CultureInfo.CurrentCulture);
			CompareInfo compare = CultureInfo.CurrentCulture.CompareInfo;
			switch (op)
			{
				case ConditionOperator.IsNull: return isNull;
				case ConditionOperator.NotIsNull: return !isNull;
				case ConditionOperator.IsEmpty: return text.Length == 0;
				case ConditionOperator.NotIsEmpty: return text.Length > 0;
				case ConditionOperator.Contains: return compare.IndexOf(text, find, CompareOptions.IgnoreCase) >= 0;
				case ConditionOperator.NotContains: return compare.IndexOf(text, find, CompareOptions.IgnoreCase) < 0;
				case ConditionOperator.BeginsWith: return compare.IsPrefix(text, find, CompareOptions.IgnoreCase);
				case ConditionOperator.EndsWith: return compare.IsSuffix(text, find, CompareOptions.IgnoreCase);
			}
			if (isNull)
				return op == ConditionOperator.NotEqual || op == ConditionOperator.NotBetween;
			int c = Compare(value, value1);
			switch (op)
			{
				case ConditionOperator.Equal: return c == 0;
				case ConditionOperator.NotEqual: return c != 0;
				case ConditionOperator.LessThan: return c < 0;
				case ConditionOperator.LessThanOrEqualTo: return c <= 0;
				case ConditionOperator.GreaterThan: return c > 0;
				case ConditionOperator.GreaterThanOrEqualTo: return c >= 0;
				case ConditionOperator.Between: return c >= 0 && Compare(value, value2) <= 0;
				default: return c < 0 || Compare(value, value2) > 0; // NotBetween
			}
		}

		/// <summary>Compares as numbers (true counting as 1) or dates where both sides allow it, else as text.</summary>
		internal static int Compare(object a, object b)
		{
			double x, y;
			if (ToNumber(a, out x) && ToNumber(b, out y))
				return x.CompareTo(y);
			if (a is DateTime && b is DateTime)
				return ((DateTime)a).CompareTo((DateTime)b);
			return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCultureIgnoreCase);
		}

		private static bool ToNumber(object value, out double number)
		{
			number = 0;
			if (value == null || value is DateTime) return false;
			if (value is string)
				return double.TryParse((string)value, NumberStyles.Float, CultureInfo.CurrentCulture, out number);
			if (!(value is IConvertible)) return false;
			try
			{
				number = Convert.ToDouble(value, CultureInfo.CurrentCulture);
				return true;
			}
			catch (FormatException) { return false; }
			catch (InvalidCastException) { return false; }
		}
	}
}
