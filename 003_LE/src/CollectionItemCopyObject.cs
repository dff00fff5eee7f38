/*
 * Holds the settings for copying a collection item: the ID of the template item to copy and four
 * flags saying whether its artists, categories, documents and extras go with it. All flags start
 * false, so a copy carries none of that related data unless a caller sets them. The two constants
 * supply the confirmation question and the progress text. This class performs no copying itself;
 * it only carries the choices.
 */
namespace LE
{
    // ****************************************************************************
    // ** 
    // ** Class:	    CollectionItemCopyObject
    // ** 
    // ** Purpose:     Used to copy a collection item
    // **
    // ****************************************************************************
    public class CollectionItemCopyObject : DataObject
    {
        #region "Constants"
        /// <summary>
        /// Prompt text for confirming a copy; nothing in this class displays it.
        /// </summary>
        public const string QUERY_CREATECOPY = "Do you want to create a new item by copying this item?";
        /// <summary>
        /// Progress text for use while a copy is being made; nothing in this class uses it.
        /// </summary>
        public const string TEXT_CREATINGCOPY = "Creating copy...";
        #endregion

        #region "Class-level Variables"
        /// <summary>
        /// ID of the item the copy is taken from. It is 0 until TemplateItemID is set, because that
        /// is an int field's default.
        /// </summary>
        int IDOfTemplateItem;

        // Copy Control...
        bool copyArtists = false;
        /// <summary>
        /// Each flag defaults to false and is read back only through its matching ShouldCopy
        /// property.
        /// </summary>
        bool copyCategories = false;
        bool copyDocuments = false;
        bool copyExtras = false;
        #endregion

        #region "Properties"
        // ****************************************************************************
        // ** 
        // ** Function:    TemplateItemID
        // **
        // ** Purpose:   		Gets and sets the ID of the item to copy.
        // **
        // ****************************************************************************
        public int TemplateItemID
        {
            get
            {
                return IDOfTemplateItem;
            }
            set
            {
                // The value is stored as given, with no check that an item with this ID exists.
                IDOfTemplateItem = value;
            }
        }

        // ****************************************************************************
        // ** 
        // ** Function:    ShouldCopyArtists
        // **
        // ** Purpose:   		Gets and sets whether or not the new copy should also copy
        // ** the artists associated with this item.
        // **
        // ****************************************************************************
        public bool ShouldCopyArtists
        {
            get
            {
                return copyArtists;
            }
            set
            {
                // Each of these setters only stores the flag, with no side effects; the choice is
                // read back later through the getter.
                copyArtists = value;
            }
        }

        // ****************************************************************************
        // ** 
        // ** Function:    ShouldCopyCategories
        // **
        // ** Purpose:   		Gets and sets whether or not the new copy should also copy
        // ** the Categories associated with this item.
        // **
        // ****************************************************************************
        public bool ShouldCopyCategories
        {
            get
            {
                return copyCategories;
            }
            set
            {
                copyCategories = value;
            }
        }

        // ****************************************************************************
        // ** 
        // ** Function:    ShouldCopyDocuments
        // **
        // ** Purpose:   		Gets and sets whether or not the new copy should also copy
        // ** the Documents associated with this item.
        // **
        // ****************************************************************************
        public bool ShouldCopyDocuments
        {
            get
            {
                return copyDocuments;
            }
            set
            {
                copyDocuments = value;
            }
        }

        // ****************************************************************************
        // ** 
        // ** Function:    ShouldCopyExtras
        // **
        // ** Purpose:   		Gets and sets whether or not the new copy should also copy
        // ** the Extras associated with this item.
        // **
        // ****************************************************************************
        public bool ShouldCopyExtras
        {
            get
            {
                return copyExtras;
            }
            set
            {
                copyExtras = value;
            }
        }
        #endregion
    }
}
