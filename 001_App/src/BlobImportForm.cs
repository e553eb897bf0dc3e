using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;

namespace App
{
	public sealed partial class BlobImportForm : Form
    {
        SQLiteCommand command;
        SQLiteDataAdapter adapter;
        DataSet dataSet;
        string selectedTable;
        string fileName;

        SQLiteConnection sourceConnection = new SQLiteConnection(StringTable.ReadStringAt(2726));
        SQLiteConnection targetConnection = new SQLiteConnection(StringTable.ReadStringAt(2837));

        private System.ComponentModel.IContainer components = null;

		public BlobImportForm()
		{
			InitializeComponent();
			LoadTables();
		}

		private void LoadTables()
		{
            command = new SQLiteCommand(StringTable.ReadStringAt(1735), sourceConnection);
            if (sourceConnection.State == ConnectionState.Closed) sourceConnection.Open();
            adapter = new SQLiteDataAdapter(command);
            dataSet = new DataSet();
            adapter.Fill(dataSet, StringTable.ReadStringAt(1828));
            tableComboBox.DataSource = dataSet.Tables[StringTable.ReadStringAt(1828)].DefaultView;
            tableComboBox.DisplayMember = StringTable.ReadStringAt(1841);
            tableComboBox.ValueMember = StringTable.ReadStringAt(1846);

            tableComboBox.SelectedIndex = -1;
            tableComboBox.SelectedIndex = tableComboBox.FindStringExact(StringTable.ReadStringAt(1865));

            sourceConnection.Close();
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void browseButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = StringTable.ReadStringAt(1886);
			dialog.FilterIndex = 1;
			dialog.CheckFileExists = true;
			dialog.CheckPathExists = false;
			if(dialog.ShowDialog() == DialogResult.OK)
			{
				fileName = dialog.FileName;
				fileNameLabel.Text = dialog.FileName.ToString();
			}
		}

		private void tableComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(tableComboBox.SelectedValue == null)
			{
                selectedTable = StringTable.ReadStringAt(1931);
			}
			else
			{
				selectedTable = tableComboBox.SelectedValue.ToString();
			}
		}

		private void importButton_Click(object sender, EventArgs e)
		{
			if (fileName == null)
			{
				Launcher.ShowInformation("Choose a file to import first.");
				return;
			}
			command = new SQLiteCommand(StringTable.ReadStringAt(1934) + selectedTable + StringTable.ReadStringAt(2092) + keyTextBox.Text + StringTable.ReadStringAt(2101) + nameTextBox.Text + StringTable.ReadStringAt(2092) + typeTextBox.Text + StringTable.ReadStringAt(2092) + hexTextBox.Text + StringTable.ReadStringAt(2108), targetConnection);
            command.Parameters.Add(StringTable.ReadStringAt(2137), DbType.Binary, Int32.MaxValue).Value = ReadFile(fileName);

            if (targetConnection.State == ConnectionState.Closed) targetConnection.Open();
			int rowsAffected = command.ExecuteNonQuery();
            sourceConnection.Close();
			statusLabel.Visible = true;
            statusLabel.Text = StringTable.ReadStringAt(2158);
			keyTextBox.Clear();
			nameTextBox.Clear();
			typeTextBox.Clear();
			hexTextBox.Clear();
            fileNameLabel.Text = string.Empty;
			targetConnection.Close();
        }

        byte[] ReadFile(string path)
        {
            byte[] data = null;
            FileInfo info = new FileInfo(path);
            long length = info.Length;

            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                BinaryReader reader = new BinaryReader(stream);
                data = reader.ReadBytes(Convert.ToInt32(length));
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
    }
}
