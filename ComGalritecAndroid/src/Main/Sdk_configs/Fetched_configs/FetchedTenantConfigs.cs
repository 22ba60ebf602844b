/*
 * Exposes Java FetchedTenantConfigs objects to .NET as typed peers. Like the global config peer,
 * it adds no members beyond what the base class needs for JNI calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Sdk_configs.Fetched_configs {

	/// <summary>
	/// The tenant configuration as fetched; FetchedLocalConfigsMapper maps it to Configs.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.fetched_configs']/class[@name='FetchedTenantConfigs']"
	[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/fetched_configs/FetchedTenantConfigs", DoNotGenerateAcw=true)]
	public partial class FetchedTenantConfigs : global::Java.Lang.Object {
		/// <summary>
		/// The one cached set of JNI lookups for FetchedTenantConfigs, shared by every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/sdk_configs/fetched_configs/FetchedTenantConfigs", typeof (FetchedTenantConfigs));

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
		/// Wraps a Java object that already exists; the transfer argument says whether this wrapper
		/// now owns the handle.
		/// </summary>
		protected FetchedTenantConfigs (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
