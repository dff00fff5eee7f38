// Stand-in for the Janus WinForms controls: the enumerations of Janus.Windows.UI and
// Janus.Windows.UI.CommandBars that LE uses. Where LE names no "plain" value, the default
// value 0 stands for it.
namespace Janus.Windows.UI
{
	/// <summary>Yes, no, or Default to take the setting of the owner (a command's master command).</summary>
	public enum InheritableBoolean { Default, True, False }

	public enum VisualStyle { Office2003, Office2007 }

	public enum BorderStyle { None }

	public enum TriState { True }
}

namespace Janus.Windows.UI.CommandBars
{
	/// <summary>Kind of command; 0 is an ordinary command.</summary>
	public enum CommandType { Separator = 1, ToggleButton, TextBox, Popup }

	/// <summary>How a command shows on a toolbar; 0 shows its image alone when it has one.</summary>
	public enum CommandStyle { TextImage = 1, DropDown }

	/// <summary>Kind of command bar; 0 is a toolbar.</summary>
	public enum CommandBarType { Menu = 1, MenuBar }

	/// <summary>Side of the bar a command sits on; 0 is the near side.</summary>
	public enum CommandAlignment { Right = 1 }

	public enum ContentAlignment { MiddleLeft, MiddleRight }

	public enum TextImageRelation { ImageAboveText, TextBeforeImage }
}
