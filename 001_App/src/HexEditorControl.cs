/*
 * Shows a file's bytes in a HexBox and lets the user edit, save, search and jump to an offset,
 * with the caret position, data size and current byte's value in a status strip. Opening always
 * goes through CloseFile first, which may prompt to save, then builds a DynamicFileByteProvider
 * and falls back to read-only mode if the file cannot be opened for writing. The provider's
 * Changed and LengthChanged events keep the button states and size label in step with edits.
 * ManageAbility is rerun after every open, save and close, so button states follow whether a
 * provider is loaded and whether it holds unsaved changes.
 */
namespace App {
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Drawing;
    using Be.Windows.Forms;

    public sealed class HexEditorControl : UserControl {
    
        /// <summary>
        /// Created on first use and reused until the user closes it, which disposes it.
        /// </summary>
        private FindForm findForm;
        private string fileName;
        private Button openButton;
        private Button saveButton;
        private Button findButton;
        private Button extraButton;
        private Button goToButton;
        private OpenFileDialog openFileDialog;
        private Panel hexBoxPanel;
        private HexBox hexBox;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel positionLabel;
        private ToolStripStatusLabel fileSizeLabel;
        private ToolStripStatusLabel byteInfoLabel;
        /// <summary>
        /// Shared by every FindForm this control creates, so search settings carry over when the
        /// form is reopened.
        /// </summary>
        private FindOptions findOptions = new FindOptions();
        /// <summary>
        /// Reused on each GoTo, which resets its range to the current data length.
        /// </summary>
        private NumberInputDialog goToDialog = new NumberInputDialog();

        private System.ComponentModel.IContainer components = null;

        public HexEditorControl() {
            InitializeComponent();
            
            // Must follow InitializeComponent because it sets the buttons' Enabled state; with no
            // provider loaded it disables them.
            ManageAbility();
           
        }

