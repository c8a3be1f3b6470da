/*
 * Wraps the Java DeviceInformation, a holder of key and value strings that Program fills with Set
 * and hands to A4S.UpdateDeviceInformation. The public constructor creates the Java object, and
 * Set turns both strings into Java strings that last only for one call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ad4screen.Sdk.Service.Modules.Profile {
	/// <summary>
	/// Values about the device to send with A4S.UpdateDeviceInformation.
	/// </summary>
	[global::Android.Runtime.Register ("com/ad4screen/sdk/service/modules/profile/DeviceInformation", DoNotGenerateAcw=true)]
	public class DeviceInformation : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ad4screen/sdk/service/modules/profile/DeviceInformation", typeof (DeviceInformation));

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

		protected DeviceInformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ad4screen.sdk.service.modules.profile']/class[@name='DeviceInformation']/constructor[@name='DeviceInformation' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DeviceInformation () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already present means the Java object exists and only its managed
			// peer is being built, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType, rather than this class, lets a managed subclass be created under its
				// own type. SetHandle must come before FinishCreateInstance, which works on the
				// handle stored here.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ad4screen.sdk.service.modules.profile']/class[@name='DeviceInformation']/method[@name='set' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("set", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void Set (string? key, string? value)
		{
			const string __id = "set.(Ljava/lang/String;Ljava/lang/String;)V";
			// Null strings become null Java references. Both local references are deleted in
			// finally once the call is done, so repeated calls do not pile up local references.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
}
