using System.Collections.Generic;
using System.Windows;
using Obretix;

namespace ResetPasswordProBurner
{
    /// <summary>
    /// Free-edition back end: lists drives and routes purchase, support and burn requests to vendor
    /// addresses.
    /// </summary>
    public class MainPRPCreator
    {
        private const string ProjectName = "Reset Password Pro Free";

        private const string BuyLicenseAddress = "http://vendor.example/buy-licenses/";
        private const string ContactAndHelpAddress = "mailto:help@vendor.example";
        private const string OrderProAddress = "http://vendor.example/order-pro/";

        public MainPRPCreator()
        {

        }

        public void BuyLicenseRedirector()
        {
            WtCommon.OpenInternetPageInWindowsBrowser(BuyLicenseAddress);
        }

        public void ContactAndHelpRedirector()
        {
            WtCommon.OpenInternetPageInWindowsBrowser(ContactAndHelpAddress);
        }

        public List<string> GetDriveList(WtDriveTypes driveType)
        {
            return WtDrive.GetDrive(driveType);
        }

        /// <summary>
        /// The free edition does not write the drive; it only opens the order page, and the drive
        /// letter is ignored.
        /// </summary>
        public void BurnBootUSB(string driveLetter)
        {
            WtCommon.OpenInternetPageInWindowsBrowser(OrderProAddress);
        }

        /// <summary>
        /// Same as BurnBootUSB: opens the order page and ignores the drive letter.
        /// </summary>
        public void BurnBootCDDVD(string driveLetter)
        {
            WtCommon.OpenInternetPageInWindowsBrowser(OrderProAddress);
        }
    }
}
