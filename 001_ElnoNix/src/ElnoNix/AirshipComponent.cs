/*
 * Wraps the Java AirshipComponent as an abstract base type; it adds no calls of its own, only the
 * class binding that each wrapper here carries.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix {
	/// <summary>
	/// Base of the SDK's components, such as Norlavex.
	/// </summary>
	[global::Android.Runtime.Register ("com/elnonix/AirshipComponent", DoNotGenerateAcw=true)]
	public abstract class AirshipComponent : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/AirshipComponent", typeof (AirshipComponent));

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
		/// This is the only constructor, so instances arise only by wrapping existing Java objects
		/// through a subclass's base call.
		/// </summary>
		protected AirshipComponent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
