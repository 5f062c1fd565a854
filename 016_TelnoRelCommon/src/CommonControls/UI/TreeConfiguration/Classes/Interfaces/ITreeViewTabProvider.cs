using System.ComponentModel;

namespace TelnoRel.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
    /// <summary>
    /// One tab of a tree node in the configuration window.
    /// </summary>
    public interface ITreeViewTabProvider : INotifyPropertyChanged
    {
        bool IsVisible { get; set; }
    }
}
