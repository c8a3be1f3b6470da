/*
 * Chooses the startup page from two stored accounts, mobile and Mitenia. Each Determine method
 * reads a ticket and login from secure storage, checks the ticket with its web service, and clears
 * that storage when a value is blank or the ticket is rejected. DetermineWhereToGo runs both
 * checks, then replaces Application.Current.MainPage with a logged-in page or the tab page.
 */
using LorveVo;

namespace LorveVo
{
    class Common
    {
        /// <summary>
        /// Needs MainPage to be a LorveVoTabs; the cast throws InvalidCastException while a
        /// NavigationPage from DetermineWhereToGo is shown.
        /// </summary>
        internal static void ChangeToView(Xamarin.Forms.View content)
        {
            ((LorveVoTabs)Xamarin.Forms.Application.Current.MainPage).ChangeToView(content);
        }
        internal static LoginStatus DetermineMiteniaPage()
        {
            LoginStatus ls = new LoginStatus();

            // Result blocks the caller until storage answers, so these checks run synchronously,
            // even from the App constructor.
            ls.Ticket = Xamarin.Essentials.SecureStorage.GetAsync("mitenia_ticket").Result;
            ls.Login = Xamarin.Essentials.SecureStorage.GetAsync("mitenia_username").Result;
            // A blank ticket or login counts as logged out, and both stored values are wiped.
            if (string.IsNullOrWhiteSpace(ls.Ticket) || string.IsNullOrWhiteSpace(ls.Login))
            {
                MiteniaStorageHelper.ClearMiteniaSecureStorage();
                ls.IsLoggedIn = false;
                return ls;
            }
            if (WSMitenia.IsMiteniaTicketValid(ls.Ticket, ls.Login))
            {
                ls.IsLoggedIn = true;
                return ls;
            }
            MiteniaStorageHelper.ClearMiteniaSecureStorage();
            ls.IsLoggedIn = false;
            return ls;
        }
        internal static LoginStatus DetermineMobilePage()
        {
            LoginStatus ls = new LoginStatus();

            ls.Ticket = Xamarin.Essentials.SecureStorage.GetAsync("mobile_ticket").Result;
            ls.Login = Xamarin.Essentials.SecureStorage.GetAsync("mobile_phonenumber").Result;
            if (string.IsNullOrWhiteSpace(ls.Ticket) || string.IsNullOrWhiteSpace(ls.Login))
            {
                MobileStorageHelper.ClearMobileSecureStorage();
                // The stored phone number is missing or blank here, so ClearAirShip gets an empty
                // string.
                WSMobile.ClearAirShip("");
                ls.IsLoggedIn = false;
                return ls;
            }
            if (WSMobile.IsMobileTicketValid(ls.Ticket, ls.Login))
            {
                // Only a valid ticket calls SetAirShip; a rejected one calls ClearAirShip with the
                // same number.
                WSMobile.SetAirShip(ls.Login);
                ls.IsLoggedIn = true;
                return ls;
            }
            WSMobile.ClearAirShip(ls.Login);
            MobileStorageHelper.ClearMobileSecureStorage();
            ls.IsLoggedIn = false;
            return ls;
        }
        internal static void DetermineWhereToGo(LorveVoTab forcetab)
        {
            // Both checks run whatever forcetab is, so either store may be cleared.
            LoginStatus Mobilels = DetermineMobilePage();
            LoginStatus MiteniaLS = DetermineMiteniaPage();

            switch (forcetab)
            {
                // Mobile wins over Mitenia: both valid shows MobileMainPage, neither shows the
                // tabs on Mobile.
                case LorveVoTab.None:
                    if (Mobilels.IsLoggedIn)
                    {
                        Xamarin.Forms.Application.Current.MainPage = new Xamarin.Forms.NavigationPage(new MobileMainPage(Mobilels.Login, Mobilels.Ticket));
                        return;
                    }
                    if (MiteniaLS.IsLoggedIn)
                    {
                        Xamarin.Forms.Application.Current.MainPage = new Xamarin.Forms.NavigationPage(new MiteniaMainPage(MiteniaLS.Login, MiteniaLS.Ticket));
                        return;
                    }
                    Xamarin.Forms.Application.Current.MainPage = new LorveVoTabs(LorveVoTab.Mobile);
                    break;
                case LorveVoTab.Mobile:
                    if (Mobilels.IsLoggedIn)
                    {
                        Xamarin.Forms.Application.Current.MainPage = new Xamarin.Forms.NavigationPage(new MobileMainPage(Mobilels.Login, Mobilels.Ticket));
                        return;
                    }
                    Xamarin.Forms.Application.Current.MainPage = new LorveVoTabs(LorveVoTab.Mobile);
                    break;
                case LorveVoTab.Mitenia:
                    if (MiteniaLS.IsLoggedIn)
                    {
                        Xamarin.Forms.Application.Current.MainPage = new Xamarin.Forms.NavigationPage(new MiteniaMainPage(MiteniaLS.Login, MiteniaLS.Ticket));
                        return;
                    }
                    Xamarin.Forms.Application.Current.MainPage = new LorveVoTabs(LorveVoTab.Mitenia);
                    break;
            }
        }
    }
}
