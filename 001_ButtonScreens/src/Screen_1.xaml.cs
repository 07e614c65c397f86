/*
 * Defines a WPF user control whose constructor loads its content from the paired XAML markup.
 */
using System.Windows.Controls;

namespace ButtonScreens {

    /// <summary>
    /// Screen_1
    /// </summary>
    public partial class Screen_1 : UserControl {

        public Screen_1() {
            InitializeComponent();
        }
    }
}
