/*
 * Lets a user set a new password. Two entries are checked as the user types, and the submit
 * handler checks them again, reads the stored username from secure storage and sends it, the
 * trimmed password and the constructor's value to the web service. Errors appear in the snackbar
 * SnackB. On success the application's root page becomes the main page for that username.
 */
namespace LorveVo
{
    using System;
    using System.Threading.Tasks;
    using Acr.UserDialogs;
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MiteniaChangePassword : ContentPage
    {
        /// <summary>
        /// Passed unchanged both to the password update call and to the main page opened on
        /// success.
        /// </summary>
        private readonly string _ticket;

        public MiteniaChangePassword(string ticket)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            this._ticket = ticket;
            this.InitializeComponent();
        }
        /// <summary>
        /// Enables submit once both entries hold non-blank text that matches after trimming.
        /// Neither handler disables it again, so SubmitButton_Clicked repeats every check instead
        /// of relying on the button state.
        /// </summary>
        private void PasswordEntry_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(this.passwordEntry.Text) &&
            !string.IsNullOrWhiteSpace(this.passwordEntry2.Text) &&
            this.passwordEntry.Text.Trim() == this.passwordEntry2.Text.Trim())
            {
                this.SubmitButton.IsEnabled = true;
            }
        }

        /// <summary>
        /// Same check as PasswordEntry_TextChanged, so typing in either entry can enable the
        /// button.
        /// </summary>
        private void PasswordEntry2_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(this.passwordEntry.Text) &&
                !string.IsNullOrWhiteSpace(this.passwordEntry2.Text) &&
                this.passwordEntry.Text.Trim() == this.passwordEntry2.Text.Trim())
            {
                this.SubmitButton.IsEnabled = true;
            }
        }

        private async void SubmitButton_Clicked(object sender, EventArgs e)
        {
            WSHelper.ClearMessage(this.SnackB);
            this.IsBusy = true;
            using (UserDialogs.Instance.Loading("Loading", maskType: MaskType.Black))
            {
                // Awaiting hands control back to the UI thread before validation and the service
                // call run.
                await Task.Delay(60);
                try
                {
                    // Blank or whitespace-only text fails here, so the Trim calls below never see
                    // null.
                    if (string.IsNullOrWhiteSpace(this.passwordEntry.Text) ||
                        string.IsNullOrWhiteSpace(this.passwordEntry2.Text))
                    {
                        WSHelper.DisplayMessage(this.SnackB, "Password Required", WSHelper.MessageType.Error);
                    }
                    else if (this.passwordEntry.Text.Trim() == this.passwordEntry2.Text.Trim())
                    {
                        // Length is counted after trimming, so " abc " counts as 3 characters and
                        // is rejected.
                        if (this.passwordEntry.Text.Trim().Length >= 4)
                        {
                            var username = await SecureStorage.GetAsync("mitenia_username");
                            // The trimmed text is what gets sent, so leading or trailing spaces
                            // are never part of the new password.
                            var confirmation = this.passwordEntry.Text.Trim();
                            
                            var resp = WSMitenia.UpdateMiteniaPassword(
                                this._ticket,
                                username,
                                confirmation);

                            // A Code of 0 counts as success. Any other code shows the service's
                            // Message as an error.
                            if (resp.Code == 0)
                            {
                                WSHelper.DisplayMessage(this.SnackB, "Passwords Updated", WSHelper.MessageType.Success);
                                this.IsBusy = false;
                                // Replacing MainPage instead of pushing a page leaves this page
                                // out of the new navigation root.
                                Application.Current.MainPage = new MiteniaMainPage(username, this._ticket);
                            }
                            else
                            {
                                WSHelper.DisplayMessage(this.SnackB, resp.Message, WSHelper.MessageType.Error);
                            }
                        }
                        else
                        {
                            WSHelper.DisplayMessage(this.SnackB, "Password must be at least 4 character long", WSHelper.MessageType.Error);
                        }
                    }
                    else
                    {
                        WSHelper.DisplayMessage(this.SnackB, "Passwords don't Match", WSHelper.MessageType.Error);
                    }
                }
                catch (TimeoutException te)
                {
                    this.IsBusy = false;
                    Console.WriteLine(te);
                    WSHelper.DisplayMessage(this.SnackB, te.Message, WSHelper.MessageType.Error);
                }
                catch (Exception ex)
                {
                    this.IsBusy = false;
                    Console.WriteLine(ex);
                    WSHelper.DisplayMessage(this.SnackB, ex.Message, WSHelper.MessageType.Error);
                }
                finally
                {
                    // Clears the busy flag whichever branch or exception ran. It is cleared once
                    // more after the loading dialog is disposed.
                    this.IsBusy = false;
                }
            }

            this.IsBusy = false;
        }
    }
}
