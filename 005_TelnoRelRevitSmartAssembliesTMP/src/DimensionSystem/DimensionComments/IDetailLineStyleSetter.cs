/*
 * Declares a single operation that receives a Revit detail curve and a line style name, leaving
 * how the style is applied to implementations.
 */
using Autodesk.Revit.DB;
using System;

namespace TelnoRel.Revit.SmartAssemblies.TMP.DimensionSystem.DimensionComments
{
    public interface IDetailLineStyleSetter
    {
        void SetDetailLineStyleIfNeeded(DetailCurve line, String lineStyleName);
    }
}
