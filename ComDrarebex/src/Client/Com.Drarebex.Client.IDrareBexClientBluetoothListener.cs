/*
 * Connects managed code and Java through the Java interface DrareBexClientBluetoothListener, whose
 * two methods each carry one string message. For each method the interface's Register attribute
 * names a static handler getter on the invoker, and Java calls into a managed implementation go
 * through that handler's n_ method, which finds the managed peer and forwards the call. When Java
 * hands over an object with no managed peer, the invoker wraps it: it checks the type, keeps a
 * global reference to the object's class, and forwards each managed call back to Java through a
 * cached method ID.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Client {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.drarebex.client']/interface[@name='DrareBexClientBluetoothListener']"
	[Register ("com/drarebex/client/DrareBexClientBluetoothListener", "", "Com.Drarebex.Client.IDrareBexClientBluetoothListenerInvoker")]
	public partial interface IDrareBexClientBluetoothListener : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/interface[@name='DrareBexClientBluetoothListener']/method[@name='onBluetoothDisable' and count(parameter)=1]"
		[Register ("onBluetoothDisable", "(Ljava/lang/String;)V", "GetOnBluetoothDisable_Ljava_lang_StringHandler:Com.Drarebex.Client.IDrareBexClientBluetoothListenerInvoker, IxtaNor")]
		void OnBluetoothDisable (string message);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/interface[@name='DrareBexClientBluetoothListener']/method[@name='onBluetoothPermissionNotGranted' and count(parameter)=1]"
		[Register ("onBluetoothPermissionNotGranted", "(Ljava/lang/String;)V", "GetOnBluetoothPermissionNotGranted_Ljava_lang_StringHandler:Com.Drarebex.Client.IDrareBexClientBluetoothListenerInvoker, IxtaNor")]
		void OnBluetoothPermissionNotGranted (string message);
	}

	/// <summary>
	/// Wraps a Java object that implements DrareBexClientBluetoothListener when it has no managed peer of its own.
	/// </summary>
	[global::Android.Runtime.Register ("com/drarebex/client/DrareBexClientBluetoothListener", DoNotGenerateAcw=true)]
	internal partial class IDrareBexClientBluetoothListenerInvoker : global::Java.Lang.Object, IDrareBexClientBluetoothListener {

		/// <summary>
		/// Ties the interface's Java name to the invoker type; java_class_ref reads its class
		/// handle, and that handle serves only the type check in Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/client/DrareBexClientBluetoothListener", typeof (IDrareBexClientBluetoothListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, not to the interface; method IDs
		/// are looked up on it, and it is non-zero from construction until Dispose.
		/// </summary>
		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => class_ref;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		public static IDrareBexClientBluetoothListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDrareBexClientBluetoothListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// This runs before the base constructor, so a handle whose object does not implement
			// the Java interface is refused with an InvalidCastException naming both types.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.drarebex.client.DrareBexClientBluetoothListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the global reference taken in the constructor, then zeroes it so a second
			// Dispose does not delete it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDrareBexClientBluetoothListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only in the current native
			// frame, so it is promoted to a global one and the local one is dropped.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onBluetoothDisable_Ljava_lang_String;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute of OnBluetoothDisable names this getter; the delegate is built on
		/// the first request and cached, so later requests return the same one.
		/// </summary>
		static Delegate GetOnBluetoothDisable_Ljava_lang_StringHandler ()
		{
			if (cb_onBluetoothDisable_Ljava_lang_String == null)
				cb_onBluetoothDisable_Ljava_lang_String = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBluetoothDisable_Ljava_lang_String);
			return cb_onBluetoothDisable_Ljava_lang_String;
		}

		static void n_OnBluetoothDisable_Ljava_lang_String (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			// Both handles are used with DoNotTransfer because they belong to the Java caller, so
			// neither the peer lookup nor the string read frees them.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.IDrareBexClientBluetoothListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.OnBluetoothDisable (message);
		}
#pragma warning restore 0169

		IntPtr id_onBluetoothDisable_Ljava_lang_String;
		public unsafe void OnBluetoothDisable (string message)
		{
			// The method ID is resolved on the first call and then cached per instance, because
			// class_ref is also per instance.
			if (id_onBluetoothDisable_Ljava_lang_String == IntPtr.Zero)
				id_onBluetoothDisable_Ljava_lang_String = JNIEnv.GetMethodID (class_ref, "onBluetoothDisable", "(Ljava/lang/String;)V");
			// The Java string made from message is a local reference; the finally block deletes it
			// even when the Java call throws.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_message);
				JNIEnv.CallVoidMethod (Handle, id_onBluetoothDisable_Ljava_lang_String, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		static Delegate? cb_onBluetoothPermissionNotGranted_Ljava_lang_String;
#pragma warning disable 0169
		static Delegate GetOnBluetoothPermissionNotGranted_Ljava_lang_StringHandler ()
		{
			if (cb_onBluetoothPermissionNotGranted_Ljava_lang_String == null)
				cb_onBluetoothPermissionNotGranted_Ljava_lang_String = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBluetoothPermissionNotGranted_Ljava_lang_String);
			return cb_onBluetoothPermissionNotGranted_Ljava_lang_String;
		}

		static void n_OnBluetoothPermissionNotGranted_Ljava_lang_String (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.IDrareBexClientBluetoothListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.OnBluetoothPermissionNotGranted (message);
		}
#pragma warning restore 0169

		IntPtr id_onBluetoothPermissionNotGranted_Ljava_lang_String;
		public unsafe void OnBluetoothPermissionNotGranted (string message)
		{
			if (id_onBluetoothPermissionNotGranted_Ljava_lang_String == IntPtr.Zero)
				id_onBluetoothPermissionNotGranted_Ljava_lang_String = JNIEnv.GetMethodID (class_ref, "onBluetoothPermissionNotGranted", "(Ljava/lang/String;)V");
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_message);
				JNIEnv.CallVoidMethod (Handle, id_onBluetoothPermissionNotGranted_Ljava_lang_String, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}
	}
}
