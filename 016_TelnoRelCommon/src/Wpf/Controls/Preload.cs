namespace TelnoRel.Wpf.Controls
{
    /// <summary>
    /// Created by the preloader so that this library is loaded before its first window.
    /// </summary>
    public class Preload
    {
    }
}
