using System;
using System.IO;
using System.Linq;
using Obretix;
using Xunit;

namespace ResetPasswordProBurner.Tests
{
    public class DriveTests
    {
        [Fact]
        public void GetDriveListGivesTheDrivesOfTheRequestedKindInOrder()
        {
            var creator = new MainPRPCreator();
            DriveInfo[] drives = DriveInfo.GetDrives();

            foreach (WtDriveTypes kind in Enum.GetValues(typeof(WtDriveTypes)))
            {
                var expected = drives
                    .Where(d => d.DriveType.ToString() == kind.ToString())
                    .Select(d => d.Name)
                    .ToList();
                Assert.Equal(expected, creator.GetDriveList(kind));
            }
        }

        [Fact]
        public void GetDriveListIsEmptyForAnUnknownKind()
        {
            Assert.Empty(new MainPRPCreator().GetDriveList((WtDriveTypes)3));
        }

        [Fact]
        public void FormatDriveRefusesAMalformedDriveLetter()
        {
            Assert.Equal(StatusResult.UNSUCCESSFUL, WtDrive.FormatDrive("E:\\"));
            Assert.Equal(StatusResult.UNSUCCESSFUL, WtDrive.FormatDrive("E;"));
            Assert.Equal(StatusResult.UNSUCCESSFUL, WtDrive.FormatDrive("1:"));
        }
    }
}
