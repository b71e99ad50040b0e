// Stand-in for Microsoft SQL Server, which can't be had here. A small TDS 7.x server on 127.0.0.1
// that speaks just enough of the protocol for System.Data.SqlClient under Mono; each database is a
// SQLite file in the data folder. It accepts one login, runs batches and sp_executesql calls on
// SQLite (T-SQL's "SELECT TOP n" becomes "LIMIT n"), and BACKUP/RESTORE DATABASE copy the file.
// Usage: SqlServer DATA_FOLDER USER PASSWORD [PORT]   (port 1433 when not given)
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

// Listens until the process is killed and gives each accepted client a session on its own
// background thread. A session ends when its stream ends, on an unexpected packet type, or after a
// failed login.
if (args.Length < 3)
{
    Console.Error.WriteLine("Uso: SqlServer PASTA_DE_DADOS UTILIZADOR PASSWORD [PORTA]");
    return 1;
}
string dataFolder = Path.GetFullPath(args[0]);
Directory.CreateDirectory(dataFolder);
int port = args.Length > 3 ? int.Parse(args[3]) : 1433;
// Only loopback connections are accepted, unlike SQL Server, which can take remote clients.
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server (substituto) em 127.0.0.1:{port}, dados em {dataFolder}");
while (true)
{
    TcpClient client = listener.AcceptTcpClient();
    var session = new TdsSession(client.GetStream(), dataFolder, args[1], args[2]);
    new Thread(() =>
    {
        try { session.Run(); }
        catch (IOException) { }
        finally { client.Close(); }
    }) { IsBackground = true }.Start();
}

class TdsSession(Stream stream, string dataFolder, string user, string password)
{
    const int PacketSize = 4096;
    // SQL_Latin1_General_CP1_CI_AS
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
    const string Target = @"\s+DISK\s*=\s*('(?:[^']|'')*'|@\w+)(\s+WITH\b.*)?;?\s*$";
    static readonly Regex Backup = new(@"^\s*BACKUP\s+DATABASE\s+(\S+)\s+TO" + Target, Options);
    static readonly Regex Restore = new(@"^\s*RESTORE\s+DATABASE\s+(\S+)\s+FROM" + Target, Options);
    static readonly Regex Top = new(@"^\s*SELECT\s+TOP\s+(\d+)\s+(.*?);?\s*$", Options);
    string database;

    public void Run()
    {
        while (true)
        {
            (byte type, byte[] data) = ReadMessage();
            if (data == null)
                return;
            var reply = new MemoryStream();
            var w = new BinaryWriter(reply);
            bool loggedIn = true;
            try
            {
                switch (type)
                {
                    case 0x12: Prelogin(w); break;
                    case 0x10: loggedIn = Login(data, w); break;
                    case 0x01: Batch(data, w); break;
                    case 0x03: Rpc(data, w); break;
                    case 0x06: Done(w, 0x20, 0); break;
                    default: return;
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported as error 50000 with severity 16, instead of SQL Server's
                // specific error numbers.
                Error(w, 50000, 16, ex.Message);
                Done(w, 0x02, 0);
            }
            Send(reply.ToArray());
            if (!loggedIn)
                return;
        }
    }

    (byte, byte[]) ReadMessage()
    {
        var message = new MemoryStream();
        var header = new byte[8];
        do
        {
            if (stream.ReadAtLeast(header, 8, false) < 8)
                return (0, null);
            var body = new byte[(header[2] << 8 | header[3]) - 8];
            stream.ReadExactly(body);
            message.Write(body);
        } while ((header[1] & 0x01) == 0);
        return (header[0], message.ToArray());
    }

    void Send(byte[] data)
    {
        int offset = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(PacketSize - 8, data.Length - offset);
            int length = n + 8;
            byte status = (byte)(offset + n == data.Length ? 1 : 0);
            stream.Write(new byte[] { 0x04, status, (byte)(length >> 8), (byte)length, 0, 0, id++, 0 });
            stream.Write(data, offset, n);
            offset += n;
        } while (offset < data.Length);
        stream.Flush();
    }

