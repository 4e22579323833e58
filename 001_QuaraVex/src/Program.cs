using System;
using System.Windows.Forms;

namespace QuaraVex
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainMenu());
        }
    }
}
