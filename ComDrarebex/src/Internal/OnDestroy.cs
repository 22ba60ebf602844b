/*
 * Binds com/drarebex/internal/onDestroy, whose one shown call is a static void method taking four
 * scalars and three arrays. ValueOf copies each managed array into a new Java array and makes the
 * call. It then copies the Java arrays back into the caller's arrays, so changes the Java method
 * makes to their elements show up on return. The one constructor only wraps an existing reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Internal {
	[global::Android.Runtime.Register ("com/drarebex/internal/onDestroy", DoNotGenerateAcw=true)]
	public sealed partial class OnDestroy : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for com/drarebex/internal/onDestroy, looked up through _members.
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
			new global::Android.Runtime.XAPeerMembers ("com/drarebex/internal/onDestroy", typeof (OnDestroy));

		/// <summary>
		/// Wraps a reference that already exists and does not run any Java constructor.
		/// </summary>
		internal OnDestroy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='onDestroy']/method[@name='valueOf' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='boolean'] and parameter[4][@type='int'] and parameter[5][@type='int[]'] and parameter[6][@type='int[][]'] and parameter[7][@type='int[]']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "In practice, the reference is rooted when the ClientCallback is created, and ClientCallback is preserved")]
		[global::Android.Runtime.Register ("valueOf", "(IIZI[I[[I[I)V", "")]
		public static unsafe void ValueOf (int p0, int p1, bool p2, int p3, int[]? p4, int[][]? p5, int[]? p6)
		{
			// Each array gets its own Java copy before the call. A null array becomes a zero
			// handle, and its cleanup in the finally is skipped.
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewArray<int []> (p5);
			IntPtr native_p6 = global::Android.Runtime.JNIEnv.NewArray (p6);
			try {
				// There are seven slots in parameter order, matching (IIZI[I[[I[I)V: int, int,
				// boolean, int, int[], int[][] and int[].
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (native_p5);
				__args [6] = new JniArgumentValue (native_p6);
				// A static void call, so the method returns nothing and its results reach the
				// caller only through the copied-back arrays.
				_members.StaticMethods.InvokeVoidMethod ("valueOf.(IIZI[I[[I[I)V", __args);
			} finally {
				// Copy-back example: if the Java method sets element 0 of the array made from p4
				// to 5, then p4[0] is 5 once ValueOf returns. The local reference is freed right
				// after.
				if (p4 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
				// Copies the Java array of int arrays back into p5, then frees its local
				// reference. This is skipped when p5 is null.
				if (p5 != null) {
					global::Android.Runtime.JNIEnv.CopyArray<int []> (native_p5, p5);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
				}
				// p6 gets the same copy-back and release, also skipped when it is null.
				if (p6 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p6, p6);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
				}
				// Keeps the managed arrays reachable until the copy-backs have finished.
				global::System.GC.KeepAlive (p4);
				global::System.GC.KeepAlive (p5);
				global::System.GC.KeepAlive (p6);
			}
		}

	}
}
