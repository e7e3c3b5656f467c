/*
 * Builds a dialog that asks for one text value per argument name and hands the answers back in the
 * same order. Each constructor first runs InitializeComponent, which places the OK and Cancel
 * buttons and fixes the form width. It then stacks a label and text box for each name and grows
 * the form to fit them. The buttons carry DialogResult values, so ShowDialog returns OK or Cancel.
 * After OK, ArgumentValues holds the box texts, with index i matching ArgumentNames[i].
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TALTENIA.MineCraftController
{
    public class CommandArgumentsForm : Form
    {
        /// <summary>
        /// Height of one label-plus-box block: label 17, gap 7, box 25, gap 7, which is 56 pixels.
        /// </summary>
        static int TotalBlockHeight = 17 + 7 + 25 + 7;

        private const int TopStart = 10;
        private const int ConstLeft = 10;
        private const int ConstRight = 30;
        private const int LabelHeight = 17;
        private const int TextBoxHeight = 25;
        private const int ConstMargin = 7;

        /// <summary>
        /// Stays empty unless OK is clicked; the caller reads it after the dialog closes.
        /// </summary>
        public List<string> ArgumentValues = new List<string>();
        List<TextBox> ArgumentBoxes = new List<TextBox>();

        public CommandArgumentsForm(string[] ArgumentNames)
            : base()
        {
            InitializeComponent();

            for (int i = 0; i < ArgumentNames.Length; i++)
            {
                Label label1 = new Label();
                label1.AutoSize = false;
                label1.Text = ArgumentNames[i] + " : ";
                // Block i starts 56 pixels below block i-1; for i = 2 the label top is 10 + 112 =
                // 122 and the box top is 122 + 17 + 7 = 146.
                label1.Top = TopStart + (TotalBlockHeight) * i;
                label1.Left = ConstLeft;
                label1.Height = LabelHeight;
                // this.Width already holds the designer size here, because InitializeComponent ran
                // first, so the controls span the form less 40 pixels of margin.
                label1.Width = this.Width - ConstRight - ConstLeft;

                TextBox textbox = new TextBox();
                textbox.Top = TopStart + (TotalBlockHeight) * i + LabelHeight + ConstMargin;
                textbox.Height = TextBoxHeight;
                textbox.Left = ConstLeft;
                textbox.Width = this.Width - ConstRight - ConstLeft;
                // Top, left and right anchoring makes the boxes stretch with the form while
                // keeping their vertical slot.
                textbox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                ArgumentBoxes.Add(textbox);

                this.Controls.Add(label1);
                this.Controls.Add(textbox);

            }
            // Adds room for the bottom-anchored buttons; with 3 arguments the height is 10 + 168 +
            // 85 = 263, and the buttons move down with the bottom edge.
            this.Height = TopStart + ((TotalBlockHeight) * ArgumentBoxes.Count) + 85;
        }

        public CommandArgumentsForm(string[] ArgumentNames, Dictionary<string, string> InitValues)
            : base()
        {
            InitializeComponent();

            for (int i = 0; i < ArgumentNames.Length; i++)
            {
                Label label1 = new Label();
                label1.AutoSize = false;
                label1.Text = ArgumentNames[i] + " : ";
                label1.Top = TopStart + (TotalBlockHeight) * i;
                label1.Left = ConstLeft;
                label1.Height = LabelHeight;
                label1.Width = this.Width - ConstRight - ConstLeft;

                TextBox textbox = new TextBox();
                textbox.Top = TopStart + (TotalBlockHeight) * i + LabelHeight + ConstMargin;
                textbox.Height = TextBoxHeight;
                textbox.Left = ConstLeft;
                textbox.Width = this.Width - ConstRight - ConstLeft;
                textbox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;

                // Names missing from InitValues leave their box empty; extra keys in the
                // dictionary are ignored.
                if (InitValues.ContainsKey(ArgumentNames[i]))
                {
                    textbox.Text = InitValues[ArgumentNames[i]];
                }

                ArgumentBoxes.Add(textbox);

                this.Controls.Add(label1);
                this.Controls.Add(textbox);

            }

            this.Height = TopStart + ((TotalBlockHeight) * ArgumentBoxes.Count) + 85;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the box texts in creation order; the button's DialogResult then closes a modal
        /// dialog with OK.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < ArgumentBoxes.Count; i++)
            {
                ArgumentValues.Add(ArgumentBoxes[i].Text);
            }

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




        private Button TheCancelButton;

        private Button OKButton;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            this.TheCancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TheCancelButton
            // 
            this.TheCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TheCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.TheCancelButton.Location = new System.Drawing.Point(465, 217);
            this.TheCancelButton.Name = "TheCancelButton";
            this.TheCancelButton.Size = new System.Drawing.Size(75, 26);
            this.TheCancelButton.TabIndex = 3;
            this.TheCancelButton.Text = "Cancel";
            this.TheCancelButton.UseVisualStyleBackColor = true;
            this.TheCancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(12, 217);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 26);
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CommandArgumentsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 255);
            this.ControlBox = false;
            this.Controls.Add(this.TheCancelButton);
            this.Controls.Add(this.OKButton);
            this.Name = "CommandArgumentsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Command Arguments";
            this.ResumeLayout(false);

        }
    }
        #endregion
    }
