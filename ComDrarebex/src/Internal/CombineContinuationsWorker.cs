/*
 * Gives managed access to three static fields of the Java class
 * com/drarebex/internal/CombineContinuationsWorker. Two are ints that can be read and written, and
 * one is an object reference that can only be read. Each property goes through the shared _members
 * table, which finds the field by name plus JNI signature. No value is kept on the managed side
 * between calls.
 */
using System;
using Android.Runtime;

namespace Com.Drarebex.Internal {
	/// <java-name>
	/// com/drarebex/internal/CombineContinuationsWorker
	/// </java-name>
	[global::Android.Runtime.Register ("com/drarebex/internal/CombineContinuationsWorker", DoNotGenerateAcw=true)]
	public sealed class CombineContinuationsWorker : global::Java.Lang.Object {
		/// <java-name>
		/// CancelReason
		/// </java-name>
		[global::Android.Runtime.Register ("CancelReason")]
		public static int CancelReason
		{
			get {
				// The .I suffix selects the int accessor; if the Java field had a different type,
				// the JNI field lookup would fail instead of converting the value.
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
		public static global::Java.Lang.Object GetCode
		{
			get {
				// Each read wraps a new local reference and transfers its ownership, so repeated
				// reads do not pile up JNI local references.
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

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's own member table makes base-class JNI calls resolve against
			// this Java class rather than java/lang/Object.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, tells the base class which Java class and managed type
			// this wrapper stands for, so it can compare them with an instance's actual type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer states whether this
		/// wrapper takes over the given reference or must leave it alone.
		/// </summary>
		internal CombineContinuationsWorker (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// One table per type, created in the static initializer before any member above can run.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/drarebex/internal/CombineContinuationsWorker", typeof (CombineContinuationsWorker));
	}
}
