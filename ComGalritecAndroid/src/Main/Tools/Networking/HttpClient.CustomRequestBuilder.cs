/*
 * Lets managed code create and drive the Java inner class HttpClient$CustomRequestBuilder, a
 * concrete RequestBuilder whose Java constructor takes the enclosing HttpClient, a base URL and a
 * Java Class. Creating one first allocates the Java object, then binds it to this wrapper, then
 * runs the Java constructor. Send calls from managed code into Java. n_Send carries a Java call of
 * send() back into the managed Send, so a managed subclass's override also runs. Every member
 * looks up the Java class and methods through the shared static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Tools.Networking {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.tools.networking']/class[@name='HttpClient.CustomRequestBuilder']"
	public partial class HttpClient : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("com/galritec/android/main/tools/networking/HttpClient$CustomRequestBuilder", DoNotGenerateAcw=true)]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public class CustomRequestBuilder : global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder {
			// Holds the cached JNI class and method lookups for the Java class named here.
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/tools/networking/HttpClient$CustomRequestBuilder", typeof (CustomRequestBuilder));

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

			// Wraps an existing Java object instead of creating one; transfer says whether this
			// wrapper takes over the given reference.
			protected CustomRequestBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "(Lcom/galritec/android/main/tools/networking/HttpClient;Ljava/lang/String;Ljava/lang/Class;)V", "")]
			protected unsafe CustomRequestBuilder (global::Com.Galritec.Android.Main.Tools.Networking.HttpClient __self, string baseUrl, global::Java.Lang.Class typeToParse) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The Java constructor takes the enclosing HttpClient as its first argument. For
				// this class the signature becomes
				// "(Lcom/galritec/android/main/tools/networking/HttpClient;Ljava/lang/String;Ljava/lang/Class;)V".
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";Ljava/lang/String;Ljava/lang/Class;)V";

				// If a Java object is already bound to this wrapper, the method returns without
				// creating a second Java instance.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// The managed string becomes a JNI local reference, which the finally block
				// releases whether or not construction throws.
				IntPtr native_baseUrl = JNIEnv.NewString (baseUrl);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					__args [1] = new JniArgumentValue (native_baseUrl);
					__args [2] = new JniArgumentValue (typeToParse == null ? IntPtr.Zero : ((global::Java.Lang.Object) typeToParse).Handle);
					// The runtime type is passed so that a managed subclass is built as the Java
					// class registered for it; this step only allocates the object.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					// The handle is bound before the Java constructor runs, so callbacks made by
					// that constructor can already find this managed peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_baseUrl);
					// Keeps both managed wrappers reachable until the JNI call has finished using
					// their handles.
					GC.KeepAlive (__self);
					GC.KeepAlive (typeToParse);
				}
			}

			static Delegate cb_send;
#pragma warning disable 0169
			// Builds the delegate for Java-to-managed send() calls on first request and reuses it
			// afterwards; the Register attribute on Send names this method.
			static Delegate GetSendHandler ()
			{
				if (cb_send == null)
					cb_send = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Send);
				return cb_send;
			}
#pragma warning restore 0169

			static void n_Send (IntPtr jnienv, IntPtr native__this)
			{
				// Finds the managed peer without taking over the caller's reference, then calls
				// the virtual Send so that an override runs.
				global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.CustomRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Send ();
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("send", "()V", "GetSendHandler")]
			public override unsafe void Send ()
			{
				// For this exact type the Java send() is called virtually; when a managed subclass
				// calls base.Send, the helper calls the Java method non-virtually, so control does
				// not loop back into the override.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("send.()V", this, null);
			}

		}
	}
}
