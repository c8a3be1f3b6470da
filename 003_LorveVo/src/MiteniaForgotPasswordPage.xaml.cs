/*
 * Requests a password reset for the entered username and reports the result in the SnackB banner.
 * Submit clears the banner, shows a blocking loading dialog, checks the entry, then calls
 * WSMitenia.ResetMiteniaPassword. A zero response code shows a success message and clears
 * MiteniaStorageHelper's secure storage. Any other code empties the entry and shows the server's
 * message. Back clears the same storage and swaps in a new login page's content.
 */
using Acr.UserDialogs;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorveVo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MiteniaForgotPasswordPage : ContentPage
    {
        public MiteniaForgotPasswordPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
        }
         

        async void SubmitButton_Clicked(object sender, EventArgs e)
        { 
            WSHelper.ClearMessage(SnackB);
            this.IsBusy = true;

            using (var dlg = UserDialogs.Instance.Loading("Loading", null, null, true, MaskType.Black))
            {
                // The short delay gives the loading dialog time to render, because the reset call
                // below is not awaited and blocks this thread.
                await Task.Delay(100);

                try
                {
                    if (string.IsNullOrWhiteSpace(UsernameEntry.Text))
                    {
                        WSHelper.DisplayMessage(SnackB, "username Required", WSHelper.MessageType.Error);
                    }
                    else
                    {
                        string username = UsernameEntry.Text.Trim();

                        if (username.Length > 0)
                        {
                            Response Response = WSMitenia.ResetMiteniaPassword(username);
                            // Only code 0 counts as success; any other code is treated as a
                            // failure and its Message is shown as given.
                            if (Response.Code == 0)
                            {
                                WSHelper.DisplayMessage(SnackB, "Password reset: You will receive an email with further instructions.", WSHelper.MessageType.Success);
                                MiteniaStorageHelper.ClearMiteniaSecureStorage();
                            }
                            else
                            {
                                // The entry is emptied before the error is shown, so a
                                // banner-clearing text-change handler on this entry would run
                                // first and leave the error visible.
                                UsernameEntry.Text = string.Empty;
                                WSHelper.DisplayMessage(SnackB, Response.Message, WSHelper.MessageType.Error);
                            }
                        }
                        else
                        {
                            WSHelper.DisplayMessage(SnackB, "Invalid username", WSHelper.MessageType.Error);
                        }
                    }
                }
                catch (TimeoutException ex)
                {
                    // Exceptions are logged to the console and shown in the banner.
                    IsBusy = false;
                    System.Console.WriteLine(ex.ToString());
                    WSHelper.DisplayMessage(SnackB, ex.Message, WSHelper.MessageType.Error);
                }
                catch (Exception ex)
                {
                    IsBusy = false;
                    System.Console.WriteLine(ex.ToString());
                    WSHelper.DisplayMessage(SnackB, ex.Message, WSHelper.MessageType.Error);
                }
            }
            // Clears IsBusy after the dialog is disposed on every path, including success, where
            // no earlier reset happens.
            this.IsBusy = false;
        }
         

        void BackButton_Clicked(object sender, EventArgs e)
        {
            MiteniaStorageHelper.ClearMiteniaSecureStorage();
            this.IsBusy = false;
            // Replaces the visible content with a freshly built login page's Content rather than
            // pushing a page, so no back stack is kept.
            Common.ChangeToView(new MiteniaLoginPage().Content);
        }

        private void UsernameEntry_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any edit removes a stale validation or server message.
            WSHelper.ClearMessage(SnackB);
        }
    }
}
