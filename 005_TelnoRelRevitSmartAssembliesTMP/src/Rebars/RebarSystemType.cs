/*
 * Defines an integer-backed enum that tells a standalone rebar apart from rebar placed within a
 * path or area system.
 */
namespace TelnoRel.Revit.SmartAssemblies.TMP.Rebars
{
    public enum RebarSystemType
    {
        Rebar = 0,
        RebarInSystemPath = 1,
        RebarInSystemArea = 2
    }
}
