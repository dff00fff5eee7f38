/*
 * Holds one imported field as a name and value pair, stored exactly as given; both parts can be
 * changed after construction.
 */
namespace LE
{
    public class CollectionItemImportProperty
    {
        private string name;
        private string value;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }
        public CollectionItemImportProperty(string name, string value)
        {
            this.name = name;
            this.value = value;
        }
    }
}
