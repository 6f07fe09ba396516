/*
 * Holds one set of authentication details (type, user name and password), each set once by a
 * constructor and only readable afterward.
 */
namespace BestHTTP.Authentication
{
    public sealed class Credentials
    {
        #region Public Properties

        // Authentication type
        public AuthenticationTypes Type { get; private set; }

        // Name
        public string UserName { get; private set; }

        // Password
        public string Password { get; private set; }

        #endregion
        
        #region Constructors

        /// <summary>
        /// Basic credential
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="password">Password to use.</param>
        public Credentials(string userName, string password)
            :this(AuthenticationTypes.Unknown, userName, password)
        {}

        /// <summary>
        /// The two-argument constructor forwards here with AuthenticationTypes.Unknown; values are
        /// stored as given, with no null or empty checks.
        /// </summary>
        public Credentials(AuthenticationTypes type, string userName, string password)
        {
            this.Type = type;
            this.UserName = userName;
            this.Password = password;
        }

        #endregion
    }
}
