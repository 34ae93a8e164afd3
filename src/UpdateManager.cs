/*
 * Static helpers the game screen runs on each refresh to keep generator buttons and workers in
 * line with the player's balance and automatic flag.
 */
using System.Windows;
using System.Windows.Controls;

namespace App1
{
    internal class UpdateManager
    {
        public static void checkAvailabilityUpgrade()
        {
            MainWindow mW = ((MainWindow)(Application.Current.MainWindow));
            for (int i = 0; i < mW.Generators.Length; i++)
            {
                // Equal counts as affordable: cost 2 with balance 2 enables the button.
                if (mW.Generators[i].Cost <= mW.Host.Balance)
                    mW.Generators[i].UserAction.IsEnabled = true;
                else
                    mW.Generators[i].UserAction.IsEnabled = false;
            }
        }

        public static void updateAutomaticGenerators()
        {
            MainWindow mW = ((MainWindow)(Application.Current.MainWindow));
            bool autoState = mW.Host.autoUpgradeStatus;

            foreach (Generator g in mW.Generators)
            {
                if (!autoState)
                {
                    // Clearing AutoState keeps the completion handler from restarting the
                    // cancelled worker.
                    g.Generate.CancelAsync();
                    g.AutoState = false;
                }
                else if (autoState && !g.Generate.IsBusy)
                {
                    // Only idle workers get here, since RunWorkerAsync throws on a worker that is
                    // still running.
                    g.AutoState = true;
                    g.Generate.RunWorkerAsync();
                }
            }
        }
    }
}
