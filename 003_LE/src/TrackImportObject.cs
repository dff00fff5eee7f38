/*
 * Holds one imported track, copying the disc number, track number, title and running time from a
 * WebSearchTrack when it is constructed. The disc numbers are what HasMultipleDiscs and
 * GetCountOfDiscs in CollectionItemImportObject read.
 */
namespace LE
{
    public class TrackImportObject
    {
        #region "Fields and Properties"
        private int discNumber;
        private int number;
        private string title;
        private int runningTime;
        public int DiscNumber
        {
            get { return discNumber; }
            set { discNumber = value; }
        }
        public int Number
        {
            get { return number; }
            set { number = value; }
        }
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        public int RunningTime
        {
            get { return runningTime; }
            set { runningTime = value; }
        }
        #endregion
        /// <summary>
        /// A null track throws NullReferenceException at the first property read. Later changes to
        /// this object do not affect the source track.
        /// </summary>
        public TrackImportObject(WebSearchTrack track)
        {
            DiscNumber = track.DiscNumber;
            Number = track.Number;
            Title = track.Title;
            RunningTime = track.RunningTime;
        }
    }
}
