// Stand-in for the Android classes of Mono.Android (and AndroidX.Core's NotificationCompat) that
// the binding and its example use, and the phone's push delivery: the stand-in's entry point,
// PushReceiver.Deliver, hands a push to the push SDK's Java side.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Runtime;
using Java.Interop;
using JavaSide;

namespace Android.Content
{
    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public class Context : Java.Lang.Object
    {
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Android.App
{
    [Register("android/app/Notification", DoNotGenerateAcw = true)]
    public class Notification : Java.Lang.Object
    {
        protected Notification(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public static class Application
    {
        static Content.Context? context;

        /// <summary>
        /// The app's context. Its folder is the setting ANDROID_APP_FOLDER, else app/ beside the
        /// program: files/ holds the app's files, res/TYPE/NAME.* its resources.
        /// </summary>
        public static Content.Context Context
        {
            get
            {
                if (context == null)
                {
                    var folder = Environment.GetEnvironmentVariable("ANDROID_APP_FOLDER") ?? Path.Combine(AppContext.BaseDirectory, "app");
                    context = Java.Lang.Object.GetObject<Content.Context>(JavaVM.NewRef(new JContext(folder)), JniHandleOwnership.TransferLocalRef)!;
                }
                return context;
            }
        }
    }

    /// <summary>
    /// The phone's push delivery and notification shade.
    /// </summary>
    public static class PushReceiver
    {
        /// <summary>
        /// The notifications posted so far.
        /// </summary>
        public static List<Notification> Posted { get; } = new List<Notification>();

        /// <summary>
        /// Hands a push with these extras to the push SDK, which runs Norlavex.shared()'s
        /// notification provider and posts the notification it makes. Gives a local reference
        /// to the push message.
        /// </summary>
        public static IntPtr Deliver(Content.Context context, IDictionary<string, string> extras)
        {
            var push = new JPushMessage(extras);
            var provider = JNorlavex.Shared.Provider;
            if (provider != null)
            {
                var jcontext = JavaVM.Object(context.Handle)!;
                var arguments = JavaVM.CallVirtual(provider, JavaClasses.OnCreateNotificationArguments, jcontext, push) as JObject;
                var result = (JNotificationResult)JavaVM.CallVirtual(provider, JavaClasses.OnCreateNotification, jcontext, arguments)!;
                if (result.Notification != null)
                {
                    JavaVM.CallVirtual(provider, JavaClasses.OnNotificationCreated, jcontext, result.Notification, arguments);
                    Posted.Add(Java.Lang.Object.GetObject<Notification>(JavaVM.NewRef(result.Notification), JniHandleOwnership.TransferLocalRef)!);
                }
            }
            return JavaVM.NewRef(push);
        }
    }
}

namespace AndroidX.Core.App
{
    public class NotificationCompat
    {
        [Register("androidx/core/app/NotificationCompat$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            static readonly JniPeerMembers _members = new XAPeerMembers("androidx/core/app/NotificationCompat$Builder", typeof(Builder));

            protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public override JniPeerMembers JniPeerMembers => _members;

            [Register("setContentTitle", "(Ljava/lang/CharSequence;)Landroidx/core/app/NotificationCompat$Builder;", "")]
            public unsafe Builder? SetContentTitle(string? title)
            {
                IntPtr native_title = JNIEnv.NewString(title);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_title);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("setContentTitle.(Ljava/lang/CharSequence;)Landroidx/core/app/NotificationCompat$Builder;", this, __args);
                    return GetObject<Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_title);
                }
            }
        }
    }
}
