/*
 * Wraps a Java object that implements SuccessListener so managed code can call sendResponse on it.
 * It also gives Java a static entry point that routes sendResponse into whichever managed
 * ISuccessListener is the target. Construction checks the type and keeps a global reference to the
 * object's actual class. SendResponse looks up its method ID on that class and caches it, and
 * Dispose releases the reference.
 */
using System;
using Java.Interop;
using Android.Runtime;
using Java.Lang;

namespace Com.Galritec.Android.Main.Tools.Networking {
	public partial class HttpClient {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.tools.networking']/interface[@name='HttpClient.SuccessListener']"
		[global::Android.Runtime.Register ("com/galritec/android/main/tools/networking/HttpClient$SuccessListener", DoNotGenerateAcw=true)]
		internal class ISuccessListenerInvoker : global::Java.Lang.Object, ISuccessListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/tools/networking/HttpClient$SuccessListener", typeof (ISuccessListenerInvoker));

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
			/// Global reference to the wrapped object's own class; SendResponse uses it to find the
			/// method ID, and it is zero after Dispose.
			/// </summary>
			IntPtr class_ref;

			public static new HttpClient.ISuccessListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<HttpClient.ISuccessListener> (handle, transfer);
			}
			static IntPtr Validate (IntPtr handle)
			{
				// The check runs before the base constructor takes the handle, so an object of the
				// wrong type fails with an InvalidCastException that names its real class.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					                                               JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.tools.networking.HttpClient.SuccessListener"));
				}
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The reference is deleted only while nonzero and then cleared, so disposing twice
				// does not delete it twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ISuccessListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The class reference from GetObjectClass is local to the current JNI frame, so it
				// is copied to a global reference before the local one is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_sendResponse_Ljava_lang_Object_;
#pragma warning disable 0169
			static Delegate GetSendResponse_Ljava_lang_Object_Handler ()
			{
				if (cb_sendResponse_Ljava_lang_Object_ == null)
					cb_sendResponse_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendResponse_Ljava_lang_Object_);
				return cb_sendResponse_Ljava_lang_Object_;
			}

			static void n_SendResponse_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.ISuccessListener __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.ISuccessListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The response is wrapped as a plain Java.Lang.Object without taking over Java's
				// reference; no conversion to the Java type parameter happens here.
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.SendResponse (p0);
			}
#pragma warning restore 0169

			IntPtr id_sendResponse_Ljava_lang_Object_;
			public unsafe void SendResponse (global::Java.Lang.Object p0)
			{
				// The method ID is looked up on the first call and cached per wrapper.
				if (id_sendResponse_Ljava_lang_Object_ == IntPtr.Zero)
					id_sendResponse_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "sendResponse", "(Ljava/lang/Object;)V");
				// Unlike SendError, this makes a new local reference for the argument and deletes
				// it after the call, so repeated calls do not pile up local references.
				IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_sendResponse_Ljava_lang_Object_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

		}
	}
}
