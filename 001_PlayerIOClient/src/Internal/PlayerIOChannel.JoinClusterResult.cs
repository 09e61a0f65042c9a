/*
 * Holds the values returned when joining a cluster. These are an instance id and cluster name,
 * per-room limits on players, CPU watch time, memory and room-close API requests, a code-scan
 * flag, an encryption key, endpoint lists, development-server version and download details, API
 * server name and version, and an activity log. Each value is a private field behind a get and set
 * property that stores and returns it unchanged, with no validation.
 */
namespace PlayerIOClient.Internal {
    public abstract partial class PlayerIOChannel {
        public partial class JoinClusterResult: IMessage {
#pragma warning disable
            /// <summary>
            /// Size cache fields for the same token scheme used by the other messages in this
            /// group.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;

            private string instanceId;

            public string InstanceId {
                get {return instanceId;}
                set {instanceId = value;}
            }

            private string joinedClusterName;

            public string JoinedClusterName {
                get {return joinedClusterName;}
                set {joinedClusterName = value;}
            }

            /// <summary>
            /// The limits are uints, so they range from 0 to 4294967295 and cannot be negative.
            /// Zero is also what a new instance holds before anything is set.
            /// </summary>
            private uint maxPlayersPerRoom;

            public uint MaxPlayersPerRoom {
                get {return maxPlayersPerRoom;}
                set {maxPlayersPerRoom = value;}
            }

            private uint maxCPUWatchTime;

            public uint MaxCPUWatchTime {
                get {return maxCPUWatchTime;}
                set {maxCPUWatchTime = value;}
            }

            private uint maxRoomMB;

            public uint MaxRoomMB {
                get {return maxRoomMB;}
                set {maxRoomMB = value;}
            }

            private bool codescanGameCode;

            public bool CodescanGameCode {
                get {return codescanGameCode;}
                set {codescanGameCode = value;}
            }

            private byte[] encryptionKey;

            /// <summary>
            /// The getter and setter hand over the same array reference, so bytes changed through
            /// any holder of that reference change the stored key too. A caller that wants its own
            /// key has to clone the array.
            /// </summary>
            public byte[] EncryptionKey {
                get {return encryptionKey;}
                set {encryptionKey = value;}
            }

            /// <summary>
            /// Repeated nested messages; the list may be null, and null stands for no entries.
            /// </summary>
            private System.Collections.Generic.List<PlayerIOChannel.HostEndpoint> validEndpoints;

            /// <summary>
            /// Because null means no entries and the setter accepts null, code that loops over this
            /// list must check for null first.
            /// </summary>
            public System.Collections.Generic.List<PlayerIOChannel.HostEndpoint> ValidEndpoints {
                get {return validEndpoints;}
                set {validEndpoints = value;}
            }

            private string developmentServerRequiredVersion;

            public string DevelopmentServerRequiredVersion {
                get {return developmentServerRequiredVersion;}
                set {developmentServerRequiredVersion = value;}
            }

            private string developmentServerLatestVersion;

            public string DevelopmentServerLatestVersion {
                get {return developmentServerLatestVersion;}
                set {developmentServerLatestVersion = value;}
            }

            private string developmentServerDownloadUrl;

            public string DevelopmentServerDownloadUrl {
                get {return developmentServerDownloadUrl;}
                set {developmentServerDownloadUrl = value;}
            }

            private string developmentServerReleaseNotes;

            public string DevelopmentServerReleaseNotes {
                get {return developmentServerReleaseNotes;}
                set {developmentServerReleaseNotes = value;}
            }

            /// <summary>
            /// Repeated strings; a null list and an empty list both mean no entries.
            /// </summary>
            private System.Collections.Generic.List<string> apiEndpoints;

            /// <summary>
            /// Stores the list reference as given, so an entry added to the caller's list
            /// afterwards appears here too.
            /// </summary>
            public System.Collections.Generic.List<string> APIEndpoints {
                get {return apiEndpoints;}
                set {apiEndpoints = value;}
            }

            /// <summary>
            /// Like the other counters, this starts at zero on a new instance.
            /// </summary>
            private uint maxRoomCloseAPIRequests;

            public uint MaxRoomCloseAPIRequests {
                get {return maxRoomCloseAPIRequests;}
                set {maxRoomCloseAPIRequests = value;}
            }

            private string apiServerName;

            public string ApiServerName {
                get {return apiServerName;}
                set {apiServerName = value;}
            }

            private string apiServerVersion;

            public string ApiServerVersion {
                get {return apiServerVersion;}
                set {apiServerVersion = value;}
            }

            /// <summary>
            /// All the string properties start as null on a new instance and accept null on set.
            /// </summary>
            private string activityLog;

            public string ActivityLog {
                get {return activityLog;}
                set {activityLog = value;}
            }
#pragma warning restore

        }
    }
}
