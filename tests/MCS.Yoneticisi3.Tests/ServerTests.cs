/*
 * Runs the real launch path: MineCraftServer starts craftbukkit.jar from the test folder, and the
 * window's buttons, menus and timer act on that process. Tests join as players over plain TCP,
 * sending the name as the first line and chat as later lines. Output arrives asynchronously, so
 * every check after an action polls the full log, the message log or a player list with WaitFor
 * instead of asserting at once. The last tests check sign-in against Site.Members and the update
 * check against Site.Version.
 */
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using TALTENIA.MineCraftController;
using Xunit;

namespace MCS.Yoneticisi3.Tests
{
    /// <summary>The game server stand-in and the membership/version site, driven through the program.</summary>
    public class ServerTests : UiTest
    {
        public ServerTests(Site site) : base(site) { }

        [Fact]
        public void ServerLaunchesWithTheSavedMemoryTakesCommandsAndStops()
        {
            // Each test that starts a server gets its own copy of the jar in its own folder.
            File.Copy(Path.Combine(Site.Bin, "craftbukkit.jar"), "craftbukkit.jar");
            // The saved 300 must show up as the -Xmx300M memory flag on the Java command line.
            File.WriteAllText("data/ram.ini", "300\n");
            ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
            MineCraftServer server = Track(new MineCraftServer());
            // The handler is attached before Launch so that the early lines, including "Done (",
            // are not missed.
            server.OnOutputReceived += e => lines.Enqueue(e.Output);
            Ui(() =>
            {
                Assert.True(server.Launch(Dir));
                WaitFor(() => lines.Any(l => l.Contains("Done (")), "the server to start");
                // Reads the private process field by name and checks the flag on the live
                // process's command line through the Linux /proc file system.
                Assert.Contains("-Xmx300M", File.ReadAllText("/proc/" + Get<Process>(server, "ServerProcess").Id + "/cmdline"));
                // A second Launch while the server runs returns false and does not start another
                // process.
                Assert.False(server.Launch(Dir));
                Assert.True(server.SendCommand("say hello"));
                WaitFor(() => lines.Any(l => l.EndsWith("[CONSOLE] hello")), "the command's output");
                Assert.True(server.Stop());
            });
            Assert.False(server.ServerRunning);
            Assert.Contains(lines, l => l.EndsWith("Stopping server"));
            // Once the server has stopped, sending a command returns false.
            Assert.False(server.SendCommand("say late"));
        }

        [Theory]
        [InlineData("craftbukkit.jar minecraft_server.jar", "craftbukkit.jar")]
        [InlineData("minecraft_server.jar", "minecraft_server.jar")]
        [InlineData("", null)]
        public void ServerJarIsFoundInTheFolder(string files, string jar)
        {
            // RemoveEmptyEntries makes the empty case write no files at all.
            foreach (string f in files.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries))
                File.WriteAllText(f, "");
            // When both jars are present craftbukkit.jar is chosen; when there is none the result
            // is null and the check reports false.
            Assert.Equal(jar, MineCraftServer.GetJarFileName(Dir));
            Assert.Equal(jar != null, MineCraftServer.ContainsServerJarFile(Dir));
        }

        [Fact]
        public void ConnectingPlayerReachesTheListsAndTheMessageLog()
        {
            Ui(() =>
            {
                MainForm f = Launched();
                // The launch button stays disabled while the server is running.
                Assert.False(Get<Button>(f, "LaunchButton").Enabled);
                using (TcpClient client = new TcpClient("127.0.0.1", Port))
                {
                    // Lines must end in a bare '\n' and be flushed at once, since the server reads
                    // the stream line by line.
                    StreamWriter w = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" };
                    w.WriteLine("Steve");
                    WaitFor(() => Items(f, "ConnectedPlayersListBox").Contains("Steve"), "the join");
                    Assert.Equal(new[] { "Steve" }, Items(f, "AllPlayersListBox"));
                    Assert.Contains("Steve joined.", Text(f, "MessageLogBox"));
                    w.WriteLine("hello all");
                    WaitFor(() => Text(f, "MessageLogBox").Contains("Steve hello all"), "the chat line");
                }
                // Leaving the using block closes the connection, and that disconnect alone
                // produces the leave line.
                WaitFor(() => Text(f, "MessageLogBox").Contains("Steve left."), "the leave line");
                Assert.Empty(Items(f, "ConnectedPlayersListBox"));
            });
        }

