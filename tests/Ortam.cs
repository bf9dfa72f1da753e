/*
 * Supplies one fixture for every class in the Ortam collection: a database server process and a
 * temporary station folder that last the whole run. The constructor finds the solution root, picks
 * a free port, starts the server and waits for it to report that it is listening. It then points
 * the working folder, WINSPOOL_DIR, clsGenel._pathAna and clsGenel.MyConnect at that environment.
 * Dispose stops the server and deletes the folder.
 */
using DORVIFEN;
using DORVIFEN.Parametreler;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DORVIFEN.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in with sql/schema.sql and tests/data.sql loaded into TEST, and makes
    /// a temporary station folder the working folder (Jms.Inc, &lt;place&gt;.Inc, Etiket and *.prn live there).
    /// </summary>
    public class Ortam : IDisposable
    {
        /// <summary>
        /// Both fields are set once by the constructor and read by tests and helpers.
        /// </summary>
        public static string Klasor;
        public static int Port;
        readonly Process sunucu;

        /// <summary>
        /// The defaults give the fixture's working login. Tests pass another database or password
        /// to cause connection failures.
        /// </summary>
        public static string Baglanti(string veritabani = "TEST", string sifre = "Sifre.123") =>
            $"Data Source=127.0.0.1, {Port};Initial Catalog={veritabani};Persist Security Info=True;  connection timeout=30; User ID=sa;Password={sifre}";

        public Ortam()
        {
            string kok = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output folder until the solution file is found. For example,
            // "/a/b/" becomes "/a/b", then "/a"; TrimEnd keeps GetDirectoryName from only dropping
            // a trailing slash.
            while (!File.Exists(Path.Combine(kok, "DORVIFEN.slnx")))
                kok = Path.GetDirectoryName(kok.TrimEnd('/'));
            Klasor = Path.Combine(Path.GetTempPath(), "dorvifen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Klasor);
            // Binding to port 0 lets the OS choose a free port, which is read back and released
            // for the server to use.
            var dinleyici = new TcpListener(IPAddress.Loopback, 0);
            dinleyici.Start();
            Port = ((IPEndPoint)dinleyici.LocalEndpoint).Port;
            dinleyici.Stop();
            // The server keeps its data under the veri subfolder of Klasor, so deleting Klasor in
            // Dispose removes that data too.
            sunucu = Process.Start(new ProcessStartInfo("dotnet", $"\"{kok}/stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll\" --port {Port} --data \"{Klasor}/veri\" --user sa --password Sifre.123 --load TEST \"{kok}/sql/schema.sql\" --load TEST \"{kok}/tests/data.sql\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            string satir;
            // Blocks until a line containing "listening" appears. If output ends first, satir is
            // null and the assertion fails the fixture.
            while ((satir = sunucu.StandardOutput.ReadLine()) != null && !satir.Contains("listening")) { }
            Assert.NotNull(satir);

            // Relative paths such as Jms.Inc and the .prn files read by the printing tests resolve
            // against Klasor, and WINSPOOL_DIR points at the same folder.
            Environment.CurrentDirectory = Klasor;
            Environment.SetEnvironmentVariable("WINSPOOL_DIR", Klasor);
            clsGenel._pathAna = Klasor;
            clsGenel.MyConnect = Baglanti();
            // A default station for company 1 lets code that needs company details run before any
            // test sets its own station.
            clsGenel.IstasyonBilgileri = new clsIstasyonBilgisi { FirmaID = 1, FirmaKodu = "001" };
        }

        public void Dispose()
        {
            // The server must be stopped and gone before the folder holding its data is deleted.
            sunucu.Kill();
            sunucu.WaitForExit();
            Directory.Delete(Klasor, true);
        }

        /// <summary>Runs the action in another working folder; the station files stay under clsGenel._pathAna.</summary>
        public static void BaskaKlasorde(Action islem)
        {
            // Creates the baska subfolder if it is missing. The finally restores Klasor even when
            // the action throws, so later tests keep the right folder.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Klasor, "baska")).FullName;
            try { islem(); }
            finally { Environment.CurrentDirectory = Klasor; }
        }

        /// <summary>
        /// Both helpers find only non-public instance members by name. A wrong name gives a null
        /// lookup and a NullReferenceException.
        /// </summary>
        public static object Cagir(object nesne, string metot, params object[] argumanlar) =>
            nesne.GetType().GetMethod(metot, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(nesne, argumanlar);

        public static T Alan<T>(object nesne, string alan) =>
            (T)nesne.GetType().GetField(alan, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(nesne);
    }

    /// <summary>
    /// Ties the name used by [Collection("Ortam")] to the fixture, so xUnit builds one Ortam for
    /// all those classes and disposes it after the last test.
    /// </summary>
    [CollectionDefinition("Ortam")]
    public class OrtamKoleksiyonu : ICollectionFixture<Ortam> { }
}
