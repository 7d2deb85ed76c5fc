// A stand-in for SQL Server, for this repository's tests and example only. It listens on
// 127.0.0.1, speaks the small part of TDS that Microsoft.Data.SqlClient needs to log in without
// TLS and run SQL batches, and runs each batch on one in-memory SQLite database, after mapping
// the T-SQL names SQLite lacks (isnull, getdate). Every value goes back as NVARCHAR.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;

namespace Stubs
{
    public class SqlServer : IDisposable
    {
        #region Fields

        private readonly TcpListener _Listener;
        private readonly SqliteConnection _Database;
        private readonly object _Lock = new object();

        public int Port { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Runs the .sql files, then listens on 127.0.0.1 on Port (0 takes a free one).
        /// </summary>
        public SqlServer(int Port, params string[] SqlFiles)
        {
            _Database = new SqliteConnection("Data Source=:memory:");
            _Database.Open();
            foreach (string file in SqlFiles)
            {
                using (SqliteCommand command = _Database.CreateCommand())
                {
                    command.CommandText = Translate(File.ReadAllText(file));
                    command.ExecuteNonQuery();
                }
            }
            _Listener = new TcpListener(IPAddress.Loopback, Port);
            _Listener.Start();
            this.Port = ((IPEndPoint)_Listener.LocalEndpoint).Port;
            Task.Run(Accept);
        }

        /// <summary>
        /// Arguments: the port, then the .sql files to run at start.
        /// </summary>
        public static void Main(string[] args)
        {
            using (SqlServer server = new SqlServer(int.Parse(args[0]), args.Skip(1).ToArray()))
            {
                Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + server.Port);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Dispose()
        {
            _Listener.Stop();
            _Database.Dispose();
        }

        #endregion

        #region Connection

        private async Task Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await _Listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Serve(client));
            }
        }

