// Stand-in for the repository server, which this project does not have, written from the client's calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Common.CBO;

namespace MyRepositoryServer
{
    public static class Program
    {
        private const string Usage = "usage: mono RepositoryServer.exe --port 8200 --data <folder> [--address 127.0.0.1] [--limit 500] --user name:password:Full Name:admin|user [--user ...]"
            + " (a stored user keeps the password he changed to)";

        /// <summary>
        /// Reads the command line and runs the server until the process is ended.
        /// </summary>
        public static int Main(string[] args)
        {
            IPAddress address = IPAddress.Loopback;
            int port = 8200;
            int limit = 500;
            string dataFolder = null;
            List<UserItem> users = new List<UserItem>();
            try
            {
                for (int i = 0; i < args.Length; i += 2)
                {
                    string value = args[i + 1];
                    switch (args[i])
                    {
                        case "--port": port = int.Parse(value); break;
                        case "--data": dataFolder = value; break;
                        case "--address": address = IPAddress.Parse(value); break;
                        case "--limit": limit = int.Parse(value); break;
                        case "--user": users.Add(ParseUser(value)); break;
                        default: throw new ArgumentException(args[i]);
                    }
                }
                if (dataFolder == null || users.Count == 0 || limit < 1)
                    throw new ArgumentException();
            }
            catch (Exception)
            {
                Console.Error.WriteLine(Usage);
                return 1;
            }

            RepositoryServer server = new RepositoryServer(dataFolder, limit, users);
            server.Start(address, port);
            Console.WriteLine("Repository server listening on {0}:{1}, data in {2}", address, server.Port, Path.GetFullPath(dataFolder));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// Reads name:password:Full Name:admin|user; the password may hold colons.
        /// </summary>
        private static UserItem ParseUser(string text)
        {
            string[] parts = text.Split(':');
            string role = parts[parts.Length - 1];
            if (parts.Length < 4 || parts[0].Length == 0 || (role != "admin" && role != "user"))
                throw new ArgumentException(text);
            string password = string.Join(":", parts.Skip(1).Take(parts.Length - 3));
            return RepositoryServer.CreateUser(parts[0], password, parts[parts.Length - 2], role == "admin");
        }
    }
}
