/*
 * Runs the main window of a Minecraft server controller. On load it makes sure server.properties
 * and the world folders exist, writing default settings on first run. It then checks the stored
 * membership against a remote page, fills the whitelist, ban, op and plugin lists, and applies
 * English captions when chosen. It also creates the MineCraftServer and subscribes to its output,
 * compares the local version with a remote one, writes and uploads a login record, and mirrors
 * server.properties into the settings controls. Button handlers send console commands through
 * SendCommand. A System.Threading timer, sharing TimerRunning and MainTimer with the start and
 * stop handlers, launches or stops the server inside a daily time window.
 */
using System;  
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading; 
using System.Text;
using System.Net;
using System.Drawing.Printing;
using Substrate.Nbt;

 
namespace TALTENIA.MineCraftController
{ 
    public partial class MainForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// True only between StartTimerButton_Click creating MainTimer and StopTimerButton_Click
        /// disposing it; StopButton_Click and StopTimerButton_Click test it before touching
        /// MainTimer, so the timer is never disposed twice.
        /// </summary>
        private bool TimerRunning = false;
        /// <summary>
        /// Assigned in the server region of MainForm_Load and null until then; MainTimer_Tick and
        /// CommandBox_KeyUp read its ServerRunning flag, so they depend on that load step having
        /// succeeded.
        /// </summary>
        private MineCraftServer TheServer = null;
        /// <summary>
        /// Copied from the date pickers when the schedule starts; MainTimer_Tick compares only
        /// their TimeOfDay parts, so the date portion never matters.
        /// </summary>
        private DateTime StartTime = DateTime.MinValue;
        /// <summary>
        /// The MaxValue default is replaced before any tick can read it, because the timer only
        /// exists after StartTimerButton_Click has set both bounds.
        /// </summary>
        private DateTime EndTime = DateTime.MaxValue;
        /// <summary>
        /// Stays true through the early load stages and is cleared just before LoadAll runs.
        /// </summary>
        private bool Loading = true;
private Dictionary<string, Button> Commands = new Dictionary<string, Button>();
private int MaxButtonsPerPage = 12;

        public MainForm()
        {
            // Builds every control that the load and button handlers read, so it has to finish
            // before the Load event fires.
            InitializeComponent();
        }

        #region Form Handlers
        /// <summary>
        /// Startup runs as a fixed chain of stages, each wrapped in its own try/catch so one
        /// failing stage usually lets the later ones run. The exceptions are a failed write of
        /// default properties, which returns at once, and data/kayit creation, which has no
        /// handler.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // All later paths in this method (server.properties, world, data/..., plugins/) are
            // relative, so they resolve against this same working directory shown in the box.
            ServerFolderAddressBox.Text = Environment.CurrentDirectory.ToString();
            timer1.Enabled = true;


            #region server calistir veya server.properties varmı sorgusu
            string location = ServerFolderAddressBox.Text + "/";
            // An existing server.properties is left untouched and only the world folders are
            // ensured; otherwise the default lines are staged and written first.
            if (File.Exists("server.properties"))
            {
            try
            {
                // CreateDirectory does nothing for a folder that already exists, so repeated
                // starts are harmless; any error here is ignored.
                Directory.CreateDirectory("world");
                Directory.CreateDirectory("world/players");
            }
            catch
            {
 
 
            }
            }
            else
            {
                listBox7.Items.Add("2");
                listBox7.Items.Add("1");
                listBox7.Items.Add("allow-nether=true");
                listBox7.Items.Add("level-name=world");
                listBox7.Items.Add("enable-query=false");
                listBox7.Items.Add("allow-flight=false");
                listBox7.Items.Add("server-port=25565");
                listBox7.Items.Add("level-type=DEFAULT");
                listBox7.Items.Add("enable-rcon=false");
                // Empty values are written as "key=" lines, which keeps the 24-line layout the
                // reader expects.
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

                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                 StreamWriter sw;
                 try
                 {
                     // Creates or overwrites server.properties in the working directory, writing
                     // each staged item as one line in list order.
                     sw = new StreamWriter("server.properties");
                     for (int forerikkk485 = 0; forerikkk485 < listBox7.Items.Count; forerikkk485++)
                     {
                         sw.WriteLine(Convert.ToString(listBox7.Items[forerikkk485]));
                     }
                     sw.Close();
                 }
                 catch
                 {
                     // Any write failure ends MainForm_Load here, so membership, lists, server
                     // creation and everything after are skipped and TheServer stays null.
                     MessageBox.Show("Server Çalıştırılamıyor ! (Can't launch the server!)");
                     return;
                 }

                 try
            {
                // Same folder setup as the existing-file branch; creating world/players also
                // creates world if needed.
                Directory.CreateDirectory("world");
                Directory.CreateDirectory("world/players");
            }
            catch
            {
 
 
            }
 
        }
            #endregion

