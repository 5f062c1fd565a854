/*
 * Builds the configuration tree window for either a part configuration or a sheathing
 * configuration, picking the tree layout from the runtime type of the configuration object passed
 * in. The constructor stores that object, subscribes to its property changes, and calls InitTabs,
 * which dispatches to the part or the sheathing builder. Each builder adds tree nodes in a fixed
 * order, each holding tab providers bound to one slice of the configuration, and then wires the
 * configuration's VisibilityChanged event to show or hide those nodes and tabs. Whenever a
 * property of the configuration changes, SettingsChanged calls a RefreshTabImages method, found by
 * reflection, on every tab. Frame host type, the steel-tool flag and the open-all-tree setting
 * decide image folders, file names and which connection nodes may ever be shown.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using TelnoRel.CommonControls.UI.TreeConfiguration.Classes;
using TelnoRel.CollectionExtensions;
using TelnoRel.Repository.Configuration;
using TelnoRel.Revit.FramingExtensions4D.Classes.Utils;
using TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using TelnoRel.SplitExtentions;
using TelnoRel.Wpf.Extensions.ObservableCollections;

namespace TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// Generic tree window view model; T only has to meet the configuration constraints, but nodes
    /// are built only when the instance passed in is a PartConfigurationVM or a
    /// SheathingConfigurationVM at runtime.
    /// </summary>
    public class PartOrSheathingConfigurationTreeWindowVM<T> : CommonControls.UI.TreeConfiguration.Classes.TreeWindowVM where T : class, IXmlConfiguration, IXmlConfigurationWithPersistance<T>, new()
    {
        /// <summary>
        /// The configuration goes to the base TreeWindowVM and is also kept here, because the tree
        /// builders and SettingsChanged read it after construction. With the default null, the
        /// switch in InitTabs matches no case, so no nodes are added and no change subscription is
        /// made.
        /// </summary>
        public PartOrSheathingConfigurationTreeWindowVM(T effectiveConfigurationVm = null) : base(effectiveConfigurationVm)
        {
            // Must be set before InitTabs runs, since InitTabs switches on this property and
            // SettingsChanged passes it to each tab.
            EffectiveConfigurationVm = effectiveConfigurationVm;

            // Only configurations that raise PropertyChanged get live image refreshes; others are
            // refreshed once, from InitTabs.
            if (EffectiveConfigurationVm is INotifyPropertyChanged notifyPropertyChanged)
            {
                // Subscribed before the tree exists; a change raised before InitTabs adds nodes
                // finds an empty TreeNodes and does nothing.
                notifyPropertyChanged.PropertyChanged += SettingsChanged;
            }

            // Builds all nodes and tabs and then runs one image refresh; any exception inside is
            // logged rather than thrown out of the constructor.
            InitTabs();
        }

        /// <summary>
        /// The configuration this window edits; read-only after construction, so the tree is never
        /// rebuilt for another object.
        /// </summary>
        public T EffectiveConfigurationVm { get; }

        /// <summary>
        /// Base pack URI for the tree node images of the part (non-sheathing) configuration, picked
        /// from two flags: wall frame or not, and steel tool or not, giving four folders. Each part
        /// node appends its file name to this value.
        /// </summary>
        private static string TreeImagesBasePathPartConf
        {
            get
            {
                // Floor and roof frames, and any other host type that is not WallFrame, share one
                // branch here.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != Classes.DataClasses.FrameHostType.WallFrame)
                {
                    // Checked again on every property read, so the result follows the current
                    // global state and is never cached.
                    if (GLOBAL_STATE.IsSteelTool())
                        return @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorMetal\Tree\";
                    else
                        return @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorWood\Tree\";
                }
                else
                {
                    // Wall frame branch, split only by the steel-tool flag.
                    if (GLOBAL_STATE.IsSteelTool())
                        return @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesM\Tree\";
                    else
                        return @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tree\";
                }
            }
        }

        /// <summary>
        /// Same four-way choice as TreeImagesBasePathPartConf, but for the sheathing
        /// configuration's image folders; the sheathing builder appends its file names to this
        /// value.
        /// </summary>
        private static string TreeImagesBasePathSheathingConf
        {
            get
            {
                // Any host type other than WallFrame takes the floor image folders.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != Classes.DataClasses.FrameHostType.WallFrame)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                        return @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorMetal\Tree\";
                    else
                        return @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorWood\Tree\";
                }
                else
                {
                    if (GLOBAL_STATE.IsSteelTool())
                        return @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesM\Tree\";
                    else
                        return @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tree\";
                }
            }
        }

        /// <summary>
        /// Decides whether the L, V and T connection nodes and the start-end connection tabs may
        /// appear, dispatches to the builder that fits the configuration type, and then refreshes
        /// tab images once. An exception is logged and swallowed, so nodes added before the failure
        /// stay in the tree.
        /// </summary>
        private void InitTabs()
        {
            // Defaults to visible; only a non-wall frame with the open-all-tree setting off turns
            // it off.
            var isVisibleTreeOrTab = true;
            try
            {
                // Example: a floor frame with OPEN_ALL_TREE false gives false, so the connection
                // nodes start hidden and stay hidden after VisibilityChanged; a wall frame, or any
                // frame with OPEN_ALL_TREE true, gives true.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != Classes.DataClasses.FrameHostType.WallFrame
                    && !GLOBAL_SETTINGS.OPEN_ALL_TREE)
                {
                    isVisibleTreeOrTab = false;
                }

                // Pattern match on the runtime type; a configuration that is neither type falls
                // through with an empty tree.
                switch (EffectiveConfigurationVm)
                {
                    // Part configurations get single-layer tabs from the generic image tab
                    // provider.
                    case PartConfigurationVM partConfigurationVm:
                        InitTabsPartConfiguration(partConfigurationVm, isVisibleTreeOrTab);
                        break;
                    // Sheathing configurations get inner and outer sheathing tabs for most nodes.
                    case SheathingConfigurationVM sheathingConfigVm:
                        InitTabsSheathingConfiguration(sheathingConfigVm, isVisibleTreeOrTab);
                        break;
                }

                // Runs the refresh once by hand so tab images match the configuration before any
                // property changes; sender and event args are not used by SettingsChanged, so
                // passing null is fine.
                SettingsChanged(null, null);
            }
            catch (Exception exception)
            {
                // Errors from either builder end up here and are not rethrown, so the window still
                // opens with whatever nodes were built.
                Utilities.ErrorLogUtils.ErrorLogger.LogError(exception);
            }
        }

        /// <summary>
        /// Adds ten nodes in this order: dimensions, layout, division profile, mark, opening, L
        /// connection, V connection, free end connection, T connection and CNC nailing. Each node
        /// gets a localized header, its own tab collection, a key string and an image name, then is
        /// appended to TreeNodes. The node and tab locals are captured by the VisibilityChanged
        /// handler at the end, which is the only later way this code changes their visibility.
        /// </summary>
        private void InitTabsPartConfiguration(PartConfigurationVM partConfigurationVm, bool isVisibleTreeOrTab)
        {
            // Called before any tab is built, so the display attributes are in place before tabs
            // bind to the settings objects.
            partConfigurationVm.InitDisplayAttributes();

            // The tab and its node share the same SheatingDimensionSettings object, so edits made
            // in the tab show up through the node's Data.
            var sheathingDimensionsTab = new GenericMouseMoveChangeImageTabProviderBase("SheathingDimensionsTree_Tab1",
                Ac.Mui.Localization.GetString("globalCaptionPartDimensions"),
                @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\SheatingDimensions\",
                "SheathingDimensionsTree_Tab1")
            {
                Data = partConfigurationVm.SheatingDimensionSettings
            };

            // File name prefix for wood images: "floor " for floor frames, "roof " for roof
            // frames, empty otherwise. Example: a roof frame without the steel tool gives the
            // dimensions image "roof paneling dimensions.png" under the part base path.
            var sheathType = "";
            // Two separate ifs; only one can match, since the host type holds a single value.
            if (GLOBAL_STATE.FRAME_HOST_TYPE == Classes.DataClasses.FrameHostType.FloorFrame)
                sheathType = "floor ";
            if (GLOBAL_STATE.FRAME_HOST_TYPE == Classes.DataClasses.FrameHostType.RoofFrame)
                sheathType = "roof ";

            // The header and the tab caption come from the same localization key.
            var sheathingDimensionsNodeHeader = Ac.Mui.Localization.GetString("globalCaptionPartDimensions");
            var sheathingDimensionsTabs = new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>();
            sheathingDimensionsTabs.Add(sheathingDimensionsTab);
            // With the steel tool the image name ignores sheathType and uses a fixed file name;
            // otherwise the prefix picks the floor, roof or wall variant.
            var sheathingDimensions = new TreeViewNodeProvider(sheathingDimensionsNodeHeader, sheathingDimensionsTabs, "SheatingDimensions")
            {
                ImageResourceName = TreeImagesBasePathPartConf +
                (GLOBAL_STATE.IsSteelTool() ? "SheathingDimensionsTree.png" : sheathType + @"paneling dimensions.png"),
                Data = partConfigurationVm.SheatingDimensionSettings
            };
            // Insertion order sets the order of nodes in the tree.
            TreeNodes.Add(sheathingDimensions);

            // Layout tab for the single layer; it and the split settings tab below form the layout
            // node's two tabs.
            var sheathingLayoutTab = new GenericMouseMoveChangeImageTabProviderBase("SheathingLayoutTabSingleLayer",
                FramingLocalizationUtils.GetString("globalCaptionPartLayout"),
                @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\SheathingLayout\",
                "Sheathing_LayoutTree_Tab1")
            {
                Data = partConfigurationVm.SheatingLayoutSettings
            };

            // Split settings are a second tab on the layout node, not a node of their own.
            var splitSettingsTabProvider = new SplitSettingsTabProvider();
            // A null SplitS is replaced with a fresh SplitSettings so the tab always has an object
            // to bind to; this changes the configuration itself, not only the view.
            if (partConfigurationVm.SplitSettings.SplitS == null)
            {
                partConfigurationVm.SplitSettings.SplitS = new SplitSettings();
            }
            // Data is assigned after the null check so the tab sees the filled-in SplitS.
            splitSettingsTabProvider.Data = partConfigurationVm.SplitSettings;

            var sheathingLayoutNodeHeader = Ac.Mui.Localization.GetString("globalCaptionPartLayout");
            var sheathingLayoutNodeTabs = new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>();
            sheathingLayoutNodeTabs.Add(sheathingLayoutTab);
            sheathingLayoutNodeTabs.Add(splitSettingsTabProvider);

            // Node Data is the layout settings even though the node also holds the split settings
            // tab.
            var layoutNode = new TreeViewNodeProvider(sheathingLayoutNodeHeader, sheathingLayoutNodeTabs, "SheathingLayout")
            {
                ImageResourceName = TreeImagesBasePathPartConf +
                (GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : sheathType + @"paneling layout.png"),
                Data = partConfigurationVm.SheatingLayoutSettings
            };
            TreeNodes.Add(layoutNode);

            // The division profile tab uses the layout caption, image folder and image name, and
            // binds to the same SheatingLayoutSettings as the layout node, so both nodes edit one
            // object.
            var sheathingDivisionProfileTab = new GenericMouseMoveChangeImageTabProviderBase("DivisionProfileSingleLayerTab",
                 FramingLocalizationUtils.GetString("globalCaptionPartLayout"),
                 @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\SheathingLayout\",
                 "Sheathing_LayoutTree_Tab1")
            {
                Data = partConfigurationVm.SheatingLayoutSettings
            };

            var divisionProfileNodeHeader = Ac.Mui.Localization.GetString("globalCaptionDivisionProfile");
            var divisionProfileNodeTabs = new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>();
            divisionProfileNodeTabs.Add(sheathingDivisionProfileTab);

            // With the steel tool this node reuses the layout tree image; without it, it has its
            // own division profile image.
            var divisionProfile = new TreeViewNodeProvider(divisionProfileNodeHeader, divisionProfileNodeTabs, "DivisionProfile")
            {
                ImageResourceName = TreeImagesBasePathPartConf +
                (GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : sheathType + @"paneling division profile.png"),
                Data = partConfigurationVm.SheatingLayoutSettings
            };
            TreeNodes.Add(divisionProfile);


            // Mark tab binds to SheatingMarkSettings; with the steel tool the mark node below also
            // reuses the layout tree image.
            var sheathingMarkTab = new GenericMouseMoveChangeImageTabProviderBase("SheatingMarkTabSingleLayer",
                FramingLocalizationUtils.GetString("globalCaptionSheathingMark"),
                @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\Mark\",
                "Sheathing_MarkTree_Tab1")
            {
                Data = partConfigurationVm.SheatingMarkSettings
            };

            var sheathingNodeHheader = Ac.Mui.Localization.GetString("globalCaptionSheathingMark");
            var sheathingTabs = new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>();
            sheathingTabs.Add(sheathingMarkTab);
            var markNode = new TreeViewNodeProvider(sheathingNodeHheader, sheathingTabs, "SheathingMark")
            {
                ImageResourceName = TreeImagesBasePathPartConf +
                (GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : sheathType + @"paneling mark settings.png"),
                Data = partConfigurationVm.SheatingMarkSettings
            };
            TreeNodes.Add(markNode);


            // Opening tab binds to OpeningsSettings; node and tab share that object.
            var sheathingOpeningOffsetTab = new GenericMouseMoveChangeImageTabProviderBase("AdditionalOpeningOffsetTabTabSingleLayer",
                FramingLocalizationUtils.GetString("globalCaptionOpening"),
                @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\Opening\",
                "Sheathing_OpeningTree_Tab1")
            {
                Data = partConfigurationVm.OpeningsSettings
            };

            var openingNodeHheader = Ac.Mui.Localization.GetString("globalCaptionOpening");
            var opeingeTabs = new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>();
            opeingeTabs.Add(sheathingOpeningOffsetTab);
            var additionalOpeningOffsets = new TreeViewNodeProvider(openingNodeHheader, opeingeTabs, "Opening")
            {
                ImageResourceName = TreeImagesBasePathPartConf +
                (GLOBAL_STATE.IsSteelTool() ? "OpeningTree.png" : sheathType + @"paneling opening.png"),
                Data = partConfigurationVm.OpeningsSettings
            };
            TreeNodes.Add(additionalOpeningOffsets);


            // Outer and inner corner tabs bind to the OuterCorner and InnerCorner parts of
            // LConnectionSettings and differ only in caption, image folder and last argument.
            var lOuterCornerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionOuterCorner"),
                @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\L\Outer-Corner-Inner-Sheating\",
                "LConnectionTree_Tab1")
            {
                Data = partConfigurationVm.LConnectionSettings.OuterCorner
            };
            var lInnerCornerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionInnerInnerCorner"),
                @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\L\Inner-Corner-Inner-Sheating\",
                "LConnectionTree_Tab2")
            {
                Data = partConfigurationVm.LConnectionSettings.InnerCorner
            };

            // L connection node: both corner tabs, starting hidden when connection nodes are not
            // allowed for this host.
            var lNodeHheader = Ac.Mui.Localization.GetString("globalCaptionLConnection");
            var tabs = new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>();
            // The inner corner tab is added first, so it comes before the outer corner tab in the
            // node.
            tabs.Add(lInnerCornerTab);
            tabs.Add(lOuterCornerTab);

            // The L and V nodes both use the key "LOutterCornerInner"; only the image name and
            // data differ.
            var lConnectionNode = new TreeViewNodeProvider(lNodeHheader, tabs, "LOutterCornerInner")
            {
                ImageResourceName = TreeImagesBasePathPartConf +
                (GLOBAL_STATE.IsSteelTool() ? "LConnectionTree.png" : sheathType + @"paneling L connection.png"),
                Data = partConfigurationVm.LConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            TreeNodes.Add(lConnectionNode);


            // V connection tabs follow the L pattern, with images from the V folders and data from
            // VConnectionSettings.
            var vOuterCornerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionOuterCorner"),
                @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\V\Outer-Corner-Inner-Sheating\",
                "LConnectionTree_Tab1")
            {
                Data = partConfigurationVm.VConnectionSettings.OuterCorner
            };
            var vInnerCornerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionInnerInnerCorner"),
                @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\V\Inner-Corner-Inner-Sheating\",
                "LConnectionTree_Tab2")
            {
                Data = partConfigurationVm.VConnectionSettings.InnerCorner
            };

            var vNodeHheader = Ac.Mui.Localization.GetString("globalCaptionVConnectionTree");
            var vTabs = new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>();
            vTabs.Add(vInnerCornerTab);
            vTabs.Add(vOuterCornerTab);

            // Starts visible only when isVisibleTreeOrTab is true; VisibilityChanged keeps that
            // limit.
            var vConnectionNode = new TreeViewNodeProvider(vNodeHheader, vTabs, "LOutterCornerInner")
            {
                ImageResourceName = TreeImagesBasePathPartConf +
                (GLOBAL_STATE.IsSteelTool() ? "VConnectionTree.png" : sheathType + @"paneling V connection.png"),
                Data = partConfigurationVm.VConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            TreeNodes.Add(vConnectionNode);


            // Start-end connection tab; it starts with the same visibility limit as the L, V and T
            // nodes, while the two free end tabs start without that limit.
            var freeStartEndInnerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionStartEndConnection"),
                @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\EndConnection\Start-End-Connection-Inner\",
                "EndConnectionTree_Tab1")
            {
                Data = partConfigurationVm.FreeEndConnectionSettings.StartEndConnectionSheatingSettings,
                IsVisible = isVisibleTreeOrTab
            };

            // Caption comes from FramingLocalizationUtils here, while the next tab uses
            // Ac.Mui.Localization.
            var totallyFreeStartTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSingleSettingsTabSingleLayer",
                FramingLocalizationUtils.GetString("globalCaptionFreeEndStart"),
                @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\EndConnection\Free-End-Outer-Inner\",
                "EndConnectionTree_Tab3")
            {
                Data = partConfigurationVm.FreeEndConnectionSettings.FreeEndConnectionSheatingSettings
            };

            var totallyFreeEndTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSingleSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionFreeEndEnd"),
                @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\EndConnection\Free-End-End-Outer-Inner\",
                "EndConnectionTree_Tab4")
            {
                Data = partConfigurationVm.FreeEndConnectionSettings.FreeEndEndConnectionSheatingSettings
            };

            var freeConnectionHeader = Ac.Mui.Localization.GetString("globalCaptionFreeEndConnection");
            var freeConnectionTabs = new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>();

            // Tab order in the free end node: start-end, free start, free end.
            freeConnectionTabs.Add(freeStartEndInnerTab);
            freeConnectionTabs.Add(totallyFreeStartTab);
            freeConnectionTabs.Add(totallyFreeEndTab);

            // The free end node itself has no host-type visibility limit; only its start-end tab
            // has one.
            var freeConnectionNode = new TreeViewNodeProvider(freeConnectionHeader, freeConnectionTabs, "FConnection")
            {
                ImageResourceName = TreeImagesBasePathPartConf +
                (GLOBAL_STATE.IsSteelTool() ? "EndConnectionTree.png" : sheathType + @"paneling end connection.png"),
                Data = partConfigurationVm.FreeEndConnectionSettings
            };
            TreeNodes.Add(freeConnectionNode);


            // T connection has one tab bound to TConnectionSettings.
            var tConnectionTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionTConnection"),
                @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\T\",
                "TConnectionTree_Tab1")
            {
                Data = partConfigurationVm.TConnectionSettings
            };
            var tConnectionNodeHheader = Ac.Mui.Localization.GetString("globalCaptionTConnection");
            var tConnectionTabs = new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>();
            tConnectionTabs.Add(tConnectionTab);
            // Hidden from the start when connection nodes are not allowed, like the L and V nodes.
            var tConnectionNode = new TreeViewNodeProvider(tConnectionNodeHheader, tConnectionTabs, "TConnection")
            {
                ImageResourceName = TreeImagesBasePathPartConf +
                (GLOBAL_STATE.IsSteelTool() ? "TConnectionTree.png" : sheathType + @"paneling T connection.png"),
                Data = partConfigurationVm.TConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            TreeNodes.Add(tConnectionNode);

            // CNC nailing tab is set up by properties rather than constructor arguments, with its
            // caption from the same key as the node header.
            var cncNailing = new CncNailingTab();
            cncNailing.DisplayName = Ac.Mui.Localization.GetString("globalCaptionPartCncNailing");
            cncNailing.Data = partConfigurationVm.CncNailingSettings;

            var cncNailingNodeHheader = Ac.Mui.Localization.GetString("globalCaptionPartCncNailing");
            var cncNailingTabs = new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>();
            cncNailingTabs.Add(cncNailing);
            // Node Data is the layout settings while its tab edits CncNailingSettings. Its
            // visibility comes only from OPEN_ALL_TREE here, and the VisibilityChanged handler
            // never changes it.
            var cncNailingNode = new TreeViewNodeProvider(cncNailingNodeHheader, cncNailingTabs, "SheathingCncNailing")
            {
                ImageResourceName = TreeImagesBasePathPartConf +
                (GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : sheathType + @"paneling layout.png"),
                Data = partConfigurationVm.SheatingLayoutSettings,
                IsVisible = GLOBAL_SETTINGS.OPEN_ALL_TREE
            };
            TreeNodes.Add(cncNailingNode);


            // Runs after every node has its tabs, so each node sets up its list items from its
            // full tab collection.
            TreeNodes.ForEachExt(x => x.SetVerticalListViewItems());

            // Every node and tab is visible by default unless set above; from here, each
            // VisibilityChanged event overwrites their visibility from the event's settings. The
            // handler is attached only after the tree is built and is never removed.
            partConfigurationVm.VisibilityChanged += delegate (object sender, PartConfigurationVM.VisibilityChangedEventArgs args)
            {
                var settings = args.VisibilitySettings;
                sheathingDimensions.IsVisible = settings.IsSheathingDimensionsVisible;

                layoutNode.IsVisible = settings.IsSheathingLayoutVisible;
                divisionProfile.IsVisible = settings.IsDivisionProfileVisible;
                markNode.IsVisible = settings.IsMarkSettingsVisible;
                additionalOpeningOffsets.IsVisible = settings.IsOpeningVisible;

                // ANDing with isVisibleTreeOrTab keeps L, V and T hidden for non-wall frames when
                // OPEN_ALL_TREE is off. Example: floor frame, OPEN_ALL_TREE false,
                // IsLConnectionVisible true gives false.
                lConnectionNode.IsVisible = isVisibleTreeOrTab && settings.IsLConnectionVisible;
                lOuterCornerTab.IsVisible = settings.IsLConnectionOuterCornerVisible;
                lInnerCornerTab.IsVisible = settings.IsLConnectionInnerCornerVisible;

                vConnectionNode.IsVisible = isVisibleTreeOrTab && settings.IsVConnectionVisible;
                vOuterCornerTab.IsVisible = settings.IsVConnectionOuterCornerVisible;
                vInnerCornerTab.IsVisible = settings.IsVConnectionInnerCornerVisible;

                tConnectionNode.IsVisible = isVisibleTreeOrTab && settings.IsTConnectionVisible;

                freeConnectionNode.IsVisible = settings.IsEndConnectionVisible;
                // Only the start-end tab inside the free end node carries the host-type limit; the
                // node and the two free end tabs follow the settings alone.
                freeStartEndInnerTab.IsVisible = isVisibleTreeOrTab && settings.IsStartEndConnectionVisible;
                totallyFreeStartTab.IsVisible = settings.IsFreeStartConnectionVisible;
                totallyFreeEndTab.IsVisible = settings.IsFreeEndConnectionVisible;
            };
        }

        /// <summary>
        /// Sheathing version of the tree: most nodes carry an inner and an outer sheathing tab,
        /// each bound to the matching half of a settings object. It adds the same ten kinds of node
        /// in the same order as the part builder, using the sheathing image base path and
        /// "sheathing" file names, and wires VisibilityChanged so that tab visibility also depends
        /// on which sheathing layers are visible.
        /// </summary>
        private void InitTabsSheathingConfiguration(SheathingConfigurationVM sheathingConfigVm, bool isVisibleTreeOrTab)
        {
            // Init static display attrs
            sheathingConfigVm.SheatingDimensionSettings.InitDisplayAttributes(false);
            // The boolean arguments differ per settings object: false for dimensions and L
            // connection, true for V connection; the other settings take none.
            sheathingConfigVm.LConnectionSettings.InitDisplayAttributes(false);
            sheathingConfigVm.VConnectionSettings.InitDisplayAttributes(true);
            sheathingConfigVm.TConnectionSettings.InitDisplayAttributes();
            sheathingConfigVm.FreeEndConnectionSettings.InitDisplayAttributes();
            sheathingConfigVm.SheatingLayoutSettings.InitDisplayAttributes();
            sheathingConfigVm.SheatingMarkSettings.InitDisplayAttributes();
            sheathingConfigVm.AdditionalOpeningOffsets.InitDisplayAttributes();

            // Same file name prefix as in the part builder: "floor ", "roof " or empty; example:
            // floor frame without steel tool gives "floor sheathing layout.png".
            var sheathType = "";
            if (GLOBAL_STATE.FRAME_HOST_TYPE == Classes.DataClasses.FrameHostType.FloorFrame)
                sheathType = "floor ";
            if (GLOBAL_STATE.FRAME_HOST_TYPE == Classes.DataClasses.FrameHostType.RoofFrame)
                sheathType = "roof ";

            // Unlike the part builder, this dimensions tab has its own type and is also hidden by
            // VisibilityChanged together with its node.
            var sheathingTabProvider = new SheatingDimensionsTabProvider
            {
                Data = sheathingConfigVm.SheatingDimensionSettings
            };

            var sheathingDimensionsHeader = Ac.Mui.Localization.GetString("globalCaptionSheatingDimensions");
            var sheathingDimensionsTabs = new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>();
            sheathingDimensionsTabs.Add(sheathingTabProvider);
            var sheathingDimensions = new TreeViewNodeProvider(sheathingDimensionsHeader, sheathingDimensionsTabs, "SheatingDimensions")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf +
                (GLOBAL_STATE.IsSteelTool() ? "SheathingDimensionsTree.png" : sheathType + @"sheathing dimensions.png"),
                Data = sheathingConfigVm.SheatingDimensionSettings
            };
            TreeNodes.Add(sheathingDimensions);

            // Layout and division profile tabs share the same InnerSheathing and OuterSheathing
            // objects, so both nodes edit the same layout data.
            var layoutInnerTabProvider = new SheatingLayoutInnerTabProvider
            {
                Data = sheathingConfigVm.SheatingLayoutSettings.InnerSheathing
            };
            var layoutOuterTabProvider = new SheatingLayoutOuterTabProvider
            {
                Data = sheathingConfigVm.SheatingLayoutSettings.OuterSheathing
            };
            // Division profile tabs are separate instances from the layout tabs, so each node's
            // tabs can be shown or hidden on their own.
            var divisionProfileInnerTabProvider = new DivisionProfileInnerTabProvider()
            {
                Data = sheathingConfigVm.SheatingLayoutSettings.InnerSheathing
            };
            var divisionProfileOuterTabProvider = new DivisionProfileOuterTabProvider()
            {
                Data = sheathingConfigVm.SheatingLayoutSettings.OuterSheathing
            };

            var sheathingLayoutHeader = Ac.Mui.Localization.GetString("globalCaptionSheathingLayout");
            var sheathingLayoutTabs = new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>();
            sheathingLayoutTabs.Add(layoutInnerTabProvider);
            sheathingLayoutTabs.Add(layoutOuterTabProvider);

            // Layout node: inner tab first, then outer.
            var layoutNode = new TreeViewNodeProvider(sheathingLayoutHeader, sheathingLayoutTabs, "SheathingLayout")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf +
                (GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : sheathType + @"sheathing layout.png"),
                Data = sheathingConfigVm.SheatingLayoutSettings
            };
            TreeNodes.Add(layoutNode);

            var divisionProfileHeader = Ac.Mui.Localization.GetString("globalCaptionDivisionProfile");
            var divisionProfileTabs = new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>();
            divisionProfileTabs.Add(divisionProfileInnerTabProvider);
            divisionProfileTabs.Add(divisionProfileOuterTabProvider);

            // With the steel tool the division profile node reuses the layout tree image.
            var divisionProfileNode = new TreeViewNodeProvider(divisionProfileHeader, divisionProfileTabs, "DivisionProfile")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf +
                (GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : sheathType + @"sheathing division profile.png"),
                Data = sheathingConfigVm.SheatingLayoutSettings
            };
            TreeNodes.Add(divisionProfileNode);

            // Mark tabs bind to the inner and outer halves of SheatingMarkSettings.
            var markInnerTab = new SheatingMarkInnerTabProvider()
            {
                Data = sheathingConfigVm.SheatingMarkSettings.InnerSheathing
            };
            var markOuterTab = new SheatingMarkOuterTabProvider()
            {
                Data = sheathingConfigVm.SheatingMarkSettings.OuterSheathing
            };

            var sheathingMarkHeader = Ac.Mui.Localization.GetString("globalCaptionSheathingMark");
            var sheathingMarkTabs = new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>();
            sheathingMarkTabs.Add(markInnerTab);
            sheathingMarkTabs.Add(markOuterTab);

            var markNode = new TreeViewNodeProvider(sheathingMarkHeader, sheathingMarkTabs, "SheathingMark")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf +
                (GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : sheathType + @"sheathing mark settings.png"),
                Data = sheathingConfigVm.SheatingMarkSettings
            };
            TreeNodes.Add(markNode);


            // Opening offset tabs bind to the inner and outer halves of AdditionalOpeningOffsets,
            // the object the opening node also holds.
            var offsetInner = new AdditionalOpeningOffsetInnerTabProvider()
            {
                Data = sheathingConfigVm.AdditionalOpeningOffsets.InnerSheathing
            };
            var offsetOuter = new AdditionalOpeningOffsetOutterTabProvider()
            {
                Data = sheathingConfigVm.AdditionalOpeningOffsets.OuterSheathing
            };

            var headerAdditionalOpeningsHeader = Ac.Mui.Localization.GetString("globalCaptionOpening");
            var headerAdditionalOpeningsTabs = new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>();
            headerAdditionalOpeningsTabs.Add(offsetInner);
            headerAdditionalOpeningsTabs.Add(offsetOuter);

            var additionalOpeningOffsets = new TreeViewNodeProvider(headerAdditionalOpeningsHeader, headerAdditionalOpeningsTabs, "Opening")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf +
                (GLOBAL_STATE.IsSteelTool() ? "OpeningTree.png" : sheathType + @"sheathing opening.png"),
                Data = sheathingConfigVm.AdditionalOpeningOffsets
            };
            TreeNodes.Add(additionalOpeningOffsets);


            // Four L connection tabs, one for each pairing of outer or inner corner with inner or
            // outer sheathing.
            var lOuterCornerInnerTab = new LOutterCornerInnerTabProvider
            {
                Data = sheathingConfigVm.LConnectionSettings.OuterCornerInnerSheatingSettings
            };
            var lOuterCornerOuterTab = new LOuterCornerOuterTabProvider
            {
                Data = sheathingConfigVm.LConnectionSettings.OuterCornerOuterSheatingSettings
            };
            var lInnerCornerOuterTab = new LInnerCornerOuterTabProvider
            {
                Data = sheathingConfigVm.LConnectionSettings.InnerCornerOuterSheatingSettings
            };
            var lInnerCornerInnerTab = new LInnerCornerInnerTabProvider
            {
                Data = sheathingConfigVm.LConnectionSettings.InnerCornerInnerSheatingSettings
            };

            // Despite the local name, this tab binds to TConnectionSettings.Settings and is the
            // only tab of the T connection node.
            var tabLConnection = new ConnectionTabProvider
            {
                Data = sheathingConfigVm.TConnectionSettings.Settings
            };

            var lConnectionHeader = Ac.Mui.Localization.GetString("globalCaptionLConnection");
            var lConnectionTabs = new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>();
            // Order: both inner sheathing tabs first (outer corner, inner corner), then both outer
            // sheathing tabs in the same corner order.
            lConnectionTabs.Add(lOuterCornerInnerTab);
            lConnectionTabs.Add(lInnerCornerInnerTab);
            lConnectionTabs.Add(lOuterCornerOuterTab);
            lConnectionTabs.Add(lInnerCornerOuterTab);

            // Starts hidden when connection nodes are not allowed for this host; VisibilityChanged
            // keeps that limit.
            var lConnectionNode = new TreeViewNodeProvider(lConnectionHeader, lConnectionTabs, "LOutterCornerInner")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf +
                (GLOBAL_STATE.IsSteelTool() ? "LConnectionTree.png" : sheathType + @"sheathing L connection.png"),
                Data = sheathingConfigVm.LConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            TreeNodes.Add(lConnectionNode);

            // V connection tabs use the generic image tab provider with images from the sheathing
            // V folders; the last argument differs per corner and layer.
            var vOuterCornerInnerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab",
                Ac.Mui.Localization.GetString("globalCaptionOuterInnerSheating"),
                @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Inner-Sheating\",
                "LConnectionTree_Tab1")
            {
                Data = sheathingConfigVm.VConnectionSettings.OuterCornerInnerSheatingSettings
            };
            var vOuterCornerOuterTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab",
                Ac.Mui.Localization.GetString("globalCaptionOuterOutterSheating"),
                @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Outer-Sheating\",
                "LConnectionTree_Tab3")
            {
                Data = sheathingConfigVm.VConnectionSettings.OuterCornerOuterSheatingSettings
            };
            var vInnerConerOuterTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab",
                Ac.Mui.Localization.GetString("globalCaptionInnerOuterSheating"),
                @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Outer-Sheating\",
                "LConnectionTree_Tab4")
            {
                Data = sheathingConfigVm.VConnectionSettings.InnerCornerOuterSheatingSettings
            };
            var vInnerCornerInnerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab",
                Ac.Mui.Localization.GetString("globalCaptionInnerInnerSheating"),
                @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Inner-Sheating\",
                "LConnectionTree_Tab2")
            {
                Data = sheathingConfigVm.VConnectionSettings.InnerCornerInnerSheatingSettings
            };

            var vNodeHheader = Ac.Mui.Localization.GetString("globalCaptionVConnectionTree");
            var tabs = new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>();
            // Same order as the L node: inner sheathing tabs first, then outer sheathing tabs.
            tabs.Add(vOuterCornerInnerTab);
            tabs.Add(vInnerCornerInnerTab);
            tabs.Add(vOuterCornerOuterTab);
            tabs.Add(vInnerConerOuterTab);

            var vConnectionNode = new TreeViewNodeProvider(vNodeHheader, tabs, "LOutterCornerInner")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf +
                (GLOBAL_STATE.IsSteelTool() ? "VConnectionTree.png" : sheathType + @"sheathing V connection.png"),
                Data = sheathingConfigVm.VConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            TreeNodes.Add(vConnectionNode);

            // Both start-end tabs start hidden when connection nodes are not allowed; the two free
            // end tabs do not.
            var freeStartEndInnerTab = new FreeStartEndInner
            {
                Data = sheathingConfigVm.FreeEndConnectionSettings.StartEndConnectionInnerSheatingSettings,
                IsVisible = isVisibleTreeOrTab
            };
            var freeStartEndOuterTab = new FreeStartEndOuter
            {
                Data = sheathingConfigVm.FreeEndConnectionSettings.StartEndConnectionOuterSheatingSettings,
                IsVisible = isVisibleTreeOrTab
            };
            // Free start and free end tabs have their own provider types and bind to
            // FreeEndConnectionSheatingSettings and FreeEndEndConnectionSheatingSettings.
            var totallyFreeStartTabProvider = new FreeEndStartTabProvider
            {
                Data = sheathingConfigVm.FreeEndConnectionSettings.FreeEndConnectionSheatingSettings
            };
            var totallyFreeEndTabProvider = new FreeEndEndTabProvider
            {
                Data = sheathingConfigVm.FreeEndConnectionSettings.FreeEndEndConnectionSheatingSettings
            };

            var fConnectionHeader = Ac.Mui.Localization.GetString("globalCaptionFreeEndConnection");
            var fConnectionTabs = new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>();
            fConnectionTabs.Add(freeStartEndInnerTab);
            fConnectionTabs.Add(freeStartEndOuterTab);
            fConnectionTabs.Add(totallyFreeStartTabProvider);
            fConnectionTabs.Add(totallyFreeEndTabProvider);

            // Free end node: inner and outer start-end tabs, then free start, then free end.
            var fConnectionNode = new TreeViewNodeProvider(fConnectionHeader, fConnectionTabs, "FConnection")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf +
                (GLOBAL_STATE.IsSteelTool() ? "EndConnectionTree.png" : sheathType + @"sheathing end connection.png"),
                Data = sheathingConfigVm.FreeEndConnectionSettings
            };
            TreeNodes.Add(fConnectionNode);

            var tConnectionNodeHeader = Ac.Mui.Localization.GetString("globalCaptionTConnection");
            var tConnectionNodeTabs = new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>();
            tConnectionNodeTabs.Add(tabLConnection);

            // Carries the tab built above from TConnectionSettings.Settings, with the same
            // host-type limit as L and V.
            var tConnectionNode = new TreeViewNodeProvider(tConnectionNodeHeader, tConnectionNodeTabs, "TConnection")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf +
                (GLOBAL_STATE.IsSteelTool() ? "TConnectionTree.png" : sheathType + @"sheathing T connection.png"),
                Data = sheathingConfigVm.TConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            TreeNodes.Add(tConnectionNode);

            // Unlike the part builder, the tab keeps its default display name; only Data is set.
            var cncNailing = new CncNailingTab()
            {
                Data = sheathingConfigVm.CncNailingSettings
            };

            var cncNailingHeader = Ac.Mui.Localization.GetString("globalCaptionSheathingCncNailing");
            var cncNailingTabs = new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>();
            cncNailingTabs.Add(cncNailing);
            // As in the part builder, node Data is the layout settings, and visibility comes only
            // from OPEN_ALL_TREE and is not changed by VisibilityChanged.
            var cncNailingNode = new TreeViewNodeProvider(cncNailingHeader, cncNailingTabs, "SheathingCncNailing")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf +
                (GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : sheathType + @"sheathing layout.png"),
                Data = sheathingConfigVm.SheatingLayoutSettings,
                IsVisible = GLOBAL_SETTINGS.OPEN_ALL_TREE
            };
            TreeNodes.Add(cncNailingNode);

            // Runs once all nodes are added, so each node sets up list items from its final tabs.
            TreeNodes.ForEachExt(x => x.SetVerticalListViewItems());

            // Overwrites visibility on each event; tab visibility combines the layer flags with
            // the connection flags. The CNC nailing node is not handled here.
            sheathingConfigVm.VisibilityChanged += delegate (object sender, SheathingConfigurationVM.VisibilityChangedEventArgs args)
            {
                var settings = args.VisibilitySettings;
                // The dimensions tab and node follow the same flag.
                sheathingTabProvider.IsVisible = settings.IsSheathingDimensionsVisible;
                sheathingDimensions.IsVisible = settings.IsSheathingDimensionsVisible;

                layoutNode.IsVisible = settings.IsSheathingLayoutVisible;
                layoutInnerTabProvider.IsVisible = settings.IsInnerSheathingVisible;
                layoutOuterTabProvider.IsVisible = settings.IsOuterSheathingVisible;
                divisionProfileNode.IsVisible = settings.IsDivisionProfileVisible;
                divisionProfileInnerTabProvider.IsVisible = settings.IsInnerSheathingVisible;
                divisionProfileOuterTabProvider.IsVisible = settings.IsOuterSheathingVisible;
                markNode.IsVisible = settings.IsMarkSettingsVisible;
                markInnerTab.IsVisible = settings.IsInnerSheathingVisible;
                markOuterTab.IsVisible = settings.IsOuterSheathingVisible;
                additionalOpeningOffsets.IsVisible = settings.IsOpeningVisible;
                offsetInner.IsVisible = settings.IsInnerSheathingVisible;
                offsetOuter.IsVisible = settings.IsOuterSheathingVisible;

                lConnectionNode.IsVisible = isVisibleTreeOrTab && settings.IsLConnectionVisible;
                // Example: inner visible, outer hidden, L outer corner visible gives the
                // outer-corner inner-sheathing tab shown and the outer-corner outer-sheathing tab
                // hidden.
                lOuterCornerInnerTab.IsVisible = settings.IsInnerSheathingVisible && settings.IsLConnectionOuterCornerVisible;
                lInnerCornerInnerTab.IsVisible = settings.IsInnerSheathingVisible && settings.IsLConnectionInnerCornerVisible;
                lOuterCornerOuterTab.IsVisible = settings.IsOuterSheathingVisible && settings.IsLConnectionOuterCornerVisible;
                lInnerCornerOuterTab.IsVisible = settings.IsOuterSheathingVisible && settings.IsLConnectionInnerCornerVisible;

                vConnectionNode.IsVisible = isVisibleTreeOrTab && settings.IsVConnectionVisible;
                vOuterCornerInnerTab.IsVisible = settings.IsInnerSheathingVisible && settings.IsVConnectionOuterCornerVisible;
                vInnerCornerInnerTab.IsVisible = settings.IsInnerSheathingVisible && settings.IsVConnectionInnerCornerVisible;
                vOuterCornerOuterTab.IsVisible = settings.IsOuterSheathingVisible && settings.IsVConnectionOuterCornerVisible;
                vInnerConerOuterTab.IsVisible = settings.IsOuterSheathingVisible && settings.IsVConnectionInnerCornerVisible;

                fConnectionNode.IsVisible = settings.IsEndConnectionVisible;
                // Start-end tabs need the host-type limit, the start-end flag and their own layer
                // flag all true.
                freeStartEndInnerTab.IsVisible = isVisibleTreeOrTab && settings.IsStartEndConnectionVisible && settings.IsInnerSheathingVisible;
                freeStartEndOuterTab.IsVisible = isVisibleTreeOrTab && settings.IsStartEndConnectionVisible && settings.IsOuterSheathingVisible;
                totallyFreeStartTabProvider.IsVisible = settings.IsFreeStartConnectionVisible;
                totallyFreeEndTabProvider.IsVisible = settings.IsFreeEndConnectionVisible;
                // T node keeps the host-type limit, like L and V.
                tConnectionNode.IsVisible = isVisibleTreeOrTab && settings.IsTConnectionVisible;
            };
        }

        /// <summary>
        /// Refreshes tab images for every tab in the tree by calling a method named
        /// RefreshTabImages, found by reflection, with the current configuration. It runs once from
        /// InitTabs and then on every PropertyChanged of the configuration, whatever property
        /// changed. Errors are caught both per tab and around the whole loop, so a failing tab is
        /// skipped and the caller never sees an exception.
        /// </summary>
        private void SettingsChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // TreeNodes is empty until a builder has run, so a call before that does nothing.
                foreach (var item in TreeNodes)
                {
                    // Every tab of every node is checked, whether or not it is visible.
                    foreach (var tab in item.TabsProvider)
                    {
                        // The per-tab try/catch lets the remaining tabs refresh when one throws.
                        try
                        {
                            // Looks up a public instance method by name only; tabs without one are
                            // skipped. Several overloads with this name make GetMethod throw,
                            // which the catch below swallows.
                            var method = tab.GetType().GetMethod("RefreshTabImages");
                            // Null means the tab type has no public RefreshTabImages.
                            if (method != null)
                            {
                                // A matching method with no parameters makes GetParameters()[0]
                                // throw, and that tab is skipped by the catch.
                                if (method.GetParameters()[0].ParameterType == typeof(PartConfigurationVM) ||
                                    method.GetParameters()[0].ParameterType == typeof(SheathingConfigurationVM))
                                {
                                    // The configuration is passed as the only argument, so only
                                    // methods whose one parameter is a part or sheathing
                                    // configuration are called.
                                    method.Invoke(tab, new object[] { EffectiveConfigurationVm });
                                }
                            }

                        }
                        catch
                        {
                            // Pass
                        }
                    }
                }
            }
            catch
            {
                // Pass
            }
        }

    }
}
