/*
 * Wraps one server request record as a read-only GameRequest and keeps its Id so the request can
 * later be deleted by id. The constructor copies the type and sender, converts the created time
 * from milliseconds since the Unix epoch, and converts the data through Converter.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	//data only variant of request:
	
	partial class GameRequestEntry {
		public readonly string Id;
		
		public GameRequestEntry(PlayerIOChannel.Request request) {
			Id = request.Id;
			type = request.Type;
			senderUserId = request.SenderUserId;
			created = fromMilliUnixTime(request.Created);
			data = Converter.Convert(request.Data);
		}
	}
	
	internal partial class GameRequestEntry : GameRequest {
		private static DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		/// <summary>
		/// A value of 1500 adds 1.5 seconds to the UTC epoch.
		/// </summary>
		internal static DateTime fromMilliUnixTime(long unixtime) { return epoch.AddMilliseconds(unixtime); }

		private string type;
		public override string Type {
			get { return type; }
		}

		private string senderUserId;
		public override string SenderUserId {
			get { return senderUserId; }
		}

		private DateTime created;
		public override DateTime Created {
			get { return created; }
		}

		private Dictionary<string, string> data;
		public override Dictionary<string, string> Data {
			get { return data; }
		}
	}
}
