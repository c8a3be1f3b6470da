/*
 * Binds the Java class A4S for managed code. Get fetches its instance for a Context, and
 * UpdateDeviceInformation passes a DeviceInformation to it. Each call goes through the shared
 * _members table, which looks up the Java method by name and signature and takes arguments packed
 * into a stack array; the wrapper then wraps any returned Java reference. A managed subclass that
 * overrides UpdateDeviceInformation is reached from Java through the cached handler delegate and
 * n_UpdateDeviceInformation_…, which wrap the raw handles and call the override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ad4screen.Sdk {
	/// <summary>
	///  A4S Main class.
	/// </summary>
	[global::Android.Runtime.Register ("com/ad4screen/sdk/A4S", DoNotGenerateAcw=true)]
	public class A4S : global::Java.Lang.Object {
		/// <summary>
		/// Ties the Java class name to this type; every method below looks up its Java counterpart
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ad4screen/sdk/A4S", typeof (A4S));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base Java.Lang.Object which Java class and
		/// managed type this wrapper stands for when it dispatches calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; transfer says whether the wrapper takes over the given
		/// reference.
		/// </summary>
		protected A4S (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ad4screen.sdk']/class[@name='A4S']/method[@name='get' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("get", "(Landroid/content/Context;)Lcom/ad4screen/sdk/A4S;", "")]
		public static unsafe global::Com.Ad4screen.Sdk.A4S? Get (global::Android.Content.Context? context)
		{
			const string __id = "get.(Landroid/content/Context;)Lcom/ad4screen/sdk/A4S;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context goes to Java as a null reference.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned local reference is handed to the wrapper; a null result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Ad4screen.Sdk.A4S> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps context reachable until the Java call returns, so its handle stays valid
				// during the call.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Created on the first request and reused for every later one.
		/// </summary>
		static Delegate cb_updateDeviceInformation_Lcom_ad4screen_sdk_service_modules_profile_DeviceInformation_;
		#pragma warning disable 0169
		static Delegate GetUpdateDeviceInformation_Lcom_ad4screen_sdk_service_modules_profile_DeviceInformation_Handler ()
		{
			if (cb_updateDeviceInformation_Lcom_ad4screen_sdk_service_modules_profile_DeviceInformation_ == null)
				cb_updateDeviceInformation_Lcom_ad4screen_sdk_service_modules_profile_DeviceInformation_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateDeviceInformation_Lcom_ad4screen_sdk_service_modules_profile_DeviceInformation_);
			return cb_updateDeviceInformation_Lcom_ad4screen_sdk_service_modules_profile_DeviceInformation_;
		}

		static void n_UpdateDeviceInformation_Lcom_ad4screen_sdk_service_modules_profile_DeviceInformation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_deviceInformation)
		{
			// DoNotTransfer is used because these references belong to the Java caller, so the
			// wrappers must not release them.
			global::Com.Ad4screen.Sdk.A4S __this = global::Java.Lang.Object.GetObject<global::Com.Ad4screen.Sdk.A4S> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ad4screen.Sdk.Service.Modules.Profile.DeviceInformation? deviceInformation = global::Java.Lang.Object.GetObject<global::Com.Ad4screen.Sdk.Service.Modules.Profile.DeviceInformation> (native_deviceInformation, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a managed override runs.
			__this.UpdateDeviceInformation (deviceInformation);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ad4screen.sdk']/class[@name='A4S']/method[@name='updateDeviceInformation' and count(parameter)=1 and parameter[1][@type='com.ad4screen.sdk.service.modules.profile.DeviceInformation']]"
		[global::Android.Runtime.Register ("updateDeviceInformation", "(Lcom/ad4screen/sdk/service/modules/profile/DeviceInformation;)V", "GetUpdateDeviceInformation_Lcom_ad4screen_sdk_service_modules_profile_DeviceInformation_Handler")]
		public virtual unsafe void UpdateDeviceInformation (global::Com.Ad4screen.Sdk.Service.Modules.Profile.DeviceInformation? deviceInformation)
		{
			const string __id = "updateDeviceInformation.(Lcom/ad4screen/sdk/service/modules/profile/DeviceInformation;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((deviceInformation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) deviceInformation).Handle);
				// Virtual Java dispatch, so a Java subclass's implementation runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (deviceInformation);
			}
		}

	}
}
