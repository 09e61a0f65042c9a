/*
 * Defines the request and response messages for the vault refresh, consume, credit, debit, buy and
 * give operations, plus generic callers for refresh, consume, credit, debit and buy. Each message
 * writes its set fields as tagged entries through a MessageWriter and reads them back from a
 * MessageReader, checking each known tag's wire type. Each message also sums its encoded size with
 * SizeCalculator and caches that size against a token object the caller supplies. A caller copies
 * its public fields into a fresh Args message, passes it with a fixed numeric id to Channel.Call,
 * and runs the subclass's Convert on the returned Output. It then either returns that result or
 * hands it to the success callback. Every Output wraps one optional nested PayVaultContents under
 * tag 1.
 */
using System;

namespace PlayerIOClient.Internal {
	public abstract partial class PlayerIOChannel {
		public partial class PayVaultRefreshArgs : IMessage {
			/// <summary>
			/// Writes only non-null fields, LastVersion under tag 1 and TargetUserId under tag 2,
			/// both length-delimited. A null field produces no bytes, so a reader leaves it null.
			/// The tags and null checks here must stay in step with CalculateSize, which counts
			/// exactly these entries.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if(this.LastVersion != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.LastVersion);
				}
				if(this.TargetUserId != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(this.TargetUserId);
				}
			}
			/// <summary>
			/// Reads headers until ReadHeader returns false. An unrecognised tag is passed to Skip
			/// rather than failing the read. A known tag that arrives with a different wire type
			/// throws MessageParseException naming that tag and field. If a tag appears twice, the
			/// later value overwrites the earlier one.
			/// </summary>
			public void Deserialize(MessageReader reader) {
				int tag;
				WireType wireType;
				while(reader.ReadHeader(out tag, out wireType)) {
					switch(tag) {
						default: reader.Skip(tag, wireType); break;
						case 1:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(1, "LastVersion");
							this.LastVersion = reader.ReadString();
							break;
						case 2:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(2, "TargetUserId");
							this.TargetUserId = reader.ReadString();
							break;
					}
				}
			}
			/// <summary>
			/// A repeat call with the same token object, compared by reference, returns the stored
			/// size without recounting. Otherwise it adds tag size plus string size for each
			/// non-null field and stores both the token and the total. Changing a field after a
			/// size is cached leaves the cached value in place until a different token is passed.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(this.LastVersion != null) {
					size += SizeCalculator.GetTagSize(1);
					size += SizeCalculator.GetStringSize(this.LastVersion);
				}
				if(this.TargetUserId != null) {
					size += SizeCalculator.GetTagSize(2);
					size += SizeCalculator.GetStringSize(this.TargetUserId);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Response to a refresh. It holds at most one PayVaultContents, encoded as a nested
		/// length-delimited message under tag 1.
		/// </summary>
		public class PayVaultRefreshOutput : IMessage {
			/// <summary>
			/// Token object from the most recent CalculateSize call. cachedSize below belongs to
			/// this token and is reused only while callers keep passing the same object.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private PlayerIOChannel.PayVaultContents vaultContents;
			public PlayerIOChannel.PayVaultContents VaultContents {
				get {
					return this.vaultContents;
				}
				set {
					this.vaultContents = value;
				}
			}
			/// <summary>
			/// The same sizeCacheId is forwarded to WriteMessage along with the nested contents,
			/// matching the token that GetMessageSize receives in CalculateSize.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if(this.VaultContents != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(this.VaultContents, sizeCacheId);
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
							// Each tag-1 entry is parsed into a freshly constructed
							// PayVaultContents and replaces any earlier value instead of merging
							// into it.
							this.VaultContents = reader.ReadMessage<PlayerIOChannel.PayVaultContents>(new PlayerIOChannel.PayVaultContents());
							break;
					}
				}
			}
			/// <summary>
			/// With VaultContents unset the size is 0 and nothing is written. Otherwise the size is
			/// the tag size plus the nested message size, obtained with the same token so the
			/// nested message shares this cache pass.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(this.VaultContents != null) {
					size += SizeCalculator.GetTagSize(1);
					size += SizeCalculator.GetMessageSize(this.VaultContents, sizeCacheId);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Base for turning a refresh into a typed result. Set Channel and the public request
		/// fields, then use Call to get the result returned directly, or CallAsync to get it
		/// through callbacks. Subclasses supply Convert to map PayVaultRefreshOutput to T, and both
		/// paths run it.
		/// </summary>
		public abstract class PayVaultRefreshCaller<T> {
			public PlayerIOChannel Channel;
			/// <summary>
			/// CallAsync sets this flag and nothing in this class clears it, so each instance
			/// accepts a single CallAsync. Call neither reads nor sets it.
			/// </summary>
			private bool inUse;
			private Callback<T> onSuccess;
			/// <summary>
			/// Copied into a new request on each call. If left null, it is omitted from the encoded
			/// message.
			/// </summary>
			public string LastVersion;
			public string TargetUserId;
			public abstract T Convert(PlayerIOChannel.PayVaultRefreshOutput output);
			/// <summary>
			/// Builds a new args object from the field values at the moment of the call. The id 163
			/// used here is repeated in CallAsync, so any change must be made in both places.
			/// </summary>
			public T Call() {
				PlayerIOChannel.PayVaultRefreshArgs input = new PlayerIOChannel.PayVaultRefreshArgs();
				input.LastVersion = LastVersion;
				input.TargetUserId = TargetUserId;
				PlayerIOChannel.PayVaultRefreshOutput output = Channel.Call<PlayerIOChannel.PayVaultRefreshArgs, PlayerIOChannel.PayVaultRefreshOutput, PlayerIOError>(163, input);
				return Convert(output);
			}
			/// <summary>
			/// A second use of the same instance throws a plain Exception before any request is
			/// built. onSuccess is stored in a field because the channel is given the private
			/// success method instead. onError goes to the channel unchanged, so error results
			/// never pass through Convert.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if(inUse) throw new Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				PlayerIOChannel.PayVaultRefreshArgs input = new PlayerIOChannel.PayVaultRefreshArgs();
				input.LastVersion = LastVersion;
				input.TargetUserId = TargetUserId;
				Channel.Call<PlayerIOChannel.PayVaultRefreshArgs, PlayerIOChannel.PayVaultRefreshOutput, PlayerIOError>(163, input, success, onError);
			}
			/// <summary>
			/// Runs Convert first and then passes the result to the stored callback. With a null
			/// onSuccess, the conversion still runs and its result is discarded.
			/// </summary>
			private void success(PlayerIOChannel.PayVaultRefreshOutput output) {
				T converted = this.Convert(output);
				if(onSuccess != null) onSuccess.Invoke(converted);
			}
		}
		/// <summary>
		/// Request to consume items. It carries a repeated list of id strings under tag 1 and an
		/// optional target user id under tag 2.
		/// </summary>
		public class PayVaultConsumeArgs : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private System.Collections.Generic.List<string> ids;
			private string targetUserId;
			public System.Collections.Generic.List<string> Ids {
				get {
					return this.ids;
				}
				set {
					this.ids = value;
				}
			}
			public string TargetUserId {
				get {
					return this.targetUserId;
				}
				set {
					this.targetUserId = value;
				}
			}
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				// A null or empty list writes nothing. Each non-null id becomes its own tag-1
				// entry, so a list of "a", null and "b" yields two entries and a reader rebuilds a
				// list of two.
				if(this.Ids != null && this.Ids.Count > 0) {
					foreach(string val in this.Ids) {
						if(val == null) continue;
						writer.WriteTag(1, WireType.LengthDelimited);
						writer.WriteString(val);
					}
				}
				if(this.TargetUserId != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(this.TargetUserId);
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
							// The list is created on the first tag-1 entry and appended to after
							// that. A message with no ids leaves Ids null rather than empty.
							// Deserializing into an instance that already has Ids adds to the
							// existing list.
							if(this.Ids == null) this.Ids = new System.Collections.Generic.List<string>();
							this.Ids.Add(reader.ReadString());
							break;
						case 2:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(2, "TargetUserId");
							this.TargetUserId = reader.ReadString();
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				// Skips null ids exactly as Serialize does, so the counted size matches the
				// entries actually written.
				if(this.Ids != null && this.Ids.Count > 0) {
					foreach(string val in this.Ids) {
						if(val == null) continue;
						size += SizeCalculator.GetTagSize(1);
						size += SizeCalculator.GetStringSize(val);
					}
				}
				if(this.TargetUserId != null) {
					size += SizeCalculator.GetTagSize(2);
					size += SizeCalculator.GetStringSize(this.TargetUserId);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Response to a consume, with the same shape as the refresh output: one optional nested
		/// PayVaultContents under tag 1.
		/// </summary>
		public class PayVaultConsumeOutput : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private PlayerIOChannel.PayVaultContents vaultContents;
			public PlayerIOChannel.PayVaultContents VaultContents {
				get {
					return this.vaultContents;
				}
				set {
					this.vaultContents = value;
				}
			}
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if(this.VaultContents != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(this.VaultContents, sizeCacheId);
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
							// A repeated tag 1 replaces the earlier contents with a newly parsed
							// instance.
							this.VaultContents = reader.ReadMessage<PlayerIOChannel.PayVaultContents>(new PlayerIOChannel.PayVaultContents());
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(this.VaultContents != null) {
					size += SizeCalculator.GetTagSize(1);
					size += SizeCalculator.GetMessageSize(this.VaultContents, sizeCacheId);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Same call pattern as the refresh caller, applied to consume, with id 166 in both Call
		/// and CallAsync.
		/// </summary>
		public abstract class PayVaultConsumeCaller<T> {
			public PlayerIOChannel Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public System.Collections.Generic.List<string> Ids;
			public string TargetUserId;
			public abstract T Convert(PlayerIOChannel.PayVaultConsumeOutput output);
			public T Call() {
				PlayerIOChannel.PayVaultConsumeArgs input = new PlayerIOChannel.PayVaultConsumeArgs();
				// Ids is assigned by reference, so this caller and the args object share one list
				// rather than a copy.
				input.Ids = Ids;
				input.TargetUserId = TargetUserId;
				PlayerIOChannel.PayVaultConsumeOutput output = Channel.Call<PlayerIOChannel.PayVaultConsumeArgs, PlayerIOChannel.PayVaultConsumeOutput, PlayerIOError>(166, input);
				return Convert(output);
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// As in the refresh caller, the flag is set before the request is built and stays
				// set afterwards.
				if(inUse) throw new Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				PlayerIOChannel.PayVaultConsumeArgs input = new PlayerIOChannel.PayVaultConsumeArgs();
				input.Ids = Ids;
				input.TargetUserId = TargetUserId;
				Channel.Call<PlayerIOChannel.PayVaultConsumeArgs, PlayerIOChannel.PayVaultConsumeOutput, PlayerIOError>(166, input, success, onError);
			}
			private void success(PlayerIOChannel.PayVaultConsumeOutput output) {
				T converted = this.Convert(output);
				if(onSuccess != null) onSuccess.Invoke(converted);
			}
		}
		/// <summary>
		/// Request to credit. It carries an unsigned Amount as a varint under tag 1, plus optional
		/// Reason (tag 2) and TargetUserId (tag 3) strings.
		/// </summary>
		public class PayVaultCreditArgs : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private uint amount;
			private string reason;
			private string targetUserId;
			public uint Amount {
				get {
					return this.amount;
				}
				set {
					this.amount = value;
				}
			}
			public string Reason {
				get {
					return this.reason;
				}
				set {
					this.reason = value;
				}
			}
			public string TargetUserId {
				get {
					return this.targetUserId;
				}
				set {
					this.targetUserId = value;
				}
			}
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				// Zero is the default and is not written. An Amount of 0 and a missing Amount
				// therefore read back the same, leaving Amount at 0 on the receiving side. Any
				// value from 1 up to uint.MaxValue is written as a varint.
				if(this.Amount != 0) {
					writer.WriteTag(1, WireType.Varint);
					writer.WriteUInt32(this.Amount);
				}
				if(this.Reason != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(this.Reason);
				}
				if(this.TargetUserId != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(this.TargetUserId);
				}
			}
			public void Deserialize(MessageReader reader) {
				int tag;
				WireType wireType;
				while(reader.ReadHeader(out tag, out wireType)) {
					switch(tag) {
						default: reader.Skip(tag, wireType); break;
						case 1:
							// Amount must arrive as a varint. A tag 1 with any other wire type
							// throws rather than being skipped.
							if(wireType != WireType.Varint) throw new MessageParseException(1, "Amount");
							this.Amount = reader.ReadUInt32();
							break;
						case 2:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(2, "Reason");
							this.Reason = reader.ReadString();
							break;
						case 3:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(3, "TargetUserId");
							this.TargetUserId = reader.ReadString();
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				// Uses the same non-zero test as Serialize, so an Amount of 0 adds no bytes here
				// either.
				if(this.Amount != 0) {
					size += SizeCalculator.GetTagSize(1);
					size += SizeCalculator.GetUInt32Size(this.Amount);
				}
				if(this.Reason != null) {
					size += SizeCalculator.GetTagSize(2);
					size += SizeCalculator.GetStringSize(this.Reason);
				}
				if(this.TargetUserId != null) {
					size += SizeCalculator.GetTagSize(3);
					size += SizeCalculator.GetStringSize(this.TargetUserId);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Response to a credit: one optional nested PayVaultContents under tag 1.
		/// </summary>
		public class PayVaultCreditOutput : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private PlayerIOChannel.PayVaultContents vaultContents;
			public PlayerIOChannel.PayVaultContents VaultContents {
				get {
					return this.vaultContents;
				}
				set {
					this.vaultContents = value;
				}
			}
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if(this.VaultContents != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(this.VaultContents, sizeCacheId);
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
							this.VaultContents = reader.ReadMessage<PlayerIOChannel.PayVaultContents>(new PlayerIOChannel.PayVaultContents());
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(this.VaultContents != null) {
					size += SizeCalculator.GetTagSize(1);
					size += SizeCalculator.GetMessageSize(this.VaultContents, sizeCacheId);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Credit variant of the caller, using id 169. Amount, Reason and TargetUserId are copied
		/// into a fresh args object on each call.
		/// </summary>
		public abstract class PayVaultCreditCaller<T> {
			public PlayerIOChannel Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public uint Amount;
			public string Reason;
			public string TargetUserId;
			public abstract T Convert(PlayerIOChannel.PayVaultCreditOutput output);
			public T Call() {
				PlayerIOChannel.PayVaultCreditArgs input = new PlayerIOChannel.PayVaultCreditArgs();
				input.Amount = Amount;
				input.Reason = Reason;
				input.TargetUserId = TargetUserId;
				PlayerIOChannel.PayVaultCreditOutput output = Channel.Call<PlayerIOChannel.PayVaultCreditArgs, PlayerIOChannel.PayVaultCreditOutput, PlayerIOError>(169, input);
				return Convert(output);
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if(inUse) throw new Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				PlayerIOChannel.PayVaultCreditArgs input = new PlayerIOChannel.PayVaultCreditArgs();
				input.Amount = Amount;
				input.Reason = Reason;
				input.TargetUserId = TargetUserId;
				Channel.Call<PlayerIOChannel.PayVaultCreditArgs, PlayerIOChannel.PayVaultCreditOutput, PlayerIOError>(169, input, success, onError);
			}
			private void success(PlayerIOChannel.PayVaultCreditOutput output) {
				T converted = this.Convert(output);
				if(onSuccess != null) onSuccess.Invoke(converted);
			}
		}
		/// <summary>
		/// Debit request with the same three fields, tags and wire types as the credit request.
		/// Only the output type and the caller's id differ.
		/// </summary>
		public class PayVaultDebitArgs : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private uint amount;
			private string reason;
			private string targetUserId;
			public uint Amount {
				get {
					return this.amount;
				}
				set {
					this.amount = value;
				}
			}
			public string Reason {
				get {
					return this.reason;
				}
				set {
					this.reason = value;
				}
			}
			public string TargetUserId {
				get {
					return this.targetUserId;
				}
				set {
					this.targetUserId = value;
				}
			}
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				// As in the credit request, an Amount of 0 is left out of the output.
				if(this.Amount != 0) {
					writer.WriteTag(1, WireType.Varint);
					writer.WriteUInt32(this.Amount);
				}
				if(this.Reason != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(this.Reason);
				}
				if(this.TargetUserId != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(this.TargetUserId);
				}
			}
			public void Deserialize(MessageReader reader) {
				int tag;
				WireType wireType;
				while(reader.ReadHeader(out tag, out wireType)) {
					switch(tag) {
						default: reader.Skip(tag, wireType); break;
						case 1:
							// A wrong wire type for Amount throws MessageParseException tagged 1.
							if(wireType != WireType.Varint) throw new MessageParseException(1, "Amount");
							this.Amount = reader.ReadUInt32();
							break;
						case 2:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(2, "Reason");
							this.Reason = reader.ReadString();
							break;
						case 3:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(3, "TargetUserId");
							this.TargetUserId = reader.ReadString();
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(this.Amount != 0) {
					size += SizeCalculator.GetTagSize(1);
					size += SizeCalculator.GetUInt32Size(this.Amount);
				}
				if(this.Reason != null) {
					size += SizeCalculator.GetTagSize(2);
					size += SizeCalculator.GetStringSize(this.Reason);
				}
				if(this.TargetUserId != null) {
					size += SizeCalculator.GetTagSize(3);
					size += SizeCalculator.GetStringSize(this.TargetUserId);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Response to a debit: one optional nested PayVaultContents under tag 1.
		/// </summary>
		public class PayVaultDebitOutput : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private PlayerIOChannel.PayVaultContents vaultContents;
			public PlayerIOChannel.PayVaultContents VaultContents {
				get {
					return this.vaultContents;
				}
				set {
					this.vaultContents = value;
				}
			}
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if(this.VaultContents != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(this.VaultContents, sizeCacheId);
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
							this.VaultContents = reader.ReadMessage<PlayerIOChannel.PayVaultContents>(new PlayerIOChannel.PayVaultContents());
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(this.VaultContents != null) {
					size += SizeCalculator.GetTagSize(1);
					size += SizeCalculator.GetMessageSize(this.VaultContents, sizeCacheId);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Debit variant of the caller, using id 172 in both Call and CallAsync.
		/// </summary>
		public abstract class PayVaultDebitCaller<T> {
			public PlayerIOChannel Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public uint Amount;
			public string Reason;
			public string TargetUserId;
			public abstract T Convert(PlayerIOChannel.PayVaultDebitOutput output);
			public T Call() {
				PlayerIOChannel.PayVaultDebitArgs input = new PlayerIOChannel.PayVaultDebitArgs();
				input.Amount = Amount;
				input.Reason = Reason;
				input.TargetUserId = TargetUserId;
				PlayerIOChannel.PayVaultDebitOutput output = Channel.Call<PlayerIOChannel.PayVaultDebitArgs, PlayerIOChannel.PayVaultDebitOutput, PlayerIOError>(172, input);
				return Convert(output);
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if(inUse) throw new Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				PlayerIOChannel.PayVaultDebitArgs input = new PlayerIOChannel.PayVaultDebitArgs();
				input.Amount = Amount;
				input.Reason = Reason;
				input.TargetUserId = TargetUserId;
				Channel.Call<PlayerIOChannel.PayVaultDebitArgs, PlayerIOChannel.PayVaultDebitOutput, PlayerIOError>(172, input, success, onError);
			}
			private void success(PlayerIOChannel.PayVaultDebitOutput output) {
				// Convert runs even when onSuccess is null.
				T converted = this.Convert(output);
				if(onSuccess != null) onSuccess.Invoke(converted);
			}
		}
		/// <summary>
		/// Purchase request. It carries repeated nested PayVaultItemPurchase messages under tag 1,
		/// a StoreItems flag as a varint under tag 2, and an optional target user under tag 3.
		/// </summary>
		public class PayVaultBuyArgs : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private System.Collections.Generic.List<PlayerIOChannel.PayVaultItemPurchase> items;
			private bool storeItems;
			private string targetUserId;
			public System.Collections.Generic.List<PlayerIOChannel.PayVaultItemPurchase> Items {
				get {
					return this.items;
				}
				set {
					this.items = value;
				}
			}
			public bool StoreItems {
				get {
					return this.storeItems;
				}
				set {
					this.storeItems = value;
				}
			}
			public string TargetUserId {
				get {
					return this.targetUserId;
				}
				set {
					this.targetUserId = value;
				}
			}
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				// Each non-null purchase is written as its own nested message with the shared
				// token, so two purchases give two tag-1 entries. Null entries are skipped.
				if(this.Items != null && this.Items.Count > 0) {
					foreach(PlayerIOChannel.PayVaultItemPurchase val in this.Items) {
						if(val == null) continue;
						writer.WriteTag(1, WireType.LengthDelimited);
						writer.WriteMessage(val, sizeCacheId);
					}
				}
				// Only true is written. False is the default, and a reader leaves StoreItems false
				// when tag 2 is absent.
				if(this.StoreItems != false) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteBool(this.StoreItems);
				}
				if(this.TargetUserId != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(this.TargetUserId);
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
							if(this.Items == null) this.Items = new System.Collections.Generic.List<PlayerIOChannel.PayVaultItemPurchase>();
							// Each tag-1 entry is parsed into a new PayVaultItemPurchase and
							// appended, keeping the order in which the entries arrive.
							this.Items.Add(reader.ReadMessage<PlayerIOChannel.PayVaultItemPurchase>(new PlayerIOChannel.PayVaultItemPurchase()));
							break;
						case 2:
							if(wireType != WireType.Varint) throw new MessageParseException(2, "StoreItems");
							this.StoreItems = reader.ReadBool();
							break;
						case 3:
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(3, "TargetUserId");
							this.TargetUserId = reader.ReadString();
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(this.Items != null && this.Items.Count > 0) {
					foreach(PlayerIOChannel.PayVaultItemPurchase val in this.Items) {
						if(val == null) continue;
						size += SizeCalculator.GetTagSize(1);
						// The token is passed down, so each purchase caches its own size against
						// the same pass used for this message.
						size += SizeCalculator.GetMessageSize(val, sizeCacheId);
					}
				}
				if(this.StoreItems != false) {
					size += SizeCalculator.GetTagSize(2);
					size += SizeCalculator.GetBoolSize(this.StoreItems);
				}
				if(this.TargetUserId != null) {
					size += SizeCalculator.GetTagSize(3);
					size += SizeCalculator.GetStringSize(this.TargetUserId);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Response to a buy: one optional nested PayVaultContents under tag 1.
		/// </summary>
		public class PayVaultBuyOutput : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private PlayerIOChannel.PayVaultContents vaultContents;
			public PlayerIOChannel.PayVaultContents VaultContents {
				get {
					return this.vaultContents;
				}
				set {
					this.vaultContents = value;
				}
			}
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if(this.VaultContents != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(this.VaultContents, sizeCacheId);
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
							this.VaultContents = reader.ReadMessage<PlayerIOChannel.PayVaultContents>(new PlayerIOChannel.PayVaultContents());
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(this.VaultContents != null) {
					size += SizeCalculator.GetTagSize(1);
					size += SizeCalculator.GetMessageSize(this.VaultContents, sizeCacheId);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Buy variant of the caller, using id 175. The Items list is handed to the args object by
		/// reference, and StoreItems is copied by value.
		/// </summary>
		public abstract class PayVaultBuyCaller<T> {
			public PlayerIOChannel Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public System.Collections.Generic.List<PlayerIOChannel.PayVaultItemPurchase> Items;
			public bool StoreItems;
			public string TargetUserId;
			public abstract T Convert(PlayerIOChannel.PayVaultBuyOutput output);
			public T Call() {
				PlayerIOChannel.PayVaultBuyArgs input = new PlayerIOChannel.PayVaultBuyArgs();
				input.Items = Items;
				input.StoreItems = StoreItems;
				input.TargetUserId = TargetUserId;
				PlayerIOChannel.PayVaultBuyOutput output = Channel.Call<PlayerIOChannel.PayVaultBuyArgs, PlayerIOChannel.PayVaultBuyOutput, PlayerIOError>(175, input);
				return Convert(output);
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if(inUse) throw new Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				PlayerIOChannel.PayVaultBuyArgs input = new PlayerIOChannel.PayVaultBuyArgs();
				input.Items = Items;
				input.StoreItems = StoreItems;
				input.TargetUserId = TargetUserId;
				// The private success method runs Convert before the stored callback, as in the
				// other callers.
				Channel.Call<PlayerIOChannel.PayVaultBuyArgs, PlayerIOChannel.PayVaultBuyOutput, PlayerIOError>(175, input, success, onError);
			}
			private void success(PlayerIOChannel.PayVaultBuyOutput output) {
				T converted = this.Convert(output);
				if(onSuccess != null) onSuccess.Invoke(converted);
			}
		}
		/// <summary>
		/// Give request. It has the same repeated purchase list as the buy request under tag 1 but
		/// no StoreItems flag, so TargetUserId sits under tag 2 here instead of tag 3.
		/// </summary>
		public class PayVaultGiveArgs : IMessage {
			private object cachedSizeId;
			private int cachedSize;
			private System.Collections.Generic.List<PlayerIOChannel.PayVaultItemPurchase> items;
			private string targetUserId;
			public System.Collections.Generic.List<PlayerIOChannel.PayVaultItemPurchase> Items {
				get {
					return this.items;
				}
				set {
					this.items = value;
				}
			}
			public string TargetUserId {
				get {
					return this.targetUserId;
				}
				set {
					this.targetUserId = value;
				}
			}
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				// Null items are skipped both in this loop and in CalculateSize's loop, keeping
				// the written bytes and the counted size in agreement.
				if(this.Items != null && this.Items.Count > 0) {
					foreach(PlayerIOChannel.PayVaultItemPurchase val in this.Items) {
						if(val == null) continue;
						writer.WriteTag(1, WireType.LengthDelimited);
						writer.WriteMessage(val, sizeCacheId);
					}
				}
				if(this.TargetUserId != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(this.TargetUserId);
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
							// Created on the first tag-1 entry, so a message without items leaves
							// Items null.
							if(this.Items == null) this.Items = new System.Collections.Generic.List<PlayerIOChannel.PayVaultItemPurchase>();
							this.Items.Add(reader.ReadMessage<PlayerIOChannel.PayVaultItemPurchase>(new PlayerIOChannel.PayVaultItemPurchase()));
							break;
						case 2:
							// TargetUserId is expected under tag 2 here, unlike in the buy
							// request.
							if(wireType != WireType.LengthDelimited) throw new MessageParseException(2, "TargetUserId");
							this.TargetUserId = reader.ReadString();
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(this.Items != null && this.Items.Count > 0) {
					foreach(PlayerIOChannel.PayVaultItemPurchase val in this.Items) {
						if(val == null) continue;
						size += SizeCalculator.GetTagSize(1);
						// Each nested purchase is sized with the same token that Serialize later
						// hands to WriteMessage.
						size += SizeCalculator.GetMessageSize(val, sizeCacheId);
					}
				}
				if(this.TargetUserId != null) {
					size += SizeCalculator.GetTagSize(2);
					size += SizeCalculator.GetStringSize(this.TargetUserId);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		public partial class PayVaultGiveOutput : IMessage {
			/// <summary>
			/// Token from the last size calculation, paired with cachedSize below in the same way
			/// as in the other messages.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// Holds the give response's nested contents, the same PayVaultContents type that every
			/// other output here wraps.
			/// </summary>
			private PlayerIOChannel.PayVaultContents vaultContents;
		}
	}
}
