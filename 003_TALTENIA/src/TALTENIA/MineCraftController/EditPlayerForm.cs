/*
 * Opens a player's gzip-compressed NBT file and builds one label and text box row for each
 * top-level tag that has an editable text form. Texts are produced by ValueText and parsed back by
 * ParseValue, both using the invariant culture. On OK, every box is parsed into staged tags first;
 * only then is the in-memory tree updated, recompressed and written over the file. Tags without a
 * box stay in the tree untouched, so they are written back exactly as they were read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using Substrate.Nbt;

namespace TALTENIA.MineCraftController
{
    /// <summary>
    /// Dialog that shows one label and text box per plain value of a player's .dat file (numbers,
    /// texts and lists of numbers such as Pos). On OK the values are written back to the file; Cancel
    /// leaves the file as it was.
    /// </summary>
    public class EditPlayerForm : Form
    {
        /// <summary>
        /// Layout in pixels: rows start 10 from the top and 10 from the left, labels are 150 wide,
        /// and each row is 30 high.
        /// </summary>
        private const int TopStart = 10;
        private const int ConstLeft = 10;
        private const int LabelWidth = 150;
        private const int RowHeight = 30;

        /// <summary>
        /// Lists are shown as their items joined with "; ", e.g. Pos "12.5; 64; -3.25".
        /// </summary>
        private const string ListSeparator = "; ";

        /// <summary>
        /// The file the tree was read from and is written back to.
        /// </summary>
        private string PlayerFile;
        private NbtTree Tree;
        /// <summary>
        /// One box per shown tag, keyed by the tag name; OKButton_Click reads back only these tags.
        /// </summary>
        Dictionary<string, TextBox> ValueBoxes = new Dictionary<string, TextBox>();

        public EditPlayerForm(string playersDir, string player)
            : base()
        {
            InitializeComponent();
            this.Text = "Oyuncu Düzenle : " + player;

            PlayerFile = Path.Combine(playersDir, player + ".dat");
            // The whole tree is read inside the usings, so the file is closed again before the
            // dialog is shown.
            using (FileStream file = File.OpenRead(PlayerFile))
            using (GZipStream gzip = new GZipStream(file, CompressionMode.Decompress))
            {
                Tree = new NbtTree(gzip);
            }

            // i counts only shown rows, so skipped tags leave no gaps: the third shown row has its
            // box at 10 + 30 × 2 = 70, and its label sits 3 lower at 73 so it lines up with the
            // box text.
            int i = 0;
            foreach (KeyValuePair<string, TagNode> pair in Tree.Root)
            {
                // Compounds, compound lists and arrays (Inventory, abilities ...) are kept as read.
                string text = ValueText(pair.Value);
                if (text == null)
                    continue;

                Label label1 = new Label();
                label1.AutoSize = false;
                label1.Text = pair.Key + " : ";
                label1.Top = TopStart + RowHeight * i + 3;
                label1.Left = ConstLeft;
                label1.Width = LabelWidth;

                TextBox textbox = new TextBox();
                textbox.Name = pair.Key;
                textbox.Text = text;
                textbox.Top = TopStart + RowHeight * i;
                textbox.Left = ConstLeft + LabelWidth;
                // With the designer width of 452 this is 452 − 150 − 10 − 30 = 262; the right
                // anchor then stretches the box as the dialog is resized.
                textbox.Width = ValuesPanel.Width - LabelWidth - ConstLeft - 30;
                textbox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                ValueBoxes.Add(pair.Key, textbox);

                ValuesPanel.Controls.Add(label1);
                ValuesPanel.Controls.Add(textbox);
                i++;
            }
        }

        /// <summary>
        /// Text of a number, a text or a list of numbers; null for anything else.
        /// </summary>
        private static string ValueText(TagNode node)
        {
            // The invariant culture keeps '.' as the decimal point on any system locale, which is
            // the form ParseValue expects back.
            CultureInfo c = CultureInfo.InvariantCulture;
            switch (node.GetTagType())
            {
                case TagType.TAG_BYTE: return ((TagNodeByte)node).Data.ToString(c);
                case TagType.TAG_SHORT: return ((TagNodeShort)node).Data.ToString(c);
                case TagType.TAG_INT: return ((TagNodeInt)node).Data.ToString(c);
                case TagType.TAG_LONG: return ((TagNodeLong)node).Data.ToString(c);
                // The "R" format round-trips, so an unedited float or double parses back to the
                // same value and is saved unchanged.
                case TagType.TAG_FLOAT: return ((TagNodeFloat)node).Data.ToString("R", c);
                case TagType.TAG_DOUBLE: return ((TagNodeDouble)node).Data.ToString("R", c);
                case TagType.TAG_STRING: return ((TagNodeString)node).Data;
                case TagType.TAG_LIST:
                    TagNodeList list = (TagNodeList)node;
                    // Only non-empty lists whose item type lies from byte to double are shown;
                    // every other list returns null and stays as read.
                    if (list.Count == 0 || list.ValueType < TagType.TAG_BYTE || list.ValueType > TagType.TAG_DOUBLE)
                        return null;
                    List<string> items = new List<string>();
                    // The range check above makes every item numeric, so the recursive call never
                    // returns null here.
                    foreach (TagNode item in list)
                        items.Add(ValueText(item));
                    return string.Join(ListSeparator, items.ToArray());
            }
            return null;
        }

        /// <summary>
        /// A new tag of the given type from the text; null for a type that is not edited here.
        /// Throws FormatException or OverflowException for a text that does not fit the type.
        /// </summary>
        private static TagNode ParseValue(TagType type, string text)
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            switch (type)
            {
                // The byte is unsigned, so the text must be 0 to 255; "-1" or "300" throws
                // OverflowException.
                case TagType.TAG_BYTE: return new TagNodeByte(byte.Parse(text, c));
                case TagType.TAG_SHORT: return new TagNodeShort(short.Parse(text, c));
                case TagType.TAG_INT: return new TagNodeInt(int.Parse(text, c));
                case TagType.TAG_LONG: return new TagNodeLong(long.Parse(text, c));
                case TagType.TAG_FLOAT: return new TagNodeFloat(float.Parse(text, c));
                case TagType.TAG_DOUBLE: return new TagNodeDouble(double.Parse(text, c));
                // Strings are taken as typed, including an empty box.
                case TagType.TAG_STRING: return new TagNodeString(text);
            }
            // Callers pass only types that ValueText gave text for, so this path is reached only
            // for item types outside that set.
            return null;
        }

        /// <summary>
        /// Every box is read first, so one wrong value changes nothing and keeps the dialog open.
        /// The file is written only after the whole tree is in memory.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            // Parsed tags are staged here, so the tree is untouched until every box has parsed.
            Dictionary<string, TagNode> NewValues = new Dictionary<string, TagNode>();
            foreach (KeyValuePair<string, TextBox> pair in ValueBoxes)
            {
                TagNode old = Tree.Root[pair.Key];
                try
                {
                    // The new list keeps the old item type: "12.5; 64; -3.25" splits on ';', is
                    // trimmed and becomes three doubles, while an empty box gives one empty item
                    // and a FormatException.
                    if (old.GetTagType() == TagType.TAG_LIST)
                    {
                        TagNodeList list = new TagNodeList(((TagNodeList)old).ValueType);
                        foreach (string item in pair.Value.Text.Split(';'))
                            list.Add(ParseValue(list.ValueType, item.Trim()));
                        NewValues.Add(pair.Key, list);
                    }
                    else
                    {
                        NewValues.Add(pair.Key, ParseValue(old.GetTagType(), pair.Value.Text));
                    }
                }
                catch (Exception)
                {
                    // The message names the key that failed, and the early return keeps the dialog
                    // open with the tree and the file unchanged.
                    MessageBox.Show("Geçersiz Değer : " + pair.Key, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // Replacing each value by key keeps all other tags, and their order, as read.
            foreach (KeyValuePair<string, TagNode> pair in NewValues)
            {
                Tree.Root[pair.Key] = pair.Value;
            }

            // leaveOpen keeps the MemoryStream usable after the gzip stream is disposed; disposing
            // it writes the last compressed bytes, so ToArray must come after the using.
            MemoryStream data = new MemoryStream();
            using (GZipStream gzip = new GZipStream(data, CompressionMode.Compress, true))
            {
                Tree.WriteTo(gzip);
            }
            // The file is overwritten in one call, only after the whole tree has been compressed
            // in memory.
            File.WriteAllBytes(PlayerFile, data.ToArray());
            // Setting DialogResult closes the modal dialog and tells the caller that the file was
            // saved.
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

        private Panel ValuesPanel;

        /// <summary>
        /// It is the form's CancelButton with DialogResult.Cancel, so Esc or a click closes the
        /// dialog without writing.
        /// </summary>
        private Button TheCancelButton;

        private Button OKButton;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ValuesPanel = new System.Windows.Forms.Panel();
            this.TheCancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ValuesPanel
            // 
            this.ValuesPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ValuesPanel.AutoScroll = true;
            this.ValuesPanel.Location = new System.Drawing.Point(0, 0);
            this.ValuesPanel.Name = "ValuesPanel";
            this.ValuesPanel.Size = new System.Drawing.Size(452, 408);
            this.ValuesPanel.TabIndex = 0;
            // 
            // TheCancelButton
            // 
            this.TheCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TheCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.TheCancelButton.Location = new System.Drawing.Point(365, 417);
            this.TheCancelButton.Name = "TheCancelButton";
            this.TheCancelButton.Size = new System.Drawing.Size(75, 26);
            this.TheCancelButton.TabIndex = 2;
            this.TheCancelButton.Text = "İptal";
            this.TheCancelButton.UseVisualStyleBackColor = true;
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OKButton.Location = new System.Drawing.Point(12, 417);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 26);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "Tamam";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // EditPlayerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.TheCancelButton;
            this.ClientSize = new System.Drawing.Size(452, 455);
            this.Controls.Add(this.ValuesPanel);
            this.Controls.Add(this.TheCancelButton);
            this.Controls.Add(this.OKButton);
            this.Name = "EditPlayerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Oyuncu Düzenle";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
