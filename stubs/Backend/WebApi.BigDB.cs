// Stand-in for the backend's web API: BigDB, the object database (calls 82-103). Tables live in memory as
// objects by key, each with a version that every save moves on; a save applies the changes as sent (a
// nested object or array of the stored kind takes its inner changes, a property without a value is
// removed), and is refused when it names a version the object no longer has. An index is the property of
// the same name, ordered by its value (values of different kinds are ordered by kind; only the first index
// value is used; a range includes both ends, and a missing end leaves it open). Creating an existing key is
// refused unless the call asks to load it. The player object is the caller's key in table "PlayerObjects".
using System;
using System.Collections.Generic;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Kind = PlayerIOClient.Internal.PlayerIOChannel.DbValueType;
using Stored = PlayerIOClient.Internal.PlayerIOChannel.PlayerObject;
using Value = PlayerIOClient.Internal.PlayerIOChannel.DatabaseValue;
using Property = PlayerIOClient.Internal.PlayerIOChannel.DatabaseProperty;
using Item = PlayerIOClient.Internal.PlayerIOChannel.DataArray;

namespace Backend
{
	public partial class WebApi
	{
		private readonly Dictionary<string, Dictionary<string, Stored>> tables = new Dictionary<string, Dictionary<string, Stored>>();
		private int lastVersion;

		private Dictionary<string, Stored> Table(string name)
		{
			Dictionary<string, Stored> table;
			if (!tables.TryGetValue(name, out table)) tables[name] = table = new Dictionary<string, Stored>();
			return table;
		}

		private string NextVersion()
		{
			return (++lastVersion).ToString();
		}

		[Call(82)]
		private PlayerIOChannel.CreateObjectsOutput CreateObjects(PlayerIOChannel.CreateObjectsArgs args)
		{
			PlayerIOChannel.CreateObjectsOutput output = new PlayerIOChannel.CreateObjectsOutput { Objects = new List<Stored>() };
			foreach (PlayerIOChannel.NewDatabaseObject o in args.Objects ?? new List<PlayerIOChannel.NewDatabaseObject>())
			{
				if (String.IsNullOrEmpty(o.Key)) throw new ApiError(ErrorCode.GeneralError, "An object needs a key");
				Stored existing;
				if (Table(o.Table).TryGetValue(o.Key, out existing) && !args.LoadExisting) throw new ApiError(ErrorCode.GeneralError, "The key " + o.Key + " already exists in " + o.Table);
				if (existing == null) Table(o.Table)[o.Key] = existing = new Stored { Key = o.Key, Version = NextVersion(), Properties = o.Properties ?? new List<Property>() };
				output.Objects.Add(existing);
			}
			return output;
		}

		[Call(85)]
		private PlayerIOChannel.LoadObjectsOutput LoadObjects(PlayerIOChannel.LoadObjectsArgs args)
		{
			PlayerIOChannel.LoadObjectsOutput output = new PlayerIOChannel.LoadObjectsOutput { Objects = new List<Stored>() };
			foreach (PlayerIOChannel.DatabaseObjectId ids in args.ObjectIds ?? new List<PlayerIOChannel.DatabaseObjectId>())
				foreach (string key in ids.Keys ?? new List<string>())
				{
					Stored o;
					if (Table(ids.Table).TryGetValue(key, out o)) output.Objects.Add(o);
				}
			return output;
		}

		/// <summary>
		/// Every changeset is checked before any is applied, so a refused save changes nothing.
		/// </summary>
		[Call(88)]
		private PlayerIOChannel.SaveObjectChangesOutput SaveObjectChanges(PlayerIOChannel.SaveObjectChangesArgs args)
		{
			List<PlayerIOChannel.Changeset> changesets = args.Changesets ?? new List<PlayerIOChannel.Changeset>();
			foreach (PlayerIOChannel.Changeset c in changesets)
			{
				Stored o;
				if (!Table(c.Table).TryGetValue(c.Key, out o) && !args.CreateIfMissing) throw new ApiError(ErrorCode.GeneralError, "No object " + c.Key + " in " + c.Table);
				if (o != null && c.OnlyIfVersion != null && c.OnlyIfVersion != o.Version) throw new ApiError(ErrorCode.GeneralError, "The object " + c.Key + " in " + c.Table + " was changed since version " + c.OnlyIfVersion);
			}
			PlayerIOChannel.SaveObjectChangesOutput output = new PlayerIOChannel.SaveObjectChangesOutput { Versions = new List<string>() };
			foreach (PlayerIOChannel.Changeset c in changesets)
			{
				Stored o;
				if (!Table(c.Table).TryGetValue(c.Key, out o)) Table(c.Table)[c.Key] = o = new Stored { Key = c.Key, Properties = new List<Property>() };
				if (c.FullOverwrite) o.Properties = new List<Property>();
				Apply(o.Properties, c.Changes);
				output.Versions.Add(o.Version = NextVersion());
			}
			return output;
		}

		[Call(91)]
		private PlayerIOChannel.DeleteObjectsOutput DeleteObjects(PlayerIOChannel.DeleteObjectsArgs args)
		{
			foreach (PlayerIOChannel.DatabaseObjectId ids in args.ObjectIds ?? new List<PlayerIOChannel.DatabaseObjectId>())
				foreach (string key in ids.Keys ?? new List<string>())
					Table(ids.Table).Remove(key);
			return new PlayerIOChannel.DeleteObjectsOutput();
		}

