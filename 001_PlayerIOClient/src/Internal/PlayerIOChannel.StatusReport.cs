/*
 * Holds a status report made of a state string and a list of API endpoint strings, and converts it
 * to and from a tagged wire format. Serialize writes field 1 and then one field 2 for each
 * non-null endpoint. Deserialize reads headers until the reader stops and skips unknown fields.
 * CalculateSize adds up sizes by the same rules and caches the total per token.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    public abstract partial class PlayerIOChannel
    {
        public class StatusReportOutput : IMessage
        {
            /// <summary>
            /// Compared by reference with the caller's token, so a repeated token returns the
            /// stored size even if the properties changed since.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;

            public string State { get; set; }
            public List<string> APIEndpoints { get; set; }

            public void Serialize(MessageWriter writer, object sizeCacheId)
            {
                if (State != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(State);
                }

                if (APIEndpoints != null && APIEndpoints.Count != 0) {
                    // Null entries are skipped, so a list holding only nulls writes no field 2 at
                    // all.
                    foreach (string endpoints in APIEndpoints)
                        if (endpoints != null) {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteString(endpoints);
                        }
                }
            }
        
            public void Deserialize(MessageReader reader)
            {
                int fieldNumber;
                WireType wireType;
                // Fields may come in any order; a repeated field 1 leaves State holding the last
                // value read.
                while (reader.ReadHeader (out fieldNumber, out wireType))
                {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == WireType.LengthDelimited)
                            State = reader.ReadString();
                        else
                            throw new MessageParseException(1, "State");
                        break;
                    case 2:
                        if (wireType == WireType.LengthDelimited) {
                            // The list is created only when field 2 appears, so a message without
                            // endpoints leaves APIEndpoints null, not empty.
                            if (APIEndpoints == null)
                                APIEndpoints = new List<string>();
                            APIEndpoints.Add(reader.ReadString());
                        } else
                            throw new MessageParseException(2, "APIEndpoints");
                        break;
                    default:
                        // Unknown fields are passed over, not rejected.
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }

            public int CalculateSize (object sizeCacheId)
            {
                // With token A, the first call computes and stores the size, and a second call
                // with A returns it unchanged.
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;

                if (State != null)
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(State);
                if (APIEndpoints != null && APIEndpoints.Count != 0) {
                    foreach (string endpoints in APIEndpoints)
                        if (endpoints != null) size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(endpoints);
                } 

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }
}
