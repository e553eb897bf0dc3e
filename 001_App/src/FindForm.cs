using System;
using System.Globalization;
using System.Windows.Forms;
using Be.Windows.Forms;

namespace App
{
    /// <summary>
    /// Finds the hex bytes typed in its box in a HexBox, from after the selection on.
    /// </summary>
    public sealed class FindForm : Form
    {
        private Label findLabel;
        private TextBox findTextBox;
        private Button findNextButton;

        public FindForm()
        {
            InitializeComponent();
        }

        public HexBox HexBox { get; set; }

        public FindOptions FindOptions { get; set; }

        private void findNextButton_Click(object sender, EventArgs e)
        {
            string hex = findTextBox.Text.Replace(" ", "");
            byte[] bytes = new byte[hex.Length / 2];
            bool valid = hex.Length > 0 && hex.Length % 2 == 0;
            for (int i = 0; valid && i < bytes.Length; i++)
                valid = byte.TryParse(hex.Substring(i * 2, 2), NumberStyles.HexNumber, null, out bytes[i]);
            if (!valid)
            {
                MessageBox.Show("Enter the bytes to find in hex, for example 0A FF 10.");
                return;
            }

            FindOptions.Hex = bytes;
            if (HexBox.Find(FindOptions) < 0)
                MessageBox.Show("The bytes were not found.");
        }

        private void InitializeComponent()
        {
            findLabel = new Label();
            findTextBox = new TextBox();
            findNextButton = new Button();
            SuspendLayout();
            // 
            // findLabel
            // 
            findLabel.AutoSize = true;
            findLabel.Location = new System.Drawing.Point(12, 15);
            findLabel.Name = "findLabel";
            findLabel.Text = "Hex bytes:";
            // 
            // findTextBox
            // 
            findTextBox.Location = new System.Drawing.Point(80, 12);
            findTextBox.Name = "findTextBox";
            findTextBox.Size = new System.Drawing.Size(200, 20);
            findTextBox.TabIndex = 0;
            // 
            // findNextButton
            // 
            findNextButton.Location = new System.Drawing.Point(290, 10);
            findNextButton.Name = "findNextButton";
            findNextButton.Size = new System.Drawing.Size(75, 23);
            findNextButton.TabIndex = 1;
            findNextButton.Text = "Find next";
            findNextButton.Click += findNextButton_Click;
            // 
            // FindForm
            // 
            AcceptButton = findNextButton;
            ClientSize = new System.Drawing.Size(377, 45);
            Controls.Add(findLabel);
            Controls.Add(findTextBox);
            Controls.Add(findNextButton);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "FindForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Find";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
