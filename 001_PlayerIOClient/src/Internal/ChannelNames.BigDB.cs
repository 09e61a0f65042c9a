// Joins the names BigDB's calls 82-103, their messages and the property bag go by to the classes that hold them.
global using DbValueType = PlayerIOClient.Internal.identifier142.DbValueType;
global using DataValueType = PlayerIOClient.Internal.identifier142.DbValueType;
global using PropertyBagValue = PlayerIOClient.Internal.DbValue;
global using LockType = PlayerIOClient.Internal.identifier142.LockType;
global using Message_LockType = PlayerIOClient.Internal.identifier142.LockType;
global using NewDatabaseObject = PlayerIOClient.Internal.identifier142.NewDatabaseObject;
global using NewObject = PlayerIOClient.Internal.identifier142.NewDatabaseObject;
global using Message_LoadJSONResponse_ObjectInfo = PlayerIOClient.Internal.identifier142.NewDatabaseObject;
global using Property = PlayerIOClient.Internal.identifier142.DatabaseProperty;
global using DatabaseProperty = PlayerIOClient.Internal.identifier142.DatabaseProperty;
global using DataObjectDictionary = PlayerIOClient.Internal.identifier142.DatabaseProperty;
global using Value = PlayerIOClient.Internal.identifier142.DatabaseValue;
global using ValueObject = PlayerIOClient.Internal.identifier142.DatabaseValue;
global using DatabaseValue = PlayerIOClient.Internal.identifier142.DatabaseValue;
global using DataObject = PlayerIOClient.Internal.identifier142.DatabaseValue;
global using DataArray = PlayerIOClient.Internal.identifier142.DataArray;
global using CreateObjectsArgs = PlayerIOClient.Internal.identifier142.Message_LoadJSONResponse;
global using CreateObjectsInput = PlayerIOClient.Internal.identifier142.Message_LoadJSONResponse;
global using CreateObjectsOutput = PlayerIOClient.Internal.identifier142.CreateObjectsOutput;
global using PlayerObject = PlayerIOClient.Internal.identifier142.PlayerObject;
global using LoadObjectsArgs = PlayerIOClient.Internal.identifier142.Message_LoadJSONRequest;
global using LoadObjectsInput = PlayerIOClient.Internal.identifier142.Message_LoadJSONRequest;
global using DatabaseObjectId = PlayerIOClient.Internal.identifier142.DatabaseObjectId;
global using ObjectId = PlayerIOClient.Internal.identifier142.DatabaseObjectId;
global using Message_ObjectId = PlayerIOClient.Internal.identifier142.DatabaseObjectId;
global using LoadObjectsMethodInputObjectId = PlayerIOClient.Internal.identifier142.DatabaseObjectId;
global using LoadObjectsOutput = PlayerIOClient.Internal.identifier142.LoadObjectsOutput;
global using SaveObjectChangesArgs = PlayerIOClient.Internal.identifier142.SaveObjectChangesArgs;
global using Changeset = PlayerIOClient.Internal.identifier142.Changeset;
global using Message_ChangeSet = PlayerIOClient.Internal.identifier142.Changeset;
global using SaveObjectChangesOutput = PlayerIOClient.Internal.identifier142.SaveObjectChangesOutput;
global using DeleteObjectsArgs = PlayerIOClient.Internal.identifier142.DeleteObjectsArgs;
global using MessageObjectIdArray = PlayerIOClient.Internal.identifier142.DeleteObjectsArgs;
global using DeleteObjectsOutput = PlayerIOClient.Internal.identifier142.DeleteObjectsOutput;
global using MessageOK = PlayerIOClient.Internal.identifier142.DeleteObjectsOutput;
global using LoadMatchingObjectsArgs = PlayerIOClient.Internal.identifier142.LoadMatchingObjectsArgs;
global using LoadRangeInput = PlayerIOClient.Internal.identifier142.LoadMatchingObjectsArgs;
global using LoadMatchingObjectsOutput = PlayerIOClient.Internal.identifier142.LoadMatchingObjectsOutput;
global using LoadRangeOutput = PlayerIOClient.Internal.identifier142.LoadMatchingObjectsOutput;
global using LoadIndexRangeArgs = PlayerIOClient.Internal.identifier142.LoadIndexRangeArgs;
global using MessageNothing = PlayerIOClient.Internal.identifier142.LoadIndexRangeArgs;
global using LoadIndexRangeOutput = PlayerIOClient.Internal.identifier142.LoadIndexRangeOutput;
global using MessageObjects = PlayerIOClient.Internal.identifier142.LoadIndexRangeOutput;
global using DeleteIndexRangeArgs = PlayerIOClient.Internal.identifier142.DeleteIndexRangeArgs;
global using MessageSaveSingle2 = PlayerIOClient.Internal.identifier142.DeleteIndexRangeArgs;
global using DeleteIndexRangeOutput = PlayerIOClient.Internal.identifier142.DeleteIndexRangeOutput;
global using MessageDeleteIndexRangeOutput = PlayerIOClient.Internal.identifier142.DeleteIndexRangeOutput;
global using LoadMyPlayerObjectArgs = PlayerIOClient.Internal.identifier142.LoadMyPlayerObjectArgs;
global using LoadMyPlayerObjectInput = PlayerIOClient.Internal.identifier142.LoadMyPlayerObjectArgs;
global using LoadMyPlayerObjectOutput = PlayerIOClient.Internal.identifier142.LoadMyPlayerObjectOutput;

using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// The BigDB messages' fields under the names BigDBImpl, identifier142.cs and
	/// Protocol.LoadRangeMethod read them by.
	/// </summary>
	public abstract partial class identifier142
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
