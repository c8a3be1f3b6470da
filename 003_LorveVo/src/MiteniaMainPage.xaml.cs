/*
 * Loads a portal in a web view by passing the ticket, username and platform in the query string,
 * then screens each navigation to decide whether it stays in the view, opens in the system
 * browser, moves the app to the Mobile tab, or clears stored data and reopens the tabs on Mitenia.
 * The Navigating handler is attached before Source is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorveVo
{
    [DesignTimeVisible(false)]
    public partial class MiteniaMainPage : ContentPage
    {

        private string _username;
        private string _ticket;

        /// <summary>
        /// URL substrings that, when found anywhere in a navigation URL, mark it to leave the web
        /// view.
        /// </summary>
        private readonly List<string> ForceOpenInBrowserURLs = new List<string>();

        public MiteniaMainPage(string username, string ticket)
        {

            # region Debug Statement

            Console.WriteLine("DEBUG - Running Main Page");

            #endregion

            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();

            this.ForceOpenInBrowserURLs.Add("myfibr/GetInvoice.aspx");
            this.ForceOpenInBrowserURLs.Add("myfibr/login.aspx");
            this.ForceOpenInBrowserURLs.Add("myfibr/carrier-home.example");
            this.ForceOpenInBrowserURLs.Add("myfibr/thelist");
            this.ForceOpenInBrowserURLs.Add("myfibr/AirShip.aspx");

            var environment = "portal.carrier-portal.example";
            // A username starting with "!" picks the mock host, so "!demo" logs in against
            // mock.carrier-portal.example.
            if (!string.IsNullOrWhiteSpace(username) && (username.StartsWith("!"))) {
              environment = "mock.carrier-portal.example";
            }

            this._username = username;
            this._ticket = ticket;

            var encodedTicket = Uri.EscapeDataString(ticket);

            var encodedUsername = username == null ? string.Empty : Uri.EscapeDataString(username);

            var url = "https://" + environment + "/myfibr/index.aspx?myfibr_ticket=" + encodedTicket + "&username=" + encodedUsername + "&platform=" + Uri.EscapeDataString(Device.RuntimePlatform);

            this.browser.Navigating += this.WebviewNavigating;

            // On platforms other than iOS, a local page shows the loading image and refreshes to
            // the portal URL after one second. The URL is HTML-encoded because it sits inside an
            // attribute.
            if (Device.RuntimePlatform != "iOS")
            {
                this.browser.Source = new HtmlWebViewSource
                {
                    Html = "<html><head><meta http-equiv=\"refresh\" content=\"1; url="+ System.Net.WebUtility.HtmlEncode(url) + " \"></head><body bgcolor='#524680'><img src='MiteniaLoadingImage.png' style='width: 100%; height: 100%;' /></body></html>",
                };
            }
            else
            {
                this.browser.Source = url;
            }
        }

        /// <summary>
        /// Returning true swallows the hardware back button, so it never leaves this page.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        private void WebviewNavigating(object sender, WebNavigatingEventArgs e)
        {
            var shouldOpenInBrowser = false;

            # region Force URLs to open in browser

            // Every entry is checked with no early exit. Any single match is enough to set the
            // flag.
            foreach (var u in this.ForceOpenInBrowserURLs)
            {
                if (e.Url.Contains(u))
                {
                    shouldOpenInBrowser = true;
                }
            }

            #endregion

            # region See if URL is external

            // Forced URLs skip this check. Other URLs off the portal domain count as external.
            // Carrier-mobile links are cancelled and handed to the Mobile tab, and the rest go to
            // the browser.
            if (shouldOpenInBrowser == false && e.Url.Contains("carrier-portal.example") == false)
            {
                if (e.Url.Contains("carrier-mobile.example")) {
                    shouldOpenInBrowser = false;
                    this.IsBusy = false;
                    Common.DetermineWhereToGo(LorveVoTab.Mobile);
                    e.Cancel = true;
                }
                else {
                    shouldOpenInBrowser = true;
                }
            }

            #endregion

            # region See if URL contains a whitelist URL

            // A kaptcha URL stays in the view even if an earlier check marked it for the browser.
            if (e.Url.Contains("kaptcha.com"))
            {
                shouldOpenInBrowser = false;
            }

            #endregion

            if (shouldOpenInBrowser)
            {
                // Reaching the login page ends the session. Stored data is cleared and the main
                // page is replaced with new tabs on Mitenia.
                if (e.Url.Contains("myfibr/login.aspx"))
                {
                    MiteniaStorageHelper.ClearMiteniaSecureStorage();
                    this.IsBusy = false;
                    Application.Current.MainPage = new LorveVoTabs(LorveVoTab.Mitenia);
                }
                else
                {
                    try
                    {
                        // OpenAsync is not awaited, so the catch only sees synchronous failures
                        // such as a malformed URL.
                        Launcher.OpenAsync(new Uri(e.Url));
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("DEBUG - " + ex.ToString());
                    }
                }

                // Cancelling stops the web view from loading a URL that has been handled
                // elsewhere.
                e.Cancel = true;
            }
        }
    }
}
