using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Fenvevo {

	/// <summary>
	/// Java enum naming the kind of push token passed to PushTokenStore. Constants come only from
	/// Java, never from managed construction.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='PushTokenType']"
	[global::Android.Runtime.Register ("com/galritec/android/fenvevo/PushTokenType", DoNotGenerateAcw=true)]
	public sealed class PushTokenType : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/fenvevo/PushTokenType", typeof (PushTokenType));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal PushTokenType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
