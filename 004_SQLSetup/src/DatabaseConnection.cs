/*
 * Holds a SQL Server address and its credentials, and turns them into an ADO.NET connection string
 * for the callers that open SqlConnections. Choosing Windows authentication replaces the user name
 * and password with SSPI.
 */
namespace SQLSetup
{
    public class DatabaseConnection
    {
        string server;
        bool useWindowsAuthentication;
        string username;
        string password;

        public string Server
        {
            get { return server; }
            set { server = value; }
        }

        public bool UseWindowsAuthentication
        {
            get { return useWindowsAuthentication; }
            set { useWindowsAuthentication = value; }
        }

        public string Username
        {
            get { return username; }
            set { username = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public DatabaseConnection(string server, bool useWindowsAuthentication, string username, string pasword)
        {
            this.server = server;
            this.useWindowsAuthentication = useWindowsAuthentication;
            this.username = username;
            this.password = pasword;
        }

        /// <summary>
        /// For server ".\S", user "u" and password "p", this gives "data source=.\S;User
        /// Id=u;Password=p"; with Windows authentication it gives "data source=.\S;integrated
        /// security=SSPI;" and ignores both credentials.
        /// </summary>
        public string GetConnectionString()
        {
            string credentials = string.Empty;
            if (useWindowsAuthentication == true)
            {
                credentials = "integrated security=SSPI;";
            }
            else
            {
                credentials = "User Id=" + QuoteValue(username) + ";Password=" + QuoteValue(password);
            }
            return "data source=" + server + ";" + credentials;
        }

        private static string QuoteValue(string value)
        {
            if (string.IsNullOrEmpty(value) || (value.IndexOfAny(new[] { ';', '=', '"', '\'' }) < 0 && value.Trim() == value))
            {
                return value;
            }
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
