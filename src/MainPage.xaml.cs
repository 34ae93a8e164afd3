/*
 * Code-behind for the game screen: manual clicks, paid upgrades, a periodic refresh and navigation
 * to the upgrade page, all reaching the shared player and generators through MainWindow.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace App1
{
    /// <summary>
    /// Interaction logic for MainPage.xaml
    /// </summary>
    public partial class MainPage : Page
    {
        public MainPage()
        {
            InitializeComponent();
        }

        private void attemptUpgrade(object sender, RoutedEventArgs e)
        {
            MainWindow mW = (MainWindow)(Application.Current.MainWindow);
            int code = Int32.Parse((sender as Button).DataContext as string);

            // The cost is charged before upgrade because upgrade raises it; the button's
            // DataContext string is the index into MainWindow.Generators.
            mW.Host.Balance -= mW.Generators[code].Cost ;
            mW.Generators[code].upgrade(0.5, 0.7);

        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            MainWindow mW = (MainWindow)(Application.Current.MainWindow);
            mW.Host.Balance += 1;
        }
        private void update(object sender, EventArgs e)
        {
            MainWindow mW = (MainWindow)(Application.Current.MainWindow);
            // Enables buttons against the current balance, starts or stops the workers, then
            // redraws the balance.
            UpdateManager.checkAvailabilityUpgrade();
            UpdateManager.updateAutomaticGenerators();
            mW.Host.update();

        }

        private void goToProfileUpgrades(object sender, RoutedEventArgs e)
        {
            MainWindow mW = ((MainWindow)(Application.Current.MainWindow));
            mW?.ChangeView(1);
        }
    }
}
