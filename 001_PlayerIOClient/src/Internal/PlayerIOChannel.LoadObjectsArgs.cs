/*
 * Carries a list of database object ids as a message. Serialize writes each non-null id as a
 * length-delimited tag 1 submessage, and Deserialize appends each tag 1 submessage to the list.
 * CalculateSize counts the same entries, so its total matches what Serialize writes.
 */
using System.Collections.Generic;
namespace PlayerIOClient.Internal {
	public abstract partial class PlayerIOChannel {
		public class LoadObjectsArgs: IMessage {
			/// <summary>
			/// Each id is written as its own tag 1 submessage.
			/// </summary>
			public List<DatabaseObjectId> ObjectIds { get; set; }

			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if (ObjectIds!=null && ObjectIds.Count>0) {
					foreach(DatabaseObjectId item in ObjectIds) {
						// Null ids are skipped in both Serialize and CalculateSize.
						if (item!=null) {
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteMessage(item, sizeCacheId);
						}
					}
				}
			}
			public void Deserialize(MessageReader reader) {
				int num;
				WireType type;
				// Unknown tags are skipped, but a tag 1 field with any other wire type throws
				// MessageParseException.
				while(reader.ReadHeader(out num, out type)) {
					switch(num) {
					case 1:
						if (type==WireType.LengthDelimited) {
							// Created only when needed, so a message with no tag 1 fields leaves
							// ObjectIds null, and existing entries are kept and appended to.
							if (ObjectIds==null) {
								ObjectIds=new List<DatabaseObjectId>();
							}
							this.ObjectIds.Add(reader.ReadMessage<DatabaseObjectId>(new DatabaseObjectId()));
						} else {
							throw new MessageParseException(1, "ObjectIds");
						}
						break;
					default:
						reader.Skip(num, type);
						break;
					}
				}
			}
			/// <summary>
			/// Changing ObjectIds after sizing needs a new size id, because a repeated id returns
			/// the stored size.
			/// </summary>
			object cachedSizeId;
			int cachedSize;
			public int CalculateSize(object sizeCacheId) {
				// Cached by reference to the size id.
				if (cachedSizeId==sizeCacheId) {
					return cachedSize;
				}
				int size=0;
				if (ObjectIds!=null && ObjectIds.Count>0) {
					foreach(DatabaseObjectId item in this.ObjectIds) {
						if (item!=null) {
							size+=SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(item, sizeCacheId);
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
