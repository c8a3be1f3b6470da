// Stand-in for the Java side: the Android classes and the push SDK's classes that the binding
// names by JNI name, each a small C# class doing the Java side's work, with its methods by
// "name.signature" id.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace JavaSide
{
    public class JString : JObject
    {
        public JString(string value) : base(JavaVM.Class("java/lang/String")) => Value = value;

        public string Value { get; }
    }

    public class JList : JObject
    {
        public JList() : base(JavaVM.Class("java/util/ArrayList")) { }

        public List<JObject?> Items { get; } = new List<JObject?>();
    }

    /// <summary>
    /// An app's context: its folder holds files/ (the files folder) and res/TYPE/NAME.* (its
    /// resources, numbered in order of type and name as the resource compiler does).
    /// </summary>
    public class JContext : JObject
    {
        public JContext(string folder) : base(JavaVM.Class("android/content/Context")) => Folder = folder;

        public string Folder { get; }

        public string FilesDir => Path.Combine(Folder, "files");

        public int ResourceId(string? name, string type)
        {
            var res = Path.Combine(Folder, "res");
            if (name == null || !Directory.Exists(res))
                return 0;
            var types = Directory.GetDirectories(res).Select(Path.GetFileName).OrderBy(t => t, StringComparer.Ordinal).ToList();
            var typeIndex = types.IndexOf(type);
            if (typeIndex < 0)
                return 0;
            var names = Directory.GetFiles(Path.Combine(res, type)).Select(Path.GetFileNameWithoutExtension).OrderBy(n => n, StringComparer.Ordinal).ToList();
            var entry = names.IndexOf(name);
            return entry < 0 ? 0 : 0x7f000000 | ((typeIndex + 1) << 16) | entry;
        }
    }

    public class JNotification : JObject
    {
        public JNotification() : base(JavaVM.Class("android/app/Notification")) { }

        public int Id, SmallIcon, Template;
        public string? Channel, Title, Text;

        public override string ToString() =>
            $"Notification(id={Id} channel={Channel} title={Title} text={Text} smallIcon=0x{SmallIcon:x} template=0x{Template:x})";
    }

    public class JBuilder : JObject
    {
        public JBuilder() : base(JavaVM.Class("androidx/core/app/NotificationCompat$Builder")) { }

        public int SmallIcon, Template;
        public string? Channel, Title, Text;
    }

    public class JPushMessage : JObject
    {
        public JPushMessage(IDictionary<string, string> extras) : base(JavaVM.Class("com/elnonix/push/PushMessage")) =>
            Extras = new Dictionary<string, string>(extras);

        public Dictionary<string, string> Extras { get; }

        public string? Extra(string key) => Extras.TryGetValue(key, out var value) ? value : null;
    }

    public class JNotificationArguments : JObject
    {
        public JNotificationArguments(JPushMessage message, int id, string channel) : base(JavaVM.Class("com/elnonix/push/notifications/NotificationArguments"))
        {
            Message = message;
            Id = id;
            Channel = channel;
        }

        public JPushMessage Message { get; }
        public int Id { get; }
        public string Channel { get; }
    }

    public class JNotificationResult : JObject
    {
        public JNotificationResult(JNotification? notification) : base(JavaVM.Class("com/elnonix/push/notifications/NotificationResult")) =>
            Notification = notification;

        public JNotification? Notification { get; }

        public override string ToString() => Notification == null ? "NotificationResult(cancel)" : "NotificationResult(" + Notification + ")";
    }

    /// <summary>
    /// The Norlavex part of a push: its extras read by the getters.
    /// </summary>
    public class JNorlavexMessage : JObject
    {
        public JNorlavexMessage(JPushMessage push) : base(JavaVM.Class("com/elnonix/norlavex/NorlavexMessage")) => Push = push;

        public JPushMessage Push { get; }

        /// <summary>
        /// A push carries Norlavex content when it has a title or a content text.
        /// </summary>
        public static JNorlavexMessage? From(JPushMessage? push) =>
            push != null && (push.Extra("title") != null || push.Extra("content") != null) ? new JNorlavexMessage(push) : null;
    }

    public class JPushButton : JObject
    {
        public JPushButton() : base(JavaVM.Class("com/elnonix/norlavex/NorlavexPushButton")) { }

        public string? Id, Title, Action;

        public override string ToString() => $"NorlavexPushButton(id={Id} title={Title} action={Action})";
    }

    public class JMap : JObject
    {
        public JMap(string className) : base(JavaVM.Class(className)) { }

        public SortedDictionary<string, string> Values { get; } = new SortedDictionary<string, string>(StringComparer.Ordinal);

        public override string ToString() => "{" + string.Join(", ", Values.Select(v => v.Key + "=" + v.Value)) + "}";
    }

    public class JJsonMap : JObject
    {
        public JJsonMap(JsonObject json) : base(JavaVM.Class("com/elnonix/json/JsonMap")) => Json = json;

        public JsonObject Json { get; }

        public override string ToString() => Json.ToJsonString();
    }

    public class JNorlavex : JObject
    {
        public JNorlavex() : base(JavaVM.Class("com/elnonix/norlavex/Norlavex")) { }

        public static readonly JNorlavex Shared = new JNorlavex();

        public JObject? Provider;
    }

    public static class JavaClasses
    {
        const string Context = "Landroid/content/Context;";
        const string Arguments = "Lcom/elnonix/push/notifications/NotificationArguments;";
        const string Builder = "Landroidx/core/app/NotificationCompat$Builder;";
        public const string OnCreateNotificationArguments = "onCreateNotificationArguments.(" + Context + "Lcom/elnonix/push/PushMessage;)" + Arguments;
        public const string OnCreateNotification = "onCreateNotification.(" + Context + Arguments + ")Lcom/elnonix/push/notifications/NotificationResult;";
        public const string OnExtendBuilder = "onExtendBuilder.(" + Context + Builder + "Lcom/elnonix/norlavex/NorlavexMessage;" + Arguments + ")" + Builder;
        public const string OnNotificationCreated = "onNotificationCreated.(" + Context + "Landroid/app/Notification;" + Arguments + ")V";

        static int nextNotificationId = 1;
        static readonly Dictionary<JContext, JMap> A4SByContext = new Dictionary<JContext, JMap>();

        static JClass Define(string name, string super = "java/lang/Object", Func<JObject>? create = null, params string[] interfaces)
        {
            var @class = new JClass(name, name == "java/lang/Object" ? null : JavaVM.Class(super), create, interfaces);
            JavaVM.Define(@class);
            return @class;
        }

        internal static void Register()
        {
            var javaObject = Define("java/lang/Object");
            javaObject.Methods["toString.()Ljava/lang/String;"] = (self, a) => self!.ToString();
            javaObject.Methods["equals.(Ljava/lang/Object;)Z"] = (self, a) => ReferenceEquals(self, a[0]);
            javaObject.Methods["hashCode.()I"] = (self, a) => self!.GetHashCode();
            javaObject.Methods["getClass.()Ljava/lang/Class;"] = (self, a) => JavaVM.ClassObject(self!.Class);
            // In this stub toString always starts with "class ", while Java's Class.toString gives
            // "interface " followed by the name for an interface.
            Define("java/lang/Class").Methods["toString.()Ljava/lang/String;"] = (self, a) => "class " + ((JClassObject)self!).Of.Name.Replace('/', '.');
            // This stub's java/lang/String keeps java/lang/Object's equals and hashCode, so two
            // strings with the same text compare unequal and hash apart, unlike Java, where String
            // compares and hashes by content. It also lists no interfaces, so an instance test
            // against java/lang/CharSequence is false here, unlike Java.
            Define("java/lang/String").Methods["toString.()Ljava/lang/String;"] = (self, a) => ((JString)self!).Value;
            // ArrayList has no methods of its own here, so calls such as size or get throw
            // MissingMethodException, unlike Java. It lists only java/util/List, so an instance
            // test against java/util/Collection is false in this stub, unlike Java.
            Define("java/util/ArrayList", interfaces: "java/util/List");
            // Context and Notification have no methods here beyond java/lang/Object's, so any
            // Android method called on them throws MissingMethodException, unlike Android.
            Define("android/content/Context");
            Define("android/app/Notification");
            // Only setContentTitle is bound on this Builder, so any other
            // NotificationCompat.Builder method called through JNI throws MissingMethodException
            // in this stub, unlike AndroidX. The title is read only as a java/lang/String, so any
            // other CharSequence fails the cast here.
            Define("androidx/core/app/NotificationCompat$Builder").Methods["setContentTitle.(Ljava/lang/CharSequence;)" + Builder] = (self, a) =>
            {
                ((JBuilder)self!).Title = ((JString?)a[0])?.Value;
                return self;
            };
            Define("com/elnonix/push/PushMessage");
            Define("com/elnonix/push/notifications/NotificationArguments");
            Define("com/elnonix/push/notifications/NotificationResult");
            Define("com/elnonix/json/JsonMap");
            Define("com/elnonix/AirshipComponent");
            Define("com/elnonix/norlavex/NorlavexPushButton");
            Provider(Define("com/elnonix/norlavex/notifications/NorlavexNotificationProvider", create: () => new JObject(JavaVM.Class("com/elnonix/norlavex/notifications/NorlavexNotificationProvider")),
                interfaces: "com/elnonix/push/notifications/NotificationProvider"));
            Message(Define("com/elnonix/norlavex/NorlavexMessage"));

            var norlavex = Define("com/elnonix/norlavex/Norlavex", "com/elnonix/AirshipComponent");
            norlavex.Methods["shared.()Lcom/elnonix/norlavex/Norlavex;"] = (self, a) => JNorlavex.Shared;
            norlavex.Methods["getNotificationProvider.()Lcom/elnonix/push/notifications/NotificationProvider;"] = (self, a) => ((JNorlavex)self!).Provider;
            norlavex.Methods["setNotificationProvider.(Lcom/elnonix/push/notifications/NotificationProvider;)V"] = (self, a) => ((JNorlavex)self!).Provider = a[0];
            JNorlavex.Shared.Provider = new JObject(JavaVM.Class("com/elnonix/norlavex/notifications/NorlavexNotificationProvider"));

            Define("com/elnonix/norlavex/common/persistence/NorlavexSettingsLoader", create: () => new JObject(JavaVM.Class("com/elnonix/norlavex/common/persistence/NorlavexSettingsLoader")))
                .Methods["load.(" + Context + "Ljava/lang/String;)Lcom/elnonix/json/JsonMap;"] = (self, a) =>
                {
                    var file = Path.Combine(((JContext)a[0]!).FilesDir, ((JString)a[1]!).Value);
                    return File.Exists(file) && JsonNode.Parse(File.ReadAllText(file)) is JsonObject json ? new JJsonMap(json) : null;
                };

            Define("com/ad4screen/sdk/service/modules/profile/DeviceInformation", create: () => new JMap("com/ad4screen/sdk/service/modules/profile/DeviceInformation"))
                .Methods["set.(Ljava/lang/String;Ljava/lang/String;)V"] = (self, a) => ((JMap)self!).Values[((JString)a[0]!).Value] = ((JString?)a[1])?.Value ?? "";
            var a4s = Define("com/ad4screen/sdk/A4S");
            a4s.Methods["get.(" + Context + ")Lcom/ad4screen/sdk/A4S;"] = (self, a) =>
            {
                lock (A4SByContext)
                {
                    var context = (JContext)a[0]!;
                    if (!A4SByContext.TryGetValue(context, out var value))
                        A4SByContext[context] = value = new JMap("com/ad4screen/sdk/A4S");
                    return value;
                }
            };
            a4s.Methods["updateDeviceInformation.(Lcom/ad4screen/sdk/service/modules/profile/DeviceInformation;)V"] = (self, a) =>
            {
                foreach (var value in ((JMap)a[0]!).Values)
                    ((JMap)self!).Values[value.Key] = value.Value;
                return null;
            };
        }

        static void Provider(JClass provider)
        {
            provider.Methods[OnCreateNotificationArguments] = (self, a) =>
                new JNotificationArguments((JPushMessage)a[1]!, nextNotificationId++, "default");
            provider.Methods[OnCreateNotification] = (self, a) =>
            {
                var context = (JContext)a[0]!;
                var arguments = (JNotificationArguments)a[1]!;
                var message = JNorlavexMessage.From(arguments.Message);
                if (message == null)
                    return new JNotificationResult(null);
                var push = message.Push;
                var builder = new JBuilder
                {
                    Channel = push.Extra("channel") ?? arguments.Channel,
                    Title = push.Extra("title"),
                    Text = push.Extra("content"),
                    SmallIcon = context.ResourceId(push.Extra("smallIcon"), "drawable"),
                    Template = context.ResourceId(push.Extra("template"), "layout"),
                };
                builder = (JBuilder)JavaVM.CallVirtual(self!, OnExtendBuilder, context, builder, message, arguments)!;
                return new JNotificationResult(new JNotification
                {
                    Id = arguments.Id,
                    Channel = builder.Channel,
                    Title = builder.Title,
                    Text = builder.Text,
                    SmallIcon = builder.SmallIcon,
                    Template = builder.Template,
                });
            };
            provider.Methods[OnExtendBuilder] = (self, a) => a[1];
            provider.Methods[OnNotificationCreated] = (self, a) => null;
        }

        /// <summary>
        /// NorlavexMessage's getters: each reads the push's extra of its own name, as
        /// getNorlavexBigContent reads "bigContent".
        /// </summary>
        static void Message(JClass message)
        {
            static JPushMessage Push(JObject? self) => ((JNorlavexMessage)self!).Push;
            static string Key(string getter) => char.ToLowerInvariant(getter[0]) + getter.Substring(1);

            message.Methods["fromAirshipPushMessage.(Lcom/elnonix/push/PushMessage;)Lcom/elnonix/norlavex/NorlavexMessage;"] = (self, a) => JNorlavexMessage.From((JPushMessage?)a[0]);
            foreach (var name in new[] { "Action", "AppName", "BigContent", "BigPictureUrl", "BigTemplate", "Category", "Channel", "Content", "ContentInfo", "Group", "HeaderText", "LargeIcon", "NotificationSound", "Subtext", "SummaryText", "Template", "Title", "Url" })
                message.Methods["getNorlavex" + name + ".()Ljava/lang/String;"] = (self, a) => Push(self).Extra(Key(name));
            foreach (var name in new[] { "Foreground", "GroupSummary", "IsDecorated", "OpenWithBrowser" })
                message.Methods["getNorlavex" + name + ".()Z"] = (self, a) => Push(self).Extra(Key(name)) == "true";
            message.Methods["isNorlavexMultipleLines.()Z"] = (self, a) => Push(self).Extra("multipleLines") == "true";
            foreach (var name in new[] { "AccentColor", "Priority", "SystemId" })
                message.Methods["getNorlavex" + name + ".()I"] = (self, a) => int.TryParse(Push(self).Extra(Key(name)), out var number) ? number : 0;
            message.Methods["getExtra.(Ljava/lang/String;)Ljava/lang/String;"] = (self, a) => Push(self).Extra(((JString)a[0]!).Value);
            message.Methods["getExtra.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;"] = (self, a) =>
                Push(self).Extra(((JString)a[0]!).Value) ?? ((JString?)a[1])?.Value;
            message.Methods["getNorlavexTemplateId.(" + Context + ")I"] = (self, a) => ((JContext)a[0]!).ResourceId(Push(self).Extra("template"), "layout");
            message.Methods["getNorlavexBigTemplateId.(" + Context + ")I"] = (self, a) => ((JContext)a[0]!).ResourceId(Push(self).Extra("bigTemplate"), "layout");
            message.Methods["getNorlavexSmallIcon.(" + Context + ")I"] = (self, a) => ((JContext)a[0]!).ResourceId(Push(self).Extra("smallIcon"), "drawable");
            message.Methods["getButtons.()Ljava/util/List;"] = (self, a) =>
            {
                var list = new JList();
                var buttons = Push(self).Extra("buttons");
                if (buttons != null)
                    foreach (var button in JsonNode.Parse(buttons)!.AsArray())
                        list.Items.Add(new JPushButton { Id = (string?)button!["id"], Title = (string?)button["title"], Action = (string?)button["action"] });
                return list;
            };
        }
    }
}
