namespace PlayerIOClient.Internal {
    public abstract partial class identifier142 {
        /// <summary>
        /// Machine report message. Fields 1 to 5 then 10 to 18; numbers 6 to 9 are unused here and
        /// fall to Skip when read. Zero uints, false and null are never written, so they read back
        /// as defaults.
        /// </summary>
        public partial class identifier722: IMessage {
            private string clusterAccessKey;

            public string identifier723 {
                get {return clusterAccessKey;}
                set {clusterAccessKey = value;}
            }

            private bool isDevelopmentServer;

            public bool identifier724 {
                get {return isDevelopmentServer;}
                set {isDevelopmentServer = value;}
            }

            private System.Collections.Generic.List<int> ports;

            public System.Collections.Generic.List<int> identifier725 {
                get {return ports;}
                set {ports = value;}
            }

            private string machineName;

            public string identifier726 {
                get {return machineName;}
                set {machineName = value;}
            }

            private string version;

            public string identifier727 {
                get {return version;}
                set {version = value;}
            }

            private string machineId;

            public string identifier728 {
                get {return machineId;}
                set {machineId = value;}
            }

            private string os;

            public string identifier729 {
                get {return os;}
                set {os = value;}
            }

            private string cpu;

            public string identifier730 {
                get {return cpu;}
                set {cpu = value;}
            }

            private uint cpuCores;

            public uint identifier731 {
                get {return cpuCores;}
                set {cpuCores = value;}
            }

            private uint cpuLogicalCores;

            public uint identifier732 {
                get {return cpuLogicalCores;}
                set {cpuLogicalCores = value;}
            }

            private uint cpuAddressWidth;

            public uint identifier733 {
                get {return cpuAddressWidth;}
                set {cpuAddressWidth = value;}
            }

            private uint cpuMaxClockSpeed;

            public uint identifier734 {
                get {return cpuMaxClockSpeed;}
                set {cpuMaxClockSpeed = value;}
            }

            private uint ramMegabytes;

            public uint identifier735 {
                get {return ramMegabytes;}
                set {ramMegabytes = value;}
            }

            private uint ramSpeed;

            public uint identifier736 {
                get {return ramSpeed;}
                set {ramSpeed = value;}
            }

            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if(this.identifier723 != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.identifier723);
                }
                // False is dropped, so an absent flag and false look the same to the reader.
                if(this.identifier724) {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteBool(this.identifier724);
                }
                // Ports go out unpacked: one tag per element, so three ports write three
                // tag-varint pairs.
                if(this.identifier725 != null && this.identifier725.Count > 0) {
                    foreach(int element in this.identifier725) {
                        writer.WriteTag(3, WireType.Varint);
                        // Negative ints encode as ten-byte varints under standard protobuf int32
                        // rules, which GetInt32Size must match.
                        writer.WriteInt32(element);
                    }
                }
                if(this.identifier726 != null) {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(this.identifier726);
                }
                if(this.identifier727 != null) {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(this.identifier727);
                }
                if(this.identifier728 != null) {
                    writer.WriteTag(10, WireType.LengthDelimited);
                    writer.WriteString(this.identifier728);
                }
                if(this.identifier729 != null) {
                    writer.WriteTag(11, WireType.LengthDelimited);
                    writer.WriteString(this.identifier729);
                }
                if(this.identifier730 != null) {
                    writer.WriteTag(12, WireType.LengthDelimited);
                    writer.WriteString(this.identifier730);
                }
                // Zero is treated as not set; a real zero count cannot be told apart from absence.
                if(this.identifier731 != 0U) {
                    writer.WriteTag(13, WireType.Varint);
                    writer.WriteUInt32(this.identifier731);
                }
                if(this.identifier732 != 0U) {
                    writer.WriteTag(14, WireType.Varint);
                    writer.WriteUInt32(this.identifier732);
                }
                if(this.identifier733 != 0U) {
                    writer.WriteTag(15, WireType.Varint);
                    writer.WriteUInt32(this.identifier733);
                }
                if(this.identifier734 != 0U) {
                    writer.WriteTag(16, WireType.Varint);
                    writer.WriteUInt32(this.identifier734);
                }
                if(this.identifier735 != 0U) {
                    writer.WriteTag(17, WireType.Varint);
                    writer.WriteUInt32(this.identifier735);
                }
                if(this.identifier736 != 0U) {
                    writer.WriteTag(18, WireType.Varint);
                    writer.WriteUInt32(this.identifier736);
                }
            }

