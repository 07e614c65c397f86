using System.Windows.Controls;

namespace SilverlightPrototype1Screens	
{
	public partial class Screen_5 : UserControl
	{
		public Screen_5()
		{
			// Without this call, LayoutRoot stays null and the screen shows nothing.
			this.InitializeComponent();
		}
	}
}
