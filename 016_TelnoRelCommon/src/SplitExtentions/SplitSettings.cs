namespace TelnoRel.SplitExtentions
{
    /// <summary>
    /// Settings for splitting elements.
    /// </summary>
    public class SplitSettings
    {
    }
}
