/*
 * Shows an empty 400 by 300 window, centred on screen, with a background image from the project
 * resources.
 */
using System;
using System.Windows.Forms;

namespace MCS.Yoneticisi3
{
    public class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form1
            // 
            this.BackgroundImage = global::MCS.Yoneticisi3.Properties.Resources.arkaplan;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Minecraft Server Yöneticisi";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
