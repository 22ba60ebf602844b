/*
 * Binds the Java class com/galritec/android/main/event_handlers/EventNormalizer to a managed peer
 * that holds only JNI plumbing and declares no public constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Event_handlers {

	/// <summary>
	/// Event handler that EventHandlerFactory.GetEventNormalizer returns.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.event_handlers']/class[@name='EventNormalizer']"
	[global::Android.Runtime.Register ("com/galritec/android/main/event_handlers/EventNormalizer", DoNotGenerateAcw=true)]
	public partial class EventNormalizer : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/event_handlers/EventNormalizer", typeof (EventNormalizer));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Taken from the shared static _members, whereas an interface invoker holds its own global
		/// class reference.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// transfer decides whether the base takes over javaReference.
		/// </summary>
		protected EventNormalizer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
