using System.Windows.Controls;

namespace TelnoRel.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Logica di interazione per NewAndDeleteButtonControl.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControl : UserControl
    {
        /// <summary>
        /// Builds the visual tree declared in the paired XAML; that markup currently holds no
        /// buttons, so any "new" or "delete" content must be added there.
        /// </summary>
        public NewAndDeleteButtonControl()
        {
            InitializeComponent();
        }
    }
}
