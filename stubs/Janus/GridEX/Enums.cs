// Stand-in for the Janus WinForms controls: the enumerations of Janus.Windows.GridEX that LE uses.
// Value names are exactly those LE writes; ConditionOperator and LogicalOperator names are stored
// as text in the user filter files.
namespace Janus.Windows.GridEX
{
	/// <summary>Compares a cell value with one or two values in filters and Find.</summary>
	public enum ConditionOperator
	{
		Equal, NotEqual, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo,
		Contains, NotContains, BeginsWith, EndsWith, IsNull, NotIsNull, IsEmpty, NotIsEmpty,
		Between, NotBetween
	}

	/// <summary>Joins a condition to the one before it; And binds tighter than Or.</summary>
	public enum LogicalOperator { None, And, Or }

	/// <summary>Yes, no, or Default to take the setting of the owner.</summary>
	public enum InheritableBoolean { Default, True, False }

	public enum TriState { True, False }

	public enum TextAlignment { Near, Center, Far }

	/// <summary>The kind of a grid row; this grid shows record rows only.</summary>
	public enum RowType { Record }

	/// <summary>How a column shows its cells: text, or the grid ImageList picture chosen by the cell ImageIndex.</summary>
	public enum ColumnType { Text, Image }

	public enum SortOrder { Ascending, Descending }

	public enum SelectionMode { SingleSelection, MultipleSelection }

	/// <summary>
	/// Part of the grid under a point. Row and Records both name the record rows, as the two
	/// callers that scroll while dragging use them. Outside both, HitTest gives default(GridArea).
	/// </summary>
	public enum GridArea { ColumnHeader = 1, Row = 2, Records = Row }

	public enum GridLines { None, Horizontal, Vertical, Both }

	public enum TabKeyBehavior { ControlNavigation, ControlToControl, NextControl, NextCell }

	public enum FocusStyle { Solid, ItemText, ItemOutside }

	public enum ButtonAppearance { Default, Regular }

	public enum BorderStyle { Sunken, Dotted }

	public enum BackgroundGradientMode { Vertical, Diagonal }

	[System.Flags]
	public enum ThemedArea { ColumnHeaders = 1, GridBackground = 2 }

	public enum IncrementalSearchMode { AllCharacters, HighlightWithoutFilter, CurrentColumn }

	public enum GroupRowVisualStyle { Custom }

	public enum HideSelection { EmptyRows }

	public enum GroupMode { Collapsed }

	/// <summary>The kind of number a NumericEditBox holds (several names are per-form variants); Decimal is the default.</summary>
	public enum NumericEditValueType
	{
		Decimal, Int32, Integer, Byte, WholeFormat, Currency, Dollar, decimalDecDec,
		OneDecimal, NumericFormatWithNegativeSignAnd3Decimals, @double, Double2, DoublePositiveWithPlusSign
	}

	/// <summary>What an empty NumericEditBox gives as its Value.</summary>
	public enum NumericEditNullBehavior { ZeroValue, ConvertToZero, AllowDBNull, EmptyString, AssignEmptyString, TreatAsBlank, BlankValue }

	public enum NumericEditFormatMask { Numeric, Currency, CurrencySymbol, FormatString }
}
