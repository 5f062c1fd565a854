/*
 * Code-behind for a WPF window that exposes one frame end type, EndType. It raises PropertyChanged
 * whenever EndType is assigned, so bindings on the window can follow it.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;


namespace TelnoRel.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Логика взаимодействия для UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : Window, INotifyPropertyChanged
    {
        public TelnoRel.Revit.FramingExtensions4D.FramingJoins.FrameEndType EndType
        {
            get { return _endType; }
            set
            {
                _endType = value;
                // Raised on every assignment, including one that stores the value already held.
                RaisePropertyChanged("EndType");
            }
        }

        private TelnoRel.Revit.FramingExtensions4D.FramingJoins.FrameEndType _endType = FramingJoins.FrameEndType._0Y2X;

        public event PropertyChangedEventHandler PropertyChanged;

        public UserControl1()
        {
            InitializeComponent();
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate into a local first means an unsubscribe on another thread
            // between the null check and the call cannot leave a null to invoke.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
