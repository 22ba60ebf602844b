/*
 * Binds the Java interface DrareBexClientDeviceConfigListener, whose one method receives a set of
 * DrareBexClientLocationServiceType values and returns a boolean. Java calls into a managed
 * implementation go through the handler named in the Register attribute, whose n_ method turns the
 * Java set into a managed collection. The invoker works in the other direction: it turns a managed
 * collection into a Java set and calls the method on a Java object that has no managed peer. It
 * holds a global reference to that object's class until it is disposed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Client {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.drarebex.client']/interface[@name='DrareBexClientDeviceConfigListener']"
	[Register ("com/drarebex/client/DrareBexClientDeviceConfigListener", "", "Com.Drarebex.Client.IDrareBexClientDeviceConfigListenerInvoker")]
	public partial interface IDrareBexClientDeviceConfigListener : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/interface[@name='DrareBexClientDeviceConfigListener']/method[@name='onLocationServicesDisabled' and count(parameter)=1]"
		[Register ("onLocationServicesDisabled", "(Ljava/util/Set;)Z", "GetOnLocationServicesDisabled_Ljava_util_SetHandler:Com.Drarebex.Client.IDrareBexClientDeviceConfigListenerInvoker, IxtaNor")]
		bool OnLocationServicesDisabled (global::System.Collections.Generic.ICollection<global::Com.Drarebex.Client.DrareBexClientLocationServiceType> types);
	}

	/// <summary>
	/// Wraps a Java object that implements DrareBexClientDeviceConfigListener when it has no managed peer of its own.
	/// </summary>
	[global::Android.Runtime.Register ("com/drarebex/client/DrareBexClientDeviceConfigListener", DoNotGenerateAcw=true)]
	internal partial class IDrareBexClientDeviceConfigListenerInvoker : global::Java.Lang.Object, IDrareBexClientDeviceConfigListener {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/client/DrareBexClientDeviceConfigListener", typeof (IDrareBexClientDeviceConfigListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global class reference of the wrapped object, taken in the constructor and released in
		/// Dispose; method IDs are resolved against it.
		/// </summary>
		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => class_ref;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		public static IDrareBexClientDeviceConfigListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDrareBexClientDeviceConfigListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.drarebex.client.DrareBexClientDeviceConfigListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDrareBexClientDeviceConfigListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onLocationServicesDisabled_Ljava_util_Set;
#pragma warning disable 0169
		static Delegate GetOnLocationServicesDisabled_Ljava_util_SetHandler ()
		{
			if (cb_onLocationServicesDisabled_Ljava_util_Set == null)
				cb_onLocationServicesDisabled_Ljava_util_Set = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_OnLocationServicesDisabled_Ljava_util_Set);
			return cb_onLocationServicesDisabled_Ljava_util_Set;
		}

		static bool n_OnLocationServicesDisabled_Ljava_util_Set (IntPtr jnienv, IntPtr native__this, IntPtr native_types)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.IDrareBexClientDeviceConfigListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves the Java caller's set reference alive; the implementation
			// receives the set as an ICollection of enum wrappers.
			var types = global::Android.Runtime.JavaSet<global::Com.Drarebex.Client.DrareBexClientLocationServiceType>.FromJniHandle (native_types, JniHandleOwnership.DoNotTransfer);
			// The boolean from the managed implementation goes straight back to Java as the
			// method's result.
			return __this.OnLocationServicesDisabled (types);
		}
#pragma warning restore 0169

		IntPtr id_onLocationServicesDisabled_Ljava_util_Set;
		public unsafe bool OnLocationServicesDisabled (global::System.Collections.Generic.ICollection<global::Com.Drarebex.Client.DrareBexClientLocationServiceType> types)
		{
			if (id_onLocationServicesDisabled_Ljava_util_Set == IntPtr.Zero)
				id_onLocationServicesDisabled_Ljava_util_Set = JNIEnv.GetMethodID (class_ref, "onLocationServicesDisabled", "(Ljava/util/Set;)Z");
			// ToLocalJniHandle yields a local reference to a Java set built from types; the
			// finally block deletes it after the call, whether or not the call throws.
			IntPtr native_types = global::Android.Runtime.JavaSet<global::Com.Drarebex.Client.DrareBexClientLocationServiceType>.ToLocalJniHandle (types);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_types);
				// The Java method's boolean is returned directly, and the finally block still runs
				// before it reaches the caller.
				return JNIEnv.CallBooleanMethod (Handle, id_onLocationServicesDisabled_Ljava_util_Set, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_types);
			}
		}
	}
}
