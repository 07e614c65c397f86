/*
 * Defines a WPF user control that builds its visual content from its XAML markup when constructed.
 */
using System.Windows.Controls;

namespace ButtonScreens {

    /// <summary>
    /// ButtonComponents
    /// </summary>
    public partial class ButtonComponents : UserControl {

        public ButtonComponents() {
            InitializeComponent();
        }
    }
}
