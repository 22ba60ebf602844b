/*
 * Wraps a Java tenant-info class that holds a tenant id, a tenant token and a config name, each
 * readable and writable from managed code through Java getters and setters. Two constructors
 * create the Java object, with or without an explicit tenant id, converting managed strings to
 * Java strings that are freed once the constructor call returns. Each accessor has a cached
 * delegate and a static n_ callback so that Java calls to the getter or setter reach a managed
 * override. All calls find the Java class and its methods through the static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Galritec.Android.Main.Common {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='TenantInfo']"
	[global::Android.Runtime.RegisterAttribute ("com/galritec/android/main/common/TenantInfo", DoNotGenerateAcw=true)]
	public class TenantInfo : global::Java.Lang.Object {

		/// <summary>
		/// Keyed on the JNI class name; every call in this class resolves its Java method through
		/// it, so the string must match the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/common/TenantInfo", typeof (global::Com.Galritec.Android.Main.Common.TenantInfo));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists without creating a new one; transfer decides who
		/// releases the given reference.
		/// </summary>
		protected TenantInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='TenantInfo']/constructor[@name='TenantInfo' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(ILjava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe TenantInfo (int tenantId, string? tenantToken, string? configName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists, so the Java constructor must
			// not run a second time.
			if (Handle != IntPtr.Zero)
				return;

			// Each string becomes a JNI local reference; both are deleted in the finally block,
			// even if construction throws, so they do not pile up in the local reference table.
			IntPtr native_tenantToken = JNIEnv.NewString (tenantToken);
			IntPtr native_configName = JNIEnv.NewString (configName);
			try {
				// Three slots in the order of the Java signature: the int, then the token, then
				// the config name.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (tenantId);
				__args [1] = new JniArgumentValue (native_tenantToken);
				__args [2] = new JniArgumentValue (native_configName);
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;Ljava/lang/String;)V", ((object) this).GetType (), __args);
				// The wrapper keeps its own reference to the new Java object and frees the local
				// one, so the handle must be set before FinishCreateInstance runs the constructor
				// body.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_tenantToken);
				JNIEnv.DeleteLocalRef (native_configName);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='TenantInfo']/constructor[@name='TenantInfo' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe TenantInfo (string? tenantToken, string? configName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Same steps as the three-argument constructor but without a tenant id; which id the
			// Java object then holds is decided by its own constructor.
			IntPtr native_tenantToken = JNIEnv.NewString (tenantToken);
			IntPtr native_configName = JNIEnv.NewString (configName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tenantToken);
				__args [1] = new JniArgumentValue (native_configName);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_tenantToken);
				JNIEnv.DeleteLocalRef (native_configName);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for Java calls to getConfigName; it is created on first request and
		/// reused afterwards.
		/// </summary>
		static Delegate? cb_getConfigName;
		static Delegate GetGetConfigNameHandler ()
		{
			if (cb_getConfigName == null)
				cb_getConfigName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConfigName);
			return cb_getConfigName;
		}

		/// <summary>
		/// Runs when Java calls getConfigName on an object whose managed peer overrides ConfigName:
		/// it reads the managed property and returns a new Java string as the result.
		/// </summary>
		static IntPtr n_GetConfigName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galritec.Android.Main.Common.TenantInfo __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.TenantInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ConfigName);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate? cb_setConfigName_Ljava_lang_String_;
		static Delegate GetSetConfigName_Ljava_lang_String_Handler ()
		{
			if (cb_setConfigName_Ljava_lang_String_ == null)
				cb_setConfigName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetConfigName_Ljava_lang_String_);
			return cb_setConfigName_Ljava_lang_String_;
		}

		static void n_SetConfigName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_configName)
		{
			global::Com.Galritec.Android.Main.Common.TenantInfo __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.TenantInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer: the string argument still belongs to Java, so it is copied into a
			// managed string without being freed.
			string? configName = JNIEnv.GetString (native_configName, JniHandleOwnership.DoNotTransfer);
			// The ! adds no check, so a null Java string is stored as null.
			__this.ConfigName = configName!;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read and write goes to the Java object; nothing is cached on the managed side.
		/// </summary>
		public virtual unsafe string? ConfigName {
			[global::Android.Runtime.Register ("getConfigName", "()Ljava/lang/String;", "GetGetConfigNameHandler")]
			get {
				const string __id = "getConfigName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes GetString free the returned local reference after copying
				// it into a managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[global::Android.Runtime.Register ("setConfigName", "(Ljava/lang/String;)V", "GetSetConfigName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setConfigName.(Ljava/lang/String;)V";
				// The Java copy of value is freed in finally whether or not the Java setter
				// throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for Java calls to getTenantId, built once on first use.
		/// </summary>
		static Delegate? cb_getTenantId;
		static Delegate GetGetTenantIdHandler ()
		{
			if (cb_getTenantId == null)
				cb_getTenantId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTenantId);
			return cb_getTenantId;
		}

		/// <summary>
		/// Returns the int straight to Java; a primitive needs no reference conversion.
		/// </summary>
		static int n_GetTenantId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galritec.Android.Main.Common.TenantInfo __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.TenantInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TenantId;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate? cb_setTenantId_I;
		static Delegate GetSetTenantId_IHandler ()
		{
			if (cb_setTenantId_I == null)
				cb_setTenantId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTenantId_I);
			return cb_setTenantId_I;
		}

		/// <summary>
		/// Forwards a Java setTenantId call to the managed setter, so a managed override sees the
		/// new id.
		/// </summary>
		static void n_SetTenantId_I (IntPtr jnienv, IntPtr native__this, int tenantId)
		{
			global::Com.Galritec.Android.Main.Common.TenantInfo __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.TenantInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TenantId = tenantId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike the string properties, no local references are made here, so neither accessor
		/// needs a try/finally.
		/// </summary>
		public virtual unsafe int TenantId {
			[global::Android.Runtime.Register ("getTenantId", "()I", "GetGetTenantIdHandler")]
			get {
				const string __id = "getTenantId.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setTenantId", "(I)V", "GetSetTenantId_IHandler")]
			set {
				const string __id = "setTenantId.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for Java calls to getTenantToken, built once on first use.
		/// </summary>
		static Delegate? cb_getTenantToken;
		static Delegate GetGetTenantTokenHandler ()
		{
			if (cb_getTenantToken == null)
				cb_getTenantToken = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTenantToken);
			return cb_getTenantToken;
		}

		static IntPtr n_GetTenantToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galritec.Android.Main.Common.TenantInfo __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.TenantInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The new Java string is a local reference that becomes the Java method's return
			// value.
			return JNIEnv.NewString (__this.TenantToken);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate? cb_setTenantToken_Ljava_lang_String_;
		static Delegate GetSetTenantToken_Ljava_lang_String_Handler ()
		{
			if (cb_setTenantToken_Ljava_lang_String_ == null)
				cb_setTenantToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTenantToken_Ljava_lang_String_);
			return cb_setTenantToken_Ljava_lang_String_;
		}

		static void n_SetTenantToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tenantToken)
		{
			global::Com.Galritec.Android.Main.Common.TenantInfo __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.TenantInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer: Java keeps ownership of the passed string, which is only copied here;
			// a null string arrives as null.
			string? tenantToken = JNIEnv.GetString (native_tenantToken, JniHandleOwnership.DoNotTransfer);
			__this.TenantToken = tenantToken!;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same round trip as ConfigName: the getter frees the returned Java string after copying
		/// it, and the setter frees the Java copy of value after the call.
		/// </summary>
		public virtual unsafe string? TenantToken {
			[global::Android.Runtime.Register ("getTenantToken", "()Ljava/lang/String;", "GetGetTenantTokenHandler")]
			get {
				const string __id = "getTenantToken.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[global::Android.Runtime.Register ("setTenantToken", "(Ljava/lang/String;)V", "GetSetTenantToken_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTenantToken.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
