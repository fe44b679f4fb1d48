// Stand-in for Microsoft SQL Server: the TDS 7.4 wire format (TDS 7.4 server side over SQLite).
// Packets, the tokens the server sends, parameter values the client sends, and result column types.
using System.Buffers.Binary;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

/// <summary>An error that goes back to the client as an ERROR token (SqlException there).</summary>
sealed class SqlError(int number, string message) : Exception(message)
{
    public int Number { get; } = number;
}

/// <summary>Reads one client message (the packets already put together).</summary>
sealed class TdsReader(byte[] data)
{
    public int Pos;
    public bool More => Pos < data.Length;
    public byte Peek => data[Pos];
    public ReadOnlySpan<byte> Bytes(int n) { var s = data.AsSpan(Pos, n); Pos += n; return s; }
    public byte U8() => data[Pos++];
    public int U16() => BinaryPrimitives.ReadUInt16LittleEndian(Bytes(2));
    public int I32() => BinaryPrimitives.ReadInt32LittleEndian(Bytes(4));
    public long I64() => BinaryPrimitives.ReadInt64LittleEndian(Bytes(8));
    public string Ucs(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
    public string BVarChar() => Ucs(U8());
    public void SkipAllHeaders() => Pos += BinaryPrimitives.ReadInt32LittleEndian(data.AsSpan(Pos, 4));

    /// <summary>A partially length-prefixed value: total length, then chunks until a zero-length one.</summary>
    byte[] Plp()
    {
        if ((ulong)I64() == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (int n; (n = I32()) > 0;) ms.Write(Bytes(n));
        return ms.ToArray();
    }

    /// <summary>One RPC parameter (TYPE_INFO and value) as what SQLite stores: long, double, string, byte[] or null.</summary>
    public object Value(Encoding ansi)
    {
        byte t = U8();
        switch (t)
        {
            case 0x1F: return null;                                    // NULLTYPE
            case 0x30: return (long)U8();                              // fixed-length types
            case 0x32: return U8() != 0 ? 1L : 0L;
            case 0x34: return (long)(short)U16();
            case 0x38: return (long)I32();
            case 0x7F: return I64();
            case 0x3B: return (double)BitConverter.Int32BitsToSingle(I32());
            case 0x3E: return BitConverter.Int64BitsToDouble(I64());
            case 0x3A: case 0x3D: return DateTimeValue(t == 0x3D ? 8 : 4);
            case 0x3C: case 0x7A: return Money(t == 0x3C ? 8 : 4);
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:  // one-byte-length types
            {
                U8();
                int n = U8();
                if (n == 0) return null;
                return t switch
                {
                    0x26 => n switch { 1 => (long)U8(), 2 => (long)(short)U16(), 4 => (long)I32(), _ => I64() },
                    0x68 => U8() != 0 ? 1L : 0L,
                    0x6D => n == 4 ? BitConverter.Int32BitsToSingle(I32()) : BitConverter.Int64BitsToDouble(I64()),
                    0x6E => Money(n),
                    0x6F => DateTimeValue(n),
                    _ => new Guid(Bytes(16)).ToString(),
                };
            }
            case 0x6A: case 0x6C:                                      // DECIMALN, NUMERICN
            {
                U8(); U8();
                int scale = U8(), n = U8();
                if (n == 0) return null;
                bool positive = U8() == 1;
                UInt128 m = 0;
                var b = Bytes(n - 1);
                for (int i = b.Length - 1; i >= 0; i--) m = m * 256 + b[i];
                // A decimal or numeric parameter becomes a double here, so digits past about
                // fifteen are lost, unlike SQL Server, which keeps the exact value.
                double v = (double)m / Math.Pow(10, scale);
                return positive ? v : -v;
            }
            case 0x28:                                                 // DATEN
                return U8() == 0 ? null : Fmt(Date());
            case 0x29: case 0x2A: case 0x2B:                           // TIMEN, DATETIME2N, DATETIMEOFFSETN
            {
                int scale = U8(), n = U8();
                if (n == 0) return null;
                var time = Time(scale);
                // Time, datetime2 and datetimeoffset parameters are cut to milliseconds here,
                // unlike SQL Server, which keeps up to seven fraction digits.
                if (t == 0x29) return time.ToString(@"hh\:mm\:ss\.fff", CultureInfo.InvariantCulture);
                var d = Date() + time;
                // For datetimeoffset the offset is added to the time and then dropped, unlike SQL
                // Server, which keeps the offset with the value.
                return Fmt(t == 0x2B ? d.AddMinutes((short)U16()) : d);
            }
            case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF:  // var/fixed binary and char, USHORT length
            {
                int max = U16();
                bool text = t is 0xA7 or 0xAF or 0xE7 or 0xEF;
                if (text) Bytes(5);
                byte[] v;
                if (max == 0xFFFF) v = Plp();
                else { int n = U16(); v = n == 0xFFFF ? null : Bytes(n).ToArray(); }
                return v == null || !text ? v : (t is 0xE7 or 0xEF ? Encoding.Unicode : ansi).GetString(v);
            }
            case 0x22: case 0x23: case 0x63:                           // IMAGE, TEXT, NTEXT
            {
                I32();
                if (t != 0x22) Bytes(5);
                int n = I32();
                if (n == -1) return null;
                var v = Bytes(n).ToArray();
                return t == 0x22 ? v : (t == 0x63 ? Encoding.Unicode : ansi).GetString(v);
            }
            default: throw new SqlError(8016, $"The stand-in does not take parameters of TDS type 0x{t:X2}.");
        }
    }

    /// <summary>
    /// Money and smallmoney parameters become doubles here, unlike SQL Server, which keeps them as
    /// exact four-place amounts.
    /// </summary>
    double Money(int n) => (n == 4 ? I32() : ((long)I32() << 32) | (uint)I32()) / 10000.0;

    string DateTimeValue(int n) => Fmt(n == 4
        ? new DateTime(1900, 1, 1).AddDays(U16()).AddMinutes(U16())
        : new DateTime(1900, 1, 1).AddDays(I32()).AddMilliseconds(Math.Round(I32() * 10 / 3.0)));

    DateTime Date() { var b = Bytes(3); return DateTime.MinValue.AddDays(b[0] | b[1] << 8 | b[2] << 16); }

    TimeSpan Time(int scale)
    {
        var b = Bytes(scale <= 2 ? 3 : scale <= 4 ? 4 : 5);
        long v = 0;
        for (int i = b.Length - 1; i >= 0; i--) v = v << 8 | b[i];
        return TimeSpan.FromTicks(v * (long)Math.Pow(10, 7 - scale));
    }

    /// <summary>The text form dates are kept in SQLite.</summary>
    public static string Fmt(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
}

enum Kind { Int, Bit, Dec, Float, Text, Binary, DateTime, RowVersion, Guid }

/// <summary>A result column as the client sees it. Size: bytes of an int or float; Prec/Scale of a decimal.</summary>
sealed record Col(string Name, Kind Kind, int Size = 0, int Prec = 0, int Scale = 0)
{
    static readonly Regex StoredDate = new(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$");
    static readonly Regex Decl = new(@"^\s*\[?(\w+)\]?\s*(?:\(\s*(\d+)\s*(?:,\s*(\d+)\s*)?\))?");

    /// <summary>The column type from its declared type, or from the values when it has none of SQL Server's.</summary>
    public static Col Describe(string name, string declared, IEnumerable<object> values)
    {
        var m = Decl.Match(declared ?? "");
        int p = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 18, s = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 0;
        switch (m.Groups[1].Value.ToLowerInvariant())
        {
            case "int" or "integer": return new(name, Kind.Int, 4);    // INTEGER: an IDENTITY column here
            case "bigint": return new(name, Kind.Int, 8);
            case "smallint": return new(name, Kind.Int, 2);
            case "tinyint": return new(name, Kind.Int, 1);
            case "bit": return new(name, Kind.Bit);
            case "decimal" or "numeric": return new(name, Kind.Dec, 0, Math.Min(p, 38), s);
            case "money": return new(name, Kind.Dec, 0, 19, 4);
            case "smallmoney": return new(name, Kind.Dec, 0, 10, 4);
            case "float": return new(name, Kind.Float, 8);
            case "real": return new(name, Kind.Float, 4);
            case "char" or "varchar" or "nchar" or "nvarchar" or "text" or "ntext" or "xml" or "sysname" or "time":
                return new(name, Kind.Text);
            case "datetime" or "datetime2" or "date" or "smalldatetime": return new(name, Kind.DateTime);
            case "binary" or "varbinary" or "image": return new(name, Kind.Binary);
            case "timestamp" or "rowversion": return new(name, Kind.RowVersion);
            case "uniqueidentifier": return new(name, Kind.Guid);
        }
        // No SQL Server type declared (an expression, or INTEGER/REAL/TEXT/BLOB): go by the values.
        var v = values.Where(x => x != null).ToList();
        if (v.Count > 0 && v.All(x => x is string t && StoredDate.IsMatch(t))) return new(name, Kind.DateTime);  // GETDATE(), MAX(date)
        // A column with no SQL Server type is typed from the values returned, so an empty result
        // or one of all nulls comes out as text, unlike SQL Server, which types the expression
        // itself.
        if (v.Count == 0 || v.Any(x => x is string) || v.Any(x => x is byte[]) && !v.All(x => x is byte[]))
            return new(name, Kind.Text);
        if (v[0] is byte[]) return new(name, Kind.Binary);
        if (v.All(x => x is long)) return new(name, Kind.Int, v.All(x => (long)x is >= int.MinValue and <= int.MaxValue) ? 4 : 8);
        // Reals come from arithmetic on decimal columns (SQLite keeps those as REAL), where SQL Server gives decimal.
        try { return new(name, Kind.Dec, 0, 38, v.Max(x => ((decimal)Convert.ToDouble(x)).Scale)); }
        catch (OverflowException) { return new(name, Kind.Float, 8); }
    }

    /// <summary>A SQLite value as the CLR value written for this column.</summary>
    public object Coerce(object v)
    {
        if (v == null) return null;
        var inv = CultureInfo.InvariantCulture;
        switch (Kind)
        {
            case Kind.Int:
                long l = v is double d ? (long)Math.Round(d) : Convert.ToInt64(v, inv);
                long max = Size == 1 ? byte.MaxValue : Size == 2 ? short.MaxValue : Size == 4 ? int.MaxValue : long.MaxValue;
                if (l > max || l < (Size == 1 ? 0 : -max - 1)) throw new OverflowException($"{l} does not fit column {Name}.");
                return l;
            case Kind.Bit: return v is string b && bool.TryParse(b, out var flag) ? flag : Convert.ToDouble(v, inv) != 0;
            case Kind.Dec: return v is string ds ? decimal.Parse(ds, NumberStyles.Float, inv) : Convert.ToDecimal(v, inv);
            case Kind.Float: return Convert.ToDouble(v, inv);
            case Kind.Text: return v is byte[] tb ? Encoding.UTF8.GetString(tb) : Convert.ToString(v, inv);
            case Kind.Binary: return v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v, inv));
            case Kind.DateTime: return DateTime.Parse((string)v, inv, DateTimeStyles.AllowWhiteSpaces);
            case Kind.RowVersion: return v as byte[] ?? BitConverter.GetBytes(Convert.ToInt64(v, inv)).Reverse().ToArray();
            default: return v is byte[] g ? new Guid(g) : Guid.Parse((string)v);
        }
    }
}

/// <summary>Builds one server message out of tokens and sends it in packets of the negotiated size.</summary>
sealed class TdsWriter
{
    // Hungarian_CI_AS: LCID 0x040E, ignore case/kana/width; the client encodes varchar parameters with its code page 1250.
    public static readonly byte[] Collation = [0x0E, 0x04, 0xD0, 0x00, 0x00];
    readonly MemoryStream buf = new();

    public void U8(int v) => buf.WriteByte((byte)v);
    public void U16(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); buf.Write(b); }
    public void I32(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); buf.Write(b); }
    public void I64(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); buf.Write(b); }
    public void Bytes(ReadOnlySpan<byte> b) => buf.Write(b);
    void BVarChar(string s) { U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    public void EnvChange(int type, string now, string was)
    {
        U8(0xE3); U16(3 + 2 * (now.Length + was.Length)); U8(type); BVarChar(now); BVarChar(was);
    }

    public void EnvChange(int type, byte[] now, byte[] was)
    {
        U8(0xE3); U16(3 + now.Length + was.Length); U8(type);
        U8(now.Length); Bytes(now); U8(was.Length); Bytes(was);
    }

    public void LoginAck()
    {
        const string name = "Microsoft SQL Server";
        U8(0xAD); U16(10 + 2 * name.Length); U8(1);
        Bytes([0x74, 0x00, 0x00, 0x04]);           // TDS 7.4, most significant byte first
        BVarChar(name);
        // This version is always sent, unlike SQL Server, which reports its own build.
        Bytes([15, 0, 0x07, 0xD0]);                 // 15.0.2000
    }

    /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF). Status: 1 more, 2 error, 0x10 count, 0x20 attention.</summary>
    public void Done(int token, int status, int curCmd = 0, long count = 0) { U8(token); U16(status); U16(curCmd); I64(count); }

    public void Error(int number, string message)
    {
        const string server = "StandIn";
        message = message.Length > 4000 ? message[..4000] : message;
        U8(0xAA); U16(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4);
        I32(number); U8(1); U8(16);
        U16(message.Length); Bytes(Encoding.Unicode.GetBytes(message));
        BVarChar(server); BVarChar(""); I32(1);
    }

    public void ReturnStatus(int v) { U8(0x79); I32(v); }

    public void ColMetadata(IReadOnlyList<Col> cols)
    {
        U8(0x81); U16(cols.Count);
        foreach (var c in cols)
        {
            TypeInfo(c, 0x0005);                      // nullable, read/write
            BVarChar(c.Name.Length > 128 ? c.Name[..128] : c.Name);
        }
    }

    public void Row(IReadOnlyList<Col> cols, object[] values)
    {
        U8(0xD1);
        for (int i = 0; i < cols.Count; i++) Value(cols[i], values[i]);
    }

    /// <summary>RETURNVALUE of an output parameter.</summary>
    public void ReturnValue(int ordinal, string name, Col c, object v)
    {
        U8(0xAC); U16(ordinal); BVarChar(name); U8(1);
        TypeInfo(c, 0x0001);
        Value(c, v);
    }

    void TypeInfo(Col c, int flags)
    {
        I32(c.Kind == Kind.RowVersion ? 80 : 0);       // user type 80 marks timestamp
        U16(flags);
        switch (c.Kind)
        {
            case Kind.Int: U8(0x26); U8(c.Size); break;
            case Kind.Bit: U8(0x68); U8(1); break;
            case Kind.Dec: U8(0x6A); U8(17); U8(c.Prec); U8(c.Scale); break;
            case Kind.Float: U8(0x6D); U8(c.Size); break;
            // Every text column is described as nvarchar(max) in the one fixed collation, unlike
            // SQL Server, which reports the declared type, length and collation, so a client sees
            // char and varchar columns as nvarchar(max).
            case Kind.Text: U8(0xE7); U16(0xFFFF); Bytes(Collation); break;     // nvarchar(max)
            case Kind.Binary: U8(0xA5); U16(0xFFFF); break;                      // varbinary(max)
            case Kind.DateTime: U8(0x6F); U8(8); break;
            case Kind.RowVersion: U8(0xAD); U16(8); break;                       // binary(8)
            case Kind.Guid: U8(0x24); U8(16); break;
        }
    }

    void Value(Col c, object v)
    {
        switch (c.Kind)
        {
            case Kind.Text: Plp(v == null ? null : Encoding.Unicode.GetBytes((string)v)); return;
            case Kind.Binary: Plp((byte[])v); return;
            case Kind.RowVersion: if (v == null) U16(0xFFFF); else { U16(((byte[])v).Length); Bytes((byte[])v); } return;
        }
        if (v == null) { U8(0); return; }
        switch (c.Kind)
        {
            case Kind.Int:
                U8(c.Size);
                for (int k = 0; k < c.Size; k++) U8((int)((long)v >> 8 * k));
                break;
            case Kind.Bit: U8(1); U8((bool)v ? 1 : 0); break;
            case Kind.Dec: Decimal((decimal)v, c.Scale); break;
            case Kind.Float when c.Size == 4: U8(4); I32(BitConverter.SingleToInt32Bits((float)(double)v)); break;
            case Kind.Float: U8(8); I64(BitConverter.DoubleToInt64Bits((double)v)); break;
            case Kind.DateTime: DateTimeValue((DateTime)v); break;
            case Kind.Guid: U8(16); Bytes(((Guid)v).ToByteArray()); break;
        }
    }

    void Plp(byte[] v)
    {
        if (v == null) { I64(-1); return; }
        I64(v.Length);
        if (v.Length > 0) { I32(v.Length); Bytes(v); }
        I32(0);
    }

    void Decimal(decimal v, int scale)
    {
        var bits = decimal.GetBits(decimal.Round(Math.Abs(v), Math.Min(scale, 28), MidpointRounding.AwayFromZero));
        UInt128 m = (UInt128)(uint)bits[2] << 64 | (UInt128)(uint)bits[1] << 32 | (uint)bits[0];
        for (int s = (bits[3] >> 16) & 0xFF; s < scale; s++) m *= 10;
        U8(17); U8(v >= 0 ? 1 : 0);
        Span<byte> b = stackalloc byte[16];
        BinaryPrimitives.WriteUInt128LittleEndian(b, m);
        Bytes(b);
    }

    void DateTimeValue(DateTime d)
    {
        int days = (d.Date - new DateTime(1900, 1, 1)).Days, ticks = (int)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3);
        if (ticks >= 300 * 86400) { days++; ticks = 0; }
        U8(8); I32(days); I32(ticks);
    }

    /// <summary>Sends what was written as one message (packet type 4, tabular result) and starts over.</summary>
    public void Send(Stream s, int packetSize)
    {
        var data = buf.GetBuffer().AsSpan(0, (int)buf.Length);
        var packet = new byte[packetSize];
        byte id = 1;
        do
        {
            int n = Math.Min(packetSize - 8, data.Length);
            packet[0] = 4;
            packet[1] = (byte)(n == data.Length ? 1 : 0);  // end of message
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)(n + 8));
            // The session id is always 51 here, unlike SQL Server, which gives each connection its
            // own.
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(4), 51);
            packet[6] = id++;
            packet[7] = 0;
            data[..n].CopyTo(packet.AsSpan(8));
            s.Write(packet, 0, n + 8);
            data = data[n..];
        } while (data.Length > 0);
        s.Flush();
        buf.SetLength(0);
    }
}
