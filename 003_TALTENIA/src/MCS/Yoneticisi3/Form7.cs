/*
 * A fixed-size dialog with a user name box, a masked password box and a Save button that is also
 * the Enter key action. Saving writes both values to a text file, then closes the dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MCS.Yoneticisi3
{
    /// <summary>
    /// Membership sign-in window. Saving writes data/user.php with the user name on the first line
    /// and the password on the second; the main form reads it at the next start.
    /// </summary>
    public class Form7 : Form
    {
        public Form7()
        {
            InitializeComponent();
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The relative path resolves against the current directory; if the data folder
                // doesn't exist, the constructor throws and the message box shows the error.
                StreamWriter fw = new StreamWriter("data/user.php");
                fw.WriteLine(UserNameBox.Text);
                fw.WriteLine(PasswordBox.Text);
                fw.Close();
                // The dialog closes only after the writer is closed, so a failed write leaves it
                // open.
                Close();
            }
            catch (Exception emsg)
            {
                MessageBox.Show(emsg.Message);
            }
        }

        #region Windows Form Designer generated code

        private Label UserNameLabel;
        private TextBox UserNameBox;
        private Label PasswordLabel;
        private TextBox PasswordBox;
        private Button SaveButton;

        private void InitializeComponent()
        {
            this.UserNameLabel = new System.Windows.Forms.Label();
            this.UserNameBox = new System.Windows.Forms.TextBox();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.PasswordBox = new System.Windows.Forms.TextBox();
            this.SaveButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // UserNameLabel
            // 
            this.UserNameLabel.Location = new System.Drawing.Point(12, 15);
            this.UserNameLabel.Name = "UserNameLabel";
            this.UserNameLabel.Size = new System.Drawing.Size(100, 20);
            this.UserNameLabel.Text = "Kullanıcı Adı :";
            // 
            // UserNameBox
            // 
            this.UserNameBox.Location = new System.Drawing.Point(118, 12);
            this.UserNameBox.Name = "UserNameBox";
            this.UserNameBox.Size = new System.Drawing.Size(160, 22);
            this.UserNameBox.TabIndex = 0;
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.Location = new System.Drawing.Point(12, 47);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(100, 20);
            this.PasswordLabel.Text = "Şifre :";
            // 
            // PasswordBox
            // 
            this.PasswordBox.Location = new System.Drawing.Point(118, 44);
            this.PasswordBox.Name = "PasswordBox";
            this.PasswordBox.Size = new System.Drawing.Size(160, 22);
            this.PasswordBox.TabIndex = 1;
            this.PasswordBox.UseSystemPasswordChar = true;
            // 
            // SaveButton
            // 
            this.SaveButton.Location = new System.Drawing.Point(188, 80);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(90, 26);
            this.SaveButton.TabIndex = 2;
            this.SaveButton.Text = "Kaydet";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // Form7
            // 
            this.AcceptButton = this.SaveButton;
            this.ClientSize = new System.Drawing.Size(292, 118);
            this.Controls.Add(this.UserNameLabel);
            this.Controls.Add(this.UserNameBox);
            this.Controls.Add(this.PasswordLabel);
            this.Controls.Add(this.PasswordBox);
            this.Controls.Add(this.SaveButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form7";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Üyelik Girişi";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
