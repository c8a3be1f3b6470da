/*
 * Wraps the Java NorlavexSettingsLoader, whose Load reads a named settings file for a Context and
 * returns the result as a JsonMap or null. Creating an instance builds the Java object. Load
 * converts the file name to a Java string, calls the Java method through _members and wraps the
 * returned reference. When a managed subclass overrides Load, Java reaches it through the cached
 * handler and n_Load_…. These wrap the incoming handles, call Load and hand the JsonMap back as a
 * new local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Elnonix.Norlavex.Common.Persistence {
	/// <summary>
	///  Loads settings from a file into a <see cref="T:ElnoNix.Json.JsonMap" />.
	/// </summary>
	[global::Android.Runtime.Register ("com/elnonix/norlavex/common/persistence/NorlavexSettingsLoader", DoNotGenerateAcw=true)]
	public class NorlavexSettingsLoader : global::Java.Lang.Object {
		/// <summary>
		/// Maps the Java class to this type; the constructor and Load look up their Java members
		/// here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/norlavex/common/persistence/NorlavexSettingsLoader", typeof (NorlavexSettingsLoader));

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
		/// Wraps an existing Java loader instead of creating a new one.
		/// </summary>
		protected NorlavexSettingsLoader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.norlavex.common.persistence']/class[@name='NorlavexSettingsLoader']/constructor[@name='NorlavexSettingsLoader' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NorlavexSettingsLoader () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the Java side made the object itself, so no second
			// object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Builds the Java object with its no-argument constructor; the handle has to be
				// stored before FinishCreateInstance uses it.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached after the first request.
		/// </summary>
		static Delegate cb_load_Landroid_content_Context_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetLoad_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_load_Landroid_content_Context_Ljava_lang_String_ == null)
				cb_load_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Load_Landroid_content_Context_Ljava_lang_String_);
			return cb_load_Landroid_content_Context_Ljava_lang_String_;
		}

		static IntPtr n_Load_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_filename)
		{
			global::Com.Elnonix.Norlavex.Common.Persistence.NorlavexSettingsLoader __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Norlavex.Common.Persistence.NorlavexSettingsLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// The Java file name is copied into a managed string, and the reference stays with the
			// caller.
			string? filename = JNIEnv.GetString (native_filename, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Json.JsonMap __ret = __this.Load (context, filename);
			// Returns a new local reference for the Java caller to own; a null map gives a null
			// reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex.common.persistence']/class[@name='NorlavexSettingsLoader']/method[@name='load' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("load", "(Landroid/content/Context;Ljava/lang/String;)Lcom/elnonix/json/JsonMap;", "GetLoad_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe global::ElnoNix.Json.JsonMap? Load (global::Android.Content.Context? context, string? filename)
		{
			const string __id = "load.(Landroid/content/Context;Ljava/lang/String;)Lcom/elnonix/json/JsonMap;";
			// Created before the try so that finally deletes it after the call, whether the call
			// succeeds or throws.
			IntPtr native_filename = JNIEnv.NewString (filename);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_filename);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// A null Java result gives null, which Program prints as "(no settings file)".
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_filename);
				GC.KeepAlive (context);
			}
		}

	}
}
