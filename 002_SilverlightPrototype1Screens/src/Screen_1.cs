using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace SilverlightPrototype1Screens
{
    public partial class Screen_1 : UserControl
    {
        public Screen_1()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Guarded by _contentLoaded, so repeated calls load the XAML only once.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/SilverlightPrototype1.Screens;component/Screen%201.xaml", UriKind.Relative));

            LayoutRoot = ((Grid)(FindName("LayoutRoot")));
        }
    }
}
