/*
 * Carries a machine's details (access key, development flag, port list, name, version, id, OS, CPU
 * and RAM figures), writes them as tag-value pairs through a MessageWriter, rebuilds them from a
 * MessageReader, and predicts the encoded byte count. CalculateSize and Serialize walk the same
 * fields in the same ascending order under the same skip rules, so the total they agree on is the
 * number of bytes Serialize emits. The total is cached per token object in cachedSizeId and
 * cachedSize; Serialize also takes a token but never reads it. Deserialize fills the existing
 * instance in place rather than building a new one.
 */
namespace PlayerIOClient.Internal {
    public abstract partial class PlayerIOChannel {
        /// <summary>
        /// Machine report message. Fields 1 to 5 then 10 to 18; numbers 6 to 9 are unused here and
        /// fall to Skip when read. Zero uints, false and null are never written, so they read back
        /// as defaults.
        /// </summary>
        public partial class JoinClusterArgs: IMessage {
            private string clusterAccessKey;

            public string ClusterAccessKey {
                get {return clusterAccessKey;}
                set {clusterAccessKey = value;}
            }

            private bool isDevelopmentServer;

            public bool IsDevelopmentServer {
                get {return isDevelopmentServer;}
                set {isDevelopmentServer = value;}
            }

            /// <summary>
            /// May be null; Serialize and CalculateSize treat null and an empty list alike and emit
            /// nothing for field 3.
            /// </summary>
            private System.Collections.Generic.List<int> ports;

            /// <summary>
            /// The setter keeps the caller's list object itself, so adding to that list afterwards
            /// changes what is later written and counted.
            /// </summary>
            public System.Collections.Generic.List<int> Ports {
                get {return ports;}
                set {ports = value;}
            }

            private string machineName;

            public string MachineName {
                get {return machineName;}
                set {machineName = value;}
            }

            private string version;

            public string Version {
                get {return version;}
                set {version = value;}
            }

            private string machineId;

            public string MachineId {
                get {return machineId;}
                set {machineId = value;}
            }

            private string os;

            public string OS {
                get {return os;}
                set {os = value;}
            }

            private string cpu;

            public string CPU {
                get {return cpu;}
                set {cpu = value;}
            }

            private uint cpuCores;

            public uint CpuCores {
                get {return cpuCores;}
                set {cpuCores = value;}
            }

            private uint cpuLogicalCores;

            public uint CpuLogicalCores {
                get {return cpuLogicalCores;}
                set {cpuLogicalCores = value;}
            }

            private uint cpuAddressWidth;

            public uint CpuAddressWidth {
                get {return cpuAddressWidth;}
                set {cpuAddressWidth = value;}
            }

            private uint cpuMaxClockSpeed;

            public uint CpuMaxClockSpeed {
                get {return cpuMaxClockSpeed;}
                set {cpuMaxClockSpeed = value;}
            }

            private uint ramMegabytes;

            public uint RamMegabytes {
                get {return ramMegabytes;}
                set {ramMegabytes = value;}
            }

            private uint ramSpeed;

            public uint RamSpeed {
                get {return ramSpeed;}
                set {ramSpeed = value;}
            }

