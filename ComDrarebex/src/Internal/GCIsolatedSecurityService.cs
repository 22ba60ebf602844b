/*
 * Reads and writes three static fields of the Java class
 * com/drarebex/internal/GCIsolatedSecurityService. One is an object reference named BuildConfig
 * that can only be read. The other two are ints, CancelReason and getCode, which can also be set.
 * Each property passes straight through to the live Java field via _members.
 */
using System;
using Android.Runtime;

namespace Com.Drarebex.Internal {
	/// <java-name>
	/// com/drarebex/internal/GCIsolatedSecurityService
	/// </java-name>
	[global::Android.Runtime.Register ("com/drarebex/internal/GCIsolatedSecurityService", DoNotGenerateAcw=true)]
	public sealed class GCIsolatedSecurityService : global::Java.Lang.Object {
		/// <java-name>
		/// BuildConfig
		/// </java-name>
		[global::Android.Runtime.Register ("BuildConfig")]
		public static global::Java.Lang.Object BuildConfig
		{
			get {
				// Wraps the current field value; the local reference from GetObjectValue is handed
				// to the wrapper, so it is released rather than left in the JNI local table.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.StaticFields.GetObjectValue ("BuildConfig.Ljava/lang/Object;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// CancelReason
		/// </java-name>
		[global::Android.Runtime.Register ("CancelReason")]
		public static int CancelReason
		{
			get {
				// Read on every access, so two reads can differ if Java code changes the field in
				// between.
				return _members.StaticFields.GetInt32Value ("CancelReason.I");
			}
			set {
				_members.StaticFields.SetValue ("CancelReason.I", value);
			}
		}

		/// <java-name>
		/// getCode
		/// </java-name>
		[global::Android.Runtime.Register ("getCode")]
		public static int GetCode
		{
			get {
				return _members.StaticFields.GetInt32Value ("getCode.I");
			}
			set {
				// The field is a class-wide static, so setting it affects all Java code that reads
				// it.
				_members.StaticFields.SetValue ("getCode.I", value);
			}
		}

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

		/// <summary>
		/// Entry point the runtime uses to wrap a Java instance; with no public constructor,
		/// managed code does not create these objects.
		/// </summary>
		internal GCIsolatedSecurityService (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Names the Java class on which every field key above is looked up.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/drarebex/internal/GCIsolatedSecurityService", typeof (GCIsolatedSecurityService));
	}
}
