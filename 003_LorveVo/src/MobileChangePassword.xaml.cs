/*
 * Lets a user set a new password: two entries must match after trimming before the submit button
 * is enabled, and submitting checks them again, reads the stored phone number and calls
 * WSMobile.UpdateMobilePassword with the string given to the constructor. A zero response code
 * replaces the app's main page with MobileMainPage, which gets the same phone number and string.
 * Any other outcome shows a message in SnackB.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorveVo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MobileChangePassword : ContentPage
    {
        /// <summary>
        /// Kept from construction and used both in the update call and when building the next page.
        /// </summary>
        private readonly string _ticket;

        public MobileChangePassword(string ticket)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            _ticket = ticket;
            InitializeComponent();
        }

        /// <summary>
        /// Both entries must be non-blank and equal after trimming, so "abcd " and "abcd" count as
        /// a match; this handler only ever sets IsEnabled to true.
        /// </summary>
        void PasswordEntry_TextChanged(object sender, TextChangedEventArgs e)
        {

            if (!string.IsNullOrWhiteSpace(passwordEntry.Text) && !string.IsNullOrWhiteSpace(passwordEntry2.Text))
            {
                if (passwordEntry.Text.Trim() == passwordEntry2.Text.Trim())
                {
                    SubmitButton.IsEnabled = true;
                }
            }

        }

        void PasswordEntry2_TextChanged(object sender, TextChangedEventArgs e)
        {

            if (!string.IsNullOrWhiteSpace(passwordEntry.Text) && !string.IsNullOrWhiteSpace(passwordEntry2.Text))
            {
                if (passwordEntry.Text.Trim() == passwordEntry2.Text.Trim())
                {
                    SubmitButton.IsEnabled = true;
                }
            }

        }

        /// <summary>
        /// Checks run in order: blank, then match, then a minimum trimmed length of 4, so "abc" is
        /// rejected and "abcd" passes.
        /// </summary>
        async void SubmitButton_Clicked(object sender, EventArgs e)
        {
            WSHelper.ClearMessage(SnackB);
            IsBusy = true;
            using (UserDialogs.Instance.Loading("Loading", null, null, true, MaskType.Black))
            {
                // Yields for 60 ms inside the loading dialog before any checks or service calls
                // run.
                await Task.Delay(60);
                try
                {
                    //Data Validation
                    if (string.IsNullOrWhiteSpace(passwordEntry.Text) || string.IsNullOrWhiteSpace(passwordEntry2.Text))
                    {
                        WSHelper.DisplayMessage(SnackB, "Password Required", WSHelper.MessageType.Error);

                    }
                    else if (passwordEntry.Text.Trim() == passwordEntry2.Text.Trim())
                    {
                        if (passwordEntry.Text.Trim().Length >= 4)
                        {
                            // The phone number comes from the mobile_phonenumber key in
                            // SecureStorage, not from this page.
                            var phoneNumber = await SecureStorage.GetAsync("mobile_phonenumber");
                            var tempPass = passwordEntry.Text.Trim();
                            var updateResponse = WSMobile.UpdateMobilePassword(_ticket, phoneNumber, tempPass);
                            // Only code 0 counts as success; any other code shows the message
                            // returned by the service.
                            if (updateResponse.Code == 0)
                            {
                                WSHelper.DisplayMessage(SnackB, "Passwords Updated", WSHelper.MessageType.Success);
                                IsBusy = false;
                                // Replacing MainPage discards the current navigation stack, so
                                // this page cannot be returned to.
                                App.Current.MainPage = new MobileMainPage(phoneNumber, _ticket);
                            }
                            else
                            {
                                WSHelper.DisplayMessage(SnackB, updateResponse.Message, WSHelper.MessageType.Error);
                            }
                        }
                        else
                        {
                            WSHelper.DisplayMessage(SnackB, "Password must be at least 4 character long", WSHelper.MessageType.Error);
                        }

                    }
                    else
                    {
                        WSHelper.DisplayMessage(SnackB, "Passwords don't Match", WSHelper.MessageType.Error);
                    }

                }
                catch (TimeoutException ex)
                {
                    IsBusy = false;
                    Console.WriteLine(ex.ToString());
                    WSHelper.DisplayMessage(SnackB, ex.Message, WSHelper.MessageType.Error);

                }
                catch (Exception ex)
                {
                    IsBusy = false;
                    Console.WriteLine(ex.ToString());
                    WSHelper.DisplayMessage(SnackB, ex.Message, WSHelper.MessageType.Error);
                }
                finally
                {
                    // Resets IsBusy whether validation failed, the update failed or an exception
                    // was caught.
                    IsBusy = false;
                }
            }
            IsBusy = false;

        }
    }
}
