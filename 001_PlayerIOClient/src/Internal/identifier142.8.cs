namespace PlayerIOClient.Internal {
    public abstract partial class identifier142 {
        public partial class identifier737: IMessage {
#pragma warning disable
            /// <summary>
            /// Size cache fields for the same token scheme used by the other messages in this
            /// group.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;

            private string value738;

            public string identifier738 {
                get {return value738;}
                set {value738 = value;}
            }

            private string value739;

            public string identifier739 {
                get {return value739;}
                set {value739 = value;}
            }

            private uint value740;

            public uint identifier740 {
                get {return value740;}
                set {value740 = value;}
            }

            private uint value741;

            public uint identifier741 {
                get {return value741;}
                set {value741 = value;}
            }

            private uint value742;

            public uint identifier742 {
                get {return value742;}
                set {value742 = value;}
            }

            private bool value743;

            public bool identifier743 {
                get {return value743;}
                set {value743 = value;}
            }

            private byte[] value744;

            public byte[] identifier744 {
                get {return value744;}
                set {value744 = value;}
            }

            /// <summary>
            /// Repeated nested messages; the list may be null, and null stands for no entries.
            /// </summary>
            private System.Collections.Generic.List<identifier142.identifier214> value745;

            public System.Collections.Generic.List<identifier142.identifier214> identifier745 {
                get {return value745;}
                set {value745 = value;}
            }

            private string value746;

            public string identifier746 {
                get {return value746;}
                set {value746 = value;}
            }

            private string value747;

            public string identifier747 {
                get {return value747;}
                set {value747 = value;}
            }

            private string value748;

            public string identifier748 {
                get {return value748;}
                set {value748 = value;}
            }

            private string value749;

            public string identifier749 {
                get {return value749;}
                set {value749 = value;}
            }

            /// <summary>
            /// Repeated strings; a null list and an empty list both mean no entries.
            /// </summary>
            private System.Collections.Generic.List<string> value750;

            public System.Collections.Generic.List<string> identifier750 {
                get {return value750;}
                set {value750 = value;}
            }

            private uint value751;

            public uint identifier751 {
                get {return value751;}
                set {value751 = value;}
            }

            private string value752;

            public string identifier752 {
                get {return value752;}
                set {value752 = value;}
            }

            private string value753;

            public string identifier753 {
                get {return value753;}
                set {value753 = value;}
            }

            private string value754;

            public string identifier754 {
                get {return value754;}
                set {value754 = value;}
            }
#pragma warning restore

        }
    }
}
