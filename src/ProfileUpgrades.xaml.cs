/*
 * Code-behind for the upgrade page: a button back to the game screen and a toggle for automatic
 * generation.
 */
using System.Windows;
using System.Windows.Controls;

namespace App1
{
    /// <summary>
    /// Interaction logic for ProfileUpgrades.xaml
    /// </summary>
    public partial class ProfileUpgrades : Page
    {
        public ProfileUpgrades()
        {
            InitializeComponent();
        }

        private void returnToMain(object sender, RoutedEventArgs e)
        {
            MainWindow mW = ((MainWindow)(Application.Current.MainWindow));
            mW?.ChangeView(0);
        }

        private void autoGeneratorButton(object sender, RoutedEventArgs e)
        {
            MainWindow mW = ((MainWindow)(Application.Current.MainWindow));
            // Only flips the flag; the workers start or stop on the next
            // UpdateManager.updateAutomaticGenerators call.
            mW.Host.autoUpgradeStatus = ! mW.Host.autoUpgradeStatus;
        }
    }
}
