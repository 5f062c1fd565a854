namespace TelnoRel.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// Where the dimensions of an assembly view are placed.
    /// </summary>
    public enum DimensionPositioningRules
    {
        TopLeft,
        NoRule
    }
}
