/*
 * Loads every frequency through Frequency_List ordered by Description, once on construction and
 * again on Refresh after the parameters are cleared. Remove builds a Frequency for the ID and
 * returns that object's Remove result.
 */
#region Using directives


#endregion

namespace LE
{
	#region FrequencyList

	/// <summary>Handles a list of Frequency objects, recently referenced.</summary>
	public class FrequencyList : DataObject
	{
		#region Constructor
		
		/// <summary>Constructor.</summary>
		public FrequencyList()
		{			
			// Update the List...
			Open();
		}

		#endregion

		#region DataObject Methods

		/// <summary>Opens a FrequencyList from session storage.</summary>	
		public override bool Open()
		{		
			// Open and Return a list of MediaFrequency ordered by Description..
			Open( "Frequency_List", "Description" );
			
			// Always true, whatever the Open call returned.
			return true;
		}
		
		/// <summary>Refreshes the FrequencyList.</summary>
		public override bool Refresh()
		{		
			// Remove All Parameters From The Session...
			ClearParameters();
			
			base.Refresh();

			return true;
		}

		/// <summary>Removes a Frequency.</summary>
		public bool Remove( int ID )
		{
			// The Frequency constructor opens its record before Remove is called on it.
			Frequency frequency = new Frequency( ID );
			
			return frequency.Remove();
		}
		
		#endregion
	}
	
	#endregion
}
