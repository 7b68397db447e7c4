// Stand-in for the local SQL Server that ChouJiang starts (calbevik_SQL\Sql2k.exe).
// It speaks the part of TDS (Microsoft's MS-TDS) that System.Data.SqlClient uses: PRELOGIN without
// encryption, LOGIN7, SQL batches and sp_executesql RPC calls, and answers with COLMETADATA, ROW,
// DONE and ERROR tokens. The statements run on SQLite (Mono.Data.Sqlite), after the T-SQL forms the
// project uses (TOP n, GETDATE(), BEGIN/COMMIT TRANSACTION, IDENTITY) are rewritten.
// It listens on 127.0.0.1 at the port named by SETTINGS_DATABASE in ..\settings\SETTINGS.JSON and keeps
// its database in choujiang.db beside it, made on the first start from schema.sql beside it.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

class Sql2k
{
    static SqliteConnection db;
    /// <summary>
    /// This flag is static, so one transaction state is shared by all client connections on one
    /// SQLite connection. SQL Server, by contrast, tracks transactions separately for each session.
    /// </summary>
    static bool inTransaction;

    static void Main(string[] args)
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        string settings = File.ReadAllText(Path.Combine(dir, "..", "settings", "SETTINGS.JSON"));
        string connStr = Regex.Match(settings, "\"SETTINGS_DATABASE\"\\s*:\\s*\"([^\"]*)\"").Groups[1].Value;
        string[] dataSource = new SqlConnectionStringBuilder(connStr).DataSource.Split(',');
        int port = dataSource.Length > 1 ? int.Parse(dataSource[1].Trim()) : 1433;

        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        try
        {
            listener.Start();
        }
        catch (SocketException)
        {
            return; // already running
        }

        string dbFile = Path.Combine(dir, "choujiang.db");
        bool fresh = !File.Exists(dbFile);
        db = new SqliteConnection("Data Source=" + dbFile);
        db.Open();
        if (fresh)
        {
            foreach (string statement in Split(File.ReadAllText(Path.Combine(dir, "schema.sql"))))
            {
                using (SqliteCommand cmd = new SqliteCommand(Translate(statement), db))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        int packetSize = 4096;
        try
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                while (true)
                {
                    int type;
                    byte[] payload = ReadMessage(stream, out type);
                    if (payload == null)
                    {
                        return;
                    }
                    MemoryStream reply = new MemoryStream();
                    BinaryWriter w = new BinaryWriter(reply, Encoding.Unicode);
                    switch (type)
                    {
                        case 0x12: // PRELOGIN
                            w.Write(new byte[] { 0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 4, 4, 0, 38, 0, 1, 0xFF });
                            w.Write(new byte[] { 11, 0, 0x0C, 0x38, 0, 0, 2, 0, 0, 0, 0, 0, 0 });
                            break;
                        case 0x10: // LOGIN7
                            // The login's user name and password are never read, so any login is
                            // accepted here. SQL Server checks the credentials.
                            packetSize = BitConverter.ToInt32(payload, 8);
                            if (packetSize < 512 || packetSize > 32767)
                            {
                                packetSize = 4096;
                            }
                            // The database is always reported as choujiang, whatever database the
                            // login asks for.
                            EnvChange(w, 1, VarChar("choujiang"), VarChar("master"));
                            EnvChange(w, 7, new byte[] { 5, 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[] { 0 });
                            EnvChange(w, 4, VarChar(packetSize.ToString()), VarChar("4096"));
                            byte[] name = Encoding.Unicode.GetBytes("Sql2k");
                            w.Write((byte)0xAD);
                            w.Write((ushort)(10 + name.Length));
                            w.Write(new byte[] { 1, 0x74, 0, 0, 4, (byte)(name.Length / 2) });
                            w.Write(name);
                            w.Write(new byte[] { 11, 0, 0, 0 });
                            Done(w, 0xFD, 0, 0, 0);
                            break;
                        case 0x01: // SQL batch
                            Run(w, Encoding.Unicode.GetString(payload, BitConverter.ToInt32(payload, 0), payload.Length - BitConverter.ToInt32(payload, 0)), null, false);
                            break;
                        case 0x03: // RPC
                            Rpc(w, payload);
                            break;
                        default: // attention and anything else
                            Done(w, 0xFD, 0x20, 0, 0);
                            break;
                    }
                    WriteMessage(stream, reply.ToArray(), packetSize);
                }
            }
        }
        catch (IOException)
        {
        }
    }

