/*
 * Defines the message classes that PlayerIOChannel nests for host endpoints, achievements and
 * waiting requests. Each class converts itself to and from a tagged binary wire format through the
 * same three methods. Serialize writes every field as a tag and wire type followed by its value,
 * in ascending tag order, and leaves out any field still at its default of null, zero, false or an
 * empty list. CalculateSize adds up the same tag and value sizes, so its total has to match the
 * bytes Serialize emits. Deserialize reads headers until the reader reports none and dispatches on
 * the tag number: it rejects a known tag that carries the wrong wire type and skips unknown tags.
 * CalculateSize keeps its last result against the identity of the sizeCacheId object, and
 * Serialize hands that same object to nested messages, so sizing and writing one message tree are
 * meant to share one id.
 */
#pragma warning disable 1591, 0612

using scg = global::System.Collections.Generic;

namespace PlayerIOClient.Internal {
  #region Messages
  public abstract partial class PlayerIOChannel { 
    #region Nested classes
    public partial class KeyValuePair : IMessage {
      
      /// <summary>
      /// Sums a tag size plus a string size for Key (tag 1) and for Value (tag 2), and leaves out
      /// whichever is null. For example, a pair with Key set and Value null costs only
      /// GetTagSize(1) + GetStringSize(Key).
      /// </summary>
      public int CalculateSize(object sizeCacheId) {
        // Both sides are typed object, so == compares references. A cached size is reused only
        // when the very same id object is passed again, and an equal but distinct object forces a
        // recount. Resizing with an old id after changing Key or Value returns the old figure, so
        // a changed message needs a fresh id.
        if (cachedSizeId == sizeCacheId)
          return cachedSize;

        int tempResult__ = 0;
        { // key
          if (Key != null) {
            tempResult__ += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Key);
          }
        } // key
        { // value
          if (Value != null) {
            tempResult__ += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Value);
          }
        } // value

