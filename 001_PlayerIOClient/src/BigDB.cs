/*
 * Declares the database contract that a concrete implementation fills in. Each operation on
 * tables, keys and index ranges is abstract and comes as a pair: a blocking form that returns its
 * result, and a callback form that passes the result to a success callback or a PlayerIOError to
 * an error callback. Saving is the one path that runs through this base. The internal
 * InternalDoSaveChanges overloads forward to the protected DoSaveChanges overloads, so the save
 * itself lives in the implementation while only code in this assembly can start one.
 */
using PlayerIOClient.Internal;

namespace PlayerIOClient
{
    /// <summary>
    /// The game's database: objects are stored by table and key, and found by key or by index.
    /// Each call has a blocking form and a form that reports through callbacks.
    /// </summary>
    public abstract class BigDB
    {
        public abstract DatabaseObject CreateObject(string table, string key, DatabaseObject obj);
        public abstract void CreateObject(string table, string key, DatabaseObject obj, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback);

        public abstract DatabaseObject LoadMyPlayerObject();
        public abstract void LoadMyPlayerObject(Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback);

        public abstract DatabaseObject Load(string table, string key);
        public abstract void Load(string table, string key, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback);

        /// <summary>
        /// The params form accepts keys one by one or as an array; the callback form takes a plain
        /// array, since a params parameter must come last and the callbacks follow it.
        /// </summary>
        public abstract DatabaseObject[] LoadKeys(string table, params string[] keys);
        public abstract void LoadKeys(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback);

        public abstract DatabaseObject LoadOrCreate(string table, string key);
        public abstract void LoadOrCreate(string table, string key, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback);

        public abstract DatabaseObject[] LoadKeysOrCreate(string table, params string[] keys);
        public abstract void LoadKeysOrCreate(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback);

        /// <summary>
        /// As with LoadKeys, only the blocking form takes indexValue as params; the callback form
        /// needs an explicit array ahead of its callbacks.
        /// </summary>
        public abstract DatabaseObject LoadSingle(string table, string index, params object[] indexValue);
        public abstract void LoadSingle(string table, string index, object[] indexValue, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback);

        public abstract DatabaseObject[] LoadRange(string table, string index, object[] indexPath, object start, object stop, int limit);
        public abstract void LoadRange(string table, string index, object[] indexPath, object start, object stop, int limit, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback);

        public abstract void DeleteKeys(string table, params string[] keys);
        public abstract void DeleteKeys(string table, string[] keys, Callback successCallback, Callback<PlayerIOError> errorCallback);

        public abstract void DeleteRange(string table, string index, object[] indexPath, object start, object stop);
        public abstract void DeleteRange(string table, string index, object[] indexPath, object start, object stop, Callback successCallback, Callback<PlayerIOError> errorCallback);

        /// <summary>
        /// The three flags pass from InternalDoSaveChanges to here unchanged; this base never reads
        /// or combines them, so what they mean is left entirely to the implementation.
        /// </summary>
        protected abstract void DoSaveChanges(bool useOptimisticLocks, bool fullOverwrite, bool createIfMissing, params DatabaseObject[] objects);
        protected abstract void DoSaveChanges(bool useOptimisticLocks, bool fullOverwrite, bool createIfMissing, DatabaseObject[] objects, Callback successCallback, Callback<PlayerIOError> errorCallback);

        /// <summary>
        /// DatabaseObject.Save comes in here; the save itself is the implementation's DoSaveChanges.
        /// </summary>
        internal void InternalDoSaveChanges(bool useOptimisticLock, bool fullOverwrite, bool createIfMissing, DatabaseObject[] objects)
        {
            DoSaveChanges(useOptimisticLock, fullOverwrite, createIfMissing, objects);
        }

        /// <summary>
        /// Same forwarding as the blocking overload; both callbacks reach DoSaveChanges exactly as
        /// given, null included, with no wrapping added here.
        /// </summary>
        internal void InternalDoSaveChanges(bool useOptimisticLock, bool fullOverwrite, bool createIfMissing, DatabaseObject[] objects, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            DoSaveChanges(useOptimisticLock, fullOverwrite, createIfMissing, objects, successCallback, errorCallback);
        }
    }
}
