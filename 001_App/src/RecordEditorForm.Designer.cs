using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace App
{
    public sealed class RecordEditorForm : Form
    {
        SQLiteCommand command;

        SQLiteDataAdapter adapter;
        DataSet dataSet;
        string selectedKey;
        string selectedFilePath;

        private TextBox notesTextBox;
        private Label notesLabel;
        internal Label sixthFieldLabel;
        internal TextBox sixthFieldTextBox;
        internal Label fifthFieldLabel;
        internal TextBox fifthFieldTextBox;
        internal Label fourthFieldLabel;
        internal TextBox fourthFieldTextBox;
        internal ComboBox keyComboBox;
        internal Label selectedFileLabel;
        internal Label statusLabel;
        internal Button browseButton;
        internal Button saveButton;
        internal Label fileLabel;
        internal Label thirdFieldLabel;
        internal Label secondFieldLabel;
        internal Label firstFieldLabel;
        internal Label keyLabel;
        internal TextBox thirdFieldTextBox;
        internal TextBox secondFieldTextBox;
        internal TextBox firstFieldTextBox;
        internal Label seventhFieldLabel;
        internal TextBox seventhFieldTextBox;

        readonly SQLiteConnection sourceConnection = new SQLiteConnection(StringTable.ReadStringAt(2726));
        readonly SQLiteConnection targetConnection = new SQLiteConnection(StringTable.ReadStringAt(6434));

        IContainer components = null;

        public RecordEditorForm()
        {
            InitializeComponent();

            LoadKeys();
        }

        void LoadKeys()
        {
            command = new SQLiteCommand(StringTable.ReadStringAt(1735), sourceConnection);

            if (sourceConnection.State == ConnectionState.Closed) sourceConnection.Open();

            adapter = new SQLiteDataAdapter(command);

            dataSet = new DataSet();

            int rowCount = adapter.Fill(dataSet, StringTable.ReadStringAt(1828));

            keyComboBox.DataSource = dataSet.Tables[StringTable.ReadStringAt(1828)].DefaultView;
            keyComboBox.DisplayMember = StringTable.ReadStringAt(1841);
            keyComboBox.ValueMember = StringTable.ReadStringAt(1846);
            keyComboBox.Text = StringTable.ReadStringAt(1841);

            sourceConnection.Close();
        }

        void closeForm_Click(object sender, EventArgs e)
        {
            Close();
        }

        void browseButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Filter = StringTable.ReadStringAt(4956);
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;
            dialog.Multiselect = false;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                selectedFilePath = dialog.FileName;
                selectedFileLabel.Text = dialog.FileName;
            }
        }

        void keyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (keyComboBox.SelectedValue == null)
            {
                selectedKey = StringTable.ReadStringAt(1931);
            }
            else
            {
                selectedKey = keyComboBox.SelectedValue.ToString();
            }
        }

        void saveButton_Click(object sender, EventArgs e)
        {
            if (selectedFilePath == null)
            {
                Launcher.ShowInformation("Choose a file to import first.");
                return;
            }

            string[] parts = new string[19]
            {
                StringTable.ReadStringAt(6168),           EscapeSqlLiteral(selectedKey),           StringTable.ReadStringAt(2092),           EscapeSqlLiteral(firstFieldTextBox.Text),           StringTable.ReadStringAt(2101),           EscapeSqlLiteral(secondFieldTextBox.Text),           StringTable.ReadStringAt(2092),           EscapeSqlLiteral(thirdFieldTextBox.Text),           StringTable.ReadStringAt(2092),           EscapeSqlLiteral(fourthFieldTextBox.Text),           StringTable.ReadStringAt(2092),           EscapeSqlLiteral(fifthFieldTextBox.Text),           StringTable.ReadStringAt(2092),           EscapeSqlLiteral(sixthFieldTextBox.Text),           StringTable.ReadStringAt(2092),           EscapeSqlLiteral(seventhFieldTextBox.Text),           StringTable.ReadStringAt(2092),           EscapeSqlLiteral(notesTextBox.Text),           StringTable.ReadStringAt(3966)
            };

            command = new SQLiteCommand(string.Concat(parts), targetConnection);

            command.Parameters.Add(StringTable.ReadStringAt(3987), DbType.Binary,           int.MaxValue).Value = ReadFileBytes(selectedFilePath);

            if (targetConnection.State == ConnectionState.Closed) targetConnection.Open();

            int affectedRows = command.ExecuteNonQuery();

            sourceConnection.Close();

            statusLabel.Visible = true;
            statusLabel.Text = StringTable.ReadStringAt(5223);
            firstFieldTextBox.Clear();
            secondFieldTextBox.Clear();
            thirdFieldTextBox.Clear();
            fourthFieldTextBox.Clear();
            fifthFieldTextBox.Clear();
            sixthFieldTextBox.Clear();
            seventhFieldTextBox.Clear();
            notesTextBox.Clear();

            selectedFileLabel.Text = "";

            targetConnection.Close();
        }

        static string EscapeSqlLiteral(string value)
        {
            if (value == null)
            {
                return null;
            }

            return value.Replace("'", "''");
        }

        byte[] ReadFileBytes(string path)
        {
            byte[] data = null;

            FileInfo fileInfo = new FileInfo(path);
            long length = fileInfo.Length;

            FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read);

            try
            {
                BinaryReader reader = new BinaryReader(stream);
                data = reader.ReadBytes(Convert.ToInt32(length));
            }
            finally
            {
                if (stream != null)
                {
                    stream.Dispose();
                }
            }

            return data;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            notesTextBox = new TextBox();
            notesLabel = new Label();
            sixthFieldLabel = new Label();
            sixthFieldTextBox = new TextBox();
            fifthFieldLabel = new Label();
            fifthFieldTextBox = new TextBox();
            fourthFieldLabel = new Label();
            fourthFieldTextBox = new TextBox();
            keyComboBox = new ComboBox();
            selectedFileLabel = new Label();
            statusLabel = new Label();
            browseButton = new Button();
            saveButton = new Button();
            fileLabel = new Label();
            thirdFieldLabel = new Label();
            secondFieldLabel = new Label();
            firstFieldLabel = new Label();
            keyLabel = new Label();
            thirdFieldTextBox = new TextBox();
            secondFieldTextBox = new TextBox();
            firstFieldTextBox = new TextBox();
            seventhFieldLabel = new Label();
            seventhFieldTextBox = new TextBox();
            SuspendLayout();
            notesTextBox.BackColor = Color.WhiteSmoke;
            notesTextBox.BorderStyle = BorderStyle.FixedSingle;
            notesTextBox.Location = new Point(413, 41);
            notesTextBox.Multiline = true;
            notesTextBox.Name = StringTable.ReadStringAt(4188);
            notesTextBox.Size = new Size(229, 150);
            notesTextBox.TabIndex = 9;
            notesLabel.AutoSize = true;
            notesLabel.Location = new Point(410, 18);
            notesLabel.Name = StringTable.ReadStringAt(2616);
            notesLabel.Size = new Size(108, 13);
            notesLabel.TabIndex = 125;
            notesLabel.Text = StringTable.ReadStringAt(2629);
            sixthFieldLabel.AutoSize = true;
            sixthFieldLabel.Location = new Point(12, 174);
            sixthFieldLabel.Name = StringTable.ReadStringAt(4205);
            sixthFieldLabel.Size = new Size(65, 13);
            sixthFieldLabel.TabIndex = 124;
            sixthFieldLabel.Text = StringTable.ReadStringAt(5430);
            sixthFieldTextBox.BorderStyle = BorderStyle.FixedSingle;
            sixthFieldTextBox.Location = new Point(107, 171);
            sixthFieldTextBox.Name = StringTable.ReadStringAt(5451);
            sixthFieldTextBox.Size = new Size(187, 20);
            sixthFieldTextBox.TabIndex = 7;
            fifthFieldLabel.AutoSize = true;
            fifthFieldLabel.Location = new Point(12, 148);
            fifthFieldLabel.Name = StringTable.ReadStringAt(4254);
            fifthFieldLabel.Size = new Size(56, 13);
            fifthFieldLabel.TabIndex = 122;
            fifthFieldLabel.Text = StringTable.ReadStringAt(5392);
            fifthFieldTextBox.BorderStyle = BorderStyle.FixedSingle;
            fifthFieldTextBox.Location = new Point(107, 145);
            fifthFieldTextBox.Name = StringTable.ReadStringAt(5409);
            fifthFieldTextBox.Size = new Size(187, 20);
            fifthFieldTextBox.TabIndex = 6;
            fourthFieldLabel.AutoSize = true;
            fourthFieldLabel.Location = new Point(12, 122);
            fourthFieldLabel.Name = StringTable.ReadStringAt(4299);
            fourthFieldLabel.Size = new Size(63, 13);
            fourthFieldLabel.TabIndex = 120;
            fourthFieldLabel.Text = StringTable.ReadStringAt(5354);
            fourthFieldTextBox.BorderStyle = BorderStyle.FixedSingle;
            fourthFieldTextBox.Location = new Point(107, 119);
            fourthFieldTextBox.Name = StringTable.ReadStringAt(5377);
            fourthFieldTextBox.Size = new Size(187, 20);
            fourthFieldTextBox.TabIndex = 5;
            keyComboBox.FormattingEnabled = true;
            keyComboBox.Location = new Point(107, 15);
            keyComboBox.Name = StringTable.ReadStringAt(2215);
            keyComboBox.Size = new Size(187, 21);
            keyComboBox.TabIndex = 1;
            keyComboBox.SelectedIndexChanged += new EventHandler(keyComboBox_SelectedIndexChanged);
            selectedFileLabel.AutoSize = true;
            selectedFileLabel.Location = new Point(104, 241);
            selectedFileLabel.Name = StringTable.ReadStringAt(2228);
            selectedFileLabel.Size = new Size(0, 13);
            selectedFileLabel.TabIndex = 117;
            statusLabel.AutoSize = true;
            statusLabel.Font = new Font(StringTable.ReadStringAt(204), 9f,           FontStyle.Bold, GraphicsUnit.Point, 0);
            statusLabel.ForeColor = Color.LimeGreen;
            statusLabel.Location = new Point(118, 333);
            statusLabel.Name = StringTable.ReadStringAt(2243);
            statusLabel.Size = new Size(48, 15);
            statusLabel.TabIndex = 116;
            statusLabel.Text = StringTable.ReadStringAt(2262);
            statusLabel.Visible = false;
            browseButton.BackColor = Color.LightGray;
            browseButton.FlatStyle = FlatStyle.Flat;
            browseButton.Location = new Point(107, 266);
            browseButton.Name = StringTable.ReadStringAt(4356);
            browseButton.Size = new Size(187, 23);
            browseButton.TabIndex = 10;
            browseButton.Text = StringTable.ReadStringAt(4371);
            browseButton.UseVisualStyleBackColor = false;
            browseButton.Click += new EventHandler(browseButton_Click);
            saveButton.BackColor = Color.LimeGreen;
            saveButton.FlatStyle = FlatStyle.Flat;
            saveButton.Location = new Point(29, 330);
            saveButton.Name = StringTable.ReadStringAt(4388);
            saveButton.Size = new Size(75, 23);
            saveButton.TabIndex = 11;
            saveButton.Text = StringTable.ReadStringAt(2370);
            saveButton.UseVisualStyleBackColor = false;
            saveButton.Click += new EventHandler(saveButton_Click);
            fileLabel.AutoSize = true;
            fileLabel.Location = new Point(12, 241);
            fileLabel.Name = StringTable.ReadStringAt(2389);
            fileLabel.Size = new Size(35, 13);
            fileLabel.TabIndex = 112;
            fileLabel.Text = StringTable.ReadStringAt(4403);
            thirdFieldLabel.AutoSize = true;
            thirdFieldLabel.Location = new Point(12, 96);
            thirdFieldLabel.Name = StringTable.ReadStringAt(2423);
            thirdFieldLabel.Size = new Size(67, 13);
            thirdFieldLabel.TabIndex = 111;
            thirdFieldLabel.Text = StringTable.ReadStringAt(5284);
            secondFieldLabel.AutoSize = true;
            secondFieldLabel.Location = new Point(12, 70);
            secondFieldLabel.Name = StringTable.ReadStringAt(2459);
            secondFieldLabel.Size = new Size(40, 13);
            secondFieldLabel.TabIndex = 110;
            secondFieldLabel.Text = StringTable.ReadStringAt(5307);
            firstFieldLabel.AutoSize = true;
            firstFieldLabel.Location = new Point(12, 44);
            firstFieldLabel.Name = StringTable.ReadStringAt(2487);
            firstFieldLabel.Size = new Size(55, 13);
            firstFieldLabel.TabIndex = 109;
            firstFieldLabel.Text = StringTable.ReadStringAt(4429);
            keyLabel.AutoSize = true;
            keyLabel.Location = new Point(12, 18);
            keyLabel.Name = StringTable.ReadStringAt(975);
            keyLabel.Size = new Size(68, 13);
            keyLabel.TabIndex = 108;
            keyLabel.Text = StringTable.ReadStringAt(2519);
            thirdFieldTextBox.BorderStyle = BorderStyle.FixedSingle;
            thirdFieldTextBox.Location = new Point(107, 93);
            thirdFieldTextBox.Name = StringTable.ReadStringAt(5320);
            thirdFieldTextBox.Size = new Size(187, 20);
            thirdFieldTextBox.TabIndex = 4;
            secondFieldTextBox.BorderStyle = BorderStyle.FixedSingle;
            secondFieldTextBox.Location = new Point(107, 67);
            secondFieldTextBox.Name = StringTable.ReadStringAt(5335);
            secondFieldTextBox.Size = new Size(187, 20);
            secondFieldTextBox.TabIndex = 3;
            firstFieldTextBox.BorderStyle = BorderStyle.FixedSingle;
            firstFieldTextBox.Location = new Point(107, 41);
            firstFieldTextBox.Name = StringTable.ReadStringAt(2578);
            firstFieldTextBox.Size = new Size(187, 20);
            firstFieldTextBox.TabIndex = 2;
            seventhFieldLabel.AutoSize = true;
            seventhFieldLabel.Location = new Point(12, 200);
            seventhFieldLabel.Name = StringTable.ReadStringAt(4467);
            seventhFieldLabel.Size = new Size(38, 13);
            seventhFieldLabel.TabIndex = 128;
            seventhFieldLabel.Text = StringTable.ReadStringAt(6350);
            seventhFieldTextBox.BorderStyle = BorderStyle.FixedSingle;
            seventhFieldTextBox.Location = new Point(107, 197);
            seventhFieldTextBox.Name = StringTable.ReadStringAt(6361);
            seventhFieldTextBox.Size = new Size(187, 20);
            seventhFieldTextBox.TabIndex = 8;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(689, 365);
            Controls.Add(seventhFieldLabel);
            Controls.Add(seventhFieldTextBox);
            Controls.Add(notesTextBox);
            Controls.Add(notesLabel);
            Controls.Add(sixthFieldLabel);
            Controls.Add(sixthFieldTextBox);
            Controls.Add(fifthFieldLabel);
            Controls.Add(fifthFieldTextBox);
            Controls.Add(fourthFieldLabel);
            Controls.Add(fourthFieldTextBox);
            Controls.Add(keyComboBox);
            Controls.Add(selectedFileLabel);
            Controls.Add(statusLabel);
            Controls.Add(browseButton);
            Controls.Add(saveButton);
            Controls.Add(fileLabel);
            Controls.Add(thirdFieldLabel);
            Controls.Add(secondFieldLabel);
            Controls.Add(firstFieldLabel);
            Controls.Add(keyLabel);
            Controls.Add(thirdFieldTextBox);
            Controls.Add(secondFieldTextBox);
            Controls.Add(firstFieldTextBox);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.ReadStringAt(6378);
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = StringTable.ReadStringAt(6397);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
