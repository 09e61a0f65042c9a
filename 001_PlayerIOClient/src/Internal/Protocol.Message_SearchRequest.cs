/*
 * Decodes a search request and computes its encoded size. The fields are room type in field 1,
 * repeated search criteria entries in field 2, result limit and offset as varints in fields 3 and
 * 4, and the dev-rooms flag in field 5. Fields may arrive in any order; unknown numbers are
 * skipped, and a known number with the wrong wire type throws MessageParseException.
 */
using System.Collections.Generic;
namespace PlayerIOClient.Internal {
	public abstract partial class PlayerIOChannel {
		public partial class Message_SearchRequest: IMessage {

			public void Deserialize(MessageReader reader) {
				int num;
				WireType type;
				while(reader.ReadHeader(out num, out type)) {
					switch(num) {
					case 1:
						if (type==WireType.LengthDelimited) {
							RoomType=reader.ReadString();
						} else {
							throw new MessageParseException(1, "RoomType");
						}
						break;
					case 2:
						if (type==WireType.LengthDelimited) {
							// Criteria entries accumulate in arrival order in a list created on
							// first use; with no field-2 entries SearchCriteria stays as it was.
							if (SearchCriteria==null) {
								SearchCriteria=new List<KeyValuePair>();
							}
							this.SearchCriteria.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
						} else {
							throw new MessageParseException(2, "SearchCriteria");
						}
						break;
					case 3:
						if (type==WireType.Varint) {
							ResultLimit=reader.ReadInt32();
						} else {
							throw new MessageParseException(3, "ResultLimit");
						}
						break;
					case 4:
						if (type==WireType.Varint) {
							ResultOffset=reader.ReadInt32();
						} else {
							throw new MessageParseException(4, "ResultOffset");
						}
						break;
					case 5:
						if (type==WireType.Varint) {
							OnlyDevRooms=reader.ReadBool();
						} else {
							throw new MessageParseException(5, "OnlyDevRooms");
						}
						break;
					default:
						reader.Skip(num, type);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId==sizeCacheId) {
					return cachedSize;
				}
				int size=0;
				if (RoomType!=null) {
					size+=SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(RoomType);
				}
				if (SearchCriteria!=null && SearchCriteria.Count>0) {
					foreach(KeyValuePair msg in SearchCriteria) {
						if (msg!=null) {
							size+=SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(msg, sizeCacheId);
						}
					}
				}
				// A zero limit, a zero offset and a false flag add nothing, matching their
				// omission on the wire; for example, limit 10 with offset 0 adds only field 3's
				// tag and varint.
				if (ResultLimit!=0) {
					size+=SizeCalculator.GetTagSize(3) + SizeCalculator.GetInt32Size(ResultLimit);
				}
				if (ResultOffset!=0) {
					size+=SizeCalculator.GetTagSize(4) + SizeCalculator.GetInt32Size(ResultOffset);
				}
				if (OnlyDevRooms!=false) {
					size+=SizeCalculator.GetTagSize(5) + SizeCalculator.GetBoolSize(OnlyDevRooms);
				}
				cachedSizeId=sizeCacheId;
				cachedSize=size;
				return size;
			}
		}
	}
}