        // The id is stored only once the total is complete, so an exception thrown inside
        // SizeCalculator leaves the previous cache entry in place.
        cachedSizeId = sizeCacheId;
        cachedSize = tempResult__;
        return tempResult__;
      }
    }
    #endregion
    
    #region Nested classes
    /// <summary>
    /// Carries an Address string under tag 1 and a Port number under tag 2. A Port of 0 is never
    /// written, so after a round trip it reads back as the default 0 and cannot be told apart from
    /// a port that was never set.
    /// </summary>
    public class HostEndpoint : IMessage {
      
      /// <summary>
      /// Identity of the id object last passed to CalculateSize; it starts out null.
      /// </summary>
      private object cachedSizeId;
      /// <summary>
      /// Size computed for cachedSizeId; it is only valid while callers keep passing that same id.
      /// </summary>
      private int cachedSize;

      #region Nested fields
      /// <summary>
      /// Null means absent: Serialize and CalculateSize both skip the field when it is null.
      /// </summary>
      private string address_ = null;
      public string Address {
        get {
          return address_;
        }
        set {
          address_ = value;
        }
      }

      /// <summary>
      /// Zero doubles as "not set" on the wire; both Serialize and CalculateSize test for it.
      /// </summary>
      private int port_ = 0;
      public int Port {
        get {
          return port_;
        }
        set {
          port_ = value;
        }
      }

      #endregion

      #region Nested message stuff
      /// <summary>
      /// Writes tag 1 and then tag 2. sizeCacheId goes unused here because neither field is a
      /// nested message.
      /// </summary>
      public void Serialize(MessageWriter writer, object sizeCacheId) {
        if (Address != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(Address);
        }
        // This zero test has to stay in step with the one in CalculateSize, or the reported size
        // would disagree with the bytes actually written.
        if (Port != 0) {
          writer.WriteTag(2, WireType.Varint);
          writer.WriteInt32(Port);
        }

      }
      public void Deserialize(MessageReader reader) {
        int tag;
        WireType type;
        // Loops until ReadHeader returns false. Each case assigns the property outright, so if a
        // tag appears twice, the later value wins.
        while (reader.ReadHeader(out tag, out type)) {
          switch (tag) {
            case 1: // Address
              if (type == WireType.LengthDelimited) {
                Address = reader.ReadString();
              } else {
                // A known tag arriving with a different wire type counts as malformed input and
                // aborts the whole read. Properties already assigned earlier in the loop keep
                // their new values.
                throw new MessageParseException(1, "Address");
              }
              break;
            case 2: // Port
              if (type == WireType.Varint) {
                Port = reader.ReadInt32();
              } else {
                throw new MessageParseException(2, "Port");
              }
              break;
            default:
              // Tags this class does not know are passed over, and parsing continues with the next
              // header instead of failing.
              reader.Skip(tag, type);
		          break;
          }
        }
    
      }
      /// <summary>
      /// Worked case: Address "abc" with Port 0 gives GetTagSize(1) + GetStringSize("abc") and
      /// nothing for the port. Setting Port to 80 adds GetTagSize(2) + GetInt32Size(80).
      /// </summary>
      public int CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId)
          return cachedSize;

        int tempResult__ = 0;
        { // address
          if (Address != null) {
            tempResult__ += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Address);
          }
        } // address
        { // port
          if (Port != 0) {
            tempResult__ += SizeCalculator.GetTagSize(2) + SizeCalculator.GetInt32Size(Port);
          }
        } // port

        // Recorded only after both fields are summed, so an exception midway leaves the previous
        // cache entry untouched.
        cachedSizeId = sizeCacheId;
        cachedSize = tempResult__;
        return tempResult__;
      }


      #endregion
      
    }
    #endregion
    
    #region Nested classes
    /// <summary>
    /// Seven fields. Four strings under tags 1 to 4 are sent length-delimited. Two unsigned
    /// counters under tags 5 and 6 and a signed 64-bit LastUpdated under tag 7 are sent as varints.
    /// It is the element type of the achievement lists and the nested payload of the
    /// single-achievement messages below.
    /// </summary>
    public class Achievement : IMessage {
      
      private object cachedSizeId;
      private int cachedSize;

      #region Nested fields
      private string identifier_ = null;
      public string Identifier {
        get {
          return identifier_;
        }
        set {
          identifier_ = value;
        }
      }

      private string title_ = null;
      public string Title {
        get {
          return title_;
        }
        set {
          title_ = value;
        }
      }

      private string description_ = null;
      public string Description {
        get {
          return description_;
        }
        set {
          description_ = value;
        }
      }

      private string imageUrl_ = null;
      public string ImageUrl {
        get {
          return imageUrl_;
        }
        set {
          imageUrl_ = value;
        }
      }

      /// <summary>
      /// Unsigned, so a value read through ReadUInt32 cannot be negative; 0 is treated as unset and
      /// omitted on the wire.
      /// </summary>
      private uint progressGoal_ = 0;
      public uint ProgressGoal {
        get {
          return progressGoal_;
        }
        set {
          progressGoal_ = value;
        }
      }

      /// <summary>
      /// Same rule as ProgressGoal: an unsigned counter where 0 means not written, with no check
      /// that it stays at or below the goal.
      /// </summary>
      private uint progress_ = 0;
      public uint Progress {
        get {
          return progress_;
        }
        set {
          progress_ = value;
        }
      }

      /// <summary>
      /// A raw 64-bit number to which the code attaches no unit; 0 is treated as unset and never
      /// written.
      /// </summary>
      private long lastUpdated_ = 0L;
      public long LastUpdated {
        get {
          return lastUpdated_;
        }
        set {
          lastUpdated_ = value;
        }
      }

      #endregion

      #region Nested message stuff
      /// <summary>
      /// Fields are written in tag order 1 to 7, each only when it differs from its default. An
      /// Achievement with only Identifier and Progress set writes a tag-1 entry and a tag-6 entry
      /// and nothing else.
      /// </summary>
      public void Serialize(MessageWriter writer, object sizeCacheId) {
        if (Identifier != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(Identifier);
        }
        if (Title != null) {
          writer.WriteTag(2, WireType.LengthDelimited);
          writer.WriteString(Title);
        }
        if (Description != null) {
          writer.WriteTag(3, WireType.LengthDelimited);
          writer.WriteString(Description);
        }
        if (ImageUrl != null) {
          writer.WriteTag(4, WireType.LengthDelimited);
          writer.WriteString(ImageUrl);
        }
        if (ProgressGoal != 0) {
          writer.WriteTag(5, WireType.Varint);
          writer.WriteUInt32(ProgressGoal);
        }
        if (Progress != 0) {
          writer.WriteTag(6, WireType.Varint);
          writer.WriteUInt32(Progress);
        }
        // Serialize compares with 0L and CalculateSize with 0. On a long both are the same test,
        // and the two must keep agreeing on which fields are present.
        if (LastUpdated != 0L) {
          writer.WriteTag(7, WireType.Varint);
          writer.WriteInt64(LastUpdated);
        }

      }
      public void Deserialize(MessageReader reader) {
        int tag;
        WireType type;
        // Tags may arrive in any order since each header is dispatched on its own. A repeated
        // scalar tag simply overwrites the earlier value.
        while (reader.ReadHeader(out tag, out type)) {
          switch (tag) {
            case 1: // Identifier
              if (type == WireType.LengthDelimited) {
                Identifier = reader.ReadString();
              } else {
                throw new MessageParseException(1, "Identifier");
              }
              break;
            case 2: // Title
              if (type == WireType.LengthDelimited) {
                Title = reader.ReadString();
              } else {
                throw new MessageParseException(2, "Title");
              }
              break;
            case 3: // Description
              if (type == WireType.LengthDelimited) {
                Description = reader.ReadString();
              } else {
                throw new MessageParseException(3, "Description");
              }
              break;
            case 4: // ImageUrl
              if (type == WireType.LengthDelimited) {
                ImageUrl = reader.ReadString();
              } else {
                throw new MessageParseException(4, "ImageUrl");
              }
              break;
            case 5: // ProgressGoal
              if (type == WireType.Varint) {
                ProgressGoal = reader.ReadUInt32();
              } else {
                throw new MessageParseException(5, "ProgressGoal");
              }
              break;
            case 6: // Progress
              if (type == WireType.Varint) {
                Progress = reader.ReadUInt32();
              } else {
                throw new MessageParseException(6, "Progress");
              }
              break;
            case 7: // LastUpdated
              if (type == WireType.Varint) {
                // Read as a signed 64-bit value to mirror WriteInt64 in Serialize; reading it with
                // another width would misplace the bytes that follow.
                LastUpdated = reader.ReadInt64();
              } else {
                throw new MessageParseException(7, "LastUpdated");
              }
              break;
            default:
              reader.Skip(tag, type);
		          break;
          }
        }
    
      }
      /// <summary>
      /// Must add a term for exactly the fields Serialize writes. With Identifier "x", Progress 3
      /// and everything else at its default, the total is GetTagSize(1) + GetStringSize("x") +
      /// GetTagSize(6) + GetUInt32Size(3).
      /// </summary>
      public int CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId)
          return cachedSize;

        int tempResult__ = 0;
        { // identifier
          if (Identifier != null) {
            tempResult__ += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Identifier);
          }
        } // identifier
        { // title
          if (Title != null) {
            tempResult__ += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Title);
          }
        } // title
        { // description
          if (Description != null) {
            tempResult__ += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(Description);
          }
        } // description
        { // imageUrl
          if (ImageUrl != null) {
            tempResult__ += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(ImageUrl);
          }
        } // imageUrl
        { // progressGoal
          if (ProgressGoal != 0) {
            tempResult__ += SizeCalculator.GetTagSize(5) + SizeCalculator.GetUInt32Size(ProgressGoal);
          }
        } // progressGoal
        { // progress
          if (Progress != 0) {
            tempResult__ += SizeCalculator.GetTagSize(6) + SizeCalculator.GetUInt32Size(Progress);
          }
        } // progress
        { // lastUpdated
          if (LastUpdated != 0) {
            tempResult__ += SizeCalculator.GetTagSize(7) + SizeCalculator.GetInt64Size(LastUpdated);
          }
        } // lastUpdated

        // The result is cached only after all seven fields are summed; an Achievement nested in
        // another message is sized under the parent's id.
        cachedSizeId = sizeCacheId;
        cachedSize = tempResult__;
        return tempResult__;
      }


      #endregion
      
    }
    #endregion
    
    #region Nested classes
    /// <summary>
    /// A Version string under tag 1 and a repeated Achievement list under tag 2. Each list element
    /// is written as its own tag-2 entry holding a nested message, with no overall count prefix.
    /// </summary>
    public class AchievementsRefreshResult : IMessage {
      
      private object cachedSizeId;
      private int cachedSize;

      #region Nested fields
      private string version_ = null;
      public string Version {
        get {
          return version_;
        }
        set {
          version_ = value;
        }
      }

      /// <summary>
      /// May be null. Deserialize creates it on first use, and an empty list serializes to nothing,
      /// so an empty list sent over the wire reads back as null.
      /// </summary>
      private scg::List<global::PlayerIOClient.Internal.PlayerIOChannel.Achievement> achievements_;
      public scg::List<global::PlayerIOClient.Internal.PlayerIOChannel.Achievement> Achievements {
        get {
          return achievements_;
        }
        set {
          achievements_ = value;
        }
      }

      #endregion

      #region Nested message stuff
      public void Serialize(MessageWriter writer, object sizeCacheId) {
        if (Version != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(Version);
        }
        // The Count check only short-cuts the empty case. Null entries are skipped one by one, so
        // a list [a, null, b] writes two entries and reads back as [a, b].
        if (Achievements != null && Achievements.Count > 0) {
          foreach (global::PlayerIOClient.Internal.PlayerIOChannel.Achievement element in Achievements) {
            if (element != null) {
              writer.WriteTag(2, WireType.LengthDelimited);
              // The same sizeCacheId is handed to the nested message, the same id under which
              // CalculateSize sized that element.
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }

      }
      public void Deserialize(MessageReader reader) {
        int tag;
        WireType type;
        while (reader.ReadHeader(out tag, out type)) {
          switch (tag) {
            case 1: // Version
              if (type == WireType.LengthDelimited) {
                Version = reader.ReadString();
              } else {
                throw new MessageParseException(1, "Version");
              }
              break;
            case 2: // Achievements
              if (type == WireType.LengthDelimited) {
                // Repeated entries append. Calling Deserialize on an instance whose list already
                // holds items adds to it rather than replacing it.
                if (Achievements == null) {
                  Achievements = new scg::List<global::PlayerIOClient.Internal.PlayerIOChannel.Achievement>();
                }
                // Each entry gets a fresh Achievement instance for ReadMessage to fill, so list
                // elements never share an object.
                Achievements.Add(reader.ReadMessage<global::PlayerIOClient.Internal.PlayerIOChannel.Achievement>(new global::PlayerIOClient.Internal.PlayerIOChannel.Achievement()));
              } else {
                throw new MessageParseException(2, "Achievements");
              }
              break;
            default:
              reader.Skip(tag, type);
		          break;
          }
        }
    
      }
      /// <summary>
      /// Worked case: Version "v" plus two non-null achievements a and b gives GetTagSize(1) +
      /// GetStringSize("v") + 2 × GetTagSize(2) + GetMessageSize(a) + GetMessageSize(b).
      /// </summary>
      public int CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId)
          return cachedSize;

        int tempResult__ = 0;
        { // version
          if (Version != null) {
            tempResult__ += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Version);
          }
        } // version
        { // achievements
          // Unlike Serialize, there is no Count test here, but an empty list adds nothing either
          // way, so the two still agree.
          if (Achievements != null) {
            foreach (global::PlayerIOClient.Internal.PlayerIOChannel.Achievement element in Achievements) {
              if (element != null) {
                // Nested sizes are computed with the same id, so each Achievement also caches its
                // own size under it. After changing an element, the whole tree needs a new id, not
                // just the parent.
                tempResult__ += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(element, sizeCacheId);
              }
            }
          }
        } // achievements

        // The parent's cache is set after its children's, so all of them end up holding entries
        // for the same id.
        cachedSizeId = sizeCacheId;
        cachedSize = tempResult__;
        return tempResult__;
      }


      #endregion
      
    }
    #endregion
    
    #region Nested classes
    /// <summary>
    /// Has the same shape as AchievementsRefreshResult, but field 1 is a user id instead of a version. The
    /// achievement list follows the same lazy-creation and null-skipping rules.
    /// </summary>
    public class LoadPlayerAchievements : IMessage {
      
      /// <summary>
      /// Identity of the id last used for sizing; it is compared by reference only.
      /// </summary>
      private object cachedSizeId;
      private int cachedSize;

      #region Nested fields
      private string userId_ = null;
      public string UserId {
        get {
          return userId_;
        }
        set {
          userId_ = value;
        }
      }

      private scg::List<global::PlayerIOClient.Internal.PlayerIOChannel.Achievement> achievements_;
      public scg::List<global::PlayerIOClient.Internal.PlayerIOChannel.Achievement> Achievements {
        get {
          return achievements_;
        }
        set {
          achievements_ = value;
        }
      }

      #endregion

      #region Nested message stuff
      /// <summary>
      /// UserId comes first, then each non-null achievement as a separate tag-2 entry, in list
      /// order.
      /// </summary>
      public void Serialize(MessageWriter writer, object sizeCacheId) {
        if (UserId != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(UserId);
        }
        if (Achievements != null && Achievements.Count > 0) {
          foreach (global::PlayerIOClient.Internal.PlayerIOChannel.Achievement element in Achievements) {
            if (element != null) {
              writer.WriteTag(2, WireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }

      }
      /// <summary>
      /// Reads headers until none remain. UserId is overwritten if it repeats, while achievements
      /// accumulate.
      /// </summary>
      public void Deserialize(MessageReader reader) {
        int tag;
        WireType type;
        while (reader.ReadHeader(out tag, out type)) {
          switch (tag) {
            case 1: // UserId
              if (type == WireType.LengthDelimited) {
                UserId = reader.ReadString();
              } else {
                throw new MessageParseException(1, "UserId");
              }
              break;
            // The list is created on the first tag-2 entry, so a message without achievements
            // leaves Achievements null.
            case 2: // Achievements
              if (type == WireType.LengthDelimited) {
                if (Achievements == null) {
                  Achievements = new scg::List<global::PlayerIOClient.Internal.PlayerIOChannel.Achievement>();
                }
                Achievements.Add(reader.ReadMessage<global::PlayerIOClient.Internal.PlayerIOChannel.Achievement>(new global::PlayerIOClient.Internal.PlayerIOChannel.Achievement()));
              } else {
                throw new MessageParseException(2, "Achievements");
              }
              break;
            default:
              reader.Skip(tag, type);
		          break;
          }
        }
    
      }
      /// <summary>
      /// Sums the UserId term and one tag-plus-message term per non-null achievement, using the
      /// same id for each nested Achievement.
      /// </summary>
      public int CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId)
          return cachedSize;

        int tempResult__ = 0;
        { // userId
          if (UserId != null) {
            tempResult__ += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(UserId);
          }
        } // userId
        { // achievements
          if (Achievements != null) {
            foreach (global::PlayerIOClient.Internal.PlayerIOChannel.Achievement element in Achievements) {
              if (element != null) {
                tempResult__ += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(element, sizeCacheId);
              }
            }
          }
        } // achievements

        cachedSizeId = sizeCacheId;
        cachedSize = tempResult__;
        return tempResult__;
      }


      #endregion
      
    }
    #endregion
    
    #region Nested classes
    /// <summary>
    /// Wraps one Achievement under tag 1 together with a CompletedNow flag under tag 2. The three
    /// classes that follow use the identical layout and tag numbers.
    /// </summary>
    public class CompleteAchievement : IMessage {
      
      private object cachedSizeId;
      private int cachedSize;

      #region Nested fields
      private global::PlayerIOClient.Internal.PlayerIOChannel.Achievement achievement_ = null;
      public global::PlayerIOClient.Internal.PlayerIOChannel.Achievement Achievement {
        get {
          return achievement_;
        }
        set {
          achievement_ = value;
        }
      }

      /// <summary>
      /// False is the default and is never written, so an absent tag 2 and an explicit false read
      /// back the same.
      /// </summary>
      private bool completedNow_ = false;
      public bool CompletedNow {
        get {
          return completedNow_;
        }
        set {
          completedNow_ = value;
        }
      }

      #endregion

      #region Nested message stuff
      /// <summary>
      /// The nested achievement is written before the flag. WriteMessage gets the same id that
      /// CalculateSize used for it.
      /// </summary>
      public void Serialize(MessageWriter writer, object sizeCacheId) {
        if (Achievement != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteMessage(Achievement, sizeCacheId);
        }
        if (CompletedNow != false) {
          writer.WriteTag(2, WireType.Varint);
          writer.WriteBool(CompletedNow);
        }

      }
      public void Deserialize(MessageReader reader) {
        int tag;
        WireType type;
        while (reader.ReadHeader(out tag, out type)) {
          switch (tag) {
            case 1: // Achievement
              if (type == WireType.LengthDelimited) {
                // A second tag-1 entry replaces Achievement with a newly read object; the earlier
                // one is not merged into.
                Achievement = reader.ReadMessage<global::PlayerIOClient.Internal.PlayerIOChannel.Achievement>(new global::PlayerIOClient.Internal.PlayerIOChannel.Achievement());
              } else {
                throw new MessageParseException(1, "Achievement");
              }
              break;
            case 2: // CompletedNow
              if (type == WireType.Varint) {
                // Assigned directly, so a repeated tag 2 leaves the last value read.
                CompletedNow = reader.ReadBool();
              } else {
                throw new MessageParseException(2, "CompletedNow");
              }
              break;
            default:
              reader.Skip(tag, type);
		          break;
          }
        }
    
      }
      public int CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId)
          return cachedSize;

        int tempResult__ = 0;
        { // achievement
          if (Achievement != null) {
            // A null Achievement contributes nothing. Otherwise its size is computed, or fetched
            // from its cache, under the same id.
            tempResult__ += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(Achievement, sizeCacheId);
          }
        } // achievement
        { // completedNow
          if (CompletedNow != false) {
            tempResult__ += SizeCalculator.GetTagSize(2) + SizeCalculator.GetBoolSize(CompletedNow);
          }
        } // completedNow

        // Cached only after both fields are summed, which also means the nested Achievement
        // already holds its own entry for this id.
        cachedSizeId = sizeCacheId;
        cachedSize = tempResult__;
        return tempResult__;
      }


      #endregion
      
    }
    #endregion

    #region Nested classes
    /// <summary>
    /// Same wire layout as CompleteAchievement: a nested Achievement under tag 1 and the
    /// CompletedNow flag under tag 2. Bytes written by either class can be read by the other.
    /// </summary>
    public class AchievementsProgressMaxResult : IMessage {
      
      private object cachedSizeId;
      private int cachedSize;

      #region Nested fields
      /// <summary>
      /// Null when tag 1 never arrives; Serialize and CalculateSize then skip it.
      /// </summary>
      private global::PlayerIOClient.Internal.PlayerIOChannel.Achievement achievement_ = null;
      public global::PlayerIOClient.Internal.PlayerIOChannel.Achievement Achievement {
        get {
          return achievement_;
        }
        set {
          achievement_ = value;
        }
      }

      private bool completedNow_ = false;
      public bool CompletedNow {
        get {
          return completedNow_;
        }
        set {
          completedNow_ = value;
        }
      }

      #endregion

      #region Nested message stuff
      /// <summary>
      /// Writes the nested achievement, then the flag only when it is true.
      /// </summary>
      public void Serialize(MessageWriter writer, object sizeCacheId) {
        if (Achievement != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteMessage(Achievement, sizeCacheId);
        }
        if (CompletedNow != false) {
          writer.WriteTag(2, WireType.Varint);
          writer.WriteBool(CompletedNow);
        }

      }
      /// <summary>
      /// Unknown tags are skipped and a wrong wire type on tag 1 or 2 throws, just as in the other
      /// achievement messages.
      /// </summary>
      public void Deserialize(MessageReader reader) {
        int tag;
        WireType type;
        while (reader.ReadHeader(out tag, out type)) {
          switch (tag) {
            case 1: // Achievement
              if (type == WireType.LengthDelimited) {
                Achievement = reader.ReadMessage<global::PlayerIOClient.Internal.PlayerIOChannel.Achievement>(new global::PlayerIOClient.Internal.PlayerIOChannel.Achievement());
              } else {
                throw new MessageParseException(1, "Achievement");
              }
              break;
            case 2: // CompletedNow
              if (type == WireType.Varint) {
                CompletedNow = reader.ReadBool();
              } else {
                throw new MessageParseException(2, "CompletedNow");
              }
              break;
            default:
              reader.Skip(tag, type);
		          break;
          }
        }
    
      }
      /// <summary>
      /// Worked case: Achievement a with CompletedNow true gives GetTagSize(1) + GetMessageSize(a)
      /// + GetTagSize(2) + GetBoolSize(true).
      /// </summary>
      public int CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId)
          return cachedSize;

        int tempResult__ = 0;
        { // achievement
          if (Achievement != null) {
            tempResult__ += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(Achievement, sizeCacheId);
          }
        } // achievement
        { // completedNow
          if (CompletedNow != false) {
            tempResult__ += SizeCalculator.GetTagSize(2) + SizeCalculator.GetBoolSize(CompletedNow);
          }
        } // completedNow

        cachedSizeId = sizeCacheId;
        cachedSize = tempResult__;
        return tempResult__;
      }


      #endregion
      
    }
    #endregion
    
    #region Nested classes
    /// <summary>
    /// Has the same layout as CompleteAchievement and AchievementsProgressMaxResult. CompletedNow is omitted
    /// from the wire when false.
    /// </summary>
    public class UpdateAchievementProgress : IMessage {
      
      /// <summary>
      /// Reference identity of the last id passed to CalculateSize; a different object forces the
      /// size to be recomputed.
      /// </summary>
      private object cachedSizeId;
      private int cachedSize;

      #region Nested fields
      private global::PlayerIOClient.Internal.PlayerIOChannel.Achievement achievement_ = null;
      public global::PlayerIOClient.Internal.PlayerIOChannel.Achievement Achievement {
        get {
          return achievement_;
        }
        set {
          achievement_ = value;
        }
      }

      private bool completedNow_ = false;
      public bool CompletedNow {
        get {
          return completedNow_;
        }
        set {
          completedNow_ = value;
        }
      }

      #endregion

      #region Nested message stuff
      /// <summary>
      /// Achievement under tag 1 is written first, skipped when null.
      /// </summary>
      public void Serialize(MessageWriter writer, object sizeCacheId) {
        if (Achievement != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteMessage(Achievement, sizeCacheId);
        }
        if (CompletedNow != false) {
          writer.WriteTag(2, WireType.Varint);
          writer.WriteBool(CompletedNow);
        }

      }
      /// <summary>
      /// Each tag-1 entry builds a new Achievement, so any instance assigned before the read is
      /// dropped rather than updated.
      /// </summary>
      public void Deserialize(MessageReader reader) {
        int tag;
        WireType type;
        while (reader.ReadHeader(out tag, out type)) {
          switch (tag) {
            case 1: // Achievement
              if (type == WireType.LengthDelimited) {
                Achievement = reader.ReadMessage<global::PlayerIOClient.Internal.PlayerIOChannel.Achievement>(new global::PlayerIOClient.Internal.PlayerIOChannel.Achievement());
              } else {
                throw new MessageParseException(1, "Achievement");
              }
              break;
            case 2: // CompletedNow
              if (type == WireType.Varint) {
                CompletedNow = reader.ReadBool();
              } else {
                throw new MessageParseException(2, "CompletedNow");
              }
              break;
            default:
              reader.Skip(tag, type);
		          break;
          }
        }
    
      }
      /// <summary>
      /// Mirrors Serialize field for field, so that the length computed for this message matches
      /// what is written.
      /// </summary>
      public int CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId)
          return cachedSize;

        int tempResult__ = 0;
        { // achievement
          if (Achievement != null) {
            tempResult__ += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(Achievement, sizeCacheId);
          }
        } // achievement
        { // completedNow
          if (CompletedNow != false) {
            tempResult__ += SizeCalculator.GetTagSize(2) + SizeCalculator.GetBoolSize(CompletedNow);
          }
        } // completedNow

        cachedSizeId = sizeCacheId;
        cachedSize = tempResult__;
        return tempResult__;
      }


      #endregion
      
    }
    #endregion
    
    #region Nested classes
    /// <summary>
    /// The fourth class with the tag-1 Achievement and tag-2 CompletedNow layout; its bytes are
    /// interchangeable with the other three.
    /// </summary>
    public class IncrementAchievementProgress : IMessage {
      
      private object cachedSizeId;
      private int cachedSize;

      #region Nested fields
      private global::PlayerIOClient.Internal.PlayerIOChannel.Achievement achievement_ = null;
      public global::PlayerIOClient.Internal.PlayerIOChannel.Achievement Achievement {
        get {
          return achievement_;
        }
        set {
          achievement_ = value;
        }
      }

      private bool completedNow_ = false;
      public bool CompletedNow {
        get {
          return completedNow_;
        }
        set {
          completedNow_ = value;
        }
      }

      #endregion

      #region Nested message stuff
      /// <summary>
      /// Writes the nested achievement with the shared id, then the flag only when true.
      /// </summary>
      public void Serialize(MessageWriter writer, object sizeCacheId) {
        if (Achievement != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteMessage(Achievement, sizeCacheId);
        }
        if (CompletedNow != false) {
          writer.WriteTag(2, WireType.Varint);
          writer.WriteBool(CompletedNow);
        }

      }
      /// <summary>
      /// Reads until ReadHeader reports no more headers; an empty input leaves both properties at
      /// their defaults.
      /// </summary>
      public void Deserialize(MessageReader reader) {
        int tag;
        WireType type;
        while (reader.ReadHeader(out tag, out type)) {
          switch (tag) {
            case 1: // Achievement
              if (type == WireType.LengthDelimited) {
                Achievement = reader.ReadMessage<global::PlayerIOClient.Internal.PlayerIOChannel.Achievement>(new global::PlayerIOClient.Internal.PlayerIOChannel.Achievement());
              } else {
                throw new MessageParseException(1, "Achievement");
              }
              break;
            case 2: // CompletedNow
              if (type == WireType.Varint) {
                CompletedNow = reader.ReadBool();
              } else {
                throw new MessageParseException(2, "CompletedNow");
              }
              break;
            default:
              reader.Skip(tag, type);
		          break;
          }
        }
    
      }
      /// <summary>
      /// Same sum as the other single-achievement messages: a null Achievement and a false flag add
      /// nothing, so an empty instance sizes to 0.
      /// </summary>
      public int CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId)
          return cachedSize;

        int tempResult__ = 0;
        { // achievement
          if (Achievement != null) {
            tempResult__ += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(Achievement, sizeCacheId);
          }
        } // achievement
        { // completedNow
          if (CompletedNow != false) {
            tempResult__ += SizeCalculator.GetTagSize(2) + SizeCalculator.GetBoolSize(CompletedNow);
          }
        } // completedNow

        cachedSizeId = sizeCacheId;
        cachedSize = tempResult__;
        return tempResult__;
      }


      #endregion
      
    }
    #endregion
    
    #region Nested classes
    /// <summary>
    /// Holds three fields: repeated Request messages under tag 1, a MoreRequestsWaiting flag under
    /// tag 2, and repeated plain strings under tag 3, each string written as its own tag-3 entry.
    /// </summary>
    public class WaitingRequests : IMessage {
      
      private object cachedSizeId;
      private int cachedSize;

      #region Nested fields
      /// <summary>
      /// Null until a tag-1 entry is read or a list is assigned; null entries are skipped when
      /// writing and sizing.
      /// </summary>
      private scg::List<global::PlayerIOClient.Internal.PlayerIOChannel.Request> requests_;
      public scg::List<global::PlayerIOClient.Internal.PlayerIOChannel.Request> Requests {
        get {
          return requests_;
        }
        set {
          requests_ = value;
        }
      }

      /// <summary>
      /// False is never written, so a reader sees it only through the absence of tag 2.
      /// </summary>
      private bool moreRequestsWaiting_ = false;
      public bool MoreRequestsWaiting {
        get {
          return moreRequestsWaiting_;
        }
        set {
          moreRequestsWaiting_ = value;
        }
      }

      /// <summary>
      /// Null until a tag-3 entry is read or a list is assigned; null strings in it are skipped on
      /// write.
      /// </summary>
      private scg::List<string> newPlayCodes_;
      public scg::List<string> NewPlayCodes {
        get {
          return newPlayCodes_;
        }
        set {
          newPlayCodes_ = value;
        }
      }

      #endregion

      #region Nested message stuff
      /// <summary>
      /// Requests are written before the flag and the strings. Deserialize accepts the tags in any
      /// order since it dispatches per header, but list order within each tag is kept.
      /// </summary>
      public void Serialize(MessageWriter writer, object sizeCacheId) {
        if (Requests != null && Requests.Count > 0) {
          foreach (global::PlayerIOClient.Internal.PlayerIOChannel.Request element in Requests) {
            if (element != null) {
              writer.WriteTag(1, WireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
        if (MoreRequestsWaiting != false) {
          writer.WriteTag(2, WireType.Varint);
          writer.WriteBool(MoreRequestsWaiting);
        }
        if (NewPlayCodes != null && NewPlayCodes.Count > 0) {
          foreach (string element in NewPlayCodes) {
            if (element != null) {
              writer.WriteTag(3, WireType.LengthDelimited);
              writer.WriteString(element);
            }
          }
        }

      }
      /// <summary>
      /// Two independent lists are filled lazily here. Entries for tag 1 and tag 3 can be
      /// interleaved on the wire without affecting either list's order.
      /// </summary>
      public void Deserialize(MessageReader reader) {
        int tag;
        WireType type;
        while (reader.ReadHeader(out tag, out type)) {
          switch (tag) {
            case 1: // Requests
              if (type == WireType.LengthDelimited) {
                if (Requests == null) {
                  Requests = new scg::List<global::PlayerIOClient.Internal.PlayerIOChannel.Request>();
                }
                // Each entry gets a new Request for ReadMessage to fill, appended after any
                // already in the list.
                Requests.Add(reader.ReadMessage<global::PlayerIOClient.Internal.PlayerIOChannel.Request>(new global::PlayerIOClient.Internal.PlayerIOChannel.Request()));
              } else {
                throw new MessageParseException(1, "Requests");
              }
              break;
            case 2: // MoreRequestsWaiting
              if (type == WireType.Varint) {
                MoreRequestsWaiting = reader.ReadBool();
              } else {
                throw new MessageParseException(2, "MoreRequestsWaiting");
              }
              break;
            case 3: // NewPlayCodes
              if (type == WireType.LengthDelimited) {
                if (NewPlayCodes == null) {
                  NewPlayCodes = new scg::List<string>();
                }
                // Each tag-3 entry adds one string, so the codes arrive in the order they were
                // written.
                NewPlayCodes.Add(reader.ReadString());
              } else {
                throw new MessageParseException(3, "NewPlayCodes");
              }
              break;
            default:
              reader.Skip(tag, type);
		          break;
          }
        }
    
      }
      /// <summary>
      /// Worked case: two requests r1 and r2, one code c and the flag false total 2 × GetTagSize(1)
      /// + GetMessageSize(r1) + GetMessageSize(r2) + GetTagSize(3) + GetStringSize(c).
      /// </summary>
      public int CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId)
          return cachedSize;

        int tempResult__ = 0;
        { // requests
          if (Requests != null) {
            foreach (global::PlayerIOClient.Internal.PlayerIOChannel.Request element in Requests) {
              if (element != null) {
                // Each Request is sized under the same id, so it caches its own size for the
                // WriteMessage call in Serialize.
                tempResult__ += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(element, sizeCacheId);
              }
            }
          }
        } // requests
        { // moreRequestsWaiting
          if (MoreRequestsWaiting != false) {
            tempResult__ += SizeCalculator.GetTagSize(2) + SizeCalculator.GetBoolSize(MoreRequestsWaiting);
          }
        } // moreRequestsWaiting
        { // newPlayCodes
          if (NewPlayCodes != null) {
            foreach (string element in NewPlayCodes) {
              if (element != null) {
                tempResult__ += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(element);
              }
            }
          }
        } // newPlayCodes

        cachedSizeId = sizeCacheId;
        cachedSize = tempResult__;
        return tempResult__;
      }


      #endregion
      
    }
    #endregion
    
    #region Nested classes
    public partial class Request : IMessage {
      
      /// <summary>
      /// Identity of the id last used for sizing, compared by reference.
      /// </summary>
      private object cachedSizeId;
      private int cachedSize;

      #region Nested fields
      /// <summary>
      /// Id, Type and SenderUserId are plain strings under tags 1 to 3; null means absent.
      /// </summary>
      private string id_ = null;
      public string Id {
        get {
          return id_;
        }
        set {
          id_ = value;
        }
      }

      private string type_ = null;
      public string Type {
        get {
          return type_;
        }
        set {
          type_ = value;
        }
      }

      private string senderUserId_ = null;
      public string SenderUserId {
        get {
          return senderUserId_;
        }
        set {
          senderUserId_ = value;
        }
      }

      /// <summary>
      /// 0 means unset and is not written. The code attaches no unit to the number.
      /// </summary>
      private long created_ = 0L;
      public long Created {
        get {
          return created_;
        }
        set {
          created_ = value;
        }
      }

      /// <summary>
      /// Each pair is written as its own nested message under tag 5, and a null entry is skipped.
      /// </summary>
      private scg::List<global::PlayerIOClient.Internal.PlayerIOChannel.KeyValuePair> data_;
      public scg::List<global::PlayerIOClient.Internal.PlayerIOChannel.KeyValuePair> Data {
        get {
          return data_;
        }
        set {
          data_ = value;
        }
      }

      #endregion

      #region Nested message stuff
      /// <summary>
      /// Writes Id, Type and SenderUserId under tags 1 to 3 when non-null, then Created as a varint
      /// under tag 4 when non-zero. Each non-null KeyValuePair in Data follows as its own tag-5
      /// nested message, passed the same id that the pair's CalculateSize caches against.
      /// </summary>
      public void Serialize(MessageWriter writer, object sizeCacheId) {
        if (Id != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(Id);
        }
        if (Type != null) {
          writer.WriteTag(2, WireType.LengthDelimited);
          writer.WriteString(Type);
        }
        if (SenderUserId != null) {
          writer.WriteTag(3, WireType.LengthDelimited);
          writer.WriteString(SenderUserId);
        }
        if (Created != 0L) {
          writer.WriteTag(4, WireType.Varint);
          writer.WriteInt64(Created);
        }
        // An empty or null Data writes nothing, so the receiver cannot tell an empty list from a
        // missing one.
        if (Data != null && Data.Count > 0) {
          foreach (global::PlayerIOClient.Internal.PlayerIOChannel.KeyValuePair element in Data) {
            if (element != null) {
              writer.WriteTag(5, WireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }

      }

      #endregion
      
    }
    #endregion
    
  }
  #endregion
  
}

#pragma warning restore 1591, 0612
