/*
 * The Add button appends files picked in a multi-select dialog to the list box, skipping paths
 * already listed. Install opens the jar once for update and walks the list top to bottom, so the
 * list order decides which mod's entry survives. Success closes the dialog with OK; any exception
 * shows a message and keeps it open.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace TALTENIA.MineCraftController
{
    /// <summary>
    /// Dialog that collects mod archives (.zip/.jar) and copies every entry of each into the server
    /// jar. An entry with the same name in the jar is replaced; mods later in the list win.
    /// </summary>
    public class ModInstallerForm : Form
    {
        /// <summary>
        /// Set once by the constructor; only InstallButton_Click opens it.
        /// </summary>
        private string JarPath;

        public ModInstallerForm(string jarPath)
            : base()
        {
            // Must run before JarLabel is touched, since it creates the label.
            InitializeComponent();
            JarPath = jarPath;
            JarLabel.Text = "Server Dosyası : " + jarPath;
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            if (ModFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                foreach (string file in ModFileDialog.FileNames)
                {
                    if (!ModListBox.Items.Contains(file))
                        ModListBox.Items.Add(file);
                }
            }
        }

        private void InstallButton_Click(object sender, EventArgs e)
        {
            try
            {
                // In Update mode the changes are written to the file when the archive is disposed
                // at the end of this using block. That also happens when an exception leaves the
                // block, so entries copied before a failure stay in the jar.
                using (ZipArchive jar = ZipFile.Open(JarPath, ZipArchiveMode.Update))
                {
                    foreach (string file in ModListBox.Items)
                    {
                        using (ZipArchive mod = ZipFile.OpenRead(file))
                        {
                            foreach (ZipArchiveEntry entry in mod.Entries)
                            {
                                ZipArchiveEntry old;
                                // A zip can hold several entries with one name and GetEntry
                                // returns only one, so the loop deletes until none is left and the
                                // new copy is the only entry of that name.
                                while ((old = jar.GetEntry(entry.FullName)) != null)
                                    old.Delete();
                                // Folder entries (names ending in '/') are copied too, as empty
                                // entries.
                                ZipArchiveEntry copy = jar.CreateEntry(entry.FullName);
                                copy.LastWriteTime = entry.LastWriteTime;
                                using (Stream from = entry.Open())
                                using (Stream to = copy.Open())
                                {
                                    from.CopyTo(to);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Mod Yüklenemedi ! " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // DialogResult stays unset, so the modal dialog remains open for another try or
                // for Cancel.
                return;
            }
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label JarLabel;

        private ListBox ModListBox;

        private Button AddButton;

        private Button InstallButton;

        private Button TheCancelButton;

        private OpenFileDialog ModFileDialog;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.JarLabel = new System.Windows.Forms.Label();
            this.ModListBox = new System.Windows.Forms.ListBox();
            this.AddButton = new System.Windows.Forms.Button();
            this.InstallButton = new System.Windows.Forms.Button();
            this.TheCancelButton = new System.Windows.Forms.Button();
            this.ModFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // JarLabel
            // 
            this.JarLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.JarLabel.AutoEllipsis = true;
            this.JarLabel.Location = new System.Drawing.Point(12, 9);
            this.JarLabel.Name = "JarLabel";
            this.JarLabel.Size = new System.Drawing.Size(528, 20);
            this.JarLabel.TabIndex = 0;
            // 
            // ModListBox
            // 
            this.ModListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ModListBox.HorizontalScrollbar = true;
            this.ModListBox.Location = new System.Drawing.Point(12, 35);
            this.ModListBox.Name = "ModListBox";
            this.ModListBox.Size = new System.Drawing.Size(528, 170);
            this.ModListBox.TabIndex = 1;
            // 
            // AddButton
            // 
            this.AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AddButton.Location = new System.Drawing.Point(12, 217);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(100, 26);
            this.AddButton.TabIndex = 2;
            this.AddButton.Text = "Mod Ekle...";
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // InstallButton
            // 
            this.InstallButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.InstallButton.Location = new System.Drawing.Point(384, 217);
            this.InstallButton.Name = "InstallButton";
            this.InstallButton.Size = new System.Drawing.Size(75, 26);
            this.InstallButton.TabIndex = 3;
            this.InstallButton.Text = "Yükle";
            this.InstallButton.UseVisualStyleBackColor = true;
            this.InstallButton.Click += new System.EventHandler(this.InstallButton_Click);
            // 
            // TheCancelButton
            // 
            this.TheCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TheCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.TheCancelButton.Location = new System.Drawing.Point(465, 217);
            this.TheCancelButton.Name = "TheCancelButton";
            this.TheCancelButton.Size = new System.Drawing.Size(75, 26);
            this.TheCancelButton.TabIndex = 4;
            this.TheCancelButton.Text = "İptal";
            this.TheCancelButton.UseVisualStyleBackColor = true;
            // 
            // ModFileDialog
            // 
            this.ModFileDialog.Filter = "Mod Arşivleri (*.zip;*.jar)|*.zip;*.jar";
            this.ModFileDialog.Multiselect = true;
            this.ModFileDialog.Title = "Mod Seç";
            // 
            // ModInstallerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.TheCancelButton;
            this.ClientSize = new System.Drawing.Size(552, 255);
            this.Controls.Add(this.JarLabel);
            this.Controls.Add(this.ModListBox);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.InstallButton);
            this.Controls.Add(this.TheCancelButton);
            this.Name = "ModInstallerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mod Yükleyici";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
