/*
 * Exposes a Java class to C# by forwarding each member through JNI to the Java object it wraps.
 * The getter, setter and static Shared call reach Java methods by name and signature string
 * through the shared _members table. The reverse path runs through the n_ methods: when Java code
 * calls getNotificationProvider or setNotificationProvider on a managed subclass, the Register
 * attributes point the runtime at these handlers. Each handler turns raw handles back into managed
 * objects and then uses the virtual property.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace ElnoNix.Norlavex {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='Norlavex']"
	[Register ("com/elnonix/norlavex/Norlavex", DoNotGenerateAcw=true)]
	public class Norlavex : global::ElnoNix.AirshipComponent {

		/// <summary>
		/// Cached callback, created on first request and reused after that.
		/// </summary>
		static Delegate cb_getNotificationProvider;
#pragma warning disable 0169
		/// <summary>
		/// The getter's Register attribute names this method, so the runtime fetches the
		/// Java-to-managed callback through it.
		/// </summary>
		static Delegate GetGetNotificationProviderHandler ()
		{
			if (cb_getNotificationProvider == null)
				cb_getNotificationProvider = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNotificationProvider);
			return cb_getNotificationProvider;
		}

		/// <summary>
		/// Finds the managed peer without taking ownership of the caller's handle, reads the
		/// property (an override if one exists), and hands Java a new local reference to the
		/// result.
		/// </summary>
		static IntPtr n_GetNotificationProvider (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.Norlavex __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.Norlavex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.NotificationProvider);
		}
#pragma warning restore 0169

		static Delegate cb_setNotificationProvider_Lcom_elnonix_push_notifications_NotificationProvider_;
#pragma warning disable 0169
		static Delegate GetSetNotificationProvider_Lcom_elnonix_push_notifications_NotificationProvider_Handler ()
		{
			if (cb_setNotificationProvider_Lcom_elnonix_push_notifications_NotificationProvider_ == null)
				cb_setNotificationProvider_Lcom_elnonix_push_notifications_NotificationProvider_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetNotificationProvider_Lcom_elnonix_push_notifications_NotificationProvider_);
			return cb_setNotificationProvider_Lcom_elnonix_push_notifications_NotificationProvider_;
		}

		/// <summary>
		/// Neither handle is owned here (DoNotTransfer), so both stay valid for the Java caller
		/// after the assignment.
		/// </summary>
		static void n_SetNotificationProvider_Lcom_elnonix_push_notifications_NotificationProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notificationProvider)
		{
			global::ElnoNix.Norlavex.Norlavex __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.Norlavex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Push.Notifications.INotificationProvider? notificationProvider = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.INotificationProvider> (native_notificationProvider, JniHandleOwnership.DoNotTransfer);
			__this.NotificationProvider = notificationProvider;
		}
#pragma warning restore 0169

		public virtual unsafe global::ElnoNix.Push.Notifications.INotificationProvider? NotificationProvider {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='Norlavex']/method[@name='getNotificationProvider' and count(parameter)=0]"
			[Register ("getNotificationProvider", "()Lcom/elnonix/push/notifications/NotificationProvider;", "GetGetNotificationProviderHandler")]
			get {
				const string __id = "getNotificationProvider.()Lcom/elnonix/push/notifications/NotificationProvider;";
				// A virtual call, so Java-side overrides of the method run; the returned local
				// reference is handed to GetObject, which takes ownership of it.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.INotificationProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='Norlavex']/method[@name='setNotificationProvider' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.notifications.NotificationProvider']]"
			[Register ("setNotificationProvider", "(Lcom/elnonix/push/notifications/NotificationProvider;)V", "GetSetNotificationProvider_Lcom_elnonix_push_notifications_NotificationProvider_Handler")]
			set {
				const string __id = "setNotificationProvider.(Lcom/elnonix/push/notifications/NotificationProvider;)V";
				// A one-slot argument buffer on the stack; a null value is passed as a zero
				// handle, which Java sees as null.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// Only value's raw handle went to Java, so this keeps the managed wrapper from
				// being collected before the call returns.
				global::System.GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='Norlavex']/method[@name='shared' and count(parameter)=0]"
		[Register ("shared", "()Lcom/elnonix/norlavex/Norlavex;", "")]
		public static unsafe global::ElnoNix.Norlavex.Norlavex Shared ()
		{
			const string __id = "shared.()Lcom/elnonix/norlavex/Norlavex;";
			// A static call with no arguments; as with the getter, the returned local reference is
			// transferred to the wrapper.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.Norlavex> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Hides the base type's class_ref so that it returns this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; transfer decides who releases javaReference.
		/// </summary>
		protected Norlavex (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Ties the Java class name to this managed type; every __id string above is looked up
		/// through this table as "name.signature".
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/elnonix/norlavex/Norlavex", typeof (Norlavex));
	}
}
