/*
 * Gives callers one typed method pair per remote operation: each pair builds a request message,
 * passes it with a fixed method id to the abstract Call, and unpacks the reply. How a request is
 * carried out, in blocking or callback form, is left to concrete subclasses, which must implement
 * both Call overloads and the Token property. The blocking method of a pair returns Call's output
 * or one field of it. The callback method either hands onSuccess straight to Call or wraps it in a
 * Callback of the raw output type that pulls out that same field. GetError separately turns a
 * serialized error stream into the exception type a caller names.
 */
using System.Collections.Generic;

using System;
using System.Text;
using System.IO;
using PlayerIOClient;

namespace PlayerIOClient.Internal
{

    public abstract partial class PlayerIOChannel
    {
        /// <summary>
        /// Backing store for the virtual PartnerId property; it is only read or written through
        /// that property here, so an override that ignores this field makes it dead.
        /// </summary>
        string partnerId;
        /// <summary>
        /// Blocking form of a request: subclasses send args under methodId and return the decoded
        /// Output; every wrapper below that discards its result still goes through this overload.
        /// </summary>
        public abstract Output Call<Input, Output, Error>(int methodId, Input args)
            where Input : IMessage, new()
            where Output : IMessage, new()
            where Error : Exception;

        /// <summary>
        /// Callback form of a request: the wrappers below may pass null for success when the caller
        /// gave no onSuccess, so implementations must accept a null success callback.
        /// </summary>
        public abstract void Call<Input, Output, Error>(int methodId, Input args, Callback<Output> success, Callback<Error> error)
            where Input : IMessage, new()
            where Output : IMessage, new()
            where Error : Exception;

        /// <summary>
        /// Abstract so each subclass decides where the token is kept and how it is used; nothing in
        /// this class reads or writes it.
        /// </summary>
        public abstract string Token
        {
            get;
            set;
        }

        /// <summary>
        /// Virtual so a subclass can change how the partner id is stored; the base version just
        /// reads and writes partnerId.
        /// </summary>
        internal virtual string PartnerId
        {
            get { return partnerId; }
            set { partnerId = value; }
        }

        /// <summary>
        /// Picks the message shape by exact type equality, so a subclass of PlayerIOError falls to
        /// the last branch rather than the first. The stream is read from its current position, and
        /// the caller keeps ownership of it.
        /// </summary>
        public static Error GetError<Error>(Stream errorStream) where Error : Exception
        {
            // The raw ErrorCode from the message is cast straight to the ErrorCode enum, so a code
            // the enum does not define still yields an error object carrying that numeric value.
            if (typeof(Error) == typeof(PlayerIOError))
            {
                GeneralError errorFields = Serializer.Deserialize<GeneralError>(errorStream);
                return (new PlayerIOError((ErrorCode)errorFields.ErrorCode, errorFields.Message)) as Error;
            }
            else if (typeof(Error) == typeof(PlayerIORegistrationError))
            {
                // Registration errors carry one error per registration field (username, password,
                // email, captcha) beyond code and message, so they need their own message type.
                RegistrationErrorOutput errorFields = Serializer.Deserialize<RegistrationErrorOutput>(errorStream);
                return (new PlayerIORegistrationError((ErrorCode)errorFields.ErrorCode, errorFields.Message, errorFields.UsernameError, errorFields.PasswordError, errorFields.EmailError, errorFields.CaptchaError)) as Error;
            }
            else
            {
                // For Error equal to Exception this returns the "Unexpected error type" exception;
                // for any other Error type, the as cast yields null, so callers get null rather
                // than an exception.
                return (new Exception("Unexpected error type: " + typeof(Error))) as Error;
            }
        }

        #region API methods

        /// <summary>
        /// Blocking connect under id 10: the caller's clientInfo dictionary is converted before
        /// sending, and the whole UserInformation reply is returned unchanged.
        /// </summary>
        public UserInformation Connect(string gameId, string connectionId, string userId, string auth, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo)
        {
            // Every argument is copied into one Identification message; partnerId here comes from
            // the parameter, not from the PartnerId property.
            UserInformation outputFields = Call<Identification, UserInformation, PlayerIOError>(10, new Identification() {GameId = gameId, ConnectionId = connectionId, UserId = userId, Auth = auth, PartnerId = partnerId, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) });
            return outputFields;
        }

