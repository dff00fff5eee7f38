/*
 * Represents a template collection item, but Open runs no query and always returns true, so
 * constructing one loads no data. On top of DataObject it adds a finalizer and Dispose pair.
 * Dispose() calls Dispose(true) and then GC.SuppressFinalize, so the finalizer does not run again
 * later. The finalizer itself calls Dispose(false).
 */
using System;

namespace LE
{
    // ****************************************************************************
    // ** 
    // ** Class:	    CollectionItemCopyTemplate
    // ** 
    // ** Purpose:     Represents a collection item template.
    // **
    // ****************************************************************************
    internal class CollectionItemCopyTemplate : DataObject
    {
        #region "Constructors"
        /// <summary>
        /// Calls the overridden Open, which returns immediately here.
        /// </summary>
        public CollectionItemCopyTemplate()
        {
            //------------------------------------------------------------
            // Get Data...
            //------------------------------------------------------------
            Open();
        }
        #endregion

        #region "Destructor"
        // ****************************************************************************
        // ** 
        // ** Function:    Finalizer
        // **
        // ** Notes:       Called by the CLR's Garbage Collector when the Garbage Collector 
        // **              determines that the class is no longer being referenced, and
        // **              therefore should be cleaned up.
        // **
        // ****************************************************************************
        ~CollectionItemCopyTemplate()
        {
            // Destructor variables are in scope...
            Dispose(false);
        }
        #endregion

        #region "Destructor Helper Functions"
        /// <summary>
        /// Suppressing finalization after an explicit dispose means the finalizer will not later
        /// call Dispose(false) on this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // ****************************************************************************
        // ** 
        // ** Function:    Dispose
        // **
        // ** Notes:      isDisposing - is true if we are disposing of resources
        // **                            associated with current instance.  
        // **                           false tells us we are disposing of resources
        // **                           associated with a derived class.
        // **
        // ****************************************************************************
        protected virtual void Dispose(bool isDisposing)
        {
            // Prevents object from being disposed more than once...
            if (disposed) return;

            // Managed objects may be touched only on the true path, because when called from the
            // finalizer the objects they refer to may already have been collected.
            if (isDisposing)
            {
                //------------------------------------------------------------
                // Clean up managed objects...
                //------------------------------------------------------------            
            }
        }
        #endregion

        #region "Public Overrides"
        /// <summary>
        /// Overrides the data-loading call without a query, so no rows are fetched and success is
        /// always reported.
        /// </summary>
        public override bool Open()
        {
            return true;
        }
        #endregion
    }
}
