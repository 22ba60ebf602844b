/*
 * Connects a one-method Java listener that reports a stop of updates with an Error and a message.
 * Java-to-managed calls go through the handler getter and the static n_ method. Managed-to-Java
 * calls go through the invoker, which holds a global reference to the wrapped object's class from
 * construction until Dispose and looks up the method ID once per instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Client {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.drarebex.client']/interface[@name='DrareBexClientStopUpdatingListener']"
	[Register ("com/drarebex/client/DrareBexClientStopUpdatingListener", "", "Com.Drarebex.Client.IDrareBexClientStopUpdatingListenerInvoker")]
	public partial interface IDrareBexClientStopUpdatingListener : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/interface[@name='DrareBexClientStopUpdatingListener']/method[@name='onStopUpdating' and count(parameter)=2]"
		[Register ("onStopUpdating", "(Lcom/drarebex/client/Error;Ljava/lang/String;)V", "GetOnStopUpdating_Lcom_drarebex_client_Error_Ljava_lang_StringHandler:Com.Drarebex.Client.IDrareBexClientStopUpdatingListenerInvoker, IxtaNor")]
		void OnStopUpdating (global::Com.Drarebex.Client.Error error, string message);
	}

	/// <summary>
	/// Wraps a Java object that implements DrareBexClientStopUpdatingListener when it has no managed peer of its own.
	/// </summary>
	[global::Android.Runtime.Register ("com/drarebex/client/DrareBexClientStopUpdatingListener", DoNotGenerateAcw=true)]
	internal partial class IDrareBexClientStopUpdatingListenerInvoker : global::Java.Lang.Object, IDrareBexClientStopUpdatingListener {

		/// <summary>
		/// Shared peer table for the interface; its class handle serves only the instance check in
		/// Validate, while calls use the per-instance class_ref.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/client/DrareBexClientStopUpdatingListener", typeof (IDrareBexClientStopUpdatingListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Set in the constructor and deleted in Dispose; method IDs are looked up against it.
		/// </summary>
		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => class_ref;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		public static IDrareBexClientStopUpdatingListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDrareBexClientStopUpdatingListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// An object that does not implement the listener throws InvalidCastException naming
			// its actual class, before any wrapper state is set up.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.drarebex.client.DrareBexClientStopUpdatingListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Clearing the field after deletion keeps a repeated Dispose from freeing the global
			// reference a second time.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first through the base-constructor argument, and only then is the class
		/// reference made global and the temporary local one dropped.
		/// </summary>
		public IDrareBexClientStopUpdatingListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Filled on first request and reused; there is no locking, so a race only creates an extra
		/// delegate.
		/// </summary>
		static Delegate? cb_onStopUpdating_Lcom_drarebex_client_Error_Ljava_lang_String;
#pragma warning disable 0169
		static Delegate GetOnStopUpdating_Lcom_drarebex_client_Error_Ljava_lang_StringHandler ()
		{
			if (cb_onStopUpdating_Lcom_drarebex_client_Error_Ljava_lang_String == null)
				cb_onStopUpdating_Lcom_drarebex_client_Error_Ljava_lang_String = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnStopUpdating_Lcom_drarebex_client_Error_Ljava_lang_String);
			return cb_onStopUpdating_Lcom_drarebex_client_Error_Ljava_lang_String;
		}

		/// <summary>
		/// Resolves the managed listener behind the Java object, wraps the borrowed Error handle
		/// and converts the borrowed message handle, then calls OnStopUpdating.
		/// </summary>
		static void n_OnStopUpdating_Lcom_drarebex_client_Error_Ljava_lang_String (IntPtr jnienv, IntPtr native__this, IntPtr native_error, IntPtr native_message)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.IDrareBexClientStopUpdatingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var error = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (native_error, JniHandleOwnership.DoNotTransfer);
			var message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.OnStopUpdating (error, message);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first OnStopUpdating on this instance fetches the ID from class_ref.
		/// </summary>
		IntPtr id_onStopUpdating_Lcom_drarebex_client_Error_Ljava_lang_String;
		public unsafe void OnStopUpdating (global::Com.Drarebex.Client.Error error, string message)
		{
			if (id_onStopUpdating_Lcom_drarebex_client_Error_Ljava_lang_String == IntPtr.Zero)
				id_onStopUpdating_Lcom_drarebex_client_Error_Ljava_lang_String = JNIEnv.GetMethodID (class_ref, "onStopUpdating", "(Lcom/drarebex/client/Error;Ljava/lang/String;)V");
			// The new local Java string is deleted in finally whether or not CallVoidMethod
			// throws.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JValue* __args = stackalloc JValue [2];
				// The Error goes through by its existing handle, so nothing is freed for it.
				__args [0] = new JValue (error);
				__args [1] = new JValue (native_message);
				JNIEnv.CallVoidMethod (Handle, id_onStopUpdating_Lcom_drarebex_client_Error_Ljava_lang_String, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}
	}
}
