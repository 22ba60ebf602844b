/*
 * Wraps the Java class com/drarebex/internal/DrareBexClientStopUpdatingListener, which has a
 * no-argument constructor and four static methods that each return a Java String[] as a managed
 * string array. BuildConfig takes a PackageInfo, GetCode takes a Context, and CancelReason and
 * ValueOf each take a Context and a string. Every method follows the same pattern. It converts its
 * arguments to JNI values in a stack-allocated array, calls the static Java method through
 * _members, and converts and releases the result. In a finally block it frees any temporary Java
 * string and keeps the managed arguments alive.
 */
using System;
using Android.Runtime;

namespace Com.Drarebex.Internal {
	/// <java-name>
	/// com/drarebex/internal/DrareBexClientStopUpdatingListener
	/// </java-name>
	[global::Android.Runtime.Register ("com/drarebex/internal/DrareBexClientStopUpdatingListener", DoNotGenerateAcw=true)]
	public sealed class DrareBexClientStopUpdatingListener : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal DrareBexClientStopUpdatingListener (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DrareBexClientStopUpdatingListener () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java allocation when the runtime has already supplied a handle for an existing
			// Java object.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// StartCreateInstance only allocates the object; the handle must be set before
			// FinishCreateInstance runs the Java constructor.
			global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <java-name>
		/// BuildConfig
		/// </java-name>
		[global::Android.Runtime.Register ("BuildConfig", "(Landroid/content/pm/PackageInfo;)[Ljava/lang/String;", "")]
		public unsafe static string?[]? BuildConfig (global::Android.Content.PM.PackageInfo? p0)
		{
			// The try has no catch; it exists only so that p0 stays reachable until the Java call
			// has returned.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null PackageInfo is passed to Java as a zero handle, that is a null reference,
				// rather than failing here; what happens next is up to the Java method.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("BuildConfig.(Landroid/content/pm/PackageInfo;)[Ljava/lang/String;", __args);
				// GetArray builds a managed string[] from the Java String[], and TransferLocalRef
				// makes it release the returned local reference afterwards.
				return (string?[]?) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
				// Without KeepAlive the wrapper could be collected and its Java reference released
				// while the native call is still using the handle.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <java-name>
		/// CancelReason
		/// </java-name>
		[global::Android.Runtime.Register ("CancelReason", "(Landroid/content/Context;Ljava/lang/String;)[Ljava/lang/String;", "")]
		public unsafe static string?[]? CancelReason (global::Android.Content.Context? p0, string? p1)
		{
			// Created before the try, so if NewString fails there is nothing to clean up;
			// everything after it is covered by the finally.
			var native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				// Two slots, in the same order as the JNI signature: Context first, then String.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("CancelReason.(Landroid/content/Context;Ljava/lang/String;)[Ljava/lang/String;", __args);
				return (string?[]?) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
				// Releases the temporary Java string; p0 needs no release here because its
				// reference belongs to its own wrapper.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <java-name>
		/// getCode
		/// </java-name>
		[global::Android.Runtime.Register ("getCode", "(Landroid/content/Context;)[Ljava/lang/String;", "")]
		public unsafe static string?[]? GetCode (global::Android.Content.Context? p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The Context argument follows the same null-to-zero-handle rule as in the other
				// methods.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("getCode.(Landroid/content/Context;)[Ljava/lang/String;", __args);
				return (string?[]?) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <java-name>
		/// valueOf
		/// </java-name>
		[global::Android.Runtime.Register ("valueOf", "(Landroid/content/Context;Ljava/lang/String;)[Ljava/lang/String;", "")]
		public unsafe static string?[]? ValueOf (global::Android.Content.Context? p0, string? p1)
		{
			var native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// Same parameter and return shape as CancelReason; only the Java method name in
				// the key decides which method runs.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Landroid/content/Context;Ljava/lang/String;)[Ljava/lang/String;", __args);
				return (string?[]?) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Names the Java class on which all four static methods and the constructor are looked up.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/drarebex/internal/DrareBexClientStopUpdatingListener", typeof (DrareBexClientStopUpdatingListener));
	}
}
