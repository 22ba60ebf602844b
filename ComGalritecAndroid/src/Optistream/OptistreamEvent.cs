using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Optistream {

	/// <summary>
	/// An event in the form sent to the Optistream and realtime services;
	/// OptistreamEventBuilder makes it from a GalritecEvent.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.optistream']/class[@name='OptistreamEvent']"
	[global::Android.Runtime.Register ("com/galritec/android/optistream/OptistreamEvent", DoNotGenerateAcw=true)]
	public partial class OptistreamEvent : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/optistream/OptistreamEvent", typeof (OptistreamEvent));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected OptistreamEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
