/*
 * Runs the second sign-in step on mobile, where the user types a 4-digit code that is checked with
 * the service against the phone number and two-factor key already held in secure storage. A code 0
 * response with status "OK" or "OKPasswordExpiringSoon" saves the phone number, saves the ticket
 * when the constructor flag is set, calls WSMobile.SetAirShip, and then opens the main page or the
 * password change view. A 202 response clears the stored ticket and key through
 * MobileStorageHelper and goes back to login. Resending asks the service for a new code and stores
 * the key it returns for the next submit.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorveVo
{
    //--------------------------------------------------------------------
    [XamlCompilation(XamlCompilationOptions.Compile)]
    //--------------------------------------------------------------------
    public partial class MobileTwoFactorPage : ContentPage
    //--------------------------------------------------------------------
    {
        //--------------------------------------------------------------------
        public MobileTwoFactorPage(bool keepmesignedin)
        //--------------------------------------------------------------------
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
            // The flag only decides whether the ticket is saved after a successful check, because
            // the phone number is saved either way.
            keepMeSignedIn = keepmesignedin;
        }

        //--------------------------------------------------------------------
        private readonly bool keepMeSignedIn;
        //--------------------------------------------------------------------

        //--------------------------------------------------------------------
        private async void OnSubmitButtonClicked(object sender, EventArgs e)
        //--------------------------------------------------------------------
        {
            // Clears any earlier message first, so a leftover warning is not shown next to the new
            // result.
            WSHelper.ClearMessage(SnackB);
            IsBusy = true;

            // The loading dialog is disposed when this block exits, whichever branch runs or
            // exception is caught.
            using (UserDialogs.Instance.Loading("Loading"))
            {
                // Yields briefly so the dialog can appear before the service call below, which is
                // made without await.
                await Task.Delay(100);

                try
                {
                    if (string.IsNullOrWhiteSpace(SecurityCode.Text))
                    {
                        WSHelper.DisplayMessage(SnackB, "4 Digit Security Code Required", WSHelper.MessageType.Warning);
                    }
                    else
                    {
                        // Trimming comes before the length check, so " 1234 " passes but "12345"
                        // gets the invalid message; only the length is checked, not whether the
                        // characters are digits.
                        string PIN = SecurityCode.Text.Trim();
                        if (PIN.Length == 4)
                        {
                            // Secure storage returns null for a missing key, and that null is
                            // passed to the service unchanged.
                            var PhoneNumber = await SecureStorage.GetAsync("mobile_phonenumber");
                            var TwoFactorKey = await SecureStorage.GetAsync("mobile_TwoFactorKey");

                            var response = WSMobile.MobileTwoFactorAuth(PhoneNumber, TwoFactorKey, PIN);
                            // Code 0 alone is not enough here: a code 0 response whose status is
                            // neither "OK" nor "OKPasswordExpiringSoon" falls through to the final
                            // else and shows the service message.
                            if (response.Code == 0 && (response.ticket.LoginStatus == "OK"))
                            {
                                // Called with the phone number before any navigation, on both
                                // success paths.
                                WSMobile.SetAirShip(PhoneNumber);

                                if (keepMeSignedIn)
                                {
                                    // The ticket is stored only for keep-me-signed-in, while the
                                    // phone number below is always written.
                                    await SecureStorage.SetAsync("mobile_ticket", response.ticket.Value);
                                }
                                await SecureStorage.SetAsync("mobile_phonenumber", PhoneNumber);

                                IsBusy = false;
                                // Replaces the application's root page outright and passes the
                                // phone number and ticket into the new page.
                                Application.Current.MainPage = new MobileMainPage(PhoneNumber, response.ticket.Value);
                            }
                            else if(response.Code == 0 && response.ticket.LoginStatus == "OKPasswordExpiringSoon")
                            {
                                // The warning is shown first, and then the same saving steps as
                                // the "OK" branch run.
                                WSHelper.DisplayMessage(SnackB, "Password Expiring Soon", WSHelper.MessageType.Warning);
                                WSMobile.SetAirShip(PhoneNumber);

                                if (keepMeSignedIn)
                                {
                                    await SecureStorage.SetAsync("mobile_ticket", response.ticket.Value);
                                }
                                await SecureStorage.SetAsync("mobile_phonenumber", PhoneNumber);

                                IsBusy = false;
                                // Unlike the "OK" branch, only the Content of a new password
                                // change page is handed to Common.ChangeToView, with the ticket
                                // passed in.
                                Common.ChangeToView(new MobileChangePassword(response.ticket.Value).Content);
                            }
                            else if (response.Code == 202)
                            {
                                // 202 counts as an expired token: the stored ticket and key are
                                // removed, WSMobile.ClearAirShip is called and the view returns to
                                // login.
                                WSHelper.DisplayMessage(SnackB, "Token Timeout", WSHelper.MessageType.Error);

                                MobileStorageHelper.ClearMobileSecureStorage();
                                WSMobile.ClearAirShip(PhoneNumber);

                                IsBusy = false;
                                Common.ChangeToView(new MobileLoginPage().Content);
                            }
                            else
                            {
                                // After a failed check the entry is cleared so a new code must be
                                // typed. That edit also raises TextChanged, which clears the
                                // snackbar, so it comes before the message is shown.
                                SecurityCode.Text = string.Empty;
                                WSHelper.DisplayMessage(SnackB, response.Message, WSHelper.MessageType.Error);
                            }
                        }
                        else
                        {
                            // Reached when the trimmed entry is non-empty but not exactly 4
                            // characters long.
                            WSHelper.DisplayMessage(SnackB, "4 Digit Security Code Invalid", WSHelper.MessageType.Error);
                        }
                    }
                }
                catch (TimeoutException te)
                {
                    // Any failure during the check is written to the console and shown to the user.
                    IsBusy = false;
                    Console.WriteLine(te.ToString());
                    WSHelper.DisplayMessage(SnackB, te.Message, WSHelper.MessageType.Error);
                }
                catch (Exception e2)
                {
                    IsBusy = false;
                    Console.WriteLine(e2.ToString());
                    WSHelper.DisplayMessage(SnackB, e2.Message, WSHelper.MessageType.Error);
                }
                finally
                {
                    IsBusy = false;
                }
            }

            IsBusy = false;
        }

        //--------------------------------------------------------------------
        private async void OnResendCodeButtonClicked(object sender, EventArgs e)
        //--------------------------------------------------------------------
        {
            // Follows the same pattern as submit: clear the message, mark busy, show the dialog,
            // yield, then call the service.
            WSHelper.ClearMessage(SnackB);
            IsBusy = true;

            using (UserDialogs.Instance.Loading("Loading"))
            {
                await Task.Delay(100);

                try
                {
                    var PhoneNumber = await SecureStorage.GetAsync("mobile_phonenumber");
                    var TwoFactorKey = await SecureStorage.GetAsync("mobile_TwoFactorKey");

                    // Sends the key currently in storage; on success the response Message holds
                    // the replacement key.
                    var response = WSMobile.ResendMobileTwoFactorAuth(PhoneNumber, TwoFactorKey);
                    if (response.Code == 0)
                    {
                        // Overwriting the stored key means the next submit reads the new key, so a
                        // code for the earlier key is no longer paired with it.
                        await SecureStorage.SetAsync("mobile_TwoFactorKey", response.Message);

                        WSHelper.DisplayMessage(SnackB, "Security Code Resent", WSHelper.MessageType.Success);
                    }
                    else if (response.Code == 202)
                    {
                        WSHelper.DisplayMessage(SnackB, "Token Timeout", WSHelper.MessageType.Error);

                        MobileStorageHelper.ClearMobileSecureStorage();
                        WSMobile.ClearAirShip(PhoneNumber);

                        IsBusy = false;
                        Common.ChangeToView(new MobileLoginPage().Content);
                    }
                    else
                    {
                        // On a failed resend only the entry is cleared; the stored key stays as it
                        // was.
                        SecurityCode.Text = string.Empty;

                        WSHelper.DisplayMessage(SnackB, response.Message, WSHelper.MessageType.Error);
                    }
                }
                catch (TimeoutException te)
                {
                    IsBusy = false;
                    Console.WriteLine(te.ToString());
                    WSHelper.DisplayMessage(SnackB, te.Message, WSHelper.MessageType.Error);
                }
                catch (Exception e2)
                {
                    IsBusy = false;
                    Console.WriteLine(e2.ToString());
                    WSHelper.DisplayMessage(SnackB, e2.Message, WSHelper.MessageType.Error);
                }
            }

            IsBusy = false;
        }

        //--------------------------------------------------------------------
        private void SecurityCode_TextChanged(object sender, TextChangedEventArgs e)
        //--------------------------------------------------------------------
        {
            // Every edit of the code entry clears the snackbar, including edits made by the code
            // itself.
            WSHelper.ClearMessage(SnackB);
        }
        //--------------------------------------------------------------------
    }
    //--------------------------------------------------------------------


    //--------------------------------------------------------------------
    public class MobileStorageHelper
    //--------------------------------------------------------------------
    {
        //--------------------------------------------------------------------
        public static void ClearMobileSecureStorage()
        //--------------------------------------------------------------------
        {
            // Only the ticket and two-factor key are removed, so the stored phone number survives
            // a token timeout.
            try
            {
                SecureStorage.Remove("mobile_ticket");
                SecureStorage.Remove("mobile_TwoFactorKey");
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed, so callers carry on to their navigation even
                // if removal throws.
                Console.WriteLine("ClearMobileSecureStorage: " + e.ToString());
            }
        }
        //--------------------------------------------------------------------
    }
    //--------------------------------------------------------------------
}
