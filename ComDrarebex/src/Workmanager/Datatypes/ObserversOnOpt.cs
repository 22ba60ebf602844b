using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Workmanager.Datatypes {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.drarebex.workmanager.datatypes']/class[@name='ObserversOnOpt']"
	[global::Android.Runtime.Register ("com/drarebex/workmanager/datatypes/ObserversOnOpt", DoNotGenerateAcw=true)]
	public sealed partial class ObserversOnOpt : global::Java.Lang.Enum {
		/// <summary>
		/// Every JNI lookup for this enum goes through this table, which is keyed by the class
		/// path. The path must name the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/workmanager/datatypes/ObserversOnOpt", typeof (ObserversOnOpt));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Only the runtime creates instances, by wrapping a Java constant it already holds.
		/// Transfer says whether the wrapper adopts that reference.
		/// </summary>
		internal ObserversOnOpt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
