// Stand-ins for what this machine lacks, started by stubs/netns-run.sh inside a private network
// namespace:
//   router ADDRESS HTTP_PORT EXTERNAL_IP   a UPnP Internet gateway (RouterStandIn.cs)
//   feed PORT VERSION              the update feed at www.portworks.example (FeedStandIn.cs)
using System;

namespace StandIns
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 4 && args[0] == "router")
                RouterStandIn.Run(args[1], int.Parse(args[2]), args[3]);
            else if (args.Length == 3 && args[0] == "feed")
                FeedStandIn.Run(int.Parse(args[1]), args[2]);
            else
            {
                Console.Error.WriteLine("usage: StandIns router ADDRESS HTTP_PORT EXTERNAL_IP | feed PORT VERSION");
                return 2;
            }
            return 0;
        }
    }
}