        /// <summary>
        /// Callback twin of the Connect above; onSuccess already takes UserInformation, so it goes
        /// to Call unwrapped, null or not.
        /// </summary>
        public void Connect(string gameId, string connectionId, string userId, string auth, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, Callback<UserInformation> onSuccess, Callback<PlayerIOError> onError)
        {
            Call<Identification, UserInformation, PlayerIOError>(10, new Identification() {GameId = gameId, ConnectionId = connectionId, UserId = userId, Auth = auth, PartnerId = partnerId, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) }, onSuccess, onError);
        }

        /// <summary>
        /// Blocking authenticate under id 13; both dictionaries, authenticationArguments and
        /// clientInfo, are converted, while the segment and play-code lists are sent as given.
        /// </summary>
        public LoginResponse Authenticate(string gameId, string connectionId, Dictionary<string, string> authenticationArguments, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, List<string> playCodes)
        {
            LoginResponse outputFields = Call<AuthenticateArgs, LoginResponse, PlayerIOError>(13, new AuthenticateArgs() {GameId = gameId, ConnectionId = connectionId, AuthenticationArguments = Converter.Convert(authenticationArguments), PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo), PlayCodes = playCodes });
            return outputFields;
        }

        /// <summary>
        /// Callback twin of Authenticate; the callbacks pass straight through because LoginResponse
        /// is the reply type itself.
        /// </summary>
        public void Authenticate(string gameId, string connectionId, Dictionary<string, string> authenticationArguments, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, List<string> playCodes, Callback<LoginResponse> onSuccess, Callback<PlayerIOError> onError)
        {
            Call<AuthenticateArgs, LoginResponse, PlayerIOError>(13, new AuthenticateArgs() {GameId = gameId, ConnectionId = connectionId, AuthenticationArguments = Converter.Convert(authenticationArguments), PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo), PlayCodes = playCodes }, onSuccess, onError);
        }

        /// <summary>
        /// Blocking create under id 21; only the RoomId of the reply is returned, so any other
        /// fields of CreateRoomOutput are dropped.
        /// </summary>
        public string CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, bool isDevRoom)
        {
            CreateRoomOutput outputFields = Call<CreateRoomMessage, CreateRoomOutput, PlayerIOError>(21, new CreateRoomMessage() {RoomId = roomId, RoomType = roomType, Visible = visible, RoomData = Converter.Convert(roomData), IsDevRoom = isDevRoom });
            // Returns the id the reply carries, which is not necessarily the roomId passed in.
            return outputFields.RoomId;
        }

        /// <summary>
        /// Callback twin of CreateRoom; it must unwrap the same RoomId field as the blocking form
        /// so both give callers the same value.
        /// </summary>
        public void CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, bool isDevRoom, Callback<string> onSuccess, Callback<PlayerIOError> onError)
        {
            // A null onSuccess gives Call a null callback instead of a wrapper that would call a
            // null delegate; when the reply arrives, the wrapper hands on only f.RoomId.
            Callback<CreateRoomOutput> c = onSuccess == null ? null : new Callback<CreateRoomOutput>((CreateRoomOutput f) => { onSuccess(f.RoomId); });
            Call<CreateRoomMessage, CreateRoomOutput, PlayerIOError>(21, new CreateRoomMessage() {RoomId = roomId, RoomType = roomType, Visible = visible, RoomData = Converter.Convert(roomData), IsDevRoom = isDevRoom }, c, onError);
        }

        /// <summary>
        /// Blocking join under id 24; the full JoinRoomOutput is returned, since callers need more
        /// than one of its fields.
        /// </summary>
        public JoinRoomOutput JoinRoom(string roomId, Dictionary<string, string> joinData, bool isDevRoom)
        {
            JoinRoomOutput outputFields = Call<JoinRoomMessage, JoinRoomOutput, PlayerIOError>(24, new JoinRoomMessage() {RoomId = roomId, JoinData = Converter.Convert(joinData), IsDevRoom = isDevRoom });
            return outputFields;
        }

        /// <summary>
        /// Callback twin of JoinRoom; no wrapper is needed because onSuccess already takes
        /// JoinRoomOutput.
        /// </summary>
        public void JoinRoom(string roomId, Dictionary<string, string> joinData, bool isDevRoom, Callback<JoinRoomOutput> onSuccess, Callback<PlayerIOError> onError)
        {
            Call<JoinRoomMessage, JoinRoomOutput, PlayerIOError>(24, new JoinRoomMessage() {RoomId = roomId, JoinData = Converter.Convert(joinData), IsDevRoom = isDevRoom }, onSuccess, onError);
        }

        /// <summary>
        /// Blocking create-or-join under id 27, carrying both roomData and joinData, each converted
        /// separately; the full reply is returned.
        /// </summary>
        public CreateJoinRoomOutput CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, bool isDevRoom)
        {
            CreateJoinRoomOutput outputFields = Call<CreateJoinRoomMessage, CreateJoinRoomOutput, PlayerIOError>(27, new CreateJoinRoomMessage() {RoomId = roomId, RoomType = roomType, Visible = visible, RoomData = Converter.Convert(roomData), JoinData = Converter.Convert(joinData), IsDevRoom = isDevRoom });
            return outputFields;
        }

        /// <summary>
        /// Callback twin of CreateJoinRoom; the callbacks pass through unchanged.
        /// </summary>
        public void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, bool isDevRoom, Callback<CreateJoinRoomOutput> onSuccess, Callback<PlayerIOError> onError)
        {
            Call<CreateJoinRoomMessage, CreateJoinRoomOutput, PlayerIOError>(27, new CreateJoinRoomMessage() {RoomId = roomId, RoomType = roomType, Visible = visible, RoomData = Converter.Convert(roomData), JoinData = Converter.Convert(joinData), IsDevRoom = isDevRoom }, onSuccess, onError);
        }

        /// <summary>
        /// Blocking search under id 30; resultLimit and resultOffset are sent as given, and this
        /// wrapper does no range checks on them.
        /// </summary>
        public RoomInfo[] ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset, bool onlyDevRooms)
        {
            Message_SearchResponse outputFields = Call<Message_SearchRequest, Message_SearchResponse, PlayerIOError>(30, new Message_SearchRequest() {RoomType = roomType, SearchCriteria = Converter.Convert(searchCriteria), ResultLimit = resultLimit, ResultOffset = resultOffset, OnlyDevRooms = onlyDevRooms });
            // The reply's room list is converted to a RoomInfo array before it reaches the caller.
            return Converter.Convert(outputFields.Rooms);
        }

        /// <summary>
        /// Callback twin of ListRooms; the wrapper applies the same Converter.Convert to f.Rooms so
        /// both forms return the same shape.
        /// </summary>
        public void ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset, bool onlyDevRooms, Callback<RoomInfo[]> onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<Message_SearchResponse> c = onSuccess == null ? null : new Callback<Message_SearchResponse>((Message_SearchResponse f) => { onSuccess(Converter.Convert(f.Rooms)); });
            Call<Message_SearchRequest, Message_SearchResponse, PlayerIOError>(30, new Message_SearchRequest() {RoomType = roomType, SearchCriteria = Converter.Convert(searchCriteria), ResultLimit = resultLimit, ResultOffset = resultOffset, OnlyDevRooms = onlyDevRooms }, c, onError);
        }

        /// <summary>
        /// Blocking report under id 40 with the room's new player count and closed flag; the reply
        /// is discarded.
        /// </summary>
        public void UserLeftRoom(string extendedRoomId, int newPlayerCount, bool closed)
        {
            // Call is made only for its effect; a failure still surfaces through whatever the
            // blocking Call does on error.
            Call<Message_JoinedRequest, Message_JoinedResponse, PlayerIOError>(40, new Message_JoinedRequest() {ExtendedRoomId = extendedRoomId, NewPlayerCount = newPlayerCount, Closed = closed });
        }

        /// <summary>
        /// Callback twin of UserLeftRoom; the parameterless onSuccess is adapted to the reply type
        /// by a wrapper that ignores the reply.
        /// </summary>
        public void UserLeftRoom(string extendedRoomId, int newPlayerCount, bool closed, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<Message_JoinedResponse> c = onSuccess == null ? null : new Callback<Message_JoinedResponse>((Message_JoinedResponse f) => { onSuccess(); });
            Call<Message_JoinedRequest, Message_JoinedResponse, PlayerIOError>(40, new Message_JoinedRequest() {ExtendedRoomId = extendedRoomId, NewPlayerCount = newPlayerCount, Closed = closed }, c, onError);
        }

        /// <summary>
        /// Blocking log write under id 50; extraData is converted and the response is discarded.
        /// </summary>
        public void WriteError(string source, string error, string details, string stacktrace, Dictionary<string, string> extraData)
        {
            Call<Message_LogRequest, Message_LogResponse, PlayerIOError>(50, new Message_LogRequest() {Source = source, Error = error, Details = details, Stacktrace = stacktrace, ExtraData = Converter.Convert(extraData) });
        }

        /// <summary>
        /// Callback twin of WriteError; a null onSuccess means Call gets a null success callback
        /// while onError is still passed on.
        /// </summary>
        public void WriteError(string source, string error, string details, string stacktrace, Dictionary<string, string> extraData, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<Message_LogResponse> c = onSuccess == null ? null : new Callback<Message_LogResponse>((Message_LogResponse f) => { onSuccess(); });
            Call<Message_LogRequest, Message_LogResponse, PlayerIOError>(50, new Message_LogRequest() {Source = source, Error = error, Details = details, Stacktrace = stacktrace, ExtraData = Converter.Convert(extraData) }, c, onError);
        }

        /// <summary>
        /// Blocking room update under id 53; visible is an int here, not a bool as in CreateRoom,
        /// and is sent unchanged.
        /// </summary>
        public void UpdateRoom(string extendedRoomId, int visible, Dictionary<string, string> roomData)
        {
            Call<Message_UpdateRoomDataRequest, Message_UpdateRoomDataResponse, PlayerIOError>(53, new Message_UpdateRoomDataRequest() {ExtendedRoomId = extendedRoomId, Visible = visible, RoomData = Converter.Convert(roomData) });
        }

        /// <summary>
        /// Callback twin of UpdateRoom; the wrapper drops the reply and calls the parameterless
        /// onSuccess.
        /// </summary>
        public void UpdateRoom(string extendedRoomId, int visible, Dictionary<string, string> roomData, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<Message_UpdateRoomDataResponse> c = onSuccess == null ? null : new Callback<Message_UpdateRoomDataResponse>((Message_UpdateRoomDataResponse f) => { onSuccess(); });
            Call<Message_UpdateRoomDataRequest, Message_UpdateRoomDataResponse, PlayerIOError>(53, new Message_UpdateRoomDataRequest() {ExtendedRoomId = extendedRoomId, Visible = visible, RoomData = Converter.Convert(roomData) }, c, onError);
        }

        /// <summary>
        /// Blocking object creation under id 82; the objects list is sent as given, with no copy,
        /// and the Objects list of the reply is returned.
        /// </summary>
        public List<PlayerObject> CreateObjects(List<NewDatabaseObject> objects, bool loadExisting)
        {
            CreateObjectsOutput outputFields = Call<CreateObjectsArgs, CreateObjectsOutput, PlayerIOError>(82, new CreateObjectsArgs() {Objects = objects, LoadExisting = loadExisting });
            return outputFields.Objects;
        }

        /// <summary>
        /// Callback twin of CreateObjects, unwrapping f.Objects the same way.
        /// </summary>
        public void CreateObjects(List<NewDatabaseObject> objects, bool loadExisting, Callback<List<PlayerObject>> onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<CreateObjectsOutput> c = onSuccess == null ? null : new Callback<CreateObjectsOutput>((CreateObjectsOutput f) => { onSuccess(f.Objects); });
            Call<CreateObjectsArgs, CreateObjectsOutput, PlayerIOError>(82, new CreateObjectsArgs() {Objects = objects, LoadExisting = loadExisting }, c, onError);
        }

        /// <summary>
        /// Blocking load by id under id 85; the returned list comes straight from the reply.
        /// </summary>
        public List<PlayerObject> LoadObjects(List<DatabaseObjectId> objectIds)
        {
            LoadObjectsOutput outputFields = Call<LoadObjectsArgs, LoadObjectsOutput, PlayerIOError>(85, new LoadObjectsArgs() {ObjectIds = objectIds });
            return outputFields.Objects;
        }

        /// <summary>
        /// Callback twin of LoadObjects; the wrapper passes f.Objects to onSuccess.
        /// </summary>
        public void LoadObjects(List<DatabaseObjectId> objectIds, Callback<List<PlayerObject>> onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<LoadObjectsOutput> c = onSuccess == null ? null : new Callback<LoadObjectsOutput>((LoadObjectsOutput f) => { onSuccess(f.Objects); });
            Call<LoadObjectsArgs, LoadObjectsOutput, PlayerIOError>(85, new LoadObjectsArgs() {ObjectIds = objectIds }, c, onError);
        }

        /// <summary>
        /// Call 88 returns the new version of each saved object, in the order the changesets were
        /// sent.
        /// </summary>
        public List<string> SaveObjectChanges(LockType lockType, List<Changeset> changesets, bool createIfMissing)
        {
            SaveObjectChangesOutput outputFields = Call<SaveObjectChangesArgs, SaveObjectChangesOutput, PlayerIOError>(88, new SaveObjectChangesArgs() {LockType = lockType, Changesets = changesets, CreateIfMissing = createIfMissing });
            return outputFields.Versions;
        }

        /// <summary>
        /// Callback twin of SaveObjectChanges under id 88; the wrapper passes on the Versions list,
        /// as the blocking form does.
        /// </summary>
        public void SaveObjectChanges(LockType lockType, List<Changeset> changesets, bool createIfMissing, Callback<List<string>> onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<SaveObjectChangesOutput> c = onSuccess == null ? null : new Callback<SaveObjectChangesOutput>((SaveObjectChangesOutput f) => { onSuccess(f.Versions); });
            Call<SaveObjectChangesArgs, SaveObjectChangesOutput, PlayerIOError>(88, new SaveObjectChangesArgs() {LockType = lockType, Changesets = changesets, CreateIfMissing = createIfMissing }, c, onError);
        }

        /// <summary>
        /// Blocking delete under id 91; the reply carries nothing that is returned.
        /// </summary>
        public void DeleteObjects(List<DatabaseObjectId> objectIds)
        {
            Call<DeleteObjectsArgs, DeleteObjectsOutput, PlayerIOError>(91, new DeleteObjectsArgs() {ObjectIds = objectIds });
        }

        /// <summary>
        /// Callback twin of DeleteObjects, adapting the parameterless onSuccess.
        /// </summary>
        public void DeleteObjects(List<DatabaseObjectId> objectIds, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<DeleteObjectsOutput> c = onSuccess == null ? null : new Callback<DeleteObjectsOutput>((DeleteObjectsOutput f) => { onSuccess(); });
            Call<DeleteObjectsArgs, DeleteObjectsOutput, PlayerIOError>(91, new DeleteObjectsArgs() {ObjectIds = objectIds }, c, onError);
        }

        /// <summary>
        /// Blocking index lookup under id 94; table, index, values and limit go out as given, and
        /// the matched objects are returned.
        /// </summary>
        public List<PlayerObject> LoadMatchingObjects(string table, string index, List<DatabaseValue> indexValue, int limit)
        {
            LoadMatchingObjectsOutput outputFields = Call<LoadMatchingObjectsArgs, LoadMatchingObjectsOutput, PlayerIOError>(94, new LoadMatchingObjectsArgs() {Table = table, Index = index, IndexValue = indexValue, Limit = limit });
            return outputFields.Objects;
        }

        /// <summary>
        /// Callback twin of LoadMatchingObjects, unwrapping f.Objects.
        /// </summary>
        public void LoadMatchingObjects(string table, string index, List<DatabaseValue> indexValue, int limit, Callback<List<PlayerObject>> onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<LoadMatchingObjectsOutput> c = onSuccess == null ? null : new Callback<LoadMatchingObjectsOutput>((LoadMatchingObjectsOutput f) => { onSuccess(f.Objects); });
            Call<LoadMatchingObjectsArgs, LoadMatchingObjectsOutput, PlayerIOError>(94, new LoadMatchingObjectsArgs() {Table = table, Index = index, IndexValue = indexValue, Limit = limit }, c, onError);
        }

        /// <summary>
        /// Blocking range load under id 97 between startIndexValue and stopIndexValue, capped by
        /// limit as sent; the Objects field is returned.
        /// </summary>
        public List<PlayerObject> LoadIndexRange(string table, string index, List<DatabaseValue> startIndexValue, List<DatabaseValue> stopIndexValue, int limit)
        {
            LoadIndexRangeOutput outputFields = Call<LoadIndexRangeArgs, LoadIndexRangeOutput, PlayerIOError>(97, new LoadIndexRangeArgs() {Table = table, Index = index, StartIndexValue = startIndexValue, StopIndexValue = stopIndexValue, Limit = limit });
            return outputFields.Objects;
        }

        /// <summary>
        /// Callback twin of LoadIndexRange, unwrapping f.Objects.
        /// </summary>
        public void LoadIndexRange(string table, string index, List<DatabaseValue> startIndexValue, List<DatabaseValue> stopIndexValue, int limit, Callback<List<PlayerObject>> onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<LoadIndexRangeOutput> c = onSuccess == null ? null : new Callback<LoadIndexRangeOutput>((LoadIndexRangeOutput f) => { onSuccess(f.Objects); });
            Call<LoadIndexRangeArgs, LoadIndexRangeOutput, PlayerIOError>(97, new LoadIndexRangeArgs() {Table = table, Index = index, StartIndexValue = startIndexValue, StopIndexValue = stopIndexValue, Limit = limit }, c, onError);
        }

        /// <summary>
        /// Blocking range delete under id 100; it takes the same bounds as LoadIndexRange but no
        /// limit, and returns nothing.
        /// </summary>
        public void DeleteIndexRange(string table, string index, List<DatabaseValue> startIndexValue, List<DatabaseValue> stopIndexValue)
        {
            Call<DeleteIndexRangeArgs, DeleteIndexRangeOutput, PlayerIOError>(100, new DeleteIndexRangeArgs() {Table = table, Index = index, StartIndexValue = startIndexValue, StopIndexValue = stopIndexValue });
        }

        /// <summary>
        /// Callback twin of DeleteIndexRange, adapting the parameterless onSuccess.
        /// </summary>
        public void DeleteIndexRange(string table, string index, List<DatabaseValue> startIndexValue, List<DatabaseValue> stopIndexValue, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<DeleteIndexRangeOutput> c = onSuccess == null ? null : new Callback<DeleteIndexRangeOutput>((DeleteIndexRangeOutput f) => { onSuccess(); });
            Call<DeleteIndexRangeArgs, DeleteIndexRangeOutput, PlayerIOError>(100, new DeleteIndexRangeArgs() {Table = table, Index = index, StartIndexValue = startIndexValue, StopIndexValue = stopIndexValue }, c, onError);
        }

        /// <summary>
        /// Blocking load under id 103 that needs no arguments from the caller.
        /// </summary>
        public PlayerObject LoadMyPlayerObject()
        {
            // An empty LoadMyPlayerObjectArgs is still built because Call requires an Input
            // instance.
            LoadMyPlayerObjectOutput outputFields = Call<LoadMyPlayerObjectArgs, LoadMyPlayerObjectOutput, PlayerIOError>(103, new LoadMyPlayerObjectArgs() {});
            return outputFields.PlayerObject;
        }

        /// <summary>
        /// Callback twin of LoadMyPlayerObject; the wrapper passes on f.PlayerObject.
        /// </summary>
        public void LoadMyPlayerObject(Callback<PlayerObject> onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<LoadMyPlayerObjectOutput> c = onSuccess == null ? null : new Callback<LoadMyPlayerObjectOutput>((LoadMyPlayerObjectOutput f) => { onSuccess(f.PlayerObject); });
            Call<LoadMyPlayerObjectArgs, LoadMyPlayerObjectOutput, PlayerIOError>(103, new LoadMyPlayerObjectArgs() {}, c, onError);
        }

        /// <summary>
        /// Blocking history read under id 160; page and pageSize are unsigned, so negative values
        /// cannot be passed, and the Entries list is returned.
        /// </summary>
        public List<PayVaultCommand> PayVaultReadHistory(uint page, uint pageSize, string targetUserId)
        {
            PayVaultCommands outputFields = Call<PayVaultReadHistoryArgs, PayVaultCommands, PlayerIOError>(160, new PayVaultReadHistoryArgs() {Page = page, PageSize = pageSize, TargetUserId = targetUserId });
            return outputFields.Entries;
        }

        /// <summary>
        /// Callback twin of PayVaultReadHistory, unwrapping f.Entries.
        /// </summary>
        public void PayVaultReadHistory(uint page, uint pageSize, string targetUserId, Callback<List<PayVaultCommand>> onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<PayVaultCommands> c = onSuccess == null ? null : new Callback<PayVaultCommands>((PayVaultCommands f) => { onSuccess(f.Entries); });
            Call<PayVaultReadHistoryArgs, PayVaultCommands, PlayerIOError>(160, new PayVaultReadHistoryArgs() {Page = page, PageSize = pageSize, TargetUserId = targetUserId }, c, onError);
        }

        /// <summary>
        /// Blocking refresh under id 163 with the caller's lastVersion string; the reply's
        /// VaultContents is returned.
        /// </summary>
        public PayVaultContents PayVaultRefresh(string lastVersion, string targetUserId)
        {
            PayVaultRefreshOutput outputFields = Call<PayVaultRefreshArgs, PayVaultRefreshOutput, PlayerIOError>(163, new PayVaultRefreshArgs() {LastVersion = lastVersion, TargetUserId = targetUserId });
            return outputFields.VaultContents;
        }

        /// <summary>
        /// Callback twin of PayVaultRefresh, unwrapping f.VaultContents.
        /// </summary>
        public void PayVaultRefresh(string lastVersion, string targetUserId, Callback<PayVaultContents> onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<PayVaultRefreshOutput> c = onSuccess == null ? null : new Callback<PayVaultRefreshOutput>((PayVaultRefreshOutput f) => { onSuccess(f.VaultContents); });
            Call<PayVaultRefreshArgs, PayVaultRefreshOutput, PlayerIOError>(163, new PayVaultRefreshArgs() {LastVersion = lastVersion, TargetUserId = targetUserId }, c, onError);
        }

        /// <summary>
        /// Blocking consume under id 166 for the given item ids; it returns the VaultContents
        /// carried in the reply.
        /// </summary>
        public PayVaultContents PayVaultConsume(List<string> ids, string targetUserId)
        {
            PayVaultConsumeOutput outputFields = Call<PayVaultConsumeArgs, PayVaultConsumeOutput, PlayerIOError>(166, new PayVaultConsumeArgs() {Ids = ids, TargetUserId = targetUserId });
            return outputFields.VaultContents;
        }

        /// <summary>
        /// Callback twin of PayVaultConsume, unwrapping f.VaultContents.
        /// </summary>
        public void PayVaultConsume(List<string> ids, string targetUserId, Callback<PayVaultContents> onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<PayVaultConsumeOutput> c = onSuccess == null ? null : new Callback<PayVaultConsumeOutput>((PayVaultConsumeOutput f) => { onSuccess(f.VaultContents); });
            Call<PayVaultConsumeArgs, PayVaultConsumeOutput, PlayerIOError>(166, new PayVaultConsumeArgs() {Ids = ids, TargetUserId = targetUserId }, c, onError);
        }

        /// <summary>
        /// Blocking credit under id 169; amount is a uint, so it is never negative, and the reply's
        /// VaultContents is returned.
        /// </summary>
        public PayVaultContents PayVaultCredit(uint amount, string reason, string targetUserId)
        {
            PayVaultCreditOutput outputFields = Call<PayVaultCreditArgs, PayVaultCreditOutput, PlayerIOError>(169, new PayVaultCreditArgs() {Amount = amount, Reason = reason, TargetUserId = targetUserId });
            return outputFields.VaultContents;
        }

        /// <summary>
        /// Callback twin of PayVaultCredit, unwrapping f.VaultContents.
        /// </summary>
        public void PayVaultCredit(uint amount, string reason, string targetUserId, Callback<PayVaultContents> onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<PayVaultCreditOutput> c = onSuccess == null ? null : new Callback<PayVaultCreditOutput>((PayVaultCreditOutput f) => { onSuccess(f.VaultContents); });
            Call<PayVaultCreditArgs, PayVaultCreditOutput, PlayerIOError>(169, new PayVaultCreditArgs() {Amount = amount, Reason = reason, TargetUserId = targetUserId }, c, onError);
        }

        /// <summary>
        /// Blocking debit under id 172, built the same way as PayVaultCredit but under its own id
        /// and message types.
        /// </summary>
        public PayVaultContents PayVaultDebit(uint amount, string reason, string targetUserId)
        {
            PayVaultDebitOutput outputFields = Call<PayVaultDebitArgs, PayVaultDebitOutput, PlayerIOError>(172, new PayVaultDebitArgs() {Amount = amount, Reason = reason, TargetUserId = targetUserId });
            return outputFields.VaultContents;
        }

        /// <summary>
        /// Callback twin of PayVaultDebit, unwrapping f.VaultContents.
        /// </summary>
        public void PayVaultDebit(uint amount, string reason, string targetUserId, Callback<PayVaultContents> onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<PayVaultDebitOutput> c = onSuccess == null ? null : new Callback<PayVaultDebitOutput>((PayVaultDebitOutput f) => { onSuccess(f.VaultContents); });
            Call<PayVaultDebitArgs, PayVaultDebitOutput, PlayerIOError>(172, new PayVaultDebitArgs() {Amount = amount, Reason = reason, TargetUserId = targetUserId }, c, onError);
        }

        /// <summary>
        /// Blocking buy under id 175; storeItems is forwarded unchanged, and the reply's
        /// VaultContents is returned.
        /// </summary>
        public PayVaultContents PayVaultBuy(List<PayVaultItemPurchase> items, bool storeItems, string targetUserId)
        {
            PayVaultBuyOutput outputFields = Call<PayVaultBuyArgs, PayVaultBuyOutput, PlayerIOError>(175, new PayVaultBuyArgs() {Items = items, StoreItems = storeItems, TargetUserId = targetUserId });
            return outputFields.VaultContents;
        }

        /// <summary>
        /// Callback twin of PayVaultBuy, unwrapping f.VaultContents.
        /// </summary>
        public void PayVaultBuy(List<PayVaultItemPurchase> items, bool storeItems, string targetUserId, Callback<PayVaultContents> onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<PayVaultBuyOutput> c = onSuccess == null ? null : new Callback<PayVaultBuyOutput>((PayVaultBuyOutput f) => { onSuccess(f.VaultContents); });
            Call<PayVaultBuyArgs, PayVaultBuyOutput, PlayerIOError>(175, new PayVaultBuyArgs() {Items = items, StoreItems = storeItems, TargetUserId = targetUserId }, c, onError);
        }

        /// <summary>
        /// Blocking give under id 178; it takes the same item list type as PayVaultBuy but no
        /// storeItems flag.
        /// </summary>
        public PayVaultContents PayVaultGive(List<PayVaultItemPurchase> items, string targetUserId)
        {
            PayVaultGiveOutput outputFields = Call<PayVaultGiveArgs, PayVaultGiveOutput, PlayerIOError>(178, new PayVaultGiveArgs() {Items = items, TargetUserId = targetUserId });
            return outputFields.VaultContents;
        }

        /// <summary>
        /// Callback twin of PayVaultGive, unwrapping f.VaultContents.
        /// </summary>
        public void PayVaultGive(List<PayVaultItemPurchase> items, string targetUserId, Callback<PayVaultContents> onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<PayVaultGiveOutput> c = onSuccess == null ? null : new Callback<PayVaultGiveOutput>((PayVaultGiveOutput f) => { onSuccess(f.VaultContents); });
            Call<PayVaultGiveArgs, PayVaultGiveOutput, PlayerIOError>(178, new PayVaultGiveArgs() {Items = items, TargetUserId = targetUserId }, c, onError);
        }

        /// <summary>
        /// Blocking request under id 181; the dictionary goes through Converter.Convert on the way
        /// out and the reply's key-value group comes back through it.
        /// </summary>
        public Dictionary<string, string> PayVaultPaymentInfo(string provider, Dictionary<string, string> purchaseArguments, List<PayVaultItemPurchase> items)
        {
            KeyValuePairsGroup outputFields = Call<PayVaultPaymentInfoArgs, KeyValuePairsGroup, PlayerIOError>(181, new PayVaultPaymentInfoArgs() {Provider = provider, PurchaseArguments = Converter.Convert(purchaseArguments), Items = items });
            // Only ProviderArguments of the reply reaches the caller, converted back to a
            // dictionary.
            return Converter.Convert(outputFields.ProviderArguments);
        }

        /// <summary>
        /// Callback twin of PayVaultPaymentInfo; its wrapper does the same conversion of
        /// f.ProviderArguments.
        /// </summary>
        public void PayVaultPaymentInfo(string provider, Dictionary<string, string> purchaseArguments, List<PayVaultItemPurchase> items, Callback<Dictionary<string, string>> onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<KeyValuePairsGroup> c = onSuccess == null ? null : new Callback<KeyValuePairsGroup>((KeyValuePairsGroup f) => { onSuccess(Converter.Convert(f.ProviderArguments)); });
            Call<PayVaultPaymentInfoArgs, KeyValuePairsGroup, PlayerIOError>(181, new PayVaultPaymentInfoArgs() {Provider = provider, PurchaseArguments = Converter.Convert(purchaseArguments), Items = items }, c, onError);
        }

        /// <summary>
        /// Blocking call under id 184 that returns the whole output message, so callers see all of
        /// its fields.
        /// </summary>
        public PayVaultUsePaymentInfoOutput PayVaultUsePaymentInfo(string provider, Dictionary<string, string> providerArguments)
        {
            PayVaultUsePaymentInfoOutput outputFields = Call<PayVaultUsePaymentInfoArgs, PayVaultUsePaymentInfoOutput, PlayerIOError>(184, new PayVaultUsePaymentInfoArgs() {Provider = provider, ProviderArguments = Converter.Convert(providerArguments) });
            return outputFields;
        }

        /// <summary>
        /// Callback twin of PayVaultUsePaymentInfo; the callbacks pass through unchanged.
        /// </summary>
        public void PayVaultUsePaymentInfo(string provider, Dictionary<string, string> providerArguments, Callback<PayVaultUsePaymentInfoOutput> onSuccess, Callback<PlayerIOError> onError)
        {
            Call<PayVaultUsePaymentInfoArgs, PayVaultUsePaymentInfoOutput, PlayerIOError>(184, new PayVaultUsePaymentInfoArgs() {Provider = provider, ProviderArguments = Converter.Convert(providerArguments) }, onSuccess, onError);
        }

        /// <summary>
        /// Blocking trigger under id 200; the message's fields are lowercase key and count, unlike
        /// the other messages, and are filled as named.
        /// </summary>
        public void PartnerPayTrigger(string key, uint count)
        {
            Call<PartnerPayTriggerArgs, PartnerPayTriggerOutput, PlayerIOError>(200, new PartnerPayTriggerArgs() {key = key, count = count });
        }

        /// <summary>
        /// Callback twin of PartnerPayTrigger, adapting the parameterless onSuccess the same way as
        /// the other void calls.
        /// </summary>
        public void PartnerPayTrigger(string key, uint count, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            Callback<PartnerPayTriggerOutput> c = onSuccess == null ? null : new Callback<PartnerPayTriggerOutput>((PartnerPayTriggerOutput f) => { onSuccess(); });
            Call<PartnerPayTriggerArgs, PartnerPayTriggerOutput, PlayerIOError>(200, new PartnerPayTriggerArgs() {key = key, count = count }, c, onError);
        }

        #endregion
    }
}
