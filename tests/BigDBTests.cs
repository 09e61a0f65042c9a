using System;
using System.Threading;
using PlayerIOClient;
using Xunit;

namespace Tests
{
	[Collection("Backend")]
	public class BigDBTests
	{
		private const string Game = "game";

		private static BigDB Db(string user)
		{
			return PlayerIO.QuickConnect.SimpleConnect(Game, user, "pw", null).BigDB;
		}

		/// <summary>
		/// An object with a nested object and an array that holds a value and an object.
		/// </summary>
		private static DatabaseObject Sample(string name, int score)
		{
			DatabaseObject o = new DatabaseObject().Set("name", name).Set("score", score).Set("stats.level", 3).Set("items", new DatabaseArray());
			return o.Set("items.0", "sword").Set("items.1", new DatabaseObject().Set("kind", "shield"));
		}

		private static string[] Keys(DatabaseObject[] objects)
		{
			return Array.ConvertAll(objects, o => o == null ? null : o.Key);
		}

		[Fact]
		public void CreateObjectStoresItsNestedObjectAndArrayAndRefusesATakenKey()
		{
			BigDB db = Db("bigdb-create");
			DatabaseObject created = db.CreateObject("Create", "c1", Sample("first", 1));
			Assert.True(created.ExistsInDatabase);
			Assert.Equal("c1", created.Key);
			DatabaseObject loaded = db.Load("Create", "c1");
			Assert.Equal(3, loaded.GetInt("stats.level"));
			Assert.Equal("sword", loaded.GetString("items.0"));
			Assert.Equal("shield", loaded.GetString("items.1.kind"));

			Assert.Equal("c2", BackendFixture.Await<DatabaseObject>((ok, err) => db.CreateObject("Create", "c2", Sample("second", 2), ok, err)).Key);
			Assert.Equal("second", db.Load("Create", "c2").GetString("name"));
			Assert.Throws<PlayerIOError>(() => db.CreateObject("Create", "c1", new DatabaseObject()));
		}

		[Fact]
		public void LoadMyPlayerObjectIsTheCallersOwnAndItsFirstSaveStoresIt()
		{
			BigDB db = Db("bigdb-player");
			DatabaseObject me = db.LoadMyPlayerObject();
			Assert.Equal("bigdb-player", me.Key);
			Assert.Equal(0, me.Count);
			me.Set("coins", 5).Save();
			Assert.Equal(5, BackendFixture.Await<DatabaseObject>((ok, err) => db.LoadMyPlayerObject(ok, err)).GetInt("coins"));
			Assert.Equal(5, Db("bigdb-other").Load("PlayerObjects", "bigdb-player").GetInt("coins"));
		}

		[Fact]
		public void LoadAndLoadKeysFindStoredKeysOnly()
		{
			BigDB db = Db("bigdb-load");
			db.CreateObject("Load", "a", Sample("a", 1));
			db.CreateObject("Load", "b", Sample("b", 2));
			Assert.Equal("a", db.Load("Load", "a").GetString("name"));
			Assert.Null(db.Load("Load", "none"));
			Assert.Equal(new[] { "b", null, "a" }, Keys(db.LoadKeys("Load", "b", "none", "a")));

			Assert.Equal("b", BackendFixture.Await<DatabaseObject>((ok, err) => db.Load("Load", "b", ok, err)).GetString("name"));
			Assert.Equal(new[] { "a", "b" }, Keys(BackendFixture.Await<DatabaseObject[]>((ok, err) => db.LoadKeys("Load", new[] { "a", "b" }, ok, err))));
		}

		[Fact]
		public void LoadOrCreateLoadsStoredKeysAndCreatesTheOthersEmpty()
		{
			BigDB db = Db("bigdb-loadorcreate");
			db.CreateObject("LoadOrCreate", "old", new DatabaseObject().Set("n", 1));
			Assert.Equal(1, db.LoadOrCreate("LoadOrCreate", "old").GetInt("n"));
			Assert.Equal(0, db.LoadOrCreate("LoadOrCreate", "new").Count);
			Assert.NotNull(db.Load("LoadOrCreate", "new"));

			Assert.Equal(1, BackendFixture.Await<DatabaseObject>((ok, err) => db.LoadOrCreate("LoadOrCreate", "old", ok, err)).GetInt("n"));
			Assert.Equal(new[] { "old", "new2" }, Keys(db.LoadKeysOrCreate("LoadOrCreate", "old", "new2")));
			Assert.Equal(new[] { "new3", "old" }, Keys(BackendFixture.Await<DatabaseObject[]>((ok, err) => db.LoadKeysOrCreate("LoadOrCreate", new[] { "new3", "old" }, ok, err))));
			Assert.NotNull(db.Load("LoadOrCreate", "new3"));
		}

