/*
 * Wraps instances of the Java class com/drarebex/internal/fromCode. Its constructor takes a
 * java.lang.ref.WeakReference, and its getCode method, exposed here as the Code property, returns
 * a WeakReference. It also has two methods that return a long, one that returns a string and one
 * that takes a long. Each of these calls this Java class's own implementation on the instance
 * through _members.
 */
using System;
using Android.Runtime;

namespace Com.Drarebex.Internal {
	/// <java-name>
	/// com/drarebex/internal/fromCode
	/// </java-name>
	[global::Android.Runtime.Register ("com/drarebex/internal/fromCode", DoNotGenerateAcw=true)]
	public sealed class FromCode : global::Java.Lang.Object {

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

		internal FromCode (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/ref/WeakReference;)V", "")]
		public unsafe FromCode (global::Java.Lang.Ref.WeakReference? p0) : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Leaves construction to the runtime when a Java object already backs this peer.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null argument is passed as a zero handle, which Java receives as null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/ref/WeakReference;)V", ((object) this).GetType (), __args);
				// Binding the handle between the allocate step and the constructor step lets Java
				// callbacks made during construction reach this peer.
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/ref/WeakReference;)V", this, __args);
			} finally {
				// Prevents the argument's wrapper from being collected, and its handle released,
				// before the Java constructor has used it.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <java-name>
		/// getCode
		/// </java-name>
		public unsafe global::Java.Lang.Ref.WeakReference? Code {
			[global::Android.Runtime.Register ("getCode", "()Ljava/lang/ref/WeakReference;", "")]
			get {
				const string __id = "getCode.()Ljava/lang/ref/WeakReference;";
				// The Java getter is exposed as a C# property. Each read makes a new JNI call and
				// wraps the returned local reference with ownership transferred.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Ref.WeakReference> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// BuildConfig
		/// </java-name>
		[global::Android.Runtime.Register ("BuildConfig", "()J", "")]
		public unsafe long BuildConfig ()
		{
			// BuildConfig and ValueOf share the ()J signature, so only the method name in the key
			// decides which Java method runs.
			return _members.InstanceMethods.InvokeNonvirtualInt64Method ("BuildConfig.()J", this, null);
		}

		/// <java-name>
		/// CancelReason
		/// </java-name>
		[global::Android.Runtime.Register ("CancelReason", "()Ljava/lang/String;", "")]
		public unsafe string? CancelReason ()
		{
			// GetString copies the Java string into a managed string and releases the local
			// reference through TransferLocalRef.
			return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("CancelReason.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <java-name>
		/// valueOf
		/// </java-name>
		[global::Android.Runtime.Register ("valueOf", "()J", "")]
		public unsafe long ValueOf ()
		{
			return _members.InstanceMethods.InvokeNonvirtualInt64Method ("valueOf.()J", this, null);
		}

		/// <java-name>
		/// values
		/// </java-name>
		[global::Android.Runtime.Register ("values", "(J)V", "")]
		public unsafe void Values (long p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The long is passed by value as a JNI jlong, so no local reference is created and no
			// cleanup block is needed, unlike the string parameters elsewhere.
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("values.(J)V", this, __args);
		}

		/// <summary>
		/// Uses the lower-case JNI name fromCode, which must stay exact for the constructor and
		/// every method lookup above.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/drarebex/internal/fromCode", typeof (FromCode));
	}
}
