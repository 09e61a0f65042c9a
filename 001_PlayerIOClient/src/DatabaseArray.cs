using PlayerIOClient.Internal;

namespace PlayerIOClient
{
    /// <summary>
    /// An array of values inside a DatabaseObject. Its values are stored by integer index, so a
    /// property expression reaches them as, for example, "items.2".
    /// </summary>
    public class DatabaseArray
    {
        /// <summary>
        /// The storage and path logic live in the same shared core as DatabaseObject's, keyed by
        /// index.
        /// </summary>
        internal DatabaseCore<int> Core;

        public DatabaseArray()
        {
            this.Core = new DatabaseArrayCore();
        }

        /// <summary>
        /// An array read from the database is built around the core that holds the server's items.
        /// </summary>
        internal DatabaseArray(DatabaseCore<int> core)
        {
            this.Core = core;
        }
    }
}
