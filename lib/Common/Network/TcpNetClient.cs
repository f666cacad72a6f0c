using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Common.CBO;
using Common.Interfaces;
using Raltanex.MyRepository.Utils;
using Raltanex.MyRepository.Utils.Exceptions;

namespace MyRepositoryNetwork
{
    /// <summary>
    /// The client side of a connection to a repository server. A lost connection is noticed when a
    /// transfer fails or, between transfers, by a check every second; OnlineStatusChanged is raised
    /// then, and when the connection comes up or is stopped.
    /// </summary>
    public class TcpNetClient
    {
        private TcpClient tcpClient;
        private NetworkStream stream;
        private Timer connectionCheck;

        public event EventHandler OnlineStatusChanged;
        public IPEndPoint RemoteIPEndPoint { get; private set; }
        public bool Connected { get; private set; }

        public TcpNetClient(IPAddress address, int port)
        {
            if (address != null)
                RemoteIPEndPoint = new IPEndPoint(address, port);
        }

        /// <summary>
        /// Connects and logs the user in with his name and password hash.
        /// </summary>
        /// <returns>The repository id and the server version</returns>
        public GenericDuoCBO<uint, byte> Connect(UserItem user, int timeout)
        {
            tcpClient = new TcpClient(AddressFamily.InterNetwork);
            IAsyncResult connecting = tcpClient.BeginConnect(RemoteIPEndPoint.Address, RemoteIPEndPoint.Port, null, null);
            if (!connecting.AsyncWaitHandle.WaitOne(timeout))
            {
                tcpClient.Close();
                throw new TimeoutException(string.Format("The server {0} did not answer.", RemoteIPEndPoint));
            }
            tcpClient.EndConnect(connecting);
            stream = tcpClient.GetStream();

            GenericDuoCBO<string, byte[]> login = new GenericDuoCBO<string, byte[]>(user.Identity.Name, user.PasswordAsHash);
            NetDataObject.Send(stream, MptCommandsEnum.C001_Login, new MemoryStream(ArrayTools.BinarySerializeObject(login)), null);
            NetDataObject answer = NetDataObject.Receive(stream, null, null);
            if (answer.Command != MptCommandsEnum.C001_Login)
            {
                tcpClient.Close();
                throw new AuthenticationException();
            }

            Connected = true;
            connectionCheck = new Timer(CheckConnection, null, 1000, 1000);
            RaiseOnlineStatusChanged();
            return (GenericDuoCBO<uint, byte>)ArrayTools.BinaryDeserializeObject(answer.ByteData);
        }

        public void StopClient()
        {
            Disconnect();
        }

        public void SendCommand(MptCommandsEnum command)
        {
            Transfer(() => NetDataObject.Send(stream, command, null, null));
        }

        public void SendDataCommand(MptCommandsEnum command, byte[] data)
        {
            Transfer(() => NetDataObject.Send(stream, command, new MemoryStream(data), null));
        }

        public void SendStream(MptCommandsEnum command, Stream content, IProgressable progress)
        {
            Transfer(() => NetDataObject.Send(stream, command, content, progress));
        }

        /// <summary>
        /// Sends a file; with no file, an empty message stands for it.
        /// </summary>
        public void SendFile(string path, IProgressable progress)
        {
            if (path == null)
            {
                SendCommand(MptCommandsEnum.C004_SendFile);
                return;
            }
            using (FileStream file = File.OpenRead(path))
                SendStream(MptCommandsEnum.C004_SendFile, file, progress);
        }

        public NetDataObject Receive()
        {
            NetDataObject message = null;
            Transfer(() => message = NetDataObject.Receive(stream, null, null));
            return message;
        }

        /// <summary>
        /// Receives a file into targetPath; a server error message is thrown as a NoticeException.
        /// </summary>
        public void ReceiveFile(IProgressable progress, string targetPath)
        {
            NetDataObject message = null;
            Transfer(() => message = NetDataObject.Receive(stream, targetPath, progress));
            if (message.Command == MptCommandsEnum.C045_ServerPublicExceptionMessage)
                throw new NoticeException((string)ArrayTools.BinaryDeserializeObject(message.ByteData));
        }

        private void Transfer(Action transfer)
        {
            if (!Connected)
                throw new IOException("Not connected to the server.");
            try
            {
                lock (this)
                    transfer();
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException)
            {
                Disconnect();
                throw;
            }
        }

        /// <summary>
        /// A socket that is readable with nothing to read was closed by the server. It is checked
        /// only while no transfer runs, since a transfer may read the last bytes meanwhile.
        /// </summary>
        private void CheckConnection(object state)
        {
            if (!Monitor.TryEnter(this))
                return;
            bool lost;
            try
            {
                lost = tcpClient.Client.Poll(0, SelectMode.SelectRead) && tcpClient.Client.Available == 0;
            }
            catch
            {
                lost = true;
            }
            finally
            {
                Monitor.Exit(this);
            }
            if (lost)
                Disconnect();
        }

        private void Disconnect()
        {
            lock (this)
            {
                if (!Connected)
                    return;
                Connected = false;
                connectionCheck.Dispose();
                tcpClient.Close();
            }
            RaiseOnlineStatusChanged();
        }

        private void RaiseOnlineStatusChanged()
        {
            if (OnlineStatusChanged != null)
                OnlineStatusChanged(this, EventArgs.Empty);
        }
    }
}
