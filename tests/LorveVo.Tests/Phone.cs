using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using FormsPlatform;
using Microsoft.AspNetCore.Builder;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LorveVo.Tests
{
    /// <summary>
    /// The app as the head starts it, on a storage file of its own, against the account-service
    /// stand-in started in-process on a free loopback port.
    /// </summary>
    class Phone : IDisposable
    {
        readonly int keySeconds;
        readonly StringWriter serviceOutput = new StringWriter();
        WebApplication service;

        public Phone(int keySeconds = 300)
        {
            this.keySeconds = keySeconds;
            Environment.SetEnvironmentVariable("LORVEVO_STORAGE", Path.Combine(Path.GetTempPath(), "lorvevo-" + Guid.NewGuid() + ".json"));
            StartService();
            Restart();
        }

        public Screen Screen { get; private set; }

        public string ServicePrinted => serviceOutput.ToString();

        public string Do(string command) => Screen.Do(command);

        /// <summary>
        /// Runs the commands in turn and gives the page the last one leaves.
        /// </summary>
        public string Do(params string[] commands)
        {
            string page = null;
            foreach (var command in commands)
                page = Do(command);
            return page;
        }

        /// <summary>
        /// Runs the commands and gives what they printed, such as the addresses the browser opens.
        /// </summary>
        public string Printed(params string[] commands)
        {
            var console = Console.Out;
            var printed = new StringWriter();
            Console.SetOut(printed);
            try
            {
                Do(commands);
            }
            finally
            {
                Console.SetOut(console);
            }
            return printed.ToString();
        }

        public void Restart() => Screen = LorveVo.Head.Program.Start();

        /// <summary>
        /// A new service: the accounts as in the file, no tickets, keys or registrations.
        /// </summary>
        public void StartService()
        {
            service?.StopAsync().Wait();
            service = AccountService.Program.Build(new[] { "--urls", "http://127.0.0.1:0", "--TwoFactorKeySeconds", keySeconds.ToString() }, serviceOutput);
            service.StartAsync().Wait();
            var url = service.Urls.First();
            Environment.SetEnvironmentVariable("LORVEVO_MOBILE_URL", url + "/mobile/");
            Environment.SetEnvironmentVariable("LORVEVO_MITENIA_URL", url + "/mitenia/");
        }

        /// <summary>
        /// The last security code the service sent for the login.
        /// </summary>
        public string Pin(string login) =>
            Regex.Matches(ServicePrinted, "Security code for " + login + ": (\\d{4})").Last().Groups[1].Value;

        public string Stored(string key) => Xamarin.Essentials.SecureStorage.GetAsync(key).Result;

        public void StopService() => service.StopAsync().Wait();

        public void Dispose() => StopService();
    }
}
