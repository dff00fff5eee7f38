/*
 * Pairs a collection item's ID with its title so both travel as one object; they default to 0 and
 * empty until the constructor sets them.
 */
namespace LE
{
    public class CollectionItemDragOnject
    {
        int IDOfCollectionItem = 0;
        string title = string.Empty;

        public int ID { get => this.IDOfCollectionItem; set => this.IDOfCollectionItem = value; }
        public string Title { get => this.title; set => this.title = value; }

        public CollectionItemDragOnject(int IDOfCollectionItem, string title)
        {
            this.IDOfCollectionItem = IDOfCollectionItem;
            this.title = title;
        }
    }
}
