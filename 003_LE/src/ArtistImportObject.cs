/*
 * Holds one imported person's name for the artist, actor and director lists.
 */
namespace LE
{
    public class ArtistImportObject
    {
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public ArtistImportObject(string name)
        {
            this.name = name;
        }
    }
}
