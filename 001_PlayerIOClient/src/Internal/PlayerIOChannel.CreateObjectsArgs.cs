/*
 * Encodes and decodes the arguments of a create-objects request as a protocol-buffer-style tagged
 * message. Field 1 holds each NewDatabaseObject as a nested length-delimited message, and field 2
 * holds the LoadExisting flag. Serialize and CalculateSize apply the same skip rules, so the
 * reported size matches what is written. Deserialize reverses Serialize and passes over unknown
 * field numbers.
 */
using System.Collections.Generic;
namespace PlayerIOClient.Internal {
	public abstract partial class PlayerIOChannel {
		public class CreateObjectsArgs: IMessage {
			public bool LoadExisting { get; set; }
			public List<NewDatabaseObject> Objects { get; set; }

			public void Serialize(MessageWriter writer, object sizeCacheId) {
				// Null entries are dropped, so a list of three with one null writes two field-1
				// entries; an empty or null list writes nothing.
				if (Objects!=null && Objects.Count>0) {
					foreach(NewDatabaseObject msg in Objects) {
						if (msg!=null) {
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteMessage(msg, sizeCacheId);
						}
					}
				}
				// False is the default and is left off the wire; a decoder that sees no field 2
				// leaves LoadExisting false.
				if (LoadExisting!=false) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteBool(LoadExisting);
				}
			}
			public void Deserialize(MessageReader reader) {
				int num;
				WireType type;
				while(reader.ReadHeader(out num, out type)) {
					switch(num) {
					case 1:
						if (type==WireType.LengthDelimited) {
							// The list is created on the first field-1 entry, so input with no
							// objects leaves Objects as it was; entries are appended in wire
							// order.
							if (Objects==null) {
								Objects=new List<NewDatabaseObject>();
							}
							this.Objects.Add(reader.ReadMessage<NewDatabaseObject>(new NewDatabaseObject()));
						} else {
							throw new MessageParseException(1, "Objects");
						}
						break;
					case 2:
						if (type==WireType.Varint) {
							LoadExisting=reader.ReadBool();
						} else {
							throw new MessageParseException(2, "LoadExisting");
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
				// Sizes are cached per sizeCacheId reference: a repeat call with the same id
				// returns the earlier total without reading the fields, so a caller that changes
				// Objects or LoadExisting must pass a new id.
				if (cachedSizeId==sizeCacheId) {
					return cachedSize;
				}
				int size=0;
				if (Objects!=null && Objects.Count>0) {
					foreach(NewDatabaseObject msg in Objects) {
						if (msg!=null) {
							size+=SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(msg, sizeCacheId);
						}
					}
				}
				if (LoadExisting!=false) {
					size+=SizeCalculator.GetTagSize(2) + SizeCalculator.GetBoolSize(LoadExisting);
				}
				cachedSizeId=sizeCacheId;
				cachedSize=size;
				return size;
			}
		}
	}
}
