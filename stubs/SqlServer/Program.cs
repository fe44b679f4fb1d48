// Stand-in for Microsoft SQL Server: the listener and the client sessions (TDS 7.4 server side over SQLite).
// Usage: SqlServer <port> <database-file> <schema.sql>. A missing database file is made by running the T-SQL schema.
// Each client connection gets its own SQLite connection; every statement is translated (TSql.cs) and run by SQLite.
using System.Buffers.Binary;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;
using SqlServerStandIn;

Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
if (args.Length != 3)
{
    Console.Error.WriteLine("usage: SqlServer <port> <database-file> <schema.sql>");
    return 2;
}
string dbPath = Path.GetFullPath(args[1]);
if (!File.Exists(dbPath))
{
    try
    {
        using var s = new Session(dbPath);
        s.CreateSchema(File.ReadAllText(args[2]));
    }
    catch (Exception e)
    {
        foreach (var suffix in new[] { "", "-wal", "-shm" }) File.Delete(dbPath + suffix);
        Console.Error.WriteLine($"{args[2]}: {e.Message}");
        return 1;
    }
}
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine($"listening on 127.0.0.1:{args[0]}");
while (true)
{
    var client = listener.AcceptTcpClient();
    client.NoDelay = true;
    new Thread(() =>
    {
        try { using var s = new Session(dbPath); s.Serve(client); }
        catch (Exception e) { Console.Error.WriteLine($"connection: {e.Message}"); }
        finally { client.Dispose(); }
    }) { IsBackground = true }.Start();
}

/// <summary>One client connection: its TDS conversation and its SQLite connection.</summary>
sealed class Session : IDisposable
{
    static long transactions;
    readonly SqliteConnection conn;
    readonly sqlite3 db;
    Dictionary<string, object> vars = NewVars();
    byte[] transaction = [];           // descriptor of the open transaction, as the client was told
    bool noCount;
    long rowCount;
    int packetSize = 4096;

    public Session(string path)
    {
        conn = new SqliteConnection($"Data Source={path};Pooling=False");
        conn.Open();
        db = conn.Handle;
        // T-SQL functions that SQLite lacks; dates are text 'yyyy-MM-dd HH:mm:ss.fff'.
        conn.CreateFunction("getdate", () => TdsReader.Fmt(DateTime.Now));
        conn.CreateFunction("getutcdate", () => TdsReader.Fmt(DateTime.UtcNow));
        conn.CreateFunction("newid", () => Guid.NewGuid().ToString());
        conn.CreateFunction("len", (string s) => s?.TrimEnd(' ').Length);
        conn.CreateFunction("upper", (string s) => s?.ToUpperInvariant());
        conn.CreateFunction("lower", (string s) => s?.ToLowerInvariant());
        conn.CreateFunction("charindex", (string find, string s) => s == null || find == null ? null : (int?)s.IndexOf(find, StringComparison.OrdinalIgnoreCase) + 1);
        conn.CreateFunction("year", (string d) => Date(d)?.Year);
        conn.CreateFunction("month", (string d) => Date(d)?.Month);
        conn.CreateFunction("day", (string d) => Date(d)?.Day);
        conn.CreateFunction("dateadd", (string part, double n, string d) => Date(d) is DateTime t ? TdsReader.Fmt(DateAdd(part, n, t)) : null);
        conn.CreateFunction("datediff", (string part, string a, string b) => Date(a) is DateTime x && Date(b) is DateTime y ? DateDiff(part, x, y) : (long?)null);
        Exec("PRAGMA journal_mode=WAL; PRAGMA busy_timeout=10000; PRAGMA foreign_keys=ON;");
    }

    public void Dispose() => conn.Dispose();

    static Dictionary<string, object> NewVars() => new(StringComparer.OrdinalIgnoreCase);

    static DateTime? Date(string s) => s == null ? null : DateTime.Parse(s, CultureInfo.InvariantCulture);

    static string Part(string p) => p.ToLowerInvariant() switch
    {
        "yy" or "yyyy" => "year", "qq" or "q" => "quarter", "mm" or "m" => "month", "wk" or "ww" => "week",
        "dd" or "d" or "dy" or "y" or "dayofyear" => "day", "hh" => "hour", "mi" or "n" => "minute", "ss" or "s" => "second",
        "ms" => "millisecond", var x => x,
    };

