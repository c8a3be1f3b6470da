/*
 * Exposes the Java class com/elnonix/norlavex/NorlavexMessage to managed code as a peer whose
 * properties and methods forward to the Java object through the shared _members table. They use
 * virtual dispatch and convert Java strings, booleans, ints and lists into .NET values. Each
 * instance member is paired with a static n_ callback and a lazily built delegate, named in its
 * Register attribute, so Java calls on a managed subclass reach the managed override. The nested
 * IActionInvoker wraps any Java object implementing the NorlavexMessage$Action interface through
 * raw JNI calls, keeping a per-instance global reference to the object's class and caching method
 * IDs on first use. A static conversion method builds a message from a PushMessage, and string
 * constants mirror the Java class's static fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;


namespace ElnoNix.Norlavex {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']"
	[global::Android.Runtime.Register ("com/elnonix/norlavex/NorlavexMessage", DoNotGenerateAcw=true)]
	public partial class NorlavexMessage : global::Java.Lang.Object {

		/// <summary>
		/// Lets managed code hold a Java object that implements the Action interface as an IAction.
		/// Each member is called straight through JNIEnv on the object's own class rather than
		/// through the JniPeerMembers method cache that the outer class uses.
		/// </summary>
		[global::Android.Runtime.Register ("com/elnonix/norlavex/NorlavexMessage$Action", DoNotGenerateAcw=true)]
		internal class IActionInvoker : global::Java.Lang.Object, IAction {

			/// <summary>
			/// Peer members for the Action interface type. Its class handle backs java_class_ref,
			/// and its managed peer type backs ThresholdType.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/norlavex/NorlavexMessage$Action", typeof (IActionInvoker));

			/// <summary>
			/// Global reference to the runtime class of the wrapped object, created in the
			/// constructor and released in Dispose. Every GetMethodID lookup in the invoker
			/// resolves against it, and it is zero once disposed.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Turns a raw handle into an IAction peer typed for callers. transfer tells the
			/// runtime whether it takes over the reference that was passed in.
			/// </summary>
			public static new IAction? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IAction> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the constructor's base call, so a handle that is not a
			/// NorlavexMessage$Action fails with InvalidCastException before any wrapper state
			/// exists. On success the handle is returned unchanged.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// The check is against the interface class, so an instance of any Java class
				// implementing Action passes, not only one exact class.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.norlavex.NorlavexMessage.Action"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference before the base type releases the object handle.
			/// Zeroing class_ref afterwards means a second Dispose skips DeleteGlobalRef instead of
			/// freeing the same reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

	/// <summary>
	/// Cached callback delegate for annotationType. It is built once by GetAnnotationTypeHandler
	/// and returned on every later call.
	/// </summary>
	static Delegate? cb_annotationType;
	/// <summary>
	/// Handle of the Action interface class itself, unlike class_ref, which is the concrete class
	/// of one wrapped object. Validate uses this one for the instance check.
	/// </summary>
	static IntPtr java_class_ref {
		get {
			// The handle belongs to _members and lives as long as it does. Nothing in the invoker
			// deletes it, unlike class_ref.
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Reports the concrete class of the wrapped object rather than the interface class, so the
	/// base type works with the implementing Java class.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

			/// <summary>
			/// Validate runs inside the base call, so by the time this body runs the handle is
			/// known to implement Action and Handle is already set.
			/// </summary>
			public IActionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
			// GetObjectClass gives a local reference that is valid only in the current JNI frame.
			// It is promoted to a global reference before being stored, and the local one is then
			// deleted so local references do not pile up.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

	/// <summary>
	/// The first call wraps n_AnnotationType with JNINativeWrapper.CreateDelegate and stores it.
	/// Later calls return the same delegate. The Func cast fixes the native shape: environment and
	/// receiver pointers in, one object handle out.
	/// </summary>
	static Delegate GetAnnotationTypeHandler ()
	{
		if (cb_annotationType == null)
			cb_annotationType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AnnotationType);
		return cb_annotationType;
	}

	/// <summary>
	/// Native-side entry point: recovers the managed IAction for the Java receiver without taking
	/// ownership, calls AnnotationType on it, and returns the Class as a new local reference that
	/// the Java caller then owns.
	/// </summary>
	static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
	{
		global::ElnoNix.Norlavex.NorlavexMessage.IAction __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage.IAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.AnnotationType ());
	}

	/// <summary>
	/// Per-instance method ID cache; zero means not looked up yet. Because it comes from class_ref,
	/// each wrapper resolves the method on its own object's class.
	/// </summary>
	IntPtr id_annotationType;
	public global::Java.Lang.Class? AnnotationType ()
	{
		if (id_annotationType == IntPtr.Zero)
			id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
		// CallObjectMethod yields a local reference that GetObject takes over with
		// TransferLocalRef, so no separate DeleteLocalRef is needed. A Java null comes back as
		// null.
		return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Cached delegate for the equals callback, filled on first use by the handler below. The Func
	/// shape carries one extra pointer for the argument and a bool result.
	/// </summary>
	static Delegate? cb_equals_Ljava_lang_Object_;
	static Delegate GetEquals_Ljava_lang_Object_Handler ()
	{
		if (cb_equals_Ljava_lang_Object_ == null)
			cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Equals_Ljava_lang_Object_);
		return cb_equals_Ljava_lang_Object_;
	}

	/// <summary>
	/// Converts both the receiver and the argument without taking ownership, since the Java caller
	/// still holds those references. The argument may be null, which is why its variable is
	/// nullable.
	/// </summary>
	static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
	{
		global::ElnoNix.Norlavex.NorlavexMessage.IAction __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage.IAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Lang.Object? obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
		// The call goes through the IAnnotation view of the managed object, and its bool becomes
		// the Java boolean result.
		return ((global::Java.Lang.Annotation.IAnnotation) __this).Equals (obj);
	}

	IntPtr id_equals_Ljava_lang_Object_;
	public unsafe bool Equals (global::Java.Lang.Object? obj)
	{
		// The equals method ID is looked up once per wrapper with the signature
		// (Ljava/lang/Object;)Z and reused for every later comparison.
		if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
			id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
		// A single JValue on the stack carries the argument, so the call allocates nothing on the
		// managed heap. The pointer is only valid until this method returns.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (obj);
		// The Java boolean result converts straight to bool, and no reference is left to release.
		return JNIEnv.CallBooleanMethod  (Handle, id_equals_Ljava_lang_Object_, __args);
	}

	static Delegate? cb_hashCode;
	static Delegate GetGetHashCodeHandler ()
	{
		if (cb_hashCode == null)
			cb_hashCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHashCode);
		return cb_hashCode;
	}

	/// <summary>
	/// Returns the int from the managed object's GetHashCode through its IAnnotation view as the
	/// Java hashCode result.
	/// </summary>
	static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
	{
		global::ElnoNix.Norlavex.NorlavexMessage.IAction __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage.IAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return ((global::Java.Lang.Annotation.IAnnotation) __this).GetHashCode ();
	}

	IntPtr id_hashCode;
	public int GetHashCode ()
	{
		if (id_hashCode == IntPtr.Zero)
			id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
		// CallIntMethod returns the Java int as it is, and no reference is created.
		return JNIEnv.CallIntMethod (Handle, id_hashCode);
	}

	static Delegate? cb_toString;
	static Delegate GetToStringHandler ()
	{
		if (cb_toString == null)
			cb_toString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToString);
		return cb_toString;
	}

	/// <summary>
	/// JNIEnv.NewString copies the managed ToString result into a new Java string whose local
	/// reference goes back to the Java caller.
	/// </summary>
	static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
	{
		global::ElnoNix.Norlavex.NorlavexMessage.IAction __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage.IAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (((global::Java.Lang.Annotation.IAnnotation) __this).ToString ());
	}

	IntPtr id_toString;
			public string? ToString ()
			{
				if (id_toString == IntPtr.Zero)
					id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
				// GetString copies the returned java.lang.String into a .NET string and, with
				// TransferLocalRef, releases the local reference it was given.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
			}

		}

		/// <summary>
		/// Cached callback delegate for getNorlavexAccentColor. The handler name in the property's
		/// Register attribute points at GetGetNorlavexAccentColorHandler, which fills this field on
		/// first use.
		/// </summary>
		static Delegate? cb_getNorlavexAccentColor;
#pragma warning disable 0169
		/// <summary>
		/// The callback is reached only through the handler name string in the Register attribute,
		/// not by a direct call in managed code.
		/// </summary>
		static Delegate GetGetNorlavexAccentColorHandler ()
		{
			if (cb_getNorlavexAccentColor == null)
				cb_getNorlavexAccentColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNorlavexAccentColor);
			return cb_getNorlavexAccentColor;
		}

		/// <summary>
		/// Called when Java code invokes getNorlavexAccentColor on an object with a managed peer. It
		/// returns the managed property value, so a subclass override of the property is what Java
		/// sees.
		/// </summary>
		static int n_GetNorlavexAccentColor (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NorlavexAccentColor;
		}
#pragma warning restore 0169

		public virtual unsafe int NorlavexAccentColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexAccentColor' and count(parameter)=0]"
			[Register ("getNorlavexAccentColor", "()I", "GetGetNorlavexAccentColorHandler")]
			get {
				const string __id = "getNorlavexAccentColor.()I";
				// No arguments are marshalled here, so the finally block has nothing to release.
				try {

					// InvokeVirtualInt32Method dispatches virtually on the Java side, so a Java
					// subclass's getNorlavexAccentColor is the one that runs.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Each string-valued property below follows one pattern: a cached delegate, a handler
		/// factory, an n_ callback that turns the managed value into a new Java string, and a
		/// getter that invokes the Java method virtually and converts its result.
		/// </summary>
		static Delegate? cb_getNorlavexAction;
#pragma warning disable 0169
		static Delegate GetGetNorlavexActionHandler ()
		{
			if (cb_getNorlavexAction == null)
				cb_getNorlavexAction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNorlavexAction);
			return cb_getNorlavexAction;
		}

		/// <summary>
		/// Java calls reach this when getNorlavexAction runs on an object backed by a managed peer.
		/// The managed property, including any override, supplies the string.
		/// </summary>
		static IntPtr n_GetNorlavexAction (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString copies the managed property value into a fresh Java string. The Java
			// caller receives and owns that local reference.
			return JNIEnv.NewString (__this.NorlavexAction);
		}
#pragma warning restore 0169

		public virtual unsafe string? NorlavexAction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexAction' and count(parameter)=0]"
			[Register ("getNorlavexAction", "()Ljava/lang/String;", "GetGetNorlavexActionHandler")]
			get {
				// The signature ()Ljava/lang/String; declares an object result, so the getter uses
				// InvokeVirtualObjectMethod rather than a primitive invoke.
				const string __id = "getNorlavexAction.()Ljava/lang/String;";
				try {

					// Passing null for the argument pointer matches the empty parameter list in
					// the signature.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The result is a local reference. TransferLocalRef lets GetString free it
					// after copying the characters, and a null Java string yields null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexAppName;
#pragma warning disable 0169
		static Delegate GetGetNorlavexAppNameHandler ()
		{
			if (cb_getNorlavexAppName == null)
				cb_getNorlavexAppName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNorlavexAppName);
			return cb_getNorlavexAppName;
		}

		static IntPtr n_GetNorlavexAppName (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The receiver is converted with DoNotTransfer because the Java frame still owns
			// native__this. Deleting it here would invalidate the caller's reference.
			return JNIEnv.NewString (__this.NorlavexAppName);
		}
#pragma warning restore 0169

		/// <summary>
		/// Marked virtual so a managed subclass can override it. The paired n_GetNorlavexAppName
		/// callback then returns the override's value to Java.
		/// </summary>
		public virtual unsafe string? NorlavexAppName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexAppName' and count(parameter)=0]"
			[Register ("getNorlavexAppName", "()Ljava/lang/String;", "GetGetNorlavexAppNameHandler")]
			get {
				const string __id = "getNorlavexAppName.()Ljava/lang/String;";
				try {

					// Virtual invoke means that if the Java object is a Java subclass overriding
					// getNorlavexAppName, its version runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexBigContent;
#pragma warning disable 0169
		static Delegate GetGetNorlavexBigContentHandler ()
		{
			if (cb_getNorlavexBigContent == null)
				cb_getNorlavexBigContent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNorlavexBigContent);
			return cb_getNorlavexBigContent;
		}

		static IntPtr n_GetNorlavexBigContent (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.NorlavexBigContent);
		}
#pragma warning restore 0169

		public virtual unsafe string? NorlavexBigContent {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexBigContent' and count(parameter)=0]"
			[Register ("getNorlavexBigContent", "()Ljava/lang/String;", "GetGetNorlavexBigContentHandler")]
			get {
				// The key differs from the other string getters only in the method name. The
				// signature, and so the invoke path and conversion, are the same.
				const string __id = "getNorlavexBigContent.()Ljava/lang/String;";
				try {

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexBigPictureUrl;
#pragma warning disable 0169
		static Delegate GetGetNorlavexBigPictureUrlHandler ()
		{
			if (cb_getNorlavexBigPictureUrl == null)
				cb_getNorlavexBigPictureUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNorlavexBigPictureUrl);
			return cb_getNorlavexBigPictureUrl;
		}

		static IntPtr n_GetNorlavexBigPictureUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Whatever the managed getter returns, including a subclass override, is what the Java
			// caller of getNorlavexBigPictureUrl receives.
			return JNIEnv.NewString (__this.NorlavexBigPictureUrl);
		}
#pragma warning restore 0169

		public virtual unsafe string? NorlavexBigPictureUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexBigPictureUrl' and count(parameter)=0]"
			[Register ("getNorlavexBigPictureUrl", "()Ljava/lang/String;", "GetGetNorlavexBigPictureUrlHandler")]
			get {
				const string __id = "getNorlavexBigPictureUrl.()Ljava/lang/String;";
				try {

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Same marshalling as the other string getters: one virtual call with no
					// arguments, then GetString takes over and frees the local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexBigTemplate;
#pragma warning disable 0169
		static Delegate GetGetNorlavexBigTemplateHandler ()
		{
			if (cb_getNorlavexBigTemplate == null)
				cb_getNorlavexBigTemplate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNorlavexBigTemplate);
			return cb_getNorlavexBigTemplate;
		}

		static IntPtr n_GetNorlavexBigTemplate (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed template string into a Java string for the Java-side caller.
			// This mirrors the getter below in the other direction.
			return JNIEnv.NewString (__this.NorlavexBigTemplate);
		}
#pragma warning restore 0169

		public virtual unsafe string? NorlavexBigTemplate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexBigTemplate' and count(parameter)=0]"
			[Register ("getNorlavexBigTemplate", "()Ljava/lang/String;", "GetGetNorlavexBigTemplateHandler")]
			get {
				const string __id = "getNorlavexBigTemplate.()Ljava/lang/String;";
				try {

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Nothing is cached on the managed side, so each read makes a fresh JNI call
					// and returns a new .NET string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexCategory;
#pragma warning disable 0169
		static Delegate GetGetNorlavexCategoryHandler ()
		{
			if (cb_getNorlavexCategory == null)
				cb_getNorlavexCategory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNorlavexCategory);
			return cb_getNorlavexCategory;
		}

		static IntPtr n_GetNorlavexCategory (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local Java string built from the managed property, so Java sees the
			// managed override when there is one.
			return JNIEnv.NewString (__this.NorlavexCategory);
		}
#pragma warning restore 0169

		public virtual unsafe string? NorlavexCategory {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexCategory' and count(parameter)=0]"
			[Register ("getNorlavexCategory", "()Ljava/lang/String;", "GetGetNorlavexCategoryHandler")]
			get {
				const string __id = "getNorlavexCategory.()Ljava/lang/String;";
				try {

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned local reference is released by GetString, so repeated reads do
					// not accumulate local references.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexChannel;
#pragma warning disable 0169
		static Delegate GetGetNorlavexChannelHandler ()
		{
			if (cb_getNorlavexChannel == null)
				cb_getNorlavexChannel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNorlavexChannel);
			return cb_getNorlavexChannel;
		}

		static IntPtr n_GetNorlavexChannel (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.NorlavexChannel);
		}
#pragma warning restore 0169

		public virtual unsafe string? NorlavexChannel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexChannel' and count(parameter)=0]"
			[Register ("getNorlavexChannel", "()Ljava/lang/String;", "GetGetNorlavexChannelHandler")]
			get {
				const string __id = "getNorlavexChannel.()Ljava/lang/String;";
				try {

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// One JNI round trip per read. Callers that read the value often can store the
					// returned string themselves.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexContent;
#pragma warning disable 0169
		static Delegate GetGetNorlavexContentHandler ()
		{
			if (cb_getNorlavexContent == null)
				cb_getNorlavexContent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNorlavexContent);
			return cb_getNorlavexContent;
		}

		static IntPtr n_GetNorlavexContent (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The string crosses from .NET to Java as a copy, so later changes on either side do
			// not affect the other.
			return JNIEnv.NewString (__this.NorlavexContent);
		}
#pragma warning restore 0169

		public virtual unsafe string? NorlavexContent {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexContent' and count(parameter)=0]"
			[Register ("getNorlavexContent", "()Ljava/lang/String;", "GetGetNorlavexContentHandler")]
			get {
				const string __id = "getNorlavexContent.()Ljava/lang/String;";
				try {

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The result is copied into a .NET string before the local reference is freed,
					// so the returned value stays valid after the call.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexContentInfo;
#pragma warning disable 0169
		static Delegate GetGetNorlavexContentInfoHandler ()
		{
			if (cb_getNorlavexContentInfo == null)
				cb_getNorlavexContentInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNorlavexContentInfo);
			return cb_getNorlavexContentInfo;
		}

		static IntPtr n_GetNorlavexContentInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.NorlavexContentInfo);
		}
#pragma warning restore 0169

		public virtual unsafe string? NorlavexContentInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexContentInfo' and count(parameter)=0]"
			[Register ("getNorlavexContentInfo", "()Ljava/lang/String;", "GetGetNorlavexContentInfoHandler")]
			get {
				const string __id = "getNorlavexContentInfo.()Ljava/lang/String;";
				try {

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Java null maps to a null .NET string, which is why the property type is
					// nullable.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// The boolean-valued properties use a callback shape ending in bool, matching a JNI
		/// boolean return, with no reference handling.
		/// </summary>
		static Delegate? cb_getNorlavexForeground;
#pragma warning disable 0169
		static Delegate GetGetNorlavexForegroundHandler ()
		{
			if (cb_getNorlavexForeground == null)
				cb_getNorlavexForeground = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetNorlavexForeground);
			return cb_getNorlavexForeground;
		}

		static bool n_GetNorlavexForeground (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed bool unchanged. A JNI boolean needs no wrapper object or
			// reference.
			return __this.NorlavexForeground;
		}
#pragma warning restore 0169

		public virtual unsafe bool NorlavexForeground {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexForeground' and count(parameter)=0]"
			[Register ("getNorlavexForeground", "()Z", "GetGetNorlavexForegroundHandler")]
			get {
				// ()Z declares a Java boolean result, so the getter below uses
				// InvokeVirtualBooleanMethod.
				const string __id = "getNorlavexForeground.()Z";
				try {

					// The Java boolean comes back as a .NET bool directly, with no reference to
					// release.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexGroup;
#pragma warning disable 0169
		static Delegate GetGetNorlavexGroupHandler ()
		{
			if (cb_getNorlavexGroup == null)
				cb_getNorlavexGroup = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNorlavexGroup);
			return cb_getNorlavexGroup;
		}

		static IntPtr n_GetNorlavexGroup (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Builds the Java string for a Java-side caller from the managed value of
			// NorlavexGroup.
			return JNIEnv.NewString (__this.NorlavexGroup);
		}
#pragma warning restore 0169

		public virtual unsafe string? NorlavexGroup {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexGroup' and count(parameter)=0]"
			[Register ("getNorlavexGroup", "()Ljava/lang/String;", "GetGetNorlavexGroupHandler")]
			get {
				const string __id = "getNorlavexGroup.()Ljava/lang/String;";
				try {

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexGroupSummary;
#pragma warning disable 0169
		static Delegate GetGetNorlavexGroupSummaryHandler ()
		{
			if (cb_getNorlavexGroupSummary == null)
				cb_getNorlavexGroupSummary = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetNorlavexGroupSummary);
			return cb_getNorlavexGroupSummary;
		}

		static bool n_GetNorlavexGroupSummary (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands the managed bool to Java as the result of getNorlavexGroupSummary.
			return __this.NorlavexGroupSummary;
		}
#pragma warning restore 0169

		public virtual unsafe bool NorlavexGroupSummary {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexGroupSummary' and count(parameter)=0]"
			[Register ("getNorlavexGroupSummary", "()Z", "GetGetNorlavexGroupSummaryHandler")]
			get {
				const string __id = "getNorlavexGroupSummary.()Z";
				try {

					// A primitive boolean invoke, so no local reference is produced and nothing
					// needs cleanup.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexHeaderText;
#pragma warning disable 0169
		static Delegate GetGetNorlavexHeaderTextHandler ()
		{
			if (cb_getNorlavexHeaderText == null)
				cb_getNorlavexHeaderText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNorlavexHeaderText);
			return cb_getNorlavexHeaderText;
		}

		static IntPtr n_GetNorlavexHeaderText (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.NorlavexHeaderText);
		}
#pragma warning restore 0169

		public virtual unsafe string? NorlavexHeaderText {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexHeaderText' and count(parameter)=0]"
			[Register ("getNorlavexHeaderText", "()Ljava/lang/String;", "GetGetNorlavexHeaderTextHandler")]
			get {
				const string __id = "getNorlavexHeaderText.()Ljava/lang/String;";
				try {

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The header text comes back through the usual string path: virtual object
					// invoke, then GetString with TransferLocalRef.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexIsDecorated;
#pragma warning disable 0169
		static Delegate GetGetNorlavexIsDecoratedHandler ()
		{
			if (cb_getNorlavexIsDecorated == null)
				cb_getNorlavexIsDecorated = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetNorlavexIsDecorated);
			return cb_getNorlavexIsDecorated;
		}

		static bool n_GetNorlavexIsDecorated (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands the managed bool back to Java unchanged for getNorlavexIsDecorated.
			return __this.NorlavexIsDecorated;
		}
#pragma warning restore 0169

		public virtual unsafe bool NorlavexIsDecorated {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexIsDecorated' and count(parameter)=0]"
			[Register ("getNorlavexIsDecorated", "()Z", "GetGetNorlavexIsDecoratedHandler")]
			get {
				const string __id = "getNorlavexIsDecorated.()Z";
				try {

					// The result comes straight from the Java boolean method with no conversion
					// beyond bool.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexLargeIcon;
#pragma warning disable 0169
		static Delegate GetGetNorlavexLargeIconHandler ()
		{
			if (cb_getNorlavexLargeIcon == null)
				cb_getNorlavexLargeIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNorlavexLargeIcon);
			return cb_getNorlavexLargeIcon;
		}

		static IntPtr n_GetNorlavexLargeIcon (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed large-icon string into a new Java string for the Java caller.
			return JNIEnv.NewString (__this.NorlavexLargeIcon);
		}
#pragma warning restore 0169

		public virtual unsafe string? NorlavexLargeIcon {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexLargeIcon' and count(parameter)=0]"
			[Register ("getNorlavexLargeIcon", "()Ljava/lang/String;", "GetGetNorlavexLargeIconHandler")]
			get {
				const string __id = "getNorlavexLargeIcon.()Ljava/lang/String;";
				try {

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexNotificationSound;
#pragma warning disable 0169
		static Delegate GetGetNorlavexNotificationSoundHandler ()
		{
			if (cb_getNorlavexNotificationSound == null)
				cb_getNorlavexNotificationSound = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNorlavexNotificationSound);
			return cb_getNorlavexNotificationSound;
		}

		static IntPtr n_GetNorlavexNotificationSound (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A new Java string is made on every Java-side call, copied from the managed
			// property's current value.
			return JNIEnv.NewString (__this.NorlavexNotificationSound);
		}
#pragma warning restore 0169

		public virtual unsafe string? NorlavexNotificationSound {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexNotificationSound' and count(parameter)=0]"
			[Register ("getNorlavexNotificationSound", "()Ljava/lang/String;", "GetGetNorlavexNotificationSoundHandler")]
			get {
				const string __id = "getNorlavexNotificationSound.()Ljava/lang/String;";
				try {

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexOpenWithBrowser;
#pragma warning disable 0169
		static Delegate GetGetNorlavexOpenWithBrowserHandler ()
		{
			if (cb_getNorlavexOpenWithBrowser == null)
				cb_getNorlavexOpenWithBrowser = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetNorlavexOpenWithBrowser);
			return cb_getNorlavexOpenWithBrowser;
		}

		static bool n_GetNorlavexOpenWithBrowser (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed bool for getNorlavexOpenWithBrowser to Java as is.
			return __this.NorlavexOpenWithBrowser;
		}
#pragma warning restore 0169

		public virtual unsafe bool NorlavexOpenWithBrowser {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexOpenWithBrowser' and count(parameter)=0]"
			[Register ("getNorlavexOpenWithBrowser", "()Z", "GetGetNorlavexOpenWithBrowserHandler")]
			get {
				const string __id = "getNorlavexOpenWithBrowser.()Z";
				try {

					// A virtual boolean invoke, so a Java subclass override of
					// getNorlavexOpenWithBrowser is the one that runs.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexPriority;
#pragma warning disable 0169
		static Delegate GetGetNorlavexPriorityHandler ()
		{
			if (cb_getNorlavexPriority == null)
				cb_getNorlavexPriority = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNorlavexPriority);
			return cb_getNorlavexPriority;
		}

		static int n_GetNorlavexPriority (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java int maps directly to a .NET int, so the managed value is returned without
			// conversion.
			return __this.NorlavexPriority;
		}
#pragma warning restore 0169

		public virtual unsafe int NorlavexPriority {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexPriority' and count(parameter)=0]"
			[Register ("getNorlavexPriority", "()I", "GetGetNorlavexPriorityHandler")]
			get {
				const string __id = "getNorlavexPriority.()I";
				try {

					// InvokeVirtualInt32Method returns the int directly. No range check or mapping
					// is applied to the value.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexSubtext;
#pragma warning disable 0169
		static Delegate GetGetNorlavexSubtextHandler ()
		{
			if (cb_getNorlavexSubtext == null)
				cb_getNorlavexSubtext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNorlavexSubtext);
			return cb_getNorlavexSubtext;
		}

		static IntPtr n_GetNorlavexSubtext (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.NorlavexSubtext);
		}
#pragma warning restore 0169

		public virtual unsafe string? NorlavexSubtext {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexSubtext' and count(parameter)=0]"
			[Register ("getNorlavexSubtext", "()Ljava/lang/String;", "GetGetNorlavexSubtextHandler")]
			get {
				const string __id = "getNorlavexSubtext.()Ljava/lang/String;";
				try {

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The subtext is read fresh from Java on each access and copied into a new
					// .NET string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexSummaryText;
#pragma warning disable 0169
		static Delegate GetGetNorlavexSummaryTextHandler ()
		{
			if (cb_getNorlavexSummaryText == null)
				cb_getNorlavexSummaryText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNorlavexSummaryText);
			return cb_getNorlavexSummaryText;
		}

		static IntPtr n_GetNorlavexSummaryText (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.NorlavexSummaryText);
		}
#pragma warning restore 0169

		public virtual unsafe string? NorlavexSummaryText {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexSummaryText' and count(parameter)=0]"
			[Register ("getNorlavexSummaryText", "()Ljava/lang/String;", "GetGetNorlavexSummaryTextHandler")]
			get {
				const string __id = "getNorlavexSummaryText.()Ljava/lang/String;";
				try {

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Same string path as the other getters; the local reference is released
					// inside GetString.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexSystemId;
#pragma warning disable 0169
		static Delegate GetGetNorlavexSystemIdHandler ()
		{
			if (cb_getNorlavexSystemId == null)
				cb_getNorlavexSystemId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNorlavexSystemId);
			return cb_getNorlavexSystemId;
		}

		static int n_GetNorlavexSystemId (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed int goes back to Java as the result of getNorlavexSystemId unchanged.
			return __this.NorlavexSystemId;
		}
#pragma warning restore 0169

		public virtual unsafe int NorlavexSystemId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexSystemId' and count(parameter)=0]"
			[Register ("getNorlavexSystemId", "()I", "GetGetNorlavexSystemIdHandler")]
			get {
				const string __id = "getNorlavexSystemId.()I";
				try {

					// The int from the Java method is passed through untouched; no range is
					// enforced on the managed side.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexTemplate;
#pragma warning disable 0169
		static Delegate GetGetNorlavexTemplateHandler ()
		{
			if (cb_getNorlavexTemplate == null)
				cb_getNorlavexTemplate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNorlavexTemplate);
			return cb_getNorlavexTemplate;
		}

		static IntPtr n_GetNorlavexTemplate (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.NorlavexTemplate);
		}
#pragma warning restore 0169

		public virtual unsafe string? NorlavexTemplate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexTemplate' and count(parameter)=0]"
			[Register ("getNorlavexTemplate", "()Ljava/lang/String;", "GetGetNorlavexTemplateHandler")]
			get {
				const string __id = "getNorlavexTemplate.()Ljava/lang/String;";
				try {

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Reads the template string from Java; a null Java result becomes a null .NET
					// string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexTitle;
#pragma warning disable 0169
		static Delegate GetGetNorlavexTitleHandler ()
		{
			if (cb_getNorlavexTitle == null)
				cb_getNorlavexTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNorlavexTitle);
			return cb_getNorlavexTitle;
		}

		static IntPtr n_GetNorlavexTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Creates the Java string for getNorlavexTitle from the managed property, which a
			// subclass may override.
			return JNIEnv.NewString (__this.NorlavexTitle);
		}
#pragma warning restore 0169

		public virtual unsafe string? NorlavexTitle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexTitle' and count(parameter)=0]"
			[Register ("getNorlavexTitle", "()Ljava/lang/String;", "GetGetNorlavexTitleHandler")]
			get {
				const string __id = "getNorlavexTitle.()Ljava/lang/String;";
				try {

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getNorlavexUrl;
#pragma warning disable 0169
		static Delegate GetGetNorlavexUrlHandler ()
		{
			if (cb_getNorlavexUrl == null)
				cb_getNorlavexUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNorlavexUrl);
			return cb_getNorlavexUrl;
		}

		static IntPtr n_GetNorlavexUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed URL string into a Java string; no parsing or validation happens
			// here.
			return JNIEnv.NewString (__this.NorlavexUrl);
		}
#pragma warning restore 0169

		public virtual unsafe string? NorlavexUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexUrl' and count(parameter)=0]"
			[Register ("getNorlavexUrl", "()Ljava/lang/String;", "GetGetNorlavexUrlHandler")]
			get {
				const string __id = "getNorlavexUrl.()Ljava/lang/String;";
				try {

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The URL is returned exactly as the Java method produced it, copied into a
					// .NET string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getButtons;
#pragma warning disable 0169
		/// <summary>
		/// The list getter's callback returns an object handle, which here is a java.util.List
		/// reference.
		/// </summary>
		static Delegate GetGetButtonsHandler ()
		{
			if (cb_getButtons == null)
				cb_getButtons = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetButtons);
			return cb_getButtons;
		}

		static IntPtr n_GetButtons (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed list is turned into a Java list handle for the Java caller. Each element
			// must be a NorlavexPushButton peer.
			return global::Android.Runtime.JavaList<global::ElnoNix.Norlavex.NorlavexPushButton>.ToLocalJniHandle (__this.Buttons);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read calls getButtons again; nothing is cached on the managed side, so two reads
		/// can yield different wrapper objects over Java results.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::ElnoNix.Norlavex.NorlavexPushButton> Buttons {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getButtons' and count(parameter)=0]"
			[Register ("getButtons", "()Ljava/util/List;", "GetGetButtonsHandler")]
			get {
				// ()Ljava/util/List; gives the raw List type in the signature. The element type
				// NorlavexPushButton is applied only on the managed side.
				const string __id = "getButtons.()Ljava/util/List;";
				try {

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The Java List reference returned by getButtons is given to the list wrapper
					// with TransferLocalRef. The wrapper now owns that reference and element
					// access is typed as NorlavexPushButton.
					return global::Android.Runtime.JavaList<global::ElnoNix.Norlavex.NorlavexPushButton>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_isNorlavexMultipleLines;
#pragma warning disable 0169
		static Delegate GetIsNorlavexMultipleLinesHandler ()
		{
			if (cb_isNorlavexMultipleLines == null)
				cb_isNorlavexMultipleLines = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNorlavexMultipleLines);
			return cb_isNorlavexMultipleLines;
		}

		/// <summary>
		/// Java reaches this through the isNorlavexMultipleLines registration rather than a
		/// get-prefixed name.
		/// </summary>
		static bool n_IsNorlavexMultipleLines (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsNorlavexMultipleLines;
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java method uses the "is" prefix, so both the registered name and the lookup key
		/// start with isNorlavexMultipleLines rather than get.
		/// </summary>
		public virtual unsafe bool IsNorlavexMultipleLines {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='isNorlavexMultipleLines' and count(parameter)=0]"
			[Register ("isNorlavexMultipleLines", "()Z", "GetIsNorlavexMultipleLinesHandler")]
			get {
				const string __id = "isNorlavexMultipleLines.()Z";
				try {

					// A plain boolean invoke with no arguments, returning the Java value directly.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='fromAirshipPushMessage' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.PushMessage']]"
		[Register ("fromAirshipPushMessage", "(Lcom/elnonix/push/PushMessage;)Lcom/elnonix/norlavex/NorlavexMessage;", "")]
		public static unsafe global::ElnoNix.Norlavex.NorlavexMessage? FromAirshipPushMessage (global::ElnoNix.Push.PushMessage? message)
		{
			// Static Java method, so it goes through StaticMethods and no receiver is passed. The
			// signature takes one PushMessage and returns one NorlavexMessage.
			const string __id = "fromAirshipPushMessage.(Lcom/elnonix/push/PushMessage;)Lcom/elnonix/norlavex/NorlavexMessage;";
			try {
				// One argument slot on the stack for the PushMessage. JniArgumentValue built from
				// the peer passes its Java reference to the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (message);
				// InvokeObjectMethod on StaticMethods resolves the key against the NorlavexMessage
				// class itself, not against any instance.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned local reference becomes a NorlavexMessage peer. If the Java method
				// returns null, the result is null.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive holds the managed PushMessage until the Java call has returned, so its
				// peer cannot be collected and its Java reference released while the call is in
				// progress.
				GC.KeepAlive (message);
			}
		}

		/// <summary>
		/// Callbacks for the methods that take a Context have a third pointer in their shape for
		/// the Context argument and an int result.
		/// </summary>
		static Delegate? cb_getNorlavexBigTemplateId_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetNorlavexBigTemplateId_Landroid_content_Context_Handler ()
		{
			if (cb_getNorlavexBigTemplateId_Landroid_content_Context_ == null)
				cb_getNorlavexBigTemplateId_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetNorlavexBigTemplateId_Landroid_content_Context_);
			return cb_getNorlavexBigTemplateId_Landroid_content_Context_;
		}

		static int n_GetNorlavexBigTemplateId_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Context arrives as a reference borrowed from the Java caller, hence
			// DoNotTransfer. A null Java context becomes a null managed Context.
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// The managed overridable method computes the int, so a subclass override is what the
			// Java caller receives.
			return __this.GetNorlavexBigTemplateId (context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexBigTemplateId' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getNorlavexBigTemplateId", "(Landroid/content/Context;)I", "GetGetNorlavexBigTemplateId_Landroid_content_Context_Handler")]
		public virtual unsafe int GetNorlavexBigTemplateId (global::Android.Content.Context? context)
		{
			const string __id = "getNorlavexBigTemplateId.(Landroid/content/Context;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context);
				// Virtual invoke with the Context as the only argument; the int result comes back
				// directly.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the managed Context reachable until the Java call has finished, so its
				// Java reference stays valid throughout.
				GC.KeepAlive (context);
			}
		}

		static Delegate? cb_getNorlavexSmallIcon_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetNorlavexSmallIcon_Landroid_content_Context_Handler ()
		{
			if (cb_getNorlavexSmallIcon_Landroid_content_Context_ == null)
				cb_getNorlavexSmallIcon_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetNorlavexSmallIcon_Landroid_content_Context_);
			return cb_getNorlavexSmallIcon_Landroid_content_Context_;
		}

		static int n_GetNorlavexSmallIcon_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// The managed GetNorlavexSmallIcon decides the value returned to Java for this
			// context.
			return __this.GetNorlavexSmallIcon (context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexSmallIcon' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getNorlavexSmallIcon", "(Landroid/content/Context;)I", "GetGetNorlavexSmallIcon_Landroid_content_Context_Handler")]
		public virtual unsafe int GetNorlavexSmallIcon (global::Android.Content.Context? context)
		{
			const string __id = "getNorlavexSmallIcon.(Landroid/content/Context;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context);
				// Same shape as GetNorlavexBigTemplateId: one Context argument on the stack, one
				// int returned from a virtual Java call.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Without this, the Context peer could become collectable after its reference was
				// copied into the argument slot but before the Java method used it.
				GC.KeepAlive (context);
			}
		}

		static Delegate? cb_getNorlavexTemplateId_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetNorlavexTemplateId_Landroid_content_Context_Handler ()
		{
			if (cb_getNorlavexTemplateId_Landroid_content_Context_ == null)
				cb_getNorlavexTemplateId_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetNorlavexTemplateId_Landroid_content_Context_);
			return cb_getNorlavexTemplateId_Landroid_content_Context_;
		}

		static int n_GetNorlavexTemplateId_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Forwards the Java-side call to the managed GetNorlavexTemplateId, which a subclass
			// may override.
			return __this.GetNorlavexTemplateId (context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getNorlavexTemplateId' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getNorlavexTemplateId", "(Landroid/content/Context;)I", "GetGetNorlavexTemplateId_Landroid_content_Context_Handler")]
		public virtual unsafe int GetNorlavexTemplateId (global::Android.Content.Context? context)
		{
			const string __id = "getNorlavexTemplateId.(Landroid/content/Context;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context);
				// The Java method computes the int for the given context; the managed side passes
				// it through unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// The single-key getExtra callback takes a key handle and returns a string handle.
		/// </summary>
		static Delegate? cb_getExtra_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetExtra_Ljava_lang_String_Handler ()
		{
			if (cb_getExtra_Ljava_lang_String_ == null)
				cb_getExtra_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetExtra_Ljava_lang_String_);
			return cb_getExtra_Ljava_lang_String_;
		}

		static IntPtr n_GetExtra_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The key is copied into a .NET string without taking over the caller's reference,
			// which still belongs to the Java frame.
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			// The managed one-argument GetExtra supplies the result, and a new Java string is made
			// from it for the caller.
			return JNIEnv.NewString (__this.GetExtra (key));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getExtra' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getExtra", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetExtra_Ljava_lang_String_Handler")]
		public virtual unsafe string? GetExtra (string? key)
		{
			const string __id = "getExtra.(Ljava/lang/String;)Ljava/lang/String;";
			// The key becomes a new local Java string before the try, so the finally has a
			// reference it created to delete.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_key);
				// The local string handle is passed as the only argument to the virtual getExtra
				// call.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result string's local reference is freed by GetString; the key's reference
				// is freed separately in finally.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Local references are a limited per-frame resource. Deleting the argument string
				// here keeps repeated calls from accumulating them.
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		static Delegate? cb_getExtra_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetExtra_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getExtra_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getExtra_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetExtra_Ljava_lang_String_Ljava_lang_String_);
			return cb_getExtra_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both string arguments are copied into .NET strings without taking ownership of the Java
		/// references. The two-argument managed overload then runs, and its result is returned as a
		/// new Java string.
		/// </summary>
		static IntPtr n_GetExtra_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_defaultValue)
		{
			global::ElnoNix.Norlavex.NorlavexMessage __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Norlavex.NorlavexMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			string? defaultValue = JNIEnv.GetString (native_defaultValue, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.GetExtra (key, defaultValue));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/method[@name='getExtra' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getExtra", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetExtra_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string? GetExtra (string? key, string? defaultValue)
		{
			const string __id = "getExtra.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_key = JNIEnv.NewString (key);
			// The default value is marshalled the same way and given to the Java method as its
			// second argument.
			IntPtr native_defaultValue = JNIEnv.NewString (defaultValue);
			try {
				// Two stack slots, key first and default second, matching the parameter order in
				// the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_defaultValue);
				// The two-argument lookup uses its own key, so it resolves to the Java overload
				// with two String parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both argument strings were created by this method, so both are deleted here
				// whether the call returned or threw.
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_defaultValue);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/field[@name='NORLAVEX_BIG_PICTURE_STYLE']"
		[Register ("NORLAVEX_BIG_PICTURE_STYLE")]
		public const string NorlavexBigPictureStyle = (string) "BigPictureStyle";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/field[@name='NORLAVEX_BIG_TEXT_BIG_PICTURE_COLLAPSED_TEMPLATE']"
		[Register ("NORLAVEX_BIG_TEXT_BIG_PICTURE_COLLAPSED_TEMPLATE")]
		public const string NorlavexBigTextBigPictureCollapsedTemplate = (string) "com_ad4screen_sdk_template_notification_bigpicture_collapsed";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/field[@name='NORLAVEX_BIG_TEXT_BIG_PICTURE_EXPANDED_TEMPLATE']"
		[Register ("NORLAVEX_BIG_TEXT_BIG_PICTURE_EXPANDED_TEMPLATE")]
		public const string NorlavexBigTextBigPictureExpandedTemplate = (string) "com_ad4screen_sdk_template_notification_bigpicture";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/field[@name='NORLAVEX_BIG_TEXT_STYLE']"
		[Register ("NORLAVEX_BIG_TEXT_STYLE")]
		public const string NorlavexBigTextStyle = (string) "BigTextStyle";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/field[@name='NORLAVEX_INBOX_STYLE']"
		[Register ("NORLAVEX_INBOX_STYLE")]
		public const string NorlavexInboxStyle = (string) "InboxStyle";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/field[@name='ACTION_OPEN_URL']"
		[Register ("ACTION_OPEN_URL")]
		public const string ActionOpenUrl = (string) "browser";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/field[@name='ACTION_SHOW_WEBVIEW']"
		[Register ("ACTION_SHOW_WEBVIEW")]
		public const string ActionShowWebview = (string) "webView";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.norlavex']/class[@name='NorlavexMessage']/field[@name='ACTION_TRACK_URL']"
		[Register ("ACTION_TRACK_URL")]
		public const string ActionTrackUrl = (string) "urlExec";

		/// <summary>
		/// Peer members for the NorlavexMessage Java class. The name must match the Register
		/// attribute on the class, or every member lookup in this type fails.
		/// </summary>
		static readonly JniPeerMembers _members =                new XAPeerMembers ("com/elnonix/norlavex/NorlavexMessage", typeof (NorlavexMessage));
		/// <summary>
		/// Class handle owned by _members; callers must not delete it. ThresholdClass below reads
		/// the same handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// The base class reads these peer members to resolve methods and fields for
			// NorlavexMessage instances.
			get { return _members; }
		}

		/// <summary>
		/// The NorlavexMessage class handle. Together with ThresholdType it tells the base
		/// Java.Lang.Object which Java class and managed type this peer stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered in _members, which is NorlavexMessage itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. transfer decides whether the new
		/// peer takes over javaReference or leaves it to the caller; no Java object is created
		/// here.
		/// </summary>
		protected NorlavexMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
