using System.Threading;
using Xunit;

namespace LorveVo.Tests
{
    public class MobileTests
    {
        static string SignIn(Phone phone, string number, string password) =>
            phone.Do("type phoneNumberEntry " + number, "type passwordEntry " + password, "tap LoginButton");

        [Fact]
        public void SignInLeadsByTheAccountsStatus()
        {
            using (var phone = new Phone())
            {
                Assert.Contains("--- MobileMainPage", SignIn(phone, "2425550101", "plain101"));
                // Signing in also registers the number for push, and the service logs that
                // registration.
                Assert.Contains("Push registered: 2425550101 (production)", phone.ServicePrinted);
            }
            using (var phone = new Phone())
            {
                Assert.Contains("passwordEntry2", SignIn(phone, "2425550103", "expiring103"));
                Assert.NotNull(phone.Stored("mobile_ticket"));
            }
            using (var phone = new Phone())
                Assert.Contains("SnackBar: Password Expired, please reset your passsword", SignIn(phone, "2425550104", "expired104"));
            using (var phone = new Phone())
                Assert.Contains("SecurityCode: []", SignIn(phone, "2425550102", "twofactor102"));
        }

        [Fact]
        public void SignInRejectsWrongPasswordsAndInvalidNumbers()
        {
            using var phone = new Phone();
            var page = SignIn(phone, "2425550101", "wrong");
            Assert.Contains("SnackBar: Invalid phone number or password", page);
            // A rejected password leaves the password field empty for a retry.
            Assert.Contains("passwordEntry: []", page);
            // Nine digits, or letters among the digits, fail the number check before any request
            // is made.
            Assert.Contains("SnackBar: Invalid PhoneNumber", SignIn(phone, "242555010", "plain101"));
            Assert.Contains("SnackBar: Invalid PhoneNumber", SignIn(phone, "24255501ab", "plain101"));
            // Typing with no text clears the field, so the number is missing here.
            Assert.Contains("SnackBar: PhoneNumber and Password Required", phone.Do("type passwordEntry", "tap LoginButton"));
        }

        [Fact]
        public void TwoFactorCodeIsCheckedAndCanBeResent()
        {
            using var phone = new Phone();
            SignIn(phone, "2425550102", "twofactor102");
            var wrong = phone.Pin("2425550102") == "0000" ? "1111" : "0000";
            var page = phone.Do("type SecurityCode " + wrong, "tap SubmitButton");
            Assert.Contains("SnackBar: Invalid security code", page);
            // A rejected code also clears the code field.
            Assert.Contains("SecurityCode: []", page);
            // Two digits fail the four-digit rule with its own message, apart from the empty-field
            // case.
            Assert.Contains("SnackBar: 4 Digit Security Code Invalid", phone.Do("type SecurityCode 12", "tap SubmitButton"));

            Assert.Contains("SnackBar: Security Code Resent", phone.Do("tap ResendButton"));
            // [\s\S]* spans line breaks, so the pattern needs two code lines for the number: the
            // one sent at sign-in and the resent one.
            Assert.Matches("Security code for 2425550102: \\d{4}[\\s\\S]*Security code for 2425550102: \\d{4}", phone.ServicePrinted);

            page = phone.Do("type SecurityCode " + phone.Pin("2425550102"), "tap SubmitButton");
            Assert.Contains("--- MobileMainPage", page);
            Assert.NotNull(phone.Stored("mobile_ticket"));
        }

        [Fact]
        public void LapsedTwoFactorKeyReturnsToLogin()
        {
            using var phone = new Phone(keySeconds: 1);
            SignIn(phone, "2425550102", "twofactor102");
            Thread.Sleep(1500);
            // Even the correct code fails once the key lapses, and the app returns to login and
            // removes the stored key.
            var page = phone.Do("type SecurityCode " + phone.Pin("2425550102"), "tap SubmitButton");
            Assert.Contains("LoginButton", page);
            Assert.Null(phone.Stored("mobile_TwoFactorKey"));
        }

        [Fact]
        public void ExpiringPasswordIsChanged()
        {
            using var phone = new Phone();
            SignIn(phone, "2425550103", "expiring103");
            // Two different three-letter entries leave the submit button disabled.
            Assert.Contains("SubmitButton: (Change Password) (disabled)", phone.Do("type passwordEntry abc", "type passwordEntry2 abd"));
            // Matching entries shorter than four characters reach the length check.
            Assert.Contains("SnackBar: Password must be at least 4 character long", phone.Do("type passwordEntry2 abc", "tap SubmitButton"));
            // Entries of different lengths reach the match check instead.
            Assert.Contains("SnackBar: Passwords don't Match", phone.Do("type passwordEntry2 abcd", "tap SubmitButton"));

            Assert.Contains("--- MobileMainPage", phone.Do("type passwordEntry newpass1", "type passwordEntry2 newpass1", "tap SubmitButton"));
            Assert.Contains("Password changed for 2425550103", phone.ServicePrinted);
        }

        [Fact]
        public void ForgottenPasswordIsResetAndBackReturnsToLogin()
        {
            using var phone = new Phone();
            phone.Do("tap ForgotPasswordButton");
            Assert.Contains("SnackBar: Password reset: You will receive an email and text message with further instructions.",
                phone.Do("type phoneNumberEntry 2425550101", "tap SubmitButton"));
            Assert.Contains("Mail to the owner of 2425550101", phone.ServicePrinted);

            var page = phone.Do("type phoneNumberEntry 2425559999", "tap SubmitButton");
            // An unknown number gives its own message and clears the entry.
            Assert.Contains("SnackBar: Unknown phone number", page);
            Assert.Contains("phoneNumberEntry: []", page);

            Assert.Contains("LoginButton", phone.Do("tap BackButton"));
        }

        [Fact]
        public void AccountPageShowsThePortalAndRoutesLinks()
        {
            using var phone = new Phone();
            var page = SignIn(phone, "2425550101", "plain101");
            Assert.Contains("https://portal.carrier-mobile.example/mymobile/index.aspx?mobile_ticket=tkt-", page);
            Assert.Contains("phonenumber=2425550101", page);

            Assert.Contains("Browser opens: https://www.example.org/help", phone.Printed("go https://www.example.org/help"));
            // A fibre-portal address switches the app to tab 1 instead of opening the browser.
            Assert.Contains("LorveVoTabs, tab 1 of 2", phone.Do("go https://portal.carrier-portal.example/myfibr/index.aspx"));

            phone.Restart();
            // After the restart the saved ticket reopens the account page, and visiting the mobile
            // login page signs out.
            page = phone.Do("go https://portal.carrier-mobile.example/mymobile/login.aspx");
            Assert.Contains("LorveVoTabs, tab 0 of 2", page);
            Assert.Null(phone.Stored("mobile_ticket"));
            // Signing out this way also removes the push registration, which the service logs.
            Assert.Contains("Push removed: 2425550101", phone.ServicePrinted);
        }
    }
}
