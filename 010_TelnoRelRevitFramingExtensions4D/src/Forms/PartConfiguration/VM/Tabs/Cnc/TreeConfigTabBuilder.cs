/*
 * Builds any MouseMoveChangeImageTabBase subclass from values gathered by chainable setters, then
 * has the tab set up its default images from the final path and name. Unlike
 * AddRemoveConfigurationTabBuilder, it creates the tab itself by reflection and carries no add or
 * remove actions.
 */
using TelnoRel.CommonControls.UI.TreeConfiguration.Classes;
using TelnoRel.Wpf.Extensions.EventsHandlers.WeakAction;
using System;
using TelnoRel.Revit.FramingExtensions4D.Classes;

namespace TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class TreeConfigTabBuilder<T> where T : MouseMoveChangeImageTabBase
    {
        private string _tagName;
        private string _displayName;
        /// <summary>
        /// The path and base name default to the CNC folder and the mark image, and these are used
        /// when the matching setter is never called.
        /// </summary>
        private string _baseImagePath = "pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        private string _baseImageName = "CNC_Mark_Tab";
        private bool _tabOutterImageVisible = false;
        private string _groupBoxDisplayName;
        private object _dataContext;

        public TreeConfigTabBuilder()
        {
        }
        
        public TreeConfigTabBuilder<T> SetTagName(string tagName)
        {
            _tagName = tagName;
            return this;
        }
        
        public TreeConfigTabBuilder<T> SetDisplayName(string displayName)
        {
            _displayName = displayName;
            return this;
        }

        public TreeConfigTabBuilder<T> SetBaseImagePath(string baseImagePath)
        {
            _baseImagePath = baseImagePath;
            return this;
        }

        public TreeConfigTabBuilder<T> SetBaseImageName(string baseImageName)
        {
            _baseImageName = baseImageName;
            return this;
        }

        public TreeConfigTabBuilder<T> SetTabOutterImageVisible(bool tabOutterImageVisible)
        {
            _tabOutterImageVisible = tabOutterImageVisible;
            return this;
        }

        public TreeConfigTabBuilder<T> SetGroupBoxDisplayName(string groupBoxDisplayName)
        {
            _groupBoxDisplayName = groupBoxDisplayName;
            return this;
        }

        public TreeConfigTabBuilder<T> SetDataContext(object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }
        
        public T Build()
        {
            // T needs a public parameterless constructor, which runs first. Classes such as
            // InteriorSheatingNailingTab, which take constructor arguments, cannot be built here.
            var tab = Activator.CreateInstance<T>();
            // These assignments overwrite whatever the constructor of T set, and they write null
            // when SetTagName, SetDisplayName or SetGroupBoxDisplayName was never called.
            tab.TAG = _tagName;
            tab.DisplayName = _displayName;
            tab.BaseImagePath = _baseImagePath;
            tab.BaseImageName = _baseImageName;
            tab.TabOutterImageVisible = _tabOutterImageVisible;
            tab.GroupBoxDisplayName = _groupBoxDisplayName;
            // Called after the image path and name are replaced, since the constructor of T may
            // already have called it with its own values.
            tab.SetDefaultImages();

            // With no data context, Data keeps whatever value the tab already held.
            if (_dataContext != null)
            {
                tab.Data = _dataContext;    
            }
            
            return tab;
        }
    }
}
