/*
 * Defines two integer-backed enums that classify rebar orientation, one as a direction and one as
 * a plane position seen from the view.
 */
namespace TelnoRel.Revit.SmartAssemblies.TMP.DimensionSystem.HostedElements.Rebars
{
    public enum DirectionOfRebars
    {
        Horizontal = 0,
        Vertical = 1,
        Diagonal = 2,
        FromViewer = 3
    }


    /// <summary>
    /// Casting between this enum and DirectionOfRebars does not keep meaning, because Diagonal is 2
    /// there but 3 here.
    /// </summary>
    public enum RebarPlanePossitionFromViewPerspective
    {
        Horizontal = 0,
        Vertical = 1,
        FrontBack = 2,
        Diagonal = 3,
    }
}
