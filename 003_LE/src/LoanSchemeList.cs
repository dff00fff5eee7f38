/*
 * Loads the loan-scheme list and deletes schemes by building a LoanScheme, so the in-use check
 * always applies.
 */
using LE;

namespace LE
{
	/// <summary>
	/// Represents the dataset of loan schemes list
	/// </summary>
	public class LoanSchemeList : DataObject
	{
		public LoanSchemeList() 
		{
			Open();
		}

		public override bool Open()
		{
			//	Get all data connected with this object as a dataset
			return Open("LoanScheme_List", "Name");
		}

		public override bool Refresh()
		{
			// Clears parameters before the base reload.
			ClearParameters();
			return base.Refresh ();
		}

		public bool Remove(int ID)
		{
			LoanScheme item = new LoanScheme(ID);
			return item.Remove();
		}

	}
}
