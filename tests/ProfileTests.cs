/*
 * Checks how the profiles file and the server's pool fill the main window's lists, how Config
 * saves and rereads users, and how the command description window loads its text. Each test builds
 * its own Workspace, which writes the given profiles XML and makes its folder current; tests that
 * need a pool start the server before creating the Gui.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Winx.Tests
{
    public class ProfileTests
    {
        /// <summary>
        /// Two mips and two uart backends with one mips held, so the lists show held backends too.
        /// </summary>
        private const string Pool = "mips1 mips\nmips2 mips alice 10\nuart1 uart\nuart2 uart\n";
        /// <summary>
        /// Two users, so the profile list and a switch to the second one can be checked.
        /// </summary>
        private const string TwoProfiles =
            "<profiles><user><id>default</id><source>.</source><cygbin>/usr/bin</cygbin></user>"
            + "<user><id>alice</id><source>/tmp</source><cygbin>/bin</cygbin></user></profiles>";

        [Fact]
        public void GuiStartsWithTheProfilesAndThePoolsBackends()
        {
            using (Workspace workspace = new Workspace(TwoProfiles))
            {
                workspace.StartServer(Pool);
                using (Gui gui = new Gui())
                {
                    Assert.Equal(new object[] { "default", "alice" }, Workspace.Field<ComboBox>(gui, "ComBx_ID").Items.Cast<object>());
                    // The held mips2 is listed as well as the free mips1, in pool order.
                    Assert.Equal(new object[] { "mips1", "mips2" }, Workspace.Field<ComboBox>(gui, "ComBx_BckEndPref").Items.Cast<object>());
                    Assert.Equal(new object[] { "uart1", "uart2" }, Workspace.Field<ComboBox>(gui, "ComBx_Pref2ndSP").Items.Cast<object>());
                }
            }
        }

        [Fact]
        public void SwitchingProfileAfterThePoolShrankKeepsTheListsUsable()
        {
            using (Workspace workspace = new Workspace(TwoProfiles))
            {
                workspace.StartServer(Pool);
                using (Gui gui = new Gui())
                {
                    gui.Show();
                    ComboBox first = Workspace.Field<ComboBox>(gui, "ComBx_BckEndPref");
                    first.SelectedIndex = 1;
                    // From here the pool has no backend of the first class.
                    workspace.StartServer("uart1 uart\n");
                    // Moving to the second tab and then choosing the second profile makes the
                    // window refill its lists; the earlier selection at index 1 must not stop the
                    // first list from coming back empty.
                    Workspace.Field<TabControl>(gui, "tabControl1").SelectedIndex = 1;
                    Workspace.Field<ComboBox>(gui, "ComBx_ID").SelectedIndex = 1;

                    Assert.Empty(first.Items);
                    Assert.Equal(new object[] { "uart1" }, Workspace.Field<ComboBox>(gui, "ComBx_Pref2ndSP").Items.Cast<object>());
                }
            }
        }

        [Fact]
        public void ConfigWritesANewUserAndReadsItBack()
        {
            using (Workspace workspace = new Workspace())
            {
                string file = Path.Combine(workspace.Dir, "config", "profiles", "ConfigSettings.xml");
                Config config = new Config(file);
                config.SetID("bob");
                config.SetSrc("/home/bob/xinu");
                config.SetCygBin("/opt/bin");
                // WriteConfig adds the new id after the existing default user rather than
                // replacing it.
                config.WriteConfig();

                Config reread = new Config(file);
                Assert.Equal(new[] { "default", "bob" }, reread.GetUserIDs());
                // A fresh Config starts on the first user, default, until ReadConfig switches it.
                Assert.Equal(".", reread.GetSrc());
                reread.ReadConfig("bob");
                Assert.Equal("/home/bob/xinu", reread.GetSrc());
                Assert.Equal("/opt/bin", reread.GetCygBin());
            }
        }

        [Fact]
        public void SavingAnExistingUserReplacesItsFields()
        {
            using (Workspace workspace = new Workspace())
            {
                Config config = new Config();
                config.SetSrc("/work/src");
                config.SetCygBin("/cyg/bin");
                config.WriteConfig();

                // The ids stay just default, so saving the user Config started on replaced its
                // fields in place instead of adding another entry.
                Config reread = new Config();
                Assert.Equal(new[] { "default" }, reread.GetUserIDs());
                Assert.Equal("/work/src", reread.GetSrc());
                Assert.Equal("/cyg/bin", reread.GetCygBin());
            }
        }

        [Fact]
        public void CommandDescriptionsShowTheShippedTextLineByLineOrNameTheMissingFile()
        {
            using (Workspace workspace = new Workspace())
            {
                using (CommandDescriptions descriptions = new CommandDescriptions())
                {
                    string text = Workspace.Field<TextBox>(descriptions, "Bx_CmdDescrip").Text;
                    Assert.Contains("Get Available (Ctrl+Shift+C)", text);
                    // The file's lines come back joined with CRLF, as a TextBox needs to show them
                    // on separate lines.
                    Assert.Contains("\r\nFirst Serial Port\r\n", text);
                }

                // Without the file, the window names it in its text instead of failing.
                File.Delete(Path.Combine(workspace.Dir, "interface", "CmdDescrip.txt"));
                using (CommandDescriptions descriptions = new CommandDescriptions())
                    Assert.Contains("CmdDescrip.txt", Workspace.Field<TextBox>(descriptions, "Bx_CmdDescrip").Text);
            }
        }
    }
}
