using System;
using System.Collections.Generic;
using System.Management;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obretix;

namespace ResetPasswordProBurner
{
    /// <summary>
    /// Delegates for marshalling view, activation and progress updates from other threads.
    /// </summary>
    public delegate void DisplayViewDelegate(ViewsType view);

    public delegate void DisplayActivationDelegate(bool isActivation);

    public delegate void DisplayProgressDelegate(double value);

    public enum ViewsType { Welcome, PrepareCDDVD, PrepareUSB };

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private const string ActivateButtonEnabledImage = @"images/btn-activate.png";
        private const string ActivateButtonDisabledImage = @"images/btn-activate-disabled.png";

        private const string BurnButtonEnabledImage = @"images/btn-burn.png";
        private const string BurnButtonDisabledImage = @"images/btn-burn-disabled.png";

        private const string CancelButtonEnabledImage = @"images/btn-cancel.png";
        private const string CancelButtonDisabledImage = @"images/btn-cancel-disabled.png";

        /// <summary>
        /// isBurnRunned blocks view switches and new burns while it is set; only
        /// SetBurningVisualState changes it.
        /// </summary>
        private bool isActivationRunned;
        private bool isBurnRunned;

        private WtDriveTypes driveType;

        private MainPRPCreator mainPRPCreator;

        public MainWindow()
        {
            this.mainPRPCreator = new MainPRPCreator();

            this.isActivationRunned = false;
            this.isBurnRunned = false;

            // CD/DVD is the default kind until a prepare view is chosen.
            this.driveType = WtDriveTypes.CDRom;

            // InitializeComponent must run before InitializeStartFormVariant, which touches named
            // controls.
            this.InitializeComponent();
            this.InitializeStartFormVariant();
        }

        #region MainPRBRuning_Implementation

        /// <summary>
        /// Hides every view and then shows the requested one; while burning, everything stays
        /// hidden.
        /// </summary>
        public void DisplayView(ViewsType view)
        {
            HideAllViews();
            if (!isBurnRunned)
            {
                switch (view)
                {
                    case ViewsType.Welcome:
                    {
                        SetVisibilityForWelcomeView(Visibility.Visible);
                        break;
                    }
                    case ViewsType.PrepareCDDVD:
                    {
                        // driveType is set before loading because LoadDriveListToComboBox reads
                        // the field, not its parameter.
                        driveType = WtDriveTypes.CDRom;
                        LoadDriveListToComboBox(WtDriveTypes.CDRom);
                        SetVisibilityForPrepareCdDvdView(Visibility.Visible);
                        break;
                    }
                    case ViewsType.PrepareUSB:
                    {
                        driveType = WtDriveTypes.Removable;
                        LoadDriveListToComboBox(WtDriveTypes.Removable);
                        SetVisibilityForPrepareUSBView(Visibility.Visible);
                        break;
                    }
                }
            }
        }

        #endregion

        #region MainPRPBRuning_UI_Implementation

        #region Controls_Handlers

        private void PrepareUSBButton_Click(object sender, RoutedEventArgs e)
        {
            this.DisplayView(ViewsType.PrepareUSB);
        }

        private void PrepareCDDVDButton_Click(object sender, RoutedEventArgs e)
        {
            this.DisplayView(ViewsType.PrepareCDDVD);
        }

        private void BuyLicensesButton_Click(object sender, RoutedEventArgs e)
        {
            this.mainPRPCreator.BuyLicenseRedirector();
        }

        private void ContactAndHelpButton_Click(object sender, RoutedEventArgs e)
        {
            this.mainPRPCreator.ContactAndHelpRedirector();
        }

