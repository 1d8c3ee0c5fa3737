using System;
using System.Windows.Forms;

namespace MiriNix
{
    static class Program
    {
        /// <summary>
        /// frmSet is the main form: the later steps close it to end the program.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new frmSet());
        }
    }
}
