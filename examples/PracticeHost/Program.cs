// Example host of the practice entries: its main window is the mainFrm that it hands to the
// practice ChoiceFrm. Usage: PracticeHost.exe <exam number> <sign, which may end in |terminal>
using System;
using System.Drawing;
using System.Windows.Forms;
using BelvaRix;

namespace PracticeHost
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Form main = new Form { Text = "PracticeHost", ClientSize = new Size(320, 60) };
            Button practice = new Button { Text = "ChoiceFrm", Location = new Point(10, 15), Size = new Size(140, 30) };
            practice.Click += delegate { new ChoiceFrm(args[0], args[1], true, "", main).Show(); };
            Button page = new Button { Text = "ExamPageForm", Location = new Point(170, 15), Size = new Size(140, 30) };
            page.Click += delegate { new ExamPageForm().Show(); };
            main.Controls.Add(practice);
            main.Controls.Add(page);
            Application.Run(main);
        }
    }
}
