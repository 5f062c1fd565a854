namespace Ac.Mui
{
    /// <summary>
    /// Keeps the status text of the running tool where the program can read it.
    /// </summary>
    public static class MuiProgress
    {
        public static string CurrentStatus { get; private set; } = "";

        public static void Status(string text)
        {
            CurrentStatus = text;
        }
    }
}
