/*
 * Binds the Java interface DrareBexClientIpChangeListener, which reports either an IP string on
 * success or an error code, a message and a long timestamp on failure. Java calls into a managed
 * implementation go through the two handlers named in the Register attributes. The invoker wraps a
 * Java object that has no managed peer and forwards both methods to it over JNI. Each method has
 * its own cached delegate and its own per-instance method ID, and both IDs are looked up on the
 * class reference held from construction to Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Client {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.drarebex.client']/interface[@name='DrareBexClientIpChangeListener']"
	[Register ("com/drarebex/client/DrareBexClientIpChangeListener", "", "Com.Drarebex.Client.IDrareBexClientIpChangeListenerInvoker")]
	public partial interface IDrareBexClientIpChangeListener : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/interface[@name='DrareBexClientIpChangeListener']/method[@name='onMyIpSuccess' and count(parameter)=1]"
		[Register ("onMyIpSuccess", "(Ljava/lang/String;)V", "GetOnMyIpSuccess_Ljava_lang_StringHandler:Com.Drarebex.Client.IDrareBexClientIpChangeListenerInvoker, IxtaNor")]
		void OnMyIpSuccess (string ip);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/interface[@name='DrareBexClientIpChangeListener']/method[@name='onMyIpFailure' and count(parameter)=3]"
		[Register ("onMyIpFailure", "(ILjava/lang/String;J)V", "GetOnMyIpFailure_I_Ljava_lang_String_JHandler:Com.Drarebex.Client.IDrareBexClientIpChangeListenerInvoker, IxtaNor")]
		void OnMyIpFailure (int errorCode, string errorMessage, long timestamp);
	}

	/// <summary>
	/// Wraps a Java object that implements DrareBexClientIpChangeListener when it has no managed peer of its own.
	/// </summary>
	[global::Android.Runtime.Register ("com/drarebex/client/DrareBexClientIpChangeListener", DoNotGenerateAcw=true)]
	internal partial class IDrareBexClientIpChangeListenerInvoker : global::Java.Lang.Object, IDrareBexClientIpChangeListener {

		/// <summary>
		/// Ties the Java interface name to the invoker type; its class handle serves only the
		/// instance check in Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/client/DrareBexClientIpChangeListener", typeof (IDrareBexClientIpChangeListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => class_ref;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Returns the managed peer already registered for handle if one exists and otherwise wraps
		/// it according to transfer; a zero handle gives null.
		/// </summary>
		public static IDrareBexClientIpChangeListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDrareBexClientIpChangeListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.drarebex.client.DrareBexClientIpChangeListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDrareBexClientIpChangeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// The local class reference is promoted to a global one so it stays valid across later
			// calls, then the local one is released.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onMyIpSuccess_Ljava_lang_String;
#pragma warning disable 0169
		static Delegate GetOnMyIpSuccess_Ljava_lang_StringHandler ()
		{
			// The delegate is created once on first request and reused, so each native method is
			// registered with the same delegate.
			if (cb_onMyIpSuccess_Ljava_lang_String == null)
				cb_onMyIpSuccess_Ljava_lang_String = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnMyIpSuccess_Ljava_lang_String);
			return cb_onMyIpSuccess_Ljava_lang_String;
		}

		static void n_OnMyIpSuccess_Ljava_lang_String (IntPtr jnienv, IntPtr native__this, IntPtr native_ip)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.IDrareBexClientIpChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var ip = JNIEnv.GetString (native_ip, JniHandleOwnership.DoNotTransfer);
			// ip is read with DoNotTransfer, so the Java caller keeps its string reference.
			__this.OnMyIpSuccess (ip);
		}
#pragma warning restore 0169

		IntPtr id_onMyIpSuccess_Ljava_lang_String;
		public unsafe void OnMyIpSuccess (string ip)
		{
			if (id_onMyIpSuccess_Ljava_lang_String == IntPtr.Zero)
				id_onMyIpSuccess_Ljava_lang_String = JNIEnv.GetMethodID (class_ref, "onMyIpSuccess", "(Ljava/lang/String;)V");
			// The local string reference is freed in the finally block, so repeated calls do not
			// use up the local reference table.
			IntPtr native_ip = JNIEnv.NewString (ip);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_ip);
				JNIEnv.CallVoidMethod (Handle, id_onMyIpSuccess_Ljava_lang_String, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_ip);
			}
		}

		static Delegate? cb_onMyIpFailure_I_Ljava_lang_String_J;
#pragma warning disable 0169
		static Delegate GetOnMyIpFailure_I_Ljava_lang_String_JHandler ()
		{
			if (cb_onMyIpFailure_I_Ljava_lang_String_J == null)
				cb_onMyIpFailure_I_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILJ_V) n_OnMyIpFailure_I_Ljava_lang_String_J);
			return cb_onMyIpFailure_I_Ljava_lang_String_J;
		}

		/// <summary>
		/// errorCode and timestamp cross as a plain int and long; only the message handle needs
		/// converting to a managed string.
		/// </summary>
		static void n_OnMyIpFailure_I_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, int errorCode, IntPtr native_errorMessage, long timestamp)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.IDrareBexClientIpChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var errorMessage = JNIEnv.GetString (native_errorMessage, JniHandleOwnership.DoNotTransfer);
			__this.OnMyIpFailure (errorCode, errorMessage, timestamp);
		}
#pragma warning restore 0169

		IntPtr id_onMyIpFailure_I_Ljava_lang_String_J;
		public unsafe void OnMyIpFailure (int errorCode, string errorMessage, long timestamp)
		{
			// A zero ID means the method has not been resolved on this instance yet; after the
			// first call the cached ID is reused.
			if (id_onMyIpFailure_I_Ljava_lang_String_J == IntPtr.Zero)
				id_onMyIpFailure_I_Ljava_lang_String_J = JNIEnv.GetMethodID (class_ref, "onMyIpFailure", "(ILjava/lang/String;J)V");
			IntPtr native_errorMessage = JNIEnv.NewString (errorMessage);
			try {
				// The three slots follow the Java signature order (int, string reference, long),
				// and timestamp goes in as a 64-bit value, so it is not narrowed.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (errorCode);
				__args [1] = new JValue (native_errorMessage);
				__args [2] = new JValue (timestamp);
				JNIEnv.CallVoidMethod (Handle, id_onMyIpFailure_I_Ljava_lang_String_J, __args);
			} finally {
				// Only the message string was created here, so it is the only reference deleted.
				JNIEnv.DeleteLocalRef (native_errorMessage);
			}
		}
	}
}
