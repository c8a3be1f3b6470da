/*
 * Handles the second step of a sign-in, where the user enters a four-character security code. Both
 * buttons read the username and two-factor key saved earlier in secure storage and pass them to
 * WSMitenia. A successful submit always saves the username, and saves the ticket only when the
 * constructor flag is set. It then opens the main page, or the change-password view if the
 * password is expiring soon. Resending stores the key returned by the server, so the next submit
 * uses it. A code 202 from either call clears the stored ticket and key and goes back to the login
 * view.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using System.Threading.Tasks;
using Acr.UserDialogs;

namespace LorveVo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MiteniaTwoFactorPage : ContentPage
    {
        /// <summary>
        /// Decides whether the ticket outlives this session in secure storage. The username is
        /// saved either way.
        /// </summary>
        private readonly bool keepMeSignedIn;

        public MiteniaTwoFactorPage(bool keepmesignedin)
        {
            NavigationPage.SetHasNavigationBar(this, false);

            InitializeComponent();

            keepMeSignedIn = keepmesignedin;
        }

        private async void OnSubmitButtonClicked(object sender, EventArgs e)
        {
            WSHelper.ClearMessage(SnackB);
            // Each exit path resets this, including the early return below; the finally block
            // covers that return.
            IsBusy = true;

            using (var dialog = UserDialogs.Instance.Loading("Loading", null))
            {
                // Lets the loading dialog appear before the web-service call below runs, since
                // that call is not awaited.
                await Task.Delay(100);

                try
                {
                    // Whitespace-only input counts as empty here and returns early. The using
                    // block still disposes the dialog.
                    if (string.IsNullOrWhiteSpace(SecurityCode.Text))
                    {
                        WSHelper.DisplayMessage(SnackB, "4 Digit Security Code Required", WSHelper.MessageType.Warning);
                        return;
                    }
                    else
                    {
                        // Only the length is checked after trimming, so " 1234 " passes as "1234".
                        // Non-digit input such as "abcd" also reaches the server.
                        string PIN = SecurityCode.Text.Trim();

                        if (PIN.Length == 4)
                        {
                            string username = await SecureStorage.GetAsync("mitenia_username");
                            string TwoFactorKey = await SecureStorage.GetAsync("mitenia_TwoFactorKey");

                            // Code 0 together with LoginStatus picks the success branches below.
                            // Code 0 with any other status falls through to the final else and
                            // shows response.Message.
                            var response = WSMitenia.MiteniaTwoFactorAuth(username, TwoFactorKey, PIN);

                            if (response.Code == 0 && response.ticket.LoginStatus == "OK")
                            {
                                if (keepMeSignedIn)
                                {
                                    // The ticket is saved before the page is replaced, so it is
                                    // already stored when MiteniaMainPage is created.
                                    await SecureStorage.SetAsync("mitenia_ticket", response.ticket.Value);
                                }

                                await SecureStorage.SetAsync("mitenia_username", username);

                                IsBusy = false;

                                // Replaces the whole application page instead of swapping content,
                                // passing the ticket from this response.
                                Application.Current.MainPage = new MiteniaMainPage(username, response.ticket.Value);
                            }
                            else if (response.Code == 0 && response.ticket.LoginStatus == "OKPasswordExpiringSoon")
                            {
                                // The warning is shown just before the view changes to the
                                // password-change screen, which receives the same ticket.
                                WSHelper.DisplayMessage(SnackB, "Password Expiring Soon", WSHelper.MessageType.Warning);

                                if (keepMeSignedIn)
                                {
                                    await SecureStorage.SetAsync("mitenia_ticket", response.ticket.Value);
                                }

                                await SecureStorage.SetAsync("mitenia_username", username);

                                IsBusy = false;

                                Common.ChangeToView(new MiteniaChangePassword(response.ticket.Value).Content);
                            }
                            else if (response.Code == 202)
                            {
                                WSHelper.DisplayMessage(SnackB, "Token Timeout", WSHelper.MessageType.Error);

                                // Clears the stale ticket and key so they are not reused. The
                                // username stays stored.
                                MiteniaStorageHelper.ClearMiteniaSecureStorage();

                                IsBusy = false;

                                Common.ChangeToView(new MiteniaLoginPage().Content);
                            }
                            else
                            {
                                // The entry is cleared on a rejected code so the next attempt
                                // starts empty; clearing it hides the snack bar, so it comes first.
                                SecurityCode.Text = string.Empty;
                                WSHelper.DisplayMessage(SnackB, response.Message, WSHelper.MessageType.Error);
                            }
                        }
                        else
                        {
                            // Reached for any trimmed length other than 4, for example "123" or
                            // "12345".
                            WSHelper.DisplayMessage(SnackB, "4 Digit Security Code Invalid", WSHelper.MessageType.Error);
                        }
                    }
                }
                catch (TimeoutException ex)
                {
                    // Handled the same way as any other exception: logged, then its message is
                    // shown in the snack bar.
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
                    IsBusy = false;
                }
            }

            IsBusy = false;
        }

        private async void OnResendCodeButtonClicked(object sender, EventArgs e)
        {
            WSHelper.ClearMessage(SnackB);
            IsBusy = true;

            using (var dialog = UserDialogs.Instance.Loading("Loading", null))
            {
                await Task.Delay(100);

                try
                {
                    string username = await SecureStorage.GetAsync("mitenia_username");
                    string TwoFactorKey = await SecureStorage.GetAsync("mitenia_TwoFactorKey");

                    // Sends the currently stored key, so each resend chains from the key saved by
                    // the previous one.
                    var responseResend = WSMitenia.ResendMiteniaTwoFactorAuth(username, TwoFactorKey);

                    if (responseResend.Code == 0)
                    {
                        // The server's Message carries the new two-factor key. It overwrites the
                        // old one that the next submit would otherwise send.
                        await SecureStorage.SetAsync("mitenia_TwoFactorKey", responseResend.Message);

                        WSHelper.DisplayMessage(SnackB, "Security Code Resent", WSHelper.MessageType.Success);
                    }
                    else if (responseResend.Code == 202)
                    {
                        WSHelper.DisplayMessage(SnackB, "Token Timeout", WSHelper.MessageType.Error);

                        MiteniaStorageHelper.ClearMiteniaSecureStorage();

                        IsBusy = false;

                        Common.ChangeToView(new MiteniaLoginPage().Content);
                    }
                    else
                    {
                        // Cleared before the message is shown, the same order as in the submit
                        // handler.
                        SecurityCode.Text = string.Empty;
                        WSHelper.DisplayMessage(SnackB, responseResend.Message, WSHelper.MessageType.Error);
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
            }

            IsBusy = false;
        }

        /// <summary>
        /// Any edit to the code removes the current snack bar message.
        /// </summary>
        private void SecurityCode_TextChanged(object sender, TextChangedEventArgs e)
        {
            WSHelper.ClearMessage(SnackB);
        }
    }
}
