using System.Windows.Controls;

namespace SilverlightPrototype1Screens
{
	public partial class Screen_4 : UserControl
	{
		public Screen_4()
		{
			// Loads Screen_4.xaml; its x:Class must keep naming this class to compile.
			this.InitializeComponent();
		}
	}
}
