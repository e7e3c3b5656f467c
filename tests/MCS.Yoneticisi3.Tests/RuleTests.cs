/*
 * Tests the rules the window's jobs depend on. ServerSettings is checked for how it parses and
 * rewrites server.properties and the list files, and for the folders it refuses to load.
 * CommandArgumentsForm is checked for what it returns on OK and on cancel. MainForm's
 * SetOutputText is called directly to see how raw server lines reach the full log, the message log
 * and the player lists. Dialog inputs come from the Answers queue in order; tests that fill it
 * check afterward that it is empty, so each queued answer was used.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TALTENIA.MineCraftController;
using Xunit;

namespace MCS.Yoneticisi3.Tests
{
    /// <summary>The rules the jobs rest on: settings files, argument dialogs, log parsing, custom commands.</summary>
    public class RuleTests : UiTest
    {
        public RuleTests(Site site) : base(site) { }

        [Fact]
        public void ServerSettingsSavesEditsKeepingCommentsAndLists()
        {
            // The file mixes CRLF and LF endings and includes a comment, a key with spaces around
            // '=', an empty line and a value that itself contains '='.
            File.WriteAllText("server.properties", "#Minecraft server properties\r\nmotd = Hi\n\nserver-port=25565\nlevel-seed=a=b\n");
            File.WriteAllText("white-list.txt", "a\r\nb\r\n");
            File.WriteAllText("banned-players.txt", "");
            File.WriteAllText("ops.txt", "op1\n");
            ServerSettings s = new ServerSettings(Dir);
            s["motd"] = "Bye";
            s["pvp"] = "true";
            // Setting a key to null removes its line, while pvp, which was not in the file, is
            // added.
            s["server-port"] = null;
            s.Add(ServerSettings.SettingsFile.WhiteList, "c");
            // Adding a name that is already in the list does not create a second line.
            s.Add(ServerSettings.SettingsFile.WhiteList, "a");
            s.Remove(ServerSettings.SettingsFile.Ops, "op1");
            Assert.True(s.Save());
            // Worked result: the comment stays, "motd = Hi" becomes motd=Bye without spaces, the
            // empty line and server-port are dropped, level-seed keeps a=b because only the first
            // '=' splits, and pvp is appended last.
            Assert.Equal(new[] { "#Minecraft server properties", "motd=Bye", "level-seed=a=b", "pvp=true" }, File.ReadAllLines("server.properties"));
            Assert.Equal(new[] { "a", "b", "c" }, File.ReadAllLines("white-list.txt"));
            Assert.Empty(File.ReadAllLines("ops.txt"));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("a=1\na=2\n")]
        [InlineData("a=1\n   \n")]
        public void ServerSettingsRefusesAFolderItCannotRead(string properties)
        {
            // The three cases are: no file at all, a key given twice, and a line of spaces only.
            // An empty line, as in the test above, is still accepted.
            File.Delete("server.properties");
            if (properties != null) File.WriteAllText("server.properties", properties);
            Assert.Throws<FileLoadException>(() => new ServerSettings(Dir));
        }

        [Fact]
        public void ServerSettingsSaveFailsWhenAListFileWasMissingAtLoad()
        {
            // Only server.properties exists, so loading succeeds, but Save reports false for the
            // list files that were missing.
            File.WriteAllText("server.properties", "a=1\n");
            Assert.False(new ServerSettings(Dir).Save());
        }

        [Theory]
        [InlineData(true, "Steve|hi")]
        [InlineData(false, "")]
        public void ArgumentsFormGivesTheValuesInOrderOnlyOnOk(bool ok, string values)
        {
            // A null entry leaves a field at its preset value, so Player keeps Steve and Message
            // gets hi; a null instead of an array cancels the dialog.
            Answers.Enqueue(ok ? new[] { null, "hi" } : null);
            Ui(() =>
            {
                CommandArgumentsForm form = new CommandArgumentsForm(new[] { "Player", "Message" }, new Dictionary<string, string> { { "Player", "Steve" } });
                Assert.Equal(ok ? DialogResult.OK : DialogResult.Cancel, form.ShowDialog());
                // After a cancel ArgumentValues is empty; after OK it holds the values in the
                // order the names were given.
                Assert.Equal(values, string.Join("|", form.ArgumentValues));
            });
        }

        [Theory]
        [InlineData("2024-05-06 07:08:09 [INFO] Steve [/127.0.0.1:5000] logged in with entity id 1 at ([world] 0.5, 64.0, 0.5)", "07:08:09 Steve joined.")]
        [InlineData("2024-05-06 07:08:09 [INFO] Steve lost connection: disconnect.quitting", "07:08:09 Steve left.")]
        [InlineData("2024-05-06 07:08:09 [INFO] <Steve> hello there", "07:08:09 Steve hello there ")]
        [InlineData("\u001b[32m2024-05-06 07:08:09 [INFO] <Steve> hi\u001b[0m", "07:08:09 Steve hi ")]
        [InlineData("2024-05-06 07:08:09 [INFO] CONSOLE: Giving Steve some 5 (264)", "07:08:09 Giving Steve 5  (264) ")]
        [InlineData("2024-05-06 07:08:09 [INFO] Steve issued server command: /home", "07:08:09 Steve command: /home ")]
        [InlineData("2024-05-06 07:08:09 [INFO] [CONSOLE] hi all", "07:08:09 CONSOLE hi all ")]
        [InlineData("2024-05-06 07:08:09 [INFO] Done (0.152s)! For help, type \"help\"", "")]
        public void OutputLinesReachTheMessageLogAsParsed(string line, string message)
        {
            Ui(() =>
            {
                using (MainForm f = new MainForm())
                {
                    // Calls the window's private method by name, feeding one raw line as if the
                    // server had printed it.
                    Call(f, "SetOutputText", line);
                    // ANSI colour codes are removed before the line goes into the full log;
                    // otherwise the line is kept whole.
                    Assert.Equal(line.Replace("\u001b[32m", "").Replace("\u001b[0m", ""), Text(f, "FullLogBox"));
                    // Worked example: the join line keeps only the time of day, 07:08:09, the name
                    // and "joined."; chat lines end with a trailing space, and the "Done" line
                    // adds nothing to the message log.
                    Assert.Equal(message, Text(f, "MessageLogBox"));
                }
            });
        }

        [Fact]
        public void JoinAndLeaveLinesKeepThePlayerLists()
        {
            Ui(() =>
            {
                using (MainForm f = new MainForm())
                {
                    // Steve joins twice before leaving once, so the connected list keeps one Steve
                    // while the list of all players never repeats a name.
                    foreach (string who in new[] { "Steve", "Alex", "Steve" })
                        Call(f, "SetOutputText", "2024-05-06 07:08:09 [INFO] " + who + " [/127.0.0.1:5000] logged in with entity id 1");
                    Call(f, "SetOutputText", "2024-05-06 07:08:10 [INFO] Steve lost connection: disconnect.quitting");
                    Assert.Equal(new[] { "Alex", "Steve" }, Items(f, "ConnectedPlayersListBox"));
                    Assert.Equal(new[] { "Steve", "Alex" }, Items(f, "AllPlayersListBox"));
                    // CLEARALL is handled as a command rather than logged, and empties both logs.
                    Call(f, "SetOutputText", "CLEARALL");
                    Assert.Equal("", Text(f, "FullLogBox") + Text(f, "MessageLogBox"));
                }
            });
        }

        [Theory]
        [InlineData("say [Who] likes [Thing]", "Steve|cake", "[CONSOLE] Steve likes cake")]
        [InlineData("say [] plain", null, "[CONSOLE] plain")]
        [InlineData("say [Open text", null, "[CONSOLE] Open text")]
        public void CustomCommandButtonFillsItsPlaceholders(string command, string values, string logged)
        {
            // The first two answers name the new tab and its button; any further answers fill the
            // command's placeholders.
            Answers.Enqueue(new[] { "Mine" });
            Answers.Enqueue(new[] { "Button" });
            // With "[]" or an unclosed '[' no value is asked for; the final check on Answers shows
            // that no extra prompt was taken.
            if (values != null) Answers.Enqueue(values.Split('|'));
            Ui(() =>
            {
                MainForm f = Launched();
                Get<TextBox>(f, "CommandBox").Text = command;
                Click(Get<Button>(f, "AddTabPageButton"));
                Click(Get<Button>(f, "AddCommandButton"));
                TabControl pages = Get<TabControl>(f, "CommandsTabControl");
                Assert.Equal("Mine", pages.SelectedTab.Text);
                // The new command button is the first control on the page it was added to.
                Click(pages.SelectedTab.Controls[0]);
                WaitFor(() => Text(f, "FullLogBox").Contains(logged), logged);
            });
            Assert.Empty(Answers);
        }
        [Fact]
        public void CustomCommandPagesAreKeptOverARestart()
        {
            // The page name has an underscore; it also forms the registry key name removed at the
            // end.
            Answers.Enqueue(new[] { "Kept_Page" });
            Answers.Enqueue(new[] { "Button" });
            try
            {
                Ui(() =>
                {
                    MainForm f = Open();
                    Get<TextBox>(f, "CommandBox").Text = "say [Text]";
                    Click(Get<Button>(f, "AddTabPageButton"));
                    Click(Get<Button>(f, "AddCommandButton"));
                    f.Close();
                    TabPage page = Get<TabControl>(Open(), "CommandsTabControl").TabPages.Cast<TabPage>().Last();
                    // Case is ignored because the page name can come back from the saved settings
                    // in different case.
                    Assert.Equal("Kept_Page", page.Text, ignoreCase: true);
                    Assert.Equal("Button", page.Controls.Cast<Button>().Single().Text);
                });
            }
            finally
            {
                // The cleanup runs even when an assert fails, so no later test starts with this
                // page; passing false means a missing key is not an error.
                Application.UserAppDataRegistry.DeleteSubKeyTree("CommandPage_Kept_Page", false);
                ForgetSavedSettings();
            }
        }
    }
}
