/*
 * Starts the Windows Forms message loop on an STA thread with the main form.
 */
using System;
using System.Windows.Forms;

namespace CydaTia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new SnmpManager.FMain());
        }
    }
}
