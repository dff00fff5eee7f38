/*
 * Holds the result of one task run for an account: the account name, a success flag and free-text
 * details, all as plain read-write properties.
 */
namespace LE
{
    public class UserTask
    {
        private string username;
        private bool succeeded;
        private string details;

        public string Username
        {
            get { return username; }
            set { username = value; }
        }

        public bool Succeeded
        {
            get { return succeeded; }
            set { succeeded = value; }
        }

        public string Details
        {
            get { return details; }
            set { details = value; }
        }

        /// <summary>
        /// A new instance starts out marked as succeeded, with empty strings rather than nulls.
        /// </summary>
        public UserTask()
        {
            username = string.Empty;
            succeeded = true;
            details = string.Empty;
        }
    }
}
