/*
 * Wraps Java OptistreamHandler objects for .NET use; it adds nothing beyond the JNI plumbing its
 * Java.Lang.Object base needs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Optistream {

	/// <summary>
	/// Sends events to the Optistream service; EventHandlerFactory makes it from OptitrackConfigs.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.optistream']/class[@name='OptistreamHandler']"
	[global::Android.Runtime.Register ("com/galritec/android/optistream/OptistreamHandler", DoNotGenerateAcw=true)]
	public partial class OptistreamHandler : global::Java.Lang.Object {
		/// <summary>
		/// Shared cache of the Java class and its method lookups for OptistreamHandler.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/optistream/OptistreamHandler", typeof (OptistreamHandler));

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
		/// Wraps an OptistreamHandler that Java already created; transfer says whether the wrapper
		/// assumes ownership of the reference.
		/// </summary>
		protected OptistreamHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
