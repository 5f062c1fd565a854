namespace TelnoRel.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    /// <summary>
    /// The kinds of item that get dimensions, in the order of their priority list.
    /// </summary>
    public enum DimensionableItemType
    {
        HostedElements,
        HostedSteelElements,
        Openings,
        ClosedLoopHoles,
        TotalDimenison,
        CutOpeningByDepth,
        CutOpeningNonStandart,
        HostedMasses,
        CutHole,
        Rebar
    }
}
