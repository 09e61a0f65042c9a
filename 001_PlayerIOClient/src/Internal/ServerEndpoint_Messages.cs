/*
 * Classes that turn protocol-buffer-style messages into tagged wire fields and back: each class
 * has properties backed by private fields, a Serialize that writes only the fields that are set, a
 * Deserialize that loops over field headers, and a CalculateSize that works out the encoded
 * length. Serialize and CalculateSize apply the same set-or-default tests in the same field order,
 * so a computed size matches what is written. Nested messages are written through WriteMessage and
 * read through ReadMessage, and the caller's sizeCacheId is passed down to each of them. Each
 * class remembers its last computed size together with the sizeCacheId object it was computed for.
 */
using System.Collections.Generic;

// These classes implement the serialization/deserialization of our own protocol buffer messages
namespace PlayerIOClient.Internal
{
  public abstract partial class PlayerIOChannel
  {
    public partial class Request : IMessage
    {
      /// <summary>
      /// Fills this instance from the reader one field at a time. Any field that is absent keeps
      /// its current value, so a reused instance keeps older values for fields the new input lacks.
      /// </summary>
      public void Deserialize(MessageReader reader)
      {
        int field;
        WireType wireType;
        // Runs for as long as ReadHeader reports another field header; each pass handles exactly
        // one field. When a scalar field number appears more than once, the last value read wins.
        while (reader.ReadHeader(out field, out wireType)) {
          switch (field) {
            case 1:
              if (wireType == WireType.LengthDelimited) {
                Id = reader.ReadString();
              } else {
                // A known field number with an unexpected wire type stops the parse with an
                // exception that names the field, rather than misreading the bytes that follow.
                throw new MessageParseException(1, "Id");
              }
              break;
            case 2:
              if (wireType == WireType.LengthDelimited) {
                Type = reader.ReadString();
              } else {
                throw new MessageParseException(2, "Type");
              }
              break;
            case 3:
              if (wireType == WireType.LengthDelimited) {
                SenderUserId = reader.ReadString();
              } else {
                throw new MessageParseException(3, "SenderUserId");
              }
              break;
            case 4:
              if (wireType == WireType.Varint) {
                // Created is a 64-bit value sent as a varint, so it must be read with ReadInt64
                // and not with ReadInt32.
                Created = reader.ReadInt64();
              } else {
                throw new MessageParseException(4, "Created");
              }
              break;
            case 5:
              if (wireType == WireType.LengthDelimited) {
                // The list is created only when the first Data entry arrives, so a message with no
                // entries leaves Data null rather than empty, and entries read into an existing
                // list are added after its current items.
                if (Data == null) {
                  Data = new List<KeyValuePair>();
                }
                Data.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
              } else {
                throw new MessageParseException(5, "Data");
              }
              break;
            // Field numbers not listed above are passed over with Skip, so unknown fields do not
            // fail the parse.
            default:
              reader.Skip(field, wireType);
              break;
          }
        }
      }

