using System.Windows.Controls;

namespace SilverlightPrototype1Screens
{
	public partial class Screen_3 : UserControl
	{
		public Screen_3()
		{
			// Must run before any code touches LayoutRoot, which is null until then.
			this.InitializeComponent();
		}
	}
}