    /// <summary>
    /// Encryption is refused here, whereas SQL Server can encrypt the connection.
    /// </summary>
    static void Prelogin(BinaryWriter w)
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS: option, offset and length big-endian.
        byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            w.Write(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length });
            offset += options[i].Length;
        }
        w.Write((byte)0xFF);
        foreach (byte[] option in options)
            w.Write(option);
    }

    bool Login(byte[] d, BinaryWriter w)
    {
        string Field(int at) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, at), BitConverter.ToUInt16(d, at + 2) * 2);
        byte[] secret = d.AsSpan(BitConverter.ToUInt16(d, 44), BitConverter.ToUInt16(d, 46) * 2).ToArray();
        for (int i = 0; i < secret.Length; i++)
        {
            int b = secret[i] ^ 0xA5;
            secret[i] = (byte)(b << 4 | b >> 4);
        }
        string login = Field(40);
        if (login != user || Encoding.Unicode.GetString(secret) != password)
        {
            Error(w, 18456, 14, $"Falha no início de sessão do utilizador '{login}'.");
            Done(w, 0x02, 0);
            return false;
        }
        database = Field(68) == "" ? "master" : Field(68);
        // A database that does not exist is created as an empty file, whereas SQL Server refuses
        // the login.
        Open(database).Dispose();
        EnvChange(w, 1, BVarChar(database), BVarChar(""));
        EnvChange(w, 7, [5, .. Collation], [0]);
        EnvChange(w, 4, BVarChar(PacketSize.ToString()), BVarChar(PacketSize.ToString()));
        byte[] program = BVarChar("SQL Server");
        w.Write((byte)0xAD);
        w.Write((ushort)(1 + 4 + program.Length + 4));
        w.Write((byte)1);
        w.Write(new byte[] { 0x74, 0, 0, 0x04 });
        w.Write(program);
        w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        Done(w, 0, 0);
        return true;
    }

    void Batch(byte[] d, BinaryWriter w)
    {
        int headers = BitConverter.ToInt32(d, 0);
        Execute(Encoding.Unicode.GetString(d, headers, d.Length - headers), new Dictionary<string, object>(), w);
    }

    void Rpc(byte[] d, BinaryWriter w)
    {
        var r = new BinaryReader(new MemoryStream(d));
        r.ReadBytes(r.ReadInt32() - 4);
        // Only sp_executesql is run, whereas SQL Server runs any procedure by name or id.
        if (r.ReadUInt16() != 0xFFFF || r.ReadUInt16() != 10)
            throw new NotSupportedException("Só sp_executesql é suportado.");
        r.ReadUInt16();
        var values = new List<KeyValuePair<string, object>>();
        while (r.BaseStream.Position < d.Length)
        {
            string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            r.ReadByte();
            values.Add(new(name, ReadValue(r)));
        }
        Execute((string)values[0].Value, new Dictionary<string, object>(values.Skip(2), StringComparer.OrdinalIgnoreCase), w);
    }

    static object ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        if (type == 0x26)
        {
            r.ReadByte();
            return r.ReadByte() switch { 0 => null, 1 => r.ReadByte(), 2 => r.ReadInt16(), 4 => r.ReadInt32(), _ => r.ReadInt64() };
        }
        if (type != 0xE7 && type != 0xA7)
            throw new NotSupportedException($"Tipo de parâmetro 0x{type:X2} não suportado.");
        r.ReadBytes(2 + 5);
        int size = r.ReadUInt16();
        if (size == 0xFFFF)
            return null;
        byte[] value = r.ReadBytes(size);
        return type == 0xE7 ? Encoding.Unicode.GetString(value) : Encoding.Latin1.GetString(value);
    }

    void Execute(string sql, Dictionary<string, object> parameters, BinaryWriter w)
    {
        Match m;
        // A backup overwrites the target file and ignores WITH options, unlike SQL Server, which
        // by default appends a backup set to an existing file.
        if ((m = Backup.Match(sql)).Success)
            File.Copy(DatabaseFile(Name(m.Groups[1].Value, parameters)), Name(m.Groups[2].Value, parameters), true);
        else if ((m = Restore.Match(sql)).Success)
        {
            string source = Name(m.Groups[2].Value, parameters);
            var header = new byte[16];
            using (FileStream file = File.OpenRead(source))
                file.ReadAtLeast(header, header.Length, false);
            if (Encoding.ASCII.GetString(header) != "SQLite format 3\0")
                throw new InvalidDataException($"O ficheiro '{source}' não é um backup válido.");
            File.Copy(source, DatabaseFile(Name(m.Groups[1].Value, parameters)), true);
        }
        else
        {
            if ((m = Top.Match(sql)).Success)
                sql = $"SELECT {m.Groups[2].Value} LIMIT {m.Groups[1].Value}";
            using SqliteConnection connection = Open(database);
            using SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            foreach (var parameter in parameters)
                command.Parameters.AddWithValue(parameter.Key, parameter.Value ?? DBNull.Value);
            using SqliteDataReader reader = command.ExecuteReader();
            do
            {
                if (reader.FieldCount > 0)
                    Rows(reader, w);
            } while (reader.NextResult());
            Done(w, (ushort)(reader.RecordsAffected >= 0 ? 0x10 : 0), Math.Max(reader.RecordsAffected, 0));
            return;
        }
        Done(w, 0, 0);
    }

    static void Rows(SqliteDataReader reader, BinaryWriter w)
    {
        w.Write((byte)0x81);
        w.Write((ushort)reader.FieldCount);
        for (int i = 0; i < reader.FieldCount; i++)
        {
            w.Write(0);
            w.Write((ushort)1);
            // Every column is sent as nvarchar(8000) holding the value's invariant text, whereas
            // SQL Server sends each column with its own type.
            w.Write((byte)0xE7);
            w.Write((ushort)8000);
            w.Write(Collation);
            w.Write(BVarChar(reader.GetName(i)));
        }
        long rows = 0;
        for (; reader.Read(); rows++)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.IsDBNull(i))
                {
                    w.Write((ushort)0xFFFF);
                    continue;
                }
                byte[] value = Encoding.Unicode.GetBytes(Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture));
                w.Write((ushort)value.Length);
                w.Write(value);
            }
        }
        Done(w, 0x11, rows);
    }

    // A database or file name as written: @variable, 'quoted' or [bracketed].
    static string Name(string token, Dictionary<string, object> parameters) =>
        token.StartsWith('@') ? Convert.ToString(parameters[token]) :
        token.StartsWith('\'') ? token[1..^1].Replace("''", "'") : token.Trim('[', ']');

    string DatabaseFile(string name) => Path.Combine(dataFolder, name + ".db");

    SqliteConnection Open(string name)
    {
        var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = DatabaseFile(name), Pooling = false }.ToString());
        connection.Open();
        return connection;
    }

    static byte[] BVarChar(string s) => [(byte)s.Length, .. Encoding.Unicode.GetBytes(s)];

    static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(1 + newValue.Length + oldValue.Length));
        w.Write(type);
        w.Write(newValue);
        w.Write(oldValue);
    }

    static void Done(BinaryWriter w, ushort status, long count)
    {
        w.Write((byte)0xFD);
        w.Write(status);
        w.Write((ushort)0);
        w.Write(count);
    }

    static void Error(BinaryWriter w, int number, byte severity, string message)
    {
        byte[] text = Encoding.Unicode.GetBytes(message), server = BVarChar("127.0.0.1"), procedure = BVarChar("");
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + server.Length + procedure.Length + 4));
        w.Write(number);
        w.Write((byte)1);
        w.Write(severity);
        w.Write((ushort)message.Length);
        w.Write(text);
        w.Write(server);
        w.Write(procedure);
        w.Write(1);
    }
}
