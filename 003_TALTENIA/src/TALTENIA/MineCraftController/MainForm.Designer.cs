using System.Windows.Forms;


namespace TALTENIA.MineCraftController
{
    public partial class MainForm : Form
    {
        private FolderBrowserDialog TheFolderBrowserDialog;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem kickToolStripMenuItem;
        private ToolStripMenuItem banToolStripMenuItem;
        private ToolStripMenuItem opToolStripMenuItem;
        private ToolStripMenuItem addOpToolStripMenuItem;
        private ToolStripMenuItem removeOpToolStripMenuItem;
        private ToolStripMenuItem gamemodeToolStripMenuItem;
        private ToolStripMenuItem creativeToolStripMenuItem;
        private ToolStripMenuItem survivalToolStripMenuItem;
        private ToolStripMenuItem whiteListToolStripMenuItem;
        private ToolStripMenuItem addToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripMenuItem expToolStripMenuItem;
        private ToolStripMenuItem pMToolStripMenuItem;
        private Label label45;
        private Label label44;
        private Label label41;
        private Button ServerHelpButton;
        private Button TeleportButton;
        private Button TellButton;
        private Button BanButton;
        private TabControl tabControl4;
        private TabPage tabPage5;
        private ListBox AllPlayersListBox;
        private Label label11;
        private Button PardonPlayerButton;
        private Button EditPlayerButton;
        private TabPage tabPage6;
        private ListBox WhiteListBox;
        private TabPage tabPage7;
        private ListBox listBox2;
        private ListBox listBox3;
        private Label label10;
        private ListBox ConnectedPlayersListBox;
        private Button OpButton;
        private Button RemoveCommandButton;
        private Button DeOpButton;
        private Button PardonButton;
        private Button AddCommandButton;
        private Button ListButton;
        private Button KickButton;
        private Label label3;
        private Button ServerFolderBrowseButton;
        private ComboBox ServerFolderAddressBox;
        private ToolStripMenuItem banToolStripMenuItem1;
        private ToolStripMenuItem unBanToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem13;
        private ContextMenuStrip contextMenuStrip3;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem7;
        private ContextMenuStrip contextMenuStrip4;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem4;
        private Label label43;
        private Label label34;
        private Label label47;
        private Label tpon;
        private Label versioncuk;
        /// <summary>
        /// Fully qualified because System.Threading also defines a Timer type, and MainTimer uses
        /// that one. This Windows Forms timer raises Tick on the UI thread, so its handlers may
        /// touch controls directly.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private TabPage tabPage2;
        private Button button22;
        private Panel panel15;
        private RadioButton radioButton31;
        private RadioButton radioButton32;
        private Label label33;
        private Label label49;
        private ListBox listBox7;
        private Label label25;
        private Label label48;
        private Label lol;
        private Button button18;
        private Button button12;
        private Button button7;
        private Button button2;
        private ListBox listBox1;
        private TextBox motda;
        private TextBox serverip9;
        private TextBox serverport5;
        private TextBox levelname2;
        private TextBox onlinemode;
        private TextBox generatestructures20;
        private TextBox viewdistance21;
        private TextBox allownether1;
        private TextBox spawnmonsters19;
        private TextBox maxplayers18;
        private TextBox gamemode17;
        private TextBox difficulty16;
        private TextBox pvp;
        private TextBox enablequery3;
        private TextBox spawnanimals13;
        private TextBox whitelist12;
        private TextBox spawnnpcs11;
        private TextBox maxbuildheight10;
        private TextBox enablercon7;
        private TextBox leveltype6;
        private TextBox allowflight4;
        private TextBox wdistance;
        private TextBox ip;
        private TextBox name3;
        private TextBox port;
        private TextBox motd;
        private TextBox maxoyuncu;
        private TextBox maxbuild;
        private LinkLabel linkLabel1;
        private PictureBox worldoff;
        private PictureBox serveroff;
        private PictureBox bukkitoff;
        private PictureBox worldon;
        private PictureBox serveron;
        private PictureBox bukkiton;
        private Label label38;
        private Label label39;
        private Label label40;
        private Panel panel12;
        private Label label50;
        private ComboBox comboBox1;
        private RadioButton radioButton26;
        private RadioButton radioButton25;
        private RadioButton radioButton23;
        private RadioButton radioButton24;
        private Panel panel13;
        private ComboBox comboBox2;
        private RadioButton radioButton27;
        private RadioButton radioButton28;
        private Label label31;
        private Panel panel14;
        private ComboBox comboBox3;
        private RadioButton radioButton29;
        private RadioButton radioButton30;
        private Label label32;
        private Label label23;
        private Label label24;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private TabControl tabControl3;
        private TabPage tabPage3;
        private Button button5;
        private Label Zorluk;
        private Panel panel11;
        private Label label63;
        private CheckBox checkBox11;
        private RadioButton radioButton21;
        private RadioButton radioButton22;
        private Label label15;
        private Panel panel1;
        private Label label53;
        private CheckBox checkBox1;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private Label label12;
        private Panel panel10;
        private Label label62;
        private CheckBox checkBox10;
        private ListBox listBox6;
        private RadioButton radioButton19;
        private RadioButton radioButton20;
        private Label label14;
        private Panel panel2;
        private Label label54;
        private CheckBox checkBox2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private Label label13;
        private Panel panel9;
        private Label label61;
        private CheckBox checkBox9;
        private RadioButton radioButton17;
        private RadioButton radioButton18;
        private Label label16;
        private Button button16;
        private Panel panel3;
        private Label label55;
        private CheckBox checkBox3;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private Label label17;
        private Panel panel8;
        private Label label60;
        private CheckBox checkBox8;
        private RadioButton radioButton15;
        private RadioButton radioButton16;
        private Label label18;
        private Panel panel4;
        private Label label56;
        private CheckBox checkBox4;
        private RadioButton radioButton7;
        private RadioButton radioButton8;
        private Label label19;
        private Panel panel7;
        private Label label59;
        private CheckBox checkBox7;
        private RadioButton radioButton13;
        private RadioButton radioButton14;
        private Label label20;
        private Panel panel5;
        private Label label57;
        private CheckBox checkBox5;
        private RadioButton radioButton9;
        private RadioButton radioButton10;
        private Label label21;
        private Panel panel6;
        private Label label58;
        private CheckBox checkBox6;
        private RadioButton radioButton11;
        private RadioButton radioButton12;
        private Label label22;
        private Label label26;
        private TabPage tabPage4;
        private Button button21;
        private ListBox listBox5;
        private Label label36;
        private Button button15;
        private Label label35;
        private Button button14;
        private ListBox listBox4;
        private Label label37;
        private TabPage tabPage1;
        private Button Teleport;
        private Label tplayer2;
        private LinkLabel linkLabel2;
        private Label tplayer1;
        private Label label52;
        private Label gunler;
        private Label label69;
        private Label label67;
        private Label label65;
        private Label label42;
        private Label gun;
        private Label saat;
        private Label dak;
        private Label soffline;
        private Label sonline;
        private Label label68;
        private Label smotd;
        private Label label66;
        private Label ssip;
        private Label label64;
        private Label active;
        private Button button4;
        private Button button17;
        private Button button20;
        private Label username;
        private Label version;
        private Label label51;
        private CheckBox say;
        private TabControl tabControl1;
        private TabPage PlayersTabPage;
        private TextBox ram;
        private TextBox CommandBox;
        private TextBox ServersFolderAddressBox;
        private Label label46;
        private Button button3;
        private Button button1;
        private Label label7;
        private Button ModInstallerButton;
        private Button LaunchButton;
        private SplitContainer LogsSplitContainer;
        private TextBox FullLogBox;
        private Label label8;
        private SplitContainer LeftLogsSplitContainer;
        private Label label9;
        private Label label5;
        private NumericUpDown ServerPortBox;
        private Label label6;
        private TextBox MessageLogBox;
        private ComboBox WorldSelectionBox;
        private Button SayButton;
        private Button StopButton;
        private Button SaveAllButton;
        private Label label1;
        private Button SetGameModeButton;
        private DateTimePicker StartTimePicker;
        private Button RemoveTabPageButton;
        private Label label2;
        private Button AddTabPageButton;
        private DateTimePicker EndTimePicker;
        private Button StartTimerButton;
        private Label label4;
        private Button StopTimerButton;
        private TabControl CommandsTabControl;
        private TabPage DefaultTabPage;
        private Button ServerSettingsButton;
        private Button ServersFolderBrowseButton;
        private Button ClearOutputButton;
        private TabControl tabControl2;
        private Label label70;
        private Button button6;
        /// <summary>
        /// A System.Threading.Timer runs its callbacks on thread-pool threads, not the UI thread.
        /// Any control access from its callback must be marshalled through Invoke or BeginInvoke.
        /// It is not a Component, so it is never part of the components container.
        /// </summary>
        private System.Threading.Timer MainTimer;

