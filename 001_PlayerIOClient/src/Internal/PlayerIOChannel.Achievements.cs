/*
 * Declares the request and response messages and the caller wrappers for a group of numbered
 * channel operations: deleting endpoints, sending, refreshing and deleting game requests, and
 * refreshing, loading and updating achievements. Each message class implements IMessage by writing
 * its non-empty fields as tagged values, reading tags back in a loop, and memoizing its encoded
 * size per cache token. Each caller copies its public fields into a new message, passes it with a
 * fixed operation number to Channel.Call, and either returns the converted output directly or
 * routes it through a private success method to a stored callback. A caller instance accepts only
 * one CallAsync, because its inUse flag is set and no code in the class clears it. Warning 1591,
 * the compiler warning for public members without XML documentation, is suppressed for the whole
 * file.
 */
#pragma warning disable 1591

namespace PlayerIOClient.Internal {
  public abstract partial class PlayerIOChannel {
    /// <summary>
    /// Callers set Channel, LastVersion and Endpoints before calling; the subclass supplies Convert
    /// to turn the raw output into ReturnType.
    /// </summary>
    public abstract class DeleteEndpointsCall<ReturnType> {
      public PlayerIOChannel Channel;

      /// <summary>
      /// Guards CallAsync only: the first async call sets it, and nothing in this class resets it,
      /// so a second CallAsync on the same instance throws. Call never reads it.
      /// </summary>
      private bool inUse = false;
      private Callback<ReturnType> onSuccess;

      /// <summary>
      /// Read when Call or CallAsync runs, not when it is assigned, so values set after the call
      /// has started are not sent.
      /// </summary>
      public string LastVersion;
      public System.Collections.Generic.List<EndpointId> Endpoints;

      /// <summary>
      /// Both the direct path and the async path funnel the server output through this one method.
      /// </summary>
      public abstract ReturnType Convert(DeleteEndpointsOutput output);

      /// <summary>
      /// Builds the arguments from the current field values, hands them to the channel under
      /// operation 225, and converts whatever output the channel returns.
      /// </summary>
      public ReturnType Call() {
        return Convert(Channel.Call<DeleteEndpointsArgs, DeleteEndpointsOutput, PlayerIOError>(225, new DeleteEndpointsArgs {
          LastVersion = LastVersion,
          Endpoints = Endpoints
        }));
      }

      /// <summary>
      /// onError goes straight to the channel, so failures never reach Convert; only successful
      /// output passes through success.
      /// </summary>
      public void CallAsync(Callback<ReturnType> onSuccess, Callback<PlayerIOError> onError) {
        if (!inUse) {
          inUse = true;
          // Stored before the request is issued, so success can find it whenever the channel
          // invokes it.
          this.onSuccess = onSuccess;
          Channel.Call<DeleteEndpointsArgs, DeleteEndpointsOutput, PlayerIOError>(225, new DeleteEndpointsArgs {
            LastVersion = LastVersion,
            Endpoints = Endpoints
          }, success, onError);
        } else throw new System.Exception("Caller already in use");
      }

      /// <summary>
      /// Convert runs even when no success callback was given, so any side effects in a subclass's
      /// Convert still happen.
      /// </summary>
      private void success(DeleteEndpointsOutput output) {
        ReturnType ret = Convert(output);
        if (onSuccess != null) onSuccess(ret);
      }
    }

    // Messages

    public class GameRequestsSendArguments : IMessage {
      /// <summary>
      /// cachedSizeId and cachedSize memoize CalculateSize. The token is compared by reference, so
      /// a caller must pass a different token object for a new size to be computed after fields
      /// change.
      /// </summary>
      private object cachedSizeId;
      private int cachedSize;
      private string field_requestType;
      /// <summary>
      /// Tag 1, written as a length-delimited string; a null value is omitted, but an empty string
      /// is still written.
      /// </summary>
      public string RequestType { get { return field_requestType; } set { field_requestType = value; } }

      /// <summary>
      /// Tag 2, a repeated embedded message: every non-null element is written under its own tag.
      /// </summary>
      private System.Collections.Generic.List<KeyValuePair> field_requestData;
      public System.Collections.Generic.List<KeyValuePair> RequestData { get { return field_requestData; } set { field_requestData = value; } }

