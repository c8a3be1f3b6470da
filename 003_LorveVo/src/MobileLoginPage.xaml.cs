/*
 * Runs the mobile login screen: it prefills the phone number saved in secure storage, checks the
 * entered phone number and password, calls WSMobile.LoginMobileUser, and routes the user according
 * to the returned login status. When a successful or expiring-soon login returns a ticket value
 * that parses as a GUID, that value is stored as the two-factor key and the two-factor view is
 * shown. Otherwise the ticket is saved only if keepMeSignedIn is on, and the user goes to the main
 * page or the change-password view. Snackbar messages are cleared when either entry changes and
 * when a new login attempt starts.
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
    public partial class MobileLoginPage : ContentPage
    {
        public MobileLoginPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();

            try
            {
                // Blocks on the async read so the entry is filled before the constructor returns;
                // a storage failure is only logged.
                phoneNumberEntry.Text = SecureStorage.GetAsync("mobile_phonenumber").Result;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

        }

        private void OnForgotPasswordButtonClicked(object sender, EventArgs e)
        {
            IsBusy = false;
            // Swaps in only the Content of the new page through Common.ChangeToView instead of
            // pushing a page.
            Common.ChangeToView(new MobileForgotPasswordPage().Content);
        }

        async private void OnLoginButtonClicked(object sender, EventArgs e)
        {
            WSHelper.ClearMessage(SnackB);
            IsBusy = true;

            // The loading overlay is disposed when this block exits, including the early returns
            // below.
            using (UserDialogs.Instance.Loading("Loading", maskType: MaskType.Black))
            {
                // Yields to the UI loop for 60 ms before the blocking, non-awaited LoginMobileUser
                // call, which gives the overlay a chance to draw.
                await Task.Delay(60);
                try
                {
                    if (string.IsNullOrWhiteSpace(phoneNumberEntry.Text) || string.IsNullOrWhiteSpace(passwordEntry.Text))
                    {
                        WSHelper.DisplayMessage(SnackB, "PhoneNumber and Password Required", WSHelper.MessageType.Error);
                        return;
                    }

                    string PhoneNumber = phoneNumberEntry.Text.Trim();
						    string Password = passwordEntry.Text.Trim();
                    System.Numerics.BigInteger PhoneNumberCheck;
                    // BigInteger parses a digit string of any length without overflow; together
                    // with the 10-character check, "0123456789" passes while "012345678" or
                    // "01234x6789" shows Invalid PhoneNumber.
                    if(System.Numerics.BigInteger.TryParse(PhoneNumber, out PhoneNumberCheck))
                    {
                        if (PhoneNumber.Length == 10)
                        {
                            // The password entry is cleared before the call, so no branch below
                            // leaves it filled.
                            passwordEntry.Text = "";
                            Response rsp = WSMobile.LoginMobileUser(PhoneNumber, Password);
                            // Code is tested first, so rsp.ticket is read only when Code is 0.
                            if (rsp.Code == 0 && rsp.ticket.LoginStatus == "OK")
                            {
                                await SecureStorage.SetAsync("mobile_phonenumber", PhoneNumber);
                                Guid ValidGuid = Guid.Empty;
                                // A GUID ticket value is treated as a two-factor key: it is
                                // stored, and the keepMeSignedIn choice is handed to the
                                // two-factor view to apply later.
                                if (Guid.TryParse(rsp.ticket.Value, out ValidGuid))
                                {
                                    await SecureStorage.SetAsync("mobile_TwoFactorKey", rsp.ticket.Value);

                                    IsBusy = false;
                                    Common.ChangeToView(new MobileTwoFactorPage(keepMeSignedIn.IsToggled).Content);
                                    return;
                                }

                                // The ticket is persisted only when keep-me-signed-in is toggled,
                                // so it can be reused on a later launch.
                                if (keepMeSignedIn.IsToggled)
                                {
                                    await SecureStorage.SetAsync("mobile_ticket", rsp.ticket.Value);
                                }

                                WSMobile.SetAirShip(PhoneNumber);
                                IsBusy = false;
                                // Replaces the whole MainPage, unlike the view swaps used
                                // elsewhere on this page.
                                Application.Current.MainPage = new MobileMainPage(PhoneNumber, rsp.ticket.Value);
                            }
                            else if (rsp.Code == 0 && rsp.ticket.LoginStatus == "OKPasswordExpiringSoon")
                            {
                                await SecureStorage.SetAsync("mobile_phonenumber", PhoneNumber);
                                Guid ValidGuid = Guid.Empty;
                                if (Guid.TryParse(rsp.ticket.Value, out ValidGuid))
                                {
                                    await SecureStorage.SetAsync("mobile_TwoFactorKey", rsp.ticket.Value);

                                    IsBusy = false;
                                    Common.ChangeToView(new MobileTwoFactorPage(keepMeSignedIn.IsToggled).Content);
                                    return;
                                }

                                // Same as the OK branch, except that the user gets a warning and
                                // is sent to the change-password view with the ticket.
                                WSHelper.DisplayMessage(SnackB, "Password Expiring Soon", WSHelper.MessageType.Warning);
                                if (keepMeSignedIn.IsToggled)
                                {
                                    await SecureStorage.SetAsync("mobile_ticket", rsp.ticket.Value);
                                }

                                WSMobile.SetAirShip(PhoneNumber);
                                IsBusy = false;
                                Common.ChangeToView(new MobileChangePassword(rsp.ticket.Value).Content);
                            }
                            else if (rsp.Code == 0 && rsp.ticket.LoginStatus == "FailedPasswordExpired")
                            {
                                // An expired password writes nothing to secure storage and keeps
                                // the user on this page.
                                WSHelper.DisplayMessage(SnackB, "Password Expired, please reset your passsword", WSHelper.MessageType.Error);
                                passwordEntry.Text = string.Empty;
                            }
                            else
                            {
                                passwordEntry.Text = string.Empty;
                                // Any other status, or a non-zero Code, shows the server's own
                                // message.
                                WSHelper.DisplayMessage(SnackB, rsp.Message, WSHelper.MessageType.Error);
                            }
                        }
                        else
                        {
                            WSHelper.DisplayMessage(SnackB, "Invalid PhoneNumber", WSHelper.MessageType.Error);
                        }
                    }
                    else
                    {
                        WSHelper.DisplayMessage(SnackB, "Invalid PhoneNumber", WSHelper.MessageType.Error);
                    }


                }
                catch (TimeoutException ex)
                {
                    // Timeouts get the same handling as other exceptions: they are logged and
                    // their message is shown.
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

            // IsBusy is reset again after the overlay is disposed, which covers the validation
            // failures that return early.
            IsBusy = false;
        }

        private void PasswordEntry_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Clears any stale error as soon as the user edits either field.
            WSHelper.ClearMessage(SnackB);
        }

        private void PhoneNumberEntry_TextChanged(object sender, TextChangedEventArgs e)
        {
            WSHelper.ClearMessage(SnackB);
        }
        
    }
}
