/*
 * Binds the Java interface DrareBexClientGeolocationCancellationListener, whose one callback
 * carries a cancelled flag and a message. Java calls into a managed implementation go through the
 * handler named in the Register attribute. The invoker class serves the reverse direction for Java
 * objects with no managed peer: it checks the type on construction, holds a global class reference
 * and calls back into Java through a cached method ID.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Client {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.drarebex.client']/interface[@name='DrareBexClientGeolocationCancellationListener']"
	[Register ("com/drarebex/client/DrareBexClientGeolocationCancellationListener", "", "Com.Drarebex.Client.IDrareBexClientGeolocationCancellationListenerInvoker")]
	public partial interface IDrareBexClientGeolocationCancellationListener : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/interface[@name='DrareBexClientGeolocationCancellationListener']/method[@name='onGeolocationCancellationFinished' and count(parameter)=2]"
		[Register ("onGeolocationCancellationFinished", "(ZLjava/lang/String;)V", "GetOnGeolocationCancellationFinished_Z_Ljava_lang_StringHandler:Com.Drarebex.Client.IDrareBexClientGeolocationCancellationListenerInvoker, IxtaNor")]
		void OnGeolocationCancellationFinished (bool cancelled, string message);
	}

	/// <summary>
	/// Wraps a Java object that implements DrareBexClientGeolocationCancellationListener when it has no managed peer of its own.
	/// </summary>
	[global::Android.Runtime.Register ("com/drarebex/client/DrareBexClientGeolocationCancellationListener", DoNotGenerateAcw=true)]
	internal partial class IDrareBexClientGeolocationCancellationListenerInvoker : global::Java.Lang.Object, IDrareBexClientGeolocationCancellationListener {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/client/DrareBexClientGeolocationCancellationListener", typeof (IDrareBexClientGeolocationCancellationListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => class_ref;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		public static IDrareBexClientGeolocationCancellationListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDrareBexClientGeolocationCancellationListener> (handle, transfer);
		}

		/// <summary>
		/// This is the argument to the base constructor, so the type check happens before the base
		/// class takes over the handle; on a mismatch it throws and no wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.drarebex.client.DrareBexClientGeolocationCancellationListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// transfer goes to the base class and decides who owns handle, while the class reference
		/// made here belongs to this instance alone.
		/// </summary>
		public IDrareBexClientGeolocationCancellationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onGeolocationCancellationFinished_Z_Ljava_lang_String;
#pragma warning disable 0169
		static Delegate GetOnGeolocationCancellationFinished_Z_Ljava_lang_StringHandler ()
		{
			if (cb_onGeolocationCancellationFinished_Z_Ljava_lang_String == null)
				cb_onGeolocationCancellationFinished_Z_Ljava_lang_String = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_V) n_OnGeolocationCancellationFinished_Z_Ljava_lang_String);
			return cb_onGeolocationCancellationFinished_Z_Ljava_lang_String;
		}

		/// <summary>
		/// cancelled arrives as a plain boolean and needs no conversion; only the message handle
		/// becomes a managed string.
		/// </summary>
		static void n_OnGeolocationCancellationFinished_Z_Ljava_lang_String (IntPtr jnienv, IntPtr native__this, bool cancelled, IntPtr native_message)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.IDrareBexClientGeolocationCancellationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.OnGeolocationCancellationFinished (cancelled, message);
		}
#pragma warning restore 0169

		IntPtr id_onGeolocationCancellationFinished_Z_Ljava_lang_String;
		public unsafe void OnGeolocationCancellationFinished (bool cancelled, string message)
		{
			if (id_onGeolocationCancellationFinished_Z_Ljava_lang_String == IntPtr.Zero)
				id_onGeolocationCancellationFinished_Z_Ljava_lang_String = JNIEnv.GetMethodID (class_ref, "onGeolocationCancellationFinished", "(ZLjava/lang/String;)V");
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				// The two slots follow the Java signature order, with the boolean at index 0 and
				// the string reference at index 1; swapping them would pass values of the wrong
				// JNI types.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (cancelled);
				__args [1] = new JValue (native_message);
				JNIEnv.CallVoidMethod (Handle, id_onGeolocationCancellationFinished_Z_Ljava_lang_String, __args);
			} finally {
				// Only the string reference needs freeing, because the boolean is passed by value.
				JNIEnv.DeleteLocalRef (native_message);
			}
		}
	}
}
