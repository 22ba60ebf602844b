using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Tools.Opti_logger {

	/// <summary>
	/// An output of the SDK logger; OptiLoggerStreamsContainer keeps the list of them.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.tools.opti_logger']/interface[@name='OptiLoggerOutputStream']"
	[Register ("com/galritec/android/main/tools/opti_logger/OptiLoggerOutputStream", "", "Com.Galritec.Android.Main.Tools.Opti_logger.IOptiLoggerOutputStreamInvoker")]
	public partial interface IOptiLoggerOutputStream : IJavaObject, IJavaPeerable {
	}

	/// <summary>
	/// Wraps a Java object that implements OptiLoggerOutputStream but has no managed peer of its own.
	/// </summary>
	[Register ("com/galritec/android/main/tools/opti_logger/OptiLoggerOutputStream", DoNotGenerateAcw=true)]
	internal partial class IOptiLoggerOutputStreamInvoker : global::Java.Lang.Object, IOptiLoggerOutputStream {
		/// <summary>
		/// Global reference to the wrapped object's runtime class. Dispose releases it.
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

		public static IOptiLoggerOutputStream? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOptiLoggerOutputStream> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose object does not implement the Java interface is rejected before the
			// base constructor takes ownership of it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.tools.opti_logger.OptiLoggerOutputStream"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroed so that a repeated Dispose does not delete the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOptiLoggerOutputStreamInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference dies with the current native frame, so a global copy is
			// kept.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/tools/opti_logger/OptiLoggerOutputStream", typeof (IOptiLoggerOutputStreamInvoker));
	}
}
