using System;
using System.Windows.Forms;

namespace StayAwake
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Licensing.productName = "StayAwake";
            new TrayIcon();
            Application.Run();
        }
    }
}
