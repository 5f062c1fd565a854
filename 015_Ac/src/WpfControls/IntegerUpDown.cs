namespace Ac.WpfControls
{
    /// <summary>
    /// The library's integer input; the preloader creates one so that the library is loaded early.
    /// </summary>
    public class IntegerUpDown
    {
    }
}
