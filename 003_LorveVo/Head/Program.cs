using System;
using Acr.UserDialogs;
using Xamarin.Forms;

[assembly: Dependency(typeof(LorveVo.Head.BaseMobileUrl))]
[assembly: Dependency(typeof(LorveVo.Head.BaseMiteniaUrl))]

namespace LorveVo.Head
{
    /// <summary>
    /// Stands in for the app's Android head: brings up the platform and the dialogs, creates the
    /// app and hands over to the text screen.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Start().Run(Console.In, Console.Out);
        }

        public static FormsPlatform.Screen Start()
        {
            UserDialogs.Instance = new ScreenDialogs();
            return FormsPlatform.Screen.Start(() => new App());
        }
    }

    /// <summary>
    /// The mobile account service's base URL: the setting LORVEVO_MOBILE_URL, else the stand-in.
    /// </summary>
    public class BaseMobileUrl : IBaseMobileUrl
    {
        public string Get() => Environment.GetEnvironmentVariable("LORVEVO_MOBILE_URL") ?? "http://127.0.0.1:5080/mobile/";
    }

    /// <summary>
    /// The fibre account service's base URL: the setting LORVEVO_MITENIA_URL, else the stand-in.
    /// </summary>
    public class BaseMiteniaUrl : IBaseMiteniaUrl
    {
        public string Get() => Environment.GetEnvironmentVariable("LORVEVO_MITENIA_URL") ?? "http://127.0.0.1:5080/mitenia/";
    }
}
