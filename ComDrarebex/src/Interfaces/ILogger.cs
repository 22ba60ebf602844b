/*
 * Declares an empty Java interface on the managed side, plus an invoker that wraps Java objects
 * implementing it. Since there are no methods to forward, the invoker only checks the type when it
 * is built. It keeps a global reference to the object's class until Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Interfaces {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.drarebex.interfaces']/interface[@name='ILogger']"
	[Register ("com/drarebex/interfaces/ILogger", "", "Com.Drarebex.Interfaces.ILoggerInvoker")]
	public partial interface ILogger : IJavaObject, IJavaPeerable {
	}

	/// <summary>
	/// Wraps a Java object that implements ILogger when it has no managed peer of its own.
	/// </summary>
	[global::Android.Runtime.Register ("com/drarebex/interfaces/ILogger", DoNotGenerateAcw=true)]
	internal partial class ILoggerInvoker : global::Java.Lang.Object, ILogger {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/interfaces/ILogger", typeof (ILoggerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => class_ref;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		public static ILogger? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ILogger> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Instance check against the interface class from the peer table; a mismatch throws
			// with the object's actual class name.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.drarebex.interfaces.ILogger"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deleting makes a repeated Dispose leave the global reference
			// alone.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILoggerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference from GetObjectClass is promoted to a global one, so it
			// outlives the current JNI frame, and is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
