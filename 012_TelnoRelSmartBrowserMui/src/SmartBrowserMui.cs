/*
 * Passes text lookups and control-caption updates through to Localization, with each string lookup
 * keyed to this assembly.
 */
using Ac.Mui;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TelnoRel.SmartBrowser.Mui
{
  public static class SmartBrowserMui
  {
    #region === SmartBrowserMui ===

    /// <summary>
    /// Without NoInlining, this method could be inlined into a caller in another assembly, and
    /// GetExecutingAssembly would then return the caller's assembly.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string mlCode, string defaultValue = "")
    {
      return Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue, null, false, false);
    }

    public static void SetControlsText(Control container)
    {
      Localization.SetControlsText(container);
    }

    #endregion
  }

  public class SmartBrowserMuiHack
  {
    #region === SmartBrowserMuiHack ===

    public SmartBrowserMuiHack() { }

    #endregion
  }
}
