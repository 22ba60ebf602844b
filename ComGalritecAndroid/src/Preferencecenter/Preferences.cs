/*
 * Exposes Java Preferences objects to .NET as typed peers, with only the JNI plumbing the base
 * class needs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Preferencecenter {

	/// <summary>
	/// A customer's preferences as the preference center returns them to its get handler.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.preferencecenter']/class[@name='Preferences']"
	[global::Android.Runtime.Register ("com/galritec/android/preferencecenter/Preferences", DoNotGenerateAcw=true)]
	public partial class Preferences : global::Java.Lang.Object {
		/// <summary>
		/// One cached lookup of the Preferences Java class for all wrappers.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/preferencecenter/Preferences", typeof (Preferences));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Preferences object that came from Java; transfer sets ownership of the
		/// reference.
		/// </summary>
		protected Preferences (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
