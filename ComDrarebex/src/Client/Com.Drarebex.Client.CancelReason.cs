/*
 * Wraps a Java enum class so that .NET code can hold its constants as CancelReason objects.
 * FromCode is the only way shown to get one: it asks the Java side to map a string code to a
 * constant. _members binds the wrapper to the Java class, and the overridden peer members hand
 * that binding to the runtime when it calls methods or creates wrappers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Client {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.drarebex.client']/class[@name='CancelReason']"
	[global::Android.Runtime.Register ("com/drarebex/client/CancelReason", DoNotGenerateAcw=true)]
	public sealed partial class CancelReason : global::Java.Lang.Enum {
		/// <summary>
		/// Resolved from the Java class name; every Java call below goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/client/CancelReason", typeof (CancelReason));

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
		/// Used by the runtime to wrap an existing Java constant. transfer says whether the wrapper
		/// takes over the given reference.
		/// </summary>
		internal CancelReason (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='CancelReason']/method[@name='fromCode' and count(parameter)=1]"
		[Register ("fromCode", "(Ljava/lang/String;)Lcom/drarebex/client/CancelReason;", "")]
		public static unsafe global::Com.Drarebex.Client.CancelReason FromCode (string code)
		{
			const string __id = "fromCode.(Ljava/lang/String;)Lcom/drarebex/client/CancelReason;";
			// The code string becomes a Java local reference, which the finally block deletes even
			// when the call throws.
			IntPtr native_code = JNIEnv.NewString (code);
			try {
				// Stack array for the single argument; it lives only for this call and needs the
				// unsafe context for its pointer.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_code);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, so no
				// separate delete is needed for the result.
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.CancelReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_code);
			}
		}

	}
}
