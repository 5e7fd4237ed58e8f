// One client connection: the TDS session loop, and its forwarding to one MariaDB connection (MySqlConnector).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using MySqlConnector;

namespace SqlServerStandIn
{
    /// <summary>An error with a SQL Server error number, sent to the client as an ERROR token.</summary>
    sealed class SqlServerError : Exception
    {
        public readonly int Number;
        public SqlServerError(int number, string message) : base(message) { Number = number; }
    }

    sealed class Session
    {
        const string ServerName = "STANDIN";
        // PRELOGIN answer: VERSION 12.0.2000, ENCRYPT_NOT_SUP (no TLS), INSTOPT 0, MARS off.
        static readonly byte[] PreLoginAnswer = {
            0x00, 0x00, 0x15, 0x00, 0x06, 0x01, 0x00, 0x1B, 0x00, 0x01, 0x02, 0x00, 0x1C, 0x00, 0x01,
            0x04, 0x00, 0x1D, 0x00, 0x01, 0xFF, 0x0C, 0x00, 0x07, 0xD0, 0x00, 0x00, 0x02, 0x00, 0x00 };

        readonly TcpClient client;
        readonly Settings settings;
        TdsChannel channel;
        MySqlConnection db;
        MySqlTransaction tx;
        long txNumber;
        DateTime lastUse = DateTime.UtcNow;
        readonly Dictionary<string, List<ProcParam>> procs = new Dictionary<string, List<ProcParam>>(StringComparer.OrdinalIgnoreCase);

        sealed class RpcParam { public string Name; public byte Status; public TdsType Type; public object Value; }
        sealed class ProcParam { public string Name, Mode; }

        public Session(TcpClient client, Settings settings) { this.client = client; this.settings = settings; }

