/*
 * These tests exercise the Norlavex push bindings by running the example program with push fields
 * given as key=value strings, then checking what it prints and which notifications PushReceiver
 * records. One test installs its own provider on the shared Norlavex instance and delivers a push
 * directly. It checks that the Java side reaches the C# override and that message extras fall back
 * as expected. PushReceiver.Posted keeps notifications from earlier runs, so the checks read only
 * its last entry.
 */
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.Runtime;
using AndroidX.Core.App;
using Com.Elnonix.Norlavex.Common.Persistence;
using Com.Elnonix.Norlavex.Notifications;
using ElnoNix.Norlavex;
using ElnoNix.Push;
using ElnoNix.Push.Notifications;
using Xunit;

namespace LorveVo.Tests
{
    public class BindingTests
    {
        /// <summary>
        /// Each run gets a fresh writer, so output from earlier runs never mixes into the text
        /// returned.
        /// </summary>
        static string RunExample(params string[] extras)
        {
            var output = new StringWriter();
            ElnoNix.Example.Program.Run(extras, output);
            return output.ToString();
        }

        /// <summary>
        /// Counts OnExtendBuilder calls but still passes the builder to the base, so the base
        /// behaviour keeps shaping the posted notification.
        /// </summary>
        class CountingProvider : NorlavexNotificationProvider
        {
            public int ExtendCalls;

            protected override NotificationCompat.Builder OnExtendBuilder(Context context, NotificationCompat.Builder builder, NorlavexMessage message, NotificationArguments arguments)
            {
                ExtendCalls++;
                return base.OnExtendBuilder(context, builder, message, arguments);
            }
        }

        [Fact]
        public void ProviderOverridesShapeThePostedNotification()
        {
            var printed = RunExample("title=Hello", "content=Your bill is ready");
            Assert.Contains("OnExtendBuilder saw the title: Hello", printed);
            Assert.Contains("OnNotificationCreated: Notification(", printed);
            // The posted title is the pushed "Hello" with a prefix added, so the example's changes
            // reach the notification itself and not only the printed output.
            Assert.Contains("title=[Example] Hello text=Your bill is ready", PushReceiver.Posted[^1].ToString());
        }

        [Fact]
        public void MessageFieldsComeFromThePush()
        {
            var printed = RunExample("title=Hello", "content=Bill", "smallIcon=ic_notification", "template=notification_offer", "offer=42",
                "buttons=[{\"id\":\"pay\",\"title\":\"Pay now\",\"action\":\"browser\"}]");
            // Replace strips carriage returns, so the expected lines joined by \n match whichever
            // line ending the run writes.
            Assert.Contains("Title: Hello\nContent: Bill\nTemplate id: 0x7f020000\nSmall icon id: 0x7f010000\n", printed.Replace("\r", ""));
            Assert.Contains("Button: NorlavexPushButton(id=pay title=Pay now action=browser)", printed);
            Assert.Contains("Extra offer: 42", printed);

            // A push that carries only a custom field has no Norlavex content, so nothing is
            // posted.
            printed = RunExample("offer=42");
            Assert.Contains("Notifications posted: 0", printed);
            Assert.Contains("No Norlavex message in this push", printed);
        }

        [Fact]
        public void SettingsFileLoadsAndAMissingOneGivesNull()
        {
            Assert.Contains("Settings: {\"channel\":\"offers\",\"accentColor\":\"#524680\",\"foregroundNotifications\":true}", RunExample());
            Assert.Null(new NorlavexSettingsLoader().Load(Application.Context, "missing.json"));
        }

        [Fact]
        public void DeviceInformationSentIsKept()
        {
            Assert.Contains("Device information kept: {city=Nassau}", RunExample());
        }

        [Fact]
        public void JavaSideReachesTheOverrideWhoseBaseCallRunsJavaOnce()
        {
            var provider = new CountingProvider();
            ElnoNix.Norlavex.Norlavex.Shared().NotificationProvider = provider;
            Assert.Same(provider, ElnoNix.Norlavex.Norlavex.Shared().NotificationProvider);

            // Deliver returns a raw JNI handle, and TransferLocalRef lets the managed wrapper take
            // over that local reference and release it.
            var push = Java.Lang.Object.GetObject<PushMessage>(PushReceiver.Deliver(Application.Context, new Dictionary<string, string> { ["title"] = "Hi" }), JniHandleOwnership.TransferLocalRef);
            // A count of exactly one shows that Java reached the override once for this push and
            // that the base call did not come back into it.
            Assert.Equal(1, provider.ExtendCalls);
            Assert.Contains("title=Hi ", PushReceiver.Posted[^1].ToString());

            var message = NorlavexMessage.FromAirshipPushMessage(push);
            // An absent extra gives the supplied default, or null when no default is given, while
            // a present extra ignores the default.
            Assert.Equal("fallback", message.GetExtra("absent", "fallback"));
            Assert.Null(message.GetExtra("absent"));
            Assert.Equal("Hi", message.GetExtra("title", "fallback"));
            Assert.Equal(0, message.GetNorlavexSmallIcon(Application.Context));
        }
    }
}
