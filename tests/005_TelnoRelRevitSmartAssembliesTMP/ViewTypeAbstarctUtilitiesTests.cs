/*
 * Pins the mapping from each RevitAssemblyViewType to a ViewTypeAbstarct pair. DetailSectionA,
 * FrameView and BackViewDetail give FrontBack. DetailSectionB and the left and right views give
 * LeftRight. The plan and bottom views give TopBottom.
 */
using TelnoRel.Revit.FramingExtensions4D.Classes.WorkShop;
using TelnoRel.Revit.SmartAssemblies.TMP;
using Xunit;

namespace TelnoRel.Tests.SmartAssembliesTMP
{
    public class ViewTypeAbstarctUtilitiesTests
    {
        [Theory]
        [InlineData(RevitAssemblyViewType.DetailSectionA, ViewTypeAbstarct.FrontBack)]
        [InlineData(RevitAssemblyViewType.DetailSectionB, ViewTypeAbstarct.LeftRight)]
        [InlineData(RevitAssemblyViewType.PlanDetail, ViewTypeAbstarct.TopBottom)]
        [InlineData(RevitAssemblyViewType.FrameView, ViewTypeAbstarct.FrontBack)]
        [InlineData(RevitAssemblyViewType.BackViewDetail, ViewTypeAbstarct.FrontBack)]
        [InlineData(RevitAssemblyViewType.PlanView, ViewTypeAbstarct.TopBottom)]
        [InlineData(RevitAssemblyViewType.BottomViewDetail, ViewTypeAbstarct.TopBottom)]
        [InlineData(RevitAssemblyViewType.LeftViewDetail, ViewTypeAbstarct.LeftRight)]
        [InlineData(RevitAssemblyViewType.RightViewDetail, ViewTypeAbstarct.LeftRight)]
        [InlineData((RevitAssemblyViewType)99, ViewTypeAbstarct.INVALID)]
        public void EachViewTypeGivesItsAxis(RevitAssemblyViewType viewType, ViewTypeAbstarct axis)
        {
            // The cast value 99, outside the enum, must give INVALID and not throw.
            Assert.Equal(axis, ViewTypeAbstarctUtilities.GetViewPosition(viewType));
        }
    }
}
