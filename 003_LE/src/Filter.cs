/*
 * One condition of a user filter on the collection view: the field it tests (its system name,
 * custom name, data type and media type), the comparison, the one or two values compared with,
 * and how it joins the condition before it. FilterList keeps the conditions and stores them.
 */
using System;
using Janus.Windows.GridEX;

namespace LE
{
	/// <summary>
	/// A filter condition.
	/// </summary>
	public class Filter
	{
		#region Variables

		private string fieldName;
		private string customName;
		private string dataType;
		private string mediaType;
		private FilterCondition conditionOperator;
		private LogicalOperator logicalOperator;
		private object value;
		private object value2;
		private bool newlyCreated;

		#endregion

		#region Properties

		public string FieldName
		{
			get { return fieldName; }
			set { fieldName = value; }
		}

		public string CustomName
		{
			get { return customName; }
			set { customName = value; }
		}

		public string DataType
		{
			get { return dataType; }
			set { dataType = value; }
		}

		/// <summary>
		/// The system name of the field's media type, or ALL.
		/// </summary>
		public string MediaType
		{
			get { return mediaType; }
			set { mediaType = value; }
		}

		public FilterCondition ConditionOperator
		{
			get { return conditionOperator; }
			set { conditionOperator = value; }
		}

		/// <summary>
		/// How the condition joins the one before it; None for the first.
		/// </summary>
		public LogicalOperator LogicalOperator
		{
			get { return logicalOperator; }
			set { logicalOperator = value; }
		}

		/// <summary>
		/// Text, or a date ordinal for date fields; empty when not given.
		/// </summary>
		public object Value
		{
			get { return value; }
			set { this.value = value; }
		}

		/// <summary>
		/// The upper bound of Between and NotBetween; empty otherwise.
		/// </summary>
		public object Value2
		{
			get { return value2; }
			set { value2 = value; }
		}

		public bool NewlyCreated
		{
			get { return newlyCreated; }
			set { newlyCreated = value; }
		}

		#endregion

		#region Constructor

		public Filter()
		{
			fieldName = string.Empty;
			customName = string.Empty;
			dataType = string.Empty;
			mediaType = Media.MediaTypes.ALL;
			conditionOperator = new FilterCondition(Janus.Windows.GridEX.ConditionOperator.Equal);
			logicalOperator = Janus.Windows.GridEX.LogicalOperator.None;
			value = string.Empty;
			value2 = string.Empty;
			newlyCreated = true;
		}

		#endregion
	}
}
