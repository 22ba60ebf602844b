/*
 * Binds com/drarebex/internal/onBluetoothPermissionNotGranted, a sealed class that is mainly used
 * through static members. The three public static methods follow one pattern: the string becomes a
 * new Java string, the GetMessage object is passed by its existing handle, _members.StaticMethods
 * makes the call, and the finally releases the string and keeps p1 alive. They differ only in how
 * the result is read back: as an int, as a wrapped Object, or as a float. ValueOf is private and
 * sends a dictionary to Java as a java.util.HashMap.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Internal {
	[global::Android.Runtime.Register ("com/drarebex/internal/onBluetoothPermissionNotGranted", DoNotGenerateAcw=true)]
	public sealed partial class OnBluetoothPermissionNotGranted : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for com/drarebex/internal/onBluetoothPermissionNotGranted, looked up
		/// through _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trying to get a peer reference before the type has been registered is nonsensical")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trying to get a peer reference before the type has been registered is nonsensical")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trying to get a peer reference before the type has been registered is nonsensical")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/drarebex/internal/onBluetoothPermissionNotGranted", typeof (OnBluetoothPermissionNotGranted));

		/// <summary>
		/// Wraps an existing reference to this sealed class. No Java constructor runs here.
		/// </summary>
		internal OnBluetoothPermissionNotGranted (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.drarebex.internal']/class[@name='onBluetoothPermissionNotGranted']/field[@name='values']"
		[global::Android.Runtime.Register ("values")]
		public static unsafe int Values {
			get {
				// A static int field, so it is read from the class with no instance. The property
				// has no setter.
				const string __id = "values.I";

				var __v = _members.StaticFields.GetInt32Value (__id);
				return __v;
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drarebex.internal']/class[@name='onBluetoothPermissionNotGranted']/constructor[@name='onBluetoothPermissionNotGranted' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The type is preserved using DynamicallyAccessedMembers on the constructor")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe OnBluetoothPermissionNotGranted () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early if a handle was already set, so the Java ()V constructor does not run
			// twice.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='onBluetoothPermissionNotGranted']/method[@name='BuildConfig' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.drarebex.client.getMessage']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "In practice, the reference is rooted when the ClientCallback is created, and ClientCallback is preserved")]
		[global::Android.Runtime.Register ("BuildConfig", "(Ljava/lang/String;Lcom/drarebex/client/getMessage;)I", "")]
		public static unsafe int BuildConfig (string? p0, global::Com.Drarebex.Client.GetMessage? p1)
		{
			// NewString creates a local Java string, and a null p0 gives a zero handle, which Java
			// sees as null.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// p1 is passed through its existing handle, so no new reference is created and
				// none needs to be freed.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeInt32Method ("BuildConfig.(Ljava/lang/String;Lcom/drarebex/client/getMessage;)I", __args);
				return __rm;
			} finally {
				// Freed in the finally so the string's local reference is released even when the
				// Java method throws. GC.KeepAlive keeps p1 alive until this point.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='onBluetoothPermissionNotGranted']/method[@name='CancelReason' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.drarebex.client.getMessage']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "In practice, the reference is rooted when the ClientCallback is created, and ClientCallback is preserved")]
		[global::Android.Runtime.Register ("CancelReason", "(Ljava/lang/String;Lcom/drarebex/client/getMessage;)Ljava/lang/Object;", "")]
		public static unsafe global::Java.Lang.Object? CancelReason (string? p0, global::Com.Drarebex.Client.GetMessage? p1)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Same arguments as BuildConfig, but the method returns a Java object, so
				// InvokeObjectMethod hands back a local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("CancelReason.(Ljava/lang/String;Lcom/drarebex/client/getMessage;)Ljava/lang/Object;", __args);
				// GetObject takes ownership of that reference through TransferLocalRef, and a null
				// Java result becomes null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <java-name>
		/// getCode
		/// </java-name>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "In practice, the reference is rooted when the ClientCallback is created, and ClientCallback is preserved")]
		[global::Android.Runtime.Register ("getCode", "(Ljava/lang/String;Lcom/drarebex/client/getMessage;)F", "")]
		public static unsafe float GetCode (string? p0, global::Com.Drarebex.Client.GetMessage? p1)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The F return type is read as a C# float with InvokeSingleMethod.
				var __rm = _members.StaticMethods.InvokeSingleMethod ("getCode.(Ljava/lang/String;Lcom/drarebex/client/getMessage;)F", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='onBluetoothPermissionNotGranted']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.util.HashMap']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "In practice, the reference is rooted when the ClientCallback is created, and ClientCallback is preserved")]
		[global::Android.Runtime.Register ("valueOf", "(Ljava/util/HashMap;)V", "")]
		static unsafe void ValueOf (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? p0)
		{
			// ToLocalJniHandle produces a local reference to a Java map built from p0, and a null
			// p0 gives a zero handle.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The method returns void, so only its effects on the Java side matter. The map's
				// local reference is released in the finally.
				_members.StaticMethods.InvokeVoidMethod ("valueOf.(Ljava/util/HashMap;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
