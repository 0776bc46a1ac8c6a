/*
 * Starts the circuit form on an STA thread, with CircuitDB.dat in the program's base directory as
 * its database file.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CircuitDB.dat")));
        }
    }
}