            /// <summary>
            /// Writes every set field as a tag followed by its value, in ascending order 1 to 5
            /// then 10 to 18. The sizeCacheId argument is never consulted, so this method does not
            /// depend on an earlier CalculateSize call.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                // Only null suppresses a string, so an empty string is still written with its tag,
                // unlike a null one.
                if(this.ClusterAccessKey != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.ClusterAccessKey);
                }
                // False is dropped, so an absent flag and false look the same to the reader.
                if(this.IsDevelopmentServer) {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteBool(this.IsDevelopmentServer);
                }
                // Ports go out unpacked: one tag per element, so three ports write three
                // tag-varint pairs.
                if(this.Ports != null && this.Ports.Count > 0) {
                    // The list order is the order on the wire, and Deserialize appends in arrival
                    // order, so a round trip keeps the ports in sequence, duplicates included.
                    foreach(int element in this.Ports) {
                        writer.WriteTag(3, WireType.Varint);
                        // Negative ints encode as ten-byte varints under standard protobuf int32
                        // rules, which GetInt32Size must match.
                        writer.WriteInt32(element);
                    }
                }
                if(this.MachineName != null) {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(this.MachineName);
                }
                if(this.Version != null) {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(this.Version);
                }
                if(this.MachineId != null) {
                    writer.WriteTag(10, WireType.LengthDelimited);
                    writer.WriteString(this.MachineId);
                }
                if(this.OS != null) {
                    writer.WriteTag(11, WireType.LengthDelimited);
                    writer.WriteString(this.OS);
                }
                if(this.CPU != null) {
                    writer.WriteTag(12, WireType.LengthDelimited);
                    writer.WriteString(this.CPU);
                }
                // Zero is treated as not set; a real zero count cannot be told apart from absence.
                if(this.CpuCores != 0U) {
                    writer.WriteTag(13, WireType.Varint);
                    // Counts go out as unsigned varints, so a value near uint.MaxValue takes five
                    // bytes while small values take one.
                    writer.WriteUInt32(this.CpuCores);
                }
                if(this.CpuLogicalCores != 0U) {
                    writer.WriteTag(14, WireType.Varint);
                    writer.WriteUInt32(this.CpuLogicalCores);
                }
                if(this.CpuAddressWidth != 0U) {
                    writer.WriteTag(15, WireType.Varint);
                    writer.WriteUInt32(this.CpuAddressWidth);
                }
                if(this.CpuMaxClockSpeed != 0U) {
                    writer.WriteTag(16, WireType.Varint);
                    writer.WriteUInt32(this.CpuMaxClockSpeed);
                }
                if(this.RamMegabytes != 0U) {
                    writer.WriteTag(17, WireType.Varint);
                    writer.WriteUInt32(this.RamMegabytes);
                }
                if(this.RamSpeed != 0U) {
                    writer.WriteTag(18, WireType.Varint);
                    writer.WriteUInt32(this.RamSpeed);
                }
            }

