// A stand-in for Microsoft SQL Server: a small TCP server on 127.0.0.1:1433 that speaks the server side of TDS to
// Mono's System.Data.SqlClient and hands every statement and procedure call on to MariaDB through MySqlConnector.
// It is not the real server and no part of the program: SQL Server can't be had on Linux here, so the program's
// SqlConnection (DA.xml: server=127.0.0.1, uid=sa, pwd=StorePw1, database=StoreDB) reaches MariaDB this way.
//
// Covered: PRELOGIN (answers ENCRYPT_NOT_SUP, so no TLS), LOGIN7 (its user, password and database are the MariaDB
// login), SQL batches, RPC (sp_executesql; named procedures with parameters bound by name through
// information_schema.PARAMETERS; output parameters), transaction manager requests, RESETCONNECTION, errors as
// ERROR tokens, row counts in DONE tokens, several result sets. Not covered: TLS, MARS, attention while a request
// runs, batched RPCs, sp_prepare*. T-SQL rewrites: TSql.cs.
//
// Start: mono out/SqlServer/SqlServerStandIn.exe
// Environment: STORE_MARIADB_HOST (127.0.0.1), STORE_MARIADB_PORT (3307), STORE_SQLSERVER_PORT (1433),
//              STORE_SQLSERVER_TRACE=1 logs every statement sent to MariaDB on stderr.
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;

namespace SqlServerStandIn
{
    sealed class Settings
    {
        public string MariaDbHost = Environment.GetEnvironmentVariable("STORE_MARIADB_HOST") ?? "127.0.0.1";
        public int MariaDbPort = Port("STORE_MARIADB_PORT", 3307);
        public int ListenPort = Port("STORE_SQLSERVER_PORT", 1433);
        public bool Trace = Environment.GetEnvironmentVariable("STORE_SQLSERVER_TRACE") == "1";

        static int Port(string variable, int fallback) =>
            int.TryParse(Environment.GetEnvironmentVariable(variable), out int p) ? p : fallback;
    }

    static class Program
    {
        static readonly object logLock = new object();

        public static void Log(string line)
        {
            lock (logLock) Console.Error.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " sqlserver-standin: " + line);
        }

        [DllImport("libc", SetLastError = true)]
        static extern int setsockopt(int socket, int level, int option, ref int value, int length);

        /// <summary>
        /// SO_REUSEADDR alone, so that a restart binds while old connections sit in TIME_WAIT. Mono's
        /// SocketOptionName.ReuseAddress also sets SO_REUSEPORT, which would let a second stand-in listen on the same port.
        /// </summary>
        static void AllowQuickRestart(Socket socket)
        {
            const int SOL_SOCKET = 1, SO_REUSEADDR = 2;   // Linux values
            int one = 1;
            try { setsockopt((int)socket.Handle, SOL_SOCKET, SO_REUSEADDR, ref one, sizeof(int)); } catch (Exception) { }
        }

        static int Main()
        {
            var settings = new Settings();
            var listener = new TcpListener(IPAddress.Loopback, settings.ListenPort);
            AllowQuickRestart(listener.Server);
            try { listener.Start(); }
            catch (SocketException e)
            {
                Log("cannot listen on 127.0.0.1:" + settings.ListenPort + ": " + e.Message);
                return 1;
            }
            Log("listening on 127.0.0.1:" + settings.ListenPort + ", MariaDB at " + settings.MariaDbHost + ":" + settings.MariaDbPort);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(new Session(client, settings).Run) { IsBackground = true }.Start();
            }
        }
    }
}
