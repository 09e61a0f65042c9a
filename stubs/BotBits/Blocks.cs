// Stand-in for BotBits' blocks: Blocks holds the world as the server last reported it (from its init
// and each placement), copies it (World) and places blocks; a ForegroundBlock is a Foreground.Id,
// the number the world's messages carry for the block.
namespace BotBits
{
	public static class Foreground
	{
		/// <summary>A block id as the world numbers it (0 is empty).</summary>
		public enum Id
		{
		}

		public static class Basic
		{
			public const Id Green = (Id)13;
			public const Id Red = (Id)12;
		}
	}

	public struct ForegroundBlock
	{
		public ForegroundBlock(Foreground.Id id)
		{
			Id = id;
		}

		public Foreground.Id Id { get; private set; }

		public static bool operator ==(ForegroundBlock a, ForegroundBlock b)
		{
			return a.Id == b.Id;
		}

		public static bool operator !=(ForegroundBlock a, ForegroundBlock b)
		{
			return a.Id != b.Id;
		}

		public override bool Equals(object obj)
		{
			return obj is ForegroundBlock && (ForegroundBlock)obj == this;
		}

		public override int GetHashCode()
		{
			return (int)Id;
		}
	}

	/// <summary>A world's foreground, [x, y].</summary>
	public class World
	{
		public ForegroundBlock[,] Foreground { get; private set; }

		internal World(ForegroundBlock[,] foreground)
		{
			Foreground = foreground;
		}
	}

	public class Blocks
	{
		private readonly BotBitsClient bot;
		private World world;

		internal Blocks(BotBitsClient bot)
		{
			this.bot = bot;
		}

		/// <summary>Whether the world's init has arrived.</summary>
		internal bool Loaded
		{
			get { return world != null; }
		}

		/// <summary>Takes the world from its init: width, height, then the ids row by row.</summary>
		internal void Load(PlayerIOClient.Message init)
		{
			int width = init.GetInt(0), height = init.GetInt(1);
			ForegroundBlock[,] foreground = new ForegroundBlock[width, height];
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
					foreground[x, y] = new ForegroundBlock((Foreground.Id)init.GetInt(2 + y * width + x));
			world = new World(foreground);
		}

		/// <summary>Applies a placement the server reported and returns its event.</summary>
		internal Events.ForegroundPlaceEvent Place(int x, int y, Foreground.Id id)
		{
			ForegroundBlock block = new ForegroundBlock(id);
			world.Foreground[x, y] = block;
			return new Events.ForegroundPlaceEvent { X = x, Y = y, New = new Events.ForegroundPlaceEvent.Placed { Block = block } };
		}

		public World CreateCopy()
		{
			return new World((ForegroundBlock[,])world.Foreground.Clone());
		}

		public Spot At(int x, int y)
		{
			return new Spot { bot = bot, x = x, y = y };
		}

		/// <summary>A spot of the world.</summary>
		public class Spot
		{
			internal BotBitsClient bot;
			internal int x, y;

			/// <summary>Sends the placement; the server reports it back as a ForegroundPlaceEvent.</summary>
			public void Set(ForegroundBlock block)
			{
				bot.Connection.Send("b", x, y, (int)block.Id);
			}
		}
	}
}
