using System;
using System.Windows.Forms;

namespace DiagTool
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new diag_form());
        }
    }
}
