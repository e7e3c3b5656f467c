/*
 * Drives the main window and the dialogs it opens through their own controls, against files each
 * test first writes into its working folder. Each test has three stages: it writes its inputs to
 * disk, runs its clicks inside Ui, then checks the files once Ui returns. Some of those inputs are
 * built with real formats, such as a gzip-compressed NBT player file and zip archives. A dialog
 * opened by a click is handled by OnForm, which returns false for any form it does not deal with
 * and true once it has edited and closed or confirmed its own. Seen is then checked for that
 * form's type name or for a message's text. Controls are looked up by name strings, so renaming a
 * control breaks these tests.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Substrate.Nbt;
using TALTENIA.MineCraftController;
using Xunit;

namespace MCS.Yoneticisi3.Tests
{
    /// <summary>The main window's jobs, each used as a user would on files made here.</summary>
    public class MainWindowTests : UiTest
    {
        /// <summary>
        /// Every test class here takes the same Site object and passes it to the base unchanged.
        /// </summary>
        public MainWindowTests(Site site) : base(site) { }

        [Fact]
        public void SettingsDialogEditsListsAndSavesTheFiles()
        {
            // Dropping the pvp line means the pvp=true checked at the end can only come from the
            // dialog's save, not from this file.
            File.WriteAllLines("server.properties", Properties(Port).Where(l => !l.StartsWith("pvp=")));
            File.WriteAllText("white-list.txt", "alice\n");
            File.WriteAllText("banned-players.txt", "");
            File.WriteAllText("ops.txt", "bob\ncarol\n");
            // Runs for each form the window opens and acts only on a SettingsForm, returning false
            // for any other.
            OnForm = f =>
            {
                if (!(f is SettingsForm)) return false;
                Get<TextBox>(f, "WorldNameBox").Text = "other";
                Get<NumericUpDown>(f, "GameModeBox").Value = 1;
                // Only the general page is saved explicitly; the list edits after it are left
                // pending, so closing the form raises the save prompt that is checked below.
                Click(Get<Button>(f, "General_SaveButton"));
                Get<TextBox>(f, "WhiteList_UsernameBox").Text = "dave";
                Click(Get<Button>(f, "WhiteList_AddButton"));
                Get<TextBox>(f, "Ops_UsernameBox").Text = "bob";
                // Removing bob from bob and carol must leave carol as the only line in ops.txt.
                Click(Get<Button>(f, "Ops_RemoveButton"));
                f.Close();
                return true;
            };
            Ui(() =>
            {
                MainForm f = Open();
                Click(Get<Button>(f, "ServerSettingsButton"));
                // The world box takes the new level-name once the dialog has closed, without
                // reopening the window.
                Assert.Equal("other", Text(f, "WorldSelectionBox"));
            });
            // The list files only match the checks below if the answer to this prompt saved them.
            Assert.Contains("Would you like to save your changes?", Seen);
            Assert.Contains("level-name=other", File.ReadAllLines("server.properties"));
            Assert.Contains("gamemode=1", File.ReadAllLines("server.properties"));
            Assert.Contains("pvp=true", File.ReadAllLines("server.properties"));
            // The existing name keeps its place and the added one is appended after it.
            Assert.Equal(new[] { "alice", "dave" }, File.ReadAllLines("white-list.txt"));
            Assert.Equal(new[] { "carol" }, File.ReadAllLines("ops.txt"));
        }

        [Fact]
        public void PropertiesTabSavesReloadsAndDeletesTheFile()
        {
            // The properties tab's controls keep designer names, so the mapping is: port is
            // server-port, comboBox1 difficulty, checkBox9 pvp, button2 save, button7 reload and
            // button12 delete.
            Ui(() =>
            {
                MainForm f = Open();
                Get<TextBox>(f, "port").Text = "25570";
                Get<ComboBox>(f, "comboBox1").SelectedItem = "Hard";
                Get<CheckBox>(f, "checkBox9").Checked = true;
                Click(Get<Button>(f, "button2"));
                string[] saved = File.ReadAllLines("server.properties");
                // Equal line counts show that saving rewrites values in place and neither drops
                // nor adds keys.
                Assert.Equal(Properties(Port).Length, saved.Length);
                Assert.Contains("server-port=25570", saved);
                // The difficulty names map to numbers in this test: Hard is written as 3, 0 reads
                // back as Peaceful and 2 as Normal.
                Assert.Contains("difficulty=3", saved);
                Assert.Contains("pvp=true", saved);

                // Writing the file behind the window's back checks that button7 re-reads the disk
                // rather than showing its own last values.
                File.WriteAllLines("server.properties", Properties(25599));
                Click(Get<Button>(f, "button7"));
                Assert.Equal("25599", Text(f, "port"));
                Assert.Equal("Peaceful", Get<ComboBox>(f, "comboBox1").SelectedItem);
                // Only the difficulty line changes, from 0 to 2, so the second reload must move
                // the combo box from Peaceful to Normal.
                File.WriteAllLines("server.properties", Properties(25599).Select(l => l == "difficulty=0" ? "difficulty=2" : l));
                Click(Get<Button>(f, "button7"));
                Assert.Equal("Normal", Get<ComboBox>(f, "comboBox1").SelectedItem);

                Click(Get<Button>(f, "button12"));
                Assert.False(File.Exists("server.properties"));
            });
        }

        [Fact]
        public void PluginsTabActivatesDeactivatesAndDeletesJars()
        {
            // The pasif subfolder holds deactivated jars; notes.txt is there to show that files
            // other than jars are not listed.
            Directory.CreateDirectory("plugins/pasif");
            File.WriteAllText("plugins/a.jar", "a");
            File.WriteAllText("plugins/notes.txt", "");
            File.WriteAllText("plugins/pasif/b.jar", "b");
            Ui(() =>
            {
                MainForm f = Open();
                ListBox active = Get<ListBox>(f, "listBox4"), passive = Get<ListBox>(f, "listBox5");
                Assert.Equal(new[] { "a.jar" }, Items(f, "listBox4"));
                Assert.Equal(new[] { "b.jar" }, Items(f, "listBox5"));
                active.SelectedItem = "a.jar";
                // button15 moves the selected jar from active to passive, button14 moves one back,
                // and button21 deletes the selected passive jar.
                Click(Get<Button>(f, "button15"));
                passive.SelectedItem = "b.jar";
                Click(Get<Button>(f, "button14"));
                // After the two swaps a.jar is passive, so it is the one button21 deletes.
                passive.SelectedItem = "a.jar";
                Click(Get<Button>(f, "button21"));
                Assert.Equal(new[] { "b.jar" }, Items(f, "listBox4"));
                Assert.Empty(Items(f, "listBox5"));
            });
            // b.jar keeps its content after moving, so it was moved rather than written anew.
            Assert.Equal("b", File.ReadAllText("plugins/b.jar"));
            // The non-jar file is left where it was by every step.
            Assert.Equal(new[] { "b.jar", "notes.txt" }, Directory.GetFiles("plugins").Select(Path.GetFileName).OrderBy(x => x));
            Assert.Empty(Directory.GetFiles("plugins/pasif"));
        }

        [Fact]
        public void WorldIsBackedUpAndDeletedWhileTheServerIsStopped()
        {
            // The main world and its nether and end folders are handled together, each with one
            // region file whose text is its own folder name.
            string[] worlds = { "world", "world_nether", "world_the_end" };
            foreach (string w in worlds)
            {
                Directory.CreateDirectory(w + "/region");
                File.WriteAllText(w + "/region/r.0.0.mca", w);
            }
            Ui(() =>
            {
                MainForm f = Open();
                // Backing up (button3) comes before deleting (button17); in the other order there
                // would be nothing left to copy.
                Click(Get<Button>(f, "button3"));
                Click(Get<Button>(f, "button17"));
            });
            foreach (string w in worlds)
            {
                // Each folder is copied under backup with the same inner path, and its original is
                // gone afterward.
                Assert.Equal(w, File.ReadAllText("backup/" + w + "/region/r.0.0.mca"));
                Assert.False(Directory.Exists(w));
            }
        }

        [Fact]
        public void RamIsSavedToRamIni()
        {
            Ui(() =>
            {
                MainForm f = Open();
                // 1024 is what the box shows before any ram value has been saved in this folder.
                Assert.Equal("1024", Text(f, "ram"));
                Get<TextBox>(f, "ram").Text = "2048";
                Click(Get<Button>(f, "button4"));
            });
            // The file holds just the number, on a single line.
            Assert.Equal(new[] { "2048" }, File.ReadAllLines("data/ram.ini"));
        }

        [Theory]
        [InlineData("radioButton31", "language=ing", "Launch Server", "About")]
        [InlineData("radioButton32", "language=turk", "Sunucuyu Başlat", "Hakkında")]
        public void LanguageChoiceIsAppliedAtTheNextStart(string radio, string line, string launch, string about)
        {
            // Checking the radio button writes language.ini at once; no save button is involved.
            Ui(() => Get<RadioButton>(Open(), radio).Checked = true);
            Assert.Equal(new[] { line }, File.ReadAllLines("data/language.ini"));
            // A second Open reads the saved choice back, restoring the radio button and the button
            // labels in that language.
            Ui(() =>
            {
                MainForm f = Open();
                Assert.True(Get<RadioButton>(f, radio).Checked);
                Assert.Equal(launch, Text(f, "LaunchButton"));
                Assert.Equal(about, Text(f, "button22"));
            });
        }

        [Fact]
        public void ServersFolderListsServersAndTheFirstOnesWorldsAndPort()
        {
            // nojar has no server jar, so it must not be offered as a server folder.
            string root = Path.Combine(Dir, "servers"), one = Path.Combine(root, "one");
            Directory.CreateDirectory(Path.Combine(root, "nojar"));
            // alpha_nether has a level.dat too but is not offered as a world, so the dimension
            // folders are left out of the world list.
            foreach (string w in new[] { "alpha", "alpha_nether", "beta" })
            {
                Directory.CreateDirectory(Path.Combine(one, w));
                File.WriteAllText(Path.Combine(one, w, "level.dat"), "");
            }
            File.WriteAllText(Path.Combine(one, "craftbukkit.jar"), "");
            File.WriteAllText(Path.Combine(one, "server.properties"), "level-name=beta\nserver-port=25601\n");
            Ui(() =>
            {
                MainForm f = Open();
                Get<TextBox>(f, "ServersFolderAddressBox").Text = root;
                Assert.Equal(new[] { one }, Get<ComboBox>(f, "ServerFolderAddressBox").Items.Cast<string>());
                Assert.Equal(one, Text(f, "ServerFolderAddressBox"));
                // Sorted before comparing, since the order the folders are listed in is not fixed.
                Assert.Equal(new[] { "alpha", "beta" }, Get<ComboBox>(f, "WorldSelectionBox").Items.Cast<string>().OrderBy(x => x));
                // The selected world and the port both come from the chosen server's
                // server.properties.
                Assert.Equal("beta", Text(f, "WorldSelectionBox"));
                Assert.Equal(25601, Get<NumericUpDown>(f, "ServerPortBox").Value);
            });
        }

        [Fact]
        public void SignInWindowSavesTheUserFile()
        {
            Ui(() =>
            {
                // Form7 is shown by itself, without the main window, and fills data/user.php from
                // its two boxes.
                Form7 f = Show(new Form7());
                Get<TextBox>(f, "UserNameBox").Text = "neo";
                Get<TextBox>(f, "PasswordBox").Text = "pw";
                Click(Get<Button>(f, "SaveButton"));
                // Saving hides the form.
                Assert.False(f.Visible);
            });
            // The name comes first and the password second, one per line.
            Assert.Equal(new[] { "neo", "pw" }, File.ReadAllLines("data/user.php"));
        }

        [Fact]
        public void InfoButtonsOpenForm1AndForm5()
        {
            Ui(() =>
            {
                MainForm f = Open();
                Click(Get<Button>(f, "button6"));
                Click(Get<Button>(f, "button22"));
                // button6 and button22 each open their own window, so exactly one Form1 and one
                // Form5 are expected among the open forms.
                Form[] opened = Application.OpenForms.Cast<Form>().Where(x => x is Form1 || x is Form5).ToArray();
                Assert.Equal(2, opened.Length);
                Assert.All(opened, x => Assert.True(x.Visible && x.BackgroundImage != null));
            });
        }

        [Fact]
        public void PlayerEditorKeepsAnEditedValueAfterOk()
        {
            // Builds a player file the way the editor reads it, a gzip-wrapped NBT tree, with a
            // short Health and a list of doubles for Pos.
            Directory.CreateDirectory("world/players");
            // The tree starts from this fixed small stream; only the two tags added below are
            // checked.
            NbtTree tree = new NbtTree(new MemoryStream(new byte[] { 10, 0, 0, 0 }));
            TagNodeList pos = new TagNodeList(TagType.TAG_DOUBLE);
            pos.Add(new TagNodeDouble(1.5));
            pos.Add(new TagNodeDouble(64));
            tree.Root["Health"] = new TagNodeShort(20);
            tree.Root["Pos"] = pos;
            using (GZipStream gz = new GZipStream(File.Create("world/players/Steve.dat"), CompressionMode.Compress))
                tree.WriteTo(gz);
            OnForm = f =>
            {
                if (!(f is EditPlayerForm)) return false;
                // Find searches all child controls, since the Health field is nested inside the
                // form's containers.
                f.Controls.Find("Health", true)[0].Text = "7";
                Click(Get<Button>(f, "OKButton"));
                return true;
            };
            Ui(() =>
            {
                MainForm f = Open();
                ListBox all = Get<ListBox>(f, "AllPlayersListBox");
                // The name is put straight into the list, so no running server is needed to pick
                // the player.
                all.Items.Add("Steve");
                all.SelectedIndex = 0;
                Click(Get<Button>(f, "EditPlayerButton"));
            });
            Assert.Contains("EditPlayerForm", Seen);
            using (GZipStream gz = new GZipStream(File.OpenRead("world/players/Steve.dat"), CompressionMode.Decompress))
                tree = new NbtTree(gz);
            // The edited Health must be written back as a short, holding 7.
            Assert.Equal(7, ((TagNodeShort)tree.Root["Health"]).Data);
            // Pos was not touched, so both its doubles and its list type must survive the rewrite
            // unchanged.
            Assert.Equal(new[] { 1.5, 64 }, ((TagNodeList)tree.Root["Pos"]).Cast<TagNodeDouble>().Select(d => d.Data));
        }

        [Fact]
        public void ModInstallerAddsTheModsEntriesToTheServerJar()
        {
            // The jar starts with a.class and b.txt; the mod brings a new b.txt and a nested
            // c/d.txt.
            Zip("craftbukkit.jar", "a.class", "old a", "b.txt", "old b");
            Zip("mod.zip", "b.txt", "new b", "c/d.txt", "d");
            OnForm = f =>
            {
                if (!(f is ModInstallerForm)) return false;
                Get<ListBox>(f, "ModListBox").Items.Add(Path.GetFullPath("mod.zip"));
                Click(Get<Button>(f, "InstallButton"));
                return true;
            };
            Ui(() => Click(Get<Button>(Open(), "ModInstallerButton")));
            Assert.Contains("ModInstallerForm", Seen);
            using (ZipArchive jar = ZipFile.OpenRead("craftbukkit.jar"))
            {
                // The result is the union of both archives' entries: a.class is kept, b.txt takes
                // the mod's text and c/d.txt keeps its folder path.
                Assert.Equal(new[] { "a.class", "b.txt", "c/d.txt" }, jar.Entries.Select(e => e.FullName).OrderBy(x => x));
                Assert.Equal("old a|new b|d", string.Join("|", new[] { "a.class", "b.txt", "c/d.txt" }
                    .Select(n => new StreamReader(jar.GetEntry(n).Open()).ReadToEnd())));
            }
        }

        /// <summary>
        /// Builds a new zip from alternating name and text arguments, so even indexes are entry
        /// names and odd ones their contents; Create mode makes a new file, so the path must not
        /// already exist.
        /// </summary>
        static void Zip(string path, params string[] namesAndTexts)
        {
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
                for (int i = 0; i < namesAndTexts.Length; i += 2)
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry(namesAndTexts[i]).Open()))
                        w.Write(namesAndTexts[i + 1]);
        }
    }
}
