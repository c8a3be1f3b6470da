/*
 * Wraps a Java NorlavexPushButton. It exposes no members, so managed code reads it only as text,
 * as Program does when it prints each entry of NorlavexMessage.Buttons.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Norlavex {
	/// <summary>
	/// A button a Norlavex push carries.
	/// </summary>
	[global::Android.Runtime.Register ("com/elnonix/norlavex/NorlavexPushButton", DoNotGenerateAcw=true)]
	public class NorlavexPushButton : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/norlavex/NorlavexPushButton", typeof (NorlavexPushButton));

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
		/// The only way in is wrapping a Java reference; the transfer flag says whether the wrapper
		/// takes that reference over.
		/// </summary>
		protected NorlavexPushButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
