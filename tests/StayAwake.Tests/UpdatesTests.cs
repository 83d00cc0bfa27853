using System;
using System.IO;
using Xunit;

namespace StayAwake.Tests
{
    public class UpdatesTests : LicensedTest
    {
        [Fact]
        public void NeedsUpdateOnlyWhenTheServedVersionDiffers()
        {
            Assert.False(Updates.NeedsUpdate());
            using (new UpdateServer(Updates.GetCurrentVersion(), new byte[0]))
                Assert.False(Updates.NeedsUpdate());
            using (new UpdateServer("9.9.9", new byte[0]))
                Assert.True(Updates.NeedsUpdate());
        }

        [Fact]
        public void DownloadUpdateSavesTheInstallerToTheDesktopAndLeavesAnExistingOneAlone()
        {
            Directory.CreateDirectory(FileHelpers.GetDesktopPath());
            var path = Path.Combine(FileHelpers.GetDesktopPath(), "StayAwake-Installer-" + DateTime.Now.ToString("yyyy-MM-dd") + ".exe");
            try
            {
                using (new UpdateServer("9.9.9", new byte[] { 1, 2, 3 }))
                    Updates.DownloadUpdate();
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(path));

                using (new UpdateServer("9.9.9", new byte[] { 4 }))
                    Updates.DownloadUpdate();
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
