// Joins the names BigDB's calls 82-103, their messages and the property bag go by to the classes that hold them.
global using identifier922 = PlayerIOClient.Internal.DbValue;
global using identifier963 = PlayerIOClient.Internal.identifier142.identifier297;
global using DbValueType = PlayerIOClient.Internal.identifier142.identifier297;
global using DataValueType = PlayerIOClient.Internal.identifier142.identifier297;
global using PropertyBagValue = PlayerIOClient.Internal.DbValue;
global using LockType = PlayerIOClient.Internal.identifier142.identifier319;
global using Message_LockType = PlayerIOClient.Internal.identifier142.identifier319;
global using NewDatabaseObject = PlayerIOClient.Internal.identifier142.identifier267;
global using NewObject = PlayerIOClient.Internal.identifier142.identifier267;
global using Message_LoadJSONResponse_ObjectInfo = PlayerIOClient.Internal.identifier142.identifier267;
global using Property = PlayerIOClient.Internal.identifier142.identifier271;
global using DatabaseProperty = PlayerIOClient.Internal.identifier142.identifier271;
global using DataObjectDictionary = PlayerIOClient.Internal.identifier142.identifier271;
global using Value = PlayerIOClient.Internal.identifier142.identifier274;
global using ValueObject = PlayerIOClient.Internal.identifier142.identifier274;
global using DatabaseValue = PlayerIOClient.Internal.identifier142.identifier274;
global using DataObject = PlayerIOClient.Internal.identifier142.identifier274;
global using DataArray = PlayerIOClient.Internal.identifier142.identifier287;
global using CreateObjectsArgs = PlayerIOClient.Internal.identifier142.Message_LoadJSONResponse;
global using CreateObjectsInput = PlayerIOClient.Internal.identifier142.Message_LoadJSONResponse;
global using CreateObjectsOutput = PlayerIOClient.Internal.identifier142.identifier290;
global using PlayerObject = PlayerIOClient.Internal.identifier142.identifier292;
global using LoadObjectsArgs = PlayerIOClient.Internal.identifier142.Message_LoadJSONRequest;
global using LoadObjectsInput = PlayerIOClient.Internal.identifier142.Message_LoadJSONRequest;
global using DatabaseObjectId = PlayerIOClient.Internal.identifier142.identifier301;
global using ObjectId = PlayerIOClient.Internal.identifier142.identifier301;
global using Message_ObjectId = PlayerIOClient.Internal.identifier142.identifier301;
global using LoadObjectsMethodInputObjectId = PlayerIOClient.Internal.identifier142.identifier301;
global using LoadObjectsOutput = PlayerIOClient.Internal.identifier142.identifier304;
global using SaveObjectChangesArgs = PlayerIOClient.Internal.identifier142.identifier307;
global using Changeset = PlayerIOClient.Internal.identifier142.identifier311;
global using Message_ChangeSet = PlayerIOClient.Internal.identifier142.identifier311;
global using SaveObjectChangesOutput = PlayerIOClient.Internal.identifier142.identifier317;
global using DeleteObjectsArgs = PlayerIOClient.Internal.identifier142.identifier321;
global using MessageObjectIdArray = PlayerIOClient.Internal.identifier142.identifier321;
global using DeleteObjectsOutput = PlayerIOClient.Internal.identifier142.identifier323;
global using MessageOK = PlayerIOClient.Internal.identifier142.identifier323;
global using LoadMatchingObjectsArgs = PlayerIOClient.Internal.identifier142.identifier325;
global using LoadRangeInput = PlayerIOClient.Internal.identifier142.identifier325;
global using LoadMatchingObjectsOutput = PlayerIOClient.Internal.identifier142.identifier330;
global using LoadRangeOutput = PlayerIOClient.Internal.identifier142.identifier330;
global using LoadIndexRangeArgs = PlayerIOClient.Internal.identifier142.identifier333;
global using MessageNothing = PlayerIOClient.Internal.identifier142.identifier333;
global using LoadIndexRangeOutput = PlayerIOClient.Internal.identifier142.identifier339;
global using MessageObjects = PlayerIOClient.Internal.identifier142.identifier339;
global using DeleteIndexRangeArgs = PlayerIOClient.Internal.identifier142.identifier342;
global using MessageSaveSingle2 = PlayerIOClient.Internal.identifier142.identifier342;
global using DeleteIndexRangeOutput = PlayerIOClient.Internal.identifier142.identifier347;
global using MessageDeleteIndexRangeOutput = PlayerIOClient.Internal.identifier142.identifier347;
global using LoadMyPlayerObjectArgs = PlayerIOClient.Internal.identifier142.identifier349;
global using LoadMyPlayerObjectInput = PlayerIOClient.Internal.identifier142.identifier349;
global using LoadMyPlayerObjectOutput = PlayerIOClient.Internal.identifier142.identifier350;