        /// <summary>
        /// Cancelling the file dialog leaves the current file open.
        /// </summary>
        private void OpenFile() {
            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                OpenFile(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// The existence check comes before CloseFile, so a bad path never unloads the open file.
        /// If CloseFile returns Cancel, the current file and its edits stay as they are.
        /// </summary>
        public void OpenFile(string path) {
            if (!File.Exists(path)) {
                MessageBox.Show("Data source does not exist, cannot load file.");
                return;
            }

            if (CloseFile() == DialogResult.Cancel)
                return;

    		try {
                DynamicFileByteProvider f = null;
                try {
                    f = new DynamicFileByteProvider(path);
                    f.Changed += ByteProvider_Changed;
                    f.LengthChanged += ByteProvider_LengthChanged;
                } catch (IOException) {
                    try {
                        //open as readonly and let the user know
                        f = new DynamicFileByteProvider(path, true);
                        if (Launcher.ShowQuestion("The data source could only be opened in read-only mode. The data must be copied into memory in order to be editable. Continue?") == DialogResult.No) {
                            f.Dispose();
                            return;
                        }
                    } catch (IOException) {
                        DialogResult resopenfailed = MessageBox.Show("Unable to open file."); 
                        return;
                    }
                }
                
                // The provider is assigned before UpdateTitle, which casts hexBox.ByteProvider to
                // read its ReadOnly flag.
                hexBox.ByteProvider = f;
                fileName = path;
                UpdateTitle();
                UpdateFileSizeStatus();
            } catch (Exception exc) {
                DialogResult resexc = Launcher.ShowError(exc);
                return;
            } finally {
                // Runs on every exit from the try, including the early returns, so the buttons
                // reflect whatever ended up loaded.
                ManageAbility();
            }
        }

        /// <summary>
        /// Returns Cancel when the user cancels the save prompt, or when the save they asked for
        /// fails, so the edits stay loaded. It returns OK when nothing is open or nothing changed,
        /// and Yes or No after the prompt. Every result except Cancel leaves no provider loaded.
        /// </summary>
        private DialogResult CloseFile() {
            if (hexBox.ByteProvider == null) {
                return DialogResult.OK;
            }

            try {
                if (hexBox.ByteProvider != null && hexBox.ByteProvider.HasChanges()) {
                    DialogResult res = MessageBox.Show("Do you want to save the changes to the currently opened data source?", "Do you want to save the changes to the currently opened data source?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    if (res == DialogResult.Yes) {
                        SaveFile();
                        // SaveFile reports its own errors and does not rethrow, so pending changes
                        // after it are the only sign that the save failed.
                        if (hexBox.ByteProvider.HasChanges())
                            return DialogResult.Cancel;
                        CleanUp();
                    } else if (res == DialogResult.No) {
                        CleanUp();
                    } else if (res == DialogResult.Cancel) {
                        return res;
                    }
                    return res;
                } else {
                    CleanUp();
                    return DialogResult.OK;
                }
            } finally {
                ManageAbility();
            }
        }

        private void SaveFile() {
            if (hexBox.ByteProvider == null) {
                return;
            }

            try {
                // OpenFile only ever assigns DynamicFileByteProvider instances, which is what
                // makes this cast succeed.
                DynamicFileByteProvider p = hexBox.ByteProvider as DynamicFileByteProvider;
                // Writes the pending edits to the file; once HasChanges turns false, ManageAbility
                // disables saveButton.
                p.ApplyChanges();
            } catch (Exception ex) {
                DialogResult resex = Launcher.ShowError(ex);
            } finally {
                ManageAbility();
            }
        }

        /// <summary>
        /// When a provider is loaded, extraButton's state is not changed, so it keeps whatever it
        /// was last set to.
        /// </summary>
        private void ManageAbility() {
            if (hexBox.ByteProvider == null) {
                saveButton.Enabled = 
                findButton.Enabled = 
                goToButton.Enabled = 
                extraButton.Enabled = false;
            } else {
                saveButton.Enabled = hexBox.ByteProvider.HasChanges();
                findButton.Enabled =
                goToButton.Enabled = true;
            }
        }

        /// <summary>
        /// Disposing the provider before dropping the reference releases its hold on the file;
        /// UpdateTitle then falls back to the untitled text.
        /// </summary>
        private void CleanUp() {
            if (hexBox.ByteProvider != null) {
                IDisposable disposable = hexBox.ByteProvider as IDisposable;
                if (disposable != null) disposable.Dispose();
                hexBox.ByteProvider = null;
            }
            fileName = null;
            UpdateTitle();
        }

        /// <summary>
        /// Raised on edits, so saveButton becomes enabled as soon as the data differs from the
        /// file.
        /// </summary>
        private void ByteProvider_Changed(object sender, EventArgs e) {
            ManageAbility();
        }

        private void ByteProvider_LengthChanged(object sender, EventArgs e) {
            UpdateFileSizeStatus();
        }

        private void openButton_Click(object sender, EventArgs e) {
            OpenFile();
        }

        private void hexBox_DragDrop(object sender, DragEventArgs e) {
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only a drop of exactly one file is opened; data that holds no files gives null.
            if (fileNames != null && fileNames.Length == 1) {
                OpenFile(fileNames[0]);
            }
        }

        private void hexBox_DragEnter(object sender, DragEventArgs e) {
            // Every drag is accepted here; the file-count check happens in hexBox_DragDrop.
            e.Effect = DragDropEffects.All;
        }

        private void saveButton_Click(object sender, EventArgs e) {
            SaveFile();
        }

        private void goToButton_Click(object sender, EventArgs e) {
            GoTo();
        }

        private void GoTo()
        {
            // The offered range runs from the start of the data up to its length. This relies on
            // the Go To button being enabled only while a provider is loaded.
            goToDialog.SetMaximum(hexBox.ByteProvider.Length);
            goToDialog.SetMinimum(0);

            if (goToDialog.ShowDialog() == DialogResult.OK) {
                // The chosen index becomes the caret, and selecting one byte highlights it and
                // refreshes the status labels through the selection events.
                hexBox.SelectionStart = goToDialog.GetIndex();
                hexBox.SelectionLength = 1;
                hexBox.Focus();
            }
        }

        private void UpdateTitle() {
            // Example: with the path C:\d\a.bin open read-only, the title becomes "a.bin
            // (incomplete)  - *untitled".
            if (fileName == null || fileName.Length <= 0) {
                Text = "*untitled";
                return;
            }
            
            string text = "{0}{1} - {2}";
            string readOnly = ((DynamicFileByteProvider)hexBox.ByteProvider).ReadOnly ? " (incomplete) " : "";
            string shortName = Path.GetFileName(fileName);
            Text = String.Format(text, shortName, readOnly, "*untitled");
        }

        private void UpdateFileSizeStatus() {
            // The label is blank while nothing is loaded; otherwise MainForm.GetDisplayBytes
            // formats the length.
            if(hexBox.ByteProvider==null)
                fileSizeLabel.Text = String.Empty;
            else
                fileSizeLabel.Text = MainForm.GetDisplayBytes(hexBox.ByteProvider.Length);
        }

        private void hexBox_SelectionChanged(object sender, EventArgs e) {
            // Both SelectionStartChanged and SelectionLengthChanged call this handler, so the
            // labels refresh on caret moves and on selection resizes.
            positionLabel.Text = 
            String.Format("Pos: Ln {0}, Col {1}", hexBox.CurrentLine, hexBox.CurrentPositionInLine);
            
            string info = String.Empty;
            // The caret may sit just past the last byte; in a 10-byte file, SelectionStart 10
            // fails this test and the byte label is cleared.
            if (hexBox.ByteProvider != null && hexBox.ByteProvider.Length > hexBox.SelectionStart) {
                byte? currentByte = hexBox.ByteProvider.ReadByte(hexBox.SelectionStart);
                int? byteValue = currentByte.HasValue ? (int?) ((int) currentByte.Value) : default(int?);
                // PackedBits receives both the byte and its offset, and its text forms the second
                // part of the label.
                PackedBits bits = byteValue.HasValue ? new PackedBits(currentByte.Value, hexBox.SelectionStart) : null; 
                if (bits != null) {
                    // For example, a byte of 255 shows "hex: 0xFF (255)" followed by the bit text.
                    info = String.Format("hex: 0x{0:X} ({0})  {1}", byteValue, bits.ToString());
                }
            }
            
            byteInfoLabel.Text = info;
        }

        private void findButton_Click(object sender, EventArgs e) {
            ShowFindForm();
        }

        private void ShowFindForm()
        {
            // The returned form is not used; callers only need it shown or focused.
            FindForm form = ShowFind();
        }

        private FindForm ShowFind() {
            // A closed find form is disposed, so a new one is built and bound to the same hexBox
            // and findOptions. Show(this) makes this control its owner.
            if (findForm == null || findForm.IsDisposed) {
                findForm = new FindForm();
                findForm.HexBox = hexBox;
                findForm.FindOptions = findOptions;
                findForm.Show(this);
            } else {
                findForm.Focus();
            }
            return findForm;
        }

        private void extraButton_Click(object sender, EventArgs e) {
            
        }
        #region heading
        protected override void Dispose(bool disposing) {
            // Releases the open file's provider; unsaved edits are dropped without a prompt.
            if (disposing)
                CleanUp();
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls and sets their layout, then wires the hexBox selection and
        /// drag events and the button clicks. The SuspendLayout and ResumeLayout pairs make layout
        /// run once, after all controls are added.
        /// </summary>
        private void InitializeComponent() {
            extraButton = new Button();
            openFileDialog = new OpenFileDialog();
            hexBoxPanel = new Panel();
            hexBox = new HexBox();
            statusStrip = new StatusStrip();
            positionLabel = new ToolStripStatusLabel();
            fileSizeLabel = new ToolStripStatusLabel();
            byteInfoLabel = new ToolStripStatusLabel();
            goToButton = new Button();
            findButton = new Button();
            saveButton = new Button();
            openButton = new Button();
            hexBoxPanel.SuspendLayout();
            statusStrip.SuspendLayout();
            SuspendLayout();
            // 
            // extraButton
            // 
            extraButton.FlatStyle = FlatStyle.Flat;
            extraButton.Location = new System.Drawing.Point(22, 189);
            extraButton.Name = "saveButton";
            extraButton.Size = new System.Drawing.Size(94, 34);
            extraButton.TabIndex = 3;
            extraButton.Text = "Save";
            extraButton.UseVisualStyleBackColor = true;
            extraButton.Click += extraButton_Click;
            // 
            // hexBoxPanel
            // 
            hexBoxPanel.Anchor = ((AnchorStyles) ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            hexBoxPanel.Controls.Add(hexBox);
            hexBoxPanel.Location = new System.Drawing.Point(316, 19);
            hexBoxPanel.Margin = new Padding(4, 3, 4, 3);
            hexBoxPanel.Name = "panel1";
            hexBoxPanel.Size = new System.Drawing.Size(811, 502);
            hexBoxPanel.TabIndex = 12;
            // 
            // hexBox
            // 
            hexBox.Anchor = ((AnchorStyles) ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            hexBox.BorderStyle = BorderStyle.FixedSingle;
            hexBox.ColumnInfoVisible = true;
            hexBox.Font = new System.Drawing.Font("Courier New", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            hexBox.AllowDrop = true;
            hexBox.LineInfoVisible = true;
            hexBox.ShadowSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            hexBox.Location = new System.Drawing.Point(4, 3);
            hexBox.Margin = new Padding(4, 3, 4, 3);
            hexBox.Name = "hexBox";
            hexBox.Size = new System.Drawing.Size(807, 487);
            hexBox.StringViewVisible = true;
            hexBox.TabIndex = 9;
            hexBox.UseFixedBytesPerLine = true;
            hexBox.VScrollBarVisible = true;
            hexBox.SelectionStartChanged += hexBox_SelectionChanged;
            hexBox.SelectionLengthChanged += hexBox_SelectionChanged;
            hexBox.DragDrop += hexBox_DragDrop;
            hexBox.DragEnter += hexBox_DragEnter;
            // 
            // statusStrip
            // 
            statusStrip.Items.AddRange(new ToolStripItem[] { positionLabel, fileSizeLabel, byteInfoLabel });
            statusStrip.Location = new System.Drawing.Point(0, 616);
            statusStrip.Name = "bottomToolStripPanel";
            statusStrip.Padding = new Padding(2, 0, 21, 0);
            statusStrip.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            statusStrip.Size = new System.Drawing.Size(1149, 22);
            statusStrip.Stretch = false;
            statusStrip.TabIndex = 13;
            // 
            // positionLabel
            // 
            positionLabel.Margin = new Padding(5, 3, 0, 2);
            positionLabel.Name = "toolStripStatusLabel1";
            positionLabel.Padding = new Padding(7, 0, 0, 0);
            positionLabel.Size = new System.Drawing.Size(7, 17);
            // 
            // fileSizeLabel
            // 
            fileSizeLabel.Name = "toolStripStatusLabel2";
            fileSizeLabel.Padding = new Padding(4, 0, 4, 0);
            fileSizeLabel.Size = new System.Drawing.Size(8, 17);
            // 
            // byteInfoLabel
            // 
            byteInfoLabel.Name = "toolStripStatusLabel3";
            byteInfoLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // goToButton
            // 
            goToButton.BackColor = Color.White;
            goToButton.FlatStyle = FlatStyle.Flat;
            goToButton.ForeColor = Color.FromArgb(38, 38, 38);
            goToButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            goToButton.Location = new System.Drawing.Point(22, 229);
            goToButton.Name = "saveAsButton";
            goToButton.Size = new System.Drawing.Size(94, 34);
            goToButton.TabIndex = 4;
            goToButton.Text = "Save as";
            goToButton.UseVisualStyleBackColor = false;
            goToButton.Click += goToButton_Click;
            // 
            // findButton
            // 
            findButton.BackColor = Color.White;
            findButton.FlatStyle = FlatStyle.Flat;
            findButton.ForeColor = Color.FromArgb(38, 38, 38);
            findButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            findButton.Location = new System.Drawing.Point(22, 149);
            findButton.Name = "openFileButton";
            findButton.Size = new System.Drawing.Size(94, 34);
            findButton.TabIndex = 2;
            findButton.Text = "Open File";
            findButton.UseVisualStyleBackColor = false;
            findButton.Click += findButton_Click;
            // 
            // saveButton
            // 
            saveButton.BackColor = Color.White;
            saveButton.FlatStyle = FlatStyle.Flat;
            saveButton.ForeColor = Color.FromArgb(38, 38, 38);
            saveButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            saveButton.Location = new System.Drawing.Point(22, 109);
            saveButton.Name = "undoButton";
            saveButton.Size = new System.Drawing.Size(94, 34);
            saveButton.TabIndex = 1;
            saveButton.Text = "Undo";
            saveButton.UseVisualStyleBackColor = false;
            saveButton.Click += saveButton_Click;
            // 
            // openButton
            // 
            openButton.BackColor = Color.White;
            openButton.FlatStyle = FlatStyle.Flat;
            openButton.ForeColor = Color.FromArgb(38, 38, 38);
            openButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            openButton.Location = new System.Drawing.Point(22, 69);
            openButton.Name = "newFileButton";
            openButton.Size = new System.Drawing.Size(94, 34);
            openButton.TabIndex = 0;
            openButton.Text = "New File";
            openButton.UseVisualStyleBackColor = false;
            openButton.Click += openButton_Click;
            // 
            // ToolContainer
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(statusStrip);
            Controls.Add(hexBoxPanel);
            Controls.Add(goToButton);
            Controls.Add(extraButton);
            Controls.Add(findButton);
            Controls.Add(saveButton);
            Controls.Add(openButton);
            Margin = new Padding(0);
            Name = "ToolContainer";
            Size = new System.Drawing.Size(1149, 638);
            hexBoxPanel.ResumeLayout(false);
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
