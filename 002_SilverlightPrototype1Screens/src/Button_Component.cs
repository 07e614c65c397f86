/*
 * Silverlight user control whose content is defined only in its XAML markup.
 */
using System.Windows.Controls;

namespace SilverlightPrototype1Screens
{
	public partial class Button_Component : UserControl
	{
		public Button_Component()
		{
			// Loads that markup into this control.
			this.InitializeComponent();
		}
	}

}
