/*
 * Lists the collection items that serve as templates for one media type, ordered by Title, and
 * deletes a single item by ID. The constructor requires a media object and keeps it for the
 * @MediaTypeID parameter that Open and Refresh both send. It also builds a MediaList and loads the
 * data. Remove gets the item from CollectionItemFactory and disposes it whatever the outcome.
 */
using System;
using System.Reflection;
using System.Collections.Generic;

namespace LE
{
    // ****************************************************************************
    // ** 
    // ** Class:	    CollectionItemCopyTemplateList()
    // ** 
    // ** Purpose:     Contains a list of template collection items
    // **
    // ****************************************************************************
    internal class CollectionItemCopyTemplateList : DataObject
    {
        #region "Class-level Variables"
        /// <summary>
        /// Media type whose templates are listed. Its ID is read on every Open and Refresh, so it
        /// must not be set to null after construction.
        /// </summary>
        Media typeOfMedia;
        /// <summary>
        /// Built in the constructor and exposed through ListOfMediaTypes; nothing else in this
        /// class reads it.
        /// </summary>
        MediaList listOfMediaTypes;
        #endregion

        #region "Public Properties"
        // ****************************************************************************
        // ** 
        // ** Function:    MediaType
        // **
        // ** Purpose:   		Returns the Media object containing information about the
        // **              type of media that this list object represents.
        // **
        // ****************************************************************************
        public Media MediaType
        {
            get
            {
                return typeOfMedia;
            }
            set
            {
                // Changing the media type does not reload the list; the new ID is used only on the
                // next Open or Refresh.
                typeOfMedia = value;
            }
        }

        // ****************************************************************************
        // ** 
        // ** Function:    ListOfMediaTypes
        // **
        // ** Purpose:       Returns the list of all media for this user.
        // **
        // ****************************************************************************
        public MediaList ListOfMediaTypes
        {
            get
            {
                return listOfMediaTypes;
            }
            set
            {
                listOfMediaTypes = value;
            }
        }
        #endregion

        public CollectionItemCopyTemplateList(Media media)
        {
            // Check for null argument...
            if (media == null)
            {
                ArgumentNullException e = Log.ArgumentNullException(GetType(), MethodInfo.GetCurrentMethod(), "media");
                throw e;
            }

            // Setup...
            typeOfMedia = media;

            //------------------------------------------------------------
            // Get Data...
            //------------------------------------------------------------
            listOfMediaTypes = new MediaList(false);
            // Loads the templates immediately, so the list is filled as soon as construction
            // returns.
            Open();
        }

        // ****************************************************************************
        // ** 
        // ** Function:    Open
        // **
        // ** Purpose:       Retrieves the list of collection items.
        // **
        // ****************************************************************************
        public override bool Open()
        {
            // Create parameter...
            AddParameter("@MediaTypeID", typeOfMedia.ID);

            //Get data...
            return Open("CollectionItem_ListByTemplate", "Title");
        }

        // ****************************************************************************
        // ** 
        // ** Function:    Refresh
        // **
        // ** Purpose:   		Retrieves the list of collection items.
        // **
        // ****************************************************************************
        public override bool Refresh()
        {
            // Create parameter...
            Parameters.Clear();
            // Parameters were cleared just above, so only one @MediaTypeID, taken from the current
            // typeOfMedia, is sent.
            AddParameter("@MediaTypeID", typeOfMedia.ID);

            return base.Refresh();
        }

        public bool Remove(int ID, ref StringList listOfErrors)
        {
            // Get item...
            CollectionItemFactory factory = new CollectionItemFactory();
            // The factory may return null when no item matches the ID; that case is treated below
            // as nothing to remove.
            CollectionItem item = factory.GetObjectForItem(ID);
          
            try
            {
                // Remove the item...
                if (item != null)
                {
                    // The item's own Remove receives listOfErrors by reference to report why a
                    // removal failed.
                    if (item.Remove(ref listOfErrors)) return true;
                    else return false;
                }
                else
                {
                    // Return false, as there was no item to delete in the first place...
                    return false;
                }
            }
            finally
            {
                // Clean up...
                if (item != null) item.Dispose();
            }
        }
    }
}
