/*
 * Bridges the lifecycle-observer stage of the factory builder, whose one method takes a
 * LifecycleObserver and returns the context stage. Managed code that holds a Java object of
 * unknown class works through ILifecycleObserverStepInvoker. The invoker validates the object
 * against the interface, keeps a global reference to its concrete class and calls
 * lifecycleObserver() through a method ID cached on the first call. Calls from Java into a managed
 * implementation come in through GetLifecycleObserver_..._Handler and the n_ method. These borrow
 * the incoming handles and pass the context-stage result back as a new local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Common {

	public partial class EventHandlerFactory {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.common']/interface[@name='EventHandlerFactory.LifecycleObserverStep']"
	[Register ("com/galritec/android/main/common/EventHandlerFactory$LifecycleObserverStep", "", "Com.Galritec.Android.Main.Common.EventHandlerFactory/ILifecycleObserverStepInvoker")]
	public partial interface ILifecycleObserverStep : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/interface[@name='EventHandlerFactory.LifecycleObserverStep']/method[@name='lifecycleObserver' and count(parameter)=1 and parameter[1][@type='com.galritec.android.main.common.LifecycleObserver']]"
		[Register ("lifecycleObserver", "(Lcom/galritec/android/main/common/LifecycleObserver;)Lcom/galritec/android/main/common/EventHandlerFactory$ContextStep;", "GetLifecycleObserver_Lcom_galritec_android_main_common_LifecycleObserver_Handler:Com.Galritec.Android.Main.Common.EventHandlerFactory/ILifecycleObserverStepInvoker, GarvoNia.Android.Wrapper")]
		global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IContextStep? LifecycleObserver (global::Com.Galritec.Android.Main.Common.LifecycleObserver? p0);

	}
	[global::Android.Runtime.Register ("com/galritec/android/main/common/EventHandlerFactory$LifecycleObserverStep", DoNotGenerateAcw=true)]
	internal class ILifecycleObserverStepInvoker : global::Java.Lang.Object, ILifecycleObserverStep {

		/// <summary>
		/// Handle of the lifecycle-observer stage interface; static and used only by Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete class; it backs the method ID and
		/// ThresholdClass, and it is zero once the wrapper is disposed.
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
		/// Turns a raw handle into ILifecycleObserverStep, reusing a registered peer if there is
		/// one; transfer says who owns the handle afterwards.
		/// </summary>
		public static new ILifecycleObserverStep? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ILifecycleObserverStep> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Throws InvalidCastException with the object's actual class name when the object does
			// not implement this stage.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Concat ("Unable to convert instance of type '", JNIEnv.GetClassNameFromInstance (handle), "' to type '",
						"com.galritec.android.main.common.EventHandlerFactory.LifecycleObserverStep", "'."));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The reference is deleted only while nonzero, and the zeroing below keeps repeated
			// Dispose calls from freeing it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The base class then releases the object handle itself.
			base.Dispose (disposing);
		}

		/// <summary>
		/// The handle is validated as the base-constructor argument, so the wrapper never adopts an
		/// object of the wrong type.
		/// </summary>
		public ILifecycleObserverStepInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes back as a local reference, which is promoted to a global reference
			// and then deleted so that it does not outlive the JNI frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_lifecycleObserver_Lcom_galritec_android_main_common_LifecycleObserver_;
#pragma warning disable 0169
		static Delegate GetLifecycleObserver_Lcom_galritec_android_main_common_LifecycleObserver_Handler ()
		{
			// Builds the native-callback delegate on first use and keeps it for later lookups.
			if (cb_lifecycleObserver_Lcom_galritec_android_main_common_LifecycleObserver_ == null)
				cb_lifecycleObserver_Lcom_galritec_android_main_common_LifecycleObserver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_LifecycleObserver_Lcom_galritec_android_main_common_LifecycleObserver_);
			return cb_lifecycleObserver_Lcom_galritec_android_main_common_LifecycleObserver_;
		}

		static IntPtr n_LifecycleObserver_Lcom_galritec_android_main_common_LifecycleObserver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer on both handles: the JNI caller still owns them.
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory.ILifecycleObserverStep? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory.ILifecycleObserverStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galritec.Android.Main.Common.LifecycleObserver? p0 = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.LifecycleObserver> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The IContextStep result leaves as a new local reference; a null result is sent as
			// null.
			return JNIEnv.ToLocalJniHandle (__this.LifecycleObserver (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the lifecycleObserver method ID; zero until the first call.
		/// </summary>
		IntPtr id_lifecycleObserver_Lcom_galritec_android_main_common_LifecycleObserver_;
		public unsafe global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IContextStep? LifecycleObserver (global::Com.Galritec.Android.Main.Common.LifecycleObserver? p0)
		{
			// Looked up against class_ref, so it resolves to the concrete class's implementation
			// of the interface method.
			if (id_lifecycleObserver_Lcom_galritec_android_main_common_LifecycleObserver_ == IntPtr.Zero)
				id_lifecycleObserver_Lcom_galritec_android_main_common_LifecycleObserver_ = JNIEnv.GetMethodID (class_ref, "lifecycleObserver", "(Lcom/galritec/android/main/common/LifecycleObserver;)Lcom/galritec/android/main/common/EventHandlerFactory$ContextStep;");
			JValue* __args = stackalloc JValue [1];
			// A null observer becomes a null JNI reference.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The returned IContextStep wrapper owns the local reference from CallObjectMethod.
			return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IContextStep> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_lifecycleObserver_Lcom_galritec_android_main_common_LifecycleObserver_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Associates the invoker with the lifecycle-observer stage interface for java_class_ref
		/// and ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/common/EventHandlerFactory$LifecycleObserverStep", typeof (ILifecycleObserverStepInvoker));
	}

	}

}
