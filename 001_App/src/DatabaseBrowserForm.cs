using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace App
{
    public sealed partial class DatabaseBrowserForm : UserControl
    {
        private SQLiteCommand cmd;
        private SQLiteDataAdapter da;
        private DataSet ds;
        private string selectedId;
        private string availECU;
        private SQLiteConnection Conn = new SQLiteConnection(StringTable.ReadStringAt(8843));
        private SQLiteConnection Conn2 = new SQLiteConnection(StringTable.ReadStringAt(10036));

        public DatabaseBrowserForm()
        {
            this.InitializeComponent();
            Setup();
            btnReport.Visible = false;
            txtInput.Visible = false;
        }

        private void Setup()
        {
            cmd = new SQLiteCommand(StringTable.ReadStringAt(7670), Conn);
            if (Conn.State == ConnectionState.Closed) Conn.Open();
            da = new SQLiteDataAdapter(cmd);
            ds = new DataSet();
            int i = da.Fill(ds, StringTable.ReadStringAt(7785));

            lBoxMakes.DataSource = ds.Tables[StringTable.ReadStringAt(7785)];
            lBoxMakes.DisplayMember = StringTable.ReadStringAt(1841);
            lBoxMakes.ValueMember = StringTable.ReadStringAt(1846);
            lBoxMakes.SelectedValue = StringTable.ReadStringAt(1841);
            Conn.Close();
        }

        private void lBoxMakes_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmd = new SQLiteCommand(StringTable.ReadStringAt(16273), Conn2);
            if (lBoxMakes.SelectedValue == null)
            {
                cmd.Parameters.AddWithValue(StringTable.ReadStringAt(7919), 1);
            }
            else
            {
                cmd.Parameters.Add(new SQLiteParameter(StringTable.ReadStringAt(7919), Convert.ToString(lBoxMakes.SelectedValue)));
            }
            if (Conn2.State == ConnectionState.Closed) Conn2.Open();
            da = new SQLiteDataAdapter(cmd);
            ds = new DataSet();
            da.Fill(ds, StringTable.ReadStringAt(14892));

            dgwResult.DataSource = ds.Tables[StringTable.ReadStringAt(14892)];
            dgwResult.Columns[0].Visible = false;
            dgwResult.Columns[1].HeaderText = StringTable.ReadStringAt(4429);
            dgwResult.Columns[2].HeaderText = StringTable.ReadStringAt(5307);
            dgwResult.Columns[3].HeaderText = StringTable.ReadStringAt(5284);
            dgwResult.Columns[4].HeaderText = StringTable.ReadStringAt(5354);
            dgwResult.Columns[5].HeaderText = StringTable.ReadStringAt(5392);
            dgwResult.Columns[6].HeaderText = StringTable.ReadStringAt(14907);
            dgwResult.Columns[7].HeaderText = StringTable.ReadStringAt(16435);
            dgwResult.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgwResult.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgwResult.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgwResult.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgwResult.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgwResult.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgwResult.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgwResult.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
            Conn2.Close();
            btnReport.Visible = false;
            txtInput.Visible = false;
            txtMake.Clear();
        }

        private void dgwResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!(e.ColumnIndex < 0 || e.RowIndex < 0))
            {
                string id = Convert.ToString(dgwResult.Rows[dgwResult.CurrentCell.RowIndex].Cells[StringTable.ReadStringAt(1841)].Value);
                selectedId = id;
                btnReport.Visible = true;
                ShowDetails();
            }
        }

        private void ShowDetails()
        {
            txtInput.Visible = true;
            cmd = new SQLiteCommand(string.Concat(StringTable.ReadStringAt(16450), selectedId.Replace("'", "''"), StringTable.ReadStringAt(8059)), Conn2);
            if (Conn2.State == ConnectionState.Closed) Conn2.Open();
            string text = Convert.ToString(cmd.ExecuteScalar());
            text = text.Replace(StringTable.ReadStringAt(8062), Environment.NewLine);
            txtInput.Text = text;
            Conn2.Close();
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            cmd = new SQLiteCommand(string.Concat(StringTable.ReadStringAt(15007), selectedId.Replace("'", "''"), StringTable.ReadStringAt(8059)), Conn2);
            SQLiteDataReader rdr;
            byte[] TmpStr;
            if (Conn2.State == ConnectionState.Closed) Conn2.Open();
            rdr = cmd.ExecuteReader();
            saveFileDialog1.Filter = StringTable.ReadStringAt(15090);
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                while (rdr.Read())
                {
                    TmpStr = (byte[])rdr.GetValue(0);
                    File.WriteAllBytes(saveFileDialog1.FileName, TmpStr);
                }
            }
            Conn2.Close();
        }

        private void txtMake_TextChanged(object sender, EventArgs e)
        {
            availECU = Convert.ToString(lBoxMakes.SelectedValue);

            cmd = new SQLiteCommand(string.Concat(new string[]
            {
                StringTable.ReadStringAt(16523),
                availECU.Replace("'", "''"),
                StringTable.ReadStringAt(15285),
                txtMake.Text.Replace("'", "''"),
                StringTable.ReadStringAt(8298)
            }), Conn2);
            if (Conn2.State == ConnectionState.Closed) Conn2.Open();
            da = new SQLiteDataAdapter(cmd);
            ds = new DataSet();
            da.Fill(ds, StringTable.ReadStringAt(14892));

            dgwResult.DataSource = ds.Tables[StringTable.ReadStringAt(14892)].DefaultView;
            btnReport.Visible = false;
            txtInput.Visible = false;
            Conn.Close();
            Conn2.Close();
        }
    }
}
