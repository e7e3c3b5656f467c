using System.Collections.Concurrent;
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
            File.Copy(Path.Combine(Site.Bin, "craftbukkit.jar"), "craftbukkit.jar");
            File.WriteAllText("data/ram.ini", "300\n");
            ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
            MineCraftServer server = Track(new MineCraftServer());
            server.OnOutputReceived += e => lines.Enqueue(e.Output);
            Ui(() =>
            {
                Assert.True(server.Launch(Dir));
                WaitFor(() => lines.Any(l => l.Contains("Done (")), "the server to start");
                Assert.Contains("-Xmx300M", File.ReadAllText("/proc/" + Get<Process>(server, "ServerProcess").Id + "/cmdline"));
                Assert.False(server.Launch(Dir));
                Assert.True(server.SendCommand("say hello"));
                WaitFor(() => lines.Any(l => l.EndsWith("[CONSOLE] hello")), "the command's output");
                Assert.True(server.Stop());
            });
            Assert.False(server.ServerRunning);
            Assert.Contains(lines, l => l.EndsWith("Stopping server"));
            Assert.False(server.SendCommand("say late"));
        }

        [Theory]
        [InlineData("craftbukkit.jar minecraft_server.jar", "craftbukkit.jar")]
        [InlineData("minecraft_server.jar", "minecraft_server.jar")]
        [InlineData("", null)]
        public void ServerJarIsFoundInTheFolder(string files, string jar)
        {
            foreach (string f in files.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries))
                File.WriteAllText(f, "");
            Assert.Equal(jar, MineCraftServer.GetJarFileName(Dir));
            Assert.Equal(jar != null, MineCraftServer.ContainsServerJarFile(Dir));
        }

        [Fact]
        public void ConnectingPlayerReachesTheListsAndTheMessageLog()
        {
            Ui(() =>
            {
                MainForm f = Launched();
                Assert.False(Get<Button>(f, "LaunchButton").Enabled);
                using (TcpClient client = new TcpClient("127.0.0.1", Port))
                {
                    StreamWriter w = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" };
                    w.WriteLine("Steve");
                    WaitFor(() => Items(f, "ConnectedPlayersListBox").Contains("Steve"), "the join");
                    Assert.Equal(new[] { "Steve" }, Items(f, "AllPlayersListBox"));
                    Assert.Contains("Steve joined.", Text(f, "MessageLogBox"));
                    w.WriteLine("hello all");
                    WaitFor(() => Text(f, "MessageLogBox").Contains("Steve hello all"), "the chat line");
                }
                WaitFor(() => Text(f, "MessageLogBox").Contains("Steve left."), "the leave line");
                Assert.Empty(Items(f, "ConnectedPlayersListBox"));
            });
        }

        [Fact]
        public void StopButtonEndsTheServerAndTheButtonsFollow()
        {
            Ui(() =>
            {
                MainForm f = Launched();
                Click(Get<Button>(f, "StopButton"));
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
            File.WriteAllText(Site.Members, member + "\n");
            Ui(() =>
            {
                MainForm f = Open();
                Assert.Equal(shown, Text(f, "username"));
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
            File.WriteAllText("data/language.ini", language + "\n");
            File.WriteAllText(Site.Version, "9.9");
            try
            {
                Ui(() => Assert.False(Open().Visible));
                Assert.StartsWith(message, Seen[0]);
            }
            finally
            {
                foreach (string name in new[] { "ServersFolderAddress", "ServerFolderAddress", "StartTime", "EndTime" })
                    Application.UserAppDataRegistry.DeleteValue(name, false);
            }
        }
    }
}