    static DateTime DateAdd(string part, double n, DateTime d) => Part(part) switch
    {
        "year" => d.AddYears((int)n), "quarter" => d.AddMonths(3 * (int)n), "month" => d.AddMonths((int)n),
        "week" => d.AddDays(7 * (int)n), "day" => d.AddDays((int)n), "hour" => d.AddHours((int)n),
        "minute" => d.AddMinutes((int)n), "second" => d.AddSeconds((int)n), "millisecond" => d.AddMilliseconds((int)n),
        var p => throw new SqlError(155, $"'{p}' is not a recognized dateadd option."),
    };

    static readonly Dictionary<string, long> Ticks = new()
    {
        ["day"] = TimeSpan.TicksPerDay, ["hour"] = TimeSpan.TicksPerHour, ["minute"] = TimeSpan.TicksPerMinute,
        ["second"] = TimeSpan.TicksPerSecond, ["millisecond"] = TimeSpan.TicksPerMillisecond,
    };

    /// <summary>Boundaries crossed between two dates, as DATEDIFF counts them.</summary>
    static long DateDiff(string part, DateTime a, DateTime b) => Part(part) switch
    {
        "year" => b.Year - a.Year,
        "quarter" => (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3,
        "month" => (b.Year - a.Year) * 12 + b.Month - a.Month,
        "week" => (b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).Days / 7,
        var p when Ticks.TryGetValue(p, out long unit) => b.Ticks / unit - a.Ticks / unit,
        var p => throw new SqlError(155, $"'{p}' is not a recognized datediff option."),
    };

    public void CreateSchema(string script)
    {
        Exec("BEGIN");
        foreach (var batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
        {
            vars = NewVars();
            foreach (var st in TSql.Split(TSql.Tokenize(batch)))
            {
                try { Statement(st, new TdsWriter(), false); }
                catch (SqlError e) { throw new SqlError(e.Number, $"{e.Message}\n  in: {TSql.Join(st)}"); }
            }
        }
        Exec("COMMIT");
    }

    public void Serve(TcpClient client)
    {
        var net = client.GetStream();
        while (Read(net) is (var type, var status, { } msg))
        {
            var w = new TdsWriter();
            int size = packetSize;              // a new packet size applies after the login response
            if (type == 0x12) PreLogin(w);
            else if (type == 0x10) Login(msg, w);
            else Request(type, status, msg, w);
            w.Send(net, size);
        }
    }

    /// <summary>One client message: its packets put together until the end-of-message status bit.</summary>
    static (int Type, int Status, byte[] Data) Read(Stream s)
    {
        var header = new byte[8];
        var data = new MemoryStream();
        int type = -1, status = 0;
        try
        {
            do
            {
                s.ReadExactly(header);
                var body = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - 8];
                s.ReadExactly(body);
                if (type < 0) (type, status) = (header[0], header[1]);
                data.Write(body);
            } while ((header[1] & 1) == 0);
        }
        catch (Exception e) when (e is IOException or EndOfStreamException) { return (0, 0, null); }
        return (type, status, data.ToArray());
    }

    static void PreLogin(TdsWriter w)
    {
        // VERSION, ENCRYPTION = NOT_SUP (nothing is encrypted), INSTOPT, MARS off; offsets are big-endian.
        byte[][] options = [[0, 15, 0, 0x07, 0xD0, 0, 0], [1, 2], [2, 0], [4, 0]];
        int offset = options.Length * 5 + 1;
        foreach (var o in options)
        {
            w.Bytes([o[0], (byte)(offset >> 8), (byte)offset, 0, (byte)(o.Length - 1)]);
            offset += o.Length - 1;
        }
        w.U8(0xFF);
        foreach (var o in options) w.Bytes(o.AsSpan(1));
    }

    void Login(byte[] msg, TdsWriter w)
    {
        // No user name or password in the login is read, so every login is accepted, whereas SQL
        // Server checks them. The database named in the login is echoed back without any check
        // that it exists, whereas SQL Server refuses an unknown database.
        int asked = BinaryPrimitives.ReadInt32LittleEndian(msg.AsSpan(8));
        packetSize = asked == 0 ? 4096 : Math.Clamp(asked, 512, 32767);
        int at = BinaryPrimitives.ReadUInt16LittleEndian(msg.AsSpan(68)), chars = BinaryPrimitives.ReadUInt16LittleEndian(msg.AsSpan(70));
        w.EnvChange(1, chars > 0 ? Encoding.Unicode.GetString(msg, at, chars * 2) : "master", "master");
        w.EnvChange(7, TdsWriter.Collation, []);
        w.EnvChange(2, "us_english", "");
        w.LoginAck();
        w.EnvChange(4, packetSize.ToString(), "4096");
        w.Done(0xFD, 0);
    }

    void Request(int type, int status, byte[] msg, TdsWriter w)
    {
        // A reset only rolls back the transaction (when 0x08 is set) and clears NOCOUNT. SQL
        // Server's reset also drops the session's temporary tables and returns every other SET
        // option to its default.
        if ((status & 0x18) != 0)                            // reset connection (0x10: but keep the transaction)
        {
            if ((status & 0x08) != 0 && raw.sqlite3_get_autocommit(db) == 0) Rollback(null);
            noCount = false;
        }
        var r = new TdsReader(msg);
        try
        {
            switch (type)
            {
                case 1:                                      // SQL batch
                    r.SkipAllHeaders();
                    Run(r.Ucs((msg.Length - r.Pos) / 2), NewVars(), w, false);
                    w.Done(0xFD, 0);
                    break;
                case 3: Rpc(r, w); break;
                case 14:                                     // transaction manager request
                    r.SkipAllHeaders();
                    TransactionManager(r, w);
                    w.Done(0xFD, 0);
                    break;
                case 6: w.Done(0xFD, 0x20); break;           // attention: the request is long answered
                default: throw new SqlError(50000, $"The stand-in does not take TDS messages of type {type}.");
            }
        }
        catch (Exception e)
        {
            w.Error((e as SqlError)?.Number ?? 50000, e.Message);
            w.Done(type == 3 ? 0xFE : 0xFD, 0x02);
        }
    }

    void Rpc(TdsReader r, TdsWriter w)
    {
        r.SkipAllHeaders();
        while (r.More)
        {
            int len = r.U16();
            string proc = len == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "#") : r.Ucs(len);
            r.U16();                                         // option flags
            var ps = new List<(string Name, bool Output, object Value)>();
            while (r.More && r.Peek is not (0xFF or 0x80))
            {
                string name = r.BVarChar();
                bool output = (r.U8() & 1) != 0;
                ps.Add((name, output, r.Value(Encoding.GetEncoding(1250))));
            }
            if (r.More) r.U8();                              // batch separator
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || ps.Count == 0)
                throw new SqlError(2812, $"Could not find stored procedure '{proc}'.");
            // @params: "@a int, @b nvarchar(50) OUTPUT": names for unnamed values, types for output values
            var declared = ps.Count < 2 ? [] : TSql.Commas(TSql.Tokenize(ps[1].Value as string ?? "")).Where(d => d.Count > 1)
                .Select(d => (Name: d[0].Text, Type: TSql.Join(d.Skip(1).Where(t => !t.Is("OUTPUT") && !t.Is("OUT"))))).ToList();
            var values = NewVars();
            for (int i = 2; i < ps.Count; i++) values[ps[i].Name is { Length: > 0 } n ? n : declared[i - 2].Name] = ps[i].Value;
            Run(ps[0].Value as string ?? "", values, w, true);
            w.ReturnStatus(0);
            for (int i = 2; i < ps.Count; i++)
                if (ps[i].Output)
                {
                    var (name, type) = declared.FirstOrDefault(d => d.Name.Equals(ps[i].Name, StringComparison.OrdinalIgnoreCase));
                    var col = Col.Describe(ps[i].Name, type, [vars[ps[i].Name]]);
                    w.ReturnValue(i, ps[i].Name, col, col.Coerce(vars[ps[i].Name]));
                }
            w.Done(0xFE, r.More ? 1 : 0);
        }
    }

    void TransactionManager(TdsReader r, TdsWriter w)
    {
        string Name() => Encoding.Unicode.GetString(r.Bytes(r.U8()));     // length in bytes here
        switch (r.U16())
        {
            // The isolation level and the name sent with a begin request are not read, so every
            // transaction runs under SQLite's locking, not under the isolation level the client
            // asked for.
            case 5: Begin(w); break;
            case 7: Commit(w); break;
            case 8:
                string name = Name();
                if (name.Length > 0) Exec($"ROLLBACK TO [{name}]"); else Rollback(w);
                break;
            case 9: Exec($"SAVEPOINT [{Name()}]"); break;
            default: throw new SqlError(50000, "The stand-in does not take distributed transactions.");
        }
    }

    // Deferred, as SQL Server's BEGIN TRAN takes no lock before its first statement: another connection may still
    // write (a letter stored on its own connection while the batch's transaction is open).
    void Begin(TdsWriter w)
    {
        Exec("BEGIN");
        transaction = BitConverter.GetBytes(Interlocked.Increment(ref transactions));
        w.EnvChange(8, transaction, []);
    }

    void Commit(TdsWriter w)
    {
        Exec("COMMIT");
        w.EnvChange(9, [], transaction);
        transaction = [];
    }

    void Rollback(TdsWriter w)
    {
        if (raw.sqlite3_get_autocommit(db) == 0) Exec("ROLLBACK");
        w?.EnvChange(10, [], transaction);
        transaction = [];
    }

    void Run(string sql, Dictionary<string, object> variables, TdsWriter w, bool inProc)
    {
        vars = variables;
        foreach (var st in TSql.Split(TSql.Tokenize(sql))) Statement(st, w, inProc);
    }

    void Statement(List<Token> st, TdsWriter w, bool inProc)
    {
        string k = st[0].Upper, k2 = st.Count > 1 ? st[1].Upper : "";
        switch (k)
        {
            case "DECLARE":
                foreach (var d in TSql.Commas(st.Skip(1)))
                {
                    if (d.Count < 2 || d[0].Kind != Tk.Var || d[1].Is("TABLE"))
                        throw new SqlError(102, "The stand-in declares scalar variables only.");
                    int eq = d.FindIndex(t => t.Text == "=");
                    vars[d[0].Text] = eq > 0 ? Eval(d.Skip(eq + 1)) : null;
                }
                return;
            case "SET" when st.Count > 2 && st[1].Kind == Tk.Var && st[2].Text == "=":
                vars[st[1].Text] = Eval(st.Skip(3));
                return;
            case "SET" when st.Count > 1 && st[1].Kind == Tk.Var:
                throw new SqlError(102, $"The stand-in sets variables with SET {st[1].Text} = ... only.");
            case "SET":                                      // session options: only NOCOUNT matters here
                if (k2 == "NOCOUNT") noCount = st.Count > 2 && st[2].Is("ON");
                return;
            // A BEGIN TRAN inside an open transaction sends SQLite a second BEGIN, which SQLite
            // refuses, whereas SQL Server nests it and raises @@TRANCOUNT.
            case "BEGIN" when k2 is "TRAN" or "TRANSACTION": Begin(w); return;
            case "BEGIN": throw new SqlError(156, "The stand-in does not run BEGIN ... END blocks.");
            case "COMMIT": Commit(w); return;
            // ROLLBACK always undoes the whole transaction, even when a savepoint name follows it.
            // SQL Server's ROLLBACK TRAN with a savepoint name goes back only to that savepoint
            // and keeps the transaction open.
            case "ROLLBACK": Rollback(w); return;
            // PRINT sends nothing and USE keeps the current database. SQL Server sends PRINT text
            // to the client as an informational message and switches the database on USE.
            case "PRINT" or "USE": return;
        }
        var assigned = new List<string>();                   // SELECT @v = expr, ... assigns instead of returning rows
        if (k == "SELECT")
        {
            int first = k2 == "TOP" ? (st[2].Text == "(" ? TSql.Match(st, 2) + 1 : 3) : 1;
            for (int i = first, depth = 0; i < st.Count - 1 && !(depth == 0 && st[i].Is("FROM")); i++)
            {
                depth += st[i].Text == "(" ? 1 : st[i].Text == ")" ? -1 : 0;
                if (depth == 0 && (i == first || st[i - 1].Text == ",") && st[i].Kind == Tk.Var && !st[i].Text.StartsWith("@@") && st[i + 1].Text == "=")
                {
                    assigned.Add(st[i].Text);
                    st.RemoveRange(i--, 2);
                }
            }
        }
        Exec(TSql.Translate(st, SysVar, vars), assigned.Count == 0 ? null : row => { for (int i = 0; i < assigned.Count; i++) vars[assigned[i]] = row[i]; },
            k is "INSERT" or "UPDATE" or "DELETE" ? k : null, w, inProc ? 0xFF : 0xFD);
    }

    object Eval(IEnumerable<Token> expr)
    {
        object v = null;
        Exec("SELECT " + TSql.Translate(expr.ToList(), SysVar, vars), row => v = row[0]);
        return v;
    }

    string SysVar(string name) => name switch
    {
        "@@ROWCOUNT" => rowCount.ToString(),
        "@@TRANCOUNT" => raw.sqlite3_get_autocommit(db) == 0 ? "1" : "0",
        "@@ERROR" => "0",
        "@@SPID" => "51",
        "@@VERSION" => $"'Microsoft SQL Server stand-in on SQLite {raw.sqlite3_libversion().utf8_to_string()}'",
        "@@SERVERNAME" => "'StandIn'",
        _ => "NULL",
    };

    /// <summary>Runs SQLite statements; rows go to the client (or to assign), DML answers with its row count.</summary>
    void Exec(string sql, Action<object[]> assign = null, string dml = null, TdsWriter w = null, int done = 0xFD)
    {
        while (!string.IsNullOrWhiteSpace(sql))
        {
            if (raw.sqlite3_prepare_v2(db, sql, out var stmt, out sql) != raw.SQLITE_OK) throw Fail();
            using (stmt)
            {
                if (stmt.IsInvalid) continue;
                Bind(stmt);
                int n = raw.sqlite3_column_count(stmt), rc;
                var rows = new List<object[]>();
                while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
                {
                    var row = new object[n];
                    for (int i = 0; i < n; i++)
                        row[i] = raw.sqlite3_column_type(stmt, i) switch
                        {
                            raw.SQLITE_INTEGER => raw.sqlite3_column_int64(stmt, i),
                            raw.SQLITE_FLOAT => raw.sqlite3_column_double(stmt, i),
                            raw.SQLITE_TEXT => raw.sqlite3_column_text(stmt, i).utf8_to_string(),
                            raw.SQLITE_BLOB => raw.sqlite3_column_blob(stmt, i).ToArray(),
                            _ => null,
                        };
                    rows.Add(row);
                }
                if (rc != raw.SQLITE_DONE) throw Fail();
                if (n > 0 && assign != null) rows.ForEach(assign);
                else if (n > 0 && w != null) Result(stmt, rows, w, done);
                rowCount = n > 0 ? rows.Count : raw.sqlite3_changes(db);
                if (dml != null) w?.Done(done, noCount ? 1 : 0x11, dml == "INSERT" ? 0xC3 : dml == "UPDATE" ? 0xC5 : 0xC4, rowCount);
            }
        }
    }

    static void Result(sqlite3_stmt stmt, List<object[]> rows, TdsWriter w, int done)
    {
        var cols = Enumerable.Range(0, raw.sqlite3_column_count(stmt)).Select(i => Col.Describe(
            raw.sqlite3_column_name(stmt, i).utf8_to_string(), raw.sqlite3_column_decltype(stmt, i).utf8_to_string(), rows.Select(r => r[i]))).ToList();
        List<object[]> values;
        try { values = rows.Select(r => r.Select((v, i) => cols[i].Coerce(v)).ToArray()).ToList(); }
        catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException)
        {
            throw new SqlError(245, $"Conversion failed: {e.Message}");
        }
        w.ColMetadata(cols);
        foreach (var v in values) w.Row(cols, v);
        w.Done(done, 0x11, 0xC1, rows.Count);
    }

    void Bind(sqlite3_stmt stmt)
    {
        for (int i = 1; i <= raw.sqlite3_bind_parameter_count(stmt); i++)
        {
            string name = raw.sqlite3_bind_parameter_name(stmt, i).utf8_to_string();
            if (name == null || !vars.TryGetValue(name, out var v)) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".");
            _ = v switch
            {
                null => raw.sqlite3_bind_null(stmt, i),
                long l => raw.sqlite3_bind_int64(stmt, i, l),
                double d => raw.sqlite3_bind_double(stmt, i, d),
                byte[] { Length: 0 } => raw.sqlite3_bind_zeroblob(stmt, i, 0),
                byte[] b => raw.sqlite3_bind_blob(stmt, i, b),
                _ => raw.sqlite3_bind_text(stmt, i, Convert.ToString(v, CultureInfo.InvariantCulture)),
            };
        }
    }

    SqlError Fail()
    {
        string message = raw.sqlite3_errmsg(db).utf8_to_string();
        int number = message.StartsWith("no such table") ? 208 : message.StartsWith("no such column") ? 207 : raw.sqlite3_extended_errcode(db) switch
        {
            787 => 547,                   // foreign key
            1555 or 2067 => 2627,         // primary key, unique
            1299 => 515,                  // not null
            5 or 517 => 1222,             // busy: lock request time out
            _ => 50000,
        };
        return new SqlError(number, message);
    }
}
