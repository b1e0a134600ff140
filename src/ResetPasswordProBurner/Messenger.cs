using System.Windows;

namespace ResetPasswordProBurner
{
    /// <summary>
    /// Central place for the application's message boxes so wording and icons stay consistent.
    /// </summary>
    public class Messenger
    {
        /// <summary>
        /// Shows the canned text for the given message type; an unknown value shows nothing.
        /// </summary>
        public static void ShowMessageOk(MessageOkType messageType)
        {
            string messageBoxText = null;
            string caption = null;
            // Error is the default icon; informational cases override it.
            MessageBoxImage messageBoxImage = MessageBoxImage.Error;
            MessageBoxButton messageBoxButton = MessageBoxButton.OK;

            switch (messageType)
            {
                // Activation and license cases come from the paid edition's messages; the free
                // window shown here never raises them.
                case MessageOkType.SuccessfulActivation:
                {
                    messageBoxText = "Congratulations! Your license activation was successful.";
                    caption = "Activation Successful!";
                    messageBoxImage = MessageBoxImage.Information;

                    break;
                }
                case MessageOkType.UnavailableConnection:
                {
                    messageBoxText = "We cannot connect to the licensing server. Please check your internet connection.";
                    caption = "Connection Unavailable";

                    break;
                }
                case MessageOkType.MissingInformation:
                {
                    messageBoxText = "Please enter all the required fields.";
                    caption = "Information Missing!";
                    messageBoxImage = MessageBoxImage.Information;

                    break;
                }
                case MessageOkType.InvalidLicense:
                {
                    messageBoxText = "Your license key and/or email provided is invalid. Please try again.";
                    caption = "Invalid License";

                    break;
                }
                case MessageOkType.AlreadyInUseLicense:
                {
                    messageBoxText = "This license key is already in use with another machine. Unregister this license from the other machine or try a different license.";
                    caption = "License Already In Use";

                    break;
                }
                case MessageOkType.DeactivatedLicense:
                {
                    messageBoxText = "This license has been deactivated and cannot be used. Please try another license key.";
                    caption = "License Deactivated";

                    break;
                }
                case MessageOkType.NotEnoughRights:
                {
                    // Shown when a drive operation reports NotEnoughRights.
                    messageBoxText = "Not enough rights to perform operations. Please run application with administrator.";
                    caption = "Not enough rights";

                    break;
                }
                case MessageOkType.NoAccessToDrive:
                {
                    messageBoxText = "Not access to drive.";
                    caption = "Failure";

                    break;
                }
                case MessageOkType.NoUSBDeviceSelected:
                {
                    messageBoxText = "Please select a USB device to create your boot-disk with.";
                    caption = "No USB Device Selected";

                    break;
                }
                case MessageOkType.NoCDDVDDeviceSelected:
                {
                    messageBoxText = "Please select a CD/DVD device to create your boot-disk with.";
                    caption = "No CD/DVD Device Selected";

                    break;
                }
                case MessageOkType.Completed:
                {
                    messageBoxText = "Your boot-disk has been successfully burnt onto your selected device.";
                    caption = "Completed!";
                    messageBoxImage = MessageBoxImage.Information;
                    break;
                }
                case MessageOkType.NotEnoughSpace:
                {
                    messageBoxText = "Your selected device does not have enough free space.";
                    caption = "Not Enough Space";

                    break;
                }
                // Returning here avoids showing a box with null text and caption.
                default:
                {
                    return;
                }
            }

            MessageBox.Show(messageBoxText, caption, messageBoxButton, messageBoxImage);
        }

        /// <summary>
        /// Overload for ad-hoc text, with an error icon unless told otherwise.
        /// </summary>
        public static void ShowMessageOk(string messageBoxText, string caption = null, MessageBoxImage messageBoxImage = MessageBoxImage.Error)
        {
            MessageBoxButton messageBoxButton = MessageBoxButton.OK;
            MessageBox.Show(messageBoxText, caption, messageBoxButton, messageBoxImage);
        }

        /// <summary>
        /// Returns true only when the user picks Yes.
        /// </summary>
        public static bool ShowMessageYesNo(MessageYesNoType messageType)
        {
            string messageBoxText = null;
            string caption = null;
            MessageBoxImage messageBoxImage = MessageBoxImage.Question;
            MessageBoxButton messageBoxButton = MessageBoxButton.YesNo;

            // Only CancelCurrentBurning has text; any other type shows an empty question box.
            switch (messageType)
            {
                case MessageYesNoType.CancelCurrentBurning:
                {
                    messageBoxText = "Are you sure you wish to cancel the current boot-disk creation?";
                    caption = "Cancel Current Burn?";
                    messageBoxImage = MessageBoxImage.Question;

                    break;
                }
            }

            return (MessageBox.Show(messageBoxText, caption, messageBoxButton, messageBoxImage) == MessageBoxResult.Yes);
        }

        /// <summary>
        /// Returns true only on OK; this is the purchase offer shown before burning.
        /// </summary>
        public static bool ShowMessageOkCancel(MessageYesNoType messageType)
        {
            string messageBoxText = null;
            string caption = null;
            MessageBoxImage messageBoxImage = MessageBoxImage.Question;
            MessageBoxButton messageBoxButton = MessageBoxButton.OKCancel;

            // Only ReadyForBootDiskCreating has text; any other type shows an empty box.
            switch (messageType)
            {
                case MessageYesNoType.ReadyForBootDiskCreating:
                {
                    // Despite the enum name, this prompt offers the paid edition rather than
                    // confirming a burn.
                    messageBoxText = "Would you like to purchase Reset Password Pro right now backed up with a rock-solid 60-day moneyback guarantee?";
                    caption = "This copy of Reset Password Pro is not yet registered.";
                    messageBoxImage = MessageBoxImage.Question;

                    break;
                }
            }

            return (MessageBox.Show(messageBoxText, caption, messageBoxButton, messageBoxImage) == MessageBoxResult.OK);
        }
    }
}
