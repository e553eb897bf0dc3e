using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;
using System.Windows;
using System.IO;
using System.ComponentModel;
using System.Drawing;




namespace App
{
    public sealed class RecordBrowserForm : UserControl
    {

        SQLiteCommand cmd;
       
        SQLiteDataAdapter adapter;
        DataSet DS;




        string ecu_id;
        string id_file;
        ListBox listBox1;
        SaveFileDialog save;
        Label label12;
        internal GroupBox inputGroup;
        Button showoriginal;
        private TextBox textBox2;
        ToolTip toolTip1;
        private TextBox textBox1;
        internal DataGridView dataGrid;
        Label label13;
        TextBox txtSearch;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        Button button1;
        SQLiteConnection SQliteConnection = new SQLiteConnection(StringTable.ReadStringAt(8843));
        SQLiteConnection SQliteConnection2 = new SQLiteConnection(StringTable.ReadStringAt(9854));
        Image icon = ImageResources.list_add;
        private System.ComponentModel.IContainer components = null;

        public RecordBrowserForm()
        {
            InitializeComponent();
            SQLite();
            showoriginal.Enabled = false;
            textBox2.Enabled = false;
            button1.Enabled = false;
        }


        private void SQLite()
        {
            cmd = new SQLiteCommand(StringTable.ReadStringAt(7670), SQliteConnection);
           
            
            if (SQliteConnection.State == ConnectionState.Closed)
                SQliteConnection.Open();
           

            adapter = new SQLiteDataAdapter(cmd);
            DS = new DataSet();
            int x = adapter.Fill(DS, StringTable.ReadStringAt(7785));

            listBox1.DataSource = DS.Tables[StringTable.ReadStringAt(7785)];
            listBox1.ValueMember = StringTable.ReadStringAt(1841);

            listBox1.DisplayMember = StringTable.ReadStringAt(1846);
            listBox1.Text = StringTable.ReadStringAt(1841);
            
            SQliteConnection.Close();
        }

        private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            cmd = new SQLiteCommand(StringTable.ReadStringAt(14736), SQliteConnection2);
            if (listBox1.SelectedValue == null)
                cmd.Parameters.AddWithValue(StringTable.ReadStringAt(7919), (object)1);
            else
                cmd.Parameters.Add(new SQLiteParameter(StringTable.ReadStringAt(7919), listBox1.SelectedValue.ToString()));

            if (SQliteConnection2.State == ConnectionState.Closed)
                SQliteConnection2.Open();
            adapter = new SQLiteDataAdapter(cmd);
            DS = new DataSet();
            int x = adapter.Fill(DS, StringTable.ReadStringAt(14892));

            dataGrid.DataSource = DS.Tables[StringTable.ReadStringAt(14892)];
            dataGrid.Columns[0].Visible = false;
            dataGrid.Columns[1].HeaderText = StringTable.ReadStringAt(4429);
            dataGrid.Columns[2].HeaderText = StringTable.ReadStringAt(5307);
            dataGrid.Columns[3].HeaderText = StringTable.ReadStringAt(5284);
            dataGrid.Columns[4].HeaderText = StringTable.ReadStringAt(5354);
            dataGrid.Columns[5].HeaderText = StringTable.ReadStringAt(5392);
            dataGrid.Columns[6].HeaderText = StringTable.ReadStringAt(14907);
            dataGrid.Columns[0].SortMode = DataGridViewColumnSortMode.Automatic;
            dataGrid.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;
            dataGrid.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;
            dataGrid.Columns[3].SortMode = DataGridViewColumnSortMode.Automatic;
            dataGrid.Columns[4].SortMode = DataGridViewColumnSortMode.Automatic;
            dataGrid.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGrid.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;

            SQliteConnection2.Close();

