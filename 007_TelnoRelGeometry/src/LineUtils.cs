using Autodesk.Revit.DB;

namespace TelnoRel.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// Start matches start and end matches end within Revit's tolerance; a reversed line is a
        /// different line, so equal lines also give equal hashes in LineComparer.
        /// </summary>
        public static bool AreLinesEqual(Line x, Line y)
        {
            return CurveUtils.GetEndPoint(x, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 0))
                && CurveUtils.GetEndPoint(x, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 1));
        }
    }

    public static class CurveUtils
    {
        /// <summary>
        /// The start (0) or end (1) point of the curve.
        /// </summary>
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            return curve.GetEndPoint(index);
        }
    }
}
