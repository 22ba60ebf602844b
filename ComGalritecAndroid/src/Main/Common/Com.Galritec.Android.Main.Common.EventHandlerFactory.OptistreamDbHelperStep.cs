/*
 * Bridges the optistream-db-helper stage of the factory builder, whose one method takes an
 * OptistreamDbHelper and returns the lifecycle-observer stage. When a Java object arrives with its
 * class unknown, managed code works through IOptistreamDbHelperStepInvoker. The invoker checks
 * that the object implements the stage and pins the object's runtime class with a global
 * reference, and its first call resolves the optistreamDbHelper() method ID, which later calls
 * reuse. In the reverse direction, Java reaches a managed implementation through the handler and
 * n_ method. These borrow the receiver and argument handles and return the next stage as a new
 * local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Common {

	public partial class EventHandlerFactory {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.common']/interface[@name='EventHandlerFactory.OptistreamDbHelperStep']"
	[Register ("com/galritec/android/main/common/EventHandlerFactory$OptistreamDbHelperStep", "", "Com.Galritec.Android.Main.Common.EventHandlerFactory/IOptistreamDbHelperStepInvoker")]
	public partial interface IOptistreamDbHelperStep : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/interface[@name='EventHandlerFactory.OptistreamDbHelperStep']/method[@name='optistreamDbHelper' and count(parameter)=1 and parameter[1][@type='com.galritec.android.optistream.OptistreamDbHelper']]"
		[Register ("optistreamDbHelper", "(Lcom/galritec/android/optistream/OptistreamDbHelper;)Lcom/galritec/android/main/common/EventHandlerFactory$LifecycleObserverStep;", "GetOptistreamDbHelper_Lcom_galritec_android_optistream_OptistreamDbHelper_Handler:Com.Galritec.Android.Main.Common.EventHandlerFactory/IOptistreamDbHelperStepInvoker, GarvoNia.Android.Wrapper")]
		global::Com.Galritec.Android.Main.Common.EventHandlerFactory.ILifecycleObserverStep? OptistreamDbHelper (global::Com.Galritec.Android.Optistream.OptistreamDbHelper? p0);

	}
	[global::Android.Runtime.Register ("com/galritec/android/main/common/EventHandlerFactory$OptistreamDbHelperStep", DoNotGenerateAcw=true)]
	internal class IOptistreamDbHelperStepInvoker : global::Java.Lang.Object, IOptistreamDbHelperStep {

		/// <summary>
		/// Stage interface handle, shared by every instance and used only by Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class; GetMethodID needs it, and
		/// Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification="Type is referenced from metadata.")]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification="Type is referenced from metadata.")]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification="Type is referenced from metadata.")]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Converts a handle into IOptistreamDbHelperStep, reusing a registered peer where there is
		/// one; transfer says whether the wrapper takes ownership.
		/// </summary>
		public static new IOptistreamDbHelperStep? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOptistreamDbHelperStep> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// An object outside this stage makes the cast fail with InvalidCastException and its
			// real class name.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Concat ("Unable to convert instance of type '", JNIEnv.GetClassNameFromInstance (handle), "' to type '",
						"com.galritec.android.main.common.EventHandlerFactory.OptistreamDbHelperStep", "'."));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleted only while set; the zeroing below keeps a repeated Dispose from freeing it
			// again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The type check runs before the base constructor adopts the handle.
		/// </summary>
		public IOptistreamDbHelperStepInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the class reference from local to global and frees the local one before the
			// constructor returns.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_optistreamDbHelper_Lcom_galritec_android_optistream_OptistreamDbHelper_;
#pragma warning disable 0169
		static Delegate GetOptistreamDbHelper_Lcom_galritec_android_optistream_OptistreamDbHelper_Handler ()
		{
			// Creates the native-callback delegate once and returns the cached one afterwards.
			if (cb_optistreamDbHelper_Lcom_galritec_android_optistream_OptistreamDbHelper_ == null)
				cb_optistreamDbHelper_Lcom_galritec_android_optistream_OptistreamDbHelper_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OptistreamDbHelper_Lcom_galritec_android_optistream_OptistreamDbHelper_);
			return cb_optistreamDbHelper_Lcom_galritec_android_optistream_OptistreamDbHelper_;
		}

		static IntPtr n_OptistreamDbHelper_Lcom_galritec_android_optistream_OptistreamDbHelper_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both incoming handles stay owned by the JNI caller, so DoNotTransfer.
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IOptistreamDbHelperStep? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory.IOptistreamDbHelperStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galritec.Android.Optistream.OptistreamDbHelper? p0 = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Optistream.OptistreamDbHelper> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The ILifecycleObserverStep result goes back to Java as a new local reference, or as
			// null.
			return JNIEnv.ToLocalJniHandle (__this.OptistreamDbHelper (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for optistreamDbHelper(); zero means not looked up yet.
		/// </summary>
		IntPtr id_optistreamDbHelper_Lcom_galritec_android_optistream_OptistreamDbHelper_;
		public unsafe global::Com.Galritec.Android.Main.Common.EventHandlerFactory.ILifecycleObserverStep? OptistreamDbHelper (global::Com.Galritec.Android.Optistream.OptistreamDbHelper? p0)
		{
			// Resolved on the concrete class held in class_ref, and only once per invoker.
			if (id_optistreamDbHelper_Lcom_galritec_android_optistream_OptistreamDbHelper_ == IntPtr.Zero)
				id_optistreamDbHelper_Lcom_galritec_android_optistream_OptistreamDbHelper_ = JNIEnv.GetMethodID (class_ref, "optistreamDbHelper", "(Lcom/galritec/android/optistream/OptistreamDbHelper;)Lcom/galritec/android/main/common/EventHandlerFactory$LifecycleObserverStep;");
			JValue* __args = stackalloc JValue [1];
			// A null helper is passed as a null JNI reference.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The returned lifecycle-observer stage wrapper owns the local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.EventHandlerFactory.ILifecycleObserverStep> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_optistreamDbHelper_Lcom_galritec_android_optistream_OptistreamDbHelper_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Associates the invoker with the optistream-db-helper stage interface for its class
		/// handle and managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/common/EventHandlerFactory$OptistreamDbHelperStep", typeof (IOptistreamDbHelperStepInvoker));
	}

	}

}
