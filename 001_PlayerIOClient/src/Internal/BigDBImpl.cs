/*
 * Implements the BigDB database API on top of a PlayerIOChannel. Each load, create and delete call
 * builds a request object whose Convert method turns the channel's reply into ServerDatabaseObject
 * instances, and most calls come in a blocking form using Call and a callback form using
 * CallAsync. Saves take a separate path: saveChanges snapshots each object's properties into a
 * SaveOperation and appends it to the shared queuedSaves list. startSaves merges queued operations
 * and launches those whose objects are not already being saved, and SaveOperation.Execute sends
 * only the difference from the last known server state. When a save finishes, Done clears the
 * saving flags and calls startSaves again so waiting operations can proceed.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient.Internal;
using System.Threading;
namespace PlayerIOClient.Internal
{
    /// <summary>
    /// Holds one channel and one save queue per instance. Every request object it builds points
    /// back to it as Owner, so returned objects can be saved through the same instance.
    /// </summary>
    class BigDBImpl : BigDB
    {
        /// <summary>
        /// Pending SaveOperations, oldest first. Every read or change of this list happens under a
        /// lock on it, because saveChanges and SaveOperation.Done can run on different threads.
        /// </summary>
        LinkedList<SaveOperation> queuedSaves = new LinkedList<SaveOperation>();
        /// <summary>
        /// Transport for all requests. It is passed into each caller object and used directly by
        /// SaveOperation.Execute.
        /// </summary>
        PlayerIOChannel channel;

        public BigDBImpl(PlayerIOChannel channel)
        {
            this.channel = channel;
        }

        /// <summary>
        /// Blocks until the server answers. The returned object carries the properties sent here
        /// plus the key and version taken from the reply.
        /// </summary>
        public override DatabaseObject CreateObject(string table, string key, DatabaseObject obj)
        {
            return createObjects(table, key, obj).Call();
        }

        /// <summary>
        /// Callback form of the same request. Nothing is returned; the result or error arrives
        /// through the callbacks.
        /// </summary>
        public override void CreateObject(string table, string key, DatabaseObject obj, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
        {
            createObjects(table, key, obj).CallAsync(successCallback, errorCallback);
        }

        /// <summary>
        /// Takes one property snapshot and uses the same list both in the outgoing object and in
        /// CreateObjectsRequest, so the object built from the reply holds exactly what was sent.
        /// </summary>
        private CreateObjectsRequest createObjects(string table, string key, DatabaseObject obj)
        {
            List<PlayerIOChannel.DatabaseProperty> properties = getAllProperties(obj);
            return new CreateObjectsRequest()
            {
                Channel = this.channel,
                Owner = this,
                Table = table,
                Properties = properties,
                Objects = new List<PlayerIOChannel.NewDatabaseObject>(1)
                {
                    new PlayerIOChannel.NewDatabaseObject()
                    {
                        Table = table,
                        Key = key,
                        Properties = properties
                    }
                }
            };
        }

        /// <summary>
        /// Reads the current user's player object. LoadMyPlayerObjectRequest.Convert places the
        /// result in the PlayerObjects table.
        /// </summary>
        public override DatabaseObject LoadMyPlayerObject()
        {
            return new LoadMyPlayerObjectRequest()
            {
                Channel = this.channel,
                Owner = this
            }.Call();
        }

        public override void LoadMyPlayerObject(Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
        {
            new LoadMyPlayerObjectRequest()
            {
                Channel = this.channel,
                Owner = this
            }.CallAsync(successCallback, errorCallback);
        }

        /// <summary>
        /// LoadKeys returns one slot per key, with null for a missing object. A single key
        /// therefore yields a one-element array, and the result is null when that key does not
        /// exist.
        /// </summary>
        public override DatabaseObject Load(string table, string key)
        {
            DatabaseObject[] objs = LoadKeys(table, key);
            if (objs.Length != 1)
                return null;
            return objs[0];
        }

        public override void Load(string table, string key, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
        {
            // The array result is unwrapped to its single element; a null or differently sized
            // array reaches the caller as null. A null successCallback stays null, so no wrapper
            // is passed on.
            LoadKeys(table, new string[] { key }, successCallback == null ? null : delegate(DatabaseObject[] objs) { successCallback(objs != null && objs.Length == 1 ? objs[0] : null); }, errorCallback);
        }

        /// <summary>
        /// Throws before any network call when no keys are given, because the LoadKeysRequest
        /// constructor checks the key count.
        /// </summary>
        public override DatabaseObject[] LoadKeys(string table, params string[] keys)
        {
            return new LoadKeysRequest(this, table, keys).Call();
        }

        public override void LoadKeys(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
        {
            new LoadKeysRequest(this, table, keys).CallAsync(successCallback, errorCallback);
        }

        /// <summary>
        /// Asks for exactly one key and returns the first element of the reply array.
        /// </summary>
        public override DatabaseObject LoadOrCreate(string table, string key)
        {
            return LoadKeysOrCreate(table, new string[] { key })[0];
        }

        public override void LoadOrCreate(string table, string key, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
        {
            // Wraps the caller's callback so that it receives the first object of the reply array.
            LoadKeysOrCreate(table, new string[] { key }, successCallback == null ? null : delegate(DatabaseObject[] objs) { successCallback(objs[0]); }, errorCallback);
        }

        public override DatabaseObject[] LoadKeysOrCreate(string table, params string[] keys)
        {
            return loadKeysOrCreate(table, keys).Call();
        }

        public override void LoadKeysOrCreate(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
        {
            loadKeysOrCreate(table, keys).CallAsync(successCallback, errorCallback);
        }

        /// <summary>
        /// LoadExisting is set on the request. Each key becomes one NewDatabaseObject in the given
        /// table with no properties.
        /// </summary>
        private LoadKeysOrCreateRequest loadKeysOrCreate(string table, string[] keys)
        {            
            return new LoadKeysOrCreateRequest()
            {
                Owner = this,
                Channel = this.channel,
                LoadExisting = true,
                Table = table,
                Objects = IArrayExtensions.ConvertAll<string, PlayerIOChannel.NewDatabaseObject>(keys, k => new PlayerIOChannel.NewDatabaseObject()
                {
                    Key = k,
                    Table = table
                })
            };
        }

        /// <summary>
        /// Limit = 1 asks for at most one match. indexValue holds the values for the index fields
        /// in order, each converted by convertIndexValue.
        /// </summary>
        public override DatabaseObject LoadSingle(string table, string index, params object[] indexValue)
        {
            return new LoadSingleRequest()
            {
                Channel = channel,
                Owner = this,
                Table = table,
                Index = index,
                IndexValue = convertIndexValue(indexValue),
                Limit = 1
            }.Call();
        }

        public override void LoadSingle(string table, string index, object[] indexValue, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
        {
            new LoadSingleRequest()
            {
                Channel = channel,
                Owner = this,
                Table = table,
                Index = index,
                IndexValue = convertIndexValue(indexValue),
                Limit = 1
            }.CallAsync(successCallback, errorCallback);
        }

        /// <summary>
        /// The start and stop bounds share the same indexPath prefix and differ only in their last
        /// value. limit is passed through unchanged.
        /// </summary>
        public override DatabaseObject[] LoadRange(string table, string index, object[] indexPath, object start, object stop, int limit)
        {
            return new LoadRangeRequest()
            {
                Owner = this,
                Channel = channel,
                Table = table,
                Index = index,
                StartIndexValue = makeRange(indexPath, start),
                StopIndexValue = makeRange(indexPath, stop),
                Limit = limit
            }.Call();
        }

        public override void LoadRange(string table, string index, object[] indexPath, object start, object stop, int limit, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
        {
            new LoadRangeRequest()
            {
                Owner = this,
                Channel = channel,
                Table = table,
                Index = index,
                StartIndexValue = makeRange(indexPath, start),
                StopIndexValue = makeRange(indexPath, stop),
                Limit = limit
            }.CallAsync(successCallback, errorCallback);
        }

        /// <summary>
        /// Blocking save: saveChanges waits on the operation's IsDone and rethrows its error.
        /// </summary>
        protected override void DoSaveChanges(bool useOptimisticLocks, bool fullOverwrite, bool createIfMissing, params DatabaseObject[] objects)
        {
            saveChanges(useOptimisticLocks, fullOverwrite, createIfMissing, objects, false, null, null);
        }

        /// <summary>
        /// Callback save: saveChanges returns as soon as the operation is queued and any ready
        /// saves are started.
        /// </summary>
        protected override void DoSaveChanges(bool useOptimisticLocks, bool fullOverwrite, bool createIfMissing, DatabaseObject[] objects, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            saveChanges(useOptimisticLocks, fullOverwrite, createIfMissing, objects, true, successCallback, errorCallback);
        }

        /// <summary>
        /// Builds one SaveOperation, queues it behind earlier saves, and starts whatever can run
        /// now. Properties are captured at this point, so edits made to an object after this call
        /// are not part of this save.
        /// </summary>
        private void saveChanges(bool useOptimisticLocks, bool fullOverwrite, bool createIfMissing, DatabaseObject[] objects, bool callAsync, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            var saveOp = new SaveOperation()
            {
                Owner = this,
                Objects = new List<DatabaseObject>(objects.Length),
                TargetState = new List<PlayerIOChannel.Changeset>(objects.Length),
                FullOverwrite = fullOverwrite,
                UseOptimisticLocks = useOptimisticLocks,
                CreateIfMissing = createIfMissing,
                SuccessCallback = successCallback,
                ErrorCallback = errorCallback,
                CallAsync = callAsync
            };

            // Every object is checked before the operation is queued. A null or not-yet-stored
            // object throws here, and nothing from this call is queued.
            for (int i = 0; i != objects.Length; i++)
            {
                var obj = objects[i];
                if (obj == null || !obj.ExistsInDatabase)
                    throw new PlayerIOError(ErrorCode.GeneralError, "You can only save database objects that exists in the database");
                saveOp.Objects.Add(obj);
                // OnlyIfVersion holds the version the object has at the moment of this call. It
                // stays null when optimistic locks are off.
                saveOp.TargetState.Add(new PlayerIOChannel.Changeset()
                {
                    Changes = getAllProperties(obj),
                    Key = obj.Key,
                    OnlyIfVersion = useOptimisticLocks ? getVersion(obj) : null,
                    Table = obj.Table,
                    FullOverwrite = fullOverwrite
                });
            }

            // Queued under the lock because startSaves may be scanning the list from a completion
            // on another thread.
            lock (queuedSaves)
                queuedSaves.AddLast(saveOp);

            // May run this operation at once, or leave it queued while an earlier save of one of
            // its objects is still in flight.
            startSaves();

            if (!callAsync)
            {
                // SaveOperation.Done sets FinalError before it sets IsDone, so the error read next
                // is already final.
                saveOp.IsDone.WaitOne();
                if (saveOp.FinalError != null)
                    throw saveOp.FinalError;
            }
        }

        /// <summary>
        /// Chooses operations to run while holding the lock, but calls Execute only after the lock
        /// is released, so channel calls are not made while other threads wait on the queue.
        /// </summary>
        private void startSaves()
        {
            List<SaveOperation> saves = null;

            lock (queuedSaves)
            {
                for (LinkedListNode<SaveOperation> node = queuedSaves.First; node != null; node = node.Next)
                {
                    SaveOperation saveOp = node.Value;

                    bool canSave = true;

                    // An operation with an object still being saved stops the scan here. No later
                    // operation overtakes it, so saves of one object reach the channel in request
                    // order.
                    if (saveOp.HasObjectsSaving)
                    {
                        canSave = false;
                        break;
                    }

                    if (canSave)
                    {
                        // For each object of this operation, later queued operations that save the
                        // same object with the same FullOverwrite and UseOptimisticLocks settings
                        // hand over their target state, so this send carries the newest requested
                        // values. Example: saves A then B of one object are queued while an
                        // earlier save of it runs; when A starts, it sends B's properties.
                        for (int i = 0; i != saveOp.Objects.Count; i++)
                        {
                            var node2 = node.Next;
                            while (node2 != null)
                            {
                                var saveOp2 = node2.Value;
                                // Counts how many objects of saveOp2 are the current object of
                                // saveOp with matching flags; only the current object is compared.
                                int match = 0;
                                for (int j = 0; j < saveOp2.Objects.Count; j++)
                                {
                                    if (saveOp2.Objects[j] == saveOp.Objects[i] && saveOp2.FullOverwrite == saveOp.FullOverwrite && saveOp2.UseOptimisticLocks == saveOp.UseOptimisticLocks)
                                    {
                                        // Copies the whole later changeset, including its
                                        // OnlyIfVersion, into this operation's slot.
                                        saveOp.TargetState[i] = saveOp2.TargetState[j];
                                        match++;
                                    }
                                }
                                // A later operation is dropped only if every one of its objects
                                // was merged, it has no callbacks and it is async. Nobody waits on
                                // such an operation, and its state is already carried by this one.
                                // A sync caller's operation stays queued, since its caller waits on
                                // its IsDone.
                                if (match > 0 && match == saveOp2.Objects.Count && saveOp2.SuccessCallback == null && saveOp2.ErrorCallback == null && saveOp2.CallAsync)
                                {
                                    var old = node2.Next;
                                    queuedSaves.Remove(node2);
                                    node2 = old;
                                }
                                else
                                {
                                    node2 = node2.Next;
                                }
                            }
                        }
                        // Removed from the queue and flagged as saving while the lock is still
                        // held, so a concurrent scan sees these objects as busy.
                        queuedSaves.Remove(node);
                        saveOp.SetSaving(true);
                        if (saves == null)
                            saves = new List<SaveOperation>();
                        saves.Add(saveOp);
                    }
                }
            }

            if (saves != null)
            {
                foreach (SaveOperation saveOp in saves)
                    saveOp.Execute();
            }
        }

        /// <summary>
        /// Sends one delete for all given keys of a single table and blocks until the server
        /// answers.
        /// </summary>
        public override void DeleteKeys(string table, params string[] keys)
        {
            new PlayerIOChannel.DeleteObjectsCaller()
            {
                Channel = channel,
                ObjectIds = new List<PlayerIOChannel.DatabaseObjectId>(1)
                {
                    new PlayerIOChannel.DatabaseObjectId()
                    {
                        Table = table,
                        Keys = new List<string>(keys)
                    }
                }
            }.Call();
        }

        /// <summary>
        /// Same request as the blocking form, with the outcome reported through the callbacks.
        /// </summary>
        public override void DeleteKeys(string table, string[] keys, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            new PlayerIOChannel.DeleteObjectsCaller()
            {
                Channel = channel,
                ObjectIds = new List<PlayerIOChannel.DatabaseObjectId>(1)
                {
                    new PlayerIOChannel.DatabaseObjectId()
                    {
                        Table = table,
                        Keys = new List<string>(keys)
                    }
                }
            }.CallAsync(successCallback, errorCallback);
        }

        /// <summary>
        /// Deletes the objects whose index value lies between the two bounds built by makeRange,
        /// blocking until the server answers.
        /// </summary>
        public override void DeleteRange(string table, string index, object[] indexPath, object start, object stop)
        {
            new PlayerIOChannel.DeleteIndexRangeCaller()
            {
                Channel = channel,
                Table = table,
                Index = index,
                StartIndexValue = makeRange(indexPath, start),
                StopIndexValue = makeRange(indexPath, stop)
            }.Call();
        }

        public override void DeleteRange(string table, string index, object[] indexPath, object start, object stop, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            new PlayerIOChannel.DeleteIndexRangeCaller()
            {
                Channel = channel,
                Table = table,
                Index = index,
                StartIndexValue = makeRange(indexPath, start),
                StopIndexValue = makeRange(indexPath, stop)
            }.CallAsync(successCallback, errorCallback);
        }

        /// <summary>
        /// Appends tail to the indexPath prefix. Example: indexPath {'red', 3} with tail 10 gives
        /// {'red', 3, 10}. A null tail gives {'red', 3}, a null indexPath gives {10}, and both null
        /// give an empty list.
        /// </summary>
        private List<PlayerIOChannel.DatabaseValue> makeRange(object[] indexPath, object tail)
        {
            var array = new object[(indexPath == null ? 0 : indexPath.Length) + (tail == null ? 0 : 1)];
            if (indexPath != null)
                Array.Copy(indexPath, array, indexPath.Length);
            if (tail != null)
                array[array.Length - 1] = tail;
            return convertIndexValue(array);
        }

        /// <summary>
        /// Maps each value by its exact runtime type, so any type not listed, such as short or
        /// decimal, falls through to the throw. A null element fails at GetType.
        /// </summary>
        private List<PlayerIOChannel.DatabaseValue> convertIndexValue(params object[] values)
        {
            return IArrayExtensions.ConvertAll<object, PlayerIOChannel.DatabaseValue>(values, value =>
                {
                    Type type = value.GetType();
                    if (type == typeof(string))
                        return new PlayerIOChannel.DatabaseValue() { ValueType = PlayerIOChannel.DbValueType.String, String = (string)value };
                    if (type == typeof(int))
                        return new PlayerIOChannel.DatabaseValue() { ValueType = PlayerIOChannel.DbValueType.Int, Int = (int)value };
                    if (type == typeof(uint))
                        return new PlayerIOChannel.DatabaseValue() { ValueType = PlayerIOChannel.DbValueType.UInt, UInt = (uint)value };
                    if (type == typeof(long))
                        return new PlayerIOChannel.DatabaseValue() { ValueType = PlayerIOChannel.DbValueType.Long, Long = (long)value };
                    if (type == typeof(float))
                        return new PlayerIOChannel.DatabaseValue() { ValueType = PlayerIOChannel.DbValueType.Float, Float = (float)value };
                    if (type == typeof(bool))
                        return new PlayerIOChannel.DatabaseValue() { ValueType = PlayerIOChannel.DbValueType.Bool, Bool = (bool)value };
                    if (type == typeof(double))
                        return new PlayerIOChannel.DatabaseValue() { ValueType = PlayerIOChannel.DbValueType.Double, Double = (double)value };
                    // DateTime is sent as whole milliseconds since the Unix epoch. The subtraction
                    // ignores DateTime.Kind, so local and UTC values are treated alike. Example:
                    // one day after the epoch gives 86400000.
                    if (type == typeof(DateTime))
                        return new PlayerIOChannel.DatabaseValue() { ValueType = PlayerIOChannel.DbValueType.DateTime, DateTime = (long)((DateTime)value - new DateTime(1970, 1, 1)).TotalMilliseconds };
                    throw new PlayerIOError(ErrorCode.InternalError, "You cannot use the type " + type.Name + " in an index value");
                });
        }

        /// <summary>
        /// These wrappers route to the static DatabaseCore helpers. The core is keyed by string for
        /// objects and by int for arrays.
        /// </summary>
        private static string getVersion(DatabaseObject obj)
        {
            return DatabaseCore<string>.GetVersion(obj);
        }

        private static void setVersion(DatabaseObject obj, string newVersion)
        {
            DatabaseCore<string>.SetVersion(obj, newVersion);
        }

        private static DatabaseCore<string> getCore(DatabaseObject obj)
        {
            return DatabaseCore<string>.GetCore(obj);
        }

        private static DatabaseCore<int> getCore(DatabaseArray arr)
        {
            return DatabaseCore<int>.GetCore(arr);
        }

        /// <summary>
        /// Gives a BuyItemInfo's properties in the same wire form as a database object, by reading
        /// its string-keyed core.
        /// </summary>
        internal static List<PlayerIOChannel.DatabaseProperty> GetProperties(BuyItemInfo item)
        {
            return getAllProperties(DatabaseCore<string>.GetCore(item));
        }

        /// <summary>
        /// Computes the property list that turns current into target. Names missing from current,
        /// or with a different type, are sent whole, and equal scalars are left out. Nested objects
        /// and arrays are diffed recursively and always emitted, even when the inner diff is empty.
        /// Names found only in current are sent with a null Value. Example: current {a=1, b='x'}
        /// and target {a=2, c=true} give a=2, c=true, b=null.
        /// </summary>
        private static List<PlayerIOChannel.DatabaseProperty> getChanges(List<PlayerIOChannel.DatabaseProperty> current, List<PlayerIOChannel.DatabaseProperty> target)
        {
            List<PlayerIOChannel.DatabaseProperty> retval = new List<PlayerIOChannel.DatabaseProperty>();

            foreach (var tp in target)
            {
                PlayerIOChannel.DatabaseValue cp = null;

                // A null current means nothing is recorded as stored, so every target property is
                // treated as new.
                if (current != null)
                {
                    foreach (var fov in current)
                    {
                        if (fov.Name == tp.Name)
                        {
                            cp = fov.Value;
                            break;
                        }
                    }
                }

                if (cp == null || cp.ValueType != tp.Value.ValueType)
                {
                    retval.Add(tp);
                }
                else
                {
                    switch (tp.Value.ValueType)
                    {
                        case PlayerIOChannel.DbValueType.Obj:
                            // cp is known here to be an object of the same type, so the inner diff
                            // compares the two property lists.
                            List<PlayerIOChannel.DatabaseProperty> innerDiff = cp != null && cp.ValueType == PlayerIOChannel.DbValueType.Obj ? getChanges(cp.ObjectProperties, tp.Value.ObjectProperties) : tp.Value.ObjectProperties;
                            retval.Add(new PlayerIOChannel.DatabaseProperty()
                            {
                                Name = tp.Name,
                                Value = new PlayerIOChannel.DatabaseValue()
                                {
                                    ValueType = PlayerIOChannel.DbValueType.Obj,
                                    ObjectProperties = innerDiff
                                }
                            });
                            break;
                        case PlayerIOChannel.DbValueType.Array:
                            List<PlayerIOChannel.DataArray> innerDiffs = cp != null && cp.ValueType == PlayerIOChannel.DbValueType.Array ? getChanges(cp.ArrayProperties, tp.Value.ArrayProperties) : tp.Value.ArrayProperties;
                            retval.Add(new PlayerIOChannel.DatabaseProperty()
                            {
                                Name = tp.Name,
                                Value = new PlayerIOChannel.DatabaseValue()
                                {
                                    ValueType = PlayerIOChannel.DbValueType.Array,
                                    ArrayProperties = innerDiffs
                                }
                            });
                            break;
                        case PlayerIOChannel.DbValueType.String: if (cp.String != tp.Value.String) retval.Add(tp); break;
                        case PlayerIOChannel.DbValueType.Int: if (cp.Int != tp.Value.Int) retval.Add(tp); break;
                        case PlayerIOChannel.DbValueType.UInt: if (cp.UInt != tp.Value.UInt) retval.Add(tp); break;
                        case PlayerIOChannel.DbValueType.Long: if (cp.Long != tp.Value.Long) retval.Add(tp); break;
                        case PlayerIOChannel.DbValueType.Bool: if (cp.Bool != tp.Value.Bool) retval.Add(tp); break;
                        case PlayerIOChannel.DbValueType.Float: if (cp.Float != tp.Value.Float) retval.Add(tp); break;
                        case PlayerIOChannel.DbValueType.Double: if (cp.Double != tp.Value.Double) retval.Add(tp); break;
                        // Byte arrays are compared by content through equal, not by reference.
                        case PlayerIOChannel.DbValueType.ByteArray: if (!equal(cp.ByteArray, tp.Value.ByteArray)) retval.Add(tp); break;
                        case PlayerIOChannel.DbValueType.DateTime: if (cp.DateTime != tp.Value.DateTime) retval.Add(tp); break;
                    }
                }
            }

            // Second pass: any name present in current but absent from target becomes an entry
            // with a null Value.
            if (current != null)
            {
                foreach (var fo in current)
                {
                    bool found = false;
                    foreach (var to in target)
                    {
                        if (fo.Name == to.Name)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        retval.Add(new PlayerIOChannel.DatabaseProperty()
                        {
                            Name = fo.Name,
                            Value = null
                        });
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Same algorithm as the property version, but array elements are matched by Index instead
        /// of Name. An element present only in current yields an entry with a null Value at that
        /// index.
        /// </summary>
        private static List<PlayerIOChannel.DataArray> getChanges(List<PlayerIOChannel.DataArray> current, List<PlayerIOChannel.DataArray> target)
        {
            List<PlayerIOChannel.DataArray> retval = new List<PlayerIOChannel.DataArray>();

            foreach (var tp in target)
            {
                PlayerIOChannel.DatabaseValue cp = null;

                if (current != null)
                {
                    foreach (var fov in current)
                    {
                        if (fov.Index == tp.Index)
                        {
                            cp = fov.Value;
                            break;
                        }
                    }
                }

                if (cp == null || cp.ValueType != tp.Value.ValueType)
                {
                    retval.Add(tp);
                }
                else
                {
                    switch (tp.Value.ValueType)
                    {
                        case PlayerIOChannel.DbValueType.Obj:
                            List<PlayerIOChannel.DatabaseProperty> innerDiff = cp != null && cp.ValueType == PlayerIOChannel.DbValueType.Obj ? getChanges(cp.ObjectProperties, tp.Value.ObjectProperties) : tp.Value.ObjectProperties;
                            retval.Add(new PlayerIOChannel.DataArray()
                            {
                                Index = tp.Index,
                                Value = new PlayerIOChannel.DatabaseValue()
                                {
                                    ValueType = PlayerIOChannel.DbValueType.Obj,
                                    ObjectProperties = innerDiff
                                }
                            });
                            break;
                        case PlayerIOChannel.DbValueType.Array:
                            List<PlayerIOChannel.DataArray> innerDiffs = cp != null && cp.ValueType == PlayerIOChannel.DbValueType.Array ? getChanges(cp.ArrayProperties, tp.Value.ArrayProperties) : tp.Value.ArrayProperties;
                            retval.Add(new PlayerIOChannel.DataArray()
                            {
                                Index = tp.Index,
                                Value = new PlayerIOChannel.DatabaseValue()
                                {
                                    ValueType = PlayerIOChannel.DbValueType.Array,
                                    ArrayProperties = innerDiffs
                                }
                            });
                            break;
                        case PlayerIOChannel.DbValueType.String: if (cp.String != tp.Value.String) retval.Add(tp); break;
                        case PlayerIOChannel.DbValueType.Int: if (cp.Int != tp.Value.Int) retval.Add(tp); break;
                        case PlayerIOChannel.DbValueType.UInt: if (cp.UInt != tp.Value.UInt) retval.Add(tp); break;
                        case PlayerIOChannel.DbValueType.Long: if (cp.Long != tp.Value.Long) retval.Add(tp); break;
                        case PlayerIOChannel.DbValueType.Bool: if (cp.Bool != tp.Value.Bool) retval.Add(tp); break;
                        case PlayerIOChannel.DbValueType.Float: if (cp.Float != tp.Value.Float) retval.Add(tp); break;
                        case PlayerIOChannel.DbValueType.Double: if (cp.Double != tp.Value.Double) retval.Add(tp); break;
                        case PlayerIOChannel.DbValueType.ByteArray: if (!equal(cp.ByteArray, tp.Value.ByteArray)) retval.Add(tp); break;
                        case PlayerIOChannel.DbValueType.DateTime: if (cp.DateTime != tp.Value.DateTime) retval.Add(tp); break;
                    }
                }
            }

            if (current != null)
            {
                foreach (var fo in current)
                {
                    bool found = false;
                    foreach (var to in target)
                    {
                        if (fo.Index == to.Index)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        retval.Add(new PlayerIOChannel.DataArray()
                        {
                            Index = fo.Index,
                            Value = null
                        });
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Content comparison. Two nulls count as equal and exactly one null as different;
        /// otherwise the lengths and then each byte must match.
        /// </summary>
        private static bool equal(byte[] a, byte[] b)
        {
            if (a == null && b == null)
                return true;
            else if (a == null && b != null || b == null && a != null)
                return false;
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i != a.Length; i++)
            {
                if (a[i] != b[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Full snapshot of an object's current values. It is used for creates, for save targets,
        /// and, after a successful save, as the ServerState that later diffs compare against.
        /// </summary>
        private static List<PlayerIOChannel.DatabaseProperty> getAllProperties(DatabaseObject obj)
        {
            return getAllProperties(DatabaseCore<string>.GetCore(obj));
        }

        /// <summary>
        /// Walks the core's value map. Nested objects and arrays expand recursively into Obj and
        /// Array wire values, and every other kind goes through getValue, so the result is built
        /// from new wire objects.
        /// </summary>
        private static List<PlayerIOChannel.DatabaseProperty> getAllProperties(DatabaseCore<string> core)
        {
            var retval = new List<PlayerIOChannel.DatabaseProperty>();

            foreach (var kvp in core.Values)
            {
                switch (kvp.Value.Kind)
                {
                    case DbValueType.Obj:
                        retval.Add(new PlayerIOChannel.DatabaseProperty()
                        {
                            Name = kvp.Key,
                            Value = new PlayerIOChannel.DatabaseValue()
                            {
                                ValueType = PlayerIOChannel.DbValueType.Obj,
                                ObjectProperties = getAllProperties(getCore(kvp.Value.GetObject()))
                            }
                        });
                        break;
                    case DbValueType.Array:
                        retval.Add(new PlayerIOChannel.DatabaseProperty()
                        {
                            Name = kvp.Key,
                            Value = new PlayerIOChannel.DatabaseValue()
                            {
                                ValueType = PlayerIOChannel.DbValueType.Array,
                                ArrayProperties = getAllProperties(getCore(kvp.Value.GetArray()))
                            }
                        });
                        break;
                    default:
                        retval.Add(new PlayerIOChannel.DatabaseProperty()
                        {
                            Name = kvp.Key,
                            Value = getValue(kvp.Value)
                        });
                        break;
                }
            }

            return retval;
        }

        /// <summary>
        /// Array counterpart: each element becomes a DataArray keyed by its integer index, and
        /// nested values recurse the same way.
        /// </summary>
        private static List<PlayerIOChannel.DataArray> getAllProperties(DatabaseCore<int> core)
        {
            var retval = new List<PlayerIOChannel.DataArray>();

            foreach (var kvp in core.Values)
            {
                switch (kvp.Value.Kind)
                {
                    case DbValueType.Obj:
                        retval.Add(new PlayerIOChannel.DataArray()
                        {
                            Index = kvp.Key,
                            Value = new PlayerIOChannel.DatabaseValue()
                            {
                                ValueType = PlayerIOChannel.DbValueType.Obj,
                                ObjectProperties = getAllProperties(getCore(kvp.Value.GetObject()))
                            }
                        });
                        break;
                    case DbValueType.Array:
                        retval.Add(new PlayerIOChannel.DataArray()
                        {
                            Index = kvp.Key,
                            Value = new PlayerIOChannel.DatabaseValue()
                            {
                                ValueType = PlayerIOChannel.DbValueType.Array,
                                ArrayProperties = getAllProperties(getCore(kvp.Value.GetArray()))
                            }
                        });
                        break;
                    default:
                        retval.Add(new PlayerIOChannel.DataArray()
                        {
                            Index = kvp.Key,
                            Value = getValue(kvp.Value)
                        });
                        break;
                }
            }

            return retval;
        }

        /// <summary>
        /// Converts one stored value to its wire form. The scalar cases match the index conversion
        /// in convertIndexValue, including DateTime as epoch milliseconds.
        /// </summary>
        private static PlayerIOChannel.DatabaseValue getValue(DbValue value)
        {
            switch (value.Kind)
            {
                case DbValueType.String:
                    return new PlayerIOChannel.DatabaseValue()
                    {
                        ValueType = PlayerIOChannel.DbValueType.String,
                        String = value.GetString()
                    };
                case DbValueType.Int:
                    return new PlayerIOChannel.DatabaseValue()
                    {
                        ValueType = PlayerIOChannel.DbValueType.Int,
                        Int = value.GetInt()
                    };
                case DbValueType.UInt:
                    return new PlayerIOChannel.DatabaseValue()
                    {
                        ValueType = PlayerIOChannel.DbValueType.UInt,
                        UInt = value.GetUInt()
                    };
                case DbValueType.Long:
                    return new PlayerIOChannel.DatabaseValue()
                    {
                        ValueType = PlayerIOChannel.DbValueType.Long,
                        Long = value.GetLong()
                    };
                case DbValueType.Bool:
                    return new PlayerIOChannel.DatabaseValue()
                    {
                        ValueType = PlayerIOChannel.DbValueType.Bool,
                        Bool = value.GetBool()
                    };
                case DbValueType.Float:
                    return new PlayerIOChannel.DatabaseValue()
                    {
                        ValueType = PlayerIOChannel.DbValueType.Float,
                        Float = value.GetFloat()
                    };
                case DbValueType.Double:
                    return new PlayerIOChannel.DatabaseValue()
                    {
                        ValueType = PlayerIOChannel.DbValueType.Double,
                        Double = value.GetDouble()
                    };
                case DbValueType.ByteArray:
                    // The bytes are copied into a new array, so changing the object's array
                    // afterwards cannot alter a pending save or the recorded server state.
                    var srcBytes = value.GetBytes();
                    var dstBytes = new byte[srcBytes.Length];
                    Array.Copy(srcBytes, dstBytes, srcBytes.Length);
                    return new PlayerIOChannel.DatabaseValue()
                    {
                        ValueType = PlayerIOChannel.DbValueType.ByteArray,
                        ByteArray = dstBytes
                    };
                case DbValueType.DateTime:
                    return new PlayerIOChannel.DatabaseValue()
                    {
                        ValueType = PlayerIOChannel.DbValueType.DateTime,
                        DateTime = (long)(value.GetDateTime() - new DateTime(1970, 1, 1)).TotalMilliseconds
                    };
                // Obj and Array are handled here too, with nested values recursing through
                // getValue itself.
                case DbValueType.Obj:
                    var objms = getCore(value.GetObject()).Values;
                    var objsub = new List<PlayerIOChannel.DatabaseProperty>(objms.Count);
                    foreach (KeyValuePair<string, DbValue> kvp in objms)
                    {
                        objsub.Add(new PlayerIOChannel.DatabaseProperty()
                        {
                            Name = kvp.Key,
                            Value = getValue(kvp.Value)
                        });
                    }
                    return new PlayerIOChannel.DatabaseValue()
                    {
                        ValueType = PlayerIOChannel.DbValueType.Obj,
                        ObjectProperties = objsub
                    };
                case DbValueType.Array:
                    var arrms = getCore(value.GetArray()).Values;
                    var arrsub = new List<PlayerIOChannel.DataArray>(arrms.Count);
                    foreach (KeyValuePair<int, DbValue> kvp in arrms)
                    {
                        arrsub.Add(new PlayerIOChannel.DataArray()
                        {
                            Index = kvp.Key,
                            Value = getValue(kvp.Value)
                        });
                    }
                    return new PlayerIOChannel.DatabaseValue()
                    {
                        ValueType = PlayerIOChannel.DbValueType.Array,
                        ArrayProperties = arrsub
                    };
                default:
                    // Any kind not listed above throws.
                    throw new Exception("Unexpected DbValueType:" + value.Kind);
            }
        }
        /// <summary>
        /// Turns a create reply into a DatabaseObject holding the properties that were sent. The
        /// key and version come from the first object in the reply.
        /// </summary>
        public class CreateObjectsRequest : PlayerIOChannel.CreateObjectsCaller<DatabaseObject>
        {
            public BigDB Owner;
            public string Table;
            public List<PlayerIOChannel.DatabaseProperty> Properties;

            public override DatabaseObject Convert(PlayerIOChannel.CreateObjectsOutput output)
            {
                return new ServerDatabaseObject(Owner, Table, output.Objects[0].Key, output.Objects[0].Version, Properties, false);
            }
        }

        /// <summary>
        /// Builds the player object from the reply. Unlike the other requests here, it passes true
        /// as the last ServerDatabaseObject argument.
        /// </summary>
        public class LoadMyPlayerObjectRequest : PlayerIOChannel.LoadMyPlayerObjectCaller<DatabaseObject>
        {
            public BigDB Owner;

            public override DatabaseObject Convert(PlayerIOChannel.LoadMyPlayerObjectOutput output)
            {
                return new ServerDatabaseObject(Owner, "PlayerObjects", output.PlayerObject.Key, output.PlayerObject.Version, output.PlayerObject.Properties, true);
            }
        }

        /// <summary>
        /// Keeps the requested keys so that Convert can return results in the caller's order.
        /// </summary>
        public class LoadKeysRequest : PlayerIOChannel.LoadObjectsCaller<DatabaseObject[]>
        {
            public BigDB Owner;
            public string Table;
            public string[] Keys;

            public LoadKeysRequest(BigDBImpl owner, string table, string[] keys)
            {
                // An empty key list is rejected here, before any request is sent.
                if (keys.Length == 0)
                    throw new PlayerIOError(ErrorCode.GeneralError, "You must specify at least one key to load");
                this.Channel = owner.channel;
                this.Owner = owner;
                this.Table = table;
                this.Keys = keys;
                this.ObjectIds = new List<PlayerIOChannel.DatabaseObjectId>(1)
                {
                    new PlayerIOChannel.DatabaseObjectId()
                    {
                        Table = table,
                        Keys = new List<string>(keys)
                    }
                };
            }

            /// <summary>
            /// Looks up each requested key in the reply by linear search. Example: keys
            /// {'a','b','c'} with the reply holding only c and a give {a, null, c}. A null Objects
            /// list gives all nulls, and repeated keys are each built from the same reply entry.
            /// </summary>
            public override DatabaseObject[] Convert(PlayerIOChannel.LoadObjectsOutput output)
            {
                DatabaseObject[] retval = new DatabaseObject[Keys.Length];
                for (int i = 0; i != Keys.Length; i++)
                {
                    var key = Keys[i];
                    var obj = output.Objects == null ? null : output.Objects.Find(o => o.Key == key);
                    retval[i] = obj != null ? new ServerDatabaseObject(Owner, Table, obj.Key, obj.Version, obj.Properties, false) : null;
                }
                return retval;
            }
        }

        /// <summary>
        /// Reuses the create caller. Each reply entry becomes an object in Table, and a reply
        /// without objects gives an empty array.
        /// </summary>
        private class LoadKeysOrCreateRequest : PlayerIOChannel.CreateObjectsCaller<DatabaseObject[]>
        {
            public BigDB Owner;
            public string Table;

            public override DatabaseObject[] Convert(PlayerIOChannel.CreateObjectsOutput output)
            {
                if (output.Objects == null)
                    return new DatabaseObject[0];
                return IArrayExtensions.ConvertToArray<PlayerIOChannel.PlayerObject, ServerDatabaseObject>(output.Objects, obj => new ServerDatabaseObject(Owner, Table, obj.Key, obj.Version, obj.Properties, false));
            }
        }

        /// <summary>
        /// Table and the query fields come from the base caller type and are filled in when the
        /// request is built.
        /// </summary>
        public class LoadSingleRequest : PlayerIOChannel.LoadMatchingObjectsCaller<DatabaseObject>
        {
            public BigDB Owner;

            public override DatabaseObject Convert(PlayerIOChannel.LoadMatchingObjectsOutput output)
            {
                // No match gives null rather than an error.
                if (output.Objects == null)
                    return null;
                return new ServerDatabaseObject(Owner, Table, output.Objects[0].Key, output.Objects[0].Version, output.Objects[0].Properties, false);
            }
        }

        /// <summary>
        /// Each object in the range reply is converted in order, using the Table set on the base
        /// caller.
        /// </summary>
        public class LoadRangeRequest : PlayerIOChannel.LoadIndexRangeCaller<DatabaseObject[]>
        {
            public BigDB Owner;

            public override DatabaseObject[] Convert(PlayerIOChannel.LoadIndexRangeOutput output)
            {
                return IArrayExtensions.ConvertToArray<PlayerIOChannel.PlayerObject, ServerDatabaseObject>(output.Objects, o => new ServerDatabaseObject(Owner, Table, o.Key, o.Version, o.Properties, false));
            }
        }

        /// <summary>
        /// One queued save. It holds the objects, one target changeset per object, the flags the
        /// save was requested with, the caller's callbacks, and the signal a blocking caller waits
        /// on.
        /// </summary>
        private class SaveOperation
        {
            public BigDBImpl Owner;
            public List<DatabaseObject> Objects;
            public List<PlayerIOChannel.Changeset> TargetState;
            public bool FullOverwrite;
            public bool UseOptimisticLocks;
            public bool CreateIfMissing;
            public Callback SuccessCallback;
            public Callback<PlayerIOError> ErrorCallback;
            public bool CallAsync;
            /// <summary>
            /// Written in Done before IsDone is set; null means the save succeeded.
            /// </summary>
            public PlayerIOError FinalError;
            /// <summary>
            /// Starts unset. Done sets it, which releases a blocking saveChanges.
            /// </summary>
            public ManualResetEvent IsDone = new ManualResetEvent(false);

            /// <summary>
            /// True when any of the objects is flagged as being saved by an operation that is
            /// already running.
            /// </summary>
            public bool HasObjectsSaving
            {
                get
                {
                    foreach (var obj in Objects)
                    {
                        if (BigDBImpl.getCore(obj).IsSaving)
                            return true;
                    }

                    return false;
                }
            }

            /// <summary>
            /// Sets or clears the flag on every object. startSaves sets it when launching an
            /// operation, and Done clears it.
            /// </summary>
            public void SetSaving(bool value)
            {
                foreach (var obj in Objects)
                {
                    BigDBImpl.getCore(obj).IsSaving = value;
                }
            }

            /// <summary>
            /// Completes the operation. Saving flags are cleared first so the startSaves call right
            /// after can launch the next queued save of the same objects. The result is then
            /// recorded and signalled, and at most one callback runs, with any exception it throws
            /// swallowed.
            /// </summary>
            public void Done(PlayerIOError error)
            {
                SetSaving(false);
                Owner.startSaves();
                FinalError = error;
                IsDone.Set();
                if (error == null && SuccessCallback != null)
                {
                    try
                    {
                        SuccessCallback();
                    }
                    catch { }
                }
                else if (error != null && ErrorCallback != null)
                {
                    try
                    {
                        ErrorCallback(error);
                    }
                    catch { }
                }
            }

            /// <summary>
            /// Sends only what differs from each object's last known server state, and skips
            /// objects that have nothing to change.
            /// </summary>
            public void Execute()
            {
                List<PlayerIOChannel.Changeset> updatedTargets = new List<PlayerIOChannel.Changeset>();
                bool[] hasChanged = new bool[TargetState.Count];
                for (int i = 0; i != TargetState.Count; i++)
                {
                    // ServerState is the property list recorded after the last successful save.
                    // When it is null, or the changeset is a FullOverwrite, the full target is
                    // sent instead of a diff.
                    List<PlayerIOChannel.DatabaseProperty> currentState = BigDBImpl.getCore(Objects[i]).ServerState as List<PlayerIOChannel.DatabaseProperty>;
                    List<PlayerIOChannel.DatabaseProperty> changes = currentState == null || TargetState[i].FullOverwrite ? TargetState[i].Changes : BigDBImpl.getChanges(currentState, TargetState[i].Changes);
                    // A FullOverwrite changeset is sent even when it is empty. Otherwise an object
                    // with no differences is left out, and hasChanged stays false for it.
                    if (changes.Count > 0 || TargetState[i].FullOverwrite)
                    {
                        updatedTargets.Add(new PlayerIOChannel.Changeset()
                        {
                            Changes = changes,
                            FullOverwrite = TargetState[i].FullOverwrite,
                            Key = TargetState[i].Key,
                            OnlyIfVersion = TargetState[i].OnlyIfVersion,
                            Table = TargetState[i].Table
                        });
                        hasChanged[i] = true;
                    }
                }

                if (updatedTargets.Count > 0)
                {
                    // All changed objects go out in one call. newVersions is read in the order of
                    // updatedTargets, so j advances only for objects marked in hasChanged.
                    // Example: objects 0 and 2 changed but 1 did not, so newVersions[0] goes to
                    // object 0 and newVersions[1] to object 2.
                    Owner.channel.SaveObjectChanges(PlayerIOChannel.LockType.LockAll, updatedTargets, CreateIfMissing, delegate(List<string> newVersions)
                    {
                        int j = 0;
                        for (int i = 0; i != Objects.Count; i++)
                        {
                            if (hasChanged[i])
                            {
                                var obj = Objects[i];
                                setVersion(obj, newVersions[j++]);
                                // The full target, not the diff, becomes the new ServerState, so
                                // the next save compares against everything now stored.
                                BigDBImpl.getCore(obj).ServerState = TargetState[i].Changes;
                            }
                        }
                        Done(null);
                    }, delegate(PlayerIOError error)
                    {
                        Done(error);
                    });
                }
                else
                {
                    // With nothing to send, Done still runs, but on a pool thread separate from
                    // the one calling Execute.
                    PlayerIOThreadPool.QueueUserWorkItem(new WaitCallback(delegate { Done(null); }), null);
                }
            }
        }
    }
}
