namespace TelnoRel.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags
{
    /// <summary>
    /// Settings of one tagging pass.
    /// </summary>
    public class TaggingConfiguration
    {
    }
}
