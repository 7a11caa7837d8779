/*
 * Runs fMain with visual styles and swallows an ObjectDisposedException from Run only when that
 * form is already disposed.
 */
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
            fMain oForm = new fMain();
            try { Application.Run(oForm); }
            catch (ObjectDisposedException) when (oForm.IsDisposed) { }
        }
    }
}
