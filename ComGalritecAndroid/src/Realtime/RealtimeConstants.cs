/*
 * Makes the string constants of the Java interface RealtimeConstants available as C# const fields,
 * so reading them needs no JNI call. RealtimeConstants only holds the constants and cannot be
 * created or subclassed from outside the assembly. RealtimeConstantsConsts is a marked-obsolete
 * alias whose use fails to compile. IRealtimeConstantsInvoker wraps a Java object that implements
 * the interface: it checks the object's class on construction and keeps a global reference to that
 * class until it is disposed.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Galritec.Android.Realtime {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.realtime']/interface[@name='RealtimeConstants']"
	[global::Android.Runtime.Register ("com/galritec/android/realtime/RealtimeConstants", DoNotGenerateAcw=true)]
	public abstract class RealtimeConstants : Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.realtime']/interface[@name='RealtimeConstants']/field[@name='FAILED_SET_EMAIL_EVENT_KEY']"
		[Register ("FAILED_SET_EMAIL_EVENT_KEY")]
		public const string FailedSetEmailEventKey = "failed_set_email_event_key";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.realtime']/interface[@name='RealtimeConstants']/field[@name='FAILED_SET_USER_EVENT_KEY']"
		[Register ("FAILED_SET_USER_EVENT_KEY")]
		public const string FailedSetUserEventKey = "failed_set_user_event_key";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.realtime']/interface[@name='RealtimeConstants']/field[@name='FIRST_VISIT_TIMESTAMP_KEY']"
		[Register ("FIRST_VISIT_TIMESTAMP_KEY")]
		public const string FirstVisitTimestampKey = "first_visit_timestamp";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.realtime']/interface[@name='RealtimeConstants']/field[@name='REALTIME_SP_NAME']"
		[Register ("REALTIME_SP_NAME")]
		public const string RealtimeSpName = "com.galritec.sdk.realtime_shared_pref";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.realtime']/interface[@name='RealtimeConstants']/field[@name='REPORT_EVENT_REQUEST_ROUTE']"
		[Register ("REPORT_EVENT_REQUEST_ROUTE")]
		public const string ReportEventRequestRoute = "reportEvent";

		/// <summary>
		/// The internal constructor stops code outside this assembly from instantiating or deriving
		/// from the class.
		/// </summary>
		internal RealtimeConstants () {}

	}

	[global::Android.Runtime.Register ("com/galritec/android/realtime/RealtimeConstants", DoNotGenerateAcw=true)]
	[global::System.Obsolete (@"Use the 'RealtimeConstants' type. This type will be removed in a future release.", true)]
	public abstract class RealtimeConstantsConsts : RealtimeConstants {
		/// <summary>
		/// The private constructor together with Obsolete set to error makes any reference to this
		/// type a compile error.
		/// </summary>
		private RealtimeConstantsConsts ()
		{
		}
	}

	[global::Android.Runtime.Register ("com/galritec/android/realtime/RealtimeConstants", DoNotGenerateAcw=true)]
	internal class IRealtimeConstantsInvoker : global::Java.Lang.Object, IRealtimeConstants {
		/// <summary>
		/// Holds a JNI global reference to the runtime class of the wrapped object, which may be
		/// any class that implements the interface. ThresholdClass returns it.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Validate runs inside the base-constructor argument, so an object of the wrong class
		/// throws InvalidCastException, naming both classes, before any wrapper state is set.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.realtime.RealtimeConstants"));
			return handle;
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IRealtimeConstants GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IRealtimeConstants> (handle, transfer);
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting the global reference only when it is nonzero, then zeroing it, keeps a
			// repeated Dispose from freeing the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRealtimeConstantsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that would be freed once the current JNI
			// frame ends. It is promoted to a global reference for the wrapper's lifetime, and the
			// local one is then deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// This table resolves members against the Java interface and is keyed to the invoker type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/realtime/RealtimeConstants", typeof (IRealtimeConstantsInvoker));
	}
}
