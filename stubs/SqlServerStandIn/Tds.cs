// Part of the SQL Server stand-in (stubs/, not the product): the TDS protocol as
// System.Data.SqlClient speaks it (TDS 7.4): PRELOGIN without encryption, LOGIN7 with any user and
// password, SQL batches, sp_executesql RPC calls and attention; results go back as COLMETADATA /
// ROW / DONE tokens and errors as ERROR tokens.
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

sealed class TdsConnection
{
    readonly NetworkStream stream;
    readonly Session session;
    int packetSize = 4096;
    byte packetId;

    public TdsConnection(TcpClient client, string folder)
    {
        stream = client.GetStream();
        session = new Session(folder);
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, data) = ReadMessage();
                if (data == null) return;
                switch (type)
                {
                    case 0x12: Send(PreLoginReply()); break;
                    case 0x10: Login(data); break;
                    case 0x01: Reset(status); Batch(Encoding.Unicode.GetString(data, Headers(data), data.Length - Headers(data)), null, false); break;
                    case 0x03: Reset(status); Rpc(data); break;
                    case 0x06: Send(Done(0x20, 0, 0xFD)); break;
                    // SqlClient sends a transaction manager request to begin, commit or roll back.
                    // Here it gets only a DONE, so no transaction is started or ended and no
                    // transaction ENVCHANGE is sent, unlike SQL Server.
                    case 0x0E: Send(Done(0, 0, 0xFD)); break;
                    default: Send(Error(new SqlError("Unsupported TDS message type " + type + "."), 0xFD)); break;
                }
            }
        }
        catch (IOException) { }
        catch (ObjectDisposedException) { }
        finally { session.Dispose(); stream.Dispose(); }
    }

    void Reset(byte status)
    {
        // A reset restores only NOCOUNT and the login database here. SQL Server's reset also drops
        // temporary tables and restores the other SET options.
        if ((status & 0x18) != 0)
        {
            session.NoCount = false;
            if (!session.CurrentDb.Equals(session.LoginDb, StringComparison.OrdinalIgnoreCase)) session.Use(session.LoginDb, true);
        }
    }

    (byte, byte, byte[]) ReadMessage()
    {
        var body = new MemoryStream();
        byte type = 0, status = 0, first = 0xFF;
        var header = new byte[8];
        while (true)
        {
            if (!ReadExact(header)) return (0, 0, null);
            type = header[0];
            if (first == 0xFF) { first = header[1]; }
            status = header[1];
            int len = BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2));
            var payload = new byte[len - 8];
            if (!ReadExact(payload)) return (0, 0, null);
            body.Write(payload);
            if ((status & 0x01) != 0) break;
        }
        return (type, first, body.ToArray());
    }

    bool ReadExact(byte[] buf)
    {
        int off = 0;
        while (off < buf.Length)
        {
            int n = stream.Read(buf, off, buf.Length - off);
            if (n == 0) return false;
            off += n;
        }
        return true;
    }

    void Send(byte[] payload)
    {
        int max = packetSize - 8, off = 0;
        do
        {
            int len = Math.Min(max, payload.Length - off);
            var packet = new byte[len + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(off + len >= payload.Length ? 0x01 : 0x00);
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)(len + 8));
            // Every packet carries session id 51 here, while SQL Server sends each connection's
            // own SPID.
            packet[4] = 0; packet[5] = 51;
            packet[6] = ++packetId;
            Array.Copy(payload, off, packet, 8, len);
            stream.Write(packet);
            off += len;
        } while (off < payload.Length);
        stream.Flush();
    }

    static byte[] PreLoginReply()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
        var opts = new (byte Token, byte[] Data)[]
        {
            (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, Array.Empty<byte>()), (4, new byte[] { 0 }),
        };
        var ms = new MemoryStream();
        int offset = opts.Length * 5 + 1;
        foreach (var o in opts)
        {
            ms.WriteByte(o.Token);
            ms.WriteByte((byte)(offset >> 8)); ms.WriteByte((byte)offset);
            ms.WriteByte((byte)(o.Data.Length >> 8)); ms.WriteByte((byte)o.Data.Length);
            offset += o.Data.Length;
        }
        ms.WriteByte(0xFF);
        foreach (var o in opts) ms.Write(o.Data);
        return ms.ToArray();
    }

    static string Ucs2At(byte[] d, int fieldOffset)
    {
        int ib = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(fieldOffset));
        int cch = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(fieldOffset + 2));
        return Encoding.Unicode.GetString(d, ib, cch * 2);
    }

    void Login(byte[] d)
    {
        int requested = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(8));
        string db = Ucs2At(d, 68);
        // An empty database name opens master here, while SQL Server opens the login's default
        // database.
        if (db == "") db = "master";
        var w = new TokenWriter();
        try
        {
            session.Use(db, true);
            session.LoginDb = session.CurrentDb;
        }
        catch (Exception e)
        {
            w.Error(new SqlError("Cannot open database \"" + db + "\" requested by the login. " + e.Message, 4060));
            w.Done(0x02, 0, 0xFD);
            Send(w.ToArray());
            return;
        }
        w.EnvChange(1, session.CurrentDb, "master");
        w.EnvChangeCollation();
        // LOGINACK
        var ack = new TokenWriter();
        ack.Byte(1);
        ack.Bytes(0x74, 0x00, 0x00, 0x04);
        ack.BVarChar("Microsoft SQL Server");
        ack.Bytes(15, 0, 0x07, 0xD0);
        w.Byte(0xAD); w.UShort((ushort)ack.Length); w.Bytes(ack.ToArray());
        if (requested >= 512 && requested <= 32767)
        {
            w.EnvChange(4, requested.ToString(), packetSize.ToString());
        }
        w.Done(0, 0, 0xFD);
        Send(w.ToArray());
        if (requested >= 512 && requested <= 32767) packetSize = requested;
    }

    static int Headers(byte[] d) => d.Length >= 4 ? BinaryPrimitives.ReadInt32LittleEndian(d) : 0;

    void Rpc(byte[] d)
    {
        var r = new TdsReader(d, Headers(d));
        int nameLen = r.UShort();
        string proc;
        if (nameLen == 0xFFFF) proc = r.UShort() == 10 ? "sp_executesql" : "proc";
        else proc = r.Ucs2(nameLen);
        r.UShort();
        var values = new List<(string Name, object Value)>();
        while (!r.End && r.Peek() != 0x80 && r.Peek() != 0xFF)
        {
            string name = r.Ucs2(r.Byte());
            bool isDefault = (r.Byte() & 0x02) != 0;
            object value = r.TypedValue();
            // A parameter sent as "default" (a C# null value) counts as not supplied.
            if (!isDefault) values.Add((name, value));
        }
        // Only sp_executesql runs here, and any other procedure, by name or by id, gets error 2812
        // as if it did not exist. SQL Server would run it.
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || values.Count == 0)
        {
            Send(Error(new SqlError("Could not find stored procedure '" + proc + "'.", 2812), 0xFE));
            return;
        }
        var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        // The second value, the parameter declarations, is skipped here. The values keep the types
        // they arrived in, while SQL Server converts them to the declared types.
        for (int i = 2; i < values.Count; i++) parameters[values[i].Name] = values[i].Value;
        Batch(values[0].Value as string ?? "", parameters, true);
    }

    void Batch(string sql, Dictionary<string, object> parameters, bool rpc)
    {
        var w = new TokenWriter();
        ushort doneToken = rpc ? (ushort)0xFF : (ushort)0xFD;
        string db = session.CurrentDb;
        bool failed = false;
        var pending = new List<StatementResult>();
        try
        {
            foreach (var result in session.Execute(sql, parameters))
                pending.Add(result);
        }
        catch (SqlError e) { failed = true; WriteResults(w, pending, doneToken, true); w.Error(e); }
        catch (Exception e) { failed = true; WriteResults(w, pending, doneToken, true); w.Error(new SqlError(e.Message, 50000)); }
        if (!failed) WriteResults(w, pending, doneToken, rpc);
        if (!db.Equals(session.CurrentDb, StringComparison.Ordinal)) w.EnvChange(1, session.CurrentDb, db);
        if (rpc)
        {
            // The return status is always 0 and no RETURNVALUE tokens follow, so output parameters
            // get no values back, unlike in SQL Server.
            w.Byte(0x79); w.Int(0);
            w.Done((ushort)(failed ? 0x02 : 0), 0, 0xFE);
        }
        else if (failed) w.Done(0x02, 0, 0xFD);
        else if (pending.Count == 0) w.Done(0, 0, 0xFD);
        Send(w.ToArray());
    }

    /// <summary>Each statement's rows and DONE token; the last one closes the batch unless more follows.</summary>
    void WriteResults(TokenWriter w, List<StatementResult> results, ushort doneToken, bool moreAfter)
    {
        for (int i = 0; i < results.Count; i++)
        {
            var r = results[i];
            bool last = i == results.Count - 1 && !moreAfter;
            ushort status = (ushort)(last ? 0 : 0x01);
            if (r.Columns != null)
            {
                w.ColMetadata(r.Columns);
                foreach (var row in r.Rows) w.Row(r.Columns, row);
                w.Done((ushort)(status | 0x10), r.Count, doneToken, 0xC1);
            }
            else if (r.Count >= 0 && !session.NoCount) w.Done((ushort)(status | 0x10), r.Count, doneToken);
            else w.Done(status, 0, doneToken);
        }
    }

    static byte[] Done(ushort status, long count, ushort token)
    {
        var w = new TokenWriter();
        w.Done(status, count, token);
        return w.ToArray();
    }

    static byte[] Error(SqlError e, ushort token)
    {
        var w = new TokenWriter();
        w.Error(e);
        if (token == 0xFE) { w.Byte(0x79); w.Int(0); }
        w.Done(0x02, 0, token);
        return w.ToArray();
    }
}

