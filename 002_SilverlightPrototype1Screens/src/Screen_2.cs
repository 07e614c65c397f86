/*
 * Loads the Screen 2 markup and keeps references to its root grid and its visual state group.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace SilverlightPrototype1Screens
{
    public partial class Screen_2 : UserControl
    {
        internal Grid LayoutRoot;
        /// <summary>
        /// Looked up by name after loading, so null if the markup has no element with this name.
        /// </summary>
        internal VisualStateGroup VisualStateGroup;

        private bool _contentLoaded;

        public Screen_2()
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
            Application.LoadComponent(this, new Uri("/SilverlightPrototype1.Screens;component/Screen%202.xaml", UriKind.Relative));

            LayoutRoot = ((Grid)(FindName("LayoutRoot")));

            VisualStateGroup = ((VisualStateGroup)(FindName("VisualStateGroup")));
        }
    }
}
