/*
 * Data objects for awards attached to a parent that is either an artist or a collection item.
 * Award wraps one award row: the creating constructor inserts a placeholder row through New and
 * then loads it, and the ID constructor loads an existing row. Open also loads the award codes for
 * the row's media type into ListOfAwards. Fields are changed through setters such as UpdateAward,
 * and then Save validates and writes them back by ID. AwardList loads every award of one type for
 * a parent and can join their names into one display string.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Reflection;

namespace LE
{
	public class Award : DataObject
	{
		public enum AwardTypes 
		{ 
			Artist,
			CollectionItem
		}

		private int IDOfAward;
		private int IDOfParent;
		private Media mediaTypeOfAward;
		private AwardTypes typeOfAward;
		private CodeList listOfAwards;
		/// <summary>
		/// Placeholder stored in Details of each inserted row; because it is not blank, a fresh
		/// award already passes Validate before the user enters anything.
		/// </summary>
		private string TEXT_NEWAWARD = "New award...";

		public int ID
		{
			get { return IDOfAward; }
		}
		
		public int ParentID
		{
			get { return IDOfParent; }
			set { IDOfParent = value; }
		}

		public Media MediaTypeOfAward
		{
			get { return mediaTypeOfAward; }
			set { mediaTypeOfAward = value; }
		}

		public AwardTypes AwardType
		{
			get { return typeOfAward; }
			set { typeOfAward = value; }
		}

		public CodeList ListOfAwards
		{
			get { return listOfAwards; }
		}

		public Award(int parentID, AwardTypes awardType, Media mediaType)
		{
			if( awardType.ToString() == string.Empty )
			{
				ArgumentNullException e = Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "awardType");
				throw e;
			}

			if( mediaType == null )
			{
				ArgumentNullException e = Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "mediaType");
				throw e;
			}

			IDOfParent = parentID;
			typeOfAward = awardType;
			mediaTypeOfAward = mediaType;

			// Parent, type and media type must be set before New, which reads them as insert
			// parameters; New returns -1 on failure, and Open then throws.
			NewlyCreated = true;
			IDOfAward = this.New();
			this.Open();
		}

		public Award( int ID )
		{
			NewlyCreated = false;
			IDOfAward = ID;
			this.Open();
		}

		public override bool Open()
		{
			// -1 means no row exists, as when the insert in New failed, so Open throws instead of
			// querying.
			if( IDOfAward == -1)
			{
				InvalidOperationException e = Log.InvalidOperationException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "IDOfAward");
				throw e;
			}

			this.AddParameter("@ID", IDOfAward );
			this.Open("Award_GetByID" );
			

			// The media type is re-read from the loaded row, replacing any value given to the
			// constructor, and the code list is built for that type.
			mediaTypeOfAward = new Media( this.GetFieldAsInt("MediaTypeID") );
			listOfAwards     = new CodeList(Code.CodeTypes.Award, mediaTypeOfAward);
			listOfAwards.Open();

			return true;
		}

		~Award()    
		{
			Dispose ( false );
		}

		/// <summary>
		/// A method to cleanup resources held by this object.
		/// </summary>
		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// The virtual method to do the actual resource cleanup.
		/// </summary>
		/// <param name="isDisposing">if false, it is called from the finalizer</param>
		protected virtual void Dispose( bool isDisposing )
		{
			// The disposed flag makes repeated Dispose calls do nothing.
			if( disposed ) 
				return;

			// The code list is disposed only on the explicit path, not when called from the
			// finalizer.
			if( isDisposing )
			{
				if ( listOfAwards != null )
					listOfAwards.Dispose();
			}
				
			base.Dispose( isDisposing );

			disposed = true;
		}

		public void UpdateAward(Media mediaType, string controlText)
		{
			// With no award set and blank text there is nothing to store. Otherwise the helper
			// returns a code ID, and a result of -1 clears AwardID to null.
			if (GetFieldAsInt("AwardID") == -1 && controlText.Trim() == string.Empty)
				return;

			//If a new Award is needed, then create it automatically
			int IDOfNewAward = UI.UpdateFieldForBoundComboControl( Code.CodeTypes.Award, controlText, mediaType );

			if ( IDOfNewAward != -1 )
				SetFieldValue( "AwardID", IDOfNewAward );
			else
				SetFieldValueToNull("AwardID");
		}

		public override bool Validate( ref StringList errorList )
		{
			errorList.Clear();
			bool isOK = true;

			// An award reading -1 counts as missing; for example, Details "  " with no award
			// fails, while Details "Gold" with no award passes.
			if ( GetFieldAsString ("Details").Trim() == string.Empty && GetFieldAsInt("AwardID") == -1 )
			{
				errorList.Add("Details and award: Fields cannot both be blank.");
				isOK = false;
			}

			isValidated = isOK;
			return isOK;
		}

		public override bool Save( ref StringList errorList )
		{
			// A failed validation returns false with the reasons in errorList, and nothing is
			// written.
			if ( !Validate(ref errorList) )
				return false;

			using( DataObject data = new DataObject() )
			{
				data.AddParameter( "@ID", this.IDOfAward );
				data.AddParameter( "@MediaTypeID", this.GetField("MediaTypeID")	); 
				data.AddParameter( "@AwardID",		this.GetField("AwardID")	);
				data.AddParameter( "@Details",		this.GetField("Details")	);
				data.AddParameter( "@DateOfAward",	this.GetField("DateOfAward"));
				return data.Execute( "Award_UpdateByID" );
			}
		}

		public override int New()
		{
			using( DataObject data = new DataObject() )
			{
				data.AddParameter( "@Details",		TEXT_NEWAWARD					);
				data.AddParameter( "@MediaTypeID",	mediaTypeOfAward.ID				);
				data.AddParameter( "@ParentID",		IDOfParent						);
				string awardType = this.typeOfAward.ToString().ToUpper();
				data.AddParameter( "@Type",			awardType						);
				// @ID is an output parameter; Open passes its value back through newID, and a
				// failed call returns -1.
				data.AddParameter( "@ID",			-1, ParameterDirection.Output	);

				int newID = -1;
				
				if ( data.Open( "Award_Add", ref newID) == true)
					return newID;
				else
					return -1;
			}
		}

		public override bool Remove()
		{
			using( DataObject data = new DataObject() )
			{
				// Deletes the row by this object's ID; the fields already loaded stay in memory.
				data.AddParameter( "@ID", ID );
				return data.Execute( "Award_RemoveByID" );
			}
		}
	}

	public class AwardList : DataObject
	{
		private int IDOfParent;
		private Award.AwardTypes typeOfAward;

		public int ParentID
		{
			get { return IDOfParent; }
			set { IDOfParent = value; }
		}
		
		public Award.AwardTypes AwardType
		{
			get { return typeOfAward; }
			set { typeOfAward = value;}
		}

		public AwardList( int parentID, Award.AwardTypes awardType )
		{
			if ( awardType.ToString() == string.Empty )
			{
				ArgumentNullException e = Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "awardType");
				throw e;
			}
 
			IDOfParent = parentID;
			typeOfAward = awardType;
			this.Open();
		}

		public override bool Open()
		{
			this.AddParameter("@ParentID", IDOfParent);
			string awardType = this.typeOfAward.ToString().ToUpper();
			this.AddParameter("@Type", awardType);
			// Both parameters must be added before this call, which runs the query with them.
			return this.Open("Award_ListByParentID", "NameOfAward");
		}

		public bool Remove(int ID)
		{
			// The award is loaded first, which throws for an ID of -1, then deleted and disposed.
			using ( Award award = new Award( ID ) )
			{
				return award.Remove();
			}
		}

		public override string ToString()
		{
			string sOfData = string.Empty;

			for(int i = 0; i < Count; i++)
			{
				// The separator goes only between names, so awards A and B with separator S give
				// "ASB", and an empty list gives an empty string.
				if( i > 0 )
					sOfData = sOfData + Setting.Global.ItemSeparator;

				sOfData += GetFieldAsString(i, "NameOfAward");
			}

			return sOfData;
		}
	}
}
