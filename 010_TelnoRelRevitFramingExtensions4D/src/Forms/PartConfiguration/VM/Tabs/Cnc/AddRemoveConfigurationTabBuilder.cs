/*
 * Collects tab settings through chainable setters and turns them into a
 * TreeViewTabProviderWithAddRemove when Build is called. Each setter stores one value and returns
 * the same builder, so calls can be chained. Build reads the fields as they are at that moment, so
 * a builder reused for several tabs keeps any value that is not set again. The add and remove
 * actions go to the provider's constructor, and the other values are set in its initializer.
 */
using TelnoRel.CommonControls.UI.TreeConfiguration.Classes;
using TelnoRel.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TelnoRel.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class AddRemoveConfigurationTabBuilder
    {
        private string _tagName;
        private string _displayName;
        /// <summary>
        /// Used when SetTabInnerImage is never called; it is a WPF pack URI to an image resource in
        /// this assembly.
        /// </summary>
        private string _tabInnerImage = "pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SidingNailing_Tab_2D.png";
        /// <summary>
        /// No setter writes this field or _groupBoxDisplayName, so every built tab gets false here
        /// and a null group box caption.
        /// </summary>
        private bool _tabOutterImageVisible = false;
        private string _groupBoxDisplayName;
        private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private object _dataContext;

        public static AddRemoveConfigurationTabBuilder InitNew()
        {
            return new AddRemoveConfigurationTabBuilder();
        }

        public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
        {
            _tagName = tagName;
            return this;
        }
        
        public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
        {
            _displayName = displayName;
            return this;
        }
        
        public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
        {
            _tabInnerImage = tabInnerImage;
            return this;
        }
        
        public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _addTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _removeTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }
        
        /// <summary>
        /// Each call creates a new provider, so one configured builder can produce several tabs
        /// that share the same values and actions.
        /// </summary>
        public TreeViewTabProviderWithAddRemove Build()
        {
            return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
            {
                TAG = _tagName,
                DisplayName = _displayName,
                TabInnerImage = _tabInnerImage,
                TabOutterImageVisible = _tabOutterImageVisible,
                GroupBoxDisplayName = _groupBoxDisplayName,
                Data = _dataContext
            };
        }
    }
}
