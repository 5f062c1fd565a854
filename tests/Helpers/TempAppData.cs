using System;
using System.IO;

namespace TelnoRel.Tests.Helpers
{
    /// <summary>
    /// Points the user's application data folder (XDG_CONFIG_HOME under Mono) at a new temporary
    /// folder, and when disposed puts it back and clears the session values that choose the product
    /// folders.
    /// </summary>
    public sealed class TempAppData : IDisposable
    {
        private static readonly string[] SessionKeys =
        {
            "ApplicationData_ProductE71", "ApplicationData_SubProductE71", "ApplicationData_SubProductE71CLT",
            "ApplicationData_SubProductE71_HACK", "ApplicationData_SubProductE71StaticFolder"
        };

        private readonly string _previous = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public TempAppData()
        {
            Folder = Path.Combine(Path.GetTempPath(), "telnorel-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Folder);
        }

        public string Folder { get; }

        /// <summary>
        /// A path as the program builds it, with its backslashes read as separators.
        /// </summary>
        public static string Normal(string path) => path.Replace('\\', '/');

        public string PathOf(params string[] parts) => Normal(Path.Combine(Folder, Path.Combine(parts)));

        public void Dispose()
        {
            foreach (string key in SessionKeys)
            {
                AppDomain.CurrentDomain.SetData(key, null);
            }
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _previous);
            Directory.Delete(Folder, true);
        }
    }
}
