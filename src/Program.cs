using System;
using System.Windows.Forms;

namespace BelvaRix
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            new LoginFrm(false).Show();
            // No main form: each screen closes itself and opens the next, and BaseFrm ends the
            // program when a screen closes with nothing to follow.
            Application.Run();
        }
    }
}
