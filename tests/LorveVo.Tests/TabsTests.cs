/*
 * These tests check that each tab opens its own login (tab 0 by phone number, tab 1 by username)
 * and how a saved login behaves across restarts. A restart against the same service reopens the
 * account page. After StartService replaces the service, which has no tickets, the stale ticket is
 * wiped on start while the saved phone number stays.
 */
using Xunit;

namespace LorveVo.Tests
{
    public class TabsTests
    {
        [Fact]
        public void EachTabShowsItsOwnLogin()
        {
            using var phone = new Phone();
            Assert.Contains("LorveVoTabs, tab 0 of 2", phone.Screen.Show());

            var fibre = phone.Do("tab 1");
            Assert.Contains("tab 1 of 2", fibre);
            Assert.Contains("UsernameEntry", fibre);

            var mobile = phone.Do("tab 0");
            Assert.Contains("tab 0 of 2", mobile);
            Assert.Contains("phoneNumberEntry", mobile);
        }

        [Fact]
        public void SavedLoginOpensTheAccountPageAndAStaleTicketIsWiped()
        {
            using var phone = new Phone();
            phone.Do("type phoneNumberEntry 2425550101", "type passwordEntry plain101", "tap LoginButton");
            Assert.NotNull(phone.Stored("mobile_ticket"));

            phone.Restart();
            Assert.Contains("NavigationPage > MobileMainPage", phone.Screen.Show());

            phone.StartService();
            phone.Restart();
            Assert.Contains("LorveVoTabs, tab 0 of 2", phone.Screen.Show());
            Assert.Null(phone.Stored("mobile_ticket"));
            // Only the ticket is wiped; the phone number is kept in storage.
            Assert.Equal("2425550101", phone.Stored("mobile_phonenumber"));
        }
    }
}
