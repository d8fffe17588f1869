/*
 * Starts the app with visual styles, using ToolWare as the main window.
 */
using System;
using System.Windows.Forms;

namespace Charger_IOT_Tools
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ToolWare());
        }
    }
}
