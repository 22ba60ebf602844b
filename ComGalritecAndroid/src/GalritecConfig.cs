using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android {

	/// <summary>
	/// The SDK's settings, handed to Galritec.Initialize and Fenvevo.Initialize and read back
	/// through Galritec.Config.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android']/class[@name='GalritecConfig']"
	[global::Android.Runtime.Register ("com/galritec/android/GalritecConfig", DoNotGenerateAcw=true)]
	public partial class GalritecConfig : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/GalritecConfig", typeof (GalritecConfig));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected GalritecConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Java enum of the ways in-app messages are shown; GalritecInApp.SetDisplayMode takes it.
		/// Constants come only from Java.
		/// </summary>
		// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android']/class[@name='GalritecConfig.InAppDisplayMode']"
		[global::Android.Runtime.Register ("com/galritec/android/GalritecConfig$InAppDisplayMode", DoNotGenerateAcw=true)]
		public sealed class InAppDisplayMode : global::Java.Lang.Enum {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/GalritecConfig$InAppDisplayMode", typeof (InAppDisplayMode));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal InAppDisplayMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
