using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using TelnoRel.CommonControls.UI.TreeConfiguration.Classes;

namespace TelnoRel.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// Shows a TreeWindowVM: the tree of nodes, and in tc the visible tabs of the selected node.
    /// </summary>
    public partial class TreeConfigMainWindow : Window
    {
        public TreeConfigMainWindow(TreeWindowVM viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        /// <summary>
        /// The node selected in the tree.
        /// </summary>
        public object NodeData { get; private set; }

        private void OnNodeSelected(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            NodeData = e.NewValue;
            tc.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(nameof(TreeViewNodeProvider.VerticalListViewItems)) { Source = NodeData });
            tc.SelectedIndex = 0;
        }

        private void OnAddTab(object sender, RoutedEventArgs e)
        {
            ((sender as FrameworkElement)?.DataContext as TreeViewTabProviderWithAddRemove)?.AddTab();
        }

        private void OnRemoveTab(object sender, RoutedEventArgs e)
        {
            ((sender as FrameworkElement)?.DataContext as TreeViewTabProviderWithAddRemove)?.RemoveTab();
        }
    }
}
