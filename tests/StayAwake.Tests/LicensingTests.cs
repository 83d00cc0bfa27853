using Xunit;

namespace StayAwake.Tests
{
    public class LicensingTests : LicensedTest
    {
        [Fact]
        public void KeyInHashListIsAcceptedWhateverItsCaseAndSpacesThenFoundByCheckLicense()
        {
            Assert.False(Licensing.CheckLicense());
            Licensing.hashList.Add("test-key");

            Assert.True("  TEST-Key ".AddLicensekey());
            Assert.True(Licensing.CheckLicense());
        }

        [Fact]
        public void UnknownKeyIsRefusedAndNotStored()
        {
            Licensing.hashList.Add("test-key");

            Assert.False("other-key".AddLicensekey());
            Assert.False(Licensing.CheckLicense());
        }
    }
}
