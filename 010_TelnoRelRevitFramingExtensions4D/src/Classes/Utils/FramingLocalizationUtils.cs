using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Ac.Mui;
using TelnoRel.Utilities.AppDomainUtils;

namespace TelnoRel.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingLocalizationUtils
    {
        /// <summary>
        /// The text of the code, else defaultValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "")
        {
            return Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue, null, false, false);
        }
    }

    public static class LocalizedFileNameProvider
    {
        /// <summary>
        /// Puts the desired language, upper case, in place of the X that ends the name:
        /// "Tab_2D_X.png" becomes "Tab_2D_EN.png" for English.
        /// </summary>
        public static string GetLocalizedFileName(string fileName)
        {
            string name = Path.GetFileNameWithoutExtension(fileName);
            return name.Substring(0, name.Length - 1) + ConfigAppDomain.GetDesiredLanguage().ToUpperInvariant() + Path.GetExtension(fileName);
        }
    }
}
