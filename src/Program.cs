/*
 * Builds a MyLocantoAsia session with default settings and runs the settings dialog as the
 * application's main window.
 */
using System;
using System.Windows.Forms;

namespace Obsalin
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var session = new AppSession("MyLocantoAsia", "MyLocantoAsia", new AppSettings());
            Application.Run(new FrmMyLocantoAsiaSetting(session));
        }
    }
}
