/*
 * Builds the tree node for sheathing trimming settings, with one add/remove tab per item of a
 * SheathingTrimmingConfiguration, and keeps the tabs and the item list in step when the user adds
 * or removes a tab. ForTreeConfigMainWindow starts the chain, and ForConfiguration and
 * UsingTabBuilder must be called before Provide, because Provide reads _config.ConfigItems and
 * CreateTab uses the tab builder. That single tab builder is reused for every tab. AddTab and
 * RemoveTab are handed to each tab as weak actions, and both act on the main view's current node
 * and its tab control.
 */
using TelnoRel.CommonControls.UI.TreeConfiguration;
using TelnoRel.CommonControls.UI.TreeConfiguration.Classes;
using TelnoRel.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TelnoRel.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TelnoRel.Revit.FramingExtensions4D.Classes.Utils;
using TelnoRel.Wpf.Extensions;
using TelnoRel.Wpf.Extensions.EventsHandlers.WeakAction;
using TelnoRel.Wpf.Extensions.ObservableCollections;
using System.Collections.Generic;
using System.Windows.Controls;

namespace TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class SheathingTrimmingTreeNodeBuilder
    {
        private TreeConfigMainWindow _mainView;
        private SheathingTrimmingConfiguration _config;
        private AddRemoveConfigurationTabBuilder _tabBuilder;
        private string _treeImagesBasePath;
        private AdvancedExportSettingsVisibility _visibilitySettings;
        
        /// <summary>
        /// The constructor is private, so instances come only from ForTreeConfigMainWindow.
        /// </summary>
        private SheathingTrimmingTreeNodeBuilder(TreeConfigMainWindow mainView)
        {
            _mainView = mainView;
        }

        public static SheathingTrimmingTreeNodeBuilder ForTreeConfigMainWindow(TreeConfigMainWindow mainView)
        {
            return new SheathingTrimmingTreeNodeBuilder(mainView);
        }
        
        public SheathingTrimmingTreeNodeBuilder UsingVisibilitySettings(AdvancedExportSettingsVisibility settings)
        {
            _visibilitySettings = settings;
            return this;
        }
        
        public SheathingTrimmingTreeNodeBuilder SetTabImageBasePath(string treeImagesBasePath)
        {
            _treeImagesBasePath = treeImagesBasePath;
            return this;
        }
        
        public SheathingTrimmingTreeNodeBuilder ForConfiguration(
            SheathingTrimmingConfiguration configuration)
        {
            _config = configuration;
            return this;
        }

        public SheathingTrimmingTreeNodeBuilder UsingTabBuilder(AddRemoveConfigurationTabBuilder tabBuilder)
        {
            _tabBuilder = tabBuilder;
            return this;
        }
        
        public TreeViewNodeProvider Provide()
        {
            // The caption is looked up with default text, and the empty tab collection is filled
            // from the configuration below.
            var main = new TreeViewNodeProvider(Ac.Mui.Localization.GetString("globalCaptionSheetingTrimmingConfig", "Sheathing Trimming"),
                new ObservableCollectionEx<ITreeViewTabProvider>(), "SheetingTrimmingConfig")
            {
                VisibilitySettings = _visibilitySettings,
                ImageResourceName = _treeImagesBasePath + "OpeningTrimmingTree.png",
            };

            // The node's Data refers to the node itself, not to a configuration item.
            main.Data = main;
            // Creates one tab per existing item, in list order; an empty list gives a node with no
            // tabs.
            foreach (var configItem in _config.ConfigItems)
            {
                main.TabsProvider.Add(CreateTab(configItem));
            }
            
            return main;
        }

        private ITreeViewTabProvider CreateTab(SheetingTrimmingConfig configItem)
        {
            // Each call rewrites the actions, tag, caption, image and data on the shared builder
            // before Build, so no item's data carries over to the next tab, and Build still
            // returns a new provider each time.
            return _tabBuilder.SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(AddTab, true))
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(RemoveTab, true))
                .SetTagName("SheetingTrimmingConfigTab")
                .SetDisplayName(FramingLocalizationUtils.GetString("globalCaptionSheetingTrimming", "Sheathing Trimming"))
                .SetTabInnerImage("pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SheathingTrimming_Tab_2D.png")
                .SetDataContext(configItem)
                .Build();
        }

        /// <summary>
        /// Clones the clicked tab's item into a new tab and selects it. Any exception is logged, and
        /// a failure leaves the tabs unchanged or only partly updated.
        /// </summary>
        public void AddTab(TreeViewTabProviderWithAddRemove tabsProvider)
        {
            try
            {
                // With exactly 10 items the add is ignored and nothing changes.
                if (_config.ConfigItems.Count == 10)
                {
                    return;
                }

                // The new tab goes to whichever node the main view currently shows; if that is not
                // a TreeViewNodeProvider, nothing changes.
                if (!(_mainView.NodeData is TreeViewNodeProvider parent)) return;

                // The clicked tab's item is cloned through XML, and a null result ends the add
                // before the configuration or the tabs are touched.
                var newItem = ObjectCopier.CloneXML(tabsProvider.Data as SheetingTrimmingConfig);
                if (newItem == null) return;
                // The clone gets a fresh Guid so that it does not keep the Uid of the item it was
                // copied from.
                newItem.Uid = System.Guid.NewGuid().ToString();
                newItem.ValidForLayers.InverseUtilizedLayers();
                
                // The item is added to the configuration before its tab is created, so the
                // configuration list and the node's tabs grow together.
                _config.ConfigItems.Add(newItem);
                
                var newTab = CreateTab(newItem);
                parent.TabsProvider.Add(newTab);
                // ItemsSource is set again to the node's tab collection, and the new tab is
                // selected so it is shown at once.
                _mainView.tc.ItemsSource = parent.TabsProvider;
                _mainView.tc.SelectedItem = newTab;

            }
            catch (System.Exception exception)
            {
                Utilities.ErrorLogUtils.ErrorLogger.LogError(exception);
            }    
        }

        /// <summary>
        /// Removes the clicked tab and its item. Any exception is logged.
        /// </summary>
        public void RemoveTab(TreeViewTabProviderWithAddRemove tabsProvider)
        {
            try
            {
                // One item is always kept: with a single item left the remove is ignored.
                if (_config.ConfigItems.Count == 1)
                {
                    return;
                }

                if (!(_mainView.NodeData is TreeViewNodeProvider parent)) return;

                // The clicked tab's item is taken out of the configuration first, then its tab is
                // removed from the node.
                _config.ConfigItems.Remove((tabsProvider.Data as SheetingTrimmingConfig));

                // The index is read before removal to pick the neighbour to select. Removing the
                // tab at index 2 selects index 1, and removing index 0 selects the new index 0,
                // the tab that followed it. A tab that is not found gives -1, which leaves no
                // selection.
                var index = parent.TabsProvider.IndexOf(tabsProvider);
                parent.TabsProvider.Remove(tabsProvider);
                _mainView.tc.ItemsSource = parent.TabsProvider;
                _mainView.tc.SelectedIndex = (index > 0) ? index - 1 : index;
            }
            catch (System.Exception exception)
            {
                Utilities.ErrorLogUtils.ErrorLogger.LogError(exception);
            }    
        }        
    }
}
