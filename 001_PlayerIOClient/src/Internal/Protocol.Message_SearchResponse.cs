/*
 * Holds the rooms returned by a search as a repeated nested Message_RoomInfo in field 1, with
 * Serialize, Deserialize and CalculateSize each handling that single list.
 */
using System.Collections.Generic;
namespace PlayerIOClient.Internal {
	public abstract partial class PlayerIOChannel {
		public class Message_SearchResponse: IMessage {
			public List<Message_RoomInfo> Rooms { get; set; }

			public void Serialize(MessageWriter writer, object sizeCacheId) {
				// Null rooms are skipped in both writing and sizing, so the two stay in step; an
				// empty list writes nothing, and decoding it leaves Rooms null.
				if (Rooms!=null && Rooms.Count>0) {
					foreach(Message_RoomInfo msg in Rooms) {
						if (msg!=null) {
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteMessage(msg, sizeCacheId);
						}
					}
				}
			}
			public void Deserialize(MessageReader reader) {
				int num;
				WireType type;
				while(reader.ReadHeader(out num, out type)) {
					switch(num) {
					case 1:
						if (type==WireType.LengthDelimited) {
							if (Rooms==null) {
								Rooms=new List<Message_RoomInfo>();
							}
							// Each field-1 entry is parsed into a fresh Message_RoomInfo and
							// appended, so room order on the wire is preserved.
							this.Rooms.Add(reader.ReadMessage<Message_RoomInfo>(new Message_RoomInfo()));
						} else {
							throw new MessageParseException(1, "Rooms");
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
				if (Rooms!=null && Rooms.Count>0) {
					foreach(Message_RoomInfo msg in Rooms) {
						if (msg!=null) {
							size+=SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(msg, sizeCacheId);
						}
					}
				}
				cachedSizeId=sizeCacheId;
				cachedSize=size;
				return size;
			}
		}
	}
}