        /// <summary>
        /// Dispose(true) comes from an explicit Dispose call and Dispose(false) from the finalizer.
        /// Managed objects may be released only in the first case, because during finalization they
        /// may already have been collected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null when no designer component needs container ownership, so the
            // check prevents a NullReferenceException on that path.
            if (disposing && components != null)
            {
                // Disposes everything registered with the container. Objects held only in fields,
                // such as MainTimer, are not reached by this call.
                components.Dispose();
            }
            // Runs last so the form and its child controls are torn down after the contained
            // components. It must run on both the disposing and finalizer paths so the window
            // handle is released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code: creates the form's controls, lays them out and wires their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label46 = new System.Windows.Forms.Label();
            this.ServersFolderAddressBox = new System.Windows.Forms.TextBox();
            this.ServersFolderBrowseButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.ServerFolderAddressBox = new System.Windows.Forms.ComboBox();
            this.ServerFolderBrowseButton = new System.Windows.Forms.Button();
            this.label68 = new System.Windows.Forms.Label();
            this.WorldSelectionBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ServerPortBox = new System.Windows.Forms.NumericUpDown();
            this.LaunchButton = new System.Windows.Forms.Button();
            this.StopButton = new System.Windows.Forms.Button();
            this.ClearOutputButton = new System.Windows.Forms.Button();
            this.ServerSettingsButton = new System.Windows.Forms.Button();
            this.ModInstallerButton = new System.Windows.Forms.Button();
            this.label44 = new System.Windows.Forms.Label();
            this.soffline = new System.Windows.Forms.Label();
            this.sonline = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.ssip = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.smotd = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.label52 = new System.Windows.Forms.Label();
            this.gun = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.saat = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.dak = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.gunler = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.username = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.tpon = new System.Windows.Forms.Label();
            this.LogsSplitContainer = new System.Windows.Forms.SplitContainer();
            this.LeftLogsSplitContainer = new System.Windows.Forms.SplitContainer();
            this.FullLogBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.MessageLogBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.PlayersTabPage = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.ConnectedPlayersListBox = new System.Windows.Forms.ListBox();
            this.Teleport = new System.Windows.Forms.Button();
            this.tplayer1 = new System.Windows.Forms.Label();
            this.tplayer2 = new System.Windows.Forms.Label();
            this.tabControl4 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.AllPlayersListBox = new System.Windows.Forms.ListBox();
            this.EditPlayerButton = new System.Windows.Forms.Button();
            this.PardonPlayerButton = new System.Windows.Forms.Button();
            this.lol = new System.Windows.Forms.Label();
            this.WhiteListBox = new System.Windows.Forms.ListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.label45 = new System.Windows.Forms.Label();
            this.CommandBox = new System.Windows.Forms.TextBox();
            this.say = new System.Windows.Forms.CheckBox();
            this.AddCommandButton = new System.Windows.Forms.Button();
            this.RemoveCommandButton = new System.Windows.Forms.Button();
            this.AddTabPageButton = new System.Windows.Forms.Button();
            this.RemoveTabPageButton = new System.Windows.Forms.Button();
            this.CommandsTabControl = new System.Windows.Forms.TabControl();
            this.DefaultTabPage = new System.Windows.Forms.TabPage();
            this.TellButton = new System.Windows.Forms.Button();
            this.BanButton = new System.Windows.Forms.Button();
            this.SayButton = new System.Windows.Forms.Button();
            this.PardonButton = new System.Windows.Forms.Button();
            this.DeOpButton = new System.Windows.Forms.Button();
            this.OpButton = new System.Windows.Forms.Button();
            this.ListButton = new System.Windows.Forms.Button();
            this.KickButton = new System.Windows.Forms.Button();
            this.TeleportButton = new System.Windows.Forms.Button();
            this.SetGameModeButton = new System.Windows.Forms.Button();
            this.SaveAllButton = new System.Windows.Forms.Button();
            this.ServerHelpButton = new System.Windows.Forms.Button();
            this.label70 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.StartTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.EndTimePicker = new System.Windows.Forms.DateTimePicker();
            this.StartTimerButton = new System.Windows.Forms.Button();
            this.StopTimerButton = new System.Windows.Forms.Button();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label33 = new System.Windows.Forms.Label();
            this.radioButton32 = new System.Windows.Forms.RadioButton();
            this.radioButton31 = new System.Windows.Forms.RadioButton();
            this.label48 = new System.Windows.Forms.Label();
            this.ram = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button22 = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.versioncuk = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.version = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.active = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.listBox7 = new System.Windows.Forms.ListBox();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.label53 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.label54 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.label55 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.label56 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.label57 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.label58 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.radioButton14 = new System.Windows.Forms.RadioButton();
            this.radioButton13 = new System.Windows.Forms.RadioButton();
            this.label59 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.radioButton16 = new System.Windows.Forms.RadioButton();
            this.radioButton15 = new System.Windows.Forms.RadioButton();
            this.label60 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.radioButton18 = new System.Windows.Forms.RadioButton();
            this.radioButton17 = new System.Windows.Forms.RadioButton();
            this.label61 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.radioButton20 = new System.Windows.Forms.RadioButton();
            this.radioButton19 = new System.Windows.Forms.RadioButton();
            this.label62 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.radioButton22 = new System.Windows.Forms.RadioButton();
            this.radioButton21 = new System.Windows.Forms.RadioButton();
            this.label63 = new System.Windows.Forms.Label();
            this.listBox6 = new System.Windows.Forms.ListBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label50 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.radioButton24 = new System.Windows.Forms.RadioButton();
            this.radioButton23 = new System.Windows.Forms.RadioButton();
            this.radioButton25 = new System.Windows.Forms.RadioButton();
            this.radioButton26 = new System.Windows.Forms.RadioButton();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.radioButton28 = new System.Windows.Forms.RadioButton();
            this.radioButton27 = new System.Windows.Forms.RadioButton();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.radioButton30 = new System.Windows.Forms.RadioButton();
            this.radioButton29 = new System.Windows.Forms.RadioButton();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label23 = new System.Windows.Forms.Label();
            this.ip = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.port = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.name3 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.maxoyuncu = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.wdistance = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.maxbuild = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.motd = new System.Windows.Forms.TextBox();
            this.serveroff = new System.Windows.Forms.PictureBox();
            this.serveron = new System.Windows.Forms.PictureBox();
            this.label38 = new System.Windows.Forms.Label();
            this.bukkitoff = new System.Windows.Forms.PictureBox();
            this.bukkiton = new System.Windows.Forms.PictureBox();
            this.label39 = new System.Windows.Forms.Label();
            this.worldoff = new System.Windows.Forms.PictureBox();
            this.worldon = new System.Windows.Forms.PictureBox();
            this.label40 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.Zorluk = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.allownether1 = new System.Windows.Forms.TextBox();
            this.levelname2 = new System.Windows.Forms.TextBox();
            this.enablequery3 = new System.Windows.Forms.TextBox();
            this.allowflight4 = new System.Windows.Forms.TextBox();
            this.serverport5 = new System.Windows.Forms.TextBox();
            this.leveltype6 = new System.Windows.Forms.TextBox();
            this.enablercon7 = new System.Windows.Forms.TextBox();
            this.serverip9 = new System.Windows.Forms.TextBox();
            this.maxbuildheight10 = new System.Windows.Forms.TextBox();
            this.spawnnpcs11 = new System.Windows.Forms.TextBox();
            this.whitelist12 = new System.Windows.Forms.TextBox();
            this.spawnanimals13 = new System.Windows.Forms.TextBox();
            this.onlinemode = new System.Windows.Forms.TextBox();
            this.pvp = new System.Windows.Forms.TextBox();
            this.difficulty16 = new System.Windows.Forms.TextBox();
            this.gamemode17 = new System.Windows.Forms.TextBox();
            this.maxplayers18 = new System.Windows.Forms.TextBox();
            this.spawnmonsters19 = new System.Windows.Forms.TextBox();
            this.generatestructures20 = new System.Windows.Forms.TextBox();
            this.viewdistance21 = new System.Windows.Forms.TextBox();
            this.motda = new System.Windows.Forms.TextBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.listBox4 = new System.Windows.Forms.ListBox();
            this.button15 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.listBox5 = new System.Windows.Forms.ListBox();
            this.button21 = new System.Windows.Forms.Button();
            this.label49 = new System.Windows.Forms.Label();
            this.TheFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.kickToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.banToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.unBanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.banToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addOpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeOpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.creativeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.survivalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gamemodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.whiteListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.LogsSplitContainer.Panel1.SuspendLayout();
            this.LogsSplitContainer.Panel2.SuspendLayout();
            this.LogsSplitContainer.SuspendLayout();
            this.LeftLogsSplitContainer.Panel1.SuspendLayout();
            this.LeftLogsSplitContainer.Panel2.SuspendLayout();
            this.LeftLogsSplitContainer.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.PlayersTabPage.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.CommandsTabControl.SuspendLayout();
            this.DefaultTabPage.SuspendLayout();
            this.panel15.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.contextMenuStrip4.SuspendLayout();
            this.SuspendLayout();
            // tabControl2
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.TabIndex = 0;
            // tabPage1
            this.tabPage1.Controls.Add(this.label46);
            this.tabPage1.Controls.Add(this.ServersFolderAddressBox);
            this.tabPage1.Controls.Add(this.ServersFolderBrowseButton);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.ServerFolderAddressBox);
            this.tabPage1.Controls.Add(this.ServerFolderBrowseButton);
            this.tabPage1.Controls.Add(this.label68);
            this.tabPage1.Controls.Add(this.WorldSelectionBox);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.ServerPortBox);
            this.tabPage1.Controls.Add(this.LaunchButton);
            this.tabPage1.Controls.Add(this.StopButton);
            this.tabPage1.Controls.Add(this.ClearOutputButton);
            this.tabPage1.Controls.Add(this.ServerSettingsButton);
            this.tabPage1.Controls.Add(this.ModInstallerButton);
            this.tabPage1.Controls.Add(this.label44);
            this.tabPage1.Controls.Add(this.soffline);
            this.tabPage1.Controls.Add(this.sonline);
            this.tabPage1.Controls.Add(this.label64);
            this.tabPage1.Controls.Add(this.ssip);
            this.tabPage1.Controls.Add(this.label66);
            this.tabPage1.Controls.Add(this.smotd);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.button20);
            this.tabPage1.Controls.Add(this.label52);
            this.tabPage1.Controls.Add(this.gun);
            this.tabPage1.Controls.Add(this.label67);
            this.tabPage1.Controls.Add(this.saat);
            this.tabPage1.Controls.Add(this.label42);
            this.tabPage1.Controls.Add(this.dak);
            this.tabPage1.Controls.Add(this.label65);
            this.tabPage1.Controls.Add(this.label69);
            this.tabPage1.Controls.Add(this.gunler);
            this.tabPage1.Controls.Add(this.label51);
            this.tabPage1.Controls.Add(this.username);
            this.tabPage1.Controls.Add(this.label41);
            this.tabPage1.Controls.Add(this.tpon);
            this.tabPage1.Controls.Add(this.LogsSplitContainer);
            this.tabPage1.Controls.Add(this.label45);
            this.tabPage1.Controls.Add(this.CommandBox);
            this.tabPage1.Controls.Add(this.say);
            this.tabPage1.Controls.Add(this.AddCommandButton);
            this.tabPage1.Controls.Add(this.RemoveCommandButton);
            this.tabPage1.Controls.Add(this.AddTabPageButton);
            this.tabPage1.Controls.Add(this.RemoveTabPageButton);
            this.tabPage1.Controls.Add(this.CommandsTabControl);
            this.tabPage1.Controls.Add(this.label70);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.StartTimePicker);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.EndTimePicker);
            this.tabPage1.Controls.Add(this.StartTimerButton);
            this.tabPage1.Controls.Add(this.StopTimerButton);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Sunucu";
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // tabPage2
            this.tabPage2.Controls.Add(this.panel15);
            this.tabPage2.Controls.Add(this.label48);
            this.tabPage2.Controls.Add(this.ram);
            this.tabPage2.Controls.Add(this.button4);
            this.tabPage2.Controls.Add(this.button18);
            this.tabPage2.Controls.Add(this.button6);
            this.tabPage2.Controls.Add(this.button22);
            this.tabPage2.Controls.Add(this.label34);
            this.tabPage2.Controls.Add(this.versioncuk);
            this.tabPage2.Controls.Add(this.label43);
            this.tabPage2.Controls.Add(this.version);
            this.tabPage2.Controls.Add(this.label47);
            this.tabPage2.Controls.Add(this.active);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.linkLabel2);
            this.tabPage2.Controls.Add(this.listBox7);
            this.tabPage2.Controls.Add(this.tabControl3);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Ayarlar";
            this.tabPage2.TabIndex = 1;
            // tabPage4
            this.tabPage4.Controls.Add(this.label37);
            this.tabPage4.Controls.Add(this.label35);
            this.tabPage4.Controls.Add(this.listBox4);
            this.tabPage4.Controls.Add(this.button15);
            this.tabPage4.Controls.Add(this.button14);
            this.tabPage4.Controls.Add(this.label36);
            this.tabPage4.Controls.Add(this.listBox5);
            this.tabPage4.Controls.Add(this.button21);
            this.tabPage4.Controls.Add(this.label49);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Eklentiler";
            this.tabPage4.TabIndex = 2;
            // label46
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(6, 11);
            this.label46.Name = "label46";
            this.label46.Text = "Sunucular Klasörü:";
            // ServersFolderAddressBox
            this.ServersFolderAddressBox.Location = new System.Drawing.Point(130, 8);
            this.ServersFolderAddressBox.Name = "ServersFolderAddressBox";
            this.ServersFolderAddressBox.Size = new System.Drawing.Size(300, 20);
            this.ServersFolderAddressBox.TabIndex = 0;
            this.ServersFolderAddressBox.TextChanged += new System.EventHandler(this.ServersFolderAddressBox_TextChanged);
            // ServersFolderBrowseButton
            this.ServersFolderBrowseButton.Location = new System.Drawing.Point(434, 6);
            this.ServersFolderBrowseButton.Name = "ServersFolderBrowseButton";
            this.ServersFolderBrowseButton.Size = new System.Drawing.Size(65, 24);
            this.ServersFolderBrowseButton.TabIndex = 1;
            this.ServersFolderBrowseButton.Text = "Gözat";
            this.ServersFolderBrowseButton.Click += new System.EventHandler(this.ServersFolderBrowseButton_Click);
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(510, 11);
            this.label3.Name = "label3";
            this.label3.Text = "Sunucu Klasörü:";
            // ServerFolderAddressBox
            this.ServerFolderAddressBox.Location = new System.Drawing.Point(615, 8);
            this.ServerFolderAddressBox.Name = "ServerFolderAddressBox";
            this.ServerFolderAddressBox.Size = new System.Drawing.Size(296, 21);
            this.ServerFolderAddressBox.TabIndex = 2;
            this.ServerFolderAddressBox.TextChanged += new System.EventHandler(this.ServerFileAddressBox_TextChanged);
            // ServerFolderBrowseButton
            this.ServerFolderBrowseButton.Location = new System.Drawing.Point(915, 6);
            this.ServerFolderBrowseButton.Name = "ServerFolderBrowseButton";
            this.ServerFolderBrowseButton.Size = new System.Drawing.Size(70, 24);
            this.ServerFolderBrowseButton.TabIndex = 3;
            this.ServerFolderBrowseButton.Text = "Gözat";
            this.ServerFolderBrowseButton.Click += new System.EventHandler(this.ServerFolderBrowseButton_Click);
            // label68
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(6, 39);
            this.label68.Name = "label68";
            this.label68.Text = "Dünya:";
            // WorldSelectionBox
            this.WorldSelectionBox.Location = new System.Drawing.Point(130, 36);
            this.WorldSelectionBox.Name = "WorldSelectionBox";
            this.WorldSelectionBox.Size = new System.Drawing.Size(150, 21);
            this.WorldSelectionBox.TabIndex = 4;
            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(290, 39);
            this.label6.Name = "label6";
            this.label6.Text = "Port:";
            // ServerPortBox
            this.ServerPortBox.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.ServerPortBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ServerPortBox.Location = new System.Drawing.Point(330, 36);
            this.ServerPortBox.Name = "ServerPortBox";
            this.ServerPortBox.Size = new System.Drawing.Size(70, 20);
            this.ServerPortBox.TabIndex = 5;
            this.ServerPortBox.Value = new decimal(new int[] { 25565, 0, 0, 0 });
            // LaunchButton
            this.LaunchButton.Location = new System.Drawing.Point(410, 34);
            this.LaunchButton.Name = "LaunchButton";
            this.LaunchButton.Size = new System.Drawing.Size(112, 25);
            this.LaunchButton.TabIndex = 6;
            this.LaunchButton.Text = "Sunucuyu Başlat";
            this.LaunchButton.Click += new System.EventHandler(this.LaunchButton_Click);
            // StopButton
            this.StopButton.Location = new System.Drawing.Point(526, 34);
            this.StopButton.Name = "StopButton";
            this.StopButton.Size = new System.Drawing.Size(112, 25);
            this.StopButton.TabIndex = 7;
            this.StopButton.Text = "Sunucuyu Durdur";
            this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
            // ClearOutputButton
            this.ClearOutputButton.Location = new System.Drawing.Point(642, 34);
            this.ClearOutputButton.Name = "ClearOutputButton";
            this.ClearOutputButton.Size = new System.Drawing.Size(112, 25);
            this.ClearOutputButton.TabIndex = 8;
            this.ClearOutputButton.Text = "Kayıtları Temizle";
            this.ClearOutputButton.Click += new System.EventHandler(this.ClearOutputButton_Click);
            // ServerSettingsButton
            this.ServerSettingsButton.Location = new System.Drawing.Point(758, 34);
            this.ServerSettingsButton.Name = "ServerSettingsButton";
            this.ServerSettingsButton.Size = new System.Drawing.Size(112, 25);
            this.ServerSettingsButton.TabIndex = 9;
            this.ServerSettingsButton.Text = "Sunucu Ayarları";
            this.ServerSettingsButton.Click += new System.EventHandler(this.ServerSettingsButton_Click);
            // ModInstallerButton
            this.ModInstallerButton.Location = new System.Drawing.Point(874, 34);
            this.ModInstallerButton.Name = "ModInstallerButton";
            this.ModInstallerButton.Size = new System.Drawing.Size(111, 25);
            this.ModInstallerButton.TabIndex = 10;
            this.ModInstallerButton.Text = "Mod Yükleyici";
            this.ModInstallerButton.Click += new System.EventHandler(this.ModInstallerButton_Click);
            // label44
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(6, 69);
            this.label44.Name = "label44";
            this.label44.Text = "Sunucu:";
            // soffline
            this.soffline.AutoSize = true;
            this.soffline.ForeColor = System.Drawing.Color.Red;
            this.soffline.Location = new System.Drawing.Point(55, 69);
            this.soffline.Name = "soffline";
            this.soffline.Text = "Kapalı";
            // sonline
            this.sonline.AutoSize = true;
            this.sonline.ForeColor = System.Drawing.Color.Green;
            this.sonline.Location = new System.Drawing.Point(55, 69);
            this.sonline.Name = "sonline";
            this.sonline.Text = "Çalışıyor";
            this.sonline.Visible = false;
            // label64
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(130, 69);
            this.label64.Name = "label64";
            this.label64.Text = "Sunucu IP:";
            // ssip
            this.ssip.Location = new System.Drawing.Point(200, 69);
            this.ssip.Name = "ssip";
            this.ssip.Size = new System.Drawing.Size(115, 15);
            // label66
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(320, 69);
            this.label66.Name = "label66";
            this.label66.Text = "MOTD:";
            // smotd
            this.smotd.Location = new System.Drawing.Point(365, 69);
            this.smotd.Name = "smotd";
            this.smotd.Size = new System.Drawing.Size(255, 15);
            // button1
            this.button1.Location = new System.Drawing.Point(625, 64);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(178, 25);
            this.button1.TabIndex = 11;
            this.button1.Text = "Yeniden Yükle (reload)";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // button20
            this.button20.Location = new System.Drawing.Point(807, 64);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(178, 25);
            this.button20.TabIndex = 12;
            this.button20.Text = "Zamanı Ayarla (time set)";
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // label52
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(6, 97);
            this.label52.Name = "label52";
            this.label52.Text = "Çalışma Süresi:";
            // gun
            this.gun.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.gun.Location = new System.Drawing.Point(166, 97);
            this.gun.Name = "gun";
            this.gun.Size = new System.Drawing.Size(24, 15);
            this.gun.Text = "0";
            // label67
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(138, 97);
            this.label67.Name = "label67";
            this.label67.Text = "gün";
            // saat
            this.saat.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.saat.Location = new System.Drawing.Point(226, 97);
            this.saat.Name = "saat";
            this.saat.Size = new System.Drawing.Size(24, 15);
            this.saat.Text = "0";
            // label42
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(194, 97);
            this.label42.Name = "label42";
            this.label42.Text = "saat";
            // dak
            this.dak.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.dak.Location = new System.Drawing.Point(298, 97);
            this.dak.Name = "dak";
            this.dak.Size = new System.Drawing.Size(24, 15);
            this.dak.Text = "0";
            // label65
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(254, 97);
            this.label65.Name = "label65";
            this.label65.Text = "dakika";
            // label69
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(324, 97);
            this.label69.Name = "label69";
            this.label69.Text = "saniye";
            // gunler
            this.gunler.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.gunler.Location = new System.Drawing.Point(110, 97);
            this.gunler.Name = "gunler";
            this.gunler.Size = new System.Drawing.Size(24, 15);
            this.gunler.Text = "0";
            // label51
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(625, 97);
            this.label51.Name = "label51";
            this.label51.Text = "Üye:";
            // username
            this.username.Location = new System.Drawing.Point(660, 97);
            this.username.Name = "username";
            this.username.Size = new System.Drawing.Size(325, 15);
            // label41
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(940, 97);
            this.label41.Name = "label41";
            this.label41.Text = "0";
            this.label41.Visible = false;
            // tpon
            this.tpon.AutoSize = true;
            this.tpon.Location = new System.Drawing.Point(960, 97);
            this.tpon.Name = "tpon";
            this.tpon.Text = "0";
            this.tpon.Visible = false;
            // LogsSplitContainer
            this.LogsSplitContainer.Panel1.Controls.Add(this.LeftLogsSplitContainer);
            this.LogsSplitContainer.Panel2.Controls.Add(this.tabControl1);
            this.LogsSplitContainer.Location = new System.Drawing.Point(6, 118);
            this.LogsSplitContainer.Name = "LogsSplitContainer";
            this.LogsSplitContainer.Size = new System.Drawing.Size(980, 396);
            this.LogsSplitContainer.TabIndex = 13;
            this.LogsSplitContainer.SplitterDistance = 548;
            // LeftLogsSplitContainer
            this.LeftLogsSplitContainer.Panel1.Controls.Add(this.FullLogBox);
            this.LeftLogsSplitContainer.Panel1.Controls.Add(this.label8);
            this.LeftLogsSplitContainer.Panel2.Controls.Add(this.MessageLogBox);
            this.LeftLogsSplitContainer.Panel2.Controls.Add(this.label9);
            this.LeftLogsSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftLogsSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.LeftLogsSplitContainer.Name = "LeftLogsSplitContainer";
            this.LeftLogsSplitContainer.TabIndex = 0;
            this.LeftLogsSplitContainer.SplitterDistance = 220;
            this.LeftLogsSplitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.LeftLogsSplitContainer_SplitterMoved);
            // FullLogBox
            this.FullLogBox.Multiline = true;
            this.FullLogBox.ReadOnly = true;
            this.FullLogBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.FullLogBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FullLogBox.Name = "FullLogBox";
            this.FullLogBox.TabIndex = 0;
            // label8
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Name = "label8";
            this.label8.Text = "Sunucu Kaydı";
            // MessageLogBox
            this.MessageLogBox.Multiline = true;
            this.MessageLogBox.ReadOnly = true;
            this.MessageLogBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.MessageLogBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MessageLogBox.Name = "MessageLogBox";
            this.MessageLogBox.TabIndex = 0;
            // label9
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.Name = "label9";
            this.label9.Text = "Mesajlar";
            // tabControl1
            this.tabControl1.Controls.Add(this.PlayersTabPage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 0;
            // PlayersTabPage
            this.PlayersTabPage.Controls.Add(this.label10);
            this.PlayersTabPage.Controls.Add(this.ConnectedPlayersListBox);
            this.PlayersTabPage.Controls.Add(this.Teleport);
            this.PlayersTabPage.Controls.Add(this.tplayer1);
            this.PlayersTabPage.Controls.Add(this.tplayer2);
            this.PlayersTabPage.Controls.Add(this.tabControl4);
            this.PlayersTabPage.Name = "PlayersTabPage";
            this.PlayersTabPage.Text = "Oyuncular";
            this.PlayersTabPage.TabIndex = 0;
            // label10
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 4);
            this.label10.Name = "label10";
            this.label10.Text = "Bağlı Oyuncular";
            // ConnectedPlayersListBox
            this.ConnectedPlayersListBox.ContextMenuStrip = this.contextMenuStrip1;
            this.ConnectedPlayersListBox.Location = new System.Drawing.Point(4, 22);
            this.ConnectedPlayersListBox.Name = "ConnectedPlayersListBox";
            this.ConnectedPlayersListBox.Size = new System.Drawing.Size(162, 251);
            this.ConnectedPlayersListBox.TabIndex = 0;
            this.ConnectedPlayersListBox.SelectedIndexChanged += new System.EventHandler(this.ConnectedPlayersListBox_SelectedIndexChanged);
            // Teleport
            this.Teleport.Enabled = false;
            this.Teleport.Location = new System.Drawing.Point(4, 280);
            this.Teleport.Name = "Teleport";
            this.Teleport.Size = new System.Drawing.Size(80, 25);
            this.Teleport.TabIndex = 1;
            this.Teleport.Text = "Işınla";
            this.Teleport.Click += new System.EventHandler(this.Teleport_Click);
            // tplayer1
            this.tplayer1.AutoSize = true;
            this.tplayer1.Location = new System.Drawing.Point(88, 286);
            this.tplayer1.Name = "tplayer1";
            // tplayer2
            this.tplayer2.AutoSize = true;
            this.tplayer2.Location = new System.Drawing.Point(4, 312);
            this.tplayer2.Name = "tplayer2";
            this.tplayer2.Visible = false;
            // tabControl4
            this.tabControl4.Controls.Add(this.tabPage5);
            this.tabControl4.Controls.Add(this.tabPage6);
            this.tabControl4.Controls.Add(this.tabPage7);
            this.tabControl4.Location = new System.Drawing.Point(170, 4);
            this.tabControl4.Name = "tabControl4";
            this.tabControl4.Size = new System.Drawing.Size(234, 334);
            this.tabControl4.TabIndex = 2;
            // tabPage5
            this.tabPage5.Controls.Add(this.label11);
            this.tabPage5.Controls.Add(this.AllPlayersListBox);
            this.tabPage5.Controls.Add(this.EditPlayerButton);
            this.tabPage5.Controls.Add(this.PardonPlayerButton);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Oyuncular";
            this.tabPage5.TabIndex = 0;
            // tabPage6
            this.tabPage6.Controls.Add(this.lol);
            this.tabPage6.Controls.Add(this.WhiteListBox);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "Beyaz Liste";
            this.tabPage6.TabIndex = 1;
            // tabPage7
            this.tabPage7.Controls.Add(this.label5);
            this.tabPage7.Controls.Add(this.listBox2);
            this.tabPage7.Controls.Add(this.label7);
            this.tabPage7.Controls.Add(this.listBox3);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "Op / Ban";
            this.tabPage7.TabIndex = 2;
            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 4);
            this.label11.Name = "label11";
            this.label11.Text = "Tüm Oyuncular";
            // AllPlayersListBox
            this.AllPlayersListBox.Location = new System.Drawing.Point(4, 22);
            this.AllPlayersListBox.Name = "AllPlayersListBox";
            this.AllPlayersListBox.Size = new System.Drawing.Size(218, 238);
            this.AllPlayersListBox.TabIndex = 0;
            this.AllPlayersListBox.SelectedIndexChanged += new System.EventHandler(this.AllPlayersListBox_SelectedIndexChanged);
            // EditPlayerButton
            this.EditPlayerButton.Location = new System.Drawing.Point(4, 272);
            this.EditPlayerButton.Name = "EditPlayerButton";
            this.EditPlayerButton.Size = new System.Drawing.Size(106, 25);
            this.EditPlayerButton.TabIndex = 1;
            this.EditPlayerButton.Text = "Düzenle";
            this.EditPlayerButton.Click += new System.EventHandler(this.EditPlayerButton_Click);
            // PardonPlayerButton
            this.PardonPlayerButton.Location = new System.Drawing.Point(116, 272);
            this.PardonPlayerButton.Name = "PardonPlayerButton";
            this.PardonPlayerButton.Size = new System.Drawing.Size(106, 25);
            this.PardonPlayerButton.TabIndex = 2;
            this.PardonPlayerButton.Text = "Affet (pardon)";
            this.PardonPlayerButton.Click += new System.EventHandler(this.PardonPlayerButton_Click);
            // lol
            this.lol.AutoSize = true;
            this.lol.Location = new System.Drawing.Point(4, 4);
            this.lol.Name = "lol";
            this.lol.Text = "Beyaz listedeki oyuncular:";
            // WhiteListBox
            this.WhiteListBox.ContextMenuStrip = this.contextMenuStrip2;
            this.WhiteListBox.Location = new System.Drawing.Point(4, 22);
            this.WhiteListBox.Name = "WhiteListBox";
            this.WhiteListBox.Size = new System.Drawing.Size(218, 277);
            this.WhiteListBox.TabIndex = 0;
            this.WhiteListBox.SelectedIndexChanged += new System.EventHandler(this.WhiteListBox_SelectedIndexChanged);
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 4);
            this.label5.Name = "label5";
            this.label5.Text = "Oplar:";
            // listBox2
            this.listBox2.ContextMenuStrip = this.contextMenuStrip3;
            this.listBox2.Location = new System.Drawing.Point(4, 22);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(218, 121);
            this.listBox2.TabIndex = 0;
            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 156);
            this.label7.Name = "label7";
            this.label7.Text = "Yasaklı oyuncular:";
            // listBox3
            this.listBox3.ContextMenuStrip = this.contextMenuStrip4;
            this.listBox3.Location = new System.Drawing.Point(4, 174);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(218, 121);
            this.listBox3.TabIndex = 1;
            // label45
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 525);
            this.label45.Name = "label45";
            this.label45.Text = "Komut Gönder:";
            // CommandBox
            this.CommandBox.Location = new System.Drawing.Point(110, 522);
            this.CommandBox.Name = "CommandBox";
            this.CommandBox.Size = new System.Drawing.Size(315, 20);
            this.CommandBox.TabIndex = 14;
            this.CommandBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CommandBox_KeyUp);
            this.CommandBox.TextChanged += new System.EventHandler(this.CommandBox_TextChanged);
            // say
            this.say.Location = new System.Drawing.Point(432, 523);
            this.say.Name = "say";
            this.say.Size = new System.Drawing.Size(157, 20);
            this.say.TabIndex = 15;
            this.say.Text = "Herkese söyle (say)";
            // AddCommandButton
            this.AddCommandButton.Location = new System.Drawing.Point(590, 520);
            this.AddCommandButton.Name = "AddCommandButton";
            this.AddCommandButton.Size = new System.Drawing.Size(97, 24);
            this.AddCommandButton.TabIndex = 16;
            this.AddCommandButton.Text = "Düğme Ekle";
            this.AddCommandButton.Click += new System.EventHandler(this.AddCommandButton_Click);
            // RemoveCommandButton
            this.RemoveCommandButton.Location = new System.Drawing.Point(689, 520);
            this.RemoveCommandButton.Name = "RemoveCommandButton";
            this.RemoveCommandButton.Size = new System.Drawing.Size(97, 24);
            this.RemoveCommandButton.TabIndex = 17;
            this.RemoveCommandButton.Text = "Düğme Sil";
            this.RemoveCommandButton.Click += new System.EventHandler(this.RemoveCommandButton_Click);
            // AddTabPageButton
            this.AddTabPageButton.Location = new System.Drawing.Point(788, 520);
            this.AddTabPageButton.Name = "AddTabPageButton";
            this.AddTabPageButton.Size = new System.Drawing.Size(97, 24);
            this.AddTabPageButton.TabIndex = 18;
            this.AddTabPageButton.Text = "Sayfa Ekle";
            this.AddTabPageButton.Click += new System.EventHandler(this.AddTabPageButton_Click);
            // RemoveTabPageButton
            this.RemoveTabPageButton.Location = new System.Drawing.Point(887, 520);
            this.RemoveTabPageButton.Name = "RemoveTabPageButton";
            this.RemoveTabPageButton.Size = new System.Drawing.Size(98, 24);
            this.RemoveTabPageButton.TabIndex = 19;
            this.RemoveTabPageButton.Text = "Sayfa Sil";
            this.RemoveTabPageButton.Click += new System.EventHandler(this.RemoveTabPageButton_Click);
            // CommandsTabControl
            this.CommandsTabControl.Controls.Add(this.DefaultTabPage);
            this.CommandsTabControl.Location = new System.Drawing.Point(6, 548);
            this.CommandsTabControl.Name = "CommandsTabControl";
            this.CommandsTabControl.Size = new System.Drawing.Size(700, 108);
            this.CommandsTabControl.TabIndex = 20;
            this.CommandsTabControl.SelectedIndexChanged += new System.EventHandler(this.CommandsTabControl_SelectedIndexChanged);
            // DefaultTabPage
            this.DefaultTabPage.Controls.Add(this.TellButton);
            this.DefaultTabPage.Controls.Add(this.BanButton);
            this.DefaultTabPage.Controls.Add(this.SayButton);
            this.DefaultTabPage.Controls.Add(this.PardonButton);
            this.DefaultTabPage.Controls.Add(this.DeOpButton);
            this.DefaultTabPage.Controls.Add(this.OpButton);
            this.DefaultTabPage.Controls.Add(this.ListButton);
            this.DefaultTabPage.Controls.Add(this.KickButton);
            this.DefaultTabPage.Controls.Add(this.TeleportButton);
            this.DefaultTabPage.Controls.Add(this.SetGameModeButton);
            this.DefaultTabPage.Controls.Add(this.SaveAllButton);
            this.DefaultTabPage.Controls.Add(this.ServerHelpButton);
            this.DefaultTabPage.Name = "DefaultTabPage";
            this.DefaultTabPage.Text = "Default";
            this.DefaultTabPage.TabIndex = 0;
            // TellButton
            this.TellButton.Location = new System.Drawing.Point(2, 6);
            this.TellButton.Name = "TellButton";
            this.TellButton.Size = new System.Drawing.Size(110, 28);
            this.TellButton.TabIndex = 0;
            this.TellButton.Text = "Fısılda (tell)";
            this.TellButton.Click += new System.EventHandler(this.TellButton_Click);
            // BanButton
            this.BanButton.Location = new System.Drawing.Point(116, 6);
            this.BanButton.Name = "BanButton";
            this.BanButton.Size = new System.Drawing.Size(110, 28);
            this.BanButton.TabIndex = 1;
            this.BanButton.Text = "Yasakla (ban)";
            this.BanButton.Click += new System.EventHandler(this.BanButton_Click);
            // SayButton
            this.SayButton.Location = new System.Drawing.Point(230, 6);
            this.SayButton.Name = "SayButton";
            this.SayButton.Size = new System.Drawing.Size(110, 28);
            this.SayButton.TabIndex = 2;
            this.SayButton.Text = "Duyur (say)";
            this.SayButton.Click += new System.EventHandler(this.SayButton_Click);
            // PardonButton
            this.PardonButton.Location = new System.Drawing.Point(344, 6);
            this.PardonButton.Name = "PardonButton";
            this.PardonButton.Size = new System.Drawing.Size(110, 28);
            this.PardonButton.TabIndex = 3;
            this.PardonButton.Text = "Affet (pardon)";
            this.PardonButton.Click += new System.EventHandler(this.PardonButton_Click);
            // DeOpButton
            this.DeOpButton.Location = new System.Drawing.Point(458, 6);
            this.DeOpButton.Name = "DeOpButton";
            this.DeOpButton.Size = new System.Drawing.Size(110, 28);
            this.DeOpButton.TabIndex = 4;
            this.DeOpButton.Text = "Op Al (deop)";
            this.DeOpButton.Click += new System.EventHandler(this.DeOpButton_Click);
            // OpButton
            this.OpButton.Location = new System.Drawing.Point(572, 6);
            this.OpButton.Name = "OpButton";
            this.OpButton.Size = new System.Drawing.Size(110, 28);
            this.OpButton.TabIndex = 5;
            this.OpButton.Text = "Op Ver (op)";
            this.OpButton.Click += new System.EventHandler(this.OpButton_Click);
            // ListButton
            this.ListButton.Location = new System.Drawing.Point(2, 42);
            this.ListButton.Name = "ListButton";
            this.ListButton.Size = new System.Drawing.Size(110, 28);
            this.ListButton.TabIndex = 6;
            this.ListButton.Text = "Liste (list)";
            this.ListButton.Click += new System.EventHandler(this.ListButton_Click);
            // KickButton
            this.KickButton.Location = new System.Drawing.Point(116, 42);
            this.KickButton.Name = "KickButton";
            this.KickButton.Size = new System.Drawing.Size(110, 28);
            this.KickButton.TabIndex = 7;
            this.KickButton.Text = "At (kick)";
            this.KickButton.Click += new System.EventHandler(this.KickButton_Click);
            // TeleportButton
            this.TeleportButton.Location = new System.Drawing.Point(230, 42);
            this.TeleportButton.Name = "TeleportButton";
            this.TeleportButton.Size = new System.Drawing.Size(110, 28);
            this.TeleportButton.TabIndex = 8;
            this.TeleportButton.Text = "Işınla (tp)";
            this.TeleportButton.Click += new System.EventHandler(this.TeleportButton_Click);
            // SetGameModeButton
            this.SetGameModeButton.Location = new System.Drawing.Point(344, 42);
            this.SetGameModeButton.Name = "SetGameModeButton";
            this.SetGameModeButton.Size = new System.Drawing.Size(110, 28);
            this.SetGameModeButton.TabIndex = 9;
            this.SetGameModeButton.Text = "Oyun Modu";
            this.SetGameModeButton.Click += new System.EventHandler(this.SetGameModeButton_Click);
            // SaveAllButton
            this.SaveAllButton.Location = new System.Drawing.Point(458, 42);
            this.SaveAllButton.Name = "SaveAllButton";
            this.SaveAllButton.Size = new System.Drawing.Size(110, 28);
            this.SaveAllButton.TabIndex = 10;
            this.SaveAllButton.Text = "Kaydet (save-all)";
            this.SaveAllButton.Click += new System.EventHandler(this.SaveAllButton_Click);
            // ServerHelpButton
            this.ServerHelpButton.Location = new System.Drawing.Point(572, 42);
            this.ServerHelpButton.Name = "ServerHelpButton";
            this.ServerHelpButton.Size = new System.Drawing.Size(110, 28);
            this.ServerHelpButton.TabIndex = 11;
            this.ServerHelpButton.Text = "Yardım (help)";
            this.ServerHelpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // label70
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(714, 551);
            this.label70.Name = "label70";
            this.label70.Text = "Zamanlı Başlat / Durdur";
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(714, 577);
            this.label1.Name = "label1";
            this.label1.Text = "Başlangıç:";
            // StartTimePicker
            this.StartTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.StartTimePicker.ShowUpDown = true;
            this.StartTimePicker.Location = new System.Drawing.Point(785, 574);
            this.StartTimePicker.Name = "StartTimePicker";
            this.StartTimePicker.Size = new System.Drawing.Size(105, 20);
            this.StartTimePicker.TabIndex = 21;
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(714, 605);
            this.label2.Name = "label2";
            this.label2.Text = "Bitiş:";
            // EndTimePicker
            this.EndTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.EndTimePicker.ShowUpDown = true;
            this.EndTimePicker.Location = new System.Drawing.Point(785, 602);
            this.EndTimePicker.Name = "EndTimePicker";
            this.EndTimePicker.Size = new System.Drawing.Size(105, 20);
            this.EndTimePicker.TabIndex = 22;
            // StartTimerButton
            this.StartTimerButton.Location = new System.Drawing.Point(897, 572);
            this.StartTimerButton.Name = "StartTimerButton";
            this.StartTimerButton.Size = new System.Drawing.Size(88, 24);
            this.StartTimerButton.TabIndex = 23;
            this.StartTimerButton.Text = "Başlat";
            this.StartTimerButton.Click += new System.EventHandler(this.StartTimerButton_Click);
            // StopTimerButton
            this.StopTimerButton.Location = new System.Drawing.Point(897, 600);
            this.StopTimerButton.Name = "StopTimerButton";
            this.StopTimerButton.Size = new System.Drawing.Size(88, 24);
            this.StopTimerButton.TabIndex = 24;
            this.StopTimerButton.Text = "Durdur";
            this.StopTimerButton.Click += new System.EventHandler(this.StopTimerButton_Click);
            // panel15
            this.panel15.Controls.Add(this.label33);
            this.panel15.Controls.Add(this.radioButton32);
            this.panel15.Controls.Add(this.radioButton31);
            this.panel15.Location = new System.Drawing.Point(6, 4);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(250, 28);
            this.panel15.TabIndex = 0;
            // label33
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(3, 7);
            this.label33.Name = "label33";
            this.label33.Text = "Dil:";
            // radioButton32
            this.radioButton32.Location = new System.Drawing.Point(40, 5);
            this.radioButton32.Name = "radioButton32";
            this.radioButton32.Size = new System.Drawing.Size(66, 20);
            this.radioButton32.TabIndex = 0;
            this.radioButton32.Text = "Türkçe";
            this.radioButton32.CheckedChanged += new System.EventHandler(this.radioButton32_CheckedChanged);
            // radioButton31
            this.radioButton31.Location = new System.Drawing.Point(125, 5);
            this.radioButton31.Name = "radioButton31";
            this.radioButton31.Size = new System.Drawing.Size(73, 20);
            this.radioButton31.TabIndex = 1;
            this.radioButton31.Text = "English";
            this.radioButton31.CheckedChanged += new System.EventHandler(this.radioButton31_CheckedChanged);
            // label48
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(266, 11);
            this.label48.Name = "label48";
            this.label48.Text = "Sunucu Belleği (MB):";
            // ram
            this.ram.Location = new System.Drawing.Point(400, 8);
            this.ram.Name = "ram";
            this.ram.Size = new System.Drawing.Size(70, 20);
            this.ram.TabIndex = 1;
            // button4
            this.button4.Location = new System.Drawing.Point(474, 6);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 24);
            this.button4.TabIndex = 2;
            this.button4.Text = "Kaydet";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // button18
            this.button18.Location = new System.Drawing.Point(560, 6);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(150, 24);
            this.button18.TabIndex = 3;
            this.button18.Text = "Minecraft'ı Aç";
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // button6
            this.button6.Location = new System.Drawing.Point(716, 6);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(100, 24);
            this.button6.TabIndex = 4;
            this.button6.Text = "Bilgi";
            this.button6.Click += new System.EventHandler(this.button6_Click_1);
            // button22
            this.button22.Location = new System.Drawing.Point(822, 6);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(100, 24);
            this.button22.TabIndex = 5;
            this.button22.Text = "Hakkında";
            this.button22.Click += new System.EventHandler(this.button22_Click);
            // label34
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(6, 41);
            this.label34.Name = "label34";
            this.label34.Text = "Sürümünüz:";
            // versioncuk
            this.versioncuk.Location = new System.Drawing.Point(80, 41);
            this.versioncuk.Name = "versioncuk";
            this.versioncuk.Size = new System.Drawing.Size(120, 15);
            // label43
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(210, 41);
            this.label43.Name = "label43";
            this.label43.Text = "Son Sürüm:";
            // version
            this.version.Location = new System.Drawing.Point(285, 41);
            this.version.Name = "version";
            this.version.Size = new System.Drawing.Size(120, 15);
            // label47
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(415, 41);
            this.label47.Name = "label47";
            this.label47.Text = "Etkinleştirme:";
            this.label47.Click += new System.EventHandler(this.label47_Click);
            // active
            this.active.Location = new System.Drawing.Point(505, 41);
            this.active.Name = "active";
            this.active.Size = new System.Drawing.Size(120, 15);
            this.active.Text = "Etkin değil";
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(640, 41);
            this.label4.Name = "label4";
            this.label4.Text = "Web Sitesi:";
            // linkLabel2
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(715, 41);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Text = "www.server-tools.example";
            this.linkLabel2.TabIndex = 6;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // listBox7
            this.listBox7.Name = "listBox7";
            this.listBox7.Visible = false;
            // tabControl3
            this.tabControl3.Controls.Add(this.tabPage3);
            this.tabControl3.Location = new System.Drawing.Point(6, 62);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.Size = new System.Drawing.Size(980, 570);
            this.tabControl3.TabIndex = 7;
            // tabPage3
            this.tabPage3.Controls.Add(this.panel1);
            this.tabPage3.Controls.Add(this.panel2);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Controls.Add(this.panel5);
            this.tabPage3.Controls.Add(this.panel6);
            this.tabPage3.Controls.Add(this.panel7);
            this.tabPage3.Controls.Add(this.panel8);
            this.tabPage3.Controls.Add(this.panel9);
            this.tabPage3.Controls.Add(this.panel10);
            this.tabPage3.Controls.Add(this.panel11);
            this.tabPage3.Controls.Add(this.panel12);
            this.tabPage3.Controls.Add(this.panel13);
            this.tabPage3.Controls.Add(this.panel14);
            this.tabPage3.Controls.Add(this.linkLabel1);
            this.tabPage3.Controls.Add(this.label23);
            this.tabPage3.Controls.Add(this.ip);
            this.tabPage3.Controls.Add(this.label29);
            this.tabPage3.Controls.Add(this.port);
            this.tabPage3.Controls.Add(this.label24);
            this.tabPage3.Controls.Add(this.name3);
            this.tabPage3.Controls.Add(this.label28);
            this.tabPage3.Controls.Add(this.maxoyuncu);
            this.tabPage3.Controls.Add(this.label27);
            this.tabPage3.Controls.Add(this.wdistance);
            this.tabPage3.Controls.Add(this.label30);
            this.tabPage3.Controls.Add(this.maxbuild);
            this.tabPage3.Controls.Add(this.label25);
            this.tabPage3.Controls.Add(this.motd);
            this.tabPage3.Controls.Add(this.serveroff);
            this.tabPage3.Controls.Add(this.serveron);
            this.tabPage3.Controls.Add(this.label38);
            this.tabPage3.Controls.Add(this.bukkitoff);
            this.tabPage3.Controls.Add(this.bukkiton);
            this.tabPage3.Controls.Add(this.label39);
            this.tabPage3.Controls.Add(this.worldoff);
            this.tabPage3.Controls.Add(this.worldon);
            this.tabPage3.Controls.Add(this.label40);
            this.tabPage3.Controls.Add(this.button2);
            this.tabPage3.Controls.Add(this.button7);
            this.tabPage3.Controls.Add(this.button12);
            this.tabPage3.Controls.Add(this.button3);
            this.tabPage3.Controls.Add(this.button17);
            this.tabPage3.Controls.Add(this.button5);
            this.tabPage3.Controls.Add(this.button16);
            this.tabPage3.Controls.Add(this.Zorluk);
            this.tabPage3.Controls.Add(this.label26);
            this.tabPage3.Controls.Add(this.allownether1);
            this.tabPage3.Controls.Add(this.levelname2);
            this.tabPage3.Controls.Add(this.enablequery3);
            this.tabPage3.Controls.Add(this.allowflight4);
            this.tabPage3.Controls.Add(this.serverport5);
            this.tabPage3.Controls.Add(this.leveltype6);
            this.tabPage3.Controls.Add(this.enablercon7);
            this.tabPage3.Controls.Add(this.serverip9);
            this.tabPage3.Controls.Add(this.maxbuildheight10);
            this.tabPage3.Controls.Add(this.spawnnpcs11);
            this.tabPage3.Controls.Add(this.whitelist12);
            this.tabPage3.Controls.Add(this.spawnanimals13);
            this.tabPage3.Controls.Add(this.onlinemode);
            this.tabPage3.Controls.Add(this.pvp);
            this.tabPage3.Controls.Add(this.difficulty16);
            this.tabPage3.Controls.Add(this.gamemode17);
            this.tabPage3.Controls.Add(this.maxplayers18);
            this.tabPage3.Controls.Add(this.spawnmonsters19);
            this.tabPage3.Controls.Add(this.generatestructures20);
            this.tabPage3.Controls.Add(this.viewdistance21);
            this.tabPage3.Controls.Add(this.motda);
            this.tabPage3.Controls.Add(this.listBox1);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "server.properties";
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Click += new System.EventHandler(this.tabPage3_Click);
            // panel1
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.radioButton1);
            this.panel1.Controls.Add(this.radioButton2);
            this.panel1.Controls.Add(this.label53);
            this.panel1.Location = new System.Drawing.Point(6, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(620, 26);
            this.panel1.TabIndex = 0;
            // checkBox1
            this.checkBox1.Location = new System.Drawing.Point(6, 6);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // label12
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(26, 6);
            this.label12.Name = "label12";
            this.label12.Text = "Nether'e İzin Ver";
            // radioButton1
            this.radioButton1.Location = new System.Drawing.Point(170, 4);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(52, 20);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.Text = "Evet";
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // radioButton2
            this.radioButton2.Location = new System.Drawing.Point(235, 4);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(59, 20);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Text = "Hayır";
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // label53
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(305, 6);
            this.label53.Name = "label53";
            this.label53.Text = "Oyuncular Nether'e gidebilir.";
            // panel2
            this.panel2.Controls.Add(this.checkBox2);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.radioButton4);
            this.panel2.Controls.Add(this.radioButton3);
            this.panel2.Controls.Add(this.label54);
            this.panel2.Location = new System.Drawing.Point(6, 33);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(620, 26);
            this.panel2.TabIndex = 1;
            // checkBox2
            this.checkBox2.Location = new System.Drawing.Point(6, 6);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(15, 14);
            this.checkBox2.TabIndex = 0;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(26, 6);
            this.label13.Name = "label13";
            this.label13.Text = "Query";
            // radioButton4
            this.radioButton4.Location = new System.Drawing.Point(170, 4);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(52, 20);
            this.radioButton4.TabIndex = 1;
            this.radioButton4.Text = "Evet";
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // radioButton3
            this.radioButton3.Location = new System.Drawing.Point(235, 4);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(59, 20);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Text = "Hayır";
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // label54
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(305, 6);
            this.label54.Name = "label54";
            this.label54.Text = "Sorgu araçları sunucu durumunu okuyabilir.";
            // panel3
            this.panel3.Controls.Add(this.checkBox3);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.radioButton6);
            this.panel3.Controls.Add(this.radioButton5);
            this.panel3.Controls.Add(this.label55);
            this.panel3.Location = new System.Drawing.Point(6, 60);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(620, 26);
            this.panel3.TabIndex = 2;
            // checkBox3
            this.checkBox3.Location = new System.Drawing.Point(6, 6);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(15, 14);
            this.checkBox3.TabIndex = 0;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // label17
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(26, 6);
            this.label17.Name = "label17";
            this.label17.Text = "Uçmaya İzin Ver";
            // radioButton6
            this.radioButton6.Location = new System.Drawing.Point(170, 4);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(52, 20);
            this.radioButton6.TabIndex = 1;
            this.radioButton6.Text = "Evet";
            this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            // radioButton5
            this.radioButton5.Location = new System.Drawing.Point(235, 4);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(59, 20);
            this.radioButton5.TabIndex = 2;
            this.radioButton5.Text = "Hayır";
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // label55
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(305, 6);
            this.label55.Name = "label55";
            this.label55.Text = "Oyuncular hayatta kalma modunda uçabilir.";
            // panel4
            this.panel4.Controls.Add(this.checkBox4);
            this.panel4.Controls.Add(this.label19);
            this.panel4.Controls.Add(this.radioButton8);
            this.panel4.Controls.Add(this.radioButton7);
            this.panel4.Controls.Add(this.label56);
            this.panel4.Location = new System.Drawing.Point(6, 87);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(620, 26);
            this.panel4.TabIndex = 3;
            // checkBox4
            this.checkBox4.Location = new System.Drawing.Point(6, 6);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(15, 14);
            this.checkBox4.TabIndex = 0;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // label19
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(26, 6);
            this.label19.Name = "label19";
            this.label19.Text = "RCON";
            // radioButton8
            this.radioButton8.Location = new System.Drawing.Point(170, 4);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(52, 20);
            this.radioButton8.TabIndex = 1;
            this.radioButton8.Text = "Evet";
            this.radioButton8.CheckedChanged += new System.EventHandler(this.radioButton8_CheckedChanged);
            // radioButton7
            this.radioButton7.Location = new System.Drawing.Point(235, 4);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(59, 20);
            this.radioButton7.TabIndex = 2;
            this.radioButton7.Text = "Hayır";
            this.radioButton7.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
            // label56
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(305, 6);
            this.label56.Name = "label56";
            this.label56.Text = "Uzaktan konsola izin verir.";
            // panel5
            this.panel5.Controls.Add(this.checkBox5);
            this.panel5.Controls.Add(this.label21);
            this.panel5.Controls.Add(this.radioButton10);
            this.panel5.Controls.Add(this.radioButton9);
            this.panel5.Controls.Add(this.label57);
            this.panel5.Location = new System.Drawing.Point(6, 114);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(620, 26);
            this.panel5.TabIndex = 4;
            // checkBox5
            this.checkBox5.Location = new System.Drawing.Point(6, 6);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(15, 14);
            this.checkBox5.TabIndex = 0;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // label21
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(26, 6);
            this.label21.Name = "label21";
            this.label21.Text = "NPC";
            // radioButton10
            this.radioButton10.Location = new System.Drawing.Point(170, 4);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(52, 20);
            this.radioButton10.TabIndex = 1;
            this.radioButton10.Text = "Evet";
            this.radioButton10.CheckedChanged += new System.EventHandler(this.radioButton10_CheckedChanged);
            // radioButton9
            this.radioButton9.Location = new System.Drawing.Point(235, 4);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(59, 20);
            this.radioButton9.TabIndex = 2;
            this.radioButton9.Text = "Hayır";
            this.radioButton9.CheckedChanged += new System.EventHandler(this.radioButton9_CheckedChanged);
            // label57
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(305, 6);
            this.label57.Name = "label57";
            this.label57.Text = "Köylüler dünyada görünür.";
            // panel6
            this.panel6.Controls.Add(this.checkBox6);
            this.panel6.Controls.Add(this.label22);
            this.panel6.Controls.Add(this.radioButton12);
            this.panel6.Controls.Add(this.radioButton11);
            this.panel6.Controls.Add(this.label58);
            this.panel6.Location = new System.Drawing.Point(6, 141);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(620, 26);
            this.panel6.TabIndex = 5;
            // checkBox6
            this.checkBox6.Location = new System.Drawing.Point(6, 6);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(15, 14);
            this.checkBox6.TabIndex = 0;
            this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
            // label22
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(26, 6);
            this.label22.Name = "label22";
            this.label22.Text = "White-List";
            // radioButton12
            this.radioButton12.Location = new System.Drawing.Point(170, 4);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(52, 20);
            this.radioButton12.TabIndex = 1;
            this.radioButton12.Text = "Evet";
            this.radioButton12.CheckedChanged += new System.EventHandler(this.radioButton12_CheckedChanged);
            // radioButton11
            this.radioButton11.Location = new System.Drawing.Point(235, 4);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(59, 20);
            this.radioButton11.TabIndex = 2;
            this.radioButton11.Text = "Hayır";
            this.radioButton11.CheckedChanged += new System.EventHandler(this.radioButton11_CheckedChanged);
            // label58
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(305, 6);
            this.label58.Name = "label58";
            this.label58.Text = "Yalnız beyaz listedeki oyuncular girebilir.";
            // panel7
            this.panel7.Controls.Add(this.checkBox7);
            this.panel7.Controls.Add(this.label20);
            this.panel7.Controls.Add(this.radioButton14);
            this.panel7.Controls.Add(this.radioButton13);
            this.panel7.Controls.Add(this.label59);
            this.panel7.Location = new System.Drawing.Point(6, 168);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(620, 26);
            this.panel7.TabIndex = 6;
            // checkBox7
            this.checkBox7.Location = new System.Drawing.Point(6, 6);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(15, 14);
            this.checkBox7.TabIndex = 0;
            this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
            // label20
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(26, 6);
            this.label20.Name = "label20";
            this.label20.Text = "Hayvanlar Doğsun";
            // radioButton14
            this.radioButton14.Location = new System.Drawing.Point(170, 4);
            this.radioButton14.Name = "radioButton14";
            this.radioButton14.Size = new System.Drawing.Size(52, 20);
            this.radioButton14.TabIndex = 1;
            this.radioButton14.Text = "Evet";
            this.radioButton14.CheckedChanged += new System.EventHandler(this.radioButton14_CheckedChanged);
            // radioButton13
            this.radioButton13.Location = new System.Drawing.Point(235, 4);
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.Size = new System.Drawing.Size(59, 20);
            this.radioButton13.TabIndex = 2;
            this.radioButton13.Text = "Hayır";
            this.radioButton13.CheckedChanged += new System.EventHandler(this.radioButton13_CheckedChanged);
            // label59
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(305, 6);
            this.label59.Name = "label59";
            this.label59.Text = "Hayvanlar dünyada görünür.";
            // panel8
            this.panel8.Controls.Add(this.checkBox8);
            this.panel8.Controls.Add(this.label18);
            this.panel8.Controls.Add(this.radioButton16);
            this.panel8.Controls.Add(this.radioButton15);
            this.panel8.Controls.Add(this.label60);
            this.panel8.Location = new System.Drawing.Point(6, 195);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(620, 26);
            this.panel8.TabIndex = 7;
            // checkBox8
            this.checkBox8.Location = new System.Drawing.Point(6, 6);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(15, 14);
            this.checkBox8.TabIndex = 0;
            this.checkBox8.CheckedChanged += new System.EventHandler(this.checkBox8_CheckedChanged);
            // label18
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(26, 6);
            this.label18.Name = "label18";
            this.label18.Text = "Online Mode";
            // radioButton16
            this.radioButton16.Location = new System.Drawing.Point(170, 4);
            this.radioButton16.Name = "radioButton16";
            this.radioButton16.Size = new System.Drawing.Size(52, 20);
            this.radioButton16.TabIndex = 1;
            this.radioButton16.Text = "Evet";
            this.radioButton16.CheckedChanged += new System.EventHandler(this.radioButton16_CheckedChanged);
            // radioButton15
            this.radioButton15.Location = new System.Drawing.Point(235, 4);
            this.radioButton15.Name = "radioButton15";
            this.radioButton15.Size = new System.Drawing.Size(59, 20);
            this.radioButton15.TabIndex = 2;
            this.radioButton15.Text = "Hayır";
            this.radioButton15.CheckedChanged += new System.EventHandler(this.radioButton15_CheckedChanged);
            // label60
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(305, 6);
            this.label60.Name = "label60";
            this.label60.Text = "Oyuncular hesap sunucularıyla doğrulanır.";
            // panel9
            this.panel9.Controls.Add(this.checkBox9);
            this.panel9.Controls.Add(this.label16);
            this.panel9.Controls.Add(this.radioButton18);
            this.panel9.Controls.Add(this.radioButton17);
            this.panel9.Controls.Add(this.label61);
            this.panel9.Location = new System.Drawing.Point(6, 222);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(620, 26);
            this.panel9.TabIndex = 8;
            // checkBox9
            this.checkBox9.Location = new System.Drawing.Point(6, 6);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(15, 14);
            this.checkBox9.TabIndex = 0;
            this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox9_CheckedChanged);
            // label16
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(26, 6);
            this.label16.Name = "label16";
            this.label16.Text = "PvP";
            // radioButton18
            this.radioButton18.Location = new System.Drawing.Point(170, 4);
            this.radioButton18.Name = "radioButton18";
            this.radioButton18.Size = new System.Drawing.Size(52, 20);
            this.radioButton18.TabIndex = 1;
            this.radioButton18.Text = "Evet";
            this.radioButton18.CheckedChanged += new System.EventHandler(this.radioButton18_CheckedChanged);
            // radioButton17
            this.radioButton17.Location = new System.Drawing.Point(235, 4);
            this.radioButton17.Name = "radioButton17";
            this.radioButton17.Size = new System.Drawing.Size(59, 20);
            this.radioButton17.TabIndex = 2;
            this.radioButton17.Text = "Hayır";
            this.radioButton17.CheckedChanged += new System.EventHandler(this.radioButton17_CheckedChanged);
            // label61
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(305, 6);
            this.label61.Name = "label61";
            this.label61.Text = "Oyuncular birbirine zarar verebilir.";
            // panel10
            this.panel10.Controls.Add(this.checkBox10);
            this.panel10.Controls.Add(this.label14);
            this.panel10.Controls.Add(this.radioButton20);
            this.panel10.Controls.Add(this.radioButton19);
            this.panel10.Controls.Add(this.label62);
            this.panel10.Controls.Add(this.listBox6);
            this.panel10.Location = new System.Drawing.Point(6, 249);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(620, 26);
            this.panel10.TabIndex = 9;
            // checkBox10
            this.checkBox10.Location = new System.Drawing.Point(6, 6);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(15, 14);
            this.checkBox10.TabIndex = 0;
            this.checkBox10.CheckedChanged += new System.EventHandler(this.checkBox10_CheckedChanged);
            // label14
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(26, 6);
            this.label14.Name = "label14";
            this.label14.Text = "Canavarlar Doğsun";
            // radioButton20
            this.radioButton20.Location = new System.Drawing.Point(170, 4);
            this.radioButton20.Name = "radioButton20";
            this.radioButton20.Size = new System.Drawing.Size(52, 20);
            this.radioButton20.TabIndex = 1;
            this.radioButton20.Text = "Evet";
            this.radioButton20.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // radioButton19
            this.radioButton19.Location = new System.Drawing.Point(235, 4);
            this.radioButton19.Name = "radioButton19";
            this.radioButton19.Size = new System.Drawing.Size(59, 20);
            this.radioButton19.TabIndex = 2;
            this.radioButton19.Text = "Hayır";
            this.radioButton19.CheckedChanged += new System.EventHandler(this.radioButton19_CheckedChanged);
            // label62
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(305, 6);
            this.label62.Name = "label62";
            this.label62.Text = "Canavarlar dünyada görünür.";
            // panel11
            this.panel11.Controls.Add(this.checkBox11);
            this.panel11.Controls.Add(this.label15);
            this.panel11.Controls.Add(this.radioButton22);
            this.panel11.Controls.Add(this.radioButton21);
            this.panel11.Controls.Add(this.label63);
            this.panel11.Location = new System.Drawing.Point(6, 276);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(620, 26);
            this.panel11.TabIndex = 10;
            // checkBox11
            this.checkBox11.Location = new System.Drawing.Point(6, 6);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(15, 14);
            this.checkBox11.TabIndex = 0;
            this.checkBox11.CheckedChanged += new System.EventHandler(this.checkBox11_CheckedChanged);
            // label15
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(26, 6);
            this.label15.Name = "label15";
            this.label15.Text = "Yapı Oluştur";
            // radioButton22
            this.radioButton22.Location = new System.Drawing.Point(170, 4);
            this.radioButton22.Name = "radioButton22";
            this.radioButton22.Size = new System.Drawing.Size(52, 20);
            this.radioButton22.TabIndex = 1;
            this.radioButton22.Text = "Evet";
            this.radioButton22.CheckedChanged += new System.EventHandler(this.radioButton22_CheckedChanged);
            // radioButton21
            this.radioButton21.Location = new System.Drawing.Point(235, 4);
            this.radioButton21.Name = "radioButton21";
            this.radioButton21.Size = new System.Drawing.Size(59, 20);
            this.radioButton21.TabIndex = 2;
            this.radioButton21.Text = "Hayır";
            this.radioButton21.CheckedChanged += new System.EventHandler(this.radioButton21_CheckedChanged);
            // label63
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(305, 6);
            this.label63.Name = "label63";
            this.label63.Text = "Köyler ve zindanlar oluşturulur.";
            // listBox6
            this.listBox6.Name = "listBox6";
            this.listBox6.Visible = false;
            // panel12
            this.panel12.Controls.Add(this.label50);
            this.panel12.Controls.Add(this.comboBox1);
            this.panel12.Controls.Add(this.radioButton24);
            this.panel12.Controls.Add(this.radioButton23);
            this.panel12.Controls.Add(this.radioButton25);
            this.panel12.Controls.Add(this.radioButton26);
            this.panel12.Location = new System.Drawing.Point(6, 312);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(620, 28);
            this.panel12.TabIndex = 11;
            // label50
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(6, 7);
            this.label50.Name = "label50";
            this.label50.Text = "Zorluk:";
            // comboBox1
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] {
            "Peaceful",
            "Easy",
            "Normal",
            "Hard"});
            this.comboBox1.Location = new System.Drawing.Point(100, 4);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(110, 21);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // radioButton24
            this.radioButton24.Location = new System.Drawing.Point(225, 4);
            this.radioButton24.Name = "radioButton24";
            this.radioButton24.Size = new System.Drawing.Size(80, 20);
            this.radioButton24.TabIndex = 1;
            this.radioButton24.Text = "Barışçıl";
            // radioButton23
            this.radioButton23.Location = new System.Drawing.Point(315, 4);
            this.radioButton23.Name = "radioButton23";
            this.radioButton23.Size = new System.Drawing.Size(59, 20);
            this.radioButton23.TabIndex = 2;
            this.radioButton23.Text = "Kolay";
            this.radioButton23.CheckedChanged += new System.EventHandler(this.radioButton23_CheckedChanged);
            // radioButton25
            this.radioButton25.Location = new System.Drawing.Point(384, 4);
            this.radioButton25.Name = "radioButton25";
            this.radioButton25.Size = new System.Drawing.Size(66, 20);
            this.radioButton25.TabIndex = 3;
            this.radioButton25.Text = "Normal";
            // radioButton26
            this.radioButton26.Location = new System.Drawing.Point(460, 4);
            this.radioButton26.Name = "radioButton26";
            this.radioButton26.Size = new System.Drawing.Size(45, 20);
            this.radioButton26.TabIndex = 4;
            this.radioButton26.Text = "Zor";
            // panel13
            this.panel13.Controls.Add(this.label31);
            this.panel13.Controls.Add(this.comboBox2);
            this.panel13.Controls.Add(this.radioButton28);
            this.panel13.Controls.Add(this.radioButton27);
            this.panel13.Location = new System.Drawing.Point(6, 342);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(620, 28);
            this.panel13.TabIndex = 12;
            // label31
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 7);
            this.label31.Name = "label31";
            this.label31.Text = "Oyun Modu:";
            // comboBox2
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Items.AddRange(new object[] {
            "Survival",
            "Creative"});
            this.comboBox2.Location = new System.Drawing.Point(100, 4);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(110, 21);
            this.comboBox2.TabIndex = 0;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // radioButton28
            this.radioButton28.Location = new System.Drawing.Point(225, 4);
            this.radioButton28.Name = "radioButton28";
            this.radioButton28.Size = new System.Drawing.Size(115, 20);
            this.radioButton28.TabIndex = 1;
            this.radioButton28.Text = "Hayatta Kalma";
            // radioButton27
            this.radioButton27.Location = new System.Drawing.Point(350, 4);
            this.radioButton27.Name = "radioButton27";
            this.radioButton27.Size = new System.Drawing.Size(80, 20);
            this.radioButton27.TabIndex = 2;
            this.radioButton27.Text = "Yaratıcı";
            // panel14
            this.panel14.Controls.Add(this.label32);
            this.panel14.Controls.Add(this.comboBox3);
            this.panel14.Controls.Add(this.radioButton30);
            this.panel14.Controls.Add(this.radioButton29);
            this.panel14.Location = new System.Drawing.Point(6, 372);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(620, 28);
            this.panel14.TabIndex = 13;
            // label32
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 7);
            this.label32.Name = "label32";
            this.label32.Text = "Dünya Tipi:";
            // comboBox3
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.Items.AddRange(new object[] {
            "Default",
            "Flat"});
            this.comboBox3.Location = new System.Drawing.Point(100, 4);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(110, 21);
            this.comboBox3.TabIndex = 0;
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // radioButton30
            this.radioButton30.Location = new System.Drawing.Point(225, 4);
            this.radioButton30.Name = "radioButton30";
            this.radioButton30.Size = new System.Drawing.Size(94, 20);
            this.radioButton30.TabIndex = 1;
            this.radioButton30.Text = "Varsayılan";
            // radioButton29
            this.radioButton29.Location = new System.Drawing.Point(329, 4);
            this.radioButton29.Name = "radioButton29";
            this.radioButton29.Size = new System.Drawing.Size(45, 20);
            this.radioButton29.TabIndex = 2;
            this.radioButton29.Text = "Düz";
            // linkLabel1
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(645, 8);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Text = "server.properties";
            this.linkLabel1.TabIndex = 14;
            // label23
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(645, 35);
            this.label23.Name = "label23";
            this.label23.Text = "Sunucu IP:";
            // ip
            this.ip.Location = new System.Drawing.Point(790, 32);
            this.ip.Name = "ip";
            this.ip.Size = new System.Drawing.Size(170, 20);
            this.ip.TabIndex = 15;
            // label29
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(645, 62);
            this.label29.Name = "label29";
            this.label29.Text = "Port:";
            // port
            this.port.Location = new System.Drawing.Point(790, 59);
            this.port.Name = "port";
            this.port.Size = new System.Drawing.Size(170, 20);
            this.port.TabIndex = 16;
            // label24
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(645, 89);
            this.label24.Name = "label24";
            this.label24.Text = "Dünya Adı:";
            // name3
            this.name3.Location = new System.Drawing.Point(790, 86);
            this.name3.Name = "name3";
            this.name3.Size = new System.Drawing.Size(170, 20);
            this.name3.TabIndex = 17;
            // label28
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(645, 116);
            this.label28.Name = "label28";
            this.label28.Text = "Maks. Oyuncu:";
            // maxoyuncu
            this.maxoyuncu.Location = new System.Drawing.Point(790, 113);
            this.maxoyuncu.Name = "maxoyuncu";
            this.maxoyuncu.Size = new System.Drawing.Size(170, 20);
            this.maxoyuncu.TabIndex = 18;
            // label27
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(645, 143);
            this.label27.Name = "label27";
            this.label27.Text = "Görüş Mesafesi:";
            // wdistance
            this.wdistance.Location = new System.Drawing.Point(790, 140);
            this.wdistance.Name = "wdistance";
            this.wdistance.Size = new System.Drawing.Size(170, 20);
            this.wdistance.TabIndex = 19;
            // label30
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(645, 170);
            this.label30.Name = "label30";
            this.label30.Text = "Maks. Yapı Yüksekliği:";
            // maxbuild
            this.maxbuild.Location = new System.Drawing.Point(790, 167);
            this.maxbuild.Name = "maxbuild";
            this.maxbuild.Size = new System.Drawing.Size(170, 20);
            this.maxbuild.TabIndex = 20;
            // label25
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(645, 197);
            this.label25.Name = "label25";
            this.label25.Text = "MOTD:";
            // motd
            this.motd.Location = new System.Drawing.Point(790, 194);
            this.motd.Name = "motd";
            this.motd.Size = new System.Drawing.Size(170, 20);
            this.motd.TabIndex = 21;
            // serveroff
            this.serveroff.Image = global::MCS.Yoneticisi3.Properties.Resources.r2;
            this.serveroff.Location = new System.Drawing.Point(645, 230);
            this.serveroff.Name = "serveroff";
            this.serveroff.Size = new System.Drawing.Size(16, 16);
            // serveron
            this.serveron.Image = global::MCS.Yoneticisi3.Properties.Resources.green;
            this.serveron.Location = new System.Drawing.Point(645, 230);
            this.serveron.Name = "serveron";
            this.serveron.Size = new System.Drawing.Size(16, 16);
            this.serveron.Visible = false;
            // label38
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(667, 231);
            this.label38.Name = "label38";
            this.label38.Text = "server.properties";
            // bukkitoff
            this.bukkitoff.Image = global::MCS.Yoneticisi3.Properties.Resources.r2;
            this.bukkitoff.Location = new System.Drawing.Point(645, 254);
            this.bukkitoff.Name = "bukkitoff";
            this.bukkitoff.Size = new System.Drawing.Size(16, 16);
            // bukkiton
            this.bukkiton.Image = global::MCS.Yoneticisi3.Properties.Resources.green;
            this.bukkiton.Location = new System.Drawing.Point(645, 254);
            this.bukkiton.Name = "bukkiton";
            this.bukkiton.Size = new System.Drawing.Size(16, 16);
            // label39
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(667, 255);
            this.label39.Name = "label39";
            this.label39.Text = "craftbukkit.jar";
            // worldoff
            this.worldoff.Image = global::MCS.Yoneticisi3.Properties.Resources.r2;
            this.worldoff.Location = new System.Drawing.Point(645, 278);
            this.worldoff.Name = "worldoff";
            this.worldoff.Size = new System.Drawing.Size(16, 16);
            // worldon
            this.worldon.Image = global::MCS.Yoneticisi3.Properties.Resources.green;
            this.worldon.Location = new System.Drawing.Point(645, 278);
            this.worldon.Name = "worldon";
            this.worldon.Size = new System.Drawing.Size(16, 16);
            // label40
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(667, 279);
            this.label40.Name = "label40";
            this.label40.Text = "Dünya (world)";
            // button2
            this.button2.Location = new System.Drawing.Point(645, 312);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(156, 26);
            this.button2.TabIndex = 22;
            this.button2.Text = "Ayarları Kaydet";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // button7
            this.button7.Location = new System.Drawing.Point(807, 312);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(156, 26);
            this.button7.TabIndex = 23;
            this.button7.Text = "Yenile";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // button12
            this.button12.Location = new System.Drawing.Point(645, 342);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(156, 26);
            this.button12.TabIndex = 24;
            this.button12.Text = "server.properties'i Sil";
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // button3
            this.button3.Location = new System.Drawing.Point(807, 342);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(156, 26);
            this.button3.TabIndex = 25;
            this.button3.Text = "Dünyayı Yedekle";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // button17
            this.button17.Location = new System.Drawing.Point(645, 372);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(156, 26);
            this.button17.TabIndex = 26;
            this.button17.Text = "Dünyayı Sil";
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // button5
            this.button5.Name = "button5";
            this.button5.Visible = false;
            // button16
            this.button16.Name = "button16";
            this.button16.Visible = false;
            // Zorluk
            this.Zorluk.Name = "Zorluk";
            this.Zorluk.Visible = false;
            // label26
            this.label26.Name = "label26";
            this.label26.Visible = false;
            // allownether1
            this.allownether1.Name = "allownether1";
            this.allownether1.Visible = false;
            // levelname2
            this.levelname2.Name = "levelname2";
            this.levelname2.Visible = false;
            // enablequery3
            this.enablequery3.Name = "enablequery3";
            this.enablequery3.Visible = false;
            // allowflight4
            this.allowflight4.Name = "allowflight4";
            this.allowflight4.Visible = false;
            // serverport5
            this.serverport5.Name = "serverport5";
            this.serverport5.Visible = false;
            // leveltype6
            this.leveltype6.Name = "leveltype6";
            this.leveltype6.Visible = false;
            // enablercon7
            this.enablercon7.Name = "enablercon7";
            this.enablercon7.Visible = false;
            // serverip9
            this.serverip9.Name = "serverip9";
            this.serverip9.Visible = false;
            // maxbuildheight10
            this.maxbuildheight10.Name = "maxbuildheight10";
            this.maxbuildheight10.Visible = false;
            // spawnnpcs11
            this.spawnnpcs11.Name = "spawnnpcs11";
            this.spawnnpcs11.Visible = false;
            // whitelist12
            this.whitelist12.Name = "whitelist12";
            this.whitelist12.Visible = false;
            // spawnanimals13
            this.spawnanimals13.Name = "spawnanimals13";
            this.spawnanimals13.Visible = false;
            // onlinemode
            this.onlinemode.Name = "onlinemode";
            this.onlinemode.Visible = false;
            // pvp
            this.pvp.Name = "pvp";
            this.pvp.Visible = false;
            // difficulty16
            this.difficulty16.Name = "difficulty16";
            this.difficulty16.Visible = false;
            // gamemode17
            this.gamemode17.Name = "gamemode17";
            this.gamemode17.Visible = false;
            // maxplayers18
            this.maxplayers18.Name = "maxplayers18";
            this.maxplayers18.Visible = false;
            // spawnmonsters19
            this.spawnmonsters19.Name = "spawnmonsters19";
            this.spawnmonsters19.Visible = false;
            // generatestructures20
            this.generatestructures20.Name = "generatestructures20";
            this.generatestructures20.Visible = false;
            // viewdistance21
            this.viewdistance21.Name = "viewdistance21";
            this.viewdistance21.Visible = false;
            // motda
            this.motda.Name = "motda";
            this.motda.Visible = false;
            // listBox1
            this.listBox1.Name = "listBox1";
            this.listBox1.Visible = false;
            // label37
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(8, 10);
            this.label37.Name = "label37";
            this.label37.Text = "Bir eklenti seçin, sonra aktifleştirin ya da pasifleştirin.";
            // label35
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(8, 38);
            this.label35.Name = "label35";
            this.label35.Text = "Aktif Eklentiler";
            // listBox4
            this.listBox4.Location = new System.Drawing.Point(8, 56);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new System.Drawing.Size(380, 524);
            this.listBox4.TabIndex = 0;
            // button15
            this.button15.Location = new System.Drawing.Point(400, 150);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(160, 28);
            this.button15.TabIndex = 1;
            this.button15.Text = "Pasifleştir >>";
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // button14
            this.button14.Location = new System.Drawing.Point(400, 190);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(160, 28);
            this.button14.TabIndex = 2;
            this.button14.Text = "<< Aktifleştir";
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // label36
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(572, 38);
            this.label36.Name = "label36";
            this.label36.Text = "Pasif Eklentiler";
            // listBox5
            this.listBox5.Location = new System.Drawing.Point(572, 56);
            this.listBox5.Name = "listBox5";
            this.listBox5.Size = new System.Drawing.Size(380, 524);
            this.listBox5.TabIndex = 3;
            // button21
            this.button21.Location = new System.Drawing.Point(572, 588);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(180, 28);
            this.button21.TabIndex = 4;
            this.button21.Text = "Eklentiyi Sil";
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // label49
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(8, 594);
            this.label49.Name = "label49";
            this.label49.Text = "Eklentiler plugins klasöründen, pasif olanlar plugins/pasif klasöründen okunur.";
            // TheFolderBrowserDialog
            this.TheFolderBrowserDialog.HelpRequest += new System.EventHandler(this.TheFolderBrowserDialog_HelpRequest);
            // kickToolStripMenuItem
            this.kickToolStripMenuItem.Name = "kickToolStripMenuItem";
            this.kickToolStripMenuItem.Text = "At (kick)";
            this.kickToolStripMenuItem.Click += new System.EventHandler(this.kickToolStripMenuItem_Click);
            // banToolStripMenuItem1
            this.banToolStripMenuItem1.Name = "banToolStripMenuItem1";
            this.banToolStripMenuItem1.Text = "Yasakla (ban)";
            this.banToolStripMenuItem1.Click += new System.EventHandler(this.banToolStripMenuItem1_Click);
            // unBanToolStripMenuItem
            this.unBanToolStripMenuItem.Name = "unBanToolStripMenuItem";
            this.unBanToolStripMenuItem.Text = "Yasağı Kaldır (pardon)";
            this.unBanToolStripMenuItem.Click += new System.EventHandler(this.unBanToolStripMenuItem_Click);
            // banToolStripMenuItem
            this.banToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.banToolStripMenuItem1,
            this.unBanToolStripMenuItem});
            this.banToolStripMenuItem.Name = "banToolStripMenuItem";
            this.banToolStripMenuItem.Text = "Yasak";
            // addOpToolStripMenuItem
            this.addOpToolStripMenuItem.Name = "addOpToolStripMenuItem";
            this.addOpToolStripMenuItem.Text = "Op Ver";
            this.addOpToolStripMenuItem.Click += new System.EventHandler(this.addOpToolStripMenuItem_Click);
            // removeOpToolStripMenuItem
            this.removeOpToolStripMenuItem.Name = "removeOpToolStripMenuItem";
            this.removeOpToolStripMenuItem.Text = "Op Al";
            this.removeOpToolStripMenuItem.Click += new System.EventHandler(this.removeOpToolStripMenuItem_Click);
            // opToolStripMenuItem
            this.opToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addOpToolStripMenuItem,
            this.removeOpToolStripMenuItem});
            this.opToolStripMenuItem.Name = "opToolStripMenuItem";
            this.opToolStripMenuItem.Text = "Op";
            // creativeToolStripMenuItem
            this.creativeToolStripMenuItem.Name = "creativeToolStripMenuItem";
            this.creativeToolStripMenuItem.Text = "Yaratıcı (Creative)";
            this.creativeToolStripMenuItem.Click += new System.EventHandler(this.creativeToolStripMenuItem_Click);
            // survivalToolStripMenuItem
            this.survivalToolStripMenuItem.Name = "survivalToolStripMenuItem";
            this.survivalToolStripMenuItem.Text = "Hayatta Kalma (Survival)";
            this.survivalToolStripMenuItem.Click += new System.EventHandler(this.survivalToolStripMenuItem_Click);
            // gamemodeToolStripMenuItem
            this.gamemodeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.creativeToolStripMenuItem,
            this.survivalToolStripMenuItem});
            this.gamemodeToolStripMenuItem.Name = "gamemodeToolStripMenuItem";
            this.gamemodeToolStripMenuItem.Text = "Oyun Modu";
            // addToolStripMenuItem
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Text = "Ekle";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // removeToolStripMenuItem
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Text = "Çıkar";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // whiteListToolStripMenuItem
            this.whiteListToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.removeToolStripMenuItem});
            this.whiteListToolStripMenuItem.Name = "whiteListToolStripMenuItem";
            this.whiteListToolStripMenuItem.Text = "Beyaz Liste";
            // expToolStripMenuItem
            this.expToolStripMenuItem.Name = "expToolStripMenuItem";
            this.expToolStripMenuItem.Text = "Tecrübe Ver (xp)";
            this.expToolStripMenuItem.Click += new System.EventHandler(this.expToolStripMenuItem_Click);
            // pMToolStripMenuItem
            this.pMToolStripMenuItem.Name = "pMToolStripMenuItem";
            this.pMToolStripMenuItem.Text = "Özel Mesaj (tell)";
            this.pMToolStripMenuItem.Click += new System.EventHandler(this.pMToolStripMenuItem_Click);
            // toolStripMenuItem13
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Text = "Beyaz Listeden Çıkar";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.toolStripMenuItem13_Click);
            // toolStripMenuItem11
            this.toolStripMenuItem11.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem13});
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Text = "Beyaz Liste";
            // toolStripMenuItem7
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Text = "Op Yetkisini Al (deop)";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // toolStripMenuItem5
            this.toolStripMenuItem5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem7});
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Text = "Op";
            // toolStripMenuItem4
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Text = "Yasağı Kaldır (pardon)";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // toolStripMenuItem2
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "Yasak";
            // contextMenuStrip1
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kickToolStripMenuItem,
            this.banToolStripMenuItem,
            this.opToolStripMenuItem,
            this.gamemodeToolStripMenuItem,
            this.whiteListToolStripMenuItem,
            this.expToolStripMenuItem,
            this.pMToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // contextMenuStrip2
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem11});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            // contextMenuStrip3
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            // contextMenuStrip4
            this.contextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2});
            this.contextMenuStrip4.Name = "contextMenuStrip4";
            // timer1
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // MainForm
            this.ClientSize = new System.Drawing.Size(1000, 690);
            this.Controls.Add(this.tabControl2);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Minecraft Server Yöneticisi 3";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.contextMenuStrip4.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabControl3.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.DefaultTabPage.ResumeLayout(false);
            this.DefaultTabPage.PerformLayout();
            this.CommandsTabControl.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabControl4.ResumeLayout(false);
            this.PlayersTabPage.ResumeLayout(false);
            this.PlayersTabPage.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.LeftLogsSplitContainer.Panel1.ResumeLayout(false);
            this.LeftLogsSplitContainer.Panel1.PerformLayout();
            this.LeftLogsSplitContainer.Panel2.ResumeLayout(false);
            this.LeftLogsSplitContainer.Panel2.PerformLayout();
            this.LeftLogsSplitContainer.ResumeLayout(false);
            this.LogsSplitContainer.Panel1.ResumeLayout(false);
            this.LogsSplitContainer.Panel1.PerformLayout();
            this.LogsSplitContainer.Panel2.ResumeLayout(false);
            this.LogsSplitContainer.Panel2.PerformLayout();
            this.LogsSplitContainer.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
