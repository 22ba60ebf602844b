/*
 * Binds the Java class com/galritec/android/main/common/LifecycleObserver to a managed peer that
 * declares only the JNI plumbing the base Java.Lang.Object reads.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Common {

	/// <summary>
	/// Observer of the application's activity lifecycle that EventHandlerFactory's builder takes.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='LifecycleObserver']"
	[global::Android.Runtime.Register ("com/galritec/android/main/common/LifecycleObserver", DoNotGenerateAcw=true)]
	public partial class LifecycleObserver : global::Java.Lang.Object {
		/// <summary>
		/// Static, so every instance shares one lookup of this Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/common/LifecycleObserver", typeof (LifecycleObserver));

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
		/// Wraps an existing Java object and is protected, so it is reached only through the
		/// runtime or a subclass.
		/// </summary>
		protected LifecycleObserver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
