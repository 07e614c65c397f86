using System.Windows;
using System.Windows.Controls;

namespace SilverlightPrototype1Screens
{
    /// <summary>
    /// Starts the prototype on Screen_1, with Button_Component's five buttons kept in view over
    /// whichever screen they last opened.
    /// </summary>
    public class App : Application
    {
        private readonly Grid root = new Grid();
        private UIElement screen;

        public App()
        {
            Startup += App_Startup;
        }

        private void App_Startup(object sender, StartupEventArgs e)
        {
            Button_Component buttons = new Button_Component();
            buttons.VerticalAlignment = VerticalAlignment.Bottom;
            buttons.Screen_1_Button.Click += (s, a) => Show(new Screen_1());
            buttons.Screen_2_Button.Click += (s, a) => Show(new Screen_2());
            buttons.Screen_3_Button.Click += (s, a) => Show(new Screen_3());
            buttons.Screen_4_Button.Click += (s, a) => Show(new Screen_4());
            buttons.Screen_5_Button.Click += (s, a) => Show(new Screen_5());
            root.Children.Add(buttons);

            Show(new Screen_1());
            RootVisual = root;
        }

        /// <summary>
        /// Puts next in place of the screen shown, beneath the buttons.
        /// </summary>
        private void Show(UIElement next)
        {
            if (screen != null)
            {
                root.Children.Remove(screen);
            }
            screen = next;
            root.Children.Insert(0, screen);
        }
    }
}