      /// <summary>
      /// Returns the encoded byte count, reusing the stored value when it is asked again with the
      /// same sizeCacheId. Changing a property does not clear the stored value, so the caller has
      /// to pass a new sizeCacheId object after any change.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        // The operands are both of type object, so == here compares references: only the very same
        // token object counts as a match, and an equal but different object does not.
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Id != null) {
          size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Id);
        }
        if (Type != null) {
          size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Type);
        }
        if (SenderUserId != null) {
          size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(SenderUserId);
        }
        // Zero is the default and adds nothing to the size. For example, Created = 0 with only Id
        // set gives just the tag-1 and string term.
        if (Created != 0L) {
          size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetInt64Size(Created);
        }
        // Every non-null entry adds its own tag plus its nested size, so three entries count tag 5
        // three times. Null entries add nothing.
        if (Data != null && Data.Count > 0) {
          foreach (KeyValuePair entry in Data) {
            if (entry != null) {
              size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetMessageSize(entry, sizeCacheId);
            }
          }
        }
        // The token and the size are stored together so that later calls with the same token
        // return the stored size.
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }

      public Request()
      {
      }
    }

    /// <summary>
    /// Holds a list of Request messages as field 1 and a flag for whether more are waiting as field
    /// 2.
    /// </summary>
    public class InboxResponse : IMessage
    {
      /// <summary>
      /// Size cache: the last sizeCacheId object handed to CalculateSize and the size computed for
      /// it.
      /// </summary>
      private object cachedSizeId;
      private int cachedSize;
      private List<Request> requests;
      private bool moreRequestsWaiting;

      public List<Request> Requests
      {
        get {
          return this.requests;
        }
        set {
          this.requests = value;
        }
      }

      public bool MoreRequestsWaiting
      {
        get {
          return this.moreRequestsWaiting;
        }
        set {
          this.moreRequestsWaiting = value;
        }
      }

      /// <summary>
      /// Writes the fields in ascending field-number order, and writes nothing at all for an unset
      /// message. The sizeCacheId is handed on to each nested Request.
      /// </summary>
      public void Serialize(MessageWriter writer, object sizeCacheId)
      {
        // A null or empty list writes nothing. Each non-null Request is written under its own tag
        // 1, and null items are left out.
        if (Requests != null && Requests.Count > 0) {
          foreach (Request message in Requests) {
            if (message != null) {
              writer.WriteTag(1, WireType.LengthDelimited);
              writer.WriteMessage(message, sizeCacheId);
            }
          }
        }
        // Only true is written, because false is the default. A reader that finds no field 2 keeps
        // MoreRequestsWaiting false on a new instance.
        if (MoreRequestsWaiting) {
          writer.WriteTag(2, WireType.Varint);
          writer.WriteBool(MoreRequestsWaiting);
        }
      }

      public void Deserialize(MessageReader reader)
      {
        int field;
        WireType wireType;
        while (reader.ReadHeader(out field, out wireType)) {
          switch (field) {
            case 1:
              if (wireType == WireType.LengthDelimited) {
                if (Requests == null) {
                  Requests = new List<Request>();
                }
                // Each field-1 occurrence reads one nested Request into a fresh instance and
                // appends it, so the list order follows the input order.
                Requests.Add(reader.ReadMessage<Request>(new Request()));
              } else {
                throw new MessageParseException(1, "Requests");
              }
              break;
            case 2:
              if (wireType == WireType.Varint) {
                MoreRequestsWaiting = reader.ReadBool();
              } else {
                throw new MessageParseException(2, "MoreRequestsWaiting");
              }
              break;
            default:
              reader.Skip(field, wireType);
              break;
          }
        }
      }

      /// <summary>
      /// Applies the same tests as Serialize in the same order. For example, two non-null Requests
      /// and MoreRequestsWaiting true give two tag-1 plus message terms and one tag-2 plus bool
      /// term.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        // Each Request's size is computed with the same token, so it is also stored in that
        // Request's own cache.
        if (Requests != null && Requests.Count > 0) {
          foreach (Request message in Requests) {
            if (message != null) {
              size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(message, sizeCacheId);
            }
          }
        }
        if (MoreRequestsWaiting) {
          size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetBoolSize(MoreRequestsWaiting);
        }
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }

      public InboxResponse()
      {
      }
    }

    /// <summary>
    /// One user's score entry: a user id string, a score, a float percentile sent as Fixed32, and a
    /// top rank.
    /// </summary>
    public class OneScore : IMessage
    {
      private object cachedSizeId;
      private int cachedSize;
      private string userId;
      private int score;
      private float percentile;
      private int topRank;

      public string UserId
      {
        get {
          return this.userId;
        }
        set {
          this.userId = value;
        }
      }

      public int Score
      {
        get {
          return this.score;
        }
        set {
          this.score = value;
        }
      }

      public float Percentile
      {
        get {
          return this.percentile;
        }
        set {
          this.percentile = value;
        }
      }

      public int TopRank
      {
        get {
          return this.topRank;
        }
        set {
          this.topRank = value;
        }
      }

      /// <summary>
      /// Each field is written only when it is non-null or non-zero, so an instance holding all
      /// defaults writes zero bytes.
      /// </summary>
      public void Serialize(MessageWriter writer, object sizeCacheId)
      {
        if (UserId != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(UserId);
        }
        if (Score != 0) {
          writer.WriteTag(2, WireType.Varint);
          writer.WriteInt32(Score);
        }
        // The != test on floats is false for negative zero, so -0f is left out just like 0f. It is
        // true for NaN, so NaN is written.
        if (Percentile != 0f) {
          // A float uses the Fixed32 wire type, which is four bytes in the protocol buffer format,
          // and Deserialize accepts field 3 only with that wire type.
          writer.WriteTag(3, WireType.Fixed32);
          writer.WriteFloat(Percentile);
        }
        if (TopRank != 0) {
          writer.WriteTag(4, WireType.Varint);
          writer.WriteInt32(TopRank);
        }
      }

      public void Deserialize(MessageReader reader)
      {
        int field;
        WireType wireType;
        // Score and TopRank are read with ReadInt32 and Percentile with ReadFloat, matching the
        // wire types written by Serialize.
        while (reader.ReadHeader(out field, out wireType)) {
          switch (field) {
            case 1:
              if (wireType == WireType.LengthDelimited) {
                UserId = reader.ReadString();
              } else {
                throw new MessageParseException(1, "UserId");
              }
              break;
            case 2:
              if (wireType == WireType.Varint) {
                Score = reader.ReadInt32();
              } else {
                throw new MessageParseException(2, "Score");
              }
              break;
            case 3:
              if (wireType == WireType.Fixed32) {
                Percentile = reader.ReadFloat();
              } else {
                throw new MessageParseException(3, "Percentile");
              }
              break;
            case 4:
              if (wireType == WireType.Varint) {
                TopRank = reader.ReadInt32();
              } else {
                throw new MessageParseException(4, "TopRank");
              }
              break;
            default:
              reader.Skip(field, wireType);
              break;
          }
        }
      }

      /// <summary>
      /// Example: UserId null, Score 0, Percentile 0.5f and TopRank 3 add only the tag-3 plus float
      /// term and the tag-4 plus int32 term, and the total is stored against the token.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (UserId != null) {
          size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(UserId);
        }
        if (Score != 0) {
          size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetInt32Size(Score);
        }
        if (Percentile != 0f) {
          size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetFloatSize(Percentile);
        }
        if (TopRank != 0) {
          size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetInt32Size(TopRank);
        }
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }

      public OneScore()
      {
      }
    }

    /// <summary>
    /// Holds a players-online count as field 1 and a repeated list of key/value segment entries as
    /// field 2.
    /// </summary>
    public class PlayerInsightState : IMessage
    {
      private object cachedSizeId;
      private int cachedSize;
      private int playersOnline;
      private List<KeyValuePair> segments;

      public int PlayersOnline
      {
        get {
          return this.playersOnline;
        }
        set {
          this.playersOnline = value;
        }
      }

      public List<KeyValuePair> Segments
      {
        get {
          return this.segments;
        }
        set {
          this.segments = value;
        }
      }

      public void Serialize(MessageWriter writer, object sizeCacheId)
      {
        if (PlayersOnline != 0) {
          writer.WriteTag(1, WireType.Varint);
          writer.WriteInt32(PlayersOnline);
        }
        // Each non-null segment is written as its own length-delimited field 2, and null segments
        // are left out both here and in CalculateSize.
        if (Segments != null && Segments.Count > 0) {
          foreach (KeyValuePair segment in Segments) {
            if (segment != null) {
              writer.WriteTag(2, WireType.LengthDelimited);
              writer.WriteMessage(segment, sizeCacheId);
            }
          }
        }
      }

      public void Deserialize(MessageReader reader)
      {
        int field;
        WireType wireType;
        while (reader.ReadHeader(out field, out wireType)) {
          switch (field) {
            case 1:
              if (wireType == WireType.Varint) {
                PlayersOnline = reader.ReadInt32();
              } else {
                throw new MessageParseException(1, "PlayersOnline");
              }
              break;
            case 2:
              if (wireType == WireType.LengthDelimited) {
                if (Segments == null) {
                  Segments = new List<KeyValuePair>();
                }
                // Segments read here are appended to any segments the instance already holds.
                Segments.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
              } else {
                throw new MessageParseException(2, "Segments");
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
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (PlayersOnline != 0) {
          size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetInt32Size(PlayersOnline);
        }
        if (Segments != null && Segments.Count > 0) {
          foreach (KeyValuePair segment in Segments) {
            if (segment != null) {
              size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(segment, sizeCacheId);
            }
          }
        }
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }

      public PlayerInsightState()
      {
      }
    }

    /// <summary>
    /// An event name string as field 1 and an int value as field 2.
    /// </summary>
    public class PlayerInsightEvent : IMessage
    {
      private object cachedSizeId;
      private int cachedSize;
      private string eventType;
      private int value;

      public string EventType
      {
        get {
          return this.eventType;
        }
        set {
          this.eventType = value;
        }
      }

      public int Value
      {
        get {
          return this.value;
        }
        set {
          this.value = value;
        }
      }

      public void Serialize(MessageWriter writer, object sizeCacheId)
      {
        if (EventType != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(EventType);
        }
        // A Value of 0 is never written, so on the reading side an explicit zero cannot be told
        // apart from a missing value.
        if (Value != 0) {
          writer.WriteTag(2, WireType.Varint);
          writer.WriteInt32(Value);
        }
      }

      public void Deserialize(MessageReader reader)
      {
        int field;
        WireType wireType;
        while (reader.ReadHeader(out field, out wireType)) {
          switch (field) {
            case 1:
              if (wireType == WireType.LengthDelimited) {
                EventType = reader.ReadString();
              } else {
                throw new MessageParseException(1, "EventType");
              }
              break;
            case 2:
              if (wireType == WireType.Varint) {
                Value = reader.ReadInt32();
              } else {
                throw new MessageParseException(2, "Value");
              }
              break;
            default:
              reader.Skip(field, wireType);
              break;
          }
        }
      }

      /// <summary>
      /// Adds the string term when EventType is non-null and the int32 term when Value is non-zero.
      /// An instance with both at default has size 0.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (EventType != null) {
          size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(EventType);
        }
        if (Value != 0) {
          size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetInt32Size(Value);
        }
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }

      public PlayerInsightEvent()
      {
      }
    }

    /// <summary>
    /// Holds the caller's own profile as a single nested message, a repeated list of friend
    /// profiles, and a repeated list of blocked id strings.
    /// </summary>
    public class SocialResponse : IMessage
    {
      private object cachedSizeId;
      private int cachedSize;
      private UserProfile myProfile;
      private List<UserProfile> friends;
      private List<string> blocked;

      public UserProfile MyProfile
      {
        get {
          return this.myProfile;
        }
        set {
          this.myProfile = value;
        }
      }

      public List<UserProfile> Friends
      {
        get {
          return this.friends;
        }
        set {
          this.friends = value;
        }
      }

      public List<string> Blocked
      {
        get {
          return this.blocked;
        }
        set {
          this.blocked = value;
        }
      }

      /// <summary>
      /// MyProfile, friends and blocked ids are written as fields 1, 2 and 3 in that order, each
      /// only when present.
      /// </summary>
      public void Serialize(MessageWriter writer, object sizeCacheId)
      {
        if (MyProfile != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteMessage(MyProfile, sizeCacheId);
        }
        if (Friends != null && Friends.Count > 0) {
          foreach (UserProfile friend in Friends) {
            if (friend != null) {
              writer.WriteTag(2, WireType.LengthDelimited);
              writer.WriteMessage(friend, sizeCacheId);
            }
          }
        }
        // Strings in Blocked are repeated length-delimited fields that each have their own tag 3.
        // Null strings are skipped, so they never reach WriteString.
        if (Blocked != null && Blocked.Count > 0) {
          foreach (string blockedUserId in Blocked) {
            if (blockedUserId != null) {
              writer.WriteTag(3, WireType.LengthDelimited);
              writer.WriteString(blockedUserId);
            }
          }
        }
      }

      public void Deserialize(MessageReader reader)
      {
        int field;
        WireType wireType;
        while (reader.ReadHeader(out field, out wireType)) {
          switch (field) {
            case 1:
              if (wireType == WireType.LengthDelimited) {
                // A repeated field 1 replaces the profile that was read earlier instead of merging
                // into it, because each occurrence builds a new UserProfile.
                MyProfile = reader.ReadMessage<UserProfile>(new UserProfile());
              } else {
                throw new MessageParseException(1, "MyProfile");
              }
              break;
            case 2:
              if (wireType == WireType.LengthDelimited) {
                if (Friends == null) {
                  Friends = new List<UserProfile>();
                }
                Friends.Add(reader.ReadMessage<UserProfile>(new UserProfile()));
              } else {
                throw new MessageParseException(2, "Friends");
              }
              break;
            case 3:
              if (wireType == WireType.LengthDelimited) {
                // Like Friends, this list is created on the first field-3 occurrence and then only
                // appended to.
                if (Blocked == null) {
                  Blocked = new List<string>();
                }
                Blocked.Add(reader.ReadString());
              } else {
                throw new MessageParseException(3, "Blocked");
              }
              break;
            default:
              reader.Skip(field, wireType);
              break;
          }
        }
      }

      /// <summary>
      /// Nested profile sizes are computed under the same token, so a later Serialize with that
      /// token finds them already stored.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (MyProfile != null) {
          size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(MyProfile, sizeCacheId);
        }
        if (Friends != null && Friends.Count > 0) {
          foreach (UserProfile friend in Friends) {
            if (friend != null) {
              size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(friend, sizeCacheId);
            }
          }
        }
        if (Blocked != null && Blocked.Count > 0) {
          foreach (string blockedUserId in Blocked) {
            if (blockedUserId != null) {
              size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(blockedUserId);
            }
          }
        }
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }

      public SocialResponse()
      {
      }
    }

    /// <summary>
    /// A user record made of five optional strings and one 64-bit LastOnline value, numbered 1 to
    /// 6.
    /// </summary>
    public class UserProfile : IMessage
    {
      private object cachedSizeId;
      private int cachedSize;
      private string userId;
      private string displayName;
      private string avatarUrl;
      private long lastOnline;
      private string countryCode;
      private string userToken;

      public string UserId
      {
        get {
          return this.userId;
        }
        set {
          this.userId = value;
        }
      }

      public string DisplayName
      {
        get {
          return this.displayName;
        }
        set {
          this.displayName = value;
        }
      }

      public string AvatarUrl
      {
        get {
          return this.avatarUrl;
        }
        set {
          this.avatarUrl = value;
        }
      }

      public long LastOnline
      {
        get {
          return this.lastOnline;
        }
        set {
          this.lastOnline = value;
        }
      }

      public string CountryCode
      {
        get {
          return this.countryCode;
        }
        set {
          this.countryCode = value;
        }
      }

      public string UserToken
      {
        get {
          return this.userToken;
        }
        set {
          this.userToken = value;
        }
      }

      /// <summary>
      /// Null strings are left out entirely. An empty string is non-null, so it is still written as
      /// a tag followed by an empty string.
      /// </summary>
      public void Serialize(MessageWriter writer, object sizeCacheId)
      {
        if (UserId != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(UserId);
        }
        if (DisplayName != null) {
          writer.WriteTag(2, WireType.LengthDelimited);
          writer.WriteString(DisplayName);
        }
        if (AvatarUrl != null) {
          writer.WriteTag(3, WireType.LengthDelimited);
          writer.WriteString(AvatarUrl);
        }
        // LastOnline is a long written as a varint, and it is left out only when it equals 0L.
        if (LastOnline != 0L) {
          writer.WriteTag(4, WireType.Varint);
          writer.WriteInt64(LastOnline);
        }
        if (CountryCode != null) {
          writer.WriteTag(5, WireType.LengthDelimited);
          writer.WriteString(CountryCode);
        }
        if (UserToken != null) {
          writer.WriteTag(6, WireType.LengthDelimited);
          writer.WriteString(UserToken);
        }
      }

      /// <summary>
      /// Every field is a plain overwrite, so reading the same field number twice keeps the later
      /// value.
      /// </summary>
      public void Deserialize(MessageReader reader)
      {
        int field;
        WireType wireType;
        while (reader.ReadHeader(out field, out wireType)) {
          switch (field) {
            case 1:
              if (wireType == WireType.LengthDelimited) {
                UserId = reader.ReadString();
              } else {
                throw new MessageParseException(1, "UserId");
              }
              break;
            case 2:
              if (wireType == WireType.LengthDelimited) {
                DisplayName = reader.ReadString();
              } else {
                throw new MessageParseException(2, "DisplayName");
              }
              break;
            case 3:
              if (wireType == WireType.LengthDelimited) {
                AvatarUrl = reader.ReadString();
              } else {
                throw new MessageParseException(3, "AvatarUrl");
              }
              break;
            case 4:
              if (wireType == WireType.Varint) {
                LastOnline = reader.ReadInt64();
              } else {
                throw new MessageParseException(4, "LastOnline");
              }
              break;
            case 5:
              if (wireType == WireType.LengthDelimited) {
                CountryCode = reader.ReadString();
              } else {
                throw new MessageParseException(5, "CountryCode");
              }
              break;
            case 6:
              if (wireType == WireType.LengthDelimited) {
                UserToken = reader.ReadString();
              } else {
                throw new MessageParseException(6, "UserToken");
              }
              break;
            default:
              reader.Skip(field, wireType);
              break;
          }
        }
      }

      /// <summary>
      /// Example: only UserId and CountryCode set gives the tag-1 plus string term and the tag-5
      /// plus string term, and no other branch adds anything.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (UserId != null) {
          size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(UserId);
        }
        if (DisplayName != null) {
          size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(DisplayName);
        }
        if (AvatarUrl != null) {
          size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(AvatarUrl);
        }
        if (LastOnline != 0L) {
          size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetInt64Size(LastOnline);
        }
        if (CountryCode != null) {
          size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetStringSize(CountryCode);
        }
        if (UserToken != null) {
          size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetStringSize(UserToken);
        }
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }

      public UserProfile()
      {
      }
    }

    /// <summary>
    /// An item key string as field 1 and a repeated list of DatabaseProperty messages as field 2.
    /// </summary>
    public class PayVaultItemPurchase : IMessage
    {
      private object cachedSizeId;
      private int cachedSize;
      private string itemKey;
      private List<DatabaseProperty> payload;

      public string ItemKey
      {
        get {
          return this.itemKey;
        }
        set {
          this.itemKey = value;
        }
      }

      public List<DatabaseProperty> Payload
      {
        get {
          return this.payload;
        }
        set {
          this.payload = value;
        }
      }

      public void Serialize(MessageWriter writer, object sizeCacheId)
      {
        if (ItemKey != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(ItemKey);
        }
        // Each non-null DatabaseProperty is written as its own length-delimited field 2, nested
        // with the same sizeCacheId.
        if (Payload != null && Payload.Count > 0) {
          foreach (DatabaseProperty entry in Payload) {
            if (entry != null) {
              writer.WriteTag(2, WireType.LengthDelimited);
              writer.WriteMessage(entry, sizeCacheId);
            }
          }
        }
      }

      public void Deserialize(MessageReader reader)
      {
        int field;
        WireType wireType;
        while (reader.ReadHeader(out field, out wireType)) {
          switch (field) {
            case 1:
              if (wireType == WireType.LengthDelimited) {
                ItemKey = reader.ReadString();
              } else {
                throw new MessageParseException(1, "ItemKey");
              }
              break;
            case 2:
              if (wireType == WireType.LengthDelimited) {
                if (Payload == null) {
                  Payload = new List<DatabaseProperty>();
                }
                // Each field-2 occurrence reads one nested DatabaseProperty into a new instance
                // and appends it, keeping the input order.
                Payload.Add(reader.ReadMessage<DatabaseProperty>(new DatabaseProperty()));
              } else {
                throw new MessageParseException(2, "Payload");
              }
              break;
            default:
              reader.Skip(field, wireType);
              break;
          }
        }
      }

      /// <summary>
      /// The inclusion tests match Serialize: ItemKey when non-null, then one term per non-null
      /// Payload entry.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (ItemKey != null) {
          size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(ItemKey);
        }
        if (Payload != null && Payload.Count > 0) {
          foreach (DatabaseProperty entry in Payload) {
            if (entry != null) {
              size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(entry, sizeCacheId);
            }
          }
        }
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }

      public PayVaultItemPurchase()
      {
      }
    }

    /// <summary>
    /// A version string as field 1, a coin count as field 2, and a repeated list of VaultItem
    /// messages as field 3.
    /// </summary>
    public class PayVaultContents : IMessage
    {
      private object cachedSizeId;
      private int cachedSize;
      private string version;
      private int coins;
      private List<VaultItem> items;

      public string Version
      {
        get {
          return this.version;
        }
        set {
          this.version = value;
        }
      }

      public int Coins
      {
        get {
          return this.coins;
        }
        set {
          this.coins = value;
        }
      }

      public List<VaultItem> Items
      {
        get {
          return this.items;
        }
        set {
          this.items = value;
        }
      }

      public void Serialize(MessageWriter writer, object sizeCacheId)
      {
        if (Version != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(Version);
        }
        // A coin count of 0 is not written, so a reader starting from a new instance gets 0 either
        // way.
        if (Coins != 0) {
          writer.WriteTag(2, WireType.Varint);
          writer.WriteInt32(Coins);
        }
        if (Items != null && Items.Count > 0) {
          foreach (VaultItem item in Items) {
            if (item != null) {
              writer.WriteTag(3, WireType.LengthDelimited);
              writer.WriteMessage(item, sizeCacheId);
            }
          }
        }
      }

      /// <summary>
      /// An Items list read here is created on the first field-3 occurrence, so an empty vault
      /// leaves Items null.
      /// </summary>
      public void Deserialize(MessageReader reader)
      {
        int field;
        WireType wireType;
        while (reader.ReadHeader(out field, out wireType)) {
          switch (field) {
            case 1:
              if (wireType == WireType.LengthDelimited) {
                Version = reader.ReadString();
              } else {
                throw new MessageParseException(1, "Version");
              }
              break;
            case 2:
              if (wireType == WireType.Varint) {
                Coins = reader.ReadInt32();
              } else {
                throw new MessageParseException(2, "Coins");
              }
              break;
            case 3:
              if (wireType == WireType.LengthDelimited) {
                if (Items == null) {
                  Items = new List<VaultItem>();
                }
                Items.Add(reader.ReadMessage<VaultItem>(new VaultItem()));
              } else {
                throw new MessageParseException(3, "Items");
              }
              break;
            default:
              reader.Skip(field, wireType);
              break;
          }
        }
      }

      /// <summary>
      /// Example: Version set, Coins 0 and two non-null items give one tag-1 plus string term and
      /// two tag-3 plus message terms.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Version != null) {
          size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Version);
        }
        if (Coins != 0) {
          size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetInt32Size(Coins);
        }
        if (Items != null && Items.Count > 0) {
          foreach (VaultItem item in Items) {
            if (item != null) {
              size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetMessageSize(item, sizeCacheId);
            }
          }
        }
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }

      public PayVaultContents()
      {
      }
    }

    public partial class PayVaultCommand : IMessage
    {
      /// <summary>
      /// The same size cache pair as the other message classes: the last sizeCacheId object and the
      /// size computed for it.
      /// </summary>
      private object cachedSizeId;
      private int cachedSize;
      private int amount;
      private string type;
      /// <summary>
      /// A 64-bit timestamp value, held as a long.
      /// </summary>
      private long timestamp;
      /// <summary>
      /// Holds the item keys as a list of strings.
      /// </summary>
      private List<string> itemKeys;
      private string reason;
      private string providerTransactionId;
      private string providerPrice;

      public int Amount
      {
        get {
          return this.amount;
        }
        set {
          this.amount = value;
        }
      }

      public string Type
      {
        get {
          return this.type;
        }
        set {
          this.type = value;
        }
      }
    }
  }
}