		[Call(94)]
		private PlayerIOChannel.LoadMatchingObjectsOutput LoadMatchingObjects(PlayerIOChannel.LoadMatchingObjectsArgs args)
		{
			return new PlayerIOChannel.LoadMatchingObjectsOutput { Objects = InRange(args.Table, args.Index, args.IndexValue, args.IndexValue, args.Limit) };
		}

		[Call(97)]
		private PlayerIOChannel.LoadIndexRangeOutput LoadIndexRange(PlayerIOChannel.LoadIndexRangeArgs args)
		{
			return new PlayerIOChannel.LoadIndexRangeOutput { Objects = InRange(args.Table, args.Index, args.StartIndexValue, args.StopIndexValue, args.Limit) };
		}

		[Call(100)]
		private PlayerIOChannel.DeleteIndexRangeOutput DeleteIndexRange(PlayerIOChannel.DeleteIndexRangeArgs args)
		{
			foreach (Stored o in InRange(args.Table, args.Index, args.StartIndexValue, args.StopIndexValue, int.MaxValue))
				Table(args.Table).Remove(o.Key);
			return new PlayerIOChannel.DeleteIndexRangeOutput();
		}

		/// <summary>
		/// A player without a stored object gets an empty one that is not stored; its first save
		/// creates it.
		/// </summary>
		[Call(103)]
		private PlayerIOChannel.LoadMyPlayerObjectOutput LoadMyPlayerObject(PlayerIOChannel.LoadMyPlayerObjectArgs args)
		{
			Stored o;
			if (!Table("PlayerObjects").TryGetValue(Caller, out o)) o = new Stored { Key = Caller };
			return new PlayerIOChannel.LoadMyPlayerObjectOutput { PlayerObject = o };
		}

		private static void Apply(List<Property> stored, List<Property> changes)
		{
			foreach (Property change in changes ?? new List<Property>())
			{
				int at = stored.FindIndex(p => p.Name == change.Name);
				if (at >= 0 && change.Value != null && Merge(stored[at].Value, change.Value)) continue;
				if (at >= 0) stored.RemoveAt(at);
				if (change.Value != null) stored.Add(change);
			}
		}

		private static void Apply(List<Item> stored, List<Item> changes)
		{
			foreach (Item change in changes ?? new List<Item>())
			{
				int at = stored.FindIndex(p => p.Index == change.Index);
				if (at >= 0 && change.Value != null && Merge(stored[at].Value, change.Value)) continue;
				if (at >= 0) stored.RemoveAt(at);
				if (change.Value != null) stored.Add(change);
			}
		}

		/// <summary>
		/// Applies a nested object's or array's changes to the stored one of the same kind; false
		/// when the change replaces the stored value instead.
		/// </summary>
		private static bool Merge(Value stored, Value change)
		{
			if (stored == null || stored.ValueType != change.ValueType) return false;
			if (change.ValueType == Kind.Obj) Apply(stored.ObjectProperties ?? (stored.ObjectProperties = new List<Property>()), change.ObjectProperties);
			else if (change.ValueType == Kind.Array) Apply(stored.ArrayProperties ?? (stored.ArrayProperties = new List<Item>()), change.ArrayProperties);
			else return false;
			return true;
		}

		/// <summary>
		/// The table's objects whose index property lies from start to stop, ordered by it, at most limit.
		/// </summary>
		private List<Stored> InRange(string table, string index, List<Value> start, List<Value> stop, int limit)
		{
			List<Stored> found = new List<Stored>();
			foreach (Stored o in Table(table).Values)
			{
				Value v = IndexValue(o, index);
				if (v != null && (start == null || start.Count == 0 || Compare(v, start[0]) >= 0) && (stop == null || stop.Count == 0 || Compare(v, stop[0]) <= 0)) found.Add(o);
			}
			found.Sort((a, b) => { int c = Compare(IndexValue(a, index), IndexValue(b, index)); return c != 0 ? c : String.CompareOrdinal(a.Key, b.Key); });
			return found.GetRange(0, Math.Min(Math.Max(limit, 0), found.Count));
		}

		private static Value IndexValue(Stored o, string index)
		{
			Property p = o.Properties == null ? null : o.Properties.Find(x => x.Name == index);
			return p == null ? null : p.Value;
		}

		private static int Compare(Value a, Value b)
		{
			if (a.ValueType != b.ValueType) return a.ValueType.CompareTo(b.ValueType);
			switch (a.ValueType)
			{
				case Kind.String: return String.CompareOrdinal(a.String, b.String);
				case Kind.Int: return a.Int.CompareTo(b.Int);
				case Kind.UInt: return a.UInt.CompareTo(b.UInt);
				case Kind.Long: return a.Long.CompareTo(b.Long);
				case Kind.Bool: return a.Bool.CompareTo(b.Bool);
				case Kind.Float: return a.Float.CompareTo(b.Float);
				case Kind.Double: return a.Double.CompareTo(b.Double);
				case Kind.DateTime: return a.DateTime.CompareTo(b.DateTime);
				default: return 0;
			}
		}
	}
}
