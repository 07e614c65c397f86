/*
 * Loads the Screen 5 markup and keeps references to its named parts: one visual state group, five
 * visual states, a canvas, a background image, a button and eight numbered images.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace SilverlightPrototype1Screens
{
    public partial class Screen_5 : UserControl
    {
        internal Grid LayoutRoot;
        internal VisualStateGroup _SketchFlowAnimation_SketchFlowAnimation;
        internal VisualState holdtimes1;
        internal VisualState SketchFlowAnimationFrame1;
        internal VisualState _SketchFlowAnimation_base1;
        internal VisualState SketchFlowAnimationFrame2;
        internal VisualState SketchFlowAnimationFrame3;
        internal Canvas SaveDesign;
        internal Image Background;
        internal Button button;
        internal Image _1;
        internal Image _2;
        internal Image _3;
        internal Image _4;
        internal Image _5;
        internal Image _6;
        internal Image _7;
        internal Image _8;

        private bool _contentLoaded;

        public Screen_5()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Each part is found by name and cast to its field type; a missing name leaves that field
        /// null, while an element of another type throws InvalidCastException.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/SilverlightPrototype1.Screens;component/Screen%205.xaml", UriKind.Relative));

            LayoutRoot = ((Grid)(FindName("LayoutRoot")));
            _SketchFlowAnimation_SketchFlowAnimation = ((VisualStateGroup)(FindName("_SketchFlowAnimation_SketchFlowAnimation")));
            holdtimes1 = ((VisualState)(FindName("holdtimes1")));
            SketchFlowAnimationFrame1 = ((VisualState)(FindName("SketchFlowAnimationFrame1")));
            _SketchFlowAnimation_base1 = ((VisualState)(FindName("_SketchFlowAnimation_base1")));
            SketchFlowAnimationFrame2 = ((VisualState)(FindName("SketchFlowAnimationFrame2")));
            SketchFlowAnimationFrame3 = ((VisualState)(FindName("SketchFlowAnimationFrame3")));
            SaveDesign = ((Canvas)(FindName("SaveDesign")));
            Background = ((Image)(FindName("Background")));
            button = ((Button)(FindName("button")));
            _1 = ((Image)(FindName("_1")));
            _2 = ((Image)(FindName("_2")));
            _3 = ((Image)(FindName("_3")));
            _4 = ((Image)(FindName("_4")));
            _5 = ((Image)(FindName("_5")));
            _6 = ((Image)(FindName("_6")));
            _7 = ((Image)(FindName("_7")));
            _8 = ((Image)(FindName("_8")));
        }
    }
}
