using System.Windows.Controls;

namespace SilverlightPrototype1Screens
{
	public partial class Screen_2 : UserControl
	{
		public Screen_2()
		{
			// Without this call, LayoutRoot stays null and the screen shows nothing.
			this.InitializeComponent();
		}
	}
}
