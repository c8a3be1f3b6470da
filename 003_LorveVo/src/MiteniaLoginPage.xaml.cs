/*
 * Runs the sign-in screen. The constructor pre-fills the username saved by the last successful
 * login. The login handler checks the inputs and calls WSMitenia.LoginMiteniaUser. It then
 * branches on the response Code and ticket.LoginStatus to open the two-factor, main, or
 * change-password view, or to show an error in SnackB. Secure storage keys "mitenia_username",
 * "mitenia_TwoFactorKey" and "mitenia_ticket" carry state to those later pages. Typing in either
 * field clears the message bar.
 */
using Acr.UserDialogs;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorveVo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MiteniaLoginPage : ContentPage
    {
        public MiteniaLoginPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();

            try
            {
                // Blocks on the async read. If no username was stored, GetAsync returns null and
                // the entry stays empty. Any exception is only logged, so the page still builds.
                UsernameEntry.Text = SecureStorage.GetAsync("mitenia_username").Result;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                // Possible that device doesn't support secure storage on device.
            }
        }

        /// <summary>
        /// Swaps the current view's content for the forgot-password page's Content rather than
        /// pushing a new page.
        /// </summary>
        private void OnForgotPasswordButtonClicked(object sender, EventArgs e) {
            IsBusy = false;
            Common.ChangeToView(new MiteniaForgotPasswordPage().Content);
        }

        private async void OnLoginButtonClicked(object sender, EventArgs e)
        {

            // Removes any message left from an earlier attempt before the new one starts.
            WSHelper.ClearMessage(SnackB);

            IsBusy = true;

            // The using block disposes the loading dialog on every exit: normal end, early return,
            // or exception.
            using (UserDialogs.Instance.Loading("Loading"))
            {

                // LoginMiteniaUser below is called without await, so this short yield lets the
                // loading dialog appear before that call runs.
                await Task.Delay(60);

                try
                {
                    if (string.IsNullOrWhiteSpace(UsernameEntry.Text) || string.IsNullOrWhiteSpace(passwordEntry.Text))
                    {
                        WSHelper.DisplayMessage(SnackB, "username and Password Required", WSHelper.MessageType.Error);
                        return;
                    }

                    var username = UsernameEntry.Text.Trim();
                    var password = passwordEntry.Text.Trim();
                    // The field is emptied before the web call, so the password is off screen on
                    // every later path, including exceptions.
                    passwordEntry.Text = "";

                    if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
                    {
                        // A synchronous call. Only Code 0 leads to the LoginStatus checks below.
                        // Any other Code falls through to the final else.
                        var response = WSMitenia.LoginMiteniaUser(username, password);

                        if (response.Code == 0 && response.ticket.LoginStatus == "OK")
                        {
                            await SecureStorage.SetAsync("mitenia_username", username);
                            Guid TwoFactorKey;

                            // ticket.Value has two meanings. If it parses as a Guid, it is a
                            // two-factor key: it is stored, and the two-factor view opens with the
                            // keep-signed-in choice. Otherwise it is the session ticket used
                            // below.
                            if (Guid.TryParse(response.ticket.Value, out TwoFactorKey))
                            {
                                await SecureStorage.SetAsync("mitenia_TwoFactorKey", response.ticket.Value);
                                IsBusy = false;
                                Common.ChangeToView(new MiteniaTwoFactorPage(keepMeSignedIn.IsToggled).Content);
                                return;
                            }

                            // The ticket is persisted only when keep-signed-in is on.
                            // MiteniaMainPage receives it directly either way.
                            if (keepMeSignedIn.IsToggled)
                            {
                                await SecureStorage.SetAsync("mitenia_ticket", response.ticket.Value);
                            }

                            IsBusy = false;
                            // Replaces the application's root page, unlike ChangeToView, which
                            // only swaps content.
                            Application.Current.MainPage = new MiteniaMainPage(username, response.ticket.Value);
                        }

                        else if (response.Code == 0 && response.ticket.LoginStatus == "OKPasswordExpiringSoon")
                        {
                            // Does the same username save and two-factor check as the OK branch. A
                            // non-Guid ticket leads to the change-password view instead of the
                            // main page.
                            await SecureStorage.SetAsync("mitenia_username", username);

                            Guid TwoFactorKey;
                            if (Guid.TryParse(response.ticket.Value, out TwoFactorKey))
                            {
                                await SecureStorage.SetAsync("mitenia_TwoFactorKey", response.ticket.Value);
                                IsBusy = false;
                                Common.ChangeToView(new MiteniaTwoFactorPage(keepMeSignedIn.IsToggled).Content);
                                return;
                            }

                            // Shows the warning before the view switches to change-password.
                            WSHelper.DisplayMessage(SnackB, "Password Expiring Soon", WSHelper.MessageType.Warning);

                            if (keepMeSignedIn.IsToggled)
                            {
                                await SecureStorage.SetAsync("mitenia_ticket", response.ticket.Value);
                            }

                            IsBusy = false;
                            Common.ChangeToView(new MiteniaChangePassword(response.ticket.Value).Content);

                        }
                        else if (response.Code == 0 && response.ticket.LoginStatus == "FailedPasswordExpired")
                        {

                            // For an expired password, nothing is saved and the user stays on this
                            // page.
                            WSHelper.DisplayMessage(SnackB, "Password Expired, please reset your passsword", WSHelper.MessageType.Error);
                            passwordEntry.Text = String.Empty;
                        }
                        else
                        {
                            passwordEntry.Text = String.Empty;
                            // Shows the service's own message, which covers non-zero codes and any
                            // other LoginStatus.
                            WSHelper.DisplayMessage(SnackB, response.Message, WSHelper.MessageType.Error);
                        }

                    }
                    else
                    {
                        WSHelper.DisplayMessage(SnackB, "Invalid username/password", WSHelper.MessageType.Error);
                    }

                }
                catch (TimeoutException ex) {
                    // A timeout is handled the same way as other errors: logged and its message
                    // shown.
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
                    // Clears the busy flag on every path out of the try, including early returns.
                    IsBusy = false;
                }
            }

            IsBusy = false;
        }

        /// <summary>
        /// Editing either field hides the current message.
        /// </summary>
        private void PasswordEntry_TextChanged(object sender, TextChangedEventArgs e)
        {
            WSHelper.ClearMessage(SnackB);
        }

        private void UsernameEntry_TextChanged(object sender, TextChangedEventArgs e)
        {
            WSHelper.ClearMessage(SnackB);
        }

    }
}
