using System.Windows.Forms;

namespace BelvaRix
{
    /// <summary>
    /// Base of the program's screens. isCloseFrm tells what follows once the screen has closed:
    /// Exit (the default) ends the program, Close and None leave it running for the next screen.
    /// </summary>
    public class BaseFrm : Form
    {
        public StateOfFormClose isCloseFrm;

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (isCloseFrm == StateOfFormClose.Exit)
            {
                Application.Exit();
            }
        }
    }
}
