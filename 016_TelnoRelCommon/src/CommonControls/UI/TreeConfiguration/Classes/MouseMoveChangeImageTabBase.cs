using TelnoRel.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TelnoRel.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab whose pictures are named from a base path and a base name. Adding and removing run
    /// only while the optional canAdd and canRemove functions allow it.
    /// </summary>
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        private readonly WeakFunc<bool> _canAddTab;
        private readonly WeakFunc<bool> _canRemoveTab;

        public MouseMoveChangeImageTabBase() : base(null, null)
        {
        }

        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction)
        {
            _canAddTab = canAddTab;
            _canRemoveTab = canRemoveTab;
        }

        public string BaseImagePath { get; set; }
        public string BaseImageName { get; set; }

        public void SetDefaultImages()
        {
            TabInnerImage = BaseImagePath + BaseImageName + "_2D.png";
        }

        public override void AddTab()
        {
            if (_canAddTab == null || _canAddTab.Execute())
            {
                base.AddTab();
            }
        }

        public override void RemoveTab()
        {
            if (_canRemoveTab == null || _canRemoveTab.Execute())
            {
                base.RemoveTab();
            }
        }
    }
}
