/*
 * Maps an item's media type name (PRINT, MUSIC or MOVIE) to the matching edit form or typed item
 * object, and returns null for any other name. For a stored item, it first loads a plain
 * CollectionItem only to read its media type. It then builds the typed form or object from the
 * same ID and disposes the plain one. New-item forms get -1 as their ID, and the shorter
 * GetFormForNewItem overloads all pass their defaults on to the six-argument one. The static New
 * builds a typed item from import data and passes the caller's error list along by reference.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Resources;

namespace LE
{
    public class CollectionItemFactory
    {

        public CollectionItemFactory()
        {

        }

        public CollectionItemForm GetFormForItem(int itemID)
        {
            CollectionItem item = null;

            try
            {
                // This instance only supplies the media type name, and the form is built from the
                // ID alone. So it is disposed in the finally block even after a form has been
                // returned.
                item = new CollectionItem(itemID);

                // A C# string switch is exact and case-sensitive, so "Print" or "print" falls to
                // the default and yields null.
                switch (item.GetMediaTypeName())
                {
                    case "PRINT":

                        return new CollectionItemForPrintForm(itemID);

                    case "MUSIC":

                        return new CollectionItemForMusicForm(itemID);

                    case "MOVIE":

                        return new CollectionItemForMovieForm(itemID);

                    default:

                        return null;
                }

            }
            finally
            {
                if (item != null)
                    item.Dispose();
            }
        }

        public CollectionItemForm GetFormForNewItem(Media mediaType, int parentID)
        {
            // Defaults: not a copy, no subscription (-1), no copy object and not a template.
            return this.GetFormForNewItem(mediaType, parentID, false, -1, null, false);
        }

        public CollectionItemForm GetFormForNewItem(Media mediaType, int parentID, bool isCopy)
        {
            return this.GetFormForNewItem(mediaType, parentID, isCopy, -1, null, false);
        }

        public CollectionItemForm GetFormForNewItem(Media mediaType, int parentID, bool isCopy, int subscrptionID)
        {
            return this.GetFormForNewItem(mediaType, parentID, isCopy, subscrptionID, null, false);
        }


        public CollectionItemForm GetFormForNewItem(Media mediaType, int parentID, bool isCopy, int subscrptionID, CollectionItemCopyObject collectionItemCopyObject)
        {
            return this.GetFormForNewItem(mediaType, parentID, isCopy, subscrptionID, collectionItemCopyObject, false);
        }

        /// <summary>
        /// -1 is passed as the item ID for every new item. Only the print form receives
        /// subscrptionID; the music and movie forms are built without it.
        /// </summary>
        public CollectionItemForm GetFormForNewItem(Media mediaType, int parentID, bool isCopy, int subscrptionID, CollectionItemCopyObject collectionItemCopyObject, bool isTemplate)
        {
            switch (mediaType.Name)
            {
                case "PRINT":

                    return new CollectionItemForPrintForm(-1, parentID, isCopy, subscrptionID, collectionItemCopyObject, isTemplate);

                case "MUSIC":

                    return new CollectionItemForMusicForm(-1, parentID, isCopy, collectionItemCopyObject, isTemplate);

                case "MOVIE":

                    return new CollectionItemForMovieForm(-1, parentID, isCopy, collectionItemCopyObject, isTemplate);

                default:

                    return null;
            }
        }

        /// <summary>
        /// No database lookup is needed because the caller names the media type. Each typed
        /// constructor receives the error list by reference and may add to it.
        /// </summary>
        public static CollectionItem New(Media mediaType, CollectionItemImportObject importObject, ref StringList listOfErrors)
        {
            CollectionItem item = null;

            switch (mediaType.Name)
            {
                case "PRINT":

                    item = new PrintItem(importObject, ref listOfErrors);

                    return item;

                case "MUSIC":

                    item = new MusicItem(importObject, ref listOfErrors);

                    return item;

                case "MOVIE":

                    item = new MovieItem(importObject, ref listOfErrors);

                    return item;

                default:

                    return null;
            }
        }

    
        public CollectionItem GetObjectForItem(int itemID)
        {
            CollectionItem item = null;

            try
            {
                // Same two-step pattern as GetFormForItem: the base item yields only the media
                // type name, and the typed item is then built afresh from the ID.
                item = new CollectionItem(itemID);

                switch (item.GetMediaTypeName())
                {
                    case "PRINT":

                        return new PrintItem(itemID);

                    case "MUSIC":

                        return new MusicItem(itemID);

                    case "MOVIE":

                        return new MovieItem(itemID);

                    default:

                        return null;
                }
            }
            finally
            {
                if (item != null)
                    item.Dispose();
            }
        }
    }
}
