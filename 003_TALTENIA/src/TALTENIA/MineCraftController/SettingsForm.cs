/*
 * Provides a five-tab dialog for editing a server's settings, which are held in a ServerSettings
 * object built from the folder path passed to the constructor. Each time a tab becomes active,
 * LoadDataToControls refills that tab's controls from Settings. The buttons write edits back into
 * Settings straight away. On closing, Settings.Save runs only if the user agrees. LastTab and
 * SwitchingBack work together with MainTabControl_SelectedIndexChanged so that leaving the General
 * tab first asks whether Set Values was clicked, and can send the user back without reloading
 * their unsent edits.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

#endregion

namespace TALTENIA.MineCraftController
{
	public class SettingsForm : Form
	{
		#region Designer
		
		#region Constructor
		
		public SettingsForm(string AServerFolderAddress)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// Settings is created after InitializeComponent but before Load fires, so the first
			// LoadDataToControls call from SettingsForm_Load already has data to read.
			Settings = new ServerSettings(AServerFolderAddress);
		}
		
		#endregion
		
		#region Private Fields
		
		private TabControl MainTabControl;
		private TabPage AllTabPage;
		private ListBox All_SettingsListBox;
		private Label label1;
		private Label label2;
		private Button All_SettingSetButton;
		private TextBox All_SettingKeyBox;
		private TextBox All_SettingValueBox;
		private Label label3;
		private Button All_SettingRemoveButton;
		private TabPage BlackListTabPage;
		private TabPage WhiteListTabPage;
		private TabPage OpsTabPage;
		private TabPage GeneralTabPage;
		private Label label4;
		private ListBox BlackList_PlayersListBox;
		private Button BlackList_RemoveButton;
		private Button BlackList_AddButton;
		private Label label5;
		private TextBox BlackList_UsernameBox;
		private Button WhiteList_RemoveButton;
		private Button WhiteList_AddButton;
		private Label label6;
		private TextBox WhiteList_UsernameBox;
		private Label label7;
		private ListBox WhiteList_PlayersListBox;
		private Button Ops_RemoveButton;
		private Button Ops_AddButton;
		private Label label8;
		private TextBox Ops_UsernameBox;
		private Label label9;
		private ListBox Ops_PlayersListBox;
		private CheckBox AllowNetherBox;
		private TextBox WorldNameBox;
		private Label label10;
		private CheckBox AllowFlightBox;
		private NumericUpDown ServerPortBox;
		private Label label11;
		private ComboBox LevelTypeBox;
		private Label label12;
		private CheckBox UseWhiteListBox;
		private CheckBox SpawnAnimalsBox;
		private CheckBox PvPBox;
		private NumericUpDown DifficultyBox;
		private Label label13;
		private NumericUpDown GameModeBox;
		private Label label14;
		private NumericUpDown MaxPlayersBox;
		private Label label15;
		private CheckBox SpawnMonstersBox;
		private NumericUpDown ViewDistanceBox;
		private Label label16;
		private TextBox MOTDBox;
		private Label label17;
		private CheckBox SpawnNPCsBox;
		private Button General_SaveButton;
		/// <summary>
		/// This is the single shared store that every handler reads from and writes to. Controls
		/// only show a copy of it, which LoadDataToControls refreshes.
		/// </summary>
		private ServerSettings Settings;
		
		#endregion
		
		#region Overriden Methods
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#endregion
		
		#region Private Methods
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.MainTabControl = new System.Windows.Forms.TabControl();
			this.GeneralTabPage = new System.Windows.Forms.TabPage();
			this.General_SaveButton = new System.Windows.Forms.Button();
			this.SpawnNPCsBox = new System.Windows.Forms.CheckBox();
			this.MOTDBox = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.ViewDistanceBox = new System.Windows.Forms.NumericUpDown();
			this.label16 = new System.Windows.Forms.Label();
			this.SpawnMonstersBox = new System.Windows.Forms.CheckBox();
			this.MaxPlayersBox = new System.Windows.Forms.NumericUpDown();
			this.label15 = new System.Windows.Forms.Label();
			this.GameModeBox = new System.Windows.Forms.NumericUpDown();
			this.label14 = new System.Windows.Forms.Label();
			this.DifficultyBox = new System.Windows.Forms.NumericUpDown();
			this.label13 = new System.Windows.Forms.Label();
			this.PvPBox = new System.Windows.Forms.CheckBox();
			this.SpawnAnimalsBox = new System.Windows.Forms.CheckBox();
			this.UseWhiteListBox = new System.Windows.Forms.CheckBox();
			this.LevelTypeBox = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.ServerPortBox = new System.Windows.Forms.NumericUpDown();
			this.label11 = new System.Windows.Forms.Label();
			this.AllowFlightBox = new System.Windows.Forms.CheckBox();
			this.WorldNameBox = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.AllowNetherBox = new System.Windows.Forms.CheckBox();
			this.AllTabPage = new System.Windows.Forms.TabPage();
			this.All_SettingRemoveButton = new System.Windows.Forms.Button();
			this.All_SettingValueBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.All_SettingKeyBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.All_SettingSetButton = new System.Windows.Forms.Button();
			this.All_SettingsListBox = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.BlackListTabPage = new System.Windows.Forms.TabPage();
			this.BlackList_RemoveButton = new System.Windows.Forms.Button();
			this.BlackList_AddButton = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.BlackList_UsernameBox = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.BlackList_PlayersListBox = new System.Windows.Forms.ListBox();
			this.WhiteListTabPage = new System.Windows.Forms.TabPage();
			this.WhiteList_RemoveButton = new System.Windows.Forms.Button();
			this.WhiteList_AddButton = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.WhiteList_UsernameBox = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.WhiteList_PlayersListBox = new System.Windows.Forms.ListBox();
			this.OpsTabPage = new System.Windows.Forms.TabPage();
			this.Ops_RemoveButton = new System.Windows.Forms.Button();
			this.Ops_AddButton = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.Ops_UsernameBox = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.Ops_PlayersListBox = new System.Windows.Forms.ListBox();
			this.MainTabControl.SuspendLayout();
			this.GeneralTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ViewDistanceBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MaxPlayersBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GameModeBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DifficultyBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ServerPortBox)).BeginInit();
			this.AllTabPage.SuspendLayout();
			this.BlackListTabPage.SuspendLayout();
			this.WhiteListTabPage.SuspendLayout();
			this.OpsTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// MainTabControl
			// 
			this.MainTabControl.Controls.Add(this.GeneralTabPage);
			this.MainTabControl.Controls.Add(this.AllTabPage);
			this.MainTabControl.Controls.Add(this.BlackListTabPage);
			this.MainTabControl.Controls.Add(this.WhiteListTabPage);
			this.MainTabControl.Controls.Add(this.OpsTabPage);
			this.MainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MainTabControl.Location = new System.Drawing.Point(0, 0);
			this.MainTabControl.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.MainTabControl.Name = "MainTabControl";
			this.MainTabControl.SelectedIndex = 0;
			this.MainTabControl.Size = new System.Drawing.Size(386, 384);
			this.MainTabControl.TabIndex = 0;
			this.MainTabControl.SelectedIndexChanged += new System.EventHandler(this.MainTabControl_SelectedIndexChanged);
			// 
			// GeneralTabPage
			// 
			this.GeneralTabPage.Controls.Add(this.General_SaveButton);
			this.GeneralTabPage.Controls.Add(this.SpawnNPCsBox);
			this.GeneralTabPage.Controls.Add(this.MOTDBox);
			this.GeneralTabPage.Controls.Add(this.label17);
			this.GeneralTabPage.Controls.Add(this.ViewDistanceBox);
			this.GeneralTabPage.Controls.Add(this.label16);
			this.GeneralTabPage.Controls.Add(this.SpawnMonstersBox);
			this.GeneralTabPage.Controls.Add(this.MaxPlayersBox);
			this.GeneralTabPage.Controls.Add(this.label15);
			this.GeneralTabPage.Controls.Add(this.GameModeBox);
			this.GeneralTabPage.Controls.Add(this.label14);
			this.GeneralTabPage.Controls.Add(this.DifficultyBox);
			this.GeneralTabPage.Controls.Add(this.label13);
			this.GeneralTabPage.Controls.Add(this.PvPBox);
			this.GeneralTabPage.Controls.Add(this.SpawnAnimalsBox);
			this.GeneralTabPage.Controls.Add(this.UseWhiteListBox);
			this.GeneralTabPage.Controls.Add(this.LevelTypeBox);
			this.GeneralTabPage.Controls.Add(this.label12);
			this.GeneralTabPage.Controls.Add(this.ServerPortBox);
			this.GeneralTabPage.Controls.Add(this.label11);
			this.GeneralTabPage.Controls.Add(this.AllowFlightBox);
			this.GeneralTabPage.Controls.Add(this.WorldNameBox);
			this.GeneralTabPage.Controls.Add(this.label10);
			this.GeneralTabPage.Controls.Add(this.AllowNetherBox);
			this.GeneralTabPage.Location = new System.Drawing.Point(4, 22);
			this.GeneralTabPage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.GeneralTabPage.Name = "GeneralTabPage";
			this.GeneralTabPage.Size = new System.Drawing.Size(378, 358);
			this.GeneralTabPage.TabIndex = 4;
			this.GeneralTabPage.Text = "General";
			this.GeneralTabPage.UseVisualStyleBackColor = true;
			// 
			// General_SaveButton
			// 
			this.General_SaveButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.General_SaveButton.Location = new System.Drawing.Point(122, 320);
			this.General_SaveButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.General_SaveButton.Name = "General_SaveButton";
			this.General_SaveButton.Size = new System.Drawing.Size(110, 33);
			this.General_SaveButton.TabIndex = 23;
			this.General_SaveButton.Text = "Set Values";
			this.General_SaveButton.UseVisualStyleBackColor = false;
			this.General_SaveButton.Click += new System.EventHandler(this.General_SetButton_Click);
			// 
			// SpawnNPCsBox
			// 
			this.SpawnNPCsBox.AutoSize = true;
			this.SpawnNPCsBox.Location = new System.Drawing.Point(142, 263);
			this.SpawnNPCsBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.SpawnNPCsBox.Name = "SpawnNPCsBox";
			this.SpawnNPCsBox.Size = new System.Drawing.Size(167, 17);
			this.SpawnNPCsBox.TabIndex = 20;
			this.SpawnNPCsBox.Text = "Spawn Non-player Characters";
			this.SpawnNPCsBox.UseVisualStyleBackColor = true;
			// 
			// MOTDBox
			// 
			this.MOTDBox.Location = new System.Drawing.Point(8, 301);
			this.MOTDBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.MOTDBox.MaxLength = 100;
			this.MOTDBox.Name = "MOTDBox";
			this.MOTDBox.Size = new System.Drawing.Size(366, 20);
			this.MOTDBox.TabIndex = 22;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(8, 284);
			this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(106, 13);
			this.label17.TabIndex = 21;
			this.label17.Text = "Message of the day :";
			// 
			// ViewDistanceBox
			// 
			this.ViewDistanceBox.Location = new System.Drawing.Point(8, 104);
			this.ViewDistanceBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.ViewDistanceBox.Maximum = new decimal(new int[] {
									15,
									0,
									0,
									0});
			this.ViewDistanceBox.Minimum = new decimal(new int[] {
									3,
									0,
									0,
									0});
			this.ViewDistanceBox.Name = "ViewDistanceBox";
			this.ViewDistanceBox.Size = new System.Drawing.Size(91, 20);
			this.ViewDistanceBox.TabIndex = 5;
			this.ViewDistanceBox.Value = new decimal(new int[] {
									10,
									0,
									0,
									0});
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(8, 88);
			this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(81, 13);
			this.label16.TabIndex = 4;
			this.label16.Text = "View Distance :";
			// 
			// SpawnMonstersBox
			// 
			this.SpawnMonstersBox.AutoSize = true;
			this.SpawnMonstersBox.Location = new System.Drawing.Point(142, 240);
			this.SpawnMonstersBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.SpawnMonstersBox.Name = "SpawnMonstersBox";
			this.SpawnMonstersBox.Size = new System.Drawing.Size(105, 17);
			this.SpawnMonstersBox.TabIndex = 19;
			this.SpawnMonstersBox.Text = "Spawn Monsters";
			this.SpawnMonstersBox.UseVisualStyleBackColor = true;
			// 
			// MaxPlayersBox
			// 
			this.MaxPlayersBox.Location = new System.Drawing.Point(8, 67);
			this.MaxPlayersBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.MaxPlayersBox.Name = "MaxPlayersBox";
			this.MaxPlayersBox.Size = new System.Drawing.Size(91, 20);
			this.MaxPlayersBox.TabIndex = 3;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(8, 51);
			this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(70, 13);
			this.label15.TabIndex = 2;
			this.label15.Text = "Max Players :";
			// 
			// GameModeBox
			// 
			this.GameModeBox.Location = new System.Drawing.Point(142, 192);
			this.GameModeBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.GameModeBox.Maximum = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.GameModeBox.Name = "GameModeBox";
			this.GameModeBox.Size = new System.Drawing.Size(90, 20);
			this.GameModeBox.TabIndex = 17;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(142, 176);
			this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(71, 13);
			this.label14.TabIndex = 16;
			this.label14.Text = "Game Mode :";
			// 
			// DifficultyBox
			// 
			this.DifficultyBox.Location = new System.Drawing.Point(142, 150);
			this.DifficultyBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.DifficultyBox.Maximum = new decimal(new int[] {
									3,
									0,
									0,
									0});
			this.DifficultyBox.Name = "DifficultyBox";
			this.DifficultyBox.Size = new System.Drawing.Size(90, 20);
			this.DifficultyBox.TabIndex = 15;
			this.DifficultyBox.Value = new decimal(new int[] {
									2,
									0,
									0,
									0});
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(142, 133);
			this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(53, 13);
			this.label13.TabIndex = 14;
			this.label13.Text = "Difficulty :";
			// 
			// PvPBox
			// 
			this.PvPBox.AutoSize = true;
			this.PvPBox.Location = new System.Drawing.Point(239, 10);
			this.PvPBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.PvPBox.Name = "PvPBox";
			this.PvPBox.Size = new System.Drawing.Size(104, 17);
			this.PvPBox.TabIndex = 9;
			this.PvPBox.Text = "Player vs. Player";
			this.PvPBox.UseVisualStyleBackColor = true;
			// 
			// SpawnAnimalsBox
			// 
			this.SpawnAnimalsBox.AutoSize = true;
			this.SpawnAnimalsBox.Location = new System.Drawing.Point(142, 219);
			this.SpawnAnimalsBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.SpawnAnimalsBox.Name = "SpawnAnimalsBox";
			this.SpawnAnimalsBox.Size = new System.Drawing.Size(98, 17);
			this.SpawnAnimalsBox.TabIndex = 18;
			this.SpawnAnimalsBox.Text = "Spawn Animals";
			this.SpawnAnimalsBox.UseVisualStyleBackColor = true;
			// 
			// UseWhiteListBox
			// 
			this.UseWhiteListBox.AutoSize = true;
			this.UseWhiteListBox.Location = new System.Drawing.Point(8, 127);
			this.UseWhiteListBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.UseWhiteListBox.Name = "UseWhiteListBox";
			this.UseWhiteListBox.Size = new System.Drawing.Size(95, 17);
			this.UseWhiteListBox.TabIndex = 6;
			this.UseWhiteListBox.Text = "Use White List";
			this.UseWhiteListBox.UseVisualStyleBackColor = true;
			// 
			// LevelTypeBox
			// 
			this.LevelTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LevelTypeBox.FormattingEnabled = true;
			this.LevelTypeBox.Items.AddRange(new object[] {
									"DEFAULT",
									"FLAT"});
			this.LevelTypeBox.Location = new System.Drawing.Point(142, 111);
			this.LevelTypeBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.LevelTypeBox.Name = "LevelTypeBox";
			this.LevelTypeBox.Size = new System.Drawing.Size(91, 21);
			this.LevelTypeBox.TabIndex = 13;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(142, 95);
			this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(66, 13);
			this.label12.TabIndex = 12;
			this.label12.Text = "Level Type :";
			// 
			// ServerPortBox
			// 
			this.ServerPortBox.Location = new System.Drawing.Point(8, 31);
			this.ServerPortBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.ServerPortBox.Maximum = new decimal(new int[] {
									65535,
									0,
									0,
									0});
			this.ServerPortBox.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.ServerPortBox.Name = "ServerPortBox";
			this.ServerPortBox.Size = new System.Drawing.Size(91, 20);
			this.ServerPortBox.TabIndex = 1;
			this.ServerPortBox.Value = new decimal(new int[] {
									25565,
									0,
									0,
									0});
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(8, 14);
			this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(66, 13);
			this.label11.TabIndex = 0;
			this.label11.Text = "Server Port :";
			// 
			// AllowFlightBox
			// 
			this.AllowFlightBox.AutoSize = true;
			this.AllowFlightBox.Location = new System.Drawing.Point(142, 10);
			this.AllowFlightBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.AllowFlightBox.Name = "AllowFlightBox";
			this.AllowFlightBox.Size = new System.Drawing.Size(79, 17);
			this.AllowFlightBox.TabIndex = 7;
			this.AllowFlightBox.Text = "Allow Flight";
			this.AllowFlightBox.UseVisualStyleBackColor = true;
			this.AllowFlightBox.CheckedChanged += new System.EventHandler(this.AllowFlightBox_CheckedChanged);
			// 
			// WorldNameBox
			// 
			this.WorldNameBox.Location = new System.Drawing.Point(142, 75);
			this.WorldNameBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.WorldNameBox.Name = "WorldNameBox";
			this.WorldNameBox.Size = new System.Drawing.Size(146, 20);
			this.WorldNameBox.TabIndex = 11;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(142, 58);
			this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(72, 13);
			this.label10.TabIndex = 10;
			this.label10.Text = "World Name :";
			// 
			// AllowNetherBox
			// 
			this.AllowNetherBox.AutoSize = true;
			this.AllowNetherBox.Location = new System.Drawing.Point(142, 32);
			this.AllowNetherBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.AllowNetherBox.Name = "AllowNetherBox";
			this.AllowNetherBox.Size = new System.Drawing.Size(86, 17);
			this.AllowNetherBox.TabIndex = 8;
			this.AllowNetherBox.Text = "Allow Nether";
			this.AllowNetherBox.UseVisualStyleBackColor = true;
			// 
			// AllTabPage
			// 
			this.AllTabPage.Controls.Add(this.All_SettingRemoveButton);
			this.AllTabPage.Controls.Add(this.All_SettingValueBox);
			this.AllTabPage.Controls.Add(this.label3);
			this.AllTabPage.Controls.Add(this.All_SettingKeyBox);
			this.AllTabPage.Controls.Add(this.label2);
			this.AllTabPage.Controls.Add(this.All_SettingSetButton);
			this.AllTabPage.Controls.Add(this.All_SettingsListBox);
			this.AllTabPage.Controls.Add(this.label1);
			this.AllTabPage.Location = new System.Drawing.Point(4, 22);
			this.AllTabPage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.AllTabPage.Name = "AllTabPage";
			this.AllTabPage.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.AllTabPage.Size = new System.Drawing.Size(378, 358);
			this.AllTabPage.TabIndex = 0;
			this.AllTabPage.Text = "All";
			this.AllTabPage.UseVisualStyleBackColor = true;
			// 
			// All_SettingRemoveButton
			// 
			this.All_SettingRemoveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.All_SettingRemoveButton.Location = new System.Drawing.Point(311, 100);
			this.All_SettingRemoveButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.All_SettingRemoveButton.Name = "All_SettingRemoveButton";
			this.All_SettingRemoveButton.Size = new System.Drawing.Size(56, 19);
			this.All_SettingRemoveButton.TabIndex = 7;
			this.All_SettingRemoveButton.Text = "Remove";
			this.All_SettingRemoveButton.UseVisualStyleBackColor = true;
			this.All_SettingRemoveButton.Click += new System.EventHandler(this.All_SettingRemoveButton_Click);
			// 
			// All_SettingValueBox
			// 
			this.All_SettingValueBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.All_SettingValueBox.Location = new System.Drawing.Point(196, 77);
			this.All_SettingValueBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.All_SettingValueBox.Name = "All_SettingValueBox";
			this.All_SettingValueBox.Size = new System.Drawing.Size(173, 20);
			this.All_SettingValueBox.TabIndex = 5;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(194, 60);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Value :";
			// 
			// All_SettingKeyBox
			// 
			this.All_SettingKeyBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.All_SettingKeyBox.Location = new System.Drawing.Point(196, 40);
			this.All_SettingKeyBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.All_SettingKeyBox.Name = "All_SettingKeyBox";
			this.All_SettingKeyBox.Size = new System.Drawing.Size(173, 20);
			this.All_SettingKeyBox.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(194, 23);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(31, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Key :";
			// 
			// All_SettingSetButton
			// 
			this.All_SettingSetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.All_SettingSetButton.Location = new System.Drawing.Point(196, 100);
			this.All_SettingSetButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.All_SettingSetButton.Name = "All_SettingSetButton";
			this.All_SettingSetButton.Size = new System.Drawing.Size(56, 19);
			this.All_SettingSetButton.TabIndex = 6;
			this.All_SettingSetButton.Text = "Set";
			this.All_SettingSetButton.UseVisualStyleBackColor = true;
			this.All_SettingSetButton.Click += new System.EventHandler(this.All_SettingSetButton_Click);
			// 
			// All_SettingsListBox
			// 
			this.All_SettingsListBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right);
			this.All_SettingsListBox.FormattingEnabled = true;
			this.All_SettingsListBox.HorizontalScrollbar = true;
			this.All_SettingsListBox.Location = new System.Drawing.Point(9, 23);
			this.All_SettingsListBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.All_SettingsListBox.Name = "All_SettingsListBox";
			this.All_SettingsListBox.Size = new System.Drawing.Size(181, 329);
			this.All_SettingsListBox.Sorted = true;
			this.All_SettingsListBox.TabIndex = 1;
			this.All_SettingsListBox.SelectedIndexChanged += new System.EventHandler(this.All_SettingsListBox_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 6);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "All Settings :";
			// 
			// BlackListTabPage
			// 
			this.BlackListTabPage.Controls.Add(this.BlackList_RemoveButton);
			this.BlackListTabPage.Controls.Add(this.BlackList_AddButton);
			this.BlackListTabPage.Controls.Add(this.label5);
			this.BlackListTabPage.Controls.Add(this.BlackList_UsernameBox);
			this.BlackListTabPage.Controls.Add(this.label4);
			this.BlackListTabPage.Controls.Add(this.BlackList_PlayersListBox);
			this.BlackListTabPage.Location = new System.Drawing.Point(4, 22);
			this.BlackListTabPage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.BlackListTabPage.Name = "BlackListTabPage";
			this.BlackListTabPage.Size = new System.Drawing.Size(378, 358);
			this.BlackListTabPage.TabIndex = 1;
			this.BlackListTabPage.Text = "Black List";
			this.BlackListTabPage.UseVisualStyleBackColor = true;
			// 
			// BlackList_RemoveButton
			// 
			this.BlackList_RemoveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BlackList_RemoveButton.Location = new System.Drawing.Point(317, 61);
			this.BlackList_RemoveButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.BlackList_RemoveButton.Name = "BlackList_RemoveButton";
			this.BlackList_RemoveButton.Size = new System.Drawing.Size(56, 28);
			this.BlackList_RemoveButton.TabIndex = 5;
			this.BlackList_RemoveButton.Text = "Remove";
			this.BlackList_RemoveButton.UseVisualStyleBackColor = true;
			this.BlackList_RemoveButton.Click += new System.EventHandler(this.BlackList_RemoveButton_Click);
			// 
			// BlackList_AddButton
			// 
			this.BlackList_AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BlackList_AddButton.Location = new System.Drawing.Point(188, 62);
			this.BlackList_AddButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.BlackList_AddButton.Name = "BlackList_AddButton";
			this.BlackList_AddButton.Size = new System.Drawing.Size(56, 28);
			this.BlackList_AddButton.TabIndex = 4;
			this.BlackList_AddButton.Text = "Add";
			this.BlackList_AddButton.UseVisualStyleBackColor = true;
			this.BlackList_AddButton.Click += new System.EventHandler(this.BlackList_AddButton_Click);
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(186, 22);
			this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(61, 13);
			this.label5.TabIndex = 2;
			this.label5.Text = "Username :";
			// 
			// BlackList_UsernameBox
			// 
			this.BlackList_UsernameBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BlackList_UsernameBox.Location = new System.Drawing.Point(188, 38);
			this.BlackList_UsernameBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.BlackList_UsernameBox.Name = "BlackList_UsernameBox";
			this.BlackList_UsernameBox.Size = new System.Drawing.Size(186, 20);
			this.BlackList_UsernameBox.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 6);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(47, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Players :";
			// 
			// BlackList_PlayersListBox
			// 
			this.BlackList_PlayersListBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right);
			this.BlackList_PlayersListBox.FormattingEnabled = true;
			this.BlackList_PlayersListBox.HorizontalScrollbar = true;
			this.BlackList_PlayersListBox.Location = new System.Drawing.Point(8, 22);
			this.BlackList_PlayersListBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.BlackList_PlayersListBox.Name = "BlackList_PlayersListBox";
			this.BlackList_PlayersListBox.Size = new System.Drawing.Size(174, 329);
			this.BlackList_PlayersListBox.Sorted = true;
			this.BlackList_PlayersListBox.TabIndex = 1;
			this.BlackList_PlayersListBox.SelectedIndexChanged += new System.EventHandler(this.BlackList_PlayersListBox_SelectedIndexChanged);
			// 
			// WhiteListTabPage
			// 
			this.WhiteListTabPage.Controls.Add(this.WhiteList_RemoveButton);
			this.WhiteListTabPage.Controls.Add(this.WhiteList_AddButton);
			this.WhiteListTabPage.Controls.Add(this.label6);
			this.WhiteListTabPage.Controls.Add(this.WhiteList_UsernameBox);
			this.WhiteListTabPage.Controls.Add(this.label7);
			this.WhiteListTabPage.Controls.Add(this.WhiteList_PlayersListBox);
			this.WhiteListTabPage.Location = new System.Drawing.Point(4, 22);
			this.WhiteListTabPage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.WhiteListTabPage.Name = "WhiteListTabPage";
			this.WhiteListTabPage.Size = new System.Drawing.Size(378, 358);
			this.WhiteListTabPage.TabIndex = 2;
			this.WhiteListTabPage.Text = "White List";
			this.WhiteListTabPage.UseVisualStyleBackColor = true;
			// 
			// WhiteList_RemoveButton
			// 
			this.WhiteList_RemoveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.WhiteList_RemoveButton.Location = new System.Drawing.Point(317, 62);
			this.WhiteList_RemoveButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.WhiteList_RemoveButton.Name = "WhiteList_RemoveButton";
			this.WhiteList_RemoveButton.Size = new System.Drawing.Size(56, 28);
			this.WhiteList_RemoveButton.TabIndex = 5;
			this.WhiteList_RemoveButton.Text = "Remove";
			this.WhiteList_RemoveButton.UseVisualStyleBackColor = true;
			this.WhiteList_RemoveButton.Click += new System.EventHandler(this.WhiteList_RemoveButton_Click);
			// 
			// WhiteList_AddButton
			// 
			this.WhiteList_AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.WhiteList_AddButton.Location = new System.Drawing.Point(188, 63);
			this.WhiteList_AddButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.WhiteList_AddButton.Name = "WhiteList_AddButton";
			this.WhiteList_AddButton.Size = new System.Drawing.Size(56, 27);
			this.WhiteList_AddButton.TabIndex = 4;
			this.WhiteList_AddButton.Text = "Add";
			this.WhiteList_AddButton.UseVisualStyleBackColor = true;
			this.WhiteList_AddButton.Click += new System.EventHandler(this.WhiteList_AddButton_Click);
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(186, 23);
			this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(61, 13);
			this.label6.TabIndex = 2;
			this.label6.Text = "Username :";
			// 
			// WhiteList_UsernameBox
			// 
			this.WhiteList_UsernameBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.WhiteList_UsernameBox.Location = new System.Drawing.Point(188, 39);
			this.WhiteList_UsernameBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.WhiteList_UsernameBox.Name = "WhiteList_UsernameBox";
			this.WhiteList_UsernameBox.Size = new System.Drawing.Size(186, 20);
			this.WhiteList_UsernameBox.TabIndex = 3;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 6);
			this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(47, 13);
			this.label7.TabIndex = 0;
			this.label7.Text = "Players :";
			// 
			// WhiteList_PlayersListBox
			// 
			this.WhiteList_PlayersListBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right);
			this.WhiteList_PlayersListBox.FormattingEnabled = true;
			this.WhiteList_PlayersListBox.HorizontalScrollbar = true;
			this.WhiteList_PlayersListBox.Location = new System.Drawing.Point(8, 23);
			this.WhiteList_PlayersListBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.WhiteList_PlayersListBox.Name = "WhiteList_PlayersListBox";
			this.WhiteList_PlayersListBox.Size = new System.Drawing.Size(174, 329);
			this.WhiteList_PlayersListBox.Sorted = true;
			this.WhiteList_PlayersListBox.TabIndex = 1;
			this.WhiteList_PlayersListBox.SelectedIndexChanged += new System.EventHandler(this.WhiteList_PlayersListBox_SelectedIndexChanged);
			// 
			// OpsTabPage
			// 
			this.OpsTabPage.Controls.Add(this.Ops_RemoveButton);
			this.OpsTabPage.Controls.Add(this.Ops_AddButton);
			this.OpsTabPage.Controls.Add(this.label8);
			this.OpsTabPage.Controls.Add(this.Ops_UsernameBox);
			this.OpsTabPage.Controls.Add(this.label9);
			this.OpsTabPage.Controls.Add(this.Ops_PlayersListBox);
			this.OpsTabPage.Location = new System.Drawing.Point(4, 22);
			this.OpsTabPage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.OpsTabPage.Name = "OpsTabPage";
			this.OpsTabPage.Size = new System.Drawing.Size(378, 358);
			this.OpsTabPage.TabIndex = 3;
			this.OpsTabPage.Text = "Ops";
			this.OpsTabPage.UseVisualStyleBackColor = true;
			// 
			// Ops_RemoveButton
			// 
			this.Ops_RemoveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Ops_RemoveButton.Location = new System.Drawing.Point(317, 62);
			this.Ops_RemoveButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.Ops_RemoveButton.Name = "Ops_RemoveButton";
			this.Ops_RemoveButton.Size = new System.Drawing.Size(56, 28);
			this.Ops_RemoveButton.TabIndex = 5;
			this.Ops_RemoveButton.Text = "Remove";
			this.Ops_RemoveButton.UseVisualStyleBackColor = true;
			this.Ops_RemoveButton.Click += new System.EventHandler(this.Ops_RemoveButton_Click);
			// 
			// Ops_AddButton
			// 
			this.Ops_AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Ops_AddButton.Location = new System.Drawing.Point(188, 63);
			this.Ops_AddButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.Ops_AddButton.Name = "Ops_AddButton";
			this.Ops_AddButton.Size = new System.Drawing.Size(56, 28);
			this.Ops_AddButton.TabIndex = 4;
			this.Ops_AddButton.Text = "Add";
			this.Ops_AddButton.UseVisualStyleBackColor = true;
			this.Ops_AddButton.Click += new System.EventHandler(this.Ops_AddButton_Click);
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(186, 23);
			this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(61, 13);
			this.label8.TabIndex = 2;
			this.label8.Text = "Username :";
			// 
			// Ops_UsernameBox
			// 
			this.Ops_UsernameBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Ops_UsernameBox.Location = new System.Drawing.Point(188, 39);
			this.Ops_UsernameBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.Ops_UsernameBox.Name = "Ops_UsernameBox";
			this.Ops_UsernameBox.Size = new System.Drawing.Size(186, 20);
			this.Ops_UsernameBox.TabIndex = 3;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 6);
			this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(47, 13);
			this.label9.TabIndex = 0;
			this.label9.Text = "Players :";
			// 
			// Ops_PlayersListBox
			// 
			this.Ops_PlayersListBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right);
			this.Ops_PlayersListBox.FormattingEnabled = true;
			this.Ops_PlayersListBox.HorizontalScrollbar = true;
			this.Ops_PlayersListBox.Location = new System.Drawing.Point(8, 23);
			this.Ops_PlayersListBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.Ops_PlayersListBox.Name = "Ops_PlayersListBox";
			this.Ops_PlayersListBox.Size = new System.Drawing.Size(174, 329);
			this.Ops_PlayersListBox.Sorted = true;
			this.Ops_PlayersListBox.TabIndex = 1;
			this.Ops_PlayersListBox.SelectedIndexChanged += new System.EventHandler(this.Ops_PlayersListBox_SelectedIndexChanged);
			// 
			// SettingsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(386, 384);
			this.Controls.Add(this.MainTabControl);
			this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Server Settings";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsForm_FormClosing);
			this.Load += new System.EventHandler(this.SettingsForm_Load);
			this.MainTabControl.ResumeLayout(false);
			this.GeneralTabPage.ResumeLayout(false);
			this.GeneralTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ViewDistanceBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MaxPlayersBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GameModeBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DifficultyBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ServerPortBox)).EndInit();
			this.AllTabPage.ResumeLayout(false);
			this.AllTabPage.PerformLayout();
			this.BlackListTabPage.ResumeLayout(false);
			this.BlackListTabPage.PerformLayout();
			this.WhiteListTabPage.ResumeLayout(false);
			this.WhiteListTabPage.PerformLayout();
			this.OpsTabPage.ResumeLayout(false);
			this.OpsTabPage.PerformLayout();
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		#endregion
		
		#endregion
		
		/// <summary>
		/// Holds the tab index that LoadDataToControls last filled; it is -1 until the first load.
		/// It is updated only by LoadDataToControls, so after a refused switch it stays 0.
		/// </summary>
		private int LastTab = -1;
		/// <summary>
		/// This is true only while the tab handler is itself forcing the selection back to General,
		/// so that the nested SelectedIndexChanged event skips both the prompt and the reload.
		/// </summary>
		private bool SwitchingBack = false;
		
		
		private void SettingsForm_Load(object sender, EventArgs e)
		{
			LoadDataToControls();
		}
		
		/// <summary>
		/// The close is never cancelled. Answering No discards every change made to Settings since
		/// it was loaded. Answering Yes saves only what the buttons have already pushed into
		/// Settings, not values still sitting in the General tab's controls.
		/// </summary>
		private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (MessageBox.Show("Would you like to save your changes?", "Save?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
				Settings.Save();		
			}
		}

		/// <summary>
		/// Trace of a refusal: LastTab is 0 and the user picks tab 2, then answers No. Setting
		/// SelectedIndex to 0 re-enters this handler. There, SwitchingBack skips the prompt and is
		/// reset to false. The outer call then has Selected false and SwitchingBack false, so
		/// neither branch runs and the General tab keeps its edited values.
		/// </summary>
		void MainTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool Selected = true;
			
			if (LastTab == 0 && !SwitchingBack) {
				if (MessageBox.Show("Have you remembered to click Set Values?",
				                    "Set Values?",
				                    MessageBoxButtons.YesNo,
				                    MessageBoxIcon.Question) == DialogResult.No) {
					Selected = false;
					SwitchingBack = true;
					// Setting the index programmatically raises SelectedIndexChanged again before
					// this call returns. That nested call is the one that clears SwitchingBack.
					MainTabControl.SelectedIndex = 0;
				}
			}
			
			if (!SwitchingBack && Selected) {
				LoadDataToControls();
			} else if (SwitchingBack) {
				SwitchingBack = false;
			}
		}

		/// <summary>
		/// An existing key is not listed twice, because Contains compares the string items. The
		/// value then overwrites whatever Settings held for that key.
		/// </summary>
		void All_SettingSetButton_Click(object sender, EventArgs e)
		{
			if (!All_SettingsListBox.Items.Contains(All_SettingKeyBox.Text)) {
				All_SettingsListBox.Items.Add(All_SettingKeyBox.Text);
			}
			Settings[All_SettingKeyBox.Text] = All_SettingValueBox.Text;
		}

		/// <summary>
		/// The key box, not the selected list item, decides what is removed. The index is captured
		/// first so the selection can land near where the removed item was.
		/// </summary>
		void All_SettingRemoveButton_Click(object sender, EventArgs e)
		{
			int SelectedIndex = All_SettingsListBox.SelectedIndex;
			Settings.Remove(All_SettingKeyBox.Text);
			if (All_SettingsListBox.Items.Contains(All_SettingKeyBox.Text)) {
				All_SettingsListBox.Items.Remove(All_SettingKeyBox.Text);
			}
			// The boxes are cleared before reselecting. Setting SelectedIndex refills them through
			// the SelectedIndexChanged handler, so they end up showing the newly selected key or
			// stay empty.
			All_SettingKeyBox.Text = "";
			All_SettingValueBox.Text = "";
			// Example: items are [a, b, c] and "c" at index 2 is removed. The count is now 2, so 2
			// < 2 fails and index 1 ("b") is selected. If nothing was selected, SelectedIndex is
			// -1, and assigning -1 keeps the list unselected.
			if (SelectedIndex < All_SettingsListBox.Items.Count) {
				All_SettingsListBox.SelectedIndex = SelectedIndex;
			} else if (SelectedIndex - 1 > -1 && SelectedIndex - 1 < All_SettingsListBox.Items.Count){
				All_SettingsListBox.SelectedIndex = SelectedIndex - 1;
			} else if (All_SettingsListBox.Items.Count > 0){
				All_SettingsListBox.SelectedIndex = 0;
			}
		}
		
		void All_SettingsListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when the selection is cleared, for example by Items.Clear during
			// a reload, so the boxes are left as they are. The value is read from Settings, not
			// from the list.
			if (All_SettingsListBox.SelectedIndex > -1) {
				All_SettingKeyBox.Text = (string)All_SettingsListBox.Items[All_SettingsListBox.SelectedIndex];
				All_SettingValueBox.Text = Settings[All_SettingKeyBox.Text];
			}
		}

		/// <summary>
		/// Settings.Add is called even when the name is already shown. The list box itself adds the
		/// name only once. The White List and Ops handlers below follow the same pattern against
		/// their own lists.
		/// </summary>
		void BlackList_AddButton_Click(object sender, EventArgs e)
		{
			Settings.Add(ServerSettings.SettingsFile.BlackList, BlackList_UsernameBox.Text);
			if (!BlackList_PlayersListBox.Items.Contains(BlackList_UsernameBox.Text)) {
				BlackList_PlayersListBox.Items.Add(BlackList_UsernameBox.Text);
			}
		}

		/// <summary>
		/// This follows the same remove-and-reselect steps as the All tab, using the username box
		/// as the name to remove.
		/// </summary>
		void BlackList_RemoveButton_Click(object sender, EventArgs e)
		{
			int SelectedIndex = BlackList_PlayersListBox.SelectedIndex;
			Settings.Remove(ServerSettings.SettingsFile.BlackList, BlackList_UsernameBox.Text);
			if (BlackList_PlayersListBox.Items.Contains(BlackList_UsernameBox.Text)) {
				BlackList_PlayersListBox.Items.Remove(BlackList_UsernameBox.Text);
			}
			BlackList_UsernameBox.Text = "";
			if (SelectedIndex < BlackList_PlayersListBox.Items.Count) {
				BlackList_PlayersListBox.SelectedIndex = SelectedIndex;
			} else if (SelectedIndex - 1 > -1 && SelectedIndex - 1 < BlackList_PlayersListBox.Items.Count){
				BlackList_PlayersListBox.SelectedIndex = SelectedIndex - 1;
			} else if (BlackList_PlayersListBox.Items.Count > 0){
				BlackList_PlayersListBox.SelectedIndex = 0;
			}
		}

		void BlackList_PlayersListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (BlackList_PlayersListBox.SelectedIndex > -1) {
				BlackList_UsernameBox.Text = (string)BlackList_PlayersListBox.Items[BlackList_PlayersListBox.SelectedIndex];
			}
		}

		void WhiteList_AddButton_Click(object sender, EventArgs e)
		{
			Settings.Add(ServerSettings.SettingsFile.WhiteList, WhiteList_UsernameBox.Text);
			if (!WhiteList_PlayersListBox.Items.Contains(WhiteList_UsernameBox.Text)) {
				WhiteList_PlayersListBox.Items.Add(WhiteList_UsernameBox.Text);
			}
		}

		void WhiteList_RemoveButton_Click(object sender, EventArgs e)
		{
			int SelectedIndex = WhiteList_PlayersListBox.SelectedIndex;
			Settings.Remove(ServerSettings.SettingsFile.WhiteList, WhiteList_UsernameBox.Text);
			if (WhiteList_PlayersListBox.Items.Contains(WhiteList_UsernameBox.Text)) {
				WhiteList_PlayersListBox.Items.Remove(WhiteList_UsernameBox.Text);
			}
			WhiteList_UsernameBox.Text = "";
			if (SelectedIndex < WhiteList_PlayersListBox.Items.Count) {
				WhiteList_PlayersListBox.SelectedIndex = SelectedIndex;
			} else if (SelectedIndex - 1 > -1 && SelectedIndex - 1 < WhiteList_PlayersListBox.Items.Count){
				WhiteList_PlayersListBox.SelectedIndex = SelectedIndex - 1;
			} else if (WhiteList_PlayersListBox.Items.Count > 0){
				WhiteList_PlayersListBox.SelectedIndex = 0;
			}
		}

		void WhiteList_PlayersListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (WhiteList_PlayersListBox.SelectedIndex > -1) {
				WhiteList_UsernameBox.Text = (string)WhiteList_PlayersListBox.Items[WhiteList_PlayersListBox.SelectedIndex];
			}
		}

		void Ops_AddButton_Click(object sender, EventArgs e)
		{
			Settings.Add(ServerSettings.SettingsFile.Ops, Ops_UsernameBox.Text);
			if (!Ops_PlayersListBox.Items.Contains(Ops_UsernameBox.Text)) {
				Ops_PlayersListBox.Items.Add(Ops_UsernameBox.Text);
			}
		}

		void Ops_RemoveButton_Click(object sender, EventArgs e)
		{
			int SelectedIndex = Ops_PlayersListBox.SelectedIndex;
			Settings.Remove(ServerSettings.SettingsFile.Ops, Ops_UsernameBox.Text);
			if (Ops_PlayersListBox.Items.Contains(Ops_UsernameBox.Text)) {
				Ops_PlayersListBox.Items.Remove(Ops_UsernameBox.Text);
			}
			Ops_UsernameBox.Text = "";
			if (SelectedIndex < Ops_PlayersListBox.Items.Count) {
				Ops_PlayersListBox.SelectedIndex = SelectedIndex;
			} else if (SelectedIndex - 1 > -1 && SelectedIndex - 1 < Ops_PlayersListBox.Items.Count){
				Ops_PlayersListBox.SelectedIndex = SelectedIndex - 1;
			} else if (Ops_PlayersListBox.Items.Count > 0){
				Ops_PlayersListBox.SelectedIndex = 0;
			}
		}

		void Ops_PlayersListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Ops_PlayersListBox.SelectedIndex > -1) {
				Ops_UsernameBox.Text = (string)Ops_PlayersListBox.Items[Ops_PlayersListBox.SelectedIndex];
			}
		}
		
		/// <summary>
		/// Booleans are lower-cased because bool.ToString yields "True" or "False", while
		/// LoadDataToControls parses them back with bool.Parse. The format "0" turns a decimal such
		/// as 25565 into "25565" with no fraction digits. The keys here are the same ones
		/// LoadDataToControls reads.
		/// </summary>
		void General_SetButton_Click(object sender, EventArgs e)
		{
			Settings["allow-nether"] = AllowNetherBox.Checked.ToString().ToLower();
			Settings["allow-flight"] = AllowFlightBox.Checked.ToString().ToLower();
			Settings["spawn-npcs"] = SpawnNPCsBox.Checked.ToString().ToLower();
			Settings["spawn-animals"] = SpawnAnimalsBox.Checked.ToString().ToLower();
			Settings["spawn-monsters"] = SpawnMonstersBox.Checked.ToString().ToLower();
			Settings["pvp"] = PvPBox.Checked.ToString().ToLower();
			Settings["white-list"] = UseWhiteListBox.Checked.ToString().ToLower();
			
			Settings["server-port"] = ServerPortBox.Value.ToString("0");
			Settings["difficulty"] = DifficultyBox.Value.ToString("0");
			Settings["gamemode"] = GameModeBox.Value.ToString("0");
			Settings["max-players"] = MaxPlayersBox.Value.ToString("0");
			Settings["view-distance"] = ViewDistanceBox.Value.ToString("0");
			// SelectedItem is null when nothing is chosen, in which case null is stored for this
			// key.
			Settings["level-type"] = (string)LevelTypeBox.SelectedItem;
			
			Settings["motd"] = MOTDBox.Text;
			Settings["level-name"] = WorldNameBox.Text;
		}
		
		/// <summary>
		/// The switch cases follow the order the tabs were added to MainTabControl: General, All,
		/// Black List, White List, Ops. Recording LastTab here is what lets the tab handler know
		/// the General tab was the one just left.
		/// </summary>
		public void LoadDataToControls()
		{
			LastTab = MainTabControl.SelectedIndex;
			switch(MainTabControl.SelectedIndex)
			{
				case 0: //General
					// A missing key makes the indexer value null, so the fallback after ?? is
					// parsed instead. A stored value that is not "true" or "false" (any case)
					// makes bool.Parse throw.
					AllowNetherBox.Checked = bool.Parse(Settings["allow-nether"] ?? "true");
					AllowFlightBox.Checked = bool.Parse(Settings["allow-flight"] ?? "false");
					SpawnNPCsBox.Checked = bool.Parse(Settings["spawn-npcs"] ?? "true");
					SpawnAnimalsBox.Checked = bool.Parse(Settings["spawn-animals"] ?? "true");
					SpawnMonstersBox.Checked = bool.Parse(Settings["spawn-monsters"] ?? "true");
					PvPBox.Checked = bool.Parse(Settings["pvp"] ?? "true");
					UseWhiteListBox.Checked = bool.Parse(Settings["white-list"] ?? "false");
					// The fallback is the control's current value, so a missing key leaves the
					// control unchanged. A parsed number outside the control's range throws; for
					// example, a stored gamemode of 2 exceeds GameModeBox's maximum of 1, and
					// MaxPlayersBox keeps NumericUpDown's default maximum of 100.
					ServerPortBox.Value = int.Parse(Settings["server-port"] ?? ServerPortBox.Value.ToString());
					DifficultyBox.Value = int.Parse(Settings["difficulty"] ?? DifficultyBox.Value.ToString());
					GameModeBox.Value = int.Parse(Settings["gamemode"] ?? GameModeBox.Value.ToString());
					MaxPlayersBox.Value = int.Parse(Settings["max-players"] ?? MaxPlayersBox.Value.ToString());
					ViewDistanceBox.Value = int.Parse(Settings["view-distance"] ?? ViewDistanceBox.Value.ToString());
					LevelTypeBox.SelectedItem = Settings["level-type"] ?? "DEFAULT";
					MOTDBox.Text = Settings["motd"] ?? "Welcome to my server!";
					WorldNameBox.Text = Settings["level-name"] ?? "World One";
					break;
					
				case 1: //All Settings
					// Each tab's list is cleared before refilling, so repeated visits do not
					// duplicate entries. Because the list boxes are sorted, keys and names show
					// alphabetically whatever order Settings enumerates them in.
					All_SettingsListBox.Items.Clear();
					foreach (KeyValuePair<string, string> Setting in Settings.Settings) {
						All_SettingsListBox.Items.Add(Setting.Key);
					}
					break;
					
				case 2: //Black List
					BlackList_PlayersListBox.Items.Clear();
					foreach (string Username in Settings.BlackList) {
						BlackList_PlayersListBox.Items.Add(Username);
					}
					break;
					
				case 3: //White List
					WhiteList_PlayersListBox.Items.Clear();
					foreach (string Username in Settings.WhiteList) {
						WhiteList_PlayersListBox.Items.Add(Username);
					}
					break;
				
				case 4: //Ops List
					Ops_PlayersListBox.Items.Clear();
					foreach (string Username in Settings.Ops) {
						Ops_PlayersListBox.Items.Add(Username);
					}
					break;
			}
		}
		void AllowFlightBox_CheckedChanged(object sender, EventArgs e)
		{
		
		}
	}
}
