/*
 * Encodes a log request as five tagged fields: four optional strings in fields 1 to 4 and a
 * repeated nested KeyValuePair in field 5. Serialize and CalculateSize walk the fields in the same
 * order with the same null checks, so the computed size equals the bytes written. Deserialize
 * accepts fields in any order, appends each field-5 entry and skips unknown numbers.
 */
using System.Collections.Generic;
namespace PlayerIOClient.Internal {
	public abstract partial class PlayerIOChannel {
		public class Message_LogRequest: IMessage {
			public string Source { get; set; }
			public string Error { get; set; }
			public string Details { get; set; }
			public string Stacktrace { get; set; }
			public List<KeyValuePair> ExtraData { get; set; }

			public void Serialize(MessageWriter writer, object sizeCacheId) {
				// Each string is written only when non-null; an empty string still produces a tag
				// and a zero-length value.
				if (Source!=null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Source);
				}
				if (Error!=null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Error);
				}
				if (Details!=null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(Details);
				}
				if (Stacktrace!=null) {
					writer.WriteTag(4, WireType.LengthDelimited);
					writer.WriteString(Stacktrace);
				}
				// Example: ExtraData with entries A, null, B writes two field-5 messages, A then
				// B, keeping list order; the null is dropped.
				if (ExtraData!=null && ExtraData.Count>0) {
					foreach(KeyValuePair msg in ExtraData) {
						if (msg!=null) {
							writer.WriteTag(5, WireType.LengthDelimited);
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
							Source=reader.ReadString();
						} else {
							throw new MessageParseException(1, "Source");
						}
						break;
					case 2:
						if (type==WireType.LengthDelimited) {
							Error=reader.ReadString();
						} else {
							throw new MessageParseException(2, "Error");
						}
						break;
					case 3:
						if (type==WireType.LengthDelimited) {
							Details=reader.ReadString();
						} else {
							throw new MessageParseException(3, "Details");
						}
						break;
					case 4:
						if (type==WireType.LengthDelimited) {
							Stacktrace=reader.ReadString();
						} else {
							throw new MessageParseException(4, "Stacktrace");
						}
						break;
					case 5:
						if (type==WireType.LengthDelimited) {
							// The list is created on the first field-5 entry, so a message with no
							// extra data leaves ExtraData as it was; entries are appended to any
							// list already set.
							if (ExtraData==null) {
								ExtraData=new List<KeyValuePair>();
							}
							this.ExtraData.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
						} else {
							throw new MessageParseException(5, "ExtraData");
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
				// The cache test compares references, so only the exact same sizeCacheId object
				// reuses the stored total; changing fields without changing the id returns the old
				// total.
				if (cachedSizeId==sizeCacheId) {
					return cachedSize;
				}
				int size=0;
				if (Source!=null) {
					size+=SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Source);
				}
				if (Error!=null) {
					size+=SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Error);
				}
				if (Details!=null) {
					size+=SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(Details);
				}
				if (Stacktrace!=null) {
					size+=SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(Stacktrace);
				}
				if (ExtraData!=null && ExtraData.Count>0) {
					foreach(KeyValuePair msg in ExtraData) {
						if (msg!=null) {
							size+=SizeCalculator.GetTagSize(5) + SizeCalculator.GetMessageSize(msg, sizeCacheId);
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
