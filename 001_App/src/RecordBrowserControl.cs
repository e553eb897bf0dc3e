using System.Windows.Forms;
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Data;
using System.Data.SQLite;


namespace App
{
    public sealed class RecordBrowserControl : System.Windows.Forms.UserControl
    {
        // control declerations
        private System.Windows.Forms.GroupBox searchGroupBox;
        private System.Windows.Forms.TextBox searchTextBox;
        private System.Windows.Forms.GroupBox categoryGroupBox;
        internal System.Windows.Forms.ComboBox categoryComboBox;
        private System.Windows.Forms.DataGridView resultsGridView;
        private System.Windows.Forms.GroupBox imageGroupBox;
        private System.Windows.Forms.PictureBox imagePictureBox;
        private System.Windows.Forms.GroupBox descriptionGroupBox;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.ToolTip toolTip;
        private SQLiteConnection connection = new SQLiteConnection(StringTable.ReadStringAt(6051));

        // data declerations
        private SQLiteCommand command;
        private SQLiteDataAdapter dataAdapter;
        private DataSet dataSet;
        private string selectedCategory;
        private string selectedPart;

        // form shit

        private IContainer components = null; 

        // start class constructor
        public RecordBrowserControl()
        {
            InitializeComponent();
            LoadCategories();
        }

        // fills the category list
        private void LoadCategories()
        {
            this.command = new SQLiteCommand(StringTable.ReadStringAt(3424), connection);       

            if (connection.State == ConnectionState.Closed) connection.Open(); 

            this.dataAdapter = new SQLiteDataAdapter(command);
            this.dataSet = new DataSet();
            int rows = dataAdapter.Fill(dataSet, StringTable.ReadStringAt(12636));

            categoryComboBox.DataSource = dataSet.Tables[StringTable.ReadStringAt(12636)].DefaultView; 
            categoryComboBox.DisplayMember = StringTable.ReadStringAt(1841);

            categoryComboBox.ValueMember = StringTable.ReadStringAt(1846);

            categoryComboBox.SelectedText = StringTable.ReadStringAt(1841);

            connection.Close();

        }
   
        // loads the records of the selected category
        private void CategoryComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.command = new SQLiteCommand(StringTable.ReadStringAt(15658), connection);


            if (categoryComboBox.SelectedValue == null)
            {
                this.command.Parameters.AddWithValue(StringTable.ReadStringAt(7919), 1);
            }
            else
            {
                this.command.Parameters.Add(new SQLiteParameter(StringTable.ReadStringAt(7919), Convert.ToString(categoryComboBox.SelectedValue)));
            }       

            if (connection.State == ConnectionState.Closed) connection.Open();

            this.dataAdapter = new SQLiteDataAdapter(command);
            this.dataSet = new DataSet();

            int rows = dataAdapter.Fill(dataSet, StringTable.ReadStringAt(15771));
            resultsGridView.DataSource = dataSet.Tables[StringTable.ReadStringAt(15771)];

            // hide the first column:
            resultsGridView.Columns[0].Visible = false;

            resultsGridView.Columns[1].HeaderText = StringTable.ReadStringAt(5891);
            resultsGridView.Columns[2].HeaderText = StringTable.ReadStringAt(5961); 

            resultsGridView.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable; 
            resultsGridView.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic; 
            resultsGridView.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;

            connection.Close();

            descriptionTextBox.Clear();
        }

        // searches the records of the selected category (textchanged event)
        private void SearchTextBox_TextChanged(object sender, System.EventArgs e)
        {
            selectedCategory = Convert.ToString(categoryComboBox.SelectedValue);

            this.command = new SQLiteCommand(StringTable.ReadStringAt(15780) + EscapeQuotes(selectedCategory) + StringTable.ReadStringAt(15887) + EscapeQuotes(searchTextBox.Text) + StringTable.ReadStringAt(8298), connection);

            if (connection.State == ConnectionState.Closed) connection.Open(); 

            this.dataAdapter = new SQLiteDataAdapter(command);
            this.dataSet = new DataSet();
            int rows = dataAdapter.Fill(dataSet, StringTable.ReadStringAt(15771));
            resultsGridView.DataSource = dataSet.Tables[StringTable.ReadStringAt(15771)].DefaultView;
            connection.Close();
        }

