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

            private string value738;

            public string InstanceId {
                get {return value738;}
                set {value738 = value;}
            }

            private string value739;

            public string JoinedClusterName {
                get {return value739;}
                set {value739 = value;}
            }

            private uint value740;

            public uint MaxPlayersPerRoom {
                get {return value740;}
                set {value740 = value;}
            }

            private uint value741;

            public uint MaxCPUWatchTime {
                get {return value741;}
                set {value741 = value;}
            }

            private uint value742;

            public uint MaxRoomMB {
                get {return value742;}
                set {value742 = value;}
            }

            private bool value743;

            public bool CodescanGameCode {
                get {return value743;}
                set {value743 = value;}
            }

            private byte[] value744;

            public byte[] EncryptionKey {
                get {return value744;}
                set {value744 = value;}
            }

            /// <summary>
            /// Repeated nested messages; the list may be null, and null stands for no entries.
            /// </summary>
            private System.Collections.Generic.List<PlayerIOChannel.HostEndpoint> value745;

            public System.Collections.Generic.List<PlayerIOChannel.HostEndpoint> ValidEndpoints {
                get {return value745;}
                set {value745 = value;}
            }

            private string value746;

            public string DevelopmentServerRequiredVersion {
                get {return value746;}
                set {value746 = value;}
            }

            private string value747;

            public string DevelopmentServerLatestVersion {
                get {return value747;}
                set {value747 = value;}
            }

            private string value748;

            public string DevelopmentServerDownloadUrl {
                get {return value748;}
                set {value748 = value;}
            }

            private string value749;

            public string DevelopmentServerReleaseNotes {
                get {return value749;}
                set {value749 = value;}
            }

            /// <summary>
            /// Repeated strings; a null list and an empty list both mean no entries.
            /// </summary>
            private System.Collections.Generic.List<string> value750;

            public System.Collections.Generic.List<string> APIEndpoints {
                get {return value750;}
                set {value750 = value;}
            }

            private uint value751;

            public uint MaxRoomCloseAPIRequests {
                get {return value751;}
                set {value751 = value;}
            }

            private string value752;

            public string ApiServerName {
                get {return value752;}
                set {value752 = value;}
            }

            private string value753;

            public string ApiServerVersion {
                get {return value753;}
                set {value753 = value;}
            }

            private string value754;

            public string ActivityLog {
                get {return value754;}
                set {value754 = value;}
            }
#pragma warning restore

        }
    }
}
