/*
 * Peer for the Java enum LogLevel; being sealed with an internal constructor, it exists only as
 * wrappers around Java's enum instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Tools.Opti_logger {

	/// <summary>
	/// Java enum of the logger's levels. Constants come only from Java.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/class[@name='LogLevel']"
	[global::Android.Runtime.Register ("com/galritec/android/main/tools/opti_logger/LogLevel", DoNotGenerateAcw=true)]
	public sealed class LogLevel : global::Java.Lang.Enum {
		/// <summary>
		/// Cached JNI lookups for the LogLevel enum class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/tools/opti_logger/LogLevel", typeof (LogLevel));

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
		/// Internal, so code outside this assembly cannot wrap arbitrary handles as LogLevel; the
		/// runtime wraps Java's enum objects through it.
		/// </summary>
		internal LogLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
