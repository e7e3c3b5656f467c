/*
 * Runs the server tab of the main window. It fills the server, world and settings controls from
 * disk and the registry, starts and stops the server through TheServer, and sends console commands
 * built from the player lists, argument dialogs and user-defined command buttons. Server output
 * comes in through TheServer_OnOutputReceived and goes to SetOutputText, which puts each line at
 * the top of the full log. For join, leave, chat, give, command and console lines it also writes a
 * short entry to the message log and keeps the player lists in step. HandleEnables runs after most
 * state changes. The Loading flag keeps LoadServerSettings idle while LoadServers and LoadWorlds
 * refill their boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Text.RegularExpressions;

namespace TALTENIA.MineCraftController
{
    public partial class MainForm : Form
    {
        #region Events
        /// <summary>
        /// Opens the settings dialog for the folder in ServerFolderAddressBox. When the dialog
        /// closes, port and world are reloaded from disk so that any edits show in this form. A
        /// blank folder box does nothing, and any exception is swallowed.
        /// </summary>
        private void ServerSettingsButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (!String.IsNullOrWhiteSpace(ServerFolderAddressBox.Text))
                {
                    SettingsForm form = new SettingsForm(ServerFolderAddressBox.Text);
                    form.ShowDialog(this);
                    LoadServerSettings();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Finds the server jar in the chosen folder with MineCraftServer.GetJarFileName and gives
        /// its full path to the mod installer. If no jar name comes back, no dialog opens.
        /// </summary>
        private void ModInstallerButton_Click(object sender, EventArgs e)
        {
            string Jarfile = MineCraftServer.GetJarFileName(ServerFolderAddressBox.Text);
            if (!string.IsNullOrEmpty(Jarfile))
            {
                // The returned name is joined to the folder path, so the installer receives a full
                // path rather than a bare file name.
                Jarfile = Path.Combine(ServerFolderAddressBox.Text, Jarfile);
                ModInstallerForm form = new ModInstallerForm(Jarfile);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                }
            }
        }
        private void KickPlayerButton_Click(object sender, EventArgs e)
        {
			// With nothing selected the user is told so, and no command is sent.
			if (ConnectedPlayersListBox.SelectedIndex < 0)
			{
				MessageBox.Show("Oyuncu Seçilmedi , Player is not selected.");
				return;
			}
			// The name is read before the command is sent so that the same entry can be taken out
			// of the connected list afterwards. It is removed at once, whatever SendCommand
			// reports.
			string Formicin = ConnectedPlayersListBox.SelectedItem.ToString();
			SendCommand("kick " + ConnectedPlayersListBox.Items[ConnectedPlayersListBox.SelectedIndex]);
			ConnectedPlayersListBox.Items.Remove(Formicin);
        }
        /// <summary>
        /// Opens the argument dialog with the "Player" field filled from the selection and asks for
        /// a message. SendCommand then appends the values to "tell" in field order: player p1 and
        /// message hi give "tell p1 hi".
        /// </summary>
        private void MessagePlayerButton_Click(object sender, EventArgs e)
        {
            if (ConnectedPlayersListBox.SelectedIndex < 0)
            {
                MessageBox.Show("Oyuncu Seçilmedi , Player is not selected.");
                return;
            }
            Dictionary<string, string> InitValues = new Dictionary<string, string>();
            InitValues.Add("Player", (string)ConnectedPlayersListBox.Items[ConnectedPlayersListBox.SelectedIndex]);
            SendCommand(new string[] { "Player", "Message" }, InitValues, "tell");
        }
        /// <summary>
        /// Works like the kick button, with "ban" as the command. The banned player leaves the
        /// connected list but stays in the all-players list.
        /// </summary>
        private void BanPlayerButton_Click(object sender, EventArgs e)
        {
            if (ConnectedPlayersListBox.SelectedIndex < 0)
            {
                MessageBox.Show("Oyuncu Seçilmedi , Player is not selected.");
                return;
            }
            string Formicin = ConnectedPlayersListBox.SelectedItem.ToString();
			SendCommand("ban " + ConnectedPlayersListBox.Items[ConnectedPlayersListBox.SelectedIndex]);
			ConnectedPlayersListBox.Items.Remove(Formicin);
        }
        /// <summary>
        /// Pardon uses the all-players list, because banned players are not connected.
        /// HandleEnables enables this button only while an entry in that list is selected.
        /// </summary>
        private void PardonPlayerButton_Click(object sender, EventArgs e)
        {
            SendCommand("pardon " + AllPlayersListBox.Items[AllPlayersListBox.SelectedIndex]);
        }
        private void EditPlayerButton_Click(object sender, EventArgs e)
        {
			try
            {
				// Player files sit in the "players" folder of the selected world inside the server
				// folder. For example, server folder srv and world "world" give srv\world\players.
				string playersdir = Path.Combine(Path.Combine(ServerFolderAddressBox.Text, WorldSelectionBox.Text), "players");
				string player = (string)AllPlayersListBox.Items[AllPlayersListBox.SelectedIndex];
                if (new EditPlayerForm(playersdir, player).ShowDialog(this) == DialogResult.OK)
                {   
					// Once the edit is confirmed, a player who is still connected is kicked.
					// Offline players are left alone.
					if (ConnectedPlayersListBox.Items.Contains(player))
                    {
                        SendCommand("kick " + player);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// A selection here also drives teleporting, with tpon holding "0" or "1" as text. In state
        /// "0" the selected name becomes the first player and Teleport is enabled. In state "1" it
        /// becomes the target, the tp command goes out and the state returns to "0". Any exception,
        /// such as no item being selected, is swallowed.
        /// </summary>
        private void ConnectedPlayersListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            HandleEnables();
			try{
			if (tpon.Text == "0")
			{
				string tp1 = this.ConnectedPlayersListBox.SelectedItem.ToString();
				tplayer1.Text = tp1 + "";
				this.Teleport.Enabled = true;
			}
			if (tpon.Text == "1")
			{
				try{
					string tp2 = this.ConnectedPlayersListBox.SelectedItem.ToString();
					tplayer2.Text = tp2 + "";
					this.Teleport.Enabled = false;
					// For example, tplayer1 "a" and selected "b" send "tp a b".
					SendCommand("tp " + tplayer1.Text+ " "+ tplayer2.Text);
					tplayer2.Text = "";
					tplayer2.Visible = false;
					// Going back to "0" means the next selection starts a new pair. tplayer1 keeps
					// the old first player until that selection replaces it.
					tpon.Text = "0";
				    }
				catch
				{
				}
			}
			}
			catch
			{
			}
        }
        private void AllPlayersListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            HandleEnables();
        }
        /// <summary>
        /// A new root folder refills the list of server folders. Errors, such as an unreadable
        /// path, are ignored.
        /// </summary>
        private void ServersFolderAddressBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                LoadServers();
            }
            catch
            {
            }
        }
        /// <summary>
        /// LoadWorlds runs first and selects the first world found. LoadServerSettings then
        /// overwrites that choice with level-name from the settings file when the key exists.
        /// </summary>
        private void ServerFileAddressBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                LoadWorlds();
                LoadServerSettings();
            }
            catch
            {
            }
        }
        private void ClearOutputButton_Click(object sender, EventArgs e)
        {
            // "CLEARALL" is a marker that SetOutputText treats as an order to empty both logs, not
            // as a line of output.
            SetOutputText("CLEARALL");
        }
        private void ServerFolderBrowseButton_Click(object sender, EventArgs e)
        {
            if (TheFolderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                ServerFolderAddressBox.Text = TheFolderBrowserDialog.SelectedPath;
            }
        }
        private void ServersFolderBrowseButton_Click(object sender, EventArgs e)
        {
            if (TheFolderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                ServersFolderAddressBox.Text = TheFolderBrowserDialog.SelectedPath;
            }
        }
        /// <summary>
        /// Puts a button for the template in CommandBox on a page that still has room. On tab 0,
        /// pages 1 and up are scanned and one with room is selected. On any other tab, the current
        /// page is used if it has room. If no page has room, the user is asked to name a new page,
        /// and cancelling that aborts. Then the button caption is asked for.
        /// </summary>
        private void AddCommandButton_Click(object sender, EventArgs e)
        {
            bool AddNewPage = true;
            if (CommandsTabControl.SelectedIndex == 0)
            {
                if (CommandsTabControl.TabPages.Count != 1)
                {
                    // The loop does not stop at the first match. With several pages under
                    // MaxButtonsPerPage, the page with the highest index ends up selected.
                    for (int i = 1; i < CommandsTabControl.TabPages.Count; i++)
                    {
                        if (CommandsTabControl.TabPages[i].Controls.Count < MaxButtonsPerPage)
                        {
                            CommandsTabControl.SelectedIndex = i;
                            AddNewPage = false;
                        }
                    }
                }
            }
            else
            {
                if (CommandsTabControl.TabPages[CommandsTabControl.SelectedIndex].Controls.Count < MaxButtonsPerPage)
                {
                    AddNewPage = false;
                }
            }
            bool Proceed = true;
            if (AddNewPage)
            {
                if (!AddTabPage())
                {
                    Proceed = false;
                    MessageBox.Show("You must add a new tab page!");
                }
            }
            if (Proceed)
            {
                TabPage TheTabPage = CommandsTabControl.TabPages[CommandsTabControl.SelectedIndex];
                Button TheCommandButton = new Button();
                // Buttons fill two rows of MaxButtonsPerPage/2 columns, using integer division. If
                // MaxButtonsPerPage were 8 and the page 400 wide, a column would be 100 and a
                // button 96. The sixth button (Controls.Count 5) would go to column 5-4=1, so Left
                // 102 and Top 42 in the second row.
                TheCommandButton.Width = TheTabPage.Width / (MaxButtonsPerPage / 2) - 4;
                TheCommandButton.Left = TheTabPage.Width / (MaxButtonsPerPage / 2) * (TheTabPage.Controls.Count >= MaxButtonsPerPage / 2 ? TheTabPage.Controls.Count - MaxButtonsPerPage / 2 : TheTabPage.Controls.Count) + 2;
                TheCommandButton.Top = TheTabPage.Controls.Count >= MaxButtonsPerPage / 2 ? 42 : 6;
                TheCommandButton.Height = 28;
                TheCommandButton.Click += new EventHandler(CommandButton_Click);
                // If the caption dialog is cancelled, the button built above is never registered
                // or placed on the page.
                CommandArgumentsForm form = new CommandArgumentsForm(new[] { "Button name : " });
                if (form.ShowDialog() == DialogResult.OK)
                {
                    TheCommandButton.Text = form.ArgumentValues[0];
                    // Commands is keyed by the template text, and Dictionary.Add throws on a
                    // duplicate key. HandleEnables disables this path by turning the Add button
                    // off whenever CommandBox already holds a known key.
                    Commands.Add(CommandBox.Text, TheCommandButton);
                    TheTabPage.Controls.Add(TheCommandButton);
                }
                HandleEnables();
            }
        }
        /// <summary>
        /// Rebuilds and sends the command stored for the clicked button. The template is split on
        /// spaces outside brackets, and each bracketed part becomes a placeholder whose name is
        /// asked for in a dialog. For example, "give [Player] [Count]" with answers p1 and 5 sends
        /// "give p1 5 " with a trailing space. Any exception, including a button missing from
        /// Commands, shows "Could not find command!".
        /// </summary>
        private void CommandButton_Click(object sender, EventArgs e)
        {
            try
            {
                Button TheCommandButton = (Button)sender;
                // This is a reverse lookup by button reference. First throws when no entry holds
                // this button, and the catch below handles that.
                string CommandArguments = this.Commands.Where((Comds) => Comds.Value == TheCommandButton).Select((Comds) => Comds.Key).First();
                List<string> Commands = new List<string>();
                List<string> CommandArgumentNames = new List<string>();
                string Temp = null;
                bool NowArgument = false;
                // Spaces inside brackets stay part of the placeholder name. A '[' does not flush
                // Temp first, so "ab[c]" yields the placeholder "[abc]". A ']' outside a
                // placeholder is kept as an ordinary character.
                for (int i = 0; i < CommandArguments.Length; i++)
                {
                    if (CommandArguments[i] == '[')
                    {
                        NowArgument = true;
                    }
                    else if (CommandArguments[i] == ']' && NowArgument == true)
                    {
                        if (!string.IsNullOrWhiteSpace(Temp))
                        {
                            Commands.Add("[" + Temp + "]");
                            CommandArgumentNames.Add(Temp);
                        }
                        // Temp starts as null, but string concatenation treats null as empty, so
                        // the first character still starts a word correctly.
                        Temp = "";
                        NowArgument = false;
                    }
                    else if (!NowArgument && CommandArguments[i] == ' ')
                    {
                        if (!string.IsNullOrWhiteSpace(Temp))
                        {
                            Commands.Add(Temp);
                        }
                        Temp = "";
                    }
                    else
                    {
                        Temp += CommandArguments[i];
                    }
                }
                // The last word has no space after it, so it is added here. An unclosed '[' leaves
                // its text in Temp, and that text is added as a plain word without brackets.
                if (!string.IsNullOrWhiteSpace(Temp))
                {
                    Commands.Add(Temp);
                }
                CommandArgumentsForm form = new CommandArgumentsForm(CommandArgumentNames.ToArray());
                // A template with no placeholders skips the dialog and is sent at once. The form
                // built above is then never shown.
                if (CommandArgumentNames.Count == 0 || form.ShowDialog() == DialogResult.OK)
                {
                    List<string> ArgumentValues = CommandArgumentNames.Count == 0 ? new List<string>() : form.ArgumentValues;
                    int i = 0;
                    string Command = "";
                    foreach (string CommandPart in Commands)
                    {
                        // A part counts as a placeholder only if it starts with '[' and ends with
                        // ']'; values are taken in the same order the names were collected, so each
                        // placeholder consumes the next value.
                        if (CommandPart[0] != '[' || CommandPart[CommandPart.Length - 1] != ']')
                        {
                            Command += CommandPart + " ";
                        }
                        else
                        {
                            Command += ArgumentValues[i] + " ";
                            i++;
                        }
                    }
                    SendCommand(Command);
                }
            }
            catch
            {
                MessageBox.Show("Could not find command!");
            }
        }
        /// <summary>
        /// Removes the button for the exact template in CommandBox from whichever page holds it,
        /// then drops its dictionary entry. This frees the template to be added again.
        /// </summary>
        private void RemoveCommandButton_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(CommandBox.Text) && Commands.ContainsKey(CommandBox.Text))
            {
                Button TheCommandButton = Commands[CommandBox.Text];
                TheCommandButton.Parent.Controls.Remove(TheCommandButton);
                Commands.Remove(CommandBox.Text);
                HandleEnables();
            }
        }
        private void AddTabPageButton_Click(object sender, EventArgs e)
        {
            AddTabPage();
        }
        private void RemoveTabPageButton_Click(object sender, EventArgs e)
        {
            RemoveTabPage();
        }
        /// <summary>
        /// Asks for a page name, appends the page and selects it. Returning false on cancel lets
        /// AddCommandButton_Click abort instead of placing a button.
        /// </summary>
        private bool AddTabPage()
        {
            CommandArgumentsForm form = new CommandArgumentsForm(new[] { "New tab page name : " });
            if (form.ShowDialog() == DialogResult.OK)
            {
                CommandsTabControl.TabPages.Add(form.ArgumentValues[0]);
                CommandsTabControl.SelectedIndex = CommandsTabControl.TabPages.Count - 1;
                HandleEnables();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Tab 0 can never be removed. Any other page is removed only after a Yes confirmation.
        /// </summary>
        private void RemoveTabPage()
        {
            if (CommandsTabControl.SelectedIndex != 0)
            {
                if (MessageBox.Show("Are you sure? This action cannot be undone.", "Remove?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The page's commands are forgotten with it, so they can be added again.
                    foreach (string TheCommand in Commands.Where(x => x.Value.Parent == CommandsTabControl.SelectedTab).Select(x => x.Key).ToList())
                    {
                        Commands.Remove(TheCommand);
                    }
                    CommandsTabControl.TabPages.Remove(CommandsTabControl.TabPages[CommandsTabControl.SelectedIndex]);
                    HandleEnables();
                }
            }
        }
        private void CommandsTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            HandleEnables();
        }
        private void CommandBox_TextChanged(object sender, EventArgs e)
        {
            HandleEnables();
        }
        /// <summary>
        /// Writes the chosen world and port into the server settings, fills the all-players list
        /// from the world's player files, and then starts the server. Uyari is a local label set to
        /// "0" at the start of every call, and the message shown on failure depends on its text.
        /// Any exception during these steps shows the launch error message.
        /// </summary>
        private void Launch()
        {
            Label Uyari = new Label();
            Uyari.Text = "0";
			try
			{
				ServerSettings TheSettings = new ServerSettings(ServerFolderAddressBox.Text);
				if (!string.IsNullOrWhiteSpace(WorldSelectionBox.Text))
				{
					// A blank world box leaves level-name as it is in the settings file.
					TheSettings["level-name"] = WorldSelectionBox.Text;
				}
				// The port is formatted with "0" so it is written as a whole number.
				TheSettings["server-port"] = ServerPortBox.Value.ToString("0");
				// Saving comes before TheServer.Launch so the server starts with these values.
				TheSettings.Save();

				string playersdir = Path.Combine(Path.Combine(ServerFolderAddressBox.Text, WorldSelectionBox.Text), "players");
				// A new world has no players folder yet, and so no players.
				string[] Files = Directory.Exists(playersdir) ? Directory.GetFiles(playersdir, "*.dat", SearchOption.AllDirectories) : new string[0];
				// Both lists are emptied before launch. The connected list is refilled later from
				// "logged in" lines in the output.
				AllPlayersListBox.Items.Clear();
				ConnectedPlayersListBox.Items.Clear();
				Files.ToList().ForEach(delegate(string x)
				{
					FileInfo f = new FileInfo(x);
					// The file name without its extension is the player name, so "p1.dat" gives
					// "p1". Replace removes every occurrence of the extension text in the name.
					string name = f.Name.Replace(f.Extension, "");
					AllPlayersListBox.Items.Add(name);
				});

				// On success both logs are cleared, label41 is set to "1", and the online
				// indicator replaces the offline one.
				if (TheServer.Launch(ServerFolderAddressBox.Text))
				{
					SetOutputText("CLEARALL");

					label41.Text = "1";
					sonline.Visible = true;
					soffline.Visible = false;
				}
				else
				{
					if (Uyari.Text == "0")
					{
						MessageBox.Show("Server Başlatılamadı !, craftbukkit.jar server dosyasının program dizinin içinde oldugundan ve server klasörününü (program ve server dosyasının) oldugu dizini seçtiğin emin olun , ve programı yeniden başlatın", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					Uyari.Text = "1";
					}
					else
					{
						MessageBox.Show("Server Çalıştırılamıyor ! (Can't launch the server!)");
					}
				}
				HandleEnables();
			}
			catch
			{
				if (Uyari.Text == "0")
				{
					MessageBox.Show("Server Başlatılamadı !, craftbukkit.jar server dosyasının program dizinin içinde oldugundan ve server klasörününü (program ve server dosyasının) oldugu dizini seçtiğin emin olun , ve programı yeniden başlatın (Could not launch the server! Ensure the craftbukkit.jar file is in the specified directory and server directory is specified correctly.)", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					Uyari.Text = "1";
				}
				else
				{
					MessageBox.Show("Server Başlatılamadı !, craftbukkit.jar server dosyasının program dizinin içinde oldugundan ve server klasörününü (program ve server dosyasının) oldugu dizini seçtiğin emin olun , ve programı yeniden başlatın (Could not launch the server! Ensure the craftbukkit.jar file is in the specified directory and server directory is specified correctly.)", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
        }
        /// <summary>
        /// Shows a message if TheServer.Stop returns false. An exception is swallowed, and
        /// HandleEnables is then skipped.
        /// </summary>
        private void Stop()
        {
            try {
                if (!TheServer.Stop())
                {
                    MessageBox.Show("Server Durdurulamıyor ! (Can't stop the server!)");
                }
                HandleEnables();
            }catch {
            }

        }
        /// <summary>
        /// Sends one raw console line, but only while the server is running. Otherwise the user is
        /// told the server is not open.
        /// </summary>
        private void SendCommand(string TheCommand)
        {
            if (TheServer.ServerRunning)
            {
                if (!TheServer.SendCommand(TheCommand))
                {
                    MessageBox.Show("Server Durdurulamıyor ! (Can't stop the server!)");
                }
            }
            else
            {
                MessageBox.Show("Server Açık Değil !");
            }
        }
        /// <summary>
        /// Asks for one value per name in ArgumentNames and appends each to Command with a single
        /// space before it. For example, "say" with the value hello sends "say hello". Cancelling
        /// sends nothing.
        /// </summary>
        private void SendCommand(string[] ArgumentNames, string Command)
        {
            if (TheServer.ServerRunning)
            {
                CommandArgumentsForm form = new CommandArgumentsForm(ArgumentNames);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    for (int i = 0; i < form.ArgumentValues.Count; i++)
                    {
                        Command += " " + form.ArgumentValues[i];
                    }
                    SendCommand(Command);
                }
            }
            else
            {
                MessageBox.Show("Server Açık Değil ! ,  Server is inactive");
            }
        }
        /// <summary>
        /// Works like the overload above, but the dialog fields start filled from InitValues, which
        /// is keyed by argument name.
        /// </summary>
        private void SendCommand(string[] ArgumentNames, Dictionary<string, string> InitValues, string Command)
        {
            if (TheServer.ServerRunning)
            {
                CommandArgumentsForm form = new CommandArgumentsForm(ArgumentNames, InitValues);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    for (int i = 0; i < form.ArgumentValues.Count; i++)
                    {
                        Command += " " + form.ArgumentValues[i];
                    }
                    SendCommand(Command);
                }
            }
            else
            {
                MessageBox.Show("Server Açık Değil ! ,  Server is inactive");
            }
        }
        /// <summary>
        /// Adds one output line to the logs, with the newest at the top. Colour escape codes are
        /// removed first. The line is then checked against several server log formats, each
        /// starting with a 10-character date, an 8-character time and "[INFO]", and the first
        /// format that matches adds a short entry to the message log. Exceptions are swallowed, so
        /// bad output never stops the caller.
        /// </summary>
        private void SetOutputText(string AText)
        {
            try
            {
                if (InvokeRequired)
                {
                    // Output arrives from the server on another thread, so the call is marshalled
                    // onto the UI thread before touching the text boxes. The form is asked, not the
                    // log box, whose handle may not exist yet while its tab has not been shown.
                    Invoke(new SetOutputTextCallback(SetOutputText), new object[] { AText });
                }
                else
                {
                    // Newest text goes on top: a line break is put in front of the existing log,
                    // then the new text in front of that.
                    if (FullLogBox.Text != "")
                    {
                        FullLogBox.Text = "\r\n" + FullLogBox.Text;
                    }
                    AText = AText.Replace((char)27 + "", "");
                    AText = new Regex(@"\[[0-9]{1,2}m").Replace(AText, "");
                    // The marker is checked after the cleanup, so an escaped "CLEARALL" still
                    // clears the logs.
                    if (AText == "CLEARALL")
                    {
                        FullLogBox.Clear();
                        MessageLogBox.Clear();
                    }
                    else
                    {

                        FullLogBox.Text = AText + FullLogBox.Text;
                        string MessageLogAddition = null;
                        // MessageLogAddition stays null until a pattern matches. Every later block
                        // runs only while it is still null, so the first matching format wins and
                        // the order of the blocks matters.
                        if (MessageLogAddition == null)
                        {
                            try
                            {
                                Regex r = new Regex(@"[0-9\-]{10} ([0-9:]{8}) \[INFO\] ([^ ]*) [^\]]*\] (logged in)");
                                if (r.IsMatch(AText))
                                {
                                    MessageLogAddition = "";
                                    // Regex.Split puts captured groups into the result: parts[1]
                                    // is the time and parts[2] the name. A join at 10:00:00 by p1
                                    // therefore gives "10:00:00 p1 joined.".
                                    string[] parts = r.Split(AText);
                                    MessageLogAddition += parts[1] + " ";
                                    MessageLogAddition += parts[2] + " ";
                                    MessageLogAddition += "joined.";
                                    // The name is added without a duplicate check. A player first
                                    // seen this session is also added to the all-players list.
                                    ConnectedPlayersListBox.Items.Add(parts[2].Trim());
                                    if (!AllPlayersListBox.Items.Contains(parts[2].Trim()))
                                    {
                                        AllPlayersListBox.Items.Add(parts[2].Trim());
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        if (MessageLogAddition == null)
                        {
                            try
                            {
                                Regex r = new Regex(@"[0-9\-]{10} ([0-9:]{8}) \[INFO\] ([^ ]*) (lost connection)");
                                if (r.IsMatch(AText))
                                {
                                    MessageLogAddition = "";
                                    string[] parts = r.Split(AText);
                                    MessageLogAddition += parts[1] + " ";
                                    MessageLogAddition += parts[2] + " ";
                                    MessageLogAddition += "left.";
                                    // The player leaves only the connected list and stays in the
                                    // all-players list.
                                    ConnectedPlayersListBox.Items.Remove(parts[2].Trim());
                                }
                            }
                            catch
                            {
                            }
                        }
                        if (MessageLogAddition == null)
                        {
                            try
                            {
                                // Chat lines carry the speaker in angle brackets. Every non-blank
                                // piece from Split is joined with spaces, so the entry reads time,
                                // name, then the message text, plus any text before or after the
                                // match.
                                Regex r = new Regex(@"[0-9\-]{10} ([0-9:]{8}) \[INFO\] \<([^\>]*)\> ([^\[]*)");
                                if (r.IsMatch(AText))
                                {
                                    MessageLogAddition = "";
                                    string[] parts = r.Split(AText);
                                    parts.ToList().ForEach(delegate(string x)
                                    {
                                        if (!string.IsNullOrWhiteSpace(x))
                                        {
                                            MessageLogAddition += x + " ";
                                        }
                                    });
                                }
                            }
                            catch
                            {
                            }
                        }
                        if (MessageLogAddition == null)
                        {
                            try
                            {
                                // Give lines are logged the same way, and the taskbar button
                                // flashes to draw attention.
                                Regex r = new Regex(@"[0-9\-]{10} ([0-9:]{8}) \[INFO\] (Giving) ([^ ]*) ([0-9]*) (.*)");
                                if (r.IsMatch(AText))
                                {
                                    MessageLogAddition = "";
                                    string[] parts = r.Split(AText);
                                    parts.ToList().ForEach(delegate(string x)
                                    {
                                        if (!string.IsNullOrWhiteSpace(x))
                                        {
                                            MessageLogAddition += x + " ";
                                        }
                                    });
                                    FlashTaskBar.Flash(Handle);
                                }
                                else
                                {
                                    // A second give format, with a prefix up to an optional colon
                                    // before "Giving", is tried only when the first fails. This
                                    // one does not flash the taskbar.
                                    r = new Regex(@"[0-9\-]{10} ([0-9:]{8}) \[INFO\] [^\:]*:? (Giving) ([^ ]*) [^ ]* ([0-9]*)");
                                    if (r.IsMatch(AText))
                                    {
                                        MessageLogAddition = "";
                                        string[] parts = r.Split(AText);
                                        parts.ToList().ForEach(delegate(string x)
                                        {
                                            if (!string.IsNullOrWhiteSpace(x))
                                            {
                                                MessageLogAddition += x + " ";
                                            }
                                        });
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        if (MessageLogAddition == null)
                        {
                            try
                            {
                                // Lines about a player running a server command are logged and
                                // also flash the taskbar.
                                Regex r = new Regex(@"[0-9\-]{10} ([0-9:]{8}) \[INFO\] ([^ ]*) issued server (command:) (.*)");
                                if (r.IsMatch(AText))
                                {
                                    MessageLogAddition = "";
                                    string[] parts = r.Split(AText);
                                    parts.ToList().ForEach(delegate(string x)
                                    {
                                        if (!string.IsNullOrWhiteSpace(x))
                                        {
                                            MessageLogAddition += x + " ";
                                        }
                                    });
                                    FlashTaskBar.Flash(Handle);
                                }
                            }
                            catch
                            {
                            }
                        }
                        if (MessageLogAddition == null)
                        {
                            try
                            {
                                // Lines written by the server console itself go to the message log
                                // without flashing.
                                Regex r = new Regex(@"[0-9\-]{10} ([0-9:]{8}) \[INFO\] \[(CONSOLE)\] (.*)");
                                if (r.IsMatch(AText))
                                {
                                    MessageLogAddition = "";
                                    string[] parts = r.Split(AText);
                                    parts.ToList().ForEach(delegate(string x)
                                    {
                                        if (!string.IsNullOrWhiteSpace(x))
                                        {
                                            MessageLogAddition += x + " ";
                                        }
                                    });
                                }
                            }
                            catch
                            {
                            }
                        }
                        if (MessageLogAddition != null)
                        {
                            // The message log uses the same newest-on-top order as the full log.
                            if (MessageLogBox.Text != "")
                            {
                                MessageLogBox.Text = "\r\n" + MessageLogBox.Text;
                            }
                            MessageLogBox.Text = MessageLogAddition + MessageLogBox.Text;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Passes every output line from TheServer to SetOutputText, which handles moving the work
        /// to the UI thread.
        /// </summary>
        private void TheServer_OnOutputReceived(OutputEventArgs e)
        {
            SetOutputText(e.Output);
        }
        #endregion
        /// <summary>
        /// Sets which controls are enabled from TheServer.ServerRunning, TimerRunning, the selected
        /// tab, the CommandBox text and the all-players selection. It moves itself onto the UI
        /// thread when called from another thread. Any exception is shown in a message box.
        /// </summary>
        private void HandleEnables()
        {
            try{
            if (InvokeRequired)
            {
                Invoke(new VoidDelegate(HandleEnables));
            }
            else
            {
                // Folder, world, port, launch, settings and mod controls are locked while the
                // server runs, and only Stop is available.
                ServersFolderAddressBox.Enabled = !TheServer.ServerRunning;
                ServerFolderAddressBox.Enabled = !TheServer.ServerRunning;
                WorldSelectionBox.Enabled = !TheServer.ServerRunning;
                ServerPortBox.Enabled = !TheServer.ServerRunning;
                LaunchButton.Enabled = !TheServer.ServerRunning;
                StopButton.Enabled = TheServer.ServerRunning;

                StartTimePicker.Enabled = !TimerRunning;
                EndTimePicker.Enabled = !TimerRunning;
                StartTimerButton.Enabled = !TimerRunning;
                StopTimerButton.Enabled = TimerRunning;

                foreach (TabPage TheTabPage in CommandsTabControl.TabPages)
                {
                    foreach (Control TheControl in TheTabPage.Controls)
                    {
                        // Every command button on every page follows the server state, because
                        // commands can only be sent to a running server.
                        TheControl.Enabled = TheServer.ServerRunning;
                    }
                }
                // Add needs a tab other than 0 and non-blank text that is not already a key.
                // Remove needs the same tab and text that is a key. So at most one of the two is
                // enabled at a time.
                AddCommandButton.Enabled = CommandsTabControl.SelectedIndex != 0 && !string.IsNullOrWhiteSpace(CommandBox.Text) && !Commands.ContainsKey(CommandBox.Text);
                RemoveCommandButton.Enabled = CommandsTabControl.SelectedIndex != 0 && !string.IsNullOrWhiteSpace(CommandBox.Text) && Commands.ContainsKey(CommandBox.Text);
                RemoveTabPageButton.Enabled = CommandsTabControl.SelectedIndex != 0;
                ServerSettingsButton.Enabled = !TheServer.ServerRunning;
                ModInstallerButton.Enabled = !TheServer.ServerRunning;
                LogsSplitContainer.Enabled = TheServer.ServerRunning;
                PardonPlayerButton.Enabled = AllPlayersListBox.SelectedIndex > -1;
            }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Lists only the subfolders of the root folder that MineCraftServer.ContainsServerJarFile
        /// accepts. Loading stays true while the box is refilled so LoadServerSettings does nothing
        /// meanwhile. The finally block clears it even on an error and then selects the first
        /// entry, so any handler that selection triggers runs normally.
        /// </summary>
        private void LoadServers()
        {
            Loading = true;
            try
            {
                if (Directory.Exists(ServersFolderAddressBox.Text))
                {
                    ServerFolderAddressBox.Items.Clear();
                    string[] Directories = Directory.GetDirectories(ServersFolderAddressBox.Text, "*", SearchOption.TopDirectoryOnly);
                    for (int i = 0; i < Directories.Length; i++)
                    {
                        if (MineCraftServer.ContainsServerJarFile(Directories[i]))
                        {
                            ServerFolderAddressBox.Items.Add(Directories[i]);
                        }
                    }
                }
            }
            finally
            {
                Loading = false;
                if (ServerFolderAddressBox.Items.Count > 0)
                {
                    ServerFolderAddressBox.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Every folder at any depth that contains a level.dat file counts as a world. Names
        /// containing "_nether" or "_the_end" are skipped, so srv\world and srv\world_nether give
        /// only "world". The box holds folder names only, and Launch joins them to the server
        /// folder. Loading works as in LoadServers.
        /// </summary>
        private void LoadWorlds()
        {
            Loading = true;
            try
            {
                if (Directory.Exists(ServerFolderAddressBox.Text))
                {
                    string ThePath = ServerFolderAddressBox.Text;
                    string[] Directories = Directory.GetFiles(ThePath, "level.dat", SearchOption.AllDirectories).ToList().ConvertAll<string>((x) => new FileInfo(x).DirectoryName).ToArray();
                    WorldSelectionBox.Items.Clear();
                    for (int i = 0; i < Directories.Length; i++)
                    {
                        DirectoryInfo Info = new DirectoryInfo(Directories[i]);
                        if (!Info.Name.Contains("_nether") && !Info.Name.Contains("_the_end"))
                        {
                            WorldSelectionBox.Items.Add(Info.Name);
                        }
                    }
                }
            }
            finally
            {
                Loading = false;
                if (WorldSelectionBox.Items.Count > 0)
                {
                    WorldSelectionBox.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Reads level-name and server-port from the server folder's settings, keeping the current
        /// value for any key that returns null. It does nothing while Loading is true. int.Parse
        /// throws on a non-numeric port, and the callers here catch that.
        /// </summary>
        private void LoadServerSettings()
        {
            if (!Loading)
            {
                ServerSettings TheSettings = new ServerSettings(ServerFolderAddressBox.Text);
                WorldSelectionBox.Text = TheSettings["level-name"] == null ? WorldSelectionBox.Text : TheSettings["level-name"];
                ServerPortBox.Value = int.Parse(TheSettings["server-port"] == null ? ServerPortBox.Value.ToString() : TheSettings["server-port"]);
            }
        }
        /// <summary>
        /// Application settings load first because they fill the folder boxes, and worlds and
        /// server settings depend on those paths. Errors are swallowed.
        /// </summary>
        private void LoadAll()
        {
            try
            {
                LoadApplicationSettings();
                LoadWorlds();
                LoadServerSettings();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Restores saved paths, timer times and command pages from the user's application registry
        /// key. A value of the wrong type is ignored. LoadServers runs between the two folder
        /// restores, so the list is built before the saved server folder replaces the first entry
        /// it selected. An exception ends the load silently.
        /// </summary>
        private void LoadApplicationSettings()
        {
            try
            {
                object SavedServersFolderAddress = Application.UserAppDataRegistry.GetValue("ServersFolderAddress");
                if (SavedServersFolderAddress != null && SavedServersFolderAddress is string)
                {
                    ServersFolderAddressBox.Text = (string)SavedServersFolderAddress;
                }
                LoadServers();
                object SavedServerFolderAddress = Application.UserAppDataRegistry.GetValue("ServerFolderAddress");
                if (SavedServerFolderAddress != null && SavedServerFolderAddress is string)
                {
                    ServerFolderAddressBox.Text = (string)SavedServerFolderAddress;
                }
                object SavedStartTime = Application.UserAppDataRegistry.GetValue("StartTime");
                if (SavedStartTime != null && SavedStartTime is DateTime)
                {
                    StartTimePicker.Value = (DateTime)SavedStartTime;
                }
                object SavedEndTime = Application.UserAppDataRegistry.GetValue("EndTime");
                if (SavedEndTime != null && SavedEndTime is DateTime)
                {
                    EndTimePicker.Value = (DateTime)SavedEndTime;
                }
                // Each command page is a registry subkey named "CommandPage_" plus the tab name.
                // Example: "CommandPage_My_Tab" gives tab "My_Tab", since the later pieces are
                // rejoined with '_'. The prefix is matched in any case, since Mono's registry keeps
                // subkey names in lower case.
                List<string> Subs = Application.UserAppDataRegistry.GetSubKeyNames().Where((x) => string.Equals(x.Split('_')[0], "CommandPage", StringComparison.OrdinalIgnoreCase)).ToList();
                foreach (string Sub in Subs)
                {
                    string TabPageName = "";
                    string[] Partials = Sub.Split('_');
                    for (int i = 1; i < Partials.Length; i++)
                    {
                        TabPageName += Partials[i] + "_";
                    }
                    // Removes the trailing '_' added by the loop above.
                    TabPageName = TabPageName.Remove(TabPageName.Length - 1);
                    TabPage CommandsPage = new TabPage(TabPageName);
                    CommandsTabControl.TabPages.Add(CommandsPage);
                    RegistryKey Key = Application.UserAppDataRegistry.OpenSubKey(Sub);
                    string[] ValueNames = Key.GetValueNames();
                    for (int i = 0; i < ValueNames.Length; i++)
                    {
                        Button CommandButton = new Button();
                        CommandButton.Width = CommandsPage.Width / (MaxButtonsPerPage / 2) - 4;
                        CommandButton.Left = CommandsPage.Width / (MaxButtonsPerPage / 2) * (CommandsPage.Controls.Count >= MaxButtonsPerPage / 2 ? CommandsPage.Controls.Count - MaxButtonsPerPage / 2 : CommandsPage.Controls.Count) + 2;
                        CommandButton.Top = CommandsPage.Controls.Count >= MaxButtonsPerPage / 2 ? 42 : 6;
                        CommandButton.Height = 28;
                        CommandButton.Click += new EventHandler(CommandButton_Click);
                        // Each value is stored as "template¬caption", the same pair
                        // AddCommandButton_Click collects. For example, "say [Text]¬Say" gives the
                        // key "say [Text]" and the caption "Say". A template already loaded from
                        // another page makes Add throw, and the outer catch then stops the rest of
                        // the load.
                        string Value = (string)Key.GetValue(ValueNames[i]);
                        CommandButton.Text = Value.Split('¬')[1];
                        Commands.Add((Value.Split('¬'))[0], CommandButton);
                        CommandsPage.Controls.Add(CommandButton);
                    }
                    // The subkey is closed once all its buttons are built, before the next page is
                    // read.
                    Key.Close();
                }
            }
            catch
            {
            }
        }
    }
}
