/*
 * Runs one push through the Norlavex SDK and writes each step to a TextWriter; Main passes the
 * console's output. Run first installs ExampleProvider as the shared notification provider, so the
 * push delivered next is built through its hooks. Those hooks log to the same writer and prefix
 * the title. Run then turns the command-line key=value pairs into push extras and counts the
 * notifications posted by the delivery. It unwraps the push into a NorlavexMessage and prints its
 * fields, loads norlavex.json and finally sends one device value through A4S.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using AndroidX.Core.App;
using Com.Ad4screen.Sdk;
using Com.Ad4screen.Sdk.Service.Modules.Profile;
using Com.Elnonix.Norlavex.Common.Persistence;
using Com.Elnonix.Norlavex.Notifications;
using ElnoNix.Norlavex;
using ElnoNix.Push;
using ElnoNix.Push.Notifications;

namespace ElnoNix.Example
{
    /// <summary>
    /// A notification provider that marks the title of each notification it builds.
    /// </summary>
    public class ExampleProvider : NorlavexNotificationProvider
    {
        /// <summary>
        /// Shared with Run, so the provider's lines appear among Run's lines in call order.
        /// </summary>
        readonly TextWriter output;

        public ExampleProvider(TextWriter output) => this.output = output;

        protected override NotificationCompat.Builder OnExtendBuilder(Context? context, NotificationCompat.Builder? builder, NorlavexMessage? message, NotificationArguments? arguments)
        {
            output.WriteLine("OnExtendBuilder saw the title: " + message?.NorlavexTitle);
            // The base builder is extended first, and only the title is replaced afterward; with a
            // null message the title is "[Example] " alone.
            return base.OnExtendBuilder(context, builder, message, arguments).SetContentTitle("[Example] " + message?.NorlavexTitle)!;
        }

        public override void OnNotificationCreated(Context? context, Notification? notification, NotificationArguments? arguments)
        {
            output.WriteLine("OnNotificationCreated: " + notification);
            base.OnNotificationCreated(context, notification, arguments);
        }
    }

    public static class Program
    {
        public static void Main(string[] args) => Run(args, Console.Out);

        /// <summary>
        /// Delivers a push with the extras given as key=value, prints the notification and the
        /// message, loads the settings file and sends the device's city.
        /// </summary>
        public static void Run(string[] args, TextWriter output)
        {
            var context = Application.Context;
            // Set before Deliver so that the delivery below already goes through ExampleProvider's
            // hooks.
            Norlavex.Norlavex.Shared().NotificationProvider = new ExampleProvider(output);

            // Each argument splits at its first '=' only: "a=b=c" gives key "a" and value "b=c",
            // and "flag" gives value "". A repeated key makes ToDictionary throw.
            var extras = args.Select(a => a.Split('=', 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "");
            // Counting before and after gives only what this delivery posted; for example, 3
            // before and 4 after prints 1.
            var posted = PushReceiver.Posted.Count;
            // TransferLocalRef hands the returned local reference over to the wrapper.
            var push = Java.Lang.Object.GetObject<PushMessage>(PushReceiver.Deliver(context, extras), JniHandleOwnership.TransferLocalRef);
            output.WriteLine("Notifications posted: " + (PushReceiver.Posted.Count - posted));

            var message = NorlavexMessage.FromAirshipPushMessage(push);
            if (message == null)
            {
                output.WriteLine("No Norlavex message in this push");
            }
            else
            {
                output.WriteLine("Title: " + message.NorlavexTitle);
                output.WriteLine("Content: " + message.NorlavexContent);
                // Printed in hex; for example, 255 shows as 0xff.
                output.WriteLine("Template id: 0x" + message.GetNorlavexTemplateId(context).ToString("x"));
                output.WriteLine("Small icon id: 0x" + message.GetNorlavexSmallIcon(context).ToString("x"));
                foreach (var button in message.Buttons)
                    output.WriteLine("Button: " + button);
                foreach (var key in extras.Keys)
                    output.WriteLine("Extra " + key + ": " + message.GetExtra(key, "(none)"));
            }

            // A null result from Load prints the fallback; otherwise JsonMap's ToString supplies
            // the JSON text.
            output.WriteLine("Settings: " + (new NorlavexSettingsLoader().Load(context, "norlavex.json")?.ToString() ?? "(no settings file)"));

            var device = new DeviceInformation();
            device.Set("city", "Nassau");
            // The null-forgiving operator means a null instance from Get throws here.
            A4S.Get(context)!.UpdateDeviceInformation(device);
            output.WriteLine("Device information kept: " + A4S.Get(context));
        }
    }
}
