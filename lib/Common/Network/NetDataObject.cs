using System;
using System.IO;
using Common.Interfaces;

namespace MyRepositoryNetwork
{
    /// <summary>
    /// One message of the repository protocol: a command and its data. On the wire a message is
    /// the command as a 32-bit integer, the data length as a 64-bit integer, then the data.
    /// </summary>
    public class NetDataObject
    {
        private const int BufferSize = 65536;

        public MptCommandsEnum Command { get; private set; }
        public long DataLength { get; private set; }

        /// <summary>
        /// The data, unless it was written to a file as it came.
        /// </summary>
        public byte[] ByteData { get; private set; }

        /// <summary>
        /// Writes a message whose data is read from content, which may be null for none.
        /// </summary>
        public static void Send(Stream network, MptCommandsEnum command, Stream content, IProgressable progress)
        {
            long length = content == null ? 0 : content.Length - content.Position;
            BinaryWriter writer = new BinaryWriter(network);
            writer.Write((int)command);
            writer.Write(length);
            Copy(content, network, length, progress);
            network.Flush();
        }

        /// <summary>
        /// Reads a message. With a target file, its data goes into that file, unless it is a server
        /// error message, whose text is kept in ByteData.
        /// </summary>
        public static NetDataObject Receive(Stream network, string targetFile, IProgressable progress)
        {
            BinaryReader reader = new BinaryReader(network);
            NetDataObject message = new NetDataObject();
            message.Command = (MptCommandsEnum)reader.ReadInt32();
            message.DataLength = reader.ReadInt64();
            if (targetFile != null && message.Command != MptCommandsEnum.C045_ServerPublicExceptionMessage)
            {
                using (FileStream file = new FileStream(targetFile, FileMode.Create))
                    Copy(network, file, message.DataLength, progress);
            }
            else
            {
                MemoryStream data = new MemoryStream();
                Copy(network, data, message.DataLength, progress);
                message.ByteData = data.ToArray();
            }
            return message;
        }

        private static void Copy(Stream source, Stream target, long length, IProgressable progress)
        {
            byte[] buffer = new byte[BufferSize];
            long done = 0;
            while (done < length)
            {
                int read = source.Read(buffer, 0, (int)Math.Min(buffer.Length, length - done));
                if (read == 0)
                    throw new EndOfStreamException();
                target.Write(buffer, 0, read);
                done += read;
                if (progress != null)
                    progress.SetProgress(done, length);
            }
        }
    }
}
