// Stands in for SQL Server: one client connection speaking TDS 7.4 (MS-TDS) without encryption:
// PRELOGIN, LOGIN7, SQL batches and RPC sp_executesql, answered from SQLite.
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

class Session
{
    // Packet types (MS-TDS 2.2.3.1.1) and tokens (2.2.7).
    const byte SqlBatch = 1, Rpc = 3, Reply = 4, Attention = 6, Login7 = 16, PreLogin = 18;
    const byte ColMetadata = 0x81, Row = 0xD1, Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF, EnvChange = 0xE3, ErrorToken = 0xAA, LoginAck = 0xAD, ReturnStatus = 0x79;
    const ushort More = 0x01, DoneError = 0x02, Count = 0x10, Attn = 0x20;
    // SQL_Latin1_General_CP1_CI_AS
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly DateTime Epoch1900 = new(1900, 1, 1);

    readonly TcpClient client;
    readonly Stream net;
    readonly Databases dbs;
    readonly string user, password;
    int packetSize = 4096;
    string loginDb;
    SqliteConnection db;

    public Session(TcpClient client, Databases dbs, string user, string password)
    {
        this.client = client; net = client.GetStream(); this.dbs = dbs; this.user = user; this.password = password;
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, data) = ReadMessage();
                if (data == null) break;
                var w = new Tokens();
                if ((status & 0x18) != 0 && db != null) Reset(w);
                switch (type)
                {
                    case PreLogin: Send(PreLoginReply()); continue;
                    case Login7: if (!Login(data, w)) { Send(w.ToArray()); return; } break;
                    // The ALL_HEADERS block is skipped unread, so a transaction descriptor sent by
                    // the client has no effect here, unlike SQL Server.
                    case SqlBatch: int at = BitConverter.ToInt32(data, 0); Batch(Encoding.Unicode.GetString(data, at, data.Length - at), null, w, false); break;
                    case Rpc: RpcCall(data, w); break;
                    // An attention is read only after the previous request has been answered in
                    // full, so nothing is cancelled here; SQL Server instead stops the running
                    // request, then acknowledges with DONE ATTN.
                    case Attention: w.Done(Done, Attn, 0, 0); break;
                    // Packet types SQL Server accepts beyond these, such as bulk load (7) and
                    // transaction manager requests (14), get an error here.
                    default: w.Error(50000, 16, $"The stand-in does not handle TDS packet type {type}."); w.Done(Done, DoneError, 0, 0); break;
                }
                Send(w.ToArray());
            }
        }
        catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine("session error: " + e); }
        finally { db?.Dispose(); client.Close(); }
    }

    /// <summary>
    /// Pooled connections come back with RESETCONNECTION set in the packet header. There is no
    /// session state to drop here (no USE, no SET), so it is only acknowledged (ENVCHANGE 18).
    /// </summary>
    void Reset(Tokens w) => w.Token(EnvChange, b => { b.Write((byte)18); b.Write((byte)0); b.Write((byte)0); });

    // ---- packets ----

    (byte, byte, byte[]) ReadMessage()
    {
        var body = new MemoryStream();
        byte type = 0, status = 0;
        var head = new byte[8];
        for (bool first = true; ; first = false)
        {
            if (!ReadFull(head)) return (0, 0, null);
            int len = head[2] << 8 | head[3];
            var part = new byte[len - 8];
            if (!ReadFull(part)) return (0, 0, null);
            body.Write(part);
            if (first) { type = head[0]; status = head[1]; }
            if ((head[1] & 1) != 0) return (type, status, body.ToArray());
        }
    }

    bool ReadFull(byte[] buf)
    {
        for (int got = 0, n; got < buf.Length; got += n)
            if ((n = net.Read(buf, got, buf.Length - got)) == 0) return false;
        return true;
    }

    void Send(byte[] payload)
    {
        int max = packetSize - 8, id = 1;
        for (int off = 0; off < payload.Length || off == 0; off += max)
        {
            int n = Math.Min(max, payload.Length - off);
            bool last = off + n >= payload.Length;
            var head = new byte[] { Reply, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 51, (byte)id++, 0 };
            net.Write(head);
            net.Write(payload, off, n);
            if (last) break;
        }
        net.Flush();
    }

    // ---- PRELOGIN and LOGIN7 ----

    static byte[] PreLoginReply()
    {
        // Options: VERSION 15.0.2000, ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT = 0 (match), THREADID (empty), MARS off.
        var opts = new (byte Id, byte[] Data)[] { (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }) };
        var ms = new MemoryStream();
        int offset = opts.Length * 5 + 1;
        foreach (var (id, d) in opts)
        {
            ms.Write(new[] { id, (byte)(offset >> 8), (byte)offset, (byte)(d.Length >> 8), (byte)d.Length });
            offset += d.Length;
        }
        ms.WriteByte(0xFF);
        foreach (var (_, d) in opts) ms.Write(d);
        return ms.ToArray();
    }

    bool Login(byte[] d, Tokens w)
    {
        string Field(int at) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, at), BitConverter.ToUInt16(d, at + 2) * 2);
        int requested = BitConverter.ToInt32(d, 8);
        string loginUser = Field(40), database = Field(68);
        var pw = new byte[BitConverter.ToUInt16(d, 46) * 2];
        for (int i = 0; i < pw.Length; i++)
        {
            int b = d[BitConverter.ToUInt16(d, 44) + i] ^ 0xA5;
            pw[i] = (byte)((b << 4 | b >> 4) & 0xFF);
        }
        // Only the one user and password given to the constructor are accepted, checked from
        // LOGIN7's own fields; integrated security and other authentication forms that SQL Server
        // offers are not read.
        if (!string.Equals(loginUser, user, StringComparison.OrdinalIgnoreCase) || Encoding.Unicode.GetString(pw) != password)
        {
            w.Error(18456, 14, $"Login failed for user '{loginUser}'.");
            w.Done(Done, DoneError, 0, 0);
            return false;
        }
        loginDb = dbs.Find(database.Length == 0 ? "master" : database);
        if (loginDb == null)
        {
            w.Error(4060, 11, $"Cannot open database \"{database}\" requested by the login. The login failed.");
            w.Done(Done, DoneError, 0, 0);
            return false;
        }
        db = dbs.Open(loginDb);
        if (requested >= 512 && requested <= 32767) packetSize = requested;
        w.Token(EnvChange, b => { b.Write((byte)1); Tokens.BStr(b, loginDb); Tokens.BStr(b, "master"); });
        w.Token(EnvChange, b => { b.Write((byte)7); b.Write((byte)Collation.Length); b.Write(Collation); b.Write((byte)0); });
        // The language is always us_english, whatever the login asked for, whereas SQL Server
        // switches to the requested language.
        w.Token(EnvChange, b => { b.Write((byte)2); Tokens.BStr(b, "us_english"); Tokens.BStr(b, ""); });
        w.Token(EnvChange, b => { b.Write((byte)4); Tokens.BStr(b, packetSize.ToString()); Tokens.BStr(b, packetSize.ToString()); });
        w.Token(LoginAck, b =>
        {
            b.Write((byte)1);
            b.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
            Tokens.BStr(b, "Microsoft SQL Server");
            b.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        });
        w.Done(Done, 0, 0, 0);
        return true;
    }

    // ---- requests (each starts with ALL_HEADERS, whose first INT is its length) ----

    /// <summary>Runs a batch; each statement ends with DONE (DONEINPROC inside an RPC).</summary>
    void Batch(string tsql, Dictionary<string, object> pars, Tokens w, bool inProc)
    {
        byte done = inProc ? DoneInProc : Done;
        int lastDone = -1;
        try
        {
            foreach (var stmt in Sql.Statements(tsql))
            {
                var res = Sql.Run(db, stmt, pars, dbs);
                if (res.Names != null) w.ResultSet(res);
                lastDone = w.Done(done, (ushort)(More | (res.Affected >= 0 ? Count : 0)), res.Command, res.Affected);
            }
        }
        catch (Exception e)
        {
            // Every failure, from translation or from SQLite, is reported as error 50000, severity
            // 16, with the exception's message rather than SQL Server's own error number;
            // statements after the failing one are not run.
            w.Error(50000, 16, e.Message);
            if (inProc) throw new RpcFailed();
            w.Done(Done, DoneError, 0, 0);
            return;
        }
        if (inProc) return;
        if (lastDone < 0) w.Done(Done, 0, 0, 0);
        else w.ClearMore(lastDone);
    }

    class RpcFailed : Exception { }

    void RpcCall(byte[] d, Tokens w)
    {
        var r = new Reader(d) { Pos = BitConverter.ToInt32(d, 0) };
        int nameLen = r.U16();
        string proc = nameLen == 0xFFFF ? (r.U16() is var id && id == 10 ? "sp_executesql" : "proc id " + id) : r.Str(nameLen);
        r.U16(); // option flags
        var args = new List<(string Name, object Value)>();
        try
        {
            while (r.Pos < d.Length)
            {
                string name = r.Str(r.U8());
                r.U8(); // status flags
                args.Add((name, r.Value()));
            }
        }
        catch (NotSupportedException e)
        {
            w.Error(50000, 16, e.Message); w.Done(DoneProc, DoneError, 0, 0);
            return;
        }
        // Only sp_executesql, by name or as procedure id 10, is run; other procedures and special
        // ids such as sp_prepare, which SQL Server runs, get error 2812.
        if (!proc.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase) || args.Count == 0)
        {
            w.Error(2812, 16, $"Could not find stored procedure '{proc}'.");
            w.Done(DoneProc, DoneError, 0, 0);
            return;
        }
        var pars = new Dictionary<string, object>();
        // The second argument, sp_executesql's parameter declaration list, is skipped, so declared
        // types and OUTPUT parameters are not applied as SQL Server would apply them.
        foreach (var (name, value) in args.Skip(2)) pars[name.StartsWith('@') ? name : "@" + name] = value;
        try
        {
            Batch(Convert.ToString(args[0].Value), pars, w, true);
            w.Token(ReturnStatus, null, 0);
            w.Done(DoneProc, 0, 0, 0);
        }
        catch (RpcFailed)
        {
            w.Done(DoneProc, DoneError, 0, 0);
        }
    }

    /// <summary>Reads RPC parameter values (TYPE_INFO + value) into .NET values.</summary>
    class Reader
    {
        readonly byte[] d;
        public int Pos;
        public Reader(byte[] d) { this.d = d; }
        public byte U8() => d[Pos++];
        public int U16() { Pos += 2; return BitConverter.ToUInt16(d, Pos - 2); }
        public byte[] Bytes(int n) { Pos += n; return d[(Pos - n)..Pos]; }
        public string Str(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
        long Int(int n) { long v = 0; for (int i = n - 1; i >= 0; i--) v = v << 8 | d[Pos + i]; Pos += n; return v; }

        static DateTime DateTime(int days, uint ticks) => Epoch1900.AddDays(days).AddTicks(ticks * 10_000_000L / 300);

        /// <summary>Only the types the program's parameters arrive as: int (INTN), DateTime (DATETIMN), string (NVARCHAR).</summary>
        public object Value()
        {
            byte t = U8();
            switch (t)
            {
                case 0x26: case 0x6F:                        // INTN, DATETIMN
                    {
                        U8();
                        int n = U8();
                        if (n == 0) return null;
                        if (t == 0x6F) return n == 4 ? Epoch1900.AddDays(Int(2)).AddMinutes(Int(2)) : DateTime((int)Int(4), (uint)Int(4));
                        return n == 8 ? Int(8) : n == 4 ? (int)Int(4) : n == 2 ? (short)Int(2) : (object)(int)Int(1);
                    }
                case 0xE7:                                   // NVARCHAR
                    {
                        U16(); Bytes(5);
                        int n = U16();
                        return n == 0xFFFF ? null : Encoding.Unicode.GetString(Bytes(n));
                    }
                default: throw new NotSupportedException($"The stand-in does not handle parameter type 0x{t:X2}.");
            }
        }
    }

    /// <summary>A reply being built: TDS tokens, little-endian.</summary>
    class Tokens
    {
        readonly MemoryStream ms = new();
        readonly BinaryWriter b;
        public Tokens() { b = new BinaryWriter(ms, Encoding.Unicode); }
        public byte[] ToArray() { b.Flush(); return ms.ToArray(); }

        public static void BStr(BinaryWriter b, string s) { b.Write((byte)s.Length); b.Write(Encoding.Unicode.GetBytes(s)); }
        static void UsStr(BinaryWriter b, string s) { b.Write((ushort)s.Length); b.Write(Encoding.Unicode.GetBytes(s)); }

        /// <summary>A token with a USHORT length before its body (or a fixed INT body when body is null).</summary>
        public void Token(byte token, Action<BinaryWriter> body, int fixedValue = 0)
        {
            b.Write(token);
            if (body == null) { b.Write(fixedValue); return; }
            var inner = new MemoryStream();
            var ib = new BinaryWriter(inner);
            body(ib);
            ib.Flush();
            b.Write((ushort)inner.Length);
            b.Write(inner.ToArray());
        }

        public void Error(int number, byte severity, string message) => Token(ErrorToken, x =>
        {
            x.Write(number); x.Write((byte)1); x.Write(severity);
            UsStr(x, message); BStr(x, Environment.MachineName); BStr(x, ""); x.Write(1);
        });

        /// <summary>Writes DONE / DONEINPROC / DONEPROC and returns where its status is.</summary>
        public int Done(byte token, ushort status, ushort command, long rows)
        {
            b.Write(token); b.Flush();
            int at = (int)ms.Position;
            b.Write(status); b.Write(command); b.Write(Math.Max(rows, 0));
            return at;
        }

        public void ClearMore(int at)
        {
            b.Flush();
            ms.GetBuffer()[at] &= unchecked((byte)~More);
        }

        public void ResultSet(Result res)
        {
            int n = res.Names.Length;
            // nvarchar(4000) unless a value is longer: then nvarchar(max), sent as PLP.
            var max = new bool[n];
            for (int i = 0; i < n; i++)
                max[i] = res.Kinds[i] == Kind.Text && res.Rows.Any(r => r[i] is string s && s.Length > 4000);
            b.Write(ColMetadata);
            b.Write((ushort)n);
            for (int i = 0; i < n; i++)
            {
                b.Write(0); // user type
                b.Write((ushort)0x0001); // nullable
                switch (res.Kinds[i])
                {
                    case Kind.Int: b.Write((byte)0x26); b.Write((byte)4); break;
                    case Kind.BigInt: b.Write((byte)0x26); b.Write((byte)8); break;
                    case Kind.Float: b.Write((byte)0x6D); b.Write((byte)8); break;
                    case Kind.Date: b.Write((byte)0x6F); b.Write((byte)8); break;
                    case Kind.Bit: b.Write((byte)0x68); b.Write((byte)1); break;
                    default: b.Write((byte)0xE7); b.Write((ushort)(max[i] ? 0xFFFF : 8000)); b.Write(Collation); break;
                }
                var name = res.Names[i];
                BStr(b, name.Length > 128 ? name[..128] : name);
            }
            foreach (var row in res.Rows)
            {
                b.Write(Row);
                for (int i = 0; i < n; i++)
                {
                    object v = row[i];
                    switch (res.Kinds[i])
                    {
                        case Kind.Text:
                            if (max[i])
                            {
                                if (v == null) { b.Write(ulong.MaxValue); break; }
                                var bytes = Encoding.Unicode.GetBytes((string)v);
                                b.Write((ulong)bytes.Length);
                                if (bytes.Length > 0) { b.Write(bytes.Length); b.Write(bytes); }
                                b.Write(0);
                            }
                            else if (v == null) b.Write((ushort)0xFFFF);
                            else { var bytes = Encoding.Unicode.GetBytes((string)v); b.Write((ushort)bytes.Length); b.Write(bytes); }
                            break;
                        case var _ when v == null: b.Write((byte)0); break;
                        case Kind.Int: b.Write((byte)4); b.Write((int)v); break;
                        case Kind.BigInt: b.Write((byte)8); b.Write((long)v); break;
                        case Kind.Float: b.Write((byte)8); b.Write((double)v); break;
                        case Kind.Bit: b.Write((byte)1); b.Write((bool)v ? (byte)1 : (byte)0); break;
                        case Kind.Date:
                            var d = (DateTime)v;
                            long ticks = Math.Min((long)Math.Round(d.TimeOfDay.Ticks * 300.0 / 10_000_000), 25919999);
                            b.Write((byte)8); b.Write((d.Date - Epoch1900).Days); b.Write((uint)ticks);
                            break;
                    }
                }
            }
        }
    }
}
