/*
 * Lets managed code work with the abstract Java class HttpClient$RequestBuilder, the declared
 * return type of HttpClient's request factories. It exposes the Java fields baseUrl and url as
 * properties and binds the calls destination, errorListener and successListener, each of which
 * returns a RequestBuilder wrapper on which the next call can be made. send is abstract here; the
 * subclasses and RequestBuilderInvoker supply it. Each Java method has a static n_ entry point
 * with a cached delegate, so a Java call on a managed subclass reaches its override. The instance
 * methods go the other way, from managed code into Java, through the shared _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Tools.Networking {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.tools.networking']/class[@name='HttpClient.RequestBuilder']"
	public partial class HttpClient : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("com/galritec/android/main/tools/networking/HttpClient$RequestBuilder", DoNotGenerateAcw=true)]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public abstract class RequestBuilder : global::Java.Lang.Object {
			// Holds the JNI lookups for the Java RequestBuilder class; the properties and methods
			// of this type use it.
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/tools/networking/HttpClient$RequestBuilder", typeof (RequestBuilder));

			// Abstract here, so each concrete builder and the Invoker must supply a Send bound to
			// the Java send().
			[global::Android.Runtime.Register ("send", "()V", "GetSendHandler")]
			public abstract void Send ();

			[global::Android.Runtime.Register ("baseUrl")]
			protected string BaseUrl {
				get {
					// The field read returns a local reference, which GetString converts and
					// releases.
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("baseUrl.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// The new value becomes a temporary Java string; once it is stored into the
					// field, the field keeps its own reference, so the local one is freed in
					// finally.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("baseUrl.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[global::Android.Runtime.Register ("url")]
			protected string Url {
				get {
					// Same field access as BaseUrl, on the Java field url; nothing in this class
					// ties the two values together.
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("url.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("url.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
			// JNI handle of the Java RequestBuilder class; JsonRequestBuilder and
			// CustomRequestBuilder hide it with their own class handles.
			internal static IntPtr class_ref {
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

			// Wraps an existing Java object; subclasses and RequestBuilderInvoker use this to
			// attach to a given handle.
			protected RequestBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
			protected unsafe RequestBuilder (string baseUrl) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// This signature has no enclosing HttpClient argument, unlike the constructors of
				// the two concrete builders.
				const string __id = "(Ljava/lang/String;)V";

				// If a Java object is already bound, the method returns without creating another.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				IntPtr native_baseUrl = JNIEnv.NewString (baseUrl);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_baseUrl);
					// The runtime type picks the Java class to allocate, so a managed subclass
					// gets its own registered Java class; the Java constructor runs only in
					// FinishCreateInstance.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					// The handle is bound first, so calls back from the Java constructor can find
					// this managed peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// The local string reference is released whether or not construction
					// succeeded.
					JNIEnv.DeleteLocalRef (native_baseUrl);
				}
			}

			static Delegate cb_destination_Ljava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
			// Builds the delegate for Java calls of destination once and caches it in the static
			// field above.
			static Delegate GetDestination_Ljava_lang_String_arrayLjava_lang_Object_Handler ()
			{
				if (cb_destination_Ljava_lang_String_arrayLjava_lang_Object_ == null)
					cb_destination_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Destination_Ljava_lang_String_arrayLjava_lang_Object_);
				return cb_destination_Ljava_lang_String_arrayLjava_lang_Object_;
			}

			// Java-side entry point: the Java arguments are copied into a managed string and array
			// without taking over Java's references, the managed Destination runs, and the result
			// goes back to Java.
			static IntPtr n_Destination_Ljava_lang_String_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_urlComponentsPattern, IntPtr native_urlComponents)
			{
				global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string urlComponentsPattern = JNIEnv.GetString (native_urlComponentsPattern, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object[] urlComponents = (global::Java.Lang.Object[]) JNIEnv.GetArray (native_urlComponents, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
				global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder __ret = __this.Destination (urlComponentsPattern, urlComponents);
				// Changes the managed method made to the array elements are copied back into the
				// Java array, but only when Java passed a non-null array.
				if (urlComponents != null)
					JNIEnv.CopyArray (urlComponents, native_urlComponents);
				// The result is returned as a new local reference, which passes to the Java
				// caller.
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("destination", "(Ljava/lang/String;[Ljava/lang/Object;)Lcom/galritec/android/main/tools/networking/HttpClient$RequestBuilder;", "GetDestination_Ljava_lang_String_arrayLjava_lang_Object_Handler")]
			public virtual unsafe global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder Destination (string urlComponentsPattern, params global::Java.Lang.Object[] urlComponents)
			{
				// Both arguments become local references for the call; the Java array holds copies
				// of the managed elements' handles.
				IntPtr native_urlComponentsPattern = JNIEnv.NewString (urlComponentsPattern);
				IntPtr native_urlComponents = JNIEnv.NewArray (urlComponents);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_urlComponentsPattern);
					__args [1] = new JniArgumentValue (native_urlComponents);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("destination.(Ljava/lang/String;[Ljava/lang/Object;)Lcom/galritec/android/main/tools/networking/HttpClient$RequestBuilder;", this, __args);
					// The wrapper takes over the returned builder's local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_urlComponentsPattern);
					// For example, Destination(pattern) with no further arguments receives an
					// empty managed array, not null, under the params rules, so a zero-length Java
					// array is made and this branch still runs; only an explicit null array skips
					// it.
					if (urlComponents != null) {
						// Copies the elements back from Java so changes made by the Java method
						// appear in the caller's array before the local array reference is freed.
						JNIEnv.CopyArray (native_urlComponents, urlComponents);
						JNIEnv.DeleteLocalRef (native_urlComponents);
					}
					// Keeps the managed array and its elements alive until the JNI call and the
					// copy-back have finished.
					GC.KeepAlive (urlComponents);
				}
			}

			static Delegate cb_errorListener_Lcom_galritec_android_main_tools_networking_HttpClient_ErrorListener_;
#pragma warning disable 0169
			// Builds the delegate for Java calls of errorListener once and reuses it.
			static Delegate GetErrorListener_Lcom_galritec_android_main_tools_networking_HttpClient_ErrorListener_Handler ()
			{
				if (cb_errorListener_Lcom_galritec_android_main_tools_networking_HttpClient_ErrorListener_ == null)
					cb_errorListener_Lcom_galritec_android_main_tools_networking_HttpClient_ErrorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ErrorListener_Lcom_galritec_android_main_tools_networking_HttpClient_ErrorListener_);
				return cb_errorListener_Lcom_galritec_android_main_tools_networking_HttpClient_ErrorListener_;
			}

			static IntPtr n_ErrorListener_Lcom_galritec_android_main_tools_networking_HttpClient_ErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorListener)
			{
				global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java listener is resolved to a managed IErrorListener without taking over
				// Java's reference; the interface's Register attribute names the Invoker used when
				// the object has no managed peer.
				global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.IErrorListener errorListener = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.IErrorListener> (native_errorListener, JniHandleOwnership.DoNotTransfer);
				global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder __ret = __this.ErrorListener (errorListener);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("errorListener", "(Lcom/galritec/android/main/tools/networking/HttpClient$ErrorListener;)Lcom/galritec/android/main/tools/networking/HttpClient$RequestBuilder;", "GetErrorListener_Lcom_galritec_android_main_tools_networking_HttpClient_ErrorListener_Handler")]
			public virtual unsafe global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder ErrorListener (global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.IErrorListener errorListener)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null listener reaches Java as null; any other listener is cast to
					// Java.Lang.Object to get its handle, so an implementation must derive from
					// it, as IErrorListenerImplementor does.
					__args [0] = new JniArgumentValue (errorListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorListener).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("errorListener.(Lcom/galritec/android/main/tools/networking/HttpClient$ErrorListener;)Lcom/galritec/android/main/tools/networking/HttpClient$RequestBuilder;", this, __args);
					// The wrapper takes over the local reference to the builder that Java returns.
					return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the listener wrapper alive until Java has received its handle.
					GC.KeepAlive (errorListener);
				}
			}

			static Delegate cb_send;
#pragma warning disable 0169
			// Creates the delegate for Java calls of send() on first use and then reuses the
			// cached one.
			static Delegate GetSendHandler ()
			{
				if (cb_send == null)
					cb_send = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Send);
				return cb_send;
			}

			static void n_Send (IntPtr jnienv, IntPtr native__this)
			{
				// Send is abstract here, so calling it on the resolved managed peer runs the
				// concrete type's override.
				global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Send ();
			}
#pragma warning restore 0169

			static Delegate cb_successListener_Lcom_galritec_android_main_tools_networking_HttpClient_SuccessListener_;
#pragma warning disable 0169
			// Builds the delegate for Java calls of successListener once and caches it.
			static Delegate GetSuccessListener_Lcom_galritec_android_main_tools_networking_HttpClient_SuccessListener_Handler ()
			{
				if (cb_successListener_Lcom_galritec_android_main_tools_networking_HttpClient_SuccessListener_ == null)
					cb_successListener_Lcom_galritec_android_main_tools_networking_HttpClient_SuccessListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SuccessListener_Lcom_galritec_android_main_tools_networking_HttpClient_SuccessListener_);
				return cb_successListener_Lcom_galritec_android_main_tools_networking_HttpClient_SuccessListener_;
			}

			static IntPtr n_SuccessListener_Lcom_galritec_android_main_tools_networking_HttpClient_SuccessListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_successListener)
			{
				global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Resolves the Java listener to a managed ISuccessListener; when the object has no
				// managed peer, ISuccessListenerInvoker wraps it, as the interface's Register
				// attribute names.
				global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.ISuccessListener successListener = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.ISuccessListener> (native_successListener, JniHandleOwnership.DoNotTransfer);
				global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder __ret = __this.SuccessListener (successListener);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("successListener", "(Lcom/galritec/android/main/tools/networking/HttpClient$SuccessListener;)Lcom/galritec/android/main/tools/networking/HttpClient$RequestBuilder;", "GetSuccessListener_Lcom_galritec_android_main_tools_networking_HttpClient_SuccessListener_Handler")]
			public virtual unsafe global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder SuccessListener (global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.ISuccessListener successListener)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes a Java null; otherwise the listener is cast to Java.Lang.Object
					// for its handle, so implementations must derive from it.
					__args [0] = new JniArgumentValue (successListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) successListener).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("successListener.(Lcom/galritec/android/main/tools/networking/HttpClient$SuccessListener;)Lcom/galritec/android/main/tools/networking/HttpClient$RequestBuilder;", this, __args);
					// The wrapper takes over the returned builder's local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the listener reachable until the Java call has taken its handle.
					GC.KeepAlive (successListener);
				}
			}

		}
	}
}
