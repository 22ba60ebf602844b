using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Workmanager {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.drarebex.workmanager']/class[@name='OneTimeWorkRequest']"
	[global::Android.Runtime.Register ("com/drarebex/workmanager/OneTimeWorkRequest", DoNotGenerateAcw=true)]
	public sealed partial class OneTimeWorkRequest : global::Com.Drarebex.Workmanager.WorkRequest {
		/// <summary>
		/// Keyed by the JNI class path, which must match the Java class exactly. ThresholdClass and
		/// ThresholdType below both come from this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/workmanager/OneTimeWorkRequest", typeof (OneTimeWorkRequest));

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
		/// Internal, so managed code cannot construct one directly. The runtime wraps Java objects
		/// through it, and transfer states who owns the handle.
		/// </summary>
		internal OneTimeWorkRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
