/*
 * Plain holder for one category being imported: its description plus its own ID and its parent's
 * ID, both -1 until known.
 */
namespace LE
{
    public class CategoryItem
    {
        #region private members

        private string description;

        /// <summary>
        /// -1 marks an ID not yet known, the same marker the Category lookups return for not found.
        /// </summary>
        private int ID = -1;

        private int parentID = -1;

        #endregion

        #region public accessors
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        public int IDOfItem
        {
            get { return this.ID; }
            set { this.ID = value; }
        }

        public int IDOfParentItem
        {
            get { return this.parentID; }
            set { this.parentID = value; }
        }
        #endregion

        public CategoryItem()
        {
        }

    }
}
