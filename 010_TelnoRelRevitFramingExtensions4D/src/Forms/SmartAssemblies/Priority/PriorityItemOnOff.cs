using TelnoRel.Wpf.Extensions;

namespace TelnoRel.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    /// <summary>
    /// One item of a priority list that the user switches on or off.
    /// </summary>
    public class PriorityItemOnOff<T> : NotifyPropertyChangedBase
    {
        private bool _isSelected;

        public PriorityItemOnOff(T item)
        {
            Item = item;
        }

        public T Item { get; }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
    }
}
