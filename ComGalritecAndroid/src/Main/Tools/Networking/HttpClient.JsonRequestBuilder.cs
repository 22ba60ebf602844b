/*
 * Lets managed code create and drive the Java inner class HttpClient$JsonRequestBuilder, a
 * RequestBuilder that also holds JSON text in its Java field json. The constructor creates the
 * Java object from the enclosing client, a base URL and the JSON string. The Json property reads
 * and writes that Java field directly, so Java and managed code see the same value. Send is routed
 * both ways between Java and managed code through the shared _members table, as in the other
 * builders.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Tools.Networking {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.tools.networking']/class[@name='HttpClient.JsonRequestBuilder']"
	public partial class HttpClient : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("com/galritec/android/main/tools/networking/HttpClient$JsonRequestBuilder", DoNotGenerateAcw=true)]
		public class JsonRequestBuilder : global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/tools/networking/HttpClient$JsonRequestBuilder", typeof (JsonRequestBuilder));

			[global::Android.Runtime.Register ("json")]
			protected string Json {
				get {
					// The field read returns a local reference, which GetString converts to a
					// managed string and then frees.
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("json.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// A temporary Java string is stored into the field, which holds its own
					// reference to it, so the local reference is deleted right afterwards even if
					// the store throws.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("json.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
			/// <summary>
			/// Hides the base class's class_ref, so code in this type gets the handle of the
			/// JsonRequestBuilder Java class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected JsonRequestBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "(Lcom/galritec/android/main/tools/networking/HttpClient;Ljava/lang/String;Ljava/lang/String;)V", "")]
			protected unsafe JsonRequestBuilder (global::Com.Galritec.Android.Main.Tools.Networking.HttpClient __self, string baseUrl, string json) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The enclosing HttpClient comes first, giving
				// "(Lcom/galritec/android/main/tools/networking/HttpClient;Ljava/lang/String;Ljava/lang/String;)V"
				// for this class.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";Ljava/lang/String;Ljava/lang/String;)V";

				// If a Java object is already bound to this wrapper, no second one is created.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Both strings become local references, which the finally block releases even when
				// construction fails.
				IntPtr native_baseUrl = JNIEnv.NewString (baseUrl);
				IntPtr native_json = JNIEnv.NewString (json);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					// A null enclosing client reaches the Java constructor as a null reference.
					__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					__args [1] = new JniArgumentValue (native_baseUrl);
					__args [2] = new JniArgumentValue (native_json);
					// The runtime type is passed so that a managed subclass is built as its own
					// registered Java class; this call only allocates the object.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					// The handle is bound before the Java constructor runs, so callbacks made
					// during construction can reach this peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_baseUrl);
					JNIEnv.DeleteLocalRef (native_json);
					// Keeps the enclosing client alive until its handle has been used; the strings
					// need no such guard because they were already turned into Java strings.
					GC.KeepAlive (__self);
				}
			}

			static Delegate cb_send;
#pragma warning disable 0169
			/// <summary>
			/// Creates the delegate for Java calls of send() once and reuses it afterwards.
			/// </summary>
			static Delegate GetSendHandler ()
			{
				if (cb_send == null)
					cb_send = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Send);
				return cb_send;
			}

			static void n_Send (IntPtr jnienv, IntPtr native__this)
			{
				// Resolves the managed peer without taking over the caller's reference and calls
				// the virtual Send, so a managed override runs.
				global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.JsonRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Send ();
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("send", "()V", "GetSendHandler")]
			public override unsafe void Send ()
			{
				// For this exact type the Java send() is called virtually; from a subclass's
				// base.Send it is called non-virtually, so control does not come back into the
				// override.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("send.()V", this, null);
			}

		}
	}
}
