/*
 * Exposes the static fields of the Java class com/drarebex/internal/combine to managed code. Every
 * property reads or writes the live Java field through JNI on each access, and no copy is kept on
 * the managed side. The shared _members table finds each field by its name and JNI type signature,
 * so a property works only while the Java class declares a field of that exact name and type.
 * There is no public constructor; the internal one only wraps a Java object handed over by the
 * runtime.
 */
using System;
using Android.Runtime;

namespace Com.Drarebex.Internal {
	/// <java-name>
	/// com/drarebex/internal/combine
	/// </java-name>
	[global::Android.Runtime.Register ("com/drarebex/internal/combine", DoNotGenerateAcw=true)]
	public sealed class Combine : global::Java.Lang.Object {
		/// <java-name>
		/// CancelReason
		/// </java-name>
		[global::Android.Runtime.Register ("CancelReason")]
		public static int CancelReason
		{
			get {
				return _members.StaticFields.GetInt32Value ("CancelReason.I");
			}
			set {
				// Writes straight into the Java static field, so the change is seen at once by
				// Java code and by every later read here.
				_members.StaticFields.SetValue ("CancelReason.I", value);
			}
		}

		/// <java-name>
		/// getCode
		/// </java-name>
		[global::Android.Runtime.Register ("getCode")]
		public static global::Java.Lang.Object GetCode
		{
			get {
				// The type Ljava/lang/Object; is a JNI reference type. GetObject wraps the
				// returned local reference, and TransferLocalRef gives the wrapper ownership so
				// the reference is released rather than leaked on each read. This property has no
				// setter.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.StaticFields.GetObjectValue ("getCode.Ljava/lang/Object;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// valueOf
		/// </java-name>
		[global::Android.Runtime.Register ("valueOf")]
		public static int ValueOf
		{
			get {
				return _members.StaticFields.GetInt32Value ("valueOf.I");
			}
			set {
				_members.StaticFields.SetValue ("valueOf.I", value);
			}
		}

		/// <java-name>
		/// values
		/// </java-name>
		[global::Android.Runtime.Register ("values")]
		public static int Values
		{
			get {
				return _members.StaticFields.GetInt32Value ("values.I");
			}
			set {
				_members.StaticFields.SetValue ("values.I", value);
			}
		}

		/// <summary>
		/// Handle of the Java class itself, taken from the peer type that _members resolved; new
		/// hides the base-class member of the same name.
		/// </summary>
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

		internal Combine (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Built once when the type is first used, and every field lookup above goes to the class
		/// named here, so this string must match the Java class name exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/drarebex/internal/combine", typeof (Combine));
	}
}
