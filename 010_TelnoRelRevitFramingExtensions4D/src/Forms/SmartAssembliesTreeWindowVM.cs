/*
 * Builds the settings tree for the smart assemblies window and keeps each tab's preview images in
 * step with the current settings. The view model attaches one refresh handler to change events on
 * the settings object and several of its sub-settings. It then fills TreeNodes with four nodes
 * holding tab providers and runs the refresh once. Each refresh walks every node's tabs and,
 * through reflection, calls any public RefreshTabImages method with the settings. Each provider
 * rebuilds an image path by appending short suffixes to a base name according to the chosen
 * options. Exceptions during a refresh are swallowed, so a failing tab keeps its previous image.
 */
using TelnoRel.CommonControls.UI.TreeConfiguration.Classes;
using TelnoRel.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TelnoRel.Revit.FramingExtensions4D.Forms;
using TelnoRel.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using TelnoRel.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using TelnoRel.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using TelnoRel.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB;
using System.ComponentModel;

namespace TelnoRel.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// The base class receives the settings through its constructor; this class adds the event
    /// wiring and the tree contents.
    /// </summary>
    public class SmartAssembliesTreeWindowVM : TreeWindowVM
    {
        public Document ProjectDocument { get; set; }
        private SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();

        /// <summary>
        /// The setter only swaps the reference. The constructor's subscriptions stay on the object
        /// passed there, while each refresh reads whatever SAS holds at that moment.
        /// </summary>
        public SmartAssembliesSettingsVM SAS
        {
            get
            {
                return _sas;
            }

            set
            {
                _sas = value;
            }
        }

        /// <summary>
        /// The aggregator is handed to the settings object before any handler is attached. All
        /// subscriptions are made before InitTabs, whose final refresh then sees the complete
        /// settings.
        /// </summary>
        public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas, Prism.Events.IEventAggregator eventAggregator = null) : base(sas)
        {
            // eventAggregator is optional; when the caller passes nothing, null is stored on the
            // settings object.
            sas._eventAggregator = eventAggregator;
            _sas = sas;
            // Any PropertyChanged raised by the settings object itself triggers a full refresh of
            // every tab image.
            _sas.PropertyChanged += SettingsChangeed;

            // If reaching the priority collection throws, the subscription is skipped and
            // construction carries on. The common-dimensioning tab then refreshes only when one of
            // the other subscribed events fires.
            try
            {
                _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
            }
            catch
            {

            }

            // The visibility settings are wired to their own handler, not to this window's
            // refresh, so changes there do not by themselves rebuild any tab image.
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;

            _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;
            // Only the priority items present at this moment get the handler; an item added to the
            // list later raises no refresh through it.
            _sas.DimesnionPrioritys.Priority.ForEach(x => x.PropertyChanged += SettingsChangeed);
            _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;

            InitTabs();
        }

        /// <summary>
        /// Creates each tab provider once and groups them into nodes. The refresh later reaches
        /// these same instances through TreeNodes and updates their image properties in place.
        /// </summary>
        private void InitTabs()
        {
            CommonDimensioningInViewTabProvider cdtab = new CommonDimensioningInViewTabProvider();
            DimensioningRulesTabProvider drtab = new DimensioningRulesTabProvider();
            NonStandartCutsTabProvider ncstab = new NonStandartCutsTabProvider();
            StandartCutsTabProvider sctab = new StandartCutsTabProvider();
            OpeningsTabProvider otab = new OpeningsTabProvider();
            MeSlitOnEqualityTabProvider msotab = new MeSlitOnEqualityTabProvider();
            SmartDimensioningTabProvider sdtab = new SmartDimensioningTabProvider();

            // The geometry node holds six tabs in this order, and the refresh visits them in the
            // same order.
            TreeViewNodeProvider geometryNode =
                new TreeViewNodeProvider
                ("Main Element Geometry", 
                    new ObservableCollectionEx<ITreeViewTabProvider>()
                    {
                        cdtab,
                        drtab,
                        ncstab,
                        sctab,
                        otab,
                        msotab
                    },
                    "MainElementGeometry")
                {
                    ImageResourceName = @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\MainGeometry.png"
                };

            TreeViewNodeProvider smartDimensionNode =
                new TreeViewNodeProvider
                ("Smart Dimensions",
                    new ObservableCollectionEx<ITreeViewTabProvider>()
                    {
                        sdtab
                    },
                    "SmartDimensions")
                {
                    ImageResourceName = @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\SmartDimensions.png"
                };

            // Nodes are appended to TreeNodes in the order geometry, smart dimensions,
            // dimensioning priority, note positioning, which is also the order SettingsChangeed
            // walks them.
            this.TreeNodes.Add(geometryNode);
            this.TreeNodes.Add(smartDimensionNode);


            DimensionPriorityTabProvider pmtab = new DimensionPriorityTabProvider();
            TreeViewNodeProvider priorityDimensioningNode =
                   new TreeViewNodeProvider
                   ("Dimensioning Priority & Notes",
                       new ObservableCollectionEx<ITreeViewTabProvider>()
                       {
                        pmtab
                       },
                       "DimPriority")
                   {
                       ImageResourceName = @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\DimensioningPriority.png"  
                   };

            this.TreeNodes.Add(priorityDimensioningNode);
            NotePositioningTabProvider npostab = new NotePositioningTabProvider();
            TreeViewNodeProvider noteDimensioningNode =
                   new TreeViewNodeProvider
                   ("Note Positioning",
                       new ObservableCollectionEx<ITreeViewTabProvider>()
                       {
                        npostab
                       },
                       "DimPriority")
                   {
                       ImageResourceName = @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\NotePositioning.png"
                   };
            this.TreeNodes.Add(noteDimensioningNode);

            // Null sender and arguments are acceptable because the handler reads neither. This
            // first call sets the variable tab images from the settings as they stand at
            // construction.
            SettingsChangeed(null, null);
        }
        /// <summary>
        /// Shared handler for every subscribed event. The method is looked up by name at runtime,
        /// so a provider with no public RefreshTabImages is skipped by the null-conditional call. A
        /// provider whose method needs other arguments, or whose lookup throws, is skipped by the
        /// inner catch, and the loop moves on to the next tab.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // The outer catch ends the whole pass without any effect if enumerating the nodes
                // or their tab collections throws.
                foreach (TreeViewNodeProvider treenode in this.TreeNodes)
                {
                    foreach (ITreeViewTabProvider item in treenode.TabsProvider)
                    {
                        try
                        {
                            // this.SAS is passed rather than the constructor argument, so a
                            // settings object assigned through the property later is what the tabs
                            // read.
                            item.GetType().GetMethod("RefreshTabImages")?.Invoke(item, new object[] { this.SAS });
                        }
                        catch
                        { }
                    }
                }
            }
            catch
            {
            }
        }

    }

    /// <summary>
    /// Unlike the other providers, this one varies its side image (TabOutterImage) and keeps its
    /// inner image fixed at the constructor value.
    /// </summary>
    public class DimensionPriorityTabProvider : TreeViewTabProviderBase
    {
        public DimensionPriorityTabProvider()
        {
            this.TAG = "DimensioningPriority";

            this.DisplayName = "Dimensioning Priority and Notes";
            this.TabOutterImage = @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\DimensionPrioritySide.png";
            this.TabInnerImage = @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tabs\DimensioningPriority.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "DimensionPrioritySide";

                // If reading the priority list throws, this inner catch keeps the base name, so
                // the side image still falls back to DimensionPrioritySide.png.
                try
                {
                    // Find returns the first item with IsSelected set, or null when none is. With
                    // no selection, the name stays the base name. Example: a selected
                    // HostedSteelElements item gives DimensionPrioritySideHE.png, the same file as
                    // HostedElements.
                    PriorityItemOnOff<DimensionableItemType> priority =
                        settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected);

                    if (priority != null)
                    {
                        // Item values not listed in this switch leave the base name unchanged.
                        switch (priority.Item)
                        {
                            case DimensionableItemType.HostedElements:
                            case DimensionableItemType.HostedSteelElements:
                                imageName += "HE";
                                break;
                            case DimensionableItemType.Openings:
                                imageName += "OO";
                                break;
                            case DimensionableItemType.ClosedLoopHoles:
                                imageName += "HH";
                                break;
                            case DimensionableItemType.TotalDimenison:
                                imageName += "TD";
                                break;
                            case DimensionableItemType.CutOpeningByDepth:
                                imageName += "SC";
                                break;
                            case DimensionableItemType.CutOpeningNonStandart:
                                imageName += "NC";
                                break;
                            case DimensionableItemType.HostedMasses:
                                imageName += "WS";
                                break;
                            case DimensionableItemType.CutHole:
                                imageName += "PC";
                                break;
                            case DimensionableItemType.Rebar:
                                imageName += "RB";
                                break;
                        }
                    }
                }
                catch
                {

                }

                // Built as a pack URI in the same form the constructor uses, so an unchanged name
                // reproduces the initial side image.
                this.TabOutterImage = @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\"
                    + imageName + ".png";
            }
            catch
            {
            }
        }
    }

    public class NotePositioningTabProvider : TreeViewTabProviderBase
    {

        public NotePositioningTabProvider()
        {
            this.TAG = "NotesPositioning";

            this.DisplayName = "Note Positioning";
            this.TabOutterImage = @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\NotePositioningSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "NotePositioning";
                // The four side flags count only while PutNoteUnderlines is on. They are appended
                // in the fixed order T, B, L, R, so each combination maps to one file name.
                // Example: with underlines on, top and right set, and corners joined, the result
                // is NotePositioningTRC.png.
                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop)
                        imageName += "T";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom)
                        imageName += "B";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft)
                        imageName += "L";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight)
                        imageName += "R";
                }

                // The corner flag is read regardless of the underline switch, so with underlines
                // off and corners joined the file is NotePositioningC.png.
                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
                    imageName += "C";

                imageName += ".png";

                
                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" +
                    imageName;
            }
            catch
            {

            }
        }
    }

    public class OpeningsSettings
    {
        string CurrentNode = "Main";
        string CurrentTab = "InView";

        public OpeningsSettings()
        {

        }
    }

    public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
    {
        public CommonDimensioningInViewTabProvider()
        {
            this.TAG = "CommonDimensioningInView";

            this.DisplayName = "Common Dimensioning in View";

            this.TabOutterImage = @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\CommonDimensioningSide.png";

        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "CommonDimensioning";

                // Front, Side and Back are independent checks appended in that order. All false
                // leaves CommonDimensioning.png; front and back only gives
                // CommonDimensioningFB.png.
                if (settings.MainElementPriorities.Front())
                    imageName += "F";

                if (settings.MainElementPriorities.Side())
                    imageName += "S";

                if (settings.MainElementPriorities.Back())
                    imageName += "B";

                imageName += ".png";

                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + 
                    imageName;
            }
            catch
            {

            }
        }
    }

    public class DimensioningRulesTabProvider : TreeViewTabProviderBase
    {
        public DimensioningRulesTabProvider()
        {
            this.TAG = "DimensioningRules";

            this.DisplayName = "Dimensioning Rules";

            this.TabOutterImage = @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\DimensioningRulesSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "DimensioningRules";

                // Top Left Rule 
                if (settings.PositioningRule == DimensionPositioningRules.TopLeft)
                    imageName += "TL";

                // Any positioning rule other than TopLeft and NoRule adds no suffix and selects
                // DimensioningRules.png.
                if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                    imageName += "NS";

                imageName += ".png";

                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + imageName;
            }
            catch
            {

            }
        }
    }

    public class NonStandartCutsTabProvider : TreeViewTabProviderBase
    {
        public NonStandartCutsTabProvider()
        {
            this.TAG = "NonStandartCuts";
            this.DisplayName = "NonStandardCuts";
            this.TabOutterImage = @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\NonStandartCutsSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "NonStandartCuts";

                // At most one rule suffix is added, and it comes before the join suffix. Example:
                // TopLeft with JoinNonStandartCuts set gives NonStandartCutsTLJ.png.
                if (settings.PositioningRule == DimensionPositioningRules.TopLeft)
                    imageName += "TL";

                else if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                    imageName += "NS";

                if (settings.JoinNonStandartCuts)
                    imageName += "J";

                imageName += ".png";

                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + imageName;
            }
            catch
            {

            }
        }

    }

    public class StandartCutsTabProvider : TreeViewTabProviderBase
    {
        public StandartCutsTabProvider()
        {
            this.TAG = "StandartCuts";
            this.DisplayName = "StandardCuts";
            this.TabOutterImage = @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\StandartCutsSide.png";
        }
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "StandartCuts";

                if (settings.PositioningRule == DimensionPositioningRules.TopLeft)
                    imageName += "TL";

                else if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                    imageName += "NS";

                // JoinStandartAndNonStandartCuts takes precedence. When it is set,
                // JoinStandartCuts is not consulted and the suffix is JALL instead of J; for
                // example, NoRule with both set gives StandartCutsNSJALL.png.
                if (settings.JoinStandartAndNonStandartCuts)
                    imageName += "JALL";

                else if (settings.JoinStandartCuts)
                    imageName += "J";

                imageName += ".png";

                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + imageName;
            }
            catch
            {

            }
        }
    }

    public class OpeningsTabProvider : TreeViewTabProviderBase
    {
        public OpeningsTabProvider()
        {
            this.TAG = "Openings";
            this.DisplayName = "Openings";
            this.TabOutterImage = @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\OpeningsSide.png";
        }
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "Openings";

                // Suffixes are built in the order rule, join, then size, so every file name ends
                // in DO or DC.
                if (settings.PositioningRule == DimensionPositioningRules.TopLeft)
                    imageName += "TL";

                else if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                    imageName += "NS";


                if (settings.JoinOpeningsInOneLine)
                    imageName += "J";



                // A value strictly greater than 4 selects DO; exactly 4 or less selects DC.
                // Example: NoRule, not joined and a value of 10 gives OpeningsNSDO.png, while the
                // same settings with 4 give OpeningsNSDC.png.
                if (settings.CutIsOpeningIfBiggerThen > 4)
                    imageName += "DO";
                else
                    imageName += "DC";

                imageName += ".png";

                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + imageName;
            }
            catch
            {

            }
        }
    }

    public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
    {
        public MeSlitOnEqualityTabProvider()
        {
            this.TAG = "MESlitOnEquality";
            this.DisplayName = "Split Dimensions on Equality";
            this.TabOutterImage = @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\JointDimensionsSide.png";
        }
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "JointDimensions";
               
                // Only one flag affects this image: when set, the file is JointDimensionsJ.png;
                // when cleared, JointDimensions.png. Changes reach this tab through the
                // constructor's subscription on MainElementSplitOnEquality.
                if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality)
                    imageName += "J";

                imageName += ".png";

                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + imageName;
            }
            catch
            {

            }
        }
    }

    public class SmartDimensioningTabProvider : TreeViewTabProviderBase
    {
        public SmartDimensioningTabProvider()
        {
            this.TAG = "SmartDimensioningTabTemplate";
            this.DisplayName = Ac.Mui.Localization.GetString("globalCaptionSmartDimensions");


            this.TabOutterImage = @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\SmartDimensionsSide.png";
            this.TabInnerImage = @"pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tabs\SmartDimensionsBottom.png";
        
        }
        /// <summary>
        /// The body is empty, so both images keep their constructor values. The reflective refresh
        /// still finds and calls this method without changing anything.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
           

        }
    }
}
