/*
 * Lets managed code call build() on a Java object known only by the build-stage interface, and
 * lets Java call build() on a managed implementation of that interface. When Java hands over an
 * object of unknown class, IBuildInvoker wraps its handle, checks it with Validate and keeps a
 * global reference to the object's own runtime class. The first Build call resolves the method ID
 * against that class, and later calls reuse it. The opposite direction goes through
 * GetBuildHandler: it supplies the n_Build delegate, which turns the JNI call into a managed Build
 * call and turns the returned factory back into a local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Common {

	public partial class EventHandlerFactory {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.common']/interface[@name='EventHandlerFactory.Build']"
	[Register ("com/galritec/android/main/common/EventHandlerFactory$Build", "", "Com.Galritec.Android.Main.Common.EventHandlerFactory/IBuildInvoker")]
	public partial interface IBuild : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/interface[@name='EventHandlerFactory.Build']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Lcom/galritec/android/main/common/EventHandlerFactory;", "GetBuildHandler:Com.Galritec.Android.Main.Common.EventHandlerFactory/IBuildInvoker, GarvoNia.Android.Wrapper")]
		global::Com.Galritec.Android.Main.Common.EventHandlerFactory? Build ();

	}
	[global::Android.Runtime.Register ("com/galritec/android/main/common/EventHandlerFactory$Build", DoNotGenerateAcw=true)]
	internal class IBuildInvoker : global::Java.Lang.Object, IBuild {

		/// <summary>
		/// Handle of the interface type itself, shared by every invoker and used only by Validate;
		/// it is not class_ref, which is the concrete class of one wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, taken in the constructor and
		/// released in Dispose; Build resolves its method ID against it, so it must stay valid
		/// while Build can still be called.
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

		public static new IBuild? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBuild> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose object does not implement the interface fails here with an
			// InvalidCastException naming its real Java class, before the base constructor adopts
			// the handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Concat ("Unable to convert instance of type '", JNIEnv.GetClassNameFromInstance (handle), "' to type '",
						"com.galritec.android.main.common.EventHandlerFactory.Build", "'."));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The reference is zeroed after the delete, so a second Dispose skips the delete and
			// the global reference is freed only once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBuildInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global reference and the local one is dropped at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_build;
#pragma warning disable 0169
		static Delegate GetBuildHandler ()
		{
			// The delegate is built on the first request and cached, so every later registration
			// lookup gets the same instance.
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
			return cb_build;
		}

		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IBuild? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory.IBuild> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local reference owned by the JNI caller; a null
			// factory reaches Java as null.
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the build method ID; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_build;
		public unsafe global::Com.Galritec.Android.Main.Common.EventHandlerFactory? Build ()
		{
			if (id_build == IntPtr.Zero)
				id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/galritec/android/main/common/EventHandlerFactory;");
			// TransferLocalRef hands the call's local reference to the returned wrapper, which
			// then owns and frees it, so no DeleteLocalRef follows.
			return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.EventHandlerFactory> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_build), JniHandleOwnership.TransferLocalRef);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/common/EventHandlerFactory$Build", typeof (IBuildInvoker));
	}

	}

}
