/*
 * Lets Java and managed code pass geolocation callbacks to each other through a listener with two
 * methods: one takes a string payload, the other an Error plus a message. When Java calls a
 * managed implementation, the runtime gets a delegate from the Get...Handler method named in each
 * Register attribute. The matching static n_ method then turns the raw JNI handles into managed
 * objects and forwards the call. When managed code holds an implementation that exists only in
 * Java, the invoker wraps its handle. It keeps the object's class as a global reference from
 * construction until Dispose, and looks up each method ID against that class on the first call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Client {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.drarebex.client']/interface[@name='DrareBexClientListener']"
	[Register ("com/drarebex/client/DrareBexClientListener", "", "Com.Drarebex.Client.IDrareBexClientListenerInvoker")]
	public partial interface IDrareBexClientListener : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/interface[@name='DrareBexClientListener']/method[@name='onGeolocationAvailable' and count(parameter)=1]"
		[Register ("onGeolocationAvailable", "(Ljava/lang/String;)V", "GetOnGeolocationAvailable_Ljava_lang_StringHandler:Com.Drarebex.Client.IDrareBexClientListenerInvoker, IxtaNor")]
		void OnGeolocationAvailable (string data);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/interface[@name='DrareBexClientListener']/method[@name='onGeolocationFailed' and count(parameter)=2]"
		[Register ("onGeolocationFailed", "(Lcom/drarebex/client/Error;Ljava/lang/String;)V", "GetOnGeolocationFailed_Lcom_drarebex_client_Error_Ljava_lang_StringHandler:Com.Drarebex.Client.IDrareBexClientListenerInvoker, IxtaNor")]
		void OnGeolocationFailed (global::Com.Drarebex.Client.Error error, string errorMessage);
	}

	/// <summary>
	/// Wraps a Java object that implements DrareBexClientListener when it has no managed peer of its own.
	/// </summary>
	[global::Android.Runtime.Register ("com/drarebex/client/DrareBexClientListener", DoNotGenerateAcw=true)]
	internal partial class IDrareBexClientListenerInvoker : global::Java.Lang.Object, IDrareBexClientListener {

		/// <summary>
		/// One peer-member table for the Java interface, shared by every invoker instance;
		/// java_class_ref reads its class handle, which Validate uses for the instance check.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/client/DrareBexClientListener", typeof (IDrareBexClientListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class rather than the interface; method
		/// IDs are looked up against it, so it must stay valid while calls go through this
		/// instance.
		/// </summary>
		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// The base is given the object's concrete class, held in class_ref, instead of the
		/// interface class.
		/// </summary>
		protected override IntPtr ThresholdClass => class_ref;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		public static IDrareBexClientListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDrareBexClientListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Handles whose object does not implement the Java interface are rejected here, with
			// both class names in the message, instead of failing later at a method call.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.drarebex.client.DrareBexClientListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset make a second Dispose skip the class reference instead
			// of deleting the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs as the base-constructor argument, so an incompatible handle throws before
		/// the base takes the handle under the given ownership.
		/// </summary>
		public IDrareBexClientListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame; it is promoted to a global one for the wrapper's lifetime, and the local one
			// is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The delegate is created once and reused for later registrations; the null check has no
		/// lock, so two threads calling at the same time may each create one, and the last write is
		/// kept.
		/// </summary>
		static Delegate? cb_onGeolocationAvailable_Ljava_lang_String;
#pragma warning disable 0169
		static Delegate GetOnGeolocationAvailable_Ljava_lang_StringHandler ()
		{
			if (cb_onGeolocationAvailable_Ljava_lang_String == null)
				cb_onGeolocationAvailable_Ljava_lang_String = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnGeolocationAvailable_Ljava_lang_String);
			return cb_onGeolocationAvailable_Ljava_lang_String;
		}

		/// <summary>
		/// Java calls this for a managed implementation: it finds the managed peer of the Java
		/// object without taking ownership of the handle, converts the Java string, and forwards
		/// the call to the interface method.
		/// </summary>
		static void n_OnGeolocationAvailable_Ljava_lang_String (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.IDrareBexClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var data = JNIEnv.GetString (native_data, JniHandleOwnership.DoNotTransfer);
			__this.OnGeolocationAvailable (data);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for this instance, zero until the first call looks it up on class_ref.
		/// </summary>
		IntPtr id_onGeolocationAvailable_Ljava_lang_String;
		public unsafe void OnGeolocationAvailable (string data)
		{
			if (id_onGeolocationAvailable_Ljava_lang_String == IntPtr.Zero)
				id_onGeolocationAvailable_Ljava_lang_String = JNIEnv.GetMethodID (class_ref, "onGeolocationAvailable", "(Ljava/lang/String;)V");
			// The string is copied into a new local Java string, and the finally block deletes it
			// even if the Java call throws, so repeated calls do not build up local references.
			IntPtr native_data = JNIEnv.NewString (data);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_data);
				JNIEnv.CallVoidMethod (Handle, id_onGeolocationAvailable_Ljava_lang_String, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		static Delegate? cb_onGeolocationFailed_Lcom_drarebex_client_Error_Ljava_lang_String;
#pragma warning disable 0169
		static Delegate GetOnGeolocationFailed_Lcom_drarebex_client_Error_Ljava_lang_StringHandler ()
		{
			if (cb_onGeolocationFailed_Lcom_drarebex_client_Error_Ljava_lang_String == null)
				cb_onGeolocationFailed_Lcom_drarebex_client_Error_Ljava_lang_String = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnGeolocationFailed_Lcom_drarebex_client_Error_Ljava_lang_String);
			return cb_onGeolocationFailed_Lcom_drarebex_client_Error_Ljava_lang_String;
		}

		/// <summary>
		/// Both arguments are borrowed handles: the Error is wrapped in its managed peer and the
		/// message is converted before dispatch.
		/// </summary>
		static void n_OnGeolocationFailed_Lcom_drarebex_client_Error_Ljava_lang_String (IntPtr jnienv, IntPtr native__this, IntPtr native_error, IntPtr native_errorMessage)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.IDrareBexClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var error = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (native_error, JniHandleOwnership.DoNotTransfer);
			var errorMessage = JNIEnv.GetString (native_errorMessage, JniHandleOwnership.DoNotTransfer);
			__this.OnGeolocationFailed (error, errorMessage);
		}
#pragma warning restore 0169

		IntPtr id_onGeolocationFailed_Lcom_drarebex_client_Error_Ljava_lang_String;
		public unsafe void OnGeolocationFailed (global::Com.Drarebex.Client.Error error, string errorMessage)
		{
			if (id_onGeolocationFailed_Lcom_drarebex_client_Error_Ljava_lang_String == IntPtr.Zero)
				id_onGeolocationFailed_Lcom_drarebex_client_Error_Ljava_lang_String = JNIEnv.GetMethodID (class_ref, "onGeolocationFailed", "(Lcom/drarebex/client/Error;Ljava/lang/String;)V");
			IntPtr native_errorMessage = JNIEnv.NewString (errorMessage);
			try {
				JValue* __args = stackalloc JValue [2];
				// The Error is passed by its own handle, so only the message string needs a local
				// reference freed afterwards.
				__args [0] = new JValue (error);
				__args [1] = new JValue (native_errorMessage);
				JNIEnv.CallVoidMethod (Handle, id_onGeolocationFailed_Lcom_drarebex_client_Error_Ljava_lang_String, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_errorMessage);
			}
		}
	}
}
