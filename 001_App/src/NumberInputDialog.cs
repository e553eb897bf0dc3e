using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Asks for an offset between a minimum and a maximum.
    /// </summary>
    public sealed class NumberInputDialog : Form
    {
        private NumericUpDown indexUpDown;
        private Button okButton;
        private Button cancelButton;

        public NumberInputDialog()
        {
            InitializeComponent();
        }

        public void SetMinimum(long minimum)
        {
            indexUpDown.Minimum = minimum;
        }

        public void SetMaximum(long maximum)
        {
            indexUpDown.Maximum = maximum;
        }

        public long GetIndex()
        {
            return (long)indexUpDown.Value;
        }

        private void InitializeComponent()
        {
            indexUpDown = new NumericUpDown();
            okButton = new Button();
            cancelButton = new Button();
            ((System.ComponentModel.ISupportInitialize)indexUpDown).BeginInit();
            SuspendLayout();
            // 
            // indexUpDown
            // 
            indexUpDown.Hexadecimal = true;
            indexUpDown.Location = new System.Drawing.Point(12, 12);
            indexUpDown.Name = "indexUpDown";
            indexUpDown.Size = new System.Drawing.Size(200, 20);
            indexUpDown.TabIndex = 0;
            // 
            // okButton
            // 
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new System.Drawing.Point(56, 42);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(137, 42);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            // 
            // NumberInputDialog
            // 
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(224, 77);
            Controls.Add(indexUpDown);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NumberInputDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Go to offset (hex)";
            ((System.ComponentModel.ISupportInitialize)indexUpDown).EndInit();
            ResumeLayout(false);
        }
    }
}
