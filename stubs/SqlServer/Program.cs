// Stands in for SQL Server: a small TDS server on 127.0.0.1 that hands the SQL to SQLite.
// Usage: SqlServer --port N --data DIR --user U --password P [--load DB FILE.sql]...
using System.Net;
using System.Net.Sockets;

namespace SqlServerStandIn;

static class Program
{
    static int Main(string[] args)
    {
        int port = 0;
        string data = null, user = null, password = null;
        var loads = new List<(string Db, string File)>();
        try
        {
            for (int i = 0; i < args.Length; i++)
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--data": data = args[++i]; break;
                    case "--user": user = args[++i]; break;
                    case "--password": password = args[++i]; break;
                    case "--load": loads.Add((args[i + 1], args[i + 2])); i += 2; break;
                    default: throw new ArgumentException("unknown argument " + args[i]);
                }
            if (port <= 0 || data == null || user == null || password == null) throw new ArgumentException("missing argument");
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
        {
            Console.Error.WriteLine(e.Message);
            Console.Error.WriteLine("usage: SqlServer --port N --data DIR --user U --password P [--load DB FILE.sql]...");
            return 2;
        }

        var dbs = new Databases(data);
        foreach (var (db, file) in loads)
        {
            try
            {
                int n = dbs.RunScript(db, File.ReadAllText(file));
                Console.WriteLine($"loaded {file} into {db}: {n} statements");
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"loading {file} into {db} failed: {e.Message}");
                return 1;
            }
        }

        // The server binds only the loopback address and the given port. SQL Server listens on its
        // configured addresses, by default on port 1433.
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SqlServer stand-in listening on 127.0.0.1:{port} (data {dbs.Folder})");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(() => new Session(client, dbs, user, password).Run()) { IsBackground = true }.Start();
        }
    }
}
