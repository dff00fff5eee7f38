/*
 * Holds one imported extra item. The constructor sets only Type, so Description stays null until a
 * caller assigns it.
 */
namespace LE
{
    public class ExtraItemImportObject
    {
        public const string TEXT_NEWEXTRAITEM = "New item...";
        private string type;
        private string description;
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        public ExtraItemImportObject(string type)
        {
            this.type = type;
        }
    }
}
