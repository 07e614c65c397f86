/*
 * Loads the Screen 7 markup into this control once and stores the grid named LayoutRoot.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace SilverlightPrototype1Screens
{
    public partial class Screen_7 : UserControl
    {
        internal Grid LayoutRoot;

        private bool _contentLoaded;

        public Screen_7()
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
            Application.LoadComponent(this, new Uri("/SilverlightPrototype1.Screens;component/Screen%207.xaml", UriKind.Relative));

            LayoutRoot = ((Grid)(FindName("LayoutRoot")));
        }
    }
}
