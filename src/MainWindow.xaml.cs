/*
 * Hosts the two pages in a frame and owns the player and the three generators, building them from
 * controls on the MainPage instance.
 */
using System.Windows;
using System.Windows.Controls;

namespace App1
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Created in field initializers, before the constructor body runs, so the generators can
        /// take MainPage's controls and navigation returns to the same page objects.
        /// </summary>
        private Page[] pages = new Page[]
        {
            new MainPage(),
            new ProfileUpgrades()
        };

        private static Player player;

        private Generator[] modules = new Generator[3];
        
        public Generator[] Generators
        {
            get { return modules; }
        }

        public Player Host
        {
            get { return player; }
        }

        public MainWindow()
        {
            InitializeComponent();

            // Necesario porque este window no se ha instanciado como pop-up de otro
            Application.Current.MainWindow = this;

            // getInstance keeps the first Player it makes, so only the first label passed ever
            // shows the balance.
            player = Player.getInstance( ((MainPage)(pages[0])).Currency );

            // Delays are in milliseconds, so 1, 25 and 50 seconds; the first generator keeps the
            // defaults profit 1 and cost 2.
            modules[0] = new Generator(((MainPage)(pages[0])).module1, 1000, ((MainPage)(pages[0])).mod1LvL, ((MainPage)(pages[0])).mod1Mon);
            modules[1] = new Generator(5, 10, ((MainPage)(pages[0])).module2, 25000, ((MainPage)(pages[0])).mod2LvL, ((MainPage)(pages[0])).mod2Mon);
            modules[2] = new Generator(25, 50, ((MainPage)(pages[0])).module3, 50000, ((MainPage)(pages[0])).mod3LvL, ((MainPage)(pages[0])).mod3Mon);


            Loaded += MainWindow_Loaded;
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            ChangeView(0);
        }

        public void ChangeView(int code)
        {
            // Codes other than 0 and 1 leave the frame as it is.
            switch (code)
            {
                case 0:
                    MainFrame.NavigationService.Navigate(pages[0]);
                    break;
                case 1:
                    MainFrame.NavigationService.Navigate(pages[1]);
                    break;
                default:
                    break;
            }
        }
    }
}
