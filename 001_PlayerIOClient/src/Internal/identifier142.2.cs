using System;

namespace PlayerIOClient.Internal {
	public abstract partial class identifier142 {
		public partial class identifier368 : IMessage {
			/// <summary>
			/// A null field is left out entirely, so the receiver cannot tell a null from a field
			/// that was never set. Tag 1 is written before tag 2, in the same order CalculateSize
			/// counts them.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if(this.identifier369 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.identifier369);
				}
				if(this.identifier370 != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(this.identifier370);
				}
			}
			/// <summary>
			/// Reads tag/value pairs until the input runs out. Tags this type does not know are
			/// skipped, so a newer sender can add fields. A known tag with the wrong wire type
			/// throws, and the exception names the field.
			/// </summary>
			public void Deserialize(MessageReader reader) {
				int tag;
				WireType wireType;
				while(reader.ReadHeader(out tag, out wireType)) {
					switch(tag) {
						default: reader.Skip(tag, wireType); break;
						case 1:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(1, "LastVersion");
							this.identifier369 = reader.ReadString();
							break;
						case 2:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(2, "TargetUserId");
							this.identifier370 = reader.ReadString();
							break;
					}
				}
			}
			/// <summary>
			/// The result must equal the byte count Serialize writes for these same field values.
			/// Each present field costs its tag size plus its value size, and absent fields cost
			/// nothing.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				// The size is cached per sizeCacheId object, compared by reference. A second call
				// with the same id returns the stored number even if a field has changed since, so
				// use a fresh id whenever the message may have been edited.
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(this.identifier369 != null) {
					size += SizeCalculator.GetTagSize(1);
					size += SizeCalculator.GetStringSize(this.identifier369);
				}
				if(this.identifier370 != null) {
					size += SizeCalculator.GetTagSize(2);
					size += SizeCalculator.GetStringSize(this.identifier370);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Response that carries only the vault contents as a nested message under tag 1. If the
		/// nested message is null, the encoded response is empty.
		/// </summary>
		public class identifier371 : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private identifier142.identifier373 vaultContents;
			public identifier142.identifier373 identifier372 {
				get {
					return this.vaultContents;
				}
				set {
					this.vaultContents = value;
				}
			}
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if(this.identifier372 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					// The same sizeCacheId is passed down, so the nested message reuses the size
					// computed for it during this encoding.
					writer.WriteMessage(this.identifier372, sizeCacheId);
				}
			}
			public void Deserialize(MessageReader reader) {
				int tag;
				WireType wireType;
				while(reader.ReadHeader(out tag, out wireType)) {
					switch(tag) {
						default: reader.Skip(tag, wireType); break;
						case 1:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(1, "VaultContents");
							// A fresh nested instance is created for each occurrence. If tag 1
							// appears twice, the later one replaces the earlier one rather than
							// merging with it.
							this.identifier372 = reader.ReadMessage<identifier142.identifier373>(new identifier142.identifier373());
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(this.identifier372 != null) {
					size += SizeCalculator.GetTagSize(1);
					// The sizeCacheId is forwarded so the nested size is computed once and then
					// reused by WriteMessage.
					size += SizeCalculator.GetMessageSize(this.identifier372, sizeCacheId);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Caller for remote method 163. Set Channel, then fill LastVersion and TargetUserId before
		/// calling. A null value for either field leaves it off the request.
		/// </summary>
		public abstract class identifier382<T> {
			public identifier142 Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public string LastVersion;
			public string TargetUserId;
			public abstract T Convert(identifier142.identifier371 output);
			/// <summary>
			/// Blocking call. It does not check or set inUse, so it can be repeated on the same
			/// instance and can run alongside an async call.
			/// </summary>
			public T Call() {
				identifier142.identifier368 input = new identifier142.identifier368();
				input.identifier369 = LastVersion;
				input.identifier370 = TargetUserId;
				identifier142.identifier371 output = Channel.Call<identifier142.identifier368, identifier142.identifier371, PlayerIOError>(163, input);
				return Convert(output);
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// The shown code sets inUse but never clears it. A second CallAsync on the same
				// instance therefore always throws, even after the first call has finished.
				if(inUse) throw new Exception("Caller already in use");
				inUse = true;
				// The callback is stored before the request is sent, so it is already in place
				// when success runs.
				this.onSuccess = onSuccess;
				identifier142.identifier368 input = new identifier142.identifier368();
				input.identifier369 = LastVersion;
				input.identifier370 = TargetUserId;
				Channel.Call<identifier142.identifier368, identifier142.identifier371, PlayerIOError>(163, input, success, onError);
			}
			/// <summary>
			/// Convert runs even when onSuccess is null, so any side effects of Convert still
			/// happen. onError is handed straight to Channel and is not routed through this class.
			/// </summary>
			private void success(identifier142.identifier371 output) {
				T converted = this.Convert(output);
				if(onSuccess != null) onSuccess.Invoke(converted);
			}
		}
		/// <summary>
		/// Request holding a list of ids plus an optional target user. Each id is sent as its own
		/// tag 1 entry.
		/// </summary>
		public class identifier383 : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private System.Collections.Generic.List<string> ids;
			private string targetUserId;
			public System.Collections.Generic.List<string> identifier384 {
				get {
					return this.ids;
				}
				set {
					this.ids = value;
				}
			}
			public string identifier385 {
				get {
					return this.targetUserId;
				}
				set {
					this.targetUserId = value;
				}
			}
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				// When the list is null or empty, no tag 1 is written, so an empty list and a null
				// list encode identically.
				if(this.identifier384 != null && this.identifier384.Count > 0) {
					foreach(string val in this.identifier384) {
						// A null entry is dropped silently, so the receiver sees one fewer id than
						// the list holds. CalculateSize drops the same entries, which keeps the
						// two counts equal.
						if(val == null) continue;
						writer.WriteTag(1, WireType.LengthDelimited);
						writer.WriteString(val);
					}
				}
				if(this.identifier385 != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(this.identifier385);
				}
			}
			public void Deserialize(MessageReader reader) {
				int tag;
				WireType wireType;
				while(reader.ReadHeader(out tag, out wireType)) {
					switch(tag) {
						default: reader.Skip(tag, wireType); break;
						case 1:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(1, "Ids");
							// The list is created on first use and every tag 1 appends to it. If
							// the list was already filled before deserializing, the values read
							// are added after the existing ones.
							if(this.identifier384 == null) this.identifier384 = new System.Collections.Generic.List<string>();
							this.identifier384.Add(reader.ReadString());
							break;
						case 2:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(2, "TargetUserId");
							this.identifier385 = reader.ReadString();
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(this.identifier384 != null && this.identifier384.Count > 0) {
					foreach(string val in this.identifier384) {
						// Must skip exactly the same null entries that Serialize skips. Otherwise
						// the announced size and the bytes written would differ.
						if(val == null) continue;
						size += SizeCalculator.GetTagSize(1);
						size += SizeCalculator.GetStringSize(val);
					}
				}
				if(this.identifier385 != null) {
					size += SizeCalculator.GetTagSize(2);
					size += SizeCalculator.GetStringSize(this.identifier385);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		public class identifier386 : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private identifier142.identifier373 vaultContents;
			public identifier142.identifier373 identifier387 {
				get {
					return this.vaultContents;
				}
				set {
					this.vaultContents = value;
				}
			}
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if(this.identifier387 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(this.identifier387, sizeCacheId);
				}
			}
			public void Deserialize(MessageReader reader) {
				int tag;
				WireType wireType;
				while(reader.ReadHeader(out tag, out wireType)) {
					switch(tag) {
						default: reader.Skip(tag, wireType); break;
						case 1:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(1, "VaultContents");
							this.identifier387 = reader.ReadMessage<identifier142.identifier373>(new identifier142.identifier373());
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(this.identifier387 != null) {
					size += SizeCalculator.GetTagSize(1);
					size += SizeCalculator.GetMessageSize(this.identifier387, sizeCacheId);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Caller for remote method 166. Ids is assigned by reference, not copied, so changing the
		/// list before the request is encoded changes what is sent.
		/// </summary>
		public abstract class identifier388<T> {
			public identifier142 Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public System.Collections.Generic.List<string> Ids;
			public string TargetUserId;
			public abstract T Convert(identifier142.identifier386 output);
			public T Call() {
				identifier142.identifier383 input = new identifier142.identifier383();
				input.identifier384 = Ids;
				input.identifier385 = TargetUserId;
				identifier142.identifier386 output = Channel.Call<identifier142.identifier383, identifier142.identifier386, PlayerIOError>(166, input);
				return Convert(output);
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// The instance is single-use for async calls, because inUse is never reset in this
				// class.
				if(inUse) throw new Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				identifier142.identifier383 input = new identifier142.identifier383();
				input.identifier384 = Ids;
				input.identifier385 = TargetUserId;
				Channel.Call<identifier142.identifier383, identifier142.identifier386, PlayerIOError>(166, input, success, onError);
			}
			private void success(identifier142.identifier386 output) {
				T converted = this.Convert(output);
				if(onSuccess != null) onSuccess.Invoke(converted);
			}
		}
		/// <summary>
		/// Request with an amount, a reason and a target user. The amount is a uint, so negative
		/// values cannot be expressed.
		/// </summary>
		public class identifier389 : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private uint amount;
			private string reason;
			private string targetUserId;
			public uint identifier390 {
				get {
					return this.amount;
				}
				set {
					this.amount = value;
				}
			}
			public string identifier391 {
				get {
					return this.reason;
				}
				set {
					this.reason = value;
				}
			}
			public string identifier392 {
				get {
					return this.targetUserId;
				}
				set {
					this.targetUserId = value;
				}
			}
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				// An amount of zero is never written. The receiver therefore gets no tag 1 and
				// cannot tell zero from an amount that was left unset.
				if(this.identifier390 != 0) {
					writer.WriteTag(1, WireType.Varint);
					writer.WriteUInt32(this.identifier390);
				}
				if(this.identifier391 != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(this.identifier391);
				}
				if(this.identifier392 != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(this.identifier392);
				}
			}
			public void Deserialize(MessageReader reader) {
				int tag;
				WireType wireType;
				while(reader.ReadHeader(out tag, out wireType)) {
					switch(tag) {
						default: reader.Skip(tag, wireType); break;
						case 1:
							// Amount must arrive as a varint. Any other wire type throws, with the
							// error naming "Amount".
							if(wireType != WireType.Varint) throw new MessageParseException(1, "Amount");
							this.identifier390 = reader.ReadUInt32();
							break;
						case 2:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(2, "Reason");
							this.identifier391 = reader.ReadString();
							break;
						case 3:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(3, "TargetUserId");
							this.identifier392 = reader.ReadString();
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(this.identifier390 != 0) {
					size += SizeCalculator.GetTagSize(1);
					// A varint's size grows with its value. For example, amount 100 takes 1 byte
					// and amount 300 takes 2 bytes, each plus a 1-byte tag.
					size += SizeCalculator.GetUInt32Size(this.identifier390);
				}
				if(this.identifier391 != null) {
					size += SizeCalculator.GetTagSize(2);
					size += SizeCalculator.GetStringSize(this.identifier391);
				}
				if(this.identifier392 != null) {
					size += SizeCalculator.GetTagSize(3);
					size += SizeCalculator.GetStringSize(this.identifier392);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		public class identifier393 : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private identifier142.identifier373 vaultContents;
			public identifier142.identifier373 identifier394 {
				get {
					return this.vaultContents;
				}
				set {
					this.vaultContents = value;
				}
			}
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if(this.identifier394 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(this.identifier394, sizeCacheId);
				}
			}
			public void Deserialize(MessageReader reader) {
				int tag;
				WireType wireType;
				while(reader.ReadHeader(out tag, out wireType)) {
					switch(tag) {
						default: reader.Skip(tag, wireType); break;
						case 1:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(1, "VaultContents");
							this.identifier394 = reader.ReadMessage<identifier142.identifier373>(new identifier142.identifier373());
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(this.identifier394 != null) {
					size += SizeCalculator.GetTagSize(1);
					size += SizeCalculator.GetMessageSize(this.identifier394, sizeCacheId);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Caller for remote method 169. Amount, Reason and TargetUserId are copied into a new
		/// request on every call, so changing them afterwards does not affect a request already
		/// built.
		/// </summary>
		public abstract class identifier395<T> {
			public identifier142 Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public uint Amount;
			public string Reason;
			public string TargetUserId;
			public abstract T Convert(identifier142.identifier393 output);
			/// <summary>
			/// Blocking call. Errors come from Channel.Call, which is typed with PlayerIOError.
			/// </summary>
			public T Call() {
				identifier142.identifier389 input = new identifier142.identifier389();
				input.identifier390 = Amount;
				input.identifier391 = Reason;
				input.identifier392 = TargetUserId;
				identifier142.identifier393 output = Channel.Call<identifier142.identifier389, identifier142.identifier393, PlayerIOError>(169, input);
				return Convert(output);
			}
			/// <summary>
			/// Throws on a second use of the same instance, because inUse stays true.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if(inUse) throw new Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				identifier142.identifier389 input = new identifier142.identifier389();
				input.identifier390 = Amount;
				input.identifier391 = Reason;
				input.identifier392 = TargetUserId;
				Channel.Call<identifier142.identifier389, identifier142.identifier393, PlayerIOError>(169, input, success, onError);
			}
			private void success(identifier142.identifier393 output) {
				T converted = this.Convert(output);
				if(onSuccess != null) onSuccess.Invoke(converted);
			}
		}
		/// <summary>
		/// Same shape and tags as the request for method 169 (amount, reason, target user), but
		/// used by method 172.
		/// </summary>
		public class identifier396 : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private uint amount;
			private string reason;
			private string targetUserId;
			public uint identifier397 {
				get {
					return this.amount;
				}
				set {
					this.amount = value;
				}
			}
			public string identifier398 {
				get {
					return this.reason;
				}
				set {
					this.reason = value;
				}
			}
			public string identifier399 {
				get {
					return this.targetUserId;
				}
				set {
					this.targetUserId = value;
				}
			}
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				// A zero amount is omitted, exactly as in the request for method 169.
				if(this.identifier397 != 0) {
					writer.WriteTag(1, WireType.Varint);
					writer.WriteUInt32(this.identifier397);
				}
				if(this.identifier398 != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(this.identifier398);
				}
				if(this.identifier399 != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(this.identifier399);
				}
			}
			public void Deserialize(MessageReader reader) {
				int tag;
				WireType wireType;
				while(reader.ReadHeader(out tag, out wireType)) {
					switch(tag) {
						default: reader.Skip(tag, wireType); break;
						case 1:
							if(wireType != WireType.Varint) throw new MessageParseException(1, "Amount");
							this.identifier397 = reader.ReadUInt32();
							break;
						case 2:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(2, "Reason");
							this.identifier398 = reader.ReadString();
							break;
						case 3:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(3, "TargetUserId");
							this.identifier399 = reader.ReadString();
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(this.identifier397 != 0) {
					size += SizeCalculator.GetTagSize(1);
					size += SizeCalculator.GetUInt32Size(this.identifier397);
				}
				if(this.identifier398 != null) {
					size += SizeCalculator.GetTagSize(2);
					size += SizeCalculator.GetStringSize(this.identifier398);
				}
				if(this.identifier399 != null) {
					size += SizeCalculator.GetTagSize(3);
					size += SizeCalculator.GetStringSize(this.identifier399);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		public class identifier400 : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private identifier142.identifier373 vaultContents;
			public identifier142.identifier373 identifier401 {
				get {
					return this.vaultContents;
				}
				set {
					this.vaultContents = value;
				}
			}
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if(this.identifier401 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(this.identifier401, sizeCacheId);
				}
			}
			public void Deserialize(MessageReader reader) {
				int tag;
				WireType wireType;
				while(reader.ReadHeader(out tag, out wireType)) {
					switch(tag) {
						default: reader.Skip(tag, wireType); break;
						case 1:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(1, "VaultContents");
							this.identifier401 = reader.ReadMessage<identifier142.identifier373>(new identifier142.identifier373());
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(this.identifier401 != null) {
					size += SizeCalculator.GetTagSize(1);
					size += SizeCalculator.GetMessageSize(this.identifier401, sizeCacheId);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Caller for remote method 172. It follows the same single-use async rule as the other
		/// callers in this file.
		/// </summary>
		public abstract class identifier402<T> {
			public identifier142 Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public uint Amount;
			public string Reason;
			public string TargetUserId;
			public abstract T Convert(identifier142.identifier400 output);
			public T Call() {
				identifier142.identifier396 input = new identifier142.identifier396();
				input.identifier397 = Amount;
				input.identifier398 = Reason;
				input.identifier399 = TargetUserId;
				identifier142.identifier400 output = Channel.Call<identifier142.identifier396, identifier142.identifier400, PlayerIOError>(172, input);
				return Convert(output);
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// inUse is never cleared here, so create a new caller for each async request.
				if(inUse) throw new Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				identifier142.identifier396 input = new identifier142.identifier396();
				input.identifier397 = Amount;
				input.identifier398 = Reason;
				input.identifier399 = TargetUserId;
				Channel.Call<identifier142.identifier396, identifier142.identifier400, PlayerIOError>(172, input, success, onError);
			}
			private void success(identifier142.identifier400 output) {
				T converted = this.Convert(output);
				if(onSuccess != null) onSuccess.Invoke(converted);
			}
		}
		/// <summary>
		/// Request with a list of item messages, a flag and a target user. The items under tag 1
		/// are nested messages, not strings.
		/// </summary>
		public class identifier403 : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private System.Collections.Generic.List<identifier142.identifier407> items;
			private bool storeItems;
			private string targetUserId;
			public System.Collections.Generic.List<identifier142.identifier407> identifier404 {
				get {
					return this.items;
				}
				set {
					this.items = value;
				}
			}
			public bool identifier405 {
				get {
					return this.storeItems;
				}
				set {
					this.storeItems = value;
				}
			}
			public string identifier406 {
				get {
					return this.targetUserId;
				}
				set {
					this.targetUserId = value;
				}
			}
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if(this.identifier404 != null && this.identifier404.Count > 0) {
					foreach(identifier142.identifier407 val in this.identifier404) {
						// Null items are skipped both here and in CalculateSize, so neither the
						// written bytes nor the announced size include them.
						if(val == null) continue;
						writer.WriteTag(1, WireType.LengthDelimited);
						// Every item receives the same sizeCacheId, so each item's cached size
						// from CalculateSize is reused here.
						writer.WriteMessage(val, sizeCacheId);
					}
				}
				// The flag is written only when it is true. False is encoded by leaving tag 2 out.
				if(this.identifier405 != false) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteBool(this.identifier405);
				}
				if(this.identifier406 != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(this.identifier406);
				}
			}
			public void Deserialize(MessageReader reader) {
				int tag;
				WireType wireType;
				while(reader.ReadHeader(out tag, out wireType)) {
					switch(tag) {
						default: reader.Skip(tag, wireType); break;
						case 1:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(1, "Items");
							// Every tag 1 appends a newly read item. A list that was set before
							// deserializing keeps its old entries at the front.
							if(this.identifier404 == null) this.identifier404 = new System.Collections.Generic.List<identifier142.identifier407>();
							this.identifier404.Add(reader.ReadMessage<identifier142.identifier407>(new identifier142.identifier407()));
							break;
						case 2:
							if(wireType != WireType.Varint) throw new MessageParseException(2, "StoreItems");
							this.identifier405 = reader.ReadBool();
							break;
						case 3:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(3, "TargetUserId");
							this.identifier406 = reader.ReadString();
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(this.identifier404 != null && this.identifier404.Count > 0) {
					foreach(identifier142.identifier407 val in this.identifier404) {
						if(val == null) continue;
						size += SizeCalculator.GetTagSize(1);
						// Each item's size is cached under the same id. An item shared between two
						// messages encoded with one id is measured only once.
						size += SizeCalculator.GetMessageSize(val, sizeCacheId);
					}
				}
				if(this.identifier405 != false) {
					size += SizeCalculator.GetTagSize(2);
					// A bool is encoded as a one-byte varint, so tag 2 adds 2 bytes in total when
					// the flag is true.
					size += SizeCalculator.GetBoolSize(this.identifier405);
				}
				if(this.identifier406 != null) {
					size += SizeCalculator.GetTagSize(3);
					size += SizeCalculator.GetStringSize(this.identifier406);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Response carrying only the vault contents for method 175.
		/// </summary>
		public class identifier410 : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private identifier142.identifier373 vaultContents;
			public identifier142.identifier373 identifier411 {
				get {
					return this.vaultContents;
				}
				set {
					this.vaultContents = value;
				}
			}
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if(this.identifier411 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(this.identifier411, sizeCacheId);
				}
			}
			public void Deserialize(MessageReader reader) {
				int tag;
				WireType wireType;
				while(reader.ReadHeader(out tag, out wireType)) {
					switch(tag) {
						default: reader.Skip(tag, wireType); break;
						case 1:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(1, "VaultContents");
							this.identifier411 = reader.ReadMessage<identifier142.identifier373>(new identifier142.identifier373());
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(this.identifier411 != null) {
					size += SizeCalculator.GetTagSize(1);
					size += SizeCalculator.GetMessageSize(this.identifier411, sizeCacheId);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Caller for remote method 175. Items is passed by reference, and if StoreItems is false
		/// it is not sent at all.
		/// </summary>
		public abstract class identifier412<T> {
			public identifier142 Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public System.Collections.Generic.List<identifier142.identifier407> Items;
			public bool StoreItems;
			public string TargetUserId;
			public abstract T Convert(identifier142.identifier410 output);
			/// <summary>
			/// Builds a fresh request on every call, so repeated blocking calls each use the field
			/// values current at that moment.
			/// </summary>
			public T Call() {
				identifier142.identifier403 input = new identifier142.identifier403();
				input.identifier404 = Items;
				input.identifier405 = StoreItems;
				input.identifier406 = TargetUserId;
				identifier142.identifier410 output = Channel.Call<identifier142.identifier403, identifier142.identifier410, PlayerIOError>(175, input);
				return Convert(output);
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// A second async use of the same instance throws, as with the other callers.
				if(inUse) throw new Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				identifier142.identifier403 input = new identifier142.identifier403();
				input.identifier404 = Items;
				input.identifier405 = StoreItems;
				input.identifier406 = TargetUserId;
				Channel.Call<identifier142.identifier403, identifier142.identifier410, PlayerIOError>(175, input, success, onError);
			}
			/// <summary>
			/// The response's vault contents are turned into T by Convert before the callback sees
			/// them.
			/// </summary>
			private void success(identifier142.identifier410 output) {
				T converted = this.Convert(output);
				if(onSuccess != null) onSuccess.Invoke(converted);
			}
		}
		/// <summary>
		/// Request with a list of item messages and a target user, with no flag. Null items are
		/// skipped when writing and when sizing.
		/// </summary>
		public class identifier413 : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private System.Collections.Generic.List<identifier142.identifier407> items;
			private string targetUserId;
			public System.Collections.Generic.List<identifier142.identifier407> identifier414 {
				get {
					return this.items;
				}
				set {
					this.items = value;
				}
			}
			public string identifier415 {
				get {
					return this.targetUserId;
				}
				set {
					this.targetUserId = value;
				}
			}
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				// When the list is null or empty, no tag 1 is written, so the two cases encode the
				// same.
				if(this.identifier414 != null && this.identifier414.Count > 0) {
					foreach(identifier142.identifier407 val in this.identifier414) {
						if(val == null) continue;
						writer.WriteTag(1, WireType.LengthDelimited);
						writer.WriteMessage(val, sizeCacheId);
					}
				}
				if(this.identifier415 != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(this.identifier415);
				}
			}
			public void Deserialize(MessageReader reader) {
				int tag;
				WireType wireType;
				while(reader.ReadHeader(out tag, out wireType)) {
					switch(tag) {
						default: reader.Skip(tag, wireType); break;
						case 1:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(1, "Items");
							// The list is created lazily and every tag 1 adds one item. Repeated
							// tags accumulate rather than replace earlier ones.
							if(this.identifier414 == null) this.identifier414 = new System.Collections.Generic.List<identifier142.identifier407>();
							this.identifier414.Add(reader.ReadMessage<identifier142.identifier407>(new identifier142.identifier407()));
							break;
						case 2:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(2, "TargetUserId");
							this.identifier415 = reader.ReadString();
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				// Must mirror Serialize exactly, including skipping null items, or the length
				// prefix written by the enclosing message would be wrong.
				if(this.identifier414 != null && this.identifier414.Count > 0) {
					foreach(identifier142.identifier407 val in this.identifier414) {
						if(val == null) continue;
						size += SizeCalculator.GetTagSize(1);
						size += SizeCalculator.GetMessageSize(val, sizeCacheId);
					}
				}
				if(this.identifier415 != null) {
					size += SizeCalculator.GetTagSize(2);
					size += SizeCalculator.GetStringSize(this.identifier415);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		public partial class identifier416 : IMessage {
			/// <summary>
			/// The same per-id size cache as the other messages. The cache is valid only while its
			/// fields stay unchanged for that sizeCacheId.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private identifier142.identifier373 vaultContents;
		}
	}
}
