// Stand-in for the Evernote service: serves one account from memory until stopped.
// dotnet run --project stubs/EvernoteService -- <port> <username> <password> <token>
using System;
using System.Threading;

namespace EvernoteService
{
    static class Program
    {
        static void Main(string[] args)
        {
            new Service(int.Parse(args[0]), args[1], args[2], args[3]);
            Console.WriteLine("Serving http://127.0.0.1:" + args[0] + "/edam/user");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
