/*
 * Wraps the Java NotificationArguments that a provider's hooks receive, as ExampleProvider does in
 * OnExtendBuilder and OnNotificationCreated. It adds no members, so managed code only passes it
 * back to the base hooks.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Push.Notifications {
	/// <summary>
	/// What a notification provider builds a notification from: the push, its notification id and channel.
	/// </summary>
	[global::Android.Runtime.Register ("com/elnonix/push/notifications/NotificationArguments", DoNotGenerateAcw=true)]
	public class NotificationArguments : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/notifications/NotificationArguments", typeof (NotificationArguments));

		internal static IntPtr class_ref {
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
		/// Only wraps references that arrive from Java; there is no public way to create one.
		/// </summary>
		protected NotificationArguments (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
