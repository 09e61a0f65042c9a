/*
 * Writes the arguments of a save-object-changes request: the lock type as a varint in field 1,
 * each non-null Changeset as a nested message in field 2, and CreateIfMissing in field 3, each
 * omitted at its default.
 */
using System.Collections.Generic;
namespace PlayerIOClient.Internal {
	public abstract partial class PlayerIOChannel {
		public partial class SaveObjectChangesArgs: IMessage {
			object cachedSizeId;
			int cachedSize;
			public LockType LockType { get; set; }
			public List<Changeset> Changesets { get; set; }
			public bool CreateIfMissing { get; set; }

			public void Serialize(MessageWriter writer, object sizeCacheId) {
				// A LockType of zero is the enum's default and is not written.
				if (LockType != 0) {
					writer.WriteTag(1, WireType.Varint);
					writer.WriteInt32((int)LockType);
				}
				if (Changesets!=null && Changesets.Count>0) {
					foreach(Changeset msg in Changesets) {
						if (msg!=null) {
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(msg, sizeCacheId);
						}
					}
				}
				if (CreateIfMissing!=false) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteBool(CreateIfMissing);
				}
			}
		}
	}
}
