/*
 * Bridges the maximum-buffer-size stage of the factory builder, whose one method takes an int and
 * returns the optistream-db-helper stage. Managed code holding a Java object of unknown class uses
 * IMaximumBufferSizeStepInvoker, which checks the object in Validate and holds its runtime class
 * globally until Dispose. The invoker calls maximumBufferSize() through a method ID resolved on
 * the first call. Calls from Java into a managed implementation enter through the handler and
 * n_MaximumBufferSize_I, where the int arrives by value and only the receiver handle is borrowed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Common {

	public partial class EventHandlerFactory {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.common']/interface[@name='EventHandlerFactory.MaximumBufferSizeStep']"
	[Register ("com/galritec/android/main/common/EventHandlerFactory$MaximumBufferSizeStep", "", "Com.Galritec.Android.Main.Common.EventHandlerFactory/IMaximumBufferSizeStepInvoker")]
	public partial interface IMaximumBufferSizeStep : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/interface[@name='EventHandlerFactory.MaximumBufferSizeStep']/method[@name='maximumBufferSize' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("maximumBufferSize", "(I)Lcom/galritec/android/main/common/EventHandlerFactory$OptistreamDbHelperStep;", "GetMaximumBufferSize_IHandler:Com.Galritec.Android.Main.Common.EventHandlerFactory/IMaximumBufferSizeStepInvoker, GarvoNia.Android.Wrapper")]
		global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IOptistreamDbHelperStep? MaximumBufferSize (int p0);

	}
	[global::Android.Runtime.Register ("com/galritec/android/main/common/EventHandlerFactory$MaximumBufferSizeStep", DoNotGenerateAcw=true)]
	internal class IMaximumBufferSizeStepInvoker : global::Java.Lang.Object, IMaximumBufferSizeStep {

		/// <summary>
		/// Interface class handle, static and read only when Validate checks a new handle.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Concrete class of the wrapped object, kept as a global reference so the cached method ID
		/// stays valid; zero after Dispose.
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
		/// Wraps a handle as IMaximumBufferSizeStep, reusing any registered managed peer; transfer
		/// sets the handle's owner.
		/// </summary>
		public static new IMaximumBufferSizeStep? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IMaximumBufferSizeStep> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Throws InvalidCastException naming the object's actual Java class when the object
			// does not implement the stage.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Concat ("Unable to convert instance of type '", JNIEnv.GetClassNameFromInstance (handle), "' to type '",
						"com.galritec.android.main.common.EventHandlerFactory.MaximumBufferSizeStep", "'."));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The reference is freed once; the zeroing below turns a second Dispose into a no-op
			// for it.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before the base constructor adopts the handle.
		/// </summary>
		public IMaximumBufferSizeStepInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is made global and deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_maximumBufferSize_I;
#pragma warning disable 0169
		static Delegate GetMaximumBufferSize_IHandler ()
		{
			// Delegate for the native maximumBufferSize() callback, created once.
			if (cb_maximumBufferSize_I == null)
				cb_maximumBufferSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_MaximumBufferSize_I);
			return cb_maximumBufferSize_I;
		}

		static IntPtr n_MaximumBufferSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IMaximumBufferSizeStep? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory.IMaximumBufferSizeStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int is used as given; for example a Java call with 2048 reaches the managed
			// MaximumBufferSize as 2048.
			return JNIEnv.ToLocalJniHandle (__this.MaximumBufferSize (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID; zero until the first MaximumBufferSize call.
		/// </summary>
		IntPtr id_maximumBufferSize_I;
		public unsafe global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IOptistreamDbHelperStep? MaximumBufferSize (int p0)
		{
			if (id_maximumBufferSize_I == IntPtr.Zero)
				id_maximumBufferSize_I = JNIEnv.GetMethodID (class_ref, "maximumBufferSize", "(I)Lcom/galritec/android/main/common/EventHandlerFactory$OptistreamDbHelperStep;");
			JValue* __args = stackalloc JValue [1];
			// The int is copied into the argument buffer unchanged; Java int and C# int are both
			// 32-bit signed, so MaximumBufferSize(1024) sends 1024.
			__args [0] = new JValue (p0);
			// The IOptistreamDbHelperStep wrapper takes over the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IOptistreamDbHelperStep> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_maximumBufferSize_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Links the invoker to the maximum-buffer-size stage interface.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/common/EventHandlerFactory$MaximumBufferSizeStep", typeof (IMaximumBufferSizeStepInvoker));
	}

	}

}
