/*
 * Declares the Java NotificationProvider interface for managed code, together with an invoker
 * class that wraps Java objects implementing it. Before a wrapper is made, Validate checks that
 * the Java object really is a NotificationProvider.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Push.Notifications {
	/// <summary>
	/// Makes the notification for an incoming push; set one with Norlavex.NotificationProvider.
	/// </summary>
	[Register ("com/elnonix/push/notifications/NotificationProvider", "", "ElnoNix.Push.Notifications.INotificationProviderInvoker")]
	public partial interface INotificationProvider : IJavaObject, IJavaPeerable {
	}

	[global::Android.Runtime.Register ("com/elnonix/push/notifications/NotificationProvider", DoNotGenerateAcw=true)]
	internal partial class INotificationProviderInvoker : global::Java.Lang.Object, INotificationProvider {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/notifications/NotificationProvider", typeof (INotificationProviderInvoker));

		/// <summary>
		/// The Java interface's class handle, against which Validate tests each instance.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// A handle that is not a NotificationProvider fails with InvalidCastException before
		/// any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// Runs as the base constructor's argument, so the check happens before
			// Java.Lang.Object takes the handle. For example, a java.lang.String handle raises
			// InvalidCastException naming java.lang.String.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.push.notifications.NotificationProvider"));
			return handle;
		}

		public INotificationProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
		}
	}
}
