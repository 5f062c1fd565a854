namespace TelnoRel.ProgressBar
{
    /// <summary>
    /// The progress window shared by the tools.
    /// </summary>
    public static class Progress
    {
        public static bool IsCancelButtonVisible { get; private set; } = true;

        public static void HideCancelButton()
        {
            IsCancelButtonVisible = false;
        }
    }
}
