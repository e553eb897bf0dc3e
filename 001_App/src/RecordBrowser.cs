/*
 * Lets the user browse database records in a control with a summary grid and a results grid, each
 * filled from an SQLite query. Typing in either search box reruns that grid's query, and clicking
 * a results row loads one text value into a read-only details box. All queries share one
 * connection, which is opened just before each query and closed right after it. The constructor
 * builds the controls before calling LoadData, so the grids exist before they are bound and
 * command and adapter are set before any search handler disposes them.
 */
namespace App {
    using System;
    using System.Data;
    using System.Data.SQLite;
    using System.Drawing;
    using System.Windows.Forms;

    public sealed class RecordBrowser : UserControl {
        private SQLiteCommand command;
        private SQLiteCommand resultsCommand;
        private SQLiteDataAdapter adapter;
        private DataSet dataSet;
        internal GroupBox SearchGroup;
        internal TextBox FirstSearchBox;
        internal Label FirstSearchLabel;
        internal TextBox SecondSearchBox;
        internal Label SecondSearchLabel;
        internal GroupBox DetailsGroup;
        internal DataGridView ResultsGrid;
        internal DataGridView SummaryGrid;
        internal ToolTip HelpToolTip;
        private TextBox DetailsBox;
        private Label DetailsLabel;
        /// <summary>
        /// Created once with the control and reused for every query; Dispose releases it.
        /// </summary>
        private SQLiteConnection connection = new SQLiteConnection(StringTable.ReadStringAt(3311));
        private System.ComponentModel.IContainer components = null;

        public RecordBrowser() {
            InitializeComponent();
            LoadData();
        }

        public void LoadData() {
            command = new SQLiteCommand(StringTable.ReadStringAt(21466), connection);
            resultsCommand = new SQLiteCommand(StringTable.ReadStringAt(21553), connection);
            // Opens only when the connection is closed, since opening an open connection throws.
            if (connection.State == ConnectionState.Closed) connection.Open();
            adapter = new SQLiteDataAdapter(command);
            dataSet = new DataSet();
            adapter.Fill(dataSet, StringTable.ReadStringAt(21638));
            SummaryGrid.DataSource = dataSet.Tables[StringTable.ReadStringAt(21638)].DefaultView;
            // Replaces the first adapter and data set, so afterwards these fields hold only the
            // results query objects; the summary grid keeps its own view.
            adapter = new SQLiteDataAdapter(resultsCommand);
            dataSet = new DataSet();
            adapter.Fill(dataSet, StringTable.ReadStringAt(21655));
            ResultsGrid.DataSource = dataSet.Tables[StringTable.ReadStringAt(21655)].DefaultView;
            // Hides the first column, but CellClick still reads its key by column name.
            ResultsGrid.Columns[0].Visible = false;
            ResultsGrid.Columns[1].HeaderText = StringTable.ReadStringAt(3162);
            ResultsGrid.Columns[2].HeaderText = StringTable.ReadStringAt(3142);
            connection.Close();
        }

        private void SecondSearchBox_TextChanged(object sender, EventArgs e) {
            // Disposes the objects from the previous query before replacing them; these handlers
            // need LoadData to have run first, or these fields are null.
            command.Dispose();
            adapter.Dispose();
            // Doubling each single quote keeps the typed text inside the quoted literal, so
            // O'Brien becomes O''Brien.
            command = new SQLiteCommand(string.Concat(StringTable.ReadStringAt(21688), SecondSearchBox.Text.Replace("'", "''"), StringTable.ReadStringAt(8298)), connection);
            if (connection.State == System.Data.ConnectionState.Closed) connection.Open();
            adapter = new SQLiteDataAdapter(command);
            dataSet = new DataSet();
            adapter.Fill(dataSet, StringTable.ReadStringAt(21638));
            SummaryGrid.DataSource = dataSet.Tables[StringTable.ReadStringAt(21638)].DefaultView;
            connection.Close();
        }

        private void FirstSearchBox_TextChanged(object sender, EventArgs e) {
            command.Dispose();
            adapter.Dispose();
            command = new SQLiteCommand(string.Concat(StringTable.ReadStringAt(21813), FirstSearchBox.Text.Replace("'", "''"), StringTable.ReadStringAt(8298)), connection);
            if (connection.State == System.Data.ConnectionState.Closed) connection.Open();
            adapter = new SQLiteDataAdapter(command);
            dataSet = new DataSet();
            adapter.Fill(dataSet, StringTable.ReadStringAt(21655));
            ResultsGrid.DataSource = dataSet.Tables[StringTable.ReadStringAt(21655)].DefaultView;
            ResultsGrid.Columns[0].Visible = false;
            ResultsGrid.Columns[1].HeaderText = StringTable.ReadStringAt(3162);
            ResultsGrid.Columns[2].HeaderText = StringTable.ReadStringAt(3142);
            connection.Close();
            // Clears the old details because the row they came from may no longer be listed.
            DetailsBox.Clear();
        }

