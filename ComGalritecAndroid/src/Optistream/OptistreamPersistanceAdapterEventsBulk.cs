/*
 * Peer for the nested Java class EventsBulk; the '$' in its registered name is JNI's separator
 * between outer and nested class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Optistream {

	/// <summary>
	/// A batch of stored events that IOptistreamPersistanceAdapter.GetFirstEvents returns.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.optistream']/class[@name='OptistreamPersistanceAdapter.EventsBulk']"
	[global::Android.Runtime.Register ("com/galritec/android/optistream/OptistreamPersistanceAdapter$EventsBulk", DoNotGenerateAcw=true)]
	public partial class OptistreamPersistanceAdapterEventsBulk : global::Java.Lang.Object {
		/// <summary>
		/// Keyed by the nested name OptistreamPersistanceAdapter$EventsBulk, so JNI lookups resolve
		/// the inner class and not the adapter interface.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/optistream/OptistreamPersistanceAdapter$EventsBulk", typeof (OptistreamPersistanceAdapterEventsBulk));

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
		/// Used when a Java EventsBulk object is handed to .NET, for example as the result of
		/// GetFirstEvents; transfer says who frees the reference.
		/// </summary>
		protected OptistreamPersistanceAdapterEventsBulk (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
