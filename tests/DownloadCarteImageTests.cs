using System.IO;
using Solredex.CC.CarteHelper;
using Solredex.CC.Stubs;
using Xunit;

namespace Solredex.CC.Tests
{
    public class DownloadCarteImageTests
    {
        [Fact]
        public void DownloadSavesTheServersImageAndNothingForAMissingOne()
        {
            string images = Directory.CreateTempSubdirectory().FullName;
            string save = Path.Combine(images, "cards");
            File.WriteAllBytes(Path.Combine(images, "1001.jpg"), new byte[] { 1, 2, 3 });
            CarteImageServer.Start(images, 8083);
            CarteOperatingHelper.DownloadCarteImage(save, "1001");
            CarteOperatingHelper.DownloadCarteImage(save, "1002");
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(save, "1001.jpg")));
            Assert.False(File.Exists(Path.Combine(save, "1002.jpg")));
        }
    }
}
