/*
 * Models the empty reply to a joined call: Serialize writes nothing, Deserialize consumes and
 * ignores any fields present, and CalculateSize always yields zero.
 */
namespace PlayerIOClient.Internal {
	public abstract partial class PlayerIOChannel {
		public class Message_JoinedResponse: IMessage {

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