      /// <summary>
      /// Tag 3, a repeated string field, written as one tagged entry per non-null element.
      /// </summary>
      private System.Collections.Generic.List<string> field_requestRecipients;
      public System.Collections.Generic.List<string> RequestRecipients { get { return field_requestRecipients; } set { field_requestRecipients = value; } }

      /// <summary>
      /// Writes fields in tag order 1, 2, 3 and skips null fields and null list elements. The same
      /// rules are applied in CalculateSize, so the length measured there matches the bytes written
      /// here.
      /// </summary>
      public void Serialize(MessageWriter writer, object sizeCacheId) {
        if (RequestType != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(RequestType);
        }
        if (RequestData != null && RequestData.Count > 0) {
          foreach (KeyValuePair msg in RequestData) {
            if (msg != null) {
              writer.WriteTag(2, WireType.LengthDelimited);
              // Passing sizeCacheId down lets each nested message reuse the size it cached during
              // the same measuring pass.
              writer.WriteMessage(msg, sizeCacheId);
            }
          }
        }
        if (RequestRecipients != null && RequestRecipients.Count > 0) {
          foreach (string val in RequestRecipients) {
            if (val != null) {
              writer.WriteTag(3, WireType.LengthDelimited);
              writer.WriteString(val);
            }
          }
        }
      }

      /// <summary>
      /// Reads headers until ReadHeader reports no more. A known tag with the wrong wire type
      /// throws MessageParseException carrying that tag and field name. Unknown tags are skipped,
      /// so fields the client doesn't know are tolerated.
      /// </summary>
      public void Deserialize(MessageReader reader) {
        int tag;
        WireType type;
        while (reader.ReadHeader(out tag, out type)) {
          switch (tag) {
            case 1:
              // A scalar field that appears twice keeps the last value read.
              if (type == WireType.LengthDelimited) RequestType = reader.ReadString();
              else throw new MessageParseException(1, "RequestType");
              break;
            case 2:
              if (type == WireType.LengthDelimited) {
                // The list is created on first use, so a message with no tag-2 entries leaves
                // RequestData null rather than empty. Reading into an instance that already has a
                // list appends to it.
                if (RequestData == null) RequestData = new System.Collections.Generic.List<KeyValuePair>();
                RequestData.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
              }
              else throw new MessageParseException(2, "RequestData");
              break;
            case 3:
              if (type == WireType.LengthDelimited) {
                if (RequestRecipients == null) RequestRecipients = new System.Collections.Generic.List<string>();
                RequestRecipients.Add(reader.ReadString());
              }
              else throw new MessageParseException(3, "RequestRecipients");
              break;
            default:
              // Skip consumes the unknown field's payload according to its wire type, so the next
              // header is read from the right position.
              reader.Skip(tag, type);
              break;
          }
        }
      }

