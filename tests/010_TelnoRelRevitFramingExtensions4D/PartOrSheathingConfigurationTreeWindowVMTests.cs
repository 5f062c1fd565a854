/*
 * Exercises the view model that builds the tree of configuration pages for sheathing or other
 * parts, steered by the global frame host type, steel-tool flag and open-all setting. Each test
 * builds a view model from a configuration object, then reads back node tags, hidden nodes, tab
 * captions and image resource paths. Changing the configuration's visibility settings after
 * construction reshapes the nodes and tabs at once, and a property change on the configuration is
 * passed on to the tabs. Because those globals are static, the fixture puts them back after every
 * test.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using TelnoRel.CommonControls.UI.TreeConfiguration.Classes;
using TelnoRel.Revit.FramingExtensions4D.Classes.DataClasses;
using TelnoRel.Revit.FramingExtensions4D.Classes.Utils;
using TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using TelnoRel.Tests.Helpers;
using Xunit;

namespace TelnoRel.Tests.FramingExtensions4D
{
    public class PartOrSheathingConfigurationTreeWindowVMTests : IDisposable
    {
        private const string Resources = @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\";

        /// <summary>
        /// xUnit disposes the class after each test, so the wall host, non-steel and closed-tree
        /// defaults are restored before the next test builds a tree.
        /// </summary>
        public void Dispose()
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.WallFrame;
            GLOBAL_STATE.IS_STEEL_TOOL = false;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }

        /// <summary>
        /// Adds change notification to the configuration, so a test can raise PropertyChanged for
        /// "Name" when it chooses.
        /// </summary>
        private class NotifyingSheathingConfiguration : SheathingConfigurationVM, INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public void Change() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Name"));
        }

        /// <summary>
        /// Keeps the last settings handed to RefreshTabImages, so a test can see what the tree
        /// passed along.
        /// </summary>
        private class RefreshedTab : MouseMoveChangeImageTabBase
        {
            public SheathingConfigurationVM Settings { get; private set; }

            public void RefreshTabImages(SheathingConfigurationVM settings) => Settings = settings;
        }

        /// <summary>
        /// Display names of a node's tabs, in tab order.
        /// </summary>
        private static string[] Captions(TreeViewNodeProvider node) => node.TabsProvider.Cast<TreeViewTabProviderBase>().Select(t => t.DisplayName).ToArray();

        /// <summary>
        /// Nodes whose IsVisible is false, in tree order.
        /// </summary>
        private static TreeViewNodeProvider[] Hidden(TreeWindowVM vm) => vm.TreeNodes.Where(n => !n.IsVisible).ToArray();

        [Fact]
        public void SheathingTreeOfAWallHasEveryPageInOrder()
        {
            var vm = new PartOrSheathingConfigurationTreeWindowVM<SheathingConfigurationVM>(new SheathingConfigurationVM());

            // The two L-corner pages share the tag "LOutterCornerInner", so the tag list holds it
            // twice.
            Assert.Equal(new[] { "SheatingDimensions", "SheathingLayout", "DivisionProfile", "SheathingMark", "Opening", "LOutterCornerInner", "LOutterCornerInner", "FConnection", "TConnection", "SheathingCncNailing" },
                vm.TreeNodes.Select(n => n.TAG));
            Assert.Equal(Resources + @"Images\Tree\sheathing dimensions.png", vm.TreeNodes[0].ImageResourceName);
            Assert.Equal(new[] { "Outer Corner - Inner Sheathing", "Inner Corner - Inner Sheathing", "Outer Corner - Outer Sheathing", "Inner Corner - Outer Sheathing" }, Captions(vm.TreeNodes[5]));
            Assert.Equal(Resources + @"Images\Tabs\L\Inner-Corner-Inner-Sheating\LConnectionTree_Tab2_2D.png", ((TreeViewTabProviderBase)vm.TreeNodes[5].TabsProvider[1]).TabInnerImage);
            Assert.Equal(new[] { "Start - End Connection, Inner Sheathing", "Start - End Connection, Outer Sheathing", "Free End - Start", "Free End - End Connection" }, Captions(vm.TreeNodes[7]));
            // On a wall host with default settings, the CNC nailing page is the one page that
            // starts hidden.
            Assert.Equal(new[] { "SheathingCncNailing" }, Hidden(vm).Select(n => n.TAG));
            Assert.Equal(4, vm.TreeNodes[5].VerticalListViewItems.Count);
        }

        [Fact]
        public void FloorHostHidesTheConnectionPagesUnlessAllAreOpen()
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.FloorFrame;
            var configuration = new PartConfigurationVM();
            var vm = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(configuration);

            // On a floor host, both L-corner pages, the T connection and CNC nailing start hidden,
            // while the free-end page stays shown with its first tab hidden.
            Assert.Equal(new[] { "LOutterCornerInner", "LOutterCornerInner", "TConnection", "SheathingCncNailing" }, Hidden(vm).Select(n => n.TAG));
            Assert.Equal(Resources + @"NonSheathingParts\ImagesFloorWood\Tree\floor paneling layout.png", vm.TreeNodes[1].ImageResourceName);
            Assert.False(vm.TreeNodes.Single(n => n.TAG == "FConnection").TabsProvider[0].IsVisible);
            // Building the tree fills in SplitS, and the layout node's split tab holds the
            // configuration's own SplitSettings object, not a copy.
            Assert.NotNull(configuration.SplitSettings.SplitS);
            Assert.Same(configuration.SplitSettings, vm.TreeNodes[1].TabsProvider.OfType<SplitSettingsTabProvider>().Single().Data);

            // With open-all set, the steel tool on a roof host shows every page, and the layout
            // image switches to the metal floor set.
            GLOBAL_STATE.IS_STEEL_TOOL = true;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.RoofFrame;
            vm = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(new PartConfigurationVM());

            Assert.Empty(Hidden(vm));
            Assert.Equal(Resources + @"NonSheathingParts\ImagesFloorMetal\Tree\SheathingLayoutTree.png", vm.TreeNodes[1].ImageResourceName);
        }

        [Fact]
        public void VisibilitySettingsShowAndHideSheathingPagesAndTabs()
        {
            var configuration = new SheathingConfigurationVM();
            var vm = new PartOrSheathingConfigurationTreeWindowVM<SheathingConfigurationVM>(configuration);
            var layout = vm.TreeNodes[1];

            // With inner sheathing hidden, the layout keeps only its outer tab and the L-corner
            // page keeps its two outer-sheathing tabs; hiding T connections adds that page to the
            // hidden list.
            configuration.VisibilitySettings.IsInnerSheathingVisible = false;
            configuration.VisibilitySettings.IsTConnectionVisible = false;

            Assert.Equal(new[] { typeof(SheatingLayoutOuterTabProvider) }, layout.VerticalListViewItems.Select(t => t.GetType()));
            Assert.Equal(new[] { "Outer Corner - Outer Sheathing", "Inner Corner - Outer Sheathing" },
                vm.TreeNodes[5].VerticalListViewItems.Cast<TreeViewTabProviderBase>().Select(t => t.DisplayName));
            Assert.Equal(new[] { "TConnection", "SheathingCncNailing" }, Hidden(vm).Select(n => n.TAG));

            // Hiding the whole layout page hides the node, yet turning inner sheathing back on
            // still restores its item, giving two.
            configuration.VisibilitySettings.IsSheathingLayoutVisible = false;
            configuration.VisibilitySettings.IsInnerSheathingVisible = true;
            Assert.False(layout.IsVisible);
            Assert.Equal(2, layout.VerticalListViewItems.Count);
        }

        [Fact]
        public void AChangedConfigurationIsHandedToTheTabsToRefreshTheirImages()
        {
            var configuration = new NotifyingSheathingConfiguration();
            var vm = new PartOrSheathingConfigurationTreeWindowVM<SheathingConfigurationVM>(configuration);
            var tab = new RefreshedTab();
            // The tab is added after construction, and the change below still reaches it.
            vm.TreeNodes[1].TabsProvider.Add(tab);

            // Raising PropertyChanged on the configuration makes the tree hand that same
            // configuration object to the tab's RefreshTabImages.
            configuration.Change();

            Assert.Same(configuration, tab.Settings);
        }

        [Fact]
        public void FloorHostKeepsConnectionPagesHiddenWhateverTheSettings()
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.FloorFrame;
            var configuration = new PartConfigurationVM();
            var vm = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(configuration);
            var freeConnection = vm.TreeNodes.Single(n => n.TAG == "FConnection");

            // Turning free-end connections off changes neither the hidden list nor the free-end
            // tabs' visibility, which stays hidden, shown, hidden.
            configuration.VisibilitySettings.IsFreeEndConnectionVisible = false;

            Assert.Equal(new[] { "LOutterCornerInner", "LOutterCornerInner", "TConnection", "SheathingCncNailing" }, Hidden(vm).Select(n => n.TAG));
            Assert.Equal(new[] { false, true, false }, freeConnection.TabsProvider.Select(t => t.IsVisible));
        }

        [Fact]
        public void AFailureWhileBuildingIsLoggedAndKeepsTheNodesSoFar()
        {
            // TempAppData points application data at a temporary folder, where the error log is
            // read afterwards.
            using (var data = new TempAppData())
            {
                // A null SplitSettings makes the build fail after the dimensions page; the
                // constructor does not throw, it logs a NullReferenceException to ErrorLog.txt
                // under TelnoRel/Common and keeps the single node built so far.
                var vm = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(new PartConfigurationVM { SplitSettings = null });

                Assert.Equal(new[] { "SheatingDimensions" }, vm.TreeNodes.Select(n => n.TAG));
                Assert.Contains("NullReferenceException", File.ReadAllText(data.PathOf("TelnoRel", "Common", "ErrorLog.txt")));
            }
        }

        [Fact]
        public void NoConfigurationGivesAnEmptyTree()
        {
            // Without a configuration the constructor builds no nodes at all.
            Assert.Empty(new PartOrSheathingConfigurationTreeWindowVM<SheathingConfigurationVM>().TreeNodes);
        }
    }
}