        [Fact]
        public void EveryCommandControlReachesTheServer()
        {
            Ui(() =>
            {
                MainForm f = Launched();
                TcpClient steve = Join(f, "Steve"), alex = Join(f, "Alex");
                ListBox connected = Get<ListBox>(f, "ConnectedPlayersListBox");
                // Teleport takes two selections: the first picks who moves, and choosing Alex
                // afterward completes the move and produces the teleport line.
                connected.SelectedItem = "Steve";
                Click(Get<Button>(f, "Teleport"));
                connected.SelectedItem = "Alex";
                Expect(f, "Teleporting Steve to Alex");
                connected.SelectedItem = "Steve";
                // Each step names a control, the answers for its prompts split on '|' (null if it
                // asks nothing) and a line the server must then log.
                object[][] steps =
                {
                    new object[] { "TellButton", "Steve|hi", "[CONSOLE->Steve] hi" },
                    new object[] { "SayButton", "hello", "[CONSOLE] hello" },
                    new object[] { "OpButton", "Alex", "Opping Alex" },
                    new object[] { "DeOpButton", "Alex", "De-opping Alex" },
                    new object[] { "ListButton", null, "There are 2/20 players online" },
                    new object[] { "SetGameModeButton", "Alex 1", "Setting Alex to game mode 1" },
                    new object[] { "SaveAllButton", null, "Save complete" },
                    new object[] { "ServerHelpButton", null, "tell <player> <message>" },
                    new object[] { "TeleportButton", "Alex|Steve", "Teleporting Alex to Steve" },
                    new object[] { "button1", null, "Reload complete" },
                    new object[] { "button20", "6000", "Set time to 6000" },
                    new object[] { "addOpToolStripMenuItem", null, "Opping Steve" },
                    new object[] { "removeOpToolStripMenuItem", null, "De-opping Steve" },
                    new object[] { "creativeToolStripMenuItem", null, "Setting Steve to game mode 1" },
                    new object[] { "survivalToolStripMenuItem", null, "Setting Steve to game mode 0" },
                    new object[] { "expToolStripMenuItem", "5", "Given 5 experience to Steve" },
                    new object[] { "pMToolStripMenuItem", "|psst", "[CONSOLE->Steve] psst" },
                    new object[] { "addToolStripMenuItem", null, "Added Steve to white-list" },
                    new object[] { "BanButton", "Nobody", "Banning Nobody" },
                    new object[] { "PardonButton", "Nobody", "Pardoning Nobody" },
                    new object[] { "KickButton", "Nobody", "Player Nobody is not online" },
                };
                foreach (object[] step in steps)
                {
                    if (step[1] != null)
                        Answers.Enqueue(((string)step[1]).Split('|').Select(v => v == "" ? null : v).ToArray());
                    Component c = Get<Component>(f, (string)step[0]);
                    // Menu items have no control to click, so they are driven with PerformClick.
                    if (c is ToolStripItem) ((ToolStripItem)c).PerformClick(); else Click((Control)c);
                    Expect(f, (string)step[2]);
                }
                // The white-list menu step above also wrote Steve into white-list.txt.
                Assert.Equal(new[] { "Steve" }, File.ReadAllLines("white-list.txt"));
                Get<ListBox>(f, "WhiteListBox").SelectedItem = "Steve";
                Get<ToolStripMenuItem>(f, "toolStripMenuItem13").PerformClick();
                Expect(f, "Removed Steve from white-list");
                // Opping Steve again gives the ops list an entry for listBox2 and
                // toolStripMenuItem7 to remove.
                Get<ToolStripMenuItem>(f, "addOpToolStripMenuItem").PerformClick();
                Get<ListBox>(f, "listBox2").SelectedItem = "Steve";
                Get<ToolStripMenuItem>(f, "toolStripMenuItem7").PerformClick();
                // The steps above logged it once already.
                WaitFor(() => Text(f, "FullLogBox").Split(new[] { "De-opping Steve" }, System.StringSplitOptions.None).Length == 3, "De-opping Steve again");
                // The de-op from the list also empties ops.txt.
                Assert.Empty(File.ReadAllLines("ops.txt"));
                Get<ToolStripMenuItem>(f, "banToolStripMenuItem1").PerformClick();
                Expect(f, "Banning Steve");
                Assert.Equal(new[] { "Steve" }, File.ReadAllLines("banned-players.txt"));
                Get<ListBox>(f, "listBox3").SelectedItem = "Steve";
                Get<ToolStripMenuItem>(f, "toolStripMenuItem4").PerformClick();
                Expect(f, "Pardoning Steve");
                Assert.Empty(File.ReadAllLines("banned-players.txt"));
                connected.SelectedItem = "Alex";
                Get<ToolStripMenuItem>(f, "kickToolStripMenuItem").PerformClick();
                Expect(f, "Kicking Alex");
                TextBox box = Get<TextBox>(f, "CommandBox");
                box.Text = "say raw";
                // Calls the key handler directly with Return, the same as pressing Enter in the
                // box.
                Call(f, "CommandBox_KeyUp", box, new KeyEventArgs(Keys.Return));
                Expect(f, "[CONSOLE] raw");
                // With the say box checked, plain typed text is sent as a say command.
                Get<CheckBox>(f, "say").Checked = true;
                box.Text = "typed";
                Call(f, "CommandBox_KeyUp", box, new KeyEventArgs(Keys.Return));
                Expect(f, "[CONSOLE] typed");
                steve.Close();
                alex.Close();
            });
            Assert.Empty(Answers);
        }

