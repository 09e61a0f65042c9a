/*
 * Carries the room id, new player count and closed flag of a joined notification as three tagged
 * fields, each left off the wire when it holds its default (null, 0, false). Deserialize restores
 * them and skips unknown field numbers. CalculateSize follows Serialize's rules and caches its
 * total per sizeCacheId.
 */
namespace PlayerIOClient.Internal {
	public abstract partial class PlayerIOChannel {
		public class Message_JoinedRequest: IMessage {
			public string ExtendedRoomId { get; set; }
			public int NewPlayerCount { get; set; }
			public bool Closed { get; set; }

			public void Serialize(MessageWriter writer, object sizeCacheId) {
				// An empty string is not null and is still written, so the reader gets an empty
				// string rather than null.
				if (ExtendedRoomId!=null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(ExtendedRoomId);
				}
				// Example: NewPlayerCount 0 with Closed true writes only tag 3 and its bool, so a
				// decoder leaves NewPlayerCount at 0.
				if (NewPlayerCount!=0) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(NewPlayerCount);
				}
				if (Closed!=false) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteBool(Closed);
				}
			}
			public void Deserialize(MessageReader reader) {
				int num;
				WireType type;
				// A field seen twice keeps its last value; a known field with the wrong wire type
				// throws MessageParseException naming that field.
				while(reader.ReadHeader(out num, out type)) {
					switch(num) {
					case 1:
						if (type==WireType.LengthDelimited) {
							ExtendedRoomId=reader.ReadString();
						} else {
							throw new MessageParseException(1, "ExtendedRoomId");
						}
						break;
					case 2:
						if (type==WireType.Varint) {
							NewPlayerCount=reader.ReadInt32();
						} else {
							throw new MessageParseException(2, "NewPlayerCount");
						}
						break;
					case 3:
						if (type==WireType.Varint) {
							Closed=reader.ReadBool();
						} else {
							throw new MessageParseException(3, "Closed");
						}
						break;
					default:
						reader.Skip(num, type);
						break;
					}
				}
			}
			object cachedSizeId;
			int cachedSize;
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId==sizeCacheId) {
					return cachedSize;
				}
				int size=0;
				if (ExtendedRoomId!=null) {
					size+=SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(ExtendedRoomId);
				}
				if (NewPlayerCount!=0) {
					size+=SizeCalculator.GetTagSize(2) + SizeCalculator.GetInt32Size(NewPlayerCount);
				}
				if (Closed!=false) {
					size+=SizeCalculator.GetTagSize(3) + SizeCalculator.GetBoolSize(Closed);
				}
				cachedSizeId=sizeCacheId;
				cachedSize=size;
				return size;
			}
		}
	}
}
