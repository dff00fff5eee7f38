/*
 * Holds the description text of one imported category, stored unchanged and replaceable through
 * Description.
 */
namespace LE
{
    public class CategoryImportObject
    {
        private string description;
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        public CategoryImportObject(string description)
        {
            this.description = description;
        }
    }
}
