/*
 * Runs the main Gui window on an STA thread, as Windows Forms needs, until it closes.
 */
using System;
using System.Windows.Forms;

namespace Winx
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Gui());
        }
    }
}
