namespace TelnoRel.Revit.SmartAssemblies.TMP.DimensionSystem
{
    /// <summary>
    /// A dimension made in an assembly view.
    /// </summary>
    public class DimensionInfo
    {
    }

    /// <summary>
    /// The kind of dimensioning a dimension belongs to.
    /// </summary>
    public enum DimensioningType
    {
    }
}