        public void Run()
        {
            try
            {
                client.NoDelay = true;
                channel = new TdsChannel(client.GetStream());
                for (TdsMessage m; (m = channel.Read()) != null;)
                {
                    if (!Handle(m)) break;
                    if (db != null && db.State != ConnectionState.Open && tx != null)
                    {
                        // The transaction is gone with the MariaDB connection: the client must see its connection break.
                        Program.Log("MariaDB connection lost inside a transaction; closing the client connection");
                        break;
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
            catch (Exception e) { Program.Log("session ended: " + e); }
            finally
            {
                try { tx?.Dispose(); db?.Dispose(); } catch (Exception) { }
                client.Close();
            }
        }

        bool Handle(TdsMessage m)
        {
            if (db != null && db.State == ConnectionState.Open && (m.Status & Packet.StatusResetConnection) != 0) ResetSession();
            switch (m.Type)
            {
                case Packet.PreLogin: channel.Write(Packet.Reply, PreLoginAnswer); return true;
                case Packet.Login7: return Login(m.Data);
                case Packet.SqlBatch: Reply(w => Batch(m.Data, w), "", TdsWriter.Done); return true;
                case Packet.Rpc: Rpc(m.Data); return true;
                case Packet.TransMgr: Reply(w => Transaction(m.Data, w), "", TdsWriter.Done); return true;
                case Packet.Attention:
                    // Requests run to the end before the next is read, so there is nothing left to cancel.
                    Reply(w => w.DoneToken(TdsWriter.Done, TdsWriter.DoneAttn, 0, 0), "", TdsWriter.Done);
                    return true;
                default:
                    Program.Log("unsupported TDS packet type 0x" + m.Type.ToString("X2") + "; closing");
                    return false;
            }
        }

        /// <summary>Runs a request; any failure becomes ERROR + DONE(error) after what was already whole.</summary>
        void Reply(Action<TdsWriter> body, string proc, byte doneToken)
        {
            var w = new TdsWriter();
            try
            {
                if (db == null) throw new SqlServerError(18456, "Not logged in.");
                KeepAlive();
                body(w);
            }
            catch (Exception e)
            {
                w.BackToMark();
                // A MariaDB failure keeps MariaDB's own error number, so SqlException.Number shows
                // MariaDB codes rather than SQL Server's. Any other failure becomes 50000, and
                // every error goes out at severity 16, whereas SQL Server's severity depends on
                // the error.
                int number = e is MySqlException me ? me.Number : e is SqlServerError se ? se.Number : 50000;
                if (settings.Trace || !(e is MySqlException || e is SqlServerError)) Program.Log("error " + number + ": " + e.Message);
                w.Error(number, 16, e.Message, ServerName, proc);
                w.DoneToken(doneToken, TdsWriter.DoneError, 0, 0);
            }
            channel.Write(Packet.Reply, w.ToArray());
        }

        /// <summary>
        /// Outside a transaction, a MariaDB connection that was lost (the request that saw it failed) or dropped while
        /// idle (a pooled client connection may idle past MariaDB's wait_timeout) is opened again: nothing is lost.
        /// </summary>
        void KeepAlive()
        {
            var now = DateTime.UtcNow;
            if (db.State != ConnectionState.Open || (tx == null && now - lastUse > TimeSpan.FromMinutes(10) && !db.Ping()))
            {
                Program.Log("MariaDB connection lost; opening it again");
                tx = null;
                db.Close();
                db.Open();
                InitSession();
                procs.Clear();
            }
            lastUse = now;
        }

        // ---------------- login ----------------

        bool Login(byte[] data)
        {
            var r = new TdsReader(data);
            string Text(int at) => r.UnicodeAt(r.U16At(at), r.U16At(at + 2));
            int packetSize = (int)Math.Min(32767, Math.Max(512, r.U32At(8)));
            string user = Text(40), database = Text(68);
            int pwAt = r.U16At(44);
            var pw = new byte[r.U16At(46) * 2];
            for (int i = 0; i < pw.Length; i++)
            {
                int b = r.At(pwAt + i) ^ 0xA5;
                pw[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
            }
            var w = new TdsWriter();
            try
            {
                db = new MySqlConnection(new MySqlConnectionStringBuilder
                {
                    Server = settings.MariaDbHost, Port = (uint)settings.MariaDbPort,
                    UserID = user, Password = Encoding.Unicode.GetString(pw), Database = database,
                    AllowUserVariables = true, GuidFormat = MySqlGuidFormat.None, Pooling = false,
                    SslMode = MySqlSslMode.None, ConvertZeroDateTime = true,
                }.ConnectionString);
                db.Open();
                InitSession();
            }
            catch (Exception e)
            {
                Program.Log("login of '" + user + "' to database '" + database + "' refused by MariaDB: " + e.Message);
                db?.Dispose();
                db = null;
                var me = e as MySqlException;
                if (me != null && me.Number == 1049)
                    w.Error(4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.", ServerName, "");
                // A refused login keeps number 18456 but adds MariaDB's message as the reason
                // unless MariaDB answered 1045. SQL Server itself sends clients only the bare
                // "Login failed" text.
                w.Error(18456, 14, "Login failed for user '" + user + "'." + (me != null && me.Number == 1045 ? "" : " Reason: " + e.Message), ServerName, "");
                w.DoneToken(TdsWriter.Done, TdsWriter.DoneError, 0, 0);
                channel.Write(Packet.Reply, w.ToArray());
                return false;
            }
            w.EnvChange(1, database, "master");
            w.EnvChange(7, TdsType.ServerCollation, new byte[0]);
            w.EnvChange(2, "us_english", "");
            w.LoginAck("Microsoft SQL Server");
            w.EnvChange(4, packetSize.ToString(), "4096");
            w.DoneToken(TdsWriter.Done, 0, 0, 0);
            channel.Write(Packet.Reply, w.ToArray());
            channel.PacketSize = packetSize;
            return true;
        }

        void InitSession()
        {
            // The program's tables are utf8mb4_general_ci: keep expressions such as cast(... as char) on the same collation.
            using (var c = Command("SET NAMES utf8mb4 COLLATE utf8mb4_general_ci")) c.ExecuteNonQuery();
        }

        /// <summary>RESETCONNECTION (a pooled connection reopened): roll back what was left open, reset the session.</summary>
        void ResetSession()
        {
            if (settings.Trace) Program.Log("reset connection" + (tx != null ? ", rolling back the open transaction" : ""));
            try
            {
                if (tx != null) { tx.Rollback(); tx.Dispose(); tx = null; }
                procs.Clear();
                db.ResetConnectionAsync().AsTask().GetAwaiter().GetResult();
                InitSession();
            }
            catch (Exception e) { Program.Log("reset of the MariaDB session failed: " + e.Message); }
        }

        // ---------------- SQL batch ----------------

        void Batch(byte[] data, TdsWriter w)
        {
            var r = new TdsReader(data);
            r.SkipAllHeaders();
            string sql = r.Unicode((data.Length - r.Pos) / 2);
            using (var cmd = Command(TSql.Rewrite(sql)))
            {
                long affected = Relay(cmd, w, TdsWriter.Done, out _);
                w.DoneToken(TdsWriter.Done, affected >= 0 ? TdsWriter.DoneCount : (ushort)0, affected >= 0 ? TdsWriter.CmdDml : (ushort)0, Math.Max(0, affected));
            }
        }

        MySqlCommand Command(string text)
        {
            if (settings.Trace && text != null) Program.Log("sql: " + text);
            var c = db.CreateCommand();
            c.CommandText = text;
            c.Transaction = tx;
            return c;
        }

        /// <summary>
        /// Sends every result set as COLMETADATA, ROWs and a DONE with the SELECT command code (which SqlClient leaves
        /// out of ExecuteNonQuery's count); returns MariaDB's affected-row count, -1 when no statement changed rows.
        /// </summary>
        long Relay(MySqlCommand cmd, TdsWriter w, byte doneToken, out bool hadResults)
        {
            hadResults = false;
            w.Mark();
            using (var rd = cmd.ExecuteReader())
            {
                do
                {
                    if (rd.FieldCount == 0) continue;
                    hadResults = true;
                    var rows = new List<object[]>();
                    while (rd.Read())
                    {
                        var values = new object[rd.FieldCount];
                        rd.GetValues(values);
                        rows.Add(values);
                    }
                    var schema = rd.GetColumnSchema();
                    var cols = schema.Select((c, i) => new Column { Name = c.ColumnName, Type = ResultType(c, rows, i) }).ToList();
                    w.ColMetadata(cols);
                    w.Mark();
                    foreach (var values in rows)
                    {
                        w.U8(0xD1);
                        for (int i = 0; i < values.Length; i++) cols[i].Type.WriteValue(w, values[i]);
                        w.Mark();
                    }
                    w.DoneToken(doneToken, TdsWriter.DoneMore | TdsWriter.DoneCount, TdsWriter.CmdSelect, rows.Count);
                    w.Mark();
                } while (rd.NextResult());
                return rd.RecordsAffected;
            }
        }

        /// <summary>The TDS type of a result column, chosen so that DataTable columns get the .NET type SQL Server gives.</summary>
        static TdsType ResultType(DbColumn c, List<object[]> rows, int index)
        {
            var t = c.DataType;
            if (t == typeof(bool)) return TdsType.Bit();
            if (t == typeof(byte)) return TdsType.Int(1);
            if (t == typeof(sbyte) || t == typeof(short)) return TdsType.Int(2);
            if (t == typeof(ushort) || t == typeof(int)) return TdsType.Int(4);
            // COUNT(*), CAST(x AS SIGNED) and integer arithmetic are BIGINT in MariaDB where SQL Server gives int
            // ((int)ExecuteScalar(), the program's schema has no bigint): int unless a value needs more.
            if (t == typeof(long))
                return rows.All(r => r[index] is DBNull || (long)r[index] >= int.MinValue && (long)r[index] <= int.MaxValue) ? TdsType.Int(4) : TdsType.Int(8);
            if (t == typeof(uint)) return TdsType.Int(8);
            if (t == typeof(ulong)) return TdsType.Decimal(20, 0);
            if (t == typeof(float)) return TdsType.Float(4);
            if (t == typeof(double)) return TdsType.Float(8);
            if (t == typeof(decimal))
            {
                int scale = Math.Min(c.NumericScale ?? 4, 28);
                int prec = Math.Min(38, Math.Max(c.NumericPrecision ?? 38, scale + 1));
                return TdsType.Decimal(prec, scale);
            }
            if (t == typeof(DateTime) || t == typeof(DateTimeOffset)) return TdsType.DateTime();
            if (t == typeof(Guid)) return TdsType.Guid();
            if (t == typeof(byte[])) return TdsType.Binary(!(c.ColumnSize > 0 && c.ColumnSize <= 8000));
            return TdsType.NString(c.ColumnSize > 4000);
        }

        // ---------------- RPC: sp_executesql and stored procedures ----------------

        void Rpc(byte[] data)
        {
            string proc = "";
            var pars = new List<RpcParam>();
            var r = new TdsReader(data);
            try
            {
                r.SkipAllHeaders();
                int nameLength = r.U16();
                proc = nameLength == 0xFFFF ? "#" + r.U16() : r.Unicode(nameLength);
                r.U16();   // option flags
                while (!r.AtEnd)
                {
                    var p = new RpcParam { Name = r.BVarChar(), Status = r.U8() };
                    p.Type = TdsType.Read(r);
                    p.Value = p.Type.ReadValue(r);
                    pars.Add(p);
                }
            }
            catch (Exception e)
            {
                Reply(w => throw new SqlServerError(50000, "RPC request not understood by the stand-in: " + e.Message), proc, TdsWriter.DoneProc);
                return;
            }
            if (proc == "#10" || proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                Reply(w => ExecuteSql(pars, w), "sp_executesql", TdsWriter.DoneProc);
            else if (proc.StartsWith("#"))
                Reply(w => throw new SqlServerError(50000, "RPC procedure id " + proc.Substring(1) + " is not supported by the stand-in"), proc, TdsWriter.DoneProc);
            else
            {
                string name = ProcName(proc);
                Reply(w => CallProcedure(name, pars, w), name, TdsWriter.DoneProc);
            }
        }

        /// <summary>sp_executesql: parameter 0 is the statement, 1 the declarations, the rest the values by name.</summary>
        void ExecuteSql(List<RpcParam> pars, TdsWriter w)
        {
            using (var cmd = Command(TSql.Rewrite(pars[0].Value as string ?? "")))
            {
                // Parameter 1, the declaration list, is skipped, so each value binds with the type
                // its TDS value was read into, unlike SQL Server, which converts the values to the
                // declared types.
                foreach (var p in pars.Skip(2)) cmd.Parameters.AddWithValue(p.Name, p.Value ?? DBNull.Value);
                if (settings.Trace) foreach (var p in pars.Skip(2)) Program.Log("  " + p.Name + " = " + (p.Value ?? "NULL"));
                long affected = Relay(cmd, w, TdsWriter.DoneInProc, out _);
                if (affected >= 0) w.DoneToken(TdsWriter.DoneInProc, TdsWriter.DoneMore | TdsWriter.DoneCount, TdsWriter.CmdDml, affected);
                w.ReturnStatus(0);
                w.DoneToken(TdsWriter.DoneProc, 0, 0, 0);
            }
        }

        /// <summary>[dbo].[up_x];1 → up_x</summary>
        static string ProcName(string name)
        {
            name = name.Replace("[", "").Replace("]", "").Trim();
            int semi = name.IndexOf(';');
            if (semi >= 0) name = name.Substring(0, semi);
            return name.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase) ? name.Substring(4) : name;
        }

        /// <summary>
        /// A named procedure: CALL with the arguments in the procedure's declared order, each client parameter bound by
        /// name (@x to x or p_x), missing ones as NULL (MariaDB has no defaults). OUT/INOUT go through user variables.
        /// </summary>
        void CallProcedure(string name, List<RpcParam> pars, TdsWriter w)
        {
            var declared = ProcedureParameters(name) ?? new List<ProcParam>();
            var used = new bool[pars.Count];
            var args = new List<string>();
            var setOut = new StringBuilder();
            var outputs = new List<KeyValuePair<int, string>>();    // client parameter index → user variable (null: an IN parameter)
            using (var cmd = Command(null))
            {
                for (int k = 0; k < declared.Count; k++)
                {
                    var d = declared[k];
                    int ci = pars.FindIndex(p => p.Name.Length > 0 && Matches(p.Name.TrimStart('@'), d.Name));
                    if (ci < 0 && k < pars.Count && pars[k].Name.Length == 0) ci = k;    // positional
                    if (ci >= 0) used[ci] = true;
                    string arg = "@__a" + k;
                    // A declared parameter that the client leaves out is sent as NULL, where SQL
                    // Server raises error 201 for a missing parameter that has no default.
                    cmd.Parameters.AddWithValue(arg, ci >= 0 ? pars[ci].Value ?? DBNull.Value : DBNull.Value);
                    bool output = ci >= 0 && (pars[ci].Status & 1) != 0;
                    if (d.Mode == "IN")
                    {
                        args.Add(arg);
                        if (output) outputs.Add(new KeyValuePair<int, string>(ci, null));
                    }
                    else
                    {
                        string variable = "@__o" + k;
                        setOut.Append("SET " + variable + " = " + arg + "; ");
                        args.Add(variable);
                        if (output) outputs.Add(new KeyValuePair<int, string>(ci, variable));
                    }
                }
                for (int i = 0; i < pars.Count; i++)
                {
                    if (used[i]) continue;
                    if (pars[i].Name.Length == 0) throw new SqlServerError(8144, "Procedure or function " + name + " has too many arguments specified.");
                    throw new SqlServerError(8145, pars[i].Name + " is not a parameter for procedure " + name + ".");
                }
                cmd.CommandText = setOut + "CALL `" + name.Replace("`", "``") + "`(" + string.Join(", ", args) + ")";
                if (settings.Trace)
                {
                    Program.Log("sql: " + cmd.CommandText);
                    foreach (MySqlParameter p in cmd.Parameters) Program.Log("  " + p.ParameterName + " = " + (p.Value is DBNull ? "NULL" : p.Value));
                }
                long affected = Relay(cmd, w, TdsWriter.DoneInProc, out bool hadResults);
                // The procedure's DML count; a procedure that only selects gives no count (-1 in ExecuteNonQuery).
                if (affected > 0 || (affected == 0 && !hadResults))
                    w.DoneToken(TdsWriter.DoneInProc, TdsWriter.DoneMore | TdsWriter.DoneCount, TdsWriter.CmdDml, affected);
            }
            var values = new Dictionary<string, object>();
            var variables = outputs.Where(o => o.Value != null).Select(o => o.Value).ToList();
            if (variables.Count > 0)
                using (var cmd = Command("SELECT " + string.Join(", ", variables)))
                using (var rd = cmd.ExecuteReader())
                {
                    rd.Read();
                    for (int i = 0; i < variables.Count; i++) values[variables[i]] = rd.GetValue(i);
                }
            // The return status is always 0, unlike SQL Server, which sends the value of the
            // procedure's RETURN statement.
            w.ReturnStatus(0);
            foreach (var o in outputs)
            {
                var p = pars[o.Key];
                w.ReturnValue(o.Key, p.Name, p.Type, o.Value == null ? p.Value : values[o.Value]);
            }
            w.DoneToken(TdsWriter.DoneProc, 0, 0, 0);
        }

        static bool Matches(string client, string declared) =>
            declared.Equals(client, StringComparison.OrdinalIgnoreCase) || declared.Equals("p_" + client, StringComparison.OrdinalIgnoreCase);

        /// <summary>The procedure's parameters in declared order; null when no such procedure (CALL then reports it).</summary>
        List<ProcParam> ProcedureParameters(string name)
        {
            if (procs.TryGetValue(name, out var list)) return list;
            using (var cmd = Command(
                "SELECT p.PARAMETER_NAME, p.PARAMETER_MODE FROM information_schema.ROUTINES r " +
                "LEFT JOIN information_schema.PARAMETERS p ON p.SPECIFIC_SCHEMA = r.ROUTINE_SCHEMA " +
                "AND p.SPECIFIC_NAME = r.SPECIFIC_NAME AND p.ROUTINE_TYPE = 'PROCEDURE' " +
                "WHERE r.ROUTINE_SCHEMA = DATABASE() AND r.ROUTINE_NAME = @name AND r.ROUTINE_TYPE = 'PROCEDURE' " +
                "ORDER BY p.ORDINAL_POSITION"))
            {
                cmd.Parameters.AddWithValue("@name", name);
                using (var rd = cmd.ExecuteReader())
                    while (rd.Read())
                    {
                        list = list ?? new List<ProcParam>();
                        if (!rd.IsDBNull(0)) list.Add(new ProcParam { Name = rd.GetString(0), Mode = rd.GetString(1).ToUpperInvariant() });
                    }
            }
            if (list != null) procs[name] = list;
            return list;
        }

        // ---------------- transaction manager requests ----------------

        void Transaction(byte[] data, TdsWriter w)
        {
            var r = new TdsReader(data);
            r.SkipAllHeaders();
            int request = r.U16();
            if (settings.Trace) Program.Log("transaction request " + (request == 5 ? "begin" : request == 7 ? "commit" : request == 8 ? "rollback" : request.ToString()));
            switch (request)
            {
                case 5:   // begin: isolation level, name
                    if (tx != null) throw new SqlServerError(50000, "The stand-in does not support nested transactions.");
                    tx = db.BeginTransaction(Isolation(r.U8()));
                    txNumber++;
                    w.EnvChange(8, BitConverter.GetBytes(txNumber), new byte[0]);
                    break;
                case 7:   // commit
                case 8:   // rollback
                    if (tx == null)
                        throw new SqlServerError(request == 7 ? 3902 : 3903, "The " + (request == 7 ? "COMMIT" : "ROLLBACK") +
                            " TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                    try { if (request == 7) tx.Commit(); else tx.Rollback(); }
                    finally { tx.Dispose(); tx = null; }
                    w.EnvChange((byte)(request == 7 ? 9 : 10), new byte[0], BitConverter.GetBytes(txNumber));
                    break;
                default:
                    throw new SqlServerError(50000, "Transaction manager request " + request + " is not supported by the stand-in.");
            }
            w.DoneToken(TdsWriter.Done, 0, 0, 0);
        }

        static IsolationLevel Isolation(int tds)
        {
            switch (tds)
            {
                case 1: return IsolationLevel.ReadUncommitted;
                case 3: return IsolationLevel.RepeatableRead;
                case 4: return IsolationLevel.Serializable;
                case 5: return IsolationLevel.Snapshot;
                default: return IsolationLevel.ReadCommitted;   // 2, and 0 (unspecified): SQL Server's default
            }
        }
    }
}
