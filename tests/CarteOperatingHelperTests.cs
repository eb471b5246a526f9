/*
 * Checks card search by ID, by account name and within one group, plus image download, against
 * fixed groups. xUnit makes a new instance per test, so the constructor resets the shared
 * dictionary each time.
 */
using System.Collections.Generic;
using System.IO;
using Solredex.CC.AppStaticHelper;
using Solredex.CC.CarteHelper;
using Solredex.CC.MainModel;
using Solredex.CC.Stubs;
using Xunit;

namespace Solredex.CC.Tests
{
    public class CarteOperatingHelperTests
    {
        public CarteOperatingHelperTests()
        {
            // Group 0 is null, and ID 2 and the name ben each sit in two groups, so tests can see
            // which group a match comes from.
            AppStaticData.CurrentCarteList = new Dictionary<int, List<FriedCarte>>
            {
                { 0, null },
                { 1, new List<FriedCarte> { Card(1, "anna"), Card(2, "ben") } },
                { 2, new List<FriedCarte> { Card(2, "bob"), Card(3, "ben"), Card(4, "cara") } }
            };
        }

        private static FriedCarte Card(int id, string account)
        {
            return new FriedCarte { AccountID = id, UserAccount = account };
        }

        [Fact]
        public void SearchByAccountIDTakesFirstGroupsMatch()
        {
            // ID 2 is ben in group 1 and bob in group 2; ben is expected, so group 1's match wins.
            Assert.Equal("ben", CarteOperatingHelper.SearchCarte(2).UserAccount);
            Assert.Equal("cara", CarteOperatingHelper.SearchCarte(4).UserAccount);
            Assert.Null(CarteOperatingHelper.SearchCarte(9));
        }

        [Fact]
        public void SearchByUserAccountTakesFirstGroupsMatch()
        {
            Assert.Equal(2, CarteOperatingHelper.SearchCarte("ben").AccountID);
            Assert.Equal(4, CarteOperatingHelper.SearchCarte("cara").AccountID);
            Assert.Null(CarteOperatingHelper.SearchCarte("dan"));
        }

        [Fact]
        public void SearchInGroupLooksInThatGroupOnly()
        {
            Assert.Equal(3, CarteOperatingHelper.SearchCarte(2, "ben").AccountID);
            Assert.Null(CarteOperatingHelper.SearchCarte(1, "cara"));
            // Group 5 is absent and group 0 holds null; both are expected to give null.
            Assert.Null(CarteOperatingHelper.SearchCarte(5, "anna"));
            Assert.Null(CarteOperatingHelper.SearchCarte(0, "anna"));
        }

        [Fact]
        public void DownloadSavesTheServersImageAndNothingForAMissingOne()
        {
            string images = Directory.CreateTempSubdirectory().FullName;
            // The cards folder is not created here, so the helper is expected to create it.
            string save = Path.Combine(images, "cards");
            File.WriteAllBytes(Path.Combine(images, "1001.jpg"), new byte[] { 1, 2, 3 });
            CarteImageServer.Start(images, 8083);
            CarteOperatingHelper.DownloadCarteImage(save, "1001");
            // No 1002.jpg is in the served folder, so the server answers 404.
            CarteOperatingHelper.DownloadCarteImage(save, "1002");
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(save, "1001.jpg")));
            Assert.False(File.Exists(Path.Combine(save, "1002.jpg")));
        }
    }
}
