using TelnoRel.Wpf.Extensions.ObservableCollections;

namespace TelnoRel.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// What the configuration window shows: the settings being edited and the tree of their pages.
    /// </summary>
    public class TreeWindowVM
    {
        public TreeWindowVM(object settings)
        {
            Settings = settings;
        }

        public object Settings { get; }

        public ObservableCollectionEx<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollectionEx<TreeViewNodeProvider>();
    }
}
