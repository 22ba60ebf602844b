using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Common {

	/// <summary>
	/// The SDK's record of the current visitor and customer; Galritec.UserInfo returns it and the
	/// event builders take it.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='UserInfo']"
	[global::Android.Runtime.Register ("com/galritec/android/main/common/UserInfo", DoNotGenerateAcw=true)]
	public partial class UserInfo : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/common/UserInfo", typeof (UserInfo));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected UserInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
