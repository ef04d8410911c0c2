/*
 * Enables visual styles, calls thread on a new AKT, shows a ComputerList window, then runs the
 * message loop until the LIST_USERS form closes.
 */
using System;
using System.Windows.Forms;

namespace GAMENET3
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            new AKT().thread();
            new ComputerList().Show();
            Application.Run(new LIST_USERS());
        }
    }
}