		[Fact]
		public void LoadSingleFindsTheObjectByItsIndexValue()
		{
			BigDB db = Db("bigdb-single");
			db.CreateObject("Single", "s1", Sample("alpha", 10));
			db.CreateObject("Single", "s2", Sample("beta", 20));
			Assert.Equal("s2", db.LoadSingle("Single", "name", "beta").Key);
			Assert.Null(db.LoadSingle("Single", "name", "gamma"));
			Assert.Equal("s1", BackendFixture.Await<DatabaseObject>((ok, err) => db.LoadSingle("Single", "score", new object[] { 10 }, ok, err)).Key);
		}

		[Fact]
		public void LoadRangeGivesTheIndexRangeInOrderUpToTheLimit()
		{
			BigDB db = Db("bigdb-range");
			foreach (int score in new[] { 30, 10, 50, 20, 40 })
				db.CreateObject("Range", "r" + score, new DatabaseObject().Set("score", score));
			Assert.Equal(new[] { "r20", "r30", "r40" }, Keys(db.LoadRange("Range", "score", null, 20, 40, 10)));
			Assert.Equal(new[] { "r10", "r20" }, Keys(BackendFixture.Await<DatabaseObject[]>((ok, err) => db.LoadRange("Range", "score", null, null, null, 2, ok, err))));
		}

		[Fact]
		public void DeleteKeysRemovesTheObjects()
		{
			BigDB db = Db("bigdb-delete");
			foreach (string key in new[] { "d1", "d2", "d3" })
				db.CreateObject("Delete", key, Sample(key, 1));
			db.DeleteKeys("Delete", "d1", "d2");
			Assert.Equal(new[] { null, null, "d3" }, Keys(db.LoadKeys("Delete", "d1", "d2", "d3")));
			BackendFixture.Await<bool>((ok, err) => db.DeleteKeys("Delete", new[] { "d3" }, () => ok(true), err));
			Assert.Null(db.Load("Delete", "d3"));
		}

		[Fact]
		public void DeleteRangeRemovesTheObjectsInTheIndexRange()
		{
			BigDB db = Db("bigdb-deleterange");
			foreach (int score in new[] { 1, 2, 3, 4 })
				db.CreateObject("DeleteRange", "k" + score, new DatabaseObject().Set("score", score));
			db.DeleteRange("DeleteRange", "score", null, 2, 3);
			Assert.Equal(new[] { "k1", null, null, "k4" }, Keys(db.LoadKeys("DeleteRange", "k1", "k2", "k3", "k4")));
			BackendFixture.Await<bool>((ok, err) => db.DeleteRange("DeleteRange", "score", null, 4, null, () => ok(true), err));
			Assert.Equal(new[] { "k1", null }, Keys(db.LoadKeys("DeleteRange", "k1", "k4")));
		}

		[Fact]
		public void SaveStoresTheChangesInEachForm()
		{
			BigDB db = Db("bigdb-save");
			db.CreateObject("Save", "s", Sample("x", 1));
			DatabaseObject o = db.Load("Save", "s");
			o.Set("name", "y").Set("stats.level", 4).Save();
			o = db.Load("Save", "s");
			Assert.Equal("y", o.GetString("name"));
			Assert.Equal(4, o.GetInt("stats.level"));
			Assert.Equal("sword", o.GetString("items.0"));

			o.Set("score", 2).Remove("items");
			BackendFixture.Await<bool>((ok, err) => o.Save(() => ok(true), err));
			DatabaseObject other = db.Load("Save", "s");
			Assert.Equal(2, other.GetInt("score"));
			Assert.False(other.Contains("items"));

			// A full overwrite replaces what another save added in between.
			other.Set("extra", 1).Save();
			o.Set("name", "z").Save(false, true);
			o = db.Load("Save", "s");
			Assert.Equal("z", o.GetString("name"));
			Assert.False(o.Contains("extra"));
		}

		[Fact]
		public void SaveSendsOnlyWhatChangedSoAnotherClientsChangeSurvives()
		{
			BigDB mine = Db("bigdb-diff1"), theirs = Db("bigdb-diff2");
			mine.CreateObject("Diff", "d", Sample("x", 1));
			DatabaseObject a = mine.Load("Diff", "d"), b = theirs.Load("Diff", "d");
			a.Set("score", 2).Set("stats.level", 5).Save();
			b.Set("name", "y").Set("stats.rank", 7).Save();
			DatabaseObject both = mine.Load("Diff", "d");
			Assert.Equal(2, both.GetInt("score"));
			Assert.Equal(5, both.GetInt("stats.level"));
			Assert.Equal("y", both.GetString("name"));
			Assert.Equal(7, both.GetInt("stats.rank"));
		}

