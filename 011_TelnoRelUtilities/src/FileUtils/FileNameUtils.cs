namespace TelnoRel.Utilities.FileUtils
{
    public static class FileNameUtils
    {
        /// <summary>
        /// A name beside the file for writing a temporary copy of it.
        /// </summary>
        public static string GetFileTempName(string fileName)
        {
            return fileName + ".tmp";
        }
    }
}
