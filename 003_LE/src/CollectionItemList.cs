/*
 * Holds every collection item of one media type, loaded at construction through
 * CollectionItem_ListByMediaType and keyed on ID.
 */
namespace LE
{
    public class CollectionItemList : DataObject
    {
        private Media mediaType;

        public Media MediaType
        {
            get { return mediaType; }
            set { mediaType = value; }
        }

        public CollectionItemList(Media mediaType)
        {
            this.mediaType = mediaType;

            this.Open();
        }

        public override bool Open()
        {
            this.AddParameter("@MediaTypeID", this.mediaType.ID);

            return this.Open("CollectionItem_ListByMediaType", "ID");
        }

        public override bool Refresh()
        {
            // Parameters are cleared first so that a refresh does not send @MediaTypeID a second
            // time.
            this.ClearParameters();

            this.AddParameter("@MediaTypeID", this.mediaType.ID);

            return base.Refresh();
        }

    }
}