        // doubles single quotes so a value stays inside its sql string literal
        private static string EscapeQuotes(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        // sets the current iamge when row clicked (cellclick event)
        private void ResultsGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                string pn = Convert.ToString(resultsGridView.Rows[resultsGridView.CurrentCell.RowIndex].Cells[StringTable.ReadStringAt(1841)].Value);

                selectedPart = pn; 
                LoadImage(); // get new image
                LoadDescription(); // get get new description
            }
        }

        // gets the description
        private void LoadDescription()
        {
            this.command = new SQLiteCommand(StringTable.ReadStringAt(15930) + EscapeQuotes(selectedPart) + StringTable.ReadStringAt(8059), connection);

            if (connection.State == ConnectionState.Closed) connection.Open();

            string desc = Convert.ToString(command.ExecuteScalar());

            desc = desc.Replace(StringTable.ReadStringAt(8062), Environment.NewLine);

            descriptionTextBox.Text = desc;

            connection.Close();

        }

        // gets the image behind the part name selected
        private void LoadImage()
        {
            this.command = new SQLiteCommand(StringTable.ReadStringAt(16013) + EscapeQuotes(selectedPart) + StringTable.ReadStringAt(8059), connection);

            if (connection.State == ConnectionState.Closed) connection.Open();

            SQLiteDataReader reader = command.ExecuteReader();

            if (reader.Read()) 
            {
                byte[] imageData = reader[StringTable.ReadStringAt(13323)] as byte[];

                if (imageData != null)
                {
                    MemoryStream memoryStream = new MemoryStream(imageData);
                    imagePictureBox.Image = Image.FromStream(memoryStream);
                }
            }

            connection.Close();
        }
       
        // opens a larger view of the image when clicked
        private void ImagePictureBox_Click(object sender, System.EventArgs e)
        {
            this.command = new SQLiteCommand(StringTable.ReadStringAt(16013) + EscapeQuotes(selectedPart) + StringTable.ReadStringAt(8059), connection);

            if (connection.State == ConnectionState.Closed) connection.Open();

            SQLiteDataReader reader = command.ExecuteReader();

            if (reader.Read())
            {
                byte[] imageData = reader[StringTable.ReadStringAt(13323)] as byte[];

                if (imageData != null)
                {
                    MemoryStream memoryStream = new MemoryStream(imageData);

                    imagePictureBox.Image = Image.FromStream(memoryStream);

                    Form imageForm = new Form();
                    imageForm.Text = StringTable.ReadStringAt(16090);
                    imageForm.MaximizeBox = false;
                    imageForm.StartPosition = FormStartPosition.CenterScreen;
                    imageForm.Size = new Size(550, 600);
                    imageForm.FormBorderStyle = FormBorderStyle.FixedSingle;

                    PictureBox imageControl = new PictureBox();
                    imageControl.Image = new Bitmap(memoryStream);
                    imageControl.Dock = DockStyle.Fill;
                    imageControl.SizeMode = PictureBoxSizeMode.CenterImage;
                    imageControl.SizeMode = PictureBoxSizeMode.StretchImage; 
                    imageForm.Controls.Add(imageControl);

                    DialogResult result = imageForm.ShowDialog();
                }
            }

            connection.Close(); 
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer gener
               
        // draws the controls
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.searchGroupBox = new System.Windows.Forms.GroupBox();
            this.searchTextBox = new System.Windows.Forms.TextBox();
            this.categoryGroupBox = new System.Windows.Forms.GroupBox();
            this.categoryComboBox = new System.Windows.Forms.ComboBox();
            this.resultsGridView = new System.Windows.Forms.DataGridView();
            this.imageGroupBox = new System.Windows.Forms.GroupBox();
            this.imagePictureBox = new System.Windows.Forms.PictureBox();
            this.descriptionGroupBox = new System.Windows.Forms.GroupBox();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            
            // group box 1
            this.searchGroupBox.SuspendLayout();
            this.categoryGroupBox.SuspendLayout();
            
            // data grid view
            ((System.ComponentModel.ISupportInitialize)(this.resultsGridView)).BeginInit();

            // group box 2
            this.imageGroupBox.SuspendLayout();

            // pic picture box
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).BeginInit();

            // group box 3
            this.descriptionGroupBox.SuspendLayout();

            this.SuspendLayout();

            // 
            // group box 1
            // 
            this.searchGroupBox.Controls.Add(this.searchTextBox);
            this.searchGroupBox.Location = new System.Drawing.Point(258, 3);
            this.searchGroupBox.Name = StringTable.ReadStringAt(12320);
            this.searchGroupBox.Size = new System.Drawing.Size(243, 52);
            this.searchGroupBox.TabIndex = 8;
            this.searchGroupBox.TabStop = false;
            this.searchGroupBox.Text = StringTable.ReadStringAt(13482);
            
            // 
            // text part number
            // 
            this.searchTextBox.Location = new System.Drawing.Point(19, 20);
            this.searchTextBox.Name = StringTable.ReadStringAt(13482);
            this.searchTextBox.Size = new System.Drawing.Size(203, 20);
            this.searchTextBox.TabIndex = 0;
            this.searchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);

            // 
            // group box 2
            // 
            this.categoryGroupBox.Controls.Add(this.categoryComboBox);
            this.categoryGroupBox.Location = new System.Drawing.Point(9, 3);
            this.categoryGroupBox.Name = StringTable.ReadStringAt(12054);
            this.categoryGroupBox.Size = new System.Drawing.Size(243, 52);
            this.categoryGroupBox.TabIndex = 7;
            this.categoryGroupBox.TabStop = false;
            this.categoryGroupBox.Text = StringTable.ReadStringAt(13693);

            // 
            // combo box for code
            // 
            this.categoryComboBox.FormattingEnabled = true;
            this.categoryComboBox.Location = new System.Drawing.Point(6, 19);
            this.categoryComboBox.Name = StringTable.ReadStringAt(13456);
            this.categoryComboBox.Size = new System.Drawing.Size(231, 21);
            this.categoryComboBox.TabIndex = 2;
            this.categoryComboBox.Text = StringTable.ReadStringAt(13469);
            this.categoryComboBox.SelectedIndexChanged += new System.EventHandler(this.CategoryComboBox_SelectedIndexChanged);
          
            // 
            // data grid view results
            // 
            this.resultsGridView.AllowUserToAddRows = false;  
            this.resultsGridView.AllowUserToDeleteRows = false;  
            this.resultsGridView.AllowUserToResizeColumns = false;  
            this.resultsGridView.AllowUserToResizeRows = false;  
            this.resultsGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;  
            this.resultsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;  
            this.resultsGridView.Location = new System.Drawing.Point(9, 81);
            this.resultsGridView.MultiSelect = false;  
            this.resultsGridView.Name = StringTable.ReadStringAt(16141);
            this.resultsGridView.ReadOnly = true;  
            this.resultsGridView.RowHeadersVisible = false;
            this.resultsGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;  
            this.resultsGridView.Size = new System.Drawing.Size(492, 525);  
            this.resultsGridView.TabIndex = 9;  
            this.resultsGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ResultsGridView_CellClick);  
          
            // 
            // group box 3
            // 
            this.imageGroupBox.Controls.Add(this.imagePictureBox);
            this.imageGroupBox.Location = new System.Drawing.Point(513, 3);
            this.imageGroupBox.Name = StringTable.ReadStringAt(13806);
            this.imageGroupBox.Size = new System.Drawing.Size(621, 388);
            this.imageGroupBox.TabIndex = 10;
            this.imageGroupBox.TabStop = false;
            this.imageGroupBox.Text = StringTable.ReadStringAt(4702);
            this.toolTip.SetToolTip(this.imageGroupBox, StringTable.ReadStringAt(16158));

            // 
            // picture box for image
            // 
            this.imagePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imagePictureBox.Location = new System.Drawing.Point(121, 19);
            this.imagePictureBox.Name = StringTable.ReadStringAt(16241);
            this.imagePictureBox.Size = new System.Drawing.Size(369, 362);
            this.imagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;  
            this.imagePictureBox.TabIndex = 10;
            this.imagePictureBox.TabStop = false;
            this.imagePictureBox.Click += new System.EventHandler(this.ImagePictureBox_Click);  
           
            // 
            // group box 4
            // 
            this.descriptionGroupBox.Controls.Add(this.descriptionTextBox);
            this.descriptionGroupBox.Location = new System.Drawing.Point(513, 397);
            this.descriptionGroupBox.Name = StringTable.ReadStringAt(13742);
            this.descriptionGroupBox.Size = new System.Drawing.Size(621, 209);
            this.descriptionGroupBox.TabIndex = 11;
            this.descriptionGroupBox.TabStop = false;
            this.descriptionGroupBox.Text = StringTable.ReadStringAt(13761);

            // 
            // text box for part desc
            // 
            this.descriptionTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.descriptionTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.descriptionTextBox.Location = new System.Drawing.Point(6, 19);
            this.descriptionTextBox.Multiline = true;  
            this.descriptionTextBox.Name = StringTable.ReadStringAt(8643);
            this.descriptionTextBox.ReadOnly = true;
            this.descriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;  
            this.descriptionTextBox.Size = new System.Drawing.Size(606, 184);
            this.descriptionTextBox.TabIndex = 108;
            
            // 
            // UserControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.descriptionGroupBox);  
            this.Controls.Add(this.imageGroupBox);  
            this.Controls.Add(this.resultsGridView);  
            this.Controls.Add(this.searchGroupBox);
            this.Controls.Add(this.categoryGroupBox);
            this.Name = StringTable.ReadStringAt(16254);
            this.Size = new System.Drawing.Size(1149, 631);
            
            // add 
            this.searchGroupBox.ResumeLayout(false);  
            this.searchGroupBox.PerformLayout();  
            this.categoryGroupBox.ResumeLayout(false);  
            ((System.ComponentModel.ISupportInitialize)(this.resultsGridView)).EndInit();
            this.imageGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).EndInit();
            this.descriptionGroupBox.ResumeLayout(false);
            this.descriptionGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion // components
    }
}
