// Stand-in for the repository server, which this project does not have, written from the client's calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Common.CBO;
using Common.Interfaces;
using MyRepositoryNetwork;
using Raltanex.MyRepository.Utils;
using Raltanex.MyRepository.Utils.Exceptions;
using Raltanex.MyRepositoryData.Entities;

namespace MyRepositoryServer
{
    /// <summary>
    /// The stand-in repository server. It keeps the repository in memory, saves it to its data
    /// folder after every change, and answers the client's commands, one thread a connection and
    /// one lock around the shared state.
    /// </summary>
    public partial class RepositoryServer : IGetDetailById
    {
        private readonly object sync = new object();
        private readonly string dataFolder;
        private readonly int resultLimit;
        private readonly HashSet<string> activeUsers = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly List<TcpClient> connections = new List<TcpClient>();
        private readonly RepositoryData data;
        private TcpListener listener;

        /// <summary>
        /// The port the server listens on, also when Start was given 0.
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        /// Opens the repository in dataFolder, or makes a new one there. The users may log in; a
        /// user already stored keeps his id and his password (the given one is the initial one).
        /// </summary>
        public RepositoryServer(string dataFolder, int resultLimit, IEnumerable<UserItem> users)
        {
            this.dataFolder = dataFolder;
            this.resultLimit = resultLimit;
            Directory.CreateDirectory(Path.Combine(dataFolder, "files"));
            Directory.CreateDirectory(Path.Combine(dataFolder, "temp"));
            data = File.Exists(DataFile) ? Load() : new RepositoryData(NewRepositoryId());
            foreach (UserItem user in users)
            {
                UserItem stored = FindUser(user.Identity.Name);
                if (stored == null)
                {
                    user.Id = (ushort)(data.Users.Count == 0 ? 1 : data.Users.Max(u => u.Id) + 1);
                    data.Users.Add(user);
                }
                else
                {
                    stored.FullName = user.FullName;
                    stored.IsAdministrator = user.IsAdministrator;
                }
                activeUsers.Add(user.Identity.Name);
            }
            Save();
        }

        /// <summary>
        /// A user whose password hash is computed as the client's connect dialog computes it.
        /// </summary>
        public static UserItem CreateUser(string name, string password, string fullName, bool isAdministrator)
        {
            UserItem user = new UserItem();
            user.CreateIdentity(name);
            user.FullName = fullName;
            user.IsAdministrator = isAdministrator;
            user.PasswordAsHash = SHA1.Create().ComputeHash(Encoding.Unicode.GetBytes(password));
            return user;
        }

        public void Start(IPAddress address, int port)
        {
            listener = new TcpListener(address, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Stops listening and closes every connection.
        /// </summary>
        public void Stop()
        {
            listener.Stop();
            lock (connections)
            {
                foreach (TcpClient client in connections)
                    client.Close();
                connections.Clear();
            }
        }

        public AlbumItem GetAlbumById(uint albumId)
        {
            lock (sync)
                return data.Albums.Find(a => a.Id == albumId);
        }

        public CategoryItem GetCategoryById(uint categoryId)
        {
            lock (sync)
                return data.Categories.Find(c => c.Id == categoryId);
        }

        #region Connections

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (connections)
                        connections.Add(client);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException || ex is InvalidOperationException)
            {
                // Stopped.
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                UserItem user = Login(stream);
                while (user != null)
                    Handle(stream, user, NetDataObject.Receive(stream, null, null));
            }
            catch (Exception ex)
            {
                if (!IsConnectionError(ex))
                    Console.WriteLine(ex);
            }
            finally
            {
                client.Close();
                lock (connections)
                    connections.Remove(client);
            }
        }