    static byte[] ReadMessage(Stream s, out int type)
    {
        MemoryStream message = new MemoryStream();
        type = 0;
        while (true)
        {
            byte[] header = ReadExactly(s, 8);
            if (header == null)
            {
                return null;
            }
            type = header[0];
            byte[] body = ReadExactly(s, ((header[2] << 8) | header[3]) - 8);
            message.Write(body, 0, body.Length);
            if ((header[1] & 1) == 1)
            {
                return message.ToArray();
            }
        }
    }

    static byte[] ReadExactly(Stream s, int count)
    {
        byte[] buffer = new byte[count];
        for (int read = 0; read < count;)
        {
            int n = s.Read(buffer, read, count - read);
            if (n <= 0)
            {
                return null;
            }
            read += n;
        }
        return buffer;
    }

    static void WriteMessage(Stream s, byte[] payload, int packetSize)
    {
        int offset = 0;
        byte packetId = 1;
        do
        {
            int n = Math.Min(packetSize - 8, payload.Length - offset);
            bool last = offset + n >= payload.Length;
            byte[] packet = new byte[n + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(last ? 1 : 0);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[6] = packetId++;
            Array.Copy(payload, offset, packet, 8, n);
            s.Write(packet, 0, packet.Length);
            offset += n;
        }
        while (offset < payload.Length);
    }

    static byte[] VarChar(string text)
    {
        byte[] b = Encoding.Unicode.GetBytes(text);
        byte[] r = new byte[b.Length + 1];
        r[0] = (byte)text.Length;
        b.CopyTo(r, 1);
        return r;
    }

    static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(1 + newValue.Length + oldValue.Length));
        w.Write(type);
        w.Write(newValue);
        w.Write(oldValue);
    }

    static void Done(BinaryWriter w, byte token, ushort status, ushort curCmd, long count)
    {
        w.Write(token);
        w.Write(status);
        w.Write(curCmd);
        w.Write(count);
    }

    // sp_executesql: statement, declarations, then the values by name
    static void Rpc(BinaryWriter w, byte[] payload)
    {
        BinaryReader r = new BinaryReader(new MemoryStream(payload), Encoding.Unicode);
        r.BaseStream.Position = r.ReadInt32();
        int nameLength = r.ReadUInt16();
        // Only sp_executesql is run. Any other procedure name gets a not-found error here, where
        // SQL Server would run an existing stored procedure.
        string proc = nameLength == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "") : new string(r.ReadChars(nameLength));
        r.ReadUInt16();
        List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
        while (r.BaseStream.Position < r.BaseStream.Length)
        {
            string name = new string(r.ReadChars(r.ReadByte()));
            r.ReadByte();
            values.Add(new KeyValuePair<string, object>(name, ReadValue(r)));
        }
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || values.Count == 0)
        {
            Error(w, "Could not find stored procedure '" + proc + "'.");
            Done(w, 0xFE, 2, 0, 0);
            return;
        }
        Run(w, (string)values[0].Value, values.GetRange(Math.Min(2, values.Count), values.Count - Math.Min(2, values.Count)), true);
    }

    static object ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0xE7: // NVARCHAR
            case 0xA7: // VARCHAR
            case 0xEF: // NCHAR
            case 0xAF: // CHAR
                int max = r.ReadUInt16();
                r.ReadBytes(5);
                byte[] bytes;
                if (max == 0xFFFF)
                {
                    if (r.ReadUInt64() == ulong.MaxValue)
                    {
                        return DBNull.Value;
                    }
                    MemoryStream plp = new MemoryStream();
                    for (int chunk = r.ReadInt32(); chunk > 0; chunk = r.ReadInt32())
                    {
                        plp.Write(r.ReadBytes(chunk), 0, chunk);
                    }
                    bytes = plp.ToArray();
                }
                else
                {
                    int length = r.ReadUInt16();
                    if (length == 0xFFFF)
                    {
                        return DBNull.Value;
                    }
                    bytes = r.ReadBytes(length);
                }
                return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(bytes) : Encoding.Default.GetString(bytes);
            case 0x26: // INTN
            case 0x68: // BITN
            case 0x6D: // FLTN
                r.ReadByte();
                switch (r.ReadByte())
                {
                    case 0: return DBNull.Value;
                    case 1: return (long)r.ReadByte();
                    case 2: return (long)r.ReadInt16();
                    case 4: return type == 0x6D ? (object)(double)r.ReadSingle() : r.ReadInt32();
                    default: return type == 0x6D ? (object)r.ReadDouble() : r.ReadInt64();
                }
            default:
                // Parameters of any TDS type other than the character types and INTN, BITN and
                // FLTN are not read here. SQL Server accepts them.
                throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
        }
    }

    static void Error(BinaryWriter w, string message)
    {
        byte[] text = Encoding.Unicode.GetBytes(message);
        byte[] server = VarChar("Sql2k");
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + server.Length + 1 + 4));
        // Every error is sent as number 50000, state 1, severity 16, with SQLite's message text.
        // SQL Server reports the actual error number and its own message.
        w.Write(50000);
        w.Write((byte)1);
        w.Write((byte)16);
        w.Write((ushort)message.Length);
        w.Write(text);
        w.Write(server);
        w.Write((byte)0);
        w.Write(1);
    }

    static void Run(BinaryWriter w, string sql, List<KeyValuePair<string, object>> parameters, bool rpc)
    {
        byte doneToken = rpc ? (byte)0xFF : (byte)0xFD;
        lock (db)
        {
            try
            {
                foreach (string statement in Split(sql))
                {
                    RunStatement(w, Translate(statement), parameters, doneToken);
                }
            }
            catch (Exception e)
            {
                if (inTransaction)
                {
                    new SqliteCommand("ROLLBACK", db).ExecuteNonQuery();
                    inTransaction = false;
                }
                Error(w, e.Message);
                Done(w, doneToken, 0x02, 0, 0);
            }
        }
        if (rpc)
        {
            w.Write((byte)0x79);
            w.Write(0);
            Done(w, 0xFE, 0, 0, 0);
        }
        else
        {
            Done(w, 0xFD, 0, 0, 0);
        }
    }

    static void RunStatement(BinaryWriter w, string sql, List<KeyValuePair<string, object>> parameters, byte doneToken)
    {
        using (SqliteCommand cmd = new SqliteCommand(sql, db))
        {
            foreach (KeyValuePair<string, object> p in parameters ?? new List<KeyValuePair<string, object>>())
            {
                // A parameter is bound only when its name occurs anywhere in the statement text,
                // matched case-insensitively as a substring. SQL Server binds each declared
                // parameter.
                if (sql.IndexOf(p.Key, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    cmd.Parameters.AddWithValue(p.Key, p.Value);
                }
            }
            string verb = sql.TrimStart().Split(' ', '\r', '\n', '\t')[0].ToUpperInvariant();
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                if (reader.FieldCount == 0 || verb != "SELECT")
                {
                    inTransaction = verb == "BEGIN" || (inTransaction && verb != "COMMIT" && verb != "ROLLBACK");
                    bool counted = verb == "UPDATE" || verb == "INSERT" || verb == "DELETE";
                    // A row count is reported only for UPDATE, INSERT and DELETE. Other statements
                    // report zero.
                    Done(w, doneToken, (ushort)(counted ? 0x11 : 0x01), 0xC3, counted ? Math.Max(reader.RecordsAffected, 0) : 0);
                    return;
                }
                List<object[]> rows = new List<object[]>();
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    for (int i = 0; i < row.Length; i++)
                    {
                        row[i] = Normalize(reader, i);
                    }
                    rows.Add(row);
                }
                WriteRows(w, reader, rows);
                Done(w, doneToken, 0x11, 0xC1, rows.Count);
            }
        }
    }

    // long, double or string; dates as yyyy-MM-dd HH:mm:ss
    static object Normalize(SqliteDataReader reader, int i)
    {
        object value;
        try
        {
            value = reader.GetValue(i);
        }
        catch (FormatException)
        {
            return reader.GetString(i);
        }
        if (value is DateTime)
        {
            // Dates come back as yyyy-MM-dd HH:mm:ss text in nvarchar columns. SQL Server returns
            // them as datetime values.
            return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
        }
        if (value is int || value is short || value is byte || value is bool)
        {
            return Convert.ToInt64(value);
        }
        if (value is float || value is decimal)
        {
            return Convert.ToDouble(value);
        }
        return value is long || value is double || value is DBNull ? value : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
    }

    static void WriteRows(BinaryWriter w, SqliteDataReader reader, List<object[]> rows)
    {
        int columns = reader.FieldCount;
        Type[] types = new Type[columns];
        byte[] size = new byte[columns];
        for (int i = 0; i < columns; i++)
        {
            foreach (object[] row in rows)
            {
                if (!(row[i] is DBNull))
                {
                    // Column types are inferred from the returned values rather than from a
                    // schema. Columns with mixed types become text, and a column with no non-null
                    // value, including any column of an empty result, is declared as nvarchar.
                    types[i] = types[i] == null || types[i] == row[i].GetType() ? row[i].GetType() : typeof(string);
                    size[i] = row[i] is long && ((long)row[i] > int.MaxValue || (long)row[i] < int.MinValue) ? (byte)8 : size[i];
                }
            }
        }
        w.Write((byte)0x81);
        w.Write((ushort)columns);
        for (int i = 0; i < columns; i++)
        {
            w.Write(0);
            w.Write((ushort)1); // nullable
            if (types[i] == typeof(long))
            {
                size[i] = Math.Max(size[i], (byte)4);
                w.Write(new byte[] { 0x26, size[i] });
            }
            else if (types[i] == typeof(double))
            {
                w.Write(new byte[] { 0x6D, 8 });
            }
            else
            {
                w.Write(new byte[] { 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 });
            }
            w.Write(VarChar(reader.GetName(i)));
        }
        foreach (object[] row in rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < columns; i++)
            {
                if (types[i] == typeof(long) || types[i] == typeof(double))
                {
                    w.Write((byte)(row[i] is DBNull ? 0 : types[i] == typeof(long) ? size[i] : 8));
                    if (row[i] is long && size[i] == 4)
                    {
                        w.Write((int)(long)row[i]);
                    }
                    else if (row[i] is long)
                    {
                        w.Write((long)row[i]);
                    }
                    else if (row[i] is double)
                    {
                        w.Write((double)row[i]);
                    }
                }
                else if (row[i] is DBNull)
                {
                    w.Write((ushort)0xFFFF);
                }
                else
                {
                    byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(row[i], System.Globalization.CultureInfo.InvariantCulture));
                    w.Write((ushort)text.Length);
                    w.Write(text);
                }
            }
        }
    }

    // Statements of a batch: split at semicolons outside quotes, and before COMMIT/ROLLBACK TRANSACTION
    static List<string> Split(string sql)
    {
        List<string> statements = new List<string>();
        StringBuilder current = new StringBuilder();
        char quote = '\0';
        foreach (char c in sql)
        {
            if (quote != '\0')
            {
                quote = c == quote ? '\0' : quote;
            }
            else if (c == '\'' || c == '"' || c == '[')
            {
                quote = c == '[' ? ']' : c;
            }
            else if (c == ';')
            {
                AddStatement(statements, current.ToString());
                current.Clear();
                continue;
            }
            current.Append(c);
        }
        AddStatement(statements, current.ToString());
        return statements;
    }

    static void AddStatement(List<string> statements, string statement)
    {
        Match begin = Regex.Match(statement, @"^\s*(BEGIN\s+TRAN(SACTION)?)\b(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        Match end = Regex.Match(statement, @"^(.*?)\b((COMMIT|ROLLBACK)\s+TRAN(SACTION)?)\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        if (begin.Success && begin.Groups[3].Value.Trim() != "")
        {
            statements.Add(begin.Groups[1].Value);
            AddStatement(statements, begin.Groups[3].Value);
        }
        else if (end.Success && end.Groups[1].Value.Trim() != "")
        {
            AddStatement(statements, end.Groups[1].Value);
            statements.Add(end.Groups[2].Value);
        }
        else if (statement.Trim() != "")
        {
            statements.Add(statement.Trim());
        }
    }

    // The T-SQL forms that the project's statements use, in SQLite's words
    static string Translate(string sql)
    {
        sql = Regex.Replace(sql, @"^\s*(BEGIN|COMMIT|ROLLBACK)\s+TRAN(SACTION)?\s*$", "$1", RegexOptions.IgnoreCase);
        // GETDATE() becomes SQLite's local-time text, not a datetime value as in SQL Server.
        sql = Regex.Replace(sql, @"\bGETDATE\(\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
        // Any seed and increment is dropped, so IDENTITY(100,5) numbers rows from 1 in steps of 1,
        // unlike SQL Server.
        sql = Regex.Replace(sql, @"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)\s+(NOT\s+NULL\s+)?PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
        Regex top = new Regex(@"\bSELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
        for (Match m = top.Match(sql); m.Success; m = top.Match(sql))
        {
            int depth = 0;
            int end = m.Index + m.Length;
            char quote = '\0';
            for (; end < sql.Length; end++)
            {
                char c = sql[end];
                if (quote != '\0')
                {
                    quote = c == quote ? '\0' : quote;
                }
                else if (c == '\'')
                {
                    quote = c;
                }
                else if (c == '(')
                {
                    depth++;
                }
                else if (c == ')' && --depth < 0)
                {
                    break;
                }
            }
            sql = sql.Substring(0, m.Index) + "SELECT " + sql.Substring(m.Index + m.Length, end - m.Index - m.Length).TrimEnd() + " LIMIT " + m.Groups[1].Value + " " + sql.Substring(end);
        }
        return sql;
    }
}
