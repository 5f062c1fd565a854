using System.Windows.Forms;

namespace TelnoRel.Revit.Extentions.Utilities
{
    public static class MessageBoxUtilities
    {
        /// <summary>
        /// Shows the message with the icon and an OK button; topMost keeps the box above other
        /// windows.
        /// </summary>
        public static void ShowMessage1(string message, MessageBoxIcon icon, bool topMost, bool displayHelpButton)
        {
            MessageBox.Show(message, "TelnoRel", MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1,
                topMost ? MessageBoxOptions.DefaultDesktopOnly : 0, displayHelpButton);
        }
    }
}
