/*
 * Wraps the Java class com/drarebex/internal/ErrorMessages, a java.lang.Runnable whose only
 * constructor takes a CollectDataFinalStageWorker. Constructing one from managed code creates the
 * Java object with that argument. The result can then be passed anywhere an IRunnable is expected,
 * or Run can be called directly to execute this class's Java run method.
 */
using System;
using Android.Runtime;

namespace Com.Drarebex.Internal {
	/// <java-name>
	/// com/drarebex/internal/ErrorMessages
	/// </java-name>
	[global::Android.Runtime.Register ("com/drarebex/internal/ErrorMessages", DoNotGenerateAcw=true)]
	public sealed class ErrorMessages : global::Java.Lang.Object, global::Java.Lang.IRunnable {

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

		internal ErrorMessages (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Lcom/drarebex/internal/CollectDataFinalStageWorker;)V", "")]
		public unsafe ErrorMessages (global::Com.Drarebex.Internal.CollectDataFinalStageWorker? p0) : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when this peer is being created for a Java object the runtime already
			// holds.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null worker becomes a null Java reference, and the Java constructor decides
				// whether that is allowed.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The signature string selects the one Java constructor that takes the worker, and
				// it must match the Java declaration character for character.
				global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("(Lcom/drarebex/internal/CollectDataFinalStageWorker;)V", ((object) this).GetType (), __args);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance gets the same arguments as StartCreateInstance because it
				// is the step that actually runs the Java constructor.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/drarebex/internal/CollectDataFinalStageWorker;)V", this, __args);
			} finally {
				// Keeps the worker wrapper alive across both JNI steps so its handle stays valid.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <java-name>
		/// run
		/// </java-name>
		[global::Android.Runtime.Register ("run", "()V", "")]
		public unsafe void Run ()
		{
			// Calls this class's own run implementation synchronously through JNI on the calling
			// thread.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("run.()V", this, null);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/drarebex/internal/ErrorMessages", typeof (ErrorMessages));
	}
}
