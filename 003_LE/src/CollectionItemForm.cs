/*
 * Base form of the three item editors (print, music and movie). An editor sets the protected
 * closeAction before it closes, and the caller reads it back through FormCloseAction to decide
 * whether to step to the previous or next item, reopen the item, start a new one or remove it.
 * isModfied records whether the last save wrote changes. ID asks the editor for the ID of the item
 * it holds through the overridable GetIDOfItem.
 */
using System.Windows.Forms;

namespace LE
{
	public class CollectionItemForm : Form
	{
		#region Public Enum
		/// <summary>
		/// What the caller is asked to do once the editor has closed.
		/// </summary>
		public enum CloseAction
		{
			None,
			LastItem,
			NextItem,
			ReOpen,
			New,
			Remove
		}
		#endregion

		#region Protected and Public Variables
		/// <summary>
		/// Starts as None, so an editor closed without setting it asks for nothing.
		/// </summary>
		protected CloseAction closeAction = CloseAction.None;
		/// <summary>
		/// Set by the editor's Save to whether changes were written.
		/// </summary>
		protected bool isModfied = false;

		public CloseAction FormCloseAction { get { return this.closeAction; } }

		/// <summary>
		/// The ID of the item held by the editor, as the editor reports it.
		/// </summary>
		public int ID { get { return GetIDOfItem(); } }
		#endregion

		public CollectionItemForm() : base()
		{
		}

		/// <summary>
		/// Overridden by each editor to return the ID of its loaded item; -1 without one.
		/// </summary>
		protected virtual int GetIDOfItem()
		{
			return -1;
		}
	}
}
