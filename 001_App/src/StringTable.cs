namespace App
{
    /// <summary>
    /// Stand-in for the program's hidden string table. The table is not in this source and is
    /// not decoded here, so every offset reads as an empty string.
    /// </summary>
    internal static class StringTable
    {
        internal static string ReadStringAt(int offset)
        {
            return string.Empty;
        }
    }
}
