using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    public sealed class BlobImageViewer : UserControl
    {
        SQLiteCommand sqlite_cmd;
        SQLiteDataAdapter DB;
        DataSet DS;
        String ImageCode;
        string language;
        internal ComboBox tableComboBox;
        private ToolTip toolTip1;
        private DataGridView _dgvInfo;
        private GroupBox SysOpParameters;
        private GroupBox AbsBypassParameters;
        private GroupBox ImmobParameters;
        private TextBox textBox1;
        private GroupBox SecAccessParameters;
        private TextBox textBox3;
        private GroupBox ChecksumParameters;
        private Button writeButton;
        private SaveFileDialog saveImageDialog;
        private PictureBox pictureBox1;
        SQLiteConnection m_dbConnection = new SQLiteConnection(StringTable.ReadStringAt(4839));
        private IContainer components = null;

        public BlobImageViewer()
        {
            InitializeComponent();
            GetDescription();
        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void GetDescription()
        {
            sqlite_cmd = new SQLiteCommand(StringTable.ReadStringAt(3424), m_dbConnection);
            if (m_dbConnection.State == ConnectionState.Closed) m_dbConnection.Open();

            DB = new SQLiteDataAdapter(sqlite_cmd);
            DS = new DataSet();
            DB.Fill(DS, StringTable.ReadStringAt(12636));
            tableComboBox.DataSource = DS.Tables[StringTable.ReadStringAt(12636)].DefaultView;
            tableComboBox.DisplayMember = StringTable.ReadStringAt(1841);
            tableComboBox.ValueMember = StringTable.ReadStringAt(1846);
            tableComboBox.SelectedValue = StringTable.ReadStringAt(1841);

            m_dbConnection.Close();
        }

        private void tableComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            sqlite_cmd = new SQLiteCommand(StringTable.ReadStringAt(12649), m_dbConnection);
            if (tableComboBox.SelectedValue == null)
                sqlite_cmd.Parameters.AddWithValue(StringTable.ReadStringAt(7919), 1);
            else
                sqlite_cmd.Parameters.Add(new SQLiteParameter(StringTable.ReadStringAt(7919), Convert.ToString(tableComboBox.SelectedValue)));

            if (m_dbConnection.State == ConnectionState.Closed) m_dbConnection.Open();

            DB = new SQLiteDataAdapter(sqlite_cmd);
            DS = new DataSet();
            DB.Fill(DS, StringTable.ReadStringAt(12845));
            _dgvInfo.DataSource = DS.Tables[StringTable.ReadStringAt(12845)];

            _dgvInfo.Columns[0].Visible = false;
            _dgvInfo.Columns[1].HeaderText = StringTable.ReadStringAt(4429);
            _dgvInfo.Columns[2].HeaderText = StringTable.ReadStringAt(12845);
            _dgvInfo.Columns[3].HeaderText = StringTable.ReadStringAt(4312);
            _dgvInfo.Columns[4].HeaderText = StringTable.ReadStringAt(4726);
            _dgvInfo.Columns[5].HeaderText = StringTable.ReadStringAt(4769);
            _dgvInfo.Columns[6].HeaderText = StringTable.ReadStringAt(4267);
            _dgvInfo.Columns[7].HeaderText = StringTable.ReadStringAt(4218);
            _dgvInfo.Columns[8].HeaderText = StringTable.ReadStringAt(4482);
            for (int i = 0; i <= 8; i++)
            {
                _dgvInfo.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            m_dbConnection.Close();
            writeButton.Enabled = false;
            textBox1.Clear();
            textBox3.Clear();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            language = Convert.ToString(tableComboBox.SelectedValue);
            string search = EscapeSql(textBox1.Text);

            sqlite_cmd = new SQLiteCommand(string.Concat(new string[]
            {
                StringTable.ReadStringAt(12854), language,
                StringTable.ReadStringAt(13044), search,
                StringTable.ReadStringAt(13091), search,
                StringTable.ReadStringAt(13124), search,
                StringTable.ReadStringAt(8298)
            }), m_dbConnection);
            if (m_dbConnection.State == ConnectionState.Closed) m_dbConnection.Open();

            DB = new SQLiteDataAdapter(sqlite_cmd);
            DS = new DataSet();
            DB.Fill(DS, StringTable.ReadStringAt(12845));
            _dgvInfo.DataSource = DS.Tables[StringTable.ReadStringAt(12845)].DefaultView;

            writeButton.Enabled = false;
            m_dbConnection.Close();
        }

        private void _dgvInfo_CellMouseDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                var hexID = Convert.ToString(_dgvInfo.Rows[_dgvInfo.CurrentCell.RowIndex].Cells[StringTable.ReadStringAt(1841)].Value);
                ImageCode = hexID;
                writeButton.Enabled = true;

                immobTextBox();
                SysOpTextBox();
            }
        }

        private void immobTextBox()
        {
            sqlite_cmd = new SQLiteCommand(StringTable.ReadStringAt(13157) + EscapeSql(ImageCode) + StringTable.ReadStringAt(8059), m_dbConnection);
            if (m_dbConnection.State == ConnectionState.Closed) m_dbConnection.Open();

            string text = Convert.ToString(sqlite_cmd.ExecuteScalar());
            text = text.Replace(StringTable.ReadStringAt(8062), Environment.NewLine);
            textBox3.Text = text;

            m_dbConnection.Close();
        }

        private void SysOpTextBox()
        {
            sqlite_cmd = new SQLiteCommand(StringTable.ReadStringAt(13244) + EscapeSql(ImageCode) + StringTable.ReadStringAt(8059), m_dbConnection);
            if (m_dbConnection.State == ConnectionState.Closed) m_dbConnection.Open();

            SQLiteDataReader reader = sqlite_cmd.ExecuteReader();
            if (reader.Read())
            {
                byte[] image = reader[StringTable.ReadStringAt(13323)] as byte[];
                if (image != null)
                {
                    var memStream = new MemoryStream(image);
                    pictureBox1.Image = Image.FromStream(memStream);
                }
            }

            m_dbConnection.Close();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            sqlite_cmd = new SQLiteCommand(StringTable.ReadStringAt(13244) + EscapeSql(ImageCode) + StringTable.ReadStringAt(8059), m_dbConnection);
            if (m_dbConnection.State == ConnectionState.Closed) m_dbConnection.Open();

            SQLiteDataReader reader = sqlite_cmd.ExecuteReader();
            if (reader.Read())
            {
                byte[] image = reader[StringTable.ReadStringAt(13323)] as byte[];
                if (image != null)
                {
                    var memStream = new MemoryStream(image);
                    pictureBox1.Image = Image.FromStream(memStream);

                    Form imageForm = new Form();
                    imageForm.Text = StringTable.ReadStringAt(13336);
                    imageForm.MaximizeBox = false;
                    imageForm.StartPosition = FormStartPosition.CenterScreen;
                    imageForm.Size = new Size(800, 600);
                    imageForm.FormBorderStyle = FormBorderStyle.FixedSingle;

                    PictureBox largePicture = new PictureBox();
                    largePicture.Image = new Bitmap(memStream);
                    largePicture.Dock = DockStyle.Fill;
                    largePicture.SizeMode = PictureBoxSizeMode.StretchImage;
                    imageForm.Controls.Add(largePicture);
                    imageForm.ShowDialog();
                }
            }

            m_dbConnection.Close();
        }

        private void writeButton_Click(object sender, EventArgs e)
        {
            sqlite_cmd = new SQLiteCommand(StringTable.ReadStringAt(13381) + EscapeSql(ImageCode) + StringTable.ReadStringAt(8059), m_dbConnection);
            if (m_dbConnection.State == ConnectionState.Closed) m_dbConnection.Open();

            SQLiteDataReader reader = sqlite_cmd.ExecuteReader();
            saveImageDialog.Filter = StringTable.ReadStringAt(1886);
            saveImageDialog.FilterIndex = 1;
            saveImageDialog.OverwritePrompt = true;
            if (saveImageDialog.ShowDialog() == DialogResult.OK)
                while (reader.Read())
                {
                    byte[] CerImage = (byte[])reader[0];
                    File.WriteAllBytes(saveImageDialog.FileName, CerImage);
                }

            m_dbConnection.Close();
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
            this.components = new System.ComponentModel.Container();
            this.tableComboBox = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this._dgvInfo = new System.Windows.Forms.DataGridView();
            this.SysOpParameters = new System.Windows.Forms.GroupBox();
            this.AbsBypassParameters = new System.Windows.Forms.GroupBox();
            this.ImmobParameters = new System.Windows.Forms.GroupBox();
            this.writeButton = new System.Windows.Forms.Button();
            this.SecAccessParameters = new System.Windows.Forms.GroupBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.ChecksumParameters = new System.Windows.Forms.GroupBox();
            this.saveImageDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dgvInfo)).BeginInit();
            this.SysOpParameters.SuspendLayout();
            this.AbsBypassParameters.SuspendLayout();
            this.ImmobParameters.SuspendLayout();
            this.SecAccessParameters.SuspendLayout();
            this.ChecksumParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableComboBox
            // 
            this.tableComboBox.FormattingEnabled = true;
            this.tableComboBox.Location = new System.Drawing.Point(6, 19);
            this.tableComboBox.Name = StringTable.ReadStringAt(13456);
            this.tableComboBox.Size = new System.Drawing.Size(231, 21);
            this.tableComboBox.TabIndex = 2;
            this.tableComboBox.Text = StringTable.ReadStringAt(13469);
            this.tableComboBox.SelectedIndexChanged += new System.EventHandler(this.tableComboBox_SelectedIndexChanged);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(19, 20);
            this.textBox1.Name = StringTable.ReadStringAt(13482);
            this.textBox1.Size = new System.Drawing.Size(203, 20);
            this.textBox1.TabIndex = 0;
            this.toolTip1.SetToolTip(this.textBox1, StringTable.ReadStringAt(13495));
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point(94, 19);
            this.pictureBox1.Name = StringTable.ReadStringAt(13602);
            this.pictureBox1.Size = new System.Drawing.Size(241, 181);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, StringTable.ReadStringAt(13617));
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // _dgvInfo
            // 
            this._dgvInfo.AllowUserToAddRows = false;
            this._dgvInfo.AllowUserToDeleteRows = false;
            this._dgvInfo.AllowUserToResizeColumns = false;
            this._dgvInfo.AllowUserToResizeRows = false;
            this._dgvInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._dgvInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgvInfo.Location = new System.Drawing.Point(9, 61);
            this._dgvInfo.MultiSelect = false;
            this._dgvInfo.Name = StringTable.ReadStringAt(13676);
            this._dgvInfo.ReadOnly = true;
            this._dgvInfo.RowHeadersVisible = false;
            this._dgvInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._dgvInfo.Size = new System.Drawing.Size(1118, 324);
            this._dgvInfo.TabIndex = 4;
            this._dgvInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dgvInfo_CellMouseDoubleClick);
            // 
            // SysOpParameters
            // 
            this.SysOpParameters.Controls.Add(this.tableComboBox);
            this.SysOpParameters.Location = new System.Drawing.Point(9, 3);
            this.SysOpParameters.Name = StringTable.ReadStringAt(12054);
            this.SysOpParameters.Size = new System.Drawing.Size(243, 52);
            this.SysOpParameters.TabIndex = 5;
            this.SysOpParameters.TabStop = false;
            this.SysOpParameters.Text = StringTable.ReadStringAt(13693);
            // 
            // AbsBypassParameters
            // 
            this.AbsBypassParameters.Controls.Add(this.textBox1);
            this.AbsBypassParameters.Location = new System.Drawing.Point(258, 3);
            this.AbsBypassParameters.Name = StringTable.ReadStringAt(12320);
            this.AbsBypassParameters.Size = new System.Drawing.Size(243, 52);
            this.AbsBypassParameters.TabIndex = 6;
            this.AbsBypassParameters.TabStop = false;
            this.AbsBypassParameters.Text = StringTable.ReadStringAt(13482);
            // 
            // ImmobParameters
            // 
            this.ImmobParameters.Controls.Add(this.writeButton);
            this.ImmobParameters.Location = new System.Drawing.Point(884, 3);
            this.ImmobParameters.Name = StringTable.ReadStringAt(13714);
            this.ImmobParameters.Size = new System.Drawing.Size(243, 52);
            this.ImmobParameters.TabIndex = 7;
            this.ImmobParameters.TabStop = false;
            this.ImmobParameters.Text = StringTable.ReadStringAt(13733);
            // 
            // writeButton
            // 
            this.writeButton.BackColor = System.Drawing.SystemColors.Control;
            this.writeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.writeButton.Location = new System.Drawing.Point(90, 16);
            this.writeButton.Name = StringTable.ReadStringAt(8668);
            this.writeButton.Size = new System.Drawing.Size(76, 26);
            this.writeButton.TabIndex = 10;
            this.writeButton.Text = StringTable.ReadStringAt(8689);
            this.writeButton.UseVisualStyleBackColor = false;
            this.writeButton.Enabled = false;
            this.writeButton.Click += new System.EventHandler(this.writeButton_Click);
            // 
            // SecAccessParameters
            // 
            this.SecAccessParameters.Controls.Add(this.textBox3);
            this.SecAccessParameters.Location = new System.Drawing.Point(777, 391);
            this.SecAccessParameters.Name = StringTable.ReadStringAt(13742);
            this.SecAccessParameters.Size = new System.Drawing.Size(350, 214);
            this.SecAccessParameters.TabIndex = 8;
            this.SecAccessParameters.TabStop = false;
            this.SecAccessParameters.Text = StringTable.ReadStringAt(13761);
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.SystemColors.Window;
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox3.Location = new System.Drawing.Point(6, 19);
            this.textBox3.Multiline = true;
            this.textBox3.Name = StringTable.ReadStringAt(8643);
            this.textBox3.ReadOnly = true;
            this.textBox3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox3.Size = new System.Drawing.Size(338, 189);
            this.textBox3.TabIndex = 108;
            // 
            // ChecksumParameters
            // 
            this.ChecksumParameters.Controls.Add(this.pictureBox1);
            this.ChecksumParameters.Location = new System.Drawing.Point(9, 391);
            this.ChecksumParameters.Name = StringTable.ReadStringAt(13806);
            this.ChecksumParameters.Size = new System.Drawing.Size(426, 208);
            this.ChecksumParameters.TabIndex = 9;
            this.ChecksumParameters.TabStop = false;
            this.ChecksumParameters.Text = StringTable.ReadStringAt(4702);
            // 
            // BlobImageViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ChecksumParameters);
            this.Controls.Add(this.SecAccessParameters);
            this.Controls.Add(this.ImmobParameters);
            this.Controls.Add(this.AbsBypassParameters);
            this.Controls.Add(this.SysOpParameters);
            this.Controls.Add(this._dgvInfo);
            this.Name = StringTable.ReadStringAt(13825);
            this.Size = new System.Drawing.Size(1149, 631);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dgvInfo)).EndInit();
            this.SysOpParameters.ResumeLayout(false);
            this.AbsBypassParameters.ResumeLayout(false);
            this.AbsBypassParameters.PerformLayout();
            this.ImmobParameters.ResumeLayout(false);
            this.SecAccessParameters.ResumeLayout(false);
            this.SecAccessParameters.PerformLayout();
            this.ChecksumParameters.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
