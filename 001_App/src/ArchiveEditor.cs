using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace App
{
    public sealed partial class ArchiveEditor : UserControl
    {
        private List<ArchiveEntry> Entries;
        GroupBox grpBinary;
        Button btnApply;
        Button btnSelectFile;
        GroupBox grpFiles;
        Button btnSaveFile;
        Button btnSelectFiles;
        TreeView tvInfoAddress;
        TextBox txtInfo;

        byte[] FileData = null;

        private IContainer components = null;

        public ArchiveEditor()
        {
            InitializeComponent();
            Entries = new List<ArchiveEntry>();
        }

        private void btnSelectFiles_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Title = StringTable.ReadStringAt(19445);
            fd.Multiselect = true;

            if (fd.ShowDialog() == DialogResult.OK)
            {
                Entries.Clear();

                foreach (string FileName in fd.FileNames)
                {
                    Entries.Add(ParseFile(FileName, FileData, false));
                    AsyncPrintToInfoBox(string.Concat(StringTable.ReadStringAt(19496), FileName.Substring(FileName.LastIndexOf(StringTable.ReadStringAt(19529)) + 1)));
                }

                tvInfoAddress.BeginUpdate();
                tvInfoAddress.Nodes.Clear();

                // Secondaries whose Identifier matches no primary get no node and are not shown.
                foreach (ArchiveEntry primary in Entries.Where(entry => entry.IsPrimary))
                {
                    TreeNode NewFile = new TreeNode();
                    NewFile.Tag = primary;
                    // The node Name is the Identifier so that Nodes[...] below can find it. If two
                    // primaries share an Identifier, their secondaries all attach to the first
                    // one.
                    NewFile.Name = primary.Identifier;
                    NewFile.Text = string.Concat(primary.Identifier, StringTable.ReadStringAt(19532), primary.DataChecksum);

                    tvInfoAddress.Nodes.Add(NewFile);

                    foreach (ArchiveEntry secondary in Entries.Where(entry => !entry.IsPrimary && entry.Identifier == primary.Identifier))
                    {
                        string description = DescribeEntry(secondary);

                        TreeNode child = new TreeNode();
                        child.Tag = secondary;
                        child.Name = description;
                        child.Text = description;

                        tvInfoAddress.Nodes[primary.Identifier].Nodes.Add(child);
                    }
                }

                tvInfoAddress.EndUpdate();
                tvInfoAddress.ExpandAll();
                tvInfoAddress.Refresh();
            }
        }

        private void PrintToInfoBox(string text)
        {
            txtInfo.AppendText(text);
        }

        private void AsyncPrintToInfoBox(string text)
        {
            // Invoke blocks until the UI thread has appended the text.
            if (txtInfo.InvokeRequired)
            {
                AppendDetailHandler d = new AppendDetailHandler(PrintToInfoBox);

                Invoke(d, new object[] { text });

                return;
            }

            PrintToInfoBox(text);
        }

        private delegate void AppendDetailHandler(string text);

        /// <summary>
        /// Scans Haystack from StartIndex for Needle and returns the index where the match starts,
        /// or -1. A zero in NotNeedle at a position makes that position match any byte, so
        /// NotNeedle must be at least as long as Needle. For example, with Haystack 01 02 03,
        /// Needle 02 03 and NotNeedle FF FF, the result is 1.
        /// </summary>
        public int FindBytes(byte[] Haystack, int StartIndex, byte[] Needle, byte[] NotNeedle)
        {
            int Length = 0;
            int Index = StartIndex;

            while (Index < Haystack.Length)
            {
                if (Haystack[Index++] == Needle[Length])
                {
                    Length++;
                }
                else if (NotNeedle[Length] == 0)
                {
                    Length++;
                }
                else
                {
                    // On a mismatch, go back to one past where the current attempt started, so
                    // overlapping candidates are still tried.
                    Index -= Length;
                    Length = 0;
                }

                if (Length == Needle.Length)
                    break;
            }

            return Length == Needle.Length ? Index - Needle.Length : -1;
        }

        /// <summary>
        /// Two's-complement checksum of the hex byte pairs in Line, so that the bytes plus the
        /// checksum sum to zero mod 256. For example, "100100" gives bytes 10 01 00, which sum to
        /// 0x11, and the result is 0xEF.
        /// </summary>
        private int Checksum(string Line)
        {
            List<byte> Values = new List<byte>();
            int Checksum = 0;

            for (int i = 0; i < Line.Length - 1; i += 2)
            {
                string Value = Line.Substring(i, 2).Trim();

                Values.Add(Convert.ToByte(int.Parse(Value, NumberStyles.HexNumber)));
            }

            foreach (byte Value in Values)
            {
                Checksum += Value;
            }

            Checksum &= 0xFF;
            Checksum ^= 0xFF;
            Checksum += 1;

            Checksum %= 0x100;
            return Checksum;
        }

        /// <summary>
        /// Reads one hex image into a new entry: the address blocks, the image size and the header
        /// fields. When data is non-null, it also writes a copy next to the source in which each
        /// data record carries the bytes of data at the same address. Passing null data clears
        /// FileData.
        /// </summary>
        private ArchiveEntry ParseFile(string FileName, byte[] data, bool writeAllRecords)
        {
            if (data == null)
                FileData = null;

            ArchiveEntry entry = new ArchiveEntry();

            // A file matching neither suffix keeps IsPrimary at its initial value.
            if (FileName.ToLower().EndsWith(StringTable.ReadStringAt(19562)))
                entry.IsPrimary = true;
            else if (FileName.ToLower().EndsWith(StringTable.ReadStringAt(19569)))
                entry.IsPrimary = false;

            entry.FilePath = FileName;

            string directory = FileName.Substring(0, FileName.LastIndexOf(StringTable.ReadStringAt(19529)) + 1);
            int baseAddress = 0;
            int imageEnd = 0;

            FileInfo source = new FileInfo(FileName);
            StreamReader reader = source.OpenText();
            StreamWriter writer = null;

            if (data != null)
            {
                // The copy has a fixed name per kind and overwrite is on, so each run replaces the
                // previous copy of that kind.
                FileInfo copy = source.CopyTo(string.Concat(directory, StringTable.ReadStringAt(19576), entry.IsPrimary ? StringTable.ReadStringAt(19598) : StringTable.ReadStringAt(19591)), true);
                writer = new StreamWriter(copy.FullName);
            }

            bool segmentSeen = false;
            bool linearSeen = false;
            string line;

            while ((line = reader.ReadLine()) != null)
            {
                string output = line;

                if (line.StartsWith(StringTable.ReadStringAt(19605)))
                {
                    string value = line.Replace(StringTable.ReadStringAt(19605), "");
                    // The first two hex pairs are swapped and then the suffix is appended, so
                    // "1234" becomes "3412" followed by that suffix.
                    string address = string.Concat(value.Substring(2, 2), value.Substring(0, 2), StringTable.ReadStringAt(19624));

                    // A record of one address kind that follows the other kind adds to the base
                    // and resets both flags. Otherwise it replaces the base.
                    if (segmentSeen && !linearSeen)
                    {
                        baseAddress += int.Parse(address, NumberStyles.HexNumber);
                        AsyncPrintToInfoBox(string.Concat(Environment.NewLine, StringTable.ReadStringAt(19629), baseAddress.ToString(StringTable.ReadStringAt(19662))));
                        segmentSeen = false;
                        linearSeen = false;
                    }
                    else
                    {
                        baseAddress = int.Parse(address, NumberStyles.HexNumber);
                        AsyncPrintToInfoBox(string.Concat(Environment.NewLine, StringTable.ReadStringAt(19667), baseAddress.ToString(StringTable.ReadStringAt(19662))));
                        linearSeen = true;
                    }
                }
                else if (line.StartsWith(StringTable.ReadStringAt(19698)))
                {
                    string value = line.Replace(StringTable.ReadStringAt(19698), "");
                    string address = string.Concat(value.Substring(2, 2), value.Substring(0, 2), StringTable.ReadStringAt(19624));

                    if (linearSeen && !segmentSeen)
                    {
                        baseAddress += int.Parse(address, NumberStyles.HexNumber);
                        AsyncPrintToInfoBox(string.Concat(Environment.NewLine, StringTable.ReadStringAt(19629), baseAddress.ToString(StringTable.ReadStringAt(19662))));
                        segmentSeen = false;
                        linearSeen = false;
                    }
                    else
                    {
                        baseAddress = int.Parse(address, NumberStyles.HexNumber);
                        AsyncPrintToInfoBox(string.Concat(Environment.NewLine, StringTable.ReadStringAt(19667), baseAddress.ToString(StringTable.ReadStringAt(19662))));
                        segmentSeen = true;
                    }
                }
                else if (line.StartsWith(StringTable.ReadStringAt(19717)) || line.StartsWith(StringTable.ReadStringAt(19737)))
                {
                    string prefix = line.StartsWith(StringTable.ReadStringAt(19717)) ? StringTable.ReadStringAt(19717) : StringTable.ReadStringAt(19737);
                    string record = line.Replace(prefix, "");
                    // The first four hex characters are the offset within the current base. The
                    // next two characters are dropped with it below, and the last two (the
                    // checksum) are dropped after.
                    int offset = int.Parse(record.Substring(0, 4), NumberStyles.HexNumber);

                    record = record.Substring(6, record.Length - 6);
                    record = record.Substring(0, record.Length - 2);

                    string patched = "";

                    if (data != null)
                        patched = line.Substring(0, 9);

                    // Each base address gets one block that starts at 16 bytes and doubles until
                    // the offset fits. For example, offset 0x30 grows it from 16 to 32 to 64.
                    // Bytes never written stay zero, and the merge copies the whole block, zeros
                    // included.
                    if (!entry.Blocks.ContainsKey(baseAddress))
                        entry.Blocks.Add(baseAddress, new byte[16]);

                    for (int i = 0; i < record.Length; i += 2)
                    {
                        byte value = byte.Parse(record.Substring(i, 2), NumberStyles.HexNumber);
                        byte[] block = entry.Blocks[baseAddress];

                        while (block.Length < offset + i / 2 + 1)
                            Array.Resize(ref block, block.Length * 2);

                        block[offset + i / 2] = value;
                        entry.Blocks[baseAddress] = block;
                    }

                    if ((baseAddress + offset) % 4096 == 0)
                        AsyncPrintToInfoBox(string.Concat(StringTable.ReadStringAt(19724), offset.ToString(StringTable.ReadStringAt(19727))));

                    imageEnd = Math.Max(imageEnd, baseAddress + offset + record.Length / 2);

                    if (data != null)
                    {
                        for (int i = 0; i < record.Length / 2; i++)
                            patched += data[baseAddress + offset + i].ToString(StringTable.ReadStringAt(19732));

                        // The checksum covers everything after the first character of the rebuilt
                        // record, and each byte must be written as two hex characters for the
                        // pairing to line up.
                        patched += Checksum(patched.Substring(1, patched.Length - 1)).ToString(StringTable.ReadStringAt(19732));

                        bool changed = true;

                        // Unless every record is forced, a record is rewritten only if its new
                        // data holds something other than 'F'. Otherwise the original line is
                        // kept.
                        if (!writeAllRecords && patched.Substring(0, 9) == line.Substring(0, 9))
                            changed = patched.Substring(9, record.Length).Trim('F').Length >= 1;

                        output = changed ? patched : line;
                    }
                }
                else if (line.StartsWith(StringTable.ReadStringAt(19744)))
                {
                    // Rounds the image size up to a power of two from 32768 to 16777216. For
                    // example, an end of 81920 gives 131072. Any end above the cap stays at
                    // 16777216.
                    int size = 32768;

                    while (size < imageEnd && size < 16777216)
                        size *= 2;

                    imageEnd = size;

                    entry.DataChecksum = GetDataChecksum(entry.Blocks);
                    entry.ImageSize = imageEnd;
                }
                else if (line.StartsWith(StringTable.ReadStringAt(19767)))
                {
                    entry.Description = line.Replace(StringTable.ReadStringAt(19767), "").Trim();
                }
                else if (line.StartsWith(StringTable.ReadStringAt(19792)))
                {
                    entry.Identifier = line.Replace(StringTable.ReadStringAt(19792), "").Replace(StringTable.ReadStringAt(19535), "");
                }
                else if (line.StartsWith(StringTable.ReadStringAt(19831)))
                {
                    entry.Version = line.Replace(StringTable.ReadStringAt(19831), "").Trim();
                }
                else if (line.StartsWith(StringTable.ReadStringAt(19846)))
                {
                    entry.Release = line.Replace(StringTable.ReadStringAt(19846), "").Replace(StringTable.ReadStringAt(19535), "").Replace(StringTable.ReadStringAt(19859), "");
                }
                else if (line.StartsWith(StringTable.ReadStringAt(19864)))
                {
                    entry.Name = line.Replace(StringTable.ReadStringAt(19864), "").Trim();
                }
                else if (line.StartsWith(StringTable.ReadStringAt(19877)))
                {
                    entry.Created = line.Replace(StringTable.ReadStringAt(19877), "").Trim();
                }
                else if (line.StartsWith(StringTable.ReadStringAt(19890)))
                {
                    entry.Variant = line.Replace(StringTable.ReadStringAt(19890), "").Trim();
                }
                else if (line.StartsWith(StringTable.ReadStringAt(19929)))
                {
                    entry.Title = line.Replace(StringTable.ReadStringAt(19929), "").Trim();
                }
                else if (line.StartsWith(StringTable.ReadStringAt(19958)))
                {
                    entry.Comment = line.Replace(StringTable.ReadStringAt(19958), "").Trim();
                }

                if (data != null)
                    writer.WriteLine(output);
            }

            reader.Close();

            if (data != null && writer != null)
            {
                writer.Flush();
                writer.Close();
            }

            AsyncPrintToInfoBox(string.Concat(Environment.NewLine, StringTable.ReadStringAt(19973)));

            return entry;
        }

        /// <summary>
        /// The bytes of all blocks summed as FileInspectorPanel.StringCheckSum sums them, as 8 hex
        /// digits.
        /// </summary>
        private static string GetDataChecksum(Dictionary<int, byte[]> blocks)
        {
            uint sum = 0;

            foreach (byte[] block in blocks.Values)
                sum += FileInspectorPanel.StringCheckSum(block);

            return sum.ToString("X8");
        }

        private static string DescribeEntry(ArchiveEntry entry)
        {
            // Used both as the tree label for a secondary and in the saved file name.
            return string.Concat(new string[]
            {
                entry.Name,
                StringTable.ReadStringAt(19535),
                entry.Version,
                StringTable.ReadStringAt(19535),
                entry.Release,
                StringTable.ReadStringAt(19538),
                entry.Variant,
                StringTable.ReadStringAt(19545),
                entry.Comment,
                StringTable.ReadStringAt(19550)
            });
        }

        private void PrintEntryDetails(ArchiveEntry entry)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Concat(Environment.NewLine, StringTable.ReadStringAt(20150), entry.Title, StringTable.ReadStringAt(20159)));
            sb.Append(string.Concat(StringTable.ReadStringAt(20168), entry.Name, StringTable.ReadStringAt(20195)));
            sb.Append(string.Concat(StringTable.ReadStringAt(20200), entry.Identifier, StringTable.ReadStringAt(20195)));
            sb.Append(string.Concat(StringTable.ReadStringAt(20233), entry.Description, StringTable.ReadStringAt(20195)));
            sb.Append(string.Concat(StringTable.ReadStringAt(20260), entry.Version, StringTable.ReadStringAt(20195)));
            sb.Append(string.Concat(StringTable.ReadStringAt(20293), entry.Release, StringTable.ReadStringAt(20195)));
            sb.Append(string.Concat(StringTable.ReadStringAt(20310), entry.Variant, StringTable.ReadStringAt(20195)));
            sb.Append(string.Concat(StringTable.ReadStringAt(20331), entry.Comment, StringTable.ReadStringAt(20195)));

            AsyncPrintToInfoBox(sb.ToString());
        }

        private void ArchiveEditor_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            // Only a child node has a parent, so this limits the action to secondary entries.
            if (tvInfoAddress.SelectedNode == null || tvInfoAddress.SelectedNode.Parent == null)
                return;

            ArchiveEntry primary = tvInfoAddress.SelectedNode.Parent.Tag as ArchiveEntry;

            if (tvInfoAddress.SelectedNode.Level <= 0)
            {
                AsyncPrintToInfoBox(StringTable.ReadStringAt(20107));
                return;
            }

            ArchiveEntry secondary = tvInfoAddress.SelectedNode.Tag as ArchiveEntry;
            // The buffer takes the larger of the two image sizes. Every block, at its full grown
            // length, must fit inside it or the copy throws.
            int BufferSize = Math.Max(primary.ImageSize, secondary.ImageSize);
            string description = DescribeEntry(secondary);

            byte[] image = new byte[BufferSize];

            // Bytes that no block covers stay 0xFF in the output.
            for (int i = 0; i < BufferSize; i++)
                image[i] = 0xFF;

            foreach (int address in primary.Blocks.Keys)
            {
                AsyncPrintToInfoBox(string.Concat(Environment.NewLine, StringTable.ReadStringAt(19992), address));

                byte[] block = primary.Blocks[address];

                for (int i = 0; i < block.Length; i++)
                    image[address + i] = block[i];
            }

            // The secondary is copied after the primary, so it wins wherever the two overlap.
            foreach (int address in secondary.Blocks.Keys)
            {
                AsyncPrintToInfoBox(string.Concat(Environment.NewLine, StringTable.ReadStringAt(20027), address));

                byte[] block = secondary.Blocks[address];

                for (int i = 0; i < block.Length; i++)
                    image[address + i] = block[i];
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = StringTable.ReadStringAt(20068);

            string fileName = string.Concat(new string[]
            {
                secondary.DataChecksum,
                StringTable.ReadStringAt(19532),
                secondary.Identifier,
                StringTable.ReadStringAt(20101),
                description
            });

            sfd.FileName = fileName.Replace(StringTable.ReadStringAt(20104), "");

            DialogResult dr = sfd.ShowDialog();

            if (dr == DialogResult.OK && sfd.FileName != "")
            {
                BinaryWriter Nbw = new BinaryWriter(sfd.OpenFile(), Encoding.ASCII);

                Nbw.Write(image);
                Nbw.Flush();
                Nbw.Close();
            }
        }

        private void tvInfoAddress_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ArchiveEntry z = tvInfoAddress.SelectedNode.Tag as ArchiveEntry;

            // Only secondaries can be merged, so Save is enabled only at level 1.
            if (tvInfoAddress.SelectedNode.Level == 0)
            {
                PrintEntryDetails(z);

                btnSaveFile.Enabled = false;
            }

            if (tvInfoAddress.SelectedNode.Level == 1)
            {
                btnSaveFile.Enabled = true;

                PrintEntryDetails(z);
            }
        }

        /// <summary>
        /// The parse results are discarded. What remains is the written copies, made only when a
        /// binary is loaded. With FileData null, both files are just re-read.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (tvInfoAddress.SelectedNode == null || tvInfoAddress.SelectedNode.Parent == null)
                return;

            ArchiveEntry primary = tvInfoAddress.SelectedNode.Parent.Tag as ArchiveEntry;

            if (tvInfoAddress.SelectedNode.Level > 0)
            {
                ArchiveEntry secondary = tvInfoAddress.SelectedNode.Tag as ArchiveEntry;

                ParseFile(primary.FilePath, FileData, false);
                ParseFile(secondary.FilePath, FileData, false);
            }
            else
            {
                AsyncPrintToInfoBox(StringTable.ReadStringAt(20352));
            }
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            // Cleared first, so cancelling the dialog leaves no binary loaded.
            FileData = null;

            OpenFileDialog fd = new OpenFileDialog();
            fd.Title = StringTable.ReadStringAt(20417);
            fd.Multiselect = false;

            if (fd.ShowDialog() == DialogResult.OK)
            {
                FileInfo File = new FileInfo(fd.FileName);

                FileData = new byte[File.Length];

                BinaryReader Reader = new BinaryReader(File.OpenRead());
                int ReadBytes = Reader.Read(FileData, 0, Convert.ToInt32(File.Length));

                Reader.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpBinary = new GroupBox();
            this.btnApply = new Button();
            this.btnSelectFile = new Button();
            this.grpFiles = new GroupBox();
            this.btnSaveFile = new Button();
            this.btnSelectFiles = new Button();
            this.tvInfoAddress = new TreeView();
            this.txtInfo = new TextBox();
            this.grpBinary.SuspendLayout();
            this.grpFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBinary
            // 
            this.grpBinary.Controls.Add(this.btnApply);
            this.grpBinary.Controls.Add(this.btnSelectFile);
            this.grpBinary.Location = new Point(242, 14);
            this.grpBinary.Name = StringTable.ReadStringAt(12320);
            this.grpBinary.Size = new Size(448, 50);
            this.grpBinary.TabIndex = 10;
            this.grpBinary.TabStop = false;
            this.grpBinary.Text = StringTable.ReadStringAt(20502);
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = FlatStyle.Flat;
            this.btnApply.Location = new Point(87, 19);
            this.btnApply.Name = StringTable.ReadStringAt(13844);
            this.btnApply.Size = new Size(75, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = StringTable.ReadStringAt(20531);
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.FlatStyle = FlatStyle.Flat;
            this.btnSelectFile.Location = new Point(6, 19);
            this.btnSelectFile.Name = StringTable.ReadStringAt(20548);
            this.btnSelectFile.Size = new Size(75, 23);
            this.btnSelectFile.TabIndex = 3;
            this.btnSelectFile.Text = StringTable.ReadStringAt(20569);
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new EventHandler(this.btnSelectFile_Click);
            // 
            // grpFiles
            // 
            this.grpFiles.Controls.Add(this.btnSaveFile);
            this.grpFiles.Controls.Add(this.btnSelectFiles);
            this.grpFiles.Location = new Point(17, 14);
            this.grpFiles.Name = StringTable.ReadStringAt(12054);
            this.grpFiles.Size = new Size(219, 50);
            this.grpFiles.TabIndex = 9;
            this.grpFiles.TabStop = false;
            this.grpFiles.Text = StringTable.ReadStringAt(20582);
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.FlatStyle = FlatStyle.Flat;
            this.btnSaveFile.Location = new Point(87, 19);
            this.btnSaveFile.Name = StringTable.ReadStringAt(20611);
            this.btnSaveFile.Size = new Size(75, 23);
            this.btnSaveFile.TabIndex = 2;
            this.btnSaveFile.Text = StringTable.ReadStringAt(20531);
            this.btnSaveFile.UseVisualStyleBackColor = true;
            this.btnSaveFile.Click += new EventHandler(this.btnSaveFile_Click);
            // 
            // btnSelectFiles
            // 
            this.btnSelectFiles.FlatStyle = FlatStyle.Flat;
            this.btnSelectFiles.Location = new Point(6, 19);
            this.btnSelectFiles.Name = StringTable.ReadStringAt(20636);
            this.btnSelectFiles.Size = new Size(75, 23);
            this.btnSelectFiles.TabIndex = 0;
            this.btnSelectFiles.Text = StringTable.ReadStringAt(20569);
            this.btnSelectFiles.UseVisualStyleBackColor = true;
            this.btnSelectFiles.Click += new EventHandler(this.btnSelectFiles_Click);
            // 
            // tvInfoAddress
            // 
            this.tvInfoAddress.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvInfoAddress.BackColor = Color.FromArgb(255, 255, 255);
            this.tvInfoAddress.ForeColor = Color.FromArgb(32, 32, 32);
            this.tvInfoAddress.Location = new Point(17, 70);
            this.tvInfoAddress.Name = StringTable.ReadStringAt(20651);
            this.tvInfoAddress.Size = new Size(219, 404);
            this.tvInfoAddress.TabIndex = 8;
            this.tvInfoAddress.AfterSelect += new TreeViewEventHandler(this.tvInfoAddress_AfterSelect);
            // 
            // txtInfo
            // 
            this.txtInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.txtInfo.Location = new Point(242, 70);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = StringTable.ReadStringAt(13904);
            this.txtInfo.ScrollBars = ScrollBars.Both;
            this.txtInfo.Size = new Size(671, 404);
            this.txtInfo.TabIndex = 7;
            // 
            // ArchiveEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpBinary);
            this.Controls.Add(this.grpFiles);
            this.Controls.Add(this.tvInfoAddress);
            this.Controls.Add(this.txtInfo);
            this.Name = StringTable.ReadStringAt(20670);
            this.Size = new Size(1133, 629);
            this.grpBinary.ResumeLayout(false);
            this.grpFiles.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
