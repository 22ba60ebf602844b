/*
 * Wraps a Java object that implements ErrorListener so managed code can call sendError on it. It
 * also gives Java a static entry point that routes sendError into whichever managed IErrorListener
 * is the target. The constructor checks the object's type, then keeps a global reference to the
 * object's own class. SendError uses that class to look up and cache its method ID, and Dispose
 * releases the reference.
 */
using System;
using Java.Interop;
using Android.Runtime;
using Java.Lang;

namespace Com.Galritec.Android.Main.Tools.Networking {
	public partial class HttpClient {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.tools.networking']/interface[@name='HttpClient.ErrorListener']"
		[global::Android.Runtime.Register ("com/galritec/android/main/tools/networking/HttpClient$ErrorListener", DoNotGenerateAcw=true)]
		internal class IErrorListenerInvoker : global::Java.Lang.Object, IErrorListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/tools/networking/HttpClient$ErrorListener", typeof (IErrorListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's actual class, not to the interface; it is
			/// zero after Dispose.
			/// </summary>
			IntPtr class_ref;

			public static new HttpClient.IErrorListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<HttpClient.IErrorListener> (handle, transfer);
			}
			static IntPtr Validate (IntPtr handle)
			{
				// The type is checked before the base constructor takes the handle, so a wrong
				// object fails at once with an InvalidCastException that names its real class.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					                                               JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.tools.networking.HttpClient.ErrorListener"));
				}
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Only a nonzero reference is deleted, and it is zeroed afterwards, so a repeated
				// Dispose skips the delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IErrorListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that ends with the current JNI frame,
				// so it is promoted to a global one for the life of this wrapper and the local one
				// is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_sendError_Ljava_lang_Exception_;
#pragma warning disable 0169
			static Delegate GetSendError_Ljava_lang_Exception_Handler ()
			{
				if (cb_sendError_Ljava_lang_Exception_ == null)
					cb_sendError_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendError_Ljava_lang_Exception_);
				return cb_sendError_Ljava_lang_Exception_;
			}

			static void n_SendError_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Resolves the managed object behind the Java this without taking over either
				// reference, then hands it the wrapped exception.
				global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.IErrorListener __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.IErrorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Exception p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.SendError (p0);
			}
#pragma warning restore 0169

			IntPtr id_sendError_Ljava_lang_Exception_;
			public unsafe void SendError (global::Java.Lang.Exception p0)
			{
				// The method ID is looked up on the wrapped object's class on the first call and
				// reused for each later call on this wrapper.
				if (id_sendError_Ljava_lang_Exception_ == IntPtr.Zero)
					id_sendError_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "sendError", "(Ljava/lang/Exception;)V");
				JValue* __args = stackalloc JValue [1];
				// A null exception reaches Java as a null reference; the Throwable's own handle is
				// passed directly, so there is no local reference to free.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_sendError_Ljava_lang_Exception_, __args);
			}

		}
	}
}
