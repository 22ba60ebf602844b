/*
 * Wraps the Java builder that assembles an EventHandlerFactory in fixed stages. The builder class
 * implements every stage interface, and each setter's return type names the next stage: UserInfo
 * gives IHttpClientStep, HttpClient gives IMaximumBufferSizeStep, MaximumBufferSize gives
 * IOptistreamDbHelperStep, OptistreamDbHelper gives ILifecycleObserverStep, LifecycleObserver
 * gives IContextStep, Context gives IBuild, and Build yields the factory. Callers that follow the
 * returned interfaces are led through that order. Every setter and Build forwards to the Java
 * method through the static _members table, keyed by method name and JNI signature. Each
 * Get...Handler and n_ pair carries the reverse path, from Java into a managed subclass override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Common {

	public partial class EventHandlerFactory {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='EventHandlerFactory.Builder']"
	[global::Android.Runtime.Register ("com/galritec/android/main/common/EventHandlerFactory$Builder", DoNotGenerateAcw=true)]
	public partial class Builder : global::Java.Lang.Object, global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IBuild, global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IContextStep, global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IHttpClientStep, global::Com.Galritec.Android.Main.Common.EventHandlerFactory.ILifecycleObserverStep, global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IMaximumBufferSizeStep, global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IOptistreamDbHelperStep, global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IUserInfoStep {
		/// <summary>
		/// Java class handle of the builder, taken from _members; `new` hides the class_ref
		/// inherited from Java.Lang.Object, so code in this type refers to the builder class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification="Type is referenced from metadata.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification="Type is referenced from metadata.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Unlike the invokers, the threshold class here is the fixed builder class from
			// _members rather than a class looked up per instance.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification="Type is referenced from metadata.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java builder that already exists; transfer decides whether this wrapper takes
		/// over the given reference or only borrows it.
		/// </summary>
		protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='EventHandlerFactory.Builder']/constructor[@name='EventHandlerFactory.Builder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle at this point means a peer was already attached, as when the Java
			// side creates the object and activates the managed one, so a second Java object must
			// not be created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			// GetType() rather than typeof(Builder) lets a managed subclass get its own Java peer
			// class instead of the plain builder class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// SetHandle takes ownership of the new local reference; FinishCreateInstance then
			// completes construction with the no-argument "()V" constructor.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate? cb_build;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the native callback bound to build() for the case where a managed subclass
		/// overrides Build; it is created once and kept in cb_build.
		/// </summary>
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
			return cb_build;
		}

		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI caller still owns native__this and the wrapper only
			// borrows it.
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory.Builder? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='EventHandlerFactory.Builder']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Lcom/galritec/android/main/common/EventHandlerFactory;", "GetBuildHandler")]
		public virtual unsafe global::Com.Galritec.Android.Main.Common.EventHandlerFactory? Build ()
		{
			// A null argument pointer is passed because build() takes no parameters; the returned
			// local reference goes to the factory wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.EventHandlerFactory> (_members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lcom/galritec/android/main/common/EventHandlerFactory;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_context_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for context(), built on first request and cached like the others.
		/// </summary>
		static Delegate GetContext_Landroid_content_Context_Handler ()
		{
			if (cb_context_Landroid_content_Context_ == null)
				cb_context_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Context_Landroid_content_Context_);
			return cb_context_Landroid_content_Context_;
		}

		/// <summary>
		/// Reverse path for context(): the builder handle and the context handle are both borrowed,
		/// and the managed Context result goes back as a new local reference.
		/// </summary>
		static IntPtr n_Context_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory.Builder? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Context (context));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='EventHandlerFactory.Builder']/method[@name='context' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("context", "(Landroid/content/Context;)Lcom/galritec/android/main/common/EventHandlerFactory$Build;", "GetContext_Landroid_content_Context_Handler")]
		public virtual unsafe global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IBuild? Context (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent as a null JNI reference instead of throwing on the
				// managed side.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The key string must match the Java method's name and signature exactly; a
				// changed return type in the string makes the method lookup fail at call time.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("context.(Landroid/content/Context;)Lcom/galritec/android/main/common/EventHandlerFactory$Build;", this, __args);
				// If Java returns null, GetObject yields null, so the caller sees a null IBuild
				// rather than an exception.
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IBuild> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed Context wrapper reachable until the Java call returns, so the
				// collector cannot finalize it and release its handle while Java still uses the
				// argument.
				global::System.GC.KeepAlive (context);
			}
		}

		static Delegate? cb_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_;
#pragma warning disable 0169
		static Delegate GetHttpClient_Lcom_galritec_android_main_tools_networking_HttpClient_Handler ()
		{
			if (cb_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_ == null)
				cb_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_HttpClient_Lcom_galritec_android_main_tools_networking_HttpClient_);
			return cb_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_;
		}

		/// <summary>
		/// The HttpClient argument is the library's Com.Galritec.Android.Main.Tools.Networking
		/// type, not System.Net.Http.HttpClient.
		/// </summary>
		static IntPtr n_HttpClient_Lcom_galritec_android_main_tools_networking_HttpClient_ (IntPtr jnienv, IntPtr native__this, IntPtr native_httpClient)
		{
			// Both handles arrive borrowed from the JNI caller, so neither wrapper may free them.
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory.Builder? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galritec.Android.Main.Tools.Networking.HttpClient? httpClient = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient> (native_httpClient, JniHandleOwnership.DoNotTransfer);
			// The next stage returned by the managed HttpClient becomes a new local reference for
			// Java.
			return JNIEnv.ToLocalJniHandle (__this.HttpClient (httpClient));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='EventHandlerFactory.Builder']/method[@name='httpClient' and count(parameter)=1 and parameter[1][@type='com.galritec.android.main.tools.networking.HttpClient']]"
		[Register ("httpClient", "(Lcom/galritec/android/main/tools/networking/HttpClient;)Lcom/galritec/android/main/common/EventHandlerFactory$MaximumBufferSizeStep;", "GetHttpClient_Lcom_galritec_android_main_tools_networking_HttpClient_Handler")]
		public virtual unsafe global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IMaximumBufferSizeStep? HttpClient (global::Com.Galritec.Android.Main.Tools.Networking.HttpClient? httpClient)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null httpClient becomes a null JNI reference; the handle is read from the
				// wrapper here, so the finally block keeps that wrapper alive through the call.
				__args [0] = new JniArgumentValue ((httpClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) httpClient).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("httpClient.(Lcom/galritec/android/main/tools/networking/HttpClient;)Lcom/galritec/android/main/common/EventHandlerFactory$MaximumBufferSizeStep;", this, __args);
				// The returned stage wrapper owns the call's local reference from now on.
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IMaximumBufferSizeStep> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (httpClient);
			}
		}

		static Delegate? cb_lifecycleObserver_Lcom_galritec_android_main_common_LifecycleObserver_;
#pragma warning disable 0169
		static Delegate GetLifecycleObserver_Lcom_galritec_android_main_common_LifecycleObserver_Handler ()
		{
			if (cb_lifecycleObserver_Lcom_galritec_android_main_common_LifecycleObserver_ == null)
				cb_lifecycleObserver_Lcom_galritec_android_main_common_LifecycleObserver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_LifecycleObserver_Lcom_galritec_android_main_common_LifecycleObserver_);
			return cb_lifecycleObserver_Lcom_galritec_android_main_common_LifecycleObserver_;
		}

		/// <summary>
		/// Reverse path for lifecycleObserver(): the observer handle is borrowed, and the
		/// IContextStep result goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_LifecycleObserver_Lcom_galritec_android_main_common_LifecycleObserver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lifecycleObserver)
		{
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory.Builder? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galritec.Android.Main.Common.LifecycleObserver? lifecycleObserver = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.LifecycleObserver> (native_lifecycleObserver, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LifecycleObserver (lifecycleObserver));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='EventHandlerFactory.Builder']/method[@name='lifecycleObserver' and count(parameter)=1 and parameter[1][@type='com.galritec.android.main.common.LifecycleObserver']]"
		[Register ("lifecycleObserver", "(Lcom/galritec/android/main/common/LifecycleObserver;)Lcom/galritec/android/main/common/EventHandlerFactory$ContextStep;", "GetLifecycleObserver_Lcom_galritec_android_main_common_LifecycleObserver_Handler")]
		public virtual unsafe global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IContextStep? LifecycleObserver (global::Com.Galritec.Android.Main.Common.LifecycleObserver? lifecycleObserver)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null rule as the other object setters: a null observer is passed to Java as
				// a null reference.
				__args [0] = new JniArgumentValue ((lifecycleObserver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lifecycleObserver).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("lifecycleObserver.(Lcom/galritec/android/main/common/LifecycleObserver;)Lcom/galritec/android/main/common/EventHandlerFactory$ContextStep;", this, __args);
				// The returned IContextStep leads to Context, the last setter before Build.
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IContextStep> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds the observer wrapper until Java has finished with the argument.
				global::System.GC.KeepAlive (lifecycleObserver);
			}
		}

		static Delegate? cb_maximumBufferSize_I;
#pragma warning disable 0169
		static Delegate GetMaximumBufferSize_IHandler ()
		{
			if (cb_maximumBufferSize_I == null)
				cb_maximumBufferSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_MaximumBufferSize_I);
			return cb_maximumBufferSize_I;
		}

		/// <summary>
		/// The int arrives by value from JNI and goes straight to the managed override; for example
		/// a Java call with 4096 reaches MaximumBufferSize as 4096.
		/// </summary>
		static IntPtr n_MaximumBufferSize_I (IntPtr jnienv, IntPtr native__this, int maximumBufferSize)
		{
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory.Builder? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MaximumBufferSize (maximumBufferSize));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='EventHandlerFactory.Builder']/method[@name='maximumBufferSize' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("maximumBufferSize", "(I)Lcom/galritec/android/main/common/EventHandlerFactory$OptistreamDbHelperStep;", "GetMaximumBufferSize_IHandler")]
		public virtual unsafe global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IOptistreamDbHelperStep? MaximumBufferSize (int maximumBufferSize)
		{
			// There is no try/finally here: the only argument is an int copied into the buffer, so
			// no wrapper has to be kept alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Java int and C# int are both 32-bit signed, so the value passes unchanged;
			// MaximumBufferSize(1024) sends jint 1024.
			__args [0] = new JniArgumentValue (maximumBufferSize);
			// The local reference for the IOptistreamDbHelperStep result is handed to its wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IOptistreamDbHelperStep> (_members.InstanceMethods.InvokeVirtualObjectMethod ("maximumBufferSize.(I)Lcom/galritec/android/main/common/EventHandlerFactory$OptistreamDbHelperStep;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_optistreamDbHelper_Lcom_galritec_android_optistream_OptistreamDbHelper_;
#pragma warning disable 0169
		static Delegate GetOptistreamDbHelper_Lcom_galritec_android_optistream_OptistreamDbHelper_Handler ()
		{
			if (cb_optistreamDbHelper_Lcom_galritec_android_optistream_OptistreamDbHelper_ == null)
				cb_optistreamDbHelper_Lcom_galritec_android_optistream_OptistreamDbHelper_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OptistreamDbHelper_Lcom_galritec_android_optistream_OptistreamDbHelper_);
			return cb_optistreamDbHelper_Lcom_galritec_android_optistream_OptistreamDbHelper_;
		}

		/// <summary>
		/// Reverse path for optistreamDbHelper(): the helper handle is borrowed from the caller and
		/// never freed here.
		/// </summary>
		static IntPtr n_OptistreamDbHelper_Lcom_galritec_android_optistream_OptistreamDbHelper_ (IntPtr jnienv, IntPtr native__this, IntPtr native_optistreamDbHelper)
		{
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory.Builder? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galritec.Android.Optistream.OptistreamDbHelper? optistreamDbHelper = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Optistream.OptistreamDbHelper> (native_optistreamDbHelper, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OptistreamDbHelper (optistreamDbHelper));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='EventHandlerFactory.Builder']/method[@name='optistreamDbHelper' and count(parameter)=1 and parameter[1][@type='com.galritec.android.optistream.OptistreamDbHelper']]"
		[Register ("optistreamDbHelper", "(Lcom/galritec/android/optistream/OptistreamDbHelper;)Lcom/galritec/android/main/common/EventHandlerFactory$LifecycleObserverStep;", "GetOptistreamDbHelper_Lcom_galritec_android_optistream_OptistreamDbHelper_Handler")]
		public virtual unsafe global::Com.Galritec.Android.Main.Common.EventHandlerFactory.ILifecycleObserverStep? OptistreamDbHelper (global::Com.Galritec.Android.Optistream.OptistreamDbHelper? optistreamDbHelper)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null helper becomes a null JNI reference.
				__args [0] = new JniArgumentValue ((optistreamDbHelper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) optistreamDbHelper).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("optistreamDbHelper.(Lcom/galritec/android/optistream/OptistreamDbHelper;)Lcom/galritec/android/main/common/EventHandlerFactory$LifecycleObserverStep;", this, __args);
				// The returned ILifecycleObserverStep wrapper takes over the call's local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.EventHandlerFactory.ILifecycleObserverStep> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds the helper wrapper until the Java call has returned.
				global::System.GC.KeepAlive (optistreamDbHelper);
			}
		}

		static Delegate? cb_userInfo_Lcom_galritec_android_main_common_UserInfo_;
#pragma warning disable 0169
		static Delegate GetUserInfo_Lcom_galritec_android_main_common_UserInfo_Handler ()
		{
			if (cb_userInfo_Lcom_galritec_android_main_common_UserInfo_ == null)
				cb_userInfo_Lcom_galritec_android_main_common_UserInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_UserInfo_Lcom_galritec_android_main_common_UserInfo_);
			return cb_userInfo_Lcom_galritec_android_main_common_UserInfo_;
		}

		/// <summary>
		/// Reverse path for userInfo(), the first setter in the chain; the returned IHttpClientStep
		/// goes back as a new local reference.
		/// </summary>
		static IntPtr n_UserInfo_Lcom_galritec_android_main_common_UserInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userInfo)
		{
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory.Builder? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galritec.Android.Main.Common.UserInfo? userInfo = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.UserInfo> (native_userInfo, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.UserInfo (userInfo));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='EventHandlerFactory.Builder']/method[@name='userInfo' and count(parameter)=1 and parameter[1][@type='com.galritec.android.main.common.UserInfo']]"
		[Register ("userInfo", "(Lcom/galritec/android/main/common/UserInfo;)Lcom/galritec/android/main/common/EventHandlerFactory$HttpClientStep;", "GetUserInfo_Lcom_galritec_android_main_common_UserInfo_Handler")]
		public virtual unsafe global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IHttpClientStep? UserInfo (global::Com.Galritec.Android.Main.Common.UserInfo? userInfo)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null userInfo becomes a null JNI reference.
				__args [0] = new JniArgumentValue ((userInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) userInfo).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("userInfo.(Lcom/galritec/android/main/common/UserInfo;)Lcom/galritec/android/main/common/EventHandlerFactory$HttpClientStep;", this, __args);
				// The IHttpClientStep result owns the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IHttpClientStep> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds the userInfo wrapper until Java has finished with it.
				global::System.GC.KeepAlive (userInfo);
			}
		}

		/// <summary>
		/// Binds the type to the Java builder class. It is static, so its method lookups are shared
		/// by every Builder instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/common/EventHandlerFactory$Builder", typeof (Builder));
	}

	}
}
