using TelnoRel.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TelnoRel.Wpf.Extensions;
using Xunit;

namespace TelnoRel.Tests.FramingExtensions4D
{
    /// <summary>
    /// SheathingTrimmingTreeNodeBuilder holds the WPF window in a field, so Mono cannot load it; these
    /// tests cover the copy that its AddTab makes of a trimming item.
    /// </summary>
    public class SheathingTrimmingTreeNodeBuilderTests
    {
        [Fact]
        public void ACopiedItemCoversTheOtherLayers()
        {
            var item = new SheetingTrimmingConfig { Uid = "a" };

            var copy = ObjectCopier.CloneXML(item);
            copy.ValidForLayers.InverseUtilizedLayers();

            Assert.Equal(("a", false, true), (copy.Uid, copy.ValidForLayers.InnerLayer, copy.ValidForLayers.OuterLayer));
            Assert.True(item.ValidForLayers.InnerLayer);
            Assert.Null(ObjectCopier.CloneXML<SheetingTrimmingConfig>(null));
        }
    }
}
