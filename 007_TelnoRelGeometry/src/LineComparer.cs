using Autodesk.Revit.DB;

namespace TelnoRel.Geometry
{
    public class LineComparer : System.Collections.Generic.IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        /// <summary>
        /// Lines that AreLinesEqual treats as equal must give the same hash here, or hashed lookups
        /// will miss duplicates.
        /// </summary>
        public int GetHashCode(Line obj)
        {
            // Genera un código hash basado en los puntos de inicio y fin.
            try
            {
                return (CurveUtils.GetEndPoint(obj, 0).ToString() +
                        CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch { }
            // If either end point cannot be read, fall back to the object's own hash.
            return obj.GetHashCode();
        }

    }
}
