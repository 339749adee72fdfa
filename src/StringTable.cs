namespace WelraVia
{
    /// <summary>
    /// Stands for the obfuscator's hidden string table, whose data is not in the repository.
    /// Each number gives the same opaque marker every time and never a readable text, so equal
    /// numbers compare equal and a hidden string never equals a known text.
    /// </summary>
    internal class StringTable
    {
        internal static class Decryptor
        {
            internal static string GetString(int n)
            {
                return "#" + n;
            }
        }
    }
}
