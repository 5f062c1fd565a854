/*
 * Ties one tree node to its tab collection. Adding, removing or replacing a tab in TabsProvider,
 * or changing any tab's IsVisible, rebuilds the list of visible tabs. The rebuilt list is
 * published as a fresh collection, so the window's binding receives PropertyChanged and redraws
 * the tabs.
 */
using System.Collections.ObjectModel;
using System.Linq;
using TelnoRel.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TelnoRel.Wpf.Extensions;
using TelnoRel.Wpf.Extensions.ObservableCollections;

namespace TelnoRel.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// One node of the configuration tree with its tabs. The window shows the visible tabs, kept
    /// in VerticalListViewItems, which follows each tab's visibility once it has been set.
    /// </summary>
    public class TreeViewNodeProvider : NotifyPropertyChangedBase
    {
        private bool _isVisible = true;
        /// <summary>
        /// Starts empty and is not filled by the constructor, so tabs already in the collection
        /// appear only after the first rebuild.
        /// </summary>
        private ObservableCollection<ITreeViewTabProvider> _verticalListViewItems = new ObservableCollection<ITreeViewTabProvider>();

        public TreeViewNodeProvider(string displayName, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string tag)
        {
            DisplayName = displayName;
            TabsProvider = tabsProvider;
            TAG = tag;
            tabsProvider.CollectionChanged += (sender, e) => SetVerticalListViewItems();
            // Only IsVisible changes trigger a rebuild; other tab changes, such as a new caption,
            // leave the list untouched.
            tabsProvider.ItemPropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(ITreeViewTabProvider.IsVisible))
                {
                    SetVerticalListViewItems();
                }
            };
        }

        public string DisplayName { get; }
        public string TAG { get; }
        public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }
        public string ImageResourceName { get; set; }
        public object Data { get; set; }
        public object VisibilitySettings { get; set; }

        public bool IsVisible
        {
            get => _isVisible;
            set => SetProperty(ref _isVisible, value);
        }

        public ObservableCollection<ITreeViewTabProvider> VerticalListViewItems
        {
            get => _verticalListViewItems;
            private set => SetProperty(ref _verticalListViewItems, value);
        }

        public void SetVerticalListViewItems()
        {
            // Replaces the whole collection instead of editing the old one, so the setter's
            // notification moves the binding to the new list. Order follows TabsProvider: with
            // tabs A, B and C where B is hidden, the result is A, C.
            VerticalListViewItems = new ObservableCollection<ITreeViewTabProvider>(TabsProvider.Where(tab => tab.IsVisible));
        }
    }
}
