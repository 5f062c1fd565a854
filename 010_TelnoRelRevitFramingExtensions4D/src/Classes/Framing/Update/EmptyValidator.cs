/*
 * Implements an opening-curve check that accepts any curve without inspecting it.
 */
using Autodesk.Revit.DB;

namespace TelnoRel.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class EmptyValidator : IOpeningCurveValidator
    {
        public bool IsCurveValidForFrame(Curve c)
        {
            // Returns true even when the curve is null.
            return true;
        }
    }
}
