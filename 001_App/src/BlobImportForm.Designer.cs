namespace App {
    partial class BlobImportForm {
        private void InitializeComponent() {
            this.tableComboBox = new System.Windows.Forms.ComboBox();
            this.fileNameLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.browseButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.importButton = new System.Windows.Forms.Button();
            this.dataLabel = new System.Windows.Forms.Label();
            this.typeLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.keyLabel = new System.Windows.Forms.Label();
            this.tableLabel = new System.Windows.Forms.Label();
            this.typeTextBox = new System.Windows.Forms.TextBox();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.keyTextBox = new System.Windows.Forms.TextBox();
            this.hexTextBox = new System.Windows.Forms.TextBox();
            this.hexLabel = new System.Windows.Forms.Label();

            this.SuspendLayout();

            // 
            // tableComboBox
            // 
            this.tableComboBox.FormattingEnabled = true;
            this.tableComboBox.Location = new System.Drawing.Point(113, 15);
            this.tableComboBox.Name = StringTable.ReadStringAt(2215);
            this.tableComboBox.Size = new System.Drawing.Size(187, 21);
            this.tableComboBox.TabIndex = 1;
            this.tableComboBox.SelectedIndexChanged += new System.EventHandler(this.tableComboBox_SelectedIndexChanged);
            // 
            // fileNameLabel
            // 
            this.fileNameLabel.AutoSize = true;
            this.fileNameLabel.Location = new System.Drawing.Point(110, 127);
            this.fileNameLabel.Name = StringTable.ReadStringAt(2228);
            this.fileNameLabel.Size = new System.Drawing.Size(0, 13);
            this.fileNameLabel.TabIndex = 80;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Font = new System.Drawing.Font(StringTable.ReadStringAt(204), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel.ForeColor = InstanceHolder002.c32506cfa942ef002f1f79edbf9455278();
            this.statusLabel.Location = new System.Drawing.Point(110, 260);
            this.statusLabel.Name = StringTable.ReadStringAt(2243);
            this.statusLabel.Size = new System.Drawing.Size(48, 15);
            this.statusLabel.TabIndex = 78;
            this.statusLabel.Text = StringTable.ReadStringAt(2262);
            this.statusLabel.Visible = false;
            // 
            // browseButton
            // 
            this.browseButton.BackColor = InstanceHolder65.c32506cfa942ef002f1f79edbf9455278();
            this.browseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.browseButton.Location = new System.Drawing.Point(113, 152);
            this.browseButton.Name = StringTable.ReadStringAt(2275);
            this.browseButton.Size = new System.Drawing.Size(187, 23);
            this.browseButton.TabIndex = 5;
            this.browseButton.Text = StringTable.ReadStringAt(2300);
            this.browseButton.UseVisualStyleBackColor = false;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.Location = new System.Drawing.Point(346, 257);
            this.closeButton.Name = StringTable.ReadStringAt(2329);
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 7;
            this.closeButton.Text = StringTable.ReadStringAt(2344);
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // importButton
            // 
            this.importButton.BackColor = InstanceHolder1152.c32506cfa942ef002f1f79edbf9455278();
            this.importButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.importButton.Location = new System.Drawing.Point(21, 257);
            this.importButton.Name = StringTable.ReadStringAt(2355);
            this.importButton.Size = new System.Drawing.Size(75, 23);
            this.importButton.TabIndex = 6;
            this.importButton.Text = StringTable.ReadStringAt(2370);
            this.importButton.UseVisualStyleBackColor = false;
            this.importButton.Click += new System.EventHandler(this.importButton_Click);
            // 
            // dataLabel
            // 
            this.dataLabel.AutoSize = true;
            this.dataLabel.Location = new System.Drawing.Point(18, 127);
            this.dataLabel.Name = StringTable.ReadStringAt(2389);
            this.dataLabel.Size = new System.Drawing.Size(62, 13);
            this.dataLabel.TabIndex = 73;
            this.dataLabel.Text = StringTable.ReadStringAt(2402);
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new System.Drawing.Point(18, 96);
            this.typeLabel.Name = StringTable.ReadStringAt(2423);
            this.typeLabel.Size = new System.Drawing.Size(71, 13);
            this.typeLabel.TabIndex = 72;
            this.typeLabel.Text = StringTable.ReadStringAt(2436);
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(18, 70);
            this.nameLabel.Name = StringTable.ReadStringAt(2459);
            this.nameLabel.Size = new System.Drawing.Size(48, 13);
            this.nameLabel.TabIndex = 71;
            this.nameLabel.Text = StringTable.ReadStringAt(2472);
            // 
            // keyLabel
            // 
            this.keyLabel.AutoSize = true;
            this.keyLabel.Location = new System.Drawing.Point(18, 44);
            this.keyLabel.Name = StringTable.ReadStringAt(2487);
            this.keyLabel.Size = new System.Drawing.Size(58, 13);
            this.keyLabel.TabIndex = 70;
            this.keyLabel.Text = StringTable.ReadStringAt(2500);
            // 
            // tableLabel
            // 
            this.tableLabel.AutoSize = true;
            this.tableLabel.Location = new System.Drawing.Point(18, 18);
            this.tableLabel.Name = StringTable.ReadStringAt(975);
            this.tableLabel.Size = new System.Drawing.Size(68, 13);
            this.tableLabel.TabIndex = 69;
            this.tableLabel.Text = StringTable.ReadStringAt(2519);
            // 
            // typeTextBox
            // 
            this.typeTextBox.Location = new System.Drawing.Point(113, 93);
            this.typeTextBox.Name = StringTable.ReadStringAt(2544);
            this.typeTextBox.Size = new System.Drawing.Size(187, 20);
            this.typeTextBox.TabIndex = 4;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(113, 67);
            this.nameTextBox.Name = StringTable.ReadStringAt(2563);
            this.nameTextBox.Size = new System.Drawing.Size(187, 20);
            this.nameTextBox.TabIndex = 3;
            // 
            // keyTextBox
            // 
            this.keyTextBox.Location = new System.Drawing.Point(113, 41);
            this.keyTextBox.Name = StringTable.ReadStringAt(2578);
            this.keyTextBox.Size = new System.Drawing.Size(187, 20);
            this.keyTextBox.TabIndex = 2;
            // 
            // hexTextBox
            // 
            this.hexTextBox.BackColor = InstanceHolder0173.c32506cfa942ef002f1f79edbf9455278();
            this.hexTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hexTextBox.Location = new System.Drawing.Point(437, 34);
            this.hexTextBox.Multiline = true;
            this.hexTextBox.Name = StringTable.ReadStringAt(2595);
            this.hexTextBox.Size = new System.Drawing.Size(229, 141);
            this.hexTextBox.TabIndex = 106;
            // 
            // hexLabel
            // 
            this.hexLabel.AutoSize = true;
            this.hexLabel.Location = new System.Drawing.Point(434, 18);
            this.hexLabel.Name = StringTable.ReadStringAt(2616);
            this.hexLabel.Size = new System.Drawing.Size(108, 13);
            this.hexLabel.TabIndex = 107;
            this.hexLabel.Text = StringTable.ReadStringAt(2629);

            // 
            // BlobImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 296);
            this.Controls.Add(this.hexTextBox);
            this.Controls.Add(this.hexLabel);
            this.Controls.Add(this.tableComboBox);
            this.Controls.Add(this.fileNameLabel);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.importButton);
            this.Controls.Add(this.dataLabel);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.keyLabel);
            this.Controls.Add(this.tableLabel);
            this.Controls.Add(this.typeTextBox);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.keyTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.ReadStringAt(2674);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringTable.ReadStringAt(2693);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.ComboBox tableComboBox;
        internal System.Windows.Forms.Label fileNameLabel;
        internal System.Windows.Forms.Label statusLabel;
        internal System.Windows.Forms.Button browseButton;
        internal System.Windows.Forms.Button closeButton;
        internal System.Windows.Forms.Button importButton;
        internal System.Windows.Forms.Label dataLabel;
        internal System.Windows.Forms.Label typeLabel;
        internal System.Windows.Forms.Label nameLabel;
        internal System.Windows.Forms.Label keyLabel;
        internal System.Windows.Forms.Label tableLabel;
        internal System.Windows.Forms.TextBox typeTextBox;
        internal System.Windows.Forms.TextBox nameTextBox;
        internal System.Windows.Forms.TextBox keyTextBox;
        private System.Windows.Forms.TextBox hexTextBox;
        private System.Windows.Forms.Label hexLabel;
    }
}
