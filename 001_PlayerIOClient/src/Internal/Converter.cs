namespace PlayerIOClient.Internal
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Both directions map one pair per key, so a dictionary survives a round trip through Convert
  /// unchanged.
  /// </summary>
  internal class Converter
    {

        /// <summary>
        /// Transformation from a dictionary of &lt;string,string&gt; to Key,Value pair used with the server
        /// </summary>
        /// <param name="dict">The dictionary that we are converting to Key Value pairs</param>
        /// <returns>The converted Key-Value pairs in a KeyValuePair list</returns>
        public static List<PlayerIOChannel.DatabaseProperty> GetObjectProperties(Dictionary<string, string> dict)
        {
            var res = new List<PlayerIOChannel.DatabaseProperty>();
            // A null dictionary gives an empty list rather than null, so callers can always
            // enumerate the result.
            if (dict != null)
            {
                foreach (var pair in dict)
                {
                    // Every value is tagged as the String type; no other value type is produced
                    // here.
                    res.Add(new PlayerIOChannel.DatabaseProperty {
                    Name=pair.Key,
                        Value = new PlayerIOChannel.DatabaseValue {
                            ValueType = PlayerIOChannel.DbValueType.String,
                            String=pair.Value
                        }
                    });
                }
            }
            return res;
        }

        /// <summary>
        /// Transformation from a dictionary of &lt;string,string&gt; to Key,Value pair used with the server
        /// </summary>
        /// <param name="dict">Dictionary to convert</param>
        /// <returns>Coverted Key-Value pairs in a KeyValuePair list</returns>
        public static List<PlayerIOChannel.KeyValuePair> Convert(Dictionary<string, string> dict)
        {
            var res = new List<PlayerIOChannel.KeyValuePair>();
            // Null input gives an empty list, as in GetObjectProperties.
            if (dict != null)
            {
                foreach (var pair in dict)
                {
                    res.Add(new PlayerIOChannel.KeyValuePair
                                {
                                    Key=pair.Key,
                                    Value=pair.Value
                                }
                        );
                }
            }
            return res;
        }

        /// <summary>
        /// Transformation from Key,Value pairs used with the server to a dictionary of &lt;string,string&gt;
        /// </summary>
        /// <param name="kvs">Key-Value pairs</param>
        /// <returns>A dictionary object of string, string</returns>
        public static Dictionary<string, string> Convert(List<PlayerIOChannel.KeyValuePair> kvs)
        {
            var res = new Dictionary<string, string>();
            if (kvs != null)
            {
                foreach (var kv in kvs)
                {
                    // The indexer overwrites, so if the list repeats a key the last pair wins
                    // instead of throwing as Add would.
                    res[kv.Key] = kv.Value;
                }
            }
            return res;
        }

        /// <summary>
        /// No null check here, so a null endpoint throws NullReferenceException.
        /// </summary>
        internal static ServerEndpoint Convert(PlayerIOChannel.HostEndpoint serverEndpoint)
        {
            return new ServerEndpoint(serverEndpoint.Address, serverEndpoint.Port);
        }

        internal static RoomInfo[] Convert(List<PlayerIOChannel.Message_RoomInfo> roomInfo)
        {
            // A null list yields an empty array, never null, and each room's pair list goes
            // through the list-to-dictionary overload, so rooms with no pairs get an empty
            // dictionary.
            return roomInfo == null ? new RoomInfo[0] : IArrayExtensions.ConvertToArray<PlayerIOChannel.Message_RoomInfo, RoomInfo>(roomInfo, r => new RoomInfo(r.Id, r.RoomType, r.OnlineUsers, Convert(r.RoomData)));
        }
    }
}
