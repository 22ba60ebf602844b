/*
 * Binds the Java class com/galritec/android/main/event_handlers/EventSynchronizer to a managed
 * peer that holds only JNI plumbing.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Event_handlers {

	/// <summary>
	/// Event handler that EventHandlerFactory.GetEventSynchronizer returns.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.event_handlers']/class[@name='EventSynchronizer']"
	[global::Android.Runtime.Register ("com/galritec/android/main/event_handlers/EventSynchronizer", DoNotGenerateAcw=true)]
	public partial class EventSynchronizer : global::Java.Lang.Object {
		/// <summary>
		/// Built once from the Java class name and typeof(EventSynchronizer), and read by all three
		/// overrides below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/event_handlers/EventSynchronizer", typeof (EventSynchronizer));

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
		/// This protected constructor takes a raw handle and is the only one declared, so an
		/// existing Java object must always be supplied.
		/// </summary>
		protected EventSynchronizer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
