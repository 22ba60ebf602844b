/*
 * Lets C# code call a Java interface whose one method takes a Context, a PushMessage and a string,
 * and lets Java call a C# implementation of it. When Java hands over a reference typed as the
 * interface, the invoker wraps it. Its constructor checks the handle's type and keeps a global
 * reference to the object's runtime class. Handle then finds the method ID on that class once and
 * calls it through JNI. Going the other way, the handler getter named in the interface's Register
 * attribute builds a delegate to the static n_ callback. That callback turns the raw handles into
 * managed objects and calls Handle on the managed implementation.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Galritec.Android.Fenvevo {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.fenvevo']/interface[@name='PushActionHandlerInterface']"
	[Register ("com/galritec/android/fenvevo/PushActionHandlerInterface", "", "Com.Galritec.Android.Fenvevo.IPushActionHandlerInterfaceInvoker")]
	public interface IPushActionHandlerInterface : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.fenvevo']/interface[@name='PushActionHandlerInterface']/method[@name='handle' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.galritec.android.fenvevo.PushMessage'] and parameter[3][@type='java.lang.String']]"
		[Register ("handle", "(Landroid/content/Context;Lcom/galritec/android/fenvevo/PushMessage;Ljava/lang/String;)V", "GetHandle_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Ljava_lang_String_Handler:Com.Galritec.Android.Fenvevo.IPushActionHandlerInterfaceInvoker, GarvoNia.Android.Wrapper")]
		void Handle (global::Android.Content.Context? p0, global::Com.Galritec.Android.Fenvevo.PushMessage? p1, string? p2);
	}

	/// <summary>
	/// Wraps a Java object that implements the interface and is not itself a managed type;
	/// DoNotGenerateAcw means no Java callable wrapper is generated for this class.
	/// </summary>
	[Register ("com/galritec/android/fenvevo/PushActionHandlerInterface", DoNotGenerateAcw=true)]
	internal class IPushActionHandlerInterfaceInvoker : global::Java.Lang.Object, IPushActionHandlerInterface {

		/// <summary>
		/// Keyed to the Java interface name, so java_class_ref below is the interface class, which
		/// Validate uses for its instance check.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/fenvevo/PushActionHandlerInterface", typeof (IPushActionHandlerInterfaceInvoker));

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Returns the class of the wrapped object, which the constructor captures, rather than the
		/// interface class that _members describes.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance; it is set in the constructor and goes back to
		/// zero in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IPushActionHandlerInterface? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPushActionHandlerInterface> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle of the wrong type throws
		/// InvalidCastException, naming its actual Java class, before the base takes ownership of
		/// it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.fenvevo.PushActionHandlerInterface"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after deleting it means a second Dispose call does not delete the same
		/// global reference again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPushActionHandlerInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class reference from GetObjectClass is local and is only valid in the current
			// JNI frame, so it is promoted to a global reference and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_handle_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate on the first request and returns the cached one after
		/// that; the runtime finds this method by the name given in the interface's Register
		/// attribute.
		/// </summary>
		static Delegate GetHandle_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Ljava_lang_String_Handler ()
		{
			if (cb_handle_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Ljava_lang_String_ == null)
				cb_handle_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Handle_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Ljava_lang_String_);
			return cb_handle_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this entry point. DoNotTransfer leaves every handle owned by the Java caller,
		/// and the call goes to whatever managed object implements the interface.
		/// </summary>
		static void n_Handle_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galritec.Android.Fenvevo.IPushActionHandlerInterface? __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.IPushActionHandlerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galritec.Android.Fenvevo.PushMessage? p1 = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.PushMessage> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.Handle (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance; it stays zero until the first Handle call looks it up on
		/// class_ref.
		/// </summary>
		IntPtr id_handle_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Ljava_lang_String_;
		public unsafe void Handle (global::Android.Content.Context? p0, global::Com.Galritec.Android.Fenvevo.PushMessage? p1, string? p2)
		{
			if (id_handle_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Ljava_lang_String_ == IntPtr.Zero)
				id_handle_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "handle", "(Landroid/content/Context;Lcom/galritec/android/fenvevo/PushMessage;Ljava/lang/String;)V");
			// Converts the managed string into a new local Java string reference, which must be
			// freed after the call.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			// A null managed argument is passed as a zero handle, which Java receives as null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_handle_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Ljava_lang_String_, __args);
			// Frees the string reference made above; the p0 and p1 handles belong to their
			// wrappers and are not deleted.
			JNIEnv.DeleteLocalRef (native_p2);
		}

	}
}
