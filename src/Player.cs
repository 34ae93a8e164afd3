/*
 * Single player shared by the whole window, holding the balance, the label that shows it and the
 * flag that switches automatic generation.
 */
using System.Windows;
using System.Windows.Controls;

namespace App1
{
    public class Player
    {
        private static Player host = null;
        private double bal = 0;
        private Label displayBal;
        private bool hasAutoUpgrade = false;


        private static readonly object padlock = new object();

        public static Player getInstance(Label lbl)
        {
            // The lock keeps concurrent first calls from making two players; later calls ignore
            // lbl.
            lock (padlock)
            {
                if (host == null)
                {
                    host = new Player(lbl);
                }

                return host;
            }
        }

        private Player(Label lbl)
        {
            displayBal = lbl;
        }

        public void update()
        {
            // The cap applies only here, when drawing: 100000000 or more becomes 99999999, while
            // the Balance setter stores any value.
            if (bal >= 100000000)
                bal = 99999999;

            displayBal.Content = bal.ToString("C2");
        }

        public double Balance
        {
            get { return bal; }
            set { bal = value; }
        }

        public bool autoUpgradeStatus
        {
            get { return hasAutoUpgrade;  }
            set { hasAutoUpgrade = value; }
        }
    }
}
