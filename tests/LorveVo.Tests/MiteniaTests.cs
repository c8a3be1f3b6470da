using System.Threading;
using Xunit;

namespace LorveVo.Tests
{
    public class MiteniaTests
    {
        /// <summary>
        /// Opens the fibre tab first, because the app starts on tab 0.
        /// </summary>
        static string SignIn(Phone phone, string username, string password) =>
            phone.Do("tab 1", "type UsernameEntry " + username, "type passwordEntry " + password, "tap LoginButton");

        [Fact]
        public void SignInLeadsByTheAccountsStatus()
        {
            using (var phone = new Phone())
            {
                Assert.Contains("--- MiteniaMainPage", SignIn(phone, "plainfibre", "fibre201"));
                // A successful sign-in leaves the ticket under mitenia_ticket, which a later
                // restart uses to reopen the account page.
                Assert.NotNull(phone.Stored("mitenia_ticket"));
            }
            using (var phone = new Phone())
                Assert.Contains("passwordEntry2", SignIn(phone, "expiringfibre", "fibre203"));
            using (var phone = new Phone())
                Assert.Contains("SnackBar: Password Expired, please reset your passsword", SignIn(phone, "expiredfibre", "fibre204"));
            using (var phone = new Phone())
            {
                var page = SignIn(phone, "plainfibre", "wrong");
                Assert.Contains("SnackBar: Invalid username or password", page);
                Assert.Contains("SnackBar: username and Password Required", phone.Do("type UsernameEntry", "tap LoginButton"));
            }
            using (var phone = new Phone())
            {
                phone.StopService();
                // With the service stopped the request cannot connect, and the error text surfaces
                // in the snack bar.
                Assert.Contains("SnackBar: Connection refused", SignIn(phone, "plainfibre", "fibre201"));
            }
        }

        [Fact]
        public void TwoFactorCodeIsCheckedAndCanBeResent()
        {
            using var phone = new Phone();
            Assert.Contains("SecurityCode: []", SignIn(phone, "twofactorfibre", "fibre202"));
            // Pin reads the last code the service printed; picking 1111 when that code is 0000
            // keeps the wrong code truly different.
            var wrong = phone.Pin("twofactorfibre") == "0000" ? "1111" : "0000";
            Assert.Contains("SnackBar: Invalid security code", phone.Do("type SecurityCode " + wrong, "tap SubmitButton"));
            // An empty code is caught before any request is made.
            Assert.Contains("SnackBar: 4 Digit Security Code Required", phone.Do("type SecurityCode", "tap SubmitButton"));
            Assert.Contains("SnackBar: Security Code Resent", phone.Do("tap ResendButton"));
            // After a resend, Pin returns the newest code, since it takes the last match in the
            // log.
            Assert.Contains("--- MiteniaMainPage", phone.Do("type SecurityCode " + phone.Pin("twofactorfibre"), "tap SubmitButton"));
        }

        [Fact]
        public void LapsedTwoFactorKeyReturnsToLogin()
        {
            using var phone = new Phone(keySeconds: 1);
            SignIn(phone, "twofactorfibre", "fibre202");
            // Sleeping 1.5 seconds outlasts the one-second key lifetime given to this Phone's
            // service.
            Thread.Sleep(1500);
            // A resend with a lapsed key goes back to login with the username still filled in, and
            // the stored key is removed.
            Assert.Contains("UsernameEntry: [twofactorfibre]", phone.Do("tap ResendButton"));
            Assert.Null(phone.Stored("mitenia_TwoFactorKey"));
        }

        [Fact]
        public void ExpiringPasswordIsChanged()
        {
            using var phone = new Phone();
            SignIn(phone, "expiringfibre", "fibre203");
            // Both fields first get abcd; retyping the second as abce produces the mismatch.
            Assert.Contains("SnackBar: Passwords don't Match", phone.Do("type passwordEntry abcd", "type passwordEntry2 abcd", "type passwordEntry2 abce", "tap SubmitButton"));
            Assert.Contains("--- MiteniaMainPage", phone.Do("type passwordEntry newpass1", "type passwordEntry2 newpass1", "tap SubmitButton"));
            Assert.Contains("Password changed for expiringfibre", phone.ServicePrinted);
        }

        [Fact]
        public void ForgottenPasswordIsResetAndBackReturnsToLogin()
        {
            using var phone = new Phone();
            // The forgotten-password page is reached from the fibre tab's login.
            phone.Do("tab 1", "tap ForgotPasswordButton");
            Assert.Contains("SnackBar: Password reset: You will receive an email with further instructions.",
                phone.Do("type UsernameEntry plainfibre", "tap SubmitButton"));
            // The mail shows up only in the service log; no mail is actually sent.
            Assert.Contains("Mail to the owner of plainfibre", phone.ServicePrinted);
            Assert.Contains("SnackBar: Unknown username", phone.Do("type UsernameEntry nobody", "tap SubmitButton"));
            Assert.Contains("LoginButton", phone.Do("tap BackButton"));
        }

        [Fact]
        public void AccountPageShowsThePortalAndRoutesLinks()
        {
            using var phone = new Phone();
            var page = SignIn(phone, "plainfibre", "fibre201");
            Assert.Contains("https://portal.carrier-portal.example/myfibr/index.aspx?myfibr_ticket=tkt-", page);
            Assert.Contains("username=plainfibre", page);

            // Printed captures the console, where the Launcher stub writes each address handed to
            // the browser.
            var browser = phone.Printed("go https://portal.carrier-portal.example/myfibr/GetInvoice.aspx?id=7", "go https://www.example.org/");
            Assert.Contains("Browser opens: https://portal.carrier-portal.example/myfibr/GetInvoice.aspx?id=7", browser);
            Assert.Contains("Browser opens: https://www.example.org/", browser);
            // A mobile-portal address switches the app to tab 0 instead of opening the browser.
            Assert.Contains("LorveVoTabs, tab 0 of 2", phone.Do("go https://portal.carrier-mobile.example/"));

            // Restart builds a new app on the same storage file, so the saved ticket reopens the
            // account page.
            phone.Restart();
            Assert.Contains("NavigationPage > MiteniaMainPage", phone.Screen.Show());
            // Navigating to the fibre login page switches to tab 1 and wipes the saved ticket.
            Assert.Contains("LorveVoTabs, tab 1 of 2", phone.Do("go https://portal.carrier-portal.example/myfibr/login.aspx"));
            Assert.Null(phone.Stored("mitenia_ticket"));
        }
    }
}
