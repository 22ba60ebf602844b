/*
 * Lets managed code treat a Java object that implements OptitrackConstants as the managed
 * IOptitrackConstants. It declares no calls of its own: it checks the handle, keeps the object's
 * class reference and frees that reference on Dispose.
 */
using System;
using Android.Runtime;

namespace Com.Galritec.Android.Optistream {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.optistream']/interface[@name='OptitrackConstants']"
	[Register ("com/galritec/android/optistream/OptitrackConstants", DoNotGenerateAcw=true)]
	internal partial class IOptitrackConstantsInvoker : global::Java.Lang.Object, IOptitrackConstants {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object; it is taken in the
		/// constructor and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IOptitrackConstants? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOptitrackConstants> (handle, transfer);
		}

		/// <summary>
		/// A handle that is not an instance of OptitrackConstants fails here with
		/// InvalidCastException, before the base constructor takes it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.optistream.OptitrackConstants"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete makes a second Dispose a no-op for this reference.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOptitrackConstantsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference from GetObjectClass is promoted to a global one, so it
			// stays valid after this JNI frame, and is then deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/optistream/OptitrackConstants", typeof (IOptitrackConstantsInvoker));
	}
}
