/*
 * Runs one income source: a profit per tick, an upgrade cost, a level and a tick delay, shown on a
 * button and two labels, with a BackgroundWorker that adds profit to the player's balance every
 * delay milliseconds. UpdateManager sets AutoState and starts or cancels the worker, and the
 * completion handler reads that flag. MainPage charges the cost before calling upgrade.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Threading;

namespace App1
{
    public class Generator
    {
        /// <summary>
        /// Read when the generator is built; MainWindow assigns itself as the application's main
        /// window before creating generators, so this points at that window.
        /// </summary>
        MainWindow mW = ((MainWindow)(Application.Current.MainWindow));

        private Button userAction;
        private Label[] contents;

        private double profit = 1;
        private double cost = 2;
        private int level = 1;
        private int delay = 5000;
        private BackgroundWorker generate = new BackgroundWorker();
        private bool state = false;

        public bool AutoState
        {
            get { return state; }
            set { state = value; }
        }

        public BackgroundWorker Generate
        {
            get { return generate; }
        }

        public Button UserAction
        {
            get { return userAction; }
            set { userAction = value; }
        }

        public Label[] Contents
        {
            get { return contents; }
            set { contents = value; }
        }

        public int Delay
        {
            get { return delay; }
            set { delay = value; }
        }

        public double Cost
        {
            get { return cost; }
        }

        public double Profit
        {
            get { return profit; }
        }

        public int Level
        {
            get { return level; }
        }


        /// <summary>
        /// Keeps the default profit 1 and cost 2; displayStrings needs at least two labels, the
        /// level label first, then the profit and delay label.
        /// </summary>
        public Generator(Button action, int d, params Label[] displayStrings)
        {
            userAction = action;
            contents = displayStrings;
            delay = d;
            updateDisplay();
            generate.WorkerSupportsCancellation = true;
            generate.DoWork += new DoWorkEventHandler(bw_DoWork);
            generate.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
        }

        public Generator(int p, int c, Button action, int d, params Label[] displayStrings)
        {
            profit = p;
            cost = c;
            userAction = action;
            contents = displayStrings;
            delay = d;
            updateDisplay();
            generate.WorkerSupportsCancellation = true;
            generate.DoWork += new DoWorkEventHandler(bw_DoWork);
            generate.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
        }

        public void upgrade(double pMultiplier, double cMultiplier)
        {
            // Each value grows by its own share: profit 1 with 0.5 becomes 1.5, and cost 2 with
            // 0.7 becomes 3.4.
            profit += profit * pMultiplier;
            cost += cost * cMultiplier;
            level++;
            // Each level shortens the tick by 400 ms but never below one second: 25000 becomes
            // 24600, while 1000 stays 1000.
            delay -= 400;
            if (delay < 1000)
                delay = 1000;
            updateDisplay();
        }

        private void updateDisplay()
        {
            contents[0].Content = "LVL: " + level.ToString();
            // Integer division truncates the shown seconds, so 1400 ms displays as 1s.
            contents[1].Content = profit.ToString("C2") + " | " + (delay / 1000).ToString()  + "s";                 
            userAction.Content = "Upgrade\n" + cost.ToString("C2");
        }

        public void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                // Credited on the UI thread, where clicks and upgrades also change the balance.
                mW.Dispatcher.Invoke(() => mW.Host.Balance += profit);
                // Cancellation is checked only after the sleep, so a stop request takes up to one
                // delay to land, while a fresh start credits profit at once.
                Thread.Sleep(delay);

                if (generate.CancellationPending)
                    return;
            }
        }

        public void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Restarts the loop only while AutoState is true; UpdateManager clears it together
            // with CancelAsync, so a normal stop ends here.
            if (state)
                generate.RunWorkerAsync();
        }

    }
}
