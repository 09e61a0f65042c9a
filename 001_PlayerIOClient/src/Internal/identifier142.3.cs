using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	//Server-Endpoint
    public abstract partial class identifier142 {
		public partial class identifier416 : IMessage
		{
			public identifier142.identifier373 identifier417 { get { return this.vaultContents; }set { this.vaultContents = value; } }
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
				if (this.identifier417 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(this.identifier417, sizeCacheId);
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
								this.identifier417 = reader.ReadMessage<identifier142.identifier373>(new identifier142.identifier373());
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
				if (this.identifier417 != null) {
					size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(this.identifier417, sizeCacheId);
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
		public abstract class identifier418<T>
			
		{
			/// <summary>
			/// Subclasses supply Convert. This constructor is protected, so a request object can
			/// only be built through a subclass.
			/// </summary>
			protected identifier418() { }

			/// <summary>
			/// Reference to the channel to use this request.
			/// </summary>
			public identifier142 Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public List<identifier142.identifier407> Items;
			public string TargetUserId;
			
			/// <summary>
			/// The method needs to be overriden in order to transform the outcoming data to a easier pattern..
			/// </summary>
			public abstract T Convert(identifier142.identifier416 output);

			/// <summary>
			/// This is the blocking form. Any error comes from Channel.Call rather than through a
			/// callback. The inUse flag is not consulted here.
			/// </summary>
			public T Call()
			{
				// 178 is the request type number the channel sends with this message pair. It must
				// match the server's expectations and differs for each request class in this file.
				return Convert(Channel.Call<identifier142.identifier413, identifier142.identifier416, PlayerIOError>(178, new identifier142.identifier413{identifier414=Items, identifier415=TargetUserId}));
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
					this.Channel.Call<identifier142.identifier413,identifier142.identifier416, PlayerIOError>(178, new identifier142.identifier413{identifier414=Items, identifier415=TargetUserId}, success, onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}


			/// <summary>
			/// Convert runs before the null check, so a subclass conversion still executes and can
			/// throw even when the caller passed no success callback.
			/// </summary>
			private void success(identifier142.identifier416 output)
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
		public class identifier419 : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private string provider;
			private List<identifier142.KeyValuePair> purchaseArguments;
			private List<identifier142.identifier407> items;
			public string identifier420 { get { return this.provider; }set { this.provider = value; } }
			public List<identifier142.KeyValuePair> identifier421 { get { return this.purchaseArguments; }set { this.purchaseArguments = value; } }
			public List<identifier142.identifier407> identifier422 { get { return this.items; }set { this.items = value; } }
			#region ProtoMessage members
			/// <summary>
			/// Serialize this Message to a ProtocolBuffer MessageWriter instance.
			/// </summary>
			/// <param name="writer">
			/// The MessageWriter instance to Serialize to.
			/// </param>
			/// <seealso cref="MessageWriter"/>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if (this.identifier420 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.identifier420);
				}
				// Null list entries are skipped both here and in CalculateSize. A list holding
				// only nulls therefore serializes to no bytes for that field.
				if (this.identifier421 != null && this.identifier421.Count > 0) {
					foreach(identifier142.KeyValuePair argument in this.identifier421) {
						if (argument != null) {
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(argument, sizeCacheId);
						}
					}
				}
				if (this.identifier422 != null && this.identifier422.Count > 0) {
					foreach(identifier142.identifier407 item in this.identifier422) {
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
								this.identifier420 = reader.ReadString();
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
								if (this.identifier421 == null) this.identifier421 = new List<identifier142.KeyValuePair> ();
								this.identifier421.Add(reader.ReadMessage<identifier142.KeyValuePair>(new identifier142.KeyValuePair()));
							}
							else {
								throw new MessageParseException(2, "PurchaseArguments");
							}
							break; 
						}
						case 3: {
							if (tag == WireType.LengthDelimited) {
								if (this.identifier422 == null) this.identifier422 = new List<identifier142.identifier407> ();
								this.identifier422.Add(reader.ReadMessage<identifier142.identifier407>(new identifier142.identifier407()));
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
				if (this.identifier420 != null) {
					size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(this.identifier420);
				}
				if (this.identifier421 != null && this.identifier421.Count > 0) {
					foreach(identifier142.KeyValuePair argument in this.identifier421) {
						if (argument != null) {
							size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(argument, sizeCacheId);
						}
					}
				}
				if (this.identifier422 != null && this.identifier422.Count > 0) {
					foreach(identifier142.identifier407 item in this.identifier422) {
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
		public class identifier423 : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<identifier142.KeyValuePair> providerArguments;
			public List<identifier142.KeyValuePair> identifier424 { get { return this.providerArguments; }set { this.providerArguments = value; } }
			#region ProtoMessage members
			/// <summary>
			/// Serialize this Message to a ProtocolBuffer MessageWriter instance.
			/// </summary>
			/// <param name="writer">
			/// The MessageWriter instance to Serialize to.
			/// </param>
			/// <seealso cref="MessageWriter"/>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if (this.identifier424 != null && this.identifier424.Count > 0) {
					foreach(identifier142.KeyValuePair argument in this.identifier424) {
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
								if (this.identifier424 == null) this.identifier424 = new List<identifier142.KeyValuePair> ();
								this.identifier424.Add(reader.ReadMessage<identifier142.KeyValuePair>(new identifier142.KeyValuePair()));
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
				if (this.identifier424 != null && this.identifier424.Count > 0) {
					foreach(identifier142.KeyValuePair argument in this.identifier424) {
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
		public abstract class identifier425<T>
			
		{
			protected identifier425() { }

			/// <summary>
			/// Reference to the channel to use this request.
			/// </summary>
			public identifier142 Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string Provider;
			public Dictionary<string, string> PurchaseArguments;
			public List<identifier142.identifier407> Items;
			
			/// <summary>
			/// The method needs to be overriden in order to transform the outcoming data to a easier pattern..
			/// </summary>
			public abstract T Convert(identifier142.identifier423 output);

			public T Call()
			{
				// The dictionary is converted into the list of argument messages that field 2
				// carries. Request type 181 is used by both Call and CallAsync, and the two must
				// stay equal.
				return Convert(Channel.Call<identifier142.identifier419, identifier142.identifier423, PlayerIOError>(181, new identifier142.identifier419{identifier420=Provider, identifier421=Converter.Convert(PurchaseArguments), identifier422=Items}));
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
					this.Channel.Call<identifier142.identifier419,identifier142.identifier423, PlayerIOError>(181, new identifier142.identifier419{identifier420=Provider, identifier421=Converter.Convert(PurchaseArguments), identifier422=Items}, success, onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}


			private void success(identifier142.identifier423 output)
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
		public class identifier426 : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private string provider;
			private List<identifier142.KeyValuePair> providerArguments;
			public string identifier427 { get { return this.provider; }set { this.provider = value; } }
			public List<identifier142.KeyValuePair> identifier428 { get { return this.providerArguments; }set { this.providerArguments = value; } }
			#region ProtoMessage members
			/// <summary>
			/// Serialize this Message to a ProtocolBuffer MessageWriter instance.
			/// </summary>
			/// <param name="writer">
			/// The MessageWriter instance to Serialize to.
			/// </param>
			/// <seealso cref="MessageWriter"/>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if (this.identifier427 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.identifier427);
				}
				if (this.identifier428 != null && this.identifier428.Count > 0) {
					foreach(identifier142.KeyValuePair argument in this.identifier428) {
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
								this.identifier427 = reader.ReadString();
							}
							else {
								throw new MessageParseException(1, "Provider");
							}
							break; 
						}
						case 2: {
							if (tag == WireType.LengthDelimited) {
								if (this.identifier428 == null) this.identifier428 = new List<identifier142.KeyValuePair> ();
								this.identifier428.Add(reader.ReadMessage<identifier142.KeyValuePair>(new identifier142.KeyValuePair()));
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
				if (this.identifier427 != null) {
					size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(this.identifier427);
				}
				if (this.identifier428 != null && this.identifier428.Count > 0) {
					foreach(identifier142.KeyValuePair argument in this.identifier428) {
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
		public abstract class identifier432<T>
			
		{
			protected identifier432() { }

			/// <summary>
			/// Reference to the channel to use this request.
			/// </summary>
			public identifier142 Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string Provider;
			public Dictionary<string, string> ProviderArguments;
			
			/// <summary>
			/// The method needs to be overriden in order to transform the outcoming data to a easier pattern..
			/// </summary>
			public abstract T Convert(identifier142.identifier429 output);

			public T Call()
			{
				// Request type 184 pairs this request message with the response type handed to
				// Convert. Call and CallAsync must use the same number.
				return Convert(Channel.Call<identifier142.identifier426, identifier142.identifier429, PlayerIOError>(184, new identifier142.identifier426{identifier427=Provider, identifier428=Converter.Convert(ProviderArguments)}));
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
					this.Channel.Call<identifier142.identifier426,identifier142.identifier429, PlayerIOError>(184, new identifier142.identifier426{identifier427=Provider, identifier428=Converter.Convert(ProviderArguments)}, success, onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}


			private void success(identifier142.identifier429 output)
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
		public class identifier433 : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			internal string key;
			internal uint count;
			public string identifier434 { get { return this.key; }set { this.key = value; } }
			public uint identifier435 { get { return this.count; }set { this.count = value; } }
			#region ProtoMessage members
			/// <summary>
			/// Serialize this Message to a ProtocolBuffer MessageWriter instance.
			/// </summary>
			/// <param name="writer">
			/// The MessageWriter instance to Serialize to.
			/// </param>
			/// <seealso cref="MessageWriter"/>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if (this.identifier434 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.identifier434);
				}
				// A count of zero is omitted. The reader then leaves the property at its default
				// of 0, so zero and "not sent" cannot be told apart. For example, with standard
				// protobuf encoding a count of 300 costs one tag byte plus two varint bytes, which
				// is 3 bytes.
				if (this.identifier435 != 0) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteUInt32(this.identifier435);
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
								this.identifier434 = reader.ReadString();
							}
							else {
								throw new MessageParseException(1, "Key");
							}
							break; 
						}
						case 2: {
							if (tag == WireType.Varint) {
								this.identifier435 = reader.ReadUInt32();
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
				if (this.identifier434 != null) {
					size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(this.identifier434);
				}
				// This condition must stay identical to the one in Serialize, or the computed size
				// will disagree with the bytes written.
				if (this.identifier435 != 0) {
					size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetUInt32Size(this.identifier435);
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
		public class identifier436 : IMessage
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
		public class identifier437
			
		{

			/// <summary>
			/// Reference to the channel to use this request.
			/// </summary>
			public identifier142 Channel;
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
				Channel.Call<identifier142.identifier433, identifier142.identifier436, PlayerIOError>(200, new identifier142.identifier433{identifier434=Key, identifier435=Count});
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
					this.Channel.Call<identifier142.identifier433,identifier142.identifier436, PlayerIOError>(200, new identifier142.identifier433{identifier434=Key, identifier435=Count}, success, onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}


			/// <summary>
			/// The empty response carries no data, so it is ignored and the callback receives no
			/// arguments.
			/// </summary>
			private void success(identifier142.identifier436 output)
			{
				if(onSuccess!=null)
					this.onSuccess();
			}
		}
		/// <summary>
		/// PartnerId is the only field, written as field 1 when it is not null.
		/// </summary>
		public class identifier438 : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			internal string partnerId;
			public string identifier439 { get { return this.partnerId; }set { this.partnerId = value; } }
			#region ProtoMessage members
			/// <summary>
			/// Serialize this Message to a ProtocolBuffer MessageWriter instance.
			/// </summary>
			/// <param name="writer">
			/// The MessageWriter instance to Serialize to.
			/// </param>
			/// <seealso cref="MessageWriter"/>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if (this.identifier439 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.identifier439);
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
								this.identifier439 = reader.ReadString();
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
				if (this.identifier439 != null) {
					size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(this.identifier439);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
			#endregion
		}
		public class identifier440 : IMessage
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
		public class identifier441
			
		{

			/// <summary>
			/// Reference to the channel to use this request.
			/// </summary>
			public identifier142 Channel;
			private bool inUse = false;
			private Callback onSuccess;
			public string PartnerId;

			public void Call()
			{
				// Request type 203 is shared with CallAsync. The response type is the empty
				// message, so there is nothing to convert.
				Channel.Call<identifier142.identifier438, identifier142.identifier440, PlayerIOError>(203, new identifier142.identifier438{identifier439=PartnerId});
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
					this.Channel.Call<identifier142.identifier438,identifier142.identifier440, PlayerIOError>(203, new identifier142.identifier438{identifier439=PartnerId}, success, onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}


			private void success(identifier142.identifier440 output)
			{
				if(onSuccess!=null)
					this.onSuccess();
			}
		}
		/// <summary>
		/// LastVersion is sent as field 1. When it is null the field is omitted entirely.
		/// </summary>
		public class identifier442 : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			internal string lastVersion;
			public string identifier443 { get { return this.lastVersion; }set { this.lastVersion = value; } }
			#region ProtoMessage members
			/// <summary>
			/// Serialize this Message to a ProtocolBuffer MessageWriter instance.
			/// </summary>
			/// <param name="writer">
			/// The MessageWriter instance to Serialize to.
			/// </param>
			/// <seealso cref="MessageWriter"/>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if (this.identifier443 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.identifier443);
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
								this.identifier443 = reader.ReadString();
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
				if (this.identifier443 != null) {
					size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(this.identifier443);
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
		public class identifier444 : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private string version;
			private List<identifier142.identifier447> endpoints;
			public string identifier445 { get { return this.version; }set { this.version = value; } }
			public List<identifier142.identifier447> identifier446 { get { return this.endpoints; }set { this.endpoints = value; } }
			#region ProtoMessage members
			/// <summary>
			/// Serialize this Message to a ProtocolBuffer MessageWriter instance.
			/// </summary>
			/// <param name="writer">
			/// The MessageWriter instance to Serialize to.
			/// </param>
			/// <seealso cref="MessageWriter"/>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if (this.identifier445 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.identifier445);
				}
				if (this.identifier446 != null && this.identifier446.Count > 0) {
					foreach(identifier142.identifier447 endpoint in this.identifier446) {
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
								this.identifier445 = reader.ReadString();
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
								if (this.identifier446 == null) this.identifier446 = new List<identifier142.identifier447> ();
								this.identifier446.Add(reader.ReadMessage<identifier142.identifier447>(new identifier142.identifier447()));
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
				if (this.identifier445 != null) {
					size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(this.identifier445);
				}
				if (this.identifier446 != null && this.identifier446.Count > 0) {
					foreach(identifier142.identifier447 endpoint in this.identifier446) {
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
		public class identifier447 : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private string type;
			private string identifier;
			private List<identifier142.KeyValuePair> configuration;
			private bool enabled;
			public string identifier448 { get { return this.type; }set { this.type = value; } }
			public string identifier449 { get { return this.identifier; }set { this.identifier = value; } }
			public List<identifier142.KeyValuePair> identifier450 { get { return this.configuration; }set { this.configuration = value; } }
			public bool identifier451 { get { return this.enabled; }set { this.enabled = value; } }
			#region ProtoMessage members
			/// <summary>
			/// Serialize this Message to a ProtocolBuffer MessageWriter instance.
			/// </summary>
			/// <param name="writer">
			/// The MessageWriter instance to Serialize to.
			/// </param>
			/// <seealso cref="MessageWriter"/>
			public void Serialize(MessageWriter writer, object sizeCacheId) {
				if (this.identifier448 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.identifier448);
				}
				if (this.identifier449 != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(this.identifier449);
				}
				if (this.identifier450 != null && this.identifier450.Count > 0) {
					foreach(identifier142.KeyValuePair argument in this.identifier450) {
						if (argument != null) {
							writer.WriteTag(3, WireType.LengthDelimited);
							writer.WriteMessage(argument, sizeCacheId);
						}
					}
				}
				// false is never written, so a false value and an absent field decode the same
				// way. When true, it costs one tag byte plus one byte for the boolean, which is 2
				// bytes in standard protobuf encoding.
				if (this.identifier451) {
					writer.WriteTag(4, WireType.Varint);
					writer.WriteBool(this.identifier451);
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
								this.identifier448 = reader.ReadString();
							}
							else {
								throw new MessageParseException(1, "Type");
							}
							break; 
						}
						case 2: {
							if (tag == WireType.LengthDelimited) {
								this.identifier449 = reader.ReadString();
							}
							else {
								throw new MessageParseException(2, "Identifier");
							}
							break; 
						}
						case 3: {
							if (tag == WireType.LengthDelimited) {
								if (this.identifier450 == null) this.identifier450 = new List<identifier142.KeyValuePair> ();
								this.identifier450.Add(reader.ReadMessage<identifier142.KeyValuePair>(new identifier142.KeyValuePair()));
							}
							else {
								throw new MessageParseException(3, "Configuration");
							}
							break; 
						}
						case 4: {
							if (tag == WireType.Varint) {
								// A later occurrence of field 4 overwrites an earlier one.
								this.identifier451 = reader.ReadBool();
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
				if (this.identifier448 != null) {
					size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(this.identifier448);
				}
				if (this.identifier449 != null) {
					size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(this.identifier449);
				}
				if (this.identifier450 != null && this.identifier450.Count > 0) {
					foreach(identifier142.KeyValuePair argument in this.identifier450) {
						if (argument != null) {
							size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetMessageSize(argument, sizeCacheId);
						}
					}
				}
				if (this.identifier451) {
					size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetBoolSize(this.identifier451);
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
		public abstract class identifier452<T>
			
		{
			protected identifier452() { }

			/// <summary>
			/// Reference to the channel to use this request.
			/// </summary>
			public identifier142 Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string LastVersion;
			
			/// <summary>
			/// The method needs to be overriden in order to transform the outcoming data to a easier pattern..
			/// </summary>
			public abstract T Convert(identifier142.identifier444 output);

			public T Call()
			{
				// Request type 213 sends the client's LastVersion. The reply carries a version
				// string and the endpoint list, which Convert receives.
				return Convert(Channel.Call<identifier142.identifier442, identifier142.identifier444, PlayerIOError>(213, new identifier142.identifier442{identifier443=LastVersion}));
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
					this.Channel.Call<identifier142.identifier442,identifier142.identifier444, PlayerIOError>(213, new identifier142.identifier442{identifier443=LastVersion}, success, onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}


			private void success(identifier142.identifier444 output)
			{
				//We will sanitize the data befor forwareding it to the user.
				T pretyoutput = Convert(output);
				if(onSuccess!=null)
					this.onSuccess(pretyoutput);
			}
		}
	}
}
