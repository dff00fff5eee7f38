/*
 * Holds the disc number, track number, title and running time of one track returned by a web
 * search, with no validation on any field.
 */
using System.Linq;

namespace LE
{
    /// <summary>
    /// A lightweight class used for holding track information from a web search.
    /// </summary>
    public class WebSearchTrack
    {
        int discNumber;
        int number;
        string title;
        /// <summary>
        /// Starts at 0 from the constructor and is filled in only through the RunningTime setter.
        /// </summary>
        int runningTime;

        /// <summary>
        /// Gets and sets the disc number - the number of the disc in a set.
        /// </summary>
        public int DiscNumber
        {
            get { return this.discNumber; }
            set { this.discNumber = value; }
        }

        /// <summary>
        /// Gets and sets the track number.
        /// </summary>
        public int Number
        {
            get { return this.number; }
            set { this.number = value; }
        }

        /// <summary>
        /// Gets and sets the track's title.
        /// </summary>
        public string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }

        /// <summary>
        /// Gets and sets the track's running time.
        /// </summary>
        public int RunningTime
        {
            get { return this.runningTime; }
            set { this.runningTime = value; }
        }

        /// <summary>
        /// Creates a new <see cref="WebSearchTrack"/>.
        /// </summary>
        public WebSearchTrack(int discNumber, int number, string title)
        {
            // Values are stored as given, so a null title and zero or negative numbers are
            // accepted unchanged.
            this.discNumber = discNumber;
            this.number = number;
            this.title = title;
            this.runningTime = 0;
        }
    }
}
