// Stand-in for the game's world, the behaviour of every room on the stand-in game server: a grid of
// foreground block ids, created empty (every id 0). A player's "init" (no values) is answered to
// that player with "init" (int width, int height, then width*height ints: the ids row by row, index
// y*width+x). A player's "b" (int x, int y, int id) inside the grid sets the block and is sent as
// "b" (x, y, id) to every player in the room, the placer included; outside the grid it is ignored.
using System;
using PlayerIOClient;

namespace Backend
{
	internal class World
	{
		public const int Width = 20, Height = 20;

		private readonly int[] foreground = new int[Width * Height];

		/// <summary>
		/// Answers a player's message: toPlayer sends to that player, toRoom to every player in the room.
		/// </summary>
		public void Got(Message message, Action<Message> toPlayer, Action<Message> toRoom)
		{
			switch (message.Type)
			{
				case "init":
					Message init = Message.Create("init", Width, Height);
					foreach (int id in foreground)
						init.Add(id);
					toPlayer(init);
					break;
				case "b":
					int x = message.GetInt(0), y = message.GetInt(1), block = message.GetInt(2);
					if (x < 0 || x >= Width || y < 0 || y >= Height)
						return;
					foreground[y * Width + x] = block;
					toRoom(Message.Create("b", x, y, block));
					break;
			}
		}
	}
}
