/*
 * Holds one frequency record. The constructor marks the object as newly created, takes
 * IDOfFrequency from the passed ID and then opens Frequency_GetByID with that ID. Validate clears the error
 * list and sets isValidated, and Save runs Validate first and stops when it fails.
 */
#region Using directives

using System.ComponentModel;

#endregion

namespace LE
{
	#region Frequency
	
	/// <summary>Class to manage a single Media's frequency.</summary>
	internal class Frequency : DataObject
	{
		#region Variables

		private int IDOfFrequency;

		#endregion

		#region Properties

		/// <summary>Gets the ID of a Frequency.</summary>
		public int ID
		{
			get 
			{
				return IDOfFrequency;
			}
		}

		#endregion

		#region Constructor

		/// <summary>Instantiates a Frequency.</summary>
		public Frequency( int ID )
		{		
			NewlyCreated	= true;

			// IDOfFrequency must be set before Open so that it holds a value when Open sends @ID.
			IDOfFrequency = ID;

			Open();
		}
		
		#endregion

		#region DataObject

		/// <summary>Opens a Frequency from session storage.</summary>
		public override bool Open()
		{			
			AddParameter( "@ID", IDOfFrequency );

			// Returns the base Open result for the single-record query.
			return Open ( "Frequency_GetByID" );
		}
		
		/// <summary>Validate the Frequency.</summary>
		public override bool Validate( ref StringList errorList )
		{
			// Reset ErrorList
			errorList.Clear();
			
			// Success
			bool success = true;
			
			// Set IsValidated Flag
			isValidated = success;
			
			// There are no checks, so this always returns true and leaves errorList empty.
			return success;
		}

		/// <summary>Save the Frequency to session storage.</summary>
		public override bool Save( ref StringList errorList )
		{	
			// Test For Data Integrity
			if ( !Validate( ref errorList ) )
			{
				// Stops before any save step when validation fails, leaving the messages in
				// errorList for the caller.
				return false;
			}
		
			// Local Variables
			DataObject dataObject;
			
			dataObject = new DataObject();
			
			try
			{
				// failure
				return false;
			}
			finally
			{
				// release
				dataObject.Dispose();
			}
		}

		/// <summary>New a Frequency and place into session storage.</summary>
		public int New()
		{
			// Local Variable.
			DataObject dataObject;
			
			dataObject = new DataObject();
			
			try
			{
				// failure
				return -1;
			}
			finally
			{
				// release
				dataObject.Dispose();
			}
		}

		/// <summary>Removes a Frequency.</summary>
		public override bool Remove()
		{
			// Local Variable.
			DataObject dataObject;
			
			dataObject = new DataObject();
			
			try
			{
				// failure
				return false;
			}
			finally
			{
				// release
				dataObject.Dispose();
			}
		}
		
		#endregion
	}
	#endregion
}