		[Fact]
		public void OptimisticLockSaveIsRefusedAfterAnotherSave()
		{
			BigDB mine = Db("bigdb-lock1"), theirs = Db("bigdb-lock2");
			mine.CreateObject("Lock", "l", Sample("x", 1));
			DatabaseObject a = mine.Load("Lock", "l"), b = theirs.Load("Lock", "l");
			a.Set("score", 2).Save(true);
			Assert.Throws<PlayerIOError>(() => b.Set("score", 3).Save(true));
			Assert.Equal(2, mine.Load("Lock", "l").GetInt("score"));
			a.Set("score", 4).Save(true);
			Assert.Equal(4, mine.Load("Lock", "l").GetInt("score"));
		}

		/// <summary>
		/// Sets one value of each type under prefix + "0" to "8", so the same values fit an object and an array.
		/// </summary>
		private static void SetEach(DatabaseObject o, string prefix)
		{
			o.Set(prefix + "0", "text").Set(prefix + "1", -5).Set(prefix + "2", 7u).Set(prefix + "3", 1L << 40).Set(prefix + "4", true)
				.Set(prefix + "5", 1.5f).Set(prefix + "6", 2.25).Set(prefix + "7", new byte[] { 1, 2, 3 }).Set(prefix + "8", new DateTime(2020, 1, 2, 3, 4, 5));
		}

		private static void AssertEach(DatabaseObject o, string prefix)
		{
			Assert.Equal("text", o.GetString(prefix + "0"));
			Assert.Equal(-5, o.GetInt(prefix + "1"));
			Assert.Equal(7u, o.GetUInt(prefix + "2"));
			Assert.Equal(1L << 40, o.GetLong(prefix + "3"));
			Assert.True(o.GetBool(prefix + "4"));
			Assert.Equal(1.5f, o.GetFloat(prefix + "5"));
			Assert.Equal(2.25, o.GetDouble(prefix + "6"));
			Assert.Equal(new byte[] { 1, 2, 3 }, o.GetBytes(prefix + "7"));
			Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), o.GetDateTime(prefix + "8"));
		}

		[Fact]
		public void AValueOfEachTypeRoundTripsAtTopNestedAndInArrays()
		{
			BigDB db = Db("bigdb-types");
			DatabaseObject o = new DatabaseObject().Set("list", new DatabaseArray()).Set("list.9", new DatabaseArray());
			foreach (string prefix in new[] { "", "obj.", "list.", "list.9.", "obj.inner." })
				SetEach(o, prefix);
			db.CreateObject("Types", "t", o);
			DatabaseObject back = db.Load("Types", "t");
			foreach (string prefix in new[] { "", "obj.", "list.", "list.9.", "obj.inner." })
				AssertEach(back, prefix);
		}

		[Fact]
		public void SyncSavesQueuedBehindARunningSaveOfTheObjectAllReturn()
		{
			BigDB db = Db("bigdb-queued");
			db.CreateObject("Queued", "q", new DatabaseObject());
			DatabaseObject o = db.Load("Queued", "q");
			ManualResetEvent go = new ManualResetEvent(false);
			Thread[] savers = { new Thread(() => { go.WaitOne(); o.Save(); }), new Thread(() => { go.WaitOne(); o.Save(); }) };
			foreach (Thread saver in savers) saver.Start();

			o.Set("blob", new byte[1 << 18]).Save(null, null);
			o.Set("n", 1);
			go.Set();
			foreach (Thread saver in savers) Assert.True(saver.Join(10000), "a save never returned");
			Assert.Equal(1, db.Load("Queued", "q").GetInt("n"));
		}

		[Fact]
		public void AReplacedChildCanBePlacedElsewhereAndAChildCanBeSetAgainWhereItIs()
		{
			DatabaseObject child = new DatabaseObject().Set("n", 1);
			DatabaseObject o = new DatabaseObject().Set("a", child).Set("a", child);
			o.Set("a", 2).Set("b", child);
			Assert.Equal(1, o.GetInt("b.n"));
			Assert.Throws<PlayerIOError>(() => o.Set("c", child));
		}

		[Fact]
		public void AnObjectThatWasNeverStoredCannotBeSaved()
		{
			Assert.Throws<PlayerIOError>(() => new DatabaseObject().Set("a", 1).Save());
		}
	}
}
