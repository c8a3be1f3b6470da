/*
 * Binds a Java notification provider class to a managed type, so that C# code can call its Java
 * methods and C# subclasses can override them. The static _members object holds the JNI class name
 * and managed type, and every constructor and method call looks up Java members through it. Each
 * Java method has four linked members: a cached delegate field, a Get…Handler connector named in
 * its Register attribute, an n_ marshaller that Java calls, and the public or protected virtual
 * method. Java calls into managed code through connector, marshaller, then the virtual method, so
 * an override runs. A method that is not overridden calls back into Java through _members.
 * OnCreateNotificationArguments returns the NotificationArguments type that the other three
 * callbacks take as input.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Elnonix.Norlavex.Notifications {
	/// <summary>
	///  Default <see cref="T:ElnoNix.Push.Notifications.NotificationProvider" /> for Norlavex.
	/// 
	///  <para>Typically you will want to subclass this.</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/elnonix/norlavex/notifications/NorlavexNotificationProvider", DoNotGenerateAcw=true)]
	public class NorlavexNotificationProvider : global::Java.Lang.Object, global::ElnoNix.Push.Notifications.INotificationProvider {
		/// <summary>
		/// Built once per type and shared by every instance. It caches the Java class reference
		/// plus method and constructor IDs looked up by their name and signature strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/norlavex/notifications/NorlavexNotificationProvider", typeof (NorlavexNotificationProvider));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared _members, for internal callers
		/// that need the class reference directly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base class this type's member table instead of its own, so
		/// base-class lookups resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle and managed type below are the values the binding runtime compares
		/// against when it decides which class a call belongs to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over the incoming reference or leaves it with the caller.
		/// </summary>
		protected NorlavexNotificationProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.norlavex.notifications']/class[@name='NorlavexNotificationProvider']/constructor[@name='NorlavexNotificationProvider' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NorlavexNotificationProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means a Java peer was already attached before this body ran,
			// and creating another would produce a second Java object for one managed instance.
			if (Handle != IntPtr.Zero)
				return;

			// Creation is split in two: StartCreateInstance allocates the Java object for
			// GetType(), which may be a subclass, and FinishCreateInstance runs the Java
			// no-argument constructor. The handle is set in between, so the managed object already
			// has its peer when the Java constructor runs.
			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef makes this object take over the local reference returned by
				// StartCreateInstance, so the caller must not release it separately.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Null until the connector below first runs. After that it holds the delegate, so every
		/// later registration reuses the same one.
		/// </summary>
		static Delegate cb_onCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on OnCreateNotification. It wraps the
		/// marshaller as a delegate with five IntPtr slots: JNI environment, this, context,
		/// arguments and the returned handle.
		/// </summary>
		static Delegate GetOnCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_Handler ()
		{
			if (cb_onCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_ == null)
				cb_onCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_);
			return cb_onCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_;
		}

		/// <summary>
		/// Entry point from Java. It turns each raw handle into its managed peer without taking
		/// ownership (DoNotTransfer), so a zero handle becomes a null argument. It then makes a
		/// virtual call, so a subclass override runs instead of the Java default.
		/// </summary>
		static IntPtr n_OnCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_arguments)
		{
			global::Com.Elnonix.Norlavex.Notifications.NorlavexNotificationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Norlavex.Notifications.NorlavexNotificationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Push.Notifications.NotificationArguments? arguments = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments> (native_arguments, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Push.Notifications.NotificationResult __ret = __this.OnCreateNotification (context, arguments);
			// Hands the managed result back to Java as a new local reference, which Java then
			// owns.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onCreateNotification", "(Landroid/content/Context;Lcom/elnonix/push/notifications/NotificationArguments;)Lcom/elnonix/push/notifications/NotificationResult;", "GetOnCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_Handler")]
		public virtual unsafe global::ElnoNix.Push.Notifications.NotificationResult OnCreateNotification (global::Android.Content.Context? context, global::ElnoNix.Push.Notifications.NotificationArguments? arguments)
		{
			// The key is "name.signature", and _members uses it to find and cache the Java method
			// ID. The signature must match the Java declaration exactly, or the lookup fails at
			// run time.
			const string __id = "onCreateNotification.(Landroid/content/Context;Lcom/elnonix/push/notifications/NotificationArguments;)Lcom/elnonix/push/notifications/NotificationResult;";
			try {
				// Arguments go in a stack buffer sized to the Java parameter count, here 2. A null
				// managed argument becomes IntPtr.Zero, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((arguments == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arguments).Handle);
				// Calls the Java implementation of the method on this object's peer, and the
				// result comes back as a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The wrapper takes over the local reference. The null-forgiving operator only
				// silences the compiler and does not stop Java from returning null.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the managed wrappers reachable until the JNI call has returned, so their
				// handles are not released while Java is still using them.
				GC.KeepAlive (context);
				GC.KeepAlive (arguments);
			}
		}

		/// <summary>
		/// Delegate cache for the onCreateNotificationArguments callback. It follows the same lazy
		/// pattern as the one above.
		/// </summary>
		static Delegate cb_onCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_;
		#pragma warning disable 0169
		/// <summary>
		/// The delegate again has five IntPtr slots: environment, this, context, message, and the
		/// NotificationArguments handle it returns.
		/// </summary>
		static Delegate GetOnCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_Handler ()
		{
			if (cb_onCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_ == null)
				cb_onCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_);
			return cb_onCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_;
		}

		/// <summary>
		/// Converts the Java context and push message to managed peers, then dispatches virtually
		/// to OnCreateNotificationArguments.
		/// </summary>
		static IntPtr n_OnCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_message)
		{
			global::Com.Elnonix.Norlavex.Notifications.NorlavexNotificationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Norlavex.Notifications.NorlavexNotificationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Push.PushMessage? message = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushMessage> (native_message, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Push.Notifications.NotificationArguments __ret = __this.OnCreateNotificationArguments (context, message);
			// The returned NotificationArguments goes back to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Called when nothing overrides it, this runs the Java implementation, turning a push
		/// message into the arguments object the other callbacks receive.
		/// </summary>
		[global::Android.Runtime.Register ("onCreateNotificationArguments", "(Landroid/content/Context;Lcom/elnonix/push/PushMessage;)Lcom/elnonix/push/notifications/NotificationArguments;", "GetOnCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_Handler")]
		public virtual unsafe global::ElnoNix.Push.Notifications.NotificationArguments OnCreateNotificationArguments (global::Android.Content.Context? context, global::ElnoNix.Push.PushMessage? message)
		{
			const string __id = "onCreateNotificationArguments.(Landroid/content/Context;Lcom/elnonix/push/PushMessage;)Lcom/elnonix/push/notifications/NotificationArguments;";
			try {
				// Two slots, for context and message, in the order the JNI signature declares
				// them.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is wrapped as NotificationArguments with ownership of the local
				// reference taken over.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Both inputs stay reachable until the Java call returns.
				GC.KeepAlive (context);
				GC.KeepAlive (message);
			}
		}

		/// <summary>
		/// Delegate cache for the onExtendBuilder callback, which is the only protected hook in
		/// this class.
		/// </summary>
		static Delegate cb_onExtendBuilder_Landroid_content_Context_Landroidx_core_app_NotificationCompat_Builder_Lcom_elnonix_norlavex_NorlavexMessage_Lcom_elnonix_push_notifications_NotificationArguments_;
		#pragma warning disable 0169
		/// <summary>
		/// This delegate has seven IntPtr slots: environment and this, then four parameters, then
		/// the returned builder handle. The count must match the marshaller's signature.
		/// </summary>
		static Delegate GetOnExtendBuilder_Landroid_content_Context_Landroidx_core_app_NotificationCompat_Builder_Lcom_elnonix_norlavex_NorlavexMessage_Lcom_elnonix_push_notifications_NotificationArguments_Handler ()
		{
			if (cb_onExtendBuilder_Landroid_content_Context_Landroidx_core_app_NotificationCompat_Builder_Lcom_elnonix_norlavex_NorlavexMessage_Lcom_elnonix_push_notifications_NotificationArguments_ == null)
				cb_onExtendBuilder_Landroid_content_Context_Landroidx_core_app_NotificationCompat_Builder_Lcom_elnonix_norlavex_NorlavexMessage_Lcom_elnonix_push_notifications_NotificationArguments_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnExtendBuilder_Landroid_content_Context_Landroidx_core_app_NotificationCompat_Builder_Lcom_elnonix_norlavex_NorlavexMessage_Lcom_elnonix_push_notifications_NotificationArguments_);
			return cb_onExtendBuilder_Landroid_content_Context_Landroidx_core_app_NotificationCompat_Builder_Lcom_elnonix_norlavex_NorlavexMessage_Lcom_elnonix_push_notifications_NotificationArguments_;
		}

		/// <summary>
		/// Unwraps context, builder, Norlavex message and arguments without taking ownership, then
		/// calls the protected virtual OnExtendBuilder so an override receives the builder.
		/// </summary>
		static IntPtr n_OnExtendBuilder_Landroid_content_Context_Landroidx_core_app_NotificationCompat_Builder_Lcom_elnonix_norlavex_NorlavexMessage_Lcom_elnonix_push_notifications_NotificationArguments_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_builder, IntPtr native_message, IntPtr native_arguments)
		{
			global::Com.Elnonix.Norlavex.Notifications.NorlavexNotificationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Norlavex.Notifications.NorlavexNotificationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::AndroidX.Core.App.NotificationCompat.Builder? builder = global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Builder> (native_builder, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Norlavex.NorlavexMessage? message = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (native_message, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Push.Notifications.NotificationArguments? arguments = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments> (native_arguments, JniHandleOwnership.DoNotTransfer);
			// The returned builder, which may be the same object that was passed in or a different
			// one, is passed back to Java as a local reference.
			global::AndroidX.Core.App.NotificationCompat.Builder __ret = __this.OnExtendBuilder (context, builder, message, arguments);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex.notifications']/class[@name='NorlavexNotificationProvider']/method[@name='onExtendBuilder' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='androidx.core.app.NotificationCompat.Builder'] and parameter[3][@type='com.elnonix.norlavex.NorlavexMessage'] and parameter[4][@type='com.elnonix.push.notifications.NotificationArguments']]"
		[global::Android.Runtime.Register ("onExtendBuilder", "(Landroid/content/Context;Landroidx/core/app/NotificationCompat$Builder;Lcom/elnonix/norlavex/NorlavexMessage;Lcom/elnonix/push/notifications/NotificationArguments;)Landroidx/core/app/NotificationCompat$Builder;", "GetOnExtendBuilder_Landroid_content_Context_Landroidx_core_app_NotificationCompat_Builder_Lcom_elnonix_norlavex_NorlavexMessage_Lcom_elnonix_push_notifications_NotificationArguments_Handler")]
		protected virtual unsafe global::AndroidX.Core.App.NotificationCompat.Builder OnExtendBuilder (global::Android.Content.Context? context, global::AndroidX.Core.App.NotificationCompat.Builder? builder, global::ElnoNix.Norlavex.NorlavexMessage? message, global::ElnoNix.Push.Notifications.NotificationArguments? arguments)
		{
			// Nested Java classes appear with '$' in the JNI signature
			// (NotificationCompat$Builder) but as a dotted name in the managed type.
			const string __id = "onExtendBuilder.(Landroid/content/Context;Landroidx/core/app/NotificationCompat$Builder;Lcom/elnonix/norlavex/NorlavexMessage;Lcom/elnonix/push/notifications/NotificationArguments;)Landroidx/core/app/NotificationCompat$Builder;";
			try {
				// Four argument slots in declaration order: context, builder, message, arguments.
				// Reordering them would pass values to the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((builder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
				__args [2] = new JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
				__args [3] = new JniArgumentValue ((arguments == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arguments).Handle);
				// The Java implementation receives the builder and returns a builder.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// All four inputs stay reachable until the JNI call has completed.
				GC.KeepAlive (context);
				GC.KeepAlive (builder);
				GC.KeepAlive (message);
				GC.KeepAlive (arguments);
			}
		}

		/// <summary>
		/// Delegate cache for the onNotificationCreated callback.
		/// </summary>
		static Delegate cb_onNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_;
		#pragma warning disable 0169
		/// <summary>
		/// Uses Action instead of Func because the Java method returns void. The five IntPtr slots
		/// are environment, this, context, notification and arguments.
		/// </summary>
		static Delegate GetOnNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_Handler ()
		{
			if (cb_onNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_ == null)
				cb_onNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_);
			return cb_onNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_;
		}

		/// <summary>
		/// Unwraps the three inputs and calls OnNotificationCreated virtually. With no return
		/// value, nothing is converted back to a JNI handle.
		/// </summary>
		static void n_OnNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_notification, IntPtr native_arguments)
		{
			global::Com.Elnonix.Norlavex.Notifications.NorlavexNotificationProvider __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Norlavex.Notifications.NorlavexNotificationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Notification? notification = global::Java.Lang.Object.GetObject<global::Android.App.Notification> (native_notification, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Push.Notifications.NotificationArguments? arguments = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments> (native_arguments, JniHandleOwnership.DoNotTransfer);
			__this.OnNotificationCreated (context, notification, arguments);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex.notifications']/class[@name='NorlavexNotificationProvider']/method[@name='onNotificationCreated' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.app.Notification'] and parameter[3][@type='com.elnonix.push.notifications.NotificationArguments']]"
		[global::Android.Runtime.Register ("onNotificationCreated", "(Landroid/content/Context;Landroid/app/Notification;Lcom/elnonix/push/notifications/NotificationArguments;)V", "GetOnNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_Handler")]
		public virtual unsafe void OnNotificationCreated (global::Android.Content.Context? context, global::Android.App.Notification? notification, global::ElnoNix.Push.Notifications.NotificationArguments? arguments)
		{
			// The trailing V in the signature marks a void return, matching the
			// InvokeVirtualVoidMethod call below.
			const string __id = "onNotificationCreated.(Landroid/content/Context;Landroid/app/Notification;Lcom/elnonix/push/notifications/NotificationArguments;)V";
			try {
				// Three slots: context, the built Notification, and the arguments it was built
				// from.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((notification == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notification).Handle);
				__args [2] = new JniArgumentValue ((arguments == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arguments).Handle);
				// Void invocation, so no reference comes back and there is nothing to wrap or
				// release.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps all three inputs reachable until the Java method returns.
				GC.KeepAlive (context);
				GC.KeepAlive (notification);
				GC.KeepAlive (arguments);
			}
		}

	}
}
