// TDS 7.4 wire format, server side: packets, a reader and a token writer, and the data types that
// Mono's SqlClient sends as parameters and reads in result sets (see /work/shared/reference/sqlserver-standin.md).
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    static class Packet
    {
        public const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, TransMgr = 0x0E,
            Login7 = 0x10, PreLogin = 0x12;
        public const byte StatusEom = 0x01, StatusResetConnection = 0x08;
    }

    /// <summary>One client request: the type and status of its first packet, the payload of all its packets.</summary>
    sealed class TdsMessage
    {
        public byte Type, Status;
        public byte[] Data;
    }

    /// <summary>Reads requests joined up until EOM; writes a response split at the packet size in one socket write.</summary>
    sealed class TdsChannel
    {
        readonly Stream stream;
        public int PacketSize = 4096;

        public TdsChannel(Stream stream) { this.stream = stream; }

        public TdsMessage Read()
        {
            var body = new MemoryStream();
            var header = new byte[8];
            TdsMessage message = null;
            while (true)
            {
                if (!ReadExact(header)) return null;
                int length = (header[2] << 8) | header[3];
                if (length < 8) throw new IOException("TDS packet length " + length);
                var part = new byte[length - 8];
                if (!ReadExact(part)) return null;
                if (message == null) message = new TdsMessage { Type = header[0], Status = header[1] };
                body.Write(part, 0, part.Length);
                if ((header[1] & Packet.StatusEom) != 0) break;
            }
            message.Data = body.ToArray();
            return message;
        }

        bool ReadExact(byte[] buffer)
        {
            for (int done = 0; done < buffer.Length;)
            {
                int n = stream.Read(buffer, done, buffer.Length - done);
                if (n <= 0) return false;
                done += n;
            }
            return true;
        }

        public void Write(byte type, byte[] payload)
        {
            // One write per response: a separate header write costs ~44 ms per round trip (Nagle).
            int room = PacketSize - 8, offset = 0;
            byte id = 1;
            var all = new MemoryStream(payload.Length + 8 * (payload.Length / room + 1));
            do
            {
                int n = Math.Min(room, payload.Length - offset);
                bool last = offset + n >= payload.Length;
                // The two session-id bytes of every packet header are always written as 0 here,
                // whereas SQL Server puts the connection's session id in them.
                all.Write(new byte[] { type, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 }, 0, 8);
                all.Write(payload, offset, n);
                offset += n;
            } while (offset < payload.Length);
            stream.Write(all.GetBuffer(), 0, (int)all.Length);
            stream.Flush();
        }
    }

    /// <summary>Little-endian reader over a request payload.</summary>
    sealed class TdsReader
    {
        readonly byte[] data;
        public int Pos;

        public TdsReader(byte[] data, int pos = 0) { this.data = data; Pos = pos; }

        public bool AtEnd => Pos >= data.Length;
        public byte U8() => data[Pos++];
        public ushort U16() { Pos += 2; return (ushort)(data[Pos - 2] | data[Pos - 1] << 8); }
        public int I32() { Pos += 4; return BitConverter.ToInt32(data, Pos - 4); }
        public uint U32() => (uint)I32();
        public long I64() { Pos += 8; return BitConverter.ToInt64(data, Pos - 8); }
        public byte[] Bytes(int n) { var b = new byte[n]; Buffer.BlockCopy(data, Pos, b, 0, n); Pos += n; return b; }
        public string Unicode(int chars) { Pos += chars * 2; return Encoding.Unicode.GetString(data, Pos - chars * 2, chars * 2); }
        public string BVarChar() => Unicode(U8());

        /// <summary>ALL_HEADERS (transaction descriptor etc.) stands first in batch, RPC and TM requests.</summary>
        public void SkipAllHeaders() { int start = Pos; Pos = start + I32(); }

        public string UnicodeAt(int offset, int chars) => Encoding.Unicode.GetString(data, offset, chars * 2);
        public ushort U16At(int offset) => (ushort)(data[offset] | data[offset + 1] << 8);
        public uint U32At(int offset) => BitConverter.ToUInt32(data, offset);
        public byte At(int offset) => data[offset];
    }

    /// <summary>Builds a response: token stream in a MemoryStream.</summary>
    sealed class TdsWriter
    {
        public const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        public const ushort CmdSelect = 0xC1, CmdDml = 0xC5;

        readonly MemoryStream ms = new MemoryStream();
        long mark;

        public byte[] ToArray() => ms.ToArray();
        /// <summary>Remembers a point where the stream is whole (after a complete token).</summary>
        public void Mark() => mark = ms.Length;
        /// <summary>Drops a half-written token after an error.</summary>
        public void BackToMark() => ms.SetLength(mark);

        public void U8(int v) => ms.WriteByte((byte)v);
        public void U16(int v) { U8(v); U8(v >> 8); }
        public void I32(int v) { U16(v); U16(v >> 16); }
        public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
        public void Bytes(byte[] b) => ms.Write(b, 0, b.Length);
        public void BVarChar(string s) { s = s ?? ""; if (s.Length > 255) s = s.Substring(0, 255); U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { s = s ?? ""; if (s.Length > 32767) s = s.Substring(0, 32767); U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        /// <summary>A token with a u16 length: the body is written by <paramref name="body"/>.</summary>
        void WithLength(byte token, Action body)
        {
            U8(token);
            long at = ms.Length;
            U16(0);
            body();
            long end = ms.Length;
            int len = (int)(end - at - 2);
            ms.Position = at; U16(len); ms.Position = end;
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue) =>
            WithLength(0xE3, () => { U8(type); U8(newValue.Length); Bytes(newValue); U8(oldValue.Length); Bytes(oldValue); });

        public void EnvChange(byte type, string newValue, string oldValue) =>
            WithLength(0xE3, () => { U8(type); BVarChar(newValue); BVarChar(oldValue); });

        /// <summary>
        /// The interface byte, TDS version and server version bytes are fixed, so every login is
        /// acknowledged with the same version whatever the client asked for, whereas SQL Server
        /// reports its own build.
        /// </summary>
        public void LoginAck(string program) =>
            WithLength(0xAD, () => { U8(1); Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); BVarChar(program); Bytes(new byte[] { 12, 0, 0x07, 0xD0 }); });

        /// <summary>
        /// State and line number are always sent as 1, whereas SQL Server sends the actual error
        /// state and the line of the batch or procedure that raised it.
        /// </summary>
        public void Error(int number, byte cls, string message, string server, string proc) =>
            WithLength(0xAA, () => { I32(number); U8(1); U8(cls); UsVarChar(message); BVarChar(server); BVarChar(proc); I32(1); });

        public void DoneToken(byte token, ushort status, ushort cmd, long count) { U8(token); U16(status); U16(cmd); I64(count); }

        public void ReturnStatus(int value) { U8(0x79); I32(value); }

        /// <summary>
        /// Every column goes out with user type 0 and the same fixed flags, so each column looks
        /// the same in nullability and updatability, whereas SQL Server sets these flags per column
        /// from its definition.
        /// </summary>
        public void ColMetadata(IList<Column> cols)
        {
            U8(0x81); U16(cols.Count);
            foreach (var c in cols) { I32(0); U16(0x0009); c.Type.Write(this); BVarChar(c.Name); }
        }

        public void ReturnValue(int ordinal, string name, TdsType type, object value)
        {
            // The status byte, user type and flags are fixed for every return value, whereas SQL
            // Server sets the flags per parameter.
            U8(0xAC); U16(ordinal); BVarChar(name); U8(0x01); I32(0); U16(0x0009);
            type.Write(this); type.WriteValue(this, value);
        }
    }

    sealed class Column
    {
        public string Name;
        public TdsType Type;
    }

    /// <summary>TYPE_INFO of one TDS type, with its value encoding both ways.</summary>
    sealed class TdsType
    {
        public const byte GuidN = 0x24, IntN = 0x26, DateN = 0x28, TimeN = 0x29, DateTime2N = 0x2A, BitN = 0x68,
            DecimalN = 0x6A, NumericN = 0x6C, FltN = 0x6D, MoneyN = 0x6E, DateTimeN = 0x6F,
            BigVarBinary = 0xA5, BigVarChar = 0xA7, BigBinary = 0xAD, BigChar = 0xAF, NVarChar = 0xE7, NChar = 0xEF;

        /// <summary>Chinese_PRC_CI_AS, the original server's collation: the client then sends varchar as cp936.</summary>
        public static readonly byte[] ServerCollation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
        static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);

        public byte Type;
        public int MaxLen;          // length byte of fixed-size N types; u16 max length of char/binary (0xFFFF = MAX, PLP)
        public byte Prec, Scale;
        public byte[] Collation;

        bool IsChar => Type == BigVarChar || Type == BigChar || Type == NVarChar || Type == NChar;
        bool IsBinary => Type == BigVarBinary || Type == BigBinary;
        bool IsPlp => (IsChar || IsBinary) && MaxLen == 0xFFFF;

        public static TdsType Int(int bytes) => new TdsType { Type = IntN, MaxLen = bytes };
        public static TdsType Bit() => new TdsType { Type = BitN, MaxLen = 1 };
        public static TdsType Float(int bytes) => new TdsType { Type = FltN, MaxLen = bytes };
        public static TdsType DateTime() => new TdsType { Type = DateTimeN, MaxLen = 8 };
        public static TdsType Guid() => new TdsType { Type = GuidN, MaxLen = 16 };
        public static TdsType Decimal(int prec, int scale) => new TdsType { Type = DecimalN, MaxLen = 17, Prec = (byte)prec, Scale = (byte)scale };
        public static TdsType NString(bool max) => new TdsType { Type = NVarChar, MaxLen = max ? 0xFFFF : 8000, Collation = ServerCollation };
        public static TdsType Binary(bool max) => new TdsType { Type = BigVarBinary, MaxLen = max ? 0xFFFF : 8000 };

        /// <summary>
        /// Any type outside the listed cases throws, including the fixed-length integer types,
        /// text, ntext, image, xml and datetimeoffset, all of which SQL Server accepts in RPC
        /// parameters.
        /// </summary>
        public static TdsType Read(TdsReader r)
        {
            var t = new TdsType { Type = r.U8() };
            switch (t.Type)
            {
                case GuidN: case IntN: case BitN: case FltN: case MoneyN: case DateTimeN:
                    t.MaxLen = r.U8(); break;
                case DecimalN: case NumericN:
                    t.MaxLen = r.U8(); t.Prec = r.U8(); t.Scale = r.U8(); break;
                case DateN: break;
                case TimeN: case DateTime2N: t.Scale = r.U8(); break;
                case BigVarChar: case BigChar: case NVarChar: case NChar:
                    t.MaxLen = r.U16(); t.Collation = r.Bytes(5); break;
                case BigVarBinary: case BigBinary:
                    t.MaxLen = r.U16(); break;
                default:
                    throw new NotSupportedException("TDS type 0x" + t.Type.ToString("X2") + " is not supported by the stand-in");
            }
            return t;
        }

        public void Write(TdsWriter w)
        {
            w.U8(Type);
            switch (Type)
            {
                case DecimalN: case NumericN: w.U8(MaxLen); w.U8(Prec); w.U8(Scale); break;
                case DateN: break;
                case TimeN: case DateTime2N: w.U8(Scale); break;
                case BigVarChar: case BigChar: case NVarChar: case NChar: w.U16(MaxLen); w.Bytes(Collation ?? ServerCollation); break;
                case BigVarBinary: case BigBinary: w.U16(MaxLen); break;
                default: w.U8(MaxLen); break;
            }
        }

        // ---- values sent by the client (RPC parameters) ----

        public object ReadValue(TdsReader r)
        {
            if (IsChar || IsBinary)
            {
                byte[] raw = IsPlp ? ReadPlp(r) : ReadUShortBytes(r);
                if (raw == null) return null;
                if (IsBinary) return raw;
                return (Type == NVarChar || Type == NChar ? Encoding.Unicode : Codepage(Collation)).GetString(raw);
            }
            int len = r.U8();
            if (len == 0) return null;
            var b = new TdsReader(r.Bytes(len));
            switch (Type)
            {
                case IntN: return len == 1 ? b.U8() : len == 2 ? (short)b.U16() : len == 4 ? b.I32() : (object)b.I64();
                case BitN: return b.U8() != 0;
                case FltN: return len == 4 ? BitConverter.ToSingle(b.Bytes(4), 0) : (object)BitConverter.ToDouble(b.Bytes(8), 0);
                case MoneyN: return len == 4 ? b.I32() / 10000m : (((long)b.I32() << 32) | b.U32()) / 10000m;
                case DateTimeN:
                    return len == 4 ? Epoch1900.AddDays(b.U16()).AddMinutes(b.U16())
                                    : Epoch1900.AddDays(b.I32()).AddMilliseconds(b.U32() * 10 / 3.0);
                case DecimalN: case NumericN:
                    {
                        bool positive = b.U8() == 1;
                        var parts = new int[4];
                        for (int i = 0; i < (len - 1) / 4; i++) parts[i] = b.I32();
                        return new SqlDecimal(Prec, Scale, positive, parts).Value;
                    }
                case GuidN: return new Guid(b.Bytes(16)).ToString();
                case DateN: return new DateTime(1, 1, 1).AddDays(Days3(b));
                case TimeN: return new TimeSpan(TimeTicks(b, len));
                case DateTime2N: { long ticks = TimeTicks(b, len - 3); return new DateTime(1, 1, 1).AddDays(Days3(b)).AddTicks(ticks); }
            }
            throw new NotSupportedException("TDS type 0x" + Type.ToString("X2"));
        }

        static int Days3(TdsReader b) => b.U8() | b.U8() << 8 | b.U8() << 16;

        long TimeTicks(TdsReader b, int bytes)
        {
            long units = 0;
            for (int i = 0; i < bytes; i++) units |= (long)b.U8() << (8 * i);
            for (int i = Scale; i < 7; i++) units *= 10;
            return units;
        }

        static byte[] ReadUShortBytes(TdsReader r)
        {
            int n = r.U16();
            return n == 0xFFFF ? null : r.Bytes(n);
        }

        static byte[] ReadPlp(TdsReader r)
        {
            if ((ulong)r.I64() == ulong.MaxValue) return null;
            var all = new MemoryStream();
            for (int n; (n = r.I32()) != 0;) { var chunk = r.Bytes(n); all.Write(chunk, 0, n); }
            return all.ToArray();
        }

        static readonly Dictionary<int, Encoding> encodings = new Dictionary<int, Encoding>();

        /// <summary>The code page of a collation: cp936 for Chinese_PRC_*, which Mono uses for varchar parameters.</summary>
        public static Encoding Codepage(byte[] collation)
        {
            int lcid = collation == null ? 0x0804 : collation[0] | collation[1] << 8 | (collation[2] & 0x0F) << 16;
            bool sqlSort = collation != null && collation[4] != 0;   // SQL_* collations carry a sort id; those used here are Latin1
            int key = sqlSort ? -1 : lcid;
            lock (encodings)
            {
                if (!encodings.TryGetValue(key, out var e))
                {
                    int cp = 1252;
                    if (!sqlSort)
                        try { cp = CultureInfo.GetCultureInfo(lcid).TextInfo.ANSICodePage; } catch (Exception) { cp = 936; }
                    try { e = Encoding.GetEncoding(cp); } catch (Exception) { e = Encoding.GetEncoding(936); }
                    encodings[key] = e;
                }
                return e;
            }
        }

        // ---- values sent to the client (result rows, output parameters) ----

        public void WriteValue(TdsWriter w, object v)
        {
            if (v == null || v is DBNull)
            {
                if (IsPlp) w.I64(-1);
                else if (IsChar || IsBinary) w.U16(0xFFFF);
                else w.U8(0);
                return;
            }
            var inv = CultureInfo.InvariantCulture;
            switch (Type)
            {
                case IntN:
                    w.U8(MaxLen);
                    if (MaxLen == 1) w.U8(Convert.ToByte(v, inv));
                    else if (MaxLen == 2) w.U16(Convert.ToInt16(v, inv));
                    else if (MaxLen == 4) w.I32(Convert.ToInt32(v, inv));
                    else w.I64(Convert.ToInt64(v, inv));
                    return;
                case BitN: w.U8(1); w.U8(Convert.ToBoolean(v, inv) ? 1 : 0); return;
                case FltN:
                    w.U8(MaxLen);
                    w.Bytes(MaxLen == 4 ? BitConverter.GetBytes(Convert.ToSingle(v, inv)) : BitConverter.GetBytes(Convert.ToDouble(v, inv)));
                    return;
                case MoneyN:
                    {
                        long units = (long)Math.Round(Convert.ToDecimal(v, inv) * 10000m);
                        if (MaxLen == 4) { w.U8(4); w.I32((int)units); } else { w.U8(8); w.I32((int)(units >> 32)); w.I32((int)units); }
                        return;
                    }
                case DecimalN: case NumericN:
                    {
                        var d = new SqlDecimal(Convert.ToDecimal(v, inv));
                        d = SqlDecimal.AdjustScale(d, Scale - d.Scale, true);
                        // The value length is always 17 whatever the precision, whereas SQL Server
                        // sends 5, 9, 13 or 17 bytes to match the declared precision.
                        w.U8(17); w.U8(d.IsPositive ? 1 : 0);
                        foreach (int part in d.Data) w.I32(part);
                        return;
                    }
                case DateTimeN:
                    {
                        var dt = ToDateTime(v);
                        int days = (int)(dt.Date - Epoch1900).TotalDays;
                        long ticks = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        if (ticks >= 300L * 86400) { days++; ticks = 0; }
                        w.U8(8); w.I32(days); w.I32((int)ticks);
                        return;
                    }
                case DateN: w.U8(3); WriteDays3(w, ToDateTime(v)); return;
                case TimeN: case DateTime2N:
                    {
                        long units = (v is TimeSpan ts ? ts.Ticks : ToDateTime(v).TimeOfDay.Ticks);
                        for (int i = Scale; i < 7; i++) units /= 10;
                        int bytes = Scale <= 2 ? 3 : Scale <= 4 ? 4 : 5;
                        w.U8(bytes + (Type == DateTime2N ? 3 : 0));
                        for (int i = 0; i < bytes; i++) w.U8((int)(units >> (8 * i)));
                        if (Type == DateTime2N) WriteDays3(w, ToDateTime(v));
                        return;
                    }
                case GuidN: w.U8(16); w.Bytes((v is Guid g ? g : System.Guid.Parse(v.ToString())).ToByteArray()); return;
            }
            byte[] raw;
            if (IsBinary) raw = v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v, inv));
            else
            {
                string s = v is byte[] bytes ? Encoding.UTF8.GetString(bytes)
                         : v is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss.fff", inv)
                         : Convert.ToString(v, inv);
                raw = (Type == NVarChar || Type == NChar ? Encoding.Unicode : Codepage(Collation)).GetBytes(s);
            }
            if (IsPlp)
            {
                w.I64(raw.Length);
                if (raw.Length > 0) { w.I32(raw.Length); w.Bytes(raw); }
                w.I32(0);
            }
            else { w.U16(raw.Length); w.Bytes(raw); }
        }

        static void WriteDays3(TdsWriter w, DateTime dt)
        {
            int days = (int)(dt.Date - new DateTime(1, 1, 1)).TotalDays;
            w.U8(days); w.U8(days >> 8); w.U8(days >> 16);
        }

        static DateTime ToDateTime(object v) =>
            v is DateTime d ? d : v is DateTimeOffset o ? o.DateTime : Convert.ToDateTime(v, CultureInfo.InvariantCulture);
    }
}
