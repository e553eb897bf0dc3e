namespace App {
    public sealed class PageSearchForm : System.Windows.Forms.Form {
        private System.Data.SQLite.SQLiteCommand command;
        internal System.Windows.Forms.Label resultLabel;
        internal System.Windows.Forms.Label pageIdLabel;
        internal System.Windows.Forms.Label pageNameLabel;
        internal System.Windows.Forms.TextBox idTextBox;
        internal System.Windows.Forms.TextBox nameTextBox;
        internal System.Windows.Forms.Button closeButton;
        internal System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.TextBox detailsTextBox;
        private System.Windows.Forms.Label detailsLabel;
        private System.Data.SQLite.SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(StringTable.ReadStringAt(3311));
        private System.ComponentModel.IContainer components = null;

        public PageSearchForm() {

            InitializeComponent();

        }

        private void closeButton_Click(object sender, System.EventArgs e) {

            InstanceHolder0682.Invoke(this);

        }

        private void searchButton_Click(object sender, System.EventArgs e) {

            PageSearchForm form = this;

            string[] parts = new string[7];

            parts[0] = StringTable.ReadStringAt(6549);
            parts[1] = SharedInstanceHolder078.Call(nameTextBox);
            parts[2] = StringTable.ReadStringAt(2092);
            parts[3] = SharedInstanceHolder078.Call(idTextBox);
            parts[4] = StringTable.ReadStringAt(2092);
            parts[5] = SharedInstanceHolder078.Call(detailsTextBox);
            parts[6] = StringTable.ReadStringAt(3061);
            form.command = InstanceHolder007.Invoke(InstanceHolder59.Invoke(parts), connection);

            if (InstanceHolder086.Call(connection) == System.Data.ConnectionState.Closed) SharedInstanceHolder145.Call(connection);

            int affectedRows = SharedInstanceHolder090.Call(command);
            InstanceHolder122.Call(connection);
            InstanceHolder0223.Call(resultLabel, StringTable.ReadStringAt(3066));
            InstanceHolder0932.Call(resultLabel, true);
            InstanceHolder136.Call(nameTextBox);
            InstanceHolder136.Call(idTextBox);
            InstanceHolder136.Call(detailsTextBox);

        }

        protected override void Dispose(bool disposing) {
            if (!(!disposing ? true : components == null)) {
                InstanceHolder36.Call(components);
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            resultLabel = InstanceHolder13.Invoke();
            pageIdLabel = InstanceHolder13.Invoke();
            pageNameLabel = InstanceHolder13.Invoke();
            idTextBox = SharedInstanceHolder063.Invoke();
            nameTextBox = SharedInstanceHolder063.Invoke();
            closeButton = SharedInstanceHolder008.Invoke();
            searchButton = SharedInstanceHolder008.Invoke();
            detailsTextBox = SharedInstanceHolder063.Invoke();
            detailsLabel = InstanceHolder13.Invoke();
            InstanceHolder0103.Invoke(this);
            SharedInstanceHolder069.Call(resultLabel, true);
            InstanceHolder1132.Call(resultLabel, SharedInstanceHolder146.Invoke(StringTable.ReadStringAt(204), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0));
            InstanceHolder0182.Call(resultLabel, InstanceHolder002.Invoke());
            InstanceHolder0912.Call(resultLabel, new System.Drawing.Point(17, 153));
            InstanceHolder097.Call(resultLabel, StringTable.ReadStringAt(2243));
            InstanceHolder0673.Call(resultLabel, new System.Drawing.Size(48, 15));
            InstanceHolder0203.Call(resultLabel, 43);
            InstanceHolder0223.Call(resultLabel, StringTable.ReadStringAt(2262));
            InstanceHolder0932.Call(resultLabel, false);
            SharedInstanceHolder069.Call(pageIdLabel, true);
            InstanceHolder0912.Call(pageIdLabel, new System.Drawing.Point(17, 51));
            InstanceHolder097.Call(pageIdLabel, StringTable.ReadStringAt(2487));
            InstanceHolder0673.Call(pageIdLabel, new System.Drawing.Size(36, 13));
            InstanceHolder0203.Call(pageIdLabel, 40);
            InstanceHolder0223.Call(pageIdLabel, StringTable.ReadStringAt(3142));
            SharedInstanceHolder069.Call(pageNameLabel, true);
            InstanceHolder0912.Call(pageNameLabel, new System.Drawing.Point(17, 25));
            InstanceHolder097.Call(pageNameLabel, StringTable.ReadStringAt(975));
            InstanceHolder0673.Call(pageNameLabel, new System.Drawing.Size(33, 13));
            InstanceHolder0203.Call(pageNameLabel, 39);
            InstanceHolder0223.Call(pageNameLabel, StringTable.ReadStringAt(3162));
            SharedInstanceHolder022.Call(idTextBox, System.Windows.Forms.BorderStyle.FixedSingle);
            InstanceHolder0912.Call(idTextBox, new System.Drawing.Point(127, 49));
            InstanceHolder097.Call(idTextBox, StringTable.ReadStringAt(3190));
            InstanceHolder0673.Call(idTextBox, new System.Drawing.Size(150, 20));
            InstanceHolder0203.Call(idTextBox, 36);
            SharedInstanceHolder022.Call(nameTextBox, System.Windows.Forms.BorderStyle.FixedSingle);
            InstanceHolder0912.Call(nameTextBox, new System.Drawing.Point(127, 23));
            InstanceHolder097.Call(nameTextBox, StringTable.ReadStringAt(3222));
            InstanceHolder0673.Call(nameTextBox, new System.Drawing.Size(150, 20));
            InstanceHolder0203.Call(nameTextBox, 35);
            InstanceHolder104.Call(closeButton, InstanceHolder0563.Invoke(192, 0, 0));
            SharedInstanceHolder137.Call(closeButton, System.Windows.Forms.FlatStyle.Flat);
            InstanceHolder0912.Call(closeButton, new System.Drawing.Point(248, 189));
            InstanceHolder097.Call(closeButton, StringTable.ReadStringAt(3237));
            InstanceHolder0673.Call(closeButton, new System.Drawing.Size(75, 23));
            InstanceHolder0203.Call(closeButton, 34);
            InstanceHolder0223.Call(closeButton, StringTable.ReadStringAt(2344));
            InstanceHolder08.Call(closeButton, false);
            InstanceHolder0783.Call(closeButton, new System.EventHandler(closeButton_Click));
            InstanceHolder104.Call(searchButton, InstanceHolder1152.Invoke());
            SharedInstanceHolder137.Call(searchButton, System.Windows.Forms.FlatStyle.Flat);
            InstanceHolder0912.Call(searchButton, new System.Drawing.Point(17, 189));
            InstanceHolder097.Call(searchButton, StringTable.ReadStringAt(3250));
            InstanceHolder0673.Call(searchButton, new System.Drawing.Size(75, 23));
            InstanceHolder0203.Call(searchButton, 33);
            InstanceHolder0223.Call(searchButton, StringTable.ReadStringAt(2370));
            InstanceHolder08.Call(searchButton, false);
            InstanceHolder0783.Call(searchButton, new System.EventHandler(searchButton_Click));
            InstanceHolder104.Call(detailsTextBox, InstanceHolder0173.Invoke());
            SharedInstanceHolder022.Call(detailsTextBox, System.Windows.Forms.BorderStyle.FixedSingle);
            InstanceHolder0912.Call(detailsTextBox, new System.Drawing.Point(127, 75));
            InstanceHolder129.Call(detailsTextBox, true);
            InstanceHolder097.Call(detailsTextBox, StringTable.ReadStringAt(6670));
            InstanceHolder0673.Call(detailsTextBox, new System.Drawing.Size(204, 75));
            InstanceHolder0203.Call(detailsTextBox, 44);
            SharedInstanceHolder069.Call(detailsLabel, true);
            InstanceHolder0912.Call(detailsLabel, new System.Drawing.Point(17, 75));
            InstanceHolder097.Call(detailsLabel, StringTable.ReadStringAt(4713));
            InstanceHolder0673.Call(detailsLabel, new System.Drawing.Size(73, 13));
            InstanceHolder0203.Call(detailsLabel, 45);
            InstanceHolder0223.Call(detailsLabel, StringTable.ReadStringAt(6685));
            InstanceHolder0142.Invoke(this, new System.Drawing.SizeF(6f, 13f));
            SharedInstanceHolder133.Invoke(this, System.Windows.Forms.AutoScaleMode.Font);
            SharedInstanceHolder010.Invoke(this, new System.Drawing.Size(374, 244));
            InstanceHolder0443.Call(SharedInstanceHolder043.Invoke(this), detailsLabel);
            InstanceHolder0443.Call(SharedInstanceHolder043.Invoke(this), detailsTextBox);
            InstanceHolder0443.Call(SharedInstanceHolder043.Invoke(this), resultLabel);
            InstanceHolder0443.Call(SharedInstanceHolder043.Invoke(this), pageIdLabel);
            InstanceHolder0443.Call(SharedInstanceHolder043.Invoke(this), pageNameLabel);
            InstanceHolder0443.Call(SharedInstanceHolder043.Invoke(this), idTextBox);
            InstanceHolder0443.Call(SharedInstanceHolder043.Invoke(this), nameTextBox);
            InstanceHolder0443.Call(SharedInstanceHolder043.Invoke(this), closeButton);
            InstanceHolder0443.Call(SharedInstanceHolder043.Invoke(this), searchButton);
            InstanceHolder0992.Invoke(this, System.Windows.Forms.FormBorderStyle.FixedSingle);
            InstanceHolder089.Invoke(this, false);
            InstanceHolder0662.Invoke(this, false);
            InstanceHolder097.Invoke(this, StringTable.ReadStringAt(6714));
            InstanceHolder26.Invoke(this, false);
            InstanceHolder1402.Invoke(this, false);
            SharedInstanceHolder036.Invoke(this, System.Windows.Forms.FormStartPosition.CenterParent);
            InstanceHolder0223.Call(this, StringTable.ReadStringAt(6737));
            SharedInstanceHolder061.Invoke(this, false);

            InstanceHolder0333.Invoke(this);

        }

    }

}
