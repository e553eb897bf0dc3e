using System.Linq;
using System.Windows.Forms;
using App;
using Xunit;

namespace App.Tests
{
    public class MainFormTests
    {
        private static void Choose(MainForm form, string text)
        {
            form.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                .SelectMany(menu => menu.DropDownItems.OfType<ToolStripMenuItem>())
                .Single(item => item.Text == text)
                .PerformClick();
        }

        [Fact]
        public void MenuOpensEachScreenInPlaceOfTheOneBefore()
        {
            using (MainForm form = new MainForm())
            {
                Choose(form, "Hex editor");
                HexEditorControl hexEditor = form.Controls.OfType<HexEditorControl>().Single();
                Assert.Equal(DockStyle.Fill, hexEditor.Dock);

                Choose(form, "File inspector");
                Assert.Single(form.Controls.OfType<FileInspectorPanel>());
                Assert.Empty(form.Controls.OfType<HexEditorControl>());
                Assert.True(hexEditor.IsDisposed);
            }
        }
    }
}