        private void Serve(TcpClient Client)
        {
            using (Client)
            using (NetworkStream stream = Client.GetStream())
            {
                try
                {
                    byte type;
                    byte[] message;
                    while ((message = ReadMessage(stream, out type)) != null)
                    {
                        // Only pre-login, login and SQL batch messages get a reply; any other
                        // type, such as an RPC request, is read and left unanswered, where SQL
                        // Server answers it. The login message is never read, so any user name and
                        // password succeed, where SQL Server checks them.
                        if (type == 0x12)
                            Send(stream, PreLoginResponse());
                        else if (type == 0x10)
                            Send(stream, LoginResponse());
                        else if (type == 0x01)
                            Send(stream, RunBatch(message));
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// Reads the packets of one message until the one marked last; null when the client has gone.
        /// </summary>
        private static byte[] ReadMessage(Stream Stream, out byte Type)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            Type = 0;
            do
            {
                if (Stream.ReadAtLeast(header, 8, false) < 8)
                    return null;
                Type = header[0];
                byte[] payload = new byte[((header[2] << 8) | header[3]) - 8];
                Stream.ReadExactly(payload);
                message.Write(payload);
            }
            while ((header[1] & 0x01) == 0);
            return message.ToArray();
        }

        /// <summary>
        /// Writes a reply as packets of type 0x04 of at most 4096 bytes.
        /// </summary>
        private static void Send(Stream Stream, byte[] Reply)
        {
            byte packetId = 1;
            int offset = 0;
            do
            {
                int size = Math.Min(4096 - 8, Reply.Length - offset);
                int length = size + 8;
                bool last = offset + size == Reply.Length;
                Stream.Write(new byte[] { 0x04, (byte)(last ? 0x01 : 0x00), (byte)(length >> 8), (byte)length, 0, 0, packetId++, 0 });
                Stream.Write(Reply, offset, size);
                offset += size;
            }
            while (offset < Reply.Length);
        }

        #endregion

        #region Tokens

        /// <summary>
        /// VERSION, then ENCRYPTION = not supported, so the client logs in without TLS.
        /// </summary>
        private static byte[] PreLoginResponse()
        {
            return new byte[]
            {
                0x00, 0, 11, 0, 6,
                0x01, 0, 17, 0, 1,
                0xFF,
                16, 0, 0, 0, 0, 0,
                0x02
            };
        }

        private static byte[] LoginResponse()
        {
            string program = "SqlServer stand-in";
            MemoryStream reply = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(reply);
            writer.Write((byte)0xAD);
            writer.Write((ushort)(1 + 4 + 1 + program.Length * 2 + 4));
            writer.Write((byte)1);
            writer.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            WriteName(writer, program);
            writer.Write(new byte[] { 16, 0, 0, 0 });
            WriteDone(writer, 0x00, 0);
            return reply.ToArray();
        }

        /// <summary>
        /// Runs the batch text (after ALL_HEADERS) on SQLite: each result set as COLMETADATA, ROWs
        /// and DONE; a statement with no result set as DONE with its changed-row count; a SQLite
        /// error as ERROR and DONE with the error bit.
        /// </summary>
        private byte[] RunBatch(byte[] Message)
        {
            int headers = BitConverter.ToInt32(Message, 0);
            string sql = Encoding.Unicode.GetString(Message, headers, Message.Length - headers);
            MemoryStream reply = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(reply);
            lock (_Lock)
            {
                try
                {
                    using (SqliteCommand command = _Database.CreateCommand())
                    {
                        command.CommandText = Translate(sql);
                        using (SqliteDataReader reader = command.ExecuteReader())
                        {
                            bool more = reader.FieldCount > 0;
                            if (!more)
                                WriteDone(writer, 0x10, Math.Max(reader.RecordsAffected, 0));
                            while (more)
                            {
                                long rows = WriteResultSet(writer, reader);
                                more = reader.NextResult() && reader.FieldCount > 0;
                                WriteDone(writer, (ushort)(more ? 0x11 : 0x10), rows);
                            }
                        }
                    }
                }
                catch (SqliteException ex)
                {
                    // Clearing the reply drops any result sets already written for the batch,
                    // where SQL Server still sends the results that came before the error.
                    reply.SetLength(0);
                    WriteError(writer, ex.Message);
                    WriteDone(writer, 0x02, 0);
                }
            }
            writer.Flush();
            return reply.ToArray();
        }

        private static long WriteResultSet(BinaryWriter Writer, SqliteDataReader Reader)
        {
            Writer.Write((byte)0x81);
            Writer.Write((ushort)Reader.FieldCount);
            for (int i = 0; i < Reader.FieldCount; i++)
            {
                Writer.Write(0);
                Writer.Write((ushort)0x0001);
                // Every column is described as NVARCHAR of 8000 bytes, whatever its SQLite type,
                // and each value is sent as invariant-culture text, where SQL Server reports each
                // column's real type.
                Writer.Write((byte)0xE7);
                Writer.Write((ushort)8000);
                Writer.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 });
                WriteName(Writer, Reader.GetName(i));
            }
            long rows = 0;
            while (Reader.Read())
            {
                Writer.Write((byte)0xD1);
                for (int i = 0; i < Reader.FieldCount; i++)
                {
                    if (Reader.IsDBNull(i))
                    {
                        Writer.Write((ushort)0xFFFF);
                        continue;
                    }
                    byte[] value = Encoding.Unicode.GetBytes(Convert.ToString(Reader.GetValue(i), CultureInfo.InvariantCulture));
                    Writer.Write((ushort)value.Length);
                    Writer.Write(value);
                }
                rows++;
            }
            return rows;
        }

        private static void WriteError(BinaryWriter Writer, string Message)
        {
            string server = "SqlServer stand-in";
            Writer.Write((byte)0xAA);
            Writer.Write((ushort)(4 + 1 + 1 + 2 + Message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
            // Every SQLite failure goes out as error number 50000, severity 16, state 1, with the
            // SQLite message, not with the number SQL Server gives for that fault.
            Writer.Write(50000);
            Writer.Write((byte)1);
            Writer.Write((byte)16);
            Writer.Write((ushort)Message.Length);
            Writer.Write(Encoding.Unicode.GetBytes(Message));
            WriteName(Writer, server);
            WriteName(Writer, "");
            Writer.Write(1);
        }

        private static void WriteDone(BinaryWriter Writer, ushort Status, long Rows)
        {
            Writer.Write((byte)0xFD);
            Writer.Write(Status);
            Writer.Write((ushort)0);
            Writer.Write(Rows);
        }

        /// <summary>
        /// A B_VARCHAR: a one-byte character count, then UTF-16.
        /// </summary>
        private static void WriteName(BinaryWriter Writer, string Name)
        {
            Writer.Write((byte)Name.Length);
            Writer.Write(Encoding.Unicode.GetBytes(Name));
        }

        #endregion

        /// <summary>
        /// The two T-SQL names SQLite lacks.
        /// </summary>
        private static string Translate(string Sql)
        {
            // Only these two names are rewritten, by plain text match that also reaches inside
            // string literals; all other T-SQL goes to SQLite as written.
            Sql = Regex.Replace(Sql, @"isnull\(", "ifnull(", RegexOptions.IgnoreCase);
            return Regex.Replace(Sql, @"getdate\(\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
        }
    }
}
