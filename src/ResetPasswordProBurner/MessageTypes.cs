namespace ResetPasswordProBurner
{
    /// <summary>
    /// Identifies the canned one-button messages in Messenger.
    /// </summary>
    public enum MessageOkType
    {
        MissingInformation = 0,
        UnavailableConnection = 1,
        InvalidLicense = 2,
        AlreadyInUseLicense = 3,
        DeactivatedLicense = 4,
        SuccessfulActivation = 5,
        NotEnoughRights = 6,
        NoAccessToDrive = 7,
        NoUSBDeviceSelected = 8,
        NoCDDVDDeviceSelected = 9,
        Completed = 10,
        NotEnoughSpace = 11
    }

    /// <summary>
    /// Identifies the canned two-button prompts in Messenger.
    /// </summary>
    public enum MessageYesNoType
    {
        ReadyForBootDiskCreating = 0,
        CancelCurrentBurning = 1
    }
}
