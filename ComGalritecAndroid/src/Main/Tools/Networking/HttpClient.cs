/*
 * Lets managed code use the Java HttpClient class. The static Instance property returns the object
 * from the Java getInstance(). The two request factories, GetObject and PostJson, each return a
 * RequestBuilder, which is then configured and sent through the builder's own methods. Each
 * factory turns its arguments into JNI references, calls the Java method through the shared
 * _members table and wraps the returned builder. The matching static n_ methods carry calls from
 * Java back into the managed methods, so a managed subclass's overrides are used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Tools.Networking {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.tools.networking']/class[@name='HttpClient']"
	[global::Android.Runtime.Register ("com/galritec/android/main/tools/networking/HttpClient", DoNotGenerateAcw=true)]
	public partial class HttpClient : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI lookups for the Java HttpClient class; Instance, GetObject and PostJson
		/// resolve their Java methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/tools/networking/HttpClient", typeof (HttpClient));

		/// <summary>
		/// JNI handle of the Java HttpClient class; the nested builders hide their own class_ref
		/// members from this one.
		/// </summary>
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

		/// <summary>
		/// Only wraps an existing Java object; no constructor in this class creates a new Java
		/// HttpClient, and Instance is how this class offers to obtain one.
		/// </summary>
		protected HttpClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public static unsafe global::Com.Galritec.Android.Main.Tools.Networking.HttpClient Instance {
			[global::Android.Runtime.Register ("getInstance", "()Lcom/galritec/android/main/tools/networking/HttpClient;", "")]
			get {
				// Each read makes a new static JNI call to getInstance(); no result is cached on
				// the managed side.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/galritec/android/main/tools/networking/HttpClient;", null);
				// The wrapper takes over the returned local reference; Java.Lang.Object.GetObject
				// is written out in full because HttpClient declares its own GetObject method.
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getObject_Ljava_lang_String_Ljava_lang_Class_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for Java calls of getObject on first use and reuses it afterwards.
		/// </summary>
		static Delegate GetGetObject_Ljava_lang_String_Ljava_lang_Class_Handler ()
		{
			if (cb_getObject_Ljava_lang_String_Ljava_lang_Class_ == null)
				cb_getObject_Ljava_lang_String_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetObject_Ljava_lang_String_Ljava_lang_Class_);
			return cb_getObject_Ljava_lang_String_Ljava_lang_Class_;
		}

		/// <summary>
		/// Java-side entry point: the URL and Class arguments are wrapped without taking over
		/// Java's references, the virtual managed GetObject runs, and its builder goes back to Java
		/// as a new local reference.
		/// </summary>
		static IntPtr n_GetObject_Ljava_lang_String_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_baseUrl, IntPtr native_objectType)
		{
			global::Com.Galritec.Android.Main.Tools.Networking.HttpClient __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string baseUrl = JNIEnv.GetString (native_baseUrl, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class objectType = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_objectType, JniHandleOwnership.DoNotTransfer);
			global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder __ret = __this.GetObject (baseUrl, objectType);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getObject", "(Ljava/lang/String;Ljava/lang/Class;)Lcom/galritec/android/main/tools/networking/HttpClient$RequestBuilder;", "GetGetObject_Ljava_lang_String_Ljava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public virtual unsafe global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder GetObject (string baseUrl, global::Java.Lang.Class objectType)
		{
			// The URL string becomes a local reference, released in finally even if the Java call
			// throws.
			IntPtr native_baseUrl = JNIEnv.NewString (baseUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_baseUrl);
				// A null objectType reaches Java as a null reference.
				__args [1] = new JniArgumentValue (objectType == null ? IntPtr.Zero : ((global::Java.Lang.Object) objectType).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getObject.(Ljava/lang/String;Ljava/lang/Class;)Lcom/galritec/android/main/tools/networking/HttpClient$RequestBuilder;", this, __args);
				// The wrapper takes over the returned builder's local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_baseUrl);
				// Keeps the Class wrapper reachable until Java has used its handle.
				GC.KeepAlive (objectType);
			}
		}

		static Delegate cb_postJson_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for Java calls of postJson.
		/// </summary>
		static Delegate GetPostJson_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_postJson_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_postJson_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_PostJson_Ljava_lang_String_Ljava_lang_String_);
			return cb_postJson_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies both Java strings into managed strings, calls the virtual PostJson and returns
		/// its builder to Java as a new local reference.
		/// </summary>
		static IntPtr n_PostJson_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_baseUrl, IntPtr native_json)
		{
			global::Com.Galritec.Android.Main.Tools.Networking.HttpClient __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string baseUrl = JNIEnv.GetString (native_baseUrl, JniHandleOwnership.DoNotTransfer);
			string json = JNIEnv.GetString (native_json, JniHandleOwnership.DoNotTransfer);
			global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder __ret = __this.PostJson (baseUrl, json);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("postJson", "(Ljava/lang/String;Ljava/lang/String;)Lcom/galritec/android/main/tools/networking/HttpClient$RequestBuilder;", "GetPostJson_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder PostJson (string baseUrl, string json)
		{
			// Both strings become local references, which the finally block frees even if the Java
			// call throws.
			IntPtr native_baseUrl = JNIEnv.NewString (baseUrl);
			IntPtr native_json = JNIEnv.NewString (json);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_baseUrl);
				__args [1] = new JniArgumentValue (native_json);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("postJson.(Ljava/lang/String;Ljava/lang/String;)Lcom/galritec/android/main/tools/networking/HttpClient$RequestBuilder;", this, __args);
				// The returned builder is wrapped as the abstract RequestBuilder type, taking over
				// Java's local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_baseUrl);
				JNIEnv.DeleteLocalRef (native_json);
			}
		}
	}
}
