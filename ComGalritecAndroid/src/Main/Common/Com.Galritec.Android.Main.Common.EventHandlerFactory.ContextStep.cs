/*
 * Bridges the context stage of the factory builder, whose one method takes an Android Context and
 * returns the build stage. When managed code receives a Java object of unknown class,
 * IContextStepInvoker wraps it: it confirms that the object implements the stage, holds its
 * runtime class through a global reference and calls context() through a method ID resolved on the
 * first call. When Java reaches a managed implementation instead, the call enters through the
 * handler and n_ method, which borrow both handles and return the result as a new local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Common {

	public partial class EventHandlerFactory {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.common']/interface[@name='EventHandlerFactory.ContextStep']"
	[Register ("com/galritec/android/main/common/EventHandlerFactory$ContextStep", "", "Com.Galritec.Android.Main.Common.EventHandlerFactory/IContextStepInvoker")]
	public partial interface IContextStep : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/interface[@name='EventHandlerFactory.ContextStep']/method[@name='context' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("context", "(Landroid/content/Context;)Lcom/galritec/android/main/common/EventHandlerFactory$Build;", "GetContext_Landroid_content_Context_Handler:Com.Galritec.Android.Main.Common.EventHandlerFactory/IContextStepInvoker, GarvoNia.Android.Wrapper")]
		global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IBuild? Context (global::Android.Content.Context? p0);

	}
	[global::Android.Runtime.Register ("com/galritec/android/main/common/EventHandlerFactory$ContextStep", DoNotGenerateAcw=true)]
	internal class IContextStepInvoker : global::Java.Lang.Object, IContextStep {

		/// <summary>
		/// Handle of the stage interface, shared by all instances and read only by Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Runtime class of this wrapped object, kept as a global reference so the cached method ID
		/// stays usable across calls; it is zero after Dispose.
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
		/// Wraps a handle as IContextStep, reusing a registered managed peer when there is one;
		/// transfer decides who frees the handle.
		/// </summary>
		public static new IContextStep? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IContextStep> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Fails with an InvalidCastException carrying the actual Java class name when the
			// object does not implement the context stage.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Concat ("Unable to convert instance of type '", JNIEnv.GetClassNameFromInstance (handle), "' to type '",
						"com.galritec.android.main.common.EventHandlerFactory.ContextStep", "'."));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete makes a repeated Dispose harmless.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs as the base-constructor argument, so the type check happens before the
		/// handle is adopted.
		/// </summary>
		public IContextStepInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one and freed at once, so no local
			// reference outlives the constructor.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_context_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetContext_Landroid_content_Context_Handler ()
		{
			// Delegate for the native context() callback, built once and cached.
			if (cb_context_Landroid_content_Context_ == null)
				cb_context_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Context_Landroid_content_Context_);
			return cb_context_Landroid_content_Context_;
		}

		static IntPtr n_Context_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer: the JNI caller keeps ownership of both incoming handles.
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IContextStep? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory.IContextStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Context (p0));
		}
#pragma warning restore 0169

		IntPtr id_context_Landroid_content_Context_;
		public unsafe global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IBuild? Context (global::Android.Content.Context? p0)
		{
			// The method ID is looked up on the first call and reused afterwards; it stays valid
			// because class_ref is held globally.
			if (id_context_Landroid_content_Context_ == IntPtr.Zero)
				id_context_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "context", "(Landroid/content/Context;)Lcom/galritec/android/main/common/EventHandlerFactory$Build;");
			JValue* __args = stackalloc JValue [1];
			// A null Context is passed as a null JNI reference.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The IBuild wrapper takes over the local reference returned by CallObjectMethod.
			return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IBuild> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_context_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Ties the invoker to the context-stage interface; java_class_ref and ThresholdType both
		/// read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/common/EventHandlerFactory$ContextStep", typeof (IContextStepInvoker));
	}

	}

}
