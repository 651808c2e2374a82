// Stand-in for SQL Server, for running the project where no SQL Server can be had.
// It listens on 127.0.0.1, speaks enough TDS 7.4 for System.Data.SqlClient (pre-login without
// encryption, login, SQL batches and RPC calls of stored procedures) and hands every statement,
// rewritten by TSql, to one in-memory SQLite connection; each CREATE DATABASE is an attached database.
// Usage: SqlServer <port> [script.sql ...]   (the scripts run first, split at GO lines)
using System.Data;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

class Program
{
    /// <summary>
    /// All databases live in this one in-memory connection, so every table, row and procedure is
    /// gone when the process ends, unlike SQL Server, which keeps them on disk.
    /// </summary>
    static readonly SqliteConnection Db = new SqliteConnection("Data Source=:memory:");
    static readonly HashSet<string> Databases = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "master" };
    static readonly Dictionary<string, (string[] Params, string Body)> Procedures = new(StringComparer.OrdinalIgnoreCase);
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    static void Main(string[] args)
    {
        Db.Open();
        string current = "master";
        foreach (string script in args.Skip(1))
            foreach (string batch in Regex.Split(File.ReadAllText(script), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                if (batch.Trim() != "") Execute(batch, ref current, null);
        var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + args[0]);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    class Result { public List<string> Names = new(); public List<object[]> Rows = new(); public string[] DeclTypes; }

    /// <summary>Runs one batch against SQLite and returns its result sets; USE and CREATE PROCEDURE are kept here.</summary>
    static List<Result> Execute(string batch, ref string current, Dictionary<string, object> parameters)
    {
        var results = new List<Result>();
        Match proc = Regex.Match(batch, @"^(?:\s|--[^\n]*)*CREATE\s+PROC(?:EDURE)?\s+(?:\S+\.)?(\w+)(.*?)\bAS\b(.*)$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        if (proc.Success)
        {
            string[] names = Regex.Matches(proc.Groups[2].Value, @"@\w+").Select(m => m.Value).ToArray();
            Procedures[current + "." + proc.Groups[1].Value] = (names, proc.Groups[3].Value);
            return results;
        }
        string sql = TSql.Rewrite(batch);
        Match use = Regex.Match(sql, @"^\s*USE\s+(\w+)\s*;?\s*$", RegexOptions.IgnoreCase);
        if (use.Success)
        {
            if (!Databases.Contains(use.Groups[1].Value))
                throw new InvalidOperationException($"Database '{use.Groups[1].Value}' does not exist.");
            current = use.Groups[1].Value;
            return results;
        }
        sql = Regex.Replace(sql, @"\bCREATE\s+DATABASE\s+(\w+)", m =>
        {
            Databases.Add(m.Groups[1].Value);
            return "ATTACH DATABASE ':memory:' AS " + m.Groups[1].Value;
        }, RegexOptions.IgnoreCase);
        string schema = current == "master" ? "main" : current;
        // Only CREATE TABLE is tied to the current database; other statements name tables
        // unqualified, so SQLite takes the first attached database holding that table, unlike SQL
        // Server's lookup in the current database.
        sql = Regex.Replace(sql, @"\bCREATE\s+TABLE\s+(\w+)\s*\(", "CREATE TABLE " + schema + ".$1 (", RegexOptions.IgnoreCase);
        // Every client shares the one connection and requests run one at a time under this lock,
        // so sessions have no isolation from each other, unlike SQL Server.
        lock (Db)
        {
            using var cmd = Db.CreateCommand();
            cmd.CommandText = sql;
            foreach (var p in parameters ?? new Dictionary<string, object>())
                cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
            using var reader = cmd.ExecuteReader();
            do
            {
                if (reader.FieldCount == 0) continue;
                var r = new Result();
                for (int i = 0; i < reader.FieldCount; i++) r.Names.Add(reader.GetName(i));
                r.DeclTypes = Enumerable.Range(0, reader.FieldCount).Select(i => DeclaredType(reader, i)).ToArray();
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    r.Rows.Add(row);
                }
                results.Add(r);
            } while (reader.NextResult());
        }
        return results;
    }

    // before the first row, SQLite names only the declared types of table columns
    static string DeclaredType(SqliteDataReader reader, int i)
    {
        try { return reader.GetDataTypeName(i); }
        catch (InvalidOperationException) { return null; }
    }

    static List<Result> Call(string name, ref string current, Dictionary<string, object> parameters)
    {
        string key = current + "." + Regex.Replace(name, @"^.*\.", "");
        if (!Procedures.TryGetValue(key, out var proc))
            throw new InvalidOperationException($"Could not find stored procedure '{name}'.");
        // A parameter the caller leaves out becomes NULL even where the procedure declares a
        // default, whereas SQL Server uses the default or raises an error.
        foreach (string p in proc.Params)
            if (!parameters.ContainsKey(p)) parameters[p] = null;
        return Execute(proc.Body, ref current, parameters);
    }

    // ---- TDS ----

    static void Serve(TcpClient client)
    {
        using var stream = client.GetStream();
        string login = "master", current = login;
        try
        {
            while (true)
            {
                var (type, reset, body) = ReadMessage(stream);
                if (type < 0) return;
                if (reset) current = login;
                var tokens = new MemoryStream();
                var w = new BinaryWriter(tokens, Encoding.Unicode);
                switch (type)
                {
                    case 0x12: // PRELOGIN: version, encryption not supported, instance, MARS off
                        w.Write(new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF,
                                             16, 0, 0, 0, 0, 0, 2, 0, 0 });
                        break;
                    case 0x10: // LOGIN7
                        // Only the database name is read from the login; user name and password
                        // are never checked, unlike SQL Server, which rejects a failed sign-in.
                        int dbOffset = BitConverter.ToUInt16(body, 68), dbLength = BitConverter.ToUInt16(body, 70);
                        if (dbLength > 0) login = current = Encoding.Unicode.GetString(body, dbOffset, dbLength * 2);
                        EnvChange(w, 1, current, current);
                        w.Write((byte)0xE3); w.Write((ushort)(3 + Collation.Length)); w.Write((byte)7);
                        w.Write((byte)Collation.Length); w.Write(Collation); w.Write((byte)0);
                        // The packet size is always 4096, whatever size the client asks for.
                        EnvChange(w, 4, "4096", "4096");
                        var name = Encoding.Unicode.GetBytes("Microsoft SQL Server");
                        w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + 1 + name.Length + 4));
                        w.Write((byte)1); w.Write(new byte[] { 0x74, 0, 0, 4 });
                        w.Write((byte)(name.Length / 2)); w.Write(name); w.Write(new byte[] { 16, 0, 0, 0 });
                        Done(w, 0xFD, 0, 0);
                        break;
                    case 0x01: // SQL batch
                        Answer(w, false, () =>
                        {
                            string before = current;
                            var results = Execute(Encoding.Unicode.GetString(body, Headers(body), body.Length - Headers(body)), ref current, null);
                            if (current != before) EnvChange(w, 1, current, before);
                            return results;
                        });
                        break;
                    case 0x03: // RPC
                        Answer(w, true, () => Rpc(body, ref current));
                        break;
                    case 0x06: // attention
                        Done(w, 0xFD, 0x20, 0);
                        break;
                    default:
                        return;
                }
                WriteMessage(stream, tokens.ToArray());
            }
        }
        catch (IOException) { }
        finally { client.Close(); }
    }

    static int Headers(byte[] body) => BitConverter.ToInt32(body, 0);

    static List<Result> Rpc(byte[] body, ref string current)
    {
        int pos = Headers(body);
        int nameLength = BitConverter.ToUInt16(body, pos); pos += 2;
        if (nameLength == 0xFFFF) throw new NotSupportedException("Procedures by id are not supported.");
        string name = Encoding.Unicode.GetString(body, pos, nameLength * 2); pos += nameLength * 2 + 2;
        var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        while (pos < body.Length)
        {
            string pname = Encoding.Unicode.GetString(body, pos + 1, body[pos] * 2); pos += 1 + body[pos] * 2 + 1;
            byte type = body[pos++];
            object value;
            if (type == 0xE7 || type == 0xA7) // NVARCHAR / VARCHAR
            {
                pos += 2 + 5;
                int length = BitConverter.ToUInt16(body, pos); pos += 2;
                value = length == 0xFFFF ? null
                    : (type == 0xE7 ? Encoding.Unicode : Encoding.Latin1).GetString(body, pos, length);
                if (length != 0xFFFF) pos += length;
            }
            else if (type == 0x26) // INTN
            {
                int length = body[pos + 1]; pos += 2;
                value = length == 0 ? null : length == 8 ? BitConverter.ToInt64(body, pos) : (object)BitConverter.ToInt32(body, pos);
                pos += length;
            }
            else throw new NotSupportedException($"Parameter type 0x{type:X2} is not supported.");
            parameters[pname] = value;
        }
        return Call(name, ref current, parameters);
    }

    /// <summary>Writes the result sets, or the error, of one request.</summary>
    static void Answer(BinaryWriter w, bool rpc, Func<List<Result>> run)
    {
        List<Result> results;
        try { results = run(); }
        catch (Exception e)
        {
            string message = e is SqliteException se ? se.Message.Replace("SQLite Error " + se.SqliteErrorCode + ": ", "") : e.Message;
            var text = Encoding.Unicode.GetBytes(message);
            w.Write((byte)0xAA); w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + 1 + 1 + 4));
            // Every error goes out as number 50000, severity 16, state 1, whatever its cause,
            // whereas SQL Server sends the number of the actual error.
            w.Write(50000); w.Write((byte)1); w.Write((byte)16);
            w.Write((ushort)(text.Length / 2)); w.Write(text); w.Write((byte)0); w.Write((byte)0); w.Write(1);
            Done(w, rpc ? 0xFE : 0xFD, 0x02, 0);
            return;
        }
        foreach (Result r in results)
        {
            WriteResult(w, r);
            Done(w, rpc ? 0xFF : 0xFD, 0x10 | 0x01, r.Rows.Count);
        }
        // The return status is always 0, unlike SQL Server, which sends the procedure's RETURN
        // value.
        if (rpc) { w.Write((byte)0x79); w.Write(0); }
        Done(w, rpc ? 0xFE : 0xFD, 0, 0);
    }

    static void WriteResult(BinaryWriter w, Result r)
    {
        var types = new char[r.Names.Count];
        w.Write((byte)0x81); w.Write((ushort)r.Names.Count);
        for (int i = 0; i < types.Length; i++)
        {
            types[i] = TypeOf(r.DeclTypes[i], r.Rows.Select(row => row[i]).FirstOrDefault(v => v != DBNull.Value));
            w.Write(0); w.Write((ushort)1);
            switch (types[i])
            {
                case 's': w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); break;
                case 'i': w.Write((byte)0x26); w.Write((byte)4); break;
                case 'l': w.Write((byte)0x26); w.Write((byte)8); break;
                case 'f': w.Write((byte)0x6D); w.Write((byte)8); break;
                case 'd': w.Write((byte)0x6F); w.Write((byte)8); break;
                case 'b': w.Write((byte)0x68); w.Write((byte)1); break;
            }
            w.Write((byte)r.Names[i].Length); w.Write(Encoding.Unicode.GetBytes(r.Names[i]));
        }
        foreach (object[] row in r.Rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < types.Length; i++)
            {
                object v = row[i];
                bool isNull = v == DBNull.Value;
                switch (types[i])
                {
                    case 's':
                        if (isNull) { w.Write((ushort)0xFFFF); break; }
                        var bytes = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                        w.Write((ushort)bytes.Length); w.Write(bytes);
                        break;
                    case 'i': w.Write((byte)(isNull ? 0 : 4)); if (!isNull) w.Write(Convert.ToInt32(v)); break;
                    case 'l': w.Write((byte)(isNull ? 0 : 8)); if (!isNull) w.Write(Convert.ToInt64(v)); break;
                    case 'f': w.Write((byte)(isNull ? 0 : 8)); if (!isNull) w.Write(Convert.ToDouble(v, CultureInfo.InvariantCulture)); break;
                    case 'b': w.Write((byte)(isNull ? 0 : 1)); if (!isNull) w.Write(Convert.ToInt64(v) != 0); break;
                    case 'd':
                        w.Write((byte)(isNull ? 0 : 8));
                        if (isNull) break;
                        DateTime t = DateTime.Parse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        w.Write((t.Date - new DateTime(1900, 1, 1)).Days);
                        w.Write((uint)Math.Round(t.TimeOfDay.TotalMilliseconds * 0.3));
                        break;
                }
            }
        }
    }

    /// <summary>The TDS type of a column: from its declared type, else from its first value that is not NULL.</summary>
    static char TypeOf(string declared, object value)
    {
        string d = (declared ?? "").ToUpperInvariant();
        if (d.Contains("CHAR")) return 's';
        if (d.Contains("DATE")) return 'd';
        if (d.Contains("BIT")) return 'b';
        // DECIMAL, NUMERIC and MONEY go out as float, so exact decimal digits that SQL Server
        // would keep can be lost.
        if (d.Contains("FLOAT") || d.Contains("MONEY") || d.Contains("DEC") || d.Contains("NUM")) return 'f';
        if (d.Contains("INT")) return 'i';
        if (value is long l) return l >= int.MinValue && l <= int.MaxValue ? 'i' : 'l';
        if (value is double) return 'f';
        // datetimes are kept as 'yyyy-MM-dd HH:mm:ss' text; SQLite declares no type through a UNION
        return value is string s && Regex.IsMatch(s, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d") ? 'd' : 's';
    }

    static void EnvChange(BinaryWriter w, byte type, string now, string before)
    {
        w.Write((byte)0xE3); w.Write((ushort)(3 + 2 * (now.Length + before.Length))); w.Write(type);
        w.Write((byte)now.Length); w.Write(Encoding.Unicode.GetBytes(now));
        w.Write((byte)before.Length); w.Write(Encoding.Unicode.GetBytes(before));
    }

    static void Done(BinaryWriter w, int token, ushort status, long count)
    {
        w.Write((byte)token); w.Write(status); w.Write((ushort)0xC1); w.Write(count);
    }

    static (int Type, bool Reset, byte[] Body) ReadMessage(NetworkStream stream)
    {
        var body = new MemoryStream();
        var header = new byte[8];
        int type = -1;
        bool reset = false;
        while (true)
        {
            if (!ReadExactly(stream, header)) return (-1, false, null);
            type = header[0];
            reset |= (header[1] & 0x08) != 0;
            var payload = new byte[(header[2] << 8 | header[3]) - 8];
            if (!ReadExactly(stream, payload)) return (-1, false, null);
            body.Write(payload);
            if ((header[1] & 0x01) != 0) return (type, reset, body.ToArray());
        }
    }

    static bool ReadExactly(NetworkStream stream, byte[] buffer)
    {
        try { stream.ReadExactly(buffer); return true; }
        catch (EndOfStreamException) { return false; }
    }

    static void WriteMessage(NetworkStream stream, byte[] data)
    {
        int offset = 0;
        byte packet = 1;
        do
        {
            int length = Math.Min(4096 - 8, data.Length - offset);
            bool last = offset + length == data.Length;
            stream.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packet++, 0 });
            stream.Write(data, offset, length);
            offset += length;
        } while (offset < data.Length);
    }
}
