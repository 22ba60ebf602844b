/*
 * Typed .NET peer for the Java FileUtils class, carrying only the JNI bookkeeping its base
 * requires.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Tools {

	/// <summary>
	/// File access that ConfigsFetcher's builder takes as its file provider.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.tools']/class[@name='FileUtils']"
	[global::Android.Runtime.Register ("com/galritec/android/main/tools/FileUtils", DoNotGenerateAcw=true)]
	public partial class FileUtils : global::Java.Lang.Object {
		/// <summary>
		/// Static, so every FileUtils wrapper shares one class lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/tools/FileUtils", typeof (FileUtils));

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
		/// Wraps an existing Java FileUtils; transfer governs ownership of the passed reference.
		/// </summary>
		protected FileUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
