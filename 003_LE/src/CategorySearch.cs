/*
 * Runs a description search over categories, sorts the hits by Code and steps through them with a
 * cursor that wraps around.
 */
using System;


using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LE
{
	public class CategorySearch : DataObject
	{
		#region private members

		private int currentIndex;

		#endregion

		#region public properties

		public int CountOfItems
		{
			get { return this.Count; }
		}

		public int CurrentIndex
		{
			get { return this.currentIndex; }
		}

		#endregion

		#region public methods

		public bool Search(string description)
		{
			this.ClearParameters();

			// Parameters are cleared first so repeated searches do not stack, and the text is
			// wrapped in % wildcards on both sides.
			this.AddParameter("@Description", "%" + description + "%", ParameterDirection.Input);

			this.Empty();

			this.currentIndex = -1;
			
			this.Open("Category_SearchByDescription");

			this.Sort("Code");

			return true;
		}

		/// <summary>
		/// Advances the cursor and returns true. On the last row it wraps to 0 and returns false;
		/// for example, with 3 hits, index 2 goes to 0. An empty result returns false and leaves
		/// the cursor alone.
		/// </summary>
		public bool MoveToNext()
		{
			if(this.Count < 1)
				return false;

			// Start
			if(this.currentIndex < 0)
			{
				this.currentIndex = 0;
				
				return false;
			}

			// Increment
			if(this.Count > this.currentIndex + 1)
			{
				this.currentIndex++;
				
				return true;
			}
			else

			// End loop, move back to 0 index
			{
				this.currentIndex= 0;

				return false;
			}
		}

		#endregion
	}
}
