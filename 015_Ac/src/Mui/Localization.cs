using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace Ac.Mui
{
    /// <summary>
    /// Looks up display texts by code in the English string table shipped with Ac.Mui.
    /// </summary>
    public static class Localization
    {
        public static string GetString(string code, string defaultValue = "")
        {
            return GetString(typeof(Localization).Assembly, code, defaultValue, null, false, false);
        }

        /// <summary>
        /// One table serves every assembly. A code with no text gives defaultValue, or the code
        /// itself when codeAsDefault is set; emptyAsMissing treats an empty text as missing.
        /// </summary>
        public static string GetString(Assembly assembly, string code, string defaultValue, CultureInfo culture, bool codeAsDefault, bool emptyAsMissing)
        {
            string text = string.IsNullOrEmpty(code) ? null : Strings.ResourceManager.GetString(code, culture);
            if (text == null || (emptyAsMissing && text.Length == 0))
            {
                return codeAsDefault ? code : defaultValue;
            }
            return text;
        }

        /// <summary>
        /// Gives the container and each control inside it whose Text is a known code that code's
        /// text; other texts stay as they are.
        /// </summary>
        public static void SetControlsText(Control container)
        {
            container.Text = GetString(container.Text, container.Text);
            foreach (Control control in container.Controls)
            {
                SetControlsText(control);
            }
        }
    }
}
