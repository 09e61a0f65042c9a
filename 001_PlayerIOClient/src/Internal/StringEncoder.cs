/*
 * Encodes string dictionaries and string arrays as length-prefixed text: a one-letter marker, then
 * for each string a colon, its length, a colon and its characters. Because lengths are explicit,
 * keys and values may contain colons.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	
	//preamble for dictionary with string as key and value.  
	partial class StringEncoder {
		private static string MarkerStringDictionary = "A";
		public static Dictionary<string, string> DecodeStringDictionary(string input)
		{
			try {
				Dictionary<string, string> result = new Dictionary<string, string>();
				string key = null;
				// Starts past the marker and its colon. For "A:1:k:2:vv" it reads length 1 and
				// "k", jumps to index 6, then reads length 2 and "vv", giving {k: vv}. Strings
				// alternate between key and value, and a trailing key with no value is dropped.
				for (int i = MarkerStringDictionary.Length + 1; i < input.Length; ) {
					int len2 = input.IndexOf(":", i);
					int len = int.Parse(input.Substring(i, len2-i));
					string str = input.Substring(len2+1, len);
					i = len2 + 1 + len + 1;
					if (key == null)
						key = str;
					else {
						result[key] = str;
						key = null;
					}
				}
				return result;
			} catch (Exception e) {
				// Any parse failure returns a dictionary with a single "error" entry holding the
				// exception text instead of throwing.
				return new Dictionary<string, string>() { {"error", e.ToString()} };
			}
		}

		public static string EncodeStringDictionary(Dictionary<string, string> input)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder(MarkerStringDictionary);
			if (input != null)
				foreach (var kp in input) {
					// Pairs with a null key or value are skipped, and a null or empty input
					// encodes as the marker alone.
					if (kp.Key != null && kp.Value != null) {
						sb.Append(":").Append(kp.Key.Length).Append(":").Append(kp.Key);
						sb.Append(":").Append(kp.Value.Length).Append(":").Append(kp.Value);
					}
				}
			return sb.ToString();
		}
	}
	
	//preamble for array of string
	partial class StringEncoder {
		private static string MarkerStringArray = "B";
		/// <summary>
		/// Uses the same layout as the dictionary: "B:2:ab:1:c" gives [ab, c]. Malformed input
		/// throws.
		/// </summary>
		public static string[] DecodeStringArray(string input) {
			List<string> list = new List<string>();
			for (int i = MarkerStringArray.Length + 1; i < input.Length; ) {
				int len2 = input.IndexOf(":", i);
				int len = int.Parse(input.Substring(i, len2-i));
				string str = input.Substring(len2+1, len);
				i = len2 + 1 + len + 1;
				list.Add(str);
			}
			return list.ToArray();
		}
		[Obsolete]
		public static string EncodeStringArray(string[] input) {
			System.Text.StringBuilder sb = new System.Text.StringBuilder(MarkerStringArray);
			if (input != null)
				foreach (string s in input)
					sb.Append(":").Append(s.Length).Append(":").Append(s);
			return sb.ToString();
		}
	}
}
