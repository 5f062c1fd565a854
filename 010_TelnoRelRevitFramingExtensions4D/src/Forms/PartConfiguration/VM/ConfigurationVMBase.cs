using System;
using TelnoRel.Wpf.Extensions;

namespace TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// A framing configuration that keeps which of its pages are shown, and raises
    /// VisibilityChanged when one of those settings changes.
    /// </summary>
    public abstract class ConfigurationVMBase : ConfigurationSettings
    {
        protected ConfigurationVMBase()
        {
            VisibilitySettings.PropertyChanged += (sender, e) => VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(VisibilitySettings));
        }

        public event EventHandler<VisibilityChangedEventArgs> VisibilityChanged;

        public ConfigurationVisibilitySettings VisibilitySettings { get; } = new ConfigurationVisibilitySettings();

        public class VisibilityChangedEventArgs : EventArgs
        {
            public VisibilityChangedEventArgs(ConfigurationVisibilitySettings visibilitySettings)
            {
                VisibilitySettings = visibilitySettings;
            }

            public ConfigurationVisibilitySettings VisibilitySettings { get; }
        }
    }

    /// <summary>
    /// Which pages, corners and sheathing sides of the configuration are shown; all are at first.
    /// </summary>
    public class ConfigurationVisibilitySettings : NotifyPropertyChangedBase
    {
        private bool _isSheathingDimensionsVisible = true;
        private bool _isSheathingLayoutVisible = true;
        private bool _isInnerSheathingVisible = true;
        private bool _isOuterSheathingVisible = true;
        private bool _isDivisionProfileVisible = true;
        private bool _isMarkSettingsVisible = true;
        private bool _isOpeningVisible = true;
        private bool _isLConnectionVisible = true;
        private bool _isLConnectionOuterCornerVisible = true;
        private bool _isLConnectionInnerCornerVisible = true;
        private bool _isVConnectionVisible = true;
        private bool _isVConnectionOuterCornerVisible = true;
        private bool _isVConnectionInnerCornerVisible = true;
        private bool _isTConnectionVisible = true;
        private bool _isEndConnectionVisible = true;
        private bool _isStartEndConnectionVisible = true;
        private bool _isFreeStartConnectionVisible = true;
        private bool _isFreeEndConnectionVisible = true;

        public bool IsSheathingDimensionsVisible { get => _isSheathingDimensionsVisible; set => SetProperty(ref _isSheathingDimensionsVisible, value); }
        public bool IsSheathingLayoutVisible { get => _isSheathingLayoutVisible; set => SetProperty(ref _isSheathingLayoutVisible, value); }
        public bool IsInnerSheathingVisible { get => _isInnerSheathingVisible; set => SetProperty(ref _isInnerSheathingVisible, value); }
        public bool IsOuterSheathingVisible { get => _isOuterSheathingVisible; set => SetProperty(ref _isOuterSheathingVisible, value); }
        public bool IsDivisionProfileVisible { get => _isDivisionProfileVisible; set => SetProperty(ref _isDivisionProfileVisible, value); }
        public bool IsMarkSettingsVisible { get => _isMarkSettingsVisible; set => SetProperty(ref _isMarkSettingsVisible, value); }
        public bool IsOpeningVisible { get => _isOpeningVisible; set => SetProperty(ref _isOpeningVisible, value); }
        public bool IsLConnectionVisible { get => _isLConnectionVisible; set => SetProperty(ref _isLConnectionVisible, value); }
        public bool IsLConnectionOuterCornerVisible { get => _isLConnectionOuterCornerVisible; set => SetProperty(ref _isLConnectionOuterCornerVisible, value); }
        public bool IsLConnectionInnerCornerVisible { get => _isLConnectionInnerCornerVisible; set => SetProperty(ref _isLConnectionInnerCornerVisible, value); }
        public bool IsVConnectionVisible { get => _isVConnectionVisible; set => SetProperty(ref _isVConnectionVisible, value); }
        public bool IsVConnectionOuterCornerVisible { get => _isVConnectionOuterCornerVisible; set => SetProperty(ref _isVConnectionOuterCornerVisible, value); }
        public bool IsVConnectionInnerCornerVisible { get => _isVConnectionInnerCornerVisible; set => SetProperty(ref _isVConnectionInnerCornerVisible, value); }
        public bool IsTConnectionVisible { get => _isTConnectionVisible; set => SetProperty(ref _isTConnectionVisible, value); }
        public bool IsEndConnectionVisible { get => _isEndConnectionVisible; set => SetProperty(ref _isEndConnectionVisible, value); }
        public bool IsStartEndConnectionVisible { get => _isStartEndConnectionVisible; set => SetProperty(ref _isStartEndConnectionVisible, value); }
        public bool IsFreeStartConnectionVisible { get => _isFreeStartConnectionVisible; set => SetProperty(ref _isFreeStartConnectionVisible, value); }
        public bool IsFreeEndConnectionVisible { get => _isFreeEndConnectionVisible; set => SetProperty(ref _isFreeEndConnectionVisible, value); }
    }
}