using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// The BigDB messages' fields under the names identifier128, identifier142.cs and
	/// Protocol.LoadRangeMethod read them by.
	/// </summary>
	public abstract partial class identifier142
	{
		public partial class identifier267
		{
			public string identifier268 { get { return Table; } set { Table = value; } }
			public string identifier269 { get { return Key; } set { Key = value; } }
			public List<identifier271> identifier270 { get { return Properties; } set { Properties = value; } }
		}

		public partial class identifier271
		{
			public string identifier272 { get { return Name; } set { Name = value; } }
			public identifier274 identifier273 { get { return Value; } set { Value = value; } }
		}

		public partial class identifier274
		{
			public identifier297 identifier275 { get { return ValueType; } set { ValueType = value; } }
			public string identifier276 { get { return String; } set { String = value; } }
			public int identifier277 { get { return Int; } set { Int = value; } }
			public uint identifier278 { get { return UInt; } set { UInt = value; } }
			public long identifier279 { get { return Long; } set { Long = value; } }
			public bool identifier280 { get { return Bool; } set { Bool = value; } }
			public float identifier281 { get { return Float; } set { Float = value; } }
			public double identifier282 { get { return Double; } set { Double = value; } }
			public byte[] identifier283 { get { return ByteArray; } set { ByteArray = value; } }
			public long identifier284 { get { return DateTime; } set { DateTime = value; } }
			public List<identifier287> identifier285 { get { return ArrayProperties; } set { ArrayProperties = value; } }
			public List<identifier271> identifier286 { get { return ObjectProperties; } set { ObjectProperties = value; } }
		}

		public partial class identifier287
		{
			public int identifier288 { get { return Index; } set { Index = value; } }
			public identifier274 identifier289 { get { return Value; } set { Value = value; } }
		}

		public partial class identifier290
		{
			public List<identifier292> identifier291 { get { return Objects; } set { Objects = value; } }
		}

		public partial class identifier292
		{
			public string identifier293 { get { return Key; } set { Key = value; } }
			public string identifier294 { get { return Version; } set { Version = value; } }
			public List<identifier271> identifier295 { get { return Properties; } set { Properties = value; } }
		}

		public partial class identifier301
		{
			public string identifier302 { get { return Table; } set { Table = value; } }
			public List<string> identifier303 { get { return Keys; } set { Keys = value; } }
		}

		public partial class identifier304
		{
			public List<identifier292> identifier305 { get { return Objects; } set { Objects = value; } }
		}

		public partial class identifier307
		{
			public identifier319 identifier308 { get { return LockType; } set { LockType = value; } }
			public List<identifier311> identifier309 { get { return Changesets; } set { Changesets = value; } }
			public bool identifier310 { get { return CreateIfMissing; } set { CreateIfMissing = value; } }
		}

		public partial class identifier311
		{
			public string identifier312 { get { return Table; } set { Table = value; } }
			public string identifier313 { get { return Key; } set { Key = value; } }
			public string identifier314 { get { return OnlyIfVersion; } set { OnlyIfVersion = value; } }
			public List<identifier271> identifier315 { get { return Changes; } set { Changes = value; } }
			public bool identifier316 { get { return FullOverwrite; } set { FullOverwrite = value; } }
		}

		public partial class identifier325
		{
			public string Table { get { return identifier326; } set { identifier326 = value; } }
			public string Index { get { return identifier327; } set { identifier327 = value; } }
			public List<identifier274> IndexValue { get { return identifier328; } set { identifier328 = value; } }
			public int Limit { get { return identifier329; } set { identifier329 = value; } }
		}

		public partial class identifier330
		{
			public List<identifier292> identifier331 { get { return Objects; } set { Objects = value; } }
		}

		public partial class identifier339
		{
			public List<identifier292> identifier340 { get { return Objects; } set { Objects = value; } }
		}

		public partial class identifier350
		{
			public identifier292 identifier351 { get { return PlayerObject; } set { PlayerObject = value; } }
		}
	}
}
