using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App;
using Be.Windows.Forms;
using Xunit;

namespace App.Tests
{
    public class HexEditorTests : IDisposable
    {
        private readonly string path = Path.GetTempFileName();
        private readonly HexEditorControl editor = new HexEditorControl();

        public HexEditorTests()
        {
            File.WriteAllBytes(path, new byte[] { 0x10, 0x20, 0x30 });
        }

        public void Dispose()
        {
            editor.Dispose();
            File.Delete(path);
        }

        private T Field<T>(string name)
        {
            return (T)typeof(HexEditorControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
        }

        private void Type(string keys)
        {
            MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char key in keys)
                onKeyPress.Invoke(Field<HexBox>("hexBox"), new object[] { new KeyPressEventArgs(key) });
        }

        private void ClickSave()
        {
            typeof(HexEditorControl).GetMethod("saveButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void TypedDigitsAreSavedToTheFile()
        {
            editor.OpenFile(path);
            Field<HexBox>("hexBox").SelectionStart = 1;
            Type("a");
            Type("b");
            ClickSave();
            editor.Dispose();

            Assert.Equal(new byte[] { 0x10, 0xAB, 0x30 }, File.ReadAllBytes(path));
        }

        [Fact]
        public void SaveIsEnabledOnlyWhileThereAreChanges()
        {
            Button saveButton = Field<Button>("saveButton");
            editor.OpenFile(path);
            Assert.False(saveButton.Enabled);

            Type("f");
            Assert.True(saveButton.Enabled);

            ClickSave();
            Assert.False(saveButton.Enabled);
        }

        [Fact]
        public void MissingFileIsRefused()
        {
            Form shown = null;
            Timer dismiss = new Timer { Interval = 100 };
            dismiss.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    shown = form;
                shown?.Close();
            };
            dismiss.Start();

            editor.OpenFile(path + ".missing");
            dismiss.Dispose();

            Assert.NotNull(shown);
            Assert.Null(Field<HexBox>("hexBox").ByteProvider);
            Assert.False(Field<Button>("findButton").Enabled);
        }
    }
}
