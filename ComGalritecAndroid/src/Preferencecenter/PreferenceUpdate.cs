/*
 * Typed .NET wrapper for Java PreferenceUpdate objects; it carries only the JNI bookkeeping its
 * base requires.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Preferencecenter {

	/// <summary>
	/// One change of a customer's preferences, passed to SetCustomerPreferencesAsync.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.preferencecenter']/class[@name='PreferenceUpdate']"
	[global::Android.Runtime.Register ("com/galritec/android/preferencecenter/PreferenceUpdate", DoNotGenerateAcw=true)]
	public partial class PreferenceUpdate : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI lookups for PreferenceUpdate, shared by all its instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/preferencecenter/PreferenceUpdate", typeof (PreferenceUpdate));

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
		/// Wraps an existing Java PreferenceUpdate; transfer decides whether the wrapper takes the
		/// given reference.
		/// </summary>
		protected PreferenceUpdate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