/// <summary>Reads values out of an RPC request.</summary>
sealed class TdsReader
{
    readonly byte[] d;
    int p;
    public TdsReader(byte[] data, int start) { d = data; p = start; }
    public bool End => p >= d.Length;
    public byte Peek() => d[p];
    public byte Byte() => d[p++];
    public ushort UShort() { var v = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(p)); p += 2; return v; }
    public int Int() { var v = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(p)); p += 4; return v; }
    public long Long() { var v = BinaryPrimitives.ReadInt64LittleEndian(d.AsSpan(p)); p += 8; return v; }
    public byte[] Take(int n) { var v = d.AsSpan(p, n).ToArray(); p += n; return v; }
    public string Ucs2(int chars) { var s = Encoding.Unicode.GetString(d, p, chars * 2); p += chars * 2; return s; }

    static string Date(DateTime t) => t.ToString(Functions.DateFormat, System.Globalization.CultureInfo.InvariantCulture);

    static object Int(byte[] b) => b.Length switch
    {
        1 => (long)b[0],
        2 => (long)BinaryPrimitives.ReadInt16LittleEndian(b),
        4 => (long)BinaryPrimitives.ReadInt32LittleEndian(b),
        _ => BinaryPrimitives.ReadInt64LittleEndian(b),
    };

    /// <summary>TYPE_INFO followed by its value, as a value SQLite takes.</summary>
    public object TypedValue()
    {
        byte type = Byte();
        switch (type)
        {
            case 0x1F: return null;
            case 0x30: return (long)Byte();
            case 0x32: return (long)Byte();
            case 0x34: return Int(Take(2));
            case 0x38: return Int(Take(4));
            case 0x7F: return Int(Take(8));
            case 0x3B: return (double)BitConverter.ToSingle(Take(4));
            case 0x3E: return BitConverter.ToDouble(Take(8));
            case 0x3D: return DateTimeValue(Take(8));
            case 0x3C: return Money(Take(8));
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
            {
                Byte();
                int len = Byte();
                if (len == 0) return null;
                var b = Take(len);
                return type switch
                {
                    0x26 => Int(b),
                    0x68 => (long)b[0],
                    0x6D => len == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b),
                    0x6E => Money(b),
                    0x6F => DateTimeValue(b),
                    _ => new Guid(b).ToString().ToUpperInvariant(),
                };
            }
            case 0x6A: case 0x6C: case 0x37: case 0x3F:
            {
                Byte();
                Byte();
                int scale = Byte();
                int len = Byte();
                if (len == 0) return null;
                var b = Take(len);
                var mag = new BigInteger(b.AsSpan(1), isUnsigned: true, isBigEndian: false);
                decimal v = (decimal)mag / (decimal)Math.Pow(10, scale);
                return (double)(b[0] == 1 ? v : -v);
            }
            case 0x28:
            {
                int len = Byte();
                if (len == 0) return null;
                var b = Take(3);
                return Date(new DateTime(1, 1, 1).AddDays(b[0] | b[1] << 8 | b[2] << 16));
            }
            case 0x2A:
            {
                int scale = Byte();
                int len = Byte();
                if (len == 0) return null;
                var b = Take(len);
                int tlen = len - 3;
                long t = 0;
                for (int i = tlen - 1; i >= 0; i--) t = (t << 8) | b[i];
                int days = b[tlen] | b[tlen + 1] << 8 | b[tlen + 2] << 16;
                return Date(new DateTime(1, 1, 1).AddDays(days).AddTicks(t * (long)Math.Pow(10, 7 - scale)));
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
            {
                int max = UShort();
                bool text = type is 0xE7 or 0xEF or 0xA7 or 0xAF;
                if (text) Take(5);
                byte[] b;
                if (max == 0xFFFF)
                {
                    long total = Long();
                    if (total == -1) return null;
                    var ms = new MemoryStream();
                    for (int chunk = Int(); chunk != 0; chunk = Int()) ms.Write(Take(chunk));
                    b = ms.ToArray();
                }
                else
                {
                    int len = UShort();
                    if (len == 0xFFFF) return null;
                    b = Take(len);
                }
                if (type is 0xE7 or 0xEF) return Encoding.Unicode.GetString(b);
                // varchar bytes are read as Latin-1 here, whatever collation the five skipped
                // bytes named, while SQL Server reads them in that collation's code page.
                if (type is 0xA7 or 0xAF) return Encoding.Latin1.GetString(b);
                return b;
            }
            case 0x63: case 0x23: case 0x22:
            {
                Int();
                if (type != 0x22) Take(5);
                int ptr = Byte();
                if (ptr == 0) return null;
                Take(ptr + 8);
                int len = Int();
                var b = Take(len);
                return type == 0x63 ? Encoding.Unicode.GetString(b) : type == 0x23 ? Encoding.Latin1.GetString(b) : b;
            }
        }
        // SQL Server accepts types such as time, datetimeoffset, xml, sql_variant and table-valued
        // parameters, but those without a case here are refused with this error.
        throw new SqlError("The SQL Server stand-in cannot read a parameter of TDS type 0x" + type.ToString("X2") + ".", 8016);
    }

    static double Money(byte[] b) => b.Length == 4 ? BinaryPrimitives.ReadInt32LittleEndian(b) / 10000.0
        : (((long)BinaryPrimitives.ReadInt32LittleEndian(b) << 32) | BinaryPrimitives.ReadUInt32LittleEndian(b.AsSpan(4))) / 10000.0;

    static string DateTimeValue(byte[] b)
    {
        if (b.Length == 4)
            return Date(new DateTime(1900, 1, 1).AddDays(BinaryPrimitives.ReadUInt16LittleEndian(b)).AddMinutes(BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(2))));
        int days = BinaryPrimitives.ReadInt32LittleEndian(b);
        uint ticks = BinaryPrimitives.ReadUInt32LittleEndian(b.AsSpan(4));
        return Date(new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0)));
    }
}

