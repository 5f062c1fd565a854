namespace TelnoRel.HelpWindow
{
    public class ToolTipModlessWindow
    {
        /// <summary>
        /// Created by the preloader so that this library is loaded before its first window.
        /// </summary>
        public class HelpItem
        {
        }
    }
}
