using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorveVo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LorveVoTabs : TabbedPage
    {
		/// <summary>
		/// Not set by the constructor, so it starts as None until the first tab change;
		/// ChangeToView then treats None like Mitenia.
		/// </summary>
		public LorveVoTab CurrentTab { get; set; }

        public LorveVoTabs(LorveVoTab forcetab)
        {
            InitializeComponent();
            // Only Mobile and Mitenia load a login view here; None leaves both tabs empty and the
            // first page selected.
            switch (forcetab)
            {
				case LorveVoTab.Mobile:
                    this.CurrentPage = this.Children[0];
                    // Only the login page's content is borrowed, so each tab keeps its own
                    // ContentPage shell and title bar.
                    this.tab_LorveVo.Content = new MobileLoginPage().Content;
					break;
				case LorveVoTab.Mitenia:
                    this.CurrentPage = this.Children[1];
                    this.tab_TELNONORMitenia.Content = new MiteniaLoginPage().Content;
                    break;
            }
		}

        /// <summary>
        /// Any CurrentTab other than Mobile, including None, writes into the fibre tab.
        /// </summary>
        public void ChangeToView(View content)
        {
            if (CurrentTab == LorveVoTab.Mobile)
            {
                tab_LorveVo.Content = content;
            }
            else // Mitenia
            {
                tab_TELNONORMitenia.Content = content;
            }
		}

		/// <summary>
		/// This flips CurrentTab rather than reading CurrentPage, so it stays correct only while
		/// there are exactly two tabs and every change alternates them.
		/// </summary>
		private void TabbedPage_CurrentPageChanged(object sender, EventArgs e)
		{
			LoginStatus loginStatus;

			if (CurrentTab == LorveVoTab.Mobile)
			{
				CurrentTab = LorveVoTab.Mitenia;
				loginStatus = Common.DetermineMiteniaPage();
                if (loginStatus.IsLoggedIn)
                {
                    // A signed-in customer leaves the tabs entirely: the whole main page is
                    // replaced by a navigation stack.
                    Application.Current.MainPage = new NavigationPage(new MiteniaMainPage(loginStatus.Login, loginStatus.Ticket));
                }
                else
                {
                    tab_TELNONORMitenia.Content = new MiteniaLoginPage().Content;
                }
            }
			else // Mitenia
            {
                CurrentTab = LorveVoTab.Mobile;
				loginStatus = Common.DetermineMobilePage();
				if (loginStatus.IsLoggedIn)
				{
					Application.Current.MainPage = new NavigationPage(new MobileMainPage(loginStatus.Login, loginStatus.Ticket));
				}
				else
				{
					tab_LorveVo.Content = new MobileLoginPage().Content;
				}
			}
		}
	}
}