        /// <summary>
        /// Reads the login; answers the repository id, or refuses it and gives null.
        /// </summary>
        private UserItem Login(Stream stream)
        {
            NetDataObject request = NetDataObject.Receive(stream, null, null);
            UserItem user = null;
            if (request.Command == MptCommandsEnum.C001_Login)
            {
                GenericDuoCBO<string, byte[]> login = (GenericDuoCBO<string, byte[]>)ArrayTools.BinaryDeserializeObject(request.ByteData);
                lock (sync)
                    user = FindUser(login.FirstObject);
                if (user != null && (!activeUsers.Contains(user.Identity.Name) || !ArrayTools.CompareArrays(user.PasswordAsHash, login.SecondObject)))
                    user = null;
            }
            if (user == null)
                Send(stream, MptCommandsEnum.C002_LoginRefused, null);
            else
                Send(stream, MptCommandsEnum.C001_Login, ArrayTools.BinarySerializeObject(new GenericDuoCBO<uint, byte>(data.RepositoryId, 1)));
            return user;
        }

        /// <summary>
        /// Answers one command with the same command, or with C045 and the message of what failed.
        /// </summary>
        private void Handle(Stream stream, UserItem user, NetDataObject request)
        {
            MptCommandsEnum command = request.Command;
            byte[] answer;
            try
            {
                if (command == MptCommandsEnum.C023_CreateAlbumMember || command == MptCommandsEnum.C024_CreateNewVersionOfAlbumMember)
                    answer = Upload(stream, user, request);
                else if (command == MptCommandsEnum.C026_AppendVoiceComment)
                    answer = AppendVoiceComment(stream, user, request.ByteData);
                else
                    lock (sync)
                    {
                        answer = Execute(user, command, request.ByteData);
                        if (command >= MptCommandsEnum.C020_CreateCustomProperty)
                            Save();
                    }
            }
            catch (Exception ex) when (!IsConnectionError(ex))
            {
                if (!(ex is NoticeException))
                    Console.WriteLine(ex);
                command = MptCommandsEnum.C045_ServerPublicExceptionMessage;
                answer = ArrayTools.BinarySerializeObject(ex.Message);
            }
            Send(stream, command, answer);
        }

        private static void Send(Stream stream, MptCommandsEnum command, byte[] data)
        {
            NetDataObject.Send(stream, command, data == null ? null : new MemoryStream(data), null);
        }

        private static bool IsConnectionError(Exception ex)
        {
            return ex is EndOfStreamException || ex is SocketException || ex is ObjectDisposedException || ex.InnerException is SocketException;
        }

        #endregion Connections

        #region Storage

        private string DataFile
        {
            get { return Path.Combine(dataFolder, "repository.dat"); }
        }

        private RepositoryData Load()
        {
            using (FileStream file = File.OpenRead(DataFile))
                return (RepositoryData)new BinaryFormatter().Deserialize(file);
        }

        private void Save()
        {
            string temp = DataFile + ".tmp";
            using (FileStream file = File.Create(temp))
                new BinaryFormatter().Serialize(file, data);
            File.Delete(DataFile);
            File.Move(temp, DataFile);
        }

        private static uint NewRepositoryId()
        {
            byte[] bytes = new byte[4];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                random.GetBytes(bytes);
            return BitConverter.ToUInt32(bytes, 0) | 1;
        }

        private string MemberFolder(uint memberId)
        {
            return Path.Combine(dataFolder, "files", memberId.ToString());
        }

        /// <summary>
        /// A stored file of a member version; kind is "file", "thumb" or "middle".
        /// </summary>
        private string VersionFile(uint memberId, short version, string kind)
        {
            return Path.Combine(MemberFolder(memberId), version + "." + kind);
        }

        private string VoiceCommentFile(uint memberId)
        {
            return Path.Combine(MemberFolder(memberId), "voice");
        }

        private string TempFile(string extension)
        {
            return Path.Combine(dataFolder, "temp", Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>
        /// Moves the normal thumb, the middle thumb and the file of a new version into place; a
        /// missing one is left out.
        /// </summary>
        private void PlaceVersion(uint memberId, short version, string[] files)
        {
            string[] kinds = { "thumb", "middle", "file" };
            Directory.CreateDirectory(MemberFolder(memberId));
            for (int i = 0; i < kinds.Length; i++)
            {
                string target = VersionFile(memberId, version, kinds[i]);
                File.Delete(target);
                if (File.Exists(files[i]))
                    File.Move(files[i], target);
            }
        }

        private static byte[] ReadIfExists(string file)
        {
            return File.Exists(file) ? File.ReadAllBytes(file) : null;
        }

        #endregion Storage
    }
}
