/*
 * Lists the characters of one media type whose names match two prefix filters, and supplies their
 * thumbnails lazily. Open and Refresh send each filter with '%' appended, along with the media
 * type ID, and Open adds the FullName and PictureFilename columns, which act as per-row caches.
 * GetThubnailOfCharacter returns a cached picture or starts one asynchronous fetch and returns
 * null. Fetch then resolves the filename through QueryForThumbnailPath, loads the picture through
 * LoadThumbnailIntoCache and calls FetchComplete. PictureFilename is empty while unknown, holds a
 * file name once found, or holds the literal "null" when the row is known to have no picture;
 * reads and writes of rows in the fetch path lock this instance.
 */
#region Using directives

using System;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace LE
{
	#region CharacterList

	/// <summary>Handles a list of characters.</summary>
	public class CharacterList : AsyncDataObject
	{
		#region Variables

		private Media	typeOfMedia;
		private string	firstAlphaGroup;
		private string	secondAlphaGroup;

		// a collection of character thumbnails...
		private PictureList cacheOfCharacterThumbnails;

		#endregion
		
		#region Properties

		/// <summary>Gets or sets the Media Type of the Characterss.</summary>
		public Media MediaType
		{
			get 
			{
				return typeOfMedia;
			}

			set 
			{
				typeOfMedia = value;
			}
		}

		/// <summary>Gets or sets the First Alpha Group.</summary>
		public string FirstAlphaGroup
		{
			get 
			{
				return firstAlphaGroup;
			}

			// Setting a filter doesn't reload rows; the new value is only sent on the next Open or
			// Refresh.
			set 
			{
				firstAlphaGroup = value;
			}
		}

		/// <summary>Gets or sets the Second Alpha Group.</summary>
		public string SecondAlphaGroup
		{
			get 
			{
				return secondAlphaGroup;
			}

			set 
			{
				secondAlphaGroup = value;
			}
		}

		#endregion

		#region Constructors

		/// <summary>Instantiates a CharacterList.</summary>
		public CharacterList( Media mediaType )
		{
			// A null media type is rejected with a logged exception before any field is set.
			if ( mediaType == null )
			{
				ArgumentNullException e = 
					Log.ArgumentNullException( this.GetType(), MethodInfo.GetCurrentMethod(), "mediaType" );

				throw e;
			}
			typeOfMedia = mediaType;

			// instantiate the character thumb cache and initalize...
			cacheOfCharacterThumbnails = new PictureList();
			// Thumbnails are kept small; LoadThumbnailIntoCache copies SizeOfThumbs from this
			// cache into every new Picture.
			cacheOfCharacterThumbnails.Initialize( -1, Picture.PictureTypes.Character, Picture.ThumbnailSizes.Small );
			
			// Both alpha groups are still null here, so the first load sends "%" for each filter.
			Open();
		}
		
		#endregion

		#region IDisposable inplementations

		/// <summary>Implements Dispose Pattern.</summary>
		protected override void Dispose( bool isDisposing)
		{
			// is the object already disposed of...
			if ( disposed )
			{
				// we don't want to dispose of twice...
				return;
			}
					
			// mark the object as disposed...
			disposed = true;

			// are we disposing and characterCache is not null
			if ( isDisposing ) 
			{
				// The cache is released only on the managed path; the disposed flag set above
				// makes a second call return early.
				if ( cacheOfCharacterThumbnails != null)
				{
					cacheOfCharacterThumbnails.Dispose();
				}
			}
						
			// call base class'
			base.Dispose( isDisposing );
		}
		#endregion

		#region DataObject Methods

		/// <summary>Opens a CharacterList from session storage.</summary>
		public override bool Open()
		{		
			// add filters for the filter.
			AddParameter( "@AlphaFilter1", FirstAlphaGroup + "%" );
			AddParameter( "@AlphaFilter2", SecondAlphaGroup + "%" );
			AddParameter( "@MediaTypeID", typeOfMedia.ID );

			// open the Character data
			Open( "Character_List", "LastName" );
			
			// add the extra columns for Character Discriptions and Thumbnails
			AddColumn( "PictureFilename", typeof( string ) );
			// GetFullName and the thumbnail methods treat an empty value in these columns as not
			// yet computed and write the result back.
			AddColumn( "FullName", typeof( string ) );
			
			return true;
		}
		
		/// <summary>Refreshes the CharacterList.</summary>
		public override bool Refresh()
		{
			// The filters are cleared and added again, so the current alpha groups and media type
			// apply; the extra columns are not added again here.
			Parameters.Clear();

			// add filters for the filter.
			AddParameter( "@AlphaFilter1", FirstAlphaGroup + "%" );
			AddParameter( "@AlphaFilter2", SecondAlphaGroup + "%" );
			AddParameter( "@MediaTypeID", typeOfMedia.ID );
			
			return base.Refresh();
		}

		/// <summary>Removes a Character.</summary>
		public bool Remove( int ID )
		{
			// The Character is disposed once its Remove result has been read.
			using (Character image = new Character( ID ) )
			{
				return image.Remove();
			}
		}
		
		#endregion

		#region CharacterList Methods
		
		/// <summary>Gets a list of characters by name...</summary>
		public static AutoCompleteStringCollection GetListOfCharactersByName( string characterName )
		{
			// enforce Pre-conditions
			if( characterName == string.Empty )
			{
				// Only an exactly empty name is rejected here, with null type and method info
				// passed to the log.
				ArgumentNullException e = Log.ArgumentNullException( null, null, "characterName" );
				throw e;
			}

			// trim the whitespace from searchName
			characterName = Helper.TrimWhiteSpace( characterName );
		
			DataObject		dataObject;
			string			fullName;
			AutoCompleteStringCollection autoCompleteStringCollection;
		
			dataObject = new DataObject();
			try
			{
				UI.ShowBusy( true );
				dataObject.AddParameter( "@LastName", characterName );
				dataObject.Open( "Character_SearchByName", "LastName" );
			
				fullName = "";
				autoCompleteStringCollection = new AutoCompleteStringCollection();
		
				// for each item add the full name to the return list
				for( int i = 0; i < dataObject.Count; i++ )
				{
					// Each row becomes one entry built from LastName and FirstName, in the
					// LastName order of the query.
					fullName = Helper.GetFullName( dataObject.GetFieldAsString( i, "LastName" ), dataObject.GetFieldAsString( i, "FirstName" ) );
					autoCompleteStringCollection.Add( fullName );
				}
				
				return autoCompleteStringCollection;
			}
			finally
			{
				// Runs on both return and exception, so the busy indicator is always switched off.
				dataObject.Dispose();
				UI.ShowBusy( false );
			}
		}

		/// <summary>Gets the full name of a character at a specific index.</summary>
		public string GetFullName( int rowIndex )
		{
			string fullName;
			// validate the specified range
			if( rowIndex >= Count ) return "";

			// The first call for a row builds the name and stores it in FullName, and later calls
			// return the stored value without rebuilding it.
			fullName = GetFieldAsString( rowIndex, "FullName" );
			if( fullName != string.Empty ) return fullName;
		
			fullName = Helper.GetFullName( GetFieldAsString( rowIndex, "LastName" ), GetFieldAsString( rowIndex, "FirstName" ) );
			SetFieldValue( rowIndex, "FullName", fullName );

			return fullName;
		}

		/// <summary>Gets the Thumbnail of a Character.</summary>
		public Image GetThubnailOfCharacter ( int rowIndex )
		{
			string	filename;
			int		picIndex;
		
			//validate the specified range
			if ( rowIndex >= Count ) return null;

			// does the character have no picture...
			filename = GetFieldAsString( rowIndex, "PictureFilename" );
			// The literal "null" marks a row already known to have no picture, so no fetch is
			// started for it.
			if ( filename == "null" ) return null;
			
			// Have we already found the thumbnail name...
			picIndex = cacheOfCharacterThumbnails.GetIndexByParentID( GetFieldAsInt( rowIndex, "ID" ) );
		
			// if returning the thumbnail from the session...
			if ( picIndex != -1 )
			{
				return cacheOfCharacterThumbnails[ picIndex ].GetPicture();
			}
			else
			{
				// are we currently busy fetching...
				if ( IsBusyFetching == true )
				{
                    // Only one fetch runs at a time; a row requested while busy gets null now and
                    // is fetched on a later call.
                    return null;
				}
				
				// fetch the thumbnail of this row asynchronously
				DoAsyncFetch ( rowIndex );
			
				// cull the old,  this is actually a list
				lock (this)
				{
					if ( cacheOfCharacterThumbnails.Count > Constants.VALUE_MAXCACHE)
					{
						// The trim happens at request time, one entry per new request: with 21 cached
						// pictures the entry at index 0 is dropped, leaving 20 before the fetched one
						// is added.
						cacheOfCharacterThumbnails.Remove(cacheOfCharacterThumbnails[0]);
					}
				}
			
				return null;
			}
		}

		/// <summary>Fetches the thumbnail of the row being fetched.</summary>
		public override void Fetch()
		{		
			// ensure the ID for the fetch is set.
			if ( fetchingForRowIndex == -1 )
			{
				// we are not setup to fetch....exit
				return;
			}
		
			string filename = "";			
		
			// Queries storage only when the row's PictureFilename is still empty; otherwise the
			// stored value is reused.
			filename = QueryForThumbnailPath( fetchingForRowIndex );

			// This early exit resets the row index but returns without calling FetchComplete.
			if ( filename == "null" || filename == string.Empty )
			{
				// there is no picture
				fetchingForRowIndex = -1;
				
				// We are finished
				return;
			}
			
			//store the path returned in the changing list
			LoadThumbnailIntoCache( fetchingForRowIndex, filename );			
			
			// clear
			fetchingForRowIndex = -1;
		
			//ok we are done!
			FetchComplete();
		}
		
		/// <summary>Queries the Media table in LE and tries to find thumbnail filename</summary>
		private string QueryForThumbnailPath( int rowIndex)
		{
			string filename;
			
			//validate the specified range
			if ( rowIndex > Count ) return "";

			filename = "";

			// Locked because the UI thread reads the same row while the fetch runs.
			lock (this)
			{
				filename = GetFieldAsString( rowIndex, "PictureFilename" );

			}
			
			// Allready called and returned null
			if ( filename == "null" ) return "";
			
			// do we need to run this method otherwise return...
			if (filename == string.Empty)
			{
				// Call the Object to Retrieve the newly updated list.
				DataObject dataObject = new DataObject();
			
				try
				{
					dataObject.AddParameter( "@ParentID", GetFieldAsInt( rowIndex, "ID" ) );
					// Enum ToString gives the member name, so @Type is sent as "Character".
					dataObject.AddParameter( "@Type", Picture.PictureTypes.Character.ToString() );
				
					// open the main picture of the character...
					dataObject.Open( "Picture_GetMainPictureByParentID" );

					// default the value to empty
					filename = "";

					lock (this)
					{
						// The outcome is written back to the row: a non-empty NameOfFile is
						// stored, and anything else stores "null" so later calls skip the query.
						if (dataObject.Count > 0)
						{
							filename = dataObject.GetFieldAsString( "NameOfFile" );

							if (filename != string.Empty)
							{
								// store the updated filename location for this character
								SetFieldValue( rowIndex, "PictureFilename", filename );

							}
							else
							{
								// Store null in the Thumbnail Column...
								SetFieldValue( rowIndex, "PictureFilename", "null" );
							}
						}
						else
						{
							// Store null in the Thumbnail Column...
							SetFieldValue( rowIndex, "PictureFilename", "null" );
						}
					}
					
					// Returns empty when no file was found, even though the row now holds "null".
					return filename;
					
				}
				finally
				{
					// release
					dataObject.Dispose();
				}
			}
			else
			{
				// A filename found by an earlier query is returned without touching storage.
				return filename;
			}
		}

		/// <summary>Loads a picture object into memory.</summary>
		private void LoadThumbnailIntoCache( int rowIndex, string filename )
		{
			// ok, we need a unique identifier to find the image in session storage...
			int characterID = -1;

			// Add the thumbnail to the session based upon the characterID...
			lock(this)
			{
				// The ID is read inside the lock, and the duplicate check keeps one Picture per
				// character when two fetches for it overlap.
				characterID = GetFieldAsInt( rowIndex, "ID" );
		
				if ( cacheOfCharacterThumbnails.GetIndexByParentID( characterID ) == -1)
				{			
					Picture picture = new Picture ( filename );
					picture.SizeOfThumbnail = cacheOfCharacterThumbnails.SizeOfThumbs;
					picture.ParentID		= GetFieldAsInt( rowIndex, "ID" );

					// fetch the picture from the disk...
					picture.GetPicture();

					// GetPicture loads from disk; a null thumbnail afterwards marks the row
					// "null", so it is never requested again.
					if ( picture.ThumbnailOfPicture != null )
					{
						// Insert into thumbnail Collection...
						cacheOfCharacterThumbnails.Add( picture );
						
						SetFieldValue( rowIndex, "PictureFilename", filename );
					}
					else
					{
						// Store null in the Thumbnail Column...
						SetFieldValue( rowIndex, "PictureFilename", "null" );
					}
				}
			}
		}
		
		#endregion	
	}
	
	#endregion
}
