using System;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// The main window: a menu that opens each screen in the window, in place of the one before,
    /// and each dialog.
    /// </summary>
    public sealed class MainForm : Form
    {
        private MenuStrip menuStrip;
        private ToolStripMenuItem screensMenuItem;
        private ToolStripMenuItem dialogsMenuItem;
        private ToolStripMenuItem vinMenuItem;
        private Panel vinPage;
        private TextBox vinTextBox;
        private TextBox vinResultTextBox;
        private Control currentScreen;

        static MainForm()
        {
            // Under Mono an exception left unhandled in an event ends the program; this shows it
            // and the window stays up.
            Application.ThreadException += (sender, e) => Launcher.ShowError(e.Exception);
        }

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A size as the hex editor's status bar shows it, e.g. "512 bytes", "1.5 KB", "2.3 MB".
        /// </summary>
        public static string GetDisplayBytes(long bytes)
        {
            string[] units = { "KB", "MB", "GB" };
            double size = bytes;
            int unit = -1;
            while (size >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return unit < 0 ? bytes + " bytes" : string.Format("{0:0.#} {1}", size, units[unit]);
        }

        private void ShowScreen(Control screen)
        {
            if (currentScreen != null)
            {
                Controls.Remove(currentScreen);
                if (currentScreen != vinPage)
                    currentScreen.Dispose();
            }
            currentScreen = screen;
            screen.Dock = DockStyle.Fill;
            Controls.Add(screen);
            screen.BringToFront();
        }

        private void ShowDialogForm(Form dialog)
        {
            using (dialog)
                dialog.ShowDialog(this);
        }

        private void dashboardMenuItem_Click(object sender, EventArgs e) => ShowScreen(new DashboardPanel());

        private void databaseBrowserMenuItem_Click(object sender, EventArgs e) => ShowScreen(new DatabaseBrowserForm());

        private void recordBrowserMenuItem_Click(object sender, EventArgs e) => ShowScreen(new RecordBrowser());

        private void recordBrowserControlMenuItem_Click(object sender, EventArgs e) => ShowScreen(new RecordBrowserControl());

        private void recordBrowserFormMenuItem_Click(object sender, EventArgs e) => ShowScreen(new RecordBrowserForm());

        private void blobImageViewerMenuItem_Click(object sender, EventArgs e) => ShowScreen(new BlobImageViewer());

        private void hexEditorMenuItem_Click(object sender, EventArgs e) => ShowScreen(new HexEditorControl());

        private void fileInspectorMenuItem_Click(object sender, EventArgs e) => ShowScreen(new FileInspectorPanel());

        private void archiveEditorMenuItem_Click(object sender, EventArgs e) => ShowScreen(new ArchiveEditor());

        private void blobImportMenuItem_Click(object sender, EventArgs e) => ShowDialogForm(new BlobImportForm());

        private void blobImport3MenuItem_Click(object sender, EventArgs e) => ShowDialogForm(new BlobImportForm3());

        private void pageSearchMenuItem_Click(object sender, EventArgs e) => ShowDialogForm(new PageSearchForm());

        private void recordEditorMenuItem_Click(object sender, EventArgs e) => ShowDialogForm(new RecordEditorForm());

        private void vinMenuItem_Click(object sender, EventArgs e) => ShowScreen(vinPage);

        private void vinTextBox_TextChanged(object sender, EventArgs e)
        {
            vinResultTextBox.Text = new VINDecoder.VINumber(vinTextBox.Text).ToString();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            new SplashForm().Show();
        }

        private void InitializeComponent()
        {
            menuStrip = new MenuStrip();
            screensMenuItem = new ToolStripMenuItem();
            dialogsMenuItem = new ToolStripMenuItem();
            vinMenuItem = new ToolStripMenuItem();
            vinPage = new Panel();
            vinTextBox = new TextBox();
            vinResultTextBox = new TextBox();
            menuStrip.SuspendLayout();
            vinPage.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip
            // 
            menuStrip.Items.AddRange(new ToolStripItem[] { screensMenuItem, dialogsMenuItem, vinMenuItem });
            menuStrip.Name = "menuStrip";
            // 
            // screensMenuItem
            // 
            screensMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                new ToolStripMenuItem("Dashboard", null, dashboardMenuItem_Click),
                new ToolStripMenuItem("Database browser", null, databaseBrowserMenuItem_Click),
                new ToolStripMenuItem("Record browser", null, recordBrowserMenuItem_Click),
                new ToolStripMenuItem("Record browser control", null, recordBrowserControlMenuItem_Click),
                new ToolStripMenuItem("Record browser form", null, recordBrowserFormMenuItem_Click),
                new ToolStripMenuItem("Blob image viewer", null, blobImageViewerMenuItem_Click),
                new ToolStripMenuItem("Hex editor", null, hexEditorMenuItem_Click),
                new ToolStripMenuItem("File inspector", null, fileInspectorMenuItem_Click),
                new ToolStripMenuItem("Archive editor", null, archiveEditorMenuItem_Click) });
            screensMenuItem.Name = "screensMenuItem";
            screensMenuItem.Text = "Screens";
            // 
            // dialogsMenuItem
            // 
            dialogsMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                new ToolStripMenuItem("Blob import", null, blobImportMenuItem_Click),
                new ToolStripMenuItem("Blob import 3", null, blobImport3MenuItem_Click),
                new ToolStripMenuItem("Page search", null, pageSearchMenuItem_Click),
                new ToolStripMenuItem("Record editor", null, recordEditorMenuItem_Click) });
            dialogsMenuItem.Name = "dialogsMenuItem";
            dialogsMenuItem.Text = "Dialogs";
            // 
            // vinMenuItem
            // 
            vinMenuItem.Name = "vinMenuItem";
            vinMenuItem.Text = "VIN";
            vinMenuItem.Click += vinMenuItem_Click;
            // 
            // vinPage
            // 
            vinPage.Controls.Add(vinResultTextBox);
            vinPage.Controls.Add(vinTextBox);
            vinPage.Name = "vinPage";
            // 
            // vinTextBox
            // 
            vinTextBox.Dock = DockStyle.Top;
            vinTextBox.Name = "vinTextBox";
            vinTextBox.TabIndex = 0;
            vinTextBox.TextChanged += vinTextBox_TextChanged;
            // 
            // vinResultTextBox
            // 
            vinResultTextBox.Dock = DockStyle.Fill;
            vinResultTextBox.Multiline = true;
            vinResultTextBox.Name = "vinResultTextBox";
            vinResultTextBox.ReadOnly = true;
            vinResultTextBox.TabIndex = 1;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1149, 662);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = Launcher.ApplicationTitle;
            Load += MainForm_Load;
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            vinPage.ResumeLayout(false);
            vinPage.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