      /// <summary>
      /// Returns the cached size when the same token object is passed again; otherwise sums tag
      /// size plus payload size for exactly the fields Serialize would write. Example:
      /// RequestRecipients ["a", null, "b"] adds two tag-3 terms, because the null entry is skipped
      /// here just as it is in Serialize.
      /// </summary>
      public int CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) return cachedSize;
        int size = 0;
        if (RequestType != null) size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(RequestType);
        if (RequestData != null && RequestData.Count > 0) {
          foreach (KeyValuePair msg in RequestData) {
            if (msg != null) {
              size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(msg, sizeCacheId);
            }
          }
        }
        if (RequestRecipients != null && RequestRecipients.Count > 0) {
          foreach (string val in RequestRecipients) {
            if (val != null) {
              size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(val);
            }
          }
        }
        // Stored only after a full computation, so a pass interrupted by an exception leaves the
        // previous cache in place.
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }
    }

    /// <summary>
    /// Carries no fields: Serialize writes nothing, Deserialize discards every field it meets, and
    /// the size is always 0.
    /// </summary>
    public class GameRequestsSendResult : IMessage {
      private object cachedSizeId;
      private int cachedSize;
      public void Serialize(MessageWriter writer, object sizeCacheId) {
      }

      public void Deserialize(MessageReader reader) {
        int tag;
        WireType type;
        while (reader.ReadHeader(out tag, out type)) {
          reader.Skip(tag, type);
        }
      }

      public int CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) return cachedSize;
        int size = 0;
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }
    }

    // Channel calls

    public class GameRequestsSendCaller {
      /// <summary>
      /// Unlike the generic callers, this one has no Convert step and reports success with a
      /// parameterless callback.
      /// </summary>
      public PlayerIOChannel Channel;

      private bool inUse = false;
      private Callback onSuccess;

      public string RequestType;
      /// <summary>
      /// Held as a dictionary and turned into the KeyValuePair list by Converter.Convert each time
      /// a request is built.
      /// </summary>
      public System.Collections.Generic.Dictionary<string, string> RequestData;
      public System.Collections.Generic.List<string> RequestRecipients;

      /// <summary>
      /// Operation 241. The result message is requested but discarded, because the send result has
      /// no content.
      /// </summary>
      public void Call() {
        Channel.Call<GameRequestsSendArguments, GameRequestsSendResult, PlayerIOError>(241, new GameRequestsSendArguments {
          RequestType = RequestType,
          RequestData = Converter.Convert(RequestData),
          RequestRecipients = RequestRecipients
        });
      }

      public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
        if (!inUse) {
          inUse = true;
          this.onSuccess = onSuccess;
          // Builds a separate arguments object from the one Call would build, so Call and
          // CallAsync never share a message instance.
          Channel.Call<GameRequestsSendArguments, GameRequestsSendResult, PlayerIOError>(241, new GameRequestsSendArguments {
            RequestType = RequestType,
            RequestData = Converter.Convert(RequestData),
            RequestRecipients = RequestRecipients
          }, success, onError);
        } else throw new System.Exception("Caller already in use");
      }

      /// <summary>
      /// The output is ignored; only the signal that the call succeeded is passed on.
      /// </summary>
      private void success(GameRequestsSendResult output) {
        if (onSuccess != null) onSuccess();
      }
    }

    /// <summary>
    /// Holds only the repeated PlayCodes field under tag 1; with a null or empty list, nothing is
    /// written and the size is 0.
    /// </summary>
    public class GameRequestsRefreshArguments : IMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<string> field_playCodes;
      public System.Collections.Generic.List<string> PlayCodes { get { return field_playCodes; } set { field_playCodes = value; } }

      public void Serialize(MessageWriter writer, object sizeCacheId) {
        if (PlayCodes != null && PlayCodes.Count > 0) {
          foreach (string val in PlayCodes) {
            if (val != null) {
              writer.WriteTag(1, WireType.LengthDelimited);
              writer.WriteString(val);
            }
          }
        }
      }

      public void Deserialize(MessageReader reader) {
        int tag;
        WireType type;
        while (reader.ReadHeader(out tag, out type)) {
          switch (tag) {
            case 1:
              if (type == WireType.LengthDelimited) {
                // Created lazily, so PlayCodes stays null when the payload has no tag-1 entries.
                if (PlayCodes == null) PlayCodes = new System.Collections.Generic.List<string>();
                PlayCodes.Add(reader.ReadString());
              }
              else throw new MessageParseException(1, "PlayCodes");
              break;
            default:
              reader.Skip(tag, type);
              break;
          }
        }
      }

      /// <summary>
      /// Example: PlayCodes ["x", "y"] sums two tag-1 sizes plus the two string sizes; a null list
      /// yields 0 and still caches that 0 against the token.
      /// </summary>
      public int CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) return cachedSize;
        int size = 0;
        if (PlayCodes != null && PlayCodes.Count > 0) {
          foreach (string val in PlayCodes) {
            if (val != null) {
              size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(val);
            }
          }
        }
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }
    }

    // Channel calls

    public abstract class GameRequestsRefreshCaller<ReturnType> {
      public PlayerIOChannel Channel;

      private bool inUse = false;
      private Callback<ReturnType> onSuccess;

      public System.Collections.Generic.List<string> PlayCodes;

      /// <summary>
      /// The refresh operation answers with WaitingRequests, which the subclass maps to ReturnType.
      /// </summary>
      public abstract ReturnType Convert(WaitingRequests output);

      /// <summary>
      /// Operation 244; PlayCodes is passed by reference into the arguments message.
      /// </summary>
      public ReturnType Call() {
        return Convert(Channel.Call<GameRequestsRefreshArguments, WaitingRequests, PlayerIOError>(244, new GameRequestsRefreshArguments {
          PlayCodes = PlayCodes
        }));
      }

      /// <summary>
      /// Uses the same single-use guard as the other callers: only the first CallAsync on an
      /// instance proceeds.
      /// </summary>
      public void CallAsync(Callback<ReturnType> onSuccess, Callback<PlayerIOError> onError) {
        if (!inUse) {
          inUse = true;
          this.onSuccess = onSuccess;
          Channel.Call<GameRequestsRefreshArguments, WaitingRequests, PlayerIOError>(244, new GameRequestsRefreshArguments {
            PlayCodes = PlayCodes
          }, success, onError);
        } else throw new System.Exception("Caller already in use");
      }

      private void success(WaitingRequests output) {
        ReturnType ret = Convert(output);
        if (onSuccess != null) onSuccess(ret);
      }
    }

    /// <summary>
    /// Encodes the ids of the requests to delete, one tag-1 string per non-null id.
    /// </summary>
    public class GameRequestsDeleteArguments : IMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<string> field_requestIds;
      public System.Collections.Generic.List<string> RequestIds { get { return field_requestIds; } set { field_requestIds = value; } }

      public void Serialize(MessageWriter writer, object sizeCacheId) {
        if (RequestIds != null && RequestIds.Count > 0) {
          foreach (string val in RequestIds) {
            if (val != null) {
              writer.WriteTag(1, WireType.LengthDelimited);
              writer.WriteString(val);
            }
          }
        }
      }

      public void Deserialize(MessageReader reader) {
        int tag;
        WireType type;
        while (reader.ReadHeader(out tag, out type)) {
          switch (tag) {
            case 1:
              if (type == WireType.LengthDelimited) {
                // As with the other repeated fields, this appends to any list already present on
                // the instance.
                if (RequestIds == null) RequestIds = new System.Collections.Generic.List<string>();
                RequestIds.Add(reader.ReadString());
              }
              else throw new MessageParseException(1, "RequestIds");
              break;
            default:
              reader.Skip(tag, type);
              break;
          }
        }
      }

      public int CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) return cachedSize;
        int size = 0;
        if (RequestIds != null && RequestIds.Count > 0) {
          foreach (string val in RequestIds) {
            if (val != null) {
              size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(val);
            }
          }
        }
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }
    }

    // Channel calls

    public abstract class GameRequestsDeleteCaller<ReturnType> {
      public PlayerIOChannel Channel;

      private bool inUse = false;
      private Callback<ReturnType> onSuccess;

      public System.Collections.Generic.List<string> RequestIds;

      /// <summary>
      /// The delete operation answers with an InboxResponse rather than an empty result.
      /// </summary>
      public abstract ReturnType Convert(InboxResponse output);

      public ReturnType Call() {
        // Operation 247.
        return Convert(Channel.Call<GameRequestsDeleteArguments, InboxResponse, PlayerIOError>(247, new GameRequestsDeleteArguments {
          RequestIds = RequestIds
        }));
      }

      public void CallAsync(Callback<ReturnType> onSuccess, Callback<PlayerIOError> onError) {
        if (!inUse) {
          inUse = true;
          this.onSuccess = onSuccess;
          Channel.Call<GameRequestsDeleteArguments, InboxResponse, PlayerIOError>(247, new GameRequestsDeleteArguments {
            RequestIds = RequestIds
          }, success, onError);
        } else throw new System.Exception("Caller already in use");
      }

      private void success(InboxResponse output) {
        ReturnType ret = Convert(output);
        if (onSuccess != null) onSuccess(ret);
      }
    }

    /// <summary>
    /// A single optional LastVersion string under tag 1; null omits the field entirely, so the
    /// receiver cannot tell null apart from an unset field.
    /// </summary>
    public class AchievementsRefreshArguments : IMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string field_lastVersion;
      public string LastVersion { get { return field_lastVersion; } set { field_lastVersion = value; } }

      public void Serialize(MessageWriter writer, object sizeCacheId) {
        if (LastVersion != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(LastVersion);
        }
      }

      public void Deserialize(MessageReader reader) {
        int tag;
        WireType type;
        while (reader.ReadHeader(out tag, out type)) {
          switch (tag) {
            case 1:
              if (type == WireType.LengthDelimited) LastVersion = reader.ReadString();
              else throw new MessageParseException(1, "LastVersion");
              break;
            default:
              reader.Skip(tag, type);
              break;
          }
        }
      }

      public int CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) return cachedSize;
        int size = 0;
        // Adds nothing when LastVersion is null, matching Serialize, so an arguments message with
        // no version measures 0.
        if (LastVersion != null) size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(LastVersion);
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }
    }

    // Channel calls

    public abstract class AchievementsRefreshCaller<ReturnType> {
      public PlayerIOChannel Channel;

      private bool inUse = false;
      private Callback<ReturnType> onSuccess;

      public string LastVersion;

      /// <summary>
      /// AchievementsRefreshResult is the raw output type here.
      /// </summary>
      public abstract ReturnType Convert(AchievementsRefreshResult output);

      public ReturnType Call() {
        // Operation 271.
        return Convert(Channel.Call<AchievementsRefreshArguments, AchievementsRefreshResult, PlayerIOError>(271, new AchievementsRefreshArguments {
          LastVersion = LastVersion
        }));
      }

      public void CallAsync(Callback<ReturnType> onSuccess, Callback<PlayerIOError> onError) {
        if (!inUse) {
          inUse = true;
          this.onSuccess = onSuccess;
          Channel.Call<AchievementsRefreshArguments, AchievementsRefreshResult, PlayerIOError>(271, new AchievementsRefreshArguments {
            LastVersion = LastVersion
          }, success, onError);
        } else throw new System.Exception("Caller already in use");
      }

      private void success(AchievementsRefreshResult output) {
        ReturnType ret = Convert(output);
        if (onSuccess != null) onSuccess(ret);
      }
    }

    /// <summary>
    /// Lists the users whose achievements are requested, one tag-1 string per non-null id.
    /// </summary>
    public class AchievementsLoadArguments : IMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<string> field_userIds;
      public System.Collections.Generic.List<string> UserIds { get { return field_userIds; } set { field_userIds = value; } }

      public void Serialize(MessageWriter writer, object sizeCacheId) {
        if (UserIds != null && UserIds.Count > 0) {
          foreach (string val in UserIds) {
            if (val != null) {
              writer.WriteTag(1, WireType.LengthDelimited);
              writer.WriteString(val);
            }
          }
        }
      }

      public void Deserialize(MessageReader reader) {
        int tag;
        WireType type;
        while (reader.ReadHeader(out tag, out type)) {
          switch (tag) {
            case 1:
              if (type == WireType.LengthDelimited) {
                if (UserIds == null) UserIds = new System.Collections.Generic.List<string>();
                UserIds.Add(reader.ReadString());
              }
              else throw new MessageParseException(1, "UserIds");
              break;
            default:
              reader.Skip(tag, type);
              break;
          }
        }
      }

      public int CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) return cachedSize;
        int size = 0;
        if (UserIds != null && UserIds.Count > 0) {
          foreach (string val in UserIds) {
            if (val != null) {
              size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(val);
            }
          }
        }
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }
    }

    /// <summary>
    /// The response side of the load operation: a repeated list of per-user achievement records
    /// under tag 1.
    /// </summary>
    public class AchievementsLoadResult : IMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<LoadPlayerAchievements> field_userAchievements;
      public System.Collections.Generic.List<LoadPlayerAchievements> UserAchievements { get { return field_userAchievements; } set { field_userAchievements = value; } }

      /// <summary>
      /// Each record is written with its own tag and nested length, and its size is reused from the
      /// cache filled during CalculateSize.
      /// </summary>
      public void Serialize(MessageWriter writer, object sizeCacheId) {
        if (UserAchievements != null && UserAchievements.Count > 0) {
          foreach (LoadPlayerAchievements msg in UserAchievements) {
            if (msg != null) {
              writer.WriteTag(1, WireType.LengthDelimited);
              writer.WriteMessage(msg, sizeCacheId);
            }
          }
        }
      }

      public void Deserialize(MessageReader reader) {
        int tag;
        WireType type;
        while (reader.ReadHeader(out tag, out type)) {
          switch (tag) {
            case 1:
              if (type == WireType.LengthDelimited) {
                if (UserAchievements == null) UserAchievements = new System.Collections.Generic.List<LoadPlayerAchievements>();
                // Each record is decoded into a fresh LoadPlayerAchievements and appended in wire
                // order.
                UserAchievements.Add(reader.ReadMessage<LoadPlayerAchievements>(new LoadPlayerAchievements()));
              }
              else throw new MessageParseException(1, "UserAchievements");
              break;
            default:
              reader.Skip(tag, type);
              break;
          }
        }
      }

      /// <summary>
      /// Nested sizes are computed with the same token, so one top-level measuring pass caches each
      /// record's size for the Serialize call that follows.
      /// </summary>
      public int CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) return cachedSize;
        int size = 0;
        if (UserAchievements != null && UserAchievements.Count > 0) {
          foreach (LoadPlayerAchievements msg in UserAchievements) {
            if (msg != null) {
              size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(msg, sizeCacheId);
            }
          }
        }
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }
    }

    // Channel calls

    public abstract class AchievementsLoadCaller<ReturnType> {
      public PlayerIOChannel Channel;

      private bool inUse = false;
      private Callback<ReturnType> onSuccess;

      public System.Collections.Generic.List<string> UserIds;

      public abstract ReturnType Convert(AchievementsLoadResult output);

      public ReturnType Call() {
        // Operation 274; the result is decoded as AchievementsLoadResult before Convert sees it.
        return Convert(Channel.Call<AchievementsLoadArguments, AchievementsLoadResult, PlayerIOError>(274, new AchievementsLoadArguments {
          UserIds = UserIds
        }));
      }

      public void CallAsync(Callback<ReturnType> onSuccess, Callback<PlayerIOError> onError) {
        if (!inUse) {
          inUse = true;
          this.onSuccess = onSuccess;
          Channel.Call<AchievementsLoadArguments, AchievementsLoadResult, PlayerIOError>(274, new AchievementsLoadArguments {
            UserIds = UserIds
          }, success, onError);
        } else throw new System.Exception("Caller already in use");
      }

      private void success(AchievementsLoadResult output) {
        ReturnType ret = Convert(output);
        if (onSuccess != null) onSuccess(ret);
      }
    }

    /// <summary>
    /// Sends an achievement id and a progress value: tag 1 for the string and tag 2 for a varint
    /// int32.
    /// </summary>
    public class ReportAchievementProgressInput : IMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string field_achievementId;
      public string AchievementId { get { return field_achievementId; } set { field_achievementId = value; } }

      private int field_progress;
      public int Progress { get { return field_progress; } set { field_progress = value; } }

      public void Serialize(MessageWriter writer, object sizeCacheId) {
        if (AchievementId != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(AchievementId);
        }
        // Zero is treated as absent and not written. Example: Progress 5 writes a tag-2 varint,
        // Progress 0 writes only the id, and a reader then leaves Progress at its default of 0.
        if (Progress != 0) {
          writer.WriteTag(2, WireType.Varint);
          writer.WriteInt32(Progress);
        }
      }

      public void Deserialize(MessageReader reader) {
        int tag;
        WireType type;
        while (reader.ReadHeader(out tag, out type)) {
          switch (tag) {
            case 1:
              if (type == WireType.LengthDelimited) AchievementId = reader.ReadString();
              else throw new MessageParseException(1, "AchievementId");
              break;
            case 2:
              // The wire type must be Varint; any other type for tag 2 throws rather than being
              // skipped.
              if (type == WireType.Varint) Progress = reader.ReadInt32();
              else throw new MessageParseException(2, "Progress");
              break;
            default:
              reader.Skip(tag, type);
              break;
          }
        }
      }

      public int CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) return cachedSize;
        int size = 0;
        if (AchievementId != null) size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(AchievementId);
        // Mirrors the zero check in Serialize, so a zero Progress adds no bytes.
        if (Progress != 0) size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetInt32Size(Progress);
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }
    }

    // Channel calls

    public abstract class BaseReportAchievementProgressCaller<ReturnType> {
      public PlayerIOChannel Channel;

      private bool inUse = false;
      private Callback<ReturnType> onSuccess;

      public string AchievementId;
      /// <summary>
      /// Copied into the message at call time; a value of 0 is not sent on the wire.
      /// </summary>
      public int Progress;

      public abstract ReturnType Convert(UpdateAchievementProgress output);

      public ReturnType Call() {
        // Operation 277; UpdateAchievementProgress is the raw output type.
        return Convert(Channel.Call<ReportAchievementProgressInput, UpdateAchievementProgress, PlayerIOError>(277, new ReportAchievementProgressInput {
          AchievementId = AchievementId,
          Progress = Progress
        }));
      }

      public void CallAsync(Callback<ReturnType> onSuccess, Callback<PlayerIOError> onError) {
        if (!inUse) {
          inUse = true;
          this.onSuccess = onSuccess;
          Channel.Call<ReportAchievementProgressInput, UpdateAchievementProgress, PlayerIOError>(277, new ReportAchievementProgressInput {
            AchievementId = AchievementId,
            Progress = Progress
          }, success, onError);
        } else throw new System.Exception("Caller already in use");
      }

      private void success(UpdateAchievementProgress output) {
        ReturnType ret = Convert(output);
        if (onSuccess != null) onSuccess(ret);
      }
    }

    /// <summary>
    /// Same layout as ReportAchievementProgressInput, but tag 2 carries a change in progress
    /// instead of an absolute value.
    /// </summary>
    public class ReportAchievementProgressDeltaInput : IMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string field_achievementId;
      public string AchievementId { get { return field_achievementId; } set { field_achievementId = value; } }

      private int field_progressDelta;
      public int ProgressDelta { get { return field_progressDelta; } set { field_progressDelta = value; } }

      public void Serialize(MessageWriter writer, object sizeCacheId) {
        if (AchievementId != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(AchievementId);
        }
        // A delta of 0 is omitted, the same way as a zero Progress; a reader then sees
        // ProgressDelta as 0.
        if (ProgressDelta != 0) {
          writer.WriteTag(2, WireType.Varint);
          writer.WriteInt32(ProgressDelta);
        }
      }

      public void Deserialize(MessageReader reader) {
        int tag;
        WireType type;
        while (reader.ReadHeader(out tag, out type)) {
          switch (tag) {
            case 1:
              if (type == WireType.LengthDelimited) AchievementId = reader.ReadString();
              else throw new MessageParseException(1, "AchievementId");
              break;
            case 2:
              if (type == WireType.Varint) ProgressDelta = reader.ReadInt32();
              else throw new MessageParseException(2, "ProgressDelta");
              break;
            default:
              reader.Skip(tag, type);
              break;
          }
        }
      }

      public int CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) return cachedSize;
        int size = 0;
        if (AchievementId != null) size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(AchievementId);
        // Example: id "a" with delta 3 sums the tag-1 string term and the tag-2 int32 term; with
        // delta 0, only the first term is added.
        if (ProgressDelta != 0) size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetInt32Size(ProgressDelta);
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }
    }

    // Channel calls

    public abstract class BaseReportAchievementProgressDeltaCaller<ReturnType> {
      public PlayerIOChannel Channel;

      private bool inUse = false;
      private Callback<ReturnType> onSuccess;

      public string AchievementId;
      public int ProgressDelta;

      public abstract ReturnType Convert(IncrementAchievementProgress output);

      public ReturnType Call() {
        // Operation 280; the output arrives as IncrementAchievementProgress.
        return Convert(Channel.Call<ReportAchievementProgressDeltaInput, IncrementAchievementProgress, PlayerIOError>(280, new ReportAchievementProgressDeltaInput {
          AchievementId = AchievementId,
          ProgressDelta = ProgressDelta
        }));
      }

      public void CallAsync(Callback<ReturnType> onSuccess, Callback<PlayerIOError> onError) {
        if (!inUse) {
          inUse = true;
          this.onSuccess = onSuccess;
          Channel.Call<ReportAchievementProgressDeltaInput, IncrementAchievementProgress, PlayerIOError>(280, new ReportAchievementProgressDeltaInput {
            AchievementId = AchievementId,
            ProgressDelta = ProgressDelta
          }, success, onError);
        } else throw new System.Exception("Caller already in use");
      }

      private void success(IncrementAchievementProgress output) {
        ReturnType ret = Convert(output);
        if (onSuccess != null) onSuccess(ret);
      }
    }

    /// <summary>
    /// Same two-field layout as the other progress messages; it is sent under its own operation
    /// number.
    /// </summary>
    public class AchievementsProgressMaxArguments : IMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string field_achievementId;
      public string AchievementId { get { return field_achievementId; } set { field_achievementId = value; } }

      private int field_progress;
      public int Progress { get { return field_progress; } set { field_progress = value; } }

      public void Serialize(MessageWriter writer, object sizeCacheId) {
        if (AchievementId != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(AchievementId);
        }
        // As in the other progress messages, 0 is not written.
        if (Progress != 0) {
          writer.WriteTag(2, WireType.Varint);
          writer.WriteInt32(Progress);
        }
      }

      public void Deserialize(MessageReader reader) {
        int tag;
        WireType type;
        while (reader.ReadHeader(out tag, out type)) {
          switch (tag) {
            case 1:
              if (type == WireType.LengthDelimited) AchievementId = reader.ReadString();
              else throw new MessageParseException(1, "AchievementId");
              break;
            case 2:
              if (type == WireType.Varint) Progress = reader.ReadInt32();
              else throw new MessageParseException(2, "Progress");
              break;
            default:
              reader.Skip(tag, type);
              break;
          }
        }
      }

      public int CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) return cachedSize;
        int size = 0;
        if (AchievementId != null) size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(AchievementId);
        if (Progress != 0) size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetInt32Size(Progress);
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }
    }

    // Channel calls

    public abstract class AchievementsProgressMaxCaller<ReturnType> {
      public PlayerIOChannel Channel;

      private bool inUse = false;
      private Callback<ReturnType> onSuccess;

      public string AchievementId;
      public int Progress;

      /// <summary>
      /// Converts AchievementsProgressMaxResult, the output of operation 283.
      /// </summary>
      public abstract ReturnType Convert(AchievementsProgressMaxResult output);

      public ReturnType Call() {
        return Convert(Channel.Call<AchievementsProgressMaxArguments, AchievementsProgressMaxResult, PlayerIOError>(283, new AchievementsProgressMaxArguments {
          AchievementId = AchievementId,
          Progress = Progress
        }));
      }

      public void CallAsync(Callback<ReturnType> onSuccess, Callback<PlayerIOError> onError) {
        if (!inUse) {
          inUse = true;
          this.onSuccess = onSuccess;
          // The async path builds the same arguments as Call and differs only in delivering the
          // result through success and onError.
          Channel.Call<AchievementsProgressMaxArguments, AchievementsProgressMaxResult, PlayerIOError>(283, new AchievementsProgressMaxArguments {
            AchievementId = AchievementId,
            Progress = Progress
          }, success, onError);
        } else throw new System.Exception("Caller already in use");
      }

      private void success(AchievementsProgressMaxResult output) {
        ReturnType ret = Convert(output);
        if (onSuccess != null) onSuccess(ret);
      }
    }

    public partial class AchievementArgs : IMessage {
      /// <summary>
      /// Uses the same reference-compared cache token and cached size pair as the other message
      /// classes here.
      /// </summary>
      private object cachedSizeId;
      private int cachedSize;
      private string field_achievementId;
    }
  }
}

#pragma warning restore 1591
