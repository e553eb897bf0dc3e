using System;
using System.IO;
using System.Linq;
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

        private void Click(string handler)
        {
            typeof(HexEditorControl).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, EventArgs.Empty });
        }

        // Hands each window that the editor opens to the answer, until the timer is disposed.
        private static Timer Answer(Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    answer(form);
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void TypedDigitsAreSavedToTheFile()
        {
            editor.OpenFile(path);
            Field<HexBox>("hexBox").SelectionStart = 1;
            Type("a");
            Type("b");
            Click("saveButton_Click");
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

            Click("saveButton_Click");
            Assert.False(saveButton.Enabled);
        }

        [Fact]
        public void MissingFileIsRefused()
        {
            Form shown = null;
            using (Answer(form => { shown = form; form.Close(); }))
                editor.OpenFile(path + ".missing");

            Assert.NotNull(shown);
            Assert.Null(Field<HexBox>("hexBox").ByteProvider);
            Assert.False(Field<Button>("findButton").Enabled);
        }

        [Fact]
        public void EditsStayLoadedWhenTheirSaveFailsOnReopen()
        {
            HexBox hexBox = Field<HexBox>("hexBox");
            // A file that could only be opened read-only: its edits can't be written.
            hexBox.ByteProvider = new DynamicFileByteProvider(path, true);
            Type("f");

            using (Answer(form =>
            {
                Button yes = form.Controls.OfType<Button>().FirstOrDefault(button => button.Text.Replace("&", "") == "Yes");
                if (yes != null) yes.PerformClick(); else form.Close();
            }))
                editor.OpenFile(path);

            Assert.True(hexBox.ByteProvider.HasChanges());
            Assert.Equal(0xF0, hexBox.ByteProvider.ReadByte(0));
        }

        [Fact]
        public void DroppedTextIsIgnored()
        {
            HexBox hexBox = Field<HexBox>("hexBox");
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(hexBox, new object[] { new DragEventArgs(new DataObject("text"), 0, 0, 0, DragDropEffects.All, DragDropEffects.All) });

            Assert.Null(hexBox.ByteProvider);
        }

        [Fact]
        public void GoToReachesOffsetsBeforeTheCursor()
        {
            HexBox hexBox = Field<HexBox>("hexBox");
            editor.OpenFile(path);
            hexBox.SelectionStart = 2;

            using (Answer(form =>
            {
                NumericUpDown offset = form.Controls.OfType<NumericUpDown>().Single();
                offset.Value = offset.Minimum;
                ((Button)form.AcceptButton).PerformClick();
            }))
                Click("goToButton_Click");

            Assert.Equal(0, hexBox.SelectionStart);
        }
    }
}
