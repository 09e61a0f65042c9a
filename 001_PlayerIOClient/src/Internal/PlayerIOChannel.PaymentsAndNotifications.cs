using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	//Server-Endpoint
    public abstract partial class PlayerIOChannel {
		public partial class PayVaultGiveOutput : IMessage
		{
			public PlayerIOChannel.PayVaultContents VaultContents { get { return this.vaultContents; }set { this.vaultContents = value; } }
			#region ProtoMessage members
			/// <summary>
			/// Serialize this Message to a ProtocolBuffer MessageWriter instance.
			/// </summary>
			/// <param name="writer">
			/// The MessageWriter instance to Serialize to.
			/// </param>
			/// <seealso cref="MessageWriter"/>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				// A null value writes nothing at all, so the receiver sees field 1 as absent
				// rather than empty. CalculateSize applies the same null test, which keeps the
				// sizes in step with the bytes written.
				if (this.VaultContents != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(this.VaultContents, sizeCacheId);
				}
			}

			/// <summary>
			/// Deserialize this Message from a ProtocolBuffer MessageReader instance.
			/// </summary>
			/// <param name="reader">
			/// The MessageReader instance to Deserialize from.
			/// </param>
			/// <seealso cref="MessageReader"/>
			public void Deserialize(MessageReader reader) {
				int field;
				WireType tag;
				// The loop reads headers until the reader reports no more, so an empty input
				// leaves every property at its current value. Nothing is reset before reading, so
				// fields not present in the stream keep what they held.
				while (reader.ReadHeader(out field, out tag)) {
					switch (field) {
						case 1: {
							if (tag == WireType.LengthDelimited) {
								// A field that appears more than once replaces the earlier value.
								// Each occurrence is read into a fresh instance; the two are not
								// merged.
								this.VaultContents = reader.ReadMessage<PlayerIOChannel.PayVaultContents>(new PlayerIOChannel.PayVaultContents());
							}
							else {
								// A known field number with the wrong wire type is treated as
								// corrupt data and aborts the whole read. Unknown field numbers
								// are skipped instead, in the default branch below.
								throw new MessageParseException(1, "VaultContents");
							}
							break; 
						}
						default: {
							// Unknown fields are skipped, not rejected, so a peer that sends extra
							// fields still decodes. Those fields are dropped, so re-serializing
							// this object will not carry them forward.
							reader.Skip(field, tag);
							break;
						}
					} 
				}
			} 

			/// <summary>
			/// Computes the Size of this Message in bytes.
			/// </summary>
			/// <returns>
			/// The size in bytes of this instance.
			/// </returns>
			public int CalculateSize(object sizeCacheId) {
				// The size is cached per sizeCacheId, so a repeated call with the same id skips
				// recomputing. The identity check uses reference equality. A caller that changes
				// fields after sizing must pass a new id, or the stale size is returned.
				if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
				int size = 0;
				if (this.VaultContents != null) {
					size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(this.VaultContents, sizeCacheId);
				}
				// The size is stored only after it is fully summed, so an exception partway
				// through leaves the previous cache entry untouched.
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
			#endregion
		}
		/// <summary>
		/// The base request class.
  		/// </summary>
		public abstract class PayVaultGiveCaller<T>
			
		{
			/// <summary>
			/// Subclasses supply Convert. This constructor is protected, so a request object can
			/// only be built through a subclass.
			/// </summary>
			protected PayVaultGiveCaller() { }

			/// <summary>
			/// Reference to the channel to use this request.
			/// </summary>
			public PlayerIOChannel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public List<PlayerIOChannel.PayVaultItemPurchase> Items;
			public string TargetUserId;
			
			/// <summary>
			/// The method needs to be overriden in order to transform the outcoming data to a easier pattern..
			/// </summary>
			public abstract T Convert(PlayerIOChannel.PayVaultGiveOutput output);

			/// <summary>
			/// This is the blocking form. Any error comes from Channel.Call rather than through a
			/// callback. The inUse flag is not consulted here.
			/// </summary>
			public T Call()
			{
				// 178 is the request type number the channel sends with this message pair. It must
				// match the server's expectations and differs for each request class in this file.
				return Convert(Channel.Call<PlayerIOChannel.PayVaultGiveArgs, PlayerIOChannel.PayVaultGiveOutput, PlayerIOError>(178, new PlayerIOChannel.PayVaultGiveArgs{Items=Items, TargetUserId=TargetUserId}));
			}
			/// <summary>
			/// Sends a simpleMessage asynchronously to the server.
			/// </summary>
			/// <param name="onSuccess">
			/// A <see cref="Callback"/>
			/// </param>
			/// <param name="onError">
			/// A <see cref="Callback<PlayerIOError>"/>
			/// </param>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				// The flag is set before the call goes out, and nothing shown clears it. A second
				// CallAsync on the same object therefore throws; each asynchronous request needs
				// its own instance.
				if (!this.inUse) {
					this.inUse = true;
					// onSuccess is stored on the instance because the private success handler
					// below reads it when the response arrives.
					this.onSuccess = onSuccess;
					this.Channel.Call<PlayerIOChannel.PayVaultGiveArgs,PlayerIOChannel.PayVaultGiveOutput, PlayerIOError>(178, new PlayerIOChannel.PayVaultGiveArgs{Items=Items, TargetUserId=TargetUserId}, success, onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}


			/// <summary>
			/// Convert runs before the null check, so a subclass conversion still executes and can
			/// throw even when the caller passed no success callback.
			/// </summary>
			private void success(PlayerIOChannel.PayVaultGiveOutput output)
			{
				//We will sanitize the data befor forwareding it to the user.
				T pretyoutput = Convert(output);
				// A null onSuccess is allowed. The response is converted and then discarded.
				if(onSuccess!=null)
					this.onSuccess(pretyoutput);
			}
		}
		/// <summary>
		/// Fields are written in ascending number order: provider as 1, purchase arguments as 2 and
		/// items as 3. Each list entry is written as its own length-delimited field that shares the
		/// same number.
		/// </summary>
		public class PayVaultPaymentInfoArgs : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private string provider;
			private List<PlayerIOChannel.KeyValuePair> purchaseArguments;
			private List<PlayerIOChannel.PayVaultItemPurchase> items;
			public string Provider { get { return this.provider; }set { this.provider = value; } }
			public List<PlayerIOChannel.KeyValuePair> PurchaseArguments { get { return this.purchaseArguments; }set { this.purchaseArguments = value; } }
			public List<PlayerIOChannel.PayVaultItemPurchase> Items { get { return this.items; }set { this.items = value; } }
			#region ProtoMessage members
			/// <summary>
			/// Serialize this Message to a ProtocolBuffer MessageWriter instance.
			/// </summary>
			/// <param name="writer">
			/// The MessageWriter instance to Serialize to.
			/// </param>
			/// <seealso cref="MessageWriter"/>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if (this.Provider != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.Provider);
				}
				// Null list entries are skipped both here and in CalculateSize. A list holding
				// only nulls therefore serializes to no bytes for that field.
				if (this.PurchaseArguments != null && this.PurchaseArguments.Count > 0) {
					foreach(PlayerIOChannel.KeyValuePair argument in this.PurchaseArguments) {
						if (argument != null) {
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(argument, sizeCacheId);
						}
					}
				}
				if (this.Items != null && this.Items.Count > 0) {
					foreach(PlayerIOChannel.PayVaultItemPurchase item in this.Items) {
						if (item != null) {
							writer.WriteTag(3, WireType.LengthDelimited);
							writer.WriteMessage(item, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Deserialize this Message from a ProtocolBuffer MessageReader instance.
			/// </summary>
			/// <param name="reader">
			/// The MessageReader instance to Deserialize from.
			/// </param>
			/// <seealso cref="MessageReader"/>
			public void Deserialize(MessageReader reader) {
				int field;
				WireType tag;
				while (reader.ReadHeader(out field, out tag)) {
					switch (field) {
						case 1: {
							if (tag == WireType.LengthDelimited) {
								this.Provider = reader.ReadString();
							}
							else {
								throw new MessageParseException(1, "Provider");
							}
							break; 
						}
						case 2: {
							if (tag == WireType.LengthDelimited) {
								// The list is created lazily on the first matching field and
								// appended to for each repeated occurrence. Because it is never
								// cleared, deserializing into an object that already holds entries
								// appends to them.
								if (this.PurchaseArguments == null) this.PurchaseArguments = new List<PlayerIOChannel.KeyValuePair> ();
								this.PurchaseArguments.Add(reader.ReadMessage<PlayerIOChannel.KeyValuePair>(new PlayerIOChannel.KeyValuePair()));
							}
							else {
								throw new MessageParseException(2, "PurchaseArguments");
							}
							break; 
						}
						case 3: {
							if (tag == WireType.LengthDelimited) {
								if (this.Items == null) this.Items = new List<PlayerIOChannel.PayVaultItemPurchase> ();
								this.Items.Add(reader.ReadMessage<PlayerIOChannel.PayVaultItemPurchase>(new PlayerIOChannel.PayVaultItemPurchase()));
							}
							else {
								throw new MessageParseException(3, "Items");
							}
							break; 
						}
						default: {
							reader.Skip(field, tag);
							break;
						}
					} 
				}
			} 

			/// <summary>
			/// Computes the Size of this Message in bytes.
			/// </summary>
			/// <returns>
			/// The size in bytes of this instance.
			/// </returns>
			public int CalculateSize(object sizeCacheId) {
				// The cache check is the same as in the other messages here. Nested argument and
				// item messages are sized with the same sizeCacheId, so one id covers the whole
				// tree.
				if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
				int size = 0;
				if (this.Provider != null) {
					size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(this.Provider);
				}
				if (this.PurchaseArguments != null && this.PurchaseArguments.Count > 0) {
					foreach(PlayerIOChannel.KeyValuePair argument in this.PurchaseArguments) {
						if (argument != null) {
							size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(argument, sizeCacheId);
						}
					}
				}
				if (this.Items != null && this.Items.Count > 0) {
					foreach(PlayerIOChannel.PayVaultItemPurchase item in this.Items) {
						if (item != null) {
							size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetMessageSize(item, sizeCacheId);
						}
					}
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
			#endregion
		}
		/// <summary>
		/// This message has a single repeated field, 1, of argument messages. When the list is null
		/// or empty it serializes to zero bytes.
		/// </summary>
		public class KeyValuePairsGroup : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<PlayerIOChannel.KeyValuePair> providerArguments;
			public List<PlayerIOChannel.KeyValuePair> ProviderArguments { get { return this.providerArguments; }set { this.providerArguments = value; } }
			#region ProtoMessage members
			/// <summary>
			/// Serialize this Message to a ProtocolBuffer MessageWriter instance.
			/// </summary>
			/// <param name="writer">
			/// The MessageWriter instance to Serialize to.
			/// </param>
			/// <seealso cref="MessageWriter"/>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if (this.ProviderArguments != null && this.ProviderArguments.Count > 0) {
					foreach(PlayerIOChannel.KeyValuePair argument in this.ProviderArguments) {
						if (argument != null) {
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteMessage(argument, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Deserialize this Message from a ProtocolBuffer MessageReader instance.
			/// </summary>
			/// <param name="reader">
			/// The MessageReader instance to Deserialize from.
			/// </param>
			/// <seealso cref="MessageReader"/>
			public void Deserialize(MessageReader reader) {
				int field;
				WireType tag;
				while (reader.ReadHeader(out field, out tag)) {
					switch (field) {
						case 1: {
							if (tag == WireType.LengthDelimited) {
								if (this.ProviderArguments == null) this.ProviderArguments = new List<PlayerIOChannel.KeyValuePair> ();
								this.ProviderArguments.Add(reader.ReadMessage<PlayerIOChannel.KeyValuePair>(new PlayerIOChannel.KeyValuePair()));
							}
							else {
								throw new MessageParseException(1, "ProviderArguments");
							}
							break; 
						}
						default: {
							reader.Skip(field, tag);
							break;
						}
					} 
				}
			} 

			/// <summary>
			/// Computes the Size of this Message in bytes.
			/// </summary>
			/// <returns>
			/// The size in bytes of this instance.
			/// </returns>
			public int CalculateSize(object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
				int size = 0;
				if (this.ProviderArguments != null && this.ProviderArguments.Count > 0) {
					foreach(PlayerIOChannel.KeyValuePair argument in this.ProviderArguments) {
						if (argument != null) {
							size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(argument, sizeCacheId);
						}
					}
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
			#endregion
		}

		/// <summary>
		/// The base request class.
  		/// </summary>
		public abstract class PayVaultPaymentInfoCaller<T>
			
		{
			protected PayVaultPaymentInfoCaller() { }

			/// <summary>
			/// Reference to the channel to use this request.
			/// </summary>
			public PlayerIOChannel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string Provider;
			public Dictionary<string, string> PurchaseArguments;
			public List<PlayerIOChannel.PayVaultItemPurchase> Items;
			
			/// <summary>
			/// The method needs to be overriden in order to transform the outcoming data to a easier pattern..
			/// </summary>
			public abstract T Convert(PlayerIOChannel.KeyValuePairsGroup output);

			public T Call()
			{
				// The dictionary is converted into the list of argument messages that field 2
				// carries. Request type 181 is used by both Call and CallAsync, and the two must
				// stay equal.
				return Convert(Channel.Call<PlayerIOChannel.PayVaultPaymentInfoArgs, PlayerIOChannel.KeyValuePairsGroup, PlayerIOError>(181, new PlayerIOChannel.PayVaultPaymentInfoArgs{Provider=Provider, PurchaseArguments=Converter.Convert(PurchaseArguments), Items=Items}));
			}
			/// <summary>
			/// Sends a simpleMessage asynchronously to the server.
			/// </summary>
			/// <param name="onSuccess">
			/// A <see cref="Callback"/>
			/// </param>
			/// <param name="onError">
			/// A <see cref="Callback<PlayerIOError>"/>
			/// </param>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!this.inUse) {
					this.inUse = true;
					this.onSuccess = onSuccess;
					// The request message is built at call time from the public fields. Changing
					// Provider, PurchaseArguments or Items after this line does not affect the
					// request already sent.
					this.Channel.Call<PlayerIOChannel.PayVaultPaymentInfoArgs,PlayerIOChannel.KeyValuePairsGroup, PlayerIOError>(181, new PlayerIOChannel.PayVaultPaymentInfoArgs{Provider=Provider, PurchaseArguments=Converter.Convert(PurchaseArguments), Items=Items}, success, onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}


			private void success(PlayerIOChannel.KeyValuePairsGroup output)
			{
				//We will sanitize the data befor forwareding it to the user.
				T pretyoutput = Convert(output);
				if(onSuccess!=null)
					this.onSuccess(pretyoutput);
			}
		}
		/// <summary>
		/// This message has the same layout as the purchase message without items: provider is
		/// field 1 and provider arguments are field 2.
		/// </summary>
		public class PayVaultUsePaymentInfoArgs : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private string provider;
			private List<PlayerIOChannel.KeyValuePair> providerArguments;
			public string Provider { get { return this.provider; }set { this.provider = value; } }
			public List<PlayerIOChannel.KeyValuePair> ProviderArguments { get { return this.providerArguments; }set { this.providerArguments = value; } }
			#region ProtoMessage members
			/// <summary>
			/// Serialize this Message to a ProtocolBuffer MessageWriter instance.
			/// </summary>
			/// <param name="writer">
			/// The MessageWriter instance to Serialize to.
			/// </param>
			/// <seealso cref="MessageWriter"/>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if (this.Provider != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.Provider);
				}
				if (this.ProviderArguments != null && this.ProviderArguments.Count > 0) {
					foreach(PlayerIOChannel.KeyValuePair argument in this.ProviderArguments) {
						if (argument != null) {
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(argument, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Deserialize this Message from a ProtocolBuffer MessageReader instance.
			/// </summary>
			/// <param name="reader">
			/// The MessageReader instance to Deserialize from.
			/// </param>
			/// <seealso cref="MessageReader"/>
			public void Deserialize(MessageReader reader) {
				int field;
				WireType tag;
				while (reader.ReadHeader(out field, out tag)) {
					switch (field) {
						case 1: {
							if (tag == WireType.LengthDelimited) {
								this.Provider = reader.ReadString();
							}
							else {
								throw new MessageParseException(1, "Provider");
							}
							break; 
						}
						case 2: {
							if (tag == WireType.LengthDelimited) {
								if (this.ProviderArguments == null) this.ProviderArguments = new List<PlayerIOChannel.KeyValuePair> ();
								this.ProviderArguments.Add(reader.ReadMessage<PlayerIOChannel.KeyValuePair>(new PlayerIOChannel.KeyValuePair()));
							}
							else {
								throw new MessageParseException(2, "ProviderArguments");
							}
							break; 
						}
						default: {
							reader.Skip(field, tag);
							break;
						}
					} 
				}
			} 

			/// <summary>
			/// Computes the Size of this Message in bytes.
			/// </summary>
			/// <returns>
			/// The size in bytes of this instance.
			/// </returns>
			public int CalculateSize(object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
				int size = 0;
				if (this.Provider != null) {
					size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(this.Provider);
				}
				if (this.ProviderArguments != null && this.ProviderArguments.Count > 0) {
					foreach(PlayerIOChannel.KeyValuePair argument in this.ProviderArguments) {
						if (argument != null) {
							size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(argument, sizeCacheId);
						}
					}
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
			#endregion
		}
		/// <summary>
		/// The base request class.
  		/// </summary>
		public abstract class PayVaultUsePaymentInfoCaller<T>
			
		{
			protected PayVaultUsePaymentInfoCaller() { }

			/// <summary>
			/// Reference to the channel to use this request.
			/// </summary>
			public PlayerIOChannel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string Provider;
			public Dictionary<string, string> ProviderArguments;
			
			/// <summary>
			/// The method needs to be overriden in order to transform the outcoming data to a easier pattern..
			/// </summary>
			public abstract T Convert(PlayerIOChannel.PayVaultUsePaymentInfoOutput output);

			public T Call()
			{
				// Request type 184 pairs this request message with the response type handed to
				// Convert. Call and CallAsync must use the same number.
				return Convert(Channel.Call<PlayerIOChannel.PayVaultUsePaymentInfoArgs, PlayerIOChannel.PayVaultUsePaymentInfoOutput, PlayerIOError>(184, new PlayerIOChannel.PayVaultUsePaymentInfoArgs{Provider=Provider, ProviderArguments=Converter.Convert(ProviderArguments)}));
			}
			/// <summary>
			/// Sends a simpleMessage asynchronously to the server.
			/// </summary>
			/// <param name="onSuccess">
			/// A <see cref="Callback"/>
			/// </param>
			/// <param name="onError">
			/// A <see cref="Callback<PlayerIOError>"/>
			/// </param>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!this.inUse) {
					this.inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call<PlayerIOChannel.PayVaultUsePaymentInfoArgs,PlayerIOChannel.PayVaultUsePaymentInfoOutput, PlayerIOError>(184, new PlayerIOChannel.PayVaultUsePaymentInfoArgs{Provider=Provider, ProviderArguments=Converter.Convert(ProviderArguments)}, success, onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}


			private void success(PlayerIOChannel.PayVaultUsePaymentInfoOutput output)
			{
				//We will sanitize the data befor forwareding it to the user.
				T pretyoutput = Convert(output);
				if(onSuccess!=null)
					this.onSuccess(pretyoutput);
			}
		}
		/// <summary>
		/// Key is a length-delimited string as field 1. Count is an unsigned varint as field 2.
		/// </summary>
		public class PartnerPayTriggerArgs : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			internal string key;
			internal uint count;
			public string Key { get { return this.key; }set { this.key = value; } }
			public uint Count { get { return this.count; }set { this.count = value; } }
			#region ProtoMessage members
			/// <summary>
			/// Serialize this Message to a ProtocolBuffer MessageWriter instance.
			/// </summary>
			/// <param name="writer">
			/// The MessageWriter instance to Serialize to.
			/// </param>
			/// <seealso cref="MessageWriter"/>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if (this.Key != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.Key);
				}
				// A count of zero is omitted. The reader then leaves the property at its default
				// of 0, so zero and "not sent" cannot be told apart. For example, with standard
				// protobuf encoding a count of 300 costs one tag byte plus two varint bytes, which
				// is 3 bytes.
				if (this.Count != 0) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteUInt32(this.Count);
				}
			}

			/// <summary>
			/// Deserialize this Message from a ProtocolBuffer MessageReader instance.
			/// </summary>
			/// <param name="reader">
			/// The MessageReader instance to Deserialize from.
			/// </param>
			/// <seealso cref="MessageReader"/>
			public void Deserialize(MessageReader reader) {
				int field;
				WireType tag;
				while (reader.ReadHeader(out field, out tag)) {
					switch (field) {
						case 1: {
							if (tag == WireType.LengthDelimited) {
								this.Key = reader.ReadString();
							}
							else {
								throw new MessageParseException(1, "Key");
							}
							break; 
						}
						case 2: {
							if (tag == WireType.Varint) {
								this.Count = reader.ReadUInt32();
							}
							else {
								throw new MessageParseException(2, "Count");
							}
							break; 
						}
						default: {
							reader.Skip(field, tag);
							break;
						}
					} 
				}
			} 

			/// <summary>
			/// Computes the Size of this Message in bytes.
			/// </summary>
			/// <returns>
			/// The size in bytes of this instance.
			/// </returns>
			public int CalculateSize(object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
				int size = 0;
				if (this.Key != null) {
					size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(this.Key);
				}
				// This condition must stay identical to the one in Serialize, or the computed size
				// will disagree with the bytes written.
				if (this.Count != 0) {
					size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetUInt32Size(this.Count);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
			#endregion
		}
		/// <summary>
		/// This is an empty response message. It writes nothing and sizes to 0, and on read it
		/// skips every field it is given.
		/// </summary>
		public class PartnerPayTriggerOutput : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			#region ProtoMessage members
			/// <summary>
			/// Serialize this Message to a ProtocolBuffer MessageWriter instance.
			/// </summary>
			/// <param name="writer">
			/// The MessageWriter instance to Serialize to.
			/// </param>
			/// <seealso cref="MessageWriter"/>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
			}

			/// <summary>
			/// Deserialize this Message from a ProtocolBuffer MessageReader instance.
			/// </summary>
			/// <param name="reader">
			/// The MessageReader instance to Deserialize from.
			/// </param>
			/// <seealso cref="MessageReader"/>
			public void Deserialize(MessageReader reader) {
				// The loop has no known fields. It still consumes every header so that the reader
				// advances past the whole message body.
				int field;
				WireType tag;
				while (reader.ReadHeader(out field, out tag)) {
					switch (field) {
						default: {
							reader.Skip(field, tag);
							break;
						}
					} 
				}
			} 

			/// <summary>
			/// Computes the Size of this Message in bytes.
			/// </summary>
			/// <returns>
			/// The size in bytes of this instance.
			/// </returns>
			public int CalculateSize(object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
				int size = 0;
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
			#endregion
		}
		/// <summary>
		/// The base request class.
  		/// </summary>
		public class PartnerPayTriggerCaller
			
		{

			/// <summary>
			/// Reference to the channel to use this request.
			/// </summary>
			public PlayerIOChannel Channel;
			private bool inUse = false;
			private Callback onSuccess;
			public string Key;
			public uint Count;

			/// <summary>
			/// This request returns nothing; it only sends. Request type 200 must stay the same as
			/// in CallAsync.
			/// </summary>
			public void Call()
			{
				Channel.Call<PlayerIOChannel.PartnerPayTriggerArgs, PlayerIOChannel.PartnerPayTriggerOutput, PlayerIOError>(200, new PlayerIOChannel.PartnerPayTriggerArgs{Key=Key, Count=Count});
			}
			/// <summary>
			/// Sends a simpleMessage asynchronously to the server.
			/// </summary>
			/// <param name="onSuccess">
			/// A <see cref="Callback"/>
			/// </param>
			/// <param name="onError">
			/// A <see cref="Callback<PlayerIOError>"/>
			/// </param>
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
			{
				if (!this.inUse) {
					this.inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call<PlayerIOChannel.PartnerPayTriggerArgs,PlayerIOChannel.PartnerPayTriggerOutput, PlayerIOError>(200, new PlayerIOChannel.PartnerPayTriggerArgs{Key=Key, Count=Count}, success, onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}


			/// <summary>
			/// The empty response carries no data, so it is ignored and the callback receives no
			/// arguments.
			/// </summary>
			private void success(PlayerIOChannel.PartnerPayTriggerOutput output)
			{
				if(onSuccess!=null)
					this.onSuccess();
			}
		}
		/// <summary>
		/// PartnerId is the only field, written as field 1 when it is not null.
		/// </summary>
		public class PartnerPaySetTagArguments : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			internal string partnerId;
			public string PartnerId { get { return this.partnerId; }set { this.partnerId = value; } }
			#region ProtoMessage members
			/// <summary>
			/// Serialize this Message to a ProtocolBuffer MessageWriter instance.
			/// </summary>
			/// <param name="writer">
			/// The MessageWriter instance to Serialize to.
			/// </param>
			/// <seealso cref="MessageWriter"/>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if (this.PartnerId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.PartnerId);
				}
			}

			/// <summary>
			/// Deserialize this Message from a ProtocolBuffer MessageReader instance.
			/// </summary>
			/// <param name="reader">
			/// The MessageReader instance to Deserialize from.
			/// </param>
			/// <seealso cref="MessageReader"/>
			public void Deserialize(MessageReader reader) {
				int field;
				WireType tag;
				while (reader.ReadHeader(out field, out tag)) {
					switch (field) {
						case 1: {
							if (tag == WireType.LengthDelimited) {
								this.PartnerId = reader.ReadString();
							}
							else {
								throw new MessageParseException(1, "PartnerId");
							}
							break; 
						}
						default: {
							reader.Skip(field, tag);
							break;
						}
					} 
				}
			} 

			/// <summary>
			/// Computes the Size of this Message in bytes.
			/// </summary>
			/// <returns>
			/// The size in bytes of this instance.
			/// </returns>
			public int CalculateSize(object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
				int size = 0;
				if (this.PartnerId != null) {
					size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(this.PartnerId);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
			#endregion
		}
		public class PartnerPaySetTagResult : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			#region ProtoMessage members
			/// <summary>
			/// Serialize this Message to a ProtocolBuffer MessageWriter instance.
			/// </summary>
			/// <param name="writer">
			/// The MessageWriter instance to Serialize to.
			/// </param>
			/// <seealso cref="MessageWriter"/>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
			}

			/// <summary>
			/// Deserialize this Message from a ProtocolBuffer MessageReader instance.
			/// </summary>
			/// <param name="reader">
			/// The MessageReader instance to Deserialize from.
			/// </param>
			/// <seealso cref="MessageReader"/>
			public void Deserialize(MessageReader reader) {
				int field;
				WireType tag;
				while (reader.ReadHeader(out field, out tag)) {
					switch (field) {
						default: {
							reader.Skip(field, tag);
							break;
						}
					} 
				}
			} 

			/// <summary>
			/// Computes the Size of this Message in bytes.
			/// </summary>
			/// <returns>
			/// The size in bytes of this instance.
			/// </returns>
			public int CalculateSize(object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
				int size = 0;
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
			#endregion
		}
		/// <summary>
		/// The base request class.
  		/// </summary>
		public class PartnerPaySetTagCaller
			
		{

			/// <summary>
			/// Reference to the channel to use this request.
			/// </summary>
			public PlayerIOChannel Channel;
			private bool inUse = false;
			private Callback onSuccess;
			public string PartnerId;

			public void Call()
			{
				// Request type 203 is shared with CallAsync. The response type is the empty
				// message, so there is nothing to convert.
				Channel.Call<PlayerIOChannel.PartnerPaySetTagArguments, PlayerIOChannel.PartnerPaySetTagResult, PlayerIOError>(203, new PlayerIOChannel.PartnerPaySetTagArguments{PartnerId=PartnerId});
			}
			/// <summary>
			/// Sends a simpleMessage asynchronously to the server.
			/// </summary>
			/// <param name="onSuccess">
			/// A <see cref="Callback"/>
			/// </param>
			/// <param name="onError">
			/// A <see cref="Callback<PlayerIOError>"/>
			/// </param>
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
			{
				if (!this.inUse) {
					this.inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call<PlayerIOChannel.PartnerPaySetTagArguments,PlayerIOChannel.PartnerPaySetTagResult, PlayerIOError>(203, new PlayerIOChannel.PartnerPaySetTagArguments{PartnerId=PartnerId}, success, onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}


			private void success(PlayerIOChannel.PartnerPaySetTagResult output)
			{
				if(onSuccess!=null)
					this.onSuccess();
			}
		}
		/// <summary>
		/// LastVersion is sent as field 1. When it is null the field is omitted entirely.
		/// </summary>
		public class NotificationsRefreshArguments : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			internal string lastVersion;
			public string LastVersion { get { return this.lastVersion; }set { this.lastVersion = value; } }
			#region ProtoMessage members
			/// <summary>
			/// Serialize this Message to a ProtocolBuffer MessageWriter instance.
			/// </summary>
			/// <param name="writer">
			/// The MessageWriter instance to Serialize to.
			/// </param>
			/// <seealso cref="MessageWriter"/>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if (this.LastVersion != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.LastVersion);
				}
			}

			/// <summary>
			/// Deserialize this Message from a ProtocolBuffer MessageReader instance.
			/// </summary>
			/// <param name="reader">
			/// The MessageReader instance to Deserialize from.
			/// </param>
			/// <seealso cref="MessageReader"/>
			public void Deserialize(MessageReader reader) {
				int field;
				WireType tag;
				while (reader.ReadHeader(out field, out tag)) {
					switch (field) {
						case 1: {
							if (tag == WireType.LengthDelimited) {
								this.LastVersion = reader.ReadString();
							}
							else {
								throw new MessageParseException(1, "LastVersion");
							}
							break; 
						}
						default: {
							reader.Skip(field, tag);
							break;
						}
					} 
				}
			} 

			/// <summary>
			/// Computes the Size of this Message in bytes.
			/// </summary>
			/// <returns>
			/// The size in bytes of this instance.
			/// </returns>
			public int CalculateSize(object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
				int size = 0;
				if (this.LastVersion != null) {
					size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(this.LastVersion);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
			#endregion
		}
		/// <summary>
		/// Version is field 1. Endpoints are a repeated field 2, where each entry is a nested
		/// message.
		/// </summary>
		public class NotificationsRefreshResult : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private string version;
			private List<PlayerIOChannel.NotificationsEndpoint> endpoints;
			public string Version { get { return this.version; }set { this.version = value; } }
			public List<PlayerIOChannel.NotificationsEndpoint> Endpoints { get { return this.endpoints; }set { this.endpoints = value; } }
			#region ProtoMessage members
			/// <summary>
			/// Serialize this Message to a ProtocolBuffer MessageWriter instance.
			/// </summary>
			/// <param name="writer">
			/// The MessageWriter instance to Serialize to.
			/// </param>
			/// <seealso cref="MessageWriter"/>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if (this.Version != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.Version);
				}
				if (this.Endpoints != null && this.Endpoints.Count > 0) {
					foreach(PlayerIOChannel.NotificationsEndpoint endpoint in this.Endpoints) {
						if (endpoint != null) {
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(endpoint, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Deserialize this Message from a ProtocolBuffer MessageReader instance.
			/// </summary>
			/// <param name="reader">
			/// The MessageReader instance to Deserialize from.
			/// </param>
			/// <seealso cref="MessageReader"/>
			public void Deserialize(MessageReader reader) {
				int field;
				WireType tag;
				while (reader.ReadHeader(out field, out tag)) {
					switch (field) {
						case 1: {
							if (tag == WireType.LengthDelimited) {
								this.Version = reader.ReadString();
							}
							else {
								throw new MessageParseException(1, "Version");
							}
							break; 
						}
						case 2: {
							if (tag == WireType.LengthDelimited) {
								// Endpoints accumulate across repeated field 2 entries in the
								// order they arrive on the wire.
								if (this.Endpoints == null) this.Endpoints = new List<PlayerIOChannel.NotificationsEndpoint> ();
								this.Endpoints.Add(reader.ReadMessage<PlayerIOChannel.NotificationsEndpoint>(new PlayerIOChannel.NotificationsEndpoint()));
							}
							else {
								throw new MessageParseException(2, "Endpoints");
							}
							break; 
						}
						default: {
							reader.Skip(field, tag);
							break;
						}
					} 
				}
			} 

			/// <summary>
			/// Computes the Size of this Message in bytes.
			/// </summary>
			/// <returns>
			/// The size in bytes of this instance.
			/// </returns>
			public int CalculateSize(object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
				int size = 0;
				if (this.Version != null) {
					size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(this.Version);
				}
				if (this.Endpoints != null && this.Endpoints.Count > 0) {
					foreach(PlayerIOChannel.NotificationsEndpoint endpoint in this.Endpoints) {
						if (endpoint != null) {
							size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(endpoint, sizeCacheId);
						}
					}
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
			#endregion
		}
		public class NotificationsEndpoint : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private string type;
			private string identifier;
			private List<PlayerIOChannel.KeyValuePair> configuration;
			private bool enabled;
			public string Type { get { return this.type; }set { this.type = value; } }
			public string Identifier { get { return this.identifier; }set { this.identifier = value; } }
			public List<PlayerIOChannel.KeyValuePair> Configuration { get { return this.configuration; }set { this.configuration = value; } }
			public bool Enabled { get { return this.enabled; }set { this.enabled = value; } }
			#region ProtoMessage members
			/// <summary>
			/// Serialize this Message to a ProtocolBuffer MessageWriter instance.
			/// </summary>
			/// <param name="writer">
			/// The MessageWriter instance to Serialize to.
			/// </param>
			/// <seealso cref="MessageWriter"/>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if (this.Type != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.Type);
				}
				if (this.Identifier != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(this.Identifier);
				}
				if (this.Configuration != null && this.Configuration.Count > 0) {
					foreach(PlayerIOChannel.KeyValuePair argument in this.Configuration) {
						if (argument != null) {
							writer.WriteTag(3, WireType.LengthDelimited);
							writer.WriteMessage(argument, sizeCacheId);
						}
					}
				}
				// false is never written, so a false value and an absent field decode the same
				// way. When true, it costs one tag byte plus one byte for the boolean, which is 2
				// bytes in standard protobuf encoding.
				if (this.Enabled) {
					writer.WriteTag(4, WireType.Varint);
					writer.WriteBool(this.Enabled);
				}
			}

			/// <summary>
			/// Deserialize this Message from a ProtocolBuffer MessageReader instance.
			/// </summary>
			/// <param name="reader">
			/// The MessageReader instance to Deserialize from.
			/// </param>
			/// <seealso cref="MessageReader"/>
			public void Deserialize(MessageReader reader) {
				int field;
				WireType tag;
				while (reader.ReadHeader(out field, out tag)) {
					switch (field) {
						case 1: {
							if (tag == WireType.LengthDelimited) {
								this.Type = reader.ReadString();
							}
							else {
								throw new MessageParseException(1, "Type");
							}
							break; 
						}
						case 2: {
							if (tag == WireType.LengthDelimited) {
								this.Identifier = reader.ReadString();
							}
							else {
								throw new MessageParseException(2, "Identifier");
							}
							break; 
						}
						case 3: {
							if (tag == WireType.LengthDelimited) {
								if (this.Configuration == null) this.Configuration = new List<PlayerIOChannel.KeyValuePair> ();
								this.Configuration.Add(reader.ReadMessage<PlayerIOChannel.KeyValuePair>(new PlayerIOChannel.KeyValuePair()));
							}
							else {
								throw new MessageParseException(3, "Configuration");
							}
							break; 
						}
						case 4: {
							if (tag == WireType.Varint) {
								// A later occurrence of field 4 overwrites an earlier one.
								this.Enabled = reader.ReadBool();
							}
							else {
								throw new MessageParseException(4, "Enabled");
							}
							break; 
						}
						default: {
							reader.Skip(field, tag);
							break;
						}
					} 
				}
			} 

			/// <summary>
			/// Computes the Size of this Message in bytes.
			/// </summary>
			/// <returns>
			/// The size in bytes of this instance.
			/// </returns>
			public int CalculateSize(object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
				int size = 0;
				if (this.Type != null) {
					size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(this.Type);
				}
				if (this.Identifier != null) {
					size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(this.Identifier);
				}
				if (this.Configuration != null && this.Configuration.Count > 0) {
					foreach(PlayerIOChannel.KeyValuePair argument in this.Configuration) {
						if (argument != null) {
							size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetMessageSize(argument, sizeCacheId);
						}
					}
				}
				if (this.Enabled) {
					size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetBoolSize(this.Enabled);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
			#endregion
		}
		/// <summary>
		/// The base request class.
  		/// </summary>
		public abstract class NotificationsRefreshCaller<T>
			
		{
			protected NotificationsRefreshCaller() { }

			/// <summary>
			/// Reference to the channel to use this request.
			/// </summary>
			public PlayerIOChannel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string LastVersion;
			
			/// <summary>
			/// The method needs to be overriden in order to transform the outcoming data to a easier pattern..
			/// </summary>
			public abstract T Convert(PlayerIOChannel.NotificationsRefreshResult output);

			public T Call()
			{
				// Request type 213 sends the client's LastVersion. The reply carries a version
				// string and the endpoint list, which Convert receives.
				return Convert(Channel.Call<PlayerIOChannel.NotificationsRefreshArguments, PlayerIOChannel.NotificationsRefreshResult, PlayerIOError>(213, new PlayerIOChannel.NotificationsRefreshArguments{LastVersion=LastVersion}));
			}
			/// <summary>
			/// Sends a simpleMessage asynchronously to the server.
			/// </summary>
			/// <param name="onSuccess">
			/// A <see cref="Callback"/>
			/// </param>
			/// <param name="onError">
			/// A <see cref="Callback<PlayerIOError>"/>
			/// </param>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!this.inUse) {
					this.inUse = true;
					this.onSuccess = onSuccess;
					// This uses the same request type and the same message construction as Call.
					// Keep the two in sync.
					this.Channel.Call<PlayerIOChannel.NotificationsRefreshArguments,PlayerIOChannel.NotificationsRefreshResult, PlayerIOError>(213, new PlayerIOChannel.NotificationsRefreshArguments{LastVersion=LastVersion}, success, onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}


			private void success(PlayerIOChannel.NotificationsRefreshResult output)
			{
				//We will sanitize the data befor forwareding it to the user.
				T pretyoutput = Convert(output);
				if(onSuccess!=null)
					this.onSuccess(pretyoutput);
			}
		}
	}
}
