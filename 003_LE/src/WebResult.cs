/*
 * Holds one field-name and value pair from an online lookup; the constants are field names a
 * result can carry, such as ARTIST or SUBTITLE. Both properties are plain strings with no checks,
 * so null or empty values pass through unchanged.
 */
using System;

namespace LE
{
    /// <summary>
    /// Class to hold values of a web result
    /// </summary>
    public class WebResult
    {
        /// <summary>
        /// String constants
        /// </summary>
        public const string WEBRESULTVALUE_ARTIST = "ARTIST";
        public const string WEBRESULTVALUE_ACTOR = "ACTOR";
        public const string WEBRESULTVALUE_DIRECTOR = "DIRECTOR";
        public const string WEBRESULTVALUE_CATEGORYAMAZON = "AMAZONCATEGORY";
        public const string WEBRESULTVALUE_CATEGORYLOC = "LOCCATEGORY";
        public const string WEBRESULTVALUE_SUBTITLE = "SUBTITLE";

        private string field;
        public string Field
        {
            get { return field; }
            set { field = value; }
        }

        /// <summary>
        /// Because the field is named value, the setter and the constructor use this.value to tell
        /// the field apart from the incoming value.
        /// </summary>
        private string value;
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public WebResult(string field, string value)
        {
            this.field = field;
            this.value = value;
        }
    }
}
