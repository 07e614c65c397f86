/*
 * Binds this UserControl to its Screen 1 XAML markup and keeps the markup's root grid in a field.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace SilverlightPrototype1Screens
{
    public partial class Screen_1 : UserControl
    {
        internal Grid LayoutRoot;

        /// <summary>
        /// Set before loading, so any later call returns early.
        /// </summary>
        private bool _contentLoaded;

        public Screen_1()
        {
            // Loads Screen 1.xaml; its x:Class must keep naming this class to compile.
            InitializeComponent();
        }
        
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
