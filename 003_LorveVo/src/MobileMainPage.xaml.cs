/*
 * Shows the carrier's mobile portal in a web view, signed in through the ticket and phone number
 * in the URL, and keeps the user inside it. Each navigation passes through WebviewNavigating.
 * Pages on the mobile portal load in place unless they are its login page, which signs the user
 * out. Links to the other portal switch to the Mitenia tab, and any other URL opens outside the
 * app.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LorveVo
{
    /// <summary>
    /// The mobile account page: the carrier's mobile portal, signed in with the ticket.
    /// </summary>
    public partial class MobileMainPage : ContentPage
    {
        /// <summary>
        /// Kept for ClearAirShip when the portal signs the user out.
        /// </summary>
        private readonly string _phoneNumber;

        public MobileMainPage(string phoneNumber, string ticket)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();

            this._phoneNumber = phoneNumber;

            // Each value is escaped, and a null phone number is sent as an empty value.
            var url = "https://portal.carrier-mobile.example/mymobile/index.aspx?mobile_ticket=" + Uri.EscapeDataString(ticket)
                + "&phonenumber=" + Uri.EscapeDataString(phoneNumber ?? string.Empty)
                + "&platform=" + Uri.EscapeDataString(Device.RuntimePlatform);

            // Subscribed before Source is set, so the first load already passes through the
            // handler.
            this.browser.Navigating += this.WebviewNavigating;

            if (Device.RuntimePlatform != "iOS")
            {
                // Outside iOS, the page starts as a local HTML document that redirects to the
                // portal after one second.
                this.browser.Source = new HtmlWebViewSource
                {
                    Html = "<html><head><meta http-equiv=\"refresh\" content=\"1; url=" + System.Net.WebUtility.HtmlEncode(url) + " \"></head><body></body></html>",
                };
            }
            else
            {
                this.browser.Source = url;
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the back button, so it never leaves this page.
            return true;
        }

        private void WebviewNavigating(object sender, WebNavigatingEventArgs e)
        {
            if (e.Url.Contains("carrier-mobile.example"))
            {
                // Reaching the login page means the portal session ended. Stored data and the push
                // registration are cleared, and the tabs page replaces this one.
                if (e.Url.Contains("mymobile/login.aspx"))
                {
                    MobileStorageHelper.ClearMobileSecureStorage();
                    WSMobile.ClearAirShip(this._phoneNumber);
                    this.IsBusy = false;
                    Application.Current.MainPage = new LorveVoTabs(LorveVoTab.Mobile);
                    e.Cancel = true;
                }
                return;
            }

            if (e.Url.Contains("carrier-portal.example"))
            {
                this.IsBusy = false;
                Common.DetermineWhereToGo(LorveVoTab.Mitenia);
            }
            else
            {
                try
                {
                    Launcher.OpenAsync(new Uri(e.Url));
                }
                catch (Exception ex)
                {
                    Console.WriteLine("DEBUG - " + ex.ToString());
                }
            }

            // Reached for every URL not on the mobile portal, so none of them loads inside the web
            // view.
            e.Cancel = true;
        }
    }
}
