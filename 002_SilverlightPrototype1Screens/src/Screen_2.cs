using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace SilverlightPrototype1Screens
{
    public partial class Screen_2 : UserControl
    {
        public Screen_2()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Also binds VisualStateGroup; a wrong element type throws InvalidCastException.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/SilverlightPrototype1.Screens;component/Screen%202.xaml", UriKind.Relative));

            LayoutRoot = ((Grid)(FindName("LayoutRoot")));

            VisualStateGroup = ((VisualStateGroup)(FindName("VisualStateGroup")));
        }
    }
}
