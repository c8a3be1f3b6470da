/*
 * Wraps a Java PushMessage. Program obtains one from PushReceiver.Deliver and passes it to
 * NorlavexMessage.FromAirshipPushMessage.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Push {
	/// <summary>
	/// A push as it arrived, with its extras.
	/// </summary>
	[global::Android.Runtime.Register ("com/elnonix/push/PushMessage", DoNotGenerateAcw=true)]
	public class PushMessage : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/PushMessage", typeof (PushMessage));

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
		/// Used by Java.Lang.Object.GetObject to wrap the delivered push's reference.
		/// </summary>
		protected PushMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
