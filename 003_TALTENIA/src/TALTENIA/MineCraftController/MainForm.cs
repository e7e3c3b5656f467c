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
    }
}
