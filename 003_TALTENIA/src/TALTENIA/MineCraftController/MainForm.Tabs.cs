using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TALTENIA.MineCraftController
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Any failure, including the registry calls, is swallowed. A partial save can leave the
        /// old command pages deleted and only some new ones written.
        /// </summary>
        private void SaveApplicationSettings()
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("ServersFolderAddress", this.ServersFolderAddressBox.Text);
                Application.UserAppDataRegistry.SetValue("ServerFolderAddress", this.ServerFolderAddressBox.Text);
                Application.UserAppDataRegistry.SetValue("StartTime", this.StartTimePicker.Value);
                Application.UserAppDataRegistry.SetValue("EndTime", this.EndTimePicker.Value);
                
                // Collects every subkey whose name before the first underscore is CommandPage,
                // ignoring case. Deleting them all before rewriting means a tab removed since the
                // last save leaves no stale subkey.
                List<string> CommandsPages = (
                        from i in Application.UserAppDataRegistry.GetSubKeyNames()
                        where string.Equals(i.Split('_')[0], "CommandPage", StringComparison.OrdinalIgnoreCase)
                        select i
                    ).ToList();

                foreach (string commandsPageSubKey in CommandsPages)
                {
                    Application.UserAppDataRegistry.DeleteSubKeyTree(commandsPageSubKey, false);
                }

                // Save the commands to the registry
                
                foreach (TabPage aCommandPage in this.CommandsTabControl.TabPages)
                {
                    // The Default page is never stored, so it gets no registry subkey.
                    if(aCommandPage.Text != "Default")
                    { 
                        Microsoft.Win32.RegistryKey commandsPageSubKey = 
                            Application.UserAppDataRegistry.CreateSubKey("CommandPage_" + aCommandPage.Text);

                        int buttonIndex = 0;

                        // The cast assumes every control on a command page is a Button. Any other
                        // control type throws and ends the save through the outer catch.
                        foreach(Button ACommandButton in aCommandPage.Controls)
                        {
                            // First throws when a button has no entry in Commands. The exception
                            // ends the whole save silently, leaving only the pages written before
                            // it.
                            string CommandClass = this.Commands.Where(Comds => Comds.Value == ACommandButton).Select(Comds => Comds.Key).First();

                            // Values are named CommandButton0, CommandButton1 and so on, numbered
                            // per page from 0. Each holds the command key and the button text
                            // joined by ¬, so the key should never contain that character.
                            commandsPageSubKey.SetValue("CommandButton" + (buttonIndex++).ToString(), CommandClass + @"¬" + ACommandButton.Text);
                        }
                        commandsPageSubKey.Close();
                    }
                }

            }
            catch
            {

            }
        }


    /// <summary>
    /// Each radio handler writes the complete property line into its label. button2_Click saves the
    /// label text verbatim, so the text must keep the key=value form.
    /// </summary>
    private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
           allownether1.Text="allow-nether=true";
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            allownether1.Text="allow-nether=false";
        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            enablequery3.Text="enable-query=true";
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            enablequery3.Text="enable-query=false";
        }

        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            allowflight4.Text="allow-flight=true";
        }

        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            allowflight4.Text="allow-flight=false";
        }

     

        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            enablercon7.Text="enable-rcon=true";
        }

        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            enablercon7.Text="enable-rcon=false";
        }

        private void radioButton10_CheckedChanged(object sender, EventArgs e)
        {
            spawnnpcs11.Text="spawn-npcs=true";
        }

        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {
            spawnnpcs11.Text="spawn-npcs=false";
        }

        private void radioButton12_CheckedChanged(object sender, EventArgs e)
        {
            whitelist12.Text="white-list=true";
        }

        private void radioButton11_CheckedChanged(object sender, EventArgs e)
        {
            whitelist12.Text="white-list=false";
        }

        private void radioButton14_CheckedChanged(object sender, EventArgs e)
        {
           spawnanimals13.Text="spawn-animals=true";
        }

        private void radioButton13_CheckedChanged(object sender, EventArgs e)
        {
            spawnanimals13.Text="spawn-animals=false";
        }

        private void radioButton16_CheckedChanged(object sender, EventArgs e)
        {
            onlinemode.Text="online-mode=true";
        }

        private void radioButton15_CheckedChanged(object sender, EventArgs e)
        {
            onlinemode.Text="online-mode=false";
        }

        private void radioButton18_CheckedChanged(object sender, EventArgs e)
        {
            pvp.Text="pvp=true";
        }

        private void radioButton17_CheckedChanged(object sender, EventArgs e)
        {
            pvp.Text="pvp=false";
        }

        private void radioButton20_CheckedChanged(object sender, EventArgs e)
        {
            spawnmonsters19.Text="spawn-monsters=true";
        }

        private void radioButton19_CheckedChanged(object sender, EventArgs e)
        {
            spawnmonsters19.Text="spawn-monsters=false";
        }

        private void radioButton22_CheckedChanged(object sender, EventArgs e)
        {
            generatestructures20.Text="generate-structures=true";
        }

        private void radioButton21_CheckedChanged(object sender, EventArgs e)
        {
            generatestructures20.Text="generate-structures=false";
        }    

      /// <summary>
      /// Text boxes are turned into key=value lines here. Their contents are not validated, so a
      /// non-numeric port or player count is written as typed.
      /// </summary>
      private void button2_Click(object sender, EventArgs e)
        {
            serverip9.Text = "server-ip="+ip.Text;
            serverport5.Text = "server-port="+port.Text;
            levelname2.Text = "level-name="+name3.Text;
            maxplayers18.Text = "max-players="+maxoyuncu.Text;
            viewdistance21.Text = "view-distance="+wdistance.Text;
            maxbuildheight10.Text = "max-build-height="+maxbuild.Text;
            motda.Text = "motd="+motd.Text;
            // The preview list is rebuilt in the fixed 24-line order that button7_Click reads back
            // by position. Adding, removing or moving an entry here means changing that reader and
            // the firsttime defaults too.
            listBox1.Items.Clear();
            listBox1.Items.Add(Zorluk.Text);
            listBox1.Items.Add(label26.Text);
            listBox1.Items.Add(allownether1.Text);
            listBox1.Items.Add(levelname2.Text);
            listBox1.Items.Add(enablequery3.Text);
            listBox1.Items.Add(allowflight4.Text);
            listBox1.Items.Add(serverport5.Text);
            listBox1.Items.Add(leveltype6.Text);
            listBox1.Items.Add(enablercon7.Text); 
            // The seed slot is a fixed empty entry. It keeps every later line at the position the
            // reader expects, and the reader skips this slot.
            listBox1.Items.Add("level-seed=");
            listBox1.Items.Add(serverip9.Text);
            listBox1.Items.Add(maxbuildheight10.Text);
            listBox1.Items.Add(spawnnpcs11.Text);
            listBox1.Items.Add(whitelist12.Text);
            listBox1.Items.Add(spawnanimals13.Text);
            listBox1.Items.Add(onlinemode.Text);
            listBox1.Items.Add(pvp.Text);
            listBox1.Items.Add(difficulty16.Text);
            listBox1.Items.Add(gamemode17.Text);
            listBox1.Items.Add(maxplayers18.Text);
            listBox1.Items.Add(spawnmonsters19.Text);
            listBox1.Items.Add(generatestructures20.Text);
            listBox1.Items.Add(viewdistance21.Text);
            listBox1.Items.Add(motda.Text);
           


            StreamWriter wstream;
            SaveFileDialog sdialog = new SaveFileDialog();
            try
            {
                   // The relative path resolves against the process working directory, the same
                   // place button7_Click, firsttime and button12_Click use. The file is
                   // overwritten each time.
                   wstream = new StreamWriter("server.properties");
                    for (int i = 0; i < listBox1.Items.Count ; i++)
                    {
                        wstream.WriteLine(Convert.ToString(listBox1.Items[i]));
                    }
                    wstream.Close();


            }
            catch (Exception ex)
            {
                MessageBox.Show(Convert.ToString(ex.Message));
                return;
            }
            // Loading is enabled only after a successful write. Any exception shows its message
            // and returns before this line.
            button7.Enabled = true;
        }

      private void button7_Click(object sender, EventArgs e)
        {
             

        this.listBox2.Items.Clear();
        this.listBox3.Items.Clear();
        listBox4.Items.Clear();
        listBox5.Items.Clear();
        comboBox1.SelectedItem = "Peaceful";
        comboBox2.SelectedItem = "Survival";
        comboBox3.SelectedItem = "Default";

        if (File.Exists("craftbukkit.jar"))
        {
            bukkiton.Visible = true;
            bukkitoff.Visible = false;
        }
        else
        {
            bukkiton.Visible = false;
            bukkitoff.Visible = true;
        }

        if (File.Exists("world/uid.dat"))
        {
            worldon.Visible = true;
            worldoff.Visible = false;
        }
        else
        {
            worldon.Visible = false;
            worldoff.Visible = true;
        }

      
            try
            {
            //Server Ayarlar Dosyası
            string pathserver = "server.properties";
            StreamReader srserver;
            srserver = new StreamReader(pathserver);
            // The file is read strictly by position, one ReadLine per slot, so the 24 lines must
            // stay in the order written by button2_Click and firsttime. A missing line yields
            // null, and a reordered or extra line shifts every later field into the wrong label.
            string a = srserver.ReadLine();
            string b = srserver.ReadLine();
            string c = srserver.ReadLine();
            string d = srserver.ReadLine();
            string eLine = srserver.ReadLine();
            string f = srserver.ReadLine();
            string g = srserver.ReadLine();
            string h = srserver.ReadLine();
            string i = srserver.ReadLine();
            string j = srserver.ReadLine();
            string k = srserver.ReadLine();
            string l = srserver.ReadLine();
            string m = srserver.ReadLine();
            string n = srserver.ReadLine();
            string o = srserver.ReadLine();
            string p = srserver.ReadLine();
            string q = srserver.ReadLine();
            string r=srserver.ReadLine();
            string s=srserver.ReadLine();
            string t=srserver.ReadLine();
            string u=srserver.ReadLine();
            string v=srserver.ReadLine();
            string w=srserver.ReadLine();
            string x=srserver.ReadLine();
            // The first two slots are bare values with no key, as written by firsttime ("2" then
            // "1"). They go to Zorluk and label26 unchanged.
            Zorluk.Text = a;
            label26.Text = b;
            allownether1.Text = c;
            levelname2.Text = d;
            enablequery3.Text = eLine;
            allowflight4.Text = f;
            serverport5.Text = g;
            leveltype6.Text = h;
            enablercon7.Text = i;
            // Line j, the tenth slot holding level-seed, is read but not shown anywhere. serverip9
            // therefore takes slot eleven (k), and every later label is one letter further on.
            serverip9.Text = k;
            maxbuildheight10.Text = l;
            spawnnpcs11.Text = m;
            whitelist12.Text = n;
            spawnanimals13.Text = o;
            onlinemode.Text = p;
            pvp.Text = q;
            difficulty16.Text = r;
            gamemode17.Text = s;
            maxplayers18.Text = t;
            spawnmonsters19.Text = u;
            generatestructures20.Text = v;
            viewdistance21.Text = w;
            motda.Text=x;
            srserver.Close();

            

            {
                try
                {
                    // Removing the key prefix leaves just the value in the edit box. A line that
                    // lacks the prefix, for example after a shifted read, lands in the box whole.
                    ip.Text = serverip9.Text;
                    System.Text.StringBuilder builder = new System.Text.StringBuilder(ip.Text);
                    builder.Replace("server-ip=", "");
                    ip.Text = builder.ToString();

                    port.Text = serverport5.Text;
                    System.Text.StringBuilder builder2 = new System.Text.StringBuilder(port.Text);
                    builder2.Replace("server-port=", "");
                    port.Text = builder2.ToString();

                    name3.Text = levelname2.Text;
                    System.Text.StringBuilder builder3 = new System.Text.StringBuilder(name3.Text);
                    builder3.Replace("level-name=", "");
                    name3.Text = builder3.ToString();

                    maxoyuncu.Text = maxplayers18.Text;
                    System.Text.StringBuilder builder4 = new System.Text.StringBuilder(maxoyuncu.Text);
                    builder4.Replace("max-players=", "");
                    maxoyuncu.Text = builder4.ToString();

                    wdistance.Text = viewdistance21.Text;
                    System.Text.StringBuilder builder5 = new System.Text.StringBuilder(wdistance.Text);
                    builder5.Replace("view-distance=", "");
                    wdistance.Text = builder5.ToString();

                    maxbuild.Text = maxbuildheight10.Text;
                    System.Text.StringBuilder builder6 = new System.Text.StringBuilder(maxbuild.Text);
                    builder6.Replace("max-build-height=", "");
                    maxbuild.Text = builder6.ToString();

                }
                catch
                {
                    serveron.Visible = false;
                    serveroff.Visible = true;
                }
            }




            // Only the true state is pushed back into the radio buttons. A false or unrecognised
            // value leaves the radios as they were.
            if(allownether1.Text == "allow-nether=true")
            {
                radioButton1.Checked = true;
            }
            
            if(enablequery3.Text == "enable-query=true")
            {
                radioButton4.Checked = true;
            }

            if(allowflight4.Text == "allow-flight=true")
            {
                radioButton6.Checked = true;
            }

            if(leveltype6.Text == "level-type=DEFAULT")
            {
                radioButton30.Checked = true;
            }

            if(enablercon7.Text == "enable-rcon=true")
            {
                radioButton8.Checked = true;
            }


            if(spawnnpcs11.Text == "spawn-npcs=true")
            {
                radioButton10.Checked = true;
            }


            if(whitelist12.Text == "white-list=true")
            {
                radioButton12.Checked = true;
            }
                
             if (spawnanimals13.Text == "spawn-animals=true" )
             {
                 radioButton14.Checked = true;
             }

            if(onlinemode.Text == "online-mode=true")
            {
                radioButton16.Checked = true;
            }

            if(pvp.Text == "pvp=true")
            {
                radioButton18.Checked = true;
            }

            // Only difficulty 1 to 3 changes the selection. Any other value keeps the Peaceful set
            // at the start of this method.
            if(difficulty16.Text == "difficulty=1")
            {
                radioButton23.Checked = true;
                comboBox1.SelectedItem = "Easy";
            }

            if(difficulty16.Text=="difficulty=2")
            {
                radioButton25.Checked = true;
                comboBox1.SelectedItem = "Normal";
            }

            if(difficulty16.Text=="difficulty=3")
            {
                radioButton26.Checked = true;
                comboBox1.SelectedItem = "Hard";
            }

            // Only gamemode 1 changes the selection. Anything else keeps the Survival set at the
            // start of this method.
            if(gamemode17.Text == "gamemode=1")
            {
                radioButton27.Checked = true;
                comboBox2.SelectedItem = "Creative";
            }

            if(spawnmonsters19.Text == "spawn-monsters=true")
            {
                radioButton20.Checked = true;
            }

            if(generatestructures20.Text == "generate-structures=true")
            {
                radioButton22.Checked = true;
            }
              // These indicators are set only when the whole block above ran. An exception
              // anywhere in it jumps to the catch instead.
              serveron.Visible = true;
              serveroff.Visible = false;
            
                }
                catch
                {
                     serveroff.Visible = true;
                }




                //Bukkit Ayarlar Dosyası
                 StreamReader br;
                 string line;
             try
             {
                  br = new StreamReader("ops.txt");
                 
                 //set up a loop to read all the lines one by one
                 while ((line = br.ReadLine()) != null)
                 {
                     // Every comma-separated token on a line becomes its own list entry. A missing
                     // file leaves the list empty with no message.
                     foreach (string token in line.Split(','))
                     {
                         this.listBox2.Items.Add(token);
                     }
                 }
                 br.Close();
             }
             catch { }





            try
            {
                // Same parsing as ops.txt. A missing or unreadable file is ignored.
                br = new StreamReader("banned-players.txt");

                //set up a loop to read all the lines one by one
                while ((line = br.ReadLine()) != null)
                {
                    foreach (string token in line.Split(','))
                    {
                        this.listBox3.Items.Add(token);
                    }
                }
                br.Close();
            }
            catch { }
            
            
            //eklentiler
            
            try
            {
                string path="plugins/";
                listBox1.Items.Clear();
                DirectoryInfo n = new DirectoryInfo(path);
				// GetFiles does not recurse, so jars under plugins/pasif never show up in the
				// active list. If plugins does not exist yet, this throws and the list stays
				// empty, because the folders are created only after this block.
				FileInfo[] files = n.GetFiles();
			
				foreach (FileInfo dosya in files)
				{
					string toplam = dosya.Name.ToString();
		            int x = toplam.Length;
		            // The extension test is the last three characters and is case-sensitive, so a
		            // name ending in .JAR is skipped. A file name shorter than three characters
		            // makes Substring throw, which stops listing the remaining files.
		            string sonuc = toplam.Substring(x - 3, 3);
					if (sonuc == "jar")
						{
					listBox4.Items.Add(dosya.Name);
						}
					}
            }
            catch
            {

            }// aktif

            try
            {
                // Make sure the required directories exist
                Directory.CreateDirectory("plugins");
                Directory.CreateDirectory("plugins/pasif");
            }
            catch
            {

            }

            try
            {
                string path="plugins/pasif/";
				listBox1.Items.Clear();
				DirectoryInfo n = new DirectoryInfo(path);
				// Lists plugins/pasif, which the block above has just created. The same suffix
				// rule applies.
				FileInfo[] files = n.GetFiles();
			
				foreach (FileInfo dosya in files)
				{
					string toplam = dosya.Name.ToString();
		            int x = toplam.Length;
		            string sonuc = toplam.Substring(x - 3, 3);
					if (sonuc == "jar")
						{
					listBox5.Items.Add(dosya.Name);
						}
					}
            }
            catch
            {

            }// pasif


        }

       

        private void button12_Click(object sender, EventArgs e)
        {
            string td = "server.properties";
            try
            {
              // File.Delete does not throw for a missing file. The message appears only when
              // deletion fails, for example while another process holds the file.
              File.Delete(td);
            }
            catch
            {
                MessageBox.Show(td+" Kullanılıyor !");
            }
        }

    private void button17_Click(object sender, EventArgs e)
        {
            // The worlds are deleted only while LaunchButton is enabled. Clicks at any other time
            // do nothing.
            if(!LaunchButton.Enabled)
            {
                return;
            }
            

            // The folder names come from the level-name box, plus the _nether and _the_end
            // suffixes. An empty box gives an empty path, which makes the first Delete throw. Each
            // Delete has its own catch, so one failure does not stop the others.
            string directoryname=name3.Text;
            string directorynether=(directoryname+"_nether");
            string directoryend=(directoryname+"_the_end");
            
            try
            {
              try{
              Directory.Delete(directoryname,true);
             
              
              }
              catch{}
              try{
              Directory.Delete(directorynether,true);
              }
              catch{}
              
              try
              {
              Directory.Delete(directoryend,true);
              }
              catch{}
              
            }
            catch
            {

            }


            // Refreshes the world indicator after the deletions.
            if(File.Exists("world/uid.dat"))
            {
                worldon.Visible = true;
                worldoff.Visible = false;
            }
            else
            {
                worldon.Visible = false;
                worldoff.Visible = true;
            }

        }

        private void button18_Click(object sender, EventArgs e)
        {
            Label bukkitcopyright=new Label();
            try
            {

                // The path is relative to the working directory. A failed start is ignored.
                Process.Start("bin/minecraftsp.exe");
            }
            catch
            {
            
            } 
        }

        private void button14_Click(object sender, EventArgs e)
        {
            try
            {
                // Make sure the required directories exist
                Directory.CreateDirectory("plugins");
                Directory.CreateDirectory("plugins/pasif");
            }
            catch
            {

            }

            try
            {
              
                string plug = this.listBox5.SelectedItem.ToString();
                // File.Copy does not overwrite. If the jar already exists in plugins, it throws
                // before the lists or files change, and the catch shows the message.
                File.Copy("plugins/pasif/"+ plug, "plugins/" + plug);
                listBox5.Items.Remove(plug);
                listBox4.Items.Add(plug);
                

                // The lists are updated before the source is deleted. If the delete fails, the jar
                // stays in both folders while the lists show it moved. File.Delete on a path that
                // is already gone does not throw, so the repeated calls below do nothing once the
                // first succeeds.
                File.Delete("plugins/pasif/" + plug);
              
                
                

                            

                                        
                File.Delete("plugins/pasif/"+ plug);
                                        

                                         
                File.Delete("plugins/pasif/"+ plug);
                                        

                                              
                File.Delete("plugins/pasif/"+ plug);
                                        

                                              
                File.Delete("plugins/pasif/"+ plug);
                                        

                                              
                 File.Delete("plugins/pasif/"+ plug);
                                        
            }
            catch
            {
                // Nothing selected, or the plugin is already in the other folder.
                MessageBox.Show("Eklenti Taşınamadı ! (Could not move the plugin!)");
            }

        }

   private void button15_Click(object sender, EventArgs e)
        {
            try
            {
                // Make sure the required directories exist
                Directory.CreateDirectory("plugins");
                Directory.CreateDirectory("plugins/pasif");
            }
            catch
            {

            }

            try
            {
              
                string plug = this.listBox4.SelectedItem.ToString();
                // Same copy-then-delete move in the other direction, from plugins to
                // plugins/pasif. An existing target aborts the move before anything changes.
                File.Copy("plugins/"+ plug,"plugins/pasif/" + plug);
                listBox4.Items.Remove(plug);
                listBox5.Items.Add(plug);

                                 ///PASİFE ÇEKİYOR
                File.Delete("plugins/" + plug);
               
               
                                  
                File.Delete("plugins/"+ plug);
                                        

                                         
                File.Delete("plugins/"+ plug);
                                        

                                              
                File.Delete("plugins/"+ plug);
                                        

                                              
                File.Delete("plugins/"+ plug);
                                        

                                              
                 File.Delete("plugins/"+ plug);
                                        
               
            }
            catch
            {
                MessageBox.Show("Eklenti Taşınamadı ! (Could not move the plugin!)");
            }

        }
     private void button21_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected, SelectedItem is null and ToString throws. The catch then
                // ignores the click without a message.
                string plug = this.listBox5.SelectedItem.ToString();
                              
                                
                                // Deletes the jar from plugins/pasif for good, with no copy kept.
                                File.Delete("plugins/pasif/" + plug);
                                listBox5.Items.Remove(plug);

            }
            catch
            {

            }
        }

     /// <summary>
     /// Maps the selected name to the numeric difficulty written to server.properties: Peaceful 0,
     /// Easy 1, Normal 2, Hard 3. An unmatched selection leaves the label unchanged.
     /// </summary>
     private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(comboBox1.SelectedItem == "Peaceful")
            {
                difficulty16.Text = "difficulty=0";
            }

            if(comboBox1.SelectedItem == "Easy")
            {
                difficulty16.Text = "difficulty=1";
            }

            if(comboBox1.SelectedItem == "Normal")
            {
                difficulty16.Text = "difficulty=2";
            }

            if(comboBox1.SelectedItem == "Hard")
            {
                difficulty16.Text = "difficulty=3";
            }
        }

   /// <summary>
   /// Survival maps to 0 and Creative to 1. Any other selection leaves the label unchanged.
   /// </summary>
   private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {        
             if(comboBox2.SelectedItem == "Survival")
            {
                gamemode17.Text = "gamemode=0";
            }

            if(comboBox2.SelectedItem == "Creative")
            {
                gamemode17.Text = "gamemode=1";
            }
        }

     /// <summary>
     /// Default and Flat map to level-type=DEFAULT and level-type=FLAT.
     /// </summary>
     private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(comboBox3.SelectedItem == "Default")
            {
                leveltype6.Text = "level-type=DEFAULT";
            }

            if(comboBox3.SelectedItem == "Flat")
            {
                leveltype6.Text = "level-type=FLAT";
            }
        }

     private void tabPage1_Click(object sender, EventArgs e)
        {

        }

     private void button1_Click(object sender, EventArgs e)
        {
            // Commands are sent only while label41 reads exactly "1". Otherwise the click does
            // nothing.
            if(label41.Text=="1")
            {
            TheServer.SendCommand("Reload");
            return;
            }
              
        }

     private void button3_Click(object sender, EventArgs e)
     {
         


         try
         {
             // The world folder names are fixed here and do not follow the level-name box. Any
             // exception shows Failed. The three results are not checked.
             Directory.CreateDirectory("backup");
             // Copy the directories

             bool Results1 = CopyDirectory("world/", "backup/world", true);
             bool Results2 = CopyDirectory("world_nether/", "backup/world_nether", true);
             bool Results3 = CopyDirectory("world_the_end/", "backup/world_the_end", true);

         }
         catch 
         {

             MessageBox.Show("Failed");

         }

         }

    private void button10_Click(object sender, EventArgs e)
        {
            if(label41.Text=="1")
            {
                // An empty command box sends nothing.
                if (CommandBox.Text == "")
                {
                    
                }
                else
                {

                            TheServer.SendCommand(CommandBox.Text);
                }

           
            }
        }

    private void label47_Click(object sender, EventArgs e)
        {

        }

     private void firsttime()
        {

            // An existing server.properties is kept as it is, and only the world folders are
            // ensured.
            if (File.Exists("server.properties"))
            {
            try
            {
                //First Time Create Worlds
                Directory.CreateDirectory("world");
                Directory.CreateDirectory("world/players");
            }
            catch
            {

            }
            
            }
            else
            {
                //First Time Create Server.properties
                listBox7.Items.Add("2");
                listBox7.Items.Add("1");
                listBox7.Items.Add("allow-nether=true");
                listBox7.Items.Add("level-name=world");
                listBox7.Items.Add("enable-query=false");
                listBox7.Items.Add("allow-flight=false");
                listBox7.Items.Add("server-port=25565");
                listBox7.Items.Add("level-type=DEFAULT");
                listBox7.Items.Add("enable-rcon=false");
                listBox7.Items.Add("level-seed=");
                listBox7.Items.Add("server-ip="); 
                listBox7.Items.Add("max-build-height=256");
                listBox7.Items.Add("spawn-npcs=true");
                listBox7.Items.Add("white-list=false");
                listBox7.Items.Add("spawn-animals=true");
                listBox7.Items.Add("online-mode=false");
                listBox7.Items.Add("pvp=false");
                listBox7.Items.Add("difficulty=0");
                listBox7.Items.Add("gamemode=0");
                listBox7.Items.Add("max-players=20");
                listBox7.Items.Add("spawn-monsters=true");
                listBox7.Items.Add("generate-structures=true");
                listBox7.Items.Add("view-distance=10");
                listBox7.Items.Add("motd=");

               

                StreamWriter wstream;
                SaveFileDialog sdialog = new SaveFileDialog();
                try
                {
                    // Defaults are written in the same 24-line order the positional reader in
                    // button7_Click expects. Launch runs only after the file is closed.
                    wstream = new StreamWriter("server.properties");
                    for (int i = 0; i < listBox7.Items.Count; i++)
                    {
                        wstream.WriteLine(Convert.ToString(listBox7.Items[i]));

                    }
                    wstream.Close();
                    Launch();

                }
                catch
                {
                    // A failure writing the file or launching returns here, before the manual
                    // world folder creation below.
                    MessageBox.Show("Server Çalıştırılamıyor ! (Can't launch the server!)");
                    return;
                }

                //Create World Manual
                try
                {
                Directory.CreateDirectory("world");
                Directory.CreateDirectory("world/players");
                }
                catch
                {
                    
                }
            
            }

        }

        private void button11_Click(object sender, EventArgs e)
        {
            try{
            // With no selection, SelectedIndex is -1 and the indexer throws. The catch turns that
            // into the player-not-selected message.
            SendCommand("op " + ConnectedPlayersListBox.Items[ConnectedPlayersListBox.SelectedIndex]);
            }
            catch
            {
                MessageBox.Show("Oyuncu Seçilmedi (Player is not selected !");
            }
        }

        private void button13_Click(object sender, EventArgs e)
        {
            try
            {
            SendCommand("deop " + ConnectedPlayersListBox.Items[ConnectedPlayersListBox.SelectedIndex]);
            }
            catch
            {
                MessageBox.Show("Oyuncu Seçilmedi (Player is not selected !");
            }
        }

        private void button10_Click_1(object sender, EventArgs e)
        {
            try
            {
            string i = this.ConnectedPlayersListBox.SelectedItem.ToString();
            // Gamemode 1 is creative. button19_Click sends 0 for survival.
            SendCommand("gamemode " + i+ " 1");
            }
            catch
            {
                MessageBox.Show("Oyuncu Seçilmedi (Player is not selected !");
            }
        }

        private void button19_Click(object sender, EventArgs e)
        {
            try
            {
            string d = this.ConnectedPlayersListBox.SelectedItem.ToString();
            SendCommand("gamemode " + d + " 0");
            }
            catch
            {
                MessageBox.Show("Oyuncu Seçilmedi (Player is not selected !");
            }
        }

     private void button20_Click(object sender, EventArgs e)
        {
            SendCommand(new[] { "Saat Belirleyin(Set Time) :" }, "time set");
        }

        private void button23_Click(object sender, EventArgs e)
        {
            SendCommand(new[] { "0 = Peaceful(Barışcıl), 1 = Easy(kolay), 2 = Normal,3 = Hard(zor) Rakkam Girin" }, "difficulty ");
        }

        private void button23_Click_1(object sender, EventArgs e)
        {
            try
            {
            string kimbilir = this.ConnectedPlayersListBox.SelectedItem.ToString();
            SendCommand(new[] { "EXP" }, "xp " + kimbilir);
            }
            catch
            {
            }
        }

        private void button24_Click(object sender, EventArgs e)
        {
            try{
            string cicibebe = this.ConnectedPlayersListBox.SelectedItem.ToString();
            SendCommand("whitelist add " + cicibebe);
            // The local whitelist box is updated only after SendCommand returns without throwing.
            WhiteListBox.Items.Add(cicibebe);
            }
            catch
            {
                MessageBox.Show("Oyuncu Seçilmedi , Player is not selected.");
            }


        }

        private void button25_Click(object sender, EventArgs e)
        {
            try
            {
            string vardirbunda = this.WhiteListBox.SelectedItem.ToString();
            SendCommand("whitelist remove " + vardirbunda);
            WhiteListBox.Items.Remove(vardirbunda);
            }
            catch
            {
                MessageBox.Show("Oyuncu Seçilmedi , Player is not selected.");
            }
        }

     private void WhiteListBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

    private void TheFolderBrowserDialog_HelpRequest(object sender, EventArgs e)
        {

        }

    private void kickToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string timurlenk = this.ConnectedPlayersListBox.SelectedItem.ToString();
                // The player is removed from the connected list after the kick command is sent. No
                // selection is ignored silently.
                SendCommand("kick " + ConnectedPlayersListBox.Items[ConnectedPlayersListBox.SelectedIndex]);
                ConnectedPlayersListBox.Items.Remove(timurlenk);
            }
            catch
            {

            }
        }

        private void addOpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
            // With no selection, this line throws into the outer catch, which shows nothing. The
            // inner message appears only when SendCommand itself fails.
            string plays = this.ConnectedPlayersListBox.SelectedItem.ToString();
            try
            {
            SendCommand("op " + ConnectedPlayersListBox.Items[ConnectedPlayersListBox.SelectedIndex]);
            listBox2.Items.Add(plays);
            }
            catch
            {
                MessageBox.Show("Oyuncu Seçilmedi , Player is not selected.");
            }
            }
            catch
            {
                
            }
        }

        private void removeOpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
            // Same structure as the add-op handler: no selection is silent, and only a SendCommand
            // failure shows the message.
            string plays = this.ConnectedPlayersListBox.SelectedItem.ToString();
            try{
            SendCommand("deop " + ConnectedPlayersListBox.Items[ConnectedPlayersListBox.SelectedIndex]);
            listBox2.Items.Remove(plays);
            }
            catch
            {
                MessageBox.Show("Oyuncu Seçilmedi , Player is not selected.");
            }
            }
            catch
            {
            }
        }

        private void creativeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
            string i = this.ConnectedPlayersListBox.SelectedItem.ToString();
            SendCommand("gamemode " + i + " 1");
            }
            catch
            {
                MessageBox.Show("Oyuncu Seçilmedi , Player is not selected.");
            }
        }

        private void survivalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
            string d = this.ConnectedPlayersListBox.SelectedItem.ToString();
            SendCommand("gamemode " + d + " 0");
            }
            catch
            {
                MessageBox.Show("Oyuncu Seçilmedi , Player is not selected.");
            }
        }

        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
            string cicibebe = this.ConnectedPlayersListBox.SelectedItem.ToString();
            SendCommand("whitelist add " + cicibebe);
            WhiteListBox.Items.Add(cicibebe);
            }
            catch
            {
                MessageBox.Show("Oyuncu Seçilmedi , Player is not selected.");
            }
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try{
            string vardirbunda = this.WhiteListBox.SelectedItem.ToString();
            SendCommand("whitelist remove " + vardirbunda);
            WhiteListBox.Items.Remove(vardirbunda);
            }
            catch
            {
                MessageBox.Show("Oyuncu Seçilmedi , Player is not selected.");
            }
        }

        private void expToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
            string kimbilir = this.ConnectedPlayersListBox.SelectedItem.ToString();
            SendCommand(new[] { "EXP" }, "xp " + kimbilir);
            }
            catch
            {
            }
        }

        private void pMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
            Dictionary<string, string> x = new Dictionary<string, string>();
            // The cast requires the connected-player items to be strings. Any other item type
            // throws and is ignored.
            x.Add("Player", (string)this.ConnectedPlayersListBox.Items[ConnectedPlayersListBox.SelectedIndex]);
            SendCommand(new[] { "Player", "Message" }, x, "tell");
            }
            catch
            {
            }
        }

        private void banToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
            string ha = this.ConnectedPlayersListBox.SelectedItem.ToString();
            // A banned player moves from the connected list to the banned list, but only after the
            // ban command has been sent.
            SendCommand("ban " + ConnectedPlayersListBox.Items[ConnectedPlayersListBox.SelectedIndex]);
            ConnectedPlayersListBox.Items.Remove(ha);
            listBox3.Items.Add(ha);
            }
            catch
            {}
        }

        private void unBanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try{
            string ha = this.ConnectedPlayersListBox.SelectedItem.ToString();
            // Removes the player from the banned list after pardon, matching by the name taken
            // from the connected-player selection.
            SendCommand("pardon " + ConnectedPlayersListBox.Items[ConnectedPlayersListBox.SelectedIndex]);
            listBox3.Items.Remove(ha);
            }
            catch{}
        }
    }
}
