/*
 * Starts the program: runs mainForm on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace Connect_configurator
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new mainForm());
        }
    }
}
