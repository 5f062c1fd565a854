using TelnoRel.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TelnoRel.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab whose add and remove buttons in the window run the given actions with the tab itself.
    /// </summary>
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
    {
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
        {
            _addTabAction = addTabAction;
            _removeTabAction = removeTabAction;
        }

        public virtual void AddTab()
        {
            _addTabAction?.Execute(this);
        }

        public virtual void RemoveTab()
        {
            _removeTabAction?.Execute(this);
        }
    }
}
