/*
 * Checks that LineComparer treats lines as equal when their start and end points match in order
 * within a small tolerance. Equal lines must give equal hash codes, so a HashSet keeps only one. A
 * different end or a reversed direction makes lines differ.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using TelnoRel.Geometry;
using Xunit;

namespace TelnoRel.Tests.Geometry
{
    public class LineComparerTests
    {
        private static Line Line(double x0, double x1) => Autodesk.Revit.DB.Line.CreateBound(new XYZ(x0, 0, 0), new XYZ(x1, 0, 0));

        [Fact]
        public void EqualLinesAreEqualAndHashAlike()
        {
            var comparer = new LineComparer();

            Assert.True(comparer.Equals(Line(0, 10), Line(0, 10)));
            // A start point shifted by 1e-12 still counts as the same point.
            Assert.True(comparer.Equals(Line(0, 10), Line(1e-12, 10)));
            Assert.Equal(comparer.GetHashCode(Line(0, 10)), comparer.GetHashCode(Line(0, 10)));
            // Two separate but equal instances collapse to one entry, which needs both Equals and
            // GetHashCode to agree.
            Assert.Single(new HashSet<Line>(new[] { Line(0, 10), Line(0, 10) }, comparer));
        }

        [Fact]
        public void OtherOrReversedLinesDiffer()
        {
            var comparer = new LineComparer();

            Assert.False(comparer.Equals(Line(0, 10), Line(0, 11)));
            Assert.False(comparer.Equals(Line(0, 10), Line(10, 0)));
        }
    }
}
