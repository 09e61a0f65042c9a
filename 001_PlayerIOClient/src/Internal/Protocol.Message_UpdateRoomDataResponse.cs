/*
 * Models the empty reply to an update-room-data call: Serialize writes nothing, Deserialize
 * consumes and discards every field through Skip, and CalculateSize always caches and returns
 * zero.
 */
namespace PlayerIOClient.Internal {
	public abstract partial class PlayerIOChannel {
		public class Message_UpdateRoomDataResponse: IMessage {

			public void Serialize(MessageWriter writer, object sizeCacheId) {
			}
			public void Deserialize(MessageReader reader) {
				int num;
				WireType type;
				while(reader.ReadHeader(out num, out type)) {
					switch(num) {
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
				cachedSizeId=sizeCacheId;
				cachedSize=size;
				return size;
			}
		}
	}
}
