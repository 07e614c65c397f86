using System.Windows.Controls;

namespace SilverlightPrototype1Screens	
{
	public partial class Screen_2_1 : UserControl
	{
		public Screen_2_1()
		{
			// Loads Screen_2_1.xaml; renaming this class requires updating that x:Class too.
			this.InitializeComponent();
		}
	}
}
