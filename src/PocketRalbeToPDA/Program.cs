using System;
using System.Windows.Forms;

namespace PocketRalbeToPDA
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new fMain());
        }
    }
}