        private void ResultsGrid_CellClick(object sender, DataGridViewCellEventArgs e) {
            string key, details;
            // Header clicks give a row or column index of -1 and are ignored.
            bool skip = e.RowIndex < 0 || e.ColumnIndex < 0;
            if (!skip) {
                // Reads the key from the current row rather than e.RowIndex, using the named
                // column that LoadData hides.
                key = ResultsGrid.Rows[ResultsGrid.CurrentRow.Index].Cells[StringTable.ReadStringAt(1841)].Value.ToString();
                command = new SQLiteCommand(string.Concat(StringTable.ReadStringAt(21936), key.Replace("'", "''")), connection);
                // Reuses skip to mean the connection is already open, so it is opened only when
                // closed.
                skip = !(connection.State == System.Data.ConnectionState.Closed);
                if (!skip) connection.Open();
                details = command.ExecuteScalar().ToString();
                // Swaps a stored separator for Environment.NewLine so the multiline box shows
                // separate lines.
                details = details.Replace(StringTable.ReadStringAt(8062), Environment.NewLine);
                DetailsBox.Text = details;
                connection.Close();
            }
        }

        protected override void Dispose(bool disposing) {
            // Reduces to disposing && components != null: with disposing false the test is true
            // and negated to false, so components is left alone.
            if (!(!disposing ? true : components == null)) {
                components.Dispose();
            }
            if (disposing) connection.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every child control and the tooltip, then sets their layout and hooks the
        /// TextChanged and CellClick handlers, with layout suspended so it runs once at the end.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            SearchGroup = new GroupBox();
            FirstSearchBox = new TextBox();
            FirstSearchLabel = new Label();
            SecondSearchBox = new TextBox();
            SecondSearchLabel = new Label();
            DetailsGroup = new GroupBox();
            DetailsLabel = new Label();
            DetailsBox = new TextBox();
            ResultsGrid = new DataGridView();
            SummaryGrid = new DataGridView();
            HelpToolTip = new ToolTip(components);
            SearchGroup.SuspendLayout();
            DetailsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ResultsGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SummaryGrid).BeginInit();
            this.SuspendLayout();
            SearchGroup.Controls.Add(FirstSearchBox);
            SearchGroup.Controls.Add(FirstSearchLabel);
            SearchGroup.Controls.Add(SecondSearchBox);
            SearchGroup.Controls.Add(SecondSearchLabel);
            SearchGroup.Font = new Font(StringTable.ReadStringAt(204), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            SearchGroup.Location = new System.Drawing.Point(12, 26);
            SearchGroup.Name = StringTable.ReadStringAt(22035);
            SearchGroup.Size = new System.Drawing.Size(294, 339);
            SearchGroup.TabIndex = 6;
            SearchGroup.TabStop = false;
            SearchGroup.Text = StringTable.ReadStringAt(22056);
            FirstSearchBox.BorderStyle = BorderStyle.FixedSingle;
            FirstSearchBox.Location = new System.Drawing.Point(111, 65);
            FirstSearchBox.Name = StringTable.ReadStringAt(22071);
            FirstSearchBox.Size = new System.Drawing.Size(177, 21);
            FirstSearchBox.TabIndex = 3;
            FirstSearchBox.TextChanged += new EventHandler(FirstSearchBox_TextChanged);
            FirstSearchLabel.AutoSize = true;
            FirstSearchLabel.Location = new System.Drawing.Point(7, 67);
            FirstSearchLabel.Name = StringTable.ReadStringAt(975);
            FirstSearchLabel.Size = new System.Drawing.Size(89, 15);
            FirstSearchLabel.TabIndex = 2;
            FirstSearchLabel.Text = StringTable.ReadStringAt(22106);
            SecondSearchBox.BorderStyle = BorderStyle.FixedSingle;
            SecondSearchBox.Location = new System.Drawing.Point(111, 27);
            SecondSearchBox.Name = StringTable.ReadStringAt(22133);
            SecondSearchBox.Size = new System.Drawing.Size(177, 21);
            SecondSearchBox.TabIndex = 1;
            SecondSearchBox.TextChanged += new EventHandler(SecondSearchBox_TextChanged);
            SecondSearchLabel.AutoSize = true;
            SecondSearchLabel.Location = new System.Drawing.Point(7, 29);
            SecondSearchLabel.Name = StringTable.ReadStringAt(22160);
            SecondSearchLabel.Size = new System.Drawing.Size(65, 15);
            SecondSearchLabel.TabIndex = 0;
            SecondSearchLabel.Text = StringTable.ReadStringAt(22181);
            DetailsGroup.Controls.Add(DetailsLabel);
            DetailsGroup.Controls.Add(DetailsBox);
            DetailsGroup.Controls.Add(ResultsGrid);
            DetailsGroup.Location = new System.Drawing.Point(12, 371);
            DetailsGroup.Name = StringTable.ReadStringAt(22200);
            DetailsGroup.Size = new System.Drawing.Size(1108, 232);
            DetailsGroup.TabIndex = 7;
            DetailsGroup.TabStop = false;
            DetailsGroup.Text = StringTable.ReadStringAt(22106);
            DetailsLabel.AutoSize = true;
            DetailsLabel.Location = new System.Drawing.Point(10, 39);
            DetailsLabel.Name = StringTable.ReadStringAt(12358);
            DetailsLabel.Size = new System.Drawing.Size(80, 13);
            DetailsLabel.TabIndex = 2;
            DetailsLabel.Text = StringTable.ReadStringAt(22225);
            DetailsBox.BackColor = SystemColors.Window;
            DetailsBox.BorderStyle = BorderStyle.FixedSingle;
            DetailsBox.Location = new System.Drawing.Point(10, 58);
            DetailsBox.Multiline = true;
            DetailsBox.Name = StringTable.ReadStringAt(6670);
            DetailsBox.ReadOnly = true;
            DetailsBox.Size = new System.Drawing.Size(284, 168);
            DetailsBox.TabIndex = 1;
            HelpToolTip.SetToolTip(DetailsBox, StringTable.ReadStringAt(22258));
            ResultsGrid.AllowUserToAddRows = false;
            ResultsGrid.AllowUserToDeleteRows = false;
            ResultsGrid.AllowUserToOrderColumns = true;
            ResultsGrid.AllowUserToResizeColumns = false;
            ResultsGrid.AllowUserToResizeRows = false;
            ResultsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            ResultsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ResultsGrid.Location = new System.Drawing.Point(326, 10);
            ResultsGrid.MultiSelect = false;
            ResultsGrid.Name = StringTable.ReadStringAt(22323);
            ResultsGrid.ReadOnly = true;
            ResultsGrid.RowHeadersVisible = false;
            ResultsGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            ResultsGrid.ScrollBars = ScrollBars.Vertical;
            ResultsGrid.ShowCellErrors = false;
            ResultsGrid.Size = new System.Drawing.Size(772, 216);
            ResultsGrid.TabIndex = 0;
            HelpToolTip.SetToolTip(ResultsGrid, StringTable.ReadStringAt(22342));
            ResultsGrid.CellClick += new DataGridViewCellEventHandler(ResultsGrid_CellClick);
            SummaryGrid.AllowUserToAddRows = false;
            SummaryGrid.AllowUserToDeleteRows = false;
            SummaryGrid.AllowUserToOrderColumns = true;
            SummaryGrid.AllowUserToResizeColumns = false;
            SummaryGrid.AllowUserToResizeRows = false;
            SummaryGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            SummaryGrid.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            SummaryGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            SummaryGrid.Location = new System.Drawing.Point(338, 26);
            SummaryGrid.MultiSelect = false;
            SummaryGrid.Name = StringTable.ReadStringAt(22415);
            SummaryGrid.ReadOnly = true;
            SummaryGrid.RowHeadersVisible = false;
            SummaryGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            SummaryGrid.ScrollBars = ScrollBars.Vertical;
            SummaryGrid.Size = new System.Drawing.Size(772, 339);
            SummaryGrid.TabIndex = 5;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(SearchGroup);
            this.Controls.Add(DetailsGroup);
            this.Controls.Add(SummaryGrid);
            this.Name = StringTable.ReadStringAt(21638);
            this.Size = new System.Drawing.Size(1133, 629);
            SearchGroup.ResumeLayout(false);
            SearchGroup.PerformLayout();
            DetailsGroup.ResumeLayout(false);
            DetailsGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ResultsGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)SummaryGrid).EndInit();
            this.ResumeLayout(false);
        }
    }
}
