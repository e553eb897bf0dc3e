/*
 * A Windows Forms dialog that reads a list of entries from one SQLite database into a combo box
 * and inserts one row into a second SQLite database, built from the text boxes plus the bytes of a
 * chosen file. The constructor builds the controls and then fills the list. Picking an entry
 * stores its value in selectedPage, and browsing stores the file path. Saving needs a file path.
 * It joins fixed fragments with escaped field values, binds the file bytes as a parameter,
 * executes the statement, then clears the inputs and shows a status label.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace App
{
	public sealed class BlobImportForm3 : System.Windows.Forms.Form
	{
		public BlobImportForm3()
		{
			this.InitializeComponent();
			// LoadPages must run after InitializeComponent, because it binds pageList, which
			// InitializeComponent creates.
			this.LoadPages();
		}

		private void LoadPages()
		{
			// A connection is opened here only if it is closed, and it is closed again at the end
			// of this method.
			this.command = new SQLiteCommand(StringTable.ReadStringAt(1735), this.sourceConnection);
			if (this.sourceConnection.State == System.Data.ConnectionState.Closed)
			{
				this.sourceConnection.Open();
			}
			this.adapter = new SQLiteDataAdapter(this.command);
			this.dataSet = new DataSet();
			int rowCount = this.adapter.Fill(this.dataSet, StringTable.ReadStringAt(1828));
			this.pageList.DataSource = this.dataSet.Tables[StringTable.ReadStringAt(1828)].DefaultView;
			this.pageList.DisplayMember = StringTable.ReadStringAt(1841);
			this.pageList.ValueMember = StringTable.ReadStringAt(1846);
			// Resetting to -1 first clears whatever selection the data binding made.
			// FindStringExact then selects the item whose display text matches. If nothing matches
			// it returns -1, and the list stays unselected. Each change raises
			// pageList_SelectedIndexChanged, so selectedPage keeps up with it.
			this.pageList.SelectedIndex = -1;
			this.pageList.SelectedIndex = this.pageList.FindStringExact(StringTable.ReadStringAt(1865));
			this.sourceConnection.Close();
		}

		private void CloseForm(
			System.Object sender,
			System.EventArgs e)
		{
			this.Close();
		}

		private void browseButton_Click(
			System.Object sender,
			System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			openFileDialog1.Filter = StringTable.ReadStringAt(4956);
			openFileDialog1.FilterIndex = 1;
			openFileDialog1.RestoreDirectory = true;
			openFileDialog1.Multiselect = false;
			if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.filePath = openFileDialog1.FileName;
				this.fileLabel.Text = openFileDialog1.FileName;
			}
		}

		private void pageList_SelectedIndexChanged(
			System.Object sender,
			System.EventArgs e)
		{
			// SelectedValue is null while no item is selected, so a fixed fallback value from the
			// string table is stored instead.
			if (this.pageList.SelectedValue == null)
			{
				this.selectedPage = StringTable.ReadStringAt(1931);
			}
			else
			{
				this.selectedPage = this.pageList.SelectedValue.ToString();
			}
		}

		private void saveButton_Click(
			System.Object sender,
			System.EventArgs e)
		{
			// filePath stays null until the browse dialog returns OK, so this check stops ReadFile
			// from being given a null path.
			if (this.filePath == null)
			{
				Launcher.ShowInformation("Choose a file to import first.");
				return;
			}
			// Fixed fragments sit at the even indexes and escaped user values at the odd ones:
			// eight values between a leading fragment and a trailing one.
			string[] parts = new string[17];
			parts[0] = StringTable.ReadStringAt(5047);
			parts[1] = EscapeSqlText(this.selectedPage);
			parts[2] = StringTable.ReadStringAt(2092);
			parts[3] = EscapeSqlText(this.nameTextBox.Text);
			parts[4] = StringTable.ReadStringAt(2101);
			parts[5] = EscapeSqlText(this.typeTextBox.Text);
			parts[6] = StringTable.ReadStringAt(2092);
			parts[7] = EscapeSqlText(this.sizeTextBox.Text);
			parts[8] = StringTable.ReadStringAt(2092);
			parts[9] = EscapeSqlText(this.dateTextBox.Text);
			parts[10] = StringTable.ReadStringAt(2092);
			parts[11] = EscapeSqlText(this.authorTextBox.Text);
			parts[12] = StringTable.ReadStringAt(2092);
			parts[13] = EscapeSqlText(this.commentTextBox.Text);
			parts[14] = StringTable.ReadStringAt(2092);
			parts[15] = EscapeSqlText(this.notesTextBox.Text);
			parts[16] = StringTable.ReadStringAt(3966);

			this.command = new SQLiteCommand(string.Concat(parts), this.targetConnection);
			// The file bytes are bound as a parameter rather than spliced into the text.
			this.command.Parameters.Add(StringTable.ReadStringAt(3987), System.Data.DbType.Binary, int.MaxValue).Value = this.ReadFile(this.filePath);
			if (this.targetConnection.State == System.Data.ConnectionState.Closed)
			{
				this.targetConnection.Open();
			}
			int bk = this.command.ExecuteNonQuery();
			this.sourceConnection.Close();
			// This runs only if ExecuteNonQuery did not throw. filePath is not reset, so saving
			// again without browsing reads the same file a second time.
			this.titleLabel.Visible = true;
			this.titleLabel.Text = StringTable.ReadStringAt(5223);
			this.nameTextBox.Clear();
			this.typeTextBox.Clear();
			this.sizeTextBox.Clear();
			this.dateTextBox.Clear();
			this.authorTextBox.Clear();
			this.commentTextBox.Clear();
			this.notesTextBox.Clear();
			this.fileLabel.Text = "";
			this.targetConnection.Close();
		}

		/// <summary>
		/// Doubles each single quote, so it's becomes it''s inside a quoted SQL literal. Null is
		/// returned unchanged, and string.Concat treats it as empty.
		/// </summary>
		private static string EscapeSqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Reads the whole file into an array sized from FileInfo.Length. Convert.ToInt32 throws
		/// OverflowException for a file longer than int.MaxValue bytes. The finally block disposes
		/// the stream even when the read throws.
		/// </summary>
		private byte[] ReadFile(string path)
		{
			byte[] data = null;
			FileInfo fileInfo = new System.IO.FileInfo(path);
			long length = fileInfo.Length;
			FileStream stream = new FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			try
			{
				BinaryReader binaryReader = new BinaryReader(stream);
				data = binaryReader.ReadBytes(Convert.ToInt32(length));
			}
			finally
			{
				if (stream != null)
				{
					((IDisposable)stream).Dispose();
				}
			}
			return data;
		}

		/// <summary>
		/// Disposes designer components only on an explicit Dispose, not from the finalizer path.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pageList = new System.Windows.Forms.ComboBox();
			this.fileLabel = new System.Windows.Forms.Label();
			this.titleLabel = new System.Windows.Forms.Label();
			this.browseButton = new System.Windows.Forms.Button();
			this.saveButton = new System.Windows.Forms.Button();
			this.fileCaptionLabel = new System.Windows.Forms.Label();
			this.sizeLabel = new System.Windows.Forms.Label();
			this.typeLabel = new System.Windows.Forms.Label();
			this.nameLabel = new System.Windows.Forms.Label();
			this.idLabel = new System.Windows.Forms.Label();
			this.sizeTextBox = new System.Windows.Forms.TextBox();
			this.typeTextBox = new System.Windows.Forms.TextBox();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.dateLabel = new System.Windows.Forms.Label();
			this.dateTextBox = new System.Windows.Forms.TextBox();
			this.authorLabel = new System.Windows.Forms.Label();
			this.authorTextBox = new System.Windows.Forms.TextBox();
			this.commentLabel = new System.Windows.Forms.Label();
			this.commentTextBox = new System.Windows.Forms.TextBox();
			this.notesLabel = new System.Windows.Forms.Label();
			this.notesTextBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// pageList
			// 
			this.pageList.FormattingEnabled = true;
			this.pageList.Location = new System.Drawing.Point(107, 13);
			this.pageList.Name = StringTable.ReadStringAt(2215);
			this.pageList.Size = new System.Drawing.Size(187, 21);
			this.pageList.TabIndex = 1;
			this.pageList.SelectedIndexChanged += new System.EventHandler(this.pageList_SelectedIndexChanged);
			// 
			// fileLabel
			// 
			this.fileLabel.AutoSize = true;
			this.fileLabel.Location = new System.Drawing.Point(104, 210);
			this.fileLabel.Name = StringTable.ReadStringAt(2228);
			this.fileLabel.Size = new System.Drawing.Size(0, 13);
			this.fileLabel.TabIndex = 94;
			// 
			// titleLabel
			// 
			this.titleLabel.AutoSize = true;
			this.titleLabel.Font = new System.Drawing.Font(StringTable.ReadStringAt(204), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.titleLabel.ForeColor = System.Drawing.Color.Green;
			this.titleLabel.Location = new System.Drawing.Point(118, 302);
			this.titleLabel.Name = StringTable.ReadStringAt(2243);
			this.titleLabel.Size = new System.Drawing.Size(48, 15);
			this.titleLabel.TabIndex = 93;
			this.titleLabel.Text = StringTable.ReadStringAt(2262);
			this.titleLabel.Visible = false;
			// 
			// browseButton
			// 
			this.browseButton.BackColor = System.Drawing.SystemColors.ControlLight;
			this.browseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.browseButton.Location = new System.Drawing.Point(107, 235);
			this.browseButton.Name = StringTable.ReadStringAt(4356);
			this.browseButton.Size = new System.Drawing.Size(187, 23);
			this.browseButton.TabIndex = 9;
			this.browseButton.Text = StringTable.ReadStringAt(4371);
			this.browseButton.UseVisualStyleBackColor = false;
			this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
			// 
			// saveButton
			// 
			this.saveButton.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.saveButton.Location = new System.Drawing.Point(29, 299);
			this.saveButton.Name = StringTable.ReadStringAt(4388);
			this.saveButton.Size = new System.Drawing.Size(75, 23);
			this.saveButton.TabIndex = 10;
			this.saveButton.Text = StringTable.ReadStringAt(2370);
			this.saveButton.UseVisualStyleBackColor = false;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// fileCaptionLabel
			// 
			this.fileCaptionLabel.AutoSize = true;
			this.fileCaptionLabel.Location = new System.Drawing.Point(12, 210);
			this.fileCaptionLabel.Name = StringTable.ReadStringAt(2389);
			this.fileCaptionLabel.Size = new System.Drawing.Size(35, 13);
			this.fileCaptionLabel.TabIndex = 89;
			this.fileCaptionLabel.Text = StringTable.ReadStringAt(4403);
			// 
			// sizeLabel
			// 
			this.sizeLabel.AutoSize = true;
			this.sizeLabel.Location = new System.Drawing.Point(12, 94);
			this.sizeLabel.Name = StringTable.ReadStringAt(2423);
			this.sizeLabel.Size = new System.Drawing.Size(67, 13);
			this.sizeLabel.TabIndex = 88;
			this.sizeLabel.Text = StringTable.ReadStringAt(5284);
			// 
			// typeLabel
			// 
			this.typeLabel.AutoSize = true;
			this.typeLabel.Location = new System.Drawing.Point(12, 68);
			this.typeLabel.Name = StringTable.ReadStringAt(2459);
			this.typeLabel.Size = new System.Drawing.Size(40, 13);
			this.typeLabel.TabIndex = 87;
			this.typeLabel.Text = StringTable.ReadStringAt(5307);
			// 
			// nameLabel
			// 
			this.nameLabel.AutoSize = true;
			this.nameLabel.Location = new System.Drawing.Point(12, 42);
			this.nameLabel.Name = StringTable.ReadStringAt(2487);
			this.nameLabel.Size = new System.Drawing.Size(55, 13);
			this.nameLabel.TabIndex = 86;
			this.nameLabel.Text = StringTable.ReadStringAt(4429);
			// 
			// idLabel
			// 
			this.idLabel.AutoSize = true;
			this.idLabel.Location = new System.Drawing.Point(12, 16);
			this.idLabel.Name = StringTable.ReadStringAt(975);
			this.idLabel.Size = new System.Drawing.Size(68, 13);
			this.idLabel.TabIndex = 85;
			this.idLabel.Text = StringTable.ReadStringAt(2519);
			// 
			// sizeTextBox
			// 
			this.sizeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.sizeTextBox.Location = new System.Drawing.Point(107, 91);
			this.sizeTextBox.Name = StringTable.ReadStringAt(5320);
			this.sizeTextBox.Size = new System.Drawing.Size(187, 20);
			this.sizeTextBox.TabIndex = 4;
			// 
			// typeTextBox
			// 
			this.typeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.typeTextBox.Location = new System.Drawing.Point(107, 65);
			this.typeTextBox.Name = StringTable.ReadStringAt(5335);
			this.typeTextBox.Size = new System.Drawing.Size(187, 20);
			this.typeTextBox.TabIndex = 3;
			// 
			// nameTextBox
			// 
			this.nameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nameTextBox.Location = new System.Drawing.Point(107, 39);
			this.nameTextBox.Name = StringTable.ReadStringAt(2578);
			this.nameTextBox.Size = new System.Drawing.Size(187, 20);
			this.nameTextBox.TabIndex = 2;
			// 
			// dateLabel
			// 
			this.dateLabel.AutoSize = true;
			this.dateLabel.Location = new System.Drawing.Point(12, 120);
			this.dateLabel.Name = StringTable.ReadStringAt(4299);
			this.dateLabel.Size = new System.Drawing.Size(63, 13);
			this.dateLabel.TabIndex = 97;
			this.dateLabel.Text = StringTable.ReadStringAt(5354);
			// 
			// dateTextBox
			// 
			this.dateTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dateTextBox.Location = new System.Drawing.Point(107, 117);
			this.dateTextBox.Name = StringTable.ReadStringAt(5377);
			this.dateTextBox.Size = new System.Drawing.Size(187, 20);
			this.dateTextBox.TabIndex = 5;
			// 
			// authorLabel
			// 
			this.authorLabel.AutoSize = true;
			this.authorLabel.Location = new System.Drawing.Point(12, 146);
			this.authorLabel.Name = StringTable.ReadStringAt(4254);
			this.authorLabel.Size = new System.Drawing.Size(56, 13);
			this.authorLabel.TabIndex = 99;
			this.authorLabel.Text = StringTable.ReadStringAt(5392);
			// 
			// authorTextBox
			// 
			this.authorTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.authorTextBox.Location = new System.Drawing.Point(107, 143);
			this.authorTextBox.Name = StringTable.ReadStringAt(5409);
			this.authorTextBox.Size = new System.Drawing.Size(187, 20);
			this.authorTextBox.TabIndex = 6;
			// 
			// commentLabel
			// 
			this.commentLabel.AutoSize = true;
			this.commentLabel.Location = new System.Drawing.Point(12, 172);
			this.commentLabel.Name = StringTable.ReadStringAt(4205);
			this.commentLabel.Size = new System.Drawing.Size(65, 13);
			this.commentLabel.TabIndex = 101;
			this.commentLabel.Text = StringTable.ReadStringAt(5430);
			// 
			// commentTextBox
			// 
			this.commentTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.commentTextBox.Location = new System.Drawing.Point(107, 169);
			this.commentTextBox.Name = StringTable.ReadStringAt(5451);
			this.commentTextBox.Size = new System.Drawing.Size(187, 20);
			this.commentTextBox.TabIndex = 7;
			// 
			// notesLabel
			// 
			this.notesLabel.AutoSize = true;
			this.notesLabel.Location = new System.Drawing.Point(410, 16);
			this.notesLabel.Name = StringTable.ReadStringAt(2616);
			this.notesLabel.Size = new System.Drawing.Size(108, 13);
			this.notesLabel.TabIndex = 103;
			this.notesLabel.Text = StringTable.ReadStringAt(2629);
			// 
			// notesTextBox
			// 
			this.notesTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.notesTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.notesTextBox.Location = new System.Drawing.Point(413, 39);
			this.notesTextBox.Multiline = true;
			this.notesTextBox.Name = StringTable.ReadStringAt(4188);
			this.notesTextBox.Size = new System.Drawing.Size(229, 150);
			this.notesTextBox.TabIndex = 8;
			// 
			// BlobImportForm3
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(689, 335);
			this.Controls.Add(this.notesTextBox);
			this.Controls.Add(this.notesLabel);
			this.Controls.Add(this.commentLabel);
			this.Controls.Add(this.commentTextBox);
			this.Controls.Add(this.authorLabel);
			this.Controls.Add(this.authorTextBox);
			this.Controls.Add(this.dateLabel);
			this.Controls.Add(this.dateTextBox);
			this.Controls.Add(this.pageList);
			this.Controls.Add(this.fileLabel);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.browseButton);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.fileCaptionLabel);
			this.Controls.Add(this.sizeLabel);
			this.Controls.Add(this.typeLabel);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.idLabel);
			this.Controls.Add(this.sizeTextBox);
			this.Controls.Add(this.typeTextBox);
			this.Controls.Add(this.nameTextBox);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringTable.ReadStringAt(5462);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = StringTable.ReadStringAt(5475);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// command is replaced by LoadPages and then again by each save, so it holds whichever
		/// statement ran last.
		/// </summary>
		private SQLiteCommand command;
		private SQLiteDataAdapter adapter;
		private DataSet dataSet;
		private string selectedPage;
		private string filePath;
		internal System.Windows.Forms.ComboBox pageList;
		internal System.Windows.Forms.Label fileLabel;
		internal System.Windows.Forms.Label titleLabel;
		internal System.Windows.Forms.Button browseButton;
		internal System.Windows.Forms.Button saveButton;
		internal System.Windows.Forms.Label fileCaptionLabel;
		internal System.Windows.Forms.Label sizeLabel;
		internal System.Windows.Forms.Label typeLabel;
		internal System.Windows.Forms.Label nameLabel;
		internal System.Windows.Forms.Label idLabel;
		internal System.Windows.Forms.TextBox sizeTextBox;
		internal System.Windows.Forms.TextBox typeTextBox;
		internal System.Windows.Forms.TextBox nameTextBox;
		internal System.Windows.Forms.Label dateLabel;
		internal System.Windows.Forms.TextBox dateTextBox;
		internal System.Windows.Forms.Label authorLabel;
		internal System.Windows.Forms.TextBox authorTextBox;
		internal System.Windows.Forms.Label commentLabel;
		internal System.Windows.Forms.TextBox commentTextBox;
		private System.Windows.Forms.Label notesLabel;
		private System.Windows.Forms.TextBox notesTextBox;
		/// <summary>
		/// Both connections are created by field initializers, which run before the constructor
		/// body, so LoadPages can already use sourceConnection.
		/// </summary>
		private SQLiteConnection sourceConnection = new SQLiteConnection(StringTable.ReadStringAt(2726));
		private SQLiteConnection targetConnection = new SQLiteConnection(StringTable.ReadStringAt(5518));
		private System.ComponentModel.IContainer components = null;
	}
}
