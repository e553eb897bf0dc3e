/*
 * A WinForms user control where the user picks one file with Browse, the whole file is read into
 * memory, and its MD5 appears in a read-only box that ResultText also reads and writes. The class
 * also carries byte and string helpers that nothing in the class calls: a wildcard byte-pattern
 * search, an additive byte checksum, and scans for a fixed-length run of digit or letter
 * characters.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace App
{
    public sealed partial class FileInspectorPanel : UserControl
    {
        /// <summary>
        /// Path of the last file accepted in the dialog, set together with filePathBox.
        /// </summary>
        private string strFile;

        public enum DisplayMode
        {
            Off = 0,
            Short = 1,
            Long = 2,
            Full = 3
        }
        internal GroupBox resultGroup;
        internal GroupBox pathGroup;
        internal TextBox filePathBox;
        internal Button browseButton;
        internal GroupBox detailsGroup;
        internal Label contentLabel;
        internal GroupBox footerGroup;
        internal ToolTip helpTip;
        internal TextBox resultBox;
        private Label lblFileOpen;
        public DisplayMode CurrentMode = DisplayMode.Full;
        private System.ComponentModel.IContainer components = null;

        public FileInspectorPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only an OK result changes anything; on cancel the path, the stored file name and the
        /// shown hash stay as they were.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "All files (*.*)|*.*";
            dlg.Multiselect = false;
            if(dlg.ShowDialog() == DialogResult.OK)
            {
                filePathBox.Text = dlg.FileName;
                strFile = dlg.FileName;
                byte[] FileBuffer = File.ReadAllBytes(dlg.FileName);
                string rawMD5 = CompileMD5(FileBuffer);
                resultBox.Text = rawMD5;
            }
        }

        /// <summary>
        /// The scan starts at StartPos, and SearchPos counts how many pattern bytes have matched so
        /// far. A zero in WildCard at a position matches any byte, so WildCard must be at least as
        /// long as SearchData. Example: InData {1,2,1,2,3} and SearchData {1,2,3} with no wildcards
        /// fail at index 2, back up, and return 2.
        /// </summary>
        public int FindPattern(byte[] InData, int StartPos, byte[] SearchData, byte[] WildCard)
        {
            byte CompareAgainst;
            int SearchPos = 0;
            int MaxMatchLen = 0;
            int i = StartPos;

            while (i < InData.Length)
            {
                CompareAgainst = InData[i++];
                // The or-structure is to let WildCard (00) pass trough all bytes.
                if (CompareAgainst == SearchData[SearchPos] || WildCard[SearchPos] == 0x00)
                {
                    SearchPos += 1;
                }
                else
                {
                    if (SearchPos > MaxMatchLen) MaxMatchLen = SearchPos;
                    // By now i is already past the failing byte, so subtracting SearchPos resumes
                    // one byte after where the failed attempt began.
                    i -= SearchPos; // This position didn't match
                    SearchPos = 0;  // Reset search position
                }
                if (SearchPos == SearchData.Length)
                    break; // if all was found, then end search
            }
            if (SearchPos == SearchData.Length)
            {
                // i is one past the last matched byte, so this gives the index of the first
                // matched byte.
                return i - SearchData.Length; // Found it
            }
            else
            {
                return -1; // Not found
            }
        }

        /// <summary>
        /// Adds the bytes into a uint that wraps past 2^32 in the default unchecked context, so
        /// {0x41,0x42} gives 131 and an empty array gives 0.
        /// </summary>
        internal static uint StringCheckSum(byte[] InputChars)
        {
            UInt32 out_data;
            out_data = 0;
            foreach (byte action in InputChars)
            {
                out_data = (uint)(out_data + action);
            }
            return out_data;
        }

        /// <summary>
        /// The buffer's MD5 as 32 lowercase hex digits.
        /// </summary>
        internal static string CompileMD5(byte[] FileBuffer)
        {
            using (MD5 md5 = MD5.Create())
            {
                // BitConverter yields uppercase pairs joined by dashes, such as "D4-1D-...".
                return BitConverter.ToString(md5.ComputeHash(FileBuffer)).Replace("-", "").ToLowerInvariant();
            }
        }

        /// <summary>
        /// Slides a window of Lengt bytes from StartAddr up to, but not including, the absolute
        /// offset Range, and decodes each window with Encoding.Default. It returns the first window
        /// whose characters all survive HEXFilter, and an empty string if none does. The caller
        /// must keep SAddr+Lengt inside the buffer.
        /// </summary>
        private string SearchStringCksum(byte[] InBuffer, int StartAddr, int Range, int Lengt)
        {
            string str;
            for (int SAddr = StartAddr; SAddr < Range; SAddr++)
            {
                str = Encoding.Default.GetString(InBuffer, SAddr, Lengt);
                str = HEXFilter(str);
                if (str.Length == Lengt) return str;
            }
            return "";
        }

        /// <summary>
        /// Same window scan as SearchStringCksum, but a window must decode to digits only.
        /// </summary>
        private string SearchStringCrc32(byte[] InBuffer, int StartAddr, int Range, int Lengt)
        {
            string str;
            for (int SAddr = StartAddr; SAddr < Range; SAddr++)
            {
                str = Encoding.Default.GetString(InBuffer, SAddr, Lengt);
                str = HEXFilter2(str);
                if (str.Length == Lengt) return str;
            }
            return "";
        }

        //Filtreert String op geldige characters en retourneert deze
        private string HEXFilter(string InputChars)
        {
            // Keeps 0-9 and every uppercase letter A-Z, not only A-F, so "1a2G" becomes "12G".
            string outCheck = string.Empty;
            foreach (char testCheck in InputChars)
            {
                if (testCheck >= '0' && testCheck <= '9') outCheck = outCheck + testCheck;
                if (testCheck >= 'A' && testCheck <= 'Z') outCheck = outCheck + testCheck;
            }
            return outCheck;
        }

        //Filtreert String op geldige characters en retourneert deze
        private string HEXFilter2(string InputChars)
        {
            string outCheck = string.Empty;
            foreach (char testCheck in InputChars)
            {
                if (testCheck >= '0' && testCheck <= '9') outCheck = outCheck + testCheck;
            }
            return outCheck;
        }

        //Filtreert String op geldige characters en retourneert deze
        public string KeepAlphanumeric(string InputChars)
        {
            // The ranges are ASCII only, so "a-B 9é" becomes "aB9".
            string outCheck = string.Empty;
            foreach (char testCheck in InputChars)
            {
                if (testCheck >= '0' && testCheck <= '9') outCheck = outCheck + testCheck;
                else if (testCheck >= 'A' && testCheck <= 'Z') outCheck = outCheck + testCheck;
                else if (testCheck >= 'a' && testCheck <= 'z') outCheck = outCheck + testCheck;
            }
            return outCheck;
        }

        /// <summary>
        /// Writing here replaces whatever hash the Browse handler last displayed.
        /// </summary>
        public string ResultText
        {
            get
            {
                return resultBox.Text;
            }
            set
            {
                resultBox.Text = value;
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

        /// <summary>
        /// The Name strings given to the controls differ from the field names; for example,
        /// resultBox is named "txtFileOpen", so any lookup by Name must use those strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.resultGroup = new System.Windows.Forms.GroupBox();
            this.resultBox = new System.Windows.Forms.TextBox();
            this.pathGroup = new System.Windows.Forms.GroupBox();
            this.filePathBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.detailsGroup = new System.Windows.Forms.GroupBox();
            this.contentLabel = new System.Windows.Forms.Label();
            this.footerGroup = new System.Windows.Forms.GroupBox();
            this.helpTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblFileOpen = new System.Windows.Forms.Label();
            this.resultGroup.SuspendLayout();
            this.pathGroup.SuspendLayout();
            this.detailsGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // resultGroup
            // 
            this.resultGroup.Controls.Add(this.lblFileOpen);
            this.resultGroup.Controls.Add(this.resultBox);
            this.resultGroup.Location = new System.Drawing.Point(672, 39);
            this.resultGroup.Name = "groupControls";
            this.resultGroup.Size = new System.Drawing.Size(433, 328);
            this.resultGroup.TabIndex = 5;
            this.resultGroup.TabStop = false;
            this.resultGroup.Text = "MD5";
            // 
            // resultBox
            // 
            this.resultBox.BackColor = System.Drawing.SystemColors.Window;
            this.resultBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.resultBox.Location = new System.Drawing.Point(118, 25);
            this.resultBox.Name = "txtFileOpen";
            this.resultBox.ReadOnly = true;
            this.resultBox.Size = new System.Drawing.Size(295, 20);
            this.resultBox.TabIndex = 7;
            // 
            // pathGroup
            // 
            this.pathGroup.Controls.Add(this.filePathBox);
            this.pathGroup.Controls.Add(this.browseButton);
            this.pathGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.pathGroup.Location = new System.Drawing.Point(27, 39);
            this.pathGroup.Name = "groupFiles";
            this.pathGroup.Size = new System.Drawing.Size(595, 60);
            this.pathGroup.TabIndex = 6;
            this.pathGroup.TabStop = false;
            this.pathGroup.Text = "";
            // 
            // filePathBox
            // 
            this.filePathBox.BackColor = System.Drawing.SystemColors.Window;
            this.filePathBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.filePathBox.Location = new System.Drawing.Point(94, 25);
            this.filePathBox.Name = "txtFileSave";
            this.filePathBox.ReadOnly = true;
            this.filePathBox.Size = new System.Drawing.Size(485, 20);
            this.filePathBox.TabIndex = 1;
            // 
            // browseButton
            // 
            this.browseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.browseButton.Location = new System.Drawing.Point(16, 21);
            this.browseButton.Name = "btnBrowse";
            this.browseButton.Size = new System.Drawing.Size(72, 24);
            this.browseButton.TabIndex = 0;
            this.browseButton.Text = "&Browse";
            this.browseButton.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // detailsGroup
            // 
            this.detailsGroup.Controls.Add(this.contentLabel);
            this.detailsGroup.Location = new System.Drawing.Point(27, 105);
            this.detailsGroup.Name = "groupBox1";
            this.detailsGroup.Size = new System.Drawing.Size(595, 262);
            this.detailsGroup.TabIndex = 7;
            this.detailsGroup.TabStop = false;
            this.detailsGroup.Text = "";
            // 
            // contentLabel
            // 
            this.contentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.contentLabel.Location = new System.Drawing.Point(13, 26);
            this.contentLabel.Name = "lbltest";
            this.contentLabel.Size = new System.Drawing.Size(554, 222);
            this.contentLabel.TabIndex = 1;
            // 
            // footerGroup
            // 
            this.footerGroup.Location = new System.Drawing.Point(27, 384);
            this.footerGroup.Name = "groupTools";
            this.footerGroup.Size = new System.Drawing.Size(1078, 206);
            this.footerGroup.TabIndex = 8;
            this.footerGroup.TabStop = false;
            // 
            // lblFileOpen
            // 
            this.lblFileOpen.AutoSize = true;
            this.lblFileOpen.Location = new System.Drawing.Point(19, 27);
            this.lblFileOpen.Name = "lblFileOpen";
            this.lblFileOpen.Size = new System.Drawing.Size(29, 13);
            this.lblFileOpen.TabIndex = 8;
            this.lblFileOpen.Text = "Label";
            // 
            // FileInspectorPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.resultGroup);
            this.Controls.Add(this.pathGroup);
            this.Controls.Add(this.detailsGroup);
            this.Controls.Add(this.footerGroup);
            this.Name = "FileCrypt";
            this.Size = new System.Drawing.Size(1133, 629);
            this.resultGroup.ResumeLayout(false);
            this.resultGroup.PerformLayout();
            this.pathGroup.ResumeLayout(false);
            this.pathGroup.PerformLayout();
            this.detailsGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
