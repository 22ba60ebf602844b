using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Fenvevo {

	/// <summary>
	/// A push notification as the SDK received it; handed to the push receiver's callbacks and
	/// to IPushActionHandlerInterface.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='PushMessage']"
	[global::Android.Runtime.Register ("com/galritec/android/fenvevo/PushMessage", DoNotGenerateAcw=true)]
	public partial class PushMessage : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/fenvevo/PushMessage", typeof (PushMessage));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected PushMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
