/*
 * Checks how configuration tabs get their tag, captions, data and images, through the two fluent
 * builders and from each tab's own defaults. Inner images are pack URIs built from a base image
 * name with "_2D.png" appended. The last test shows that the desired language set in the app
 * domain picks the tab image, so it sets English again when done.
 */
using System.Linq;
using TelnoRel.CommonControls.UI.TreeConfiguration.Classes;
using TelnoRel.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using TelnoRel.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using TelnoRel.Utilities.AppDomainUtils;
using TelnoRel.Wpf.Extensions.EventsHandlers.WeakAction;
using Xunit;

namespace TelnoRel.Tests.FramingExtensions4D
{
    public class TabBuilderTests
    {
        private const string Tabs = "pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\";

        [Fact]
        public void TreeConfigTabBuilderOverridesTheTabsOwnValues()
        {
            var data = new AdvancedConfigVM();
            // Each Set call overrides the tab's own default and Build returns the configured tab,
            // which reports no outer image.
            var tab = new TreeConfigTabBuilder<MembraneNailingConfigTab>()
                .SetTagName("PadsTab")
                .SetDisplayName("Pads")
                .SetBaseImageName("PadsNailing_Tab")
                .SetGroupBoxDisplayName("Nailing")
                .SetDataContext(data)
                .Build();

            Assert.Equal(("PadsTab", "Pads", "Nailing", false), (tab.TAG, tab.DisplayName, tab.GroupBoxDisplayName, tab.TabOutterImageVisible));
            // Worked example: base name "PadsNailing_Tab" becomes Tabs +
            // "CNC\PadsNailing_Tab_2D.png".
            Assert.Equal(Tabs + "CNC\\PadsNailing_Tab_2D.png", tab.TabInnerImage);
            Assert.Same(data, tab.Data);
            // With no SetDataContext call, Data stays null.
            Assert.Null(new TreeConfigTabBuilder<MembraneNailingConfigTab>().Build().Data);
        }

        [Fact]
        public void AddRemoveTabRunsItsActionsWithItself()
        {
            TreeViewTabProviderWithAddRemove added = null, removed = null;
            // The add and remove actions are wrapped in WeakAction, and each receives the tab
            // itself as its argument.
            var tab = AddRemoveConfigurationTabBuilder.InitNew()
                .SetTagName("Trimming")
                .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(t => added = t, true))
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(t => removed = t, true))
                .Build();

            tab.AddTab();
            tab.RemoveTab();

            Assert.Same(tab, added);
            Assert.Same(tab, removed);
            // Without SetBaseImageName the tab keeps its default siding nailing image.
            Assert.Equal(Tabs + "CNC\\SidingNailing_Tab_2D.png", tab.TabInnerImage);
        }

        [Fact]
        public void TabsCarryTheirTagCaptionAndImage()
        {
            MouseMoveChangeImageTabBase[] tabs =
            {
                new MembraneNailingConfigTab(), new NailersMarkingConfigTabProvider(), new CncNailingTab(),
                new InteriorSheatingNailingTab("globalCaptionNoSuchCode", "Interior", "globalCaptionOpening", "x"),
                new FreeEndEndTabProvider(), new SheatingMarkOuterTabProvider()
            };

            // Tags need not match class names: NailersMarkingConfigTabProvider uses
            // "NailersMarkingConfigTab" and FreeEndEndTabProvider uses
            // "PartConnectionSettingsTab".
            Assert.Equal(new[]
            {
                ("MembraneNailingConfigTab", "Membrane Nailing", null, Tabs + "CNC\\MembraneNailing_Tab_2D.png"),
                ("NailersMarkingConfigTab", "Position Marking", null, Tabs + "CNC\\NailersMarking_Tab_2D.png"),
                ("CncNailingTab", "Sheathing CNC Nailing", "Sheathing CNC Nailing", Tabs + "CNC\\CNC_Nailing_Tab1_2D.png"),
                ("InteriorSheatingNailingTab", "Interior", "Opening", Tabs + "CNC\\CNC_Nailing_Tab1_2D.png"),
                ("PartConnectionSettingsTab", "Free End - End Connection", null, Tabs + "EndConnection\\Free-End-End-Outer-Inner\\EndConnectionTree_Tab4_2D.png"),
                ("SheatingMarkTab", "Outer Sheathing", null, Tabs + "SheathingLayout\\Sheathing_LayoutTree_Tab2_2D.png")
            }, tabs.Select(t => (t.TAG, t.DisplayName, t.GroupBoxDisplayName, t.TabInnerImage)));
        }

        [Fact]
        public void PointFacesTabsShowTheImageOfTheDesiredLanguage()
        {
            ConfigAppDomain.SetDesiredLanguage("de");
            // The language is static app domain state, so finally sets it back to English even
            // when an assertion fails.
            try
            {
                var tab = new PointSideFacesTab(null, null, null, null);

                Assert.Equal("PointSideFacesTab", tab.TAG);
                // With "de" set the file name gets a "_DE" suffix; only the end of the path is
                // checked.
                Assert.EndsWith("\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\PointSideFacesTree_Tab1_2D_DE.png", tab.TabInnerImage);
            }
            finally
            {
                ConfigAppDomain.SetDesiredLanguage("en");
            }
        }
    }
}
