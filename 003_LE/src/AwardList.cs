/*
 * Loads the awards of one type through stored queries as soon as it is constructed. Open sends the
 * type as @TypeOfModel and opens Award_List ordered by NameOfAward; for People it adds the
 * parameter again and opens Award_ListByPerson ordered by year. Refresh clears all parameters
 * before the base refresh, and Remove hands the ID to a new Award.
 */
#region Using Directives

using System;

#endregion

namespace LE
{
	#region AwardList

	/// <summary>Handles a list of Awards.</summary>
	public partial class AwardList : DataObject
	{
		#region Variables
	
		private AwardList.AwardTypes	typeOfAward;
		private string					QUERY_NAME_OF_AWARD;
		private string					ERROR_EMPTY_NAMEOFAWARD;

		#endregion

		#region Constructor

		/// <summary>Constructor.</summary>
		public AwardList( AwardList.AwardTypes awardType )
		{			
			// set the Award Type
			typeOfAward = awardType;
			
			// load the constants
			ERROR_EMPTY_NAMEOFAWARD = Constants.LIST_ERROR_EMPTY_NAMEOFAWARD;
			QUERY_NAME_OF_AWARD		= Constants.QUERY_NAMEOFAWARD;
			
			// Update the List...
			Open();
		}

		#endregion

		#region AwardList Methods

		/// <summary>Opens a list of Awards from session storage possibly filtered.</summary>	
		public override bool Open()
		{	
			AddParameter( "@TypeOfModel", (int)typeOfAward );	

			// open based up the TypeOfAward and return the list ordered by NameOfAward.	
			Open( "Award_List", "NameOfAward" );

			#region People
			if ( typeOfAward == AwardList.AwardTypes.People )
			{
				AddParameter( "@TypeOfModel",	(int)typeOfAward );	
				Open( "Award_ListByPerson", "[Award.Year]" );
			}
			#endregion
			
			// Always returns true, whatever the Open calls did.
			return true;
		}

		/// <summary>Refreshes the AwardList.</summary>
		public override bool Refresh()
		{
			// Remove All Parameters From The Session...
			ClearParameters();
		
			base.Refresh();
			return true;
		}

		///<summary>Removes a specific Award.</summary>
		public bool Remove( int ID )
		{
			Award award = new Award( ID );
			
			// The result is the Award's own Remove result for that ID.
			return award.Remove();
		}
		
		#endregion
	}
	#endregion
}
