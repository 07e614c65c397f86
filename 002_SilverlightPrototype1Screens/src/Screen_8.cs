/*
 * Loads the Screen 8 markup into this control once and keeps its root grid in a field.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace SilverlightPrototype1Screens
{
    public partial class Screen_8 : UserControl
    {
        internal Grid LayoutRoot;

        private bool _contentLoaded;

        public Screen_8()
        {
            InitializeComponent();
        }
        
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/SilverlightPrototype1.Screens;component/Screen%208.xaml", UriKind.Relative));

            LayoutRoot = ((Grid)(FindName("LayoutRoot")));
        }
    }
}
