using Autodesk.Revit.DB;

namespace TelnoRel.Revit.FramingExtensions4D.Classes.Framing.Update
{
    /// <summary>
    /// Tells which opening curves the frame takes into account.
    /// </summary>
    public interface IOpeningCurveValidator
    {
        bool IsCurveValidForFrame(Curve c);
    }
}
