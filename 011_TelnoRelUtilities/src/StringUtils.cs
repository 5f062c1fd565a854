using System.Linq;

namespace TelnoRel.Utilities
{
    public static class StringUtils
    {
        private const string CharsNotInFileName = "<>:\"/|?*";

        /// <summary>
        /// Drops the characters a Windows file name may not hold; backslashes stay, as they
        /// separate subfolders.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            return new string(fileName.Where(c => c >= ' ' && CharsNotInFileName.IndexOf(c) < 0).ToArray());
        }

        /// <summary>
        /// Whether text starts with left.
        /// </summary>
        public static bool CompareByLeft(string text, string left)
        {
            return text != null && text.StartsWith(left, System.StringComparison.Ordinal);
        }
    }
}
