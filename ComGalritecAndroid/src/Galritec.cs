/*
 * Exposes a Java class from an Android library to C# as a managed peer, forwarding its API
 * properties and methods across JNI. A single static _members table is built from the Java class
 * name. Every call path uses it to resolve and cache method and field IDs, keyed by
 * "name.signature" strings. Instance, Config, Initialize, SetCredentials and
 * EnableStagingRemoteLogs call Java statics. The remaining API members run on a peer object, which
 * callers outside the assembly obtain from Instance because the constructor is internal. Arguments
 * become JNI handles, local references created here are deleted in finally blocks, and managed
 * wrappers passed by handle are kept alive until the Java call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']"
	[global::Android.Runtime.Register ("com/galritec/android/Galritec", DoNotGenerateAcw=true)]
	public sealed class Galritec : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for the bound Java class, read from the peer-type entry in _members.
		/// Code in the same assembly can use it in raw JNI calls without looking the class up by
		/// name again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the member table for this type, so inherited operations
		/// resolve IDs against this Java class rather than a parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class this binding targets. The base class compares it, together with
		/// ThresholdType, against an instance's runtime type to choose between virtual and
		/// non-virtual dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type registered with _members, which is this class itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle, and transfer says whether that reference is handed
		/// to this peer and released, or left with the caller. Being internal, it cannot be called
		/// from outside the assembly, so external code gets instances from Instance or from the
		/// runtime mapping a returned handle.
		/// </summary>
		internal Galritec (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type. Each method or field ID is looked up by its key on first use and
		/// then cached, so a key that matches no Java member fails only when that member is first
		/// called, not at startup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/Galritec", typeof (Galritec));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='getApplicationContext' and count(parameter)=0]"
		public unsafe global::Android.Content.Context ApplicationContext {
			// Ties this getter to the Java method name and JNI signature;
			// "()Landroid/content/Context;" means no parameters and a Context result.
			[global::Android.Runtime.Register ("getApplicationContext", "()Landroid/content/Context;", "")]
			get {
				// The key must equal the Java name, a dot and the exact JNI signature, because
				// _members looks the method up by this string.
				const string __id = "getApplicationContext.()Landroid/content/Context;";
				try {
					// Dispatches virtually on this object's Java handle, passing null for the
					// argument pointer since the method takes no parameters, and yields a JNI
					// local reference.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// TransferLocalRef lets GetObject take over the local reference: it returns
					// the managed wrapper for that Java object, reusing one already registered,
					// and frees the local reference; a Java null gives null.
					return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='getConfig' and count(parameter)=0]"
		public static unsafe global::Com.Galritec.Android.GalritecConfig Config {
			[global::Android.Runtime.Register ("getConfig", "()Lcom/galritec/android/GalritecConfig;", "")]
			get {
				// Same key format as the instance getters; whether a call is static or instance is
				// decided by which _members table is used, not by the key.
				const string __id = "getConfig.()Lcom/galritec/android/GalritecConfig;";
				try {
					// Static call through the class's method ID with no instance handle, so Config
					// can be read without first fetching Instance.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// A null Java return becomes null here, so callers should check before use.
					return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.GalritecConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='getCurrentUserIdentifier' and count(parameter)=0]"
		public unsafe string CurrentUserIdentifier {
			[global::Android.Runtime.Register ("getCurrentUserIdentifier", "()Ljava/lang/String;", "")]
			get {
				// Key for a no-argument method returning java.lang.String.
				const string __id = "getCurrentUserIdentifier.()Ljava/lang/String;";
				try {
					// Runs on this peer's Java object, so the result reflects that object's state
					// at the moment of the call.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// GetString converts the returned java.lang.String into a .NET string and
					// frees the local reference; a Java null becomes a C# null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Galritec.Android.Galritec Instance {
			[global::Android.Runtime.Register ("getInstance", "()Lcom/galritec/android/Galritec;", "")]
			get {
				// Key for the static getter of the Java class's own instance.
				const string __id = "getInstance.()Lcom/galritec/android/Galritec;";
				try {
					// No managed caching: every read of Instance calls getInstance again. If Java
					// returns the same object each time, GetObject maps it to the same registered
					// wrapper; the shown code enforces no call order relative to Initialize.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// The returned handle is wrapped through the internal constructor path, since
					// no public constructor exists.
					return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Galritec> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='getTenantInfo' and count(parameter)=0]"
		public unsafe global::Com.Galritec.Android.Main.Common.TenantInfo TenantInfo {
			[global::Android.Runtime.Register ("getTenantInfo", "()Lcom/galritec/android/main/common/TenantInfo;", "")]
			get {
				// Result type TenantInfo lives in a sub-namespace; the JNI signature uses slashes
				// where C# uses dots.
				const string __id = "getTenantInfo.()Lcom/galritec/android/main/common/TenantInfo;";
				try {
					// Instance call returning a local reference that GetObject below takes over
					// and releases.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.TenantInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='getUserInfo' and count(parameter)=0]"
		public unsafe global::Com.Galritec.Android.Main.Common.UserInfo UserInfo {
			[global::Android.Runtime.Register ("getUserInfo", "()Lcom/galritec/android/main/common/UserInfo;", "")]
			get {
				// Key differs from the TenantInfo getter only in name and return type; both must
				// stay exact.
				const string __id = "getUserInfo.()Lcom/galritec/android/main/common/UserInfo;";
				try {
					// Like TenantInfo, a fresh JNI call on every read; hold the result if it is
					// used repeatedly.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.UserInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='getVisitorId' and count(parameter)=0]"
		public unsafe string VisitorId {
			[global::Android.Runtime.Register ("getVisitorId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getVisitorId.()Ljava/lang/String;";
				try {
					// Each read crosses JNI; nothing is stored on the managed side.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='enableStagingRemoteLogs' and count(parameter)=0]"
		[global::Android.Runtime.Register ("enableStagingRemoteLogs", "()V", "")]
		public static unsafe void EnableStagingRemoteLogs ()
		{
			// Static no-argument method returning void ("()V").
			const string __id = "enableStagingRemoteLogs.()V";
			try {
				// Null is passed as the argument pointer because there are no parameters; any Java
				// exception surfaces as a managed exception from this call.
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='initialize' and count(parameter)=2 and parameter[1][@type='android.app.Application'] and parameter[2][@type='com.galritec.android.GalritecConfig']]"
		[global::Android.Runtime.Register ("initialize", "(Landroid/app/Application;Lcom/galritec/android/GalritecConfig;)V", "")]
		public static unsafe void Initialize (global::Android.App.Application application, global::Com.Galritec.Android.GalritecConfig config)
		{
			// Two object parameters, Application then GalritecConfig, in this order; the argument
			// array below must follow it.
			const string __id = "initialize.(Landroid/app/Application;Lcom/galritec/android/GalritecConfig;)V";
			try {
				// The argument buffer lives on this method's stack frame and is valid only until
				// it returns, which suffices because the Java call finishes synchronously inside
				// the try.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null managed argument becomes IntPtr.Zero, which Java receives as null;
				// otherwise the wrapper's existing handle is passed without creating a new
				// reference, so nothing needs deleting afterward.
				__args [0] = new JniArgumentValue (application == null ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				// Same handling as application: null passes Java null, and the wrapper keeps
				// ownership of its handle.
				__args [1] = new JniArgumentValue (config == null ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				// Static call, so no instance handle is included.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Only raw handles reached Java, so without KeepAlive the GC could collect
				// application or config, and release their handles, while Java is still using
				// them.
				GC.KeepAlive (application);
				GC.KeepAlive (config);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='pushRequestDeviceToken' and count(parameter)=0]"
		[global::Android.Runtime.Register ("pushRequestDeviceToken", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void PushRequestDeviceToken ()
		{
			// Instance method with no parameters.
			const string __id = "pushRequestDeviceToken.()V";
			try {
				// Runs on this peer's Java object; null means no argument buffer.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='pushTokenStore' and count(parameter)=2 and parameter[1][@type='com.galritec.android.fenvevo.PushTokenType'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("pushTokenStore", "(Lcom/galritec/android/fenvevo/PushTokenType;Ljava/lang/String;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void PushTokenStore (global::Com.Galritec.Android.Fenvevo.PushTokenType type, string token)
		{
			// Parameter order is PushTokenType then String, matching the argument array below.
			const string __id = "pushTokenStore.(Lcom/galritec/android/fenvevo/PushTokenType;Ljava/lang/String;)V";
			// Creates a Java string local reference before the try, so the finally block only runs
			// once the handle exists; a null token gives IntPtr.Zero, which Java receives as null.
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// type is passed by its wrapper's existing handle, so unlike native_token it is
				// not deleted afterward.
				__args [0] = new JniArgumentValue (type == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				__args [1] = new JniArgumentValue (native_token);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Frees the JNI local reference created above; the Java method has already
				// returned, so it no longer needs the handle. Local references are limited, so
				// skipping this in a long loop could exhaust them.
				JNIEnv.DeleteLocalRef (native_token);
				// type is owned by its wrapper; KeepAlive only holds that wrapper until the Java
				// call has finished.
				global::System.GC.KeepAlive (type);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='pushTrackDismissed' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("pushTrackDismissed", "(I)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void PushTrackDismissed (int id)
		{
			// "(I)V" means one Java int parameter and no result.
			const string __id = "pushTrackDismissed.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is passed by value as a JNI jint; the managed side performs no range
				// check, so any int, including negatives, reaches Java unchanged.
				__args [0] = new JniArgumentValue (id);
				// Shares its shape with PushTrackOpen; only the method name in the key differs.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='pushTrackOpen' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("pushTrackOpen", "(I)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void PushTrackOpen (int id)
		{
			const string __id = "pushTrackOpen.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same pattern as PushTrackDismissed: the id is passed through untouched.
				__args [0] = new JniArgumentValue (id);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='pushUnregister' and count(parameter)=0]"
		[global::Android.Runtime.Register ("pushUnregister", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void PushUnregister ()
		{
			const string __id = "pushUnregister.()V";
			try {
				// No parameters, so no argument buffer is allocated.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='registerUser' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("registerUser", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void RegisterUser (string userId, string email)
		{
			// Both parameters are Java strings: userId first, then email.
			const string __id = "registerUser.(Ljava/lang/String;Ljava/lang/String;)V";
			// Both strings become local references before the try; either may be null, which
			// passes Java null for that argument.
			IntPtr native_userId = JNIEnv.NewString (userId);
			IntPtr native_email = JNIEnv.NewString (email);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_userId);
				__args [1] = new JniArgumentValue (native_email);
				// Argument order in the buffer must match the signature order, or the values would
				// be swapped on the Java side.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Both local references are freed after the call; the order of deletion does not
				// matter.
				JNIEnv.DeleteLocalRef (native_userId);
				JNIEnv.DeleteLocalRef (native_email);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='reportEvent' and count(parameter)=1 and parameter[1][@type='com.galritec.android.main.events.GalritecEvent']]"
		[global::Android.Runtime.Register ("reportEvent", "(Lcom/galritec/android/main/events/GalritecEvent;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void ReportEvent (global::Com.Galritec.Android.Main.Events.GalritecEvent galritecEvent)
		{
			// One of three reportEvent overloads. C# overload resolution picks the method, and the
			// signature in this key picks the matching Java overload.
			const string __id = "reportEvent.(Lcom/galritec/android/main/events/GalritecEvent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The event object is passed by its existing handle; a null galritecEvent passes
				// Java null.
				__args [0] = new JniArgumentValue (galritecEvent == null ? IntPtr.Zero : ((global::Java.Lang.Object) galritecEvent).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Holds the event wrapper until Java has finished with its handle.
				GC.KeepAlive (galritecEvent);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='reportEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("reportEvent", "(Ljava/lang/String;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void ReportEvent (string name)
		{
			// Same Java name as the other reportEvent overloads. Only the signature distinguishes
			// them, so keys must not be exchanged between overloads.
			const string __id = "reportEvent.(Ljava/lang/String;)V";
			// A null name passes Java null.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='reportEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map']]"
		[global::Android.Runtime.Register ("reportEvent", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void ReportEvent (string name, System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> parameters)
		{
			// Two parameters: a String and a java.util.Map.
			const string __id = "reportEvent.(Ljava/lang/String;Ljava/util/Map;)V";
			IntPtr native_name = JNIEnv.NewString (name);
			// Produces a JNI local reference to a java.util.Map for parameters; a null dictionary
			// gives IntPtr.Zero. Values must already be Java objects, so a C# number is wrapped
			// first: for example, {"price": new Java.Lang.Double(9.5)} reaches Java as a Map with
			// key "price".
			IntPtr native_parameters = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (parameters);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_parameters);
				// Both local references are valid for the whole call because they are only freed
				// in the finally below.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				// The map reference was created here like the string, so it is deleted the same
				// way.
				JNIEnv.DeleteLocalRef (native_parameters);
				// Keeps the managed dictionary reachable until the call returns, which matters
				// when it is itself backed by a Java object whose handle was passed.
				GC.KeepAlive (parameters);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='reportScreenVisit' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("reportScreenVisit", "(Ljava/lang/String;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void ReportScreenVisit (string screenName)
		{
			// Single-string overload of reportScreenVisit.
			const string __id = "reportScreenVisit.(Ljava/lang/String;)V";
			// A null screenName passes Java null.
			IntPtr native_screenName = JNIEnv.NewString (screenName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_screenName);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_screenName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='reportScreenVisit' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("reportScreenVisit", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void ReportScreenVisit (string screenName, string screenCategory)
		{
			// Two-string overload; screenCategory is the second argument.
			const string __id = "reportScreenVisit.(Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_screenName = JNIEnv.NewString (screenName);
			// screenCategory may be null independently of screenName.
			IntPtr native_screenCategory = JNIEnv.NewString (screenCategory);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_screenName);
				__args [1] = new JniArgumentValue (native_screenCategory);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Both local references are released whatever the Java call does, including when
				// it throws.
				JNIEnv.DeleteLocalRef (native_screenName);
				JNIEnv.DeleteLocalRef (native_screenCategory);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='seeInputFocus' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("seeInputFocus", "(Z)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void SeeInputFocus (bool hasFocus)
		{
			// "(Z)V" means one Java boolean parameter.
			const string __id = "seeInputFocus.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool becomes a JNI jboolean: true maps to 1, false to 0.
				__args [0] = new JniArgumentValue (hasFocus);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='seeIntent' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[global::Android.Runtime.Register ("seeIntent", "(Landroid/content/Intent;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void SeeIntent (global::Android.Content.Intent intent)
		{
			// Single-argument overload taking only an Intent.
			const string __id = "seeIntent.(Landroid/content/Intent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Intent is passed by its wrapper's handle; null passes Java null.
				__args [0] = new JniArgumentValue (intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Intent wrapper alive through the call.
				GC.KeepAlive (intent);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='seeIntent' and count(parameter)=2 and parameter[1][@type='android.content.Intent'] and parameter[2][@type='android.os.Bundle']]"
		[global::Android.Runtime.Register ("seeIntent", "(Landroid/content/Intent;Landroid/os/Bundle;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void SeeIntent (global::Android.Content.Intent intent, global::Android.OS.Bundle savedInstanceState)
		{
			// Two-argument overload that also takes a Bundle.
			const string __id = "seeIntent.(Landroid/content/Intent;Landroid/os/Bundle;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				// An Activity's Bundle is null on its first creation; that case passes Java null
				// here rather than failing.
				__args [1] = new JniArgumentValue (savedInstanceState == null ? IntPtr.Zero : ((global::Java.Lang.Object) savedInstanceState).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers are kept alive until Java has finished with their handles.
				GC.KeepAlive (intent);
				GC.KeepAlive (savedInstanceState);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='sendLocationUpdate' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
		[global::Android.Runtime.Register ("sendLocationUpdate", "(Landroid/location/Location;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void SendLocationUpdate (global::Android.Locations.Location location)
		{
			// Location parameter from the Android framework.
			const string __id = "sendLocationUpdate.(Landroid/location/Location;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passed by handle; null passes Java null.
				__args [0] = new JniArgumentValue (location == null ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Location wrapper alive through the call.
				GC.KeepAlive (location);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='setCredentials' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setCredentials", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void SetCredentials (string galritecCredentials, string fenvevoCredentials)
		{
			// Static, so it can be called before any instance has been fetched; the key holds two
			// String parameters.
			const string __id = "setCredentials.(Ljava/lang/String;Ljava/lang/String;)V";
			// Each credential string becomes a local reference; null values pass Java null for
			// that position.
			IntPtr native_galritecCredentials = JNIEnv.NewString (galritecCredentials);
			IntPtr native_fenvevoCredentials = JNIEnv.NewString (fenvevoCredentials);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_galritecCredentials);
				__args [1] = new JniArgumentValue (native_fenvevoCredentials);
				// Static call: no instance handle is passed.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Both strings' local references are deleted after the call.
				JNIEnv.DeleteLocalRef (native_galritecCredentials);
				JNIEnv.DeleteLocalRef (native_fenvevoCredentials);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='setCredentials' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setCredentials", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void SetCredentials (string galritecCredentials, string fenvevoCredentials, string preferenceCenterCredentials)
		{
			// Three-string overload; its third parameter is the only difference in the JNI key
			// from the two-string version.
			const string __id = "setCredentials.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_galritecCredentials = JNIEnv.NewString (galritecCredentials);
			IntPtr native_fenvevoCredentials = JNIEnv.NewString (fenvevoCredentials);
			// preferenceCenterCredentials is the third argument and may be null.
			IntPtr native_preferenceCenterCredentials = JNIEnv.NewString (preferenceCenterCredentials);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_galritecCredentials);
				__args [1] = new JniArgumentValue (native_fenvevoCredentials);
				__args [2] = new JniArgumentValue (native_preferenceCenterCredentials);
				// Same static dispatch as the two-argument overload, but with three arguments.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// All three local references are freed in the finally block.
				JNIEnv.DeleteLocalRef (native_galritecCredentials);
				JNIEnv.DeleteLocalRef (native_fenvevoCredentials);
				JNIEnv.DeleteLocalRef (native_preferenceCenterCredentials);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='setPushActionHandler' and count(parameter)=1 and parameter[1][@type='com.galritec.android.fenvevo.PushActionHandlerInterface']]"
		[global::Android.Runtime.Register ("setPushActionHandler", "(Lcom/galritec/android/fenvevo/PushActionHandlerInterface;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void SetPushActionHandler (global::Com.Galritec.Android.Fenvevo.IPushActionHandlerInterface handler)
		{
			// The Java parameter type is the interface PushActionHandlerInterface.
			const string __id = "setPushActionHandler.(Lcom/galritec/android/fenvevo/PushActionHandlerInterface;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object succeeds only when the handler instance also
				// derives from Java.Lang.Object; a C# class that implements the interface alone
				// makes this cast throw InvalidCastException before Java is called.
				__args [0] = new JniArgumentValue (handler == null ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Holds the handler wrapper only until setPushActionHandler returns.
				GC.KeepAlive (handler);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='setUserEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setUserEmail", "(Ljava/lang/String;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void SetUserEmail (string email)
		{
			// One String parameter.
			const string __id = "setUserEmail.(Ljava/lang/String;)V";
			// A null email passes Java null.
			IntPtr native_email = JNIEnv.NewString (email);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_email);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_email);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='setUserId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setUserId", "(Ljava/lang/String;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void SetUserId (string userId)
		{
			// One String parameter.
			const string __id = "setUserId.(Ljava/lang/String;)V";
			// A null userId passes Java null.
			IntPtr native_userId = JNIEnv.NewString (userId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userId);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Frees the local reference after the call.
				JNIEnv.DeleteLocalRef (native_userId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='signOutUser' and count(parameter)=0]"
		[global::Android.Runtime.Register ("signOutUser", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void SignOutUser ()
		{
			// No parameters.
			const string __id = "signOutUser.()V";
			try {
				// Runs on this peer's Java object with no argument buffer.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='trackEddystoneBeaconProximity' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Double']]"
		[global::Android.Runtime.Register ("trackEddystoneBeaconProximity", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Double;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void TrackEddystoneBeaconProximity (string hexNamespace, string hexInstance, global::Java.Lang.Double distanceMetres)
		{
			// Two Strings and a boxed java.lang.Double, in that order.
			const string __id = "trackEddystoneBeaconProximity.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Double;)V";
			IntPtr native_hexNamespace = JNIEnv.NewString (hexNamespace);
			// Both string parameters may be null independently.
			IntPtr native_hexInstance = JNIEnv.NewString (hexInstance);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_hexNamespace);
				__args [1] = new JniArgumentValue (native_hexInstance);
				// The distance is a Java.Lang.Double object rather than a C# double, so it can be
				// null; for example new Java.Lang.Double(2.5) is passed by handle as a Double of
				// 2.5.
				__args [2] = new JniArgumentValue (distanceMetres == null ? IntPtr.Zero : ((global::Java.Lang.Object) distanceMetres).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_hexNamespace);
				JNIEnv.DeleteLocalRef (native_hexInstance);
				// distanceMetres is owned by its wrapper and is kept alive rather than deleted.
				GC.KeepAlive (distanceMetres);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec']/method[@name='trackIBeaconProximity' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='com.galritec.android.Galritec.IBeaconProximity']]"
		[global::Android.Runtime.Register ("trackIBeaconProximity", "(Ljava/lang/String;IILcom/galritec/android/Galritec$IBeaconProximity;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic")]
		public unsafe void TrackIBeaconProximity (string uuid, int majorId, int minorId, global::Com.Galritec.Android.Galritec.IBeaconProximity proximity)
		{
			// The nested enum appears in the signature with "$", the JNI form of a nested class
			// name.
			const string __id = "trackIBeaconProximity.(Ljava/lang/String;IILcom/galritec/android/Galritec$IBeaconProximity;)V";
			// A null uuid passes Java null.
			IntPtr native_uuid = JNIEnv.NewString (uuid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_uuid);
				// majorId and minorId are passed by value as jints with no range check here.
				__args [1] = new JniArgumentValue (majorId);
				__args [2] = new JniArgumentValue (minorId);
				// proximity should be one of the enum peers from IBeaconProximity's static
				// properties, Values or ValueOf; null passes Java null.
				__args [3] = new JniArgumentValue (proximity == null ? IntPtr.Zero : ((global::Java.Lang.Object) proximity).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Only the string reference is deleted; proximity belongs to its wrapper.
				JNIEnv.DeleteLocalRef (native_uuid);
				GC.KeepAlive (proximity);
			}
		}

		/// <summary>
		/// Managed peer for the Java enum nested inside the Java class. It derives from
		/// Java.Lang.Enum and has only an internal constructor, so instances come from the Java
		/// constants.
		/// </summary>
		[global::Android.Runtime.Register ("com/galritec/android/Galritec$IBeaconProximity", DoNotGenerateAcw=true)]
		public sealed class IBeaconProximity : global::Java.Lang.Enum {

			/// <summary>
			/// JNI class handle of the nested enum, taken from its own member table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns the nested type's table, not the outer class's.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Reports the enum's Java class for the same dispatch choice made in the outer
				// class.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when the runtime wraps an enum constant returned from Java.
			/// </summary>
			internal IBeaconProximity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Separate lookup table keyed on the nested Java class name, so the enum's field and
			/// method IDs are cached apart from those of the outer class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/Galritec$IBeaconProximity", typeof (IBeaconProximity));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec.IBeaconProximity']/field[@name='FAR']"
			[global::Android.Runtime.Register ("FAR")]
			public static global::Com.Galritec.Android.Galritec.IBeaconProximity Far {
				// Each read fetches the static field again through JNI; GetObject maps it to the
				// registered wrapper for that Java constant.
				get {
					// Field keys are the field name, a dot, and the field's JNI type.
					const string __id = "FAR.Lcom/galritec/android/Galritec$IBeaconProximity;";
					// Returns a local reference that GetObject below takes over and frees.
					var __result = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Galritec.IBeaconProximity> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec.IBeaconProximity']/field[@name='IMMEDIATE']"
			[global::Android.Runtime.Register ("IMMEDIATE")]
			public static global::Com.Galritec.Android.Galritec.IBeaconProximity Immediate {
				get {
					// Same pattern as Far; only the field name differs.
					const string __id = "IMMEDIATE.Lcom/galritec/android/Galritec$IBeaconProximity;";
					var __result = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Galritec.IBeaconProximity> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec.IBeaconProximity']/field[@name='NEAR']"
			[global::Android.Runtime.Register ("NEAR")]
			public static global::Com.Galritec.Android.Galritec.IBeaconProximity Near {
				get {
					// Same pattern as Far; only the field name differs.
					const string __id = "NEAR.Lcom/galritec/android/Galritec$IBeaconProximity;";
					var __result = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Galritec.IBeaconProximity> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec.IBeaconProximity']/field[@name='UNKNOWN']"
			[global::Android.Runtime.Register ("UNKNOWN")]
			public static global::Com.Galritec.Android.Galritec.IBeaconProximity Unknown {
				get {
					// Same pattern as Far; only the field name differs.
					const string __id = "UNKNOWN.Lcom/galritec/android/Galritec$IBeaconProximity;";
					var __result = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Galritec.IBeaconProximity> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec.IBeaconProximity']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/galritec/android/Galritec$IBeaconProximity;", "")]
			public static unsafe global::Com.Galritec.Android.Galritec.IBeaconProximity ValueOf (string name)
			{
				// Wraps the Java enum's standard valueOf.
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/galritec/android/Galritec$IBeaconProximity;";
				// The name must match a Java constant exactly: "NEAR" resolves, while "Near" makes
				// Java throw IllegalArgumentException, and a null name makes it throw
				// NullPointerException; both surface as managed exceptions.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Static call with the name as its only argument.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Galritec.IBeaconProximity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the name string after the lookup, including when valueOf throws.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android']/class[@name='Galritec.IBeaconProximity']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/galritec/android/Galritec$IBeaconProximity;", "")]
			public static unsafe global::Com.Galritec.Android.Galritec.IBeaconProximity[] Values ()
			{
				// The "[L...;" in the signature marks an array of the enum type.
				const string __id = "values.()[Lcom/galritec/android/Galritec$IBeaconProximity;";
				try {
					// Static call with no arguments.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray converts the returned Java array into a managed array, wrapping
					// each element as IBeaconProximity and freeing the local reference; the
					// elements follow the order Java's values() returns.
					return (global::Com.Galritec.Android.Galritec.IBeaconProximity[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Galritec.Android.Galritec.IBeaconProximity));
				} finally {
				}
			}

		}
	}
}
