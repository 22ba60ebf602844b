/*
 * Binds the Java class com/drarebex/workmanager/WorkRequest to an abstract managed peer. It also
 * supplies a concrete invoker, so a Java instance can still be wrapped when its own class has no
 * managed peer. Both types route JNI lookups through a static JniPeerMembers built from the same
 * Java class name, and differ only in the managed type each records. The base Java.Lang.Object
 * reads these overrides to find the Java class and the managed threshold type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Workmanager {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.drarebex.workmanager']/class[@name='WorkRequest']"
	[global::Android.Runtime.Register ("com/drarebex/workmanager/WorkRequest", DoNotGenerateAcw=true)]
	public abstract partial class WorkRequest : global::Java.Lang.Object {
		/// <summary>
		/// Static, so every instance shares one lookup; JNI class lookups go through this name, so
		/// it has to stay in step with the Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/workmanager/WorkRequest", typeof (WorkRequest));

		/// <summary>
		/// Raw JNI class handle owned by _members, not by any instance.
		/// </summary>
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
		/// Wraps an existing Java object, and transfer tells the base whether it takes over
		/// javaReference. Because the class is abstract, only subclasses such as WorkRequestInvoker
		/// reach this constructor.
		/// </summary>
		protected WorkRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}

	/// <summary>Wraps a Java object of a subclass that has no managed peer of its own.</summary>
	[global::Android.Runtime.Register ("com/drarebex/workmanager/WorkRequest", DoNotGenerateAcw=true)]
	internal partial class WorkRequestInvoker : WorkRequest {
		public WorkRequestInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Keyed to the invoker type, so ThresholdType reports WorkRequestInvoker while the Java
		/// class stays the same.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/workmanager/WorkRequest", typeof (WorkRequestInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
