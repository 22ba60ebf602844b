/*
 * Exposes a Java logging class to managed code, where each static member forwards to the Java
 * static method of the same name through JNI. Each call looks up its method in the shared _members
 * table by a key made of the name and signature. Arguments become JNI values, either existing
 * object handles or newly created Java strings and arrays. After the call, a finally block deletes
 * any local references it created and keeps the managed arguments alive until the call has
 * returned. The only managed state is the static _members table, so whatever state the logging
 * calls depend on sits behind the Java methods.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Tools.Opti_logger {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='OptiLoggerStreamsContainer']"
	[global::Android.Runtime.Register ("com/galritec/android/main/tools/opti_logger/OptiLoggerStreamsContainer", DoNotGenerateAcw=true)]
	public sealed class OptiLoggerStreamsContainer : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI handle of the Java class, read from the same _members table every member uses,
		/// so all of them agree on one class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base class this type's method table, so calls made through
		/// the base resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this reports this exact class, so the runtime can tell an
		/// instance of this bound type from one of a managed subclass.
		/// </summary>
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
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		internal OptiLoggerStreamsContainer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// One lookup table for this class, keyed by its Java class path; every constructor, static
		/// call and property below resolves its method id through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/tools/opti_logger/OptiLoggerStreamsContainer", typeof (OptiLoggerStreamsContainer));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='OptiLoggerStreamsContainer']/constructor[@name='OptiLoggerStreamsContainer' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe OptiLoggerStreamsContainer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached, which happens when Java
			// itself is constructing the object, so a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance is given this.GetType() so a managed subclass maps to its
				// own Java class. SetHandle takes ownership of the returned local reference, and
				// FinishCreateInstance completes construction on that attached peer, so the three
				// calls must stay in this order.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Each read calls the static Java getter again rather than caching, and JavaList takes
		/// ownership of the returned local reference.
		/// </summary>
		public static unsafe global::System.Collections.Generic.IList<global::Com.Galritec.Android.Main.Tools.Opti_logger.IOptiLoggerOutputStream> LoggerOutputStreams {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='OptiLoggerStreamsContainer']/method[@name='getLoggerOutputStreams' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLoggerOutputStreams", "()Ljava/util/List;", "")]
			get {
				// Key format is the Java method name, a dot, then the JNI signature; it must match
				// the Java declaration exactly, or the lookup fails when the call is made.
				const string __id = "getLoggerOutputStreams.()Ljava/util/List;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Android.Runtime.JavaList<global::Com.Galritec.Android.Main.Tools.Opti_logger.IOptiLoggerOutputStream>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static property backed by a Java getter and setter pair; LogLevel travels as a Java
		/// object handle rather than a managed enum, so null can pass in either direction.
		/// </summary>
		public static unsafe global::Com.Galritec.Android.Main.Tools.Opti_logger.LogLevel MinLogLevelRemote {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='OptiLoggerStreamsContainer']/method[@name='getMinLogLevelRemote' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMinLogLevelRemote", "()Lcom/galritec/android/main/tools/opti_logger/LogLevel;", "")]
			get {
				const string __id = "getMinLogLevelRemote.()Lcom/galritec/android/main/tools/opti_logger/LogLevel;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetObject reuses or creates the managed LogLevel wrapper for the handle and
				// takes over the local reference, so no explicit delete is needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Opti_logger.LogLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='OptiLoggerStreamsContainer']/method[@name='setMinLogLevelRemote' and count(parameter)=1 and parameter[1][@type='com.galritec.android.main.tools.opti_logger.LogLevel']]"
			[global::Android.Runtime.Register ("setMinLogLevelRemote", "(Lcom/galritec/android/main/tools/opti_logger/LogLevel;)V", "")]
			set {
				const string __id = "setMinLogLevelRemote.(Lcom/galritec/android/main/tools/opti_logger/LogLevel;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a zero handle; otherwise the LogLevel's existing
					// handle is borrowed rather than duplicated.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					// Keeps the managed wrapper, and so the borrowed handle, from being collected
					// while the Java call may still be using it.
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='OptiLoggerStreamsContainer']/method[@name='addOutputStream' and count(parameter)=1 and parameter[1][@type='com.galritec.android.main.tools.opti_logger.OptiLoggerOutputStream']]"
		[global::Android.Runtime.Register ("addOutputStream", "(Lcom/galritec/android/main/tools/opti_logger/OptiLoggerOutputStream;)V", "")]
		public static unsafe void AddOutputStream (global::Com.Galritec.Android.Main.Tools.Opti_logger.IOptiLoggerOutputStream outputStream)
		{
			const string __id = "addOutputStream.(Lcom/galritec/android/main/tools/opti_logger/OptiLoggerOutputStream;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object reads the handle of the stream's Java peer, since
				// managed implementations of a bound Java interface derive from Java.Lang.Object.
				__args [0] = new JniArgumentValue ((outputStream == null) ? IntPtr.Zero : ((global::Java.Lang.Object) outputStream).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Needed because only the borrowed handle, not the managed object, reaches the
				// Java call.
				GC.KeepAlive (outputStream);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='OptiLoggerStreamsContainer']/method[@name='businessLogicError' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
		[global::Android.Runtime.Register ("businessLogicError", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public static unsafe void BusinessLogicError (string message, params global::Java.Lang.Object[] args)
		{
			const string __id = "businessLogicError.(Ljava/lang/String;[Ljava/lang/Object;)V";
			// NewString and NewArray create local references for the message and for a Java
			// Object[] of the args' handles; BusinessLogicError("m", a, b) sends "m" and a
			// two-element array, and a null args is sent as a zero handle.
			var native_message = JNIEnv.NewString (message);
			var native_args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_message);
				__args [1] = new JniArgumentValue (native_args);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// The message reference is deleted after every call, even when the Java method
				// throws, so repeated logging does not pile up local references.
				JNIEnv.DeleteLocalRef (native_message);
				if (args != null) {
					// CopyArray writes the Java array back into args so the caller sees any
					// element the Java side replaced; it is skipped for a null args because no
					// array exists then.
					JNIEnv.CopyArray (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
				// Keeps the managed args elements alive until the copy-back has finished.
				GC.KeepAlive (args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='OptiLoggerStreamsContainer']/method[@name='debug' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
		[global::Android.Runtime.Register ("debug", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public static unsafe void Debug (string message, params global::Java.Lang.Object[] args)
		{
			// Same marshaling and cleanup as BusinessLogicError; only the Java method named in the
			// key differs.
			const string __id = "debug.(Ljava/lang/String;[Ljava/lang/Object;)V";
			var native_message = JNIEnv.NewString (message);
			var native_args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_message);
				__args [1] = new JniArgumentValue (native_args);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
				if (args != null) {
					JNIEnv.CopyArray (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
				GC.KeepAlive (args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='OptiLoggerStreamsContainer']/method[@name='error' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
		[global::Android.Runtime.Register ("error", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public static unsafe void Error (string message, params global::Java.Lang.Object[] args)
		{
			// Same pattern once more, here aimed at the Java error method; the varargs signature
			// must match Java's Object... parameter.
			const string __id = "error.(Ljava/lang/String;[Ljava/lang/Object;)V";
			var native_message = JNIEnv.NewString (message);
			var native_args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_message);
				__args [1] = new JniArgumentValue (native_args);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
				if (args != null) {
					JNIEnv.CopyArray (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
				GC.KeepAlive (args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='OptiLoggerStreamsContainer']/method[@name='fatal' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
		[global::Android.Runtime.Register ("fatal", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public static unsafe void Fatal (string message, params global::Java.Lang.Object[] args)
		{
			// Same string and array marshaling, forwarding to the Java fatal method.
			const string __id = "fatal.(Ljava/lang/String;[Ljava/lang/Object;)V";
			var native_message = JNIEnv.NewString (message);
			var native_args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_message);
				__args [1] = new JniArgumentValue (native_args);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
				if (args != null) {
					JNIEnv.CopyArray (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
				GC.KeepAlive (args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='OptiLoggerStreamsContainer']/method[@name='info' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
		[global::Android.Runtime.Register ("info", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public static unsafe void Info (string message, params global::Java.Lang.Object[] args)
		{
			// Same pattern, forwarding to the Java info method.
			const string __id = "info.(Ljava/lang/String;[Ljava/lang/Object;)V";
			var native_message = JNIEnv.NewString (message);
			var native_args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_message);
				__args [1] = new JniArgumentValue (native_args);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
				if (args != null) {
					JNIEnv.CopyArray (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
				GC.KeepAlive (args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='OptiLoggerStreamsContainer']/method[@name='initializeLogger' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("initializeLogger", "(Landroid/content/Context;)V", "")]
		public static unsafe void InitializeLogger (global::Android.Content.Context context)
		{
			// Passes the Context as its existing handle; a null context is sent as a zero handle,
			// not rejected on the managed side.
			const string __id = "initializeLogger.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='OptiLoggerStreamsContainer']/method[@name='removeOutputStream' and count(parameter)=1 and parameter[1][@type='com.galritec.android.main.tools.opti_logger.OptiLoggerOutputStream']]"
		[global::Android.Runtime.Register ("removeOutputStream", "(Lcom/galritec/android/main/tools/opti_logger/OptiLoggerOutputStream;)V", "")]
		public static unsafe void RemoveOutputStream (global::Com.Galritec.Android.Main.Tools.Opti_logger.IOptiLoggerOutputStream outputStream)
		{
			const string __id = "removeOutputStream.(Lcom/galritec/android/main/tools/opti_logger/OptiLoggerOutputStream;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The stream is sent as the handle of its Java peer, in the same form
				// AddOutputStream uses.
				__args [0] = new JniArgumentValue ((outputStream == null) ? IntPtr.Zero : ((global::Java.Lang.Object) outputStream).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (outputStream);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='OptiLoggerStreamsContainer']/method[@name='setMinLogLevelToShow' and count(parameter)=1 and parameter[1][@type='com.galritec.android.main.tools.opti_logger.LogLevel']]"
		[global::Android.Runtime.Register ("setMinLogLevelToShow", "(Lcom/galritec/android/main/tools/opti_logger/LogLevel;)V", "")]
		public static unsafe void SetMinLogLevelToShow (global::Com.Galritec.Android.Main.Tools.Opti_logger.LogLevel minLogLevelToShow)
		{
			// Write-only: no getter is bound for this level, unlike MinLogLevelRemote, which has
			// both directions.
			const string __id = "setMinLogLevelToShow.(Lcom/galritec/android/main/tools/opti_logger/LogLevel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((minLogLevelToShow == null) ? IntPtr.Zero : ((global::Java.Lang.Object) minLogLevelToShow).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (minLogLevelToShow);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='OptiLoggerStreamsContainer']/method[@name='warn' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
		[global::Android.Runtime.Register ("warn", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public static unsafe void Warn (string message, params global::Java.Lang.Object[] args)
		{
			// Same marshaling and cleanup as the other message methods, forwarding to the Java
			// warn method.
			const string __id = "warn.(Ljava/lang/String;[Ljava/lang/Object;)V";
			var native_message = JNIEnv.NewString (message);
			var native_args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_message);
				__args [1] = new JniArgumentValue (native_args);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
				if (args != null) {
					JNIEnv.CopyArray (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
				GC.KeepAlive (args);
			}
		}
	}
}
