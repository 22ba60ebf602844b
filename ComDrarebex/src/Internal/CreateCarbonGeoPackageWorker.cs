/*
 * Wraps three static fields of the Java class com/drarebex/internal/CreateCarbonGeoPackageWorker,
 * each of a different JNI type: an int (getCode), an object reference (valueOf, read-only) and a
 * char (values). All reads and writes go straight through JNI via the shared _members table, so
 * managed code always sees the current Java value.
 */
using System;
using Android.Runtime;

namespace Com.Drarebex.Internal {
	/// <java-name>
	/// com/drarebex/internal/CreateCarbonGeoPackageWorker
	/// </java-name>
	[global::Android.Runtime.Register ("com/drarebex/internal/CreateCarbonGeoPackageWorker", DoNotGenerateAcw=true)]
	public sealed class CreateCarbonGeoPackageWorker : global::Java.Lang.Object {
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
				_members.StaticFields.SetValue ("getCode.I", value);
			}
		}

		/// <java-name>
		/// valueOf
		/// </java-name>
		[global::Android.Runtime.Register ("valueOf")]
		public static global::Java.Lang.Object ValueOf
		{
			get {
				// There is no setter, so this field can only be replaced from the Java side.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.StaticFields.GetObjectValue ("valueOf.Ljava/lang/Object;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// values
		/// </java-name>
		[global::Android.Runtime.Register ("values")]
		public static char Values
		{
			get {
				// The .C signature marks a Java char, a 16-bit UTF-16 unit that maps directly onto
				// the C# char with no conversion.
				return _members.StaticFields.GetCharValue ("values.C");
			}
			set {
				// The char overload of SetValue is picked by the value's C# type, and that type
				// must agree with the .C signature in the key.
				_members.StaticFields.SetValue ("values.C", value);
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
		/// This is the only way to get an instance, because no public constructor exists; the
		/// runtime calls it to give a Java object a managed peer.
		/// </summary>
		internal CreateCarbonGeoPackageWorker (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the JNI class name used to resolve every field above, so a wrong name shows up as
		/// a lookup failure on first access.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/drarebex/internal/CreateCarbonGeoPackageWorker", typeof (CreateCarbonGeoPackageWorker));
	}
}
