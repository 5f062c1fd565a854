/*
 * Code-behind for a WPF user control, holding no logic beyond loading its XAML-defined layout.
 */
using System.Windows.Controls;

namespace TelnoRel.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Logica di interazione per NewAndDeleteButtonControlVertical.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControlVertical : UserControl
    {
        public NewAndDeleteButtonControlVertical()
        {
            // Without this call the control renders empty and any named XAML elements stay null.
            InitializeComponent();
        }
    }
}
