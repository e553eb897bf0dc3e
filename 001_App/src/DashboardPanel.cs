/*
 * A WinForms user control that lays out labels and group boxes and fills six count labels from
 * SQLite queries while it is being constructed. The constructor builds the controls first. It then
 * calls five loaders that each run one query, and one loader that sums two queries. Each loader
 * opens its own connection, reads a single scalar and writes it as text into one value label.
 * Connection strings, SQL, font names and captions are all read from StringTable by offset. A
 * database error during any loader propagates out of the constructor.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace App {
    public sealed class DashboardPanel : System.Windows.Forms.UserControl {
        internal System.Windows.Forms.Label HeaderLabel;
        internal System.Windows.Forms.Label TitleLabel;
        internal System.Windows.Forms.Label FooterLabel;
        internal System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.GroupBox headerGroupBox;
        private System.Windows.Forms.GroupBox statsGroupBox;
        internal System.Windows.Forms.Label DetailLabel;
        private System.Windows.Forms.GroupBox infoGroupBox;
        private System.Windows.Forms.GroupBox noteGroupBox;
        internal System.Windows.Forms.Label NoteLabel;
        internal System.Windows.Forms.Label InfoLabel;
        private System.Windows.Forms.Label countCaptionLabel3;
        private System.Windows.Forms.Label countCaptionLabel2;
        private System.Windows.Forms.Label countCaptionLabel1;
        private System.Windows.Forms.Label countCaptionLabel5;
        private System.Windows.Forms.Label countCaptionLabel4;
        private System.Windows.Forms.Label countValueLabel5;
        private System.Windows.Forms.Label countValueLabel4;
        private System.Windows.Forms.Label countValueLabel3;
        private System.Windows.Forms.Label countValueLabel2;
        private System.Windows.Forms.Label countValueLabel1;
        private System.Windows.Forms.Label countValueLabel6;
        private System.Windows.Forms.Label countCaptionLabel6;

        private System.ComponentModel.IContainer components = null;

        public DashboardPanel() {
            // This must run first, because the loaders write to value labels that only exist once
            // it has created them.
            InitializeComponent();
            LoadCount1();
            LoadCount4();
            LoadCount5();
            LoadCount3();
            LoadCount2();
            LoadCombinedCount();

        }

        private void LoadCount4() {
            using SQLiteConnection connection = new SQLiteConnection(StringTable.ReadStringAt(8956));
            using SQLiteCommand command = new SQLiteCommand(StringTable.ReadStringAt(9801), connection);
            // A newly constructed connection starts closed, so this branch opens it here.
            if ((connection.State == System.Data.ConnectionState.Closed))
                connection.Open();
            // ExecuteScalar returns the first column of the first row, or null when there are no
            // rows, which Convert.ToInt32 turns into 0. A DBNull or non-numeric result throws
            // instead.
            int count = Convert.ToInt32(command.ExecuteScalar());
            countValueLabel4.Text = count.ToString();
            connection.Close();
        }

        private void LoadCount1() {
            using SQLiteConnection connection = new SQLiteConnection(StringTable.ReadStringAt(9854));
            using SQLiteCommand command = new SQLiteCommand(StringTable.ReadStringAt(9977), connection);
            if ((connection.State == System.Data.ConnectionState.Closed))
                connection.Open();
            int count = Convert.ToInt32(command.ExecuteScalar());
            countValueLabel1.Text = count.ToString();
            connection.Close();
        }

        private void LoadCount2() {
            using SQLiteConnection connection = new SQLiteConnection(StringTable.ReadStringAt(10206));
            using SQLiteCommand command = new SQLiteCommand(StringTable.ReadStringAt(10325), connection);
            if ((connection.State == System.Data.ConnectionState.Closed))
                connection.Open();
            int count = Convert.ToInt32(command.ExecuteScalar());
            countValueLabel2.Text = count.ToString();
            connection.Close();
        }

        private void LoadCount5() {
            using SQLiteConnection connection = new SQLiteConnection(StringTable.ReadStringAt(10380));
            using SQLiteCommand command = new SQLiteCommand(StringTable.ReadStringAt(10497), connection);
            if ((connection.State == System.Data.ConnectionState.Closed))
                connection.Open();
            int count = Convert.ToInt32(command.ExecuteScalar());
            countValueLabel5.Text = count.ToString();
            connection.Close();
        }

        private void LoadCount3() {
            using SQLiteConnection connection = new SQLiteConnection(StringTable.ReadStringAt(10550));
            using SQLiteCommand command = new SQLiteCommand(StringTable.ReadStringAt(10669), connection);
            if ((connection.State == System.Data.ConnectionState.Closed))
                connection.Open();
            int count = Convert.ToInt32(command.ExecuteScalar());
            countValueLabel3.Text = count.ToString();
            connection.Close();
        }

        /// <summary>
        /// Runs both queries on one open connection and shows their sum; for example, results 3 and
        /// 4 display as 7.
        /// </summary>
        private void LoadCombinedCount() {
            using SQLiteConnection connection = new SQLiteConnection(StringTable.ReadStringAt(8843));
            using SQLiteCommand firstCommand = new SQLiteCommand(StringTable.ReadStringAt(10728), connection);
            using SQLiteCommand secondCommand = new SQLiteCommand(StringTable.ReadStringAt(10787), connection);
            if ((connection.State == System.Data.ConnectionState.Closed))
                connection.Open();
            int firstCount = Convert.ToInt32(firstCommand.ExecuteScalar());
            int secondCount = Convert.ToInt32(secondCommand.ExecuteScalar());
            countValueLabel6.Text = (firstCount + secondCount).ToString();
            connection.Close();
        }

        /// <summary>
        /// The components container is released only on explicit disposal; the base class then
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ((disposing && (components != null)))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every child control, then suspends layout on this control and on each group box
        /// while locations, fonts and texts are assigned. Afterwards it resumes and performs layout
        /// once per container. Captions sit at x=15 and values at x=197, in rows about 24 pixels
        /// apart. Every value label starts with the text at offset 11524 until a loader overwrites
        /// it. AutoScaleMode.Font with a 6x13 base lets the layout scale with the system font.
        /// </summary>
        private void InitializeComponent() {
            HeaderLabel = new System.Windows.Forms.Label();
            TitleLabel = new System.Windows.Forms.Label();
            FooterLabel = new System.Windows.Forms.Label();
            StatusLabel = new System.Windows.Forms.Label();
            headerGroupBox = new System.Windows.Forms.GroupBox();
            statsGroupBox = new System.Windows.Forms.GroupBox();
            countValueLabel6 = new System.Windows.Forms.Label();
            countCaptionLabel6 = new System.Windows.Forms.Label();
            countValueLabel5 = new System.Windows.Forms.Label();
            countValueLabel4 = new System.Windows.Forms.Label();
            countValueLabel3 = new System.Windows.Forms.Label();
            countValueLabel2 = new System.Windows.Forms.Label();
            countValueLabel1 = new System.Windows.Forms.Label();
            countCaptionLabel5 = new System.Windows.Forms.Label();
            countCaptionLabel4 = new System.Windows.Forms.Label();
            countCaptionLabel3 = new System.Windows.Forms.Label();
            countCaptionLabel2 = new System.Windows.Forms.Label();
            countCaptionLabel1 = new System.Windows.Forms.Label();
            DetailLabel = new System.Windows.Forms.Label();
            infoGroupBox = new System.Windows.Forms.GroupBox();
            InfoLabel = new System.Windows.Forms.Label();
            noteGroupBox = new System.Windows.Forms.GroupBox();
            NoteLabel = new System.Windows.Forms.Label();
            headerGroupBox.SuspendLayout();
            statsGroupBox.SuspendLayout();
            infoGroupBox.SuspendLayout();
            noteGroupBox.SuspendLayout();
            SuspendLayout();
            System.Drawing.Point headerLabelLocation = new System.Drawing.Point(6, 33);
            HeaderLabel.AutoSize = true;
            HeaderLabel.Font = new System.Drawing.Font(StringTable.ReadStringAt(204), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            HeaderLabel.Location = headerLabelLocation;
            HeaderLabel.Name = StringTable.ReadStringAt(10862);
            HeaderLabel.Size = new System.Drawing.Size(234, 48);
            HeaderLabel.TabIndex = 8;
            HeaderLabel.Text = StringTable.ReadStringAt(10867);
            System.Drawing.Point titleLabelLocation = new System.Drawing.Point(319, 28);
            TitleLabel.AutoSize = true;
            TitleLabel.Font = new System.Drawing.Font(StringTable.ReadStringAt(204), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TitleLabel.ForeColor = System.Drawing.Color.Navy;
            TitleLabel.Location = titleLabelLocation;
            TitleLabel.Name = StringTable.ReadStringAt(11053);
            TitleLabel.Size = new System.Drawing.Size(98, 24);
            TitleLabel.TabIndex = 5;
            TitleLabel.Text = StringTable.ReadStringAt(11058);
            System.Drawing.Point footerLabelLocation = new System.Drawing.Point(30, 596);
            FooterLabel.AutoSize = true;
            FooterLabel.Font = new System.Drawing.Font(StringTable.ReadStringAt(204), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FooterLabel.ForeColor = System.Drawing.Color.Navy;
            FooterLabel.Location = footerLabelLocation;
            FooterLabel.Name = StringTable.ReadStringAt(11073);
            FooterLabel.Size = new System.Drawing.Size(421, 16);
            FooterLabel.TabIndex = 10;
            FooterLabel.Text = StringTable.ReadStringAt(11078);
            System.Drawing.Point statusLabelLocation = new System.Drawing.Point(30, 568);
            StatusLabel.AutoSize = true;
            StatusLabel.Font = new System.Drawing.Font(StringTable.ReadStringAt(204), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            StatusLabel.ForeColor = System.Drawing.Color.DarkRed;
            StatusLabel.Location = statusLabelLocation;
            StatusLabel.Name = StringTable.ReadStringAt(11208);
            StatusLabel.Size = new System.Drawing.Size(675, 16);
            StatusLabel.TabIndex = 9;
            StatusLabel.Text = StringTable.ReadStringAt(11213);
            headerGroupBox.Controls.Add(HeaderLabel);
            System.Drawing.Point headerGroupBoxLocation = new System.Drawing.Point(821, 385);
            headerGroupBox.Font = new System.Drawing.Font(StringTable.ReadStringAt(204), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerGroupBox.ForeColor = System.Drawing.Color.DarkGreen;
            headerGroupBox.Location = headerGroupBoxLocation;
            headerGroupBox.Name = StringTable.ReadStringAt(11413);
            headerGroupBox.Size = new System.Drawing.Size(280, 168);
            headerGroupBox.TabIndex = 11;
            headerGroupBox.TabStop = false;
            headerGroupBox.Text = StringTable.ReadStringAt(11436);
            statsGroupBox.Controls.Add(countValueLabel6);
            statsGroupBox.Controls.Add(countCaptionLabel6);
            statsGroupBox.Controls.Add(countValueLabel5);
            statsGroupBox.Controls.Add(countValueLabel4);
            statsGroupBox.Controls.Add(countValueLabel3);
            statsGroupBox.Controls.Add(countValueLabel2);
            statsGroupBox.Controls.Add(countValueLabel1);
            statsGroupBox.Controls.Add(countCaptionLabel5);
            statsGroupBox.Controls.Add(countCaptionLabel4);
            statsGroupBox.Controls.Add(countCaptionLabel3);
            statsGroupBox.Controls.Add(countCaptionLabel2);
            statsGroupBox.Controls.Add(countCaptionLabel1);
            System.Drawing.Point statsGroupBoxLocation = new System.Drawing.Point(821, 28);
            statsGroupBox.Font = new System.Drawing.Font(StringTable.ReadStringAt(204), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            statsGroupBox.Location = statsGroupBoxLocation;
            statsGroupBox.Name = StringTable.ReadStringAt(11453);
            statsGroupBox.Size = new System.Drawing.Size(280, 326);
            statsGroupBox.TabIndex = 12;
            statsGroupBox.TabStop = false;
            statsGroupBox.Text = StringTable.ReadStringAt(11474);
            System.Drawing.Point countValueLabel6Location = new System.Drawing.Point(197, 155);
            countValueLabel6.AutoSize = true;
            countValueLabel6.Location = countValueLabel6Location;
            countValueLabel6.Name = StringTable.ReadStringAt(11505);
            countValueLabel6.Size = new System.Drawing.Size(14, 15);
            countValueLabel6.TabIndex = 11;
            countValueLabel6.Text = StringTable.ReadStringAt(11524);
            System.Drawing.Point countCaptionLabel6Location = new System.Drawing.Point(15, 155);
            countCaptionLabel6.AutoSize = true;
            countCaptionLabel6.Location = countCaptionLabel6Location;
            countCaptionLabel6.Name = StringTable.ReadStringAt(11527);
            countCaptionLabel6.Size = new System.Drawing.Size(77, 15);
            countCaptionLabel6.TabIndex = 10;
            countCaptionLabel6.Text = StringTable.ReadStringAt(11544);
            System.Drawing.Point countValueLabel5Location = new System.Drawing.Point(197, 131);
            countValueLabel5.AutoSize = true;
            countValueLabel5.Location = countValueLabel5Location;
            countValueLabel5.Name = StringTable.ReadStringAt(11569);
            countValueLabel5.Size = new System.Drawing.Size(14, 15);
            countValueLabel5.TabIndex = 9;
            countValueLabel5.Text = StringTable.ReadStringAt(11524);
            System.Drawing.Point countValueLabel4Location = new System.Drawing.Point(197, 106);
            countValueLabel4.AutoSize = true;
            countValueLabel4.Location = countValueLabel4Location;
            countValueLabel4.Name = StringTable.ReadStringAt(11596);
            countValueLabel4.Size = new System.Drawing.Size(14, 15);
            countValueLabel4.TabIndex = 8;
            countValueLabel4.Text = StringTable.ReadStringAt(11524);
            System.Drawing.Point countValueLabel3Location = new System.Drawing.Point(197, 81);
            countValueLabel3.AutoSize = true;
            countValueLabel3.Location = countValueLabel3Location;
            countValueLabel3.Name = StringTable.ReadStringAt(11619);
            countValueLabel3.Size = new System.Drawing.Size(14, 15);
            countValueLabel3.TabIndex = 7;
            countValueLabel3.Text = StringTable.ReadStringAt(11524);
            System.Drawing.Point countValueLabel2Location = new System.Drawing.Point(197, 58);
            countValueLabel2.AutoSize = true;
            countValueLabel2.Location = countValueLabel2Location;
            countValueLabel2.Name = StringTable.ReadStringAt(11648);
            countValueLabel2.Size = new System.Drawing.Size(14, 15);
            countValueLabel2.TabIndex = 6;
            countValueLabel2.Text = StringTable.ReadStringAt(11524);
            System.Drawing.Point countValueLabel1Location = new System.Drawing.Point(197, 35);
            countValueLabel1.AutoSize = true;
            countValueLabel1.Location = countValueLabel1Location;
            countValueLabel1.Name = StringTable.ReadStringAt(11667);
            countValueLabel1.Size = new System.Drawing.Size(14, 15);
            countValueLabel1.TabIndex = 5;
            countValueLabel1.Text = StringTable.ReadStringAt(11524);
            System.Drawing.Point countCaptionLabel5Location = new System.Drawing.Point(15, 131);
            countCaptionLabel5.AutoSize = true;
            countCaptionLabel5.Location = countCaptionLabel5Location;
            countCaptionLabel5.Name = StringTable.ReadStringAt(11686);
            countCaptionLabel5.Size = new System.Drawing.Size(111, 15);
            countCaptionLabel5.TabIndex = 4;
            countCaptionLabel5.Text = StringTable.ReadStringAt(11711);
            System.Drawing.Point countCaptionLabel4Location = new System.Drawing.Point(15, 106);
            countCaptionLabel4.AutoSize = true;
            countCaptionLabel4.Location = countCaptionLabel4Location;
            countCaptionLabel4.Name = StringTable.ReadStringAt(11746);
            countCaptionLabel4.Size = new System.Drawing.Size(91, 15);
            countCaptionLabel4.TabIndex = 3;
            countCaptionLabel4.Text = StringTable.ReadStringAt(11767);
            System.Drawing.Point countCaptionLabel3Location = new System.Drawing.Point(15, 81);
            countCaptionLabel3.AutoSize = true;
            countCaptionLabel3.Location = countCaptionLabel3Location;
            countCaptionLabel3.Name = StringTable.ReadStringAt(11796);
            countCaptionLabel3.Size = new System.Drawing.Size(74, 15);
            countCaptionLabel3.TabIndex = 2;
            countCaptionLabel3.Text = StringTable.ReadStringAt(11823);
            System.Drawing.Point countCaptionLabel2Location = new System.Drawing.Point(15, 58);
            countCaptionLabel2.AutoSize = true;
            countCaptionLabel2.Location = countCaptionLabel2Location;
            countCaptionLabel2.Name = StringTable.ReadStringAt(11846);
            countCaptionLabel2.Size = new System.Drawing.Size(76, 15);
            countCaptionLabel2.TabIndex = 1;
            countCaptionLabel2.Text = StringTable.ReadStringAt(11873);
            System.Drawing.Point countCaptionLabel1Location = new System.Drawing.Point(15, 34);
            countCaptionLabel1.AutoSize = true;
            countCaptionLabel1.Location = countCaptionLabel1Location;
            countCaptionLabel1.Name = StringTable.ReadStringAt(11898);
            countCaptionLabel1.Size = new System.Drawing.Size(81, 15);
            countCaptionLabel1.TabIndex = 0;
            countCaptionLabel1.Text = StringTable.ReadStringAt(11915);
            System.Drawing.Point detailLabelLocation = new System.Drawing.Point(30, 86);
            DetailLabel.AutoSize = true;
            DetailLabel.Font = new System.Drawing.Font(StringTable.ReadStringAt(204), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            DetailLabel.ForeColor = System.Drawing.Color.Navy;
            DetailLabel.Location = detailLabelLocation;
            DetailLabel.Name = StringTable.ReadStringAt(11938);
            DetailLabel.Size = new System.Drawing.Size(312, 16);
            DetailLabel.TabIndex = 13;
            DetailLabel.Text = StringTable.ReadStringAt(11951);
            infoGroupBox.Controls.Add(InfoLabel);
            System.Drawing.Point infoGroupBoxLocation = new System.Drawing.Point(33, 385);
            infoGroupBox.Font = new System.Drawing.Font(StringTable.ReadStringAt(204), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            infoGroupBox.ForeColor = System.Drawing.Color.DarkBlue;
            infoGroupBox.Location = infoGroupBoxLocation;
            infoGroupBox.Name = StringTable.ReadStringAt(12054);
            infoGroupBox.Size = new System.Drawing.Size(360, 168);
            infoGroupBox.TabIndex = 14;
            infoGroupBox.TabStop = false;
            infoGroupBox.Text = StringTable.ReadStringAt(12073);
            InfoLabel.AutoSize = true;
            InfoLabel.Font = new System.Drawing.Font(StringTable.ReadStringAt(204), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            InfoLabel.Location = new System.Drawing.Point(6, 33);
            InfoLabel.Name = StringTable.ReadStringAt(5842);
            InfoLabel.Size = new System.Drawing.Size(188, 80);
            InfoLabel.TabIndex = 17;
            InfoLabel.Text = StringTable.ReadStringAt(12092);
            noteGroupBox.Controls.Add(NoteLabel);
            System.Drawing.Point noteGroupBoxLocation = new System.Drawing.Point(427, 385);
            noteGroupBox.Font = new System.Drawing.Font(StringTable.ReadStringAt(204), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            noteGroupBox.ForeColor = System.Drawing.Color.Maroon;
            noteGroupBox.Location = noteGroupBoxLocation;
            noteGroupBox.Name = StringTable.ReadStringAt(12320);
            noteGroupBox.Size = new System.Drawing.Size(360, 168);
            noteGroupBox.TabIndex = 15;
            noteGroupBox.TabStop = false;
            noteGroupBox.Text = StringTable.ReadStringAt(12339);
            NoteLabel.AutoSize = true;
            NoteLabel.Font = new System.Drawing.Font(StringTable.ReadStringAt(204), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            NoteLabel.Location = new System.Drawing.Point(6, 33);
            NoteLabel.Name = StringTable.ReadStringAt(12358);
            NoteLabel.Size = new System.Drawing.Size(299, 64);
            NoteLabel.TabIndex = 16;
            NoteLabel.Text = StringTable.ReadStringAt(12371);
            System.Drawing.SizeF autoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleDimensions = autoScaleDimensions;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(noteGroupBox);
            Controls.Add(infoGroupBox);
            Controls.Add(DetailLabel);
            Controls.Add(statsGroupBox);
            Controls.Add(headerGroupBox);
            Controls.Add(FooterLabel);
            Controls.Add(StatusLabel);
            Controls.Add(TitleLabel);
            Name = StringTable.ReadStringAt(12621);
            Size = new System.Drawing.Size(1133, 629);
            headerGroupBox.ResumeLayout(false);
            headerGroupBox.PerformLayout();
            statsGroupBox.ResumeLayout(false);
            statsGroupBox.PerformLayout();
            infoGroupBox.ResumeLayout(false);
            infoGroupBox.PerformLayout();
            noteGroupBox.ResumeLayout(false);
            noteGroupBox.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
