/*
 * Checks status parsing, console connections and commands, and the main window's second-port
 * handling, against the backend server script started by Workspace or a UdpClient bound in the
 * test. Each test gets a fresh Workspace made the current directory, settings read from it, and an
 * XinuCon writing to a RichTextBox; Dispose closes the console before the Workspace kills the
 * server and deletes its folder. Pools are text with one backend per line: name, class, and for
 * held ones a user and a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Winx.Tests
{
    /// <summary>
    /// Status and consoles as the program joins them, against the server stand-in. The tests run as
    /// a user other than alice, bob and carol.
    /// </summary>
    public class ConsoleTests : IDisposable
    {
        /// <summary>
        /// mips1 is free, mips2 and mips3 are held with times 10 and 150, and all three uart
        /// backends are free; mips3 is the entry the tests expect to be broken and taken.
        /// </summary>
        private const string FreeHeldAndOverdue =
            "mips1 mips\nmips2 mips alice 10\nmips3 mips bob 150\nuart1 uart\nuart2 uart\nuart3 uart\n";
        private readonly Workspace workspace = new Workspace();
        private readonly ServerSettings settings;
        private readonly RichTextBox box = new RichTextBox();
        private readonly XinuCon console;

        public ConsoleTests()
        {
            // Field initializers have already run, so the Workspace's folder, with its free-port
            // ServerSettings.xml, is current by the time settings are built.
            settings = new ServerSettings();
            // Reading Handle creates the box's window so output marshalled from other threads can
            // be shown.
            IntPtr handle = box.Handle;
            console = new XinuCon(box);
        }

        private bool Shows(string text)
        {
            return Workspace.WaitFor(() => box.Text.Contains(text));
        }

        [Fact]
        public void StatusListsFreeAndHeldBackendsAndTheirPairs()
        {
            workspace.StartServer(FreeHeldAndOverdue);
            Status status = new Status();

            // Four lines for three mips backends, so lines[1] to lines[3] follow the pool's order.
            string[] lines = status.RequestStatus("default", "mips");

            Assert.Equal(4, lines.Length);
            // A free backend shows empty user and time fields, and its line ends in CRLF right
            // after "time: ".
            Assert.Matches(@"mips1\s+mips\s+user: \s+time: \r\n", lines[1]);
            // The pool's time 10 comes back as 0:10.
            Assert.Matches(@"mips2\s+mips\s+user: alice\s+time: 0:10", lines[2]);
            Assert.Equal(new[] { false, true, true }, status.getActiveStates("default", "mips"));
            status.RequestStatus("default", "uart");
            // Pairing needs both classes requested first; with three uart backends free, mips2
            // pairs with uart2.
            Assert.Equal("uart2", status.getMatchingBackend("mips2", true));
        }

        [Fact]
        public void StatusFindsTheActiveMarkerAfterARunOfZeros()
        {
            using (UdpClient server = new UdpClient(new IPEndPoint(IPAddress.Loopback, settings.GetPort())))
            {
                // The host name is padded with zero bytes to GetMaxHostname; in the entries that
                // follow, mips1's 0x01 byte comes after a run of zero bytes and mips2's entry has
                // none, so only mips1 must come out active.
                byte[] reply = Encoding.ASCII.GetBytes("C\u0001" + "host".PadRight(settings.GetMaxHostname(), '\0')
                    + "2\0mips1\0mips\0\0\u0001alice\0" + "0:10\0mips2\0mips\0");
                // Answers one request on a pool thread while RequestStatus runs on this one.
                Task.Run(() =>
                {
                    IPEndPoint from = null;
                    server.Receive(ref from);
                    server.Send(reply, reply.Length, from);
                });
                Status status = new Status();

                string[] lines = status.RequestStatus("default", "mips");

                Assert.Equal(new[] { true, false }, status.getActiveStates("default", "mips"));
                Assert.Matches(@"mips1\s+mips\s+user: alice\s+time: 0:10", lines[1]);
                Assert.Matches(@"mips2\s+mips\s+user: \s+time: \r\n", lines[2]);
            }
        }

        [Fact]
        public void ABackendWithoutAPairIsNeitherMatchedNorConnected()
        {
            // Two mips backends but a single uart, so mips2 has no partner of the second class.
            workspace.StartServer("mips1 mips\nmips2 mips\nuart1 uart\n");
            Status status = new Status();
            status.RequestStatus("default", "mips");
            status.RequestStatus("default", "uart");

            Assert.Equal(Status.BACKEND_NOT_FOUND, status.getMatchingBackend("mips2", true));
            // "Connect to" on the second port passes that answer on as the backend's name.
            Assert.Equal(XinuCon.NO_BE_FREE, console.connect("default", Status.BACKEND_NOT_FOUND, "uart"));
        }

        [Fact]
        public void GetAvailableReservesAFreeBackendWhoseConsoleEchoesAndDisconnectFreesIt()
        {
            workspace.StartServer(FreeHeldAndOverdue);

            // An empty name asks for any free backend; a positive result means connected, and
            // mips1 is the only free mips.
            Assert.True(console.connect("default", "", "mips") > 0);
            Assert.Contains("connection: mips1", box.Text);
            console.KeystrokeSend('k');
            // The server echoes the keystroke, so it appears in the box only after a round trip.
            Assert.True(Shows("k"), box.Text);

            console.closeConnections();
            Assert.True(Workspace.WaitFor(() => workspace.ServerLog.Contains("console of mips1 closed")));
        }

        [Fact]
        public void ANamedBackendHeldByAnotherIsRefusedAndAnOverdueOneIsBrokenAndTaken()
        {
            workspace.StartServer(FreeHeldAndOverdue);

            // mips2 with time 10 is refused, while mips3 with time 150 is taken after the server
            // logs its holder's reservation as broken.
            Assert.Equal(XinuCon.NO_BE_FREE, console.connect("default", "mips2", "mips"));
            Assert.True(console.connect("default", "mips3", "mips") > 0);
            Assert.True(Workspace.WaitFor(() => workspace.ServerLog.Contains("break mips3 held by bob")), workspace.ServerLog);
            Assert.Contains("connection: mips3", box.Text);
        }

        [Fact]
        public void GetAvailableWithNoneFreeSendsNoConnectRequest()
        {
            // Every mips backend is held and none has the time 150 of the overdue case, so nothing
            // may be broken.
            workspace.StartServer("mips1 mips alice 10\nmips2 mips bob 30\nmips3 mips carol 20\nuart1 uart\n");

            Assert.Equal(XinuCon.NO_BE_FREE, console.connect("default", "", "mips"));
            // A connect would log "request <code> " with the settings' connect code, so its
            // absence shows no connect was sent.
            Assert.DoesNotContain("request " + settings.GetReqMakeConnection() + " ", workspace.ServerLog);
        }

        [Fact]
        public void GetAvailableWithNoneFreeBreaksAndTakesTheOverdueOne()
        {
            // Same pool except the last holder's time is 150, which makes mips3 the one broken and
            // taken.
            workspace.StartServer("mips1 mips alice 10\nmips2 mips bob 30\nmips3 mips carol 150\nuart1 uart\n");

            Assert.True(console.connect("default", "", "mips") > 0);
            Assert.True(Workspace.WaitFor(() => workspace.ServerLog.Contains("break mips3 held by carol")), workspace.ServerLog);
            Assert.Contains("connection: mips3", box.Text);
        }

        [Fact]
        public void DownloadSendsTheImageAndPowerPrintsTheReply()
        {
            workspace.StartServer(FreeHeldAndOverdue);
            // A 3000-byte image under the settings' image name in the workspace folder, so the
            // download message can name the exact count.
            File.WriteAllBytes(Path.Combine(workspace.Dir, settings.GetImageName()), new byte[3000]);
            console.connect("default", "mips1", "mips");

            byte request = (byte)settings.GetReqMakeConnection();
            // DL with the workspace folder as path sends the image; its message arrives later, so
            // Shows waits for it.
            Assert.True(console.command(request, settings.GetDL(), workspace.Dir, ""));
            Assert.True(Shows("Downloaded 3000 bytes to mips1."), box.Text);
            Assert.True(console.command(request, settings.GetPN(), "", ""));
            // Asserted without waiting, so the power reply must already be in the box when command
            // returns.
            Assert.Contains("mips1 is powered on.", box.Text);
        }

        [Fact]
        public void MipsConsoleTypesTheAutocommandAtThePrompt()
        {
            workspace.StartServer(FreeHeldAndOverdue);
            File.WriteAllBytes(Path.Combine(workspace.Dir, settings.GetImageName()), new byte[10]);
            // An empty name connects to mips1, the only free mips, which is the name BACKENDNAME
            // becomes below.
            console.connect("default", "", "mips");

            byte request = (byte)settings.GetReqMakeConnection();
            Assert.True(console.command(request, settings.GetDL(), workspace.Dir, ""));
            console.mipsConsole = true;
            // With mipsConsole set, PC is expected to type the autocommand's first ';'-separated
            // part after the prompt; its return value is not checked.
            console.command(request, settings.GetPC(), "", "");

            string typed = settings.GetAutoCommand().Split(';')[0].Replace("BACKENDNAME", "mips1");
            Assert.True(Shows(settings.GetPrompt() + " " + typed), box.Text);
        }

        [Fact]
        public void OutputHeldByAPauseShowsOnceAfterContinue()
        {
            workspace.StartServer(FreeHeldAndOverdue);
            console.connect("default", "", "mips");

            console.setPause(true);
            console.KeystrokeSend('Q');
            // While paused, output collects in the private buff field instead of the box, so the
            // test reads buff by reflection.
            Assert.True(Workspace.WaitFor(() => Workspace.Field<string>(console, "buff").Contains("Q")));
            Assert.DoesNotContain("Q", box.Text);
            // Flushing before unpausing must show Q exactly once, which the count at the end
            // checks after a later keystroke has arrived.
            console.flushBuffer();
            console.setPause(false);
            Assert.Contains("Q", box.Text);
            console.KeystrokeSend('Z');
            Assert.True(Shows("Z"), box.Text);
            Assert.Equal(1, box.Text.Count(c => c == 'Q'));
        }

        [Fact]
        public void AFirstPortThatCantConnectLeavesTheSecondPortsConsole()
        {
            workspace.StartServer(FreeHeldAndOverdue);
            using (Gui gui = new Gui())
            {
                // Clicking the second port's preferred item connects serialPort2 before the first
                // port is tried.
                Workspace.Field<ToolStripMenuItem>(gui, "preferredToolStripMenuItem1").PerformClick();
                XinuCon second = Workspace.Field<XinuCon>(gui, "serialPort2");
                Assert.True(second.isActive());
                // From here the server refuses every connect request: its code is unknown to it.
                string file = Path.Combine(workspace.Dir, "config", "profiles", "ServerSettings.xml");
                File.WriteAllText(file, File.ReadAllText(file).Replace("<req_makeconnection>2<", "<req_makeconnection>9<"));

                // Both first-port commands must fail alike: xinu stays null and serialPort2
                // remains the same object.
                foreach (string item in new[] { "getAvailableToolStripMenuItem", "preferredToolStripMenuItem" })
                {
                    Workspace.Field<ToolStripMenuItem>(gui, item).PerformClick();
                    Assert.Null(Workspace.Field<XinuCon>(gui, "xinu"));
                    Assert.Same(second, Workspace.Field<XinuCon>(gui, "serialPort2"));
                }
                // The failure is reported in the first port's box and not in the second port's.
                Assert.Contains("First serial port not available", Workspace.Field<RichTextBox>(gui, "Bx_Interact").Text);
                Assert.DoesNotContain("First serial port", Workspace.Field<RichTextBox>(gui, "Bx_SPort2").Text);
                second.closeConnections();
            }
        }

        [Fact]
        public void ASecondPortTakenFromItConnectsAgain()
        {
            workspace.StartServer(FreeHeldAndOverdue);
            using (Gui gui = new Gui())
            {
                gui.Show();
                ToolStripMenuItem preferred = Workspace.Field<ToolStripMenuItem>(gui, "preferredToolStripMenuItem1");
                preferred.PerformClick();
                XinuCon taken = Workspace.Field<XinuCon>(gui, "serialPort2");
                taken.KeystrokeSend('~');
                // The echo in Bx_SPort2 confirms the console is live before it is taken away.
                Assert.True(Workspace.WaitFor(() => Workspace.Field<RichTextBox>(gui, "Bx_SPort2").Text.Contains("~")));
                // Another client breaks the reservation, which closes the console.
                Communication other = new Communication("default", "uart");
                Assert.True(other.OpenConnectionUDP());
                other.Send((byte)settings.GetReqBreakConnection(), "uart1", false);
                Assert.True(Workspace.WaitFor(() => !taken.isActive()));
                other.CloseUdpConnection();

                // Closes the message box that would say it is still connected.
                using (Timer closer = new Timer { Interval = 2000 })
                {
                    // The Windows Forms timer ticks on the UI thread while the modal box blocks
                    // PerformClick, and that box is then the last open form.
                    closer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Last().Close();
                    closer.Start();
                    preferred.PerformClick();
                }
                XinuCon again = Workspace.Field<XinuCon>(gui, "serialPort2");
                // A new XinuCon shows the port connected again rather than the closed one reused.
                Assert.NotSame(taken, again);
                Assert.True(again.isActive());
                again.closeConnections();
            }
        }

        [Fact]
        public void ALongUserNameIsCutToTheUserField()
        {
            workspace.StartServer(FreeHeldAndOverdue);
            ProcessStartInfo start = new ProcessStartInfo("mono",
                "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WinXINU.exe") + "\"");
            start.UseShellExecute = false;
            start.WorkingDirectory = workspace.Dir;
            // A 25-character user name; the log must show only its first 16 characters.
            start.EnvironmentVariables["USER"] = "averyveryverylongusername";
            using (Process program = Process.Start(start))
            {
                bool cut = Workspace.WaitFor(() => workspace.ServerLog.Contains("user averyveryverylon connection"));
                // The program keeps its window open, so it is killed before the assertion.
                if (!program.HasExited)
                    program.Kill();
                Assert.True(cut, workspace.ServerLog);
            }
        }

        [Fact]
        public void ARequestCarriesNoBytesOfTheOneBefore()
        {
            using (UdpClient server = new UdpClient(new IPEndPoint(IPAddress.Loopback, settings.GetPort())))
            {
                // A 5 s timeout makes a packet that never comes fail the test instead of hanging
                // it.
                server.Client.ReceiveTimeout = 5000;
                IPEndPoint from = null;
                byte request = (byte)settings.GetReqMakeConnection();
                Communication comm = new Communication("default", "mips");
                Assert.True(comm.OpenConnectionUDP());

                // mips10 is one byte longer than mips1, so a buffer reused without clearing would
                // leave its trailing 0 in the next packet.
                comm.Send(request, "mips10", settings.GetDL());
                server.Receive(ref from);
                comm.Send(request, "mips1", false);
                byte[] connect = server.Receive(ref from);
                comm.Send(request, "mips1", settings.GetPN());
                byte[] power = server.Receive(ref from);
                comm.CloseUdpConnection();

                // Field reads 16 bytes and trims NULs, so a leftover 0 would make this read
                // mips10.
                Assert.Equal("mips1", Field(connect, 18));
                Assert.Equal(settings.GetSecondSPClassName(), Field(connect, 34));
                Assert.Equal("mips1" + settings.GetPN(), Field(power, 18));
                Assert.Equal(settings.GetPowerOn(), Field(power, 34));
            }
        }

        /// <summary>
        /// Trailing NULs are the padding after a shorter string; a value filling all 16 bytes comes
        /// back whole.
        /// </summary>
        private static string Field(byte[] packet, int offset)
        {
            return Encoding.ASCII.GetString(packet, offset, 16).TrimEnd('\0');
        }

        public void Dispose()
        {
            // The console is closed first, while the server is still running.
            console.closeConnections();
            box.Dispose();
            workspace.Dispose();
        }
    }
}
