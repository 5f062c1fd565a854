namespace TelnoRel.Wpf.Styles
{
    /// <summary>
    /// One set of theme resources.
    /// </summary>
    public interface IThemeResources
    {
    }

    public enum ThemeType
    {
        Light,
        Dark
    }

    public class CommonTheme : IThemeResources
    {
    }

    public class LightTheme : IThemeResources
    {
    }

    public class DarkTheme : IThemeResources
    {
    }

    /// <summary>
    /// Created by the preloader so that this library is loaded before its first window.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
