/*
 * Gives .NET code a typed handle to Java FetchedGlobalConfig objects; it declares no members of
 * its own beyond the JNI plumbing its Java.Lang.Object base needs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Sdk_configs.Fetched_configs {

	/// <summary>
	/// The global configuration as fetched; FetchedLocalConfigsMapper maps it to Configs.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.fetched_configs']/class[@name='FetchedGlobalConfig']"
	[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/fetched_configs/FetchedGlobalConfig", DoNotGenerateAcw=true)]
	public partial class FetchedGlobalConfig : global::Java.Lang.Object {
		/// <summary>
		/// Holds the cached JNI class for FetchedGlobalConfig; both Threshold properties read from
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/sdk_configs/fetched_configs/FetchedGlobalConfig", typeof (FetchedGlobalConfig));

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
		/// Called by the runtime to wrap a Java object it returns; transfer decides whether the
		/// wrapper takes over the reference.
		/// </summary>
		protected FetchedGlobalConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
