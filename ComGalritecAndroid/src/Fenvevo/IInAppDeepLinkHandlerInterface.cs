using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Fenvevo {

	/// <summary>
	/// Handler that GalritecInApp.SetDeepLinkHandler installs for the deep links of in-app messages.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.fenvevo']/interface[@name='InAppDeepLinkHandlerInterface']"
	[Register ("com/galritec/android/fenvevo/InAppDeepLinkHandlerInterface", "", "Com.Galritec.Android.Fenvevo.IInAppDeepLinkHandlerInterfaceInvoker")]
	public partial interface IInAppDeepLinkHandlerInterface : IJavaObject, IJavaPeerable {
	}

	/// <summary>
	/// Wraps a Java object that implements InAppDeepLinkHandlerInterface but has no managed peer of its own.
	/// </summary>
	[Register ("com/galritec/android/fenvevo/InAppDeepLinkHandlerInterface", DoNotGenerateAcw=true)]
	internal partial class IInAppDeepLinkHandlerInterfaceInvoker : global::Java.Lang.Object, IInAppDeepLinkHandlerInterface {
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

		public static IInAppDeepLinkHandlerInterface? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IInAppDeepLinkHandlerInterface> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose object does not implement the Java interface is rejected before the
			// base constructor takes ownership of it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.fenvevo.InAppDeepLinkHandlerInterface"));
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

		public IInAppDeepLinkHandlerInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference dies with the current native frame, so a global copy is
			// kept.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/fenvevo/InAppDeepLinkHandlerInterface", typeof (IInAppDeepLinkHandlerInterfaceInvoker));
	}
}
