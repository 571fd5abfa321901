using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The program reads its files relative to the current directory, which each test sets.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Winx.Tests
{
    /// <summary>
    /// A folder laid out as the program runs from (config/profiles and interface, the shipped
    /// ServerSettings.xml on a free port), made the current directory; it can start the backend
    /// server stand-in of stubs/ with a pool of its own.
    /// </summary>
    public sealed class Workspace : IDisposable
    {
        public static readonly string Root = FindRoot();
        public const string OneUser =
            "<profiles><user><id>default</id><source>.</source><cygbin>/usr/bin</cygbin></user></profiles>";

        public readonly string Dir;
        private readonly string previousDir = Environment.CurrentDirectory;
        private readonly StringBuilder serverLog = new StringBuilder();
        private Process server;

        public Workspace(string configXml = OneUser)
        {
            Dir = Path.Combine(Path.GetTempPath(), "winxinu-" + Guid.NewGuid().ToString("N"));
            string profiles = Path.Combine(Dir, "config", "profiles");
            Directory.CreateDirectory(profiles);
            Directory.CreateDirectory(Path.Combine(Dir, "interface"));
            File.Copy(Path.Combine(Root, "src", "interface", "CmdDescrip.txt"), Path.Combine(Dir, "interface", "CmdDescrip.txt"));
            string settings = File.ReadAllText(Path.Combine(Root, "src", "config", "profiles", "ServerSettings.xml"));
            File.WriteAllText(Path.Combine(profiles, "ServerSettings.xml"),
                Regex.Replace(settings, "<port>[0-9]+</port>", "<port>" + FreeUdpPort() + "</port>"));
            File.WriteAllText(Path.Combine(profiles, "ConfigSettings.xml"), configXml);
            Environment.CurrentDirectory = Dir;
        }

        /// <summary>
        /// Starts the server stand-in with the given pool, in place of one already started, and
        /// waits until it listens.
        /// </summary>
        public void StartServer(string pool)
        {
            int started = Regex.Matches(ServerLog, "listening").Count;
            if (server != null)
            {
                server.Kill();
                server.WaitForExit();
            }
            File.WriteAllText(Path.Combine(Dir, "pool.txt"), pool);
            ProcessStartInfo start = new ProcessStartInfo("python3",
                "\"" + Path.Combine(Root, "stubs", "backend_server.py") + "\" config/profiles/ServerSettings.xml pool.txt");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.WorkingDirectory = Dir;
            server = Process.Start(start);
            server.OutputDataReceived += (sender, e) => { lock (serverLog) serverLog.AppendLine(e.Data); };
            server.BeginOutputReadLine();
            Assert.True(WaitFor(() => Regex.Matches(ServerLog, "listening").Count > started), "the server stand-in did not start");
        }

        public string ServerLog
        {
            get { lock (serverLog) return serverLog.ToString(); }
        }

        /// <summary>Runs the UI thread's messages until the condition holds or 5 s pass.</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic
                | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }

        public void Dispose()
        {
            if (server != null && !server.HasExited)
                server.Kill();
            Environment.CurrentDirectory = previousDir;
            Directory.Delete(Dir, true);
        }

        private static int FreeUdpPort()
        {
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }
    }
}
