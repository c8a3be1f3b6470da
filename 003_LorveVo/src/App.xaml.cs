/*
 * Application root: construction hides the navigation bar, loads the XAML, then has Common choose
 * the first page from stored logins. The app notes when it sleeps and computes elapsed seconds on
 * resume.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace LorveVo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public DateTime SleepTime;

        public App()
        {

            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();

            Common.DetermineWhereToGo(LorveVoTab.None);
        }

        protected override void OnStart()
        {

        }

        protected override void OnSleep()
        {
            // Kept so OnResume can measure the time spent asleep.
            SleepTime = DateTime.Now;
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            double waitingtime = (DateTime.Now - SleepTime).TotalSeconds;


        }
    }
}
