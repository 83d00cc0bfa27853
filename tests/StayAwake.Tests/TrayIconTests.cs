using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StayAwake.Tests
{
    public class TrayIconTests : LicensedTest
    {
        [Fact]
        public void UnlicensedTrayOffersLicenceKeyAndLicensedTrayOffersExitAfterAnyUpdate()
        {
            Assert.Equal(new[] { "Enter License Key" }, Menu(new TrayIcon()));

            License();
            using (new UpdateServer(Updates.GetCurrentVersion(), new byte[0]))
                Assert.Equal(new[] { "Exit" }, Menu(new TrayIcon()));
            using (new UpdateServer("9.9.9", new byte[0]))
                Assert.Equal(new[] { "Download Update", "Exit" }, Menu(new TrayIcon()));
        }

        [Fact]
        public void DoubleClickTogglesStayingAwakeAndTheTimer()
        {
            License();
            var tray = new TrayIcon();

            Call(tray, "NotifyIcon_DoubleClick");
            Assert.Equal("Staying Awake! Double click to disable.", Field<NotifyIcon>(tray, "notifyIcon").Text);
            Assert.True(Field<Timer>(tray, "timer").Enabled);

            Call(tray, "NotifyIcon_DoubleClick");
            Assert.Equal("Double click to stay awake.", Field<NotifyIcon>(tray, "notifyIcon").Text);
            Assert.False(Field<Timer>(tray, "timer").Enabled);
        }

        [Fact]
        public void TickMovesThePointerOnlyOnceTheUserIsIdleForTimerMinutes()
        {
            License();
            var tray = new TrayIcon { timerMinutes = 60 };
            Cursor.Position = new Point(100, 100);

            Call(tray, "Timer_Tick");
            Assert.Equal(new Point(100, 100), Cursor.Position);

            tray.timerMinutes = 0;
            Call(tray, "Timer_Tick");
            Assert.Equal(new Point(105, 100), Cursor.Position);
        }

        [Fact]
        public void ExitClosesMainFormStopsTheTimerAndRemovesTheIcon()
        {
            License();
            var tray = new TrayIcon();
            Call(tray, "NotifyIcon_DoubleClick");
            new MainForm().Show();

            Call(tray, "Exit_Click");
            Assert.Empty(Application.OpenForms.OfType<MainForm>());
            Assert.False(Field<Timer>(tray, "timer").Enabled);
            Assert.False(Field<NotifyIcon>(tray, "notifyIcon").Visible);
        }
    }
}
