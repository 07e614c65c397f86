using System.Windows.Controls;

namespace SilverlightPrototype1Screens
{
	public partial class Screen_1 : UserControl
	{
		public Screen_1()
		{
			// Loads Screen_1.xaml; its x:Class must keep naming this class to compile.
			this.InitializeComponent();
		}
	}
}