        #region Üeyelik
            // data/user.php holds the user name on its first line and the password on its second;
            // if the file is missing or unreadable, the outer catch shows the registration
            // warning, opens Form7 and disables tabControl2.
            try
            {
                string user = "data/user.php";
                StreamReader sr1 = new StreamReader(user);
                string userver2 = sr1.ReadLine();
                string passver2 = sr1.ReadLine();
                sr1.Close();
                // The stored name is placed in the URL path exactly as read, with ".php" appended.
                string kullaniciver = userver2 + ".php";
                try
                {
                    // These labels only hold the fetched name and password; if a fetch fails,
                    // their Text stays at its default, so the comparisons below do not match a
                    // non-empty stored value.
                    Label nickim = new Label();
                     Label passm = new Label();

                    try
                    {
                        string sitee = "http://www.servermanager.example/mcs2/uye/" + kullaniciver;
                        string url = sitee;
                        WebRequest requestObjPost = WebRequest.Create(url);
                        WebResponse responseObjGet = requestObjPost.GetResponse();
                        StreamReader sr = new StreamReader(responseObjGet.GetResponseStream());
                        string verim = sr.ReadToEnd();
                        sr.Close();
                        // Extracts the text between <nicka> and </nicka>; the 7 skips the length
                        // of "<nicka>". Example: "<nicka>bob</nicka>" gives I=7, U=3, B="bob". A
                        // missing closing tag makes U -1 and Substring throws, which lands in the
                        // catch below.
                        int I = verim.IndexOf("<nicka>") + 7;
                        int U = verim.Substring(I).IndexOf("</nicka>");
                        string B = verim.Substring(I, U);
                        nickim.Text = B;
                    }
                    catch
                    {
                        // A failed name fetch opens the login form and disables tabControl2, but
                        // the method carries on with the password fetch and all later stages.
                        MessageBox.Show("Minecraft Server Yöneticisi Üyelik Adınız Yanlış. Lütfen Doğru Giriş Yapın. (Your Mİnecraft Server Manager username is incorrect. Please retry )", "Üyelik Sistemi Hata", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Form sifequc = new MCS.Yoneticisi3.Form7();
                        sifequc.Show();
                        username.Text = "Giriş Yapınız";
                        tabControl2.Enabled = false;
                    }
                    try
                    {
                         // The same page is requested again and parsed the same way for <passa>,
                         // which is also 7 characters long; failures are swallowed and leave passm
                         // empty.
                         string site2 = "http://www.servermanager.example/mcs2/uye/" + kullaniciver;
                        string url2 = site2;
                        WebRequest requestObjPost2 = WebRequest.Create(url2);
                        WebResponse responseObjGet2 = requestObjPost2.GetResponse();
                        StreamReader sr2 = new StreamReader(responseObjGet2.GetResponseStream());
                        string verim2 = sr2.ReadToEnd();
                        sr2.Close();
                        int I2 = verim2.IndexOf("<passa>") + 7;
                        int U2 = verim2.Substring(I2).IndexOf("</passa>");
                        string B2 = verim2.Substring(I2, U2);
                        passm.Text = B2;
                    }
                    catch
                    {
                         
                    }
               // The password is checked only when the stored and fetched names are equal; when
               // the names differ, neither branch runs and the username label keeps its previous
               // text.
               if (userver2 == nickim.Text)
                {
                    if (passver2 == passm.Text)
                    {
                    // On success the name is shown in username, whose text later becomes the
                    // prefix of the uploaded record's file name.
                    username.Text = nickim.Text;
                   
                    }
                    else
                    {
                        MessageBox.Show("Şifre Hatalı, Lütfen Giriş Yapınız ! (Your Password is incorect! Please retry)", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Form sifequc = new MCS.Yoneticisi3.Form7();
                        sifequc.Show();
                        username.Text = "Giriş Yapınız";
                        tabControl2.Enabled = false;
                        
                    }

                 }
                }
                catch  
                {
                    // Reached only if something inside the label and comparison block throws,
                    // since both fetches catch their own errors.
                    MessageBox.Show("Üye Bulunamadı , User is not found", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Form sifequc = new MCS.Yoneticisi3.Form7();
                    sifequc.Show();
                    username.Text = "Giriş Yapınız";
                    tabControl2.Enabled = false;
                
                }
            }
            catch
            {
                MessageBox.Show("Programa Üye Olmadığınız Algılanmıştır Lütfen Üye Olunuz , You not a member please register", "Uyarı !", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Form sifequc = new MCS.Yoneticisi3.Form7();
                sifequc.Show();
                username.Text = "Giriş Yapınız";
                tabControl2.Enabled = false;
            }
                #endregion
                #region Loadlar
                // Every line is split on commas and each token becomes its own entry, so a line
                // "alice,bob" yields two whitelist items; a missing file leaves the list empty.
                try
                {
                    StreamReader sr1 = new StreamReader("white-list.txt");
                    string line;

                    while ((line = sr1.ReadLine()) != null)
                    {
                        foreach (string token in line.Split(','))
                            WhiteListBox.Items.Add(token);
                    }
                    sr1.Close();
                }
                catch
                {
                }
        try
                {
                    // Same comma-splitting load as the whitelist, filling listBox3 from
                    // banned-players.txt.
                    StreamReader sr1 = new StreamReader("banned-players.txt");
                    string line;

                    while ((line = sr1.ReadLine()) != null)
                    {
                        foreach (string token in line.Split(','))
                            listBox3.Items.Add(token);
                    }
                    sr1.Close();
                }
                catch
                {
                }
                // After the loop, dil holds the last comma-separated token of the last line of
                // data/language.ini. Example: lines "x" and "language=ing" leave "language=ing".
                // The update check later picks its message language from this value.
                Label dil = new Label();
                try
                {
                    StreamReader sr1 = new StreamReader("data/language.ini");
                    string line;

                    while ((line = sr1.ReadLine()) != null)
                    {
                        foreach (string token in line.Split(','))
                            dil.Text = token;
                    }
                    sr1.Close();




                    // Turkish only marks radioButton32; the designer captions stay as they are.
                    if (dil.Text == "language=turk")
                    {
                        radioButton32.Checked = true;
                    }
                    if (dil.Text == "language=ing")
                    {   
                    try
            {

                // data/ing.ini is read by position: line N becomes the caption of one fixed
                // control, so inserting or removing a line shifts every caption after it. Lines
                // past the end of the file come back as null.
                string user = "data/ing.ini";
                StreamReader sr2 = new StreamReader(user);
                string b1 = sr2.ReadLine();
                string b2 = sr2.ReadLine();
                string b3 = sr2.ReadLine();
                string b4 = sr2.ReadLine();
                string b5 = sr2.ReadLine();
                string b6 = sr2.ReadLine();
                string b7 = sr2.ReadLine();
                string b8 = sr2.ReadLine();
                string b9 = sr2.ReadLine();
                string b10 = sr2.ReadLine();
                string b11 = sr2.ReadLine();
                string b12 = sr2.ReadLine();
                string b13 = sr2.ReadLine();
                string b14 = sr2.ReadLine();
                string b15 = sr2.ReadLine();
                string b16 = sr2.ReadLine();
                string b17 = sr2.ReadLine();
                string b18 = sr2.ReadLine();
                string b19 = sr2.ReadLine();
                string b20 = sr2.ReadLine();
                string b21 = sr2.ReadLine();
                string b22 = sr2.ReadLine();
                string b23 = sr2.ReadLine();
                string b24 = sr2.ReadLine();
                string b25 = sr2.ReadLine();
                string b26 = sr2.ReadLine();
                string b27 = sr2.ReadLine();
                string b28 = sr2.ReadLine();
                string b29 = sr2.ReadLine();
                string b30 = sr2.ReadLine();
                string b31 = sr2.ReadLine();
                string b32 = sr2.ReadLine();
                string b33 = sr2.ReadLine();
                string b34 = sr2.ReadLine();
                string b35 = sr2.ReadLine();
                string b36 = sr2.ReadLine();
                string b37 = sr2.ReadLine();
                string b38 = sr2.ReadLine();
                string b39 = sr2.ReadLine();
                string b40 = sr2.ReadLine();
                string b41 = sr2.ReadLine();
                string b42 = sr2.ReadLine();
                string b43 = sr2.ReadLine();
                string b44 = sr2.ReadLine();
                string b45 = sr2.ReadLine();
                string b46 = sr2.ReadLine();
                string b47 = sr2.ReadLine();
                string b48 = sr2.ReadLine();
                string b49 = sr2.ReadLine();
                string b50 = sr2.ReadLine();
                string falsce = "False";
                string truee = "True";

                LaunchButton.Text = b1;
                StopButton.Text = b2;
                ClearOutputButton.Text = b3;
                button3.Text = b4;
                button20.Text = b5;
                label8.Text = b6;
                label9.Text = b7;
                label10.Text = b8;
                label11.Text = b9;
                ServerFolderBrowseButton.Text = b10;
                label3.Text = b11;
                label44.Text = b12;
                label45.Text = b13;
                label70.Text = b14;
                label24.Text = b15;
                label28.Text = b16;
                label27.Text = b17;
                label50.Text = b18;
                label31.Text = b19;
                label32.Text = b20;
                button2.Text = b21;
                button17.Text = b22;
                label35.Text = b23;
                label36.Text = b24;
                button14.Text = b25;
                button15.Text = b26;
                button21.Text = b27;
                label48.Text = b28;
                label37.Text = b29;

                label12.Text = b31;
                label17.Text = b32;
                label20.Text = b33;
                label14.Text = b34;
                label15.Text = b35;
                label53.Text = b36;
                label54.Text = b37;
                label55.Text = b38;
                label56.Text = b39;
                label57.Text = b40;
                label58.Text = b41;
                label59.Text = b42;
                label60.Text = b43;
                label61.Text = b44;
                label62.Text = b45;
                label63.Text = b46;
                label67.Text = b47;
                label42.Text = b48;
                label65.Text = b49;
                button22.Text = b50;
                sr2.Close();












                // These are the same radio buttons the server.properties section checks when a
                // boolean setting is true, so their captions read "True" while their partners
                // below read "False".
                radioButton1.Text = truee;
                radioButton4.Text = truee;
                radioButton6.Text = truee;
                radioButton8.Text = truee;
                radioButton10.Text = truee;
                radioButton12.Text = truee;
                radioButton14.Text = truee;
                radioButton16.Text = truee;
                radioButton18.Text = truee;
                radioButton20.Text = truee;
                radioButton22.Text = truee;

               radioButton2.Text = falsce;
radioButton3.Text = falsce;
radioButton5.Text = falsce;
radioButton7.Text = falsce;
radioButton9.Text = falsce;
radioButton11.Text = falsce;
radioButton13.Text = falsce;
radioButton15.Text = falsce;
radioButton17.Text = falsce;
radioButton19.Text = falsce;
radioButton21.Text = falsce;
 // Marks English as the selected language, as radioButton32 does for Turkish.
 radioButton31.Checked = true;

 














            }
            catch
            {
 
 
            }



                 }
                 
               }
                catch
                {
                   
                }
            
                 
                try
                {
                    // The first line of data/ram.ini fills the ram box; a read failure shows a
                    // message, but loading continues.
                    string user = "data/ram.ini";
                    StreamReader sr1 = new StreamReader(user);
                    ram.Text = sr1.ReadLine();
                    sr1.Close();
                }
                catch
                {
                    MessageBox.Show("Ram Okunamadı");
 
                }
                #endregion
                #region Sunucu loadlari
                try
                {
                    // The output handler is subscribed before any Launch can run, so the first
                    // server output already reaches TheServer_OnOutputReceived. HandleEnables sees
                    // TimerRunning false at this point, and Loading is cleared before LoadAll. If
                    // construction throws, the catch hides it and TheServer stays null.
                    TheServer = new MineCraftServer();
                    TheServer.OnOutputReceived += new OutputEventHandler(TheServer_OnOutputReceived);
                    HandleEnables();
                    Loading = false;
                    LoadAll();
                }
                catch
                {
 
 
                }
                // Holds the local version string for the comparison with the remote one.
                Label currentver = new Label();

#endregion

                #region Auto Update Sistem 
                try
                {
                    string dosya = "data/ver.ini";
                    FileStream fs2 = new FileStream(dosya, FileMode.Open, FileAccess.Read);
                    StreamReader sr1 = new StreamReader(fs2);
                    string userver = sr1.ReadLine();
                    string passver = sr1.ReadLine();

                    currentver.Text = userver;
                    versioncuk.Text = passver;

                    sr1.Close();
                }
                catch
                {
                }
                try
                {
                    string ssite = "http://www.servermanager.example/mcs3/ver.php";
                    string surl = ssite; ;
                    WebRequest srequestObjPost = WebRequest.Create(surl);
                    WebResponse sresponseObjGet = srequestObjPost.GetResponse();
                    StreamReader ssr = new StreamReader(sresponseObjGet.GetResponseStream());
                    string verim = ssr.ReadToEnd();
                    ssr.Close();
                    // The remote version is the text inside the page's <title> tag, extracted with
                    // the same IndexOf offset method; "<title>" is also 7 characters.
                    int I = verim.IndexOf("<title>") + 7;
                    int U = verim.Substring(I).IndexOf("</title>");
                    string B = verim.Substring(I, U);



                    string sonvermi = B;
                    version.Text = B;

                    // A plain string comparison: any difference, whatever its direction, is
                    // treated as a new version.
                    if (currentver.Text == version.Text)
                    {
                        //Program en son sürüme sahip
                    }

                    else
                    {
                        // Which warning and exit path runs depends on dil; when the language value
                        // is neither "language=turk" nor "language=ing", no message appears,
                        // nothing exits and loading continues.
                        if (dil.Text == "language=turk")
                        {
                            MessageBox.Show("Programın yeni sürümü algılandı. Bu durumda program'a erişiminiz siz internete bağlıyken mümkün değil Sizin : (" + currentver.Text + ") Yeni : (" + B + ") Download Manager'a Yönlendiriliyor", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            try
                            {
                                // The download manager is started from the working directory.
                                // Application.Exit asks the message loop to shut down, but
                                // execution continues after the call inside this method.
                                Process.Start("Download Manager.exe");
                                Application.Exit();
                                Application.Exit();
                            }
                            catch
                            {
                                MessageBox.Show("Download Managere erişilemiyor, nedeni dosyanın kaybolmuş yada ismi değiştirilmiş olabilir. Minecraft Server Yöneticisi 2.0 : " + B + " için lütfen programı sitesinden indiriniz, www.servermanager.example", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                Application.Exit();
                                Application.Exit();

                            }
                            
                        }


                        if (dil.Text == "language=ing")
                        {
                            MessageBox.Show("New Version Detected ! Your : (" + currentver.Text + ") New : (" + B + ") Starting Download Manager", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            try
                            {
                                Process.Start("Download Manager.exe");
                                Application.Exit();
                                Application.Exit();
                            }
                            catch
                            {
                                MessageBox.Show("Download Manager not found, please download new version. Link : www.servermanager.example", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                Application.Exit();
                                Application.Exit();
                            }
                            
                        }


                    }
                }
                catch
                {
                    // Any network or parsing failure during the check shows one message, and the
                    // rest of the load still runs.
                    MessageBox.Show("Kontrol Hatası");
                }
                #endregion
                #region  Kayit Ozelligi
                #region dosya yapma
                //Dosya yaz
                // Dosyaya yazma kısmı
                Directory.CreateDirectory("data/kayit");
                // Only the short date string is used in the record name; it follows the current
                // culture's format.
                DateTime now = System.DateTime.Today;
                int day = now.DayOfYear;
                string currentdate = now.ToShortDateString();

                Random rastgele = new Random();
                // Next(1, 100000) excludes the upper bound, giving 1 to 99999, so two starts on
                // the same day usually get different file names.
                int rastgele2 = rastgele.Next(1, 100000);
                string ran = rastgele2.ToString();


                string versurmm = versioncuk.Text;
                // Name layout: version + "cc" + date + "cc" + random + ".xml"; for version "3" and
                // random 42 it is "data/kayit/3cc<date>cc42.xml". Despite the extension, the file
                // holds one plain text line.
                string dosyaismi = "data/kayit/" + versurmm + "cc" + currentdate + "cc" + ran + ".xml";
                try
                {
                    StreamWriter swyaz = new StreamWriter(dosyaismi);
                    swyaz.WriteLine("Giris Tespiti : " + currentdate + "cc" + ran);
                    swyaz.Close();
                }
                catch
                {
                }

                try
                {
                    System.IO.FileInfo file = new System.IO.FileInfo(dosyaismi);


                    // The remote name adds the username label text and "ll" in front of the local
                    // layout, so it reflects the outcome of the membership step above.
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://ftp.servermanager.example/www/mcs2/kayit/" + username.Text + "ll" + versurmm + "cc" + currentdate + "cc" + ran + ".xml");
                    request.Method = WebRequestMethods.Ftp.UploadFile;
                    request.Credentials = new NetworkCredential("FTP_USER", "FTP_PASSWORD");

                    Stream ftpStream = request.GetRequestStream();
                    FileStream fs = System.IO.File.OpenRead(dosyaismi);
                    int bufferSize = 1024;

                    byte[] buffer = new byte[bufferSize];
                    int bytes = 0;
                    do
                    {
                        // Copies the file in 1024-byte chunks; the final Read returns 0, writes
                        // nothing and ends the loop.
                        bytes = fs.Read(buffer, 0, bufferSize);
                        ftpStream.Write(buffer, 0, bytes);

                    } while (bytes != 0);
                    fs.Close();
                    ftpStream.Close();

                    // Set only when the whole upload finishes without an exception; otherwise the
                    // empty catch leaves active unchanged.
                    active.Text = "Activated";
                }
                catch
                {
                    
                }
                #endregion
                #endregion
                #region dropdownbox llaistesi
                // These defaults stand unless a matching difficulty, gamemode or level-type line
                // in server.properties overrides them below.
                comboBox1.SelectedItem = "Peaceful";
                comboBox2.SelectedItem = "Survival";
                comboBox3.SelectedItem = "Default";
#endregion
                #region Buttonlardaki öteki config , gozuken config
                // Exactly one of each indicator pair is shown, depending on whether
                // craftbukkit.jar exists in the working directory.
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
                // The world indicator uses the presence of world/uid.dat as its test.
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
                    // Lines are read by position and assume the order written by the default block
                    // above; any other order puts values into the wrong controls, and the
                    // exact-match tests below then fail to set anything.
                    string user = "server.properties";
                    StreamReader sr1 = new StreamReader(user);
                    string p1 = sr1.ReadLine();
                    string p2 = sr1.ReadLine();
                    string p3 = sr1.ReadLine();
                    string p4 = sr1.ReadLine();
                    string p5 = sr1.ReadLine();
                    string p6 = sr1.ReadLine();
                    string p7 = sr1.ReadLine();
                    string p8 = sr1.ReadLine();
                    string p9 = sr1.ReadLine();
                    string p10 = sr1.ReadLine();
                    string p11 = sr1.ReadLine();
                    string p12 = sr1.ReadLine();
                    string p13 = sr1.ReadLine();
                    string p14 = sr1.ReadLine();
                    string p15 = sr1.ReadLine();
                    string p16 = sr1.ReadLine();
                    string p17 = sr1.ReadLine();
                    string p18 = sr1.ReadLine();
                    string p19 = sr1.ReadLine();
                    string p20 = sr1.ReadLine();
                    string p21 = sr1.ReadLine();
                    string p22 = sr1.ReadLine();
                    string p23 = sr1.ReadLine();
                    string p24 = sr1.ReadLine();
                    Zorluk.Text = p1;
                    label26.Text = p2;
                    allownether1.Text = p3;
                    levelname2.Text = p4;
                    enablequery3.Text = p5;
                    allowflight4.Text = p6;
                    serverport5.Text = p7;
                    leveltype6.Text = p8;
                    enablercon7.Text = p9;
                    serverip9.Text = p11;
                    maxbuildheight10.Text = p12;
                    spawnnpcs11.Text = p13;
                    whitelist12.Text = p14;
                    spawnanimals13.Text = p15;
                    onlinemode.Text = p16;
                    pvp.Text = p17;
                    difficulty16.Text = p18;
                    gamemode17.Text = p19;
                    maxplayers18.Text = p20;
                    spawnmonsters19.Text = p21;
                    generatestructures20.Text = p22;
                    viewdistance21.Text = p23;
                    motda.Text = p24;
                    sr1.Close();
                    


                    try
                    {
                        // Each raw line is copied and its "key=" prefix removed for display, for
                        // example "server-port=25565" becomes "25565"; StringBuilder.Replace
                        // removes every occurrence, not just a leading one.
                        motd.Text = motda.Text;
                        StringBuilder motdb = new StringBuilder(motd.Text);
                        motdb.Replace("motd=", "");
                        motd.Text = motdb.ToString();

                        ip.Text = serverip9.Text;
                        StringBuilder serverip = new StringBuilder(ip.Text);
                        serverip.Replace("server-ip=", "");
                        ip.Text = serverip.ToString();

                        port.Text = serverport5.Text;
                        StringBuilder serverport = new StringBuilder(port.Text);
                        serverport.Replace("server-port=", "");
                        port.Text = serverport.ToString();

                        name3.Text = levelname2.Text;
                        StringBuilder levelname = new StringBuilder(name3.Text);
                        levelname.Replace("level-name=", "");
                        name3.Text = levelname.ToString();

                        maxoyuncu.Text = maxplayers18.Text;
                        StringBuilder maxplayer = new StringBuilder(maxoyuncu.Text);
                        maxplayer.Replace("max-players=", "");
                        maxoyuncu.Text = maxplayer.ToString();

                        wdistance.Text = viewdistance21.Text;
                        StringBuilder viewdistance = new StringBuilder(wdistance.Text);
                        viewdistance.Replace("view-distance=", "");
                        wdistance.Text = viewdistance.ToString();

                        maxbuild.Text = maxbuildheight10.Text;
                        StringBuilder maxbuildheight = new StringBuilder(maxbuild.Text);
                        maxbuildheight.Replace("max-build-height=", "");
                        maxbuild.Text = maxbuildheight.ToString();

                    }
                    catch
                    {
                        serveron.Visible = false;
                        serveroff.Visible = true;


                    }
                    // Every boolean setting is matched as a whole line, so "allow-nether = true"
                    // or a false value leaves the radio button and check box at their previous
                    // state.
                    if (allownether1.Text == "allow-nether=true")
                    {
                        radioButton1.Checked = true;
                        checkBox1.Checked = true;

                    }
                    if (enablequery3.Text == "enable-query=true")
                    {
                        radioButton4.Checked = true;
                        checkBox2.Checked = true;

                    }
                    if (allowflight4.Text == "allow-flight=true")
                    {
                        radioButton6.Checked = true;
                        checkBox3.Checked = true;

                    }
                    if (leveltype6.Text == "level-type=DEFAULT")
                    {
                        radioButton30.Checked = true;
                        comboBox3.SelectedText = "DEFAULT";
                       

                    }
                    if (enablercon7.Text == "enable-rcon=true")
                    {
                        radioButton8.Checked = true;
                        checkBox4.Checked = true;

                    }
                    if (spawnnpcs11.Text == "spawn-npcs=true")
                    {
                        radioButton10.Checked = true;
                        checkBox5.Checked = true;

                    }
                    if (whitelist12.Text == "white-list=true")
                    {
                        radioButton12.Checked = true;
                        checkBox6.Checked = true;

                    }
                    if (spawnanimals13.Text == "spawn-animals=true")
                    {
                        radioButton14.Checked = true;
                        checkBox7.Checked = true;

                    }
                    if (onlinemode.Text == "online-mode=true")
                    {
                        radioButton16.Checked = true;
                        checkBox8.Checked = true;

                    }
                    if (pvp.Text == "pvp=true")
                    {
                        radioButton18.Checked = true;
                        checkBox9.Checked = true;

                    }
                    // Difficulty 1 to 3 pick Easy, Normal and Hard; 0 or any other value keeps the
                    // Peaceful default set above.
                    if (difficulty16.Text == "difficulty=1")
                    { 
                        radioButton23.Checked = true;
                        comboBox1.SelectedItem = "Easy";

                    }
                    if (difficulty16.Text == "difficulty=2")
                    { 
                        radioButton25.Checked = true;
                        comboBox1.SelectedItem = "Normal";

                    }
                    if (difficulty16.Text == "difficulty=3")
                    { 
                        radioButton26.Checked = true;
                        comboBox1.SelectedItem = "Hard";

                    }
                    // Only gamemode=1 switches to Creative; every other value keeps Survival.
                    if (gamemode17.Text == "gamemode=1")
                    { 
                        radioButton27.Checked = true;
                        comboBox2.SelectedItem = "Creative";

                    }
                    if (spawnmonsters19.Text == "spawn-monsters=true")
                    {
                        radioButton20.Checked = true;
                        checkBox10.Checked = true;

                    }
                    if (generatestructures20.Text == "generate-structures=true")
                    {
                        radioButton22.Checked = true;
                        checkBox11.Checked = true;

                    }

                    
                    // Reached only when the whole file was read and parsed without an exception; a
                    // missing server.properties goes to the catch, which shows serveroff.
                    serveron.Visible = true;
                    serveroff.Visible = false;







                }
                catch
                {
                    serveroff.Visible = true;
                    
                }

#endregion
                #region ops.txt loadu
                try
                {
                    // Same comma-splitting load as the whitelist, filling listBox2 from ops.txt.
                    StreamReader sr1 = new StreamReader("ops.txt");
                    string line;

                    while ((line = sr1.ReadLine()) != null)
                    {
                        foreach (string token in line.Split(','))
                            listBox2.Items.Add(token);
                    }
                    sr1.Close();
                }
                catch
                {
                }
#endregion
                #region Plugin loadu
                // Lists plugins/ entries whose last three characters are exactly "jar"
                // (case-sensitive). A name shorter than three characters makes Substring throw,
                // which stops the scan. On first run the folder does not exist yet, since it is
                // created only in the next region, so this list stays empty.
                FileInfo[] filelist;
                try
                {
                    string DirectoryLocation = "plugins/";
                    listBox1.Items.Clear();

                    // Directory tanımı
                    DirectoryInfo dir = new DirectoryInfo(DirectoryLocation);
                    FileInfo[] files = dir.GetFiles();
                    filelist = files;
                    foreach (FileInfo file in filelist)
                    {
                        string asama = file.Name.ToString();
                        int asama1 = asama.Length;
                        string asama2 = asama.Substring((asama1 - 3), 3);

                        if (asama2 == "jar")
                        {
                            listBox4.Items.Add(file.Name);
                        }
                    }

                }
                catch
                {
                }

                #endregion
                #region Pasif Plugin loadu
                try
                {
                    try
                    {
                        // Creates plugins and plugins/pasif before listing, so this scan runs even
                        // on first start; listed files use the same "jar" suffix test and go to
                        // listBox5.
                        Directory.CreateDirectory("plugins");
                        Directory.CreateDirectory("plugins/pasif");
                    }
                    catch
                    {


                    }
                    string DirectoryLocation = "plugins/pasif/";
                    listBox1.Items.Clear();

                    // Directory tanımı
                    DirectoryInfo dir = new DirectoryInfo(DirectoryLocation);
                    FileInfo[] files = dir.GetFiles();
                    filelist = files;
                    foreach (FileInfo file in filelist)
                    {
                        string asama = file.Name.ToString();
                        int asama1 = asama.Length;
                        string asama2 = asama.Substring((asama1 - 3), 3);

                        if (asama2 == "jar")
                        {
                            listBox5.Items.Add(file.Name);
                        }
                    }

                }
                catch
                {
                }
#endregion
                // İlk çalıştırma: varsayılan server.properties yazıldıysa sunucu, dünya klasörü,
                // sunucu nesnesi ve sürüm kontrolü hazır olduktan sonra en sonda başlatılır.
                if (listBox7.Items.Count > 0)
                {
                    Launch();
                }

            }
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
           
            // Runs on every close of the main window: the server is stopped first, then the
            // application settings are saved.
            Stop();
            SaveApplicationSettings();


        }

        private void LaunchButton_Click(object sender, EventArgs e)
        {
            // An empty ip only produces a warning; Launch is still called afterwards.
            if (ip.Text == "")
            {
               MessageBox.Show("Lütfen Serveri Ayarlayın !, Please Set the server", "Uyarı");


            }
            Launch();
        }

        private void StopButton_Click(object sender, EventArgs e)
        {
            // Cancelling the schedule first keeps the next tick from relaunching a server that was
            // just stopped inside its time window.
            if (TimerRunning) { StopTimerButton_Click(null, new EventArgs()); }
            soffline.Visible = true;
            sonline.Visible = false;
            Stop();

        }

        private void StartTimerButton_Click(object sender, EventArgs e)
        {
            StartTime = StartTimePicker.Value;
            EndTime = EndTimePicker.Value;
            // A dueTime of 0 makes the first tick fire immediately, then every 900000 ms (15
            // minutes); callbacks run on a thread-pool thread, not the UI thread.
            MainTimer = new System.Threading.Timer(MainTimer_Tick,null, 0,900000);
            TimerRunning = true;
            HandleEnables();
        }

        private void StopTimerButton_Click(object sender, EventArgs e)
        {
            if (TimerRunning)
            {
                // Dispose stops future callbacks; a tick that is already running may still finish.
                MainTimer.Dispose();
                MainTimer = null;
                TimerRunning = false;
                HandleEnables();
            }
        }

        private void MainTimer_Tick(object state)
        {
            try
            {

                // Same-day window, start 08:00 and end 20:00: at 12:00 with the server stopped it
                // launches; at 21:00 with it running it stops. Comparisons are strict, so a tick
                // exactly on a boundary does nothing. Equal start and end times take the else
                // branch.
                if (EndTime.TimeOfDay > StartTime.TimeOfDay)
                {
                    if (((DateTime.Now.TimeOfDay > StartTime.TimeOfDay) && (DateTime.Now.TimeOfDay < EndTime.TimeOfDay)) && (!TheServer.ServerRunning))
                    {
                        Launch();
                        return;

                    }
                    if (((DateTime.Now.TimeOfDay > EndTime.TimeOfDay) || (DateTime.Now.TimeOfDay < StartTime.TimeOfDay)) && (TheServer.ServerRunning))
                    {
                        Stop();
                        return;

                    }
                    return;
                    
                }
                else
                {
                    // Window crossing midnight, start 22:00 and end 06:00: at 23:00 with the
                    // server stopped it launches; at 12:00 with it running it stops, since 12:00
                    // is after the end and before the start.
                    if ((DateTime.Now.TimeOfDay > StartTime.TimeOfDay) && (!TheServer.ServerRunning))
                    {
                        Launch();
                        return;
                    }
                    if (((DateTime.Now.TimeOfDay < StartTime.TimeOfDay) && (DateTime.Now.TimeOfDay > EndTime.TimeOfDay)) && (TheServer.ServerRunning))
                    {
                        Stop();
                        return;
                    }
                    return;
                }

            }
            catch (Exception e)
            {
                // Errors such as a null TheServer are written to the output between blank lines;
                // failures of that output are swallowed, so no exception escapes the timer
                // callback.
                try
                {
                    SetOutputText("");
                    SetOutputText("");
                    SetOutputText("Exception in timer : " + e.Message);
                    SetOutputText("");
                    SetOutputText("");
                }
                catch { }
            }
        }

        /// <summary>
        /// Only Enter while the server is running sends anything. With say checked, the text goes
        /// through SendCommand prefixed with "say "; otherwise it goes raw to
        /// TheServer.SendCommand. The box is cleared only after a send, so Enter with the server
        /// stopped keeps the typed text.
        /// </summary>
        private void CommandBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (say.Checked == true)
            {
                if (e.KeyCode == Keys.Return && TheServer.ServerRunning)
                {
                    SendCommand("say " + CommandBox.Text);
                    CommandBox.Text = "";
                }
            }
            else
            {
                if (e.KeyCode == Keys.Return && TheServer.ServerRunning)
                {
                    TheServer.SendCommand(CommandBox.Text);
                    CommandBox.Text = "";
                }

            }
        }

        private void TellButton_Click(object sender, EventArgs e)
        {
            // The array lists the values the command takes, in order, before the command word;
            // tell takes a player and then a message.
            SendCommand(new string[] { "Player", "Message" }, "tell");
        }

        private void BanButton_Click(object sender, EventArgs e)
        {
            SendCommand(new string[] { "Player" }, "ban");
        }

        private void SayButton_Click(object sender, EventArgs e)
        { SendCommand(new string[] { "Message" }, "say"); }

        private void PardonButton_Click(object sender, EventArgs e)
        { SendCommand(new string[] { "Player" }, "pardon"); }

        private void DeOpButton_Click(object sender, EventArgs e)
        { SendCommand(new string[] { "Player" }, "deop"); }

        private void OpButton_Click(object sender, EventArgs e)
        { SendCommand(new string[] { "Player" }, "op"); }

        /// <summary>
        /// Commands without arguments use the single-string SendCommand overload.
        /// </summary>
        private void ListButton_Click(object sender, EventArgs e)
        { SendCommand("list"); }

        private void KickButton_Click(object sender, EventArgs e)
        { SendCommand(new string[] { "Player" }, "kick"); }

        /// <summary>
        /// Teleport is the only command here that takes two players: the one to move and the
        /// target.
        /// </summary>
        private void TeleportButton_Click(object sender, EventArgs e)
        { SendCommand(new string[] { "Player" ,"Target Player"}, "tp"); }

        private void SetGameModeButton_Click(object sender, EventArgs e)
        { SendCommand(new string[] { "Game Mode" }, "gamemode"); }

        private void SaveAllButton_Click(object sender, EventArgs e)
        { SendCommand("save-all"); }

        private void HelpButton_Click(object sender, EventArgs e)
        { SendCommand("help"); }
        #endregion
    }
}
