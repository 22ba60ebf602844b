/*
 * Binds an abstract Java class with one abstract method that takes a list of Data and returns one
 * Data. A managed subclass overrides GetCode, and Java reaches it through the handler getter and
 * n_GetCode, which wraps the Java list and returns a new local reference to the result. A subclass
 * that exists only in Java is wrapped by the invoker instead. The invoker's GetCode turns the
 * managed list into a Java list handle and makes a virtual call on the Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Internal {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.drarebex.internal']/class[@name='onStartCommand']"
	[global::Android.Runtime.Register ("com/drarebex/internal/onStartCommand", DoNotGenerateAcw=true)]
	public abstract partial class OnStartCommand : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/internal/onStartCommand", typeof (OnStartCommand));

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
		/// Protected because the class is abstract; subclasses and the invoker pass the reference
		/// and ownership through.
		/// </summary>
		protected OnStartCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached on first request and reused; without a lock, concurrent first calls may each
		/// build a delegate.
		/// </summary>
		static Delegate? cb_getCode_Ljava_util_List;
#pragma warning disable 0169
		static Delegate GetGetCode_Ljava_util_ListHandler ()
		{
			if (cb_getCode_Ljava_util_List == null)
				cb_getCode_Ljava_util_List = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetCode_Ljava_util_List);
			return cb_getCode_Ljava_util_List;
		}

		/// <summary>
		/// Java calls this for a managed subclass: it resolves the managed peer, wraps the list and
		/// returns the override's result as a JNI handle.
		/// </summary>
		static IntPtr n_GetCode_Ljava_util_List (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Internal.OnStartCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The list handle is borrowed (DoNotTransfer), so the Java caller keeps ownership of
			// it.
			var p0 = global::Android.Runtime.JavaList<global::Com.Drarebex.Workmanager.Datatypes.Data>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// The result is converted to a new local reference, which Java receives as the
			// method's return value.
			return JNIEnv.ToLocalJniHandle (__this.GetCode (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='onStartCommand']/method[@name='getCode' and count(parameter)=1]"
		[Register ("getCode", "(Ljava/util/List;)Lcom/drarebex/workmanager/datatypes/Data;", "GetGetCode_Ljava_util_ListHandler")]
		public abstract global::Com.Drarebex.Workmanager.Datatypes.Data GetCode (global::System.Collections.Generic.IList<global::Com.Drarebex.Workmanager.Datatypes.Data> p0);

	}

	/// <summary>Wraps a Java object of a subclass that has no managed peer of its own.</summary>
	[global::Android.Runtime.Register ("com/drarebex/internal/onStartCommand", DoNotGenerateAcw=true)]
	internal partial class OnStartCommandInvoker : OnStartCommand {
		public OnStartCommandInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// The invoker has its own peer table keyed to its own type, which ThresholdType reports,
		/// while the Java class name stays the same.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/internal/onStartCommand", typeof (OnStartCommandInvoker));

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

		[Register ("getCode", "(Ljava/util/List;)Lcom/drarebex/workmanager/datatypes/Data;", "GetGetCode_Ljava_util_ListHandler")]
		public override unsafe global::Com.Drarebex.Workmanager.Datatypes.Data GetCode (global::System.Collections.Generic.IList<global::Com.Drarebex.Workmanager.Datatypes.Data> p0)
		{
			const string __id = "getCode.(Ljava/util/List;)Lcom/drarebex/workmanager/datatypes/Data;";
			// The managed list is converted to a local Java list handle, which the finally block
			// deletes.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Drarebex.Workmanager.Datatypes.Data>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// An abstract call is dispatched on the Java object, so the Java subclass's
				// implementation runs.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The returned local reference is handed to the managed Data wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.Datatypes.Data> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// KeepAlive keeps p0 reachable until after the Java call and the cleanup, so it
				// cannot be collected while its converted handle is still in use.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