            public void Deserialize(MessageReader reader) {
                int fieldNumber;
                WireType wireType;
                // Reads until no header remains; unknown numbers, including 6 to 9, are skipped.
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch(fieldNumber) {
                    case 1:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(1, "ClusterAccessKey");
                        }
                        this.identifier723 = reader.ReadString();
                        break;
                    case 2:
                        if(wireType != WireType.Varint) {
                            throw new MessageParseException(2, "IsDevelopmentServer");
                        }
                        this.identifier724 = reader.ReadBool();
                        break;
                    // Only unpacked form is accepted; a packed list arrives length-delimited and
                    // throws here.
                    case 3:
                        if(wireType != WireType.Varint) {
                            throw new MessageParseException(3, "Ports");
                        }
                        // The list is created lazily, so it stays null when no port was sent, and
                        // each entry is appended in arrival order.
                        if(this.identifier725 == null) this.identifier725 = new System.Collections.Generic.List<int>();
                        this.identifier725.Add(reader.ReadInt32());
                        break;
                    case 4:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(4, "MachineName");
                        }
                        this.identifier726 = reader.ReadString();
                        break;
                    case 5:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(5, "Version");
                        }
                        this.identifier727 = reader.ReadString();
                        break;
                    case 10:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(10, "MachineId");
                        }
                        this.identifier728 = reader.ReadString();
                        break;
                    case 11:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(11, "os");
                        }
                        this.identifier729 = reader.ReadString();
                        break;
                    case 12:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(12, "cpu");
                        }
                        this.identifier730 = reader.ReadString();
                        break;
                    case 13:
                        if(wireType != WireType.Varint) {
                            throw new MessageParseException(13, "cpuCores");
                        }
                        this.identifier731 = reader.ReadUInt32();
                        break;
                    case 14:
                        if(wireType != WireType.Varint) {
                            throw new MessageParseException(14, "cpuLogicalCores");
                        }
                        this.identifier732 = reader.ReadUInt32();
                        break;
                    case 15:
                        if(wireType != WireType.Varint) {
                            throw new MessageParseException(15, "cpuAddressWidth");
                        }
                        this.identifier733 = reader.ReadUInt32();
                        break;
                    case 16:
                        if(wireType != WireType.Varint) {
                            throw new MessageParseException(16, "cpuMaxClockSpeed");
                        }
                        this.identifier734 = reader.ReadUInt32();
                        break;
                    case 17:
                        if(wireType != WireType.Varint) {
                            throw new MessageParseException(17, "ramMegabytes");
                        }
                        this.identifier735 = reader.ReadUInt32();
                        break;
                    case 18:
                        if(wireType != WireType.Varint) {
                            throw new MessageParseException(18, "ramSpeed");
                        }
                        this.identifier736 = reader.ReadUInt32();
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }

            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Sizes must mirror Serialize field by field. The cache is keyed on the token object,
            /// so changing a field without a new token returns a stale total.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if(cachedSizeId == sizeCacheId) {
                    return this.cachedSize;
                }
                int tot = 0;
                if(this.identifier723 != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.identifier723);
                }
                if(this.identifier724) {
                    tot += 1 + SizeCalculator.GetBoolSize(this.identifier724);
                }
                // Each port costs one tag byte plus its varint; for example port 8080 needs two
                // varint bytes, adding 3 to the total.
                if(this.identifier725 != null && this.identifier725.Count > 0) {
                    foreach(int element in this.identifier725) {
                        tot += 1 + SizeCalculator.GetInt32Size(element);
                    }
                }
                if(this.identifier726 != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.identifier726);
                }
                if(this.identifier727 != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.identifier727);
                }
                if(this.identifier728 != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.identifier728);
                }
                if(this.identifier729 != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.identifier729);
                }
                if(this.identifier730 != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.identifier730);
                }
                // Field numbers up to 15 take one tag byte, so the fixed 1 is exact for 13 to 15.
                if(this.identifier731 != 0U) {
                    tot += 1 + SizeCalculator.GetUInt32Size(this.identifier731);
                }
                if(this.identifier732 != 0U) {
                    tot += 1 + SizeCalculator.GetUInt32Size(this.identifier732);
                }
                if(this.identifier733 != 0U) {
                    tot += 1 + SizeCalculator.GetUInt32Size(this.identifier733);
                }
                // From field 16 the tag varint grows to two bytes: (16 << 3) is 128, which no
                // longer fits in seven bits, hence GetTagSize instead of 1.
                if(this.identifier734 != 0U) {
                    tot += SizeCalculator.GetTagSize(16) + SizeCalculator.GetUInt32Size(this.identifier734);
                }
                if(this.identifier735 != 0U) {
                    tot += SizeCalculator.GetTagSize(17) + SizeCalculator.GetUInt32Size(this.identifier735);
                }
                if(this.identifier736 != 0U) {
                    tot += SizeCalculator.GetTagSize(18) + SizeCalculator.GetUInt32Size(this.identifier736);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = tot;
                return tot;
            }
        }
    }
}
