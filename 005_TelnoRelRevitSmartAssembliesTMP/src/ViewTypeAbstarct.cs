namespace TelnoRel.Revit.SmartAssemblies.TMP
{
    /// <summary>
    /// The axis an assembly view looks along.
    /// </summary>
    public enum ViewTypeAbstarct
    {
        FrontBack,
        LeftRight,
        TopBottom,
        INVALID
    }
}
