/*
 * Holds the publishers of one media type, loading them on construction through Publisher_List with
 * that type's ID. Refresh reloads for whichever MediaType is currently set, and Remove delegates
 * to a Publisher opened by ID.
 */
using System;
using System.Windows.Forms;

namespace LE {
    /// <summary>
    /// Represents the list of publishers for a type of media contained in user's library
    /// </summary>
    public class PublisherList : DataObject {
        private Media typeOfMedia;
        public Media MediaType { get { return typeOfMedia; } set { typeOfMedia = value; } }
        public PublisherList(Media media) {
            if ( media == null ) {
                ArgumentNullException A = Log.ArgumentNullException(GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "media");
                throw A;
            }
            typeOfMedia = media;
            Open();
        }
        public override bool Open() {
            AddParameter("@MediaTypeID", typeOfMedia.ID);
            Open("Publisher_List", "Name");
            return true;
        }
        public override bool Refresh() {
            // Cleared so @MediaTypeID is not added a second time after Open, and so the current
            // MediaType is used.
            Parameters.Clear();
            AddParameter("@MediaTypeID", typeOfMedia.ID);
            return base.Refresh();
        }
        public bool Remove(int ID) {
            using ( Publisher P = new Publisher(ID) ) {
                return P.Remove();
            }
        }
    }
}
