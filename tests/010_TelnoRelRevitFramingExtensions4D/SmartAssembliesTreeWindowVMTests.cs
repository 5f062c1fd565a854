/*
 * Checks the smart assemblies settings tree: the four nodes it builds, the tabs under the first
 * node, and how each tab's inner or side image follows the settings. The view model listens to the
 * settings object it is given, so setting a property swaps the affected tab's image straight away,
 * with no refresh call. Inner images are relative paths while side images are pack URIs, hence the
 * two path prefixes.
 */
using System.Linq;
using TelnoRel.CommonControls.UI.TreeConfiguration.Classes;
using TelnoRel.Revit.FramingExtensions4D.Forms;
using TelnoRel.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using TelnoRel.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using TelnoRel.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using Xunit;

namespace TelnoRel.Tests.FramingExtensions4D
{
    public class SmartAssembliesTreeWindowVMTests
    {
        private const string Tabs = @"..\Resources\Images\SM\Tabs\";
        private const string TabSide = @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\";

        /// <summary>
        /// Finds the one tab of type T across all nodes; Single throws if there are none or
        /// several, so every use also checks that the tab type occurs once.
        /// </summary>
        private static T Tab<T>(SmartAssembliesTreeWindowVM vm) => vm.TreeNodes.SelectMany(n => n.TabsProvider).OfType<T>().Single();

        [Fact]
        public void BuildsFourNodesWithTheirTabsAndImages()
        {
            var vm = new SmartAssembliesTreeWindowVM(new SmartAssembliesSettingsVM());

            Assert.Equal(new[] { "Main Element Geometry", "Smart Dimensions", "Dimensioning Priority & Notes", "Note Positioning" }, vm.TreeNodes.Select(n => n.DisplayName));
            // The first node holds six tabs, in this tag order.
            Assert.Equal(new[] { "CommonDimensioningInView", "DimensioningRules", "NonStandartCuts", "StandartCuts", "Openings", "MESlitOnEquality" },
                vm.TreeNodes[0].TabsProvider.Cast<TreeViewTabProviderBase>().Select(t => t.TAG));
            Assert.Equal("Smart Dimensions", Tab<SmartDimensioningTabProvider>(vm).DisplayName);
            Assert.Equal(Tabs + "OpeningsTLDC.png", Tab<OpeningsTabProvider>(vm).TabInnerImage);
            Assert.Equal(TabSide + "DimensionPrioritySide.png", Tab<DimensionPriorityTabProvider>(vm).TabOutterImage);
        }

        [Fact]
        public void OpeningSettingsRefreshTheOpeningsImageAtOnce()
        {
            var settings = new SmartAssembliesSettingsVM();
            var vm = new SmartAssembliesTreeWindowVM(settings);

            // Joining openings and raising the threshold to 6 gives one image name; setting the
            // threshold to 4 and the rule to NoRule together gives another.
            settings.JoinOpeningsInOneLine = true;
            settings.CutIsOpeningIfBiggerThen = 6;
            Assert.Equal(Tabs + "OpeningsTLJDO.png", Tab<OpeningsTabProvider>(vm).TabInnerImage);

            settings.CutIsOpeningIfBiggerThen = 4;
            settings.PositioningRule = DimensionPositioningRules.NoRule;
            Assert.Equal(Tabs + "OpeningsNSJDC.png", Tab<OpeningsTabProvider>(vm).TabInnerImage);
        }

        [Fact]
        public void EachWatchedSettingRefreshesItsTabAtOnce()
        {
            var settings = new SmartAssembliesSettingsVM();
            var vm = new SmartAssembliesTreeWindowVM(settings);

            // The settings pile up: each assertion sees every change made above it, so
            // StandartCuts shows a different image once JoinStandartAndNonStandartCuts is set on
            // top of JoinStandartCuts.
            settings.PositioningRule = DimensionPositioningRules.NoRule;
            Assert.Equal(Tabs + "DimensioningRulesNS.png", Tab<DimensioningRulesTabProvider>(vm).TabInnerImage);
            settings.JoinNonStandartCuts = true;
            Assert.Equal(Tabs + "NonStandartCutsNSJ.png", Tab<NonStandartCutsTabProvider>(vm).TabInnerImage);
            settings.JoinStandartCuts = true;
            Assert.Equal(Tabs + "StandartCutsNSJ.png", Tab<StandartCutsTabProvider>(vm).TabInnerImage);
            settings.JoinStandartAndNonStandartCuts = true;
            Assert.Equal(Tabs + "StandartCutsNSJALL.png", Tab<StandartCutsTabProvider>(vm).TabInnerImage);
            settings.MainElementSplitOnEquality.SplitDimensionsOnEquality = true;
            Assert.Equal(Tabs + "JointDimensionsJ.png", Tab<MeSlitOnEqualityTabProvider>(vm).TabInnerImage);
            // Selecting the first and third main element priorities changes the common
            // dimensioning image.
            settings.MainElementPriorities.Priorities[0].IsSelected = true;
            settings.MainElementPriorities.Priorities[2].IsSelected = true;
            Assert.Equal(Tabs + "CommonDimensioningFB.png", Tab<CommonDimensioningInViewTabProvider>(vm).TabInnerImage);
            // Selecting the openings item in the dimension priorities changes the side image of
            // its tab, not the inner one.
            settings.DimesnionPrioritys.Priority.Single(p => p.Item == DimensionableItemType.Openings).IsSelected = true;
            Assert.Equal(TabSide + "DimensionPrioritySideOO.png", Tab<DimensionPriorityTabProvider>(vm).TabOutterImage);
            var notes = settings.DimesnionPrioritys.NotePositioningSettings;
            // These three note options together give one image, and adding PutNoteUnderlines on
            // top gives another, so the image follows the whole combination.
            notes.NoteUnderlineTop = true;
            notes.NoteUnderlineLeft = true;
            notes.JoinDimensionCorners = true;
            Assert.Equal(Tabs + "NotePositioningC.png", Tab<NotePositioningTabProvider>(vm).TabInnerImage);
            notes.PutNoteUnderlines = true;
            Assert.Equal(Tabs + "NotePositioningTLC.png", Tab<NotePositioningTabProvider>(vm).TabInnerImage);
        }
    }
}