        /// <summary>
        /// Checks that a drive is selected, then asks the purchase prompt; only OK leads on to the
        /// order page.
        /// </summary>
        private void BurnButton_Click(object sender, RoutedEventArgs e)
        {
            if (!isBurnRunned)
            {
                switch (driveType)
                {
                    case WtDriveTypes.CDRom:
                    {
                        if (prepareComboBox.SelectedIndex == -1)
                        {
                            Messenger.ShowMessageOk(MessageOkType.NoCDDVDDeviceSelected);
                        }
                        else
                        {
                            if (Messenger.ShowMessageOkCancel(MessageYesNoType.ReadyForBootDiskCreating))
                            {
                                this.mainPRPCreator.BurnBootCDDVD(prepareComboBox.SelectedItem.ToString());
                            }
                        }
                        break;
                    }
                    case WtDriveTypes.Removable:
                    {
                        if (prepareComboBox.SelectedIndex == -1)
                        {
                            Messenger.ShowMessageOk(MessageOkType.NoUSBDeviceSelected);
                        }
                        else
                        {
                            if (Messenger.ShowMessageOkCancel(MessageYesNoType.ReadyForBootDiskCreating))
                            {
                                this.mainPRPCreator.BurnBootUSB(prepareComboBox.SelectedItem.ToString());
                            }
                        }
                        break;
                    }
                }
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
        }

        #endregion

        #region Display_Load_Help_Settings_Information_Handlers

        /// <summary>
        /// Refills the combo box; any error while listing drives leaves it empty and silent.
        /// </summary>
        private void LoadDriveListToComboBox(WtDriveTypes driveType)
        {
            this.prepareComboBox.Items.Clear();
            try
            {
                // Uses the field this.driveType, so the field must be set before calling.
                List<string> driveList = this.mainPRPCreator.GetDriveList(this.driveType);
                if (driveList.Count > 0)
                {
                    for (int i = 0; i < driveList.Count; i++)
                    {
                        this.prepareComboBox.Items.Add(driveList[i]);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Swaps button images and progress labels for burning or idle, and records the state in
        /// isBurnRunned.
        /// </summary>
        private void SetBurningVisualState(bool isBurning)
        {
            string burnButtonImage = null;
            string cancelButtonImage = null;

            if (isBurning)
            {
                this.SetVisibilityForPrepareLabel(Visibility.Visible);
                burnButtonImage = BurnButtonDisabledImage;
                cancelButtonImage = CancelButtonEnabledImage;
            }
            else
            {
                this.SetVisibilityForPrepareLabel(Visibility.Hidden);
                burnButtonImage = BurnButtonEnabledImage;
                cancelButtonImage = CancelButtonDisabledImage;
            }

            // A missing image resource is ignored so that the state flag below is still updated.
            try
            {
                WtVisualBehavior.SetImageSourceFromResource(this.burnButtonImage, burnButtonImage);
                WtVisualBehavior.SetImageSourceFromResource(this.cancelButtonImage, cancelButtonImage);
            }
            catch (Exception)
            {
            }

            isBurnRunned = isBurning;
        }

        private void SetVisibilityForPrepareButtons(Visibility visibility)
        {
            // Updates are queued on the dispatcher, so they land after the current handler
            // finishes and can be called from any thread.
            prepareCDDVDButton.Dispatcher.BeginInvoke((Action)delegate()
            {
                prepareCDDVDButton.Visibility = visibility;
                prepareUSBButton.Visibility = visibility;
            });
        }

        private void SetVisibilityForWelcomeGroupBox(Visibility visibility)
        {
            welcomeGroupBox.Dispatcher.BeginInvoke((Action)delegate() { welcomeGroupBox.Visibility = visibility; });
        }

        private void SetVisibilityForPrepareGroupBox(Visibility visibility)
        {
            prepareGroupBox.Dispatcher.BeginInvoke((Action)delegate() { prepareGroupBox.Visibility = visibility; });
        }

        private void SetVisibilityForPrepareLabel(Visibility visibility)
        {
            creatingBootDiskLabel.Dispatcher.BeginInvoke((Action)delegate()
            {
                creatingBootDiskLabel.Visibility = visibility;
                percentLabel.Visibility = visibility;
            });
        }

        #endregion

        #region Display_Handlers

        private void InitializeStartFormVariant()
        {
            this.DisplayView(ViewsType.Welcome);
        }

        private void SetVisibilityForWelcomeView(Visibility visibility)
        {
            this.SetVisibilityForWelcomeGroupBox(visibility);
            // The prepare buttons are shown or hidden together with the welcome view only, and are
            // never hidden by HideAllViews.
            this.SetVisibilityForPrepareButtons(visibility);
        }

        private void SetVisibilityForPrepareUSBView(Visibility visibility)
        {
            this.prepareLabel.Content = "Prepare USB";
            // The progress labels start hidden each time a prepare view opens.
            this.SetVisibilityForPrepareLabel(Visibility.Hidden);
            this.SetVisibilityForPrepareGroupBox(visibility);
        }

        private void SetVisibilityForPrepareCdDvdView(Visibility visibility)
        {
            this.prepareLabel.Content = "Prepare CD/DVD";
            this.SetVisibilityForPrepareLabel(Visibility.Hidden);
            this.SetVisibilityForPrepareGroupBox(visibility);
        }

        private void HideAllViews()
        {
            this.SetVisibilityForWelcomeGroupBox(Visibility.Hidden);
            this.SetVisibilityForPrepareGroupBox(Visibility.Hidden);
        }

        /// <summary>
        /// Negative values reset to idle, 0 to 99 show progress, and 100 or more shows Completed
        /// and then resets to 0%.
        /// </summary>
        private void SetProgress(double value)
        {
            progressBar.Dispatcher.BeginInvoke((Action)delegate()
            {
                if (value >= 0)
                {
                    if (value < 100)
                    {
                        this.SetBurningVisualState(true);
                        progressBar.Value = value;
                        this.percentLabel.Content = progressBar.Value.ToString() + "%";
                    }
                    else
                    {
                        progressBar.Value = 100;
                        this.percentLabel.Content = progressBar.Value.ToString() + "%";
                        // The dialog blocks inside the dispatched call, so the reset below happens
                        // only after the user closes it.
                        Messenger.ShowMessageOk(MessageOkType.Completed);
                        this.SetBurningVisualState(false);
                        progressBar.Value = 0;
                        this.percentLabel.Content = progressBar.Value.ToString() + "%";
                    }
                }
                else
                {
                    SetBurningVisualState(false);
                    progressBar.Value = 0;
                    this.percentLabel.Content = progressBar.Value.ToString() + "%";
                }
            });
        }

        #endregion

        #region Visual_Mouse_Handlers

        private void PrepareUSBButton_MouseEnter(object sender, MouseEventArgs e)
        {
            WtVisualBehavior.MouseEnter(prepareUSBButton);
        }

        private void PrepareUSBButton_MouseLeave(object sender, MouseEventArgs e)
        {
            WtVisualBehavior.MouseLeave(prepareUSBButton);
        }

        private void PrepareCDDVDButton_MouseEnter(object sender, MouseEventArgs e)
        {
            WtVisualBehavior.MouseEnter(prepareCDDVDButton);
        }

        private void PrepareCDDVDButton_MouseLeave(object sender, MouseEventArgs e)
        {
            WtVisualBehavior.MouseLeave(prepareCDDVDButton);
        }

        private void BuyLicensesButton_MouseEnter(object sender, MouseEventArgs e)
        {
            WtVisualBehavior.MouseEnter(buyLicensesButton);
        }

        private void BuyLicensesButton_MouseLeave(object sender, MouseEventArgs e)
        {
            WtVisualBehavior.MouseLeave(buyLicensesButton);
        }

        private void ContactAndHelpButton_MouseEnter(object sender, MouseEventArgs e)
        {
            WtVisualBehavior.MouseEnter(contactAndHelpButton);
        }

        private void ContactAndHelpButton_MouseLeave(object sender, MouseEventArgs e)
        {
            WtVisualBehavior.MouseLeave(contactAndHelpButton);
        }

        private void BurnButton_MouseEnter(object sender, MouseEventArgs e)
        {
            WtVisualBehavior.MouseEnter(burnButton);
        }

        private void BurnButton_MouseLeave(object sender, MouseEventArgs e)
        {
            WtVisualBehavior.MouseLeave(burnButton);
        }

        private void CancelButton_MouseEnter(object sender, MouseEventArgs e)
        {
            WtVisualBehavior.MouseEnter(cancelButton);
        }

        private void CancelButton_MouseLeave(object sender, MouseEventArgs e)
        {
            WtVisualBehavior.MouseLeave(cancelButton);
        }

        #endregion

        #endregion
    }
}
