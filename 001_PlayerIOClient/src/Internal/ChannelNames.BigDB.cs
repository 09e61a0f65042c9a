// Joins the names BigDB's calls 82-103, their messages and the property bag go by to the classes that hold them.
global using DbValueType = PlayerIOClient.Internal.PlayerIOChannel.DbValueType;
global using DataValueType = PlayerIOClient.Internal.PlayerIOChannel.DbValueType;
global using PropertyBagValue = PlayerIOClient.Internal.DbValue;
global using Message_LockType = PlayerIOClient.Internal.PlayerIOChannel.LockType;
global using NewObject = PlayerIOClient.Internal.PlayerIOChannel.NewDatabaseObject;
global using Message_LoadJSONResponse_ObjectInfo = PlayerIOClient.Internal.PlayerIOChannel.NewDatabaseObject;
global using Property = PlayerIOClient.Internal.PlayerIOChannel.DatabaseProperty;
global using DataObjectDictionary = PlayerIOClient.Internal.PlayerIOChannel.DatabaseProperty;
global using Value = PlayerIOClient.Internal.PlayerIOChannel.DatabaseValue;
global using ValueObject = PlayerIOClient.Internal.PlayerIOChannel.DatabaseValue;
global using DataObject = PlayerIOClient.Internal.PlayerIOChannel.DatabaseValue;
global using CreateObjectsArgs = PlayerIOClient.Internal.PlayerIOChannel.Message_LoadJSONResponse;
global using CreateObjectsInput = PlayerIOClient.Internal.PlayerIOChannel.Message_LoadJSONResponse;
global using LoadObjectsArgs = PlayerIOClient.Internal.PlayerIOChannel.Message_LoadJSONRequest;
global using LoadObjectsInput = PlayerIOClient.Internal.PlayerIOChannel.Message_LoadJSONRequest;
global using ObjectId = PlayerIOClient.Internal.PlayerIOChannel.DatabaseObjectId;
global using Message_ObjectId = PlayerIOClient.Internal.PlayerIOChannel.DatabaseObjectId;
global using LoadObjectsMethodInputObjectId = PlayerIOClient.Internal.PlayerIOChannel.DatabaseObjectId;
global using Message_ChangeSet = PlayerIOClient.Internal.PlayerIOChannel.Changeset;
global using MessageObjectIdArray = PlayerIOClient.Internal.PlayerIOChannel.DeleteObjectsArgs;
global using MessageOK = PlayerIOClient.Internal.PlayerIOChannel.DeleteObjectsOutput;
global using LoadRangeInput = PlayerIOClient.Internal.PlayerIOChannel.LoadMatchingObjectsArgs;
global using LoadRangeOutput = PlayerIOClient.Internal.PlayerIOChannel.LoadMatchingObjectsOutput;
global using MessageNothing = PlayerIOClient.Internal.PlayerIOChannel.LoadIndexRangeArgs;
global using MessageObjects = PlayerIOClient.Internal.PlayerIOChannel.LoadIndexRangeOutput;
global using MessageSaveSingle2 = PlayerIOClient.Internal.PlayerIOChannel.DeleteIndexRangeArgs;
global using MessageDeleteIndexRangeOutput = PlayerIOClient.Internal.PlayerIOChannel.DeleteIndexRangeOutput;
global using LoadMyPlayerObjectInput = PlayerIOClient.Internal.PlayerIOChannel.LoadMyPlayerObjectArgs;

using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// The BigDB messages' fields under the names BigDBImpl, PlayerIOChannel.cs and
	/// Protocol.LoadRangeMethod read them by.
	/// </summary>
	public abstract partial class PlayerIOChannel
	{
		public partial class NewDatabaseObject
		{
		}

		public partial class DatabaseProperty
		{
		}

		public partial class DatabaseValue
		{
		}

		public partial class DataArray
		{
		}

		public partial class CreateObjectsOutput
		{
		}

		public partial class PlayerObject
		{
		}

		public partial class DatabaseObjectId
		{
		}

		public partial class LoadObjectsOutput
		{
		}

		public partial class SaveObjectChangesArgs
		{
		}

		public partial class Changeset
		{
		}

		public partial class LoadMatchingObjectsArgs
		{
		}

		public partial class LoadMatchingObjectsOutput
		{
		}

		public partial class LoadIndexRangeOutput
		{
		}

		public partial class LoadMyPlayerObjectOutput
		{
		}
	}
}
