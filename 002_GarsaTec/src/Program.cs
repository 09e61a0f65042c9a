using System;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using BotBits;
using BotBits.Events;

namespace GarsaTec
{
    class Program
    {
        /// <summary>
        /// Milliseconds between steps, passed to Task.Delay.
        /// </summary>
        public const int delay = 500;
        static BotBitsClient bot = new BotBitsClient(); // bot instance

        // the worlds copy generated on init
        static World worldCopy;
        //static id of each transition
        public static ForegroundBlock[] transitions = new ForegroundBlock[] {
            new ForegroundBlock(Foreground.Basic.Green),
            new ForegroundBlock((Foreground.Id)1018),
            new ForegroundBlock(Foreground.Basic.Red)
        };
        static void Main()
        {
            // Listeners must be registered before joining, or the InitEvent that fills worldCopy
            // would be missed.
            Package<EventLoader>.Of(bot).LoadStatic<Program>(); //Loads all static event listeners of this class

            // Login
            string email = "";
            string password = "";
            string worldId = "";
            string m;
            do
            {
                Console.Write("Email: ");
                m = Console.ReadLine();
            }
            while (String.IsNullOrWhiteSpace(m));
            email = m;
            do
            {
                Console.Write("Password: ");
                m = Console.ReadLine();
            }
            while (String.IsNullOrWhiteSpace(m));
            password = m;
            do
            {
                Console.Write("World ID: ");
                m = Console.ReadLine();
            }
            while (String.IsNullOrWhiteSpace(m));
            worldId = m;
            Package<Login>.Of(bot).WithEmail(email, password).CreateJoinRoom(worldId);
            Thread.Sleep(-1); //Keeps the program running forever.
        }

        [EventListener]
        static void OnInit(InitEvent e) //when the world is initiated, makes a copy of the world
        {
            worldCopy = Package<Blocks>.Of(bot).CreateCopy();
        }
        [EventListener]
        static async void OnForeground(ForegroundPlaceEvent e)
        {
            // Read before the copy is updated below.
            ForegroundBlock oldBlock = worldCopy.Foreground[e.X, e.Y];
            // the transitions in order, ending with the block that was there before
            ForegroundBlock[] order =
                transitions.
                Concat(new[] { oldBlock }).
                ToArray();
            // Reached when the bot restores the remembered block; returning here stops the chain
            // and leaves the copy unchanged, so order[i + 1] below is never read past the end.
            if (e.New.Block.Id == oldBlock.Id)
                return;

            for (int i = 0; i < order.Length; i++)
            {
                if (order[i] == e.New.Block)
                {
                    await Task.Delay(delay); //basic delay just for fun
                    Package<Blocks>.Of(bot).At(e.X, e.Y).Set(order[i + 1]);
                    return;
                }
            }
            //The new block is not part of the transitions, so remember it
            worldCopy.Foreground[e.X, e.Y] = e.New.Block;
        }
    }
}
