/*
 * Holds one imported link as a description and a URL, both stored exactly as passed to the
 * constructor and replaceable through their properties.
 */
namespace LE
{
    public class LinkImportObject
    {
        public const string TEXT_NEWWEBSITE = "New website";
        private string description;
        private string url;
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        public string URL
        {
            get { return url; }
            set { url = value; }
        }
        public LinkImportObject(string description, string url)
        {
            this.description = description;
            this.url = url;
        }
    }
}
