using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    /// <summary>
    /// A DatabaseObject built from what the server sent: its core holds the properties. Without an
    /// owner it is a nested object, held by its parent and saved through the root that holds it.
    /// </summary>
    class ServerDatabaseObject : DatabaseObject
    {
        public ServerDatabaseObject(BigDB owner, string table, string key, string version, List<PlayerIOChannel.DatabaseProperty> properties, bool createIfMissingSave)
            : base(owner, table, key, version, new DatabaseObjectCore(properties, owner == null), createIfMissingSave)
        {
        }
    }
}
