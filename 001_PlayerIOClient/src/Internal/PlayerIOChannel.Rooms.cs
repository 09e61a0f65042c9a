/*
 * Defines the request and reply messages for creating a room, joining a room, creating-or-joining
 * a room and searching rooms, plus the caller classes that send the first three over a Channel.
 * Each message writes only the fields that differ from their defaults, as a numbered tag and wire
 * type through MessageWriter, and reads them back through MessageReader. CalculateSize adds up the
 * same fields under the same conditions as Serialize, through SizeCalculator. A caller copies its
 * public fields into a new request, turns its string dictionaries into KeyValuePair lists with
 * Converter.Convert, calls the channel with a fixed method id (21, 24 or 27), and passes the typed
 * reply to its subclass's Convert. Sizes are cached per sizeCacheId object, so a repeated size
 * lookup with the same id object reuses the first result.
 */
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal {
	public abstract partial class PlayerIOChannel {
		/// <summary>
		/// The create request has five fields: RoomId as tag 1, RoomType as tag 2, Visible as tag
		/// 3, each RoomData entry as tag 4, and IsDevRoom as tag 5. A null string, a false bool or
		/// an empty list is never written, so a reader that does not see a tag keeps that field's
		/// default.
		/// </summary>
		public class CreateRoomMessage : IMessage {
			/// <summary>
			/// Compared with == on object, which is reference equality. Passing the same id object
			/// again returns the stored size even if properties changed in between, so a change to
			/// the fields needs a new id object before the size is trusted.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private string roomId_ = null;
			private string roomType_ = null;
			private bool visible_ = false;
			private List<KeyValuePair> roomData_ = null;
			private bool isDevRoom_ = false;
			public string RoomId {
				get { return this.roomId_; }
				set { this.roomId_ = value; }
			}
			public string RoomType {
				get { return this.roomType_; }
				set { this.roomType_ = value; }
			}
			public bool Visible {
				get { return this.visible_; }
				set { this.visible_ = value; }
			}
			/// <summary>
			/// A repeated field: Serialize writes each non-null entry as its own tag-4 message, and
			/// Deserialize adds one entry for each tag 4 it reads.
			/// </summary>
			public List<KeyValuePair> RoomData {
				get {
					return this.roomData_;
				}
				set {
					this.roomData_ = value;
				}
			}
			public bool IsDevRoom {
				get { return this.isDevRoom_; }
				set { this.isDevRoom_ = value; }
			}
			/// <summary>
			/// Fields are written in tag order. Nested KeyValuePair entries get the same
			/// sizeCacheId that GetMessageSize receives in CalculateSize, so both lookups use the
			/// same cache key.
			/// </summary>
			public void Serialize(PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId) {
				if (this.RoomId != null) {
					writer.WriteTag(1, PlayerIOClient.Internal.WireType.LengthDelimited);
					writer.WriteString(this.RoomId);
				}
				if (this.RoomType != null) {
					writer.WriteTag(2, PlayerIOClient.Internal.WireType.LengthDelimited);
					writer.WriteString(this.RoomType);
				}
				// false is the default, so only true goes on the wire. A message with Visible
				// false and one with the tag missing read back the same way.
				if (this.Visible != false) {
					writer.WriteTag(3, PlayerIOClient.Internal.WireType.Varint);
					writer.WriteBool(this.Visible);
				}
				// A null list and an empty list both write nothing. After a round trip, an empty
				// RoomData comes back as null, because Deserialize creates the list only when it
				// sees a tag 4.
				if (this.RoomData != null && this.RoomData.Count > 0) {
					foreach (KeyValuePair obj in this.RoomData) {
						// A null entry is skipped here and in CalculateSize alike, so the computed
						// size still matches the bytes written.
						if (obj != null) {
							writer.WriteTag(4, PlayerIOClient.Internal.WireType.LengthDelimited);
							writer.WriteMessage(obj, sizeCacheId);
						}
					}
				}
				if (this.IsDevRoom != false) {
					writer.WriteTag(5, PlayerIOClient.Internal.WireType.Varint);
					writer.WriteBool(this.IsDevRoom);
				}
			}
			/// <summary>
			/// Reads headers until ReadHeader returns false. A known tag with the wrong wire type
			/// throws MessageParseException with the field number and name. An unknown tag is
			/// skipped, so fields this class does not define do not stop the read. A scalar tag
			/// that appears twice keeps its last value.
			/// </summary>
			public void Deserialize(PlayerIOClient.Internal.MessageReader reader) {
				int tag;
				PlayerIOClient.Internal.WireType type;
				while (reader.ReadHeader(out tag, out type)) {
					switch(tag) {
						case 1:
							if(type == PlayerIOClient.Internal.WireType.LengthDelimited) {
								this.RoomId = reader.ReadString();
							} else
								throw new MessageParseException(1, "RoomId");
							break;
						case 2:
							if(type == PlayerIOClient.Internal.WireType.LengthDelimited) {
								this.RoomType = reader.ReadString();
							} else
								throw new MessageParseException(2, "RoomType");
							break;
						case 3:
							if(type == PlayerIOClient.Internal.WireType.Varint) {
								this.Visible = reader.ReadBool();
							} else
								throw new MessageParseException(3, "Visible");
							break;
						case 4:
							if(type == PlayerIOClient.Internal.WireType.LengthDelimited) {
								// The list is created on the first entry only. Reading into an
								// object that already holds RoomData appends to that list instead
								// of replacing it.
								if(this.RoomData == null)
									this.RoomData = new List<KeyValuePair>();
								this.RoomData.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
							} else
								throw new MessageParseException(4, "RoomData");
							break;
						case 5:
							if(type == PlayerIOClient.Internal.WireType.Varint) {
								this.IsDevRoom = reader.ReadBool();
							} else
								throw new MessageParseException(5, "IsDevRoom");
							break;
						default:
							reader.Skip(tag, type);
							break;
					}
				}
			}
			/// <summary>
			/// Must add exactly what Serialize writes. For example, with RoomId set, Visible true
			/// and everything else default, the size is
			/// GetTagSize(1)+GetStringSize(RoomId)+GetTagSize(3)+GetBoolSize(true). RoomType,
			/// RoomData and IsDevRoom add nothing.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if(this.cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (this.RoomId != null) {
					size += PlayerIOClient.Internal.SizeCalculator.GetTagSize(1) + PlayerIOClient.Internal.SizeCalculator.GetStringSize(this.RoomId);
				}
				if (this.RoomType != null) {
					size += PlayerIOClient.Internal.SizeCalculator.GetTagSize(2) + PlayerIOClient.Internal.SizeCalculator.GetStringSize(this.RoomType);
				}
				if (this.Visible != false) {
					size += PlayerIOClient.Internal.SizeCalculator.GetTagSize(3) + PlayerIOClient.Internal.SizeCalculator.GetBoolSize(this.Visible);
				}
				if (this.RoomData != null && this.RoomData.Count > 0) {
					foreach (KeyValuePair obj in this.RoomData) {
						if (obj != null) {
							size += PlayerIOClient.Internal.SizeCalculator.GetTagSize(4) + PlayerIOClient.Internal.SizeCalculator.GetMessageSize(obj, sizeCacheId);
						}
					}
				}
				if (this.IsDevRoom != false) {
					size += PlayerIOClient.Internal.SizeCalculator.GetTagSize(5) + PlayerIOClient.Internal.SizeCalculator.GetBoolSize(this.IsDevRoom);
				}
				// The id and size are stored only after the full sum, so an exception in a nested
				// size leaves the previous cache entry in place.
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// The reply to method 21 holds a single field, the room id as tag 1. A reply without that
		/// tag leaves RoomId null.
		/// </summary>
		public class CreateRoomOutput : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private string roomId_ = null;
			public string RoomId {
				get { return this.roomId_; }
				set { this.roomId_ = value; }
			}
			public void Serialize(PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId) {
				if (this.RoomId != null) {
					writer.WriteTag(1, PlayerIOClient.Internal.WireType.LengthDelimited);
					writer.WriteString(this.RoomId);
				}
			}
			public void Deserialize(PlayerIOClient.Internal.MessageReader reader) {
				int tag;
				PlayerIOClient.Internal.WireType type;
				while (reader.ReadHeader(out tag, out type)) {
					switch(tag) {
						case 1:
							if(type == PlayerIOClient.Internal.WireType.LengthDelimited) {
								this.RoomId = reader.ReadString();
							} else
								throw new MessageParseException(1, "RoomId");
							break;
						default:
							reader.Skip(tag, type);
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(this.cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (this.RoomId != null) {
					size += PlayerIOClient.Internal.SizeCalculator.GetTagSize(1) + PlayerIOClient.Internal.SizeCalculator.GetStringSize(this.RoomId);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Set Channel and the request fields, then use either Call, which blocks and returns the
		/// converted reply, or CallAsync. Only CallAsync checks inUse, and inUse is never reset, so
		/// each instance can run CallAsync once. Call does not set or check it.
		/// </summary>
		public abstract class CreateRoomCaller<T> {
			public Channel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string RoomId;
			public string RoomType;
			public bool Visible;
			/// <summary>
			/// Converted to a list of KeyValuePair entries that become repeated tag 4.
			/// Converter.Convert decides what a null dictionary becomes.
			/// </summary>
			public Dictionary<string, string> RoomData;
			public bool IsDevRoom;
			/// <summary>
			/// Supplied by the subclass and run on every successful reply before the result reaches
			/// the caller.
			/// </summary>
			public abstract T Convert(CreateRoomOutput output);
			public T Call() {
				// Sends method 21 with a request built from the fields as they are at this moment.
				// The third type argument names PlayerIOError as the error type of the channel
				// call.
				return this.Convert(this.Channel.Call<CreateRoomMessage, CreateRoomOutput, PlayerIOError>(21, new CreateRoomMessage { RoomId = this.RoomId, RoomType = this.RoomType, Visible = this.Visible, RoomData = Internal.Converter.Convert(this.RoomData), IsDevRoom = this.IsDevRoom }));
			}
			/// <summary>
			/// A second call on the same instance throws before anything is sent. The first call
			/// stores onSuccess, which the private success method reads when the reply arrives.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if(inUse)
					throw new System.Exception("Caller already in use");
				this.inUse = true;
				this.onSuccess = onSuccess;
				this.Channel.Call<CreateRoomMessage, CreateRoomOutput, PlayerIOError>(21, new CreateRoomMessage { RoomId = this.RoomId, RoomType = this.RoomType, Visible = this.Visible, RoomData = Internal.Converter.Convert(this.RoomData), IsDevRoom = this.IsDevRoom }, success, onError);
			}
			/// <summary>
			/// Convert runs even when onSuccess is null, so its work happens whether or not anyone
			/// receives the result.
			/// </summary>
			private void success(CreateRoomOutput output) {
				var result = this.Convert(output);
				if(this.onSuccess != null)
					this.onSuccess(result);
			}
		}
		/// <summary>
		/// The join request: RoomId as tag 1, each JoinData entry as tag 2, and IsDevRoom as tag 3.
		/// The same default-skipping and null-entry rules apply as in the create request.
		/// </summary>
		public class JoinRoomMessage : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private string roomId_ = null;
			private List<KeyValuePair> joinData_ = null;
			private bool isDevRoom_ = false;
			public string RoomId {
				get { return this.roomId_; }
				set { this.roomId_ = value; }
			}
			public List<KeyValuePair> JoinData {
				get {
					return this.joinData_;
				}
				set {
					this.joinData_ = value;
				}
			}
			public bool IsDevRoom {
				get { return this.isDevRoom_; }
				set { this.isDevRoom_ = value; }
			}
			public void Serialize(PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId) {
				if (this.RoomId != null) {
					writer.WriteTag(1, PlayerIOClient.Internal.WireType.LengthDelimited);
					writer.WriteString(this.RoomId);
				}
				// Each non-null join entry is its own tag-2 message, and an empty list writes
				// nothing.
				if (this.JoinData != null && this.JoinData.Count > 0) {
					foreach (KeyValuePair obj in this.JoinData) {
						if (obj != null) {
							writer.WriteTag(2, PlayerIOClient.Internal.WireType.LengthDelimited);
							writer.WriteMessage(obj, sizeCacheId);
						}
					}
				}
				if (this.IsDevRoom != false) {
					writer.WriteTag(3, PlayerIOClient.Internal.WireType.Varint);
					writer.WriteBool(this.IsDevRoom);
				}
			}
			/// <summary>
			/// Same reading rules as the create request: wrong wire types throw, unknown tags are
			/// skipped, and JoinData grows by one entry per tag 2.
			/// </summary>
			public void Deserialize(PlayerIOClient.Internal.MessageReader reader) {
				int tag;
				PlayerIOClient.Internal.WireType type;
				while (reader.ReadHeader(out tag, out type)) {
					switch(tag) {
						case 1:
							if(type == PlayerIOClient.Internal.WireType.LengthDelimited) {
								this.RoomId = reader.ReadString();
							} else
								throw new MessageParseException(1, "RoomId");
							break;
						case 2:
							if(type == PlayerIOClient.Internal.WireType.LengthDelimited) {
								if(this.JoinData == null)
									this.JoinData = new List<KeyValuePair>();
								this.JoinData.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
							} else
								throw new MessageParseException(2, "JoinData");
							break;
						case 3:
							if(type == PlayerIOClient.Internal.WireType.Varint) {
								this.IsDevRoom = reader.ReadBool();
							} else
								throw new MessageParseException(3, "IsDevRoom");
							break;
						default:
							reader.Skip(tag, type);
							break;
					}
				}
			}
			/// <summary>
			/// Counts RoomId, every non-null JoinData entry and a true IsDevRoom, matching
			/// Serialize tag for tag.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if(this.cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (this.RoomId != null) {
					size += PlayerIOClient.Internal.SizeCalculator.GetTagSize(1) + PlayerIOClient.Internal.SizeCalculator.GetStringSize(this.RoomId);
				}
				if (this.JoinData != null && this.JoinData.Count > 0) {
					foreach (KeyValuePair obj in this.JoinData) {
						if (obj != null) {
							size += PlayerIOClient.Internal.SizeCalculator.GetTagSize(2) + PlayerIOClient.Internal.SizeCalculator.GetMessageSize(obj, sizeCacheId);
						}
					}
				}
				if (this.IsDevRoom != false) {
					size += PlayerIOClient.Internal.SizeCalculator.GetTagSize(3) + PlayerIOClient.Internal.SizeCalculator.GetBoolSize(this.IsDevRoom);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// The join reply: JoinKey as tag 1, and each HostEndpoint as a repeated tag 2 in the order
		/// received. Endpoints stays null if the reply names none.
		/// </summary>
		public class JoinRoomOutput : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private string joinKey_ = null;
			private List<HostEndpoint> endpoints_ = null;
			public string JoinKey {
				get { return this.joinKey_; }
				set { this.joinKey_ = value; }
			}
			public List<HostEndpoint> Endpoints {
				get {
					return this.endpoints_;
				}
				set {
					this.endpoints_ = value;
				}
			}
			public void Serialize(PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId) {
				if (this.JoinKey != null) {
					writer.WriteTag(1, PlayerIOClient.Internal.WireType.LengthDelimited);
					writer.WriteString(this.JoinKey);
				}
				// Null endpoints are skipped, so the written count can be smaller than
				// Endpoints.Count.
				if (this.Endpoints != null && this.Endpoints.Count > 0) {
					foreach (HostEndpoint obj in this.Endpoints) {
						if (obj != null) {
							writer.WriteTag(2, PlayerIOClient.Internal.WireType.LengthDelimited);
							writer.WriteMessage(obj, sizeCacheId);
						}
					}
				}
			}
			public void Deserialize(PlayerIOClient.Internal.MessageReader reader) {
				int tag;
				PlayerIOClient.Internal.WireType type;
				while (reader.ReadHeader(out tag, out type)) {
					switch(tag) {
						case 1:
							if(type == PlayerIOClient.Internal.WireType.LengthDelimited) {
								this.JoinKey = reader.ReadString();
							} else
								throw new MessageParseException(1, "JoinKey");
							break;
						case 2:
							if(type == PlayerIOClient.Internal.WireType.LengthDelimited) {
								// The endpoint list is created on the first tag 2, and each
								// endpoint is read into a new HostEndpoint.
								if(this.Endpoints == null)
									this.Endpoints = new List<HostEndpoint>();
								this.Endpoints.Add(reader.ReadMessage<HostEndpoint>(new HostEndpoint()));
							} else
								throw new MessageParseException(2, "Endpoints");
							break;
						default:
							reader.Skip(tag, type);
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(this.cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (this.JoinKey != null) {
					size += PlayerIOClient.Internal.SizeCalculator.GetTagSize(1) + PlayerIOClient.Internal.SizeCalculator.GetStringSize(this.JoinKey);
				}
				if (this.Endpoints != null && this.Endpoints.Count > 0) {
					foreach (HostEndpoint obj in this.Endpoints) {
						if (obj != null) {
							size += PlayerIOClient.Internal.SizeCalculator.GetTagSize(2) + PlayerIOClient.Internal.SizeCalculator.GetMessageSize(obj, sizeCacheId);
						}
					}
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Works like CreateRoomCaller, with method id 24 and JoinRoomOutput as the reply: one
		/// CallAsync per instance, and Convert is always run on success.
		/// </summary>
		public abstract class JoinRoomCaller<T> {
			public Channel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string RoomId;
			public Dictionary<string, string> JoinData;
			public bool IsDevRoom;
			public abstract T Convert(JoinRoomOutput output);
			public T Call() {
				// JoinData goes through Converter.Convert just as RoomData does in the create
				// caller.
				return this.Convert(this.Channel.Call<JoinRoomMessage, JoinRoomOutput, PlayerIOError>(24, new JoinRoomMessage { RoomId = this.RoomId, JoinData = Internal.Converter.Convert(this.JoinData), IsDevRoom = this.IsDevRoom }));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if(inUse)
					throw new System.Exception("Caller already in use");
				this.inUse = true;
				this.onSuccess = onSuccess;
				this.Channel.Call<JoinRoomMessage, JoinRoomOutput, PlayerIOError>(24, new JoinRoomMessage { RoomId = this.RoomId, JoinData = Internal.Converter.Convert(this.JoinData), IsDevRoom = this.IsDevRoom }, success, onError);
			}
			private void success(JoinRoomOutput output) {
				var result = this.Convert(output);
				if(this.onSuccess != null)
					this.onSuccess(result);
			}
		}
		/// <summary>
		/// Create-or-join combines both requests in one message. RoomData is tag 4, JoinData tag 5
		/// and IsDevRoom tag 6, so these numbers differ from JoinRoomMessage, where JoinData is 2
		/// and IsDevRoom is 3.
		/// </summary>
		public class CreateJoinRoomMessage : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private string roomId_ = null;
			private string roomType_ = null;
			private bool visible_ = false;
			private List<KeyValuePair> roomData_ = null;
			private List<KeyValuePair> joinData_ = null;
			private bool isDevRoom_ = false;
			public string RoomId {
				get { return this.roomId_; }
				set { this.roomId_ = value; }
			}
			public string RoomType {
				get { return this.roomType_; }
				set { this.roomType_ = value; }
			}
			public bool Visible {
				get { return this.visible_; }
				set { this.visible_ = value; }
			}
			public List<KeyValuePair> RoomData {
				get {
					return this.roomData_;
				}
				set {
					this.roomData_ = value;
				}
			}
			public List<KeyValuePair> JoinData {
				get {
					return this.joinData_;
				}
				set {
					this.joinData_ = value;
				}
			}
			public bool IsDevRoom {
				get { return this.isDevRoom_; }
				set { this.isDevRoom_ = value; }
			}
			public void Serialize(PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId) {
				if (this.RoomId != null) {
					writer.WriteTag(1, PlayerIOClient.Internal.WireType.LengthDelimited);
					writer.WriteString(this.RoomId);
				}
				if (this.RoomType != null) {
					writer.WriteTag(2, PlayerIOClient.Internal.WireType.LengthDelimited);
					writer.WriteString(this.RoomType);
				}
				if (this.Visible != false) {
					writer.WriteTag(3, PlayerIOClient.Internal.WireType.Varint);
					writer.WriteBool(this.Visible);
				}
				// RoomData and JoinData use different tags, 4 and 5, so their entries stay apart
				// on the wire even though both are KeyValuePair lists.
				if (this.RoomData != null && this.RoomData.Count > 0) {
					foreach (KeyValuePair obj in this.RoomData) {
						if (obj != null) {
							writer.WriteTag(4, PlayerIOClient.Internal.WireType.LengthDelimited);
							writer.WriteMessage(obj, sizeCacheId);
						}
					}
				}
				// An empty or null JoinData writes nothing and reads back as null.
				if (this.JoinData != null && this.JoinData.Count > 0) {
					foreach (KeyValuePair obj in this.JoinData) {
						if (obj != null) {
							writer.WriteTag(5, PlayerIOClient.Internal.WireType.LengthDelimited);
							writer.WriteMessage(obj, sizeCacheId);
						}
					}
				}
				if (this.IsDevRoom != false) {
					writer.WriteTag(6, PlayerIOClient.Internal.WireType.Varint);
					writer.WriteBool(this.IsDevRoom);
				}
			}
			/// <summary>
			/// Tags 4 and 5 fill separate lists, each created on its first entry. A wrong wire type
			/// on any known tag throws, and unknown tags are skipped.
			/// </summary>
			public void Deserialize(PlayerIOClient.Internal.MessageReader reader) {
				int tag;
				PlayerIOClient.Internal.WireType type;
				while (reader.ReadHeader(out tag, out type)) {
					switch(tag) {
						case 1:
							if(type == PlayerIOClient.Internal.WireType.LengthDelimited) {
								this.RoomId = reader.ReadString();
							} else
								throw new MessageParseException(1, "RoomId");
							break;
						case 2:
							if(type == PlayerIOClient.Internal.WireType.LengthDelimited) {
								this.RoomType = reader.ReadString();
							} else
								throw new MessageParseException(2, "RoomType");
							break;
						case 3:
							if(type == PlayerIOClient.Internal.WireType.Varint) {
								this.Visible = reader.ReadBool();
							} else
								throw new MessageParseException(3, "Visible");
							break;
						case 4:
							if(type == PlayerIOClient.Internal.WireType.LengthDelimited) {
								if(this.RoomData == null)
									this.RoomData = new List<KeyValuePair>();
								this.RoomData.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
							} else
								throw new MessageParseException(4, "RoomData");
							break;
						case 5:
							if(type == PlayerIOClient.Internal.WireType.LengthDelimited) {
								if(this.JoinData == null)
									this.JoinData = new List<KeyValuePair>();
								this.JoinData.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
							} else
								throw new MessageParseException(5, "JoinData");
							break;
						case 6:
							if(type == PlayerIOClient.Internal.WireType.Varint) {
								this.IsDevRoom = reader.ReadBool();
							} else
								throw new MessageParseException(6, "IsDevRoom");
							break;
						default:
							reader.Skip(tag, type);
							break;
					}
				}
			}
			/// <summary>
			/// Adds the six fields under the same conditions Serialize uses. For example, RoomId,
			/// two RoomData entries and nothing else give GetTagSize(1)+GetStringSize(RoomId) plus
			/// GetTagSize(4)+GetMessageSize(entry) for each entry.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if(this.cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (this.RoomId != null) {
					size += PlayerIOClient.Internal.SizeCalculator.GetTagSize(1) + PlayerIOClient.Internal.SizeCalculator.GetStringSize(this.RoomId);
				}
				if (this.RoomType != null) {
					size += PlayerIOClient.Internal.SizeCalculator.GetTagSize(2) + PlayerIOClient.Internal.SizeCalculator.GetStringSize(this.RoomType);
				}
				if (this.Visible != false) {
					size += PlayerIOClient.Internal.SizeCalculator.GetTagSize(3) + PlayerIOClient.Internal.SizeCalculator.GetBoolSize(this.Visible);
				}
				if (this.RoomData != null && this.RoomData.Count > 0) {
					foreach (KeyValuePair obj in this.RoomData) {
						if (obj != null) {
							size += PlayerIOClient.Internal.SizeCalculator.GetTagSize(4) + PlayerIOClient.Internal.SizeCalculator.GetMessageSize(obj, sizeCacheId);
						}
					}
				}
				if (this.JoinData != null && this.JoinData.Count > 0) {
					foreach (KeyValuePair obj in this.JoinData) {
						if (obj != null) {
							size += PlayerIOClient.Internal.SizeCalculator.GetTagSize(5) + PlayerIOClient.Internal.SizeCalculator.GetMessageSize(obj, sizeCacheId);
						}
					}
				}
				if (this.IsDevRoom != false) {
					size += PlayerIOClient.Internal.SizeCalculator.GetTagSize(6) + PlayerIOClient.Internal.SizeCalculator.GetBoolSize(this.IsDevRoom);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// The create-or-join reply carries the room id as tag 1, the join key as tag 2, and the
		/// endpoints as repeated tag 3. This layout differs from JoinRoomOutput, where the key is
		/// tag 1 and the endpoints are tag 2.
		/// </summary>
		public class CreateJoinRoomOutput : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private string roomId_ = null;
			private string joinKey_ = null;
			private List<HostEndpoint> endpoints_ = null;
			public string RoomId {
				get { return this.roomId_; }
				set { this.roomId_ = value; }
			}
			public string JoinKey {
				get { return this.joinKey_; }
				set { this.joinKey_ = value; }
			}
			public List<HostEndpoint> Endpoints {
				get {
					return this.endpoints_;
				}
				set {
					this.endpoints_ = value;
				}
			}
			public void Serialize(PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId) {
				if (this.RoomId != null) {
					writer.WriteTag(1, PlayerIOClient.Internal.WireType.LengthDelimited);
					writer.WriteString(this.RoomId);
				}
				if (this.JoinKey != null) {
					writer.WriteTag(2, PlayerIOClient.Internal.WireType.LengthDelimited);
					writer.WriteString(this.JoinKey);
				}
				// Only non-null endpoints are written, each as its own tag-3 message.
				if (this.Endpoints != null && this.Endpoints.Count > 0) {
					foreach (HostEndpoint obj in this.Endpoints) {
						if (obj != null) {
							writer.WriteTag(3, PlayerIOClient.Internal.WireType.LengthDelimited);
							writer.WriteMessage(obj, sizeCacheId);
						}
					}
				}
			}
			public void Deserialize(PlayerIOClient.Internal.MessageReader reader) {
				int tag;
				PlayerIOClient.Internal.WireType type;
				while (reader.ReadHeader(out tag, out type)) {
					switch(tag) {
						case 1:
							if(type == PlayerIOClient.Internal.WireType.LengthDelimited) {
								this.RoomId = reader.ReadString();
							} else
								throw new MessageParseException(1, "RoomId");
							break;
						case 2:
							if(type == PlayerIOClient.Internal.WireType.LengthDelimited) {
								this.JoinKey = reader.ReadString();
							} else
								throw new MessageParseException(2, "JoinKey");
							break;
						case 3:
							if(type == PlayerIOClient.Internal.WireType.LengthDelimited) {
								if(this.Endpoints == null)
									this.Endpoints = new List<HostEndpoint>();
								this.Endpoints.Add(reader.ReadMessage<HostEndpoint>(new HostEndpoint()));
							} else
								throw new MessageParseException(3, "Endpoints");
							break;
						default:
							reader.Skip(tag, type);
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(this.cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (this.RoomId != null) {
					size += PlayerIOClient.Internal.SizeCalculator.GetTagSize(1) + PlayerIOClient.Internal.SizeCalculator.GetStringSize(this.RoomId);
				}
				if (this.JoinKey != null) {
					size += PlayerIOClient.Internal.SizeCalculator.GetTagSize(2) + PlayerIOClient.Internal.SizeCalculator.GetStringSize(this.JoinKey);
				}
				if (this.Endpoints != null && this.Endpoints.Count > 0) {
					foreach (HostEndpoint obj in this.Endpoints) {
						if (obj != null) {
							size += PlayerIOClient.Internal.SizeCalculator.GetTagSize(3) + PlayerIOClient.Internal.SizeCalculator.GetMessageSize(obj, sizeCacheId);
						}
					}
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Works like the other callers, with method id 27 and both dictionaries converted to
		/// KeyValuePair lists. Each instance still allows only one CallAsync.
		/// </summary>
		public abstract class CreateJoinRoomCaller<T> {
			public Channel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string RoomId;
			public string RoomType;
			public bool Visible;
			public Dictionary<string, string> RoomData;
			public Dictionary<string, string> JoinData;
			public bool IsDevRoom;
			public abstract T Convert(CreateJoinRoomOutput output);
			public T Call() {
				// Call builds the request the same way CallAsync does, but never touches inUse.
				return this.Convert(this.Channel.Call<CreateJoinRoomMessage, CreateJoinRoomOutput, PlayerIOError>(27, new CreateJoinRoomMessage { RoomId = this.RoomId, RoomType = this.RoomType, Visible = this.Visible, RoomData = Internal.Converter.Convert(this.RoomData), JoinData = Internal.Converter.Convert(this.JoinData), IsDevRoom = this.IsDevRoom }));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if(inUse)
					throw new System.Exception("Caller already in use");
				this.inUse = true;
				this.onSuccess = onSuccess;
				this.Channel.Call<CreateJoinRoomMessage, CreateJoinRoomOutput, PlayerIOError>(27, new CreateJoinRoomMessage { RoomId = this.RoomId, RoomType = this.RoomType, Visible = this.Visible, RoomData = Internal.Converter.Convert(this.RoomData), JoinData = Internal.Converter.Convert(this.JoinData), IsDevRoom = this.IsDevRoom }, success, onError);
			}
			/// <summary>
			/// The reply is converted before onSuccess is checked, so Convert runs even with no
			/// callback.
			/// </summary>
			private void success(CreateJoinRoomOutput output) {
				var result = this.Convert(output);
				if(this.onSuccess != null)
					this.onSuccess(result);
			}
		}
		public partial class Message_SearchRequest : IMessage {
			/// <summary>
			/// The search request holds RoomType as tag 1, each SearchCriteria entry as tag 2,
			/// ResultLimit as tag 3, ResultOffset as tag 4, and OnlyDevRooms as tag 5.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private string roomType_ = null;
			private List<KeyValuePair> searchCriteria_ = null;
			/// <summary>
			/// 0 is the default for both the limit and the offset, so a zero value is not written
			/// at all.
			/// </summary>
			private int resultLimit_ = 0;
			private int resultOffset_ = 0;
			private bool onlyDevRooms_ = false;
			public string RoomType {
				get { return this.roomType_; }
				set { this.roomType_ = value; }
			}
			public List<KeyValuePair> SearchCriteria {
				get {
					return this.searchCriteria_;
				}
				set {
					this.searchCriteria_ = value;
				}
			}
			public int ResultLimit {
				get { return this.resultLimit_; }
				set { this.resultLimit_ = value; }
			}
			public int ResultOffset {
				get { return this.resultOffset_; }
				set { this.resultOffset_ = value; }
			}
			public bool OnlyDevRooms {
				get { return this.onlyDevRooms_; }
				set { this.onlyDevRooms_ = value; }
			}
			/// <summary>
			/// Writes fields in tag order, skipping defaults. For example, RoomType set, one
			/// criterion, limit 10 and offset 0 write tags 1, 2 and 3 only.
			/// </summary>
			public void Serialize(PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId) {
				if (this.RoomType != null) {
					writer.WriteTag(1, PlayerIOClient.Internal.WireType.LengthDelimited);
					writer.WriteString(this.RoomType);
				}
				// Null criteria are skipped, and an empty list writes nothing.
				if (this.SearchCriteria != null && this.SearchCriteria.Count > 0) {
					foreach (KeyValuePair obj in this.SearchCriteria) {
						if (obj != null) {
							writer.WriteTag(2, PlayerIOClient.Internal.WireType.LengthDelimited);
							writer.WriteMessage(obj, sizeCacheId);
						}
					}
				}
				// Both numbers are written as Int32 varints and only when nonzero, so a limit of 0
				// and a missing limit look the same to the receiver.
				if (this.ResultLimit != 0) {
					writer.WriteTag(3, PlayerIOClient.Internal.WireType.Varint);
					writer.WriteInt32(this.ResultLimit);
				}
				if (this.ResultOffset != 0) {
					writer.WriteTag(4, PlayerIOClient.Internal.WireType.Varint);
					writer.WriteInt32(this.ResultOffset);
				}
				// Only true is written, matching the bool fields of the other requests.
				if (this.OnlyDevRooms != false) {
					writer.WriteTag(5, PlayerIOClient.Internal.WireType.Varint);
					writer.WriteBool(this.OnlyDevRooms);
				}
			}
		}
	}
}