        /// <summary>
        /// Returns the still-open connection; the player counts as present until the caller closes
        /// it.
        /// </summary>
        TcpClient Join(MainForm f, string name)
        {
            TcpClient client = new TcpClient("127.0.0.1", Port);
            new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" }.WriteLine(name);
            WaitFor(() => Items(f, "ConnectedPlayersListBox").Contains(name), name + " to join");
            return client;
        }

        /// <summary>
        /// Passes as soon as the full log contains the line anywhere, so a line logged by an
        /// earlier step also satisfies it.
        /// </summary>
        void Expect(MainForm f, string line)
        {
            WaitFor(() => Text(f, "FullLogBox").Contains(line), line);
        }

        [Fact]
        public void EditingAConnectedPlayerKicksThemAndTheServerKeepsTheEdit()
        {
            OnForm = e =>
            {
                if (!(e is EditPlayerForm)) return false;
                // The position is entered as three numbers separated by semicolons.
                e.Controls.Find("Pos", true)[0].Text = "7; 70; 9";
                Click(Get<Button>(e, "OKButton"));
                return true;
            };
            Ui(() =>
            {
                MainForm f = Launched();
                using (Join(f, "Steve"))
                {
                    Get<ListBox>(f, "AllPlayersListBox").SelectedItem = "Steve";
                    Click(Get<Button>(f, "EditPlayerButton"));
                    // Editing a player who is online kicks them first, before the edit is written.
                    Expect(f, "Kicking Steve");
                }
                // Rejoining logs the new position, showing the server loaded the edited file.
                using (Join(f, "Steve"))
                    Expect(f, "at ([world] 7.0, 70.0, 9.0)");
            });
            Assert.Contains("EditPlayerForm", Seen);
        }

        [Fact]
        public void TimerLaunchesAndStopsTheServerByItsWindow()
        {
            File.Copy(Path.Combine(Site.Bin, "craftbukkit.jar"), "craftbukkit.jar");
            Ui(() =>
            {
                MainForm f = Open();
                MineCraftServer server = Get<MineCraftServer>(f, "TheServer");
                DateTimePicker start = Get<DateTimePicker>(f, "StartTimePicker"), end = Get<DateTimePicker>(f, "EndTimePicker");
                // A start time in the past and an end time in the future make the timer launch the
                // server.
                start.Value = System.DateTime.Now.AddMinutes(-1);
                end.Value = System.DateTime.Now.AddMinutes(10);
                Click(Get<Button>(f, "StartTimerButton"));
                WaitFor(() => Text(f, "FullLogBox").Contains("Done (") && server.ServerRunning, "the timer to launch");
                // The start button stays disabled while the timer runs, until the stop button is
                // clicked.
                Assert.False(Get<Button>(f, "StartTimerButton").Enabled);
                Click(Get<Button>(f, "StopTimerButton"));
                // With both times in the past the restarted timer stops the running server
                // instead.
                end.Value = System.DateTime.Now.AddMinutes(-1);
                start.Value = System.DateTime.Now.AddMinutes(-2);
                Click(Get<Button>(f, "StartTimerButton"));
                WaitFor(() => !server.ServerRunning, "the timer to stop", 60);
                Click(Get<Button>(f, "StopTimerButton"));
            });
        }

