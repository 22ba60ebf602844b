/*
 * Wraps a Java output-stream class that is built from a Context and an integer tenant id, and lets
 * managed code both call it and subclass it. Because it implements IOptiLoggerOutputStream, an
 * instance can be passed to OptiLoggerStreamsContainer.AddOutputStream. Managed calls to
 * IsVisibleToClient, ReportLog and SetTenantId go out through JNI on this instance. Calls from
 * Java into a managed subclass come back through the n_ callbacks, which the runtime finds by the
 * handler names in the Register attributes. Each callback looks up the managed wrapper for the
 * Java object, converts its arguments and calls the virtual managed member, so a C# override is
 * the code that runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Tools.Opti_logger {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='RemoteLogsServiceOutputStream']"
	[global::Android.Runtime.Register ("com/galritec/android/main/tools/opti_logger/RemoteLogsServiceOutputStream", DoNotGenerateAcw=true)]
	public class RemoteLogsServiceOutputStream : global::Java.Lang.Object, global::Com.Galritec.Android.Main.Tools.Opti_logger.IOptiLoggerOutputStream {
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
		/// Protected so subclasses can chain to it when the runtime wraps a Java object that
		/// already exists.
		/// </summary>
		protected RemoteLogsServiceOutputStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/tools/opti_logger/RemoteLogsServiceOutputStream", typeof (RemoteLogsServiceOutputStream));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='RemoteLogsServiceOutputStream']/constructor[@name='RemoteLogsServiceOutputStream' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;I)V", "")]
		public unsafe RemoteLogsServiceOutputStream (global::Android.Content.Context context, int tenantId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skipped when Java already created this object and is now building its managed peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// tenantId is a plain jint copied into the buffer, so only the Context, whose
				// handle is borrowed, needs KeepAlive below.
				__args [1] = new JniArgumentValue (tenantId);
				// The same signature and the same __args must be passed to both
				// StartCreateInstance and FinishCreateInstance.
				var __o = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;I)V", this.GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;I)V", this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Created on the first request and then held in this static field, which keeps the
		/// delegate handed to native code from being collected.
		/// </summary>
		static Delegate? cb_isVisibleToClient;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on IsVisibleToClient; the runtime asks for it when it
		/// binds the Java method to a managed override.
		/// </summary>
		static Delegate GetIsVisibleToClientHandler ()
		{
			if (cb_isVisibleToClient == null)
				cb_isVisibleToClient = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsVisibleToClient);
			return cb_isVisibleToClient;
		}

		/// <summary>
		/// Entry point from Java: it finds the managed object for native__this without taking the
		/// reference, then reads the virtual property, so a subclass override answers.
		/// </summary>
		static bool n_IsVisibleToClient (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Opti_logger.RemoteLogsServiceOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsVisibleToClient;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsVisibleToClient {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='RemoteLogsServiceOutputStream']/method[@name='isVisibleToClient' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isVisibleToClient", "()Z", "GetIsVisibleToClientHandler")]
			get {
				const string __id = "isVisibleToClient.()Z";
				// For an instance of exactly this type the call is virtual; for a managed subclass
				// the Java implementation is called non-virtually, so base.IsVisibleToClient
				// inside an override does not loop back through n_IsVisibleToClient.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate? cb_reportLog_Lcom_galritec_android_main_tools_opti_logger_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetReportLog_Lcom_galritec_android_main_tools_opti_logger_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_reportLog_Lcom_galritec_android_main_tools_opti_logger_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_reportLog_Lcom_galritec_android_main_tools_opti_logger_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_ReportLog_Lcom_galritec_android_main_tools_opti_logger_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_reportLog_Lcom_galritec_android_main_tools_opti_logger_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java strings are converted to managed strings with DoNotTransfer, so their references
		/// stay with the Java caller, and a null Java string arrives as null.
		/// </summary>
		static void n_ReportLog_Lcom_galritec_android_main_tools_opti_logger_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_logLevel, IntPtr native_logClass, IntPtr native_logMethod, IntPtr native_message)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Opti_logger.RemoteLogsServiceOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var logLevel = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Opti_logger.LogLevel> (native_logLevel, JniHandleOwnership.DoNotTransfer)!;
			string? logClass = JNIEnv.GetString (native_logClass, JniHandleOwnership.DoNotTransfer);
			string? logMethod = JNIEnv.GetString (native_logMethod, JniHandleOwnership.DoNotTransfer);
			string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.ReportLog (logLevel, logClass, logMethod, message);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='RemoteLogsServiceOutputStream']/method[@name='reportLog' and count(parameter)=4 and parameter[1][@type='com.galritec.android.main.tools.opti_logger.LogLevel'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("reportLog", "(Lcom/galritec/android/main/tools/opti_logger/LogLevel;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetReportLog_Lcom_galritec_android_main_tools_opti_logger_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ReportLog (global::Com.Galritec.Android.Main.Tools.Opti_logger.LogLevel logLevel, string logClass, string logMethod, string message)
		{
			const string __id = "reportLog.(Lcom/galritec/android/main/tools/opti_logger/LogLevel;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			// Three new Java strings are created on each call and are deleted in the finally block
			// whether or not the call throws; logLevel is only borrowed and kept alive.
			var native_logClass = JNIEnv.NewString (logClass);
			var native_logMethod = JNIEnv.NewString (logMethod);
			var native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((logLevel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) logLevel).Handle);
				__args [1] = new JniArgumentValue (native_logClass);
				__args [2] = new JniArgumentValue (native_logMethod);
				__args [3] = new JniArgumentValue (native_message);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_logClass);
				JNIEnv.DeleteLocalRef (native_logMethod);
				JNIEnv.DeleteLocalRef (native_message);
				GC.KeepAlive (logLevel);
			}
		}

		static Delegate? cb_setTenantId_I;
#pragma warning disable 0169
		static Delegate GetSetTenantId_IHandler ()
		{
			if (cb_setTenantId_I == null)
				cb_setTenantId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTenantId_I);
			return cb_setTenantId_I;
		}

		/// <summary>
		/// Same callback pattern: it resolves the managed object for the Java this and forwards the
		/// int unchanged to the virtual SetTenantId.
		/// </summary>
		static void n_SetTenantId_I (IntPtr jnienv, IntPtr native__this, int tenantId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Opti_logger.RemoteLogsServiceOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTenantId (tenantId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='RemoteLogsServiceOutputStream']/method[@name='setTenantId' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setTenantId", "(I)V", "GetSetTenantId_IHandler")]
		public virtual unsafe void SetTenantId (int tenantId)
		{
			const string __id = "setTenantId.(I)V";
			// No try/finally is needed because the only argument is an int: there is no reference
			// to delete and no object to keep alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (tenantId);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}
}
