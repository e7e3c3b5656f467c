/*
 * Event handlers for the main form's player lists, options tabs and status timer. Player handlers
 * send a console command through SendCommand and then remove the matching list entry. LaunchButton
 * being disabled serves as the sign that the server is running. Other handlers write single-line
 * settings files under data/, and mirror check box states into "key=value" text on other controls.
 * A one-second timer counts uptime in four text fields. A static helper copies a folder tree
 * recursively.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TALTENIA.MineCraftController
{
    public partial class MainForm : Form
    {
        delegate void SetOutputTextCallback(string AText);
        delegate void VoidDelegate();

        /// <summary>
        /// This handler does not check LaunchButton before sending. With no selection, SelectedItem
        /// is null, and ToString throws into the catch. Any exception from SendCommand also shows
        /// the same message, and the entry then stays listed.
        /// </summary>
        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            try
            {
                string selection = WhiteListBox.SelectedItem.ToString();
                SendCommand("whitelist remove " + selection);
                WhiteListBox.Items.Remove(selection);
            }
            catch
            {
                MessageBox.Show("Oyuncu Seçilmedi , Player is not selected.");
            }
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            if (!LaunchButton.Enabled)
            {
                try
                { 
                    string selection = listBox2.SelectedItem.ToString();
                    // The command is sent before the list entry is removed, so a failed send
                    // leaves the list unchanged.
                    SendCommand("deop " + listBox2.Items[listBox2.SelectedIndex]);
                    listBox2.Items.Remove(selection);
                }
                catch
                {
                    MessageBox.Show("Oyuncu Seçilmedi , Player is not selected.");
                }
            }
            else
            {
                MessageBox.Show("Server Açık Değil !, server  not running !");
            }
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            if (!LaunchButton.Enabled)
            {

                // With no selection the catch below tells the user.
                try
                {
                    string selection = listBox3.SelectedItem.ToString();
                    SendCommand("pardon " + listBox3.Items[listBox3.SelectedIndex]);
                    listBox3.Items.Remove(selection);
                }
                catch
                {
                    MessageBox.Show("Oyuncu Seçilmedi , Player is not selected.");
                }
            }
            else
            {
                MessageBox.Show("Server Açık Değil !, server  not running !");
            }
        }

        /// <summary>
        /// An empty ram box writes nothing. Otherwise data/ram.ini is replaced with one line
        /// holding the text. A missing data folder makes the StreamWriter throw, and the message is
        /// shown.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (ram.Text == "") { }
            else
            {
                // The temporary list holds exactly one item, so the loop below writes a single
                // line.
                System.Windows.Forms.ListBox ly4 = new System.Windows.Forms.ListBox();

                ly4.Items.Add(ram.Text);

                System.IO.StreamWriter fw;

                try
                {

                    fw = new System.IO.StreamWriter("data/ram.ini");

                    for (int i3 = 0; i3 < ly4.Items.Count; i3++)
                    {
                        fw.WriteLine(System.Convert.ToString(ly4.Items[i3]));

                    }

                    fw.Close();
                }
                catch (Exception emsg4)
                {
                    System.Windows.Forms.MessageBox.Show(System.Convert.ToString(emsg4.Message));
                }
            }
        }

        private void radioButton23_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on every Checked change, both checking and unchecking, and each time replaces
        /// data/language.ini with the one line "language=turk".
        /// </summary>
        private void radioButton32_CheckedChanged(object sender, EventArgs e)
        {

            System.Windows.Forms.ListBox ly4 = new System.Windows.Forms.ListBox();

            ly4.Items.Add(("language=turk"));

            System.IO.StreamWriter fw;

            try
            {

                fw = new System.IO.StreamWriter("data/language.ini");

                for (int i3 = 0; i3 < ly4.Items.Count; i3++)
                {
                    fw.WriteLine(System.Convert.ToString(ly4.Items[i3]));

                }

                fw.Close();
            }
            catch (Exception emsg4)
            {
                System.Windows.Forms.MessageBox.Show(System.Convert.ToString(emsg4.Message));
            }
        }

        /// <summary>
        /// Like the handler above, but it writes "language=ing" whenever this button's Checked
        /// state changes in either direction.
        /// </summary>
        private void radioButton31_CheckedChanged(object sender, EventArgs e)
        {

            System.Windows.Forms.ListBox ly4 = new System.Windows.Forms.ListBox();

            ly4.Items.Add(("language=ing"));

            System.IO.StreamWriter fw;

            try
            {

                fw = new System.IO.StreamWriter("data/language.ini");

                for (int i3 = 0; i3 < ly4.Items.Count; i3++)
                {
                    fw.WriteLine(System.Convert.ToString(ly4.Items[i3]));

                }

                fw.Close();
            }
            catch (Exception emsg4)
            {
                System.Windows.Forms.MessageBox.Show(System.Convert.ToString(emsg4.Message));
            }
        }

        /// <summary>
        /// An empty first-player box does nothing. Otherwise the connected-player selection is
        /// cleared and tpon is set to "1". The second-player prompt is then shown.
        /// </summary>
        private void Teleport_Click(object sender, EventArgs e)
        {
            if (tplayer1.Text == "")
            {
            }
            else
            {
                ConnectedPlayersListBox.ClearSelected();
                tpon.Text = "1";
                tplayer2.Text = ("Select (to) Player");
                tplayer2.Visible = true;
            }

          
        }

        private void tabPage3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each check box handler rewrites one control's text as a server.properties line; checking
        /// checkBox1 gives "allow-nether=true", and clearing it gives "allow-nether=false".
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
            {
                allownether1.Text = ("allow-nether=true");
            }
            else
            {
                allownether1.Text = ("allow-nether=false");
            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked == true)
            {
                enablequery3.Text = ("enable-query=true");
            }
            else
            {
                enablequery3.Text = ("enable-query=false");
            }
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked == true)
            {
                allowflight4.Text = ("allow-flight=true");
            }
            else
            {
                allowflight4.Text = ("allow-flight=false");
            }
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox4.Checked == true)
            {
                enablercon7.Text = ("enable-rcon=true");
            }
            else
            {
                enablercon7.Text = ("enable-rcon=false");
            }
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox5.Checked == true)
            {
                spawnnpcs11.Text = ("spawn-npcs=true");
            }
            else
            {
                spawnnpcs11.Text = ("spawn-npcs=false");
            }
        }

        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox6.Checked == true)
            {
                whitelist12.Text = ("white-list=true");
            }
            else
            {
                whitelist12.Text = ("white-list=false");
            }
        }

        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox7.Checked == true)
            {
                spawnanimals13.Text = ("spawn-animals=true");
            }
            else
            {
                spawnanimals13.Text = ("spawn-animals=false");
            }
        }

        /// <summary>
        /// Same pattern, for the online-mode key.
        /// </summary>
        private void checkBox8_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox8.Checked == true)
            {
                onlinemode.Text = ("online-mode=true");
            }
            else
            {
                onlinemode.Text = ("online-mode=false");
            }
        }

        private void checkBox9_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox9.Checked == true)
            {
                pvp.Text = ("pvp=true");
            }
            else
            {
                pvp.Text = ("pvp=false");
            }
        }

        private void checkBox10_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox10.Checked == true)
            {
                spawnmonsters19.Text = ("spawn-monsters=true");
            }
            else
            {
                spawnmonsters19.Text = ("spawn-monsters=false");
            }
        }

        private void checkBox11_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox11.Checked == true)
            {
                generatestructures20.Text = ("generate-structures=true");
            }
            else
            {
                generatestructures20.Text = ("generate-structures=false");
            }
        }



        /// <summary>
        /// Returns true when everything copied or when SourcePath does not exist, in which case
        /// nothing is done. It returns false if any step at this level throws or any nested call
        /// returns false. An exception stops the rest of this level. With overwriteexisting false,
        /// an existing target file makes CopyTo throw, which yields false. Example: copying "a" to
        /// "b" writes b/x.txt, then recurses with "a/sub" and "b/sub".
        /// </summary>
        static private bool CopyDirectory(string SourcePath, string DestinationPath, bool overwriteexisting)
        {
            bool ret = true;
            try
            {
                // A trailing slash lets the names below be appended by plain concatenation.
                SourcePath = SourcePath.EndsWith("/") ? SourcePath : SourcePath + "/";
                DestinationPath = DestinationPath.EndsWith("/") ? DestinationPath : DestinationPath + "/";

                if (System.IO.Directory.Exists(SourcePath))
                {
                    if (System.IO.Directory.Exists(DestinationPath) == false)
                        System.IO.Directory.CreateDirectory(DestinationPath);

                    foreach (string fls in System.IO.Directory.GetFiles(SourcePath))
                    {
                        FileInfo flinfo = new FileInfo(fls);
                        // Name excludes the folder part, so each file keeps its name under the
                        // destination.
                        flinfo.CopyTo(DestinationPath + flinfo.Name, overwriteexisting);
                    }
                    foreach (string drs in System.IO.Directory.GetDirectories(SourcePath))
                    {
                        DirectoryInfo drinfo = new DirectoryInfo(drs);
                        // GetDirectories returns paths without a trailing slash; the recursive
                        // call adds one.
                        if (CopyDirectory(drs, DestinationPath + drinfo.Name, overwriteexisting) == false)
                            ret = false;
                    }
                }
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }


        private void button6_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Setting Interval on every tick means only the first tick uses the designer interval;
        /// later ticks come every 1000 ms. The status labels copy ip and motd on each tick, whether
        /// or not the server runs.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            ServerFolderAddressBox.Text = Environment.CurrentDirectory.ToString();
            timer1.Interval = 1000;
            ssip.Text           = ip.Text;
            smotd.Text          = motd.Text;
            if (!LaunchButton.Enabled)
            {

                // All four counters must hold integer text, or Convert.ToInt32 throws inside the
                // tick.
                int d = Convert.ToInt32(dak.Text);
                int s = Convert.ToInt32(saat.Text);
                int g = Convert.ToInt32(gun.Text);
                int gs = Convert.ToInt32(gunler.Text);
                int d2 = d + 1;
                dak.Text = d2.ToString();
                // Each check reads the text just written, so a carry can cascade in one tick.
                // Example: dak 59, saat 59, gun 23 becomes 0, 0, 0, and gunler rises by one.
                if (dak.Text == "60")
                {
                    dak.Text = "0";
                    int s2 = s + 1;
                    saat.Text = s2.ToString();
                }
                if (saat.Text == "60")
                {
                    saat.Text = "0";

                    int g2 = g + 1;
                    gun.Text = g2.ToString();

                }
                // gun, the hours, wraps at 24 and carries into gunler, the days.
                if (gun.Text == "24")
                {
                    gun.Text = "0";

                    int gs2 = gs + 1;
                    gunler.Text = gs2.ToString();

                }

            }
        }

        private void button22_Click(object sender, EventArgs e)
        {
            // Opens a separate form non-modally, so the main form stays usable.
            Form okc = new MCS.Yoneticisi3.Form5();
            okc.Show();
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start with a URL string hands it to the system's default handler, normally
            // the browser.
            System.Diagnostics.Process.Start("http://www.server-tools.example");
        }

        private void LeftLogsSplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }

        private void button6_Click_1(object sender, EventArgs e)
        {
            Form okc5 = new MCS.Yoneticisi3.Form1();
            okc5.Show();
        }





    }
}
