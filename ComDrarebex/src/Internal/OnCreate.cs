/*
 * Binds com/drarebex/internal/onCreate, a sealed Java subclass of onStartCommand, through its own
 * _members table. Because of that table, class_ref, ThresholdClass and every lookup name onCreate
 * and not its parent. Objects come from the no-argument constructor or from the internal wrapping
 * constructor. The sealed override GetCode passes a list of Data objects to the Java getCode
 * method and returns the Data it produces.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Internal {
	[global::Android.Runtime.Register ("com/drarebex/internal/onCreate", DoNotGenerateAcw=true)]
	public sealed partial class OnCreate : global::Com.Drarebex.Internal.OnStartCommand {
		/// <summary>
		/// Hides OnStartCommand's class_ref with the handle of com/drarebex/internal/onCreate.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trying to get a peer reference before the type has been registered is nonsensical")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trying to get a peer reference before the type has been registered is nonsensical")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trying to get a peer reference before the type has been registered is nonsensical")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Kept separate from OnStartCommand's table. The JniPeerMembers and ThresholdClass
		/// overrides above return this one, so lookups run against onCreate.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/drarebex/internal/onCreate", typeof (OnCreate));

		/// <summary>
		/// Hands the existing reference to the OnStartCommand wrapping constructor, and no Java
		/// constructor runs.
		/// </summary>
		internal OnCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drarebex.internal']/class[@name='onCreate']/constructor[@name='onCreate' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The type is preserved using DynamicallyAccessedMembers on the constructor")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe OnCreate () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle was already set, the body stops here so the Java constructor does not
			// run again.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is always OnCreate here, since the class is sealed and cannot have
			// subclasses.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <java-name>
		/// getCode
		/// </java-name>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The reference is rooted when callback lambda is created and it's preserved")]
		[global::Android.Runtime.Register ("getCode", "(Ljava/util/List;)Lcom/drarebex/workmanager/datatypes/Data;", "")]
		public sealed override unsafe global::Com.Drarebex.Workmanager.Datatypes.Data GetCode (global::System.Collections.Generic.IList<global::Com.Drarebex.Workmanager.Datatypes.Data>? p0)
		{
			// JavaList.ToLocalJniHandle produces a local reference to a java.util.List for p0, and
			// a null p0 gives a zero handle.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Drarebex.Workmanager.Datatypes.Data>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Uses a non-virtual call, so onCreate's own getCode with the (Ljava/util/List;)
				// signature runs directly without a virtual lookup on the Java object.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCode.(Ljava/util/List;)Lcom/drarebex/workmanager/datatypes/Data;", this, __args);
				// GetObject takes the returned local reference through TransferLocalRef and wraps
				// it as Data, or returns null if Java returned null.
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.Datatypes.Data> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The list reference is released in the finally, even if the Java call throws.
				// KeepAlive keeps p0 reachable until then.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