            showoriginal.Enabled = false;
            textBox2.Enabled = false;
            button1.Enabled = false;
            textBox1.Clear();
            txtSearch.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.save = new System.Windows.Forms.SaveFileDialog();
            this.label12 = new System.Windows.Forms.Label();
            this.inputGroup = new System.Windows.Forms.GroupBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.showoriginal = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.label13 = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.button1 = new System.Windows.Forms.Button();
            this.inputGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Font = new System.Drawing.Font(StringTable.ReadStringAt(204), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 18;
            this.listBox1.Location = new System.Drawing.Point(22, 13);
            this.listBox1.Name = StringTable.ReadStringAt(8484);
            this.listBox1.Size = new System.Drawing.Size(237, 562);
            this.listBox1.TabIndex = 1;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.SelectedValueChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox1_DrawItem);
            this.listBox1.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listBox1_MeasureItem);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(581, 455);
            this.label12.Name = StringTable.ReadStringAt(8712);
            this.label12.Size = new System.Drawing.Size(92, 13);
            this.label12.TabIndex = 10;
            this.label12.Text = StringTable.ReadStringAt(15436);
            // 
            // inputGroup
            // 
            this.inputGroup.Controls.Add(this.button1);
            this.inputGroup.Controls.Add(this.textBox2);
            this.inputGroup.Controls.Add(this.showoriginal);
            this.inputGroup.Location = new System.Drawing.Point(280, 477);
            this.inputGroup.Name = StringTable.ReadStringAt(8551);
            this.inputGroup.Size = new System.Drawing.Size(849, 129);
            this.inputGroup.TabIndex = 9;
            this.inputGroup.TabStop = false;
            this.inputGroup.Text = StringTable.ReadStringAt(15473);
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.Window;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.Location = new System.Drawing.Point(527, 19);
            this.textBox2.Multiline = true;
            this.textBox2.Name = StringTable.ReadStringAt(4188);
            this.textBox2.ReadOnly = true;
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox2.Size = new System.Drawing.Size(307, 94);
            this.textBox2.TabIndex = 105;
            this.textBox2.Enabled = false;
            // 
            // showoriginal
            // 
            this.showoriginal.BackColor = System.Drawing.SystemColors.Control;
            this.showoriginal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showoriginal.Font = new System.Drawing.Font(StringTable.ReadStringAt(204), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.showoriginal.Location = new System.Drawing.Point(29, 49);
            this.showoriginal.Name = StringTable.ReadStringAt(8668);
            this.showoriginal.Size = new System.Drawing.Size(75, 38);
            this.showoriginal.TabIndex = 0;
            this.showoriginal.Text = StringTable.ReadStringAt(8689);
            this.showoriginal.UseVisualStyleBackColor = false;
            this.showoriginal.Click += new System.EventHandler(this.showoriginal_Click);
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Location = new System.Drawing.Point(679, 453);
            this.textBox1.Name = StringTable.ReadStringAt(8530);
            this.textBox1.Size = new System.Drawing.Size(187, 20);
            this.textBox1.TabIndex = 8;
            this.textBox1.TextChanged += new System.EventHandler(this.SearchData);
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToOrderColumns = true;
            this.dataGrid.AllowUserToResizeColumns = false;
            this.dataGrid.AllowUserToResizeRows = false;
            this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGrid.Location = new System.Drawing.Point(280, 13);
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = StringTable.ReadStringAt(14892);
            this.dataGrid.ReadOnly = true;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGrid.Size = new System.Drawing.Size(849, 432);
            this.dataGrid.TabIndex = 11;
            this.dataGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.openedit_CellContentClick);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(872, 455);
            this.label13.Name = StringTable.ReadStringAt(11938);
            this.label13.Size = new System.Drawing.Size(75, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = StringTable.ReadStringAt(15546);
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearch.Location = new System.Drawing.Point(953, 453);
            this.txtSearch.Name = StringTable.ReadStringAt(15575);
            this.txtSearch.Size = new System.Drawing.Size(176, 20);
            this.txtSearch.TabIndex = 13;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged_1);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font(StringTable.ReadStringAt(204), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(110, 49);
            this.button1.Name = StringTable.ReadStringAt(8778);
            this.button1.Size = new System.Drawing.Size(75, 38);
            this.button1.TabIndex = 106;
            this.button1.Text = StringTable.ReadStringAt(8795);
            this.toolTip1.SetToolTip(this.button1, StringTable.ReadStringAt(15596));
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Enabled = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // RecordBrowserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.inputGroup);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.listBox1);
            this.Name = StringTable.ReadStringAt(15651);
            this.Size = new System.Drawing.Size(1149, 631);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.RecordBrowserForm_KeyUp);
            this.inputGroup.ResumeLayout(false);
            this.inputGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void openedit_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                string id = dataGrid.Rows[dataGrid.CurrentCell.RowIndex].Cells[StringTable.ReadStringAt(1841)].Value.ToString();
                ecu_id = id;
                showoriginal.Enabled = true;
                button1.Enabled = true;
                LoadDescription();
            }
        }

        private void LoadDescription()
        {
            textBox2.Enabled = true;
            cmd = new SQLiteCommand(StringTable.ReadStringAt(14928) + EscapeSql(ecu_id) + StringTable.ReadStringAt(8059), SQliteConnection2);
            if (SQliteConnection2.State == ConnectionState.Closed)
                SQliteConnection2.Open();

            string description = cmd.ExecuteScalar().ToString();
            description = description.Replace(StringTable.ReadStringAt(8062), Environment.NewLine);
            textBox2.Text = description;
            SQliteConnection2.Close();
        }

        private void showoriginal_Click(object sender, System.EventArgs e)
        {
            cmd = new SQLiteCommand(StringTable.ReadStringAt(15007) + EscapeSql(ecu_id) + StringTable.ReadStringAt(8059), SQliteConnection2);
            SQLiteDataReader reader;
            byte[] data;
            if (SQliteConnection2.State == ConnectionState.Closed)
                SQliteConnection2.Open();

            reader = cmd.ExecuteReader();
            save.Filter = StringTable.ReadStringAt(15090);
            save.FilterIndex = 1;
            save.RestoreDirectory = true;
            if (save.ShowDialog() == DialogResult.OK)
            {
                while (reader.Read())
                {
                    data = (byte[])reader.GetValue(0);
                    File.WriteAllBytes(save.FileName, data);
                }
            }
            SQliteConnection2.Close();
        }

        private void SearchData(object sender, EventArgs e)
        {
            id_file = listBox1.SelectedValue.ToString();
            cmd = new SQLiteCommand(StringTable.ReadStringAt(15135) + EscapeSql(id_file) + StringTable.ReadStringAt(15285) + EscapeSql(textBox1.Text) + StringTable.ReadStringAt(8298), SQliteConnection2);
            if (SQliteConnection2.State == ConnectionState.Closed)
                SQliteConnection2.Open();
            adapter = new SQLiteDataAdapter(cmd);
            DS = new DataSet();
            int x = adapter.Fill(DS, StringTable.ReadStringAt(14892));
            dataGrid.DataSource = DS.Tables[StringTable.ReadStringAt(14892)].DefaultView;
            showoriginal.Enabled = false;
            textBox2.Enabled = false;
            button1.Enabled = false;
            txtSearch.Clear();
            SQliteConnection.Close();
            SQliteConnection2.Close();
        }

        private void txtSearch_TextChanged_1(object sender, EventArgs e)
        {
            id_file = listBox1.SelectedValue.ToString();
            cmd = new SQLiteCommand(StringTable.ReadStringAt(15135) + EscapeSql(id_file) + StringTable.ReadStringAt(15320) + EscapeSql(txtSearch.Text) + StringTable.ReadStringAt(8298), SQliteConnection2);
            if (SQliteConnection2.State == ConnectionState.Closed)
                SQliteConnection2.Open();
            adapter = new SQLiteDataAdapter(cmd);
            DS = new DataSet();
            int x = adapter.Fill(DS, StringTable.ReadStringAt(14892));
            dataGrid.DataSource = DS.Tables[StringTable.ReadStringAt(14892)].DefaultView;
            showoriginal.Enabled = false;
            textBox2.Enabled = false;
            button1.Enabled = false;
            textBox1.Clear();
            SQliteConnection.Close();
            SQliteConnection2.Close();
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            DialogResult result = MessageBox.Show(StringTable.ReadStringAt(8303), StringTable.ReadStringAt(8390), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                cmd = new SQLiteCommand(StringTable.ReadStringAt(15355) + EscapeSql(ecu_id) + StringTable.ReadStringAt(8059), SQliteConnection2);
                if (SQliteConnection2.State == ConnectionState.Closed)
                    SQliteConnection2.Open();
                int query = cmd.ExecuteNonQuery();

                id_file = listBox1.SelectedValue.ToString();
                cmd = new SQLiteCommand(StringTable.ReadStringAt(15135) + EscapeSql(id_file), SQliteConnection2);
                if (SQliteConnection2.State == ConnectionState.Closed)
                    SQliteConnection2.Open();

                adapter = new SQLiteDataAdapter(cmd);
                DS = new DataSet();
                int x = adapter.Fill(DS, StringTable.ReadStringAt(14892));
                dataGrid.DataSource = DS.Tables[StringTable.ReadStringAt(14892)].DefaultView;
                showoriginal.Enabled = false;
                textBox2.Enabled = false;
                button1.Enabled = false;
                txtSearch.Clear();
                SQliteConnection.Close();
                SQliteConnection2.Close();
            }
        }

        private void RecordBrowserForm_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            Brush brush = Brushes.Black;
            Image image = null;
            string text = ((DataRowView)listBox1.Items[e.Index]).Row[StringTable.ReadStringAt(1846)].ToString();
            SizeF size;

            if (text == StringTable.ReadStringAt(1865))
                image = icon;
            else if (text == StringTable.ReadStringAt(15420))
                image = icon;
            else if (text == StringTable.ReadStringAt(15429))
                image = icon;
            else
                image = icon;

            size = image.PhysicalDimension;
            e.Graphics.DrawString(text, e.Font, brush, e.Bounds.X + size.Width + 14f, e.Bounds.Top + 12, StringFormat.GenericDefault);
            e.DrawFocusRectangle();
            if (image != null)
            {
                e.Graphics.DrawImage(image, e.Bounds.Left + 5, (e.Bounds.Bottom + e.Bounds.Top) / 2 - 18);
            }
        }

        private void listBox1_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 40;
        }
    }
}
