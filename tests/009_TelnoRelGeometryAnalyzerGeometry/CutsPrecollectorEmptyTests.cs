/*
 * Checks that the empty cut precollector ignores its inputs, even a null first argument, and
 * returns its own Cuts list instance rather than building a new one.
 */
using System.Collections.Generic;
using TelnoRel.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using TelnoRel.GeometryAnalyzer.Models;
using Xunit;

namespace TelnoRel.Tests.GeometryAnalyzer
{
    public class CutsPrecollectorEmptyTests
    {
        [Fact]
        public void ReturnsItsOwnList()
        {
            var precollector = new CutsPrecollectorEmpty();
            precollector.Cuts.Add(new CutInfo());

            Assert.Same(precollector.Cuts, precollector.CollectPossibleCuts(null, new List<FaceInfo> { new FaceInfo() }));
        }
    }
}
