/*
 * Managed peer for a Java exception class derived from SSLException, letting managed code create
 * one with a message string or wrap an existing Java instance. The public constructor builds the
 * Java object through its String constructor, and the internal one wraps a reference passed in
 * from JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Internal {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drarebex.internal']/class[@name='isGeolocationInProgress']"
	[global::Android.Runtime.Register ("com/drarebex/internal/isGeolocationInProgress", DoNotGenerateAcw=true)]
	public sealed class IsGeolocationInProgress : global::Javax.Net.Ssl.SSLException {

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drarebex.internal']/class[@name='isGeolocationInProgress']/constructor[@name='isGeolocationInProgress' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe IsGeolocationInProgress (string? p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a Java object is already attached to this peer, no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// The message becomes a Java string local reference, which the finally block deletes
			// whether or not creation throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				// SetHandle takes ownership of the new reference before FinishCreateInstance runs
				// the Java constructor with the message.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/drarebex/internal/isGeolocationInProgress", typeof (global::Com.Drarebex.Internal.IsGeolocationInProgress));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal IsGeolocationInProgress (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
