using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using App;
using Xunit;

namespace App.Tests
{
    public class PageSearchFormTests
    {
        [Fact]
        public void LaidOutAsItsDesignerSaysAndClosedByItsCloseButton()
        {
            PageSearchForm form = new PageSearchForm();
            Assert.Equal(FormBorderStyle.FixedSingle, form.FormBorderStyle);
            Assert.Equal(9, form.Controls.Count);
            Assert.Equal(new[] { 45, 44, 43, 40, 39, 36, 35, 34, 33 }, form.Controls.Cast<Control>().Select(control => control.TabIndex));
            // The sizes are scaled to the font here; the designer puts the name box above the id box.
            Assert.Equal(form.nameTextBox.Left, form.idTextBox.Left);
            Assert.True(form.nameTextBox.Top < form.idTextBox.Top);
            Assert.Equal(Color.FromArgb(192, 0, 0), form.closeButton.BackColor);
            Assert.Equal(FlatStyle.Flat, form.searchButton.FlatStyle);
            Assert.False(form.resultLabel.Visible);

            form.Show();
            form.closeButton.PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
