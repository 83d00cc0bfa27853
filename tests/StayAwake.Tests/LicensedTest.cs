using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StayAwake.Tests
{
    // Runs each test under a product name of its own, so that the program's real registry entry is never touched,
    // and with no update server answering.
    public abstract class LicensedTest : IDisposable
    {
        protected LicensedTest()
        {
            Licensing.productName = "StayAwake.Tests";
            Updates.updateUrl = UpdateServer.FreeUrl();
            Dispose();
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\StayAwake.Tests", false);
            Licensing.hashList.Clear();
        }

        protected static void License()
        {
            Licensing.hashList.Add("test-key");
            "test-key".AddLicensekey();
        }

        protected static T Field<T>(TrayIcon tray, string name)
        {
            return (T)typeof(TrayIcon).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tray);
        }

        protected static void Call(TrayIcon tray, string handler)
        {
            typeof(TrayIcon).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tray, new object[] { null, EventArgs.Empty });
        }

        protected static string[] Menu(TrayIcon tray)
        {
            return Field<ContextMenuStrip>(tray, "contextMenu").Items.Cast<ToolStripItem>().Select(item => item.Text).ToArray();
        }
    }
}
