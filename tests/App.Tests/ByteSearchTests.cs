using System.Text;
using App;
using Xunit;

namespace App.Tests
{
    public class ByteSearchTests
    {
        [Fact]
        public void FileInspectorShowsTheMd5OfTheBytes()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", FileInspectorPanel.CompileMD5(Encoding.ASCII.GetBytes("abc")));
        }

        [Theory]
        [InlineData(new byte[] { 1, 2, 1, 2 }, 1, new byte[] { 1, 2 }, new byte[] { 0xFF, 0xFF }, 2)]
        [InlineData(new byte[] { 1, 2, 3, 4 }, 0, new byte[] { 2, 9, 4 }, new byte[] { 0xFF, 0, 0xFF }, 1)]
        [InlineData(new byte[] { 1, 1, 2 }, 0, new byte[] { 1, 2 }, new byte[] { 0xFF, 0xFF }, 1)]
        [InlineData(new byte[] { 1, 2, 3 }, 0, new byte[] { 3, 1 }, new byte[] { 0xFF, 0xFF }, -1)]
        public void PanelsFindBytesWithWildcards(byte[] data, int start, byte[] search, byte[] wildcard, int expected)
        {
            Assert.Equal(expected, new FileInspectorPanel().FindPattern(data, start, search, wildcard));
            Assert.Equal(expected, new ArchiveEditor().FindBytes(data, start, search, wildcard));
        }
    }
}
