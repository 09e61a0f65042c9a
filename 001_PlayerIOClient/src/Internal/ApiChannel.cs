/*
 * Declares three enums nested in PlayerIOChannel: HTTPS choice, database value types and lock
 * modes.
 */
using System;

namespace PlayerIOClient.Internal {
	#pragma warning disable 1591
	public abstract partial class PlayerIOChannel {

		public enum HttpsMode {
			RespectClientSetting = 0,
			UseHttp = 1,
			UseHttps = 2
		}

		/// <summary>
		/// Members carry explicit numbers, so reordering or inserting members leaves existing
		/// values unchanged.
		/// </summary>
		public enum DbValueType {
			String = 0,
			Int = 1,
			UInt = 2,
			Long = 3,
			Bool = 4,
			Float = 5,
			Double = 6,
			ByteArray = 7,
			DateTime = 8,
			Array = 9,
			Obj = 10
		}

		public enum LockType {
			NoLocks = 0,
			LockIndividual = 1,
			LockAll = 2
		}
	}
}