/// <summary>Builds a stream of response tokens.</summary>
sealed class TokenWriter
{
    readonly MemoryStream ms = new();
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    public int Length => (int)ms.Length;
    public byte[] ToArray() => ms.ToArray();
    public void Byte(byte b) => ms.WriteByte(b);
    public void Bytes(params byte[] b) => ms.Write(b);
    public void UShort(ushort v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, v); ms.Write(b); }
    public void Int(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); ms.Write(b); }
    public void Long(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); ms.Write(b); }
    public void BVarChar(string s) { Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { UShort((ushort)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    public void EnvChange(byte type, string now, string before)
    {
        var e = new TokenWriter();
        e.Byte(type); e.BVarChar(now); e.BVarChar(before);
        Byte(0xE3); UShort((ushort)e.Length); Bytes(e.ToArray());
    }

    public void EnvChangeCollation()
    {
        Byte(0xE3); UShort(8); Byte(7); Byte(5); Bytes(Collation); Byte(0);
    }

    /// <summary>A DONE token; curCmd 0xC1 marks a SELECT, whose count SqlClient does not add to
    /// the rows affected.</summary>
    public void Done(ushort status, long count, ushort token, ushort curCmd = 0xC3)
    {
        Byte((byte)token); UShort(status); UShort(curCmd); Long(count);
    }

    public void Error(SqlError e)
    {
        string msg = e.Message.Length > 4000 ? e.Message[..4000] : e.Message;
        var b = new TokenWriter();
        b.Int(e.Number); b.Byte(1); b.Byte(16); b.UsVarChar(msg); b.BVarChar(Environment.MachineName); b.BVarChar(""); b.Int(1);
        Byte(0xAA); UShort((ushort)b.Length); Bytes(b.ToArray());
    }

    public void ColMetadata(List<Column> cols)
    {
        Byte(0x81); UShort((ushort)cols.Count);
        foreach (var c in cols)
        {
            Int(0); UShort(0x0009);
            switch (c.Type)
            {
                case ColType.Int: Byte(0x26); Byte(4); break;
                case ColType.BigInt: Byte(0x26); Byte(8); break;
                case ColType.SmallInt: Byte(0x26); Byte(2); break;
                case ColType.TinyInt: Byte(0x26); Byte(1); break;
                case ColType.Bit: Byte(0x68); Byte(1); break;
                case ColType.Float: Byte(0x6D); Byte(8); break;
                case ColType.Real: Byte(0x6D); Byte(4); break;
                case ColType.Decimal: Byte(0x6A); Byte(17); Byte(c.Precision); Byte(c.Scale); break;
                case ColType.DateTime: Byte(0x6F); Byte(8); break;
                // Any column type not listed above goes out as nvarchar(max) text here, so a byte
                // array value reaches the client as a hex string rather than as the bytes SQL
                // Server would send.
                default: Byte(0xE7); UShort(0xFFFF); Bytes(Collation); break;
            }
            BVarChar(c.Name);
        }
    }

    public void Row(List<Column> cols, object[] row)
    {
        Byte(0xD1);
        var inv = System.Globalization.CultureInfo.InvariantCulture;
        for (int i = 0; i < cols.Count; i++)
        {
            object v = row[i];
            var c = cols[i];
            if (v is DBNull || v == null)
            {
                if (c.Type == ColType.String) Long(-1);
                else Byte(0);
                continue;
            }
            switch (c.Type)
            {
                case ColType.Int: Byte(4); Int((int)Convert.ToInt64(v, inv)); break;
                case ColType.BigInt: Byte(8); Long(Convert.ToInt64(v, inv)); break;
                case ColType.SmallInt: Byte(2); UShort((ushort)(short)Convert.ToInt64(v, inv)); break;
                case ColType.TinyInt: Byte(1); Byte((byte)Convert.ToInt64(v, inv)); break;
                case ColType.Bit: Byte(1); Byte((byte)(Convert.ToDouble(v, inv) != 0 ? 1 : 0)); break;
                case ColType.Float: Byte(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v, inv))); break;
                case ColType.Real: Byte(4); Bytes(BitConverter.GetBytes((float)Convert.ToDouble(v, inv))); break;
                case ColType.Decimal:
                {
                    // The value passes through double here, so digits beyond about 15 significant
                    // figures are lost, while SQL Server's decimal keeps them.
                    decimal m = Math.Round(Convert.ToDecimal(Convert.ToDouble(v, inv)), c.Scale, MidpointRounding.AwayFromZero);
                    var mag = new BigInteger(Math.Abs(m) * (decimal)Math.Pow(10, c.Scale));
                    var bytes = new byte[16];
                    mag.TryWriteBytes(bytes, out _, isUnsigned: true, isBigEndian: false);
                    Byte(17); Byte((byte)(m < 0 ? 0 : 1)); Bytes(bytes);
                    break;
                }
                case ColType.DateTime:
                {
                    Functions.TryDate(v, out var d);
                    var since = d - new DateTime(1900, 1, 1);
                    Byte(8); Int(since.Days); Int((int)Math.Round((d - d.Date).TotalMilliseconds * 0.3));
                    break;
                }
                default:
                {
                    string s = v is double x ? x.ToString("0.##############", inv) : v is byte[] bin ? Convert.ToHexString(bin) : Convert.ToString(v, inv);
                    var bytes = Encoding.Unicode.GetBytes(s);
                    Long(bytes.Length);
                    if (bytes.Length > 0) { Int(bytes.Length); Bytes(bytes); }
                    Int(0);
                    break;
                }
            }
        }
    }
}
