/*
 * Defines the state shared by every configuration tab. Each property stores its value through
 * SetProperty, so the window's bindings follow changes. TAG is a plain auto-property, so changing
 * it raises no notification; derived tab constructors assign it.
 */
using TelnoRel.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TelnoRel.Wpf.Extensions;

namespace TelnoRel.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab with a caption, a group box caption, an inner picture and an outer (side) picture, and
    /// the settings object it edits.
    /// </summary>
    public class TreeViewTabProviderBase : NotifyPropertyChangedBase, ITreeViewTabProvider
    {
        private string _displayName;
        private string _tabInnerImage;
        private string _tabOutterImage;
        /// <summary>
        /// The outer picture is shown by default, and every tab starts visible, so a new tab is
        /// listed in its node unless it is hidden.
        /// </summary>
        private bool _tabOutterImageVisible = true;
        private string _groupBoxDisplayName;
        /// <summary>
        /// The settings object the tab edits; it is typed as object, so any settings class can be
        /// attached.
        /// </summary>
        private object _data;
        private bool _isVisible = true;

        public string TAG { get; set; }

        public string DisplayName
        {
            get => _displayName;
            set => SetProperty(ref _displayName, value);
        }

        public string TabInnerImage
        {
            get => _tabInnerImage;
            set => SetProperty(ref _tabInnerImage, value);
        }

        public string TabOutterImage
        {
            get => _tabOutterImage;
            set => SetProperty(ref _tabOutterImage, value);
        }

        public bool TabOutterImageVisible
        {
            get => _tabOutterImageVisible;
            set => SetProperty(ref _tabOutterImageVisible, value);
        }

        public string GroupBoxDisplayName
        {
            get => _groupBoxDisplayName;
            set => SetProperty(ref _groupBoxDisplayName, value);
        }

        public object Data
        {
            get => _data;
            set => SetProperty(ref _data, value);
        }

        /// <summary>
        /// Setting this raises PropertyChanged named "IsVisible", which TreeViewNodeProvider
        /// watches to rebuild its list of visible tabs.
        /// </summary>
        public bool IsVisible
        {
            get => _isVisible;
            set => SetProperty(ref _isVisible, value);
        }
    }
}
