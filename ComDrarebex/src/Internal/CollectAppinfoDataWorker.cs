/*
 * Provides managed peers for a Java class and for its nested Java class values, and neither
 * exposes members beyond the peer plumbing. Each type keeps its own peer table keyed by its own
 * JNI name, so the nested type does not share the outer one. Instances exist only by wrapping Java
 * references through the internal constructors.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Internal {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.drarebex.internal']/class[@name='CollectAppinfoDataWorker']"
	[global::Android.Runtime.Register ("com/drarebex/internal/CollectAppinfoDataWorker", DoNotGenerateAcw=true)]
	public sealed partial class CollectAppinfoDataWorker : global::Java.Lang.Object {
		/// <summary>
		/// Peer table for the outer class, keyed by its slash-separated JNI name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/internal/CollectAppinfoDataWorker", typeof (CollectAppinfoDataWorker));

		/// <summary>
		/// Internal so other bindings in this assembly can reach the JNI class handle held by the
		/// peer table.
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
			// ThresholdClass and ThresholdType report this binding's Java class and managed type
			// to the base, both from the same peer table.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing reference; transfer decides whether the wrapper owns the handle.
		/// </summary>
		internal CollectAppinfoDataWorker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}



		// Metadata.xml XPath class reference: path="/api/package[@name='com.drarebex.internal']/class[@name='CollectAppinfoDataWorker$values']"
		[global::Android.Runtime.Register ("com/drarebex/internal/CollectAppinfoDataWorker$values", DoNotGenerateAcw=true)]
		public sealed partial class Values : global::Java.Lang.Object {
			/// <summary>
			/// The nested table uses the dollar-sign form of the JNI name, which is how Java names
			/// inner classes; this _members hides the outer field inside Values.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/internal/CollectAppinfoDataWorker$values", typeof (Values));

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
			/// Same wrapping constructor as the outer type, bound to the inner class.
			/// </summary>
			internal Values (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}
	}
}