            /// <summary>
            /// Assigns into the current instance without clearing it first. A field missing from
            /// the input keeps its previous value, and a scalar field that appears twice ends with
            /// the last value read. Ports are appended to any list already present, so reading two
            /// messages into one object merges their ports.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int fieldNumber;
                WireType wireType;
                // Reads until no header remains; unknown numbers, including 6 to 9, are skipped.
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch(fieldNumber) {
                    case 1:
                        // A known field number with the wrong wire type throws
                        // MessageParseException with the number and a name. Fields assigned before
                        // that point stay assigned on the instance.
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(1, "ClusterAccessKey");
                        }
                        this.ClusterAccessKey = reader.ReadString();
                        break;
                    case 2:
                        if(wireType != WireType.Varint) {
                            throw new MessageParseException(2, "IsDevelopmentServer");
                        }
                        // A false sent explicitly by another writer is accepted here, even though
                        // Serialize itself never writes false.
                        this.IsDevelopmentServer = reader.ReadBool();
                        break;
                    // Only unpacked form is accepted; a packed list arrives length-delimited and
                    // throws here.
                    case 3:
                        if(wireType != WireType.Varint) {
                            throw new MessageParseException(3, "Ports");
                        }
                        // The list is created lazily, so it stays null when no port was sent, and
                        // each entry is appended in arrival order.
                        if(this.Ports == null) this.Ports = new System.Collections.Generic.List<int>();
                        this.Ports.Add(reader.ReadInt32());
                        break;
                    case 4:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(4, "MachineName");
                        }
                        this.MachineName = reader.ReadString();
                        break;
                    case 5:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(5, "Version");
                        }
                        this.Version = reader.ReadString();
                        break;
                    case 10:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(10, "MachineId");
                        }
                        this.MachineId = reader.ReadString();
                        break;
                    case 11:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(11, "os");
                        }
                        this.OS = reader.ReadString();
                        break;
                    case 12:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(12, "cpu");
                        }
                        this.CPU = reader.ReadString();
                        break;
                    case 13:
                        if(wireType != WireType.Varint) {
                            throw new MessageParseException(13, "cpuCores");
                        }
                        // A varint that reads back as zero leaves the count at zero, the same
                        // state as when field 13 never arrived.
                        this.CpuCores = reader.ReadUInt32();
                        break;
                    case 14:
                        if(wireType != WireType.Varint) {
                            throw new MessageParseException(14, "cpuLogicalCores");
                        }
                        this.CpuLogicalCores = reader.ReadUInt32();
                        break;
                    case 15:
                        if(wireType != WireType.Varint) {
                            throw new MessageParseException(15, "cpuAddressWidth");
                        }
                        this.CpuAddressWidth = reader.ReadUInt32();
                        break;
                    case 16:
                        if(wireType != WireType.Varint) {
                            throw new MessageParseException(16, "cpuMaxClockSpeed");
                        }
                        this.CpuMaxClockSpeed = reader.ReadUInt32();
                        break;
                    case 17:
                        if(wireType != WireType.Varint) {
                            throw new MessageParseException(17, "ramMegabytes");
                        }
                        this.RamMegabytes = reader.ReadUInt32();
                        break;
                    case 18:
                        if(wireType != WireType.Varint) {
                            throw new MessageParseException(18, "ramSpeed");
                        }
                        this.RamSpeed = reader.ReadUInt32();
                        break;
                    default:
                        // Unmatched field numbers go to Skip with their wire type and the loop
                        // continues; they never raise an exception here.
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }

            /// <summary>
            /// These hold the token of the last computation and the total it produced. Both start
            /// at their defaults and change only at the end of CalculateSize.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Sizes must mirror Serialize field by field. The cache is keyed on the token object,
            /// so changing a field without a new token returns a stale total.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                // The == on object is a reference comparison, so only the very same token instance
                // hits the cache, and a distinct object forces a full recount. Calling twice with
                // token A returns the stored total on the second call without visiting any field.
                if(cachedSizeId == sizeCacheId) {
                    return this.cachedSize;
                }
                // Worked example: with every string null, the flag false, Ports null or empty and
                // all counts zero, no branch adds anything and the total stays 0, which matches
                // Serialize writing nothing.
                int tot = 0;
                if(this.ClusterAccessKey != null) {
                    // The 1 is the single tag byte for field 1. The rest is whatever GetStringSize
                    // reports for the string, and it has to match what WriteString emits.
                    tot += 1 + SizeCalculator.GetStringSize(this.ClusterAccessKey);
                }
                if(this.IsDevelopmentServer) {
                    // The flag is counted only when true, the same condition Serialize uses to
                    // write it.
                    tot += 1 + SizeCalculator.GetBoolSize(this.IsDevelopmentServer);
                }
                // Each port costs one tag byte plus its varint; for example port 8080 needs two
                // varint bytes, adding 3 to the total.
                if(this.Ports != null && this.Ports.Count > 0) {
                    foreach(int element in this.Ports) {
                        tot += 1 + SizeCalculator.GetInt32Size(element);
                    }
                }
                if(this.MachineName != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.MachineName);
                }
                if(this.Version != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.Version);
                }
                if(this.MachineId != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.MachineId);
                }
                if(this.OS != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.OS);
                }
                if(this.CPU != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.CPU);
                }
                // Field numbers up to 15 take one tag byte, so the fixed 1 is exact for 13 to 15.
                if(this.CpuCores != 0U) {
                    // A CpuCores of 4, for example, adds 1 tag byte plus GetUInt32Size(4); any
                    // value below 128 fits one varint byte, so it adds 2.
                    tot += 1 + SizeCalculator.GetUInt32Size(this.CpuCores);
                }
                if(this.CpuLogicalCores != 0U) {
                    tot += 1 + SizeCalculator.GetUInt32Size(this.CpuLogicalCores);
                }
                if(this.CpuAddressWidth != 0U) {
                    tot += 1 + SizeCalculator.GetUInt32Size(this.CpuAddressWidth);
                }
                // From field 16 the tag varint grows to two bytes: (16 << 3) is 128, which no
                // longer fits in seven bits, hence GetTagSize instead of 1.
                if(this.CpuMaxClockSpeed != 0U) {
                    tot += SizeCalculator.GetTagSize(16) + SizeCalculator.GetUInt32Size(this.CpuMaxClockSpeed);
                }
                if(this.RamMegabytes != 0U) {
                    tot += SizeCalculator.GetTagSize(17) + SizeCalculator.GetUInt32Size(this.RamMegabytes);
                }
                if(this.RamSpeed != 0U) {
                    tot += SizeCalculator.GetTagSize(18) + SizeCalculator.GetUInt32Size(this.RamSpeed);
                }
                // The token is recorded only after the whole total is summed, so the next call
                // with this same token returns tot unchanged.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = tot;
                return tot;
            }
        }
    }
}
