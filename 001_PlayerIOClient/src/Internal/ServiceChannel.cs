/*
 * Defines request and response messages for several service calls, plus caller classes that send
 * them over a PlayerIOChannel. Each message class implements IMessage in three parts: Serialize
 * writes tagged fields to a MessageWriter, Deserialize reads them back from a MessageReader, and
 * CalculateSize returns the encoded length. CalculateSize stores its result under the sizeCacheId
 * reference it was given. Each caller copies its public fields into a fresh args message and
 * passes it to Channel.Call with a fixed request number. Call returns the result directly, while
 * CallAsync returns it through callbacks. Where the caller is generic, an abstract Convert maps
 * the raw output message to T.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class PlayerIOChannel
	{
		public partial class AchievementArgs : IMessage
		{
			/// <summary>
			/// Written as field 1. A null value leaves the field out of both Serialize and
			/// CalculateSize.
			/// </summary>
			public string AchievementId
			{
				get
				{
					return this.field_achievementId;
				}
				set
				{
					this.field_achievementId = value;
				}
			}

			/// <summary>
			/// Writes field 1 only when AchievementId is non-null, so an empty string is still
			/// sent. The null check must stay the same as the one in CalculateSize, or the computed
			/// size will not match the written bytes.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (this.AchievementId != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.AchievementId);
				}
			}

			public void Deserialize(MessageReader reader)
			{
				int field;
				WireType wireType;
				// Reads field headers until ReadHeader returns false. Unknown field numbers are
				// skipped, so newer senders can add fields. Field 1 with any wire type other than
				// LengthDelimited throws MessageParseException. If field 1 appears twice, the
				// later value overwrites the earlier one.
				while (reader.ReadHeader(out field, out wireType))
				{
					int num = field;
					if (num != 1)
					{
						reader.Skip(field, wireType);
					}
					else if (wireType == WireType.LengthDelimited)
					{
						this.AchievementId = reader.ReadString();
					}
					else
					{
						throw new MessageParseException(1, "AchievementId");
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				// The cache is keyed by reference equality on the sizeCacheId object. A repeat
				// call with the same id returns the stored number even if AchievementId changed
				// since then, so a new id is needed after any change.
				if (this.cachedSizeId == sizeCacheId)
				{
					return this.cachedSize;
				}
				int num = 0;
				if (this.AchievementId != null)
				{
					// The size is tag plus string size. A null id adds nothing, so a message with
					// no id measures 0.
					num += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(this.AchievementId);
				}
				// The key and value are stored together, so the next call with this same id object
				// returns the stored size straight away.
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Base for callers whose result is built from a CompleteAchievement response. Set Channel
		/// and AchievementId, then use either Call or CallAsync. Subclasses supply Convert.
		/// </summary>
		public abstract class AchievementCaller<T>
		{
			public PlayerIOChannel Channel;

			public string AchievementId;

			public abstract T Convert(CompleteAchievement output);

			/// <summary>
			/// This path is synchronous and does not read or set inUse, so it can be repeated on
			/// the same instance.
			/// </summary>
			public T Call()
			{
				// Sends request number 286 with a new AchievementArgs holding the current
				// AchievementId. The response goes straight through Convert.
				return this.Convert(this.Channel.Call<AchievementArgs, CompleteAchievement, PlayerIOError>(286, new AchievementArgs
				{
					AchievementId = this.AchievementId
				}));
			}

			/// <summary>
			/// Set by CallAsync. Nothing in this class clears it, so a second CallAsync on the same
			/// instance throws.
			/// </summary>
			private bool inUse;

			private Callback<T> onSuccess;

			/// <summary>
			/// Throws if this instance has already started an async call. Otherwise it records
			/// onSuccess and hands the channel the private success method as the response callback,
			/// and passes onError through unchanged.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (this.inUse)
				{
					throw new Exception("Caller already in use");
				}
				// inUse is set before the request is sent, so an exception thrown by Channel.Call
				// still leaves the instance marked as used.
				this.inUse = true;
				this.onSuccess = onSuccess;
				this.Channel.Call<AchievementArgs, CompleteAchievement, PlayerIOError>(286, new AchievementArgs
				{
					AchievementId = this.AchievementId
				}, new Callback<CompleteAchievement>(this.success), onError);
			}

			private void success(CompleteAchievement output)
			{
				// Convert runs even when onSuccess is null, so any side effects of Convert still
				// happen.
				T result = this.Convert(output);
				if (this.onSuccess != null)
				{
					this.onSuccess(result);
				}
			}
		}

		/// <summary>
		/// Request message with no fields. Serialize writes nothing and CalculateSize always
		/// reports 0.
		/// </summary>
		public class InsightRefreshArgs : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}

			public void Deserialize(MessageReader reader)
			{
				int field;
				WireType wireType;
				// Every incoming field is skipped, whatever its number or wire type, so no input
				// makes this throw a parse error here.
				while (reader.ReadHeader(out field, out wireType))
				{
					reader.Skip(field, wireType);
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				// With nothing to measure, this still records sizeCacheId so that it behaves like
				// the other messages.
				if (this.cachedSizeId == sizeCacheId)
				{
					return this.cachedSize;
				}
				int num = 0;
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Response carrying one nested PlayerInsightState in field 1.
		/// </summary>
		public class InsightRefreshOutput : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private PlayerInsightState state;

			public PlayerInsightState State
			{
				get
				{
					return this.state;
				}
				set
				{
					this.state = value;
				}
			}

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				// The nested message is written with the same sizeCacheId, which keeps one key
				// across the whole message tree for a serialization pass. A null State writes
				// nothing.
				if (this.State != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(this.State, sizeCacheId);
				}
			}

			public void Deserialize(MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader(out field, out wireType))
				{
					int num = field;
					if (num != 1)
					{
						reader.Skip(field, wireType);
					}
					else if (wireType == WireType.LengthDelimited)
					{
						// A fresh PlayerInsightState is filled for each occurrence of field 1. If the
						// field repeats, the last one replaces earlier ones instead of being
						// merged.
						this.State = reader.ReadMessage<PlayerInsightState>(new PlayerInsightState());
					}
					else
					{
						throw new MessageParseException(1, "State");
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (this.cachedSizeId == sizeCacheId)
				{
					return this.cachedSize;
				}
				int num = 0;
				if (this.State != null)
				{
					// The nested size is requested with the same sizeCacheId, so a size the nested
					// State already stored under this id is reused within the same pass.
					num += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(this.State, sizeCacheId);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Caller for request number 301. It sends an empty InsightRefreshArgs and converts the
		/// InsightRefreshOutput into T.
		/// </summary>
		public abstract class InsightRefreshCaller<T>
		{
			public PlayerIOChannel Channel;

			public abstract T Convert(InsightRefreshOutput output);

			public T Call()
			{
				// A new empty args object is built on every call. No caller fields affect the
				// request.
				return this.Convert(this.Channel.Call<InsightRefreshArgs, InsightRefreshOutput, PlayerIOError>(301, new InsightRefreshArgs()));
			}

			private bool inUse;

			private Callback<T> onSuccess;

			/// <summary>
			/// One async use per instance, enforced by inUse. onError goes to the channel
			/// unchanged.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (this.inUse)
				{
					throw new Exception("Caller already in use");
				}
				this.inUse = true;
				this.onSuccess = onSuccess;
				this.Channel.Call<InsightRefreshArgs, InsightRefreshOutput, PlayerIOError>(301, new InsightRefreshArgs(), new Callback<InsightRefreshOutput>(this.success), onError);
			}

			private void success(InsightRefreshOutput output)
			{
				// Convert is applied before onSuccess is checked, the same order as in the other
				// generic callers.
				T result = this.Convert(output);
				if (this.onSuccess != null)
				{
					this.onSuccess(result);
				}
			}
		}

		/// <summary>
		/// Request with a repeated string field 1, one record per list entry.
		/// </summary>
		public class SetSegmentsArgs : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<string> segments;

			public List<string> Segments
			{
				get
				{
					return this.segments;
				}
				set
				{
					this.segments = value;
				}
			}

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				// Each non-null entry becomes its own field-1 record, and null entries are
				// dropped. For example, ["a", null, "b"] is written as two records, and decoding
				// them gives ["a", "b"].
				if (this.Segments != null && this.Segments.Count > 0)
				{
					foreach (string text in this.Segments)
					{
						if (text != null)
						{
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteString(text);
						}
					}
				}
			}

			public void Deserialize(MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader(out field, out wireType))
				{
					int num = field;
					if (num != 1)
					{
						reader.Skip(field, wireType);
					}
					else if (wireType == WireType.LengthDelimited)
					{
						// The list is created only when a field-1 record arrives. Input with no
						// such records leaves Segments null, not empty.
						if (this.Segments == null)
						{
							this.Segments = new List<string>();
						}
						// Entries are appended to any list already in Segments, so deserializing
						// into an object that already holds segments adds to them rather than
						// replacing them.
						this.Segments.Add(reader.ReadString());
					}
					else
					{
						throw new MessageParseException(1, "Segments");
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				// On a new instance cachedSizeId is null. Passing a null sizeCacheId then matches
				// at once and returns 0 without counting any segments.
				if (this.cachedSizeId == sizeCacheId)
				{
					return this.cachedSize;
				}
				int num = 0;
				if (this.Segments != null && this.Segments.Count > 0)
				{
					foreach (string text in this.Segments)
					{
						if (text != null)
						{
							// The same null filter as Serialize, so the size counts exactly the
							// records that get written.
							num += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(text);
						}
					}
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Same layout as InsightRefreshOutput: one nested PlayerInsightState in field 1, replaced
		/// on each occurrence.
		/// </summary>
		public class SetSegmentsOutput : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private PlayerInsightState state;

			public PlayerInsightState State
			{
				get
				{
					return this.state;
				}
				set
				{
					this.state = value;
				}
			}

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (this.State != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(this.State, sizeCacheId);
				}
			}

			public void Deserialize(MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader(out field, out wireType))
				{
					int num = field;
					if (num != 1)
					{
						reader.Skip(field, wireType);
					}
					else if (wireType == WireType.LengthDelimited)
					{
						this.State = reader.ReadMessage<PlayerInsightState>(new PlayerInsightState());
					}
					else
					{
						throw new MessageParseException(1, "State");
					}
				}
			}

			/// <summary>
			/// The nested State size uses the caller's sizeCacheId, so one key covers this message
			/// and the state inside it.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (this.cachedSizeId == sizeCacheId)
				{
					return this.cachedSize;
				}
				int num = 0;
				if (this.State != null)
				{
					num += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(this.State, sizeCacheId);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Caller for request number 304. The Segments list is given to the args object by
		/// reference, not copied, so changes made to it before serialization are what gets sent.
		/// </summary>
		public abstract class SetSegmentsCaller<T>
		{
			public PlayerIOChannel Channel;

			public List<string> Segments;

			public abstract T Convert(SetSegmentsOutput output);

			public T Call()
			{
				// Builds SetSegmentsArgs from the current Segments, sends it synchronously and
				// converts the SetSegmentsOutput.
				return this.Convert(this.Channel.Call<SetSegmentsArgs, SetSegmentsOutput, PlayerIOError>(304, new SetSegmentsArgs
				{
					Segments = this.Segments
				}));
			}

			private bool inUse;

			private Callback<T> onSuccess;

			/// <summary>
			/// One async use per instance. The args are built at call time, so later changes to
			/// Segments do not affect this request once it is serialized.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (this.inUse)
				{
					throw new Exception("Caller already in use");
				}
				this.inUse = true;
				this.onSuccess = onSuccess;
				this.Channel.Call<SetSegmentsArgs, SetSegmentsOutput, PlayerIOError>(304, new SetSegmentsArgs
				{
					Segments = this.Segments
				}, new Callback<SetSegmentsOutput>(this.success), onError);
			}

			private void success(SetSegmentsOutput output)
			{
				// The converted value is created first and then passed to onSuccess if one was
				// given.
				T result = this.Convert(output);
				if (this.onSuccess != null)
				{
					this.onSuccess(result);
				}
			}
		}

		/// <summary>
		/// Request with two optional strings: InvitingUserId in field 1 and InvitationChannel in
		/// field 2.
		/// </summary>
		public class SetInvitedByArgs : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private string invitingUserId;
			private string invitationChannel;

			public string InvitingUserId
			{
				get
				{
					return this.invitingUserId;
				}
				set
				{
					this.invitingUserId = value;
				}
			}

			public string InvitationChannel
			{
				get
				{
					return this.invitationChannel;
				}
				set
				{
					this.invitationChannel = value;
				}
			}

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				// Fields are written in field-number order. Each is left out when null, so either
				// one, both or neither may appear.
				if (this.InvitingUserId != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.InvitingUserId);
				}
				if (this.InvitationChannel != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(this.InvitationChannel);
				}
			}

			public void Deserialize(MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader(out field, out wireType))
				{
					// Each known field checks its own wire type and throws MessageParseException
					// naming that field on a mismatch. Field numbers other than 1 and 2 are
					// skipped.
					switch (field)
					{
					case 1:
						if (wireType == WireType.LengthDelimited)
						{
							this.InvitingUserId = reader.ReadString();
						}
						else
						{
							throw new MessageParseException(1, "InvitingUserId");
						}
						break;
					case 2:
						if (wireType == WireType.LengthDelimited)
						{
							this.InvitationChannel = reader.ReadString();
						}
						else
						{
							throw new MessageParseException(2, "InvitationChannel");
						}
						break;
					default:
						reader.Skip(field, wireType);
						break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (this.cachedSizeId == sizeCacheId)
				{
					return this.cachedSize;
				}
				// Adds tag plus string size for each non-null field. With only InvitationChannel
				// set, the total is GetTagSize(2) + GetStringSize of that string.
				int num = 0;
				if (this.InvitingUserId != null)
				{
					num += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(this.InvitingUserId);
				}
				if (this.InvitationChannel != null)
				{
					num += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(this.InvitationChannel);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Empty response. All incoming fields are skipped, and the size is always 0.
		/// </summary>
		public class SetInvitedByOutput : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}

			public void Deserialize(MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader(out field, out wireType))
				{
					reader.Skip(field, wireType);
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (this.cachedSizeId == sizeCacheId)
				{
					return this.cachedSize;
				}
				int num = 0;
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Caller for request number 307. It has no result type and no Convert, since the response
		/// carries no fields.
		/// </summary>
		public class SetInvitedByCaller
		{
			public PlayerIOChannel Channel;

			public string InvitingUserId;

			public string InvitationChannel;

			public void Call()
			{
				// Sends the request synchronously and discards the SetInvitedByOutput it returns.
				this.Channel.Call<SetInvitedByArgs, SetInvitedByOutput, PlayerIOError>(307, new SetInvitedByArgs
				{
					InvitingUserId = this.InvitingUserId,
					InvitationChannel = this.InvitationChannel
				});
			}

			private bool inUse;

			private Callback onSuccess;

			/// <summary>
			/// Uses a parameterless Callback for success. It is still limited to one async use per
			/// instance by inUse.
			/// </summary>
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
			{
				if (this.inUse)
				{
					throw new Exception("Caller already in use");
				}
				this.inUse = true;
				this.onSuccess = onSuccess;
				this.Channel.Call<SetInvitedByArgs, SetInvitedByOutput, PlayerIOError>(307, new SetInvitedByArgs
				{
					InvitingUserId = this.InvitingUserId,
					InvitationChannel = this.InvitationChannel
				}, new Callback<SetInvitedByOutput>(this.success), onError);
			}

			/// <summary>
			/// The output message is ignored. Success is signalled only by calling onSuccess, if it
			/// is set.
			/// </summary>
			private void success(SetInvitedByOutput output)
			{
				if (this.onSuccess != null)
				{
					this.onSuccess();
				}
			}
		}

		/// <summary>
		/// Request with repeated nested PlayerInsightEvent messages in field 1.
		/// </summary>
		public class TrackEventsArgs : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<PlayerInsightEvent> events;

			public List<PlayerInsightEvent> Events
			{
				get
				{
					return this.events;
				}
				set
				{
					this.events = value;
				}
			}

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (this.Events != null && this.Events.Count > 0)
				{
					// Each non-null event is written as a length-delimited nested message. Null
					// events are skipped, so a list of only nulls produces an empty message.
					foreach (PlayerInsightEvent insightEvent in this.Events)
					{
						if (insightEvent != null)
						{
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteMessage(insightEvent, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize(MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader(out field, out wireType))
				{
					int num = field;
					if (num != 1)
					{
						reader.Skip(field, wireType);
					}
					else if (wireType == WireType.LengthDelimited)
					{
						// Created on the first event record only. Without one, Events stays null.
						if (this.Events == null)
						{
							this.Events = new List<PlayerInsightEvent>();
						}
						// Each record is read into a new PlayerInsightEvent and appended, keeping
						// wire order.
						this.Events.Add(reader.ReadMessage<PlayerInsightEvent>(new PlayerInsightEvent()));
					}
					else
					{
						throw new MessageParseException(1, "Events");
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (this.cachedSizeId == sizeCacheId)
				{
					return this.cachedSize;
				}
				int num = 0;
				if (this.Events != null && this.Events.Count > 0)
				{
					foreach (PlayerInsightEvent insightEvent in this.Events)
					{
						if (insightEvent != null)
						{
							// Every event's size is taken with the shared sizeCacheId, so
							// repeating CalculateSize with the same id reuses stored totals at
							// each level.
							num += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(insightEvent, sizeCacheId);
						}
					}
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Empty response message, the same shape as SetInvitedByOutput.
		/// </summary>
		public class TrackEventsOutput : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}

			public void Deserialize(MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader(out field, out wireType))
				{
					reader.Skip(field, wireType);
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (this.cachedSizeId == sizeCacheId)
				{
					return this.cachedSize;
				}
				int num = 0;
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Caller for request number 311. It passes the Events list by reference into
		/// TrackEventsArgs and has no result value.
		/// </summary>
		public class TrackEventsCaller
		{
			public PlayerIOChannel Channel;

			public List<PlayerInsightEvent> Events;

			public void Call()
			{
				// Synchronous send. The empty TrackEventsOutput is discarded.
				this.Channel.Call<TrackEventsArgs, TrackEventsOutput, PlayerIOError>(311, new TrackEventsArgs
				{
					Events = this.Events
				});
			}

			private bool inUse;

			private Callback onSuccess;

			/// <summary>
			/// One async use per instance. The success callback takes no arguments.
			/// </summary>
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
			{
				if (this.inUse)
				{
					throw new Exception("Caller already in use");
				}
				this.inUse = true;
				this.onSuccess = onSuccess;
				this.Channel.Call<TrackEventsArgs, TrackEventsOutput, PlayerIOError>(311, new TrackEventsArgs
				{
					Events = this.Events
				}, new Callback<TrackEventsOutput>(this.success), onError);
			}

			private void success(TrackEventsOutput output)
			{
				if (this.onSuccess != null)
				{
					this.onSuccess();
				}
			}
		}

		/// <summary>
		/// Request with a Currency string in field 1 and an int Amount in field 2.
		/// </summary>
		public class TrackPaymentArgs : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private string currency;
			private int amount;

			public string Currency
			{
				get
				{
					return this.currency;
				}
				set
				{
					this.currency = value;
				}
			}

			public int Amount
			{
				get
				{
					return this.amount;
				}
				set
				{
					this.amount = value;
				}
			}

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (this.Currency != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.Currency);
				}
				// An Amount of 0 is not written. The receiving side then keeps its default of 0,
				// so "zero" and "absent" cannot be told apart.
				if (this.Amount != 0)
				{
					writer.WriteTag(2, WireType.Varint);
					// Amount is written as a Varint, the wire type that Deserialize requires for
					// field 2.
					writer.WriteInt32(this.Amount);
				}
			}

			public void Deserialize(MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader(out field, out wireType))
				{
					switch (field)
					{
					case 1:
						if (wireType == WireType.LengthDelimited)
						{
							this.Currency = reader.ReadString();
						}
						else
						{
							throw new MessageParseException(1, "Currency");
						}
						break;
					case 2:
						// Field 2 must arrive as Varint. Any other wire type throws
						// MessageParseException naming Amount.
						if (wireType == WireType.Varint)
						{
							this.Amount = reader.ReadInt32();
						}
						else
						{
							throw new MessageParseException(2, "Amount");
						}
						break;
					default:
						reader.Skip(field, wireType);
						break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (this.cachedSizeId == sizeCacheId)
				{
					return this.cachedSize;
				}
				int num = 0;
				if (this.Currency != null)
				{
					num += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(this.Currency);
				}
				// Kept in step with Serialize's zero check. For example, Currency "EUR" with
				// Amount 0 measures GetTagSize(1) + GetStringSize("EUR") and nothing for field 2.
				if (this.Amount != 0)
				{
					num += SizeCalculator.GetTagSize(2) + SizeCalculator.GetInt32Size(this.Amount);
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Empty response. Its fields are skipped on read, and its size is 0.
		/// </summary>
		public class TrackPaymentOutput : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}

			public void Deserialize(MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader(out field, out wireType))
				{
					reader.Skip(field, wireType);
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (this.cachedSizeId == sizeCacheId)
				{
					return this.cachedSize;
				}
				int num = 0;
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Caller for request number 314. Currency and Amount are copied into a new
		/// TrackPaymentArgs on each send.
		/// </summary>
		public class TrackPaymentCaller
		{
			public PlayerIOChannel Channel;

			public string Currency;

			public int Amount;

			public void Call()
			{
				// Synchronous send. The empty response is discarded.
				this.Channel.Call<TrackPaymentArgs, TrackPaymentOutput, PlayerIOError>(314, new TrackPaymentArgs
				{
					Currency = this.Currency,
					Amount = this.Amount
				});
			}

			private bool inUse;

			private Callback onSuccess;

			/// <summary>
			/// One async use per instance. The values of Currency and Amount at this moment are
			/// what gets sent.
			/// </summary>
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
			{
				if (this.inUse)
				{
					throw new Exception("Caller already in use");
				}
				this.inUse = true;
				this.onSuccess = onSuccess;
				this.Channel.Call<TrackPaymentArgs, TrackPaymentOutput, PlayerIOError>(314, new TrackPaymentArgs
				{
					Currency = this.Currency,
					Amount = this.Amount
				}, new Callback<TrackPaymentOutput>(this.success), onError);
			}

			private void success(TrackPaymentOutput output)
			{
				if (this.onSuccess != null)
				{
					this.onSuccess();
				}
			}
		}

		/// <summary>
		/// Empty request message for request number 317.
		/// </summary>
		public class PlayerInsightSessionKeepAliveArguments : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}

			public void Deserialize(MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader(out field, out wireType))
				{
					reader.Skip(field, wireType);
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (this.cachedSizeId == sizeCacheId)
				{
					return this.cachedSize;
				}
				int num = 0;
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Empty response for request number 317. Every field on the wire is skipped.
		/// </summary>
		public class PlayerInsightSessionKeepAliveResult : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}

			public void Deserialize(MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader(out field, out wireType))
				{
					reader.Skip(field, wireType);
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (this.cachedSizeId == sizeCacheId)
				{
					return this.cachedSize;
				}
				int num = 0;
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Caller for request number 317. It has no input fields and no result value.
		/// </summary>
		public class PlayerInsightSessionKeepAliveCaller
		{
			public PlayerIOChannel Channel;

			public void Call()
			{
				this.Channel.Call<PlayerInsightSessionKeepAliveArguments, PlayerInsightSessionKeepAliveResult, PlayerIOError>(317, new PlayerInsightSessionKeepAliveArguments());
			}

			private bool inUse;

			private Callback onSuccess;

			/// <summary>
			/// One async use per instance, guarded by inUse in the same way as the other callers.
			/// </summary>
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
			{
				if (this.inUse)
				{
					throw new Exception("Caller already in use");
				}
				this.inUse = true;
				this.onSuccess = onSuccess;
				this.Channel.Call<PlayerInsightSessionKeepAliveArguments, PlayerInsightSessionKeepAliveResult, PlayerIOError>(317, new PlayerInsightSessionKeepAliveArguments(), new Callback<PlayerInsightSessionKeepAliveResult>(this.success), onError);
			}

			private void success(PlayerInsightSessionKeepAliveResult output)
			{
				if (this.onSuccess != null)
				{
					this.onSuccess();
				}
			}
		}

		/// <summary>
		/// Empty request message for request number 320.
		/// </summary>
		public class PlayerInsightSessionStopArguments : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}

			public void Deserialize(MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader(out field, out wireType))
				{
					reader.Skip(field, wireType);
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (this.cachedSizeId == sizeCacheId)
				{
					return this.cachedSize;
				}
				int num = 0;
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Empty response for request number 320. It never throws a parse error, because all fields
		/// are skipped.
		/// </summary>
		public class PlayerInsightSessionStopResult : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}

			public void Deserialize(MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader(out field, out wireType))
				{
					reader.Skip(field, wireType);
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (this.cachedSizeId == sizeCacheId)
				{
					return this.cachedSize;
				}
				int num = 0;
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Caller for request number 320. It has no input fields and no result value.
		/// </summary>
		public class PlayerInsightSessionStopCaller
		{
			public PlayerIOChannel Channel;

			public void Call()
			{
				this.Channel.Call<PlayerInsightSessionStopArguments, PlayerInsightSessionStopResult, PlayerIOError>(320, new PlayerInsightSessionStopArguments());
			}

			private bool inUse;

			private Callback onSuccess;

			/// <summary>
			/// One async use per instance. onError goes to the channel unchanged.
			/// </summary>
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
			{
				if (this.inUse)
				{
					throw new Exception("Caller already in use");
				}
				this.inUse = true;
				this.onSuccess = onSuccess;
				this.Channel.Call<PlayerInsightSessionStopArguments, PlayerInsightSessionStopResult, PlayerIOError>(320, new PlayerInsightSessionStopArguments(), new Callback<PlayerInsightSessionStopResult>(this.success), onError);
			}

			private void success(PlayerInsightSessionStopResult output)
			{
				if (this.onSuccess != null)
				{
					this.onSuccess();
				}
			}
		}

		/// <summary>
		/// Request with a repeated string field 1 holding user ids. It is encoded like
		/// SetSegmentsArgs.
		/// </summary>
		public class OneScoreLoadArgs : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<string> userIds;

			public List<string> UserIds
			{
				get
				{
					return this.userIds;
				}
				set
				{
					this.userIds = value;
				}
			}

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				// Null ids are dropped and empty strings are kept, so [null] sends nothing while
				// [""] sends one empty record.
				if (this.UserIds != null && this.UserIds.Count > 0)
				{
					foreach (string text in this.UserIds)
					{
						if (text != null)
						{
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteString(text);
						}
					}
				}
			}

			public void Deserialize(MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader(out field, out wireType))
				{
					int num = field;
					if (num != 1)
					{
						reader.Skip(field, wireType);
					}
					else if (wireType == WireType.LengthDelimited)
					{
						// Created lazily. Input with no id records leaves UserIds null.
						if (this.UserIds == null)
						{
							this.UserIds = new List<string>();
						}
						this.UserIds.Add(reader.ReadString());
					}
					else
					{
						throw new MessageParseException(1, "UserIds");
					}
				}
			}

			/// <summary>
			/// Counts the same non-null ids that Serialize writes, cached per sizeCacheId.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (this.cachedSizeId == sizeCacheId)
				{
					return this.cachedSize;
				}
				int num = 0;
				if (this.UserIds != null && this.UserIds.Count > 0)
				{
					foreach (string text in this.UserIds)
					{
						if (text != null)
						{
							num += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(text);
						}
					}
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Response with repeated nested OneScore messages in field 1.
		/// </summary>
		public class OneScoreLoadOutput : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<PlayerIOChannel.OneScore> oneScores;

			public List<PlayerIOChannel.OneScore> OneScores
			{
				get
				{
					return this.oneScores;
				}
				set
				{
					this.oneScores = value;
				}
			}

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				// Null entries are skipped, as in the other repeated fields, so a round trip drops
				// them.
				if (this.OneScores != null && this.OneScores.Count > 0)
				{
					foreach (PlayerIOChannel.OneScore oneScoreValue in this.OneScores)
					{
						if (oneScoreValue != null)
						{
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteMessage(oneScoreValue, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize(MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader(out field, out wireType))
				{
					int num = field;
					if (num != 1)
					{
						reader.Skip(field, wireType);
					}
					else if (wireType == WireType.LengthDelimited)
					{
						// Left null when the response has no score records, so a Convert
						// implementation has to handle a null list.
						if (this.OneScores == null)
						{
							this.OneScores = new List<PlayerIOChannel.OneScore>();
						}
						// Each field-1 record becomes a separate new PlayerIOChannel.OneScore appended to the
						// list, so the list keeps the received order.
						this.OneScores.Add(reader.ReadMessage<PlayerIOChannel.OneScore>(new PlayerIOChannel.OneScore()));
					}
					else
					{
						throw new MessageParseException(1, "OneScores");
					}
				}
			}

			/// <summary>
			/// Each score's nested size is computed with the shared sizeCacheId.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (this.cachedSizeId == sizeCacheId)
				{
					return this.cachedSize;
				}
				int num = 0;
				if (this.OneScores != null && this.OneScores.Count > 0)
				{
					foreach (PlayerIOChannel.OneScore oneScoreValue in this.OneScores)
					{
						if (oneScoreValue != null)
						{
							num += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(oneScoreValue, sizeCacheId);
						}
					}
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Caller for request number 351. It sends UserIds by reference and converts the
		/// OneScoreLoadOutput into T.
		/// </summary>
		public abstract class OneScoreLoadCaller<T>
		{
			public PlayerIOChannel Channel;

			public List<string> UserIds;

			public abstract T Convert(OneScoreLoadOutput output);

			public T Call()
			{
				// A synchronous request. Call does not touch inUse, so it can be repeated.
				return this.Convert(this.Channel.Call<OneScoreLoadArgs, OneScoreLoadOutput, PlayerIOError>(351, new OneScoreLoadArgs
				{
					UserIds = this.UserIds
				}));
			}

			private bool inUse;

			private Callback<T> onSuccess;

			/// <summary>
			/// One async use per instance. onSuccess is stored before the request is sent.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (this.inUse)
				{
					throw new Exception("Caller already in use");
				}
				this.inUse = true;
				this.onSuccess = onSuccess;
				this.Channel.Call<OneScoreLoadArgs, OneScoreLoadOutput, PlayerIOError>(351, new OneScoreLoadArgs
				{
					UserIds = this.UserIds
				}, new Callback<OneScoreLoadOutput>(this.success), onError);
			}

			private void success(OneScoreLoadOutput output)
			{
				// Convert runs on every successful response. Its result reaches onSuccess only if
				// a callback was given.
				T result = this.Convert(output);
				if (this.onSuccess != null)
				{
					this.onSuccess(result);
				}
			}
		}

		public partial class SubmitScoreInput : IMessage
		{
			/// <summary>
			/// Cache pair used by this message's size calculation. It works like the same pair in
			/// the other messages.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// Backing store for Score.
			/// </summary>
			private int value;

			public int Score
			{
				get
				{
					return this.value;
				}
				set
				{
					// The field is named value, so the setter's implicit parameter hides it. The
					// this. prefix is what makes this line assign the field. Without it, the line
					// would assign the parameter to itself and Score would never change.
					this.value = value;
				}
			}
		}
	}
}
