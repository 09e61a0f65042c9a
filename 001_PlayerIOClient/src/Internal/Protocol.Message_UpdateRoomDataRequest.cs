/*
 * Encodes and decodes an update-room-data request: the room id as a string in field 1, Visible as
 * a varint in field 2 and each non-null RoomData entry as a nested KeyValuePair in field 3.
 * Serialize and CalculateSize share the same order and default checks, so the size matches the
 * output. Deserialize accepts any order and skips unknown fields.
 */
using System.Collections.Generic;
namespace PlayerIOClient.Internal {
	public abstract partial class PlayerIOChannel {
		public class Message_UpdateRoomDataRequest: IMessage {
			public string ExtendedRoomId { get; set; }
			public int Visible { get; set; }
			public List<KeyValuePair> RoomData { get; set; }

			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if (ExtendedRoomId!=null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(ExtendedRoomId);
				}
				// Visible 0 is omitted and decodes back as 0; any non-zero value, such as 1 or 2,
				// is written unchanged.
				if (Visible!=0) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(Visible);
				}
				if (RoomData!=null && RoomData.Count>0) {
					foreach(KeyValuePair msg in RoomData) {
						if (msg!=null) {
							writer.WriteTag(3, WireType.LengthDelimited);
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
							ExtendedRoomId=reader.ReadString();
						} else {
							throw new MessageParseException(1, "ExtendedRoomId");
						}
						break;
					case 2:
						if (type==WireType.Varint) {
							Visible=reader.ReadInt32();
						} else {
							throw new MessageParseException(2, "Visible");
						}
						break;
					case 3:
						if (type==WireType.LengthDelimited) {
							// RoomData is only created when a field-3 entry arrives, so a request
							// without room data decodes with RoomData left as it was.
							if (RoomData==null) {
								RoomData=new List<KeyValuePair>();
							}
							this.RoomData.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
						} else {
							throw new MessageParseException(3, "RoomData");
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
				// A call with the same sizeCacheId object returns the stored total without
				// re-summing, so changed fields are only counted under a new id.
				if (cachedSizeId==sizeCacheId) {
					return cachedSize;
				}
				int size=0;
				if (ExtendedRoomId!=null) {
					size+=SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(ExtendedRoomId);
				}
				if (Visible!=0) {
					size+=SizeCalculator.GetTagSize(2) + SizeCalculator.GetInt32Size(Visible);
				}
				if (RoomData!=null && RoomData.Count>0) {
					foreach(KeyValuePair msg in RoomData) {
						if (msg!=null) {
							size+=SizeCalculator.GetTagSize(3) + SizeCalculator.GetMessageSize(msg, sizeCacheId);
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
