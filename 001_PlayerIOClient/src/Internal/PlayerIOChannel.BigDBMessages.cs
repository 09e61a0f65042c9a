/*
 * Defines message types that carry table, key, index and identity data, plus caller helpers that
 * send requests over a PlayerIOChannel. Each message type does three jobs. It writes only its set
 * fields as numbered tags with a wire type through MessageWriter. It rebuilds itself from a
 * MessageReader by switching on field numbers. It sums its encoded size through SizeCalculator and
 * caches that total per size-cache id. The caller classes copy their public fields into an
 * argument message and pass it to Channel.Call with a fixed numeric id. They then either return
 * the reply directly or route it through callbacks, and each caller accepts at most one CallAsync
 * in its life.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{

	public abstract partial class PlayerIOChannel
	{
		public partial class LoadMatchingObjectsOutput : IMessage
		{
			/// <summary>
			/// Reads header after header until ReadHeader returns false. A field-1 entry with the
			/// length-delimited wire type is parsed as a nested PlayerObject and appended. Field 1
			/// with any other wire type throws MessageParseException. Other field numbers are
			/// passed to Skip, so unknown fields are stepped over rather than rejected.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				int field_number, field_index;
				WireType wire_type;

				while (reader.ReadHeader(out field_number, out wire_type))
				{
					field_index = field_number;
					switch (field_index)
					{
						case 1:
							if (wire_type == WireType.LengthDelimited)
							{
								// The list is created only when the first entry arrives, so a
								// message with no field 1 leaves Objects null rather than empty.
								// Entries are appended, so reading into an object that already
								// holds a list adds to it.
								if (Objects == null)
									Objects = new List<PlayerObject>();
								Objects.Add(reader.ReadMessage<PlayerObject>(new PlayerObject()));
							}
							else
								throw new MessageParseException(1, "Objects");
							break;
						default:
							reader.Skip(field_number, wire_type);
							break;
					}
				}
			}

			/// <summary>
			/// The cache test uses reference equality on sizeCacheId. Passing the same object again
			/// returns the stored total without looking at Objects, so a caller that changes the
			/// list must pass a new id to get a correct size. Each non-null entry adds its tag size
			/// plus its message size, and null entries add nothing.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return this.cachedSize;
				int total_size = 0;
				if (Objects != null)
				{
					if (Objects.Count > 0)
					{
						foreach (PlayerObject message in Objects)
						{
							if (message != null)
								total_size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(message, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = total_size;
				return total_size;
			}
		}

		/// <summary>
		/// Base for typed index-range loads. A subclass supplies Convert to turn the reply into T.
		/// The user fills Table, Index, the start and stop value lists and Limit before calling.
		/// </summary>
		public abstract class LoadIndexRangeCaller<T>
		{
			public PlayerIOChannel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string Table;
			public string Index;
			public List<DatabaseValue> StartIndexValue;
			public List<DatabaseValue> StopIndexValue;
			public int Limit;

			/// <summary>
			/// Used by both Call and the async success handler, so the subclass conversion runs on
			/// every reply either way.
			/// </summary>
			public abstract T Convert(LoadIndexRangeOutput output);

			/// <summary>
			/// Blocks on Channel.Call using the field values as they are at call time, then returns
			/// the converted reply. It neither checks nor sets inUse, so it still runs after
			/// CallAsync.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<LoadIndexRangeArgs, LoadIndexRangeOutput, PlayerIOError>(97, new LoadIndexRangeArgs { Table = Table, Index = Index, StartIndexValue = StartIndexValue, StopIndexValue = StopIndexValue, Limit = Limit }));
			}

			/// <summary>
			/// The first call marks the caller in use and stores onSuccess for the success handler.
			/// A second call on the same instance throws, since nothing in this class clears inUse.
			/// onError goes straight to the channel, so failures never pass through Convert.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse)
				{
					inUse = true;
					this.onSuccess = onSuccess;
					// The id 97 here must stay equal to the one in Call so the two paths send the
					// same request.
					Channel.Call<LoadIndexRangeArgs, LoadIndexRangeOutput, PlayerIOError>(97, new LoadIndexRangeArgs { Table = Table, Index = Index, StartIndexValue = StartIndexValue, StopIndexValue = StopIndexValue, Limit = Limit }, new Callback<LoadIndexRangeOutput>(success), onError);
					return;
				}
				throw new System.Exception("Caller already in use");
			}

			private void success(LoadIndexRangeOutput output)
			{
				// Convert runs before the null check, so it is called even when CallAsync was
				// given a null onSuccess.
				T result = Convert(output);
				if (onSuccess != null)
					onSuccess(result);
			}
		}

		public partial class LoadIndexRangeOutput : IMessage
		{
			/// <summary>
			/// Starts null and is compared by reference in CalculateSize; cachedSize is only valid
			/// for the id stored beside it.
			/// </summary>
			private object cachedSizeId = null;
			private int cachedSize;
			private List<PlayerObject> objects;
			public List<PlayerObject> Objects { get { return objects; } set { this.objects = value; } }

			/// <summary>
			/// Writes one tag-1 length-delimited entry per non-null PlayerObject, in list order. A
			/// null or empty list writes nothing, so a reader leaves Objects null. For example, [a,
			/// null, b] writes two entries and reads back as a list of two.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Objects != null)
				{
					if (Objects.Count > 0)
					{
						foreach (PlayerObject message in Objects)
						{
							if (message != null)
							{
								writer.WriteTag(1, WireType.LengthDelimited);
								writer.WriteMessage(message, sizeCacheId);
							}
						}
					}
				}
			}

			/// <summary>
			/// Same loop as LoadMatchingObjectsOutput.Deserialize: field-1 entries are appended, a
			/// wrong wire type throws, and unknown fields are skipped.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				int field_number, field_index;
				WireType wire_type;

				while (reader.ReadHeader(out field_number, out wire_type))
				{
					field_index = field_number;
					switch (field_index)
					{
						case 1:
							if (wire_type == WireType.LengthDelimited)
							{
								if (Objects == null)
									Objects = new List<PlayerObject>();
								Objects.Add(reader.ReadMessage<PlayerObject>(new PlayerObject()));
							}
							else
								throw new MessageParseException(1, "Objects");
							break;
						default:
							reader.Skip(field_number, wire_type);
							break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				// Same reference-keyed cache as above, so reusing an id after editing Objects
				// returns the old total.
				if (cachedSizeId == sizeCacheId)
					return this.cachedSize;
				int total_size = 0;
				if (Objects != null)
				{
					if (Objects.Count > 0)
					{
						foreach (PlayerObject message in Objects)
						{
							if (message != null)
								total_size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(message, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = total_size;
				return total_size;
			}
		}

		public partial class Changeset : IMessage
		{
			/// <summary>
			/// Per-instance size cache, kept separately by each message class in this file.
			/// </summary>
			private object cachedSizeId = null;
			private int cachedSize;
			private string table;
			private string key;
			private string onlyIfVersion;
			private List<DatabaseProperty> changes;
			/// <summary>
			/// False is never written, and a reader that sees no field 5 keeps this default, so
			/// false survives a round trip.
			/// </summary>
			private bool fullOverwrite = false;
			public string Table { get { return table; } set { this.table = value; } }
			public string Key { get { return key; } set { this.key = value; } }
			public string OnlyIfVersion { get { return onlyIfVersion; } set { this.onlyIfVersion = value; } }
			public List<DatabaseProperty> Changes { get { return changes; } set { this.changes = value; } }
			public bool FullOverwrite { get { return fullOverwrite; } set { this.fullOverwrite = value; } }

			/// <summary>
			/// Writes fields in number order 1 to 5. Each string goes out only when non-null, so an
			/// empty string is still sent while null is left out. Changes entries go out as
			/// repeated tag-4 messages, skipping nulls.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Table != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Table);
				}
				if (Key != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Key);
				}
				if (OnlyIfVersion != null)
				{
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(OnlyIfVersion);
				}
				if (Changes != null)
				{
					if (Changes.Count > 0)
					{
						foreach (DatabaseProperty message in Changes)
						{
							if (message != null)
							{
								writer.WriteTag(4, WireType.LengthDelimited);
								writer.WriteMessage(message, sizeCacheId);
							}
						}
					}
				}
				// Only true is written, using the varint wire type that Deserialize requires for
				// field 5.
				if (FullOverwrite != false)
				{
					writer.WriteTag(5, WireType.Varint);
					writer.WriteBool(FullOverwrite);
				}
			}

			/// <summary>
			/// Each case checks the wire type before reading. A string field sent as varint, or
			/// field 5 sent as length-delimited, throws MessageParseException naming the field. A
			/// repeated single-value field overwrites the earlier value, while field-4 entries
			/// accumulate.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				int field_number, field_index;
				WireType wire_type;

				while (reader.ReadHeader(out field_number, out wire_type))
				{
					field_index = field_number;
					switch (field_index)
					{
						case 1:
							if (wire_type == WireType.LengthDelimited)
								Table = reader.ReadString();
							else
								throw new MessageParseException(1, "Table");
							break;
						case 2:
							if (wire_type == WireType.LengthDelimited)
								Key = reader.ReadString();
							else
								throw new MessageParseException(2, "Key");
							break;
						case 3:
							if (wire_type == WireType.LengthDelimited)
								OnlyIfVersion = reader.ReadString();
							else
								throw new MessageParseException(3, "OnlyIfVersion");
							break;
						case 4:
							if (wire_type == WireType.LengthDelimited)
							{
								// Created on the first field-4 entry only, so no changes on the
								// wire leaves Changes null.
								if (Changes == null)
									Changes = new List<DatabaseProperty>();
								Changes.Add(reader.ReadMessage<DatabaseProperty>(new DatabaseProperty()));
							}
							else
								throw new MessageParseException(4, "Changes");
							break;
						case 5:
							if (wire_type == WireType.Varint)
								FullOverwrite = reader.ReadBool();
							else
								throw new MessageParseException(5, "FullOverwrite");
							break;
						default:
							reader.Skip(field_number, wire_type);
							break;
					}
				}
			}

			/// <summary>
			/// Must apply the same skip rules as Serialize, or the computed size will not match the
			/// bytes written. Those rules are: null strings, null or empty Changes, null entries,
			/// and false FullOverwrite. For example, with Table and Key set, no Changes and
			/// FullOverwrite false, the size is tag(1)+string(Table)+tag(2)+string(Key).
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return this.cachedSize;
				int total_size = 0;
				if (Table != null)
					total_size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Table);
				if (Key != null)
					total_size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Key);
				if (OnlyIfVersion != null)
					total_size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(OnlyIfVersion);
				if (Changes != null)
				{
					if (Changes.Count > 0)
					{
						foreach (DatabaseProperty message in Changes)
						{
							if (message != null)
								total_size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetMessageSize(message, sizeCacheId);
						}
					}
				}
				if (FullOverwrite != false)
					total_size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetBoolSize(FullOverwrite);
				// Stores the total under this id so the next call with the same reference skips
				// the walk.
				cachedSizeId = sizeCacheId;
				cachedSize = total_size;
				return total_size;
			}
		}

		public partial class NewDatabaseObject : IMessage
		{
			private object cachedSizeId = null;
			private int cachedSize;
			private string table;
			private string key;
			private List<DatabaseProperty> properties;
			public string Table { get { return table; } set { this.table = value; } }
			public string Key { get { return key; } set { this.key = value; } }
			public List<DatabaseProperty> Properties { get { return properties; } set { this.properties = value; } }

			/// <summary>
			/// Writes Table as field 1 and Key as field 2, then each non-null property as a
			/// repeated field-3 message. It has no version or overwrite fields, unlike Changeset.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Table != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Table);
				}
				if (Key != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Key);
				}
				if (Properties != null)
				{
					if (Properties.Count > 0)
					{
						foreach (DatabaseProperty message in Properties)
						{
							if (message != null)
							{
								writer.WriteTag(3, WireType.LengthDelimited);
								writer.WriteMessage(message, sizeCacheId);
							}
						}
					}
				}
			}

			/// <summary>
			/// Properties are appended as field-3 entries arrive, creating the list on the first
			/// one. Wrong wire types throw and unknown fields are skipped.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				int field_number, field_index;
				WireType wire_type;

				while (reader.ReadHeader(out field_number, out wire_type))
				{
					field_index = field_number;
					switch (field_index)
					{
						case 1:
							if (wire_type == WireType.LengthDelimited)
								Table = reader.ReadString();
							else
								throw new MessageParseException(1, "Table");
							break;
						case 2:
							if (wire_type == WireType.LengthDelimited)
								Key = reader.ReadString();
							else
								throw new MessageParseException(2, "Key");
							break;
						case 3:
							if (wire_type == WireType.LengthDelimited)
							{
								if (Properties == null)
									Properties = new List<DatabaseProperty>();
								Properties.Add(reader.ReadMessage<DatabaseProperty>(new DatabaseProperty()));
							}
							else
								throw new MessageParseException(3, "Properties");
							break;
						default:
							reader.Skip(field_number, wire_type);
							break;
					}
				}
			}

			/// <summary>
			/// Mirrors the null and empty checks in Serialize, field by field.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return this.cachedSize;
				int total_size = 0;
				if (Table != null)
					total_size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Table);
				if (Key != null)
					total_size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Key);
				if (Properties != null)
				{
					if (Properties.Count > 0)
					{
						foreach (DatabaseProperty message in Properties)
						{
							if (message != null)
								total_size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetMessageSize(message, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = total_size;
				return total_size;
			}
		}

		/// <summary>
		/// Sends ObjectIds with id 91. The reply is not read, so both paths only report completion.
		/// </summary>
		public class DeleteObjectsCaller
		{
			public PlayerIOChannel Channel;
			private bool inUse = false;
			private Callback onSuccess;
			public List<DatabaseObjectId> ObjectIds;

			/// <summary>
			/// Waits for Channel.Call and discards the DeleteObjectsOutput it returns; ObjectIds is
			/// read at call time.
			/// </summary>
			public void Call()
			{
				Channel.Call<DeleteObjectsArgs, DeleteObjectsOutput, PlayerIOError>(91, new DeleteObjectsArgs { ObjectIds = ObjectIds });
			}

			/// <summary>
			/// Follows the same one-use rule as LoadIndexRangeCaller.CallAsync: a second call on
			/// this instance throws.
			/// </summary>
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse)
				{
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<DeleteObjectsArgs, DeleteObjectsOutput, PlayerIOError>(91, new DeleteObjectsArgs { ObjectIds = ObjectIds }, new Callback<DeleteObjectsOutput>(success), onError);
					return;
				}
				throw new System.Exception("Caller already in use");
			}

			/// <summary>
			/// The output is ignored; onSuccess is invoked only if one was supplied.
			/// </summary>
			private void success(DeleteObjectsOutput output)
			{
				if (onSuccess != null)
					onSuccess();
			}
		}

		/// <summary>
		/// Shaped like LoadIndexRangeCaller without Limit or Convert: sends table, index and the
		/// start and stop values with id 100, and signals success with no value.
		/// </summary>
		public class DeleteIndexRangeCaller
		{
			public PlayerIOChannel Channel;
			private bool inUse = false;
			private Callback onSuccess;
			public string Table;
			public string Index;
			public List<DatabaseValue> StartIndexValue;
			public List<DatabaseValue> StopIndexValue;

			public void Call()
			{
				Channel.Call<DeleteIndexRangeArgs, DeleteIndexRangeOutput, PlayerIOError>(100, new DeleteIndexRangeArgs { Table = Table, Index = Index, StartIndexValue = StartIndexValue, StopIndexValue = StopIndexValue });
			}

			/// <summary>
			/// One use per instance; onError is handed to the channel unchanged.
			/// </summary>
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse)
				{
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<DeleteIndexRangeArgs, DeleteIndexRangeOutput, PlayerIOError>(100, new DeleteIndexRangeArgs { Table = Table, Index = Index, StartIndexValue = StartIndexValue, StopIndexValue = StopIndexValue }, new Callback<DeleteIndexRangeOutput>(success), onError);
					return;
				}
				throw new System.Exception("Caller already in use");
			}

			private void success(DeleteIndexRangeOutput output)
			{
				if (onSuccess != null)
					onSuccess();
			}
		}

		public partial class DataArray : IMessage
		{
			private object cachedSizeId = null;
			private int cachedSize;
			/// <summary>
			/// Zero is never written, and an absent field 1 leaves this default, so an index of 0
			/// survives a round trip.
			/// </summary>
			private int index = 0;
			private DatabaseValue indexValue;
			public int Index { get { return index; } set { this.index = value; } }
			public DatabaseValue Value { get { return indexValue; } set { this.indexValue = value; } }

			/// <summary>
			/// Index goes out as varint field 1 only when non-zero, and Value as a nested field-2
			/// message only when non-null. For example, Index 3 with Value null writes just tag(1)
			/// followed by the encoded 3.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Index != 0)
				{
					writer.WriteTag(1, WireType.Varint);
					writer.WriteInt32(Index);
				}
				if (Value != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteMessage(Value, sizeCacheId);
				}
			}

			/// <summary>
			/// A second field 2 replaces Value rather than merging with it. A second field 1 also
			/// overwrites Index.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				int field_number, field_index;
				WireType wire_type;

				while (reader.ReadHeader(out field_number, out wire_type))
				{
					field_index = field_number;
					switch (field_index)
					{
						case 1:
							if (wire_type == WireType.Varint)
								Index = reader.ReadInt32();
							else
								throw new MessageParseException(1, "Index");
							break;
						case 2:
							if (wire_type == WireType.LengthDelimited)
								Value = reader.ReadMessage<DatabaseValue>(new DatabaseValue());
							else
								throw new MessageParseException(2, "Value");
							break;
						default:
							reader.Skip(field_number, wire_type);
							break;
					}
				}
			}

			/// <summary>
			/// An Index of 0 adds nothing; any other value adds its tag size plus GetInt32Size,
			/// matching what Serialize writes.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return this.cachedSize;
				int total_size = 0;
				if (Index != 0)
					total_size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetInt32Size(Index);
				if (Value != null)
					total_size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(Value, sizeCacheId);
				cachedSizeId = sizeCacheId;
				cachedSize = total_size;
				return total_size;
			}
		}

		/// <summary>
		/// Holds identity strings in fields 1 to 5 and 7. Field 6 is a repeated list of segment
		/// strings and field 8 a repeated list of nested KeyValuePair messages.
		/// </summary>
		public class Identification : IMessage
		{
			private object cachedSizeId = null;
			private int cachedSize;
			/// <summary>
			/// Field numbers in the methods below are gameId 1, connectionId 2, userId 3, auth 4
			/// and partnerId 5.
			/// </summary>
			private string gameId, connectionId, userId, auth, partnerId;
			private List<string> playerInsightSegments;
			private string clientAPI;
			private List<KeyValuePair> clientInfo;
			public string GameId { get { return gameId; } set { this.gameId = value; } }
			public string ConnectionId { get { return connectionId; } set { this.connectionId = value; } }
			public string UserId { get { return userId; } set { this.userId = value; } }
			public string Auth { get { return auth; } set { this.auth = value; } }
			public string PartnerId { get { return partnerId; } set { this.partnerId = value; } }
			public List<string> PlayerInsightSegments { get { return playerInsightSegments; } set { this.playerInsightSegments = value; } }
			public string ClientAPI { get { return clientAPI; } set { this.clientAPI = value; } }
			public List<KeyValuePair> ClientInfo { get { return clientInfo; } set { this.clientInfo = value; } }

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (GameId != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(GameId);
				}
				if (ConnectionId != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(ConnectionId);
				}
				if (UserId != null)
				{
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(UserId);
				}
				if (Auth != null)
				{
					writer.WriteTag(4, WireType.LengthDelimited);
					writer.WriteString(Auth);
				}
				if (PartnerId != null)
				{
					writer.WriteTag(5, WireType.LengthDelimited);
					writer.WriteString(PartnerId);
				}
				// Each non-null segment string becomes its own tag-6 entry. A null list, an empty
				// list and a list of only nulls all write nothing and read back as null.
				if (PlayerInsightSegments != null)
				{
					if (PlayerInsightSegments.Count > 0)
					{
						foreach (string message in PlayerInsightSegments)
						{
							if (message != null)
							{
								writer.WriteTag(6, WireType.LengthDelimited);
								writer.WriteString(message);
							}
						}
					}
				}
				// Written between the two repeated fields because output follows field-number
				// order.
				if (ClientAPI != null)
				{
					writer.WriteTag(7, WireType.LengthDelimited);
					writer.WriteString(ClientAPI);
				}
				if (ClientInfo != null)
				{
					if (ClientInfo.Count > 0)
					{
						foreach (KeyValuePair message in ClientInfo)
						{
							if (message != null)
							{
								writer.WriteTag(8, WireType.LengthDelimited);
								writer.WriteMessage(message, sizeCacheId);
							}
						}
					}
				}
			}

			/// <summary>
			/// Segments and ClientInfo entries are appended. Single string fields take the last
			/// value seen, and any mismatched wire type throws.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				int field_number, field_index;
				WireType wire_type;

				while (reader.ReadHeader(out field_number, out wire_type))
				{
					field_index = field_number;
					switch (field_index)
					{
						case 1:
							if (wire_type == WireType.LengthDelimited)
								GameId = reader.ReadString();
							else
								throw new MessageParseException(1, "GameId");
							break;
						case 2:
							if (wire_type == WireType.LengthDelimited)
								ConnectionId = reader.ReadString();
							else
								throw new MessageParseException(2, "ConnectionId");
							break;
						case 3:
							if (wire_type == WireType.LengthDelimited)
								UserId = reader.ReadString();
							else
								throw new MessageParseException(3, "UserId");
							break;
						case 4:
							if (wire_type == WireType.LengthDelimited)
								Auth = reader.ReadString();
							else
								throw new MessageParseException(4, "Auth");
							break;
						case 5:
							if (wire_type == WireType.LengthDelimited)
								PartnerId = reader.ReadString();
							else
								throw new MessageParseException(5, "PartnerId");
							break;
						case 6:
							if (wire_type == WireType.LengthDelimited)
							{
								if (PlayerInsightSegments == null)
									PlayerInsightSegments = new List<string>();
								PlayerInsightSegments.Add(reader.ReadString());
							}
							else
								throw new MessageParseException(6, "PlayerInsightSegments");
							break;
						case 7:
							if (wire_type == WireType.LengthDelimited)
								ClientAPI = reader.ReadString();
							else
								throw new MessageParseException(7, "ClientAPI");
							break;
						case 8:
							if (wire_type == WireType.LengthDelimited)
							{
								if (ClientInfo == null)
									ClientInfo = new List<KeyValuePair>();
								ClientInfo.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
							}
							else
								throw new MessageParseException(8, "ClientInfo");
							break;
						default:
							reader.Skip(field_number, wire_type);
							break;
					}
				}
			}

			/// <summary>
			/// Must stay in step with the checks in Serialize, including skipping null segment
			/// strings and null pairs, or the size will disagree with the written bytes.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return this.cachedSize;
				int total_size = 0;
				if (GameId != null)
					total_size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(GameId);
				if (ConnectionId != null)
					total_size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(ConnectionId);
				if (UserId != null)
					total_size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(UserId);
				if (Auth != null)
					total_size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(Auth);
				if (PartnerId != null)
					total_size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetStringSize(PartnerId);
				if (PlayerInsightSegments != null)
				{
					if (PlayerInsightSegments.Count > 0)
					{
						foreach (string message in PlayerInsightSegments)
						{
							if (message != null)
								total_size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetStringSize(message);
						}
					}
				}
				if (ClientAPI != null)
					total_size += SizeCalculator.GetTagSize(7) + SizeCalculator.GetStringSize(ClientAPI);
				if (ClientInfo != null)
				{
					if (ClientInfo.Count > 0)
					{
						foreach (KeyValuePair message in ClientInfo)
						{
							if (message != null)
								total_size += SizeCalculator.GetTagSize(8) + SizeCalculator.GetMessageSize(message, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = total_size;
				return total_size;
			}
		}

		public partial class UserInformation : IMessage
		{
			private object cachedSizeId = null;
			private int cachedSize;
			private string token, userId;
			/// <summary>
			/// Only true is written, so an absent field 3 reads back as false.
			/// </summary>
			private bool showBranding = false;
			private string gameFSRedirectMap, partnerId;
			private PlayerInsightState playerInsightState;
			public string Token { get { return token; } set { this.token = value; } }
			public string UserId { get { return userId; } set { this.userId = value; } }
			public bool ShowBranding { get { return showBranding; } set { this.showBranding = value; } }
			public string GameFSRedirectMap { get { return gameFSRedirectMap; } set { this.gameFSRedirectMap = value; } }
			public string PartnerId { get { return partnerId; } set { this.partnerId = value; } }
			public PlayerInsightState PlayerInsightState { get { return playerInsightState; } set { this.playerInsightState = value; } }

			/// <summary>
			/// Writes fields 1 to 6 when set: strings when non-null, ShowBranding only when true,
			/// and PlayerInsightState as a nested message.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Token != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Token);
				}
				if (UserId != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(UserId);
				}
				if (ShowBranding != false)
				{
					writer.WriteTag(3, WireType.Varint);
					writer.WriteBool(ShowBranding);
				}
				if (GameFSRedirectMap != null)
				{
					writer.WriteTag(4, WireType.LengthDelimited);
					writer.WriteString(GameFSRedirectMap);
				}
				if (PartnerId != null)
				{
					writer.WriteTag(5, WireType.LengthDelimited);
					writer.WriteString(PartnerId);
				}
				if (PlayerInsightState != null)
				{
					writer.WriteTag(6, WireType.LengthDelimited);
					// Passes the caller's sizeCacheId on to the nested write, as the other nested
					// messages in this file do.
					writer.WriteMessage(PlayerInsightState, sizeCacheId);
				}
			}

			/// <summary>
			/// Same loop as the other messages. Field 6 is parsed into a fresh PlayerInsightState,
			/// a wrong wire type throws, and unknown fields are skipped.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				int field_number, field_index;
				WireType wire_type;

				while (reader.ReadHeader(out field_number, out wire_type))
				{
					field_index = field_number;
					switch (field_index)
					{
						case 1:
							if (wire_type == WireType.LengthDelimited)
								Token = reader.ReadString();
							else
								throw new MessageParseException(1, "Token");
							break;
						case 2:
							if (wire_type == WireType.LengthDelimited)
								UserId = reader.ReadString();
							else
								throw new MessageParseException(2, "UserId");
							break;
						case 3:
							// Requires varint here, matching how Serialize writes ShowBranding.
							if (wire_type == WireType.Varint)
								ShowBranding = reader.ReadBool();
							else
								throw new MessageParseException(3, "ShowBranding");
							break;
						case 4:
							if (wire_type == WireType.LengthDelimited)
								GameFSRedirectMap = reader.ReadString();
							else
								throw new MessageParseException(4, "GameFSRedirectMap");
							break;
						case 5:
							if (wire_type == WireType.LengthDelimited)
								PartnerId = reader.ReadString();
							else
								throw new MessageParseException(5, "PartnerId");
							break;
						case 6:
							if (wire_type == WireType.LengthDelimited)
								PlayerInsightState = reader.ReadMessage<PlayerInsightState>(new PlayerInsightState());
							else
								throw new MessageParseException(6, "PlayerInsightState");
							break;
						default:
							reader.Skip(field_number, wire_type);
							break;
					}
				}
			}
		}
	}
}