        [Fact]
        public void FirstStartInAnEmptyFolderWritesTheSettingsAndLaunches()
        {
            // With no server.properties, opening the window writes one with level-name=world and
            // launches straight away.
            File.Delete("server.properties");
            File.Copy(Path.Combine(Site.Bin, "craftbukkit.jar"), "craftbukkit.jar");
            Ui(() =>
            {
                MainForm f = Open();
                Assert.True(Get<MineCraftServer>(f, "TheServer").ServerRunning);
                WaitFor(() => Text(f, "FullLogBox").Contains("Listening for players on 127.0.0.1:25565"), "the server to start");
            });
            Assert.Contains("level-name=world", File.ReadAllLines("server.properties"));
            // The running server creates the world's level.dat.
            Assert.True(File.Exists("world/level.dat"));
        }

        [Fact]
        public void StopButtonEndsTheServerAndTheButtonsFollow()
        {
            File.Copy(Path.Combine(Site.Bin, "craftbukkit.jar"), "craftbukkit.jar");
            Ui(() =>
            {
                MainForm f = Open();
                // A new world, with no players folder yet.
                Get<ComboBox>(f, "WorldSelectionBox").Text = "fresh";
                Click(Get<Button>(f, "LaunchButton"));
                Expect(f, "Done (");
                Click(Get<Button>(f, "StopButton"));
                // ServerRunning is false as soon as the click returns, before the stop line
                // reaches the log.
                Assert.False(Get<MineCraftServer>(f, "TheServer").ServerRunning);
                Assert.True(Get<Button>(f, "LaunchButton").Enabled);
                Assert.False(Get<Button>(f, "StopButton").Enabled);
                WaitFor(() => Text(f, "FullLogBox").Contains("Stopping server"), "the stop line");
            }, 90);
        }

        [Theory]
        [InlineData("tester:secret", "tester", null)]
        [InlineData("tester:other", "Giriş Yapınız", "Şifre Hatalı")]
        [InlineData("someone:secret", "Giriş Yapınız", "Üyelik Adınız Yanlış")]
        public void SignInChecksTheUserFileAgainstTheSite(string member, string shown, string message)
        {
            // The member file holds name:password; the sign-in passes only if both parts match.
            File.WriteAllText(Site.Members, member + "\n");
            Ui(() =>
            {
                MainForm f = Open();
                Assert.Equal(shown, Text(f, "username"));
                // After a failed sign-in tabControl2 is disabled and Form7 is opened.
                Assert.Equal(message == null, Get<TabControl>(f, "tabControl2").Enabled);
            });
            if (message == null)
                Assert.Empty(Seen);
            else
            {
                Assert.Contains(Seen, s => s.Contains(message));
                Assert.Contains("Form7", Seen);
            }
        }

        [Theory]
        [InlineData("language=ing", "New Version Detected ! Your : (3.0) New : (9.9)")]
        [InlineData("language=turk", "Programın yeni sürümü algılandı")]
        public void NewerSiteVersionTakesTheNewVersionPath(string language, string message)
        {
            // The language decides which text the update message starts with.
            File.WriteAllText("data/language.ini", language + "\n");
            File.WriteAllText(Site.Version, "9.9");
            try
            {
                // A site version newer than the program's hides the main window.
                Ui(() => Assert.False(Open().Visible));
                Assert.StartsWith(message, Seen[0]);
            }
            finally
            {
                // Removes the settings that were saved during this run, so later tests start
                // without them.
                ForgetSavedSettings();
            }
        }
    }
}
