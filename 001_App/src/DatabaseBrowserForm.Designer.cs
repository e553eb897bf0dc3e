using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    public sealed partial class DatabaseBrowserForm
    {
        private ListBox lBoxMakes;
        private DataGridView dgwResult;
        private Label label1;
        internal GroupBox queryGroup;
        private Button btnReport;
        private TextBox txtMake;
        private SaveFileDialog saveFileDialog1;
        private ToolTip toolTip1;
        private TextBox txtInput;
        private IContainer components = null;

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
            this.components = (new Container());
            this.lBoxMakes = (new ListBox());
            this.dgwResult = (new DataGridView());
            this.label1 = (new Label());
            this.queryGroup = (new GroupBox());
            this.btnReport = (new Button());
            this.txtMake = (new TextBox());
            this.saveFileDialog1 = (new SaveFileDialog());
            this.toolTip1 = (new ToolTip(components));
            this.txtInput = (new TextBox());
            ((ISupportInitialize)this.dgwResult).BeginInit();
            this.queryGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // lBoxMakes
            // 
            this.lBoxMakes.Font = new Font(StringTable.ReadStringAt(204), 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lBoxMakes.FormattingEnabled = true;
            this.lBoxMakes.ItemHeight = 18;
            this.lBoxMakes.Location = new Point(22, 13);
            this.lBoxMakes.Name = StringTable.ReadStringAt(8484);
            this.lBoxMakes.Size = new Size(237, 562);
            this.lBoxMakes.TabIndex = 1;
            this.lBoxMakes.SelectedIndexChanged += new EventHandler(this.lBoxMakes_SelectedIndexChanged);
            this.lBoxMakes.Click += new EventHandler(this.lBoxMakes_SelectedIndexChanged);
            // 
            // dgwResult
            // 
            this.dgwResult.AllowUserToAddRows = false;
            this.dgwResult.AllowUserToDeleteRows = false;
            this.dgwResult.AllowUserToResizeColumns = false;
            this.dgwResult.AllowUserToResizeRows = false;
            this.dgwResult.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgwResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwResult.Location = new Point(275, 13);
            this.dgwResult.Name = StringTable.ReadStringAt(16679);
            this.dgwResult.RowHeadersVisible = false;
            this.dgwResult.Size = new Size(849, 432);
            this.dgwResult.TabIndex = 3;
            this.dgwResult.CellDoubleClick += new DataGridViewCellEventHandler(this.dgwResult_CellDoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(799, 458);
            this.label1.Name = StringTable.ReadStringAt(8712);
            this.label1.Size = new Size(92, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = StringTable.ReadStringAt(15436);
            // 
            // queryGroup
            // 
            this.queryGroup.Controls.Add(this.txtInput);
            this.queryGroup.Controls.Add(this.btnReport);
            this.queryGroup.Location = new Point(275, 481);
            this.queryGroup.Name = StringTable.ReadStringAt(8551);
            this.queryGroup.Size = new Size(849, 129);
            this.queryGroup.TabIndex = 12;
            this.queryGroup.TabStop = false;
            this.queryGroup.Text = StringTable.ReadStringAt(15473);
            // 
            // btnReport
            // 
            this.btnReport.BackColor = SystemColors.ButtonHighlight;
            this.btnReport.FlatStyle = FlatStyle.Flat;
            this.btnReport.Location = new Point(29, 49);
            this.btnReport.Name = StringTable.ReadStringAt(8668);
            this.btnReport.Size = new Size(75, 38);
            this.btnReport.TabIndex = 0;
            this.btnReport.Text = StringTable.ReadStringAt(8689);
            this.btnReport.UseVisualStyleBackColor = false;
            this.btnReport.Click += new EventHandler(this.btnReport_Click);
            // 
            // txtMake
            // 
            this.txtMake.BorderStyle = BorderStyle.FixedSingle;
            this.txtMake.Location = new Point(911, 455);
            this.txtMake.Name = StringTable.ReadStringAt(8530);
            this.txtMake.Size = new Size(213, 20);
            this.txtMake.TabIndex = 11;
            this.txtMake.TextChanged += new EventHandler(this.txtMake_TextChanged);
            // 
            // txtInput
            // 
            this.txtInput.BackColor = SystemColors.Window;
            this.txtInput.BorderStyle = BorderStyle.FixedSingle;
            this.txtInput.Location = new Point(536, 19);
            this.txtInput.Multiline = true;
            this.txtInput.Name = StringTable.ReadStringAt(4188);
            this.txtInput.ReadOnly = true;
            this.txtInput.ScrollBars = ScrollBars.Vertical;
            this.txtInput.Size = new Size(307, 94);
            this.txtInput.TabIndex = 106;
            this.txtInput.Visible = false;
            // 
            // DatabaseBrowserForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.queryGroup);
            this.Controls.Add(this.txtMake);
            this.Controls.Add(this.dgwResult);
            this.Controls.Add(this.lBoxMakes);
            this.Name = StringTable.ReadStringAt(16696);
            this.Size = new Size(1149, 631);
            ((ISupportInitialize)this.dgwResult).EndInit();
            this.queryGroup.ResumeLayout(false);
            this.queryGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
