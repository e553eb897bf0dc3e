using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    // Each holder stands for one framework member, under the names its callers use.

    // Application and message boxes
    internal static class InstanceHolder134 { internal static void Invoke() => Application.EnableVisualStyles(); }
    internal static class SharedInstanceHolder115 { internal static void Invoke(bool defaultValue) => Application.SetCompatibleTextRenderingDefault(defaultValue); }
    internal static class InstanceHolder0593 { internal static void Invoke(Form mainForm) => Application.Run(mainForm); }
    internal static class InstanceHolder0613 { internal static DialogResult Invoke(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon); }
    internal static class SharedInstanceHolder042 { internal static string Call(Exception exception) => exception.Message; }

    // Components and timers
    internal static class InstanceHolder0682 { internal static void Invoke(Form form) => form.Close(); }
    internal static class InstanceHolder36 { internal static void Call(IContainer components) => components.Dispose(); }
    internal static class InstanceHolder130 { internal static IContainer Invoke() => new Container(); }
    internal static class SharedInstanceHolder057 { internal static Timer Invoke(IContainer container) => new Timer(container); }
    internal static class SharedInstanceHolder087 { internal static void Call(Timer timer, bool enabled) => timer.Enabled = enabled; }
    internal static class InstanceHolder0492 { internal static void Call(Timer timer, int interval) => timer.Interval = interval; }
    internal static class InstanceHolder092 { internal static void Call(Timer timer, EventHandler handler) => timer.Tick += handler; }

    // Layout and form properties
    internal static class InstanceHolder0103 { internal static void Invoke(Control control) => control.SuspendLayout(); }
    internal static class InstanceHolder0333 { internal static void Invoke(Control control) => control.ResumeLayout(false); }
    internal static class InstanceHolder0142 { internal static void Invoke(ContainerControl control, SizeF dimensions) => control.AutoScaleDimensions = dimensions; }
    internal static class SharedInstanceHolder133 { internal static void Invoke(ContainerControl control, AutoScaleMode mode) => control.AutoScaleMode = mode; }
    internal static class InstanceHolder104 { internal static void Call(Control control, Color color) => control.BackColor = color; }
    internal static class InstanceHolder1162 { internal static void Call(Control control, Image image) => control.BackgroundImage = image; }
    internal static class InstanceHolder105 { internal static Bitmap Invoke() => ImageResources.Splash; }
    internal static class InstanceHolder0092 { internal static void Call(Control control, ImageLayout layout) => control.BackgroundImageLayout = layout; }
    internal static class SharedInstanceHolder010 { internal static void Invoke(Control control, Size size) => control.ClientSize = size; }
    internal static class InstanceHolder088 { internal static void Invoke(Form form, bool value) => form.ControlBox = value; }
    internal static class InstanceHolder0992 { internal static void Invoke(Form form, FormBorderStyle style) => form.FormBorderStyle = style; }
    internal static class InstanceHolder089 { internal static void Invoke(Form form, bool value) => form.MaximizeBox = value; }
    internal static class InstanceHolder0662 { internal static void Invoke(Form form, bool value) => form.MinimizeBox = value; }
    internal static class InstanceHolder097
    {
        internal static void Invoke(Control control, string name) => control.Name = name;
        internal static void Call(Control control, string name) => Invoke(control, name);
    }
    internal static class InstanceHolder26 { internal static void Invoke(Form form, bool value) => form.ShowIcon = value; }
    internal static class InstanceHolder1402 { internal static void Invoke(Form form, bool value) => form.ShowInTaskbar = value; }
    internal static class SharedInstanceHolder036 { internal static void Invoke(Form form, FormStartPosition position) => form.StartPosition = position; }
    internal static class InstanceHolder15 { internal static void Invoke(Control control, object tag) => control.Tag = tag; }
    internal static class InstanceHolder0223 { internal static void Call(Control control, string text) => control.Text = text; }
    internal static class SharedInstanceHolder061 { internal static void Invoke(Form form, bool value) => form.TopMost = value; }

    // Controls and their properties
    internal static class InstanceHolder13 { internal static Label Invoke() => new Label(); }
    internal static class SharedInstanceHolder063 { internal static TextBox Invoke() => new TextBox(); }
    internal static class SharedInstanceHolder008 { internal static Button Invoke() => new Button(); }
    internal static class SharedInstanceHolder069 { internal static void Call(Control control, bool value) => control.AutoSize = value; }
    internal static class InstanceHolder1132 { internal static void Call(Control control, Font font) => control.Font = font; }
    internal static class SharedInstanceHolder146 { internal static Font Invoke(string familyName, float emSize, FontStyle style, GraphicsUnit unit, byte gdiCharSet) => new Font(familyName, emSize, style, unit, gdiCharSet); }
    internal static class InstanceHolder0182 { internal static void Call(Control control, Color color) => control.ForeColor = color; }
    internal static class InstanceHolder0912 { internal static void Call(Control control, Point location) => control.Location = location; }
    internal static class InstanceHolder0673 { internal static void Call(Control control, Size size) => control.Size = size; }
    internal static class InstanceHolder0203 { internal static void Call(Control control, int index) => control.TabIndex = index; }
    internal static class InstanceHolder0932 { internal static void Call(Control control, bool value) => control.Visible = value; }
    internal static class SharedInstanceHolder022 { internal static void Call(TextBoxBase textBox, BorderStyle style) => textBox.BorderStyle = style; }
    internal static class SharedInstanceHolder137 { internal static void Call(ButtonBase button, FlatStyle style) => button.FlatStyle = style; }
    internal static class InstanceHolder08 { internal static void Call(ButtonBase button, bool value) => button.UseVisualStyleBackColor = value; }
    internal static class InstanceHolder0783 { internal static void Call(Control control, EventHandler handler) => control.Click += handler; }
    internal static class InstanceHolder129 { internal static void Call(TextBoxBase textBox, bool value) => textBox.Multiline = value; }
    internal static class SharedInstanceHolder043 { internal static Control.ControlCollection Invoke(Control control) => control.Controls; }
    internal static class InstanceHolder0443 { internal static void Call(Control.ControlCollection controls, Control control) => controls.Add(control); }
    internal static class SharedInstanceHolder078 { internal static string Call(Control control) => control.Text; }
    internal static class InstanceHolder136 { internal static void Call(TextBoxBase textBox) => textBox.Clear(); }
    internal static class InstanceHolder59 { internal static string Invoke(string[] values) => string.Concat(values); }

    // Colours
    internal static class InstanceHolder0563 { internal static Color Invoke(int red, int green, int blue) => Color.FromArgb(red, green, blue); }
    internal static class InstanceHolder1322 { internal static Color Invoke() => Color.Black; }
    internal static class InstanceHolder002
    {
        internal static Color Invoke() => Color.Green;
        internal static Color c32506cfa942ef002f1f79edbf9455278() => Invoke();
    }
    internal static class InstanceHolder65 { internal static Color c32506cfa942ef002f1f79edbf9455278() => Color.Gainsboro; }
    internal static class InstanceHolder1152
    {
        internal static Color Invoke() => Color.Green;
        internal static Color c32506cfa942ef002f1f79edbf9455278() => Invoke();
    }
    internal static class InstanceHolder0173
    {
        internal static Color Invoke() => Color.WhiteSmoke;
        internal static Color c32506cfa942ef002f1f79edbf9455278() => Invoke();
    }

    // SQLite
    internal static class InstanceHolder007 { internal static SQLiteCommand Invoke(string commandText, SQLiteConnection connection) => new SQLiteCommand(commandText, connection); }
    internal static class InstanceHolder086 { internal static ConnectionState Call(SQLiteConnection connection) => connection.State; }
    internal static class SharedInstanceHolder145 { internal static void Call(SQLiteConnection connection) => connection.Open(); }
    internal static class SharedInstanceHolder090 { internal static int Call(SQLiteCommand command) => command.ExecuteNonQuery(); }
    internal static class InstanceHolder122 { internal static void Call(SQLiteConnection connection) => connection.Close(); }
}
