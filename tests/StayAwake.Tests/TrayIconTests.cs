using Xunit;

namespace StayAwake.Tests
{
    public class TrayIconTests : LicensedTest
    {
        [Fact]
        public void UnlicensedTrayOffersLicenceKeyAndLicensedTrayOffersExit()
        {
            Assert.Equal(new[] { "Enter License Key" }, Menu(new TrayIcon()));

            License();
            Assert.Equal(new[] { "Exit" }, Menu(new TrayIcon()));
        }
    }
}
